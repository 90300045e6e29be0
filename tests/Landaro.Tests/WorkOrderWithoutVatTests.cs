using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // The work order screens (Work_order_2024 "Arbejdsordre", work_order "Arbejdsordre arkiv") on an order without
    // VAT, a product without a sales VAT code and an empty archive list.
    [Collection("Database")]
    public class WorkOrderWithoutVatTests : IDisposable
    {
        private const string Customer = "W204-D1";
        private const int Archived = 990461;
        private const string Clean = "DELETE FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'W204-D1'); DELETE FROM OPGHVD_TMP WHERE FakKundeNr = 'W204-D1';"
            + " DELETE FROM OPGLIN WHERE BilagsNr = 990461; DELETE FROM OPGHVD WHERE BilagsNr = 990461;"
            + " DELETE FROM Debitor WHERE DebitorNr = 'W204-D1'; DELETE FROM Vare WHERE VareNr = 'W204-1';";

        public WorkOrderWithoutVatTests()
        {
            _ = MainFormHost.Main;
            GlobalVar.ActiveStdMomsKode = DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
            Exec(Clean);
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'W204-D1', 'Momskunde', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, is_active) VALUES (1, 'W204-1', 1, 'Filter', 10, 40, 10, 10, 2, 0, 'stk', 1);");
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

        // A line typed with a product whose sales VAT code is empty (the column allows it): the line takes the VAT on
        // top, as for code 0, and the order's totals count it.
        [Fact]
        public void Product_without_sales_vat_code_gets_its_vat_on_the_line()
        {
            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                Call(form, "ToolClick_add", Customer);
                AddLine(form, "W204-1", 2);
                Field<UltraGrid>(form, "GridLines").UpdateData();
                Assert.Equal("W204-1|80.00|20.00", Convert.ToString(Exec("SELECT VareNr + '|' + CAST(CAST(IaltRV AS decimal(12,2)) AS varchar(20)) + '|' + CAST(CAST(MomsRV AS decimal(12,2)) AS varchar(20))"
                    + " FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'W204-D1') AND VareNr = 'W204-1'")));
                Assert.Empty(MainFormHost.Errors);
            }
        }

        // "Arbejdsordre arkiv": an archived order without VAT (VAT code 2) and a 10 % end discount, loaded and
        // recalculated with Genberegn: its totals carry no VAT, and its taxable amount is the discounted one.
        [Fact]
        public void Archived_order_without_vat_and_with_an_end_discount_is_totalled_without_vat()
        {
            int id = Convert.ToInt32(Exec("INSERT INTO OPGHVD (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, BilagsDato, OpgPlanStartDate, MomsKode, MomsPct, BundRabatPct, Subtotal, Momspligtigt, Moms, Ialt)"
                + " VALUES (1, 9, " + Archived + ", 5, 'Momsfri opgave', @d, @d, 2, 25, 10, 1000, 900, 0, 900); SELECT CAST(SCOPE_IDENTITY() AS int)",
                new System.Data.SqlClient.SqlParameter("@d", DateTime.Today)));
            Exec("INSERT INTO OPGLIN (Company, BilagsType, BilagsNr, LinieNr, VareNr, Betegnelse, Antal, Pris, Ialt, MomsPct, wo_head_id) VALUES (1, 9, " + Archived + ", 1, 'A', 'Arbejde', 2, 500, 1000, 25, " + id + ")");
            using (var form = MainFormHost.Open<work_order>("WorkOrder", "Arbejdsordre arkiv", "", 1))
            {
                var orders = Field<UltraGrid>(form, "grid_list");
                orders.ActiveRow = orders.Rows.Single(r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == Archived);
                InventoryJobsTests.Press(form, "indlæs");
                Field<UltraButton>(form, "buGenberegn").PerformClick();
                Application.DoEvents();
                var order = orders.ActiveRow;
                Assert.Equal("900,00|0,00|900,00", string.Join("|", new[] { "Momspligtigt", "Moms", "Ialt" }.Select(c => Convert.ToDecimal(order.Cells[c].Value).ToString("#,##0.00"))));
                Assert.Empty(MainFormHost.Errors);
            }
        }

        // "Arbejdsordre arkiv" over a period with no archived orders: Flyt til åbne with no order chosen does nothing.
        [Fact]
        public void Move_to_open_with_no_archived_order_chosen_does_nothing()
        {
            MainFormHost.OnDialog = WorkOrderTests.March2001;
            using (var form = MainFormHost.Open<work_order>("WorkOrder", "Arbejdsordre arkiv", "", 1))
            {
                InventoryJobsTests.Press(form, "period");
                Assert.Null(Field<UltraGrid>(form, "grid_list").ActiveRow);
                InventoryJobsTests.Press(form, "movetoopen");
                Assert.Empty(MainFormHost.Errors);
            }
        }
    }
}
