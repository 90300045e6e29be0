using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Landaro.Parameters;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.SalesOrderJobTests;
using static Landaro.Tests.SalesRunJobsTests;

namespace Landaro.Tests
{
    // Salg -> Massefakturering (018 MassInvoicing): the orders checked are locked and queued one by one;
    // Salgsordre (002 SalesOrder): a line put under another takes that line's delivery date.
    [Collection("Database")]
    public class MassInvoicingAndSubLineTests
    {
        // Two orders checked, the first with a line on a product that is not in the register: that order is left out
        // with its message, the second is still locked and queued.
        [Fact]
        public void MassInvoicing_queues_the_valid_order_after_one_left_out_with_a_message()
        {
            Main();
            GlobalVar.SalesOrderToBook.Clear();
            // The work date, as the main form's SetStatusBarInfos sets it after the login.
            DateTime workDate = GlobalVar.WorkDate;
            GlobalVar.WorkDate = DateTime.Today;
            try
            {
                int a = Order(98121, 100m), b = Order(98122, 80m);
                Exec("UPDATE FAKLIN_TMP SET LinieType = 1, VareNr = 'I208-X' WHERE FakHvd_id = @id", new SqlParameter("@id", a));
                Prompt<Salg.Forms.MassInvoicing>("MassInvoicing", p =>
                {
                    foreach (UltraListViewItem i in SalesRunJobsTests.Field<UltraListView>(p, "lv_invoices").Items)
                        i.CheckState = Convert.ToString(i.Tag) == Convert.ToString(a) || Convert.ToString(i.Tag) == Convert.ToString(b) ? CheckState.Checked : CheckState.Unchecked;
                    Call(p, "Btn_submit_Click", p, EventArgs.Empty);
                });
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(new[] { b }, GlobalVar.SalesOrderToBook.Select(o => o.Id));
                Assert.Equal("98122", Convert.ToString(Exec("SELECT BilagsNr FROM FAKHVD_TMP WHERE FakKundeNr = @k AND Locked = 1", new SqlParameter("@k", Customer))));
            }
            finally
            {
                GlobalVar.WorkDate = workDate;
                GlobalVar.SalesOrderToBook.Clear();
                CleanUp();
            }
        }

        // Salgsordre, two lines of PT-1, the first given a later delivery date, the date of the line above set to be
        // taken: Shift+F2 on the first line puts a line under it with the first line's date, not the last line's.
        [Fact]
        public void Line_put_under_the_first_line_takes_its_delivery_date()
        {
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            // The work order settings' "Sæt ny linje dato, til dato fra linje over" set, as the settings screen saves it.
            object saved = Exec("SELECT ParmIniFile FROM Parameters WHERE Company = 1 AND ParmName = 'workorder_settings' AND ParmUserId = '0'");
            workorder_settings.get_settings(1, 0, 1);
            workorder_settings.set_new_line_date_from_line_over = true;
            workorder_settings.save_settings(1, 0, 1);
            MainFormHost.OnDialog = PickCustomer("PT-D1");
            try
            {
                DateTime later = DateTime.Today.AddDays(10);
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = SalesOrderJobTests.Field<UltraGrid>(form, "GridLines");
                    Tool(form, "addinvoice");
                    foreach (var quantity in new[] { "2", "3" })
                    {
                        TypeCell(grid, "VareNr", "PT-1", Keys.Tab);
                        TypeCell(grid, "Antal", quantity, Keys.Tab);
                        foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, Keys.Tab);
                    }
                    Click(grid, grid.Rows[0], "LeveringsDato");
                    TypeCell(grid, "LeveringsDato", later.ToString("d"), Keys.Tab);
                    Click(grid, grid.Rows[0], "Betegnelse");
                    Press(grid, Keys.F2 | Keys.Shift);
                    Assert.Equal(later.ToString("d") + "|" + later.ToString("d") + "|" + DateTime.Today.ToString("d"), string.Join("|", grid.Rows.Where(r => Convert.ToString(r.Cells["id"].Value) != "")
                        .Select(r => Convert.ToDateTime(r.Cells["LeveringsDato"].Value).ToString("d"))));
                }
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                if (saved == null) Exec("DELETE FROM Parameters WHERE Company = 1 AND ParmName = 'workorder_settings' AND ParmUserId = '0'");
                else Exec("UPDATE Parameters SET ParmIniFile = @p WHERE Company = 1 AND ParmName = 'workorder_settings' AND ParmUserId = '0'", new SqlParameter("@p", saved));
                workorder_settings.get_settings(1, 0, 1);
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }
    }
}
