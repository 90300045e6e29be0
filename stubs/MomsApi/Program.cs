// Console host of the tax authority's VAT return service stand-in (VatReturnService).
using System;
using System.Threading;

namespace MomsApi
{
    public static class Program
    {
        /// <summary>
        /// MomsApi.exe [prefix] [se-number ...]: answers VAT return requests on prefix (default
        /// http://127.0.0.1:5481/) for the companies named, until stdin closes or a line is entered.
        /// </summary>
        public static int Main(string[] args)
        {
            using (VatReturnService service = new VatReturnService(args.Length > 0 ? args[0] : VatReturnService.DefaultPrefix))
            {
                for (int i = 1; i < args.Length; i++) service.Companies.Add(args[i]);
                service.Start();
                Console.WriteLine("VAT return service stand-in on " + service.Prefix);
                if (Console.In.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
