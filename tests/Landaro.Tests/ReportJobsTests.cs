/*
 * Opens report screens inside the running main form and checks what they produce. One test opens a
 * listed system report in the designer and reads back the data it gathered; the others print a
 * balance over finance periods that the tests switch on and off. Forms are driven through private
 * handlers and fields by reflection, and the balance output is captured as the grid child it
 * opens. Each test inserts its own account rows under fixed numbers and deletes them in finally,
 * and the period tests put back the month they hide.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The report jobs not covered elsewhere: the Settings report list System (a seeded report opened in the
    // designer with the data it gathers) and the finance balance over the account year's periods.
    [Collection("Database")]
    public class ReportJobsTests
    {
        public ReportJobsTests()
        {
            // Each test starts on the test database and company 1, whatever an earlier test left
            // in these globals.
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
        }

        /// <summary>
        /// Also includes public fields, so one helper reads both private controls and public
        /// members.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);

        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        private static void Type(Control editor, string text)
        {
            // The text is pushed through each of the control's data bindings at once, so the bound
            // source gets it without waiting for the binding's normal update.
            editor.Text = text;
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        [Fact]
        public void System_key_opens_a_listed_report_in_the_designer_with_the_accounts_it_gathers_and_allows_no_new_report()
        {
            // Removed first in case a failed run left it behind; the finally removes it again.
            Exec("DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr = '97301'");
            try
            {
                Exec("INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, Saldo, Blocked) VALUES (1, '97301', 'Rapportkonto', 'Status', 'Konto', 0, 0)");

                MainformLandaro main = MainFormHost.Main;
                using (var form = MainFormHost.Open<Reports.Reports>("Settings", "System", "", 2))
                {
                    // The System list must not allow a new report, so its add tool is expected to
                    // be disabled.
                    Assert.False(Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["add"].SharedProps.Enabled);

                    UltraGrid grid = Field<UltraGrid>(form, "GridReports");
                    // Activating the FinKontoStam row makes it the report that the edit tool
                    // opens.
                    grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["ReportName"].Value) == "FinKontoStam").Activate();
                    Form[] before = main.MdiChildren;
                    Tool(form, "editreport");
                    Application.DoEvents();

                    var designer = main.MdiChildren.Except(before).OfType<Reports.EditReport>().Single();
                    // The report and its Finanskonti data are taken before both forms close; the
                    // asserts come after Close, so a failing assert does not leave them open.
                    FastReport.Report report = Field<FastReport.Report>(designer, "ReportSYS");
                    var accounts = (DataTable)report.GetDataSource("Finanskonti").Data;
                    designer.Close();
                    form.Close();

                    // Backslashes become the platform separator, so the path comparison holds on
                    // any OS.
                    Assert.EndsWith(Path.Combine("_Org", "System", "FinKontoStam_dk.frx"), report.FileName.Replace('\\', Path.DirectorySeparatorChar));
                    Assert.Contains(accounts.Rows.Cast<DataRow>(), r => Convert.ToString(r["KontoNr"]) == "97301");
                }
            }
            finally
            {
                Exec("DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr = '97301'");
            }
        }

        // The account year's finance periods (with April's set aside unless april), loaded as the start loads the list.
        private static void Periods(bool april = true)
        {
            // With april false, the April period of the year_start in the query is moved to
            // Company -1 so no period covers that month; with april true, every April period
            // parked at -1 returns to company 1.
            Exec(april ? "UPDATE finance_period SET Company = 1 WHERE Company = -1 AND month = 4" : "UPDATE finance_period SET Company = -1 WHERE Company = 1 AND month = 4 AND year_start = 2026");
            // run_globale_value is invoked so the global period list and year start are rebuilt
            // from the changed rows.
            using (var db = new Landaro.DAL.db_conn("ReportJobsTests"))
                typeof(MainformLandaro).GetMethod("run_globale_value", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(MainFormHost.Main, new object[] { db.da });
        }

        private static bool Balance(DateTime from, DateTime to) =>
            new Reports.ReportsFinance(null).Print_balance(null, from, to, "", true, "Balance", true, false, null);

        [Fact]
        public void Balance_over_a_period_of_the_account_year_shows_the_accounts_with_their_period_postings()
        {
            Exec("DELETE FROM Finansposter WHERE Company = 1 AND KontoNr = '97311'; DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr = '97311'");
            // The output setting is saved because the value set below makes the balance open a
            // grid_to_excel child, which the test reads; the finally restores it.
            int output = GlobalVar.PrintOutputTo;
            try
            {
                Periods();
                Exec("INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, Saldo, Blocked) VALUES (1, '97311', 'Kasse', 'Status', 'Konto', 0, 0)");
                // A single posting of 125.50 inside the queried month, so the account's Perioden
                // column must show exactly that amount.
                Exec("INSERT INTO Finansposter (Company, Dato, BilagsNr, Tekst, KontoNr, BelobRV) VALUES (1, '2026-03-05', 1, 'Indskud', '97311', 125.50)");
                Form[] before = MainFormHost.Main.MdiChildren;
                GlobalVar.PrintOutputTo = 4;

                Assert.True(Balance(new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));

                var shown = MainFormHost.Main.MdiChildren.Except(before).OfType<Reports.grid_to_excel>().Single();
                var balance = (DataTable)shown.bs_grid_to_excel.DataSource;
                shown.Close();
                DataRow row = balance.Rows.Cast<DataRow>().Single(r => Convert.ToString(r["KontoNr"]) == "97311");
                Assert.Equal(125.50m, Convert.ToDecimal(row["Perioden"]));
                // Also checks that reloading the periods set the year start to the first day of
                // the periods' year.
                Assert.Equal(new DateTime(2026, 1, 1), GlobalVar._YearStartDate);
            }
            finally
            {
                GlobalVar.PrintOutputTo = output;
                Exec("DELETE FROM Finansposter WHERE Company = 1 AND KontoNr = '97311'; DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr = '97311'");
            }
        }

        [Fact]
        public void Balance_is_refused_for_a_month_without_a_period_and_for_a_period_running_past_the_account_year()
        {
            try
            {
                // The finally calls Periods() so the hidden month comes back even when an assert
                // fails.
                Periods(false);
                MainFormHost.Dialogs.Clear();

                // The first call asks for the month whose period was hidden, the second for a
                // range that runs past the account year's end; both must return false.
                Assert.False(Balance(new DateTime(2026, 4, 1), new DateTime(2026, 4, 30)));
                Assert.False(Balance(new DateTime(2026, 3, 1), new DateTime(2027, 2, 28)));

                // The month's own check (Primo/ultimo), then the year's bounds.
                Assert.Equal(new[] { "Primo/ultimo", "www.company.example" }, MainFormHost.Dialogs.Select(d => d.Split(':')[0]));
            }
            finally { Periods(); }
        }
    }
}
