/*
 * Shows job titles from Landaro.DAL.db_addresses_func.get_all_job_title in an UltraGrid and in two
 * text boxes on a detail tab, all bound to one BindingSource over a DataSet that holds a table
 * named job_title. Load and the refresh tool call GetData, which rebuilds the DataSet and
 * BindingSource and then calls BindingForm to rebind the grid and the boxes; binding the grid runs
 * InitializeLayout, which leaves only the id and job_title columns visible. Add and edit disable
 * add, edit and refresh, enable save and cancel, and lock the grid, list tab and navigator. Save
 * and cancel both go through ToolLib.DbFunctionsAll.DoInsertUpdateCancel, then re-enable add and
 * refresh and unlock the controls. The small wait form is held in a field so the catch blocks in
 * Load and refresh can close it when GetData throws.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Landaro.Utilities;

namespace Landaro.CRM
{
    /// <summary>
    /// Maintenance form for job titles: a grid list on one tab, the fields of the current row on a
    /// detail tab, and a toolbar that switches between browsing and editing.
    /// </summary>
    public class CRM_job_title : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created at the top of GetData and set back to null at its end, so it is non-null only
        /// while a load runs or after one has thrown before finishing.
        /// </summary>
        private SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Tools are looked up by the keys "add", "edit", "save", "cancel" and "refresh"; each
        /// group of lookups sits in a try block, so the rest of a state change still runs if one
        /// lookup throws.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMActivityType_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMActivityType_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMActivityType_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMActivityType_Toolbars_Dock_Area_Right;

        private Infragistics.Win.Misc.UltraPanel CRM_job_title_Fill_Panel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcCRM_job_title;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        /// <summary>
        /// Holds the two detail boxes; SetMemGroupEnable on this box switches them between browsing
        /// and editing, and BindingForm clears the bindings of its child controls.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox gbCRMActivityType;
        /// <summary>
        /// Bound to the job_title column of the current BindingSource row.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbActivityType;
        /// <summary>
        /// Bound to the id column; add and edit set ReadOnly on it again after enabling the group
        /// box.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbActivityTypeId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        /// <summary>
        /// Bound to the BindingSource with an empty data member, so it lists the rows of the
        /// job_title table; moving its active row moves the record shown in the detail boxes.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridCRM_job_title;
        /// <summary>
        /// The designer points it at gridCRM_job_title with job_title as its title column; it is
        /// disabled while a row is being edited.
        /// </summary>
        private Landaro.Functions.GridNavigator gridNavigator1;


        /// <summary>
        /// The table, DataSet and BindingSource are shared by GetData, BindingForm and the toolbar
        /// handler; GetData replaces all three on each load, so these first instances only exist
        /// until the first load.
        /// </summary>
        private DataTable _dtCRM_job_title = new DataTable();
        private DataSet _dsCRM_job_title = new DataSet();
        private BindingSource _bsCRM_job_title = new BindingSource();
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The toolbar tab is built after InitializeComponent, because ultraToolbarsManager1 is
        /// created there. It is keyed by the form Name, and the language prefix is forced to "GB"
        /// first.
        /// </summary>
        public CRM_job_title()
        {
            // Must run first, since the lines below use ultraToolbarsManager1 and Name, both set
            // up by the designer code.
            InitializeComponent();
            // Both the menu path and the language prefix are set before CreateTab runs.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(Name, ultraToolbarsManager1);
        }

        /// <summary>
        /// Loads the list with row 0 active; if the load throws, the wait form is closed and the
        /// form closes itself.
        /// </summary>
        private void CRM_job_title_Load(object sender, EventArgs e)
        {
            // Lets the form see key presses before its child controls, so the general shortcuts in
            // KeyDown also work while a control has focus.
            KeyPreview = true;
            // A static Infragistics setting, set here rather than on a control of this form.
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Blue;

            try
            {
                // Row 0 is only activated when the table has rows; an empty table leaves no row
                // active.
                GetData(0);
            }
            catch (Exception ex)
            {
                // Here the wait form is still open only when GetData threw after showing it, so
                // this repeats the cleanup that GetData would have done at its end.
                if (_runWaitForm != null)
                {
                    _runWaitForm.settext1("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                    _runWaitForm = null;
                }
                MessageBox.Show("Fejl i load: " + ex.Message);
                // The form closes rather than staying open with a partial or empty list.
                this.Close();
            }
        }

        /// <summary>
        /// Hands every key press to the shared shortcut handler, together with the form name.
        /// </summary>
        private void CRM_job_title_KeyDown(object sender, KeyEventArgs e)
        {
            // A new shortcuts object is built for each key press and carries the form name and the
            // raw key arguments.
            shortcuts toolshortcuts = new shortcuts();
            toolshortcuts.name = Name;
            toolshortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(toolshortcuts);        
        }

        /// <summary>
        /// Rebuilds the DataSet, BindingSource and bindings from scratch on every call, so nothing
        /// from an earlier load or an unsaved edit survives. _rowPos is a grid row index and must
        /// be below the row count when rows exist; with no rows it is ignored and editing is
        /// switched off.
        /// </summary>
        private void GetData(int _rowPos)
        {
            // The connection is disposed when GetData leaves, whether it returns or throws; only
            // its da member is passed to the loader.
            using (Landaro.DAL.db_conn _dbConn = new Landaro.DAL.db_conn())
            {
                // A new wait form is created on every call and stored in the field, so the
                // callers' catch blocks can reach it.
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæsning.. [ CRM Jobbeskrivelser ]..", 500);
                // Detach the grid first so it does not keep showing the old table while the new
                // one is bound.
                gridCRM_job_title.DataSource = null;
                _dsCRM_job_title = new DataSet();
                _bsCRM_job_title = new BindingSource();
                // The loader's table replaces the field, so the table from the previous load is no
                // longer referenced here.
                _dtCRM_job_title = Landaro.DAL.db_addresses_func.get_all_job_title(_dbConn.da);
                _dsCRM_job_title.Tables.Add(_dtCRM_job_title);
                // Marks the freshly loaded rows as unchanged, so a later save or cancel sees only
                // what the user changed.
                _dsCRM_job_title.AcceptChanges();
                _bsCRM_job_title.DataSource = _dsCRM_job_title;
                // The bound member is the table name "job_title", so the table returned by the
                // loader must carry that name; the add and save code look it up by the same name.
                _bsCRM_job_title.DataMember = "job_title";
                // Must come after DataMember is set, since the controls bind to the new
                // BindingSource.
                BindingForm();
                // The old selection and active row are cleared before one row is chosen, so that
                // chosen row is left as the only selection.
                gridCRM_job_title.Selected.Rows.Clear();
                gridCRM_job_title.ActiveRow = null;
                // Example: with three rows, refresh passing 2 activates and selects the third grid
                // row; a load that returns no rows skips this and disables edit.
                if (gridCRM_job_title.Rows.Count > 0)
                {
                    gridCRM_job_title.Rows[_rowPos].Activate();
                    gridCRM_job_title.Rows[_rowPos].Selected = true;

                    try
                    {
                        // Edit is only offered when there is a row to edit.
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        // The timestamp is DateTime.Now in the current culture's format, with
                        // slashes and spaces turned into underscores and colons removed.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRM_job_title.cs GetData (#EnabledTrue)", ex, "");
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
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRM_job_title.cs GetData (#EnabledFalse)", ex, "");
                    }
                }

                // Focus is put on the grid so keyboard navigation starts in the list.
                gridCRM_job_title.Focus();

                // The wait form is opened at the top of this method and closed here; the catch in
                // Load closes it when loading throws.
                _runWaitForm.settext1("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                _runWaitForm = null;
            }
        }

        /// <summary>
        /// Old bindings are cleared first, because GetData passes a new BindingSource each time,
        /// and adding a second Text binding to the same box would throw.
        /// </summary>
        private void BindingForm()
        {
            // The grid is not inside the group box, so its bindings are cleared separately on the
            // next line.
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbCRMActivityType);
            gridCRM_job_title.DataBindings.Clear();

            // The empty member binds the grid to the BindingSource's own list, the job_title
            // table; binding raises InitializeLayout.
            gridCRM_job_title.SetDataBinding(_bsCRM_job_title, "");
            // Both boxes follow the BindingSource's current row, which changes as the grid's
            // active row changes.
            this.tbActivityTypeId.DataBindings.Add("Text", this._bsCRM_job_title, "id");
            this.tbActivityType.DataBindings.Add("Text", this._bsCRM_job_title, "job_title");

            
        }

        /// <summary>
        /// Every column is hidden first, and only id and job_title are shown again, at positions 1
        /// and 2. Any other column the loader returns stays hidden.
        /// </summary>
        private void gridCRM_job_title_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Counts visible columns so each shown column gets the next header position, 1 then 2.
            int _pos = 0;
            gridCRM_job_title.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridCRM_job_title.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            // Band-wide full editing; the id column overrides it with PlainText below.
            gridCRM_job_title.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            // Each column is hidden and passed to GridFilter.@default before the two wanted
            // columns are shown again.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            _pos = _pos + 1;
            // The id and job_title columns are looked up by key, so both must exist in the loaded
            // table.
            band.Columns["id"].Header.Caption = "Typeid";
            band.Columns["id"].Width = 60;
            band.Columns["id"].Header.VisiblePosition = _pos;
            band.Columns["id"].Hidden = false;
            band.Columns["id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // PlainText keeps the id from being edited in the grid, even though the band allows
            // full editing.
            band.Columns["id"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            // _pos is now 2, so job_title comes right after id.
            _pos = _pos + 1;
            band.Columns["job_title"].Header.Caption = "jobbeskrivelse";
            band.Columns["job_title"].Width = 200;
            band.Columns["job_title"].Header.VisiblePosition = _pos;
            band.Columns["job_title"].Hidden = false;
            band.Columns["job_title"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Ultragrid override - generelt i Filter
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // A click selects the whole row, which takes priority over the EditAndSelectText set
            // in the designer.
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            // Runs after the settings above, so any of the same settings it sets take the place of
            // the ones set here.
            Functions.ultragrid.set_grid_override_settings(gridCRM_job_title, _AllowAddNew: true, _AllowDelete: true, _AllowUpdate: true, _Filter: false, _AutoFit: null, _CellClickAction: null);
        }

        /// <summary>
        /// The tool key is compared in lower case; keys not listed here fall through and do
        /// nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                // The new row takes the active company from GlobalVar.ActiveId and an empty title.
                // It is added to the table without saving; only save or cancel ends this state.
                case "add":
                    // NewRow takes the table's columns, so the table must have a Company column
                    // for the next line.
                    DataRow _newRow = _dsCRM_job_title.Tables["job_title"].NewRow();
                    _newRow["Company"] = GlobalVar.ActiveId;
                    _newRow["job_title"] = "";
                    // The row is only added to the in-memory table; nothing is written until save
                    // calls DoInsertUpdateCancel.
                    _dsCRM_job_title.Tables["job_title"].Rows.Add(_newRow);
                    
                    // The row just added is taken to be the last grid row.
                    gridCRM_job_title.Rows[gridCRM_job_title.Rows.Count - 1].Activate();
                    gridCRM_job_title.Rows[gridCRM_job_title.Rows.Count - 1].Selected = true;
                    gridCRM_job_title.Refresh();

                    // Tab 0 is the "Liste" grid and tab 1 is the "Generelt" detail page.
                    if (tcCRM_job_title.SelectedTab.Index != 1)
                    {
                        // Both SelectedTab and ActiveTab are set so the detail tab is shown and
                        // active.
                        tcCRM_job_title.SelectedTab = tcCRM_job_title.Tabs[1];
                        tcCRM_job_title.ActiveTab = tcCRM_job_title.Tabs[1];
                    }

                    try
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                    }
                    catch
                    {
                    }

                    // The grid, the list tab and the navigator are locked while editing, so the
                    // current row of the BindingSource cannot move away from the row in edit. Save
                    // and cancel unlock them again.
                    gridCRM_job_title.Enabled = false;
                    tcCRM_job_title.Tabs[0].Enabled = false;
                    gridNavigator1.Enabled = false;
                    // Called with "enable" when editing starts and with an empty string when save
                    // or cancel ends it.
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbCRMActivityType, "enable");
                    // Set after the group box is enabled, so the id box stays read-only whatever
                    // the enable call did to its child controls.
                    tbActivityTypeId.ReadOnly = true;

                    // The caret goes to the start of the title box with no text selected.
                    tbActivityType.Focus();
                    tbActivityType.Select(0, 0);
                    break;

                // Same locked editing state as add, but on the row that is already current.
                case "edit":
                    // Only tab 0 is tested here; with two tabs this matches the != 1 test used in
                    // add.
                    if (tcCRM_job_title.SelectedTab.Index == 0)
                    {
                        tcCRM_job_title.SelectedTab = tcCRM_job_title.Tabs[1];
                        tcCRM_job_title.ActiveTab = tcCRM_job_title.Tabs[1];
                    }

                    try
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                    }
                    catch(Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRM_job_title.cs ultraToolbarsManager1_ToolClick (#edit)", ex, "");
                    }

                    gridCRM_job_title.Enabled = false;
                    tcCRM_job_title.Tabs[0].Enabled = false;
                    gridNavigator1.Enabled = false;
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbCRMActivityType, "enable");
                    tbActivityTypeId.ReadOnly = true;

                    tbActivityType.Focus();
                    tbActivityType.Select(0, 0);
                    break;

                case "save":
                    // Reset to the default cursor once the save and the unlocking are done.
                    Cursor.Current = Cursors.WaitCursor;
                    // The current row, its table index and its binding position are read before
                    // the save call, which may change them.
                    DataRow _curRow = ((DataRowView)_bsCRM_job_title.Current).Row;
                    Int32 _curPos = (Int32)_dsCRM_job_title.Tables["job_title"].Rows.IndexOf(_curRow);
                    Int32 _bsPos = _bsCRM_job_title.Position;
                    // Save and cancel call the same helper with the same table name and "Id" key
                    // column; only the first argument differs.
                    Int32 _newId = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsCRM_job_title, _dsCRM_job_title, "job_title", 1, true, "Id");

                    try
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRM_job_title.cs ultraToolbarsManager1_ToolClick (#save)", ex, "");
                    }

                    // Mirror of the locking done in add and edit, so browsing can move the current
                    // row again.
                    gridCRM_job_title.Enabled = true;
                    tcCRM_job_title.Tabs[0].Enabled = true;
                    gridNavigator1.Enabled = true;
                    // The empty string returns the group box to its browsing state.
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbCRMActivityType, "");

                    // Redraws the grid so it shows the values after the save call.
                    gridCRM_job_title.Refresh();
                    Cursor.Current = Cursors.Default;
                    break;

                case "cancel":
                    // The cancel call restores the edited or added row, then the toolbar and the
                    // controls return to browsing mode.
                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsCRM_job_title, _dsCRM_job_title, "job_title", 1, true, "Id");

                    try
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        // Example: if the table is empty after the cancel call, Count is 0 and
                        // edit stays disabled, as after loading an empty table.
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = _bsCRM_job_title.Count > 0;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRM_job_title.cs ultraToolbarsManager1_ToolClick (#cancel)", ex, "");
                    }

                    gridCRM_job_title.Enabled = true;
                    tcCRM_job_title.Tabs[0].Enabled = true;
                    gridNavigator1.Enabled = true;
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbCRMActivityType, "");

                    // Repaints the detail boxes so they show the values after the cancel call.
                    gbCRMActivityType.Refresh();
                    break;

                case "delete":
                    break;

                // Rebinding in GetData drops the user's sort, so the sorted columns are copied out
                // first and put back after the reload. The layout is copied only when something is
                // sorted.
                case "refresh":
                    try
                    {
                        // -1 marks that no active row index was read.
                        Int32 _editRow = -1;
                        var _togrid_DisplayLayout = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
                        Boolean _synsGrid = false;
                        // An empty layout is created either way, but filled only when band 0 has
                        // sorted columns.
                        if (gridCRM_job_title.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                        {
                            _synsGrid = true;
                            _togrid_DisplayLayout.CopyFrom(gridCRM_job_title.DisplayLayout);
                        }

                        // ActiveRow is null when no row is active; the row index then stays -1 and
                        // the reload falls back to row 0.
                        try
                        {
                            _editRow = gridCRM_job_title.ActiveRow.Index;
                        }
                        catch(Exception ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRM_job_title.cs ultraToolbarsManager1_ToolClick (#refresh)", ex, "");
                        }

                        // Example: with the fifth row active, _editRow is 4 and GetData(4)
                        // reselects that position; with no active row GetData(0) is used.
                        GetData(_editRow > -1 ? _editRow : 0);

                        if (_synsGrid)
                        {
                            // Each column is added back with its descending flag and group-by
                            // state, in the order it was sorted before.
                            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn _col in _togrid_DisplayLayout.Bands[0].SortedColumns)
                            {
                                // Columns are matched by key, so each sorted column must still
                                // exist after the reload.
                                gridCRM_job_title.DisplayLayout.Bands[0].SortedColumns.Add(_col.Key, _col.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending, _col.IsGroupByColumn);
                            }

                            // Reselect the row by its old index after sorting is restored. The
                            // index is a position in the grid, not a job title id, so it may land
                            // on another row if the list changed.
                            if (_editRow > -1)
                            {

                                // The row is chosen again here because restoring the sort can
                                // reorder the rows that GetData selected by the same index.
                                gridCRM_job_title.Rows[_editRow].Activate();
                                gridCRM_job_title.Rows[_editRow].Selected = true;
                            }
                        }

                        // Runs whether or not a sort was restored.
                        gridCRM_job_title.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                        
                    }
                    catch(Exception ex)
                    {
                        // Unlike Load, a failed refresh closes only the wait form and shows the
                        // error; this form stays open.
                        if (_runWaitForm != null)
                        {
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            _runWaitForm = null;
                        }
                        MessageBox.Show("Fejl i load: " + ex.Message);                        
                    }
                    break;

                case "exitform":
                    // Closes the form whatever edit state it is in; no save or cancel is run
                    // first.
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// A double click on a real row (index not -1) opens the detail tab for that row.
        /// </summary>
        private void gridCRM_job_title_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // The null check comes first, so the index is only read when a row is active.
            if (gridCRM_job_title.ActiveRow != null && gridCRM_job_title.ActiveRow.Index != -1)
            {
                if (tcCRM_job_title.SelectedTab.Index != 1)
                {
                    tcCRM_job_title.SelectedTab = tcCRM_job_title.Tabs[1];
                    tcCRM_job_title.ActiveTab = tcCRM_job_title.Tabs[1];
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the toolbar manager, which the designer code creates with this
            // container.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the form and its child controls as well.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CRMActivityType_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMActivityType_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMActivityType_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMActivityType_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.CRM_job_title_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcCRM_job_title = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbCRMActivityType = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbActivityType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbActivityTypeId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridCRM_job_title = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gridNavigator1 = new Landaro.Functions.GridNavigator();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.CRM_job_title_Fill_Panel.ClientArea.SuspendLayout();
            this.CRM_job_title_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcCRM_job_title)).BeginInit();
            this.tcCRM_job_title.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbCRMActivityType)).BeginInit();
            this.gbCRMActivityType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbActivityType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActivityTypeId)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCRM_job_title)).BeginInit();
            this.SuspendLayout();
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
            // _CRMActivityType_Toolbars_Dock_Area_Top
            // 
            this._CRMActivityType_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActivityType_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActivityType_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CRMActivityType_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActivityType_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CRMActivityType_Toolbars_Dock_Area_Top.Name = "_CRMActivityType_Toolbars_Dock_Area_Top";
            this._CRMActivityType_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(530, 55);
            this._CRMActivityType_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMActivityType_Toolbars_Dock_Area_Bottom
            // 
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 492);
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.Name = "_CRMActivityType_Toolbars_Dock_Area_Bottom";
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(530, 8);
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMActivityType_Toolbars_Dock_Area_Left
            // 
            this._CRMActivityType_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActivityType_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActivityType_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CRMActivityType_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActivityType_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._CRMActivityType_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._CRMActivityType_Toolbars_Dock_Area_Left.Name = "_CRMActivityType_Toolbars_Dock_Area_Left";
            this._CRMActivityType_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 437);
            this._CRMActivityType_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMActivityType_Toolbars_Dock_Area_Right
            // 
            this._CRMActivityType_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActivityType_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActivityType_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CRMActivityType_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActivityType_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._CRMActivityType_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(522, 55);
            this._CRMActivityType_Toolbars_Dock_Area_Right.Name = "_CRMActivityType_Toolbars_Dock_Area_Right";
            this._CRMActivityType_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 437);
            this._CRMActivityType_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // CRM_job_title_Fill_Panel
            // 
            // 
            // CRM_job_title_Fill_Panel.ClientArea
            // 
            this.CRM_job_title_Fill_Panel.ClientArea.Controls.Add(this.tcCRM_job_title);
            this.CRM_job_title_Fill_Panel.ClientArea.Controls.Add(this.gridNavigator1);
            this.CRM_job_title_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CRM_job_title_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CRM_job_title_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.CRM_job_title_Fill_Panel.Name = "CRM_job_title_Fill_Panel";
            this.CRM_job_title_Fill_Panel.Size = new System.Drawing.Size(514, 437);
            this.CRM_job_title_Fill_Panel.TabIndex = 8;
            // 
            // tcCRM_job_title
            // 
            this.tcCRM_job_title.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcCRM_job_title.Controls.Add(this.ultraTabPageControl4);
            this.tcCRM_job_title.Controls.Add(this.ultraTabPageControl6);
            this.tcCRM_job_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcCRM_job_title.Location = new System.Drawing.Point(0, 0);
            this.tcCRM_job_title.Name = "tcCRM_job_title";
            this.tcCRM_job_title.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcCRM_job_title.Size = new System.Drawing.Size(514, 405);
            this.tcCRM_job_title.TabIndex = 18;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "Generelt";
            this.tcCRM_job_title.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab5});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(510, 379);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gbCRMActivityType);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(434, 307);
            // 
            // gbCRMActivityType
            // 
            this.gbCRMActivityType.Controls.Add(this.tbActivityType);
            this.gbCRMActivityType.Controls.Add(this.tbActivityTypeId);
            this.gbCRMActivityType.Controls.Add(this.label1);
            this.gbCRMActivityType.Controls.Add(this.label2);
            this.gbCRMActivityType.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance5.FontData.SizeInPoints = 10F;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbCRMActivityType.HeaderAppearance = appearance5;
            this.gbCRMActivityType.Location = new System.Drawing.Point(0, 0);
            this.gbCRMActivityType.Name = "gbCRMActivityType";
            this.gbCRMActivityType.Size = new System.Drawing.Size(434, 307);
            this.gbCRMActivityType.TabIndex = 558;
            this.gbCRMActivityType.Text = "Stamdata";
            // 
            // tbActivityType
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.tbActivityType.Appearance = appearance1;
            this.tbActivityType.BackColor = System.Drawing.Color.White;
            this.tbActivityType.Location = new System.Drawing.Point(113, 52);
            this.tbActivityType.Name = "tbActivityType";
            this.tbActivityType.ReadOnly = true;
            this.tbActivityType.Size = new System.Drawing.Size(299, 21);
            this.tbActivityType.TabIndex = 37;
            // 
            // tbActivityTypeId
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.tbActivityTypeId.Appearance = appearance2;
            this.tbActivityTypeId.BackColor = System.Drawing.Color.White;
            this.tbActivityTypeId.Location = new System.Drawing.Point(113, 25);
            this.tbActivityTypeId.Name = "tbActivityTypeId";
            this.tbActivityTypeId.ReadOnly = true;
            this.tbActivityTypeId.Size = new System.Drawing.Size(99, 21);
            this.tbActivityTypeId.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = " ";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Id";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Aktivitetstype";
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gridCRM_job_title);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(510, 379);
            // 
            // gridCRM_job_title
            // 
            this.gridCRM_job_title.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridCRM_job_title.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridCRM_job_title.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridCRM_job_title.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridCRM_job_title.DisplayLayout.GroupByBox.Hidden = true;
            this.gridCRM_job_title.DisplayLayout.MaxColScrollRegions = 1;
            this.gridCRM_job_title.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridCRM_job_title.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.gridCRM_job_title.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
            this.gridCRM_job_title.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridCRM_job_title.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridCRM_job_title.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridCRM_job_title.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridCRM_job_title.DisplayLayout.Override.CellPadding = 0;
            this.gridCRM_job_title.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.gridCRM_job_title.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridCRM_job_title.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridCRM_job_title.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridCRM_job_title.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridCRM_job_title.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridCRM_job_title.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridCRM_job_title.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridCRM_job_title.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridCRM_job_title.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridCRM_job_title.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridCRM_job_title.DisplayLayout.UseFixedHeaders = true;
            this.gridCRM_job_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCRM_job_title.Location = new System.Drawing.Point(0, 0);
            this.gridCRM_job_title.Name = "gridCRM_job_title";
            this.gridCRM_job_title.Size = new System.Drawing.Size(510, 379);
            this.gridCRM_job_title.TabIndex = 6;
            this.gridCRM_job_title.Text = "ultraGrid1";
            this.gridCRM_job_title.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridCRM_job_title_InitializeLayout);
            this.gridCRM_job_title.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridCRM_job_title_DoubleClickRow);
            // 
            // gridNavigator1
            // 
            this.gridNavigator1._TitleColumnName = "job_title";
            this.gridNavigator1._Ultragrid = this.gridCRM_job_title;
            this.gridNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridNavigator1.Location = new System.Drawing.Point(0, 405);
            this.gridNavigator1.Name = "gridNavigator1";
            this.gridNavigator1.Size = new System.Drawing.Size(514, 32);
            this.gridNavigator1.TabIndex = 17;
            // 
            // CRM_job_title
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 500);
            this.Controls.Add(this.CRM_job_title_Fill_Panel);
            this.Controls.Add(this._CRMActivityType_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CRMActivityType_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CRMActivityType_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._CRMActivityType_Toolbars_Dock_Area_Top);
            this.Name = "CRM_job_title";
            this.Text = "CRM_job_title";
            this.Load += new System.EventHandler(this.CRM_job_title_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CRM_job_title_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.CRM_job_title_Fill_Panel.ClientArea.ResumeLayout(false);
            this.CRM_job_title_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcCRM_job_title)).EndInit();
            this.tcCRM_job_title.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbCRMActivityType)).EndInit();
            this.gbCRMActivityType.ResumeLayout(false);
            this.gbCRMActivityType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbActivityType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActivityTypeId)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCRM_job_title)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
