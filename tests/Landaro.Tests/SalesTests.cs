/*
 * Tests two sales setup screens by opening them through MainFormHost, driving their ribbon handler
 * by reflection and then reading the database. Each test points GlobalVar at the test database
 * with company 1 active, writes the connection file beside the test assembly and empties the table
 * the screen writes. Each test then deletes the file and the rows in finally, so a failed
 * assertion leaves nothing behind for later tests in the shared "Database" collection. Edited text
 * is pushed into the bound data with WriteValue before "save" is raised.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Shared_forms.Customer;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The sales screens that SalesMenuClicked opens (001 MainformLandaro.SalesMenuClicked).
    [Collection("Database")]
    public class SalesTests
    {
        /// <summary>
        /// The field must be declared on the form's own runtime type, because a NonPublic instance
        /// lookup does not return private fields of base classes.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        // Raises the screen's ribbon handler for a tool key, as a click on the tool does.
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        /// <summary>
        /// Opening the screen on an empty table is expected to create four reminder rows for
        /// company 1. The test edits the current reminder, which is reminder 1, and saves it.
        /// </summary>
        [Fact]
        public void Reminder_text_screen_seeds_the_four_reminder_texts_and_saves_an_edited_text()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            // The screen and every query below work on company 1, so it is made active before the
            // form opens.
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            // With the table empty, the count of four can only come from rows created while the
            // screen opens.
            Exec("DELETE FROM DebRykkerText");
            try
            {
                using (var form = MainFormHost.Open<DebitorRykkerText>("Sales", "Rykkertekster", "", 4))
                {

                    // Checked while the form is still open, right after it loads.
                    Assert.Equal(4, Convert.ToInt32(Exec("SELECT COUNT(*) FROM DebRykkerText WHERE Company = 1")));

                    Tool(form, "edit");
                    var tbRykkerText = Field<UltraTextEditor>(form, "tbRykkerText");
                    tbRykkerText.Text = "Vi har endnu ikke modtaget betaling";
                    // Writes the typed text into the bound row at once, instead of waiting for the
                    // editor to validate or lose focus.
                    tbRykkerText.DataBindings["Text"].WriteValue();
                    Tool(form, "save");
                }

                // Read after the using block has disposed the form, so this checks what was
                // stored, not what the screen shows.
                Assert.Equal("Vi har endnu ikke modtaget betaling", Convert.ToString(Exec(
                    "SELECT ReminderText FROM DebRykkerText WHERE Company = 1 AND ReminderCode = 1")));
                // Reminder 2 still holding its created text shows that the save changed only the
                // edited row.
                Assert.Equal("Tekst til rykker 2", Convert.ToString(Exec(
                    "SELECT ReminderText FROM DebRykkerText WHERE Company = 1 AND ReminderCode = 2")));
            }
            finally
            {
                // Runs even when an assertion fails.
                File.Delete(file);
                Exec("DELETE FROM DebRykkerText");
            }
        }

        /// <summary>
        /// "add" starts a new row, the name is typed and written to the binding, and "save" stores
        /// it.
        /// </summary>
        [Fact]
        public void Payment_method_screen_adds_a_method_and_saves_it_for_the_active_company()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            Exec("DELETE FROM DebIndbetal");
            try
            {
                using (var form = MainFormHost.Open<DebIndbetaling>("Sales", "Indbetalings måder", "", 4))
                {

                    Tool(form, "add");
                    var tbDebIndbMaade = Field<UltraTextEditor>(form, "tbDebIndbMaade");
                    tbDebIndbMaade.Text = "Girokort";
                    tbDebIndbMaade.DataBindings["Text"].WriteValue();
                    Tool(form, "save");
                }

                // Concatenating name, company and OcrArtId lets one scalar query check all three,
                // e.g. "Girokort|1|-1". The table was emptied first, so the only row is the one
                // just added.
                Assert.Equal("Girokort|1|-1", Convert.ToString(Exec(
                    "SELECT Navn + '|' + CAST(Company AS varchar(10)) + '|' + CAST(OcrArtId AS varchar(10)) FROM DebIndbetal")));
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM DebIndbetal");
            }
        }
    }
}
