using System;
using System.Linq;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The finance reports: the balance's check of the account year and the VAT settlement's total.
    [Collection("Database")]
    public class BalanceAndVatSettlementTests
    {
        // A balance up to the first day after the account year's end (31-12-2026) spans two years: it is refused.
        [Fact]
        public void Balance_up_to_the_day_after_the_year_end_is_refused()
        {
            var before = MainFormHost.Main.MdiChildren;
            int output = GlobalVar.PrintOutputTo;
            try
            {
                GlobalVar.PrintOutputTo = 4;
                MainFormHost.Dialogs.Clear();
                Assert.False(new Reports.ReportsFinance(null).Print_balance(null, new DateTime(2026, 12, 1), new DateTime(2027, 1, 1), "", true, "Balance", true, false, null));
                Assert.Equal(new[] { "www.company.example" }, MainFormHost.Dialogs.Select(d => d.Split(':')[0]));
            }
            finally
            {
                GlobalVar.PrintOutputTo = output;
                foreach (var form in MainFormHost.Main.MdiChildren.Except(before)) form.Close();
            }
        }

        // A sale's VAT of 100 posted with its code (S25) on the sales VAT account, which itself carries no VAT code:
        // the VAT settlement is built, and the account's row shows the posting.
        [Fact]
        public void Vat_settlement_is_built_for_a_vat_account_without_a_vat_code()
        {
            const string clean = "DELETE FROM Finansposter WHERE Company = 1 AND Tekst = 'I2106'";
            Exec(clean);
            try
            {
                Exec("INSERT INTO Finansposter (Company, Dato, BilagsNr, Tekst, KontoNr, BelobRV, tax_code) VALUES (1, '2031-05-05', 1, 'I2106', '14100', -100, 1)");
                GlobalVar.ConnectionString = Conn;
                GlobalVar.ActiveId = 1;
                var report = new FastReport.Report();
                Assert.True(Reports.ReportsFinance.Build_TaxSettlement(new DateTime(2031, 5, 1), new DateTime(2031, 5, 31), ref report, true, true));
                var rows = ((System.Collections.IEnumerable)report.GetDataSource("VatDetailAccounts").Data).Cast<db_finance_poster_CL.VatDetailAccount>();
                Assert.Equal(-100m, rows.Single(r => r.AccountNo == "14100").Amount);
            }
            finally { Exec(clean); }
        }
    }
}
