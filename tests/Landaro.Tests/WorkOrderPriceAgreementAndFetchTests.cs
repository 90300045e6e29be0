/*
 * Two database tests drive the Arbejdsordre form through the reflection helpers imported from
 * DatabaseTests and WorkOrderPostingTests. The first adds a customer amount discount, retypes a
 * line's quantity and reads the stored line back from OPGLIN_TMP. The second starts an
 * ApactaService and creates a contact and a project in "st-open". It links the order to that
 * project through mobil_id and runs the advanced fetch, answering its prompt through
 * MainFormHost.OnDialog. It then checks that the project's status is still "st-open". Each test
 * creates a WorkOrderPostingTests instance first and disposes it last in its finally block.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Apacta;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Landaro.ThirdParty.Apacta;
using Landaro.Shared_forms;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // Arbejdsordre (Work_order_2024): a customer's price agreement on a line; fetching an order's lines from Apacta.
    [Collection("Database")]
    public class WorkOrderPriceAgreementAndFetchTests
    {
        // The customer's amount discount of 10 on WP-1 (sales price 100) comes off its price once, however often the
        // line's quantity is typed: 90.
        [Fact]
        public void Amount_discount_comes_off_the_price_once_as_the_quantity_is_typed_again()
        {
            // Created before the try so that the finally block can always dispose it, even when
            // the test fails.
            var workOrder = new WorkOrderPostingTests();
            try
            {
                // The cross join is narrowed to one item and one debtor, so exactly one row is
                // written when both exist, tying the item's id (ItemRelation) to the debtor's id
                // (AccountRelation) with rate 10.
                Exec("INSERT INTO VareCustDiscount (Company, ItemCode, ItemRelation, AccountCode, AccountRelation, DiscType, Qty, Rate, SearchAgain, SearchSimilar, Currency)"
                    + " SELECT 1, 0, v.id, 0, d.id, 1, '0', 10, 0, 0, 'DKK' FROM Vare v, Debitor d WHERE v.VareNr = 'WP-1' AND d.DebitorNr = 'WP-D1'");
                using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                {
                    Call(form, "ToolClick_add", "WP-D1");
                    AddLine(form, "WP-1", 2);
                    UltraGrid lines = Field<UltraGrid>(form, "GridLines");
                    // Tab leaves the cell so the typed quantity is committed, and UpdateData then
                    // pushes the grid's edits into its data source before the form is disposed and
                    // the row is read.
                    SalesOrderJobTests.TypeCell(lines, "Antal", "3", Keys.Tab);
                    lines.UpdateData();
                }
                // The expected value is quantity 3 and price 100 − 10 = 90; if the discount were
                // taken once per typed quantity, the price would fall to 80.
                Assert.Equal("3.00:90.00", Convert.ToString(Exec("SELECT CONCAT(CAST(l.Antal AS DECIMAL(18, 2)), ':', CAST(l.PrisRV AS DECIMAL(18, 2))) FROM OPGLIN_TMP l JOIN OPGHVD_TMP h ON h.Id = l.wo_head_id WHERE h.FakKundeNr = 'WP-D1' AND l.VareNr = 'WP-1'")));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                // The discount row is found through the debtor number, so it is removed whether or
                // not the insert found its item.
                Exec("DELETE FROM VareCustDiscount WHERE AccountRelation IN (SELECT id FROM Debitor WHERE DebitorNr = 'WP-D1')");
                workOrder.Dispose();
            }
        }

        // An order not marked for the app, whose project stands in Apacta as "st-open": its lines are not fetched
        // through "Avanceret" (Hent linjer), and its project keeps its status.
        [Fact]
        public void Advanced_fetch_of_an_order_not_marked_for_the_app_leaves_its_project_status()
        {
            var workOrder = new WorkOrderPostingTests();
            // Starts as a no-op so that the finally block can call it even if the test fails
            // before UseApacta returns its undo action.
            Action restore = () => { };
            // The old connection limit is kept and put back in the finally block.
            int connections = System.Net.ServicePointManager.DefaultConnectionLimit;
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            using (var apacta = new ApactaService(ConfigurationManager.AppSettings["ApactaUrl"]) { Token = ApactaReeftTests.Key })
            {
                try
                {
                    apacta.Start();
                    string contact = (string)apacta.Add("contacts", new { name = "Værkstedskunde", erp_id = "WP-D1", created = "2026-03-01T08:00:00", modified = "2026-03-01T08:00:00" })["id"];
                    string project = ApactaReeftTests.Project(apacta, "Værkstedsopgave", contact, "st-open");
                    using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                    {
                        Call(form, "ToolClick_add", "WP-D1");
                        Tool(form, "udlæs");
                        // The order is the one of that project in the app.
                        Exec("UPDATE OPGHVD_TMP SET mobil_id = @m WHERE FakKundeNr = 'WP-D1'", new SqlParameter("@m", project));
                        // UseApacta returns the action that undoes it, and that action is run in
                        // the finally block.
                        restore = ApactaReeftTests.UseApacta("st-open", "st-fetched");
                        Tool(form, "refresh");
                        Field<UltraGrid>(form, "Grid_list").Rows.Single(r => Convert.ToString(r.Cells["FakKundeNr"].Value) == "WP-D1").Activate();
                        Tool(form, "indlæs");
                        MainFormHost.OnDialog = f =>
                        {
                            // The handler acts only on the advanced-fetch prompt and only while
                            // its result is still None, so a prompt already answered is not
                            // answered again; any other dialog returns false.
                            if (!(f is get_lines_adv_prompt prompt) || prompt.DialogResult != DialogResult.None) return false;
                            prompt.CbxGetLines.Checked = true;
                            prompt.DialogResult = DialogResult.OK;
                            return true;
                        };
                        // Calls the form's menu handler directly with an item keyed
                        // "apacta_refresh_advance", as a click on that menu entry would.
                        Call(form, "Local_menu_ItemClick", null, new ItemEventArgs(new UltraExplorerBarItem("apacta_refresh_advance")));
                        Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                    }
                    // The project is read back from Apacta itself, and it must still be in the
                    // status it was created with.
                    Assert.Equal("st-open", (string)apacta.Items("projects").Single(p => (string)p["id"] == project)["project_status_id"]);
                }
                finally
                {
                    restore();
                    System.Net.ServicePointManager.DefaultConnectionLimit = connections;
                    workOrder.Dispose();
                }
            }
        }
    }
}
