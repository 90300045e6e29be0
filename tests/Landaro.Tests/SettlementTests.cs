/*
 * Drives the settlement screen Udligninger_2 on customer entries that each test seeds and then
 * deletes in a finally block. The first test opens it in cash journal mode with journal and line
 * ids set on its public fields, marks the invoice with Space and leaves through select-and-exit.
 * It then checks the UdlignKladde row and the amount handed back. The second test opens it outside
 * the journal, marks a credit note, types a partial euro amount for the invoice and runs the
 * settlement, then checks the invoice's stored state. Private handlers and controls are reached by
 * reflection to stand in for key presses, double-clicks and typing.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The settlement screen (030 Udligninger_2) as the cash journal opens it (036 FinansKassekladde_3_2.GetValueFromUdlignForm).
    [Collection("Database")]
    public class SettlementTests
    {
        /// <summary>
        /// Reads only non-public instance fields; a wrong name ends in a NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        [Fact]
        public void Marked_entry_from_cash_journal_is_written_as_journal_settlement_and_its_amount_handed_back()
        {
            // The class has no constructor, so this test sets the globals and writes the
            // connection file itself; the file is deleted in the finally block.
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            // Seeds one open invoice of 1000 and one open credit note of -400 in kroner.
            Exec("DELETE FROM Debpost WHERE KontoNr = 'UD-1'; DELETE FROM Debitor WHERE DebitorNr = 'UD-1'; DELETE FROM UdlignKladde WHERE KontoNr = 'UD-1';"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, Valuta, is_active) VALUES (1, 'UD-1', 'Udlign kunde', 'DKK', 1);"
                + " INSERT INTO Debpost (Company, KontoNr, Dato, BilagsNr, Tekst, Valuta, Kurs, BelobRV, BelobVAL, UdlignetBelobRV, Closed) VALUES"
                + " (1, 'UD-1', '2026-01-05', 11, 'Faktura', 'DKK', 100, 1000, 1000, 0, 0), (1, 'UD-1', '2026-01-20', 12, 'Kreditnota', 'DKK', 100, -400, -400, 0, 0)");
            try
            {
                using (var form = new Udligninger_2("UD-1", UdligningsPostType.Debitor, true))
                {
                    // These values are set before Show; the ids 3 and 7 must come back in the
                    // UdlignKladde row, and the preset amount 0 must be replaced.
                    form._kasseKladeLinjeId = 7;
                    form._beløbTilKasseKladde = 0.00M;
                    form._kasseKladdeId = 3;
                    form.StartPosition = FormStartPosition.Manual;
                    form.Show();
                    Application.DoEvents();

                    var grid = Field<UltraGrid>(form, "gridUdligninger_2");
                    // Both open entries are listed.
                    Assert.Equal(2, grid.Rows.Count);
                    grid.ActiveRow = grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToDecimal(r.Cells["BelobRV"].Value) == 1000m);
                    // Space marks the active line.
                    form.GetType().GetMethod("Udligninger_2_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { form, new KeyEventArgs(Keys.Space) });
                    // The line count shows that exactly one line is marked.
                    Assert.Equal("1", Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(form, "tbLineCount").Text);

                    Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["selectandexitform"].PerformClick();

                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    // The invoice's full 1000 is handed back in place of the preset 0.
                    Assert.Equal(1000m, form._beløbTilKasseKladde);
                }
                var marks = new DataTable();
                new System.Data.SqlClient.SqlDataAdapter("SELECT KasseKladdeId, KasseKladdeLineId, BelobRV, ClosePost FROM UdlignKladde WHERE KontoNr = 'UD-1'", DatabaseTests.Conn).Fill(marks);
                Assert.Single(marks.Rows);
                Assert.Equal(3L, Convert.ToInt64(marks.Rows[0]["KasseKladdeId"]));
                Assert.Equal(7L, Convert.ToInt64(marks.Rows[0]["KasseKladdeLineId"]));
                Assert.Equal(1000m, Convert.ToDecimal(marks.Rows[0]["BelobRV"]));
                // The whole invoice is settled, so the mark asks for the entry to be closed.
                Assert.True(Convert.ToBoolean(marks.Rows[0]["ClosePost"]));
            }
            finally
            {
                System.IO.File.Delete(file);
                Exec("DELETE FROM Debpost WHERE KontoNr = 'UD-1'; DELETE FROM Debitor WHERE DebitorNr = 'UD-1'; DELETE FROM UdlignKladde WHERE KontoNr = 'UD-1'");
            }
        }

        // A euro invoice (1000 EUR at 745) partly settled by a 400 EUR credit note: the amount typed in the line's edit
        // field, the settlement run; the invoice stays open with its settled amount in kroner (2980), not in euro.
        [Fact]
        public void Partly_settled_currency_entry_keeps_its_settled_amount_in_kroner()
        {
            // The main form's dialog closer answers the settlement's message.
            Assert.NotNull(MainFormHost.Main);
            // Seeds 1000 EUR as 7450 kroner and -400 EUR as -2980 kroner; the Udligninger rows for
            // this account are cleared as well.
            Exec("DELETE FROM Debpost WHERE KontoNr = 'UD-2'; DELETE FROM Debitor WHERE DebitorNr = 'UD-2'; DELETE FROM Udligninger WHERE KontoNr = 'UD-2';"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, Valuta, is_active) VALUES (1, 'UD-2', 'Udlign kunde EUR', 'EUR', 1);"
                + " INSERT INTO Debpost (Company, KontoNr, Dato, BilagsNr, Tekst, Valuta, Kurs, BelobRV, BelobVAL, UdlignetBelobRV, Closed) VALUES"
                + " (1, 'UD-2', '2026-01-05', 21, 'Faktura', 'EUR', 745, 7450, 1000, 0, 0), (1, 'UD-2', '2026-01-20', 22, 'Kreditnota', 'EUR', 745, -2980, -400, 0, 0)");
            try
            {
                // Opened with false, outside the cash journal, so the settlement is carried out
                // here.
                using (var form = new Udligninger_2("UD-2", UdligningsPostType.Debitor, false))
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Show();
                    Application.DoEvents();

                    var grid = Field<UltraGrid>(form, "gridUdligninger_2");
                    var keyDown = form.GetType().GetMethod("Udligninger_2_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                    grid.ActiveRow = grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToDecimal(r.Cells["BelobRV"].Value) == -2980m);
                    // The credit note is marked first, before the invoice is touched.
                    keyDown.Invoke(form, new object[] { form, new KeyEventArgs(Keys.Space) });

                    // 400 EUR of the invoice typed in its amount field and saved.
                    var invoice = grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToDecimal(r.Cells["BelobRV"].Value) == 7450m);
                    grid.ActiveRow = invoice;
                    grid.ActiveCell = invoice.Cells["UdlignBelobVAL"];
                    // The double-click on the amount cell opens the line's edit field, which the
                    // next line fills in.
                    form.GetType().GetMethod("gridUdligninger_2_DoubleClickCell", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { grid, new DoubleClickCellEventArgs(invoice.Cells["UdlignBelobVAL"]) });
                    Field<UltraGridCellProxy>(form, "tbUdlignBelobVAL").Text = "400";
                    Field<Infragistics.Win.Misc.UltraButton>(form, "buSaveLine").PerformClick();
                    // Two marked lines: the credit note and the partly settled invoice.
                    Assert.Equal("2", Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(form, "tbLineCount").Text);

                    Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["udforudligning"].PerformClick();
                }
                // No error message was raised while the settlement ran.
                Assert.Empty(MainFormHost.Errors);
                var posts = new DataTable();
                new System.Data.SqlClient.SqlDataAdapter("SELECT Closed, UdlignetBelobRV FROM Debpost WHERE KontoNr = 'UD-2' AND BilagsNr = 21", DatabaseTests.Conn).Fill(posts);
                // Only 400 of the 1000 EUR are settled, so the invoice stays open.
                Assert.False(Convert.ToBoolean(posts.Rows[0]["Closed"]));
                // 400 EUR at the invoice's rate is 400 × 7450 / 1000 = 2980 kroner, the value
                // stored here instead of 400.
                Assert.Equal(2980m, Convert.ToDecimal(posts.Rows[0]["UdlignetBelobRV"]));
            }
            finally
            {
                Exec("DELETE FROM Debpost WHERE KontoNr = 'UD-2'; DELETE FROM Debitor WHERE DebitorNr = 'UD-2'; DELETE FROM Udligninger WHERE KontoNr = 'UD-2'");
            }
        }
    }
}
