namespace Landaro.Vare
{
    partial class data_import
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(data_import));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.cbImportAction = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cb_choose_import_def = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.buLoadFileName = new Infragistics.Win.Misc.UltraButton();
            this.label5 = new System.Windows.Forms.Label();
            this.data_import_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcPriceUpdate = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._data_import_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._data_import_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._data_import_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._data_import_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbImportAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_choose_import_def)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).BeginInit();
            this.data_import_Fill_Panel.ClientArea.SuspendLayout();
            this.data_import_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcPriceUpdate)).BeginInit();
            this.tcPriceUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(665, 598);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox1.Controls.Add(this.cbImportAction);
            this.ultraGroupBox1.Controls.Add(this.cb_choose_import_def);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.tbFileName);
            this.ultraGroupBox1.Controls.Add(this.buLoadFileName);
            this.ultraGroupBox1.Controls.Add(this.label5);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            appearance14.FontData.SizeInPoints = 10F;
            appearance14.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.ultraGroupBox1.HeaderAppearance = appearance14;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(665, 114);
            this.ultraGroupBox1.TabIndex = 559;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(120, 81);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(49, 14);
            this.ultraLabel14.TabIndex = 652;
            this.ultraLabel14.Text = "Handling";
            // 
            // cbImportAction
            // 
            valueListItem1.DataValue = ",";
            valueListItem1.DisplayText = "(\",\") Komma";
            valueListItem2.DataValue = ".";
            valueListItem2.DisplayText = "(\".\") Punktum";
            this.cbImportAction.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cbImportAction.Location = new System.Drawing.Point(201, 80);
            this.cbImportAction.Name = "cbImportAction";
            this.cbImportAction.Size = new System.Drawing.Size(113, 21);
            this.cbImportAction.TabIndex = 40;
            // 
            // cb_choose_import_def
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_choose_import_def.DisplayLayout.Appearance = appearance1;
            this.cb_choose_import_def.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_choose_import_def.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_choose_import_def.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_choose_import_def.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.cb_choose_import_def.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_choose_import_def.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.cb_choose_import_def.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_choose_import_def.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_choose_import_def.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_choose_import_def.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cb_choose_import_def.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_choose_import_def.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.cb_choose_import_def.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_choose_import_def.DisplayLayout.Override.CellAppearance = appearance8;
            this.cb_choose_import_def.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_choose_import_def.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_choose_import_def.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.cb_choose_import_def.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.cb_choose_import_def.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_choose_import_def.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.cb_choose_import_def.DisplayLayout.Override.RowAppearance = appearance11;
            this.cb_choose_import_def.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_choose_import_def.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.cb_choose_import_def.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_choose_import_def.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_choose_import_def.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_choose_import_def.Location = new System.Drawing.Point(201, 25);
            this.cb_choose_import_def.Name = "cb_choose_import_def";
            this.cb_choose_import_def.Size = new System.Drawing.Size(181, 22);
            this.cb_choose_import_def.TabIndex = 10;
            this.cb_choose_import_def.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_choose_import_def_InitializeLayout);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(120, 54);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel1.TabIndex = 649;
            this.ultraLabel1.Text = "Fil til import";
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(201, 53);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(283, 21);
            this.tbFileName.TabIndex = 20;
            // 
            // buLoadFileName
            // 
            appearance13.Image = resources.GetObject("appearance13.Image");
            appearance13.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance13.ImageBackground")));
            this.buLoadFileName.Appearance = appearance13;
            this.buLoadFileName.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)17;
            this.buLoadFileName.Location = new System.Drawing.Point(490, 49);
            this.buLoadFileName.Name = "buLoadFileName";
            this.buLoadFileName.Padding = new System.Drawing.Size(3, 0);
            this.buLoadFileName.ShowOutline = false;
            this.buLoadFileName.Size = new System.Drawing.Size(30, 27);
            this.buLoadFileName.TabIndex = 30;
            this.buLoadFileName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buLoadFileName.Click += new System.EventHandler(this.buLoadFileName_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(120, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Fil opsætning";
            // 
            // data_import_Fill_Panel
            // 
            this.data_import_Fill_Panel.ClientArea.Controls.Add(this.tcPriceUpdate);
            this.data_import_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.data_import_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.data_import_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.data_import_Fill_Panel.Name = "data_import_Fill_Panel";
            this.data_import_Fill_Panel.Size = new System.Drawing.Size(669, 624);
            this.data_import_Fill_Panel.TabIndex = 0;
            // 
            // tcPriceUpdate
            // 
            this.tcPriceUpdate.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcPriceUpdate.Controls.Add(this.ultraTabPageControl1);
            this.tcPriceUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPriceUpdate.Location = new System.Drawing.Point(0, 0);
            this.tcPriceUpdate.Name = "tcPriceUpdate";
            this.tcPriceUpdate.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcPriceUpdate.Size = new System.Drawing.Size(669, 624);
            this.tcPriceUpdate.TabIndex = 15;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Vareimport";
            this.tcPriceUpdate.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(665, 598);
            // 
            // _data_import_Toolbars_Dock_Area_Left
            // 
            this._data_import_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._data_import_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._data_import_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._data_import_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._data_import_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._data_import_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._data_import_Toolbars_Dock_Area_Left.Name = "_data_import_Toolbars_Dock_Area_Left";
            this._data_import_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 624);
            this._data_import_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _data_import_Toolbars_Dock_Area_Right
            // 
            this._data_import_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._data_import_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._data_import_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._data_import_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._data_import_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._data_import_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(677, 55);
            this._data_import_Toolbars_Dock_Area_Right.Name = "_data_import_Toolbars_Dock_Area_Right";
            this._data_import_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 624);
            this._data_import_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _data_import_Toolbars_Dock_Area_Top
            // 
            this._data_import_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._data_import_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._data_import_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._data_import_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._data_import_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._data_import_Toolbars_Dock_Area_Top.Name = "_data_import_Toolbars_Dock_Area_Top";
            this._data_import_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(685, 55);
            this._data_import_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _data_import_Toolbars_Dock_Area_Bottom
            // 
            this._data_import_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._data_import_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._data_import_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._data_import_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._data_import_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._data_import_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 679);
            this._data_import_Toolbars_Dock_Area_Bottom.Name = "_data_import_Toolbars_Dock_Area_Bottom";
            this._data_import_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(685, 8);
            this._data_import_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // data_import
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 687);
            this.Controls.Add(this.data_import_Fill_Panel);
            this.Controls.Add(this._data_import_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._data_import_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._data_import_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._data_import_Toolbars_Dock_Area_Top);
            this.Name = "data_import";
            this.Text = "Vareimport (Leverandør)";
            this.Load += new System.EventHandler(this.data_import_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.data_import_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbImportAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_choose_import_def)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).EndInit();
            this.data_import_Fill_Panel.ClientArea.ResumeLayout(false);
            this.data_import_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcPriceUpdate)).EndInit();
            this.tcPriceUpdate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel data_import_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _data_import_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _data_import_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _data_import_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _data_import_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcPriceUpdate;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFileName;
        private Infragistics.Win.Misc.UltraButton buLoadFileName;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_choose_import_def;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbImportAction;
    }
}
