/*
 * Builds one summary row for a product group by adding up every measure of the rows in a combined
 * list that belong to that group. AddGroupTotal filters the list into a lazy query once and then
 * sums each field over it. It covers sales and then purchases, and for each of them the cost-price
 * and sales-price amounts of the current period and of the year before. Period quantities and
 * period amounts are always summed. The quarter and month breakdowns are summed only when the
 * matching checkbox on the form is checked at the time of the call, and the caller receives the
 * new row and decides where it goes.
 */
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Utilities.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Functions.prompt
{
    public partial class Item_sold_stat_more_extended : Form
    {
        /// <summary>
        /// Returns a new row labelled as a group total and only reads the passed list, never
        /// changing it. Example: rows (A, sales quantity 3), (A, sales quantity 5) and (B, sales
        /// quantity 4), with currentProductGroup "A", give a SalesQuantity_Period of 8 and leave
        /// the B row out entirely. A null CombineLists makes the Where call throw
        /// ArgumentNullException before any field is set.
        /// </summary>
        private varegrp_item_statistics_report_extended AddGroupTotal(List<varegrp_item_statistics_report_extended> CombineLists, String currentProductGroup, String currentProductSubGroup)
        {
            // The match is an ordinal, case-sensitive string comparison, so "Food" and "food"
            // count as different groups, and a null group name matches rows whose ProductGroup is
            // null. The query is deferred and never materialised. Every Sum below therefore walks
            // the whole of CombineLists again, applies the filter each time and sees the list as
            // it is at that moment. When no row matches, each Sum returns zero, so the result is a
            // total row of zeros rather than null.
            var groups = CombineLists.Where(w => w.ProductGroup == currentProductGroup);

            // The row starts as a fresh object, so any field not assigned below keeps whatever
            // value the type's constructor or initialisers give it. This includes the quarter and
            // month fields when their checkbox is cleared.
            varegrp_item_statistics_report_extended gTotal = new varegrp_item_statistics_report_extended();
            // These three labels mark the row as a total line. Because ProductGroup is set to
            // "Total", a later call with currentProductGroup "Total" would also sum any such rows
            // that the caller has put into the same list.
            gTotal.ProductGroup = "Total";
            gTotal.ProductSubGroup = "";
            gTotal.LineType = "GroupTotal";
            // Quantity is summed only for the whole period. There is no quarter or month split of
            // quantities anywhere in this method, only of amounts.
            gTotal.SalesQuantity_Period = groups.Sum(s => s.SalesQuantity_Period);
            gTotal.SalesAmountCostPrice_Period = groups.Sum(s => s.SalesAmountCostPrice_Period);

            // The checkbox is read at call time, so rows built before and after the user toggles
            // it differ in which breakdown fields are filled. Each quarter field is summed
            // separately, so quarter n of the total is the sum of quarter n across the group's
            // rows.
            if (Cbx_Quarters.Checked)
            {
                gTotal.SalesAmountCostPrice_1Quarter = groups.Sum(s => s.SalesAmountCostPrice_1Quarter);
                gTotal.SalesAmountCostPrice_2Quarter = groups.Sum(s => s.SalesAmountCostPrice_2Quarter);
                gTotal.SalesAmountCostPrice_3Quarter = groups.Sum(s => s.SalesAmountCostPrice_3Quarter);
                gTotal.SalesAmountCostPrice_4Quarter = groups.Sum(s => s.SalesAmountCostPrice_4Quarter);
            }

            // The same rule holds for the twelve month fields, each summed on its own: month 3
            // totals 10 when the group's two rows hold 4 and 6. The two checkboxes are
            // independent. With both checked the row gets quarters and months, and with neither it
            // gets only the period values.
            if (Cbx_Months.Checked)
            {
                gTotal.SalesAmountCostPrice_1Month = groups.Sum(s => s.SalesAmountCostPrice_1Month);
                gTotal.SalesAmountCostPrice_2Month = groups.Sum(s => s.SalesAmountCostPrice_2Month);
                gTotal.SalesAmountCostPrice_3Month = groups.Sum(s => s.SalesAmountCostPrice_3Month);
                gTotal.SalesAmountCostPrice_4Month = groups.Sum(s => s.SalesAmountCostPrice_4Month);
                gTotal.SalesAmountCostPrice_5Month = groups.Sum(s => s.SalesAmountCostPrice_5Month);
                gTotal.SalesAmountCostPrice_6Month = groups.Sum(s => s.SalesAmountCostPrice_6Month);
                gTotal.SalesAmountCostPrice_7Month = groups.Sum(s => s.SalesAmountCostPrice_7Month);
                gTotal.SalesAmountCostPrice_8Month = groups.Sum(s => s.SalesAmountCostPrice_8Month);
                gTotal.SalesAmountCostPrice_9Month = groups.Sum(s => s.SalesAmountCostPrice_9Month);
                gTotal.SalesAmountCostPrice_10Month = groups.Sum(s => s.SalesAmountCostPrice_10Month);
                gTotal.SalesAmountCostPrice_11Month = groups.Sum(s => s.SalesAmountCostPrice_11Month);
                gTotal.SalesAmountCostPrice_12Month = groups.Sum(s => s.SalesAmountCostPrice_12Month);
            }

            // The sales-price block repeats the cost-price pattern: the period amount always, and
            // quarters and months only under their checkboxes. Each assignment stands alone, so
            // the order of these blocks has no effect on the result.
            gTotal.SalesAmountSalesPrice_Period = groups.Sum(s => s.SalesAmountSalesPrice_Period);
            // The checkbox is read again rather than cached. Within one call on the form's thread
            // it gives the same answer as the read above, so cost-price and sales-price quarters
            // are filled together.
            if (Cbx_Quarters.Checked)
            {
                gTotal.SalesAmountSalesPrice_1Quarter = groups.Sum(s => s.SalesAmountSalesPrice_1Quarter);
                gTotal.SalesAmountSalesPrice_2Quarter = groups.Sum(s => s.SalesAmountSalesPrice_2Quarter);
                gTotal.SalesAmountSalesPrice_3Quarter = groups.Sum(s => s.SalesAmountSalesPrice_3Quarter);
                gTotal.SalesAmountSalesPrice_4Quarter = groups.Sum(s => s.SalesAmountSalesPrice_4Quarter);
            }

            // Twelve sales-price month totals, each the plain sum of that month over the group's
            // rows, in step with the cost-price months above.
            if (Cbx_Months.Checked)
            {
                gTotal.SalesAmountSalesPrice_1Month = groups.Sum(s => s.SalesAmountSalesPrice_1Month);
                gTotal.SalesAmountSalesPrice_2Month = groups.Sum(s => s.SalesAmountSalesPrice_2Month);
                gTotal.SalesAmountSalesPrice_3Month = groups.Sum(s => s.SalesAmountSalesPrice_3Month);
                gTotal.SalesAmountSalesPrice_4Month = groups.Sum(s => s.SalesAmountSalesPrice_4Month);
                gTotal.SalesAmountSalesPrice_5Month = groups.Sum(s => s.SalesAmountSalesPrice_5Month);
                gTotal.SalesAmountSalesPrice_6Month = groups.Sum(s => s.SalesAmountSalesPrice_6Month);
                gTotal.SalesAmountSalesPrice_7Month = groups.Sum(s => s.SalesAmountSalesPrice_7Month);
                gTotal.SalesAmountSalesPrice_8Month = groups.Sum(s => s.SalesAmountSalesPrice_8Month);
                gTotal.SalesAmountSalesPrice_9Month = groups.Sum(s => s.SalesAmountSalesPrice_9Month);
                gTotal.SalesAmountSalesPrice_10Month = groups.Sum(s => s.SalesAmountSalesPrice_10Month);
                gTotal.SalesAmountSalesPrice_11Month = groups.Sum(s => s.SalesAmountSalesPrice_11Month);
                gTotal.SalesAmountSalesPrice_12Month = groups.Sum(s => s.SalesAmountSalesPrice_12Month);
            }

            // From here the same measures are summed for the comparison year. The quantity and the
            // period cost-price amount are again unconditional.
            gTotal.SalesQuantity_Period_YearBefore = groups.Sum(s => s.SalesQuantity_Period_YearBefore);
            gTotal.SalesAmountCostPrice_Period_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_Period_YearBefore);


            // The year-before quarter totals follow the same checkbox as the current year. For a
            // given checkbox state, the row carries the same breakdown for both years of each
            // measure.
            if (Cbx_Quarters.Checked)
            {
                gTotal.SalesAmountCostPrice_1Quarter_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_1Quarter_YearBefore);
                gTotal.SalesAmountCostPrice_2Quarter_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_2Quarter_YearBefore);
                gTotal.SalesAmountCostPrice_3Quarter_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_3Quarter_YearBefore);
                gTotal.SalesAmountCostPrice_4Quarter_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_4Quarter_YearBefore);
            }

            // Year-before cost-price months, summed one field at a time exactly like the
            // current-year months.
            if (Cbx_Months.Checked)
            {
                gTotal.SalesAmountCostPrice_1Month_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_1Month_YearBefore);
                gTotal.SalesAmountCostPrice_2Month_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_2Month_YearBefore);
                gTotal.SalesAmountCostPrice_3Month_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_3Month_YearBefore);
                gTotal.SalesAmountCostPrice_4Month_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_4Month_YearBefore);
                gTotal.SalesAmountCostPrice_5Month_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_5Month_YearBefore);
                gTotal.SalesAmountCostPrice_6Month_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_6Month_YearBefore);
                gTotal.SalesAmountCostPrice_7Month_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_7Month_YearBefore);
                gTotal.SalesAmountCostPrice_8Month_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_8Month_YearBefore);
                gTotal.SalesAmountCostPrice_9Month_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_9Month_YearBefore);
                gTotal.SalesAmountCostPrice_10Month_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_10Month_YearBefore);
                gTotal.SalesAmountCostPrice_11Month_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_11Month_YearBefore);
                gTotal.SalesAmountCostPrice_12Month_YearBefore = groups.Sum(s => s.SalesAmountCostPrice_12Month_YearBefore);
            }

            // The year-before sales-price period amount, summed unconditionally like every other
            // period value.
            gTotal.SalesAmountSalesPrice_Period_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_Period_YearBefore);

            if (Cbx_Quarters.Checked)
            {
                gTotal.SalesAmountSalesPrice_1Quarter_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_1Quarter_YearBefore);
                gTotal.SalesAmountSalesPrice_2Quarter_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_2Quarter_YearBefore);
                gTotal.SalesAmountSalesPrice_3Quarter_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_3Quarter_YearBefore);
                gTotal.SalesAmountSalesPrice_4Quarter_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_4Quarter_YearBefore);
            }
            // Year-before sales-price months under the months checkbox. With it cleared, these
            // twelve fields keep their initial values.
            if (Cbx_Months.Checked)
            {
                gTotal.SalesAmountSalesPrice_1Month_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_1Month_YearBefore);
                gTotal.SalesAmountSalesPrice_2Month_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_2Month_YearBefore);
                gTotal.SalesAmountSalesPrice_3Month_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_3Month_YearBefore);
                gTotal.SalesAmountSalesPrice_4Month_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_4Month_YearBefore);
                gTotal.SalesAmountSalesPrice_5Month_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_5Month_YearBefore);
                gTotal.SalesAmountSalesPrice_6Month_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_6Month_YearBefore);
                gTotal.SalesAmountSalesPrice_7Month_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_7Month_YearBefore);
                gTotal.SalesAmountSalesPrice_8Month_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_8Month_YearBefore);
                gTotal.SalesAmountSalesPrice_9Month_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_9Month_YearBefore);
                gTotal.SalesAmountSalesPrice_10Month_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_10Month_YearBefore);
                gTotal.SalesAmountSalesPrice_11Month_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_11Month_YearBefore);
                gTotal.SalesAmountSalesPrice_12Month_YearBefore = groups.Sum(s => s.SalesAmountSalesPrice_12Month_YearBefore);
            }

            // The purchase side mirrors the sales side. It sums the period quantity and the
            // cost-price amount always, then the quarter and month splits of that amount under the
            // same checkboxes.
            gTotal.PurchaseQuantity_Period = groups.Sum(s => s.PurchaseQuantity_Period);
            gTotal.PurchaseAmountCostPrice_Period = groups.Sum(s => s.PurchaseAmountCostPrice_Period);
            if (Cbx_Quarters.Checked)
            {
                gTotal.PurchaseAmountCostPrice_1Quarter = groups.Sum(s => s.PurchaseAmountCostPrice_1Quarter);
                gTotal.PurchaseAmountCostPrice_2Quarter = groups.Sum(s => s.PurchaseAmountCostPrice_2Quarter);
                gTotal.PurchaseAmountCostPrice_3Quarter = groups.Sum(s => s.PurchaseAmountCostPrice_3Quarter);
                gTotal.PurchaseAmountCostPrice_4Quarter = groups.Sum(s => s.PurchaseAmountCostPrice_4Quarter);
            }
            // Purchase cost-price months. As elsewhere, month n of the total is the sum of month n
            // of the matching rows only.
            if (Cbx_Months.Checked)
            {
                gTotal.PurchaseAmountCostPrice_1Month = groups.Sum(s => s.PurchaseAmountCostPrice_1Month);
                gTotal.PurchaseAmountCostPrice_2Month = groups.Sum(s => s.PurchaseAmountCostPrice_2Month);
                gTotal.PurchaseAmountCostPrice_3Month = groups.Sum(s => s.PurchaseAmountCostPrice_3Month);
                gTotal.PurchaseAmountCostPrice_4Month = groups.Sum(s => s.PurchaseAmountCostPrice_4Month);
                gTotal.PurchaseAmountCostPrice_5Month = groups.Sum(s => s.PurchaseAmountCostPrice_5Month);
                gTotal.PurchaseAmountCostPrice_6Month = groups.Sum(s => s.PurchaseAmountCostPrice_6Month);
                gTotal.PurchaseAmountCostPrice_7Month = groups.Sum(s => s.PurchaseAmountCostPrice_7Month);
                gTotal.PurchaseAmountCostPrice_8Month = groups.Sum(s => s.PurchaseAmountCostPrice_8Month);
                gTotal.PurchaseAmountCostPrice_9Month = groups.Sum(s => s.PurchaseAmountCostPrice_9Month);
                gTotal.PurchaseAmountCostPrice_10Month = groups.Sum(s => s.PurchaseAmountCostPrice_10Month);
                gTotal.PurchaseAmountCostPrice_11Month = groups.Sum(s => s.PurchaseAmountCostPrice_11Month);
                gTotal.PurchaseAmountCostPrice_12Month = groups.Sum(s => s.PurchaseAmountCostPrice_12Month);
            }
            // Purchase sales-price amounts. As with sales, a breakdown field left unsummed here is
            // not reset to zero by this method.
            gTotal.PurchaseAmountSalesPrice_Period = groups.Sum(s => s.PurchaseAmountSalesPrice_Period);
            if (Cbx_Quarters.Checked)
            {
                gTotal.PurchaseAmountSalesPrice_1Quarter = groups.Sum(s => s.PurchaseAmountSalesPrice_1Quarter);
                gTotal.PurchaseAmountSalesPrice_2Quarter = groups.Sum(s => s.PurchaseAmountSalesPrice_2Quarter);
                gTotal.PurchaseAmountSalesPrice_3Quarter = groups.Sum(s => s.PurchaseAmountSalesPrice_3Quarter);
                gTotal.PurchaseAmountSalesPrice_4Quarter = groups.Sum(s => s.PurchaseAmountSalesPrice_4Quarter);
            }
            if (Cbx_Months.Checked)
            {
                gTotal.PurchaseAmountSalesPrice_1Month = groups.Sum(s => s.PurchaseAmountSalesPrice_1Month);
                gTotal.PurchaseAmountSalesPrice_2Month = groups.Sum(s => s.PurchaseAmountSalesPrice_2Month);
                gTotal.PurchaseAmountSalesPrice_3Month = groups.Sum(s => s.PurchaseAmountSalesPrice_3Month);
                gTotal.PurchaseAmountSalesPrice_4Month = groups.Sum(s => s.PurchaseAmountSalesPrice_4Month);
                gTotal.PurchaseAmountSalesPrice_5Month = groups.Sum(s => s.PurchaseAmountSalesPrice_5Month);
                gTotal.PurchaseAmountSalesPrice_6Month = groups.Sum(s => s.PurchaseAmountSalesPrice_6Month);
                gTotal.PurchaseAmountSalesPrice_7Month = groups.Sum(s => s.PurchaseAmountSalesPrice_7Month);
                gTotal.PurchaseAmountSalesPrice_8Month = groups.Sum(s => s.PurchaseAmountSalesPrice_8Month);
                gTotal.PurchaseAmountSalesPrice_9Month = groups.Sum(s => s.PurchaseAmountSalesPrice_9Month);
                gTotal.PurchaseAmountSalesPrice_10Month = groups.Sum(s => s.PurchaseAmountSalesPrice_10Month);
                gTotal.PurchaseAmountSalesPrice_11Month = groups.Sum(s => s.PurchaseAmountSalesPrice_11Month);
                gTotal.PurchaseAmountSalesPrice_12Month = groups.Sum(s => s.PurchaseAmountSalesPrice_12Month);
            }

            // Year-before purchase quantity and cost-price period amount, again without any
            // checkbox condition.
            gTotal.PurchaseQuantity_Period_YearBefore = groups.Sum(s => s.PurchaseQuantity_Period_YearBefore);
            gTotal.PurchaseAmountCostPrice_Period_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_Period_YearBefore);
            if (Cbx_Quarters.Checked)
            {
                gTotal.PurchaseAmountCostPrice_1Quarter_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_1Quarter_YearBefore);
                gTotal.PurchaseAmountCostPrice_2Quarter_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_2Quarter_YearBefore);
                gTotal.PurchaseAmountCostPrice_3Quarter_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_3Quarter_YearBefore);
                gTotal.PurchaseAmountCostPrice_4Quarter_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_4Quarter_YearBefore);
            }
            // Year-before purchase cost-price months, filled only when the months checkbox is
            // checked at this read.
            if (Cbx_Months.Checked)
            {
                gTotal.PurchaseAmountCostPrice_1Month_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_1Month_YearBefore);
                gTotal.PurchaseAmountCostPrice_2Month_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_2Month_YearBefore);
                gTotal.PurchaseAmountCostPrice_3Month_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_3Month_YearBefore);
                gTotal.PurchaseAmountCostPrice_4Month_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_4Month_YearBefore);
                gTotal.PurchaseAmountCostPrice_5Month_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_5Month_YearBefore);
                gTotal.PurchaseAmountCostPrice_6Month_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_6Month_YearBefore);
                gTotal.PurchaseAmountCostPrice_7Month_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_7Month_YearBefore);
                gTotal.PurchaseAmountCostPrice_8Month_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_8Month_YearBefore);
                gTotal.PurchaseAmountCostPrice_9Month_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_9Month_YearBefore);
                gTotal.PurchaseAmountCostPrice_10Month_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_10Month_YearBefore);
                gTotal.PurchaseAmountCostPrice_11Month_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_11Month_YearBefore);
                gTotal.PurchaseAmountCostPrice_12Month_YearBefore = groups.Sum(s => s.PurchaseAmountCostPrice_12Month_YearBefore);
            }
            // This is the last of the eight amount families: sales and purchases, cost and sales
            // price, this year and the year before. After it, every field this method touches has
            // been assigned or left at its initial value.
            gTotal.PurchaseAmountSalesPrice_Period_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_Period_YearBefore);
            if (Cbx_Quarters.Checked)
            {
                gTotal.PurchaseAmountSalesPrice_1Quarter_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_1Quarter_YearBefore);
                gTotal.PurchaseAmountSalesPrice_2Quarter_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_2Quarter_YearBefore);
                gTotal.PurchaseAmountSalesPrice_3Quarter_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_3Quarter_YearBefore);
                gTotal.PurchaseAmountSalesPrice_4Quarter_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_4Quarter_YearBefore);
            }
            // Final block: the twelve year-before purchase sales-price months, summed like all the
            // other month fields.
            if (Cbx_Months.Checked)
            {
                gTotal.PurchaseAmountSalesPrice_1Month_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_1Month_YearBefore);
                gTotal.PurchaseAmountSalesPrice_2Month_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_2Month_YearBefore);
                gTotal.PurchaseAmountSalesPrice_3Month_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_3Month_YearBefore);
                gTotal.PurchaseAmountSalesPrice_4Month_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_4Month_YearBefore);
                gTotal.PurchaseAmountSalesPrice_5Month_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_5Month_YearBefore);
                gTotal.PurchaseAmountSalesPrice_6Month_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_6Month_YearBefore);
                gTotal.PurchaseAmountSalesPrice_7Month_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_7Month_YearBefore);
                gTotal.PurchaseAmountSalesPrice_8Month_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_8Month_YearBefore);
                gTotal.PurchaseAmountSalesPrice_9Month_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_9Month_YearBefore);
                gTotal.PurchaseAmountSalesPrice_10Month_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_10Month_YearBefore);
                gTotal.PurchaseAmountSalesPrice_11Month_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_11Month_YearBefore);
                gTotal.PurchaseAmountSalesPrice_12Month_YearBefore = groups.Sum(s => s.PurchaseAmountSalesPrice_12Month_YearBefore);
            }




            // The row is returned without being added to CombineLists, so the caller must insert
            // it. Inserting it before the next call leaves other groups' totals unchanged, since
            // its ProductGroup is "Total" and matches no other group name.
            return gTotal;
        }
    }
}
