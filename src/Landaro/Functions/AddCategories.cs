/*
 * Lists the active company's product categories in a grid on the first tab and edits the current
 * one's name on the second tab, with all database work going through one Entity Framework context
 * held for the form's lifetime. GetData queries that context into a list and wraps it in a new
 * BindingSource, and the grid and both text editors are bound to it, so the editors always follow
 * the grid's current row. Toolbar clicks are routed by ultraToolbarsManager1_ToolClick to the add,
 * edit, save, cancel and refresh handlers. Add and Edit lock the list tab and enable the editor
 * group. Save commits the context's tracked changes and Cancel undoes them through RollBack, and
 * both return to the list. Load and Shown share the wait form and the _closeForm flag.
 */
using Landaro.Utilities;
using Landaro.Utilities.EF;
using GlobalCacheAll;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using MenuToolLib;
using System;
using System.Data.Entity;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Functions
{
    /// <summary>
    /// AddCategories
    /// </summary>
    public class AddCategories : Form
    {
        /// <summary>
        /// Created and shown in Load, then closed and disposed either by Load's catch block or by
        /// Shown on success.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;
        /// <summary>
        /// A single context for the whole life of the form. Every query, added entity and
        /// SaveChanges call goes through it, so its change tracker holds all unsaved edits until
        /// Save or Cancel. It is disposed in Dispose.
        /// </summary>
        private LandaroInventoryEntities InventoryContext = new Landaro.Utilities.EF.LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities"));
        /// <summary>
        /// GetData replaces this with a new instance on each load. The grid and both editors bind
        /// to it, so its Position is the current category.
        /// </summary>
        private BindingSource bs_Categories = new BindingSource();
        /// <summary>
        /// The result of the last GetData query, limited to the active company. Its entities are
        /// tracked by InventoryContext.
        /// </summary>
        private List<ProductCategories> ProductCategoriesList = new List<ProductCategories>();
        /// <summary>
        /// Set only by Load's catch block and read by Shown.
        /// </summary>
        private bool _closeForm = false;
        /// <summary>
        /// The tool keys of this manager are matched in ultraToolbarsManager1_ToolClick, and
        /// MenuClass switches which tools are available.
        /// </summary>
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraPanel DebitorPrisKode_Fill_Panel;
        private UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Top;
        private UltraGrid grid_categories;
        /// <summary>
        /// Holds the id and name editors on tab 1. SetMemGroupEnable switches it between edit mode
        /// and read-only mode.
        /// </summary>
        private UltraGroupBox gbSalgPrisKode;
        private Label label1;
        private Label label2;
        private UltraTextEditor tb_name;
        private UltraTextEditor tb_id;
        /// <summary>
        /// Tab 0 ("Liste") holds the grid and tab 1 ("Generelt") holds the editors. The code
        /// selects tabs by these indexes.
        /// </summary>
        private UltraTabControl mcTab;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl6;
        /// <summary>
        /// Initializes a new instance of the <see cref="AddCategories"/> class.
        /// </summary>
        public AddCategories()
        {
            // InitializeComponent must run first, because CreateTab below uses
            // ultraToolbarsManager1, which it creates.
            InitializeComponent();
            // Sets global cache values, including the language prefix, before CreateTab builds
            // this form's toolbar tab. These values are shared state and not specific to this
            // form.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        /// <summary>
        /// Handles the Load event of the AddCategories control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AddCategories_Load(object sender, System.EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown handler receives keys before the focused
            // control does, so shortcuts work anywhere on the form.
            this.KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Blue;
            // The wait form stays visible through the whole data load. On success, Shown closes
            // it.
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Lagerlokationer ]..", 500);

            try
            {
                // Puts the toolbar into the same state that Save leaves it in before the first
                // data load.
                MenuClass.ToolbarManagerEnableDisable("save", true, ultraToolbarsManager1);
                // Index 0 selects the first category, if there is one.
                GetData(0);
            }
            catch (System.Exception Ex)
            {
                // The log entry name is the current time with slashes and spaces turned into
                // underscores and colons removed, so it holds no path-like characters.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AddCategories.cs AddCategories_Load (#FULL)", Ex, "");
                _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                // Load has already closed and disposed the wait form on failure. The flag tells
                // Shown not to touch it again and to close the form.
                _closeForm = true;
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the AddCategories control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        void AddCategories_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Passes the form name and the pressed keys to the shared shortcut handler, which
            // decides what, if anything, the keystroke does.
            shortcuts _val = new shortcuts();
            _val.name = this.Name;
            _val.keys_pressed = e;
            shortcuts.run_general_shortcuts(_val);
        }

        /// <summary>
        /// Handles the Shown event of the AddCategories control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AddCategories_Shown(object sender, System.EventArgs e)
        {
            // When loading failed, the wait form is already gone and the form itself is closed.
            if (_closeForm)
            {
                this.Close();
            }
            else
            {
                // This is the success path: Load finished without an exception, so the wait form
                // is still open here and is closed and disposed now.
                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Gets the create params.
        /// </summary>
        /// <value>The create params.</value>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters and ORs one extra bit into the window class
                // style, leaving all other bits as they are.
                CreateParams _deafult = base.CreateParams;
                _deafult.ClassStyle = _deafult.ClassStyle | 512;
                return _deafult;
            }
        }

        #region Function

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="_thisRow">The this row.</param>
        private void GetData(Int32 _thisRow)
        {
            // Unbinds the grid before the binding source is replaced, so it does not keep showing
            // rows from the old source.
            grid_categories.DataSource = null;
            grid_categories.DataBindings.Clear();
            bs_Categories = new BindingSource();
            // ToList runs the query at once and returns only the rows whose Company matches the
            // active id. The same context instance is reused on every call.
            ProductCategoriesList = InventoryContext.ProductCategories.Where(w => w.Company == GlobalVar.ActiveId).ToList();
            // When nothing is found, an empty typed list is used instead, so the grid still gets
            // the ProductCategories columns.
            if (ProductCategoriesList.Count > 0)
                bs_Categories.DataSource = ProductCategoriesList;
            else
                bs_Categories.DataSource = new List<ProductCategories>();
            grid_categories.DataSource = (object)bs_Categories;
            // The editors were bound to the previous binding source. Their bindings are cleared
            // here so that the next two lines can bind them again, because WinForms rejects a
            // second binding to the same property of one control.
            DbFunctionsAll.ClearBindingInControl(gbSalgPrisKode);
            // The binding member names are the entity's property names "id" and "name". The grid
            // column is addressed as "Name" in InitializeLayout.
            tb_id.DataBindings.Add("Text", bs_Categories, "id");
            tb_name.DataBindings.Add("Text", bs_Categories, "name");

            grid_categories.Selected.Rows.Clear();
            grid_categories.ActiveRow = null;
            if (grid_categories.Rows.Count > 0)
            {
                // Clamps the requested row into range. For example, a request for index 5 with 3
                // rows becomes 2, and a negative index becomes 0.
                if (_thisRow >= grid_categories.Rows.Count)
                    _thisRow = grid_categories.Rows.Count - 1;
                if (_thisRow < 0)
                    _thisRow = 0;
                grid_categories.Rows[_thisRow].Activate();
                grid_categories.Rows[_thisRow].Selected = true;
                // With rows, edit and delete go in the first argument; with none, they go in the
                // second. This way they are offered only when there is a row to act on.
                MenuClass.ToolbarManagerEnableDisable("edit|delete", "", ultraToolbarsManager1);
            }
            else
            {
                MenuClass.ToolbarManagerEnableDisable("", "edit|delete", ultraToolbarsManager1);
            }
            grid_categories.Focus();
        }

        /// <summary>
        /// Rolls the back.
        /// </summary>
        public void RollBack()
        {
            try
            {
                // The changed entries are copied to a list first, because changing entry states
                // while enumerating the tracker would change the set being enumerated.
                var changedEntries = InventoryContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged).ToList();
                foreach (var entry in changedEntries)
                {
                    switch (entry.State)
                    {
                        case EntityState.Modified:
                            // Copies the original values back into the entity, which bound
                            // controls display, and then marks it unchanged so SaveChanges ignores
                            // it.
                            entry.CurrentValues.SetValues(entry.OriginalValues);
                            entry.State = EntityState.Unchanged;
                            break;
                        case EntityState.Added:
                            // A newly added category is removed from the binding source, so its
                            // grid row disappears. It is then detached so the context will not
                            // insert it.
                            bs_Categories.Remove(entry.Entity);
                            entry.State = EntityState.Detached;
                            break;
                        case EntityState.Deleted:
                            // Marking a deleted entity as unchanged keeps it in the context as
                            // though it had never been removed.
                            entry.State = EntityState.Unchanged;
                            break;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        #endregion Function

        #region Events

        /// <summary>
        /// Handles the ToolClick event of the ultraToolbarsManager1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinToolbars.ToolClickEventArgs"/> instance containing the event data.</param>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Moving focus to the tab control makes the focused editor validate, which pushes its
            // text into the bound entity before the tool runs.
            mcTab.Focus();
            try
            {
                // Keys are compared in lower case. A key with no matching case does nothing.
                switch (e.Tool.Key.ToLower())
                {
                    case "add":
                        this.ToolClick_Add();
                        break;
                    case "edit":
                        this.ToolClick_Edit();
                        break;
                    case "save":
                        this.ToolClick_Save();
                        break;
                    case "cancel":
                        this.ToolClick_Cancel();
                        break;
                    case "delete":
                        this.ToolClick_Delete();
                        break;
                    case "refresh":
                        this.ToolClick_Refresh();
                        break;
                    case "exitform":
                        this.Close();
                        break;
                }
            }
            catch (System.Exception Ex)
            {
                // Any exception from a tool handler, including a failed SaveChanges, is logged
                // here and the form stays open.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AddCategories.cs ultraToolbarsManager1_ToolClick (#FULL)", Ex, "");
            }
        }

        /// <summary>
        /// Toolbars the buttons tool add.
        /// </summary>
        private void ToolClick_Add()
        {
            MenuClass.ToolbarManagerEnableDisable("add", true, ultraToolbarsManager1);
            if (mcTab.SelectedTab.Index != 1)
            {
                // Switches to the "Generelt" tab, where the editors are.
                mcTab.SelectedTab = mcTab.Tabs[1];
                mcTab.ActiveTab = mcTab.Tabs[1];
            }
            // Fills the new category with the active company, an empty name, the current user as
            // creator and modifier, and the current time for both timestamps.
            ProductCategories _val = new ProductCategories();
            _val.Company = GlobalVar.ActiveId;
            _val.name = "";
            _val.c_by = GlobalVar._CurrentUserId;
            _val.c_date = DateTime.Now;
            _val.m_by = GlobalVar._CurrentUserId;
            _val.m_date = DateTime.Now;

            // The category is tracked as Added, so Save inserts it and Cancel's RollBack removes
            // it.
            InventoryContext.ProductCategories.Add(_val);

            // The category is also added to the binding source so the grid shows it.
            // select_last_row then moves to it, so the editors bind to this new category.
            bs_Categories.Add(_val);
            GridFunction.select_last_row(grid_categories, null);

            grid_categories.Refresh();
            // Disabling the list tab keeps the user on the editor until Save or Cancel enables it
            // again.
            mcTab.Tabs[0].Enabled = false;

            DbFunctionsAll.SetMemGroupEnable(gbSalgPrisKode, "enable");
            // The id is never editable, in add mode or in edit mode.
            tb_id.Enabled = false;
            tb_name.Focus();
            tb_name.Select(0, 0);
        }

        /// <summary>
        /// Toolbars the buttons tool edit.
        /// </summary>
        private void ToolClick_Edit()
        {
            // Works like Add but creates no entity. Text typed into tb_name changes the tracked
            // entity directly through the binding.
            MenuClass.ToolbarManagerEnableDisable("edit", true, ultraToolbarsManager1);
            if (mcTab.SelectedTab.Index != 1)
            {
                mcTab.SelectedTab = mcTab.Tabs[1];
                mcTab.ActiveTab = mcTab.Tabs[1];
            }
            mcTab.Tabs[0].Enabled = false;
            DbFunctionsAll.SetMemGroupEnable(gbSalgPrisKode, "enable");
            tb_id.Enabled = false;
            tb_name.Focus();
            tb_name.Select(0, 0);
        }

        /// <summary>
        /// Toolbars the buttons tool save.
        /// </summary>
        private void ToolClick_Save()
        {
            Cursor.Current = Cursors.WaitCursor;
            var changedEntries = InventoryContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged).ToList();
            // Writes every pending insert and update in the context, not just the current row. If
            // this throws, the rest of the method is skipped, so the form stays in edit mode with
            // the wait cursor set.
            InventoryContext.SaveChanges();
            MenuClass.ToolbarManagerEnableDisable("save", true, ultraToolbarsManager1);
            // Returns to the list tab, enables it, and switches the editor group back to
            // read-only.
            mcTab.SelectedTab = mcTab.Tabs[0];
            mcTab.ActiveTab = mcTab.Tabs[0];
            mcTab.Tabs[0].Enabled = true;
            DbFunctionsAll.SetMemGroupEnable(gbSalgPrisKode, "");
            if (grid_categories.Rows.Count > 0)
                MenuClass.ToolbarManagerEnableDisable("edit|delete", "", ultraToolbarsManager1);
            else
                MenuClass.ToolbarManagerEnableDisable("", "edit|delete", ultraToolbarsManager1);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Toolbars the buttons tool cancel.
        /// </summary>
        private void ToolClick_Cancel()
        {
            // RollBack runs before the row count check below, so a category that was just added
            // has already been removed when that check runs.
            RollBack();
            MenuClass.ToolbarManagerEnableDisable("cancel", true, ultraToolbarsManager1);
            mcTab.SelectedTab = mcTab.Tabs[0];
            mcTab.ActiveTab = mcTab.Tabs[0];
            mcTab.Tabs[0].Enabled = true;
            DbFunctionsAll.SetMemGroupEnable(gbSalgPrisKode, "");

            if (grid_categories.Rows.Count > 0)
                MenuClass.ToolbarManagerEnableDisable("edit|delete", "", ultraToolbarsManager1);
            else
                MenuClass.ToolbarManagerEnableDisable("", "edit|delete", ultraToolbarsManager1);
        }

        /// <summary>
        /// Toolbars the buttons tool delete.
        /// </summary>
        private void ToolClick_Delete()
        {
            MenuClass.ToolbarManagerEnableDisable("delete", true, ultraToolbarsManager1);
            MessageBox.Show("Denne funktion kommer i kommede version!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            MenuClass.ToolbarManagerEnableDisable("save", true, ultraToolbarsManager1);
            // Sets the edit and delete tools from the current row count, in the same way Save,
            // Cancel and Refresh do.
            if (grid_categories.Rows.Count > 0)
            {
                MenuClass.ToolbarManagerEnableDisable("edit|delete", "", ultraToolbarsManager1);
            }
            else
            {
                MenuClass.ToolbarManagerEnableDisable("", "edit|delete", ultraToolbarsManager1);
            }
        }

        /// <summary>
        /// Toolbars the buttons tool refresh.
        /// </summary>
        private void ToolClick_Refresh()
        {
            MenuClass.ToolbarManagerEnableDisable("refresh", true, ultraToolbarsManager1);
            // Keeps the current index so that GetData selects the same position after reloading.
            // If there are now fewer rows, GetData clamps the index.
            Int32 _position = bs_Categories.Position;
            GetData(_position);
            MenuClass.ToolbarManagerEnableDisable("save", true, ultraToolbarsManager1);
            if (grid_categories.Rows.Count > 0)
                MenuClass.ToolbarManagerEnableDisable("edit|delete", "", ultraToolbarsManager1);
            else
                MenuClass.ToolbarManagerEnableDisable("", "edit|delete", ultraToolbarsManager1);
        }

        /// <summary>
        /// Grids the initialize layout.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs"/> instance containing the event data.</param>
        private void grid_categories_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _col = 0;
            grid_categories.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_categories.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];
            // Hides every column first, so only the columns shown below are visible, whatever
            // other properties the entity has.
            for (var _i = 0; _i <= band.Columns.Count - 1; _i++)
            {
                band.Columns[_i].Hidden = true;
                GridFilter.@default = band.Columns[_i];
            }
            // _col gives the visible columns positions 1 and 2, in the order they are set up here.
            _col = _col + 1;
            band.Columns["id"].Header.Caption = "Id";
            band.Columns["id"].Width = 100;
            band.Columns["id"].Header.VisiblePosition = _col;
            band.Columns["id"].Hidden = false;
            band.Columns["id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;


            _col = _col + 1;
            grid_categories.DisplayLayout.Bands[0].Columns["Name"].Header.Caption = "Kategori";
            grid_categories.DisplayLayout.Bands[0].Columns["Name"].Width = 350;
            grid_categories.DisplayLayout.Bands[0].Columns["Name"].Header.VisiblePosition = _col;
            grid_categories.DisplayLayout.Bands[0].Columns["Name"].Hidden = false;
            grid_categories.DisplayLayout.Bands[0].Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            // Switches to single-row selection and row selection on click, replacing the
            // cell-select action set in the designer.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultragrid.set_grid_override_settings(grid_categories, true, true, true, false, null, null);
        }

        /// <summary>
        /// Handles the DoubleClickRow event of the grid_categories control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs"/> instance containing the event data.</param>
        private void grid_categories_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Acts only when the active row is a real data row with a non-negative index. In that
            // case it opens the editor tab without entering edit mode.
            if (grid_categories.ActiveRow != null && grid_categories.ActiveRow.Index != -1)
            {
                if (mcTab.SelectedTab.Index != 1)
                {
                    mcTab.SelectedTab = mcTab.Tabs[1];
                    mcTab.ActiveTab = mcTab.Tabs[1];
                }
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the grid_categories control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void grid_categories_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks the Delete key as handled while a row is active, so the grid does not process
            // it further.
            if (e.KeyCode == Keys.Delete && (grid_categories.ActiveRow != null && grid_categories.ActiveRow.Index != -1))
                e.Handled = true;
        }

        #endregion Events

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The context is disposed only during an explicit dispose, after the designer
            // components and before the base form.
            if (disposing)
            {
                InventoryContext.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddCategories));
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_categories = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbSalgPrisKode = new Infragistics.Win.Misc.UltraGroupBox();
            this.tb_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_id = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DebitorPrisKode_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._DebitorPrisKode_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._DebitorPrisKode_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DebitorPrisKode_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_categories)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbSalgPrisKode)).BeginInit();
            this.gbSalgPrisKode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_id)).BeginInit();
            this.DebitorPrisKode_Fill_Panel.ClientArea.SuspendLayout();
            this.DebitorPrisKode_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.grid_categories);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(621, 522);
            // 
            // grid_categories
            // 
            this.grid_categories.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_categories.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_categories.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_categories.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_categories.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_categories.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_categories.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_categories.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_categories.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_categories.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_categories.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_categories.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_categories.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grid_categories.DisplayLayout.Override.CellPadding = 0;
            this.grid_categories.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCellWithMousePosition;
            this.grid_categories.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_categories.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_categories.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_categories.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_categories.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_categories.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_categories.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_categories.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_categories.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_categories.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_categories.DisplayLayout.UseFixedHeaders = true;
            this.grid_categories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_categories.Location = new System.Drawing.Point(0, 0);
            this.grid_categories.Name = "grid_categories";
            this.grid_categories.Size = new System.Drawing.Size(621, 522);
            this.grid_categories.TabIndex = 6;
            this.grid_categories.Text = "ultraGrid1";
            this.grid_categories.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_categories_InitializeLayout);
            this.grid_categories.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_categories_DoubleClickRow);
            this.grid_categories.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_categories_KeyDown);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gbSalgPrisKode);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(621, 522);
            // 
            // gbSalgPrisKode
            // 
            this.gbSalgPrisKode.Controls.Add(this.tb_name);
            this.gbSalgPrisKode.Controls.Add(this.tb_id);
            this.gbSalgPrisKode.Controls.Add(this.label1);
            this.gbSalgPrisKode.Controls.Add(this.label2);
            this.gbSalgPrisKode.Dock = System.Windows.Forms.DockStyle.Top;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbSalgPrisKode.HeaderAppearance = appearance1;
            this.gbSalgPrisKode.Location = new System.Drawing.Point(0, 0);
            this.gbSalgPrisKode.Name = "gbSalgPrisKode";
            this.gbSalgPrisKode.Size = new System.Drawing.Size(621, 266);
            this.gbSalgPrisKode.TabIndex = 558;
            this.gbSalgPrisKode.Text = "Position";
            // 
            // tb_name
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.tb_name.Appearance = appearance2;
            this.tb_name.BackColor = System.Drawing.Color.White;
            this.tb_name.Location = new System.Drawing.Point(89, 51);
            this.tb_name.Name = "tb_name";
            this.tb_name.ReadOnly = true;
            this.tb_name.Size = new System.Drawing.Size(180, 21);
            this.tb_name.TabIndex = 20;
            // 
            // tb_id
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.tb_id.Appearance = appearance3;
            this.tb_id.BackColor = System.Drawing.Color.White;
            this.tb_id.Enabled = false;
            this.tb_id.Location = new System.Drawing.Point(89, 24);
            this.tb_id.Name = "tb_id";
            this.tb_id.ReadOnly = true;
            this.tb_id.Size = new System.Drawing.Size(96, 21);
            this.tb_id.TabIndex = 10;
            this.tb_id.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Id";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Navn";
            // 
            // DebitorPrisKode_Fill_Panel
            // 
            // 
            // DebitorPrisKode_Fill_Panel.ClientArea
            // 
            this.DebitorPrisKode_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.DebitorPrisKode_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.DebitorPrisKode_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DebitorPrisKode_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.DebitorPrisKode_Fill_Panel.Name = "DebitorPrisKode_Fill_Panel";
            this.DebitorPrisKode_Fill_Panel.Size = new System.Drawing.Size(625, 548);
            this.DebitorPrisKode_Fill_Panel.TabIndex = 0;
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl4);
            this.mcTab.Controls.Add(this.ultraTabPageControl6);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(0, 0);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Size = new System.Drawing.Size(625, 548);
            this.mcTab.TabIndex = 12;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Generelt";
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(621, 522);
            // 
            // _DebitorPrisKode_Toolbars_Dock_Area_Left
            // 
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Left";
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 548);
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _DebitorPrisKode_Toolbars_Dock_Area_Right
            // 
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(633, 55);
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Right";
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 548);
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _DebitorPrisKode_Toolbars_Dock_Area_Top
            // 
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Top";
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(641, 55);
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _DebitorPrisKode_Toolbars_Dock_Area_Bottom
            // 
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 603);
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Bottom";
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(641, 8);
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // AddCategories
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 611);
            this.Controls.Add(this.DebitorPrisKode_Fill_Panel);
            this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddCategories";
            this.Text = "Lagerlokationer";
            this.Load += new System.EventHandler(this.AddCategories_Load);
            this.Shown += new System.EventHandler(this.AddCategories_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCategories_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_categories)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbSalgPrisKode)).EndInit();
            this.gbSalgPrisKode.ResumeLayout(false);
            this.gbSalgPrisKode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_id)).EndInit();
            this.DebitorPrisKode_Fill_Panel.ClientArea.ResumeLayout(false);
            this.DebitorPrisKode_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
        #region Declaration

        /// <summary>
        /// Container for the designer-created components, such as the toolbar manager. Dispose
        /// disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #endregion
    }
}
