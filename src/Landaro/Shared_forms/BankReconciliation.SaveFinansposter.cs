/*
 * Builds and maintains the two sides of a bank reconciliation form: lines read from an imported
 * file, and ledger items already held in SystemItemList. BuildLineList reads column settings from
 * the stored import definition XML and turns each row of _dtFileData into a line. It marks a line
 * reconciled when a system item's stored file-line string contains it and the text is at least 91%
 * similar. It binds the lines to the grids and can write a log of rows that failed. Radio buttons
 * drive the grid filters, InitializeRow locks the Selected cell of reconciled rows, and
 * SetSelectedSums enables the reconcile button only when the selected amounts balance.
 * SystemItemList, FileItemList, the two selected lists and _runWaitForm are shared across these
 * methods.
 */
using Task = System.Threading.Tasks.Task;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinCalculator;
using System.Threading.Tasks;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using System.IO;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.Utilities.EF;
using Landaro.DAL;
using Landaro.Functions;
using Z.BulkOperations;
using Finance = Landaro.Shared_forms.NorraRix_Start;
using Infragistics.Documents.Excel;
using System.Xml.Linq;
using TouchKeyBoard;
using Landaro.Thirdparty;
using WinFormHtmlEditor;
using Infragistics.Win.UltraWinDataSource;
using Newtonsoft.Json;
using System.Runtime.InteropServices;
using FastReport;
using Infragistics.Win.Misc;
using Landaro.License;
using Landaro.ImportDef;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGanttView;
using System.Timers;
using System.Net.Mail;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using ColumnSettings = Landaro.GemDocuments.ColumnSettings;
namespace Landaro.Shared_forms
{
    public partial class BankReconciliation : Form
    {
        #region Private Metoder

        /// <summary>
        /// Uses a fresh context for each call and disposes it once the await completes. Any
        /// exception from SaveChangesAsync reaches the caller, because nothing here catches it.
        /// </summary>
        private static async Task SaveFinansposter(Finansposter editedFinansposter)
        {
            using (LandaroFinanceEntities DataContext = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
            {
                // Marking the entity Modified attaches it to the new context and flags all of its
                // scalar properties, so the whole row is written rather than only the fields that
                // changed.
                DataContext.Entry(editedFinansposter).State = System.Data.Entity.EntityState.Modified;
                Console.WriteLine("Start SaveFinansposter...");
                await DataContext.SaveChangesAsync();
                Console.WriteLine("Finished SaveFinansposter...");
            }
        }

        #region SkabLinjer
        /// <summary>
        /// Creates the file-side line list from _dtFileData. It needs _FileSettings, _dtFileData
        /// and SystemItemList to be filled beforehand, because each new line is matched against the
        /// system items already loaded. ShowLogFile controls whether rows that were not imported
        /// are reported to the user.
        /// </summary>
        private void BuildLineList(bool ShowLogFile)
        {
            // The wait form is created before the try, so the finally block below can close it on
            // every exit.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();

            try
            {
            using (db_conn db_connection = new db_conn())
            {
                // The list is reset to empty on each build. When there is no import definition the
                // list stays empty but not null, so the row loop still runs.
                this.ColumnSettings_list = new List<ColumnSettings>();

                if (_FileSettings.ImportDefFile != null)
                {
                    var ImportDefFile = _FileSettings.ImportDefFile;
                    // SettingStream is a field and now holds a new memory stream over the stored
                    // definition bytes. ReadXml reads it from the start.
                    SettingStream = new MemoryStream(ImportDefFile);

                    var dtFileSettings = new DataTable();
                    dtFileSettings.Clear();

                    dtFileSettings.ReadXml(SettingStream);

                    this.ColumnSettings_list = gen_ColumnSettings_list(dtFileSettings);

                    // The column settings are built before this check. An empty layout shows
                    // the error and stops the build.
                    if (dtFileSettings.Rows.Count == 0)
                    {
                        LandaroMessageBox.Show("Opsætnings fejler/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // This return sits inside the outer try, so the finally block still closes
                        // and disposes the wait form.
                        return;
                    }
                }

                // A new list replaces the old one on every build, so lines and selections from an
                // earlier build are dropped. When _dtFileData has no rows, nothing is rebound
                // below and the grids keep their earlier bindings.
                this.FileItemList = new BindingList<BankReconciliation_Line>();

                if (this._dtFileData.Rows.Count > 0 && this.ColumnSettings_list != null)
                {
                    int KeyCounter = 0;
                    int total_rows = _dtFileData.Rows.Count;
                    import_has_error = false;
                    List<string> NotValidatedDataList = new List<string>();

                    if (CbJournal.Value != null)
                    {
                        // This call runs only when a journal is chosen in CbJournal.
                        db_ledger_journal_func.get_ledger_journal_Last_line_number(Convert.ToInt32(CbJournal.Value), db_connection.da);
                    }

                    foreach (DataRow dr in _dtFileData.Rows)
                    {
                        var isvalidated = true;

                        try
                        {
                            // KeyCounter is the 1-based row position shown by the wait form. For
                            // example, the third row of 10 shows 3 of 10.
                            if (KeyCounter < total_rows)
                            {
                                KeyCounter++;

                                wait_form.set_counter(KeyCounter, total_rows, ref _runWaitForm, "Opretter linje: ", "");

                                try
                                {
                                    var item = new BankReconciliation_Line();

                                    // A false return marks the row as not validated, so its raw
                                    // column values are written to the log. An exception thrown
                                    // inside this inner try marks the row the same way.
                                    if (DataFromFileToDataRow_list(dr, item, this.ColumnSettings_list, this._FileSettings, db_connection.da))
                                    {
                                        // A line whose date is still DateTime.MinValue after
                                        // parsing is skipped. It is neither added to the grid nor
                                        // written to the not-validated log.
                                        if (item.Dato != DateTime.MinValue)
                                        {
                                            // The match key joins the date, the text and the
                                            // amount with "|". Each part uses its current-culture
                                            // ToString, so the key only matches stored strings
                                            // that were written in the same format.
                                            var FileLines = item.Dato + "|" + item.Tekst + "|" + item.Belob;

                                            // Contains is a substring test on each system item's
                                            // whole stored string. It only narrows the candidates,
                                            // and the similarity check below makes the final
                                            // decision.
                                            var ReconciledList = SystemItemList.Where(w => w.ReconciledFileLines.Contains(FileLines)).ToList();

                                            var MatchChance = (double)0;
                                            BankReconciliation_Line MatchLine = null;

                                            foreach (var ReconciledItem in ReconciledList)
                                            {
                                                // The stored string holds several entries separated
                                                // by ';'. ReconciledFileLinesSplit parses each entry
                                                // into a date, a text and an amount through the ref
                                                // arguments.
                                                foreach (var ReconciledSplit in ReconciledItem.ReconciledFileLines.Split(';'))
                                                {
                                                    DateTime FileLineDate = new DateTime();
                                                    string FileLineText = "";
                                                    decimal FileLineAmount = new decimal();

                                                    ReconciledFileLinesSplit(ReconciledSplit, ref FileLineDate, ref FileLineText, ref FileLineAmount);

                                                    // Only the text part takes part in the comparison.
                                                    // The parsed date and amount are not used in the
                                                    // test.
                                                    var Match = FindStringSimilarity(FileLineText, item.Tekst);

                                                    // A score must be strictly above 0.9 and above the
                                                    // best score so far. The break ends the scan of the
                                                    // current item at its first qualifying entry, but
                                                    // the outer loop goes on. For example, if item A
                                                    // scores 0.92 and item B scores 0.95, B wins; if B
                                                    // also scores 0.92, A is kept.
                                                    if (Match > 0.9 && Match > MatchChance)
                                                    {
                                                        MatchChance = Match;
                                                        MatchLine = ReconciledItem;
                                                        break;
                                                    }
                                                }
                                            }

                                            if (MatchLine != null)
                                            {
                                                // Sharing the ReconciledId links this file line to
                                                // the system item. RemoveItemFromLists later relies
                                                // on this id to find both sides.
                                                item.ReconciledId = MatchLine.ReconciledId;

                                                item.Reconciled = true;
                                            }
                                            else
                                            {
                                                item.Reconciled = false;
                                            }

                                            // Every new line starts unselected, whether or not it
                                            // is reconciled.
                                            item.Selected = false;

                                            FileItemList.Add(item);
                                        }
                                    }
                                    else { isvalidated = false; }
                                }
                                catch (Exception e)
                                {
                                    isvalidated = false;
                                }
                            }
                            else { break; }
                        }
                        catch (Exception e)
                        {
                            isvalidated = false;
                        }

                        // A failed row is logged as all of its column values, in column order,
                        // joined by the file's column separator.
                        if (!isvalidated)
                        {
                            List<string> ColumnValueList = new List<string>();

                            foreach (DataColumn column in _dtFileData.Columns)
                            {
                                var DataValue = dr[column.Ordinal].ToString();

                                ColumnValueList.Add(DataValue);
                            }

                            NotValidatedDataList.Add(String.Join(_FileSettings.ColumnSeperator, ColumnValueList));
                        }
                    }

                    // Setting DataSource to null first makes the grid drop its old binding before
                    // the new list is attached.
                    this.GridFileList.DataSource = null;
                    this.GridFileList.DataSource = FileItemList;

                    this.GridFileSelected.DataSource = null;
                    // SelectedFileItems is rebound as it is and is not emptied here.
                    this.GridFileSelected.DataSource = SelectedFileItems;

                    // The sign change runs after binding, on the list the grid already shows.
                    if (_BankReconciliationSettings.ChangeSign)
                    {
                        ChangeSignFileItemList();
                    }

                    // The log is written only when _dtNotValFileLines has rows. Rows collected
                    // only in NotValidatedDataList are not reported when that table is empty.
                    if (ShowLogFile)
                    {
                        if (_dtNotValFileLines.Rows.Count > 0)
                        {
                            string LinesNotImported = "";

                            foreach (DataRow NotValDataRow in _dtNotValFileLines.Rows)
                            {
                                foreach (DataColumn NotValDataColumn in _dtNotValFileLines.Columns)
                                {
                                    // Each cell is followed by a space, and each row ends with a
                                    // new line.
                                    LinesNotImported = LinesNotImported + NotValDataRow[NotValDataColumn.ColumnName].ToString() + " ";
                                }

                                LinesNotImported = LinesNotImported + Environment.NewLine;
                            }

                            string jn = "Bankafstemning";
                            // The file name is the current time's text with "/" and spaces turned
                            // into "_" and ":" removed. For example, "d/m/y h:m:s" becomes
                            // "d_m_y_hms". The exact result depends on the culture's date format.
                            string fn = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                            if (NotValidatedDataList.Count != 0)
                            {
                                foreach (string notval in NotValidatedDataList)
                                {
                                    LinesNotImported = LinesNotImported + notval + Environment.NewLine;
                                }
                            }

                            // The object returned by create_log_file is disposed as soon as it is
                            // created.
                            using (var fl = Log_files.create_log_file(jn, fn, LinesNotImported))
                            {
                            }

                            // The box offers Yes and No, and only Yes opens the log. The path is
                            // rebuilt from the same jn and fn, so it must match where
                            // create_log_file writes the file.
                            if (LandaroMessageBox.Show("Ikke alle linjer blev importeret. Klik OK for at se log fil.", "Fejl i import", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                string path = GlobalCacheMenu.Instance._appPath + @"log\" + jn + @"\" + fn + ".txt";
                                System.Diagnostics.Process.Start("notepad.exe", path);
                            }

                            // The table is cleared only in this branch, after the log is written,
                            // so the next build does not report the same rows again.
                            _dtNotValFileLines.Clear();
                        }
                    }
                }
            }

            }
            finally
            {
                // The wait form is closed on every path, also when an exception escapes the loop.
                _runWaitForm.CloseWaitForm(0);
                _runWaitForm.Dispose();
            }
        }
        #endregion SkabLinjer.

        #region CbxAcounts.
        /// <summary>
        /// F5 on an editable account combo loads the accounts for the active company that are
        /// flagged for bank reconciliation, then opens a search dialog. The combo text changes only
        /// when the dialog returns OK with a non-empty value.
        /// </summary>
        private void CbAcounts_KeyDown(object sender, KeyEventArgs e)
        {
            UltraCombo uc = (UltraCombo)sender;

            if (e.KeyCode == Keys.F5 && !uc.ReadOnly)
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();

                _runWaitForm.SetLoaderText("Indlæser.. [ Konti ]..", 100);

                // AccountList acts as a cache that is filled only while it is empty. An empty
                // query result leaves it empty, so the next F5 queries the database again.
                if (AccountList.Count == 0)
                {
                    using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        AccountList = DataContext.FinansKonti.Where(w => w.Company == GlobalVar.ActiveId && w.BankReconciliation == true).ToList();
                    }
                }

                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                // The wait form is closed before the modal search dialog opens.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult dialogResult = DialogResult.None;
                string CbValue = F5_search.search_of_accounts(AccountList, uc.Text, ref dialogResult, "KontoNr");

                if (dialogResult == DialogResult.OK && CbValue != "") { uc.Text = CbValue; }
            }
        }

        /// <summary>
        /// Hides every column of the first band and then shows KontoNr, Beskrivelse and KontoType
        /// at positions 1, 2 and 3. Rows are selected one at a time by clicking any cell.
        /// </summary>
        private void CbAcounts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visiblePosition = 0;

            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
            e.Layout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                // GridFilter.@default is assigned each column in turn.
                GridFilter.@default = band.Columns[i];
            }

            visiblePosition++;
            band.Columns["KontoNr"].Header.Caption = "KontoNr";
            band.Columns["KontoNr"].Width = 80;
            band.Columns["KontoNr"].Header.VisiblePosition = visiblePosition;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Left;

            visiblePosition++;
            band.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["Beskrivelse"].Width = 200;
            band.Columns["Beskrivelse"].Header.VisiblePosition = visiblePosition;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;

            visiblePosition++;
            band.Columns["KontoType"].Header.Caption = "KontoType";
            band.Columns["KontoType"].Width = 80;
            band.Columns["KontoType"].Header.VisiblePosition = visiblePosition;
            band.Columns["KontoType"].Hidden = false;
            band.Columns["KontoType"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Validates the settings, then copies CbJournalAccount's text into the DKontoNr cell of
        /// every data row in GridJournal.
        /// </summary>
        private void CbAcounts_ValueChanged(Object sender, EventArgs e)
        {
            ValidateAddedSettings();

            string AccountNr = Convert.ToString(CbJournalAccount.Text);

            foreach (UltraGridRow row in GridJournal.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
            {
                row.Cells["DKontoNr"].Value = AccountNr;
                // Update commits the edited cell to the bound row before the next row is handled.
                row.Update();
            }

            GridJournal.Refresh();
        }

        #endregion CbxAcounts.

        #region Contol_activated
        /// <summary>
        /// The day span can be edited only while date checking is on.
        /// </summary>
        private void CbxCheckDate_CheckedChanged(object sender, EventArgs e)
        {
            TbxDaySpan.Enabled = CbxCheckDate.Checked;
            TbxDaySpan.ReadOnly = !CbxCheckDate.Checked;
        }

        private void tbFileName_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();
        }
        #endregion Contol_activated

        #region UltraToggleEditors
        /// <summary>
        /// Each filter radio handler checks its own option and clears the other four by hand, then
        /// reapplies the filters. The options exclude one another only because every handler
        /// follows this pattern.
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
        #endregion UltraToggleEditors

        #region UltraGrids
        /// <summary>
        /// Clears the filters on both main grids and then adds one condition for the checked
        /// option. "All" adds none. The file grid is filtered only when the system grid also has
        /// rows, so an empty system grid leaves the file grid unfiltered.
        /// </summary>
        private void SetGridFilter()
        {
            GridFilter.clear_all_filters(GridSystemList);
            GridFilter.clear_all_filters(GridFileList);

            if (GridSystemList.Rows.Count() > 0 && RdoGridFilterOpen.Checked)
            {
                GridSystemList.Rows.ColumnFilters["Reconciled"].FilterConditions.Add(FilterComparisionOperator.Equals, false);

                if (GridFileList.Rows.Count() > 0)
                {
                    GridFileList.Rows.ColumnFilters["Reconciled"].FilterConditions.Add(FilterComparisionOperator.Equals, false);
                }
            }

            if (GridSystemList.Rows.Count() > 0 && RdoGridFilterReconcile.Checked)
            {
                GridSystemList.Rows.ColumnFilters["Reconciled"].FilterConditions.Add(FilterComparisionOperator.Equals, true);
                if (GridFileList.Rows.Count() > 0)
                {
                    GridFileList.Rows.ColumnFilters["Reconciled"].FilterConditions.Add(FilterComparisionOperator.Equals, true);
                }
            }

            if (GridSystemList.Rows.Count() > 0 && RdoGridFilterNotSelected.Checked)
            {
                GridSystemList.Rows.ColumnFilters["Selected"].FilterConditions.Add(FilterComparisionOperator.Equals, false);
                if (GridFileList.Rows.Count() > 0)
                {
                    GridFileList.Rows.ColumnFilters["Selected"].FilterConditions.Add(FilterComparisionOperator.Equals, false);
                }
            }

            if (GridSystemList.Rows.Count() > 0 && RdoGridFilterSelected.Checked)
            {
                GridSystemList.Rows.ColumnFilters["Selected"].FilterConditions.Add(FilterComparisionOperator.Equals, true);
                if (GridFileList.Rows.Count() > 0)
                {
                    GridFileList.Rows.ColumnFilters["Selected"].FilterConditions.Add(FilterComparisionOperator.Equals, true);
                }
            }
        }

        /// <summary>
        /// Both the Selected and Reconciled cells must exist. Their values are parsed from text,
        /// and a null or unreadable value counts as false. A reconciled row is forced to unselected
        /// and its Selected cell is disabled, while any other row stays editable. Errors are passed
        /// to the error log instead of being raised.
        /// </summary>
        private void InitializeRow(UltraGridRow Row)
        {
            try
            {
                if (Row.Cells.Exists("Selected") && Row.Cells.Exists("Reconciled"))
                {
                    var Selected = false;
                    var ReconSelected = Boolean.TryParse(Convert.ToString(Row.Cells["Selected"].Value), out Selected);

                    var Reconciled = false;
                    var ReconReconciled = Boolean.TryParse(Convert.ToString(Row.Cells["Reconciled"].Value), out Reconciled);

                    if (Reconciled)
                    {
                        Row.Cells["Selected"].Value = false;
                        Row.Cells["Selected"].Activation = Activation.Disabled;
                    }
                    else
                    {
                        Row.Cells["Selected"].Activation = Activation.AllowEdit;
                    }

                    Row.Cells["Selected"].Appearance.StyleResourceName = "GridStatus 4";
                }

            }
            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"BankReconciliation.cs InitializeRow (#Selected/Reconciled)", ex, ""); }
        }

        /// <summary>
        /// Redraws all five grids and reapplies their filters. Rows whose Selected or Reconciled
        /// value changed then move into or out of the filtered views.
        /// </summary>
        private void RefreshGrids()
        {
            GridSystemList.Refresh();
            this.GridSystemList.DisplayLayout.RefreshFilters();

            GridSystemSelected.Refresh();
            this.GridSystemSelected.DisplayLayout.RefreshFilters();

            GridFileList.Refresh();
            this.GridFileList.DisplayLayout.RefreshFilters();

            GridFileSelected.Refresh();
            this.GridFileSelected.DisplayLayout.RefreshFilters();

            GridJournal.Refresh();
            this.GridJournal.DisplayLayout.RefreshFilters();
        }

        /// <summary>
        /// For one reconciliation id, clears Selected on the matching items in both main lists and
        /// removes the matching items from both selected lists. The ToArray copies let Remove run
        /// without changing the collection being enumerated. A null id matches items whose id is
        /// also null.
        /// </summary>
        private void RemoveItemFromLists(string ReconciledId)
        {
            try
            {
                var chkSystemList = SystemItemList.Where(w => (w.ReconciledId == ReconciledId)).ToList();
                if (chkSystemList.Any())
                {
                    foreach (var item in chkSystemList.ToArray())
                    {
                        item.Selected = false;
                    }
                }

                var chkFileList = FileItemList.Where(w => (w.ReconciledId == ReconciledId)).ToList();
                if (chkFileList.Any())
                {
                    foreach (var item in chkFileList.ToArray())
                    {
                        item.Selected = false;
                    }
                }

                var chkSystemSelected = SelectedSystemItems.Where(w => (w.ReconciledId == ReconciledId)).ToList();
                if (chkSystemSelected.Any())
                {
                    foreach (var item in chkSystemSelected.ToArray())
                    {
                        SelectedSystemItems.Remove(item);
                    }
                }

                var chkFileSelected = SelectedFileItems.Where(w => (w.ReconciledId == ReconciledId)).ToList();
                if (chkFileSelected.Any())
                {
                    foreach (var item in chkFileSelected.ToArray())
                    {
                        SelectedFileItems.Remove(item);
                    }
                }

                RefreshGrids();

            }
            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"BankReconciliation.cs RemoveItemFromLists (#FULL)", ex, ""); }
        }

        #endregion UltraGrids

        #region UltaNumericEditors

        /// <summary>
        /// Adds up Belob for the selected system and file items and sets total to system minus
        /// file. The reconcile button is enabled in two cases: at least one system item is selected
        /// and both sums are zero, or both sums are non-zero and equal. For example, system 150.00
        /// with file 150.00 gives a total of 0 and enables the button, while system 150.00 with
        /// file 0 disables it.
        /// </summary>
        private void SetSelectedSums()
        {
            //Counters

            decimal SystemSelectedCount = SelectedSystemItems.Count();

            //Sums

            decimal System_RecieptAmount = SelectedSystemItems.Sum(s => s.Belob);
            decimal File_RecieptAmount = SelectedFileItems.Sum(s => s.Belob);

            decimal Total_RecieptAmount = new decimal(0.00);
            Total_RecieptAmount = System_RecieptAmount - File_RecieptAmount;

            // All three sums use the application's default decimal format.
            TbxSystemSelectedSum.Value = System_RecieptAmount.ToString(GlobalVar.use_decimals_format_default);
            TbxFileSelectedSum.Value = File_RecieptAmount.ToString(GlobalVar.use_decimals_format_default);
            TbxTotalSelectedSum.Value = Total_RecieptAmount.ToString(GlobalVar.use_decimals_format_default);

            if ((SystemSelectedCount > 0 && System_RecieptAmount == 0 && File_RecieptAmount == 0) || (System_RecieptAmount != 0 && File_RecieptAmount != 0 && Total_RecieptAmount == 0))
            {
                BtnReconcile.Enabled = true;
            }
            else
            {
                BtnReconcile.Enabled = false;
            }
        }
        #endregion UltaNumericEditors

        #endregion Private eventer - buttons & ovrigt.
    }
}
