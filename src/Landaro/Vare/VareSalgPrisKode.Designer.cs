namespace Landaro.Vare
{
    partial class VareSalgPrisKode
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VareSalgPrisKode));
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridSalgPrisKode = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbSalgPrisKode = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbPrisKode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbInklMoms = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.DebitorPrisKode_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcSalgPrisKode = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._DebitorPrisKode_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DebitorPrisKode_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DebitorPrisKode_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSalgPrisKode)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbSalgPrisKode)).BeginInit();
            this.gbSalgPrisKode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBeskrivelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrisKode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.DebitorPrisKode_Fill_Panel.ClientArea.SuspendLayout();
            this.DebitorPrisKode_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcSalgPrisKode)).BeginInit();
            this.tcSalgPrisKode.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gridSalgPrisKode);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(380, 361);
            // 
            // gridSalgPrisKode
            // 
            this.gridSalgPrisKode.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridSalgPrisKode.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridSalgPrisKode.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridSalgPrisKode.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridSalgPrisKode.DisplayLayout.GroupByBox.Hidden = true;
            this.gridSalgPrisKode.DisplayLayout.MaxColScrollRegions = 1;
            this.gridSalgPrisKode.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridSalgPrisKode.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridSalgPrisKode.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridSalgPrisKode.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridSalgPrisKode.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridSalgPrisKode.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridSalgPrisKode.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridSalgPrisKode.DisplayLayout.Override.CellPadding = 0;
            this.gridSalgPrisKode.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridSalgPrisKode.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridSalgPrisKode.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridSalgPrisKode.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridSalgPrisKode.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridSalgPrisKode.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridSalgPrisKode.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridSalgPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridSalgPrisKode.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridSalgPrisKode.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridSalgPrisKode.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridSalgPrisKode.DisplayLayout.UseFixedHeaders = true;
            this.gridSalgPrisKode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSalgPrisKode.Location = new System.Drawing.Point(0, 0);
            this.gridSalgPrisKode.Name = "gridSalgPrisKode";
            this.gridSalgPrisKode.Size = new System.Drawing.Size(380, 361);
            this.gridSalgPrisKode.TabIndex = 6;
            this.gridSalgPrisKode.Text = "ultraGrid1";
            this.gridSalgPrisKode.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridSalgPrisKode_InitializeLayout);
            this.gridSalgPrisKode.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridSalgPrisKode_DoubleClickRow);
            this.gridSalgPrisKode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridSalgPrisKode_KeyDown);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gbSalgPrisKode);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(380, 361);
            // 
            // gbSalgPrisKode
            // 
            this.gbSalgPrisKode.Controls.Add(this.tbBeskrivelse);
            this.gbSalgPrisKode.Controls.Add(this.tbPrisKode);
            this.gbSalgPrisKode.Controls.Add(this.cbInklMoms);
            this.gbSalgPrisKode.Controls.Add(this.label37);
            this.gbSalgPrisKode.Controls.Add(this.label1);
            this.gbSalgPrisKode.Controls.Add(this.label2);
            this.gbSalgPrisKode.Dock = System.Windows.Forms.DockStyle.Top;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbSalgPrisKode.HeaderAppearance = appearance1;
            this.gbSalgPrisKode.Location = new System.Drawing.Point(0, 0);
            this.gbSalgPrisKode.Name = "gbSalgPrisKode";
            this.gbSalgPrisKode.Size = new System.Drawing.Size(380, 266);
            this.gbSalgPrisKode.TabIndex = 558;
            this.gbSalgPrisKode.Text = "Stamdata";
            // 
            // tbBeskrivelse
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.tbBeskrivelse.Appearance = appearance2;
            this.tbBeskrivelse.BackColor = System.Drawing.Color.White;
            this.tbBeskrivelse.Location = new System.Drawing.Point(83, 51);
            this.tbBeskrivelse.Name = "tbBeskrivelse";
            this.tbBeskrivelse.ReadOnly = true;
            this.tbBeskrivelse.Size = new System.Drawing.Size(267, 21);
            this.tbBeskrivelse.TabIndex = 20;
            // 
            // tbPrisKode
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.tbPrisKode.Appearance = appearance3;
            this.tbPrisKode.BackColor = System.Drawing.Color.White;
            this.tbPrisKode.Location = new System.Drawing.Point(83, 24);
            this.tbPrisKode.Name = "tbPrisKode";
            this.tbPrisKode.ReadOnly = true;
            this.tbPrisKode.Size = new System.Drawing.Size(96, 21);
            this.tbPrisKode.TabIndex = 10;
            // 
            // cbInklMoms
            // 
            this.cbInklMoms.AutoSize = true;
            this.cbInklMoms.Enabled = false;
            this.cbInklMoms.Location = new System.Drawing.Point(83, 78);
            this.cbInklMoms.Name = "cbInklMoms";
            this.cbInklMoms.Size = new System.Drawing.Size(15, 14);
            this.cbInklMoms.TabIndex = 30;
            this.cbInklMoms.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 79);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(57, 13);
            this.label37.TabIndex = 33;
            this.label37.Text = "Inkl. moms";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Priskode";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Beskrivelse";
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
            // DebitorPrisKode_Fill_Panel
            // 
            // 
            // DebitorPrisKode_Fill_Panel.ClientArea
            // 
            this.DebitorPrisKode_Fill_Panel.ClientArea.Controls.Add(this.tcSalgPrisKode);
            this.DebitorPrisKode_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.DebitorPrisKode_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DebitorPrisKode_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.DebitorPrisKode_Fill_Panel.Name = "DebitorPrisKode_Fill_Panel";
            this.DebitorPrisKode_Fill_Panel.Size = new System.Drawing.Size(384, 387);
            this.DebitorPrisKode_Fill_Panel.TabIndex = 0;
            // 
            // tcSalgPrisKode
            // 
            this.tcSalgPrisKode.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcSalgPrisKode.Controls.Add(this.ultraTabPageControl4);
            this.tcSalgPrisKode.Controls.Add(this.ultraTabPageControl6);
            this.tcSalgPrisKode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcSalgPrisKode.Location = new System.Drawing.Point(0, 0);
            this.tcSalgPrisKode.Name = "tcSalgPrisKode";
            this.tcSalgPrisKode.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcSalgPrisKode.Size = new System.Drawing.Size(384, 387);
            this.tcSalgPrisKode.TabIndex = 12;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Generelt";
            this.tcSalgPrisKode.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(380, 361);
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
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 387);
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _DebitorPrisKode_Toolbars_Dock_Area_Right
            // 
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(392, 55);
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Right";
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 387);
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
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(400, 55);
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _DebitorPrisKode_Toolbars_Dock_Area_Bottom
            // 
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 442);
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Bottom";
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(400, 8);
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // VareSalgPrisKode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 450);
            this.Controls.Add(this.DebitorPrisKode_Fill_Panel);
            this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VareSalgPrisKode";
            this.Text = "Salg Priskode";
            this.Load += new System.EventHandler(this.VareSalgPrisKode_Load);
            this.Shown += new System.EventHandler(this.VareSalgPrisKode_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VareSalgPrisKode_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSalgPrisKode)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbSalgPrisKode)).EndInit();
            this.gbSalgPrisKode.ResumeLayout(false);
            this.gbSalgPrisKode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBeskrivelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrisKode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.DebitorPrisKode_Fill_Panel.ClientArea.ResumeLayout(false);
            this.DebitorPrisKode_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcSalgPrisKode)).EndInit();
            this.tcSalgPrisKode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel DebitorPrisKode_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridSalgPrisKode;
        private Infragistics.Win.Misc.UltraGroupBox gbSalgPrisKode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbInklMoms;
        private System.Windows.Forms.Label label37;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBeskrivelse;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPrisKode;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcSalgPrisKode;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
    }
}
