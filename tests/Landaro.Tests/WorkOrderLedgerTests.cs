using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // The work order's invoice posted to the ledgers: "Arbejdsordre" finished into its draft by the task loop
    // (WorkOrderPostingTests), the draft loaded on "Salgsordre" and booked (BookSalesOrderPrompt), and the queued order
    // posted by the task loop (BookSalesOrder, BookingFuncs): revenue, VAT and the customer's collective account in the
    // finance, and the customer entry. The customer pays VAT through its VAT code (the seeded 25 %). The hour item is a
    // plain item here: the posting has no branch for the lines of a service item (VareType 1).
    [Collection("Database")]
    public class WorkOrderLedgerTests : IDisposable
    {
        private const string Clean = "DELETE FROM OPGInvoice WHERE Company = 1 AND BilagsNr IN (SELECT ProjNr FROM FAKHVD WHERE FakKundeNr = 'WP-D1');"
            + " DELETE FROM Finansposter WHERE Company = 1 AND BilagsNr IN (SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'WP-D1');"
            + " DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'WP-D1'); DELETE FROM FAKHVD WHERE FakKundeNr = 'WP-D1';"
            + " DELETE FROM Debpost WHERE KontoNr = 'WP-D1';"
            + " DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr IN ('1010', '5600')";
        private readonly WorkOrderPostingTests _workOrder = new WorkOrderPostingTests();
        private readonly DateTime _workDate = GlobalVar.WorkDate;

        public WorkOrderLedgerTests()
        {
            Exec(Clean + "; UPDATE DEBGRP SET SamleFinansNr = '5600' WHERE Company = 1 AND GruppeNr = 1; UPDATE Debitor SET vat_code = 1 WHERE DebitorNr = 'WP-D1'; UPDATE Vare SET VareType = 0 WHERE VareNr = 'WP-T';"
                + " INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, KontoType, account_no) VALUES (1, '1010', 'Salg', 'Drift', 1010), (1, '5600', 'Debitorer', 'Status', 5600)");
            // What the login and the start leave: the work date, the lists to load afresh.
            GlobalVar.WorkDate = DateTime.Today;
            GlobalVar.VatCodeList = null;
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
            Functions.InMemoryLists.Customers(true);
        }

        public void Dispose()
        {
            MainFormHost.OnDialog = null;
            GlobalVar.SalesOrderToBook.Clear();
            Exec(Clean);
            GlobalVar.WorkDate = _workDate;
            GlobalVar.VatCodeList = null;
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
            _workOrder.Dispose();
        }

        private static void SalesTool(Form form, string key) =>
            Call(form, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)));

        private static decimal Posted(string account, int bilagsNr) => Convert.ToDecimal(Exec(
            "SELECT COALESCE(SUM(BelobRV), 0) FROM Finansposter WHERE Company = 1 AND KontoNr = @k AND BilagsNr = @nr", new SqlParameter("@k", account), new SqlParameter("@nr", bilagsNr)));

        // A material and an hour line typed in the work order's line grid (the grid has the focus, as the user typing
        // leaves it), finished into its draft invoice by the task loop; returns the id of the newest draft.
        private static int FinishedWorkOrder()
        {
            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                Call(form, "ToolClick_add", "WP-D1");
                Field<UltraGrid>(form, "GridLines").Focus();
                AddLine(form, "WP-1", 2);
                AddLine(form, "WP-T", 3);
                Confirming();
                Tool(form, "book");
            }
            RunQueues();
            return Convert.ToInt32(Exec("SELECT MAX(id) FROM FAKHVD_TMP WHERE FakKundeNr = 'WP-D1'"));
        }

        // The draft loaded on "Salgsordre" and booked (the prompt accepted with payment terms), the queue posted by the task loop.
        private static void Book(int draft)
        {
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (!(f is BookSalesOrderPrompt)) return false;
                ((BookSalesOrderPrompt)f).CbPayment.Value = 1;
                f.DialogResult = answered.Add(f) ? DialogResult.OK : DialogResult.Cancel;
                return true;
            };
            using (var form = MainFormHost.Open<SalesOrder>("Sales", "Salgsordre", "", 0))
            {
                var orders = Field<UltraGrid>(form, "GridOrders");
                orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == draft);
                SalesTool(form, "indlæs");
                SalesTool(form, "book");
                Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == draft);
            }
            RunQueues();
        }

        [Fact]
        public void Work_orders_invoice_is_booked_from_the_sales_order_screen_to_the_ledger_and_the_customer()
        {
            Book(FinishedWorkOrder());

            Assert.Empty(MainFormHost.Errors);
            int bilagsNr = Convert.ToInt32(Exec("SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'WP-D1'"));
            // 2 x 100 material and 3 x 450 hours: 1550 revenue on the item group's sales account, 25 % VAT, 1937.50 due.
            Assert.Equal(1937.50m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Debpost WHERE Company = 1 AND KontoNr = 'WP-D1' AND BilagsNr = @nr", new SqlParameter("@nr", bilagsNr))));
            Assert.Equal("-1550.00|-387.50|1937.50", string.Join("|", new[] { "1010", "14100", "5600" }.Select(k => Posted(k, bilagsNr).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));
        }

        // "Arbejdsordre arkiv": the order's invoice tab lists its posted invoice once, under the number it was posted with,
        // and "Gå til faktura" opens that invoice. Two orders are finished and the second one's invoice posted first, so
        // that its draft's number is not the invoice's.
        [Fact]
        public void Posted_work_orders_invoice_is_listed_once_in_its_archive_under_its_posted_number()
        {
            FinishedWorkOrder();
            int draft = FinishedWorkOrder();
            int draftNr = Convert.ToInt32(Exec("SELECT BilagsNr FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", draft)));
            Book(draft);
            var invoice = new System.Data.DataTable();
            new SqlDataAdapter("SELECT id, BilagsNr, ProjNr FROM FAKHVD WHERE FakKundeNr = 'WP-D1'", Conn).Fill(invoice);
            int invoiceId = Convert.ToInt32(invoice.Rows[0]["id"]), bilagsNr = Convert.ToInt32(invoice.Rows[0]["BilagsNr"]), order = Convert.ToInt32(invoice.Rows[0]["ProjNr"]);
            Assert.NotEqual(draftNr, bilagsNr);

            using (var form = MainFormHost.Open<work_order>("WorkOrder", "Arbejdsordre arkiv", "", 1))
            {
                var orders = Field<UltraGrid>(form, "grid_list");
                orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == order);
                SalesTool(form, "indlæs");
                var invoices = Field<UltraGrid>(form, "gridInvoices");
                Assert.Equal(new[] { bilagsNr }, invoices.Rows.Select(r => Convert.ToInt32(r.Cells["invBilagNr"].Value)));
                invoices.ActiveRow = invoices.Rows[0];
                Form[] before = MainFormHost.Main.MdiChildren;
                Call(form, "Goto_invoice_Click", null, EventArgs.Empty);
                using (var opened = MainFormHost.Main.MdiChildren.Except(before).OfType<Shared_forms.Sales.BookedSales>().Single())
                    Assert.Equal(new[] { invoiceId }, Field<UltraGrid>(opened, "gridBookedSales").Rows.Select(r => Convert.ToInt32(r.Cells["id"].Value)));
            }
        }
    }
}
