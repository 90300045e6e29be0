/*
 * Seeds customer W21-D1 and work order head 992021 in the constructor, then opens Work_order_2021
 * on that order as a child of the main window. The tests check the totals the screen writes back
 * to OPGHVD_TMP. Clean runs before seeding and again in Dispose, deleting lines before their head.
 * Dispose also clears the dialog handler. Field and Call come from the static usings and reach the
 * screen's private controls and handlers.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // The older work order screen (Work_order_2021), opened on an order as the work order search opens it: its
    // totals on the overview tab (recalculate button, budget prices).
    [Collection("Database")]
    public class WorkOrder2021TotalsTests : IDisposable
    {
        private const string Customer = "W21-D1";
        private const int OrderNo = 992021;

        public WorkOrder2021TotalsTests()
        {
            var main = MainFormHost.Main;
            // Cleaning first removes rows left by an interrupted run, so the inserts start from
            // nothing.
            Clean();
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, Betalingskode, is_active) VALUES (1, 'W21-D1', 'Budgetkunde', 1, 'DKK', 1, 1, 1);"
                + " INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, FakKundeNr, FakKundeNavn, FakKundeGruppe, Valuta, Kurs, MomsPct, tax_code)"
                + " VALUES (1, 0, " + OrderNo + ", 1, 'Service', 'W21-D1', 'Budgetkunde', 1, 'DKK', 100, 25, 1);");
            Functions.InMemoryLists.Customers(true);
            MainFormHost.Errors.Clear();
            // Errors and Dialogs are cleared here, after seeding, so each test sees only what its
            // own screen logs.
            MainFormHost.Dialogs.Clear();
        }

        public void Dispose()
        {
            MainFormHost.OnDialog = null;
            Clean();
        }

        private static void Clean() =>
            Exec("DELETE FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'W21-D1'); DELETE FROM OPGHVD_TMP WHERE FakKundeNr = 'W21-D1';"
                + " DELETE FROM Debitor WHERE DebitorNr = 'W21-D1';");

        // The screen on the test's order, as LandaroSearchInWorkOrder opens it (order number, customer, auto-load).
        private static Work_order_2021 Open()
        {
            // DoEvents after Show lets the order load before the test touches the controls.
            var form = new Work_order_2021(OrderNo.ToString(), Customer, true) { MdiParent = MainFormHost.Main };
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Reads one header column of the test's order; the column name is pasted into the SQL, so
        /// callers pass fixed names only.
        /// </summary>
        private static decimal Header(string column) =>
            Convert.ToDecimal(Exec("SELECT " + column + " FROM OPGHVD_TMP WHERE FakKundeNr = 'W21-D1'"));

        [Fact]
        public void Recalculated_rest_total_leaves_out_the_excise_of_lines_already_sent_to_invoice()
        {
            // Two lines of 100 with 10 in excise each; the first is already invoiced.
            int head = Convert.ToInt32(Exec("SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'W21-D1'"));
            // Each line has Ialt 100 and AfgiftPrLine 10. The first has is_sendt_to_invoice 1 and
            // the second NULL, so only the second should count in the rest.
            Exec("INSERT INTO OPGLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, RabatPct, VareKøbsPris, avance, list_price, Pris, PrisRV, Ialt, IaltRV, Moms, MomsRV, MomsPct, VareMomsKode, AfgiftPrEnhed, AfgiftPrEnhedRV, AfgiftPrLine, AfgiftPrLineRV, Varetype, wo_head_id, is_sendt_to_invoice) VALUES"
                + " (1, 0, " + OrderNo + ", 1, 1, '', 'Faktureret', 1, 0, 0, 0, 0, 100, 100, 100, 100, 25, 25, 25, 0, 10, 10, 10, 10, 0, " + head + ", 1),"
                + " (1, 0, " + OrderNo + ", 2, 1, '', 'Åben', 1, 0, 0, 0, 0, 100, 100, 100, 100, 25, 25, 25, 0, 10, 10, 10, 10, 0, " + head + ", NULL)");
            using (var form = Open())
            {
                // The recalculation writes the rest totals to the header row, which Header reads
                // back from the database.
                Field<UltraButton>(form, "buGenberegn").PerformClick();
                Application.DoEvents();
                // Rest: 100 + the open line's excise 10, VAT 25 % of 110 = 27.50, total 137.50.
                Assert.Equal(110.00m, Header("MomspligtigtRest"));
                Assert.Equal(137.50m, Header("IaltRest"));
                Assert.Empty(MainFormHost.Errors);
            }
        }

        [Fact]
        public void Material_price_typed_on_the_overview_tab_sets_the_fixed_price_when_the_field_is_left()
        {
            // Starting point: material 0 plus services 500 gives a fixed price of 500.
            Exec("UPDATE OPGHVD_TMP SET material_price = 0, ydelser_price = 500, fixed_price = 500 WHERE FakKundeNr = 'W21-D1'");
            using (var form = Open())
            {
                var material = Field<UltraNumericEditor>(form, "tb_material_price");
                material.Value = 1200m;
                // Setting Value does not raise Leave, so the handler is called directly by name.
                Call(form, "Tb_material_price_Leave", material, EventArgs.Empty);
                Application.DoEvents();
                // 1200 in material plus 500 in services gives 1700.
                Assert.Equal(1700.00m, Header("fixed_price"));
                Assert.Empty(MainFormHost.Errors);
            }
        }
    }
}
