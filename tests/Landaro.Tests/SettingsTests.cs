/*
 * Drives the program's settings screens against the shared test database. Each test first clears
 * its own rows, then opens a screen through MainFormHost as the menu dispatch does, edits its grid
 * or editors, saves, checks the stored rows with Exec, and deletes them again in a finally block.
 * Field and Tool reach private members by reflection, so that editor values and ribbon clicks can
 * be driven without a user. Dialogs that a save raises are answered through MainFormHost.OnDialog,
 * which a test sets only around the step that raises them and clears afterwards. The Database
 * collection keeps these tests from running in parallel with the other tests of that collection.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.ImportDef.Forms;
using Landaro.Utilities;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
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

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. It makes
        /// company 1 active, which is the Company value the assertions below expect, and it writes
        /// a fresh connection file that Dispose removes again.
        /// </summary>
        public SettingsTests()
        {
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
            DatabaseTests.WriteConnectionFile(_file, Conn);
        }

        public void Dispose() => File.Delete(_file);

        [Fact]
        public void Payment_terms_screen_saves_a_new_term_for_the_active_company()
        {
            // Clears leftovers from an earlier failed run, so that the scalar query below can only
            // find this test's row.
            Exec("DELETE FROM BETALBET WHERE Tekst = 'Netto 14 test'");
            try
            {
                using (var form = MainFormHost.Open<Betalingsbetingelser>("Settings", "Betalingsbetingelser", "", 1))
                {
                    // The new row sets no Company; the final query shows that the save fills it in
                    // from the active company.
                    DataRow row = form.dtRegister.NewRow();
                    row["Nr"] = 914;
                    row["Tekst"] = "Netto 14 test";
                    row["Dage"] = 14;
                    form.dtRegister.Rows.Add(row);
                    // Save is expected to report 1 for the single added row.
                    Assert.Equal(1, form.Save());
                    // The screen reads the table back after the save.
                    Assert.Contains(form.dtRegister.Rows.Cast<DataRow>(), r => Convert.ToString(r["Tekst"]) == "Netto 14 test");
                }
                // The values are joined into one string, so a single scalar result checks company,
                // number and days at once: 1, 914 and 14 give "1|914|14".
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
            // Seeds a text of another module and form (Salg/Ordre), which this screen must not
            // show.
            Exec("INSERT INTO TextArchiv (Company, modul, Form, shortcut, text) VALUES (1, 'Salg', 'Ordre', 'tst-other', 'Anden form')");
            try
            {
                using (var form = MainFormHost.Open<TextArchiv>("Settings", "Faste tekster", "", 1))
                {
                    // The seeded Salg/Ordre text is filtered out of the grid even though it
                    // belongs to company 1.
                    Assert.DoesNotContain(form.dtRegister.Rows.Cast<DataRow>(), r => Convert.ToString(r["shortcut"]) == "tst-other");
                    DataRow row = form.dtRegister.NewRow();
                    row["shortcut"] = "tst-rente";
                    row["text"] = "Renter";
                    form.dtRegister.Rows.Add(row);
                    // The return value of Save is not checked here; the query below checks what
                    // was stored instead.
                    form.Save();
                }
                // The new row carried only shortcut and text, so the company, module and form in
                // the result come from the screen itself.
                Assert.Equal("1|Finans|Kassekladde|Renter", Convert.ToString(Exec(
                    "SELECT CAST(Company AS varchar(10)) + '|' + modul + '|' + Form + '|' + text FROM TextArchiv WHERE shortcut = 'tst-rente'")));
            }
            finally
            {
                Exec("DELETE FROM TextArchiv WHERE shortcut LIKE 'tst%'");
            }
        }

        [Fact]
        public void Zip_code_screen_takes_a_typed_code_changes_it_by_its_old_key_deletes_it_and_the_city_lookup_follows()
        {
            Exec("DELETE FROM ZIP WHERE PostNr IN ('99901', '99902')");
            try
            {
                using (var form = MainFormHost.Open<zipcodes>("Settings", "Byer / postnr", "", 1))
                {
                    // The post code, the table's key, is a column the user types into (no identity).
                    Assert.False(form.gridRegister.DisplayLayout.Bands[0].Columns["PostNr"].Hidden);
                    // Added through the grid band rather than the DataTable, as when a user types
                    // a new line.
                    var added = form.gridRegister.DisplayLayout.Bands[0].AddNew();
                    added.Cells["PostNr"].Value = "99901";
                    added.Cells["By"].Value = "Testby";
                    form.Save();
                    // GetCityByZipCode reads the saved table, which shows that the save reached
                    // the database.
                    Assert.Equal("Testby", GlobalFunctionsFunc.GetCityByZipCode("99901"));

                    DataRow row = form.dtRegister.Rows.Cast<DataRow>().Single(r => Convert.ToString(r["PostNr"]) == "99901");
                    // Changing the key itself means the save has to find the stored row by its old
                    // code, 99901.
                    row["PostNr"] = "99902";
                    row["By"] = "Nyby";
                    form.Save();
                    Assert.Equal("Nyby", GlobalFunctionsFunc.GetCityByZipCode("99902"));
                    // Once the code has been renamed, the old code yields an empty city.
                    Assert.Equal("", GlobalFunctionsFunc.GetCityByZipCode("99901"));

                    // DeleteActiveRow acts on the grid's active row, so the row is made active
                    // first.
                    form.gridRegister.ActiveRow = form.gridRegister.Rows.Single(r => Convert.ToString(r.Cells["PostNr"].Value) == "99902");
                    form.DeleteActiveRow();
                    form.Save();
                }
                // After the delete and save, neither code is left in ZIP.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM ZIP WHERE PostNr IN ('99901', '99902')")));
            }
            finally
            {
                Exec("DELETE FROM ZIP WHERE PostNr IN ('99901', '99902')");
            }
        }

        /// <summary>
        /// Looks up an instance field by name, public or not. If the name is wrong, GetField
        /// returns null and the call ends in a NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        // Raises the screen's ribbon handler for a tool key, as a click on the tool does.
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        // "Landaro settings": the dispatch shows the settings screen for the active company and user 0 as a dialog; a
        // restricted user's screen is made as the dispatch makes it, with that user's id. The save ends with a
        // confirmation box, which the host closes.
        private static string SaveRoundingLimit(int user_id)
        {
            // Puts 37 into the rounding limit editor and presses the screen's save tool; both
            // paths below use this step.
            Action<Form> save = form =>
            {
                Field<UltraNumericEditor>(form, "tb_max_amount_to_round").Value = 37m;
                Tool(form, "save");
            };
            _ = MainFormHost.Main;   // its dialog closer closes the confirmation box
            if (user_id == 0)
            {
                // The started flag makes sure the save is queued only once, even if the handler
                // sees the same dialog again.
                bool started = false;
                MainFormHost.OnDialog = f =>
                {
                    // Returning false leaves any other form to the host.
                    if (!(f is Landaro.Shared_forms.landaro_settings_form)) return false;
                    // The save runs after this look, so that the host sees its confirmation box.
                    if (!started) { started = true; f.BeginInvoke(new Action(() => { save(f); f.Close(); })); }
                    return true;
                };
                // Open returns only after the queued action has saved and closed the dialog.
                try { MainFormHost.Open<Form>("Settings", "Landaro settings", "", 4); }
                finally { MainFormHost.OnDialog = null; }
                // Shows that the dialog was actually reached, so a missing settings row can't come
                // from the dialog never having opened.
                Assert.True(started);
            }
            else
                using (var form = new Landaro.Shared_forms.landaro_settings_form(GlobalVar.ActiveId, user_id) { Text = "Landaro opsætning", StartPosition = FormStartPosition.CenterScreen })
                {
                    form.Show();
                    // Lets the screen's load handlers run before the editor is set.
                    Application.DoEvents();
                    save(form);
                }
            // Returns the stored XML for company 1, or an empty string when no row exists, because
            // Convert.ToString of null or DBNull is empty.
            return Convert.ToString(Exec("SELECT ParmIniFile FROM Parameters WHERE ParmName = 'finance_settings' AND Company = 1"));
        }

        [Fact]
        public void Landaro_settings_screen_saves_the_finance_settings_of_the_company()
        {
            Exec("DELETE FROM Parameters WHERE ParmName = 'finance_settings' AND Company = 1");
            try
            {
                // Walks settings, general and max_amount_to_round under the root; if any element
                // is missing, Element returns null and the call throws.
                string stored = System.Xml.Linq.XElement.Parse(SaveRoundingLimit(0)).Element("settings").Element("general").Element("max_amount_to_round").Value;
                // Stored as the program writes and reads it back: in the culture it runs under.
                Assert.Equal(37m, decimal.Parse(stored));
            }
            finally
            {
                Exec("DELETE FROM Parameters WHERE ParmName = 'finance_settings' AND Company = 1");
            }
        }

        [Fact]
        public void Landaro_settings_screen_of_a_restricted_user_leaves_the_finance_settings_alone()
        {
            // Cleared first, so that the empty result can only come from this save having written
            // nothing.
            Exec("DELETE FROM Parameters WHERE ParmName = 'finance_settings' AND Company = 1");
            // A user id above 0 hides every group but inventory and production, and only visible groups are saved.
            Assert.Equal("", SaveRoundingLimit(5));
        }

        // "Brugere": the dispatch opens AppUsersForm; a new user with a password is saved, tied to a new employee
        // of the company, and then logs in.
        [Fact]
        public void Users_screen_creates_a_user_whose_password_then_logs_in()
        {
            // The server the program's entity connections and the login use, as the start sets it.
            var cs = new System.Data.SqlClient.SqlConnectionStringBuilder(Conn);
            // The login and the entity connections read the server and credentials from these
            // globals rather than from the connection string.
            GlobalVar.Datasource = cs.DataSource;
            GlobalVar.Database = cs.InitialCatalog;
            GlobalVar.DBUser_ID = cs.UserID;
            GlobalVar.DBPassword = cs.Password;
            // Employee rows go first, as they point at the user through user_id.
            Exec("DELETE FROM Medarbejder WHERE Username = 'tstbruger'");
            Exec("DELETE FROM AppUsers WHERE Loginname = 'tstbruger'");
            try
            {
                // Unlike the other screens, this one is opened with no company argument.
                using (var form = MainFormHost.Open<Landaro.Shared_forms.AppUsersForm>("Settings", "Brugere"))
                {
                    // The add tool starts a new user record, which the editors below are bound to.
                    Tool(form, "add");
                    foreach (var box in new[] { new[] { "tbAppUserLoginName", "tstbruger" }, new[] { "tbAppUserName", "Test Bruger" }, new[] { "TbxAppUserPassword", "hemmelig" } })
                    {
                        var editor = Field<UltraTextEditor>(form, box[0]);
                        editor.Text = box[1];
                        // Pushes the text into the bound record right away, since no focus change
                        // happens that would do it.
                        editor.DataBindings["Text"].WriteValue();
                    }
                    // The user has no employee in the company yet: the prompt that follows is answered by creating one.
                    MainFormHost.OnDialog = f =>
                    {
                        if (f is Prompt_select_employee prompt)
                        {
                            prompt.cbx_auto_create_employee.CheckState = CheckState.Checked;
                            prompt.DialogResult = DialogResult.OK;
                        }
                        else f.DialogResult = DialogResult.OK;
                        return true;
                    };
                    try { Tool(form, "save"); }
                    finally { MainFormHost.OnDialog = null; }
                }
                // Exactly one employee of company 1 must be linked to the new user.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Medarbejder m JOIN AppUsers a ON a.Id = m.user_id WHERE a.Loginname = 'tstbruger' AND m.Company = 1")));

                using (var login = new UserLogin.LoginForm())
                {
                    login.Show();
                    Application.DoEvents();
                    // Picks the new user by Id from the list the login form loaded when it was
                    // shown; Find returns null if the user is absent, and then this line throws.
                    Field<Infragistics.Win.UltraWinGrid.UltraCombo>(login, "CbLoginUsers").Value = login.AppUserList.Find(u => u.LoginName == "tstbruger").Id;
                    Field<UltraTextEditor>(login, "TbxLoginPassword").Text = "hemmelig";
                    Field<Button>(login, "buLogin").PerformClick();
                    // An OK result means the stored password matched the one typed in.
                    Assert.Equal(DialogResult.OK, login.DialogResult);
                    Assert.Equal("tstbruger", login.LoginName);
                }
            }
            finally
            {
                Exec("DELETE FROM Medarbejder WHERE Username = 'tstbruger'");
                Exec("DELETE FROM AppUsers WHERE Loginname = 'tstbruger'");
            }
        }
    }
}
