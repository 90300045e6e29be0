/*
 * Blocks leaving a grid cell whose changed value fails validation, putting selection back on that
 * cell with its text selected. Any exception is logged instead of passed on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;

using Landaro.Utilities;
using static Landaro.Utilities.GridFunction;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        private void GridLines_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            try
            {
                // The cell is captured before validation runs, so the same cell can be reselected
                // afterwards.
                UltraGridCell cell = GridLines.ActiveCell;
                if (!validate_cell_if_changed(true))
                {
                    // Cancelling keeps the grid from moving activation away.
                    e.Cancel = true;
                    Utilities.GridFunction.select_cell(GridLines, cell, false);
                    GridLines.ActiveCell.SelectAll();
                }
            }
            catch (Exception exp)
            {
                // Slashes and spaces in the timestamp become underscores and colons are dropped.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs GridLines_BeforeCellDeactivate(#FULL)", exp, "");
            }

        }
    }
}
