/*
 * Opens screens through the main form's menu dispatch in the shared test host and checks what they
 * store or show. The cases are terminal keys with the terminal program moved away, the CRM type
 * registers and service-type register through add and save, and a new CRM contact with a job title
 * and keyword. They also cover a contact's activity with its order, and a keyword refresh after a
 * row vanished. Helpers read private fields by reflection and press toolbar keys, and the host's
 * dialog hook decides which dialogs get answered and is reset in finally blocks. The constructor
 * empties the host's captured errors and dialogs, so each test's assertions see only its own.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The keys of PosMenuClicked (the payment terminal, 001 MainformLandaro.PosMenuClicked), CrmMenuClicked (the CRM type
    // registers, MainformLandaro.CrmMenuClicked) and WorkOrderMenuClicked ("Service typer", MainformLandaro.WorkOrderMenuClicked) that the other
    // tests leave, each opened through the main form's dispatch.
    [Collection("Database")]
    public class PosCrmServiceJobsTests
    {
        /// <summary>
        /// Reads an instance field of any visibility declared on the runtime type by name; an
        /// unknown name makes GetField return null and GetValue throw, and private fields of base
        /// classes are not found this way.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Presses a toolbar key through the helper of the inventory tests.
        /// </summary>
        private static void Tool(Form form, string key) => InventoryJobsTests.Press(form, key);

        // A register screen's add, its text typed into the bound box (written to the row as on leaving it), save.
        private static void AddAndSave(Form form, string box, string text)
        {
            Assert.NotNull(form);
            Tool(form, "add");
            // The box is found by its field name, and its first binding is used, so it needs at
            // least one.
            Control editor = Field<Control>(form, box);
            editor.Text = text;
            editor.DataBindings[0].WriteValue();
            Tool(form, "save");
        }

        // Runs a terminal key and returns the texts of the messages it showed.
        private static List<string> RunTerminalKey(string key)
        {
            // Records each dialog's private msgbox_text field, an empty string when the field or
            // value is missing, and returns false so no dialog is answered.
            var messages = new List<string>();
            MainFormHost.OnDialog = f =>
            {
                messages.Add(Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f)));
                return false;
            };
            // The hook is cleared even when opening the key throws.
            try { MainFormHost.Open<Form>("Pos", key, "", 3); }
            finally { MainFormHost.OnDialog = null; }
            return messages;
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test: the main form
        /// is fetched first, then the captured lists are emptied.
        /// </summary>
        public PosCrmServiceJobsTests()
        {
            var main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        // No terminal program on the machine (the one that appSettings DkExePath names moved away) and no reply: the key
        // runs through, shows nothing and stores no receipt.
        [Theory]
        [InlineData("Terminal administration")]
        [InlineData("Terminal åben")]
        [InlineData("Terminal luk")]
        [InlineData("Terminal luk nulstil")]
        public void Terminal_key_without_the_terminal_shows_nothing_and_stores_no_receipt(string key)
        {
            // Counts stored receipts beforehand so the check is that no row was added, not that
            // the table is empty.
            int before = Convert.ToInt32(Exec("SELECT COUNT(*) FROM PosBonPayData"));
            // The terminal program's path is the DkExePath setting joined to the program folder;
            // it gets a .away suffix and is renamed back in finally even when the key fails.
            string terminal = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, System.Configuration.ConfigurationManager.AppSettings["DkExePath"]);
            System.IO.File.Move(terminal, terminal + ".away");
            try { Assert.Empty(RunTerminalKey(key)); }
            finally { System.IO.File.Move(terminal + ".away", terminal); }
            // Besides no messages, the host must have caught no error.
            Assert.Empty(MainFormHost.Errors);
            Assert.Equal(before, Convert.ToInt32(Exec("SELECT COUNT(*) FROM PosBonPayData")));
        }

        /// <summary>
        /// Each row gives the menu key, the private text box to type in, the table the register
        /// saves to and that table's text column; two keys share the box name tbActivityType.
        /// </summary>
        [Theory]
        [InlineData("CRM Aktivitetstyper", "tbActivityType", "CRMActivityType", "TypeText")]
        [InlineData("CRM Handlingstyper", "tbActionType", "CRMActionTypes", "Text")]
        [InlineData("CRM Nøgleord", "tbKeyWord", "CRMKeywords", "CrmKeyWord")]
        [InlineData("CRM Jobbeskrivelse", "tbActivityType", "job_title", "job_title")]
        public void Crm_type_register_adds_a_type_and_saves_it_for_the_active_company(string key, string box, string table, string column)
        {
            // Removes any marker row left behind so the single-value query below reads this run's
            // row.
            Exec($"DELETE FROM {table} WHERE {column} = 'PC Messe'");
            try
            {
                using (var form = MainFormHost.Open<Form>("Crm", key, "", 4))
                    AddAndSave(form, box, "PC Messe");
                Assert.Empty(MainFormHost.Errors);
                // The saved marker row must carry company 1, the active company.
                Assert.Equal(1, Convert.ToInt32(Exec($"SELECT Company FROM {table} WHERE {column} = 'PC Messe'")));
            }
            finally { Exec($"DELETE FROM {table} WHERE {column} = 'PC Messe'"); }
        }

        // "CRM kontakter": a new contact (a blank lead) saved with the job title picked for it, then a keyword ticked on it,
        // which is linked to the contact at once.
        [Fact]
        public void Crm_contact_added_keeps_its_job_title_and_a_ticked_keyword()
        {
            // Removes keyword links before contacts, and contacts before the keyword and job title
            // they refer to.
            const string clean = "DELETE FROM CRMContactsKeywords WHERE CRMContactsID IN (SELECT id FROM CRMContacts WHERE Name = 'PC Kontakt');"
                + " DELETE FROM CRMContacts WHERE Name = 'PC Kontakt'; DELETE FROM CRMKeywords WHERE CrmKeyWord = 'PC Messe'; DELETE FROM job_title WHERE job_title = 'PC Indkøber'";
            Exec(clean);
            // The user's own type registers: a keyword and a job title.
            Exec("INSERT INTO CRMKeywords (Company, ActiveNow, CrmKeyWord, DefaultInGrid) VALUES (1, 1, 'PC Messe', 1); INSERT INTO job_title (Company, job_title) VALUES (1, 'PC Indkøber')");
            // The new job title's and keyword's ids, which the final join must find on the
            // contact.
            int title = Convert.ToInt32(Exec("SELECT id FROM job_title WHERE job_title = 'PC Indkøber'"));
            int keyword = Convert.ToInt32(Exec("SELECT id FROM CRMKeywords WHERE CrmKeyWord = 'PC Messe'"));
            // The kind of contact asked for: a lead (Emne).
            MainFormHost.OnDialog = f =>
            {
                // Only the create-contact dialog is answered, with the first contact type and OK;
                // any other is left to the host.
                if (!(f is Landaro.CreateCrmContact create)) return false;
                create.cbContactType.SelectedIndex = 0;
                create.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Landaro.CRM.CRMContacts>("Crm", "CRM kontakter", "", 1))
                {
                    Tool(form, "add");
                    // Removed right after add so no later dialog is answered as a contact type.
                    MainFormHost.OnDialog = null;
                    foreach (var edit in new[] { Field<Control>(form, "tbNavn"), Field<Control>(form, "cb_job_title_id") })
                    {
                        // The combo box gets the job title's text, and every binding of both
                        // controls is written so the row takes the values without leaving the
                        // controls.
                        edit.Text = edit.Name == "tbNavn" ? "PC Kontakt" : "PC Indkøber";
                        foreach (Binding b in edit.DataBindings) b.WriteValue();
                    }
                    Tool(form, "save");
                    // The contact clicked in the list shows its keywords.
                    var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridCrm");
                    grid.Rows.Single(r => Convert.ToString(r.Cells["Name"].Value) == "PC Kontakt").Activate();
                    // The selection handler is invoked by reflection after the row is activated,
                    // with row-selection event arguments, so the keyword list is loaded for this
                    // contact.
                    form.GetType().GetMethod("gridCrm_AfterSelectChange", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { grid, new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow)) });
                    var keywords = Field<CheckedListBox>(form, "lbcMemberGroups");
                    keywords.SelectedIndex = keywords.Items.IndexOf("PC Messe");
                    keywords.SetItemChecked(keywords.SelectedIndex, true);
                }
                Assert.Empty(MainFormHost.Errors);
                // The join yields a row only when a keyword link exists; the text pairs the
                // contact's job title id with the linked keyword id.
                Assert.Equal(title + "|" + keyword, Convert.ToString(Exec("SELECT CAST(c.job_title_id AS varchar(10)) + '|' + CAST(k.KeywordID AS varchar(10))"
                    + " FROM CRMContacts c JOIN CRMContactsKeywords k ON k.CRMContactsID = c.id WHERE c.Name = 'PC Kontakt' AND c.Company = 1")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(clean);
            }
        }

        // "CRM kontakter": a contact with one activity that has an order; the contact clicked, Menu → Aktiviteter opens with
        // that activity selected, its order listed and Opret faktura on, and a double-click on the order opens it in Salgsordre.
        [Fact]
        public void Contact_with_one_activity_lists_its_order_and_opens_it_with_a_double_click()
        {
            // An instance of the posting tests is created for its setup and disposed in finally.
            var setup = new PostingTests();
            Functions.InMemoryLists.Customers(true);
            int employee = GlobalVar._CurrentMedarbejderId;
            // The current employee id is replaced by the looked-up one for the activity row and
            // restored in finally.
            GlobalVar._CurrentMedarbejderId = Functions.GlobalFunctionsFunc.GetMedarbejderId();
            // The user's own contact for customer PT-D1, its one activity and the activity's order, as the screens store them.
            int contact = Convert.ToInt32(Exec("INSERT INTO CRMContacts (Company, Name, Address1, City, DebtorNo, Valuta) VALUES (1, 'PC Kontakt', 'Vej 1', 'Byen', 'PT-D1', 'DKK'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            int activity = Convert.ToInt32(Exec("INSERT INTO CRMActivitys (Company, MedarbejderId, CreatedBy, CrmContactsId, Firma, DebitorNr, Valuta, Afsluttet, AnsIndtaegt, Faktisksalg, Ialt, Fastpris, Sansynlighed, Klasse, Followup, AnsSlut, Created)"
                + " VALUES (1, @m, @m, @c, 'PC Kontakt', 'PT-D1', 'DKK', 0, 0, 0, 0, 0, 50, 0, @d, @d, @d); SELECT CAST(SCOPE_IDENTITY() AS int)",
                new SqlParameter("@c", contact), new SqlParameter("@m", GlobalVar._CurrentMedarbejderId), new SqlParameter("@d", DateTime.Today.AddDays(7))));
            // The temporary order header carries the contact id in hvd_id and the activity id in
            // hvd_id_tmp.
            int order = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn, Valuta, Kurs, Subtotal, BundRabatPct, Fragt, Momspligtigt, MomsPct, Moms, Ialt, VægtIalt, KontantRabat,"
                + " OrdreStatus_id, hvd_id, hvd_id_tmp, SubtotalRV, MomspligtigtRV, MomsRV, IaltRV, invoice_type, is_not_detail_invoice, not_detail_line_amount)"
                + " VALUES (1, 2, 991481, @d, 'PT-D1', 'Posting Kunde', 'DKK', 100, 0, 0, 0, 0, 25, 0, 0, 0, 0, 0, @c, @a, 0, 0, 0, 0, 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)",
                new SqlParameter("@d", DateTime.Today), new SqlParameter("@c", contact), new SqlParameter("@a", activity)));
            int[] listed = null;
            bool invoiceOn = false, started = false;
            // Forms already open before the test, so forms it opens can be told apart later.
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            // The screen, a dialog, as its user sees it (loaded, its wait window closed): its second tab shows the activity's orders.
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Landaro.CRM.CRMActivitys crm)) return false;
                // Returns true without acting while the screen is hidden, while a wait window
                // opened during the test is still open, or once the work is scheduled; started
                // makes the work run once.
                if (started || !crm.Visible || Application.OpenForms.Cast<Form>().Except(before).OfType<SplashScreen.CWaitFormSmall>().Any()) return true;
                started = true;
                // BeginInvoke runs the checks later on the dialog's message loop, after the
                // current call returns.
                crm.BeginInvoke((MethodInvoker)(() =>
                {
                    try
                    {
                        var tabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(crm, "tcSales");
                        tabs.SelectedTab = tabs.Tabs[1];
                        var orders = Field<UltraGrid>(crm, "grid_invoice");
                        listed = orders.Rows.Select(r => Convert.ToInt32(r.Cells["id"].Value)).ToArray();
                        invoiceOn = Field<Control>(crm, "bu_create_invoice").Enabled;
                        // The first order is double-clicked on its BilagsNr cell; the dialog is
                        // closed in finally whatever happens, which ends the modal screen.
                        if (listed.Length > 0) SalesOrderJobTests.DoubleClick(orders, orders.Rows[0], "BilagsNr");
                    }
                    finally { crm.Close(); }
                }));
                return true;
            };
            try
            {
                using (var contacts = MainFormHost.Open<Landaro.CRM.CRMContacts>("Crm", "CRM kontakter", "", 1))
                {
                    var grid = Field<UltraGrid>(contacts, "gridCrm");
                    SalesOrderJobTests.Click(grid, grid.Rows.Single(r => Convert.ToInt32(r.Cells["id"].Value) == contact), "Name");
                    // The menu item keyed ThisAcvity opens the activity screen, which the hook
                    // handles before this call returns.
                    Field<UltraExplorerBar>(contacts, "ultraExplorerBarLeft").Groups.Cast<UltraExplorerBarGroup>()
                        .SelectMany(g => g.Items.Cast<UltraExplorerBarItem>()).Single(i => i.Key == "ThisAcvity").PerformClick();
                }
                Assert.Equal(new[] { order }, listed);
                Assert.True(invoiceOn);
                // The sales order opened by the double-click must be the only new SalesOrder form,
                // and its order grid must list just this order.
                using (var opened = Application.OpenForms.Cast<Form>().Except(before).OfType<Shared_forms.SalesOrder>().Single())
                    Assert.Equal(new[] { order }, Field<UltraGrid>(opened, "GridOrders").Rows.Select(r => Convert.ToInt32(r.Cells["id"].Value)));
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                GlobalVar._CurrentMedarbejderId = employee;
                // Deletes by contact id: the order through hvd_id, the activity through its
                // contact, then the contact.
                Exec("DELETE FROM FAKHVD_TMP WHERE hvd_id = @c; DELETE FROM CRMActivitys WHERE CrmContactsId = @c; DELETE FROM CRMContacts WHERE id = @c", new SqlParameter("@c", contact));
                setup.Dispose();
            }
        }

        // "Service typer" opens the task-type register: a service type saved there gets the company's next type number.
        [Fact]
        public void Service_types_screen_saves_a_new_type_with_the_next_type_number()
        {
            Exec("DELETE FROM ProjTaskTypes WHERE name = 'PC Eftersyn'");
            // The expected number is company 1's highest type number plus one, or 1 when it has
            // none.
            int next = Convert.ToInt32(Exec("SELECT COALESCE(MAX(type_id), 0) + 1 FROM ProjTaskTypes WHERE Company = 1"));
            try
            {
                using (var form = MainFormHost.Open<Opgaver.ProjTaskTypes>("WorkOrder", "Service typer", "", 4))
                    AddAndSave(form, "tb_text", "PC Eftersyn");
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(next, Convert.ToInt32(Exec("SELECT type_id FROM ProjTaskTypes WHERE Company = 1 AND name = 'PC Eftersyn'")));
            }
            finally { Exec("DELETE FROM ProjTaskTypes WHERE name = 'PC Eftersyn'"); }
        }

        // Only the work-order types key waits for the company's product list; the service types key opens without it.
        [Fact]
        public void Service_types_open_without_the_product_list_that_work_order_types_wait_for()
        {
            var main = MainFormHost.Main;
            // The private dispatch method is called directly with the key, an empty text and 4.
            var dispatch = typeof(MainformLandaro).GetMethod("WorkOrderMenuClicked", BindingFlags.NonPublic | BindingFlags.Instance);
            int before = main.MdiChildren.Length;
            // Another company chosen: the list loaded is the first company's.
            GlobalVar.ActiveId = 2;
            try
            {
                // Precondition: the static product list counts as not loaded.
                Assert.False(Utilities.ProductTools.is_static_product_loaeded());
                dispatch.Invoke(main, new object[] { "Arbejdsordre typer", "", 4 });
                // The work-order types key must open no MDI child while the list is missing.
                Assert.Equal(before, main.MdiChildren.Length);
                // The service types key opens its screen anyway, and Single requires exactly one
                // such child.
                dispatch.Invoke(main, new object[] { "Service typer", "", 4 });
                using (var form = main.MdiChildren.OfType<Opgaver.ProjTaskTypes>().Single())
                    Assert.Equal("Service typer opsætning", form.Text);
            }
            finally { GlobalVar.ActiveId = 1; }
        }

        // "CRM Nøgleord": the last keyword active, another user removes it, Opdater: the list reloads on the row left.
        [Fact]
        public void Crm_keywords_refresh_after_the_active_last_row_was_removed_elsewhere_selects_the_row_left()
        {
            // Touches the host's main form before the screen opens.
            MainFormHost.Main.ToString();
            const string clean = "DELETE FROM CRMKeywords WHERE CrmKeyWord IN ('CM-A1', 'CM-A2')";
            Exec(clean);
            Exec("INSERT INTO CRMKeywords (Company, ActiveNow, CrmKeyWord, DefaultInGrid) VALUES (1, 1, 'CM-A1', 1), (1, 1, 'CM-A2', 1)");
            try
            {
                using (var form = MainFormHost.Open<Form>("Crm", "CRM Nøgleord", "", 4))
                {
                    var grid = FinanceScreensTests.Field<UltraGrid>(form, "gridCRMKeyWords");
                    // Activates the grid's last row, then deletes CM-A2 straight in the database
                    // as another user would; after the refresh the active row must be CM-A1.
                    grid.Rows[grid.Rows.Count - 1].Activate();
                    Exec("DELETE FROM CRMKeywords WHERE CrmKeyWord = 'CM-A2'");
                    FinanceScreensTests.Press(form, "refresh");
                    Assert.Equal("CM-A1", Convert.ToString(grid.ActiveRow.Cells["CrmKeyWord"].Value));
                }
            }
            finally
            {
                Exec(clean);
            }
        }
    }
}
