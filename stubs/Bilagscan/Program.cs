// Console host of the Bilagscan/Paperflow API stand-in (PaperflowService).
using System;
using System.Threading;

namespace Bilagscan
{
    public static class Program
    {
        /// <summary>
        /// Bilagscan.exe [prefix] [email] [password]: answers the API on prefix (default http://127.0.0.1:15020/)
        /// for the account given, until stdin closes or a line is entered.
        /// </summary>
        public static int Main(string[] args)
        {
            using (PaperflowService service = new PaperflowService(args.Length > 0 ? args[0] : PaperflowService.DefaultPrefix))
            {
                if (args.Length > 2) { service.Email = args[1]; service.Password = args[2]; }
                service.Start();
                Console.WriteLine("Bilagscan API stand-in on " + service.Prefix);
                if (Console.In.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
