/*
 * Handles the toolbar commands of the chart-of-accounts form: saving, editing, cancelling, showing
 * a transaction, searching, refreshing, exporting to Excel, printing an account specification and
 * picking a posting period. Edit and Save/Cancel form a pair: Edit disables add/edit/delete and
 * enables save/cancel along with the account group boxes, and Save or Cancel puts the toolbar,
 * groups and grid back into browse mode. All handlers share the "FinansKonti" table in _dsFinans
 * through the _bsFinans binding source and gridKonti, while the posts grid and dt_Poster hold the
 * selected account's postings. Save and Cancel also reset _rowBeforeCancel and AddingAcount, and
 * the period picker stores StartDate and EndDate for later post loads.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using System.Data.Linq.SqlClient;
using System.Data.SqlClient;
using ToolLib;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Parameters;
using System.Diagnostics;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Microsoft.Win32;
using Landaro.Reports;


using SelectFromToDates = GlobalFormLib.SelectFromToDates;
namespace Landaro.Shared_forms {
    public partial class ChartOfAccounts : Form {
        private void ToolClick_Save() {

            Cursor.Current = Cursors.WaitCursor;
            // The binding source's current row is looked up in the underlying table so the row's
            // own columns can be read and written by table index.
            System.Data.DataRow currentRow = ((DataRowView)this._bsFinans.Current).Row;
            int currentIndex = this._dsFinans.Tables["FinansKonti"].Rows.IndexOf(currentRow);
            // pos is read but not used later in this method.
            int pos = _bsFinans.Position;
            _bsFinans.Position = currentIndex;
            string oldAccountNo = this._dsFinans.Tables["FinansKonti"].Rows[currentIndex]["account_no"].ToString();
            string newAccountNo = this._dsFinans.Tables["FinansKonti"].Rows[currentIndex]["KontoNr"].ToString();
            // account_no is brought in line with the edited KontoNr before saving, e.g. KontoNr
            // "1010" with account_no "1000" leaves account_no as "1010"; when they already match
            // nothing is written.
            if (oldAccountNo != newAccountNo) {
                _dsFinans.Tables["FinansKonti"].Rows[currentIndex]["account_no"] = _dsFinans.Tables["FinansKonti"].Rows[currentIndex]["KontoNr"].ToString();
            }
            // The two budget columns are taken out of the table while DoInsertUpdateCancel saves
            // it and are added back right after as new columns, so any values they held before the
            // save are not carried over.
            _dsFinans.Tables["FinansKonti"].Columns.Remove("BUDGET_PERIODE");
            _dsFinans.Tables["FinansKonti"].Columns.Remove("BUDGET_TOTAL");
            // Captured before the save and reload so the same grid position can be reselected
            // afterwards; -1 means the active row has no list position.
            int activeRowIndex = gridKonti.ActiveRow.ListIndex;
            DbFunctionsAll.DoInsertUpdateCancel("save", _bsFinans, _dsFinans, "FinansKonti", 1, true, "Id");
            _dsFinans.Tables["FinansKonti"].Columns.Add("BUDGET_PERIODE");
            _dsFinans.Tables["FinansKonti"].Columns.Add("BUDGET_TOTAL");

            // Back to browse mode; delete is offered only when the selected account has no posts
            // in dt_Poster.
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = (dt_Poster.Rows.Count == 0);

            gridKonti.Enabled = true;
            if (activeRowIndex >= 0) {
                string currentKey = "";
                // tKontoNr is only writable while the account number can still be chosen, so only
                // then is the number remembered; after the reload the row is found by that number
                // rather than by its old position.
                if (!tKontoNr.ReadOnly) currentKey = this._dsFinans.Tables["FinansKonti"].Rows[currentIndex]["KontoNr"].ToString();
                // GetData reloads the account list starting from the remembered position before
                // any row is reselected.
                GetData(activeRowIndex, false);
                if (currentKey != "") {
                    foreach (UltraGridRow row in gridKonti.Rows) {
                        if (row.Cells["KontoNr"].Value.ToString() == currentKey) {
                            row.Activate();
                            row.Selected = true;
                            break;
                        }
                    }
                } else {
                    gridKonti.Rows[activeRowIndex].Activate();
                    gridKonti.Rows[activeRowIndex].Selected = true;
                }
            } else {
                // With no usable grid position the reload starts from the first row.
                GetData(0, false);
            }
            mcTab.SelectedTab = mcTab.Tabs[0];
            gridKonti.Refresh();
            DbFunctionsAll.SetMemGroupEnable(gbKontokort, "");
            DbFunctionsAll.SetMemGroupEnable(GbPnlAccountingInstructions, "");
            if (LicenseUtils.Budget) DbFunctionsAll.SetMemGroupEnable(gb_budget, "");
            // -1 tells Cancel that there is no saved row to return to.
            _rowBeforeCancel = -1;

            tKontoNr.ReadOnly = true;
            tKontoNr.Focus();
            tKontoNr.SelectAll();

            Cursor.Current = Cursors.Default;

            // newAccountNo was read before the save, so the log entry names the number as it was
            // entered; the flag is cleared afterwards so the next save is logged as a plain save.
            if (AddingAcount) {
                Log_files.AddToLandaroLog(MainModuls.Finans, "ChartOfAccounts", "Finanskonto " + newAccountNo + " er tilføjet og gemt");
            } else {
                Log_files.AddToLandaroLog(MainModuls.Finans, "ChartOfAccounts", "Finanskonto " + newAccountNo + " er gemt");
            }
            AddingAcount = false;
        }

        /// <summary>
        /// Switches the form into edit mode, the reverse of the toolbar and group-box changes made
        /// by Save and Cancel.
        /// </summary>
        private void ToolClick_Edit() {

            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;

            DbFunctionsAll.SetMemGroupEnable(gbKontokort, "enable");
            DbFunctionsAll.SetMemGroupEnable(GbPnlAccountingInstructions, "enable");
            if (LicenseUtils.Budget) DbFunctionsAll.SetMemGroupEnable(gb_budget, "enable");

            // An account that already has posts keeps its account type locked.
            if (dt_Poster.Rows.Count > 0) {
                tKontoNr.ReadOnly = true;
                CbxAccountType.Enabled = false;
            }
            tbPeriode.ReadOnly = true;
            tbSaldo.ReadOnly = true;

            // SetEditControls runs before the final read-only setting below, so whatever it does
            // to tKontoNr, the account number ends up read-only after Edit.
            SetEditControls();

            // Editing is done on tab 1 or 2; any other tab is swapped for tab 1.
            if (mcTab.SelectedTab.Index != 1 && mcTab.SelectedTab.Index != 2) mcTab.SelectedTab = mcTab.Tabs[1];
            tKontoNr.ReadOnly = true;
            tBeskrivelse.Focus();
            tBeskrivelse.SelectAll();
        }
        /// <summary>
        /// Opens the transaction behind the selected post in its own window, keyed by the post's
        /// TransAkt value.
        /// </summary>
        private void ToolClick_Transakt() {
            try {
                if (gridPoster.ActiveRow != null) {
                    // An empty TransAkt cell gets its own message; a non-empty value is parsed to
                    // a long, and text that does not parse lands in the inner catch and shows the
                    // error message.
                    if (gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString() != "") {
                        try {
                            // Only ids above zero open a window; 0 or a negative id shows a
                            // message instead.
                            if (long.Parse(gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString()) > 0) {
                                TransAktShow t1 = new TransAktShow(long.Parse(gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString()));
                                t1.Text = "TransaktionsId ( " + gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString() + " )";
                                // The window is opened as a child of the same MDI parent as this
                                // form.
                                t1.MdiParent = this.MdiParent;
                                t1.StartPosition = FormStartPosition.CenterScreen;
                                t1.Top = 0;
                                t1.Left = 0;
                                t1.Show();
                            } else {
                                LandaroMessageBox.Show("Transaktionsid 0 kan ikke vises!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        } catch {
                            LandaroMessageBox.Show("Fejl, prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    } else {
                        LandaroMessageBox.Show("Transaktionsid findes ikke!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            } catch {
                LandaroMessageBox.Show("Fejl, prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Discards the pending edit through DoInsertUpdateCancel, this time with the
        /// "Company|KontoNr" key argument rather than the "Id" that Save passes.
        /// </summary>
        private void ToolClick_Cancel() {
            try {
                DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsFinans, _dsFinans, "FinansKonti", 1, true, "Company|KontoNr");

                // Same browse-mode toolbar state as after a save, including delete only for
                // accounts without posts.
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = (dt_Poster.Rows.Count == 0);

                DbFunctionsAll.SetMemGroupEnable(gbKontokort, "");
                DbFunctionsAll.SetMemGroupEnable(GbPnlAccountingInstructions, "");
                if (LicenseUtils.Budget) DbFunctionsAll.SetMemGroupEnable(gb_budget, "");

                gridKonti.Enabled = true;
                gridKonti.Refresh();
                // Returns to the grid row stored in _rowBeforeCancel when one was recorded, then
                // clears it so a later cancel does not reuse it.
                if (_rowBeforeCancel >= 0) {
                    gridKonti.Rows[_rowBeforeCancel].Activate();
                    gridKonti.Rows[_rowBeforeCancel].Selected = true;
                }
                _rowBeforeCancel = -1;
                tKontoNr.ReadOnly = true;
                tBeskrivelse.Focus();
                tBeskrivelse.SelectAll();
                mcTab.SelectedTab = mcTab.Tabs[0];
                // The account validator is run again after the edit is discarded.
                val_account.Validate(false);

                AddingAcount = false;
            } catch (Exception ex) {
                // The log name comes from the current time text with "/" and spaces turned into
                // "_" and ":" removed, so the name contains no path or time separators.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ChartOfAccounts.cs CancelKonto (#FULL)", ex, "");
            }
        }
        /// <summary>
        /// Lets the user pick an account in the search dialog and then moves the grid to that
        /// account, falling back to a nearby or the first row when it cannot be shown.
        /// </summary>
        private void ToolClick_Search() {
            gridKonti.Focus();
            // The grid is written back to a table before the search dialog opens over _dtFinans
            // with KontoNr as its key column.
            grid_tools.GridToDataTable(gridKonti);
            DialogResult res = DialogResult.None;
            string search_select = F5_search.search_of_accounts(_dtFinans, "", ref res, "KontoNr");
            try {
                if (res == DialogResult.OK && !String.IsNullOrEmpty(search_select)) {
                    try {
                        bool checknext = false;
                        int tabindex = this.mcTab.SelectedTab.Index;
                        int rowIndex = -1;
                        int visibleRowIndex = -1; //brug til at finde row efter refresh
                        // Without an active row both indexes stay -1, so restoring the previous
                        // visible row later yields no row and the code falls back to the last
                        // visible one.
                        if (this.gridKonti.ActiveRow != null) {
                            rowIndex = this.gridKonti.ActiveRow.Index;
                            visibleRowIndex = gridKonti.ActiveRow.VisibleIndex;
                        }

                        if (tabindex != 0) {
                            this.mcTab.SelectedTab = this.mcTab.Tabs[tabindex];
                            this.mcTab.ActiveTab = this.mcTab.Tabs[tabindex];
                        }

                        UltraGridRow selectedRow = null;
                        if (this.gridKonti.Rows != null) {
                            // Only data rows are searched; account_no is parsed to an int and
                            // compared by its printed form, so "1010" matches account 1010, while
                            // an entry such as "01010" or a non-numeric account never matches
                            // here.
                            foreach (UltraGridRow row in this.gridKonti.Rows.GetRowEnumerator(GridRowType.DataRow, null, null)) {
                                int account_no;
                                int.TryParse(Convert.ToString(row.Cells["account_no"].Value), out account_no);
                                if (account_no > 0 && account_no.ToString() == search_select) {
                                    selectedRow = row;
                                    break;
                                }
                            }
                        }

                        if (selectedRow != null) {
                            // A row hidden by a column filter cannot be activated directly, so the
                            // branches below pick another row instead.
                            if (selectedRow.IsFilteredOut == false) {
                                selectedRow.Activate();
                                this.gridKonti.ActiveRow.Selected = true;
                            } else {
                                if (selectedRow.IsFilteredOut) {
                                    DialogResult msgRes = DialogResult.No;
                                    if (checknext) {
                                        if (this.gridKonti.Rows.VisibleRowCount > 0) {
                                            msgRes = LandaroMessageBox.Show("Arbejdsordre [" + search_select + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                            if (msgRes == DialogResult.Yes) {
                                                this.gridKonti.DataSource = null;
                                                this.gridKonti.SetDataBinding(this._bsFinans, "");
                                                selectedRow = this.gridKonti.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["account_no"].Value) == search_select);
                                                if (selectedRow != null) {
                                                    selectedRow.Activate();
                                                    this.gridKonti.ActiveRow.Selected = true;
                                                } else if (gridKonti.Rows.Count > 0) {
                                                    this.gridKonti.Rows[0].Activate();
                                                    this.gridKonti.Rows[0].Selected = true;
                                                }

                                            }
                                        }
                                        checknext = false;
                                    }


                                    // When the filter stays on, the previously visible position is
                                    // restored if it still exists, otherwise the last visible row
                                    // is used.
                                    if (msgRes == DialogResult.No) {
                                        if (gridKonti.Rows.VisibleRowCount > 0) {
                                            UltraGridRow lastRow = this.gridKonti.Rows.GetRowAtVisibleIndex(visibleRowIndex);
                                            if (lastRow != null) {
                                                lastRow.Activate();
                                                this.gridKonti.ActiveRow.Selected = true;
                                            } else {
                                                lastRow = this.gridKonti.Rows.GetRowAtVisibleIndex(this.gridKonti.Rows.VisibleRowCount - 1);
                                                if (lastRow != null) {
                                                    lastRow.Activate();
                                                    this.gridKonti.ActiveRow.Selected = true;
                                                }
                                            }
                                        } else {
                                            // With nothing visible at all, the grid is rebound to
                                            // _bsFinans, which rebuilds its rows, and the account
                                            // is searched again by its raw account_no text,
                                            // falling back to the first row.
                                            this.gridKonti.DataSource = null;
                                            this.gridKonti.SetDataBinding(this._bsFinans, "");
                                            selectedRow = this.gridKonti.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["account_no"].Value) == search_select);
                                            if (selectedRow != null) {
                                                selectedRow.Activate();
                                                this.gridKonti.ActiveRow.Selected = true;
                                            } else if (gridKonti.Rows.Count > 0) {
                                                this.gridKonti.Rows[0].Activate();
                                                this.gridKonti.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // The chosen row is scrolled to the middle of the grid so it is
                            // visible after the jump.
                            ScrollRowToMiddle(this.gridKonti.ActiveRow);
                        } else {
                            // The account was not found; with active column filters and visible
                            // rows the grid returns to where it was.
                            if (gridKonti.DisplayLayout.Bands[0].ColumnFilters.Count > 0) {
                                if (this.gridKonti.Rows.VisibleRowCount > 0) {
                                    UltraGridRow lastRow = this.gridKonti.Rows.GetRowAtVisibleIndex(visibleRowIndex);
                                    if (lastRow != null) {
                                        lastRow.Activate();
                                        this.gridKonti.ActiveRow.Selected = true;
                                    } else {
                                        lastRow = this.gridKonti.Rows.GetRowAtVisibleIndex(this.gridKonti.Rows.VisibleRowCount - 1);
                                        if (lastRow != null) {
                                            lastRow.Activate();
                                            this.gridKonti.ActiveRow.Selected = true;
                                        }
                                    }
                                } else {
                                    this.gridKonti.DataSource = null;
                                    this.gridKonti.SetDataBinding(this._bsFinans, "");
                                    selectedRow = this.gridKonti.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["account_no"].Value) == search_select);
                                    if (selectedRow != null) {
                                        selectedRow.Activate();
                                        this.gridKonti.ActiveRow.Selected = true;
                                    } else if (gridKonti.Rows.Count > 0) {
                                        this.gridKonti.Rows[0].Activate();
                                        this.gridKonti.Rows[0].Selected = true;
                                    }
                                }
                            } else {
                                // Without filters the grid is rebound and searched by the raw
                                // account_no text, so values that failed the numeric match above
                                // can still be found here.
                                this.gridKonti.DataSource = null;
                                this.gridKonti.SetDataBinding(this._bsFinans, "");
                                selectedRow = this.gridKonti.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["account_no"].Value) == search_select);
                                if (selectedRow != null) {
                                    selectedRow.Activate();
                                    this.gridKonti.ActiveRow.Selected = true;
                                } else if (gridKonti.Rows.Count > 0) {
                                    this.gridKonti.Rows[0].Activate();
                                    this.gridKonti.Rows[0].Selected = true;
                                }
                            }
                        }
                    } catch (Exception ex) {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ChartOfAccounts.cs SearchItem (#_rowIndex)", ex, "");
                    }
                }
            } catch (Exception ex) {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ChartOfAccounts.cs SearchItem (#_rowIndex)", ex, "");
            }
        }

        /// <summary>
        /// Reloads the account list while the overview tab is usable, keeping the current tab for
        /// the user.
        /// </summary>
        private void ToolClick_Refresh() {
            if (mcTab.Tabs[0].Enabled) {
                int oldTabIndex = 0;
                // The reload runs with tab 0 selected; the tab that was open before is remembered
                // and selected again once GetData returns.
                if (mcTab.SelectedTab.Index > 0) {
                    oldTabIndex = mcTab.SelectedTab.Index;
                    mcTab.SelectedTab = mcTab.Tabs[0];
                    mcTab.ActiveTab = mcTab.Tabs[0];
                }
                // Here the grid row's Index is passed to GetData, while Save passes the row's
                // ListIndex.
                if (gridKonti.ActiveRow != null) GetData(gridKonti.ActiveRow.Index, false);
                else GetData(0, false);
                if (oldTabIndex != mcTab.SelectedTab.Index) {
                    mcTab.SelectedTab = mcTab.Tabs[oldTabIndex];
                    mcTab.ActiveTab = mcTab.Tabs[oldTabIndex];
                }
            }
        }
        /// <summary>
        /// Exports the account grid to an Excel file behind a small wait window and offers to open
        /// the result.
        /// </summary>
        private void ToolClick_Account_List_To_Excel() {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Eksporter til Excel", 5);

            string excelFilePath = "";

            // Grid_export.excel returns whether the export went through and fills in the file path
            // through the ref argument.
            bool success = Grid_export.excel(gridKonti, ref excelFilePath);
            if (success) {
                _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");

                if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    // Process.Start on the file path opens it with whatever program the system has
                    // registered for that file type.
                    Process.Start(excelFilePath);
                }
            } else {
                _runWaitForm.SetLoaderText("Eksport [ 'Stoppet' ]", 500);
            }
            // The wait window is closed and disposed on both the success and the stopped path.
            _runWaitForm.CloseWaitForm(100);
            _runWaitForm.Dispose();
        }
        /// <summary>
        /// Same export flow as the account list, but for the posts grid of the selected account.
        /// </summary>
        private void ToolClick_Account_Posts_To_Excel() {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Eksporter til Excel", 5);

            string excelFilePath = "";

            bool success = Grid_export.excel(gridPoster, ref excelFilePath);
            if (success) {
                _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");

                if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    Process.Start(excelFilePath);
                }
            } else {
                _runWaitForm.SetLoaderText("Eksport [ 'Stoppet' ]", 500);
            }
            _runWaitForm.CloseWaitForm(100);
            _runWaitForm.Dispose();
        }
        /// <summary>
        /// Opens the account specification print form for the current account only.
        /// </summary>
        private void ToolClick_AccountSpect() {

            System.Data.DataRow currentRow = ((DataRowView)this._bsFinans.Current).Row;
            int currentIndex = this._dsFinans.Tables["FinansKonti"].Rows.IndexOf(currentRow);
            string oldAccountNo = this._dsFinans.Tables["FinansKonti"].Rows[currentIndex]["account_no"].ToString();

            // From and to account are both set to the current account_no, so the specification
            // covers exactly that one account.
            Form frmUdskrivFin = (new UdskrivFinSpec(true) {
                cbFinansKontoFra = { Value = oldAccountNo },
                cbFinansKontoTil = { Value = oldAccountNo },
            });

            // Shown modally, so the form is disposed only after the user closes it.
            frmUdskrivFin.ShowDialog();
            frmUdskrivFin.Dispose();

        }
        /// <summary>
        /// Asks for a new posting period and reloads the posts of the active account for it.
        /// </summary>
        private void ToolClick_Periode() {
            try {
                // The dialog starts out with the period now in use.
                SelectFromToDates frm_period = new SelectFromToDates();
                frm_period.dtpListStartDate.DateTime = StartDate;
                frm_period.dtpListSlutDate.DateTime = EndDate;
                DateTime _year;
                _year = default(DateTime);
                // If GlobalVar.FromYear does not parse as a date, TryParse leaves _year at
                // DateTime.MinValue and that is passed on as the fiscal-year start.
                DateTime.TryParse(GlobalVar.FromYear, out _year);

                frm_period.ThisFiscalYear_start = _year;

                if (frm_period.ShowDialog() == DialogResult.OK) {
                    // The new dates are stored in StartDate and EndDate before GetPosts runs, so
                    // the reload uses the chosen period.
                    StartDate = frm_period.dtpListStartDate.DateTime;
                    EndDate = frm_period.dtpListSlutDate.DateTime;

                    int account_no;
                    // A non-numeric account_no cell leaves account_no at 0, which is then passed
                    // to GetPosts.
                    int.TryParse(Convert.ToString(gridKonti.ActiveRow.Cells["account_no"].Value), out account_no);

                    GetPosts(account_no, true);
                }
                // The dialog is disposed whether or not it was accepted, unless an exception skips
                // straight to the catch.
                frm_period.Dispose();
            } catch (Exception ex) {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookedSales.cs ToolClick_Periode (#FULL)", ex, "");
            }
        }
    }
}
