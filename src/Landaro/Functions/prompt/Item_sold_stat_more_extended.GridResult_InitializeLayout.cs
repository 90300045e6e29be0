/*
 * Lays out band 0 of the result grid each time the grid raises InitializeLayout, using checkbox
 * states read at that moment. Every column is hidden first. The product group is always built.
 * Then up to four blocks follow in a fixed order: current sales, sales the year before, current
 * purchases, and purchases the year before. Each block has a top period group, an untitled child
 * group for quantity, and a Kostpris or Salgspris child group for each ticked price box. Every
 * column call shares one rowIndex counter, so a block's positions depend on every block before it.
 * Grid-wide override settings are applied last, outside the try.
 */
namespace Landaro.Functions.prompt
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;

    using Landaro.Utilities;

    public partial class Item_sold_stat_more_extended : Form
    {
        /// <summary>
        /// Builds the result grid layout each time the grid raises InitializeLayout. Every column
        /// starts hidden, then product columns and the sales and purchase groups are laid out
        /// according to the checkboxes.
        /// </summary>
        private void GridResult_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Every call below pre-increments this counter, so columns get consecutive positions
            // 1, 2, 3 and so on in call order. The four product columns always take 1 to 4. If
            // sales are chosen, the sales quantity column takes 5. Reordering the calls reorders
            // the columns.
            int rowIndex = 0;
            // These override settings apply to the whole grid, not only band 0.
            this.GridResult.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            // Sets the alpha of the themed element drawn in the row selector header to
            // transparent, so the theme's header image is not painted there.
            this.GridResult.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            // With FormattedText, cells draw their values as formatted text.
            this.GridResult.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            // Only the first band is laid out here. Any child band keeps its own settings apart
            // from the grid-wide overrides set above.
            UltraGridBand BAND = e.Layout.Bands[0];
            // Two header lines leave room for long captions, such as the period total with its
            // currency suffix.
            BAND.ColHeaderLines = 2;
            // Every column in band 0 is hidden first, so a column the data source returns but no
            // branch below lays out stays hidden.
            for (int i = 0; i <= BAND.Columns.Count - 1; i++)
            {
                // The bound runs from 0 to Count - 1. If band 0 has no columns, the body never
                // runs.
                BAND.Columns[i].Hidden = true;
                // Each pass overwrites GridFilter.@default, so after the loop it holds the last
                // column of band 0. If there are no columns, it keeps whatever it held before this
                // handler ran.
                GridFilter.@default = BAND.Columns[i];
            }
            // All group and column building sits in one try. A throw from any step stops every
            // later step, and the columns not yet reached keep the Hidden = true set by the loop
            // above.
            try
            {
                // Group layout is the row layout style that uses RowLayoutGroupInfo.ParentGroup.
                // The nested headers below depend on it being set before the groups are built.
                this.GridResult.DisplayLayout.Bands[0].RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
                // This group has an empty caption and acts only as a parent, so the product header
                // sits one level below the top, like the period groups do.
                UltraGridGroup G_TopLeft = BAND.Groups.Add("GG_TopLeft", "");
                // Vare is the caption shown over the four product columns. GG_Product is the key
                // that the next line looks up.
                UltraGridGroup GG_Product = BAND.Groups.Add("GG_Product", "Vare");
                // The group is looked up again by its key, so the key passed here must match the
                // key given to Add exactly.
                BAND.Groups["GG_Product"].RowLayoutGroupInfo.ParentGroup = G_TopLeft;

                // The product columns are laid out on every run, whatever checkboxes are set.
                this.SetGridColumnProperty(BAND, "ProductGroup", "Varegruppe", ++rowIndex, Infragistics.Win.HAlign.Left, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 90, GG_Product, "");
                // ProductSubGroup gets rowIndex 2. It has the same left alignment and the same 90
                // in the width slot as ProductGroup.
                this.SetGridColumnProperty(BAND, "ProductSubGroup", "Stat.gruppe", ++rowIndex, Infragistics.Win.HAlign.Left, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 90, GG_Product, "");
                // ProductNo passes 150 in the slot where the two grouping columns pass 90.
                this.SetGridColumnProperty(BAND, "ProductNo", "Vare Nr.", ++rowIndex, Infragistics.Win.HAlign.Left, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 150, GG_Product, "");
                // ProductName gets rowIndex 4 and passes 250, the largest value among the product
                // columns. Because the product columns always take 1 to 4, whichever block comes
                // first starts at 5. If only purchase boxes are ticked, the purchase quantity
                // column gets 5.
                this.SetGridColumnProperty(BAND, "ProductName", "Vare", ++rowIndex, Infragistics.Win.HAlign.Left, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 250, GG_Product, "");

                // The sales block appears if either sales price checkbox is set. Its quantity
                // column appears whenever the block does, so it shows even if only one of the two
                // amount groups is chosen.
                if (this.Cbx_SalesCostprice.Checked || this.Cbx_SalesSalesprice.Checked)
                {
                    // GG_Period gets no ParentGroup, so it sits at the top level beside
                    // GG_TopLeft. Its child groups then sit one level down, at the same depth as
                    // GG_Product.
                    UltraGridGroup GG_Period = BAND.Groups.Add("GG_PeriodSale", "Valgte periode (SALG)");
                    // This untitled child group holds only the quantity column. It keeps
                    // quantities beside the price groups under the same period header.
                    UltraGridGroup G_PeriodGeneral_Sale = BAND.Groups.Add("GG_PeriodSaleGeneral", "");
                    // The key lookup finds the group added on the previous line. Each Add and its
                    // ParentGroup line use the same key string, so renaming one means renaming
                    // both.
                    BAND.Groups["GG_PeriodSaleGeneral"].RowLayoutGroupInfo.ParentGroup = GG_Period;

                    // Quantity columns pass an empty format type, while the amount columns pass
                    // "decimal".
                    this.SetGridColumnProperty(BAND, "SalesQuantity_Period", "Antal", ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 90, G_PeriodGeneral_Sale, "");

                    // Cost price and sales price each get their own child group under the same
                    // period header. Checking both shows both groups side by side.
                    if (this.Cbx_SalesCostprice.Checked)
                    {
                        // The Kostpris group is created only when the cost price box is ticked.
                        // With only Salgspris chosen, the sales block holds just the quantity
                        // group and the sales price group.
                        UltraGridGroup GG_Period_CostPrice = BAND.Groups.Add("GG_PeriodSaleCostPrice", "Kostpris");
                        // The cost price group shares GG_Period as its parent with the quantity
                        // group, so the period header spans both.
                        BAND.Groups["GG_PeriodSaleCostPrice"].RowLayoutGroupInfo.ParentGroup = GG_Period;
                        // The period total caption carries the active standard currency from
                        // GlobalVar.ActiveStdValuta. The period total is 130 wide, and each
                        // quarter or month split below is 120 wide.
                        this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_Period", "Salg i perioden (" + GlobalVar.ActiveStdValuta + ")", ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 130, GG_Period_CostPrice, "decimal");

                        // Quarters and months are separate checkboxes, so both sets can appear
                        // together. Quarters are always placed before months within a group.
                        if (this.Cbx_Quarters.Checked)
                        {
                            // Quarter and month captions come from _DataStartStopDates, so the
                            // headers follow the chosen period rather than fixed names.
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_1Quarter", _DataStartStopDates.Quarter1_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                            // Worked case with both sales price boxes and quarters ticked:
                            // quantity gets 5, the cost total gets 6, and the quarters here get 7
                            // to 10, so this second quarter gets 8.
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_2Quarter", _DataStartStopDates.Quarter2_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_3Quarter", _DataStartStopDates.Quarter3_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                            // In that case the fourth quarter gets 10, and the first month, if
                            // months are ticked, gets 11.
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_4Quarter", _DataStartStopDates.Quarter4_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                        }

                        // Months pass the same 120 as the quarters. With both boxes ticked, this
                        // group holds 1 + 4 + 12 = 17 columns.
                        if (this.Cbx_Months.Checked)
                        {
                            // Month captions are read from Month1_text to Month12_text in order.
                            // All twelve calls run whenever months are ticked, whatever the chosen
                            // period covers.
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_1Month", _DataStartStopDates.Month1_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_2Month", _DataStartStopDates.Month2_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_3Month", _DataStartStopDates.Month3_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_4Month", _DataStartStopDates.Month4_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_5Month", _DataStartStopDates.Month5_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_6Month", _DataStartStopDates.Month6_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                            // The seventh month call comes after the first six in call order, so
                            // its rowIndex is always six above the first month's.
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_7Month", _DataStartStopDates.Month7_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_8Month", _DataStartStopDates.Month8_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_9Month", _DataStartStopDates.Month9_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_10Month", _DataStartStopDates.Month10_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_11Month", _DataStartStopDates.Month11_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                            // Month 12 closes the cost price group. With quarters and months both
                            // ticked it gets 22, which is the cost total at 6 plus 16.
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_12Month", _DataStartStopDates.Month12_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice, "decimal");
                        }
                    }
                    // This check is separate from the cost price check above, so the sales price
                    // group follows the cost price group when both are set.
                    if (this.Cbx_SalesSalesprice.Checked)
                    {
                        // Salgspris is used as a caption in every block. Only the key, here
                        // GG_PeriodSaleSalesPrice, tells these groups apart within the band.
                        UltraGridGroup GG_Period_Salesprice = BAND.Groups.Add("GG_PeriodSaleSalesPrice", "Salgspris");
                        // Linking to GG_Period puts the sales price group under the same period
                        // header as the quantity and cost price groups.
                        BAND.Groups["GG_PeriodSaleSalesPrice"].RowLayoutGroupInfo.ParentGroup = GG_Period;
                        // With cost price unticked, this total gets 6, right after quantity. With
                        // cost price, quarters and months all ticked, it gets 23.
                        this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_Period", "Salg i perioden (" + GlobalVar.ActiveStdValuta + ")", ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 130, GG_Period_Salesprice, "decimal");

                        // The same shared Cbx_Quarters value decides whether the sales price group
                        // splits into quarters, so both price groups always split alike.
                        if (this.Cbx_Quarters.Checked)
                        {
                            // In the full case, with every box ticked, these four quarters get 24
                            // to 27.
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_1Quarter", _DataStartStopDates.Quarter1_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_2Quarter", _DataStartStopDates.Quarter2_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_3Quarter", _DataStartStopDates.Quarter3_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                            // The fourth quarter of the sales price group gets 27 in the full
                            // case, and its first month gets 28.
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_4Quarter", _DataStartStopDates.Quarter4_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                        }

                        // The month set follows the quarter set inside this group too, so the
                        // order within every price group is total, quarters, months.
                        if (this.Cbx_Months.Checked)
                        {
                            // In the full case the first sales price month gets 28.
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_1Month", _DataStartStopDates.Month1_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_2Month", _DataStartStopDates.Month2_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_3Month", _DataStartStopDates.Month3_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_4Month", _DataStartStopDates.Month4_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_5Month", _DataStartStopDates.Month5_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                            // The sixth month gets 33 in the full case.
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_6Month", _DataStartStopDates.Month6_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_7Month", _DataStartStopDates.Month7_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_8Month", _DataStartStopDates.Month8_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_9Month", _DataStartStopDates.Month9_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_10Month", _DataStartStopDates.Month10_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_11Month", _DataStartStopDates.Month11_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                            // In the full case month 12 gets 39. That is the last column of the
                            // current sales block, so the year-before block starts at 40.
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_12Month", _DataStartStopDates.Month12_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice, "decimal");
                        }
                    }
                }

                // The year-before blocks have their own checkboxes, separate from the current
                // period. Either one can be shown without the other.
                if (this.Cbx_SalesCostprice_YearBefore.Checked || this.Cbx_SalesSalesprice_YearBefore.Checked)
                {
                    // Every group key here ends in _YearBefore, which keeps it apart from the
                    // current period keys. Group keys must stay unique within the band, because
                    // the ParentGroup lines look groups up by key.
                    UltraGridGroup GG_Period_YearBefore = BAND.Groups.Add("GG_PeriodSale_YearBefore", "Valgte periode året før (SALG)");
                    // The empty caption leaves only the parent header above the year-before
                    // quantity column, the same as in the current period block.
                    UltraGridGroup G_PeriodGeneral_Sale_YearBefore = BAND.Groups.Add("GG_PeriodSaleGeneral_YearBefore", "");
                    // This is the only link for the general group. Without it, the group would sit
                    // at the top level instead of under the year-before header.
                    BAND.Groups["GG_PeriodSaleGeneral_YearBefore"].RowLayoutGroupInfo.ParentGroup = GG_Period_YearBefore;

                    // This reuses the "Antal" caption from the current period. Only the parent
                    // group header tells the two quantity columns apart.
                    this.SetGridColumnProperty(BAND, "SalesQuantity_Period_YearBefore", "Antal", ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 90, G_PeriodGeneral_Sale_YearBefore, "");

                    // Only the year-before cost price box opens this group. The current period
                    // cost box has no effect inside this block.
                    if (this.Cbx_SalesCostprice_YearBefore.Checked)
                    {
                        // The caption repeats Kostpris. The _YearBefore key keeps the group from
                        // clashing with GG_PeriodSaleCostPrice in the band's group collection.
                        UltraGridGroup GG_Period_CostPrice_YearBefore = BAND.Groups.Add("GG_PeriodSaleCostPrice_YearBefore", "Kostpris");
                        // Attaching to GG_Period_YearBefore, not GG_Period, puts this group under
                        // the year-before header.
                        BAND.Groups["GG_PeriodSaleCostPrice_YearBefore"].RowLayoutGroupInfo.ParentGroup = GG_Period_YearBefore;
                        // The caption is built exactly like the current period total, so the two
                        // totals read alike and only their parent header differs. In the full case
                        // this gets 41.
                        this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_Period_YearBefore", "Salg i perioden (" + GlobalVar.ActiveStdValuta + ")", ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 130, GG_Period_CostPrice_YearBefore, "decimal");

                        // Cbx_Quarters and Cbx_Months are shared by every block, so one setting
                        // splits the current and year-before groups alike.
                        if (this.Cbx_Quarters.Checked)
                        {
                            // Year-before columns take their captions from the _YearBefore texts
                            // of the same _DataStartStopDates object.
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_1Quarter_YearBefore", _DataStartStopDates.Quarter1_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                            // If only the year-before sales boxes and quarters are ticked,
                            // quantity gets 5, the cost total 6, and these quarters 7 to 10, so
                            // this call gets 8. In the full case the quarters get 42 to 45.
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_2Quarter_YearBefore", _DataStartStopDates.Quarter2_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_3Quarter_YearBefore", _DataStartStopDates.Quarter3_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                            // In the full case the fourth year-before cost quarter gets 45.
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_4Quarter_YearBefore", _DataStartStopDates.Quarter4_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                        }

                        // As in the current period, months follow quarters, so the year-before
                        // cost group holds up to 17 columns.
                        if (this.Cbx_Months.Checked)
                        {
                            // In the full case the first year-before cost month gets 46.
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_1Month_YearBefore", _DataStartStopDates.Month1_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_2Month_YearBefore", _DataStartStopDates.Month2_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_3Month_YearBefore", _DataStartStopDates.Month3_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_4Month_YearBefore", _DataStartStopDates.Month4_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_5Month_YearBefore", _DataStartStopDates.Month5_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                            // In the full case the sixth month gets 51.
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_6Month_YearBefore", _DataStartStopDates.Month6_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_7Month_YearBefore", _DataStartStopDates.Month7_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_8Month_YearBefore", _DataStartStopDates.Month8_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_9Month_YearBefore", _DataStartStopDates.Month9_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_10Month_YearBefore", _DataStartStopDates.Month10_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_11Month_YearBefore", _DataStartStopDates.Month11_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                            // In the full case month 12 of the year-before cost group gets 57, and
                            // the year-before sales price total gets 58.
                            this.SetGridColumnProperty(BAND, "SalesAmountCostPrice_12Month_YearBefore", _DataStartStopDates.Month12_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice_YearBefore, "decimal");
                        }
                    }
                    // This check stands apart from the cost check, so ticking only the year-before
                    // sales price box gives quantity plus this group alone.
                    if (this.Cbx_SalesSalesprice_YearBefore.Checked)
                    {
                        // The _YearBefore key keeps this group apart from GG_PeriodSaleSalesPrice,
                        // which has the same Salgspris caption.
                        UltraGridGroup GG_Period_Salesprice_YearBefore = BAND.Groups.Add("GG_PeriodSaleSalesPrice_YearBefore", "Salgspris");
                        // Both year-before price groups share GG_Period_YearBefore, so its header
                        // spans quantity and both price groups.
                        BAND.Groups["GG_PeriodSaleSalesPrice_YearBefore"].RowLayoutGroupInfo.ParentGroup = GG_Period_YearBefore;
                        // With the year-before cost box unticked, this total comes right after the
                        // year-before quantity. In the full case it gets 58.
                        this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_Period_YearBefore", "Salg i perioden (" + GlobalVar.ActiveStdValuta + ")", ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 130, GG_Period_Salesprice_YearBefore, "decimal");

                        // The year-before sales price group splits into quarters under the same
                        // shared checkbox as every other group.
                        if (this.Cbx_Quarters.Checked)
                        {
                            // In the full case these quarters get 59 to 62.
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_1Quarter_YearBefore", _DataStartStopDates.Quarter1_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_2Quarter_YearBefore", _DataStartStopDates.Quarter2_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_3Quarter_YearBefore", _DataStartStopDates.Quarter3_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                            // In the full case the fourth quarter gets 62, and the first month
                            // that follows gets 63.
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_4Quarter_YearBefore", _DataStartStopDates.Quarter4_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                        }

                        // Months close the year-before sales price group, which therefore ends the
                        // whole year-before sales block.
                        if (this.Cbx_Months.Checked)
                        {
                            // In the full case the first month here gets 63.
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_1Month_YearBefore", _DataStartStopDates.Month1_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_2Month_YearBefore", _DataStartStopDates.Month2_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_3Month_YearBefore", _DataStartStopDates.Month3_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_4Month_YearBefore", _DataStartStopDates.Month4_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_5Month_YearBefore", _DataStartStopDates.Month5_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                            // In the full case the sixth month gets 68.
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_6Month_YearBefore", _DataStartStopDates.Month6_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_7Month_YearBefore", _DataStartStopDates.Month7_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_8Month_YearBefore", _DataStartStopDates.Month8_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_9Month_YearBefore", _DataStartStopDates.Month9_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_10Month_YearBefore", _DataStartStopDates.Month10_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_11Month_YearBefore", _DataStartStopDates.Month11_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                            // In the full case this gets 74. It closes the year-before sales
                            // block, so the current purchase quantity gets 75.
                            this.SetGridColumnProperty(BAND, "SalesAmountSalesPrice_12Month_YearBefore", _DataStartStopDates.Month12_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice_YearBefore, "decimal");
                        }
                    }
                }

                // The purchase block mirrors the sales block with its own checkboxes and group
                // keys. Its captions say "Køb" where the sales captions say "Salg".
                if (this.Cbx_PurchaseCostprice.Checked || this.Cbx_PurchaseSalesprice.Checked)
                {
                    // The purchase names end in 2 where the sales names do not. The variables live
                    // only inside this if, so it is the key strings that must differ from the
                    // sales keys.
                    UltraGridGroup GG_Period2 = BAND.Groups.Add("GG_PeriodPurchase", "Valgte periode (KØB)");
                    // An untitled child group, as in the sales blocks, holds only the purchase
                    // quantity column.
                    UltraGridGroup G_PeriodGeneral2 = BAND.Groups.Add("GG_PeriodPurchaseGeneral", "");
                    // The key GG_PeriodPurchaseGeneral must match the Add on the previous line for
                    // the link to find the group.
                    BAND.Groups["GG_PeriodPurchaseGeneral"].RowLayoutGroupInfo.ParentGroup = GG_Period2;

                    // The purchase quantity uses the same 90 and empty format type as the sales
                    // quantity. In the full case it gets 75, and with only purchase boxes ticked
                    // it gets 5.
                    this.SetGridColumnProperty(BAND, "PurchaseQuantity_Period", "Antal", ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 90, G_PeriodGeneral2, "");

                    // The purchase cost box alone decides this group. The sales cost boxes play no
                    // part here.
                    if (this.Cbx_PurchaseCostprice.Checked)
                    {
                        // The Kostpris caption repeats. GG_PeriodPurchaseCostPrice is the key the
                        // next line looks up.
                        UltraGridGroup GG_Period_CostPrice2 = BAND.Groups.Add("GG_PeriodPurchaseCostPrice", "Kostpris");
                        // Attaching to GG_Period2 places this group under the KØB period header,
                        // not the SALG one.
                        BAND.Groups["GG_PeriodPurchaseCostPrice"].RowLayoutGroupInfo.ParentGroup = GG_Period2;
                        // The purchase period total uses the same currency suffix and width as the
                        // sales total.
                        this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_Period", "Køb i perioden (" + GlobalVar.ActiveStdValuta + ")", ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 130, GG_Period_CostPrice2, "decimal");

                        // Quarter captions for purchases use the same Quarter1_text to
                        // Quarter4_text as current sales, so sales and purchase quarters carry
                        // identical headers.
                        if (this.Cbx_Quarters.Checked)
                        {
                            // In the full case the purchase cost quarters get 77 to 80, after the
                            // total at 76.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_1Quarter", _DataStartStopDates.Quarter1_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_2Quarter", _DataStartStopDates.Quarter2_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_3Quarter", _DataStartStopDates.Quarter3_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                            // In the full case the fourth purchase cost quarter gets 80.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_4Quarter", _DataStartStopDates.Quarter4_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                        }

                        // With months ticked, twelve more columns follow the quarters inside the
                        // purchase cost group.
                        if (this.Cbx_Months.Checked)
                        {
                            // In the full case the first purchase cost month gets 81.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_1Month", _DataStartStopDates.Month1_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_2Month", _DataStartStopDates.Month2_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_3Month", _DataStartStopDates.Month3_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_4Month", _DataStartStopDates.Month4_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_5Month", _DataStartStopDates.Month5_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                            // In the full case the sixth month gets 86.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_6Month", _DataStartStopDates.Month6_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_7Month", _DataStartStopDates.Month7_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_8Month", _DataStartStopDates.Month8_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_9Month", _DataStartStopDates.Month9_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_10Month", _DataStartStopDates.Month10_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_11Month", _DataStartStopDates.Month11_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                            // In the full case month 12 gets 92, and the purchase sales price
                            // total gets 93.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_12Month", _DataStartStopDates.Month12_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2, "decimal");
                        }
                    }
                    // This check stands apart from the purchase cost check, so either purchase
                    // price group can appear alone beside the quantity.
                    if (this.Cbx_PurchaseSalesprice.Checked)
                    {
                        // GG_PeriodPurchaseSalesPrice is unique among the Salgspris groups in the
                        // band.
                        UltraGridGroup GG_Period_Salesprice2 = BAND.Groups.Add("GG_PeriodPurchaseSalesPrice", "Salgspris");
                        // Shares GG_Period2 with the purchase quantity and cost groups, so all
                        // three sit under one KØB header.
                        BAND.Groups["GG_PeriodPurchaseSalesPrice"].RowLayoutGroupInfo.ParentGroup = GG_Period2;
                        // With purchase cost unticked, this total directly follows the purchase
                        // quantity. In the full case it gets 93.
                        this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_Period", "Køb i perioden (" + GlobalVar.ActiveStdValuta + ")", ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 130, GG_Period_Salesprice2, "decimal");

                        // Quarters for the purchase sales price group come from the same shared
                        // checkbox.
                        if (this.Cbx_Quarters.Checked)
                        {
                            // In the full case these quarters get 94 to 97.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_1Quarter", _DataStartStopDates.Quarter1_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_2Quarter", _DataStartStopDates.Quarter2_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_3Quarter", _DataStartStopDates.Quarter3_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                            // In the full case the fourth quarter gets 97.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_4Quarter", _DataStartStopDates.Quarter4_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                        }

                        // Months again come after quarters, ending the current purchase block.
                        if (this.Cbx_Months.Checked)
                        {
                            // In the full case the first month here gets 98.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_1Month", _DataStartStopDates.Month1_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_2Month", _DataStartStopDates.Month2_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_3Month", _DataStartStopDates.Month3_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_4Month", _DataStartStopDates.Month4_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_5Month", _DataStartStopDates.Month5_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                            // In the full case the sixth month gets 103.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_6Month", _DataStartStopDates.Month6_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_7Month", _DataStartStopDates.Month7_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_8Month", _DataStartStopDates.Month8_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_9Month", _DataStartStopDates.Month9_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_10Month", _DataStartStopDates.Month10_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_11Month", _DataStartStopDates.Month11_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                            // In the full case month 12 gets 109, and the year-before purchase
                            // quantity gets 110.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_12Month", _DataStartStopDates.Month12_text, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2, "decimal");
                        }
                    }
                }

                // The year-before purchase block comes last, so its columns take the highest
                // rowIndex values.
                if (this.Cbx_PurchaseCostprice_YearBefore.Checked || this.Cbx_PurchaseSalesprice_YearBefore.Checked)
                {
                    // The top group has no ParentGroup, so the year-before purchase header sits at
                    // the top level like the other three period headers.
                    UltraGridGroup GG_Period2_YearBefore = BAND.Groups.Add("GG_PeriodPurchase_YearBefore", "Valgte periode året før (KØB)");
                    // An untitled general group, as in the other blocks, carries only the quantity
                    // column.
                    UltraGridGroup G_PeriodGeneral2_YearBefore = BAND.Groups.Add("GG_PeriodPurchaseGeneral_YearBefore", "");
                    // The _YearBefore key keeps this link apart from GG_PeriodPurchaseGeneral.
                    BAND.Groups["GG_PeriodPurchaseGeneral_YearBefore"].RowLayoutGroupInfo.ParentGroup = GG_Period2_YearBefore;

                    // The Antal caption repeats. In the full case this column gets 110, and with
                    // only year-before purchase boxes ticked it gets 5.
                    this.SetGridColumnProperty(BAND, "PurchaseQuantity_Period_YearBefore", "Antal", ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 90, G_PeriodGeneral2_YearBefore, "");

                    // The year-before purchase cost box alone opens this group.
                    if (this.Cbx_PurchaseCostprice_YearBefore.Checked)
                    {
                        // The _YearBefore suffix keeps this key apart from
                        // GG_PeriodPurchaseCostPrice.
                        UltraGridGroup GG_Period_CostPrice2_YearBefore = BAND.Groups.Add("GG_PeriodPurchaseCostPrice_YearBefore", "Kostpris");
                        // Attaching to GG_Period2_YearBefore places the group under the
                        // year-before KØB header.
                        BAND.Groups["GG_PeriodPurchaseCostPrice_YearBefore"].RowLayoutGroupInfo.ParentGroup = GG_Period2_YearBefore;
                        // The caption matches the current purchase total. In the full case this
                        // gets 111.
                        this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_Period_YearBefore", "Køb i perioden (" + GlobalVar.ActiveStdValuta + ")", ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 130, GG_Period_CostPrice2_YearBefore, "decimal");

                        // Quarters here use the _YearBefore captions, as in the year-before sales
                        // block.
                        if (this.Cbx_Quarters.Checked)
                        {
                            // In the full case these quarters get 112 to 115.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_1Quarter_YearBefore", _DataStartStopDates.Quarter1_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_2Quarter_YearBefore", _DataStartStopDates.Quarter2_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_3Quarter_YearBefore", _DataStartStopDates.Quarter3_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                            // In the full case the fourth quarter gets 115.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_4Quarter_YearBefore", _DataStartStopDates.Quarter4_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                        }

                        // Months follow quarters inside the year-before purchase cost group.
                        if (this.Cbx_Months.Checked)
                        {
                            // In the full case the first month here gets 116.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_1Month_YearBefore", _DataStartStopDates.Month1_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_2Month_YearBefore", _DataStartStopDates.Month2_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_3Month_YearBefore", _DataStartStopDates.Month3_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_4Month_YearBefore", _DataStartStopDates.Month4_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_5Month_YearBefore", _DataStartStopDates.Month5_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                            // In the full case the sixth month gets 121.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_6Month_YearBefore", _DataStartStopDates.Month6_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_7Month_YearBefore", _DataStartStopDates.Month7_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_8Month_YearBefore", _DataStartStopDates.Month8_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_9Month_YearBefore", _DataStartStopDates.Month9_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_10Month_YearBefore", _DataStartStopDates.Month10_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_11Month_YearBefore", _DataStartStopDates.Month11_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                            // In the full case month 12 gets 127, and the next total gets 128.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountCostPrice_12Month_YearBefore", _DataStartStopDates.Month12_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_CostPrice2_YearBefore, "decimal");
                        }
                    }
                    // This check stands apart from the year-before purchase cost check, so this
                    // group can appear on its own.
                    if (this.Cbx_PurchaseSalesprice_YearBefore.Checked)
                    {
                        // GG_PeriodPurchaseSalesPrice_YearBefore is the last group key added in a
                        // full run.
                        UltraGridGroup GG_Period_Salesprice2_YearBefore = BAND.Groups.Add("GG_PeriodPurchaseSalesPrice_YearBefore", "Salgspris");
                        // Shares GG_Period2_YearBefore with the year-before purchase quantity and
                        // cost groups.
                        BAND.Groups["GG_PeriodPurchaseSalesPrice_YearBefore"].RowLayoutGroupInfo.ParentGroup = GG_Period2_YearBefore;
                        // In the full case this total gets 128.
                        this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_Period_YearBefore", "Køb i perioden (" + GlobalVar.ActiveStdValuta + ")", ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 130, GG_Period_Salesprice2_YearBefore, "decimal");

                        // The shared quarter checkbox applies here as well.
                        if (this.Cbx_Quarters.Checked)
                        {
                            // In the full case these quarters get 129 to 132.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_1Quarter_YearBefore", _DataStartStopDates.Quarter1_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_2Quarter_YearBefore", _DataStartStopDates.Quarter2_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_3Quarter_YearBefore", _DataStartStopDates.Quarter3_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                            // In the full case the fourth quarter gets 132.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_4Quarter_YearBefore", _DataStartStopDates.Quarter4_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                        }

                        // These months are the last columns any run can add.
                        if (this.Cbx_Months.Checked)
                        {
                            // In the full case the first month here gets 133.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_1Month_YearBefore", _DataStartStopDates.Month1_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_2Month_YearBefore", _DataStartStopDates.Month2_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_3Month_YearBefore", _DataStartStopDates.Month3_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_4Month_YearBefore", _DataStartStopDates.Month4_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_5Month_YearBefore", _DataStartStopDates.Month5_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                            // In the full case the sixth month gets 138.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_6Month_YearBefore", _DataStartStopDates.Month6_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_7Month_YearBefore", _DataStartStopDates.Month7_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_8Month_YearBefore", _DataStartStopDates.Month8_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_9Month_YearBefore", _DataStartStopDates.Month9_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_10Month_YearBefore", _DataStartStopDates.Month10_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_11Month_YearBefore", _DataStartStopDates.Month11_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                            // In the full case this call gets 144, the largest value rowIndex can
                            // reach: 4 product columns plus 4 blocks of 1 + 17 + 17.
                            this.SetGridColumnProperty(BAND, "PurchaseAmountSalesPrice_12Month_YearBefore", _DataStartStopDates.Month12_text_YearBefore, ++rowIndex, Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 120, GG_Period_Salesprice2_YearBefore, "decimal");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception's message is shown, not its stack trace. After the box
                // closes, the handler goes on to the override call below.
                MessageBox.Show(ex.Message);
            }
            // This call sits after the try block, so the grid override settings and
            // ExtendLastColumn auto-fit still apply when building the layout throws part way.
            ultragrid.set_grid_override_settings(this.GridResult, true, true, true, true, new AutoFitStyle?(Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn), null);
        }
    }
}
