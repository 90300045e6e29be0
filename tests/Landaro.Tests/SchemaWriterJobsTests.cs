/*
 * Posts a stock journal end to end through the inventory screens and checks the stock movements
 * and ledger postings it produces. Two products with Lagerkode 2 and a cost of 30 are inserted, a
 * new journal is created and opened from the journal list, three lines are typed into its grid,
 * and the journal is posted while an OnDialog handler answers and records every dialog. CleanUp
 * runs both before and after the test. It removes the journals, entries, transactions, sums and
 * products of the two item numbers, together with the ledger rows on accounts 1320 and 5520 above
 * the highest ledger id found at the start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Vare;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Jobs whose posting writes a table as its writers know it: a stock journal of products kept at count and cost
    // price (Lagerkode 2), whose posting passes its ledger lines through SystemKladdeSales.
    [Collection("Database")]
    public class SchemaWriterJobsTests
    {
        /// <summary>
        /// An SQL list literal spliced into the IN clauses of CleanUp.
        /// </summary>
        private const string Items = "('SW-1101', 'SW-1102')";

        /// <summary>
        /// lastPost limits the ledger delete to rows written after the test began. The journal
        /// delete also removes any journal named like the ones "add" creates, even one without
        /// entries.
        /// </summary>
        private static void CleanUp(int lastPost) =>
            Exec("DELETE FROM InvenJourName WHERE id IN (SELECT inven_jour_id FROM InvenJourEntries WHERE item_number IN " + Items + ") OR JourName LIKE 'Lagerkladde (admin)%';"
                + " DELETE FROM InvenJourEntries WHERE item_number IN " + Items + "; DELETE FROM InvenTransactions WHERE item_number IN " + Items + ";"
                + " DELETE FROM InvenSum WHERE item_number IN " + Items + "; DELETE FROM Vare WHERE VareNr IN " + Items + ";"
                + " DELETE FROM Finansposter WHERE id > " + lastPost + " AND KontoNr IN ('1320', '5520')");

        // Lagerkladder: 10 of one product at 30, 5 of the other at 40 and 2 of the first back at 30, typed into a new
        // journal and posted: the stock moves by the lines, and their value (440) goes to the stock account (5520) against
        // the stock adjustment (1320), as the fixed accounts name them, with no message but the posting's own questions.
        [Fact]
        public void Stock_journal_of_items_at_cost_price_is_posted_to_stock_and_ledger()
        {
            // Touching Main makes sure the main form host exists before any screen opens.
            _ = MainFormHost.Main;
            // COALESCE gives 0 on an empty ledger, so every posting made by the test has a larger
            // id.
            int lastPost = Convert.ToInt32(Exec("SELECT COALESCE(MAX(id), 0) FROM Finansposter"));
            CleanUp(lastPost);
            // Both products are kept at count and cost price (Lagerkode 2) with a cost of 30. The
            // second product's line is typed at 40, so the amount typed in the line, not StdKost,
            // sets its value.
            foreach (string item in new[] { "SW-1101", "SW-1102" })
                Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active, inventory) VALUES (1, '" + item + "', 1, 'Kostvare', 0, 2, 30, 1, 0)");
            // Called once the products exist and before any screen that lists products opens.
            ProductTools.GetStaticProductsList(true);
            var shown = new List<string>();
            try
            {
                int journal;
                using (var names = MainFormHost.Open<InvenJourName>("Inventory", "Lagerkladder", "", 0))
                {
                    InventoryJobsTests.Press(names, "add");
                    InventoryJobsTests.Press(names, "save");
                    // The new journal is taken as the highest matching id for company 1, which is
                    // why CleanUp removes earlier ones first.
                    journal = Convert.ToInt32(Exec("SELECT MAX(id) FROM InvenJourName WHERE Company = 1 AND JourName LIKE 'Lagerkladde (admin)%'"));
                    // Activating the row of the new journal makes "vaelgkladde" open that journal
                    // rather than whichever row was active.
                    SalesOrderJobTests.Field<UltraGrid>(names, "gridInvenJourName").Rows.First(r => Convert.ToInt32(r.Cells["Id"].Value) == journal).Activate();
                    InventoryJobsTests.Press(names, "vaelgkladde");
                }
                // Lets the entries form that "vaelgkladde" opened finish loading. Errors are
                // cleared so the check after posting sees only errors from the posting.
                Application.DoEvents();
                MainFormHost.Errors.Clear();
                // Single fails if no open entries form, or more than one, belongs to the new
                // journal.
                using (var entries = MainFormHost.Main.MdiChildren.OfType<InvenJourEntries>().Single(f => f.current_id == journal))
                {
                    var grid = SalesOrderJobTests.Field<UltraGrid>(entries, "grid");
                    // The three lines are 10 × 30 = 300, 5 × 40 = 200 and -2 × 30 = -60, a total
                    // of 440.
                    foreach (var line in new[] { ("SW-1101", "10", "30"), ("SW-1102", "5", "40"), ("SW-1101", "-2", "30") })
                        foreach (var cell in new[] { ("item_number", line.Item1), ("quantity", line.Item2), ("amount", line.Item3), ("location_to_id", "Hovedlager") })
                        {
                            // Tab after each value commits the cell and moves on, so the four
                            // cells fill one line in order.
                            SalesOrderJobTests.TypeCell(grid, cell.Item1, cell.Item2, Keys.Tab);
                        }
                    // Three stored rows show that every typed line reached the table before
                    // posting.
                    Assert.Equal(3, Convert.ToInt32(Exec("SELECT COUNT(*) FROM InvenJourEntries WHERE inven_jour_id = " + journal)));
                    // Each message is noted; the posting's questions are answered Yes and its date taken as offered.
                    MainFormHost.OnDialog = f =>
                    {
                        // A form that already has a result is left alone.
                        if (f.DialogResult != DialogResult.None) return true;
                        // msgbox_text is read only where the form has such a field; otherwise the
                        // noted text ends with nothing after the title.
                        shown.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f));
                        // The date dialog gets OK, message boxes get Yes, and anything else is
                        // cancelled.
                        f.DialogResult = f is GlobalFormLib.SelectToDate ? DialogResult.OK : f.GetType().Name == "MessageBoxForm" ? DialogResult.Yes : DialogResult.Cancel;
                        return true;
                    };
                    InventoryJobsTests.Press(entries, "bookjournal");
                }

                Assert.Empty(MainFormHost.Errors);
                // All noted messages go into the failure text, so a failure shows which dialog
                // reported DoInsert.
                Assert.False(shown.Any(s => s.Contains("DoInsert")), string.Join("\n", shown));
                // 10 in and 2 back leave 8 of the first product.
                Assert.Equal(8m, Convert.ToDecimal(Exec("SELECT SUM(quantity) FROM InvenTransactions WHERE item_number = 'SW-1101'")));
                Assert.Equal(5m, Convert.ToDecimal(Exec("SELECT SUM(quantity) FROM InvenTransactions WHERE item_number = 'SW-1102'")));
                var ledger = new System.Data.DataTable();
                new System.Data.SqlClient.SqlDataAdapter("SELECT KontoNr, SUM(BelobRV) FROM Finansposter WHERE id > " + lastPost + " GROUP BY KontoNr ORDER BY KontoNr", Conn).Fill(ledger);
                // Ledger rows of the test are summed per account and ordered, so the stock account
                // and the adjustment account read as one string, 440 against -440.
                Assert.Equal("1320|-440 5520|440", string.Join(" ", ledger.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "|" + Convert.ToDecimal(r[1]).ToString("0.##"))));
                // Nothing may be left in SystemKladdeSales once the posting has passed its lines
                // through it.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM SystemKladdeSales")));
            }
            finally { MainFormHost.OnDialog = null; CleanUp(lastPost); }
        }
    }
}
