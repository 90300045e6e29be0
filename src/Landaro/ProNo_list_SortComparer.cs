/*
 * Orders UltraWinGrid cells by the Vare_nr value in each cell's row rather than by the cells' own
 * values, comparing those values as text.
 */
namespace Landaro
{
    using System;
    using System.Collections;

    internal class ProNo_list_SortComparer : IComparer
    {
        // Methods
        int IComparer.Compare(object x, object y)
        {
            // Both arguments must be grid cells; any other object makes the cast throw.
            Infragistics.Win.UltraWinGrid.UltraGridCell uCell1 = (Infragistics.Win.UltraWinGrid.UltraGridCell)x;
            Infragistics.Win.UltraWinGrid.UltraGridCell uCell2 = (Infragistics.Win.UltraWinGrid.UltraGridCell)y;
            Infragistics.Win.UltraWinGrid.UltraGridRow x1 = uCell1.Row;
            Infragistics.Win.UltraWinGrid.UltraGridRow y1 = uCell2.Row;
            object xVal = x1.Cells["Vare_nr"].Value;
            object yVal = y1.Cells["Vare_nr"].Value;
            string xString = Convert.ToString(xVal);
            string yString = Convert.ToString(yVal);
            // The comparison is culture-sensitive and textual, so "10" sorts before "9".
            return xString.CompareTo(yString);
        }
    }

}
