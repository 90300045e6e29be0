using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Utilities
{
    /// <summary>
    /// Filter settings called on a grid column itself.
    /// </summary>
    public static class GridFilterExtensions
    {
        /// <summary>
        /// The column can be filtered in the filter row, with Contains as its default operator.
        /// </summary>
        public static void Filterable(this UltraGridColumn _column)
        {
            _column.AllowRowFiltering = DefaultableBoolean.True;
            _column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
        }

        /// <summary>
        /// The default filter settings (GridFilter.set_default), called on GridFilter.@default.
        /// </summary>
        public static void FilterCols(this object _default, UltraGridColumn _column)
        {
            GridFilter.set_default(_column);
        }
    }
}
