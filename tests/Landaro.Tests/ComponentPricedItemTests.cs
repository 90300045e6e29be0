using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.SalesOrderJobTests;

namespace Landaro.Tests
{
    // Salgsordre (SalesMenuClicked): a line of an item that sums its components (item type 4), priced by the sales lines
    // method (the inventory setting), under the markup licence with a markup agreement for the item.
    [Collection("Database")]
    public class ComponentPricedItemTests
    {
        // The item typed on a new invoice draft, then its quantity 2: the line keeps the price 0 that the method gives it,
        // as when it was typed, instead of a price made from its cost and the 50 % agreement.
        [Fact]
        public void Quantity_typed_on_a_component_priced_item_keeps_its_price_at_zero()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            const string Clean = "DELETE FROM VareCustAvance WHERE ItemRelation IN (SELECT id FROM Vare WHERE VareNr = 'I208E-S'); DELETE FROM Vare WHERE VareNr = 'I208E-S'";
            Exec(Clean + "; INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, is_active)"
                + " VALUES (1, 'I208E-S', 1, 'Samlesæt', 40, 100, 40, 0, 0, 4, 'stk', 0, 1);"
                + " INSERT INTO VareCustAvance (Company, ItemCode, AccountCode, ItemRelation, AccountRelation, AvanceType, Qty, Rate, SearchAgain, AddValues)"
                + " SELECT 1, 0, 3, id, 0, 0, 0, 50, 0, 0 FROM Vare WHERE VareNr = 'I208E-S'");
            Action end = StartBooking();
            bool avance = LicenseUtils.Avance;
            int method = Parameters.inventory_settings.assemble_product_salesprice_method;
            LicenseUtils.Avance = true;
            MainFormHost.OnDialog = PickCustomer("PT-D1");
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    // The sales lines method, as the user has it chosen when the screen has read its settings.
                    Parameters.inventory_settings.assemble_product_salesprice_method = (int)assemble_product_salesprice_method.SalesLine;
                    Tool(form, "addinvoice");
                    TypeCell(grid, "VareNr", "I208E-S", Keys.Enter);
                    TypeCell(grid, "Antal", "2", Keys.Enter);
                    foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" })
                    {
                        Assert.Equal(column, grid.ActiveCell.Column.Key);
                        Press(grid, Keys.Enter);
                    }
                }
                Assert.Equal("2.00|0.00", Convert.ToString(Exec("SELECT CAST(CAST(l.Antal AS decimal(18,2)) AS varchar(20)) + '|' + CAST(CAST(l.Pris AS decimal(18,2)) AS varchar(20))"
                    + " FROM FAKLIN_TMP l JOIN FAKHVD_TMP h ON h.id = l.FakHvd_id WHERE h.FakKundeNr = 'PT-D1' AND l.VareNr = 'I208E-S'")));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                LicenseUtils.Avance = avance;
                Parameters.inventory_settings.assemble_product_salesprice_method = method;
                end();
                Exec(Clean);
                setup.Dispose();
            }
        }
    }
}
