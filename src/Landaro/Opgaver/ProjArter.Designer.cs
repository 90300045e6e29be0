namespace Landaro.Opgaver
{
    partial class ProjArter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjArter));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridProjArter = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_ProjArter = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbProjArtTypes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.ProjArter_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcProjArter = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ProjArter_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ProjArter_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ProjArter_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ProjArter_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProjArter)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_ProjArter)).BeginInit();
            this.gb_ProjArter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProjArtTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_text)).BeginInit();
            this.ProjArter_Fill_Panel.ClientArea.SuspendLayout();
            this.ProjArter_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcProjArter)).BeginInit();
            this.tcProjArter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridProjArter);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1072, 650);
            // 
            // gridProjArter
            // 
            this.gridProjArter.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridProjArter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridProjArter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridProjArter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridProjArter.DisplayLayout.GroupByBox.Hidden = true;
            this.gridProjArter.DisplayLayout.MaxColScrollRegions = 1;
            this.gridProjArter.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridProjArter.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridProjArter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridProjArter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridProjArter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridProjArter.DisplayLayout.Override.CellPadding = 0;
            this.gridProjArter.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            this.gridProjArter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridProjArter.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.gridProjArter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridProjArter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridProjArter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridProjArter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProjArter.Location = new System.Drawing.Point(0, 0);
            this.gridProjArter.Name = "gridProjArter";
            this.gridProjArter.Size = new System.Drawing.Size(1072, 650);
            this.gridProjArter.TabIndex = 0;
            this.gridProjArter.Text = "ultraGrid1";
            this.gridProjArter.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridProjArter_InitializeLayout);
            this.gridProjArter.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridProjArter_InitializeRow);
            this.gridProjArter.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridProjArter_DoubleClickRow);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gb_ProjArter);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1072, 650);
            // 
            // gb_ProjArter
            // 
            this.gb_ProjArter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.gb_ProjArter.Controls.Add(this.cbProjArtTypes);
            this.gb_ProjArter.Controls.Add(this.label5);
            this.gb_ProjArter.Controls.Add(this.tb_text);
            this.gb_ProjArter.Controls.Add(this.label8);
            this.gb_ProjArter.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_ProjArter.HeaderAppearance = appearance1;
            this.gb_ProjArter.Location = new System.Drawing.Point(0, 0);
            this.gb_ProjArter.Name = "gb_ProjArter";
            this.gb_ProjArter.Size = new System.Drawing.Size(1072, 650);
            this.gb_ProjArter.TabIndex = 558;
            this.gb_ProjArter.Text = "Fast tekst";
            // 
            // cbProjArtTypes
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance2.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance2.TextHAlignAsString = "Center";
            this.cbProjArtTypes.Appearance = appearance2;
            this.cbProjArtTypes.BackColor = System.Drawing.Color.White;
            this.cbProjArtTypes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbProjArtTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Ingen type";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Tilbud";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Ordre";
            valueListItem4.DataValue = ((short)(3));
            valueListItem4.DisplayText = "Arbejdsordre";
            valueListItem5.DataValue = ((short)(4));
            valueListItem5.DisplayText = "Faktura";
            valueListItem6.DataValue = ((short)(5));
            valueListItem6.DisplayText = "Kreditnota";
            this.cbProjArtTypes.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.cbProjArtTypes.LimitToList = true;
            this.cbProjArtTypes.Location = new System.Drawing.Point(106, 49);
            this.cbProjArtTypes.Name = "cbProjArtTypes";
            this.cbProjArtTypes.ReadOnly = true;
            this.cbProjArtTypes.Size = new System.Drawing.Size(160, 21);
            this.cbProjArtTypes.SyncWithCurrencyManager = true;
            this.cbProjArtTypes.TabIndex = 588;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 586;
            this.label5.Text = "Type";
            // 
            // tb_text
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.Black;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            this.tb_text.Appearance = appearance3;
            this.tb_text.BackColor = System.Drawing.Color.White;
            this.tb_text.Location = new System.Drawing.Point(106, 22);
            this.tb_text.Name = "tb_text";
            this.tb_text.ReadOnly = true;
            this.tb_text.Size = new System.Drawing.Size(306, 21);
            this.tb_text.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(25, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 587;
            this.label8.Text = "Navn";
            // 
            // ProjArter_Fill_Panel
            // 
            // 
            // ProjArter_Fill_Panel.ClientArea
            // 
            this.ProjArter_Fill_Panel.ClientArea.Controls.Add(this.tcProjArter);
            this.ProjArter_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ProjArter_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProjArter_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.ProjArter_Fill_Panel.Name = "ProjArter_Fill_Panel";
            this.ProjArter_Fill_Panel.Size = new System.Drawing.Size(1076, 676);
            this.ProjArter_Fill_Panel.TabIndex = 0;
            // 
            // tcProjArter
            // 
            this.tcProjArter.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcProjArter.Controls.Add(this.ultraTabPageControl1);
            this.tcProjArter.Controls.Add(this.ultraTabPageControl2);
            this.tcProjArter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcProjArter.Location = new System.Drawing.Point(0, 0);
            this.tcProjArter.Margin = new System.Windows.Forms.Padding(4);
            this.tcProjArter.Name = "tcProjArter";
            this.tcProjArter.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcProjArter.Size = new System.Drawing.Size(1076, 676);
            this.tcProjArter.TabIndex = 15;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            this.tcProjArter.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1072, 650);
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
            // _ProjArter_Toolbars_Dock_Area_Left
            // 
            this._ProjArter_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProjArter_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ProjArter_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ProjArter_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProjArter_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._ProjArter_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._ProjArter_Toolbars_Dock_Area_Left.Name = "_ProjArter_Toolbars_Dock_Area_Left";
            this._ProjArter_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 676);
            this._ProjArter_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ProjArter_Toolbars_Dock_Area_Right
            // 
            this._ProjArter_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProjArter_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ProjArter_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ProjArter_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProjArter_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._ProjArter_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1084, 55);
            this._ProjArter_Toolbars_Dock_Area_Right.Name = "_ProjArter_Toolbars_Dock_Area_Right";
            this._ProjArter_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 676);
            this._ProjArter_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ProjArter_Toolbars_Dock_Area_Top
            // 
            this._ProjArter_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProjArter_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ProjArter_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ProjArter_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProjArter_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ProjArter_Toolbars_Dock_Area_Top.Name = "_ProjArter_Toolbars_Dock_Area_Top";
            this._ProjArter_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1092, 55);
            this._ProjArter_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ProjArter_Toolbars_Dock_Area_Bottom
            // 
            this._ProjArter_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProjArter_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ProjArter_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ProjArter_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProjArter_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._ProjArter_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 731);
            this._ProjArter_Toolbars_Dock_Area_Bottom.Name = "_ProjArter_Toolbars_Dock_Area_Bottom";
            this._ProjArter_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1092, 8);
            this._ProjArter_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ProjArter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1092, 739);
            this.Controls.Add(this.ProjArter_Fill_Panel);
            this.Controls.Add(this._ProjArter_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ProjArter_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ProjArter_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ProjArter_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProjArter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Faste tekster";
            this.Load += new System.EventHandler(this.ProjArter_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProjArter_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridProjArter)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_ProjArter)).EndInit();
            this.gb_ProjArter.ResumeLayout(false);
            this.gb_ProjArter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProjArtTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_text)).EndInit();
            this.ProjArter_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ProjArter_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcProjArter)).EndInit();
            this.tcProjArter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ProjArter_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProjArter_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProjArter_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProjArter_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProjArter_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcProjArter;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridProjArter;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gb_ProjArter;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_text;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbProjArtTypes;
    }
}
