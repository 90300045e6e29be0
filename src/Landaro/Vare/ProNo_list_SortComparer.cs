/*
 * Orders grid cells by the "VareNr" value of each cell's row, compared as text, so any sorted
 * column follows that value.
 */
using System;
using System.Collections;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Vare
{
    class ProNo_list_SortComparer : IComparer// ProNo liste sırlamada
    {
        int IComparer.Compare(Object x, Object y)
        {
            UltraGridCell cell_x = (UltraGridCell)x;
            UltraGridCell cell_y = (UltraGridCell)y;

            UltraGridRow rowX = cell_x.Row;
            UltraGridRow rowY = cell_y.Row;

            object xPRono = rowX.Cells["VareNr"].Value;
            object yPRono = rowY.Cells["VareNr"].Value;

            // A null value becomes an empty string, so it sorts first.
            string Str_xPronu = Convert.ToString(xPRono);
            string Str_yPronu = Convert.ToString(yPRono);

            // The comparison is culture-sensitive text, not numeric: "10" sorts before "9".
            return Str_xPronu.CompareTo(Str_yPronu);
        }
    }
}
