/*
 * Seeds a EUR customer with open Debpost entries, answers the job's dialogs so the report goes to
 * the screen, and then reads the shown FastReport's data sources to check the overdue figures.
 * Customer replaces any earlier rows before inserting, and Answer installs the OnDialog handler
 * that the screen's prompts go through, so each test calls them in that order before opening the
 * menu item. Each test's finally block clears the handler, deletes the rows and reloads the
 * in-memory customer list, so later tests see neither.
 */
using System;
using System.Collections.Generic;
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
    // The customer's overdue figures on the account statement ("Kontoudtog") and the overdue list ("Forfaldsliste") of
    // SalesMenuClicked, read from the report that the job shows on the screen.
    [Collection("Database")]
    public class AccountStatementAndOverdueListTests
    {
        /// <summary>
        /// Matches every account number beginning "I2107-", so it removes what either test leaves
        /// behind; it runs before each insert and again in each finally block.
        /// </summary>
        private const string Clean = "DELETE FROM Debpost WHERE Company = 1 AND KontoNr LIKE 'I2107-%'; DELETE FROM DocHistory WHERE Company = 1 AND KontoLink LIKE 'I2107-%';"
            + " DELETE FROM Debitor WHERE Company = 1 AND DebitorNr LIKE 'I2107-%'";

        // A customer with its open entries (amount, settled, currency amount, rate), dated 10 January, due 10 February.
        private static void Customer(string no, params (decimal belob, decimal udlignet, decimal val, decimal kurs)[] posts)
        {
            // The value is discarded; only the read of Main matters here, and it comes before the
            // host's lists are cleared.
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            // Clean runs in the same batch ahead of the insert, so a customer left over from a
            // failed run cannot clash with the new row.
            Exec(Clean + "; INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, @no, 'Kunde', 1, 'EUR', 1, 1)", new SqlParameter("@no", no));
            // Voucher numbers start at 992100 and go up by one per entry, so the first entry is
            // 992100 (the statement test looks it up by that number) and a second is 992101.
            int bilag = 992100;
            // Each tuple becomes one entry that is not closed and has no VAT: belob goes to
            // BelobRV, udlignet to UdlignetBelobRV, val to BelobVAL and kurs to Kurs.
            foreach (var p in posts)
                Exec("INSERT INTO Debpost (Company, Dato, Forfaldsdato, BilagsNr, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, BilagsType, Closed, UdlignetBelobRV)"
                    + " VALUES (1, '2026-01-10', '2026-02-10', @b, 'Faktura', @no, @a, 0, 'EUR', @v, 0, @k, '4', 0, @u)",
                    new SqlParameter("@b", bilag++), new SqlParameter("@no", no), new SqlParameter("@a", p.belob), new SqlParameter("@v", p.val),
                    new SqlParameter("@k", p.kurs), new SqlParameter("@u", p.udlignet));
            // Reloads the in-memory customer list after the inserts, as the finally blocks do
            // after the deletes, so that the list matches the table.
            Functions.InMemoryLists.Customers(true);
        }

        // Answers each dialog once: the print prompts with the screen, the dates with 1 January - 31 March 2026, the
        // overdue prompt with the customer and 31 March.
        private static void Answer(string no)
        {
            // Holds the forms already answered, so the handler fills in a dialog and sets its
            // result only the first time that form is passed to it.
            var answered = new HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                // HashSet.Add gives false for a form already in the set, and such a form is
                // reported as handled without being touched again.
                if (!answered.Add(f)) return true;
                // Setting the output combo to the Screen value makes the job show the report in a
                // preview instead of sending it elsewhere.
                if (f is Functions.PromptPrint_lang printLang)
                    printLang.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen;
                else if (f is Functions.PromptPrint print)
                    print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen;
                else if (f is GlobalFormLib.SelectFromToDates dates)
                {
                    // 1 January to 31 March 2026 covers both the entries' date (10 January) and
                    // their due date (10 February).
                    dates.dtpListStartDate.DateTime = new DateTime(2026, 1, 1);
                    dates.dtpListSlutDate.DateTime = new DateTime(2026, 3, 31);
                }
                else if (f is Functions.prompt_overdue_items prompt)
                {
                    // A cut-off of 31 March falls after the 10 February due date, so the open
                    // amounts count as overdue; the customer number limits the list to this
                    // customer.
                    prompt.cal_date.Value = new DateTime(2026, 3, 31);
                    prompt.tbx_debkre_from.Text = no;
                }
                else
                    return false;
                // Reached only for the four recognised dialogs once their fields are filled; any
                // other form has already returned false.
                f.DialogResult = DialogResult.OK;
                return true;
            };
        }

        /// <summary>
        /// Casts the data source's Data to DataTable, so a source that holds something else throws
        /// here.
        /// </summary>
        private static IEnumerable<DataRow> Rows(FastReport.Report report, string source) =>
            ((DataTable)report.GetDataSource(source).Data).Rows.Cast<DataRow>();

        // "Kontoudtog": 744.00 kr. (100 EUR at rate 744) of which 372.00 kr. is paid leaves 50 EUR overdue.
        [Fact]
        public void Account_statement_converts_the_paid_part_of_a_currency_entry_at_its_rate()
        {
            // 744 kr. with 372 kr. settled leaves 372 kr. open; at 744 kr. per 100 EUR that is 372
            // × 100 / 744 = 50 EUR.
            Customer("I2107-1", (744m, 372m, 100m, 744m));
            Answer("I2107-1");
            try
            {
                FastReport.Report report;
                using (var form = MainFormHost.Open<DebitorKontoudtog>("Sales", "Kontoudtog", "", 2))
                {
                    // The grid, ClickRow and buGodkend_Click are private, so they are reached by
                    // reflection.
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(DebitorKontoudtog).GetField("gridDebitor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    grid.ActiveRow = grid.Rows.First(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "I2107-1");
                    typeof(DebitorKontoudtog).GetMethod("ClickRow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid.ActiveRow });
                    // The MDI children before approval are kept, so the preview that the job opens
                    // is found as a new child.
                    Form[] before = MainFormHost.Main.MdiChildren;
                    typeof(DebitorKontoudtog).GetMethod("buGodkend_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    var preview = MainFormHost.Main.MdiChildren.Except(before).OfType<Reports.PreviewReport>().Last();
                    // The report is kept after its preview closes; its data sources are read only
                    // after that.
                    report = preview.previewControl.Report;
                    preview.Close();
                }
                DataRow row = Rows(report, "Debitorsposter").Single(r => Convert.ToInt32(r["BilagsNr"]) == 992100);
                // Both figures are rounded to whole numbers and joined with "|", so one assertion
                // checks the 372 kr. and the 50 EUR together.
                Assert.Equal("372|50", Convert.ToDecimal(row["ForfaldenRV"]).ToString("0") + "|" + Convert.ToDecimal(row["ForfaldenV"]).ToString("0"));
            }
            finally
            {
                // The handler is cleared first, so dialogs in later tests are no longer answered
                // by this one.
                MainFormHost.OnDialog = null;
                Exec(Clean);
                Functions.InMemoryLists.Customers(true);
            }
        }

        // "Forfaldsliste": an open entry that is paid in full adds nothing to what is overdue.
        [Fact]
        public void Overdue_list_leaves_out_an_entry_paid_in_full()
        {
            // A 500 entry settled in full and an unpaid 300 entry: the balance holds both (800),
            // while only the 300 counts as overdue.
            Customer("I2107-2", (500m, 500m, 500m, 100m), (300m, 0m, 300m, 100m));
            Answer("I2107-2");
            try
            {
                // This menu item opens the report's preview itself, so Open returns the
                // PreviewReport.
                var preview = MainFormHost.Open<Reports.PreviewReport>("Sales", "Forfaldsliste", "", 2);
                FastReport.Report report = preview.previewControl.Report;
                preview.Close();
                // Single expects exactly one row in "objects", the one seeded customer.
                DataRow row = Rows(report, "objects").Single();
                Assert.Equal("800|300", Convert.ToDecimal(row["Saldo"]).ToString("0") + "|" + Convert.ToDecimal(row["Forfalden_Saldo"]).ToString("0"));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(Clean);
                Functions.InMemoryLists.Customers(true);
            }
        }
    }
}
