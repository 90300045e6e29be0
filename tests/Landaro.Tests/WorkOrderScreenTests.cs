/*
 * Drives the work order screen against the test database. Each test opens Work_order_2024 through
 * the main form host, creates an order for customer WS-D1 with the add tool, and presses toolbar
 * tools or clicks grid cells as a user would. It then checks both the stored rows and the
 * controls. Message boxes and prompts are answered by the OnDialog hook that the test sets, and
 * MainFormHost.Errors must stay empty. The constructor and Dispose both run Clean, so each test
 * starts and ends without the customer's orders, lines, deleted lines or debtor row; products a
 * test inserts are removed in its own finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // The work order screen (WorkOrderMenuClicked "Arbejdsordre": Work_order_2024): the header's flags as the screen
    // loads and saves them, and its archive, delete and pick list tools.
    [Collection("Database")]
    public class WorkOrderScreenTests : IDisposable
    {
        /// <summary>
        /// The debtor number of every test order; Clean, Reload and the SQL checks repeat it as the
        /// literal WS-D1, so a change has to be made in all of them.
        /// </summary>
        private const string Customer = "WS-D1";

        public WorkOrderScreenTests()
        {
            // Reading Main makes sure the host's main form exists before any screen is opened as
            // its child.
            var main = MainFormHost.Main;
            // The company's standard VAT code is loaded into the global before any screen opens in
            // this class.
            GlobalVar.ActiveStdMomsKode = DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
            // Clean runs before the insert, so a debtor or orders left by a failed run cannot
            // clash with the new row.
            Clean();
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, Betalingskode, is_active) VALUES (1, 'WS-D1', 'Skærmkunde', 1, 'DKK', 1, 1, 1);");
            // The cached fixed accounts are dropped and the customer and product lists are
            // reloaded, so the add tool finds the freshly inserted WS-D1.
            GlobalVar.FixedAccounts = null;
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            // Errors and dialogs recorded by earlier tests are cleared, because each test ends by
            // asserting that Errors is empty.
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        public void Dispose()
        {
            // The dialog hook is reset so the next test does not inherit this test's answers.
            MainFormHost.OnDialog = null;
            Clean();
            GlobalVar.FixedAccounts = null;
        }

        /// <summary>
        /// Deletes children before parents. Deleted lines and open lines go first, found through
        /// their header's Id, then the open headers. The archive lines and headers follow in the
        /// same order, and the debtor goes last. The subqueries need the headers to still exist
        /// when their lines are removed.
        /// </summary>
        private static void Clean() =>
            Exec("DELETE FROM OPGLIN_DEL WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'WS-D1'); DELETE FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'WS-D1'); DELETE FROM OPGHVD_TMP WHERE FakKundeNr = 'WS-D1';"
                + " DELETE FROM OPGLIN WHERE wo_head_id IN (SELECT Id FROM OPGHVD WHERE FakKundeNr = 'WS-D1'); DELETE FROM OPGHVD WHERE FakKundeNr = 'WS-D1';"
                + " DELETE FROM Debitor WHERE DebitorNr = 'WS-D1';");

        // The order of the test's customer loaded again through the load tool (as the screen finds an order by its number).
        private static void Reload(Work_order_2024 form)
        {
            // find_WO_no is private, so it is set by reflection to the document number of WS-D1's
            // open order; every test that calls Reload has made exactly one such order.
            form.GetType().GetField("find_WO_no", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(form, Convert.ToInt32(Exec("SELECT BilagsNr FROM OPGHVD_TMP WHERE FakKundeNr = 'WS-D1'")));
            Tool(form, "indlæs");
        }

        [Fact]
        public void Clocking_and_mobile_flags_are_saved_from_the_screen_and_shown_as_the_order_holds_them()
        {
            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                // ToolClick_add is called with the customer number directly, which creates the
                // order for WS-D1 without the debtor search.
                Call(form, "ToolClick_add", Customer);
                Field<CheckBox>(form, "checkbox_sync_to_clocking_system").Checked = true;
                // udlæs stores the header, so the checkbox value can be read back from OPGHVD_TMP.
                Tool(form, "udlæs");
                Assert.True(Convert.ToBoolean(Exec("SELECT sync_to_clocking_system FROM OPGHVD_TMP WHERE FakKundeNr = 'WS-D1'")));

                // The database now holds the opposite of what the screen saved, so the reloaded
                // checkboxes must show the stored values rather than the screen's earlier state.
                Exec("UPDATE OPGHVD_TMP SET sync_to_mobil = 1, sync_to_clocking_system = 0 WHERE FakKundeNr = 'WS-D1'");
                Reload(form);
                Assert.True(Field<CheckBox>(form, "checkbox_sync_to_mobil").Checked);
                Assert.False(Field<CheckBox>(form, "checkbox_sync_to_clocking_system").Checked);
                Assert.Empty(MainFormHost.Errors);
            }
        }

        [Fact]
        public void Archive_tool_moves_a_finished_order_to_the_archive_and_keeps_an_unfinished_one()
        {
            // Every message box is answered Yes. The DialogResult check keeps the hook from
            // answering a box that already has a result, and other forms are left to the host
            // because the hook returns false for them.
            MainFormHost.OnDialog = f =>
            {
                if (f.GetType().Name != "MessageBoxForm" || f.DialogResult != DialogResult.None) return false;
                f.DialogResult = DialogResult.Yes;
                return true;
            };
            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                Call(form, "ToolClick_add", Customer);
                // Not finished: the tool says so and leaves the order open.
                Tool(form, "arkivere");
                // Still one open order after the first archive press.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGHVD_TMP WHERE FakKundeNr = 'WS-D1'")));

                // The order is stored first, then given OpgStatus 5 directly in the database and
                // reloaded, so the second archive press sees that status.
                Tool(form, "udlæs");
                Exec("UPDATE OPGHVD_TMP SET OpgStatus = 5 WHERE FakKundeNr = 'WS-D1'");
                Reload(form);
                Tool(form, "arkivere");
                Assert.Empty(MainFormHost.Errors);
            }
            // Once the form is disposed, the order is gone from OPGHVD_TMP and found in OPGHVD
            // with OpgStatus 12, which the archive tool has set.
            Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGHVD_TMP WHERE FakKundeNr = 'WS-D1'")));
            Assert.Equal(12, Convert.ToInt32(Exec("SELECT OpgStatus FROM OPGHVD WHERE FakKundeNr = 'WS-D1'")));
        }

        [Fact]
        public void Delete_tool_removes_the_chosen_order_unless_another_user_holds_it()
        {
            MainFormHost.OnDialog = f =>
            {
                if (f.GetType().Name != "MessageBoxForm" || f.DialogResult != DialogResult.None) return false;
                f.DialogResult = DialogResult.Yes;
                return true;
            };
            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                Call(form, "ToolClick_add", Customer);
                Tool(form, "udlæs");
                // The stored order's Id is read so that the list grid row with that Id can be
                // selected before each press of delline.
                int id = Convert.ToInt32(Exec("SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'WS-D1'"));
                var list = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "Grid_list");

                // The order is marked as locked under another user name, so the first delline must
                // leave it in place.
                Exec("UPDATE OPGHVD_TMP SET Locked = 1, LockedBy = 'ANDEN' WHERE Id = " + id);
                GridFunction.select_row_from_id_MultiBands(list, id);
                Tool(form, "delline");
                // The header row is still there after the locked attempt.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGHVD_TMP WHERE Id = " + id)));

                // Unlocked and selected again before the second delline, whose question is
                // answered Yes; the header is then gone from OPGHVD_TMP.
                Exec("UPDATE OPGHVD_TMP SET Locked = 0, LockedBy = '' WHERE Id = " + id);
                GridFunction.select_row_from_id_MultiBands(list, id);
                Tool(form, "delline");
                Assert.Empty(MainFormHost.Errors);
            }
            Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGHVD_TMP WHERE FakKundeNr = 'WS-D1'")));
        }

        // Arbejdsordre opened with two open orders, on its list tab before Indlæs: Udlæs and Bogfør are off until an
        // order is loaded.
        [Fact]
        public void Leave_and_book_keys_act_only_on_a_loaded_order()
        {
            // Both orders are inserted directly rather than through the add tool, so no order is
            // loaded when the screen opens.
            Exec("INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, FakKundeNr, FakKundeGruppe, MomsPct) VALUES (1, 0, 990961, 0, 'Et', 'WS-D1', 1, 25), (1, 0, 990962, 0, 'To', 'WS-D1', 1, 25)");
            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                var tools = Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools;
                // The Enabled values of both tools are joined into one string, so a single
                // assertion checks the pair.
                Assert.Equal("False|False", tools["udlæs"].SharedProps.Enabled + "|" + tools["book"].SharedProps.Enabled);
                Tool(form, "indlæs");
                Assert.Equal("True|True", tools["udlæs"].SharedProps.Enabled + "|" + tools["book"].SharedProps.Enabled);
                // udlæs is pressed once it is enabled, to show that storing the loaded order
                // raises no error.
                Tool(form, "udlæs");
                Assert.Empty(MainFormHost.Errors);
            }
        }

        // A line's delete button clicked and its question answered Yes: the line leaves the order and is kept in
        // OPGLIN_DEL, and the header shows and stores the remaining line's totals.
        [Fact]
        public void Line_deleted_through_its_delete_button_is_kept_in_the_deleted_lines_and_leaves_the_orders_totals()
        {
            // The products are deleted before the insert and again in finally, so a row left by an
            // aborted run cannot clash with this run's rows.
            string clean = "DELETE FROM Vare WHERE VareNr IN ('WS-2', 'WS-3');";
            // Both products carry cost, sales price and stock, and the cached product list is
            // reloaded so that the screen's line lookup finds them.
            Exec(clean + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, is_active) VALUES (1, 'WS-2', 1, 'Pakning', 5, 20, 5, 10, 2, 0, 'stk', 0, 1), (1, 'WS-3', 1, 'Pumpe', 40, 100, 40, 10, 2, 0, 'stk', 0, 1);");
            ProductTools.GetStaticProductsList(true);
            var questions = new System.Collections.Generic.List<string>();
            MainFormHost.OnDialog = f =>
            {
                if (f.GetType().Name != "MessageBoxForm" || f.DialogResult != DialogResult.None) return false;
                // Each box is recorded as its title followed by the texts of its controls, which
                // the assertion below matches exactly.
                questions.Add(f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                f.DialogResult = DialogResult.Yes;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                {
                    Call(form, "ToolClick_add", Customer);
                    AddLine(form, "WS-2", 3);
                    AddLine(form, "WS-3", 1);
                    int head = Convert.ToInt32(Exec("SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'WS-D1'"));
                    // Exactly one WS-2 line is stored before the delete, so the later checks show
                    // that it left the order.
                    Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGLIN_TMP WHERE wo_head_id = " + head + " AND VareNr = 'WS-2'")));

                    // The user clicks the line's delete button cell as the grid shows it.
                    var lines = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "GridLines");
                    var view = lines.InnerView;
                    // OnCellClick is protected on DataGridView, so it is invoked by reflection. It
                    // gets the DeleteButton column index and the WS-2 row's visible index, the
                    // cell a real click would hit.
                    typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(view, new object[] { new DataGridViewCellEventArgs(view.Columns["DeleteButton"].Index, lines.Rows.Single(r => Convert.ToString(r.Cells["VareNr"].Value) == "WS-2").VisibleIndex) });
                    // DoEvents processes the messages the click left pending before the checks
                    // run.
                    Application.DoEvents();

                    Assert.Contains("?: Yes No", questions);
                    // The count and the largest remaining product number come back as one string,
                    // so 1 WS-3 means only the WS-3 line is left.
                    Assert.Equal("1 WS-3", Convert.ToString(Exec("SELECT CAST(COUNT(*) AS varchar(5)) + ' ' + MAX(VareNr) FROM OPGLIN_TMP WHERE wo_head_id = " + head)));
                    // The removed WS-2 line must now be found among the deleted lines under the
                    // same header.
                    Assert.Equal("WS-2", Convert.ToString(Exec("SELECT VareNr FROM OPGLIN_DEL WHERE wo_head_id = " + head)));
                    // The only remaining line is one WS-3 at its sales price of 100, so the shown
                    // subtotal is 100,00 with a comma as the decimal separator.
                    Assert.Equal("100,00", Field<Control>(form, "tbSubtotal").Text);
                    Assert.Equal(100m, Convert.ToDecimal(Exec("SELECT Subtotal FROM OPGHVD_TMP WHERE Id = " + head)));
                    Assert.Empty(MainFormHost.Errors);
                }
            }
            finally
            {
                Exec(clean);
            }
        }

        // "print draft" of an order with two lines, the print prompt left at its default: the work orders' print list
        // (the seed's WorkOrderCard) shows the order with its lines.
        [Fact]
        public void Print_draft_shows_the_order_with_its_lines_on_the_screen()
        {
            string clean = "DELETE FROM Vare WHERE VareNr IN ('WS-4', 'WS-5');";
            Exec(clean + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, is_active) VALUES (1, 'WS-4', 1, 'Filter', 5, 20, 5, 10, 2, 0, 'stk', 0, 1), (1, 'WS-5', 1, 'Slange', 40, 100, 40, 10, 2, 0, 'stk', 0, 1);");
            ProductTools.GetStaticProductsList(true);
            MainFormHost.OnDialog = f =>
            {
                // Only the print prompt is answered, with OK and its default choices; any other
                // form is left to the host.
                if (!(f is Functions.PromptPrint print) || print.DialogResult != DialogResult.None) return false;
                print.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                {
                    Call(form, "ToolClick_add", Customer);
                    AddLine(form, "WS-4", 3);
                    AddLine(form, "WS-5", 1);
                    // The MDI children are noted before the press, so the preview that the print
                    // opens can be found as the single new PreviewReport.
                    var before = MainFormHost.Main.MdiChildren;
                    InventoryJobsTests.Press(form, "print draft");
                    Assert.Empty(MainFormHost.Errors);
                    using (var preview = MainFormHost.Main.MdiChildren.Except(before).OfType<Reports.PreviewReport>().Single())
                    {
                        Assert.EndsWith("WorkOrderCard_dk.frx", preview.previewControl.Report.FileName);
                        // The report's OpgaveLinjer data source holds the printed lines. They are
                        // sorted by product number and their quantities formatted without trailing
                        // zeros, so the result must be exactly the WS-4 and WS-5 lines added
                        // above.
                        var lines = (System.Data.DataTable)preview.previewControl.Report.GetDataSource("OpgaveLinjer").Data;
                        Assert.Equal("WS-4 3,WS-5 1", string.Join(",", lines.Rows.Cast<System.Data.DataRow>().OrderBy(r => Convert.ToString(r["VareNr"]))
                            .Select(r => r["VareNr"] + " " + Convert.ToDecimal(r["Antal"]).ToString("0.##"))));
                    }
                }
            }
            finally
            {
                Exec(clean);
            }
        }

        // An order loaded, its description typed and the lines grid left (the screen removes the order's empty line as the
        // grid is left), then a click in the empty area below the grid's rows, through the view's own mouse path: the
        // order gets a new line.
        [Fact]
        public void Click_below_the_lines_adds_a_line_to_an_order_whose_empty_line_was_removed()
        {
            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                Call(form, "ToolClick_add", Customer);
                Tool(form, "udlæs");
                Reload(form);
                var lines = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "GridLines");
                var view = lines.InnerView;
                var description = Field<Control>(form, "tbOpgBeskrivelse");
                // Focus moves from the description to the grid and back, so the grid is both
                // entered and left; DoEvents lets those focus events run before the count.
                description.Focus();
                description.Text = "Service";
                view.Focus();
                description.Focus();
                Application.DoEvents();
                string count = "SELECT COUNT(*) FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'WS-D1')";
                // No line is stored before the click, which is the baseline for the check after
                // it.
                Assert.Equal(0, Convert.ToInt32(Exec(count)));

                // The click lands at mid width, 10 pixels above the view's bottom edge, which lies
                // below the rows while the grid holds none.
                SalesOrderJobTests.ClickAt(view, view.Width / 2, view.Height - 10);
                Assert.Equal(1, Convert.ToInt32(Exec(count)));
                // The grid shows exactly the one new line, with no extra empty line beside it.
                Assert.Equal(1, lines.Rows.Count);
                Assert.Empty(MainFormHost.Errors);
            }
        }

        // Opsætning: "Brug linje-avance" and "Produkter" ticked, 30 typed as the product profit and the tab left, then 50
        // typed and Genberegn pressed: both product lines are priced from their cost with the profit, stored, and shown
        // again after Indlæs.
        [Fact]
        public void Product_profit_set_on_the_settings_tab_prices_the_lines_from_their_cost()
        {
            string clean = "DELETE FROM Vare WHERE VareNr IN ('WS-6', 'WS-7');";
            // WS-6 costs 20 and sells at 50, WS-7 costs 40 and sells at 100, so the lines first
            // take the sales prices 50 and 100.
            Exec(clean + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, is_active) VALUES (1, 'WS-6', 1, 'Rør', 20, 50, 20, 10, 2, 0, 'stk', 0, 1), (1, 'WS-7', 1, 'Pumpe', 40, 100, 40, 10, 2, 0, 'stk', 0, 1);");
            ProductTools.GetStaticProductsList(true);
            const string Prices = "SELECT VareNr, Pris FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'WS-D1') ORDER BY LinieNr";
            try
            {
                using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                {
                    Call(form, "ToolClick_add", Customer);
                    AddLine(form, "WS-6", 2);
                    AddLine(form, "WS-7", 1);
                    // The stored prices, each written as number:price in line order, are still the
                    // products' sales prices.
                    Assert.Equal("WS-6:50|WS-7:100", PurchasePostingJobTests.Rows(Prices, ":"));

                    var tabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(form, "mcTab");
                    tabs.SelectedTab = tabs.Tabs["WoSettings"];
                    Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "CbxUseCalcLineProfit").Checked = true;
                    Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "CbxCalcLineProfitProduct").Checked = true;
                    Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(form, "TbxCalcLineProfitProduct").Value = 30m;
                    // Leaving the settings tab applies the profit of 30: 20 × 1.3 = 26 and 40 ×
                    // 1.3 = 52, as the stored prices show.
                    tabs.SelectedTab = tabs.Tabs[1];
                    Assert.Equal("WS-6:26|WS-7:52", PurchasePostingJobTests.Rows(Prices, ":"));

                    tabs.SelectedTab = tabs.Tabs["WoSettings"];
                    Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(form, "TbxCalcLineProfitProduct").Value = 50m;
                    // With a profit of 50, the recalculation gives 20 × 1.5 = 30 and 40 × 1.5 =
                    // 60.
                    Field<Infragistics.Win.Misc.UltraButton>(form, "BrnReCalcLineProfit").PerformClick();
                    Assert.Equal("WS-6:30|WS-7:60", PurchasePostingJobTests.Rows(Prices, ":"));

                    Reload(form);
                    var lines = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "GridLines");
                    // Rows with an empty product number are skipped, so only the two product lines
                    // are compared after the reload.
                    Assert.Equal("WS-6:30,00|WS-7:60,00", string.Join("|", lines.Rows.Where(r => Convert.ToString(r.Cells["VareNr"].Value) != "")
                        .Select(r => r.Cells["VareNr"].Value + ":" + Convert.ToDecimal(r.Cells["Pris"].Value).ToString("0.00"))));
                    Assert.Empty(MainFormHost.Errors);
                }
            }
            finally
            {
                Exec(clean);
            }
        }

        // A new line: XX-999 typed as its number and the other line clicked, "Vare findes ikke!" answered No, the number
        // cleared and the other line clicked again: the line holds no product and no amount, and Udlæs stores the order
        // with the other line's subtotal.
        [Fact]
        public void Cleared_product_number_leaves_the_line_without_a_product()
        {
            string clean = "DELETE FROM Vare WHERE VareNr = 'WS-8';";
            // WS-8 sells at 1000, so the two units added below make the 2000 subtotal checked at
            // the end.
            Exec(clean + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, is_active) VALUES (1, 'WS-8', 1, 'Cirkulationspumpe', 400, 1000, 400, 10, 2, 0, 'stk', 0, 1);");
            ProductTools.GetStaticProductsList(true);
            var questions = new System.Collections.Generic.List<string>();
            MainFormHost.OnDialog = f =>
            {
                if (f.GetType().Name != "MessageBoxForm" || f.DialogResult != DialogResult.None) return false;
                questions.Add(PosSaleJobTests.MessageText(f));
                // Every message box is answered No, and its text is recorded so the check below
                // can find the Vare findes ikke! question.
                f.DialogResult = DialogResult.No;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                {
                    Call(form, "ToolClick_add", Customer);
                    AddLine(form, "WS-8", 2);
                    // InsertNewLine gets one null argument; the test then takes the grid's active
                    // row as the new line.
                    Call(form, "InsertNewLine", new object[] { null });
                    var lines = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "GridLines");
                    var line = lines.ActiveRow;
                    var other = lines.Rows.First(r => Convert.ToString(r.Cells["VareNr"].Value) == "WS-8");
                    // XX-999 typed in the number cell, and the other line clicked.
                    SalesOrderJobTests.Click(lines, line, "VareNr");
                    SalesOrderJobTests.Type(lines, "XX-999");
                    SalesOrderJobTests.Click(lines, other, "Antal");
                    Assert.Contains(questions, q => q.StartsWith("Vare findes ikke!"));
                    // The number cleared (Ctrl+A, BackSpace), and the other line clicked again.
                    lines.InnerView.EditingControl.Text = "";
                    SalesOrderJobTests.Click(lines, other, "Antal");

                    // The new line's number, name, price and total are read as one string: an
                    // empty number and name, and a zero price and total.
                    Assert.Equal("||0|0", line.Cells["VareNr"].Text + "|" + line.Cells["Betegnelse"].Text + "|" + Convert.ToDecimal(line.Cells["Pris"].Value).ToString("0.##") + "|" + Convert.ToDecimal(line.Cells["Ialt"].Value).ToString("0.##"));
                    Tool(form, "udlæs");
                    // Only WS-8's 2 × 1000 makes up the subtotal, so the cleared line adds
                    // nothing.
                    Assert.Equal(2000m, Convert.ToDecimal(Exec("SELECT Subtotal FROM OPGHVD_TMP WHERE FakKundeNr = 'WS-D1'")));
                    Assert.Empty(MainFormHost.Errors);
                }
            }
            finally
            {
                Exec(clean);
            }
        }

        [Fact]
        public void Pick_list_tool_prints_the_orders_material_lines_through_its_layout()
        {
            // Besides the product, all sales posting rules of company 1 and the product's
            // inventory transactions are removed before and after, so the single rule inserted
            // here is the only one present.
            string clean = "DELETE FROM Vare WHERE VareNr = 'WS-1'; DELETE FROM KONTSALE WHERE Company = 1; DELETE FROM InvenTransactions WHERE item_number = 'WS-1';";
            Exec(clean + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, is_active) VALUES (1, 'WS-1', 1, 'Ventil', 40, 100, 40, 10, 2, 0, 'stk', 0, 1);"
                // The lines are checked against the sales posting rules before the list prints.
                + " INSERT INTO KONTSALE (Company, FraVareGruppe, TilVareGruppe, FraDebitorGruppe, TilDebitorGruppe, VareSalgFinansNr, VareForbrugFinansNr, LagerFinansNr) VALUES (1, 0, 999, 0, 999, '1010', '1310', '5500');");
            ProductTools.GetStaticProductsList(true);
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Functions.PromptPrint_picklist print) || print.DialogResult != DialogResult.None) return false;
                // The picklist prompt is set to screen output, so the list opens as a preview
                // window whose data the test can read.
                print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen;
                print.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                {
                    Call(form, "ToolClick_add", Customer);
                    AddLine(form, "WS-1", 2);
                    var before = MainFormHost.Main.MdiChildren;
                    Tool(form, "wo_orderpickinglist");
                    Assert.Empty(MainFormHost.Errors);
                    using (var preview = MainFormHost.Main.MdiChildren.Except(before).OfType<Reports.PreviewReport>().Single())
                    {
                        var lines = (System.Data.DataTable)preview.previewControl.Report.GetDataSource("OpgaveLinjer").Data;
                        // The preview's OpgaveLinjer source must hold the WS-1 line with the
                        // quantity 2 added above.
                        Assert.Contains(lines.Rows.Cast<System.Data.DataRow>(), r => Convert.ToString(r["VareNr"]) == "WS-1" && Convert.ToDecimal(r["Antal"]) == 2);
                    }
                }
            }
            finally
            {
                Exec(clean);
            }
        }
    }
}
