/*
 * Each test seeds an item, starts an order for the customer WP-D1 on Work_order_2024 and adds a
 * line through the screen's own handlers, then reads the stored line back from OPGLIN_TMP.
 * Constructing a WorkOrderPostingTests runs its constructor, which seeds WP-D1 and the WP items.
 * Its Dispose in the finally block removes them again. The order of steps matters: seed, reload
 * the product list, open the form, add the order, add the line, then commit the grid with
 * UpdateData before anything reads the stored line.
 */
using System;
using System.Windows.Forms;
using Landaro.Shared_forms;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // Arbejdsordre (Work_order_2024): its line menu's "Ret værdi på linjer".
    [Collection("Database")]
    public class WorkOrderLineValuesTests
    {
        // A markup set on the lines through "Ret værdi på linjer" (Avance 25, Ja) on a line whose item has no cost price:
        // no new price can be worked out from it, so the line keeps its price of 100 and its total.
        [Fact]
        public void Markup_set_on_a_line_without_a_cost_price_keeps_its_price()
        {
            var workOrder = new WorkOrderPostingTests();
            try
            {
                // StdKost and Sidstekost are both 0, so the item has no cost price. StdSalg 100 is
                // the price the line is expected to keep.
                Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, Transportmaade, is_active) VALUES (1, 'WP-0', 1, 'Fittings', 0, 100, 0, 10, 0, 0, 'stk', 0, '0', 1)");
                Landaro.Utilities.ProductTools.GetStaticProductsList(true);
                using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                {
                    Call(form, "ToolClick_add", "WP-D1");
                    AddLine(form, "WP-0", 1);
                    // Commits the pending grid edits, so the line is stored before the menu item
                    // works on it.
                    Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "GridLines").UpdateData();
                    // The handler answers only the two dialogs it knows and returns true for them.
                    // It returns false for any other form and leaves it unanswered.
                    MainFormHost.OnDialog = f =>
                    {
                        if (f is Functions.prompt.change_to_value_on_lines c)
                        {
                            // Picks field choice 4 with the value 25, the Avance 25 of the test's
                            // description.
                            c.cb_make_changes_on_this_field.Value = 4;
                            c.tb_to_this_value.Value = 25m;
                            f.DialogResult = DialogResult.OK;
                        }
                        else if (f.GetType().Name == "MessageBoxForm") f.DialogResult = DialogResult.Yes;
                        else return false;
                        return true;
                    };
                    // PerformClick raises the menu item's Click as a user's click would, which
                    // opens the dialogs answered above.
                    Field<ToolStripMenuItem>(form, "change_value_on_field").PerformClick();
                }
                // Joins each line to its head through wo_head_id. For quantity 1 the unchanged
                // price 100 and total 100 format as "100.00:100.00".
                Assert.Equal("100.00:100.00", Convert.ToString(Exec("SELECT CONCAT(CAST(l.Pris AS DECIMAL(18, 2)), ':', CAST(l.Ialt AS DECIMAL(18, 2))) FROM OPGLIN_TMP l JOIN OPGHVD_TMP h ON h.Id = l.wo_head_id WHERE h.FakKundeNr = 'WP-D1' AND l.VareNr = 'WP-0'")));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                // Cleared so this handler cannot answer dialogs in later tests.
                MainFormHost.OnDialog = null;
                Exec("DELETE FROM InvenTransactions WHERE item_number = 'WP-0'; DELETE FROM Vare WHERE VareNr = 'WP-0'");
                workOrder.Dispose();
            }
        }

        // A bundle (two of WP-1 at 100, its VAT added on top of its price) put on a line three times: its component line holds
        // six, and their 25 % VAT of 150.
        [Fact]
        public void Bundle_put_on_a_line_three_times_gives_its_component_line_the_vat_of_all_of_them()
        {
            var workOrder = new WorkOrderPostingTests();
            try
            {
                // The VareSamle row makes WP-1 a component of WP-S, two per set.
                Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, Transportmaade, is_active) VALUES (1, 'WP-S', 1, 'Pumpesæt', 0, 0, 0, 0, 0, 0, 'stk', 0, '0', 1);"
                    + " INSERT INTO VareSamle (Company, SamleVareNr, VareNr, Navn, Antal, LinieNr) VALUES (1, 'WP-S', 'WP-1', 'Pumpe', 2, 1)");
                Landaro.Utilities.ProductTools.GetStaticProductsList(true);
                using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                {
                    Call(form, "ToolClick_add", "WP-D1");
                    // Three sets put 2 × 3 = 6 of WP-1 on the component line. At the price of 100
                    // that is 600, and 25 % of 600 is 150.
                    AddLine(form, "WP-S", 3);
                    Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "GridLines").UpdateData();
                }
                Assert.Equal("6.00:150.00", Convert.ToString(Exec("SELECT CONCAT(CAST(l.Antal AS DECIMAL(18, 2)), ':', CAST(l.MomsRV AS DECIMAL(18, 2))) FROM OPGLIN_TMP l JOIN OPGHVD_TMP h ON h.Id = l.wo_head_id WHERE h.FakKundeNr = 'WP-D1' AND l.VareNr = 'WP-1'")));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                // The VareSamle rows are deleted before the bundle item they point to.
                Exec("DELETE FROM VareSamle WHERE SamleVareNr = 'WP-S'; DELETE FROM InvenTransactions WHERE item_number = 'WP-S'; DELETE FROM Vare WHERE VareNr = 'WP-S'");
                workOrder.Dispose();
            }
        }
    }
}
