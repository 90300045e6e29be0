/*
 * Two tests take a work order for WP-D1 from the book tool on Work_order_2024 to the "Salgsordre"
 * screen. In each, RunQueues turns the finished order into a draft in FAKHVD_TMP, and SalesOrder
 * then loads that draft with its "indlæs" tool. The first test only checks the header the screen
 * holds after loading. The second adds a text line on the work order, writes its text through the
 * note window on the sales screen, books the draft and checks FAKLIN and Finansposter. The
 * WorkOrderPostingTests instance, and in the second test a PostingTests instance, frames each test
 * and is disposed in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Shared_forms;
using Landaro.Utilities.Enities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // The work order's draft invoice on its way to posting: "Arbejdsordre" finished into its draft (WorkOrderPostingTests),
    // then the draft loaded on the "Salgsordre" screen (Indlæs), where the user books it.
    [Collection("Database")]
    public class WorkOrderInvoicePostingTests
    {
        /// <summary>
        /// The draft's header as read for booking must name WP-D1 and carry the order's subtotal.
        /// </summary>
        [Fact]
        public void Work_orders_draft_invoice_loads_on_the_sales_order_screen_for_booking()
        {
            var workOrder = new WorkOrderPostingTests();
            try
            {
                using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                {
                    Call(form, "ToolClick_add", "WP-D1");
                    AddLine(form, "WP-1", 2);
                    AddLine(form, "WP-T", 3);
                    // Confirming comes right before book. OnDialog is cleared in finally so that
                    // what it set up does not outlast the test.
                    Confirming();
                    Tool(form, "book");
                }
                // The draft exists only after the queued work runs, so the FAKHVD_TMP query must
                // follow this call.
                RunQueues();
                // Exec reads a single id, so this relies on WP-D1 having no other draft left
                // behind.
                int draft = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'WP-D1'"));

                using (var form = MainFormHost.Open<SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    // Activating the row makes the draft the grid's active row, which "indlæs"
                    // loads.
                    Field<UltraGrid>(form, "GridOrders").Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == draft).Activate();
                    // The toolbar click is simulated with a new ButtonTool keyed "indlæs" passed
                    // to the screen's handler.
                    Call(form, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool("indlæs")));
                    // The draft's header as the screen reads it for booking: its customer and the work order's total.
                    var head = Field<List<sales_head_class.sales_head_data>>(form, "_head_list").Single();
                    Assert.Equal(draft, head.id);
                    // Invariant culture keeps the decimal point in the expected "1550.00" whatever
                    // the machine's culture is.
                    Assert.Equal("WP-D1|1550.00", head.FakKundeNr + "|" + head.Subtotal.Value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            finally
            {
                MainFormHost.OnDialog = null;
                workOrder.Dispose();
            }
        }

        // The work order's text line (no stock code, between two item lines) given its text in Salgsordre: its Betegnelse clicked
        // (the editor open on the last line) opens the note window once with the line's own text, the text typed, Ok; the draft
        // then booked with its lines, the ledger balanced.
        [Fact]
        public void Work_orders_text_line_is_written_on_the_sales_order_screen_and_booked()
        {
            // The two fixtures are disposed in the reverse order of their creation in finally.
            var setup = new PostingTests();
            var workOrder = new WorkOrderPostingTests();
            // StartBooking returns the action that ends the booking. It runs in finally, after the
            // dialog handler is cleared.
            Action end = SalesOrderJobTests.StartBooking();
            // This subquery finds the posted invoice's number. It is reused both by the ledger
            // check and by the cleanup of Finansposter.
            const string Booked = "(SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'WP-D1')";
            try
            {
                using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                {
                    Call(form, "ToolClick_add", "WP-D1");
                    AddLine(form, "WP-1", 2);
                    // The null is wrapped in an object array so the method receives one null
                    // argument rather than a null argument array.
                    Call(form, "InsertNewLine", new object[] { null });
                    // The new line becomes a text line by typing "Tekst" in its LinieType cell and
                    // leaving it with Tab.
                    SalesOrderJobTests.TypeCell(Field<UltraGrid>(form, "GridLines"), "LinieType", "Tekst", Keys.Tab, true);
                    AddLine(form, "WP-2", 10);
                    Confirming();
                    Tool(form, "book");
                }
                RunQueues();
                // This counts the note windows opened, and exactly one is expected.
                int notes = 0;
                MainFormHost.OnDialog = f =>
                {
                    // The increment counts every note window, and each one gets "Montering" typed
                    // key by key.
                    if (f is Functions.NotatForm text && ++notes > 0)
                        foreach (char ch in "Montering") SalesOrderJobTests.Key(text.tbNotat, ch);
                    else if (f is BookSalesOrderPrompt book) book.CbPayment.Value = 1;
                    else if (!(f is Functions.PromptPrint || f is FakPrompt)) return false;
                    // Every dialog the handler takes on, whether note, booking prompt, print
                    // prompt or FakPrompt, is closed with OK.
                    f.DialogResult = DialogResult.OK;
                    return true;
                };
                using (var form = MainFormHost.Open<SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    Field<UltraGrid>(form, "GridOrders").Rows.First(r => Convert.ToString(r.Cells["FakKundeNr"].Value) == "WP-D1").Activate();
                    SalesOrderJobTests.Tool(form, "indlæs");
                    var lines = Field<UltraGrid>(form, "GridLines");
                    // The text line is the only row with neither a stock code nor a Betegnelse,
                    // and clicking that cell opens the note window.
                    SalesOrderJobTests.Click(lines, lines.Rows.Single(r => Convert.ToString(r.Cells["LagerKode"].Value) == "" && Convert.ToString(r.Cells["Betegnelse"].Value) == ""), "Betegnelse");
                    Assert.Equal(1, notes);
                    SalesOrderJobTests.Tool(form, "book");
                }
                // The main form's queues run after the screen closes, and the booked order is
                // posted by them.
                SalesOrderJobTests.RunQueues(MainFormHost.Main);
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                // Exactly one posted line carries the typed text, and the invoice lines total
                // 700.00.
                Assert.Equal("1:700.00", Convert.ToString(Exec("SELECT COUNT(*) FROM FAKLIN WHERE Betegnelse = 'Montering' AND FakHvd_id = (SELECT id FROM FAKHVD WHERE FakKundeNr = 'WP-D1')")) + ":"
                    + Convert.ToDecimal(Exec("SELECT SUM(Ialt) FROM FAKLIN WHERE FakHvd_id = (SELECT id FROM FAKHVD WHERE FakKundeNr = 'WP-D1')")).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
                // A balanced posting sums to zero over the voucher's finance entries.
                Assert.Equal(0m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Finansposter WHERE Company = 1 AND BilagsNr = " + Booked)));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                // Finansposter is deleted first because the Booked subquery reads FAKHVD, which is
                // deleted last. The other FAKHVD-dependent rows go before their header.
                Exec("DELETE FROM Finansposter WHERE Company = 1 AND BilagsNr IN " + Booked + "; DELETE FROM Debpost WHERE KontoNr = 'WP-D1';"
                    + " DELETE FROM DocInvoice WHERE invoice_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'WP-D1'); DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'WP-D1'); DELETE FROM FAKHVD WHERE FakKundeNr = 'WP-D1'");
                workOrder.Dispose();
                setup.Dispose();
            }
        }
    }
}
