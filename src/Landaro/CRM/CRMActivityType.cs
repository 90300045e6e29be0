/*
 * Shows a company's CRM activity types in an Infragistics grid and edits one row at a time in two
 * text boxes, which are bound to the same BindingSource as the grid. GetData loads the table into
 * a fresh DataSet and BindingSource, and BindingForm rebinds the grid and the text boxes to it;
 * the grid's layout handler then shows only the Id and TypeText columns. The toolbar handler moves
 * the form between browse mode and edit mode, and hands save and cancel to
 * DbFunctionsAll.DoInsertUpdateCancel. Refresh reloads through GetData and then puts back the
 * active row and any sort columns it recorded first. _runWaitForm is shared between GetData and
 * the error handlers, which close it when a load fails partway.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ToolLib;
using MenuToolLib;
using GlobalCacheAll;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Landaro.DAL;

namespace Landaro.CRM
{
    public partial class CRMActivityType : Form
    {
        /// <summary>
        /// GetData creates this at its start and disposes it and sets it to null at its end. It is
        /// still non-null afterwards only when GetData threw partway, and that is the case the load
        /// and refresh error handlers check for.
        /// </summary>
        private SplashScreen.CWaitFormSmall _runWaitForm;
        /// <summary>
        /// The loaded table, the DataSet holding it and the BindingSource over that DataSet.
        /// GetData replaces all three on every call, so the grid and text boxes must be rebound
        /// each time, which BindingForm does.
        /// </summary>
        private DataTable _dtCRMActivityType = new DataTable();
        private DataSet _dsCRMActivityType = new DataSet();
        private BindingSource _bsCRMActivityType = new BindingSource();
        public CRMActivityType()
        {
            InitializeComponent();
            // Copies the application path from the shared GlobalCache singleton into the menu
            // cache before CreateTab runs below.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // Sets the language prefix on the process-wide GlobalCache instance, so every other
            // reader of that instance sees the same value.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            // Builds the toolbar tabs into ultraToolbarsManager1, keyed by this form's Name.
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }
        private void CRMActivityType_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown fires before the focused control handles the
            // key, so CRMActivityType_KeyDown gets shortcuts wherever the focus is.
            this.KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;
            try
            {
                // The first load activates row 0. When the table is empty, GetData skips row
                // activation and disables edit instead.
                this.GetData(0);
            }
            catch (Exception ex)
            {
                // On a load failure the wait form, when one exists, is closed and disposed before
                // the message box, and then the form closes.
                if (this._runWaitForm != null)
                {
                    this._runWaitForm.settext1("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                    this._runWaitForm.CloseWaitForm(1000);
                    this._runWaitForm.Dispose();
                    this._runWaitForm = null;
                }
                MessageBox.Show("Fejl i load: " + ex.Message);
                // The form closes after the message, so it does not stay open with a grid that is
                // unbound or only partly bound.
                this.Close();
            }
        }
        private void CRMActivityType_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key press builds a new shortcuts object holding this form's Name and the key
            // arguments, and passes it to run_general_shortcuts.
            shortcuts shortcuts = new shortcuts();
            shortcuts.name = this.Name;
            shortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(shortcuts);
        }
        /// <summary>
        /// Reloads everything and activates row _rowPos. If the table has rows, _rowPos must be
        /// below the row count, because Rows[_rowPos] is indexed directly; for example, with 3 rows
        /// a value of 4 throws, and the caller's catch handles it.
        /// </summary>
        private void GetData(int _rowPos)
        {
            // The connection is disposed when the block ends, even if an exception is thrown; only
            // its data adapter (conn.da) is passed to the query.
            using (db_conn conn = new db_conn())
            {
                // The wait form is shown before the query runs. If anything below throws, it is
                // left open and non-null for the caller's catch to close.
                this._runWaitForm = new SplashScreen.CWaitFormSmall();
                this._runWaitForm.Show();
                this._runWaitForm.Apptext(Application.ProductName, string.Concat("Version: ",
                    Application.ProductVersion, " ... ", MyAssemblyInfo.Copyright), 100);
                this._runWaitForm.settext1("Indlæsning.. [ CRM Aktivitetstyper ]..", 500);
                // The grid is detached from the old DataSet before the new DataSet and
                // BindingSource are built.
                this.gridCRMActivityType.DataSource = null;
                this._dsCRMActivityType = new DataSet();
                this._bsCRMActivityType = new BindingSource();
                this._dtCRMActivityType = db_CRM_func.get_CRM_activity_type(conn.da);
                this._dsCRMActivityType.Tables.Add(this._dtCRMActivityType);
                // AcceptChanges marks every loaded row Unchanged, so only rows added or edited
                // afterwards show as pending changes to the save and cancel calls.
                this._dsCRMActivityType.AcceptChanges();
                this._bsCRMActivityType.DataSource = this._dsCRMActivityType;
                // DataMember and the add and save cases all look up the table by the name
                // CRMActivityType, so the table that get_CRM_activity_type returns must carry that
                // name.
                this._bsCRMActivityType.DataMember = "CRMActivityType";
                this.BindingForm();
                // Clearing the selection and the active row first means that, afterwards, only row
                // _rowPos is active and selected.
                this.gridCRMActivityType.Selected.Rows.Clear();
                this.gridCRMActivityType.ActiveRow = null;
                // Edit is enabled only when there is a row to edit. A missing "edit" tool key
                // throws inside the try, and the error is logged instead of aborting the load.
                if (this.gridCRMActivityType.Rows.Count > 0)
                {
                    this.gridCRMActivityType.Rows[_rowPos].Activate();
                    this.gridCRMActivityType.Rows[_rowPos].Selected = true;
                    try
                    {
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    }
                    catch (Exception e)
                    {
                        // The timestamp argument is DateTime.Now as text, with slashes and spaces
                        // turned into underscores and colons removed.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivityType.cs GetData (#EnabledTrue)", e, "");
                    }
                }
                else
                {
                    try
                    {
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    }
                    catch (Exception e)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivityType.cs GetData (#EnabledFalse)", e, "");
                    }
                }
                this.gridCRMActivityType.Focus();
                this._runWaitForm.settext1("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();
                this._runWaitForm = null;
            }
        }
        private void BindingForm()
        {
            // Existing bindings are cleared first, because WinForms throws when a second binding
            // to the same Text property is added on a later reload.
            DbFunctionsAll.ClearBindingInControl(this.gbCRMActivityType);
            this.gridCRMActivityType.DataBindings.Clear();
            // The grid and both text boxes share one BindingSource. Moving the grid row moves
            // Current, and the text boxes then show that row's Id and TypeText.
            this.gridCRMActivityType.SetDataBinding(this._bsCRMActivityType, "");
            this.tbActivityTypeId.DataBindings.Add("Text", this._bsCRMActivityType, "Id");
            this.tbActivityType.DataBindings.Add("Text", this._bsCRMActivityType, "TypeText");
        }
        private void gridCRMActivityType_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // count sets the visible positions: Id is placed at 1 and TypeText at 2.
            int count = 0;
            this.gridCRMActivityType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridCRMActivityType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.gridCRMActivityType.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            // Every column is hidden and given the default GridFilter setting. Only Id and
            // TypeText are shown again below, so other table columns, such as Company, stay
            // hidden.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            count++;
            band.Columns["Id"].Header.Caption = "Typeid";
            band.Columns["Id"].Width = 60;
            band.Columns["Id"].Header.VisiblePosition = count;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["Id"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            count++;
            band.Columns["TypeText"].Header.Caption = "Typetekst";
            band.Columns["TypeText"].Width = 200;
            band.Columns["TypeText"].Header.VisiblePosition = count;
            band.Columns["TypeText"].Hidden = false;
            band.Columns["TypeText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Single row selection, with a click selecting the whole row, keeps a single Current
            // row for the detail text boxes.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            Functions.ultragrid.set_grid_override_settings(this.gridCRMActivityType,
                true,
                true,
                true);
        }
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // The tool key is lowercased, so the match does not depend on the key's case.
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    // The new row gets the active Company id and an empty TypeText. Id is left
                    // unset here and is shown read-only in the detail view.
                    DataRow row = this._dsCRMActivityType.Tables["CRMActivityType"].NewRow();
                    row["Company"] = GlobalVar.ActiveId;
                    row["TypeText"] = "";
                    this._dsCRMActivityType.Tables["CRMActivityType"].Rows.Add(row);
                    // The last grid row is activated so that the BindingSource's Current moves to
                    // the added row.
                    this.gridCRMActivityType.Rows[this.gridCRMActivityType.Rows.Count - 1].Activate();
                    this.gridCRMActivityType.Rows[this.gridCRMActivityType.Rows.Count - 1].Selected = true;
                    this.gridCRMActivityType.Refresh();
                    // Tab 1 holds the detail text boxes.
                    if (this.tcCRMActivityType.SelectedTab.Index != 1)
                    {
                        this.tcCRMActivityType.SelectedTab = this.tcCRMActivityType.Tabs[1];
                        this.tcCRMActivityType.ActiveTab = this.tcCRMActivityType.Tabs[1];
                    }
                    // In edit mode only save and cancel are enabled. The empty catch ignores a
                    // missing tool key.
                    try
                    {
                        this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                    }
                    catch { }
                    // The grid, the first tab and the navigator are locked, so Current cannot move
                    // to another row while a row is being edited.
                    this.gridCRMActivityType.Enabled = false;
                    this.tcCRMActivityType.Tabs[0].Enabled = false;
                    this.gridNavigator1.Enabled = false;
                    DbFunctionsAll.SetMemGroupEnable(this.gbCRMActivityType, "enable");
                    this.tbActivityTypeId.ReadOnly = true;
                    this.tbActivityType.Focus();
                    // Places the caret at the start of the type text box, with no text selected.
                    this.tbActivityType.Select(0, 0);
                    break;
                case "edit":
                    // Enters the same edit mode as add, but without a new row, so the edits apply
                    // to the BindingSource's current row.
                    if (this.tcCRMActivityType.SelectedTab.Index == 0)
                    {
                        this.tcCRMActivityType.SelectedTab = this.tcCRMActivityType.Tabs[1];
                        this.tcCRMActivityType.ActiveTab = this.tcCRMActivityType.Tabs[1];
                    }
                    try
                    {
                        this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivityType.cs ultraToolbarsManager1_ToolClick (#edit)", ex, "");
                    }
                    this.gridCRMActivityType.Enabled = false;
                    this.tcCRMActivityType.Tabs[0].Enabled = false;
                    this.gridNavigator1.Enabled = false;
                    DbFunctionsAll.SetMemGroupEnable(this.gbCRMActivityType, "enable");
                    this.tbActivityTypeId.ReadOnly = true;
                    this.tbActivityType.Focus();
                    this.tbActivityType.Select(0, 0);
                    break;
                case "save":
                    // The wait cursor stays on until the mode switch below has finished.
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    DataRow currentRow = ((DataRowView)this._bsCRMActivityType.Current).Row;
                    int rowIndex = this._dsCRMActivityType.Tables["CRMActivityType"].Rows.IndexOf(currentRow);
                    int position = this._bsCRMActivityType.Position;
                    // The save is delegated with the table name and the Id key column. The form
                    // then returns to browse mode right away: add, edit and refresh are on, save
                    // and cancel are off, and the locked controls are re-enabled.
                    int result = DbFunctionsAll.DoInsertUpdateCancel("Save", this._bsCRMActivityType, this._dsCRMActivityType, "CRMActivityType", 1, true, "Id");
                    try
                    {
                        this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivityType.cs ultraToolbarsManager1_ToolClick (#save)", ex, "");
                    }
                    this.gridCRMActivityType.Enabled = true;
                    this.tcCRMActivityType.Tabs[0].Enabled = true;
                    this.gridNavigator1.Enabled = true;
                    // An empty mode string is passed here, where entering edit mode passes
                    // "enable".
                    DbFunctionsAll.SetMemGroupEnable(this.gbCRMActivityType, "");
                    this.gridCRMActivityType.Refresh();
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    break;
                case "cancel":
                    // Cancel is delegated with the same arguments as save, and the form then
                    // returns to browse mode in the same way.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", this._bsCRMActivityType, this._dsCRMActivityType, "CRMActivityType", 1, true, "Id");
                    try
                    {
                        this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivityType.cs ultraToolbarsManager1_ToolClick (#cancel)", ex, "");
                    }
                    this.gridCRMActivityType.Enabled = true;
                    this.tcCRMActivityType.Tabs[0].Enabled = true;
                    this.gridNavigator1.Enabled = true;
                    DbFunctionsAll.SetMemGroupEnable(this.gbCRMActivityType, "");
                    this.gbCRMActivityType.Refresh();
                    break;
                case "delete":
                    break;
                case "refresh":
                    try
                    {
                        // An index of -1 means there was no active row. In that case
                        // ActiveRow.Index throws, the error is logged, and the reload falls back
                        // to row 0.
                        int index = -1;
                        bool hasSortedColumns = false;
                        // The sort columns are copied before GetData replaces the data source, so
                        // they can be added back after the rebind.
                        Infragistics.Win.UltraWinGrid.UltraGridLayout layout = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
                        if (this.gridCRMActivityType.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                        {
                            hasSortedColumns = true;
                            layout.CopyFrom(this.gridCRMActivityType.DisplayLayout);
                        }
                        try
                        {
                            index = this.gridCRMActivityType.ActiveRow.Index;
                        }
                        catch (Exception ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivityType.cs ultraToolbarsManager1_ToolClick (#refresh)", ex, "");
                        }
                        this.GetData(index > -1 ? index : 0);
                        if (hasSortedColumns)
                        {
                            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in layout.Bands[0].SortedColumns)
                            {
                                // Each recorded column is re-added by key, with its descending
                                // flag and its group-by flag.
                                this.gridCRMActivityType.DisplayLayout.Bands[0].SortedColumns.Add(column.Key, column.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending, column.IsGroupByColumn);
                            }
                            // After sorting, the row at the old index is activated again; this is
                            // the row at that position in the sorted order.
                            if (index > -1)
                            {
                                this.gridCRMActivityType.Rows[index].Activate();
                                this.gridCRMActivityType.Rows[index].Selected = true;
                            }
                        }
                        // Runs even without recorded sort columns, so the grid's current sort
                        // settings are reapplied to the reloaded rows.
                        this.gridCRMActivityType.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                    }
                    catch (Exception ex)
                    {
                        // Unlike a failed first load, a failed refresh only closes any wait form
                        // GetData left open and shows the message; the form stays open.
                        if (this._runWaitForm != null)
                        {
                            this._runWaitForm.CloseWaitForm(200);
                            this._runWaitForm.Dispose();
                            this._runWaitForm = null;
                        }
                        MessageBox.Show("Fejl i load: " + ex.Message);
                    }
                    break;
                case "exitform":
                    this.Close();
                    break;
            }
        }
        private void gridCRMActivityType_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // Only opens the detail tab for a row that is active and has a valid index. It does
            // not enter edit mode.
            if ((this.gridCRMActivityType.ActiveRow != null) && (this.gridCRMActivityType.ActiveRow.Index != -1))
            {
                if (this.tcCRMActivityType.SelectedTab.Index != 1)
                {
                    this.tcCRMActivityType.SelectedTab = this.tcCRMActivityType.Tabs[1];
                    this.tcCRMActivityType.ActiveTab = this.tcCRMActivityType.Tabs[1];
                }
            }
        }
    }
}
