/*
 * Sorts grid cells by the integer value of their row's OrdreStatus_id rather than by the cell's
 * own value, so a column using this comparer orders its rows by status.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinMaskedEdit;
using Landaro.Functions;

namespace Landaro.Kob
{
    #region StatusSortComparer
    class StatusSortComparer : IComparer
    {
        int IComparer.Compare(Object x, Object y)
        {
            // Throws InvalidCastException if given anything other than grid cells.
            UltraGridCell cell1 = (UltraGridCell)x;
            UltraGridCell cell2 = (UltraGridCell)y;

            UltraGridRow row1 = cell1.Row;
            UltraGridRow row2 = cell2.Row;

            Object cellValue1 = row1.Cells["OrdreStatus_id"].Value;
            Object cellValue2 = row2.Cells["OrdreStatus_id"].Value;

            int iStatus1, iStatus2;

            // A value that fails to parse, such as null, DBNull or non-numeric text, leaves the
            // status at 0, so such rows sort with status 0; numbers compare numerically, so 3
            // sorts before 12.
            int.TryParse(Convert.ToString(cellValue1), out iStatus1);
            int.TryParse(Convert.ToString(cellValue2), out iStatus2);

            return (iStatus1.CompareTo(iStatus2));
        }

    }
    #endregion StatusSortComparer
}
