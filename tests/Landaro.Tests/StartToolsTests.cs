/*
 * Opens screens through the main form's toolbar and status-bar handlers and inspects each one
 * through MainFormHost.OnDialog, which hands every modal dialog to a callback that reads private
 * controls and then closes it. Tool wraps that hook so that each form instance reaches the
 * callback once. Later reports of the same form return true without being asked again. Tests set
 * up rows, run the tool, assert on what the screen showed or on the globals, then restore rows and
 * the active company in finally. Choose and AfterFilterPass are internal so that other tests can
 * answer the company list the same way.
 */
using System;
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
    // The main form's toolbar and status-bar tools that open screens (MainformLandaro.ultraToolbarsManager1_ToolClick): licence information (System "Licensoplysninger"),
    // GDPR, NemHandel sign-up, the mailbox and the company switch.
    [Collection("Database")]
    public class StartToolsTests
    {
        /// <summary>
        /// Looks the field up on the object's runtime type, public or not, so it works on the
        /// opened screens as well as on the main form.
        /// </summary>
        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Only private or other non-public instance methods of the object's runtime type are
        /// found.
        /// </summary>
        private static void Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        // Clicks a tool of the main form's toolbar; dialog sees each modal dialog that opens meanwhile (false: closed).
        // (The main form is taken once by each test: MainFormHost.Main sets company 1 again.)
        private static void Tool(MainformLandaro main, string key, Func<Form, bool> dialog)
        {
            var seen = new System.Collections.Generic.HashSet<Form>();
            // HashSet.Add returns false for a form already seen, so the callback runs only the
            // first time; later reports of the form return true.
            MainFormHost.OnDialog = f => !seen.Add(f) || dialog(f);
            // finally clears the hook even when the handler throws.
            try { Call(main, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(main, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key))); }
            finally { MainFormHost.OnDialog = null; }
        }

        [Fact]
        public void Licence_information_shows_no_licence_without_a_key_and_rebuilds_the_menu()
        {
            var main = MainFormHost.Main;
            Shared_forms.LicenseAboInfo shown = null;
            string holder = null, key = null, keys = null;
            bool closedByKey = false;
            try
            {
                Tool(main, "licensoplysninger", f =>
                {
                    if (!(f is Shared_forms.LicenseAboInfo info)) return false;
                    shown = info;
                    // FillLicense(false) is called directly before the licence fields are read.
                    Call(info, "FillLicense", false);
                    holder = Field<UltraTextEditor>(info, "tbLicenseHolder").Text;
                    key = Field<UltraTextEditor>(info, "tbSerieNumber").Text;
                    // The keys its ribbon shows; its close key closes it.
                    keys = string.Join("|", new[] { "updatelicense", "exitform" }.Where(k => RibbonKeysTests.Shown(info, k) != null));
                    // FormClosing records that the screen began to close; Close afterwards ends
                    // the dialog in any case.
                    info.FormClosing += (s, e) => closedByKey = true;
                    RibbonKeysTests.Shown(info, "exitform")?.PerformClick();
                    info.Close();
                    return true;
                });
            }
            // After the screen the status bar reads the file version of the entry assembly, which the test
            // runner's domain has none of; the menu is built before it.
            catch (TargetInvocationException e) when (e.InnerException is NullReferenceException && e.InnerException.StackTrace.Contains("MyAssemblyInfo")) { }

            Assert.NotNull(shown);
            Assert.Equal("updatelicense|exitform", keys);
            Assert.True(closedByKey);
            // The licence stays in force: with no key nothing of a licence is filled in.
            Assert.Equal("", holder);
            Assert.Equal("", key);
            var menu = Field<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar>(main, "TelneDexMenuCtrl");
            // The rebuilt menu has its Sales group again.
            Assert.True(menu.Groups.Exists("Sales"));
        }

        [Fact]
        public void Gdpr_asks_a_user_who_has_not_accepted_and_only_shows_it_to_one_who_has()
        {
            var main = MainFormHost.Main;
            try
            {
                // Both cases run against the same user row: first not accepted, then accepted.
                foreach (bool accepted in new[] { false, true })
                {
                    // NULL stands for not accepted, 1 for accepted.
                    Exec("UPDATE AppUsers SET AcceptGDPR = " + (accepted ? "1" : "NULL") + " WHERE Id = 1");
                    bool? buttons = null, okBefore = null, okAfter = null;
                    Tool(main, "gdpr", f =>
                    {
                        if (!(f is Landaro.Functions.AcceptGDPR gdpr)) return false;
                        buttons = Field<Control>(gdpr, "pnl_btn").Visible;
                        var ok = Field<Control>(gdpr, "buOk");
                        okBefore = ok.Enabled;
                        // Ticks the box as a user would; OK is read before and after the tick.
                        gdpr.cb_doublecheck.Checked = true;
                        okAfter = ok.Enabled;
                        gdpr.Close();
                        return true;
                    });
                    // The button panel shows only while the user has not accepted.
                    Assert.Equal(!accepted, buttons);
                    // OK is given only once the user has ticked the box.
                    Assert.False(okBefore);
                    Assert.True(okAfter);
                }
            }
            finally { Exec("UPDATE AppUsers SET AcceptGDPR = NULL WHERE Id = 1"); }
        }

        [Fact]
        public void NemHandel_sign_up_is_filled_from_the_company_and_its_contact_person()
        {
            var main = MainFormHost.Main;
            // A company employee with a first and last name to serve as the contact person.
            int person = Convert.ToInt32(Exec("INSERT INTO Medarbejder (Company, Username, Name, IsActive, first_name, last_name) VALUES (1, 'kontakt917', 'Kontakt', 1, 'Karen', 'Kontakt'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            try
            {
                Exec("UPDATE FIRMINFO SET contact_person = " + person + " WHERE Company = 1");
                // The screen's company data comes from the in-memory copy, so it is reloaded after
                // the update, and again in finally after the reset.
                Landaro.Functions.UpdInMemoryLists.upd_CompanyInfo(true);
                string name = null, vat = null, contact = null, mail = null;
                Tool(main, "nemhandelsignup", f =>
                {
                    if (!(f is Shared_forms.NemHandelSignUp signUp)) return false;
                    name = Field<UltraTextEditor>(signUp, "TbxCompanyName").Text;
                    vat = Field<UltraTextEditor>(signUp, "TbxVatNo").Text;
                    contact = Field<UltraTextEditor>(signUp, "TbxContact").Text;
                    mail = Field<UltraTextEditor>(signUp, "TbxEmail").Text;
                    signUp.Close();
                    return true;
                });
                Assert.Equal("Demo ApS", name);
                Assert.Equal("12345678", vat);
                Assert.Equal("info@demo.example", mail);
                // The contact is built from the first and last name, separated by a space.
                Assert.Equal("Karen Kontakt", contact);
            }
            finally
            {
                Exec("UPDATE FIRMINFO SET contact_person = NULL WHERE Company = 1; DELETE FROM Medarbejder WHERE Id = " + person);
                Landaro.Functions.UpdInMemoryLists.upd_CompanyInfo(true);
            }
        }

        [Fact]
        public void Mailbox_lists_the_queue_by_status_and_moves_a_failed_mail_back_to_waiting()
        {
            // A mail with status 3 that is expected in the failed grid; once moved back, its
            // status is 0.
            int id = Convert.ToInt32(Exec("INSERT INTO MailService_queue (Company, status, mailform_id, came_from, note, c_by, c_date) VALUES (1, 3, 0, 'Test 917', 'fejl', 1, GETDATE()); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            var main = MainFormHost.Main;
            Landaro.MailService.MailBox box = null;
            try
            {
                // The MailBox panel opens the mailbox as an MDI child, not a dialog, so after
                // DoEvents the newest MailBox child is taken.
                Call(main, "statusbar1_ButtonClick", main.statusbar1, new Infragistics.Win.UltraWinStatusBar.PanelEventArgs(main.statusbar1.Panels["MailBox"]));
                Application.DoEvents();
                box = main.MdiChildren.OfType<Landaro.MailService.MailBox>().Last();

                UltraGrid Grid(string name) => Field<UltraGrid>(box, name);
                // Tells whether the named grid has a row with this mail's id.
                bool Lists(string grid) => Grid(grid).Rows.Cast<UltraGridRow>().Any(r => Convert.ToInt32(r.Cells["id"].Value) == id);
                Assert.True(Lists("grid_bad"));
                Assert.False(Lists("grid_waiting"));

                // The failed tab, the mail's row, and its context menu's "Venter".
                var tabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(box, "tab_control_mailbox");
                // Index 2 is the third tab, the one holding grid_bad.
                tabs.SelectedTab = tabs.Tabs[2];
                // Activating the row makes it the one that waiting_Click acts on.
                Grid("grid_bad").Rows.Cast<UltraGridRow>().First(r => Convert.ToInt32(r.Cells["id"].Value) == id).Activate();
                Call(box, "waiting_Click", box, EventArgs.Empty);

                Assert.Equal(0, Convert.ToInt32(Exec("SELECT status FROM MailService_queue WHERE id = " + id)));
                Assert.True(Lists("grid_waiting"));
                Assert.False(Lists("grid_bad"));
            }
            finally
            {
                box?.Close();
                Exec("DELETE FROM MailService_queue WHERE id = " + id);
            }
        }

        [Fact]
        public void Choose_company_switches_the_active_company_its_year_and_status_bar()
        {
            var main = MainFormHost.Main;
            // A new company with company info, an open account year from July to June, and an
            // employee row for user 1.
            int company = Convert.ToInt32(Exec("INSERT INTO Companies (NAME) VALUES ('Skift 917 ApS'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            Exec("INSERT INTO FIRMINFO (Company, Navn, Valuta) VALUES (" + company + ", 'Skift 917 ApS', 'DKK')");
            Exec("INSERT INTO AccountYear (Company, StartDate, EndDate, ClosedYear) VALUES (" + company + ", '2025-07-01', '2026-06-30', 0)");
            Exec("INSERT INTO Medarbejder (Company, Username, Name, IsActive, user_id) VALUES (" + company + ", 'admin', 'Administrator', 1, 1)");
            // Saved so finally can put the year back along with company 1.
            string fromYear = GlobalVar.FromYear;
            try
            {
                Tool(main, "vælgregnskab", Choose(company));

                Assert.Equal(company, GlobalVar.ActiveId);
                Assert.Equal("Skift 917 ApS", GlobalVar.ActiveCompanyName);
                // FromYear takes the start date of the new company's account year.
                Assert.Equal(new DateTime(2025, 7, 1), Convert.ToDateTime(GlobalVar.FromYear));
                Assert.Equal("Regnskab: Skift 917 ApS", main.statusbar1.Panels["Company"].Text);
                Assert.Equal("Skift 917 ApS", Landaro.Functions.InMemoryLists.CompanyInfo().Navn);

                // Cancelling the list, or choosing the company already active, leaves everything as it is.
                main.statusbar1.Panels["Company"].Text = "uændret";
                // Neither a cancelled list nor choosing the same company again may touch the
                // marked panel text.
                Tool(main, "vælgregnskab", Choose(null));
                Tool(main, "vælgregnskab", Choose(company));
                Assert.Equal(company, GlobalVar.ActiveId);
                Assert.Equal("uændret", main.statusbar1.Panels["Company"].Text);
            }
            finally
            {
                // Switches back through the tool so company 1's data is reloaded; the id and the
                // year are then set directly as well.
                if (GlobalVar.ActiveId != 1) Tool(main, "vælgregnskab", Choose(1));
                GlobalVar.ActiveId = 1;
                GlobalVar.FromYear = fromYear;
                Exec("DELETE FROM Medarbejder WHERE Company = " + company + "; DELETE FROM AccountYear WHERE Company = " + company
                    + "; DELETE FROM FIRMINFO WHERE Company = " + company + "; DELETE FROM Companies WHERE id = " + company);
            }
            // Checked after cleanup, so it confirms that company 1's data is active again.
            Assert.Equal(1, GlobalVar.ActiveId);
            Assert.Equal("Demo ApS", Landaro.Functions.InMemoryLists.CompanyInfo().Navn);
        }

        // Agrees to close the open windows (earlier tests leave some), then answers the company list with the
        // company id (OK), or cancels it with none.
        internal static Func<Form, bool> Choose(int? company) => f =>
        {
            // The dialog asking to close the open windows is recognised by its title and answered
            // Yes.
            if (f.Text == "www.landaro.example")
            {
                f.DialogResult = DialogResult.Yes;
                return true;
            }
            // Handled only when a company id is given; otherwise false leaves the list unanswered.
            if (f is GlobalFormLib.SelectSearchFromGridForm_3 search && company.HasValue)
            {
                AfterFilterPass(search);
                // First throws if the company is not among the rows.
                search.gridValgFrom.Rows.Cast<UltraGridRow>().First(r => Convert.ToInt32(r.Cells["id"].Value) == company.Value).Activate();
                search.DialogResult = DialogResult.OK;
                return true;
            }
            return false;
        };

        // The list runs its own filter pass 200 ms after it opens (its search option is set), which activates its first
        // row again: a row is picked after that pass (the list is handed back), as a user would.
        internal static GlobalFormLib.SelectSearchFromGridForm_3 AfterFilterPass(GlobalFormLib.SelectSearchFromGridForm_3 search)
        {
            // The list's private assistant field raises Idled when the filter pass has run.
            var assistant = (GlobalFormLib.TypeAssistant_3)typeof(GlobalFormLib.SelectSearchFromGridForm_3).GetField("assistant", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(search);
            bool passed = false;
            assistant.Idled += (s, e) => passed = true;
            // Pumps messages every 20 ms for up to 3 s, and returns even if the pass never came.
            for (var until = DateTime.Now.AddSeconds(3); !passed && DateTime.Now < until; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
            return search;
        }
    }
}

