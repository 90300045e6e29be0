/*
 * Refreshes the work order form. It reloads the header list grid, keeps its layout, restores the
 * previously active order by its BilagsNr, sets toolbar keys from the tab and the list contents,
 * and then loads or unloads the current order. Companion methods rebind the lines grid from
 * CurrentWo_TmpHeader, fill the invoice-customer combo with active debtors, and build the detail
 * panel: inventory locations, project budget types, other orders of the debtor and notes. State is
 * shared through form fields such as grid_list, wo_HeaderList, CurrentWo_TmpHeader, _is_add_row
 * and activerow_visible_index, and most exceptions are caught and sent to Error_log_email rather
 * than passed to callers.
 */
using Landaro.Utilities.Data_class.WO;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Utilities.EntityFramework;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using MenuToolLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Opgaver {
    public partial class work_order_2021 : Form {
        #region Events
        /// <summary>
        /// reselect_row decides whether the earlier order is looked up and activated again,
        /// reload_layout saves and restores the grid layout around the rebind, with_refresh is
        /// handed to get_wo_listview, AddLineIfNone is handed to load_wo, and came_from is used
        /// only in the error log.
        /// </summary>
        private void refresh_wo_listview(bool reselect_row, bool reload_layout, string came_from, bool with_refresh, bool AddLineIfNone) {
            // BilagsType and bnr hold the keys of the row that was active before the refresh; both
            // stay 0 when there is no active row or its cells cannot be read.
            int BilagsType = 0;
            int bnr = 0;

            // The connection is opened outside the try blocks, so an exception from the db_conn
            // constructor is not caught here; its data adapter is used for the invoice lookup
            // below.
            using (Landaro.DAL.db_conn c = new Landaro.DAL.db_conn(this.Name)) {
                try {
                    // The tab is captured once before any rebind; only tab 0 reloads the list, and
                    // the same value later decides whether load_wo runs.
                    int mytab = mcTab.SelectedTab.Index;
                    int selected_row_index = 0;
                    if (grid_list.ActiveRow != null)
                        selected_row_index = this.grid_list.ActiveRow.Index;

                    // The layout is copied before DataSource is cleared so column settings can be
                    // loaded back with PropertyCategories.All after get_wo_listview has rebound
                    // the grid.
                    UltraGridLayout layout_save_all_details = new UltraGridLayout();
                    if (reload_layout)
                        layout_save_all_details.CopyFrom(grid_list.DisplayLayout);

                    try {
                        if (grid_list.ActiveRow != null) {
                            // A null cell value makes ToString throw and the catch resets both
                            // keys to 0; text that does not parse also gives 0 through TryParse.
                            int.TryParse((grid_list.ActiveRow.Cells["BilagsType"].Value).ToString(), out BilagsType);
                            int.TryParse((grid_list.ActiveRow.Cells["BilagsNr"].Value).ToString(), out bnr);
                        }
                    } catch {
                        BilagsType = 0;
                        bnr = 0;
                    }

                    // Selection and active row are cleared before DataSource is set to null, so
                    // the grid does not keep references to rows of the old binding when the list
                    // is reloaded.
                    if (mytab == 0) {
                        grid_list.Selected.Rows.Clear();
                        grid_list.ActiveRow = null;
                        grid_list.DataSource = null;
                        get_wo_listview(with_refresh);
                        if (reload_layout)
                            grid_list.DisplayLayout.Load(layout_save_all_details, PropertyCategories.All);
                    }

                    Landaro.Parameters.current_employee.settings = Utilities.GlobalVar._CurrentMedarbejderId;

                    // wo_HeaderList is used without a null check here, so a null list throws and
                    // lands in the outer catch; an empty list puts only "add" and "refresh" in the
                    // first key list.
                    if (wo_HeaderList.Count() == 0) {
                        MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere", this.ultraToolbarsManager1);
                    } else {
                        // The key lists depend on the tab: tab 0 puts the list actions such as
                        // add, indlæs and delline first, other tabs put book, udlæs and the print
                        // actions first.
                        if (this.mcTab.SelectedTab.Index == 0)
                            MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", this.ultraToolbarsManager1);
                        else
                            MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere", "add|delline|indlæs|printoversigt", this.ultraToolbarsManager1);
                    }

                    try {
                        // FirstOrDefault walks every row, including filtered ones, and compares
                        // the BilagsNr text with bnr; with bnr 0 it matches only a row whose
                        // number prints as "0", and a null cell throws into the inner catch.
                        UltraGridRow fixed_row = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());

                        if (reselect_row) {
                            if (fixed_row != null) {
                                // A visible match gets its invoices reloaded by BilagsNr into
                                // gridInvoices before it is activated and selected.
                                if (!fixed_row.IsFilteredOut) {
                                    gridInvoices.DataSource = null;
                                    dt_invoice_workorder = Landaro.DAL.db_work_order_func.get_workorder_invoice_by_annex_no(bnr, c.da);
                                    gridInvoices.DataSource = dt_invoice_workorder;
                                    fixed_row.Activate();
                                    this.grid_list.ActiveRow.Selected = true;
                                } else if (fixed_row.IsFilteredOut) {
                                    DialogResult dr = DialogResult.No;
                                    // The question is asked only right after a row was added and
                                    // only while some rows are still visible; with no visible rows
                                    // the No branch rebinds instead.
                                    if (this._is_add_row) {
                                        if (grid_list.Rows.VisibleRowCount > 0) {
                                            dr = Landaro.Utilities.MessageBoxLandaroUtil.Show("Information!",
                                                                    "Opgave [" + bnr + "] er oprettet, men vises ikke i liste\n" +
                                                                    "Vil du nulstille filter?",
                                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                            // On Yes the grid is rebound to wo_HeaderList, the
                                            // order is searched again, and the first row is the
                                            // fallback when it is still not found.
                                            if (dr == DialogResult.Yes) {
                                                grid_list.DataSource = null;
                                                grid_list.SetDataBinding(wo_HeaderList, "");
                                                fixed_row = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());
                                                if (fixed_row != null) {
                                                    fixed_row.Activate();
                                                    this.grid_list.ActiveRow.Selected = true;
                                                } else {
                                                    if (this.grid_list.Rows.Count > 0) {
                                                        this.grid_list.Rows[0].Activate();
                                                        this.grid_list.Rows[0].Selected = true;
                                                    }
                                                }
                                            }
                                        }
                                        // The add flag is cleared whatever the answer, so a later
                                        // refresh of the same row does not ask again.
                                        this._is_add_row = false;
                                    }

                                    // The cursor goes back to the stored visible position; for
                                    // example with 5 visible rows and activerow_visible_index 7,
                                    // if that lookup yields null the last visible row, index 4, is
                                    // used.
                                    if (dr == DialogResult.No) {
                                        if (grid_list.Rows.VisibleRowCount > 0) {
                                            UltraGridRow visible_row = this.grid_list.Rows.GetRowAtVisibleIndex(activerow_visible_index);
                                            if (visible_row != null) {
                                                visible_row.Activate();
                                                this.grid_list.ActiveRow.Selected = true;
                                            } else {
                                                visible_row = this.grid_list.Rows.GetRowAtVisibleIndex(grid_list.Rows.VisibleRowCount - 1);
                                                if (visible_row != null) {
                                                    visible_row.Activate();
                                                    this.grid_list.ActiveRow.Selected = true;
                                                }
                                            }
                                        } else {
                                            grid_list.DataSource = null;
                                            grid_list.SetDataBinding(wo_HeaderList, "");
                                            fixed_row = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());
                                            if (fixed_row != null) {
                                                fixed_row.Activate();
                                                this.grid_list.ActiveRow.Selected = true;
                                            } else {
                                                if (this.grid_list.Rows.Count > 0) {
                                                    this.grid_list.Rows[0].Activate();
                                                    this.grid_list.Rows[0].Selected = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            } else {
                                // With column filters on band 0 the stored visible position is
                                // tried first, the last visible row second, and a rebind only when
                                // the filter hides every row.
                                if (this.grid_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0) {
                                    if (grid_list.Rows.VisibleRowCount > 0) {
                                        UltraGridRow visible_row = this.grid_list.Rows.GetRowAtVisibleIndex(activerow_visible_index);
                                        if (visible_row != null) {
                                            visible_row.Activate();
                                            this.grid_list.ActiveRow.Selected = true;
                                        } else {
                                            visible_row = this.grid_list.Rows.GetRowAtVisibleIndex(grid_list.Rows.VisibleRowCount - 1);
                                            if (visible_row != null) {
                                                visible_row.Activate();
                                                this.grid_list.ActiveRow.Selected = true;
                                            }
                                        }
                                    } else {
                                        grid_list.DataSource = null;
                                        grid_list.SetDataBinding(wo_HeaderList, "");
                                        fixed_row = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());
                                        if (fixed_row != null) {
                                            fixed_row.Activate();
                                            this.grid_list.ActiveRow.Selected = true;
                                        } else {
                                            if (this.grid_list.Rows.Count > 0) {
                                                this.grid_list.Rows[0].Activate();
                                                this.grid_list.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                } else {
                                    // Without column filters the grid is rebound and searched
                                    // again, falling back to row 0.
                                    grid_list.DataSource = null;
                                    grid_list.SetDataBinding(wo_HeaderList, "");
                                    fixed_row = grid_list.Rows.FirstOrDefault(r => r.Cells["BilagsNr"].Value.ToString() == bnr.ToString());
                                    if (fixed_row != null) {
                                        fixed_row.Activate();
                                        this.grid_list.ActiveRow.Selected = true;
                                    } else {
                                        if (this.grid_list.Rows.Count > 0) {
                                            this.grid_list.Rows[0].Activate();
                                            this.grid_list.Rows[0].Selected = true;
                                        }
                                    }
                                }
                            }

                            int scrollPosition = this.grid_list.ActiveRowScrollRegion.ScrollPosition;
                            this.grid_list.ActiveRowScrollRegion.ScrollPosition = scrollPosition;
                        }

                        // An active row with a non-negative index gets its header total
                        // recalculated; load_wo runs only when the refresh did not start on tab 0,
                        // otherwise the current order is unloaded.
                        if (grid_list.ActiveRow != null && this.grid_list.ActiveRow.Index != -1) {
                            Calc_and_upd_header_total("refresh_wo_listview");
                            if (mytab != 0)
                                this.load_wo("refresh_wo_listview", AddLineIfNone);
                        } else this.unload_wo(false, "refresh_wo_listview");
                    } catch (Exception ex) {
                        // This inner catch only logs, so a failure in reselection leaves the list
                        // reloaded and the toolbar already set; the timestamp is DateTime.Now in
                        // the current culture with slashes and spaces turned into underscores and
                        // colons removed.
                        Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs refresh_wo_listview (#grid_list.Rows.FirstOrDefault)", ex, get_error_detail(""));
                    }
                } catch (Exception ex) {
                    // came_from and the remembered BilagsNr are added to the log text so the
                    // failing call can be traced.
                    string extra_message = "";
                    try { extra_message = Environment.NewLine 
                            + "Came_from: " + came_from + Environment.NewLine 
                            + "bnr: " + bnr + Environment.NewLine;
                    } catch { }

                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs refresh_wo_listview (#refresh grid)", ex, extra_message);
                }
            }
        }

        /// <summary>
        /// Runs only with an active row whose index is above -1: debtors are reloaded first, the
        /// toolbar is set, and bind_header_details fills the header fields last.
        /// </summary>
        private void refresh_wo_header_detail(string camefrom) {
            try {
                if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index > -1) {
                    this.refresh_debtors();
                    // Unlike the list refresh, a null wo_HeaderList here skips the empty-list
                    // branch and goes to the tab-based key lists.
                    if (wo_HeaderList != null && wo_HeaderList.Count() == 0) {
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere", this.ultraToolbarsManager1);
                    } else {
                        if (this.mcTab.SelectedTab.Index == 0)
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", this.ultraToolbarsManager1);
                        else
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere", "add|delline|indlæs|printoversigt", this.ultraToolbarsManager1);
                    }
                    this.bind_header_details();
                }
            } catch (Exception ex) {
                string extra_message = "camefrom: " + camefrom + Environment.NewLine;
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs refresh_wo_header_detail (#FULL)", ex, this.get_error_detail(extra_message));
            }
        }

        /// <summary>
        /// Rebinds the lines grid from the current temporary header; the line count is kept only
        /// for the error log.
        /// </summary>
        private void refresh_wo_lines_detail(string camefrom) {
            int CurrentWo_TmpHeader_WoLineTmp_count = 0;
            try {
                // The grid is unbound before the binding source is reset so it does not react to
                // the intermediate cleared state.
                grid_lines.DataSource = null;
                // With no header or a header without lines an empty List of OPGLIN_TMP is bound,
                // so the grid still gets a typed, empty source.
                if (CurrentWo_TmpHeader != null && CurrentWo_TmpHeader.WoLineTmp.Count == 0) {
                    bs_CurrentWo_Lines.DataSource = null;
                    bs_CurrentWo_Lines.Clear();
                    this.bs_CurrentWo_Lines.DataSource = new List<Landaro.Utilities.EF.OPGLIN_TMP>();
                } else if (CurrentWo_TmpHeader != null) {
                    CurrentWo_TmpHeader_WoLineTmp_count = CurrentWo_TmpHeader.WoLineTmp.Count();
                    this.bs_CurrentWo_Lines.DataSource = null;
                    this.bs_CurrentWo_Lines.Clear();
                    // Only lines whose Company equals the active company are shown, copied to a
                    // new list with ToList.
                    var x = CurrentWo_TmpHeader.WoLineTmp.Where(wol => wol.Company == Landaro.Utilities.GlobalVar.ActiveId ).ToList();
                    this.bs_CurrentWo_Lines.DataSource = x;
                } else {
                    this.bs_CurrentWo_Lines.DataSource = null;
                    this.bs_CurrentWo_Lines.Clear();
                    this.bs_CurrentWo_Lines.DataSource = new List<Landaro.Utilities.EF.OPGLIN_TMP>();
                }

                this.grid_lines.SetDataBinding(this.bs_CurrentWo_Lines, "");

                // After the rebind no line is selected or active, so nothing is preselected for
                // editing.
                grid_lines.Selected.Rows.Clear();

                grid_lines.ActiveRow = null;

                // Exists is checked first because indexing a missing column would throw; both
                // button columns are shown whenever present.
                if(this.grid_lines.DisplayLayout.Bands[0].Columns.Exists("DeleteButton"))
                    this.grid_lines.DisplayLayout.Bands[0].Columns["DeleteButton"].Hidden = false;

                if (this.grid_lines.DisplayLayout.Bands[0].Columns.Exists("DragButton"))
                    this.grid_lines.DisplayLayout.Bands[0].Columns["DragButton"].Hidden = false;

            } catch (Exception ex) {
                string extra_message = "camefrom: " + camefrom + Environment.NewLine;
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs refresh_wo_lines_detail (#FULL)", ex, get_error_detail(extra_message) + Environment.NewLine + "LineCount: " + CurrentWo_TmpHeader_WoLineTmp_count);
            }
        }

        /// <summary>
        /// Fills the invoice-customer combo from wo_values with active debtors (is_active == 1) of
        /// the active company; DebitorNr is both shown and used as the value.
        /// </summary>
        private void refresh_debtors() {
            try {
                // With no fixed debtor number every active debtor of the company is loaded.
                if (String.IsNullOrEmpty(this._debitor_no)) {
                    this.list_debtors = this
                        .wo_values
                        .GetTable<Debitor>()
                        .Where(deb => deb.Company == Landaro.Utilities.GlobalVar.ActiveId && deb.is_active == 1 )
                        .Select(wo_debtor => wo_debtor).ToList();

                    this.cbFakKundeNr.DataSource = this.list_debtors;
                    this.cbFakKundeNr.DisplayMember = "DebitorNr";
                    this.cbFakKundeNr.ValueMember = "DebitorNr";
                } else if (this._debitor_no != String.Empty) {
                    this.list_debtors = this
                        .wo_values
                        .GetTable<Debitor>()
                        .Where(deb => 
                                    deb.Company == Landaro.Utilities.GlobalVar.ActiveId &&
                                    deb.is_active == 1 &&
                                    deb.DebitorNr == this._debitor_no
                        )
                        .Select(wo_debtor => wo_debtor).ToList();

                    this.cbFakKundeNr.DataSource = this.list_debtors;
                    this.cbFakKundeNr.DisplayMember = "DebitorNr";
                    this.cbFakKundeNr.ValueMember = "DebitorNr";
                }
            } catch (Exception ex) {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs refresh_debtors (#FULL)", ex, "");
            }
        }
     
        /// <summary>
        /// Builds the detail panel for the active row; each stage has its own catch, so a failure
        /// in one stage is logged and the next stage still runs with whatever values were set.
        /// </summary>
        private void build_wo_details(string camefrom) {
            try {
                if (grid_list.ActiveRow != null && this.grid_list.ActiveRow.Index != -1) {
                    try {
                        // If get_current_wo fails the error is logged and the method goes on with
                        // the CurrentWo_TmpHeader that is currently held.
                        this.get_current_wo(0, true);
                    } catch (Exception wocur) {
                        Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs build_wo_details (#get_current_wo)", wocur, get_error_detail("camefrom: " + camefrom));
                    }

                    int annex_no = 0;
                    string debtor_no = "";
                    string debtor_name = "";
                    int project_no = 0;
                    int project_hvd_id = 0;
                    // -1 marks an unknown origin and later makes the order count as created via
                    // ViaOpgave.
                    int CreatedFrom = -1;

                    try {
                        // A null header throws on the first read; fields are assigned in order, so
                        // those read before a failure keep their values and the rest keep the
                        // defaults.
                        annex_no = this.CurrentWo_TmpHeader.BilagsNr;
                        debtor_no = this.CurrentWo_TmpHeader.FakKundeNr;
                        debtor_name = this.CurrentWo_TmpHeader.FakKundeNavn;
                        // Convert.ToString of a null value gives an empty string, so TryParse
                        // leaves 0 for missing project numbers.
                        int.TryParse(Convert.ToString(CurrentWo_TmpHeader.proj_no), out project_no);
                        int.TryParse(Convert.ToString(CurrentWo_TmpHeader.proj_hvd_id), out project_hvd_id);
                        int.TryParse(Convert.ToString(CurrentWo_TmpHeader.CreatedFrom), out CreatedFrom);
                    } catch (Exception isarchive) {
                        string extra_message = "annex_no: " + annex_no + Environment.NewLine +
                                    "debtor_no: " + debtor_no + Environment.NewLine +
                                    "debtor_name: " + debtor_name + Environment.NewLine +
                                    "project_no: " + project_no + Environment.NewLine +
                                    "project_hvd_id: " + project_hvd_id + Environment.NewLine +
                                    "CreatedFrom: " + CreatedFrom + Environment.NewLine +
                                    "camefrom: " + camefrom + Environment.NewLine;
                        Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs build_wo_details (#is_archive)", isarchive, get_error_detail(extra_message));
                    }





                    try {
                        // A fresh connection is opened for all the lookups of the panel and
                        // disposed when they finish.
                        using (Landaro.DAL.db_conn c = new Landaro.DAL.db_conn(this.Name)) {
                            //Ryd list_lines konto detaljer
                            grid_lines.ActiveRow = null;
                            grid_lines.Selected.Rows.Clear();

                            SetMedarbejder(c.da);

                            lOpgaveOgKunde.Text = annex_no + " ( " + debtor_name + " )";

                            Landaro.Utilities.WorkOrdreCreatedFrom enum_CreatedFrom = Utilities.WorkOrdreCreatedFrom.ViaOpgave;
                            enum_CreatedFrom = Utilities.WorkOrdreCreatedFrom.ViaOpgave;
                            // Any value above -1 is cast straight to the enum; a value with no
                            // matching member simply fails the ViaProjInvoice test below and takes
                            // the else branch.
                            if(CreatedFrom > -1)
                                enum_CreatedFrom = (Utilities.WorkOrdreCreatedFrom)CreatedFrom;

                            // Inventory locations
                            dt_inven_locations = new DataTable();
                            dt_inven_locations = Landaro.DAL.db_inven_locations_func.get_all_inven_locations(c.da);
                            this.cb_inven_locations.DataSource = dt_inven_locations;
                            this.cb_inven_locations.DisplayMember = "LocationName";
                            this.cb_inven_locations.ValueMember = "id";

                            // Only orders created from a project invoice enable the budget-type
                            // combo, filled by project_hvd_id; the window title is the same in
                            // both branches.
                            if (enum_CreatedFrom == Utilities.WorkOrdreCreatedFrom.ViaProjInvoice) {
                                cbProjArter.Enabled = true;
                                cbProjArter.DataSource = null;
                                this.Text = "Arbejdsordre (" + annex_no.ToString() + ")";

                                dt_proj_arter = Landaro.DAL.DBProjbilagFunc.Get_ProjBudget_ByHvdId(project_hvd_id);

                                cbProjArter.DataSource = dt_proj_arter;
                                cbProjArter.DisplayMember = "text";
                                cbProjArter.ValueMember = "Id";

                                // The lines combo gets a copy of the table so the two combos do
                                // not share one currency manager and do not change selection
                                // together.
                                System.Data.DataTable copyTable = dt_proj_arter.Copy();
                                cbProjArterLinjer.DataSource = copyTable;
                                cbProjArterLinjer.DisplayMember = "text";
                                cbProjArterLinjer.ValueMember = "Id";
                            } else {
                                // For every other origin the budget-type combo is disabled and
                                // unbound.
                                cbProjArter.Enabled = false;
                                cbProjArter.DataSource = null;
                                this.Text = "Arbejdsordre (" + annex_no.ToString() + ")";
                            }

                            gridAndreOpgaver.DataSource = null;

                            try {
                                // debtor_no and annex_no are passed to the lookup; tab 2 is
                                // enabled only when rows come back and its caption is prefixed
                                // with "(-)" when none do.
                                dt_other_wo = Landaro.DAL.db_work_order_func.get_other_work_orders_by_debitor(debtor_no, annex_no, c.da);
                                gridAndreOpgaver.DataSource = dt_other_wo;
                                if (dt_other_wo.Rows.Count > 0) {
                                    tcThisBilag.Tabs[2].Text = "Andre opgaver ( " + debtor_name + " )";
                                    tcThisBilag.Tabs[2].Enabled = true;
                                } else {
                                    tcThisBilag.Tabs[2].Text = "(-) Andre opgaver ( " + debtor_name + " )";
                                    tcThisBilag.Tabs[2].Enabled = false;
                                }
                            } catch (Exception ex) {
                                // Errors from this lookup are shown in a message box instead of
                                // being logged, and the method then continues with the notes.
                                MessageBox.Show(ex.Message);
                            }

                            // Notes are loaded last, using the same connection.
                            load_notes(c.da);
                        }
                    } catch (Exception con) {
                        // The connection stage logs with only a newline as extra detail, so the
                        // order number is not in this log entry.
                        Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs build_wo_details (#db_conn)", con, Environment.NewLine);
                    }
                }
            } catch (Exception ex) {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs build_wo_details (#FULL)", ex, Environment.NewLine);
            }
        }
        #endregion
    }
}
