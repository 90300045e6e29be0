/*
 * Lets the user choose a date range and tick product groups and item-statistics entries on a form
 * with Infragistics grids. On Load, the two date editors are set to the current calendar year and
 * fiscal-year bounds are read from GlobalVar. Product groups and item-statistics combos are then
 * read over one database connection, and only the groups are bound to a grid. Toolbar clicks turn
 * preset periods into FromDate/ToDate and copy them into the editors. Both selection grids hide
 * every bound column, then show a checkbox column and name columns, and mouse-up on a checkbox
 * hands off to selection handlers. Shown saves GridResult's layout, and SetGridColumnProperty is a
 * reusable column formatter.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.DAL;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Utilities;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Functions.prompt
{
    public partial class Item_sold_stat_more_extended : Form
    {
        /// <summary>
        /// Working range filled by the toolbar presets before it is copied into the two date
        /// editors; the Today and Yesterday presets bypass these fields and write the editors
        /// directly.
        /// </summary>
        DateTime FromDate;
        DateTime ToDate;
        /// <summary>
        /// Parsed from GlobalVar.FromYear on Load; DateTime.MinValue marks a failed parse, and the
        /// fiscal-year presets then leave the editors untouched.
        /// </summary>
        DateTime ThisFiscalYear_start;

        public SplashScreen.CWaitFormSmall _runWaitForm;

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Right;
        private UltraPanel Item_sold_stat_more_extended_Fill_Panel;

        /// <summary>
        /// Raw product-group table from the database; _VARGRP_list_all is built from it and is what
        /// grid_varegruppe_all is bound to.
        /// </summary>
        System.Data.DataTable _dt_item_groups = new System.Data.DataTable();
        System.Collections.Generic.List<Utilities.Enities.inven_class.VARGRP> _VARGRP_list_all = new System.Collections.Generic.List<Utilities.Enities.inven_class.VARGRP>();
        System.Collections.Generic.List<Utilities.Enities.inven_class.VARGRP> _VARGRP_list = new System.Collections.Generic.List<Utilities.Enities.inven_class.VARGRP>();
        private UltraCheckEditor cb_product_group_all;
        private Infragistics.Win.Misc.UltraGroupBox gb_item_statistics;
        private UltraCheckEditor cb_product_item_statistics_all;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private UltraGrid grid_varegruppe_all;
        private UltraGrid grid_item_statistics;

        /// <summary>
        /// Raw item-statistics table and the list converted from it, both filled on Load; the list
        /// is kept in memory while grid_item_statistics is left without a data source.
        /// </summary>
        System.Data.DataTable _dt_item_statistics = new System.Data.DataTable();
        System.Collections.Generic.List<Utilities.Enities.inven_class.varegrp_item_statistics_combo> _varegrp_item_statistics_list_all = new System.Collections.Generic.List<Utilities.Enities.inven_class.varegrp_item_statistics_combo>();
        System.Collections.Generic.List<Utilities.Enities.inven_class.item_statistics> _item_statistics_list = new System.Collections.Generic.List<Utilities.Enities.inven_class.item_statistics>();
        private UltraGrid GridResult;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private UltraDateTimeEditor Datetime_from_date;
        private UltraDateTimeEditor Datetime_to_date;
        private Infragistics.Win.Misc.UltraButton BtnGenContentGridResult;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton BtnListToExcel;
        /// <summary>
        /// Holds the start and end of year parsed from GlobalVar on Load, each falling back to
        /// DateTime.MinValue when the text does not parse.
        /// </summary>
        DataStartStopDates _DataStartStopDates = new DataStartStopDates();
        /// <summary>
        /// Receives GridResult's display layout as bytes when the form is first shown.
        /// </summary>
        byte[] grid_display = new byte[0];
        byte[] df_grid_display = new byte[0];
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_2019_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_2019_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_2019_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_2019_Toolbars_Dock_Area_Top;
        private UltraCheckEditor Cbx_SalesSalesprice_YearBefore;
        private UltraCheckEditor Cbx_SalesCostprice_YearBefore;
        private UltraCheckEditor Cbx_SalesSalesprice;
        private UltraCheckEditor Cbx_SalesCostprice;
        private UltraCheckEditor Cbx_PurchaseSalesprice_YearBefore;
        private UltraCheckEditor Cbx_PurchaseCostprice_YearBefore;
        private UltraCheckEditor Cbx_PurchaseSalesprice;
        private UltraCheckEditor Cbx_PurchaseCostprice;
        private UltraCheckEditor Cbx_Quarters;
        private UltraCheckEditor Cbx_Months;
        private UltraCheckEditor Cbx_WithDiscounts;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first so ultraToolbarsManager1 exists before CreateTab
        /// registers the toolbar tab under this form's Name.
        /// </summary>
        public Item_sold_stat_more_extended()
        {
            InitializeComponent();
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        /// <summary>
        /// Sets default dates, reads the fiscal-year bounds, then loads both lookup sources inside
        /// one connection.
        /// </summary>
        private void Item_sold_stat_more_extended_Load(object sender, EventArgs e)
        {
            // Default range is the whole current calendar year, from 1 January to 31 December.
            Datetime_from_date.Value = new DateTime(DateTime.Now.Year, 1, 1);
            Datetime_to_date.Value = new DateTime(DateTime.Now.Year, 12, 31);

            // TryParse with a MinValue fallback means a missing or unparsable GlobalVar string
            // yields MinValue instead of throwing.
            _DataStartStopDates.start_of_year = DateTime.TryParse(GlobalVar.FromYear, out DateTime output1) ? output1 : DateTime.MinValue;
            _DataStartStopDates.end_of_year = DateTime.TryParse(GlobalVar.ToYear, out DateTime output2) ? output2 : DateTime.MinValue;

            // The same FromYear text is parsed again into a separate field, which the fiscal-year
            // toolbar presets read.
            ThisFiscalYear_start = DateTime.TryParse(GlobalVar.FromYear, out DateTime output3) ? output3 : DateTime.MinValue;

            // Both DAL reads share conn.da, and the using block disposes the connection once both
            // lists are built.
            using (db_conn conn = new db_conn())
            {
                _dt_item_groups = new DataTable();
                _dt_item_groups = DAL.db_product_group_func.get_product_groups(conn.da);
                _VARGRP_list_all = list_converter.make_VARGRP_list_from_table(_dt_item_groups);

                // Clearing the source before SetDataBinding makes the grid bind the new list from
                // scratch, which raises grid_varegruppe_all_InitializeLayout to apply the checkbox
                // column and captions.
                grid_varegruppe_all.DataSource = null;
                grid_varegruppe_all.SetDataBinding(_VARGRP_list_all, "");

                _dt_item_statistics = new DataTable();
                _dt_item_statistics = DAL.db_product_group_func.get_varegrp_item_statistics_combo(conn.da);
                _varegrp_item_statistics_list_all = list_converter.make_varegrp_item_statistics_combo_list_from_table(_dt_item_statistics);

                // The item-statistics grid is cleared here; its data stays in
                // _varegrp_item_statistics_list_all.
                grid_item_statistics.DataSource = null;
            }
        }

        /// <summary>
        /// Shown fires after Load, once the form is first displayed, so the layout captured here is
        /// GridResult's state at first display.
        /// </summary>
        private void Item_sold_stat_more_extended_Shown(object sender, EventArgs e)
        {
            grid_display = ultragrid.get_displaylayout(GridResult);
        }

        //do some shortcuts
        private void Item_sold_stat_more_extended_KeyDown(object sender, KeyEventArgs e)
        {
            // Wraps the form name and the pressed keys so the shared shortcut routine can decide
            // what to run for this form.
            shortcuts itn = new shortcuts();
            itn.name = this.Name;
            itn.keys_pressed = e;
            shortcuts.run_general_shortcuts(itn);
        }

        /// <summary>
        /// Maps each toolbar preset key to a date range; an unrecognised key changes nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Computed once up front because both quarter presets start from it.
            int current_quarter = ToolLib.DatesClass.GetCurrentQuarter(DateTime.Now);

            if (e.Tool.Key == "ThisFiscalYear")
            {
                // Skips the preset when the fiscal start failed to parse, so the editors keep
                // their previous values.
                if (ThisFiscalYear_start != DateTime.MinValue)
                {
                    FromDate = ThisFiscalYear_start;
                    // A year later minus one day: a fiscal start of 1 July gives 1 July the next
                    // year, then 30 June as the end date.
                    ToDate = ThisFiscalYear_start.AddYears(1).AddDays(-1);
                    this.Datetime_from_date.Value = this.FromDate;
                    this.Datetime_to_date.Value = this.ToDate;
                }
            }
            else if (e.Tool.Key == "LastFiscalYear")
            {
                //last year
                if (ThisFiscalYear_start != DateTime.MinValue)
                {
                    // Last fiscal year runs from one year before this fiscal start to the day
                    // before it, e.g. 1 July of the prior year to 30 June.
                    FromDate = ThisFiscalYear_start.AddYears(-1);
                    ToDate = ThisFiscalYear_start.AddDays(-1);
                    this.Datetime_from_date.Value = this.FromDate;
                    this.Datetime_to_date.Value = this.ToDate;
                }
            }
            else if (e.Tool.Key == "ThisYear")
            {
                // The helper writes both fields through out parameters, which are then pushed into
                // the editors.
                ToolLib.DatesClass.GetStartAndEndOfYear(DateTime.Today.Year, out FromDate, out ToDate);
                this.Datetime_from_date.Value = this.FromDate;
                this.Datetime_to_date.Value = this.ToDate;
            }
            else if (e.Tool.Key == "LastYear")
            {
                ToolLib.DatesClass.GetStartAndEndOfYear(DateTime.Today.Year - 1, out FromDate, out ToDate);
                this.Datetime_from_date.Value = this.FromDate;
                this.Datetime_to_date.Value = this.ToDate;
            }
            else if (e.Tool.Key == "ThisQuarter")
            {
                int current_q = current_quarter;
                ToolLib.DatesClass.GetStartAndEndOfThisQuarterYear(current_q, DateTime.Now.Year, out FromDate, out ToDate);

                this.Datetime_from_date.Value = this.FromDate;
                this.Datetime_to_date.Value = this.ToDate;
            }
            else if (e.Tool.Key == "LastQuarter")
            {
                // The previous quarter number is passed together with the current year.
                int last_quarter = current_quarter - 1;
                ToolLib.DatesClass.GetStartAndEndOfThisQuarterYear(last_quarter, DateTime.Now.Year, out FromDate, out ToDate);
                this.Datetime_from_date.Value = this.FromDate;
                this.Datetime_to_date.Value = this.ToDate;
            }
            else if (e.Tool.Key == "ThisMonth")
            {
                //this month
                ToolLib.DatesClass.GetStartAndEndOfMonth(DateTime.Today.Year, DateTime.Today, out FromDate, out ToDate);
                this.Datetime_from_date.Value = this.FromDate;
                this.Datetime_to_date.Value = this.ToDate;
            }
            else if (e.Tool.Key == "LastMonth")
            {
                //last month
                FromDate = ToolLib.DatesClass.GetStartOfLastMonth();
                ToDate = ToolLib.DatesClass.GetEndOfLastMonth();
                this.Datetime_from_date.Value = this.FromDate;
                this.Datetime_to_date.Value = this.ToDate;
            }
            else if (e.Tool.Key == "LastWeek")
            {
                // Seven days back lands in the previous week; the hour and minute subtractions
                // keep the value at midnight because Today has no time part.
                DateTime date = DateTime.Today;
                date = date.AddDays(-7);
                date = date.AddHours(-date.Hour);
                date = date.AddMinutes(-date.Minute);

                // The week number of that shifted date, together with its year, picks which week's
                // bounds are returned.
                int WeekNumNow = ToolLib.DatesClass.WeekNum(date);

                // Passing the fields as out arguments fills FromDate and ToDate directly.
                ToolLib.DatesClass.GetStartAndEndOfWeek(date, date.Year, WeekNumNow, out this.FromDate, out this.ToDate);

                this.Datetime_from_date.Value = this.FromDate;
                this.Datetime_to_date.Value = this.ToDate;
            }
            else if (e.Tool.Key == "ThisWeek")
            {
                DateTime date = DateTime.Today;
                date = date.AddHours(-date.Hour);
                date = date.AddMinutes(-date.Minute);

                int WeekNumNow = ToolLib.DatesClass.WeekNum(date);

                ToolLib.DatesClass.GetStartAndEndOfWeek(date, date.Year, WeekNumNow, out this.FromDate, out this.ToDate);

                this.Datetime_from_date.Value = this.FromDate;
                this.Datetime_to_date.Value = this.ToDate;
            }
            // A separate if rather than else-if, so it is tested after the chain above; only Today
            // and Yesterday match it, and they set the editors without touching FromDate/ToDate.
            if (e.Tool.Key == "Today")
            {
                Datetime_from_date.Value = DateTime.Today;
                Datetime_to_date.Value = DateTime.Today;
            }
            else if (e.Tool.Key == "Yesterday")
            {
                Datetime_from_date.Value = DateTime.Today.AddDays(-1);
                Datetime_to_date.Value = DateTime.Today.AddDays(-1);
            }
        }
        /// <summary>
        /// Lays out the product-group grid: a checkbox column, then the group number and name, with
        /// every other bound column hidden.
        /// </summary>
        private void grid_varegruppe_all_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            //make the whole grid click the checker
            int Position = 0;
            grid_varegruppe_all.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_varegruppe_all.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            grid_varegruppe_all.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            var band = e.Layout.Bands[0];

            // Every bound column is hidden first, so only the columns configured below become
            // visible, and each one is also assigned to GridFilter.@default.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            // The unbound checkbox column is added only when missing, so a repeated layout pass
            // does not add it again.
            if (!band.Columns.Exists("MakeThisDebitor"))
                band.Columns.Add("MakeThisDebitor");

            band.Columns["MakeThisDebitor"].Style = ColumnStyle.Default;
            band.Columns["MakeThisDebitor"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["MakeThisDebitor"].Header.Caption = "#";
            // Disabled keeps the cell from entering edit mode; check clicks are picked up in the
            // MouseUp handler instead.
            band.Columns["MakeThisDebitor"].CellActivation = Activation.Disabled;
            band.Columns["MakeThisDebitor"].DataType = typeof(bool);
            band.Columns["MakeThisDebitor"].Width = 40;
            band.Columns["MakeThisDebitor"].MaxLength = 40;
            band.Columns["MakeThisDebitor"].MinLength = 40;
            // Position counts up so the visible order is checkbox, group number, name.
            band.Columns["MakeThisDebitor"].Header.VisiblePosition = Position;
            band.Columns["MakeThisDebitor"].Hidden = false;
            band.Columns["MakeThisDebitor"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            Position++;

            band.Columns["GruppeNr"].Header.Caption = "Grp.Nr.";
            band.Columns["GruppeNr"].Width = 60;
            band.Columns["GruppeNr"].Header.VisiblePosition = Position;
            band.Columns["GruppeNr"].Hidden = false;
            band.Columns["GruppeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["GruppeNr"].MaxLength = 60;
            band.Columns["GruppeNr"].MinLength = 60;
            Position++;

            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Header.VisiblePosition = Position;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Single-row selection with row-select on cell click makes a click anywhere on the row
            // select that row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // Shared override settings are applied last, after the local settings above.
            ultragrid.set_grid_override_settings(grid_varegruppe_all, true, true, true, false);
        }

        /// <summary>
        /// Reacts only when a real row is active and the mouse was released over a cell's check
        /// indicator, then recomputes the selection through AfterCheckBoxStatusChanged.
        /// </summary>
        private void grid_varegruppe_all_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Index -1 is rejected so only rows that have a position in the bound list are
                // handled.
                if (grid_varegruppe_all.ActiveRow != null && grid_varegruppe_all.ActiveRow.Index != -1)
                {
                    UltraGrid grid = (UltraGrid)sender;
                    var item = grid.DisplayLayout.UIElement.LastElementEntered;

                    // LastElementEntered is the element last under the mouse, so clicks on the
                    // number or name text do not count as a check change.
                    if (item is Infragistics.Win.CheckIndicatorUIElement)
                    {
                        var cell = item.GetContext(typeof(UltraGridCell)) as UltraGridCell;

                        if (cell != null)
                        {
                            AfterCheckBoxStatusChanged();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same layout pattern as the product-group grid, but NameId is configured and kept hidden
        /// while Name is shown 200 wide.
        /// </summary>
        private void grid_item_statistics_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            //make the whole grid click the checker
            int Position = 0;
            grid_item_statistics.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_item_statistics.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            grid_item_statistics.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            var band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            if (!band.Columns.Exists("MakeThisDebitor"))
                band.Columns.Add("MakeThisDebitor");

            band.Columns["MakeThisDebitor"].Style = ColumnStyle.Default;
            band.Columns["MakeThisDebitor"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["MakeThisDebitor"].Header.Caption = "#";
            band.Columns["MakeThisDebitor"].CellActivation = Activation.Disabled;
            band.Columns["MakeThisDebitor"].DataType = typeof(bool);
            band.Columns["MakeThisDebitor"].Width = 40;
            band.Columns["MakeThisDebitor"].MaxLength = 40;
            band.Columns["MakeThisDebitor"].MinLength = 40;
            band.Columns["MakeThisDebitor"].Header.VisiblePosition = Position;
            band.Columns["MakeThisDebitor"].Hidden = false;
            band.Columns["MakeThisDebitor"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            Position++;

            band.Columns["NameId"].Header.Caption = "Id";
            band.Columns["NameId"].Width = 60;
            band.Columns["NameId"].Header.VisiblePosition = Position;
            // NameId stays hidden yet still takes position 1, so Name lands at position 2, after
            // the checkbox.
            band.Columns["NameId"].Hidden = true;
            band.Columns["NameId"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["NameId"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["NameId"].MaxLength = 60;
            band.Columns["NameId"].MinLength = 60;
            Position++;

            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 200;
            band.Columns["Name"].Header.VisiblePosition = Position;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            ultragrid.set_grid_override_settings(grid_item_statistics, true, true, true, false);
        }

        /// <summary>
        /// Same check-indicator test as the product-group grid, but the active row is passed to
        /// ClickRow.
        /// </summary>
        private void grid_item_statistics_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (grid_item_statistics.ActiveRow != null && grid_item_statistics.ActiveRow.Index != -1)
                {
                    UltraGrid grid = (UltraGrid)sender;
                    var item = grid.DisplayLayout.UIElement.LastElementEntered;

                    if (item is Infragistics.Win.CheckIndicatorUIElement)
                    {
                        var cell = item.GetContext(typeof(UltraGridCell)) as UltraGridCell;

                        if (cell != null)
                        {
                            // The active row goes to ClickRow, then Refresh redraws the grid so
                            // the changed row shows at once.
                            ClickRow(grid_item_statistics.ActiveRow);
                            grid_item_statistics.Refresh();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies caption, visible position, alignment, sort indicator and widths to one named
        /// column and makes it visible; ColumnName must exist in the band and columntype must not
        /// be null because ToLower is called on it.
        /// </summary>
        private void SetGridColumnProperty(UltraGridBand band, string ColumnName, string HeaderCaption, int Position, Infragistics.Win.HAlign TextHAlign, Infragistics.Win.UltraWinGrid.SortIndicator SortIndicator, int MinWidth, int Width, UltraGridGroup GridGroup, string columntype)
        {
            band.Columns[ColumnName].Header.Caption = HeaderCaption;
            band.Columns[ColumnName].Header.VisiblePosition = Position;
            band.Columns[ColumnName].Hidden = false;
            band.Columns[ColumnName].CellAppearance.TextHAlign = TextHAlign;
            band.Columns[ColumnName].SortIndicator = SortIndicator;
            band.Columns[ColumnName].MinWidth = MinWidth;
            band.Columns[ColumnName].Width = Width;
            // The column is placed under a row-layout group only when one is given; null leaves
            // its grouping as it is.
            if (GridGroup != null) band.Columns[ColumnName].RowLayoutColumnInfo.ParentGroup = GridGroup;

            // The match ignores case, so "Decimal" and "decimal" both get amount formatting, and
            // any other type keeps the default format.
            switch (columntype.ToLower())
            {
                case "decimal":
                    GridValues.amount_decimal_column(band.Columns[ColumnName], false, "");
                    break;
                default:
                    break;
            }
        }
    }
}
