using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using static Landaro.Tests.SalesOrderJobTests;

namespace Landaro.Tests
{
    // Salgsordre (SalesMenuClicked): its lines grid, which takes dragged lines to reorder them.
    [Collection("Database")]
    public class SalesOrderLineDropTests
    {
        private static void Raise(Control control, string handler, DragEventArgs e) =>
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        // An order of PT-D1 with one line of 3 pieces: a file dragged from the desktop and dropped on the line (not a
        // dragged line of the grid) moves nothing: the drop ends without a fault and the line stays as it was.
        [Fact]
        public void A_file_dropped_on_a_sales_order_line_moves_nothing_and_raises_no_fault()
        {
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            MainFormHost.OnDialog = PickCustomer("PT-D1");
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    Tool(form, "addinvoice");
                    TypeCell(grid, "VareNr", "PT-1", Keys.Tab);
                    TypeCell(grid, "Antal", "3", Keys.Tab);
                    foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, Keys.Tab);
                    grid.Rows[0].Activate();
                    Application.DoEvents();

                    var r = grid.InnerView.GetCellDisplayRectangle(grid.InnerView.Columns["Betegnelse"].Index, grid.Rows[0].VisibleIndex, false);
                    var at = grid.InnerView.PointToScreen(new Point(r.Left + 5, r.Top + 5));
                    var file = new DataObject(DataFormats.FileDrop, new[] { "/tmp/faktura.pdf" });
                    var drop = new DragEventArgs(file, 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.None);
                    Raise(grid, "OnDragOver", drop);
                    Raise(grid, "OnDragDrop", drop);

                    Assert.Equal("PT-1:3:0", PurchasePostingJobTests.Rows("SELECT l.VareNr, CAST(l.Antal AS int), l.LinieNr FROM FAKLIN_TMP l JOIN FAKHVD_TMP h ON h.id = l.FakHvd_id WHERE h.FakKundeNr = 'PT-D1'", ":"));
                }
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }
    }
}
