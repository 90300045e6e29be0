namespace Landaro.Debitor
{
    partial class DebitorGrupper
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
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            this._Varekartotek_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Varekartotek_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gridDebgrp = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbTimeSag = new Infragistics.Win.Misc.UltraGroupBox();
            this.lSamlekonto = new Infragistics.Win.Misc.UltraLabel();
            this.eSamlekonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.eNr = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.eBemærkning = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.eNavn = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.val_debitorgpr = new Infragistics.Win.Misc.UltraValidator(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDebgrp)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTimeSag)).BeginInit();
            this.gbTimeSag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eSamlekonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.val_debitorgpr)).BeginInit();
            this.SuspendLayout();
            // 
            // _Varekartotek_Toolbars_Dock_Area_Top
            // 
            this._Varekartotek_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Varekartotek_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Varekartotek_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Varekartotek_Toolbars_Dock_Area_Top.Name = "_Varekartotek_Toolbars_Dock_Area_Top";
            this._Varekartotek_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(574, 55);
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
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 440);
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Name = "_Varekartotek_Toolbars_Dock_Area_Bottom";
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(574, 8);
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
            this._Varekartotek_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 385);
            this._Varekartotek_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Varekartotek_Toolbars_Dock_Area_Right
            // 
            this._Varekartotek_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Varekartotek_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Varekartotek_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(566, 55);
            this._Varekartotek_Toolbars_Dock_Area_Right.Name = "_Varekartotek_Toolbars_Dock_Area_Right";
            this._Varekartotek_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 385);
            this._Varekartotek_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(8, 55);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(558, 385);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gridDebgrp);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(550, 359);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Liste";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // gridDebgrp
            // 
            this.gridDebgrp.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridDebgrp.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridDebgrp.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridDebgrp.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridDebgrp.DisplayLayout.GroupByBox.Hidden = true;
            this.gridDebgrp.DisplayLayout.MaxColScrollRegions = 1;
            this.gridDebgrp.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridDebgrp.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridDebgrp.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridDebgrp.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridDebgrp.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridDebgrp.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridDebgrp.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridDebgrp.DisplayLayout.Override.CellPadding = 0;
            this.gridDebgrp.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridDebgrp.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridDebgrp.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridDebgrp.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridDebgrp.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridDebgrp.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridDebgrp.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridDebgrp.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridDebgrp.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridDebgrp.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridDebgrp.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridDebgrp.DisplayLayout.UseFixedHeaders = true;
            this.gridDebgrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDebgrp.Location = new System.Drawing.Point(0, 0);
            this.gridDebgrp.Name = "gridDebgrp";
            this.gridDebgrp.Size = new System.Drawing.Size(550, 359);
            this.gridDebgrp.TabIndex = 6;
            this.gridDebgrp.Text = "ultraGrid1";
            this.gridDebgrp.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridDebgrp_InitializeLayout);
            this.gridDebgrp.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridDebgrp_DoubleClickRow);
            this.gridDebgrp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridDebgrp_KeyDown);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbTimeSag);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(550, 359);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Generelt";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gbTimeSag
            // 
            this.gbTimeSag.Controls.Add(this.lSamlekonto);
            this.gbTimeSag.Controls.Add(this.eSamlekonto);
            this.gbTimeSag.Controls.Add(this.label3);
            this.gbTimeSag.Controls.Add(this.eNr);
            this.gbTimeSag.Controls.Add(this.label1);
            this.gbTimeSag.Controls.Add(this.eBemærkning);
            this.gbTimeSag.Controls.Add(this.label15);
            this.gbTimeSag.Controls.Add(this.eNavn);
            this.gbTimeSag.Controls.Add(this.label2);
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbTimeSag.HeaderAppearance = appearance1;
            this.gbTimeSag.Location = new System.Drawing.Point(6, 6);
            this.gbTimeSag.Name = "gbTimeSag";
            this.gbTimeSag.Size = new System.Drawing.Size(527, 241);
            this.gbTimeSag.TabIndex = 558;
            this.gbTimeSag.Text = "Stamdata";
            // 
            // lSamlekonto
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.lSamlekonto.Appearance = appearance2;
            this.lSamlekonto.Location = new System.Drawing.Point(188, 79);
            this.lSamlekonto.Name = "lSamlekonto";
            this.lSamlekonto.Size = new System.Drawing.Size(243, 23);
            this.lSamlekonto.TabIndex = 31;
            this.lSamlekonto.Text = "Ingen valgt";
            // 
            // eSamlekonto
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.eSamlekonto.DisplayLayout.Appearance = appearance3;
            this.eSamlekonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.eSamlekonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.eSamlekonto.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eSamlekonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.eSamlekonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eSamlekonto.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.eSamlekonto.DisplayLayout.MaxColScrollRegions = 1;
            this.eSamlekonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.eSamlekonto.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.eSamlekonto.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.eSamlekonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.eSamlekonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.eSamlekonto.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.eSamlekonto.DisplayLayout.Override.CellAppearance = appearance10;
            this.eSamlekonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.eSamlekonto.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.eSamlekonto.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.eSamlekonto.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.eSamlekonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.eSamlekonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.eSamlekonto.DisplayLayout.Override.RowAppearance = appearance13;
            this.eSamlekonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.eSamlekonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.eSamlekonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.eSamlekonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.eSamlekonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.eSamlekonto.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.eSamlekonto.Location = new System.Drawing.Point(83, 80);
            this.eSamlekonto.Name = "eSamlekonto";
            this.eSamlekonto.ReadOnly = true;
            this.eSamlekonto.Size = new System.Drawing.Size(99, 22);
            this.eSamlekonto.TabIndex = 30;
            ultraToolTipInfo1.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo1.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.eSamlekonto, ultraToolTipInfo1);
            this.eSamlekonto.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.eSamlekonto_InitializeLayout);
            this.eSamlekonto.AfterCloseUp += new System.EventHandler(this.eSamlekonto_AfterCloseUp);
            this.eSamlekonto.ValueChanged += new System.EventHandler(this.eSamlekonto_ValueChanged);
            this.eSamlekonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.eSamlekonto_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Samlekonto";
            // 
            // eNr
            // 
            this.eNr.Location = new System.Drawing.Point(83, 25);
            this.eNr.Name = "eNr";
            this.eNr.ReadOnly = true;
            this.eNr.Size = new System.Drawing.Size(65, 20);
            this.eNr.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Gruppe nr.";
            // 
            // eBemærkning
            // 
            this.eBemærkning.Location = new System.Drawing.Point(6, 135);
            this.eBemærkning.Multiline = true;
            this.eBemærkning.Name = "eBemærkning";
            this.eBemærkning.ReadOnly = true;
            this.eBemærkning.Size = new System.Drawing.Size(514, 100);
            this.eBemærkning.TabIndex = 40;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 110);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 13);
            this.label15.TabIndex = 21;
            this.label15.Text = "Bemærkning";
            // 
            // eNavn
            // 
            this.eNavn.Location = new System.Drawing.Point(83, 51);
            this.eNavn.Name = "eNavn";
            this.eNavn.ReadOnly = true;
            this.eNavn.Size = new System.Drawing.Size(234, 20);
            this.eNavn.TabIndex = 20;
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
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // val_debitorgpr
            // 
            this.val_debitorgpr.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.val_debitorgpr_Validating);
            // 
            // DebitorGrupper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 448);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Top);
            this.Name = "DebitorGrupper";
            this.Text = "Debitor Grupper";
            this.Load += new System.EventHandler(this.DebitorGrupper_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DebitorGrupper_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDebgrp)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTimeSag)).EndInit();
            this.gbTimeSag.ResumeLayout(false);
            this.gbTimeSag.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eSamlekonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.val_debitorgpr)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage4;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridDebgrp;
        private System.Windows.Forms.TabPage tabPage1;
        private Infragistics.Win.Misc.UltraGroupBox gbTimeSag;
        private System.Windows.Forms.TextBox eNr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox eBemærkning;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox eNavn;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinGrid.UltraCombo eSamlekonto;
        private Infragistics.Win.Misc.UltraLabel lSamlekonto;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;
        private Infragistics.Win.Misc.UltraValidator val_debitorgpr;
    }
}
