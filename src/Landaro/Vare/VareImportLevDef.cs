/*
 * Shows and edits import definitions of one import type, with a list tab and a detail tab that
 * both run on a single BindingSource, so moving the grid row also moves the detail editors. Load
 * fills the enum lists of both combos, makes sure the shared product cache exists, and then calls
 * GetData, which rebuilds the table, dataset and BindingSource and rebinds every control through
 * BindingForm. ToolClick runs add, edit, save, cancel, delete, refresh and file definition. While
 * a row is edited it turns the toolbar tools on or off and locks the grid, list tab and navigator.
 * AfterRowActivate keeps _dtFileSetting in step with the active row, and the file definition
 * dialog reads it and writes it back. Settings and file definitions are stored in the row as XML
 * byte arrays.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using System.IO;
using ToolLib;

namespace Landaro.Vare
{
    public partial class VareImportLevDef : Form
    {
        #region private
        /// <summary>
        /// Small wait window shown while data loads. GetData disposes it and sets it to null, so a
        /// non-null value in a catch block means a load failed while the window was still open.
        /// </summary>
        private SplashScreen.CWaitFormSmall _runWaitForm;

        #endregion private
        #region property
        /// <summary>
        /// This table, the dataset that holds it and the BindingSource over its "ImportDef" member
        /// are all replaced on every GetData call, so the bindings must be rebuilt after each load.
        /// </summary>
        private DataTable _dtImportDef = new DataTable();
        private DataSet _dsImportDef = new DataSet();
        private BindingSource _bsImportDef = new BindingSource();

        /// <summary>
        /// Only GetType() is used from this instance, to build the import type list for cbType.
        /// </summary>
        private ImportDefType _ImportDefType = new ImportDefType();
        private DataTable _dtImportDefType = new DataTable();
        /// <summary>
        /// Only GetType() is used from this instance, to build the file type list for cbFileType.
        /// </summary>
        private ImportFileTypes _ImportFileTypes = new ImportFileTypes();
        private DataTable _dtImportFileTypes = new DataTable();
        /// <summary>
        /// CSV read settings for the active row. It is replaced on every row activation and again
        /// after the file definition dialog returns OK.
        /// </summary>
        private DataTable _dtFileSetting = new DataTable();

        #endregion property

        #region property                            // some properties

        /// <summary>
        /// Import type given by the caller, or -1 when none is fixed. The same number filters the
        /// query, becomes cbType's list index, is the default ImportType of new rows and decides
        /// whether the type combo is locked.
        /// </summary>
        private int _fastType = -1;
        /// <summary>
        /// Holds the bytes that AfterRowActivate last read from the active row's ImportSettingFile.
        /// </summary>
        private System.IO.MemoryStream SettingStream = new System.IO.MemoryStream();

        #endregion property

        /// <summary>
        /// The global app path and language prefix are set before CreateTab, which builds this
        /// form's ribbon tab from its Name. The type is only stored here and takes effect in Load.
        /// </summary>
        public VareImportLevDef(int _type)
        {
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            _fastType = _type;

        }

        /// <summary>
        /// The combo lists must exist before GetData binds their Value to the row columns, so the
        /// enum tables come first.
        /// </summary>
        private void VareImportLevDef_Load(object sender, EventArgs e)
        {
            // Lets the form's KeyDown handler see keys before the focused control does, so the
            // general shortcuts work anywhere on the form.
            this.KeyPreview = true;

            Infragistics.Win.Office2007ColorTable.ColorScheme =
                Infragistics.Win.Office2007ColorScheme.Black;

            try
            {
                _dtImportDefType = SystemEnums.EnumToDataTable(_ImportDefType.GetType());
                cbType.DataSource = _dtImportDefType;
                cbType.DisplayMember = "Description";
                cbType.ValueMember = "ID";
                // With no fixed type, -1 leaves the combo with no selection. With type 2 the third
                // entry of the enum table is shown.
                cbType.SelectedIndex = _fastType;

                _dtImportFileTypes = SystemEnums.EnumToDataTable(_ImportFileTypes.GetType());
                cbFileType.DataSource = _dtImportFileTypes;
                cbFileType.DisplayMember = "Description";
                cbFileType.ValueMember = "ID";
                cbFileType.SelectedIndex = 0;

                // The product list is cached in GlobalVar and loaded only when the "VARE" table is
                // missing, so repeated opens reuse it. The F5 handler makes the same check.
                if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                {
                    using (DAL.db_conn conn = new DAL.db_conn())
                    {
                        GlobalVar._dsStaticVare = new DataSet();
                        GlobalVar._dtStaticVare = db_products_func.get_product_list(active_status.not_active_too, conn.da);
                        GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                        GlobalVar._dsStaticVare.AcceptChanges();
                    }
                }

                // A fixed type hides the drop-down button and disables the combo, so the list
                // cannot be switched to another type.
                if (_fastType >= 0)
                {
                    cbType.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
                    cbType.Enabled = false;

                }

                //fill datatable and dataset objects
                GetData(0);
            }
            catch (Exception _ex)
            {
                // The wait window is still open only if GetData threw after showing it. It is
                // closed before the error message, and then the form closes itself.
                if (_runWaitForm != null)
                {
                    _runWaitForm.settext1("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    ((Component)_runWaitForm).Dispose();
                }
                MessageBox.Show("Fejl i load: " + _ex.Message);
                this.Close();
            }

        }

        /// <summary>
        /// Key presses are handed to the shared shortcut runner together with this form's name, so
        /// the runner can choose actions for this form.
        /// </summary>
        private void VareImportLevDef_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts _shortcuts = new shortcuts();
            _shortcuts.name = Name;
            _shortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(_shortcuts);
        }

        /// <summary>
        /// _rowPos is the grid row to activate after the reload.
        /// </summary>
        private void GetData(int _rowPos)
        {
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName,
                "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Indlæsning.. [ Vareimport opsætninger ]..", 500);

            // The grid is unbound before the data objects are replaced, so it does not keep
            // showing the old dataset.
            gridImportDef.DataSource = null;
            _dsImportDef = new DataSet();
            _bsImportDef = new BindingSource();

            // The returned table must be named "ImportDef", because the DataMember below and every
            // ToolClick branch find it by that name.
            _dtImportDef = DBImportDefFunc.GetImportDefByType(_fastType, "");
            _dsImportDef.Tables.Add(_dtImportDef);
            // Loaded rows are marked unchanged, so only edits made later are pending for the save
            // routine.
            _dsImportDef.AcceptChanges();
            _bsImportDef.DataSource = _dsImportDef;
            _bsImportDef.DataMember = "ImportDef";

            BindingForm();

            gridImportDef.Selected.Rows.Clear();
            gridImportDef.ActiveRow = null;
            if (gridImportDef.Rows.Count > 0)
            {
                // Refresh passes the index of the old active row. If rows have disappeared since
                // the last load, the last row is used instead. Load passes 0.
                if (_rowPos >= gridImportDef.Rows.Count)
                    _rowPos = gridImportDef.Rows.Count - 1;
                gridImportDef.Rows[_rowPos].Activate();
                gridImportDef.Rows[_rowPos].Selected = true;
                try
                {
                    // Edit is enabled only when there is a row to edit. A missing tool is logged
                    // and does not abort the load.
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                }
                catch (Exception _ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareImportLevDef.cs GetData (#EnabledTrue)", _ex, "");
                }
            }
            else
            {
                try
                {
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                }
                catch (Exception _ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareImportLevDef.cs GetData (#EnabledFalse)", _ex, "");
                }
            }

            gridImportDef.Focus();

            // The field is set to null after disposal, so the catch blocks in Load and refresh do
            // not close the window a second time.
            _runWaitForm.settext1("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            ((Component)_runWaitForm).Dispose();
            _runWaitForm = null;

        }

        /// <summary>
        /// GetData calls this on every load. The old bindings in the group box are cleared first,
        /// because WinForms rejects a second binding to the same property of a control.
        /// </summary>
        private void BindingForm()
        {
            DbFunctionsAll.ClearBindingInControl(gbVareGruppe);

            gridImportDef.DataBindings.Clear();
            // The grid and the editors share _bsImportDef, so its Position decides which row the
            // detail tab shows.
            gridImportDef.SetDataBinding(_bsImportDef, "");

            tbId.DataBindings.Add("Text", _bsImportDef, "Id");
            tbNavn.DataBindings.Add("Text", _bsImportDef, "Name");
            tbText.DataBindings.Add("Text", _bsImportDef, "Text");

            // The combos bind Value, which maps to the ID column of their enum tables, and not the
            // visible description.
            cbType.DataBindings.Add("Value", _bsImportDef, "ImportType");
            cbFileType.DataBindings.Add("Value", _bsImportDef, "ImportFileType");

            tbDefaultVareNr.DataBindings.Add("Text", _bsImportDef, "DefaultVareNr");
        }

        /// <summary>
        /// Tool keys are lowercased before the switch, so a key's case in the menu definition does
        /// not matter.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "add":

                    // The new row gets the active company, empty text fields and no file
                    // definition. The file definition branch later sees the null ImportDefFile and
                    // starts from an empty definition table.
                    DataRow _rowNew = _dsImportDef.Tables["ImportDef"].NewRow();
                    _rowNew["Company"] = GlobalVar.ActiveId;
                    _rowNew["Name"] = "";
                    _rowNew["Text"] = "";
                    // A fixed type becomes the new row's type. Otherwise -1 leaves the choice to
                    // the user in cbType.
                    _rowNew["ImportType"] = _fastType >= 0 ? _fastType : -1;
                    _rowNew["ImportDefFile"] = DBNull.Value;
                    _rowNew["ImportFixedBankFileType"] = 0;

                    _dsImportDef.Tables["ImportDef"].Rows.Add(_rowNew);
                    // The new row is last in the bound list; its grid row is looked up by that
                    // list index, so an active sort does not matter.
                    UltraGridRow _gridRowNew = gridImportDef.Rows.GetRowWithListIndex(_bsImportDef.Count - 1);
                    _gridRowNew.Activate();
                    _gridRowNew.Selected = true;

                    gridImportDef.Refresh();

                    // Index 1 is the "Generelt" detail tab, where the new row is filled in.
                    if (tcVareGruppe.SelectedTab.Index != 1)
                    {
                        tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1];
                        tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1];
                    }

                    try
                    {
                        // In edit state only save and cancel are enabled. The save and cancel
                        // branches restore the browse state. Errors here are ignored.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    }
                    catch
                    {
                    }

                    // Locking the grid, list tab and navigator keeps the BindingSource position on
                    // the row being edited until save or cancel.
                    gridImportDef.Enabled = false;
                    tcVareGruppe.Tabs[0].Enabled = false;
                    gridNavigator1.Enabled = false;

                    DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "enable");

                    // ReadOnly is set again after SetMemGroupEnable has enabled the group. This
                    // keeps Id and the default product number out of direct typing; the number can
                    // only come from the F5 search. The import type stays choosable when no type is
                    // fixed.
                    tbDefaultVareNr.ReadOnly = true;
                    tbId.ReadOnly = true;
                    cbType.ReadOnly = _fastType >= 0;

                    tbNavn.Focus();
                    tbNavn.Select(0, 0);

                    break;
                // Edit enters the same edit state as add, except that the import type is always
                // locked for an existing row.
                case "edit":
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
                    catch (Exception _ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareImportLevDef.cs ultraToolbarsManager1_ToolClick (#edit)", _ex, "");
                    }

                    gridImportDef.Enabled = false;
                    tcVareGruppe.Tabs[0].Enabled = false;
                    gridNavigator1.Enabled = false;

                    DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "enable");

                    tbDefaultVareNr.ReadOnly = true;
                    tbId.ReadOnly = true;
                    // Existing rows never change type, whether or not a type is fixed for the
                    // form.
                    cbType.ReadOnly = true;

                    tbNavn.Focus();
                    tbNavn.Select(0, 0);

                    break;
                case "save":
                    // The current row is saved through the shared insert/update routine, with "Id"
                    // as the key column. The toolbar and controls return to browse state whatever
                    // the result.
                    Cursor.Current = Cursors.WaitCursor;

                    DataRow _rowCurrent = ((DataRowView)_bsImportDef.Current).Row;
                    int _rowCurrentIndex = _dsImportDef.Tables["ImportDef"].Rows.IndexOf(_rowCurrent);
                    int _position = _bsImportDef.Position;
                    int _succes = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsImportDef, _dsImportDef, "ImportDef", 1, true, "Id");

                    try
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    }
                    catch (Exception _ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareImportLevDef.cs ultraToolbarsManager1_ToolClick (#save)", _ex, "");
                    }

                    gridImportDef.Enabled = true;
                    if (tcVareGruppe.SelectedTab.Index != 0)
                    {
                        // After a save the list tab (index 0) is shown again and unlocked, so the
                        // grid can move between rows.
                        tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0];
                        tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0];
                    }

                    tcVareGruppe.Tabs[0].Enabled = true;
                    gridNavigator1.Enabled = true;

                    // The empty mode string returns the group to its non-edit state, which the F5
                    // handler and the file definition branch later check.
                    DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "");

                    gridImportDef.Refresh();

                    Cursor.Current = Cursors.Default;

                    break;
                case "cancel":

                    // Cancel runs the same shared routine with "Cancel" to drop the pending
                    // changes, and then restores the same browse state as save.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsImportDef, _dsImportDef, "ImportDef", 1, true, "Id");

                    try
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    }
                    catch (Exception _ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareImportLevDef.cs ultraToolbarsManager1_ToolClick (#cancel)", _ex, "");
                    }

                    gridImportDef.Enabled = true;
                    if (tcVareGruppe.SelectedTab.Index != 0)
                    {
                        tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0];
                        tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0];
                    }

                    tcVareGruppe.Tabs[0].Enabled = true;
                    gridNavigator1.Enabled = true;

                    DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "");

                    gridImportDef.Refresh();

                    break;
                case "delete":
                    // Deletion needs an active row and exactly one selected row. The user must
                    // confirm with Yes.
                    if (((gridImportDef.ActiveRow != null) && (gridImportDef.Selected.Rows.Count == 1)))
                    {
                        DialogResult _retval = DialogResult.No;
                        _retval = MessageBox.Show("Vil du slette importopsætning. " + gridImportDef.ActiveRow.Cells["Name"].Value.ToString() + "?", " www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (_retval == DialogResult.Yes)
                        {

                            // The row's index in the table, not its grid index, is passed to
                            // DoDelete. The code treats a return value of 1 as success.
                            DataRow _rowCurrent1 = ((DataRowView)_bsImportDef.Current).Row;
                            int _rowCurrentIndex1 = _dsImportDef.Tables["ImportDef"].Rows.IndexOf(_rowCurrent1);
                            int _success1 = DbFunctionsAll.DoDelete(_dsImportDef.Tables["ImportDef"], _rowCurrentIndex1, "Id");
                            if (_success1 == 1)
                            {
                                // The index of the grid row above is taken before the row is
                                // removed. Deleting grid row 3 activates row 2. Deleting row 0
                                // gives -1, and no row is activated.
                                int _activRowIndex = gridImportDef.ActiveRow.Index - 1;
                                _dsImportDef.Tables["ImportDef"].Rows[_rowCurrentIndex1].Delete();
                                if (_activRowIndex >= 0)
                                {
                                    gridImportDef.Rows[_activRowIndex].Activate();
                                    gridImportDef.Rows[_activRowIndex].Selected = true;
                                }
                                // AcceptChanges removes the deleted row from the table for good,
                                // so a later save does not send it again.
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
                case "refresh":
                    try
                    {
                        // Refresh keeps the active grid index and a copy of the layout when
                        // columns are sorted, reloads, and then reapplies the sort.
                        int _rowIndex = -1;
                        bool _Sort = false;
                        UltraGridLayout _ultraGridLayout = new UltraGridLayout();
                        if (gridImportDef.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                        {
                            _Sort = true;
                            _ultraGridLayout.CopyFrom(gridImportDef.DisplayLayout);
                        }

                        try
                        {
                            // With no active row this throws. The error is logged, _rowIndex stays
                            // -1, and GetData receives 0.
                            _rowIndex = gridImportDef.ActiveRow.Index;
                        }
                        catch (Exception _ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareImportLevDef.cs ultraToolbarsManager1_ToolClick (#refresh)", _ex, "");
                        }

                        GetData(_rowIndex > -1 ? _rowIndex : 0);

                        if (_Sort)
                        {
                            foreach (UltraGridColumn _ult in _ultraGridLayout.Bands[0].SortedColumns)
                            {
                                // Each saved sorted column is added back with its direction and
                                // group-by flag. The saved index is activated again because the
                                // restored sort changes the row order after GetData has activated
                                // a row.
                                gridImportDef.DisplayLayout.Bands[0].SortedColumns.Add(_ult.Key, _ult.SortIndicator == SortIndicator.Descending, _ult.IsGroupByColumn);
                            }
                            if (_rowIndex > -1 && _rowIndex < gridImportDef.Rows.Count)
                            {
                                gridImportDef.Rows[_rowIndex].Activate();
                                gridImportDef.Rows[_rowIndex].Selected = true;
                            }

                        }
                        gridImportDef.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);


                    }
                    catch (Exception _ex)
                    {
                        // A failed reload closes any wait window that is still open, and the form
                        // stays open.
                        if (_runWaitForm != null)
                        {
                            _runWaitForm.settext1("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                            _runWaitForm.CloseWaitForm(1000);
                            ((Component)_runWaitForm).Dispose();
                            _runWaitForm = null;
                        }
                        MessageBox.Show("Fejl i load: " + _ex.Message);
                    }


                    break;
                case "file_definition":
                    // tbNavn.ReadOnly is read as the browse flag. The file definition is edited
                    // only when no add or edit is pending, because the dialog saves the row
                    // itself.
                    if (tbNavn.ReadOnly)
                    {
                        // An active row and a selected file type are required. Otherwise the
                        // branch does nothing.
                        if (gridImportDef.ActiveRow != null && cbFileType.SelectedIndex >= 0)
                        {
                            DataTable _dtDef = new DataTable();

                            DataRow _rowCurrent1 = ((DataRowView)_bsImportDef.Current).Row;
                            int _rowCurrentIndex1 = _dsImportDef.Tables["ImportDef"].Rows.IndexOf(_rowCurrent1);
                            int _positionDef = _bsImportDef.Position;

                            // A stored definition is rebuilt from its XML bytes. Without one, the
                            // dialog starts from the empty definition table that
                            // CreateDefDataTable returns.
                            if (_dsImportDef.Tables["ImportDef"].Rows[_rowCurrentIndex1]["ImportDefFile"] != DBNull.Value)
                            {
                                Byte[] _readFile = (byte[])_dsImportDef.Tables["ImportDef"].Rows[_rowCurrentIndex1]["ImportDefFile"];
                                MemoryStream _readStream = new MemoryStream(_readFile);
                                DataTable _localTable = new DataTable();
                                _dtDef.ReadXml(_readStream);
                            }
                            else
                            {
                                _dtDef = GemDocuments.GemFileFunctionsFunc.CreateDefDataTable();
                            }

                            // When the active row has no setting rows, a default row is added:
                            // comma as decimal separator, code page 1252, no column headers, 5
                            // lines shown for defining, and start row and column 0.
                            if (_dtFileSetting.Rows.Count == 0)
                            {
                                DataRow _setRow = _dtFileSetting.NewRow();

                                _setRow["TypeSCV"] = 0;
                                _setRow["DecimalSeperator"] = ",";
                                _setRow["CodePage"] = 1252;
                                _setRow["ParseNumbers"] = false;
                                _setRow["ReadToTable"] = "Vare";
                                _setRow["CountLinesToDef"] = 5;
                                _setRow["FileNameToRead"] = "";
                                _setRow["FileToRead"] = DBNull.Value;

                                _setRow["DecimalSeperator"] = ",";
                                _setRow["ColumnHeaders"] = false;
                                _setRow["NumberOfColumns"] = 0;
                                _setRow["NumberOfRows"] = 0;
                                _setRow["Resolution"] = 0;
                                _setRow["StartRow"] = 0;
                                _setRow["StartColumn"] = 0;

                                _dtFileSetting.Rows.Add(_setRow);
                                _dtFileSetting.AcceptChanges();

                            }

                            // The dialog receives the settings table and the definition table. Its
                            // results come back through the SettingTable and FileDefTable tables
                            // of its _dsLocalSettings.
                            GemDocuments.GemImportCSV _formEditGridSetting = new GemDocuments.GemImportCSV(_dtFileSetting, _dtDef);
                            _formEditGridSetting.StartPosition = FormStartPosition.CenterParent;
                            DialogResult _dialogResultFileSetting = _formEditGridSetting.ShowDialog();
                            if (_dialogResultFileSetting == DialogResult.OK)
                            {
                                // An empty result table leaves the stored bytes in the row as they
                                // were.
                                if (_formEditGridSetting._dsLocalSettings.Tables["SettingTable"].Rows.Count > 0)
                                {
                                    MemoryStream _memSaveSettingTable = new MemoryStream();
                                    // The schema is written with the data, so ReadXml on a new,
                                    // empty DataTable can rebuild the columns when the row is read
                                    // again.
                                    _formEditGridSetting._dsLocalSettings.Tables["SettingTable"].WriteXml(_memSaveSettingTable, System.Data.XmlWriteMode.WriteSchema);
                                    byte[] _settingFile = _memSaveSettingTable.ToArray();
                                    _dsImportDef.Tables["ImportDef"].Rows[_rowCurrentIndex1]["ImportSettingFile"] = _settingFile;

                                    _dtFileSetting.Clear();
                                    // The copy keeps the new settings in use for the next dialog,
                                    // without waiting for the row to be activated again.
                                    _dtFileSetting = _formEditGridSetting._dsLocalSettings.Tables["SettingTable"].Copy();
                                    _dtFileSetting.AcceptChanges();

                                }

                                if (_formEditGridSetting._dsLocalSettings.Tables["FileDefTable"].Rows.Count > 0)
                                {
                                    MemoryStream _memSaveTable = new MemoryStream();
                                    _formEditGridSetting._dsLocalSettings.Tables["FileDefTable"].WriteXml(_memSaveTable, System.Data.XmlWriteMode.WriteSchema);
                                    byte[] _defFile = _memSaveTable.ToArray();
                                    _dsImportDef.Tables["ImportDef"].Rows[_rowCurrentIndex1]["ImportDefFile"] = _defFile;
                                }

                                // The row is saved right away. This is why edit mode must be off
                                // when the dialog opens.
                                int _successDef = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsImportDef, _dsImportDef, "ImportDef", 1, true, "Id");
                                if (_successDef == 1)
                                {
                                    MessageBox.Show("Opsætning er gemt!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }

                            _formEditGridSetting.Dispose();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Opsætning må ikke være i RETTE MODE? Når fil defination skal rettes/oprettes!\nTryk [Gem] eller [Fortryd] og prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    break;
                case "exitform":
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Double-clicking a real row opens the detail tab for it.
        /// </summary>
        private void gridImportDef_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (((gridImportDef.ActiveRow != null) && (gridImportDef.ActiveRow.Index != -1)))
            {
                if (tcVareGruppe.SelectedTab.Index != 1)
                {
                    tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1];
                    tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1];
                }
            }
        }

        /// <summary>
        /// All columns are hidden first. Only Id and Name are shown again, at visible positions 1
        /// and 2.
        /// </summary>
        private void gridImportDef_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            //set layout
            int _visiblePosistion = 0;
            gridImportDef.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridImportDef.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            gridImportDef.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditing;

            UltraGridBand _band = e.Layout.Bands[0];

            for (int x = 0; x <= _band.Columns.Count - 1; x++)
            {
                _band.Columns[x].Hidden = true;
                GridFilter.@default = _band.Columns[x];
            }

            _visiblePosistion++;
            _band.Columns["Id"].Header.Caption = "Id";
            _band.Columns["Id"].Width = 60;
            _band.Columns["Id"].Header.VisiblePosition = _visiblePosistion;
            _band.Columns["Id"].Hidden = false;
            _band.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            _band.Columns["Id"].CellDisplayStyle = CellDisplayStyle.PlainText;

            _visiblePosistion++;
            _band.Columns["Name"].Header.Caption = "Navn";
            _band.Columns["Name"].Width = 200;
            _band.Columns["Name"].Header.VisiblePosition = _visiblePosistion;
            _band.Columns["Name"].Hidden = false;
            _band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // Clicking selects a whole row instead of editing the cell, overriding the click
            // action set in the layout.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            gridImportDef.set_grid_override_settings();
        }

        /// <summary>
        /// Every row activation replaces _dtFileSetting. A stored settings blob is read back from
        /// XML. Without one, the table from SettingCSVFile is used.
        /// </summary>
        private void gridImportDef_AfterRowActivate(object sender, EventArgs e)
        {
            _dtFileSetting = new DataTable();

            if (gridImportDef.ActiveRow.Cells["ImportSettingFile"].Value != DBNull.Value)
            {
                Byte[] _readFile = (byte[])gridImportDef.ActiveRow.Cells["ImportSettingFile"].Value;
                SettingStream = new System.IO.MemoryStream(_readFile);
                _dtFileSetting.ReadXml(SettingStream);
            }
            else
            {
                GemDocuments.SettingCSVFile _newSettingFile = new GemDocuments.SettingCSVFile();
                _dtFileSetting = _newSettingFile.CreteSettingCSVFile();
            }
        }

        #region CSV.File.Definition

        private void BRUGDETTE()
        {
        }
        #endregion CSV.File.Definition

        /// <summary>
        /// Delete is swallowed while a row is active. Rows can then be removed only through the
        /// toolbar delete, which asks for confirmation and deletes in the database.
        /// </summary>
        private void gridImportDef_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete) && ((gridImportDef.ActiveRow != null) && (gridImportDef.ActiveRow.Index != -1)))
                e.Handled = true;
        }

        /// <summary>
        /// The read-only default product number can only be filled here, through the product search
        /// on F5.
        /// </summary>
        private void tbDefaultVareNr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // F5 acts only in edit state, when tbNavn is writable.
                if (!tbNavn.ReadOnly)
                {
                    e.Handled = true;
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName,
                        "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);

                    // The product cache is loaded the same way as in Load, in case it was cleared
                    // after the form opened.
                    if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                    {
                        using (DAL.db_conn conn = new DAL.db_conn())
                        {
                            GlobalVar._dsStaticVare = new DataSet();
                            GlobalVar._dtStaticVare = db_products_func.get_product_list(active_status.not_active_too, conn.da);
                            GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                            GlobalVar._dsStaticVare.AcceptChanges();
                        }
                    }

                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    ((Component)_runWaitForm).Dispose();

                    DialogResult _retval = DialogResult.None;
                    // The search returns the chosen product text and reports OK or Cancel through
                    // _retval. Only OK with a non-empty result is written to the text box, and
                    // from there it reaches DefaultVareNr through the binding.
                    String _f5_name = F5_search.search_of_products("", ref _retval, this.Name);

                    if (_retval == System.Windows.Forms.DialogResult.OK)
                    {
                        if (_f5_name != "")
                        {
                            if (_f5_name != "")
                                tbDefaultVareNr.Text = _f5_name;
                        }
                    }
                }
            }
        }

    }
}
