using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Security.Principal;
using t7Immersion_Installer;


static class ElevationLauncher
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        WindowsIdentity identity = WindowsIdentity.GetCurrent();
        WindowsPrincipal principal = new WindowsPrincipal(identity);

        // Without administrator rights the form is never shown. This process only tries to
        // relaunch itself elevated and then exits.
        if(!principal.IsInRole(WindowsBuiltInRole.Administrator)) {
            // CodeBase is a file URI path to this executable; shell execution is what lets the
            // "runas" verb raise the UAC prompt.
            ProcessStartInfo proc = new ProcessStartInfo(Assembly.GetExecutingAssembly().CodeBase);

            // The following properties run the new process as administrator
            proc.UseShellExecute = true;
            proc.Verb = "runas";
            
            // Start the new process
            try {
                // If the relaunch is accepted, the elevated copy passes the role check and opens
                // the form.
                Process.Start(proc);
            }
            catch (Exception) {
                // The user did not allow the application to run as administrator
                MessageBox.Show("Sorry, this application must be run as Administrator.");
            }
        }
        else {
            // Visual styles must be enabled before any control is created, so these two calls come
            // before Form1 is built.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
