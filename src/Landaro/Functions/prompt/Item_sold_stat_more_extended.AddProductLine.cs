/*
 * Builds the row objects for an item statistics report grid and handles the form's export,
 * regenerate, column chooser and dispose calls. Blank rows and the two kinds of header row are new
 * report objects with only a few fields set. Product rows are new objects copied field by field
 * from a combined item; their quarter and month columns are filled only when the matching checkbox
 * is checked at the moment of copying. A product row's subgroup text comes from parsing its
 * subgroup id and looking that id up in _varegrp_item_statistics_list_all. The Excel export shows
 * a wait form held in the shared _runWaitForm field, writes GridResult through Grid_export.excel,
 * and can then open the saved file.
 */
using Landaro.Parameters.Para;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.inven_class;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;


namespace Landaro.Functions.prompt
{
    public partial class Item_sold_stat_more_extended : Form
    {

        /// <summary>
        /// Returns a fresh report object with no property assigned, so every field keeps the type's
        /// default; unlike the two header builders it does not set LineType.
        /// </summary>
        private varegrp_item_statistics_report_extended AddEmptyLine()
        {
            varegrp_item_statistics_report_extended combineItem = new varegrp_item_statistics_report_extended();
            return combineItem;
        }


        /// <summary>
        /// Sets only ProductGroup and the LineType literal "GroupHeader"; all quantities and
        /// amounts stay at their defaults. Any code that tells row kinds apart by LineType must
        /// match this exact string, including its case.
        /// </summary>
        private varegrp_item_statistics_report_extended AddGroupHeader(string currentProductGroup)
        {
            varegrp_item_statistics_report_extended combineItem = new varegrp_item_statistics_report_extended();
            combineItem.ProductGroup = currentProductGroup;
            combineItem.LineType = "GroupHeader";
            return combineItem;
        }

        /// <summary>
        /// Stores both the group and the subgroup, so a subgroup header also names its parent
        /// group. The subgroup value is kept exactly as passed, with no id lookup as AddProductLine
        /// does, and LineType is the literal "SubGroupHeader".
        /// </summary>
        private varegrp_item_statistics_report_extended AddSubGroupHeader(string currentProductGroup, string currentProductSubGroup)
        {
            varegrp_item_statistics_report_extended combineItem = new varegrp_item_statistics_report_extended();
            combineItem.ProductGroup = currentProductGroup;
            combineItem.ProductSubGroup = currentProductSubGroup;
            combineItem.LineType = "SubGroupHeader";
            return combineItem;
        }

        /// <summary>
        /// Always returns a new object, so the passed CombineItem is never changed. The data comes
        /// in four blocks: sales, sales of the year before, purchases, and purchases of the year
        /// before. Each block copies a period quantity, then cost-price and sales-price amounts.
        /// Period amounts are always copied. The four quarter fields are copied only when
        /// Cbx_Quarters is checked, and the twelve month fields only when Cbx_Months is checked.
        /// Unchecked breakdowns keep the defaults of the new object. Quantities never get a quarter
        /// or month breakdown.
        /// </summary>
        private varegrp_item_statistics_report_extended AddProductLine(varegrp_item_statistics_report_extended CombineItem)
        {
            // TryParse writes this variable in every case and sets it to 0 when parsing fails, so
            // it never stays unassigned.
            int ProductSubGroup_int;
            varegrp_item_statistics_report_extended sale = new varegrp_item_statistics_report_extended();
            
            sale.ProductNo = CombineItem.ProductNo;
            sale.ProductName = CombineItem.ProductName;
            sale.ProductGroup = CombineItem.ProductGroup;

            // The success flag is ignored, so a null, empty or non-numeric subgroup string gives
            // 0, the same as the text "0". For example, "7" gives 7 and goes to the lookup, while
            // "abc" or "7a" give 0 and produce a blank subgroup.
            int.TryParse(CombineItem.ProductSubGroup, out ProductSubGroup_int);
            // Zero stands for no subgroup here, so the list is not searched and the row shows an
            // empty string.
            if (ProductSubGroup_int == 0) sale.ProductSubGroup = "";
            else
            {
                // Takes the first entry in list order whose item_statistics_id equals the parsed
                // number, so with duplicate ids the earlier entry wins. If nothing matches,
                // FirstOrDefault yields null and ?. passes that on, and ?? then turns it into "".
                // The same happens when the matching entry's name is null. Negative numbers parse
                // fine and are looked up like any other id.
                sale.ProductSubGroup =
                    _varegrp_item_statistics_list_all
                    .Where(w => w.item_statistics_id == ProductSubGroup_int)
                    .FirstOrDefault()?.name ?? "";
            }

            // The period quantity and period cost amount are copied whatever the checkboxes say,
            // so totals are always present on a product row.
            sale.SalesQuantity_Period = CombineItem.SalesQuantity_Period;
            sale.SalesAmountCostPrice_Period = CombineItem.SalesAmountCostPrice_Period;
            // Each checkbox is read again at every check, and its state at call time decides what
            // is copied. A row built before the user toggles a box keeps the columns it got,
            // because its values were copied into a separate object.
            if (this.Cbx_Quarters.Checked)
            {
                sale.SalesAmountCostPrice_1Quarter = CombineItem.SalesAmountCostPrice_1Quarter;
                sale.SalesAmountCostPrice_2Quarter = CombineItem.SalesAmountCostPrice_2Quarter;
                sale.SalesAmountCostPrice_3Quarter = CombineItem.SalesAmountCostPrice_3Quarter;
                sale.SalesAmountCostPrice_4Quarter = CombineItem.SalesAmountCostPrice_4Quarter;
            }
            // The months check is separate from the quarters check, so either, both or neither
            // breakdown may be filled. For example, with only Cbx_Months checked, the twelve month
            // amounts are copied and the four quarter amounts stay at their defaults.
            if (this.Cbx_Months.Checked)
            {
                sale.SalesAmountCostPrice_1Month = CombineItem.SalesAmountCostPrice_1Month;
                sale.SalesAmountCostPrice_2Month = CombineItem.SalesAmountCostPrice_2Month;
                sale.SalesAmountCostPrice_3Month = CombineItem.SalesAmountCostPrice_3Month;
                sale.SalesAmountCostPrice_4Month = CombineItem.SalesAmountCostPrice_4Month;
                sale.SalesAmountCostPrice_5Month = CombineItem.SalesAmountCostPrice_5Month;
                sale.SalesAmountCostPrice_6Month = CombineItem.SalesAmountCostPrice_6Month;
                sale.SalesAmountCostPrice_7Month = CombineItem.SalesAmountCostPrice_7Month;
                sale.SalesAmountCostPrice_8Month = CombineItem.SalesAmountCostPrice_8Month;
                sale.SalesAmountCostPrice_9Month = CombineItem.SalesAmountCostPrice_9Month;
                sale.SalesAmountCostPrice_10Month = CombineItem.SalesAmountCostPrice_10Month;
                sale.SalesAmountCostPrice_11Month = CombineItem.SalesAmountCostPrice_11Month;
                sale.SalesAmountCostPrice_12Month = CombineItem.SalesAmountCostPrice_12Month;
            }
            // The sales-price amounts follow the same pattern as the cost-price ones: the period
            // value always, then quarters and months only under their checkboxes.
            sale.SalesAmountSalesPrice_Period = CombineItem.SalesAmountSalesPrice_Period;
            if (this.Cbx_Quarters.Checked)
            {
                sale.SalesAmountSalesPrice_1Quarter = CombineItem.SalesAmountSalesPrice_1Quarter;
                sale.SalesAmountSalesPrice_2Quarter = CombineItem.SalesAmountSalesPrice_2Quarter;
                sale.SalesAmountSalesPrice_3Quarter = CombineItem.SalesAmountSalesPrice_3Quarter;
                sale.SalesAmountSalesPrice_4Quarter = CombineItem.SalesAmountSalesPrice_4Quarter;
            }
            if (this.Cbx_Months.Checked)
            {
                sale.SalesAmountSalesPrice_1Month = CombineItem.SalesAmountSalesPrice_1Month;
                sale.SalesAmountSalesPrice_2Month = CombineItem.SalesAmountSalesPrice_2Month;
                sale.SalesAmountSalesPrice_3Month = CombineItem.SalesAmountSalesPrice_3Month;
                sale.SalesAmountSalesPrice_4Month = CombineItem.SalesAmountSalesPrice_4Month;
                sale.SalesAmountSalesPrice_5Month = CombineItem.SalesAmountSalesPrice_5Month;
                sale.SalesAmountSalesPrice_6Month = CombineItem.SalesAmountSalesPrice_6Month;
                sale.SalesAmountSalesPrice_7Month = CombineItem.SalesAmountSalesPrice_7Month;
                sale.SalesAmountSalesPrice_8Month = CombineItem.SalesAmountSalesPrice_8Month;
                sale.SalesAmountSalesPrice_9Month = CombineItem.SalesAmountSalesPrice_9Month;
                sale.SalesAmountSalesPrice_10Month = CombineItem.SalesAmountSalesPrice_10Month;
                sale.SalesAmountSalesPrice_11Month = CombineItem.SalesAmountSalesPrice_11Month;
                sale.SalesAmountSalesPrice_12Month = CombineItem.SalesAmountSalesPrice_12Month;
            }

            // The year-before block mirrors the current block field for field, so comparison
            // columns are present or absent on the same terms as the current ones.
            sale.SalesQuantity_Period_YearBefore = CombineItem.SalesQuantity_Period_YearBefore;
            sale.SalesAmountCostPrice_Period_YearBefore = CombineItem.SalesAmountCostPrice_Period_YearBefore;
            if (this.Cbx_Quarters.Checked)
            {
                sale.SalesAmountCostPrice_1Quarter_YearBefore = CombineItem.SalesAmountCostPrice_1Quarter_YearBefore;
                sale.SalesAmountCostPrice_2Quarter_YearBefore = CombineItem.SalesAmountCostPrice_2Quarter_YearBefore;
                sale.SalesAmountCostPrice_3Quarter_YearBefore = CombineItem.SalesAmountCostPrice_3Quarter_YearBefore;
                sale.SalesAmountCostPrice_4Quarter_YearBefore = CombineItem.SalesAmountCostPrice_4Quarter_YearBefore;
            }
            if (this.Cbx_Months.Checked)
            {
                sale.SalesAmountCostPrice_1Month_YearBefore = CombineItem.SalesAmountCostPrice_1Month_YearBefore;
                sale.SalesAmountCostPrice_2Month_YearBefore = CombineItem.SalesAmountCostPrice_2Month_YearBefore;
                sale.SalesAmountCostPrice_3Month_YearBefore = CombineItem.SalesAmountCostPrice_3Month_YearBefore;
                sale.SalesAmountCostPrice_4Month_YearBefore = CombineItem.SalesAmountCostPrice_4Month_YearBefore;
                sale.SalesAmountCostPrice_5Month_YearBefore = CombineItem.SalesAmountCostPrice_5Month_YearBefore;
                sale.SalesAmountCostPrice_6Month_YearBefore = CombineItem.SalesAmountCostPrice_6Month_YearBefore;
                sale.SalesAmountCostPrice_7Month_YearBefore = CombineItem.SalesAmountCostPrice_7Month_YearBefore;
                sale.SalesAmountCostPrice_8Month_YearBefore = CombineItem.SalesAmountCostPrice_8Month_YearBefore;
                sale.SalesAmountCostPrice_9Month_YearBefore = CombineItem.SalesAmountCostPrice_9Month_YearBefore;
                sale.SalesAmountCostPrice_10Month_YearBefore = CombineItem.SalesAmountCostPrice_10Month_YearBefore;
                sale.SalesAmountCostPrice_11Month_YearBefore = CombineItem.SalesAmountCostPrice_11Month_YearBefore;
                sale.SalesAmountCostPrice_12Month_YearBefore = CombineItem.SalesAmountCostPrice_12Month_YearBefore;
            }
            // The year-before sales-price amounts again copy the period value unconditionally and
            // gate the breakdowns on the two checkboxes.
            sale.SalesAmountSalesPrice_Period_YearBefore = CombineItem.SalesAmountSalesPrice_Period_YearBefore;
            if (this.Cbx_Quarters.Checked)
            {
                sale.SalesAmountSalesPrice_1Quarter_YearBefore = CombineItem.SalesAmountSalesPrice_1Quarter_YearBefore;
                sale.SalesAmountSalesPrice_2Quarter_YearBefore = CombineItem.SalesAmountSalesPrice_2Quarter_YearBefore;
                sale.SalesAmountSalesPrice_3Quarter_YearBefore = CombineItem.SalesAmountSalesPrice_3Quarter_YearBefore;
                sale.SalesAmountSalesPrice_4Quarter_YearBefore = CombineItem.SalesAmountSalesPrice_4Quarter_YearBefore;
            }
            if (this.Cbx_Months.Checked)
            {
                sale.SalesAmountSalesPrice_1Month_YearBefore = CombineItem.SalesAmountSalesPrice_1Month_YearBefore;
                sale.SalesAmountSalesPrice_2Month_YearBefore = CombineItem.SalesAmountSalesPrice_2Month_YearBefore;
                sale.SalesAmountSalesPrice_3Month_YearBefore = CombineItem.SalesAmountSalesPrice_3Month_YearBefore;
                sale.SalesAmountSalesPrice_4Month_YearBefore = CombineItem.SalesAmountSalesPrice_4Month_YearBefore;
                sale.SalesAmountSalesPrice_5Month_YearBefore = CombineItem.SalesAmountSalesPrice_5Month_YearBefore;
                sale.SalesAmountSalesPrice_6Month_YearBefore = CombineItem.SalesAmountSalesPrice_6Month_YearBefore;
                sale.SalesAmountSalesPrice_7Month_YearBefore = CombineItem.SalesAmountSalesPrice_7Month_YearBefore;
                sale.SalesAmountSalesPrice_8Month_YearBefore = CombineItem.SalesAmountSalesPrice_8Month_YearBefore;
                sale.SalesAmountSalesPrice_9Month_YearBefore = CombineItem.SalesAmountSalesPrice_9Month_YearBefore;
                sale.SalesAmountSalesPrice_10Month_YearBefore = CombineItem.SalesAmountSalesPrice_10Month_YearBefore;
                sale.SalesAmountSalesPrice_11Month_YearBefore = CombineItem.SalesAmountSalesPrice_11Month_YearBefore;
                sale.SalesAmountSalesPrice_12Month_YearBefore = CombineItem.SalesAmountSalesPrice_12Month_YearBefore;
            }

            // Purchase figures use the same layout as sales: a period quantity, then cost-price
            // and sales-price amounts with gated quarter and month breakdowns.
            sale.PurchaseQuantity_Period = CombineItem.PurchaseQuantity_Period;
            sale.PurchaseAmountCostPrice_Period = CombineItem.PurchaseAmountCostPrice_Period;
            if (this.Cbx_Quarters.Checked)
            {
                sale.PurchaseAmountCostPrice_1Quarter = CombineItem.PurchaseAmountCostPrice_1Quarter;
                sale.PurchaseAmountCostPrice_2Quarter = CombineItem.PurchaseAmountCostPrice_2Quarter;
                sale.PurchaseAmountCostPrice_3Quarter = CombineItem.PurchaseAmountCostPrice_3Quarter;
                sale.PurchaseAmountCostPrice_4Quarter = CombineItem.PurchaseAmountCostPrice_4Quarter;
            }
            if (this.Cbx_Months.Checked)
            {
                sale.PurchaseAmountCostPrice_1Month = CombineItem.PurchaseAmountCostPrice_1Month;
                sale.PurchaseAmountCostPrice_2Month = CombineItem.PurchaseAmountCostPrice_2Month;
                sale.PurchaseAmountCostPrice_3Month = CombineItem.PurchaseAmountCostPrice_3Month;
                sale.PurchaseAmountCostPrice_4Month = CombineItem.PurchaseAmountCostPrice_4Month;
                sale.PurchaseAmountCostPrice_5Month = CombineItem.PurchaseAmountCostPrice_5Month;
                sale.PurchaseAmountCostPrice_6Month = CombineItem.PurchaseAmountCostPrice_6Month;
                sale.PurchaseAmountCostPrice_7Month = CombineItem.PurchaseAmountCostPrice_7Month;
                sale.PurchaseAmountCostPrice_8Month = CombineItem.PurchaseAmountCostPrice_8Month;
                sale.PurchaseAmountCostPrice_9Month = CombineItem.PurchaseAmountCostPrice_9Month;
                sale.PurchaseAmountCostPrice_10Month = CombineItem.PurchaseAmountCostPrice_10Month;
                sale.PurchaseAmountCostPrice_11Month = CombineItem.PurchaseAmountCostPrice_11Month;
                sale.PurchaseAmountCostPrice_12Month = CombineItem.PurchaseAmountCostPrice_12Month;
            }
            // Purchase sales-price amounts use the same checkbox gating as every other amount
            // group in this method.
            sale.PurchaseAmountSalesPrice_Period = CombineItem.PurchaseAmountSalesPrice_Period;
            if (this.Cbx_Quarters.Checked)
            {
                sale.PurchaseAmountSalesPrice_1Quarter = CombineItem.PurchaseAmountSalesPrice_1Quarter;
                sale.PurchaseAmountSalesPrice_2Quarter = CombineItem.PurchaseAmountSalesPrice_2Quarter;
                sale.PurchaseAmountSalesPrice_3Quarter = CombineItem.PurchaseAmountSalesPrice_3Quarter;
                sale.PurchaseAmountSalesPrice_4Quarter = CombineItem.PurchaseAmountSalesPrice_4Quarter;
            }
            if (this.Cbx_Months.Checked)
            {
                sale.PurchaseAmountSalesPrice_1Month = CombineItem.PurchaseAmountSalesPrice_1Month;
                sale.PurchaseAmountSalesPrice_2Month = CombineItem.PurchaseAmountSalesPrice_2Month;
                sale.PurchaseAmountSalesPrice_3Month = CombineItem.PurchaseAmountSalesPrice_3Month;
                sale.PurchaseAmountSalesPrice_4Month = CombineItem.PurchaseAmountSalesPrice_4Month;
                sale.PurchaseAmountSalesPrice_5Month = CombineItem.PurchaseAmountSalesPrice_5Month;
                sale.PurchaseAmountSalesPrice_6Month = CombineItem.PurchaseAmountSalesPrice_6Month;
                sale.PurchaseAmountSalesPrice_7Month = CombineItem.PurchaseAmountSalesPrice_7Month;
                sale.PurchaseAmountSalesPrice_8Month = CombineItem.PurchaseAmountSalesPrice_8Month;
                sale.PurchaseAmountSalesPrice_9Month = CombineItem.PurchaseAmountSalesPrice_9Month;
                sale.PurchaseAmountSalesPrice_10Month = CombineItem.PurchaseAmountSalesPrice_10Month;
                sale.PurchaseAmountSalesPrice_11Month = CombineItem.PurchaseAmountSalesPrice_11Month;
                sale.PurchaseAmountSalesPrice_12Month = CombineItem.PurchaseAmountSalesPrice_12Month;
            }

            // The last block holds purchase figures of the year before, with the same gating rules
            // as the blocks above.
            sale.PurchaseQuantity_Period_YearBefore = CombineItem.PurchaseQuantity_Period_YearBefore;
            sale.PurchaseAmountCostPrice_Period_YearBefore = CombineItem.PurchaseAmountCostPrice_Period_YearBefore;
            if (this.Cbx_Quarters.Checked)
            {
                sale.PurchaseAmountCostPrice_1Quarter_YearBefore = CombineItem.PurchaseAmountCostPrice_1Quarter_YearBefore;
                sale.PurchaseAmountCostPrice_2Quarter_YearBefore = CombineItem.PurchaseAmountCostPrice_2Quarter_YearBefore;
                sale.PurchaseAmountCostPrice_3Quarter_YearBefore = CombineItem.PurchaseAmountCostPrice_3Quarter_YearBefore;
                sale.PurchaseAmountCostPrice_4Quarter_YearBefore = CombineItem.PurchaseAmountCostPrice_4Quarter_YearBefore;
            }
            if (this.Cbx_Months.Checked)
            {
                sale.PurchaseAmountCostPrice_1Month_YearBefore = CombineItem.PurchaseAmountCostPrice_1Month_YearBefore;
                sale.PurchaseAmountCostPrice_2Month_YearBefore = CombineItem.PurchaseAmountCostPrice_2Month_YearBefore;
                sale.PurchaseAmountCostPrice_3Month_YearBefore = CombineItem.PurchaseAmountCostPrice_3Month_YearBefore;
                sale.PurchaseAmountCostPrice_4Month_YearBefore = CombineItem.PurchaseAmountCostPrice_4Month_YearBefore;
                sale.PurchaseAmountCostPrice_5Month_YearBefore = CombineItem.PurchaseAmountCostPrice_5Month_YearBefore;
                sale.PurchaseAmountCostPrice_6Month_YearBefore = CombineItem.PurchaseAmountCostPrice_6Month_YearBefore;
                sale.PurchaseAmountCostPrice_7Month_YearBefore = CombineItem.PurchaseAmountCostPrice_7Month_YearBefore;
                sale.PurchaseAmountCostPrice_8Month_YearBefore = CombineItem.PurchaseAmountCostPrice_8Month_YearBefore;
                sale.PurchaseAmountCostPrice_9Month_YearBefore = CombineItem.PurchaseAmountCostPrice_9Month_YearBefore;
                sale.PurchaseAmountCostPrice_10Month_YearBefore = CombineItem.PurchaseAmountCostPrice_10Month_YearBefore;
                sale.PurchaseAmountCostPrice_11Month_YearBefore = CombineItem.PurchaseAmountCostPrice_11Month_YearBefore;
                sale.PurchaseAmountCostPrice_12Month_YearBefore = CombineItem.PurchaseAmountCostPrice_12Month_YearBefore;
            }
            sale.PurchaseAmountSalesPrice_Period_YearBefore = CombineItem.PurchaseAmountSalesPrice_Period_YearBefore;
            if (this.Cbx_Quarters.Checked)
            {
                sale.PurchaseAmountSalesPrice_1Quarter_YearBefore = CombineItem.PurchaseAmountSalesPrice_1Quarter_YearBefore;
                sale.PurchaseAmountSalesPrice_2Quarter_YearBefore = CombineItem.PurchaseAmountSalesPrice_2Quarter_YearBefore;
                sale.PurchaseAmountSalesPrice_3Quarter_YearBefore = CombineItem.PurchaseAmountSalesPrice_3Quarter_YearBefore;
                sale.PurchaseAmountSalesPrice_4Quarter_YearBefore = CombineItem.PurchaseAmountSalesPrice_4Quarter_YearBefore;
            }
            if (this.Cbx_Months.Checked)
            {
                sale.PurchaseAmountSalesPrice_1Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_1Month_YearBefore;
                sale.PurchaseAmountSalesPrice_2Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_2Month_YearBefore;
                sale.PurchaseAmountSalesPrice_3Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_3Month_YearBefore;
                sale.PurchaseAmountSalesPrice_4Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_4Month_YearBefore;
                sale.PurchaseAmountSalesPrice_5Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_5Month_YearBefore;
                sale.PurchaseAmountSalesPrice_6Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_6Month_YearBefore;
                sale.PurchaseAmountSalesPrice_7Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_7Month_YearBefore;
                sale.PurchaseAmountSalesPrice_8Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_8Month_YearBefore;
                sale.PurchaseAmountSalesPrice_9Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_9Month_YearBefore;
                sale.PurchaseAmountSalesPrice_10Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_10Month_YearBefore;
                sale.PurchaseAmountSalesPrice_11Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_11Month_YearBefore;
                sale.PurchaseAmountSalesPrice_12Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_12Month_YearBefore;
            }


            // The caller gets a new row object and stays free to change it without affecting
            // CombineItem.
            return sale;
        }

        /// <summary>
        /// All regeneration work happens in GenContentGridResult; this handler only forwards the
        /// click and ignores sender and e.
        /// </summary>
        private void BtnGenContentGridResult_Click(object sender, EventArgs e)
        {
            GenContentGridResult();
        }

        /// <summary>
        /// Shows a progress form while GridResult is written to Excel, then offers to open the
        /// result. Grid_export.excel reports success as a bool and sends back the chosen path by
        /// ref. The wait form is closed and disposed whichever branch runs.
        /// </summary>
        private void BtnListToExcel_Click(object sender, EventArgs e)
        {
            // Each click creates a new wait form and stores it in the shared _runWaitForm field,
            // replacing any earlier reference.
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

            _runWaitForm.settext1("Eksporter til Excel", 5);

            // Starts empty and is filled by Grid_export.excel through the ref parameter; it is
            // read only when that call returns true.
            string savefilename = "";
            // On success the wait form shows a done message and the user is asked whether to open
            // the file; on failure only an error message is shown and nothing is opened.
            if (Grid_export.excel(GridResult, ref savefilename))
            {
                _runWaitForm.settext1("Eksporter til Excel.. Udført");
                // Process.Start runs only when the user answers Yes, and it starts the saved path
                // directly, leaving the choice of program to the system's file association.
                if (Utilities.MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)

                    Process.Start(savefilename);
            }
            else _runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);

            // The close call and then Dispose run on both the success and the failure path. After
            // this, _runWaitForm still refers to the disposed form until the next click replaces
            // it.
            _runWaitForm.CloseWaitForm(100);
            _runWaitForm.Dispose();
        }

        #region GridColumnChooser


        #endregion GridColumnChooser

        /// <summary>
        /// Passes grid_display, the result grid, this form's Name, the event args and
        /// df_grid_display on to GridColumnChooser.BeforeColumnChooserDisplayed, which handles the
        /// event; this handler adds no logic of its own.
        /// </summary>
        private void GridResult_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, GridResult, this.Name, e, df_grid_display);
        }


        /// <summary>
        /// Follows the standard Form dispose pattern: components are released only when disposing
        /// is true, and base.Dispose runs in every case so the form's own resources are always
        /// freed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check guards the case where components was never created, so Dispose does
            // not throw on a form without a component container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
