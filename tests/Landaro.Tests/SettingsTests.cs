using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.ImportDef.Forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The register screens that SettingsMenuClicked opens (001 MainformLandaro.Designer.cs, group 1), opened with
    // the dispatch's constructor arguments, edited in their grid and saved.
    [Collection("Database")]
    public class SettingsTests : IDisposable
    {
        private readonly string _file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");

        public SettingsTests()
        {
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
            File.WriteAllText(_file, "<settings><add key=\"Database\" value=\"" + Conn + "\" /></settings>");
        }

        public void Dispose() => File.Delete(_file);

        private static T Open<T>(T form) where T : RegisterForm
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void Payment_terms_screen_saves_a_new_term_for_the_active_company()
        {
            Exec("DELETE FROM BETALBET WHERE Tekst = 'Netto 14 test'");
            try
            {
                using (var form = Open(new Betalingsbetingelser { Text = "Betalingsbetingelser", Tag = "t1" }))
                {
                    DataRow row = form.dtRegister.NewRow();
                    row["Nr"] = 914;
                    row["Tekst"] = "Netto 14 test";
                    row["Dage"] = 14;
                    form.dtRegister.Rows.Add(row);
                    Assert.Equal(1, form.Save());
                    // The screen reads the table back after the save.
                    Assert.Contains(form.dtRegister.Rows.Cast<DataRow>(), r => Convert.ToString(r["Tekst"]) == "Netto 14 test");
                }
                Assert.Equal("1|914|14", Convert.ToString(Exec(
                    "SELECT CAST(Company AS varchar(10)) + '|' + CAST(Nr AS varchar(10)) + '|' + CAST(Dage AS varchar(10)) FROM BETALBET WHERE Tekst = 'Netto 14 test'")));
            }
            finally
            {
                Exec("DELETE FROM BETALBET WHERE Tekst = 'Netto 14 test'");
            }
        }

        [Fact]
        public void Fixed_texts_screen_shows_and_saves_only_the_texts_of_its_module_and_form()
        {
            Exec("DELETE FROM TextArchiv WHERE shortcut LIKE 'tst%'");
            Exec("INSERT INTO TextArchiv (Company, modul, Form, shortcut, text) VALUES (1, 'Salg', 'Ordre', 'tst-other', 'Anden form')");
            try
            {
                using (var form = Open(new TextArchiv("Finans", "Kassekladde") { Text = "Faste tekster" }))
                {
                    Assert.DoesNotContain(form.dtRegister.Rows.Cast<DataRow>(), r => Convert.ToString(r["shortcut"]) == "tst-other");
                    DataRow row = form.dtRegister.NewRow();
                    row["shortcut"] = "tst-rente";
                    row["text"] = "Renter";
                    form.dtRegister.Rows.Add(row);
                    form.Save();
                }
                Assert.Equal("1|Finans|Kassekladde|Renter", Convert.ToString(Exec(
                    "SELECT CAST(Company AS varchar(10)) + '|' + modul + '|' + Form + '|' + text FROM TextArchiv WHERE shortcut = 'tst-rente'")));
            }
            finally
            {
                Exec("DELETE FROM TextArchiv WHERE shortcut LIKE 'tst%'");
            }
        }

        [Fact]
        public void Zip_code_screen_changes_a_code_by_its_old_key_deletes_it_and_the_city_lookup_follows()
        {
            Exec("DELETE FROM ZIP WHERE PostNr IN ('99901', '99902')");
            Exec("INSERT INTO ZIP (PostNr, [By], IsEnable) VALUES ('99901', 'Testby', 1)");
            try
            {
                using (var form = Open(new zipcodes { Text = "Byer / postnr" }))
                {
                    DataRow row = form.dtRegister.Rows.Cast<DataRow>().Single(r => Convert.ToString(r["PostNr"]) == "99901");
                    row["PostNr"] = "99902";
                    row["By"] = "Nyby";
                    form.Save();
                    Assert.Equal("Nyby", GlobalFunctionsFunc.GetCityByZipCode("99902"));
                    Assert.Equal("", GlobalFunctionsFunc.GetCityByZipCode("99901"));

                    form.gridRegister.ActiveRow = form.gridRegister.Rows.Single(r => Convert.ToString(r.Cells["PostNr"].Value) == "99902");
                    form.DeleteActiveRow();
                    form.Save();
                }
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM ZIP WHERE PostNr IN ('99901', '99902')")));
            }
            finally
            {
                Exec("DELETE FROM ZIP WHERE PostNr IN ('99901', '99902')");
            }
        }

        [Fact]
        public void Data_import_prompt_offers_every_import_type_but_the_removed_ones()
        {
            using (var prompt = new Prompt_data_import("Data import"))
            {
                prompt.RemoveImportTypeList = new System.Collections.Generic.List<ImportDefType>() { ImportDefType.ITengross };
                prompt.Show();
                Application.DoEvents();
                var offered = prompt.rdo_data_import.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => (int)i.DataValue).ToList();
                Assert.Contains((int)ImportDefType.FinancialAccounts, offered);
                Assert.DoesNotContain((int)ImportDefType.ITengross, offered);
                Assert.DoesNotContain((int)ImportDefType.UNDEFINED, offered);
            }
        }
    }
}
