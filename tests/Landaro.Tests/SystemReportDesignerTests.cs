/*
 * Opens the Settings report list, activates the seeded report row named LagSalgGruppePris and
 * sends the edit tool, then checks that the designer window it opens has a Vare data source
 * holding the item made by InventoryReportJobsTests.NewItem. The report prompt is answered through
 * MainFormHost.OnDialog. The finally block clears that handler and removes the seeded item even
 * when an assertion fails.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Landaro.Tests
{
    // The Settings report list System (001 MainformLandaro.Designer.cs, group 2): a seeded report opened in the designer.
    [Collection("Database")]
    public class SystemReportDesignerTests
    {
        /// <summary>
        /// Reads an instance field by name through reflection, public or not; a wrong name makes
        /// GetField return null, and the GetValue call then throws.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);

        /// <summary>
        /// Invokes the private click handler directly with a new ButtonTool that carries only the
        /// key, the same way the toolbar would hand a click to the screen.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        // The price list per price code (LagSalgGruppePris), opened in the designer, holds the company's products to lay out.
        [Fact]
        public void System_key_opens_the_price_code_list_in_the_designer_with_the_products()
        {
            InventoryReportJobsTests.NewItem();
            // The list offers both layouts of the name (LagSalgGruppePris, LagSalgGruppePrisGr): the one asked for is taken.
            MainFormHost.OnDialog = f =>
            {
                // Only the report prompt is answered, by clicking its OK button; every other form
                // gets false, so it is not handled here.
                if (!(f is Functions.prompt_edit_report)) return false;
                ((IButtonControl)Field<Control>(f, "buOk")).PerformClick();
                return true;
            };
            try
            {
                MainformLandaro main = MainFormHost.Main;
                using (var form = MainFormHost.Open<Reports.Reports>("Settings", "System", "", 2))
                {
                    UltraGrid grid = Field<UltraGrid>(form, "GridReports");
                    grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["ReportName"].Value) == "LagSalgGruppePris").Activate();
                    // Snapshot of the MDI children, so the designer opened by the tool can be
                    // picked out as the single new child.
                    Form[] before = main.MdiChildren;
                    Tool(form, "editreport");
                    Application.DoEvents();

                    var designer = main.MdiChildren.Except(before).OfType<Reports.EditReport>().Single();
                    // The ?. gives null when the report has no Vare source, and the NotNull
                    // assertion below then fails.
                    var products = (DataTable)Field<FastReport.Report>(designer, "ReportSYS").GetDataSource("Vare")?.Data;
                    // Both windows are closed before the assertions, so a failing assertion does
                    // not leave them open.
                    designer.Close();
                    form.Close();

                    Assert.NotNull(products);
                    Assert.Contains(products.Rows.Cast<DataRow>(), r => Convert.ToString(r["VareNr"]) == InventoryReportJobsTests.Item);
                }
            }
            finally
            {
                MainFormHost.OnDialog = null;
                InventoryReportJobsTests.CleanUp();
            }
        }
    }
}
