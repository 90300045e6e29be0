/*
 * Loads ledger entries for one bank account and date range, pairs them with lines from an imported
 * bank file, and writes balanced pairs back to the ledger as reconciled. LoadData fills
 * FinancialItems and SystemItemList from the database, then calls BuildFileData and BuildLineList
 * to fill the file side. Auto-reconcile and manual selection link file and system lines by giving
 * them a shared ReconciledId, and BtnReconcile_Click commits only groups whose amounts balance.
 * The reconcile and undo handlers therefore work only after LoadData has run. The remaining
 * handlers load and save profile settings, pick a date range and set up dropdown layouts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Threading.Tasks;
using ToolLib;
using System.Runtime.InteropServices;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.ImportDef.Forms;
using System.Data;
using Landaro.Functions;
using Landaro.Utilities.ApplicationLog_Tables;
using GemBox.Spreadsheet;
using Landaro.Parameters;
using Z.BulkOperations;
using Landaro.ImportDef;

using SelectFromToDates = GlobalFormLib.SelectFromToDates;
namespace Landaro.Bank
{
    public partial class BankReconciliation : Form
    {
        /// <summary>
        /// Rebuilds all four line lists as new instances, so any unsaved selection or pairing is
        /// discarded. The radio filter states are captured first and reapplied at the end.
        /// </summary>
        private void LoadData()
        {
            try
            {
                // The five filter buttons form two groups, open/reconciled and selected/not
                // selected, and each group is restored separately below.
                bool gridAll = RdoGridFilterAll.Checked;
                bool gridOpen = RdoGridFilterOpen.Checked;
                bool gridReconcile = RdoGridFilterReconcile.Checked;

                bool gridSelectedSystem = RdoGridFilterSelected.Checked;
                bool gridNoSelectedSystem = RdoGridFilterNotSelected.Checked;

                // The filter is switched to All while the lists are rebuilt; the saved states are
                // reapplied just before SetGridFilter runs.
                RdoGridFilterAll.Checked = true;
                SystemItemList = new BindingList<BankReconciliation_Line>();
                SelectedSystemItems = new BindingList<BankReconciliation_Line>();

                FileItemList = new BindingList<BankReconciliation_Line>();
                SelectedFileItems = new BindingList<BankReconciliation_Line>();

                using (Landaro.Utilities.EF.LandaroFinanceEntities context = new Utilities.EF.LandaroFinanceEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                {
                    // If a picker value fails to parse, TryParse leaves the date at
                    // DateTime.MinValue.
                    DateTime.TryParse(Convert.ToString(dtpFromDate.Value), out FromDate);
                    DateTime.TryParse(Convert.ToString(dtpToDate.Value), out ToDate);
                    // ToDate is moved one day forward and used as an exclusive upper bound, so
                    // entries at any time on the last chosen day are included. For example, a
                    // range of the 1st to the 31st queries Dato >= the 1st and Dato < the 1st of
                    // the next month.
                    ToDate = ToDate.AddDays(1);

                    int AccountNo;
                    // An empty or non-numeric account parses to 0, which skips the query and
                    // leaves FinancialItems empty.
                    int.TryParse(Convert.ToString(CbBankAcounts.Value), out AccountNo);

                    FinancialItems = new List<Landaro.Utilities.EF.Finansposter>();
                    if (AccountNo > 0)
                    {
                        // The query is limited to the active company, matches the account as a
                        // string and sorts by date. The entity objects kept in FinancialItems are
                        // the ones later changed and passed to SaveFinansposter.
                        FinancialItems = context.Finansposter.Where(w => w.Company == GlobalVar.ActiveId && w.KontoNr == AccountNo.ToString() && (w.Dato >= FromDate && w.Dato < ToDate) ).OrderBy(ob => ob.Dato).ToList();
                    }
                    foreach (Landaro.Utilities.EF.Finansposter Item in FinancialItems)
                    {
                        BankReconciliation_Line line = new BankReconciliation_Line();
                        // Reconciled is nullable, so comparing it with true turns null into false.
                        line.Reconciled = Item.Reconciled == true;
                        line.ReconciledId = Item.ReconciledId;
                        line.ReconciledFileLines = Item.ReconciledFileLines;
                        line.id = Item.id;
                        // An entry without a date gets today's date, and one without an amount
                        // gets 0, so auto-reconcile can still match it against file lines of
                        // amount 0.
                        line.Dato = Item.Dato.HasValue ? Item.Dato.Value : DateTime.Now.Date;
                        line.Tekst = Item.Tekst;
                        line.Belob = Item.BelobRV.HasValue ? Item.BelobRV.Value : 0;
                        line.Selected = false;
                        SystemItemList.Add(line);
                    }

                }
                // Clearing DataSource before assigning the new list makes each grid bind to the
                // freshly created list instance.
                GridSystemList.DataSource = null;
                GridSystemList.DataSource = SystemItemList;
                GridSystemSelected.DataSource = null;
                GridSystemSelected.DataSource = SelectedSystemItems;

                GridFileList.DataSource = null;
                // These calls fill FileItemList, which the ledger-button check right below reads,
                // so they must come first.
                BuildFileData();
                BuildLineList(true);
                BtnAutoReconcile.Enabled = true;

                // The ledger button is enabled only while at least one file line is still
                // unreconciled.
                if (FileItemList.Where(w => !w.Reconciled).Any())
                    BtnGoToLedger.Enabled = true;
                else
                    BtnGoToLedger.Enabled = false;

                // All takes its saved value and the other four are cleared; then any group that
                // had a checked button turns All off and restores its own buttons. For example, if
                // Open was checked before, gridAll is false, All ends unchecked and Open is
                // checked again.
                RdoGridFilterAll.Checked = gridAll;
                RdoGridFilterOpen.Checked = false;
                RdoGridFilterReconcile.Checked = false;

                RdoGridFilterSelected.Checked = false;
                RdoGridFilterNotSelected.Checked = false;

                if (gridOpen | gridReconcile)
                {
                    RdoGridFilterAll.Checked = false;
                    RdoGridFilterOpen.Checked = gridOpen;
                    RdoGridFilterReconcile.Checked = gridReconcile;
                }

                if (gridSelectedSystem | gridNoSelectedSystem)
                {
                    RdoGridFilterAll.Checked = false;
                    RdoGridFilterSelected.Checked = gridSelectedSystem;
                    RdoGridFilterNotSelected.Checked = gridNoSelectedSystem;
                }

                SetGridFilter();

                if (TcGrids.SelectedTab.Index != 0)
                {
                    TcGrids.Tabs[0].Enabled = true;
                    TcGrids.SelectedTab = TcGrids.Tabs[0];
                    TcGrids.ActiveTab = TcGrids.Tabs[0];
                }

            }
            catch (Exception ex)
            {
                // On failure the wait form is closed and disposed, and the exception is logged
                // under a timestamp in which slashes and spaces become underscores and colons are
                // removed.
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs BtnLoadData_Click (#FULL)", ex);
            }
        }

        /// <summary>
        /// Builds the settings object from the current controls and stores it as the saved bank
        /// reconciliation settings.
        /// </summary>
        private void BtnSaveSettings_Click(object sender, EventArgs e)
        {
            BuildCustomSettings(true);
            ImportCustomSettings.save_BankReconciliationSettings(_BankReconciliationSettings);
        }

        private void BtnCalendar_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens preset from the start of last month to today, with both of its
                // checkboxes hidden.
                SelectFromToDates frm = new SelectFromToDates();

                frm.dtpListStartDate.DateTime = ToolLib.DatesClass.GetStartOfLastMonth();
                frm.dtpListSlutDate.DateTime = DateTime.Today;
                frm.cb_01.Visible = false;
                frm.cb_02.Visible = false;
                frm.cb_02.Checked = false;
                frm._thisMode = "thismonth";

                DateTime fisStart_DT = new DateTime();
                // If GlobalVar.FromYear does not parse, the fiscal-year start stays at the default
                // DateTime.
                DateTime.TryParse(GlobalVar.FromYear, out fisStart_DT);
                frm.ThisFiscalYear_start = fisStart_DT;


                // The chosen range is copied into the pickers, as dates without time, only when
                // the user confirms with OK; cancelling leaves the pickers unchanged.
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    dtpFromDate.Value = frm.dtpListStartDate.DateTime.Date;
                    dtpToDate.Value = frm.dtpListSlutDate.DateTime.Date;
                }

            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs BtnCalendar_Click (#FULL)", ex);
            }
        }

        /// <summary>
        /// Pairs lines greedily and holds the pairs only in memory; nothing is saved until
        /// BtnReconcile_Click runs. All earlier selections are cleared. Then each unreconciled file
        /// line, in list order, takes the first unselected, unreconciled system line with the same
        /// amount, optionally narrowed by date window and text. Because a matched system line is
        /// marked Selected, it can be used by at most one file line.
        /// </summary>
        private void BtnAutoReconcile_Click(object sender, EventArgs e)
        {
            SelectedFileItems = new BindingList<BankReconciliation_Line>();
            SelectedSystemItems = new BindingList<BankReconciliation_Line>();

            foreach(BankReconciliation_Line Item in SystemItemList)
            {
                Item.Selected = false;
            }

            foreach (BankReconciliation_Line Item in FileItemList)
            {
                Item.Selected = false;
                if (!Item.Selected && !Item.Reconciled)
                {
                    // The day span is read for each file line. A non-numeric value gives 0, which
                    // limits the window to the file line's own day. For example, a date on the
                    // 10th with span 2 gives a window from the 8th at 00:00 up to, but not
                    // including, the 13th at 00:00.
                    int.TryParse(Convert.ToString(TbxDaySpan.Value), out int DaySpan);
                    DateTime DaySpanFrom = Item.Dato.Date.AddDays(-DaySpan);
                    DateTime DaySpanTo = Item.Dato.Date.AddDays(DaySpan).AddDays(1);

                    List<BankReconciliation_Line> MatchedItems = SystemItemList.Where(w => !w.Selected && !w.Reconciled && w.Belob == Item.Belob).ToList();
                    // A filter counts as on only when its CheckState is exactly Checked, so an
                    // indeterminate checkbox does not narrow the candidates.
                    if (MatchedItems.Count > 0 && CbxCheckDate.CheckState == CheckState.Checked)
                        MatchedItems = MatchedItems.Where(w => w.Dato >= DaySpanFrom && w.Dato < DaySpanTo).ToList();
                    if (MatchedItems.Count > 0 && CbxCheckText.CheckState == CheckState.Checked)
                        MatchedItems = MatchedItems.Where(w => w.Tekst == Item.Tekst).ToList();

                    if (MatchedItems.Count > 0)
                    {
                        // SystemItemList keeps the query's date order, so the earliest matching
                        // ledger entry is taken.
                        BankReconciliation_Line ItemLine = MatchedItems.FirstOrDefault();
                        if (ItemLine != null)
                        {
                            Item.Selected = true;
                            ItemLine.Selected = true;

                            // Each pair gets its own new GUID as ReconciledId; BtnReconcile_Click
                            // later groups lines by this value.
                            LinkedId = Convert.ToString(Guid.NewGuid()).Trim();
                            Item.ReconciledId = LinkedId;
                            ItemLine.ReconciledId = LinkedId;

                            SelectedFileItems.Add(Item);
                            SelectedSystemItems.Add(ItemLine);
                        }
                    }
                }

            }
            // A fresh LinkedId after the loop keeps any later manual pairing separate from the
            // last automatic pair.
            LinkedId = Convert.ToString(Guid.NewGuid()).Trim();
            GridSystemSelected.DataSource = null;
            GridSystemSelected.DataSource = SelectedSystemItems;
            GridFileSelected.DataSource = null;
            GridFileSelected.DataSource = SelectedFileItems;
            RefreshGrids();
            if (TcGrids.SelectedTab.Index != 0)
            {
                TcGrids.Tabs[0].Enabled = true;
                TcGrids.SelectedTab = TcGrids.Tabs[0];
                TcGrids.ActiveTab = TcGrids.Tabs[0];
            }
            // Updates the selected sums after the selection lists have been replaced.
            SetSelectedSums();
        }

        private void BtnShowLedger_Click(object sender, EventArgs e)
        {
            if (TcGrids.SelectedTab.Index != 1)
            {
                TcGrids.Tabs[1].Enabled = true;
                TcGrids.SelectedTab = TcGrids.Tabs[1];
                TcGrids.ActiveTab = TcGrids.Tabs[1];
            }
        }

        /// <summary>
        /// For each selected system line, collects every file line and system line that shares its
        /// ReconciledId. All of them are marked reconciled only when the two sums are equal, so a
        /// group can join several file lines to one ledger entry. Groups that do not balance stay
        /// open and are not saved.
        /// </summary>
        private void BtnReconcile_Click(object sender, EventArgs e)
        {
            foreach (BankReconciliation_Line SelectedItem in SelectedSystemItems)
            {
                List<BankReconciliation_Line> FileItems = FileItemList.Where(w => w.ReconciledId == SelectedItem.ReconciledId).ToList();
                List<BankReconciliation_Line> SystemItems = SystemItemList.Where(w => w.ReconciledId == SelectedItem.ReconciledId).ToList();
                if (FileItems != null && SystemItems != null)
                {
                    decimal FileItemSum = FileItems.Sum(s => s.Belob);
                    decimal SystemItemSum = SystemItems.Sum(s => s.Belob);
                    // For example, file lines of 100 and 50 linked to a system line of 150 give a
                    // difference of 0, so all three are reconciled; 100 against 150 leaves all of
                    // them open.
                    if (FileItemSum - SystemItemSum == 0)
                    {
                        foreach (BankReconciliation_Line Item in FileItems)
                        {
                            Item.Reconciled = true;
                            Item.Selected = false;
                        }
                        foreach (BankReconciliation_Line Item in SystemItems)
                        {
                            Item.Reconciled = true;
                            Item.Selected = false;
                        }
                    }
                }
            }

            // This loop writes every selected system line whose group balanced above back to its
            // ledger entry.
            foreach(Landaro.Utilities.EF.Finansposter Item in FinancialItems)
            {
                BankReconciliation_Line systemItem = SelectedSystemItems.Where(w => w.id == Item.id).FirstOrDefault();
                if (systemItem != null && systemItem.Reconciled)
                {
                    // The file lines stored with the entry are taken from SelectedFileItems, the
                    // current selection, rather than from FileItemList.
                    List<BankReconciliation_Line> fileItems = SelectedFileItems.Where(w => w.ReconciledId == systemItem.ReconciledId).ToList();
                    string _ReconciledFileLines = "";
                    if (fileItems.Any())
                    {
                        List<string> fileItemLine = new List<string>();
                        foreach(BankReconciliation_Line item in fileItems)
                        {
                            // Each file line is stored as date|text|amount, with any pipe in the
                            // text replaced by the HTML entity &#124; so the field separator stays
                            // unambiguous. The lines are then joined with semicolons. Date and
                            // amount use the current culture's ToString format.
                            fileItemLine.Add(item.Dato.ToString() + "|" + item.Tekst.Replace("|", "&#124;") + "|" + item.Belob.ToString());
                        }
                        _ReconciledFileLines = String.Join(";", fileItemLine);
                    }

                    Item.Reconciled = true;
                    Item.ReconciledId = systemItem.ReconciledId;
                    Item.ReconciledFileLines = _ReconciledFileLines;
                    // The task returned by SaveFinansposter is not awaited, so the loop goes on to
                    // the next entry while the save runs.
                    Task res = SaveFinansposter(Item);
                }   
            }

            RefreshGrids();
            // InitializeRow runs for every row of both list grids, and each row's Selected cell is
            // then reset to false.
            foreach (UltraGridRow line in GridFileList.Rows)
            {
                InitializeRow(line);
                line.Cells["Selected"].Value = false;

            }
            foreach (UltraGridRow line in GridSystemList.Rows)
            {
                InitializeRow(line);
                line.Cells["Selected"].Value = false;
            }
            // The selection lists are replaced with empty ones and a new LinkedId is drawn, so the
            // next manual group starts fresh.
            LinkedId = Convert.ToString(Guid.NewGuid()).Trim();
            SelectedFileItems = new BindingList<BankReconciliation_Line>();
            SelectedSystemItems = new BindingList<BankReconciliation_Line>();
            GridSystemSelected.DataSource = null;
            GridSystemSelected.DataSource = SelectedSystemItems;
            GridFileSelected.DataSource = null;
            GridFileSelected.DataSource = SelectedFileItems;
            GridFileList.Selected.Rows.Clear();
            GridSystemList.Selected.Rows.Clear();
            RefreshGrids();

            if (TcGrids.SelectedTab.Index != 0)
            {
                TcGrids.Tabs[0].Enabled = true;
                TcGrids.SelectedTab = TcGrids.Tabs[0];
                TcGrids.ActiveTab = TcGrids.Tabs[0];
            }

        }

        /// <summary>
        /// Undoes reconciliation for the loaded period. It runs only when ledger entries are loaded
        /// and the user confirms the Danish prompt. Each reconciled entry has its flag, id and
        /// stored file lines cleared and is saved, and LoadData then rebuilds both sides.
        /// </summary>
        private void BtnOpenInPeriod_Click(object sender, EventArgs e)
        {
            if (FinancialItems.Count > 0)
            {
                if (LandaroMessageBox.Show("Ønsker du at ophæve afstemte poster i valgte periode?", "Ophæve afstemte poster", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The loop runs over a copy of FinancialItems because LoadData later replaces
                    // the list.
                    foreach (Landaro.Utilities.EF.Finansposter Item in FinancialItems.ToList())
                    {
                        if (Item.Reconciled == true)
                        {
                            Item.Reconciled = false;
                            Item.ReconciledId = "";
                            Item.ReconciledFileLines = "";
                            Task res = SaveFinansposter(Item);
                        }
                    }
                    LoadData();
                }
            }
            else
            {
                LandaroMessageBox.Show("Listerne skal være indlæst før du kan ophæve de afstemte poster", "Indlæs data");
            }


        }

        /// <summary>
        /// Loads the chosen profile's settings into the form. allow_BuildCustomSettings is false
        /// while the controls are being filled and is set back to true once they are done.
        /// </summary>
        private void CbImpoertProfile_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                BuildCustomSettings(false);
                allow_BuildCustomSettings = false;

                tbFileName.Value = _BankReconciliationSettings.ImporFile;
                // A period still at the default DateTime counts as not set, so the picker keeps
                // its current value.
                if (_BankReconciliationSettings.PeriodeFrom != new DateTime()) dtpFromDate.Value = _BankReconciliationSettings.PeriodeFrom;
                if (_BankReconciliationSettings.PeriodeTo != new DateTime()) dtpToDate.Value = _BankReconciliationSettings.PeriodeTo;

                CbxChangeSign.Checked = _BankReconciliationSettings.ChangeSign;
                CbBankAcounts.Value = _BankReconciliationSettings.BankAccount;
                CbxCheckDate.Checked = _BankReconciliationSettings.CheckDate;
                CbxCheckText.Checked = _BankReconciliationSettings.CheckText;
                TbxDaySpan.Value = _BankReconciliationSettings.DaySpan;
                CbJournal.Value = _BankReconciliationSettings.JournalId;
                CbJournalAccount.Value = _BankReconciliationSettings.JournalAccount;
                CbxJournalChangeSign.Checked = _BankReconciliationSettings.JournalChangeSign;
                CbJournalForcedZeroVat.Checked = _BankReconciliationSettings.JournalForcedZeroVat;

                // The FTP settings are copied before ValidateAddedSettings and
                // GetFilProfileSettings run, so both work with the new profile's values.
                _FtpSettings = _BankReconciliationSettings.FtpSettings;
                ValidateAddedSettings();

                GetFilProfileSettings();

                allow_BuildCustomSettings = true;

            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs CbImpoertProfile_ValueChanged (#FULL)", ex);
            }

        }

        /// <summary>
        /// Hides every column and creates a GridFilter for each one. It then shows only Name and
        /// Text, with Danish captions, in positions 1 and 2, and makes a click select a single
        /// whole row.
        /// </summary>
        private void CbImpoertProfile_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visiblePosition = 0;
            CbImpoertProfile.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbImpoertProfile.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            CbImpoertProfile.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                new GridFilter(band.Columns[i]);
            }

            // Select visible columns

            visiblePosition = visiblePosition + 1;

            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 200;
            band.Columns["Name"].Header.VisiblePosition = visiblePosition;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            visiblePosition = visiblePosition + 1;

            band.Columns["Text"].Header.Caption = "Bemærkninger";
            band.Columns["Text"].Width = 200;
            band.Columns["Text"].Header.VisiblePosition = visiblePosition;
            band.Columns["Text"].Hidden = false;
            band.Columns["Text"].CellAppearance.TextHAlign = HAlign.Left;


            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Uses the same layout pattern for the journal dropdown. It shows only the journal name
        /// and current annex number and turns off their sort indicators.
        /// </summary>
        private void CbJournals_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visiblePosition = 0;
            CbJournal.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbJournal.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                new GridFilter(band.Columns[i]);
            }




            // Select visible columns

            visiblePosition = visiblePosition + 1;

            band.Columns["kladdenavn"].Header.Caption = "Navn";
            band.Columns["kladdenavn"].Width = 250;
            band.Columns["kladdenavn"].Header.VisiblePosition = visiblePosition;
            band.Columns["kladdenavn"].Hidden = false;
            band.Columns["kladdenavn"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["kladdenavn"].SortIndicator = SortIndicator.None;


            visiblePosition = visiblePosition + 1;

            band.Columns["annex_no_current"].Header.Caption = "Bilagsnr.";
            band.Columns["annex_no_current"].Width = 80;
            band.Columns["annex_no_current"].Header.VisiblePosition = visiblePosition;
            band.Columns["annex_no_current"].Hidden = false;
            band.Columns["annex_no_current"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["annex_no_current"].SortIndicator = SortIndicator.None;


            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Validates the settings and then, when a journal is chosen, loads its header and writes
        /// its Id into the KladdeId cell of every data row in GridJournal. Update is called on each
        /// row to commit the cell change.
        /// </summary>
        private void CbJournals_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();

            // Update kladde id i ledger poster
            if (CbJournal.Value != null)
            {
                // The cast requires CbJournal.Value to hold a boxed int; any other type throws
                // here.
                kk_settings = new LedgerJournal_Header((int)CbJournal.Value);

                UltraGridBand band = GridJournal.DisplayLayout.Bands[0];
                foreach (UltraGridRow row in band.GetRowEnumerator(GridRowType.DataRow))
                {
                    row.Cells["KladdeId"].Value = kk_settings.Id;
                    row.Update();
                }
                GridJournal.Refresh();
            }

        }
    }
}
