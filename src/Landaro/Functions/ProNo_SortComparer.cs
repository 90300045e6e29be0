/*
 * Orders grid cells by the text of the Vare_nr cell in each cell's row rather than by the cell's
 * own value.
 */
using System;
using System.Collections;

using Infragistics.Win.UltraWinGrid;

namespace Landaro.Functions
{
    class ProNo_SortComparer : IComparer
    {
        // Sorts rows by Vare_nr as text
        int IComparer.Compare(Object x, Object y)
        {
            UltraGridCell c1 = (UltraGridCell)x;
            UltraGridCell c2 = (UltraGridCell)y;

            UltraGridRow row1 = c1.Row;
            UltraGridRow row2 = c2.Row;

            Object v1 = row1.Cells["Vare_nr"].Value;
            Object v2 = row2.Cells["Vare_nr"].Value;
            // Convert.ToString turns null and DBNull into empty strings, so CompareTo never
            // receives null.
            String s1 = Convert.ToString(v1);
            String s2 = Convert.ToString(v2);

            return s1.CompareTo(s2);
        }
    }
}
