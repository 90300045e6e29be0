using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.SalesOrderJobTests;

namespace Landaro.Tests
{
    // Salgsordre (SalesMenuClicked): a draft opened again with Indlæs fills in the weights that its lines lack; a line put
    // under another from the line menu takes the default line type of the settings.
    [Collection("Database")]
    public class SalesOrderDraftLinesTests
    {
        // A draft of PT-D1 whose line's item is no longer in the register, stored with a net weight of 5 kg and no
        // gross weight: opened with Indlæs, the line keeps its net weight and gets a gross weight of 0.
        [Fact]
        public void Draft_line_with_a_net_weight_and_an_item_no_longer_registered_keeps_its_net_weight_when_opened()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            try
            {
                DateTime day = DateTime.Today;
                int id = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr, BilagsDato, ForfaldsDato, LeveringsDato, MomsKode, FakKundeNr, FakKundeNavn, FakKundeGruppe,"
                    + " Valuta, Kurs, Subtotal, BundRabatPct, Fragt, Momspligtigt, MomsPct, Moms, Ialt, SubtotalRV, tax_code, BetalBetNr,"
                    + " VægtIalt, KontantRabat, ReportFile_Id, OrdreStatus_id, hvd_id, hvd_id_tmp, MomspligtigtRV, MomsRV, IaltRV, invoice_type,"
                    + " excise_tax_hvd, excise_tax_hvd_RV, is_not_detail_invoice, not_detail_line_amount, no_excise_tax, delivery_id)"
                    + " VALUES (1, 4, 9201, @d, @d, @d, 1, 'PT-D1', 'Posting Kunde', 1, 'DKK', 100, 200, 0, 0, 200, 25, 50, 250, 200, 1, 1,"
                    + " 0, 0, 0, 0, 0, 0, 200, 50, 250, 0, 0, 0, 0, 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)", new SqlParameter("@d", day)));
                Exec("INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Enhed, RabatPct, Pris, Ialt, VareMomsKode, VareGruppe, VareKøbsPris,"
                    + " LeveringsDato, MomsPct, Moms, OrdreAntal, LevAntal, RestAntal, FakAntal, FakHvd_id, PrisRV, IaltRV, MomsRV, tax_code, AfgiftPrLine, AfgiftPrLineRV, came_from, NetWeight, GrossWeight)"
                    + " VALUES (1, 4, 9201, 1, 1, 'PT-GONE', 'Udgået vare', 2, 'stk', 0, 100, 200, 1, 1, 40, @d, 25, 50, 2, 2, 0, 0, @id, 100, 200, 50, 1, 0, 0, '', 5, NULL)",
                    new SqlParameter("@d", day), new SqlParameter("@id", id));

                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == id);
                    Tool(form, "indlæs");
                    Assert.Equal(1, Field<UltraGrid>(form, "GridLines").Rows.Count(r => Convert.ToString(r.Cells["VareNr"].Value) == "PT-GONE"));
                }

                Assert.Equal(5m, Convert.ToDecimal(Exec("SELECT NetWeight FROM FAKLIN_TMP WHERE FakHvd_id = @id", new SqlParameter("@id", id))));
                Assert.Equal(0m, Convert.ToDecimal(Exec("SELECT GrossWeight FROM FAKLIN_TMP WHERE FakHvd_id = @id", new SqlParameter("@id", id))));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                end();
                setup.Dispose();
            }
        }

        // The settings' default line type set to Tekst, a line put with the line menu's "Indsæt en linje" under the first of
        // the order's two product lines is stored as a Tekst line, as a new line at the bottom is.
        [Fact]
        public void Line_put_under_another_from_the_line_menu_is_stored_with_the_default_line_type_of_the_settings()
        {
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            int linetype = Landaro.Parameters.sales_settings.sales_default_linetype;
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Functions.search_form_debitor pick)) return false;
                pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    var menu = Field<ContextMenuStrip>(form, "context_menu_lines");
                    Tool(form, "addinvoice");
                    for (int i = 0; i < 2; i++)
                    {
                        TypeCell(grid, "VareNr", "PT-1", Keys.Tab);
                        TypeCell(grid, "Antal", "2", Keys.Tab);
                        foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, Keys.Tab);
                    }
                    Landaro.Parameters.sales_settings.sales_default_linetype = (int)SalesLineTypes.Tekst;
                    // The right button pressed and let go on the first line's cell, then the menu's item clicked, the mouse moved onto it.
                    var r = grid.InnerView.GetCellDisplayRectangle(grid.InnerView.Columns["Betegnelse"].Index, grid.Rows[0].VisibleIndex, false);
                    foreach (int msg in new[] { 0x204, 0x205 })
                        typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid.InnerView, new object[] { Message.Create(grid.InnerView.Handle, msg, (IntPtr)(msg == 0x204 ? 2 : 0), (IntPtr)(((r.Top + r.Height / 2) << 16) | (r.Left + r.Width / 2))) });
                    Application.DoEvents();
                    var b = menu.Items["insert_line_under"].Bounds;
                    Cursor.Position = menu.PointToScreen(new System.Drawing.Point(b.Left + b.Width / 2, b.Top + b.Height / 2));
                    Application.DoEvents();
                    ClickAt(menu, b.Left + b.Width / 2, b.Top + b.Height / 2);
                    Assert.Equal("1:PT-1|0:|1:PT-1", PurchasePostingJobTests.Rows("SELECT l.LinieType, l.VareNr FROM FAKLIN_TMP l JOIN FAKHVD_TMP h ON h.id = l.FakHvd_id WHERE h.FakKundeNr = 'PT-D1' ORDER BY l.LinieNr", ":"));
                }
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                Landaro.Parameters.sales_settings.sales_default_linetype = linetype;
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }
    }
}
