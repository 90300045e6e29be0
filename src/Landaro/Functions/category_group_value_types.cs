/*
 * Shows the rows of one category kind in a grid on a list tab and in two bound text boxes on a
 * detail tab, and lets the user add, edit, save, cancel and reload them from a ribbon toolbar. The
 * constructor fixes the kind. Load then calls GetData, which queries the rows, wraps the table in
 * a new DataSet and BindingSource, and calls BindingForm so the grid and the text boxes share that
 * one source. ToolClick switches between a browse mode, where the list can be used, and an edit
 * mode, where the list, its tab and the navigator stay locked until save or cancel passes the
 * DataSet to the shared save routine. Refresh reloads through GetData and puts the user's column
 * sort back afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using GlobalCacheAll;
using MenuToolLib;
using SplashScreen;
using ToolLib;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace Landaro.Functions
{
    /// <summary>
    /// Window that lists and edits the type rows of one category kind. The kind is fixed at
    /// construction and used both to load rows and to stamp new ones.
    /// </summary>
    public class category_group_value_types : Form
    {
        #region Private variables

        /// <summary>
        /// Created anew on each GetData call and closed and disposed in that call's finally block,
        /// so it refers to a live form only while a load runs.
        /// </summary>
        SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Holds the table from the last query. GetData replaces it and adds it to
        /// _ds_category_type, where the toolbar actions find it by its table name.
        /// </summary>
        private DataTable _dt_category_type = new DataTable();
        /// <summary>
        /// The DataSet handed to the shared save and cancel routine. It is replaced on every
        /// reload, so a reference taken before GetData points at the previous set.
        /// </summary>
        private DataSet _ds_category_type = new DataSet();
        /// <summary>
        /// The single binding source shared by the grid and both text boxes. Its Current row is the
        /// one save reads and the one the detail tab shows.
        /// </summary>
        private BindingSource _bs_category_type = new BindingSource();
        /// <summary>
        /// The kind of rows shown. It is 0 until the constructor body stores the parameter.
        /// </summary>
        int _category_type = 0;

        #endregion

        #region Controls

        /// <summary>
        /// Designer container. The toolbars manager is created with it, so Dispose releases that
        /// manager through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Raises ToolClick for every ribbon tool. The handler and GetData look tools up by the
        /// keys add, edit, save, cancel and refresh.
        /// </summary>
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraPanel category_group_value_types_Fill_Panel;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Tab 0 holds the list grid and tab 1 the detail group box. The handlers switch tabs by
        /// these two indexes.
        /// </summary>
        private UltraTabControl tc_type;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl4;
        /// <summary>
        /// Holds both text boxes. SetMemGroupEnable switches its editors for edit and browse mode,
        /// and BindingForm clears and rebuilds its bindings.
        /// </summary>
        private UltraGroupBox gbCRMActivityType;
        private UltraTextEditor tbType;
        /// <summary>
        /// Bound to the id column and set read-only again on every add and edit.
        /// </summary>
        private UltraTextEditor tbTypeId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraGrid grid_types;
        /// <summary>
        /// Linked to grid_types in the designer and titled by type_name. It is disabled together
        /// with the grid during edits.
        /// </summary>
        private GridNavigator gridNavigator1;

        #endregion

        #region Init commands

        /// <summary>
        /// _category_type_parm selects which kind of type rows this window loads and creates.
        /// GetData passes it to the query and the add action writes it into the "type" column.
        /// </summary>
        public category_group_value_types(int _category_type_parm)
        {
            // Builds the controls and wires Load, KeyDown, the grid events and ToolClick.
            // _category_type is still 0 while this runs.
            InitializeComponent();

            #region Global Menu Setup

            // The menu cache and the language prefix must be set before CreateTab builds the
            // ribbon tab for this form from its Name.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(Name, ultraToolbarsManager1);

            #endregion

            // This is stored after InitializeComponent, so it must not be read by anything that
            // runs during the designer setup. Load runs later, so GetData sees the value.
            _category_type = _category_type_parm;
        }

        /// <summary>
        /// Runs once, after the constructor has stored the kind, so the first load uses the right
        /// kind and starts on row 0.
        /// </summary>
        private void category_group_value_types_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form see key presses before the focused control, so the general
            // shortcuts in KeyDown work from any field.
            KeyPreview = true;
            // Row 0 is a valid position here, because GetData indexes rows only when the grid has
            // at least one.
            GetData(0);
        }

        /// <summary>
        /// Form-level KeyDown handler. With KeyPreview on, it gets keys from any child control
        /// first.
        /// </summary>
        private void category_group_value_types_KeyDown(object sender, KeyEventArgs e)
        {
            // Packs this form's Name and the key event into one object, so the shared handler can
            // tell which window the keys came from.
            shortcuts _work_with_shortcuts = new shortcuts();
            _work_with_shortcuts.name = this.Name;
            _work_with_shortcuts.keys_pressed = e;

            shortcuts.run_general_shortcuts(_work_with_shortcuts);
        }

        #endregion

        /// <summary>
        /// Reloads all rows for _category_type and rebinds the grid and the detail fields, then
        /// activates row _rowPos. _rowPos must be below the new row count when rows exist;
        /// otherwise the indexer throws.
        /// </summary>
        private void GetData(int _rowPos)
        {
            // The connection lives only for this load. The wait form is closed in the inner
            // finally block before the using block disposes the connection.
            using (db_conn _db_conn = new db_conn())
            {
                // A fresh wait form is made for each load and shown before any work starts. The
                // finally block below closes and disposes it even when the query or the binding
                // throws.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                try
                {
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæsning.. [ Varianttyper ]..", 500);

                // The grid is detached before the data set and binding source are replaced, so it
                // never stays bound to the old source during the swap.
                grid_types.DataSource = null;
                // A new DataSet for each load gives the fresh table a set of its own, since a
                // DataTable can belong to only one DataSet at a time.
                _ds_category_type = new DataSet();
                _bs_category_type = new BindingSource();

                // The query gets this connection's adapter and the window's kind, and the table it
                // returns replaces the field.
                _dt_category_type = db_variants_func.get_all_variant_types_by_type(_db_conn.da, _category_type);

                // AcceptChanges marks the loaded rows as unchanged, so only rows added or edited
                // afterwards count as pending for the save.
                _ds_category_type.Tables.Add(_dt_category_type);
                _ds_category_type.AcceptChanges();

                _bs_category_type.DataSource = _ds_category_type;
                // The DataMember must match the name of the table returned by the query. The
                // toolbar actions also look the table up as "variant_types".
                _bs_category_type.DataMember = "variant_types";

                // BindingForm must run after DataSource and DataMember are set, because it binds
                // the controls to this source.
                BindingForm();
                // The selection and active row are cleared so the rebound grid does not keep a
                // stale row before the requested one is activated.
                grid_types.Selected.Rows.Clear();
                grid_types.ActiveRow = null;

                // With 3 rows and _rowPos 2, the last row becomes active. With 3 rows and _rowPos
                // 3, the indexer throws and the finally block still closes the wait form.
                if (grid_types.Rows.Count > 0)
                {
                    grid_types.Rows[_rowPos].Activate();
                    grid_types.Rows[_rowPos].Selected = true;
                }
                else
                {
                    // With no rows there is nothing to edit, so the edit tool is turned off. A
                    // missing tool key only gets logged.
                    try
                    {
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    }
                    catch (System.Exception g)
                    {
                        // The log call gets a time stamp with slashes and spaces turned into
                        // underscores and colons removed, plus a tag naming the file, method and
                        // step. Every logged catch in this form uses the same pattern.
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "category_group_value_types.cs GetData (#EnabledFalse)", g, "");
                    }
                }
                
                // Focus goes back to the grid so keyboard navigation works right after a load.
                grid_types.Focus();

                #region close 'waitform'

                // Reached only when every step above has succeeded. On an exception, the finally
                // block closes the form without this message.
                _runWaitForm.settext1("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                }
                finally
                {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                }

                #endregion
            }
        }

        /// <summary>
        /// Clears the old bindings first, because adding a second binding for the same "Text"
        /// property on a control throws. The grid and the two text boxes then share one
        /// BindingSource, so moving in the grid moves the detail tab too.
        /// </summary>
        private void BindingForm()
        {
            DbFunctionsAll.ClearBindingInControl(gbCRMActivityType);
            // The grid's own DataBindings are cleared as well, because its rows come from
            // SetDataBinding below and not from these bindings.
            grid_types.DataBindings.Clear();

            // The empty data member binds the grid to the binding source's own list, which is the
            // variant_types table named as its DataMember.
            grid_types.SetDataBinding(_bs_category_type, "");
            // The columns id and type_name must exist in the returned table. The grid layout and
            // the navigator title use the same names.
            tbTypeId.DataBindings.Add("Text", _bs_category_type, "id");
            tbType.DataBindings.Add("Text", _bs_category_type, "type_name");
        }

        /// <summary>
        /// Runs when the grid sets up its layout for a data source, so the hiding, captions and
        /// widths below are applied to the bound table's columns.
        /// </summary>
        private void grid_types_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Counter for VisiblePosition. Each column that is shown takes the next value.
            int indx_col = 0;
            grid_types.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_types.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            grid_types.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            // Band 0 is the only band set up here.
            UltraGridBand band = e.Layout.Bands[0];

            // Every column starts hidden and only id and type_name are shown again below. Any
            // other column the query returns stays out of view.
            for (int fld = 0; fld <= band.Columns.Count - 1; fld++)
            {
                band.Columns[fld].Hidden = true;

                // Each column is passed in turn to GridFilter.@default as the loop runs.
                GridFilter.@default = band.Columns[fld];
            }

            // VisiblePosition starts at 1, so id is the first shown column and type_name the
            // second.
            indx_col++;
            
            // The captions change only what is displayed. Binding and lookups still use the names
            // id and type_name.
            band.Columns["id"].Header.Caption = "Typeid";
            band.Columns["id"].Width = 60;
            band.Columns["id"].Header.VisiblePosition = indx_col;
            band.Columns["id"].Hidden = false;
            band.Columns["id"].CellAppearance.TextHAlign = HAlign.Right;
            // FullEditorDisplay replaces the grid-wide FormattedText setting from above, for the
            // id column only.
            band.Columns["id"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;

            indx_col++;
            band.Columns["type_name"].Header.Caption = "Type";
            band.Columns["type_name"].Width = 200;
            band.Columns["type_name"].Header.VisiblePosition = indx_col;
            band.Columns["type_name"].Hidden = false;
            band.Columns["type_name"].CellAppearance.TextHAlign = HAlign.Left;

            // New grid layout
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // This overrides the designer's EditAndSelectText. A click selects the whole row
            // instead of editing the cell, and changes are made on the detail tab.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // Called after the per-column setup. The four flags are passed to the shared grid
            // helper as given.
            ultragrid.set_grid_override_settings(grid_types, true, true, true, false);
        }

        /// <summary>
        /// Switches to the detail tab without changing the toolbar or unlocking the editors, so a
        /// double-click only shows the row. Changing it still needs the edit tool.
        /// </summary>
        private void grid_types_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Index -1 is excluded so that a row with no place in the list does not open the
            // detail tab.
            if (grid_types.ActiveRow != null && grid_types.ActiveRow.Index != -1)
            {
                // The switch is skipped when the detail tab is already showing.
                if (tc_type.SelectedTab.Index != 1)
                {
                    tc_type.SelectedTab = tc_type.Tabs[1];
                    tc_type.ActiveTab = tc_type.Tabs[1];
                }
            }
        }

        /// <summary>
        /// Dispatches on the lower-cased tool key. Add and edit lock the list and enable save and
        /// cancel; save and cancel reverse that.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The add branch uses _row_new and the save branch uses _row_current. _transaction_ok
            // holds the result of the save routine.
            DataRow _row_new;
            DataRow _row_current;
            int _position_id, _position_bs;
            int _transaction_ok = 0;

            // Lower-casing the key makes the tool keys match whatever their letter case.
            switch (e.Tool.Key.ToLower())
            {
                #region Add

                case "add":
                    // The new row gets the active company, an empty name, this window's kind and
                    // no parent. It is added to the table the grid is bound to, so it shows up in
                    // the grid.
                    _row_new = _ds_category_type.Tables["variant_types"].NewRow();

                    // Company is read from GlobalVar.ActiveId at the moment of the click, not
                    // taken from the loaded rows.
                    _row_new["Company"] = GlobalVar.ActiveId;
                    _row_new["type_name"] = "";
                    _row_new["type"] = _category_type;
                    // DBNull is used rather than null, because DataRow columns store missing
                    // values as DBNull.
                    _row_new["type_parrent_id"] = DBNull.Value;

                    // Adding the row puts it in the Added state. Because GetData called
                    // AcceptChanges, this row and any later edits are the only pending changes.
                    _ds_category_type.Tables["variant_types"].Rows.Add(_row_new);

                    // The grid row bound to the new row is looked up, since with an active sort
                    // or filter it need not be the last grid row.
                    foreach (UltraGridRow _grid_row in grid_types.Rows)
                    {
                        // The type check guards the cast, and the reference comparison finds the
                        // grid row backed by this exact DataRow.
                        if (_grid_row.ListObject is DataRowView && ((DataRowView)_grid_row.ListObject).Row == _row_new)
                        {
                            _grid_row.Activate();
                            _grid_row.Selected = true;
                            break;
                        }
                    }
                    grid_types.Refresh();

                    //Activate Default tab
                    if (tc_type.SelectedTab.Index != 1)
                    {
                        tc_type.SelectedTab = tc_type.Tabs[1];
                        tc_type.ActiveTab = tc_type.Tabs[1];
                    }

                    // A missing tool key throws here and the exception is swallowed. Any tools
                    // after the missing one in this block keep their old state.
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

                    // While adding, the list, its tab and the navigator are disabled so the
                    // current row cannot change before save or cancel.
                    grid_types.Enabled = false;
                    tc_type.Tabs[0].Enabled = false;
                    gridNavigator1.Enabled = false;

                    // The "enable" flag turns the group's editors on. Save and cancel pass an
                    // empty string instead.
                    DbFunctionsAll.SetMemGroupEnable(gbCRMActivityType, "enable");
                    // The id stays read-only, because only the type name is entered by hand.
                    tbTypeId.ReadOnly = true;
                    // Focus plus Select(0, 0) put the caret at the start of the name field with no
                    // text selected.
                    tbType.Focus();
                    tbType.Select(0, 0);

                    break;

                #endregion

                #region Edit

                // Edit works on the row the binding source is on and adds no row. Apart from that
                // it mirrors the add branch.
                case "edit":

                    // Edit leaves the list tab for the detail tab, since editing happens only
                    // there.
                    if (tc_type.SelectedTab.Index == 0)
                    {
                        tc_type.SelectedTab = tc_type.Tabs[1];
                        tc_type.ActiveTab = tc_type.Tabs[1];
                    }

                    try
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                    }
                    catch (System.Exception j)
                    {
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "category_group_value_types.cs ultraToolbarsManager1_ToolClick (#edit)", j, "");
                    }

                    // The same lock as add: the list, its tab and the navigator stay disabled
                    // until save or cancel turns them back on.
                    grid_types.Enabled = false;
                    tc_type.Tabs[0].Enabled = false;
                    gridNavigator1.Enabled = false;

                    DbFunctionsAll.SetMemGroupEnable(gbCRMActivityType, "enable");
                    tbTypeId.ReadOnly = true;

                    //Default focus
                    tbType.Focus();
                    tbType.Select(0, 0);
                    break;

                #endregion

                #region Save  

                case "save":

                    // Set back to Default at the end of this branch.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    // The current row's position in the table and in the binding source are
                    // captured before the save.
                    _row_current = ((DataRowView)_bs_category_type.Current).Row;
                    _position_id = _ds_category_type.Tables["variant_types"].Rows.IndexOf(_row_current);
                    _position_bs = _bs_category_type.Position;


                    // A table name, a flag, a reply flag and the "Id" key column are handed to the
                    // shared save routine. Its result is stored, but the toolbar is reset whatever
                    // the outcome.
                    _transaction_ok = DbFunctionsAll.DoInsertUpdateCancel("Save", _bs_category_type, _ds_category_type, "variant_types", 1, true, "Id");

                    try
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    }
                    catch (System.Exception f)
                    {
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_category_group_value_types.cs ultraToolbarsManager1_ToolClick (#save)", f, "");
                    }

                    // Back to browse mode. The list, the list tab and the navigator are enabled
                    // again, and the detail editors get the empty flag.
                    grid_types.Enabled = true;
                    tc_type.Tabs[0].Enabled = true;
                    gridNavigator1.Enabled = true;
                    DbFunctionsAll.SetMemGroupEnable(gbCRMActivityType, "");

                    // Repaints the grid so it shows the saved values. It does not reload from the
                    // database.
                    grid_types.Refresh();

                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                    break;
                #endregion

                #region Cancel

                case "cancel":
                    // Cancel goes through the same routine as save, with "Cancel" as the action,
                    // and then restores the browse-mode toolbar and controls.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bs_category_type, _ds_category_type, "variant_types", 1, true, "Id");

                    try
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    }
                    catch (System.Exception h)
                    {
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_category_group_value_types.cs ultraToolbarsManager1_ToolClick (#cancel)", h, "");
                    }

                    // The same browse-mode restore as save. The toolbar state above is set before
                    // the controls are unlocked.
                    grid_types.Enabled = true;
                    tc_type.Tabs[0].Enabled = true;
                    gridNavigator1.Enabled = true;
                    DbFunctionsAll.SetMemGroupEnable(gbCRMActivityType, "");
                    // The group box is repainted so the text boxes show the values the cancel
                    // routine left in the bound row.
                    gbCRMActivityType.Refresh();
                    break;
                #endregion

                #region Delete

                case "delete":
                    break;
                #endregion

                #region Refresh

                // Refresh keeps the user's sort: the layout is copied when any column is sorted,
                // and the sort is put back after GetData rebuilds the grid.
                case "refresh":
                    // Any failure in the reload or in putting the sort back is shown in a message
                    // box rather than logged.
                    try
                    {
                        int _rowactive = -1;

                        bool _layout_sorted = false;
                        // A separate layout object holds the copied sort state, because GetData
                        // rebinds the grid and its layout is set up again.
                        UltraGridLayout _layoutsort = new UltraGridLayout();

                        // Copying is skipped when nothing is sorted, so the restore loop below
                        // runs only for a sorted grid.
                        if (grid_types.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                        {
                            _layout_sorted = true;
                            _layoutsort.CopyFrom(grid_types.DisplayLayout);
                        }

                        // With no active row, ActiveRow is null and the read throws. That is
                        // logged, _rowactive stays -1, and row 0 is used instead.
                        try
                        {
                            _rowactive = grid_types.ActiveRow.Index;
                        }
                        catch (System.Exception v)
                        {
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_category_group_value_types.cs ultraToolbarsManager1_ToolClick (#refresh)", v, "");
                        }

                        // With row 4 active this calls GetData(4). With no active row it calls
                        // GetData(0).
                        GetData(_rowactive > -1 ? _rowactive : 0);

                        if (_layout_sorted == true)
                        {
                            foreach (UltraGridColumn _sortcol in _layoutsort.Bands[0].SortedColumns)
                            {
                                // Each sorted column is added again by key with its direction and
                                // group-by flag, in the order of the copied collection, so a
                                // multi-column sort keeps its priority.
                                grid_types.DisplayLayout.Bands[0].SortedColumns.Add(_sortcol.Key,
                                    _sortcol.SortIndicator == SortIndicator.Descending, _sortcol.IsGroupByColumn);
                            }

                            // After re-sorting, the same index points at the row now in that
                            // place. This is not always the row that was active before the reload.
                            if (_rowactive > -1)
                            {
                                grid_types.Rows[_rowactive].Activate();
                                grid_types.Rows[_rowactive].Selected = true;
                            }
                        }

                        // Applies the sort to the rows again after the reload; false keeps any
                        // grouping from being rebuilt.
                        grid_types.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                    }
                    catch (System.Exception g)
                    {
                        MessageBox.Show("Fejl i load: " + g.Message);
                    }

                    break;
                #endregion

                #region Exit

                case "exitform":

                    Close();

                    break;
                    #endregion
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container, which also releases the toolbars manager created with
        /// it, then lets the base form dispose its controls.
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
        /// Designer layout: tab 0 ("Liste") holds the grid, tab 1 holds the detail group box, and
        /// the navigator is docked under the tabs. The handlers wired at the end are Load, KeyDown,
        /// the two grid events and ToolClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_types = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbCRMActivityType = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTypeId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._SalgsBilagNew_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.category_group_value_types_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tc_type = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.gridNavigator1 = new GridNavigator();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_types)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbCRMActivityType)).BeginInit();
            this.gbCRMActivityType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTypeId)).BeginInit();
            this.category_group_value_types_Fill_Panel.ClientArea.SuspendLayout();
            this.category_group_value_types_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tc_type)).BeginInit();
            this.tc_type.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.grid_types);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(780, 491);
            // 
            // grid_types
            // 
            this.grid_types.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_types.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_types.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_types.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_types.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_types.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_types.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_types.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_types.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_types.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_types.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_types.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_types.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_types.DisplayLayout.Override.CellPadding = 0;
            this.grid_types.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_types.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_types.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_types.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.grid_types.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_types.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_types.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_types.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_types.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_types.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_types.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_types.DisplayLayout.UseFixedHeaders = true;
            this.grid_types.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_types.Location = new System.Drawing.Point(0, 0);
            this.grid_types.Name = "grid_types";
            this.grid_types.Size = new System.Drawing.Size(780, 491);
            this.grid_types.TabIndex = 6;
            this.grid_types.Text = "ultraGrid1";
            this.grid_types.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_types_InitializeLayout);
            this.grid_types.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_types_DoubleClickRow);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gbCRMActivityType);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(780, 491);
            // 
            // gbCRMActivityType
            // 
            this.gbCRMActivityType.Controls.Add(this.tbType);
            this.gbCRMActivityType.Controls.Add(this.tbTypeId);
            this.gbCRMActivityType.Controls.Add(this.label1);
            this.gbCRMActivityType.Controls.Add(this.label2);
            this.gbCRMActivityType.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbCRMActivityType.HeaderAppearance = appearance1;
            this.gbCRMActivityType.Location = new System.Drawing.Point(0, 0);
            this.gbCRMActivityType.Name = "gbCRMActivityType";
            this.gbCRMActivityType.Size = new System.Drawing.Size(780, 491);
            this.gbCRMActivityType.TabIndex = 558;
            this.gbCRMActivityType.Text = "Stamdata";
            // 
            // tbType
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.tbType.Appearance = appearance2;
            this.tbType.BackColor = System.Drawing.Color.White;
            this.tbType.Location = new System.Drawing.Point(113, 52);
            this.tbType.MaxLength = 100;
            this.tbType.Name = "tbType";
            this.tbType.ReadOnly = true;
            this.tbType.Size = new System.Drawing.Size(299, 21);
            this.tbType.TabIndex = 37;
            // 
            // tbTypeId
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.tbTypeId.Appearance = appearance3;
            this.tbTypeId.BackColor = System.Drawing.Color.White;
            this.tbTypeId.Location = new System.Drawing.Point(113, 25);
            this.tbTypeId.Name = "tbTypeId";
            this.tbTypeId.ReadOnly = true;
            this.tbTypeId.Size = new System.Drawing.Size(99, 21);
            this.tbTypeId.TabIndex = 36;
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
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Type";
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Top
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Top";
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(800, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Bottom
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 604);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Bottom";
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(800, 8);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Left
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Left";
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 549);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Right
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(792, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Right";
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 549);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // category_group_value_types_Fill_Panel
            // 
            // 
            // category_group_value_types_Fill_Panel.ClientArea
            // 
            this.category_group_value_types_Fill_Panel.ClientArea.Controls.Add(this.tc_type);
            this.category_group_value_types_Fill_Panel.ClientArea.Controls.Add(this.gridNavigator1);
            this.category_group_value_types_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.category_group_value_types_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.category_group_value_types_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.category_group_value_types_Fill_Panel.Name = "category_group_value_types_Fill_Panel";
            this.category_group_value_types_Fill_Panel.Size = new System.Drawing.Size(784, 549);
            this.category_group_value_types_Fill_Panel.TabIndex = 8;
            // 
            // tc_type
            // 
            this.tc_type.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tc_type.Controls.Add(this.ultraTabPageControl4);
            this.tc_type.Controls.Add(this.ultraTabPageControl6);
            this.tc_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_type.Location = new System.Drawing.Point(0, 0);
            this.tc_type.Name = "tc_type";
            this.tc_type.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tc_type.Size = new System.Drawing.Size(784, 517);
            this.tc_type.TabIndex = 22;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Generelt";
            this.tc_type.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(780, 491);
            // 
            // gridNavigator1
            // 
            this.gridNavigator1._TitleColumnName = "type_name";
            this.gridNavigator1._Ultragrid = this.grid_types;
            this.gridNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridNavigator1.Location = new System.Drawing.Point(0, 517);
            this.gridNavigator1.Name = "gridNavigator1";
            this.gridNavigator1.Size = new System.Drawing.Size(784, 32);
            this.gridNavigator1.TabIndex = 21;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // category_group_value_types
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 612);
            this.Controls.Add(this.category_group_value_types_Fill_Panel);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Top);
            this.Name = "category_group_value_types";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kategori -gruppe -værdi typer";
            this.Load += new System.EventHandler(this.category_group_value_types_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.category_group_value_types_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_types)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbCRMActivityType)).EndInit();
            this.gbCRMActivityType.ResumeLayout(false);
            this.gbCRMActivityType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTypeId)).EndInit();
            this.category_group_value_types_Fill_Panel.ClientArea.ResumeLayout(false);
            this.category_group_value_types_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tc_type)).EndInit();
            this.tc_type.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
