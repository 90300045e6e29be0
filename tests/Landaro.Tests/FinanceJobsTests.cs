using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using NorraRix;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Finance jobs: Finans "Kontoplan" opens the chart of accounts (ChartOfAccounts).
    [Collection("Database")]
    public class FinanceJobsTests
    {
        private static T Field<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(form);
            }
            return default(T);
        }

        private static void Tool(Form form, string key)
        {
            RibbonKeysTests.Press(form, key);
            Application.DoEvents();
        }

        // "Kontoplan": a new account is added, typed in and saved through the keys of the screen's ribbon; a duplicate is refused.
        [Fact]
        public void Chart_of_accounts_creates_an_account_and_refuses_a_duplicate_or_no_number()
        {
            Exec("DELETE FROM FinansKonti WHERE KontoNr IN ('97200', '97201') OR Beskrivelse = 'Dublet';"
                + " INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, account_no, Blocked) VALUES (1, '97200', 'Salg', 'Resultatopgørelse', 'Konto', 97200, 0)");
            try
            {
                var form = MainFormHost.Open<ChartOfAccounts>("Finance", "Kontoplan", "", 1);
                MainFormHost.Errors.Clear();
                Tool(form, "add");
                Field<UltraTextEditor>(form, "tKontoNr").Text = "97201";
                Field<UltraTextEditor>(form, "tBeskrivelse").Text = "Husleje";
                // As the user leaves the fields: their bindings write the typed values to the row.
                form.ValidateChildren();
                Tool(form, "save");
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal("Husleje|Resultatopgørelse", Convert.ToString(Exec("SELECT Beskrivelse + '|' + Type FROM FinansKonti WHERE Company = 1 AND KontoNr = '97201'")));
                Assert.Contains(Field<UltraGrid>(form, "gridKonti").Rows.Cast<UltraGridRow>(), r => Convert.ToString(r.Cells["KontoNr"].Value) == "97201");

                // A number that exists, or that is no number, is refused with the validator's message and not saved.
                Tool(form, "add");
                Field<UltraTextEditor>(form, "tBeskrivelse").Text = "Dublet";
                foreach (string refused in new[] { "97200", "AB" })
                {
                    MainFormHost.Dialogs.Clear();
                    Field<UltraTextEditor>(form, "tKontoNr").Text = refused;
                    form.ValidateChildren();
                    Tool(form, "save");
                    Assert.Contains("Kontonummer!: OK", MainFormHost.Dialogs);
                }
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FinansKonti WHERE Beskrivelse = 'Dublet'")));
                form.Close();
            }
            finally
            {
                Exec("DELETE FROM FinansKonti WHERE KontoNr IN ('97200', '97201') OR Beskrivelse = 'Dublet'");
            }
        }

        // "Kontoplan", Ret on an account: a click on its empty budget grid adds the account year's first month, an amount
        // typed and ended with Enter is stored, Enter on the last line adds the next month, whose amount is stored too; a
        // month that has a line already is refused with the screen's message, and after Gem the chart shows the budget.
        [Fact]
        public void Chart_of_accounts_stores_the_budget_typed_for_an_account()
        {
            Exec("DELETE FROM finance_budget WHERE Company = 1 AND account_no = 1090");
            var told = new System.Collections.Generic.List<string>();
            try
            {
                var form = MainFormHost.Open<ChartOfAccounts>("Finance", "Kontoplan", "", 1);
                var accounts = Field<UltraGrid>(form, "gridKonti");
                SalesOrderJobTests.Click(accounts, accounts.Rows.Single(r => Convert.ToString(r.Cells["KontoNr"].Value) == "1090"), "KontoNr");
                Tool(form, "edit");
                var grid = Field<UltraGrid>(form, "grid_budget");
                // A click reaches only a grid that takes input.
                Assert.True(grid.InnerView.Enabled);
                SalesOrderJobTests.ClickAt(grid.InnerView, 30, grid.InnerView.Height - 10);
                foreach (string amount in new[] { "1000", "1500" })
                {
                    SalesOrderJobTests.Type(grid, amount);
                    SalesOrderJobTests.Press(grid, Keys.Enter);
                }
                const string Stored = "SELECT account_no, period_value, budget_amount FROM finance_budget WHERE Company = 1 ORDER BY period_value";
                string typed = "1090;" + new DateTime(2026, 1, 1) + ";1000|1090;" + new DateTime(2026, 2, 1) + ";1500";
                Assert.Equal(typed, PurchasePostingJobTests.Rows(Stored, ";"));
                MainFormHost.OnDialog = f => { told.Add(PosSaleJobTests.MessageText(f)); return false; };
                SalesOrderJobTests.Click(grid, grid.Rows[2], "period_value");
                SalesOrderJobTests.Type(grid, "Januar - 2026");
                SalesOrderJobTests.Press(grid, Keys.Enter);
                MainFormHost.OnDialog = null;
                Assert.Contains("Der er allerede lagt et budget for Januar - 2026 !", told);
                Assert.Equal(typed, PurchasePostingJobTests.Rows(Stored, ";"));
                Tool(form, "save");
                Assert.Equal(2500m, Convert.ToDecimal(accounts.Rows.Single(r => Convert.ToString(r.Cells["KontoNr"].Value) == "1090").Cells["BUDGET_TOTAL"].Value));
                form.Close();
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec("DELETE FROM finance_budget WHERE Company = 1 AND account_no = 1090");
            }
        }

        // "Kontoplan", Ret on an account with stored budget lines: an amount changed on a line and ended with Enter, or
        // with Tab, is stored on that line, not as a second line of its month (Enter on the last line still adds the next
        // month), and after Gem the chart shows the new sum.
        [Fact]
        public void Chart_of_accounts_changes_a_stored_budget_amount()
        {
            Exec("DELETE FROM finance_budget WHERE Company = 1 AND account_no = 1090; INSERT INTO finance_budget (Company, account_no, period_type, period_value, budget_amount)"
                + " VALUES (1, 1090, 0, '2026-01-01', 700), (1, 1090, 0, '2026-02-01', 800)");
            try
            {
                var form = MainFormHost.Open<ChartOfAccounts>("Finance", "Kontoplan", "", 1);
                var accounts = Field<UltraGrid>(form, "gridKonti");
                SalesOrderJobTests.Click(accounts, accounts.Rows.Single(r => Convert.ToString(r.Cells["KontoNr"].Value) == "1090"), "KontoNr");
                Tool(form, "edit");
                var grid = Field<UltraGrid>(form, "grid_budget");
                foreach (var (row, amount, end) in new[] { (1, "850", Keys.Enter), (0, "750", Keys.Tab) })
                {
                    SalesOrderJobTests.Click(grid, grid.Rows[row], "budget_amount");
                    SalesOrderJobTests.Type(grid, amount);
                    SalesOrderJobTests.Press(grid, end);
                }
                Tool(form, "save");
                Assert.Equal("1;750|2;850|3;0", PurchasePostingJobTests.Rows("SELECT MONTH(period_value), budget_amount FROM finance_budget WHERE Company = 1 AND account_no = 1090 ORDER BY period_value", ";"));
                Assert.Equal(1600m, Convert.ToDecimal(accounts.Rows.Single(r => Convert.ToString(r.Cells["KontoNr"].Value) == "1090").Cells["BUDGET_TOTAL"].Value));
                form.Close();
            }
            finally
            {
                Exec("DELETE FROM finance_budget WHERE Company = 1 AND account_no = 1090");
            }
        }

        private static void CleanOpeningJournal()
        {
            Exec("DELETE FROM KasseKladde WHERE KladdeId IN (SELECT id FROM KasseKladder WHERE Kladdenavn = 'Åbningskladde FJT');"
                + " DELETE FROM KasseKladder WHERE Kladdenavn = 'Åbningskladde FJT';"
                + " DELETE FROM KasseKladdeBogf WHERE DKontoNr IN ('97301', '97302');"
                + " DELETE FROM Finansposter WHERE KontoNr IN ('97301', '97302');"
                + " DELETE FROM FinansKonti WHERE KontoNr IN ('97301', '97302')");
            GlobalVar.finance_period_list = null;
        }

        // The opening journal ("Åbningskladde ...") of the new year with two opening lines of the amounts given.
        private static int OpeningJournal(decimal equity, decimal bank)
        {
            Exec("INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, Saldo, Blocked) VALUES"
                + " (1, '97301', 'Egenkapital', 'Balance', 'Konto', 0, 0), (1, '97302', 'Bank', 'Balance', 'Konto', 0, 0)");
            int journal = Convert.ToInt32(Exec("INSERT INTO KasseKladder (Company, Kladdenavn, UserName, InUse, Standing, Keep, NummerSerieName, UdligningerPopup, valuta_col, dim_col)"
                + " VALUES (1, 'Åbningskladde FJT', '', 0, 0, 0, 'Bilagsnr', 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            // The lines as the journal's grid writes them (its new-line defaults).
            Exec("INSERT INTO KasseKladde (Company, KladdeId, Dato, BilagsNr, DType, DKontoNr, Tekst, MomsKode, MType, Mkonto, Dim, Eksternt_BilagsNr, Belob, BelobRV, Moms, Netto, Valuta, Kurs, line_no, post_type, due_date) VALUES"
                + " (1, @j, '2026-01-01', 1, 'Finans', '97301', 'Primo', '', '', '', '', '', @a, @a, 0, 0, 'DKK', 100, 1, 'Finance', '2026-01-01'),"
                + " (1, @j, '2026-01-01', 1, 'Finans', '97302', 'Primo', '', '', '', '', '', @b, @b, 0, 0, 'DKK', 100, 2, 'Finance', '2026-01-01')",
                new System.Data.SqlClient.SqlParameter("@j", journal), new System.Data.SqlClient.SqlParameter("@a", equity), new System.Data.SqlClient.SqlParameter("@b", bank));
            return journal;
        }

        // Opens the opening journal as the close-year screen does once the year is closed (FinansCloseYear:
        // "Bogføre åbningskladde"): posted at once when it balances.
        private static FinansOpenKladde OpenOpeningJournal(int journal, Func<Form, bool> onDialog)
        {
            var main = MainFormHost.Main;
            GlobalVar.ActiveStdMomsKode = Landaro.DAL.DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
            var form = new FinansOpenKladde("", false, false, true, journal);
            // The output the user chose at an earlier print: the screen preview.
            int output = GlobalVar.PrintOutputTo;
            GlobalVar.PrintOutputTo = (int)RepOutputType.Preview;
            MainFormHost.OnDialog = onDialog;
            try
            {
                form.Show();
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            }
            finally { MainFormHost.OnDialog = null; GlobalVar.PrintOutputTo = output; }
            return form;
        }

        [Fact]
        public void Close_year_opening_journal_is_posted_when_it_balances()
        {
            CleanOpeningJournal();
            int journal = OpeningJournal(-1500m, 1500m);
            try
            {
                var form = OpenOpeningJournal(journal, f => false);
                Assert.True(form.AutomatiskBogfoert);
                var posted = new System.Data.DataTable();
                new System.Data.SqlClient.SqlDataAdapter("SELECT KontoNr, BelobRV FROM Finansposter WHERE Company = 1 AND KontoNr IN ('97301', '97302') ORDER BY KontoNr", Conn).Fill(posted);
                Assert.Equal(new[] { "97301|-1500.00", "97302|1500.00" },
                    posted.Rows.Cast<System.Data.DataRow>().Select(r => r["KontoNr"] + "|" + Convert.ToDecimal(r["BelobRV"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
                // Neither kept nor standing: the journal is removed once posted.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM KasseKladder WHERE id = " + journal)));
                if (!form.IsDisposed) form.Close();
            }
            finally
            {
                CleanOpeningJournal();
            }
        }

        [Fact]
        public void Close_year_opening_journal_out_of_balance_is_not_posted()
        {
            CleanOpeningJournal();
            int journal = OpeningJournal(-1500m, 1200m);
            var shown = new System.Collections.Generic.List<string>();
            try
            {
                var form = OpenOpeningJournal(journal, f => { shown.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f) as string))); return false; });
                Assert.Contains(shown, d => d.Contains("ubalance på -300,00") || d.Contains("ubalance på -300.00"));
                Assert.False(form.AutomatiskBogfoert);
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Finansposter WHERE KontoNr IN ('97301', '97302')")));
                Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM KasseKladde WHERE KladdeId = " + journal)));
                form.Close();
            }
            finally
            {
                CleanOpeningJournal();
            }
        }

        // The database check's guid run on a posted journal: its ledger rows share a guid, and a row of another company
        // posted between them keeps its own.
        [Fact]
        public void Guid_run_on_a_posted_journal_leaves_another_company_row_between_its_lines()
        {
            const string clean = "DELETE FROM Finansposter WHERE PosteringsListeNr = 97647";
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
            Exec(clean);
            try
            {
                Exec("INSERT INTO Finansposter (Company, BilagsNr, KontoNr, BelobRV, PostType, PosteringsListeNr) VALUES (1, 1, '97647', 100, 'K', 97647);"
                    + " INSERT INTO Finansposter (Company, BilagsNr, KontoNr, BelobRV, PostType, PosteringsListeNr, unique_guid) VALUES (2, 1, '97647', 50, 'K', 97647, 'other');"
                    + " INSERT INTO Finansposter (Company, BilagsNr, KontoNr, BelobRV, PostType, PosteringsListeNr) VALUES (1, 1, '97647', -100, 'K', 97647)");
                Landaro.Functions._temp_code.Set_unique_guid_on_finans_deb_kre_poster();
                Assert.Equal(new[] { 2, 1 }, new[] { "COUNT(unique_guid)", "COUNT(DISTINCT unique_guid)" }
                    .Select(c => Convert.ToInt32(Exec("SELECT " + c + " FROM Finansposter WHERE Company = 1 AND PosteringsListeNr = 97647"))));
                Assert.Equal("other", Exec("SELECT unique_guid FROM Finansposter WHERE Company = 2 AND PosteringsListeNr = 97647"));
            }
            finally { Exec(clean); }
        }

        // Settings "Dimensioner": a dimension is added, typed in and saved through the screen's toolbar.
        [Fact]
        public void Dimensions_screen_adds_a_dimension()
        {
            Exec("DELETE FROM Dimensioner WHERE Value = 'FJT-AFD'");
            try
            {
                using (var form = MainFormHost.Open<Dimension>("Settings", "Dimensioner", "", 1))
                {
                    Tool(form, "add");
                    Field<TextBox>(form, "eDim").Text = "FJT-AFD";
                    form.ValidateChildren();
                    Tool(form, "save");
                }
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Dimensioner WHERE Company = 1 AND Value = 'FJT-AFD'")));
            }
            finally
            {
                Exec("DELETE FROM Dimensioner WHERE Value = 'FJT-AFD'");
            }
        }
    }
}
