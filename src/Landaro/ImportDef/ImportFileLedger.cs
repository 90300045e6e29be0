/*
 * Turns a delimited import file into journal lines for a chosen journal, shows them for review,
 * and then writes them to the database. Picking an import profile reloads the saved ledger
 * settings, the FTP settings and the file definition, and each later input change copies the
 * controls back into _LedgerSettings and re-gates the buttons. The ledger preview reads the file
 * into _dtFileData and maps each row through the profile's column settings into LedgerJournal_Line
 * objects held in Insert_Items. Creating the journal rebuilds that list, inserts each line as a
 * row, attaches matching documents, and moves processed files into done folders. The order is
 * fixed: profile, file and journal first, then the preview, then create, because only the preview
 * click enables the create button.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
#region

using System.Collections.Generic;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using Landaro.GemDocuments;
using Landaro.DAL;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Documents = Landaro.Utilities.Documents;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
#endregion

namespace Landaro.ImportDef
{
    /// <summary>
    /// All import state lives in form fields shared by the event handlers. Load, a profile change
    /// and a preview fill these fields, and the create handler reads them.
    /// </summary>
    public class ImportFileLedger : Form
    {
        /// <summary>
        /// The preview lines built by BuildLineList. The list is replaced on each build, bound to
        /// the grid, and read by BtnCreateLedger_Click when it writes the journal.
        /// </summary>
        private List<LedgerJournal_Line> Insert_Items = new List<LedgerJournal_Line>();
        /// <summary>
        /// Rows read from the import file by BuildFileData. BuildLineList walks these rows and
        /// rebuilds rejected rows from their columns. A failed read replaces the table with an
        /// empty one.
        /// </summary>
        private DataTable _dtFileData = new DataTable();
        /// <summary>
        /// Validation messages collected by val_import_data. The field is readonly, so the three
        /// columns added in Load stay for the form's lifetime. Only the rows are cleared after each
        /// log is written.
        /// </summary>
        private readonly DataTable _dtNotValFileLines = new DataTable();
        /// <summary>
        /// Import profiles bound to CbImpoertProfile. The active row supplies the CustomSettings,
        /// ImportSettingFile, ImportDefFile and ImportFileType cells read when a profile is chosen.
        /// </summary>
        private DataTable _dtImportDef = new DataTable();
        /// <summary>
        /// Journals bound to CbLedgers. Its active row supplies annex_no_current for voucher
        /// numbering and NummerSerieName in the create step.
        /// </summary>
        private DataTable dt_Ledgers = new DataTable();
        /// <summary>
        /// Finance accounts shared by both account combos and by the per-line lookups of VAT code
        /// and currency in BuildLineList. The F5 search only refills this table when it is empty.
        /// </summary>
        private DataTable dt_Accounts = new DataTable();
        /// <summary>
        /// Currency rates keyed by Valuta. A line whose currency is missing here gets Kurs 0.
        /// </summary>
        private DataTable dt_Currentcy = new DataTable();
        /// <summary>
        /// VAT rates keyed by Nr and Valuta. They are looked up with the active standard VAT code
        /// and the line's currency.
        /// </summary>
        private DataTable dt_VAT = new DataTable();
        /// <summary>
        /// Holds only the most recent wait form. Each long action creates a new one and disposes it
        /// when done.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Column mapping parsed from the profile's ImportDefFile. Each BuildLineList call rebuilds
        /// it before any row is mapped.
        /// </summary>
        private List<ColumnSettings> ColumnSettings_list = new List<ColumnSettings>();
        /// <summary>
        /// Header of the selected journal, set in CbLedgers_ValueChanged. set_insert_default and
        /// the ledger grid layout both read it, so a journal must be chosen before a preview.
        /// </summary>
        private LedgerJournal_Header kk_settings;
        /// <summary>
        /// Holds the stream of the last settings XML read. Each parse of a profile definition or
        /// column mapping replaces it.
        /// </summary>
        private MemoryStream SettingStream = new MemoryStream();
        private bool import_has_error = false;
        /// <summary>
        /// File definition for the current profile: CSV type, separators, code page, header flag
        /// and the mapping bytes. GetFilProfileSettings rebuilds it from scratch on every profile
        /// change.
        /// </summary>
        public FilProfileSettings _FileSettings = new FilProfileSettings();
        /// <summary>
        /// Per-profile choices: journal, accounts, sign flip, offset option, document folder and
        /// FTP settings. BuildCustomSettings(true) fills it from the controls, and
        /// BuildCustomSettings(false) fills it from the profile's saved text.
        /// </summary>
        private LedgerSettings _LedgerSettings = new LedgerSettings();
        /// <summary>
        /// Copied from _LedgerSettings when a profile is chosen. Its local folder seeds the file
        /// and folder dialogs and, with FTP import on, receives the imported file after create.
        /// </summary>
        private FtpSettings _FtpSettings = new FtpSettings();
        /// <summary>
        /// Guard that makes BuildCustomSettings do nothing while CbImpoertProfile_ValueChanged
        /// fills the controls from a freshly loaded profile.
        /// </summary>
        private bool allow_BuildCustomSettings = true;
        /// <summary>
        /// The document currently being attached. IsFileLocked, ScaleImage, GetImageCodecInfo and
        /// File_to_byte all read it, so it must be set before any of them is called.
        /// </summary>
        private FileInfo CurrentFile = null;

        /// <summary>
        /// Designer component container. Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel ImportFileLedger_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileLedger_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileLedger_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileLedger_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileLedger_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcPriceUpdate;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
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
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;
        private Infragistics.Win.Misc.UltraButton BtnDocFolder;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDocFolder;

        /// <summary>
        /// The designer controls must exist first, because CreateTab fills ultraToolbarsManager1
        /// with this screen's ribbon tab.
        /// </summary>
        public ImportFileLedger()
        {
            InitializeComponent();

            // BuildLineList later builds the log file path from this menu-cache app path, so the
            // path is copied here before anything else runs.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab("VareImportLev", ultraToolbarsManager1);
        }

        /// <summary>
        /// Loads the lookup tables before binding the combos. A failure shows the message and
        /// closes the wait form, leaving the form open with whatever loaded so far.
        /// </summary>
        private void ImportFileLedger_Load(object sender, System.EventArgs e)
        {
            // KeyPreview lets the form see key presses before the focused control does, so
            // ImportFileLedger_KeyDown can run the general shortcuts from anywhere on the screen.
            this.KeyPreview = true;

            Z.BulkOperations.LicenseManager.AddLicense("YOUR_LICENSE_NAME", "YOUR_LICENSE_KEY");

            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Black;

            // The grid has no data source yet, so its row count is zero and the toolbar's add tool
            // starts disabled.
            list_has_row();

            // The wait form is shown before the database reads. It is closed and disposed in both
            // the success branch and the error branch below.
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Import (Kassekladde) ]..", 500);
            try
            {
                // VAT and currency are read through one connection opened here. The lookups that
                // follow take no connection argument.
                using (db_conn conn = new db_conn())
                {
                    dt_VAT = Landaro.DAL.db_VAT_accounts_func.get_all_VAT_accounts(conn.da);
                    dt_Currentcy = Landaro.DAL.db_currency_func.get_all_currency(conn.da);
                }

                // One account table feeds both combos, so the account and the offset account are
                // picked from the same list. The per-line VAT code and currency lookups also use
                // this table.
                dt_Accounts = DBFinansKontiFunc.GetAllFinansKontiPrimo();
                CbAcounts.DataSource = dt_Accounts;
                CbAcounts.DisplayMember = "KontoNr";
                CbAcounts.ValueMember = "KontoNr";
                CbOffsetAcounts.DataSource = dt_Accounts;
                CbOffsetAcounts.DisplayMember = "KontoNr";
                CbOffsetAcounts.ValueMember = "KontoNr";

                // ValueMember is id, so CbLedgers.Value is the journal id. BuildCustomSettings,
                // CbLedgers_ValueChanged and BuildLineList all parse that value as an int.
                dt_Ledgers = DBKassekladderFunc.GetKladder();
                CbLedgers.DataSource = dt_Ledgers;
                CbLedgers.DisplayMember = "Kladdenavn";
                CbLedgers.ValueMember = "id";

                // These columns match the three values val_import_data adds per rejected account.
                _dtNotValFileLines.Columns.Add("VarNr", typeof(string));
                _dtNotValFileLines.Columns.Add("ErrorStatus", typeof(string));
                _dtNotValFileLines.Columns.Add("Date", typeof(DateTime));

                // Only VareImport profiles are listed. ValueMember Id makes CbImpoertProfile.Value
                // the profile id, which BuildCustomSettings parses for saving and loading.
                _dtImportDef = Landaro.DAL.DBImportDefFunc.GetImportDefByType(ImportDefType.VareImport, "Name");
                CbImpoertProfile.DataSource = _dtImportDef;
                CbImpoertProfile.DisplayMember = "Name";
                CbImpoertProfile.ValueMember = "Id";

                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
                _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Hands the key event, tagged with this form's name, to the shared shortcut runner, so
        /// global key combinations also work on this screen.
        /// </summary>
        private void ImportFileLedger_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            shortcuts x = new shortcuts();
            x.name = this.Name;
            x.keys_pressed = e;
            shortcuts.run_general_shortcuts(x);
        }

        /// <summary>
        /// The "add" tool only checks that a profile and an existing file are chosen before showing
        /// the wait form.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // The tool key is lowered before matching, so the comparison is case-insensitive.
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    // Both an active profile row and non-empty combo text are required. Text typed
                    // without a matching row fails this check.
                    if ((CbImpoertProfile.ActiveRow != null) && (CbImpoertProfile.Text != ""))
                    {
                        // The path must be non-empty and the file must exist at click time. A file
                        // moved away after it was picked gives the error message instead.
                        if ((tbFileName.Text != "") && (File.Exists(tbFileName.Text)))
                        {
                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Henter vare [START]");
                            _runWaitForm.Show(this);
                            // Disabling the owner blocks input to the import screen while the wait
                            // form is on top of it.
                            _runWaitForm.Owner.Enabled = false;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Ingen fil valgt, eller filen findes ikke!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Ingen leverandør valgt!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // The exit tool closes the form, which runs Dispose through the normal form close
                // path.
                case "exitform":
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Opens in the FTP local folder of the current profile and writes the path only on OK.
        /// Setting tbFileName fires its ValueChanged, which re-runs ValidateAddedSettings.
        /// </summary>
        private void BtnLocateFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog vareOpenFile = new OpenFileDialog();
            vareOpenFile.Title = "Angiv sti og navn på import fil";
            vareOpenFile.InitialDirectory = _FtpSettings.Ftp_LocalFolder;
            vareOpenFile.FileName = "";
            if (vareOpenFile.ShowDialog() == DialogResult.OK)
            {
                tbFileName.Text = vareOpenFile.FileName;
            }
        }

        private void CbImpoertProfile_ValueChanged(object sender, EventArgs e)
        {
            // Reloads _LedgerSettings from the new profile's CustomSettings before any control is
            // touched, while building from the saved profile is still allowed.
            BuildCustomSettings(false);
            // Building is turned off before the controls are filled. Each assignment below fires a
            // ValueChanged handler that calls BuildCustomSettings(true), which would otherwise
            // overwrite the loaded settings from half-filled controls.
            allow_BuildCustomSettings = false;
            tbFileName.Value = _LedgerSettings.ImporFile;
            CbLedgers.Value = _LedgerSettings.Ledger_Id;
            CbAcounts.Value = _LedgerSettings.Acount;
            CbOffsetAcounts.Value = _LedgerSettings.OffsetAcount;
            CbxAvoidOffsetAcount.Checked = _LedgerSettings.AvoidOffsetAcount;
            CbxChangeSign.Checked = _LedgerSettings.ChangeSign;
            tbDocFolder.Value = _LedgerSettings.AttachedFileFolder;

            // The FTP settings come from the profile, so the FTP button is only shown for profiles
            // that use FTP import.
            _FtpSettings = _LedgerSettings.FtpSettings;
            if (_FtpSettings.Ftp_UseFtpImport)
            {
                BtnSyncFtp.Visible = true;
            } else
                BtnSyncFtp.Visible = false;

            // Runs while building is switched off, so its BuildCustomSettings(true) call is
            // skipped. It only re-gates the preview and create buttons and cannot overwrite the
            // loaded settings.
            ValidateAddedSettings();

            // The file definition is reloaded for the new profile, so the CSV type, separators and
            // column mapping follow it.
            GetFilProfileSettings();
            // Building is turned back on only after every control holds the profile's values.
            allow_BuildCustomSettings = true;
        }

        private void BtnShowFile_Click(object sender, EventArgs e)
        {
            // Removing a handler that was never attached does nothing. Removing first stops
            // repeated clicks from attaching the same layout handler twice.
            GridFileList.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_Ledger);
            GridFileList.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_File);
            GridFileList.InitializeRow -= new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridFileList_InitializeRow);

            // The raw file view gets only the plain layout handler. The debit/credit row handler
            // stays off, because file rows have no Belob column.
            GridFileList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_File);

            // The file is read again on every click, so changes made to it on disk since the last
            // view show up.
            BuildFileData();

            // Binding the DataTable makes the grid raise InitializeLayout, which now reaches only
            // the plain file handler attached above.
            GridFileList.DataSource = _dtFileData;
            BtnCreateLedger.Enabled = false;
        }

        private void BtnShowLedger_Click(object sender, EventArgs e)
        {
            // The data source is cleared first, so the ledger layout runs fresh when Insert_Items
            // is bound.
            GridFileList.DataSource = null;

            GridFileList.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_Ledger);
            GridFileList.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_File);
            GridFileList.InitializeRow -= new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridFileList_InitializeRow);

            GridFileList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_Ledger);
            GridFileList.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridFileList_InitializeRow);

            // The file is re-read before the lines are built, so the preview matches the file as
            // it is now. BuildLineList binds Insert_Items to the grid itself.
            BuildFileData();
            BuildLineList();

            // Creating the journal is only allowed after a ledger preview. Showing the file or
            // changing settings turns it off again.
            BtnCreateLedger.Enabled = true;
        }

        /// <summary>
        /// Builds the preview lines from _dtFileData, so BuildFileData must have run first. It
        /// reads the selected journal, accounts, sign and offset options straight from the
        /// controls.
        /// </summary>
        private void BuildLineList()
        {
            // wait_text is filled through ref by the progress counter, and skriv_text mirrors it.
            // Neither value affects which lines are built.
            string skriv_text = "";
            string wait_text = "";
            // One connection serves the journal line-number lookup for the whole build.
            using (db_conn conn = new db_conn())
            {
                // setup files settings
                ColumnSettings_list = new List<ColumnSettings>();
                // The column mapping is XML stored in the profile and read into a DataTable. Each
                // row maps one file column to one journal line property.
                if (_FileSettings.ImportDefFile != null)
                {
                    byte[] setting = _FileSettings.ImportDefFile;
                    SettingStream = new MemoryStream(setting);
                    var dt = new DataTable();
                    dt.Clear();
                    dt.ReadXml(SettingStream);

                    // An empty XML table also gives an empty mapping list. Each row then passes
                    // validation and becomes a line with only the defaults from
                    // set_insert_default.
                    ColumnSettings_list = gen_ColumnSettings_list(dt);

                    if (dt.Rows.Count == 0) System.Windows.Forms.MessageBox.Show("Opsætnings fejler/mangler!",
                        "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }

                // files
                Insert_Items = new List<LedgerJournal_Line>();
                // When there are no file rows, nothing is built and Insert_Items stays empty.
                // Pressing "create" then writes no lines.
                if ((_dtFileData.Rows.Count > 0) && (ColumnSettings_list != null))
                {
                    string _SearchValue = "";
                    // Only the last mapping targeting "VareNr" with DataToColoumn set is kept.
                    foreach (var x in ColumnSettings_list)
                    {
                        if ((x.ToFeltNavn == "VareNr") && (x.DataToColoumn == true))
                        {
                            _SearchValue = x.FromFeltNavn;
                        }
                    }
                    skriv_text = "Opretter vare [START]";
                    // The phase values split the rows into blocks of 1000. For example, 2500 rows
                    // give fase = 2 and rest = 500.
                    int _row_index = 0, _opdateret = 0, _skevet_ikke_opdateret = 0, _counter = 0, _fase_step = 1000, total_rows = _dtFileData.Rows.Count, fase = (int)Math.Floor((double)(total_rows / _fase_step));
                    // wait_fase starts at -1, meaning not yet set. The first row sets it to the
                    // size of the first block. With 2500 rows it becomes 1000, and with 400 rows
                    // it becomes 400.
                    int rest = total_rows - (fase * _fase_step), wait_fase = -1;
                    this.import_has_error = false;
                    // Text copies of rejected rows. They are appended to the log after the
                    // validation messages.
                    List<string> notInsert = new List<string>();

                    // Line numbers continue from the highest line number already in the journal.
                    // Each added line then takes the next value.
                    int LastLinieNo = db_ledger_journal_func.get_ledger_journal_Last_line_number((Int32)CbLedgers.Value, conn.da);
                    if (LastLinieNo != 0) LastLinieNo++;

                    // Voucher numbering starts one above the journal's current annex number. A
                    // missing or non-numeric value parses as 0, so numbering then starts at 1.
                    object BilagsNr = CbLedgers.ActiveRow.Cells["annex_no_current"].Value;
                    Int32.TryParse(Convert.ToString(BilagsNr), out Int32 _BilagsNr);
                    // Adds one to the parsed annex number. With annex_no_current 41, the first
                    // voucher number is 42.
                    _BilagsNr = _BilagsNr = _BilagsNr + 1;

                    // Running total of the signed amounts of every added line. It drives voucher
                    // numbering inside the loop and sizes the balancing line after it.
                    decimal _SumLinier = 0;
                    Int32 _Sign = 1;
                    // The "change sign" checkbox multiplies every imported amount by -1.
                    if (this.CbxChangeSign.CheckState == CheckState.Checked) _Sign = -1;

                    // Each row is handled inside its own try, so a failing row is recorded as
                    // rejected and the loop moves on to the next row.
                    foreach (DataRow dRow in _dtFileData.Rows)
                    {
                        // Starts true and becomes false on any rejection. A false value sends the
                        // row's text to notInsert after the try.
                        bool not_add = true;
                        try
                        {
                            // This guard stops the loop once total_rows rows have been handled.
                            if (_row_index < total_rows)
                            {
                                if (wait_fase == -1)
                                {
                                    if ((total_rows - _row_index) > _fase_step)
                                    {
                                        wait_fase = _fase_step;
                                    }
                                    else
                                    {
                                        wait_fase = (total_rows - _row_index);
                                    }
                                }
                                // _row_index counts rows seen, including rejected ones. The
                                // progress text is built from this count and total_rows.
                                _row_index++;
                                _counter++;

                                Int32 newCounter = 0;
                                if (_skevet_ikke_opdateret != 0) newCounter = _skevet_ikke_opdateret + 1;

                                // Only updates the wait form's progress text. It has no effect on
                                // which lines are imported.
                                if (wait_form.upd_counter(_row_index, total_rows, ref _runWaitForm, "Kører: ", "" + Environment.NewLine + " / Oprettet = " + newCounter + "", ref wait_text))
                                {
                                    skriv_text = wait_text;
                                }

                                #region InsertLines

                                try
                                {
                                    LedgerJournal_Line insertLine = new LedgerJournal_Line();
                                    // The fresh line is at once replaced by set_insert_default,
                                    // which supplies the journal id, default accounts, today's
                                    // date, the default currency and Kurs 100.
                                    insertLine = set_insert_default();

                                    // Returns false when an account column fails validation or a
                                    // mapped value cannot be set. The row is then collected into
                                    // notInsert instead of the list.
                                    if (DataFromFileToDataRow_list(dRow, insertLine, ColumnSettings_list, _FileSettings, conn.da))
                                    {
                                        // The account's VAT code is cut to its first letter in
                                        // upper case. "Ingen" (none) becomes an empty code, and an
                                        // account not in dt_Accounts gives null.
                                        string momskode = dt_Accounts.AsEnumerable().Where(p => p.Field<string>("KontoNr") == insertLine.DKontoNr).Select(p => p.Field<string>("Momskode")).FirstOrDefault();
                                        // The first letter is kept and upper-cased, so a code such
                                        // as "abc" becomes "A". An empty code stays empty, and
                                        // "Ingen" is blanked by the next line.
                                        if (!string.IsNullOrEmpty(momskode) && momskode != "Ingen")  momskode = momskode.Substring(0, 1).ToUpper();
                                        if (momskode == "Ingen")  momskode = "";
                                        insertLine.MomsKode = momskode;

                                        // Lines with a zero amount skip the VAT lookup and
                                        // calculation entirely.
                                        if (insertLine.Belob != 0)
                                        {
                                            // FirstOrDefault gives 0 when no VAT row matches both
                                            // the active standard code and the line's currency, so
                                            // such lines are calculated with a 0 % rate.
                                            decimal MomsPct = dt_VAT.AsEnumerable().Where(p => p.Field<int>("Nr") == GlobalVar.ActiveStdMomsKode && p.Field<string>("Valuta") == insertLine.Valuta).Select(p => p.Field<decimal>("MomsPct")).FirstOrDefault();
                                            // MomsPct is already a decimal. The round trip through
                                            // a string in the current culture yields the same
                                            // rate.
                                            decimal.TryParse(Convert.ToString(MomsPct), out decimal moms);
                                            
                                            // The sign is flipped before the VAT calculation, so
                                            // VAT and net are worked out from the flipped amount
                                            // and match it.
                                            insertLine.Belob = insertLine.Belob * _Sign;
                                            
                                            // Receives the rate and the line after the sign flip.
                                            // The balancing line below does its own VAT split
                                            // inline instead of calling this method.
                                            LineCalculation.Ledger_CalcVat(moms, insertLine);
                                        }

                                        // The due date is worked out only after the file values
                                        // are mapped, because it depends on post_type, the account
                                        // type and Dato from the file.
                                        insertLine.due_date = update_due_date(insertLine);
                                        // Post-increment: the line takes the current number and
                                        // the counter moves on, so accepted lines are numbered in
                                        // file order with no gaps.
                                        insertLine.line_no = LastLinieNo++;
                                        // With "no offset account per line" checked, each line is
                                        // posted without an offset account. A single balancing
                                        // line on the chosen offset account is added after the
                                        // loop instead.
                                        if (CbxAvoidOffsetAcount.CheckState  == CheckState.Checked)
                                        {
                                            // Only the per-line offset is cleared. The total still
                                            // reaches the chosen offset account through the
                                            // balancing line added after the loop.
                                            insertLine.Mkonto = "";
                                            insertLine.MType = "";
                                        }

                                        // A currency set on the account overrides the currency
                                        // from the file or the default. The rate is then looked up
                                        // for that currency and is 0 when the currency is not in
                                        // dt_Currentcy.
                                        string Valute = dt_Accounts.AsEnumerable().Where(p => p.Field<string>("KontoNr") == insertLine.DKontoNr).Select(p => p.Field<string>("Valuta")).FirstOrDefault();
                                        if (!String.IsNullOrEmpty(Valute)) insertLine.Valuta = Valute;
                                        decimal kurs = dt_Currentcy.AsEnumerable().Where(p => p.Field<string>("Valuta") == insertLine.Valuta).Select(p => p.Field<decimal>("Kurs")).FirstOrDefault();
                                        // The rate is stored as found, 0 included. The line itself
                                        // gets no RV amounts here, unlike the balancing line
                                        // below.
                                        insertLine.Kurs = kurs;

                                        // A date that was never mapped, or that failed to parse,
                                        // is still DateTime.MinValue at this point and is replaced
                                        // by today.
                                        if (insertLine.Dato == DateTime.MinValue) insertLine.Dato = DateTime.Now.Date;

                                        // The voucher number only moves on when the running sum of
                                        // amounts returns to zero, so lines that balance each
                                        // other share one number. With amounts 100, -60 and -40
                                        // the sums are 100, 40 and 0: all three get number N, and
                                        // the next line gets N+1.
                                        _SumLinier = _SumLinier + insertLine.Belob;
                                        if (_SumLinier == 0)
                                            insertLine.BilagsNr = _BilagsNr++;
                                        else
                                            insertLine.BilagsNr = _BilagsNr;

                                        // A new GUID per line. BtnCreateLedger_Click uses it to
                                        // link attached documents to the written line.
                                        Guid g = Guid.NewGuid();
                                        insertLine.unique_guid_line = g.ToString();

                                        // Only lines that pass mapping reach the list and are
                                        // counted in _opdateret.
                                        Insert_Items.Add(insertLine);
                                        _opdateret++;
                                    }
                                    else
                                        not_add = false;
                                }
                                catch (System.Exception)
                                {
                                    // Any exception while building the line rejects only this row.
                                    // Lines already in Insert_Items are kept.
                                    not_add = false;
                                }
                                #endregion

                            }
                            else
                            {
                                // The guard only fails after total_rows rows, which equals the
                                // table's row count, so the loop normally ends on its own.
                                break;
                            }
                        }
                        catch (Exception)
                        {
                            not_add = false;
                        }
                        // Rejected rows are rebuilt as text with the profile's column separator,
                        // so the log shows them the way they appeared in the file.
                        if (!not_add)
                        {
                            List<string> lstLine = new List<string>();
                            foreach (DataColumn dc in _dtFileData.Columns)
                            {
                                // Values are read by column ordinal, so the log keeps the file's
                                // column order.
                                lstLine.Add(dRow[dc.Ordinal].ToString());
                            }

                            // When the profile never set ColumnSeperator, string.Join treats the
                            // null separator as empty and the values are written side by side.
                            notInsert.Add(string.Join(_FileSettings.ColumnSeperator, lstLine));
                        }
                    }

                    // Insert mod konto
                    if (CbxAvoidOffsetAcount.CheckState == CheckState.Checked)
                    {
                        // No balancing line is added when the lines already sum to zero, for
                        // example +500 and -500.
                        if (_SumLinier != 0)
                        {
                            try
                            {
                                LedgerJournal_Line insertLine = new LedgerJournal_Line();
                                insertLine = set_insert_default();
                                // Takes the voucher number current after the loop. The sum is not
                                // zero here, so this is the number shared by the trailing
                                // unbalanced lines, and the balancing line joins their voucher.
                                insertLine.BilagsNr = _BilagsNr;

                                // The rate is looked up with the default currency from
                                // set_insert_default, before the offset account's own currency is
                                // applied further down.
                                decimal MomsPct = dt_VAT.AsEnumerable().Where(p => p.Field<int>("Nr") == GlobalVar.ActiveStdMomsKode && p.Field<string>("Valuta") == insertLine.Valuta).Select(p => p.Field<decimal>("MomsPct")).FirstOrDefault();
                                decimal.TryParse(Convert.ToString(MomsPct), out decimal moms);

                                // VAT is backed out of a gross amount. With a total of 1250 and a
                                // 25 % rate: Belob = -1250, Moms = -1250 / (125 / 25) = -250,
                                // Netto = -1000.
                                insertLine.Belob = _SumLinier * -1;
                                // A zero rate gives zero VAT instead of dividing by zero.
                                insertLine.Moms = moms != 0 ? insertLine.Belob  / ((100 + moms) / moms) : 0;
                                insertLine.Netto = insertLine.Belob - insertLine.Moms;
                                // The account comes from _LedgerSettings, the copy
                                // BuildCustomSettings(true) took from CbOffsetAcounts on its last
                                // value change.
                                insertLine.DKontoNr = _LedgerSettings.OffsetAcount;

                                string Valute = dt_Accounts.AsEnumerable().Where(p => p.Field<string>("KontoNr") == insertLine.DKontoNr).Select(p => p.Field<string>("Valuta")).FirstOrDefault();
                                if (!String.IsNullOrEmpty(Valute)) insertLine.Valuta = Valute;
                                decimal kurs = dt_Currentcy.AsEnumerable().Where(p => p.Field<string>("Valuta") == insertLine.Valuta).Select(p => p.Field<decimal>("Kurs")).FirstOrDefault();
                                insertLine.Kurs = kurs;

                                // Kurs here is the exchange rate for the offset account's
                                // currency.
                                if (insertLine.Kurs == 100)
                                {
                                    // At Kurs 100 the reporting amounts equal the line amounts,
                                    // VAT included. With Belob -1250, BelobRV is -1250 and NettoRV
                                    // is -1000.
                                    insertLine.BelobRV = insertLine.Belob;
                                    insertLine.NettoRV = insertLine.Netto;
                                }
                                else
                                {
                                    // In any other currency the VAT is set to 0 and the net
                                    // reporting amount equals the gross reporting amount.
                                    insertLine.Moms = 0;
                                    // Kurs is a per-hundred rate: with Kurs 745 and Belob 100,
                                    // BelobRV = 100 * 7.45 = 745.
                                    insertLine.BelobRV = insertLine.Belob * (insertLine.Kurs / 100);
                                    insertLine.NettoRV = insertLine.BelobRV;
                                }

                                // Same VAT code rule as the file lines: first letter upper-cased,
                                // "Ingen" blanked, and null for an account not in dt_Accounts.
                                string momskode = dt_Accounts.AsEnumerable().Where(p => p.Field<string>("KontoNr") == insertLine.DKontoNr).Select(p => p.Field<string>("Momskode")).FirstOrDefault();
                                if (!string.IsNullOrEmpty(momskode) && momskode != "Ingen")  momskode = momskode.Substring(0, 1).ToUpper();
                                if (momskode == "Ingen")  momskode = "";
                                insertLine.MomsKode = momskode;

                                // post_type is still "finance" from set_insert_default, so
                                // update_due_date gives today.
                                insertLine.due_date = update_due_date(insertLine);
                                // Numbered after every file line, so the balancing line always
                                // comes last in the preview.
                                insertLine.line_no = LastLinieNo++;
                                // Inside this branch the option is on, so Mkonto is cleared.
                                // Unlike the file lines, MType keeps its default here.
                                if (CbxAvoidOffsetAcount.CheckState == CheckState.Checked) insertLine.Mkonto = "";

                                // Added only when building succeeds. A failure in the try drops
                                // just this balancing line and keeps the file lines.
                                Insert_Items.Add(insertLine);
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                    }

                    // Binding runs whichever layout and row handlers are attached at the time.
                    // After BtnShowLedger_Click these are the ledger layout and the debit/credit
                    // row handler.
                    GridFileList.DataSource = Insert_Items;

                    // The log file is only written when validation produced messages. Rows
                    // rejected for other reasons are listed only in that case.
                    if (_dtNotValFileLines.Rows.Count > 0)
                    {
                        string validate_list = "";

                        // Each message row is written as its three values separated by spaces: the
                        // file value, the message and the time. Each row ends with a line break.
                        foreach (DataRow dRow in _dtNotValFileLines.Rows)
                        {

                            foreach (DataColumn dc in _dtNotValFileLines.Columns)
                            {
                                validate_list = validate_list + dRow[dc.ColumnName].ToString() + " ";
                            }
                            validate_list = validate_list + Environment.NewLine;
                        }

                        if (notInsert.Count > 0)
                        {
                            foreach (string item in notInsert)
                            {
                                validate_list = validate_list + item + Environment.NewLine;
                            }
                        }

                        // Log subfolder name. The same name is used again to rebuild the path
                        // Notepad opens.
                        string filepath = "Kassekladde_Import";
                        // The log file name is the current local time with '/', spaces and ':'
                        // replaced or removed, so it is valid as a file name.
                        string filename = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                        // Whatever create_log_file returns is disposed at once; nothing else is
                        // done with it here.
                        using (Log_files.create_log_file(filepath, filename, validate_list))
                        {
                        }

                        // A Yes answer opens the log in Notepad from the app's log folder, which
                        // is the folder create_log_file is expected to write to.
                        if (MessageBox.Show("Ikke alle linjer blev importeret. Klik OK for at se log fil.", "Fejl i import", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The path is the app path, then log, this subfolder and the timestamp
                            // name with .txt added. It must match where create_log_file writes.
                            string logpath = @MenuToolLib.GlobalCacheMenu.Instance._appPath + "log\\" + filepath + "\\" + filename + ".txt";
                            Process.Start("notepad.exe", logpath);
                        }
                        // Validation messages are cleared after being logged, so the next preview
                        // starts with an empty error list.
                        _dtNotValFileLines.Clear();
                    }

                    //full run
                    skriv_text = "Opretter vare [SLUT][OK]";
                }
            }
        }

        /// <summary>
        /// With BuildFromControls true, the settings are copied from the controls. With false, they
        /// are reloaded from the profile's CustomSettings. Both are skipped while
        /// allow_BuildCustomSettings is false.
        /// </summary>
        private void BuildCustomSettings(bool BuildFromControls)
        {
            if (allow_BuildCustomSettings)
            {
                if (BuildFromControls)
                {
                    // A missing or non-numeric profile value parses as 0.
                    Int32.TryParse(Convert.ToString(CbImpoertProfile.Value), out int ImportProfil_Id);
                    _LedgerSettings.ImportProfil_Id = ImportProfil_Id;

                    // 0 when no journal is chosen. BtnCreateLedger_Click treats a Ledger_Id that
                    // is not above 0 as no journal.
                    Int32.TryParse(Convert.ToString(CbLedgers.Value), out int Ledger_Id);
                    _LedgerSettings.Ledger_Id = Ledger_Id;

                    // Convert.ToString gives an empty string for a null combo value, so the
                    // account fields are never null from here.
                    _LedgerSettings.Acount = Convert.ToString(CbAcounts.Value);
                    _LedgerSettings.OffsetAcount = Convert.ToString(CbOffsetAcounts.Value);
                    _LedgerSettings.AvoidOffsetAcount = CbxAvoidOffsetAcount.Checked;
                    _LedgerSettings.ChangeSign = CbxChangeSign.Checked;
                    _LedgerSettings.AttachedFileFolder = Convert.ToString(tbDocFolder.Value);
                }
                else
                {
                    Int32.TryParse(Convert.ToString(CbImpoertProfile.Value), out int ImporProfil_Id);

                    // Needs an active profile row. The saved custom settings are stored per
                    // profile in its CustomSettings cell.
                    string CustomSetting = Convert.ToString(CbImpoertProfile.ActiveRow.Cells["CustomSettings"].Value);
                    // Replaces the whole object, FtpSettings included.
                    // CbImpoertProfile_ValueChanged then copies those FTP settings into
                    // _FtpSettings.
                    _LedgerSettings = ImportCustomSettings.get_LedgerSettings(ImporProfil_Id, CustomSetting);
                }
            }
        }

        /// <summary>
        /// Reads the CSV with GemBox using the profile's type, code page and decimal separator.
        /// Numbers stay as text, so the column mapping does the parsing. An empty or missing path
        /// leaves the previous data in place.
        /// </summary>
        private void BuildFileData()
        {
            try
            {
                if ((tbFileName.Text != "") && (File.Exists(tbFileName.Text)))
                {
                    // Gathers the profile values the GemBox reader needs for this one read.
                    SettingCSV _SettingCSV = new SettingCSV();

                    // The stored integer is cast straight to GemBox's CsvType enum.
                    _SettingCSV.TypeSCV = (GemBox.Spreadsheet.CsvType)_FileSettings.TypeSCV;
                    _SettingCSV.CodePage = _FileSettings.CodePage;
                    // Zero lines are used to guess the definition; the saved profile supplies it
                    // instead.
                    _SettingCSV.CountLinesToDef = (Int32)0;
                    _SettingCSV.ReadToTable = _FileSettings.ReadToTable;
                    _SettingCSV.ParseNumbers = false;
                    _SettingCSV.FileToRead = tbFileName.Text;
                    _SettingCSV.DecimalSeperator = _FileSettings.DecimalSeperator;
                    // ColumnHeaders on the settings object stays false. The profile's header flag
                    // is passed as a separate argument instead.
                    _SettingCSV.ColumnHeaders = false;

                    // Whether the first row holds column headers comes from the profile. This
                    // decides which column names the mapping's FromFeltNavn must match.
                    _dtFileData = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(_SettingCSV.FileToRead, _SettingCSV, _FileSettings.ColumnHeaders);
                }
            }
            catch (Exception ex)
            {
                // A read error leaves an empty table, so a following BuildLineList builds no
                // lines.
                _dtFileData = new DataTable();
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows only the journal name and its current annex number. Every other column is hidden
        /// first and passed to GridFilter.@default.
        /// </summary>
        private void CbLedgers_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Int32 col = 0;

            this.CbLedgers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.CbLedgers.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (Int32 i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            col++;
            (band.Columns["kladdenavn"].Header).Caption = "Navn";
            band.Columns["kladdenavn"].Width = 250;
            (band.Columns["kladdenavn"].Header).VisiblePosition = col;
            band.Columns["kladdenavn"].Hidden = false;
            band.Columns["kladdenavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["kladdenavn"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;

            // annex_no_current is the value BuildLineList adds one to when it picks the first
            // voucher number.
            col++;
            (band.Columns["annex_no_current"].Header).Caption = "Bilagsnr.";
            band.Columns["annex_no_current"].Width = 80;
            (band.Columns["annex_no_current"].Header).VisiblePosition = col;
            band.Columns["annex_no_current"].Hidden = false;
            band.Columns["annex_no_current"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["annex_no_current"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;

            // Single row selection keeps one active row, which BuildLineList and
            // BtnCreateLedger_Click read through ActiveRow.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        /// <summary>
        /// F5 opens the account search. The account list is only fetched when dt_Accounts is empty.
        /// </summary>
        private void CbAcounts_KeyDown(object sender, KeyEventArgs e)
        {
            //Søg
            UltraCombo cb = (UltraCombo)sender;
            // Only F5 starts the search, and read-only combos ignore it.
            if (e.KeyCode == Keys.F5 && cb.ReadOnly == false)
            {
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);
                // Only fills dt_Accounts when it is empty. A new table is then searched, but the
                // combos stay bound to the table set in Load.
                if (dt_Accounts.Rows.Count == 0) dt_Accounts = DBFinansKontiFunc.GetAllFianskontiList();
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult dialogResult = DialogResult.None;
                // The search starts from the combo's current text and uses KontoNr as the key
                // column.
                string ans = F5_search.search_of_accounts(dt_Accounts, cb.Text, ref dialogResult, "KontoNr");
                if (dialogResult == DialogResult.OK)
                {
                    // An OK with an empty answer leaves the text as it was. Cancel leaves it
                    // unchanged too.
                    if (ans != "") cb.Text = ans;
                }
            }
        }

        /// <summary>
        /// Same F5 account search as CbAcounts_KeyDown. The designer wires this one to the
        /// offset-account combo.
        /// </summary>
        private void cb_modkonto_KeyDown(object sender, KeyEventArgs e)
        {
            //Søg
            UltraCombo cb = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5 && cb.ReadOnly == false)
            {
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);
                if (dt_Accounts.Rows.Count == 0) dt_Accounts = DBFinansKontiFunc.GetAllFianskontiList();
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult dialogResult = DialogResult.None;
                string ans = F5_search.search_of_accounts(dt_Accounts, cb.Text, ref dialogResult, "KontoNr");
                if (dialogResult == DialogResult.OK)
                {
                    if (ans != "") cb.Text = ans;
                }
            }
        }

        /// <summary>
        /// Shows only the profile name and its remark text. FormattedText display is set for the
        /// whole dropdown.
        /// </summary>
        private void CbImpoertProfile_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Int32 col = 0;

            this.CbImpoertProfile.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.CbImpoertProfile.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.CbImpoertProfile.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];
            for (Int32 i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            col++;
            (band.Columns["Name"].Header).Caption = "Navn";
            band.Columns["Name"].Width = 200;
            (band.Columns["Name"].Header).VisiblePosition = col;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            col++;
            (band.Columns["Text"].Header).Caption = "Bemærkninger";
            band.Columns["Text"].Width = 200;
            (band.Columns["Text"].Header).VisiblePosition = col;
            band.Columns["Text"].Hidden = false;
            band.Columns["Text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// The journal header is reloaded on every change. set_insert_default reads its Id and the
        /// ledger layout reads its column flags.
        /// </summary>
        private void CbLedgers_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();

            // A value that does not parse leaves the previous header in place.
            if (Int32.TryParse(Convert.ToString(CbLedgers.Value), out Int32 ledgerId)) kk_settings = new LedgerJournal_Header(ledgerId);
        }
        /// <summary>
        /// Due date rules: invoices and credit notes use the debtor's or creditor's payment code on
        /// Dato, falling back to Dato when the account is not found. Deposits, payouts and an empty
        /// type use Dato, and finance lines use today. Any other type returns the default DateTime.
        /// </summary>
        private DateTime update_due_date(LedgerJournal_Line _item)
        {
            // The connection is opened for every call, even for post types that need no lookup.
            using (db_conn conn = new db_conn())
            {

                DateTime date = new DateTime();
                if (_item != null)
                {
                    if ((_item.post_type == "invoice") || (_item.post_type == "credit note"))
                    {
                        string acc_type = _item.DType;
                        string acc_no = _item.DKontoNr;
                        DataTable dt = new DataTable();
                        // An account type other than Debitor or Kreditor leaves dt empty, so the
                        // date falls back to Dato.
                        if (acc_type == "Debitor")
                            dt = db_debitor_func.get_debitor_by_debitor_no(acc_no, conn.da);
                        else if (acc_type == "Kreditor")
                            dt = db_creditor_func.get_creditor_by_no(acc_no, conn.da);

                        if (dt.Rows.Count != 0)
                        {
                            Int32 _paycode = 0;
                            // A missing or non-numeric payment code becomes 0 and is still passed
                            // to GetdueDate.
                            Int32.TryParse(dt.Rows[0]["Betalingskode"].ToString(), out _paycode);
                            // GetdueDate turns the payment code and the line date into the due
                            // date.
                            date = GlobalFunctionsFunc.GetdueDate(_paycode, _item.Dato);
                        }
                        else
                            date = _item.Dato;
                    }
                    else if ((_item.post_type == "deposit") || (_item.post_type == "payout") || (_item.post_type == ""))
                    {
                        date = _item.Dato;
                    }
                    else if (_item.post_type == "finance")
                        date = DateTime.Now.Date;
                }

                // A null line also returns the default DateTime.
                return date;
            }
        }
        /// <summary>
        /// Base values for every imported line, before the file columns overwrite the mapped
        /// fields. Kurs 100 means the line starts in the default currency at par.
        /// </summary>
        private LedgerJournal_Line set_insert_default()
        {
            LedgerJournal_Line insertLine = new LedgerJournal_Line();
            insertLine.Company = GlobalVar.ActiveId;
            // kk_settings must already be set by CbLedgers_ValueChanged. With no journal chosen
            // there is no header to read the Id from.
            insertLine.KladdeId = kk_settings.Id;
            insertLine.Dato = DateTime.Now.Date;
            insertLine.DType = "Finans";
            object prim_value = CbAcounts.Value;
            // The chosen account is the default debit account. A file column mapped to DKontoNr
            // overwrites it.
            insertLine.DKontoNr = Convert.ToString(prim_value);

            insertLine.Tekst = "";

            insertLine.MType = "Finans";
            object mod_value = CbOffsetAcounts.Value;
            // The chosen offset account is the default, and a mapped Mkonto overwrites it.
            // BuildLineList clears it when per-line offsets are off.
            insertLine.Mkonto = Convert.ToString(mod_value);

            insertLine.Dim = "";
            insertLine.Valuta = GlobalVar.ActiveStdValuta;
            insertLine.Kurs = 100;
            // "finance" makes update_due_date use today unless the file maps another post type.
            insertLine.post_type = "finance";
            insertLine.line_note = "";

            return insertLine;
        }

        /// <summary>
        /// Fills _FileSettings from the profile's ImportSettingFile XML. Only the first row is
        /// used. When the cell is DBNull or the XML has no rows, the settings stay at their
        /// defaults.
        /// </summary>
        private FilProfileSettings GetFilProfileSettings()
        {
            // A fresh object, so no value from the previous profile survives.
            _FileSettings = new FilProfileSettings();
            byte[] _setting = null;

            // Needs an active profile row. A DBNull cell leaves _setting null, and the XML step is
            // skipped.
            if (CbImpoertProfile.ActiveRow.Cells["ImportSettingFile"].Value != DBNull.Value) _setting = (byte[])CbImpoertProfile.ActiveRow.Cells["ImportSettingFile"].Value;

            DataTable dt = new DataTable();
            if (_setting != null)
            {
                try
                {
                    byte[] setting = _setting;
                    SettingStream = new MemoryStream(setting);

                    dt.ReadXml(SettingStream);

                    if (dt.Rows.Count == 0) System.Windows.Forms.MessageBox.Show("Der mangler en fil definition for denne import profil!",
                        "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        // The file path is taken from the text box at the time the profile is
                        // loaded.
                        _FileSettings.SelectedFileToImport = Convert.ToString(tbFileName.Value);

                        Int32 _ImportFileType = 0;
                        Int32.TryParse(Convert.ToString((ImportFileTypes)CbImpoertProfile.ActiveRow.Cells["ImportFileType"].Value), out _ImportFileType);

                        // The column mapping bytes come from the profile row, not from the XML.
                        // BuildLineList reads them.
                        if (CbImpoertProfile.ActiveRow.Cells["ImportDefFile"].Value is byte[] _defFile) _FileSettings.ImportDefFile = _defFile;

                        Int32 _TypeSCV;
                        // A missing or non-numeric TypeSCV parses as 0, which selects comma below.
                        Int32.TryParse(Convert.ToString(dt.Rows[0]["TypeSCV"]), out _TypeSCV);
                        _FileSettings.TypeSCV = _TypeSCV;
                        // TypeSCV 0, 1 and 2 select comma, semicolon and tab. Any other value
                        // leaves the separator unset, which also affects the separator used in the
                        // rejected-lines log.
                        if (_TypeSCV == 0) _FileSettings.ColumnSeperator = ",";
                        else if (_TypeSCV == 1) _FileSettings.ColumnSeperator = ";";
                        else if (_TypeSCV == 2) _FileSettings.ColumnSeperator = "\t";

                        // BuildFileData hands this separator to the reader. A value of "." also
                        // triggers the culture fix when DataFromFileToDataRow_list parses
                        // decimals.
                        _FileSettings.DecimalSeperator = Convert.ToString(dt.Rows[0]["DecimalSeperator"]);

                        Int32 _CodePage;
                        Int32.TryParse(Convert.ToString(dt.Rows[0]["CodePage"]), out _CodePage);
                        _FileSettings.CodePage = _CodePage;

                        bool _ParseNumbers; bool.TryParse(Convert.ToString(dt.Rows[0]["ParseNumbers"]), out _ParseNumbers);
                        _FileSettings.ParseNumbers = _ParseNumbers;

                        _FileSettings.ReadToTable = Convert.ToString(dt.Rows[0]["ReadToTable"]);

                        Int32 _CountLinesToDef; Int32.TryParse(Convert.ToString(dt.Rows[0]["CountLinesToDef"]), out _CountLinesToDef);
                        _FileSettings.CountLinesToDef = _CountLinesToDef;

                        _FileSettings.FileNameToRead = Convert.ToString(dt.Rows[0]["FileNameToRead"]);

                        if (dt.Rows[0]["FileToRead"] != DBNull.Value) _FileSettings.FileToRead = (byte[])dt.Rows[0]["FileToRead"];
                        if (dt.Rows[0]["ActionSettings"] != DBNull.Value) _FileSettings.ActionSettings = (byte[])dt.Rows[0]["ActionSettings"];

                        // Passed to the reader by BuildFileData. It decides whether the first row
                        // names the columns.
                        bool _ColumnHeaders; bool.TryParse(Convert.ToString(dt.Rows[0]["ColumnHeaders"]), out _ColumnHeaders);
                        _FileSettings.ColumnHeaders = _ColumnHeaders;

                        Int32 _NumberOfColumns; Int32.TryParse(Convert.ToString(dt.Rows[0]["NumberOfColumns"]), out _NumberOfColumns);
                        _FileSettings.NumberOfColumns = _NumberOfColumns;

                        Int32 _NumberOfRows; Int32.TryParse(Convert.ToString(dt.Rows[0]["NumberOfRows"]), out _NumberOfRows);
                        _FileSettings.NumberOfRows = _NumberOfRows;

                        _FileSettings.Resolution = Convert.ToString(dt.Rows[0]["Resolution"]);

                        Int32 _StartRow; Int32.TryParse(Convert.ToString(dt.Rows[0]["StartRow"]), out _StartRow);
                        _FileSettings.StartRow = _StartRow;

                        Int32 _StartColumn; Int32.TryParse(Convert.ToString(dt.Rows[0]["StartColumn"]), out _StartColumn);
                        _FileSettings.StartColumn = _StartColumn;



                    }
                }
                catch (Exception)
                {
                }
            }
            // On malformed XML or a missing column, the fields set before the failure are kept and
            // the rest keep their defaults. The caller ignores the return value and uses the
            // field.
            return _FileSettings;
        }

        /// <summary>
        /// Called from every input's ValueChanged. It first saves the control values into
        /// _LedgerSettings. It then enables the preview only when a profile, a file and a journal
        /// are all set.
        /// </summary>
        private void ValidateAddedSettings()
        {
            // Runs first, so _LedgerSettings follows every control change before the buttons are
            // re-gated. It is skipped while allow_BuildCustomSettings is false.
            BuildCustomSettings(true);
            bool ret = true;

            // The account and offset account are not needed to enable the preview. Only the
            // profile, the file and the journal are checked.
            if (CbImpoertProfile.Value == null) ret = false;
            if ((tbFileName.Value == null) && ret) ret = false;
            if ((CbLedgers.Value == null) && ret) ret = false;

            if (ret == true)
            {
                BtnShowLedger.Enabled = true;
            }
            else
            {
                BtnShowLedger.Enabled = false;
            }
            // Any change to the inputs disables creating the journal until a new preview has been
            // made.
            BtnCreateLedger.Enabled = false;
        }

        /// <summary>
        /// Enables the toolbar's add tool only when the grid has rows. It is called at load, when
        /// the grid is empty.
        /// </summary>
        private void list_has_row()
        {
            if (this.GridFileList.Rows.Count == 0)
            {
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            }
            else
            {
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// The raw file view keeps the grid's default layout, so every file column shows under its
        /// own name.
        /// </summary>
        private void GridFileList_InitializeLayout_File(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = this.GridFileList.DisplayLayout.Bands[0];
        }

        /// <summary>
        /// In master mode every column is shown and read-only. Otherwise only the listed columns
        /// are shown, in the order of col. The journal header's flags can unhide optional columns.
        /// </summary>
        private void GridFileList_InitializeLayout_Ledger(object sender, InitializeLayoutEventArgs e)
        {
            Int32 col = 0;


            UltraGridBand band = this.GridFileList.DisplayLayout.Bands[0];

            if (GlobalVar.MasterInfo.MasterStatus)
            {
                for (int i = 0; i <= band.Columns.Count - 1; i++)
                {
                    band.Columns[i].Hidden = false;
                    GridFilter.@default = band.Columns[i];
                    band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                    band.Columns[i].CellActivation = Activation.NoEdit;
                }
            }
            else
            {
                for (int i = 0; i <= band.Columns.Count - 1; i++)
                {
                    // The inner MasterStatus check is true in this branch, so every column starts
                    // hidden and read-only.
                    if (!GlobalVar.MasterInfo.MasterStatus) band.Columns[i].Hidden = true;
                    GridFilter.@default = band.Columns[i];
                    band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                    band.Columns[i].CellActivation = Activation.NoEdit;
                }

                //Dato
                col++;
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["Dato"].Header).Caption = "Dato";
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["Dato"].Header).VisiblePosition = col;
                band.Columns["Dato"].Hidden = false;
                band.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Columns["Dato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
                band.Columns["Dato"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;

                //BilagsNr
                col++;
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["BilagsNr"].Header).Caption = "Bilag";
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["BilagsNr"].Header).VisiblePosition = col;
                band.Columns["BilagsNr"].Hidden = false;
                band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["BilagsNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;

                //Eksternt_BilagsNr
                col++;
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["Eksternt_BilagsNr"].Header).Caption = "Eksternt bilag";
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["Eksternt_BilagsNr"].Header).VisiblePosition = col;
                // Eksternt bilag starts hidden but stays in the column chooser, and the journal
                // flags at the end can show it.
                if (!GlobalVar.MasterInfo.MasterStatus) band.Columns["Eksternt_BilagsNr"].Hidden = true;
                band.Columns["Eksternt_BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["Eksternt_BilagsNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                band.Columns["Eksternt_BilagsNr"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                band.Columns["Eksternt_BilagsNr"].ColumnChooserCaption = "Eksternt bilag";

                //DType
                col++;
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["DType"].Header).Caption = "Type";
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["DType"].Header).VisiblePosition = col;
                band.Columns["DType"].Hidden = false;
                band.Columns["DType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["DType"].DefaultCellValue = "";
                band.Columns["DType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["DType"].NullText = "";
                band.Columns["DType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                band.Columns["DType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;

                //DKontoNr
                col++;
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["DKontoNr"].Header).Caption = "Konto";
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["DKontoNr"].Header).VisiblePosition = col;
                band.Columns["DKontoNr"].Hidden = false;
                band.Columns["DKontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["DKontoNr"].DefaultCellValue = "";
                band.Columns["DKontoNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["DKontoNr"].NullText = "";
                band.Columns["DKontoNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;

                //Valuta
                col++;
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["Valuta"].Header).Caption = "Valuta.";
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["Valuta"].Header).VisiblePosition = col;
                if (!GlobalVar.MasterInfo.MasterStatus) band.Columns["Valuta"].Hidden = true;
                band.Columns["Valuta"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["Valuta"].DefaultCellValue = "";
                band.Columns["Valuta"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Valuta"].NullText = "";
                band.Columns["Valuta"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                band.Columns["Valuta"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                band.Columns["Valuta"].TabStop = true;

                ////Tekst
                col++;
                (band.Columns["Tekst"].Header).Caption = "Tekst";
                (band.Columns["Tekst"].Header).VisiblePosition = col;
                band.Columns["Tekst"].Hidden = false;
                band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["Tekst"].DefaultCellValue = "";
                band.Columns["Tekst"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Tekst"].NullText = "";
                band.Columns["Tekst"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;

                ////Dim
                if (Landaro.Utilities.LicenseUtils.ModDim)
                {
                    col++;
                    (band.Columns["Dim"].Header).Caption = "Dim.";
                    (band.Columns["Dim"].Header).VisiblePosition = col;
                    band.Columns["Dim"].Hidden = false;
                    band.Columns["Dim"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    band.Columns["Dim"].DefaultCellValue = "";
                    band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                    band.Columns["Dim"].NullText = "";
                    band.Columns["Dim"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                    band.Columns["Dim"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                }
                ////BelobDebit, BelobKredit or Belob
                if (GlobalVar.UseDebitCredit)
                {
                    // The Debet and Kredit columns are unbound. They are created here and filled
                    // by GridFileList_InitializeRow.
                    col++;
                    // The Exists check stops repeated layouts from adding the unbound column
                    // twice.
                    if (!band.Columns.Exists("BelobDebit")) band.Columns.Add("BelobDebit");
                    band.Columns["BelobDebit"].Style = ColumnStyle.Default;
                    band.Columns["BelobDebit"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                    band.Columns["BelobDebit"].DataType = typeof(decimal);
                    band.Columns["BelobDebit"].Hidden = false;
                    (band.Columns["BelobDebit"].Header).VisiblePosition = col;
                    (band.Columns["BelobDebit"].Header).Caption = "Debet";
                    band.Columns["BelobDebit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    band.Columns["BelobDebit"].Format = "#,##0.00";
                    band.Columns["BelobDebit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                    band.Columns["BelobDebit"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                    band.Columns["BelobDebit"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                    band.Columns["BelobDebit"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                    band.Columns["BelobDebit"].NullText = "";

                    col++;
                    if (!band.Columns.Exists("BelobKredit")) band.Columns.Add("BelobKredit");
                    band.Columns["BelobKredit"].Style = ColumnStyle.Default;
                    band.Columns["BelobKredit"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                    band.Columns["BelobKredit"].DataType = typeof(decimal);
                    band.Columns["BelobKredit"].Hidden = false;
                    (band.Columns["BelobKredit"].Header).VisiblePosition = col;
                    (band.Columns["BelobKredit"].Header).Caption = "Kredit";
                    band.Columns["BelobKredit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    band.Columns["BelobKredit"].Format = "#,##0.00";
                    band.Columns["BelobKredit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                    band.Columns["BelobKredit"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                    band.Columns["BelobKredit"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                    band.Columns["BelobKredit"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                    band.Columns["BelobKredit"].NullText = "";
                }
                else if (!GlobalVar.UseDebitCredit)
                {
                    col++;
                    (band.Columns["Belob"].Header).Caption = "Beløb";
                    (band.Columns["Belob"].Header).VisiblePosition = col;
                    band.Columns["Belob"].Hidden = false;
                    band.Columns["Belob"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    band.Columns["Belob"].Format = "#,##0.00";
                    band.Columns["Belob"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                    band.Columns["Belob"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                }

                ////post_type
                col++;
                (band.Columns["post_type"].Header).Caption = "Posttype";
                (band.Columns["post_type"].Header).VisiblePosition = col;
                band.Columns["post_type"].Hidden = false;
                band.Columns["post_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["post_type"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["post_type"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                band.Columns["post_type"].DefaultCellValue = DBNull.Value;
                band.Columns["post_type"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["post_type"].NullText = "";
                band.Columns["post_type"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                band.Columns["post_type"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;


                // Momskode
                col++;
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["Momskode"].Header).Caption = "MK";
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["Momskode"].Header).VisiblePosition = col;
                band.Columns["Momskode"].Hidden = false;
                band.Columns["Momskode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["Momskode"].DefaultCellValue = "";
                band.Columns["Momskode"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Momskode"].NullText = "";
                band.Columns["Momskode"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                band.Columns["Momskode"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;

                //Mkonto
                col++;
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["Mkonto"].Header).Caption = "Modkonto";
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["Mkonto"].Header).VisiblePosition = col;
                band.Columns["Mkonto"].Hidden = false;
                band.Columns["Mkonto"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["Mkonto"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Mkonto"].NullText = "";
                band.Columns["Mkonto"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;

                //Netto
                col++;
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["Netto"].Header).Caption = "Netto";
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["Netto"].Header).VisiblePosition = col;
                band.Columns["Netto"].Hidden = false;
                band.Columns["Netto"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["Netto"].Format = "#,##0.00";
                band.Columns["Netto"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["Netto"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;

                //Moms
                col++;
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["Moms"].Header).Caption = "Moms";
                ((Infragistics.Win.UltraWinGrid.HeaderBase)band.Columns["Moms"].Header).VisiblePosition = col;
                band.Columns["Moms"].Hidden = false;
                band.Columns["Moms"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["Moms"].Format = "#,##0.00";
                band.Columns["Moms"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["Moms"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;

                //Settings for ledger kk_settings
                if (kk_settings.external_annex_col) band.Columns["Eksternt_BilagsNr"].Hidden = false;
                if (kk_settings.post_type_col) band.Columns["post_type"].Hidden = false;
                if (kk_settings.valuta_col) band.Columns["Valuta"].Hidden = false;
                if (kk_settings.dim_col) band.Columns["Dim"].Hidden = false;

                // Sets the default for new grid rows only. Lines already bound keep their own
                // post_type.
                band.Columns["post_type"].DefaultCellValue = "Finance";
            }

            // The shared grid settings are applied in both modes, after the column setup.
            Landaro.Functions.ultragrid.set_grid_override_settings(GridFileList, true, true, true, false, AutoFitStyle.ResizeAllColumns, CellClickAction.RowSelect);
        }

        /// <summary>
        /// Copies the mapped file columns into the line by reflection. The current type of the
        /// target property decides how the text is parsed. A null property value is treated as
        /// string.
        /// </summary>
        private bool DataFromFileToDataRow_list(DataRow _drFromFile, LedgerJournal_Line Line, List<ColumnSettings> SettingCollumn, FilProfileSettings ClassFileSetting, SqlDataAdapter da)
        {
            // Validation runs first and outside the try below. A row failing the account checks is
            // not mapped at all.
            bool ret = val_import_data(_drFromFile, SettingCollumn);
            if (ret)
            {
                string _FromField = "", _Value = "", _ToFeltField = "";
                try
                {
                    foreach (ColumnSettings x in SettingCollumn)
                    {
                        // _FromField records the step reached, from 1 to 6, and is joined with the
                        // field names in the catch.
                        _FromField = "1";
                        _Value = x.FromFeltNavn;
                        _ToFeltField = x.ToFeltNavn;
                        _FromField = "2";
                        if ((x.ToFeltNavn != "") && (x.DataToColoumn == true))
                        {
                            // For each active mapping, a product import object is created, and
                            // every file column whose name matches one of its properties is set on
                            // it. A value of the wrong type throws and rejects the row.
                            Type _TypeItem = typeof(product_class_library.full_product_catalog_import);
                            product_class_library.full_product_catalog_import _classFull_Product = new product_class_library.full_product_catalog_import();

                            #region add data from _dataRow to _classFull_Product

                            foreach (DataColumn dc in _drFromFile.Table.Columns)
                            {
                                foreach (var prop in _TypeItem.GetProperties())
                                {
                                    if (prop.Name == dc.ColumnName)
                                        prop.SetValue(_classFull_Product, _drFromFile[dc.ColumnName], null);
                                    else
                                        continue;
                                }
                            }

                            #endregion

                            _FromField = "3";
                            // Columns listed by IsColumnInConvert are skipped and keep their
                            // default values.
                            if (VareImportFunc.IsColumnInConvert(x.ToFeltNavn))
                            {
                                _FromField = "4";
                            }
                            else
                            {
                                _FromField = "5";
                                // The value the line already holds decides the parse type, so Dato
                                // parses as a date and Belob as a decimal.
                                object _value = Line.GetType().GetProperties().Where(a => a.Name == x.ToFeltNavn).Select(p => p.GetValue(Line, null)).FirstOrDefault();
                                Type valueType;
                                if (_value == null)
                                    valueType = typeof(string);
                                else
                                    valueType = _value.GetType();

                                _FromField = "6";
                                // _Value is the file column named by FromFeltNavn. A name not in
                                // the table throws, and the row is rejected.
                                object iDataRow = _drFromFile[_Value];
                                string value = Convert.ToString(iDataRow);
                                // Decimal and int values that fail to parse leave the property as
                                // it was. Bool and DateTime values are always written, as false or
                                // DateTime.MinValue on failure.
                                if (valueType == typeof(decimal))
                                {
                                    // decimal.TryParse uses the current culture. A '.' separator
                                    // from the file is turned into the current culture's decimal
                                    // separator.
                                    if (ClassFileSetting.DecimalSeperator == ".")
                                    {
                                        // In a culture whose decimal separator is ',', "12.50"
                                        // becomes "12,50" and parses as 12.50. With any other
                                        // profile separator the text is parsed unchanged.
                                        if (_drFromFile[_Value].ToString().Contains(".")) value = value.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    }
                                    if (decimal.TryParse(value, out decimal decimals))
                                    {
                                        PropertyInfo prop = Line.GetType().GetProperty(x.ToFeltNavn);
                                        // ChangeType converts to the property's exact type before
                                        // the value is set.
                                        prop.SetValue(Line, Convert.ChangeType(decimals, prop.PropertyType), null);
                                    }
                                }
                                else if (valueType == typeof(int))
                                {
                                    if (int.TryParse(value, out int ints))
                                    {
                                        PropertyInfo prop = Line.GetType().GetProperty(x.ToFeltNavn);
                                        prop.SetValue(Line, Convert.ChangeType(ints, prop.PropertyType), null);
                                    }
                                }
                                else if (valueType == typeof(string))
                                {
                                    PropertyInfo prop = Line.GetType().GetProperty(x.ToFeltNavn);
                                    prop.SetValue(Line, Convert.ChangeType(value, prop.PropertyType), null);
                                }
                                else if (valueType == typeof(bool))
                                {
                                    bool.TryParse(value, out bool bools);
                                    PropertyInfo prop = Line.GetType().GetProperty(x.ToFeltNavn);
                                    prop.SetValue(Line, Convert.ChangeType(bools, prop.PropertyType), null);
                                }
                                else if (valueType == typeof(DateTime))
                                {
                                    DateTime.TryParse(value, out System.DateTime date);
                                    PropertyInfo prop = Line.GetType().GetProperty(x.ToFeltNavn);
                                    prop.SetValue(Line, Convert.ChangeType(date, prop.PropertyType), null);
                                }
                            }
                        }

                    }
                }
                catch (System.Exception)
                {
                    string s = _FromField + " " + _Value + " " + _ToFeltField;
                    // Any exception while mapping rejects the whole row.
                    ret = false;
                }
            }
            return (ret);
        }

        /// <summary>
        /// Only the DKontoNr and Mkonto mappings are checked. Each value must be a finance account
        /// that exists, and non-numeric text is looked up as account 0. Every failure adds a row to
        /// _dtNotValFileLines, and a database connection is opened per check.
        /// </summary>
        private bool val_import_data(DataRow _drFrom, List<ColumnSettings> SettingCollumn)
        {
            bool ret = true;
            foreach (ColumnSettings x in SettingCollumn)
            {
                string _Column = x.ToFeltNavn;
                bool _DataToColoumn = x.DataToColoumn;
                if ((_Column != "") && (_DataToColoumn))
                {
                    // Reading the column first makes a missing FromFeltNavn throw before any
                    // check. That exception reaches BuildLineList, which rejects the row.
                    string fromFelt = _drFrom[x.FromFeltNavn].ToString();

                    // The target name is compared case-insensitively, so "dkontonr" also counts as
                    // DKontoNr.
                    if (_Column.ToLower() == "DKontoNr".ToLower())
                    {
                        using (db_conn conn = new db_conn())
                        {
                            object check_value = _drFrom[x.FromFeltNavn];
                            // Surrounding spaces are allowed, so " 1010 " looks up account 1010.
                            Int32.TryParse(Convert.ToString(check_value), out Int32 _find_value);
                            DataTable dt_test = db_finance_accounts_func.get_finance_account(_find_value, conn.da);

                            if (dt_test.Rows.Count == 0)
                            {
                                ret = false;
                                // Adds the raw file value, a message with the value in brackets,
                                // and the time. These fill the three columns added in Load.
                                _dtNotValFileLines.Rows.Add(_drFrom[x.FromFeltNavn].ToString(), "(" + check_value + ") --- Finanskonto på konto finde ikke --- ", DateTime.Now);
                            }
                        }
                    }
                    else if (_Column.ToLower() == "Mkonto".ToLower())
                    {
                        using (db_conn conn = new db_conn())
                        {
                            object check_value = _drFrom[x.FromFeltNavn];
                            Int32.TryParse(Convert.ToString(check_value), out Int32 _find_value);
                            DataTable dt_test = db_finance_accounts_func.get_finance_account(_find_value, conn.da);

                            if (dt_test.Rows.Count == 0)
                            {
                                ret = false;
                                // Same check and message layout as the account check, but for the
                                // offset account column.
                                _dtNotValFileLines.Rows.Add(_drFrom[x.FromFeltNavn].ToString(), "(" + check_value + ") --- Finanskonto på modkonto finde ikke --- ", DateTime.Now);
                            }
                        }
                    }
                }
            }
            return (ret);
        }
        /// <summary>
        /// Missing DataToColoumn or ActionColoumn flags are treated as false. A broken definition
        /// is logged and returns an empty list, so no column is mapped.
        /// </summary>
        private List<ColumnSettings> gen_ColumnSettings_list(DataTable dt)
        {
            List<ColumnSettings> ColumnSettings_list = new List<ColumnSettings>();
            try
            {
                // Each row becomes one mapping, in table order. That order decides which VareNr
                // mapping wins and the order in which line properties are set.
                ColumnSettings_list = dt.AsEnumerable().Select(row => new ColumnSettings
                {
                    FromFeltNavn = row.Field<string>("FromFeltNavn"),
                    FromFeltType = row.Field<string>("FromFeltType"),
                    DataFromFile = row.Field<string>("DataFromFile"),
                    DataToColoumn = row.Field<bool?>("DataToColoumn") ?? false,
                    ToFeltNavn = row.Field<string>("ToFeltNavn"),
                    ToFeltType = row.Field<string>("ToFeltType"),
                    ActionColoumn = row.Field<bool?>("ActionColoumn") ?? false
                }).ToList();
            }
            catch (Exception x)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_products.cs gen_product_list (#FULL)", x, "");
            }
            return ColumnSettings_list;
        }

        /// <summary>
        /// In debit/credit mode, Belob is split for display: 250 goes to Debet, and -250 goes to
        /// Kredit as 250. Otherwise, negative amounts are shown in red.
        /// </summary>
        private void GridFileList_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow e_Row = e.Row;

            decimal _value = 0;
            // A value that does not parse counts as 0, which shows under Debet as 0.
            if (e.Row.Cells["Belob"].Value != null) decimal.TryParse(((object)e.Row.Cells["Belob"].Value).ToString(), out _value);

            // Add rows and template rows have no imported amount, so they are left alone.
            if ((e_Row.IsAddRow == false) && (e_Row.IsTemplateAddRow == false) && (e_Row.IsUnmodifiedTemplateAddRow == false))
            {
                if (GlobalVar.UseDebitCredit)
                {
                    if (_value >= 0)
                    {
                        // Both cells are written each time, so a row whose sign changed does not
                        // keep a value on the old side.
                        set_cell_value(e.Row.Cells["BelobDebit"], _value.ToString(), typeof(decimal));
                        set_cell_value(e.Row.Cells["BelobKredit"], null, typeof(decimal));
                    }
                    else if (_value < 0)
                    {
                        set_cell_value(e.Row.Cells["BelobDebit"], null, typeof(decimal));
                        set_cell_value(e.Row.Cells["BelobKredit"], (_value * -1).ToString(), typeof(decimal));
                    }
                }
                else
                {
                    if (_value >= 0)
                    {
                        e.Row.Cells["Belob"].Appearance.ForeColor = System.Drawing.Color.Black;
                    }
                    else if (_value < 0)
                    {
                        e.Row.Cells["Belob"].Appearance.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Writes a cell only when its text actually changes. The ChangeType call only checks that
        /// the text converts. On failure, the error is logged and the cell keeps its old value.
        /// </summary>
        private void set_cell_value(UltraGridCell _cell, string _value, Type _value_type)
        {
            try
            {
                string old_value = "";
                // A null cell gives old text "". Because "" differs from null, clearing an empty
                // cell still calls SetValue.
                if (_cell.Value != null) old_value = _cell.Value.ToString();

                if (old_value != _value)
                {
                    if (_value != null)
                    {
                        Convert.ChangeType(_value, _value_type);
                        _cell.Value = _value;
                    }
                    else
                        _cell.SetValue(null, false, false);
                }
            }
            catch (System.Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileLedger.cs set_cell_value (#_cell)", ex, "kolonne: " + _cell.Column.Key + " _value: " + _value + " _value_type: " + _value_type);
            }
        }
        /// <summary>
        /// Shows account number, description and account type. Every other column is hidden first.
        /// </summary>
        private void CbAcounts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Int32 col = 0;

            this.CbAcounts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.CbAcounts.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.CbAcounts.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];
            for (Int32 i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            col++;
            (band.Columns["KontoNr"].Header).Caption = "KontoNr";
            band.Columns["KontoNr"].Width = 80;
            (band.Columns["KontoNr"].Header).VisiblePosition = col;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            col++;
            (band.Columns["Beskrivelse"].Header).Caption = "Beskrivelse";
            band.Columns["Beskrivelse"].Width = 200;
            (band.Columns["Beskrivelse"].Header).VisiblePosition = col;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            col++;
            (band.Columns["KontoType"].Header).Caption = "KontoType";
            band.Columns["KontoType"].Width = 80;
            (band.Columns["KontoType"].Header).VisiblePosition = col;
            band.Columns["KontoType"].Hidden = false;
            band.Columns["KontoType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;


        }

        /// <summary>
        /// Same three visible columns as the account combo, because both combos are bound to
        /// dt_Accounts.
        /// </summary>
        private void CbOffsetAcounts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Int32 col = 0;

            this.CbOffsetAcounts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.CbOffsetAcounts.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.CbOffsetAcounts.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];
            for (Int32 i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            col++;
            (band.Columns["KontoNr"].Header).Caption = "KontoNr";
            band.Columns["KontoNr"].Width = 80;
            (band.Columns["KontoNr"].Header).VisiblePosition = col;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            col++;
            (band.Columns["Beskrivelse"].Header).Caption = "Beskrivelse";
            band.Columns["Beskrivelse"].Width = 200;
            (band.Columns["Beskrivelse"].Header).VisiblePosition = col;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            col++;
            (band.Columns["KontoType"].Header).Caption = "KontoType";
            band.Columns["KontoType"].Width = 80;
            (band.Columns["KontoType"].Header).VisiblePosition = col;
            band.Columns["KontoType"].Hidden = false;
            band.Columns["KontoType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;


        }


        /// <summary>
        /// A path change re-saves the settings and disables create until a new preview is made.
        /// </summary>
        private void tbFileName_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();
        }

        /// <summary>
        /// An account change re-saves the settings and disables create until a new preview is made.
        /// </summary>
        private void CbAcounts_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();
        }

        /// <summary>
        /// An offset account change re-saves the settings and disables create until a new preview
        /// is made.
        /// </summary>
        private void CbOffsetAcounts_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();
        }

        /// <summary>
        /// Wired to the per-line offset checkbox in the designer. Toggling it disables create until
        /// a new preview is made.
        /// </summary>
        private void rbUdenModkonto_CheckedChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();
        }

        private void BtnSaveSettings_Click(object sender, EventArgs e)
        {
            // Copies the controls first, so the saved settings also hold changes that raise no
            // ValueChanged here, such as the sign checkbox and the document folder.
            BuildCustomSettings(true);
            ImportCustomSettings.save_LedgerSettings(_LedgerSettings);
        }

        /// <summary>
        /// The file counts as locked when it cannot be opened for exclusive read/write. Reads
        /// CurrentFile, so that must be set first.
        /// </summary>
        protected virtual bool IsFileLocked()
        {
            FileStream stream = null;
            try
            {
                // FileShare.None fails while any other handle is open. The stream is closed in
                // finally either way.
                stream = CurrentFile.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                // Only IOException counts as locked. Other errors, such as missing access rights,
                // leave this method.
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }

        /// <summary>
        /// Maps an extension to the stored document type, case-insensitively. Unknown extensions
        /// give "UKENDT".
        /// </summary>
        private string get_document_type(string file_extension)
        {
            string file_type = "UKENDT";

            switch (file_extension.ToLower())
            {
                case ".doc": file_type = "WORD";
                    break;

                case ".docx": file_type = "WORDX";
                    break;

                case ".xls": file_type = "EXCEL";
                    break;

                case ".xlsx": file_type = "EXCELX";
                    break;

                case ".xlsm": file_type = "EXCEL_xlsm";
                    break;

                case ".pdf": file_type = "PDF";
                    break;
                case ".ppt": file_type = "POWERPOINT";
                    break;

                case ".pptx": file_type = "POWERPOINTX";
                    break;

                case ".eml": file_type = "MAIL";
                    break;

                case ".msg": file_type = "OUTLOOK";
                    break;

                case ".txt": file_type = "TEXTFILE";
                    break;

                case ".html": file_type = "HTML";
                    break;

                case ".htm": file_type = "HTM";
                    break;

                case ".xml": file_type = "XML";
                    break;

                case ".bmp": file_type = "BMP";
                    break;

                case ".jpg": file_type = "JPG";
                    break;

                case ".jpeg": file_type = "JPEG";
                    break;

                case ".gif": file_type = "GIF";
                    break;

                case ".png": file_type = "PNG";
                    break;
            }
            // In BtnCreateLedger_Click, the result decides whether a file is scaled as an image or
            // stored byte for byte.
            return file_type;
        }

        /// <summary>
        /// Re-encodes the image from CurrentFile until it fits in 2 MiB. Each pass scales both
        /// sides by the square root of the size ratio. An 8 MiB result gives scale 0.5, a quarter
        /// of the pixel area.
        /// </summary>
        public MemoryStream ScaleImage()
        {
            //Max size of picture
            int maxLength = 2*1024*1024;
            // The image is decoded once from the file, then re-encoded into ms at full quality.
            using (MemoryStream ms = new MemoryStream())
            using (FileStream fs = new FileStream(CurrentFile.FullName, FileMode.Open))
            {
                System.Drawing.Bitmap image = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(fs);
                // Quality stays at 100 on every pass, so only the pixel size shrinks.
                SaveTemporary(image, ms, 100);
                while (ms.Length > maxLength)
                {
                    // A 3 MiB result gives scale sqrt(2/3), about 0.816 per side. Each pass scales
                    // the previous pass's image, not the original.
                    double scale = Math.Sqrt(maxLength / (double)ms.Length);
                    // Clears the stream, so the next save starts from an empty buffer.
                    ms.SetLength(0);
                    System.Drawing.Bitmap scaled = ScaleImage(image, scale);
                    image.Dispose();
                    image = scaled;
                    SaveTemporary(image, ms, 100);
                }
                image.Dispose();
                // The stream is returned after the using block disposes it. The caller's ToArray
                // still works on a disposed MemoryStream.
                return ms;
            }
        }

        public System.Drawing.Bitmap ScaleImage(System.Drawing.Bitmap image, double scale) 
        {
            // The new width and height are truncated by the int cast.
            int newWidth = (int)(image.Width * scale);
            int newHeight = (int)(image.Height * scale);

            // The output is 24-bit RGB at the source resolution, so any alpha channel is dropped.
            System.Drawing.Bitmap newImage = new System.Drawing.Bitmap(newWidth, newHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            newImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(newImage))
            {
                // High-quality bicubic sampling and smoothing for the resize.
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                graphics.DrawImage(image, 0, 0, newImage.Width, newImage.Height);
            }
            return newImage;
        }

        /// <summary>
        /// Saves with the codec chosen from CurrentFile's extension and one quality parameter.
        /// </summary>
        private void SaveTemporary(System.Drawing.Bitmap bmp, MemoryStream ms, int quality)
        {
            System.Drawing.Imaging.EncoderParameter qualityParam = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
            System.Drawing.Imaging.ImageCodecInfo jpegCodec = GetImageCodecInfo();

            System.Drawing.Imaging.EncoderParameters encoderParams = new System.Drawing.Imaging.EncoderParameters(1);
            encoderParams.Param[0] = qualityParam;

            bmp.Save(ms, jpegCodec, encoderParams);
        }

        /// <summary>
        /// Picks an encoder by its position in the list GDI+ returns, based on the file's
        /// extension. Any extension not listed gives null.
        /// </summary>
        private System.Drawing.Imaging.ImageCodecInfo GetImageCodecInfo()
        {
            switch (CurrentFile.Extension.ToLower())
            {
                case ".bmp":
                    return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[0];

                case ".jpg":
                case ".jpeg":
                    return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[1];

                case ".gif":
                    return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[2];

                case ".tiff":
                    return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[3];

                case ".png":
                    return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[4];
            }
            return null;
        }

        /// <summary>
        /// Reads all of CurrentFile, using the length from FileInfo taken when the FileInfo was
        /// created.
        /// </summary>
        public byte[] File_to_byte()
        {
            byte[] filebyte = null;
            long FilebyteLength = CurrentFile.Length;
            using (FileStream fileStream = new FileStream(CurrentFile.FullName, FileMode.Open, FileAccess.Read))
            using (BinaryReader reader = new BinaryReader(fileStream))
            {
                filebyte = reader.ReadBytes((Int32)FilebyteLength);
            }
            return filebyte;
        }

        /// <summary>
        /// Rebuilds the preview lines before writing them. The target journal must be empty: lines
        /// go in only when GetKladde returns no rows.
        /// </summary>
        private void BtnCreateLedger_Click(object sender, EventArgs e)
        {
            // Rebuilding here means the written lines come from the file and controls as they are
            // at this moment.
            BuildLineList();

            using (db_conn conn = new db_conn())
            {
                try
                {
                    decimal sum = 0.00m;
                    // Read from the active journal row. With no row selected this throws, and the
                    // catch at the end shows the error.
                    string NummerserieName = ((object)CbLedgers.ActiveRow.Cells["NummerSerieName"].Value).ToString();

                    bool primo_konto_exit = DBFinansKontiFunc.FinansKontoFindes(_LedgerSettings.Acount);
                    bool offset_konto_exit = DBFinansKontiFunc.FinansKontoFindes(_LedgerSettings.OffsetAcount);
                    // Only checks that a journal is chosen. The account existence results above
                    // are not checked here.
                    if (_LedgerSettings.Ledger_Id > 0)
                    {
                        // GetKladde returns the journal's existing rows. Its empty table also
                        // serves as the template for the new rows.
                        DataTable _dt = Landaro.DAL.DBKasseKladdeFunc.GetKladde(_LedgerSettings.Ledger_Id, "id");
                        if (_dt.Rows.Count == 0)
                        {
                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Loading.. [ Opretter kladdeposter ]..", 500);

                            int index = 0, totalSaved = 0;
                            // Lines are written one at a time in list order, so the balancing line
                            // is written last.
                            foreach (LedgerJournal_Line insertLine in Insert_Items)
                            {
                                index++;
                                _runWaitForm.settext1("Opretter post [ " + index + " af " + Insert_Items.Count + " ]", 50);

                                sum = sum + insertLine.Belob;

                                DataRow drNew = _dt.NewRow();

                                // Each line property is copied by column name. Filename is not
                                // copied and is used only for the document search below.
                                drNew["Dato"] = insertLine.Dato;
                                drNew["DType"] = insertLine.DType;
                                drNew["DKontoNr"] = insertLine.DKontoNr;
                                drNew["Tekst"] = insertLine.Tekst;
                                drNew["MomsKode"] = insertLine.MomsKode;
                                drNew["MType"] = insertLine.MType;
                                drNew["Belob"] = insertLine.Belob;
                                drNew["Mkonto"] = insertLine.Mkonto;
                                drNew["Dim"] = insertLine.Dim;
                                drNew["BilagsNr"] = insertLine.BilagsNr;
                                drNew["KladdeId"] = insertLine.KladdeId;
                                drNew["Company"] = insertLine.Company;
                                drNew["Kurs"] = insertLine.Kurs;
                                drNew["Valuta"] = insertLine.Valuta;
                                drNew["Moms"] = insertLine.Moms;
                                drNew["Netto"] = insertLine.Netto;
                                drNew["post_type"] = insertLine.post_type;
                                drNew["due_date"] = insertLine.due_date;
                                drNew["BelobRV"] = insertLine.BelobRV;
                                drNew["NettoRV"] = insertLine.NettoRV;
                                drNew["line_no"] = insertLine.line_no;
                                drNew["unique_guid_line"] = insertLine.unique_guid_line;

                                _dt.Rows.Add(drNew);
                                // AcceptChanges before DoInsert marks the new row as unchanged.
                                // DoInsert is then pointed at the last row by index.
                                _dt.AcceptChanges();
                                int new_Row = ToolLib.DbFunctionsAll.DoInsert(_dt, _dt.Rows.Count - 1, 1, true);

                                #region Upload document

                                // Documents are attached only when a document folder is set for
                                // the profile.
                                if (!string.IsNullOrEmpty(_LedgerSettings.AttachedFileFolder))
                                {
                                    try
                                    {
                                        DirectoryInfo dir = new DirectoryInfo(_LedgerSettings.AttachedFileFolder);
                                        // A line's Filename is used as a search pattern in the
                                        // document folder. Every matching file is attached and
                                        // linked through the line's unique GUID.
                                        FileInfo[] filesToAdd = dir.GetFiles(insertLine.Filename);
                                        string document_type = "";
                                        foreach (FileInfo x in filesToAdd)
                                        {
                                            CurrentFile = x;

                                            // A locked file is skipped with a message, and the
                                            // other matches are still attached.
                                            if (!IsFileLocked())
                                            {
                                                document_type = get_document_type(x.Extension);

                                                byte[] file = null;
                                                // Images are shrunk to fit in 2 MiB before storing.
                                                // Other files are stored byte for byte.
                                                if (document_type == "BMP" || document_type == "JPG" || document_type == "JPEG" || document_type == "GIF" || document_type == "PNG")
                                                    file = ScaleImage().ToArray();
                                                else
                                                    file = File_to_byte();

                                                // Insert documents
                                                Documents doc = new Documents();
                                                doc.company = GlobalVar.ActiveId;
                                                doc.createdBy = GlobalVar._CurrentMedarbejderId;
                                                doc.createdDate = DateTime.Now;
                                                doc.description = "Kassekladde: " + insertLine.Tekst + " (" + insertLine.Belob + ")";
                                                doc.documentData = file;
                                                doc.documentTypesId = 0;
                                                doc.fileName = x.Name;
                                                doc.fileExtension = x.Extension.Replace(".", "");
                                                doc.fileSize = x.Length;
                                                // fromLinkId and kontoNr both carry the line's GUID,
                                                // which ties the stored document to the written
                                                // line.
                                                doc.fromLinkId = insertLine.unique_guid_line;
                                                doc.fromModule = 0;
                                                doc.fromSubModule = 9;
                                                doc.kontoNr = insertLine.unique_guid_line;
                                                doc.locked = false;
                                                doc.lockedBy = -1;
                                                doc.modifiedBy = -1;
                                                doc.modifiedDate = DateTime.Now;
                                                doc.mobil_id = "";
                                                DBDocuments documents = new DBDocuments();
                                                documents.OpretDocuments(doc);
                                            }
                                            else
                                            {
                                                System.Windows.Forms.MessageBox.Show(x.Name + " er åbnet fra et andet program", "Error");
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!\n\n" + ex.Message,
                                      "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                #endregion

                                totalSaved = insertLine.BilagsNr;
                            }

                            // After all lines are written, every file in the document folder is
                            // moved into a DONE subfolder named by timestamp. This includes files
                            // that matched no line.
                            string sourceDirPath = _LedgerSettings.AttachedFileFolder;
                            if (!string.IsNullOrEmpty(sourceDirPath))
                            {
                                // Gives folder names such as 2024-03-05_14-07-09, so runs sort by
                                // time.
                                string currentDateTime = string.Format("{0:yyyy-MM-dd_HH-mm-ss}", DateTime.Now);
                                // Each run gets its own timestamped folder under DONE, so names
                                // moved by earlier runs do not collide.
                                string destDirPath = sourceDirPath + @"\DONE\" + currentDateTime;

                                // Create the dated folder
                                if (!System.IO.Directory.Exists(destDirPath)) System.IO.Directory.CreateDirectory(destDirPath);

                                // Get the files
                                string[] files = System.IO.Directory.GetFiles(sourceDirPath);

                                // Move the files
                                foreach (string s in files)
                                {
                                    // Use static Path methods to extract only the file name from the path.
                                    string fileName = System.IO.Path.GetFileName(s);
                                    string destFile = System.IO.Path.Combine(destDirPath, fileName);

                                    //Very important - move _not_ delete
                                    System.IO.File.Move(s, destFile);
                                }
                            }

                            _runWaitForm.settext1("Opret kladde. Succesfuldt..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();

                            // The imported CSV is moved into Done under the FTP local folder. If
                            // the name is already taken, a random 0 to 9999 prefix is added.
                            if (_FtpSettings.Ftp_UseFtpImport)
                            {
                                string fileName = System.IO.Path.GetFileName(tbFileName.Text);
                                // The trailing backslash makes FileInfo.Directory the Done folder
                                // itself, and Create makes it when missing.
                                FileInfo TheFileInfo = new FileInfo(_FtpSettings.Ftp_LocalFolder + "\\Done\\");

                                TheFileInfo.Directory.Create();

                                if (!File.Exists(TheFileInfo.FullName + "\\" + fileName))
                                    File.Move(tbFileName.Text, TheFileInfo.FullName + "\\" + fileName);
                                else
                                {
                                    Random rnd = new Random();
                                    // For example, report.csv becomes 4821_report.csv when
                                    // report.csv already exists in Done.
                                    File.Move(tbFileName.Text, TheFileInfo.FullName + "\\" + rnd.Next(10000) + "_" + fileName);
                                }
                            }

                            // The form is reset, so the same file cannot be written twice from
                            // this preview.
                            BtnCreateLedger.Enabled = false;
                            tbFileName.Text = "";
                            GridFileList.DataSource = null;
                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kladdeposter oprettet", "Kladdeposter er oprettet!", "Kassekladde Import", "KKImport " + DateTime.Now.Date + "", new System.Drawing.Size(300, 200));
                        }
                        else
                        {
                            // Any existing line in the journal stops the whole import, and nothing
                            // is written.
                            System.Windows.Forms.MessageBox.Show("Den valgte kassekladde indeholder poster! Skal være tom!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        // Reached when Ledger_Id is 0, which BuildCustomSettings stores when no
                        // journal is chosen or the value does not parse.
                        System.Windows.Forms.MessageBox.Show("Valg af kladde mangler!\neller\nmodkonto findes ikke", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (System.Exception ex)
                {
                    // The wait form may not exist yet or may already be disposed, so it is checked
                    // before closing.
                    if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    MessageBox.Show("Error: " + ex.Message);
                }
            }

        }

        /// <summary>
        /// Downloads files with the profile's FTP settings. A popup appears only when at least one
        /// file arrived.
        /// </summary>
        private void BtnSyncFtp_Click(object sender, EventArgs e)
        {
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Henter.. [ Filer fra Ftp) ]..");
            try
            {
                // The button is hidden for profiles without FTP import, and this check also guards
                // the download.
                if (_FtpSettings.Ftp_UseFtpImport)
                {
                    // Returns the number of downloaded files. Zero shows no popup.
                    int _filesHasBeenDownloaded = Ftp_files.DownloadFromFtp(_FtpSettings);
                    if (_filesHasBeenDownloaded > 0)
                    {
                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Filer fra ftp.", "Der er hentet " + _filesHasBeenDownloaded + " filer fra ftp.", "Kassekladde Import", "KKImport " + DateTime.Now.Date + "", new System.Drawing.Size(300, 200));
                    }
                }

                _runWaitForm.settext1("Filer hentet", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch (System.Exception ex)
            {
                _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_products.cs gen_product_list (#FULL)", ex, "");
            }
        }

        /// <summary>
        /// Starts in the FTP local folder and writes the chosen path to tbDocFolder. The path
        /// reaches _LedgerSettings on the next BuildCustomSettings(true).
        /// </summary>
        private void BtnDocFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog ofd = new FolderBrowserDialog())
            {
                ofd.SelectedPath = _FtpSettings.Ftp_LocalFolder;
                DialogResult result = ofd.ShowDialog();

                if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(ofd.SelectedPath))
                {
                    tbDocFolder.Text = ofd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Disposes the designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout and event wiring. It sets which handler each control raises,
        /// including the ValueChanged handlers that call ValidateAddedSettings and the F5 key
        /// handlers on both account combos.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Henter filer fra ftp.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportFileLedger));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridFileList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.BtnSyncFtp = new Infragistics.Win.Misc.UltraButton();
            this.BtnLocateFile = new Infragistics.Win.Misc.UltraButton();
            this.BtnSaveSettings = new Infragistics.Win.Misc.UltraButton();
            this.BtnCreateLedger = new Infragistics.Win.Misc.UltraButton();
            this.CbAcounts = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.CbxChangeSign = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BtnShowLedger = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnShowFile = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.CbOffsetAcounts = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbxAvoidOffsetAcount = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.CbLedgers = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.CbImpoertProfile = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.ImportFileLedger_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcPriceUpdate = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._ImportFileLedger_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ImportFileLedger_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ImportFileLedger_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ImportFileLedger_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.BtnDocFolder = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbDocFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridFileList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbAcounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxChangeSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbOffsetAcounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAvoidOffsetAcount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbLedgers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbImpoertProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).BeginInit();
            this.ImportFileLedger_Fill_Panel.ClientArea.SuspendLayout();
            this.ImportFileLedger_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcPriceUpdate)).BeginInit();
            this.tcPriceUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDocFolder)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.GridFileList);
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1294, 598);
            // 
            // GridFileList
            // 
            this.GridFileList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridFileList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFileList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridFileList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFileList.DisplayLayout.GroupByBox.Hidden = true;
            this.GridFileList.DisplayLayout.MaxColScrollRegions = 1;
            this.GridFileList.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridFileList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridFileList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridFileList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridFileList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridFileList.DisplayLayout.Override.CellPadding = 0;
            this.GridFileList.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridFileList.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridFileList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridFileList.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.GridFileList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridFileList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridFileList.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridFileList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridFileList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridFileList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridFileList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridFileList.DisplayLayout.UseFixedHeaders = true;
            this.GridFileList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridFileList.Location = new System.Drawing.Point(0, 153);
            this.GridFileList.Name = "GridFileList";
            this.GridFileList.Size = new System.Drawing.Size(1294, 445);
            this.GridFileList.TabIndex = 644;
            this.GridFileList.Text = "ultraGrid2";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.BtnDocFolder);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.tbDocFolder);
            this.ultraGroupBox1.Controls.Add(this.BtnSyncFtp);
            this.ultraGroupBox1.Controls.Add(this.BtnLocateFile);
            this.ultraGroupBox1.Controls.Add(this.BtnSaveSettings);
            this.ultraGroupBox1.Controls.Add(this.BtnCreateLedger);
            this.ultraGroupBox1.Controls.Add(this.CbAcounts);
            this.ultraGroupBox1.Controls.Add(this.label1);
            this.ultraGroupBox1.Controls.Add(this.CbxChangeSign);
            this.ultraGroupBox1.Controls.Add(this.pictureBox1);
            this.ultraGroupBox1.Controls.Add(this.BtnShowLedger);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel1);
            this.ultraGroupBox1.Controls.Add(this.BtnShowFile);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel4);
            this.ultraGroupBox1.Controls.Add(this.pictureBox9);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel3);
            this.ultraGroupBox1.Controls.Add(this.pictureBox6);
            this.ultraGroupBox1.Controls.Add(this.CbOffsetAcounts);
            this.ultraGroupBox1.Controls.Add(this.CbxAvoidOffsetAcount);
            this.ultraGroupBox1.Controls.Add(this.label6);
            this.ultraGroupBox1.Controls.Add(this.CbLedgers);
            this.ultraGroupBox1.Controls.Add(this.label4);
            this.ultraGroupBox1.Controls.Add(this.CbImpoertProfile);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.tbFileName);
            this.ultraGroupBox1.Controls.Add(this.label5);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1294, 153);
            this.ultraGroupBox1.TabIndex = 559;
            this.ultraGroupBox1.Text = "Kassekladde Import";
            // 
            // BtnSyncFtp
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Bottom;
            this.BtnSyncFtp.Appearance = appearance2;
            this.BtnSyncFtp.Location = new System.Drawing.Point(364, 61);
            this.BtnSyncFtp.Margin = new System.Windows.Forms.Padding(0);
            this.BtnSyncFtp.Name = "BtnSyncFtp";
            this.BtnSyncFtp.ShowOutline = false;
            this.BtnSyncFtp.Size = new System.Drawing.Size(21, 21);
            this.BtnSyncFtp.TabIndex = 689;
            ultraToolTipInfo1.ToolTipText = "Henter filer fra ftp.";
            this.ultraToolTipManager1.SetUltraToolTip(this.BtnSyncFtp, ultraToolTipInfo1);
            this.BtnSyncFtp.UseAppStyling = false;
            this.BtnSyncFtp.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.BtnSyncFtp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSyncFtp.Visible = false;
            this.BtnSyncFtp.Click += new System.EventHandler(this.BtnSyncFtp_Click);
            // 
            // BtnLocateFile
            // 
            appearance4.Image = resources.GetObject("appearance4.Image");
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.BtnLocateFile.Appearance = appearance4;
            this.BtnLocateFile.Location = new System.Drawing.Point(337, 61);
            this.BtnLocateFile.Name = "BtnLocateFile";
            this.BtnLocateFile.ShowOutline = false;
            this.BtnLocateFile.Size = new System.Drawing.Size(21, 21);
            this.BtnLocateFile.TabIndex = 688;
            this.BtnLocateFile.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.BtnLocateFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnLocateFile.Click += new System.EventHandler(this.BtnLocateFile_Click);
            // 
            // BtnSaveSettings
            // 
            appearance5.StyleLibraryName = "LandaroStyle";
            appearance5.StyleResourceName = "btn_yellow_120_40";
            this.BtnSaveSettings.Appearance = appearance5;
            this.BtnSaveSettings.Location = new System.Drawing.Point(626, 97);
            this.BtnSaveSettings.Name = "BtnSaveSettings";
            this.BtnSaveSettings.Padding = new System.Drawing.Size(3, 0);
            this.BtnSaveSettings.ShowOutline = false;
            this.BtnSaveSettings.Size = new System.Drawing.Size(120, 40);
            this.BtnSaveSettings.TabIndex = 687;
            this.BtnSaveSettings.Text = "Gem opsætning";
            this.BtnSaveSettings.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSaveSettings.Click += new System.EventHandler(this.BtnSaveSettings_Click);
            // 
            // BtnCreateLedger
            // 
            appearance6.StyleLibraryName = "LandaroStyle";
            appearance6.StyleResourceName = "btn_green_120_40";
            this.BtnCreateLedger.Appearance = appearance6;
            this.BtnCreateLedger.Enabled = false;
            this.BtnCreateLedger.Location = new System.Drawing.Point(958, 71);
            this.BtnCreateLedger.Name = "BtnCreateLedger";
            this.BtnCreateLedger.Padding = new System.Drawing.Size(3, 0);
            this.BtnCreateLedger.ShowOutline = false;
            this.BtnCreateLedger.Size = new System.Drawing.Size(120, 40);
            this.BtnCreateLedger.TabIndex = 686;
            this.BtnCreateLedger.Text = "Opret kladde";
            this.BtnCreateLedger.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCreateLedger.Click += new System.EventHandler(this.BtnCreateLedger_Click);
            // 
            // CbAcounts
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.CbAcounts.Appearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbAcounts.DisplayLayout.Appearance = appearance8;
            this.CbAcounts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbAcounts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.CbAcounts.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbAcounts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.CbAcounts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbAcounts.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.CbAcounts.DisplayLayout.MaxColScrollRegions = 1;
            this.CbAcounts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbAcounts.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Highlight;
            appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbAcounts.DisplayLayout.Override.ActiveRowAppearance = appearance13;
            this.CbAcounts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbAcounts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.CbAcounts.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbAcounts.DisplayLayout.Override.CellAppearance = appearance15;
            this.CbAcounts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbAcounts.DisplayLayout.Override.CellPadding = 0;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.CbAcounts.DisplayLayout.Override.GroupByRowAppearance = appearance16;
            appearance17.TextHAlignAsString = "Left";
            this.CbAcounts.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.CbAcounts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbAcounts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this.CbAcounts.DisplayLayout.Override.RowAppearance = appearance18;
            this.CbAcounts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbAcounts.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
            this.CbAcounts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbAcounts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbAcounts.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbAcounts.Location = new System.Drawing.Point(486, 34);
            this.CbAcounts.Name = "CbAcounts";
            this.CbAcounts.Size = new System.Drawing.Size(80, 22);
            this.CbAcounts.TabIndex = 50;
            this.CbAcounts.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbAcounts_InitializeLayout);
            this.CbAcounts.ValueChanged += new System.EventHandler(this.CbAcounts_ValueChanged);
            this.CbAcounts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAcounts_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(412, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 685;
            this.label1.Text = "Konto";
            // 
            // CbxChangeSign
            // 
            this.CbxChangeSign.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxChangeSign.Location = new System.Drawing.Point(595, 62);
            this.CbxChangeSign.Name = "CbxChangeSign";
            this.CbxChangeSign.Size = new System.Drawing.Size(151, 20);
            this.CbxChangeSign.TabIndex = 80;
            this.CbxChangeSign.Text = "Skift fortegn på beløb";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(936, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 679;
            this.pictureBox1.TabStop = false;
            // 
            // BtnShowLedger
            // 
            appearance20.StyleLibraryName = "LandaroStyle";
            appearance20.StyleResourceName = "btn_blue_120_40";
            this.BtnShowLedger.Appearance = appearance20;
            this.BtnShowLedger.Enabled = false;
            this.BtnShowLedger.Location = new System.Drawing.Point(796, 97);
            this.BtnShowLedger.Name = "BtnShowLedger";
            this.BtnShowLedger.Padding = new System.Drawing.Size(3, 0);
            this.BtnShowLedger.ShowOutline = false;
            this.BtnShowLedger.Size = new System.Drawing.Size(120, 40);
            this.BtnShowLedger.TabIndex = 100;
            this.BtnShowLedger.Text = "Vis kladde";
            this.BtnShowLedger.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnShowLedger.Click += new System.EventHandler(this.BtnShowLedger_Click);
            // 
            // ultraPanel1
            // 
            appearance21.BackColor = System.Drawing.Color.Black;
            this.ultraPanel1.Appearance = appearance21;
            this.ultraPanel1.Location = new System.Drawing.Point(936, 43);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(3, 95);
            this.ultraPanel1.TabIndex = 682;
            this.ultraPanel1.UseAppStyling = false;
            // 
            // BtnShowFile
            // 
            appearance22.StyleLibraryName = "LandaroStyle";
            appearance22.StyleResourceName = "btn_blue_120_40";
            this.BtnShowFile.Appearance = appearance22;
            this.BtnShowFile.Location = new System.Drawing.Point(796, 46);
            this.BtnShowFile.Name = "BtnShowFile";
            this.BtnShowFile.Padding = new System.Drawing.Size(3, 0);
            this.BtnShowFile.ShowOutline = false;
            this.BtnShowFile.Size = new System.Drawing.Size(120, 40);
            this.BtnShowFile.TabIndex = 90;
            this.BtnShowFile.Text = "Vis filen";
            this.BtnShowFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnShowFile.Click += new System.EventHandler(this.BtnShowFile_Click);
            // 
            // ultraPanel4
            // 
            appearance23.BackColor = System.Drawing.Color.Black;
            this.ultraPanel4.Appearance = appearance23;
            this.ultraPanel4.Location = new System.Drawing.Point(773, 43);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(3, 95);
            this.ultraPanel4.TabIndex = 681;
            this.ultraPanel4.UseAppStyling = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(773, 19);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 680;
            this.pictureBox9.TabStop = false;
            // 
            // ultraPanel3
            // 
            appearance24.BackColor = System.Drawing.Color.Black;
            this.ultraPanel3.Appearance = appearance24;
            this.ultraPanel3.Location = new System.Drawing.Point(6, 43);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(3, 95);
            this.ultraPanel3.TabIndex = 672;
            this.ultraPanel3.UseAppStyling = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(6, 19);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 671;
            this.pictureBox6.TabStop = false;
            // 
            // CbOffsetAcounts
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            this.CbOffsetAcounts.Appearance = appearance25;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbOffsetAcounts.DisplayLayout.Appearance = appearance26;
            this.CbOffsetAcounts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbOffsetAcounts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.CbOffsetAcounts.DisplayLayout.GroupByBox.Appearance = appearance27;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbOffsetAcounts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.CbOffsetAcounts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.BackColor2 = System.Drawing.SystemColors.Control;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbOffsetAcounts.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
            this.CbOffsetAcounts.DisplayLayout.MaxColScrollRegions = 1;
            this.CbOffsetAcounts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbOffsetAcounts.DisplayLayout.Override.ActiveCellAppearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbOffsetAcounts.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.CbOffsetAcounts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbOffsetAcounts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.CbOffsetAcounts.DisplayLayout.Override.CardAreaAppearance = appearance32;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbOffsetAcounts.DisplayLayout.Override.CellAppearance = appearance33;
            this.CbOffsetAcounts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbOffsetAcounts.DisplayLayout.Override.CellPadding = 0;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.CbOffsetAcounts.DisplayLayout.Override.GroupByRowAppearance = appearance34;
            appearance35.TextHAlignAsString = "Left";
            this.CbOffsetAcounts.DisplayLayout.Override.HeaderAppearance = appearance35;
            this.CbOffsetAcounts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbOffsetAcounts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            this.CbOffsetAcounts.DisplayLayout.Override.RowAppearance = appearance36;
            this.CbOffsetAcounts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbOffsetAcounts.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
            this.CbOffsetAcounts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbOffsetAcounts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbOffsetAcounts.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbOffsetAcounts.Location = new System.Drawing.Point(486, 61);
            this.CbOffsetAcounts.Name = "CbOffsetAcounts";
            this.CbOffsetAcounts.Size = new System.Drawing.Size(80, 22);
            this.CbOffsetAcounts.TabIndex = 60;
            this.CbOffsetAcounts.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbOffsetAcounts_InitializeLayout);
            this.CbOffsetAcounts.ValueChanged += new System.EventHandler(this.CbOffsetAcounts_ValueChanged);
            this.CbOffsetAcounts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_modkonto_KeyDown);
            // 
            // CbxAvoidOffsetAcount
            // 
            this.CbxAvoidOffsetAcount.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxAvoidOffsetAcount.Location = new System.Drawing.Point(595, 35);
            this.CbxAvoidOffsetAcount.Name = "CbxAvoidOffsetAcount";
            this.CbxAvoidOffsetAcount.Size = new System.Drawing.Size(151, 20);
            this.CbxAvoidOffsetAcount.TabIndex = 70;
            this.CbxAvoidOffsetAcount.Text = "Uden modkonto pr. linje";
            this.CbxAvoidOffsetAcount.CheckedChanged += new System.EventHandler(this.rbUdenModkonto_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(412, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 670;
            this.label6.Text = "Modkonto";
            // 
            // CbLedgers
            // 
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbLedgers.DisplayLayout.Appearance = appearance38;
            this.CbLedgers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbLedgers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.CbLedgers.DisplayLayout.GroupByBox.Appearance = appearance39;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbLedgers.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
            this.CbLedgers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbLedgers.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            this.CbLedgers.DisplayLayout.MaxColScrollRegions = 1;
            this.CbLedgers.DisplayLayout.MaxRowScrollRegions = 1;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbLedgers.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbLedgers.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            this.CbLedgers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbLedgers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            this.CbLedgers.DisplayLayout.Override.CardAreaAppearance = appearance44;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            appearance45.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbLedgers.DisplayLayout.Override.CellAppearance = appearance45;
            this.CbLedgers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbLedgers.DisplayLayout.Override.CellPadding = 0;
            appearance46.BackColor = System.Drawing.SystemColors.Control;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.CbLedgers.DisplayLayout.Override.GroupByRowAppearance = appearance46;
            appearance47.TextHAlignAsString = "Left";
            this.CbLedgers.DisplayLayout.Override.HeaderAppearance = appearance47;
            this.CbLedgers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbLedgers.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            this.CbLedgers.DisplayLayout.Override.RowAppearance = appearance48;
            this.CbLedgers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbLedgers.DisplayLayout.Override.TemplateAddRowAppearance = appearance49;
            this.CbLedgers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbLedgers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbLedgers.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbLedgers.Location = new System.Drawing.Point(132, 88);
            this.CbLedgers.Name = "CbLedgers";
            this.CbLedgers.Size = new System.Drawing.Size(226, 22);
            this.CbLedgers.TabIndex = 40;
            this.CbLedgers.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbLedgers_InitializeLayout);
            this.CbLedgers.ValueChanged += new System.EventHandler(this.CbLedgers_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 669;
            this.label4.Text = "Kassekladde";
            // 
            // CbImpoertProfile
            // 
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbImpoertProfile.DisplayLayout.Appearance = appearance50;
            this.CbImpoertProfile.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbImpoertProfile.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance51.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance51.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance51.BorderColor = System.Drawing.SystemColors.Window;
            this.CbImpoertProfile.DisplayLayout.GroupByBox.Appearance = appearance51;
            appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbImpoertProfile.DisplayLayout.GroupByBox.BandLabelAppearance = appearance52;
            this.CbImpoertProfile.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance53.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance53.BackColor2 = System.Drawing.SystemColors.Control;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance53.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbImpoertProfile.DisplayLayout.GroupByBox.PromptAppearance = appearance53;
            this.CbImpoertProfile.DisplayLayout.MaxColScrollRegions = 1;
            this.CbImpoertProfile.DisplayLayout.MaxRowScrollRegions = 1;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            appearance54.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbImpoertProfile.DisplayLayout.Override.ActiveCellAppearance = appearance54;
            appearance55.BackColor = System.Drawing.SystemColors.Highlight;
            appearance55.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbImpoertProfile.DisplayLayout.Override.ActiveRowAppearance = appearance55;
            this.CbImpoertProfile.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbImpoertProfile.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance56.BackColor = System.Drawing.SystemColors.Window;
            this.CbImpoertProfile.DisplayLayout.Override.CardAreaAppearance = appearance56;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            appearance57.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbImpoertProfile.DisplayLayout.Override.CellAppearance = appearance57;
            this.CbImpoertProfile.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbImpoertProfile.DisplayLayout.Override.CellPadding = 0;
            appearance58.BackColor = System.Drawing.SystemColors.Control;
            appearance58.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance58.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance58.BorderColor = System.Drawing.SystemColors.Window;
            this.CbImpoertProfile.DisplayLayout.Override.GroupByRowAppearance = appearance58;
            appearance59.TextHAlignAsString = "Left";
            this.CbImpoertProfile.DisplayLayout.Override.HeaderAppearance = appearance59;
            this.CbImpoertProfile.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbImpoertProfile.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance60.BackColor = System.Drawing.SystemColors.Window;
            appearance60.BorderColor = System.Drawing.Color.Silver;
            this.CbImpoertProfile.DisplayLayout.Override.RowAppearance = appearance60;
            this.CbImpoertProfile.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance61.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbImpoertProfile.DisplayLayout.Override.TemplateAddRowAppearance = appearance61;
            this.CbImpoertProfile.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbImpoertProfile.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbImpoertProfile.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbImpoertProfile.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbImpoertProfile.Location = new System.Drawing.Point(132, 33);
            this.CbImpoertProfile.Name = "CbImpoertProfile";
            this.CbImpoertProfile.Size = new System.Drawing.Size(226, 22);
            this.CbImpoertProfile.TabIndex = 10;
            this.CbImpoertProfile.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbImpoertProfile_InitializeLayout);
            this.CbImpoertProfile.ValueChanged += new System.EventHandler(this.CbImpoertProfile_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(34, 65);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel1.TabIndex = 649;
            this.ultraLabel1.Text = "Fil til import";
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(132, 61);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(199, 21);
            this.tbFileName.TabIndex = 20;
            this.tbFileName.ValueChanged += new System.EventHandler(this.tbFileName_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Import profil";
            // 
            // ImportFileLedger_Fill_Panel
            // 
            this.ImportFileLedger_Fill_Panel.ClientArea.Controls.Add(this.tcPriceUpdate);
            this.ImportFileLedger_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ImportFileLedger_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImportFileLedger_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.ImportFileLedger_Fill_Panel.Name = "ImportFileLedger_Fill_Panel";
            this.ImportFileLedger_Fill_Panel.Size = new System.Drawing.Size(1298, 624);
            this.ImportFileLedger_Fill_Panel.TabIndex = 0;
            // 
            // tcPriceUpdate
            // 
            appearance62.BackColor = System.Drawing.Color.White;
            appearance62.TextHAlignAsString = "Right";
            this.tcPriceUpdate.Appearance = appearance62;
            this.tcPriceUpdate.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcPriceUpdate.Controls.Add(this.ultraTabPageControl1);
            this.tcPriceUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPriceUpdate.Location = new System.Drawing.Point(0, 0);
            this.tcPriceUpdate.Name = "tcPriceUpdate";
            this.tcPriceUpdate.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcPriceUpdate.Size = new System.Drawing.Size(1298, 624);
            this.tcPriceUpdate.TabIndex = 15;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Vareimport";
            this.tcPriceUpdate.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1294, 598);
            // 
            // _ImportFileLedger_Toolbars_Dock_Area_Left
            // 
            this._ImportFileLedger_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportFileLedger_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._ImportFileLedger_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ImportFileLedger_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportFileLedger_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._ImportFileLedger_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._ImportFileLedger_Toolbars_Dock_Area_Left.Name = "_ImportFileLedger_Toolbars_Dock_Area_Left";
            this._ImportFileLedger_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 624);
            this._ImportFileLedger_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _ImportFileLedger_Toolbars_Dock_Area_Right
            // 
            this._ImportFileLedger_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportFileLedger_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._ImportFileLedger_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ImportFileLedger_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportFileLedger_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._ImportFileLedger_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1306, 55);
            this._ImportFileLedger_Toolbars_Dock_Area_Right.Name = "_ImportFileLedger_Toolbars_Dock_Area_Right";
            this._ImportFileLedger_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 624);
            this._ImportFileLedger_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ImportFileLedger_Toolbars_Dock_Area_Top
            // 
            this._ImportFileLedger_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportFileLedger_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._ImportFileLedger_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ImportFileLedger_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportFileLedger_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ImportFileLedger_Toolbars_Dock_Area_Top.Name = "_ImportFileLedger_Toolbars_Dock_Area_Top";
            this._ImportFileLedger_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1314, 55);
            this._ImportFileLedger_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ImportFileLedger_Toolbars_Dock_Area_Bottom
            // 
            this._ImportFileLedger_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportFileLedger_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._ImportFileLedger_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ImportFileLedger_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportFileLedger_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._ImportFileLedger_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 679);
            this._ImportFileLedger_Toolbars_Dock_Area_Bottom.Name = "_ImportFileLedger_Toolbars_Dock_Area_Bottom";
            this._ImportFileLedger_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1314, 8);
            this._ImportFileLedger_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // BtnDocFolder
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.BtnDocFolder.Appearance = appearance1;
            this.BtnDocFolder.Location = new System.Drawing.Point(337, 116);
            this.BtnDocFolder.Name = "BtnDocFolder";
            this.BtnDocFolder.ShowOutline = false;
            this.BtnDocFolder.Size = new System.Drawing.Size(21, 21);
            this.BtnDocFolder.TabIndex = 692;
            this.BtnDocFolder.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.BtnDocFolder.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnDocFolder.Click += new System.EventHandler(this.BtnDocFolder_Click);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(34, 120);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(87, 14);
            this.ultraLabel2.TabIndex = 691;
            this.ultraLabel2.Text = "Dokument folder";
            // 
            // tbDocFolder
            // 
            this.tbDocFolder.Location = new System.Drawing.Point(132, 116);
            this.tbDocFolder.Name = "tbDocFolder";
            this.tbDocFolder.Size = new System.Drawing.Size(199, 21);
            this.tbDocFolder.TabIndex = 690;
            // 
            // ImportFileLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1314, 687);
            this.Controls.Add(this.ImportFileLedger_Fill_Panel);
            this.Controls.Add(this._ImportFileLedger_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ImportFileLedger_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ImportFileLedger_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ImportFileLedger_Toolbars_Dock_Area_Top);
            this.Name = "ImportFileLedger";
            this.Text = "Vareimport (Leverandør)";
            this.Load += new System.EventHandler(this.ImportFileLedger_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImportFileLedger_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridFileList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbAcounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxChangeSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbOffsetAcounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAvoidOffsetAcount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbLedgers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbImpoertProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).EndInit();
            this.ImportFileLedger_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ImportFileLedger_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcPriceUpdate)).EndInit();
            this.tcPriceUpdate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDocFolder)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
