/*
 * Account lookup, grid filters, row activation, selection clearing, selected-sum checks, saving a
 * ledger entry, and building the list of imported bank-file lines for the reconciliation form.
 * BuildLineList turns each row of _dtFileData into a BankReconciliation_Line through
 * DataFromFileToDataRow_list and the column settings read from the stored import definition. It
 * then tries to match the line to an already reconciled line in SystemItemList by text similarity,
 * collects the lines in FileItemList and binds them to GridFileList. Rows that fail go into an
 * error log. The other handlers share SystemItemList, FileItemList, SelectedSystemItems and
 * SelectedFileItems, and they refresh the grids after changing those lists, so that filters and
 * sums follow the new state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Excel;
using GemBox.Spreadsheet;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Z.EntityFramework.Plus;
using Landaro.Utilities.Loader;
using Landaro.DAL;
using Landaro.Functions;
using Excel;
using System.Data.Entity;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Bank
{
    public partial class BankReconciliation : Form
    {
        #region Konto

        /// <summary>
        /// F5 on an editable combo opens a search dialog over the accounts cached in AccountList.
        /// Only accounts of the active company that have the BankReconciliation flag are loaded, so
        /// the dialog never offers other accounts.
        /// </summary>
        private void CbAcounts_KeyDown(object sender, KeyEventArgs e)
        {
            var lookup = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5 && !lookup.ReadOnly)
            {
                this._runWaitForm = new WaitFormSmall();
                this._runWaitForm.Show();
                this._runWaitForm.SetLoaderText("Indlæser.. [ Konti ]..", 100);

                // The database is queried only while the cache is empty. An empty query result
                // leaves Count at 0, so the query runs again on the next F5.
                if (this.AccountList.Count == 0)
                {
                    using (LandaroStdDirectoriesEntities dataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        this.AccountList = dataContext.FinansKonti.Where(w => w.Company == GlobalVar.ActiveId && w.BankReconciliation == true).ToList();
                    }
                }

                this._runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                // The wait form is closed and disposed before the modal search dialog opens, so it
                // does not stay on screen behind the dialog.
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();

                DialogResult dialogResult = DialogResult.None;
                string result = F5_search.search_of_accounts(this.AccountList, lookup.Text, ref dialogResult, "KontoNr");

                // The combo text changes only when the dialog returns OK with a non-empty result.
                // Cancelling, or confirming an empty choice, keeps the current text.
                if (dialogResult == DialogResult.OK)
                {
                    if (result != "")
                        lookup.Text = result;
                }
            }
        }

        /// <summary>
        /// Sets up the drop-down layout: single-row selection, row selectors, and only KontoNr,
        /// Beskrivelse and KontoType shown, at visible positions 1, 2 and 3. The break at the end
        /// of the loop body means only the first band is configured.
        /// </summary>
        private void CbAcounts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
               int visiblePosition = 0;

                e.Layout.Override.RowSelectors = DefaultableBoolean.True;

                e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

                e.Layout.Override.CellDisplayStyle = CellDisplayStyle.FullEditing;

                foreach (Infragistics.Win.UltraWinGrid.UltraGridBand band in e.Layout.Bands)
                {
                    #region Hide

                    // Every column is hidden first, so only the three columns switched back on
                    // below stay visible, whatever else the bound data contains.
                    for (int i = 0; i <= band.Columns.Count - 1; i++)
                    {
                        band.Columns[i].Hidden = true;
                        GridFilter.@default = band.Columns[i];
                    }

                    #endregion

                    visiblePosition++;

                    band.Columns["KontoNr"].Header.Caption = "KontoNr";
                    band.Columns["KontoNr"].Width = 80;
                    band.Columns["KontoNr"].Header.VisiblePosition = visiblePosition;
                    band.Columns["KontoNr"].Hidden = false;
                    band.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

                    visiblePosition++;

                    band.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
                    band.Columns["Beskrivelse"].Width = 200;
                    band.Columns["Beskrivelse"].Header.VisiblePosition = visiblePosition;
                    band.Columns["Beskrivelse"].Hidden = false;
                    band.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

                    visiblePosition++;

                    band.Columns["KontoType"].Header.Caption = "KontoType";
                    band.Columns["KontoType"].Width = 80;
                    band.Columns["KontoType"].Header.VisiblePosition = visiblePosition;
                    band.Columns["KontoType"].Hidden = false;
                    band.Columns["KontoType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

                    e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
                    e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

                    break;

                }
        }

        /// <summary>
        /// After revalidating the settings, this copies the text of CbJournalAccount (not of the
        /// sender) into DKontoNr of every data row in the journal grid. Row.Update commits each
        /// change to the bound data before the grid is repainted.
        /// </summary>
        private void CbAcounts_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();

            string value = Convert.ToString(this.CbJournalAccount.Text);
            var band = this.GridJournal.DisplayLayout.Bands[0];

            foreach (UltraGridRow row in band.GetRowEnumerator(GridRowType.DataRow))
            {
                row.Cells["DKontoNr"].Value = value;
                row.Update();
            }

            this.GridJournal.Refresh();
        }

        #endregion Konto

        #region CheckBox

        /// <summary>
        /// Enabled and ReadOnly are both tied to the check box, so the day-span box can be edited
        /// only while the date check is on.
        /// </summary>
        private void CbxCheckDate_CheckedChanged(object sender, EventArgs e)
        {
            TbxDaySpan.Enabled = CbxCheckDate.Checked;
            TbxDaySpan.ReadOnly = !CbxCheckDate.Checked;
        }

        #endregion

        #region FileName

        private void tbFileName_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();
        }

        #endregion FileName

        #region Radio

        /// <summary>
        /// Each of the five filter radios works on MouseDown. It checks itself, unchecks the other
        /// four, and then reapplies the grid filter, so exactly one filter mode is active at a
        /// time.
        /// </summary>
        private void RdoGridFilterAll_MouseDown(object sender, MouseEventArgs e)
        {
            RdoGridFilterAll.Checked = true;
            RdoGridFilterOpen.Checked = false;
            RdoGridFilterReconcile.Checked = false;
            RdoGridFilterSelected.Checked = false;
            RdoGridFilterNotSelected.Checked = false;

            SetGridFilter();
        }

        private void RdoGridFilterOpen_MouseDown(object sender, MouseEventArgs e)
        {
            RdoGridFilterAll.Checked = false;
            RdoGridFilterOpen.Checked = true;
            RdoGridFilterReconcile.Checked = false;
            RdoGridFilterSelected.Checked = false;
            RdoGridFilterNotSelected.Checked = false;

            SetGridFilter();
        }

        private void RdoGridFilterReconcile_MouseDown(object sender, MouseEventArgs e)
        {
            RdoGridFilterAll.Checked = false;
            RdoGridFilterOpen.Checked = false;
            RdoGridFilterReconcile.Checked = true;
            RdoGridFilterSelected.Checked = false;
            RdoGridFilterNotSelected.Checked = false;

            SetGridFilter();
        }

        private void RdoGridFilterSelected_MouseDown(object sender, MouseEventArgs e)
        {
            RdoGridFilterAll.Checked = false;
            RdoGridFilterOpen.Checked = false;
            RdoGridFilterReconcile.Checked = false;
            RdoGridFilterSelected.Checked = true;
            RdoGridFilterNotSelected.Checked = false;

            SetGridFilter();
        }

        private void RdoGridFilterNotSelected_MouseDown(object sender, MouseEventArgs e)
        {
            RdoGridFilterAll.Checked = false;
            RdoGridFilterOpen.Checked = false;
            RdoGridFilterReconcile.Checked = false;
            RdoGridFilterSelected.Checked = false;
            RdoGridFilterNotSelected.Checked = true;

            SetGridFilter();
        }

        /// <summary>
        /// Clears all filters on both grids and then adds one condition that depends on the checked
        /// radio. Open filters on Reconciled = false, Reconcile on Reconciled = true, NotSelected
        /// on Selected = false, and Selected on Selected = true. When GridSystemList has no rows,
        /// no condition is added to either grid. The file grid gets its condition only when it has
        /// rows itself. The Selected grids are not touched.
        /// </summary>
        private void SetGridFilter()
        {
            GridFilter.clear_all_filters(this.GridSystemList);
            GridFilter.clear_all_filters(this.GridFileList);

            // The All mode adds nothing, so it shows every row because of the clearing above.
            if (this.GridSystemList.Rows.Count() > 0 && this.RdoGridFilterAll.Checked)
            {
            }

            if (this.GridSystemList.Rows.Count() > 0 && this.RdoGridFilterOpen.Checked)
            {
                this.GridSystemList.Rows.ColumnFilters["Reconciled"].FilterConditions.Add(FilterComparisionOperator.Equals, false);

                if (this.GridFileList.Rows.Count() > 0)
                {
                    this.GridFileList.Rows.ColumnFilters["Reconciled"].FilterConditions.Add(FilterComparisionOperator.Equals, false);
                }
            }

            if (this.GridSystemList.Rows.Count() > 0 && this.RdoGridFilterReconcile.Checked)
            {
                this.GridSystemList.Rows.ColumnFilters["Reconciled"].FilterConditions.Add(FilterComparisionOperator.Equals, true);

                if (this.GridFileList.Rows.Count() > 0)
                {
                    this.GridFileList.Rows.ColumnFilters["Reconciled"].FilterConditions.Add(FilterComparisionOperator.Equals, true);
                }
            }

            if (this.GridSystemList.Rows.Count() > 0 && this.RdoGridFilterNotSelected.Checked)
            {
                this.GridSystemList.Rows.ColumnFilters["Selected"].FilterConditions.Add(FilterComparisionOperator.Equals, false);

                if (this.GridFileList.Rows.Count() > 0)
                {
                    this.GridFileList.Rows.ColumnFilters["Selected"].FilterConditions.Add(FilterComparisionOperator.Equals, false);
                }
            }

            if (this.GridSystemList.Rows.Count() > 0 && this.RdoGridFilterSelected.Checked)
            {
                this.GridSystemList.Rows.ColumnFilters["Selected"].FilterConditions.Add(FilterComparisionOperator.Equals, true);

                if (this.GridFileList.Rows.Count() > 0)
                {
                    this.GridFileList.Rows.ColumnFilters["Selected"].FilterConditions.Add(FilterComparisionOperator.Equals, true);
                }
            }
        }

        #endregion Radio

        #region Initialize-Rows

        /// <summary>
        /// Keeps reconciled rows out of selection. A reconciled row has Selected forced to false
        /// and its cell disabled, while any other row stays editable. The values are parsed through
        /// their string form, so a null or unparsable cell counts as false. Rows without both
        /// columns are left alone. Any exception is logged and not rethrown.
        /// </summary>
        private void InitializeRow(UltraGridRow Row)
        {
            try
            {
                if (Row.Cells.Exists("Selected") && Row.Cells.Exists("Reconciled"))
                {
                    Boolean Selected = false, Reconciled = false;

                    Boolean.TryParse(Convert.ToString(Row.Cells["Selected"].Value), out Selected);
                    Boolean.TryParse(Convert.ToString(Row.Cells["Reconciled"].Value), out Reconciled);

                    if (Reconciled)
                    {
                        Row.Cells["Selected"].Value = false;
                        Row.Cells["Selected"].Activation = Activation.Disabled;
                    }
                    else
                        Row.Cells["Selected"].Activation = Activation.AllowEdit;

                    Row.Cells["Selected"].Appearance.StyleResourceName = "GridStatus 4";
                }
            }
            catch (Exception ex)
            {
                // The log timestamp has '/' and spaces replaced by '_' and ':' removed, so it can
                // form part of a file name; a time such as 13:45:10 becomes 134510.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs InitializeRow (#Selected/Reconciled)", ex, "");
            }
        }

        #endregion Initialize-Rows

        #region Grids

        /// <summary>
        /// Repaints all five grids and re-evaluates their filters. Without RefreshFilters, a row
        /// whose Selected or Reconciled value changed could stay visible under a filter that now
        /// excludes it.
        /// </summary>
        private void RefreshGrids()
        {
            GridSystemList.Refresh();
            GridSystemList.DisplayLayout.RefreshFilters();

            this.GridSystemSelected.Refresh();
            this.GridSystemSelected.DisplayLayout.RefreshFilters();

            this.GridFileList.Refresh();
            this.GridFileList.DisplayLayout.RefreshFilters();

            this.GridFileSelected.Refresh();
            this.GridFileSelected.DisplayLayout.RefreshFilters();

            this.GridJournal.Refresh();
            this.GridJournal.DisplayLayout.RefreshFilters();

        }

        #endregion

        #region Lists

        /// <summary>
        /// Undoes a selection group by ReconciledId. Matching items in the two full lists get
        /// Selected set to false, and matching items are removed from the two selected lists.
        /// Matching uses ==, so a null id matches every item whose id is null. If an exception
        /// occurs, the remaining steps are skipped and the error is logged.
        /// </summary>
        private void RemoveItemFromLists(string ReconciledId)
        {
            try
            {
                List<BankReconciliation_Line> SystemSelected = this.SystemItemList.Where(w => w.ReconciledId == ReconciledId).ToList();
                List<BankReconciliation_Line> FileSelected = null;

                if (SystemSelected.Any())
                {
                    foreach (BankReconciliation_Line item in SystemSelected.ToArray())
                    {
                        item.Selected = false;
                    }
                }

                FileSelected = this.FileItemList.Where(w => w.ReconciledId == ReconciledId).ToList();
                if (FileSelected.Any())
                {
                    foreach (BankReconciliation_Line item in FileSelected.ToArray())
                    {
                        item.Selected = false;
                    }
                }

                // The removal loop walks a separate list built by ToList, so removing items from
                // SelectedSystemItems during the loop does not disturb the enumeration.
                SystemSelected = this.SelectedSystemItems.Where(w => w.ReconciledId == ReconciledId).ToList();
                if (SystemSelected.Any())
                {
                    foreach (BankReconciliation_Line item in SystemSelected.ToArray())
                    {
                        this.SelectedSystemItems.Remove(item);
                    }
                }

                FileSelected = this.SelectedFileItems.Where(w => w.ReconciledId == ReconciledId).ToList();
                if (FileSelected.Any())
                {
                    foreach (BankReconciliation_Line item in FileSelected.ToArray())
                    {
                        this.SelectedFileItems.Remove(item);
                    }
                }

                RefreshGrids();
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs RemoveItemFromLists (#FULL)", ex, "");
            }

        }
        #endregion Lists

        #region Selected-Sums

        /// <summary>
        /// Shows the summed Belob of the selected system and file items and their difference
        /// (system minus file). The reconcile button is enabled when at least one system item is
        /// selected and both sums are zero, for example +50 and −50 with no file items. It is also
        /// enabled when both sums are non-zero and equal, for example 150.00 against 150.00. System
        /// 150 against file 0 disables it. The count covers only system items, so a zero-sum
        /// selection of file items alone keeps the button disabled.
        /// </summary>
        private void SetSelectedSums()
        {
            decimal selectedItemCount = this.SelectedSystemItems.Count();
            decimal selectedSystemSum = this.SelectedSystemItems.Sum(s => s.Belob);
            decimal selectedFileSum = this.SelectedFileItems.Sum(s => s.Belob);

            decimal diff = 0.00m;
            diff = selectedSystemSum - selectedFileSum;

            this.TbxSystemSelectedSum.Value = selectedSystemSum.ToString(GlobalVar.use_decimals_format_default);
            this.TbxFileSelectedSum.Value = selectedFileSum.ToString(GlobalVar.use_decimals_format_default);
            this.TbxTotalSelectedSum.Value = diff.ToString(GlobalVar.use_decimals_format_default);

            if ((selectedItemCount > 0 &&
                selectedSystemSum == 0 &&
                selectedFileSum == 0) ||
                (selectedSystemSum != 0 &&
                selectedFileSum != 0 &&
                diff == 0))
                this.BtnReconcile.Enabled = true;
            else
                this.BtnReconcile.Enabled = false;
        }

        #endregion

        #region SaveFinansposter

        /// <summary>
        /// Attaches the given entity to a new context marked as Modified, so SaveChangesAsync
        /// writes it as an update of all its properties. The context is disposed only after the
        /// save has been awaited.
        /// </summary>
        private static async Task SaveFinansposter(Finansposter editedFinansposter)
        {
            using (var DataContext = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
            {
                DataContext.Entry<Finansposter>(editedFinansposter).State = EntityState.Modified;

                Console.WriteLine("Start SaveFinansposter...");
                int result = await DataContext.SaveChangesAsync();
                Console.WriteLine("Finished SaveFinansposter...");
            }
        }

        #endregion

        #region BuildLineList

        /// <summary>
        /// Rebuilds FileItemList from the imported file table, then binds both file grids. It
        /// applies the sign change when the settings ask for it. When ShowLogFile is true, it
        /// writes and offers a log of the lines that were not imported.
        /// </summary>
        private void BuildLineList(Boolean ShowLogFile)
        {
            this._runWaitForm = new WaitFormSmall();
            this._runWaitForm.Show();

            using (db_conn conn = new db_conn())
            {
                // The settings list is reset to an empty list on every run. Without an
                // ImportDefFile the list stays empty but is not null, so the row loop below still
                // runs.
                this.ColumnSettings_list = new List<Landaro.GemDocuments.ColumnSettings>();

                if (this._FileSettings.ImportDefFile != null)
                {
                    Byte[] newDoc = _FileSettings.ImportDefFile;

                    this.SettingStream = new MemoryStream(newDoc);

                    DataTable Import_DefTable = new DataTable();

                    Import_DefTable.Clear();
                    // The import definition is stored as XML bytes and read into a DataTable. An
                    // empty table shows an error message, but the method carries on with the
                    // resulting settings list.
                    Import_DefTable.ReadXml(this.SettingStream);
                    this.ColumnSettings_list = gen_ColumnSettings_list(Import_DefTable);

                    if (Import_DefTable.Rows.Count == 0)
                    {
                        LandaroMessageBox.Show("Opsætnings fejler/mangler!",
                        "www.landaro.example",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }

                // A new list replaces the old one on each call, so file lines from an earlier
                // build are dropped. The grids are rebound to it further down.
                this.FileItemList = new BindingList<BankReconciliation_Line>();

                if (this._dtFileData.Rows.Count > 0 && this.ColumnSettings_list != null)
                {
                    int i = 0;
                    int kundesagerAddCount = 0;
                    int CounterLocal = 0;
                    int Number = 0;
                    int batches = 1000;
                    int totalCount = this._dtFileData.Rows.Count;
                    int remainder = (int)Math.Floor((double)(totalCount / batches));
                    int cutCount = totalCount - remainder * batches;

                    int localCounter = -1;

                    this.import_has_error = false;
                    List<String> error_list = new List<String>();

                    int LineNumber = 0;

                    // LineNumber stays 0 when no journal is chosen.
                    if (this.CbJournal.Value != null)
                        db_ledger_journal_func.get_ledger_journal_Last_line_number(Convert.ToInt32(this.CbJournal.Value), conn.da, out LineNumber);

                    if (LineNumber != 0)
                        LineNumber = LineNumber++;

                    DateTime FromDate;
                    // A failed parse leaves DateTime.MinValue. ToDate is moved to midnight after
                    // the chosen day, giving an exclusive end that covers that whole day.
                    DateTime.TryParse(Convert.ToString(this.dtpFromDate.Value), out FromDate);
                    FromDate = FromDate.Date;

                    DateTime ToDate;
                    DateTime.TryParse(Convert.ToString(this.dtpToDate.Value), out ToDate);
                    ToDate = ToDate.Date.AddDays(1);

                    //use only columns (in settings) in FileTable
                    foreach (DataRow row in this._dtFileData.Rows)
                    {
                        // error stays true for a row that imports correctly. Setting it to false
                        // sends the row to error_list. Rows that convert but have Dato equal to
                        // DateTime.MinValue are dropped without being logged.
                        bool error = true;

                        try
                        {
                            if (i < totalCount)
                            {
                                if (localCounter == -1)
                                {
                                    if ((totalCount - i) > batches)
                                    { localCounter = batches; }
                                    else { localCounter = totalCount - i; }
                                }

                                i++;
                                kundesagerAddCount++;
                                Number = 0;

                                if (CounterLocal != 0)
                                    Number = CounterLocal + 1;

                                // Updates the wait form's progress counter with the running row
                                // number out of totalCount.
                                wait_form.set_counter(i, totalCount, ref this._runWaitForm, "Opretter linje: ", "");

                                try
                                {
                                    BankReconciliation_Line line = new BankReconciliation_Line();

                                    if (this.DataFromFileToDataRow_list(row, line, ColumnSettings_list, this._FileSettings, conn.da))
                                    {
                                        if (line.Dato != DateTime.MinValue)
                                        {
                                            // Builds a key of the form Dato|Tekst|Belob with the
                                            // default ToString formats. Such a key can only be
                                            // found when ReconciledFileLines was written with the
                                            // same formats.
                                            String FileLines = line.Dato.ToString()+"|"+ line.Tekst +"|"+ line.Belob.ToString();
                                            // Prefilters to the system lines whose
                                            // ReconciledFileLines contain the exact key as a
                                            // substring. A system line with a null
                                            // ReconciledFileLines makes Contains throw, which
                                            // sends this file row to the error list.
                                            List<BankReconciliation_Line> filteredBankReconciliationLines_list = this.SystemItemList.Where(w => w.ReconciledFileLines.Contains(FileLines)).ToList();

                                            Double hi = 0.00;
                                            BankReconciliation_Line hiBankReconciliation_Line = null;
                                            foreach (BankReconciliation_Line item in filteredBankReconciliationLines_list)
                                            {
                                                // ReconciledFileLines holds ';'-separated entries.
                                                // ReconciledFileLinesSplit parses each entry into a
                                                // date, text and amount, but only the text is
                                                // compared here.
                                                String[] ReconciledFileLines_split = item.ReconciledFileLines.Split(';');

                                                foreach (String SplitValue in ReconciledFileLines_split)
                                                {
                                                    DateTime fileLineDate = new DateTime();
                                                    String fileLineText = "";
                                                    Decimal fileLineBelob = 0.00m;

                                                    ReconciledFileLinesSplit(SplitValue, out fileLineDate, out fileLineText, out fileLineBelob);

                                                    Double Similarity = FindStringSimilarity(fileLineText, line.Tekst);

                                                    // An entry must have a similarity above 0.9 and beat
                                                    // the best value so far. The break stops at the
                                                    // first such entry of each system line. Across
                                                    // system lines the highest similarity wins: if A
                                                    // scores 0.93 and then B scores 0.97, B is chosen.
                                                    // If B also scores 0.93, A is kept.
                                                    if (Similarity > 0.9)
                                                    {
                                                        if (Similarity > hi)
                                                        {
                                                            hi = Similarity;
                                                            hiBankReconciliation_Line = item;

                                                            break;
                                                        }
                                                    }
                                                }
                                            }

                                            // A matched file line takes over the system line's
                                            // ReconciledId and is marked reconciled, which
                                            // InitializeRow later turns into a disabled Selected
                                            // cell.
                                            if (hiBankReconciliation_Line != null)
                                            {
                                                line.ReconciledId = hiBankReconciliation_Line.ReconciledId;
                                                line.Reconciled = true;
                                            }
                                            else
                                                line.Reconciled = false;

                                            // Each new file line starts unselected. CounterLocal
                                            // counts the lines actually added, and Number is
                                            // derived from it.
                                            line.Selected = false;
                                            FileItemList.Add(line as BankReconciliation_Line);
                                            CounterLocal++;
                                        }
                                    }
                                    else
                                        error = false;
                                }
                                catch (Exception ex)
                                {
                                    // A conversion exception is reported for this row only. The
                                    // loop continues with the next row.
                                    Log_files.DebugErrorDialoge("", ex);
                                    error = false;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        catch (Exception)
                        {
                            error = false;
                        }

                        // A failed row is recorded as all of its raw cell values joined with the
                        // file's column separator, so the log shows the line much as it appeared
                        // in the file.
                        if (!error)
                        {
                            List<String> strList = new List<String>();

                            foreach (DataColumn item1 in this._dtFileData.Columns)
                            {
                                strList.Add(row[item1.Ordinal].ToString());
                            }

                            error_list.Add(String.Join(this._FileSettings.ColumnSeperator, strList));
                        }
                    }

                    // Setting DataSource to null first makes the grid drop its old binding before
                    // it binds to the new list object.
                    this.GridFileList.DataSource = null;
                    this.GridFileList.DataSource = FileItemList;

                    this.GridFileSelected.DataSource = null;
                    this.GridFileSelected.DataSource = this.SelectedFileItems;

                    if (this._BankReconciliationSettings.ChangeSign)
                        ChangeSignFileItemList();

                    // The log is produced only when ShowLogFile is set and _dtNotValFileLines has
                    // rows. Errors in error_list alone do not produce a log. Each not-valid row
                    // becomes one space-separated line, followed by the failed rows.
                    if (ShowLogFile && this._dtNotValFileLines.Rows.Count > 0)
                    {
                        String LogText = "";
                        foreach (DataRow NotValFileLine in this._dtNotValFileLines.Rows)
                        {
                            foreach (DataColumn NotValItem in this._dtNotValFileLines.Columns)
                            {
                                LogText += NotValFileLine[NotValItem.ColumnName].ToString() + " ";
                            }

                            LogText += Environment.NewLine;
                        }

                        if (error_list.Count != 0)
                        {
                            foreach (String item in error_list)
                            {
                                LogText = LogText + item + Environment.NewLine;
                            }
                        }
                           
                        String log_name = "Bankafstemning";
                        String date_time = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                        // The object returned by create_log_file is disposed right away by the
                        // empty using block.
                        using (Log_files.create_log_file(log_name,
                            date_time,
                            LogText))
                        {
                        }

                        // The message box shows Yes and No buttons. Yes opens Notepad on a path
                        // built from the same log name and timestamp that were passed to
                        // create_log_file.
                        if (LandaroMessageBox.Show("Ikke alle linjer blev importeret. Klik OK for at se log fil.", "Fejl i import",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            String FilePath = GlobalCacheMenu.Instance._appPath + @"log\" + log_name + @"\" + date_time + ".txt";
                            
                            Process.Start("notepad.exe", FilePath);
                        }

                        // The not-valid lines are cleared only after a log was offered, so the
                        // next import does not repeat them. When no log is shown, they are kept.
                        this._dtNotValFileLines.Clear();
                    }

                }
            }

            // Closes and disposes the wait form created at the start of the method once the list
            // build and logging are done.
            this._runWaitForm.CloseWaitForm(0);
            this._runWaitForm.Dispose();
        }
        #endregion BuildLineList
    }
}
