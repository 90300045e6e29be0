/*
 * Lets the user list, add and edit statistics groups for items. The constructor builds the
 * controls and toolbar, and Load then calls GetData. GetData opens a connection, fetches the
 * table, wraps it in a new DataSet and BindingSource, and rebinds the grid and the two text
 * editors through BindingForm. The toolbar handler moves between a browse state and an edit state:
 * add or edit enter it, and save or cancel leave it by passing the shared BindingSource and
 * DataSet to DoInsertUpdateCancel. Refresh reruns GetData and tries to restore the active row and
 * any column sort.
 */
namespace Landaro.Functions {
    /// <summary>
    /// Maintenance form for statistics groups: a "Liste" tab with a filterable grid and a
    /// "Generelt" tab with the id and name editors, both bound to one BindingSource over the
    /// "item_statistics" table. Toolbar tools are looked up by the keys "add", "edit", "save",
    /// "cancel", "refresh", "delete" and "exitform".
    /// </summary>
    public class item_statistics_form: System.Windows.Forms.Form {
        /// <summary>
        /// Created anew on every GetData call and disposed and cleared at its end on success; the
        /// Load and refresh error handlers close it when GetData fails.
        /// </summary>
        private SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// InitializeComponent adds no tools to this manager. The constructor passes it to
        /// MenuClass.CreateTab before the first Tools[key] lookup, so every key used in this form
        /// must exist once that call returns.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        /// <summary>
        /// All four dock areas are tied to ultraToolbarsManager1 in InitializeComponent and frame
        /// the fill panel on the top, bottom, left and right.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMActivityType_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMActivityType_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMActivityType_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMActivityType_Toolbars_Dock_Area_Right;

        private Infragistics.Win.Misc.UltraPanel item_statistics_form_Fill_Panel;

        /// <summary>
        /// Tab 0 is "Liste" (ultraTabPageControl6, holding the grid and navigator) and tab 1 is
        /// "Generelt" (ultraTabPageControl4, holding the editors). Add, edit and double click
        /// switch tabs by these indexes, so reordering the tabs changes which page they open.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tc_item_statistics;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        /// <summary>
        /// Holds both editors. BindingForm clears its bindings on every reload, and
        /// SetMemGroupEnable receives "enable" on add and edit and an empty string on save and
        /// cancel.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox gb_item_statistics;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_item_statistics_name;
        /// <summary>
        /// Bound to the "id" column. It is read-only from InitializeComponent and is set read-only
        /// again on add and edit.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_item_statistics_id;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_item_statistics;
        /// <summary>
        /// Attached to grid_item_statistics in InitializeComponent with "Name" as its title column.
        /// It is disabled for the whole edit state.
        /// </summary>
        private GridNavigator gridNavigator1;
        /// <summary>
        /// Replaced by GetData on every load, so any reference kept elsewhere to the earlier table
        /// goes stale after a refresh.
        /// </summary>
        private System.Data.DataTable _dt_item_statistics = new System.Data.DataTable();
        /// <summary>
        /// Replaced together with the BindingSource on every GetData call and holds only one table.
        /// ToolClick reaches that table by the name "item_statistics" and passes the DataSet to
        /// DoInsertUpdateCancel.
        /// </summary>
        private System.Data.DataSet _ds_item_statistics   = new System.Data.DataSet();
        /// <summary>
        /// Also replaced on every GetData call. BindingForm runs afterwards so that the grid and
        /// editors bind to the new instance and not to the discarded one.
        /// </summary>
        private System.Windows.Forms.BindingSource _bs_item_statistics = new System.Windows.Forms.BindingSource();
        /// <summary>
        /// Owns ultraToolbarsManager1, which is created with this container, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first so that ultraToolbarsManager1 exists before CreateTab
        /// and the Tools lookup. Name has already been set to "item_statistics_form" there, and
        /// that value is what CreateTab receives.
        /// </summary>
        public item_statistics_form() {
            InitializeComponent();
            // The menu library's cache gets the application path from the global cache before
            // CreateTab is called.
            MenuToolLib.GlobalCacheMenu.Instance._appPath     = GlobalCacheAll.GlobalCache.Instance._appPath;
            // Set on a shared singleton, so this changes the language prefix for every form that
            // reads it, not just this one.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix= "GB";
            MenuToolLib.MenuClass.CreateTab(Name, ultraToolbarsManager1);
            // The delete tool is hidden here and its ToolClick case does nothing, so groups can
            // only be added and edited from this form.
            ultraToolbarsManager1.Tools["delete"].SharedProps.Visible = false;
        }

        /// <summary>
        /// Runs after the constructor when the form is first shown. A failed first load reports the
        /// message and closes the form instead of leaving an empty list open.
        /// </summary>
        private void item_statistics_form_Load(object sender, System.EventArgs e) {
            // With KeyPreview on, the form's KeyDown handler sees key presses before the focused
            // child control does.
            KeyPreview = true;
            // ColorScheme is a static setting of the Infragistics color table, so it applies to
            // more than this form.
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;

            try {
                // Loading starts at position 0, so the first row becomes active after the initial
                // load whenever rows exist.
                GetData(0);
            } catch (System.Exception exc) {
                // If GetData threw before the wait form was created, _runWaitForm is still null
                // and there is no wait form to close.
                if (_runWaitForm != null) {
                    _runWaitForm.settext1("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
                // The message box and Close run whether or not a wait form existed, so any failure
                // during load ends the form.
                System.Windows.Forms.MessageBox.Show("Fejl i load: " + exc.Message);
                Close();
            }
        }

        /// <summary>
        /// Hands every key press, tagged with this form's Name, to the shared shortcut runner.
        /// Which keys do anything is decided there.
        /// </summary>
        private void item_statistics_form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            //*** Short cuts ***
            Landaro.Utilities.shortcuts s = new Landaro.Utilities.shortcuts();
            s.name         = Name;
            s.keys_pressed = e;
            Landaro.Utilities.shortcuts.run_general_shortcuts(s);
        }

        /// <summary>
        /// Reloads the table from the database and rebinds the grid and editors. A _rowPos past the
        /// end of the new row set is moved to the last row; with zero rows
        /// nothing is selected and the edit tool is disabled.
        /// </summary>
        private void GetData(int _rowPos) {
            // The connection is disposed when the block ends, both on success and when an
            // exception leaves it. Only its adapter da is passed to the query.
            using (Landaro.DAL.db_conn _db_conn = new Landaro.DAL.db_conn()) {
                // A new wait form is made on each call. Load and refresh use this field to close
                // it if a later step throws.
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæsning.. [ Vare - Statistik grupper ]..", 500);
                // The grid is unbound before the DataSet is replaced so it never shows rows from a
                // table that is about to be dropped.
                grid_item_statistics.DataSource    = null;
                _ds_item_statistics                = new System.Data.DataSet();

                _bs_item_statistics = new System.Windows.Forms.BindingSource();
                // The data layer returns the table through the connection's adapter, and it
                // becomes the only table of the new DataSet.
                _dt_item_statistics = Landaro.DAL.db_product_group_func.get_item_statistics(_db_conn.da);
                _ds_item_statistics.Tables.Add(_dt_item_statistics);
                // Marks the loaded rows unchanged, so afterwards only user edits count as pending
                // changes at save time.
                _ds_item_statistics.AcceptChanges();

                _bs_item_statistics.DataSource = _ds_item_statistics;
                // The member name must match the table name returned by get_item_statistics; the
                // ToolClick cases look the table up by the same name.
                _bs_item_statistics.DataMember = "item_statistics";
                
                // Binding has to happen after DataMember is set, because the editors bind to the
                // "id" and "Name" columns of that member.
                BindingForm();

                // Any selection and active row left over are cleared so that only the row chosen
                // below ends up active and selected.
                grid_item_statistics.Selected.Rows.Clear();
                grid_item_statistics.ActiveRow = null;
                if (grid_item_statistics.Rows.Count > 0) {
                    // If the refresh position is larger than the new row count, for example row 5
                    // after a reload that returns 3 rows, the last row is used instead.
                    if (_rowPos >= grid_item_statistics.Rows.Count) {
                        _rowPos = grid_item_statistics.Rows.Count - 1;
                    }
                    grid_item_statistics.Rows[_rowPos].Activate();
                    grid_item_statistics.Rows[_rowPos].Selected = true;
                    // The edit tool is enabled only when there is a row to edit. The lookup is
                    // wrapped because an unknown tool key would throw.
                    try {
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    } catch (System.Exception exc) {
                        // The error is logged under a name built from DateTime.Now.ToString(),
                        // with slashes and spaces turned into underscores and colons removed. A
                        // time part such as 14:05:09 becomes 140509, and the exact form depends on
                        // the current culture.
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "item_statistics_form.cs GetData (#EnabledTrue)", exc, "");
                    }
                } else {
                    try {
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    } catch (System.Exception exc) {
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "item_statistics_form.cs GetData (#EnabledFalse)", exc, "");
                    }
                }
                
                // Focus moves to the grid so keyboard navigation starts on the active row.
                grid_item_statistics.Focus();

                _runWaitForm.settext1("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                // On success the wait form is closed and disposed here. If an exception is thrown
                // earlier it stays open until the caller's error handler closes it.
                _runWaitForm.Dispose();
                _runWaitForm = null;
            }
        }

        /// <summary>
        /// Binds the grid to the whole BindingSource and the two editors to its "id" and "Name"
        /// columns. Moving in the grid therefore moves the editors to the same row. GetData calls
        /// this after creating each new BindingSource.
        /// </summary>
        private void BindingForm() {
            // Old bindings are cleared first because BindingForm runs on every reload, and adding
            // a second "Text" binding to the same control throws.
            ToolLib.DbFunctionsAll.ClearBindingInControl(this.gb_item_statistics); //Clear binging in control

            // The grid's own bindings are cleared too. SetDataBinding with an empty member then
            // shows the list that the BindingSource exposes through its DataMember
            // "item_statistics".
            grid_item_statistics.DataBindings.Clear();

            // Ultra Grid databinding
            grid_item_statistics.SetDataBinding(_bs_item_statistics, "");
            
            // user-defined databindings
            tb_item_statistics_id.DataBindings.Add("Text", _bs_item_statistics, "id");
            tb_item_statistics_name.DataBindings.Add("Text", _bs_item_statistics, "Name");
        }
        
        /// <summary>
        /// Fires when the grid receives a data source, so each rebind in GetData runs this again
        /// and resets the columns.
        /// </summary>
        private void grid_item_statistics_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) {
            // Counts the shown columns, so "id" gets VisiblePosition 1 and "Name" gets 2.
            int _visible_columns = 0;

            grid_item_statistics.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_item_statistics.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            grid_item_statistics.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;


            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            // Every column starts out hidden, so only the columns set up below are shown; any new
            // column in the query stays hidden until it is added here.
            for (int t = 0; t <= band.Columns.Count - 1; t++) {  //Set all columns to off
                band.Columns[t].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[t];
            }

            _visible_columns++;
            // The id column is narrow, right-aligned and drawn as plain text.
            band.Columns["id"].Header.Caption         = "Id";
            band.Columns["id"].Width                  = 60;
            band.Columns["id"].Header.VisiblePosition = _visible_columns;
            band.Columns["id"].Hidden                 = false;
            band.Columns["id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["id"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["id"].MaxLength        = 60;
            band.Columns["id"].MinLength        = 60;
            
            _visible_columns++;
            // The group name is shown under the caption "Gruppenavn" with a starting width of 200.
            band.Columns["Name"].Header.Caption         = "Gruppenavn";
            band.Columns["Name"].Width                  = 200;
            band.Columns["Name"].Header.VisiblePosition = _visible_columns;
            band.Columns["Name"].Hidden                 = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // This overrides the EditAndSelectText click action set in the designer, so a click
            // selects the whole row instead of editing a cell.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            // ExtendLastColumn matches the grid's existing AutoFitStyle, so "Name", the last shown
            // column, takes up the remaining width.
            ultragrid.set_grid_override_settings(grid_item_statistics, true, true, true, false, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn);//Gridsettings & default settings
        }

        /// <summary>
        /// Every tool of the manager ends up here. The key is lowered before matching, so keys that
        /// differ only in case reach the same case, and keys not listed do nothing. Add and edit
        /// enter the edit state, while save and cancel return to the browse state; the two states
        /// differ only in which tools and controls are enabled.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) {
            System.Data.DataRow   dr;
            int row_index, dt_pos, _newInt;
            switch (e.Tool.Key.ToLower()) {
                case "add":
                    // The new row gets the active company and an empty name; the id is left for
                    // the save routine to fill in.
                    dr = _ds_item_statistics.Tables["item_statistics"].NewRow();
                    // The new row is tied to the company in GlobalVar.ActiveId.
                    dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                    dr["Name"]    = "";
                    _ds_item_statistics.Tables["item_statistics"].Rows.Add(dr);
                    // This assumes the new row shows up last in the grid. With a sort or filter
                    // active, a different row may be activated instead.
                    grid_item_statistics.Rows[grid_item_statistics.Rows.Count - 1].Activate();
                    grid_item_statistics.Rows[grid_item_statistics.Rows.Count - 1].Selected = true;
                    grid_item_statistics.Refresh();

                    // Index 1 is the "Generelt" tab with the editors.
                    if (tc_item_statistics.SelectedTab.Index != 1) {
                        tc_item_statistics.SelectedTab = tc_item_statistics.Tabs[1];
                        tc_item_statistics.ActiveTab   = tc_item_statistics.Tabs[1];
                    }

                    // In this case a failed tool lookup is swallowed without logging, unlike the
                    // other cases.
                    try {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled     = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled    = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled    = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled  = true;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                    } catch {
                    }
                    // While a row is being edited, the grid, the list tab and the navigator are
                    // locked so the current binding position cannot move before save or cancel.
                    grid_item_statistics.Enabled               = false;
                    tc_item_statistics.Tabs[0].Enabled         = false;
                    gridNavigator1.Enabled                     = false;

                    // Passing "enable" switches the group box editors on; save and cancel pass an
                    // empty string.
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_item_statistics, "enable");//Enable datafelter i Group box
                    // The id is never edited by the user, both for a new row and an existing one.
                    tb_item_statistics_id.ReadOnly             = true;
                    // The caret is placed at the start of the name editor with no text selected.
                    tb_item_statistics_name.Focus();
                    tb_item_statistics_name.Select(0, 0);
                    break;
                case "edit":
                    // Edits whatever row the BindingSource is positioned on. The edit tool is
                    // disabled after a load that returns no rows, which keeps this case from
                    // starting on an empty list.
                    if (tc_item_statistics.SelectedTab.Index == 0) {
                        tc_item_statistics.SelectedTab = tc_item_statistics.Tabs[1];
                        tc_item_statistics.ActiveTab   = tc_item_statistics.Tabs[1];
                    }

                    try {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled     = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled    = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled    = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled  = true;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                    } catch (System.Exception exc) {
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "item_statistics_form.cs ultraToolbarsManager1_ToolClick (#edit)", exc, "");
                    }
                    grid_item_statistics.Enabled               = false;
                    tc_item_statistics.Tabs[0].Enabled         = false;
                    gridNavigator1.Enabled                     = false;

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_item_statistics, "enable");//Enable datafelter i Group box
                    tb_item_statistics_id.ReadOnly             = true;
                    tb_item_statistics_name.Focus();
                    tb_item_statistics_name.Select(0, 0);
                    break;
                case "save":
                    // The wait cursor is reset to Default after the save call and the state
                    // changes.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // The row and its indexes are taken before the save call because saving may
                    // change the binding position.
                    dr        = ((System.Data.DataRowView)_bs_item_statistics.Current).Row;
                    row_index = _ds_item_statistics.Tables["item_statistics"].Rows.IndexOf(dr);
                    dt_pos    = _bs_item_statistics.Position;

                    // The arguments "Id" and 1 are passed as they stand; their effect lies inside
                    // DoInsertUpdateCancel.
                    _newInt = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bs_item_statistics, _ds_item_statistics, "item_statistics", 1, true, "Id");
                    
                    try {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled     = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled    = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled    = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled  = false;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    } catch (System.Exception exc) {
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "item_statistics_form.cs ultraToolbarsManager1_ToolClick (#save)", exc, "");
                    }
                    // After a save, the browse state comes back the same way as after a cancel.
                    grid_item_statistics.Enabled               = true;
                    tc_item_statistics.Tabs[0].Enabled         = true;
                    gridNavigator1.Enabled                     = true;

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_item_statistics, "");//Disable datafelter i Group box
                    grid_item_statistics.Refresh();

                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    break;
                case "cancel":
                    // Cancel undoes the pending edit or new row through the same helper as save,
                    // then unlocks the list the same way save does.
                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bs_item_statistics, _ds_item_statistics, "item_statistics", 1, true, "Id");
                    
                    try {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled     = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled    = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled    = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled  = false;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    } catch (System.Exception exc) {
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "item_statistics_form.cs ultraToolbarsManager1_ToolClick (#cancel)", exc, "");
                    }
                    grid_item_statistics.Enabled               = true;
                    tc_item_statistics.Tabs[0].Enabled         = true;
                    gridNavigator1.Enabled                     = true;

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_item_statistics, "");//Disable datafelter i Group box
                    // Here only the group box is repainted, while save repaints the grid.
                    gb_item_statistics.Refresh();                    
                    break;
                case "delete":
                    break;
                case "refresh":
                    try {
                        int _row = -1;
                        bool _sortering_visible = false;
                        // Serves only as a holder for the sorted columns copied from the grid's
                        // layout.
                        Infragistics.Win.UltraWinGrid.UltraGridLayout _layout2 = new Infragistics.Win.UltraWinGrid.UltraGridLayout();

                        // GetData rebuilds the binding, which drops the grid's sort, so the sorted
                        // columns are copied here and applied again after the reload.
                        if (grid_item_statistics.DisplayLayout.Bands[0].SortedColumns.Count > 0) {
                            _sortering_visible = true;
                            _layout2.CopyFrom(grid_item_statistics.DisplayLayout);
                        }

                        try {
                            // If no row is active, this throws, the error is logged and _row stays
                            // -1.
                            _row = grid_item_statistics.ActiveRow.Index;
                        } catch (System.Exception exc) {
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "item_statistics_form.cs ultraToolbarsManager1_ToolClick (#refresh)", exc, "");
                        }
                        // With no active row, _row is still -1 here and the reload starts at the
                        // first row.
                        GetData(_row > -1 ? _row : 0);

                        if (_sortering_visible == true) {
                            // The sort is read from the copy because the grid's own layout was
                            // rebuilt by GetData.
                            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn _column in _layout2.Bands[0].SortedColumns) {
                                // Sorted columns are re-added by key together with their direction
                                // and group-by flag, in their original order, which keeps the
                                // multi-column sort priority.
                                grid_item_statistics.DisplayLayout.Bands[0].SortedColumns.Add(_column.Key, (_column.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending ? true : false), _column.IsGroupByColumn);
                            }

                            // The earlier position is activated again after sorting only when the
                            // grid was sorted, because the sort moves the row that GetData
                            // selected.
                            if (_row >= grid_item_statistics.Rows.Count) _row = grid_item_statistics.Rows.Count - 1;
                            if (_row > -1) {
                                grid_item_statistics.Rows[_row].Activate();
                                grid_item_statistics.Rows[_row].Selected = true;
                            }
                        }
                        // Runs whether or not a sort was restored, so the rows are re-sorted by
                        // the grid's current sort settings.
                        grid_item_statistics.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                    } catch (System.Exception exc) {
                        // Closes any wait form left open by a failed GetData. Unlike a failure
                        // during Load, the form itself stays open.
                        if (_runWaitForm != null) {
                            _runWaitForm.CloseWaitForm(1000);
                            _runWaitForm.Dispose();
                            _runWaitForm = null;
                        }
                        System.Windows.Forms.MessageBox.Show("Fejl i load: " + exc.Message);
                    }
                    break;
                case "exitform":
                    // Same as closing the window, so the normal form-closing events run.
                    this.Close();
                    break;
            }
        }

        private void grid_item_statistics_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e) {
            // Only a real data row (index not -1) switches to the detail tab; double-clicking a
            // filter or header row does nothing.
            if (grid_item_statistics.ActiveRow != null && grid_item_statistics.ActiveRow.Index != -1) {
                if (tc_item_statistics.SelectedTab.Index != 1) {
                    tc_item_statistics.SelectedTab = tc_item_statistics.Tabs[1];
                    tc_item_statistics.ActiveTab   = tc_item_statistics.Tabs[1];
                }
            }
        }

        /// <summary>
        /// Disposes the components container, which owns ultraToolbarsManager1. The base call then
        /// disposes the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the handlers: Load and KeyDown on the form,
        /// InitializeLayout and DoubleClickRow on the grid, and ToolClick on the toolbar manager.
        /// The grid allows a filter row and a multi-column sort by header click, which the refresh
        /// case keeps. The name editor is limited to 100 characters, and both editors start
        /// read-only.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._CRMActivityType_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMActivityType_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMActivityType_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMActivityType_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.item_statistics_form_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tc_item_statistics = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_item_statistics = new Infragistics.Win.Misc.UltraGroupBox();
            this.tb_item_statistics_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_item_statistics_id = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_item_statistics = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gridNavigator1 = new GridNavigator();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.item_statistics_form_Fill_Panel.ClientArea.SuspendLayout();
            this.item_statistics_form_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tc_item_statistics)).BeginInit();
            this.tc_item_statistics.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_item_statistics)).BeginInit();
            this.gb_item_statistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_item_statistics_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_item_statistics_id)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_item_statistics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // _CRMActivityType_Toolbars_Dock_Area_Top
            // 
            this._CRMActivityType_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActivityType_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._CRMActivityType_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CRMActivityType_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActivityType_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CRMActivityType_Toolbars_Dock_Area_Top.Name = "_CRMActivityType_Toolbars_Dock_Area_Top";
            this._CRMActivityType_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(800, 55);
            this._CRMActivityType_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMActivityType_Toolbars_Dock_Area_Bottom
            // 
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 556);
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.Name = "_CRMActivityType_Toolbars_Dock_Area_Bottom";
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(800, 8);
            this._CRMActivityType_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMActivityType_Toolbars_Dock_Area_Left
            // 
            this._CRMActivityType_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActivityType_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._CRMActivityType_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CRMActivityType_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActivityType_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._CRMActivityType_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._CRMActivityType_Toolbars_Dock_Area_Left.Name = "_CRMActivityType_Toolbars_Dock_Area_Left";
            this._CRMActivityType_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 501);
            this._CRMActivityType_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMActivityType_Toolbars_Dock_Area_Right
            // 
            this._CRMActivityType_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActivityType_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._CRMActivityType_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CRMActivityType_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActivityType_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._CRMActivityType_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(792, 55);
            this._CRMActivityType_Toolbars_Dock_Area_Right.Name = "_CRMActivityType_Toolbars_Dock_Area_Right";
            this._CRMActivityType_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 501);
            this._CRMActivityType_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // item_statistics_form_Fill_Panel
            // 
            this.item_statistics_form_Fill_Panel.ClientArea.Controls.Add(this.tc_item_statistics);
            this.item_statistics_form_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.item_statistics_form_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.item_statistics_form_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.item_statistics_form_Fill_Panel.Name = "item_statistics_form_Fill_Panel";
            this.item_statistics_form_Fill_Panel.Size = new System.Drawing.Size(784, 501);
            this.item_statistics_form_Fill_Panel.TabIndex = 8;
            // 
            // tc_item_statistics
            // 
            this.tc_item_statistics.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tc_item_statistics.Controls.Add(this.ultraTabPageControl4);
            this.tc_item_statistics.Controls.Add(this.ultraTabPageControl6);
            this.tc_item_statistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_item_statistics.Location = new System.Drawing.Point(0, 0);
            this.tc_item_statistics.Name = "tc_item_statistics";
            this.tc_item_statistics.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tc_item_statistics.Size = new System.Drawing.Size(784, 501);
            this.tc_item_statistics.TabIndex = 19;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Generelt";
            this.tc_item_statistics.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(780, 475);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gb_item_statistics);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(780, 475);
            // 
            // gb_item_statistics
            // 
            this.gb_item_statistics.Controls.Add(this.tb_item_statistics_name);
            this.gb_item_statistics.Controls.Add(this.tb_item_statistics_id);
            this.gb_item_statistics.Controls.Add(this.label1);
            this.gb_item_statistics.Controls.Add(this.label2);
            this.gb_item_statistics.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gb_item_statistics.HeaderAppearance = appearance1;
            this.gb_item_statistics.Location = new System.Drawing.Point(0, 0);
            this.gb_item_statistics.Name = "gb_item_statistics";
            this.gb_item_statistics.Size = new System.Drawing.Size(780, 475);
            this.gb_item_statistics.TabIndex = 558;
            this.gb_item_statistics.Text = "Stamdata";
            // 
            // tb_item_statistics_name
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.tb_item_statistics_name.Appearance = appearance2;
            this.tb_item_statistics_name.BackColor = System.Drawing.Color.White;
            this.tb_item_statistics_name.Location = new System.Drawing.Point(102, 52);
            this.tb_item_statistics_name.MaxLength = 100;
            this.tb_item_statistics_name.Name = "tb_item_statistics_name";
            this.tb_item_statistics_name.ReadOnly = true;
            this.tb_item_statistics_name.Size = new System.Drawing.Size(299, 21);
            this.tb_item_statistics_name.TabIndex = 2;
            // 
            // tb_item_statistics_id
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.tb_item_statistics_id.Appearance = appearance3;
            this.tb_item_statistics_id.BackColor = System.Drawing.Color.White;
            this.tb_item_statistics_id.Location = new System.Drawing.Point(102, 25);
            this.tb_item_statistics_id.Name = "tb_item_statistics_id";
            this.tb_item_statistics_id.ReadOnly = true;
            this.tb_item_statistics_id.Size = new System.Drawing.Size(99, 21);
            this.tb_item_statistics_id.TabIndex = 100;
            this.tb_item_statistics_id.TabStop = false;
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
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Navn (Statistik)";
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gridNavigator1);
            this.ultraTabPageControl6.Controls.Add(this.grid_item_statistics);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(780, 475);
            // 
            // grid_item_statistics
            // 
            this.grid_item_statistics.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_item_statistics.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_item_statistics.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_item_statistics.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_item_statistics.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_item_statistics.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_item_statistics.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_item_statistics.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_item_statistics.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_item_statistics.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_item_statistics.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_item_statistics.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_item_statistics.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_item_statistics.DisplayLayout.Override.CellPadding = 0;
            this.grid_item_statistics.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_item_statistics.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_item_statistics.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_item_statistics.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_item_statistics.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_item_statistics.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_item_statistics.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_item_statistics.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_item_statistics.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_item_statistics.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_item_statistics.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_item_statistics.DisplayLayout.UseFixedHeaders = true;
            this.grid_item_statistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_item_statistics.Location = new System.Drawing.Point(0, 0);
            this.grid_item_statistics.Name = "grid_item_statistics";
            this.grid_item_statistics.Size = new System.Drawing.Size(780, 475);
            this.grid_item_statistics.TabIndex = 1;
            this.grid_item_statistics.Text = "ultraGrid1";
            this.grid_item_statistics.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_item_statistics_InitializeLayout);
            this.grid_item_statistics.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_item_statistics_DoubleClickRow);
            // 
            // gridNavigator1
            // 
            this.gridNavigator1._TitleColumnName = "Name";
            this.gridNavigator1._Ultragrid = this.grid_item_statistics;
            this.gridNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridNavigator1.Location = new System.Drawing.Point(0, 443);
            this.gridNavigator1.Name = "gridNavigator1";
            this.gridNavigator1.Size = new System.Drawing.Size(780, 32);
            this.gridNavigator1.TabIndex = 39;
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
            // item_statistics_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 564);
            this.Controls.Add(this.item_statistics_form_Fill_Panel);
            this.Controls.Add(this._CRMActivityType_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CRMActivityType_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CRMActivityType_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._CRMActivityType_Toolbars_Dock_Area_Top);
            this.Name = "item_statistics_form";
            this.Text = "item_statistics_form";
            this.Load += new System.EventHandler(this.item_statistics_form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.item_statistics_form_KeyDown);
            this.item_statistics_form_Fill_Panel.ClientArea.ResumeLayout(false);
            this.item_statistics_form_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tc_item_statistics)).EndInit();
            this.tc_item_statistics.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_item_statistics)).EndInit();
            this.gb_item_statistics.ResumeLayout(false);
            this.gb_item_statistics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_item_statistics_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_item_statistics_id)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_item_statistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
