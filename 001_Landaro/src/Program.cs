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
            Application.Run(new MainformLandaro());
        }
    }
}
