/*
 * Drives the import setup screens and the invoice import screen end to end against the test
 * database, opening each through the main form's menus as a user would. Two reflection helpers
 * reach into the forms: one reads their private controls and one fires their toolbar handler with
 * a chosen tool key. Each test starts from an emptied ImportDef table (or its own tagged rows),
 * acts on the form and then checks the rows it leaves behind with a single scalar query. The
 * finally blocks undo global state and files so that later tests in the shared "Database"
 * collection start clean.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Landaro.ImportDef.Forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The import setup screens that the main form's menus open (001 MainformLandaro.SalesMenuClicked, "Faktura Import").
    [Collection("Database")]
    public class ImportDefTests
    {
        /// <summary>
        /// Looks the field up on the form's runtime type only, so a private field declared in a
        /// base class is not found; a missing name ends in a NullReferenceException and a wrong T
        /// in an InvalidCastException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Calls the form's private click handler directly, passing the form's own toolbars manager
        /// as sender and a new, unregistered ButtonTool that carries only the key. Any exception
        /// the handler throws arrives wrapped in a TargetInvocationException.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        [Fact]
        public void Sales_order_import_setup_adds_a_profile_of_the_sales_order_type_for_the_active_company()
        {
            // Company 1 here is the Company value the assertion below expects on the saved row.
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            // The finally deletes this connection file again, so it does not outlive the test.
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            // Emptying the table first lets the scalar SELECT below read the one row this test
            // saves.
            Exec("DELETE FROM ImportDef");
            try
            {
                using (var form = MainFormHost.Open<ImportFileDefFtp>("Sales", "Faktura Import", "", 4))
                {

                    Tool(form, "add");
                    var tbNavn = Field<UltraTextEditor>(form, "tbNavn");
                    tbNavn.Text = "Webshop ordrer";
                    // Setting Text in code does not commit the binding until validation, so
                    // WriteValue pushes the name into the bound row before "save" runs; without it
                    // the saved row would lack the name.
                    tbNavn.DataBindings["Text"].WriteValue();
                    Tool(form, "save");
                }

                // Expects "name|company|ImportType" built in SQL, for example "Webshop
                // ordrer|1|13" for the single saved row.
                Assert.Equal("Webshop ordrer|1|13", Convert.ToString(Exec(
                    "SELECT Name + '|' + CAST(Company AS varchar(10)) + '|' + CAST(ImportType AS varchar(10)) FROM ImportDef")));
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM ImportDef");
            }
        }

        // "Data import" (settings): the prompt's chosen type opens the import setup screen of that type.
        [Fact]
        public void Import_setup_of_the_type_chosen_in_the_prompt_adds_a_profile_of_that_type()
        {
            Exec("DELETE FROM ImportDef");
            // The handler answers only the Prompt_data_import dialog, returning false for every
            // other form, and picks DebitorDef before closing it with OK.
            MainFormHost.OnDialog = f =>
            {
                var prompt = f as Prompt_data_import;
                if (prompt == null) return false;
                prompt.rdo_data_import.Value = (int)ImportDefType.DebitorDef;
                prompt.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<ImportFileDef>("Settings", "Data import", "", 4))
                {
                    Tool(form, "add");
                    var tbNavn = Field<UltraTextEditor>(form, "tbNavn");
                    tbNavn.Text = "Kundefil";
                    tbNavn.DataBindings["Text"].WriteValue();
                    Tool(form, "save");
                }
                // The stored type is expected to follow the prompt's choice, so changing the value
                // picked above changes the expected last field.
                Assert.Equal("Kundefil|1|7", Convert.ToString(Exec(
                    "SELECT Name + '|' + CAST(Company AS varchar(10)) + '|' + CAST(ImportType AS varchar(10)) FROM ImportDef")));
            }
            finally
            {
                // Reset in finally so the handler cannot answer dialogs in later tests.
                MainFormHost.OnDialog = null;
                Exec("DELETE FROM ImportDef");
            }
        }

        // "Lageroptælling opsætning" (Inventory, Tilpasning): Opdater reloads the set-ups, twice in a row, with no message.
        [Fact]
        public void Count_setup_refresh_reloads_its_list_twice()
        {
            // Cleared so the Assert.Empty at the end counts only messages raised by the two
            // refreshes.
            MainFormHost.Dialogs.Clear();
            Exec("DELETE FROM ImportDef");
            try
            {
                using (var form = MainFormHost.Open<ImportFileDef>("Inventory", "Lageroptælling", "", 4))
                {
                    var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridImportDef");
                    var refresh = Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["refresh"];
                    // Inserted after the screen is open, so only a refresh can bring this row into
                    // the grid.
                    Exec("INSERT INTO ImportDef (Company, Name, ImportType) VALUES (1, 'Optælling 118', @t)", new System.Data.SqlClient.SqlParameter("@t", (int)ImportDefType.Inventory));
                    // PerformClick goes through the toolbars manager itself, unlike the Tool
                    // helper.
                    refresh.PerformClick();
                    Assert.Equal(1, grid.Rows.Count);
                    Exec("DELETE FROM ImportDef");
                    refresh.PerformClick();
                    // The second refresh must also drop rows, not only add them: 1 row before the
                    // delete, 0 after.
                    Assert.Equal(0, grid.Rows.Count);
                }
                Assert.Empty(MainFormHost.Dialogs);
            }
            finally { Exec("DELETE FROM ImportDef"); }
        }

        // "Faktura import": Importer (add) with a profile and an existing file checks the file's lines, makes the draft
        // invoice and hands the screen back.
        [Fact]
        public void Invoice_import_tool_imports_the_file_and_releases_the_screen()
        {
            // Cleared so the Assert.Empty after the import sees only errors from this run.
            MainFormHost.Errors.Clear();
            string file = Path.Combine(Path.GetTempPath(), "fakturaimport-222.csv");
            // Deletes invoice lines before their heads, since the lines refer to heads by
            // FakHvd_id; run before the test to clear leftovers and again in finally.
            Action clean = () => Exec("DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'IDT-D1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'IDT-D1';"
                + " DELETE FROM Debitor WHERE DebitorNr = 'IDT-D1'; DELETE FROM Vare WHERE VareNr = 'IDT-V1'; DELETE FROM ImportDef WHERE Name = 'Fakturafil 222'");
            clean();
            try
            {
                Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, is_active, Valuta) VALUES (1, 'IDT-D1', 'Import Kunde', 1, 'DKK');"
                    + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, StdSalg, is_active) VALUES (1, 'IDT-V1', 1, 'Importvare', 0, 0, 4, 20, 1)");
                // Takes the column set-up parameters from another test class and adds @t;
                // SCOPE_IDENTITY returns the new profile's id for the combo below.
                int profile = Convert.ToInt32(Exec("INSERT INTO ImportDef (Company, Name, ImportType, ImportFileType, ImportSettingFile, ImportDefFile) VALUES (1, 'Fakturafil 222', @t, 0, @s, @d); SELECT CAST(SCOPE_IDENTITY() AS int)",
                    InventoryPlanningJobsTests.ProfileFiles("FAKLIN", "came_from", "VareNr", "Antal", "Pris").Append(new System.Data.SqlClient.SqlParameter("@t", (int)ImportDefType.SalesInvoiceFile)).ToArray()));
                // One semicolon-separated line: customer, item, then two numbers.
                File.WriteAllText(file, "IDT-D1;IDT-V1;300;2500\r\n");
                using (var form = MainFormHost.Open<ImportSalesOrder>("Sales", "Faktura import", "", 3))
                {
                    Field<Infragistics.Win.UltraWinGrid.UltraCombo>(form, "CbImportProfile").Value = profile;
                    Field<UltraTextEditor>(form, "tbFileName").Text = file;
                    Field<UltraTextEditor>(form, "TbxFallbackDebitor").Text = "IDT-D1";
                    Field<Infragistics.Win.UltraWinGrid.UltraCombo>(form, "CbFallbackLineTypes").Value = 1;
                    Field<UltraTextEditor>(form, "TbxFallbackLineItemNo").Text = "IDT-V1";
                    Field<UltraComboEditor>(form, "cbFallbackStatus").Value = (int)OrdreStatus.Ordre;
                    Field<Infragistics.Win.UltraWinGrid.UltraCombo>(form, "CbDebitorColumns").Value = "A";
                    Tool(form, "add");
                    // Enabled after the tool returns shows the screen was handed back to the user.
                    Assert.True(form.Enabled);
                }
                Assert.Empty(MainFormHost.Errors);
                // Exactly one draft invoice head for the test customer, so a single line file
                // makes a single invoice.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD_TMP WHERE FakKundeNr = 'IDT-D1'")));
            }
            finally
            {
                File.Delete(file);
                clean();
            }
        }
    }
}
