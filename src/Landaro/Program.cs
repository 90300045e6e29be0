using System;
using System.IO;
using System.Windows.Forms;

namespace Landaro
{
    static class Program
    {
        /// <summary>
        /// The start: the main form checks the licence, the database and the login in its Load.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // An exception that an event handler lets out shows the error dialog, after which the user goes on (Abort
            // quits), as .NET does with no handler set; Mono's default ends the program.
            Application.ThreadException += (s, e) => { using (var d = new ThreadExceptionDialog(e.Exception)) if (d.ShowDialog() == DialogResult.Abort) Application.Exit(); };
            Application.Run(new MainformLandaro());
        }
    }
}
