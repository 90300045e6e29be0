/*
 * Books a sales invoice with one stock line and one service line, and checks both the ledger and
 * the stock that result. The test drafts the invoice through the sales order screen's toolbar
 * handler and answers its customer search and booking prompt through the host's dialog hook. It
 * then adds the two lines directly to the draft tables. Booking only queues the order; the posting
 * happens when the main form's queue loop runs on a second thread while the test thread pumps
 * messages. Stock totals read before the loop are the baseline for the movement and on-hand
 * figures asserted after it.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The stock step of the sales posting (043 BookingFuncs): an invoice with a stock item and a service, drafted and
    // booked through the SalesOrder screen ("Salgsordre") and posted by the main form's task loop. The chart, customer
    // and stock item PT-1 (stock code 2, "Styk og Kostpris") are those of PostingTests.
    [Collection("Database")]
    public class SalesStockPostingTests
    {

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Simulates a toolbar click by calling the screen's private ToolClick handler with a new
        /// button of the given key, so the handler runs for that key without a real click.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        private static decimal Sum(string sql, int nr, string key) =>
            Convert.ToDecimal(Exec(sql, new SqlParameter("@nr", nr), new SqlParameter("@k", key)));

        [Fact]
        public void A_sales_invoice_moves_the_stock_of_its_stock_line_and_posts_its_service_line()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            var setup = new PostingTests();
            // The accounts the posting touches; their entries for the customer's vouchers are
            // removed at both ends of the test.
            const string Accounts = "'1010', '14100', '5600', '1310', '5500', '99999'";
            // The deletion order matters: ledger entries are found through FAKHVD voucher numbers
            // and lines through their headers, so both go before the headers they depend on.
            const string Clean = "DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1';"
                + " DELETE FROM Finansposter WHERE Company = 1 AND BilagsNr IN (SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PT-D1') AND KontoNr IN (" + Accounts + ");"
                + " DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD WHERE FakKundeNr = 'PT-D1';"
                + " DELETE FROM Debpost WHERE KontoNr = 'PT-D1';"
                + " DELETE FROM Vare WHERE Company = 1 AND VareNr = 'SSP-Y'; DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr IN ('1310', '5500')";
            // The highest stock movement id before the test; the cleanup removes only the item
            // movements added after it.
            object lastMove = Exec("SELECT COALESCE(MAX(id), 0) FROM InvenTransactions");
            DateTime workDate = GlobalVar.WorkDate;
            // A service item as the item card keeps it (item type 1 "Ydelse", stock code 0), and the consumption and stock accounts in the chart.
            Exec(Clean + "; UPDATE Debitor SET is_active = 1, vat_code = 1 WHERE DebitorNr = 'PT-D1';"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, is_active) VALUES (1, 'SSP-Y', 1, 'Montage', 0, 300, 0, 0, 0, 1, 1);"
                + " INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, KontoType, account_no) VALUES (1, '1310', 'Vareforbrug', 'Drift', 1310), (1, '5500', 'Lager', 'Status', 5500)");
            // The work date is set to today and the finance period list emptied; customers and
            // products are loaded after the inserts, so the loads run against the rows just set.
            GlobalVar.WorkDate = DateTime.Today;
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            // Tracks booking prompts already answered: the first showing of a prompt is confirmed,
            // and a repeat of the same form is cancelled because HashSet.Add returns false for it.
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                // The customer search answers with PT-D1's row, which makes PT-D1 the new
                // invoice's customer.
                if (f is Functions.search_form_debitor pick)
                {
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                    f.DialogResult = DialogResult.OK;
                    return true;
                }
                if (f is Shared_forms.BookSalesOrderPrompt book)
                {
                    // Payment choice 1 is set before the prompt is answered.
                    book.CbPayment.Value = 1;
                    f.DialogResult = answered.Add(f) ? DialogResult.OK : DialogResult.Cancel;
                    return true;
                }
                return false;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    Tool(form, "addinvoice");
                    // addinvoice has created the draft header for the chosen customer; its id ties
                    // the inserted lines to it.
                    int id = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                    // The stock line (2 x PT-1 at 100, cost 40) and the service line (1 x SSP-Y at 300), each with its item's type and stock code.
                    foreach (var l in new[] { new object[] { 1, "PT-1", "Posting vare", 2m, 100m, 40m, 2, 0 }, new object[] { 2, "SSP-Y", "Montage", 1m, 300m, 0m, 0, 1 } })
                        Exec("INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Enhed, RabatPct, Pris, Ialt, VareMomsKode, VareGruppe, VareKøbsPris, VareSalgsFinansNr,"
                            + " VareForbrugFinansNr, LagerFinansNr, LeveringsDato, MomsPct, Moms, OrdreAntal, LevAntal, RestAntal, FakAntal, FakHvd_id, PrisRV, IaltRV, MomsRV, tax_code, AfgiftPrLine, AfgiftPrLineRV, came_from, NetWeight, GrossWeight, LagerKode, Varetype)"
                            + " SELECT Company, BilagsType, BilagsNr, @n, 1, @nr, @navn, @antal, 'stk', 0, @pris, @ialt, 1, 1, @kost, '1010', '1310', '5500', LeveringsDato, 25, @moms, @antal, @antal, 0, 0, id, @pris, @ialt, @moms, 1, 0, 0, '', 0, 0, @kode, @type"
                            + " FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", id), new SqlParameter("@n", l[0]), new SqlParameter("@nr", l[1]), new SqlParameter("@navn", l[2]), new SqlParameter("@antal", l[3]),
                            new SqlParameter("@pris", l[4]), new SqlParameter("@ialt", (decimal)l[3] * (decimal)l[4]), new SqlParameter("@moms", (decimal)l[3] * (decimal)l[4] / 4), new SqlParameter("@kost", l[5]),
                            new SqlParameter("@kode", l[6]), new SqlParameter("@type", l[7]));
                    // The draft goes through udlæs, then indlæs with its row active in GridOrders,
                    // and then book; confirming the booking prompt puts it on the queue checked
                    // below.
                    Tool(form, "udlæs");
                    var orders = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "GridOrders");
                    orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == id);
                    Tool(form, "indlæs");
                    Tool(form, "book");
                    Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == id);
                }
                // Baselines read before posting: all movements of PT-1, and those with line_status
                // 0, on which the on-hand checks build.
                decimal stock = Convert.ToDecimal(Exec("SELECT COALESCE(SUM(quantity), 0) FROM InvenTransactions WHERE Company = 1 AND item_number = 'PT-1'"));
                decimal onHand = Convert.ToDecimal(Exec("SELECT COALESCE(SUM(quantity), 0) FROM InvenTransactions WHERE Company = 1 AND item_number = 'PT-1' AND line_status = 0"));

                // RunQueues runs on its own thread while this thread pumps messages every 50 ms,
                // so work that needs the UI thread can proceed; 120 seconds bound the wait.
                var loop = new System.Threading.Thread(() => typeof(MainformLandaro).GetMethod("RunQueues", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null));
                loop.Start();
                DateTime until = DateTime.Now.AddSeconds(120);
                while (!loop.Join(50) && DateTime.Now < until) Application.DoEvents();
                Assert.False(loop.IsAlive, "the task loop did not end");

                // The booked header in FAKHVD gives the voucher number that the ledger entries
                // carry.
                int nr = Convert.ToInt32(Exec("SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PT-D1'"));
                // Both lines keep their numbers and items in the booked invoice.
                Assert.Equal("PT-1|SSP-Y", string.Join("|", Enumerable.Range(1, 2).Select(n => Exec("SELECT VareNr FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PT-D1') AND LinieNr = @n", new SqlParameter("@n", n)))));
                // Both lines' revenue and VAT against the customer; consumption and stock value for the stock line's cost only (2 x 40).
                Assert.Equal("-500.00|-125.00|625.00|80.00|-80.00|0.00", string.Join("|", new[] { "1010", "14100", "5600", "1310", "5500", "99999" }.Select(k => Sum(
                    "SELECT COALESCE(SUM(BelobRV), 0) FROM Finansposter WHERE Company = 1 AND KontoNr = @k AND BilagsNr = @nr", nr, k).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));
                // The stock item's stock moved out by the quantity sold.
                Assert.Equal(-2m, Convert.ToDecimal(Exec("SELECT COALESCE(SUM(quantity), 0) FROM InvenTransactions WHERE Company = 1 AND item_number = 'PT-1'")) - stock);
                // Its stock figures follow: the stock sum and the product's stock are its stock on hand after the sale.
                Assert.Equal(onHand - 2m, Convert.ToDecimal(Exec("SELECT SUM(inventory) FROM InvenSum WHERE Company = 1 AND item_number = 'PT-1'")));
                Assert.Equal(onHand - 2m, Convert.ToDecimal(Exec("SELECT inventory FROM Vare WHERE Company = 1 AND VareNr = 'PT-1'")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                GlobalVar.SalesOrderToBook.Clear();
                // Only movements newer than the baseline are deleted before the shared Clean
                // script runs; afterwards the work date and period list are reset and the
                // PostingTests setup is disposed.
                Exec("DELETE FROM InvenTransactions WHERE Company = 1 AND item_number IN ('PT-1', 'SSP-Y') AND id > @last; " + Clean, new SqlParameter("@last", lastMove));
                GlobalVar.WorkDate = workDate;
                GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
                setup.Dispose();
            }
        }
    }
}
