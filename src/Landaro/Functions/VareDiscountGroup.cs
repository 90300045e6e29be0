/*
 * Shows the product discount groups in a grid on a "Liste" tab and lets the user add, edit, save
 * or cancel a group name on a "Generelt" tab. On load, GetData fetches a table, puts it in a
 * DataSet and binds both the grid and the name text box to one BindingSource, so both follow the
 * same current row. Toolbar clicks drive the editing cycle: add and edit lock the grid, enable the
 * edit group and switch to the second tab. Save and cancel hand the DataSet to
 * DbFunctionsAll.DoInsertUpdateCancel, lock the group again and return to the list. The tab
 * indexes 0 and 1 used throughout follow the order the tabs are added in InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using Landaro.DAL;
using Landaro.Utilities;
using ToolLib;

using Infragistics.Win.UltraWinTabControl;

using MenuToolLib;
using GlobalCacheAll;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinChart;

namespace Landaro.Functions
{
    public class VareDiscountGroup : Form
    {
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraPanel VareDiscountGroup_Fill_Panel;
        private UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Top;
        private UltraTabControl tcDiscountGroup;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraGrid gridRabatGruppe;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraGroupBox gbCustDiscount;
        private Label label3;
        private UltraTextEditor tbRabatGruppeNavn;

        /// <summary>
        /// These first instances are replaced in GetData on every load, so the bindings always
        /// point at the objects GetData creates.
        /// </summary>
        BindingSource _bsDiscountGroup = new BindingSource();
        DataTable _dtDiscountGroup = new DataTable();
        DataSet _dsDiscountGroup = new DataSet();

        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because CreateTab reads this.Name and fills
        /// ultraToolbarsManager1, which are both set up there.
        /// </summary>
        public VareDiscountGroup()
        {
            InitializeComponent();

            GlobalCache.Instance.LanguagePriFix = "GB";

            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            ultraToolbarsManager1.Ribbon.DisplayMode = default(RibbonDisplayMode);
        }

        private void VareDiscountGroup_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown handler sees keys before the focused control
            // does, so the shared shortcuts work from any control.
            this.KeyPreview = true;
            GetData();
        }
        private void VareDiscountGroup_KeyDown(object sender, KeyEventArgs e) { shortcuts s = new shortcuts(); s.name = Name; s.keys_pressed = e; shortcuts.run_general_shortcuts(s); }
        private void GetData()
        {
            // New objects are created on each call, so calling GetData again drops the old
            // bindings and the grid and text box are bound afresh below.
            _dtDiscountGroup = new DataTable();
            _bsDiscountGroup = new BindingSource();
            _dsDiscountGroup = new DataSet();
            using (db_conn conn = new db_conn())
            {
                // The connection is disposed when the block ends, but the returned DataTable stays
                // usable because a DataTable holds its rows without a connection.
                _dtDiscountGroup = db_price_discount_func.get_product_discount_groups(conn.da);
            }

            _dsDiscountGroup.Tables.Add(_dtDiscountGroup);
            // AcceptChanges marks every loaded row as Unchanged, so a later save only sees rows
            // the user added or modified.
            _dsDiscountGroup.AcceptChanges();

            _bsDiscountGroup.DataSource = _dsDiscountGroup;
            // On a DataSet source, DataMember names a table, so this works only if the fetched
            // table is named "VareDiscountGroup".
            _bsDiscountGroup.DataMember = "VareDiscountGroup";

            gridRabatGruppe.SetDataBinding(_bsDiscountGroup, "");

            if (gridRabatGruppe.Rows.Count == 0)
            {
                // With no rows there is nothing to edit, so "edit" goes in the second list, the
                // same list that holds the tools switched off while editing.
                MenuClass.ToolbarManagerEnableDisable("", "edit", ultraToolbarsManager1);
            }

            BindingToForm();
        }

        private void BindingToForm()
        {
            // Existing bindings are cleared first because binding the Text property a second time
            // would fail when GetData runs again.
            DbFunctionsAll.ClearBindingInControl(gbCustDiscount);

            // ReadValue pushes the current row's name into the box at once instead of waiting for
            // the next position change.
            tbRabatGruppeNavn.DataBindings.Add("Text", _bsDiscountGroup, "VareDiscountGroup").ReadValue();
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                #region Ny post til database
                case "add":         //tao ny
                    // The grid is disabled so the current row cannot move while its values are
                    // being edited through the bound text box.
                    gridRabatGruppe.Enabled = false;
                    MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform", ultraToolbarsManager1);

                    // The row gets the active company id and an empty name. Adding it to the table
                    // appends it, and the last grid row is then made current for the text box.
                    DataRow nyrad = _dsDiscountGroup.Tables["VareDiscountGroup"].NewRow();

                    nyrad["Company"] = GlobalVar.ActiveId;
                    nyrad["VareDiscountGroup"] = "";

                    _dsDiscountGroup.Tables["VareDiscountGroup"].Rows.Add(nyrad);

                    gridRabatGruppe.Rows[gridRabatGruppe.Rows.Count - 1].Activate();
                    gridRabatGruppe.Rows[gridRabatGruppe.Rows.Count - 1].Selected = true;
                    gridRabatGruppe.Refresh();

                    DbFunctionsAll.SetMemGroupEnable(gbCustDiscount, "enable");

                    // Only the list tab triggers a switch, so starting an add from the details tab
                    // leaves that tab open.
                    if (tcDiscountGroup.SelectedTab.Index == 0)
                    {
                        tcDiscountGroup.SelectedTab = tcDiscountGroup.Tabs[1];
                        tcDiscountGroup.ActiveTab = tcDiscountGroup.Tabs[1];
                    }

                    tbRabatGruppeNavn.Focus();

                    break;

                #endregion

                #region Edit
                case "edit":
                    if (tcDiscountGroup.SelectedTab.Index == 0)
                    {
                        tcDiscountGroup.SelectedTab = tcDiscountGroup.Tabs[1];
                        tcDiscountGroup.ActiveTab = tcDiscountGroup.Tabs[1];
                    }
                    gridRabatGruppe.Enabled = false;

                    MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform", ultraToolbarsManager1);
                    DbFunctionsAll.SetMemGroupEnable(gbCustDiscount, "enable");

                    tbRabatGruppeNavn.Focus();
                    break;

                #endregion

                #region Save
                case "save":

                    // Save always ends on the list tab and restores the add, edit and exit tools
                    // that add and edit turned off.
                    if (tcDiscountGroup.SelectedTab.Index != 0)
                    {
                        tcDiscountGroup.SelectedTab = tcDiscountGroup.Tabs[0];
                        tcDiscountGroup.ActiveTab = tcDiscountGroup.Tabs[0];
                    }
                    MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel", ultraToolbarsManager1);

                    Cursor.Current = Cursors.WaitCursor;

                    //current row must select before save for get row position 
                    DataRow selrow = ((DataRowView)_bsDiscountGroup.Current).Row;

                    int selpro = _dsDiscountGroup.Tables["VareDiscountGroup"].Rows.IndexOf(selrow);
                    int posi = _bsDiscountGroup.Position;

                    // The same helper is called with "Save" here and "Cancel" below, on the same
                    // table, BindingSource and "Id" key column.
                    int lastnr = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsDiscountGroup, _dsDiscountGroup, "VareDiscountGroup", 1, true, "Id");
                    // The empty mode, instead of "enable", is the counterpart of the add and edit
                    // calls and ends editing in the group box.
                    DbFunctionsAll.SetMemGroupEnable(gbCustDiscount, "");
                    
                    gridRabatGruppe.Refresh();
                    gridRabatGruppe.Enabled = true;
                    break;

                #endregion

                #region Cancel
                case "cancel":
                    if (tcDiscountGroup.SelectedTab.Index != 0)
                    {
                        tcDiscountGroup.SelectedTab = tcDiscountGroup.Tabs[0];
                        tcDiscountGroup.ActiveTab = tcDiscountGroup.Tabs[0];
                    }
                    MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel", ultraToolbarsManager1);
                    // Cancel goes through the same helper as save with the "Cancel" mode, then
                    // unlocks the grid again.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsDiscountGroup, _dsDiscountGroup, "VareDiscountGroup", 1, true, "Id");
                    DbFunctionsAll.SetMemGroupEnable(gbCustDiscount, "");

                    gridRabatGruppe.Enabled = true;
                    break;

                #endregion

                case "exitform":
                    this.Close();
                    break;
            }
        }

        #region Layout
        private void gridRabatGruppe_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int ColPos = 0;
            gridRabatGruppe.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridRabatGruppe.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band1 = e.Layout.Bands[0];
            // Every column is hidden first, so only the two columns set up below are shown,
            // whatever else the query returns.
            for (int i = 0; i <= band1.Columns.Count - 1; i++)
            {
                band1.Columns[i].Hidden = true;
            }

            ColPos += 1;
            band1.Columns["Id"].Header.Caption = "Id";
            band1.Columns["Id"].Width = 50;
            band1.Columns["Id"].Hidden = false;
            band1.Columns["Id"].Header.VisiblePosition = ColPos;
            band1.Columns["Id"].SortIndicator = SortIndicator.Disabled;
            band1.Columns["Id"].CellAppearance.TextHAlign = HAlign.Right;
            // Both visible columns are NoEdit, so names change only through the text box on the
            // second tab.
            band1.Columns["Id"].CellActivation = Activation.NoEdit;

            ColPos += 1;
            band1.Columns["VareDiscountGroup"].Header.Caption = "Gruppe";
            band1.Columns["VareDiscountGroup"].Width = 200;
            band1.Columns["VareDiscountGroup"].Header.VisiblePosition = ColPos;
            band1.Columns["VareDiscountGroup"].Hidden = false;
            band1.Columns["VareDiscountGroup"].SortIndicator = SortIndicator.Disabled;
            band1.Columns["VareDiscountGroup"].CellAppearance.TextHAlign = HAlign.Left;
            band1.Columns["VareDiscountGroup"].CellActivation = Activation.NoEdit;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // Clicking selects the whole row, which replaces the EditAndSelectText click action
            // set in the designer.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(gridRabatGruppe, true, true, true, false);
        }

        #endregion

        #region Format grid and  funtion

        private void gridRabatGruppe_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Index -1 rules out rows that are not data rows, so only a real row opens the details
            // tab.
            if (gridRabatGruppe.ActiveRow != null && gridRabatGruppe.ActiveRow.Index != -1)
            {
                if (tcDiscountGroup.SelectedTab.Index == 0)
                {
                    tcDiscountGroup.SelectedTab = tcDiscountGroup.Tabs[1];
                    tcDiscountGroup.ActiveTab = tcDiscountGroup.Tabs[1];
                }
            }
        }

        private void gridRabatGruppe_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete on an active row is marked handled so the grid does not act on the key.
            if (e.KeyCode == Keys.Delete && (gridRabatGruppe.ActiveRow != null && gridRabatGruppe.ActiveRow.Index != -1))
                e.Handled = true;
        }
        #endregion

        /// <summary>
        /// This releases the components container, which owns the toolbars manager created with it,
        /// before the base form disposes.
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
        /// The layout is designer-generated. The text box starts read-only with a 50-character
        /// limit, and the handlers are wired here, including Load, which starts GetData.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.gridRabatGruppe = new UltraGrid();
            this.ultraTabPageControl3 = new UltraTabPageControl();
            this.gbCustDiscount = new UltraGroupBox();
            this.label3 = new Label();
            this.tbRabatGruppeNavn = new UltraTextEditor();
            this.ultraToolbarsManager1 = new UltraToolbarsManager(this.components);
            this._Varekartotek_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this.VareDiscountGroup_Fill_Panel = new UltraPanel();
            this.tcDiscountGroup = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((ISupportInitialize)(this.gridRabatGruppe)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((ISupportInitialize)(this.gbCustDiscount)).BeginInit();
            this.gbCustDiscount.SuspendLayout();
            ((ISupportInitialize)(this.tbRabatGruppeNavn)).BeginInit();
            ((ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.VareDiscountGroup_Fill_Panel.SuspendLayout();
            ((ISupportInitialize)(this.tcDiscountGroup)).BeginInit();
            this.tcDiscountGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridRabatGruppe);
            this.ultraTabPageControl1.Location = new Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new Size(580, 411);
            // 
            // gridRabatGruppe
            // 
            this.gridRabatGruppe.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.gridRabatGruppe.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.gridRabatGruppe.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.gridRabatGruppe.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.gridRabatGruppe.DisplayLayout.GroupByBox.Hidden = true;
            this.gridRabatGruppe.DisplayLayout.MaxColScrollRegions = 1;
            this.gridRabatGruppe.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridRabatGruppe.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.gridRabatGruppe.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            this.gridRabatGruppe.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            this.gridRabatGruppe.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.gridRabatGruppe.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            this.gridRabatGruppe.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.gridRabatGruppe.DisplayLayout.Override.CellPadding = 0;
            this.gridRabatGruppe.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;
            this.gridRabatGruppe.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
            this.gridRabatGruppe.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            this.gridRabatGruppe.DisplayLayout.Override.FixedRowSortOrder = FixedRowSortOrder.FixOrder;
            this.gridRabatGruppe.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.gridRabatGruppe.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            this.gridRabatGruppe.DisplayLayout.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            this.gridRabatGruppe.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.gridRabatGruppe.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.gridRabatGruppe.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.gridRabatGruppe.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.gridRabatGruppe.DisplayLayout.UseFixedHeaders = true;
            this.gridRabatGruppe.Dock = DockStyle.Fill;
            this.gridRabatGruppe.Location = new Point(0, 0);
            this.gridRabatGruppe.Name = "gridRabatGruppe";
            this.gridRabatGruppe.Size = new Size(580, 411);
            this.gridRabatGruppe.TabIndex = 6;
            this.gridRabatGruppe.Text = "ultraGrid1";
            this.gridRabatGruppe.InitializeLayout += new InitializeLayoutEventHandler(this.gridRabatGruppe_InitializeLayout);
            this.gridRabatGruppe.DoubleClickRow += new DoubleClickRowEventHandler(this.gridRabatGruppe_DoubleClickRow);
            this.gridRabatGruppe.KeyDown += new KeyEventHandler(this.gridRabatGruppe_KeyDown);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.gbCustDiscount);
            this.ultraTabPageControl3.Location = new Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new Size(580, 411);
            // 
            // gbCustDiscount
            // 
            this.gbCustDiscount.Controls.Add(this.label3);
            this.gbCustDiscount.Controls.Add(this.tbRabatGruppeNavn);
            this.gbCustDiscount.Dock = DockStyle.Top;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = Color.FromArgb(0, 132, 200);
            this.gbCustDiscount.HeaderAppearance = appearance1;
            this.gbCustDiscount.Location = new Point(0, 0);
            this.gbCustDiscount.Name = "gbCustDiscount";
            this.gbCustDiscount.Size = new Size(580, 328);
            this.gbCustDiscount.TabIndex = 558;
            this.gbCustDiscount.Text = "Vare rabatgruppe";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(94, 64);
            this.label3.Name = "label3";
            this.label3.Size = new Size(96, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Rabatgruppe navn";
            // 
            // tbRabatGruppeNavn
            // 
            appearance2.BackColor = Color.White;
            this.tbRabatGruppeNavn.Appearance = appearance2;
            this.tbRabatGruppeNavn.BackColor = Color.White;
            this.tbRabatGruppeNavn.Location = new Point(196, 60);
            this.tbRabatGruppeNavn.MaxLength = 50;
            this.tbRabatGruppeNavn.Name = "tbRabatGruppeNavn";
            this.tbRabatGruppeNavn.ReadOnly = true;
            this.tbRabatGruppeNavn.Size = new Size(260, 21);
            this.tbRabatGruppeNavn.TabIndex = 25;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _Varekartotek_Toolbars_Dock_Area_Top
            // 
            this._Varekartotek_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Top.BackColor = Color.FromArgb(191, 219, 255);
            this._Varekartotek_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._Varekartotek_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            this._Varekartotek_Toolbars_Dock_Area_Top.Name = "_Varekartotek_Toolbars_Dock_Area_Top";
            this._Varekartotek_Toolbars_Dock_Area_Top.Size = new Size(600, 55);
            this._Varekartotek_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Varekartotek_Toolbars_Dock_Area_Bottom
            // 
            this._Varekartotek_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.BackColor = Color.FromArgb(191, 219, 255);
            this._Varekartotek_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Location = new Point(0, 492);
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Name = "_Varekartotek_Toolbars_Dock_Area_Bottom";
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Size = new Size(600, 8);
            this._Varekartotek_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Varekartotek_Toolbars_Dock_Area_Left
            // 
            this._Varekartotek_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Left.BackColor = Color.FromArgb(191, 219, 255);
            this._Varekartotek_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._Varekartotek_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Left.Location = new Point(0, 55);
            this._Varekartotek_Toolbars_Dock_Area_Left.Name = "_Varekartotek_Toolbars_Dock_Area_Left";
            this._Varekartotek_Toolbars_Dock_Area_Left.Size = new Size(8, 437);
            this._Varekartotek_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Varekartotek_Toolbars_Dock_Area_Right
            // 
            this._Varekartotek_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Right.BackColor = Color.FromArgb(191, 219, 255);
            this._Varekartotek_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._Varekartotek_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Right.Location = new Point(592, 55);
            this._Varekartotek_Toolbars_Dock_Area_Right.Name = "_Varekartotek_Toolbars_Dock_Area_Right";
            this._Varekartotek_Toolbars_Dock_Area_Right.Size = new Size(8, 437);
            this._Varekartotek_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // VareDiscountGroup_Fill_Panel
            // 
            this.VareDiscountGroup_Fill_Panel.Cursor = Cursors.Default;
            this.VareDiscountGroup_Fill_Panel.Dock = DockStyle.Fill;
            this.VareDiscountGroup_Fill_Panel.Location = new Point(8, 55);
            this.VareDiscountGroup_Fill_Panel.Name = "VareDiscountGroup_Fill_Panel";
            this.VareDiscountGroup_Fill_Panel.Size = new Size(584, 437);
            this.VareDiscountGroup_Fill_Panel.TabIndex = 8;
            // 
            // tcDiscountGroup
            // 
            this.tcDiscountGroup.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcDiscountGroup.Controls.Add(this.ultraTabPageControl1);
            this.tcDiscountGroup.Controls.Add(this.ultraTabPageControl3);
            this.tcDiscountGroup.Dock = DockStyle.Fill;
            this.tcDiscountGroup.Location = new Point(8, 55);
            this.tcDiscountGroup.Name = "tcDiscountGroup";
            this.tcDiscountGroup.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcDiscountGroup.Size = new Size(584, 437);
            this.tcDiscountGroup.TabIndex = 17;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Generelt";
            this.tcDiscountGroup.Tabs.AddRange(new UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new Size(580, 411);
            // 
            // VareDiscountGroup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 500);
            this.Controls.Add(this.tcDiscountGroup);
            this.Controls.Add(this.VareDiscountGroup_Fill_Panel);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Top);
            this.Name = "VareDiscountGroup";
            this.Text = "VareDiscountGroup";
            this.Load += new EventHandler(this.VareDiscountGroup_Load);
            this.KeyDown += new KeyEventHandler(this.VareDiscountGroup_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridRabatGruppe)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((ISupportInitialize)(this.gbCustDiscount)).EndInit();
            this.gbCustDiscount.ResumeLayout(false);
            this.gbCustDiscount.PerformLayout();
            ((ISupportInitialize)(this.tbRabatGruppeNavn)).EndInit();
            ((ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.VareDiscountGroup_Fill_Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.tcDiscountGroup)).EndInit();
            this.tcDiscountGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
