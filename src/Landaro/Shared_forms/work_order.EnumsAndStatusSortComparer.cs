/*
 * Holds enums nested in the work_order form and a comparer that orders grid cells by the integer
 * in their row's StatusSort column instead of by the cells' own values, so any column can sort by
 * status.
 */
using System;
using System.Collections;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    public partial class work_order : System.Windows.Forms.Form
    {

        //cal_line_appraoch enum
        public enum cal_line_approach
        {
            total = 0,
            avance = 1,
            discounts = 2
        }

        public enum SearchContentEnum
        {
            /// <summary>AnyPartOfField</summary>
            AnyPartOfField = 0,
            /// <summary>WholeField</summary>
            WholeField = 1,
            /// <summary>StartOfField</summary>
            StartOfField = 2,
        }

        public enum SearchDirectionEnum
        {
            /// <summary>Down</summary>
            Down = 0,

            /// <summary>Up</summary>
            Up = 1,

            /// <summary>All</summary>
            All = 2,
        }

    }

    //Satus Sort Algorithm
    internal class StatusSortComparer_wo : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            // Both arguments are cast directly, so the comparer only suits UltraGridCell objects.
            UltraGridCell cellX = (UltraGridCell)x;
            UltraGridCell cellY = (UltraGridCell)y;

            UltraGridRow rowX = cellX.Row;
            UltraGridRow rowY = cellY.Row;
            Object statusX = rowX.Cells["StatusSort"].Value;
            Object statusY = rowY.Cells["StatusSort"].Value;
            int numericStatusX = 0;
            // TryParse leaves 0 when the value is null or not numeric, so such rows sort as status
            // 0; for example "3" against "abc" compares 3 with 0 and gives a positive result.
            Int32.TryParse(Convert.ToString(statusX), out numericStatusX);
            int numericStatusY = 0;
            Int32.TryParse(Convert.ToString(statusY), out numericStatusY);
            // Lower status numbers sort first, and equal numbers return 0.
            return numericStatusX.CompareTo(numericStatusY);
        }
    }

}
