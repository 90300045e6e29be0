// Stand-in for the card terminal's program (DKEXE.exe), which 030 DkExeFunc.RunDKEXE starts with
// "/Func N [/Amount X] [/more]" at the path of appSettings DkExePath. It keeps each call, as sent, in DKEXE.journal
// beside itself, and answers a function the program calls (1 purchase, 2 refund, both with an amount; 3 administration,
// 4 open, 5 close, 6 close and reset) in C:\DKEXE\DKEXE.xml, where the program reads the reply: return code 4 (done),
// the function and the amount. It talks to no terminal and prints no slips. An unknown function, or a payment without
// an amount, is refused with exit code 2 and no reply.
using System;
using System.IO;
using System.Xml.Linq;

namespace DkExe
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DKEXE.journal"), string.Join(" ", args) + Environment.NewLine);
            int function = 0;
            string amount = null;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "/Func") int.TryParse(args[i + 1], out function);
                else if (args[i] == "/Amount") amount = args[i + 1];
            }
            if (function < 1 || function > 6 || (function <= 2 && amount == null))
            {
                Console.Error.WriteLine("DKEXE: unknown call: " + string.Join(" ", args));
                return 2;
            }
            string reply = new XElement("DKEXE",
                new XElement("ReturnCode", "4"),
                new XElement("ReturnCodeTxt", "Udført"),
                new XElement("Function", function),
                new XElement("Amount", amount ?? ""),
                new XElement("TotalAmount", amount ?? "")).ToString(SaveOptions.DisableFormatting);

            // Under Mono the program's C:\DKEXE\DKEXE.xml is one file of the working folder, which it looks for by that
            // name and, with MONO_IOMAP, opens with '/' for '\': the reply is left under both (on Windows one file).
            Directory.CreateDirectory("C:/DKEXE");
            File.WriteAllText("C:/DKEXE/DKEXE.xml", reply);
            if (Path.DirectorySeparatorChar == '/')
            {
                File.WriteAllText("DKEXE.xml", reply);
                File.Delete(@"C:\DKEXE\DKEXE.xml");
                File.Move("DKEXE.xml", @"C:\DKEXE\DKEXE.xml");
            }
            return 0;
        }
    }
}
