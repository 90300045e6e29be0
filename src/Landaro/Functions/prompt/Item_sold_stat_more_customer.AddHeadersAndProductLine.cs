/*
 * Turns combined statistics items into the display rows of a per-customer sales and purchase
 * report, and handles the buttons and events of the form's result grid. Each row builder returns a
 * new varegrp_item_statistics_report_extended: a blank spacer, a customer header, a group header,
 * a subgroup header or a product line. These rows differ only in which fields are set and in their
 * LineType text. AddProductLine reads form state at the moment it is called: the Cbx_Quarters and
 * Cbx_Months check boxes decide which breakdown columns are copied, and
 * _varegrp_item_statistics_list_all turns subgroup ids into names. The export handler writes
 * GridResult to a spreadsheet through Grid_export while a wait form held in _runWaitForm is shown,
 * and the column chooser handler hands the grid's display settings to GridColumnChooser.
 */
namespace Landaro.Functions.prompt
{
    using Landaro.DAL.Models;
    using Landaro.Login;
    using Landaro.Utilities;
    using static Landaro.Utilities.Enities.inven_class;
    using Landaro.Utilities.Enities.stamdata_class;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using SplashScreen;
    using System;
    using System.Data.Linq.SqlClient;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;
    using ToolLib;

    public partial class Item_sold_stat_more_customer : Form
    {
        /// <summary>
        /// Returns a row with every field left at its default and no LineType set, so it shows as a
        /// blank spacer line between blocks.
        /// </summary>
        private varegrp_item_statistics_report_extended AddEmptyLine()
        {
            // A new object is created on each call, so two spacer rows in the same list are never
            // the same instance, and setting a field on one leaves the others blank.
            return new varegrp_item_statistics_report_extended();
        }

        /// <summary>
        /// Builds the row that opens one customer's block. It reuses the product columns: the
        /// customer number goes in ProductNo and the name in ProductName, with a fixed label in
        /// ProductGroup.
        /// </summary>
        private varegrp_item_statistics_report_extended AddCustomerHeader(string currentCustomerNo, string currentCustomerName) {
            // A fresh row per call: every field not set below keeps the default of a new object,
            // so the header carries no figures.
            varegrp_item_statistics_report_extended expStats = new varegrp_item_statistics_report_extended();

            // The label is fixed text and is shown exactly as written in the group column of the
            // header row, in front of the customer number.
            expStats.ProductGroup = "Debitor:";
            // The customer number and name are stored as given, with no check for null or empty
            // values. An empty customer name therefore gives a header that shows only the label
            // and the number.
            expStats.ProductNo = currentCustomerNo;
            expStats.ProductName = currentCustomerName;
            // Rows are told apart by this LineType text ("Customer", "GroupHeader",
            // "SubGroupHeader"); product rows leave it unset. Changing a value means changing any
            // code that compares against it.
            expStats.LineType = "Customer";

            // The caller decides where this row goes, so the header appears above the customer's
            // lines only if it is added to the list before them.
            return expStats;
        }

        /// <summary>
        /// Builds a header row for a product group, carrying only the group text and its LineType.
        /// </summary>
        private varegrp_item_statistics_report_extended AddGroupHeader(string currentProductGroup) {
            // Like the other headers, it starts from a new object, so product and figure fields
            // stay at their defaults.
            varegrp_item_statistics_report_extended expStats = new varegrp_item_statistics_report_extended();

            // The group text is stored unchanged. Unlike AddProductLine, no id lookup happens
            // here, so the caller passes the text that should be displayed.
            expStats.ProductGroup = currentProductGroup;
            // LineType is the only thing that tells this row apart from a product row that has
            // only a group filled in. Leaving it unset would make the header look like an ordinary
            // line.
            expStats.LineType = "GroupHeader";

            return expStats;
        }

        /// <summary>
        /// Builds a subgroup header row; only ProductGroup, ProductSubGroup and LineType are filled in.
        /// </summary>
        private varegrp_item_statistics_report_extended AddSubGroupHeader(string currentProductGroup, string currentProductSubGroup) {
            // Both the parent group and the subgroup are set, so the row can be placed and read
            // without looking at the group header above it.
            varegrp_item_statistics_report_extended expStats = new varegrp_item_statistics_report_extended();

            expStats.ProductGroup = currentProductGroup;
            // Stored as passed, with no id-to-name lookup. If the caller passes an id, the id is
            // what gets displayed.
            expStats.ProductSubGroup = currentProductSubGroup;
            expStats.LineType = "SubGroupHeader";

            return expStats;
        }

        /// <summary>
        /// Copies one combined statistics item into a new display row. Period totals are always
        /// copied. Quarter and month figures are copied only while the matching check box is
        /// ticked, so with a box cleared those fields keep the defaults of a new object.
        /// </summary>
        private varegrp_item_statistics_report_extended AddProductLine(varegrp_item_statistics_report_extended CombineItem) {
            // Starts from a new object rather than the input, so CombineItem is never changed.
            // Figures that are skipped below because a check box is cleared stay at their defaults
            // in the returned row and do not keep the input's values.
            varegrp_item_statistics_report_extended expStats = new varegrp_item_statistics_report_extended();
            // Filled by int.TryParse just below. Its starting value does not matter, because
            // TryParse always overwrites it, with 0 when parsing fails.
            int ProductSubGroup_int;

            // Product number, name and group are copied as they are, with no lookup, unlike the
            // subgroup that follows.
            expStats.ProductNo = CombineItem.ProductNo;
            expStats.ProductName = CombineItem.ProductName;
            expStats.ProductGroup = CombineItem.ProductGroup;
            // ProductSubGroup holds an id as text. Text that fails to parse leaves the result at
            // 0, the same as an explicit "0".
            int.TryParse(CombineItem.ProductSubGroup, out ProductSubGroup_int);
            // An id of 0 means no subgroup, and the column is shown empty.
            if (ProductSubGroup_int == 0)
                expStats.ProductSubGroup = "";
            else {
                // Any other id is looked up in the loaded statistics list and replaced by that
                // entry's name. For example, "12" shows the name of the entry whose
                // item_statistics_id is 12.
                expStats.ProductSubGroup = (from w in this._varegrp_item_statistics_list_all
                    where w.item_statistics_id == ProductSubGroup_int
                    select w).FirstOrDefault()?.name ?? "";
            }
            // Current period: quantity, then cost-price amount.
            expStats.SalesQuantity_Period = CombineItem.SalesQuantity_Period;
            // Period totals are copied whatever the check boxes say. This means every product row
            // carries its period figures, even when no quarter or month columns are requested.
            expStats.SalesAmountCostPrice_Period = CombineItem.SalesAmountCostPrice_Period;
            // Quarter columns are filled in only when the quarters option is on.
            if (Cbx_Quarters.Checked)
            {
                // Worked case: with Cbx_Quarters ticked and Cbx_Months cleared, the row gets the
                // period total and the four quarter values, while all twelve month fields keep
                // their defaults.
                expStats.SalesAmountCostPrice_1Quarter = CombineItem.SalesAmountCostPrice_1Quarter;
                expStats.SalesAmountCostPrice_2Quarter = CombineItem.SalesAmountCostPrice_2Quarter;
                expStats.SalesAmountCostPrice_3Quarter = CombineItem.SalesAmountCostPrice_3Quarter;
                expStats.SalesAmountCostPrice_4Quarter = CombineItem.SalesAmountCostPrice_4Quarter;
            }
            // Month columns are filled in only when the months option is on; all twelve are copied
            // together.
            if (Cbx_Months.Checked)
            {
                // Months 1 to 12 are copied field by field. A new month column on the model needs
                // its own line here, and in each of the other seven month blocks.
                expStats.SalesAmountCostPrice_1Month = CombineItem.SalesAmountCostPrice_1Month;
                expStats.SalesAmountCostPrice_2Month = CombineItem.SalesAmountCostPrice_2Month;
                expStats.SalesAmountCostPrice_3Month = CombineItem.SalesAmountCostPrice_3Month;
                expStats.SalesAmountCostPrice_4Month = CombineItem.SalesAmountCostPrice_4Month;

                expStats.SalesAmountCostPrice_5Month = CombineItem.SalesAmountCostPrice_5Month;
                expStats.SalesAmountCostPrice_6Month = CombineItem.SalesAmountCostPrice_6Month;
                expStats.SalesAmountCostPrice_7Month = CombineItem.SalesAmountCostPrice_7Month;
                expStats.SalesAmountCostPrice_8Month = CombineItem.SalesAmountCostPrice_8Month;

                expStats.SalesAmountCostPrice_9Month = CombineItem.SalesAmountCostPrice_9Month;
                expStats.SalesAmountCostPrice_10Month = CombineItem.SalesAmountCostPrice_10Month;
                expStats.SalesAmountCostPrice_11Month = CombineItem.SalesAmountCostPrice_11Month;
                expStats.SalesAmountCostPrice_12Month = CombineItem.SalesAmountCostPrice_12Month;
            }
            // Current-period sales-price amount, followed by its optional quarter and month
            // splits.
            expStats.SalesAmountSalesPrice_Period = CombineItem.SalesAmountSalesPrice_Period;
            // The check boxes are read again for each block rather than once at the top. Every
            // block therefore follows the same rule, and a new block has to repeat both checks.
            if (Cbx_Quarters.Checked)
            {
                expStats.SalesAmountSalesPrice_1Quarter = CombineItem.SalesAmountSalesPrice_1Quarter;
                expStats.SalesAmountSalesPrice_2Quarter = CombineItem.SalesAmountSalesPrice_2Quarter;
                expStats.SalesAmountSalesPrice_3Quarter = CombineItem.SalesAmountSalesPrice_3Quarter;
                expStats.SalesAmountSalesPrice_4Quarter = CombineItem.SalesAmountSalesPrice_4Quarter;
            }
            // Same month rule as the cost-price block above: either all twelve sales-price months
            // are copied or none are.
            if (Cbx_Months.Checked)
            {
                expStats.SalesAmountSalesPrice_1Month = CombineItem.SalesAmountSalesPrice_1Month;
                expStats.SalesAmountSalesPrice_2Month = CombineItem.SalesAmountSalesPrice_2Month;
                expStats.SalesAmountSalesPrice_3Month = CombineItem.SalesAmountSalesPrice_3Month;
                expStats.SalesAmountSalesPrice_4Month = CombineItem.SalesAmountSalesPrice_4Month;

                expStats.SalesAmountSalesPrice_5Month = CombineItem.SalesAmountSalesPrice_5Month;
                expStats.SalesAmountSalesPrice_6Month = CombineItem.SalesAmountSalesPrice_6Month;
                expStats.SalesAmountSalesPrice_7Month = CombineItem.SalesAmountSalesPrice_7Month;
                expStats.SalesAmountSalesPrice_8Month = CombineItem.SalesAmountSalesPrice_8Month;

                expStats.SalesAmountSalesPrice_9Month = CombineItem.SalesAmountSalesPrice_9Month;
                expStats.SalesAmountSalesPrice_10Month = CombineItem.SalesAmountSalesPrice_10Month;
                expStats.SalesAmountSalesPrice_11Month = CombineItem.SalesAmountSalesPrice_11Month;
                expStats.SalesAmountSalesPrice_12Month = CombineItem.SalesAmountSalesPrice_12Month;
            }
            // Same figures for the year before, in the same order: quantity, cost price, then
            // sales price, each with optional quarter and month splits.
            expStats.SalesQuantity_Period_YearBefore = CombineItem.SalesQuantity_Period_YearBefore;
            // The year-before period totals are also unconditional, so a comparison with last
            // year's totals is always possible, even when no breakdown is selected.
            expStats.SalesAmountCostPrice_Period_YearBefore = CombineItem.SalesAmountCostPrice_Period_YearBefore;
            // The year-before quarter fields follow the same check box as the current-year ones,
            // so the current and previous year always have matching breakdowns.
            if (Cbx_Quarters.Checked)
            {
                expStats.SalesAmountCostPrice_1Quarter_YearBefore = CombineItem.SalesAmountCostPrice_1Quarter_YearBefore;
                expStats.SalesAmountCostPrice_2Quarter_YearBefore = CombineItem.SalesAmountCostPrice_2Quarter_YearBefore;
                expStats.SalesAmountCostPrice_3Quarter_YearBefore = CombineItem.SalesAmountCostPrice_3Quarter_YearBefore;
                expStats.SalesAmountCostPrice_4Quarter_YearBefore = CombineItem.SalesAmountCostPrice_4Quarter_YearBefore;
            }
            // Cost-price months for the previous year. As in the current year, this block is all
            // or nothing.
            if (Cbx_Months.Checked)
            {
                expStats.SalesAmountCostPrice_1Month_YearBefore = CombineItem.SalesAmountCostPrice_1Month_YearBefore;
                expStats.SalesAmountCostPrice_2Month_YearBefore = CombineItem.SalesAmountCostPrice_2Month_YearBefore;
                expStats.SalesAmountCostPrice_3Month_YearBefore = CombineItem.SalesAmountCostPrice_3Month_YearBefore;
                expStats.SalesAmountCostPrice_4Month_YearBefore = CombineItem.SalesAmountCostPrice_4Month_YearBefore;

                expStats.SalesAmountCostPrice_5Month_YearBefore = CombineItem.SalesAmountCostPrice_5Month_YearBefore;
                expStats.SalesAmountCostPrice_6Month_YearBefore = CombineItem.SalesAmountCostPrice_6Month_YearBefore;
                expStats.SalesAmountCostPrice_7Month_YearBefore = CombineItem.SalesAmountCostPrice_7Month_YearBefore;
                expStats.SalesAmountCostPrice_8Month_YearBefore = CombineItem.SalesAmountCostPrice_8Month_YearBefore;

                expStats.SalesAmountCostPrice_9Month_YearBefore = CombineItem.SalesAmountCostPrice_9Month_YearBefore;
                expStats.SalesAmountCostPrice_10Month_YearBefore = CombineItem.SalesAmountCostPrice_10Month_YearBefore;
                expStats.SalesAmountCostPrice_11Month_YearBefore = CombineItem.SalesAmountCostPrice_11Month_YearBefore;
                expStats.SalesAmountCostPrice_12Month_YearBefore = CombineItem.SalesAmountCostPrice_12Month_YearBefore;
            }
            // Year-before sales-price period total, copied unconditionally like the other period
            // fields.
            expStats.SalesAmountSalesPrice_Period_YearBefore = CombineItem.SalesAmountSalesPrice_Period_YearBefore;
            if (Cbx_Quarters.Checked)
            {
                expStats.SalesAmountSalesPrice_1Quarter_YearBefore = CombineItem.SalesAmountSalesPrice_1Quarter_YearBefore;
                expStats.SalesAmountSalesPrice_2Quarter_YearBefore = CombineItem.SalesAmountSalesPrice_2Quarter_YearBefore;
                expStats.SalesAmountSalesPrice_3Quarter_YearBefore = CombineItem.SalesAmountSalesPrice_3Quarter_YearBefore;
                expStats.SalesAmountSalesPrice_4Quarter_YearBefore = CombineItem.SalesAmountSalesPrice_4Quarter_YearBefore;
            }
            if (Cbx_Months.Checked)
            {
                expStats.SalesAmountSalesPrice_1Month_YearBefore = CombineItem.SalesAmountSalesPrice_1Month_YearBefore;
                expStats.SalesAmountSalesPrice_2Month_YearBefore = CombineItem.SalesAmountSalesPrice_2Month_YearBefore;
                expStats.SalesAmountSalesPrice_3Month_YearBefore = CombineItem.SalesAmountSalesPrice_3Month_YearBefore;
                expStats.SalesAmountSalesPrice_4Month_YearBefore = CombineItem.SalesAmountSalesPrice_4Month_YearBefore;

                expStats.SalesAmountSalesPrice_5Month_YearBefore = CombineItem.SalesAmountSalesPrice_5Month_YearBefore;
                expStats.SalesAmountSalesPrice_6Month_YearBefore = CombineItem.SalesAmountSalesPrice_6Month_YearBefore;
                expStats.SalesAmountSalesPrice_7Month_YearBefore = CombineItem.SalesAmountSalesPrice_7Month_YearBefore;
                expStats.SalesAmountSalesPrice_8Month_YearBefore = CombineItem.SalesAmountSalesPrice_8Month_YearBefore;

                expStats.SalesAmountSalesPrice_9Month_YearBefore = CombineItem.SalesAmountSalesPrice_9Month_YearBefore;
                expStats.SalesAmountSalesPrice_10Month_YearBefore = CombineItem.SalesAmountSalesPrice_10Month_YearBefore;
                expStats.SalesAmountSalesPrice_11Month_YearBefore = CombineItem.SalesAmountSalesPrice_11Month_YearBefore;
                expStats.SalesAmountSalesPrice_12Month_YearBefore = CombineItem.SalesAmountSalesPrice_12Month_YearBefore;
            }
            // Purchase side, laid out the same way as sales: current period first, then the year
            // before.
            expStats.PurchaseQuantity_Period = CombineItem.PurchaseQuantity_Period;
            // The purchase block copies the same shape as sales: quantity and cost-price period,
            // then sales-price period, each with quarter and month splits behind the same two
            // check boxes.
            expStats.PurchaseAmountCostPrice_Period = CombineItem.PurchaseAmountCostPrice_Period;
            // The same Cbx_Quarters flag governs purchase and sales alike. The form has no
            // separate setting for each side.
            if (Cbx_Quarters.Checked)
            {
                expStats.PurchaseAmountCostPrice_1Quarter = CombineItem.PurchaseAmountCostPrice_1Quarter;
                expStats.PurchaseAmountCostPrice_2Quarter = CombineItem.PurchaseAmountCostPrice_2Quarter;
                expStats.PurchaseAmountCostPrice_3Quarter = CombineItem.PurchaseAmountCostPrice_3Quarter;
                expStats.PurchaseAmountCostPrice_4Quarter = CombineItem.PurchaseAmountCostPrice_4Quarter;
            }
            if (Cbx_Months.Checked)
            {
                expStats.PurchaseAmountCostPrice_1Month = CombineItem.PurchaseAmountCostPrice_1Month;
                expStats.PurchaseAmountCostPrice_2Month = CombineItem.PurchaseAmountCostPrice_2Month;
                expStats.PurchaseAmountCostPrice_3Month = CombineItem.PurchaseAmountCostPrice_3Month;
                expStats.PurchaseAmountCostPrice_4Month = CombineItem.PurchaseAmountCostPrice_4Month;

                expStats.PurchaseAmountCostPrice_5Month = CombineItem.PurchaseAmountCostPrice_5Month;
                expStats.PurchaseAmountCostPrice_6Month = CombineItem.PurchaseAmountCostPrice_6Month;
                expStats.PurchaseAmountCostPrice_7Month = CombineItem.PurchaseAmountCostPrice_7Month;
                expStats.PurchaseAmountCostPrice_8Month = CombineItem.PurchaseAmountCostPrice_8Month;

                expStats.PurchaseAmountCostPrice_9Month = CombineItem.PurchaseAmountCostPrice_9Month;
                expStats.PurchaseAmountCostPrice_10Month = CombineItem.PurchaseAmountCostPrice_10Month;
                expStats.PurchaseAmountCostPrice_11Month = CombineItem.PurchaseAmountCostPrice_11Month;
                expStats.PurchaseAmountCostPrice_12Month = CombineItem.PurchaseAmountCostPrice_12Month;
            }
            // Purchase sales-price period total. It is copied even when both check boxes are
            // cleared.
            expStats.PurchaseAmountSalesPrice_Period = CombineItem.PurchaseAmountSalesPrice_Period;
            if (Cbx_Quarters.Checked)
            {
                expStats.PurchaseAmountSalesPrice_1Quarter = CombineItem.PurchaseAmountSalesPrice_1Quarter;
                expStats.PurchaseAmountSalesPrice_2Quarter = CombineItem.PurchaseAmountSalesPrice_2Quarter;
                expStats.PurchaseAmountSalesPrice_3Quarter = CombineItem.PurchaseAmountSalesPrice_3Quarter;
                expStats.PurchaseAmountSalesPrice_4Quarter = CombineItem.PurchaseAmountSalesPrice_4Quarter;
            }
            if (Cbx_Months.Checked)
            {
                expStats.PurchaseAmountSalesPrice_1Month = CombineItem.PurchaseAmountSalesPrice_1Month;
                expStats.PurchaseAmountSalesPrice_2Month = CombineItem.PurchaseAmountSalesPrice_2Month;
                expStats.PurchaseAmountSalesPrice_3Month = CombineItem.PurchaseAmountSalesPrice_3Month;
                expStats.PurchaseAmountSalesPrice_4Month = CombineItem.PurchaseAmountSalesPrice_4Month;

                expStats.PurchaseAmountSalesPrice_5Month = CombineItem.PurchaseAmountSalesPrice_5Month;
                expStats.PurchaseAmountSalesPrice_6Month = CombineItem.PurchaseAmountSalesPrice_6Month;
                expStats.PurchaseAmountSalesPrice_7Month = CombineItem.PurchaseAmountSalesPrice_7Month;
                expStats.PurchaseAmountSalesPrice_8Month = CombineItem.PurchaseAmountSalesPrice_8Month;

                expStats.PurchaseAmountSalesPrice_9Month = CombineItem.PurchaseAmountSalesPrice_9Month;
                expStats.PurchaseAmountSalesPrice_10Month = CombineItem.PurchaseAmountSalesPrice_10Month;
                expStats.PurchaseAmountSalesPrice_11Month = CombineItem.PurchaseAmountSalesPrice_11Month;
                expStats.PurchaseAmountSalesPrice_12Month = CombineItem.PurchaseAmountSalesPrice_12Month;
            }
            // Purchase figures for the year before.
            expStats.PurchaseQuantity_Period_YearBefore = CombineItem.PurchaseQuantity_Period_YearBefore;
            // Year-before purchase cost-price period. This is the last block of cost figures
            // before the year-before purchase sales-price block.
            expStats.PurchaseAmountCostPrice_Period_YearBefore = CombineItem.PurchaseAmountCostPrice_Period_YearBefore;
            if (Cbx_Quarters.Checked)
            {
                expStats.PurchaseAmountCostPrice_1Quarter_YearBefore = CombineItem.PurchaseAmountCostPrice_1Quarter_YearBefore;
                expStats.PurchaseAmountCostPrice_2Quarter_YearBefore = CombineItem.PurchaseAmountCostPrice_2Quarter_YearBefore;
                expStats.PurchaseAmountCostPrice_3Quarter_YearBefore = CombineItem.PurchaseAmountCostPrice_3Quarter_YearBefore;
                expStats.PurchaseAmountCostPrice_4Quarter_YearBefore = CombineItem.PurchaseAmountCostPrice_4Quarter_YearBefore;
            }
            if (Cbx_Months.Checked)
            {
                expStats.PurchaseAmountCostPrice_1Month_YearBefore = CombineItem.PurchaseAmountCostPrice_1Month_YearBefore;
                expStats.PurchaseAmountCostPrice_2Month_YearBefore = CombineItem.PurchaseAmountCostPrice_2Month_YearBefore;
                expStats.PurchaseAmountCostPrice_3Month_YearBefore = CombineItem.PurchaseAmountCostPrice_3Month_YearBefore;
                expStats.PurchaseAmountCostPrice_4Month_YearBefore = CombineItem.PurchaseAmountCostPrice_4Month_YearBefore;

                expStats.PurchaseAmountCostPrice_5Month_YearBefore = CombineItem.PurchaseAmountCostPrice_5Month_YearBefore;
                expStats.PurchaseAmountCostPrice_6Month_YearBefore = CombineItem.PurchaseAmountCostPrice_6Month_YearBefore;
                expStats.PurchaseAmountCostPrice_7Month_YearBefore = CombineItem.PurchaseAmountCostPrice_7Month_YearBefore;
                expStats.PurchaseAmountCostPrice_8Month_YearBefore = CombineItem.PurchaseAmountCostPrice_8Month_YearBefore;

                expStats.PurchaseAmountCostPrice_9Month_YearBefore = CombineItem.PurchaseAmountCostPrice_9Month_YearBefore;
                expStats.PurchaseAmountCostPrice_10Month_YearBefore = CombineItem.PurchaseAmountCostPrice_10Month_YearBefore;
                expStats.PurchaseAmountCostPrice_11Month_YearBefore = CombineItem.PurchaseAmountCostPrice_11Month_YearBefore;
                expStats.PurchaseAmountCostPrice_12Month_YearBefore = CombineItem.PurchaseAmountCostPrice_12Month_YearBefore;
            }
            // The final unconditional field. After this line only the two check-box blocks remain,
            // and then the row is returned.
            expStats.PurchaseAmountSalesPrice_Period_YearBefore = CombineItem.PurchaseAmountSalesPrice_Period_YearBefore;
            if (Cbx_Quarters.Checked)
            {
                expStats.PurchaseAmountSalesPrice_1Quarter_YearBefore = CombineItem.PurchaseAmountSalesPrice_1Quarter_YearBefore;
                expStats.PurchaseAmountSalesPrice_2Quarter_YearBefore = CombineItem.PurchaseAmountSalesPrice_2Quarter_YearBefore;
                expStats.PurchaseAmountSalesPrice_3Quarter_YearBefore = CombineItem.PurchaseAmountSalesPrice_3Quarter_YearBefore;
                expStats.PurchaseAmountSalesPrice_4Quarter_YearBefore = CombineItem.PurchaseAmountSalesPrice_4Quarter_YearBefore;
            }
            if (Cbx_Months.Checked)
            {
                expStats.PurchaseAmountSalesPrice_1Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_1Month_YearBefore;
                expStats.PurchaseAmountSalesPrice_2Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_2Month_YearBefore;
                expStats.PurchaseAmountSalesPrice_3Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_3Month_YearBefore;
                expStats.PurchaseAmountSalesPrice_4Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_4Month_YearBefore;

                expStats.PurchaseAmountSalesPrice_5Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_5Month_YearBefore;
                expStats.PurchaseAmountSalesPrice_6Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_6Month_YearBefore;
                expStats.PurchaseAmountSalesPrice_7Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_7Month_YearBefore;
                expStats.PurchaseAmountSalesPrice_8Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_8Month_YearBefore;

                expStats.PurchaseAmountSalesPrice_9Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_9Month_YearBefore;
                expStats.PurchaseAmountSalesPrice_10Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_10Month_YearBefore;
                expStats.PurchaseAmountSalesPrice_11Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_11Month_YearBefore;
                expStats.PurchaseAmountSalesPrice_12Month_YearBefore = CombineItem.PurchaseAmountSalesPrice_12Month_YearBefore;
            }
            // Every field of the row has now been set or deliberately left at its default. Two
            // calls with the same input but different check box states return rows with the same
            // period figures but different breakdown columns.
            return expStats;
        }

        /// <summary>
        /// Rebuilds the result grid from the current selections.
        /// </summary>
        private void BtnGenContentGridResult_Click(object sender, EventArgs e)
        {
            // The button only forwards to GenContentGridResult and passes on none of the sender or
            // event data, so the rebuild is the same no matter how it is started.
            GenContentGridResult();
        }

        /// <summary>
        /// Exports the result grid to a spreadsheet file while a small wait form is shown.
        /// </summary>
        private void BtnListToExcel_Click(object sender, EventArgs e)
        {
            // A new wait form is created on every click and stored in the shared field. This
            // replaces whatever reference the field held before, which is why it is closed and
            // disposed at the end of this handler.
            this._runWaitForm = new CWaitFormSmall();
            this._runWaitForm.Show();
            this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            // The status text is set before the export starts, so it stays visible while
            // Grid_export writes the file.
            this._runWaitForm.settext1("Eksporter til Excel", 5);
            // Grid_export.excel fills this by ref with the path of the written file. The path is
            // used only when the export reports success.
            string filenameWval = "";
            // The export's bool result picks the branch. It writes from GridResult as it currently
            // stands, so the file matches what the grid shows at the moment of the click.
            if (Grid_export.excel(this.GridResult, ref filenameWval))
            {
                // The status changes to a done message before the question box opens, so the user
                // sees that the file was written before being asked to open it.
                this._runWaitForm.settext1("Eksporter til Excel.. Udført");
                // Only a Yes answer opens the file. Any other result of the dialog leaves the file
                // on disk unopened.
                if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                {
                    // Opens the exported file with the program Windows associates with its file
                    // type.
                    Process.Start(filenameWval);
                }
            }
            else
                this._runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);
            // Runs after both branches, so the wait form is always closed and disposed, whatever
            // the export result.
            this._runWaitForm.CloseWaitForm(100);
            // Dispose comes after CloseWaitForm, so the form is closed while it is still valid and
            // only then released. Doing this in the opposite order would close an object that had
            // already been disposed.
            this._runWaitForm.Dispose();
        }

        /// <summary>
        /// Passes the grid, the form name and the display settings to the shared column chooser
        /// before it opens, so it can set up which columns are offered.
        /// </summary>
        private void GridResult_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Both grid_display and df_grid_display are fields of this form, and this.Name
            // identifies the form. These are passed each time the chooser opens, so it always
            // works with the form's current settings.
            GridColumnChooser.BeforeColumnChooserDisplayed(this.grid_display, GridResult, this.Name, e, this.df_grid_display);
        }

        /// <summary>
        /// Standard form disposal: components are released only on an explicit dispose, then the
        /// base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed: components is released only on an explicit Dispose, and
            // the null check covers a form whose designer created no components container.
            if (disposing && (this.components != null))
                this.components.Dispose();
            // The base form's cleanup runs on every path, whether or not components existed, with
            // the same disposing flag that was passed in.
            base.Dispose(disposing);
        }
    }
}
