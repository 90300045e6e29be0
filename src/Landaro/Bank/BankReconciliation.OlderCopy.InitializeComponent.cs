/*
 * Defines part of a Windows Forms screen for reconciling bank data, with two tabbed pages. The
 * first page shows four grids in a left and right layout. The left grids hold posted entries
 * ("Bogførte poster", "Valgte poster") and the right grids hold bank entries ("Bank poster",
 * "Valgte Bank poster"). Above them sit header controls for import profile, file, period, bank
 * account and matching options. The second page holds a journal grid and its settings. The
 * constructor builds the controls, Load sizes and hides the panels, and Shown sets the spreadsheet
 * license and starts a background worker whose completion enables loading. BindData later makes
 * the hidden panels visible again.
 */
using Landaro.Bank.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ImportDef;
using Landaro.Parameters;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolTip;
using System.IO;
using System.ComponentModel;
using Landaro.Utilities;
using Landaro.DAL.DsJournalTableAdapters;
using Landaro.DAL.DsVoney.ImportTableAdapters;
using GemBox.Spreadsheet;
using ToolLib;
using Landaro.ImportDef.Parse;
using Landaro.DAL.DsVoney;
using Landaro.GlobalCache;
using Landaro.DAL.DsVoney.VoneyTableAdapters;
using Landaro.DAL.DsBankReconciliation;
using Landaro.DAL.DsBankReconciliationTableAdapters;
using VoucherGridDS = Landaro.Functions.VoucherGridDS;
using Landaro.Bank.Parsing;
using Z.BulkOperations;
using Landaro.Functions.Extensions;
using Infragistics.Win.UltraWinTabControl;
using Landaro.DAL.DsImportExportXML;
using System.Threading.Tasks;

namespace Landaro.Bank
{
    public partial class BankReconciliation : Form
    {

        #region Variables

        private DataColumn DataCol;
        private DateTime dtFrom = new DateTime();
        private DateTime dtTo = new DateTime();
        private DataTable dt_test_data = new DataTable();
        private FilterCollection dtGridFilterCollection;
        private FilterRow filterRow;
        private IDataBase _database;
        private ISettings _settingParameters;
        private ImportDef id;
        private decimal dcAmountFileFilte;
        private decimal dcAmountSystemFilter;
        private DataTable Dt_temp_setting_parameters, Dt_code, Dt_period, dt_check_trans, dt_filter, Dt_posting,
            Dt_journals, Dt_accounts, importProfileTable, Dt_temp_profile, ImportProfiles, dtBankTable, dtJournals, dtImportProfiles;
        private int intDaySpan;
        private string[] importProfilesCategories;
        private string strTransType, accountQuery = "";
        private string strChangeColor;
        private string _importProfile;
        private string _importFile;
        private bool bChangeSign;
        private bool bCheckDate, bCheckText;
        private bool MarkAllhold;
        private bool _runBgWorker = true;
        private bool _runGetAmounts = false;
        private DsImportProfiles DsImportProfiles;
        private DsBankReconciliation FileDataSetVariableName;
        private string squery;
        private List<int> cbSelectedRowIndex = new List<int>();
        private List<int> gridCurrentRow = new List<int>();
        private List<int> gridFileRow = new List<int>();
        private List<int> gridSystemRow = new List<int>();
        private List<int> cbRow = new List<int>();
        /// <summary>
        /// A single worker is created with the form. Its handlers are attached in
        /// BankReconciliation_Shown, not here.
        /// </summary>
        private BackgroundWorker bgWorker = new BackgroundWorker();
        private DataView dvGridData;
        private long lGetAmounts;
        /// <summary>
        /// Four slots, all null until something assigns them. The same holds for _marker below.
        /// </summary>
        private GridScroll[] scroll = new GridScroll[4];

        private GridRowAutoSelectMarker[] _marker = new GridRowAutoSelectMarker[4];

        /// <summary>
        /// Four managers, one per marker layout. Index 0 uses plain markers throughout. Indexes 1,
        /// 2 and 3 put the UltraGridRowMarker in the first, second and third slot respectively.
        /// </summary>
        private GridRowAutoSelectManager[] _autoSelectionManager =
        {
            new GridRowAutoSelectManager(new GridRowAutoSelectMarker(), new GridRowAutoSelectMarker(), new GridRowAutoSelectMarker()),

            new GridRowAutoSelectManager(new UltraGridRowMarker(), new GridRowAutoSelectMarker(), new GridRowAutoSelectMarker()),

            new GridRowAutoSelectManager(new GridRowAutoSelectMarker(), new UltraGridRowMarker(), new GridRowAutoSelectMarker()),

            new GridRowAutoSelectManager(new GridRowAutoSelectMarker(), new GridRowAutoSelectMarker(), new UltraGridRowMarker())
        };

        /// <summary>
        /// Readonly, so it can only be assigned in the constructor, where it is created after
        /// InitializeComponent.
        /// </summary>
        private readonly ViewModel _vm;

        #endregion Variables

        #region Constructor

        /// <summary>
        /// The database and settings come from the shared Services locator and are stored before
        /// any control exists.
        /// </summary>
        public BankReconciliation(string sDatabase)
        {
            _database = Services.Database;
            _settingParameters = Services.Settings;
            // This is a shared static value, so every other reader of Parameter.PostingWindowName
            // sees it. It is set before the controls are built.
            Parameter.PostingWindowName = "FF";
            InitializeComponent();
            _vm = new ViewModel();
        }
        private void BankReconciliation_Load(object sender, EventArgs e)
        {
            // The size comes from the primary screen bounds, even if the form opens on another
            // screen.
            this.Size = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            BankReconciliation_Fill_Panel.Dock = DockStyle.Fill;
            tbFileName.Text = "";
            ExcelHandler.Instance.Initialize();
            InitializeForm();

            // This sets a mode on the shared VouchersGrid instance, after the form's own controls
            // are initialised.
            VouchersGrid.Instance.DisplayModeTypeVoney = DisplayModeTypes.BankReconciliation;
        }
        private void BankReconciliation_Shown(object sender, EventArgs e)
        {

            //Usage of Gembox Reports
            try
            {
                // A failure here only raises a message. The form keeps loading either way.
                SpreadsheetInfo.SetLicense("FREE-LIMITED-KEY");
            }
            catch
            {
                MessageBox.Show("Gembox license 'LICENSE_KEY' not working!");
            }

            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;
            bgWorker.DoWork += BgWorker_DoWork;
            bgWorker.ProgressChanged += BgWorker_ProgressChanged;
            bgWorker.RunWorkerCompleted += BgWorkerOnRunWorkerCompleted;

            // Started from Shown rather than Load, so the form is already on screen and the
            // license has been set before the worker runs.
            bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// KeyData includes modifier bits, so only a plain F5 matches. Shift+F5 or Ctrl+F5 does
        /// nothing here.
        /// </summary>
        private void BankReconciliation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                if (CbJournalAccount.ContainsFocus)
                {
                    // F5 opens a lookup only for the combo that has focus. Focus anywhere else
                    // ignores the key.
                    Ressources.Append_record(CbJournalAccount, "Accounts");
                }
                else
                if (CbBankAcounts.ContainsFocus)
                {
                    // The account lookup depends on the active tab. Tab 0 lists every account with
                    // a BankCode and inCpr below 1000. Any other tab also requires AccountNumber
                    // to start with 55.
                    string sQueryFrom = TcGrids.ActiveTab.Index == 0 ? "from Accounts where BankCode<>'' and inCpr < 1000" : "FROM dbo.Accounts WHERE BankCode<>'' and inCpr < 1000 and AccountNumber like '55%'";
                    Ressources.Append_record(CbBankAcounts, "Accounts", query_from_part: sQueryFrom);
                }
                else
                if (CbJournal.ContainsFocus)
                    Ressources.Append_record(CbJournal, "Journals", "Kladde oprettelse");
            }
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Undoes the hiding done in InitializeForm and also shows BtnAutoReconcile. The zero-VAT
        /// checkbox caption is replaced with the text returned by Parameter.Message, which
        /// overrides the designer text.
        /// </summary>
        private void BindData()
        {
            PnlLeft02.Visible = true;
            PnlLeft03.Visible = true;
            PnlLeft04.Visible = true;
            PnlRight02.Visible = true;
            PnlRight03.Visible = true;
            PnlRight04.Visible = true;
            TableLayoutPanel.Visible = true;
            BtnAutoReconcile.Visible = true;
            CbJournalForcedZeroVat.Text = Parameter.Message("Forced zero vat");
            BankReconciliation_Fill_Panel.Visible = true;
            // This runs last, so the sizes apply to the panels that were just made visible.
            ResizePanels();
        }
        /// <summary>
        /// Applies the same Selected value to every row in gridData.Rows.All. It also flips
        /// MarkAllhold so the next call with the opposite state is expected.
        /// </summary>
        private void SelectAllInGrid(UltraGrid gridData, bool StateOfSelect)
        {
            // After this, MarkAllhold always equals !StateOfSelect, whatever its value was before
            // the call.
            if (MarkAllhold == StateOfSelect)
            {
                MarkAllhold = !StateOfSelect;
            }

            foreach (UltraGridRow item in gridData.Rows.All)
            {
                item.Selected = StateOfSelect;
            }
        }
        private void ShowMessageAndResetGrid(string message)
        {
            MessageBox.Show(message, @"Bank");
        }
        private void BgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, so the label can be updated
        /// directly.
        /// </summary>
        private void BgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState must be a DataTable with a "Serach" column. Any other object makes this
            // cast throw.
            DataTable dt = (DataTable)e.UserState;
            // Each row counts as 1/30 of the progress, so 100/30 ≈ 3.33 % per row. For example, 9
            // rows give (int)30.0 = 30 %.
            float fNumber = 1 / 30f * 100;
            // Reads row 0, so the UserState table must hold at least one row. Math.Max keeps the
            // label from showing 0 %.
            lblAutoLoadInformation.Text = $"{dt.Rows[0]["Serach"]} klargøres. {Math.Max(1, (int)(dt.Rows.Count * fNumber)).ToString()}%";
        }
        private void BgWorkerOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread, like ProgressChanged, so these controls can be touched
            // without Invoke.
            BtnLoadSystemData.Enabled = true;
            lblAutoLoad.Visible = false;
            lblAutoLoadInformation.Visible = false;
            // These flags are only changed here, once the worker has finished. BtnLoadSystemData
            // stays disabled until then.
            this._runBgWorker = false;
            _runGetAmounts = true;
        }
        /// <summary>
        /// Integer division drops the remainder. A 1765 px form gives 882 px per side and leaves 1
        /// px unused.
        /// </summary>
        private void ResizePanels()
        {
            //Setting the width of the grid table layout panels content
            PnlLeft01.Size = new Size(this.Width / 2, PnlLeft01.Height);
            // Each panel gets half the form width. For example, a 1764 px form gives 882 px per
            // side.
            PnlRight01.Size = new Size(this.Width / 2, PnlRight01.Height);

            // Heights stay at their current values. Only the widths of the eight panels change.
            PnlLeft02.Size = new Size(this.Width / 2, PnlLeft02.Height);
            PnlRight02.Size = new Size(this.Width / 2, PnlRight02.Height);

            PnlLeft03.Size = new Size(this.Width / 2, PnlLeft03.Height);
            PnlRight03.Size = new Size(this.Width / 2, PnlRight03.Height);

            PnlLeft04.Size = new Size(this.Width / 2, PnlLeft04.Height);
            PnlRight04.Size = new Size(this.Width / 2, PnlRight04.Height);
        }
        #region InitializeForm

        private void BankReconciliation_Print(object sender, EventArgs e)
        {
            // On the second tab, only the two "selected" grids are printed. On any other tab, a
            // security check and an inventory log come first, and then the full report is built.
            if (TcGrids.SelectedTab == TcGrids.Tabs[1])
            {
                BankReconciliationUtilitiesCodeUnit.Instance.PrintBankReconciliation(GridSystemSelected, GridFileSelected);
            }
            else
            {
                // Verify ledger security level
                if (!VouchersCodeUnit.Instance.VerifySecurityLevel(VouchersCodeUnit.VouchersContext.JournalsForm)) return;

                // A result of exactly 0 is treated as failure. Any other value lets the report go
                // ahead.
                double result;
                try
                {
                    result = Services.Database.CreateInventory("BankReconciliationReport", true);
                    // The alert object is shared through Services, so these style settings stay on
                    // it for later users. It is configured before the result is checked.
                    UltraDesktopAlert desktopAlert = Services.DesktopAlert;
                    desktopAlert.AnimationStyle = DesktopAlertAnimationStyle.EaseIn;
                    desktopAlert.DisplayStyle = DesktopAlertDisplayStyle.Automatic;
                    desktopAlert.ShowOptionsButton = DefaultableBoolean.False;
                    desktopAlert.ShowPinButton = DefaultableBoolean.False;
                    desktopAlert.ShowCloseButton = DefaultableBoolean.False;
                    desktopAlert.ReverseAnimationStyle = DesktopAlertAnimationStyle.EaseOut;
                    if (result == 0)
                    {
                        // With Int32.MaxValue as the close delay, the alert stays up until the
                        // user dismisses it.
                        desktopAlert.Show("Unable to create inventory log. Do you have read / write privilege ?"
                            , @"Move data ( " + DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss.fff") + @" )", delayCloseFromMS: Int32.MaxValue);
                        return;
                    }
                }
                catch (DirectoryNotFoundException ex)
                {
                    // A missing directory ends the print after a message to the user.
                    MessageBox.Show(ex.Message, @"Bank");
                    return;
                }

                // The report runs on a pool thread, so this handler returns at once. Exceptions
                // thrown inside the task do not reach this handler.
                Task.Run(() =>
                {
                    Reporting.BankReconciliation.InitObjects();
                    Reporting.BankReconciliation.Prepare_Report();
                });
            }
        }
        /// <summary>
        /// Called from Load after the form has been resized. It puts the panels into their pre-data
        /// state.
        /// </summary>
        private void InitializeForm()
        {
            // Overrides the designer width of 96 px with 200 px.
            CbBankAcounts.Width = 200;
            // These panels stay hidden until BindData shows them again once the data has been
            // loaded.
            PnlLeft02.Visible = false;
            PnlLeft03.Visible = false;
            PnlLeft04.Visible = false;

            PnlRight02.Visible = false;
            PnlRight03.Visible = false;
            PnlRight04.Visible = false;
            TableLayoutPanel.Visible = false;

            // Each call replaces dtBankTable with a new empty table, so earlier rows are dropped.
            dtBankTable = new DataTable();

            // Set before the blanket bold pass that follows.
            ultraLabel5.Font = new Font("Arial", 9, FontStyle.Bold);

            Fonts_align_and_resize properties = new Fonts_align_and_resize();

            // Code below just setting properties of controls so as to change the font.
            properties.Make_all_fonts_bold(this.Controls);
            // This must run after Make_all_fonts_bold, so the four grids end up Arial 9 bold
            // rather than the blanket setting.
            properties.Font_and_its_position(GridSystemList, "Arial", 9, FontStyle.Bold);
            properties.Font_and_its_position(GridSystemSelected, "Arial", 9, FontStyle.Bold);
            properties.Font_and_its_position(GridFileList, "Arial", 9, FontStyle.Bold);
            properties.Font_and_its_position(GridFileSelected, "Arial", 9, FontStyle.Bold);
        }
        #endregion InitializeForm
        /// <summary>
        /// Converts the _fromDate and _toDate fields through CreateDateTime into the two pickers.
        /// It ignores sender and e.
        /// </summary>
        private void Period(object sender, EventArgs e)
        {
            dtpFromDate.DateTime = Services.Database.CreateDateTime(_fromDate);
            dtpToDate.DateTime = Services.Database.CreateDateTime(_toDate);
        }

        #endregion Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls, with each block bracketed by SuspendLayout/BeginInit and
        /// ResumeLayout/EndInit so layout runs once at the end. The first tab uses a 170 px header
        /// over a two-column 50/50 table. Its rows are 30 px captions, a filling row for the list
        /// grids, a 30 px caption row and 150 px for the selected grids. Several buttons start
        /// disabled: load, save settings, auto-reconcile, reconcile, ledger, open-in-period and
        /// create journal. TbxDaySpan is read-only with a range of 0 to 10. Both account combos
        /// share the CbAcounts handlers, and both save buttons share BtnSaveSettings_Click.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankReconciliation));
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            PnlRight04 = new Infragistics.Win.Misc.UltraPanel();
            GridFileSelected = new Infragistics.Win.UltraWinGrid.UltraGrid();
            PnlLeft04 = new Infragistics.Win.Misc.UltraPanel();
            GridSystemSelected = new Infragistics.Win.UltraWinGrid.UltraGrid();
            PnlRight03 = new Infragistics.Win.Misc.UltraPanel();
            ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            PnlLeft03 = new Infragistics.Win.Misc.UltraPanel();
            ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            PnlRight02 = new Infragistics.Win.Misc.UltraPanel();
            GridFileList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            PnlLeft02 = new Infragistics.Win.Misc.UltraPanel();
            GridSystemList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            PnlLeft01 = new Infragistics.Win.Misc.UltraPanel();
            RdoGridFilterSelected = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            RdoGroupSelected = new Infragistics.Win.UltraWinEditors.UltraRadioButtonGroupManager(components);
            RdoGridFilterNotSelected = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            RdoGridFilterReconcile = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            RdoGroupReconcile = new Infragistics.Win.UltraWinEditors.UltraRadioButtonGroupManager(components);
            RdoGridFilterOpen = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            RdoGridFilterAll = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            PnlRight01 = new Infragistics.Win.Misc.UltraPanel();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            ultraPanel8 = new Infragistics.Win.Misc.UltraPanel();
            ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            BtnOpenInPeriod = new Infragistics.Win.Misc.UltraButton();
            ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            TbxTotalSelectedSum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label9 = new System.Windows.Forms.Label();
            TbxFileSelectedSum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label8 = new System.Windows.Forms.Label();
            TbxSystemSelectedSum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label37 = new System.Windows.Forms.Label();
            BtnReconcile = new Infragistics.Win.Misc.UltraButton();
            pictureBox3 = new System.Windows.Forms.PictureBox();
            ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
            BtnGoToLedger = new Infragistics.Win.Misc.UltraButton();
            label7 = new System.Windows.Forms.Label();
            CbxCheckText = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            CbxCheckDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            CbxChangeSign = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
            TbxDaySpan = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            label6 = new System.Windows.Forms.Label();
            BtnAutoReconcile = new Infragistics.Win.Misc.UltraButton();
            pictureBox4 = new System.Windows.Forms.PictureBox();
            ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            BtnCalendar = new Infragistics.Win.Misc.UltraButton();
            label3 = new System.Windows.Forms.Label();
            dtpToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            dtpFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            BtnLoadData = new Infragistics.Win.Misc.UltraButton();
            BtnLocateFile = new Infragistics.Win.Misc.UltraButton();
            BtnSaveSettings = new Infragistics.Win.Misc.UltraButton();
            CbBankAcounts = new Infragistics.Win.UltraWinGrid.UltraCombo();
            label1 = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            BtnShowFile = new Infragistics.Win.Misc.UltraButton();
            ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            pictureBox9 = new System.Windows.Forms.PictureBox();
            ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            pictureBox6 = new System.Windows.Forms.PictureBox();
            CbImpoertProfile = new Infragistics.Win.UltraWinGrid.UltraCombo();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            tbFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label2 = new System.Windows.Forms.Label();
            ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ultraPanel18 = new Infragistics.Win.Misc.UltraPanel();
            GridJournal = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraPanel19 = new Infragistics.Win.Misc.UltraPanel();
            ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            ultraPanel13 = new Infragistics.Win.Misc.UltraPanel();
            ultraPanel14 = new Infragistics.Win.Misc.UltraPanel();
            ultraPanel12 = new Infragistics.Win.Misc.UltraPanel();
            ultraPanel9 = new Infragistics.Win.Misc.UltraPanel();
            buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            BtnSelectInPeriod = new Infragistics.Win.Misc.UltraButton();
            pictureBox5 = new System.Windows.Forms.PictureBox();
            BtnShowJounalLines = new Infragistics.Win.Misc.UltraButton();
            label4 = new System.Windows.Forms.Label();
            CbJournal = new Infragistics.Win.UltraWinGrid.UltraCombo();
            BtnGoToReconcile = new Infragistics.Win.Misc.UltraButton();
            BtnSaveSettings02_Click = new Infragistics.Win.Misc.UltraButton();
            CbJournalForcedZeroVat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            CbJournalAccount = new Infragistics.Win.UltraWinGrid.UltraCombo();
            label18 = new System.Windows.Forms.Label();
            CbxJournalChangeSign = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            BtnCreateJournal = new Infragistics.Win.Misc.UltraButton();
            pictureBox10 = new System.Windows.Forms.PictureBox();
            pictureBox11 = new System.Windows.Forms.PictureBox();
            pictureBox12 = new System.Windows.Forms.PictureBox();
            BankReconciliation_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            TcGrids = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            DesktopAlert_header = new Infragistics.Win.Misc.UltraDesktopAlert(components);
            ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(components);
            ultraTabPageControl1.SuspendLayout();
            TableLayoutPanel.SuspendLayout();
            PnlRight04.ClientArea.SuspendLayout();
            PnlRight04.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GridFileSelected)).BeginInit();
            PnlLeft04.ClientArea.SuspendLayout();
            PnlLeft04.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GridSystemSelected)).BeginInit();
            PnlRight03.ClientArea.SuspendLayout();
            PnlRight03.SuspendLayout();
            PnlLeft03.ClientArea.SuspendLayout();
            PnlLeft03.SuspendLayout();
            PnlRight02.ClientArea.SuspendLayout();
            PnlRight02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GridFileList)).BeginInit();
            PnlLeft02.ClientArea.SuspendLayout();
            PnlLeft02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GridSystemList)).BeginInit();
            PnlLeft01.ClientArea.SuspendLayout();
            PnlLeft01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(RdoGridFilterSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RdoGroupSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RdoGridFilterNotSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RdoGridFilterReconcile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RdoGroupReconcile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RdoGridFilterOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RdoGridFilterAll)).BeginInit();
            PnlRight01.ClientArea.SuspendLayout();
            PnlRight01.SuspendLayout();
            ultraPanel8.ClientArea.SuspendLayout();
            ultraPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox1)).BeginInit();
            ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(TbxTotalSelectedSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxFileSelectedSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxSystemSelectedSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).BeginInit();
            ultraPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(CbxCheckText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbxCheckDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbxChangeSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
            ultraPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(TbxDaySpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox4)).BeginInit();
            ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dtpToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtpFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbBankAcounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            ultraPanel1.SuspendLayout();
            ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox9)).BeginInit();
            ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbImpoertProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbFileName)).BeginInit();
            ultraTabPageControl2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ultraPanel18.ClientArea.SuspendLayout();
            ultraPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GridJournal)).BeginInit();
            ultraPanel19.ClientArea.SuspendLayout();
            ultraPanel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox2)).BeginInit();
            ultraGroupBox2.SuspendLayout();
            ultraPanel13.SuspendLayout();
            ultraPanel14.SuspendLayout();
            ultraPanel12.SuspendLayout();
            ultraPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbJournal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbJournalForcedZeroVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbJournalAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbxJournalChangeSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox12)).BeginInit();
            BankReconciliation_Fill_Panel.ClientArea.SuspendLayout();
            BankReconciliation_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(TcGrids)).BeginInit();
            TcGrids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(DesktopAlert_header)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            ultraTabPageControl1.Controls.Add(TableLayoutPanel);
            ultraTabPageControl1.Controls.Add(ultraPanel8);
            ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            ultraTabPageControl1.Name = "ultraTabPageControl1";
            ultraTabPageControl1.Size = new System.Drawing.Size(1764, 687);
            // 
            // TableLayoutPanel
            // 
            TableLayoutPanel.ColumnCount = 2;
            TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            TableLayoutPanel.Controls.Add(PnlRight04, 1, 3);
            TableLayoutPanel.Controls.Add(PnlLeft04, 0, 3);
            TableLayoutPanel.Controls.Add(PnlRight03, 1, 2);
            TableLayoutPanel.Controls.Add(PnlLeft03, 0, 2);
            TableLayoutPanel.Controls.Add(PnlRight02, 1, 1);
            TableLayoutPanel.Controls.Add(PnlLeft02, 0, 1);
            TableLayoutPanel.Controls.Add(PnlLeft01, 0, 0);
            TableLayoutPanel.Controls.Add(PnlRight01, 1, 0);
            TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel.Location = new System.Drawing.Point(0, 170);
            TableLayoutPanel.Name = "TableLayoutPanel";
            TableLayoutPanel.RowCount = 4;
            TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            TableLayoutPanel.Size = new System.Drawing.Size(1764, 517);
            TableLayoutPanel.TabIndex = 645;
            // 
            // PnlRight04
            // 
            PnlRight04.ClientArea.Controls.Add(GridFileSelected);
            PnlRight04.Dock = System.Windows.Forms.DockStyle.Fill;
            PnlRight04.Location = new System.Drawing.Point(885, 370);
            PnlRight04.Name = "PnlRight04";
            PnlRight04.Size = new System.Drawing.Size(876, 144);
            PnlRight04.TabIndex = 651;
            // 
            // GridFileSelected
            // 
            GridFileSelected.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            GridFileSelected.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridFileSelected.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            GridFileSelected.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridFileSelected.DisplayLayout.GroupByBox.Hidden = true;
            GridFileSelected.DisplayLayout.MaxColScrollRegions = 1;
            GridFileSelected.DisplayLayout.MaxRowScrollRegions = 1;
            GridFileSelected.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            GridFileSelected.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            GridFileSelected.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            GridFileSelected.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            GridFileSelected.DisplayLayout.Override.CellPadding = 0;
            GridFileSelected.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            GridFileSelected.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            GridFileSelected.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            GridFileSelected.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            GridFileSelected.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            GridFileSelected.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            GridFileSelected.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            GridFileSelected.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            GridFileSelected.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            GridFileSelected.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            GridFileSelected.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            GridFileSelected.DisplayLayout.UseFixedHeaders = true;
            GridFileSelected.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            GridFileSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            GridFileSelected.Location = new System.Drawing.Point(0, 0);
            GridFileSelected.Name = "GridFileSelected";
            GridFileSelected.Size = new System.Drawing.Size(876, 144);
            GridFileSelected.TabIndex = 647;
            GridFileSelected.Text = "ultraGrid2";
            GridFileSelected.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(GridFileSelected_InitializeLayout);
            // 
            // PnlLeft04
            // 
            PnlLeft04.ClientArea.Controls.Add(GridSystemSelected);
            PnlLeft04.Dock = System.Windows.Forms.DockStyle.Fill;
            PnlLeft04.Location = new System.Drawing.Point(3, 370);
            PnlLeft04.Name = "PnlLeft04";
            PnlLeft04.Size = new System.Drawing.Size(876, 144);
            PnlLeft04.TabIndex = 650;
            // 
            // GridSystemSelected
            // 
            GridSystemSelected.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            GridSystemSelected.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridSystemSelected.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            GridSystemSelected.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridSystemSelected.DisplayLayout.GroupByBox.Hidden = true;
            GridSystemSelected.DisplayLayout.MaxColScrollRegions = 1;
            GridSystemSelected.DisplayLayout.MaxRowScrollRegions = 1;
            GridSystemSelected.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            GridSystemSelected.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            GridSystemSelected.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            GridSystemSelected.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            GridSystemSelected.DisplayLayout.Override.CellPadding = 0;
            GridSystemSelected.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            GridSystemSelected.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            GridSystemSelected.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            GridSystemSelected.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            GridSystemSelected.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            GridSystemSelected.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            GridSystemSelected.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            GridSystemSelected.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            GridSystemSelected.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            GridSystemSelected.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            GridSystemSelected.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            GridSystemSelected.DisplayLayout.UseFixedHeaders = true;
            GridSystemSelected.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            GridSystemSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            GridSystemSelected.Location = new System.Drawing.Point(0, 0);
            GridSystemSelected.Name = "GridSystemSelected";
            GridSystemSelected.Size = new System.Drawing.Size(876, 144);
            GridSystemSelected.TabIndex = 646;
            GridSystemSelected.Text = "ultraGrid2";
            GridSystemSelected.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(GridSystemSelected_InitializeLayout);
            // 
            // PnlRight03
            // 
            PnlRight03.ClientArea.Controls.Add(ultraLabel5);
            PnlRight03.Dock = System.Windows.Forms.DockStyle.Fill;
            PnlRight03.Location = new System.Drawing.Point(885, 340);
            PnlRight03.Name = "PnlRight03";
            PnlRight03.Size = new System.Drawing.Size(876, 24);
            PnlRight03.TabIndex = 649;
            // 
            // ultraLabel5
            // 
            appearance1.TextVAlignAsString = "Middle";
            ultraLabel5.Appearance = appearance1;
            ultraLabel5.AutoSize = true;
            ultraLabel5.Dock = System.Windows.Forms.DockStyle.Left;
            ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ultraLabel5.Location = new System.Drawing.Point(0, 0);
            ultraLabel5.Name = "ultraLabel5";
            ultraLabel5.Size = new System.Drawing.Size(125, 24);
            ultraLabel5.TabIndex = 2;
            ultraLabel5.Text = "Valgte Bank poster";
            // 
            // PnlLeft03
            // 
            PnlLeft03.ClientArea.Controls.Add(ultraLabel4);
            PnlLeft03.Dock = System.Windows.Forms.DockStyle.Fill;
            PnlLeft03.Location = new System.Drawing.Point(3, 340);
            PnlLeft03.Name = "PnlLeft03";
            PnlLeft03.Size = new System.Drawing.Size(876, 24);
            PnlLeft03.TabIndex = 648;
            // 
            // ultraLabel4
            // 
            appearance2.TextVAlignAsString = "Middle";
            ultraLabel4.Appearance = appearance2;
            ultraLabel4.AutoSize = true;
            ultraLabel4.Dock = System.Windows.Forms.DockStyle.Left;
            ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ultraLabel4.Location = new System.Drawing.Point(0, 0);
            ultraLabel4.Name = "ultraLabel4";
            ultraLabel4.Size = new System.Drawing.Size(89, 24);
            ultraLabel4.TabIndex = 1;
            ultraLabel4.Text = "Valgte poster";
            // 
            // PnlRight02
            // 
            PnlRight02.ClientArea.Controls.Add(GridFileList);
            PnlRight02.Dock = System.Windows.Forms.DockStyle.Fill;
            PnlRight02.Location = new System.Drawing.Point(885, 33);
            PnlRight02.Name = "PnlRight02";
            PnlRight02.Size = new System.Drawing.Size(876, 301);
            PnlRight02.TabIndex = 647;
            // 
            // GridFileList
            // 
            GridFileList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            GridFileList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridFileList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            GridFileList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridFileList.DisplayLayout.GroupByBox.Hidden = true;
            GridFileList.DisplayLayout.MaxColScrollRegions = 1;
            GridFileList.DisplayLayout.MaxRowScrollRegions = 1;
            GridFileList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            GridFileList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            GridFileList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            GridFileList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            GridFileList.DisplayLayout.Override.CellPadding = 0;
            GridFileList.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            GridFileList.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            GridFileList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            GridFileList.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            GridFileList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            GridFileList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            GridFileList.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            GridFileList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            GridFileList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            GridFileList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            GridFileList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            GridFileList.DisplayLayout.UseFixedHeaders = true;
            GridFileList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            GridFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            GridFileList.Location = new System.Drawing.Point(0, 0);
            GridFileList.Name = "GridFileList";
            GridFileList.Size = new System.Drawing.Size(876, 301);
            GridFileList.TabIndex = 644;
            GridFileList.Text = "ultraGrid2";
            GridFileList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(GridFileList_InitializeLayout);
            GridFileList.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(GridFileList_InitializeRow);
            GridFileList.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(GridFileList_ClickCell);
            GridFileList.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(GridFileList_BeforeColumnChooserDisplayed);
            // 
            // PnlLeft02
            // 
            PnlLeft02.ClientArea.Controls.Add(GridSystemList);
            PnlLeft02.Dock = System.Windows.Forms.DockStyle.Fill;
            PnlLeft02.Location = new System.Drawing.Point(3, 33);
            PnlLeft02.Name = "PnlLeft02";
            PnlLeft02.Size = new System.Drawing.Size(876, 301);
            PnlLeft02.TabIndex = 646;
            // 
            // GridSystemList
            // 
            GridSystemList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            GridSystemList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridSystemList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            GridSystemList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridSystemList.DisplayLayout.GroupByBox.Hidden = true;
            GridSystemList.DisplayLayout.MaxColScrollRegions = 1;
            GridSystemList.DisplayLayout.MaxRowScrollRegions = 1;
            GridSystemList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            GridSystemList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            GridSystemList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            GridSystemList.DisplayLayout.Override.CellPadding = 0;
            GridSystemList.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            GridSystemList.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            GridSystemList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            GridSystemList.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            GridSystemList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            GridSystemList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            GridSystemList.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            GridSystemList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            GridSystemList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            GridSystemList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            GridSystemList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            GridSystemList.DisplayLayout.UseFixedHeaders = true;
            GridSystemList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            GridSystemList.Dock = System.Windows.Forms.DockStyle.Fill;
            GridSystemList.Location = new System.Drawing.Point(0, 0);
            GridSystemList.Name = "GridSystemList";
            GridSystemList.Size = new System.Drawing.Size(876, 301);
            GridSystemList.TabIndex = 645;
            GridSystemList.Text = "ultraGrid2";
            GridSystemList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(GridSystemList_InitializeLayout);
            GridSystemList.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(GridSystemList_InitializeRow);
            GridSystemList.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(GridSystemList_ClickCell);
            GridSystemList.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(GridSystemList_BeforeColumnChooserDisplayed);
            // 
            // PnlLeft01
            // 
            PnlLeft01.ClientArea.Controls.Add(RdoGridFilterSelected);
            PnlLeft01.ClientArea.Controls.Add(RdoGridFilterNotSelected);
            PnlLeft01.ClientArea.Controls.Add(RdoGridFilterReconcile);
            PnlLeft01.ClientArea.Controls.Add(RdoGridFilterOpen);
            PnlLeft01.ClientArea.Controls.Add(RdoGridFilterAll);
            PnlLeft01.ClientArea.Controls.Add(ultraLabel2);
            PnlLeft01.Dock = System.Windows.Forms.DockStyle.Fill;
            PnlLeft01.Location = new System.Drawing.Point(3, 3);
            PnlLeft01.Name = "PnlLeft01";
            PnlLeft01.Size = new System.Drawing.Size(876, 24);
            PnlLeft01.TabIndex = 0;
            // 
            // RdoGridFilterSelected
            // 
            RdoGridFilterSelected.AutoSize = true;
            RdoGridFilterSelected.GroupManager = RdoGroupSelected;
            RdoGridFilterSelected.Location = new System.Drawing.Point(347, 4);
            RdoGridFilterSelected.Name = "RdoGridFilterSelected";
            RdoGridFilterSelected.Size = new System.Drawing.Size(47, 17);
            RdoGridFilterSelected.TabIndex = 5;
            RdoGridFilterSelected.TabStop = false;
            RdoGridFilterSelected.Text = "Valgt";
            RdoGridFilterSelected.MouseDown += new System.Windows.Forms.MouseEventHandler(RdoGridFilterSelected_MouseDown);
            // 
            // RdoGridFilterNotSelected
            // 
            RdoGridFilterNotSelected.AutoSize = true;
            RdoGridFilterNotSelected.GroupManager = RdoGroupSelected;
            RdoGridFilterNotSelected.Location = new System.Drawing.Point(410, 4);
            RdoGridFilterNotSelected.Name = "RdoGridFilterNotSelected";
            RdoGridFilterNotSelected.Size = new System.Drawing.Size(69, 17);
            RdoGridFilterNotSelected.TabIndex = 4;
            RdoGridFilterNotSelected.TabStop = false;
            RdoGridFilterNotSelected.Text = "Ikke valgt";
            RdoGridFilterNotSelected.MouseDown += new System.Windows.Forms.MouseEventHandler(RdoGridFilterNotSelected_MouseDown);
            // 
            // RdoGridFilterReconcile
            // 
            RdoGridFilterReconcile.AutoSize = true;
            RdoGridFilterReconcile.GroupManager = RdoGroupReconcile;
            RdoGridFilterReconcile.Location = new System.Drawing.Point(271, 4);
            RdoGridFilterReconcile.Name = "RdoGridFilterReconcile";
            RdoGridFilterReconcile.Size = new System.Drawing.Size(60, 17);
            RdoGridFilterReconcile.TabIndex = 3;
            RdoGridFilterReconcile.TabStop = false;
            RdoGridFilterReconcile.Text = "Afstemt";
            RdoGridFilterReconcile.MouseDown += new System.Windows.Forms.MouseEventHandler(RdoGridFilterReconcile_MouseDown);
            // 
            // RdoGridFilterOpen
            // 
            RdoGridFilterOpen.AutoSize = true;
            RdoGridFilterOpen.GroupManager = RdoGroupReconcile;
            RdoGridFilterOpen.Location = new System.Drawing.Point(173, 4);
            RdoGridFilterOpen.Name = "RdoGridFilterOpen";
            RdoGridFilterOpen.Size = new System.Drawing.Size(82, 17);
            RdoGridFilterOpen.TabIndex = 2;
            RdoGridFilterOpen.TabStop = false;
            RdoGridFilterOpen.Text = "Ikke afstemt";
            RdoGridFilterOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(RdoGridFilterOpen_MouseDown);
            // 
            // RdoGridFilterAll
            // 
            RdoGridFilterAll.AutoSize = true;
            RdoGridFilterAll.Checked = true;
            RdoGridFilterAll.Location = new System.Drawing.Point(117, 4);
            RdoGridFilterAll.Name = "RdoGridFilterAll";
            RdoGridFilterAll.Size = new System.Drawing.Size(40, 17);
            RdoGridFilterAll.TabIndex = 1;
            RdoGridFilterAll.Text = "Alle";
            RdoGridFilterAll.MouseDown += new System.Windows.Forms.MouseEventHandler(RdoGridFilterAll_MouseDown);
            // 
            // ultraLabel2
            // 
            appearance3.TextVAlignAsString = "Middle";
            ultraLabel2.Appearance = appearance3;
            ultraLabel2.AutoSize = true;
            ultraLabel2.Dock = System.Windows.Forms.DockStyle.Left;
            ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ultraLabel2.Location = new System.Drawing.Point(0, 0);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new System.Drawing.Size(103, 24);
            ultraLabel2.TabIndex = 0;
            ultraLabel2.Text = "Bogførte poster";
            // 
            // PnlRight01
            // 
            PnlRight01.ClientArea.Controls.Add(ultraLabel3);
            PnlRight01.Dock = System.Windows.Forms.DockStyle.Fill;
            PnlRight01.Location = new System.Drawing.Point(885, 3);
            PnlRight01.Name = "PnlRight01";
            PnlRight01.Size = new System.Drawing.Size(876, 24);
            PnlRight01.TabIndex = 1;
            // 
            // ultraLabel3
            // 
            appearance4.TextVAlignAsString = "Middle";
            ultraLabel3.Appearance = appearance4;
            ultraLabel3.AutoSize = true;
            ultraLabel3.Dock = System.Windows.Forms.DockStyle.Left;
            ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ultraLabel3.Location = new System.Drawing.Point(0, 0);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new System.Drawing.Size(81, 24);
            ultraLabel3.TabIndex = 1;
            ultraLabel3.Text = "Bank poster";
            // 
            // ultraPanel8
            // 
            ultraPanel8.AutoScroll = true;
            ultraPanel8.ClientArea.Controls.Add(ultraGroupBox1);
            ultraPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            ultraPanel8.Location = new System.Drawing.Point(0, 0);
            ultraPanel8.Name = "ultraPanel8";
            ultraPanel8.Size = new System.Drawing.Size(1764, 170);
            ultraPanel8.TabIndex = 646;
            // 
            // ultraGroupBox1
            // 
            ultraGroupBox1.Controls.Add(BtnOpenInPeriod);
            ultraGroupBox1.Controls.Add(ultraLabel6);
            ultraGroupBox1.Controls.Add(TbxTotalSelectedSum);
            ultraGroupBox1.Controls.Add(label9);
            ultraGroupBox1.Controls.Add(TbxFileSelectedSum);
            ultraGroupBox1.Controls.Add(label8);
            ultraGroupBox1.Controls.Add(TbxSystemSelectedSum);
            ultraGroupBox1.Controls.Add(label37);
            ultraGroupBox1.Controls.Add(BtnReconcile);
            ultraGroupBox1.Controls.Add(pictureBox3);
            ultraGroupBox1.Controls.Add(ultraPanel6);
            ultraGroupBox1.Controls.Add(BtnGoToLedger);
            ultraGroupBox1.Controls.Add(label7);
            ultraGroupBox1.Controls.Add(CbxCheckText);
            ultraGroupBox1.Controls.Add(CbxCheckDate);
            ultraGroupBox1.Controls.Add(CbxChangeSign);
            ultraGroupBox1.Controls.Add(pictureBox2);
            ultraGroupBox1.Controls.Add(ultraPanel5);
            ultraGroupBox1.Controls.Add(TbxDaySpan);
            ultraGroupBox1.Controls.Add(label6);
            ultraGroupBox1.Controls.Add(BtnAutoReconcile);
            ultraGroupBox1.Controls.Add(pictureBox4);
            ultraGroupBox1.Controls.Add(ultraPanel2);
            ultraGroupBox1.Controls.Add(BtnCalendar);
            ultraGroupBox1.Controls.Add(label3);
            ultraGroupBox1.Controls.Add(dtpToDate);
            ultraGroupBox1.Controls.Add(dtpFromDate);
            ultraGroupBox1.Controls.Add(BtnLoadData);
            ultraGroupBox1.Controls.Add(BtnLocateFile);
            ultraGroupBox1.Controls.Add(BtnSaveSettings);
            ultraGroupBox1.Controls.Add(CbBankAcounts);
            ultraGroupBox1.Controls.Add(label1);
            ultraGroupBox1.Controls.Add(pictureBox1);
            ultraGroupBox1.Controls.Add(ultraPanel1);
            ultraGroupBox1.Controls.Add(BtnShowFile);
            ultraGroupBox1.Controls.Add(ultraPanel4);
            ultraGroupBox1.Controls.Add(pictureBox9);
            ultraGroupBox1.Controls.Add(ultraPanel3);
            ultraGroupBox1.Controls.Add(pictureBox6);
            ultraGroupBox1.Controls.Add(CbImpoertProfile);
            ultraGroupBox1.Controls.Add(ultraLabel1);
            ultraGroupBox1.Controls.Add(tbFileName);
            ultraGroupBox1.Controls.Add(label2);
            ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            ultraGroupBox1.Name = "ultraGroupBox1";
            ultraGroupBox1.Size = new System.Drawing.Size(1496, 170);
            ultraGroupBox1.TabIndex = 559;
            ultraGroupBox1.Text = "Bankafstemning";
            // 
            // BtnOpenInPeriod
            // 
            appearance5.StyleResourceName = "btn_grey";
            BtnOpenInPeriod.Appearance = appearance5;
            BtnOpenInPeriod.Enabled = false;
            BtnOpenInPeriod.Location = new System.Drawing.Point(409, 128);
            BtnOpenInPeriod.Name = "BtnOpenInPeriod";
            BtnOpenInPeriod.Padding = new System.Drawing.Size(3, 0);
            BtnOpenInPeriod.ShowOutline = false;
            BtnOpenInPeriod.Size = new System.Drawing.Size(274, 25);
            BtnOpenInPeriod.TabIndex = 1056;
            BtnOpenInPeriod.Text = "Ophæve afstemte poster i valgte periode";
            BtnOpenInPeriod.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            BtnOpenInPeriod.Click += new System.EventHandler(BtnOpenInPeriod_Click);
            // 
            // ultraLabel6
            // 
            ultraLabel6.AutoSize = true;
            ultraLabel6.Location = new System.Drawing.Point(34, 39);
            ultraLabel6.Name = "ultraLabel6";
            ultraLabel6.Size = new System.Drawing.Size(64, 14);
            ultraLabel6.TabIndex = 1055;
            ultraLabel6.Text = "Import profil";
            // 
            // TbxTotalSelectedSum
            // 
            appearance6.TextHAlignAsString = "Right";
            TbxTotalSelectedSum.Appearance = appearance6;
            TbxTotalSelectedSum.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            TbxTotalSelectedSum.Location = new System.Drawing.Point(1228, 86);
            TbxTotalSelectedSum.Name = "TbxTotalSelectedSum";
            TbxTotalSelectedSum.ReadOnly = true;
            TbxTotalSelectedSum.Size = new System.Drawing.Size(85, 19);
            TbxTotalSelectedSum.TabIndex = 1054;
            TbxTotalSelectedSum.TabStop = false;
            TbxTotalSelectedSum.Text = "0.00";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label9.Location = new System.Drawing.Point(1178, 89);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(28, 13);
            label9.TabIndex = 1053;
            label9.Text = "Sum";
            // 
            // TbxFileSelectedSum
            // 
            appearance7.TextHAlignAsString = "Right";
            TbxFileSelectedSum.Appearance = appearance7;
            TbxFileSelectedSum.Location = new System.Drawing.Point(1228, 59);
            TbxFileSelectedSum.Name = "TbxFileSelectedSum";
            TbxFileSelectedSum.ReadOnly = true;
            TbxFileSelectedSum.Size = new System.Drawing.Size(85, 21);
            TbxFileSelectedSum.TabIndex = 1052;
            TbxFileSelectedSum.TabStop = false;
            TbxFileSelectedSum.Text = "0.00";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label8.Location = new System.Drawing.Point(1178, 62);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(32, 13);
            label8.TabIndex = 1051;
            label8.Text = "Bank";
            // 
            // TbxSystemSelectedSum
            // 
            appearance8.TextHAlignAsString = "Right";
            TbxSystemSelectedSum.Appearance = appearance8;
            TbxSystemSelectedSum.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            TbxSystemSelectedSum.Location = new System.Drawing.Point(1228, 34);
            TbxSystemSelectedSum.Name = "TbxSystemSelectedSum";
            TbxSystemSelectedSum.ReadOnly = true;
            TbxSystemSelectedSum.Size = new System.Drawing.Size(85, 19);
            TbxSystemSelectedSum.TabIndex = 1050;
            TbxSystemSelectedSum.TabStop = false;
            TbxSystemSelectedSum.Text = "0.00";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label37.Location = new System.Drawing.Point(1178, 37);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(37, 13);
            label37.TabIndex = 1049;
            label37.Text = "Poster";
            // 
            // BtnReconcile
            // 
            appearance9.StyleResourceName = "btn_green_120_40";
            BtnReconcile.Appearance = appearance9;
            BtnReconcile.Enabled = false;
            BtnReconcile.Location = new System.Drawing.Point(1189, 113);
            BtnReconcile.Name = "BtnReconcile";
            BtnReconcile.Padding = new System.Drawing.Size(3, 0);
            BtnReconcile.ShowOutline = false;
            BtnReconcile.Size = new System.Drawing.Size(120, 40);
            BtnReconcile.TabIndex = 1048;
            BtnReconcile.Text = "Afstem";
            BtnReconcile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            BtnReconcile.Click += new System.EventHandler(BtnReconcile_Click);
            // 
            // pictureBox3
            // 
            pictureBox3.Image = global::Landaro.Bank.Properties.Resources.Orange_20x20_6;
            pictureBox3.Location = new System.Drawing.Point(1330, 25);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(20, 20);
            pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox3.TabIndex = 1046;
            pictureBox3.TabStop = false;
            // 
            // ultraPanel6
            // 
            appearance10.StyleResourceName = "DefaultLineSeparator";
            ultraPanel6.Appearance = appearance10;
            ultraPanel6.Location = new System.Drawing.Point(1330, 49);
            ultraPanel6.Name = "ultraPanel6";
            ultraPanel6.Size = new System.Drawing.Size(2, 105);
            ultraPanel6.TabIndex = 1047;
            // 
            // BtnGoToLedger
            // 
            appearance11.StyleResourceName = "btn_blue_120_40";
            BtnGoToLedger.Appearance = appearance11;
            BtnGoToLedger.Enabled = false;
            BtnGoToLedger.Location = new System.Drawing.Point(1358, 113);
            BtnGoToLedger.Name = "BtnGoToLedger";
            BtnGoToLedger.Padding = new System.Drawing.Size(3, 0);
            BtnGoToLedger.ShowOutline = false;
            BtnGoToLedger.Size = new System.Drawing.Size(120, 40);
            BtnGoToLedger.TabIndex = 1045;
            BtnGoToLedger.Text = "Opret kladde";
            BtnGoToLedger.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            BtnGoToLedger.Click += new System.EventHandler(BtnShowLedger_Click);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(964, 40);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(28, 13);
            label7.TabIndex = 1044;
            label7.Text = "Tjek";
            // 
            // CbxCheckText
            // 
            CbxCheckText.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CbxCheckText.Location = new System.Drawing.Point(1081, 37);
            CbxCheckText.Name = "CbxCheckText";
            CbxCheckText.Size = new System.Drawing.Size(49, 20);
            CbxCheckText.TabIndex = 1042;
            CbxCheckText.Text = "Tekst";
            // 
            // CbxCheckDate
            // 
            CbxCheckDate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CbxCheckDate.Location = new System.Drawing.Point(1023, 37);
            CbxCheckDate.Name = "CbxCheckDate";
            CbxCheckDate.Size = new System.Drawing.Size(49, 20);
            CbxCheckDate.TabIndex = 1041;
            CbxCheckDate.Text = "Dato";
            CbxCheckDate.CheckedChanged += new System.EventHandler(CbxCheckDate_CheckedChanged);
            // 
            // CbxChangeSign
            // 
            CbxChangeSign.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CbxChangeSign.Location = new System.Drawing.Point(406, 89);
            CbxChangeSign.Name = "CbxChangeSign";
            CbxChangeSign.Size = new System.Drawing.Size(340, 20);
            CbxChangeSign.TabIndex = 1040;
            CbxChangeSign.Text = "Beløb fra banken har modsat fortegn";
            CbxChangeSign.Visible = false;
            CbxChangeSign.CheckedChanged += new System.EventHandler(CbxChangeSign_CheckedChanged);
            // 
            // pictureBox2
            // 
            pictureBox2.Image = global::Landaro.Bank.Properties.Resources.Orange_20x20_5;
            pictureBox2.Location = new System.Drawing.Point(1157, 25);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(20, 20);
            pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox2.TabIndex = 1038;
            pictureBox2.TabStop = false;
            // 
            // ultraPanel5
            // 
            appearance12.StyleResourceName = "DefaultLineSeparator";
            ultraPanel5.Appearance = appearance12;
            ultraPanel5.Location = new System.Drawing.Point(1157, 49);
            ultraPanel5.Name = "ultraPanel5";
            ultraPanel5.Size = new System.Drawing.Size(2, 105);
            ultraPanel5.TabIndex = 1039;
            // 
            // TbxDaySpan
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            TbxDaySpan.Appearance = appearance13;
            TbxDaySpan.BackColor = System.Drawing.Color.White;
            TbxDaySpan.Location = new System.Drawing.Point(1023, 63);
            TbxDaySpan.MaskInput = "nnnnnnnnn";
            TbxDaySpan.MaxValue = 10;
            TbxDaySpan.MinValue = 0;
            TbxDaySpan.Name = "TbxDaySpan";
            TbxDaySpan.NullText = "0";
            TbxDaySpan.PromptChar = ' ';
            TbxDaySpan.ReadOnly = true;
            TbxDaySpan.Size = new System.Drawing.Size(77, 21);
            TbxDaySpan.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            TbxDaySpan.TabIndex = 1037;
            TbxDaySpan.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(964, 67);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(50, 13);
            label6.TabIndex = 704;
            label6.Text = "Dage +/-";
            // 
            // BtnAutoReconcile
            // 
            appearance14.StyleResourceName = "btn_blue_120_40";
            BtnAutoReconcile.Appearance = appearance14;
            BtnAutoReconcile.Enabled = false;
            BtnAutoReconcile.Location = new System.Drawing.Point(1010, 113);
            BtnAutoReconcile.Name = "BtnAutoReconcile";
            BtnAutoReconcile.Padding = new System.Drawing.Size(3, 0);
            BtnAutoReconcile.ShowOutline = false;
            BtnAutoReconcile.Size = new System.Drawing.Size(120, 40);
            BtnAutoReconcile.TabIndex = 703;
            BtnAutoReconcile.Text = "Afstem automatisk";
            BtnAutoReconcile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            BtnAutoReconcile.Click += new System.EventHandler(BtnAutoReconcile_Click);
            // 
            // pictureBox4
            // 
            pictureBox4.Image = global::Landaro.Bank.Properties.Resources.Orange_20x20_4;
            pictureBox4.Location = new System.Drawing.Point(938, 25);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new System.Drawing.Size(20, 20);
            pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox4.TabIndex = 701;
            pictureBox4.TabStop = false;
            // 
            // ultraPanel2
            // 
            appearance15.StyleResourceName = "DefaultLineSeparator";
            ultraPanel2.Appearance = appearance15;
            ultraPanel2.Location = new System.Drawing.Point(938, 49);
            ultraPanel2.Name = "ultraPanel2";
            ultraPanel2.Size = new System.Drawing.Size(2, 105);
            ultraPanel2.TabIndex = 702;
            // 
            // BtnCalendar
            // 
            appearance16.Image = resources.GetObject("appearance16.Image");
            BtnCalendar.Appearance = appearance16;
            BtnCalendar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            BtnCalendar.Location = new System.Drawing.Point(721, 34);
            BtnCalendar.Margin = new System.Windows.Forms.Padding(0);
            BtnCalendar.Name = "BtnCalendar";
            BtnCalendar.Size = new System.Drawing.Size(25, 23);
            BtnCalendar.TabIndex = 80;
            BtnCalendar.Click += new System.EventHandler(BtnCalendar_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(406, 39);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(43, 13);
            label3.TabIndex = 699;
            label3.Text = "Periode";
            // 
            // dtpToDate
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            dtpToDate.Appearance = appearance17;
            dtpToDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            dtpToDate.BackColor = System.Drawing.Color.White;
            dtpToDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            dtpToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpToDate.Location = new System.Drawing.Point(622, 34);
            dtpToDate.Name = "dtpToDate";
            dtpToDate.NullText = "00-00-0000";
            dtpToDate.Size = new System.Drawing.Size(96, 23);
            dtpToDate.TabIndex = 70;
            dtpToDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            dtpToDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            dtpToDate.Click += new System.EventHandler(DateTime_on_Enter);
            dtpToDate.Enter += new System.EventHandler(DateTime_on_Enter);
            dtpToDate.Leave += new System.EventHandler(Fill_rest_date);
            // 
            // dtpFromDate
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            dtpFromDate.Appearance = appearance18;
            dtpFromDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            dtpFromDate.BackColor = System.Drawing.Color.White;
            dtpFromDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            dtpFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpFromDate.Location = new System.Drawing.Point(512, 34);
            dtpFromDate.Name = "dtpFromDate";
            dtpFromDate.NullText = "00-00-0000";
            dtpFromDate.Size = new System.Drawing.Size(96, 23);
            dtpFromDate.TabIndex = 60;
            dtpFromDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            dtpFromDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            dtpFromDate.Click += new System.EventHandler(DateTime_on_Enter);
            dtpFromDate.Enter += new System.EventHandler(DateTime_on_Enter);
            dtpFromDate.Leave += new System.EventHandler(Fill_rest_date);
            // 
            // BtnLoadData
            // 
            appearance19.StyleResourceName = "btn_blue_120_40";
            BtnLoadData.Appearance = appearance19;
            BtnLoadData.Enabled = false;
            BtnLoadData.Location = new System.Drawing.Point(796, 113);
            BtnLoadData.Name = "BtnLoadData";
            BtnLoadData.Padding = new System.Drawing.Size(3, 0);
            BtnLoadData.ShowOutline = false;
            BtnLoadData.Size = new System.Drawing.Size(120, 40);
            BtnLoadData.TabIndex = 695;
            BtnLoadData.Text = "Indlæs";
            BtnLoadData.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            BtnLoadData.Click += new System.EventHandler(BtnLoadData_Click);
            // 
            // BtnLocateFile
            // 
            appearance20.Image = global::Landaro.Bank.Properties.Resources.Add;
            appearance20.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance20.ImageVAlign = Infragistics.Win.VAlign.Middle;
            BtnLocateFile.Appearance = appearance20;
            BtnLocateFile.Location = new System.Drawing.Point(337, 63);
            BtnLocateFile.Name = "BtnLocateFile";
            BtnLocateFile.ShowOutline = false;
            BtnLocateFile.Size = new System.Drawing.Size(21, 21);
            BtnLocateFile.TabIndex = 688;
            BtnLocateFile.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            BtnLocateFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            BtnLocateFile.Click += new System.EventHandler(BtnLocateFile_Click);
            // 
            // BtnSaveSettings
            // 
            appearance21.StyleResourceName = "btn_yellow_120_40";
            BtnSaveSettings.Appearance = appearance21;
            BtnSaveSettings.Enabled = false;
            BtnSaveSettings.Location = new System.Drawing.Point(796, 49);
            BtnSaveSettings.Name = "BtnSaveSettings";
            BtnSaveSettings.Padding = new System.Drawing.Size(3, 0);
            BtnSaveSettings.ShowOutline = false;
            BtnSaveSettings.Size = new System.Drawing.Size(120, 40);
            BtnSaveSettings.TabIndex = 50;
            BtnSaveSettings.Text = "Gem opsætning";
            BtnSaveSettings.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            BtnSaveSettings.Click += new System.EventHandler(BtnSaveSettings_Click);
            // 
            // CbBankAcounts
            // 
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            CbBankAcounts.DisplayLayout.Appearance = appearance22;
            CbBankAcounts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            CbBankAcounts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            CbBankAcounts.DisplayLayout.GroupByBox.Appearance = appearance23;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            CbBankAcounts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance24;
            CbBankAcounts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance25.BackColor2 = System.Drawing.SystemColors.Control;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            CbBankAcounts.DisplayLayout.GroupByBox.PromptAppearance = appearance25;
            CbBankAcounts.DisplayLayout.MaxColScrollRegions = 1;
            CbBankAcounts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            CbBankAcounts.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            CbBankAcounts.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            CbBankAcounts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            CbBankAcounts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            CbBankAcounts.DisplayLayout.Override.CardAreaAppearance = appearance28;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            CbBankAcounts.DisplayLayout.Override.CellAppearance = appearance29;
            CbBankAcounts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            CbBankAcounts.DisplayLayout.Override.CellPadding = 0;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            CbBankAcounts.DisplayLayout.Override.GroupByRowAppearance = appearance30;
            appearance31.TextHAlignAsString = "Left";
            CbBankAcounts.DisplayLayout.Override.HeaderAppearance = appearance31;
            CbBankAcounts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            CbBankAcounts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            CbBankAcounts.DisplayLayout.Override.RowAppearance = appearance32;
            CbBankAcounts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            CbBankAcounts.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            CbBankAcounts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            CbBankAcounts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            CbBankAcounts.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            CbBankAcounts.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            CbBankAcounts.Location = new System.Drawing.Point(512, 63);
            CbBankAcounts.Name = "CbBankAcounts";
            CbBankAcounts.Size = new System.Drawing.Size(96, 22);
            CbBankAcounts.TabIndex = 40;
            CbBankAcounts.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(CbAcounts_InitializeLayout);
            CbBankAcounts.ValueChanged += new System.EventHandler(CbAcounts_ValueChanged);
            CbBankAcounts.KeyDown += new System.Windows.Forms.KeyEventHandler(CbAcounts_KeyDown);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(406, 68);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(102, 13);
            label1.TabIndex = 685;
            label1.Text = "Bankkonto (F5-Søg)";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = global::Landaro.Bank.Properties.Resources.Orange_20x20_3;
            pictureBox1.Location = new System.Drawing.Point(765, 25);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(20, 20);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 679;
            pictureBox1.TabStop = false;
            // 
            // ultraPanel1
            // 
            appearance34.StyleResourceName = "DefaultLineSeparator";
            ultraPanel1.Appearance = appearance34;
            ultraPanel1.Location = new System.Drawing.Point(765, 49);
            ultraPanel1.Name = "ultraPanel1";
            ultraPanel1.Size = new System.Drawing.Size(2, 105);
            ultraPanel1.TabIndex = 682;
            // 
            // BtnShowFile
            // 
            appearance35.StyleResourceName = "btn_blue_120_40";
            BtnShowFile.Appearance = appearance35;
            BtnShowFile.Location = new System.Drawing.Point(1358, 49);
            BtnShowFile.Name = "BtnShowFile";
            BtnShowFile.Padding = new System.Drawing.Size(3, 0);
            BtnShowFile.ShowOutline = false;
            BtnShowFile.Size = new System.Drawing.Size(120, 40);
            BtnShowFile.TabIndex = 90;
            BtnShowFile.Text = "Vis filen";
            BtnShowFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            BtnShowFile.Visible = false;
            BtnShowFile.Click += new System.EventHandler(BtnShowFile_Click);
            // 
            // ultraPanel4
            // 
            appearance36.StyleResourceName = "DefaultLineSeparator";
            ultraPanel4.Appearance = appearance36;
            ultraPanel4.Location = new System.Drawing.Point(376, 49);
            ultraPanel4.Name = "ultraPanel4";
            ultraPanel4.Size = new System.Drawing.Size(2, 105);
            ultraPanel4.TabIndex = 681;
            // 
            // pictureBox9
            // 
            pictureBox9.Image = global::Landaro.Bank.Properties.Resources.Orange_20x20_2;
            pictureBox9.Location = new System.Drawing.Point(376, 25);
            pictureBox9.Name = "pictureBox9";
            pictureBox9.Size = new System.Drawing.Size(20, 20);
            pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox9.TabIndex = 680;
            pictureBox9.TabStop = false;
            // 
            // ultraPanel3
            // 
            appearance37.StyleResourceName = "DefaultLineSeparator";
            ultraPanel3.Appearance = appearance37;
            ultraPanel3.Location = new System.Drawing.Point(6, 49);
            ultraPanel3.Name = "ultraPanel3";
            ultraPanel3.Size = new System.Drawing.Size(2, 105);
            ultraPanel3.TabIndex = 672;
            // 
            // pictureBox6
            // 
            pictureBox6.Image = global::Landaro.Bank.Properties.Resources.Orange_20x20_1;
            pictureBox6.Location = new System.Drawing.Point(6, 25);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new System.Drawing.Size(20, 20);
            pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox6.TabIndex = 671;
            pictureBox6.TabStop = false;
            // 
            // CbImpoertProfile
            // 
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            CbImpoertProfile.DisplayLayout.Appearance = appearance38;
            CbImpoertProfile.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            CbImpoertProfile.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            CbImpoertProfile.DisplayLayout.GroupByBox.Appearance = appearance39;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            CbImpoertProfile.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
            CbImpoertProfile.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            CbImpoertProfile.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            CbImpoertProfile.DisplayLayout.MaxColScrollRegions = 1;
            CbImpoertProfile.DisplayLayout.MaxRowScrollRegions = 1;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            CbImpoertProfile.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            CbImpoertProfile.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            CbImpoertProfile.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            CbImpoertProfile.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            CbImpoertProfile.DisplayLayout.Override.CardAreaAppearance = appearance44;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            appearance45.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            CbImpoertProfile.DisplayLayout.Override.CellAppearance = appearance45;
            CbImpoertProfile.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            CbImpoertProfile.DisplayLayout.Override.CellPadding = 0;
            appearance46.BackColor = System.Drawing.SystemColors.Control;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            CbImpoertProfile.DisplayLayout.Override.GroupByRowAppearance = appearance46;
            appearance47.TextHAlignAsString = "Left";
            CbImpoertProfile.DisplayLayout.Override.HeaderAppearance = appearance47;
            CbImpoertProfile.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            CbImpoertProfile.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            CbImpoertProfile.DisplayLayout.Override.RowAppearance = appearance48;
            CbImpoertProfile.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ControlLight;
            CbImpoertProfile.DisplayLayout.Override.TemplateAddRowAppearance = appearance49;
            CbImpoertProfile.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            CbImpoertProfile.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            CbImpoertProfile.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            CbImpoertProfile.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            CbImpoertProfile.Location = new System.Drawing.Point(132, 34);
            CbImpoertProfile.Name = "CbImpoertProfile";
            CbImpoertProfile.Size = new System.Drawing.Size(226, 22);
            CbImpoertProfile.TabIndex = 10;
            CbImpoertProfile.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(CbImpoertProfile_InitializeLayout);
            CbImpoertProfile.ValueChanged += new System.EventHandler(CbImpoertProfile_ValueChanged);
            // 
            // ultraLabel1
            // 
            ultraLabel1.AutoSize = true;
            ultraLabel1.Location = new System.Drawing.Point(34, 66);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(62, 14);
            ultraLabel1.TabIndex = 649;
            ultraLabel1.Text = "Fil til import";
            // 
            // tbFileName
            // 
            tbFileName.Location = new System.Drawing.Point(132, 63);
            tbFileName.Name = "tbFileName";
            tbFileName.Size = new System.Drawing.Size(199, 21);
            tbFileName.TabIndex = 20;
            tbFileName.ValueChanged += new System.EventHandler(tbFileName_ValueChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(610, 40);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(10, 13);
            label2.TabIndex = 700;
            label2.Text = "-";
            // 
            // ultraTabPageControl2
            // 
            ultraTabPageControl2.Controls.Add(tableLayoutPanel1);
            ultraTabPageControl2.Controls.Add(ultraGroupBox2);
            ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl2.Name = "ultraTabPageControl2";
            ultraTabPageControl2.Size = new System.Drawing.Size(1764, 687);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(ultraPanel18, 0, 1);
            tableLayoutPanel1.Controls.Add(ultraPanel19, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 149);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1764, 538);
            tableLayoutPanel1.TabIndex = 647;
            // 
            // ultraPanel18
            // 
            ultraPanel18.ClientArea.Controls.Add(GridJournal);
            ultraPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraPanel18.Location = new System.Drawing.Point(3, 33);
            ultraPanel18.Name = "ultraPanel18";
            ultraPanel18.Size = new System.Drawing.Size(1758, 502);
            ultraPanel18.TabIndex = 646;
            // 
            // GridJournal
            // 
            GridJournal.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            GridJournal.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridJournal.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            GridJournal.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridJournal.DisplayLayout.GroupByBox.Hidden = true;
            GridJournal.DisplayLayout.MaxColScrollRegions = 1;
            GridJournal.DisplayLayout.MaxRowScrollRegions = 1;
            GridJournal.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            GridJournal.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            GridJournal.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            GridJournal.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            GridJournal.DisplayLayout.Override.CellPadding = 0;
            GridJournal.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            GridJournal.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            GridJournal.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            GridJournal.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            GridJournal.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            GridJournal.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            GridJournal.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            GridJournal.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            GridJournal.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            GridJournal.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            GridJournal.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            GridJournal.DisplayLayout.UseFixedHeaders = true;
            GridJournal.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            GridJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            GridJournal.Location = new System.Drawing.Point(0, 0);
            GridJournal.Name = "GridJournal";
            GridJournal.Size = new System.Drawing.Size(1758, 502);
            GridJournal.TabIndex = 645;
            GridJournal.Text = "ultraGrid2";
            GridJournal.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(GridJournal_ClickCell);
            GridJournal.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(GridJournal_BeforeColumnChooserDisplayed);
            // 
            // ultraPanel19
            // 
            ultraPanel19.ClientArea.Controls.Add(ultraLabel8);
            ultraPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraPanel19.Location = new System.Drawing.Point(3, 3);
            ultraPanel19.Name = "ultraPanel19";
            ultraPanel19.Size = new System.Drawing.Size(1758, 24);
            ultraPanel19.TabIndex = 0;
            // 
            // ultraLabel8
            // 
            appearance50.TextVAlignAsString = "Middle";
            ultraLabel8.Appearance = appearance50;
            ultraLabel8.AutoSize = true;
            ultraLabel8.Dock = System.Windows.Forms.DockStyle.Left;
            ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ultraLabel8.Location = new System.Drawing.Point(0, 0);
            ultraLabel8.Name = "ultraLabel8";
            ultraLabel8.Size = new System.Drawing.Size(87, 24);
            ultraLabel8.TabIndex = 0;
            ultraLabel8.Text = "Kassekladde";
            // 
            // ultraGroupBox2
            // 
            ultraGroupBox2.Controls.Add(ultraPanel13);
            ultraGroupBox2.Controls.Add(ultraPanel14);
            ultraGroupBox2.Controls.Add(ultraPanel12);
            ultraGroupBox2.Controls.Add(ultraPanel9);
            ultraGroupBox2.Controls.Add(buUnmarkAllFrom);
            ultraGroupBox2.Controls.Add(buMarkAllFrom);
            ultraGroupBox2.Controls.Add(BtnSelectInPeriod);
            ultraGroupBox2.Controls.Add(pictureBox5);
            ultraGroupBox2.Controls.Add(BtnShowJounalLines);
            ultraGroupBox2.Controls.Add(label4);
            ultraGroupBox2.Controls.Add(CbJournal);
            ultraGroupBox2.Controls.Add(BtnGoToReconcile);
            ultraGroupBox2.Controls.Add(BtnSaveSettings02_Click);
            ultraGroupBox2.Controls.Add(CbJournalForcedZeroVat);
            ultraGroupBox2.Controls.Add(CbJournalAccount);
            ultraGroupBox2.Controls.Add(label18);
            ultraGroupBox2.Controls.Add(CbxJournalChangeSign);
            ultraGroupBox2.Controls.Add(BtnCreateJournal);
            ultraGroupBox2.Controls.Add(pictureBox10);
            ultraGroupBox2.Controls.Add(pictureBox11);
            ultraGroupBox2.Controls.Add(pictureBox12);
            ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            ultraGroupBox2.Name = "ultraGroupBox2";
            ultraGroupBox2.Size = new System.Drawing.Size(1764, 149);
            ultraGroupBox2.TabIndex = 646;
            ultraGroupBox2.Text = "Kassekladde";
            // 
            // ultraPanel13
            // 
            appearance51.StyleResourceName = "DefaultLineSeparator";
            ultraPanel13.Appearance = appearance51;
            ultraPanel13.Location = new System.Drawing.Point(262, 49);
            ultraPanel13.Name = "ultraPanel13";
            ultraPanel13.Size = new System.Drawing.Size(2, 92);
            ultraPanel13.TabIndex = 1073;
            // 
            // ultraPanel14
            // 
            appearance52.StyleResourceName = "DefaultLineSeparator";
            ultraPanel14.Appearance = appearance52;
            ultraPanel14.Location = new System.Drawing.Point(447, 49);
            ultraPanel14.Name = "ultraPanel14";
            ultraPanel14.Size = new System.Drawing.Size(2, 92);
            ultraPanel14.TabIndex = 1073;
            // 
            // ultraPanel12
            // 
            appearance53.StyleResourceName = "DefaultLineSeparator";
            ultraPanel12.Appearance = appearance53;
            ultraPanel12.Location = new System.Drawing.Point(620, 49);
            ultraPanel12.Name = "ultraPanel12";
            ultraPanel12.Size = new System.Drawing.Size(2, 92);
            ultraPanel12.TabIndex = 1073;
            // 
            // ultraPanel9
            // 
            appearance54.StyleResourceName = "DefaultLineSeparator";
            ultraPanel9.Appearance = appearance54;
            ultraPanel9.Location = new System.Drawing.Point(6, 49);
            ultraPanel9.Name = "ultraPanel9";
            ultraPanel9.Size = new System.Drawing.Size(2, 92);
            ultraPanel9.TabIndex = 1072;
            // 
            // buUnmarkAllFrom
            // 
            appearance55.Image = resources.GetObject("appearance55.Image");
            buUnmarkAllFrom.Appearance = appearance55;
            buUnmarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            buUnmarkAllFrom.Location = new System.Drawing.Point(537, 49);
            buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            buUnmarkAllFrom.ShowOutline = false;
            buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            buUnmarkAllFrom.TabIndex = 1071;
            buUnmarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            buUnmarkAllFrom.Click += new System.EventHandler(buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            appearance56.Image = resources.GetObject("appearance56.Image");
            buMarkAllFrom.Appearance = appearance56;
            buMarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            buMarkAllFrom.Location = new System.Drawing.Point(501, 49);
            buMarkAllFrom.Name = "buMarkAllFrom";
            buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            buMarkAllFrom.ShowOutline = false;
            buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            buMarkAllFrom.TabIndex = 1070;
            buMarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            buMarkAllFrom.Click += new System.EventHandler(buMarkAllFrom_Click);
            // 
            // BtnSelectInPeriod
            // 
            appearance57.StyleResourceName = "btn_blue_120_40";
            BtnSelectInPeriod.Appearance = appearance57;
            BtnSelectInPeriod.Location = new System.Drawing.Point(473, 91);
            BtnSelectInPeriod.Name = "BtnSelectInPeriod";
            BtnSelectInPeriod.Padding = new System.Drawing.Size(3, 0);
            BtnSelectInPeriod.ShowOutline = false;
            BtnSelectInPeriod.Size = new System.Drawing.Size(120, 40);
            BtnSelectInPeriod.TabIndex = 1069;
            BtnSelectInPeriod.Text = "Vælg i en periode";
            BtnSelectInPeriod.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            BtnSelectInPeriod.Click += new System.EventHandler(BtnSelectInPeriod_Click);
            // 
            // pictureBox5
            // 
            pictureBox5.Image = global::Landaro.Bank.Properties.Resources.Orange_20x20_4;
            pictureBox5.Location = new System.Drawing.Point(620, 25);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new System.Drawing.Size(20, 20);
            pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox5.TabIndex = 1067;
            pictureBox5.TabStop = false;
            // 
            // BtnShowJounalLines
            // 
            appearance58.StyleResourceName = "btn_blue_120_40";
            BtnShowJounalLines.Appearance = appearance58;
            BtnShowJounalLines.Location = new System.Drawing.Point(303, 91);
            BtnShowJounalLines.Name = "BtnShowJounalLines";
            BtnShowJounalLines.Padding = new System.Drawing.Size(3, 0);
            BtnShowJounalLines.ShowOutline = false;
            BtnShowJounalLines.Size = new System.Drawing.Size(120, 40);
            BtnShowJounalLines.TabIndex = 1066;
            BtnShowJounalLines.Text = "Vis kladde";
            BtnShowJounalLines.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            BtnShowJounalLines.Click += new System.EventHandler(BtnShowJounalLines_Click);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(31, 38);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(68, 13);
            label4.TabIndex = 669;
            label4.Text = "Kassekladde";
            // 
            // CbJournal
            // 
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            CbJournal.DisplayLayout.Appearance = appearance59;
            CbJournal.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            CbJournal.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance60.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance60.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance60.BorderColor = System.Drawing.SystemColors.Window;
            CbJournal.DisplayLayout.GroupByBox.Appearance = appearance60;
            appearance61.ForeColor = System.Drawing.SystemColors.GrayText;
            CbJournal.DisplayLayout.GroupByBox.BandLabelAppearance = appearance61;
            CbJournal.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance62.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance62.BackColor2 = System.Drawing.SystemColors.Control;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance62.ForeColor = System.Drawing.SystemColors.GrayText;
            CbJournal.DisplayLayout.GroupByBox.PromptAppearance = appearance62;
            CbJournal.DisplayLayout.MaxColScrollRegions = 1;
            CbJournal.DisplayLayout.MaxRowScrollRegions = 1;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.ForeColor = System.Drawing.SystemColors.ControlText;
            CbJournal.DisplayLayout.Override.ActiveCellAppearance = appearance63;
            appearance64.BackColor = System.Drawing.SystemColors.Highlight;
            appearance64.ForeColor = System.Drawing.SystemColors.HighlightText;
            CbJournal.DisplayLayout.Override.ActiveRowAppearance = appearance64;
            CbJournal.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            CbJournal.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            CbJournal.DisplayLayout.Override.CardAreaAppearance = appearance65;
            appearance66.BorderColor = System.Drawing.Color.Silver;
            appearance66.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            CbJournal.DisplayLayout.Override.CellAppearance = appearance66;
            CbJournal.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            CbJournal.DisplayLayout.Override.CellPadding = 0;
            appearance67.BackColor = System.Drawing.SystemColors.Control;
            appearance67.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance67.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance67.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance67.BorderColor = System.Drawing.SystemColors.Window;
            CbJournal.DisplayLayout.Override.GroupByRowAppearance = appearance67;
            appearance68.TextHAlignAsString = "Left";
            CbJournal.DisplayLayout.Override.HeaderAppearance = appearance68;
            CbJournal.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            CbJournal.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance69.BackColor = System.Drawing.SystemColors.Window;
            appearance69.BorderColor = System.Drawing.Color.Silver;
            CbJournal.DisplayLayout.Override.RowAppearance = appearance69;
            CbJournal.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance70.BackColor = System.Drawing.SystemColors.ControlLight;
            CbJournal.DisplayLayout.Override.TemplateAddRowAppearance = appearance70;
            CbJournal.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            CbJournal.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            CbJournal.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            CbJournal.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            CbJournal.Location = new System.Drawing.Point(105, 35);
            CbJournal.Name = "CbJournal";
            CbJournal.Size = new System.Drawing.Size(135, 22);
            CbJournal.TabIndex = 30;
            CbJournal.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(CbJournals_InitializeLayout);
            CbJournal.ValueChanged += new System.EventHandler(CbJournals_ValueChanged);
            // 
            // BtnGoToReconcile
            // 
            appearance71.StyleResourceName = "btn_blue_120_40";
            BtnGoToReconcile.Appearance = appearance71;
            BtnGoToReconcile.Location = new System.Drawing.Point(648, 36);
            BtnGoToReconcile.Name = "BtnGoToReconcile";
            BtnGoToReconcile.Padding = new System.Drawing.Size(3, 0);
            BtnGoToReconcile.ShowOutline = false;
            BtnGoToReconcile.Size = new System.Drawing.Size(120, 40);
            BtnGoToReconcile.TabIndex = 1065;
            BtnGoToReconcile.Text = "Gå til afstemning";
            BtnGoToReconcile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            BtnGoToReconcile.Click += new System.EventHandler(BtnGoToReconcile_Click);
            // 
            // BtnSaveSettings02_Click
            // 
            appearance72.StyleResourceName = "btn_yellow_120_40";
            BtnSaveSettings02_Click.Appearance = appearance72;
            BtnSaveSettings02_Click.Location = new System.Drawing.Point(303, 36);
            BtnSaveSettings02_Click.Name = "BtnSaveSettings02_Click";
            BtnSaveSettings02_Click.Padding = new System.Drawing.Size(3, 0);
            BtnSaveSettings02_Click.ShowOutline = false;
            BtnSaveSettings02_Click.Size = new System.Drawing.Size(120, 40);
            BtnSaveSettings02_Click.TabIndex = 1064;
            BtnSaveSettings02_Click.Text = "Gem opsætning";
            BtnSaveSettings02_Click.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            BtnSaveSettings02_Click.Click += new System.EventHandler(BtnSaveSettings_Click);
            // 
            // CbJournalForcedZeroVat
            // 
            CbJournalForcedZeroVat.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CbJournalForcedZeroVat.Location = new System.Drawing.Point(34, 91);
            CbJournalForcedZeroVat.Name = "CbJournalForcedZeroVat";
            CbJournalForcedZeroVat.Size = new System.Drawing.Size(206, 20);
            CbJournalForcedZeroVat.TabIndex = 1063;
            CbJournalForcedZeroVat.Text = "Set alle linjer til momsfri";
            // 
            // CbJournalAccount
            // 
            appearance73.BackColor = System.Drawing.Color.White;
            CbJournalAccount.Appearance = appearance73;
            appearance74.BackColor = System.Drawing.SystemColors.Window;
            appearance74.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            CbJournalAccount.DisplayLayout.Appearance = appearance74;
            CbJournalAccount.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            CbJournalAccount.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance75.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance75.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance75.BorderColor = System.Drawing.SystemColors.Window;
            CbJournalAccount.DisplayLayout.GroupByBox.Appearance = appearance75;
            appearance76.ForeColor = System.Drawing.SystemColors.GrayText;
            CbJournalAccount.DisplayLayout.GroupByBox.BandLabelAppearance = appearance76;
            CbJournalAccount.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance77.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance77.BackColor2 = System.Drawing.SystemColors.Control;
            appearance77.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance77.ForeColor = System.Drawing.SystemColors.GrayText;
            CbJournalAccount.DisplayLayout.GroupByBox.PromptAppearance = appearance77;
            CbJournalAccount.DisplayLayout.MaxColScrollRegions = 1;
            CbJournalAccount.DisplayLayout.MaxRowScrollRegions = 1;
            appearance78.BackColor = System.Drawing.SystemColors.Window;
            appearance78.ForeColor = System.Drawing.SystemColors.ControlText;
            CbJournalAccount.DisplayLayout.Override.ActiveCellAppearance = appearance78;
            appearance79.BackColor = System.Drawing.SystemColors.Highlight;
            appearance79.ForeColor = System.Drawing.SystemColors.HighlightText;
            CbJournalAccount.DisplayLayout.Override.ActiveRowAppearance = appearance79;
            CbJournalAccount.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            CbJournalAccount.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance80.BackColor = System.Drawing.SystemColors.Window;
            CbJournalAccount.DisplayLayout.Override.CardAreaAppearance = appearance80;
            appearance81.BorderColor = System.Drawing.Color.Silver;
            appearance81.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            CbJournalAccount.DisplayLayout.Override.CellAppearance = appearance81;
            CbJournalAccount.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            CbJournalAccount.DisplayLayout.Override.CellPadding = 0;
            appearance82.BackColor = System.Drawing.SystemColors.Control;
            appearance82.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance82.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance82.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance82.BorderColor = System.Drawing.SystemColors.Window;
            CbJournalAccount.DisplayLayout.Override.GroupByRowAppearance = appearance82;
            appearance83.TextHAlignAsString = "Left";
            CbJournalAccount.DisplayLayout.Override.HeaderAppearance = appearance83;
            CbJournalAccount.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            CbJournalAccount.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance84.BackColor = System.Drawing.SystemColors.Window;
            appearance84.BorderColor = System.Drawing.Color.Silver;
            CbJournalAccount.DisplayLayout.Override.RowAppearance = appearance84;
            CbJournalAccount.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance85.BackColor = System.Drawing.SystemColors.ControlLight;
            CbJournalAccount.DisplayLayout.Override.TemplateAddRowAppearance = appearance85;
            CbJournalAccount.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            CbJournalAccount.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            CbJournalAccount.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            CbJournalAccount.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            CbJournalAccount.Location = new System.Drawing.Point(105, 63);
            CbJournalAccount.Name = "CbJournalAccount";
            CbJournalAccount.Size = new System.Drawing.Size(135, 22);
            CbJournalAccount.TabIndex = 1056;
            CbJournalAccount.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(CbAcounts_InitializeLayout);
            CbJournalAccount.ValueChanged += new System.EventHandler(CbAcounts_ValueChanged);
            CbJournalAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(CbAcounts_KeyDown);
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(31, 67);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(78, 13);
            label18.TabIndex = 1061;
            label18.Text = "Konto (F5-Søg)";
            // 
            // CbxJournalChangeSign
            // 
            CbxJournalChangeSign.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CbxJournalChangeSign.Location = new System.Drawing.Point(34, 118);
            CbxJournalChangeSign.Name = "CbxJournalChangeSign";
            CbxJournalChangeSign.Size = new System.Drawing.Size(206, 20);
            CbxJournalChangeSign.TabIndex = 1059;
            CbxJournalChangeSign.Text = "Skift fortegn på beløb";
            // 
            // BtnCreateJournal
            // 
            appearance86.StyleResourceName = "btn_green_120_40";
            BtnCreateJournal.Appearance = appearance86;
            BtnCreateJournal.Enabled = false;
            BtnCreateJournal.Location = new System.Drawing.Point(648, 91);
            BtnCreateJournal.Name = "BtnCreateJournal";
            BtnCreateJournal.Padding = new System.Drawing.Size(3, 0);
            BtnCreateJournal.ShowOutline = false;
            BtnCreateJournal.Size = new System.Drawing.Size(120, 40);
            BtnCreateJournal.TabIndex = 1045;
            BtnCreateJournal.Text = "Opret kladde";
            BtnCreateJournal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            BtnCreateJournal.Click += new System.EventHandler(BtnCreateJournal_Click);
            // 
            // pictureBox10
            // 
            pictureBox10.Image = global::Landaro.Bank.Properties.Resources.Orange_20x20_3;
            pictureBox10.Location = new System.Drawing.Point(447, 25);
            pictureBox10.Name = "pictureBox10";
            pictureBox10.Size = new System.Drawing.Size(20, 20);
            pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox10.TabIndex = 679;
            pictureBox10.TabStop = false;
            // 
            // pictureBox11
            // 
            pictureBox11.Image = global::Landaro.Bank.Properties.Resources.Orange_20x20_2;
            pictureBox11.Location = new System.Drawing.Point(262, 25);
            pictureBox11.Name = "pictureBox11";
            pictureBox11.Size = new System.Drawing.Size(20, 20);
            pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox11.TabIndex = 680;
            pictureBox11.TabStop = false;
            // 
            // pictureBox12
            // 
            pictureBox12.Image = global::Landaro.Bank.Properties.Resources.Orange_20x20_1;
            pictureBox12.Location = new System.Drawing.Point(6, 25);
            pictureBox12.Name = "pictureBox12";
            pictureBox12.Size = new System.Drawing.Size(20, 20);
            pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox12.TabIndex = 671;
            pictureBox12.TabStop = false;
            // 
            // BankReconciliation_Fill_Panel
            // 
            BankReconciliation_Fill_Panel.ClientArea.Controls.Add(TcGrids);
            BankReconciliation_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            BankReconciliation_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            BankReconciliation_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            BankReconciliation_Fill_Panel.Name = "BankReconciliation_Fill_Panel";
            BankReconciliation_Fill_Panel.Size = new System.Drawing.Size(1764, 687);
            BankReconciliation_Fill_Panel.TabIndex = 0;
            // 
            // TcGrids
            // 
            TcGrids.Controls.Add(ultraTabSharedControlsPage1);
            TcGrids.Controls.Add(ultraTabPageControl1);
            TcGrids.Controls.Add(ultraTabPageControl2);
            TcGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            TcGrids.Location = new System.Drawing.Point(0, 0);
            TcGrids.Name = "TcGrids";
            TcGrids.SharedControlsPage = ultraTabSharedControlsPage1;
            TcGrids.Size = new System.Drawing.Size(1764, 687);
            TcGrids.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.StateButtons;
            TcGrids.TabIndex = 646;
            ultraTab1.TabPage = ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = ultraTabPageControl2;
            ultraTab2.Text = "tab2";
            TcGrids.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1764, 687);
            // 
            // ultraToolTipManager1
            // 
            ultraToolTipManager1.ContainingControl = this;
            // 
            // BankReconciliation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1764, 687);
            this.Controls.Add(BankReconciliation_Fill_Panel);
            this.Name = "BankReconciliation";
            this.Text = "Vareimport (Leverandør)";
            this.Load += new System.EventHandler(BankReconciliation_Load);
            this.Shown += new System.EventHandler(BankReconciliation_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(BankReconciliation_KeyDown);
            ultraTabPageControl1.ResumeLayout(false);
            TableLayoutPanel.ResumeLayout(false);
            PnlRight04.ClientArea.ResumeLayout(false);
            PnlRight04.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(GridFileSelected)).EndInit();
            PnlLeft04.ClientArea.ResumeLayout(false);
            PnlLeft04.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(GridSystemSelected)).EndInit();
            PnlRight03.ClientArea.ResumeLayout(false);
            PnlRight03.ClientArea.PerformLayout();
            PnlRight03.ResumeLayout(false);
            PnlLeft03.ClientArea.ResumeLayout(false);
            PnlLeft03.ClientArea.PerformLayout();
            PnlLeft03.ResumeLayout(false);
            PnlRight02.ClientArea.ResumeLayout(false);
            PnlRight02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(GridFileList)).EndInit();
            PnlLeft02.ClientArea.ResumeLayout(false);
            PnlLeft02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(GridSystemList)).EndInit();
            PnlLeft01.ClientArea.ResumeLayout(false);
            PnlLeft01.ClientArea.PerformLayout();
            PnlLeft01.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(RdoGridFilterSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RdoGroupSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RdoGridFilterNotSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RdoGridFilterReconcile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RdoGroupReconcile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RdoGridFilterOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RdoGridFilterAll)).EndInit();
            PnlRight01.ClientArea.ResumeLayout(false);
            PnlRight01.ClientArea.PerformLayout();
            PnlRight01.ResumeLayout(false);
            ultraPanel8.ClientArea.ResumeLayout(false);
            ultraPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox1)).EndInit();
            ultraGroupBox1.ResumeLayout(false);
            ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(TbxTotalSelectedSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxFileSelectedSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxSystemSelectedSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).EndInit();
            ultraPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(CbxCheckText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbxCheckDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbxChangeSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
            ultraPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(TbxDaySpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox4)).EndInit();
            ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dtpToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtpFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbBankAcounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ultraPanel1.ResumeLayout(false);
            ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBox9)).EndInit();
            ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbImpoertProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbFileName)).EndInit();
            ultraTabPageControl2.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ultraPanel18.ClientArea.ResumeLayout(false);
            ultraPanel18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(GridJournal)).EndInit();
            ultraPanel19.ClientArea.ResumeLayout(false);
            ultraPanel19.ClientArea.PerformLayout();
            ultraPanel19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox2)).EndInit();
            ultraGroupBox2.ResumeLayout(false);
            ultraGroupBox2.PerformLayout();
            ultraPanel13.ResumeLayout(false);
            ultraPanel14.ResumeLayout(false);
            ultraPanel12.ResumeLayout(false);
            ultraPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbJournal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbJournalForcedZeroVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbJournalAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbxJournalChangeSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox12)).EndInit();
            BankReconciliation_Fill_Panel.ClientArea.ResumeLayout(false);
            BankReconciliation_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(TcGrids)).EndInit();
            TcGrids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(DesktopAlert_header)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
