/*
 * Refreshes the work order form after data changes. Refresh_wo_listview rebinds the header list
 * when the first tab is active, restores each row's expanded and active state by Id, and sets the
 * toolbar buttons by tab and list size. It then recomputes totals and loads or unloads the open
 * order on the detail tabs. Refresh_wo_header_detail and Refresh_wo_lines_detail rebind the header
 * fields, debtor combo and lines grid from CurrentWo_TmpHeader and CurrentWo_TmpLines, and
 * Build_wo_details fills the detail panels for the active row. The two
 * RemoveServiceZeroSalesPriceLines overloads move the cost of zero-price Varetype 1 lines onto one
 * service line and drop those lines, working on either a DataTable or a line list.
 */
using Landaro.DAL;
using Landaro.Design;
using Landaro.EDI.eMobilePurchasing;
using Landaro.Functions;
using Landaro.ImportDef;
using Landaro.Language;
//using Landaro.Language; (would hide Landaro.Utilities.Language)
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Reports.Create;
using Landaro.Reports.Parameters;
//using Landaro.Reports.Parameters; (would hide Landaro.Parameters in Landaro.Reports)
using Landaro.ThirdParty.MobileField.Apis.Interface;
using Landaro.ThirdParty.MobileField.Functions.GetData;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enums;
using Landaro.Utilities.Nav.Transactions;
using Landaro.Utilities.ValidationFunc;
using GemBox.Spreadsheet;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json;
using Z.BulkOperations;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.Reports.Parameters.Properties;
//using Landaro.Reports.Parameters.Properties; (no such namespace)
using Landaro.Utilities.ValueTypes;
using Landaro.Utilities.Common;
using Microsoft.Extensions.Configuration;
using Landaro.Utilities.Interfaces;
using Landaro.Shared_forms;
using Newtonsoft.Json.Linq;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        #region REFRESH_WO_LISTVIEW
        /// <summary>
        /// Reloads and refreshes the work order list view, updating headers and lines, and handling tab changes and toolbar states.
        /// </summary>
        /// <param name="reselect_row">Controls whether to reselect row</param>
        /// <param name="reload_layout">Controls whether to reload layout</param>
        /// <param name="came_from">For error log</param>
        /// <param name="with_refresh">Controls whether to refresh database</param>
        /// <param name="AddLineIfNone">Controls whether to add line if non exist</param>
        /// <param name="ScrollToSelectedRow">Controls whether to scroll and select row</param>
        private void Refresh_wo_listview(bool reselect_row, bool reload_layout, string came_from, bool with_refresh, bool AddLineIfNone, bool ScrollToSelectedRow, bool ReloadFromMobil)
        {
            // bilagstype and bilagsNr are declared outside the try so the outer catch can still
            // put the order number into the error log; both stay 0 when no row is active.
            int bilagstype = 0;
            int bilagsNr = 0;
            using (db_conn cn = new db_conn(Name))
            {
                try
                {
                    // activeTab defaults to 0 when no tab is selected, so a missing selection is
                    // handled like the list tab and the list is rebuilt.
                    int activeTab = 0;
                    if (mcTab.SelectedTab != null)
                    {
                        activeTab = mcTab.SelectedTab.Index;
                    }
                    List<UltraGridRowList> uglist = new List<UltraGridRowList>();
                    // Before rebinding, each data row of the list is captured with its Id, its row
                    // object and whether it was active, so expansion and selection can be restored
                    // after the data source is replaced; an Id cell that does not parse gives Id
                    // 0.
                    if (reselect_row && Grid_list.Rows != null && GridLines.Rows != null)
                    {
                        foreach (UltraGridRow row in Grid_list.Rows.GetRowEnumerator(GridRowType.DataRow))
                        {
                            int.TryParse(Convert.ToString(row.Cells["Id"].Value), out int row_id);
                            UltraGridRowList LastRow = new UltraGridRowList
                            {
                                Id = row_id,
                                Row = row,
                                IsActiveRow = row.IsActiveRow
                            };

                            uglist.Add(LastRow);
                        }
                    }
                    // The layout is copied before DataSource is cleared, because rebinding can
                    // reset column settings; it is loaded back with all property categories only
                    // when reload_layout is set.
                    UltraGridLayout ugLayout = new UltraGridLayout();
                    if (reload_layout)
                        ugLayout.CopyFrom(Grid_list.DisplayLayout);
                    try
                    {
                        // The document type and number of the active row are read here for the
                        // error log; a failing cell lookup resets both to 0 instead of aborting
                        // the refresh.
                        if (Grid_list.ActiveRow != null)
                        {
                            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsType"].Value), out bilagstype);
                            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value), out bilagsNr);
                        }
                    }
                    catch
                    {
                        bilagstype = 0;
                        bilagsNr = 0;
                    }
                    // Only the list tab rebinds Grid_list: selection and active row are cleared
                    // first so no row is referenced while DataSource is null, then Get_wo_listview
                    // reloads the headers with with_refresh passed on.
                    if (activeTab == 0)
                    {
                        Grid_list.Selected.Rows.Clear();
                        Grid_list.ActiveRow = null;
                        Grid_list.DataSource = null;
                        Get_wo_listview(with_refresh);
                        if (reload_layout)
                        {
                            Grid_list.DisplayLayout.Load(ugLayout, PropertyCategories.All);
                        }
                    }

                    // The current employee's settings field is set from the global employee id on
                    // every refresh, whichever tab is active.
                    current_employee.settings = GlobalVar._CurrentMedarbejderId;

                    // Two pipe-separated tool-key lists are passed: with no headers the first list
                    // holds only add and refresh; otherwise the list tab and the detail tabs get
                    // opposite sets, for example add and indlæs first on the list tab, book and
                    // print draft first on a detail tab.
                    if (wo_HeaderList.Count() == 0)
                    {
                        MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);
                    }
                    else
                    {
                        if (mcTab.SelectedTab.Index == 0)
                            MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);
                        else
                            MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere", "add|delline|indlæs|printoversigt|wo_orderpickinglist", ultraToolbarsManager1);
                    }

                    try
                    {
                        if (reselect_row)
                        {
                            if (GridLines.Rows != null)
                            {
                                // Rows are matched to the snapshot by Id, so a row that is new
                                // after the reload keeps its default state; the expanded state is
                                // taken from the row object captured before rebinding.
                                foreach (UltraGridRow row in Grid_list.Rows.GetRowEnumerator(GridRowType.DataRow))
                                {
                                    int.TryParse(Convert.ToString(row.Cells["Id"].Value), out int Id);
                                    UltraGridRowList list_ug = uglist.Where(w => w.Id == Id).FirstOrDefault();
                                    if (list_ug != null)
                                    {
                                        row.Expanded = list_ug.Row.Expanded;
                                        if (list_ug.IsActiveRow)
                                        {
                                            // In multi-band view, the old active row is reselected
                                            // only if it is still expanded. The loop goes on, so
                                            // later rows also get their expanded state back.
                                            if ((GridViewStyle == ViewStyle.MultiBand && row.Expanded) || GridViewStyle == ViewStyle.SingleBand)
                                            {
                                                row.Selected = true;
                                                row.Activate();
                                            }
                                        }
                                    }
                                }
                            }
                            // Scrolling uses whichever row ended up active, which can be none when
                            // the old active row was not found or not reselected.
                            if (ScrollToSelectedRow)
                                ScrollRowToMiddle(Grid_list.ActiveRow);

                        }

                        // An Index of -1 marks a row that is not a data row, so totals are
                        // computed only for a real active row; on a detail tab that row's order is
                        // then loaded, with AddLineIfNone and ReloadFromMobil passed on.
                        if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
                        {
                            Calc_and_upd_header_total("refresh_wo_listview", true);

                            if (activeTab != 0)
                            {
                                Load_wo("refresh_wo_listview", AddLineIfNone, ReloadFromMobil);
                            }
                        }
                        else if (activeTab != 0)
                        {
                            // On a detail tab with no usable active row the open order is
                            // unloaded, so the detail panels do not keep showing the order of a
                            // row that is no longer active.
                            Unload_wo(false, "refresh_wo_listview");
                        }


                    }
                    catch (Exception ex)
                    {
                        // Errors in the reselect and load part are logged under this tag and do
                        // not reach the outer catch, so the rebind done above stays in place. The
                        // timestamp text has slashes and spaces turned into underscores and colons
                        // removed; its exact form follows the current culture.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs refresh_wo_listview (#grid_list.Rows.FirstOrDefault)", ex, Get_error_detail(""));
                    }

                }
                catch (Exception ex)
                {
                    // The outer catch adds the caller name and order number to the log; building
                    // that text has its own try so the log call still runs if it fails.
                    string rfe_add = "";
                    try
                    {
                        rfe_add = Environment.NewLine +
                   "Came_from: " + came_from + Environment.NewLine +
                   "bnr: " + bilagsNr.ToString() + Environment.NewLine;
                    }
                    catch { }

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs refresh_wo_listview (#refresh grid)", ex, rfe_add);
                }
            }
        }

        /// <summary>
        /// Does nothing unless a data row is active; otherwise it reloads the debtor combo, applies
        /// the same toolbar sets as Refresh_wo_listview, binds the header fields and then fills in
        /// a missing document date.
        /// </summary>
        private void Refresh_wo_header_detail(string camefrom)
        {
            try
            {
                if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index > -1)
                {
                    Refresh_debtors();
                    // A null wo_HeaderList falls through to the tab-based branch, not to the
                    // empty-list branch.
                    if (wo_HeaderList != null && wo_HeaderList.Count() == 0)
                    {
                        MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);
                    }
                    else
                    {
                        if (mcTab.SelectedTab.Index == 0)
                            //Knapper som er slået til/fra
                            MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);
                        else
                            MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere", "add|delline|indlæs|printoversigt|wo_orderpickinglist", ultraToolbarsManager1);
                    }

                    Bind_header_details();
                    // A missing BilagsDato falls back to the creation date c_date, and to today's
                    // date without time when c_date is also null; this runs after
                    // Bind_header_details.
                    if (CurrentWo_TmpHeader.BilagsDato == null)
                        CurrentWo_TmpHeader.BilagsDato = CurrentWo_TmpHeader.c_date != null ? CurrentWo_TmpHeader.c_date.Value : DateTime.Now.Date;
                }
            }

            catch (Exception ex)
            {
                string rfe_add = $"camefrom: {camefrom}" + Environment.NewLine;
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs refresh_wo_header_detail (#FULL)", ex, Get_error_detail(rfe_add));
            }
        }

        /// <summary>
        /// Rebinds the lines grid from CurrentWo_TmpLines through bs_CurrentWo_Lines and shows the
        /// delete and drag button columns when the layout has them.
        /// </summary>
        private void Refresh_wo_lines_detail(string camefrom)
        {
            // The value -99 stays in the log when the failure happens before the count is read, or
            // in a branch that does not read it.
            int linesCount = -99;
            try
            {
                // The grid is unbound first so it holds no rows while the binding source content
                // is swapped.
                GridLines.DataSource = null;

                // Three cases: a header with no lines gets a fresh empty OPGLIN_TMP list; a header
                // with lines keeps the binding source's current content and only records the
                // count; no header binds the lines of the active company only.
                if (CurrentWo_TmpHeader != null && CurrentWo_TmpLines.Count == 0)
                {

                    bs_CurrentWo_Lines.DataSource = null;
                    bs_CurrentWo_Lines.Clear();
                    bs_CurrentWo_Lines.DataSource = new List<OPGLIN_TMP>();
                }
                else if (CurrentWo_TmpHeader != null)
                {
                    linesCount = CurrentWo_TmpLines.Count();
                }
                else
                {
                    bs_CurrentWo_Lines.DataSource = null;
                    bs_CurrentWo_Lines.Clear();
                    var list = CurrentWo_TmpLines.Where(wol => wol.Company == GlobalVar.ActiveId).ToList();
                    bs_CurrentWo_Lines.DataSource = list;
                }
                // Binding with an empty data member shows the source's own list in band 0;
                // selection and active row are cleared afterwards so no line starts out selected.
                GridLines.SetDataBinding(bs_CurrentWo_Lines, "");
                GridLines.Selected.Rows.Clear();
                GridLines.ActiveRow = null;
                // Each button column is unhidden only if the layout defines it, so a layout
                // without it does not throw.
                if (GridLines.DisplayLayout.Bands[0].Columns.Exists("DeleteButton"))
                {
                    GridLines.DisplayLayout.Bands[0].Columns["DeleteButton"].Hidden = false;
                }
                if (GridLines.DisplayLayout.Bands[0].Columns.Exists("DragButton"))
                {
                    GridLines.DisplayLayout.Bands[0].Columns["DragButton"].Hidden = false;
                }
            }

            catch (Exception ex)
            {
                string rfe_add = $"camefrom: {camefrom}" + Environment.NewLine;
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs refresh_wo_lines_detail (#FULL)", ex, Get_error_detail(rfe_add) + Environment.NewLine + "LineCount: " + linesCount.ToString());
            }
        }

        /// <summary>
        /// With no _debitor_no the combo gets every active customer of the active company; with one
        /// set, the list holds at most that one debtor.
        /// </summary>
        private void Refresh_debtors()
        {
            try
            {
                if (string.IsNullOrEmpty(_debitor_no))
                {
                    list_debtors = Landaro.Functions.InMemoryLists.Customers().Where(w => w.Company == GlobalVar.ActiveId && w.is_active == 1).ToList();
                    cbFakKundeNr.DataSource = list_debtors;
                    // Both display and value members are DebitorNr, so the shown text and the
                    // selected value are the same number.
                    cbFakKundeNr.DisplayMember = "DebitorNr";
                    cbFakKundeNr.ValueMember = "DebitorNr";
                }
                else if (_debitor_no != string.Empty)
                {
                    list_debtors = Landaro.Functions.InMemoryLists.Customers()
                        .Where(w => w.Company == GlobalVar.ActiveId && w.is_active == 1 && w.DebitorNr == _debitor_no).ToList();
                    cbFakKundeNr.DataSource = list_debtors;
                    cbFakKundeNr.DisplayMember = "DebitorNr";
                    cbFakKundeNr.ValueMember = "DebitorNr";
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs refresh_debtors (#FULL)", ex, "");
            }
        }
        #endregion






        #region BUILD


        /// <summary>
        /// Builds details for a selected work order, handling errors and null checks in various operations.
        /// </summary>
        private void Build_wo_details(string camefrom)
        {
            try
            {
                // Nothing is built unless a data row is active.
                if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
                {

                    string debtor_name;
                    int project_no;
                    int project_hvd_id;
                    int createdFrom;

                    try
                    {
                        // The current order is loaded only when none is held yet; a failure is
                        // logged and the method goes on with whatever header exists.
                        if (CurrentWo_TmpHeader == null)
                        {
                            Get_current_wo(0, true);
                        }

                    }

                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs build_wo_details (#get_current_wo)", ex, Get_error_detail($"camefrom: {camefrom}"));
                    }


                    // Defaults are set before reading the header so the catch below can log them;
                    // createdFrom stays -1 only when there is no header, because a failed TryParse
                    // yields 0.
                    int annex_no = 0;
                    string debtor_no = "";
                    debtor_name = "";
                    project_no = 0;
                    project_hvd_id = 0;
                    createdFrom = -1;

                    try
                    {
                        if (CurrentWo_TmpHeader != null)
                        {
                            annex_no = CurrentWo_TmpHeader.BilagsNr;
                            debtor_no = CurrentWo_TmpHeader.FakKundeNr;
                            debtor_name = CurrentWo_TmpHeader.FakKundeNavn;
                            // Values go through Convert.ToString so that a null becomes an empty
                            // string and TryParse gives 0 instead of throwing.
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.proj_no), out project_no);
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.proj_hvd_id), out project_hvd_id);
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.CreatedFrom), out createdFrom);
                        }

                    }

                    catch (Exception ex)
                    {
                        string rfe_add = $"annex_no: {annex_no.ToString()}" + Environment.NewLine +
                            $"debtor_no: {debtor_no}" + Environment.NewLine +
                            $"debtor_name: {debtor_name}" + Environment.NewLine +
                            $"project_no: {project_no.ToString()}" + Environment.NewLine +
                            $"project_hvd_id: {project_hvd_id.ToString()}" + Environment.NewLine +
                            $"CreatedFrom: {createdFrom}" + Environment.NewLine +
                            $"camefrom: {camefrom}" + Environment.NewLine
                            ;
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs build_wo_details (#is_archive)", ex, Get_error_detail(rfe_add));
                    }

                    try
                    {
                        using (db_conn cn = new db_conn(Name))
                        {
                            GridLines.ActiveRow = null;
                            GridLines.Selected.Rows.Clear();
                            SetMedarbejder(cn.da);

                            // For example, order 1042 for debtor "ABC" gives the group box title
                            // "1042 ( ABC )".
                            GbWoHeader.Text = annex_no.ToString() + " ( " + debtor_name + " )";

                            // The locations combo shows LocationName and uses the id column as its
                            // value.
                            dt_inven_locations = new DataTable();
                            dt_inven_locations = db_inven_locations_func.get_all_inven_locations(cn.da);
                            cb_inven_locations.DataSource = dt_inven_locations;
                            cb_inven_locations.DisplayMember = "LocationName";
                            cb_inven_locations.ValueMember = "id";

                            // The grid is cleared first, so if building the list below fails it
                            // stays empty instead of showing the previous order's list.
                            gridAndreOpgaver.DataSource = null;

                            try
                            {


                                // Other orders are the headers with the same invoice debtor number
                                // and a different document number, sorted by planned start date
                                // and then by number, and converted to a DataTable named
                                // OPGHVD_TMP for the grid.
                                dt_other_wo = ListConverter.ListConverter_ToDataTable(wo_HeaderList.OrderBy(ob => ob.OpgPlanStartDate).ThenBy(ob => ob.BilagsNr).Where(w =>
                                w.FakKundeNr == debtor_no && w.BilagsNr != annex_no).ToList(), "OPGHVD_TMP");
                                gridAndreOpgaver.DataSource = dt_other_wo;
                                // Tab 2 is enabled only when such orders exist; otherwise its
                                // title gets a "(-)" prefix and the tab is disabled.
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
                                // Errors in this part are shown to the user rather than logged,
                                // and Load_notes below still runs.
                                LandaroMessageBox.Show(ex.Message);
                            }
                            // Notes are loaded over the same connection as the location lookup,
                            // before the connection is disposed.
                            Load_notes(cn.da);
                        }
                    }

                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs build_wo_details (#db_conn)", ex, Environment.NewLine ?? "");
                    }
                }
            }

            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs build_wo_details (#FULL)", ex, Environment.NewLine ?? "");
            }
        }
        #endregion

        #region REMOVE_SERVICELINE


        private void RemoveServiceZeroSalesPriceLines(DataTable _dtOpgLinjer)
        {

            // Runs only when CustomerSetting01 is on, the header's CreatedFrom is 5 and the
            // service found by the header's ProjNr has ZeroServiceLinesToSO equal to 1; in every
            // other case the table is left unchanged.
            if (developer_settings.CustomerSetting01)
            {
                if (CurrentWo_TmpHeader.CreatedFrom == 5)
                {
                    using (db_conn cn = new db_conn(Name))
                    {
                        DataTable dtoServ = new DataTable();

                        dtoServ = db_service_func.get_service_by_service_no(Convert.ToString(CurrentWo_TmpHeader.ProjNr), cn.da);

                        if (dtoServ.Rows.Count > 0)
                        {
                            // Only the first service row is used; its VareNr selects the line that
                            // receives the moved cost.
                            string _orgVareNr = Convert.ToString(dtoServ.Rows[0]["VareNr"]);

                            int.TryParse(Convert.ToString(dtoServ.Rows[0]["ZeroServiceLinesToSO"]), out int ZeroServiceLinesToSO);
                            if (ZeroServiceLinesToSO == 1)
                            {
                                // The cost to move is the sum of cost price times quantity over
                                // lines with Varetype 1 and Pris 0, with a null cost counted as 0
                                // and a null quantity as 1. Example: one line with cost 10 and
                                // quantity 2 and one with cost 5 and no quantity give 20 + 5 = 25.
                                decimal _orgCostPrice = (from DataRow r in _dtOpgLinjer.AsEnumerable()
                                                         where r.Field<short>("Varetype") == 1 && r.Field<decimal>("Pris") == 0.00m
                                                         select new { CostPrice = (r["VareKøbsPris"] != DBNull.Value ? r.Field<decimal>("VareKøbsPris") : 0.00M) * (r["Antal"] != DBNull.Value ? r.Field<decimal>("Antal") : 1.00m) }).ToList()
                                                             .Sum(s => s.CostPrice);

                                bool _DoSetCostPrice = true;
                                // The first line whose VareNr matches the service's item gets the
                                // summed cost added to its own cost price; the break stops the
                                // loop there, so later matching lines are untouched.
                                foreach (DataRow r in _dtOpgLinjer.Rows)
                                {
                                    decimal.TryParse(Convert.ToString(r["VareKøbsPris"]), out var VareKøbsPris);
                                    decimal.TryParse(Convert.ToString(r["Pris"]), out var Pris);
                                    string VareNr = Convert.ToString(r["VareNr"]);
                                    int.TryParse(Convert.ToString(r["Varetype"]), out var Varetype);
                                    if (VareNr == _orgVareNr && _DoSetCostPrice)
                                    {
                                        r["VareKøbsPris"] = VareKøbsPris + _orgCostPrice;
                                        _DoSetCostPrice = false;
                                        break;
                                    }
                                }

                                // The rows are collected with ToList first, because deleting rows
                                // while enumerating the table would change it mid-loop.
                                foreach (DataRow row in _dtOpgLinjer.AsEnumerable().Where(p => p.Field<short>("Varetype") == 1 && p.Field<decimal>("Pris") == 0.00m).ToList())
                                {
                                    row.Delete();
                                }
                                // AcceptChanges commits the deletions, so the rows leave the table
                                // instead of staying in it marked as deleted.
                                _dtOpgLinjer.AcceptChanges();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same rules as the DataTable overload to a list of OPGLIN_TMP, but takes the
        /// cost as VareKøbsPris times Antal with no null defaults and removes lines from the list
        /// in place, so the caller's list changes.
        /// </summary>
        private void RemoveServiceZeroSalesPriceLines(List<OPGLIN_TMP> WoLines)
        {

            if (developer_settings.CustomerSetting01)
            {
                if (CurrentWo_TmpHeader.CreatedFrom == 5)
                {
                    using (db_conn cn = new db_conn(Name))
                    {
                        DataTable dtoServ = new DataTable();

                        dtoServ = db_service_func.get_service_by_service_no(Convert.ToString(CurrentWo_TmpHeader.ProjNr), cn.da);

                        if (dtoServ.Rows.Count > 0)
                        {
                            string _orgVareNr = Convert.ToString(dtoServ.Rows[0]["VareNr"]);

                            int.TryParse(Convert.ToString(dtoServ.Rows[0]["ZeroServiceLinesToSO"]), out int ZeroServiceLinesToSO);
                            if (ZeroServiceLinesToSO == 1)
                            {
                                // Example: two zero-price Varetype 1 lines with cost 10 × 2 and 5
                                // × 3 add 35 to the first line whose VareNr is the service's item.
                                decimal _orgCostPrice = (from w in WoLines
                                                         where w.Varetype == 1 && w.Pris == 0.00m
                                                         select new { CostPrice = w.VareKøbsPris * w.Antal }).ToList()
                                                        .Sum(s => s.CostPrice);

                                bool _DoSetCostPrice = true;
                                foreach (OPGLIN_TMP wol in WoLines)
                                {
                                    decimal VareKøbsPris = wol.VareKøbsPris;
                                    decimal Pris = wol.Pris;
                                    string VareNr = wol.VareNr;
                                    short.TryParse(Convert.ToString(wol.Varetype), out var Varetype);
                                    if (VareNr == _orgVareNr && _DoSetCostPrice)
                                    {
                                        wol.VareKøbsPris = VareKøbsPris + _orgCostPrice;
                                        _DoSetCostPrice = false;
                                        break;
                                    }
                                }

                                // ToList makes a copy to iterate over, because removing from
                                // WoLines while enumerating it directly would throw an
                                // InvalidOperationException.
                                foreach (OPGLIN_TMP wol in WoLines.Where(p => p.Varetype == 1 && p.Pris == 0.00m).ToList())
                                {
                                    WoLines.Remove(wol);
                                }

                            }
                        }
                    }
                }
            }
        }
        #endregion REMOVE_SERVICELINE

    }
}
