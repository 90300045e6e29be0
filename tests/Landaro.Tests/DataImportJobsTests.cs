/*
 * Runs a customer data import end to end through the main form. First a customer import profile is
 * defined from the settings menu, with a prompt handler that picks the customer definition type.
 * Its file definition is set to read the column names from line one and to map three file columns
 * onto Debitor columns. The data_import screen then runs the file with the create action. The test
 * waits for the screen's background work to finish and checks the created customers in the
 * database.
 */
using System;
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
    // The settings jobs of SettingsMenuClicked (001 MainformLandaro.Designer.cs) that no other test runs from their key.
    [Collection("Database")]
    public class DataImportJobsTests
    {
        /// <summary>
        /// Reads a field by name, public or not, from the form's own type; GetField returns null
        /// for a wrong name, so the call then fails.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Calls the form's private toolbar handler the way a click on a button with that key
        /// would, passing the form's own toolbar manager as sender.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        /// <summary>
        /// Also removes a customer 'Nr', the value a header line read as data would produce.
        /// </summary>
        private static void CleanUpCustomerImport()
        {
            Exec("DELETE FROM Debitor WHERE DebitorNr LIKE 'DI-9%' OR DebitorNr = 'Nr'");
            Exec("DELETE FROM ImportDef WHERE Name = 'Kundefil DI'");
        }

        // "Data import": the customer profile made through the import set-up (the type chosen in the prompt), its file
        // definition made from a file whose first line names the columns ("column names in line 1" on) and mapped there;
        // the file run under the profile with "create" in the data import screen makes the file's two customers from the
        // profile's default customer.
        [Fact]
        public void Data_import_of_a_customer_file_with_a_header_line_creates_its_two_customers_from_the_default_customer()
        {
            _ = MainFormHost.Main;
            CleanUpCustomerImport();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "kundeimport-922.csv");
            // Written in code page 1252; the first line holds the column names, and the two lines
            // after it are the customers the import should create.
            System.IO.File.WriteAllText(file, "Nr,Navn,Adresse\r\nDI-901,Hansen ApS,Vej 1\r\nDI-902,Jensen A/S,Gade 2\r\n", System.Text.Encoding.GetEncoding(1252));
            // DI-900 is the default customer whose Bem and Valuta the created customers should
            // take.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Valuta, Bem, is_active) VALUES (1, 'DI-900', 'Standardkunde', 'DKK', 'Fra standard', 1)");
            // Handles only the import type prompt, choosing the customer definition and closing it
            // with OK; for any other form it returns false.
            Func<Form, bool> prompt = f =>
            {
                var choose = f as Prompt_data_import;
                if (choose == null) return false;
                choose.rdo_data_import.Value = (int)ImportDefType.DebitorDef;
                choose.DialogResult = DialogResult.OK;
                return true;
            };
            var fields = new System.Collections.Generic.Dictionary<string, string> { { "Nr", "DebitorNr" }, { "Navn", "Navn" }, { "Adresse", "Adresse1" } };
            try
            {
                ReportScreensTests.Define<Landaro.GemDocuments.GemImportCSV>("Settings", "Data import", "Kundefil DI", prompt,
                    csv =>
                    {
                        var header = Field<UltraOptionSet>(csv, "rbColumnNamesLineOne");
                        header.Value = true;
                        // WriteValue pushes the option into its bound data at once instead of
                        // waiting for validation.
                        header.DataBindings["Value"].WriteValue();
                    },
                    csv =>
                    {
                        // Only the file columns found in the map get a target column and are
                        // marked for import.
                        foreach (System.Data.DataRow column in csv._dsLocalSettings.Tables["FileDefTable"].Rows)
                        {
                            if (!fields.TryGetValue(Convert.ToString(column["FromFeltNavn"]), out string to)) continue;
                            column["ToFeltNavn"] = to;
                            column["DataToColoumn"] = true;
                        }
                    }, file);
                // The profile's default customer (its search field) set for the run.
                Exec("UPDATE ImportDef SET DefaultVareNr = 'DI-900' WHERE Name = 'Kundefil DI'");
                int profile = Convert.ToInt32(Exec("SELECT Id FROM ImportDef WHERE Name = 'Kundefil DI'"));

                // The same handler answers the type prompt while the import screen opens, and it
                // is cleared as soon as the form is open.
                MainFormHost.OnDialog = prompt;
                MainFormHost.Errors.Clear();
                using (var form = MainFormHost.Open<data_import>("Settings", "Data import", "", 3))
                {
                    MainFormHost.OnDialog = null;
                    Assert.NotNull(form);
                    Field<Infragistics.Win.UltraWinGrid.UltraCombo>(form, "cb_choose_import_def").Value = profile;
                    Field<UltraTextEditor>(form, "tbFileName").Text = file;
                    Field<UltraComboEditor>(form, "cbImportAction").Value = (int)ImportAction.INDS;
                    Tool(form, "add");
                    // Waits at most 600 × 50 ms, about 30 seconds, while the worker is busy or the
                    // form is disabled, pumping messages so the form can finish.
                    for (int i = 0; i < 600 && (form.bg.IsBusy || !form.Enabled); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                }
                Assert.Empty(MainFormHost.Errors);
                // DI-901 has its name and address from the file and its Bem and Valuta from
                // DI-900.
                Assert.Equal("Hansen ApS|Vej 1|Fra standard|DKK", Convert.ToString(Exec(
                    "SELECT Navn + '|' + Adresse1 + '|' + Bem + '|' + Valuta FROM Debitor WHERE Company = 1 AND DebitorNr = 'DI-901'")));
                // The count includes 'Nr', so a customer made from the header line would show up
                // here.
                Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Debitor WHERE Company = 1 AND DebitorNr IN ('DI-901', 'DI-902', 'Nr')")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                CleanUpCustomerImport();
                System.IO.File.Delete(file);
            }
        }
    }
}
