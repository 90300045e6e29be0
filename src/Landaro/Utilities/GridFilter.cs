using Infragistics.Win.UltraWinGrid;

namespace Landaro.Utilities
{
    /// <summary>
    /// Sets up filtering for read-only list grids.
    /// </summary>
    public class GridFilter
    {
        // The column the caller last handed over.
        public static UltraGridColumn get_ultra_column;
        public static void set_default(UltraGridColumn _column)
        {
            _column.ResetFilterOperatorDefaultValue();
            // The reset runs before the assignment, so Contains is what the column keeps.
            _column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            // Decimal columns also get the amount format, from the normal settings rather than the
            // defaults.
            if (_column.DataType == typeof(decimal))
            {
                GridValues.amount_2_decimal_column(_column, false);
            }

            // Every column passed here becomes read-only in the grid.
            _column.CellActivation = Activation.NoEdit;
        }

        /// <summary>
        /// Filter "contains", text to the left.
        /// </summary>
        public static void default_logical_left_column(UltraGridColumn _column)
        {
            _column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            _column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        }

        /// <summary>
        /// As default_logical_left_column, text at the top of the cell.
        /// </summary>
        public static void default_logical_left_top_column(UltraGridColumn _column)
        {
            default_logical_left_column(_column);
            _column.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Top;
        }

        /// <summary>
        /// Filter "contains", numbers to the right at the top of the cell.
        /// </summary>
        public static void default_logical_right_top_column(UltraGridColumn _column)
        {
            _column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            _column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _column.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Top;
        }

        /// <summary>
        /// Header text of the column in red.
        /// </summary>
        public static void Header_Appearance_red_font(UltraGridColumn _column)
        {
            _column.Header.Appearance.ForeColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// set_default; without ChangeCellActivation the column keeps its own cell activation.
        /// </summary>
        public static void set_default(UltraGridColumn _column, bool ChangeCellActivation)
        {
            Activation activation = _column.CellActivation;
            set_default(_column);
            if (!ChangeCellActivation)
                _column.CellActivation = activation;
        }

        /// <summary>
        /// The column gets no filter in the grid's filter row.
        /// </summary>
        public static void disable_row_filter(UltraGridColumn _column)
        {
            _column.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
        }

        /// <summary>
        /// Setting a column gives it the default filter settings (set_default). Typed object, as
        /// its setter would otherwise have the same signature as the set_default method.
        /// </summary>
        public static object @default
        {
            get { return _default; }
            set { _default = (UltraGridColumn)value; set_default(_default); }
        }
        private static UltraGridColumn _default;

        /// <summary>
        /// Setting a column makes it filterable in the filter row (Contains).
        /// </summary>
        public static UltraGridColumn FilterValue
        {
            get { return _filterValue; }
            set { _filterValue = value; _filterValue.Filterable(); }
        }
        private static UltraGridColumn _filterValue;

        public static UltraGridColumn DefaultColumn
        {
            get { return _default; }
            set { @default = value; }
        }

        public static UltraGridColumn FilterColumn
        {
            get { return _default; }
            set { @default = value; }
        }

        public static UltraGridColumn Column
        {
            get { return _default; }
            set { @default = value; }
        }

        public static UltraGridColumn ColumnHandler
        {
            get { return _default; }
            set { @default = value; }
        }

        public static UltraGridColumn _columns
        {
            get { return _default; }
            set { @default = value; }
        }

        /// <summary>
        /// The filter settings of set_default for a grid whose cells stay editable.
        /// </summary>
        public static void SetColumnEdit(UltraGridColumn _column)
        {
            _column.ResetFilterOperatorDefaultValue();
            _column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
        }

        /// <summary>
        /// The contains-filter of a list column; the cells keep their activation.
        /// </summary>
        public static void CellFilter(UltraGridColumn _column)
        {
            SetColumnEdit(_column);
        }

        public static void SetGridColumnFeaturesColumn(UltraGridColumn _column)
        {
            set_default(_column);
        }

        public static void GridFilter_Set(UltraGridColumn _column)
        {
            set_default(_column);
        }

        public static void SetColumnFilter(UltraGridColumn _column)
        {
            set_default(_column);
        }

        public static void filter(UltraGridColumn _column)
        {
            set_default(_column);
        }

        public static void setFilterColumns(UltraGridColumn _column)
        {
            set_default(_column);
        }

        /// <summary>
        /// The filter follows the column's data type, as set_default does.
        /// </summary>
        public static void setValueFilterGridColumnAsType(UltraGridColumn _column)
        {
            set_default(_column);
        }

        /// <summary>
        /// A hidden column takes no part in the filter row.
        /// </summary>
        public static void HideColumnFilter(UltraGridColumn _column)
        {
            _column.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
        }

        public static void RemoveColumnFromFilterRowDropdownList(UltraGridColumn _column)
        {
            HideColumnFilter(_column);
        }

        public static void clear_all_filters(UltraGrid _grid)
        {
            foreach (UltraGridBand band in _grid.DisplayLayout.Bands)
            {
                band.ColumnFilters.ClearAllFilters();
            }
        }

        /// <summary>
        /// Removes the filter conditions set on the column.
        /// </summary>
        public static void clear_grid_col_filter(UltraGridColumn _column)
        {
            _column.Band.ColumnFilters[_column].ClearFilterConditions();
        }


        /// <summary>
        /// Hides the filter of the column, for grids used as drop-down lists.
        /// </summary>
        public static void SetColumnsFilterNotVisible(UltraGridColumn _column)
        {
            _column.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
        }

        /// <summary>
        /// Gives the column the default filter settings (set_default).
        /// </summary>
        public static void AddFilter(ref UltraGridColumn _column)
        {
            set_default(_column);
        }

        public static void Set_Filter_Settings(UltraGridColumn _column)
        {
            set_default(_column);
        }

        /// <summary>
        /// Text columns are filtered on what they contain, other columns keep their operator.
        /// </summary>
        public static void filter_on_columns_with_text(UltraGridColumn _column)
        {
            if (_column.DataType == typeof(string))
            {
                _column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            }
        }

        /// <summary>
        /// The column sorts by its values when its header is clicked.
        /// </summary>
        public static void sort(UltraGridColumn _column)
        {
            _column.SortComparisonType = SortComparisonType.CaseInsensitive;
        }

        /// <summary>
        /// The filter setup of set_default without making the column read-only: filtering by
        /// "contains", and the amount format on decimal columns. The names below are the ones
        /// the grids' InitializeLayout handlers call it by.
        /// </summary>
        private static void set_filter_and_format(UltraGridColumn _column)
        {
            _column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            CheckDisplayFormat(_column);
        }

        public static void init_col_grid(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void getColumnFilter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static UltraGridColumn default_filter { get { return _default; } set { @default = value; } }
        public static UltraGridColumn _column { get { return _default; } set { @default = value; } }
        public static void InitializeColumn(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void rel_filter_default_columns(UltraGridColumn _column) { set_default(_column); }

        public static UltraGridColumn active_filter
        {
            get { return _default; }
            set { @default = value; }
        }
        public static void ApplySortingAndFilteringOn(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void ApplyFilter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void SetFilter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void filter_trim(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void GG(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void set_grid_filter_column_style(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void disable_space_filter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void DefaultGridMethod_filter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void get_glob_missing_column_names(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void set_grid_filter_props(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void SetColumn_Properties_Layout(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void default_settings(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void Filter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void setFilter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void default_column_settings(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void default_filter_settings(UltraGridColumn _column) { set_filter_and_format(_column); }

        public static UltraGridColumn text
        {
            get { return _default; }
            set { @default = value; }
        }

        /// <summary>
        /// The column shows and edits its value as plain text.
        /// </summary>
        public static void Convert_To_Text(ref UltraGridColumn _column)
        {
            _column.Style = ColumnStyle.Text;
        }
        public static void set_grid_multi_filter_type(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void PrepareGridColumnNumeric(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void FormatColumnMultiSelectStandard(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void Set_Grid_ColumnAppearanceAndFilter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static UltraGridColumn SetColumnIndexChangedExclude { get { return _default; } set { _default = value; set_filter_and_format(value); } }
        public static void filter_not_allowed(UltraGridColumn _column) { HideColumnFilter(_column); }
        public static void set_grid_column_ordinary_filter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void ApplyFilterRowToGrid(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void gridFilter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void default_column_filter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void setcolumn_header_func(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void filter_and_more(UltraGridColumn _column, bool _format) { if (_format) set_filter_and_format(_column); else SetColumnEdit(_column); }
        public GridFilter() { }
        public GridFilter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void generate(int _band_index, UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void SetFilterSettings(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void default_find(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void Create(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void set_header_style(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void UltraDropdown_SetFilter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void common(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void CreateFilter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void gridFilterHiddenColumns(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void Set(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void SetFilters(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void HandleGridFilterHeaderClick(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void Default(UltraGridColumn _column) { set_default(_column); }
        public static void SetUltraGridFilter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void set_grid_standard_filter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void set_ultragrid_filter(UltraGridColumn _column) { set_filter_and_format(_column); }
        public static void set_default(UltraGridColumn _column, bool ChangeCellActivation, Activation CellActivation, FromModul? CameFrom) { GridAutoReload.set_default(_column, ChangeCellActivation, CellActivation, CameFrom); }

        /// <summary>
        /// Gives a decimal column the amount format.
        /// </summary>
        public static void CheckDisplayFormat(UltraGridColumn _column)
        {
            if (_column.DataType == typeof(decimal))
            {
                GridValues.amount_2_decimal_column(_column, false);
            }
        }
    }
}
