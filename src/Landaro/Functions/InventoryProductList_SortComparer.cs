/*
 * Orders grid cells by the text of the "Vare_nr" cell in each cell's row, whichever column the
 * compared cells belong to.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections;
using System.Collections.Generic;
using UltraGridPrintDocument = Infragistics.Win.UltraWinGrid.UltraGridPrintDocument;
using System.Windows.Forms;

namespace Landaro.Functions
{
    class InventoryProductList_SortComparer : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            UltraGridCell cellX = (UltraGridCell)x;
            UltraGridCell cellY = (UltraGridCell)y;
            UltraGridRow rowX = cellX.Row;
            UltraGridRow rowY = cellY.Row;
            // Reads from the row, not the passed cell, so any column sorted with this comparer
            // follows Vare_nr order; null becomes an empty string.
            object cellValueX = rowX.Cells["Vare_nr"].Value;
            object cellValueY = rowY.Cells["Vare_nr"].Value;
            string cellStringX = Convert.ToString(cellValueX);
            string cellStringY = Convert.ToString(cellValueY);
            // The comparison is culture-aware and textual, so "10" sorts before "9".
            return cellStringX.CompareTo(cellStringY);
        }
    }
}
