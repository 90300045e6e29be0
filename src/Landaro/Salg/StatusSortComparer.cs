/*
 * Orders grid rows by their numeric order status rather than by the sorted cell's own value: each
 * compared object is cast to a grid cell, and the comparison reads the OrdreStatus_id cell of that
 * cell's row.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

namespace Landaro.Salg
{
    class StatusSortComparer : IComparer
    {
        #region IComparer Members

        int IComparer.Compare(Object x, Object y)
        {
            UltraGridCell cell1 = (UltraGridCell)x;
            UltraGridCell cell2 = (UltraGridCell)y;

            UltraGridRow row1 = cell1.Row;
            UltraGridRow row2 = cell2.Row;

            object value1 = row1.Cells["OrdreStatus_id"].Value;
            object value2 = row2.Cells["OrdreStatus_id"].Value;

            int b1, b2;

            // TryParse leaves the result at 0 when parsing fails, so empty, null or non-numeric
            // statuses all sort together as 0, e.g. "abc" and "0" compare equal.
            int.TryParse(System.Convert.ToString(value1), out b1);
            int.TryParse(System.Convert.ToString(value2), out b2);

            return (b1.CompareTo(b2));
        }
        #endregion
    }
}
