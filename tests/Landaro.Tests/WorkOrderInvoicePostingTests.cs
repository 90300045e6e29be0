using System;
using System.Collections.Generic;
using System.Linq;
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
                    Confirming();
                    Tool(form, "book");
                }
                RunQueues();
                int draft = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'WP-D1'"));

                using (var form = MainFormHost.Open<SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    Field<UltraGrid>(form, "GridOrders").Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == draft).Activate();
                    Call(form, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool("indlæs")));
                    // The draft's header as the screen reads it for booking: its customer and the work order's total.
                    var head = Field<List<sales_head_class.sales_head_data>>(form, "_head_list").Single();
                    Assert.Equal(draft, head.id);
                    Assert.Equal("WP-D1|1550.00", head.FakKundeNr + "|" + head.Subtotal.Value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            finally
            {
                MainFormHost.OnDialog = null;
                workOrder.Dispose();
            }
        }
    }
}
