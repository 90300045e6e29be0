/*
 * Database-backed tests that run the inventory screens and the stock-transaction functions against
 * the test database. Each test seeds rows with Exec, then either opens a screen through
 * MainFormHost or calls a posting function directly, reaching private fields and handlers by
 * reflection, and checks the database or the screen's results. Field, Tool and Type stand in for
 * the user's typing and toolbar clicks. Line_losing_its_stock_code holds the whole scenario for
 * two tests that differ only in the save function they pass. Every test deletes its fixed item,
 * group or category rows before seeding and again in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Landaro.Vare;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The inventory screens that InventoryMenuClicked opens (001 MainformLandaro.InventoryMenuClicked).
    [Collection("Database")]
    public class InventoryTests
    {
        /// <summary>
        /// Looks the field up on the form's runtime type with non-public instance binding; if the
        /// name doesn't resolve, GetField returns null and GetValue throws.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Stands in for a toolbar click by calling the form's private click handler, with the
        /// form's own toolbar manager as sender and a new ButtonTool whose key names the action,
        /// such as "add", "save" or "delete".
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        // Typing into a bound editor and leaving it writes the value to the row.
        private static void Type(Control editor, string text)
        {
            // Setting Text alone changes only the control; the bound row still holds its old
            // value.
            editor.Text = text;
            // WriteValue pushes each binding's control value into its data source, as leaving the
            // editor would, so the following save sees the typed text.
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        // A sales order line of 2 of a stocked product (stock code Styk), its stock transaction made as the sales order
        // posts it; then the line saved with its item kept and its stock code set to none: the transaction goes and the
        // product's stock figures no longer hold the line.
        private static void Line_losing_its_stock_code(Func<System.Data.DataRow, long, DAL.db_conn, long> save)
        {
            // Reading Main makes sure the host main form and its session exist before any function
            // runs; the value itself is discarded.
            _ = MainFormHost.Main;
            // Removes transactions, sums and the product; run before the insert and again in
            // finally, so rows left by a failed earlier run don't skew the sums.
            const string Clean = "DELETE FROM InvenTransactions WHERE item_number = 'IT-943'; DELETE FROM InvenSum WHERE item_number = 'IT-943'; DELETE FROM Vare WHERE VareNr = 'IT-943'";
            Exec(Clean + "; INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active) VALUES (1, 'IT-943', 1, 'Lagervare', 0, 1, 10, 1)");
            // Called after the insert, so the product list it builds already holds IT-943.
            ProductTools.GetStaticProductsList(true);
            try
            {
                // An empty table with FAKLIN_TMP's columns: WHERE 1 = 0 returns no rows, but Fill
                // still builds the schema, so the line has exactly the columns the functions read.
                var lines = new System.Data.DataTable();
                using (var da = new System.Data.SqlClient.SqlDataAdapter("SELECT * FROM FAKLIN_TMP WHERE 1 = 0", DatabaseTests.Conn)) da.Fill(lines);
                System.Data.DataRow line = lines.Rows.Add();
                line["VareNr"] = "IT-943"; line["LinieType"] = 1; line["Antal"] = 2m; line["LagerKode"] = 1;
                // Starts at 0 and is passed by ref, so whatever the create call writes into it is
                // handed on to save.
                long id = 0;
                using (var c = new DAL.db_conn())
                    Assert.True(Functions.module_functions.create_inven_transactions_from_order_lines(1, line, true, order_processing.Ordre, 0, ref id, "", "", 0, "DKK", 1, 0, c.da, c.cn, true));
                // The line of 2 shows as -2 in the product's sales_line, which proves the
                // transaction existed before the stock code is taken away.
                Assert.Equal(-2m, Convert.ToDecimal(Exec("SELECT SUM(sales_line) FROM InvenSum WHERE Company = 1 AND item_number = 'IT-943'")));
                // AcceptChanges makes the current values the row's original ones, so the LagerKode
                // change below is its only pending change, with original LagerKode 1.
                lines.AcceptChanges();
                line["LagerKode"] = 0;
                // The save delegate returns id as its ref argument stands after the call, and that
                // must now be 0.
                using (var c = new DAL.db_conn())
                    Assert.Equal(0, save(line, id, c));
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM InvenTransactions WHERE item_number = 'IT-943'")));
                // With the transaction gone, the sales_line sum must be back to 0, not left at -2.
                Assert.Equal(0m, Convert.ToDecimal(Exec("SELECT SUM(sales_line) FROM InvenSum WHERE Company = 1 AND item_number = 'IT-943'")));
            }
            finally { Exec(Clean); }
        }

        [Fact]
        public void Order_line_saved_without_its_stock_code_leaves_the_product_stock_figures_without_it()
        {
            // Uses the GlobalFunctions version of the save; the next test runs the same scenario
            // with the InventoryFunctions version.
            Line_losing_its_stock_code((line, id, c) =>
            {
                Assert.True(Functions.GlobalFunctions.inven_transactions_from_order_lines(1, line, false, order_processing.Ordre, 0, ref id, "", "", 0, 0, c.da, c.cn));
                return id;
            });
        }

        [Fact]
        public void Invoice_line_saved_without_its_stock_code_leaves_the_product_stock_figures_without_it()
        {
            Line_losing_its_stock_code((line, id, c) =>
            {
                Assert.True(Functions.InventoryFunctions.inven_transactions_from_order_lines(1, line, false, order_processing.Ordre, 0, ref id, "", "", 0, 0, c.da, c.cn));
                return id;
            });
        }

        [Fact]
        public void Product_groups_screen_adds_a_group_and_saves_it_for_the_active_company()
        {
            // The screen is opened with the connection string and company 1 set here, and a
            // connection file written to the test's base directory; finally deletes that file
            // again.
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            // Clears group 917 so that the add doesn't meet a row left by an earlier run.
            Exec("DELETE FROM VARGRP WHERE GruppeNr = 917");
            try
            {
                using (var form = MainFormHost.Open<VareGrupper>("Inventory", "ProductGroups", "", 4))
                {

                    // Add opens a new record; the two typed values are written through the
                    // bindings before save stores it.
                    Tool(form, "add");
                    Type(Field<UltraTextEditor>(form, "eNr"), "917");
                    Type(Field<UltraTextEditor>(form, "eNavn"), "Reservedele");
                    Tool(form, "save");
                }

                // The saved row must carry company 1, the ActiveId set at the start of the test.
                Assert.Equal("1|Reservedele", Convert.ToString(Exec(
                    "SELECT CAST(Company AS varchar(10)) + '|' + Navn FROM VARGRP WHERE GruppeNr = 917")));
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM VARGRP WHERE GruppeNr = 917");
            }
        }

        // Slet on a group that a purchase posting rule names: the screen refuses it, as it does for a sales rule.
        [Fact]
        public void Product_group_named_by_a_purchase_posting_rule_is_not_deleted()
        {
            _ = MainFormHost.Main;
            const string Clean = "DELETE FROM KONTBUY WHERE FraVareGruppe = 918; DELETE FROM VARGRP WHERE GruppeNr = 918";
            Exec(Clean + "; INSERT INTO VARGRP (Company, GruppeNr, Navn) VALUES (1, 918, 'Indkøb'); " +
                 "INSERT INTO KONTBUY (Company, FraVareGruppe, TilVareGruppe, FraKreditorGruppe, TilKreditorGruppe) VALUES (1, 918, 918, 1, 1)");
            // Every dialog is answered Yes, including any delete confirmation, so a row that
            // survives was refused by the screen and not by a No.
            MainFormHost.OnDialog = f => { f.DialogResult = DialogResult.Yes; return true; };
            try
            {
                using (var form = MainFormHost.Open<VareGrupper>("Inventory", "ProductGroups", "", 4))
                {
                    // The row is both activated and selected, so delete acts on group 918
                    // whichever of the two the screen reads.
                    UltraGridRow row = Field<UltraGrid>(form, "gridVaregrp").Rows.First(r => Convert.ToInt32(r.Cells["GruppeNr"].Value) == 918);
                    row.Activate();
                    row.Selected = true;
                    Tool(form, "delete");
                }
                // The group is still there, because the purchase rule in KONTBUY names it.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM VARGRP WHERE GruppeNr = 918")));
            }
            finally { MainFormHost.OnDialog = null; Exec(Clean); }
        }

        [Fact]
        public void Product_catalog_lists_the_company_products_and_shows_the_chosen_one()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            Exec("DELETE FROM Vare WHERE VareNr = 'PC-917'");
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, is_active) VALUES (1, 'PC-917', 1, 'Katalogvare', 40, 100, 1)");
            try
            {
                // The "Produkter" key opens the catalogue once the product list is in memory.
                ProductTools.GetStaticProductsList(true);
                // The catalogue is opened only after this check confirms that the product list is
                // loaded.
                Assert.True(ProductTools.is_static_product_loaeded());
                using (var form = MainFormHost.Open<FormProductCatalog>("Inventory", "Produkter", "", 1))
                {

                    UltraGridRow row = Field<UltraGrid>(form, "gridVare_new").Rows.First(r => Convert.ToString(r.Cells["VareNr"].Value) == "PC-917");
                    row.Activate();
                    // load_detail is called directly after activating the row, in place of the
                    // grid event that would fill the detail editors.
                    form.GetType().GetMethod("load_detail", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

                    Assert.Equal("PC-917", Field<UltraTextEditor>(form, "eVareNr").Text);
                    Assert.Equal("Katalogvare", Field<UltraTextEditor>(form, "eVarenavn").Text);
                }
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM Vare WHERE VareNr = 'PC-917'");
            }
        }

        [Fact]
        public void Stock_list_reports_the_stock_of_the_chosen_location_with_average_cost_and_open_sales_lines()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            Exec("DELETE FROM Vare WHERE VareNr = 'IS-917'");
            Exec("DELETE FROM InvenTransactions WHERE item_number = 'IS-917'");
            int location = Convert.ToInt32(Exec("SELECT MIN(id) FROM InvenLocation WHERE Company = 1"));
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active, inventory) VALUES (1, 'IS-917', 1, 'Lagervare', 0, 1, 10, 1, 8)");
            string trans = "INSERT INTO InvenTransactions (Company, trans_date, item_number, location_id, line_status, order_status, quantity, cost_price) VALUES (1, @d, 'IS-917', " + location + ", @s, @o, @q, @c)";
            // Builds one parameter set per transaction: days before today, line_status,
            // order_status, quantity and cost price.
            Func<int, int, int, decimal, decimal, System.Data.SqlClient.SqlParameter[]> row = (days, status, order, qty, cost) => new[] {
                new System.Data.SqlClient.SqlParameter("@d", DateTime.Today.AddDays(-days)), new System.Data.SqlClient.SqlParameter("@s", status),
                new System.Data.SqlClient.SqlParameter("@o", order), new System.Data.SqlClient.SqlParameter("@q", qty), new System.Data.SqlClient.SqlParameter("@c", cost) };
            Exec(trans, row(9, 2, 0, 5, 20));   // older receipt
            Exec(trans, row(3, 2, 0, 5, 12));   // newer receipt
            // On-hand line of 8; the cost comes from the receipts: (5 × 12 + 3 × 20) / 8 = 120 / 8
            // = 15.
            Exec(trans, row(3, 0, 0, 8, 0));    // on hand
            // Stored as -2 but expected back as a positive sales_line of 2, while the offer's -4
            // is left out.
            Exec(trans, row(1, 3, 2, -2, 0));   // sales order line
            Exec(trans, row(1, 3, 1, -4, 0));   // sales offer line: holds no stock
            try
            {
                using (var form = MainFormHost.Open<Inventory_to_excel_2025>("Inventory", "Lagerbeholdning", "", 2))
                {
                    Field<UltraGrid>(form, "Grid_location").Rows.First(r => Convert.ToInt32(r.Cells["Id"].Value) == location).Cells["MakeThis"].Value = true;
                    // Unticked, so the list is built for the locations ticked in Grid_location.
                    Field<UltraCheckEditor>(form, "cb_Select_from_Query").Checked = false;
                    // The click handler is invoked with a null sender; it fills
                    // list_products_to_return, which the assertions read.
                    form.GetType().GetMethod("buOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

                    // LineType "" picks the product's own summary line; Single requires exactly
                    // one such line for IS-917.
                    var line = form.list_products_to_return.Single(r => r.VareNr == "IS-917" && r.LineType == "");
                    Assert.Equal(8m, line.inventory);
                    // The 8 on hand: 5 of the newest receipt at 12 and 3 of the older one at 20.
                    Assert.Equal(15m, line.AvgCostPrice);
                    Assert.Equal(2m, line.sales_line);
                }
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM InvenTransactions WHERE item_number = 'IS-917'");
                Exec("DELETE FROM Vare WHERE VareNr = 'IS-917'");
            }
        }

        // Lagerbeholdning: a product in two categories, one named with two words, shows its categories as the two names
        // joined with ", ", the two-word name kept whole.
        [Fact]
        public void Stock_list_shows_a_category_named_with_a_space_whole()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            Exec("DELETE FROM Vare WHERE VareNr = 'IS-918'");
            Exec("DELETE FROM InvenTransactions WHERE item_number = 'IS-918'");
            Exec("DELETE FROM ProductCategories WHERE name IN ('Værktøj 918', 'Reserve dele 918')");
            int location = Convert.ToInt32(Exec("SELECT MIN(id) FROM InvenLocation WHERE Company = 1"));
            // SCOPE_IDENTITY returns the id of the category just inserted, so the product can
            // refer to it by number.
            int tools = Convert.ToInt32(Exec("INSERT INTO ProductCategories (Company, name) VALUES (1, 'Værktøj 918'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            int parts = Convert.ToInt32(Exec("INSERT INTO ProductCategories (Company, name) VALUES (1, 'Reserve dele 918'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            // Categories holds the two ids joined by "|", tools first, and the screen is expected
            // to show the names in that order.
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active, inventory, Categories) VALUES (1, 'IS-918', 1, 'Lagervare', 0, 1, 10, 1, 8, '" + tools + "|" + parts + "')");
            // A receipt line (status 2) and an on-hand line (status 0), each of 8 at cost 10, so
            // the product gets a line at the chosen location.
            foreach (int status in new[] { 2, 0 })
                Exec("INSERT INTO InvenTransactions (Company, trans_date, item_number, location_id, line_status, order_status, quantity, cost_price) VALUES (1, @d, 'IS-918', " + location + ", " + status + ", 0, 8, 10)",
                    new System.Data.SqlClient.SqlParameter("@d", DateTime.Today.AddDays(-3)));
            try
            {
                using (var form = MainFormHost.Open<Inventory_to_excel_2025>("Inventory", "Lagerbeholdning", "", 2))
                {
                    Field<UltraGrid>(form, "Grid_location").Rows.First(r => Convert.ToInt32(r.Cells["Id"].Value) == location).Cells["MakeThis"].Value = true;
                    Field<UltraCheckEditor>(form, "cb_Select_from_Query").Checked = false;
                    form.GetType().GetMethod("buOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

                    // Read from the grid and not from the list, so the test checks the
                    // Categories_str text the user sees.
                    UltraGridRow row = Field<UltraGrid>(form, "GridInventory").Rows.Single(r => Convert.ToString(r.Cells["VareNr"].Value) == "IS-918" && Convert.ToString(r.Cells["LineType"].Value) == "");
                    Assert.Equal("Værktøj 918, Reserve dele 918", Convert.ToString(row.Cells["Categories_str"].Value));
                }
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM InvenTransactions WHERE item_number = 'IS-918'");
                Exec("DELETE FROM Vare WHERE VareNr = 'IS-918'");
                Exec("DELETE FROM ProductCategories WHERE name IN ('Værktøj 918', 'Reserve dele 918')");
            }
        }
    }
}
