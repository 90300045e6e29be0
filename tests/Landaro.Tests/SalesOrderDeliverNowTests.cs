/*
 * Drives the Salgsordre screen through its lines grid, as a user types, using the helpers of
 * SalesOrderJobTests. Each test sets up PostingTests' seed rows and StartBooking's state for
 * customer PT-D1, then works on one draft. Its finally block puts back what it changed, calls the
 * action that StartBooking returned, and disposes the seed setup last. One test checks that a
 * deliver-now amount survives a later price edit. The other checks that a fully delivered line's
 * description is unlocked again once its quantity is raised.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.SalesOrderJobTests;

namespace Landaro.Tests
{
    // Salgsordre (SalesMenuClicked): its lines grid, a line's deliver-now amount and description as the user edits them.
    [Collection("Database")]
    public class SalesOrderDeliverNowTests
    {
        // The settings' deliver-now column shown, a line of 5 pieces of PT-1 typed, its deliver-now amount typed as 2 and
        // then its price as 150: the line keeps 2 to deliver now, as the user typed it.
        [Fact]
        public void Deliver_now_amount_typed_before_the_price_stays_on_the_line()
        {
            // Errors are cleared first, so the final assertion sees only what this test raised.
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            // The returned action deletes PT-D1's orders again and restores the work date and the
            // period list.
            Action end = StartBooking();
            // The setting is saved here and restored in the finally block, because it is a global
            // that other tests read.
            bool deliveryNow = Landaro.Parameters.sales_settings.delivery_now_field;
            Landaro.Parameters.sales_settings.delivery_now_field = true;
            // Faktura opens the customer picker, and this handler answers it with PT-D1.
            MainFormHost.OnDialog = PickCustomer("PT-D1");
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    // Calls the toolbar's click handler directly, as if the Faktura key were
                    // pressed, which makes a new draft.
                    Tool(form, "addinvoice");
                    TypeCell(grid, "VareNr", "PT-1", Keys.Tab);
                    TypeCell(grid, "Antal", "5", Keys.Tab);
                    // The deliver-now amount is typed before the price. The price edit that
                    // follows is what could overwrite it.
                    TypeCell(grid, "LevAntal", "2", Keys.Tab);
                    TypeCell(grid, "Pris", "150", Keys.Tab);
                    // 2 is still on the line after the price edit, not reset to the line's
                    // quantity of 5.
                    Assert.Equal(2m, Convert.ToDecimal(grid.Rows[0].Cells["LevAntal"].Value));
                }
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                // The setting is put back before the booking state is cleaned, in the reverse
                // order of setup.
                Landaro.Parameters.sales_settings.delivery_now_field = deliveryNow;
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }

        // A draft of PT-D1 whose line of 2 pieces is wholly on a delivery note, opened with Indlæs: its description is
        // locked; the quantity raised to 3, the line is open again, its description too.
        [Fact]
        public void Description_of_a_delivered_line_opens_again_when_its_quantity_is_raised()
        {
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            try
            {
                DateTime day = DateTime.Today;
                // The head is for 200 plus 25% VAT, which is 50, giving a total of 250.
                // SCOPE_IDENTITY returns its generated id for the line's FakHvd_id.
                int id = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr, BilagsDato, ForfaldsDato, LeveringsDato, MomsKode, FakKundeNr, FakKundeNavn, FakKundeGruppe,"
                    + " Valuta, Kurs, Subtotal, BundRabatPct, Fragt, Momspligtigt, MomsPct, Moms, Ialt, SubtotalRV, tax_code, BetalBetNr,"
                    + " VægtIalt, KontantRabat, ReportFile_Id, OrdreStatus_id, hvd_id, hvd_id_tmp, MomspligtigtRV, MomsRV, IaltRV, invoice_type,"
                    + " excise_tax_hvd, excise_tax_hvd_RV, is_not_detail_invoice, not_detail_line_amount, no_excise_tax, delivery_id)"
                    + " VALUES (1, 4, 9202, @d, @d, @d, 1, 'PT-D1', 'Posting Kunde', 1, 'DKK', 100, 200, 0, 0, 200, 25, 50, 250, 200, 1, 1,"
                    + " 0, 0, 0, 0, 0, 0, 200, 50, 250, 0, 0, 0, 0, 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)", new SqlParameter("@d", day)));
                // FlgseddelAntal 2 equals the line's Antal of 2, which puts the whole line on a
                // delivery note.
                Exec("INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Enhed, RabatPct, Pris, Ialt, VareMomsKode, VareGruppe, VareKøbsPris,"
                    + " LeveringsDato, MomsPct, Moms, OrdreAntal, LevAntal, RestAntal, FakAntal, FlgseddelAntal, FakHvd_id, PrisRV, IaltRV, MomsRV, tax_code, AfgiftPrLine, AfgiftPrLineRV, came_from)"
                    + " VALUES (1, 4, 9202, 1, 1, 'PT-1', 'Posting vare', 2, 'stk', 0, 100, 200, 1, 1, 40, @d, 25, 50, 2, 0, 0, 0, 2, @id, 100, 200, 50, 1, 0, 0, '')",
                    new SqlParameter("@d", day), new SqlParameter("@id", id));

                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    // The active row of the orders grid chooses which draft Indlæs loads.
                    orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == id);
                    Tool(form, "indlæs");
                    var grid = Field<UltraGrid>(form, "GridLines");
                    // The row is activated so that the screen sets its cells' activation for that
                    // line.
                    grid.Rows[0].Activate();
                    Assert.Equal(Activation.NoEdit, grid.Rows[0].Cells["Betegnelse"].Activation);
                    // Raising the quantity to 3 leaves 1 piece not delivered, so the line can be
                    // edited again.
                    TypeCell(grid, "Antal", "3", Keys.Tab);
                    Assert.Equal(Activation.AllowEdit, grid.Rows[0].Cells["Pris"].Activation);
                    Assert.Equal(Activation.AllowEdit, grid.Rows[0].Cells["Betegnelse"].Activation);
                }
                // The joined error texts become the message if any error was recorded.
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                end();
                setup.Dispose();
            }
        }
    }
}
