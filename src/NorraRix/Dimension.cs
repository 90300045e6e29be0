/*
 * Shows a list of dimension values in a grid on one tab and edits the current value on a second
 * tab. The load handler fetches a DataTable, places it in a DataSet, and binds the grid and the
 * two edit fields to one BindingSource, so the grid's current row is the row being edited. Toolbar
 * clicks switch between a browse state and an edit state. Add and edit unlock the edit group and
 * leave only save and cancel enabled. Save, cancel and delete pass the DataSet or table to shared
 * helpers, then restore the browse state. All toolbar cases reach the data through the fields
 * filled in load, so load must run before any tool is used.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace NorraRix
{
    /// <summary>
    /// Keeps the table, its DataSet and the BindingSource as fields, so every handler works on the
    /// same loaded data instead of fetching again.
    /// </summary>
    public class Dimension : Form
    {
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage4;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridDimension;
        private System.Windows.Forms.TabPage tabPage1;
        private Infragistics.Win.Misc.UltraGroupBox gbStamdata;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Dimension_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Dimension_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Dimension_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Dimension_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.NumericUpDown eSortOrder;
        private System.Windows.Forms.TextBox eDim;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// The empty table created here is replaced in load before it is used; only the fetched
        /// table ever joins _ds.
        /// </summary>
        DataTable _dt = new DataTable();
        /// <summary>
        /// After load this DataSet holds one table; delete, add and save all look it up by name
        /// rather than through _dt.
        /// </summary>
        DataSet _ds = new DataSet();
        /// <summary>
        /// Delete and save cast Current to DataRowView, which depends on DataSource being a
        /// DataTable as set in load.
        /// </summary>
        BindingSource bs = new BindingSource();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must come first: it creates ultraToolbarsManager1 and sets Name to
        /// "Dimension", which CreateTab then uses to fill that manager.
        /// </summary>
        public Dimension()
        {
            InitializeComponent();

            //Toolbar and menu
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // The language prefix is set on the shared cache before CreateTab, which builds the
            // toolbar for this form's name.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

        }

        /// <summary>
        /// Runs after the constructor, so the tools built by CreateTab already exist; the five tool
        /// keys used here and in ToolClick must be among those CreateTab created.
        /// </summary>
        private void Dimension_Load(object sender, EventArgs e)
        {
            //Preview key before child-controls
            this.KeyPreview = true;

            //Infragistics Silver color
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;

            //Updates
            _dt = Landaro.DAL.DBDimensionerFunc.GetDimensioner();
            // The grid and both edit controls share this one BindingSource, so moving in the grid
            // changes what the edit tab shows.
            bs.DataSource = _dt;
            // DataSet.Tables.Add throws if the table already belongs to another DataSet or if a
            // table of the same name is already present, so this step relies on load running once
            // per form.
            _ds.Tables.Add(_dt);
            // AcceptChanges right after loading marks every fetched row as unchanged, so only
            // later edits count as pending.
            _ds.AcceptChanges();

            //DATABINDING
            //GRID
            this.gridDimension.SetDataBinding(bs, "");

            //CONTROLS
            eDim.DataBindings.Add("Text", bs, "Value");
            // The field name "Sortering" must match the column returned by GetDimensioner and the
            // column set in the add case.
            eSortOrder.DataBindings.Add("Text", bs, "Sortering");

            //TOOLBAR start
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            // Browse state: add, edit and delete on, save and cancel off. The delete, save and
            // cancel cases restore exactly this set, and add and edit invert it.
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

        }

        /// <summary>
        /// Raised when the grid builds its layout for the bound table, so the column setup below
        /// applies to whatever columns GetDimensioner returned; it depends on a column named
        /// "Value".
        /// </summary>
        private void gridDimension_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Counter for visible positions; it is raised once before the only column that is
            // shown.
            int col = 0;

            //GRID general
            this.gridDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.gridDimension.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            //Datafield
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // Row-select on click replaces the designer's EditAndSelectText, so clicking a cell
            // selects the row instead of editing in the grid; edits go through the second tab.
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            //Skjul alle kolonner
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            // Every column is hidden first, so a new column from the data layer stays out of sight
            // until it is shown below.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                //Filteres
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            // col becomes 1 here; it gives the VisiblePosition of the single shown column.
            col++;
            // Only "Value" is shown, with a fixed caption, width 60 and position 1; every other
            // column stays hidden from the loop above.
            band.Columns["Value"].Header.Caption = "Dimension";
            band.Columns["Value"].Width = 60;
            band.Columns["Value"].Header.VisiblePosition = col;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            // Called after the column setup, as the last step of the layout handler.
            Landaro.Functions.ultragrid.set_grid_override_settings(gridDimension, true, true, true, false);
        }


        /// <summary>
        /// Add and edit leave the form in the edit state, and only save or cancel bring it back;
        /// delete and exitform work from the browse state.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            DialogResult result;

            // Tool keys are lowercased before matching, so the case labels must stay lowercase;
            // the "Cancel" string passed to the helper below is unaffected.
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":
                    this.Close();
                    break;

                case "delete":
                    // Delete needs exactly one selected row and an active row; otherwise no prompt
                    // is shown and only the toolbar is reset.
                    if (this.gridDimension.ActiveRow != null && this.gridDimension.Selected.Rows.Count == 1)
                    {
                        result = DialogResult.No;
                        // The prompt text uses the active row's "Value" cell; the dialog result
                        // alone decides whether anything is deleted.
                        result = MessageBox.Show("Vil du slette  " + this.gridDimension.ActiveRow.Cells["Value"].Value.ToString() + " ) ?", " www.company.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.Yes)
                        {
                            //Pointer til DataRowView
                            DataRow row = ((DataRowView)bs.Current).Row;
                            // The table is looked up by the name "Dimensioner", so the DataTable
                            // returned by GetDimensioner must carry that TableName or this indexer
                            // returns null.
                            int index = _ds.Tables["Dimensioner"].Rows.IndexOf(row);
                            //Delete
                            int rc = ToolLib.DbFunctionsAll.DoDelete(_ds.Tables["Dimensioner"], index, "id");
                            // Only a return value of 1 removes the row locally; any other value
                            // leaves table and grid as they were and only resets the toolbar.
                            // After a local Delete, AcceptChanges drops the row from the table, so
                            // it does not stay as a pending deletion.
                            if (rc == 1)
                            {
                                //Du sletter noget i DS og derefter skal du navigere på BS ellers fejler det pga synkronisation læg mærke til ID = 0, dvs. der findes ikke data men du står i DS
                                //Grid skal findes og lige sættes focus på
                                // Evt gem position = hvis der er flere rekorder i DS og grid BUG
                                int save = this.gridDimension.ActiveRow.Index - 1;

                                //Datarow.Delete - lukker rækken i DS og derved styber BS activrow på 0 tabel items
                                this._ds.Tables["Dimensioner"].Rows[index].Delete();

                                //Put new row on focus
                                if (save >= 0)
                                {
                                    // Rows[save] is read after the Delete call above.
                                    this.gridDimension.Rows[save].Activate();
                                    this.gridDimension.Rows[save].Selected = true;
                                }

                                //Cleanup
                                _ds.AcceptChanges();
                            }
                        }
                    }

                    //TOOLBAR end
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    break;

                case "add":

                    //TOOLBAR start
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    tabControl1.SelectedIndex = 1;
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbStamdata, "enable");

                    DataRow rowad = this._ds.Tables["Dimensioner"].NewRow();
                    // id 0 marks a row not yet in the database; the delete comment above relies on
                    // this to tell an unsaved row from a stored one.
                    rowad["id"] = 0;
                    // The Company column takes the ActiveId current when add is pressed, tying the
                    // new row to that value.
                    rowad["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                    // Value starts as an empty string, so eDim opens blank; the designer caps its
                    // input at 10 characters.
                    rowad["Value"] = "";
                    // Sortering starts at 1, which is the Minimum of eSortOrder; a lower value
                    // would fall outside the bound control's range.
                    rowad["Sortering"] = 1;
                    // Because load accepted all changes, this Added row is the only pending change
                    // until save or cancel runs.
                    this._ds.Tables["Dimensioner"].Rows.Add(rowad);

                    // The new row is the last item in the bound list; the grid row is looked up
                    // by that list index, so sorting in the grid does not change which row gets focus.
                    Infragistics.Win.UltraWinGrid.UltraGridRow newGridRow = this.gridDimension.Rows.GetRowWithListIndex(bs.Count - 1);
                    // Activating and selecting the new row makes it the grid's current row, which
                    // the save case later reads through bs.Current.
                    newGridRow.Activate();
                    newGridRow.Selected = true;
                    eDim.Focus();
                    break;

                case "save":

                    // The wait cursor covers the helper call below; the toolbar and tab are then
                    // put back to the browse state, whatever the helper returns.
                    Cursor.Current = Cursors.WaitCursor;

                    //Pointer til DataRowView
                    DataRow rowsa = ((DataRowView)bs.Current).Row;
                    // indexsa and gsa are read before DoInsertUpdateCancel, which receives the
                    // BindingSource and may move its position.
                    int indexsa = _ds.Tables["Dimensioner"].Rows.IndexOf(rowsa);
                    //Grid position
                    int gsa = this.bs.Position;
                    // The same helper serves save and cancel; only the first argument differs, and
                    // table name and key column must match those used for delete.
                    int rc2 = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", bs, _ds, "Dimensioner", 1, true, "id");

                    //TOOLBAR end
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    // An empty mode string makes the edit group read-only again after save;
                    // "enable" opens it in add and edit.
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbStamdata, "");
                    // Returns to the list tab after the edit group is locked again.
                    tabControl1.SelectedIndex = 0;
                    break;

                // Unlike add, no row is created: the current row is edited in place through the
                // bound fields, and only save or cancel ends the edit.
                case "edit":

                    //TOOLBAR start
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbStamdata, "enable");
                    tabControl1.SelectedIndex = 1;
                    // Focus is set after the tab switch, because a control on a tab page that is
                    // not shown cannot take focus.
                    eDim.Focus();
                    break;

                case "cancel":
                    // The return value is ignored here, so the toolbar and tabs are reset even if
                    // cancel fails.
                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", bs, _ds, "Dimensioner", 1, true, "id");

                    //TOOLBAR end
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbStamdata, "");
                    tabControl1.SelectedIndex = 0;
                    break;

                // Any other tool key that CreateTab adds to this toolbar is ignored here.
                default:
                    break;
            }
        }

        // LISTETAB 
        private void gridDimension_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // A double-click only switches to the edit tab; the fields stay read-only until edit
            // or add is pressed.
            tabControl1.SelectedIndex = 1;
        }

        /// <summary>
        /// KeyPreview, set in load, lets the form see keys before the focused child control; the
        /// form name and key event go to the shared shortcut runner.
        /// </summary>
        private void Dimension_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcuts
            Landaro.Utilities.shortcuts r = new Landaro.Utilities.shortcuts();
            r.name = this.Name;
            r.keys_pressed = e;
            Landaro.Utilities.shortcuts.run_general_shortcuts(r);
        }

        /// <summary>
        /// The components container holds the toolbars manager, which was created with it, so
        /// disposing components releases the manager; child controls are disposed through
        /// base.Dispose.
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
        /// Layout code: eDim starts read-only with MaxLength 10, and eSortOrder (range 1 to 1000)
        /// and its label start hidden. The handlers for Load, KeyDown, ToolClick, InitializeLayout
        /// and DoubleClickRow are wired here, so removing a line here disconnects its handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Dimension_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Dimension_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Dimension_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Dimension_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gridDimension = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbStamdata = new Infragistics.Win.Misc.UltraGroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.eSortOrder = new System.Windows.Forms.NumericUpDown();
            this.eDim = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDimension)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbStamdata)).BeginInit();
            this.gbStamdata.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eSortOrder)).BeginInit();
            this.SuspendLayout();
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
            // _Dimension_Toolbars_Dock_Area_Top
            // 
            this._Dimension_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Dimension_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Dimension_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Dimension_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Dimension_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Dimension_Toolbars_Dock_Area_Top.Name = "_Dimension_Toolbars_Dock_Area_Top";
            this._Dimension_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(511, 55);
            this._Dimension_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Dimension_Toolbars_Dock_Area_Bottom
            // 
            this._Dimension_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Dimension_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Dimension_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Dimension_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Dimension_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Dimension_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 440);
            this._Dimension_Toolbars_Dock_Area_Bottom.Name = "_Dimension_Toolbars_Dock_Area_Bottom";
            this._Dimension_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(511, 8);
            this._Dimension_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Dimension_Toolbars_Dock_Area_Left
            // 
            this._Dimension_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Dimension_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Dimension_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Dimension_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Dimension_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Dimension_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Dimension_Toolbars_Dock_Area_Left.Name = "_Dimension_Toolbars_Dock_Area_Left";
            this._Dimension_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 385);
            this._Dimension_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Dimension_Toolbars_Dock_Area_Right
            // 
            this._Dimension_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Dimension_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Dimension_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Dimension_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Dimension_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Dimension_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(503, 55);
            this._Dimension_Toolbars_Dock_Area_Right.Name = "_Dimension_Toolbars_Dock_Area_Right";
            this._Dimension_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 385);
            this._Dimension_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(8, 55);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(495, 385);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gridDimension);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(487, 359);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Liste";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // gridDimension
            // 
            this.gridDimension.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridDimension.DisplayLayout.GroupByBox.Hidden = true;
            this.gridDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.gridDimension.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridDimension.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridDimension.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridDimension.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridDimension.DisplayLayout.Override.CellPadding = 0;
            this.gridDimension.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.gridDimension.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridDimension.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridDimension.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gridDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridDimension.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridDimension.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridDimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridDimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridDimension.DisplayLayout.UseFixedHeaders = true;
            this.gridDimension.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDimension.Location = new System.Drawing.Point(0, 0);
            this.gridDimension.Name = "gridDimension";
            this.gridDimension.Size = new System.Drawing.Size(487, 359);
            this.gridDimension.TabIndex = 6;
            this.gridDimension.Text = "ultraGrid1";
            this.gridDimension.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridDimension_InitializeLayout);
            this.gridDimension.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridDimension_DoubleClickRow);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbStamdata);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(487, 359);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Generelt";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gbStamdata
            // 
            this.gbStamdata.Controls.Add(this.label3);
            this.gbStamdata.Controls.Add(this.eSortOrder);
            this.gbStamdata.Controls.Add(this.eDim);
            this.gbStamdata.Controls.Add(this.label2);
            this.gbStamdata.Controls.Add(this.label1);
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gbStamdata.HeaderAppearance = appearance1;
            this.gbStamdata.Location = new System.Drawing.Point(6, 6);
            this.gbStamdata.Name = "gbStamdata";
            this.gbStamdata.Size = new System.Drawing.Size(472, 170);
            this.gbStamdata.TabIndex = 558;
            this.gbStamdata.Text = "Stamdata";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(209, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Max. 10 ciffer";
            // 
            // eSortOrder
            // 
            this.eSortOrder.Location = new System.Drawing.Point(103, 54);
            this.eSortOrder.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.eSortOrder.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.eSortOrder.Name = "eSortOrder";
            this.eSortOrder.ReadOnly = true;
            this.eSortOrder.Size = new System.Drawing.Size(100, 20);
            this.eSortOrder.TabIndex = 3;
            this.eSortOrder.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.eSortOrder.Visible = false;
            // 
            // eDim
            // 
            this.eDim.Location = new System.Drawing.Point(103, 25);
            this.eDim.MaxLength = 10;
            this.eDim.Name = "eDim";
            this.eDim.ReadOnly = true;
            this.eDim.Size = new System.Drawing.Size(100, 20);
            this.eDim.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Sortering";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Dimensions værdi";
            // 
            // Dimension
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 448);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this._Dimension_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Dimension_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Dimension_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Dimension_Toolbars_Dock_Area_Top);
            this.Name = "Dimension";
            this.Text = "Dimensioner";
            this.Load += new System.EventHandler(this.Dimension_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dimension_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDimension)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbStamdata)).EndInit();
            this.gbStamdata.ResumeLayout(false);
            this.gbStamdata.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eSortOrder)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
