/*
 * Builds the subtotal row for one product group and subgroup of an item statistics report shown on
 * a Windows Forms form. The caller passes the full row list and the two keys. The method sets up
 * one deferred filter over that list and then sums each sales and purchase column into a new row
 * marked as a subgroup total, for both the current period and the year before. Which quarter and
 * month columns are filled depends on the Cbx_Quarters and Cbx_Months checkboxes when the call
 * runs, so those two controls are state the method shares with the rest of the form.
 */
using System.Collections.Generic;
using System.Linq;
using static Landaro.Utilities.Enities.inven_class;

namespace Landaro.Functions.prompt
{
    public partial class Item_sold_stat_more_customer : System.Windows.Forms.Form
    {
        #region FUNCTION: 5 AddSubGroupTotal
        /// <summary>
        /// Builds one subtotal row from every row in CombineLists whose group and subgroup both
        /// equal the given values. The row is returned, not added to the list, so the caller
        /// decides where it goes. A null CombineLists throws on the first Sum, not on the Where.
        /// </summary>
        private varegrp_item_statistics_report_extended AddSubGroupTotal(List<varegrp_item_statistics_report_extended> CombineLists, string currentProductGroup, string currentProductSubGroup)
        {
            // This is a deferred query, so each Sum below walks CombineLists again. The list must
            // not change until the method returns, or later fields will be summed over different
            // rows than earlier ones. The == match is ordinal and case-sensitive, so "Food" and
            // "food" count as different groups.
            var pg0 = CombineLists.Where(w => w.ProductGroup == currentProductGroup && w.ProductSubGroup == currentProductSubGroup);
            // Fields that no branch assigns keep their type default, so figures the user did not
            // choose stay at default rather than holding stale numbers.
            var pg = new varegrp_item_statistics_report_extended();
            // The subtotal row gets the group label "SubTotal", so it never matches a real group
            // name in the filter above. If it is later put back into CombineLists, a second call
            // for the same group and subgroup will not count it twice.
            pg.ProductGroup = "SubTotal";
            // The subgroup is cleared so the subtotal row carries no subgroup label. A call with
            // currentProductGroup "SubTotal" and currentProductSubGroup "" would match rows like
            // this one, because the filter compares only these two fields.
            pg.ProductSubGroup = "";
            // LineType is the only field here that sets subtotal rows apart from item rows, so
            // code that styles or filters rows by type depends on this exact string.
            pg.LineType = "SubGroupTotal";

            // Period totals are always summed, whatever the checkboxes say. If no rows match, Sum
            // returns 0, so an empty subgroup still gives a row of zeros instead of failing. For
            // example, two matching rows with SalesQuantity_Period 3 and 5 give 8.
            pg.SalesQuantity_Period = pg0.Sum(s => s.SalesQuantity_Period);
            // The cost-price period total is summed the same way as the quantity. Enumerable.Sum
            // over int, long or decimal values is checked, so if these fields have one of those
            // types, a total past its range throws OverflowException instead of wrapping.
            pg.SalesAmountCostPrice_Period = pg0.Sum(s => s.SalesAmountCostPrice_Period);
            // Quarter columns are summed only when the user has ticked quarters, which avoids
            // rescanning the list for columns that will not be shown.
            if (Cbx_Quarters.Checked)
            {
                // Quarter N of the subtotal is just the sum of quarter N across the matching rows.
                // Nothing here checks the quarters against the period total, so they add up to it
                // only if the item rows already did.
                pg.SalesAmountCostPrice_1Quarter = pg0.Sum(s => s.SalesAmountCostPrice_1Quarter);
                pg.SalesAmountCostPrice_2Quarter = pg0.Sum(s => s.SalesAmountCostPrice_2Quarter);
                pg.SalesAmountCostPrice_3Quarter = pg0.Sum(s => s.SalesAmountCostPrice_3Quarter);
                pg.SalesAmountCostPrice_4Quarter = pg0.Sum(s => s.SalesAmountCostPrice_4Quarter);
            }
            // Month columns follow the same rule as quarters, using the months checkbox. Checking
            // both boxes fills both sets, and the two are independent of each other.
            if (Cbx_Months.Checked)
            {
                // Each of the twelve month fields is a separate pass over CombineLists, because
                // pg0 is re-run for every Sum. For example, two matching rows holding 100 and 250
                // in the first month give 350 here.
                pg.SalesAmountCostPrice_1Month = pg0.Sum(s => s.SalesAmountCostPrice_1Month);
                pg.SalesAmountCostPrice_2Month = pg0.Sum(s => s.SalesAmountCostPrice_2Month);
                pg.SalesAmountCostPrice_3Month = pg0.Sum(s => s.SalesAmountCostPrice_3Month);
                pg.SalesAmountCostPrice_4Month = pg0.Sum(s => s.SalesAmountCostPrice_4Month);
                pg.SalesAmountCostPrice_5Month = pg0.Sum(s => s.SalesAmountCostPrice_5Month);
                pg.SalesAmountCostPrice_6Month = pg0.Sum(s => s.SalesAmountCostPrice_6Month);
                pg.SalesAmountCostPrice_7Month = pg0.Sum(s => s.SalesAmountCostPrice_7Month);
                pg.SalesAmountCostPrice_8Month = pg0.Sum(s => s.SalesAmountCostPrice_8Month);
                pg.SalesAmountCostPrice_9Month = pg0.Sum(s => s.SalesAmountCostPrice_9Month);
                pg.SalesAmountCostPrice_10Month = pg0.Sum(s => s.SalesAmountCostPrice_10Month);
                pg.SalesAmountCostPrice_11Month = pg0.Sum(s => s.SalesAmountCostPrice_11Month);
                pg.SalesAmountCostPrice_12Month = pg0.Sum(s => s.SalesAmountCostPrice_12Month);
            }
            // Sales figures at sales price are summed alongside the cost-price figures above, so
            // both can be read off the same subtotal row.
            pg.SalesAmountSalesPrice_Period = pg0.Sum(s => s.SalesAmountSalesPrice_Period);
            // The checkbox is read again for each block rather than once into a local. A new block
            // of quarter columns added below needs its own check, or it will be filled whatever
            // the user chose.
            if (Cbx_Quarters.Checked)
            {
                pg.SalesAmountSalesPrice_1Quarter = pg0.Sum(s => s.SalesAmountSalesPrice_1Quarter);
                pg.SalesAmountSalesPrice_2Quarter = pg0.Sum(s => s.SalesAmountSalesPrice_2Quarter);
                pg.SalesAmountSalesPrice_3Quarter = pg0.Sum(s => s.SalesAmountSalesPrice_3Quarter);
                pg.SalesAmountSalesPrice_4Quarter = pg0.Sum(s => s.SalesAmountSalesPrice_4Quarter);
            }
            // Sales-price months sit under the same months checkbox as the cost-price months. So
            // when months are shown, both price bases are present for each month of the subtotal.
            if (Cbx_Months.Checked)
            {
                pg.SalesAmountSalesPrice_1Month = pg0.Sum(s => s.SalesAmountSalesPrice_1Month);
                pg.SalesAmountSalesPrice_2Month = pg0.Sum(s => s.SalesAmountSalesPrice_2Month);
                pg.SalesAmountSalesPrice_3Month = pg0.Sum(s => s.SalesAmountSalesPrice_3Month);
                pg.SalesAmountSalesPrice_4Month = pg0.Sum(s => s.SalesAmountSalesPrice_4Month);
                pg.SalesAmountSalesPrice_5Month = pg0.Sum(s => s.SalesAmountSalesPrice_5Month);
                pg.SalesAmountSalesPrice_6Month = pg0.Sum(s => s.SalesAmountSalesPrice_6Month);
                pg.SalesAmountSalesPrice_7Month = pg0.Sum(s => s.SalesAmountSalesPrice_7Month);
                pg.SalesAmountSalesPrice_8Month = pg0.Sum(s => s.SalesAmountSalesPrice_8Month);
                pg.SalesAmountSalesPrice_9Month = pg0.Sum(s => s.SalesAmountSalesPrice_9Month);
                pg.SalesAmountSalesPrice_10Month = pg0.Sum(s => s.SalesAmountSalesPrice_10Month);
                pg.SalesAmountSalesPrice_11Month = pg0.Sum(s => s.SalesAmountSalesPrice_11Month);
                pg.SalesAmountSalesPrice_12Month = pg0.Sum(s => s.SalesAmountSalesPrice_12Month);
            }

            // Figures for the year before come from the same matching rows, so they compare like
            // with like for this group and subgroup.
            pg.SalesQuantity_Period_YearBefore = pg0.Sum(s => s.SalesQuantity_Period_YearBefore);
            // Year-before figures come from the item rows' own _YearBefore fields, and this method
            // shifts no dates. If those fields hold zero on every matching row, the subtotal shows
            // zero here too.
            pg.SalesAmountCostPrice_Period_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_Period_YearBefore);
            // With both checkboxes cleared, only the period and year-before period figures are
            // filled, which is twelve Sum calls over the whole method. Quarters alone bring that
            // to 44, months alone to 108, and both together to 140.
            if (Cbx_Quarters.Checked)
            {
                // Year-before quarters use Cbx_Quarters just like the current-year quarters. A
                // single call therefore gives both years the same quarter columns, and a quarter
                // comparison is never filled for one year only.
                pg.SalesAmountCostPrice_1Quarter_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_1Quarter_YearBefore);
                pg.SalesAmountCostPrice_2Quarter_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_2Quarter_YearBefore);
                pg.SalesAmountCostPrice_3Quarter_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_3Quarter_YearBefore);
                pg.SalesAmountCostPrice_4Quarter_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_4Quarter_YearBefore);
            }

            // Every Sum walks all of CombineLists and tests the filter on each row, not only on
            // the matching ones. With 500 rows and both boxes ticked, the 140 Sums make 70,000
            // filter checks for one subtotal.
            if (Cbx_Months.Checked)
            {
                pg.SalesAmountCostPrice_1Month_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_1Month_YearBefore);
                pg.SalesAmountCostPrice_2Month_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_2Month_YearBefore);
                pg.SalesAmountCostPrice_3Month_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_3Month_YearBefore);
                pg.SalesAmountCostPrice_4Month_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_4Month_YearBefore);
                pg.SalesAmountCostPrice_5Month_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_5Month_YearBefore);
                pg.SalesAmountCostPrice_6Month_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_6Month_YearBefore);
                pg.SalesAmountCostPrice_7Month_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_7Month_YearBefore);
                pg.SalesAmountCostPrice_8Month_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_8Month_YearBefore);
                pg.SalesAmountCostPrice_9Month_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_9Month_YearBefore);
                pg.SalesAmountCostPrice_10Month_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_10Month_YearBefore);
                pg.SalesAmountCostPrice_11Month_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_11Month_YearBefore);
                pg.SalesAmountCostPrice_12Month_YearBefore = pg0.Sum(s => s.SalesAmountCostPrice_12Month_YearBefore);
            }
            // The sales-price period total for the year before is filled whatever the checkboxes
            // say, matching the current-year sales-price period total.
            pg.SalesAmountSalesPrice_Period_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_Period_YearBefore);
            if (Cbx_Quarters.Checked)
            {
                pg.SalesAmountSalesPrice_1Quarter_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_1Quarter_YearBefore);
                pg.SalesAmountSalesPrice_2Quarter_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_2Quarter_YearBefore);
                pg.SalesAmountSalesPrice_3Quarter_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_3Quarter_YearBefore);
                pg.SalesAmountSalesPrice_4Quarter_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_4Quarter_YearBefore);
            }
            // The year-before sales-price months repeat the current-year pattern field for field.
            // Month k of the subtotal is the sum of month k over the matching rows.
            if (Cbx_Months.Checked)
            {
                pg.SalesAmountSalesPrice_1Month_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_1Month_YearBefore);
                pg.SalesAmountSalesPrice_2Month_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_2Month_YearBefore);
                pg.SalesAmountSalesPrice_3Month_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_3Month_YearBefore);
                pg.SalesAmountSalesPrice_4Month_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_4Month_YearBefore);
                pg.SalesAmountSalesPrice_5Month_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_5Month_YearBefore);
                pg.SalesAmountSalesPrice_6Month_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_6Month_YearBefore);
                pg.SalesAmountSalesPrice_7Month_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_7Month_YearBefore);
                pg.SalesAmountSalesPrice_8Month_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_8Month_YearBefore);
                pg.SalesAmountSalesPrice_9Month_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_9Month_YearBefore);
                pg.SalesAmountSalesPrice_10Month_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_10Month_YearBefore);
                pg.SalesAmountSalesPrice_11Month_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_11Month_YearBefore);
                pg.SalesAmountSalesPrice_12Month_YearBefore = pg0.Sum(s => s.SalesAmountSalesPrice_12Month_YearBefore);
            }

            // Purchase figures use the same filter and the same checkbox rules as the sales
            // figures above.
            pg.PurchaseQuantity_Period = pg0.Sum(s => s.PurchaseQuantity_Period);
            // Purchase quantity and purchase cost price for the period are always summed, like
            // their sales counterparts. An empty subgroup gives zeros here rather than an
            // exception.
            pg.PurchaseAmountCostPrice_Period = pg0.Sum(s => s.PurchaseAmountCostPrice_Period);
            if (Cbx_Quarters.Checked)
            {
                // The purchase quarters are gated by the same Cbx_Quarters check as the sales
                // quarters. Sales and purchase columns for a quarter are therefore filled or left
                // at default together.
                pg.PurchaseAmountCostPrice_1Quarter = pg0.Sum(s => s.PurchaseAmountCostPrice_1Quarter);
                pg.PurchaseAmountCostPrice_2Quarter = pg0.Sum(s => s.PurchaseAmountCostPrice_2Quarter);
                pg.PurchaseAmountCostPrice_3Quarter = pg0.Sum(s => s.PurchaseAmountCostPrice_3Quarter);
                pg.PurchaseAmountCostPrice_4Quarter = pg0.Sum(s => s.PurchaseAmountCostPrice_4Quarter);
            }
            if (Cbx_Months.Checked)
            {
                pg.PurchaseAmountCostPrice_1Month = pg0.Sum(s => s.PurchaseAmountCostPrice_1Month);
                pg.PurchaseAmountCostPrice_2Month = pg0.Sum(s => s.PurchaseAmountCostPrice_2Month);
                pg.PurchaseAmountCostPrice_3Month = pg0.Sum(s => s.PurchaseAmountCostPrice_3Month);
                pg.PurchaseAmountCostPrice_4Month = pg0.Sum(s => s.PurchaseAmountCostPrice_4Month);
                pg.PurchaseAmountCostPrice_5Month = pg0.Sum(s => s.PurchaseAmountCostPrice_5Month);
                pg.PurchaseAmountCostPrice_6Month = pg0.Sum(s => s.PurchaseAmountCostPrice_6Month);
                pg.PurchaseAmountCostPrice_7Month = pg0.Sum(s => s.PurchaseAmountCostPrice_7Month);
                pg.PurchaseAmountCostPrice_8Month = pg0.Sum(s => s.PurchaseAmountCostPrice_8Month);
                pg.PurchaseAmountCostPrice_9Month = pg0.Sum(s => s.PurchaseAmountCostPrice_9Month);
                pg.PurchaseAmountCostPrice_10Month = pg0.Sum(s => s.PurchaseAmountCostPrice_10Month);
                pg.PurchaseAmountCostPrice_11Month = pg0.Sum(s => s.PurchaseAmountCostPrice_11Month);
                pg.PurchaseAmountCostPrice_12Month = pg0.Sum(s => s.PurchaseAmountCostPrice_12Month);
            }
            // Purchases are also kept at sales price and summed directly from the item rows. The
            // subtotal never works out one price basis from the other, so any gap between them
            // comes from the item rows.
            pg.PurchaseAmountSalesPrice_Period = pg0.Sum(s => s.PurchaseAmountSalesPrice_Period);
            if (Cbx_Quarters.Checked)
            {
                pg.PurchaseAmountSalesPrice_1Quarter = pg0.Sum(s => s.PurchaseAmountSalesPrice_1Quarter);
                pg.PurchaseAmountSalesPrice_2Quarter = pg0.Sum(s => s.PurchaseAmountSalesPrice_2Quarter);
                pg.PurchaseAmountSalesPrice_3Quarter = pg0.Sum(s => s.PurchaseAmountSalesPrice_3Quarter);
                pg.PurchaseAmountSalesPrice_4Quarter = pg0.Sum(s => s.PurchaseAmountSalesPrice_4Quarter);
            }
            if (Cbx_Months.Checked)
            {
                // The purchase sales-price months follow the months checkbox. If it is cleared,
                // these fields keep the default from the new row above.
                pg.PurchaseAmountSalesPrice_1Month = pg0.Sum(s => s.PurchaseAmountSalesPrice_1Month);
                pg.PurchaseAmountSalesPrice_2Month = pg0.Sum(s => s.PurchaseAmountSalesPrice_2Month);
                pg.PurchaseAmountSalesPrice_3Month = pg0.Sum(s => s.PurchaseAmountSalesPrice_3Month);
                pg.PurchaseAmountSalesPrice_4Month = pg0.Sum(s => s.PurchaseAmountSalesPrice_4Month);
                pg.PurchaseAmountSalesPrice_5Month = pg0.Sum(s => s.PurchaseAmountSalesPrice_5Month);
                pg.PurchaseAmountSalesPrice_6Month = pg0.Sum(s => s.PurchaseAmountSalesPrice_6Month);
                pg.PurchaseAmountSalesPrice_7Month = pg0.Sum(s => s.PurchaseAmountSalesPrice_7Month);
                pg.PurchaseAmountSalesPrice_8Month = pg0.Sum(s => s.PurchaseAmountSalesPrice_8Month);
                pg.PurchaseAmountSalesPrice_9Month = pg0.Sum(s => s.PurchaseAmountSalesPrice_9Month);
                pg.PurchaseAmountSalesPrice_10Month = pg0.Sum(s => s.PurchaseAmountSalesPrice_10Month);
                pg.PurchaseAmountSalesPrice_11Month = pg0.Sum(s => s.PurchaseAmountSalesPrice_11Month);
                pg.PurchaseAmountSalesPrice_12Month = pg0.Sum(s => s.PurchaseAmountSalesPrice_12Month);
            }

            // Quantities are summed only for whole periods: sales and purchase, this year and the
            // year before. No quarter or month quantity is summed in this method, so a quantity
            // breakdown by quarter or month would need its own lines here.
            pg.PurchaseQuantity_Period_YearBefore = pg0.Sum(s => s.PurchaseQuantity_Period_YearBefore);
            pg.PurchaseAmountCostPrice_Period_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_Period_YearBefore);
            if (Cbx_Quarters.Checked)
            {
                // The year-before purchase quarters use the same filter and checkbox as every
                // other quarter block. They line up column for column with the current-year
                // purchase quarters.
                pg.PurchaseAmountCostPrice_1Quarter_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_1Quarter_YearBefore);
                pg.PurchaseAmountCostPrice_2Quarter_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_2Quarter_YearBefore);
                pg.PurchaseAmountCostPrice_3Quarter_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_3Quarter_YearBefore);
                pg.PurchaseAmountCostPrice_4Quarter_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_4Quarter_YearBefore);
            }
            if (Cbx_Months.Checked)
            {
                pg.PurchaseAmountCostPrice_1Month_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_1Month_YearBefore);
                pg.PurchaseAmountCostPrice_2Month_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_2Month_YearBefore);
                pg.PurchaseAmountCostPrice_3Month_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_3Month_YearBefore);
                pg.PurchaseAmountCostPrice_4Month_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_4Month_YearBefore);
                pg.PurchaseAmountCostPrice_5Month_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_5Month_YearBefore);
                pg.PurchaseAmountCostPrice_6Month_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_6Month_YearBefore);
                pg.PurchaseAmountCostPrice_7Month_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_7Month_YearBefore);
                pg.PurchaseAmountCostPrice_8Month_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_8Month_YearBefore);
                pg.PurchaseAmountCostPrice_9Month_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_9Month_YearBefore);
                pg.PurchaseAmountCostPrice_10Month_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_10Month_YearBefore);
                pg.PurchaseAmountCostPrice_11Month_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_11Month_YearBefore);
                pg.PurchaseAmountCostPrice_12Month_YearBefore = pg0.Sum(s => s.PurchaseAmountCostPrice_12Month_YearBefore);
            }
            // The last always-filled figure is the purchase sales-price period for the year
            // before. Together with the other seven always-filled period and quantity figures
            // above, it makes up the twelve fields set when no checkbox is ticked.
            pg.PurchaseAmountSalesPrice_Period_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_Period_YearBefore);
            if (Cbx_Quarters.Checked)
            {
                // The year-before purchase quarters at sales price close the quarter set: eight
                // blocks of four, 32 quarter sums in all when quarters are ticked.
                pg.PurchaseAmountSalesPrice_1Quarter_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_1Quarter_YearBefore);
                pg.PurchaseAmountSalesPrice_2Quarter_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_2Quarter_YearBefore);
                pg.PurchaseAmountSalesPrice_3Quarter_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_3Quarter_YearBefore);
                pg.PurchaseAmountSalesPrice_4Quarter_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_4Quarter_YearBefore);
            }
            if (Cbx_Months.Checked)
            {
                // This is the last block, and once it runs the row is complete. A new column added
                // to the row type needs a matching Sum line in the right section, under the same
                // checkbox as its siblings. Without one, the subtotal keeps the type default for
                // that column.
                pg.PurchaseAmountSalesPrice_1Month_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_1Month_YearBefore);
                pg.PurchaseAmountSalesPrice_2Month_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_2Month_YearBefore);
                pg.PurchaseAmountSalesPrice_3Month_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_3Month_YearBefore);
                pg.PurchaseAmountSalesPrice_4Month_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_4Month_YearBefore);
                pg.PurchaseAmountSalesPrice_5Month_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_5Month_YearBefore);
                pg.PurchaseAmountSalesPrice_6Month_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_6Month_YearBefore);
                pg.PurchaseAmountSalesPrice_7Month_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_7Month_YearBefore);
                pg.PurchaseAmountSalesPrice_8Month_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_8Month_YearBefore);
                pg.PurchaseAmountSalesPrice_9Month_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_9Month_YearBefore);
                pg.PurchaseAmountSalesPrice_10Month_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_10Month_YearBefore);
                pg.PurchaseAmountSalesPrice_11Month_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_11Month_YearBefore);
                // December for the year-before purchase sales price is the last of the 96 month
                // sums that run when months are ticked: eight blocks of twelve.
                pg.PurchaseAmountSalesPrice_12Month_YearBefore = pg0.Sum(s => s.PurchaseAmountSalesPrice_12Month_YearBefore);
            }

            // The result holds only sums, so its values depend entirely on how the item rows were
            // filled before this call.
            return pg;
        }
        #endregion FUNCTION: 5 AddSubGroupTotal
    }
}
