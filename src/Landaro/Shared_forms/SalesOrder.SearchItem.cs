/*
 * Moves the selection in the sales order form's grids to a record the user picks from an F5 search
 * dialog. On the first tab it searches the order heads in SalesOrderList and looks the chosen id
 * up in GridOrders. When that row is hidden by a filter, it keeps the user near their previous
 * visible position instead. On the second tab it searches the lines of the first head in
 * _head_list, read from the database, and selects the match in GridLines. Any other tab sends the
 * user back to the first tab and reloads through UdLaesBilag.
 */
using Landaro.DAL.Datasets;
using Landaro.DAL.Datasets.SalesOrderDataSetTableAdapters;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.SalesOrderEnities;
using static Landaro.Utilities.Enities.sales_head_class;
using Landaro.Utilities.EF;
using FastReport;
using FastReport.Data;
using FastReport.Export.PdfSimple;
using GlobalFormLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using LicensLib;
using PublicFunctions.DB;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using static Landaro.Functions.HelpFunc;
using ct = PublicFunctions.Controls.ControlLib;
using db = Landaro.DAL.db_conn;
using fs = System.Windows.Forms.FormStartPosition;
using lc = Landaro.Utilities.ListConverter;
using Altius_Date = Landaro.Utilities.AltiusDate;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        /// <summary>
        /// Chooses its behavior from the selected tab index. After a successful search, exceptions
        /// raised while moving the selection are caught and ignored, so the grid keeps whatever row
        /// it had when the exception occurred.
        /// </summary>
        private void SearchItem()
        {
            int i = mcTabMain.SelectedTab.Index;
            if (mcTabMain.SelectedTab.Index == 0)
            {
                GridOrders.Focus();
                DialogResult result = DialogResult.None;
                // The order list is turned into a DataTable named FAKHVD_TMP for the dialog.
                // result receives the dialog outcome, and the returned string is the chosen
                // order's id, which is matched below against the grid's id column.
                string pur_id = F5_search.search_of_sales_order(lc.ListConverter_ToDataTable(SalesOrderList, "FAKHVD_TMP"), "", ref result, "id");
                // Focus is set again after the dialog closes so the orders grid holds keyboard
                // focus.
                GridOrders.Focus();
                if (result == DialogResult.OK && !string.IsNullOrEmpty(pur_id))
                {
                    try
                    {
                        bool tempFilter = false;
                        int startTab = mcTabMain.SelectedTab.Index;
                        // Remembers the active row's position among the visible rows, or -1 when
                        // no row is active, so the fallbacks below can return the user to where
                        // they were.
                        int activeVisibleIndex = -1;
                        if (GridOrders.ActiveRow != null)
                        {
                            int activeIdx = GridOrders.ActiveRow.Index;
                            activeVisibleIndex = GridOrders.ActiveRow.VisibleIndex;
                        }

                        if (startTab != 0)
                        {
                            mcTabMain.SelectedTab = mcTabMain.Tabs[startTab];
                            mcTabMain.ActiveTab = mcTabMain.Tabs[startTab];
                        }

                        // Matching uses the string form of each id cell, so pur_id must have the
                        // same text the cell value produces.
                        UltraGridRow row = GridOrders.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == pur_id);

                        if (row != null)
                        {
                            // A row that passes the current filters is simply activated and
                            // selected.
                            if (row.IsFilteredOut == false)
                            {
                                row.Activate();
                                GridOrders.ActiveRow.Selected = true;
                            }
                            else if (row.IsFilteredOut == true)
                            {
                                // status starts as No, so the fallback further down runs unless
                                // the filter-reset prompt returned Yes.
                                DialogResult status = DialogResult.No;
                                if (tempFilter)
                                {
                                    if (GridOrders.Rows.VisibleRowCount > 0)
                                    {
                                        status = LandaroMessageBox.Show(
                                            "Købsordre [" + pur_id + "] er oprettet, men vises ikke i liste\n" +
                                            "Vil du nulstille filter?",
                                            "Information!",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);

                                        if (status == DialogResult.Yes)
                                        {
                                            row = GridOrders.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == pur_id);
                                            if (row != null)
                                            {
                                                row.Activate();
                                                GridOrders.ActiveRow.Selected = true;
                                            }
                                            else if (GridOrders.Rows.Count > 0)
                                            {
                                                GridOrders.Rows[0].Activate();
                                                GridOrders.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                    tempFilter = false;
                                }

                                if (status == DialogResult.No)
                                {
                                    // While filters still leave rows visible, the user goes back
                                    // to their previous visible position. For example, if the
                                    // third visible row was active (visible index 2), that row is
                                    // reactivated. If no row is found there, the last visible row
                                    // is used instead.
                                    if (GridOrders.Rows.VisibleRowCount > 0)
                                    {
                                        var vRow = GridOrders.Rows.GetRowAtVisibleIndex(activeVisibleIndex);

                                        if (vRow != null)
                                        {
                                            vRow.Activate();
                                            GridOrders.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            vRow = GridOrders.Rows.GetRowAtVisibleIndex(GridOrders.Rows.VisibleRowCount - 1);
                                            if (vRow != null)
                                            {
                                                vRow.Activate();
                                                GridOrders.ActiveRow.Selected = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With no visible rows left, the id is looked up again and
                                        // activated even though it is filtered out; failing that,
                                        // the first row is used.
                                        row = GridOrders.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == pur_id);
                                        if (row != null)
                                        {
                                            row.Activate();
                                            GridOrders.ActiveRow.Selected = true;
                                        }
                                        else if (GridOrders.Rows.Count > 0)
                                        {
                                            GridOrders.Rows[0].Activate();
                                            GridOrders.Rows[0].Selected = true;
                                        }
                                    }
                                }
                            }
                            // Runs only when the chosen id exists in the grid, and centers
                            // whichever row ended up active, which may be a fallback row rather
                            // than the searched one.
                            ScrollRowToMiddle(GridOrders.ActiveRow);
                        }
                        else if (GridOrders.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                        {
                            // The id is not in the grid at all, but column filters are set on the
                            // first band, so the same previous-position fallback applies as for a
                            // filtered-out row.
                            if (GridOrders.Rows.VisibleRowCount > 0)
                            {
                                var vRow = GridOrders.Rows.GetRowAtVisibleIndex(activeVisibleIndex);
                                if (vRow != null)
                                {
                                    vRow.Activate();
                                    GridOrders.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    vRow = GridOrders.Rows.GetRowAtVisibleIndex(GridOrders.Rows.VisibleRowCount - 1);
                                    if (vRow != null)
                                    {
                                        vRow.Activate();
                                        GridOrders.ActiveRow.Selected = true;
                                    }
                                }
                            }
                            else
                            {
                                row = GridOrders.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == pur_id);
                                if (row != null)
                                {
                                    row.Activate();
                                    GridOrders.ActiveRow.Selected = true;
                                }
                                else if (GridOrders.Rows.Count > 0)
                                {
                                    GridOrders.Rows[0].Activate();
                                    GridOrders.Rows[0].Selected = true;
                                }
                            }
                        }
                        else
                        {
                            // No match and no column filters: the lookup is repeated, and if it
                            // fails again the first row becomes active, without scrolling.
                            row = GridOrders.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == pur_id);
                            if (row != null)
                            {
                                row.Activate();
                                GridOrders.ActiveRow.Selected = true;
                            }
                            else if (GridOrders.Rows.Count > 0)
                            {
                                GridOrders.Rows[0].Activate();
                                GridOrders.Rows[0].Selected = true;
                            }
                        }
                    }
                    catch { }
                }
            }
            else if (mcTabMain.SelectedTab.Index == 1)
            {
                // The lines tab needs loaded heads. The first entry of _head_list gives the head
                // whose lines are offered for search.
                if (_head_list != null)
                {
                    GridLines.Focus();
                    DialogResult result = DialogResult.None;
                    string pur_id = "";
                    int HeadId = _head_list.FirstOrDefault().id;
                    // The context is opened with a connection string adjusted by
                    // EF_Tools.ChangeConnStr. It stays open until the search and the selection
                    // have finished, then it is disposed.
                    using (LandaroSalesOrdersEntities ctx = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                    {
                        // Only lines of the active company (GlobalVar.ActiveId) that belong to
                        // this head are passed to the dialog, and its return value is the chosen
                        // line's id.
                        pur_id = F5_search.search_of_sales_order_lines(ctx.FAKLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.FakHvd_id == HeadId).ToList(), "", ref result);
                        GridLines.Focus();
                        if (result == DialogResult.OK && !string.IsNullOrEmpty(pur_id))
                        {
                            try
                            {
                                int startTab = mcTabMain.SelectedTab.Index;
                                int activeVisibleIndex = -1;
                                if (GridLines.ActiveRow != null)
                                {
                                    int activeIdx = GridLines.ActiveRow.Index;
                                    activeVisibleIndex = GridLines.ActiveRow.VisibleIndex;
                                }

                                UltraGridRow row = null;
                                if (GridLines.Rows != null) //Dtl Rows
                                {
                                    // Walks the grid's data rows and stops at the first row whose
                                    // id matches.
                                    foreach (UltraGridRow row2 in GridLines.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                                    {
                                        int lineNo = 0;
                                        // An empty or non-numeric id parses to 0 and is skipped.
                                        // The comparison uses the parsed number's plain text, so a
                                        // pur_id of "42" matches a cell holding 42, but "042"
                                        // would not.
                                        int.TryParse(Convert.ToString(row2.Cells["id"].Value), out lineNo);
                                        if (lineNo > 0 && lineNo.ToString() == pur_id)
                                        {
                                            row = row2;
                                            break;
                                        }
                                    }
                                }

                                if (row != null)
                                {
                                    // Unlike the orders tab, there is no fallback here: if no line
                                    // matches, the current selection is left unchanged.
                                    row.Activate();
                                    GridLines.ActiveRow.Selected = true;
                                    ScrollRowToMiddle(GridLines.ActiveRow);
                                }
                            }
                            catch { }

                        }
                    }
                }
            }
            else
            {
                // Any other tab moves the user to the orders tab. The data is then reloaded
                // through UdLaesBilag with the adapter and connection of a db object built from
                // the form's Name. The using block disposes that object once the call returns.
                mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                using (var bs = new db(Name))
                {
                    UdLaesBilag(true, bs.da, bs.cn);
                }
            }
        }
    }
}
