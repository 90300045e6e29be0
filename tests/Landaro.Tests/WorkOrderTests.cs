/*
 * Opens the work order screens against the test database and checks the rows they create or list:
 * the order screen, the text search, the archive and the overview. The constructor sets the
 * account year globals from the first row of the account years and reloads the product list; the
 * overview test compares its from date with these globals. Each test inserts its own rows under
 * fixed document numbers, or its own debtor, and removes them in finally. Field and Call reach the
 * screens' private controls and handlers by reflection.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The work-order screens that WorkOrderMenuClicked opens (001 MainformLandaro.WorkOrderMenuClicked).
    [Collection("Database")]
    public class WorkOrderTests : IDisposable
    {
        public WorkOrderTests()
        {
            // Reading Main makes sure the host's main form exists before any screen opens.
            var main = MainFormHost.Main;
            // The account year that the company choice of the start leaves (MainformLandaro.ultraToolbarsManager1_ToolClick).
            using (var conn = new db_conn("test"))
            {
                // Only the first row of the account years is used, and its start and end dates are
                // stored as strings in the globals.
                DataTable years = db_account_year_func.get_account_year(conn.da);
                GlobalVar.FromYear = Convert.ToString((DateTime)years.Rows[0]["StartDate"]);
                GlobalVar.ToYear = Convert.ToString((DateTime)years.Rows[0]["EndDate"]);
            }
            ProductTools.GetStaticProductsList(true);
            GlobalVar.FixedAccounts = null;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        public void Dispose()
        {
            // Only the fixed accounts cache is reset here; the dialog hook is reset by the tests
            // that set it.
            GlobalVar.FixedAccounts = null;
        }

        /// <summary>
        /// Both helpers look only at non-public instance members, so a public, static or misspelled
        /// name gives null and the GetValue or Invoke then throws.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static object Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        [Fact]
        public void Work_order_screen_creates_an_order_for_the_chosen_customer()
        {
            // WO-D1's orders and debtor are cleared before the insert, so the name read later
            // comes from this run's order.
            Exec("DELETE FROM OPGHVD_TMP WHERE FakKundeNr = 'WO-D1'; DELETE FROM Debitor WHERE DebitorNr = 'WO-D1';"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'WO-D1', 'Værksted Kunde', 1, 'DKK', 1, 1);");
            // The cached customer list is reloaded so the add tool finds the new debtor.
            Landaro.Functions.InMemoryLists.Customers(true);
            try
            {
                using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                {
                    // The add tool with the customer chosen (the tool itself asks for it in the debtor search).
                    Call(form, "ToolClick_add", "WO-D1");
                    Assert.Empty(MainFormHost.Errors);
                }
                // The stored order takes its customer name from the debtor row, read after the
                // form has been disposed.
                Assert.Equal("Værksted Kunde", Convert.ToString(Exec("SELECT FakKundeNavn FROM OPGHVD_TMP WHERE Company = 1 AND FakKundeNr = 'WO-D1'")));
            }
            finally
            {
                Exec("DELETE FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'WO-D1'); DELETE FROM OPGHVD_TMP WHERE FakKundeNr = 'WO-D1';"
                    + " DELETE FROM Debitor WHERE DebitorNr = 'WO-D1';");
            }
        }

        [Fact]
        public void Search_finds_orders_by_their_text_in_open_and_archived_orders_once_each()
        {
            // 990101 is open only, 990102 is both open and archived, and 990103 is archived only;
            // each description contains pumpe in some letter case.
            Exec("DELETE FROM OPGLIN_TMP WHERE BilagsNr = 990101; DELETE FROM OPGHVD_TMP WHERE BilagsNr IN (990101, 990102); DELETE FROM OPGHVD WHERE BilagsNr IN (990102, 990103);"
                + " INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, BilagsDato) VALUES (1, 9, 990101, 0, 'Skift af pumpe', '2026-03-01'), (1, 9, 990102, 0, 'Pumpe og ventil', '2026-03-02');"
                + " INSERT INTO OPGHVD (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, BilagsDato) VALUES (1, 9, 990102, 5, 'Pumpe og ventil', '2026-03-02'), (1, 9, 990103, 5, 'Ny pumpe', '2026-03-03');"
                // A line hit beside its order's own hit: both rows are sorted by the order's date.
                + " INSERT INTO OPGLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, wo_head_id) SELECT 1, 9, 990101, 1, 1, 'P1', 'Pumpe', Id FROM OPGHVD_TMP WHERE BilagsNr = 990101;");
            try
            {
                using (var form = MainFormHost.Open<LandaroSearchInWorkOrder>("WorkOrder", "Søg i arbejdsordre", "", 0))
                {
                    // Two descriptions hold only Pumpe with a capital letter and the search text
                    // is lower case, so all three orders can only be found if the search ignores
                    // case.
                    Field<UltraTextEditor>(form, "tbFaqSearch").Text = "pumpe";
                    Call(form, "uBuSearch_Click", null, EventArgs.Empty);

                    // The numbers are sorted before comparing, so grid order does not matter. The
                    // exact list requires 990102 to appear once although it is in both tables, and
                    // 990101 once although its line also matches.
                    var found = Field<UltraGrid>(form, "gridFaq").Rows.Select(r => Convert.ToInt32(r.Cells["BilagsNr"].Value)).OrderBy(n => n).ToList();
                    Assert.Equal(new[] { 990101, 990102, 990103 }, found);
                }
            }
            finally
            {
                Exec("DELETE FROM OPGLIN_TMP WHERE BilagsNr = 990101; DELETE FROM OPGHVD_TMP WHERE BilagsNr IN (990101, 990102); DELETE FROM OPGHVD WHERE BilagsNr IN (990102, 990103);");
            }
        }

        [Fact]
        public void Archive_screen_lists_the_archived_orders_of_the_accounting_periods()
        {
            // The document date and the planned start are both set to today through the single @d
            // parameter.
            Exec("DELETE FROM OPGHVD WHERE BilagsNr = 990201;"
                + " INSERT INTO OPGHVD (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, BilagsDato, OpgPlanStartDate) VALUES (1, 9, 990201, 5, 'Arkiveret opgave', @d, @d);",
                new System.Data.SqlClient.SqlParameter("@d", DateTime.Today));
            try
            {
                // The archive screen is opened with 1 as the last argument, as in every archive
                // test here; the order screen and overview use 0.
                using (var form = MainFormHost.Open<work_order>("WorkOrder", "Arbejdsordre arkiv", "", 1))
                {
                    Assert.Empty(MainFormHost.Errors);
                    // The archived order must be among the rows of the archive's list grid.
                    Assert.Contains(Field<UltraGrid>(form, "grid_list").Rows, r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == 990201);
                }
            }
            finally
            {
                Exec("DELETE FROM OPGHVD WHERE BilagsNr = 990201;");
            }
        }

        // "Arbejdsordre arkiv": with an order of 1.000 or more and no project loaded, Luk closes the screen, and so does
        // the window's own Close.
        [Fact]
        public void Archive_with_an_order_loaded_closes_with_its_close_key_and_its_close()
        {
            // The header totals agree with each other: a subtotal of 1200 plus 25% VAT of 300
            // gives the Ialt of 1500 that tbTotal must show. The single line is 2 × 600 = 1200.
            int id = Convert.ToInt32(Exec("DELETE FROM OPGLIN WHERE BilagsNr = 990205; DELETE FROM OPGHVD WHERE BilagsNr = 990205;"
                + " INSERT INTO OPGHVD (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, BilagsDato, OpgPlanStartDate, MomsKode, MomsPct, BundRabatPct, Subtotal, Momspligtigt, Moms, Ialt)"
                + " VALUES (1, 9, 990205, 5, 'Arkiveret opgave', @d, @d, 1, 25, 0, 1200, 1200, 300, 1500); SELECT CAST(SCOPE_IDENTITY() AS int)",
                new System.Data.SqlClient.SqlParameter("@d", DateTime.Today)));
            Exec("INSERT INTO OPGLIN (Company, BilagsType, BilagsNr, LinieNr, VareNr, Betegnelse, Antal, Pris, Ialt, MomsPct, wo_head_id) VALUES (1, 9, 990205, 1, 'A', 'Arbejde', 2, 600, 1200, 25, " + id + ")");
            try
            {
                // The same open, load and close runs twice, first with the ribbon's exitform key
                // and then with the form's own Close.
                foreach (bool luk in new[] { true, false })
                {
                    // The form is not in a using block, because the test checks that closing
                    // disposes it by itself.
                    var form = MainFormHost.Open<work_order>("WorkOrder", "Arbejdsordre arkiv", "", 1);
                    var orders = Field<UltraGrid>(form, "grid_list");
                    orders.ActiveRow = orders.Rows.Single(r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == 990205);
                    InventoryJobsTests.Press(form, "indlæs");
                    // 1.500,00 uses the point as the group separator and the comma as the decimal
                    // separator.
                    Assert.Equal("1.500,00", Field<UltraTextEditor>(form, "tbTotal").Text);
                    if (luk) RibbonKeysTests.Press(form, "exitform"); else form.Close();
                    Application.DoEvents();
                    Assert.True(form.IsDisposed);
                }
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                Exec("DELETE FROM OPGLIN WHERE BilagsNr = 990205; DELETE FROM OPGHVD WHERE BilagsNr = 990205");
            }
        }

        // The period prompt of a Periode key answered with March 2001, as its user picks it.
        internal static bool March2001(Form f)
        {
            // Only the from-to date prompt is answered; any other form returns false and is left
            // to the host.
            if (!(f is GlobalFormLib.SelectFromToDates dates)) return false;
            dates.dtpListStartDate.DateTime = new DateTime(2001, 3, 1);
            dates.dtpListSlutDate.DateTime = new DateTime(2001, 3, 31);
            dates.DialogResult = DialogResult.OK;
            return true;
        }

        // "Arbejdsordre arkiv": an order archived in a year before the listed periods is listed after the ribbon's
        // Periode key takes its month.
        [Fact]
        public void Archive_lists_an_order_of_the_period_chosen_with_its_period_key()
        {
            Exec("DELETE FROM OPGHVD WHERE BilagsNr = 990204;"
                + " INSERT INTO OPGHVD (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, BilagsDato, OpgPlanStartDate) VALUES (1, 9, 990204, 5, 'Gammel opgave', '2001-03-15', '2001-03-15');");
            // March2001 answers the Periode prompt; it is cleared in finally, because this class's
            // Dispose does not reset the hook.
            MainFormHost.OnDialog = March2001;
            try
            {
                using (var form = MainFormHost.Open<work_order>("WorkOrder", "Arbejdsordre arkiv", "", 1))
                {
                    // A lambda, so the grid is read again after the Periode key has reloaded it.
                    Func<bool> listed = () => Field<UltraGrid>(form, "grid_list").Rows.Any(r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == 990204);
                    Assert.False(listed());
                    InventoryJobsTests.Press(form, "period");
                    Assert.True(listed());
                    Assert.Empty(MainFormHost.Errors);
                }
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec("DELETE FROM OPGHVD WHERE BilagsNr = 990204;");
            }
        }

        // First use (no saved filters of the user yet): the overview opens over the accounting periods and lists the open order.
        [Fact]
        public void Overview_opens_over_the_accounting_periods_and_lists_the_open_orders()
        {
            // Deleting the overview's INI file in the start-up folder gives the first-use state
            // with no saved filters.
            System.IO.File.Delete(System.IO.Path.Combine(Application.StartupPath, "Landaro_WoOverview.INI"));
            Exec("INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, LeveringsDato) VALUES (1, 0, 990202, 1, 'Åben', @d)",
                new System.Data.SqlClient.SqlParameter("@d", DateTime.Today));
            try
            {
                using (var form = MainFormHost.Open<work_order_overview>("WorkOrder", "work order overview", "", 0))
                {
                    Assert.Empty(MainFormHost.Errors);
                    // The from date may lie on or before the account year's start, so the check
                    // uses <= rather than equality.
                    Assert.True(Convert.ToDateTime(Field<UltraDateTimeEditor>(form, "dtpFromDate").Value) <= Convert.ToDateTime(GlobalVar.FromYear));
                    Assert.Contains(Field<UltraGrid>(form, "Grid_list").Rows, r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == 990202);
                }
            }
            finally
            {
                Exec("DELETE FROM OPGHVD_TMP WHERE BilagsNr = 990202");
            }
        }

        // A company whose fixed accounts name no error account: the overview closes at its start, and so does the wait
        // form that the start showed.
        [Fact]
        public void Overview_without_an_error_account_closes_with_its_wait_form()
        {
            // The company's error account is saved, blanked for the test, and restored in finally
            // through a parameter.
            string account = Convert.ToString(Exec("SELECT Fejlkonto FROM FasteKonti WHERE Company = 1"));
            Exec("UPDATE FasteKonti SET Fejlkonto = '' WHERE Company = 1");
            try
            {
                // The wait forms already open are noted, so the check below fails only on one left
                // by this start.
                var before = Application.OpenForms.OfType<Utilities.Loader.WaitFormSmall>().ToArray();
                // Mono's MDI window manager fails on a child that closed in its Load (its location handler runs after
                // Load); .NET closes it quietly.
                var failed = Record.Exception(() => MainFormHost.Open<work_order_overview>("WorkOrder", "work order overview", "", 0));
                // If the open threw, the exception's inner exception must come from
                // MdiWindowManager; any other failure ends the test here.
                Assert.True(failed == null || failed.InnerException.StackTrace.Contains("MdiWindowManager"));
                Application.DoEvents();
                // DoEvents lets the pending close run, after which no new wait form may be open.
                Assert.Empty(Application.OpenForms.OfType<Utilities.Loader.WaitFormSmall>().Except(before));
            }
            finally
            {
                Exec("UPDATE FasteKonti SET Fejlkonto = @a WHERE Company = 1", new System.Data.SqlClient.SqlParameter("@a", account));
            }
        }
    }
}
