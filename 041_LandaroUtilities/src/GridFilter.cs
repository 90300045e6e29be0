using Infragistics.Win.UltraWinGrid;

namespace Landaro.Utilities
{
    /// <summary>
    /// Sets up filtering for read-only list grids.
    /// </summary>
    public class GridFilter
    {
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

        public static void clear_all_filters(UltraGrid _grid)
        {
            foreach (UltraGridBand band in _grid.DisplayLayout.Bands)
            {
                band.ColumnFilters.ClearAllFilters();
            }
        }
    }
}
