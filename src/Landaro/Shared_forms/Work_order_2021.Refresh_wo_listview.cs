/*
 * Refreshes the work-order list grid and the detail panels that depend on its selected row.
 * Refresh_wo_listview records the active tab, the active row's BilagsNr and, optionally, the grid
 * layout. On tab 0 it reloads the list through Get_wo_listview, then sets toolbar states,
 * reselects the same record or a fallback row, recalculates totals and, on other tabs, loads or
 * unloads the work order. Refresh_wo_header_detail, Refresh_wo_lines_detail, Refresh_debtors and
 * Build_wo_details rebind the header, lines, debtor combo, contacts, locations, other orders and
 * notes from the form's shared state, mainly Grid_list, wo_HeaderList and CurrentWo_TmpHeader with
 * its lines. Failures are logged through Log_files.Error_log_email instead of being thrown to the
 * caller.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ImportDef;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Contacts whose DebitorNr and Company match the current header; Build_wo_details replaces
        /// this list on each build and binds it as the data source of cbContactName.
        /// </summary>
        List<DebitorKontakt> debitorKontakts = new List<DebitorKontakt>();

        /// <summary>
        /// came_from is used only in the error log, with_refresh is passed to Get_wo_listview, and
        /// AddLineIfNone and ReloadFromMobil are passed to Load_wo. reselect_row controls whether
        /// the previous record is looked up again after the refresh.
        /// </summary>
        private void Refresh_wo_listview(bool reselect_row, bool reload_layout, String came_from, bool with_refresh = true, bool AddLineIfNone = true, bool ScrollToSelectedRow = true, bool ReloadFromMobil = false)
        {
            // These values are captured before the grid is rebound, so the same record can be
            // found again afterwards; 0 means no tab or no active row.
            Int32 current_tab = 0;
            Int32 BilagsType = 0;
            Int32 BilagsNr = 0;

            // The connection is used here only for the invoice lookup of a reselected row, and it
            // is disposed when the method ends.
            using (db_conn conn = new db_conn(this.Name))
            {
                try
                {
                    if (mcTab.SelectedTab != null)
                    {
                        current_tab = mcTab.SelectedTab.Index;
                    }


                    var row_index = 0;
                    if (Grid_list.ActiveRow != null)
                    {
                        row_index = Grid_list.ActiveRow.Index;
                    }
                    // The layout is copied before the data source is cleared, so it can be loaded
                    // back onto the grid after Get_wo_listview binds the new rows.
                    UltraGridLayout layout = new UltraGridLayout();
                    if (reload_layout)
                    {
                        layout.CopyFrom(this.Grid_list.DisplayLayout);
                    }

                    // TryParse leaves 0 when the cell is empty or not numeric; for example, a
                    // DBNull value becomes "" through Convert.ToString and gives 0, while "1234"
                    // gives 1234. The catch covers a cell key that does not exist.
                    try
                    {
                        if (Grid_list.ActiveRow != null)
                        {
                            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsType"].Value), out BilagsType);
                            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value), out BilagsNr);
                        }

                    }
                    catch
                    {
                        BilagsType = 0;
                        BilagsNr = 0;
                    }

                    // Only the list tab reloads the data; on the other tabs the grid keeps its
                    // current rows and only the selection handling below runs.
                    if (current_tab == 0)
                    {
                        // Selection, active row and data source are cleared first, so no row from
                        // the previous binding stays active while Get_wo_listview rebinds the
                        // grid.
                        Grid_list.Selected.Rows.Clear();
                        Grid_list.ActiveRow = null;
                        Grid_list.DataSource = null;
                        Get_wo_listview(with_refresh);

                        if (reload_layout)
                        {
                            Grid_list.DisplayLayout.Load(layout, PropertyCategories.All);
                        }
                    }

                    current_employee.settings = GlobalVar._CurrentMedarbejderId;

                    // There are three toolbar states: an empty header list, the list tab, and any
                    // other tab. Each call passes two pipe-separated groups of tool keys to
                    // MenuClass.ToolbarManagerEnableDisable.
                    if (wo_HeaderList.Count() == 0)
                    {
                        MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);
                    }
                    else
                    {
                        if (mcTab.SelectedTab.Index == 0)
                        {
                            MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);
                        }
                        else
                        {
                            MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere", "add|delline|indlæs|printoversigt|wo_orderpickinglist", ultraToolbarsManager1);
                        }
                    }


                    try
                    {

                        // The match compares BilagsNr as text, so 1234 is matched against the cell
                        // text "1234". Without a previous active row, BilagsNr is 0 and only a row
                        // numbered 0 would match.
                        var active_r = Grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == BilagsNr.ToString());

                        // When reselect_row is false, the selection is left unchanged and the
                        // method goes straight to the totals and loading step.
                        if (reselect_row)
                        {
                            if (active_r != null)
                            {

                                // For a visible row, the invoice grid is rebound for that BilagsNr
                                // before the row is activated, selected and scrolled to the
                                // middle.
                                if (active_r.IsFilteredOut == false)
                                {
                                    //gridinvoices til dato
                                    gridInvoices.DataSource = null;
                                    dt_invoice_workorder = db_work_order_func.get_workorder_invoice_by_annex_no(BilagsNr, conn.da);
                                    gridInvoices.DataSource = dt_invoice_workorder;

                                    active_r.Activate();
                                    Grid_list.ActiveRow.Selected = true;
                                    ScrollRowToMiddle(active_r);
                                }
                                else if (active_r.IsFilteredOut == true)
                                {
                                    // The default is No, so when no prompt is shown the code falls
                                    // through to the fallback selection below.
                                    DialogResult dialogResult_filter = DialogResult.No;

                                    // The prompt is shown only right after an add. The flag is
                                    // reset afterwards, so a later refresh does not ask again for
                                    // the same record.
                                    if (_is_add_row)
                                    {
                                        // The question is asked only while other rows are still
                                        // visible; when the filter hides every row, the No branch
                                        // below rebinds and searches instead.
                                        if (Grid_list.Rows.VisibleRowCount > 0)
                                        {
                                            dialogResult_filter = LandaroMessageBox.Show("Opgave [" + BilagsNr.ToString() + "] er oprettet, men vises ikke i liste" + "\n" +
        "Vil du nulstille filter?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                            if (dialogResult_filter == DialogResult.Yes)
                                            {
                                                //filtret er trykket væk

                                                Grid_list.DataSource = null;
                                                // The grid is rebound to wo_HeaderList and its
                                                // filters are cleared, and then the search runs
                                                // again, so the new record can be found among the
                                                // fresh rows.
                                                Grid_list.SetDataBinding(wo_HeaderList, "");
                                                GridFilter.clear_all_filters(Grid_list);


                                                active_r = Grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == BilagsNr.ToString());


                                                if (active_r != null)
                                                {
                                                    active_r.Activate();
                                                    Grid_list.ActiveRow.Selected = true;
                                                }
                                                else if (Grid_list.Rows.Count > 0)
                                                {
                                                    // If the new record still cannot be found, the first
                                                    // row becomes the active row.
                                                    Grid_list.Rows[0].Activate();
                                                    Grid_list.Rows[0].Selected = true;
                                                }
                                            }

                                        }
                                        _is_add_row = false;
                                    }

                                    // This runs when the user answered No, or when no prompt was
                                    // shown because the record was not just added. It tries to
                                    // restore the row at activerow_visible_index, which is set
                                    // outside this method.
                                    if (dialogResult_filter == DialogResult.No) //select row (with 1 down or last row ) from before adding new row
                                    {

                                        UltraGridRow last_active_r = null;

                                        if (Grid_list.Rows.VisibleRowCount > 0)
                                        {

                                            // If that index is past the visible rows and no row
                                            // comes back, the last visible row is used instead;
                                            // for example, with a stored index of 5 and 3 visible
                                            // rows, the row at visible index 2 is chosen.
                                            last_active_r = Grid_list.Rows.GetRowAtVisibleIndex(activerow_visible_index);

                                            if (last_active_r != null)
                                            {
                                                last_active_r.Activate();
                                                Grid_list.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                last_active_r = Grid_list.Rows.GetRowAtVisibleIndex(Grid_list.Rows.VisibleRowCount - 1);
                                                if (last_active_r != null)
                                                {
                                                    last_active_r.Activate();
                                                    Grid_list.ActiveRow.Selected = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With no visible rows, the grid is rebound to
                                            // wo_HeaderList and the search runs again, falling
                                            // back to the first row.
                                            Grid_list.DataSource = null;
                                            Grid_list.SetDataBinding(wo_HeaderList, "");

                                            active_r = Grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == BilagsNr.ToString());


                                            if (active_r != null)
                                            {
                                                active_r.Activate();
                                                Grid_list.ActiveRow.Selected = true;
                                            }
                                            else if (Grid_list.Rows.Count > 0)
                                            {
                                                Grid_list.Rows[0].Activate();
                                                Grid_list.Rows[0].Selected = true;
                                            }

                                        }

                                    }
                                }
                            }
                            else if (Grid_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                            {
                                // This branch handles a record that was not found while column
                                // filters are active; the fallback to the stored visible index or
                                // the last visible row is the same as above.
                                if (Grid_list.Rows.VisibleRowCount > 0)
                                {


                                    var last_active_r = Grid_list.Rows.GetRowAtVisibleIndex(activerow_visible_index);

                                    if (last_active_r != null)
                                    {
                                        last_active_r.Activate();
                                        Grid_list.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        last_active_r = Grid_list.Rows.GetRowAtVisibleIndex(Grid_list.Rows.VisibleRowCount - 1);
                                        if (last_active_r != null)
                                        {
                                            last_active_r.Activate();
                                            Grid_list.ActiveRow.Selected = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // When the filters leave nothing visible, the grid is rebound
                                    // and searched again, with the first row as the fallback.
                                    Grid_list.DataSource = null;
                                    Grid_list.SetDataBinding(wo_HeaderList, "");

                                    active_r = Grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == BilagsNr.ToString());


                                    if (active_r != null)
                                    {
                                        active_r.Activate();
                                        Grid_list.ActiveRow.Selected = true;
                                    }
                                    else if (Grid_list.Rows.Count > 0)
                                    {
                                        Grid_list.Rows[0].Activate();
                                        Grid_list.Rows[0].Selected = true;
                                    }
                                }

                            }
                            else
                            {
                                // With no column filters and the record not found, the grid is
                                // rebound to wo_HeaderList and searched once more, and the first
                                // row is taken if the search still fails.
                                Grid_list.DataSource = null;
                                Grid_list.SetDataBinding(wo_HeaderList, "");


                                active_r = Grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == BilagsNr.ToString());


                                if (active_r != null)
                                {
                                    active_r.Activate();
                                    Grid_list.ActiveRow.Selected = true;
                                }
                                else if (Grid_list.Rows.Count > 0)
                                {
                                    Grid_list.Rows[0].Activate();
                                    Grid_list.Rows[0].Selected = true;
                                }
                            }

                            // This scroll applies to whichever row ended up active in the branches
                            // above; the visible-row branch has already scrolled regardless of
                            // this flag.
                            if (ScrollToSelectedRow)
                            {
                                ScrollRowToMiddle(Grid_list.ActiveRow);
                            }
                        }

                        // A row with index -1 is treated as no selection, so neither totals nor
                        // the work order are loaded for it.
                        if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
                        {
                            // Totals are recalculated for the active row on every tab, while
                            // Load_wo runs only when a detail tab is showing.
                            Calc_and_upd_header_total("refresh_wo_listview");

                            if (current_tab != 0)
                            {
                                Load_wo("refresh_wo_listview", AddLineIfNone, ReloadFromMobil);
                            }
                        }
                        else
                        {
                            if (current_tab != 0)
                            {
                                // On a detail tab without a selected row, the loaded work order is
                                // unloaded instead.
                                Unload_wo(false, "refresh_wo_listview");
                            }
                        }
                    }
                    catch (Exception mse)
                    {
                        // Only failures during reselection and loading reach this catch; by then
                        // the list reload and the toolbar states have already been applied.
                        Log_files.Error_log_email("TryCatch",
                              DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                              "work_order_2021.cs refresh_wo_listview (#grid_list.Rows.FirstOrDefault)"
                                            , mse, Get_error_detail(""));
                    }
                }
                catch (Exception fg)
                {
                    // The detail text is built in its own try, so a failure while formatting it
                    // cannot stop the log call. BilagsNr holds whatever was captured before the
                    // failure, which is 0 if the failure came first.
                    String err = "";
                    try
                    {
                        err = Environment.NewLine + "Came_from: " + came_from + Environment.NewLine +
                            "bnr: " + BilagsNr.ToString() + Environment.NewLine;
                    }
                    catch { }

                    // The timestamp argument is DateTime.Now in the current culture's format, with
                    // slashes and spaces turned into underscores and colons removed.
                    Log_files.Error_log_email("TryCatch",
                          DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                          "work_order_2021.cs refresh_wo_listview (#refresh grid)"
                       , fg, err);
                }
            }
        }

        /// <summary>
        /// Does nothing unless Grid_list has an active row with a non-negative index. In that case
        /// it refreshes the debtor combo, sets the same three toolbar states as the list refresh,
        /// and then calls Bind_header_details.
        /// </summary>
        private void Refresh_wo_header_detail(String camefrom)
        {

            try
            {
                if (Grid_list.ActiveRow != null)
                {
                    if (Grid_list.ActiveRow.Index > -1)
                    {
                        Refresh_debtors();

                        // A null wo_HeaderList skips the empty-list state and goes to the
                        // tab-based states.
                        if (wo_HeaderList != null && wo_HeaderList.Count() == 0)
                        {
                            MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);
                        }
                        else
                        {
                            if (mcTab.SelectedTab.Index == 0)
                            {
                                MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);
                            }
                            else
                            {
                                MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere", "add|delline|indlæs|printoversigt|wo_orderpickinglist", ultraToolbarsManager1);
                            }
                        }

                        Bind_header_details();
                    }
                }
            }
            catch (Exception mse)
            {
                String err_part = "camefrom: " + camefrom + Environment.NewLine;
                Log_files.Error_log_email("TryCatch",
                      DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                      "work_order_2021.cs refresh_wo_header_detail (#FULL)"
                   , mse, Get_error_detail(err_part));
            }
        }

        private void Refresh_wo_lines_detail(String camefrom)
        {
            // -99 stays in the log when the failure happens before the lines are counted, which
            // tells it apart from a real count.
            Int32 line_count = -99;
            try
            {
                // GridLines is detached before bs_CurrentWo_Lines is changed, and it is bound
                // again after every branch.
                GridLines.DataSource = null;

                // With a header and no lines, the binding source gets a new empty OPGLIN_TMP list,
                // so the grid shows no rows. With a header and lines, the existing source is kept
                // and only counted. Without a header, the lines are filtered to
                // GlobalVar.ActiveId.
                if (CurrentWo_TmpHeader != null && CurrentWo_TmpLines.Count == 0)
                {
                    bs_CurrentWo_Lines.DataSource = null;
                    bs_CurrentWo_Lines.Clear();
                    bs_CurrentWo_Lines.DataSource = new List<OPGLIN_TMP>();
                }
                else if (CurrentWo_TmpHeader != null)
                {
                    line_count = CurrentWo_TmpLines.Count();
                }
                else
                {
                    bs_CurrentWo_Lines.DataSource = null;
                    bs_CurrentWo_Lines.Clear();
                    List<OPGLIN_TMP> st = CurrentWo_TmpLines.Where(wol => wol.Company == GlobalVar.ActiveId).ToList();

                    bs_CurrentWo_Lines.DataSource = st;
                }
                GridLines.SetDataBinding(bs_CurrentWo_Lines, "");

                // No line is left selected or active after the rebind.
                GridLines.Selected.Rows.Clear();
                GridLines.ActiveRow = null;

                // The Exists checks guard bands that lack these columns; when they are present,
                // the delete and drag button columns are shown again.
                if (GridLines.DisplayLayout.Bands[0].Columns.Exists("DeleteButton"))
                {
                    GridLines.DisplayLayout.Bands[0].Columns["DeleteButton"].Hidden = false;
                }
                if (GridLines.DisplayLayout.Bands[0].Columns.Exists("DragButton"))
                {
                    GridLines.DisplayLayout.Bands[0].Columns["DragButton"].Hidden = false;
                }
            }
            catch (Exception mse)
            {
                String err_part = "camefrom: " + camefrom + Environment.NewLine;
                Log_files.Error_log_email("TryCatch",
                      DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                      "work_order_2021.cs refresh_wo_lines_detail (#FULL)"
                   , mse, Get_error_detail(err_part) + Environment.NewLine + "LineCount: " + line_count.ToString());
            }
        }

        private void Refresh_debtors()
        {
            try
            {
                // Active customers of the current company come from
                // InMemoryLists.Customers(false); an is_active value of null counts as 0, so those
                // customers are excluded.
                if (String.IsNullOrEmpty(_debitor_no))
                {
                    list_debtors = InMemoryLists.Customers(false).Where(w => w.Company == GlobalVar.ActiveId && w.is_active.GetValueOrDefault() == 1).ToList();
                    cbFakKundeNr.DataSource = list_debtors;
                    cbFakKundeNr.DisplayMember = "DebitorNr";
                    cbFakKundeNr.ValueMember = "DebitorNr";
                }
                else if (_debitor_no != string.Empty)
                {
                    // With _debitor_no set, the combo offers only that debtor, and the list is
                    // empty if that debtor is inactive or belongs to another company.
                    list_debtors = InMemoryLists.Customers(false).Where(w => w.Company == GlobalVar.ActiveId && w.is_active.GetValueOrDefault() == 1 && w.DebitorNr == _debitor_no).ToList();
                    cbFakKundeNr.DataSource = list_debtors;
                    cbFakKundeNr.DisplayMember = "DebitorNr";
                    cbFakKundeNr.ValueMember = "DebitorNr";
                }
            }
            catch (Exception mse)
            {
                Log_files.Error_log_email("TryCatch",
                      DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                      "work_order_2021.cs refresh_debtors (#FULL)"
                   , mse, "");
            }
        }

        /// <summary>
        /// Runs only for an active row with a non-negative index. It loads the current work order,
        /// reads the header values, then fills the caption, contacts, inventory locations, other
        /// orders and notes with one connection.
        /// </summary>
        private void Build_wo_details(String camefrom)
        {
            try
            {
                if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
                {
                    try
                    {
                        // Values further down are read from CurrentWo_TmpHeader after this call. A
                        // failure here is logged, and the method continues with whatever header is
                        // currently set.
                        Get_current_wo(0, true);
                    }
                    catch (Exception mse)
                    {
                        Log_files.Error_log_email("TryCatch",
                              DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                              "work_order_2021.cs build_wo_details (#get_current_wo)"
                           , mse, Get_error_detail("camefrom: " + camefrom));
                    }

                    // These defaults are used when CurrentWo_TmpHeader is null. CreatedFrom stays
                    // at -1 in that case, but the contact branch below also requires a header.
                    int annex_no = 0;
                    String debtor_no = "";
                    String debtor_name = "";
                    int project_no = 0;
                    int project_hvd_id = 0;
                    Int32 CreatedFrom = -1;

                    try
                    {
                        if (CurrentWo_TmpHeader != null)
                        {
                            annex_no = CurrentWo_TmpHeader.BilagsNr;
                            debtor_no = CurrentWo_TmpHeader.FakKundeNr;
                            debtor_name = CurrentWo_TmpHeader.FakKundeNavn;
                            // Convert.ToString turns null into "", and TryParse then writes 0. A
                            // null CreatedFrom therefore ends up as 0 rather than -1, and that
                            // skips the contact branch below.
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.proj_no), out project_no);
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.proj_hvd_id), out project_hvd_id);
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.CreatedFrom), out CreatedFrom);
                        }
                    }
                    catch (Exception mse)
                    {
                        // The log records every value read before the failure, together with the
                        // caller's camefrom.
                        String err = "annex_no: " + annex_no.ToString() + Environment.NewLine +
                            "debtor_no: " + debtor_no + Environment.NewLine +
                            "debtor_name: " + debtor_name + Environment.NewLine +
                            "project_no: " + project_no.ToString() + Environment.NewLine +
                            "project_hvd_id: " + project_hvd_id.ToString() + Environment.NewLine +
                            "CreatedFrom: " + CreatedFrom.ToString() + Environment.NewLine +
                            "camefrom: " + camefrom + Environment.NewLine;
                        Log_files.Error_log_email("TryCatch",
                              DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                              "work_order_2021.cs build_wo_details (#is_archive)"
                           , mse, Get_error_detail(err));
                    }
                    try
                    {
                        using (db_conn conn = new db_conn(this.Name))
                        {

                            // Any line selection is cleared before the details are rebuilt.
                            GridLines.ActiveRow = null;
                            GridLines.Selected.Rows.Clear();

                            SetMedarbejder(conn.da);

                            // The caption is the number followed by the name in brackets, for
                            // example "1234 ( name )"; without a header it reads "0 (  )".
                            GbWoHeader.Text = annex_no.ToString() + " ( " + debtor_name + " )";


                            if (CreatedFrom <= -1 && CurrentWo_TmpHeader != null)
                            {
                                // This reads CurrentWo_TmpHeader directly, so the branch is
                                // skipped when the header is null.
                                debitorKontakts = InMemoryLists.DebitorKontakts().Where(dk => dk.DebitorNr == CurrentWo_TmpHeader.FakKundeNr && dk.Company == CurrentWo_TmpHeader.Company).ToList();
                                cbContactName.DataSource = debitorKontakts;
                                cbContactName.DisplayMember = "ContactName";
                                cbContactName.ValueMember = "ContactName";

                                try
                                {
                                    // The combo value is set only when attention, email and phone
                                    // are all non-empty, joined as "att,mail,tlf". Any exception
                                    // from setting the value is ignored, so the contact combo
                                    // simply keeps no value.
                                    if (!string.IsNullOrEmpty(CurrentWo_TmpHeader.FakKundeAtt)
                                        && !string.IsNullOrEmpty(CurrentWo_TmpHeader.LevKundeEmail)
                                        && !string.IsNullOrEmpty(CurrentWo_TmpHeader.FakKundeTlf))
                                    {
                                        cbContactName.Value = CurrentWo_TmpHeader.FakKundeAtt + "," + CurrentWo_TmpHeader.LevKundeEmail + "," + CurrentWo_TmpHeader.FakKundeTlf;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // The locations table is read from the database on every build and
                            // bound with LocationName as the display member and id as the value
                            // member.
                            dt_inven_locations = new DataTable();
                            dt_inven_locations = db_inven_locations_func.get_all_inven_locations(conn.da);

                            cb_inven_locations.DataSource = dt_inven_locations;
                            cb_inven_locations.DisplayMember = "LocationName";
                            cb_inven_locations.ValueMember = "id";


                            // The old grid is detached before the query, so a failed query leaves
                            // it empty instead of showing another debtor's orders.
                            gridAndreOpgaver.DataSource = null;

                            try
                            {

                                dt_other_wo = db_work_order_func.get_other_work_orders_by_debitor(debtor_no, annex_no, conn.da);
                                gridAndreOpgaver.DataSource = dt_other_wo;

                                // Tab index 2 is enabled only when the debtor has other work
                                // orders; otherwise its text gets a "(-)" prefix and the tab is
                                // disabled.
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
                            catch (Exception mse)
                            {
                                // A failure here is shown to the user in a message box instead of
                                // being logged, and the build continues with the notes.
                                LandaroMessageBox.Show(mse.Message);
                            }


                            // Notes are loaded last, using the same connection as the rest of the
                            // build.
                            Load_notes(conn.da);
                        }

                    }
                    catch (Exception mse)
                    {
                        Log_files.Error_log_email("TryCatch",
                              DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                              "work_order_2021.cs build_wo_details (#db_conn)"
                           , mse, Environment.NewLine ?? "");

                    }
                }
            }
            catch (Exception mse)
            {
                Log_files.Error_log_email("TryCatch",
                      DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                      "work_order_2021.cs build_wo_details (#FULL)"
                   , mse, Environment.NewLine ?? "");
            }
        }
    }
}
