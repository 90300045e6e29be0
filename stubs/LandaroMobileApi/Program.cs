// Console host of the field-service app's REST API stand-in (MobileApiService).
using System;
using System.Threading;

namespace LandaroMobileApi
{
    public static class Program
    {
        /// <summary>
        /// LandaroMobileApi.exe [prefix] [identifier] [password]: answers the API on prefix (default
        /// http://127.0.0.1:1594/api/) until stdin closes or a line is entered; with an identifier and password, that
        /// account logs in as an employee of a department of a company that it holds.
        /// </summary>
        public static int Main(string[] args)
        {
            using (MobileApiService service = new MobileApiService(args.Length > 0 ? args[0] : MobileApiService.DefaultPrefix))
            {
                if (args.Length > 2)
                {
                    string company = (string)service.Add("Companies", new { name = args[1] })["id"];
                    string department = (string)service.Add("Departments", new { name = args[1], companyId = company })["id"];
                    service.Account(args[1], args[2], (string)service.Add("Employees", new { name = args[1], userName = args[1], departmentId = department })["id"]);
                }
                service.Start();
                Console.WriteLine("Field-service API stand-in on " + service.Prefix);
                if (Console.In.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
