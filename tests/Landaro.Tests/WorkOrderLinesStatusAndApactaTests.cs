/*
 * Three database-backed UI tests: switching a line's type on the work order screen, a refused
 * status change in the work order overview, and an import from Apacta that must go past a day
 * sheet it cannot attribute. Forms open through MainFormHost, and private fields and handlers are
 * reached by reflection with the helpers from WorkOrderPostingTests. Grid cells are typed with
 * SalesOrderJobTests.TypeCell. Each test checks the stored rows with SQL and the errors gathered
 * in MainFormHost.Errors, then removes its own rows in a finally block. The Apacta test also
 * creates records through ApactaService and swaps the screen's Apacta access with
 * ApactaReeftTests.UseApacta, undoing that swap at the end.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Apacta;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Landaro.Shared_forms;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // The work order screen's lines, the work order overview's status and the Apacta import.
    [Collection("Database")]
    public class WorkOrderLinesStatusAndApactaTests
    {
        // A line made a text line and then a product line again: its quantity is open again, and the typed 3 is stored.
        [Fact]
        public void Line_changed_from_text_back_to_product_takes_its_typed_quantity()
        {
            // The constructor seeds the customer WP-D1 and the item WP-1 used below. The Dispose
            // call in the finally block removes them.
            var workOrder = new WorkOrderPostingTests();
            try
            {
                using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                {
                    Call(form, "ToolClick_add", "WP-D1");
                    // The null is wrapped in an array so it reaches InsertNewLine as its single
                    // argument and is not taken as the params array itself.
                    Call(form, "InsertNewLine", new object[] { null });
                    UltraGrid lines = Field<UltraGrid>(form, "GridLines");
                    SalesOrderJobTests.TypeCell(lines, "LinieType", "Tekst", Keys.Tab);
                    // Switching the line to Tekst and back to Vare must reopen the quantity cell;
                    // otherwise the typed 3 would not be stored.
                    SalesOrderJobTests.TypeCell(lines, "LinieType", "Vare", Keys.Tab);
                    SalesOrderJobTests.TypeCell(lines, "VareNr", "WP-1", Keys.Tab);
                    SalesOrderJobTests.TypeCell(lines, "Antal", "3", Keys.Tab);
                    // Commits the grid, so the line is written before the form is disposed and
                    // queried.
                    lines.UpdateData();
                }
                Assert.Equal(3m, Convert.ToDecimal(Exec("SELECT l.Antal FROM OPGLIN_TMP l JOIN OPGHVD_TMP h ON h.Id = l.wo_head_id WHERE h.FakKundeNr = 'WP-D1' AND l.VareNr = 'WP-1'")));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally { workOrder.Dispose(); }
        }

        // An order whose sub-order is still in progress set to finished in the overview: the save is refused, and the
        // list shows the order's stored status again.
        [Fact]
        public void Overview_shows_the_stored_status_again_when_finishing_is_refused()
        {
            // Two orders dated today with status 2. The INSERT … SELECT gives the sub-order 990442
            // the Id of 990441 as its ParentId. Both statements share the one @d parameter.
            Exec("INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, LeveringsDato) VALUES (1, 0, 990441, 2, 'Hovedordre', @d);"
                + " INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, LeveringsDato, ParentId) SELECT 1, 0, 990442, 2, 'Underordre', @d, Id FROM OPGHVD_TMP WHERE BilagsNr = 990441",
                new SqlParameter("@d", DateTime.Today));
            // This test builds no fixture that clears the list, so errors from earlier tests are
            // cleared here.
            MainFormHost.Errors.Clear();
            try
            {
                using (var form = MainFormHost.Open<work_order_overview>("WorkOrder", "work order overview", "", 0))
                {
                    // A window of seven days on either side of today takes in both orders.
                    Field<UltraDateTimeEditor>(form, "dtpFromDate").Value = DateTime.Today.AddDays(-7);
                    Field<UltraDateTimeEditor>(form, "dtpToDate").Value = DateTime.Today.AddDays(7);
                    // Every status is checked, so the orders' status 2 is not filtered out of the
                    // list.
                    foreach (UltraListViewItem status in Field<UltraListView>(form, "LvWorkOrderStatus").Items)
                        status.CheckState = CheckState.Checked;
                    Call(form, "BtnUpdList_Click", form, EventArgs.Empty);

                    UltraGrid list = Field<UltraGrid>(form, "Grid_list");
                    // Single fails the test unless order 990441 appears exactly once among the
                    // data rows.
                    UltraGridRow parent = list.Rows.GetRowEnumerator(GridRowType.DataRow, null, null).Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == 990441);
                    list.ActiveRow = parent;
                    // Tab ends the edit, and that is what triggers the save the form must refuse.
                    SalesOrderJobTests.TypeCell(list, "OpgStatus", "Opgaven_er_færdig", Keys.Tab);

                    // The grid cell must show the stored 2 again, not the typed finished status.
                    Assert.Equal(2, Convert.ToInt32(parent.Cells["OpgStatus"].Value));
                }
                // The stored status is also still 2.
                Assert.Equal(2, Convert.ToInt32(Exec("SELECT OpgStatus FROM OPGHVD_TMP WHERE BilagsNr = 990441")));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally { Exec("DELETE FROM OPGHVD_TMP WHERE BilagsNr IN (990441, 990442)"); }
        }

        // A project with a day sheet that carries no creator beside the montør's own: the import goes on past it, and
        // the montør's two and a half hours come onto the work order.
        [Fact]
        public void Apacta_day_sheet_without_creator_leaves_the_other_sheets_imported()
        {
            // Reading Main makes sure the main form exists before anything is seeded.
            Assert.NotNull(MainFormHost.Main);
            MainFormHost.Errors.Clear();
            // The employee aptest carries mobil_id ap-user-1, the creator id used on the second
            // day sheet, and Product_no AP-T, the hour item expected on the order.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'AP-D1', 'Apacta kunde', 1, 'DKK', 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, Transportmaade, is_active) VALUES (1, 'AP-T', 1, 'Montørtime', 300, 450, 300, 0, 0, 1, 'time', 0, '', 1);"
                + " INSERT INTO Medarbejder (Company, Username, Name, IsActive, mobil_id, Product_no) VALUES (1, 'aptest', 'Apacta Montør', 1, 'ap-user-1', 'AP-T')");
            // The product, fixed-account and customer lists are reloaded so that they include the
            // new rows.
            Landaro.Utilities.ProductTools.GetStaticProductsList(true);
            Landaro.Utilities.GlobalVar.FixedAccounts = null;
            Landaro.Functions.InMemoryLists.Customers(true);
            // Starts as a no-op, so the finally block can call it even when UseApacta was never
            // reached.
            Action restore = () => { };
            // The connection limit is raised for the test and restored to the saved value in the
            // finally block.
            int connections = System.Net.ServicePointManager.DefaultConnectionLimit;
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            // Stays null when the project is never created. The cleanup query's parameter falls
            // back to an empty string in that case.
            string open = null;
            using (var apacta = new ApactaService(ConfigurationManager.AppSettings["ApactaUrl"]) { Token = ApactaReeftTests.Key })
            {
                try
                {
                    apacta.Start();
                    string contact = (string)apacta.Add("contacts", new { name = "Apacta kunde", erp_id = "AP-D1", created = "2026-03-01T08:00:00", modified = "2026-03-01T08:00:00" })["id"];
                    open = ApactaReeftTests.Project(apacta, "Ny varmepumpe", contact, "st-open");
                    // This day sheet has no created_by or created_by_id: it is the sheet without a
                    // creator.
                    apacta.Add("forms", new { project_id = open, is_draft = false, deleted = "false", form_date = "2026-03-02", time_from = "07:00", time_to = "08:00",
                        work_description = "Materialer hentet", created = "2026-03-02T09:00:00", modified = "2026-03-02T09:00:00", approved = "2026-03-02T09:00:00",
                        form_fields = new object[0], products = new object[0], forms_products = new object[0] });
                    // Created by ap-user-1 from 08:00 to 10:30, which is 2.5 hours.
                    apacta.Add("forms", new { project_id = open, is_draft = false, deleted = "false", form_date = "2026-03-02", time_from = "08:00", time_to = "10:30",
                        work_description = "Pumpe skiftet", created_by_id = "ap-user-1", created_by = new { id = "ap-user-1", full_name = "Apacta Montør" },
                        created = "2026-03-02T11:00:00", modified = "2026-03-02T11:00:00", approved = "2026-03-02T11:00:00", form_fields = new object[0], products = new object[0], forms_products = new object[0] });

                    using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                    {
                        restore = ApactaReeftTests.UseApacta("st-open|st-fetched", "st-fetched");
                        // The handler is private, so it is invoked by reflection with a null
                        // sender and an explorer-bar item keyed apacta_refresh_all.
                        form.GetType().GetMethod("Local_menu_ItemClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(form, new object[] { null, new Infragistics.Win.UltraWinExplorerBar.ItemEventArgs(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem("apacta_refresh_all")) });
                    }
                    // Work orders are found by the Apacta project id stored in mobil_id. The
                    // expected 2.5 is the second sheet's hours alone.
                    Assert.Equal(2.5m, Convert.ToDecimal(Exec("SELECT SUM(l.Antal) FROM OPGLIN_TMP l JOIN OPGHVD_TMP h ON h.Id = l.wo_head_id WHERE h.mobil_id = @m AND l.VareNr = 'AP-T'", new SqlParameter("@m", open))));
                    Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                }
                finally
                {
                    restore();
                    System.Net.ServicePointManager.DefaultConnectionLimit = connections;
                    // Lines are deleted before their heads, then the master rows seeded above.
                    Exec("DELETE FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE mobil_id = @a); DELETE FROM OPGHVD_TMP WHERE mobil_id = @a;"
                        + " DELETE FROM Debitor WHERE DebitorNr = 'AP-D1'; DELETE FROM Vare WHERE VareNr = 'AP-T'; DELETE FROM Medarbejder WHERE Username = 'aptest'", new SqlParameter("@a", open ?? ""));
                    // The lists are reloaded again once the seeded rows are gone.
                    Landaro.Functions.InMemoryLists.Customers(true);
                    Landaro.Utilities.GlobalVar.FixedAccounts = null;
                    Landaro.Utilities.ProductTools.GetStaticProductsList(true);
                }
            }
        }
    }
}
