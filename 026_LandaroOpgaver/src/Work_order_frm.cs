using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.DAL;
using System.Linq;
using System.Linq.Expressions;
using Landaro.Parameters;
using Landaro.BusinessLogic;
using Landaro.BusinessLogic.OrderBLL;
using Infragistics.Win.UltraWinTabControl;
using Landaro.BusinessLogic.GlobalBLL;
using Landaro.Reports;
using Landaro.ThirdParty;
using System.Xml.Serialization;
using GlobalCacheAll;
using System.Drawing.Printing;
using Landaro.DAL.data_defs.DefProductionStd;
using Landaro.DAL.data_defs.place_order;
using Landaro.DAL.data_defs;
using Landaro.DAL.data_defs.UserDefined;
using Landaro.BusinessLogic.LagerBLL;
using Landaro.Shared_forms;
using Infragistics.Win.UltraWinExplorerBar;
using Landaro.BusinessLogic.LagerBLL.logic;
using Landaro.Opgaver.Opgaver_supportfunctions.Lager;
using Landaro.BusinessLogic.OrderBLL.logic;
using Landaro.BusinessLogic.KundeBLL.logic;
using Landaro.DAL.DataDefinitions;
using Landaro.Functions;

namespace Landaro.Opgaver
{
    public partial class work_order : Form
    {
       
        #region Search
        /// <summary>
        /// Lets the user pick a work order from the search dialog, then activates, selects and
        /// scrolls to the matching row in grid_list. Any exception in the selection step is
        /// swallowed, so a failed lookup leaves the grid as it was.
        /// </summary>
        private void SearchItem()
        {
            // The search runs against the list tab. Moving to tab 0 first drops the temporary row
            // and reloads vouchers, so the grid holds the current list before it is searched.
            if (mcTab.SelectedTab.Index != 0)
            {
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];
                remove_tmp_row();
                UdLaesBilag(false);
            }
            grid_list.Focus();
            DialogResult out_ok = DialogResult.None;

            // Only a non-empty id coming back with OK leads to any selection. Cancel, or an empty
            // id, leaves the grid untouched.
            string search_select = F5_search.search_of_work_orders(dt_headers, "", ref out_ok, "id");
            if (out_ok == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(search_select))
                {
                    try
                    {
                        bool is_tmp_row = false;
                        int tab_index = mcTab.SelectedTab.Index;
                        int ActiveRowIndex = 0;
                        // -1 means no row was active. GetRowAtVisibleIndex then finds nothing, and
                        // the code falls back to the last visible row.
                        int ActiveRowVisibleIndex = -1;
                        if (grid_list.ActiveRow != null)
                        {
                            ActiveRowIndex = grid_list.ActiveRow.Index;
                            ActiveRowVisibleIndex = grid_list.ActiveRow.VisibleIndex;
                        }
                        // By this point the tab is always 0, because the block above switched to
                        // it, so this branch does not run.
                        if (tab_index != 0)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[tab_index];
                            mcTab.ActiveTab = mcTab.Tabs[tab_index];
                        }

                        // Matches on the string form of the "id" cell. A null cell value here
                        // throws, and the catch below ends the search without selecting anything.
                        UltraGridRow row = grid_list.Rows.FirstOrDefault
                            (r => r.Cells["id"].Value.ToString() == search_select);
                        if (row != null)
                        {
                            if (!row.IsFilteredOut)
                            {
                                row.Activate();
                                grid_list.ActiveRow.Selected = true;
                            }
                            else if (row.IsFilteredOut)
                            {
                                DialogResult msg_answ = DialogResult.No;
                                // is_tmp_row is always false here, so the offer to reset the
                                // filter is never shown and msg_answ stays No.
                                if (is_tmp_row)
                                {
                                    if (grid_list.Rows.VisibleRowCount > 0)
                                    {
                                        msg_answ = Utilities.MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre [" + search_select + "] er oprettet, men vises ikke i liste" + Environment.NewLine +
                                            "Vil du nulstille filter?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if (msg_answ == DialogResult.Yes)
                                        {
                                            // Clearing DataSource and binding to ds_headers again
                                            // gives a new set of grid rows. That is why the row is
                                            // looked up a second time rather than reused.
                                            grid_list.DataSource = null;
                                            grid_list.SetDataBinding(ds_headers, "");
                                            row = grid_list.Rows.FirstOrDefault
                                                (r => r.Cells["id"].Value.ToString() == search_select);
                                            if (row != null)
                                            {
                                                row.Activate();
                                                grid_list.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                // If the order is still not present after rebinding,
                                                // the first row is chosen, so the grid is never left
                                                // without an active row when it has rows.
                                                if (grid_list.Rows.Count > 0)
                                                {
                                                    grid_list.Rows[0].Activate();
                                                    grid_list.Rows[0].Selected = true;
                                                }
                                            }
                                        }
                                    }

                                    is_tmp_row = false;
                                }

                                if (msg_answ == DialogResult.No)
                                {
                                    // The order is hidden by a filter. While other rows are still
                                    // visible, the filter is kept and selection goes back to the
                                    // row that was active before, or to the last visible row if
                                    // that index no longer exists.
                                    if (grid_list.Rows.VisibleRowCount > 0)
                                    {
                                        UltraGridRow visibleRow = grid_list.Rows.GetRowAtVisibleIndex(ActiveRowVisibleIndex);
                                        if (visibleRow != null)
                                        {
                                            visibleRow.Activate();
                                            grid_list.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            visibleRow = grid_list.Rows.GetRowAtVisibleIndex(grid_list.Rows.VisibleRowCount - 1);
                                            if (visibleRow != null)
                                            {
                                                visibleRow.Activate();
                                                grid_list.ActiveRow.Selected = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Nothing is visible under the filter, so the grid is
                                        // rebound so the user is not left facing an empty list.
                                        grid_list.DataSource = null;
                                        grid_list.SetDataBinding(ds_headers, "");
                                        row = grid_list.Rows.FirstOrDefault
                                               (r => r.Cells["id"].Value.ToString() == search_select);
                                        if (row != null)
                                        {
                                            row.Activate();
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

                            // ActiveRow can be null here, for example when no fallback row was
                            // found, and ScrollRowToMiddle then throws. The catch below absorbs
                            // that.
                            ScrollRowToMiddle(grid_list.ActiveRow);

                        }
                        else
                        {
                            // The id is not in the grid. With column filters set, the row may
                            // simply be filtered out, so the visible-row fallback is tried before
                            // rebinding.
                            if (grid_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                            {
                               
                                if (grid_list.Rows.VisibleRowCount > 0)
                                {
                                    UltraGridRow visibleRow = grid_list.Rows.GetRowAtVisibleIndex(ActiveRowVisibleIndex);
                                    if (visibleRow != null)
                                    {
                                        visibleRow.Activate();
                                        grid_list.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        visibleRow = grid_list.Rows.GetRowAtVisibleIndex(grid_list.Rows.VisibleRowCount - 1);
                                        if (visibleRow != null)
                                        {
                                            visibleRow.Activate();
                                            grid_list.ActiveRow.Selected = true;
                                        }
                                    }
                                }
                                else
                                {
                                    grid_list.DataSource = null;
                                    grid_list.SetDataBinding(ds_headers, "");
                                    row = grid_list.Rows.FirstOrDefault
                                            (r => r.Cells["id"].Value.ToString() == search_select);
                                    if (row != null)
                                    {
                                        row.Activate();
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
                                grid_list.DataSource = null;
                                grid_list.SetDataBinding(ds_headers, "");
                                row = grid_list.Rows.FirstOrDefault
                                       (r => r.Cells["id"].Value.ToString() == search_select);
                                if (row != null)
                                {
                                    row.Activate();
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
                    catch
                    {

                    }
                }
            }
        }
        /// <summary>
        /// Scrolls the grid so the given row sits about mid-view. The row must not be null, since
        /// its band is used to reach the grid. It returns without scrolling when the layout or the
        /// row-scroll region has no UI element yet, as happens before the grid is drawn.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            var grid = (UltraGrid)row.Band.Layout.Grid;
            var layoutUIElement = grid.DisplayLayout.UIElement;
            if (layoutUIElement == null)
                return;
            var rowScrollRegionUIElement = layoutUIElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (rowScrollRegionUIElement == null)
                return;

            //Then just ask it for the number of visible rows:
            int rowCountInView = rowScrollRegionUIElement.Rect.Height / row.Height;

            UltraGridRow temp = row;

            //and go UP 1/2 the total number of rows in view
            for (int i = 0; i < rowCountInView / 2; i++)
            {
                // Stops moving up at the first sibling, so rows near the top of the list just stay
                // at the top and are not forced to the middle.
                if (temp.HasPrevSibling(false, true))
                    temp = temp.GetSibling(SiblingRow.Previous, false, true);
            }
            // Setting FirstRow puts the row found above at the top of the region, which leaves the
            // target row about half a view lower.
            grid.ActiveRowScrollRegion.FirstRow = temp;
        }
        #endregion

        /// <summary>
        /// Reloads the header list from the database for the current archive, customer, voucher or
        /// department scope. It then rebinds the grid, sets the toolbar to match, and tries to
        /// reselect the voucher that was active before. Errors are logged and are not rethrown.
        /// </summary>
        private void refresh_grid(bool reselect_row, bool reload_layout, string came_from)
        {
            int bilags_type = 0;
            int bnr = 0;
            using (db_conn conn = new db_conn(this.Name))
            {
                try
                {
                    int tab_index = mcTab.SelectedTab.Index;
                    // The layout is copied before the grid is unbound because setting DataSource
                    // to null can reset column settings. It is restored after the rebind.
                    UltraGridLayout layout = new UltraGridLayout();
                    if (reload_layout)
                        layout.CopyFrom(grid_list.DisplayLayout);
                    try
                    {
                        // These read the active row before it is cleared below. With no active
                        // row, the null reference lands in the catch and both values become 0.
                        int.TryParse(grid_list.ActiveRow.Cells["BilagsType"].Value.ToString(), out bilags_type);
                        int.TryParse(grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bnr);
                    }
                    catch
                    {
                        bilags_type = 0;
                        bnr = 0;
                    }
                    grid_list.Selected.Rows.Clear();
                    grid_list.ActiveRow = null;
                    // New BindingSource and DataSet objects, so the table that is added next is
                    // the only one. The code relies on Tables[0] being the loaded table.
                    bs_headers = new BindingSource();
                    ds_headers = new DataSet();
                    grid_list.DataSource = null;
                    current_employee.settings = GlobalVar._CurrentMedarbejderId;
                    if (is_archive)
                    {
                        // An empty customer number means no customer filter. In that case the rows
                        // are limited only by whether the employee has access to all departments.
                        if (_debitor_no == string.Empty)
                        {
                            if (current_employee.all_departments)
                                dt_headers = db_work_order_func.get_all_opghvd(bilags_type, conn.da);
                            else
                                dt_headers = db_work_order_func.get_opghvd_on_departments(current_employee.departments, conn.da);
                        }
                        else
                        {
                            // _findBilag narrows the customer query to one voucher number. An
                            // empty value means all vouchers for that customer.
                            if (_findBilag == "")
                                dt_headers = db_work_order_func.get_all_opghvd_by_debitor_no(bilags_type, _debitor_no, conn.da);
                            else
                                dt_headers = db_work_order_func.get_all_opghvd_by_debitor_bilag_no(bilags_type, _debitor_no, _findBilag, conn.da);
                        }
                    }
                    else
                    {
                        if (_debitor_no == string.Empty)
                        {
                            if (current_employee.all_departments)
                                dt_headers = db_work_order_func.get_all_opghvd_tmp(bilags_type, conn.da);
                            else
                                dt_headers = db_work_order_func.get_opghvd_tmp_on_departments(current_employee.departments, conn.da);
                        }
                        else
                        {
                            if (_findBilag == "")
                                dt_headers = db_work_order_func.get_all_opghvd_tmp_by_debitor_no(bilags_type, _debitor_no, conn.da);
                            else
                                dt_headers = db_work_order_func.get_all_opghvd_tmp_by_debitor_bilag_no(bilags_type, _debitor_no, _findBilag, conn.da);
                        }
                    }
                    ds_headers.Tables.Add(dt_headers);
                    // AcceptChanges marks the loaded rows as unchanged, so later edits are the
                    // only pending changes.
                    ds_headers.AcceptChanges();
                    bs_headers.DataSource = ds_headers;
                    bs_headers.DataMember = header_tbl_name;
                    grid_list.SetDataBinding(bs_headers, "");

                    // With an empty list, only add and refresh stay enabled, since every other
                    // action needs a row.
                    if (ds_headers.Tables[0].Rows.Count == 0)
                    {
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere", ultraToolbarsManager1);
                    }
                    else
                    {
                        // The enabled toolbar set depends on the tab: list actions on tab 0,
                        // voucher actions on the detail tabs.
                        if (mcTab.SelectedTab.Index == 0)
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);
                        else
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere", "add|delline|indlæs|printoversigt", ultraToolbarsManager1);
                    }

                    if (reload_layout)
                        grid_list.DisplayLayout.Load(layout, PropertyCategories.All);

                    // Rebinds the grid and selects the voucher whose BilagsNr equals bnr, or else
                    // the first row. If bnr was 0 and no row has that number, this lands on the
                    // first row.
                    Action rebind_and_select = () =>
                    {
                        grid_list.DataSource = null;
                        grid_list.SetDataBinding(bs_headers, "");
                        UltraGridRow found = grid_list.Rows.FirstOrDefault
                            (r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());
                        if (found != null)
                        {
                            found.Activate();
                            grid_list.ActiveRow.Selected = true;
                        }
                        else if (grid_list.Rows.Count > 0)
                        {
                            grid_list.Rows[0].Activate();
                            grid_list.Rows[0].Selected = true;
                        }
                    };

                    // activerow_visible_index is a field that this method does not update. If that
                    // index is gone, the last visible row is used.
                    Action select_visible_row = () =>
                    {
                        UltraGridRow visibleRow = grid_list.Rows.GetRowAtVisibleIndex(activerow_visible_index);
                        if (visibleRow == null)
                            visibleRow = grid_list.Rows.GetRowAtVisibleIndex(grid_list.Rows.VisibleRowCount - 1);
                        if (visibleRow != null)
                        {
                            visibleRow.Activate();
                            grid_list.ActiveRow.Selected = true;
                        }
                    };

                    UltraGridRow row = grid_list.Rows.FirstOrDefault
                        (r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());
                    if (row != null)
                    {
                        if (!row.IsFilteredOut)
                        {
                            // The invoice grid is reloaded only when the voucher is found and
                            // visible, so it shows the invoices of the row being reselected.
                            gridInvoices.DataSource = null;
                            _dtInvoice_workorder = db_work_order_func.get_workorder_invoice_by_annex_no(bnr, conn.da);
                            gridInvoices.DataSource = _dtInvoice_workorder;
                            row.Activate();
                            grid_list.ActiveRow.Selected = true;
                        }
                        else
                        {
                            DialogResult msg_answ = DialogResult.No;
                            // A newly added voucher that a filter hides gets the option to reset
                            // the filter. The flag is cleared so the question is asked only once.
                            if (_is_add_row)
                            {
                                if (grid_list.Rows.VisibleRowCount > 0)
                                {
                                    msg_answ = Utilities.MessageBoxLandaroUtil.Show("Information!", "Opgave [" + bnr.ToString() + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (msg_answ == DialogResult.Yes)
                                        rebind_and_select();
                                }
                                _is_add_row = false;
                            }

                            if (msg_answ == DialogResult.No)
                            {
                                if (grid_list.Rows.VisibleRowCount > 0)
                                    select_visible_row();
                                else
                                    rebind_and_select();
                            }
                        }
                    }
                    else
                    {
                        // Without any column filter, a missing voucher can't be a hidden one, so
                        // the grid is rebound and falls back to the first row.
                        if (grid_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0 && grid_list.Rows.VisibleRowCount > 0)
                            select_visible_row();
                        else
                            rebind_and_select();
                    }

                    // The totals and details are only refreshed when a row ended up active.
                    // Details are reloaded only away from the list tab.
                    if (grid_list.ActiveRow != null)
                    {
                        CalcAndUpdateFakTotal(grid_list.ActiveRow);
                        if (tab_index != 0)
                            refresh_detail(conn.da);
                    }
                }
                catch (Exception ex)
                {
                    string info = "";
                    try
                    {
                        // This context is built in its own try block so that a failure while
                        // writing the log text cannot hide the original exception.
                        info = "is_archive: " + is_archive.ToString() + Environment.NewLine +
                               "Came_from: " + came_from + Environment.NewLine +
                               "bnr: " + bnr + Environment.NewLine;
                    }
                    catch
                    {
                    }
                    // The timestamp has slashes, spaces and colons replaced or removed, which
                    // gives a string that is safe to use in a file name.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs refresh_grid (#refresh grid)", ex, info);
                }
            }
        }
       
    }
}
