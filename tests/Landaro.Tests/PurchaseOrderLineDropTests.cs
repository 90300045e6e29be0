/*
 * Opens the purchase order screen, adds an order for creditor PU-K1 by answering its creditor
 * search through MainFormHost.OnDialog, and stores one line of 3 x PU-1 in the lines grid. It then
 * raises the grid's protected drag-over and drop handlers by reflection, with a file-drop data
 * object aimed at that line's item cell. Finally it reads the line back from PurchLine_TMP. A
 * PurchaseScreensTests instance is made first and disposed in finally, whatever the outcome.
 */
using System;
using System.Drawing;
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
    // The purchase order screen (PurchaseOrder, "Købsordre"): its lines grid, which takes dragged lines to reorder them.
    [Collection("Database")]
    public class PurchaseOrderLineDropTests
    {
        /// <summary>
        /// A name that matches no non-public instance field makes GetField return null, so the call
        /// fails with a NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// The method is looked up on Control, so it resolves to Control's protected virtual
        /// handler, and Invoke dispatches to the grid's override.
        /// </summary>
        private static void Raise(Control control, string handler, DragEventArgs e) =>
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        // A file dragged from the desktop and dropped on an order's line (not a dragged line of the grid) moves nothing:
        // the drop ends without a fault and the line stays as it was.
        [Fact]
        public void A_file_dropped_on_an_order_line_moves_nothing_and_raises_no_fault()
        {
            var purchase = new PurchaseScreensTests();
            try
            {
                using (var form = MainFormHost.Open<PurchaseOrder>("Purchase", "Købsordre", "", 0))
                {
                    // The assignments inside the && chain are there for their side effects, and
                    // both comparisons are always true, so the handler returns true only when the
                    // search holds a PU-K1 row.
                    MainFormHost.OnDialog = f => f is GlobalFormLib.SelectSearchFromGridForm_3 pick
                        && pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["KreditorNr"].Value) == "PU-K1") is UltraGridRow row
                        && (pick.gridValgFrom.ActiveRow = row) != null && (f.DialogResult = DialogResult.OK) == DialogResult.OK;
                    form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool("add")) });
                    var grid = Field<UltraGrid>(form, "GridLines");
                    var line = grid.Rows.Single();
                    line.Cells["VareNr"].Value = "PU-1";
                    line.Cells["Antal"].Value = 3m;
                    // Update commits the typed values, and DoEvents lets pending messages run so
                    // the grid's layout is current before the cell is measured.
                    line.Update();
                    Application.DoEvents();

                    // The rectangle is in InnerView client coordinates, and 5 pixels in from its
                    // corner falls inside the cell. It is converted to screen coordinates because
                    // DragEventArgs X and Y are screen positions.
                    var r = grid.InnerView.GetCellDisplayRectangle(grid.InnerView.Columns["VareNr"].Index, line.VisibleIndex, false);
                    var at = grid.InnerView.PointToScreen(new Point(r.Left + 5, r.Top + 5));
                    // The data carries a file path and no grid row, so the drop brings no dragged
                    // line.
                    var file = new DataObject(DataFormats.FileDrop, new[] { "/tmp/faktura.pdf" });
                    var drop = new DragEventArgs(file, 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.None);
                    // The same args object goes to both handlers, so any effect set during
                    // drag-over is seen by the drop.
                    Raise(grid, "OnDragOver", drop);
                    Raise(grid, "OnDragDrop", drop);

                    // "PU-1|3|0" is the item, the quantity cast to int, and the line number still
                    // at 0, so nothing was moved.
                    Assert.Equal("PU-1|3|0", Convert.ToString(Exec(
                        "SELECT l.VareNr + '|' + CAST(CAST(l.Antal AS int) AS varchar(10)) + '|' + CAST(l.LinieNr AS varchar(5)) FROM PurchLine_TMP l JOIN PurchTable_TMP h ON h.id = l.Hvd_id WHERE h.FakKundeNr = 'PU-K1'")));
                }
            }
            finally
            {
                purchase.Dispose();
            }
        }
    }
}
