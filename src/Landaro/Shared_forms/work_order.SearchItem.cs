/*
 * Implements the search action of the work order form, branching on which tab of mcTab is
 * selected. On the first tab it opens the work order search over dt_headers, looks up the chosen
 * id in grid_list and activates that row. When that row is filtered out or absent, it either
 * restores the earlier selection or rebinds the grid to ds_headers and looks the id up again. On
 * the second tab it loads the lines of the active header for the active company through an Entity
 * Framework context, lets the user pick one and activates the matching row in grid_lines. Any
 * other tab sends the form back to the first tab and calls remove_tmp_row and then
 * UdLaesBilag(false); exceptions in both row-locating blocks are swallowed, so a failed lookup
 * leaves the grids as far as the steps already done.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Functions;
using Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {
        #region privat

        /// <summary>
        /// Takes no input and returns nothing; all effects go through mcTab, grid_list, grid_lines
        /// and the search dialogs. Both grids need an "id" column in their band, because every
        /// lookup reads Cells["id"].
        /// </summary>
        private void SearchItem()
        {
            int tabControlName = mcTab.SelectedTab.Index;
            // Tab 0 works on grid_list and tab 1 on grid_lines; any other index falls to the last
            // branch.
            if (mcTab.SelectedTab.Index == 0)
            {
                grid_list.Focus();
                // A new DialogResult is None; the search sets it by reference, so the search
                // continues only when the dialog returns OK.
                DialogResult dr = new DialogResult();
                // Returns the chosen work order id as a string, which is compared below with the
                // string form of each row's id cell; an empty result counts as no choice.
                string search_select = F5_search.search_of_work_orders(dt_headers, "", ref dr, "id");
                if (dr == DialogResult.OK && !string.IsNullOrEmpty(search_select))
                {
                    try
                    {
                        bool refresh = false;

                        int OldTabControlName = mcTab.SelectedTab.Index;
                        // Holds the visible index of the row that was active before the search, so
                        // that selection can be put back when the found row cannot be shown; -1
                        // means no row was active.
                        int activeRowIndex = -1;
                        if (grid_list.ActiveRow != null)
                        {
                            int index = grid_list.ActiveRow.Index;
                            activeRowIndex = grid_list.ActiveRow.VisibleIndex;
                        }
                        if (OldTabControlName != 0)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[OldTabControlName];
                            mcTab.ActiveTab = mcTab.Tabs[OldTabControlName];
                        }

                        // Looks only at the top-level rows of grid_list. For example, choosing
                        // 1042 matches the row whose id cell converts to the text "1042". A row
                        // with a null id makes ToString throw, which ends the search in the empty
                        // catch below.
                        UltraGridRow gr = grid_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);


                        if (gr != null)
                        {
                            // A row that passes the filters is simply activated and selected, and
                            // ScrollRowToMiddle centres it further down.
                            if (!gr.IsFilteredOut)
                            {
                                gr.Activate();
                                grid_list.ActiveRow.Selected = true;
                            }
                            else
                            {
                                if (gr.IsFilteredOut)
                                {
                                    DialogResult dr_yesno = DialogResult.No;
                                    if (refresh)
                                    {
                                        if (grid_list.Rows.VisibleRowCount > 0)
                                        {
                                            dr_yesno = Utilities.LandaroMessageBox.Show("Arbejdsordre [" + search_select + "] er oprettet, men vises ikke i liste" + "\n" + "Vil du nulstille filter?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                            if (dr_yesno == DialogResult.Yes)
                                            {

                                                grid_list.DataSource = null;
                                                grid_list.SetDataBinding(ds_headers, "");
                                                gr = grid_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                                if (gr != null)
                                                {
                                                    gr.Activate();
                                                    grid_list.ActiveRow.Selected = true;
                                                }
                                                else
                                                {
                                                    if (grid_list.Rows.Count > 0)
                                                    {
                                                        grid_list.Rows[0].Activate();
                                                        grid_list.Rows[0].Selected = true;
                                                    }
                                                }
                                            }
                                        }
                                        refresh = false;

                                    }
                                    if (dr_yesno == DialogResult.No)
                                    {
                                        // When some rows still pass the filter, the earlier
                                        // selection is restored instead of the found row. That is
                                        // the row at the saved visible index, or the last visible
                                        // row if that index yields no row, for example after the
                                        // saved row has dropped out of view.
                                        if (grid_list.Rows.VisibleRowCount > 0)
                                        {
                                            UltraGridRow row = grid_list.Rows.GetRowAtVisibleIndex(activeRowIndex);
                                            if (row != null)
                                            {
                                                row.Activate();
                                                grid_list.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                row = grid_list.Rows.GetRowAtVisibleIndex(grid_list.Rows.VisibleRowCount - 1);
                                                if (row != null)
                                                {
                                                    row.Activate();
                                                    grid_list.ActiveRow.Selected = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With no visible rows, the grid is unbound, bound
                                            // again to ds_headers and searched afresh for the id.
                                            // If the id is still missing, the first row, if any,
                                            // is activated, so the grid is not left without a
                                            // selection while it has rows.
                                            grid_list.DataSource = null;
                                            grid_list.SetDataBinding(ds_headers, "");
                                            gr = grid_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                            if (gr != null)
                                            {
                                                gr.Activate();
                                                grid_list.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                if (grid_list.Rows.Count > 0)
                                                {
                                                    grid_list.Rows[0].Activate();
                                                    grid_list.Rows[0].Selected = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Runs only when the first lookup found the id. It centres whichever
                            // row ended up active, which may be the restored row rather than the
                            // found one.
                            ScrollRowToMiddle(grid_list.ActiveRow);
                        }
                        else if (grid_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                        {
                            // Reached when the id is not among the grid's rows while band 0 has
                            // column filters; the same restore-or-rebind steps as for a
                            // filtered-out row apply.
                            if (grid_list.Rows.VisibleRowCount > 0)
                            {
                                UltraGridRow row = grid_list.Rows.GetRowAtVisibleIndex(activeRowIndex);
                                if (row != null)
                                {
                                    row.Activate();
                                    grid_list.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    row = grid_list.Rows.GetRowAtVisibleIndex(grid_list.Rows.VisibleRowCount - 1);
                                    if (row != null)
                                    {
                                        row.Activate();
                                        grid_list.ActiveRow.Selected = true;
                                    }
                                }
                            }
                            else
                            {
                                grid_list.DataSource = null;
                                grid_list.SetDataBinding(ds_headers, "");
                                gr = grid_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                if (gr != null)
                                {
                                    gr.Activate();
                                    grid_list.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    if (grid_list.Rows.Count > 0)
                                    {
                                        grid_list.Rows[0].Activate();
                                        grid_list.Rows[0].Selected = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no column filter on band 0, a missing id leads straight to
                            // rebinding grid_list to ds_headers and a second lookup, falling back
                            // to the first row.
                            grid_list.DataSource = null;
                            grid_list.SetDataBinding(ds_headers, "");
                            gr = grid_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                            if (gr != null)
                            {
                                gr.Activate();
                                grid_list.ActiveRow.Selected = true;
                            }
                            else
                            {
                                if (grid_list.Rows.Count > 0)
                                {
                                    grid_list.Rows[0].Activate();
                                    grid_list.Rows[0].Selected = true;
                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
            else if (mcTab.SelectedTab.Index == 1)
            {
                int HeadId = 0;
                grid_lines.Focus();
                DialogResult dr = new DialogResult();
                string search_select = "";
                // The lines search is limited to the active header. If no header row is active,
                // or the id is non-numeric, HeadId stays at 0.
                if (grid_list.ActiveRow != null)
                    Int32.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["id"].Value), out HeadId);
                // The context is built from the connection string that EF_Tools.ChangeConnStr
                // returns. It is disposed when the block ends, which is after the dialog has
                // closed and the row lookup is done.
                using (LandaroStdDirectoriesEntities stdEntities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // ToList runs the query before the dialog opens, so the dialog gets only the
                    // lines of the active company (GlobalVar.ActiveId) and of HeadId, already held
                    // in memory. With HeadId at 0, only lines whose wo_head_id is 0 are offered.
                    search_select = Landaro.Functions.F5_search.search_of_work_order_lines(stdEntities.OPGLIN.Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == HeadId).ToList(), "", ref dr);
                    grid_lines.Focus();
                    if (dr == DialogResult.OK && !string.IsNullOrEmpty(search_select))
                    {
                        try
                        {
                            int OldTabControlName = mcTab.SelectedTab.Index;
                            int activeRowIndex = -1;
                            if (grid_lines.ActiveRow != null)
                            {
                                int index = grid_lines.ActiveRow.Index;
                                activeRowIndex = grid_lines.ActiveRow.VisibleIndex;
                            }
                            UltraGridRow gr = null;
                            if (grid_lines.Rows != null)
                            {
                                // Walks the data rows that GetRowEnumerator returns and stops at
                                // the first match.
                                foreach (var row in grid_lines.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                                {
                                    int ValInt = 0;
                                    Int32.TryParse(Convert.ToString(row.Cells["id"].Value), out ValInt);
                                    // Ids that do not parse to a positive integer never match. The
                                    // comparison is made on the text of the parsed number, so a
                                    // cell value of 58 matches a selection of "58" but not "058".
                                    if (ValInt > 0 && ValInt.ToString() == search_select)
                                    {
                                        gr = row;
                                        break;
                                    }
                                }
                            }

                            // If no row matches, grid_lines keeps its current active row and
                            // nothing is scrolled.
                            if (gr != null)
                            {
                                gr.Activate();
                                grid_lines.ActiveRow.Selected = true;
                                ScrollRowToMiddle(grid_lines.ActiveRow);
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
            else
            {
                // Setting both SelectedTab and ActiveTab moves the form back to the first tab
                // before remove_tmp_row and then UdLaesBilag(false) are called.
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];

                remove_tmp_row() ;
                UdLaesBilag(false);
            }
        }

    }
    #endregion
}
