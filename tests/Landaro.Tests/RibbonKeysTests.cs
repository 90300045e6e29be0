/*
 * Tests the ribbon keys of many screens. They check that each screen's toolbar manager defines the
 * keys its code uses, and that some screens hide keys they don't act on and show captions. They
 * also check that the employee group screen deletes through its Slet tool and through the Delete
 * key, that the Ordreflow popups carry captions, and that a CRM contact is edited and saved. Shown
 * finds a tool only as a user would see it, in a visible group and visible itself, and Press
 * clicks that tool. Rows the tests make are deleted before they start and again in their finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The screens of parts 032-052 that build their toolbar with MenuClass.CreateTab from the seeded ToolRibbon rows
    // (by the form name each passes): opened through their menu key or as their caller makes them, each has the keys
    // that its toolbar handler, its edit state and its Load name.
    [Collection("Database")]
    public class RibbonKeysTests
    {
        /// <summary>
        /// Reads an instance field, public or private, by name; Press, Shown and the tests use it
        /// to reach the designer fields of a screen.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        // The tool of this key that the screen's ribbon shows (in a shown group of one of its tabs), or null.
        internal static ToolBase Shown(Form form, string key) => Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Ribbon.Tabs
            .SelectMany(t => t.Groups).Where(g => g.Visible).SelectMany(g => g.Tools).FirstOrDefault(t => t.Key == key && t.SharedProps.Visible);

        // A user's click on the key that the screen's ribbon shows.
        internal static void Press(Form form, string key)
        {
            // The assertion names the screen type and the key, so a key that isn't shown fails
            // with that message rather than a NullReferenceException at PerformClick.
            ToolBase tool = Shown(form, key);
            Assert.True(tool != null, form.GetType().Name + " shows no " + key);
            // PerformClick raises the toolbar manager's click event, so the screen's handler runs
            // as it does on a user's click, unlike invoking the handler by reflection.
            tool.PerformClick();
        }

        /// <summary>
        /// The opening is deferred, so each screen opens only when the loop reaches it and is
        /// disposed before the next one opens.
        /// </summary>
        private static Func<Form> Menu(string module, string key, int subGroup) => () => MainFormHost.Open<Form>(module, key, "", subGroup);

        /// <summary>
        /// For screens that are constructed directly: the new form becomes an MDI child of the main
        /// form and is shown, and messages are pumped so its Load runs before its keys are read.
        /// </summary>
        private static Func<Form> Made(Func<Form> make) => () =>
        {
            Form form = make();
            form.MdiParent = MainFormHost.Main;
            form.Show();
            Application.DoEvents();
            return form;
        };

        [Fact]
        public void Screens_open_with_every_toolbar_key_their_code_names()
        {
            _ = MainFormHost.Main;
            // Cleared so that the final check sees only errors raised while these screens opened.
            MainFormHost.Errors.Clear();
            // Each entry pairs an opener with the '|'-separated keys that screen's toolbar must
            // define; their order doesn't matter, because each key is checked on its own with
            // Exists.
            var screens = new List<(Func<Form> open, string keys)>
            {
                (Menu("Crm", "CRM Aktivitetstyper", 4), "add|edit|save|cancel|refresh|exitform"),
                (Menu("Crm", "CRM Handlingstyper", 4), "add|edit|delete|save|cancel|refresh|exitform"),
                (Menu("Crm", "CRM Nøgleord", 4), "add|edit|save|cancel|refresh|exitform"),
                (Menu("Crm", "CRM Jobbeskrivelse", 4), "add|edit|save|cancel|refresh|exitform"),
                (Menu("Crm", "CRM kontakter", 1), "add|edit|save|cancel|refresh|localmenu|exitform"),
                (Menu("Crm", "CRM Aktiviteter", 0), "add|edit|delete|save|cancel|refresh|showall|showown|showended|localmenu|exitform"),
                (Menu("WorkOrder", "Kalender", 0), "day|week|month|timeline|today|refresh|exitform"),
                (Menu("Sales", "Elevkartotek", 0), "add|add_copy|edit|save|cancel|localmenu|exitform"),
                (Menu("Pos", "Historik optælling", 1), "print|exitform"),
                (Menu("Pos", "Historik salg", 1), "print|oversigt|printposturnover|exitform"),
                (Menu("Pos", "Betalings årsager", 4), "add|edit|delete|save|cancel|refresh|exitform"),
                (Menu("Pos", "Kasse", 4), "add|edit|save|cancel|exitform"),
                (Menu("Pos", "Dallelix", 4), "edit|save|cancel|exitform"),
                (Menu("Pos", "Betalingstyper", 4), "add|edit|save|cancel|exitform"),
                (Menu("Inventory", "ProductCategories", 4), "add|edit|delete|save|cancel|refresh|exitform"),
                (Menu("Inventory", "Lagerkladder", 0), "vaelgkladde|add|edit|delete|save|cancel|saveandvaelgkladde|refresh|exitform"),
                (Menu("Inventory", "Behovsberegning", 3), "run|proposal|exitform"),
                (Menu("Inventory", "Lageroptælling", 3), "Hent aktuelt lager|VisFejllog|PrintForm|nullbeholdning|deletekladde|localmenu|exitform"),
                (Menu("Inventory", "Lagerbeholdning", 2), "hent aktuelt lager|localmenu|exitform"),
                (Menu("Inventory", "Prisopdatering", 3), "add|markall|valgtoall|exitform"),
                (Menu("Inventory", "Produkter", 1), "add|edit|save|cancel|delete|refresh|search|documents|printform|transakt|batchserie|localmenu|exitform"),
                (Menu("Finance", "Kontoplan", 1), "exitform|accountnochange|delete|add|save|edit|transakt|cancel|search|refresh|localmenu"),
                (Menu("Settings", "System", 2), "add|edit|save|cancel|delete|editreport|exitform"),
                (Made(() => new Landaro.MailService.MailBox()), "refresh|exitform"),
                (Made(() => new Landaro.MailService.SendEmailForm(MailCreatedFrom.SalgEmails, "", MailSendBy.Normal)), "sendmail|exitform"),
                (Made(() => new Landaro.Vare.InvenJourEntries(0)), "bookjournal|print_journal|exitform"),
                (Made(() => new Landaro.Vare.Inventory_to_excel()), "hent aktuelt lager|localmenu|exitform"),
                (Made(() => new Landaro.Kreditor.PurchBooked("K-936", 0)), "print|copy|printgrid|documents|localmenu|exitform"),
                (Made(() => new NorraRix.LandaroBankDef(-1)), "add|edit|delete|save|cancel|refresh|localmenu|exitform"),
                (Made(() => new NorraRix.FormFinanceGroups()), "add|edit|delete|save|cancel|exitform"),
                (Made(() => new NorraRix.Momskonti()), "add|edit|delete|save|cancel|exitform"),
                (Made(() => new NorraRix.KladdeOpretVaelg()), "vaelgkladde|add|edit|delete|save|cancel|saveandvaelgkladde|refresh|exitform"),
            };
            // Absent keys are gathered across all screens as "TypeName: key", so one run reports
            // every screen and key at once instead of stopping at the first.
            var missing = new List<string>();
            foreach (var (open, keys) in screens)
            {
                Form form = open();
                // The keys string is the message, so an opener that returns null can be told apart
                // from the others.
                Assert.True(form != null, keys);
                // Disposes each screen before the next one opens.
                using (form)
                {
                    // The calendar's toolbar manager is its Ribbon_menu.
                    var tools = (form.GetType().GetField("Ribbon_menu", BindingFlags.NonPublic | BindingFlags.Instance) != null
                        ? Field<UltraToolbarsManager>(form, "Ribbon_menu") : Field<UltraToolbarsManager>(form, "ultraToolbarsManager1")).Tools;
                    // Tools holds every tool the manager defines, so this checks only that the key
                    // exists, not that it is shown; Shown covers that.
                    missing.AddRange(keys.Split('|').Where(k => !tools.Exists(k)).Select(k => form.GetType().Name + ": " + k));
                }
            }
            Assert.Empty(missing);
            // GetBaseException gives the innermost exception, so a KeyNotFoundException raised
            // inside a screen and wrapped by others still fails the test, even though the form
            // opened.
            Assert.DoesNotContain(MainFormHost.Errors, e => e.GetBaseException() is KeyNotFoundException);
        }

        // A screen hides the shared keys that its handler doesn't act on and shows each key with a caption: Arbejdsordre
        // has no Periode (the archive's, with its caption), Arbejdsordre arkiv only keys its handler acts on (no Visning,
        // Arbejdsordre's), Bogførte købsordre none of the create keys, Kreditorer no Udskriv (its case does nothing), and
        // every key of Produkter (built in English, whose labels lack most of them) shows its caption.
        [Fact]
        public void Screens_show_the_keys_they_act_on_with_their_captions()
        {
            _ = MainFormHost.Main;
            using (var form = MainFormHost.Open<Landaro.Shared_forms.Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                Assert.Null(Shown(form, "period"));
            using (var form = MainFormHost.Open<Landaro.Shared_forms.work_order>("WorkOrder", "Arbejdsordre arkiv", "", 1))
            {
                // With ?. an absent tool gives null, which doesn't equal "Periode", so a hidden
                // key and a wrong caption both fail.
                Assert.Equal("Periode", Shown(form, "period")?.SharedProps.Caption);
                var acted = "indlæs|udlæs|refresh|exitform|print draft|printoversigt|printlabel|historik|documents|faqrun|salesdb|localmenu|movetoopen|wo_orderpickinglist|help|search|period".Split('|');
                var shown = Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Ribbon.Tabs.SelectMany(t => t.Groups).Where(g => g.Visible)
                    .SelectMany(g => g.Tools).Where(t => t.SharedProps.Visible).Select(t => t.Key);
                // Except keeps the shown keys that aren't in the acted list; acted may hold keys
                // that aren't shown, so this fails only on extra keys.
                Assert.Empty(shown.Except(acted));
            }
            using (var form = MainFormHost.Open<Landaro.Shared_forms.PurchaseOrder>("Purchase", "Bogførte købsordre", "", 1))
                Assert.All(new[] { "addrequest", "addrequisition", "adddeliverynote", "addinvoice" }, k => Assert.Null(Shown(form, k)));
            using (var form = MainFormHost.Open<Landaro.Shared_forms.Kreditorkartotek>("Purchase", "Kreditorer", "", 1))
                Assert.Null(Shown(form, "printform"));
            using (var form = MainFormHost.Open<Landaro.Vare.FormProductCatalog>("Inventory", "Produkter", "", 1))
            {
                var keys = "add|edit|save|cancel|delete|refresh|search|documents|printform|transakt|batchserie|localmenu|exitform".Split('|');
                // A key that isn't shown gives a null caption through ?., so both an absent tool
                // and an empty caption count against the screen.
                Assert.Empty(keys.Where(k => string.IsNullOrEmpty(Shown(form, k)?.SharedProps.Caption)));
            }
        }

        // Medarbejdergrupper: a group added and saved through the screen is removed by its Slet once the question is
        // answered Yes.
        [Fact]
        public void Employee_group_made_through_the_screen_is_deleted_by_its_delete_key()
        {
            _ = MainFormHost.Main;
            // Removes a "Gruppe 80" left by an earlier run, in any company, so the count after
            // save can only find the new group.
            Exec("DELETE FROM EmployeeGroups WHERE group_name = 'Gruppe 80'");
            try
            {
                using (var form = MainFormHost.Open<Landaro.Functions.Employee_Groups>("Settings", "EmployeeGroups", "", 1))
                {
                    Press(form, "add");
                    var name = Field<Control>(form, "tbAvanceGruppeNavn");
                    name.Text = "Gruppe 80";
                    // WriteValue writes the typed name into the bound row before save.
                    foreach (Binding b in name.DataBindings) b.WriteValue();
                    Press(form, "save");
                    Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM EmployeeGroups WHERE group_name = 'Gruppe 80' AND company = 1")));
                    // The new group must appear exactly once in the grid after save.
                    var row = Field<UltraGrid>(form, "gridAvanceGruppe").Rows.Single(r => Convert.ToString(r.Cells["group_name"].Value) == "Gruppe 80");
                    row.Activate();
                    // The row is made both the active row and a selected row before delete.
                    row.Selected = true;
                    // The Yes handler is set only around delete and cleared in the finally, so add
                    // and save run without it.
                    MainFormHost.OnDialog = f => { if (f.GetType().Name != "MessageBoxForm") return false; f.DialogResult = DialogResult.Yes; return true; };
                    try { Press(form, "delete"); }
                    finally { MainFormHost.OnDialog = null; }
                }
                // Counted without a company filter, so no "Gruppe 80" may remain anywhere.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM EmployeeGroups WHERE group_name = 'Gruppe 80'")));
            }
            finally { Exec("DELETE FROM EmployeeGroups WHERE group_name = 'Gruppe 80'"); }
        }

        // Medarbejdergrupper reopened with three groups: the first group, clicked as a user clicks it, is removed by Slet
        // once the question is answered Yes.
        [Fact]
        public void Employee_group_clicked_after_reopening_is_deleted_by_its_delete_key()
        {
            _ = MainFormHost.Main;
            Exec("DELETE FROM EmployeeGroups WHERE group_name LIKE 'Gruppe 83%'");
            // The three groups are inserted into the database, so the screen reads them as it
            // opens rather than making them itself.
            Exec("INSERT INTO EmployeeGroups (company, group_name) VALUES (1, 'Gruppe 83a'), (1, 'Gruppe 83b'), (1, 'Gruppe 83c')");
            int asked = 0;
            try
            {
                using (var form = MainFormHost.Open<Landaro.Functions.Employee_Groups>("Settings", "EmployeeGroups", "", 1))
                {
                    var grid = Field<UltraGrid>(form, "gridAvanceGruppe");
                    // The group_name cell of Gruppe 83a is clicked as a user clicks it, instead of
                    // the row being activated in code.
                    SalesOrderJobTests.Click(grid, grid.Rows.Single(r => Convert.ToString(r.Cells["group_name"].Value) == "Gruppe 83a"), "group_name");
                    // Counts the message boxes answered, so a second question fails the test.
                    MainFormHost.OnDialog = f => { if (f.GetType().Name != "MessageBoxForm") return false; asked++; f.DialogResult = DialogResult.Yes; return true; };
                    try { Press(form, "delete"); }
                    finally { MainFormHost.OnDialog = null; }
                }
                Assert.Equal(1, asked);
                // The two counts are joined as text: 0 for Gruppe 83a and 2 for all three names,
                // so only the clicked group was deleted.
                Assert.Equal("0|2", Exec("SELECT COUNT(*) FROM EmployeeGroups WHERE group_name = 'Gruppe 83a'") + "|" + Exec("SELECT COUNT(*) FROM EmployeeGroups WHERE group_name LIKE 'Gruppe 83%'"));
            }
            finally { Exec("DELETE FROM EmployeeGroups WHERE group_name LIKE 'Gruppe 83%'"); }
        }

        // Medarbejdergrupper: a group clicked in the list is removed by the Delete key once the question is answered Yes.
        [Fact]
        public void Employee_group_clicked_in_the_list_is_deleted_by_the_delete_key()
        {
            _ = MainFormHost.Main;
            Exec("DELETE FROM EmployeeGroups WHERE group_name LIKE 'Gruppe 84%'");
            Exec("INSERT INTO EmployeeGroups (company, group_name) VALUES (1, 'Gruppe 84a'), (1, 'Gruppe 84b')");
            try
            {
                using (var form = MainFormHost.Open<Landaro.Functions.Employee_Groups>("Settings", "EmployeeGroups", "", 1))
                {
                    var grid = Field<UltraGrid>(form, "gridAvanceGruppe");
                    SalesOrderJobTests.Click(grid, grid.Rows.Single(r => Convert.ToString(r.Cells["group_name"].Value) == "Gruppe 84a"), "group_name");
                    MainFormHost.OnDialog = f => { if (f.GetType().Name != "MessageBoxForm") return false; f.DialogResult = DialogResult.Yes; return true; };
                    // The Delete key goes to the grid itself, not to the ribbon's delete tool.
                    try { SalesOrderJobTests.Press(grid, Keys.Delete); }
                    finally { MainFormHost.OnDialog = null; }
                }
                // With only one row left, STRING_AGG returns just its name, so exactly "Gruppe
                // 84b" shows that Gruppe 84a alone was removed.
                Assert.Equal("Gruppe 84b", Exec("SELECT STRING_AGG(group_name, '|') FROM EmployeeGroups WHERE group_name LIKE 'Gruppe 84%'"));
            }
            finally { Exec("DELETE FROM EmployeeGroups WHERE group_name LIKE 'Gruppe 84%'"); }
        }

        // The Ordreflow popups, whose captions the labels lack, show their seeded captions and so do their entries:
        // Købsordre's (030 CreateTab) and Produktioner's (024 CreateTab).
        [Fact]
        public void Ordreflow_popups_show_their_captions_and_their_entries()
        {
            _ = MainFormHost.Main;
            // Gives "Caption: entry|entry" for a shown popup, or null when the key isn't shown or
            // isn't a PopupMenuTool, so both fail the Equal below.
            Func<Form, string, string> captions = (form, key) => Shown(form, key) is PopupMenuTool menu
                ? menu.SharedProps.Caption + ": " + string.Join("|", menu.Tools.Select(t => t.SharedProps.Caption)) : null;
            using (var form = MainFormHost.Open<Landaro.Shared_forms.PurchaseOrder>("Purchase", "Købsordre", "", 0))
                Assert.Equal("Ordreflow: Forespørgsel|Rekvisition|Følgeseddel|Faktura", captions(form, "orderflow"));
            // This screen's popup key is spelled ordreflow, the purchase order's orderflow.
            using (var form = MainFormHost.Open<Landaro.Produktion.mps_table_form>("Production", "Produktioner", "", 0))
                Assert.Equal("Ordreflow: Planlagt|Forkalkuleret|Igangværende|Færdigmeldt|Efterkalkuleret|Status tilbage", captions(form, "ordreflow"));
        }

        // "CRM kontakter": a contact's name changed after the toolbar's edit and stored by its save.
        [Fact]
        public void Crm_contact_is_edited_and_saved_through_the_toolbar()
        {
            _ = MainFormHost.Main;
            Exec("DELETE FROM CRMContacts WHERE Name LIKE 'Kontakt 936%'");
            // The contact is inserted with empty debtor, creditor and member numbers and not
            // blocked, so it is listed in the grid.
            Exec("INSERT INTO CRMContacts (Company, Name, DebtorNo, CreditorNo, MemberNo, Blocked) VALUES (1, 'Kontakt 936', '', '', '', 0)");
            try
            {
                using (var form = MainFormHost.Open<Landaro.CRM.CRMContacts>("Crm", "CRM kontakter", "", 1))
                {
                    Field<UltraGrid>(form, "gridCrm").Rows.Single(r => Convert.ToString(r.Cells["Name"].Value) == "Kontakt 936").Activate();
                    InventoryJobsTests.Press(form, "edit");
                    var name = Field<Control>(form, "tbNavn");
                    name.Text = "Kontakt 936 ret";
                    // WriteValue writes the new name into the bound row before save.
                    foreach (Binding b in name.DataBindings) b.WriteValue();
                    InventoryJobsTests.Press(form, "save");
                }
                // The finally removes both the original and the renamed contact, since LIKE
                // 'Kontakt 936%' matches both names.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM CRMContacts WHERE Name = 'Kontakt 936 ret'")));
            }
            finally { Exec("DELETE FROM CRMContacts WHERE Name LIKE 'Kontakt 936%'"); }
        }
    }
}
