/*
 * Maintains the import definition rows of one import type in a WinForms form. A grid on the Liste
 * tab lists the rows, the Generelt tab shows the bound fields of the current row, and a ribbon
 * toolbar drives add, edit, save, cancel, delete, refresh and a file-definition dialog. The
 * constructor fixes def_type, which filters the rows GetData loads, presets the type combo and
 * selects which extra settings are read and written. GetData rebuilds the DataSet and
 * BindingSource and calls BindingForm, so every reload rebinds the grid and editors to fresh
 * objects. Activating a grid row decodes its XML settings blob into _dtFileSetting and, for
 * FTP_Import, loads the FTP fields; save writes those fields back through ImportCustomSettings.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SplashScreen;
using ToolLib;
using GlobalCacheAll;
using Landaro.DAL;
using MenuToolLib;
using Infragistics.Win;

namespace Landaro.ImportDef
{
    public partial class ImportFileDefFtp : Form
    {

        #region Variable
        #region Loadform
        /// <summary>
        /// Progress form that GetData creates and disposes on each call. Load and refresh also
        /// touch it, after a null check, because it is null before the first load; refresh also
        /// checks IsDisposed, because it may already be disposed after a successful load.
        /// </summary>
        private CWaitFormSmall _runWaitForm;
        #endregion

        #region Ultragrid Variablier
        /// <summary>
        /// These three objects are replaced, not cleared, on each GetData call. The BindingSource's
        /// DataMember expects the loaded table to be named ImportDef, and all toolbar handlers
        /// index Tables["ImportDef"].
        /// </summary>
        DataTable _dtImportDef = new DataTable();
        DataSet _dsImportDef = new DataSet();
        BindingSource _bsImportDef = new BindingSource();
        #endregion

        #region Import Enum Variablier
        /// <summary>
        /// _ImportDefType and _ImportFileTypes are read only through GetType() in Load, where
        /// EnumToDataTable turns the enum types into combo sources; their values are never read.
        /// </summary>
        Utilities.ImportDefType _ImportDefType = new Utilities.ImportDefType();
        DataTable _dtImportDefType = new DataTable();
        DataTable _dtImportDefVare = new DataTable();
        Utilities.ImportFileTypes _ImportFileTypes = new Utilities.ImportFileTypes();
        DataTable _dtImportFileTypes = new DataTable();
        #endregion


        /// <summary>
        /// Settings table of the active row. AfterRowActivate rebuilds it from the
        /// ImportSettingFile blob or a new CSV setting table. The file-definition handler seeds it
        /// with one default row when it is empty, and replaces it with the dialog's copy after OK.
        /// </summary>
        DataTable _dtFileSetting = new DataTable();
        /// <summary>
        /// Import type fixed by the constructor. It filters GetData's query, presets cbType,
        /// becomes ImportType of added rows, and chooses both the target table and the
        /// custom-settings branch.
        /// </summary>
        Utilities.ImportDefType def_type = new Utilities.ImportDefType();
        /// <summary>
        /// Wraps the last ImportSettingFile bytes read in AfterRowActivate; it is reassigned on
        /// each activation whose row has a blob.
        /// </summary>
        System.IO.MemoryStream SettingStream = new System.IO.MemoryStream();
        SalesOrderSettings _SalesOrderSettings = new SalesOrderSettings();
        /// <summary>
        /// Custom settings of the active row, loaded by AfterRowActivate for FTP_Import. Save
        /// replaces only its FtpSettings before passing the whole object to save_LedgerSettings, so
        /// its other members keep the values from the last row activation.
        /// </summary>
        LedgerSettings _LedgerSettings = new LedgerSettings();

        #endregion

        #region Constructor
        public ImportFileDefFtp(Utilities.ImportDefType _type)
        {
            // InitializeComponent must run first: the lines below use ultraToolbarsManager1 and
            // GbFtp, which it creates.
            InitializeComponent();
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            // "VareImportLevDef" is also the shortcut name in ImportFileDefFtp_KeyDown. The
            // toolbar handlers look up tools by the keys add, edit, save, cancel and delete, and
            // each lookup sits in a try block that catches a missing key.
            MenuClass.CreateTab("VareImportLevDef", ultraToolbarsManager1);
            def_type = _type;
            // Only FTP_Import and UNDEFINED set GbFtp visibility. Any other type keeps the
            // designer state, where Visible is not set, so the group stays visible.
            switch (_type)
            {
                case Utilities.ImportDefType.FTP_Import:
                    GbFtp.Visible = true;
                    break;
                case Utilities.ImportDefType.UNDEFINED:
                    GbFtp.Visible = false;
                    break;
                default:
                    break;
            }
        }
        #endregion


        #region Form Event

        private void ImportFileDefFtp_Load(object sender, EventArgs e)
        {
            // KeyPreview sends keys to the form's KeyDown handler before the focused control, so
            // shortcuts also work while the grid or an editor has focus.
            this.KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Black;
            
            Parameters.generally_settings.get_settings(Utilities.GlobalVar.ActiveId, 0, Utilities.GlobalVar._CurrentUserId);
            // The product list is queried and stored in the shared static DataSet only when that
            // DataSet has no "VARE" table yet.
            if (!Utilities.GlobalVar._dsStaticVare.Tables.Contains("VARE"))
            {
                // GetData has not yet created the wait form at this point, so this message appears
                // only if _runWaitForm already holds one.
                if (_runWaitForm != null)
                    _runWaitForm.settext1("Indlæser - [ Henter varekartotek ]..", 10);
                Utilities.GlobalVar._dsStaticVare = new DataSet();
                Utilities.GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(Utilities.active_status.Everything);
                Utilities.GlobalVar._dsStaticVare.Tables.Add(Utilities.GlobalVar._dtStaticVare);
                Utilities.GlobalVar._dsStaticVare.AcceptChanges();
            }
            try
            {
                _dtImportDefType = Utilities.SystemEnums.EnumToDataTable(_ImportDefType.GetType());
                cbType.DataSource = _dtImportDefType;
                cbType.DisplayMember = "Description";
                cbType.ValueMember = "ID";
                // The index is the enum's integer value, so this relies on EnumToDataTable
                // producing rows in value order from zero. For example, a def_type with value 2
                // selects the third row.
                cbType.SelectedIndex = (Int32)def_type;

                _dtImportFileTypes = Utilities.SystemEnums.EnumToDataTable(_ImportFileTypes.GetType());
                cbFileType.DataSource = _dtImportFileTypes;
                cbFileType.DisplayMember = "Description";
                cbFileType.ValueMember = "ID";
                // The file type combo starts on its first entry; the binding made in BindingForm
                // then shows the current row's ImportFileType instead.
                cbFileType.SelectedIndex = 0;

                // For any real type (value zero or above) the type combo is locked with its
                // drop-down hidden, so the rows shown and added keep this form's type.
                if ((Int32)def_type >= 0)
                {
                    cbType.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
                    cbType.Enabled = false;
                }

                // Loads the rows, binds the editors and activates the first row if there is one.
                GetData(0);

            }
            catch (Exception ex)
            {
                //Lukker ned rollback og close
                if (_runWaitForm != null)
                {
                    // On a load failure, an existing wait form is closed and disposed, the error
                    // is shown, and the form closes itself.
                    _runWaitForm.settext1("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
                MessageBox.Show("Fejl i load: " + ex.Message);

                Close();
            }
        }
        private void ImportFileDefFtp_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key that reaches the form is passed, under the same name as the ribbon tab
            // created in the constructor, to the shared shortcut runner.
            Utilities.shortcuts shortcuts = new Utilities.shortcuts();
            shortcuts.name = "VareImportLevDef";
            shortcuts.keys_pressed = e;
            Utilities.shortcuts.run_general_shortcuts(shortcuts);

        }


        #endregion

        #region Get af Data
        /// <summary>
        /// Reloads all rows of def_type from the database, rebinds the grid and editors, and
        /// reselects row _rowPos, showing a wait form meanwhile.
        /// </summary>
        private void GetData(Int32 _rowPos)
        {
            // A new wait form is made on every call and disposed at the end, so between calls
            // _runWaitForm points at a disposed form.
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Indlæsning.. [ Vareimport opsætninger ]..", 500);

            //Clear DataSource
            gridImportDef.DataSource = null;
            //ny dataset og bind
            _dsImportDef = new DataSet();
            // Fresh DataSet and BindingSource objects keep pending edits and old bindings from the
            // previous load out of the new one.
            _bsImportDef = new BindingSource();
            //Henter data fra database.
            _dtImportDef = DBImportDefFunc.GetImportDefByType((Int32)def_type, "");
            // AcceptChanges marks the loaded rows as unchanged, so only edits made after loading
            // appear as row changes.
            _dsImportDef.Tables.Add(_dtImportDef);
            _dsImportDef.AcceptChanges();
            //Binder BindingSourcen til datasetet.
            _bsImportDef.DataSource = _dsImportDef;
            // This works only if GetImportDefByType returns a table named ImportDef.
            _bsImportDef.DataMember = "ImportDef";
            //Bind data til felterne.
            BindingForm();

            // Drops the selection and active row left from the previous binding before exactly one
            // row is activated below.
            gridImportDef.Selected.Rows.Clear();
            gridImportDef.ActiveRow = null;
            if (gridImportDef.Rows.Count > 0)
            {
                // Restores the row that was active before reloading. The grid is rebuilt from the
                // database, so a stale _rowPos beyond the new row count is moved to the last row.
                // A call with 0 is only reached after the count check above.
                if (_rowPos >= gridImportDef.Rows.Count)
                    _rowPos = gridImportDef.Rows.Count - 1;
                gridImportDef.Rows[_rowPos].Activate();
                gridImportDef.Rows[_rowPos].Selected = true;
                // The edit tool is enabled only when there is a row to edit; the else branch
                // disables it when the list is empty.
                try { ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true; }
                catch (Exception y) { Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDefFtp.cs GetData (#EnabledTrue)", y, ""); }
            }
            else
            {
                try { ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false; }
                catch (Exception ex) { Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDefFtp.cs GetData (#EnabledFalse)", ex, ""); }

            }
            gridImportDef.Focus();
            // The wait form is closed and disposed only on this success path. If an exception is
            // thrown above, closing it is left to the catch blocks in Load and refresh.
            _runWaitForm.settext1("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

        }
        /// <summary>
        /// Binds the grid and editors to the current _bsImportDef. Bindings are cleared first
        /// because GetData calls this on every reload, and adding a second binding to the same
        /// control property throws.
        /// </summary>
        private void BindingForm()
        {
            //Clear Binding
            DbFunctionsAll.ClearBindingInControl(gbVareGruppe);
            gridImportDef.DataBindings.Clear();
            //Binder datatabblen til griden.
            gridImportDef.SetDataBinding(_bsImportDef, "");

            //Binding fields
            tbId.DataBindings.Add("Text", _bsImportDef, "Id");
            tbNavn.DataBindings.Add("Text", _bsImportDef, "Name");
            tbText.DataBindings.Add("Text", _bsImportDef, "Text");
            // The combos bind Value rather than Text, so they hold the ID column (the ValueMember
            // set in Load) while showing Description.
            cbType.DataBindings.Add("Value", _bsImportDef, "ImportType");
            cbFileType.DataBindings.Add("Value", _bsImportDef, "ImportFileType");

        }
        #endregion

        #region Toolbar
        /// <summary>
        /// Dispatches ribbon tools by lower-cased key. Add and edit enter an edit mode that locks
        /// the grid and the list tab, save and cancel leave it, and the file-definition keys work
        /// only outside it.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    {
                        // For a new row, Company comes from the active company id and ImportType
                        // from def_type (or -1 for a negative type). ImportDefFile starts null, so
                        // the file-definition handler builds a fresh definition table for it.
                        DataRow dRow = _dsImportDef.Tables["ImportDef"].NewRow();
                        dRow["Company"] = Utilities.GlobalVar.ActiveId;
                        dRow["Name"] = "";
                        dRow["Text"] = "";
                        dRow["ImportType"] = (Int32)def_type >= 0 ? (Int32)def_type : (-1);
                        dRow["ImportDefFile"] = DBNull.Value;
                        _dsImportDef.Tables["ImportDef"].Rows.Add(dRow);
                        // The new row is taken to be the grid's last row and activated, so the
                        // bound editors show it.
                        gridImportDef.Rows[gridImportDef.Rows.Count - 1].Activate();
                        gridImportDef.Rows[gridImportDef.Rows.Count - 1].Selected = true;
                        gridImportDef.Refresh();
                        // Switches to the Generelt tab (index 1), where the bound editors are.
                        if (tcVareGruppe.SelectedTab.Index != 1)
                        {
                            tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1];
                            tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1];
                        }

                        try
                        {
                            // Edit-mode tool state: only save and cancel stay available until one
                            // of them runs.
                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                        }
                        catch { }

                        // Disabling the grid, the list tab and the navigator keeps the current row
                        // from changing while edits are pending.
                        gridImportDef.Enabled = false;
                        tcVareGruppe.Tabs[0].Enabled = false;
                        gridNavigator1.Enabled = false;

                        // SetMemGroupEnable is called with "enable" on both group boxes when
                        // entering edit mode, and with an empty string when save or cancel leaves
                        // it.
                        DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "enable");
                        DbFunctionsAll.SetMemGroupEnable(GbFtp, "enable");

                        // Id and type stay read-only while editing. Id is the key column passed to
                        // DoInsertUpdateCancel and DoDelete, and the type is fixed by def_type.
                        tbId.ReadOnly = true;
                        cbType.ReadOnly = true;

                        tbNavn.Focus();
                        tbNavn.Select(0, 0);
                        break;
                    }
                case "edit":
                    {
                        // Edit works on the current row in place; from the list tab it switches to
                        // Generelt first.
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
                        catch (Exception ex) { Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDefFtp.cs ultraToolbarsManager1_ToolClick (#edit)", ex, ""); }

                        gridImportDef.Enabled = false;
                        tcVareGruppe.Tabs[0].Enabled = false;
                        gridNavigator1.Enabled = false;

                        DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "enable");
                        DbFunctionsAll.SetMemGroupEnable(GbFtp, "enable");

                        tbId.ReadOnly = true;
                        cbType.ReadOnly = true;

                        tbNavn.Focus();
                        tbNavn.Select(0, 0);
                        break;
                    }
                case "save":
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        DataRow dRow = ((DataRowView)_bsImportDef.Current).Row;
                        //Gemmer rækkeposition og bindingposition.
                        Int32 _rowNoSaved = _dsImportDef.Tables["ImportDef"].Rows.IndexOf(dRow);
                        Int32 _bindingPosSaved = _bsImportDef.Position;

                        // The definition row is saved with "Id" as key column before the FTP
                        // settings below are written.
                        Int32 saveReturn = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsImportDef, _dsImportDef, "ImportDef", 1, true, "Id");
                        switch (def_type)
                        {
                            case Utilities.ImportDefType.FTP_Import:
                                // For FTP imports, the six FTP editor values replace
                                // _LedgerSettings.FtpSettings. The rest of _LedgerSettings is
                                // whatever AfterRowActivate loaded for this row.
                                FtpSettings ftpSettings = new FtpSettings();
                                ftpSettings.Ftp_UseFtpImport = CbxUseFtpImport.Checked;
                                ftpSettings.Ftp_LocalFolder = TbxLocalFolder.Text;
                                ftpSettings.Ftp_ServerAddress = TbxServerAddress.Text;
                                ftpSettings.Ftp_Username = TbxUsername.Text;
                                ftpSettings.Ftp_Password = TbxPassword.Text;
                                ftpSettings.Ftp_ServerFolder = TbxServerFolder.Text;
                                _LedgerSettings.FtpSettings = ftpSettings;
                                ImportCustomSettings.save_LedgerSettings(_LedgerSettings);
                                break;
                            case Utilities.ImportDefType.UNDEFINED:
                                break;
                        }

                        try
                        {
                            // Leaving edit mode restores the browsing tool state: add, edit and
                            // delete on, save and cancel off.
                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                        }
                        catch (Exception ex) { Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDefFtp.cs ultraToolbarsManager1_ToolClick (#save)", ex, ""); }

                        gridImportDef.Enabled = true;
                        // Returns to the Liste tab and re-enables it, along with the grid and the
                        // navigator.
                        if (tcVareGruppe.SelectedTab.Index != 0)
                        {
                            tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0];
                            tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0];
                        }

                        tcVareGruppe.Tabs[0].Enabled = true;
                        gridNavigator1.Enabled = true;

                        DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "");
                        DbFunctionsAll.SetMemGroupEnable(GbFtp, "");

                        gridImportDef.Refresh();
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        break;
                    }


                case "cancel":
                    {
                        // Cancel uses the same helper with "Cancel". The FTP editors are not
                        // reloaded here; they show stored values again only at the next row
                        // activation.
                        DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsImportDef, _dsImportDef, "ImportDef", 1, true, "Id");

                        try
                        {
                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                        }
                        catch (Exception ex) { Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDefFtp.cs ultraToolbarsManager1_ToolClick (#cancel)", ex, ""); }

                        gridImportDef.Enabled = true;
                        if (tcVareGruppe.SelectedTab.Index != 0)
                        {
                            tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0];
                            tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0];
                        }

                        tcVareGruppe.Tabs[0].Enabled = true;
                        gridNavigator1.Enabled = true;

                        DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "");
                        DbFunctionsAll.SetMemGroupEnable(GbFtp, "");

                        gridImportDef.Refresh();
                        break;
                    }
                case "delete":
                    {
                        // Deletion needs an active row and exactly one selected row; the
                        // confirmation names the row by its Name cell.
                        if (gridImportDef.ActiveRow != null && gridImportDef.Selected.Rows.Count == 1)
                        {
                            DialogResult dlgResult = DialogResult.No;
                            dlgResult = MessageBox.Show("Vil du slette importopsætning. " + gridImportDef.ActiveRow.Cells["Name"].Value.ToString() + "?", " www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (dlgResult == DialogResult.Yes)
                            {
                                DataRow dRow = ((DataRowView)_bsImportDef.Current).Row;
                                //Gemmer rækkeposition og bindingposition.
                                Int32 _rowNoSaved = _dsImportDef.Tables["ImportDef"].Rows.IndexOf(dRow);
                                // Slet database row.
                                Int32 ReturnDb = DbFunctionsAll.DoDelete(_dsImportDef.Tables["ImportDef"], _rowNoSaved, "Id");
                                // DoDelete removes the database row by the Id of the row at
                                // _rowNoSaved. Only a return of 1 also removes the row from the
                                // local table.
                                if (ReturnDb == 1)
                                {
                                    // Slet dataset row.
                                    Int32 returnValGridpos = gridImportDef.ActiveRow.Index - 1;
                                    _dsImportDef.Tables["ImportDef"].Rows[_rowNoSaved].Delete();
                                    if (returnValGridpos >= 0)
                                    {
                                        gridImportDef.Rows[returnValGridpos].Activate();
                                        gridImportDef.Rows[returnValGridpos].Selected = true;
                                    }
                                    // AcceptChanges after Delete removes the deleted row from the
                                    // table instead of keeping it as a pending deletion.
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
                        break;
                    }
                case "refresh":
                    {
                        try
                        {

                            Int32 selectedIndex = -1;
                            bool selected_col = false;
                            Infragistics.Win.UltraWinGrid.UltraGridLayout layout = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
                            // When the grid has sorted columns, the layout is copied so the sort
                            // can be reapplied after GetData rebinds the grid.
                            if (gridImportDef.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                            {
                                selected_col = true;
                                layout.CopyFrom(gridImportDef.DisplayLayout);
                            }
                            // With no active row, ActiveRow is null and the access throws. The
                            // exception is logged and selectedIndex stays -1.
                            try { selectedIndex = gridImportDef.ActiveRow.Index; }
                            catch (Exception ex) { Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDefFtp.cs ultraToolbarsManager1_ToolClick (#refresh)", ex, ""); }

                            // Without an active row the reload starts at the first row.
                            GetData(selectedIndex > -1 ? selectedIndex : 0);

                            if (selected_col)
                            {
                                // Each saved sort column is added again by key, with its
                                // descending flag and group-by flag.
                                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col_sel in layout.Bands[0].SortedColumns)
                                {
                                    gridImportDef.DisplayLayout.Bands[0].SortedColumns.Add(col_sel.Key, (col_sel.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending), col_sel.IsGroupByColumn);
                                }
                                // After the sort is restored, the row at the saved index is
                                // activated and selected again.
                                if (selectedIndex > -1)
                                {
                                    gridImportDef.Rows[selectedIndex].Activate();
                                    gridImportDef.Rows[selectedIndex].Selected = true;
                                }
                            }

                            gridImportDef.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                        }
                        catch (Exception ex)
                        {
                            // GetData disposes its wait form on success, so IsDisposed is checked
                            // before closing it after a failure.
                            if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                            {
                                _runWaitForm.settext1("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                                _runWaitForm.CloseWaitForm(1000);
                                _runWaitForm.Dispose();
                            }
                            MessageBox.Show("Fejl i load: " + ex.Message);
                        }
                        break;
                    }
                // Both keys open the import file settings dialog for the current row.
                case "file_definition":
                case "localmenu":
                    {

                        // tbNavn.ReadOnly is used as the test for being outside edit mode. In edit
                        // mode the user is told to save or cancel first.
                        if (tbNavn.ReadOnly)
                        {
                            string ToDataTable = "";
                            // def_type chooses the table name that is preset as ReadToTable in new
                            // file settings; a type not listed leaves it empty.
                            switch (def_type)
                            //Skal ændres. når ny type
                            {
                                case Utilities.ImportDefType.InventoryRecord:
                                    ToDataTable = "inven_counting";
                                    break;
                                case Utilities.ImportDefType.SalesPriceRecord:
                                    ToDataTable = "VarePrisSalg";
                                    break;
                                case Utilities.ImportDefType.FTP_Import:
                                    ToDataTable = "KasseKladde";
                                    break;
                                case Utilities.ImportDefType.UNDEFINED:
                                    ToDataTable = "FAKLIN_TMP";
                                    break;
                                default:
                                    break;
                            }
                            // The dialog opens only with an active row and a selected file type.
                            if (gridImportDef.ActiveRow != null && cbFileType.SelectedIndex >= 0)
                            {
                                DataTable BlobImportFileDefinition = new DataTable();
                                DataRow dRow = ((DataRowView)_bsImportDef.Current).Row;
                                //Gemmer rækkeposition og bindingposition.
                                Int32 _rowNoSaved = _dsImportDef.Tables["ImportDef"].Rows.IndexOf(dRow);
                                Int32 _bindingPosSaved = _bsImportDef.Position;

                                // An existing ImportDefFile blob is read back as XML into the
                                // definition table; a null blob gets a new definition table from
                                // CreateDefDataTable.
                                if (_dsImportDef.Tables["ImportDef"].Rows[_rowNoSaved]["ImportDefFile"] != DBNull.Value)
                                {
                                    Byte[] bytes = (byte[])_dsImportDef.Tables["ImportDef"].Rows[_rowNoSaved]["ImportDefFile"];
                                    System.IO.MemoryStream stream = new System.IO.MemoryStream(bytes);
                                    DataTable dt = new DataTable();
                                    BlobImportFileDefinition.ReadXml(stream);
                                }
                                else
                                {
                                    BlobImportFileDefinition = GemDocuments.GemFileFunctionsFunc.CreateDefDataTable();
                                }
                                // If the settings table has no rows, one default row is added:
                                // comma decimal separator, code page 1252, CountLinesToDef 5, no
                                // column headers, zero sizes and start positions, and the target
                                // table chosen above.
                                if (_dtFileSetting.Rows.Count == 0)
                                {
                                    DataRow dr_new = _dtFileSetting.NewRow();
                                    dr_new["TypeSCV"] = 0;
                                    dr_new["DecimalSeperator"] = ",";
                                    dr_new["CodePage"] = 1252;
                                    dr_new["ParseNumbers"] = false;
                                    dr_new["ReadToTable"] = ToDataTable;
                                    dr_new["CountLinesToDef"] = 5;
                                    dr_new["FileNameToRead"] = "";
                                    dr_new["FileToRead"] = DBNull.Value;
                                    dr_new["DecimalSeperator"] = ",";
                                    dr_new["ColumnHeaders"] = false;
                                    dr_new["NumberOfColumns"] = 0;
                                    dr_new["NumberOfRows"] = 0;
                                    dr_new["Resolution"] = 0;
                                    dr_new["StartRow"] = 0;
                                    dr_new["StartColumn"] = 0;
                                    _dtFileSetting.Rows.Add(dr_new);
                                    _dtFileSetting.AcceptChanges();
                                }
                                // The dialog receives the settings table, the definition table and
                                // def_type. Its target-table combo is locked, so ReadToTable keeps
                                // the preset value.
                                GemDocuments.ImportFileSettings _ImportFileSettings = new GemDocuments.ImportFileSettings(_dtFileSetting, BlobImportFileDefinition, def_type);
                                _ImportFileSettings.cbToDataTable.ReadOnly = true;
                                _ImportFileSettings.StartPosition = FormStartPosition.CenterParent;
                                DialogResult SettingFile_dr = _ImportFileSettings.ShowDialog();
                                // On OK, SettingTable and FileDefTable are each serialized as XML
                                // with schema into a byte array and stored in ImportSettingFile
                                // and ImportDefFile. A table with no rows leaves its column
                                // unchanged.
                                if (SettingFile_dr == DialogResult.OK)
                                {
                                    if (_ImportFileSettings._dsLocalSettings.Tables["SettingTable"].Rows.Count > 0)
                                    {
                                        System.IO.MemoryStream SETTINGSTREAM = new System.IO.MemoryStream();
                                        _ImportFileSettings._dsLocalSettings.Tables["SettingTable"].WriteXml(SETTINGSTREAM, XmlWriteMode.WriteSchema);

                                        Byte[] SettingBLOB = SETTINGSTREAM.ToArray();
                                        _dsImportDef.Tables["ImportDef"].Rows[_rowNoSaved]["ImportSettingFile"] = SettingBLOB;

                                        // _dtFileSetting takes a copy of the dialog's settings, so
                                        // it matches the blob just stored without keeping a
                                        // reference into the dialog's DataSet.
                                        _dtFileSetting.Clear();
                                        _dtFileSetting = _ImportFileSettings._dsLocalSettings.Tables["SettingTable"].Copy();
                                        _dtFileSetting.AcceptChanges();
                                    }

                                    if (_ImportFileSettings._dsLocalSettings.Tables["FileDefTable"].Rows.Count > 0)
                                    {
                                        System.IO.MemoryStream FILESTREAM = new System.IO.MemoryStream();
                                        _ImportFileSettings._dsLocalSettings.Tables["FileDefTable"].WriteXml(FILESTREAM, XmlWriteMode.WriteSchema);

                                        Byte[] SettingBLOB = FILESTREAM.ToArray();
                                        _dsImportDef.Tables["ImportDef"].Rows[_rowNoSaved]["ImportDefFile"] = SettingBLOB;
                                    }

                                    // The row is saved at once, so a definition change is stored
                                    // without the add/edit and save steps. The confirmation
                                    // appears only when the save returns 1.
                                    Int32 saveReturn = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsImportDef, _dsImportDef, "ImportDef", 1, true, "Id");
                                    if (saveReturn == 1)
                                    {
                                        MessageBox.Show("Opsætning er gemt!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                // Forms shown with ShowDialog are not disposed on close, so the
                                // dialog is disposed here whether it returned OK or not.
                                _ImportFileSettings.Dispose();

                            }
                        }
                        else
                        {
                            MessageBox.Show("Opsætning må ikke være i RETTE MODE? Når fil defination skal rettes/oprettes!\nTryk [Gem] eller [Fortryd] og prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        }
                        break;
                    }

                case "exitform":
                    Close();
                    break;
            }

        }
        #endregion

        #region Grid Event
        /// <summary>
        /// Double-clicking a row only opens the Generelt tab to show its bound fields; it does not
        /// enter edit mode.
        /// </summary>
        private void gridImportDef_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (gridImportDef.ActiveRow != null)
                if (gridImportDef.ActiveRow.Index != -1)
                {
                    if (tcVareGruppe.SelectedTab.Index != 1)
                    {
                        tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1];
                        tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1];
                    }
                }
        }
        /// <summary>
        /// Hides every column and passes each to Utilities.GridFilter.@default, then shows only Id
        /// and Name. visiblePos goes from 0 to 1 for Id and to 2 for Name.
        /// </summary>
        private void gridImportDef_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Int32 visiblePos = 0;

            gridImportDef.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridImportDef.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            gridImportDef.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedTextWithAppliedRowFormatting;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int col = 0; col <= band.Columns.Count - 1; col++)
            {
                band.Columns[col].Hidden = true;
                Utilities.GridFilter.@default = band.Columns[col];
            }
            visiblePos++;
            band.Columns["Id"].Header.Caption = "Id";
            band.Columns["Id"].Width = 60;
            band.Columns["Id"].Header.VisiblePosition = visiblePos;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["Id"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            visiblePos++;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 200;
            band.Columns["Name"].Header.VisiblePosition = visiblePos;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // These settings override the designer's EditAndSelectText click action, so a click
            // selects the whole row.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            Functions.ultragrid.set_grid_override_settings(gridImportDef, true, true, true, false);
        }
        /// <summary>
        /// Runs for each newly active row, including rows activated by GetData, add and delete, and
        /// reloads that row's file settings and, for FTP imports, its FTP fields.
        /// </summary>
        private void gridImportDef_AfterRowActivate(object sender, EventArgs e)
        {
            // The settings table is replaced for each row, so file-definition edits start from the
            // active row's own blob or from a new CSV setting table.
            _dtFileSetting = new DataTable();
            if (gridImportDef.ActiveRow.Cells["ImportSettingFile"].Value != DBNull.Value)
            {
                Byte[] bytes = (byte[])gridImportDef.ActiveRow.Cells["ImportSettingFile"].Value;
                SettingStream = new System.IO.MemoryStream(bytes);
                _dtFileSetting.ReadXml(SettingStream);
            }
            else
            {
                GemDocuments.SettingCSVFile _SCSV = new GemDocuments.SettingCSVFile();
                _dtFileSetting = _SCSV.CreteSettingCSVFile();
            }
            switch (def_type)
            {
                case Utilities.ImportDefType.FTP_Import:
                    Int32 id = 0;
                    // The id is parsed from tbId and stays 0 when the text is not a number; for
                    // example, an empty text gives 0.
                    Int32.TryParse(Convert.ToString(tbId.Text), out id);
                    String Description = Convert.ToString(gridImportDef.ActiveRow.Cells["CustomSettings"].Value);
                    // The id and the row's CustomSettings text select the ledger settings that
                    // save later writes back.
                    _LedgerSettings = ImportCustomSettings.get_LedgerSettings(id, Description);
                    // The six FTP editors are filled from the loaded FtpSettings; save reads the
                    // same editors back.
                    CbxUseFtpImport.Checked = _LedgerSettings.FtpSettings.Ftp_UseFtpImport;
                    TbxLocalFolder.Text = _LedgerSettings.FtpSettings.Ftp_LocalFolder;
                    TbxServerAddress.Text = _LedgerSettings.FtpSettings.Ftp_ServerAddress;
                    TbxUsername.Text = _LedgerSettings.FtpSettings.Ftp_Username;
                    TbxPassword.Text = _LedgerSettings.FtpSettings.Ftp_Password;
                    TbxServerFolder.Text = _LedgerSettings.FtpSettings.Ftp_ServerFolder;
                    break;
                case Utilities.ImportDefType.UNDEFINED:
                    break;
            }
        }
        private void gridImportDef_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete on an active row is marked handled, so the grid's own handling of that key is
            // skipped; removing rows goes through the toolbar's delete tool and its confirmation.
            if (e.KeyCode == Keys.Delete && gridImportDef.ActiveRow != null && gridImportDef.ActiveRow.Index != -1)
                e.Handled = true;
        }
        private void btn_import_path_browse_Click(object sender, EventArgs e)
        {

            // The dialog opens at the current local folder. The text changes only on OK, so
            // cancelling keeps the old folder.
            folder_select.SelectedPath = TbxLocalFolder.Text;
            if (folder_select.ShowDialog() == DialogResult.OK)
                TbxLocalFolder.Text = folder_select.SelectedPath;

        }
        #endregion


    }
}
