using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.PosInvoicePostingTests;

namespace Landaro.Tests
{
    // The card terminal keys of PosMenuClicked (001 MainformLandaro.PosMenuClicked, functions) and the till's card payment: each
    // starts the terminal's program at appSettings DkExePath (stubs/DkExe beside the tests, which keeps each call in
    // DKEXE.journal and replies in C:\DKEXE\DKEXE.xml) with its function, reads the reply and, the terminal having done
    // its work (code 4), clears the terminal's files without a message.
    [Collection("Database")]
    public class CardTerminalTests
    {
        private static readonly string Journal = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DKEXE.journal");

        [Theory]
        [InlineData("Terminal administration", "/Func 3")]
        [InlineData("Terminal åben", "/Func 4")]
        [InlineData("Terminal luk", "/Func 5")]
        [InlineData("Terminal luk nulstil", "/Func 6")]
        public void Terminal_key_runs_its_function_on_the_terminal_and_clears_the_reply(string key, string call)
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            File.Delete(Journal);
            var dialogs = new List<Form>();
            MainFormHost.OnDialog = f => { dialogs.Add(f); return false; };
            try
            {
                MainFormHost.Open<Form>("Pos", key, "", 3);
                Assert.Equal(new[] { call }, File.ReadAllLines(Journal));
                Assert.False(File.Exists(@"C:\DKEXE\DKEXE.xml"));
                Assert.Empty(dialogs);
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                File.Delete(@"C:\DKEXE\DKEXE.xml");
                if (Directory.Exists("C:")) Directory.Delete("C:", true);
            }
        }

        // The till ("Dallelix Kasse"): the sale paid by a card type that the terminal takes (automatic card) has the
        // terminal charge the amount (function 1), and the payment closes once the terminal has done it.
        [Fact]
        public void Till_card_payment_has_the_terminal_charge_the_amount_and_finishes_the_sale()
        {
            Run(() =>
            {
                MakeShop(true);
                Exec("UPDATE PosPayType SET IsCountType = 0, IsRoundingType = 0, IsBetalingsKort = 1, IsAutomaticCard = 1 WHERE PayType = 'PP-Kontant'");
                File.Delete(Journal);
                var messages = new List<string>();
                try
                {
                    Assert.Equal(100m, Sell(100m, messages));
                    Assert.Equal(new[] { "/Func 1 /Amount " + Functions.DkExeFunc.RemoveDecimal(100m) }, File.ReadAllLines(Journal));
                    Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM PosKart WHERE KasseNo = 92 AND BonNo > 0")));
                }
                finally
                {
                    File.Delete(@"C:\DKEXE\DKEXE.xml");
                    if (Directory.Exists("C:")) Directory.Delete("C:", true);
                }
            });
        }
    }
}
