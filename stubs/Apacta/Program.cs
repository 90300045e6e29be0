// Console host of the Apacta REST API stand-in (ApactaService).
using System;
using System.Threading;

namespace Apacta
{
    public static class Program
    {
        /// <summary>
        /// Apacta.exe [prefix] [api key]: answers the API on prefix (default http://127.0.0.1:15040/api/v1/)
        /// until stdin closes or a line is entered; with an api key, only requests carrying it are answered.
        /// </summary>
        public static int Main(string[] args)
        {
            using (ApactaService service = new ApactaService(args.Length > 0 ? args[0] : ApactaService.DefaultPrefix))
            {
                if (args.Length > 1) service.Token = args[1];
                service.Start();
                Console.WriteLine("Apacta API stand-in on " + service.Prefix);
                if (Console.In.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
