/*
 * Runs "Kontoudtog" to the screen for a DKK customer whose only open entry of 400 kr. is texted
 * "Primo saldo", and checks that the entry's own row and the closing "Ultimo" row both carry it as
 * overdue, with no errors logged. The OnDialog handler answers the print prompt and the date
 * selection once each; the screen's private grid, row click and approve button are driven by
 * reflection; and the preview that appears is found by comparing the main form's MDI children
 * before and after.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Landaro.Shared_forms.Customer;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    /// <summary>
    /// xUnit does not run tests of the same collection in parallel, so this test cannot overlap
    /// other tests in the "Database" collection that share the tables.
    /// </summary>
    [Collection("Database")]
    public class AccountStatementPrimoTests
    {
        // "Kontoudtog" to the screen: an open entry whose text begins with "Primo" is overdue like any other, in its
        // own row and in the closing row.
        [Fact]
        public void Account_statement_counts_an_entry_texted_primo_as_overdue()
        {
            MainFormHost.Errors.Clear();
            var main = MainFormHost.Main;
            // Removes the DocHistory, Debpost and Debitor rows of I3-D1; it runs before the insert
            // and again in finally.
            const string Clean = "DELETE FROM DocHistory WHERE Company = 1 AND KontoLink = 'I3-D1'; DELETE FROM Debpost WHERE Company = 1 AND KontoNr = 'I3-D1';"
                + " DELETE FROM Debitor WHERE Company = 1 AND DebitorNr = 'I3-D1'";
            Exec(Clean);
            // Forms already answered are skipped, so each dialog gets its values and OK only once.
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (!answered.Add(f)) return true;
                // Unlike in the other statement tests, the result is set inside each branch and
                // not after them.
                if (f is Functions.PromptPrint_lang print)
                {
                    print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen;
                    print.DialogResult = DialogResult.OK;
                }
                else if (f is GlobalFormLib.SelectFromToDates dates)
                {
                    // The period 1 January to 31 March 2026 covers the entry's date of 10 January
                    // and its due date of 10 February.
                    dates.dtpListStartDate.DateTime = new DateTime(2026, 1, 1);
                    dates.dtpListSlutDate.DateTime = new DateTime(2026, 3, 31);
                    dates.DialogResult = DialogResult.OK;
                }
                else
                    return false;
                // Returned only for the two dialogs answered above; any other form has already
                // returned false.
                return true;
            };
            try
            {
                // The entry is not closed and has nothing settled, and its text begins with
                // "Primo", which is the case under test.
                Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'I3-D1', 'Primo Kunde', 1, 'DKK', 1, 1);"
                    + " INSERT INTO Debpost (Company, Dato, Forfaldsdato, BilagsNr, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, BilagsType, Closed, UdlignetBelobRV)"
                    + " VALUES (1, '2026-01-10', '2026-02-10', 990761, 'Primo saldo', 'I3-D1', 400, 0, 'DKK', 400, 0, 100, '4', 0, 0)");
                // Reloads the in-memory customer list after the inserts, as the finally block does
                // after the deletes.
                Landaro.Functions.InMemoryLists.Customers(true);
                // Taken before the screen opens, so that only previews opened by the approval show
                // up in the Except below.
                Form[] before = main.MdiChildren;
                using (var form = MainFormHost.Open<DebitorKontoudtog>("Sales", "Kontoudtog", "", 2))
                {
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(DebitorKontoudtog).GetField("gridDebitor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    grid.ActiveRow = grid.Rows.Single(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "I3-D1");
                    typeof(DebitorKontoudtog).GetMethod("ClickRow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid.ActiveRow });
                    typeof(DebitorKontoudtog).GetMethod("buGodkend_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                }
                // Processes the pending window messages once, after the screen is disposed and
                // before the preview is looked up.
                Application.DoEvents();
                var preview = main.MdiChildren.Except(before).OfType<Reports.PreviewReport>().Last();
                var posts = ((DataTable)preview.previewControl.Report.GetDataSource("Debitorsposter").Data).Rows.Cast<DataRow>().ToList();
                preview.Close();
                // Due 10 February and unpaid at the 31 March period end, the full 400 kr. is
                // overdue in the entry's own row.
                Assert.Equal(400m, Convert.ToDecimal(posts.Single(r => (string)r["Tekst"] == "Primo saldo")["ForfaldenRV"]));
                // The closing row, whose text starts with "Ultimo", carries the same 400 kr.
                // because this is the customer's only entry.
                Assert.Equal(400m, Convert.ToDecimal(posts.Single(r => ((string)r["Tekst"]).StartsWith("Ultimo"))["ForfaldenRV"]));
                // The host logs no error while the statement is built.
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                // The handler is cleared before the cleanup, so it cannot answer dialogs in later
                // tests.
                MainFormHost.OnDialog = null;
                Exec(Clean);
                Landaro.Functions.InMemoryLists.Customers(true);
            }
        }
    }
}
