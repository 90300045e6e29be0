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
    // Finance jobs run through their screens: the purchase account rules (Settings "Købskontering"), the chart of
    // accounts on an empty chart ("kontoplan") and the year closed through its screen (FinansCloseYear).
    [Collection("Database")]
    public class FinanceRunJobsTests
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
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });
            Application.DoEvents();
        }

        // The start-up screens for a user whose settings name the one given, as the main form runs them.
        private static T StartUp<T>(string setting) where T : Form
        {
            var main = MainFormHost.Main;
            GlobalVar.ActiveStdMomsKode = Landaro.DAL.DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
            object saved = Exec("SELECT settings FROM AppUsers WHERE Id = 1");
            Exec("UPDATE AppUsers SET settings = '<root><settings><accounts /><explorer_menu /><" + setting + ">true</" + setting + "></settings></root>' WHERE Id = 1");
            try
            {
                Form[] before = main.MdiChildren;
                typeof(MainformLandaro).GetMethod("OpenSetStartUpForms", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                Application.DoEvents();
                return main.MdiChildren.Except(before).OfType<T>().Single();
            }
            finally
            {
                Exec("UPDATE AppUsers SET settings = @s WHERE Id = 1", new System.Data.SqlClient.SqlParameter("@s", saved ?? DBNull.Value));
                Landaro.Parameters.current_user.set_settings(1);
            }
        }

        // "kontoplan" on a company without accounts: the first account is created through the toolbar.
        [Fact]
        public void Chart_of_accounts_creates_the_first_account_of_an_empty_chart()
        {
            // The company's seeded accounts set aside (restored after), so that its chart is empty.
            Exec("UPDATE FinansKonti SET Company = -1 WHERE Company = 1");
            try
            {
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FinansKonti WHERE Company = 1")));
                MainFormHost.Errors.Clear();
                var form = StartUp<ChartOfAccounts>("StartupAccountChart");
                Tool(form, "add");
                Field<UltraTextEditor>(form, "tKontoNr").Text = "97601";
                Field<UltraTextEditor>(form, "tBeskrivelse").Text = "Kasse";
                form.ValidateChildren();
                Tool(form, "save");
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal("Kasse", Convert.ToString(Exec("SELECT Beskrivelse FROM FinansKonti WHERE Company = 1 AND KontoNr = '97601'")));
                Assert.Contains(Field<UltraGrid>(form, "gridKonti").Rows.Cast<UltraGridRow>(), r => Convert.ToString(r.Cells["KontoNr"].Value) == "97601");
                form.Close();
            }
            finally
            {
                Exec("DELETE FROM FinansKonti WHERE KontoNr = '97601'; UPDATE FinansKonti SET Company = 1 WHERE Company = -1");
            }
        }

        // The opening (Month 0) and closing (Month 100) period rows of the account years given, as FinansCreateYear makes them.
        private static string Years(params string[] years) => " INSERT INTO FinansPeriode (Company, StartDate, EndDate, Month, YearText, YearStart, YearEnd, StatusType) VALUES "
            + string.Join(", ", years.Select(y => "(1, '" + y + "-01-01', '" + y + "-01-01', 0, '" + y + "', " + y + ", " + y + ", 'Lukket'), (1, '" + y + "-12-31', '" + y + "-12-31', 100, '" + y + "', " + y + ", " + y + ", 'Lukket')"));

        private static void CleanCloseYear()
        {
            Exec("DELETE FROM Finansposter WHERE KontoNr IN ('97701', '97702', '97709');"
                + " DELETE FROM FinansKonti WHERE KontoNr IN ('97701', '97702', '97709');"
                + " DELETE FROM FinansPrimo WHERE Company = 1 AND StartDate = '2024-01-01';"
                + " DELETE FROM FinansPeriode WHERE Company = 1 AND YearText IN ('2023', '2024', '2025')");
        }

        // Years are closed in order: with the year before not closed, the screen locks the run and warns.
        [Fact]
        public void Close_year_is_locked_while_the_year_before_is_not_closed()
        {
            CleanCloseYear();
            Exec(Years("2024", "2025"));
            try
            {
                var form = MainFormHost.Open<FinansCloseYear>("Finance", "Finans afslut regnskabsår (Dan Primoposter)", "", 3);
                Assert.Equal("2025", Field<UltraComboEditor>(form, "cbPrimoPeriode").Text);
                Assert.True(Field<UltraTextEditor>(form, "tbRunText").ReadOnly);
                Assert.True(Field<Control>(form, "lAdvarselAarFor").Visible);
                form.Close();
            }
            finally
            {
                CleanCloseYear();
            }
        }

        // Settings "Købskontering": a rule is added, its accounts chosen with the keys in the account lists, and saved
        // with the screen's save key; it is read back as the purchase posting looks it up.
        [Fact]
        public void Purchase_account_rule_is_saved_with_its_accounts()
        {
            Exec("DELETE FROM KONTBUY WHERE Company = 1");
            try
            {
                MainFormHost.Errors.Clear();
                using (var form = MainFormHost.Open<Købskontering>("Settings", "Købskontering", "", 1))
                {
                    RibbonKeysTests.Press(form, "add");
                    Field<UltraComboEditor>(form, "eFraKreditorGruppe").Text = "Leverandører";
                    Field<UltraComboEditor>(form, "eTilKreditorGruppe").Text = "Leverandører";
                    // Each list focused and its account chosen with the keys: a first digit, then Down to the next
                    // account down the list (the screen lists the accounts in descending order).
                    foreach (var pick in new[] { ("eVareSalgsKonto", "1"), ("eVareForbrugsKonto", "6"), ("eLagerKonto", "5\n") })
                    {
                        Control list = Field<UltraCombo>(form, pick.Item1).Controls[0];
                        Assert.True(list.Focus(), pick.Item1);
                        foreach (char ch in pick.Item2)
                            if (ch == '\n') SalesOrderJobTests.Press(list, Keys.Down); else SalesOrderJobTests.Key(list, ch);
                    }
                    RibbonKeysTests.Press(form, "save");
                }
                Assert.Empty(MainFormHost.Errors);
                var rule = Landaro.DAL.DBKøbskonteringFunc.GetKøbskonteringskonti(0, 1);
                var row = Assert.Single(rule.Rows.Cast<System.Data.DataRow>());
                Assert.Equal("1490|6800|5520", row["VareKøbFinansNr"] + "|" + row["LagerRegFinansNr"] + "|" + row["LagerFinansNr"]);
            }
            finally
            {
                Exec("DELETE FROM KONTBUY WHERE Company = 1");
            }
        }
    }
}
