namespace Landaro.Functions
{
    partial class grid_to_excel
    {
        private Infragistics.Win.Misc.UltraPanel grid_to_excel_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _grid_to_excel_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _grid_to_excel_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _grid_to_excel_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _grid_to_excel_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridgrid_to_excel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcgrid_to_excel;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraSplitter local_menu_splitter;
        private Infragistics.Win.Misc.UltraPanel local_menu_pnl;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar local_menu;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultra_exb_localmenus_nodes = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultxep_list_to_excel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultra_exb_List_to_file = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(grid_to_excel));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridgrid_to_excel = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grid_to_excel_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcgrid_to_excel = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
            this.local_menu_pnl = new Infragistics.Win.Misc.UltraPanel();
            this.local_menu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._grid_to_excel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._grid_to_excel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._grid_to_excel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._grid_to_excel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridgrid_to_excel)).BeginInit();
            this.grid_to_excel_Fill_Panel.ClientArea.SuspendLayout();
            this.grid_to_excel_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcgrid_to_excel)).BeginInit();
            this.tcgrid_to_excel.SuspendLayout();
            this.local_menu_pnl.ClientArea.SuspendLayout();
            this.local_menu_pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridgrid_to_excel);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(970, 611);
            // 
            // gridgrid_to_excel
            // 
            this.gridgrid_to_excel.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridgrid_to_excel.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            this.gridgrid_to_excel.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridgrid_to_excel.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            this.gridgrid_to_excel.DisplayLayout.GroupByBox.Hidden = true;
            this.gridgrid_to_excel.DisplayLayout.MaxColScrollRegions = 1;
            this.gridgrid_to_excel.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridgrid_to_excel.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridgrid_to_excel.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridgrid_to_excel.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridgrid_to_excel.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridgrid_to_excel.DisplayLayout.Override.CellPadding = 0;
            this.gridgrid_to_excel.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridgrid_to_excel.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridgrid_to_excel.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridgrid_to_excel.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridgrid_to_excel.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridgrid_to_excel.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridgrid_to_excel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridgrid_to_excel.Location = new System.Drawing.Point(0, 0);
            this.gridgrid_to_excel.Name = "gridgrid_to_excel";
            this.gridgrid_to_excel.Size = new System.Drawing.Size(970, 611);
            this.gridgrid_to_excel.TabIndex = 0;
            this.gridgrid_to_excel.Text = "ultraGrid1";
            this.gridgrid_to_excel.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridgrid_to_excel_InitializeLayout);
            // 
            // grid_to_excel_Fill_Panel
            // 
            // 
            // grid_to_excel_Fill_Panel.ClientArea
            // 
            this.grid_to_excel_Fill_Panel.ClientArea.Controls.Add(this.tcgrid_to_excel);
            this.grid_to_excel_Fill_Panel.ClientArea.Controls.Add(this.local_menu_splitter);
            this.grid_to_excel_Fill_Panel.ClientArea.Controls.Add(this.local_menu_pnl);
            this.grid_to_excel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.grid_to_excel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_to_excel_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.grid_to_excel_Fill_Panel.Name = "grid_to_excel_Fill_Panel";
            this.grid_to_excel_Fill_Panel.Size = new System.Drawing.Size(1184, 637);
            this.grid_to_excel_Fill_Panel.TabIndex = 0;
            // 
            // tcgrid_to_excel
            // 
            this.tcgrid_to_excel.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcgrid_to_excel.Controls.Add(this.ultraTabPageControl1);
            this.tcgrid_to_excel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcgrid_to_excel.Location = new System.Drawing.Point(0, 0);
            this.tcgrid_to_excel.Margin = new System.Windows.Forms.Padding(4);
            this.tcgrid_to_excel.Name = "tcgrid_to_excel";
            this.tcgrid_to_excel.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcgrid_to_excel.Size = new System.Drawing.Size(974, 637);
            this.tcgrid_to_excel.TabIndex = 15;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            this.tcgrid_to_excel.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(970, 611);
            // 
            // local_menu_splitter
            // 
            this.local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.local_menu_splitter.ButtonExtent = 100;
            this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_splitter.Location = new System.Drawing.Point(974, 0);
            this.local_menu_splitter.Name = "local_menu_splitter";
            this.local_menu_splitter.RestoreExtent = 200;
            this.local_menu_splitter.Size = new System.Drawing.Size(10, 637);
            this.local_menu_splitter.TabIndex = 32;
            // 
            // local_menu_pnl
            // 
            // 
            // local_menu_pnl.ClientArea
            // 
            this.local_menu_pnl.ClientArea.Controls.Add(this.local_menu);
            this.local_menu_pnl.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_pnl.Location = new System.Drawing.Point(984, 0);
            this.local_menu_pnl.Name = "local_menu_pnl";
            this.local_menu_pnl.Size = new System.Drawing.Size(200, 637);
            this.local_menu_pnl.TabIndex = 31;
            // 
            // local_menu
            // 
            this.local_menu.CausesValidation = false;
            this.local_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            ultxep_list_to_excel.Key = "list_to_excel";
            ultxep_list_to_excel.Text = "Liste til Excel";
            ultra_exb_List_to_file.Key = "List_to_file";
            ultra_exb_List_to_file.Text = "Liste til flad fil";
            ultra_exb_localmenus_nodes.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultxep_list_to_excel,
            ultra_exb_List_to_file});
            ultra_exb_localmenus_nodes.Text = "Eksport data";
            this.local_menu.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultra_exb_localmenus_nodes});
            this.local_menu.Location = new System.Drawing.Point(0, 0);
            this.local_menu.Name = "local_menu";
            this.local_menu.Size = new System.Drawing.Size(200, 637);
            this.local_menu.StyleLibraryName = "LandaroStyle";
            this.local_menu.StyleSetName = "ExplorerBar_sub";
            this.local_menu.TabIndex = 0;
            this.local_menu.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.local_menu.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.local_menu.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.local_menu_ItemClick);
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
            // _grid_to_excel_Toolbars_Dock_Area_Left
            // 
            this._grid_to_excel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._grid_to_excel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._grid_to_excel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._grid_to_excel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._grid_to_excel_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._grid_to_excel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._grid_to_excel_Toolbars_Dock_Area_Left.Name = "_grid_to_excel_Toolbars_Dock_Area_Left";
            this._grid_to_excel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 637);
            this._grid_to_excel_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _grid_to_excel_Toolbars_Dock_Area_Right
            // 
            this._grid_to_excel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._grid_to_excel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._grid_to_excel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._grid_to_excel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._grid_to_excel_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._grid_to_excel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1192, 55);
            this._grid_to_excel_Toolbars_Dock_Area_Right.Name = "_grid_to_excel_Toolbars_Dock_Area_Right";
            this._grid_to_excel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 637);
            this._grid_to_excel_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _grid_to_excel_Toolbars_Dock_Area_Top
            // 
            this._grid_to_excel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._grid_to_excel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._grid_to_excel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._grid_to_excel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._grid_to_excel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._grid_to_excel_Toolbars_Dock_Area_Top.Name = "_grid_to_excel_Toolbars_Dock_Area_Top";
            this._grid_to_excel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1200, 55);
            this._grid_to_excel_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _grid_to_excel_Toolbars_Dock_Area_Bottom
            // 
            this._grid_to_excel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._grid_to_excel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._grid_to_excel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._grid_to_excel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._grid_to_excel_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._grid_to_excel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._grid_to_excel_Toolbars_Dock_Area_Bottom.Name = "_grid_to_excel_Toolbars_Dock_Area_Bottom";
            this._grid_to_excel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1200, 8);
            this._grid_to_excel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // grid_to_excel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.grid_to_excel_Fill_Panel);
            this.Controls.Add(this._grid_to_excel_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._grid_to_excel_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._grid_to_excel_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._grid_to_excel_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "grid_to_excel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Faste tekster";
            this.Load += new System.EventHandler(this.grid_to_excel_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_to_excel_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridgrid_to_excel)).EndInit();
            this.grid_to_excel_Fill_Panel.ClientArea.ResumeLayout(false);
            this.grid_to_excel_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcgrid_to_excel)).EndInit();
            this.tcgrid_to_excel.ResumeLayout(false);
            this.local_menu_pnl.ClientArea.ResumeLayout(false);
            this.local_menu_pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
