/*
 * Refreshes the work-order screen on this form: the header list grid, the selected order's header
 * and lines, the debtor picker and the side panels. refresh_wo_listview reads the active row's
 * BilagsType and BilagsNr first, then reloads the list on tab 0, reselects that order, and hands
 * off to load_wo or unload_wo. build_wo_details reads CurrentWo_TmpHeader after get_current_wo and
 * fills the caption, inventory locations, other orders and notes from one db_conn. The form fields
 * grid_list, wo_HeaderList, CurrentWo_TmpHeader and bs_CurrentWo_Lines are shared by every method.
 * Each method catches its own exceptions and passes them to Log_files.Error_log_email.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using Landaro.Functions;
using Landaro.Functions.HVD_time_func;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Parameters;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.BusinessLogic;
using Landaro.BusinessLogic.WBLLogicLayer;
using Landaro.Shared_forms.debitor_nr_2023;
using Landaro.Functions.Journalising_tools;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// reselect_row asks for the earlier order to be found and activated again, reload_layout
        /// keeps the grid's column layout across the rebind, with_refresh is passed to
        /// get_wo_listview, and AddLineIfNone is passed to load_wo. came_from is used only in the
        /// error log.
        /// </summary>
        private void refresh_wo_listview(bool reselect_row, bool reload_layout, string came_from, bool with_refresh, bool AddLineIfNone)
        {
            // Both values are read before the list is rebound, because a rebind loses the active
            // row. They stay 0 when there is no active row or the cells cannot be read.
            int selected_tab_index = 0;
            int bnr = 0;
            // The connection stays open for the whole refresh, so the invoice lookup for the
            // reselected order runs on it.
            using (db_conn conn = new db_conn(this.Name))
            {
                try
                {
                    // The tab index is captured now and used only to decide whether the list grid
                    // is reloaded. The toolbar code below reads mcTab again.
                    int AktivTab_index = mcTab.SelectedTab.Index;
                    int DisplayLayout_index = 0;
                    if (grid_list.ActiveRow != null)
                        DisplayLayout_index = grid_list.ActiveRow.Index;

                    // A copy of the layout is taken before DataSource is set to null, so column
                    // order, widths and filters can be loaded back after get_wo_listview rebinds
                    // the grid.
                    UltraGridLayout my_layout = new UltraGridLayout();
                    if (reload_layout)
                        my_layout.CopyFrom(grid_list.DisplayLayout);

                    //hvad er valgt kundetab + val. bilagsNr i evt. oversigt
                    try
                    {
                        if (grid_list.ActiveRow != null)
                        {
                            // TryParse writes 0 on failure, so a non-numeric cell gives 0. A null
                            // cell Value throws on ToString and lands in the catch, which also
                            // gives 0.
                            int.TryParse(grid_list.ActiveRow.Cells["BilagsType"].Value.ToString(), out selected_tab_index);
                            int.TryParse(grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bnr);
                        }
                        else
                        {
                            selected_tab_index = 0;
                            bnr = 0;
                        }
                    }
                    catch
                    {
                        selected_tab_index = 0;
                        bnr = 0;
                    }

                    // Only the first tab reloads the list from the data source. On other tabs the
                    // grid keeps its rows and only the reselection and toolbar steps run.
                    if (AktivTab_index == 0)
                    {
                        // Selection and the active row are cleared before DataSource is set to
                        // null, so no row events fire against rows that are about to disappear.
                        grid_list.Selected.Rows.Clear();
                        grid_list.ActiveRow = null;
                        grid_list.DataSource = null;

                        get_wo_listview(with_refresh);
                        if (reload_layout)
                            grid_list.DisplayLayout.Load(my_layout, PropertyCategories.All);
                    }

                    current_employee.settings = GlobalVar._CurrentMedarbejderId;
                    // ToolbarManagerEnableDisable takes two pipe-separated lists of toolbar keys.
                    // Which keys go in which list depends on whether the list is empty and which
                    // tab is selected.
                    if (wo_HeaderList.Count() == 0)
                    {
                        MenuClass.ToolbarManagerEnableDisable("add|refresh",
                         "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere", ultraToolbarsManager1);

                    }
                    else
                    {
                        // Tab 0 gets the list-editing keys (add, indlæs, delline, printoversigt)
                        // in its first list. Any other tab gets the posting and printing keys
                        // (book, udlæs, print draft, printlabel, arkivere) there instead.
                        if (mcTab.SelectedTab.Index == 0)
                            MenuClass.ToolbarManagerEnableDisable("add" +
                            "|indlæs" +
                            "|delline" +
                            "|refresh" +
                            "|printoversigt",
                            "book" +
                            "|udlæs" +
                            "|print draft" +
                            "|printlabel" +
                            "|arkivere", ultraToolbarsManager1);
                        else
                            MenuClass.ToolbarManagerEnableDisable("book" +
                             "|udlæs" +
                             "|refresh" +
                             "|print draft" +
                             "|printlabel" +
                             "|arkivere",
                                "add" +
                                "|delline" +
                                "|indlæs" +
                                "|printoversigt", ultraToolbarsManager1);
                    
                    
                    }


                    try
                    {
                        // The match is a string compare of the cell text with bnr, for example
                        // "1042" == "1042". When bnr fell back to 0, only a row whose BilagsNr
                        // reads "0" can match.
                        UltraGridRow row_reselect = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());

                        if (reselect_row)
                        {
                            // A match can still be hidden by a column filter, so visibility is
                            // checked before the row is activated.
                            if (row_reselect != null)  //avtalenr exists
                            {
                                if (row_reselect.IsFilteredOut == false) //is visible
                                {
                                    //invoices ? 

                                    gridInvoices.DataSource = null;
                                    // The invoice grid is refilled only on this path, where the
                                    // earlier order is found and visible. It is loaded by BilagsNr
                                    // on the refresh's connection.
                                    dt_invoice_workorder = db_work_order_func.get_workorder_invoice_by_annex_no(bnr, conn.da);
                                    gridInvoices.DataSource = dt_invoice_workorder;


                                    row_reselect.Activate();
                                    grid_list.ActiveRow.Selected = true;
                                }
                                else if (row_reselect.IsFilteredOut == true)
                                {
                                    // The answer defaults to No, so the fallback below runs
                                    // whenever the user is not asked.
                                    DialogResult dr_reselect = DialogResult.No;
                                    // _is_add_row marks a refresh that follows creating an order.
                                    // Only then is the user offered to clear the filters, so the
                                    // new order can be shown.
                                    if (_is_add_row)
                                    {
                                        // The question is asked only while the filters still show
                                        // some rows. With no visible rows, the No branch below
                                        // rebinds the grid instead.
                                        if (grid_list.Rows.VisibleRowCount > 0)
                                        {
                                            dr_reselect = MessageBoxLandaroUtil.Show("Information!", "Opgave [" + bnr + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?", MessageBoxButtons.YesNo,
                                            System.Windows.Forms.MessageBoxIcon.Question);
                                            if (dr_reselect == DialogResult.Yes)
                                            {
                                                grid_list.DataSource = null;
                                                grid_list.SetDataBinding(wo_HeaderList, "");
                                                // The grid is rebound to the full header list before
                                                // the filters are cleared, and the search then runs
                                                // again on the new row set.
                                                GridFilter.clear_all_filters(grid_list);


                                                row_reselect = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());
                                                if (row_reselect != null)
                                                {
                                                    row_reselect.Activate();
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
                                        // The flag is reset whether or not the user was asked, so
                                        // the offer is made only once per added order.
                                        _is_add_row = false;
                                    }

                                    // This covers both a No answer and the case where no question
                                    // was asked. It picks the row at activerow_visible_index, or
                                    // the last visible row when that index is out of range.
                                    if (dr_reselect == DialogResult.No)
                                    {
                                        if (grid_list.Rows.VisibleRowCount > 0)
                                        {
                                            // GetRowAtVisibleIndex gives null when the index is
                                            // past the visible rows. That is why the last visible
                                            // row is tried next.
                                            UltraGridRow row = grid_list.Rows.GetRowAtVisibleIndex(activerow_visible_index);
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
                                            // No row passes the filter, so the grid is rebound to
                                            // wo_HeaderList and the order is searched for again.
                                            // If it is not there, the first row is activated when
                                            // any row exists.
                                            grid_list.DataSource = null;
                                            grid_list.SetDataBinding(wo_HeaderList, "");

                                            row_reselect = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());
                                            if (row_reselect != null)
                                            {
                                                row_reselect.Activate();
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
                            else
                            {
                                // The order is gone from the list. With column filters on, the row
                                // at the earlier visible position is kept. Without filters, the
                                // grid is rebound and the first row is taken.
                                if (grid_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                                {
                                    if (grid_list.Rows.VisibleRowCount > 0)
                                    {
                                        UltraGridRow row = grid_list.Rows.GetRowAtVisibleIndex(activerow_visible_index);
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
                                        grid_list.SetDataBinding(wo_HeaderList, "");

                                        row_reselect = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());
                                        if (row_reselect != null)
                                        {
                                            row_reselect.Activate();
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
                                    grid_list.SetDataBinding(wo_HeaderList, "");

                                    row_reselect = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());
                                    if (row_reselect != null)
                                    {
                                        row_reselect.Activate();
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

                            // Every reselect path ends here, so the chosen row is scrolled into
                            // the middle of the grid. It may be null when the grid has no rows.
                            ScrollRowToMiddle(grid_list.ActiveRow);

                        }

                        // Index -1 is treated like no active row, so the detail panel is cleared
                        // rather than loaded.
                        if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index != -1)
                        {
                            Calc_and_upd_header_total("refresh_wo_listview");

                            // The header total is recalculated for every active row. The order
                            // itself is loaded only when the earlier row's BilagsType was
                            // non-zero, so a row read as 0 never reaches load_wo.
                            if (selected_tab_index != 0)
                                load_wo("refresh_wo_listview", AddLineIfNone);
                        }
                        else
                        {
                            //clear form
                            unload_wo(false, "refresh_wo_listview");
                        }
                    }
                    catch (Exception ex_grid)
                    {
                        // The timestamp argument is DateTime.Now as text with slashes and colons
                        // removed and spaces turned into underscores. Errors from reselection are
                        // logged here and do not reach the outer catch.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs refresh_wo_listview (#grid_list.Rows.FirstOrDefault)", ex_grid, get_error_detail(""));
                    }
                }
                catch (Exception ex_sum)
                {
                    // Building the detail text is wrapped on its own, so a failure there still
                    // leaves the log call with an empty string.
                    string email_str = "";
                    try
                    {
                        email_str = Environment.NewLine +
                            "Came_from: " + came_from + Environment.NewLine +
                            "bnr: " + bnr + Environment.NewLine
                            ;
                    }
                    catch { }
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs refresh_wo_listview (#refresh grid)", ex_sum, email_str);

                }
            }
        }

        /// <summary>
        /// Reloads the debtor list, sets the toolbar and binds the header fields, but only while
        /// the list has an active row with a valid index. Otherwise it does nothing.
        /// </summary>
        private void refresh_wo_header_detail(string camefrom)
        {
            try
            {
                if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index > -1)
                {
                    // Debtors are loaded before bind_header_details, so the debtor combo already
                    // has its data source when the header values are bound.
                    refresh_debtors();

                    #region MENU                    
                    // A null wo_HeaderList fails this test and falls into the second branch, where
                    // the toolbar state follows the selected tab.
                    if (wo_HeaderList != null && wo_HeaderList.Count() == 0)
                    {
                        MenuClass.ToolbarManagerEnableDisable("add|refresh",
                         "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere", ultraToolbarsManager1);

                    }
                    else
                    {
                        if (mcTab.SelectedTab.Index == 0)
                            MenuClass.ToolbarManagerEnableDisable("add" +
                            "|indlæs" +
                            "|delline" +
                            "|refresh" +
                            "|printoversigt",
                            "book" +
                            "|udlæs" +
                            "|print draft" +
                            "|printlabel" +
                            "|arkivere", ultraToolbarsManager1);
                        else
                            MenuClass.ToolbarManagerEnableDisable("book" +
                             "|udlæs" +
                             "|refresh" +
                             "|print draft" +
                             "|printlabel" +
                             "|arkivere",
                                "add" +
                                "|delline" +
                                "|indlæs" +
                                "|printoversigt", ultraToolbarsManager1);
                    }
                    #endregion


                    #region BIND DATA
                    #region KundeIn
                    bind_header_details();
                    #endregion
                    #endregion
                }
                else
                {
                }
            }
            catch (Exception ex_mrf)
            {
                string email_str = "camefrom: " + camefrom + Environment.NewLine;
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs refresh_wo_header_detail (#FULL)", ex_mrf, get_error_detail(email_str));

            }
        }

        /// <summary>
        /// Rebinds grid_lines to the lines of CurrentWo_TmpHeader through bs_CurrentWo_Lines. Each
        /// case ends with a typed list, so the grid keeps the OPGLIN_TMP columns even with no
        /// lines.
        /// </summary>
        private void refresh_wo_lines_detail(string camefrom)
        {
            // The count stays at -99 unless the branch with lines runs, so the logged LineCount
            // shows whether that branch was reached before the failure.
            int line_ct = -99;
            try
            {
                // The grid is detached before the binding source's DataSource is replaced, and it
                // is attached again with SetDataBinding once the new list is set.
                grid_lines.DataSource = null;

                if (CurrentWo_TmpHeader != null && CurrentWo_TmpHeader.WoLineTmp.Count == 0)
                {
                    bs_CurrentWo_Lines.DataSource = null;
                    bs_CurrentWo_Lines.Clear();
                    bs_CurrentWo_Lines.DataSource = new List<OPGLIN_TMP>();
                }
                else if (CurrentWo_TmpHeader != null)
                {
                    line_ct = CurrentWo_TmpHeader.WoLineTmp.Count();
                    bs_CurrentWo_Lines.DataSource = null;
                    bs_CurrentWo_Lines.Clear();
                    // Only lines whose Company equals GlobalVar.ActiveId are shown. A header with
                    // 5 lines, 2 of them from another company, shows 3 rows, while line_ct still
                    // logs 5.
                    bs_CurrentWo_Lines.DataSource = CurrentWo_TmpHeader.WoLineTmp.Where(wol => wol.Company == GlobalVar.ActiveId).ToList();
                }
                else
                {
                    bs_CurrentWo_Lines.DataSource = null;
                    bs_CurrentWo_Lines.Clear();

                    // This branch runs only when CurrentWo_TmpHeader is null, so there are no
                    // lines. An empty typed list keeps the columns of OPGLIN_TMP.
                    List<OPGLIN_TMP> ListWOL = new List<OPGLIN_TMP>();

                    bs_CurrentWo_Lines.DataSource = ListWOL;
                }

                // SetDataBinding with an empty member binds the grid to the top-level list of the
                // binding source.
                grid_lines.SetDataBinding(bs_CurrentWo_Lines, "");


                // No line is left selected after the rebind, so later actions need the user to
                // pick a line again.
                grid_lines.Selected.Rows.Clear();
                grid_lines.ActiveRow = null;
                // The DeleteButton and DragButton columns are unhidden after each rebind, and only
                // if the layout has them, so a missing column never throws.
                if (grid_lines.DisplayLayout.Bands[0].Columns.Exists("DeleteButton")) grid_lines.DisplayLayout.Bands[0].Columns["DeleteButton"].Hidden = false;
                if (grid_lines.DisplayLayout.Bands[0].Columns.Exists("DragButton")) grid_lines.DisplayLayout.Bands[0].Columns["DragButton"].Hidden = false;
            }
            catch (Exception ex_mrd)
            {
                string email_str = "camefrom: " + camefrom + Environment.NewLine;
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs refresh_wo_lines_detail (#FULL)", ex_mrd, get_error_detail(email_str) + Environment.NewLine + "LineCount: " + line_ct);

            }

        }

        /// <summary>
        /// Fills cbFakKundeNr with active debtors of the current company (is_active == 1), either
        /// all of them or just the one in _debitor_no. The result also stays in list_debtors.
        /// </summary>
        private void refresh_debtors()
        {
            try
            {
                // The entity context gets its connection string from EF_Tools.ChangeConnStr and is
                // disposed once the queries have run with ToList.
                using (LandaroStdDirectoriesEntities asde = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // With no debtor number set, every active debtor of GlobalVar.ActiveId is
                    // offered.
                    if (string.IsNullOrEmpty(_debitor_no))
                    {
                        list_debtors = asde.Debitor
                            .Where(w => w.Company == GlobalVar.ActiveId && w.is_active == 1).ToList();

                        // DebitorNr serves as both the text shown and the value, so SelectedValue
                        // is the debtor number itself.
                        cbFakKundeNr.DataSource = list_debtors;
                        cbFakKundeNr.DisplayMember = "DebitorNr";
                        cbFakKundeNr.ValueMember = "DebitorNr";
                    }
                    else if (_debitor_no != string.Empty)
                    {
                        list_debtors = asde.Debitor
                            .Where(w => w.Company == GlobalVar.ActiveId && w.is_active == 1 && w.DebitorNr == _debitor_no).ToList();

                        cbFakKundeNr.DataSource = list_debtors;
                        cbFakKundeNr.DisplayMember = "DebitorNr";
                        cbFakKundeNr.ValueMember = "DebitorNr";
                    }
                }
            }
            catch (Exception rd_ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs refresh_debtors (#FULL)", rd_ex, "");

            }
        }

        /// <summary>
        /// Loads the active order into CurrentWo_TmpHeader, then fills the caption, inventory
        /// locations, the other-orders tab and notes from it. Nothing happens without an active row
        /// with a valid index.
        /// </summary>
        private void build_wo_details(string camefrom)
        {
            try
            {
                if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index != -1)
                {
                    try
                    {
                        // Loading runs in its own try, so a failure is logged and the rest of the
                        // method goes on with whatever CurrentWo_TmpHeader already holds, which
                        // can be null.
                        get_current_wo(0, true);
                    }
                    catch (Exception vv_ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs build_wo_details (#get_current_wo)", vv_ex, get_error_detail("camefrom: " + camefrom));
                    }

                    // These locals keep their defaults when CurrentWo_TmpHeader is null. That
                    // gives annex 0, empty debtor text and created_from -1.
                    int annex_no = 0;
                    string debtor_no = "";
                    string debtor_name = "";
                    int project_no = 0;
                    int project_hvd_id = 0;
                    int created_from = -1;
                    try
                    {
                        if (CurrentWo_TmpHeader != null)
                        {
                            annex_no = CurrentWo_TmpHeader.BilagsNr;
                            debtor_no = CurrentWo_TmpHeader.FakKundeNr;
                            debtor_name = CurrentWo_TmpHeader.FakKundeNavn;
                            // Convert.ToString turns a null object into an empty string, and
                            // TryParse then writes 0. So a null project number or hvd id becomes
                            // 0.
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.proj_no), out project_no);
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.proj_hvd_id), out project_hvd_id);
                            // TryParse writes 0 when it fails, so -1 survives only when there is
                            // no header at all. A header with a missing CreatedFrom yields 0.
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.CreatedFrom), out created_from);
                        }
                    }
                    catch (Exception is_ac_ex)
                    {
                        // The values read so far go into the log text, so it shows how far the
                        // read got before the exception.
                        string email_str = "annex_no: " + annex_no + Environment.NewLine +
                            "debtor_no: " + debtor_no + Environment.NewLine +
                            "debtor_name: " + debtor_name + Environment.NewLine +
                            "project_no: " + project_no + Environment.NewLine +
                            "project_hvd_id: " + project_hvd_id + Environment.NewLine +
                            "CreatedFrom: " + created_from + Environment.NewLine +
                            "camefrom: " + camefrom + Environment.NewLine;
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs build_wo_details (#is_archive)", is_ac_ex, get_error_detail(email_str));

                    }

                    try
                    {
                        using (db_conn conn = new db_conn(this.Name))
                        {

                            // The line grid's selection is cleared before the rest of the details
                            // load.
                            grid_lines.ActiveRow = null;
                            grid_lines.Selected.Rows.Clear();

                            SetMedarbejder(conn.da);


                            // The caption joins the annex number and debtor name, for example 1042
                            // and "Hansen" give "1042 ( Hansen )". With no header it reads "0 (
                            // )".
                            lOpgaveOgKunde.Text = annex_no + " ( " + debtor_name + " )";

                            // The enum starts at 0, and the parsed value is cast to it only when
                            // it is not negative. For example 2 casts to the member with value 2,
                            // while -1 leaves 0.
                            WorkOrdreCreatedFrom createdFrom_enum = 0;
                            createdFrom_enum = 0;
                            if (created_from > -1)
                                createdFrom_enum = (WorkOrdreCreatedFrom)created_from;

                            // invent_locations

                            dt_inven_locations = new System.Data.DataTable();
                            // The combo lists every inventory location from
                            // db_inven_locations_func, shows LocationName and uses id as its
                            // value.
                            dt_inven_locations = db_inven_locations_func.get_all_inven_locations(conn.da);

                            cb_inven_locations.DataSource = dt_inven_locations;
                            cb_inven_locations.DisplayMember = "LocationName";
                            cb_inven_locations.ValueMember = "id";

                            //// andre opgaver
                            gridAndreOpgaver.DataSource = null;

                            try
                            {
                                // Other orders are looked up by the debtor number and this order's
                                // annex number, on the same connection as the notes below.
                                dt_other_wo = db_work_order_func.get_other_work_orders_by_debitor(debtor_no, annex_no, conn.da);

                                gridAndreOpgaver.DataSource = dt_other_wo;
                                // The third tab of tcThisBilag is enabled only when rows come
                                // back. When it is empty, its title gets a "(-) " prefix and the
                                // tab is disabled, and either way the title carries the debtor's
                                // name.
                                if (dt_other_wo.Rows.Count > 0)
                                {
                                    tcThisBilag.Tabs[2].Text = "Andre opgaver ( " + debtor_name + " )";
                                    tcThisBilag.Tabs[2].Enabled = true;
                                }
                                else
                                {
                                    tcThisBilag.Tabs[2].Text = "(-) Andre opgaver ( " + debtor_name + " )";
                                    tcThisBilag.Tabs[2].Enabled = false;
                                }
                            }
                            catch (Exception ex_wop)
                            {
                                // A failure here is shown to the user in a message box and not
                                // logged, and loading goes on to the notes.
                                MessageBox.Show(ex_wop.Message);
                            }

                            // Notes load on the same open connection, before it is disposed at the
                            // end of the using block.
                            load_notes(conn.da);
                        }
                    }
                    catch (Exception ex_dbb)
                    {
                        // The detail argument is only a line break, so this entry carries the
                        // exception but no order values.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs build_wo_details (#db_conn)", ex_dbb, Environment.NewLine ?? "");

                    }
                }
            }
            catch (Exception ex_bwd)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs build_wo_details (#FULL)", ex_bwd, Environment.NewLine ?? "");

            }
        }

    }
}
