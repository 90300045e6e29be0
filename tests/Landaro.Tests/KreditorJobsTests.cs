using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Shared_forms;
using Landaro.Parameters;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The creditor jobs that the main form's start-up screens open (001 MainformLandaro.OpenSetStartUpForms, the
    // purchase module's route): the creditor card.
    [Collection("Database")]
    public class KreditorJobsTests : IDisposable
    {
        // The group's collective account and the purchase VAT code are the seed's.
        private const string Cleanup = "DELETE FROM Kreditor WHERE KreditorNr LIKE 'KJ-%' OR KreditorNr = ''";

        public KreditorJobsTests()
        {
            var main = MainFormHost.Main;
            Exec(Cleanup);
            GlobalVar.VatCodeList = null;
            Landaro.Functions.InMemoryLists.Suppliers(true);
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        public void Dispose()
        {
            MainFormHost.OnDialog = null;
            Exec(Cleanup);
            GlobalVar.VatCodeList = null;
        }

        internal static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        internal static void Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        internal static void Tool(Form form, string key) =>
            Call(form, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)));

        internal static void Type(object form, string editor, object value)
        {
            var c = Field<Control>(form, editor);
            var v = c.GetType().GetProperty("Value");
            if (v != null && v.CanWrite) v.SetValue(c, value); else c.Text = Convert.ToString(value);
            foreach (Binding b in c.DataBindings) b.WriteValue();
        }

        // The user's start-up flag saved as the users screen saves it, then the main form's start-up screens.
        internal static T OpenAtStartUp<T>(Action<user_settings> flag) where T : Form
        {
            var main = MainFormHost.Main;
            string saved = Convert.ToString(Exec("SELECT settings FROM AppUsers WHERE Id = 1"));
            var settings = new user_settings(GlobalVar._CurrentUserId);
            flag(settings);
            user_settings.save_settings(settings);
            Form[] before = main.MdiChildren;
            try
            {
                Call(main, "OpenSetStartUpForms");
            }
            finally
            {
                Exec("UPDATE AppUsers SET settings = @s WHERE Id = 1", new SqlParameter("@s", saved == "" ? (object)DBNull.Value : saved));
                // The start-up flags that OpenSetStartUpForms read into the user in memory go back with the row.
                current_user.set_settings(GlobalVar._CurrentUserId);
            }
            Application.DoEvents();
            var form = main.MdiChildren.Except(before).OfType<T>().SingleOrDefault();
            Assert.True(form != null, string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString()))));
            return form;
        }

        internal static void AddCreditor(Form form, string no, int group)
        {
            Tool(form, "add");
            Type(form, "eKreditorNr", no);
            Type(form, "eNavn", "Kreditor Et");
            Type(form, "eGruppe", group);
            Type(form, "eValuta", "DKK");
            Type(form, "eBetalingskode", 1);
            Type(form, "cb_vat_code", 2);
            Tool(form, "save");
            Application.DoEvents();
        }

        // "Kreditorer" on the seed's creditor group and purchase VAT code: Tilføj with the creditor's number, name, group,
        // currency, payment terms and VAT code typed in, Gem stores it for the company, and a second one beside it;
        // found again in the list, Ret and Gem change its name on the same row.
        [Fact]
        public void Creditor_card_adds_creditors_and_edits_one()
        {
            using (var form = OpenAtStartUp<Kreditorkartotek>(s => s.StartupCreditor = true))
            {
                AddCreditor(form, "KJ-1", 1);
                AddCreditor(form, "KJ-3", 1);
                Assert.Equal("Kreditor Et|1|DKK|1|2", Convert.ToString(Exec("SELECT Navn + '|' + CAST(Gruppe AS varchar(5)) + '|' + Valuta + '|' + CAST(Betalingskode AS varchar(5)) + '|' + CAST(vat_code AS varchar(5)) FROM Kreditor WHERE Company = 1 AND KreditorNr = 'KJ-1'")));
                Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Kreditor WHERE Company = 1 AND KreditorNr IN ('KJ-1', 'KJ-3')")));

                var grid = Field<UltraGrid>(form, "gridKreditor");
                grid.ActiveRow = grid.Rows.Single(r => Convert.ToString(r.Cells["KreditorNr"].Value) == "KJ-1");
                Tool(form, "edit");
                Type(form, "eNavn", "Kreditor To");
                Tool(form, "save");
                Application.DoEvents();
                Assert.True(MainFormHost.Errors.Count == 0 && MainFormHost.Dialogs.Count == 0, string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString()))));
                Assert.Equal("Kreditor To|1", Convert.ToString(Exec("SELECT MAX(Navn) + '|' + CAST(COUNT(*) AS varchar(5)) FROM Kreditor WHERE Company = 1 AND KreditorNr = 'KJ-1'")));
            }
        }

        // "Kreditorer" as it opens (from its menu, creditors listed): Postliste opens the postings list of the creditor
        // whose card is shown.
        [Fact]
        public void Postings_list_as_the_card_opens_is_the_shown_creditors()
        {
            Exec("INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'KJ-100', 'Kreditor Et', 1, 'DKK', 1, 1, 1, 1), (1, 'KJ-200', 'Kreditor To', 1, 'DKK', 1, 1, 1, 1)");
            Landaro.Functions.InMemoryLists.Suppliers(true);
            using (var form = MainFormHost.Open<Kreditorkartotek>("Purchase", "Kreditorer", "", 1))
            {
                string shown = Field<Control>(form, "eKreditorNr").Text;
                Assert.StartsWith("Kreditor (" + shown + ")", form.Text);
                Form[] before = Application.OpenForms.Cast<Form>().ToArray();
                RibbonKeysTests.Press(form, "booked");
                Application.DoEvents();
                var list = Application.OpenForms.Cast<Form>().Except(before).OfType<PurchaseOrder>().Single();
                Assert.Equal(shown, list.SingleCreditorNo);
                list.Close();
                Assert.Empty(MainFormHost.Errors);
            }
        }

        // "Kreditorer" with no creditor row active: Postliste asks for one and opens no list.
        [Fact]
        public void Postings_list_with_no_creditor_row_active_opens_none()
        {
            using (var form = MainFormHost.Open<Kreditorkartotek>("Purchase", "Kreditorer", "", 1))
            {
                Field<UltraGrid>(form, "gridKreditor").ActiveRow = null;
                Form[] before = Application.OpenForms.Cast<Form>().ToArray();
                RibbonKeysTests.Press(form, "booked");
                Application.DoEvents();
                Assert.Empty(Application.OpenForms.Cast<Form>().Except(before).OfType<PurchaseOrder>());
                Assert.Empty(MainFormHost.Errors);
            }
        }

        // "Kreditor labels" with KJ-10 ticked in its prompt, KJ-100 beside it: the labels are KJ-10's only.
        [Fact]
        public void Creditor_labels_are_the_ticked_creditors_only()
        {
            Exec("INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'KJ-10', 'Kreditor Et', 1, 'DKK', 1, 1, 1, 1), (1, 'KJ-100', 'Kreditor To', 1, 'DKK', 1, 1, 1, 1)");
            Landaro.Functions.InMemoryLists.Suppliers(true);
            using (var form = MainFormHost.Open<Kreditorkartotek>("Purchase", "Kreditorer", "", 1))
            {
                Form[] before = MainFormHost.Main.MdiChildren;
                MainFormHost.OnDialog = f =>
                {
                    if (f is Landaro.Functions.prompt_select_creditor pick)
                    {
                        Field<UltraGrid>(pick, "Grid_creditor").Rows.Single(r => Convert.ToString(r.Cells["KreditorNr"].Value) == "KJ-10").Cells["MakeThiscreditor"].Value = true;
                        Field<Infragistics.Win.Misc.UltraButton>(pick, "buOk").PerformClick();
                        return true;
                    }
                    return f is Landaro.Functions.PromptPrint print && (print.DialogResult = DialogResult.OK) == DialogResult.OK;
                };
                Call(form, "ultraExplorerBarLeft_ItemClick", null, new Infragistics.Win.UltraWinExplorerBar.ItemEventArgs(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem("creditor_labels")));
                Application.DoEvents();
                using (var preview = MainFormHost.Main.MdiChildren.Except(before).OfType<Landaro.Reports.PreviewReport>().Single())
                    Assert.Equal("KJ-10", string.Join("|", ((System.Data.DataTable)preview.previewControl.Report.GetDataSource("Kreditor").Data).Rows.Cast<System.Data.DataRow>().Select(r => r["KreditorNr"])));
            }
        }

        // Gem checks the creditor first: one without a number is refused with a message naming the field, and nothing
        // is stored.
        [Fact]
        public void Creditor_card_refuses_a_creditor_without_a_number()
        {
            using (var form = OpenAtStartUp<Kreditorkartotek>(s => s.StartupCreditor = true))
            {
                AddCreditor(form, "", 1);
                Assert.Contains(MainFormHost.Dialogs, d => d.StartsWith("Kreditor Nr."));
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Kreditor WHERE Company = 1 AND Navn = 'Kreditor Et'")));
            }
        }
    }
}
