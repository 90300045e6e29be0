using System;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // The work order screen (Work_order_2024) as a user fills an order for a customer with 25 % sales VAT: a line typed
    // with a product whose master data leaves an optional field empty.
    [Collection("Database")]
    public class WorkOrderLineVatTests : IDisposable
    {
        private const string Customer = "W4-D1";
        private const string Clean = "DELETE FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'W4-D1'); DELETE FROM OPGHVD_TMP WHERE FakKundeNr = 'W4-D1';"
            + " DELETE FROM Debitor WHERE DebitorNr = 'W4-D1'; DELETE FROM Vare WHERE VareNr = 'W4-2';";
        private const string Head = "SELECT CAST(CAST(Momspligtigt AS decimal(12,2)) AS varchar(20)) + '|' + CAST(CAST(Moms AS decimal(12,2)) AS varchar(20)) + '|' + CAST(CAST(Ialt AS decimal(12,2)) AS varchar(20))"
            + " FROM OPGHVD_TMP WHERE FakKundeNr = 'W4-D1'";

        public WorkOrderLineVatTests()
        {
            _ = MainFormHost.Main;
            GlobalVar.ActiveStdMomsKode = DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
            Exec(Clean);
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'W4-D1', 'Momskunde', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, is_active) VALUES (1, 'W4-2', 1, 'Pakning', 10, 40, 10, 10, 2, 0, 'stk', 0, 1);");
            GlobalVar.FixedAccounts = null;
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        public void Dispose()
        {
            MainFormHost.OnDialog = null;
            Exec(Clean);
            GlobalVar.FixedAccounts = null;
        }

        // A line typed with a product that has no transport mode (the column is optional): the line is filled from the
        // product in full, its VAT included, and the order's totals count it.
        [Fact]
        public void Product_without_transport_mode_gets_its_vat_on_the_line()
        {
            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                Call(form, "ToolClick_add", Customer);
                AddLine(form, "W4-2", 2);
                Field<UltraGrid>(form, "GridLines").UpdateData();
                Assert.Equal("W4-2|80.00|20.00", Convert.ToString(Exec("SELECT VareNr + '|' + CAST(CAST(IaltRV AS decimal(12,2)) AS varchar(20)) + '|' + CAST(CAST(MomsRV AS decimal(12,2)) AS varchar(20))"
                    + " FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'W4-D1') AND VareNr = 'W4-2'")));
                Assert.Equal("80.00|20.00|100.00", Convert.ToString(Exec(Head)));
                Assert.Empty(MainFormHost.Errors);
            }
        }
    }
}
