/*
 * Builds one subtotal row for a report of sales and purchase statistics by adding up the numeric
 * columns of every row that has a given product group and sub group. The row is a new instance of
 * the same item type that the report list holds. It is marked with "SubTotal" as its group and
 * "SubGroupTotal" as its line type, so it can be told apart from item rows. Period totals for both
 * the current period and the year before are always summed. Quarter columns and month columns are
 * summed only when the form's Cbx_Quarters and Cbx_Months check boxes are checked. The method
 * reads CombineLists and returns the row without adding it to the list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Landaro.Functions.prompt {
  public partial class Item_sold_stat_more_extended : Form {

    /// <summary>
    /// Takes the combined report rows and the group and sub group keys to total, and returns a
    /// fresh row whose fields hold the sums. Both keys are matched with string ==, so the match is
    /// exact and case sensitive, and a null key matches only rows whose field is also null. If no
    /// row matches, every summed field comes out as zero, because Enumerable.Sum returns zero for
    /// an empty sequence. A null CombineLists makes Where throw ArgumentNullException. For example,
    /// rows A/X with SalesQuantity_Period 2, 5 and 3 plus one row A/Y with 7, called with "A" and
    /// "X", give a SalesQuantity_Period of 10.
    /// </summary>
    private Landaro.Utilities.Enities.inven_class.varegrp_item_statistics_report_extended AddSubGroupTotal(List<Landaro.Utilities.Enities.inven_class.varegrp_item_statistics_report_extended> CombineLists, string currentProductGroup, string currentProductSubGroup)
    {
      // Filter rows for the current product group and sub group so that subtotals are only taken within its own section
      var subSet = CombineLists.Where(w => w.ProductGroup == currentProductGroup && w.ProductSubGroup == currentProductSubGroup);
      // The result is a new object rather than one of the input rows, so neither CombineLists nor
      // any row in it is changed here.
      Landaro.Utilities.Enities.inven_class.varegrp_item_statistics_report_extended subTotal = new Landaro.Utilities.Enities.inven_class.varegrp_item_statistics_report_extended();
      // Writing "SubTotal" into ProductGroup with an empty ProductSubGroup means a returned row
      // placed back into CombineLists fails the Where match. Later calls for a real group and sub
      // group therefore do not count it. The one exception is a real group that is itself named
      // "SubTotal" with an empty sub group.
      subTotal.ProductGroup = "SubTotal";
      // The sub group is cleared so that the row carries no sub group key of its own. Only the
      // group label and LineType identify it.
      subTotal.ProductSubGroup = "";
      // LineType is what distinguishes this row from item rows. This method always writes
      // "SubGroupTotal" there, whatever keys it was given.
      subTotal.LineType = "SubGroupTotal";
      // subSet is a deferred LINQ query, not a stored list. This Sum and every later one runs the
      // Where filter over the whole of CombineLists again. Each column is therefore summed over
      // the list as it stands at that call, and the cost grows with the list size times the number
      // of columns summed.
      subTotal.SalesQuantity_Period = subSet.Sum(s => s.SalesQuantity_Period);
      // Quantity and the cost-price amount for the period are always filled, whichever check boxes
      // are set.
      subTotal.SalesAmountCostPrice_Period = subSet.Sum(s => s.SalesAmountCostPrice_Period);
      // The four quarter fields are summed only when Cbx_Quarters is checked at the moment of the
      // call. Otherwise they keep whatever value the new object starts with. A caller that changes
      // the box after building subtotals has to build them again to get matching figures.
      if (Cbx_Quarters.Checked) {
        subTotal.SalesAmountCostPrice_1Quarter = subSet.Sum(s => s.SalesAmountCostPrice_1Quarter);
        subTotal.SalesAmountCostPrice_2Quarter = subSet.Sum(s => s.SalesAmountCostPrice_2Quarter);
        subTotal.SalesAmountCostPrice_3Quarter = subSet.Sum(s => s.SalesAmountCostPrice_3Quarter);
        subTotal.SalesAmountCostPrice_4Quarter = subSet.Sum(s => s.SalesAmountCostPrice_4Quarter);
      }
      // Months 1 to 12 are summed only when Cbx_Months is checked. The two check boxes are tested
      // independently, so both, either or neither set of breakdown columns may be filled on the
      // same row.
      if (Cbx_Months.Checked) {
        subTotal.SalesAmountCostPrice_1Month = subSet.Sum(s => s.SalesAmountCostPrice_1Month);
        subTotal.SalesAmountCostPrice_2Month = subSet.Sum(s => s.SalesAmountCostPrice_2Month);
        subTotal.SalesAmountCostPrice_3Month = subSet.Sum(s => s.SalesAmountCostPrice_3Month);
        subTotal.SalesAmountCostPrice_4Month = subSet.Sum(s => s.SalesAmountCostPrice_4Month);
        subTotal.SalesAmountCostPrice_5Month = subSet.Sum(s => s.SalesAmountCostPrice_5Month);
        subTotal.SalesAmountCostPrice_6Month = subSet.Sum(s => s.SalesAmountCostPrice_6Month);
        subTotal.SalesAmountCostPrice_7Month = subSet.Sum(s => s.SalesAmountCostPrice_7Month);
        subTotal.SalesAmountCostPrice_8Month = subSet.Sum(s => s.SalesAmountCostPrice_8Month);
        subTotal.SalesAmountCostPrice_9Month = subSet.Sum(s => s.SalesAmountCostPrice_9Month);
        subTotal.SalesAmountCostPrice_10Month = subSet.Sum(s => s.SalesAmountCostPrice_10Month);
        subTotal.SalesAmountCostPrice_11Month = subSet.Sum(s => s.SalesAmountCostPrice_11Month);
        subTotal.SalesAmountCostPrice_12Month = subSet.Sum(s => s.SalesAmountCostPrice_12Month);
      }
      // Sales at sales price follow the same pattern as cost price. The period total is
      // unconditional, and the quarter and month splits depend on the same two check boxes.
      subTotal.SalesAmountSalesPrice_Period = subSet.Sum(s => s.SalesAmountSalesPrice_Period);
      // Each check box is read again before every block. The result is the same as testing it
      // once, because nothing in this method changes it.
      if (Cbx_Quarters.Checked) {
        subTotal.SalesAmountSalesPrice_1Quarter = subSet.Sum(s => s.SalesAmountSalesPrice_1Quarter);
        subTotal.SalesAmountSalesPrice_2Quarter = subSet.Sum(s => s.SalesAmountSalesPrice_2Quarter);
        subTotal.SalesAmountSalesPrice_3Quarter = subSet.Sum(s => s.SalesAmountSalesPrice_3Quarter);
        subTotal.SalesAmountSalesPrice_4Quarter = subSet.Sum(s => s.SalesAmountSalesPrice_4Quarter);
      }
      if (Cbx_Months.Checked) {
        subTotal.SalesAmountSalesPrice_1Month = subSet.Sum(s => s.SalesAmountSalesPrice_1Month);
        subTotal.SalesAmountSalesPrice_2Month = subSet.Sum(s => s.SalesAmountSalesPrice_2Month);
        subTotal.SalesAmountSalesPrice_3Month = subSet.Sum(s => s.SalesAmountSalesPrice_3Month);
        subTotal.SalesAmountSalesPrice_4Month = subSet.Sum(s => s.SalesAmountSalesPrice_4Month);
        subTotal.SalesAmountSalesPrice_5Month = subSet.Sum(s => s.SalesAmountSalesPrice_5Month);
        subTotal.SalesAmountSalesPrice_6Month = subSet.Sum(s => s.SalesAmountSalesPrice_6Month);
        subTotal.SalesAmountSalesPrice_7Month = subSet.Sum(s => s.SalesAmountSalesPrice_7Month);
        subTotal.SalesAmountSalesPrice_8Month = subSet.Sum(s => s.SalesAmountSalesPrice_8Month);
        subTotal.SalesAmountSalesPrice_9Month = subSet.Sum(s => s.SalesAmountSalesPrice_9Month);
        subTotal.SalesAmountSalesPrice_10Month = subSet.Sum(s => s.SalesAmountSalesPrice_10Month);
        subTotal.SalesAmountSalesPrice_11Month = subSet.Sum(s => s.SalesAmountSalesPrice_11Month);
        subTotal.SalesAmountSalesPrice_12Month = subSet.Sum(s => s.SalesAmountSalesPrice_12Month);
      }
      // The YearBefore columns hold the prior-year comparison figures. They are summed over the
      // same subSet, so current and prior-year values on the subtotal always come from the same
      // matching rows.
      subTotal.SalesQuantity_Period_YearBefore = subSet.Sum(s => s.SalesQuantity_Period_YearBefore);
      subTotal.SalesAmountCostPrice_Period_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_Period_YearBefore);
      // Prior-year quarters use the same Cbx_Quarters condition as the current year, so a quarter
      // column is either filled for both years or left unfilled for both.
      if (Cbx_Quarters.Checked) {
        subTotal.SalesAmountCostPrice_1Quarter_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_1Quarter_YearBefore);
        subTotal.SalesAmountCostPrice_2Quarter_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_2Quarter_YearBefore);
        subTotal.SalesAmountCostPrice_3Quarter_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_3Quarter_YearBefore);
        subTotal.SalesAmountCostPrice_4Quarter_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_4Quarter_YearBefore);
      }
      // Prior-year months are likewise tied to Cbx_Months, which keeps the monthly comparison
      // columns in step with the current-year ones.
      if (Cbx_Months.Checked) {
        subTotal.SalesAmountCostPrice_1Month_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_1Month_YearBefore);
        subTotal.SalesAmountCostPrice_2Month_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_2Month_YearBefore);
        subTotal.SalesAmountCostPrice_3Month_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_3Month_YearBefore);
        subTotal.SalesAmountCostPrice_4Month_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_4Month_YearBefore);
        subTotal.SalesAmountCostPrice_5Month_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_5Month_YearBefore);
        subTotal.SalesAmountCostPrice_6Month_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_6Month_YearBefore);
        subTotal.SalesAmountCostPrice_7Month_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_7Month_YearBefore);
        subTotal.SalesAmountCostPrice_8Month_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_8Month_YearBefore);
        subTotal.SalesAmountCostPrice_9Month_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_9Month_YearBefore);
        subTotal.SalesAmountCostPrice_10Month_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_10Month_YearBefore);
        subTotal.SalesAmountCostPrice_11Month_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_11Month_YearBefore);
        subTotal.SalesAmountCostPrice_12Month_YearBefore = subSet.Sum(s => s.SalesAmountCostPrice_12Month_YearBefore);
      }
      // Prior-year sales at sales price: the period total first, then the optional quarter and
      // month breakdowns.
      subTotal.SalesAmountSalesPrice_Period_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_Period_YearBefore);
      if (Cbx_Quarters.Checked) {
        subTotal.SalesAmountSalesPrice_1Quarter_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_1Quarter_YearBefore);
        subTotal.SalesAmountSalesPrice_2Quarter_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_2Quarter_YearBefore);
        subTotal.SalesAmountSalesPrice_3Quarter_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_3Quarter_YearBefore);
        subTotal.SalesAmountSalesPrice_4Quarter_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_4Quarter_YearBefore);
      }
      if (Cbx_Months.Checked) {
        subTotal.SalesAmountSalesPrice_1Month_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_1Month_YearBefore);
        subTotal.SalesAmountSalesPrice_2Month_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_2Month_YearBefore);
        subTotal.SalesAmountSalesPrice_3Month_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_3Month_YearBefore);
        subTotal.SalesAmountSalesPrice_4Month_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_4Month_YearBefore);
        subTotal.SalesAmountSalesPrice_5Month_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_5Month_YearBefore);
        subTotal.SalesAmountSalesPrice_6Month_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_6Month_YearBefore);
        subTotal.SalesAmountSalesPrice_7Month_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_7Month_YearBefore);
        subTotal.SalesAmountSalesPrice_8Month_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_8Month_YearBefore);
        subTotal.SalesAmountSalesPrice_9Month_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_9Month_YearBefore);
        subTotal.SalesAmountSalesPrice_10Month_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_10Month_YearBefore);
        subTotal.SalesAmountSalesPrice_11Month_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_11Month_YearBefore);
        subTotal.SalesAmountSalesPrice_12Month_YearBefore = subSet.Sum(s => s.SalesAmountSalesPrice_12Month_YearBefore);
      }
      // Purchase columns repeat the sales layout. Quantity and both price bases for the period are
      // filled unconditionally, followed by the optional quarter and month splits.
      subTotal.PurchaseQuantity_Period = subSet.Sum(s => s.PurchaseQuantity_Period);
      subTotal.PurchaseAmountCostPrice_Period = subSet.Sum(s => s.PurchaseAmountCostPrice_Period);
      // The purchase quarter breakdown at cost price follows the same Cbx_Quarters rule as the
      // sales columns.
      if (Cbx_Quarters.Checked) {
        subTotal.PurchaseAmountCostPrice_1Quarter = subSet.Sum(s => s.PurchaseAmountCostPrice_1Quarter);
        subTotal.PurchaseAmountCostPrice_2Quarter = subSet.Sum(s => s.PurchaseAmountCostPrice_2Quarter);
        subTotal.PurchaseAmountCostPrice_3Quarter = subSet.Sum(s => s.PurchaseAmountCostPrice_3Quarter);
        subTotal.PurchaseAmountCostPrice_4Quarter = subSet.Sum(s => s.PurchaseAmountCostPrice_4Quarter);
      }
      // The purchase month breakdown at cost price follows the same Cbx_Months rule, so with both
      // boxes unchecked only the period totals carry figures.
      if (Cbx_Months.Checked) {
        subTotal.PurchaseAmountCostPrice_1Month = subSet.Sum(s => s.PurchaseAmountCostPrice_1Month);
        subTotal.PurchaseAmountCostPrice_2Month = subSet.Sum(s => s.PurchaseAmountCostPrice_2Month);
        subTotal.PurchaseAmountCostPrice_3Month = subSet.Sum(s => s.PurchaseAmountCostPrice_3Month);
        subTotal.PurchaseAmountCostPrice_4Month = subSet.Sum(s => s.PurchaseAmountCostPrice_4Month);
        subTotal.PurchaseAmountCostPrice_5Month = subSet.Sum(s => s.PurchaseAmountCostPrice_5Month);
        subTotal.PurchaseAmountCostPrice_6Month = subSet.Sum(s => s.PurchaseAmountCostPrice_6Month);
        subTotal.PurchaseAmountCostPrice_7Month = subSet.Sum(s => s.PurchaseAmountCostPrice_7Month);
        subTotal.PurchaseAmountCostPrice_8Month = subSet.Sum(s => s.PurchaseAmountCostPrice_8Month);
        subTotal.PurchaseAmountCostPrice_9Month = subSet.Sum(s => s.PurchaseAmountCostPrice_9Month);
        subTotal.PurchaseAmountCostPrice_10Month = subSet.Sum(s => s.PurchaseAmountCostPrice_10Month);
        subTotal.PurchaseAmountCostPrice_11Month = subSet.Sum(s => s.PurchaseAmountCostPrice_11Month);
        subTotal.PurchaseAmountCostPrice_12Month = subSet.Sum(s => s.PurchaseAmountCostPrice_12Month);
      }
      // Purchases valued at sales price use the same rules: an unconditional period total plus
      // check-box-dependent quarters and months.
      subTotal.PurchaseAmountSalesPrice_Period = subSet.Sum(s => s.PurchaseAmountSalesPrice_Period);
      if (Cbx_Quarters.Checked) {
        subTotal.PurchaseAmountSalesPrice_1Quarter = subSet.Sum(s => s.PurchaseAmountSalesPrice_1Quarter);
        subTotal.PurchaseAmountSalesPrice_2Quarter = subSet.Sum(s => s.PurchaseAmountSalesPrice_2Quarter);
        subTotal.PurchaseAmountSalesPrice_3Quarter = subSet.Sum(s => s.PurchaseAmountSalesPrice_3Quarter);
        subTotal.PurchaseAmountSalesPrice_4Quarter = subSet.Sum(s => s.PurchaseAmountSalesPrice_4Quarter);
      }
      if (Cbx_Months.Checked) {
        subTotal.PurchaseAmountSalesPrice_1Month = subSet.Sum(s => s.PurchaseAmountSalesPrice_1Month);
        subTotal.PurchaseAmountSalesPrice_2Month = subSet.Sum(s => s.PurchaseAmountSalesPrice_2Month);
        subTotal.PurchaseAmountSalesPrice_3Month = subSet.Sum(s => s.PurchaseAmountSalesPrice_3Month);
        subTotal.PurchaseAmountSalesPrice_4Month = subSet.Sum(s => s.PurchaseAmountSalesPrice_4Month);
        subTotal.PurchaseAmountSalesPrice_5Month = subSet.Sum(s => s.PurchaseAmountSalesPrice_5Month);
        subTotal.PurchaseAmountSalesPrice_6Month = subSet.Sum(s => s.PurchaseAmountSalesPrice_6Month);
        subTotal.PurchaseAmountSalesPrice_7Month = subSet.Sum(s => s.PurchaseAmountSalesPrice_7Month);
        subTotal.PurchaseAmountSalesPrice_8Month = subSet.Sum(s => s.PurchaseAmountSalesPrice_8Month);
        subTotal.PurchaseAmountSalesPrice_9Month = subSet.Sum(s => s.PurchaseAmountSalesPrice_9Month);
        subTotal.PurchaseAmountSalesPrice_10Month = subSet.Sum(s => s.PurchaseAmountSalesPrice_10Month);
        subTotal.PurchaseAmountSalesPrice_11Month = subSet.Sum(s => s.PurchaseAmountSalesPrice_11Month);
        subTotal.PurchaseAmountSalesPrice_12Month = subSet.Sum(s => s.PurchaseAmountSalesPrice_12Month);
      }
      // Prior-year purchase quantity and cost-price period total, summed over the same rows as
      // everything else so they line up with the current-year purchase figures.
      subTotal.PurchaseQuantity_Period_YearBefore = subSet.Sum(s => s.PurchaseQuantity_Period_YearBefore);
      subTotal.PurchaseAmountCostPrice_Period_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_Period_YearBefore);
      // Prior-year purchase quarters at cost price appear only with Cbx_Quarters checked, matching
      // the current-year purchase quarter columns.
      if (Cbx_Quarters.Checked) {
        subTotal.PurchaseAmountCostPrice_1Quarter_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_1Quarter_YearBefore);
        subTotal.PurchaseAmountCostPrice_2Quarter_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_2Quarter_YearBefore);
        subTotal.PurchaseAmountCostPrice_3Quarter_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_3Quarter_YearBefore);
        subTotal.PurchaseAmountCostPrice_4Quarter_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_4Quarter_YearBefore);
      }
      if (Cbx_Months.Checked) {
        subTotal.PurchaseAmountCostPrice_1Month_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_1Month_YearBefore);
        subTotal.PurchaseAmountCostPrice_2Month_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_2Month_YearBefore);
        subTotal.PurchaseAmountCostPrice_3Month_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_3Month_YearBefore);
        subTotal.PurchaseAmountCostPrice_4Month_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_4Month_YearBefore);
        subTotal.PurchaseAmountCostPrice_5Month_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_5Month_YearBefore);
        subTotal.PurchaseAmountCostPrice_6Month_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_6Month_YearBefore);
        subTotal.PurchaseAmountCostPrice_7Month_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_7Month_YearBefore);
        subTotal.PurchaseAmountCostPrice_8Month_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_8Month_YearBefore);
        subTotal.PurchaseAmountCostPrice_9Month_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_9Month_YearBefore);
        subTotal.PurchaseAmountCostPrice_10Month_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_10Month_YearBefore);
        subTotal.PurchaseAmountCostPrice_11Month_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_11Month_YearBefore);
        subTotal.PurchaseAmountCostPrice_12Month_YearBefore = subSet.Sum(s => s.PurchaseAmountCostPrice_12Month_YearBefore);
      }
      // The last group is prior-year purchases at sales price, which completes the mirror of the
      // four sales blocks in purchase form.
      subTotal.PurchaseAmountSalesPrice_Period_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_Period_YearBefore);
      if (Cbx_Quarters.Checked) {
        subTotal.PurchaseAmountSalesPrice_1Quarter_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_1Quarter_YearBefore);
        subTotal.PurchaseAmountSalesPrice_2Quarter_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_2Quarter_YearBefore);
        subTotal.PurchaseAmountSalesPrice_3Quarter_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_3Quarter_YearBefore);
        subTotal.PurchaseAmountSalesPrice_4Quarter_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_4Quarter_YearBefore);
      }
      // The final month block is again conditional on Cbx_Months. After it, every column this
      // method knows about has either been summed or left at its starting value.
      if (Cbx_Months.Checked) {
        subTotal.PurchaseAmountSalesPrice_1Month_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_1Month_YearBefore);
        subTotal.PurchaseAmountSalesPrice_2Month_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_2Month_YearBefore);
        subTotal.PurchaseAmountSalesPrice_3Month_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_3Month_YearBefore);
        subTotal.PurchaseAmountSalesPrice_4Month_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_4Month_YearBefore);
        subTotal.PurchaseAmountSalesPrice_5Month_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_5Month_YearBefore);
        subTotal.PurchaseAmountSalesPrice_6Month_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_6Month_YearBefore);
        subTotal.PurchaseAmountSalesPrice_7Month_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_7Month_YearBefore);
        subTotal.PurchaseAmountSalesPrice_8Month_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_8Month_YearBefore);
        subTotal.PurchaseAmountSalesPrice_9Month_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_9Month_YearBefore);
        subTotal.PurchaseAmountSalesPrice_10Month_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_10Month_YearBefore);
        subTotal.PurchaseAmountSalesPrice_11Month_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_11Month_YearBefore);
        subTotal.PurchaseAmountSalesPrice_12Month_YearBefore = subSet.Sum(s => s.PurchaseAmountSalesPrice_12Month_YearBefore);
      }
      // The row is returned unattached. The caller decides where it goes, and if it is placed
      // among the item rows, its "SubTotal" group keeps it out of later sub group sums for real
      // groups.
      return subTotal;
    }

  }
}
