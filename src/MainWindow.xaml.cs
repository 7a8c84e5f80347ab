/*
 * Code-behind for a WPF window that works as a power menu. Pointer enter and leave handlers on
 * image1, image3 and image4 grow each picture by two units in each direction and then restore it.
 * The ImageFailed handlers and a button click start external Windows commands that shut down,
 * restart or suspend the machine. Every launch sits in a try block with an empty catch, so if a
 * command cannot be started, nothing visible happens. Pressing Escape ends the application.
 */
using System.Diagnostics;
namespace power
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern void LockWorkStation();
        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern bool ExitWindowsEx(uint uFlags, uint dwReason);
        public MainWindow()
        {
            InitializeComponent();
        }
        private void image1_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                // The hover size of 106 by 60 is two units larger in each dimension than the 104
                // by 58 restored on leave. The same pair of values is repeated for image3 and
                // image4, so changing the size means editing all six handlers.
                this.image1.Height = 60;
                this.image1.Width = 106;
            }
            catch
            { }
        }
        private void image1_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                this.image1.Height = 58;
                this.image1.Width = 104;
            }
            catch
            { }
        }
        private void image3_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                this.image3.Height = 60;
                this.image3.Width = 106;
            }
            catch
            { }
        }
        private void image3_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                this.image3.Height = 58;
                this.image3.Width = 104;
            }
            catch
            { }
        }
        private void image4_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                this.image4.Height = 60;
                this.image4.Width = 106;
            }
            catch
            { }
        }
        private void image4_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                this.image4.Height = 58;
                this.image4.Width = 104;
            }
            catch
            { }
        }
        private void image1_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            try
            {
                // shutdown with /s powers off and /t 0 sets a zero-second delay, so the machine
                // shuts down at once.
                Process.Start("shutdown", "/s /t 0");
            }
            catch
            { }
        }
        private void image2_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            try
            {
                // /r restarts instead of powering off, again with no delay.
                Process.Start("shutdown", "/r /t 0");
            }
            catch
            { }
        }
        private void image3_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            try
            {
                string fileName = string.Empty;
                string parameters = string.Empty;

                // Process.Start does not wait for the command to finish, so the five-second
                // power-off is already pending when rundll32 is launched next.
                Process.Start("shutdown", "/s /t 5");
                // %windir% is expanded to the Windows directory, so rundll32 is started from a
                // full path rather than found by search.
                fileName = System.Environment.ExpandEnvironmentVariables("%windir%\\system32\\rundll32.exe");
                parameters = "PowrProf.dll, SetSuspendState";
                ProcessStartInfo startInfo = new ProcessStartInfo(fileName, parameters);
                Process.Start(startInfo);
            }
            catch
            { }
        }
        private void image4_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            try
            {
                string fileName = string.Empty;
                string parameters = string.Empty;

                // Unlike the image3 handler, rundll32 is named without a path here, so Windows
                // finds it through its normal executable search.
                fileName = "Rundll32.exe";
                parameters = "powrprof.dll, SetSuspendState 0,1,0";
                ProcessStartInfo startInfo = new ProcessStartInfo(fileName, parameters);
                Process.Start(startInfo);
            }
            catch
            { }
        }
        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Escape shuts down the whole Application rather than only closing this window, so any
            // other open windows close too.
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                System.Windows.Application.Current.Shutdown();
            }
        }
        private void button2_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Runs the same immediate restart command as the image2 handler.
                Process.Start("shutdown", "/r /t 0");
            }
            catch
            { }
        }
    }
}
