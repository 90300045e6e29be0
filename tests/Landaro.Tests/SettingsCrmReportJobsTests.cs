using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Settings and CRM jobs not covered elsewhere (the Egne report list in ReportsTests): the CRM
    // activity save, each opened through the main form's dispatch, run through the screen's ribbon and read back.
    [Collection("Database")]
    public class SettingsCrmReportJobsTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        private static void Type(Control editor, string text)
        {
            editor.Text = text;
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        // "CRM Aktiviteter": an activity added for a contact picked from the search list and saved is stored for
        // the contact, the active company and the logged-in employee.
        [Fact]
        public void Crm_activity_added_for_a_picked_contact_is_saved()
        {
            MainFormHost.Main.ToString();
            int employee = GlobalVar._CurrentMedarbejderId;
            GlobalVar._CurrentMedarbejderId = Landaro.Functions.GlobalFunctionsFunc.GetMedarbejderId();
            int contact = Convert.ToInt32(Exec("INSERT INTO CRMContacts (Company, Name, Address1, City, DebtorNo, Valuta) VALUES (1, 'SC-Kontakt', 'Vej 1', 'Byen', 'SC-D1', 'DKK'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            MainFormHost.OnDialog = f =>
            {
                if (!(f is GlobalFormLib.SelectSearchFromGridForm_3 search)) return false;
                search.gridValgFrom.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == contact).Activate();
                search.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Landaro.CRM.CRMActivitys>("Crm", "CRM Aktiviteter", "", 0))
                {
                    Tool(form, "add");
                    Type(Field<Control>(form, "tbTekst"), "Tilbud på service");
                    Tool(form, "save");
                }
                Assert.Equal("SC-Kontakt|SC-D1|1|" + GlobalVar._CurrentMedarbejderId, Convert.ToString(Exec(
                    "SELECT Firma + '|' + DebitorNr + '|' + CAST(Company AS varchar(10)) + '|' + CAST(MedarbejderId AS varchar(10)) FROM CRMActivitys WHERE CrmContactsId = @c",
                    new System.Data.SqlClient.SqlParameter("@c", contact))));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                GlobalVar._CurrentMedarbejderId = employee;
                Exec("DELETE FROM CRMActivitys WHERE CrmContactsId = @c; DELETE FROM CRMContacts WHERE id = @c", new System.Data.SqlClient.SqlParameter("@c", contact));
            }
        }

        // The add rests on a logged-in employee and a picked contact: with the contact search cancelled, or with no
        // employee (then no search opens), no activity is added.
        [Fact]
        public void Crm_activity_is_not_added_without_a_picked_contact_or_an_employee()
        {
            MainFormHost.Main.ToString();
            int employee = GlobalVar._CurrentMedarbejderId;
            var searches = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f => { if (f is GlobalFormLib.SelectSearchFromGridForm_3) searches.Add(f); return false; };
            try
            {
                GlobalVar._CurrentMedarbejderId = Landaro.Functions.GlobalFunctionsFunc.GetMedarbejderId();
                using (var form = MainFormHost.Open<Landaro.CRM.CRMActivitys>("Crm", "CRM Aktiviteter", "", 0))
                {
                    var activities = Field<System.Data.DataSet>(form, "_dsCRMActivitys").Tables["CRMActivitys"];
                    int rows = activities.Rows.Count;
                    Tool(form, "add");
                    Assert.Single(searches);
                    Assert.Equal(rows, activities.Rows.Count);

                    GlobalVar._CurrentMedarbejderId = 0;
                    Tool(form, "add");
                    Assert.Single(searches);
                    Assert.Equal(rows, activities.Rows.Count);
                }
            }
            finally
            {
                MainFormHost.OnDialog = null;
                GlobalVar._CurrentMedarbejderId = employee;
            }
        }

        // "Firmaoplysninger": the company data screen opens modally; the company name and homepage edited and saved
        // (its question answered Yes) are written to the company info and the company, and the main form's status bar
        // follows; a later edit cancelled shows the saved name again; the screen opened again shows the e-mail and the
        // homepage, bound to the company info.
        [Fact]
        public void Company_data_saved_renames_the_company_and_the_status_bar_follows_and_a_cancelled_edit_is_undone()
        {
            MainformLandaro main = MainFormHost.Main;
            string name = GlobalVar.ActiveCompanyName, valuta = GlobalVar.ActiveStdValuta;
            int moms = GlobalVar.ActiveStdMomsKode;
            System.Drawing.Color color = GlobalVar.ActiveColor;
            object settings = Exec("SELECT settings FROM FIRMINFO WHERE Company = 1"), colorInt = Exec("SELECT color FROM FIRMINFO WHERE Company = 1");
            var questions = new System.Collections.Generic.List<string>();
            var asked = new System.Collections.Generic.HashSet<Form>();
            Timer drive = null, check = null;
            Form first = null;
            string shownAfterCancel = null, shownAgain = null;
            bool reloaded = false;
            MainFormHost.Errors.Clear();
            // The screen's modal loop runs on the test thread; a timer of the test's own edits and saves in it.
            MainFormHost.OnDialog = f =>
            {
                if (f is Firmaoplysninger data)
                {
                    // Opened again: once no message box is open over it, what the e-mail and homepage fields show and
                    // how many bindings each holds.
                    if (first != null && data != first && check == null)
                    {
                        check = new Timer { Interval = 50 };
                        check.Tick += (s, e) =>
                        {
                            if (Application.OpenForms.Cast<Form>().Any(o => o.GetType().Name == "MessageBoxForm")) return;
                            check.Stop();
                            shownAgain = string.Join("|", new[] { "tbEmail", "tbHomepage" }.Select(n => Field<Control>(data, n))
                                .Select(c => c.Text + ":" + c.DataBindings.Count));
                            data.Close();
                        };
                        check.Start();
                    }
                    if (first == null)
                    {
                        first = data;
                        drive = new Timer { Interval = 50 };
                        drive.Tick += (s, e) =>
                        {
                            drive.Stop();
                            try
                            {
                                Tool(data, "edit");
                                Type(Field<Control>(data, "eNavn"), "SC Firma");
                                Type(Field<Control>(data, "tbHomepage"), "www.sc.example");
                                Tool(data, "save");
                                // An edit cancelled: the fields are bound again and show the saved values.
                                Tool(data, "edit");
                                Type(Field<Control>(data, "eNavn"), "SC Fortrudt");
                                Tool(data, "cancel");
                                shownAfterCancel = Field<Control>(data, "eNavn").Text;
                            }
                            catch (TargetInvocationException ex) { MainFormHost.Errors.Add(ex.InnerException); }
                            finally { data.Close(); }
                        };
                        drive.Start();
                    }
                    return true;
                }
                if (f.GetType().Name != "MessageBoxForm") return false;
                if (asked.Add(f)) questions.Add(f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                // The colour's message box, shown while the screen opened again loads its record: the screen is
                // reloaded meanwhile (its cancel key), as a driver's timer may do while the box is open.
                if (first != null && !reloaded && Application.OpenForms.OfType<Firmaoplysninger>().FirstOrDefault(o => o != first) is Firmaoplysninger loading)
                {
                    reloaded = true;
                    try { Tool(loading, "cancel"); }
                    catch (TargetInvocationException ex) { MainFormHost.Errors.Add(ex.InnerException); }
                }
                f.DialogResult = DialogResult.Yes;
                return true;
            };
            try
            {
                MainFormHost.Open<Form>("Settings", "Firmaoplysninger", "", 0);
                // The save's question (Yes/No) came, its failure message (OK) did not.
                Assert.Contains("www.vendor.example: Yes No", questions);
                Assert.DoesNotContain("www.vendor.example: OK", questions);
                Assert.Equal("SC Firma|SC Firma", Convert.ToString(Exec("SELECT f.Navn + '|' + c.NAME FROM FIRMINFO f JOIN Companies c ON c.id = f.Company WHERE f.Company = 1")));
                Assert.Equal("Firma: SC Firma", main.statusbar1.Panels["Company"].Text);
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal("SC Firma", shownAfterCancel);

                MainFormHost.Open<Form>("Settings", "Firmaoplysninger", "", 0);
                Assert.True(reloaded);
                Assert.Equal("info@demo.example:1|www.sc.example:1", shownAgain);
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                drive?.Dispose();
                check?.Dispose();
                Exec("UPDATE FIRMINFO SET Navn = 'Demo ApS', Homepage = NULL, settings = @s, color = @c WHERE Company = 1; UPDATE Companies SET NAME = 'Demo ApS' WHERE id = 1",
                    new System.Data.SqlClient.SqlParameter("@s", settings ?? DBNull.Value) { SqlDbType = System.Data.SqlDbType.NVarChar },
                    new System.Data.SqlClient.SqlParameter("@c", colorInt ?? DBNull.Value) { SqlDbType = System.Data.SqlDbType.Int });
                Landaro.Parameters.company_settings.set_settings(1);
                Landaro.Functions.UpdInMemoryLists.upd_CompanyInfo(true);
                main.statusbar1.Panels["Company"].Text = "Firma: Demo ApS";
                GlobalVar.ActiveCompanyName = name; GlobalVar.ActiveStdValuta = valuta; GlobalVar.ActiveStdMomsKode = moms; GlobalVar.ActiveColor = color;
            }
        }

        // "Integration": a setting edited on the integration screen and saved (its question answered Yes) is written
        // to the company's settings; answered No, nothing is written.
        [Theory]
        [InlineData(DialogResult.Yes)]
        [InlineData(DialogResult.No)]
        public void Integration_screen_saves_the_company_settings_only_when_confirmed(DialogResult answer)
        {
            MainFormHost.Main.ToString();
            Landaro.Parameters.company_settings.set_settings(1);
            object settings = Exec("SELECT settings FROM FIRMINFO WHERE Company = 1");
            MainFormHost.OnDialog = f =>
            {
                if (f.GetType().Name != "MessageBoxForm") return false;
                f.DialogResult = answer;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Landaro.Shared_forms.all_modules.Integration>("Settings", "Integration", "", 4))
                {
                    Tool(form, "edit");
                    Field<Control>(form, "TbxLandaroClockingApiKey").Text = "SC-KEY";
                    Tool(form, "save");
                }
                Assert.Equal(answer == DialogResult.Yes, Convert.ToString(Exec("SELECT settings FROM FIRMINFO WHERE Company = 1"))
                    .Contains("<landaro_clocking_api_key>SC-KEY</landaro_clocking_api_key>"));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec("UPDATE FIRMINFO SET settings = @s WHERE Company = 1", new System.Data.SqlClient.SqlParameter("@s", settings ?? DBNull.Value) { SqlDbType = System.Data.SqlDbType.NVarChar });
                Landaro.Parameters.company_settings.set_settings(1);
            }
        }
    }
}
