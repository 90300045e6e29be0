/*
 * Drives the BillOfMaterialLines dialog against a test database and checks what it shows, stores
 * and lets a sales order book. It is run once on its own, and otherwise opened from the sales
 * order's BillOfMaterials menu item. Each scenario seeds rows with Exec and sets
 * MainFormHost.OnDialog to a callback that answers the customer search, message boxes, prompts and
 * the dialog itself. It then types into grids through the SalesOrderJobTests helpers and reads the
 * result back with SQL. Typing inside the dialog is queued with BeginInvoke; any exception there
 * is kept in MainFormHost.Errors and the dialog closed, and the test body asserts that list is
 * empty. Each finally block clears OnDialog and deletes the seeded rows, and xUnit runs the tests
 * of the Database collection one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Stykliste: the lines screen that the sales order opens for an assembly line (SalesOrder OpenBillOfMaterials).
    [Collection("Database")]
    public class BillOfMaterialLinesTests
    {
        /// <summary>
        /// Reads a private instance field of a form by name through reflection and casts it to T,
        /// which is how the tests reach designer controls such as GridLines, buOk or the totals
        /// editors. A misspelled name makes GetField return null and the call throw
        /// NullReferenceException, and a field of another type throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        // Rediger stykliste's lines typed as its user types them: a click below the header starts the first line, 1001 x 1
        // ended with Enter through its cost and price, 1002 x 3 ended with Tab; then Ok.
        private static void TypeFrameAndScrews(Form f, UltraGrid grid)
        {
            var view = grid.InnerView;
            // The VareNr header cell's rectangle, asked for with row index -1, gives the column's
            // middle x and the y where the header ends. The click lands 8 pixels below it, where
            // the first line appears in the empty grid.
            var nummer = view.GetCellDisplayRectangle(view.Columns["VareNr"].Index, -1, false);
            SalesOrderJobTests.ClickAt(view, nummer.Left + nummer.Width / 2, nummer.Bottom + 8);
            // The first line is ended with Enter in each cell, so after VareNr and Antal the cost
            // and price cells still have to be passed before the line is saved.
            SalesOrderJobTests.TypeCell(grid, "VareNr", "1001", Keys.Enter);
            SalesOrderJobTests.TypeCell(grid, "Antal", "1", Keys.Enter);
            // Two Enters, one for VareKøbsPris and one for Pris; the one on Pris, the last column,
            // saves 1001 x 1 and opens the next line, where VareNr is typed.
            foreach (var column in new[] { "VareKøbsPris", "Pris" }) SalesOrderJobTests.Press(grid, Keys.Enter);
            SalesOrderJobTests.TypeCell(grid, "VareNr", "1002", Keys.Tab);
            SalesOrderJobTests.TypeCell(grid, "Antal", "3", Keys.Tab);
            Field<Infragistics.Win.Misc.UltraButton>(f, "buOk").PerformClick();
        }

        [Fact]
        public void The_screen_shows_the_lines_of_its_group_and_totals_them_with_vat()
        {
            // GlobalVar is pointed at the test database and at company 1, the Company value of
            // every row seeded below; the same connection string is written to DbConnectAll.xml in
            // the application base directory.
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            DatabaseTests.WriteConnectionFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml"), DatabaseTests.Conn);
            // group is the parent id the dialog gets as LineGroupId; the two lines meant to show
            // carry it in group_parent_id, each with a fresh group_id of its own.
            Guid group = Guid.NewGuid();
            // The head's id comes back from SCOPE_IDENTITY in the same batch and ties the lines to
            // it through FakHvd_id; its MomsPct 25 matches the one handed to the dialog below.
            int id = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr, FakKundeNr, FakKundeNavn, Valuta, Kurs, MomsPct)"
                + " VALUES (1, 2, 9101, 'BOM-D1', 'Stykliste Kunde', 'DKK', 100, 25); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            // One parameterised insert serves all three lines: with Antal 1, Pris, Ialt and IaltRV
            // all take @p, and Moms and MomsRV take @m.
            string line = "INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Pris, Ialt, Moms, IaltRV, MomsRV,"
                + " AfgiftPrLine, AfgiftPrLineRV, NetWeight, GrossWeight, calculated_work_hours_pct, FakHvd_id, group_id, group_parent_id)"
                + " VALUES (1, 2, 9101, @nr, 1, '', @b, 1, @p, @p, @m, @p, @m, 0, 0, 0, 0, 0, @id, @g, @parent)";
            foreach (var (nr, pris) in new[] { (1, 200m), (2, 100m) })
                Exec(line, new SqlParameter("@nr", nr), new SqlParameter("@b", "Del " + nr), new SqlParameter("@p", pris), new SqlParameter("@m", pris / 4),
                    new SqlParameter("@id", id), new SqlParameter("@g", Guid.NewGuid()), new SqlParameter("@parent", group));
            // A line of another group on the same order stays out.
            Exec(line, new SqlParameter("@nr", 3), new SqlParameter("@b", "Anden"), new SqlParameter("@p", 50m), new SqlParameter("@m", 12.5m),
                new SqlParameter("@id", id), new SqlParameter("@g", Guid.NewGuid()), new SqlParameter("@parent", Guid.NewGuid()));

            // As SalesOrder's OpenBillOfMaterials opens it.
            using (var frm = new BillOfMaterialLines())
            {
                // Only id and MomsPct are filled in the head passed in; the group then decides
                // which of that head's lines show.
                frm._head_list = new List<sales_head_class.sales_head_data> { new sales_head_class.sales_head_data { id = id, MomsPct = 25 } };
                frm.LineGroupId = group;
                // Show is modeless and returns at once; DoEvents handles the messages it queued
                // before the grid and totals are read.
                frm.Show();
                Application.DoEvents();

                // Two rows: the third line shares the head but not the group, so it is left out.
                Assert.Equal(2, Field<UltraGrid>(frm, "GridLines").Rows.Count);
                // Subtotal 200 + 100 = 300; VAT at 25 percent is 75, the same as the lines' own 50
                // + 25; total 300 + 75 = 375.
                Assert.Equal(300m, decimal.Parse(Field<UltraTextEditor>(frm, "tbSubtotal").Text));
                Assert.Equal(75m, decimal.Parse(Field<UltraTextEditor>(frm, "tbMoms").Text));
                Assert.Equal(375m, decimal.Parse(Field<UltraTextEditor>(frm, "tbTotal").Text));
            }
        }

        // Salgsordre, a line's menu "Rediger stykliste": two lines typed into the empty Stykliste, each cell ended with
        // Enter or Tab (the last column's key saves the line and opens the next, the screen sending itself F3, with Tab
        // into the next cell's editor), a number that no product has answered Ja to "Vil du søge …?" (the screen sends
        // itself F5, which opens the search), then Ok: both lines are stored under the order line. The user's own F5 in
        // the open VareNr cell opens the search too.
        [Theory]
        [InlineData(Keys.Enter)]
        [InlineData(Keys.Tab)]
        public void Bill_of_materials_typed_keeps_each_line_and_its_unknown_number_opens_the_search(Keys end)
        {
            // Errors is static and shared by every test, so it is emptied before this run's
            // callbacks can add to it.
            MainFormHost.Errors.Clear();
            // A PostingTests instance is made for its setup and disposed in the finally block.
            var setup = new PostingTests();
            // Clean removes customer PT-D1's drafts, deleting their lines before the heads they
            // point to, and products 1001 and 1002. It runs before seeding and again in finally,
            // so a run that failed earlier leaves nothing to collide with.
            const string Clean = "DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1';"
                + " DELETE FROM Vare WHERE Company = 1 AND VareNr IN ('1001', '1002')";
            // PT-D1 is set active with vat_code 1, and the two products go in with sales prices
            // 100 and 2, stock 10 and 100, unit stk.
            Exec(Clean + "; UPDATE Debitor SET is_active = 1, vat_code = 1 WHERE DebitorNr = 'PT-D1'; INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, is_active)"
                + " VALUES (1, '1001', 1, 'Ramme', 50, 100, 50, 10, 2, 0, 'stk', 0, 1), (1, '1002', 1, 'Skrue', 1, 2, 1, 100, 2, 0, 'stk', 0, 1)");
            // WorkDate is kept to be restored in finally, then set to today.
            DateTime workDate = GlobalVar.WorkDate;
            GlobalVar.WorkDate = DateTime.Today;
            GlobalVar.finance_period_list = new List<finance_period_class.finance_period_data>();
            // The in-memory customer and product lists are rebuilt with true after the rows above
            // are written.
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            // opened records, in order, each message text and each product search that comes up.
            var opened = new List<string>();
            // bom holds the first BillOfMaterialLines seen, so only that instance is driven.
            Form bom = null;
            // The callback gets each dialog form. A handled branch ends in return true, any other
            // form returns false, and a BillOfMaterialLines seen again returns true without being
            // driven.
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                {
                    // The customer search gets the PT-D1 row as its active row and OK;
                    // FirstOrDefault leaves the active row null if that customer is missing.
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                    f.DialogResult = DialogResult.OK;
                }
                else if (f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None)
                {
                    // A message box is matched by its type name and only while still unanswered.
                    // Its private msgbox_text is recorded and Yes given, which for the unknown
                    // number's question leads on to the product search.
                    opened.Add(Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)));
                    f.DialogResult = DialogResult.Yes;
                }
                else if (f is Functions.search_form_products)
                {
                    // The product search is recorded by its type name and cancelled, so no product
                    // is chosen from it.
                    opened.Add(f.GetType().Name);
                    f.DialogResult = DialogResult.Cancel;
                }
                else if (f is BillOfMaterialLines && bom == null)
                {
                    // bom is set before the typing is queued, so a later callback for any bill
                    // form skips the driving branch.
                    bom = f;
                    // Typed from the dialog's own message loop, where the message box and the search it opens are answered.
                    f.BeginInvoke((MethodInvoker)(() =>
                    {
                        // Any exception, a failed assertion included, is kept in Errors and the
                        // dialog closed, so the menu click in the sales order returns and the test
                        // body can report it.
                        try
                        {
                            // GridLines is the dialog's own grid here, not the sales order's field
                            // of the same name.
                            var grid = Field<UltraGrid>(f, "GridLines");
                            // A click on the empty grid starts the first line.
                            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid.InnerView, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, grid.Height - 5, 0) });
                            // In the Tab run the user's own F5 in the empty VareNr cell is checked
                            // first: the product search opens with no message before it, and
                            // opened is then cleared for the unknown-number check.
                            if (end == Keys.Tab)
                            {
                                SalesOrderJobTests.TypeCell(grid, "VareNr", "", Keys.F5);
                                Assert.Equal(new[] { "search_form_products" }, opened);
                                opened.Clear();
                            }
                            // 9999 is no product: the message is answered Yes and the search that
                            // follows is cancelled, so no line is kept for it.
                            SalesOrderJobTests.TypeCell(grid, "VareNr", "9999", end);
                            // 1001 x 1 and 1002 x 8, each typed as VareNr, Antal and then the two
                            // cells that follow, all ended with the same key.
                            foreach (var (product, quantity) in new[] { ("1001", "1"), ("1002", "8") })
                            {
                                SalesOrderJobTests.TypeCell(grid, "VareNr", product, end);
                                SalesOrderJobTests.TypeCell(grid, "Antal", quantity, end);
                                foreach (var column in new[] { "VareKøbsPris", "Pris" })
                                {
                                    // The assert shows the end key moved on to VareKøbsPris and
                                    // then Pris; the key pressed on Pris, the last column, saves
                                    // the line and starts the next.
                                    Assert.Equal(column, grid.ActiveCell.Column.Key);
                                    SalesOrderJobTests.Press(grid, end);
                                }
                            }
                            // Ok is the last step; the menu click in the test body returns once
                            // the dialog has closed, and the stored rows are read after it.
                            Field<Infragistics.Win.Misc.UltraButton>(f, "buOk").PerformClick();
                        }
                        catch (Exception e) { MainFormHost.Errors.Add(e); f.Close(); }
                    }));
                }
                else return f is BillOfMaterialLines;
                return true;
            };
            try
            {
                // addinvoice starts a new order, and one line for product PT-1 x 1 is typed, ended
                // with Enter through the cost, price and discount cells.
                using (var form = MainFormHost.Open<SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["addinvoice"].PerformClick();
                    SalesOrderJobTests.TypeCell(grid, "VareNr", "PT-1", Keys.Enter);
                    SalesOrderJobTests.TypeCell(grid, "Antal", "1", Keys.Enter);
                    foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) SalesOrderJobTests.Press(grid, Keys.Enter);
                    // The first line chosen (the new empty one is left, with the screen's word that it lacks a number).
                    grid.ActiveRow = grid.Rows[0];
                    // Messages from typing the order line are dropped, so opened holds only what
                    // the bill dialog brings up.
                    opened.Clear();
                    // The order line's group_id is the parent id that the bill's lines are stored
                    // under, read back below through group_parent_id.
                    Guid group = Guid.Parse(Convert.ToString(grid.Rows[0].Cells["group_id"].Value));
                    Field<ToolStripMenuItem>(form, "BillOfMaterials").PerformClick();

                    // Errors from the callbacks are joined into the failure message.
                    Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                    var lines = new System.Data.DataTable();
                    // Ordered by LinieNr, so the string also checks the order typed, and 9999 left
                    // no row.
                    new SqlDataAdapter("SELECT VareNr, Antal FROM FAKLIN_TMP WHERE group_parent_id = @g ORDER BY LinieNr", Conn) { SelectCommand = { Parameters = { new SqlParameter("@g", group) } } }.Fill(lines);
                    // Antal is formatted with "0", so 1 and 8 print with no decimals whatever the
                    // column's scale.
                    Assert.Equal("1001:1|1002:8", string.Join("|", lines.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + Convert.ToDecimal(r[1]).ToString("0"))));
                    // The same single message and search are expected in both runs, since the Tab
                    // run cleared its F5 search from opened.
                    Assert.Equal(new[] { "Vare 9999 findes ikke!" + Environment.NewLine + "Vil du søge i produktkartotek?", "search_form_products" }, opened);
                }
            }
            finally
            {
                // OnDialog is static, so it is reset first. Then the seeded rows go, WorkDate is
                // restored and the period list is emptied again.
                MainFormHost.OnDialog = null;
                Exec(Clean);
                GlobalVar.WorkDate = workDate;
                GlobalVar.finance_period_list = new List<finance_period_class.finance_period_data>();
                setup.Dispose();
            }
        }

        // Rediger stykliste for a line whose product has no bill of materials: a click on the empty grid, under its
        // headers where the first line comes, starts that line; 1001 ended with Enter (the line saved with Enter on its last
        // column), 1002 ended with Tab, Antal 3, then Ok: both lines stored once, and the dialog reopened shows them.
        [Fact]
        public void A_click_on_the_empty_bill_of_materials_starts_its_first_line_and_reopened_it_shows_its_lines_once()
        {
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            const string Clean = "DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1';"
                + " DELETE FROM Vare WHERE Company = 1 AND VareNr IN ('1001', '1002')";
            Exec(Clean + "; UPDATE Debitor SET is_active = 1, vat_code = 1 WHERE DebitorNr = 'PT-D1'; INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, is_active)"
                + " VALUES (1, '1001', 1, 'Ramme', 50, 100, 50, 10, 2, 0, 'stk', 0, 1), (1, '1002', 1, 'Skrue', 1, 2, 1, 100, 2, 0, 'stk', 0, 1)");
            DateTime workDate = GlobalVar.WorkDate;
            GlobalVar.WorkDate = DateTime.Today;
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            // opened counts the bill dialogs driven: the first types its lines, the second only
            // reads them.
            int opened = 0;
            // reopened takes the second dialog's rows as VareNr:Antal pairs.
            string reopened = null;
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                {
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is BillOfMaterialLines && f.Tag == null)
                {
                    // Tag marks the dialog as taken and holds its opening number, so a single
                    // instance is never driven twice.
                    f.Tag = ++opened;
                    f.BeginInvoke((MethodInvoker)(() =>
                    {
                        try
                        {
                            var grid = Field<UltraGrid>(f, "GridLines");
                            // The second opening reads the rows it loaded and closes without Ok,
                            // so it can neither add nor change lines.
                            if (opened == 2) { reopened = string.Join("|", grid.Rows.Select(r => r.Cells["VareNr"].Value + ":" + Convert.ToDecimal(r.Cells["Antal"].Value).ToString("0"))); f.Close(); return; }
                            // The first opening types the two lines with the shared helper and
                            // presses Ok.
                            TypeFrameAndScrews(f, grid);
                        }
                        catch (Exception e) { MainFormHost.Errors.Add(e); f.Close(); }
                    }));
                }
                else return f is BillOfMaterialLines;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["addinvoice"].PerformClick();
                    SalesOrderJobTests.TypeCell(grid, "VareNr", "PT-1", Keys.Enter);
                    SalesOrderJobTests.TypeCell(grid, "Antal", "1", Keys.Enter);
                    foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) SalesOrderJobTests.Press(grid, Keys.Enter);
                    grid.ActiveRow = grid.Rows[0];
                    Guid group = Guid.Parse(Convert.ToString(grid.Rows[0].Cells["group_id"].Value));
                    // The menu item is clicked twice on the same order line: once to type the
                    // lines, once to reopen them.
                    Field<ToolStripMenuItem>(form, "BillOfMaterials").PerformClick();
                    Field<ToolStripMenuItem>(form, "BillOfMaterials").PerformClick();

                    Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                    var stored = new System.Data.DataTable();
                    new SqlDataAdapter("SELECT VareNr, Antal FROM FAKLIN_TMP WHERE group_parent_id = @g ORDER BY LinieNr", Conn) { SelectCommand = { Parameters = { new SqlParameter("@g", group) } } }.Fill(stored);
                    // Exactly two rows show that Ok stored each line once; the reopened dialog
                    // must list the same two.
                    Assert.Equal("1001:1|1002:3", string.Join("|", stored.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + Convert.ToDecimal(r[1]).ToString("0"))));
                    Assert.Equal("1001:1|1002:3", reopened);
                }
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(Clean);
                GlobalVar.WorkDate = workDate;
                setup.Dispose();
            }
        }

        // Rediger stykliste on an invoice's item line: each line typed takes its item's name, unit and price as a sales line
        // for the customer does, 1001 ended with Enter (its total the price), its price typed over (the total follows), 1002
        // ended with Tab, Antal 3 (the total 3 times the price); Ok stores both lines so; Udlæs, Indlæs, Bogfør books the
        // invoice with the lines and their names, its ledger balanced.
        [Fact]
        public void Bill_of_materials_lines_take_their_items_name_and_price_and_the_invoice_is_booked_with_them()
        {
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            // StartBooking returns the Action that the finally block runs.
            Action done = SalesOrderJobTests.StartBooking();
            const string Clean = "DELETE FROM Vare WHERE Company = 1 AND VareNr IN ('1001', '1002')";
            // 1002 is sold in pk here, so the unit shown on its line is seen to come from the
            // product and not from 1001.
            Exec(Clean + "; INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, is_active)"
                + " VALUES (1, '1001', 1, 'Ramme', 50, 100, 50, 10, 2, 0, 'stk', 0, 1), (1, '1002', 1, 'Skrue', 1, 2, 1, 100, 2, 0, 'pk', 0, 1)");
            ProductTools.GetStaticProductsList(true);
            // shown holds the active line's Betegnelse, Enhed, Pris and Ialt at two points while
            // typing.
            var shown = new List<string>();
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                {
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is BookSalesOrderPrompt book)
                {
                    // CbPayment is set to 1 each time; the first callback for a prompt presses its
                    // Ok and tags it, and a later one for the same prompt sets Cancel.
                    book.CbPayment.Value = 1;
                    if (f.Tag == null) { f.Tag = f; Field<Infragistics.Win.Misc.UltraButton>(book, "buOk").PerformClick(); } else f.DialogResult = DialogResult.Cancel;
                }
                else if (f is BillOfMaterialLines && f.Tag == null)
                {
                    f.Tag = f;
                    f.BeginInvoke((MethodInvoker)(() =>
                    {
                        try
                        {
                            var grid = Field<UltraGrid>(f, "GridLines");
                            // Line reads the active row, joined with colons in the order
                            // Betegnelse, Enhed, Pris, Ialt.
                            string Line() => string.Join(":", new[] { "Betegnelse", "Enhed", "Pris", "Ialt" }.Select(c => Convert.ToString(grid.ActiveRow.Cells[c].Value)));
                            var view = grid.InnerView;
                            var nummer = view.GetCellDisplayRectangle(view.Columns["VareNr"].Index, -1, false);
                            SalesOrderJobTests.ClickAt(view, nummer.Left + nummer.Width / 2, nummer.Bottom + 8);
                            SalesOrderJobTests.TypeCell(grid, "VareNr", "1001", Keys.Enter);
                            // Right after VareNr, before Antal is typed, the line holds the
                            // product's name, unit and price, with total 100 at one unit.
                            shown.Add(Line());
                            SalesOrderJobTests.TypeCell(grid, "Antal", "1", Keys.Enter);
                            // One Enter passes VareKøbsPris; the price is then typed over as 120,
                            // and its Enter on the last column saves the line.
                            SalesOrderJobTests.Press(grid, Keys.Enter);
                            SalesOrderJobTests.TypeCell(grid, "Pris", "120", Keys.Enter);
                            SalesOrderJobTests.TypeCell(grid, "VareNr", "1002", Keys.Tab);
                            SalesOrderJobTests.TypeCell(grid, "Antal", "3", Keys.Tab);
                            // After Antal 3 with Tab the line reads Skrue, pk, price 2 and total 3
                            // x 2 = 6.
                            shown.Add(Line());
                            Field<Infragistics.Win.Misc.UltraButton>(f, "buOk").PerformClick();
                        }
                        catch (Exception e) { MainFormHost.Errors.Add(e); f.Close(); }
                    }));
                }
                else if (f is Functions.PromptPrint || f is FakPrompt) f.DialogResult = DialogResult.OK;
                else return f is BillOfMaterialLines;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["addinvoice"].PerformClick();
                    SalesOrderJobTests.TypeCell(grid, "VareNr", "PT-1", Keys.Enter);
                    SalesOrderJobTests.TypeCell(grid, "Antal", "1", Keys.Enter);
                    foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) SalesOrderJobTests.Press(grid, Keys.Enter);
                    grid.ActiveRow = grid.Rows[0];
                    Guid group = Guid.Parse(Convert.ToString(grid.Rows[0].Cells["group_id"].Value));
                    Field<ToolStripMenuItem>(form, "BillOfMaterials").PerformClick();

                    Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                    // The screen's values carry a comma and two decimals, so ",00" is dropped to
                    // compare whole numbers.
                    Assert.Equal(new[] { "Ramme:stk:100:100", "Skrue:pk:2:6" }, shown.Select(x => x.Replace(",00", "")));
                    var stored = new System.Data.DataTable();
                    new SqlDataAdapter("SELECT VareNr, Betegnelse, Antal, Pris, Ialt FROM FAKLIN_TMP WHERE group_parent_id = @g ORDER BY LinieNr", Conn) { SelectCommand = { Parameters = { new SqlParameter("@g", group) } } }.Fill(stored);
                    // 1001 is stored at the typed 120 with total 120, not the product's 100; 1002
                    // keeps 2 and totals 6. "0.##" drops the trailing zeros.
                    Assert.Equal("1001:Ramme:1:120:120|1002:Skrue:3:2:6", string.Join("|", stored.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + r[1] + ":" + string.Join(":", new[] { 2, 3, 4 }.Select(i => Convert.ToDecimal(r[i]).ToString("0.##"))))));

                    // The draft head's id is used to pick the order in GridOrders after Udlæs.
                    int id = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                    // Udlæs, then the order chosen by id and read back with Indlæs, then Bogfør,
                    // which leaves the order in GlobalVar.SalesOrderToBook.
                    SalesOrderJobTests.Tool(form, "udlæs");
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == id);
                    SalesOrderJobTests.Tool(form, "indlæs");
                    SalesOrderJobTests.Tool(form, "book");
                    Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == id);
                }
                // The booking in the queue runs after the sales order screen is disposed, through
                // MainFormHost.Main.
                SalesOrderJobTests.RunQueues(MainFormHost.Main);

                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                var booked = new System.Data.DataTable();
                // The booked tables FAKHVD and FAKLIN, not the _TMP drafts, must hold the two bill
                // lines with their names.
                new SqlDataAdapter("SELECT l.VareNr, l.Betegnelse FROM FAKHVD h JOIN FAKLIN l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'PT-D1' AND l.VareNr IN ('1001', '1002') ORDER BY l.LinieNr", Conn).Fill(booked);
                Assert.Equal("1001:Ramme|1002:Skrue", string.Join("|", booked.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + r[1])));
                object bilagsNr = Exec("SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PT-D1'");
                // The ledger entries under the invoice's BilagsNr sum BelobRV to zero when debits
                // and credits match.
                Assert.Equal(0m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Finansposter WHERE Company = 1 AND BilagsNr = @nr", new SqlParameter("@nr", bilagsNr))));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                done();
                Exec(Clean);
                setup.Dispose();
            }
        }

        // Salgsordre: an item line, then a line whose Linietype is typed S and ended with Tab (Stykliste), its Rediger stykliste
        // with 1001 x 1 and 1002 x 3, Ok (the line's price the lines' sum); Udlæs, Indlæs, twice, shows the item line and the
        // Stykliste line alone, the head at their sum on the screen and in the draft, and Rediger stykliste the bill's lines;
        // Bogfør books the invoice at the item line and the bill's lines, the bill's line itself counted once: the invoice, the
        // customer's entry and the ledger agree, and the bill's items leave the stock; its credit note reads and books at minus that.
        [Fact]
        public void An_order_with_a_bill_of_materials_line_is_booked_at_its_lines_sum_once()
        {
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action done = SalesOrderJobTests.StartBooking();
            // Clean also deletes the two items' stock records, so the InvenSum sums below count
            // only this test's invoice.
            const string Clean = "DELETE FROM Vare WHERE Company = 1 AND VareNr IN ('1001', '1002'); DELETE FROM InvenTransactions WHERE item_number IN ('1001', '1002');"
                + " DELETE FROM InvenSum WHERE item_number IN ('1001', '1002')";
            Exec(Clean + "; INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, is_active)"
                + " VALUES (1, '1001', 1, 'Ramme', 50, 100, 50, 10, 2, 0, 'stk', 0, 1), (1, '1002', 1, 'Skrue', 1, 2, 1, 100, 2, 0, 'stk', 0, 1)");
            ProductTools.GetStaticProductsList(true);
            // reopened null makes the bill dialog type its lines; set to "" before a click, it
            // makes the callback read the rows and close.
            string reopened = null;
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                {
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is BookSalesOrderPrompt book)
                {
                    book.CbPayment.Value = 1;
                    if (f.Tag == null) { f.Tag = f; Field<Infragistics.Win.Misc.UltraButton>(book, "buOk").PerformClick(); } else f.DialogResult = DialogResult.Cancel;
                }
                else if (f is BillOfMaterialLines && f.Tag == null)
                {
                    f.Tag = f;
                    f.BeginInvoke((MethodInvoker)(() =>
                    {
                        try
                        {
                            var grid = Field<UltraGrid>(f, "GridLines");
                            // A read-back dialog closes without Ok, so it leaves the stored lines
                            // as they were.
                            if (reopened == "") { reopened = string.Join("|", grid.Rows.Select(r => r.Cells["VareNr"].Value + ":" + Convert.ToDecimal(r.Cells["Antal"].Value).ToString("0"))); f.Close(); return; }
                            TypeFrameAndScrews(f, grid);
                        }
                        catch (Exception e) { MainFormHost.Errors.Add(e); f.Close(); }
                    }));
                }
                else if (f is Functions.PromptPrint || f is FakPrompt) f.DialogResult = DialogResult.OK;
                else if (f is Functions.CopyInvoice copy) { copy.CbCopyType.Value = 1; f.DialogResult = DialogResult.OK; }
                else return f is BillOfMaterialLines;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["addinvoice"].PerformClick();
                    SalesOrderJobTests.TypeCell(grid, "VareNr", "PT-1", Keys.Enter);
                    SalesOrderJobTests.TypeCell(grid, "Antal", "1", Keys.Enter);
                    foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) SalesOrderJobTests.Press(grid, Keys.Enter);
                    // The line type S, ended with Tab, turns the new line into a Stykliste line;
                    // the extra true is passed to TypeCell as it stands.
                    SalesOrderJobTests.TypeCell(grid, "LinieType", "S", Keys.Tab, true);
                    Assert.Equal("Stykliste", grid.ActiveRow.Cells["LinieType"].Text);
                    // The menu item acts on the active line, the Stykliste line just typed.
                    Field<ToolStripMenuItem>(form, "BillOfMaterials").PerformClick();

                    Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                    // TypeFrameAndScrews gives 1 x 100 + 3 x 2 = 106 as the Stykliste line's Ialt.
                    Assert.Equal(106m, Convert.ToDecimal(grid.ActiveRow.Cells["Ialt"].Value));
                    int id = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    // Two rounds of Udlæs and Indlæs check that reading the order back neither
                    // brings the bill's lines into the grid nor changes the totals.
                    foreach (int pass in new[] { 1, 2 })
                    {
                        SalesOrderJobTests.Tool(form, "udlæs");
                        orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == id);
                        SalesOrderJobTests.Tool(form, "indlæs");
                        // Only the item line and the Stykliste line show, with LinieType 1 and 3.
                        Assert.Equal("1|3", string.Join("|", grid.Rows.Select(r => r.Cells["LinieType"].Value)));
                        Assert.Equal("206,00|51,50|257,50", string.Join("|", new[] { "tbSubtotal", "tbMoms", "tbTotal" }.Select(n => Field<UltraTextEditor>(form, n).Text)));
                        Assert.Equal(257.50m, Convert.ToDecimal(Exec("SELECT Ialt FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", id))));
                        // Rows[1] is the Stykliste line; reopened "" makes the next bill dialog
                        // read its rows and close.
                        grid.ActiveRow = grid.Rows[1];
                        reopened = "";
                        Field<ToolStripMenuItem>(form, "BillOfMaterials").PerformClick();
                        Assert.Equal("1001:1|1002:3", reopened);
                    }
                    SalesOrderJobTests.Tool(form, "book");
                    Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == id);
                }
                SalesOrderJobTests.RunQueues(MainFormHost.Main);

                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                object bilagsNr = Exec("SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PT-D1'");
                // The booked head's Subtotal, Moms and Ialt match the screen, read as varchar with
                // a point.
                Assert.Equal("206.00|51.50|257.50", Convert.ToString(Exec("SELECT CAST(Subtotal AS varchar(20)) + '|' + CAST(Moms AS varchar(20)) + '|' + CAST(Ialt AS varchar(20)) FROM FAKHVD WHERE FakKundeNr = 'PT-D1'")));
                // The customer's entry for the invoice is the full 257.50.
                Assert.Equal(257.50m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Debpost WHERE Company = 1 AND KontoNr = 'PT-D1' AND BilagsNr = @nr", new SqlParameter("@nr", bilagsNr))));
                Assert.Equal(0m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Finansposter WHERE Company = 1 AND BilagsNr = @nr", new SqlParameter("@nr", bilagsNr))));
                // Stock starts from nothing after Clean, so the booked sale leaves 1001 at -1 and
                // 1002 at -3.
                Assert.Equal("1001:-1|1002:-3", string.Join("|", new[] { "1001", "1002" }.Select(v => v + ":" + Convert.ToDecimal(Exec("SELECT SUM(inventory) FROM InvenSum WHERE Company = 1 AND item_number = @v", new SqlParameter("@v", v))).ToString("0"))));

                // Bogførte salgsordre: the invoice copied as a credit note, its lines all plain; Indlæs in Salgsordre: the screen and
                // the draft read minus the invoice, the Stykliste line not counted beside its lines, and Bogfør books it so.
                using (var booked = MainFormHost.Open<Shared_forms.Sales.BookedSales>("Sales", "Bogførte salgsordre", "", 1))
                {
                    // The invoice is found by the BilagsNr just booked; the copy tool, with
                    // CopyInvoice answered as CbCopyType 1, makes the credit note draft.
                    var invoices = Field<UltraGrid>(booked, "gridBookedSales");
                    invoices.ActiveRow = invoices.Rows.Single(r => Convert.ToString(r.Cells["BilagsNr"].Value) == Convert.ToString(bilagsNr));
                    SalesOrderJobTests.Tool(booked, "copy");
                }
                // The copy is read back as the PT-D1 draft head.
                int credit = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                using (var form = MainFormHost.Open<SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == credit);
                    SalesOrderJobTests.Tool(form, "indlæs");
                    // All three totals are the invoice's with a minus sign, so the Stykliste line
                    // again counts once beside its lines.
                    Assert.Equal("-206,00|-51,50|-257,50", string.Join("|", new[] { "tbSubtotal", "tbMoms", "tbTotal" }.Select(n => Field<UltraTextEditor>(form, n).Text)));
                    Assert.Equal(-257.50m, Convert.ToDecimal(Exec("SELECT Ialt FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", credit))));
                    SalesOrderJobTests.Tool(form, "book");
                }
                SalesOrderJobTests.RunQueues(MainFormHost.Main);
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                // All PT-D1 entries sum to zero: the invoice's 257.50 and the credit note's
                // -257.50.
                Assert.Equal(0m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Debpost WHERE Company = 1 AND KontoNr = 'PT-D1'")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                done();
                Exec(Clean);
                setup.Dispose();
            }
        }

        // Rediger stykliste on a Stykliste line typed below an item line (S ended with Tab, Tab from Nummer into its Tekst cell):
        // 1001 ended with Enter, 1002 with Tab, Antal 3, then Ok: no "Antal skal være …" message shows, and the line keeps its empty
        // text, one unit, priced at its lines' sum (100 + 3 × 2).
        [Fact]
        public void Ok_in_a_bill_of_materials_line_prices_it_at_its_lines_sum_with_no_message_and_keeps_its_text()
        {
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action done = SalesOrderJobTests.StartBooking();
            const string Clean = "DELETE FROM Vare WHERE Company = 1 AND VareNr IN ('1001', '1002')";
            Exec(Clean + "; INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, is_active)"
                + " VALUES (1, '1001', 1, 'Ramme', 50, 100, 50, 10, 2, 0, 'stk', 0, 1), (1, '1002', 1, 'Skrue', 1, 2, 1, 100, 2, 0, 'stk', 0, 1)");
            ProductTools.GetStaticProductsList(true);
            var shown = new List<string>();
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                {
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                    f.DialogResult = DialogResult.OK;
                }
                else if (f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None)
                {
                    // Each message box is recorded and answered OK, so an unexpected one is both
                    // seen and dismissed; the test asserts none came.
                    shown.Add(Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)));
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is BillOfMaterialLines && f.Tag == null)
                {
                    f.Tag = f;
                    f.BeginInvoke((MethodInvoker)(() =>
                    {
                        try
                        {
                            var grid = Field<UltraGrid>(f, "GridLines");
                            TypeFrameAndScrews(f, grid);
                        }
                        catch (Exception e) { MainFormHost.Errors.Add(e); f.Close(); }
                    }));
                }
                else return f is BillOfMaterialLines;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["addinvoice"].PerformClick();
                    SalesOrderJobTests.TypeCell(grid, "VareNr", "PT-1", Keys.Enter);
                    SalesOrderJobTests.TypeCell(grid, "Antal", "1", Keys.Enter);
                    foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) SalesOrderJobTests.Press(grid, Keys.Enter);
                    SalesOrderJobTests.TypeCell(grid, "LinieType", "S", Keys.Tab, true);
                    // The second Tab moves from Nummer into Betegnelse, where the line's text is
                    // left empty.
                    SalesOrderJobTests.Press(grid, Keys.Tab);
                    Assert.Equal("Betegnelse", grid.ActiveCell.Column.Key);
                    // The Stykliste line's group_id finds it in FAKLIN_TMP below, as the row with
                    // LinieType 3.
                    Guid group = Guid.Parse(Convert.ToString(grid.ActiveRow.Cells["group_id"].Value));
                    Field<ToolStripMenuItem>(form, "BillOfMaterials").PerformClick();

                    Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                    // No message box came while the lines were typed and Ok was pressed.
                    Assert.Empty(shown);
                    var stored = new System.Data.DataTable();
                    new SqlDataAdapter("SELECT Betegnelse, Antal, Pris FROM FAKLIN_TMP WHERE group_id = @g AND LinieType = 3", Conn) { SelectCommand = { Parameters = { new SqlParameter("@g", group) } } }.Fill(stored);
                    // The text is empty before the first colon, then Antal 1 and Pris 106 from 100
                    // + 3 x 2.
                    Assert.Equal(":1:106", string.Join("|", stored.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + Convert.ToDecimal(r[1]).ToString("0.##") + ":" + Convert.ToDecimal(r[2]).ToString("0.##"))));
                }
            }
            finally
            {
                MainFormHost.OnDialog = null;
                done();
                Exec(Clean);
                setup.Dispose();
            }
        }
    }
}
