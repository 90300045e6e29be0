/*
 * Configures Infragistics UltraGrid controls and stores their layouts. Most
 * set_grid_override_settings overloads first call the overload whose parameters all have defaults,
 * which sets row selectors, the focus frame draw filter and the styles. They then overwrite single
 * Override properties, so the later assignment wins; a few overloads assign properties directly
 * without that base call. Layouts travel as bytes: get_displaylayout serialises DisplayLayout, the
 * upd and force methods hand those bytes to DBGridLayoutFunc keyed by form name and grid name, and
 * the sel methods load them back. set_grid_column_default_settings hides every band column and
 * then offers or shows only the listed keys.
 */
namespace Landaro.Functions
{
    using System;
    using System.IO;
    using System.Linq;

    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win;
    using System.Windows.Forms;
    using System.Drawing;

    using Landaro.DAL;
    using Landaro.Utilities;


    /// <summary>
    /// Static, so the methods with this on their first parameter are extension methods on
    /// UltraGrid, UltraGridBase or UltraCombo; the others must be called as ultragrid.method(...).
    /// </summary>
    public static class ultragrid
    {
        /// <summary>
        /// Line-grid settings: editing, sorting, row moving, row numbers, fit and click action;
        /// max_rows, max_row_height and max_group_bys of 0 or null leave the grid's own limits.
        /// </summary>
        public static void set_grid_override_settings(this UltraGrid ultra_grid, bool respect_right_left, bool enable_hand_cursor, bool automate_editing, bool grid_sortable,
            int max_row_height, Nullable<AutoFitStyle> auto_fit_style, Nullable<CellClickAction> cell_click_action, Nullable<SelectType> select_type,
            RowSelectorNumberStyle row_selector_number_style, int max_rows, bool allow_rows_to_move, GridNumberColorStyle number_color_style, Nullable<int> max_group_bys)
        {
            UltraGridLayout layout = ultra_grid.DisplayLayout;
            // With respect_right_left false the grid is forced left-to-right; true keeps whatever
            // RightToLeft value the grid already had.
            ultra_grid.RightToLeft = respect_right_left ? ultra_grid.RightToLeft : RightToLeft.No;
            // Only switches the hand cursor on; false leaves the cursor as it was rather than
            // resetting it.
            if (enable_hand_cursor)
                ultra_grid.Cursor = Cursors.Hand;
            // The flag is inverted: automate_editing true makes the cells read-only, false allows
            // updates.
            layout.Override.AllowUpdate = automate_editing ? DefaultableBoolean.False : DefaultableBoolean.True;
            layout.Override.HeaderClickAction = grid_sortable ? HeaderClickAction.SortMulti : HeaderClickAction.Select;
            // Only the sign of max_row_height is used and no height is assigned: 30 gives Fixed
            // sizing, 0 or -1 gives Default.
            layout.Override.RowSizing = max_row_height > 0 ? RowSizing.Fixed : RowSizing.Default;
            // Null fit and click action fall back to ResizeAllColumns and RowSelect, the same
            // fallbacks the defaults overload uses.
            layout.AutoFitStyle = auto_fit_style ?? AutoFitStyle.ResizeAllColumns;
            layout.Override.CellClickAction = cell_click_action ?? CellClickAction.RowSelect;
            // A null select_type leaves the row selection type the grid already has.
            if (select_type.HasValue)
                layout.Override.SelectTypeRow = select_type.Value;
            layout.Override.RowSelectorNumberStyle = row_selector_number_style;
            // allow_rows_to_move decides whether columns can be dragged within their band.
            layout.Override.AllowColMoving = allow_rows_to_move ? AllowColMoving.WithinBand : AllowColMoving.NotAllowed;
            // Only an explicit 0 turns group-by off; null or any other number, such as 3, leaves
            // Default.
            layout.Override.AllowGroupBy = (max_group_bys.HasValue && max_group_bys.Value == 0) ? DefaultableBoolean.False : DefaultableBoolean.Default;
        }

        /// <summary>
        /// List-grid settings: data error display, filtering, copying, fit and click action.
        /// </summary>
        public static void set_grid_override_settings(this UltraGrid ultra_grid, bool DataErrorDisplay, bool ShowFilterInFindDialog, bool Copiable, bool Filterable,
            Nullable<AutoFitStyle> autofitstyle, CellClickAction CellClickAction)
        {
            UltraGridLayout layout = ultra_grid.DisplayLayout;
            layout.Override.SupportDataErrorInfo = DataErrorDisplay ? SupportDataErrorInfo.RowsAndCells : SupportDataErrorInfo.None;
            // Row filtering is on if either flag is set, so ShowFilterInFindDialog alone also
            // enables it.
            layout.Override.AllowRowFiltering = (Filterable || ShowFilterInFindDialog) ? DefaultableBoolean.True : DefaultableBoolean.False;
            // Copiable gives extended cell selection so several cells can be marked for copying;
            // false returns the grid's default cell selection.
            layout.Override.SelectTypeCell = Copiable ? SelectType.Extended : SelectType.Default;
            layout.AutoFitStyle = autofitstyle ?? AutoFitStyle.ResizeAllColumns;
            // The parameter is not nullable, so the click action is always replaced.
            layout.Override.CellClickAction = CellClickAction;
        }



        /// <summary>
        /// Focuses the grid and moves into its filter row: with a column name into that column's
        /// filter cell, with null onto the filter row itself.
        /// </summary>
        public static void set_filter_focus(this UltraGrid ultra_grid, string column_name)
        {
            ultra_grid.Focus();
            UltraGridFilterRow filter_row = ultra_grid.Rows.FilterRow;

            // The filter row is used through its UltraGridRow base, so the same Cells member and
            // ActiveRow assignment apply.
            UltraGridRow row = filter_row as UltraGridRow;

            if (column_name != null && row.Cells.Exists(column_name))
            {
                UltraGridCell cell = row.Cells[column_name];

                ultra_grid.ActiveCell = cell;
                // NextCell is performed with shift and control both off, so the final active cell
                // is the one the grid navigates to from the named cell.
                ultra_grid.PerformAction(UltraGridAction.NextCell, false, false);
            }
            else if (column_name == null)
            {
                // Reached only for null; a name that is not among the filter row cells leaves the
                // grid with only the focus.
                ultra_grid.ActiveRow = row;
            }

        }

        public static void set_row_on_index(UltraGrid ultra_grid, int index)
        {
            ultra_grid.Focus();
            // Selection and the active row are cleared first, so no earlier row stays marked even
            // when the index turns out to be out of range.
            ultra_grid.Selected.Rows.Clear();
            ultra_grid.ActiveRow = null;

            // Example: with 5 rows, index 4 activates and selects the last row, while index 5
            // leaves nothing active or selected.
            if (ultra_grid.Rows.Count > index)
            {
                ultra_grid.Rows[index].Activate();
                ultra_grid.Rows[index].Selected = true;
            }
        }



        public static void upd_displaylayout(byte[] old_layout, UltraGrid ultra_grid, string Form_name)
        {
            byte[] empty = new byte[0];

            byte[] bytes = get_displaylayout(ultra_grid);

            // A null or empty old_layout means nothing is written, so a grid without a stored
            // layout gets none here; a stored layout that differs from the current bytes in even
            // one position is replaced. Use the force overload or force_upd_displaylayout to store
            // a first layout.
            if (old_layout != null && (!Enumerable.SequenceEqual(empty, old_layout) && !Enumerable.SequenceEqual(bytes, old_layout)))
                DBGridLayoutFunc.upd_GridLayout(bytes, Form_name, ultra_grid.Name);
        }

        public static void upd_displaylayout(byte[] old_layout, UltraGrid ultra_grid, string Form_name, bool force)
        {
            // force true skips both the comparison and the null and empty checks.
            if (force)
                force_upd_displaylayout(ultra_grid, Form_name);
            else
                upd_displaylayout(old_layout, ultra_grid, Form_name);
        }

        public static void force_upd_displaylayout(UltraGrid ultra_grid, string Form_name)
        {
            // Writes unconditionally, also when nothing changed and when no layout was stored
            // before.
            byte[] bytes = get_displaylayout(ultra_grid);
            DBGridLayoutFunc.upd_GridLayout(bytes, Form_name, ultra_grid.Name);

        }

        public static void del_displaylayout(string ultra_grid_name, string Form_name)
        {
            // The argument order here is grid name, then form name, the reverse of the order
            // sel_GridLayout and upd_GridLayout take.
            DBGridLayoutFunc.del_GridLayout(ultra_grid_name, Form_name);
        }

        /// <summary>
        /// Loads the layout stored for another grid (grid_name) of a form onto this grid.
        /// </summary>
        public static void sel_displaylayout(this UltraGridBase ultra_grid, string grid_name, string Form_name)
        {
            // Null or empty bytes leave the grid's current layout in place; otherwise all property
            // categories are loaded.
            byte[] bytes = DBGridLayoutFunc.sel_GridLayout(Form_name, grid_name);
            if (bytes != null && bytes.Length != 0)
                ultra_grid.DisplayLayout.Load(new MemoryStream(bytes), PropertyCategories.All);
        }

        public static void sel_displaylayout(this UltraGrid ultra_grid, string Form_name)
        {
            // This empty stream is never read; it is replaced below when stored bytes exist.
            MemoryStream stream = new MemoryStream();

            // The grid's own Name is the key, so renaming the control detaches it from its stored
            // layout.
            byte[] bytes = DBGridLayoutFunc.sel_GridLayout(Form_name, ultra_grid.Name);

            if (bytes != null && bytes.Length != 0)
            {
                stream = new MemoryStream(bytes);

                // Loading all categories can overwrite what the override methods set before, so
                // the call order decides which settings win.
                ultra_grid.DisplayLayout.Load(stream, PropertyCategories.All);
            }
        }


        /// <summary>
        /// A drop-down takes the layout stored for the grid ultra_grid_name of Form_name, so it
        /// shows its rows as that grid does.
        /// </summary>
        public static void sel_displaylayout(this UltraCombo ultra_combo, string ultra_grid_name, string Form_name)
        {
            // Null or empty bytes leave the drop-down's layout as it is.
            byte[] bytes = DBGridLayoutFunc.sel_GridLayout(Form_name, ultra_grid_name);

            if (bytes != null && bytes.Length != 0)
                ultra_combo.DisplayLayout.Load(new MemoryStream(bytes), PropertyCategories.All);
        }

        public static byte[] get_displaylayout(this UltraGrid ultra_grid)
        {
            MemoryStream stream = new MemoryStream();

            // All property categories are saved, matching the categories the sel methods load.
            ultra_grid.DisplayLayout.Save(stream, PropertyCategories.All);
            // ToArray copies the written bytes, so the result does not depend on the stream
            // afterwards.
            byte[] bytes = stream.ToArray();

            return bytes;
        }

        /// <summary>
        /// The base most other overloads start from; function and graphic switch two independent
        /// blocks, and with function false the auto_fit_style and cell_click_action arguments are
        /// not applied at all.
        /// </summary>
        public static void set_grid_override_settings(this UltraGrid ultra_grid, bool function = true, bool graphic = true, bool color_even_rows = true, bool column_chooser = false, Nullable<AutoFitStyle> auto_fit_style = null, Nullable<CellClickAction> cell_click_action = null)
        {
            // One style name shared by the header, the hot-tracked header and the row selector
            // header.
            string style_header = "color gray dark 1";

            if (function)
            {
                ultra_grid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
                ultra_grid.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

                // Single row selection is set here, so overloads that call this first must set
                // SelectTypeRow afterwards to change it.
                ultra_grid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
                ultra_grid.DisplayLayout.Override.RowSelectorStyle = HeaderStyle.Standard;

                // Width in pixels; the overload with a width argument replaces it only for values
                // above 0.
                ultra_grid.DisplayLayout.Override.RowSelectorWidth = 23;


                // Replaces any draw filter already on the grid, with a new Pen and filter on each
                // call. The offsets shrink the focus frame inside the element: a rectangle at
                // 10,20 of 100 by 18 is drawn at 11,21 of 97 by 15.
                ultra_grid.DrawFilter = new ActivationObjectDrawFilter(new Pen(Brushes.White, 1), 1, 1, -3, -3);

                if (column_chooser)
                {
                    // Customizer is reached through the static Resources class, so the customised
                    // tooltip applies to the column chooser buttons of every grid, not only this
                    // one.
                    Infragistics.Shared.ResourceCustomizer rc = Infragistics.Win.UltraWinGrid.Resources.Customizer;
                    rc.SetCustomizedString("ColumnChooserButtonToolTip", "Klik her for at vælge kolonner til listen");

                    // The button sits in the row selector header, which this block has just
                    // switched on.
                    ultra_grid.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButtonFixedSize;
                }
                else
                    ultra_grid.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.None;

                if (!auto_fit_style.HasValue)
                    ultra_grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                else
                    ultra_grid.DisplayLayout.AutoFitStyle = auto_fit_style.Value;

                if (!cell_click_action.HasValue)
                    ultra_grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
                else
                    ultra_grid.DisplayLayout.Override.CellClickAction = cell_click_action.Value;




            }

            if (graphic)
            {
                // The alternate row style is only applied; color_even_rows false does not clear
                // one set before.
                if (color_even_rows)
                    ultra_grid.DisplayLayout.Override.RowAlternateAppearance.StyleResourceName = "color gray light 1";

                ultra_grid.DisplayLayout.Override.HeaderAppearance.StyleResourceName = style_header;
                ultra_grid.DisplayLayout.Override.HotTrackHeaderAppearance.StyleResourceName = style_header;

                // The filter row and the active filter row share one style; the active filter cell
                // gets a different one.
                ultra_grid.DisplayLayout.Override.FilterRowAppearance.StyleResourceName = "Rainbow 01 White";
                ultra_grid.DisplayLayout.Override.FilterRowAppearanceActive.StyleResourceName = "Rainbow 01 White";
                ultra_grid.DisplayLayout.Override.FilterCellAppearanceActive.StyleResourceName = "Rainbow 09 Light Light Blue";


                ultra_grid.DisplayLayout.Override.CellPadding = 2;


                // Also set in the function block, so the alpha is UseAlphaLevel whenever either
                // block runs.
                ultra_grid.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
                ultra_grid.DisplayLayout.Override.RowSelectorHeaderAppearance.StyleResourceName = style_header;


                ultra_grid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Solid;
                ultra_grid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Solid;
                ultra_grid.DisplayLayout.Override.CellAppearance.StyleResourceName = "border gray dark";
                ultra_grid.DisplayLayout.Override.RowAppearance.StyleResourceName = "border gray dark";
                ultra_grid.DisplayLayout.Override.RowSelectorAppearance.StyleResourceName = "border gray dark";
            }

        }

        /// <summary>
        /// The override settings with fixed headers, the group-by box, column moving and header
        /// images as the caller asks.
        /// </summary>
        /// <summary>
        /// The standard settings, with adding, deleting and updating of rows in the grid turned on
        /// or off and the filter row shown or not.
        /// </summary>
        public static void set_grid_override_settings(this UltraGrid ultra_grid, bool _AllowAddNew, bool _AllowDelete, bool _AllowUpdate, bool _Filter, Nullable<AutoFitStyle> _AutoFit, Nullable<CellClickAction> _CellClickAction, Nullable<SelectType> _SelectTypeRow = null)
        {
            // _Filter is passed as function, so it switches the row selectors, the focus frame and
            // the use of the fit and click arguments, not a filter row; with _Filter false,
            // _AutoFit and _CellClickAction are ignored.
            set_grid_override_settings(ultra_grid, function: _Filter, auto_fit_style: _AutoFit, cell_click_action: _CellClickAction);
            // Set after the base call, so a given value replaces the Single row selection set
            // there.
            if (_SelectTypeRow.HasValue) ultra_grid.DisplayLayout.Override.SelectTypeRow = _SelectTypeRow.Value;
            // Adding places the template row at the bottom of the rows.
            ultra_grid.DisplayLayout.Override.AllowAddNew = _AllowAddNew ? AllowAddNew.TemplateOnBottom : AllowAddNew.No;
            ultra_grid.DisplayLayout.Override.AllowDelete = _AllowDelete ? DefaultableBoolean.True : DefaultableBoolean.False;
            ultra_grid.DisplayLayout.Override.AllowUpdate = _AllowUpdate ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        /// <summary>
        /// The grid defaults, then fixed headers, the rows numbered in their row selectors (the
        /// record count) and InitializeRow raised again for the rows already bound.
        /// InitializeRow is nullable so that calls with three plain booleans keep the defaults
        /// overload.
        /// </summary>
        public static void set_grid_override_settings(this UltraGrid ultra_grid, bool fixedheader, bool? InitializeRow, bool recordcount)
        {
            set_grid_override_settings(ultra_grid);
            ultra_grid.DisplayLayout.UseFixedHeaders = fixedheader;
            if (recordcount)
                ultra_grid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            // Only true refires InitializeRow; false and null skip it. Refiring lets InitializeRow
            // handlers, such as the negative-number colouring another overload adds, reach rows
            // that were bound before the handler existed.
            if (InitializeRow == true)
                ultra_grid.Rows.Refresh(RefreshRow.FireInitializeRow);
        }

        /// <summary>
        /// The grid defaults with the cell click action given, then row filtering and row
        /// selection turned on or off.
        /// </summary>
        public static void set_grid_override_settings(this UltraGrid ultra_grid, bool allow_row_filtering, bool row_select, Nullable<CellClickAction> cell_click_action)
        {
            set_grid_override_settings(ultra_grid, cell_click_action: cell_click_action);
            ultra_grid.DisplayLayout.Override.AllowRowFiltering = allow_row_filtering ? DefaultableBoolean.True : DefaultableBoolean.False;
            // row_select false gives SelectType.None, which also replaces the Single selection
            // from the defaults.
            ultra_grid.DisplayLayout.Override.SelectTypeRow = row_select ? SelectType.Single : SelectType.None;
        }

        /// <summary>
        /// The grid defaults with its auto fit (none when autoFit is false) and click action, then sorting by
        /// header clicks, the filter row and the row summaries turned on or off.
        /// </summary>
        public static void set_grid_override_settings(UltraGrid grid, bool headerClickAction, bool filterRow, bool statusbar, bool? autoFit, Nullable<AutoFitStyle> AutoFitStyle, Nullable<CellClickAction> UltraWinGrid_clickAction)
        {
            // autoFit false forces AutoFitStyle.None; true or null passes AutoFitStyle on, and a
            // null there becomes ResizeAllColumns in the defaults. The parameter named
            // AutoFitStyle hides the enum type, hence the full name.
            set_grid_override_settings(grid, auto_fit_style: autoFit == false ? Infragistics.Win.UltraWinGrid.AutoFitStyle.None : AutoFitStyle, cell_click_action: UltraWinGrid_clickAction);
            grid.DisplayLayout.Override.HeaderClickAction = headerClickAction ? HeaderClickAction.SortMulti : HeaderClickAction.Select;
            // false returns the grid's default filter UI rather than switching filtering off.
            grid.DisplayLayout.Override.FilterUIType = filterRow ? FilterUIType.FilterRow : FilterUIType.Default;
            grid.DisplayLayout.Override.AllowRowSummaries = statusbar ? AllowRowSummaries.True : AllowRowSummaries.False;
        }

        /// <summary>
        /// The grid defaults, then the filter row, the row summaries and editing turned on or off.
        /// </summary>
        public static void set_grid_override_settings(this UltraGrid ultra_grid, bool? filter_row, bool? area_sum, bool? no_edit)
        {
            set_grid_override_settings(ultra_grid);
            // Each null counts as false: filter_row null gives the default filter UI, area_sum
            // null no summaries and no_edit null an editable grid.
            ultra_grid.DisplayLayout.Override.FilterUIType = filter_row == true ? FilterUIType.FilterRow : FilterUIType.Default;
            ultra_grid.DisplayLayout.Override.AllowRowSummaries = area_sum == true ? AllowRowSummaries.True : AllowRowSummaries.False;
            ultra_grid.DisplayLayout.Override.AllowUpdate = no_edit == true ? DefaultableBoolean.False : DefaultableBoolean.True;
        }

        /// <summary>
        /// The grid defaults, then cell selection, column moving, adding and deleting rows, fit and click action as given.
        /// </summary>
        public static void set_grid_override_settings(this UltraGrid ultragrid, bool cell_selection, bool move_enabled, bool allow_add, bool allow_delete, AutoFitStyle auto_fit, CellClickAction cell_click)
        {
            set_grid_override_settings(ultragrid, auto_fit_style: auto_fit, cell_click_action: cell_click);
            // cell_selection false forbids selecting cells, unlike the list-grid overload, which
            // falls back to the default.
            ultragrid.DisplayLayout.Override.SelectTypeCell = cell_selection ? SelectType.Extended : SelectType.None;
            ultragrid.DisplayLayout.Override.AllowColMoving = move_enabled ? AllowColMoving.WithinBand : AllowColMoving.NotAllowed;
            ultragrid.DisplayLayout.Override.AllowAddNew = allow_add ? AllowAddNew.TemplateOnBottom : AllowAddNew.No;
            ultragrid.DisplayLayout.Override.AllowDelete = allow_delete ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        public static void set_grid_override_settings(this UltraGrid ultra_grid, bool fixedheaders, bool grouppBox, bool reOrdering, bool ShowImage, AutoFitStyle autofit)
        {
            // Only the fit is passed, so the click action becomes RowSelect from the defaults.
            set_grid_override_settings(ultra_grid, auto_fit_style: autofit);
            ultra_grid.DisplayLayout.UseFixedHeaders = fixedheaders;
            ultra_grid.DisplayLayout.GroupByBox.Hidden = !grouppBox;
            ultra_grid.DisplayLayout.Override.AllowColMoving = reOrdering ? AllowColMoving.WithinBand : AllowColMoving.NotAllowed;
            // ShowImage false keeps any header images but draws them fully transparent.
            ultra_grid.DisplayLayout.Override.HeaderAppearance.ImageAlpha = ShowImage ? Alpha.Opaque : Alpha.Transparent;
        }

        /// <summary>
        /// Every column starts hidden, excluded from the column chooser and at least 85 wide; only
        /// keys listed in the arrays are made choosable or visible. Key matching is exact and
        /// case-sensitive, and null arrays are not handled.
        /// </summary>
        /// <summary>
        /// As the three-array form; with show_default_columns false the shown list is not applied
        /// and every column starts hidden.
        /// </summary>
        public static void set_grid_column_default_settings(UltraGridBand b, string[] available_col_array, string[] default_shown_col_array, bool show_default_columns)
        {
            // With show_default_columns false an empty shown list is passed, while the available
            // keys still become choosable.
            set_grid_column_default_settings(b, available_col_array, show_default_columns ? default_shown_col_array : new string[0]);
        }

        /// <summary>
        /// As the four-argument form; decimal columns then take the amount format of the module.
        /// </summary>
        public static void set_grid_column_default_settings(UltraGridBand b, string[] available_col_array, string[] default_shown_col_array, bool show_default_columns, FromModul CameFrom)
        {
            // Runs after the visibility pass; every decimal column of the band is passed on,
            // hidden ones included.
            set_grid_column_default_settings(b, available_col_array, default_shown_col_array, show_default_columns);
            foreach (UltraGridColumn column in b.Columns)
                if (column.DataType == typeof(decimal)) GridValues.amount_2_decimal_column(column, false, CameFrom);
        }

        /// <summary>
        /// The three-flag form (filter row, row summaries), then the group-by box shown or hidden and
        /// the rows sized to their text or fixed.
        /// </summary>
        public static void set_grid_override_settings(this UltraGrid ultra_grid, bool showGroupByInfo, bool heightDynAdjust, bool? filter_row, bool? area_sum)
        {
            // no_edit is passed as null, so the grid stays editable.
            set_grid_override_settings(ultra_grid, filter_row, area_sum, null);
            ultra_grid.DisplayLayout.GroupByBox.Hidden = !showGroupByInfo;
            ultra_grid.DisplayLayout.Override.RowSizing = heightDynAdjust ? RowSizing.AutoFree : RowSizing.Fixed;
        }

        public static void set_grid_column_default_settings(UltraGridBand b, string[] available_col_array, string[] default_shown_col_array)
        {
            for (int i = 0; i <= b.Columns.Count - 1; i++)
            {
                // GridFilter.@default is assigned each column in turn, so after the loop it holds
                // the band's last column.
                GridFilter.@default = b.Columns[i];

                // set default values 
                b.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // Columns not named in either array keep these values: hidden, out of the chooser
                // and at least 85 wide.
                b.Columns[i].MinWidth = 85;
                b.Columns[i].Hidden = true;

                if (available_col_array.Any(b.Columns[i].Key.Equals))
                    b.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

                // The two lists are independent: a key that is shown but not in
                // available_col_array becomes visible yet stays out of the column chooser, so the
                // user cannot hide it there.
                if (default_shown_col_array.Any(b.Columns[i].Key.Equals))
                    b.Columns[i].Hidden = false;
            }
        }



        /// <summary>
        /// The override settings with filter and sort from the header, row selection, row numbers
        /// and the colour of negative numbers as the caller asks.
        /// </summary>
        public static void set_grid_override_settings(this UltraGrid gridElement, bool ignore_required, bool menu_Filter, bool menu_SortAsc, bool menu_SortDesc, int? width, Nullable<AutoFitStyle> autofitstyle, Nullable<CellClickAction> cellclickaction, Nullable<SelectType> rowselecttype = null, Nullable<RowSelectorNumberStyle> rowselectornumberstyle = null, int? fixedrowindicatationcount = 0, bool menuChooseColumns = false, GridNumberColorStyle GridNumberColorStyle = GridNumberColorStyle.NegativeRed, object appearance = null)
        {
            // Base call with function, graphic and alternate row colours on, and the column
            // chooser button only when menuChooseColumns is true.
            set_grid_override_settings(gridElement, true, true, true, menuChooseColumns, autofitstyle, cellclickaction);

            gridElement.DisplayLayout.Override.AllowRowFiltering = menu_Filter ? DefaultableBoolean.True : DefaultableBoolean.False;
            // Either sort flag enables multi-column sorting by header click, so the two flags are
            // not told apart.
            gridElement.DisplayLayout.Override.HeaderClickAction = (menu_SortAsc || menu_SortDesc) ? HeaderClickAction.SortMulti : HeaderClickAction.Select;
            // A null width is not above 0 either, so null and 0 both keep the 23 pixels from the
            // defaults.
            if (width > 0)
                gridElement.DisplayLayout.Override.RowSelectorWidth = width.Value;
            if (rowselecttype.HasValue)
                gridElement.DisplayLayout.Override.SelectTypeRow = rowselecttype.Value;
            if (rowselectornumberstyle.HasValue)
                gridElement.DisplayLayout.Override.RowSelectorNumberStyle = rowselectornumberstyle.Value;

            // Each call with NegativeRed subscribes another handler, and nothing here removes it;
            // it runs for rows initialised after this point, so rows already bound need
            // InitializeRow refired.
            if (GridNumberColorStyle == GridNumberColorStyle.NegativeRed)
                gridElement.InitializeRow += (sender, e) =>
                {
                    foreach (UltraGridCell cell in e.Row.Cells)
                    {
                        // Only these numeric value types are coloured; text, dates and null cells
                        // keep their colour.
                        if (cell.Value is decimal || cell.Value is double || cell.Value is int || cell.Value is long || cell.Value is float)
                            cell.Appearance.ForeColor = Convert.ToDecimal(cell.Value) < 0 ? Color.Red : Color.Black;
                    }
                };
        }

        /// <summary>
        /// Row numbers, group-by box, row selectors, filter row, border, fit, click and selection
        /// of a list grid; negative numbers red when colorNumberStyle says so.
        /// </summary>
        public static void set_grid_override_settings(this UltraGrid gridElement, bool show_rownumbers, bool show_group_by_box, bool show_row_select_box, bool show_filter_edit, int border_style, AutoFitStyle auto_fit_option, CellClickAction cell_click_option, SelectType select_option, RowSelectorNumberStyle row_selector_style, GridNumberColorStyle colorNumberStyle)
        {
            // The argument types match the tab-key overload at the end of the class exactly, so
            // that overload runs: Tab goes to the next control, and show_filter_edit decides the
            // row selectors until the next lines replace them.
            set_grid_override_settings(gridElement, false, show_filter_edit, true, true, 0, auto_fit_option, cell_click_option, select_option,
                show_rownumbers ? row_selector_style : RowSelectorNumberStyle.None, 0, false, colorNumberStyle);
            gridElement.DisplayLayout.GroupByBox.Hidden = !show_group_by_box;
            // Row selectors are shown when either numbers or the select box are wanted, overriding
            // the value set by the call above.
            gridElement.DisplayLayout.Override.RowSelectors = (show_rownumbers || show_row_select_box) ? DefaultableBoolean.True : DefaultableBoolean.False;
            // The int is cast without a range check, so the caller must pass a
            // UIElementBorderStyle value.
            gridElement.DisplayLayout.BorderStyle = (UIElementBorderStyle)border_style;
        }

        /// <summary>
        /// Deleting, the add-new row, the filter row, row summaries (SummaryRow above 0), fit,
        /// click, selection, row numbers, sorting and number colours of an editable grid.
        /// </summary>
        public static void set_grid_override_settings(this UltraGrid grid, bool AllowDelete, bool AddNewBox_bool, bool RowFilterAction, bool FilterUIType, int SummaryRow, AutoFitStyle AutoFitStyle, CellClickAction CellClickAction, Nullable<SelectType> SelectTypeRow, RowSelectorNumberStyle RowSelect, int ExportExcel, bool SortColumns, GridNumberColorStyle NumberColoringStyle)
        {
            // The (int?) cast rules out the overloads with an int width, so this goes to the
            // header-menu overload: row filtering from RowFilterAction, sorting from SortColumns,
            // width 0 keeping 23 pixels and no column chooser button.
            set_grid_override_settings(grid, false, RowFilterAction, SortColumns, SortColumns, (int?)0, AutoFitStyle, CellClickAction, SelectTypeRow, RowSelect, 0, false, NumberColoringStyle);
            grid.DisplayLayout.Override.AllowDelete = AllowDelete ? DefaultableBoolean.True : DefaultableBoolean.False;
            grid.DisplayLayout.Override.AllowAddNew = AddNewBox_bool ? AllowAddNew.TemplateOnBottom : AllowAddNew.No;
            grid.DisplayLayout.Override.FilterUIType = FilterUIType ? Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow : Infragistics.Win.UltraWinGrid.FilterUIType.Default;
            // Example: SummaryRow 1 turns summaries on, while 0 or -1 turns them off.
            grid.DisplayLayout.Override.AllowRowSummaries = SummaryRow > 0 ? AllowRowSummaries.True : AllowRowSummaries.False;
        }

        public static void set_grid_column_default_settings(UltraGridBand grid_band, System.Collections.Generic.IEnumerable<string> gridcolumnwidth, System.Collections.Generic.IEnumerable<string> defaultshow)
        {
            // ToArray copies both sequences; a null sequence throws ArgumentNullException before
            // any column is touched.
            set_grid_column_default_settings(grid_band, gridcolumnwidth.ToArray(), defaultshow.ToArray());
        }

        /// <summary>
        /// Sets only these five properties directly, without the defaults, so every other grid
        /// setting stays as it was.
        /// </summary>
        public static void set_grid_override_settings(this UltraGrid grid_notes, bool borderStyle, bool rowSelectors, bool filterHide, bool aRow, CellClickAction cellClickAction)
        {
            grid_notes.DisplayLayout.BorderStyle = borderStyle ? UIElementBorderStyle.Solid : UIElementBorderStyle.None;
            grid_notes.DisplayLayout.Override.RowSelectors = rowSelectors ? DefaultableBoolean.True : DefaultableBoolean.False;
            // filterHide is inverted: true switches row filtering off.
            grid_notes.DisplayLayout.Override.AllowRowFiltering = filterHide ? DefaultableBoolean.False : DefaultableBoolean.True;
            grid_notes.DisplayLayout.Override.AllowAddNew = aRow ? AllowAddNew.TemplateOnBottom : AllowAddNew.No;
            grid_notes.DisplayLayout.Override.CellClickAction = cellClickAction;
        }
        /// <summary>
        /// Tab keys, row selectors, fit, click, selection and row numbers of a grid; the other
        /// arguments only touch its look.
        /// </summary>
        public static void set_grid_override_settings(this UltraGrid ultra_grid, bool TabKeyNavigation, bool RowSelectorsAsTabStops, bool RowSelectorsAllowEdit, bool HotTrackingOn, int ColumnMinWidth,
            AutoFitStyle ColAutoFitAs, CellClickAction cellClickAction, SelectType RowSelectType, RowSelectorNumberStyle RowSelectorNumberStyle, int HeaderTextSize, bool AlternateRowShading, GridNumberColorStyle GridNumberColor)
        {
            // Assigns directly, without the defaults base call.
            UltraGridLayout layout = ultra_grid.DisplayLayout;
            // TabKeyNavigation false makes Tab leave the grid for the next control.
            layout.TabNavigation = TabKeyNavigation ? TabNavigation.NextCell : TabNavigation.NextControl;
            layout.AutoFitStyle = ColAutoFitAs;
            layout.Override.CellClickAction = cellClickAction;
            layout.Override.SelectTypeRow = RowSelectType;
            layout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle;
            // RowSelectorsAsTabStops decides whether row selectors show; false gives Default, not
            // False.
            layout.Override.RowSelectors = RowSelectorsAsTabStops ? DefaultableBoolean.True : DefaultableBoolean.Default;
        }
    }


}
