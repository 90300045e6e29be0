/*
 * Bank reconciliation for one account over a date range: ledger postings are loaded into system
 * lines, matched against bank statement lines, and the balanced matches are saved back to the
 * postings. LoadData fills SystemItemList and FinancialItems from the database, resets
 * FileItemList and the two selection lists, then calls BuildFileData and BuildLineList.
 * Auto-reconcile and manual selection both tag a system line and its file lines with a shared
 * ReconciledId, and BtnReconcile marks a group as reconciled only when its amounts balance.
 * LoadData must run before reconciling or reopening, because both work on the FinancialItems
 * entities it loaded.
 */
using Landaro.DAL;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Functions;
using Landaro.ImportDef.Forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

using SelectFromToDates = GlobalFormLib.SelectFromToDates;
namespace Landaro.Shared_forms
{
	public partial class BankReconciliation : Form
	{
		/// <summary>
		/// The filter radio states are saved first and the filter is forced to All while the lists
		/// are rebuilt. Afterwards All is restored, Open or Reconcile override it, and Selected or
		/// NotSelected override those. SetGridFilter then applies the result.
		/// </summary>
		private void LoadData()
		{
			int AccountNo = default(int);
			try
			{
				bool All = RdoGridFilterAll.Checked;
				bool Open = RdoGridFilterOpen.Checked;
				bool Reconcile = RdoGridFilterReconcile.Checked;
				bool Selected = RdoGridFilterSelected.Checked;
				bool NotSelected = RdoGridFilterNotSelected.Checked;
				RdoGridFilterAll.Checked = true;
				SystemItemList = new BindingList<BankReconciliation_Line>();
				SelectedSystemItems = new BindingList<BankReconciliation_Line>();
				FileItemList = new BindingList<BankReconciliation_Line>();
				SelectedFileItems = new BindingList<BankReconciliation_Line>();
				using (LandaroFinanceEntities db = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
				{
					// A failed parse leaves FromDate or ToDate at DateTime.MinValue.
					DateTime.TryParse(Convert.ToString(dtpFromDate.Value), out FromDate);
					DateTime.TryParse(Convert.ToString(dtpToDate.Value), out ToDate);
					// Adding one day and querying with Dato < ToDate makes the end date inclusive.
					// With a to date of 31 March, ToDate becomes 1 April 00:00, so a posting at 31
					// March 15:00 is kept.
					ToDate = ToDate.AddDays(1.0);
					// AccountNo stays 0 when no account is chosen or the value does not parse; the
					// query is then skipped and FinancialItems stays empty.
					int.TryParse(Convert.ToString(CbBankAcounts.Value), out AccountNo);
					FinancialItems = new List<Finansposter>();
					if (AccountNo > 0)
					{
						// KontoNr is stored as text, so the account number is compared as a
						// string, and only rows of the active company are read. Ordering by date
						// matters, because auto-reconcile takes the first match in this order.
						FinancialItems = db.Finansposter.Where(w => w.Company == GlobalVar.ActiveId && w.KontoNr == AccountNo.ToString() && w.Dato >= FromDate && w.Dato < ToDate).OrderBy(ob => ob.Dato).ToList();
					}
					foreach (Finansposter item in FinancialItems)
					{
						// Nulls are replaced: a missing Reconciled becomes false,
						// ReconciledFileLines becomes "", a missing date becomes today and a
						// missing amount becomes 0.
						BankReconciliation_Line systemItem = new BankReconciliation_Line
						{
							Reconciled = (item.Reconciled.HasValue && item.Reconciled.Value),
							ReconciledId = item.ReconciledId,
							ReconciledFileLines = item.ReconciledFileLines ?? "",
							id = item.id,
							Dato = ((!item.Dato.HasValue) ? DateTime.Now.Date : item.Dato.Value),
							Tekst = item.Tekst,
							Belob = ((!item.BelobRV.HasValue) ? default(decimal) : item.BelobRV.Value),
							Selected = false
						};
						SystemItemList.Add(systemItem);
					}
				}
				// Each grid is cleared before it is given the new list instances created above.
				GridSystemList.DataSource = null;
				GridSystemList.DataSource = SystemItemList;
				GridSystemSelected.DataSource = null;
				GridSystemSelected.DataSource = SelectedSystemItems;
				GridFileList.DataSource = null;
				BuildFileData();
				BuildLineList(true);
				BtnAutoReconcile.Enabled = true;
				// The ledger button is enabled only while at least one statement line is still
				// unreconciled.
				if (FileItemList.Where(w => !w.Reconciled).Any())
				{
					BtnGoToLedger.Enabled = true;
				}
				else
				{
					BtnGoToLedger.Enabled = false;
				}
				RdoGridFilterAll.Checked = All;
				RdoGridFilterOpen.Checked = false;
				RdoGridFilterReconcile.Checked = false;
				RdoGridFilterSelected.Checked = false;
				RdoGridFilterNotSelected.Checked = false;
				if (Open || Reconcile)
				{
					RdoGridFilterAll.Checked = false;
					RdoGridFilterOpen.Checked = Open;
					RdoGridFilterReconcile.Checked = Reconcile;
				}
				if (Selected || NotSelected)
				{
					RdoGridFilterAll.Checked = false;
					RdoGridFilterSelected.Checked = Selected;
					RdoGridFilterNotSelected.Checked = NotSelected;
				}
				SetGridFilter();
				// The view is switched back to the first tab after a reload.
				if (TcGrids.SelectedTab.Index != 0)
				{
					TcGrids.Tabs[0].Enabled = true;
					TcGrids.SelectedTab = TcGrids.Tabs[0];
					TcGrids.ActiveTab = TcGrids.Tabs[0];
				}
			}
			catch (Exception ex)
			{
				// On any error the wait form is closed and disposed, and the exception is logged
				// under a name built from the current time with "/", spaces and ":" removed.
				_runWaitForm.CloseWaitForm(0);
				_runWaitForm.Dispose();
				Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs BtnLoadData_Click (#FULL)", ex, "");
			}
		}
		private void BtnSaveSettings_Click(object sender, EventArgs e)
		{
			// BuildCustomSettings(true) fills _BankReconciliationSettings from the controls before
			// it is saved.
			BuildCustomSettings(true);
			ImportCustomSettings.save_BankReconciliationSettings(_BankReconciliationSettings);
		}
		private void BtnCalendar_Click(object sender, EventArgs e)
		{
			try
			{
				// The dialog opens on the span from the start of last month to today. If
				// GlobalVar.FromYear does not parse, the fiscal-year start is DateTime.MinValue.
				// On OK only the date part of each end is copied.
				SelectFromToDates dlg = new SelectFromToDates();
				dlg.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
				dlg.dtpListSlutDate.DateTime = DateTime.Today;
				dlg.cb_01.Visible = false;
				dlg.cb_02.Visible = false;
				dlg.cb_02.Checked = false;
				dlg._thisMode = "thismonth";
				DateTime startDate = default(DateTime);
				DateTime.TryParse(GlobalVar.FromYear, out startDate);
				dlg.ThisFiscalYear_start = startDate;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					dtpFromDate.Value = dlg.dtpListStartDate.DateTime.Date;
					dtpToDate.Value = dlg.dtpListSlutDate.DateTime.Date;
				}
			}
			catch (Exception ex)
			{
				_runWaitForm.CloseWaitForm(0);
				_runWaitForm.Dispose();
				Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs BtnCalendar_Click (#FULL)", ex, "");
			}
		}
		/// <summary>
		/// Matching is greedy and runs in FileItemList order. Each unreconciled file line takes the
		/// first free, unreconciled system line with the same amount, optionally filtered by a date
		/// window and equal text. Each pair gets its own new GUID as ReconciledId. Earlier
		/// selections are discarded.
		/// </summary>
		private void BtnAutoReconcile_Click(object sender, EventArgs e)
		{
			SelectedFileItems = new BindingList<BankReconciliation_Line>();
			SelectedSystemItems = new BindingList<BankReconciliation_Line>();
			foreach (BankReconciliation_Line item in SystemItemList)
			{
				item.Selected = false;
			}
			foreach (BankReconciliation_Line fileItem in FileItemList)
			{
				fileItem.Selected = false;
				// Selected was cleared on the previous line, so only Reconciled can cause a skip
				// here.
				if (fileItem.Selected || fileItem.Reconciled)
				{
					continue;
				}
				// DaySpan is 0 when the box does not parse, which limits the window to the file
				// line's own day.
				int.TryParse(Convert.ToString(TbxDaySpan.Value), out var DaySpan);
				DateTime currentDate = fileItem.Dato;
				currentDate = currentDate.Date;
				// The window runs from DaySpan days before to the end of DaySpan days after. For a
				// 10 March line and DaySpan 2 it is 8 March 00:00 up to 13 March 00:00
				// (exclusive), covering postings dated 8–12 March.
				DateTime DaySpanFrom = currentDate.AddDays(DaySpan * -1);
				currentDate = fileItem.Dato;
				currentDate = currentDate.Date;
				currentDate = currentDate.AddDays(DaySpan);
				DateTime DaySpanTo = currentDate.AddDays(1.0);
				// Excluding already Selected system lines means one posting is paired with at most
				// one statement line in a run.
				List<BankReconciliation_Line> items = SystemItemList.Where(w => !w.Selected && !w.Reconciled && w.Belob == fileItem.Belob).ToList();
				// The date and text filters apply only when their boxes are fully Checked; the
				// Indeterminate state is ignored.
				if (items.Count > 0 && CbxCheckDate.CheckState == CheckState.Checked)
				{
					items = items.Where(w => w.Dato >= DaySpanFrom && w.Dato < DaySpanTo).ToList();
				}
				if (items.Count > 0 && CbxCheckText.CheckState == CheckState.Checked)
				{
					items = items.Where(w => w.Tekst == fileItem.Tekst).ToList();
				}
				if (items.Count <= 0)
				{
					continue;
				}
				BankReconciliation_Line systemItem = items.FirstOrDefault();
				if (systemItem != null)
				{
					fileItem.Selected = true;
					systemItem.Selected = true;
					LinkedId = Convert.ToString(Guid.NewGuid()).Trim();
					fileItem.ReconciledId = LinkedId;
					systemItem.ReconciledId = LinkedId;
					SelectedFileItems.Add(fileItem);
					SelectedSystemItems.Add(systemItem);
				}
			}
			// LinkedId gets a fresh value after the loop, so it differs from every id handed out
			// above.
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
			SetSelectedSums();
		}
		private void BtnShowLedger_Click(object sender, EventArgs e)
		{
			// Tab index 1 holds the ledger view.
			if (TcGrids.SelectedTab.Index != 1)
			{
				TcGrids.Tabs[1].Enabled = true;
				TcGrids.SelectedTab = TcGrids.Tabs[1];
				TcGrids.ActiveTab = TcGrids.Tabs[1];
			}
		}
		/// <summary>
		/// A group is every file and system line that shares a selected line's ReconciledId. It is
		/// reconciled only when the two sums are exactly equal, with no tolerance. For example,
		/// file lines of 100 and 50 against a 150 posting balance, but against a 140 posting
		/// nothing changes and the lines stay selected.
		/// </summary>
		private void BtnReconcile_Click(object sender, EventArgs e)
		{
			foreach (BankReconciliation_Line SelectedItem in SelectedSystemItems)
			{
				List<BankReconciliation_Line> FileLines = FileItemList.Where(w => w.ReconciledId == SelectedItem.ReconciledId).ToList();
				List<BankReconciliation_Line> SystemLines = SystemItemList.Where(w => w.ReconciledId == SelectedItem.ReconciledId).ToList();
				if (FileLines != null && SystemLines != null)
				{
					decimal fileBelob = Enumerable.Sum(FileLines, (BankReconciliation_Line s) => s.Belob);
					decimal systemBelob = Enumerable.Sum(SystemLines, (BankReconciliation_Line s) => s.Belob);
					if (fileBelob - systemBelob == 0.00m)
					{
						foreach (BankReconciliation_Line item in FileLines)
						{
							item.Reconciled = true;
							item.Selected = false;
						}
						foreach (BankReconciliation_Line item2 in SystemLines)
						{
							item2.Reconciled = true;
							item2.Selected = false;
						}
					}
				}
			}
			// Each selected posting whose group balanced is then saved with its link id and with
			// the statement lines it was paired to.
			foreach (Finansposter Item in FinancialItems)
			{
				// The posting entities loaded by LoadData are matched to selected lines by id.
				// Postings that were not selected, or whose group did not balance, are left
				// untouched.
				BankReconciliation_Line systemItem = SelectedSystemItems.Where(w => w.id == Item.id).FirstOrDefault();
				if (systemItem == null || !systemItem.Reconciled)
				{
					continue;
				}
				// Only the selected statement lines are stored with the posting, not every file
				// line that shares the id.
				List<BankReconciliation_Line> fileItems = SelectedFileItems.Where(w => w.ReconciledId == systemItem.ReconciledId).ToList();
				// Each statement line is stored as date|text|amount, and lines are joined with
				// ";". A "|" inside the text is replaced by "&#124;" so it cannot be read as a
				// field separator. Text that contains ";" is not escaped.
				string itemLines = "";
				if (fileItems.Any())
				{
					List<string> lines = new List<string>();
					foreach (BankReconciliation_Line fileItem in fileItems)
					{
						// The date and amount use the default ToString formatting of the current
						// culture.
						lines.Add(fileItem.Dato.ToString() + "|" + fileItem.Tekst.Replace("|", "&#124;") + "|" + fileItem.Belob);
					}
					itemLines = string.Join(";", lines);
				}
				// This saves Reconciled = true only for postings whose group passed the amount
				// check above.
				Item.Reconciled = true;
				Item.ReconciledId = systemItem.ReconciledId;
				Item.ReconciledFileLines = itemLines;
				SaveFinansposter(Item);
			}
			RefreshGrids();
			// After saving, each row is reinitialised and its Selected cell is cleared, so the
			// grids show the new Reconciled flags.
			foreach (UltraGridRow row in GridFileList.Rows)
			{
				InitializeRow(row);
				row.Cells["Selected"].Value = false;
			}
			foreach (UltraGridRow row2 in GridSystemList.Rows)
			{
				InitializeRow(row2);
				row2.Cells["Selected"].Value = false;
			}
			// All selection state is reset: a new LinkedId, empty selection lists bound to the
			// selected grids, and no selected rows.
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
		/// Reopening affects only the postings in FinancialItems, that is, the loaded account and
		/// period. Without loaded data the user is told to load the lists first.
		/// </summary>
		private void BtnOpenInPeriod_Click(object sender, EventArgs e)
		{
			if (FinancialItems.Count > 0)
			{
				if (LandaroMessageBox.Show("Ønsker du at ophæve afstemte poster i valgte periode?", "Ophæve afstemte poster", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
				{
					foreach (Finansposter item in FinancialItems)
					{
						// Postings that are not reconciled, including those with a null flag, are
						// skipped. The rest have the flag, the link id and the stored file lines
						// cleared, and are saved one by one.
						if (!item.Reconciled.GetValueOrDefault())
						{
							continue;
						}
						item.Reconciled = false;
						item.ReconciledId = "";
						item.ReconciledFileLines = "";
						SaveFinansposter(item);
					}
					// Reloading rebuilds every list so the grids match the saved state.
					LoadData();
				}
			}
			else
			{
				LandaroMessageBox.Show("Listerne skal være indlæst før du kan ophæve de afstemte poster", "Indlæs data", MessageBoxButtons.OK, MessageBoxIcon.None);
			}
		}
		private void CbImpoertProfile_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// BuildCustomSettings(false) runs first, and then allow_BuildCustomSettings is
				// false while the controls are written from the settings. It is set back to true
				// only at the end of the try block, so after an exception it stays false.
				BuildCustomSettings(false);
				allow_BuildCustomSettings = false;
				tbFileName.Value = _BankReconciliationSettings.ImporFile;
				// A stored period date equal to default(DateTime) counts as unset and leaves the
				// date picker unchanged.
				if (_BankReconciliationSettings.PeriodeFrom != default(DateTime))
				{
					dtpFromDate.Value = _BankReconciliationSettings.PeriodeFrom;
				}
				if (_BankReconciliationSettings.PeriodeTo != default(DateTime))
				{
					dtpToDate.Value = _BankReconciliationSettings.PeriodeTo;
				}
				CbxChangeSign.Checked = _BankReconciliationSettings.ChangeSign;
				CbBankAcounts.Value = _BankReconciliationSettings.BankAccount;
				CbxCheckDate.Checked = _BankReconciliationSettings.CheckDate;
				CbxCheckText.Checked = _BankReconciliationSettings.CheckText;
				TbxDaySpan.Value = _BankReconciliationSettings.DaySpan;
				CbJournal.Value = _BankReconciliationSettings.JournalId;
				CbJournalAccount.Value = _BankReconciliationSettings.JournalAccount;
				CbxJournalChangeSign.Checked = _BankReconciliationSettings.JournalChangeSign;
				CbJournalForcedZeroVat.Checked = _BankReconciliationSettings.JournalForcedZeroVat;
				_FtpSettings = _BankReconciliationSettings.FtpSettings;
				ValidateAddedSettings();
				GetFilProfileSettings();
				allow_BuildCustomSettings = true;
			}
			catch (Exception ex)
			{
				Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs CbImpoertProfile_ValueChanged (#FULL)", ex, "");
			}
		}
		/// <summary>
		/// Every column is hidden first. Only Name and Text are then shown, at positions 1 and 2.
		/// Clicking a cell selects its whole row, and only one row can be selected.
		/// </summary>
		private void CbImpoertProfile_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			int VisiblePosition = 0;
			CbImpoertProfile.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
			CbImpoertProfile.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
			CbImpoertProfile.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
			UltraGridBand band = e.Layout.Bands[0];
			foreach (UltraGridColumn column in band.Columns.All)
			{
				column.Hidden = true;
				GridFilter.@default = column;
			}
			VisiblePosition++;
			band.Columns["Name"].Header.Caption = "Navn";
			band.Columns["Name"].Width = 200;
			band.Columns["Name"].Header.VisiblePosition = VisiblePosition;
			band.Columns["Name"].Hidden = false;
			band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;
			VisiblePosition++;
			band.Columns["Text"].Header.Caption = "Bemærkninger";
			band.Columns["Text"].Width = 200;
			band.Columns["Text"].Header.VisiblePosition = VisiblePosition;
			band.Columns["Text"].Hidden = false;
			band.Columns["Text"].CellAppearance.TextHAlign = HAlign.Left;
			e.Layout.Override.SelectTypeRow = SelectType.Single;
			e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
		}
		/// <summary>
		/// The same hide-then-show layout as the profile list is used here, showing the journal
		/// name and the current annex number with sorting indicators turned off.
		/// </summary>
		private void CbJournals_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			int VisiblePosition = 0;
			CbJournal.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
			CbJournal.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
			UltraGridBand band = e.Layout.Bands[0];
			foreach (UltraGridColumn column in band.Columns.All)
			{
				column.Hidden = true;
				GridFilter.@default = column;
			}
			VisiblePosition++;
			band.Columns["kladdenavn"].Header.Caption = "Navn";
			band.Columns["kladdenavn"].Width = 250;
			band.Columns["kladdenavn"].Header.VisiblePosition = VisiblePosition;
			band.Columns["kladdenavn"].Hidden = false;
			band.Columns["kladdenavn"].CellAppearance.TextHAlign = HAlign.Left;
			band.Columns["kladdenavn"].SortIndicator = SortIndicator.None;
			VisiblePosition++;
			band.Columns["annex_no_current"].Header.Caption = "Bilagsnr.";
			band.Columns["annex_no_current"].Width = 80;
			band.Columns["annex_no_current"].Header.VisiblePosition = VisiblePosition;
			band.Columns["annex_no_current"].Hidden = false;
			band.Columns["annex_no_current"].CellAppearance.TextHAlign = HAlign.Left;
			band.Columns["annex_no_current"].SortIndicator = SortIndicator.None;
			e.Layout.Override.SelectTypeRow = SelectType.Single;
			e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
		}
		private void CbJournals_ValueChanged(object sender, EventArgs e)
		{
			// ValidateAddedSettings runs even when the journal value is cleared. The cast below
			// expects the value to be a boxed int.
			ValidateAddedSettings();
			if (CbJournal.Value != null)
			{
				// The selected journal's id is written into every data row of the journal
				// grid.
				kk_settings = new LedgerJournal_Header((int)CbJournal.Value);
				foreach (UltraGridRow row in GridJournal.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
				{
					row.Cells["KladdeId"].Value = kk_settings.Id;
					// Update commits each cell change to the row's data before the grid is
					// redrawn.
					row.Update();
				}
				GridJournal.Refresh();
			}
		}
	}
}
