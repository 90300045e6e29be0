// Console host of the IDSolution document exchange API stand-in (DocumentService).
using System;
using System.Threading;

namespace IDSolution
{
    public static class Program
    {
        /// <summary>
        /// IDSolution.exe [prefix] [api key]: answers the API on prefix (default http://127.0.0.1:15021/) for the key
        /// given, until stdin closes or a line is entered.
        /// </summary>
        public static int Main(string[] args)
        {
            using (DocumentService service = new DocumentService(args.Length > 0 ? args[0] : DocumentService.DefaultPrefix))
            {
                if (args.Length > 1) service.ApiKey = args[1];
                service.Start();
                Console.WriteLine("IDSolution API stand-in on " + service.Prefix);
                if (Console.In.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
