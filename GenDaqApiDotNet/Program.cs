using System;
using System.Windows.Forms;

namespace GenDaqApiDotNet
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. A "/testing" argument makes the tabs echo the
        /// values they read in a message box.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Mainform mainform = new Mainform();
            mainform.Testing = Array.Exists(args, arg => string.Equals(arg, "/testing", StringComparison.OrdinalIgnoreCase));
            Application.Run(mainform);
        }
    }
}
