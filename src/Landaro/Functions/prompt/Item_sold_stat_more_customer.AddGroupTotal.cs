/*
 * Builds one summary row for a product group of the item statistics report by adding up the sales
 * and purchase figures of every row in that group. The caller passes the combined list of report
 * rows and the group to total. The method filters that list on ProductGroup, sums the
 * current-period and year-before figures, and returns a new row without adding it to the list.
 * Quarter and month columns are summed only when the form's Cbx_Quarters and Cbx_Months checkboxes
 * are checked, so the checkbox state at the moment of the call decides which columns the total
 * carries. The result is labelled "Total" with LineType "GroupTotal" in place of the group's own
 * name.
 */
using Landaro.DAL;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Utilities.Enities.SlpPoolClass;
using Landaro.Utilities.Enities.SlpPoolClass.feciliti;
using Landaro.Utilities.Enities.varedef_class;
using Landaro.DAL.Models;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using static System.Linq.Enumerable;
using Landaro.Utilities.Enities.GeneralClass;
using Landaro.Utilities.Enities.GeneralClass.ContractRows;
using Landaro.Utilities.Enities.GeneralClass.accounting;
using Landaro.Utilities.Enities.GeneralClass.TemplateRows;
using LandaroERP;
using static Landaro.Utilities.Const_Statics;
using static Landaro.Utilities.Enities.inven_class;
using Infragistics.Win.UltraWinEditors.Misc;
using Landaro.Utilities.Enities.SlpPoolClass.selling;

namespace Landaro.Functions.prompt
{
    public partial class Item_sold_stat_more_customer : Form
    {
        /// <summary>
        /// Returns a fresh total row for currentProductGroup; CombineLists itself is not changed,
        /// so the caller must insert the row where the total should appear. Rows are matched on
        /// ProductGroup only, with exact, case-sensitive string equality; currentProductSubGroup
        /// plays no part in the filter, so all subgroups of the group are added together. A null
        /// CombineLists makes Where throw ArgumentNullException, and a null element in the list
        /// throws NullReferenceException inside the filter lambda.
        /// </summary>
        private varegrp_item_statistics_report_extended AddGroupTotal(List<varegrp_item_statistics_report_extended> CombineLists, string currentProductGroup, string currentProductSubGroup)
        {
            // groupRows is a deferred LINQ query, not a materialised list, so each Sum below
            // re-runs the filter over the whole of CombineLists. With both checkboxes checked that
            // is 140 passes: 12 period sums, 8 quarter blocks of 4 and 8 month blocks of 12. If no
            // row has this group, every Sum sees an empty sequence and yields zero, so the total
            // row still comes back, filled with zeros.
            var groupRows = CombineLists.Where(w => w.ProductGroup == currentProductGroup);
            // The row starts with whatever initial values its type gives its members; only the
            // members assigned below are set from the group.
            var newRow = new varegrp_item_statistics_report_extended();

            // The group name is replaced by the literal "Total", so the row no longer matches its
            // own group in a later ProductGroup filter. A previously added total row is only
            // picked up by this filter when currentProductGroup is itself "Total".
            newRow.ProductGroup = "Total";
            // Subgroup is blanked because the row spans all subgroups of the group.
            newRow.ProductSubGroup = "";
            // LineType marks the row as a group total rather than an item line.
            newRow.LineType = "GroupTotal";

            // Period figures are summed whatever the checkboxes say. For example, with two rows in
            // group "A" whose SalesQuantity_Period values are 3 and 5, and a third row in group
            // "B" with 7, the total for "A" gets 8 and the "B" row is ignored. If the property
            // type is integral or decimal, Sum throws OverflowException instead of wrapping.
            newRow.SalesQuantity_Period = groupRows.Sum(s => s.SalesQuantity_Period);
            newRow.SalesAmountCostPrice_Period = groupRows.Sum(s => s.SalesAmountCostPrice_Period);
            // Quarter breakdowns are filled only while Cbx_Quarters is checked; when it is
            // unchecked they keep the new row's initial values, not zero sums. The checkbox is
            // read again at each block, so its state is taken at call time and not cached.
            if (Cbx_Quarters.Checked)
            {
                newRow.SalesAmountCostPrice_1Quarter = groupRows.Sum(s => s.SalesAmountCostPrice_1Quarter);
                newRow.SalesAmountCostPrice_2Quarter = groupRows.Sum(s => s.SalesAmountCostPrice_2Quarter);
                newRow.SalesAmountCostPrice_3Quarter = groupRows.Sum(s => s.SalesAmountCostPrice_3Quarter);
                newRow.SalesAmountCostPrice_4Quarter = groupRows.Sum(s => s.SalesAmountCostPrice_4Quarter);
            }

            // Month columns 1 to 12 follow the same rule under Cbx_Months. The two checkboxes are
            // independent: either, both or neither breakdown may be filled.
            if (Cbx_Months.Checked)
            {
                newRow.SalesAmountCostPrice_1Month = groupRows.Sum(s => s.SalesAmountCostPrice_1Month);
                newRow.SalesAmountCostPrice_2Month = groupRows.Sum(s => s.SalesAmountCostPrice_2Month);
                newRow.SalesAmountCostPrice_3Month = groupRows.Sum(s => s.SalesAmountCostPrice_3Month);
                newRow.SalesAmountCostPrice_4Month = groupRows.Sum(s => s.SalesAmountCostPrice_4Month);
                newRow.SalesAmountCostPrice_5Month = groupRows.Sum(s => s.SalesAmountCostPrice_5Month);
                newRow.SalesAmountCostPrice_6Month = groupRows.Sum(s => s.SalesAmountCostPrice_6Month);
                newRow.SalesAmountCostPrice_7Month = groupRows.Sum(s => s.SalesAmountCostPrice_7Month);
                newRow.SalesAmountCostPrice_8Month = groupRows.Sum(s => s.SalesAmountCostPrice_8Month);
                newRow.SalesAmountCostPrice_9Month = groupRows.Sum(s => s.SalesAmountCostPrice_9Month);
                newRow.SalesAmountCostPrice_10Month = groupRows.Sum(s => s.SalesAmountCostPrice_10Month);
                newRow.SalesAmountCostPrice_11Month = groupRows.Sum(s => s.SalesAmountCostPrice_11Month);
                newRow.SalesAmountCostPrice_12Month = groupRows.Sum(s => s.SalesAmountCostPrice_12Month);
            }

            // The same pattern repeats for amounts at sales price: the period sum always, then
            // quarters and months on their checkboxes.
            newRow.SalesAmountSalesPrice_Period = groupRows.Sum(s => s.SalesAmountSalesPrice_Period);
            if (Cbx_Quarters.Checked)
            {
                newRow.SalesAmountSalesPrice_1Quarter = groupRows.Sum(s => s.SalesAmountSalesPrice_1Quarter);
                newRow.SalesAmountSalesPrice_2Quarter = groupRows.Sum(s => s.SalesAmountSalesPrice_2Quarter);
                newRow.SalesAmountSalesPrice_3Quarter = groupRows.Sum(s => s.SalesAmountSalesPrice_3Quarter);
                newRow.SalesAmountSalesPrice_4Quarter = groupRows.Sum(s => s.SalesAmountSalesPrice_4Quarter);
            }

            if (Cbx_Months.Checked)
            {
                newRow.SalesAmountSalesPrice_1Month = groupRows.Sum(s => s.SalesAmountSalesPrice_1Month);
                newRow.SalesAmountSalesPrice_2Month = groupRows.Sum(s => s.SalesAmountSalesPrice_2Month);
                newRow.SalesAmountSalesPrice_3Month = groupRows.Sum(s => s.SalesAmountSalesPrice_3Month);
                newRow.SalesAmountSalesPrice_4Month = groupRows.Sum(s => s.SalesAmountSalesPrice_4Month);
                newRow.SalesAmountSalesPrice_5Month = groupRows.Sum(s => s.SalesAmountSalesPrice_5Month);
                newRow.SalesAmountSalesPrice_6Month = groupRows.Sum(s => s.SalesAmountSalesPrice_6Month);
                newRow.SalesAmountSalesPrice_7Month = groupRows.Sum(s => s.SalesAmountSalesPrice_7Month);
                newRow.SalesAmountSalesPrice_8Month = groupRows.Sum(s => s.SalesAmountSalesPrice_8Month);
                newRow.SalesAmountSalesPrice_9Month = groupRows.Sum(s => s.SalesAmountSalesPrice_9Month);
                newRow.SalesAmountSalesPrice_10Month = groupRows.Sum(s => s.SalesAmountSalesPrice_10Month);
                newRow.SalesAmountSalesPrice_11Month = groupRows.Sum(s => s.SalesAmountSalesPrice_11Month);
                newRow.SalesAmountSalesPrice_12Month = groupRows.Sum(s => s.SalesAmountSalesPrice_12Month);
            }

            // The year-before figures mirror the current-period set. They are summed from the same
            // groupRows, so each source row must already carry both years' values for the
            // comparison columns to line up.
            newRow.SalesQuantity_Period_YearBefore = groupRows.Sum(s => s.SalesQuantity_Period_YearBefore);
            newRow.SalesAmountCostPrice_Period_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_Period_YearBefore);
            if (Cbx_Quarters.Checked)
            {
                newRow.SalesAmountCostPrice_1Quarter_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_1Quarter_YearBefore);
                newRow.SalesAmountCostPrice_2Quarter_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_2Quarter_YearBefore);
                newRow.SalesAmountCostPrice_3Quarter_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_3Quarter_YearBefore);
                newRow.SalesAmountCostPrice_4Quarter_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_4Quarter_YearBefore);
            }

            if (Cbx_Months.Checked)
            {
                newRow.SalesAmountCostPrice_1Month_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_1Month_YearBefore);
                newRow.SalesAmountCostPrice_2Month_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_2Month_YearBefore);
                newRow.SalesAmountCostPrice_3Month_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_3Month_YearBefore);
                newRow.SalesAmountCostPrice_4Month_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_4Month_YearBefore);
                newRow.SalesAmountCostPrice_5Month_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_5Month_YearBefore);
                newRow.SalesAmountCostPrice_6Month_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_6Month_YearBefore);
                newRow.SalesAmountCostPrice_7Month_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_7Month_YearBefore);
                newRow.SalesAmountCostPrice_8Month_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_8Month_YearBefore);
                newRow.SalesAmountCostPrice_9Month_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_9Month_YearBefore);
                newRow.SalesAmountCostPrice_10Month_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_10Month_YearBefore);
                newRow.SalesAmountCostPrice_11Month_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_11Month_YearBefore);
                newRow.SalesAmountCostPrice_12Month_YearBefore = groupRows.Sum(s => s.SalesAmountCostPrice_12Month_YearBefore);
            }


            // Year-before sales-price amounts follow the same period, quarter and month structure
            // as the current-year block above.
            newRow.SalesAmountSalesPrice_Period_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_Period_YearBefore);
            if (Cbx_Quarters.Checked)
            {
                newRow.SalesAmountSalesPrice_1Quarter_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_1Quarter_YearBefore);
                newRow.SalesAmountSalesPrice_2Quarter_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_2Quarter_YearBefore);
                newRow.SalesAmountSalesPrice_3Quarter_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_3Quarter_YearBefore);
                newRow.SalesAmountSalesPrice_4Quarter_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_4Quarter_YearBefore);
            }

            if (Cbx_Months.Checked)
            {
                newRow.SalesAmountSalesPrice_1Month_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_1Month_YearBefore);
                newRow.SalesAmountSalesPrice_2Month_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_2Month_YearBefore);
                newRow.SalesAmountSalesPrice_3Month_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_3Month_YearBefore);
                newRow.SalesAmountSalesPrice_4Month_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_4Month_YearBefore);
                newRow.SalesAmountSalesPrice_5Month_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_5Month_YearBefore);
                newRow.SalesAmountSalesPrice_6Month_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_6Month_YearBefore);
                newRow.SalesAmountSalesPrice_7Month_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_7Month_YearBefore);
                newRow.SalesAmountSalesPrice_8Month_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_8Month_YearBefore);
                newRow.SalesAmountSalesPrice_9Month_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_9Month_YearBefore);
                newRow.SalesAmountSalesPrice_10Month_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_10Month_YearBefore);
                newRow.SalesAmountSalesPrice_11Month_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_11Month_YearBefore);
                newRow.SalesAmountSalesPrice_12Month_YearBefore = groupRows.Sum(s => s.SalesAmountSalesPrice_12Month_YearBefore);
            }

            // The purchase side repeats the sales structure. Quantity exists only as a period
            // figure, not per quarter or month, so only the cost-price and sales-price amounts get
            // breakdowns.
            newRow.PurchaseQuantity_Period = groupRows.Sum(s => s.PurchaseQuantity_Period);
            // The purchase cost-price period sum is computed before its quarter and month blocks,
            // matching the order used for sales.
            newRow.PurchaseAmountCostPrice_Period = groupRows.Sum(s => s.PurchaseAmountCostPrice_Period);

            if (Cbx_Quarters.Checked)
            {
                newRow.PurchaseAmountCostPrice_1Quarter = groupRows.Sum(s => s.PurchaseAmountCostPrice_1Quarter);
                newRow.PurchaseAmountCostPrice_2Quarter = groupRows.Sum(s => s.PurchaseAmountCostPrice_2Quarter);
                newRow.PurchaseAmountCostPrice_3Quarter = groupRows.Sum(s => s.PurchaseAmountCostPrice_3Quarter);
                newRow.PurchaseAmountCostPrice_4Quarter = groupRows.Sum(s => s.PurchaseAmountCostPrice_4Quarter);
            }

            if (Cbx_Months.Checked)
            {
                newRow.PurchaseAmountCostPrice_1Month = groupRows.Sum(s => s.PurchaseAmountCostPrice_1Month);
                newRow.PurchaseAmountCostPrice_2Month = groupRows.Sum(s => s.PurchaseAmountCostPrice_2Month);
                newRow.PurchaseAmountCostPrice_3Month = groupRows.Sum(s => s.PurchaseAmountCostPrice_3Month);
                newRow.PurchaseAmountCostPrice_4Month = groupRows.Sum(s => s.PurchaseAmountCostPrice_4Month);
                newRow.PurchaseAmountCostPrice_5Month = groupRows.Sum(s => s.PurchaseAmountCostPrice_5Month);
                newRow.PurchaseAmountCostPrice_6Month = groupRows.Sum(s => s.PurchaseAmountCostPrice_6Month);
                newRow.PurchaseAmountCostPrice_7Month = groupRows.Sum(s => s.PurchaseAmountCostPrice_7Month);
                newRow.PurchaseAmountCostPrice_8Month = groupRows.Sum(s => s.PurchaseAmountCostPrice_8Month);
                newRow.PurchaseAmountCostPrice_9Month = groupRows.Sum(s => s.PurchaseAmountCostPrice_9Month);
                newRow.PurchaseAmountCostPrice_10Month = groupRows.Sum(s => s.PurchaseAmountCostPrice_10Month);
                newRow.PurchaseAmountCostPrice_11Month = groupRows.Sum(s => s.PurchaseAmountCostPrice_11Month);
                newRow.PurchaseAmountCostPrice_12Month = groupRows.Sum(s => s.PurchaseAmountCostPrice_12Month);
            }

            // Purchase amounts at sales price: the period total always, then the breakdowns under
            // the same two checkboxes.
            newRow.PurchaseAmountSalesPrice_Period = groupRows.Sum(s => s.PurchaseAmountSalesPrice_Period);
            if (Cbx_Quarters.Checked)
            {
                newRow.PurchaseAmountSalesPrice_1Quarter = groupRows.Sum(s => s.PurchaseAmountSalesPrice_1Quarter);
                newRow.PurchaseAmountSalesPrice_2Quarter = groupRows.Sum(s => s.PurchaseAmountSalesPrice_2Quarter);
                newRow.PurchaseAmountSalesPrice_3Quarter = groupRows.Sum(s => s.PurchaseAmountSalesPrice_3Quarter);
                newRow.PurchaseAmountSalesPrice_4Quarter = groupRows.Sum(s => s.PurchaseAmountSalesPrice_4Quarter);
            }


            if (Cbx_Months.Checked)
            {
                newRow.PurchaseAmountSalesPrice_1Month = groupRows.Sum(s => s.PurchaseAmountSalesPrice_1Month);
                newRow.PurchaseAmountSalesPrice_2Month = groupRows.Sum(s => s.PurchaseAmountSalesPrice_2Month);
                newRow.PurchaseAmountSalesPrice_3Month = groupRows.Sum(s => s.PurchaseAmountSalesPrice_3Month);
                newRow.PurchaseAmountSalesPrice_4Month = groupRows.Sum(s => s.PurchaseAmountSalesPrice_4Month);
                newRow.PurchaseAmountSalesPrice_5Month = groupRows.Sum(s => s.PurchaseAmountSalesPrice_5Month);
                newRow.PurchaseAmountSalesPrice_6Month = groupRows.Sum(s => s.PurchaseAmountSalesPrice_6Month);
                newRow.PurchaseAmountSalesPrice_7Month = groupRows.Sum(s => s.PurchaseAmountSalesPrice_7Month);
                newRow.PurchaseAmountSalesPrice_8Month = groupRows.Sum(s => s.PurchaseAmountSalesPrice_8Month);
                newRow.PurchaseAmountSalesPrice_9Month = groupRows.Sum(s => s.PurchaseAmountSalesPrice_9Month);
                newRow.PurchaseAmountSalesPrice_10Month = groupRows.Sum(s => s.PurchaseAmountSalesPrice_10Month);
                newRow.PurchaseAmountSalesPrice_11Month = groupRows.Sum(s => s.PurchaseAmountSalesPrice_11Month);
                newRow.PurchaseAmountSalesPrice_12Month = groupRows.Sum(s => s.PurchaseAmountSalesPrice_12Month);
            }

            // Year-before purchase quantity and cost-price period figures are likewise summed
            // unconditionally, like every other period figure in this method.
            newRow.PurchaseQuantity_Period_YearBefore = groupRows.Sum(s => s.PurchaseQuantity_Period_YearBefore);
            newRow.PurchaseAmountCostPrice_Period_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_Period_YearBefore);
            if (Cbx_Quarters.Checked)
            {
                newRow.PurchaseAmountCostPrice_1Quarter_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_1Quarter_YearBefore);
                newRow.PurchaseAmountCostPrice_2Quarter_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_2Quarter_YearBefore);
                newRow.PurchaseAmountCostPrice_3Quarter_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_3Quarter_YearBefore);
                newRow.PurchaseAmountCostPrice_4Quarter_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_4Quarter_YearBefore);
            }

            if (Cbx_Months.Checked)
            {
                newRow.PurchaseAmountCostPrice_1Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_1Month_YearBefore);
                newRow.PurchaseAmountCostPrice_2Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_2Month_YearBefore);
                newRow.PurchaseAmountCostPrice_3Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_3Month_YearBefore);
                newRow.PurchaseAmountCostPrice_4Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_4Month_YearBefore);
                newRow.PurchaseAmountCostPrice_5Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_5Month_YearBefore);
                newRow.PurchaseAmountCostPrice_6Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_6Month_YearBefore);
                newRow.PurchaseAmountCostPrice_7Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_7Month_YearBefore);
                newRow.PurchaseAmountCostPrice_8Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_8Month_YearBefore);
                newRow.PurchaseAmountCostPrice_9Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_9Month_YearBefore);
                newRow.PurchaseAmountCostPrice_10Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_10Month_YearBefore);
                newRow.PurchaseAmountCostPrice_11Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_11Month_YearBefore);
                newRow.PurchaseAmountCostPrice_12Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountCostPrice_12Month_YearBefore);
            }

            // Last block: year-before purchase amounts at sales price. A new summed column added
            // to the row type has to be given its own assignment here, in the matching block and
            // under the matching checkbox, or the total row leaves it at its initial value.
            newRow.PurchaseAmountSalesPrice_Period_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_Period_YearBefore);
            if (Cbx_Quarters.Checked)
            {
                newRow.PurchaseAmountSalesPrice_1Quarter_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_1Quarter_YearBefore);
                newRow.PurchaseAmountSalesPrice_2Quarter_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_2Quarter_YearBefore);
                newRow.PurchaseAmountSalesPrice_3Quarter_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_3Quarter_YearBefore);
                newRow.PurchaseAmountSalesPrice_4Quarter_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_4Quarter_YearBefore);
            }

            if (Cbx_Months.Checked)
            {
                newRow.PurchaseAmountSalesPrice_1Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_1Month_YearBefore);
                newRow.PurchaseAmountSalesPrice_2Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_2Month_YearBefore);
                newRow.PurchaseAmountSalesPrice_3Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_3Month_YearBefore);
                newRow.PurchaseAmountSalesPrice_4Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_4Month_YearBefore);
                newRow.PurchaseAmountSalesPrice_5Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_5Month_YearBefore);
                newRow.PurchaseAmountSalesPrice_6Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_6Month_YearBefore);
                newRow.PurchaseAmountSalesPrice_7Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_7Month_YearBefore);
                newRow.PurchaseAmountSalesPrice_8Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_8Month_YearBefore);
                newRow.PurchaseAmountSalesPrice_9Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_9Month_YearBefore);
                newRow.PurchaseAmountSalesPrice_10Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_10Month_YearBefore);
                newRow.PurchaseAmountSalesPrice_11Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_11Month_YearBefore);
                newRow.PurchaseAmountSalesPrice_12Month_YearBefore = groupRows.Sum(s => s.PurchaseAmountSalesPrice_12Month_YearBefore);
            }
            // Only the newly built row is returned; the source rows in CombineLists are read but
            // never changed.
            return newRow;
        }

    }
}
