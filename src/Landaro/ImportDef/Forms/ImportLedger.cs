/*
 * A Windows Forms screen that imports a file into a chosen journal ("kassekladde") using a saved
 * import profile. On load it fills shared tables and lists with the active company's currencies,
 * accounts, customers, suppliers, payment terms, journals and FinanceVoucher import profiles, and
 * binds the combos to them. Choosing a profile copies its stored settings into the controls. It
 * also replaces the FTP settings that later decide the file dialog's start folder and whether the
 * FTP sync button shows. The two show buttons both rebuild _dtFileData, then swap the grid's
 * layout and row handlers. One only displays the raw file, while the other builds journal lines
 * and enables BtnCreateLedger.
 */
using GlobalCacheAll;
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.GemDocuments;
using Landaro.Utilities.Loader;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using GemBox.Spreadsheet;
using Landaro.Parameters;
using Landaro.DAL.LedgerJournal_ClassLibrary;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.ImportDef.Forms
{
    public partial class ImportLedger : Form
    {
        LedgerJournal_Header kk_settings;

        private Infragistics.Win.Misc.UltraPanel ImportLedger_Fill_Panel;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridFileList;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFileName;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbImpoertProfile;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbOffsetAcounts;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxAvoidOffsetAcount;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbLedgers;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraButton BtnShowLedger;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton BtnShowFile;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private System.Windows.Forms.PictureBox pictureBox9;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxChangeSign;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbAcounts;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton BtnCreateLedger;
        private Infragistics.Win.Misc.UltraButton BtnSaveSettings;
        private Infragistics.Win.Misc.UltraButton BtnLocateFile;
        private Infragistics.Win.Misc.UltraButton BtnSyncFtp;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;
        private Infragistics.Win.Misc.UltraButton BtnDocFolder;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDocFolder;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbForcedZeroVat;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;

        List<LedgerJournal_Line> Insert_Items = new List<LedgerJournal_Line>();

        /// <summary>
        /// Filled by BuildFileData; BtnShowFile_Click binds it directly to GridFileList.
        /// </summary>
        DataTable _dtFileData = new DataTable();
        /// <summary>
        /// Has no columns until ImportLedger_Load adds VarNr, ErrorStatus and Date.
        /// </summary>
        DataTable _dtNotValFileLines = new DataTable();
        /// <summary>
        /// Holds the FinanceVoucher import definitions sorted by Name; CbImpoertProfile shows Name
        /// and returns Id.
        /// </summary>
        DataTable _dtImportDef = new DataTable();
        DataTable dt_Ledgers = new DataTable();
        /// <summary>
        /// Holds only the active company's rows with KontoType "Konto", ordered by account_no, and
        /// is shared by both account combos.
        /// </summary>
        DataTable dt_Accounts = new DataTable();
        DataTable dt_Currentcy = new DataTable();

        /// <summary>
        /// These four lists start empty, so if loading fails they stay empty rather than null.
        /// </summary>
        List<Debitor> CustomerList = new List<Debitor>();
        List<Landaro.Utilities.EF.Kreditor> SupplierList = new List<Landaro.Utilities.EF.Kreditor>();
        List<FinansKonti> AccountList = new List<FinansKonti>();
        List<BETALBET> PaymentTermsList = new List<BETALBET>();

        List<ColumnSettings> ColumnSettings_list = new List<ColumnSettings>();
        MemoryStream SettingStream = new MemoryStream();

        public WaitFormSmall _runWaitForm;
        private bool import_has_error = false;

        public FilProfileSettings _FileSettings = new FilProfileSettings();
        /// <summary>
        /// Read field by field in CbImpoertProfile_ValueChanged to fill the controls.
        /// </summary>
        LedgerSettings _LedgerSettings = new LedgerSettings();

        /// <summary>
        /// Until a profile is chosen this is a default instance, and BtnLocateFile_Click uses its
        /// Ftp_LocalFolder as the dialog's start folder.
        /// </summary>
        FtpSettings _FtpSettings = new FtpSettings();

        /// <summary>
        /// CbImpoertProfile_ValueChanged clears this while it writes profile values into the
        /// controls and sets it back when done.
        /// </summary>
        bool allow_BuildCustomSettings = true; //Vil allow building when changing combolist content or default settings

        FileInfo CurrentFile = null;

        private System.ComponentModel.IContainer components = null;

        public ImportLedger()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the controls must exist before their layout
            // can be styled.
            StyleLayout.InitializeControlsLayout(this.Controls);

            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;

            // Sets the language prefix on the shared GlobalCache instance, so it applies beyond
            // this form.
            GlobalCache.Instance.LanguagePriFix = "GB";
        }

        private void ImportLedger_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown sees keys before the focused control, so
            // ImportLedger_KeyDown can run shortcuts from any field.
            this.KeyPreview = true;

            Z.BulkOperations.LicenseManager.AddLicense("LICENSE_NAME", "LICENSE_KEY");

            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.TwoTone_DarkBlue;

            // The wait form is closed and disposed on both the success path and the catch path.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Loading.. [ Import (Kassekladde) ]..", 500);

            try
            {
                dt_Currentcy = ListConverter.ListConverter_ToDataTable<VALUTA>(InMemoryLists.Currencies(), "VALUTA");

                dt_Accounts = ListConverter.ListConverter_ToDataTable<FinansKonti>(InMemoryLists.FinancialAccounts().Where(w => w.Company == GlobalVar.ActiveId && w.KontoType == "Konto").OrderBy(ob => ob.account_no).ToList(), "Finanskonti");

                // Each query is materialised with ToList inside the using block, because the
                // context is disposed when the block ends.
                using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    CustomerList = db.Debitor.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    SupplierList = db.Kreditor.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                    AccountList = db.FinansKonti.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    PaymentTermsList = db.BETALBET.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                }

                //Kontoplan
                CbAcounts.DataSource = dt_Accounts;
                // Display and value are the same column, so CbAcounts.Value holds the shown
                // account number; _LedgerSettings.Acount is written straight into it.
                CbAcounts.DisplayMember = "KontoNr";
                CbAcounts.ValueMember = "KontoNr";

                CbOffsetAcounts.DataSource = dt_Accounts;
                CbOffsetAcounts.DisplayMember = "KontoNr";
                CbOffsetAcounts.ValueMember = "KontoNr";

                //Ledgers
                dt_Ledgers = DBKassekladderFunc.GetKladder();

                CbLedgers.DataSource = dt_Ledgers;
                CbLedgers.DisplayMember = "Kladdenavn";
                // The value member is id, so assigning _LedgerSettings.Ledger_Id selects the
                // matching journal row.
                CbLedgers.ValueMember = "id";

                _dtNotValFileLines.Columns.Add("VarNr", typeof(string));
                _dtNotValFileLines.Columns.Add("ErrorStatus", typeof(string));
                _dtNotValFileLines.Columns.Add("Date", typeof(DateTime));

                _dtImportDef = DBImportDefFunc.GetImportDefByType(ImportDefType.FinanceVoucher, "Name");

                //Importtype Dataconnection to code
                CbImpoertProfile.DataSource = _dtImportDef;
                CbImpoertProfile.DisplayMember = "Name";
                CbImpoertProfile.ValueMember = "Id";

                _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user, but the combos already bound before the
                // failure stay bound.
                LandaroMessageBox.Show("Error: " + ex.Message);
                _runWaitForm.SetLoaderText("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
        }

        private void ImportLedger_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the form name and pressed keys to the shared shortcut handler.
            shortcuts _shortcuts = new shortcuts();
            _shortcuts.name = this.Name;
            _shortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(_shortcuts);
        }

        private void BtnLocateFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfiledlg = new OpenFileDialog();
            openfiledlg.Title = @"Angiv sti og navn på import fil";
            openfiledlg.InitialDirectory = _FtpSettings.Ftp_LocalFolder;
            openfiledlg.FileName = "";
            // Only OK writes the path; cancelling keeps the previous text.
            if (openfiledlg.ShowDialog() == DialogResult.OK)
            {
                tbFileName.Text = openfiledlg.FileName;
            }
            openfiledlg.Dispose();
        }

        private void CbImpoertProfile_ValueChanged(object sender, EventArgs e)
        {
            // When the profile is cleared, only validation runs and the controls keep their
            // current values.
            if (CbImpoertProfile.ActiveRow == null) { ValidateAddedSettings(); return; }
            // Runs before any field of _LedgerSettings is copied into the controls.
            BuildCustomSettings(false);
            allow_BuildCustomSettings = false;
            //From Profile
            tbFileName.Value = _LedgerSettings.ImporFile;

            CbLedgers.Value = _LedgerSettings.Ledger_Id;
            CbAcounts.Value = _LedgerSettings.Acount;

            CbOffsetAcounts.Value = _LedgerSettings.OffsetAcount;
            CbxAvoidOffsetAcount.Checked = _LedgerSettings.AvoidOffsetAcount;

            CbxChangeSign.Checked = _LedgerSettings.ChangeSign;

            tbDocFolder.Value = _LedgerSettings.AttachedFileFolder;
            CbForcedZeroVat.Checked = _LedgerSettings.ForcedZeroVat;

            // Replacing this also changes which folder BtnLocateFile_Click opens next.
            _FtpSettings = _LedgerSettings.FtpSettings;

            // The sync button is visible only for profiles with Ftp_UseFtpImport set.
            if (_FtpSettings.Ftp_UseFtpImport)
            {
                BtnSyncFtp.Visible = true;
            }
            else BtnSyncFtp.Visible = false;

            // Validation and file-profile loading run after every control holds the profile's
            // values.
            ValidateAddedSettings();
            GetFilProfileSettings();

            allow_BuildCustomSettings = true;
        }

        /// <summary>
        /// Kan indlæse allerede importeret fil, indlæsning her, tilføjer ingen linjer til kassekladden
        /// eller opdaterer database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnShowFile_Click(object sender, EventArgs e)
        {
            // Removing a delegate that is not attached does nothing, so removing all three first
            // keeps repeated clicks from stacking handlers; only the file layout is attached
            // again.
            GridFileList.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(GridFileList_InitializeLayout_Ledger);
            GridFileList.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(GridFileList_InitializeLayout_File);
            GridFileList.InitializeRow -= new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(GridFileList_InitializeRow);
            GridFileList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(GridFileList_InitializeLayout_File);

            //If already imported
            BuildFileData();
            GridFileList.DataSource = _dtFileData;

            // This view only displays the file, so the journal cannot be created from it.
            BtnCreateLedger.Enabled = false;
        }

        /// <summary>
        /// indlæser fil og og opdaterer database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnShowLedger_Click(object sender, EventArgs e)
        {
            // Clearing the data source resets the grid, so the ledger layout is built fresh.
            GridFileList.DataSource = null; //Första gången det visas, så skall grid reset
            GridFileList.InitializeLayout -= new InitializeLayoutEventHandler(GridFileList_InitializeLayout_Ledger);
            GridFileList.InitializeLayout -= new InitializeLayoutEventHandler(GridFileList_InitializeLayout_File);
            GridFileList.InitializeRow -= new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(GridFileList_InitializeRow);
            GridFileList.InitializeLayout += new InitializeLayoutEventHandler(GridFileList_InitializeLayout_Ledger);
            // The row handler is attached only in the ledger view, not in the file view.
            GridFileList.InitializeRow += new InitializeRowEventHandler(GridFileList_InitializeRow);

            // Called with the active company before the file is read and the lines are built.
            finance_settings.set_settings(GlobalVar.ActiveId, 0);

            BuildFileData();

            // Runs after BuildFileData, which must fill _dtFileData first.
            BuildLineList(true);
            // Creating the journal is allowed only after lines have been built in this view.
            BtnCreateLedger.Enabled = true;
        }
    }
}
