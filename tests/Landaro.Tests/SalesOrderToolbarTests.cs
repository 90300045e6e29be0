using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.SalesOrderJobTests;

namespace Landaro.Tests
{
    // Salgsordre (SalesMenuClicked): a new order whose customer is gone as the search closes leaves the screen as it was;
    // Udskriv kladde of an invoice draft without working payment terms stops at its message; Til arbejdsordre makes the order a work order.
    [Collection("Database")]
    public class SalesOrderToolbarTests
    {
        // Ordre pressed, customer I204-D1 picked in the search and deleted by another user before Ok: no order is made,
        // and the toolbar is usable again.
        [Fact]
        public void New_order_for_a_customer_deleted_during_the_search_leaves_the_toolbar_usable()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            const string Clean = "DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'I204-D1'; DELETE FROM Debitor WHERE DebitorNr = 'I204-D1'";
            Exec(Clean + "; INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'I204-D1', 'Slettet kunde', 1, 'DKK', 1, 1)");
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Functions.search_form_debitor pick)) return false;
                pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.First(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "I204-D1");
                Exec("DELETE FROM Debitor WHERE DebitorNr = 'I204-D1'");
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    Tool(form, "addorder");
                    var tools = Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools;
                    Assert.True(tools["add"].SharedProps.Enabled && tools["indlæs"].SharedProps.Enabled && !tools["book"].SharedProps.Enabled);
                }
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD_TMP WHERE FakKundeNr = 'I204-D1'")));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(Clean);
            }
        }

        // An invoice draft of PT-D1, which has no payment terms, printed with Udskriv kladde: the message that the terms
        // don't work is shown, and no print prompt follows.
        [Fact]
        public void Draft_invoice_without_working_payment_terms_is_not_offered_for_print()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            var seen = new System.Collections.Generic.List<string>();
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Functions.search_form_debitor pick)) { seen.Add(f.GetType().Name); return false; }
                pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.First(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    Tool(form, "addinvoice");
                    Assert.Null(Field<UltraCombo>(form, "cbBetaling").SelectedRow);
                    seen.Clear();
                    Tool(form, "print draft");
                    Application.DoEvents();
                }
                Assert.DoesNotContain(nameof(Functions.PromptPrint), seen);
                Assert.NotEmpty(seen);
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }

        // Til arbejdsordre pressed on PT-D1's order with a line of 2 x PT-1, its question answered Ja and the work order's
        // prompt Ok: a work order head stands for PT-D1 with that line.
        [Fact]
        public void Sales_order_moved_to_a_work_order_makes_its_head_and_line()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            const string Clean = "DELETE FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'PT-D1'); DELETE FROM OPGHVD_TMP WHERE FakKundeNr = 'PT-D1'";
            Exec(Clean);
            object lastMove = Exec("SELECT COALESCE(MAX(id), 0) FROM InvenTransactions");
            Func<Form, bool> pick = PickCustomer("PT-D1");
            MainFormHost.OnDialog = f =>
            {
                if (!(f.GetType().Name == "MessageBoxForm" || f is Functions.WorkOrder.CreateWorkOrderFromPrompt)) return pick(f);
                f.DialogResult = f is Functions.WorkOrder.CreateWorkOrderFromPrompt ? DialogResult.OK : DialogResult.Yes;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    Tool(form, "addorder");
                    var grid = Field<UltraGrid>(form, "GridLines");
                    TypeCell(grid, "VareNr", "PT-1", Keys.Enter);
                    TypeCell(grid, "Antal", "2", Keys.Enter);
                    // Enter through Kostpris, Pris and Rabat saves the line.
                    for (int i = 0; i < 3; i++) Press(grid, Keys.Enter);
                    Tool(form, "udlæs");
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    int id = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                    orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == id);
                    Tool(form, "add_to_workorder");
                }
                Assert.Equal("PT-1:2", Convert.ToString(Exec("SELECT l.VareNr + ':' + CAST(CAST(l.Antal AS int) AS varchar(10)) FROM OPGHVD_TMP h JOIN OPGLIN_TMP l ON l.wo_head_id = h.Id WHERE h.FakKundeNr = 'PT-D1' AND l.LinieType = 1")));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(Clean + "; DELETE FROM InvenTransactions WHERE Company = 1 AND item_number = 'PT-1' AND id > @last", new System.Data.SqlClient.SqlParameter("@last", lastMove));
                end();
                setup.Dispose();
            }
        }
    }
}
