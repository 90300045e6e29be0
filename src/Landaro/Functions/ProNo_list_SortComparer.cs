using System;
using System.Collections;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Functions
{
    /// <summary>
    /// Sorts grid cells by the product number of their rows.
    /// </summary>
    internal class ProNo_list_SortComparer : IComparer
    {
        /// <summary>
        /// Cells are compared by the Vare_nr value of their rows, so the sorted column's own value
        /// is ignored.
        /// </summary>
        int System.Collections.IComparer.Compare(Object x, Object y)
        {
            UltraGridCell _x = (UltraGridCell)x;
            UltraGridCell _y = (UltraGridCell)y;

            // get rows
            UltraGridRow row_x = _x.Row;
            UltraGridRow row_y = _y.Row;

            // get values for x and y row and compare
            object val_x = row_x.Cells["Vare_nr"].Value;
            object val_y = row_y.Cells["Vare_nr"].Value;

            // Convert.ToString turns a null value into an empty string, so rows without a number
            // sort first.
            string aa = Convert.ToString(val_x);
            string bb = Convert.ToString(val_y);

            // Ordinal rules are not used, so "10" sorts before "9" as text, not as a number.
            return aa.CompareTo(bb);
            
        } // end Compare(Object, Object)
    } // end ProNo_list_SortComparer
}
