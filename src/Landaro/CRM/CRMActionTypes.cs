/*
 * Lists the CRM action types in a grid on the "Liste" tab and edits the current one on the
 * "Generelt" tab. The Load handler calls GetData, which fetches the table through db_CRM_func,
 * wraps it in a new DataSet and BindingSource, and calls BindingForm, so that the grid and the
 * detail controls follow the same current row. Toolbar clicks are dispatched in
 * ultraToolbarsManager1_ToolClick. There, add and edit lock the grid and unlock the detail group
 * boxes, and save and cancel undo that and hand the row changes to DoInsertUpdateCancel. Delete
 * first checks whether the type is in use, and refresh reloads while keeping the sort order and
 * the active row. GetData replaces the DataSet and BindingSource on every load, so the bindings
 * must always be rebuilt after it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using SplashScreen;
using MenuToolLib;
using GlobalCacheAll;
using System.IO;

namespace Landaro.CRM
{
    public partial class CRMActionTypes : Form
    {
        /// <summary>
        /// Holds the table returned by the loader, replaced on each GetData. It is the only table
        /// in _dsCRMActionType, so Tables[0] and Tables["CRMActionTypes"] refer to the same rows.
        /// </summary>
        private DataTable _dtCRMActionType = new DataTable();
        private DataSet _dsCRMActionType = new DataSet();
        /// <summary>
        /// The grid and every bound detail control share this source. Its Current row is the one
        /// that save, cancel and delete act on.
        /// </summary>
        private BindingSource _bsCRMActionType = new BindingSource();
        /// <summary>
        /// Set by GetData and reset to null once the wait form is closed. If GetData throws, the
        /// field is still set, and the catch blocks in Load and refresh close that form.
        /// </summary>
        private CWaitFormSmall _runWaitForm;

        public CRMActionTypes()
        {
            // InitializeComponent must come first, because CreateTab fills ultraToolbarsManager1
            // and uses the form Name that the designer assigns.
            this.InitializeComponent();
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);
        }

        private void CRMActionTypes_Load(object sender, EventArgs e)
        {
            // With KeyPreview set, the form's KeyDown sees keys before the focused control does,
            // so the general shortcuts work from any field.
            KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Managed;
            try
            {
                // Starts on the first row. Any exception from the load ends in the catch below,
                // which closes the form.
                this.GetData(0);
            }
            catch (Exception fejl)
            {
                // A failed load reports on the wait form when one exists, closes and disposes it,
                // shows the message, then closes this form.
                if (_runWaitForm != null)
                {
                    _runWaitForm.settext1("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                    _runWaitForm = null;
                }
                MessageBox.Show("Fejl i load: " + fejl.Message);
                this.Close();
            }
        }

        /// <summary>
        /// Has no key handling of its own. It packs the form name and the key arguments into a
        /// shortcuts object and passes it to run_general_shortcuts.
        /// </summary>
        private void CRMActionTypes_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts s = new shortcuts();
            s.name = this.Name;
            s.keys_pressed = e;

            shortcuts.run_general_shortcuts(s);
        }

        #region GetData
        /// <summary>
        /// _rowPos is the grid row to activate after loading. It must be below the new row count
        /// whenever rows exist, otherwise Rows[_rowPos] throws into the caller's catch. For
        /// example, refresh with row 3 active calls GetData(3).
        /// </summary>
        private void GetData(int _rowPos)
        {
            using (Landaro.DAL.db_conn dbConn = new db_conn())
            {
                // The wait form is created inside the using block. It is closed only at the end of
                // this method, so if an exception is thrown it is left for the caller to close.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName,
                    "Version: " + Application.ProductVersion + " ... " +
                    ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæsning.. [ CRM Handlinstyper ]..", 500);

                // Detaches the grid before the DataSet and BindingSource are replaced. The grid
                // then never shows the old source, and the old bindings become stale, which is why
                // BindingForm rebinds everything.
                this.gridCRMActionType.DataSource = null;
                _dsCRMActionType = new DataSet();
                _bsCRMActionType = new BindingSource();

                _dtCRMActionType = Landaro.DAL.db_CRM_func.get_CRM_action_types(dbConn.da);
                _dsCRMActionType.Tables.Add(_dtCRMActionType);
                // AcceptChanges marks the freshly loaded rows Unchanged, so that only rows the
                // user adds or edits afterwards carry Added or Modified state into a save.
                _dsCRMActionType.AcceptChanges();

                _bsCRMActionType.DataSource = _dsCRMActionType;
                // The DataMember must equal the name of the loaded table, "CRMActionTypes", which
                // the toolbar code also uses to index the DataSet.
                _bsCRMActionType.DataMember = "CRMActionTypes";

                this.BindingForm();

                // Clears any earlier selection and active row so that only the requested row ends
                // up active and selected.
                this.gridCRMActionType.Selected.Rows.Clear();
                this.gridCRMActionType.ActiveRow = null;
                if (gridCRMActionType.Rows.Count > 0)
                {
                    this.gridCRMActionType.Rows[_rowPos].Activate();
                    this.gridCRMActionType.Rows[_rowPos].Selected = true;
                    try
                    {
                        // The edit tool is enabled only when there is a row to edit. A tool lookup
                        // that throws is logged instead of aborting the load.
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    }
                    catch (Exception fejl)
                    {
                        // The log key is the current time with "/" and spaces turned into "_" and
                        // ":" removed; for example, a time text of 13:45:10 becomes 134510.
                        Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")),
                            "CRMActionTypes.cs GetData (#EnabledTrue)", fejl, "");
                    }
                }
                else
                {
                    try
                    {
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    }
                    catch (Exception fejl)
                    {
                        Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")),
                            "CRMActionTypes.cs GetData (#EnabledFalse)", fejl, "");
                    }
                }
                // On success the wait form is closed and disposed, and the field is reset to null
                // so the error handlers skip it.
                this.gridCRMActionType.Focus();
                _runWaitForm.settext1("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                _runWaitForm = null;
            }
        }
        #endregion GetData

        #region Def. Local Functions
        /// <summary>
        /// GetData creates a new BindingSource on each load, so the old bindings in both group
        /// boxes are cleared first. WinForms throws if a second binding is added to a property that
        /// is already bound. ReadValue pushes the current row's values into each control at once.
        /// </summary>
        private void BindingForm()
        {
            ToolLib.DbFunctionsAll.ClearBindingInControl(this.gbCRMActionType);
            ToolLib.DbFunctionsAll.ClearBindingInControl(this.gbIcon);
            this.gridCRMActionType.DataBindings.Clear();
            this.tbActionTypeId.DataBindings.Add("Text", _bsCRMActionType, "Id").ReadValue();
            this.tbActionType.DataBindings.Add("Text", _bsCRMActionType, "Text").ReadValue();
            // Checked is bound with formatting enabled and is written back on validation. Setting
            // it also raises cbTypeDocYesNo_CheckedChanged, which updates the document-type combo.
            this.cbTypeDocYesNo.DataBindings.Add("Checked", _bsCRMActionType, "CreateDoc", true, DataSourceUpdateMode.OnValidation).ReadValue();
            this.pbTypeIcon.DataBindings.Add("Image", _bsCRMActionType, "ImagesIcon").ReadValue();

            // The grid binds to the BindingSource itself with an empty member, because the source
            // already points at the CRMActionTypes table.
            gridCRMActionType.SetDataBinding(_bsCRMActionType, "");
        }
        #endregion Def. Local Functions

        #region ToolClick
        /// <summary>
        /// The tool key is lower-cased before matching, so the key's case does not matter. Keys
        /// that are not listed fall through with no effect.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    // Company comes from GlobalVar.ActiveId, Text starts empty, CreateDoc starts
                    // false, and DocTypeId and ImagesIcon start as DBNull. Id is not set here.
                    DataRow drNew = _dsCRMActionType.Tables["CRMActionTypes"].NewRow();
                    drNew["Company"] = GlobalVar.ActiveId;
                    drNew["Text"] = "";
                    drNew["CreateDoc"] = false;
                    drNew["DocTypeId"] =DBNull.Value;
                    drNew["ImagesIcon"] = DBNull.Value;
                    _dsCRMActionType.Tables["CRMActionTypes"].Rows.Add(drNew);
                    // Activates the last grid row so that the BindingSource's Current, and with it
                    // the detail fields, move to the appended row.
                    this.gridCRMActionType.Rows[gridCRMActionType.Rows.Count - 1].Activate();
                    this.gridCRMActionType.Rows[gridCRMActionType.Rows.Count - 1].Selected = true;
                    this.gridCRMActionType.Refresh();

                    // Tabs[1] is the "Generelt" detail tab and Tabs[0] is the "Liste" grid tab.
                    if (this.tcCRMActionType.SelectedTab.Index != 1)
                    {
                        this.tcCRMActionType.SelectedTab = this.tcCRMActionType.Tabs[1];
                        this.tcCRMActionType.ActiveTab = this.tcCRMActionType.Tabs[1];
                    }

                    // In edit mode only save and cancel are enabled. A missing tool is silently
                    // ignored here.
                    try
                    {
                        this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                    }
                    catch
                    {
                    }
                    // The grid, the list tab and the navigator are disabled so the current row
                    // cannot change while a row is being edited. SetMemGroupEnable with "enable"
                    // opens the group box controls for input.
                    this.gridCRMActionType.Enabled = false;
                    this.tcCRMActionType.Tabs[0].Enabled = false;
                    this.gridNavigator1.Enabled = false;
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbCRMActionType, "enable");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbIcon, "enable");

                    // The Id stays read-only in edit mode as well.
                    this.tbActionTypeId.ReadOnly = true;

                    // Puts the caret at the start of the type text, ready for typing.
                    this.tbActionType.Focus();
                    this.tbActionType.Select(0, 0);
                    break;
                case "edit":
                    // Switches to the detail tab only when the list tab is showing.
                    if (this.tcCRMActionType.SelectedTab.Index == 0)
                    {
                        this.tcCRMActionType.SelectedTab = this.tcCRMActionType.Tabs[1];
                        this.tcCRMActionType.ActiveTab = this.tcCRMActionType.Tabs[1];
                    }
                    try
                    {
                        this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                    }
                    catch (Exception fejl)
                    {
                        Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")),
                            "CRMActionTypes.cs ultraToolbarsManager1_ToolClick (#edit)", fejl, "");
                    }
                    this.gridCRMActionType.Enabled = false;
                    this.tcCRMActionType.Tabs[0].Enabled = false;
                    this.gridNavigator1.Enabled = false;
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbCRMActionType, "enable");

                    this.tbActionTypeId.ReadOnly = true;

                    this.tbActionType.Focus();
                    this.tbActionType.Select(0, 0);
                    break;
                case "save":
                    Cursor.Current = Cursors.WaitCursor;

                    // Current is a DataRowView, and its Row is the DataRow being saved.
                    DataRowView _drCRMActionType = (System.Data.DataRowView)this._bsCRMActionType.Current;
                    DataRow _row = _drCRMActionType.Row;

                    int _indexDataSetRow = _dsCRMActionType.Tables["CRMActionTypes"].Rows.IndexOf(_row);
                    int _rowPositionGrid = _bsCRMActionType.Position;

                    // Persistence is delegated to DoInsertUpdateCancel, given the BindingSource,
                    // the DataSet, the table name and the key column "Id".
                    int _RowAffected = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsCRMActionType, _dsCRMActionType, "CRMActionTypes", 1,
                        true, "Id");

                    try
                    {
                        // Returns the toolbar to browse mode, the reverse of the add and edit
                        // state.
                        this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    }
                    catch (Exception fejl)
                    {
                        Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")),
                            "CRMActionTypes.cs ultraToolbarsManager1_ToolClick (#save)", fejl, "");
                    }
                    this.gridCRMActionType.Enabled = true;
                    this.tcCRMActionType.Tabs[0].Enabled = true;
                    this.gridNavigator1.Enabled = true;
                    // Called with an empty mode on leaving edit mode, as the counterpart of the
                    // "enable" call made on entering it.
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbCRMActionType, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbIcon, "");

                    this.gridCRMActionType.Refresh();
                    Cursor.Current = Cursors.Default;
                    break;
                case "cancel":
                    // Cancel goes through the same helper with "Cancel" and the same table and key
                    // arguments, then restores browse mode exactly as save does.
                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsCRMActionType, _dsCRMActionType, "CRMActionTypes", 1, true, "Id");
                    try
                    {
                        this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    }
                    catch (Exception fejl)
                    {
                        Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")),
                            "CRMActionTypes.cs ultraToolbarsManager1_ToolClick (#cancel)", fejl, "");
                    }
                    this.gridCRMActionType.Enabled = true;
                    this.tcCRMActionType.Tabs[0].Enabled = true;
                    this.gridNavigator1.Enabled = true;
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbCRMActionType, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbIcon, "");
                    this.gbCRMActionType.Refresh();
                    break;
                case "delete":
                    // Runs only with an active row and exactly one selected row. RowSelect click
                    // action and single row selection, set in InitializeLayout, make this the
                    // normal case after a click.
                    if (this.gridCRMActionType.ActiveRow != null && this.gridCRMActionType.Selected.Rows.Count == 1)
                    {
                        using (Landaro.DAL.db_conn dbConn = new db_conn())
                        {
                            DialogResult dlgRes = System.Windows.Forms.DialogResult.No;
                            dlgRes = MessageBox.Show("Vil du slette handlingstype ( " + gridCRMActionType.ActiveRow.Cells["Text"].Value + " ) ?",
                                " www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (dlgRes == System.Windows.Forms.DialogResult.Yes)
                            {
                                // A type that is still in use by an action is refused with a
                                // message. Its Id is read through the cell's string form with
                                // int.Parse.
                                if (!Landaro.DAL.db_CRM_func.is_action_type_used_in_action(int.Parse(gridCRMActionType.ActiveRow.Cells["Id"].Value.ToString()), dbConn.da))
                                {

                                    _drCRMActionType = (System.Data.DataRowView)this._bsCRMActionType.Current;
                                    _row = _drCRMActionType.Row;
                                    _indexDataSetRow = _dsCRMActionType.Tables["CRMActionTypes"].Rows.IndexOf(_row);
                                    // DoDelete gets the table, the row's index in it and the key
                                    // column. The row is removed locally only when DoDelete
                                    // returns 1.
                                    int _returnValue = ToolLib.DbFunctionsAll.DoDelete(_dsCRMActionType.Tables["CRMActionTypes"], _indexDataSetRow, "Id");
                                    if (_returnValue == 1)
                                    {
                                        // The previous row's index is taken before Delete, while
                                        // ActiveRow still points at the deleted row. For example,
                                        // deleting ListIndex 4 activates row 3, and deleting row 0
                                        // gives -1, so no row is activated.
                                        int _newIndex = gridCRMActionType.ActiveRow.ListIndex - 1;

                                        _dsCRMActionType.Tables["CRMActionTypes"].Rows[_indexDataSetRow].Delete();
                                        if (_newIndex >= 0)
                                        {
                                            this.gridCRMActionType.Rows[_newIndex].Activate();
                                            this.gridCRMActionType.Rows[_newIndex].Selected = true;
                                        }
                                        // AcceptChanges drops the deleted row from the table for
                                        // good, so a later save does not process it again.
                                        _dsCRMActionType.AcceptChanges();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Handlingstype kan ikke slettes! Den indgår i CRM Aktiviteter!", "www.vendor.example",
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                    }
                    break;
                case "refresh":
                    try
                    {
                        int _aktivcol = -1;
                        bool _sort = false;
                        // Rebinding in GetData rebuilds the grid layout, so any sort is copied
                        // into a separate layout first and applied again afterwards.
                        Infragistics.Win.UltraWinGrid.UltraGridLayout layout = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
                        if (this.gridCRMActionType.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                        {
                            _sort = true;
                            layout.CopyFrom(this.gridCRMActionType.DisplayLayout);
                        }
                        try
                        {
                            // With no active row this throws. The exception is logged and
                            // _aktivcol stays -1.
                            _aktivcol = this.gridCRMActionType.ActiveRow.Index;
                        }
                        catch (Exception fejl)
                        {
                            Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")),
                                "CRMActionTypes.cs ultraToolbarsManager1_ToolClick (#refresh)", fejl, "");
                        }
                        // For example, an active row at index 5 reloads with GetData(5), and no
                        // active row reloads with GetData(0).
                        this.GetData(_aktivcol > -1 ? _aktivcol : 0);
                        if (_sort)
                        {
                            foreach (UltraGridColumn column in layout.Bands[0].SortedColumns)
                            {
                                // Re-adds each sorted column by its key, with its descending flag
                                // and group-by flag.
                                this.gridCRMActionType.DisplayLayout.Bands[0].SortedColumns.Add(column.Key,
                                    column.SortIndicator == SortIndicator.Descending, column.IsGroupByColumn);
                            }
                            // Activates the saved index again once the sort has been restored.
                            if (_aktivcol > -1)
                            {
                                this.gridCRMActionType.Rows[_aktivcol].Activate();
                                this.gridCRMActionType.Rows[_aktivcol].Selected = true;
                            }
                        }
                        // Applies the sort settings now present on the band.
                        this.gridCRMActionType.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);

                    }
                    catch (Exception fejl)
                    {
                        // Closes a wait form that GetData left open when it threw. Unlike a failed
                        // first load, this form stays open.
                        if (_runWaitForm != null)
                        {
                            _runWaitForm.CloseWaitForm(1000);
                            _runWaitForm.Dispose();
                            _runWaitForm = null;
                        }
                        MessageBox.Show("Fejl i load: " + fejl.Message);
                    }
                    break;
                case "exitform":
                    this.Close();
                    break;
            }
        }
        #endregion ToolClick

        #region Grid
        /// <summary>
        /// Hides every column, then shows Id, an unbound Images column and Text. _VisIndex is
        /// raised before each one, giving them visible positions 1, 2 and 3. Each column is also
        /// assigned in turn to GridFilter.@default.
        /// </summary>
        private void gridCRMActionType_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int _VisIndex = 0;
            this.gridCRMActionType.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.gridCRMActionType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            // Every cell shows its full editor here. The Id column is then set back to plain text.
            this.gridCRMActionType.DisplayLayout.Override.CellDisplayStyle =
            Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;

            UltraGridBand _GridLayoutBand = e.Layout.Bands[0];
            //---------------------------------
            //Alle kolonner skjules
            //---------------------------------
            for (int i = 0; i <= _GridLayoutBand.Columns.Count - 1; i++)
            {
                _GridLayoutBand.Columns[i].Hidden = true;
                GridFilter.@default = _GridLayoutBand.Columns[i];
            }
            //---------------------------------
            #region Id
            _VisIndex++; //<-------------Vigtig skal hřjes ved hvert ny
            //---------------------------------
            //Sćt Setting pĺ Gridkolonne
            //---------------------------------
            _GridLayoutBand.Columns["Id"].Header.Caption = "Typeid";
            // Id is shown 60 pixels wide and right-aligned.
            _GridLayoutBand.Columns["Id"].Width = 60;
            _GridLayoutBand.Columns["Id"].Header.VisiblePosition = _VisIndex;
            _GridLayoutBand.Columns["Id"].Hidden = false;
            _GridLayoutBand.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _GridLayoutBand.Columns["Id"].CellDisplayStyle =
                Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            #endregion
            //------------------------------------
            //Ikon Picture
            //------------------------------------
            #region Reg Logo
            //------------------------------------
            //Tilfřj unbound kolonne
            //------------------------------------
            _VisIndex++; //<-------------Vigtig skal hřjes ved hvert ny
            // Images is not bound to the data. It is a Bitmap-typed image column that
            // gridCRMActionType_InitializeRow fills for each row from the ImagesIcon column.
            _GridLayoutBand.Columns.Add("Images");
            //------------------------------------
            //Sćt Setting pĺ banda
            //------------------------------------
            _GridLayoutBand.Columns["Images"].Style =
                Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            _GridLayoutBand.Columns["Images"].DataType =
                typeof(System.Drawing.Bitmap);
            _GridLayoutBand.Columns["Images"].Hidden = false;
            _GridLayoutBand.Columns["Images"].Header.Caption = "Ikon";
            _GridLayoutBand.Columns["Images"].Header.VisiblePosition = _VisIndex;
            _GridLayoutBand.Columns["Images"].Width = 50;
            _GridLayoutBand.Columns["Images"].CellAppearance.ImageHAlign =
                Infragistics.Win.HAlign.Center;
            // Image cells accept edit activation.
            _GridLayoutBand.Columns["Images"].CellActivation =
                Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            #endregion Reg Logo
            //------------------------------------
            #region Text
            _VisIndex++;                //<-------------Vigtig skal hřjes ved hvert ny
            //---------------------------------
            //Sćt Setting pĺ Gridkolonne
            //---------------------------------
            _GridLayoutBand.Columns["Text"].Header.Caption = "Typetekst";
            _GridLayoutBand.Columns["Text"].Width = 200;
            _GridLayoutBand.Columns["Text"].Header.VisiblePosition = _VisIndex;
            _GridLayoutBand.Columns["Text"].Hidden = false;
            _GridLayoutBand.Columns["Text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            //-------------------------------------

            #endregion Text
            //------------------------------------

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // RowSelect replaces the designer's CellSelect, so a click selects the whole row, as
            // the delete check on Selected.Rows needs.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // Called last, so these shared override settings are applied after the column settings
            // above.
            ultragrid.set_grid_override_settings(gridCRMActionType, true, true, true, false, null, null);
        }

        private void gridCRMActionType_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Double-clicking a row opens the detail tab. A row whose Index is -1 is ignored.
            if (this.gridCRMActionType.ActiveRow != null && this.gridCRMActionType.ActiveRow.Index != -1)
            {
                if (this.tcCRMActionType.SelectedTab.Index != 1)
                {
                    this.tcCRMActionType.SelectedTab = this.tcCRMActionType.Tabs[1];
                    this.tcCRMActionType.ActiveTab = this.tcCRMActionType.Tabs[1];
                }
            }
        }
        #endregion Grid

        #region Image

        private void buLoadPicLogo_Click(object sender, EventArgs e)
        {
            // The chosen file name is read into bytes by ReadFileIntoByte. A null result leaves
            // the picture unchanged.
            OpenFileDialog fileOpen = new OpenFileDialog();
            fileOpen.ShowDialog(this);
            string fn= fileOpen.FileName;
            byte[] _pic = ToolLib.StreamFunctions.ReadFileIntoByte(fn);

            if (_pic != null)
            {
                // The stream is left open after success, because an Image created by
                // Image.FromStream needs its stream for as long as the image exists.
                MemoryStream _ms = new MemoryStream(_pic);
                try
                {
                    // Bytes that are not a valid image make FromStream throw ArgumentException,
                    // which is reported without changing the picture. pbTypeIcon is the control
                    // bound to the ImagesIcon column.
                    Image _image = Image.FromStream(_ms);
                    this.pbTypeIcon.Image = _image;
                }
                catch (ArgumentException fejl)
                {
                    _ms.Dispose();
                    MessageBox.Show("Fejl i billede: " + fejl.Message);
                }
            }
        }

        private void buClearPicLogo_Click(object sender, EventArgs e)
        {
            // Clears the icon shown in the picture box bound to ImagesIcon.
            this.pbTypeIcon.Image = null;
        }

        private void gridCRMActionType_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Fills the unbound Images cell from the ImagesIcon column. It uses the row's
            // ListIndex as the row position in the DataSet's first table, so the two orders must
            // match.
            if (e.Row.Cells["ImagesIcon"].Value != null)
            {
                e.Row.Cells["Images"].Value = ToolLib.ToolCase.GetImagesFromDataTable(_dsCRMActionType.Tables[0], e.Row.ListIndex, "ImagesIcon");
            }
        }
        #endregion Image

        #region Others
        private void cbTypeDocYesNo_CheckedChanged(object sender, EventArgs e)
        {
            // The document-type combo is enabled only while CreateDoc is checked. Because the
            // check box is bound, the combo also follows each row as it is loaded.
            if (this.cbTypeDocYesNo.Checked)
            {
                this.cbDocumentType.Enabled = true;
            }
            else if (!this.cbTypeDocYesNo.Checked)
            {
                this.cbDocumentType.Enabled = false;
            }
        }
        #endregion Others
    }
}
