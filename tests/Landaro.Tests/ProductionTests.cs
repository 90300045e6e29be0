/*
 * Drives the production screen through the main-form host against the test database. The first
 * test seeds orders of two companies and reads the archive's private head table by reflection. The
 * second seeds a product with a one-line bill of materials, answers each modal dialog through the
 * host's OnDialog callback, and checks the report FastReport last showed after each print draft.
 * Both tests seed rows with Exec and delete the same rows in finally, so a failed assertion leaves
 * no test data behind.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The production screens that ProductionMenuClicked opens (001 MainformLandaro.ProductionMenuClicked): "Produktions arkiv"
    // opens mps_table_form(true), which lists the productions of the active company.
    [Collection("Database")]
    public class ProductionTests
    {
        [Fact]
        public void Production_archive_lists_the_productions_of_the_active_company()
        {
            // The form is opened after these static globals are set, so it sees the test
            // connection and company 1, the company whose row P-100 is expected in the list.
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            // The connection file is written into the test's base directory only for the duration
            // of the test and removed again in finally.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            // Deleting first makes the inserts repeatable when an earlier run left these rows
            // behind.
            Exec("DELETE FROM mps_table WHERE item_number IN ('P-100', 'P-200')");
            // P-100 belongs to company 1 and P-200 to company 2, so the list must hold the first
            // and not the second.
            Exec("INSERT INTO mps_table (Company, annex_no, mps_status, item_number, item_name) VALUES (1, 9001, 1, 'P-100', 'Stol')");
            Exec("INSERT INTO mps_table (Company, annex_no, mps_status, item_number, item_name) VALUES (2, 9002, 1, 'P-200', 'Bord')");
            try
            {
                using (var form = MainFormHost.Open<Landaro.Produktion.mps_table_form>("Production", "Produktions arkiv", "", 1))
                {

                    // The head list is a private field, so it is read by reflection; if
                    // _dt_heads_list is renamed, GetField returns null and the test fails with a
                    // NullReferenceException rather than an assertion.
                    var heads = (DataTable)typeof(Landaro.Produktion.mps_table_form)
                        .GetField("_dt_heads_list", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    // Convert.ToString turns a DBNull item number into an empty string instead of
                    // throwing.
                    var items = heads.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["item_number"])).ToList();
                    Assert.Contains("P-100", items);
                    Assert.DoesNotContain("P-200", items);
                }
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM mps_table WHERE item_number IN ('P-100', 'P-200')");
            }
        }

        // Produktioner: two orders of a product with a bill of materials (3 and 5 chairs, 4 legs each), each loaded
        // with "indlæs" and printed with "print draft", the first with the prompt left at its default, the second with
        // "Vis udskrift" chosen by the Down key: each order is shown with its item, quantity and lines; so is the first
        // after each entry of its ordreflow.
        [Fact]
        public void Print_draft_shows_each_loaded_production_order_on_the_screen()
        {
            _ = MainFormHost.Main;
            // Child rows go before their parents: draft lines through their head ids, then heads,
            // stock sums and transactions, the bill of materials and last both products.
            const string clean = "DELETE FROM mps_line_tmp WHERE hvd_id IN (SELECT id FROM mps_table_tmp WHERE item_number = 'P-919');"
                + " DELETE FROM mps_table_tmp WHERE item_number = 'P-919'; DELETE FROM InvenSum WHERE item_number IN ('P-919', 'C-919');"
                + " DELETE FROM InvenTransactions WHERE item_number IN ('P-919', 'C-919'); DELETE FROM VareSamle WHERE SamleVareNr = 'P-919';"
                + " DELETE FROM Vare WHERE VareNr IN ('P-919', 'C-919');";
            // P-919 is the assembled chair and C-919 the leg; the VareSamle row gives P-919 four
            // C-919 per unit, so an order of 3 needs 12 legs and one of 5 needs 20.
            Exec(clean + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active) VALUES (1, 'P-919', 1, 'Stol', 5, 1, 20, 1), (1, 'C-919', 1, 'Ben', 0, 1, 5, 1);"
                + " INSERT INTO VareSamle (Company, SamleVareNr, VareNr, Navn, Antal, StdKost, LinieNr) VALUES (1, 'P-919', 'C-919', 'Ben', 4, 5, 1);");
            ProductTools.GetStaticProductsList(true);
            // These locals are captured by the dialog callback: quantity is what the finish prompt
            // receives, offered records the print prompt's output choices, and preview decides
            // whether that prompt's choice is moved.
            string quantity = "3", offered = null;
            bool preview = false;
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                // A form is answered only the first time it reaches the callback; later calls for
                // the same form return true without setting anything again.
                if (!answered.Add(f)) return true;
                if (f is Landaro.Functions.search_form_products search)
                {
                    search.sel_product_no = "P-919";
                    // The product is both set on sel_product_no and activated in the grid; the ?.
                    // leaves no row active when the grid has no P-919 row.
                    FinanceScreensTests.Field<UltraGrid>(search, "gridValgFrom").Rows.FirstOrDefault(r => Convert.ToString(r.Cells["VareNr"].Value) == "P-919")?.Activate();
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is Landaro.Produktion.FaerdigmeldStyklistePrompt prompt)
                {
                    prompt.tbAntalFaerdig.Text = quantity;
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is Landaro.Produktion.mps_status_back_prompt)
                    f.DialogResult = DialogResult.OK;
                else if (f is Landaro.Functions.PromptPrint print)
                {
                    offered = string.Join("|", print.cbPrintTypeOutput.Items.Cast<object>());
                    // Two Down presses move the output combo off its default entry; the loop then
                    // expects PrintOutputTo to equal RepOutputType.Preview.
                    if (preview) { SalesOrderJobTests.Press(print.cbPrintTypeOutput, Keys.Down); SalesOrderJobTests.Press(print.cbPrintTypeOutput, Keys.Down); }
                    print.DialogResult = DialogResult.OK;
                }
                else return false;
                return true;
            };
            // Cleared so the assertions after the form closes see only errors and dialogs of this
            // test.
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            try
            {
                using (var form = MainFormHost.Open<Landaro.Produktion.mps_table_form>("Production", "Produktioner", "", 0))
                {
                    // Each add and udlæs pair creates one order; quantity changes to 5 between the
                    // pairs so the second finish prompt gets 5.
                    InventoryJobsTests.Press(form, "add");
                    InventoryJobsTests.Press(form, "udlæs");
                    quantity = "5";
                    InventoryJobsTests.Press(form, "add");
                    InventoryJobsTests.Press(form, "udlæs");
                    var list = FinanceScreensTests.Field<UltraGrid>(form, "grid_mps_table_list");
                    foreach (string count in new[] { "3", "5" })
                    {
                        // Quantity is what tells the two orders apart, so each is found by it, 3
                        // first and then 5.
                        list.Rows.First(r => Convert.ToDecimal(r.Cells["quantity"].Value) == decimal.Parse(count)).Activate();
                        InventoryJobsTests.Press(form, "indlæs");
                        preview = count == "5";
                        // LastShown is compared before and after, so the check fails when print
                        // draft shows no new report.
                        FastReport.Report before = FastReport.Report.LastShown;
                        InventoryJobsTests.Press(form, "print draft");
                        FastReport.Report shown = FastReport.Report.LastShown;
                        Assert.NotSame(before, shown);
                        // With the default choice PrintOutputTo is expected to stay 0.
                        Assert.Equal(preview ? (int)RepOutputType.Preview : 0, GlobalVar.PrintOutputTo);
                        DataRow order = ((DataTable)shown.GetDataSource("Produktion").Data).Rows.Cast<DataRow>().Single();
                        Assert.Equal("P-919 " + count, order["item_number"] + " " + Convert.ToDecimal(order["quantity"]).ToString("0.##"));
                        // The lines source must hold exactly one line, the leg, at four per chair:
                        // 12 for the order of 3 and 20 for the order of 5.
                        Assert.Equal("C-919 " + (4 * int.Parse(count)), string.Join(",", ((DataTable)shown.GetDataSource("Linjer").Data).Rows.Cast<DataRow>()
                            .Select(r => r["item_number"] + " " + Convert.ToDecimal(r["quantity"]).ToString("0.##"))));
                        // The order is put back with udlæs so the next one can be loaded.
                        InventoryJobsTests.Press(form, "udlæs");
                    }
                    // The ordreflow entries pressed in turn on the first order, each followed by "print draft": the
                    // draft shows the status that the entry sets (Status tilbage: one step back) with the order's lines.
                    list.Rows.First(r => Convert.ToDecimal(r.Cells["quantity"].Value) == 3m).Activate();
                    InventoryJobsTests.Press(form, "indlæs");
                    var printed = new System.Collections.Generic.List<string>();
                    // The tools of the ordreflow popup are clicked in menu order, and after each
                    // click the draft's key, status and lines are recorded.
                    foreach (var entry in ((Infragistics.Win.UltraWinToolbars.PopupMenuTool)RibbonKeysTests.Shown(form, "ordreflow")).Tools)
                    {
                        entry.PerformClick();
                        InventoryJobsTests.Press(form, "print draft");
                        FastReport.Report shown = FastReport.Report.LastShown;
                        printed.Add(entry.Key + " " + ((DataTable)shown.GetDataSource("Produktion").Data).Rows[0]["mps_status"] + " " + string.Join(",",
                            ((DataTable)shown.GetDataSource("Linjer").Data).Rows.Cast<DataRow>().Select(r => r["item_number"] + " " + Convert.ToDecimal(r["quantity"]).ToString("0.##"))));
                    }
                    // The status rises from 1 to 5 through the first five entries, and status back
                    // returns 5 to 4; the lines stay at 12 legs throughout.
                    Assert.Equal(new[] { "mps_plan 1 C-919 12", "mps_calc_before 2 C-919 12", "mps_go 3 C-919 12", "mps_done 4 C-919 12",
                        "mps_calc_after 5 C-919 12", "mps_status_back 4 C-919 12" }, printed);
                }
                Assert.Empty(MainFormHost.Errors);
                Assert.Empty(MainFormHost.Dialogs);
                // The prompt offers the screen first, and no output that its callers do not handle.
                Assert.StartsWith("Skærm|", offered);
                Assert.DoesNotContain("Export", offered);
            }
            finally
            {
                // The hook is cleared before cleanup so later tests do not get this test's
                // answers.
                MainFormHost.OnDialog = null;
                Exec(clean);
            }
        }
    }
}
