/*
 * A Windows Forms prompt for item sales statistics by customer: the user picks a date range and
 * ticks entries in three selection grids (product groups, item statistics and customer groups)
 * before generating a result grid. On load it sets both date editors to the current calendar year,
 * parses the stored fiscal year start, and reads three tables over one database connection. The
 * product-group and customer-group tables are converted to lists and bound to their grids. Toolbar
 * tools overwrite both date editors with preset periods, and the fiscal-year presets act only when
 * the fiscal start was parsed. Each selection grid hides its bound columns and shows a disabled
 * "MakeThis" check column with an id and a name, and a mouse-up on that column passes the click on
 * to AfterCheckBoxStatusChanged or ClickRow.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;

using _Utilities = Landaro.Utilities;
using _DAL = Landaro.DAL;
using MenuToolLib;
using _MenuClass = MenuToolLib.Common;
using ToolLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using SplashScreen;

namespace Landaro.Functions.prompt
{
    public partial class Item_sold_stat_more_customer : Form
    {
        /// <summary>
        /// Full product-group list built from the product-group table in Load and bound to
        /// grid_varegruppe_all, so the grid's rows are these objects.
        /// </summary>
        List<_Utilities.Enities.inven_class.VARGRP> _VARGRP_list_all = new List<_Utilities.Enities.inven_class.VARGRP>();
        List<_Utilities.Enities.inven_class.VARGRP> _VARGRP_list = new List<_Utilities.Enities.inven_class.VARGRP>();
        /// <summary>
        /// Raw tables returned by the data layer in Load; each is replaced on every load rather
        /// than filled in place.
        /// </summary>
        DataTable _dt_item_statistics = new DataTable();
        DataTable _dt_item_groups = new DataTable();
        DataTable _dt_item_customer_groups = new DataTable();
        /// <summary>
        /// Combined group and item-statistics entries converted from _dt_item_statistics in Load.
        /// </summary>
        List<_Utilities.Enities.inven_class.varegrp_item_statistics_combo> _varegrp_item_statistics_list_all = new List<_Utilities.Enities.inven_class.varegrp_item_statistics_combo>();
        List<_Utilities.Enities.inven_class.item_statistics> _item_statistics_list = new List<_Utilities.Enities.inven_class.item_statistics>();
        /// <summary>
        /// Starts as an empty list so the customer-group grid can still be bound when the query
        /// returns no rows.
        /// </summary>
        List<_Utilities.Enities.debitor_class.debitor_group> debitor_group_list = new List<_Utilities.Enities.debitor_class.debitor_group>();
        private DataStartStopDates _DataStartStopDates = new DataStartStopDates();

        /// <summary>
        /// Period bounds written by the toolbar presets, mostly as out arguments of the DatesClass
        /// helpers, then copied into the two date editors.
        /// </summary>
        DateTime FromDate;
        DateTime ToDate;
        /// <summary>
        /// Start of the current fiscal year parsed from GlobalVar.FromYear; it stays
        /// default(DateTime) when parsing fails, and that value turns off both fiscal-year presets.
        /// </summary>
        DateTime ThisFiscalYear_start;

        public CWaitFormSmall _runWaitForm;

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.Misc.UltraPanel Item_sold_stat_more_customer_Fill_Panel;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_product_group_all;
        private Infragistics.Win.Misc.UltraGroupBox gb_item_statistics;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_product_item_statistics_all;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_varegruppe_all;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_item_statistics;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridResult;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor Datetime_from_date;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor Datetime_to_date;
        private Infragistics.Win.Misc.UltraButton BtnGenContentGridResult;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton BtnListToExcel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_2019_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_2019_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_2019_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_2019_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Cbx_SalesSalesprice_YearBefore;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Cbx_SalesCostprice_YearBefore;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Cbx_SalesSalesprice;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Cbx_SalesCostprice;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Cbx_Quarters;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Cbx_Months;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Cbx_WithDiscounts;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraPanel PnlBottomRow;
        private Infragistics.Win.Misc.UltraPanel PnlTopRow;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_product_item_statistics_customer;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_item_customer_groups;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first because it creates ultraToolbarsManager1, which
        /// CreateTab then fills with the tab registered under the key
        /// "Item_sold_stat_more_extended".
        /// </summary>
        public Item_sold_stat_more_customer()
        {
            InitializeComponent();

            MenuClass.CreateTab("Item_sold_stat_more_extended", ultraToolbarsManager1);
        }

        /// <summary>
        /// Saved display layout of GridResult, empty until the Shown handler captures it.
        /// </summary>
        byte[] grid_display = new byte[0];
        byte[] df_grid_display = new byte[0];


        /// <summary>
        /// Runs once when the form loads: default dates, fiscal start, then all three grid sources
        /// inside one connection scope.
        /// </summary>
        private void Item_sold_stat_more_customer_Load(object sender, EventArgs e)
        {
            // Default range is the whole current calendar year, for example 1 January to 31
            // December of the year the form is opened.
            this.Datetime_from_date.Value = new DateTime(DateTime.Now.Year, 1, 1);
            this.Datetime_to_date.Value = new DateTime(DateTime.Now.Year, 12, 31);

            DateTime thisFiscalYear;
            // On a failed parse TryParse writes DateTime.MinValue, which equals default(DateTime),
            // so the toolbar handler can tell that no fiscal start is known.
            DateTime.TryParse(_Utilities.GlobalVar.FromYear, out thisFiscalYear);
            ThisFiscalYear_start = thisFiscalYear;

            // The connection is disposed at the end of the block, so every query that needs
            // db_conn.da must stay inside it.
            using (_DAL.db_conn db_conn = new _DAL.db_conn())
            {
                _dt_item_groups = new DataTable();
                _dt_item_groups = _DAL.db_product_group_func.get_product_groups(db_conn.da);

                _VARGRP_list_all = _Utilities.list_converter.make_VARGRP_list_from_table(_dt_item_groups);
                // The old source is cleared before SetDataBinding so the grid rebuilds its band
                // and raises InitializeLayout against the new list.
                grid_varegruppe_all.DataSource = null;
                grid_varegruppe_all.SetDataBinding(_VARGRP_list_all, "");

                _dt_item_statistics = new DataTable();
                _dt_item_statistics = _DAL.db_product_group_func.get_varegrp_item_statistics_combo(db_conn.da);
                _varegrp_item_statistics_list_all = _Utilities.list_converter.make_varegrp_item_statistics_combo_list_from_table(_dt_item_statistics);
                // The item-statistics grid is only cleared here; the combo list is kept in
                // _varegrp_item_statistics_list_all.
                grid_item_statistics.DataSource = null;

                _dt_item_customer_groups = new DataTable();
                _dt_item_customer_groups = _DAL.db_debitor_func.get_all_debitor_groups(db_conn.da);
                // The list is converted only when rows exist; otherwise the binding below uses the
                // empty list from the field initializer.
                if (_dt_item_customer_groups.Rows.Count > 0)
                    debitor_group_list = _Utilities.list_converter.make_debitor_group_list_from_table(_dt_item_customer_groups);
                grid_item_customer_groups.DataSource = null;
                grid_item_customer_groups.SetDataBinding(debitor_group_list, "");

            }
        }

        /// <summary>
        /// The layout is captured after the form is shown, so grid_display holds GridResult's state
        /// as it first appears.
        /// </summary>
        private void Item_sold_stat_more_customer_Shown(object sender, EventArgs e)
        {
            grid_display = ultragrid.get_displaylayout(GridResult);
        }

        /// <summary>
        /// Forwards the form name and the pressed keys to the shared shortcut handler, which
        /// decides which general shortcut applies to this form.
        /// </summary>
        private void Item_sold_stat_more_customer_KeyDown(object sender, KeyEventArgs e)
        {
            _Utilities.shortcuts sh = new _Utilities.shortcuts();
            sh.name = this.Name;
            sh.keys_pressed = e;
            _Utilities.shortcuts.run_general_shortcuts(sh);
        }

        /// <summary>
        /// Maps each toolbar tool key to a date range and writes it to both editors; a key that
        /// matches none of the branches leaves the dates unchanged.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {

            // The current quarter is computed once and used by both quarter presets.
            int ThisQuarter = DatesClass.GetCurrentQuarter(DateTime.Now);

            if (e.Tool.Key == "ThisFiscalYear")
            {
                // Skipped when the fiscal start could not be parsed. For a fiscal start of 1 April
                // 2024 the range becomes 1 April 2024 to 31 March 2025, because one year is added
                // and one day taken off.
                if (ThisFiscalYear_start != default(DateTime))
                {
                    this.FromDate = ThisFiscalYear_start;
                    this.ToDate = ThisFiscalYear_start.AddYears(1).AddDays(-1);
                    this.Datetime_from_date.Value = FromDate;
                    this.Datetime_to_date.Value = ToDate;
                }
            }
            else if (e.Tool.Key == "LastFiscalYear")
            {
                if (ThisFiscalYear_start != default(DateTime))
                {
                    // One year back from the fiscal start up to the day before it, for example 1
                    // April 2023 to 31 March 2024 for a start of 1 April 2024.
                    FromDate = ThisFiscalYear_start.AddYears(-1);
                    ToDate = ThisFiscalYear_start.AddDays(-1);
                    this.Datetime_from_date.Value = FromDate;
                    this.Datetime_to_date.Value = ToDate;
                }
            }
            else if (e.Tool.Key == "ThisYear")
            {
                DatesClass.GetStartAndEndOfYear(DateTime.Today.Year, out this.FromDate, out this.ToDate);
                this.Datetime_from_date.Value = FromDate;
                this.Datetime_to_date.Value = ToDate;
            }
            else if (e.Tool.Key == "LastYear")
            {
                DatesClass.GetStartAndEndOfYear(DateTime.Today.Year - 1, out this.FromDate, out this.ToDate);
                this.Datetime_from_date.Value = FromDate;
                this.Datetime_to_date.Value = ToDate;
            }
            else if (e.Tool.Key == "ThisQuarter")
            {
                DatesClass.GetStartAndEndOfThisQuarterYear(ThisQuarter, DateTime.Now.Year, out this.FromDate, out this.ToDate);
                this.Datetime_from_date.Value = FromDate;
                this.Datetime_to_date.Value = ToDate;
            }
            else if (e.Tool.Key == "LastQuarter")
            {
                // The previous quarter is found by subtracting one from the current quarter number
                // while keeping the current year.
                DatesClass.GetStartAndEndOfThisQuarterYear(ThisQuarter - 1, DateTime.Now.Year, out this.FromDate, out this.ToDate);
                this.Datetime_from_date.Value = FromDate;
                this.Datetime_to_date.Value = ToDate;
            }
            else if (e.Tool.Key == "ThisMonth")
            {
                DatesClass.GetStartAndEndOfMonth(DateTime.Today.Year, DateTime.Today, out this.FromDate, out this.ToDate);
                this.Datetime_from_date.Value = FromDate;
                this.Datetime_to_date.Value = ToDate;
            }
            else if (e.Tool.Key == "LastMonth")
            {
                this.FromDate = DatesClass.GetStartOfLastMonth();
                this.ToDate = DatesClass.GetEndOfLastMonth();
                this.Datetime_from_date.Value = FromDate;
                this.Datetime_to_date.Value = ToDate;

            }
            else if (e.Tool.Key == "LastWeek")
            {
                // The week is taken from the date seven days before today, and both its year and
                // week number come from that date, so in early January the range can fall in the
                // previous year.
                DateTime BrowseYear = DateTime.Today;
                BrowseYear = BrowseYear.AddDays(-7);
                BrowseYear = BrowseYear.AddHours(-BrowseYear.Hour);
                BrowseYear = BrowseYear.AddMinutes(-BrowseYear.Minute);
                int BrowseWeek = DatesClass.WeekNum(BrowseYear);
                DatesClass.GetStartAndEndOfWeek(BrowseYear, BrowseYear.Year, BrowseWeek, out this.FromDate, out this.ToDate);
                this.Datetime_from_date.Value = FromDate;
                this.Datetime_to_date.Value = ToDate;

            }
            else if (e.Tool.Key == "ThisWeek")
            {
                // Same week lookup as LastWeek, but for today's date.
                DateTime BrowseYear = DateTime.Today;
                BrowseYear = BrowseYear.AddHours(-BrowseYear.Hour);
                BrowseYear = BrowseYear.AddMinutes(-BrowseYear.Minute);
                int BrowseWeek = DatesClass.WeekNum(BrowseYear);
                DatesClass.GetStartAndEndOfWeek(BrowseYear, BrowseYear.Year, BrowseWeek, out this.FromDate, out this.ToDate);
                this.Datetime_from_date.Value = FromDate;
                this.Datetime_to_date.Value = ToDate;

            }

            // A separate if chain, because these two keys match none of the branches above; it
            // sets only the editors and leaves FromDate and ToDate as they were.
            if (e.Tool.Key == "Today")
            {
                this.Datetime_from_date.Value = DateTime.Today;
                this.Datetime_to_date.Value = DateTime.Today;
            }
            else if (e.Tool.Key == "Yesterday")
            {
                this.Datetime_from_date.Value = DateTime.Today.AddDays(-1);
                this.Datetime_to_date.Value = DateTime.Today.AddDays(-1);
            }
        }

        #region  VareGruppe
        /// <summary>
        /// Configures the product-group grid each time it is bound: every bound column is hidden
        /// first, then only MakeThis, GruppeNr and Navn are shown, with i counting their visible
        /// positions left to right.
        /// </summary>
        private void grid_varegruppe_all_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            grid_varegruppe_all.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_varegruppe_all.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            grid_varegruppe_all.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];

            // Each bound column is hidden and passed to GridFilter.@default in turn.
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {

                band.Columns[x].Hidden = true;
                _Utilities.GridFilter.@default = band.Columns[x];
            }

            // The Exists check adds MakeThis as an unbound column only once, so binding again does
            // not throw on a duplicate key.
            if (band.Columns.Exists("MakeThis") == false) band.Columns.Add("MakeThis");
            band.Columns["MakeThis"].Style = ColumnStyle.Default;
            band.Columns["MakeThis"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["MakeThis"].Header.Caption = "#";
            // Disabled activation means a click cannot edit the cell directly; the MouseUp handler
            // reacts to clicks on this column instead.
            band.Columns["MakeThis"].CellActivation = Activation.Disabled;
            band.Columns["MakeThis"].DataType = typeof(bool);
            band.Columns["MakeThis"].Width = 40;
            band.Columns["MakeThis"].MaxLength = 40;
            band.Columns["MakeThis"].MinLength = 40;
            band.Columns["MakeThis"].Header.VisiblePosition = i;
            band.Columns["MakeThis"].Hidden = false;
            band.Columns["MakeThis"].CellAppearance.TextHAlign = HAlign.Right;
            i += 1;

            // These keys must match properties of the bound VARGRP objects; the indexer would
            // throw on a missing key.
            band.Columns["GruppeNr"].Header.Caption = "Grp.Nr.";
            band.Columns["GruppeNr"].Width = 60;
            band.Columns["GruppeNr"].Header.VisiblePosition = i;
            band.Columns["GruppeNr"].Hidden = false;
            band.Columns["GruppeNr"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["GruppeNr"].MaxLength = 60;
            band.Columns["GruppeNr"].MinLength = 60;
            i += 1;

            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Header.VisiblePosition = i;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;

            // Single row selection with row-select on click keeps ActiveRow on the clicked row,
            // which the MouseUp handler depends on.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(grid_varegruppe_all, true, true, true, false, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn);
        }

        /// <summary>
        /// Reacts only when the mouse is released over the MakeThis cell or a check indicator on an
        /// active data row.
        /// </summary>
        private void grid_varegruppe_all_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (grid_varegruppe_all.ActiveRow != null && grid_varegruppe_all.ActiveRow.Index != -1)
                {
                    UltraGrid grid = (UltraGrid)sender;
                    // LastElementEntered is the UI element under the mouse, and GetContext finds
                    // the cell it belongs to, or null when it is not inside a cell.
                    Infragistics.Win.UIElement element = grid.DisplayLayout.UIElement.LastElementEntered;
                    UltraGridCell c = element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
                    if (element is Infragistics.Win.CheckIndicatorUIElement || (c != null && c.Column.Key == "MakeThis"))
                    {
                        #region FakPrompt_5ProductGroupList_Grid_MouseDown
                        // A check indicator with no cell context passes the test above but still
                        // does nothing here.
                        if (c != null)
                        {
                            AfterCheckBoxStatusChanged();
                        }
                        #endregion
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Item_Statistics
        /// <summary>
        /// Same layout pattern as the product-group grid: MakeThis is shown first, NameId keeps a
        /// position but stays hidden, and Name is the only other visible column.
        /// </summary>
        private void grid_item_statistics_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            grid_item_statistics.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_item_statistics.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            grid_item_statistics.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];

            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {

                band.Columns[x].Hidden = true;
                _Utilities.GridFilter.@default = band.Columns[x];
            }

            // Adds the unbound check column only when it is not already in the band, so a repeated
            // layout pass does not throw on a duplicate key.
            if (band.Columns.Exists("MakeThis") == false) band.Columns.Add("MakeThis");
            band.Columns["MakeThis"].Style = ColumnStyle.Default;
            band.Columns["MakeThis"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["MakeThis"].Header.Caption = "#";
            band.Columns["MakeThis"].CellActivation = Activation.Disabled;
            band.Columns["MakeThis"].DataType = typeof(bool);
            band.Columns["MakeThis"].Width = 40;
            band.Columns["MakeThis"].MaxLength = 40;
            band.Columns["MakeThis"].MinLength = 40;
            band.Columns["MakeThis"].Header.VisiblePosition = i;
            band.Columns["MakeThis"].Hidden = false;
            band.Columns["MakeThis"].CellAppearance.TextHAlign = HAlign.Right;
            i += 1;

            band.Columns["NameId"].Header.Caption = "Id";
            band.Columns["NameId"].Width = 60;
            band.Columns["NameId"].Header.VisiblePosition = i;
            // NameId is positioned and styled but hidden, so users see only the check column and
            // the name.
            band.Columns["NameId"].Hidden = true;
            band.Columns["NameId"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["NameId"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["NameId"].MaxLength = 60;
            band.Columns["NameId"].MinLength = 60;
            i += 1;

            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 200;
            band.Columns["Name"].Header.VisiblePosition = i;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(grid_item_statistics, true, true, true, false, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn);
        }


        /// <summary>
        /// Same hit test as the product-group grid, but the active row is handed to ClickRow and
        /// the grid is repainted.
        /// </summary>
        private void grid_item_statistics_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (grid_item_statistics.ActiveRow != null && grid_item_statistics.ActiveRow.Index != -1)
                {
                    UltraGrid grid = (UltraGrid)sender;
                    Infragistics.Win.UIElement element = grid.DisplayLayout.UIElement.LastElementEntered;
                    UltraGridCell c = element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
                    if (element is Infragistics.Win.CheckIndicatorUIElement || (c != null && c.Column.Key == "MakeThis"))
                    {
                        #region FakPrompt_5ProductGroupList_Grid_MouseDown
                        if (c != null)
                        {
                            ClickRow(grid_item_statistics.ActiveRow);
                            // Refresh redraws the grid after ClickRow so any change it made to the
                            // row is visible at once.
                            grid_item_statistics.Refresh();
                        }
                        #endregion
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Item_Customer_Groups
        /// <summary>
        /// Customer-group layout: the same pattern, with GruppeNr hidden and only MakeThis and Navn
        /// visible, bound to debitor_group_list.
        /// </summary>
        private void grid_item_customer_groups_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            grid_item_customer_groups.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_item_customer_groups.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            grid_item_customer_groups.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];

            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {

                band.Columns[x].Hidden = true;
                _Utilities.GridFilter.@default = band.Columns[x];
            }

            // Adds the unbound check column only when it is not already in the band, so binding
            // again does not throw on a duplicate key.
            if (band.Columns.Exists("MakeThis") == false) band.Columns.Add("MakeThis");
            band.Columns["MakeThis"].Style = ColumnStyle.Default;
            band.Columns["MakeThis"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["MakeThis"].Header.Caption = "#";
            band.Columns["MakeThis"].CellActivation = Activation.Disabled;
            band.Columns["MakeThis"].DataType = typeof(bool);
            band.Columns["MakeThis"].Width = 40;
            band.Columns["MakeThis"].MaxLength = 40;
            band.Columns["MakeThis"].MinLength = 40;
            band.Columns["MakeThis"].Header.VisiblePosition = i;
            band.Columns["MakeThis"].Hidden = false;
            band.Columns["MakeThis"].CellAppearance.TextHAlign = HAlign.Right;
            i += 1;

            // The keys GruppeNr and Navn must match properties of the bound debitor_group objects,
            // or the indexer throws.
            band.Columns["GruppeNr"].Header.Caption = "Nr";
            band.Columns["GruppeNr"].Width = 60;
            band.Columns["GruppeNr"].Header.VisiblePosition = i;
            band.Columns["GruppeNr"].Hidden = true;
            band.Columns["GruppeNr"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["GruppeNr"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["GruppeNr"].MaxLength = 60;
            band.Columns["GruppeNr"].MinLength = 60;
            i += 1;

            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 200;
            band.Columns["Navn"].Header.VisiblePosition = i;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(grid_item_customer_groups, true, true, true, false, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn);
        }

        /// <summary>
        /// Handles clicks in the customer-group grid the same way as the item-statistics grid:
        /// ClickRow on the active row, then a repaint.
        /// </summary>
        private void grid_item_customer_groups_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (grid_item_customer_groups.ActiveRow != null && grid_item_customer_groups.ActiveRow.Index != -1)
                {
                    UltraGrid grid = (UltraGrid)sender;
                    Infragistics.Win.UIElement element = grid.DisplayLayout.UIElement.LastElementEntered;
                    UltraGridCell c = element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
                    if (element is Infragistics.Win.CheckIndicatorUIElement || (c != null && c.Column.Key == "MakeThis"))
                    {
                        #region FakPrompt_5ProductGroupList_Grid_MouseDown
                        if (c != null)
                        {
                            ClickRow(grid_item_customer_groups.ActiveRow);
                            grid_item_customer_groups.Refresh();
                        }
                        #endregion
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

    }
}
