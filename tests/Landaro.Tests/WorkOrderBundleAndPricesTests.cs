/*
 * Two database tests drive the Work_order_2024 screen through MainFormHost and check what it
 * writes to OPGLIN_TMP for customer WP-D1. Each test creates a WorkOrderPostingTests instance
 * first and disposes it last in its finally block. It inserts its own Vare rows and rebuilds the
 * static product list, then opens the form and works it by reflection through Call, Field, Tool
 * and AddLine. It commits the line grid before the form closes and reads the saved rows back with
 * SQL. The finally block deletes the items the test added, and no error may reach
 * MainFormHost.Errors.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Shared_forms;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // The work order screen (Work_order_2024): a bundle put on a line, and the line prices updated on Arbejdsordre.
    [Collection("Database")]
    public class WorkOrderBundleAndPricesTests
    {
        // A line of WP-2, then the bundle WP-S (two of WP-1) put on a line three times: its component line is numbered
        // right after the bundle's own line.
        [Fact]
        public void Bundle_component_line_follows_the_bundle_line_without_a_gap()
        {
            var workOrder = new WorkOrderPostingTests();
            try
            {
                // The bundle WP-S has zero cost and price, and its single VareSamle row makes it
                // two of WP-1 (Antal 2, LinieNr 1).
                Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, Transportmaade, is_active) VALUES (1, 'WP-S', 1, 'Pumpesæt', 0, 0, 0, 0, 0, 0, 'stk', 0, '0', 1);"
                    + " INSERT INTO VareSamle (Company, SamleVareNr, VareNr, Navn, Antal, LinieNr) VALUES (1, 'WP-S', 'WP-1', 'Pumpe', 2, 1)");
                // Called after the inserts and before the form opens, so the list it loads can
                // hold WP-S.
                Landaro.Utilities.ProductTools.GetStaticProductsList(true);
                using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                {
                    Call(form, "ToolClick_add", "WP-D1");
                    AddLine(form, "WP-2", 1);
                    AddLine(form, "WP-S", 3);
                    // UpdateData commits the grid's pending edit to its data source, so the last
                    // line is written before the form is disposed.
                    Field<UltraGrid>(form, "GridLines").UpdateData();
                }
                // The expected rows are ordered by LinieNr: WP-2 at 0, the bundle at 1 and its one
                // component row at 2, not one row per bundle ordered. A gap would show as, for
                // example, WP-1:3.
                Assert.Equal("WP-2:0|WP-S:1|WP-1:2", PurchasePostingJobTests.Rows("SELECT l.VareNr, l.LinieNr FROM OPGLIN_TMP l JOIN OPGHVD_TMP h ON h.Id = l.wo_head_id WHERE h.FakKundeNr = 'WP-D1' ORDER BY l.LinieNr", ":"));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                // VareSamle rows are removed before the Vare row they name, and WP-S's inventory
                // transactions go with it.
                Exec("DELETE FROM VareSamle WHERE SamleVareNr = 'WP-S'; DELETE FROM InvenTransactions WHERE item_number = 'WP-S'; DELETE FROM Vare WHERE VareNr = 'WP-S'");
                workOrder.Dispose();
            }
        }

        // An order whose own margin setting reckons from the list price (the company's from the cost price), with a line of
        // WP-L (cost 40, list price 80, sold at 100): "Opdater priser" keeps the line's margin over the list price, 25 %.
        [Fact]
        public void Updated_line_prices_keep_the_margin_over_the_orders_own_price_basis()
        {
            var workOrder = new WorkOrderPostingTests();
            try
            {
                // WP-L's StdKost and Sidstekost are 40, StdKostDiscount (the list price) is 80 and
                // StdSalg is 100. The expected 25 is (100 − 80) / 80 × 100, while the same markup
                // reckoned over the cost of 40 would be 150.
                Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdKostDiscount, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, Transportmaade, is_active) VALUES (1, 'WP-L', 1, 'Kedel', 40, 80, 100, 40, 10, 2, 0, 'stk', 0, '0', 1)");
                Landaro.Utilities.ProductTools.GetStaticProductsList(true);
                // Only an unanswered Prompt_upd_line_prices is accepted with OK. Returning false
                // leaves every other dialog, and an already answered prompt, to the host.
                MainFormHost.OnDialog = f =>
                {
                    if (!(f is Functions.Prompt_upd_line_prices) || f.DialogResult != DialogResult.None) return false;
                    f.DialogResult = DialogResult.OK;
                    return true;
                };
                using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                {
                    Call(form, "ToolClick_add", "WP-D1");
                    AddLine(form, "WP-L", 1);
                    Field<UltraGrid>(form, "GridLines").UpdateData();
                    // The order's own margin setting is written straight to the saved header. The
                    // refresh that follows makes the form read it before the price update runs.
                    Exec("UPDATE OPGHVD_TMP SET UseCalcLineProfit = 1, CalcLineProfitPriceType = 'list_price' WHERE FakKundeNr = 'WP-D1'");
                    Tool(form, "refresh");
                    // The menu handler is called with a new explorer-bar item whose key selects
                    // the line price update.
                    Call(form, "Local_menu_ItemClick", null, new Infragistics.Win.UltraWinExplorerBar.ItemEventArgs(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem("upd_line_prices")));
                }
                // The margin comes out at 25.00 over the list price, and the sale price stays
                // 100.00.
                Assert.Equal("25.00:100.00", Convert.ToString(Exec("SELECT CONCAT(CAST(l.avance AS DECIMAL(18, 2)), ':', CAST(l.PrisRV AS DECIMAL(18, 2))) FROM OPGLIN_TMP l JOIN OPGHVD_TMP h ON h.Id = l.wo_head_id WHERE h.FakKundeNr = 'WP-D1' AND l.VareNr = 'WP-L'")));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                // The dialog handler is cleared first, so no later test is answered by it.
                MainFormHost.OnDialog = null;
                Exec("DELETE FROM InvenTransactions WHERE item_number = 'WP-L'; DELETE FROM Vare WHERE VareNr = 'WP-L'");
                workOrder.Dispose();
            }
        }
    }
}
