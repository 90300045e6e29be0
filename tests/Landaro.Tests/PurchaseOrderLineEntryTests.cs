/*
 * Adds an order for creditor PJ-K2 through its search dialog. It then types item PJ-1 with
 * quantity 0 into the lines grid by keystrokes and presses Down to try to leave the line. The test
 * checks that the active cell is still Antal and that no PJ-1 line reached PurchLine_TMP. A
 * PurchaseJobsTests instance brackets the test and is disposed in finally.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Shared_forms;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The purchase order screen's line entry.
    [Collection("Database")]
    public class PurchaseOrderLineEntryTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        // "Købsordre": an order added for a creditor and a product line typed into its grid with quantity 0, ended with
        // Enter, then Down: the 0 is refused, the cursor stays in the quantity and the line is not stored.
        [Fact]
        public void Zero_quantity_typed_on_a_product_line_is_refused()
        {
            var purchase = new PurchaseJobsTests();
            try
            {
                using (var form = MainFormHost.Open<PurchaseOrder>("Purchase", "Købsordre", "", 0))
                {
                    MainFormHost.OnDialog = f =>
                    {
                        // Any dialog other than the creditor search makes the handler return false
                        // without touching it.
                        if (!(f is GlobalFormLib.SelectSearchFromGridForm_3 pick)) return false;
                        var list = StartToolsTests.AfterFilterPass(pick).gridValgFrom;
                        SalesOrderJobTests.Click(list, list.Rows.First(r => Convert.ToString(r.Cells["KreditorNr"].Value) == "PJ-K2"), "KreditorNr");
                        // The condition is never met, so Until runs to its limit of 400 before
                        // Enter is pressed.
                        StartToolbarJobsTests.Until(() => false, 400);
                        SalesOrderJobTests.Press(list, Keys.Enter);
                        return true;
                    };
                    form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool("add")) });
                    var lines = Field<UltraGrid>(form, "GridLines");
                    SalesOrderJobTests.TypeCell(lines, "VareNr", "PJ-1", Keys.Enter);
                    // Enter commits the 0 in the quantity cell, and the Down that follows tries to
                    // move off the line.
                    SalesOrderJobTests.TypeCell(lines, "Antal", "0", Keys.Enter);
                    SalesOrderJobTests.Press(lines, Keys.Down);
                    // If there is no active cell, ?. yields an empty key, so the assert fails
                    // instead of throwing. A count of 0 shows the line was not stored.
                    Assert.Equal("Antal|0", Convert.ToString(lines.ActiveCell?.Column.Key) + "|" + Exec("SELECT COUNT(*) FROM PurchLine_TMP WHERE VareNr = 'PJ-1'"));
                }
            }
            finally { purchase.Dispose(); }
        }
    }
}
