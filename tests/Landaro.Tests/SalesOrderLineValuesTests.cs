using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.SalesOrderJobTests;

namespace Landaro.Tests
{
    // Salgsordre (002 SalesOrder): Ret værdi på linjer.
    [Collection("Database")]
    public class SalesOrderLineValuesTests
    {
        // A line of a product with no cost price, margin 25 set on the lines: no price can be worked out from a cost of
        // 0, so the line keeps its price of 100.
        [Fact]
        public void Margin_set_on_a_line_with_no_cost_price_keeps_its_price()
        {
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, is_active) VALUES (1, 'I210-0', 1, 'Ingen kostpris', 0, 100, 0, 10, 2, 1)");
            Landaro.Utilities.ProductTools.GetStaticProductsList(true);
            MainFormHost.OnDialog = PickCustomer("PT-D1");
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    Tool(form, "addinvoice");
                    TypeCell(grid, "VareNr", "I210-0", Keys.Tab);
                    TypeCell(grid, "Antal", "1", Keys.Tab);
                    foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, Keys.Tab);
                    MainFormHost.OnDialog = f =>
                    {
                        if (f is Functions.prompt.change_to_value_on_lines c) { c.cb_make_changes_on_this_field.Value = 4; c.tb_to_this_value.Value = 25m; f.DialogResult = DialogResult.OK; }
                        else if (f.GetType().Name == "MessageBoxForm") f.DialogResult = DialogResult.Yes;
                        else return false;
                        return true;
                    };
                    Field<ToolStripMenuItem>(form, "change_value_on_field").PerformClick();
                }
                Assert.Equal(100m, Convert.ToDecimal(Exec("SELECT l.Pris FROM FAKLIN_TMP l JOIN FAKHVD_TMP h ON h.id = l.FakHvd_id WHERE h.FakKundeNr = 'PT-D1' AND l.VareNr = 'I210-0'")));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                Exec("DELETE FROM InvenTransactions WHERE item_number = 'I210-0'; DELETE FROM FAKLIN_TMP WHERE VareNr = 'I210-0'; DELETE FROM Vare WHERE VareNr = 'I210-0'");
                setup.Dispose();
            }
        }
    }
}
