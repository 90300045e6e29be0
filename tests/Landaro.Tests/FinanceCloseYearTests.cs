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
    // The year close (FinansCloseYear) and the fixed accounts it reads (FinansFasteKonti), each opened from its Finans
    // menu item. They run in a company of their own (91), so the years, periods, accounts and fixed accounts that other
    // tests leave in company 1 are not theirs.
    [Collection("Database")]
    public class FinanceCloseYearTests
    {
        private const int Company = 91;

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
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });
            Application.DoEvents();
        }

        // Clicks the Finans menu item (its key and sub-group) with company 91 active and returns the window it opened.
        private static T Show<T>(string key, int subGroup) where T : Form
        {
            var main = MainFormHost.Main;
            GlobalVar.ActiveId = Company;
            Form[] before = main.MdiChildren;
            typeof(MainformLandaro).GetMethod("FinanceMenuClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { key, "", subGroup });
            Application.DoEvents();
            return main.MdiChildren.Except(before).OfType<T>().Single();
        }

        private static FinansCloseYear CloseYear() => Show<FinansCloseYear>("Finans afslut regnskabsår (Dan Primoposter)", 3);

        private static FinansFasteKonti FixedAccounts() => Show<FinansFasteKonti>("Finans Fastekonti opsætning", 4);

        private static void Clean()
        {
            Exec("DELETE FROM Finansposter WHERE Company = 91; DELETE FROM FinansKonti WHERE Company = 91; DELETE FROM FinansPrimo WHERE Company = 91;"
                + " DELETE FROM FinansPeriode WHERE Company = 91; DELETE FROM FasteKonti WHERE Company = 91");
        }

        // Company 1 again, and its fixed accounts in memory again (a save reloads those of the company it saved).
        private static void Restore()
        {
            Clean();
            GlobalVar.ActiveId = 1;
            Landaro.Functions.UpdInMemoryLists.upd_FixedAccounts(true);
        }

        // A year of sales on the bank (income -1000 in 2011), the years 2011 and 2012, and the result account 97809.
        private static void Year2011()
        {
            Clean();
            Exec("INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, account_no, Blocked) VALUES"
                + " (91, '97801', 'Salg', 'Resultatopgørelse', 'Konto', 97801, 0), (91, '97802', 'Bank', 'Balance', 'Konto', 97802, 0),"
                + " (91, '97809', 'Overført resultat', 'Balance', 'Konto', 97809, 0);"
                + " INSERT INTO Finansposter (Company, Dato, BilagsNr, Tekst, KontoNr, BelobRV, BelobVAL, Kurs) VALUES"
                + " (91, '2011-06-30', 5, 'Salg', '97801', -1000, -1000, 100), (91, '2011-06-30', 5, 'Salg', '97802', 1000, 1000, 100);"
                + " INSERT INTO FasteKonti (Company, OvfRes) VALUES (91, '97809');"
                + " INSERT INTO FinansPeriode (Company, StartDate, EndDate, Month, YearText, YearStart, YearEnd, StatusType) VALUES"
                + " (91, '2011-01-01', '2011-01-01', 0, '2011', 2011, 2011, 'Lukket'), (91, '2011-12-31', '2011-12-31', 100, '2011', 2011, 2011, 'Lukket'),"
                + " (91, '2012-01-01', '2012-01-01', 0, '2012', 2012, 2012, 'Lukket'), (91, '2012-12-31', '2012-12-31', 100, '2012', 2012, 2012, 'Lukket')");
        }

        // The run as the user starts it: START typed, then the run tool.
        private static void Run(FinansCloseYear form)
        {
            Field<UltraTextEditor>(form, "tbRunText").Text = "START";
            Tool(form, "add");
        }

        private static string[] Opening() => Rows("SELECT KontoNr, BelobRV, Tekst, Dato FROM Finansposter WHERE Company = 91 AND BilagsNr = 0 ORDER BY KontoNr")
            .Select(r => r["KontoNr"] + "|" + Convert.ToDecimal(r["BelobRV"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "|" + r["Tekst"] + "|" + ((DateTime)r["Dato"]).ToString("yyyy-MM-dd")).ToArray();

        private static System.Collections.Generic.IEnumerable<System.Data.DataRow> Rows(string sql)
        {
            var dt = new System.Data.DataTable();
            new System.Data.SqlClient.SqlDataAdapter(sql, Conn).Fill(dt);
            return dt.Rows.Cast<System.Data.DataRow>();
        }

        // The first run stores the year's opening figures, the second closes it: the year's result goes to the
        // result account and the balance accounts get their opening entries on the next year's first day.
        [Fact]
        public void Close_year_posts_the_result_to_equity_and_the_next_years_opening_entries()
        {
            Year2011();
            try
            {
                MainFormHost.Errors.Clear();
                var form = CloseYear();
                Assert.Equal("2011", Field<UltraComboEditor>(form, "cbPrimoPeriode").Text);
                Assert.Equal("97809", Field<UltraTextEditor>(form, "tbResultatKonto").Text);
                Run(form);
                Assert.Empty(Opening());
                Assert.Equal(3, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FinansPrimo WHERE Company = 91 AND StartDate = '2011-01-01'")));
                Run(form);
                form.Close();
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(new[] { "97802|1000.00|Overført driftresultat til 1-2012|2012-01-01", "97809|-1000.00|Overført driftresultat til 1-2012|2012-01-01" }, Opening());
                Assert.Equal(3, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FinansPrimo WHERE Company = 91 AND StartDate = '2011-01-01' AND IsClosed = 1")));
            }
            finally
            {
                Restore();
            }
        }

        // A closed year closed again: its earlier opening entries are taken out first, so nothing is posted twice.
        [Fact]
        public void Close_year_run_again_replaces_its_opening_entries()
        {
            Year2011();
            try
            {
                var form = CloseYear();
                Run(form);
                Run(form);
                Run(form);
                form.Close();
                Assert.Equal(new[] { "97802|1000.00|Overført driftresultat til 1-2012|2012-01-01", "97809|-1000.00|Overført driftresultat til 1-2012|2012-01-01" }, Opening());
            }
            finally
            {
                Restore();
            }
        }

        // The fixed accounts of a company that has none yet: its row is made, the result account is picked by number,
        // the error account by name, a stock account of the cash journal with its text, and saved through the ribbon.
        [Fact]
        public void Fixed_accounts_are_saved_and_the_postings_read_them()
        {
            Clean();
            Exec("INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, account_no, Blocked) VALUES"
                + " (91, '97901', 'Kasse', 'Balance', 'Konto', 97901, 0), (91, '97908', 'Fejlkonto', 'Balance', 'Konto', 97908, 0),"
                + " (91, '97909', 'Egenkapital', 'Balance', 'Konto', 97909, 0)");
            try
            {
                MainFormHost.Errors.Clear();
                var form = FixedAccounts();
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FasteKonti WHERE Company = 91 AND id = 0")));
                Assert.True(Field<UltraCombo>(form, "cbResultatKonto").ReadOnly);
                Tool(form, "edit");
                Field<UltraCombo>(form, "cbResultatKonto").Text = "97909";
                Field<UltraCombo>(form, "cbFejlNavn").Text = "Fejlkonto";
                Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(form, "tcSalgPrisKode").Tabs[1].Selected = true;
                Application.DoEvents();
                Field<UltraCombo>(form, "cbBeholdKonto1").Text = "97901";
                Field<UltraTextEditor>(form, "cbBeholdText1").Text = "Kasse";
                Assert.Equal("Egenkapital", Field<UltraCombo>(form, "cbResultatNavn").Text);
                Tool(form, "save");
                Assert.True(Field<UltraCombo>(form, "cbResultatKonto").ReadOnly);
                form.Close();
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal("97909|97908|97901|Kasse", Convert.ToString(Exec("SELECT OvfRes + '|' + Fejlkonto + '|' + UserDef1 + '|' + UserTxt1 FROM FasteKonti WHERE Company = 91")));
                // As the postings read them: the in-memory fixed accounts and the year close's result account.
                Assert.Equal("97908", GlobalVar.FixedAccounts.Fejlkonto);
                Assert.Equal("97909", new Landaro.BusinessLogic.BookingFuncs().GetResultAccount());
            }
            finally
            {
                Restore();
            }
        }

        // Cancel takes back what was changed since edit: the row keeps its account and the screen shows it again.
        [Fact]
        public void Fixed_accounts_edit_cancelled_keeps_the_saved_account()
        {
            Clean();
            Exec("INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, account_no, Blocked) VALUES"
                + " (91, '97908', 'Fejlkonto', 'Balance', 'Konto', 97908, 0), (91, '97909', 'Egenkapital', 'Balance', 'Konto', 97909, 0);"
                + " INSERT INTO FasteKonti (id, Company, Fejlkonto) VALUES (0, 91, '97908')");
            try
            {
                var form = FixedAccounts();
                Assert.Equal("Fejlkonto", Field<UltraCombo>(form, "cbFejlNavn").Text);
                Tool(form, "edit");
                Field<UltraCombo>(form, "cbFejlKonto").Text = "97909";
                form.ValidateChildren();
                Tool(form, "cancel");
                Assert.Equal("97908", Field<UltraCombo>(form, "cbFejlKonto").Text);
                Tool(form, "save");
                form.Close();
                Assert.Equal("97908", Convert.ToString(Exec("SELECT Fejlkonto FROM FasteKonti WHERE Company = 91")));
            }
            finally
            {
                Restore();
            }
        }
    }
}
