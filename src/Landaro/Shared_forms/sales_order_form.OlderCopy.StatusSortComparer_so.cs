/*
 * Adds sales order form helpers that match a key to the current cell's column and a grid row to
 * the first line list entry, plus a comparer that orders grid cells by their row's OrdreStatus_id
 * as a whole number.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        #region private functions

        /// <summary>
        /// Uses ordinal string equality, and _current_cell must be set or this throws.
        /// </summary>
        private bool IsCurrentColumnKey(string x)
        {
            bool retval = false;
            if (x == _current_cell.Column.Key)
            {
                retval = true;
            }
            return retval;
        }

        private bool IsCurrentCellColumnKey(string x)
        {
            bool retval = false;
            if (x == _current_cell.Column.Key)
            {
                retval = true;
            }
            return retval;
        }

        private bool IsFirstLineRow(UltraGridRow r)
        {
            // Needs a non-empty _line_list and a non-null LinieNr cell value, and it compares both
            // sides as text, so their types need not match.
            return r.Cells["LinieNr"].Value.ToString() == _line_list[0].LinieNr.ToString();
        }

        #endregion
    }

    internal class StatusSortComparer_so : System.Collections.IComparer
    {
        int System.Collections.IComparer.Compare(object x, object y)
        {
            UltraGridCell cell = (Infragistics.Win.UltraWinGrid.UltraGridCell)x;
            UltraGridCell cell2 = (Infragistics.Win.UltraWinGrid.UltraGridCell)y;

            UltraGridRow row1 = cell.Row;
            UltraGridRow row2 = cell2.Row;

            object v1 = row1.Cells["OrdreStatus_id"].Value;
            object v2 = row2.Cells["OrdreStatus_id"].Value;

            int i1;
            int i2;
            // TryParse leaves zero when parsing fails, so null, empty or non-numeric statuses sort
            // with status 0, and "abc" against 0 compares equal.
            int.TryParse(Convert.ToString(v1), out i1);
            int.TryParse(Convert.ToString(v2), out i2);

            return i1.CompareTo(i2);
        }
    }
}
