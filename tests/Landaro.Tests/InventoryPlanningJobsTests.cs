/*
 * Drives the inventory planning and import screens of the running application end to end. Each
 * test seeds rows with Exec, opens a screen through MainFormHost.Open, sets the screen's private
 * editors and calls its private handlers by reflection, then reads the outcome back with SQL.
 * Field, Tool and Call are the reflection helpers, and ProfileFiles builds the import profile
 * blobs that NewProfile and ImportJournal store. Every test clears its rows before it starts and
 * again in finally, keyed on fixed product numbers and profile names. A test that sets
 * MainFormHost.OnDialog resets it to null in finally, so no later test inherits its answers.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Landaro.Vare;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Inventory planning and import jobs that InventoryMenuClicked (001 MainformLandaro.InventoryMenuClicked) opens: the requirements
    // run (Behovsberegning) that proposes a purchase for a product below its minimum stock, and the product
    // import (ProductImport) that creates products from a supplier's file, and the inventory journal import
    // (Lagerkladde import) whose lines are then posted to stock.
    [Collection("Database")]
    public class InventoryPlanningJobsTests
    {
        /// <summary>
        /// Every row the requirements tests seed is keyed on this product number, so CleanUp can
        /// remove them all by it.
        /// </summary>
        private const string Item = "BH-917";

        /// <summary>
        /// Reads an instance field, public or not, by name. If the form has no such field, GetField
        /// yields null and the GetValue call throws; a field of another type makes the cast throw.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Calls the form's private toolbar click handler with a new ButtonTool carrying the given
        /// key, as if that toolbar button had been clicked. The form must have both
        /// ultraToolbarsManager1_ToolClick and the ultraToolbarsManager1 field.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        private static void CleanUp()
        {
            // Removes every proposal of company 1, not just this item's, so the single quantity
            // read after a run can only come from that run.
            Exec("DELETE FROM InvenProposal WHERE Company = 1");
            // The sales orders choice back as shipped (the run saves the screen's choices).
            Exec("UPDATE InvenRegCalculate_settings SET run_sales_order = 0 WHERE Company = 1");
            // Rows that refer to the item go before the product row itself.
            Exec("DELETE FROM InvenSum WHERE item_number = '" + Item + "'");
            Exec("DELETE FROM InvenTransactions WHERE item_number = '" + Item + "'");
            Exec("DELETE FROM Vare WHERE VareNr = '" + Item + "'");
        }

        // A stocked product with 2 on hand (received today) and 3 on an open sales order at the company's first location, whose
        // stock is to be kept at 10 to 20 (min/max); the requirements run on the screen's own settings (its period,
        // method and location), the sales orders counted as set.
        private static object RunRequirements(bool salesOrders)
        {
            // Evaluated only for the getter's effect, before anything is opened through the host.
            _ = MainFormHost.Main;
            CleanUp();
            // The company's lowest location id is where the stock, the transaction and the
            // expected proposal all sit.
            int location = Convert.ToInt32(Exec("SELECT MIN(id) FROM InvenLocation WHERE Company = 1"));
            // reg_calculate_this_item = 1 puts the product into the run; StdKost 12 matches the
            // cost price of the receipt below.
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active, reg_calculate_this_item, inventory) VALUES (1, '" + Item + "', 1, 'Behovsvare', 0, 1, 12, 1, 1, 2)");
            // The stock sum holds 2 on hand and -3 on sales lines, kept by min/max between 10 and
            // 20. The transaction is the receipt of those 2, dated today through the @d parameter.
            Exec("INSERT INTO InvenSum (Company, item_number, location_id, inventory, sales_line, coverage_type, minimum, maximum) VALUES (1, '" + Item + "', " + location + ", 2, -3, "
                + (int)coverage_type.minmax + ", 10, 20);"
                + " INSERT INTO InvenTransactions (Company, trans_date, item_number, location_id, line_status, order_status, quantity, cost_price) VALUES (1, @d, '" + Item + "', " + location + ", 0, 0, 2, 12)",
                new System.Data.SqlClient.SqlParameter("@d", DateTime.Today));
            // Called with true once the product row exists, as every test here does after
            // inserting a product the screens look up.
            ProductTools.GetStaticProductsList(true);
            // Cleared here so the later Assert.Empty reflects only this run.
            MainFormHost.Errors.Clear();
            using (var form = MainFormHost.Open<InvenRegCalculate>("Inventory", "Behovsberegning", "", 3))
            {
                Assert.NotNull(form);
                // Setting Checked alone does not reach the bound settings row, because WinForms
                // bindings write back on validation by default. WriteValue pushes the choice
                // before the run saves the screen's settings.
                var sales = Field<UltraCheckEditor>(form, "cb_run_sales_order");
                sales.Checked = salesOrders;
                foreach (Binding b in sales.DataBindings) b.WriteValue();
                // The form is disposed once the run returns, before the errors are checked.
                InventoryJobsTests.Press(form, "run");
            }
            Assert.Empty(MainFormHost.Errors);
            // Returns the scalar as read. The callers convert it, so a missing proposal makes
            // their Convert.ToDecimal fail rather than compare.
            return Exec("SELECT quantity FROM InvenProposal WHERE item_number = '" + Item + "' AND location_id = " + location);
        }

        [Fact]
        public void Requirements_run_proposes_the_purchase_that_brings_a_product_below_its_minimum_back_to_it()
        {
            // With sales orders counted, stock is 2 - 3 = -1, and bringing it back to the minimum
            // of 10 takes 10 - (-1) = 11.
            try { Assert.Equal(11m, Convert.ToDecimal(RunRequirements(true))); }
            finally { CleanUp(); }
        }

        [Fact]
        public void Requirements_run_without_sales_orders_counts_the_stock_on_hand_alone()
        {
            // With only the stock on hand, bringing 2 up to the minimum of 10 takes 8.
            try { Assert.Equal(8m, Convert.ToDecimal(RunRequirements(false))); }
            finally { CleanUp(); }
        }

        /// <summary>
        /// Invokes a private instance method by name. Reflection wraps anything the method throws
        /// in a TargetInvocationException.
        /// </summary>
        private static void Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        /// <summary>
        /// Serializes the table together with its schema, so a reader can rebuild its columns from
        /// the bytes alone. The bytes go out as a binary parameter.
        /// </summary>
        private static System.Data.SqlClient.SqlParameter Xml(string name, System.Data.DataTable table)
        {
            var stream = new System.IO.MemoryStream();
            table.WriteXml(stream, System.Data.XmlWriteMode.WriteSchema);
            return new System.Data.SqlClient.SqlParameter(name, stream.ToArray());
        }

        // An import profile's file settings (@s: semicolon separated, decimal comma, no header line) and its
        // columns (@d: the file's columns 1-3 into the given fields), written with the CSV definition's own tables
        // as its set-up screen stores them.
        internal static System.Data.SqlClient.SqlParameter[] ProfileFiles(string table, params string[] fields)
        {
            // Every column of the new settings row gets a typed default: empty string, false,
            // DBNull for byte arrays, and 0 for anything else.
            var settings = new Landaro.GemDocuments.SettingCSVFile().CreteSettingCSVFile();
            var row = settings.NewRow();
            foreach (System.Data.DataColumn c in settings.Columns)
                row[c] = c.DataType == typeof(string) ? (object)"" : c.DataType == typeof(bool) ? (object)false : c.DataType == typeof(byte[]) ? DBNull.Value : (object)0;
            // The code page is 1252, the same encoding Import writes its file with. ReadToTable
            // names the table the imported lines go to.
            row["TypeSCV"] = 1; row["DecimalSeperator"] = ","; row["CodePage"] = 1252; row["ReadToTable"] = table;
            settings.Rows.Add(row);
            var columns = Landaro.GemDocuments.GemFileFunctionsFunc.CreateDefDataTable();
            // The file's column i is named by letter, so the fields VareNr, Navn and StdSalg map A
            // to VareNr, B to Navn and C to StdSalg. Each mapping is marked DataToColoumn so it is
            // carried into the target.
            for (int i = 0; i < fields.Length; i++)
            {
                var c = columns.NewRow();
                foreach (System.Data.DataColumn col in columns.Columns) c[col] = col.DataType == typeof(bool) ? (object)false : "";
                c["FromFeltNavn"] = ((char)('A' + i)).ToString(); c["ToFeltNavn"] = fields[i]; c["DataToColoumn"] = true;
                columns.Rows.Add(c);
            }
            // Callers pass these as @s and @d in their INSERT; ImportJournal appends an @t
            // parameter to the same array.
            return new[] { Xml("@s", settings), Xml("@d", columns) };
        }

        private static void CleanUpImport()
        {
            // The prefix covers the default product PI-900 and every number the import tests write
            // (PI-901, PI-902, PI-903).
            Exec("DELETE FROM Vare WHERE VareNr LIKE 'PI-9%'");
            Exec("DELETE FROM ImportDef WHERE Name = 'Leverandør PI'");
        }

        // A supplier's profile as the product import set-up (ProductImport under options) stores it: the file's
        // number, name and sales price, and a default product whose group new products take.
        private static int NewProfile()
        {
            // The import tests expect Gruppe 1 on new products, and this default product is in
            // group 1.
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, is_active) VALUES (1, 'PI-900', 1, 'Standardvare', 0, 1, 1)");
            // SCOPE_IDENTITY returns the id of the ImportDef row just inserted in the same batch.
            return Convert.ToInt32(Exec("INSERT INTO ImportDef (Company, Name, ImportType, ImportFileType, ImportSettingFile, ImportDefFile, DefaultVareNr) VALUES (1, 'Leverandør PI', 0, 0, @s, @d, 'PI-900'); SELECT CAST(SCOPE_IDENTITY() AS int)",
                ProfileFiles("Vare", "VareNr", "Navn", "StdSalg")));
        }

        // Queues the file under the supplier's profile with the chosen action and runs the import to its end.
        private static void Import(string lines, ImportAction action)
        {
            // A fixed temp file, written in code page 1252 so letters such as æ and ø are stored
            // as the profile's CodePage expects.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "produktimport-917.csv");
            System.IO.File.WriteAllText(file, lines, System.Text.Encoding.GetEncoding(1252));
            using (var form = MainFormHost.Open<VareImportLev_EF>("Inventory", "ProductImport", "", 3))
            {
                Assert.NotNull(form);
                var profiles = Field<Infragistics.Win.UltraWinGrid.UltraCombo>(form, "cbLevValgt");
                // The profile is chosen by id, looked up by the name NewProfile gave it.
                profiles.Value = Convert.ToInt32(Exec("SELECT Id FROM ImportDef WHERE Name = 'Leverandør PI'"));
                Field<UltraTextEditor>(form, "tbFileName").Text = file;
                Field<UltraComboEditor>(form, "cbImportAction").Value = (int)action;
                // Queues the file, with its chosen action, under the selected profile.
                Call(form, "btn_add_to_list_Click", form, EventArgs.Empty);
                Tool(form, "add");
                // The import runs on this background worker, so the screen can return before the
                // products exist.
                var worker = form.bg;
                // Waits at most 600 × 50 ms = 30 s while the worker is busy or the form is still
                // disabled. DoEvents pumps messages so the worker's completion can reach the UI
                // thread. If the wait runs out, the loop just ends and the asserts decide.
                for (int i = 0; i < 600 && (worker.IsBusy || !form.Enabled); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            }
            // Deleted only after the form is disposed, so it stays readable while the import still
            // runs.
            System.IO.File.Delete(file);
        }

        [Fact]
        public void Product_import_creates_the_products_of_a_suppliers_file_in_the_default_products_group()
        {
            _ = MainFormHost.Main;
            CleanUpImport();
            try
            {
                NewProfile();
                MainFormHost.Errors.Clear();
                // Two lines, no header, fields split by semicolons in the profile's column order:
                // number, name, price.
                Import("PI-901;Skruesæt;12\r\nPI-902;Møtrik;3\r\n", ImportAction.Insert);
                Assert.Empty(MainFormHost.Errors);
                // Casting to decimal(18,2) makes the price 12 read back as 12.00. Gruppe 1 is the
                // default product's group.
                Assert.Equal("Skruesæt|12.00|1", Convert.ToString(Exec("SELECT Navn + '|' + CAST(CAST(StdSalg AS decimal(18,2)) AS varchar(20)) + '|' + CAST(Gruppe AS varchar(10)) FROM Vare WHERE Company = 1 AND VareNr = 'PI-901'")));
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Vare WHERE Company = 1 AND VareNr = 'PI-902'")));
            }
            finally { CleanUpImport(); }
        }

        [Fact]
        public void Product_import_that_only_changes_updates_known_products_and_creates_none()
        {
            _ = MainFormHost.Main;
            CleanUpImport();
            try
            {
                NewProfile();
                // PI-901 already exists at price 10, so the file's 15 can only arrive through an
                // update.
                Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, is_active, StdSalg) VALUES (1, 'PI-901', 1, 'Skruesæt', 0, 1, 1, 10)");
                MainFormHost.Errors.Clear();
                Import("PI-901;Skruesæt;15\r\nPI-902;Møtrik;3\r\n", ImportAction.Update);
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(15m, Convert.ToDecimal(Exec("SELECT StdSalg FROM Vare WHERE Company = 1 AND VareNr = 'PI-901'")));
                // PI-902 is not a known product, so under Update it must not be created.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Vare WHERE Company = 1 AND VareNr = 'PI-902'")));
            }
            finally { CleanUpImport(); }
        }

        [Fact]
        public void Product_import_creates_no_product_for_a_line_whose_price_is_not_a_number()
        {
            _ = MainFormHost.Main;
            CleanUpImport();
            try
            {
                NewProfile();
                MainFormHost.Errors.Clear();
                // The second line's price is not a number. The first line must still be created,
                // and nothing reaches MainFormHost.Errors.
                Import("PI-901;Skruesæt;12\r\nPI-903;Bolt;tolv\r\n", ImportAction.Insert);
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Vare WHERE Company = 1 AND VareNr = 'PI-901'")));
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Vare WHERE Company = 1 AND VareNr = 'PI-903'")));
            }
            finally { CleanUpImport(); }
        }

        /// <summary>
        /// Product number shared by ImportJournal, CleanUpJournal and both journal tests.
        /// </summary>
        private const string JournalItem = "LI-917";

        private static void CleanUpJournal()
        {
            // Journal lines go first, then the journal, the posted transactions, the stock sums,
            // the product and the profile.
            Exec("DELETE FROM InvenJourEntries WHERE item_number = '" + JournalItem + "'");
            Exec("DELETE FROM InvenJourName WHERE JourName = 'Import 917'");
            Exec("DELETE FROM InvenTransactions WHERE item_number = '" + JournalItem + "'");
            Exec("DELETE FROM InvenSum WHERE item_number = '" + JournalItem + "'");
            Exec("DELETE FROM Vare WHERE VareNr = '" + JournalItem + "'");
            Exec("DELETE FROM ImportDef WHERE Name = 'Lagerfil 917'");
        }

        // Imports a file of two (item, quantity, location) lines through the journal import screen into a new
        // journal, with the profile the "Lagerkladde Import" set-up stores (made there, or as it stores it); the lines are shown, then created
        // where the screen allows it. Returns the journal's id.
        private static int ImportJournal(int location, string quantity, bool oppositeSign = false, bool throughSetup = false)
        {
            // A fresh journal for each import. Its id is what the screen is pointed at and what
            // the asserts filter on.
            int journal = Convert.ToInt32(Exec("INSERT INTO InvenJourName (Company, JourName, annex_no_current, InUse, Keep) VALUES (1, 'Import 917', 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lagerkladde-917.csv");
            // Commas when the profile is made in the set-up screen from this file, semicolons for
            // the stored profile that ProfileFiles writes.
            char separator = throughSetup ? ',' : ';';
            // Two identical lines, so a quantity of 7 gives 14 in total.
            System.IO.File.WriteAllText(file, JournalItem + separator + quantity + separator + location + "\r\n" + JournalItem + separator + quantity + separator + location + "\r\n");
            if (throughSetup)
                // Made in the "Lagerkladde Import" set-up from the file itself, its columns given the journal's fields.
                ReportScreensTests.Define<Landaro.GemDocuments.ImportFileSettings>("Inventory", "Lagerkladde Import", "Lagerfil 917", definition =>
                {
                    // The set-up grid holds one row per column of the file, so rows 0 to 2 are
                    // item, quantity and location in file order.
                    var columns = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(definition, "gridFile").Rows;
                    string[] fields = { "item_number", "quantity", "location_id" };
                    for (int i = 0; i < fields.Length; i++)
                    {
                        columns[i].Cells["ToFeltNavn"].Value = fields[i];
                        columns[i].Cells["DataToColoumn"].Value = true;
                    }
                }, file);
            else
                Exec("INSERT INTO ImportDef (Company, Name, ImportType, ImportFileType, ImportSettingFile, ImportDefFile) VALUES (1, 'Lagerfil 917', @t, 0, @s, @d)",
                    ProfileFiles("InvenJourEntries", "item_number", "quantity", "location_id").Append(new System.Data.SqlClient.SqlParameter("@t", (int)ImportDefType.Inventory_serties)).ToArray());
            // Read by name after either path, since the set-up path does not return the new id.
            int profile = Convert.ToInt32(Exec("SELECT Id FROM ImportDef WHERE Company = 1 AND Name = 'Lagerfil 917'"));
            using (var form = MainFormHost.Open<Landaro.ImportDef.Forms.ImportInventoryJournal>("Inventory", "Lagerkladde import", "", 3))
            {
                Assert.NotNull(form);
                Field<Infragistics.Win.UltraWinGrid.UltraCombo>(form, "CbImportProfile").Value = profile;
                Field<UltraTextEditor>(form, "tbFileName").Text = file;
                Field<Infragistics.Win.UltraWinGrid.UltraCombo>(form, "CbJournals").Value = journal;
                // With CbxAutoOppositeSign checked, the second test expects the lines' quantities
                // negated.
                Field<UltraCheckEditor>(form, "CbxAutoOppositeSign").Checked = oppositeSign;
                // Showing reads the file into the screen first; creating depends on it.
                Call(form, "BtnShowJournal_Click", form, EventArgs.Empty);
                // Lines are created only when showing left the create button enabled. A file the
                // screen refuses then yields an empty journal, which the sign test checks.
                if (Field<Control>(form, "BtnCreateJournal").Enabled) Call(form, "BtnCreateJournal_Click", form, EventArgs.Empty);
                // The matching windows are copied with ToList first, because closing a form while
                // enumerating Application.OpenForms changes the collection being enumerated.
                foreach (Form debug in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Lagerkladde Error log").ToList()) debug.Close();
            }
            System.IO.File.Delete(file);
            // The id is returned even when nothing was created, so callers can count the journal's
            // lines either way.
            return journal;
        }

        [Fact]
        public void Inventory_journal_import_makes_the_files_lines_in_the_journal_which_post_to_stock()
        {
            _ = MainFormHost.Main;
            CleanUpJournal();
            try
            {
                int location = Convert.ToInt32(Exec("SELECT MIN(id) FROM InvenLocation WHERE Company = 1"));
                Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active) VALUES (1, '" + JournalItem + "', 1, 'Importvare', 0, 1, 4, 1)");
                // Refreshed after the insert, as in RunRequirements.
                ProductTools.GetStaticProductsList(true);
                MainFormHost.Errors.Clear();
                int journal = ImportJournal(location, "7", throughSetup: true);
                Assert.Empty(MainFormHost.Errors);
                // Two lines, 7 + 7 = 14, an amount of 4 that equals the product's StdKost, and the
                // chosen location, concatenated so one scalar checks all four.
                Assert.Equal("2|14|4|" + location, Convert.ToString(Exec("SELECT CAST(COUNT(*) AS varchar(10)) + '|' + CAST(CAST(SUM(quantity) AS int) AS varchar(10)) + '|' + CAST(CAST(MAX(amount) AS int) AS varchar(10)) + '|' + CAST(MAX(location_id) AS varchar(10)) FROM InvenJourEntries WHERE inven_jour_id = " + journal)));

                // Posted through the journal list (Lagerkladder).
                using (var names = MainFormHost.Open<InvenJourName>("Inventory", "Lagerkladder", "", 0))
                {
                    // First throws if the new journal is not in the list.
                    Field<Infragistics.Win.UltraWinGrid.UltraGrid>(names, "gridInvenJourName").Rows.First(r => Convert.ToInt32(r.Cells["Id"].Value) == journal).Activate();
                    // Selecting the journal opens its entries as an MDI child of the main form,
                    // which is found below by current_id.
                    InventoryJobsTests.Press(names, "vaelgkladde");
                }
                // Every dialog counts as handled: the date picker and any message box are
                // confirmed, all other dialogs are cancelled.
                MainFormHost.OnDialog = f => { if (f is GlobalFormLib.SelectToDate) f.DialogResult = DialogResult.OK; else f.DialogResult = f.GetType().Name == "MessageBoxForm" ? DialogResult.Yes : DialogResult.Cancel; return true; };
                // Single fails unless exactly one entries window shows this journal.
                using (var entries = MainFormHost.Main.MdiChildren.OfType<InvenJourEntries>().Single(f => f.current_id == journal))
                    InventoryJobsTests.Press(entries, "bookjournal");
                Assert.Empty(MainFormHost.Errors);
                // Posting moves both lines into the stock transactions, 14 at the chosen location.
                Assert.Equal(14m, Convert.ToDecimal(Exec("SELECT SUM(quantity) FROM InvenTransactions WHERE item_number = '" + JournalItem + "' AND location_id = " + location)));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                CleanUpJournal();
            }
        }

        [Fact]
        public void Inventory_journal_import_turns_the_sign_when_asked_and_refuses_a_file_whose_quantity_is_no_number()
        {
            _ = MainFormHost.Main;
            CleanUpJournal();
            try
            {
                int location = Convert.ToInt32(Exec("SELECT MIN(id) FROM InvenLocation WHERE Company = 1"));
                Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active) VALUES (1, '" + JournalItem + "', 1, 'Importvare', 0, 1, 4, 1)");
                ProductTools.GetStaticProductsList(true);
                // Two lines of 7 with the sign turned sum to -14.
                int journal = ImportJournal(location, "7", oppositeSign: true);
                Assert.Equal(-14m, Convert.ToDecimal(Exec("SELECT SUM(quantity) FROM InvenJourEntries WHERE inven_jour_id = " + journal)));
                // This also removes the product, so it is inserted again before the second import.
                CleanUpJournal();
                Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active) VALUES (1, '" + JournalItem + "', 1, 'Importvare', 0, 1, 4, 1)");
                // A quantity that is not a number must leave the new journal without lines.
                journal = ImportJournal(location, "syv");
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM InvenJourEntries WHERE inven_jour_id = " + journal)));
            }
            finally { CleanUpJournal(); }
        }
    }
}
