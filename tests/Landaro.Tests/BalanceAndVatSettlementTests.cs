using System;
using System.Linq;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The finance reports: the balance's check of the account year, the VAT settlement's total and the statement with
    // reminder fee's overdue figures.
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

        // The customer statement with reminder fee (ReportEditor.PrintDebKontoudtogRykker) over January to March 2026, on
        // the screen: an open EUR invoice due 10 February, 744.00 kr. (100 EUR at rate 744) of which 372.00 kr. is paid,
        // is overdue by 372 kr. and 50 EUR.
        [Fact]
        public void Statement_with_reminder_fee_gives_a_currency_entry_its_overdue_amount_in_its_currency()
        {
            const string clean = "DELETE FROM Debpost WHERE Company = 1 AND KontoNr = 'I224-95'; DELETE FROM Debitor WHERE Company = 1 AND DebitorNr = 'I224-95'";
            _ = MainFormHost.Main;
            Exec(clean + "; INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'I224-95', 'Kunde', 1, 'EUR', 1, 1)");
            Exec("INSERT INTO Debpost (Company, Dato, Forfaldsdato, BilagsNr, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, BilagsType, Closed, UdlignetBelobRV)"
                + " VALUES (1, '2026-01-10', '2026-02-10', 992240, 'Faktura', 'I224-95', 744, 0, 'EUR', 100, 0, 744, '4', 0, 372)");
            int output = GlobalVar.PrintOutputTo;
            FastReport.Report before = FastReport.Report.LastShown;
            try
            {
                GlobalVar.PrintOutputTo = (int)RepOutputType.Screen;
                using (var editor = new Reports.ReportEditor(false, true, 0, false, "", ""))
                    Assert.True(editor.PrintDebKontoudtogRykker(null, "I224-95", new DateTime(2026, 1, 1), new DateTime(2026, 3, 31), true, false, true, 0m, 1));
                FastReport.Report shown = FastReport.Report.LastShown;
                Assert.NotSame(before, shown);
                var row = ((System.Data.DataTable)shown.GetDataSource("Debitorsposter").Data).Rows.Cast<System.Data.DataRow>().Single(r => Convert.ToInt32(r["BilagsNr"]) == 992240);
                Assert.Equal("372|50", Convert.ToDecimal(row["ForfaldenRV"]).ToString("0") + "|" + Convert.ToDecimal(row["ForfaldenV"]).ToString("0"));
            }
            finally
            {
                GlobalVar.PrintOutputTo = output;
                Exec(clean);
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
