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
    public class Issue22JobsTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        private static void CleanUpCustomerImport()
        {
            Exec("DELETE FROM Debitor WHERE DebitorNr LIKE 'DI-9%'");
            Exec("DELETE FROM ImportDef WHERE Name = 'Kundefil DI'");
        }

        // "Data import" (import group): the customer type chosen in the prompt opens the data import screen; a file run
        // under a customer profile with "create" makes the file's new customers from the profile's default customer.
        [Fact]
        public void Data_import_of_customers_creates_the_files_new_customers_from_the_default_customer()
        {
            _ = MainFormHost.Main;
            CleanUpCustomerImport();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "kundeimport-922.csv");
            System.IO.File.WriteAllText(file, "DI-901;Hansen ApS;Vej 1\r\nDI-902;Jensen A/S;Gade 2\r\n", System.Text.Encoding.GetEncoding(1252));
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Valuta, Bem, is_active) VALUES (1, 'DI-900', 'Standardkunde', 'DKK', 'Fra standard', 1)");
            var files = InventoryPlanningJobsTests.ProfileFiles("Debitor", "DebitorNr", "Navn", "Adresse1");
            int profile = Convert.ToInt32(Exec("INSERT INTO ImportDef (Company, Name, ImportType, ImportFileType, ImportSettingFile, ImportDefFile, DefaultVareNr) VALUES (1, 'Kundefil DI', @t, 0, @s, @d, 'DI-900'); SELECT CAST(SCOPE_IDENTITY() AS int)",
                new System.Data.SqlClient.SqlParameter("@t", (int)ImportDefType.DebitorDef), files[0], files[1]));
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
                MainFormHost.Errors.Clear();
                using (var form = MainFormHost.Open<data_import>("Settings", "Data import", "", 3))
                {
                    MainFormHost.OnDialog = null;
                    Assert.NotNull(form);
                    Field<Infragistics.Win.UltraWinGrid.UltraCombo>(form, "cb_choose_import_def").Value = profile;
                    Field<UltraTextEditor>(form, "tbFileName").Text = file;
                    Field<UltraComboEditor>(form, "cbImportAction").Value = (int)ImportAction.INDS;
                    Tool(form, "add");
                    for (int i = 0; i < 600 && (form.bg.IsBusy || !form.Enabled); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                }
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal("Hansen ApS|Vej 1|Fra standard|DKK", Convert.ToString(Exec(
                    "SELECT Navn + '|' + Adresse1 + '|' + Bem + '|' + Valuta FROM Debitor WHERE Company = 1 AND DebitorNr = 'DI-901'")));
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Debitor WHERE Company = 1 AND DebitorNr = 'DI-902'")));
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
