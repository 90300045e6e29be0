/*
 * Runs the account card of a chart-of-accounts form: a toolbar dispatches add, edit, save, cancel,
 * delete, search, refresh and renumber actions, and budget rows are loaded for the active account.
 * Every action works on the "FinansKonti" table in _dsFinans, which is bound through _bsFinans to
 * gridKonti, while the gbKontokort group on the second tab serves as the edit card. AddKonto and
 * EditKonto turn off add, edit and delete and turn on save and cancel; SaveKonto and CancelKonto
 * reverse this. _rowBeforeCancel carries the grid row index from AddKonto to CancelKonto so the
 * earlier selection can be restored, and both SaveKonto and CancelKonto reset it to -1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using Landaro.Functions;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro;
using System.Data.SqlClient;
using ToolLib;

namespace NorraRix
{
    public partial class ChartOfAccounts : System.Windows.Forms.Form
    {
        #region Funktion on Update DB

        private void AddKonto()
        {
            // The validator's handler is detached while the blank row is created and activated,
            // and it is attached again as the last step, so filling in defaults does not trigger
            // account validation.
            val_account.Validating -= new ValidatingHandler(val_account_Validating);
            GlobalFunctions hg = new GlobalFunctions();

            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;

            tbPeriode.ReadOnly = true;
            tbSaldo.ReadOnly = true;

            // Tab index 1 holds the account card, and tab index 0 holds the grid that SaveKonto
            // and CancelKonto return to.
            mcTab.SelectedTab = mcTab.Tabs[1];

            //Hvis der er en aktiv række gem dens Index
            if (gridKonti.ActiveRow != null)
            {
                // CancelKonto reselects this grid index after the new row is discarded. A value of
                // -1 means there was no row to return to.
                _rowBeforeCancel = gridKonti.ActiveRow.Index;
            }
            else
            {
                _rowBeforeCancel = -1;
            }

            // Each column gets an explicit starting value, so the card opens as an empty posting
            // account of type "Resultatopgørelse" with zero balances. Only the tax code is read
            // from the finance settings.
            DataRow newRow = _dsFinans.Tables["FinansKonti"].NewRow();
            newRow["Company"] = GlobalVar.ActiveId;
            newRow["KontoNr"] = "";
            newRow["Beskrivelse"] = "";
            newRow["Type"] = "Resultatopgørelse";
            newRow["KontoType"] = "Konto";
            newRow["Momskode"] = "Ingen";
            newRow["tax_code"] = Landaro.Parameters.finance_settings.default_tax_code;
            newRow["Sammentaelling"] = "";
            newRow["TvungenDim"] = false;
            newRow["Blocked"] = false;
            newRow["CFrom"] = 0;
            newRow["CTo"] = 0;
            newRow["Perioden"] = 0.0m;
            newRow["Saldo"] = 0.00m;
            newRow["Standard_DK_Account"] = 0;

            _dsFinans.Tables["FinansKonti"].Rows.Add(newRow);
            // Rows.Add appends the new row to the table, so activating the last grid row moves the
            // binding onto it and the card's bound controls edit that row.
            gridKonti.Rows[gridKonti.Rows.Count - 1].Activate();
            gridKonti.Rows[gridKonti.Rows.Count - 1].Selected = true;
            gridKonti.Refresh();

            //Aktiver kontokort
            gbKontokort.Enabled = true;
            DbFunctionsAll.SetMemGroupEnable(gbKontokort, "enable");
            if (LicenseUtils.ModBudget) DbFunctionsAll.SetMemGroupEnable(gb_budget, "enable");
            // The account number can be typed only while a new account is being added. SaveKonto
            // and CancelKonto make it read-only again, and SaveKonto uses that read-only state to
            // tell an add apart from an edit.
            tKontoNr.ReadOnly = false;
            tKontoNr.Focus();
            tKontoNr.Select(0, 0);
            val_account.Validating += new ValidatingHandler(val_account_Validating);
        }

        /// <summary>
        /// Opens the card with the current number locked and shows the label, editor and button for
        /// entering a new number. Toolbar states are left unchanged.
        /// </summary>
        private void RetKontoNummer()
        {
            mcTab.SelectedTab = mcTab.Tabs[1];
            DbFunctionsAll.SetMemGroupEnable(gbKontokort, "enable");
            if (LicenseUtils.ModBudget) DbFunctionsAll.SetMemGroupEnable(gb_budget, "enable");
            tKontoNr.ReadOnly = true;
            lNytKontoNr.Visible = true;
            eNytKontoNr.Visible = true;
            bNytKontoNr.Visible = true;

            ActiveControl = eNytKontoNr;
        }

        private void SaveKonto()
        {
            // The wait cursor stays on until the last line, which covers the save and the reload
            // done by GetData.
            Cursor.Current = Cursors.WaitCursor;
            //Save Current Position
            DataRow curRow = ((DataRowView)_bsFinans.Current).Row;
            // The current row is found by its index in the table, and the binding source is then
            // moved to that same index before the row is saved.
            int rowIndex = _dsFinans.Tables["FinansKonti"].Rows.IndexOf(curRow);
            int curSave = _bsFinans.Position;

            //Change Current Position
            _bsFinans.Position = rowIndex;
            //AccountNo opdatering - fastsætter værdien til dem brugeren havde valgt.  
            string acc_source = _dsFinans.Tables["FinansKonti"].Rows[rowIndex]["account_no"].ToString();
            string acc_target = _dsFinans.Tables["FinansKonti"].Rows[rowIndex]["KontoNr"].ToString();
            // account_no is kept equal to KontoNr. For example, a row with account_no "1010" and
            // KontoNr "1020" gets account_no "1020" before the save, and get_budget_date reads
            // account_no when it loads the budget.
            if (acc_source != acc_target) _dsFinans.Tables["FinansKonti"].Rows[rowIndex]["account_no"] = _dsFinans.Tables["FinansKonti"].Rows[rowIndex]["KontoNr"].ToString();

            // The two budget columns are removed before the save call, so DoInsertUpdateCancel
            // never sees them. They are then added back as new string columns with no values.
            _dsFinans.Tables["FinansKonti"].Columns.Remove("BUDGET_PERIODE");
            _dsFinans.Tables["FinansKonti"].Columns.Remove("BUDGET_TOTAL");
            // The grid index is taken before the save because GetData reloads the grid. An active
            // row must exist at this point.
            int _selRow = gridKonti.ActiveRow.Index;
            // The column names Company and KontoNr are passed as one pipe-separated string.
            int updateReturn = DbFunctionsAll.DoInsertUpdateCancel("save", _bsFinans, _dsFinans,"FinansKonti", 0, false, "Company|KontoNr");
            _dsFinans.Tables["FinansKonti"].Columns.Add("BUDGET_PERIODE");
            _dsFinans.Tables["FinansKonti"].Columns.Add("BUDGET_TOTAL");

            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
            // Delete is offered only while dtPoster has no rows.
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = dtPoster.Rows.Count == 0;

            gridKonti.Enabled = true;

            if (_selRow >= 0)
            {
                string selKontoNr = "";
                // The number field is writable only after AddKonto, so a non-empty selKontoNr
                // marks a newly added account. After the reload, that account is located by its
                // number instead of by its old position.
                if (tKontoNr.ReadOnly == false)
                {
                    selKontoNr = _dsFinans.Tables["FinansKonti"].Rows[rowIndex]["KontoNr"].ToString();
                }

                GetData(_selRow);
                if (selKontoNr != "")
                {
                    foreach (UltraGridRow r in gridKonti.Rows)
                    {
                        // For example, a new account saved as "4050" may move away from the last
                        // position after the reload; this loop activates whichever row now holds
                        // "4050".
                        if (r.Cells["KontoNr"].Value.ToString() == selKontoNr)
                        {
                            r.Activate();
                            r.Selected = true;
                            break;
                        }
                    }                    

                }
                else
                {
                    // For an edit, the account keeps its position, so the grid index captured
                    // before the save is reused.
                    gridKonti.Rows[_selRow].Activate();
                    gridKonti.Rows[_selRow].Selected = true;
                }
            }
            else
            {
                // With no valid active index, the data is reloaded from index 0.
                GetData(0);
            }
            mcTab.SelectedTab = mcTab.Tabs[0];
            gridKonti.Refresh();

            //Deaktiver kontokort
            DbFunctionsAll.SetMemGroupEnable(gbKontokort, "");
            if (LicenseUtils.ModBudget) DbFunctionsAll.SetMemGroupEnable(gb_budget, "");

            _rowBeforeCancel = -1;
            tKontoNr.ReadOnly = true;
            tKontoNr.Focus();
            tKontoNr.SelectAll();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the card for the active account. The number always stays locked, and when dtPoster
        /// has rows the account type is locked as well, so an account that has postings cannot
        /// change kind.
        /// </summary>
        private void EditKonto()
        {
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;

            DbFunctionsAll.SetMemGroupEnable(gbKontokort, "enable");
            if (LicenseUtils.ModBudget) DbFunctionsAll.SetMemGroupEnable(gb_budget, "enable");
            

            if (dtPoster.Rows.Count > 0)
            {
                tKontoNr.ReadOnly = true;
                tKontoType.Enabled = false;
            }
            // Period and balance are shown as read-only here, as they are in AddKonto.
            tbPeriode.ReadOnly = true;
            tbSaldo.ReadOnly = true;

            SetEditControls();
            mcTab.SelectedTab = mcTab.Tabs[1];
            tKontoNr.ReadOnly = true;
            tBeskrivelse.Focus();
            tBeskrivelse.SelectAll();
        }

        private void CancelKonto()
        {
            try
            {

                // The "Cancel" mode discards the pending add or edit on the bound row before the
                // toolbar and card are reset.
                DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsFinans, _dsFinans, "FinansKonti",0,false,"Company|KontoNr");

                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = dtPoster.Rows.Count == 0;

                //Deaktiver kontokort
                DbFunctionsAll.SetMemGroupEnable(gbKontokort, "");
                if (LicenseUtils.ModBudget) DbFunctionsAll.SetMemGroupEnable(gb_budget, "");

                gridKonti.Enabled = true;

                gridKonti.Refresh();

                //Restore to Current Position
                if (_rowBeforeCancel >= 0)
                {
                    gridKonti.Rows[_rowBeforeCancel].Activate();
                    gridKonti.Rows[_rowBeforeCancel].Selected = true;
                }
                _rowBeforeCancel = -1;

                tKontoNr.ReadOnly = true;
                tBeskrivelse.Focus();
                tBeskrivelse.SelectAll();

                mcTab.SelectedTab = mcTab.Tabs[0];
                val_account.Validate(false);

            }
            catch (Exception ex)
            {
                // The timestamp passed to the logger has slashes and spaces replaced by
                // underscores and its colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ChartOfAccounts.cs CancelKonto (#FULL)", ex, "");
            }
        }

        private void SearchItem()
        {
            gridKonti.Focus();
            //find data table via the datatable of group rows
            DataTable dt = grid_tools.GridToDataTable(gridKonti);

            DialogResult result_transakt = DialogResult.None;
            // The search dialog returns the chosen KontoNr, and the dialog result is passed back
            // through the ref parameter. Nothing changes unless that result is OK.
            string selected_text = F5_search.search_of_accounts(_dtFinans, "", ref result_transakt, "KontoNr");
            
            try
            {
                if (result_transakt == DialogResult.OK)
                {
                    // If no table row matches the chosen number, _rowIndex stays 0 and the first
                    // row is selected.
                    int _rowIndex = 0;
                    string current_item = selected_text;
                    DataRow[] dr = _dsFinans.Tables["FinansKonti"].Select("KontoNr='" + current_item + "'");
                    if (dr.Length > 0)
                    {
                        _rowIndex = _dsFinans.Tables["FinansKonti"].Rows.IndexOf(dr[0]);
                    }
                    _bsFinans.Position = _rowIndex;
                    // GetRowWithListIndex maps a data-list index to its grid row, which can differ
                    // from the grid's display order.
                    UltraGridRow gRow = gridKonti.Rows.GetRowWithListIndex(_rowIndex);
                    if (gRow != null)
                    {
                        gRow.Activate();
                        gRow.Selected = true;
                    }
                }
            }
            catch (Exception ex_search)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ChartOfAccounts.cs SearchItem (#_rowIndex)", ex_search, "");
            }
        }

        //Check om kontonr er allerede oprettet
        private static bool IsKontoNrOprettet(int _KontoNr)
        {
            // Returns true when the number already exists as a finance account.
            bool functionReturnValue = false;
            try
            {
                if (DBFinansKontiFunc.FinansKontoFindes(_KontoNr.ToString()))
                {
                    functionReturnValue = true;
                }
                else
                {
                    functionReturnValue = false;
                }
            }
            catch
            {
                // A failing lookup also returns true, so callers treat the number as taken instead
                // of allowing it.
                functionReturnValue = true;
            }
            return functionReturnValue;
        } 
        #endregion //Funktion on Update DB

        /// <summary>
        /// Rebuilds the budget grid for the active account. This happens only when the budget
        /// module is licensed and the active row is not a header.
        /// </summary>
        private void get_budget_date()
        {
            if (LicenseUtils.ModBudget)
            {
                if (gridKonti.ActiveRow != null)
                {
                    if (gridKonti.ActiveRow.Index != -1)
                    {
                        object KontoType_obj = gridKonti.ActiveRow.Cells["KontoType"].Value;
                        string KontoType_str = Convert.ToString(KontoType_obj);
                        // Both sides are lower-cased, so the match on "Overskrift" ignores case.
                        // Header rows have no budget, so the box is hidden.
                        if (KontoType_str.ToLower() == "Overskrift".ToLower())
                        {
                            gb_budget.Visible = false;
                        }
                        else
                        {
                            gb_budget.Visible = true;

                            // The current selection in the budget grid is cleared before its data
                            // source is replaced.
                            grid_budget.ActiveRow = null;
                            grid_budget.Selected.Rows.Clear();
                            using (db_conn db = new db_conn())
                            {
                                #region Tjek af År
                                object YearAccount_obj = cb_budget_account_years.Value;

                                int YearAccount;
                                // A combo value that is not a number gives 0, and then the active
                                // fiscal year is used unchanged.
                                Int32.TryParse(Convert.ToString(YearAccount_obj), out YearAccount);

                                DateTime FromYear = Convert.ToDateTime(GlobalVar.FromYear).Date;//om nødvendigt skal der indsættes det rigtige regnskabsår. 
                                DateTime ToYear = Convert.ToDateTime(GlobalVar.ToYear).Date;
                                // Both bounds move by the same number of years. For example, if
                                // the fiscal year starts in year Y and the combo holds Y+2, then
                                // yearAddNr is 2 and both FromYear and ToYear move forward two
                                // years, which keeps a fiscal year that spans two calendar years
                                // intact.
                                int yearAddNr = YearAccount - FromYear.Year;
                                if (YearAccount != 0 && yearAddNr != 0)
                                {
                                    FromYear = FromYear.AddYears(yearAddNr);
                                    ToYear = ToYear.AddYears(yearAddNr); ;
                                }
                                #endregion Tjek af År
                                
                                object AccountNr_obj = gridKonti.ActiveRow.Cells["account_no"].Value;
                                int AccountNr;
                                // account_no is parsed as an integer, and a value that is not
                                // numeric queries account 0.
                                Int32.TryParse(Convert.ToString(AccountNr_obj), out AccountNr);


                                // A fresh binding source and dataset are built on each call, and
                                // the grid is detached before the new table is loaded.
                                bs_budget = new BindingSource();
                                ds_budget = new DataSet();
                                grid_budget.DataSource = null;
                                dt_budget = db_finance_accounts_func.get_budget_on_account(FromYear, ToYear, AccountNr, db.da);
                                ds_budget.Tables.Add(dt_budget);
                                ds_budget.AcceptChanges();
                                bs_budget.DataSource = ds_budget;
                                // The DataMember is "finance_budget", so binding succeeds only if
                                // the returned table has that name.
                                bs_budget.DataMember = "finance_budget";
                                grid_budget.SetDataBinding(bs_budget, "");
                            }
                        }
                    }
                }
            }
        }

        #region ultraToolbarsManager1_ToolClick
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool keys are lower-cased before matching, so key case does not matter.
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":
                    this.Close();
                    break;
                case "accountnochange":
                    this.RetKontoNummer();
                    break;

                case "delete":
                    // Deletion requires an active row and exactly one selected row.
                    if (gridKonti.ActiveRow != null && gridKonti.Selected.Rows.Count == 1)
                    {
                        DialogResult result2 = DialogResult.No;
                        result2 = MessageBox.Show("Vil du slette Konto Nr. ( " + gridKonti.ActiveRow.Cells["KontoNr"].Value.ToString() + " ) ?", " www.vendor.example", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        if (result2 == DialogResult.Yes)
                        {
                            //Save Current Position
                            DataRow curRow = ((DataRowView)_bsFinans.Current).Row;
                            int rowIndex = _dsFinans.Tables["FinansKonti"].Rows.IndexOf(curRow);

                            // The row is deleted locally only when DoDelete returns 1.
                            int updateReturn_try = DbFunctionsAll.DoDelete(_dsFinans.Tables["FinansKonti"], rowIndex, "Company|KontoNr");
                            if (updateReturn_try == 1)
                            {
                                // The previous list index is taken before the delete. Deleting the
                                // first row gives -1, and then no row is reselected.
                                int selRow = gridKonti.ActiveRow.ListIndex - 1;
                                _dsFinans.Tables["FinansKonti"].Rows[rowIndex].Delete();
                                //Vælg forrige record
                                if (selRow >= 0)
                                {
                                    gridKonti.Rows[selRow].Activate();
                                    gridKonti.Rows[selRow].Selected = true;
                                }
                                // AcceptChanges commits the local deletion, so the deleted row is
                                // not left as a pending change.
                                _dsFinans.AcceptChanges();
                            }
                        }
                    }
                    break;

                case "add":
                    AddKonto();
                    break;

                case "save":
                    string selKonto = "";
                    // The row is saved only when the validator passes. For an account of type
                    // "Sammentælling", the CTo field is first set to the account's own number.
                    if (val_account.Validate(true, true).IsValid)
                    {
                        if (tKontoType.Text == "Sammentælling") tbCTo.Text = tKontoNr.Text;
                        SaveKonto();
                    }
                    break;

                case "edit":
                    EditKonto();
                    break;

                case "transakt":
                    try
                    {
                        if (gridPoster.ActiveRow != null)
                        {
                            // An empty TransAkt cell, a value that does not parse, and a value of
                            // 0 or less each show a different message. Only a positive id opens
                            // the transaction window.
                            if (gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString() != "")
                            {
                                try
                                {
                                    if (long.Parse(gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString()) > 0)
                                    {
                                        // The window is opened as a child of the same MDI parent
                                        // as this form.
                                        TransAktShow tas = new TransAktShow(long.Parse(gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString()));
                                        tas.Text = "TransaktionsId ( " + gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString() + " )";
                                        tas.MdiParent = this.MdiParent;
                                        tas.StartPosition = FormStartPosition.CenterScreen;
                                        tas.Top = 0;
                                        tas.Left = 0;
                                        tas.Show();
                                    }
                                    else
                                    {
                                        MessageBox.Show("Transaktionsid 0 kan ikke vises!", "www.vendor.example", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show("Fejl, prøv igen!", "www.vendor.example", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Transaktionsid findes ikke!", "www.vendor.example", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }

                    }
                    catch
                    {
                        MessageBox.Show("Fejl, prøv igen!", "www.vendor.example", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                   
                    break;
                case "cancel":
                    this.CancelKonto();
                    break;
                case "search":
                    this.SearchItem();
                    break;
                case "refresh":
                    // Refresh runs only while the grid tab is enabled. The form switches to tab 0
                    // for the reload and afterwards returns to the tab that was open. For example,
                    // if tab 2 was open, _tabActive is 2, GetData runs on tab 0, and tab 2 is
                    // selected again.
                    if (mcTab.Tabs[0].Enabled == true)
                    {
                        int _tabActive = 0;
                        if (mcTab.SelectedTab.Index > 0)
                        {
                            _tabActive = mcTab.SelectedTab.Index;
                            mcTab.SelectedTab = mcTab.Tabs[0];
                            mcTab.ActiveTab = mcTab.Tabs[0];
                        }
                        if (gridKonti.ActiveRow != null) GetData(gridKonti.ActiveRow.Index);
                        else GetData(0);

                        if (_tabActive != mcTab.SelectedTab.Index)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[_tabActive];
                            mcTab.ActiveTab = mcTab.Tabs[_tabActive];
                        }
                    }
                    break;

                case "localmenu":
                    // The local menu toggles open or closed, and focus moves to the menu or back
                    // to the grid to match.
                    if (local_menu_splitter.Collapsed == true)
                    {
                        local_menu_splitter.Collapsed = false;
                        local_menu.Focus();
                    }
                    else
                    {
                        local_menu_splitter.Collapsed = true;
                        gridKonti.Focus();
                    }
                    break;
            }
        }
        #endregion //ultraToolbarsManager1_ToolClick

        #region local menu

        /// <summary>
        /// The menu is collapsed first. Each item then runs inside its own database connection,
        /// which is disposed when the switch ends.
        /// </summary>
        private void local_menu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            local_menu_splitter.Collapsed = true;
            using (db_conn db = new db_conn())
            {
                switch (e.Item.Key)
                {
                    case "list_to_excel":
                        // The small wait form shows progress while the grid is exported, and it is
                        // closed and disposed on both the success path and the stopped path.
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                        _runWaitForm.settext1("Eksporter til Excel", 5);

                        string excel_file = "";
                        if (Grid_export.excel(gridKonti, ref excel_file))
                        {
                            _runWaitForm.settext1("Eksporter til Excel.. Udført");

                            // The exported file is opened with its default program only when the
                            // user answers Yes.
                            if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes) Process.Start(excel_file);
                        }
                        else _runWaitForm.settext1("Eksport [ 'Stoppet' ]", 500);

                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();
                        break;
                }
            }
        }

        #endregion // local menu

        #region Diverse Events
        private void tKontoType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Among the three special types, only "Sammentælling" enables eCountSetup, and the
            // other two leave it untouched. Every other type enables it and clears its text.
            // SetEditControls then runs in all cases.
            if (tKontoType.Text == "Overskrift" | tKontoType.Text == "Sammentælling" | tKontoType.Text == "Sideskift")
            {
                if (tKontoType.Text == "Sammentælling")
                {
                    eCountSetup.Enabled = true;

                }
            }
            else
            {
                eCountSetup.Enabled = true;
                eCountSetup.Text = "";
            }
            SetEditControls();
        }


        #endregion

        #region Grid Layout

        /// <summary>
        /// Configures the drop-down grid tbCFrom to act like a combo: selecting a row takes one
        /// click, and only the number, description and type columns are shown, in that order.
        /// </summary>
        private void tbCFrom_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int caption = 0;
            //Make the Grid look like a combo
            tbCFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            tbCFrom.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            //Col Layout invisible all
            UltraGridBand band0 = e.Layout.Bands[0];
            // Every column is hidden and assigned to GridFilter.@default in turn. The three
            // columns below are then shown again.
            for (int i = 0; i <= band0.Columns.Count - 1; i++) { band0.Columns[i].Hidden = true; GridFilter.@default = band0.Columns[i]; }

            // caption counts up from 1, which gives KontoNr, Beskrivelse and KontoType the visible
            // positions 1, 2 and 3.
            caption = caption + 1;
            band0.Columns["KontoNr"].Header.Caption = "KontoNr";
            band0.Columns["KontoNr"].Width = 60;
            band0.Columns["KontoNr"].Header.VisiblePosition = caption;
            band0.Columns["KontoNr"].Hidden = false;
            band0.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Left;

            //Vis Navn
            caption = caption + 1;
            band0.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            band0.Columns["Beskrivelse"].Width = 220;
            band0.Columns["Beskrivelse"].Header.VisiblePosition = caption;
            band0.Columns["Beskrivelse"].Hidden = false;
            band0.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;

            caption = caption + 1;
            band0.Columns["KontoType"].Header.Caption = "Kontotype";
            band0.Columns["KontoType"].Width = 90;
            band0.Columns["KontoType"].Header.VisiblePosition = caption;
            band0.Columns["KontoType"].Hidden = false;
            band0.Columns["KontoType"].CellAppearance.TextHAlign = HAlign.Left;
        }

        #endregion //Grid Layout
    }
}
