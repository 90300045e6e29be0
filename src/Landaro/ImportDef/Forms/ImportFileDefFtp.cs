/*
 * A Windows Forms editor for the import definitions of one import type, chosen when the form is
 * built. A list tab shows the stored definitions and a settings tab shows the active one. GetData
 * loads the rows for that type into a DataSet and BindingSource, and BindingForm binds the grid
 * and the basic fields to them. Per-type custom settings (FTP connection, auto import, local
 * folder) are not bound: they are read into the controls when a row activates and written back by
 * the save handler. Toolbar clicks drive an add or edit, then save or cancel cycle, and the file
 * definition dialog stores its tables as XML bytes in the current row.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.GemDocuments;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using GlobalCacheAll;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinToolbars;
using ToolLib;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.ImportDef.Forms
{
    public partial class ImportFileDefFtp : Form
    {
        /// <summary>
        /// Filled by GetData for the current type and added to _dsImportDef, which _bsImportDef
        /// exposes under the member "ImportDef". GetData replaces all three on each load, so
        /// BindingForm must rebind the controls afterwards.
        /// </summary>
        private DataTable _dtImportDef = new DataTable();
        private DataSet _dsImportDef = new DataSet();
        private BindingSource _bsImportDef = new BindingSource();

        /// <summary>
        /// Holds zero and is read only through GetType(), which Load passes to EnumToDataTable to
        /// build the list for cbType.
        /// </summary>
        private ImportDefType _ImportDefType = 0;
        private DataTable _dtImportDefType = new DataTable();
        private DataTable _dtImportDefVare = new DataTable();

        /// <summary>
        /// Inventory journals are loaded once in Load and bound to CbAutoJournals with "id" as the
        /// value, so the auto import Journal_Id is matched against that column.
        /// </summary>
        private DataTable dt_Journals = new DataTable();

        /// <summary>
        /// The wait form currently on screen. Load, GetData and the F5 handler each create or reuse
        /// it, and GetData disposes it at the end of a load.
        /// </summary>
        private WaitFormSmall _runWaitForm;
        /// <summary>
        /// Like _ImportDefType, this is used only for its enum type, to build the list for
        /// cbFileType.
        /// </summary>
        private ImportFileTypes _ImportFileTypes = 0;
        private DataTable _dtImportFileTypes = new DataTable();
        /// <summary>
        /// Holds the file reading settings of the active row. AfterRowActivate rebuilds it from the
        /// row's ImportSettingFile bytes or from a default CSV setting table.
        /// ToolClick_FileDefinition hands it to the settings dialog and then replaces it with the
        /// dialog's result.
        /// </summary>
        private DataTable _dtFileSetting = new DataTable();
        /// <summary>
        /// The import type this form edits, set once in the constructor. It chooses which rows
        /// GetData loads, which groups are visible, and which custom settings object is read and
        /// saved.
        /// </summary>
        private ImportDefType def_type=0;
        /// <summary>
        /// Replaced in AfterRowActivate with a stream over the row's stored setting bytes.
        /// </summary>
        private MemoryStream SettingStream = new MemoryStream();

        /// <summary>
        /// Per-type custom settings objects. AfterRowActivate replaces the one that matches
        /// def_type with the result of parsing the row's CustomSettings text. ToolClick_Save then
        /// swaps in new FTP and auto import parts and saves that object.
        /// </summary>
        SalesOrderSettings _SalesOrderSettings = new SalesOrderSettings();
        LedgerSettings _LedgerSettings = new LedgerSettings();
        InventoryJournalSettings _InventoryJournalSettings = new InventoryJournalSettings();
        FilesFromScannerSettings _FilesFromScannerSettings = new FilesFromScannerSettings();

        /// <summary>
        /// Builds the designer controls and applies the shared style. Sets the global app path and
        /// the language prefix "GB" on the shared singletons, so opening this form changes them for
        /// other code as well. Creates the ribbon tab "VareImportLevDef", the same name the form's
        /// KeyDown handler passes to the shortcut runner, and then shows or hides groups according
        /// to the type.
        /// </summary>
        public ImportFileDefFtp(ImportDefType _type)
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            Landaro.Functions.MenuClass.CreateTab("VareImportLevDef", ultraToolbarsManager1);

            def_type = _type;

            // Both FTP types show the FTP group, and only InvenEntriesFtp also shows the auto
            // import group. FileScanner hides the local folder row and shows the fallback number.
            // Types with no case here keep the designer's visibility, where GbFtp and GbAutoImport
            // are shown and the fallback row is hidden.
            switch (_type)
            {
                case ImportDefType.KassekladdeFtp:
                    GbFtp.Visible = true;
                    GbAutoImport.Visible = false;
                    CbFallbackNo.Visible = false;
                    LblFallbackNo.Visible = false;
                    break;
                case ImportDefType.InvenEntriesFtp:
                    GbFtp.Visible = true;
                    GbAutoImport.Visible = true;
                    CbFallbackNo.Visible = false;
                    LblFallbackNo.Visible = false;
                    break;
                case ImportDefType.SalesOrders:
                case ImportDefType.FinansKonti:
                case ImportDefType.KassekladdeFil:
                    GbFtp.Visible = false;
                    GbAutoImport.Visible= false;
                    CbFallbackNo.Visible = false;
                    LblFallbackNo.Visible = false;
                    break;

                case ImportDefType.FileScanner:
                    GbFtp.Visible = false;
                    GbAutoImport.Visible = false;
                    LblLocalFolder.Visible = false;
                    TbxLocalFolder.Visible = false;
                    BtnLocalFolder.Visible = false;
                    LblFallbackNo.Visible = true;
                    CbFallbackNo.Visible = true;
                    break;

                // GbFtp and GbAutoImport are left as designed here. The fallback combo becomes
                // visible while its label stays hidden; Load later binds the product list to it
                // for this type as well.
                case ImportDefType.FilesFromScanner:
                    LblLocalFolder.Visible = true;
                    TbxLocalFolder.Visible = true;
                    BtnLocalFolder.Visible = true;
                    CbFallbackNo.Visible = true;
                    LblFallbackNo.Visible = false;


                    break;

            }
        }

        private void ImportFileDefFtp_Load(object sender, EventArgs e)
        {

            try
            {
                // KeyPreview lets the form's KeyDown handler see keys before the focused control
                // does, so the general shortcuts work from any field.
                this.KeyPreview = true;
                Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Blue;
                // General settings for the active company and the current user are loaded before
                // any data is read.
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                // This wait form stays open while products and journals load. GetData finds it
                // still undisposed, reuses it, and closes it at the end of the first load.
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser - [ Henter produktkartotek ]..", 10);
                // Product loading comes before the switch below, which binds GlobalVar.ProductList
                // to the fallback combo.
                ProductTools.GetStaticProductsList(true);


                using (db_conn dc = new db_conn())
                {
                    dt_Journals = db_inven_journal_func.get_all_inven_journal_name(dc.da);
                }
             
                // The selected index is set to the enum's integer value, so the right entry is
                // chosen only if the table's rows follow the enum values starting from zero.
                _dtImportDefType = SystemEnums.EnumToDataTable(_ImportDefType.GetType());
                cbType.DataSource = _dtImportDefType;
                cbType.DisplayMember = "Description";
                cbType.ValueMember = "ID";
                cbType.SelectedIndex = (int)def_type;

                _dtImportFileTypes = SystemEnums.EnumToDataTable(_ImportFileTypes.GetType());
                cbFileType.DataSource = _dtImportFileTypes;
                cbFileType.DisplayMember = "Description";
                cbFileType.ValueMember = "ID";
                // Index 0 is only the starting pick. Once rows are loaded, BindingForm binds the
                // combo's Value to ImportFileType, and that shows the row's stored file type.
                cbFileType.SelectedIndex = 0;


                // The two scanner types bind the product list by VareNr with nothing selected; the
                // DefaultVareNr binding added in BindingForm then shows the row's value. Every
                // other type hides the fallback row again.
                switch (def_type)
                {
                    case ImportDefType.FileScanner:
                    case ImportDefType.FilesFromScanner:

                        CbFallbackNo.DataSource = GlobalVar.ProductList;

                        CbFallbackNo.DisplayMember = "VareNr";
                        CbFallbackNo.ValueMember = "VareNr";
                        CbFallbackNo.SelectedIndex = -1;

                        break;

                    default:
                        LblFallbackNo.Visible = false;
                        CbFallbackNo.Visible = false;
                        break;
                }

                // For any non-negative type, the type combo has no drop-down button and is
                // read-only, so a definition's type cannot be changed from this form.
                if ((int)def_type >= 0)
                {
                    this.cbType.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
                    this.cbType.ReadOnly = true;
                    this.cbType.Enabled = true;
                }
                this.CbAutoJournals.DataSource= dt_Journals;
                this.CbAutoJournals.DisplayMember = "JourName";
                this.CbAutoJournals.ValueMember = "id";

                // Runs after the combos have their lists, so the values bound to them map to list
                // entries; the first row becomes active.
                GetData(0); 
            }
            catch (Exception ex)
            {
                // On any load failure, the wait form is closed if it is still open, the error is
                // shown, and the form closes.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.SetLoaderText("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }

                Landaro.Utilities.LandaroMessageBox.Show("Fejl i load: " + ex.Message);
                Close();
            }
        }


        private void ImportFileDefFtp_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the pressed key to the shared shortcut runner under the same name as the
            // ribbon tab created in the constructor.
            shortcuts shortC = new shortcuts();
            shortC.name = "VareImportLevDef";
            shortC.keys_pressed = e;
            shortcuts.run_general_shortcuts(shortC);
        }


        #region --------- grid borus varegruppe ----------
        /// <summary>
        /// Double-clicking a real row (index not -1) switches to the settings tab at index 1.
        /// </summary>
        private void gridImportDef_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (gridImportDef.ActiveRow != null && gridImportDef.ActiveRow.Index != -1)
            {
                if (tcVareGruppe.SelectedTab.Index != 1)
                {
                    tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1];
                    tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1];
                }
            }
        }

        /// <summary>
        /// Hides every column and runs the shared filter setup on each one. Then only Id and Name
        /// are shown, at visible positions 1 and 2. The loaded table must have columns with exactly
        /// those keys.
        /// </summary>
        private void gridImportDef_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int colPos = 0;
            gridImportDef.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridImportDef.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            gridImportDef.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;


            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.init_col_grid(band.Columns[i]);
            }


            colPos++;
            band.Columns["Id"].Header.Caption = "Id";
            band.Columns["Id"].Width = 60;
            band.Columns["Id"].Header.VisiblePosition = colPos;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["Id"].CellDisplayStyle = CellDisplayStyle.FormattedText;

            colPos++;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 200;
            band.Columns["Name"].Header.VisiblePosition = colPos;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            // These are set after the per-column setup and override the designer's single-row
            // selection and edit-on-click. Clicks now select whole rows, and several rows can be
            // selected by dragging; ToolClick_Delete still acts only when exactly one row is
            // selected.
            e.Layout.Override.SelectTypeRow = SelectType.ExtendedAutoDrag;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            
            ultragrid.set_grid_override_settings(gridImportDef, true, true, true, false);

        }

      
        /// <summary>
        /// Runs whenever the grid activates a row, including the activations done by GetData,
        /// ToolClick_Add, ToolClick_Delete and ToolClick_Refresh. It rebuilds _dtFileSetting and
        /// loads the per-type settings into the unbound controls, which keeps them matched to the
        /// active row.
        /// </summary>
        private void gridImportDef_AfterRowActivate(object sender, EventArgs e)
        {

            _dtFileSetting = new DataTable();
            // A stored ImportSettingFile is XML with an embedded schema, written by
            // ToolClick_FileDefinition, so ReadXml can rebuild it into this empty table. Without
            // stored bytes, the default table from SettingCSVFile is used.
            if (gridImportDef.ActiveRow.Cells["ImportSettingFile"].Value != DBNull.Value)
            {
                byte[] bytes = (byte[])gridImportDef.ActiveRow.Cells["ImportSettingFile"].Value;
                SettingStream = new MemoryStream(bytes);
                _dtFileSetting.ReadXml(SettingStream);
            }
            else
            {
                SettingCSVFile _settingCsvFile = new SettingCSVFile();
                _dtFileSetting = _settingCsvFile.CreteSettingCSVFile();
            }


            int _Id;
            // The id is read from tbId, which is bound to the Id column. Empty or non-numeric text
            // leaves _Id at 0.
            int.TryParse(Convert.ToString(tbId.Text), out _Id);
            string _CustomSettings = Convert.ToString(gridImportDef.ActiveRow.Cells["CustomSettings"].Value);


            // Only KassekladdeFtp, InvenEntriesFtp and FilesFromScanner load custom settings. For
            // other types, the FTP and auto import controls keep whatever the previous row left in
            // them.
            switch (def_type)
            {
                case ImportDefType.KassekladdeFtp:
                    _LedgerSettings = ImportCustomSettings.get_LedgerSettings(_Id, _CustomSettings);
                    CbxFtpUseFtpImport.Checked = _LedgerSettings.FtpSettings.Ftp_UseFtpImport;
                    CbFtpProtocolType.Value = _LedgerSettings.FtpSettings.Ftp_ProtocolType;
                    TbxLocalFolder.Text = _LedgerSettings.FtpSettings.Ftp_LocalFolder;
                    TbxFtpServerAddress.Text = _LedgerSettings.FtpSettings.Ftp_ServerAddress;
                    TbxFtpUsername.Text = _LedgerSettings.FtpSettings.Ftp_Username;
                    TbxFtpPassword.Text = _LedgerSettings.FtpSettings.Ftp_Password;
                    TbxFtpServerFolder.Text = _LedgerSettings.FtpSettings.Ftp_ServerFolder;
                break;

                case ImportDefType.InvenEntriesFtp:

                    _InventoryJournalSettings = ImportCustomSettings.get_InventoryJournalSettings(_Id, _CustomSettings);
                    CbxFtpUseFtpImport.Checked = _InventoryJournalSettings.FtpSettings.Ftp_UseFtpImport;
                    CbFtpProtocolType.Value = _InventoryJournalSettings.FtpSettings.Ftp_ProtocolType;
                    TbxLocalFolder.Text = _InventoryJournalSettings.FtpSettings.Ftp_LocalFolder;
                    TbxFtpServerAddress.Text = _InventoryJournalSettings.FtpSettings.Ftp_ServerAddress;
                    TbxFtpUsername.Text = _InventoryJournalSettings.FtpSettings.Ftp_Username;
                    TbxFtpPassword.Text = _InventoryJournalSettings.FtpSettings.Ftp_Password;
                    TbxFtpServerFolder.Text = _InventoryJournalSettings.FtpSettings.Ftp_ServerFolder;

                    CbxAutoUseAutoImport.Checked = _InventoryJournalSettings.AutoImportSettings.UseAutoImport;
                    TbxAutoFileStartsWith.Text = _InventoryJournalSettings.AutoImportSettings.FileStartsWith;
                    CbAutoJournals.Value = _InventoryJournalSettings.AutoImportSettings.Journal_Id;
                    // TbxLocalFolder was already set from the FTP settings just above. This second
                    // assignment wins, so for this type the box shows the auto import folder;
                    // ToolClick_Save writes the box's text back into both places.
                    TbxLocalFolder.Text = _InventoryJournalSettings.AutoImportSettings.LocalFolder;
                    CbxAutoOppositeSign.Checked = _InventoryJournalSettings.AutoImportSettings.OppositeSign;
                break;

                // Only the local folder is loaded for this type; the FTP boxes are not refreshed.
                case ImportDefType.FilesFromScanner:
                    _FilesFromScannerSettings = ImportCustomSettings.get_FilesFromScannerSettings(_Id, _CustomSettings);
                    TbxLocalFolder.Text = _FilesFromScannerSettings.FtpSettings.Ftp_LocalFolder;
                    break;
            }
      
        }

        #endregion


        #region Tool LIB

        private void gridImportDef_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks Delete as handled on a real row so the grid does not remove the row by itself.
            // Rows are deleted only through the toolbar's delete tool, which asks first and
            // removes the row from the database.
            if (e.KeyCode == Keys.Delete)
                if (gridImportDef.ActiveRow != null && gridImportDef.ActiveRow.Index != -1)
                   e.Handled = true;
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Keys are compared in lower case, so "Save" and "save" both match. "file_definition"
            // and "localmenu" both open the file definition dialog, and unknown keys do nothing.
            string toolName = e.Tool.Key.ToLower();

            switch (toolName)
            {
                case "add": ToolClick_Add(); break;
                case "edit": ToolClick_Edit(); break;
                case "save": ToolClick_Save(); break;
                case "cancel": ToolClick_Cancel(); break;

                case "delete": ToolClick_Delete(); break;
                case "refresh": ToolClick_Refresh(); break;
                case "file_definition": ToolClick_FileDefinition(); break;
                case "localmenu": ToolClick_FileDefinition(); break;


                case "exitform": Close(); break;
            }
        }
        /// <summary>
        /// Adds a blank row for the active company and this form's type, activates it and enters
        /// edit mode. The new row is taken to be the last grid row, and activating it runs
        /// AfterRowActivate for that row.
        /// </summary>
        private void ToolClick_Add()
        {
            DataRow row = _dsImportDef.Tables["ImportDef"].NewRow();
            row["Company"] = GlobalVar.ActiveId;
            row["Name"] = "";
            row["Text"] = "";
            // A negative type is stored as -1; otherwise the row takes this form's type.
            row["ImportType"] = (int)def_type >= 0 ? (int)def_type : -1;
            row["ImportDefFile"] = DBNull.Value;

            _dsImportDef.Tables["ImportDef"].Rows.Add(row);

            gridImportDef.Rows[gridImportDef.Rows.Count - 1].Activate();
            gridImportDef.Rows[gridImportDef.Rows.Count - 1].Selected = true;

            gridImportDef.Refresh();

            if (tcVareGruppe.SelectedTab.Index != 1)
            {
                tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1];
                tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1];
            }

            // Edit mode leaves only save and cancel available. A missing tool key would throw, and
            // the empty catch lets the rest of the edit setup run anyway.
            try
            {
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
            }
            catch { }

            // Disabling the grid and the list tab keeps the user on this row until save or cancel
            // enables them again.
            gridImportDef.Enabled = false;
            tcVareGruppe.Tabs[0].Enabled = false;

            DbFunctionsAll.SetMemGroupEnable(GbMasterData, "enable");
            DbFunctionsAll.SetMemGroupEnable(GbFtp, "enable");
            DbFunctionsAll.SetMemGroupEnable(GbAutoImport, "enable");

            // These are reset after the groups are enabled, so the id and type stay read-only
            // while the name, text and settings become editable.
            this.tbId.ReadOnly = true;
            this.cbType.ReadOnly = true;

            this.tbNavn.Focus();
            this.tbNavn.Select(0, 0);

        }
        /// <summary>
        /// Enters the same edit mode as ToolClick_Add, but on the existing active row. It first
        /// switches to the settings tab if the list tab is showing.
        /// </summary>
        private void ToolClick_Edit()
        {
            if (tcVareGruppe.SelectedTab.Index == 0)
            {
                tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1];
                tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1];
            }

            try
            {
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
            }
            catch (Exception ex)
            {
                // Failures are logged under a timestamp name built from the current time, with
                // slashes and spaces turned into underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDefFtp.cs ultraToolbarsManager1_ToolClick (#edit)", ex, "");
            }

            gridImportDef.Enabled = false;
            tcVareGruppe.Tabs[0].Enabled = false;

            DbFunctionsAll.SetMemGroupEnable(GbMasterData, "enable");
            DbFunctionsAll.SetMemGroupEnable(GbFtp, "enable");
            DbFunctionsAll.SetMemGroupEnable(GbAutoImport, "enable");

            this.tbId.ReadOnly = true;
            this.cbType.ReadOnly = true;

            this.tbNavn.Focus();
            this.tbNavn.Select(0, 0);

        }
        /// <summary>
        /// Saves the bound row first; the custom settings are written only after that save
        /// succeeds.
        /// </summary>
        private void ToolClick_Save()
        {
            Cursor.Current = Cursors.WaitCursor;

            DataRow row = ((DataRowView)_bsImportDef.Current).Row;
            int _rowIndex = this._dsImportDef.Tables["ImportDef"].Rows.IndexOf(row);
            int _rowPos = _bsImportDef.Position;


            // A result of 0 ends the save with the form still in edit mode, so the user can
            // correct the input and retry, or cancel.
            int resultInt = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsImportDef, _dsImportDef, "ImportDef", 1, true, "Id");
            if (resultInt == 0)
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            // New FtpSettings and AutoImport objects replace parts of the settings object read in
            // AfterRowActivate; its other members still come from that read. The object is saved
            // through ImportCustomSettings, separately from the ImportDef row. Types with no case
            // here save nothing beyond the row.
            switch (def_type)
            {
                case ImportDefType.KassekladdeFtp:
                    FtpSettings _LedgerFtp= new FtpSettings();
                    _LedgerFtp.Ftp_UseFtpImport = CbxFtpUseFtpImport.Checked;
                    _LedgerFtp.Ftp_ProtocolType = Convert.ToString(CbFtpProtocolType.Value);
                    _LedgerFtp.Ftp_LocalFolder = TbxLocalFolder.Text;
                    _LedgerFtp.Ftp_ServerAddress = TbxFtpServerAddress.Text;
                    _LedgerFtp.Ftp_Username = TbxFtpUsername.Text;
                    _LedgerFtp.Ftp_Password = TbxFtpPassword.Text;
                    _LedgerFtp.Ftp_ServerFolder = TbxFtpServerFolder.Text;

                    _LedgerSettings.FtpSettings = _LedgerFtp;

                    ImportCustomSettings.save_LedgerSettings(_LedgerSettings);

                    break;

                case ImportDefType.InvenEntriesFtp:
                    FtpSettings _invenFtp = new FtpSettings();
                    _invenFtp.Ftp_UseFtpImport = CbxFtpUseFtpImport.Checked;
                    _invenFtp.Ftp_ProtocolType = Convert.ToString(CbFtpProtocolType.Value);
                    _invenFtp.Ftp_LocalFolder = TbxLocalFolder.Text;
                    _invenFtp.Ftp_ServerAddress = TbxFtpServerAddress.Text;
                    _invenFtp.Ftp_Username = TbxFtpUsername.Text;
                    _invenFtp.Ftp_Password = TbxFtpPassword.Text;
                    _invenFtp.Ftp_ServerFolder = TbxFtpServerFolder.Text;

                    AutoImport _InvenAutoImport = new AutoImport();
                    _InvenAutoImport.UseAutoImport = CbxAutoUseAutoImport.Checked;
                    _InvenAutoImport.FileStartsWith = TbxAutoFileStartsWith.Text;
                    int _jourId;
                    // A journal value that is not a whole number leaves Journal_Id at 0. For
                    // example, with nothing selected, Convert.ToString gives "", TryParse fails,
                    // and 0 is stored.
                    int.TryParse(Convert.ToString(CbAutoJournals.Value), out _jourId);
                    _InvenAutoImport.Journal_Id = _jourId;
                    // Both LocalFolder fields receive the same box text, which AfterRowActivate
                    // filled from AutoImportSettings.
                    _InvenAutoImport.LocalFolder = TbxLocalFolder.Text;
                    _InvenAutoImport.OppositeSign = CbxAutoOppositeSign.Checked;


                    _InventoryJournalSettings.FtpSettings = _invenFtp;
                    _InventoryJournalSettings.AutoImportSettings = _InvenAutoImport;

                    ImportCustomSettings.save_InventoryJournalSettings(_InventoryJournalSettings);

                    break;

                // Apart from TbxLocalFolder, AfterRowActivate does not fill these boxes for this
                // type, so they carry whatever they held before.
                case ImportDefType.FilesFromScanner:
                    FtpSettings _fileScannerFtp = new FtpSettings();
                    _fileScannerFtp.Ftp_UseFtpImport = CbxFtpUseFtpImport.Checked;
                    _fileScannerFtp.Ftp_ProtocolType = Convert.ToString(CbFtpProtocolType.Value);
                    _fileScannerFtp.Ftp_LocalFolder = TbxLocalFolder.Text;
                    _fileScannerFtp.Ftp_ServerAddress = TbxFtpServerAddress.Text;
                    _fileScannerFtp.Ftp_Username = TbxFtpUsername.Text;
                    _fileScannerFtp.Ftp_Password = TbxFtpPassword.Text;
                    _fileScannerFtp.Ftp_ServerFolder = TbxFtpServerFolder.Text;

                    _FilesFromScannerSettings.FtpSettings = _fileScannerFtp;

                    ImportCustomSettings.save_FilesFromScannerSettings(_FilesFromScannerSettings);
                    break;
            }

            // Returns to browse mode: the tools go back to their browse state, the grid and list
            // tab are enabled and shown, and the three groups are switched back from edit.
            try
            {
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDefFtp.cs ultraToolbarsManager1_ToolClick (#save)", ex, "");
            }

            gridImportDef.Enabled = true;
            if (tcVareGruppe.SelectedTab.Index != 0)
            {
                tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0];
                tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0];
            }

            tcVareGruppe.Tabs[0].Enabled = true;

            DbFunctionsAll.SetMemGroupEnable(GbMasterData, "");
            DbFunctionsAll.SetMemGroupEnable(GbFtp, "");
            DbFunctionsAll.SetMemGroupEnable(GbAutoImport, "");

            gridImportDef.Refresh();

            Cursor.Current = Cursors.Default;

        }
        private void ToolClick_Cancel()
        {
            // The cancel result is not checked, so the form always returns to browse mode. The
            // unbound settings controls are not reloaded here and keep the edited text until a row
            // activates again.
            int resultInt = DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsImportDef, _dsImportDef, "ImportDef", 1, true, "Id");

            try
            {
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDefFtp.cs ultraToolbarsManager1_ToolClick (#cancel)", ex, "");
            }


            gridImportDef.Enabled = true;
            if (tcVareGruppe.SelectedTab.Index != 0)
            {
                tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0];
                tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0];
            }

            tcVareGruppe.Tabs[0].Enabled = true;

            DbFunctionsAll.SetMemGroupEnable(GbMasterData, "");
            DbFunctionsAll.SetMemGroupEnable(GbFtp, "");
            DbFunctionsAll.SetMemGroupEnable(GbAutoImport, "");
            gridImportDef.Refresh();

        }
        /// <summary>
        /// Deletes only when exactly one row is selected and active, and only after a yes/no
        /// question that names the row. DoDelete removes the row by Id first; the local row is
        /// deleted and the changes accepted only when it returns 1.
        /// </summary>
        private void ToolClick_Delete()
        {
            if (gridImportDef.ActiveRow != null && gridImportDef.Selected.Rows.Count == 1)
            {
                Cursor.Current = Cursors.WaitCursor;

                DataRow _rowCurrent = ((DataRowView)_bsImportDef.Current).Row;
                int _rowIndex = this._dsImportDef.Tables["ImportDef"].Rows.IndexOf(_rowCurrent);
                DialogResult _dresult = DialogResult.No;
                _dresult = LandaroMessageBox.Show("Vil du slette importopsætning. " + gridImportDef.ActiveRow.Cells["Name"].Value.ToString() + "?", " www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (_dresult == DialogResult.Yes)
                {
                    // The current row and its index are read again after the dialog closes.
                    _rowCurrent = ((DataRowView)_bsImportDef.Current).Row;
                    _rowIndex = this._dsImportDef.Tables["ImportDef"].Rows.IndexOf(_rowCurrent);

                    int resultInt = DbFunctionsAll.DoDelete(this._dsImportDef.Tables["ImportDef"], _rowIndex, "Id");
                    if (resultInt == 1)
                    {
                        // The row above the deleted one becomes active. Deleting index 2 activates
                        // index 1; deleting index 0 gives -1, and no row is activated.
                        int _rowNew = gridImportDef.ActiveRow.Index - 1;
                        _dsImportDef.Tables["ImportDef"].Rows[_rowIndex].Delete();
                        if (_rowNew >= 0)
                        {
                            gridImportDef.Rows[_rowNew].Activate();
                            gridImportDef.Rows[_rowNew].Selected = true;
                        }
                        // AcceptChanges commits the local deletion, so the row marked Deleted
                        // leaves the table.
                        _dsImportDef.AcceptChanges();


                        if (tcVareGruppe.SelectedTab.Index != 0)
                        {
                            tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0];
                            tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0];
                        }

                        tcVareGruppe.Tabs[0].Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Reloads the list while keeping the sort order and the active row position.
        /// </summary>
        private void ToolClick_Refresh()
        {
            try
            {
                int _rowIndex = -1;
                bool _RowSort = false;

                Infragistics.Win.UltraWinGrid.UltraGridLayout RowSort = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
                // The sorted columns are copied into a separate layout before GetData rebinds the
                // grid, so they can be put back afterwards.
                if (this.gridImportDef.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                {
                    _RowSort = true;
                    RowSort.CopyFrom(this.gridImportDef.DisplayLayout);
                }


                try
                {
                    // With no active row, reading the index throws and the exception is logged.
                    // _rowIndex stays at -1, so the reload starts at row 0.
                    _rowIndex = this.gridImportDef.ActiveRow.Index;
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDefFtp.cs ultraToolbarsManager1_ToolClick (#refresh)", ex, "");
                }

                // Passing the old index keeps the position: with index 3, the reload makes row 3
                // active, or the last row if fewer rows remain.
                GetData(_rowIndex > -1 ? _rowIndex : 0);


                if (_RowSort)
                {
                    foreach (UltraGridColumn OneCol in RowSort.Bands[0].SortedColumns)
                    {
                        // Re-adds each sorted column with its direction (descending or not) and
                        // its group-by flag.
                        this.gridImportDef.DisplayLayout.Bands[0].SortedColumns.Add(OneCol.Key, OneCol.SortIndicator == SortIndicator.Descending ? true : false, OneCol.IsGroupByColumn);
                    }

                    if (_rowIndex > -1)
                    {
                        gridImportDef.Rows[_rowIndex].Activate();
                        gridImportDef.Rows[_rowIndex].Selected = true;
                    }
                }


                // RefreshSort(false) applies the restored sort to the reloaded rows.
                this.gridImportDef.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
            }
            catch (Exception ex)
            {
                // Any refresh failure closes a still-open wait form and shows the error; unlike
                // Load, the form stays open.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.SetLoaderText("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
                LandaroMessageBox.Show("Fejl i load: " + ex.Message);
            }
        }
        /// <summary>
        /// Opens the file definition dialog for the active row and saves what it returns. It works
        /// only outside edit mode, as the message in the else branch tells the user.
        /// </summary>
        private void ToolClick_FileDefinition()
        {
            // A read-only tbNavn is taken as browse mode; a writable one means editing is in
            // progress.
            if (tbNavn.ReadOnly == true)
            {
                Cursor.Current = Cursors.WaitCursor;

                DataRow row = ((DataRowView)_bsImportDef.Current).Row;
                int _rowIndex = this._dsImportDef.Tables["ImportDef"].Rows.IndexOf(row);
                int _rowPos = _bsImportDef.Position;

               

                string _ReadtoTable = "";

                // Maps the type to the name of the table the dialog reads into. Types without a
                // case, FilesFromScanner among them, get "".
                switch (def_type)
                {
                    case ImportDefType.InvenCounting:
                        _ReadtoTable = "inven_counting";
                        break;
                    case ImportDefType.VarePrisSalg:
                        _ReadtoTable = "VarePrisSalg";
                        break;

                    case ImportDefType.KassekladdeFtp:
                        _ReadtoTable = "KasseKladde";
                    break;

                    case ImportDefType.SalesOrders:
                        _ReadtoTable = "FAKLIN_TMP";
                        break;

                    case ImportDefType.FinansKonti:
                        _ReadtoTable = "FinansKonti";
                        break;

                    case ImportDefType.InvenEntriesFtp:
                        _ReadtoTable = "InvenJourEntries";
                        break;

                    case ImportDefType.KassekladdeFil:
                        _ReadtoTable = "KasseKladde";
                        break;

                    case ImportDefType.FileScanner:
                        _ReadtoTable = "OPGLIN_TMP";
                        break;

                }

                // Needs both an active row and a selected file type.
                if (gridImportDef.ActiveRow != null && cbFileType.SelectedIndex >= 0)
                {
                    DataTable _dtLocalFileDef = new DataTable();

                    row = ((DataRowView)_bsImportDef.Current).Row;
                    _rowIndex = this._dsImportDef.Tables["ImportDef"].Rows.IndexOf(row);
                    _rowPos = _bsImportDef.Position;

                    // A stored definition is read back from its XML bytes. Otherwise, an empty
                    // definition table from CreateDefDataTable is used.
                    if (_dsImportDef.Tables["ImportDef"].Rows[_rowIndex]["ImportDefFile"] != DBNull.Value)
                    {
                        byte[] _xmlBytes = (byte[])_dsImportDef.Tables["ImportDef"].Rows[_rowIndex]["ImportDefFile"];
                        MemoryStream _msStream = new MemoryStream(_xmlBytes);
                        DataTable dt1 = new DataTable();
                        _dtLocalFileDef.ReadXml(_msStream);

                    }
                    else
                    {
                        _dtLocalFileDef = GemFileFunctionsFunc.CreateDefDataTable();
                    }

                    // If the setting table has no row, one row of defaults is added (code page
                    // 1252, comma as decimal separator, no headers, zero start row and column)
                    // together with this type's target table. AcceptChanges marks the row as
                    // unchanged.
                    if (_dtFileSetting.Rows.Count == 0)
                    {
                        DataRow dr = _dtFileSetting.NewRow();
                        dr["TypeSCV"] = 0;
                        dr["DecimalSeperator"] = ",";
                        dr["CodePage"] = 1252;
                        dr["ParseNumbers"] = false;
                        dr["ReadToTable"] = _ReadtoTable;
                        dr["CountLinesToDef"] = 5;
                        dr["FileNameToRead"] = "";
                        dr["FileToRead"] = DBNull.Value;
                        dr["DecimalSeperator"] = ",";
                        dr["ColumnHeaders"] = false;
                        dr["NumberOfColumns"] = 0;
                        dr["NumberOfRows"] = 0;
                        dr["Resolution"] = 0;

                        dr["StartRow"] = 0;
                        dr["StartColumn"] = 0;

                        _dtFileSetting.Rows.Add(dr);
                        _dtFileSetting.AcceptChanges();
                    }


                    // The dialog receives the settings, the definition and the type. Its
                    // target-table combo is made read-only, so the table mapped above cannot be
                    // changed there.
                    ImportFileSettings frmSettings = new ImportFileSettings(_dtFileSetting, _dtLocalFileDef, def_type);
                    frmSettings.cbToDataTable.ReadOnly = true;
                    frmSettings.StartPosition = FormStartPosition.CenterParent;

                    DialogResult _dresult = frmSettings.ShowDialog();
                    if (_dresult == DialogResult.OK)
                    {
                        // Each result table is stored only if it has rows. It is written as XML
                        // with its schema, so ReadXml can rebuild it later into an empty
                        // DataTable, both in AfterRowActivate and in the branch above.
                        if (frmSettings._dsLocalSettings.Tables["SettingTable"].Rows.Count > 0)
                        {
                            MemoryStream m = new MemoryStream();
                            frmSettings._dsLocalSettings.Tables["SettingTable"].WriteXml(m, XmlWriteMode.WriteSchema);
                            byte[] xmlBytes = m.ToArray();
                            _dsImportDef.Tables["ImportDef"].Rows[_rowIndex]["ImportSettingFile"] = xmlBytes;

                            _dtFileSetting.Clear();
                            // The copy keeps _dtFileSetting independent of the dialog, which is
                            // disposed below.
                            _dtFileSetting = frmSettings._dsLocalSettings.Tables["SettingTable"].Copy();
                            _dtFileSetting.AcceptChanges();
                        }

                        if (frmSettings._dsLocalSettings.Tables["FileDefTable"].Rows.Count > 0)
                        {
                            MemoryStream m = new MemoryStream();
                            frmSettings._dsLocalSettings.Tables["FileDefTable"].WriteXml(m, XmlWriteMode.WriteSchema);
                            byte[] xmlBytes = m.ToArray();
                            _dsImportDef.Tables["ImportDef"].Rows[_rowIndex]["ImportDefFile"] = xmlBytes;
                        }

                        // Both XML blobs are saved with the row straight away, and a result of 1
                        // shows a confirmation. Cancelling the dialog changes nothing.
                        int resultInt = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsImportDef, _dsImportDef, "ImportDef", 1, true, "Id");
                        if (resultInt == 1)
                        {
                            LandaroMessageBox.Show("Opsætning er gemt!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    frmSettings.Dispose();
                }
            }
            else
                LandaroMessageBox.Show("Opsætning må ikke være i RETTE MODE? Når fil defination skal rettes/oprettes!\nTryk [Gem] eller [Fortryd] og prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void GetData(int _rowPos)
        {
            // A wait form is created only when none is assigned or the assigned one is disposed.
            // On the first load it is the one Load already shows.
            if (_runWaitForm == null || _runWaitForm.IsDisposed)
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
            }

            _runWaitForm.SetLoaderText("Indlæsning.. [ Vareimport opsætninger ]..", 500);

            // The grid is detached and both containers are replaced, so nothing keeps pointing at
            // the previous load. BindingForm then rebinds every control to the new BindingSource.
            this.gridImportDef.DataSource = null;
            _dsImportDef = new DataSet();
            _bsImportDef = new BindingSource();

            // Loads all definitions of this form's type. The table must be named "ImportDef" to
            // match the DataMember below and the Tables["ImportDef"] lookups elsewhere in the
            // form.
            _dtImportDef = DBImportDefFunc.GetImportDefByType((int)def_type, "");
            _dsImportDef.Tables.Add(_dtImportDef);
            _dsImportDef.AcceptChanges();
            _bsImportDef.DataSource = _dsImportDef;
            _bsImportDef.DataMember = "ImportDef";


            BindingForm();
            // Clearing the selection and the active row first means the activation below starts
            // from no active row, which runs AfterRowActivate for the chosen row.
            gridImportDef.Selected.Rows.Clear();
            gridImportDef.ActiveRow = null;
            // With no rows, Edit is disabled. A _rowPos beyond the reloaded rows moves to the
            // last row; a fresh load passes 0.
            if (gridImportDef.Rows.Count > 0)
            {
                if (_rowPos >= gridImportDef.Rows.Count)
                    _rowPos = gridImportDef.Rows.Count - 1;
                gridImportDef.Rows[_rowPos].Activate();
                gridImportDef.Rows[_rowPos].Selected = true;
                try
                {
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDefFtp.cs GetData (#EnabledTrue)", ex, "");
                }
            }
            else
            {
                try
                {
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDefFtp.cs GetData (#EnabledFalse)", ex, "");
                }
            }



            // Focus moves to the grid, and the wait form is closed and disposed; on the first call
            // this is the one Load showed.
            gridImportDef.Focus();

            _runWaitForm.SetLoaderText("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();


        }

        /// <summary>
        /// Existing bindings in the three groups and on the grid are cleared before binding to the
        /// new _bsImportDef. Adding a second binding to an already-bound property throws, so this
        /// clearing must come first.
        /// </summary>
        private void BindingForm()
        {
            DbFunctionsAll.ClearBindingInControl(GbMasterData);
            DbFunctionsAll.ClearBindingInControl(GbFtp);
            DbFunctionsAll.ClearBindingInControl(GbAutoImport);

            this.gridImportDef.DataBindings.Clear();

            this.gridImportDef.SetDataBinding(_bsImportDef, "");

            // Only these six fields are bound to columns. FTP, auto import and local folder values
            // live in CustomSettings and move through AfterRowActivate and ToolClick_Save instead.
            this.tbId.DataBindings.Add("Text", this._bsImportDef, "Id");
            this.tbNavn.DataBindings.Add("Text", this._bsImportDef, "Name");
            this.tbText.DataBindings.Add("Text", this._bsImportDef, "Text");
            this.cbType.DataBindings.Add("Value", this._bsImportDef, "ImportType");
            this.cbFileType.DataBindings.Add("Value", this._bsImportDef, "ImportFileType");
            this.CbFallbackNo.DataBindings.Add("Value", this._bsImportDef, "DefaultVareNr");

        }
        #endregion

        /// <summary>
        /// Opens the folder dialog at the current path; the box changes only when the user
        /// confirms.
        /// </summary>
        private void BtnAutoLocalFolder_Click(object sender, EventArgs e)
        {
            folder_select.SelectedPath = TbxLocalFolder.Text;
            if (folder_select.ShowDialog() == DialogResult.OK)
                TbxLocalFolder.Text = folder_select.SelectedPath;
        }

        /// <summary>
        /// Hides every journal column, then shows id, JourName and annex_no_current in that order,
        /// each with an ascending sort indicator. Rows are selected singly with a click.
        /// </summary>
        private void CbAutoJournals_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int colPos = 0;
            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.init_col_grid(band.Columns[i]);
            }

            colPos =  colPos + 1;
            band.Columns["id"].Header.Caption = "Id";
            band.Columns["id"].Width = 50;
            band.Columns["id"].Header.VisiblePosition = colPos;
            band.Columns["id"].Hidden = false;
            band.Columns["id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["id"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            colPos = colPos + 1;
            band.Columns["JourName"].Header.Caption = "Navn";
            band.Columns["JourName"].Width = 250;
            band.Columns["JourName"].Header.VisiblePosition = colPos;
            band.Columns["JourName"].Hidden = false;
            band.Columns["JourName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["JourName"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            colPos = colPos + 1;
            band.Columns["annex_no_current"].Header.Caption = "Bilagsnr.";
            band.Columns["annex_no_current"].Width = 80;
            band.Columns["annex_no_current"].Header.VisiblePosition = colPos;
            band.Columns["annex_no_current"].Hidden = false;
            band.Columns["annex_no_current"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["annex_no_current"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// F5 acts only for FileScanner: it reloads the products, opens the product search, and
        /// writes the returned value into the combo's text. Other keys and other types fall through
        /// untouched.
        /// </summary>
        private void CbFallbackNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                switch (def_type)
                {
                    case ImportDefType.FileScanner:

                        e.Handled = true;

                        // A fresh wait form is created and disposed around the reload and replaces
                        // _runWaitForm.
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 500);
                        ProductTools.GetStaticProductsList(true);
                        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();


                        DialogResult _dresult = DialogResult.None;
                        string _ReturnValue = F5_search.search_of_products("", ref _dresult, this.Name);
                        // The text is set only when the search ended with OK and returned a value,
                        // so cancelling keeps the previous fallback number.
                        if (_dresult == DialogResult.OK && !string.IsNullOrEmpty(_ReturnValue))
                            this.CbFallbackNo.Text = _ReturnValue;
                        
   
                        break;


                }
            }
        }
    }

}
