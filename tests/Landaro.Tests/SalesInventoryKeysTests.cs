/*
 * Opens register, count set-up, invoice import and extended statistics screens of the Sales and
 * Inventory menus through MainFormHost.Open with a module, a menu key and a sub-group, drives them
 * as a user would, and checks what they wrote to the database or bound to their grids. Each test
 * first calls Main to clear recorded errors and dialogs and deletes leftover rows carrying its
 * marker values. It deletes those rows again in a finally block, so a failed assertion leaves no
 * data for the next run. Private handlers and toolbar clicks are reached by reflection. The
 * Database collection keeps these tests from running in parallel with other tests of that
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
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
    // The keys of SalesMenuClicked (001 MainformLandaro.SalesMenuClicked) and InventoryMenuClicked (MainformLandaro.InventoryMenuClicked) that no other
    // test runs to their result: the delivery methods and stock positions registers, the invoice import from a file
    // and the extended product sales statistics, each opened through the main form's dispatch.
    [Collection("Database")]
    public class SalesInventoryKeysTests
    {
        /// <summary>
        /// Uses the same private-field lookup as InventoryReportJobsTests, so both files read form
        /// fields the same way.
        /// </summary>
        private static T Field<T>(object form, string name) => InventoryReportJobsTests.Field<T>(form, name);

        /// <summary>
        /// Invokes a private instance handler with the form itself as sender and EventArgs.Empty;
        /// GetMethod returns null for an unknown name, so a wrong name fails at Invoke with a
        /// NullReferenceException.
        /// </summary>
        private static void Call(object form, string name) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });

        /// <summary>
        /// Calls the form's toolbar click handler with a new ButtonTool carrying the key, so the
        /// handler sees that key ("add", "save") as if its button had been pressed, with no toolbar
        /// shown.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        /// <summary>
        /// Empties the host's recorded errors and dialogs, so later checks such as
        /// Assert.Empty(MainFormHost.Errors) see only what this test caused, and returns the shared
        /// main form.
        /// </summary>
        private static MainformLandaro Main()
        {
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            return MainFormHost.Main;
        }

        // "Leverings måder" (Sales, options) and "Lokationer" (Inventory, options): a row added in the register and
        // saved lands in its table for the active company.
        [Theory]
        [InlineData("Sales", "Leverings måder", "Delivery", "Name")]
        [InlineData("Inventory", "Lokationer", "InvenPosition", "name")]
        public void Register_saves_a_new_row_for_the_company(string module, string key, string table, string column)
        {
            // Called for its clearing; the returned form is not needed here.
            Main();
            // Removes a row left by an earlier failed run, so the lookup after the save reads the
            // row this run stored.
            Exec($"DELETE FROM {table} WHERE {column} = 'SIK-917'");
            try
            {
                // The using disposes the register before the database is checked.
                using (var form = MainFormHost.Open<Landaro.Functions.RegisterForm>(module, key, "", 4))
                {
                    Assert.NotNull(form);
                    // Only the name column is set, so the Company checked below must come from the
                    // save itself.
                    DataRow row = form.dtRegister.NewRow();
                    row[column] = "SIK-917";
                    form.dtRegister.Rows.Add(row);
                    Assert.Equal(1, form.Save());
                }
                // Company 1 is the company that every insert in this file uses as the active one.
                Assert.Equal(1, Convert.ToInt32(Exec($"SELECT Company FROM {table} WHERE {column} = 'SIK-917'")));
            }
            finally { Exec($"DELETE FROM {table} WHERE {column} = 'SIK-917'"); }
        }

        // "Lageroptælling" (Inventory, options): a count profile added in the set-up is offered in the count screen that
        // the same key opens under procedures.
        [Fact]
        public void Count_setup_profile_is_offered_in_the_count_screen()
        {
            Main();
            // Clears a profile left by an earlier run, so Contains below proves this run's save.
            Exec("DELETE FROM ImportDef WHERE Name = 'Optælling 917'");
            try
            {
                // Sub-group 4 of the key opens the set-up screen; sub-group 3 of the same key
                // opens the count screen below.
                using (var form = MainFormHost.Open<ImportDef.Forms.ImportFileDef>("Inventory", "Lageroptælling", "", 4))
                {
                    Tool(form, "add");
                    var name = Field<UltraTextEditor>(form, "tbNavn");
                    name.Text = "Optælling 917";
                    // Setting Text alone leaves the bound source unchanged; WriteValue copies it
                    // into the bound row, so the save that follows stores the name.
                    name.DataBindings["Text"].WriteValue();
                    Tool(form, "save");
                }
                // The count screen is opened only after the set-up form is disposed, so its
                // profile combo is filled from the saved row.
                using (var count = MainFormHost.Open<Vare.InventoryCount>("Inventory", "Lageroptælling", "", 3))
                    Assert.Contains(Field<UltraCombo>(count, "cbLevValgt").Rows.Cast<UltraGridRow>(), r => Convert.ToString(r.Cells["Name"].Value) == "Optælling 917");
            }
            finally { Exec("DELETE FROM ImportDef WHERE Name = 'Optælling 917'"); }
        }

        /// <summary>
        /// Deletes invoice lines before their heads (found through FakHvd_id), then customers, item
        /// and profile; it runs before and after the import test, so reruns start from no data.
        /// </summary>
        private static void CleanUpImport()
        {
            Exec("DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr IN ('SIK-D1', 'SIK-D0'))");
            Exec("DELETE FROM FAKHVD_TMP WHERE FakKundeNr IN ('SIK-D1', 'SIK-D0')");
            Exec("DELETE FROM Debitor WHERE DebitorNr IN ('SIK-D1', 'SIK-D0')");
            Exec("DELETE FROM Vare WHERE VareNr = 'SIK-V1'");
            Exec("DELETE FROM ImportDef WHERE Name = 'Fakturafil 917'");
        }

        // "Faktura import": a file of (customer, item, quantity, price) lines, read with the chosen profile, becomes
        // one draft invoice per customer; a line whose customer is unknown goes to the fallback customer with a note.
        [Fact]
        public void Invoice_import_makes_a_draft_invoice_per_customer_of_the_files_lines()
        {
            Main();
            CleanUpImport();
            // A fixed file name in the temp folder; it is overwritten by WriteAllText and deleted
            // in finally.
            string file = Path.Combine(Path.GetTempPath(), "fakturaimport-917.csv");
            try
            {
                // SIK-D1 matches the first file line; SIK-D0 is the fallback customer that
                // receives the line of the unknown SIK-XX.
                Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, is_active, Valuta) VALUES (1, 'SIK-D1', 'Import Kunde', 1, 'DKK'), (1, 'SIK-D0', 'Opsamling', 1, 'DKK')");
                Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, StdSalg, is_active) VALUES (1, 'SIK-V1', 1, 'Importvare', 0, 0, 4, 20, 1)");
                // The settings and definition files come from
                // InventoryPlanningJobsTests.ProfileFiles for the listed FAKLIN columns, and the
                // profile is typed as a sales invoice file; SCOPE_IDENTITY returns its id for the
                // profile combo.
                int profile = Convert.ToInt32(Exec("INSERT INTO ImportDef (Company, Name, ImportType, ImportFileType, ImportSettingFile, ImportDefFile) VALUES (1, 'Fakturafil 917', @t, 0, @s, @d); SELECT CAST(SCOPE_IDENTITY() AS int)",
                    InventoryPlanningJobsTests.ProfileFiles("FAKLIN", "came_from", "VareNr", "Antal", "Pris").Append(new SqlParameter("@t", (int)ImportDefType.SalesInvoiceFile)).ToArray()));
                // Quantities and prices in hundredths, as the import reads them.
                File.WriteAllText(file, "SIK-D1;SIK-V1;300;2500\r\nSIK-XX;SIK-V1;200;1000\r\n");
                using (var form = MainFormHost.Open<ImportDef.Forms.ImportSalesOrder>("Sales", "Faktura import", "", 3))
                {
                    Assert.NotNull(form);
                    // Profile, file and fallback choices are set straight on the form's controls,
                    // the way the user would fill them in before reading the file.
                    Field<UltraCombo>(form, "CbImportProfile").Value = profile;
                    Field<UltraTextEditor>(form, "tbFileName").Text = file;
                    Field<UltraTextEditor>(form, "TbxFallbackDebitor").Text = "SIK-D0";
                    Field<UltraCombo>(form, "CbFallbackLineTypes").Value = 1;
                    Field<UltraTextEditor>(form, "TbxFallbackLineItemNo").Text = "SIK-V1";
                    Field<UltraComboEditor>(form, "cbFallbackStatus").Value = (int)OrdreStatus.Ordre;
                    Field<UltraCombo>(form, "CbDebitorColumns").Value = "A";
                    // Showing the lines reads the file; the assertion checks that this has enabled
                    // the create button before it is pressed.
                    Call(form, "BtnShowLines_Click");
                    Assert.True(Field<Control>(form, "BtnCreate").Enabled);
                    Call(form, "BtnCreate_Click");
                }
                Assert.Empty(MainFormHost.Errors);
                // Worked example for SIK-D1: 300 and 2500 in hundredths are quantity 3.00 and
                // price 25.00, so line total and subtotal are 3 × 25 = 75.00; type 4, status 2 and
                // came_from 'Import' are joined with them by bars, so one query checks all seven
                // values.
                Assert.Equal("4|2|75.00|3.00|25.00|75.00|Import", Exec("SELECT CAST(h.BilagsType AS varchar(5)) + '|' + CAST(h.OrdreStatus_id AS varchar(5)) + '|' + CAST(h.Subtotal AS varchar(20)) + '|' + CAST(CAST(l.Antal AS decimal(18,2)) AS varchar(20)) + '|' + CAST(CAST(l.Pris AS decimal(18,2)) AS varchar(20)) + '|' + CAST(l.Ialt AS varchar(20)) + '|' + l.came_from FROM FAKHVD_TMP h INNER JOIN FAKLIN_TMP l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'SIK-D1'"));
                // The SIK-XX line lands on the fallback SIK-D0 invoice, with a note that starts
                // with the message naming the missing customer.
                Assert.StartsWith("Debitor \"SIK-XX\" findes ikke.", Convert.ToString(Exec("SELECT l.note FROM FAKHVD_TMP h INNER JOIN FAKLIN_TMP l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'SIK-D0'")));
            }
            finally
            {
                // The file is deleted before the rows, so it goes even if CleanUpImport throws.
                File.Delete(file);
                CleanUpImport();
            }
        }

        // "Period_StatGpr_Extended" (ProductSalesStatistics): a period a year after the product's sale shows that sale
        // in the year-before columns and a purchase of the period in the purchase columns, on the product's one line.
        [Fact]
        public void Extended_product_sales_statistics_shows_last_years_sales_and_the_periods_purchases()
        {
            Main();
            // NewItem makes the test item and its sale; the period is placed one year after that
            // sale's date.
            InventoryReportJobsTests.NewItem();
            DateTime date = InventoryReportJobsTests.Invoice().AddYears(1);
            string item = InventoryReportJobsTests.Item;
            try
            {
                // A purchase dated inside the period, quantity 5 for a total of 60, which the
                // purchase columns must show.
                Exec("INSERT INTO PurchTable (Company, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn) VALUES (1, 991702, @d, 'IR-K1', 'Leverandør')", new SqlParameter("@d", date));
                // INSERT ... SELECT ties the line to the head just inserted through its voucher
                // number 991702.
                Exec("INSERT INTO PurchLine (Company, Hvd_id, VareNr, Antal, Ialt, sales_price) SELECT 1, id, '" + item + "', 5, 60, 30 FROM PurchTable WHERE Company = 1 AND BilagsNr = 991702");
                using (var form = InventoryReportJobsTests.SalesStatistics<Functions.prompt.Item_sold_stat_more_extended>("Period_StatGpr_Extended"))
                {
                    Assert.NotNull(form);
                    // Marks every row of product group 1 in the group grid, so the statistics run
                    // for that group.
                    foreach (UltraGridRow row in Field<UltraGrid>(form, "grid_varegruppe_all").Rows.Where(r => Convert.ToInt32(r.Cells["GruppeNr"].Value) == 1))
                        row.Cells["MakeThisDebitor"].Value = true;
                    // A window from one day before to one day after the date, so the year-old sale
                    // counts only in the year-before columns and SalesQuantity_Period stays null.
                    Field<UltraDateTimeEditor>(form, "Datetime_from_date").Value = date.AddDays(-1);
                    Field<UltraDateTimeEditor>(form, "Datetime_to_date").Value = date.AddDays(1);
                    Field<Infragistics.Win.Misc.UltraButton>(form, "BtnGenContentGridResult").PerformClick();
                    // GridResult is bound to a list of report lines; the line with the product
                    // number and no LineType is the product's own line, and Single fails if there
                    // is none or more than one.
                    var line = ((IEnumerable<Utilities.Enities.inven_class.varegrp_item_statistics_report_extended>)Field<UltraGrid>(form, "GridResult").DataSource)
                        .Single(l => l.ProductNo == item && l.LineType == null);
                    // 3, 36 and 90 come from the sale InventoryReportJobsTests sets up, which
                    // works out to 12 cost and 30 price per unit.
                    Assert.Equal((3m, 36m, 90m), (line.SalesQuantity_Period_YearBefore, line.SalesAmountCostPrice_Period_YearBefore, line.SalesAmountSalesPrice_Period_YearBefore));
                    Assert.Equal((5m, 60m), (line.PurchaseQuantity_Period, line.PurchaseAmountCostPrice_Period));
                    // Null, not zero: the period itself has no sale.
                    Assert.Null(line.SalesQuantity_Period);
                }
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                // Lines are deleted before their head, then the item and its sale through CleanUp.
                Exec("DELETE FROM PurchLine WHERE VareNr = '" + item + "'");
                Exec("DELETE FROM PurchTable WHERE Company = 1 AND BilagsNr = 991702");
                InventoryReportJobsTests.CleanUp();
            }
        }
    }
}
