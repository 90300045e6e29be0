/*
 * Runs the bank reconciliation form, which loads the active company's customers, suppliers,
 * accounts, bank accounts, payment terms, journals, currencies and import profiles into fields and
 * combo boxes when the form loads, with the default period set to the current month. Once the form
 * is shown, the layouts of the system, file and journal grids are saved as byte arrays so the
 * column chooser can start from them. The system grid shows only five columns. Each row's tooltip
 * is built from its packed list of reconciled file lines. Clicking a row's Selected cell switches
 * its selection, stamps it with one shared LinkedId, keeps SelectedSystemItems in step and then
 * calls SetSelectedSums.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ImportDef;
using Landaro.ImportDef.Forms;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using GemBox.Spreadsheet;
using GlobalCacheAll;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using FilProfileSettings = Landaro.GemDocuments.FilProfileSettings;
using ColumnSettings = Landaro.GemDocuments.ColumnSettings;
namespace Landaro.Bank
{
    public partial class BankReconciliation : Form
    {

        private LedgerJournal_ClassLibrary.LedgerJournal_Header kk_settings;

        /// <summary>
        /// Created, shown, closed and disposed inside BankReconciliation_Load on both the success
        /// path and the failure path, so it holds a disposed form once loading is done.
        /// </summary>
        public Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;

        private UltraPanel BankReconciliation_Fill_Panel;
        private UltraGroupBox ultraGroupBox1;
        private UltraLabel ultraLabel1;
        private UltraTextEditor tbFileName;
        private UltraCombo CbImpoertProfile;
        private UltraCombo CbJournal;
        private Label label4;
        private UltraPanel ultraPanel3;
        private PictureBox pictureBox6;
        private PictureBox pictureBox1;
        private UltraPanel ultraPanel1;
        private UltraButton BtnShowFile;
        private UltraPanel ultraPanel4;
        private PictureBox pictureBox9;
        private UltraCombo CbBankAcounts;
        private Label label1;
        private UltraButton BtnSaveSettings;
        private UltraButton BtnLocateFile;
        private UltraDesktopAlert DesktopAlert_header;
        private UltraToolTipManager ultraToolTipManager1;
        private UltraButton BtnLoadData;
        private Label label3;
        private UltraDateTimeEditor dtpToDate;
        private UltraDateTimeEditor dtpFromDate;
        private UltraButton BtnCalendar;
        private Label label2;
        private UltraPanel ultraPanel2;
        private PictureBox pictureBox4;
        private Label label6;
        private UltraButton BtnAutoReconcile;
        private UltraNumericEditor TbxDaySpan;
        private PictureBox pictureBox2;
        private UltraPanel ultraPanel5;
        private UltraCheckEditor CbxChangeSign;
        private Label label7;
        private UltraCheckEditor CbxCheckText;
        private UltraCheckEditor CbxCheckDate;
        private TableLayoutPanel TableLayoutPanel;
        private UltraPanel PnlLeft01;
        private UltraGrid GridSystemList;
        private UltraPanel PnlRight01;
        private UltraGrid GridFileList;
        private UltraButton BtnGoToLedger;
        private UltraPanel PnlRight04;
        private UltraPanel PnlLeft04;
        private UltraPanel PnlRight03;
        private UltraPanel PnlLeft03;
        private UltraPanel PnlRight02;
        private UltraPanel PnlLeft02;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        private UltraButton BtnReconcile;
        private PictureBox pictureBox3;
        private UltraPanel ultraPanel6;
        private UltraGrid GridSystemSelected;
        private UltraGrid GridFileSelected;
        private UltraTextEditor TbxTotalSelectedSum;
        private Label label9;
        private UltraTextEditor TbxFileSelectedSum;
        private Label label8;
        private UltraTextEditor TbxSystemSelectedSum;
        private Label label37;
        private UltraTabControl TcGrids;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGrid GridJournal;
        private UltraGroupBox ultraGroupBox2;
        private UltraButton BtnCreateJournal;
        private PictureBox pictureBox10;
        private PictureBox pictureBox11;
        private PictureBox pictureBox12;
        private UltraButton BtnGoToReconcile;
        private UltraButton BtnSaveSettings02_Click;
        private UltraCheckEditor CbJournalForcedZeroVat;
        private UltraCombo CbJournalAccount;
        private Label label18;
        private UltraCheckEditor CbxJournalChangeSign;
        private UltraRadioButton RdoGridFilterReconcile;
        private UltraRadioButtonGroupManager RdoGroupReconcile;
        private UltraRadioButton RdoGridFilterOpen;
        private UltraRadioButton RdoGridFilterAll;
        private TableLayoutPanel tableLayoutPanel1;
        private UltraPanel ultraPanel18;
        private UltraPanel ultraPanel19;
        private UltraLabel ultraLabel8;
        private UltraButton BtnShowJounalLines;
        private PictureBox pictureBox5;
        private UltraButton BtnSelectInPeriod;
        private UltraButton buUnmarkAllFrom;
        private UltraButton buMarkAllFrom;
        private UltraPanel ultraPanel8;
        private UltraLabel ultraLabel6;
        private UltraPanel ultraPanel13;
        private UltraPanel ultraPanel14;
        private UltraPanel ultraPanel12;
        private UltraPanel ultraPanel9;
        private UltraButton BtnOpenInPeriod;
        private UltraRadioButton RdoGridFilterSelected;
        private UltraRadioButton RdoGridFilterNotSelected;
        private UltraRadioButtonGroupManager RdoGroupSelected;

        private List<Finansposter> FinancialItems = new List<Finansposter>();

        private List<LedgerJournal_ClassLibrary.LedgerJournal_Line> Insert_Items = new List<LedgerJournal_ClassLibrary.LedgerJournal_Line>();

        private BindingList<BankReconciliation_Line> FileItemList = new BindingList<BankReconciliation_Line>();

        private BindingList<BankReconciliation_Line> SelectedFileItems = new BindingList<BankReconciliation_Line>();

        /// <summary>
        /// The list behind the system grid; GridSystemList_ClickCell reads the current row through
        /// this list's BindingContext entry, so the grid must be bound to this same instance.
        /// </summary>
        private BindingList<BankReconciliation_Line> SystemItemList = new BindingList<BankReconciliation_Line>();

        /// <summary>
        /// Holds the system lines switched on in the Selected column; an item is added or removed
        /// each time its Selected value flips, so a line appears at most once as long as its
        /// toggles stay paired.
        /// </summary>
        private BindingList<BankReconciliation_Line> SelectedSystemItems = new BindingList<BankReconciliation_Line>();

        /// <summary>
        /// Stays null until the first click on the system grid, then holds one GUID string that
        /// becomes the ReconciledId of every system line selected afterwards; deselected lines get
        /// an empty string instead.
        /// </summary>
        private string LinkedId = (string)null;

        private DataTable _dtFileData = new DataTable();

        /// <summary>
        /// Gets three columns in BankReconciliation_Load: VarNr and ErrorStatus as strings and Date
        /// as DateTime.
        /// </summary>
        private DataTable _dtNotValFileLines = new DataTable();

        private DataTable _dtImportDef = new DataTable();

        /// <summary>
        /// Filled from DBKassekladderFunc.GetKladder and bound to CbJournal, which shows Kladdenavn
        /// and uses id as its value.
        /// </summary>
        private DataTable dt_Ledgers = new DataTable();

        private DataTable dt_Currentcy = new DataTable();

        private List<Debitor> CustomerList = new List<Debitor>();

        private List<Kreditor> SupplierList = new List<Kreditor>();

        private List<FinansKonti> AccountList = new List<FinansKonti>();

        /// <summary>
        /// The subset of AccountList whose BankReconciliation flag is true; it feeds CbBankAcounts.
        /// </summary>
        private List<FinansKonti> BankAccountList = new List<FinansKonti>();

        private List<BETALBET> PaymentTermsList = new List<BETALBET>();

        private List<ColumnSettings> ColumnSettings_list = new List<ColumnSettings>();

        private MemoryStream SettingStream = new MemoryStream();

        private bool import_has_error = false;

        public FilProfileSettings _FileSettings = new FilProfileSettings();

        private BankReconciliationSettings _BankReconciliationSettings = new BankReconciliationSettings();

        private FtpSettings _FtpSettings = new FtpSettings();

        private bool allow_BuildCustomSettings = true;

        /// <summary>
        /// FromDate and ToDate start at the current time, but BankReconciliation_Load replaces them
        /// with the first and last day of the current month at midnight.
        /// </summary>
        private DateTime FromDate = DateTime.Now;

        private DateTime ToDate = DateTime.Now;

        /// <summary>
        /// The grid_display_* arrays hold each grid's layout as captured in
        /// BankReconciliation_Shown; the df_* arrays hold the layout built in code. Both are handed
        /// to the column chooser.
        /// </summary>
        private byte[] grid_display_System = new byte[0];

        private byte[] df_grid_display_System = new byte[0];

        private byte[] grid_display_File = new byte[0];

        private byte[] df_grid_display_File = new byte[0];

        private byte[] grid_display_JournalLedger = new byte[0];

        private byte[] df_grid_display_JournalLedger = new byte[0];

        private IContainer components = (IContainer)null;

        public BankReconciliation()
        {
            // InitializeComponent must run first, because it creates the controls that StyleLayout
            // then styles through this.Controls.
            this.InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
        }

        private void BankReconciliation_Load(object sender, EventArgs e)
        {
            // Lets the form see key presses before the focused control does, so
            // BankReconciliation_KeyDown can handle shortcuts anywhere on the form.
            this.KeyPreview = true;
            Z.BulkOperations.LicenseManager.AddLicense("LICENSE_NAME", "LICENSE_KEY");
            Office2007ColorTable.ColorScheme = (Office2007ColorScheme)3;
            this._runWaitForm = new WaitFormSmall();
            this._runWaitForm.Show();
            this._runWaitForm.SetLoaderText("Loading.. [ Bankafstemning ]..");
            try
            {
                // The period is the whole current month. For a 30-day month, FromDate is day 1,
                // AddMonths(1) moves to day 1 of the next month, and AddDays(-1) lands back on day
                // 30; the same steps give the right end day for 28, 29 or 31-day months.
                this.FromDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                this.ToDate = this.FromDate.AddMonths(1).AddDays(-1.0);
                this.dtpFromDate.Value = this.FromDate;
                this.dtpToDate.Value = this.ToDate;
                this.dt_Currentcy = Landaro.Utilities.ListConverter.ListConverter_ToDataTable<VALUTA>((IList<VALUTA>)Landaro.Functions.InMemoryLists.Currencies(), "VALUTA");
                // The context is disposed at the end of this block, so each query is materialised
                // with ToList inside it; the lists stay usable afterwards.
                using (LandaroStdDirectoriesEntities entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    this.CustomerList = entities.Debitor.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId).ToList();
                    this.SupplierList = entities.Kreditor.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId).ToList();
                    this.AccountList = entities.FinansKonti.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId).ToList();
                    // A null BankReconciliation counts the same as false here, so only accounts
                    // flagged true are kept as bank accounts.
                    this.BankAccountList = this.AccountList.Where(w =>
                    {
                        if (w.Company == Landaro.Utilities.GlobalVar.ActiveId)
                        {
                            bool? bankReconciliation = w.BankReconciliation;
                            bool flag = true;
                            return bankReconciliation.GetValueOrDefault() == flag && bankReconciliation.HasValue;
                        }
                        else
                            return false;
                    }).ToList();
                    this.PaymentTermsList = entities.BETALBET.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId).ToList();
                }
                // Both bank and journal account combos use KontoNr as their display text and as
                // their value.
                this.CbBankAcounts.DataSource = (object)this.BankAccountList;
                this.CbBankAcounts.DisplayMember = "KontoNr";
                this.CbBankAcounts.ValueMember = "KontoNr";
                this.CbJournalAccount.DataSource = (object)this.AccountList;
                this.CbJournalAccount.DisplayMember = "KontoNr";
                this.CbJournalAccount.ValueMember = "KontoNr";
                this.dt_Ledgers = DBKassekladderFunc.GetKladder();
                this.CbJournal.DataSource = (object)this.dt_Ledgers;
                this.CbJournal.DisplayMember = "Kladdenavn";
                this.CbJournal.ValueMember = "id";
                this._dtNotValFileLines.Columns.Add("VarNr", typeof(string));
                this._dtNotValFileLines.Columns.Add("ErrorStatus", typeof(string));
                this._dtNotValFileLines.Columns.Add("Date", typeof(DateTime));
                this._dtImportDef = DBImportDefFunc.GetImportDefByType(ImportDefType.BankReconciliation, "Name");
                this.CbImpoertProfile.DataSource = (object)this._dtImportDef;
                this.CbImpoertProfile.DisplayMember = "Name";
                this.CbImpoertProfile.ValueMember = "Id";
                // On success the wait form closes after a short delay. On any exception the catch
                // shows the message and closes it more slowly, and the form stays open with
                // whatever was loaded before the failure.
                this._runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();
            }
            catch (Exception ex)
            {
                Landaro.Utilities.LandaroMessageBox.Show("Error: " + ex.Message);
                this._runWaitForm.SetLoaderText("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                this._runWaitForm.CloseWaitForm(1000);
                this._runWaitForm.Dispose();
            }
        }

        private void BankReconciliation_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the form's Name and the raw key arguments to the shared shortcut handler,
            // which decides what each key combination does.
            Landaro.Utilities.shortcuts keyDown = new Landaro.Utilities.shortcuts();
            keyDown.name = this.Name;
            keyDown.keys_pressed = e;
            Landaro.Utilities.shortcuts.run_general_shortcuts(keyDown);
        }

        /// <summary>
        /// Runs after the grids have been built and laid out, so the arrays capture the layouts
        /// actually on screen; GridSystemList_BeforeColumnChooserDisplayed later passes
        /// grid_display_System on.
        /// </summary>
        private void BankReconciliation_Shown(object sender, EventArgs e)
        {
            this.grid_display_System = ultragrid.get_displaylayout(this.GridSystemList);
            this.grid_display_File = ultragrid.get_displaylayout(this.GridFileList);
            this.grid_display_JournalLedger = ultragrid.get_displaylayout(this.GridJournal);
        }

        /// <summary>
        /// Parses one packed entry of the form date|text|amount, with any '|' inside the text
        /// escaped as &amp;#124;. An empty entry returns at once and leaves all three ref values as
        /// the caller set them. Missing trailing parts are skipped, but a part that fails TryParse
        /// overwrites its value with DateTime.MinValue or 0. Date and amount are parsed with the
        /// current culture. For example, an entry whose text part is A&amp;#124;B yields the text
        /// A|B.
        /// </summary>
        private void ReconciledFileLinesSplit(
          string ReconciledFileLines,
          ref DateTime date,
          ref string text,
          ref Decimal amount)
        {
            if (string.IsNullOrEmpty(ReconciledFileLines))
                return;
            string[] strArray = ReconciledFileLines.Split('|');
            // Split always returns at least one element, so the date part is always attempted.
            if (strArray.Length >= 1)
                DateTime.TryParse(System.Convert.ToString(strArray[0]), out date);
            if (strArray.Length >= 2)
                text = strArray[1].Replace("&#124;", "|");
            if (strArray.Length < 3)
                return;
            Decimal.TryParse(System.Convert.ToString(strArray[2]), out amount);
        }

        /// <summary>
        /// Hides every column, keeps it out of the column chooser and blocks editing, then brings
        /// back five columns in order at visible positions 1 to 5: Reconciled, Dato, Tekst, Belob
        /// and Selected. Selected also stays NoEdit, which is why its value is flipped in code in
        /// GridSystemList_ClickCell and not by typing in the cell.
        /// </summary>
        private void GridSystemListInitializeLayout()
        {
            int num1 = 0;
            UltraGridBand band = this.GridSystemList.DisplayLayout.Bands[0];
            for (int index = 0; index <= band.Columns.Count - 1; ++index)
            {
                band.Columns[index].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[index];
                band.Columns[index].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                band.Columns[index].CellActivation = Activation.NoEdit;
            }
            int num3 = num1 + 1;
            band.Columns["Reconciled"].Header.Caption = "Afstemt";
            band.Columns["Reconciled"].Header.VisiblePosition = num3;
            band.Columns["Reconciled"].Hidden = false;
            int num4 = num3 + 1;
            band.Columns["Dato"].Header.Caption = "Dato";
            band.Columns["Dato"].Header.VisiblePosition = num4;
            band.Columns["Dato"].Hidden = false;
            band.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["Dato"].Style = (Infragistics.Win.UltraWinGrid.ColumnStyle)11;
            int num5 = num4 + 1;
            band.Columns["Tekst"].Header.Caption = "Tekst";
            band.Columns["Tekst"].Header.VisiblePosition = num5;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;
            // Missing text is shown and stored as an empty string rather than a null, so the
            // column never shows a null marker.
            band.Columns["Tekst"].DefaultCellValue = (object)"";
            band.Columns["Tekst"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Tekst"].NullText = "";
            int num6 = num5 + 1;
            band.Columns["Belob"].Header.Caption = "Beløb";
            band.Columns["Belob"].Header.VisiblePosition = num6;
            band.Columns["Belob"].Hidden = false;
            band.Columns["Belob"].CellAppearance.TextHAlign = HAlign.Right;
            // Shows amounts with thousands grouping and two decimals, so 1234.5 displays as
            // 1,234.50 under a culture that uses a comma for grouping and a point for decimals.
            band.Columns["Belob"].Format = "#,##0.00";
            band.Columns["Belob"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            int num7 = num6 + 1;
            band.Columns["Selected"].Header.Caption = "Valgt";
            band.Columns["Selected"].Header.VisiblePosition = num7;
            band.Columns["Selected"].Hidden = false;
            ultragrid.set_grid_override_settings(this.GridSystemList, new bool?(true), new bool?(true), new bool?(true), new bool?(true), new int?(0), new AutoFitStyle?(AutoFitStyle.ResizeAllColumns), new CellClickAction?(CellClickAction.EditAndSelectText), new SelectType?(), new RowSelectorNumberStyle?(RowSelectorNumberStyle.VisibleIndex), 0, true, Landaro.Utilities.GridNumberColorStyle.General);
            // Captures the layout as this method built it, before sel_displaylayout is applied
            // with the form's Name; the column chooser receives this array as
            // df_grid_display_System.
            this.df_grid_display_System = ultragrid.get_displaylayout(this.GridSystemList);
            ultragrid.sel_displaylayout(this.GridSystemList, this.Name);
        }

        private void GridSystemList_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            this.GridSystemListInitializeLayout();
        }

        private void GridSystemList_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // After InitializeRow runs, the tooltip is built only for rows whose
            // ReconciledFileLines is non-empty.
            this.InitializeRow(e.Row);
            string str1 = System.Convert.ToString(e.Row.Cells["ReconciledFileLines"].Value);
            if (string.IsNullOrEmpty(str1))
                return;
            // ReconciledFileLines holds several entries separated by ';'. Each entry adds a block
            // of date (dd-MM-yyyy), text and amount, followed by a dashed line, so two entries
            // give two blocks under the heading. An empty entry, such as one left by a trailing
            // ';', keeps the defaults and shows 01-01-0001, an empty text and 0.
            string[] strArray = str1.Split(';');
            string str2 = "";
            foreach (string ReconciledFileLines in strArray)
            {
                DateTime date = new DateTime();
                string text = "";
                Decimal amount = new Decimal();
                this.ReconciledFileLinesSplit(ReconciledFileLines, ref date, ref text, ref amount);
                str2 = str2 + date.ToString("dd-MM-yyyy") + Environment.NewLine + text + Environment.NewLine + amount.ToString() + Environment.NewLine + "----------" + Environment.NewLine;
            }
            e.Row.ToolTipText = "Afstemt med:" + Environment.NewLine + str2;
        }

        private void GridSystemList_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                // Stops when the active row has index -1, so no LinkedId is created and no
                // selection changes.
                if (this.GridSystemList.ActiveRow.Index == -1)
                    return;
                if (this.LinkedId == null)
                    this.LinkedId = System.Convert.ToString((object)Guid.NewGuid()).Trim();
                // Cell values that are null or not text for a bool parse as false, so an empty
                // Reconciled or Selected cell counts as false; flag is the new Selected state.
                bool result1;
                bool.TryParse(System.Convert.ToString(e.Cell.Row.Cells["Reconciled"].Value), out result1);
                bool result2;
                bool.TryParse(System.Convert.ToString(e.Cell.Row.Cells["Selected"].Value), out result2);
                bool flag = !result2;
                // Only the Selected column changes anything; clicks on other columns still fall
                // through to leave edit mode and recalculate the sums.
                if (e.Cell.Column.Key == "Selected")
                {
                    // A reconciled line cannot be selected: its Selected value is forced back to
                    // false, and it is neither added to nor removed from SelectedSystemItems.
                    if (!result1)
                    {
                        BankReconciliation_Line current = (BankReconciliation_Line)this.GridSystemList.BindingContext[(object)this.SystemItemList].Current;
                        if (current != null)
                        {
                            int index = this.SystemItemList.IndexOf(current);
                            e.Cell.Row.Cells["Selected"].Value = (object)flag;
                            if (flag)
                            {
                                current.ReconciledId = this.LinkedId;
                                this.SelectedSystemItems.Add(current);
                            }
                            else
                            {
                                current.ReconciledId = "";
                                this.SelectedSystemItems.Remove(current);
                            }
                        }
                    }
                    else
                        e.Cell.Row.Cells["Selected"].Value = (object)false;
                }
                // Edit mode is left before the sums are recalculated.
                this.GridSystemList.PerformAction(UltraGridAction.ExitEditMode);
                this.SetSelectedSums();
            }
            catch (Exception ex)
            {
                // Errors are written to the error log and not shown to the user; the log name
                // comes from the current time, with '/' and spaces turned into '_' and ':'
                // removed.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs GridSystemList_ClickCell (#FULL)", ex);
            }
        }

        private void GridSystemList_BeforeColumnChooserDisplayed(
          object sender,
          BeforeColumnChooserDisplayedEventArgs e)
        {
            // The handler is removed before it is added, so opening the chooser several times on a
            // reused dialog still leaves exactly one subscription; removing a handler that was
            // never attached does nothing.
            e.Dialog.FormClosing -= new FormClosingEventHandler(this.GridSystemListBeforeColumn_FormClosing);
            // Gives the chooser the layout saved in BankReconciliation_Shown, the layout built in
            // code, a 300 by 100 size and the caption System linjer.
            GridColumnChooser.BeforeColumnChooserDisplayed(this.grid_display_System, this.GridSystemList, this.Name, e, this.df_grid_display_System, new Size(300, 100), false, "System linjer");
            e.Dialog.FormClosing += new FormClosingEventHandler(this.GridSystemListBeforeColumn_FormClosing);
        }

        private void GridSystemListBeforeColumn_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reapplies the fixed layout when the chooser closes, which hides every column again
            // and shows only the five configured ones in their set order.
            this.GridSystemListInitializeLayout();
        }
    }
}
