/*
 * Drives a bank reconciliation screen that sets the company's own ledger lines against lines read
 * from a bank file. On load it sets the period pickers to the current month. It also reads
 * customers, suppliers, accounts, payment terms, ledgers and import profiles for the active
 * company and binds them to the combos. The system grid shows date, text, amount, a reconciled
 * flag and a selected flag. Clicking the selected cell moves a line in or out of
 * SelectedSystemItems, tags it with a shared link id and refreshes the selection sums. Grid
 * layouts are kept as byte arrays so the column chooser can work from them.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Data.OleDb;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTabControl;

using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.ImportDef.Forms;
using Landaro.DAL;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Utilities.EF;
using Landaro.Shared_forms.GBL;
using System.Linq.Expressions;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinSchedule;
using System.Xml.Schema;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using FilProfileSettings = Landaro.GemDocuments.FilProfileSettings;
namespace Landaro.Shared_forms
{
    public partial class BankReconciliation : Form
    {
        /// <summary>
        /// Link id stamped on each system line selected through the Selected cell; it is created
        /// only when null, so every later selection reuses the same value.
        /// </summary>
        string LinkedId;
        LedgerJournal_Header kk_settings = null;
        public WaitFormSmall _runWaitForm;
        bool import_has_error = false;

        private IContainer components;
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
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanel;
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
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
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
        private List<LedgerJournal_Line> Insert_Items = new List<LedgerJournal_Line>();
        /// <summary>
        /// Full file and system line sets feed the grids, while the Selected lists hold the lines
        /// the user has marked; SelectedSystemItems is kept in step with the checkbox by
        /// GridSystemList_ClickCell.
        /// </summary>
        private BindingList<BankReconciliation_Line> FileItemList = new BindingList<BankReconciliation_Line>();
        private BindingList<BankReconciliation_Line> SelectedFileItems = new BindingList<BankReconciliation_Line>();
        private BindingList<BankReconciliation_Line> SystemItemList = new BindingList<BankReconciliation_Line>();
        private BindingList<BankReconciliation_Line> SelectedSystemItems = new BindingList<BankReconciliation_Line>();
        private DataTable _dtFileData = new DataTable();
        /// <summary>
        /// Holds file lines that failed validation, with a VarNr, an error text and a date; its
        /// columns are only added in BankReconciliation_Load, so rows cannot be added before the
        /// form has loaded.
        /// </summary>
        private DataTable _dtNotValFileLines = new DataTable();
        private DataTable _dtImportDef = new DataTable();
        private DataTable dt_Ledgers = new DataTable();
        private DataTable dt_Currentcy = new DataTable();


        private List<Debitor> CustomerList = new List<Debitor>();
        private List<Landaro.Utilities.EF.Kreditor> SupplierList = new List<Landaro.Utilities.EF.Kreditor>();
        private List<FinansKonti> AccountList = new List<FinansKonti>();
        private List<FinansKonti> BankAccountList = new List<FinansKonti>();
        private List<BETALBET> PaymentTermsList = new List<BETALBET>();
        List<Landaro.GemDocuments.ColumnSettings> ColumnSettings_list = new List<Landaro.GemDocuments.ColumnSettings>();
        private MemoryStream SettingStream = new MemoryStream();

        public FilProfileSettings _FileSettings = new FilProfileSettings();
        private BankReconciliationSettings _BankReconciliationSettings = new BankReconciliationSettings();
        private FtpSettings _FtpSettings = new FtpSettings();
        private bool allow_BuildCustomSettings = true;

        /// <summary>
        /// Both start as the current moment and are replaced in BankReconciliation_Load with the
        /// first and last day of the current month.
        /// </summary>
        DateTime FromDate = DateTime.Now;
        DateTime ToDate = DateTime.Now;


        /// <summary>
        /// Builds the designer controls, applies the shared styling to them, copies the application
        /// path into the menu cache and sets the global language prefix to GB.
        /// </summary>
        public BankReconciliation()
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
        }
        #region LOAD
        private void BankReconciliation_Load(object sender, EventArgs e)
        {

            // KeyPreview lets the form receive key presses before the focused control, which
            // BankReconciliation_KeyDown needs to run the shared shortcuts.
            this.KeyPreview = true;

            Z.BulkOperations.LicenseManager.AddLicense("LICENSE_NAME", "LICENSE_KEY");
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Managed;

            // The wait form is shown before any data is read and is closed and disposed on both
            // the success path and the error path, so a failure does not leave it on screen.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Loading.. [ Bankafstemning ]..");
            try
            {
                // The period is the current calendar month; for example, 15 March gives 1 March,
                // and adding one month then subtracting one day gives 31 March, which also works
                // for months of 28 to 31 days.
                FromDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                ToDate = FromDate.AddMonths(1).AddDays(-1);
                dtpFromDate.Value = FromDate;
                dtpToDate.Value = ToDate;

                dt_Currentcy = ListConverter.ListConverter_ToDataTable<VALUTA>(InMemoryLists.Currencies(), "VALUTA");
                // All lookups are read in one context and filtered by the active company; the
                // context is disposed right after, so later code works from these in-memory lists.
                using (LandaroStdDirectoriesEntities _db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    CustomerList = _db.Debitor.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    SupplierList = _db.Kreditor.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    AccountList = _db.FinansKonti.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    // Bank accounts are the accounts already loaded that are flagged for
                    // reconciliation, taken from AccountList rather than from a second query.
                    BankAccountList = AccountList.Where(w => w.Company == GlobalVar.ActiveId && w.BankReconciliation == true).ToList();
                    PaymentTermsList = _db.BETALBET.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                }

                // Both account combos show and return the account number, so the selected value is
                // the number itself.
                CbBankAcounts.DataSource = BankAccountList;
                CbBankAcounts.DisplayMember = "KontoNr";
                CbBankAcounts.ValueMember = "KontoNr";

                CbJournalAccount.DataSource = AccountList;
                CbJournalAccount.DisplayMember = "KontoNr";
                CbJournalAccount.ValueMember = "KontoNr";

                dt_Ledgers = DBKassekladderFunc.GetKladder();
                // The ledger combo shows the ledger name but returns the id column.
                CbJournal.DataSource = dt_Ledgers;
                CbJournal.DisplayMember = "Kladdenavn";
                CbJournal.ValueMember = "id";

                _dtNotValFileLines.Columns.Add("VarNr", typeof(string));
                _dtNotValFileLines.Columns.Add("ErrorStatus", typeof(string));
                _dtNotValFileLines.Columns.Add("Date", typeof(DateTime));

                // Only import definitions of the bank reconciliation type, sorted by name, are
                // offered as import profiles, and the combo returns their Id.
                _dtImportDef = DBImportDefFunc.GetImportDefByType(ImportDefType.BankReconciliation, "Name");

                CbImpoertProfile.DataSource = _dtImportDef;
                CbImpoertProfile.DisplayMember = "Name";
                CbImpoertProfile.ValueMember = "Id";

                _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200); _runWaitForm.CloseWaitForm(200); _runWaitForm.Dispose();
            }
            catch (Exception ex)
            {
                // A load failure is shown to the user and the form stays open with whatever had
                // been bound before the error.
                LandaroMessageBox.Show("Error: " + ex.Message);
                _runWaitForm.SetLoaderText("Loading.. Lukker ned..  [ 'Fejl' ]", 500); _runWaitForm.CloseWaitForm(1000); _runWaitForm.Dispose();
            }

        }

        private void BankReconciliation_KeyDown(object sender, KeyEventArgs e)
        {
            // Sends every key press, tagged with this form's name, to the shared shortcut handler.
            shortcuts.run_general_shortcuts(new shortcuts { name = this.Name, keys_pressed = e });
        }

        /// <summary>
        /// Per-grid layout snapshots: grid_display_* are taken when the form is shown, and
        /// df_grid_display_System is taken right after GridSystemListInitializeLayout sets up the
        /// columns; both are passed to the column chooser.
        /// </summary>
        System.Byte[] grid_display_System = new System.Byte[] { };
        System.Byte[] df_grid_display_System = new System.Byte[] { };
        System.Byte[] grid_display_File = new System.Byte[] { };
        System.Byte[] df_grid_display_File = new System.Byte[] { };


        System.Byte[] grid_display_JournalLedger = new System.Byte[] { };
        System.Byte[] df_grid_display_JournalLedger = new System.Byte[] { };

        /// <summary>
        /// Captures the current layout of the three grids once the form is first shown, for later
        /// use by the column chooser.
        /// </summary>
        private void BankReconciliation_Shown(object sender, EventArgs e)
        {
            grid_display_System = ultragrid.get_displaylayout(GridSystemList);
            grid_display_File = ultragrid.get_displaylayout(GridFileList);
            grid_display_JournalLedger = ultragrid.get_displaylayout(GridJournal);
        }

        #endregion LOAD



        #region FUNCTIONS

        /// <summary>
        /// Parses one stored entry of the form date|text|amount into the ref arguments. An empty
        /// string changes nothing, and a field missing from the end leaves the caller's value as it
        /// was.
        /// </summary>
        private void ReconciledFileLinesSplit(string ReconciledFileLines, ref DateTime date, ref string text, ref decimal amount)
        {
            if (!string.IsNullOrEmpty(ReconciledFileLines))
            {
                var subs = ReconciledFileLines.Split('|');
                // TryParse writes its out value even when it fails, so an unreadable date becomes
                // DateTime.MinValue rather than keeping the caller's value.
                if (subs.Length >= 1) { DateTime.TryParse(Convert.ToString(subs[0]), out date); }
                // A literal pipe inside the text is stored as "&#124;" so it cannot be mistaken
                // for the field separator; it is turned back into "|" only after splitting.
                // Example: "01-03-2024|Rent&#124;March|-500" gives the text "Rent|March" and the
                // amount -500.
                if (subs.Length >= 2) { text = subs[1].Replace("&#124;", "|"); }
                // Likewise, an amount that cannot be parsed becomes 0 instead of keeping the value
                // passed in.
                if (subs.Length >= 3) { decimal.TryParse(Convert.ToString(subs[2]), out amount); }
            }
        }

        #endregion



        #region GRID

        /// <summary>
        /// Rebuilds the system grid columns from scratch: it first hides and disables every column
        /// and takes it out of the column chooser, then shows exactly five columns in a fixed
        /// order.
        /// </summary>
        private void GridSystemListInitializeLayout()
        {
            // visiblepos is raised before each shown column, so the order is Reconciled, Dato,
            // Tekst, Belob, Selected at positions 1 to 5.
            int visiblepos = 0;
            var _band = GridSystemList.DisplayLayout.Bands[0];

            for (int i = 0; i <= _band.Columns.Count - 1; i++)
            {
                _band.Columns[i].Hidden = true;
                GridFilter.@default = _band.Columns[i];
                _band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // No cell is edited directly; the Selected value is set in code by
                // GridSystemList_ClickCell.
                _band.Columns[i].CellActivation = Activation.Disabled;
            }

            //-------------------------------------------
            {
                visiblepos = visiblepos + 1;
                _band.Columns["Reconciled"].Header.Caption = "Afstemt";
                _band.Columns["Reconciled"].Header.VisiblePosition = visiblepos;
                _band.Columns["Reconciled"].Hidden = false;
            }
            //-------------------------------------------
            {
                visiblepos = visiblepos + 1;
                _band.Columns["Dato"].Header.Caption = "Dato";
                _band.Columns["Dato"].Header.VisiblePosition = visiblepos;
                _band.Columns["Dato"].Hidden = false;
                _band.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Center;
                _band.Columns["Dato"].Style = ColumnStyle.DateWithoutDropDown;
            }
            //-------------------------------------------
            {
                visiblepos = visiblepos + 1;
                _band.Columns["Tekst"].Header.Caption = "Tekst";
                _band.Columns["Tekst"].Header.VisiblePosition = visiblepos;
                _band.Columns["Tekst"].Hidden = false;
                _band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;
                // The default value, the null handling and the null text together make a missing
                // text show and store as an empty string rather than as null.
                _band.Columns["Tekst"].DefaultCellValue = "";
                _band.Columns["Tekst"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                _band.Columns["Tekst"].NullText = "";

            }
            //-------------------------------------------
            {
                visiblepos = visiblepos + 1;
                _band.Columns["Belob"].Header.Caption = "Beløb";
                _band.Columns["Belob"].Header.VisiblePosition = visiblepos;
                _band.Columns["Belob"].Hidden = false;
                _band.Columns["Belob"].CellAppearance.TextHAlign = HAlign.Right;
                // Amounts show with thousand separators and two decimals; for example, 1234.5
                // appears as 1,234.50 under an English-style culture.
                _band.Columns["Belob"].Format = "#,##0.00";
                _band.Columns["Belob"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            }



            //-------------------------------------------
            {
                visiblepos = visiblepos + 1;
                _band.Columns["Selected"].Header.Caption = "Valgt";
                _band.Columns["Selected"].Header.VisiblePosition = visiblepos;
                _band.Columns["Selected"].Hidden = false;
            }
            //-------------------------------------------
            
            ultragrid.set_grid_override_settings(GridSystemList, true, true, true, true, 0, AutoFitStyle.ResizeAllColumns, Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);

            // The default layout is captured after the overrides are applied but before the saved
            // layout for this form is applied, so the chooser has a base to return to.
            df_grid_display_System = ultragrid.get_displaylayout(GridSystemList);
            ultragrid.sel_displaylayout(GridSystemList, this.Name);
        }

        private void GridSystemList_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Runs the whole column setup each time the grid raises InitializeLayout.
            GridSystemListInitializeLayout();
        }

        /// <summary>
        /// Runs the shared row setup, then turns the semicolon-separated ReconciledFileLines value
        /// into a tooltip. For example, "01-03-2024|Rent|-500;02-03-2024|Fee|-10" yields two blocks
        /// of date, text and amount, each followed by a dashed line.
        /// </summary>
        private void GridSystemList_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            InitializeRow(e.Row);
            string ReconciledFileLines = Convert.ToString(e.Row.Cells["ReconciledFileLines"].Value);
            if (!string.IsNullOrEmpty(ReconciledFileLines))
            {
                var subs = ReconciledFileLines.Split(';');
                string str = "";
                foreach (var sub in subs)
                {
                    // Fresh defaults for each entry mean a field missing from one entry shows as
                    // 01-01-0001, empty text or 0, instead of carrying over from the previous
                    // entry.
                    DateTime date = new DateTime();
                    string text = "";
                    decimal amount = new decimal();
                    ReconciledFileLinesSplit(sub, ref date, ref text, ref amount);
                    // Dates are always printed as dd-MM-yyyy, whatever form they were parsed from.
                    str = str + date.ToString("dd-MM-yyyy") + Environment.NewLine + text + Environment.NewLine + amount.ToString() + Environment.NewLine + "----------" + Environment.NewLine;
                }
                e.Row.ToolTipText = "Afstemt med:" + Environment.NewLine + str;
            }
        }

        /// <summary>
        /// Toggles selection of an unreconciled system line when its Selected cell is clicked;
        /// clicks on other columns only leave edit mode and refresh the sums.
        /// </summary>
        private void GridSystemList_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                if (GridSystemList.ActiveRow.Index != -1)
                {
                    if (LinkedId == null)
                    {
                        LinkedId = Convert.ToString(Guid.NewGuid()).Trim();
                    }
                    bool Reconciled;
                    bool.TryParse(Convert.ToString(e.Cell.Row.Cells["Reconciled"].Value), out Reconciled);
                    bool Selected;
                    bool.TryParse(Convert.ToString(e.Cell.Row.Cells["Selected"].Value), out Selected);
                    // The new state is the opposite of the current cell value; a value that cannot
                    // be read as a bool counts as false, so the click selects the line.
                    bool NewValue = !Selected;

                    if (e.Cell.Column.Key == "Selected")
                    {
                        // Reconciled lines cannot be selected; clicking their Selected cell forces
                        // it back to false.
                        if (!Reconciled)
                        {
                            // The bound object is taken from the binding context's current
                            // position for SystemItemList and changed directly, so its
                            // ReconciledId and its place in SelectedSystemItems follow the
                            // checkbox.
                            BankReconciliation_Line item = (BankReconciliation_Line)GridSystemList.BindingContext[SystemItemList].Current;
                            if (item != null)
                            {
                                e.Cell.Row.Cells["Selected"].Value = NewValue;
                                if (NewValue)
                                {
                                    item.ReconciledId = LinkedId;
                                    SelectedSystemItems.Add(item);
                                }
                                else
                                {
                                    // Deselecting clears the link id with an empty string rather
                                    // than null.
                                    item.ReconciledId = "";
                                    SelectedSystemItems.Remove(item);
                                }
                            }
                        }
                        else
                        {
                            e.Cell.Row.Cells["Selected"].Value = false;
                        }
                    }
                    // Leaving edit mode commits the cell value before the sums are recalculated.
                    GridSystemList.PerformAction(UltraGridAction.ExitEditMode);
                    SetSelectedSums();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged under a timestamp name with slashes and spaces turned into
                // underscores and colons removed; nothing is shown to the user.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs GridSystemList_ClickCell (#FULL)", ex, "");
            }
        }

        private void GridSystemList_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Removing the handler before adding it keeps it attached only once, even if the same
            // dialog is shown again.
            e.Dialog.FormClosing -= new FormClosingEventHandler(GridSystemListBeforeColumn_FormClosing);
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_System, GridSystemList, this.Name, e, df_grid_display_System, new Size(300, 100), false, "System linjer");
            e.Dialog.FormClosing += new FormClosingEventHandler(GridSystemListBeforeColumn_FormClosing);
        }
        /// <summary>
        /// When the chooser closes, the full column setup runs again: it hides every column, shows
        /// the five standard ones, takes a new default snapshot and reapplies the saved layout for
        /// this form.
        /// </summary>
        private void GridSystemListBeforeColumn_FormClosing(object sender, FormClosingEventArgs e)
        {
            GridSystemListInitializeLayout();
        }


        #endregion GRID


    }
}
