/*
 * Collapses a list of statistics rows into one extra row of the same type that holds the
 * column-by-column totals. The new row is labelled "Total" with LineType "GroupTotal" and takes
 * the first row's customer number and name. The method reads two form checkboxes, Cbx_Quarters and
 * Cbx_Months, to decide whether the quarter and month breakdown columns are summed. Period
 * amounts, period quantities and their year-before counterparts are summed whatever the checkboxes
 * say. The input list is only read, and the caller gets back a new object that it must place in
 * its own output. An empty list gives back a freshly constructed row instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Landaro.Utilities.Enities.inven_class;


namespace Landaro.Functions.prompt
{
    public partial class Item_sold_stat_more_customer : Form
    {
        


        #region Function for Export to Excel

        /// <summary>
        /// Returns a new row whose numeric columns are the sums of the same columns over every
        /// element of CombineLists. Passing null makes the LINQ Count call throw
        /// ArgumentNullException. Passing an empty list returns a new row that this method has not
        /// changed at all. The result is not added to CombineLists, so the caller decides where the
        /// total row goes.
        /// </summary>
        private Landaro.Utilities.Enities.inven_class.varegrp_item_statistics_report_extended AddCustomerTotal(System.Collections.Generic.List<Landaro.Utilities.Enities.inven_class.varegrp_item_statistics_report_extended> CombineLists)
		{
			// This is the same reference as the argument, not a copy. Nothing below writes to it,
			// so the caller's list keeps its order and contents.
			var ReturnData = CombineLists;
			// The row is created before the emptiness check so that an empty input still returns a
			// non-null row. Every property not assigned below keeps the value that the type's
			// constructor or initializers give it.
			var PropertyInfo = new Landaro.Utilities.Enities.inven_class.varegrp_item_statistics_report_extended();
			// This check guards the ReturnData[0] reads below; without it an empty list would
			// throw ArgumentOutOfRangeException on the indexer. On a List, Count() reads the
			// stored count instead of enumerating.
			if (ReturnData.Count() != 0)
			{
				// These label values mark the row as a total. Anything downstream that separates
				// detail rows from total rows by ProductGroup or LineType depends on these exact
				// strings.
				PropertyInfo.ProductGroup = "Total";
				PropertyInfo.ProductSubGroup = "";
				// Customer number and name are copied into the product columns, and only element 0
				// is read. If the list held rows for more than one customer, all of them would
				// still be summed under the first customer's name. For example, rows for customers
				// A, A and B give a total named after A.
				PropertyInfo.ProductNo = ReturnData[0].CustomerNo;
				PropertyInfo.ProductName = ReturnData[0].CustomerName;
				// The empty ProductSubGroup and this LineType are the only values set from
				// literals; every other assigned field is either copied from row 0 or computed as
				// a sum.
				PropertyInfo.LineType = "GroupTotal";
				// Each Sum walks the whole list once, so the method makes one pass over the rows
				// for every column it totals. With both checkboxes ticked that is many passes over
				// the same rows. For example, two rows with SalesQuantity_Period 3 and 5 give 8.
				PropertyInfo.SalesQuantity_Period = ReturnData.Sum(s => s.SalesQuantity_Period);
				PropertyInfo.SalesAmountCostPrice_Period = ReturnData.Sum(s => s.SalesAmountCostPrice_Period);
				// Quarter columns are summed only while the quarters checkbox is ticked. If it is
				// not, the four quarter properties on the total row keep their constructed values,
				// even when the detail rows carry figures in them. The checkbox is read again at
				// every block below, so the form's state at the moment of the call decides every
				// section.
				if (Cbx_Quarters.Checked)
				{
					// The first-quarter total adds up the first-quarter column of every row. The
					// example rows give 10 + 15 = 25 if they hold 10 and 15.
					PropertyInfo.SalesAmountCostPrice_1Quarter = ReturnData.Sum(s => s.SalesAmountCostPrice_1Quarter);
					PropertyInfo.SalesAmountCostPrice_2Quarter = ReturnData.Sum(s => s.SalesAmountCostPrice_2Quarter);
					PropertyInfo.SalesAmountCostPrice_3Quarter = ReturnData.Sum(s => s.SalesAmountCostPrice_3Quarter);
					PropertyInfo.SalesAmountCostPrice_4Quarter = ReturnData.Sum(s => s.SalesAmountCostPrice_4Quarter);
				}
				// The twelve month columns follow the same rule, controlled by Cbx_Months. The two
				// checkboxes are independent, so the total row can carry both breakdowns, either
				// one, or neither.
				if (Cbx_Months.Checked)
				{
					// Month indexes 1 to 12 map one-to-one onto same-named source columns.
					// Renaming a column on the row type requires the matching lambda here to
					// change as well.
					PropertyInfo.SalesAmountCostPrice_1Month = ReturnData.Sum(s => s.SalesAmountCostPrice_1Month);
					PropertyInfo.SalesAmountCostPrice_2Month = ReturnData.Sum(s => s.SalesAmountCostPrice_2Month);
					PropertyInfo.SalesAmountCostPrice_3Month = ReturnData.Sum(s => s.SalesAmountCostPrice_3Month);
					PropertyInfo.SalesAmountCostPrice_4Month = ReturnData.Sum(s => s.SalesAmountCostPrice_4Month);
					PropertyInfo.SalesAmountCostPrice_5Month = ReturnData.Sum(s => s.SalesAmountCostPrice_5Month);
					PropertyInfo.SalesAmountCostPrice_6Month = ReturnData.Sum(s => s.SalesAmountCostPrice_6Month);
					PropertyInfo.SalesAmountCostPrice_7Month = ReturnData.Sum(s => s.SalesAmountCostPrice_7Month);
					PropertyInfo.SalesAmountCostPrice_8Month = ReturnData.Sum(s => s.SalesAmountCostPrice_8Month);
					PropertyInfo.SalesAmountCostPrice_9Month = ReturnData.Sum(s => s.SalesAmountCostPrice_9Month);
					PropertyInfo.SalesAmountCostPrice_10Month = ReturnData.Sum(s => s.SalesAmountCostPrice_10Month);
					PropertyInfo.SalesAmountCostPrice_11Month = ReturnData.Sum(s => s.SalesAmountCostPrice_11Month);
					PropertyInfo.SalesAmountCostPrice_12Month = ReturnData.Sum(s => s.SalesAmountCostPrice_12Month);
				}

				// Sales-price amounts repeat the cost-price pattern: the period total is always
				// summed, then the quarter and month breakdowns follow under the same two
				// checkboxes.
				PropertyInfo.SalesAmountSalesPrice_Period = ReturnData.Sum(s => s.SalesAmountSalesPrice_Period);
				if (Cbx_Quarters.Checked)
				{
					// This is the same quarter gate as the cost-price block. A ticked quarters box
					// with an unticked months box fills these four columns and leaves the twelve
					// month columns below unset.
					PropertyInfo.SalesAmountSalesPrice_1Quarter = ReturnData.Sum(s => s.SalesAmountSalesPrice_1Quarter);
					PropertyInfo.SalesAmountSalesPrice_2Quarter = ReturnData.Sum(s => s.SalesAmountSalesPrice_2Quarter);
					PropertyInfo.SalesAmountSalesPrice_3Quarter = ReturnData.Sum(s => s.SalesAmountSalesPrice_3Quarter);
					PropertyInfo.SalesAmountSalesPrice_4Quarter = ReturnData.Sum(s => s.SalesAmountSalesPrice_4Quarter);
				}
				if (Cbx_Months.Checked)
				{
					PropertyInfo.SalesAmountSalesPrice_1Month = ReturnData.Sum(s => s.SalesAmountSalesPrice_1Month);
					PropertyInfo.SalesAmountSalesPrice_2Month = ReturnData.Sum(s => s.SalesAmountSalesPrice_2Month);
					PropertyInfo.SalesAmountSalesPrice_3Month = ReturnData.Sum(s => s.SalesAmountSalesPrice_3Month);
					PropertyInfo.SalesAmountSalesPrice_4Month = ReturnData.Sum(s => s.SalesAmountSalesPrice_4Month);
					PropertyInfo.SalesAmountSalesPrice_5Month = ReturnData.Sum(s => s.SalesAmountSalesPrice_5Month);
					PropertyInfo.SalesAmountSalesPrice_6Month = ReturnData.Sum(s => s.SalesAmountSalesPrice_6Month);
					PropertyInfo.SalesAmountSalesPrice_7Month = ReturnData.Sum(s => s.SalesAmountSalesPrice_7Month);
					PropertyInfo.SalesAmountSalesPrice_8Month = ReturnData.Sum(s => s.SalesAmountSalesPrice_8Month);
					PropertyInfo.SalesAmountSalesPrice_9Month = ReturnData.Sum(s => s.SalesAmountSalesPrice_9Month);
					PropertyInfo.SalesAmountSalesPrice_10Month = ReturnData.Sum(s => s.SalesAmountSalesPrice_10Month);
					PropertyInfo.SalesAmountSalesPrice_11Month = ReturnData.Sum(s => s.SalesAmountSalesPrice_11Month);
					PropertyInfo.SalesAmountSalesPrice_12Month = ReturnData.Sum(s => s.SalesAmountSalesPrice_12Month);
				}

				// The year-before section mirrors the current-year sales columns field for field.
				// The quantity is summed only at period level, because this method has no quarter
				// or month quantity columns.
				PropertyInfo.SalesQuantity_Period_YearBefore = ReturnData.Sum(s => s.SalesQuantity_Period_YearBefore);
				PropertyInfo.SalesAmountCostPrice_Period_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_Period_YearBefore);
				if (Cbx_Quarters.Checked)
				{
					// Year-before quarters depend on the same checkbox as current-year quarters.
					// The two years therefore always appear together on the total row, or are both
					// left unset.
					PropertyInfo.SalesAmountCostPrice_1Quarter_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_1Quarter_YearBefore);
					PropertyInfo.SalesAmountCostPrice_2Quarter_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_2Quarter_YearBefore);
					PropertyInfo.SalesAmountCostPrice_3Quarter_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_3Quarter_YearBefore);
					PropertyInfo.SalesAmountCostPrice_4Quarter_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_4Quarter_YearBefore);
				}
				if (Cbx_Months.Checked)
				{
					PropertyInfo.SalesAmountCostPrice_1Month_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_1Month_YearBefore);
					PropertyInfo.SalesAmountCostPrice_2Month_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_2Month_YearBefore);
					PropertyInfo.SalesAmountCostPrice_3Month_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_3Month_YearBefore);
					PropertyInfo.SalesAmountCostPrice_4Month_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_4Month_YearBefore);
					PropertyInfo.SalesAmountCostPrice_5Month_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_5Month_YearBefore);
					PropertyInfo.SalesAmountCostPrice_6Month_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_6Month_YearBefore);
					PropertyInfo.SalesAmountCostPrice_7Month_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_7Month_YearBefore);
					PropertyInfo.SalesAmountCostPrice_8Month_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_8Month_YearBefore);
					PropertyInfo.SalesAmountCostPrice_9Month_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_9Month_YearBefore);
					PropertyInfo.SalesAmountCostPrice_10Month_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_10Month_YearBefore);
					PropertyInfo.SalesAmountCostPrice_11Month_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_11Month_YearBefore);
					PropertyInfo.SalesAmountCostPrice_12Month_YearBefore = ReturnData.Sum(s => s.SalesAmountCostPrice_12Month_YearBefore);
				}
				// The year-before sales-price period is always totalled, just like the
				// current-year period at the start of the sales section.
				PropertyInfo.SalesAmountSalesPrice_Period_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_Period_YearBefore);
				if (Cbx_Quarters.Checked)
				{
					PropertyInfo.SalesAmountSalesPrice_1Quarter_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_1Quarter_YearBefore);
					PropertyInfo.SalesAmountSalesPrice_2Quarter_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_2Quarter_YearBefore);
					PropertyInfo.SalesAmountSalesPrice_3Quarter_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_3Quarter_YearBefore);
					PropertyInfo.SalesAmountSalesPrice_4Quarter_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_4Quarter_YearBefore);
				}
				if (Cbx_Months.Checked)
				{
					PropertyInfo.SalesAmountSalesPrice_1Month_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_1Month_YearBefore);
					PropertyInfo.SalesAmountSalesPrice_2Month_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_2Month_YearBefore);
					PropertyInfo.SalesAmountSalesPrice_3Month_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_3Month_YearBefore);
					PropertyInfo.SalesAmountSalesPrice_4Month_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_4Month_YearBefore);
					PropertyInfo.SalesAmountSalesPrice_5Month_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_5Month_YearBefore);
					PropertyInfo.SalesAmountSalesPrice_6Month_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_6Month_YearBefore);
					PropertyInfo.SalesAmountSalesPrice_7Month_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_7Month_YearBefore);
					PropertyInfo.SalesAmountSalesPrice_8Month_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_8Month_YearBefore);
					PropertyInfo.SalesAmountSalesPrice_9Month_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_9Month_YearBefore);
					PropertyInfo.SalesAmountSalesPrice_10Month_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_10Month_YearBefore);
					PropertyInfo.SalesAmountSalesPrice_11Month_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_11Month_YearBefore);
					PropertyInfo.SalesAmountSalesPrice_12Month_YearBefore = ReturnData.Sum(s => s.SalesAmountSalesPrice_12Month_YearBefore);
				}
				// Purchase columns start here and follow the same order as sales: quantity and
				// cost-price period, then cost-price breakdowns, then sales-price period and
				// breakdowns.
				PropertyInfo.PurchaseQuantity_Period = ReturnData.Sum(s => s.PurchaseQuantity_Period);
				PropertyInfo.PurchaseAmountCostPrice_Period = ReturnData.Sum(s => s.PurchaseAmountCostPrice_Period);
				if (Cbx_Quarters.Checked)
				{
					// The purchase quarter breakdown uses the same Cbx_Quarters test as the sales
					// blocks. Ticking the box therefore adds quarter totals for sales and
					// purchases together.
					PropertyInfo.PurchaseAmountCostPrice_1Quarter = ReturnData.Sum(s => s.PurchaseAmountCostPrice_1Quarter);
					PropertyInfo.PurchaseAmountCostPrice_2Quarter = ReturnData.Sum(s => s.PurchaseAmountCostPrice_2Quarter);
					PropertyInfo.PurchaseAmountCostPrice_3Quarter = ReturnData.Sum(s => s.PurchaseAmountCostPrice_3Quarter);
					PropertyInfo.PurchaseAmountCostPrice_4Quarter = ReturnData.Sum(s => s.PurchaseAmountCostPrice_4Quarter);
				}
				if (Cbx_Months.Checked)
				{
					PropertyInfo.PurchaseAmountCostPrice_1Month = ReturnData.Sum(s => s.PurchaseAmountCostPrice_1Month);
					PropertyInfo.PurchaseAmountCostPrice_2Month = ReturnData.Sum(s => s.PurchaseAmountCostPrice_2Month);
					PropertyInfo.PurchaseAmountCostPrice_3Month = ReturnData.Sum(s => s.PurchaseAmountCostPrice_3Month);
					PropertyInfo.PurchaseAmountCostPrice_4Month = ReturnData.Sum(s => s.PurchaseAmountCostPrice_4Month);
					PropertyInfo.PurchaseAmountCostPrice_5Month = ReturnData.Sum(s => s.PurchaseAmountCostPrice_5Month);
					PropertyInfo.PurchaseAmountCostPrice_6Month = ReturnData.Sum(s => s.PurchaseAmountCostPrice_6Month);
					PropertyInfo.PurchaseAmountCostPrice_7Month = ReturnData.Sum(s => s.PurchaseAmountCostPrice_7Month);
					PropertyInfo.PurchaseAmountCostPrice_8Month = ReturnData.Sum(s => s.PurchaseAmountCostPrice_8Month);
					PropertyInfo.PurchaseAmountCostPrice_9Month = ReturnData.Sum(s => s.PurchaseAmountCostPrice_9Month);
					PropertyInfo.PurchaseAmountCostPrice_10Month = ReturnData.Sum(s => s.PurchaseAmountCostPrice_10Month);
					PropertyInfo.PurchaseAmountCostPrice_11Month = ReturnData.Sum(s => s.PurchaseAmountCostPrice_11Month);
					PropertyInfo.PurchaseAmountCostPrice_12Month = ReturnData.Sum(s => s.PurchaseAmountCostPrice_12Month);
				}
				// The purchase sales-price period total is always computed, whatever the
				// checkboxes say, like every other _Period column in this method.
				PropertyInfo.PurchaseAmountSalesPrice_Period = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_Period);
				if (Cbx_Quarters.Checked)
				{
					PropertyInfo.PurchaseAmountSalesPrice_1Quarter = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_1Quarter);
					PropertyInfo.PurchaseAmountSalesPrice_2Quarter = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_2Quarter);
					PropertyInfo.PurchaseAmountSalesPrice_3Quarter = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_3Quarter);
					PropertyInfo.PurchaseAmountSalesPrice_4Quarter = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_4Quarter);
				}
				if (Cbx_Months.Checked)
				{
					PropertyInfo.PurchaseAmountSalesPrice_1Month = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_1Month);
					PropertyInfo.PurchaseAmountSalesPrice_2Month = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_2Month);
					PropertyInfo.PurchaseAmountSalesPrice_3Month = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_3Month);
					PropertyInfo.PurchaseAmountSalesPrice_4Month = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_4Month);
					PropertyInfo.PurchaseAmountSalesPrice_5Month = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_5Month);
					PropertyInfo.PurchaseAmountSalesPrice_6Month = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_6Month);
					PropertyInfo.PurchaseAmountSalesPrice_7Month = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_7Month);
					PropertyInfo.PurchaseAmountSalesPrice_8Month = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_8Month);
					PropertyInfo.PurchaseAmountSalesPrice_9Month = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_9Month);
					PropertyInfo.PurchaseAmountSalesPrice_10Month = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_10Month);
					PropertyInfo.PurchaseAmountSalesPrice_11Month = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_11Month);
					PropertyInfo.PurchaseAmountSalesPrice_12Month = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_12Month);
				}
				// Year-before purchase columns complete the set. Any new column added to the row
				// type needs its own line here, or the total row will keep the constructed value
				// for that column.
				PropertyInfo.PurchaseQuantity_Period_YearBefore = ReturnData.Sum(s => s.PurchaseQuantity_Period_YearBefore);
				PropertyInfo.PurchaseAmountCostPrice_Period_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_Period_YearBefore);
				if (Cbx_Quarters.Checked)
				{
					PropertyInfo.PurchaseAmountCostPrice_1Quarter_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_1Quarter_YearBefore);
					PropertyInfo.PurchaseAmountCostPrice_2Quarter_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_2Quarter_YearBefore);
					PropertyInfo.PurchaseAmountCostPrice_3Quarter_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_3Quarter_YearBefore);
					PropertyInfo.PurchaseAmountCostPrice_4Quarter_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_4Quarter_YearBefore);
				}
				if (Cbx_Months.Checked)
				{
					PropertyInfo.PurchaseAmountCostPrice_1Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_1Month_YearBefore);
					PropertyInfo.PurchaseAmountCostPrice_2Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_2Month_YearBefore);
					PropertyInfo.PurchaseAmountCostPrice_3Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_3Month_YearBefore);
					PropertyInfo.PurchaseAmountCostPrice_4Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_4Month_YearBefore);
					PropertyInfo.PurchaseAmountCostPrice_5Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_5Month_YearBefore);
					PropertyInfo.PurchaseAmountCostPrice_6Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_6Month_YearBefore);
					PropertyInfo.PurchaseAmountCostPrice_7Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_7Month_YearBefore);
					PropertyInfo.PurchaseAmountCostPrice_8Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_8Month_YearBefore);
					PropertyInfo.PurchaseAmountCostPrice_9Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_9Month_YearBefore);
					PropertyInfo.PurchaseAmountCostPrice_10Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_10Month_YearBefore);
					PropertyInfo.PurchaseAmountCostPrice_11Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_11Month_YearBefore);
					PropertyInfo.PurchaseAmountCostPrice_12Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountCostPrice_12Month_YearBefore);
				}
				// This is the final sales-price section for the year before. Its quarter and month
				// sums use the same two checkbox tests, so the last columns of the total row
				// follow the same gating as the first ones.
				PropertyInfo.PurchaseAmountSalesPrice_Period_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_Period_YearBefore);
				if (Cbx_Quarters.Checked)
				{
					PropertyInfo.PurchaseAmountSalesPrice_1Quarter_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_1Quarter_YearBefore);
					PropertyInfo.PurchaseAmountSalesPrice_2Quarter_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_2Quarter_YearBefore);
					PropertyInfo.PurchaseAmountSalesPrice_3Quarter_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_3Quarter_YearBefore);
					PropertyInfo.PurchaseAmountSalesPrice_4Quarter_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_4Quarter_YearBefore);
				}
				if (Cbx_Months.Checked)
				{
					PropertyInfo.PurchaseAmountSalesPrice_1Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_1Month_YearBefore);
					PropertyInfo.PurchaseAmountSalesPrice_2Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_2Month_YearBefore);
					PropertyInfo.PurchaseAmountSalesPrice_3Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_3Month_YearBefore);
					PropertyInfo.PurchaseAmountSalesPrice_4Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_4Month_YearBefore);
					PropertyInfo.PurchaseAmountSalesPrice_5Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_5Month_YearBefore);
					PropertyInfo.PurchaseAmountSalesPrice_6Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_6Month_YearBefore);
					PropertyInfo.PurchaseAmountSalesPrice_7Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_7Month_YearBefore);
					PropertyInfo.PurchaseAmountSalesPrice_8Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_8Month_YearBefore);
					PropertyInfo.PurchaseAmountSalesPrice_9Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_9Month_YearBefore);
					PropertyInfo.PurchaseAmountSalesPrice_10Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_10Month_YearBefore);
					PropertyInfo.PurchaseAmountSalesPrice_11Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_11Month_YearBefore);
					PropertyInfo.PurchaseAmountSalesPrice_12Month_YearBefore = ReturnData.Sum(s => s.PurchaseAmountSalesPrice_12Month_YearBefore);
				}
			}

			// The row is returned whether or not the list was empty. Callers cannot tell an empty
			// input from a real total by checking for null; they can only tell by the labels,
			// which are set only when rows exist.
			return PropertyInfo;
		}

		

		#endregion
	}
}
