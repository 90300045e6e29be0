/*
 * Two tests drive WinForms screens through reflection against the test database. The first opens
 * the employee journal and answers its journal picker from inside MainFormHost.OnDialog with a
 * simulated key press. The second saves an employee on the employee screen while Apacta is set up
 * through ApactaReeftTests.UseApacta, and the same hook records the message boxes that appear.
 * Field reads a private instance field by name, and Tool calls the form's private toolbar click
 * handler as if the tool with the given key had been clicked. Each test inserts its own rows, then
 * deletes them and clears OnDialog in finally blocks.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Opgaver;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The employee journal's picker keys (026 Opgaver) and the employee screen's push to Apacta (002 Medarbejdere).
    [Collection("Database")]
    public class JournalPickerAndApactaPushTests
    {
        /// <summary>
        /// GetField returns null for a misspelled or public field, so a wrong name surfaces as a
        /// NullReferenceException at GetValue, not as a failed assertion.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// The form's own toolbar manager is passed as the sender, and a new ButtonTool carries the
        /// key, so the handler sees that key as the clicked tool.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        // The picker's buttons read "Ok (F6)" and "Fortryd (F7)": F7 in its list cancels, F6 opens the chosen journal.
        [Fact]
        public void Journal_picker_takes_F6_as_ok_and_F7_as_cancel()
        {
            // The property is read only for its side effect, and the value is discarded.
            _ = MainFormHost.Main;
            ProductTools.GetStaticProductsList(true);
            // The journal starts with InUse = 0, and its new id comes back from SCOPE_IDENTITY in
            // the same batch; the InUse count below tells whether a pass opened it.
            int journal = Convert.ToInt32(Exec(
                "INSERT INTO MedarbKladde (Company, KladdeNavn, InUse, MedarbejderId, ShowBooked, is_active) VALUES (1, 'Test 2145', 0, 1, 0, 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            try
            {
                // F7 runs first, so the journal must still be free when F6 is tried; a cancel that
                // claimed it would fail the F7 pass's count of 0.
                foreach (Keys key in new[] { Keys.F7, Keys.F6 })
                {
                    // The answer is reset for each key, so a result from the F7 pass cannot
                    // satisfy the F6 pass.
                    DialogResult answer = DialogResult.None;
                    MainFormHost.OnDialog = f =>
                    {
                        // Any form other than the picker gets false, which leaves it to the host.
                        if (!(f is EmployeeJournalSelect select)) return false;
                        // Once the picker has answered, later calls return true without pressing
                        // the key again.
                        if (answer != DialogResult.None) return true;
                        var grid = Field<UltraGrid>(select, "gridMedarbKladde");
                        // First throws if the picker does not list the inserted journal by its Id
                        // cell.
                        grid.Rows.First(r => Convert.ToInt32(r.Cells["Id"].Value) == journal).Activate();
                        SalesOrderJobTests.Press(grid, key);
                        // A key that sets no result is recorded as Abort, which matches neither OK
                        // nor Cancel, so the assertion below fails on it.
                        answer = select.DialogResult == DialogResult.None ? DialogResult.Abort : select.DialogResult;
                        // Setting DialogResult on a modal form closes it, so a picker left open
                        // after the key still lets Open return.
                        if (select.Visible) select.DialogResult = DialogResult.Abort;
                        return true;
                    };
                    EmployeeJournal form;
                    // The hook is cleared in finally, so a throwing Open cannot leave it set for
                    // the next pass or test.
                    try { form = MainFormHost.Open<EmployeeJournal>("WorkOrder", "Medarbejderkladde", "", 0); }
                    finally { MainFormHost.OnDialog = null; }
                    // With F6 the picker answers OK, the journal form opens and the row is marked
                    // InUse = 1; with F7 the picker answers Cancel, no form opens and InUse stays
                    // 0.
                    Assert.Equal(key == Keys.F6 ? DialogResult.OK : DialogResult.Cancel, answer);
                    Assert.Equal(key == Keys.F6, form != null);
                    Assert.Equal(key == Keys.F6 ? 1 : 0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM MedarbKladde WHERE InUse = 1 AND Id = " + journal)));
                    // The form is null after F7, hence the null-conditional close.
                    form?.Close();
                }
            }
            finally
            {
                Exec("DELETE FROM MedarbKladde WHERE Id = " + journal);
            }
        }

        // An employee saved with Apacta on while Apacta cannot be reached (nothing answers at its address): the user
        // is told that the push failed.
        [Fact]
        public void Employee_pushed_to_an_unreachable_Apacta_tells_the_user()
        {
            _ = MainFormHost.Main;
            // This removes any row left with the same username, so the insert below makes the only
            // 'me2145' and the SCOPE_IDENTITY id matches the grid row.
            Exec("DELETE FROM Medarbejder WHERE Username = 'me2145'");
            int id = Convert.ToInt32(Exec("INSERT INTO Medarbejder (Company, Username, Name, IsActive, first_name, last_name, email, Password, show_on_mobilapp, ShowOnCalendar, ShowOnWorkorder)"
                + " VALUES (1, 'me2145', 'ME-Bo Holm', 1, 'Bo', 'Holm', 'bo@example.dk', 'pw2145', 1, 1, 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            var shown = new System.Collections.Generic.List<string>();
            MainFormHost.OnDialog = f =>
            {
                // Only message boxes not yet answered are recorded, and the type is matched by
                // name, so the handler compiles without referencing that class.
                if (f.GetType().Name != "MessageBoxForm" || f.DialogResult != DialogResult.None) return false;
                // Each entry is the box's caption, ": " and its private msgbox_text, which lets
                // the assertion match the caption and the text's start together.
                shown.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                // Answering Yes closes the box, so the save can go on.
                f.DialogResult = DialogResult.Yes;
                return true;
            };
            // restore starts as a no-op, so finally can call it even when the form fails to open
            // before UseApacta runs.
            Action restore = () => { };
            try
            {
                using (var form = MainFormHost.Open<Landaro.Shared_forms.all_modules.Medarbejdere>("Settings", "Medarbejdere", "", 1))
                {
                    // UseApacta is applied only after the employee screen has opened, and the
                    // action it returns undoes it in finally.
                    restore = ApactaReeftTests.UseApacta("", "");
                    Field<UltraGrid>(form, "GridEmployees").Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == id).Activate();
                    Tool(form, "edit");
                    Tool(form, "save");
                }
                // The messages are checked after the form is disposed, so every box raised during
                // save and close has been recorded.
                Assert.Contains(shown, t => t.StartsWith("Apacta: code_1"));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                restore();
                Exec("DELETE FROM Medarbejder WHERE Username = 'me2145'");
            }
        }
    }
}
