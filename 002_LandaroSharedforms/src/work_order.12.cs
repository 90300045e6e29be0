using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms {
    public partial class work_order : Form {

        /// <summary>
        /// Loads the order selected in grid_list into the detail view, unless another user holds
        /// its lock. The date and responsible handlers are detached first so that refresh_detail
        /// and the field updates below do not fire them, and they are attached again on both open
        /// paths. On the locked-by-other path they stay detached.
        /// </summary>
        private void IndlaesBilag(SqlDataAdapter da) {
            try {
                cbPlanlagtStart_date.ValueChanged -= new EventHandler(this.cbPlanlagtStart_date_ValueChanged);
                cbPlanlagtStart_time.ValueChanged -= new EventHandler(this.start_stop_date_ValueChanged);
                cbPlanlagtSlut_date.ValueChanged -= new EventHandler(this.cbPlanlagtSlut_date_ValueChanged);
                cbPlanlagtSlut_time.ValueChanged -= new EventHandler(this.start_stop_date_ValueChanged);

                cbResponsible.ValueChanged -= new EventHandler(this.cbResponsible_ValueChanged);

                // Must run while the ValueChanged handlers are detached; filling the controls here
                // would otherwise raise them.
                refresh_detail(da);

                DateTime m_date = new DateTime(2000, 1, 1);

                Int32 CurrentRowIndex;

                DataTable dt_annex = new DataTable();

                bool try_id_founding = false;

                DataRow foundRow = ((DataRowView)bs_headers.Current).Row;
                int bs_Index = this.ds_headers.Tables[header_tbl_name].Rows.IndexOf(foundRow);

                var pos = this.bs_headers.Position;


                CurrentRowIndex = 0;
                // An empty or non-numeric id leaves CurrentRowIndex at 0, which selects the lookup
                // by type and number further down.
                Int32.TryParse(grid_list.ActiveRow.Cells["id"].Value.ToString(), out CurrentRowIndex);
                int bilagType = 0;
                int bilagNr = 0;


                // A missing cell or a null value throws on ToString; both numbers then fall back
                // to 0.
                try {
                    Int32.TryParse(grid_list.ActiveRow.Cells["BilagsType"].Value.ToString(), out bilagType);
                    Int32.TryParse(grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilagNr);
                } catch {
                    bilagType = 0;
                    bilagNr = 0;
                }


                if (!try_id_founding) {
                    // An empty Valuta cell falls back to the standard currency, so kurs_label is
                    // never empty when the headers are captioned.
                    kurs_label = grid_list.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? grid_list.ActiveRow.Cells["Valuta"].Value.ToString() : Landaro.Utilities.GlobalVar.ActiveStdValuta;
                    // Defaults of 100 and 1 are used if ExistValutaGetKurs does not set the rate
                    // for kurs_label.
                    _valuta_Kurs = 100.00M;
                    _valuta_KursDecimal = 1.00M;

                    _debitorValuta = kurs_label;
                    GlobalFunctionsFunc.ExistValutaGetKurs(kurs_label, _dtValuta, out _dtValuta, out _valuta_Kurs, out _valuta_KursDecimal);
                    this.grid_lines.DisplayLayout.Bands[0].Columns["Pris"].Header.Caption = "Pris (" + kurs_label + ")";
                    this.grid_lines.DisplayLayout.Bands[0].Columns["Ialt"].Header.Caption = "I alt (" + kurs_label + ")";
                    decimal.TryParse(_valuta_Kurs.ToString(), out kurs);


                    DataTable _tempAnnex = new DataTable();

                    // A positive id fetches by id; otherwise the row is looked up by type and
                    // number.
                    if (CurrentRowIndex > 0) _tempAnnex = db_work_order_func.get_OPGHVD_TMP_by_id(CurrentRowIndex, da);
                    else _tempAnnex = db_work_order_func.get_opghvd_tmp_on_annex_no(bilagType, bilagNr, da);

                    bool Locked = false;
                    string LockedBy = "";

                    m_date = new DateTime(2000, 1, 1);

                    // Lock data is read only when exactly one row matches. With zero or several
                    // rows the order counts as unlocked and m_date stays at 2000-01-01.
                    if (_tempAnnex.Rows.Count == 1) {
                        if (_tempAnnex.Rows[0]["m_date"] != DBNull.Value)
                            DateTime.TryParse(_tempAnnex.Rows[0]["m_date"].ToString(), out m_date);

                        bool.TryParse(_tempAnnex.Rows[0]["Locked"].ToString(), out Locked);
                        LockedBy = _tempAnnex.Rows[0]["LockedBy"].ToString();

                    }

                    // The order opens when it is unlocked, locked by the current user, or locked
                    // with an empty LockedBy. Only a lock held by a named other user blocks it.
                    if (((!Locked) || (Locked && LockedBy == GlobalVar._CurrentUser) || (Locked && string.IsNullOrEmpty(LockedBy)))) {
                        _thisFormText = this.Text;
                        // Looks for an open form whose title is this form's text plus the order
                        // number.
                        Form tmpFormExist = form_tools.DoFormExist(_thisFormText + " - Bilagnr. " + tbBilagsNr.Text);

                        // If this user already holds the lock and the form is open, that form is
                        // brought to the front and the view is not reloaded. The handlers are
                        // still attached again here.
                        if (Locked && LockedBy == GlobalVar._CurrentUser && tmpFormExist != null) {
                            // Hvis den er låst til denne bruger, og den åbnede form allerede eksistere, så hopper vi direkte
                            cbPlanlagtStart_date.ValueChanged += new EventHandler(this.cbPlanlagtStart_date_ValueChanged);
                            cbPlanlagtStart_time.ValueChanged += new EventHandler(this.start_stop_date_ValueChanged);
                            cbPlanlagtSlut_date.ValueChanged += new EventHandler(this.cbPlanlagtSlut_date_ValueChanged);
                            cbPlanlagtSlut_time.ValueChanged += new EventHandler(this.start_stop_date_ValueChanged);

                            cbResponsible.ValueChanged += new EventHandler(this.cbResponsible_ValueChanged);
                            tmpFormExist.BringToFront();
                        } else {
                            // Moves to the second tab and disables the first, so the list cannot
                            // be used while an order is open. UdLaesBilag reverses this.
                            if (this.mcTab.SelectedTab.Index != 1) {
                                this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                                this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                                
                            }
                            this.mcTab.Tabs[1].Enabled = true;
                            this.mcTab.Tabs[2].Enabled = true;
                            this.mcTab.Tabs[3].Enabled = true;
                            this.mcTab.Tabs[0].Enabled = false;

                            if (this.tcThisBilag.SelectedTab.Index != 0) {
                                this.tcThisBilag.SelectedTab = this.tcThisBilag.Tabs[0];
                                this.tcThisBilag.ActiveTab = this.tcThisBilag.Tabs[0];
                            }

                            // Clearing the DataSource before fetching means the grid never binds
                            // the previous order's invoices.
                            gridInvoices.DataSource = null;

                            _dtInvoice_workorder = db_work_order_func.get_workorder_invoice_by_annex_no(bilagNr, da);

                            gridInvoices.DataSource = _dtInvoice_workorder;

                            // Gives the form a new unique stamp for each load.
                            this.Tag = tools.UnikFormStamp().ToString();


                            // The first list names the tools enabled while an order is open, the
                            // second those disabled.
                            MenuClass.ToolbarManagerEnableDisable("book|udlæs|refresh|print draft|printlabel|arkivere|exitform|salesdb", "add|delline|indlæs|printoversigt", ultraToolbarsManager1);

                            setcontrols(true);

                            this.cbFakKundeNr.ReadOnly = true;
                            this.pLinjer.Visible = true;

                            // Attached again only after all fields are filled, so later edits
                            // raise the handlers but the load does not.
                            cbPlanlagtStart_date.ValueChanged += new EventHandler(this.cbPlanlagtStart_date_ValueChanged);
                            cbPlanlagtStart_time.ValueChanged += new EventHandler(this.start_stop_date_ValueChanged);
                            cbPlanlagtSlut_date.ValueChanged += new EventHandler(this.cbPlanlagtSlut_date_ValueChanged);
                            cbPlanlagtSlut_time.ValueChanged += new EventHandler(this.start_stop_date_ValueChanged);


                            cbResponsible.ValueChanged += new EventHandler(this.cbResponsible_ValueChanged);


                            Int32.TryParse(this.tbBilagsNr.Text, out BilagsNr);

                            CalcAndUpdateFakTotal(grid_list.ActiveRow);

                            // -1 resets the status for the newly loaded order.
                            _currentStatus = -1;
                            activerow_visible_index = grid_list.ActiveRow.VisibleIndex;

                            // In the archive view the line-key handler is removed, so keys do not
                            // act on the lines.
                            if (is_archive) { grid_lines.KeyDown -= new KeyEventHandler(this.gridFakLin_KeyDown); }

                            this_order_processing = order_processing.Search;
                            grid_lines.Enabled = true;

                            // With an active line, the last line is selected; otherwise the first,
                            // if there are lines.
                            if (grid_lines.ActiveRow != null) {
                                grid_lines.Rows[grid_lines.Rows.Count - 1].Activate();
                                grid_lines.Rows[grid_lines.Rows.Count - 1].Selected = true;
                                grid_lines.Focus();
                            } else if (this.grid_lines.Rows.Count != 0) {
                                grid_lines.Rows[0].Activate();
                                grid_lines.Rows[0].Selected = true;
                                grid_lines.Focus();
                            }
                        }
                    } else {
                        LandaroMessageBox.Show("Bilaget er låst af " + LockedBy + "!\nDu kan ikke indlæse det, før det bliver frigivet/udlæst!\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

                // Runs on every path, including the blocked one. An m_by that cannot be parsed
                // gives 0, and if no user matches, Tbx_BookBy keeps its old text.
                int _BookedBy = 0;
                int.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["m_by"].Value), out _BookedBy);


                var query = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _BookedBy)
                            .Select(b => new { Loginname = b.Field<string>("Loginname") })
                            .ToList().FirstOrDefault();

                if (query != null) {
                    Tbx_BookBy.Text = query.Loginname;
                }
            } catch (Exception f) {
                int bilagType = 0;
                int bilagNr = 0;


                try {
                    // The id cell is parsed into bilagType here and is logged as wo_id.
                    Int32.TryParse(grid_list.ActiveRow.Cells["id"].Value.ToString(), out bilagType);
                    Int32.TryParse(grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilagNr);
                } catch {
                }

                // The timestamp has its slashes, spaces and colons replaced or removed so it can
                // be used as a name. For example "1/2/2024 10:05:00" becomes "1_2_2024_100500".
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs IndlaesBilag (#FULL)", f, "is_archive: " + is_archive.ToString() + Environment.NewLine +

                    "wo_id: " + bilagType + Environment.NewLine +
                    "wo_no: " + bilagNr + Environment.NewLine
                );

                return;
            }
        }

        /// <summary>
        /// Closes the open order: it returns to the list tab, disables the order tabs and disables
        /// the line grid. The flag starts as true and is returned unchanged from both paths.
        /// </summary>
        private bool UdLaesBilag(bool Validate) {
            bool done_Readout = true;

            try {
                if (done_Readout) {
                    // Clears the active and selected lines so no line stays active once the order
                    // is closed.
                    grid_lines.Enabled = false;
                    this.grid_lines.ActiveRow = null;
                    this.grid_lines.Selected.Rows.Clear();

                    if (this.mcTab.SelectedTab.Index != 0) {
                        this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                        this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                    }
                    this.mcTab.Tabs[0].Enabled = true;
                    this.mcTab.Tabs[1].Enabled = false;
                    this.mcTab.Tabs[2].Enabled = false;
                    this.mcTab.Tabs[3].Enabled = false;

                    if (this.tcThisBilag.SelectedTab.Index != 0) {
                        this.tcThisBilag.SelectedTab = this.tcThisBilag.Tabs[0];
                        this.tcThisBilag.ActiveTab = this.tcThisBilag.Tabs[0];
                    }

                    setcontrols(false);
                }
            } catch (Exception z) {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs UdLaesBilag (#UdLaesBilag)", z, "is_archive: " + is_archive.ToString() + Environment.NewLine +
                    "done_Readout: " + done_Readout.ToString()
                    );

                return done_Readout;
            }

            return done_Readout;
        }

        /// <summary>
        /// Reloads the list and, for each order locked by the current user, asks whether to unlock
        /// it. On Yes, the order's row is activated, its lock cells are cleared and the order is
        /// closed.
        /// </summary>
        private void FindCloseLockedAnnex() {
            try {
                refresh_grid(false, false, "FindCloseLockedAnnex");

                if (this.grid_list.Rows.Count != 0) {
                    foreach (UltraGridRow row in grid_list.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow)) {
                        bool Locked = false;

                        bool.TryParse(row.Cells["Locked"].Value.ToString(), out Locked);

                        if (Locked && (row.Cells["LockedBy"].Value.ToString() == GlobalVar._CurrentUser)) {
                            if (LandaroMessageBox.Show("Bilaget " + row.Cells["BilagsNr"].Value + " - " + row.Cells["FakKundeNavn"].Value + " er låst til dig som bruger!\n" +
                        "andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst\n\n" +
                        "Skal det låses op?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                                // Clearing the active row first means the Activate call below sets
                                // the active row to this order's row.
                                this.grid_list.ActiveRow = null;
                                this.grid_list.Selected.Rows.Clear();

                                form_tools.DoFormExist(this.Text);

                                string bilagnr = "";

                                if (grid_list.ActiveRow != null)
                                    bilagnr = this.grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString().Trim();

                                // The enumerator's row Index is used as the position in
                                // grid_list.Rows; this matches only when the rows are in one flat
                                // band.
                                grid_list.Rows[row.Index].Activate();

                                // Clears only the lock cells of the grid row; the lock leaves the
                                // grid only through whatever saves these cells.
                                grid_list.ActiveRow.Cells["Locked"].Value = false;
                                grid_list.ActiveRow.Cells["LockedBy"].Value = "";

                                this.UdLaesBilag(false);
                            }
                        }
                    }
                }
            } catch (Exception ez) {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs FindCloseLockedAnnex (#FindCloseLockedAnnex)", ez, "");
            }
        }
    }
}
