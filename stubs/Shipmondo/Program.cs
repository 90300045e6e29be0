// Console host of the Shipmondo API stand-in (ShipmondoService).
using System;
using System.Threading;

namespace Shipmondo
{
    public static class Program
    {
        /// <summary>
        /// Shipmondo.exe [prefix] [user] [key] [balance]: answers on prefix (default
        /// http://127.0.0.1:5490/api/public/v3/) for the account user:key, with one Danish parcel product
        /// (GLS, weight required), until stdin closes or a line is entered.
        /// </summary>
        public static int Main(string[] args)
        {
            using (ShipmondoService service = new ShipmondoService(args.Length > 0 ? args[0] : ShipmondoService.DefaultPrefix))
            {
                if (args.Length > 2) { service.User = args[1]; service.Key = args[2]; }
                if (args.Length > 3) service.Balance = decimal.Parse(args[3], System.Globalization.CultureInfo.InvariantCulture);
                service.AddProduct("gls", "GLS", "DK", "DK", new ShipmondoService.Product { Code = "GLSDK_SD", Name = "GLS Shop Delivery", RequiredFields = "receiver_email", RequiredParcelFields = "weight", Price = 45m });
                service.Start();
                Console.WriteLine("Shipmondo API stand-in on " + service.Prefix);
                if (Console.In.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
