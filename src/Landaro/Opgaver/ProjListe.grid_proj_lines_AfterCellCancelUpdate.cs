/*
 * Responds to a cancelled cell edit in the project lines grid by cancelling the pending line
 * changes through a shared database helper, clearing the grid's column filters and then restoring
 * a row selection. If the grid has no rows, Insert_proj_line is called and _moreRows becomes
 * false; otherwise _moreRows is set true. The active row's index is read before the selection is
 * reset, so that same row can be activated again, or else the last row.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Utilities;


namespace Landaro.Opgaver
{
    public partial class ProjListe : Form
    {
        #region Events

        private void grid_proj_lines_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            // A value of -1 means no row was active, so the last row is chosen instead.
            int _activateRow = -1;

            // cancel and delete
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel",
                _bsLines_proj,
                _ds_proj,
                "PROJLIN_TMP",
                1,
                true,
                "Id"
            );

            // clear filter
            grid_proj_lines.PerformAction(UltraGridAction.ColumnFilterClear);

            if (grid_proj_lines.Rows.Count == 0)
            {
                Insert_proj_line();
                _moreRows = false;
            }
            else
            {
                if (_moreRows == false)
                {
                    _moreRows = true;
                }
            }

            if (grid_proj_lines.ActiveRow != null)
            {
                _activateRow = grid_proj_lines.ActiveRow.Index;
            }

            // Deactivate the active row
            grid_proj_lines.ActiveRow = null;

            // Deselect all selected rows
            grid_proj_lines.Selected.Rows.Clear();

            try
            {
                // Select the previous row after delete
                if (_activateRow != -1)
                {
                    // If the saved index no longer exists in the grid, the resulting exception is
                    // caught and logged below.
                    grid_proj_lines.Rows[_activateRow].Activate();
                    grid_proj_lines.ActiveRow.Selected = true;
                }
                else
                {
                    if (grid_proj_lines.Rows.Count > 0)
                    {
                        // For example, with 5 rows the row at index 4 is activated.
                        grid_proj_lines.Rows[grid_proj_lines.Rows.Count - 1].Activate();
                        grid_proj_lines.ActiveRow.Selected = true;
                    }
                }
            }
            catch (Exception exc)
            {
                // The timestamp has "/" and spaces replaced with "_" and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs grid_proj_lines_AfterCellCancelUpdate (#ActivateRow)", exc, "");
            }
        }
        #endregion
    }
}
