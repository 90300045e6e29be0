/*
 * Turns the form's date range, checkboxes and the ticked rows of two grids into a grouped product
 * report bound to GridResult. GenContentGridResult reads FromDate and ToDate and rebuilds the
 * quarter and month windows. Then, through one db_conn, it runs up to four sections: sales, sales
 * a year before, purchases and purchases a year before. Each section converts a period table and a
 * dated-lines table with list_converter and merges the results by ProductNo into one list. That
 * list is sorted and walked once to interleave headers, product lines, totals and spacer rows
 * before it is bound to the grid.
 */
using Landaro.DAL;
using Landaro.Functions.layout;
using Landaro.Functions.messages;
using Landaro.Functions.mout;
using Landaro.Functions.prompt;
using Landaro.Parameters;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.inven_class;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Exchange.WebServices.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Atp.Mail;
using Ionic.Zip;
using System.Resources;
using Landaro.Functions.templates;
using Landaro.Functions.system;
using Landaro.Utilities.Enities;
using ToolLib;

namespace Landaro.Functions.prompt
{
    public partial class Item_sold_stat_more_extended : Form
    {
        /// <summary>
        /// Builds the report rows from the selected groups and products and binds them to
        /// GridResult. Each enabled section (sales, sales a year before, purchases, purchases a
        /// year before) adds to or merges into one row per ProductNo in SalesList. That list is
        /// then sorted and wrapped with group and subgroup headers and totals.
        /// </summary>
        private void GenContentGridResult()
        {
            //Bemærk: de beløb XX_0_Show hentes i Grid-datasource op. De ændre sig ved valg af prisen påvirker evt med rabat el ej
            bool withDiscounts = Cbx_WithDiscounts.Checked;

            //Her hentes populationen af data, kun få informationer vil blive aggregeret hertil
            DateTime.TryParse(Convert.ToString(Datetime_from_date.Value), out FromDate);
            // A failed parse leaves the field at DateTime.MinValue. If a year-before box is
            // ticked, AddYears(-1) on such a value throws ArgumentOutOfRangeException inside the
            // try further down, and the user sees only that message. The two fields are read once
            // here, and every later section and every year-before shift uses these copies rather
            // than the pickers.
            DateTime.TryParse(Convert.ToString(Datetime_to_date.Value), out ToDate);


            // This runs after FromDate and ToDate are read and before any _DataStartStopDates
            // window below is used, so the quarter and month windows match the chosen period.
            Build_DataStartStopDates();

            // These are the product group numbers ticked in grid_varegruppe_all. A GruppeNr that
            // does not parse becomes 0, and duplicates are added only once.
            List<int> fromGroups = new List<int>();
            // When nothing is ticked, fromGroups stays empty and that empty list is still handed
            // to every query that runs. The method neither stops early nor warns. Rows are visited
            // in the grid's current row order, which affects only the order of the list, not its
            // content.
            foreach (UltraGridRow gridRow in grid_varegruppe_all.Rows)
            {
                // The tick column is called MakeThisDebitor in both grids. A null or non-boolean
                // cell counts as not ticked.
                bool check = false;
                // Convert.ToString gives an empty string for a null or DBNull cell. bool.TryParse
                // accepts only True or False in any letter case, so a cell holding 1 or yes also
                // counts as unticked.
                bool.TryParse(Convert.ToString(gridRow.Cells["MakeThisDebitor"].Value), out check);
                if (check)
                {
                    int gruppeNr;
                    // For example, ticked rows with GruppeNr 12, 12 and an empty cell give
                    // fromGroups [12, 0]. The second 12 is dropped by the Contains test, and the
                    // empty cell parses to 0.
                    int.TryParse(Convert.ToString(gridRow.Cells["GruppeNr"].Value), out gruppeNr);

                    // Contains scans the list from the start on each call, so building the list
                    // costs one pass over fromGroups per ticked row. Values keep the order in
                    // which they were first seen.
                    if (!(fromGroups.Contains(gruppeNr)))
                        fromGroups.Add(gruppeNr);
                }                
            }

            // These are the NameId values ticked in grid_item_statistics, passed to every query
            // below next to fromGroups. An unparsable id becomes 0, and ids are kept unique.
            List<int> fairchoiceContractNumbers = new List<int>();
            // This loop follows the same pattern as the group loop but reads grid_item_statistics
            // and its NameId column. The two lists are built independently, so ticking a row in
            // one grid never adds anything to the other list.
            foreach (UltraGridRow gridRow in grid_item_statistics.Rows)
            {
                bool check = false;
                bool.TryParse(Convert.ToString(gridRow.Cells["MakeThisDebitor"].Value), out check);
                if (check)
                {
                    int name_id;
                    // For example, ticked NameId values 7, 3 and 7 give [7, 3]. A NameId cell
                    // whose text is not a whole number adds 0.
                    int.TryParse(Convert.ToString(gridRow.Cells["NameId"].Value), out name_id);

                    if (!(fairchoiceContractNumbers.Contains(name_id)))
                        fairchoiceContractNumbers.Add(name_id);
                }                
            }




            // This stays true until the first group header is written, so the blank spacer line is
            // only put between groups and never before the first one.
            Boolean noGroupShowsInTable = true;

            // conn is created once, and its da member is handed to every query in all four
            // sections, so they all share one connection object. The try sits inside the using, so
            // any error message is shown first and conn is disposed only after the catch has run.
            using (db_conn conn = new db_conn())
            {
                // A failure anywhere in this block, whether in a query, a conversion or the grid
                // binding, skips every later step. DataSource is cleared only at the very end, so
                // an exception before that point leaves the grid showing the previous report
                // unchanged.
                try
                {
                    // SalesList holds one entry per ProductNo that the four sections share.
                    // resultList is the display sequence of headers, product lines and totals.
                    List<varegrp_item_statistics_report_extended> SalesList = new List<varegrp_item_statistics_report_extended>();
                    // resultList receives the rows built by AddGroupHeader, AddSubGroupHeader,
                    // AddProductLine, AddSubGroupTotal, AddGroupTotal and AddEmptyLine. All of
                    // them go into this one list of varegrp_item_statistics_report_extended, so a
                    // single list can be bound as the grid's data source.
                    List<varegrp_item_statistics_report_extended> resultList = new List<varegrp_item_statistics_report_extended>();

                    // Current-period sales must run first. It is the only section that creates
                    // entries without looking for an existing ProductNo, so every later section
                    // can merge into what it built.
                    if (Cbx_SalesCostprice.Checked || Cbx_SalesSalesprice.Checked) //Just fun values that will always be somehow showed, to reduce workload if neither CostPrice or SalesPrice is checked
                    {
                        // The first query gives one row per product for the period totals. The
                        // "all" query below gives dated lines that are split into quarter and
                        // month windows.
                        DataTable dt_faklin = db_salgsbilag_func.get_faklin_item_sold_stat_extended(FromDate, ToDate, fromGroups, fairchoiceContractNumbers, conn.da);
                        // Both tables for this section are fetched and converted once, before the
                        // product loop. The section therefore costs two queries however many
                        // products it covers, and the loop then works only on the in-memory lists.
                        List<LoopData_item_statistics_report> periodsalesfaklin = list_converter.make_item_statistics_report_list_from_table(dt_faklin, withDiscounts);

                        // A dated line whose date falls in none of the quarter or month windows
                        // from Build_DataStartStopDates adds to no split column. Its product still
                        // gets the period totals from the first query.
                        DataTable dt_all_faklin = db_salgsbilag_func.get_all_faklin_item_sold_stat_extended(FromDate, ToDate, fromGroups, fairchoiceContractNumbers, conn.da);
                        List<LoopData_item_statistics_report> periodsalesfaklin_all = list_converter.make_item_statistics_report_list_from_table(dt_all_faklin, withDiscounts);

                        // Each product from the period query becomes a new entry. A ProductNo that
                        // appears twice in dt_faklin would give two entries.
                        foreach (LoopData_item_statistics_report Sales in periodsalesfaklin)
                        {
                            // The entry starts with every amount column at its default. Only the
                            // columns for the ticked checkboxes are filled below, so the columns
                            // of unticked boxes keep that default on the bound row.
                            varegrp_item_statistics_report_extended dubletones = new varegrp_item_statistics_report_extended();

                            // ProductNo is the merge key for the three later sections and the last
                            // sort key. It is copied from the period row, and no later step in
                            // this method changes it on an existing entry.
                            dubletones.ProductNo = Sales.ProductNo;
                            // ProductName is shown on the line but plays no part in matching or
                            // sorting in this method.
                            dubletones.ProductName = Sales.ProductName;
                            // ProductGroup and ProductSubGroup decide which header and which
                            // totals the line falls under at the end. They are taken from the
                            // period row and are not checked against the dated lines.
                            dubletones.ProductGroup = Sales.ProductGroup;
                            dubletones.ProductSubGroup = Sales.ProductSubGroup;
                            // LineType is only copied through here. This method never tests it.
                            dubletones.LineType = Sales.LineType;

                            // Quantity and cost are copied straight from the single period row,
                            // not summed from the dated lines. The period columns and the quarter
                            // or month columns therefore come from two different queries.
                            dubletones.SalesQuantity_Period = Sales.Quantity;
                            dubletones.SalesAmountCostPrice_Period = Sales.CostPriceAmount;
                            // The sales-price period figure follows the discount checkbox. The
                            // quarter and month figures use SalesPriceDisplay, which the converter
                            // derives with the same withDiscounts flag.
                            if (withDiscounts) dubletones.SalesAmountSalesPrice_Period = Sales.SalesPriceAmountWithDiscount; else dubletones.SalesAmountSalesPrice_Period = Sales.SalesPriceAmount;

                            // modifiedSale is used only for its Count. The window sums below
                            // filter periodsalesfaklin_all again by ProductNo instead of reading
                            // this list, so each sum still walks every dated line of every
                            // product.
                            List<LoopData_item_statistics_report> modifiedSale = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo).ToList();

                            // Without dated lines for this product, only the period totals are
                            // filled and every quarter and month column stays unset.
                            if (modifiedSale.Count > 0)
                            {
                                //sales
                                if (Cbx_SalesCostprice.Checked)
                                {
                                    // Quarters and months are separate switches. With both ticked,
                                    // a dated line adds to its quarter column and to its month
                                    // column, which are separate properties and are never added
                                    // together here.
                                    if (Cbx_Quarters.Checked)
                                    {
                                        // Both window bounds are inclusive, so a line dated
                                        // exactly on Quarter1_end still counts in quarter 1. Sum
                                        // over decimal? skips null amounts and gives 0 for no
                                        // matches, never null.
                                        decimal? SalesAmountForQuarter_1 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Quarter1_start && w.Date <= _DataStartStopDates.Quarter1_end).Sum(s => s.CostPriceAmount);
                                        // A zero sum leaves the column at its default, so the grid
                                        // shows blank instead of 0 for a window with no turnover
                                        // or one that nets to zero. For example, +100 and -100 in
                                        // the same window leave the cell empty.
                                        if (SalesAmountForQuarter_1 != 0)
                                            dubletones.SalesAmountCostPrice_1Quarter = SalesAmountForQuarter_1;

                                        // Each quarter sum is its own pass over the dated list.
                                        // For 200 products and 5,000 dated lines, the four quarter
                                        // sums of the cost block scan 4 × 200 × 5,000 = 4,000,000
                                        // lines, and the sales-price block below repeats that.
                                        decimal? SalesAmountForQuarter_2 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Quarter2_start && w.Date <= _DataStartStopDates.Quarter2_end).Sum(s => s.CostPriceAmount);
                                        // The test compares a decimal? with 0. Decimal equality
                                        // ignores scale, so a sum of 0.00 also counts as zero and
                                        // the cell stays blank.
                                        if (SalesAmountForQuarter_2 != 0)
                                            dubletones.SalesAmountCostPrice_2Quarter = SalesAmountForQuarter_2;

                                        // For example, lines of 40 and -15 for one product inside
                                        // the quarter 3 window sum to 25, and
                                        // SalesAmountCostPrice_3Quarter becomes 25. Negative
                                        // amounts are summed like any other.
                                        decimal? SalesAmountForQuarter_3 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Quarter3_start && w.Date <= _DataStartStopDates.Quarter3_end).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForQuarter_3 != 0)
                                            dubletones.SalesAmountCostPrice_3Quarter = SalesAmountForQuarter_3;

                                        // The four quarter cells of a product add up to the
                                        // product's dated-line total only when the four windows
                                        // cover the whole period without overlapping. This code
                                        // does not check that.
                                        decimal? SalesAmountForQuarter_4 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Quarter4_start && w.Date <= _DataStartStopDates.Quarter4_end).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForQuarter_4 != 0)
                                            dubletones.SalesAmountCostPrice_4Quarter = SalesAmountForQuarter_4;
                                    }
                                    // Months 1 to 12 are the slots that Build_DataStartStopDates
                                    // fills. Which calendar month each slot covers depends on
                                    // those dates, not on January being slot 1.
                                    if (Cbx_Months.Checked)
                                    {
                                        // The month block runs after the quarter block for the
                                        // same product and the same list. With both switches
                                        // ticked, the cost-price columns alone take sixteen passes
                                        // over the dated lines per product.
                                        decimal? SalesAmountForMonth_1 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month1_start && w.Date <= _DataStartStopDates.Month1_end).Sum(s => s.CostPriceAmount);
                                        // The property receives the sum only when it is non-zero,
                                        // and there is no else branch. A value set earlier on the
                                        // same entry would survive a zero here, but on this fresh
                                        // entry nothing has been set before.
                                        if (SalesAmountForMonth_1 != 0)
                                            dubletones.SalesAmountCostPrice_1Month = SalesAmountForMonth_1;

                                        // For example, lines of 40 and 60 in slot 2 give 100. If
                                        // Month2_end carries a time of midnight, a line stamped
                                        // later on that same day is past the bound and falls out
                                        // of slot 2, so the times stored in the windows and the
                                        // line dates decide the edge.
                                        decimal? SalesAmountForMonth_2 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month2_start && w.Date <= _DataStartStopDates.Month2_end).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_2 != 0)
                                            dubletones.SalesAmountCostPrice_2Month = SalesAmountForMonth_2;

                                        decimal? SalesAmountForMonth_3 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month3_start && w.Date <= _DataStartStopDates.Month3_end).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_3 != 0)
                                            dubletones.SalesAmountCostPrice_3Month = SalesAmountForMonth_3;

                                        // The slot numbers here, 1 to 12, must match the numbered
                                        // Month fields of _DataStartStopDates one for one. Each
                                        // slot's result goes to the property with the same number.
                                        decimal? SalesAmountForMonth_4 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month4_start && w.Date <= _DataStartStopDates.Month4_end).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_4 != 0)
                                            dubletones.SalesAmountCostPrice_4Month = SalesAmountForMonth_4;

                                        decimal? SalesAmountForMonth_5 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month5_start && w.Date <= _DataStartStopDates.Month5_end).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_5 != 0)
                                            dubletones.SalesAmountCostPrice_5Month = SalesAmountForMonth_5;

                                        decimal? SalesAmountForMonth_6 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month6_start && w.Date <= _DataStartStopDates.Month6_end).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_6 != 0)
                                            dubletones.SalesAmountCostPrice_6Month = SalesAmountForMonth_6;

                                        // If a slot's window lies outside the span the dated query
                                        // covers, no lines match it and the cell stays blank.
                                        decimal? SalesAmountForMonth_7 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month7_start && w.Date <= _DataStartStopDates.Month7_end).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_7 != 0)
                                            dubletones.SalesAmountCostPrice_7Month = SalesAmountForMonth_7;

                                        decimal? SalesAmountForMonth_8 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month8_start && w.Date <= _DataStartStopDates.Month8_end).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_8 != 0)
                                            dubletones.SalesAmountCostPrice_8Month = SalesAmountForMonth_8;

                                        decimal? SalesAmountForMonth_9 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month9_start && w.Date <= _DataStartStopDates.Month9_end).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_9 != 0)
                                            dubletones.SalesAmountCostPrice_9Month = SalesAmountForMonth_9;

                                        // Nothing here skips slots beyond the length of the chosen
                                        // period. All twelve are computed whenever Cbx_Months is
                                        // ticked.
                                        decimal? SalesAmountForMonth_10 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month10_start && w.Date <= _DataStartStopDates.Month10_end).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_10 != 0)
                                            dubletones.SalesAmountCostPrice_10Month = SalesAmountForMonth_10;

                                        decimal? SalesAmountForMonth_11 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month11_start && w.Date <= _DataStartStopDates.Month11_end).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_11 != 0)
                                            dubletones.SalesAmountCostPrice_11Month = SalesAmountForMonth_11;

                                        // Slot 12 ends the cost-price month block. The sales-price
                                        // block that follows starts again from the same unfiltered
                                        // dated list.
                                        decimal? SalesAmountForMonth_12 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month12_start && w.Date <= _DataStartStopDates.Month12_end).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_12 != 0)
                                            dubletones.SalesAmountCostPrice_12Month = SalesAmountForMonth_12;
                                    }
                                }
                                // This uses the same windows as the cost-price block above but
                                // sums SalesPriceDisplay. Either block can run alone depending on
                                // its checkbox.
                                if (Cbx_SalesSalesprice.Checked)
                                {
                                    // The sales-price block runs after the cost-price block on the
                                    // same product and fills separate SalesPrice properties.
                                    // Ticking both checkboxes gives both sets, and neither
                                    // overwrites the other.
                                    if (Cbx_Quarters.Checked)
                                    {
                                        // For example, two quarter 1 lines with SalesPriceDisplay
                                        // 120 and 80 give 200 here. The cost block above summed
                                        // CostPriceAmount of the same two lines into the
                                        // cost-price quarter 1 column separately.
                                        decimal? SalesAmountForQuarter_1 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Quarter1_start && w.Date <= _DataStartStopDates.Quarter1_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForQuarter_1 != 0)
                                            dubletones.SalesAmountSalesPrice_1Quarter = SalesAmountForQuarter_1;

                                        decimal? SalesAmountForQuarter_2 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Quarter2_start && w.Date <= _DataStartStopDates.Quarter2_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForQuarter_2 != 0)
                                            dubletones.SalesAmountSalesPrice_2Quarter = SalesAmountForQuarter_2;

                                        decimal? SalesAmountForQuarter_3 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Quarter3_start && w.Date <= _DataStartStopDates.Quarter3_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForQuarter_3 != 0)
                                            dubletones.SalesAmountSalesPrice_3Quarter = SalesAmountForQuarter_3;

                                        decimal? SalesAmountForQuarter_4 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Quarter4_start && w.Date <= _DataStartStopDates.Quarter4_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForQuarter_4 != 0)
                                            dubletones.SalesAmountSalesPrice_4Quarter = SalesAmountForQuarter_4;
                                    }
                                    // As with cost, each of the twelve sales-price month sums
                                    // scans the whole dated list. This block therefore adds twelve
                                    // more passes per product when Cbx_Months is ticked.
                                    if (Cbx_Months.Checked)
                                    {
                                        // A product with one slot 1 line whose SalesPriceDisplay
                                        // is 59.90 gets 59.90 in SalesAmountSalesPrice_1Month. No
                                        // rounding is applied in this method.
                                        decimal? SalesAmountForMonth_1 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month1_start && w.Date <= _DataStartStopDates.Month1_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_1 != 0)
                                            dubletones.SalesAmountSalesPrice_1Month = SalesAmountForMonth_1;

                                        decimal? SalesAmountForMonth_2 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month2_start && w.Date <= _DataStartStopDates.Month2_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_2 != 0)
                                            dubletones.SalesAmountSalesPrice_2Month = SalesAmountForMonth_2;

                                        decimal? SalesAmountForMonth_3 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month3_start && w.Date <= _DataStartStopDates.Month3_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_3 != 0)
                                            dubletones.SalesAmountSalesPrice_3Month = SalesAmountForMonth_3;

                                        decimal? SalesAmountForMonth_4 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month4_start && w.Date <= _DataStartStopDates.Month4_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_4 != 0)
                                            dubletones.SalesAmountSalesPrice_4Month = SalesAmountForMonth_4;

                                        decimal? SalesAmountForMonth_5 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month5_start && w.Date <= _DataStartStopDates.Month5_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_5 != 0)
                                            dubletones.SalesAmountSalesPrice_5Month = SalesAmountForMonth_5;

                                        decimal? SalesAmountForMonth_6 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month6_start && w.Date <= _DataStartStopDates.Month6_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_6 != 0)
                                            dubletones.SalesAmountSalesPrice_6Month = SalesAmountForMonth_6;

                                        decimal? SalesAmountForMonth_7 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month7_start && w.Date <= _DataStartStopDates.Month7_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_7 != 0)
                                            dubletones.SalesAmountSalesPrice_7Month = SalesAmountForMonth_7;

                                        decimal? SalesAmountForMonth_8 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month8_start && w.Date <= _DataStartStopDates.Month8_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_8 != 0)
                                            dubletones.SalesAmountSalesPrice_8Month = SalesAmountForMonth_8;

                                        decimal? SalesAmountForMonth_9 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month9_start && w.Date <= _DataStartStopDates.Month9_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_9 != 0)
                                            dubletones.SalesAmountSalesPrice_9Month = SalesAmountForMonth_9;

                                        decimal? SalesAmountForMonth_10 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month10_start && w.Date <= _DataStartStopDates.Month10_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_10 != 0)
                                            dubletones.SalesAmountSalesPrice_10Month = SalesAmountForMonth_10;

                                        decimal? SalesAmountForMonth_11 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month11_start && w.Date <= _DataStartStopDates.Month11_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_11 != 0)
                                            dubletones.SalesAmountSalesPrice_11Month = SalesAmountForMonth_11;

                                        // Slot 12 is the last sales-price month. After it, the
                                        // entry for this product is complete for the current
                                        // period.
                                        decimal? SalesAmountForMonth_12 = periodsalesfaklin_all.Where(w => w.ProductNo == Sales.ProductNo && w.Date >= _DataStartStopDates.Month12_start && w.Date <= _DataStartStopDates.Month12_end).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_12 != 0)
                                            dubletones.SalesAmountSalesPrice_12Month = SalesAmountForMonth_12;
                                    }
                                }
                            }


                            // The entry is added whether or not any window sum was set. Every row
                            // of the period query therefore produces a line, even one whose period
                            // values are all zero.
                            SalesList.Add(dubletones);
                        }
                    }

                    // The year-before sections query the same filters with both dates moved back
                    // one year. AddYears(-1) turns 29 February into 28 February, so a leap-day
                    // bound shifts by one day.
                    if (Cbx_SalesCostprice_YearBefore.Checked || Cbx_SalesSalesprice_YearBefore.Checked) //Just fun values that will always be somehow showed, to reduce workload if neither CostPrice or SalesPrice is checked
                    {
                        // The filter lists are the same objects used for the current period, so
                        // both periods are limited to the same groups and NameIds.
                        DataTable dt_faklin_YearBefore = db_salgsbilag_func.get_faklin_item_sold_stat_extended(FromDate.AddYears(-1), ToDate.AddYears(-1), fromGroups, fairchoiceContractNumbers, conn.da);
                        // These year-before tables are converted with the same withDiscounts value
                        // as the current-period tables, so the discount choice applies to both
                        // periods alike.
                        List<LoopData_item_statistics_report> periodsalesfaklin_YearBefore = list_converter.make_item_statistics_report_list_from_table(dt_faklin_YearBefore, withDiscounts);

                        // The dated year-before query gets the same shifted span as the period
                        // query on the line above. The windows applied to its lines are shifted
                        // separately further down.
                        DataTable dt_all_faklin_YearBefore = db_salgsbilag_func.get_all_faklin_item_sold_stat_extended(FromDate.AddYears(-1), ToDate.AddYears(-1), fromGroups, fairchoiceContractNumbers, conn.da);
                        List<LoopData_item_statistics_report> periodsalesfaklin_all_YearBefore = list_converter.make_item_statistics_report_list_from_table(dt_all_faklin_YearBefore, withDiscounts);

                        // Each product from the year-before period query is merged into SalesList
                        // by ProductNo. Products sold only last year get a new entry with only
                        // year-before values.
                        foreach (LoopData_item_statistics_report Sales_YearBefore in periodsalesfaklin_YearBefore)
                        {
                            // This fresh entry is used only when the product has no entry yet.
                            // When one is found below, the variable is pointed at the existing
                            // entry and this object is dropped.
                            varegrp_item_statistics_report_extended modifiedSale_YearBefore = new varegrp_item_statistics_report_extended();

                            // FirstOrDefault takes the first entry with this ProductNo. Because
                            // entries are reference objects, writing to modifiedSale_YearBefore
                            // then updates the row already in SalesList.
                            varegrp_item_statistics_report_extended dubletones = SalesList.Where(w => w.ProductNo == Sales_YearBefore.ProductNo).FirstOrDefault();
                            // On a match, the naming fields of the current-period entry stay as
                            // they were and only year-before columns are written. A product whose
                            // year-before row carries a different ProductName still shows its
                            // current-period name.
                            if (dubletones != null)
                                modifiedSale_YearBefore = dubletones; //hvis den var med i dt_faklin, så har den også datafelor fra modifiedSale
                            else
                            {//hvis der ingen sale har været i real-perioden overføres følgende
                                // Products with year-before sales but no current-period entry get
                                // their naming fields from the year-before row. They then sort and
                                // group by that row's ProductGroup and ProductSubGroup.
                                modifiedSale_YearBefore.ProductNo = Sales_YearBefore.ProductNo;
                                modifiedSale_YearBefore.ProductName = Sales_YearBefore.ProductName;
                                modifiedSale_YearBefore.ProductGroup = Sales_YearBefore.ProductGroup;
                                modifiedSale_YearBefore.ProductSubGroup = Sales_YearBefore.ProductSubGroup;
                                modifiedSale_YearBefore.LineType = Sales_YearBefore.LineType;
                            }

                            // These assignments overwrite rather than add. If the same ProductNo
                            // comes twice from the year-before query, the last row wins.
                            modifiedSale_YearBefore.SalesQuantity_Period_YearBefore = Sales_YearBefore.Quantity;
                            // For example, if ProductNo 100 has a current-period entry with
                            // SalesQuantity_Period 8 and a year-before row with Quantity 5, the
                            // same entry ends with 8 and 5 side by side in the two quantity
                            // columns.
                            modifiedSale_YearBefore.SalesAmountCostPrice_Period_YearBefore = Sales_YearBefore.CostPriceAmount;
                            if (withDiscounts) modifiedSale_YearBefore.SalesAmountSalesPrice_Period_YearBefore = Sales_YearBefore.SalesPriceAmountWithDiscount; else modifiedSale_YearBefore.SalesAmountSalesPrice_Period_YearBefore = Sales_YearBefore.SalesPriceAmount;

                            // As in the current-period section, this list only decides whether any
                            // split sums run. The sums themselves filter the year-before dated
                            // list again.
                            List<LoopData_item_statistics_report> modifiedSale = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo).ToList();

                            // If the year-before dated list has no line for the product, only the
                            // Period_YearBefore fields are set. The entry keeps whatever split
                            // columns the earlier section gave it.
                            if (modifiedSale.Count > 0)
                            {
                                //sales YearBefore
                                if (Cbx_SalesCostprice_YearBefore.Checked)
                                {
                                    // The query span was moved back through FromDate and ToDate,
                                    // and these windows are moved back one by one. Both use
                                    // AddYears(-1), so they shift the same way.
                                    if (Cbx_Quarters.Checked)
                                    {
                                        // The window bounds are shifted by a year here instead of
                                        // being rebuilt, so they stay aligned with the
                                        // current-period columns. For example, Quarter1 from 1
                                        // January to 31 March becomes 1 January to 31 March of the
                                        // prior year.
                                        decimal? SalesAmountForQuarter_1 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter1_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter1_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForQuarter_1 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_1Quarter_YearBefore = SalesAmountForQuarter_1;

                                        // For example, a product sold last year in quarter 2 for
                                        // 300 and not at all in the current period gets an entry
                                        // from this section. On that entry only
                                        // SalesAmountCostPrice_2Quarter_YearBefore is set among
                                        // the cost-price quarter columns.
                                        decimal? SalesAmountForQuarter_2 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter2_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter2_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForQuarter_2 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_2Quarter_YearBefore = SalesAmountForQuarter_2;

                                        // AddYears(-1) sits inside the lambda, so the shifted
                                        // bounds are worked out again for every dated line tested,
                                        // not once per quarter. The result is the same; only the
                                        // amount of work differs.
                                        decimal? SalesAmountForQuarter_3 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter3_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter3_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForQuarter_3 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_3Quarter_YearBefore = SalesAmountForQuarter_3;

                                        decimal? SalesAmountForQuarter_4 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter4_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter4_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForQuarter_4 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_4Quarter_YearBefore = SalesAmountForQuarter_4;
                                    }
                                    // Month slots are shifted one at a time in the same way as the
                                    // quarters, and each uses the same inclusive bounds.
                                    if (Cbx_Months.Checked)
                                    {
                                        // For example, if Month1_start and Month1_end span one
                                        // month, the shifted pair spans the same month one year
                                        // earlier. The product's lines in that month are summed
                                        // into SalesAmountCostPrice_1Month_YearBefore.
                                        decimal? SalesAmountForMonth_1 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month1_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month1_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_1 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_1Month_YearBefore = SalesAmountForMonth_1;

                                        decimal? SalesAmountForMonth_2 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month2_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month2_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_2 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_2Month_YearBefore = SalesAmountForMonth_2;

                                        decimal? SalesAmountForMonth_3 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month3_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month3_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_3 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_3Month_YearBefore = SalesAmountForMonth_3;

                                        decimal? SalesAmountForMonth_4 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month4_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month4_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_4 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_4Month_YearBefore = SalesAmountForMonth_4;

                                        decimal? SalesAmountForMonth_5 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month5_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month5_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_5 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_5Month_YearBefore = SalesAmountForMonth_5;

                                        // Every slot result lands in its own _YearBefore property.
                                        // On a merged entry, the current-period month columns set
                                        // by the first section are left untouched.
                                        decimal? SalesAmountForMonth_6 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month6_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month6_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_6 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_6Month_YearBefore = SalesAmountForMonth_6;

                                        decimal? SalesAmountForMonth_7 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month7_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month7_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_7 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_7Month_YearBefore = SalesAmountForMonth_7;

                                        decimal? SalesAmountForMonth_8 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month8_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month8_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_8 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_8Month_YearBefore = SalesAmountForMonth_8;

                                        decimal? SalesAmountForMonth_9 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month9_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month9_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_9 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_9Month_YearBefore = SalesAmountForMonth_9;

                                        decimal? SalesAmountForMonth_10 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month10_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month10_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_10 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_10Month_YearBefore = SalesAmountForMonth_10;

                                        decimal? SalesAmountForMonth_11 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month11_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month11_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (SalesAmountForMonth_11 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_11Month_YearBefore = SalesAmountForMonth_11;

                                        decimal? SalesAmountForMonth_12 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month12_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month12_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        // After slot 12 the cost-price year-before months are
                                        // done. The sales-price year-before block below reads the
                                        // same shifted windows.
                                        if (SalesAmountForMonth_12 != 0)
                                            modifiedSale_YearBefore.SalesAmountCostPrice_12Month_YearBefore = SalesAmountForMonth_12;
                                    }
                                }
                                // This block depends only on Cbx_SalesSalesprice_YearBefore. The
                                // year-before sales-price columns can therefore be filled while
                                // the current-period sales-price columns stay empty, and the other
                                // way round.
                                if (Cbx_SalesSalesprice_YearBefore.Checked)
                                {
                                    if (Cbx_Quarters.Checked)
                                    {
                                        // For example, year-before quarter 1 lines with
                                        // SalesPriceDisplay 70 and 30 sum to 100, which goes into
                                        // SalesAmountSalesPrice_1Quarter_YearBefore.
                                        decimal? SalesAmountForQuarter_1 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter1_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter1_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForQuarter_1 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_1Quarter_YearBefore = SalesAmountForQuarter_1;

                                        decimal? SalesAmountForQuarter_2 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter2_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter2_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForQuarter_2 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_2Quarter_YearBefore = SalesAmountForQuarter_2;

                                        decimal? SalesAmountForQuarter_3 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter3_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter3_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForQuarter_3 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_3Quarter_YearBefore = SalesAmountForQuarter_3;

                                        decimal? SalesAmountForQuarter_4 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter4_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter4_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForQuarter_4 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_4Quarter_YearBefore = SalesAmountForQuarter_4;
                                    }
                                    if (Cbx_Months.Checked)
                                    {
                                        // Each year-before sales-price month goes to its own
                                        // numbered property, matching the numbered Month window it
                                        // was filtered by.
                                        decimal? SalesAmountForMonth_1 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month1_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month1_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_1 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_1Month_YearBefore = SalesAmountForMonth_1;

                                        decimal? SalesAmountForMonth_2 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month2_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month2_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_2 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_2Month_YearBefore = SalesAmountForMonth_2;

                                        decimal? SalesAmountForMonth_3 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month3_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month3_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_3 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_3Month_YearBefore = SalesAmountForMonth_3;

                                        decimal? SalesAmountForMonth_4 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month4_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month4_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_4 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_4Month_YearBefore = SalesAmountForMonth_4;

                                        decimal? SalesAmountForMonth_5 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month5_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month5_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_5 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_5Month_YearBefore = SalesAmountForMonth_5;

                                        decimal? SalesAmountForMonth_6 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month6_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month6_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_6 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_6Month_YearBefore = SalesAmountForMonth_6;

                                        decimal? SalesAmountForMonth_7 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month7_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month7_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_7 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_7Month_YearBefore = SalesAmountForMonth_7;

                                        decimal? SalesAmountForMonth_8 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month8_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month8_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_8 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_8Month_YearBefore = SalesAmountForMonth_8;

                                        decimal? SalesAmountForMonth_9 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month9_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month9_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_9 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_9Month_YearBefore = SalesAmountForMonth_9;

                                        decimal? SalesAmountForMonth_10 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month10_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month10_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_10 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_10Month_YearBefore = SalesAmountForMonth_10;

                                        decimal? SalesAmountForMonth_11 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month11_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month11_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (SalesAmountForMonth_11 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_11Month_YearBefore = SalesAmountForMonth_11;

                                        decimal? SalesAmountForMonth_12 = periodsalesfaklin_all_YearBefore.Where(w => w.ProductNo == Sales_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month12_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month12_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        // Slot 12 finishes the year-before sales-price months for
                                        // this product. What follows only decides whether the
                                        // entry is new to SalesList.
                                        if (SalesAmountForMonth_12 != 0)
                                            modifiedSale_YearBefore.SalesAmountSalesPrice_12Month_YearBefore = SalesAmountForMonth_12;
                                    }
                                }


                            }

                            // Only new entries are added. An existing entry was already changed in
                            // place, and adding it again would duplicate the product line.
                            if (dubletones == null)
                                SalesList.Add(modifiedSale_YearBefore);
                        }
                    }

                    // Purchases use the same merge by ProductNo into SalesList, so a product both
                    // sold and bought shows on one line with sales and purchase columns side by
                    // side.
                    if (Cbx_PurchaseCostprice.Checked || Cbx_PurchaseSalesprice.Checked) //Just fun values that will always be somehow showed, to reduce workload if neither CostPrice or SalesPrice is checked
                    {
                        // The purchase queries take the same group and NameId filters as the sales
                        // queries.
                        DataTable dt_faklin_purchase = db_purchase_func.get_faklin_item_bought_stat_extended(FromDate, ToDate, fromGroups, fairchoiceContractNumbers, conn.da);
                        // Only the data source differs from the sales section: db_purchase_func
                        // instead of db_salgsbilag_func, over the same unshifted date span.
                        List<LoopData_item_statistics_report> periodpurchasefaklin = list_converter.make_item_statistics_report_list_from_table(dt_faklin_purchase, withDiscounts);

                        // This dt_all_faklin is a new local in the purchase block's scope. It is
                        // separate from the sales table of the same name, which lives in the
                        // earlier if block.
                        DataTable dt_all_faklin = db_purchase_func.get_all_faklin_item_bought_stat_extended(FromDate, ToDate, fromGroups, fairchoiceContractNumbers, conn.da);
                        List<LoopData_item_statistics_report> periodpurchasefaklin_all = list_converter.make_item_statistics_report_list_from_table(dt_all_faklin, withDiscounts);

                        // Each period purchase row is merged by ProductNo. The match can be an
                        // entry from either sales section or one added by an earlier purchase row
                        // in this same loop.
                        foreach (LoopData_item_statistics_report Purchase in periodpurchasefaklin)
                        {
                            // This object survives only when no entry is found below. Otherwise
                            // dubletones is pointed at the existing entry and this one is dropped.
                            varegrp_item_statistics_report_extended dubletones = new varegrp_item_statistics_report_extended();
                            // Look up an entry made by either sales section. If there is none, the
                            // product was only bought and gets a new entry with purchase values
                            // alone.
                            varegrp_item_statistics_report_extended existingLines = SalesList.Where(w => w.ProductNo == Purchase.ProductNo).FirstOrDefault();
                            // On a match, the naming fields of the earlier entry are kept. A
                            // product whose purchase row carries another ProductName or group
                            // still shows the values from the sales side.
                            if (existingLines != null)
                                dubletones = existingLines; //hvis den var med i dt_faklin kan også datafelor for modifiedsale overføres
                            else
                            {//hvis der ingen sale har været i real-perioden overføres følgende
                                // These five fields come from the purchase row only for products
                                // that nothing earlier created. They are what the final sort and
                                // the header logic use for a purchase-only product.
                                dubletones.ProductNo = Purchase.ProductNo;
                                dubletones.ProductName = Purchase.ProductName;
                                dubletones.ProductGroup = Purchase.ProductGroup;
                                dubletones.ProductSubGroup = Purchase.ProductSubGroup;
                                dubletones.LineType = Purchase.LineType;
                            }

                            // Purchase period figures come from the same converter as sales, so
                            // SalesPriceAmount and SalesPriceAmountWithDiscount are picked by the
                            // discount checkbox in the same way.
                            dubletones.PurchaseQuantity_Period = Purchase.Quantity;
                            // For example, if the period purchase table holds two rows for
                            // ProductNo 100 with quantities 5 and 3, the second row finds the
                            // entry added by the first and overwrites it. PurchaseQuantity_Period
                            // ends at 3 on one line.
                            dubletones.PurchaseAmountCostPrice_Period = Purchase.CostPriceAmount;
                            if (withDiscounts) dubletones.PurchaseAmountSalesPrice_Period = Purchase.SalesPriceAmountWithDiscount; else dubletones.PurchaseAmountSalesPrice_Period = Purchase.SalesPriceAmount;

                            // As in the sales sections, this list serves only as a gate. The sums
                            // below filter periodpurchasefaklin_all again.
                            List<LoopData_item_statistics_report> modifiedSale = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo).ToList();

                            if (modifiedSale.Count > 0)
                            {
                                //Purchase
                                if (Cbx_PurchaseCostprice.Checked)
                                {
                                    // Purchase windows are the current-period ones without a
                                    // shift, the same as in the sales section. A product's sold
                                    // and bought quarter columns therefore cover the same dates.
                                    if (Cbx_Quarters.Checked)
                                    {
                                        // For example, purchase lines with CostPriceAmount 400 and
                                        // 250 in quarter 1 give PurchaseAmountCostPrice_1Quarter
                                        // 650. This lands on the same entry that may already hold
                                        // SalesAmountCostPrice_1Quarter from the sales section.
                                        decimal? PurchaseAmountForQuarter_1 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Quarter1_start && w.Date <= _DataStartStopDates.Quarter1_end).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForQuarter_1 != 0)
                                            dubletones.PurchaseAmountCostPrice_1Quarter = PurchaseAmountForQuarter_1;

                                        decimal? PurchaseAmountForQuarter_2 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Quarter2_start && w.Date <= _DataStartStopDates.Quarter2_end).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForQuarter_2 != 0)
                                            dubletones.PurchaseAmountCostPrice_2Quarter = PurchaseAmountForQuarter_2;

                                        decimal? PurchaseAmountForQuarter_3 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Quarter3_start && w.Date <= _DataStartStopDates.Quarter3_end).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForQuarter_3 != 0)
                                            dubletones.PurchaseAmountCostPrice_3Quarter = PurchaseAmountForQuarter_3;

                                        decimal? PurchaseAmountForQuarter_4 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Quarter4_start && w.Date <= _DataStartStopDates.Quarter4_end).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForQuarter_4 != 0)
                                            dubletones.PurchaseAmountCostPrice_4Quarter = PurchaseAmountForQuarter_4;
                                    }
                                    if (Cbx_Months.Checked)
                                    {
                                        // Purchase month sums use the unshifted Month slots. Each
                                        // result goes to a PurchaseAmountCostPrice month property
                                        // and leaves the sales columns alone.
                                        decimal? PurchaseAmountForMonth_1 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month1_start && w.Date <= _DataStartStopDates.Month1_end).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_1 != 0)
                                            dubletones.PurchaseAmountCostPrice_1Month = PurchaseAmountForMonth_1;

                                        decimal? PurchaseAmountForMonth_2 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month2_start && w.Date <= _DataStartStopDates.Month2_end).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_2 != 0)
                                            dubletones.PurchaseAmountCostPrice_2Month = PurchaseAmountForMonth_2;

                                        decimal? PurchaseAmountForMonth_3 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month3_start && w.Date <= _DataStartStopDates.Month3_end).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_3 != 0)
                                            dubletones.PurchaseAmountCostPrice_3Month = PurchaseAmountForMonth_3;

                                        decimal? PurchaseAmountForMonth_4 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month4_start && w.Date <= _DataStartStopDates.Month4_end).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_4 != 0)
                                            dubletones.PurchaseAmountCostPrice_4Month = PurchaseAmountForMonth_4;

                                        decimal? PurchaseAmountForMonth_5 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month5_start && w.Date <= _DataStartStopDates.Month5_end).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_5 != 0)
                                            dubletones.PurchaseAmountCostPrice_5Month = PurchaseAmountForMonth_5;

                                        decimal? PurchaseAmountForMonth_6 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month6_start && w.Date <= _DataStartStopDates.Month6_end).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_6 != 0)
                                            dubletones.PurchaseAmountCostPrice_6Month = PurchaseAmountForMonth_6;

                                        decimal? PurchaseAmountForMonth_7 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month7_start && w.Date <= _DataStartStopDates.Month7_end).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_7 != 0)
                                            dubletones.PurchaseAmountCostPrice_7Month = PurchaseAmountForMonth_7;

                                        decimal? PurchaseAmountForMonth_8 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month8_start && w.Date <= _DataStartStopDates.Month8_end).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_8 != 0)
                                            dubletones.PurchaseAmountCostPrice_8Month = PurchaseAmountForMonth_8;

                                        decimal? PurchaseAmountForMonth_9 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month9_start && w.Date <= _DataStartStopDates.Month9_end).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_9 != 0)
                                            dubletones.PurchaseAmountCostPrice_9Month = PurchaseAmountForMonth_9;

                                        decimal? PurchaseAmountForMonth_10 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month10_start && w.Date <= _DataStartStopDates.Month10_end).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_10 != 0)
                                            dubletones.PurchaseAmountCostPrice_10Month = PurchaseAmountForMonth_10;

                                        decimal? PurchaseAmountForMonth_11 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month11_start && w.Date <= _DataStartStopDates.Month11_end).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_11 != 0)
                                            dubletones.PurchaseAmountCostPrice_11Month = PurchaseAmountForMonth_11;

                                        decimal? PurchaseAmountForMonth_12 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month12_start && w.Date <= _DataStartStopDates.Month12_end).Sum(s => s.CostPriceAmount);
                                        // Slot 12 ends the purchase cost-price months. The
                                        // purchase sales-price block below runs only if its own
                                        // checkbox is ticked.
                                        if (PurchaseAmountForMonth_12 != 0)
                                            dubletones.PurchaseAmountCostPrice_12Month = PurchaseAmountForMonth_12;
                                    }
                                }
                                // This block follows its own checkbox and fills
                                // PurchaseAmountSalesPrice properties from SalesPriceDisplay of
                                // the purchase lines.
                                if (Cbx_PurchaseSalesprice.Checked)
                                {
                                    if (Cbx_Quarters.Checked)
                                    {
                                        // For example, two purchase lines in quarter 1 with
                                        // SalesPriceDisplay 90 and 10 give 100 in
                                        // PurchaseAmountSalesPrice_1Quarter.
                                        decimal? PurchaseAmountForQuarter_1 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Quarter1_start && w.Date <= _DataStartStopDates.Quarter1_end).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForQuarter_1 != 0)
                                            dubletones.PurchaseAmountSalesPrice_1Quarter = PurchaseAmountForQuarter_1;

                                        decimal? PurchaseAmountForQuarter_2 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Quarter2_start && w.Date <= _DataStartStopDates.Quarter2_end).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForQuarter_2 != 0)
                                            dubletones.PurchaseAmountSalesPrice_2Quarter = PurchaseAmountForQuarter_2;

                                        decimal? PurchaseAmountForQuarter_3 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Quarter3_start && w.Date <= _DataStartStopDates.Quarter3_end).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForQuarter_3 != 0)
                                            dubletones.PurchaseAmountSalesPrice_3Quarter = PurchaseAmountForQuarter_3;

                                        decimal? PurchaseAmountForQuarter_4 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Quarter4_start && w.Date <= _DataStartStopDates.Quarter4_end).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForQuarter_4 != 0)
                                            dubletones.PurchaseAmountSalesPrice_4Quarter = PurchaseAmountForQuarter_4;
                                    }
                                    if (Cbx_Months.Checked)
                                    {
                                        // The twelve purchase sales-price month sums each scan the
                                        // whole dated purchase list once, as in the other month
                                        // blocks.
                                        decimal? PurchaseAmountForMonth_1 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month1_start && w.Date <= _DataStartStopDates.Month1_end).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_1 != 0)
                                            dubletones.PurchaseAmountSalesPrice_1Month = PurchaseAmountForMonth_1;

                                        decimal? PurchaseAmountForMonth_2 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month2_start && w.Date <= _DataStartStopDates.Month2_end).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_2 != 0)
                                            dubletones.PurchaseAmountSalesPrice_2Month = PurchaseAmountForMonth_2;

                                        decimal? PurchaseAmountForMonth_3 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month3_start && w.Date <= _DataStartStopDates.Month3_end).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_3 != 0)
                                            dubletones.PurchaseAmountSalesPrice_3Month = PurchaseAmountForMonth_3;

                                        decimal? PurchaseAmountForMonth_4 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month4_start && w.Date <= _DataStartStopDates.Month4_end).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_4 != 0)
                                            dubletones.PurchaseAmountSalesPrice_4Month = PurchaseAmountForMonth_4;

                                        decimal? PurchaseAmountForMonth_5 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month5_start && w.Date <= _DataStartStopDates.Month5_end).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_5 != 0)
                                            dubletones.PurchaseAmountSalesPrice_5Month = PurchaseAmountForMonth_5;

                                        decimal? PurchaseAmountForMonth_6 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month6_start && w.Date <= _DataStartStopDates.Month6_end).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_6 != 0)
                                            dubletones.PurchaseAmountSalesPrice_6Month = PurchaseAmountForMonth_6;

                                        decimal? PurchaseAmountForMonth_7 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month7_start && w.Date <= _DataStartStopDates.Month7_end).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_7 != 0)
                                            dubletones.PurchaseAmountSalesPrice_7Month = PurchaseAmountForMonth_7;

                                        decimal? PurchaseAmountForMonth_8 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month8_start && w.Date <= _DataStartStopDates.Month8_end).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_8 != 0)
                                            dubletones.PurchaseAmountSalesPrice_8Month = PurchaseAmountForMonth_8;

                                        decimal? PurchaseAmountForMonth_9 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month9_start && w.Date <= _DataStartStopDates.Month9_end).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_9 != 0)
                                            dubletones.PurchaseAmountSalesPrice_9Month = PurchaseAmountForMonth_9;

                                        decimal? PurchaseAmountForMonth_10 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month10_start && w.Date <= _DataStartStopDates.Month10_end).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_10 != 0)
                                            dubletones.PurchaseAmountSalesPrice_10Month = PurchaseAmountForMonth_10;

                                        decimal? PurchaseAmountForMonth_11 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month11_start && w.Date <= _DataStartStopDates.Month11_end).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_11 != 0)
                                            dubletones.PurchaseAmountSalesPrice_11Month = PurchaseAmountForMonth_11;

                                        decimal? PurchaseAmountForMonth_12 = periodpurchasefaklin_all.Where(w => w.ProductNo == Purchase.ProductNo && w.Date >= _DataStartStopDates.Month12_start && w.Date <= _DataStartStopDates.Month12_end).Sum(s => s.SalesPriceDisplay);
                                        // Slot 12 completes the current-period purchase columns
                                        // for this product.
                                        if (PurchaseAmountForMonth_12 != 0)
                                            dubletones.PurchaseAmountSalesPrice_12Month = PurchaseAmountForMonth_12;
                                    }
                                }
                            }

                            // Add to SalesList only when no earlier section created this
                            // ProductNo, so each product appears once.
                            if (existingLines == null)
                                SalesList.Add(dubletones);
                        }
                    }

                    // The last section merges year-before purchases into every entry made so far,
                    // or adds entries for products only bought a year earlier.
                    if (Cbx_PurchaseCostprice_YearBefore.Checked || Cbx_PurchaseSalesprice_YearBefore.Checked) //Just fun values that will always be somehow showed, to reduce workload if neither CostPrice or SalesPrice is checked
                    {
                        // The last section shifts both query dates back a year, like the
                        // year-before sales section, and filters with the same group and NameId
                        // lists.
                        DataTable dt_faklin_purchase_YearBefore = db_purchase_func.get_faklin_item_bought_stat_extended(FromDate.AddYears(-1), ToDate.AddYears(-1), fromGroups, fairchoiceContractNumbers, conn.da);
                        // The period year-before purchase rows drive the loop below. Only products
                        // present in this list are touched by this section.
                        List<LoopData_item_statistics_report> periodpurchasefaklin_YearBefore = list_converter.make_item_statistics_report_list_from_table(dt_faklin_purchase_YearBefore, withDiscounts);

                        DataTable dt_all_faklin_purchase_YearBefore = db_purchase_func.get_all_faklin_item_bought_stat_extended(FromDate.AddYears(-1), ToDate.AddYears(-1), fromGroups, fairchoiceContractNumbers, conn.da);
                        // The double underscore in this name tells the dated year-before lines
                        // apart from the period list on the line above. The quarter and month sums
                        // below read this list.
                        List<LoopData_item_statistics_report> periodpurchasefaklin__YearBefore = list_converter.make_item_statistics_report_list_from_table(dt_all_faklin_purchase_YearBefore, withDiscounts);

                        // This is the last merge pass. After it, SalesList holds an entry for
                        // every ProductNo seen in the period rows of any section that ran.
                        foreach (LoopData_item_statistics_report Purchase_YearBefore in periodpurchasefaklin_YearBefore)
                        {
                            // This object is kept only for a product that no earlier section or
                            // earlier row of this loop created.
                            varegrp_item_statistics_report_extended modifiedPurchase_YearBefore = new varegrp_item_statistics_report_extended();

                            varegrp_item_statistics_report_extended dubletones = SalesList.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo).FirstOrDefault();
                            // On a match, all columns from the earlier sections stay as they are,
                            // and only the year-before purchase fields are written.
                            if (dubletones != null)
                                modifiedPurchase_YearBefore = dubletones; //hvis den var med i dt_faklin, så har den også datafelor fra modifiedSale
                            else
                            {//hvis der ingen sale har været i real-perioden overføres følgende
                                // A product bought only a year before gets its naming fields here
                                // and is sorted and grouped by them at the end.
                                modifiedPurchase_YearBefore.ProductNo = Purchase_YearBefore.ProductNo;
                                modifiedPurchase_YearBefore.ProductName = Purchase_YearBefore.ProductName;
                                modifiedPurchase_YearBefore.ProductGroup = Purchase_YearBefore.ProductGroup;
                                modifiedPurchase_YearBefore.ProductSubGroup = Purchase_YearBefore.ProductSubGroup;
                                modifiedPurchase_YearBefore.LineType = Purchase_YearBefore.LineType;
                            }

                            // For example, an entry with PurchaseQuantity_Period 12 from the
                            // purchase section and a year-before row with Quantity 9 ends with 12
                            // and 9 on the same line.
                            modifiedPurchase_YearBefore.PurchaseQuantity_Period_YearBefore = Purchase_YearBefore.Quantity;
                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_Period_YearBefore = Purchase_YearBefore.CostPriceAmount;
                            if (withDiscounts) modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_Period_YearBefore = Purchase_YearBefore.SalesPriceAmountWithDiscount; else modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_Period_YearBefore = Purchase_YearBefore.SalesPriceAmount;

                            // This list reads periodpurchasefaklin__YearBefore, the dated lines,
                            // and is used only for its Count.
                            List<LoopData_item_statistics_report> modifiedSale = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo).ToList();

                            // Without dated year-before lines for the product, only the three
                            // Period_YearBefore purchase fields change.
                            if (modifiedSale.Count > 0)
                            {
                                //Purchase YearBefore
                                if (Cbx_PurchaseCostprice_YearBefore.Checked || Cbx_PurchaseSalesprice_YearBefore.Checked)
                                {
                                    // The quarter windows are shifted back a year for every line
                                    // tested, the same as in the year-before sales section.
                                    if (Cbx_Quarters.Checked)
                                    {
                                        // For example, last year's purchase lines with
                                        // CostPriceAmount 120 and 80 in the shifted quarter 1
                                        // window give 200 in
                                        // PurchaseAmountCostPrice_1Quarter_YearBefore.
                                        decimal? PurchaseAmountForQuarter_1 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter1_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter1_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForQuarter_1 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_1Quarter_YearBefore = PurchaseAmountForQuarter_1;

                                        decimal? PurchaseAmountForQuarter_2 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter2_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter2_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForQuarter_2 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_2Quarter_YearBefore = PurchaseAmountForQuarter_2;

                                        decimal? PurchaseAmountForQuarter_3 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter3_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter3_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForQuarter_3 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_3Quarter_YearBefore = PurchaseAmountForQuarter_3;

                                        decimal? PurchaseAmountForQuarter_4 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter4_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter4_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForQuarter_4 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_4Quarter_YearBefore = PurchaseAmountForQuarter_4;
                                    }
                                    if (Cbx_Months.Checked)
                                    {
                                        // Each shifted month slot writes its own numbered
                                        // PurchaseAmountCostPrice _YearBefore property.
                                        decimal? PurchaseAmountForMonth_1 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month1_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month1_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_1 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_1Month_YearBefore = PurchaseAmountForMonth_1;

                                        decimal? PurchaseAmountForMonth_2 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month2_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month2_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_2 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_2Month_YearBefore = PurchaseAmountForMonth_2;

                                        decimal? PurchaseAmountForMonth_3 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month3_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month3_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_3 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_3Month_YearBefore = PurchaseAmountForMonth_3;

                                        decimal? PurchaseAmountForMonth_4 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month4_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month4_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_4 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_4Month_YearBefore = PurchaseAmountForMonth_4;

                                        decimal? PurchaseAmountForMonth_5 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month5_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month5_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_5 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_5Month_YearBefore = PurchaseAmountForMonth_5;

                                        decimal? PurchaseAmountForMonth_6 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month6_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month6_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_6 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_6Month_YearBefore = PurchaseAmountForMonth_6;

                                        decimal? PurchaseAmountForMonth_7 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month7_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month7_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_7 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_7Month_YearBefore = PurchaseAmountForMonth_7;

                                        decimal? PurchaseAmountForMonth_8 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month8_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month8_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_8 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_8Month_YearBefore = PurchaseAmountForMonth_8;

                                        decimal? PurchaseAmountForMonth_9 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month9_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month9_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_9 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_9Month_YearBefore = PurchaseAmountForMonth_9;

                                        decimal? PurchaseAmountForMonth_10 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month10_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month10_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_10 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_10Month_YearBefore = PurchaseAmountForMonth_10;

                                        decimal? PurchaseAmountForMonth_11 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month11_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month11_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        if (PurchaseAmountForMonth_11 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_11Month_YearBefore = PurchaseAmountForMonth_11;

                                        decimal? PurchaseAmountForMonth_12 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month12_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month12_end.AddYears(-1)).Sum(s => s.CostPriceAmount);
                                        // Slot 12 ends the year-before purchase cost-price months.
                                        if (PurchaseAmountForMonth_12 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountCostPrice_12Month_YearBefore = PurchaseAmountForMonth_12;
                                    }
                                }
                                if (Cbx_PurchaseCostprice_YearBefore.Checked || Cbx_PurchaseSalesprice_YearBefore.Checked)
                                {
                                    if (Cbx_Quarters.Checked)
                                    {
                                        // These sums read SalesPriceDisplay of the year-before
                                        // purchase lines and write the PurchaseAmountSalesPrice
                                        // year-before properties. The cost sums above wrote
                                        // separate properties, so neither set overwrites the
                                        // other.
                                        decimal? PurchaseAmountForQuarter_1 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter1_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter1_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForQuarter_1 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_1Quarter_YearBefore = PurchaseAmountForQuarter_1;

                                        decimal? PurchaseAmountForQuarter_2 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter2_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter2_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForQuarter_2 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_2Quarter_YearBefore = PurchaseAmountForQuarter_2;

                                        decimal? PurchaseAmountForQuarter_3 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter3_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter3_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForQuarter_3 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_3Quarter_YearBefore = PurchaseAmountForQuarter_3;

                                        decimal? PurchaseAmountForQuarter_4 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Quarter4_start.AddYears(-1) && w.Date <= _DataStartStopDates.Quarter4_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForQuarter_4 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_4Quarter_YearBefore = PurchaseAmountForQuarter_4;
                                    }
                                    if (Cbx_Months.Checked)
                                    {
                                        // The month slots here use the same shifted windows as the
                                        // cost-price months above, but they sum SalesPriceDisplay.
                                        decimal? PurchaseAmountForMonth_1 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month1_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month1_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_1 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_1Month_YearBefore = PurchaseAmountForMonth_1;

                                        decimal? PurchaseAmountForMonth_2 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month2_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month2_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_2 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_2Month_YearBefore = PurchaseAmountForMonth_2;

                                        decimal? PurchaseAmountForMonth_3 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month3_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month3_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_3 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_3Month_YearBefore = PurchaseAmountForMonth_3;

                                        decimal? PurchaseAmountForMonth_4 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month4_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month4_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_4 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_4Month_YearBefore = PurchaseAmountForMonth_4;

                                        decimal? PurchaseAmountForMonth_5 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month5_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month5_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_5 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_5Month_YearBefore = PurchaseAmountForMonth_5;

                                        decimal? PurchaseAmountForMonth_6 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month6_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month6_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_6 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_6Month_YearBefore = PurchaseAmountForMonth_6;

                                        decimal? PurchaseAmountForMonth_7 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month7_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month7_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_7 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_7Month_YearBefore = PurchaseAmountForMonth_7;

                                        decimal? PurchaseAmountForMonth_8 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month8_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month8_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_8 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_8Month_YearBefore = PurchaseAmountForMonth_8;

                                        decimal? PurchaseAmountForMonth_9 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month9_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month9_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_9 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_9Month_YearBefore = PurchaseAmountForMonth_9;

                                        decimal? PurchaseAmountForMonth_10 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month10_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month10_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_10 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_10Month_YearBefore = PurchaseAmountForMonth_10;

                                        decimal? PurchaseAmountForMonth_11 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month11_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month11_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        if (PurchaseAmountForMonth_11 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_11Month_YearBefore = PurchaseAmountForMonth_11;

                                        decimal? PurchaseAmountForMonth_12 = periodpurchasefaklin__YearBefore.Where(w => w.ProductNo == Purchase_YearBefore.ProductNo && w.Date >= _DataStartStopDates.Month12_start.AddYears(-1) && w.Date <= _DataStartStopDates.Month12_end.AddYears(-1)).Sum(s => s.SalesPriceDisplay);
                                        // Slot 12 completes the last of the split columns that any
                                        // section fills.
                                        if (PurchaseAmountForMonth_12 != 0)
                                            modifiedPurchase_YearBefore.PurchaseAmountSalesPrice_12Month_YearBefore = PurchaseAmountForMonth_12;
                                    }
                                }
                            }


                            // As in the other sections, only entries new to SalesList are added,
                            // and existing ones were already updated through the shared reference.
                            if (dubletones == null)
                                SalesList.Add(modifiedPurchase_YearBefore);
                        }
                    }

                    //Nu skal det koerer i visningslisten
                    String lastParentGroup = "";
                    // lastParentGroup and lastSubGroup track the group and subgroup that are open.
                    // A change in either closes the open totals before the next header is written.
                    String lastSubGroup = "";
                    // This counts the rows visited so the last product can be found and its
                    // subgroup and group totals closed. The loop does no other pass over the data.
                    var tester = 0;
                    // The sort is ordinal on the string fields, so the subgroup "10" comes before
                    // "9". Products of one subgroup must be next to each other for the header and
                    // total logic to work.
                    foreach (varegrp_item_statistics_report_extended row in SalesList.OrderBy(ob => ob.ProductGroup).ThenBy(tb => tb.ProductSubGroup).ThenBy(tb => tb.ProductNo)) // Rabatgrp.vgNr; Ean.Ean; Varekartotek.VarekodeNr;
                    {
                        // tester reaches SalesList.Count only on the last row, because OrderBy
                        // yields each entry exactly once.
                        tester++;
                        // ProductSubGroupInt only decides whether a subgroup header may open. The
                        // string ProductSubGroup is what gets compared and passed on, so 01 and 1
                        // count as different subgroups.
                        int ProductSubGroupInt;
                        // A subgroup that is empty or not a number gives 0. Rows with 0 never open
                        // a subgroup header and stay under the group header directly.
                        int.TryParse(row.ProductSubGroup, out ProductSubGroupInt);

                        // On a group change, the subgroup is also reset to the new row's value.
                        // That is why the subgroup check below does not add a second header for
                        // the first subgroup of a group.
                        if (lastParentGroup != row.ProductGroup)
                        {
                            if (!String.IsNullOrEmpty(lastParentGroup))
                            {
                                // The subgroup total is written before the group total, so totals
                                // read from the inside out under each group.
                                if (!String.IsNullOrEmpty(lastSubGroup))
                                {
                                    // Totals are computed from the whole SalesList by group and
                                    // subgroup key, not from the rows already shown. The result is
                                    // the same because every entry in SalesList is shown.
                                    resultList.Add(AddSubGroupTotal(SalesList, lastParentGroup, lastSubGroup));
                                }

                                resultList.Add(AddGroupTotal(SalesList, lastParentGroup, lastSubGroup));
                            }
                            // This puts a blank row between groups but not above the first group.
                            if (!noGroupShowsInTable) //tomme linjers
                                resultList.Add(AddEmptyLine());

                            // The group header is built from the row's ProductGroup alone.
                            resultList.Add(AddGroupHeader(row.ProductGroup));
                            // Once this is cleared after the first header, every later group
                            // change puts AddEmptyLine before its header.
                            noGroupShowsInTable = false;
                            lastParentGroup = row.ProductGroup;
                            lastSubGroup = row.ProductSubGroup;
                        }
                        // A new subgroup header is written only for a numeric, non-zero subgroup
                        // that differs from the open one.
                        if (lastSubGroup != row.ProductSubGroup && ProductSubGroupInt != 0)
                        {
                            // The open subgroup is empty when the group's first row had an empty
                            // ProductSubGroup. In that case no total is written for it before the
                            // new subgroup header.
                            if (!String.IsNullOrEmpty(lastSubGroup))
                            {
                                resultList.Add(AddSubGroupTotal(SalesList, lastParentGroup, lastSubGroup));
                            }
                            // The subgroup header gets both keys, the group and the subgroup, from
                            // the row that opens it.
                            resultList.Add(AddSubGroupHeader(row.ProductGroup, row.ProductSubGroup));
                            lastParentGroup = row.ProductGroup;
                            lastSubGroup = row.ProductSubGroup;
                        }
                        // For example, group A with products in subgroups 1, 1 and 2 yields:
                        // header A, two product lines, the total for subgroup 1, the header for
                        // subgroup 2 and one product line. At the end come the total for subgroup
                        // 2 and the group total.
                        resultList.Add(AddProductLine(row));

                        // After the last product the loop ends, so the open subgroup and group
                        // totals must be written here. With an empty SalesList this block never
                        // runs and the grid gets an empty list.
                        if (tester == SalesList.Count)
                        {
                            if (!String.IsNullOrEmpty(lastSubGroup))
                            {
                                lastSubGroup = row.ProductSubGroup;
                            }
                            // The subgroup total is written after the last row even when
                            // lastSubGroup is empty. It is always followed by the group total.
                            resultList.Add(AddSubGroupTotal(SalesList, lastParentGroup, lastSubGroup));
                            resultList.Add(AddGroupTotal(SalesList, lastParentGroup, lastSubGroup));
                        }
                    }

                    //Datakilden fra resultList skal bare overføres som datasource til gridsne og vuseli. Bhv brugt GridResult datasourcen som kilde
                    this.GridResult.DataSource = null;
                    // The data source is cleared first so the grid drops the old bands and layout
                    // before it binds the new list, whose shape can differ with the chosen
                    // checkboxes.
                    this.GridResult.SetDataBinding(resultList, "");
                }    
                catch (Exception ex)
                {
                    // Only the exception message is shown, with the product name as caption. The
                    // method then returns normally, so its caller cannot tell that the report
                    // failed.
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        
    }
}
