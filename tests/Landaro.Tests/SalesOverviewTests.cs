/*
 * Checks that the cost/margin overview form shows totals built from invoice lines inserted into
 * the test database, whether it is opened directly for a posted invoice or from the sales order
 * screen. The constructor and Dispose both delete every header and line row carrying the fixed
 * document number, so each test starts and ends with no rows of its own. The two invoice tests
 * insert a FAKHVD header and FAKLIN lines, open Sales_overview, pump messages and read its private
 * text boxes by reflection. The order test instead drives the SalesOrder screen through
 * MainFormHost, answering its dialogs in a handler.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.Utilities;
using Xunit;

namespace Landaro.Tests
{
    // Behind the licence: the cost/margin overview (030 Sales_overview), which the sales and work-order screens open
    // for a posted invoice, sums cost and sales of the invoice lines the test makes in the seeded database; a Stykliste
    // line booked with its own lines (as plain lines, the booking keeping no group) is not counted beside them.
    [Collection("Database")]
    public class SalesOverviewTests : IDisposable
    {
        /// <summary>
        /// Document number shared by every row these tests insert; Cleanup deletes by it, so it
        /// must not match any real invoice.
        /// </summary>
        private const int No = 990601;

        public SalesOverviewTests()
        {
            // The connection and company 1 are set before Cleanup runs, because its deletes and
            // the form's queries go to that database and company.
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            // Deleting first removes rows left by an earlier run that stopped before Dispose.
            Cleanup();
        }

        public void Dispose() => Cleanup();

        private static void Cleanup()
        {
            // Lines are deleted before their header, so no FAKLIN row is left pointing at a
            // removed FAKHVD id.
            DatabaseTests.Exec("DELETE FROM FAKLIN WHERE Company = 1 AND BilagsNr = @no", new SqlParameter("@no", No));
            DatabaseTests.Exec("DELETE FROM FAKHVD WHERE Company = 1 AND BilagsNr = @no", new SqlParameter("@no", No));
        }

        /// <summary>
        /// Reads the Text of a private control field by its name; a wrong name makes GetField
        /// return null and the call throw.
        /// </summary>
        private static string Text(Sales_overview form, string name) =>
            ((Control)typeof(Sales_overview).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text;

        [Fact]
        public void Posted_invoice_shows_its_cost_and_sales_totals()
        {
            DatabaseTests.Exec(
                "INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn) VALUES (1, 4, @no, @d, 'SO-1', 'Kunde SO')",
                new SqlParameter("@no", No), new SqlParameter("@d", new DateTime(2024, 3, 1)));
            // The header's id, which each line references through FakHvd_id.
            int id = Convert.ToInt32(DatabaseTests.Exec("SELECT id FROM FAKHVD WHERE Company = 1 AND BilagsNr = @no", new SqlParameter("@no", No)));
            // Worked totals: SO-V1 costs 2 × 60 = 120 and sells for 200, SO-V2 costs 50 and sells
            // for 100, SO-V3 costs 3 × 1 = 3 and sells for 6, giving cost 173 and sales 306; the
            // LinieType 3 line (53, 106) would raise them to 226 and 412 if it were counted.
            DatabaseTests.Exec(
                "INSERT INTO FAKLIN (Company, BilagsType, FakHvd_id, BilagsNr, VareNr, LinieType, Antal, VareKøbsPris, Ialt, IaltRV, Varetype) " +
                "VALUES (1, 4, @id, @no, 'SO-V1', 1, 2, 60, 200, 200, 0), (1, 4, @id, @no, '', 3, 1, 53, 106, 106, 0), (1, 4, @id, @no, 'SO-V2', 1, 1, 50, 100, 100, 0), (1, 4, @id, @no, 'SO-V3', 1, 3, 1, 6, 6, 0)",
                new SqlParameter("@id", id), new SqlParameter("@no", No));

            // As sales_order_form opens it for a posted invoice.
            using (var form = new Sales_overview(ShowDBType.kladdetype_faktura, No, 4, id))
            {
                // The form fills its boxes as it loads, so it is shown and its messages are pumped
                // before any box is read.
                form.Show();
                Application.DoEvents();
                Assert.Equal("SO-1", Text(form, "tbDebitorNr"));
                Assert.Equal(173m, decimal.Parse(Text(form, "tbKostPrisTotal")));
                Assert.Equal(306m, decimal.Parse(Text(form, "tbSalgsPrisTotal")));
                // The margin is sales minus cost: 306 − 173 = 133.
                Assert.Equal(133m, decimal.Parse(Text(form, "tbDBTotal")));
            }
        }

        // A product number with an apostrophe (O'V1) is looked up in the catalogue as it is, and the totals still show.
        [Fact]
        public void Posted_invoice_with_an_apostrophe_in_a_product_number_shows_its_totals()
        {
            DatabaseTests.Exec(
                "INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn) VALUES (1, 4, @no, @d, 'SO-1', 'Kunde SO')",
                new SqlParameter("@no", No), new SqlParameter("@d", new DateTime(2024, 3, 1)));
            int id = Convert.ToInt32(DatabaseTests.Exec("SELECT id FROM FAKHVD WHERE Company = 1 AND BilagsNr = @no", new SqlParameter("@no", No)));
            DatabaseTests.Exec(
                "INSERT INTO FAKLIN (Company, BilagsType, FakHvd_id, BilagsNr, VareNr, LinieType, Antal, VareKøbsPris, Ialt, IaltRV, Varetype) " +
                "VALUES (1, 4, @id, @no, 'O''V1', 1, 2, 60, 200, 200, 0)",
                new SqlParameter("@id", id), new SqlParameter("@no", No));

            using (var form = new Sales_overview(ShowDBType.kladdetype_faktura, No, 4, id))
            {
                form.Show();
                Application.DoEvents();
                // The expected text uses a comma decimal separator, so this check depends on the
                // culture the totals are formatted in; cost is 2 × 60 = 120 and sales 200.
                Assert.Equal("120,00|200,00", Text(form, "tbKostPrisTotal") + "|" + Text(form, "tbSalgsPrisTotal"));
            }
        }

        // Salgsordre: an order for PT-D1 with 3 x PT-1 (cost 40, price 100) stored by Udlæs, its row clicked, then the
        // Salgsdatabase key: the overview (Dækningsbidrag) opens on the order's draft lines.
        [Fact]
        public void Stored_order_opened_from_Salgsordre_shows_its_cost_and_sales()
        {
            // The PostingTests instance sets up the data the order needs, and it is disposed in
            // the finally block.
            var setup = new PostingTests();
            // StartBooking returns the action that ends booking, and that action is called in the
            // finally block.
            Action end = SalesOrderJobTests.StartBooking();
            string cost = null, sale = null;
            // The customer picker gets the PT-D1 row made active, and the overview has its totals
            // copied before it closes; both are closed with OK, and a false return leaves any
            // other dialog to the host.
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                else if (f is Sales_overview so) { cost = Text(so, "tbKostPrisTotal"); sale = Text(so, "tbSalgsPrisTotal"); }
                else return false;
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = SalesOrderJobTests.Field<UltraGrid>(form, "GridLines");
                    SalesOrderJobTests.Tool(form, "addorder");
                    SalesOrderJobTests.TypeCell(grid, "VareNr", "PT-1", Keys.Tab);
                    SalesOrderJobTests.TypeCell(grid, "Antal", "3", Keys.Tab);
                    // Tab over cost, price and discount keeps the prices the line got from the
                    // item.
                    foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) SalesOrderJobTests.Press(grid, Keys.Tab);
                    SalesOrderJobTests.Tool(form, "udlæs");
                    var orders = SalesOrderJobTests.Field<UltraGrid>(form, "GridOrders");
                    SalesOrderJobTests.Click(orders, orders.Rows.Single(r => Convert.ToString(r.Cells["FakKundeNr"].Value) == "PT-D1"), "BilagsNr");
                    SalesOrderJobTests.Tool(form, "salesdb");
                }
                // The totals were captured inside the handler, because the overview is a dialog
                // that is closed by the time Open returns: 3 × 40 = 120 cost and 3 × 100 = 300
                // sales.
                Assert.Equal("120,00|300,00", cost + "|" + sale);
            }
            finally
            {
                // The handler is cleared so later tests do not have their dialogs answered by it.
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }
    }
}
