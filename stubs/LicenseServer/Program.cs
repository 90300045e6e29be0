// Console host of the licence web service stand-in (RefusingLicenseServer): every request refused.
using System;
using System.Threading;

namespace LicenseServer
{
    public static class Program
    {
        /// <summary>
        /// LicenseServer.exe [prefix]: refuses licence requests on prefix (default
        /// http://127.0.0.1:5480/) until stdin closes or a line is entered.
        /// </summary>
        public static int Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : (Environment.GetEnvironmentVariable("LANDARO_LICENSE_SERVER") ?? RefusingLicenseServer.DefaultPrefix);
            using (RefusingLicenseServer server = new RefusingLicenseServer(prefix))
            {
                server.Start();
                Console.WriteLine("Licence server stand-in refusing every request on " + server.Prefix);
                if (Console.In.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
