/*
 * Lays out the result grid of a per-product sales report when the grid raises InitializeLayout.
 * Every column of the first band is hidden, a tree of header groups is built, and only the columns
 * selected by the form's checkboxes are revealed through SetGridColumnProperty. A running position
 * counter orders those columns, so the call order is the on-screen order: product columns, then
 * the selected period, then the year before, each split into quantity, cost-price and sales-price
 * groups with optional quarters and months. Captions read _DataStartStopDates and
 * GlobalVar.ActiveStdValuta while the layout is built.
 */
using System;
using System.Windows.Forms;

using Landaro.Utilities;
using Landaro.DAL;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using Label = Infragistics.Win.Misc.UltraLabel;

namespace Landaro.Functions.prompt
{
    public partial class Item_sold_stat_more_customer : Form
    {
        /// <summary>The customer the statistics are limited to; empty for the chosen customer groups.</summary>
        public string CustomerNo { get; set; } = "";

        #region Grid stuff
        /// <summary>
        /// Shows one bound column, gives it a caption and a place, and puts it in a header group.
        /// The column must already exist in the band's data, because every line looks it up by
        /// name. The caller hides all columns first, so only the columns passed through here end up
        /// visible.
        /// </summary>
        private void SetGridColumnProperty(UltraGridBand band, string ColumnName, string HeaderCaption, int Position, HAlign TextHAlign, SortIndicator SortIndicator, int MinWidth, int Width, UltraGridGroup GridGroup, string columntype)
        {
            // Each setting below looks the column up again by name. If the name is not in the
            // band, the lookup fails on this first line, so the column keeps its hidden state and
            // none of the later settings apply to it; the failure then reaches the catch block in
            // GridResult_InitializeLayout.
            band.Columns[ColumnName].Header.Caption = HeaderCaption;
            // The visible position is relative to the other visible columns that were also given a
            // position in the same layout pass.
            band.Columns[ColumnName].Header.VisiblePosition = Position;
            // Setting Hidden to false reverses, for this one column, the hiding loop in
            // GridResult_InitializeLayout. It is the only line that makes a configured column
            // appear.
            band.Columns[ColumnName].Hidden = false;
            // Alignment goes on the cell appearance, so it affects the data cells rather than the
            // header. The calls in this file pass Left for the four product text columns and Right
            // for every quantity and amount column.
            band.Columns[ColumnName].CellAppearance.TextHAlign = TextHAlign;
            // Every call in this file passes SortIndicator.Disabled, so all visible columns get
            // the same sort indicator setting.
            band.Columns[ColumnName].SortIndicator = SortIndicator;
            // Every call in this file passes 20 as the minimum width, which is below each
            // requested width.
            band.Columns[ColumnName].MinWidth = MinWidth;
            // Requested widths in this file are 90 for the product group, sub-group and quantity
            // columns, 150 for the product number, 250 for the product name, 130 for the period
            // totals and 120 for each quarter and month. For example, the four product columns
            // together ask for 90 + 90 + 150 + 250 = 580.
            band.Columns[ColumnName].Width = Width;
            // When GridGroup is null, the column is not placed in any header group.
            if (GridGroup != null)
                band.Columns[ColumnName].RowLayoutColumnInfo.ParentGroup = GridGroup;

            // Only the value "decimal" applies amount formatting. Callers pass "" for text and
            // quantity columns, which leaves the grid's default format. A null value would throw
            // here, so pass "" rather than null.
            switch (columntype.ToLower())
            {
                // The comparison runs on the lowercased value, so "Decimal" or "DECIMAL" would
                // also match. Any other value, including "", falls through the switch with no
                // formatting change.
                case "decimal":
                    // The column object itself is handed to GridValues.amount_decimal_column,
                    // together with false and an empty string, after its caption, width and
                    // alignment above have been set.
                    GridValues.amount_decimal_column(band.Columns[ColumnName], false, "");
                    break;
            }
        }
        /// <summary>
        /// Builds the visible header layout from the checkbox state when the grid initializes its
        /// layout. To change which columns show, the checkboxes must be set before the data is
        /// bound.
        /// </summary>
        private void GridResult_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Position is pre-incremented on each call, so the first visible column gets position
            // 1 and the order of the calls below sets the left-to-right order. For example, with
            // cost price, quarters and months checked, the product columns take 1 to 4, quantity
            // takes 5, the period total takes 6, quarters take 7 to 10 and months take 11 to 22.
            int Position = 0; //Ekstra positions...
            // These Override settings go on the whole DisplayLayout rather than on band 0, and
            // they are set before any column or group is touched.
            GridResult.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // The row selector header gets a transparent themed alpha, to go with the row
            // selectors switched on in the line above.
            GridResult.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            // Cells use the FormattedText display style for the whole layout. It is set here once
            // rather than per column in SetGridColumnProperty.
            GridResult.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            // Only the first band is configured. Every loop, group and SetGridColumnProperty call
            // below works on this band, and any other bands in e.Layout keep their default layout.
            UltraGridBand band = e.Layout.Bands[0];
            // Two header lines give room for the longer captions, such as the period total with
            // the currency code appended.
            band.ColHeaderLines = 2;

            // Every column starts hidden. Only the columns later given to SetGridColumnProperty
            // become visible, so a column returned by the query but never configured below does
            // not show up in the report.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // The loop runs by index from 0 to Count - 1, so each of the band's columns is
                // visited once. With no columns the loop does nothing, and every later lookup by
                // name fails into the catch block.
                band.Columns[i].Hidden = true;
                // Each column is passed to GridFilter while the loop hides it, so this covers
                // every column in the band, including those that stay hidden.
                GridFilter.@default = band.Columns[i];
            }

            // Any exception thrown in this block, such as a column name that is not in the bound
            // data, skips every column and group after it. Columns already placed stay as they
            // are, and everything after the failing call stays hidden.
            try
            {
                // GroupLayout has to be set before any groups are added or parented. The
                // ParentGroup settings below only affect the header when the band uses a
                // group-based row layout.
                this.GridResult.DisplayLayout.Bands[0].RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;

                // The top-left group has an empty caption and holds the product group, so the
                // product columns get the same number of header rows as the nested sales groups
                // beside them.
                UltraGridGroup GridGroup_TopLeft = band.Groups.Add("GG_TopLeft", "");
                // The product group is created at band level first and moved under the empty
                // top-left group on the next line, which puts the "Vare" caption one header row
                // below the blank one.
                UltraGridGroup GridGroup_Product = band.Groups.Add("GG_Product", "Vare");
                // Each group is fetched again by the key it was just added under, so every group
                // key in this band must be distinct.
                band.Groups["GG_Product"].RowLayoutGroupInfo.ParentGroup = GridGroup_TopLeft;
                // The four product columns are placed before any checkbox test, so they always
                // take positions 1 to 4. The product group column comes first, at position 1.
                SetGridColumnProperty(band, "ProductGroup", "Varegruppe", ++Position,
                                            Infragistics.Win.HAlign.Left, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                            20, 90, GridGroup_Product, "");
                // The sub-group column follows at position 2, with the same width of 90 as the
                // product group column.
                SetGridColumnProperty(band, "ProductSubGroup", "Stat.gruppe", ++Position,
                                            Infragistics.Win.HAlign.Left, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                            20, 90, GridGroup_Product, "");
                // The product number takes position 3 and gets a wider column of 150.
                SetGridColumnProperty(band, "ProductNo", "Vare Nr.", ++Position,
                                            Infragistics.Win.HAlign.Left, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                            20, 150, GridGroup_Product, "");
                // The product name is the last product column, at position 4 and width 250, so the
                // first period column always starts at position 5.
                SetGridColumnProperty(band, "ProductName", "Vare", ++Position,
                                            Infragistics.Win.HAlign.Left, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                            20, 250, GridGroup_Product, "");



                //Period
                if (Cbx_SalesCostprice.Checked || Cbx_SalesSalesprice.Checked)
                {
                    // The outer group holds three sub-groups: a general one for quantity, one for
                    // cost price and one for sales price. Only the checked price kinds get a
                    // sub-group.
                    UltraGridGroup GridGroup_PeriodSale = band.Groups.Add("GG_PeriodSale", "Valgte periode (SALG)");
                    // The empty-caption general group keeps the quantity column at the same header
                    // depth as the cost-price and sales-price sub-groups.
                    UltraGridGroup GridGroup_PeriodSaleGeneral = band.Groups.Add("GG_PeriodSaleGeneral", "");
                    // Parenting the general group under the period group before any column is
                    // placed in it makes the quantity column show below both the period caption
                    // and a blank caption row.
                    band.Groups["GG_PeriodSaleGeneral"].RowLayoutGroupInfo.ParentGroup = GridGroup_PeriodSale;

                    // Quantity is shown once per period, whichever price kinds are checked. The
                    // outer condition makes sure at least one of them is checked.
                    SetGridColumnProperty(band, "SalesQuantity_Period", "Antal", ++Position,
                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 90,
                        GridGroup_PeriodSaleGeneral, "");

                    // With only sales price checked, this block is skipped and the sales-price
                    // columns take the positions right after quantity. For example, with months
                    // checked, the products take 1 to 4, quantity 5, the sales-price total 6 and
                    // the months 7 to 18.
                    if (Cbx_SalesCostprice.Checked)
                    {
                        // The "Kostpris" sub-group is created only inside this branch, so when
                        // cost price is unchecked no empty cost-price header is added.
                        UltraGridGroup GridGroup_PeriodSaleCostPrice = band.Groups.Add("GG_PeriodSaleCostPrice", "Kostpris");
                        // The nesting is set right after the group is created, before
                        // SetGridColumnProperty places any column in it.
                        band.Groups["GG_PeriodSaleCostPrice"].RowLayoutGroupInfo.ParentGroup = GridGroup_PeriodSale;

                        // The caption includes the active standard currency, read at the moment
                        // the layout is built.
                        SetGridColumnProperty(band, "SalesAmountCostPrice_Period", "Salg i perioden ("+GlobalVar.ActiveStdValuta+")", ++Position,
                                                    Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                    20, 130, GridGroup_PeriodSaleCostPrice, "decimal");

                        // Cbx_Quarters and Cbx_Months are shared by the current period and the
                        // year-before blocks. Each price kind gets all four quarter columns or
                        // none.
                        if (Cbx_Quarters.Checked)
                        {
                            // Quarter captions come from _DataStartStopDates, so those texts must
                            // be filled in for the selected period before the grid is bound.
                            SetGridColumnProperty(band, "SalesAmountCostPrice_1Quarter", _DataStartStopDates.Quarter1_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountCostPrice_2Quarter", _DataStartStopDates.Quarter2_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");

                            // The third quarter follows the second with the same width of 120 and
                            // the same decimal formatting.
                            SetGridColumnProperty(band, "SalesAmountCostPrice_3Quarter", _DataStartStopDates.Quarter3_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");

                            // The fourth quarter ends the quarter run. With cost price and
                            // quarters checked but months unchecked, it takes position 10 and the
                            // cost-price block ends here.
                            SetGridColumnProperty(band, "SalesAmountCostPrice_4Quarter", _DataStartStopDates.Quarter4_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");
                        }

                        // All twelve month columns are added together. Their captions also come
                        // from _DataStartStopDates.
                        if (Cbx_Months.Checked)
                        {
                            // Month columns come after the quarter columns in the same sub-group.
                            // With quarters unchecked they start right after the period total, for
                            // example at position 7 when only cost price and months are checked.
                            SetGridColumnProperty(band, "SalesAmountCostPrice_1Month", _DataStartStopDates.Month1_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountCostPrice_2Month", _DataStartStopDates.Month2_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountCostPrice_3Month", _DataStartStopDates.Month3_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountCostPrice_4Month", _DataStartStopDates.Month4_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");

                            // The months keep a fixed order from 1 to 12, each taking the next
                            // position, so the fifth month always sits four places after the
                            // first.
                            SetGridColumnProperty(band, "SalesAmountCostPrice_5Month", _DataStartStopDates.Month5_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountCostPrice_6Month", _DataStartStopDates.Month6_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountCostPrice_7Month", _DataStartStopDates.Month7_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountCostPrice_8Month", _DataStartStopDates.Month8_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountCostPrice_9Month", _DataStartStopDates.Month9_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountCostPrice_10Month", _DataStartStopDates.Month10_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountCostPrice_11Month", _DataStartStopDates.Month11_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");

                            // The twelfth month closes the cost-price block. With quarters and
                            // months both checked, this column takes position 22, and the next
                            // block starts at 23.
                            SetGridColumnProperty(band, "SalesAmountCostPrice_12Month", _DataStartStopDates.Month12_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleCostPrice, "decimal");
                        }
                    }

                    // The sales-price block comes after the cost-price block, so its columns are
                    // placed to the right of the cost-price columns within the same period group.
                    if (Cbx_SalesSalesprice.Checked)
                    {
                        // When both price kinds are checked, this sub-group is added after
                        // "Kostpris" under the same period group, so its columns follow the last
                        // cost-price column.
                        UltraGridGroup GridGroup_PeriodSaleSalesPrice = band.Groups.Add("GG_PeriodSaleSalesPrice", "Salgspris");
                        // Nesting it under GG_PeriodSale puts "Salgspris" beside "Kostpris" below
                        // the single "Valgte periode (SALG)" caption.
                        band.Groups["GG_PeriodSaleSalesPrice"].RowLayoutGroupInfo.ParentGroup = GridGroup_PeriodSale;

                        // The sales-price total uses the same caption as the cost-price total. The
                        // two are told apart only by their parent group captions, "Kostpris" and
                        // "Salgspris".
                        SetGridColumnProperty(band, "SalesAmountSalesPrice_Period", "Salg i perioden ("+GlobalVar.ActiveStdValuta+")", ++Position,
                                                    Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                    20, 130, GridGroup_PeriodSaleSalesPrice, "decimal");

                        // The same Cbx_Quarters flag as in the cost-price block is read here. With
                        // both price kinds and quarters checked but months unchecked, the
                        // cost-price columns take 6 to 10, the sales total 11 and these
                        // sales-price quarters 12 to 15.
                        if (Cbx_Quarters.Checked)
                        {
                            // Sales-price quarters use the same caption texts, Quarter1_text to
                            // Quarter4_text, as the cost-price quarters, so the two runs are told
                            // apart only by their parent groups.
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_1Quarter", _DataStartStopDates.Quarter1_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountSalesPrice_2Quarter", _DataStartStopDates.Quarter2_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountSalesPrice_3Quarter", _DataStartStopDates.Quarter3_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountSalesPrice_4Quarter", _DataStartStopDates.Quarter4_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");
                        }

                        // With every current-period checkbox set, the sales-price months run from
                        // position 28 to 39, after the sales total at 23 and its quarters at 24 to
                        // 27.
                        if (Cbx_Months.Checked)
                        {
                            // Month captions are shared with the cost-price month columns, so both
                            // month runs read Month1_text to Month12_text from
                            // _DataStartStopDates.
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_1Month", _DataStartStopDates.Month1_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountSalesPrice_2Month", _DataStartStopDates.Month2_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountSalesPrice_3Month", _DataStartStopDates.Month3_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountSalesPrice_4Month", _DataStartStopDates.Month4_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountSalesPrice_5Month", _DataStartStopDates.Month5_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountSalesPrice_6Month", _DataStartStopDates.Month6_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountSalesPrice_7Month", _DataStartStopDates.Month7_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountSalesPrice_8Month", _DataStartStopDates.Month8_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountSalesPrice_9Month", _DataStartStopDates.Month9_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountSalesPrice_10Month", _DataStartStopDates.Month10_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");

                            SetGridColumnProperty(band, "SalesAmountSalesPrice_11Month", _DataStartStopDates.Month11_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");

                            // This is the last column of the current period. When both year-before
                            // checkboxes are unchecked, the column layout ends here and Position
                            // is not used again.
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_12Month", _DataStartStopDates.Month12_text, ++Position,
                                                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                        20, 120, GridGroup_PeriodSaleSalesPrice, "decimal");
                        }
                    }

                }

                //Period Year Before
                if (Cbx_SalesCostprice_YearBefore.Checked || Cbx_SalesSalesprice_YearBefore.Checked)
                {
                    // The group keys carry the _YearBefore suffix so they stay distinct from the
                    // current period groups added to the same band.
                    UltraGridGroup GridGroup_PeriodSale_YearBefore = band.Groups.Add("GG_PeriodSale_YearBefore", "Valgte periode året før (SALG)");
                    // As in the current period, an empty-caption group holds only the quantity
                    // column, here under the year-before period group.
                    UltraGridGroup GridGroup_PeriodSaleGeneral_YearBefore = band.Groups.Add("GG_PeriodSaleGeneral_YearBefore", "");
                    // Position is not reset for this block, so its columns continue the count from
                    // wherever the current period stopped. With everything checked the current
                    // period ends at 39, so the year-before quantity takes 40.
                    band.Groups["GG_PeriodSaleGeneral_YearBefore"].RowLayoutGroupInfo.ParentGroup = GridGroup_PeriodSale_YearBefore;

                    // The quantity for the year before is shown whenever either year-before price
                    // kind is checked, independent of the current-period checkboxes.
                    SetGridColumnProperty(band, "SalesQuantity_Period_YearBefore", "Antal", ++Position,
                        Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, 20, 90,
                        GridGroup_PeriodSaleGeneral_YearBefore, "");

                    // Cost price for the year before depends only on its own checkbox, not on
                    // Cbx_SalesCostprice, so the year-before cost prices can show without the
                    // current ones.
                    if (Cbx_SalesCostprice_YearBefore.Checked)
                    {
                        // This group's caption is "Kostpris", the same as the current period's
                        // cost-price group; the two differ only in key and in which period group
                        // they sit under.
                        UltraGridGroup GridGroup_PeriodSaleCostPrice_YearBefore = band.Groups.Add("GG_PeriodSaleCostPrice_YearBefore", "Kostpris");
                        // Nesting under the year-before period group keeps this "Kostpris" below
                        // the "Valgte periode året før (SALG)" caption rather than the current
                        // period's.
                        band.Groups["GG_PeriodSaleCostPrice_YearBefore"].RowLayoutGroupInfo.ParentGroup = GridGroup_PeriodSale_YearBefore;

                        // This uses the same currency caption as the current period, so both
                        // periods are shown in the active standard currency.
                        SetGridColumnProperty(band, "SalesAmountCostPrice_Period_YearBefore", "Salg i perioden ("+GlobalVar.ActiveStdValuta+")", ++Position,
                                                    Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                    20, 130, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");

                        // With everything checked, the year-before cost-price total takes 41 and
                        // these four quarters take 42 to 45.
                        if (Cbx_Quarters.Checked)
                        {
                            // Captions come from the _YearBefore texts of _DataStartStopDates.
                            // Column names end in _YearBefore and must match the columns in the
                            // bound data.
                            SetGridColumnProperty(band, "SalesAmountCostPrice_1Quarter_YearBefore", _DataStartStopDates.Quarter1_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                            // Each year-before quarter reads its own _YearBefore caption text, so
                            // the captions can differ from the current period's quarter captions.
                            SetGridColumnProperty(band, "SalesAmountCostPrice_2Quarter_YearBefore", _DataStartStopDates.Quarter2_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountCostPrice_3Quarter_YearBefore", _DataStartStopDates.Quarter3_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountCostPrice_4Quarter_YearBefore", _DataStartStopDates.Quarter4_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                        }

                        // With everything checked, the twelve year-before cost-price months take
                        // positions 46 to 57.
                        if (Cbx_Months.Checked)
                        {
                            // The month columns for the year before are shown under the same
                            // Cbx_Months switch as the current period.
                            SetGridColumnProperty(band, "SalesAmountCostPrice_1Month_YearBefore", _DataStartStopDates.Month1_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountCostPrice_2Month_YearBefore", _DataStartStopDates.Month2_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountCostPrice_3Month_YearBefore", _DataStartStopDates.Month3_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountCostPrice_4Month_YearBefore", _DataStartStopDates.Month4_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountCostPrice_5Month_YearBefore", _DataStartStopDates.Month5_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountCostPrice_6Month_YearBefore", _DataStartStopDates.Month6_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountCostPrice_7Month_YearBefore", _DataStartStopDates.Month7_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountCostPrice_8Month_YearBefore", _DataStartStopDates.Month8_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountCostPrice_9Month_YearBefore", _DataStartStopDates.Month9_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountCostPrice_10Month_YearBefore", _DataStartStopDates.Month10_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountCostPrice_11Month_YearBefore", _DataStartStopDates.Month11_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                            // This closes the year-before cost-price block; the year-before
                            // sales-price block below continues from the next position.
                            SetGridColumnProperty(band, "SalesAmountCostPrice_12Month_YearBefore", _DataStartStopDates.Month12_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleCostPrice_YearBefore, "decimal");
                        }
                    }

                    // The sales-price sub-group for the year before goes after its cost-price
                    // sub-group, matching the order used for the current period.
                    if (Cbx_SalesSalesprice_YearBefore.Checked)
                    {
                        // The year-before "Salgspris" sub-group is created only when its own
                        // checkbox is set, whatever the current-period sales-price checkbox says.
                        UltraGridGroup GridGroup_PeriodSaleSalesPrice_YearBefore = band.Groups.Add("GG_PeriodSaleSalesPrice_YearBefore", "Salgspris");
                        band.Groups["GG_PeriodSaleSalesPrice_YearBefore"].RowLayoutGroupInfo.ParentGroup = GridGroup_PeriodSale_YearBefore;

                        // The total keeps the same caption as the other three period totals, and
                        // with everything checked it takes position 58.
                        SetGridColumnProperty(band, "SalesAmountSalesPrice_Period_YearBefore", "Salg i perioden ("+GlobalVar.ActiveStdValuta+")", ++Position,
                                                    Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                    20, 130, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");

                        // With everything checked, these year-before sales-price quarters take
                        // positions 59 to 62.
                        if (Cbx_Quarters.Checked)
                        {
                            // The captions come from the same _YearBefore quarter texts as the
                            // year-before cost-price quarters.
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_1Quarter_YearBefore", _DataStartStopDates.Quarter1_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_2Quarter_YearBefore", _DataStartStopDates.Quarter2_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_3Quarter_YearBefore", _DataStartStopDates.Quarter3_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_4Quarter_YearBefore", _DataStartStopDates.Quarter4_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                        }

                        // The last twelve month columns take positions 63 to 74 when every
                        // checkbox is set, which makes 74 visible columns in all: 4 for the
                        // product, 35 for the current period and 35 for the year before.
                        if (Cbx_Months.Checked)
                        {
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_1Month_YearBefore", _DataStartStopDates.Month1_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_2Month_YearBefore", _DataStartStopDates.Month2_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_3Month_YearBefore", _DataStartStopDates.Month3_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_4Month_YearBefore", _DataStartStopDates.Month4_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_5Month_YearBefore", _DataStartStopDates.Month5_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_6Month_YearBefore", _DataStartStopDates.Month6_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_7Month_YearBefore", _DataStartStopDates.Month7_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_8Month_YearBefore", _DataStartStopDates.Month8_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_9Month_YearBefore", _DataStartStopDates.Month9_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_10Month_YearBefore", _DataStartStopDates.Month10_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_11Month_YearBefore", _DataStartStopDates.Month11_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                            // This is the last column the layout places; after it control leaves
                            // the try block and goes on to the override settings below.
                            SetGridColumnProperty(band, "SalesAmountSalesPrice_12Month_YearBefore", _DataStartStopDates.Month12_text_YearBefore,
                                                            ++Position,
                                                            Infragistics.Win.HAlign.Right, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled,
                                                            20, 120, GridGroup_PeriodSaleSalesPrice_YearBefore, "decimal");
                        }
                    }

                }




            }
            catch (Exception ex)
            {
                // Only the exception message is shown. It is not rethrown, so the handler goes on
                // to the override settings, and the columns revealed before the failure stay
                // visible.
                MessageBox.Show(ex.Message);
            }

            // This call sits outside the try block, so it still runs when building the column
            // layout fails part way.
            ultragrid.set_grid_override_settings(GridResult, true, true, true, true);
        }
        #endregion
    }
}
