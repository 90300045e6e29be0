namespace NorraRix {
    partial class FormFinanceGroups {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridFinanceGroups = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbVareGruppe = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxGroupDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxGroupName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxGroupNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._Varekartotek_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Varekartotek_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ValidatorFinanceGroup = new Infragistics.Win.Misc.UltraValidator(this.components);
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridFinanceGroups)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbVareGruppe)).BeginInit();
            this.gbVareGruppe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGroupDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGroupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGroupNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValidatorFinanceGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.GridFinanceGroups);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1113, 618);
            // 
            // GridFinanceGroups
            // 
            this.GridFinanceGroups.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridFinanceGroups.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFinanceGroups.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridFinanceGroups.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFinanceGroups.DisplayLayout.GroupByBox.Hidden = true;
            this.GridFinanceGroups.DisplayLayout.MaxColScrollRegions = 1;
            this.GridFinanceGroups.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridFinanceGroups.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.GridFinanceGroups.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.GridFinanceGroups.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridFinanceGroups.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridFinanceGroups.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridFinanceGroups.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridFinanceGroups.DisplayLayout.Override.CellPadding = 0;
            this.GridFinanceGroups.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridFinanceGroups.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridFinanceGroups.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridFinanceGroups.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.GridFinanceGroups.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridFinanceGroups.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridFinanceGroups.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridFinanceGroups.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridFinanceGroups.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridFinanceGroups.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridFinanceGroups.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridFinanceGroups.DisplayLayout.UseFixedHeaders = true;
            this.GridFinanceGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridFinanceGroups.Location = new System.Drawing.Point(0, 0);
            this.GridFinanceGroups.Name = "GridFinanceGroups";
            this.GridFinanceGroups.Size = new System.Drawing.Size(1113, 618);
            this.GridFinanceGroups.TabIndex = 6;
            this.GridFinanceGroups.Text = "ultraGrid1";
            this.GridFinanceGroups.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFinanceGroups_InitializeLayout);
            this.GridFinanceGroups.AfterRowActivate += new System.EventHandler(this.GridFinanceGroups_AfterRowActivate);
            this.GridFinanceGroups.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.GridFinanceGroups_BeforeRowActivate);
            this.GridFinanceGroups.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridFinanceGroups_DoubleClickRow);
            this.GridFinanceGroups.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridFinanceGroups_KeyDown);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gbVareGruppe);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1113, 618);
            // 
            // gbVareGruppe
            // 
            this.gbVareGruppe.Controls.Add(this.TbxGroupDescription);
            this.gbVareGruppe.Controls.Add(this.TbxGroupName);
            this.gbVareGruppe.Controls.Add(this.TbxGroupNo);
            this.gbVareGruppe.Controls.Add(this.label1);
            this.gbVareGruppe.Controls.Add(this.label15);
            this.gbVareGruppe.Controls.Add(this.label2);
            this.gbVareGruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbVareGruppe.HeaderAppearance = appearance1;
            this.gbVareGruppe.Location = new System.Drawing.Point(0, 0);
            this.gbVareGruppe.Name = "gbVareGruppe";
            this.gbVareGruppe.Size = new System.Drawing.Size(1113, 618);
            this.gbVareGruppe.TabIndex = 558;
            this.gbVareGruppe.Text = "Stamdata";
            // 
            // TbxGroupDescription
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.TbxGroupDescription.Appearance = appearance2;
            this.TbxGroupDescription.BackColor = System.Drawing.Color.White;
            this.TbxGroupDescription.Location = new System.Drawing.Point(180, 79);
            this.TbxGroupDescription.Multiline = true;
            this.TbxGroupDescription.Name = "TbxGroupDescription";
            this.TbxGroupDescription.ReadOnly = true;
            this.TbxGroupDescription.Size = new System.Drawing.Size(267, 119);
            this.TbxGroupDescription.TabIndex = 30;
            // 
            // TbxGroupName
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.TbxGroupName.Appearance = appearance3;
            this.TbxGroupName.BackColor = System.Drawing.Color.White;
            this.TbxGroupName.Location = new System.Drawing.Point(180, 52);
            this.TbxGroupName.Name = "TbxGroupName";
            this.TbxGroupName.ReadOnly = true;
            this.TbxGroupName.Size = new System.Drawing.Size(267, 21);
            this.TbxGroupName.TabIndex = 20;
            // 
            // TbxGroupNo
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.TbxGroupNo.Appearance = appearance4;
            this.TbxGroupNo.BackColor = System.Drawing.Color.White;
            this.TbxGroupNo.Location = new System.Drawing.Point(180, 25);
            this.TbxGroupNo.Name = "TbxGroupNo";
            this.TbxGroupNo.ReadOnly = true;
            this.TbxGroupNo.Size = new System.Drawing.Size(65, 21);
            this.TbxGroupNo.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Gruppe nr.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 79);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 13);
            this.label15.TabIndex = 21;
            this.label15.Text = "Beskrivelse";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Navn";
            // 
            // _Varekartotek_Toolbars_Dock_Area_Top
            // 
            this._Varekartotek_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Varekartotek_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Varekartotek_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Varekartotek_Toolbars_Dock_Area_Top.Name = "_Varekartotek_Toolbars_Dock_Area_Top";
            this._Varekartotek_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1133, 55);
            this._Varekartotek_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _Varekartotek_Toolbars_Dock_Area_Bottom
            // 
            this._Varekartotek_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Varekartotek_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 699);
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Name = "_Varekartotek_Toolbars_Dock_Area_Bottom";
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1133, 8);
            this._Varekartotek_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Varekartotek_Toolbars_Dock_Area_Left
            // 
            this._Varekartotek_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Varekartotek_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Varekartotek_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Varekartotek_Toolbars_Dock_Area_Left.Name = "_Varekartotek_Toolbars_Dock_Area_Left";
            this._Varekartotek_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 644);
            this._Varekartotek_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Varekartotek_Toolbars_Dock_Area_Right
            // 
            this._Varekartotek_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Varekartotek_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Varekartotek_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1125, 55);
            this._Varekartotek_Toolbars_Dock_Area_Right.Name = "_Varekartotek_Toolbars_Dock_Area_Right";
            this._Varekartotek_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 644);
            this._Varekartotek_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl4);
            this.mcTab.Controls.Add(this.ultraTabPageControl6);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(8, 55);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Size = new System.Drawing.Size(1117, 644);
            this.mcTab.TabIndex = 13;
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
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1113, 618);
            // 
            // ValidatorFinanceGroup
            // 
            this.ValidatorFinanceGroup.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.ValidatorFinanceGroup_Validating);
            this.ValidatorFinanceGroup.ValidationError += new Infragistics.Win.Misc.ValidationErrorHandler(this.ValidatorFinanceGroup_ValidationError);
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // FormFinanceGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1133, 707);
            this.Controls.Add(this.mcTab);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Top);
            this.Name = "FormFinanceGroups";
            this.Text = "finance_groups";
            this.Load += new System.EventHandler(this.FormFinanceGroups_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormFinanceGroups_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridFinanceGroups)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbVareGruppe)).EndInit();
            this.gbVareGruppe.ResumeLayout(false);
            this.gbVareGruppe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGroupDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGroupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGroupNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ValidatorFinanceGroup)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridFinanceGroups;
        private Infragistics.Win.Misc.UltraGroupBox gbVareGruppe;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxGroupName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxGroupNo;
        private Infragistics.Win.Misc.UltraValidator ValidatorFinanceGroup;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxGroupDescription;
        private System.Windows.Forms.Label label15;
    }
}
