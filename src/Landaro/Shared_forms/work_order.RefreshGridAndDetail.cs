/*
 * Reloads the work-order header list and the selected order's line details on the work_order form.
 * refresh_grid remembers the active order's BilagsNr and BilagsType, then, in archive mode,
 * fetches headers into a fresh DataSet and BindingSource bound to grid_list. It sets the toolbar
 * for the current tab and reselects a row: the same order if found, otherwise a row by visible
 * position or the first row. It then recalculates totals and, outside the first tab, calls
 * refresh_detail on the same data adapter. refresh_detail rebinds grid_lines and the debitor
 * combos for the active header row, and both methods log any failure by email.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;



namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {
        /// <summary>
        /// came_from is used only in the error log text. reselect_row is not read in this body;
        /// only reload_layout changes behaviour.
        /// </summary>
        private void refresh_grid(bool reselect_row, bool reload_layout, string came_from)
        {
            int bilags_type = 0;
            int bnr = 0;
            UltraGridRow activerow = null;

            // The adapter c.da is passed to every query here and to refresh_detail, so all loads,
            // including the detail load, finish before the connection is disposed.
            using (db_conn c = new db_conn(Name))
            {
                try
                {
                    // The tab index is read before rebinding so that the end of the method can
                    // decide whether line details are reloaded.
                    int tabindex = mcTab.SelectedTab.Index;
                    if (grid_list.ActiveRow != null)
                    {
                        var activerow_index = grid_list.ActiveRow.Index;
                    }

                    // The layout copy must be taken before the DataSource is set to null below; it
                    // is applied again after the new binding exists.
                    UltraGridLayout ugl_selected = new UltraGridLayout();
                    if (reload_layout)
                        ugl_selected.CopyFrom(grid_list.DisplayLayout);

                    try
                    {
                        if (grid_list.ActiveRow != null)
                        {
                            // Convert.ToString of a DBNull cell gives an empty string, so TryParse
                            // fails and leaves 0. With no active row both values stay 0, and bnr =
                            // 0 is what the reselection search below looks for.
                            Int32.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["BilagsType"].Value), out bilags_type);
                            Int32.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["BilagsNr"].Value), out bnr);
                        }
                    }
                    catch
                    {
                        bilags_type = 0;
                        bnr = 0;
                    }

                    // Selection, active row and binding objects are reset so the grid never holds
                    // rows of the old DataSet while the new one is built.
                    grid_list.Selected.Rows.Clear();
                    grid_list.ActiveRow = null;
                    bs_headers = new BindingSource();
                    ds_headers = new DataSet();
                    grid_list.DataSource = null;

                    current_employee.settings = GlobalVar._CurrentMedarbejderId;

                    // Outside archive mode no query runs, so dt_headers keeps the table it already
                    // holds and that table is rebound.
                    if (is_archive)
                    {
                        // The status update runs on the same connection before any header query in
                        // this branch.
                        db_work_order_func.upd_all_opghvd_status(c);
                        // An empty _debitor_no selects the date-range queries: all departments, or
                        // only the employee's departments. Otherwise the debitor queries run,
                        // narrowed further by _findBilag when it is set.
                        if (_debitor_no == string.Empty)
                        {
                            if (current_employee.all_departments)
                            {
                                dt_headers = db_work_order_func.get_all_opghvd(StartDate, EndDate, bilags_type, c.da);
                            }
                            else
                            {
                                dt_headers = db_work_order_func.get_opghvd_on_departments(StartDate, EndDate, current_employee.departments, c.da);
                            }
                        }
                        else //hvis debitorno
                        {
                            if (_findBilag == "")
                            {
                                dt_headers = db_work_order_func.get_all_opghvd_by_debitor_no(StartDate, EndDate, bilags_type, _debitor_no, c.da);
                            }
                            else if (_findBilag != "") //søg på bilagsnr
                            {
                                //saa skal vi ogsaa have datoerne med, men viser bilagnr hvis fundet
                                dt_headers = db_work_order_func.get_all_opghvd_by_debitor_bilag_no(StartDate, EndDate, bilags_type, _debitor_no, _findBilag, c.da);
                            }
                        }
                    }

                    // If dt_headers already belongs to another DataSet, Tables.Add throws, so it
                    // is detached from that DataSet first.
                    if (dt_headers != null && dt_headers.DataSet != null)
                        dt_headers.DataSet.Tables.Remove(dt_headers);
                    // AcceptChanges marks the freshly loaded rows as unchanged, so the grid starts
                    // with no pending edits.
                    ds_headers.Tables.Add(dt_headers);
                    ds_headers.AcceptChanges();
                    bs_headers.DataSource = ds_headers;
                    // header_tbl_name must name a table in ds_headers; the BindingSource cannot
                    // bind to a member that does not exist.
                    bs_headers.DataMember = header_tbl_name;
                    grid_list.SetDataBinding(bs_headers, "");
                    // With no rows only the add and refresh keys are listed first. With rows, tab
                    // 0 and the other tabs use mirrored key sets, and refresh_detail repeats the
                    // same choice.
                    if (ds_headers.Tables[0].Rows.Count == 0)
                        MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere", ultraToolbarsManager1);
                    else if (mcTab.SelectedTab.Index == 0)
                    {
                        MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);
                    }
                    else
                    {
                        MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere", "add|delline|indlæs|printoversigt", ultraToolbarsManager1);
                    }
                    // The saved layout is loaded only after SetDataBinding, because binding
                    // rebuilds the grid's bands and columns.
                    if (reload_layout)
                        grid_list.DisplayLayout.Load(ugl_selected, PropertyCategories.All);

                    // Matching compares strings, so a BilagsNr of 1042 matches when the cell's
                    // ToString() is "1042". When nothing was active, bnr is 0 and only a row whose
                    // BilagsNr prints as "0" would match.
                    activerow = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());
                    if (activerow != null)
                    {
                        // The invoice grid is reloaded only when the remembered order is found and
                        // visible; the other branches leave gridInvoices unchanged.
                        if (!activerow.IsFilteredOut)
                        {
                            gridInvoices.DataSource = null;
                            _dtInvoice_workorder = db_work_order_func.get_workorder_invoice_by_annex_no(bnr, c.da);
                            gridInvoices.DataSource = _dtInvoice_workorder;

                            activerow.Activate();
                            grid_list.ActiveRow.Selected = true;

                        }
                        else if (activerow.IsFilteredOut)
                        {
                            // dr starts as No, so the found-but-filtered case falls through to the
                            // positional reselection below unless the user answers Yes.
                            DialogResult dr = DialogResult.No;
                            // The question is asked only right after adding an order, and only
                            // when some other rows are still visible.
                            if (_is_add_row)
                            {
                                if (grid_list.Rows.VisibleRowCount > 0)
                                {
                                    dr = LandaroMessageBox.Show("Opgave [" + bnr.ToString() + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?",
                                                              "Information!",
                                                              MessageBoxButtons.YesNo,
                                                              MessageBoxIcon.Question);
                                    if (dr == DialogResult.Yes)
                                    {
                                        // Per the code's own comments, rebinding reloads the grid
                                        // from the table without the filter. The order is then
                                        // searched again, falling back to the first row.
                                        grid_list.DataSource = null;
                                        grid_list.SetDataBinding(bs_headers, "");
                                        activerow = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());
                                        if (activerow != null)
                                        {
                                            activerow.Activate();
                                            grid_list.ActiveRow.Selected = true;
                                        }
                                        else if (grid_list.Rows.Count > 0) //default first row
                                        {
                                            grid_list.Rows[0].Activate();
                                            grid_list.Rows[0].Selected = true;
                                        }
                                    }
                                }
                                // The add flag is cleared whether or not the question was shown,
                                // so the prompt appears at most once per added order.
                                _is_add_row = false;
                            }

                            // No covers both a declined prompt and the case where no prompt was
                            // shown.
                            if (dr == DialogResult.No)
                            {
                                if (grid_list.Rows.VisibleRowCount > 0)
                                {
                                    // activerow_visible_index is a form field and is not set in
                                    // this method. It keeps the cursor at roughly the same screen
                                    // position. If that index yields no row, the last visible row
                                    // is used instead. For example, index 7 with 5 visible rows
                                    // falls back to visible index 4.
                                    UltraGridRow ug = grid_list.Rows.GetRowAtVisibleIndex(activerow_visible_index);
                                    if (ug != null)
                                    {
                                        ug.Activate();
                                        grid_list.ActiveRow.Selected = true;

                                    }
                                    else
                                    {
                                        ug = grid_list.Rows.GetRowAtVisibleIndex(grid_list.Rows.VisibleRowCount - 1);
                                        if (ug != null)
                                        {
                                            ug.Activate();
                                            grid_list.ActiveRow.Selected = true;

                                        }
                                    }
                                }
                                else
                                {
                                    // With every row filtered out there is nothing to select by
                                    // position, so the grid is rebound and the remembered order or
                                    // the first row is activated.
                                    grid_list.DataSource = null;
                                    grid_list.SetDataBinding(bs_headers, "");
                                    activerow = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());
                                    if (activerow != null)
                                    {
                                        activerow.Activate();
                                        grid_list.ActiveRow.Selected = true;

                                    }
                                    else if (grid_list.Rows.Count > 0) //default first row
                                    {
                                        grid_list.Rows[0].Activate();
                                        grid_list.Rows[0].Selected = true;
                                    }
                                }
                            }
                        }


                    }
                    else
                    {
                        // The order was not found at all. With column filters present, the same
                        // position-based fallback as above is used.
                        if (grid_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0)//could be sorted by status
                        {
                            if (grid_list.Rows.VisibleRowCount > 0)//standard!!
                            {
                                UltraGridRow ug = grid_list.Rows.GetRowAtVisibleIndex(activerow_visible_index);
                                if (ug != null)
                                {
                                    ug.Activate();
                                    grid_list.ActiveRow.Selected = true;

                                }
                                else
                                {
                                    ug = grid_list.Rows.GetRowAtVisibleIndex(grid_list.Rows.VisibleRowCount - 1);
                                    if (ug != null)
                                    {
                                        ug.Activate();
                                        grid_list.ActiveRow.Selected = true;

                                    }
                                }
                            }
                            else//we cant see the order number - reload from dt without filter
                            {
                                grid_list.DataSource = null;
                                grid_list.SetDataBinding(bs_headers, "");
                                activerow = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());
                                if (activerow != null)
                                {
                                    activerow.Activate();
                                    grid_list.ActiveRow.Selected = true;

                                }
                                else if (grid_list.Rows.Count > 0) //default first row
                                {
                                    grid_list.Rows[0].Activate();
                                    grid_list.Rows[0].Selected = true;
                                }
                            }
                        }
                        else//uden filter, hvor bnr blev ikke fundet
                        {
                            // With no filters the order is simply gone from the result, so after
                            // rebinding the search usually ends on the first row.
                            grid_list.DataSource = null;
                            grid_list.SetDataBinding(bs_headers, "");
                            activerow = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());
                            if (activerow != null)
                            {
                                activerow.Activate();
                                grid_list.ActiveRow.Selected = true;

                            }
                            else if (grid_list.Rows.Count > 0) //default first row
                            {
                                grid_list.Rows[0].Activate();
                                grid_list.Rows[0].Selected = true;
                            }
                        }



                    }


                    // Totals and details are refreshed only when some row ended up active; an
                    // empty result skips both.
                    if (grid_list.ActiveRow != null)
                    {
                        CalcAndUpdateFakTotal(grid_list.ActiveRow);

                        // Tab 0 shows only the list, so line details are loaded only when another
                        // tab was selected before the refresh.
                        if (tabindex != 0)
                            refresh_detail(c.da);
                    }


                }

                catch (Exception tex)
                {
                    // The context text is built in its own try so a failure while formatting
                    // cannot stop the log call.
                    string err_str = "";
                    try
                    {
                        err_str = "is_archive: " + is_archive.ToString() + Environment.NewLine +
                                  "Came_from: " + came_from + Environment.NewLine +
                                  "bnr: " + bnr.ToString() + Environment.NewLine;

                    }
                    catch
                    {
                    }

                    // The timestamp is made usable as a log name by replacing '/' and spaces with
                    // '_' and removing ':'.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs refresh_grid (#refresh grid)", tex, err_str);

                }

            }


        }

        /// <summary>
        /// Rebinds grid_lines, the debitor combos and the detail controls for grid_list's active
        /// row. It does nothing unless that row has a positive id. It reads ds_headers.Tables[0],
        /// so it relies on refresh_grid having built ds_headers first.
        /// </summary>
        private void refresh_detail(SqlDataAdapter da)
        {
            // error_step records how far the method got, so the logged value narrows a failure to
            // the block between two assignments.
            int error_step = 0;
            try
            {
                int id = 0;
                int bilag_no = 0;
                int bilags_type = 0;
                if (grid_list.ActiveRow != null)
                {
                    // A row whose Index is -1 is not taken as a header row.
                    if (grid_list.ActiveRow.Index > -1)
                    {
                        error_step = 1;
                        if (grid_list.ActiveRow.Cells["BilagsNr"].Value != null)
                            Int32.TryParse(grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilag_no);
                        if (grid_list.ActiveRow.Cells["id"].Value != null)
                            Int32.TryParse(grid_list.ActiveRow.Cells["id"].Value.ToString(), out id);
                        error_step = 2;
                        // Id 0 means the id cell was missing, null or not numeric. The existing
                        // line binding then stays as it was.
                        if (id > 0)
                        {
                            if (grid_list.ActiveRow.Cells["BilagsType"].Value != null)
                                Int32.TryParse(grid_list.ActiveRow.Cells["BilagsType"].Value.ToString(), out bilags_type);

                            bs_lines = new BindingSource();
                            ds_lines = new DataSet();
                            grid_lines.DataSource = null;
                            // Outside archive mode dt_lines is not reloaded, so the table it
                            // already holds is rebound.
                            if (is_archive)
                            {
                                dt_lines = db_work_order_func.get_OPGLIN_by_wo_head_id(bilags_type, id, da);
                            }
                            error_step = 3;
                            // A DataTable can belong to only one DataSet, so it is removed from
                            // its previous owner before Tables.Add; otherwise Add throws.
                            if (dt_lines != null && dt_lines.DataSet != null)
                                dt_lines.DataSet.Tables.Remove(dt_lines);
                            ds_lines.Tables.Add(dt_lines);
                            ds_lines.AcceptChanges();
                            bs_lines.DataSource = ds_lines;
                            bs_lines.DataMember = lines_tbl_name;
                            grid_lines.SetDataBinding(bs_lines, "");

                            int createdFrom = -1;
                            Int32.TryParse(grid_list.ActiveRow.Cells["CreatedFrom"].Value.ToString(), out createdFrom);

                            // The column exists only after SetDataBinding has built the band, so
                            // it is hidden after binding.
                            grid_lines.DisplayLayout.Bands[0].Columns["art_id"].Hidden = true;


                            
                            error_step = 4;
                            // Both combos share _dtDebitor and use DebitorNr as both display text
                            // and value.
                            cbFakKundeNr.DataSource = _dtDebitor;
                            cbFakKundeNr.DisplayMember = "DebitorNr";
                            cbFakKundeNr.ValueMember = "DebitorNr";

                            cbLevNr.DataSource = _dtDebitor;
                            cbLevNr.DisplayMember = "DebitorNr";
                            cbLevNr.ValueMember = "DebitorNr";


                            // The line grid is cleared of any selection and then the first line,
                            // if any, is activated.
                            grid_lines.Selected.Rows.Clear();
                            grid_lines.ActiveRow = null;

                            if (grid_lines.Rows.Count > 0)
                            {
                                grid_lines.Rows[0].Activate();
                                grid_lines.Rows[0].Selected = true;
                            }

                            if (ds_headers.Tables[0].Rows.Count == 0)
                                MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere", ultraToolbarsManager1);
                            else if (mcTab.SelectedTab.Index == 0)
                            {
                                MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);
                            }
                            else
                            {
                                MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere", "add|delline|indlæs|printoversigt", ultraToolbarsManager1);
                            }

                            error_step = 5;
                            // The other detail controls are rebound only after grid_lines and the
                            // combos are bound.
                            clear_set_data_bindings();
                            error_step = 6;

                            // Exists is checked first because indexing a missing column name would
                            // throw. The two button columns are shown only when the current layout
                            // contains them.
                            if (grid_lines.DisplayLayout.Bands[0].Columns.Exists("DeleteButton"))
                            {
                                grid_lines.DisplayLayout.Bands[0].Columns["DeleteButton"].Hidden = false;
                            }
                            if (grid_lines.DisplayLayout.Bands[0].Columns.Exists("DragButton"))
                            {
                                grid_lines.DisplayLayout.Bands[0].Columns["DragButton"].Hidden = false;
                            }

                            error_step = 7;




                        }

                    }

                }
            }
            catch (Exception tex)
            {
                // The cells are re-read inside their own try because a missing active row or a
                // null cell may itself be the cause of the failure. Any value not read stays 0 in
                // the log.
                int id = 0;
                int bilag_no = 0;

                try
                {
                    Int32.TryParse(grid_list.ActiveRow.Cells["id"].Value.ToString(), out id);
                    Int32.TryParse(grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilag_no);

                }
                catch
                {
                }

                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs refresh_detail (#FULL)", tex,
                    "wo_id: " + id.ToString() + Environment.NewLine +
                    "wo_no: " + bilag_no.ToString() + Environment.NewLine +
                    "error_step: " + error_step.ToString() + Environment.NewLine);

            }


        }

    }
}
