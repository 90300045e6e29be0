/*
 * Drives the finance-account card form: one toolbar handler lower-cases the clicked tool's key and
 * routes it to edit, cancel, search, delete, save, refresh, transaction display or the local menu.
 * Edit and cancel switch the add/edit/save/cancel/delete buttons between an editing state and a
 * browsing state, and enable or disable the account and budget field groups to match. Shared state
 * includes the account binding source and data set (_bsFinans, _dsFinans) and the posting table
 * dtPoster, whose row count decides whether the account type can change and whether delete is
 * offered. It also includes _rowBeforeCancel, which CancelKonto uses to put the grid cursor back.
 * Budget rows are loaded per account for a chosen year, and an account-number change runs a chain
 * of database steps that renames postings back if renaming the account fails.
 */
using System;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;
using GlobalCacheAll;
using GlobalFormLib;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using SplashScreen;
using Landaro.Reports;
using Landaro.GemDocuments;
using System.Resources;
using Infragistics.Win.UltraWinTabControl;
using MenuToolLib;
using ToolLib;
using Infragistics.Win.UltraWinExplorerBar;
using Landaro.Parameters;

using Utilities = Landaro.Utilities;
namespace NorraRix
{
    public partial class FinansKartotek : Form
    {
        /// <summary>
        /// Puts the form into editing: only save and cancel stay enabled, and the account and
        /// budget groups are unlocked (budget only when the budget module is licensed). The account
        /// number ends up read-only in every case, because it is set read-only again further down
        /// whether or not postings exist.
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
            // When the account already has postings in dtPoster, its type is also locked while
            // editing.
            if (dtPoster.Rows.Count > 0)
            {
                tKontoNr.ReadOnly = true;
                tKontoType.Enabled = false;
            }
            tbPeriode.ReadOnly = true;
            tbSaldo.ReadOnly = true;
            // Moves to the second tab (index 1) for editing; CancelKonto returns to the first tab
            // (index 0).
            mcTab.SelectedTab = mcTab.Tabs[1];
            tKontoNr.ReadOnly = true;
            // Focus and select-all on the description, so typing replaces the current text at
            // once.
            tBeskrivelse.Focus();
            tBeskrivelse.SelectAll();
        }

        /// <summary>
        /// Discards pending changes on FinansKonti through DoInsertUpdateCancel with "Cancel",
        /// keyed on Company and KontoNr, then restores the browsing toolbar and locks the field
        /// groups again. Any exception is logged and swallowed, so the form stays open but may be
        /// left half-restored.
        /// </summary>
        private void CancelKonto()
        {
            try
            {
                DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsFinans, _dsFinans, "FinansKonti", 0, false, "Company|KontoNr");
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                // Delete is offered only for an account without postings; for example, three rows
                // in dtPoster leave delete disabled.
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = (dtPoster.Rows.Count == 0);
                DbFunctionsAll.SetMemGroupEnable(gbKontokort, "");
                if (LicenseUtils.ModBudget) DbFunctionsAll.SetMemGroupEnable(gb_budget, "");
                gridKonti.Enabled = true;
                gridKonti.Refresh();
                // reposition cursor ved ny record
                if (_rowBeforeCancel >= 0)
                {
                    // _rowBeforeCancel holds the grid row index to return to; -1 means there is
                    // nothing to restore.
                    gridKonti.Rows[_rowBeforeCancel].Activate();
                    gridKonti.Rows[_rowBeforeCancel].Selected = true;
                }
                // Reset after use, so a later cancel does not jump back to the same row again.
                _rowBeforeCancel = -1;
                tKontoNr.ReadOnly = true;
                tBeskrivelse.Focus();
                tBeskrivelse.SelectAll();
                mcTab.SelectedTab = mcTab.Tabs[0];
                val_account.Validate(false);
            }
            catch (Exception ex)
            {
                // The time stamp passed to the log has slashes and spaces turned into underscores
                // and colons removed; for example a time part "13:45:10" becomes "134510". The
                // exact text depends on the current culture's date format.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                    "FinansKartotek.cs CancelKonto (#FULL)",
                                                    ex, "");
            }
        }

        /// <summary>
        /// Shows the account search dialog over _dtFinans, keyed on KontoNr. On OK, it looks up the
        /// first FinansKonti row with that number, moves the binding source there and highlights
        /// the matching grid row. A cancelled dialog changes nothing.
        /// </summary>
        private void SearchItem()
        {
            gridKonti.Focus();
            DataTable _exportdata = grid_tools.GridToDataTable(gridKonti);
            DialogResult pkRes = DialogResult.None;
            string sItemToSearch = F5_search.search_of_accounts(_dtFinans, "", ref pkRes, "KontoNr");
            try
            {
                if (pkRes == DialogResult.OK)
                {
                    // iRow starts at 0, so if no row matches, the binding source moves to the
                    // first row instead of staying put.
                    int iRow = 0;
                    string ItemToSearch = sItemToSearch;
                    DataRow[] nRow = _dsFinans.Tables["FinansKonti"].Select("KontoNr='" + ItemToSearch + "'");
                    if (nRow.Length > 0)
                    {
                        iRow = _dsFinans.Tables["FinansKonti"].Rows.IndexOf(nRow[0]);
                    }
                    // The binding position is set first; the grid highlight below only mirrors it.
                    _bsFinans.Position = iRow;
                    if (iRow >= 0)
                    {
                        // GetRowWithListIndex maps a data-source index to its grid row, which can
                        // differ from the visible order when the grid is sorted. It gives null
                        // when no grid row maps to that index, and then nothing is highlighted.
                        UltraGridRow gRow = gridKonti.Rows.GetRowWithListIndex(iRow);
                        if (gRow != null)
                        {
                            gRow.Activate();
                            gRow.Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                    "FinansKartotek.cs SearchItem (#_rowIndex)",
                                                    ex, "");
            }
        }

        /// <summary>
        /// Reports whether the account number already exists. If the lookup throws, the result is
        /// true, so a failed check counts the number as taken rather than free.
        /// </summary>
        private static bool IsKontoNrOprettet(int _KontoNr)
        {
            bool _retVal = false;
            try
            {
                if (DBFinansKontiFunc.FinansKontoFindes(_KontoNr.ToString()))
                {
                    _retVal = true;
                }
                else
                {
                    _retVal = false;
                }
            }
            catch
            {
                _retVal = true;
            }
            return _retVal;
        }

        /// <summary>
        /// With the budget module licensed and a grid row active, it hides the budget group for
        /// accounts whose type is "Overskrift" (compared without regard to case). For every other
        /// type it reloads grid_budget with that account's budget for the year chosen in
        /// cb_budget_account_years.
        /// </summary>
        private void get_budget_date()
        {
            if (LicenseUtils.ModBudget)
            {
                if (gridKonti.ActiveRow != null && gridKonti.ActiveRow.Index != -1)
                {
                    object KontoType = gridKonti.ActiveRow.Cells["KontoType"].Value;
                    string str_KontoType = Convert.ToString(KontoType);
                    if (str_KontoType.ToLower() == "Overskrift".ToLower())
                    {
                        gb_budget.Visible = false;
                    }
                    else
                    {
                        gb_budget.Visible = true;
                        // set selection til ikke at vise data og cursor i grid_budget:
                        grid_budget.ActiveRow = null;
                        grid_budget.Selected.Rows.Clear();
                        using (db_conn db = new db_conn())
                        {
                            object objAktDatoA = cb_budget_account_years.Value;
                            int _yearAktDatoA;
                            // A year value that cannot be parsed leaves _yearAktDatoA at 0.
                            int.TryParse(Convert.ToString(objAktDatoA), out _yearAktDatoA);
                            DateTime _DateFromRegnAar = Convert.ToDateTime(GlobalVar.FromYear).Date;
                            DateTime _DateToRegnAar = Convert.ToDateTime(GlobalVar.ToYear).Date;
                            // Moves the fiscal-year period to the chosen year while keeping its
                            // length. For example, a period starting in 2022 with 2024 chosen
                            // shifts both ends by +2 years.
                            int _annees_diff = _yearAktDatoA - _DateFromRegnAar.Year;
                            if (_annees_diff != 0)
                            {
                                _DateFromRegnAar = _DateFromRegnAar.AddYears(_annees_diff);
                                _DateToRegnAar = _DateToRegnAar.AddYears(_annees_diff);
                            }
                            object account_no = gridKonti.ActiveRow.Cells["account_no"].Value;
                            int _account_no;
                            // An account_no cell that cannot be parsed leaves _account_no at 0,
                            // and the budget is then queried for account 0.
                            int.TryParse(Convert.ToString(account_no), out _account_no);
                            // A new binding source and data set are built on every call. The
                            // grid's DataSource is cleared first so it lets go of the previous
                            // binding before the new table is attached.
                            bs_budget = new BindingSource();
                            ds_budget = new DataSet();
                            grid_budget.DataSource = null;
                            dt_budget = db_finance_accounts_func.get_budget_on_account(_DateFromRegnAar, _DateToRegnAar, _account_no, db.cnn);
                            ds_budget.Tables.Add(dt_budget);
                            // AcceptChanges marks the loaded rows as unchanged, so only the user's
                            // later edits count as changes.
                            ds_budget.AcceptChanges();
                            bs_budget.DataSource = ds_budget;
                            // DataMember must equal the name of the table returned by
                            // get_budget_on_account, or the binding finds no rows.
                            bs_budget.DataMember = "finance_budget";
                            grid_budget.SetDataBinding(bs_budget, "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keys are compared in lower case, so a tool key matches regardless of case; keys with no
        /// case here do nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":
                    Close();
                    break;
                case "accountnochange":
                    RetKontoNummer();
                    break;
                case "delete":
                    // Delete runs only when exactly one grid row is selected and a row is active.
                    if (gridKonti.ActiveRow != null && gridKonti.Selected.Rows.Count == 1)
                    {
                        DialogResult res = DialogResult.No;
                        res = MessageBox.Show("Vil du slette Konto Nr. ( " + gridKonti.ActiveRow.Cells["KontoNr"].Value.ToString() + " ) ?", " www.vendor.example",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (res == DialogResult.Yes)
                        {
                            // The binding source's current row identifies the account row; rowPos
                            // is its position in FinansKonti, as DoDelete expects.
                            DataRow currentRow = ((DataRowView)_bsFinans.Current).Row;
                            int rowPos = _dsFinans.Tables["FinansKonti"].Rows.IndexOf(currentRow);
                            // Only a result of 1 from DoDelete leads to removing the row locally;
                            // any other value leaves the table untouched.
                            int pkSlet = DbFunctionsAll.DoDelete(_dsFinans.Tables["FinansKonti"], rowPos, "Company|KontoNr");
                            if (pkSlet == 1)
                            {
                                // The row above is computed before the delete. When the first row
                                // (list index 0) is deleted, p is -1 and no row is activated.
                                int p = gridKonti.ActiveRow.ListIndex - 1;
                                _dsFinans.Tables["FinansKonti"].Rows[rowPos].Delete();
                                if (p >= 0)
                                {
                                    gridKonti.Rows[p].Activate();
                                    gridKonti.Rows[p].Selected = true;
                                }
                                // AcceptChanges drops the deleted row from the table instead of
                                // keeping it marked as Deleted.
                                _dsFinans.AcceptChanges();
                            }
                        }
                    }
                    break;
                case "add":
                    AddKonto();
                    break;
                case "save":
                    string ErrorValidering = "";
                    // Saving happens only when every control checked by val_account passes;
                    // otherwise its notifications show and nothing is written.
                    if (val_account.Validate(true, true).IsValid)
                    {
                        // For a "Sammentælling" account, the range end tbCTo is set to the
                        // account's own number before saving.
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
                            // An empty TransAkt cell gives a "not found" message. Text that cannot
                            // be parsed as a number is caught by the inner catch and gives the
                            // generic error.
                            if (gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString() != "")
                            {
                                try
                                {
                                    // Only a positive transaction id opens the viewer; 0 or a
                                    // negative value shows an information message.
                                    if (long.Parse(gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString()) > 0)
                                    {
                                        Landaro.Functions.TransAktShow frm = new Landaro.Functions.TransAktShow(long.Parse(gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString()));
                                        frm.Text = "TransaktionsId ( " + gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString() + " )";
                                        // The viewer opens as a child of the same MDI parent. Top
                                        // and Left are set to 0 after StartPosition, so the window
                                        // is placed at the top-left corner.
                                        frm.MdiParent = this.MdiParent;
                                        frm.StartPosition = FormStartPosition.CenterScreen;
                                        frm.Top = 0;
                                        frm.Left = 0;
                                        frm.Show();
                                    }
                                    else
                                    {
                                        MessageBox.Show("Transaktionsid 0 kan ikke vises!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show("Fejl, prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Transaktionsid findes ikke!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Fejl, prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    break;
                case "cancel":
                    CancelKonto();
                    break;
                case "search":
                    SearchItem();
                    break;
                case "refresh":
                    // Refresh runs only while the first tab is enabled.
                    if (mcTab.Tabs[0].Enabled)
                    {
                        int iPos = 0;
                        // It remembers the selected tab, switches to tab 0 while GetData reloads,
                        // and then returns to the remembered tab. With tab 0 already selected,
                        // iPos stays 0 and no switch back is needed.
                        if (mcTab.SelectedTab.Index > 0)
                        {
                            iPos = mcTab.SelectedTab.Index;
                            mcTab.SelectedTab = mcTab.Tabs[0];
                            this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                        }
                        // Reloads while keeping the active row's index, or index 0 when no row is
                        // active.
                        if (gridKonti.ActiveRow != null) GetData(gridKonti.ActiveRow.Index);
                        else GetData(0);
                        if (iPos != mcTab.SelectedTab.Index)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[iPos];
                            this.mcTab.ActiveTab = this.mcTab.Tabs[iPos];
                        }
                    }
                    break;
                case "localmenu":
                    // Toggles the local menu panel and moves focus to whichever side becomes
                    // usable: the menu when it opens, the account grid when it closes.
                    if (local_menu_splitter.Collapsed)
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

        /// <summary>
        /// Collapses the local menu and then acts on the clicked item; "list_to_excel" is the only
        /// item handled here. It exports gridKonti with a small wait form on screen.
        /// </summary>
        private void local_menu_ItemClick(object sender, ItemEventArgs e)
        {
            local_menu_splitter.Collapsed = true;
            using (db_conn db = new db_conn())
            {
                switch (e.Item.Key)
                {
                    case "list_to_excel":
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Eksporter til Excel", 5);
                        string strPath = "";
                        // Grid_export.excel reports whether the export succeeded and fills strPath
                        // with the written file's path. Only then is the user offered to open it;
                        // Process.Start opens the file with the program associated with its type.
                        if (Landaro.Utilities.Grid_export.excel(gridKonti, ref strPath))
                        {
                            _runWaitForm.settext1("Eksporter til Excel.. Udført");
                            if (Utilities.MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                                System.Diagnostics.Process.Start(strPath);
                        }
                        else _runWaitForm.settext1("Eksport [ 'Stoppet' ]", 500);
                        // The wait form is closed and disposed after both a successful and a
                        // stopped export.
                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();
                        break;
                }
            }
        }

        /// <summary>
        /// "Overskrift" and "Sideskift" leave eCountSetup as it is, and "Sammentælling" enables it.
        /// Every other type enables it and clears its text. The single | evaluates all three
        /// comparisons, which has no side effects here.
        /// </summary>
        private void tKontoType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.tKontoType.Text == "Overskrift" | this.tKontoType.Text == "Sammentælling" | this.tKontoType.Text == "Sideskift")
            {
                if (this.tKontoType.Text == "Sammentælling")
                {
                    eCountSetup.Enabled = true;
                }
            }
            else
            {
                eCountSetup.Enabled = true;
                eCountSetup.Text = "";
            }
        }

        /// <summary>
        /// Sets the drop-down grid of tbCFrom to select whole rows one at a time. Every column is
        /// first hidden and passed to GridFilter.@default. Only KontoNr, Beskrivelse and KontoType
        /// are then shown, at visible positions 1, 2 and 3 with widths 60, 220 and 90.
        /// </summary>
        private void tbCFrom_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int posLayout = 0;
            this.tbCFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.tbCFrom.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            UltraGridBand Layout = e.Layout.Bands[0];
            for (int i = 0; i <= Layout.Columns.Count - 1; i++)
            {
                Layout.Columns[i].Hidden = true;
                Utilities.GridFilter.@default = Layout.Columns[i];
            }
            posLayout = posLayout + 1;
            Layout.Columns["KontoNr"].Header.Caption = "KontoNr";
            Layout.Columns["KontoNr"].Width = 60;
            Layout.Columns["KontoNr"].Header.VisiblePosition = posLayout;
            Layout.Columns["KontoNr"].Hidden = false;
            Layout.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Left;
            posLayout = posLayout + 1;
            Layout.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            Layout.Columns["Beskrivelse"].Width = 220;
            Layout.Columns["Beskrivelse"].Header.VisiblePosition = posLayout;
            Layout.Columns["Beskrivelse"].Hidden = false;
            Layout.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
            posLayout = posLayout + 1;
            Layout.Columns["KontoType"].Header.Caption = "Kontotype";
            Layout.Columns["KontoType"].Width = 90;
            Layout.Columns["KontoType"].Header.VisiblePosition = posLayout;
            Layout.Columns["KontoType"].Hidden = false;
            Layout.Columns["KontoType"].CellAppearance.TextHAlign = HAlign.Left;
        }

        /// <summary>
        /// Checks that the "from" account of the range is not above the account itself. For
        /// example, account 1500 with 1600 chosen as "from" gives a message, clears the choice and
        /// returns focus. Otherwise the range end is set to this account's number. Text that is not
        /// an integer in either field makes Convert throw, and the catch shows a general error.
        /// </summary>
        private void tbCFrom_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                int kontoNr = System.Convert.ToInt32(tKontoNr.Text);
                int kontoFra = System.Convert.ToInt32(tbCFrom.Text);
                if (kontoFra > kontoNr)
                {
                    MessageBox.Show("Fra konto " + kontoFra.ToString() + " er større end " + kontoNr.ToString());
                    tbCFrom.Text = "";
                    this.ActiveControl = tbCFrom;
                }
                else
                {
                    tbCTo.Text = tKontoNr.Text;
                }
            }
            catch
            {
                MessageBox.Show("Fejl i konto valg ");
            }
        }

        /// <summary>
        /// Renumbers the current account to eNytKontoNr. It stops if any cash journal is open or if
        /// the new number already exists. Without postings, only the account row is renamed. With
        /// postings, the postings are renamed first and then the account; if the account rename
        /// fails, the postings are renamed back to the old number. When journal entries exist,
        /// their debit and counter-account numbers are moved to the new number as well.
        /// </summary>
        private void bNytKontoNr_Click(object sender, EventArgs e)
        {
            if (!DBKasseKladdeFunc.HarÅbneKladder())
            {
                if (!DBFinansKontiFunc.FinansKontoFindes(eNytKontoNr.Text))
                {
                    if (!DBFinansKontiFunc.HarFinansKontoPoster(tKontoNr.Text))
                    {
                        if (DBFinansKontiFunc.RetKontoNr(tKontoNr.Text, eNytKontoNr.Text))
                        {
                            MessageBox.Show("Kontonummerændringen er gennemført");
                        }
                    }
                    else
                    {
                        if (DBFinansKontiFunc.RetKontoNrPoster(tKontoNr.Text, eNytKontoNr.Text))
                        {
                            if (DBFinansKontiFunc.RetKontoNr(tKontoNr.Text, eNytKontoNr.Text))
                            {
                                if (DBKasseKladdeFunc.HarKladdePoster())
                                {
                                    DBKasseKladdeFunc.RetDebetFinansKontoNr(tKontoNr.Text, eNytKontoNr.Text);
                                    DBKasseKladdeFunc.RetModkontoFinansKontoNr(tKontoNr.Text, eNytKontoNr.Text);
                                }
                                MessageBox.Show("Kontonummerændringen er gennemført");
                            }
                            else
                            {
                                // Undoes the postings rename by swapping the arguments, so
                                // postings and account keep the same number after a failure.
                                DBFinansKontiFunc.RetKontoNrPoster(eNytKontoNr.Text, tKontoNr.Text);
                                MessageBox.Show("Kontonummerændringen kunne ikke gennemføres");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Kontonummerændringen kunne ikke gennemføres");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Det angivne 'Nye' Kontonummer findes i forvejen, Kontonummerændring afbrydes");
                }
            }
            else
            {
                MessageBox.Show("Der er åbne kassekladder i systemet, Kontonummerændring afbrydes");
            }
            // Reached after every branch: the renumber controls are hidden and cleared, and the
            // data is reloaded at the active row's list index.
            this.lNytKontoNr.Visible = false;
            this.eNytKontoNr.Visible = false;
            this.bNytKontoNr.Visible = false;
            this.eNytKontoNr.Text = "";
            int rc = gridKonti.ActiveRow.ListIndex;
            GetData(rc);
        }


        private void tKontoNr_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On every change to non-empty text, warns when the text is not a valid Int32. Examples
        /// are "12a", or a number above 2147483647, which overflows. The text itself is left as
        /// typed.
        /// </summary>
        private void eNytKontoNr_TextChanged(object sender, EventArgs e)
        {
            if (eNytKontoNr.Text != "")
            {
                int i = 0;
                try
                {
                    i = System.Convert.ToInt32(eNytKontoNr.Text);
                }
                catch
                {
                    MessageBox.Show("Kontonr må kun indeholde tal !!! ");
                }
            }
        }

         /// <summary>
         /// The "transakt" tool is enabled only on the third tab (index 2) and only when gridPoster
         /// has rows; on every other tab it is disabled.
         /// </summary>
         private void mcTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                if (mcTab.SelectedTab != null)
                {
                    if (mcTab.SelectedTab.Index == 2)
                    {
                        if (this.gridPoster.Rows.Count > 0)
                        {
                            ultraToolbarsManager1.Tools["transakt"].SharedProps.Enabled = true;
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools["transakt"].SharedProps.Enabled = false;
                        }
                    }
                    else ultraToolbarsManager1.Tools["transakt"].SharedProps.Enabled = false;
                }
            }             
            catch (Exception ex)
            {
                // The context for the log (selected tab, posting row count, current account_no) is
                // gathered in its own try. If gathering fails, the error is still logged, only
                // without that context.
                string dataErr = "";
                try
                {
                    DataRow currentRow = ((DataRowView)_bsFinans.Current).Row;
                    int rowPos = _dsFinans.Tables["FinansKonti"].Rows.IndexOf(currentRow);
                    string _account_no = _dsFinans.Tables["FinansKonti"].Rows[rowPos]["account_no"].ToString();
                    dataErr = Environment.NewLine + "mcTab.SelectedTab: " + mcTab.SelectedTab +
                                Environment.NewLine + "gridPoster.Rows.Count: " + gridPoster.Rows.Count +
                                Environment.NewLine + "account_no: " + _account_no +
                                Environment.NewLine;
                }
                catch { }
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                            "FinansKartotek.cs mcTab_SelectedTabChanged (#transakt)",
                                            ex,dataErr);
            }
        }

        private void mcTab_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hands the column chooser for the account grid to the shared handler, together with this
        /// form's name and the grid's display settings, so column choices are handled per form and
        /// per grid.
        /// </summary>
        private void BeforeColumnChooserDisplayed_konti(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            Landaro.Functions.GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_konti, gridKonti, this.Name, e, df_grid_display_konti);
        }

        /// <summary>
        /// Same as the account grid, but for the postings grid and its own display settings.
        /// </summary>
        private void BeforeColumnChooserDisplayed_poster(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            Landaro.Functions.GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_poster, gridPoster, this.Name, e, df_grid_display_poster);
        }

        /// <summary>
        /// Adds account-number checks to val_account's validation. A field is checked only when it
        /// is editable and the validator still counts it as valid; eNytKontoNr must also be
        /// visible. The format is checked first, and the existence check runs only if the format
        /// passes. Either failure marks the control invalid with the caption "Kontonummer!".
        /// "eGruppe" gets no extra check.
        /// </summary>
        private void val_account_Validating(object sender, Infragistics.Win.Misc.ValidatingEventArgs e)
        {
            bool IsErrVal;
            switch (e.Control.Name)
            {
                case "tKontoNr":
                    // A read-only account number is not checked, so saving an existing account
                    // does not fail its own "already exists" test.
                    IsErrVal = tKontoNr.ReadOnly ? false : e.IsValid;
                    if (IsErrVal)
                    {
                        string ErrMsg = "";
                        if (!Validatecontent.Validate_account_no(tKontoNr.Text, ref ErrMsg))
                        {
                            e.IsValid = false;
                            e.ValidationSettings.NotificationSettings.Caption = "Kontonummer!";
                            e.ValidationSettings.NotificationSettings.Text = ErrMsg;
                        }
                        else if (Validatecontent.Validate_account_no_exist(tKontoNr.Text))
                        {
                            e.IsValid = false;
                            e.ValidationSettings.NotificationSettings.Caption = "Kontonummer!";
                            e.ValidationSettings.NotificationSettings.Text = "Kontonummer " + tKontoNr.Text + " findes i forvejen, kan ikke oprettes igen!";
                        }
                    }
                    break;
                case "eNytKontoNr":
                    IsErrVal = eNytKontoNr.ReadOnly ? false : (!eNytKontoNr.Visible) ? false : e.IsValid;
                    if (IsErrVal)
                    {
                        string ErrMsg = "";
                        if (!Validatecontent.Validate_account_no(eNytKontoNr.Text, ref ErrMsg))
                        {
                            e.IsValid = false;
                            e.ValidationSettings.NotificationSettings.Caption = "Kontonummer!";
                            e.ValidationSettings.NotificationSettings.Text = ErrMsg;
                        }
                        else if (Validatecontent.Validate_account_no_exist(eNytKontoNr.Text))
                        {
                            e.IsValid = false;
                            e.ValidationSettings.NotificationSettings.Caption = "Kontonummer!";
                            e.ValidationSettings.NotificationSettings.Text = "Kontonummer " + eNytKontoNr.Text + " findes i forvejen, kan ikke oprettes igen!";
                        }
                    }
                    break;
                case "eGruppe":
                    break;
            }
            IsErrVal = e.IsValid;
        }
    }
}
