/*
 * Refreshes the work order form after data changes: the list grid, the selected order's header and
 * lines, the debtor combo and the detail panels. refresh_wo_listview remembers the active row's
 * BilagsNr and reloads the list on the first tab. It then sets the toolbar state and tries to
 * reactivate the same order, falling back to a remembered visible index, the last visible row or
 * the first row, before it recalculates totals and loads or unloads the order.
 * refresh_wo_header_detail and build_wo_details act only while the list has an active row with a
 * real index, and build_wo_details reads whichever header matches is_archive. Each method catches
 * its own exceptions and reports most of them through Log_files.Error_log_email with a
 * timestamp-based name and some context text.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq;


using Landaro.Utilities.Common;
using Landaro.Utilities.Data_class.WO;

using Landaro.Utilities;
using Landaro.DAL;

using Landaro.Opgaver.Data_Sets.WO_DataSetTableAdapters;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Opgaver
{
    public partial class work_order_2019
    {
        
        /// <summary>
        /// Rebuilds the list grid and restores the selection to the order that was active before.
        /// The order is found again by its BilagsNr (oldbno), not by row position, because
        /// reloading on tab 0 replaces the rows. with_refresh is handed to get_wo_listview, and
        /// came_from appears only in the error text.
        /// </summary>
        private void refresh_wo_listview(bool reselect_row, bool reload_layout, string came_from, bool with_refresh)
        {
            // Type and number of the previously active order. Both stay 0 when there is no active
            // row or its cells cannot be read, and that 0 is then searched for like any other
            // number.
            int oldbtype = 0;
            int oldbno = 0;

            // One connection serves the whole refresh. It is used for the invoice lookup below and
            // disposed when the method ends.
            using (db_conn conn = new db_conn(this.Name))
            {
                try
                {
                    // Captured before anything is rebound, because the tab decides whether the
                    // list is reloaded and whether load_wo runs at the end.
                    int selected_tab_index = mcTab.SelectedTab.Index;
                    int selected_row = 0;


                    if (grid_list.ActiveRow != null)
                    {
                        selected_row = grid_list.ActiveRow.Index;
                    }

                    // The current display layout is copied only when reload_layout is set, so that
                    // it can be put back after the data source is replaced.
                    UltraGridLayout l = new UltraGridLayout();
                    if (reload_layout)
                        l.CopyFrom(grid_list.DisplayLayout);

                    try
                    {
                        // TryParse leaves 0 for a non-numeric value. A missing column or a null
                        // cell value throws instead, and the catch resets both numbers to 0.
                        if (grid_list.ActiveRow != null)
                        {
                            int.TryParse(grid_list.ActiveRow.Cells["BilagsType"].Value.ToString(), out oldbtype);
                            int.TryParse(grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out oldbno);
                        }
                    }
                    catch
                    {
                        oldbtype = 0;
                        oldbno = 0;
                    }

                    // Only the first tab reloads the data. Selection, active row and data source
                    // are cleared first, so the grid holds no row from the old data while
                    // get_wo_listview runs.
                    if (selected_tab_index == 0)
                    {
                        grid_list.Selected.Rows.Clear();
                        grid_list.ActiveRow = null;

                        grid_list.DataSource = null;

                        get_wo_listview(with_refresh);

                        // The saved layout is applied again only after the reload, so the column
                        // settings the user had carry over to the new rows.
                        if (reload_layout)
                            grid_list.DisplayLayout.Load(l, Infragistics.Win.UltraWinGrid.PropertyCategories.All);
                    }

                    // Set on every refresh, whichever tab is selected, from
                    // GlobalVar._CurrentMedarbejderId.
                    Landaro.Parameters.current_employee.settings = GlobalVar._CurrentMedarbejderId;

                    // && binds tighter than ||, so this tests whether the list for the current
                    // mode is empty: list_work_ordre_tmp when not archived, list_work_ordre in the
                    // archive. In that case only add and refresh stay enabled.
                    if (!is_archive
                        && list_work_ordre_tmp.Count() == 0
                        || (is_archive && list_work_ordre.Count() == 0)
                        )
                    {
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere", ultraToolbarsManager1);

                    }
                    else
                    {
                        // With orders present, tab 0 enables the list actions and disables the
                        // per-order ones. Any other tab reverses that split, and refresh stays
                        // enabled in both.
                        if (mcTab.SelectedTab.Index == 0)
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);
                        else
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere", "add|delline|indlæs|printoversigt", ultraToolbarsManager1);
                    }


                    try
                    {
                        // Looks the old order up by comparing BilagsNr as text, so oldbno 0
                        // matches only a row whose BilagsNr reads "0". A null cell value throws
                        // here, and the catch at the end of this block logs it.
                        UltraGridRow row = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == oldbno.ToString());

                        if (row != null)
                        {
                            // The order is still visible. Its invoices are reloaded for oldbno on
                            // this method's connection, and gridInvoices is detached before the
                            // new table is set, then the row is reactivated.
                            if (row.IsFilteredOut == false)
                            {
                                gridInvoices.DataSource = null;
                                dt_invoice_workorder = db_work_order_func.get_workorder_invoice_by_annex_no(oldbno, conn.da);
                                gridInvoices.DataSource = dt_invoice_workorder;

                                row.Activate();
                                grid_list.ActiveRow.Selected = true;
                            }
                            else if ((row.IsFilteredOut == true))
                            {
                                // Starts as No, so the fallback further down runs whenever no
                                // prompt is shown or the user declines it.
                                DialogResult result = DialogResult.No;

                                // The user is asked about the filter only right after a row was
                                // added, and only when the filter still leaves some rows visible.
                                // _is_add_row is cleared afterwards whatever the answer was.
                                if (_is_add_row)
                                {
                                    // om der er .Rows.VisibleRowCount > 0
                                    if (grid_list.Rows.VisibleRowCount > 0)
                                    {
                                        // The prompt names the new order's number. Yes leads to
                                        // rebinding, and No leaves the rows as they are and uses
                                        // the fallback below.
                                        result = MessageBoxLandaroUtil.Show("Information!", "Opgave [" + oldbno.ToString() + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?"
                                            , MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                        if (result == DialogResult.Yes)
                                        {
                                            // Detaching and rebinding to the list for the current
                                            // mode rebuilds the rows, and then the order is
                                            // searched for again. If it is still not found, the
                                            // first row becomes active.
                                            grid_list.DataSource = null;
                                            if (is_archive)
                                                grid_list.SetDataBinding(list_work_ordre, "");
                                            else
                                                grid_list.SetDataBinding(list_work_ordre_tmp, "");

                                            row = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == oldbno.ToString());

                                            if (row != null)
                                            {
                                                row.Activate();
                                                grid_list.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                // sprinter tilbage til top da det her ikke virker

                                                if (grid_list.Rows.Count > 0)
                                                {
                                                    grid_list.Rows[0].Activate();
                                                    grid_list.Rows[0].Selected = true;
                                                }
                                            }
                                        }
                                    }
                                    _is_add_row = false;
                                }

                                // Fallback: activate the row at activerow_visible_index, a
                                // position kept in a field outside this method. When that index
                                // lies past the visible rows, the last visible row is taken
                                // instead, for example index 4 when 5 rows are visible.
                                if (result == DialogResult.No)
                                {
                                    if (grid_list.Rows.VisibleRowCount > 0)
                                    {
                                        UltraGridRow activerow = grid_list.Rows.GetRowAtVisibleIndex(activerow_visible_index);

                                        if (activerow != null)
                                        {
                                            activerow.Activate();
                                            grid_list.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            activerow = grid_list.Rows.GetRowAtVisibleIndex(grid_list.Rows.VisibleRowCount - 1);
                                            if (activerow != null)
                                            {
                                                activerow.Activate();
                                                grid_list.ActiveRow.Selected = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // No row is visible at all, so the grid is rebound and the
                                        // old order is looked up again. The method ends on row 0
                                        // if that search fails too.
                                        grid_list.DataSource = null;
                                        if (is_archive)
                                            grid_list.SetDataBinding(list_work_ordre, "");
                                        else
                                            grid_list.SetDataBinding(list_work_ordre_tmp, "");

                                        row = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == oldbno.ToString());

                                        if (row != null)
                                        {
                                            row.Activate();
                                            grid_list.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            // sprinter tilbage til top da det her ikke virker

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
                            // for at finde den selected row efter sql filter igen
                            if (grid_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                            {
                                // The old order is not among the rows and the first band has
                                // column filters. The same visible-index fallback is used as
                                // above, so the selection stays near its former position.
                                if (grid_list.Rows.VisibleRowCount > 0)
                                {
                                    UltraGridRow activerow = grid_list.Rows.GetRowAtVisibleIndex(activerow_visible_index);

                                    if (activerow != null)
                                    {
                                        activerow.Activate();
                                        grid_list.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        activerow = grid_list.Rows.GetRowAtVisibleIndex(grid_list.Rows.VisibleRowCount - 1);
                                        if (activerow != null)
                                        {
                                            activerow.Activate();
                                            grid_list.ActiveRow.Selected = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // Filters exist but hide every row. The grid is rebound and
                                    // searched afresh, ending on row 0 if the order is gone.
                                    grid_list.DataSource = null;
                                    if (is_archive)
                                        grid_list.SetDataBinding(list_work_ordre, "");
                                    else
                                        grid_list.SetDataBinding(list_work_ordre_tmp, "");

                                    row = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == oldbno.ToString());

                                    if (row != null)
                                    {
                                        row.Activate();
                                        grid_list.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        // sprinter tilbage til top da det her ikke virker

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
                                // There are no column filters, so the order is simply missing from
                                // the rows. The grid is rebound to the mode's list and searched
                                // once more, and the first row is taken if the order is still
                                // absent.
                                grid_list.DataSource = null;
                                if (is_archive)
                                    grid_list.SetDataBinding(list_work_ordre, "");
                                else
                                    grid_list.SetDataBinding(list_work_ordre_tmp, "");
                                row = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == oldbno.ToString());

                                if (row != null)
                                {
                                    row.Activate();
                                    grid_list.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    // sprinter tilbage til top da det her ikke virker

                                    if (grid_list.Rows.Count > 0)
                                    {
                                        grid_list.Rows[0].Activate();
                                        grid_list.Rows[0].Selected = true;
                                    }
                                }
                            }


                        }


                        // Index -1 is tested as well as null. With a real row, totals are
                        // recalculated and, outside the list tab, the order is loaded. Otherwise
                        // the detail side is unloaded.
                        if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index != -1)
                        {
                            Calc_and_upd_header_total();
                            if (selected_tab_index != 0)
                                load_wo("refresh_wo_listview");
                        }
                        else
                        {
                            unload_wo(false);
                        }

                    }
                    catch (Exception ex)
                    {
                        // The timestamp goes into the log name with slashes and spaces turned into
                        // underscores and colons removed.
                        Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                                                  , "work_order.cs refresh_wo_listview (#grid_list.Rows.FirstOrDefault)", ex, get_error_detail(""));
                    }

                }
                catch (Exception ex)
                {
                    // Built inside its own try, so a failure while assembling the text cannot stop
                    // the error from being logged.
                    string error_detail = "";
                    try
                    {
                        error_detail = "is_archive: " + is_archive.ToString() + Environment.NewLine + "Came_from: " + came_from + Environment.NewLine +
                             "bnr: " + oldbno + Environment.NewLine;
                    }
                    catch { }

                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                        , "work_order.cs refresh_wo_listview (#refresh grid)", ex, error_detail);
                }

            }
        }

        /// <summary>
        /// Refreshes the debtor combo, the toolbar state and the header fields, but only when the
        /// list has an active row with a real index. With no such row it does nothing.
        /// </summary>
        private void refresh_wo_header_detail(string camefrom)
        {
            try
            {
                if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index > -1)
                {
                    refresh_debtors();

                    // Unlike refresh_wo_listview, each list is null-checked here first. A null
                    // list does not count as empty, so it falls through to the tab-based toolbar
                    // state.
                    if (list_work_ordre_tmp != null && !is_archive && list_work_ordre_tmp.Count() == 0
                        || list_work_ordre != null && is_archive && list_work_ordre.Count() == 0
                        )
                    {
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere", ultraToolbarsManager1);
                    }
                    else
                    {
                        if (mcTab.SelectedTab.Index == 0)
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);
                        else
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere", "add|delline|indlæs|printoversigt", ultraToolbarsManager1);
                    }


                    // Header controls are bound last, after refresh_debtors has set the debtor
                    // combo's source.
                    bind_header_details();
                }

            }
            catch (Exception ex)
            {
                // The caller name is wrapped by get_error_detail before it is logged.
                string error_detail = "camefrom: " + camefrom + Environment.NewLine;
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                        , "work_order_2019.cs refresh_wo_header_detail (#FULL)", ex, get_error_detail(error_detail));
            }
        }

        /// <summary>
        /// Rebinds the lines grid to bs_current_wo_lines. Detaching first makes the grid drop the
        /// old binding before the new one is set.
        /// </summary>
        private void refresh_wo_lines_detail(string camefrom)
        {
            try
            {
                grid_lines.DataSource = null;
                grid_lines.SetDataBinding(bs_current_wo_lines, "");

                // Clearing selection and active row after the rebind leaves no line chosen.
                grid_lines.Selected.Rows.Clear();
                grid_lines.ActiveRow = null;

                // Exists is checked first, so the column indexer is used only when that button
                // column is present. Present columns are shown again.
                if (grid_lines.DisplayLayout.Bands[0].Columns.Exists("DeleteButton"))
                    grid_lines.DisplayLayout.Bands[0].Columns["DeleteButton"].Hidden = false;

                if (grid_lines.DisplayLayout.Bands[0].Columns.Exists("DragButton"))
                    grid_lines.DisplayLayout.Bands[0].Columns["DragButton"].Hidden = false;

            }
            catch (Exception ex)
            {
                string error_detail = "camefrom: " + camefrom + Environment.NewLine;
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                      , "work_order_2019.cs refresh_wo_lines_detail (#FULL)", ex, get_error_detail(error_detail));
            }
        }

        /// <summary>
        /// Loads the active debtors of the company in GlobalVar.ActiveId into cbFakKundeNr. With
        /// _debitor_no null or empty, all such debtors are listed; otherwise only the one whose
        /// DebitorNr equals it, so the combo offers just that choice. DebitorNr serves as both the
        /// shown text and the value.
        /// </summary>
        private void refresh_debtors()
        {
            try
            {
                if (string.IsNullOrEmpty(_debitor_no))
                { 
                    // ToList runs the query at this point, so list_debtors holds a fixed list
                    // rather than a query that is run again on each enumeration.
                    list_debtors = wo_values.GetTable<Debitor>()
                         .Where(deb => deb.Company == GlobalVar.ActiveId && deb.is_active == 1)
                         .Select(wo_debtor => wo_debtor).ToList();
                    cbFakKundeNr.DataSource = list_debtors ;
                    cbFakKundeNr.DisplayMember = "DebitorNr";
                    cbFakKundeNr.ValueMember = "DebitorNr";
                }
                else if (_debitor_no != string.Empty)
                {
                    list_debtors = wo_values.GetTable<Debitor>()
                         .Where(deb => deb.Company == GlobalVar.ActiveId && deb.is_active == 1 && deb.DebitorNr== _debitor_no)
                         .Select(wo_debtor => wo_debtor).ToList();
                    cbFakKundeNr.DataSource = list_debtors;
                    cbFakKundeNr.DisplayMember = "DebitorNr";
                    cbFakKundeNr.ValueMember = "DebitorNr";

                }
            }
            catch (Exception ex)
            {    
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                     , "work_order_2019.cs refresh_debtors (#FULL)", ex, "is_archive: " + is_archive.ToString());
            }
        }

        /// <summary>
        /// Fills the detail panels for the active list row. It loads the current order, reads key
        /// fields from the archive or working header, then sets the title, project combos,
        /// inventory locations, the debtor's other orders and the notes. Each stage has its own
        /// catch, so a failure is logged and the next stage still runs with whatever values were
        /// read.
        /// </summary>
        private void build_wo_details(string camefrom)
        {
            try
            {
                if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index != -1)
                {
                    try
                    {
                        // Loads the current order first. If this fails, the error is logged and
                        // the fields below are read from the header objects as they stand.
                        get_current_wo(0, true);
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                             , "work_order_2019.cs build_wo_details (#get_current_wo)", ex, get_error_detail("camefrom: " + camefrom));
                    }

                    // Defaults that stay in use, and appear in the log text, when reading the
                    // header fails part way.
                    int annex_no = 0;
                    string debtor_no = "";
                    string debtor_name = "";
                    int project_no = 0;
                    int project_hvd_id = 0;
                    // -1 marks "not read". TryParse writes 0 on failure, so a null CreatedFrom
                    // (Convert.ToString gives an empty string) ends as 0, not -1. -1 survives only
                    // if an exception is thrown before that field is parsed.
                    int CreatedFrom = -1;

                    try
                    {
                        // is_archive selects current_wo_header, otherwise current_wo_tmp_header is
                        // used. The same fields are read from either one.
                        if (is_archive)
                        {
                            annex_no = current_wo_header.BilagsNr;
                            debtor_no = current_wo_header.FakKundeNr;
                            debtor_name = current_wo_header.FakKundeNavn;
                            // Going through Convert.ToString lets nullable or non-string values be
                            // parsed the same way. A null or unparsable value gives 0.
                            int.TryParse(Convert.ToString(current_wo_header.proj_no), out project_no);
                            int.TryParse(Convert.ToString(current_wo_header.proj_hvd_id), out project_hvd_id);
                            int.TryParse(Convert.ToString(current_wo_header.CreatedFrom), out CreatedFrom);
                        }
                        else
                        {
                            annex_no = current_wo_tmp_header.BilagsNr;
                            debtor_no = current_wo_tmp_header.FakKundeNr;
                            debtor_name = current_wo_tmp_header.FakKundeNavn;
                            int.TryParse(Convert.ToString(current_wo_tmp_header.proj_no), out project_no);
                            int.TryParse(Convert.ToString(current_wo_tmp_header.proj_hvd_id), out project_hvd_id);
                            int.TryParse(Convert.ToString(current_wo_tmp_header.CreatedFrom), out CreatedFrom);
                        }

                    }
                    catch (Exception ex)
                    {
                        string error_detail = "annex_no: " + annex_no + Environment.NewLine + "debtor_no: " + debtor_no + Environment.NewLine + "debtor_name: " + debtor_name + Environment.NewLine + "project_no: " + project_no + Environment.NewLine + "project_hvd_id: " + project_hvd_id + Environment.NewLine + "CreatedFrom: " + CreatedFrom + Environment.NewLine + "camefrom: " + camefrom + Environment.NewLine;
                        Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                             , "work_order_2019.cs build_wo_details (#is_archive)", ex, get_error_detail(error_detail));
                    }

                    try
                    {
                        using (db_conn conn = new db_conn(this.Name))
                        {
                            // Line selection is cleared before the new order's data is shown.
                            grid_lines.ActiveRow = null;
                            grid_lines.Selected.Rows.Clear();

                            SetMedarbejder(conn.da);

                            // Shows the annex number with the debtor name in brackets, for example
                            // 1234 ( name ).
                            lOpgaveOgKunde.Text = annex_no + " ( " + debtor_name + " )";

                            WorkOrdreCreatedFrom CreatedFrom_enum = WorkOrdreCreatedFrom.Arbejdsordre;

                            CreatedFrom_enum = WorkOrdreCreatedFrom.Arbejdsordre;
                            // Any value from 0 upward is cast to the enum, so 0, which a failed
                            // parse also gives, maps to the enum value 0. The cast does not check
                            // that the number is a defined member.
                            if (CreatedFrom > -1)
                                CreatedFrom_enum = (WorkOrdreCreatedFrom)CreatedFrom;

                            // Inventory locations are loaded again for every order, with
                            // LocationName shown and id as the value.
                            dt_inven_locations = new DataTable();
                            dt_inven_locations = db_inven_locations_func.get_all_inven_locations(conn.da);
                            cb_inven_locations.DataSource = dt_inven_locations;
                            cb_inven_locations.DisplayMember = "LocationName";
                            cb_inven_locations.ValueMember = "id";

                            // Project orders enable the project type combo, show the project
                            // number in the title and load the budget entries for project_hvd_id.
                            if (CreatedFrom_enum == WorkOrdreCreatedFrom.Projekt)
                            {
                                cbProjArter.Enabled = true;
                                cbProjArter.DataSource = null; // Uden denne linje huskes bordet og der kommer en stor flertydighedsfejl: Begrebet 'shBilagsOrdre' kan ikke identificeres. Der findes flere præfikser med dette navn i filterbetingelsen.

                                if (is_archive)
                                    this.Text = "Arbejdsordre ARKIV:  ( " + annex_no.ToString() + " ) - Projekt [ " + project_no + " ]";
                                else
                                    this.Text = "Arbejdsordre:  ( " + annex_no.ToString() + " ) - Projekt [ " + project_no + " ]";

                                // Budget data comes through DBProjbilagFunc and does not use this
                                // method's connection.
                                dt_proj_arter = DBProjbilagFunc.Get_ProjBudget_ByHvdId(project_hvd_id);
                                cbProjArter.DataSource = dt_proj_arter;
                                cbProjArter.DisplayMember = "text";
                                cbProjArter.ValueMember = "Id";

                                // Copy gives the lines combo its own table instead of sharing the
                                // one bound to cbProjArter.
                                DataTable dt_proj_arterlinjer = dt_proj_arter.Copy();
                                cbProjArterLinjer.DataSource = dt_proj_arterlinjer;
                                cbProjArterLinjer.DisplayMember = "text";
                                cbProjArterLinjer.ValueMember = "Id";

                            }
                            else
                            {
                                // Other orders get a disabled project type combo, and the title
                                // shows only the annex number, with ARKIV added in the archive.
                                cbProjArter.Enabled = false;
                                cbProjArter.DataSource = null; // Uden denne linje huskes bordet og der kommer en stor flertydighedsfejl: Begrebet 'shBilagsOrdre' kan ikke identificeres. Der findes flere præfikser med dette navn i filterbetingelsen.

                                if (is_archive)
                                    this.Text = "Arbejdsordre ARKIV:  ( " + annex_no.ToString() + " )";
                                else
                                    this.Text = "Arbejdsordre:  ( " + annex_no.ToString() + " )";
                            }

                            // Cleared first, so a failed lookup leaves the grid empty rather than
                            // showing the previous order's list.
                            gridAndreOpgaver.DataSource = null;
                            try
                            {
                                dt_other_wo = db_work_order_func.get_other_work_orders_by_debitor(debtor_no, annex_no, conn.da);
                                gridAndreOpgaver.DataSource = dt_other_wo;
                                // Tab 2's caption names the debtor. With no other orders, the
                                // caption gets a (-) prefix and the tab is disabled.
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
                            catch (Exception ex)
                            {
                                // Unlike the other stages, a failure here is shown to the user
                                // instead of being logged, and loading continues with the notes.
                                MessageBox.Show(ex.Message);
                            }

                            // Notes are loaded last, on the same connection.
                            load_notes(conn.da);

                        }

                    }
                    catch (Exception ex)
                    {
                        // Logs any failure in the connection stage. Only is_archive is added as
                        // context, not the fields read earlier.
                        Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                             , "work_order_2019.cs build_wo_details (#db_conn)", ex, "is_archive: " + is_archive.ToString() + Environment.NewLine);
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                      , "work_order_2019.cs build_wo_details (#FULL)", ex, "is_archive: " + is_archive.ToString() + Environment.NewLine);
            }

        }

    }
}
