/*
 * Drives inventory and production screens of the main form through the test host, and checks the
 * rows those screens write in the shared database. Reflection helpers reach private fields and
 * handlers; Press clicks a tool on the form's own toolbar, while Tool calls the click handler with
 * a newly built tool. Answering installs a dialog handler for the length of one action: it fills
 * the stock-location prompt, accepts the date picker, answers message boxes Yes and cancels
 * anything else. NewStockedItem and CleanUp create and remove two products with 8 in stock at the
 * first location. CountFive books a count into a journal, and PostJournal posts a journal; Press,
 * Answering and PostJournal are internal, so the rest of the test assembly can reach them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Landaro.Vare;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Inventory and production jobs that InventoryMenuClicked and ProductionMenuClicked (001 MainformLandaro.InventoryMenuClicked, MainformLandaro.ProductionMenuClicked)
    // open: an inventory journal (Lagerkladder) posted to stock, stock sums recomputed from the stock transactions
    // (Efterberegn beholdning), a price update run on chosen products (Prisopdatering) and a production order
    // made for a product with a bill of materials (Produktioner).
    [Collection("Database")]
    public class InventoryJobsTests
    {
        /// <summary>
        /// Items is the same pair as a SQL IN list, concatenated into the clean-up statements.
        /// </summary>
        private const string Item = "IJ-917", Item2 = "IJ-918", Items = "('IJ-917', 'IJ-918')";

        /// <summary>
        /// Searches the runtime type for public and non-public instance fields, but private fields
        /// of base classes aren't found this way; a wrong T throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Only non-public instance methods are found, args must match the handler's parameters,
        /// and exceptions come out wrapped in TargetInvocationException.
        /// </summary>
        private static void Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        /// <summary>
        /// Unlike Press, this bypasses the toolbar: the handler gets a new ButtonTool with the key,
        /// so the key need not be a tool on the form.
        /// </summary>
        private static void Tool(Form form, string key) =>
            Call(form, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)));

        // Presses the key on the screen's own toolbar (built by MenuClass.CreateTab from the seeded ribbon rows).
        internal static void Press(Form form, string key) =>
            Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools[key].PerformClick();

        // Runs act while its modal dialogs are answered as the user would: the stock list prompt takes the
        // location and runs, a question is answered Yes, the posting date is taken as offered, a print is cancelled.
        internal static void Answering(int location, Action act)
        {
            // Holds the forms already answered; a repeated callback for the same form returns true
            // without touching it again.
            var answered = new HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (!answered.Add(f)) return true;
                // The prompt is answered by ticking MakeThis on the location's row; First throws
                // if that location isn't in the grid.
                if (f is InvenGetStockList_promt prompt)
                {
                    Field<UltraGrid>(prompt, "Grid_location").Rows.First(r => Convert.ToInt32(r.Cells["Id"].Value) == location).Cells["MakeThis"].Value = true;
                    // The OK click is queued with BeginInvoke so it runs from the message loop
                    // once the prompt is showing; if it throws, the prompt is closed first so its
                    // modal loop ends before the exception rises.
                    prompt.BeginInvoke((Action)(() => { try { Call(prompt, "buOk_Click", prompt, EventArgs.Empty); } catch { prompt.Close(); throw; } }));
                }
                else if (f is GlobalFormLib.SelectToDate)
                    f.DialogResult = DialogResult.OK;
                else
                    f.DialogResult = f.GetType().Name == "MessageBoxForm" ? DialogResult.Yes : DialogResult.Cancel;
                // Every dialog is claimed, so none is left waiting for input.
                return true;
            };
            // The handler is removed even when act throws, so it can't answer later tests'
            // dialogs.
            try { act(); }
            finally { MainFormHost.OnDialog = null; }
        }

        // Two stocked products (stock code Styk) with 8 on hand each at the company's first location.
        private static int NewStockedItem()
        {
            // Main is read and discarded for its side effect only.
            _ = MainFormHost.Main;
            // Leftovers from earlier runs go first, so the inserts below start with no rows for
            // the two products.
            CleanUp();
            // MIN(id) picks the company's first location; it is returned so tests can check
            // InvenSum there and answer the stock prompt with it.
            int location = Convert.ToInt32(Exec("SELECT MIN(id) FROM InvenLocation WHERE Company = 1"));
            foreach (string item in new[] { Item, Item2 })
            {
                // Each product is stored three ways that agree: Vare.inventory of 8, one
                // transaction of 8 at cost 12 dated five days back, and an InvenSum row of 8.
                Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active, inventory) VALUES (1, '" + item + "', 1, 'Kladdevare', 0, 1, 12, 1, 8)");
                Exec("INSERT INTO InvenTransactions (Company, trans_date, item_number, location_id, line_status, order_status, quantity, cost_price) VALUES (1, @d, '" + item + "', " + location + ", 0, 0, 8, 12)",
                    new System.Data.SqlClient.SqlParameter("@d", DateTime.Today.AddDays(-5)));
                Exec("INSERT INTO InvenSum (Company, item_number, location_id, inventory) VALUES (1, '" + item + "', " + location + ", 8)");
            }
            // The static product list is rebuilt after the inserts, so screens that read it see
            // the two new products.
            ProductTools.GetStaticProductsList(true);
            return location;
        }

        // A cell of the active row typed into as its user does, then Enter.
        private static void Type(UltraGrid grid, string column, string text)
        {
            SalesOrderJobTests.TypeCell(grid, column, text, Keys.Enter);
        }

        // Through the count screen: 5 and 10 counted of 8, typed into the count column, booked into an inventory
        // journal. Returns that journal's id.
        private static int CountFive(int location)
        {
            // Fetching current stock through Answering picks the location in the stock prompt and
            // fills the grid with the stocked products.
            using (var form = MainFormHost.Open<InventoryCount>("Inventory", "Lageroptælling", "", 3))
            {
                Answering(location, () => Press(form, "Hent aktuelt lager"));
                var grid = Field<UltraGrid>(form, "gridVare");
                // Counts of 5 and 10 against 8 on hand give differences of -3 and +2.
                foreach (var count in new[] { (Item, "5"), (Item2, "10") })
                {
                    // Single fails if a product has no row, or two rows, in the count grid.
                    grid.Rows.Single(r => Convert.ToString(r.Cells["VareNr"].Value) == count.Item1).Activate();
                    Type(grid, "OptaltAntal", count.Item2);
                }
                // Booking also runs under Answering, so its question and date dialogs are
                // answered.
                Answering(location, () => Field<Infragistics.Win.Misc.UltraButton>(form, "btn_book").PerformClick());
            }
            // The highest journal id that holds the first product is the one just booked, since
            // CleanUp removed older ones.
            return Convert.ToInt32(Exec("SELECT MAX(inven_jour_id) FROM InvenJourEntries WHERE item_number = '" + Item + "'"));
        }

        private static void CleanUp()
        {
            // Journal names go first because they are found through the entries deleted next; the
            // name patterns also catch empty journals made by the add tests.
            Exec("DELETE FROM InvenJourName WHERE id IN (SELECT inven_jour_id FROM InvenJourEntries WHERE item_number IN " + Items + ") OR JourName LIKE 'Optælling (admin)%' OR JourName LIKE 'Lagerkladde (admin)%'");
            Exec("DELETE FROM InvenJourEntries WHERE item_number IN " + Items);
            Exec("DELETE FROM inven_counting WHERE VareNr IN " + Items);
            Exec("DELETE FROM InvenTransactions WHERE item_number IN " + Items);
            Exec("DELETE FROM InvenSum WHERE item_number IN " + Items);
            // Products go last, after every row that names them.
            Exec("DELETE FROM Vare WHERE VareNr IN " + Items);
            // Also removes popup messages logged for journals, such as the missing-account message
            // one test reads.
            Exec("DELETE FROM dialog_popup_messages WHERE caption LIKE 'Lagerkladde%'");
        }

        // Opens the journal through "Lagerkladder" (the journal list), picks it, and posts it.
        internal static void PostJournal(int journal, int location)
        {
            // Picking with vaelgkladde opens the journal's entries as a separate MDI child, which
            // is looked up after the list form is disposed.
            using (var names = MainFormHost.Open<InvenJourName>("Inventory", "Lagerkladder", "", 0))
            {
                Assert.NotNull(names);
                Field<UltraGrid>(names, "gridInvenJourName").Rows.First(r => Convert.ToInt32(r.Cells["Id"].Value) == journal).Activate();
                Press(names, "vaelgkladde");
            }
            // Single fails unless exactly one open entries form shows this journal.
            InvenJourEntries entries = MainFormHost.Main.MdiChildren.OfType<InvenJourEntries>().Single(f => f.current_id == journal);
            using (entries)
                Answering(location, () => Press(entries, "bookjournal"));
        }

        [Fact]
        public void Inventory_journal_of_a_count_posts_the_difference_to_stock_and_is_removed()
        {
            int location = NewStockedItem();
            try
            {
                // Errors are cleared after the count, so only errors logged while posting fail the
                // test.
                int journal = CountFive(location);
                MainFormHost.Errors.Clear();
                PostJournal(journal, location);

                Assert.Empty(MainFormHost.Errors);
                // Posting applies the count differences: 8 - 3 = 5 and 8 + 2 = 10, in both the
                // transactions and InvenSum.
                Assert.Equal(5m, Convert.ToDecimal(Exec("SELECT SUM(quantity) FROM InvenTransactions WHERE item_number = '" + Item + "'")));
                Assert.Equal(5m, Convert.ToDecimal(Exec("SELECT inventory FROM InvenSum WHERE item_number = '" + Item + "' AND location_id = " + location)));
                Assert.Equal(10m, Convert.ToDecimal(Exec("SELECT SUM(quantity) FROM InvenTransactions WHERE item_number = '" + Item2 + "'")));
                Assert.Equal(10m, Convert.ToDecimal(Exec("SELECT inventory FROM InvenSum WHERE item_number = '" + Item2 + "' AND location_id = " + location)));
                // A fully posted count journal no longer exists.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM InvenJourName WHERE id = " + journal)));
            }
            finally { CleanUp(); }
        }

        // Lagerkladder: a new journal added and picked, two lines entered (1 more of one product, 2 fewer of the other),
        // posted with Bogfør at once: the stock and its sums move by the lines and the lines leave the journal (kept, as a new
        // one is). The first line's product is picked from the list (F5, its row clicked and taken with Return), which sets
        // the line's locations, and its Til lokation clicked and ended with Enter; the second is typed, its Til lokation a
        // location from the list ended with Tab.
        [Fact]
        public void Inventory_journal_with_a_picked_and_a_typed_line_is_posted_to_stock()
        {
            int location = NewStockedItem();
            // Only the product search dialog is handled here, and other forms get false; during
            // posting, Answering replaces this handler and clears it when it returns.
            var answered = new HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Landaro.Functions.search_form_products products)) return false;
                if (!answered.Add(f)) return true;
                // The search dialog is activated, then the handler waits up to 5000 ms for the
                // first product's row before clicking it.
                MainFormHost.ActivateAfter(f);
                Assert.True(StartToolbarJobsTests.Until(() => products.gridValgFrom.Rows.Any(r => Convert.ToString(r.Cells["VareNr"].Value) == Item), 5000));
                SalesOrderJobTests.Click(products.gridValgFrom, products.gridValgFrom.Rows.First(r => Convert.ToString(r.Cells["VareNr"].Value) == Item), "VareNr");
                // Enter on the grid's inner view takes the clicked row into the journal line.
                SalesOrderJobTests.Press(products.gridValgFrom.InnerView, Keys.Enter, false);
                return true;
            };
            try
            {
                int journal;
                using (var names = MainFormHost.Open<InvenJourName>("Inventory", "Lagerkladder", "", 0))
                {
                    // Add then save creates a new journal; its id is taken as the highest id with
                    // the default name pattern.
                    Press(names, "add");
                    Press(names, "save");
                    journal = Convert.ToInt32(Exec("SELECT MAX(id) FROM InvenJourName WHERE Company = 1 AND JourName LIKE 'Lagerkladde (admin)%'"));
                    Field<UltraGrid>(names, "gridInvenJourName").Rows.First(r => Convert.ToInt32(r.Cells["Id"].Value) == journal).Activate();
                    Press(names, "vaelgkladde");
                }
                // Lets the entries form opened by vaelgkladde finish showing before it is looked
                // up.
                Application.DoEvents();
                MainFormHost.Errors.Clear();
                using (var entries = MainFormHost.Main.MdiChildren.OfType<InvenJourEntries>().Single(f => f.current_id == journal))
                {
                    var grid = Field<UltraGrid>(entries, "grid");
                    SalesOrderJobTests.Click(grid, grid.ActiveRow, "item_number");
                    // F5 in the item cell opens the product search that the handler above answers;
                    // afterwards the active row must hold the first product.
                    SalesOrderJobTests.Press(grid, Keys.F5);
                    Assert.Equal(Item, Convert.ToString(grid.ActiveRow.Cells["item_number"].Value));
                    SalesOrderJobTests.Click(grid, grid.ActiveRow, "location_to_id");
                    SalesOrderJobTests.Press(grid, Keys.Enter);
                    foreach (var cell in new[] { ("item_number", Item2), ("quantity", "-2"), ("amount", "12"), ("location_to_id", "Hovedlager") })
                        SalesOrderJobTests.TypeCell(grid, cell.Item1, cell.Item2, cell.Item1 == "location_to_id" ? Keys.Tab : Keys.Enter);
                    // The message lists the logged errors, so a failure shows which one occurred.
                    Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                    // Two saved entry rows show that both lines reached the database before
                    // posting.
                    Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM InvenJourEntries WHERE inven_jour_id = " + journal)));
                    Answering(location, () => Press(entries, "bookjournal"));
                }

                Assert.Empty(MainFormHost.Errors);
                // Expected sums are 8 + 1 = 9 for the picked product, whose quantity is never
                // typed here, and 8 - 2 = 6 for the typed one.
                Assert.Equal(9m, Convert.ToDecimal(Exec("SELECT inventory FROM InvenSum WHERE item_number = '" + Item + "' AND location_id = " + location)));
                Assert.Equal(6m, Convert.ToDecimal(Exec("SELECT inventory FROM InvenSum WHERE item_number = '" + Item2 + "' AND location_id = " + location)));
                Assert.Equal(6m, Convert.ToDecimal(Exec("SELECT SUM(quantity) FROM InvenTransactions WHERE item_number = '" + Item2 + "'")));
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM InvenJourEntries WHERE inven_jour_id = " + journal)));
            }
            finally { MainFormHost.OnDialog = null; CleanUp(); }
        }

        // Lagerkladder: Linietype offers only the types that Bogfør posts, and the types typed take them: `fl` a Flytning of 3
        // from the first location to a second one, `r` a Regulering of 3 more; posted, the stock moves by them.
        [Fact]
        public void Inventory_journal_line_types_typed_take_the_types_that_are_posted()
        {
            int location = NewStockedItem();
            // The second location is found by name as the highest id, and receives the moved
            // stock.
            Exec("INSERT INTO InvenLocation (Company, LocationName) VALUES (1, 'IJ-Fjernlager')");
            int location2 = Convert.ToInt32(Exec("SELECT MAX(id) FROM InvenLocation WHERE LocationName = 'IJ-Fjernlager'"));
            try
            {
                int journal;
                using (var names = MainFormHost.Open<InvenJourName>("Inventory", "Lagerkladder", "", 0))
                {
                    Press(names, "add");
                    Press(names, "save");
                    journal = Convert.ToInt32(Exec("SELECT MAX(id) FROM InvenJourName WHERE Company = 1 AND JourName LIKE 'Lagerkladde (admin)%'"));
                    Field<UltraGrid>(names, "gridInvenJourName").Rows.First(r => Convert.ToInt32(r.Cells["Id"].Value) == journal).Activate();
                    Press(names, "vaelgkladde");
                }
                Application.DoEvents();
                MainFormHost.Errors.Clear();
                using (var entries = MainFormHost.Main.MdiChildren.OfType<InvenJourEntries>().Single(f => f.current_id == journal))
                {
                    var grid = Field<UltraGrid>(entries, "grid");
                    // Sorted so that the order of the combo's rows doesn't matter; any extra type
                    // fails the test.
                    Assert.Equal(new[] { "Flytning", "Regulering" }, Field<UltraCombo>(entries, "cb_inven_jour_entries_line_action").Rows.Select(r => Convert.ToString(r.Cells["Description"].Value)).OrderBy(d => d));
                    foreach (var line in new[] { ("fl", Item, "-3", "IJ-Fjernlager"), ("r", Item2, "3", "Hovedlager") })
                    {
                        SalesOrderJobTests.TypeCell(grid, "line_type", line.Item1, Keys.Enter, true);
                        // A Flytning of -3 toward IJ-Fjernlager and a Regulering of +3 with
                        // Hovedlager as target.
                        foreach (var cell in new[] { ("item_number", line.Item2), ("quantity", line.Item3), ("amount", "12"), ("location_to_id", line.Item4) })
                            SalesOrderJobTests.TypeCell(grid, cell.Item1, cell.Item2, cell.Item1 == "location_to_id" ? Keys.Tab : Keys.Enter);
                    }
                    Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                    Answering(location, () => Press(entries, "bookjournal"));
                }

                Assert.Empty(MainFormHost.Errors);
                // The move takes 3 from the first location (8 - 3 = 5) and puts 3 at the new one;
                // the adjustment gives 8 + 3 = 11.
                Assert.Equal(5m, Convert.ToDecimal(Exec("SELECT inventory FROM InvenSum WHERE item_number = '" + Item + "' AND location_id = " + location)));
                Assert.Equal(3m, Convert.ToDecimal(Exec("SELECT inventory FROM InvenSum WHERE item_number = '" + Item + "' AND location_id = " + location2)));
                Assert.Equal(11m, Convert.ToDecimal(Exec("SELECT inventory FROM InvenSum WHERE item_number = '" + Item2 + "' AND location_id = " + location)));
            }
            finally { CleanUp(); Exec("DELETE FROM InvenLocation WHERE id = " + location2); }
        }

        [Fact]
        public void Inventory_journal_without_the_fixed_stock_accounts_posts_nothing_and_is_kept()
        {
            int location = NewStockedItem();
            // The company's fixed accounts set aside (restored after).
            Exec("UPDATE FasteKonti SET Company = -1 WHERE Company = 1");
            GlobalVar.FixedAccounts = null;
            try
            {
                int journal = CountFive(location);
                PostJournal(journal, location);

                // Nothing is posted: the first product keeps its 8 and both journal lines remain.
                Assert.Equal(8m, Convert.ToDecimal(Exec("SELECT SUM(quantity) FROM InvenTransactions WHERE item_number = '" + Item + "'")));
                Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM InvenJourEntries WHERE inven_jour_id = " + journal)));
                // The failure shows up as a popup message whose footer names the journal.
                Assert.Contains("Fejlkonto mangler", Convert.ToString(Exec("SELECT MAX(text) FROM dialog_popup_messages WHERE footer = 'Lagerkladde " + journal + "'")));
            }
            finally { Exec("UPDATE FasteKonti SET Company = 1 WHERE Company = -1"); GlobalVar.FixedAccounts = null; CleanUp(); }
        }

        // Lagerkladder: a new journal added and deleted again (the list empty on the seed), then Ret, which the delete
        // leaves enabled: with no journal left it does nothing.
        [Fact]
        public void Inventory_journal_list_takes_edit_after_its_last_journal_is_deleted()
        {
            _ = MainFormHost.Main;
            CleanUp();
            // Every dialog, including the delete confirmation, is answered Yes.
            MainFormHost.OnDialog = f => { f.DialogResult = DialogResult.Yes; return true; };
            try
            {
                using (var names = MainFormHost.Open<InvenJourName>("Inventory", "Lagerkladder", "", 0))
                {
                    Press(names, "add");
                    Press(names, "save");
                    var grid = Field<UltraGrid>(names, "gridInvenJourName");
                    // One row after save shows the list started empty, CleanUp having removed the
                    // test journals.
                    Assert.Equal(1, grid.Rows.Count);
                    grid.Rows[0].Activate();
                    // The row is both activated and selected, so delete finds it whichever one it
                    // acts on.
                    grid.Rows[0].Selected = true;
                    Press(names, "delete");
                    Assert.Equal(0, grid.Rows.Count);
                    MainFormHost.Errors.Clear();
                    // Errors are cleared just before, so only errors from edit are counted.
                    Press(names, "edit");
                    Assert.Empty(MainFormHost.Errors);
                }
            }
            finally { MainFormHost.OnDialog = null; CleanUp(); }
        }

        [Fact]
        public void Recalculate_stock_sums_the_chosen_product_transactions_into_its_stock()
        {
            int location = NewStockedItem();
            // A transaction of -3 today brings the transaction total to 5, while InvenSum and Vare
            // still say 8, so only a recalculation can make them 5.
            Exec("INSERT INTO InvenTransactions (Company, trans_date, item_number, location_id, line_status, order_status, quantity, cost_price) VALUES (1, @d, '" + Item + "', " + location + ", 0, 0, -3, 12)",
                new System.Data.SqlClient.SqlParameter("@d", DateTime.Today));
            var answered = new HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                // Only the first QueryForm is answered; a repeat of it returns true and any other
                // form returns false.
                if (!(f is GlobalFormLib.QueryForm q) || !answered.Add(f)) return answered.Contains(f);
                Field<UltraGrid>(q, "gridFrom").Rows.First(r => Convert.ToString(r.Cells["VareNr"].Value) == Item).Activate();
                // The double-click handler is called with a null event argument to choose the
                // active product, then OK starts the run.
                Call(q, "gridFrom_DoubleClickRow", q, null);
                Call(q, "buOk_Click", q, EventArgs.Empty);
                return true;
            };
            try
            {
                MainFormHost.Open<Form>("Inventory", "Efterberegn beholdning", "", 3);
                // Exactly one query dialog was shown and answered.
                Assert.Single(answered);
                // The sums are written by a background worker.
                for (int i = 0; i < 100 && Convert.ToDecimal(Exec("SELECT inventory FROM InvenSum WHERE item_number = '" + Item + "'")) != 5m; i++)
                {
                    // Polls up to 100 times at 100 ms, about 10 s, pumping messages so the
                    // worker's completion can run on the UI thread.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                Assert.Equal(5m, Convert.ToDecimal(Exec("SELECT inventory FROM InvenSum WHERE item_number = '" + Item + "' AND location_id = " + location)));
                // The product's own inventory figure is recalculated too: 8 - 3 = 5.
                Assert.Equal(5m, Convert.ToDecimal(Exec("SELECT inventory FROM Vare WHERE VareNr = '" + Item + "'")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                CleanUp();
            }
        }

        [Fact]
        public void Price_update_raises_the_cost_price_of_the_chosen_product_by_the_percentage()
        {
            _ = MainFormHost.Main;
            CleanUp();
            // Cost 200 and sale 300; only the cost should move.
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, StdSalg, is_active) VALUES (1, '" + Item + "', 1, 'Prisvare', 0, 1, 200, 300, 1)");
            try
            {
                using (var form = MainFormHost.Open<VarePrisOpdatering>("Inventory", "Prisopdatering", "", 3))
                {
                    Field<UltraGrid>(form, "gridVareAll").Rows.First(r => Convert.ToString(r.Cells["VareNr"].Value) == Item).Activate();
                    // The double-click handler takes the active row into the products to update.
                    Call(form, "gridVareAll_DoubleClickRow", form, null);
                    // The choices are set through the controls' text, as if typed.
                    Field<Control>(form, "cbMetode").Text = "Kostpris";
                    Field<Control>(form, "cbMetodeTo").Text = "Kostpris";
                    Field<Control>(form, "cbBeregning").Text = "Procent";
                    Field<Control>(form, "cbPlusOrMinus").Text = "Plus";
                    Field<Control>(form, "cbHandling").Text = "Opdater";
                    Field<Control>(form, "tbProcentTal").Text = "10";
                    // Add runs the update: cost 200 plus 10 % gives 220, while the sale price
                    // stays 300.
                    Press(form, "add");
                }
                Assert.Equal(220m, Convert.ToDecimal(Exec("SELECT StdKost FROM Vare WHERE VareNr = '" + Item + "'")));
                Assert.Equal(300m, Convert.ToDecimal(Exec("SELECT StdSalg FROM Vare WHERE VareNr = '" + Item + "'")));
            }
            finally { CleanUp(); }
        }

        [Fact]
        public void Price_update_takes_a_product_chosen_twice_into_its_list_once()
        {
            _ = MainFormHost.Main;
            CleanUp();
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, StdSalg, is_active) VALUES (1, '" + Item + "', 1, 'Prisvare', 0, 1, 200, 300, 1), (1, '" + Item2 + "', 1, 'Prisvare 2', 0, 1, 200, 300, 1)");
            try
            {
                using (var form = MainFormHost.Open<VarePrisOpdatering>("Inventory", "Prisopdatering", "", 3))
                {
                    var all = Field<UltraGrid>(form, "gridVareAll");
                    for (int n = 0; n < 2; n++)
                    {
                        // The same row is selected and moved with valgtoall twice.
                        all.Selected.Rows.Add(all.Rows.First(r => Convert.ToString(r.Cells["VareNr"].Value) == Item));
                        Press(form, "valgtoall");
                        // Waits up to 200 times 50 ms, about 10 s, for as long as the form stays
                        // disabled after each press.
                        for (int i = 0; i < 200 && !form.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    }
                    // Single fails if the product appears twice in the chosen list.
                    Assert.Single(Field<UltraGrid>(form, "gridVareTo").Rows.Where(r => Convert.ToString(r.Cells["VareNr"].Value) == Item));
                }
            }
            finally { CleanUp(); }
        }

        [Fact]
        public void Production_order_for_a_product_takes_its_bill_of_materials_times_the_quantity()
        {
            _ = MainFormHost.Main;
            // This test uses its own product numbers, so it has its own clean-up, which runs both
            // before and after the test.
            Action cleanUp = () =>
            {
                // Lines go before their headers, the bill of materials before the products, and
                // the products last.
                Exec("DELETE FROM mps_line_tmp WHERE hvd_id IN (SELECT id FROM mps_table_tmp WHERE item_number = 'P-917')");
                Exec("DELETE FROM mps_table_tmp WHERE item_number = 'P-917'");
                Exec("DELETE FROM InvenSum WHERE item_number IN ('P-917', 'C-917')");
                Exec("DELETE FROM InvenTransactions WHERE item_number IN ('P-917', 'C-917')");
                Exec("DELETE FROM VareSamle WHERE SamleVareNr = 'P-917'");
                Exec("DELETE FROM Vare WHERE VareNr IN ('P-917', 'C-917')");
            };
            cleanUp();
            // P-917 gets a bill of materials of 4 of C-917.
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active) VALUES (1, 'P-917', 1, 'Stol', 5, 1, 50, 1), (1, 'C-917', 1, 'Ben', 0, 1, 5, 1)");
            Exec("INSERT INTO VareSamle (Company, SamleVareNr, VareNr, Navn, Antal, StdKost, LinieNr) VALUES (1, 'P-917', 'C-917', 'Ben', 4, 5, 1)");
            ProductTools.GetStaticProductsList(true);
            var answered = new HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (!answered.Add(f)) return true;
                // The search is answered with P-917 both through sel_product_no and, if it is
                // listed, by activating its row.
                if (f is Landaro.Functions.search_form_products search)
                {
                    search.sel_product_no = "P-917";
                    Field<UltraGrid>(search, "gridValgFrom").Rows.FirstOrDefault(r => Convert.ToString(r.Cells["VareNr"].Value) == "P-917")?.Activate();
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is Landaro.Produktion.FaerdigmeldStyklistePrompt prompt)
                {
                    // 3 is typed into the prompt's quantity box before OK.
                    prompt.tbAntalFaerdig.Text = "3";
                    f.DialogResult = DialogResult.OK;
                }
                else
                    f.DialogResult = DialogResult.Cancel;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Landaro.Produktion.mps_table_form>("Production", "Produktioner", "", 0))
                {
                    Tool(form, "add");
                    Assert.Equal(3m, Convert.ToDecimal(Exec("SELECT quantity FROM mps_table_tmp WHERE item_number = 'P-917'")));
                    Assert.Equal(12m, Convert.ToDecimal(Exec("SELECT l.quantity FROM mps_line_tmp l JOIN mps_table_tmp h ON h.id = l.hvd_id WHERE h.item_number = 'P-917' AND l.item_number = 'C-917'")));
                }
                // The order's stock lines: one for the product and one for its component.
                Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM InvenTransactions WHERE item_number IN ('P-917', 'C-917')")));
            }
            finally
            {
                // Cleared before the clean-up, so this handler can't answer later tests' dialogs.
                MainFormHost.OnDialog = null;
                cleanUp();
            }
        }
    }
}
