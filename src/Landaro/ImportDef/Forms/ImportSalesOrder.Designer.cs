namespace Landaro.ImportDef.Forms
{
    partial class ImportSalesOrder
    {


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportSalesOrder));
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridFileList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbPaymentTerms = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label13 = new System.Windows.Forms.Label();
            this.RbDatePosition = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.CbxDateOnText = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.cbFallbackStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label43 = new System.Windows.Forms.Label();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.CbDebitorColumns = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxFallbackDebitor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxFallbackLineItemNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.CbFallbackLineTypes = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.BtnSaveSettings = new Infragistics.Win.Misc.UltraButton();
            this.BtnCreate = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BtnShowLines = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnShowFile = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.CbImportProfile = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.BtnLocateFile = new Infragistics.Win.Misc.UltraButton();
            this.label5 = new System.Windows.Forms.Label();
            this.ImportSalesOrder_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcPriceUpdate = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._ImportSalesOrder_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ImportSalesOrder_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ImportSalesOrder_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ImportSalesOrder_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridFileList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbPaymentTerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RbDatePosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxDateOnText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFallbackStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDebitorColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFallbackDebitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFallbackLineItemNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbFallbackLineTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbImportProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).BeginInit();
            this.ImportSalesOrder_Fill_Panel.ClientArea.SuspendLayout();
            this.ImportSalesOrder_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcPriceUpdate)).BeginInit();
            this.tcPriceUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.GridFileList);
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1464, 598);
            // 
            // GridFileList
            // 
            this.GridFileList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridFileList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFileList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridFileList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFileList.DisplayLayout.GroupByBox.Hidden = true;
            this.GridFileList.DisplayLayout.MaxColScrollRegions = 1;
            this.GridFileList.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridFileList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridFileList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridFileList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridFileList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridFileList.DisplayLayout.Override.CellPadding = 0;
            this.GridFileList.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridFileList.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridFileList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridFileList.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixedOrder;
            this.GridFileList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridFileList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridFileList.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridFileList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridFileList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridFileList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridFileList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridFileList.DisplayLayout.UseFixedHeaders = true;
            this.GridFileList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridFileList.Location = new System.Drawing.Point(0, 153);
            this.GridFileList.Name = "GridFileList";
            this.GridFileList.Size = new System.Drawing.Size(1464, 445);
            this.GridFileList.TabIndex = 644;
            this.GridFileList.Text = "ultraGrid2";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.CbPaymentTerms);
            this.ultraGroupBox1.Controls.Add(this.label13);
            this.ultraGroupBox1.Controls.Add(this.RbDatePosition);
            this.ultraGroupBox1.Controls.Add(this.CbxDateOnText);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.cbFallbackStatus);
            this.ultraGroupBox1.Controls.Add(this.label43);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.CbDebitorColumns);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.TbxFallbackDebitor);
            this.ultraGroupBox1.Controls.Add(this.TbxFallbackLineItemNo);
            this.ultraGroupBox1.Controls.Add(this.CbFallbackLineTypes);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.BtnSaveSettings);
            this.ultraGroupBox1.Controls.Add(this.BtnCreate);
            this.ultraGroupBox1.Controls.Add(this.pictureBox1);
            this.ultraGroupBox1.Controls.Add(this.BtnShowLines);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel1);
            this.ultraGroupBox1.Controls.Add(this.BtnShowFile);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel4);
            this.ultraGroupBox1.Controls.Add(this.pictureBox9);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel3);
            this.ultraGroupBox1.Controls.Add(this.pictureBox6);
            this.ultraGroupBox1.Controls.Add(this.CbImportProfile);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.tbFileName);
            this.ultraGroupBox1.Controls.Add(this.BtnLocateFile);
            this.ultraGroupBox1.Controls.Add(this.label5);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1464, 153);
            this.ultraGroupBox1.TabIndex = 559;
            this.ultraGroupBox1.Text = "Salgsfaktura Import";
            this.ultraGroupBox1.Click += new System.EventHandler(this.ultraGroupBox1_Click);
            // 
            // CbPaymentTerms
            // 
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbPaymentTerms.DisplayLayout.Appearance = appearance17;
            this.CbPaymentTerms.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbPaymentTerms.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.CbPaymentTerms.DisplayLayout.GroupByBox.Appearance = appearance18;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbPaymentTerms.DisplayLayout.GroupByBox.BandLabelAppearance = appearance19;
            this.CbPaymentTerms.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance23.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance23.BackColor2 = System.Drawing.SystemColors.Control;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbPaymentTerms.DisplayLayout.GroupByBox.PromptAppearance = appearance23;
            this.CbPaymentTerms.DisplayLayout.MaxColScrollRegions = 1;
            this.CbPaymentTerms.DisplayLayout.MaxRowScrollRegions = 1;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbPaymentTerms.DisplayLayout.Override.ActiveCellAppearance = appearance24;
            appearance25.BackColor = System.Drawing.SystemColors.Highlight;
            appearance25.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbPaymentTerms.DisplayLayout.Override.ActiveRowAppearance = appearance25;
            this.CbPaymentTerms.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbPaymentTerms.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            this.CbPaymentTerms.DisplayLayout.Override.CardAreaAppearance = appearance49;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            appearance50.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbPaymentTerms.DisplayLayout.Override.CellAppearance = appearance50;
            this.CbPaymentTerms.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbPaymentTerms.DisplayLayout.Override.CellPadding = 0;
            appearance51.BackColor = System.Drawing.SystemColors.Control;
            appearance51.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance51.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.BorderColor = System.Drawing.SystemColors.Window;
            this.CbPaymentTerms.DisplayLayout.Override.GroupByRowAppearance = appearance51;
            appearance52.TextHAlignAsString = "Left";
            this.CbPaymentTerms.DisplayLayout.Override.HeaderAppearance = appearance52;
            this.CbPaymentTerms.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbPaymentTerms.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.BorderColor = System.Drawing.Color.Silver;
            this.CbPaymentTerms.DisplayLayout.Override.RowAppearance = appearance53;
            this.CbPaymentTerms.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance54.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbPaymentTerms.DisplayLayout.Override.TemplateAddRowAppearance = appearance54;
            this.CbPaymentTerms.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbPaymentTerms.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbPaymentTerms.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbPaymentTerms.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbPaymentTerms.Location = new System.Drawing.Point(131, 122);
            this.CbPaymentTerms.Name = "CbPaymentTerms";
            this.CbPaymentTerms.Size = new System.Drawing.Size(180, 22);
            this.CbPaymentTerms.TabIndex = 701;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(38, 125);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 700;
            this.label13.Text = "Betaling";
            // 
            // RbDatePosition
            // 
            this.RbDatePosition.BackColor = System.Drawing.SystemColors.Control;
            this.RbDatePosition.BackColorInternal = System.Drawing.SystemColors.Control;
            this.RbDatePosition.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Før";
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Efter";
            this.RbDatePosition.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.RbDatePosition.Location = new System.Drawing.Point(542, 123);
            this.RbDatePosition.Name = "RbDatePosition";
            this.RbDatePosition.Size = new System.Drawing.Size(94, 15);
            this.RbDatePosition.TabIndex = 699;
            // 
            // CbxDateOnText
            // 
            this.CbxDateOnText.AutoSize = true;
            this.CbxDateOnText.BackColor = System.Drawing.SystemColors.Control;
            this.CbxDateOnText.BackColorInternal = System.Drawing.SystemColors.Control;
            this.CbxDateOnText.Location = new System.Drawing.Point(503, 123);
            this.CbxDateOnText.Name = "CbxDateOnText";
            this.CbxDateOnText.Size = new System.Drawing.Size(14, 13);
            this.CbxDateOnText.TabIndex = 698;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(405, 123);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(92, 14);
            this.ultraLabel5.TabIndex = 697;
            this.ultraLabel5.Text = "Dato i betegnelse";
            // 
            // cbFallbackStatus
            // 
            this.cbFallbackStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.DataValue = "Oprettet";
            valueListItem3.DisplayText = "Oprettet";
            valueListItem4.DataValue = "Tilbud";
            valueListItem4.DisplayText = "Tilbud";
            valueListItem5.DataValue = "Bekræftet";
            valueListItem5.DisplayText = "Bekræftet";
            valueListItem6.DataValue = "Leveret";
            valueListItem6.DisplayText = "Leveret";
            valueListItem7.DataValue = "Restordre";
            valueListItem7.DisplayText = "Restordre";
            valueListItem8.DataValue = "Faktureret";
            valueListItem8.DisplayText = "Faktureret";
            valueListItem9.DataValue = "Spærret";
            valueListItem9.DisplayText = "Spærret";
            this.cbFallbackStatus.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9});
            this.cbFallbackStatus.Location = new System.Drawing.Point(476, 66);
            this.cbFallbackStatus.Name = "cbFallbackStatus";
            this.cbFallbackStatus.Size = new System.Drawing.Size(138, 21);
            this.cbFallbackStatus.TabIndex = 695;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(405, 70);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(37, 13);
            this.label43.TabIndex = 696;
            this.label43.Text = "Status";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(38, 97);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(84, 14);
            this.ultraLabel3.TabIndex = 694;
            this.ultraLabel3.Text = "Debitor kolonne";
            // 
            // CbDebitorColumns
            // 
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbDebitorColumns.DisplayLayout.Appearance = appearance55;
            this.CbDebitorColumns.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbDebitorColumns.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance56.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.CbDebitorColumns.DisplayLayout.GroupByBox.Appearance = appearance56;
            appearance57.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbDebitorColumns.DisplayLayout.GroupByBox.BandLabelAppearance = appearance57;
            this.CbDebitorColumns.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance58.BackColor2 = System.Drawing.SystemColors.Control;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance58.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbDebitorColumns.DisplayLayout.GroupByBox.PromptAppearance = appearance58;
            this.CbDebitorColumns.DisplayLayout.MaxColScrollRegions = 1;
            this.CbDebitorColumns.DisplayLayout.MaxRowScrollRegions = 1;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbDebitorColumns.DisplayLayout.Override.ActiveCellAppearance = appearance59;
            appearance60.BackColor = System.Drawing.SystemColors.Highlight;
            appearance60.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbDebitorColumns.DisplayLayout.Override.ActiveRowAppearance = appearance60;
            this.CbDebitorColumns.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbDebitorColumns.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            this.CbDebitorColumns.DisplayLayout.Override.CardAreaAppearance = appearance61;
            appearance62.BorderColor = System.Drawing.Color.Silver;
            appearance62.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbDebitorColumns.DisplayLayout.Override.CellAppearance = appearance62;
            this.CbDebitorColumns.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbDebitorColumns.DisplayLayout.Override.CellPadding = 0;
            appearance63.BackColor = System.Drawing.SystemColors.Control;
            appearance63.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance63.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance63.BorderColor = System.Drawing.SystemColors.Window;
            this.CbDebitorColumns.DisplayLayout.Override.GroupByRowAppearance = appearance63;
            appearance64.TextHAlignAsString = "Left";
            this.CbDebitorColumns.DisplayLayout.Override.HeaderAppearance = appearance64;
            this.CbDebitorColumns.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbDebitorColumns.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.BorderColor = System.Drawing.Color.Silver;
            this.CbDebitorColumns.DisplayLayout.Override.RowAppearance = appearance65;
            this.CbDebitorColumns.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance66.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbDebitorColumns.DisplayLayout.Override.TemplateAddRowAppearance = appearance66;
            this.CbDebitorColumns.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbDebitorColumns.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbDebitorColumns.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbDebitorColumns.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbDebitorColumns.Location = new System.Drawing.Point(131, 93);
            this.CbDebitorColumns.Name = "CbDebitorColumns";
            this.CbDebitorColumns.Size = new System.Drawing.Size(180, 22);
            this.CbDebitorColumns.TabIndex = 693;
            this.CbDebitorColumns.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbDebitorColumns_InitializeLayout);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(405, 97);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel2.TabIndex = 692;
            this.ultraLabel2.Text = "Debitor";
            // 
            // TbxFallbackDebitor
            // 
            this.TbxFallbackDebitor.Location = new System.Drawing.Point(476, 93);
            this.TbxFallbackDebitor.MaxLength = 100;
            this.TbxFallbackDebitor.Name = "TbxFallbackDebitor";
            this.TbxFallbackDebitor.Size = new System.Drawing.Size(138, 21);
            this.TbxFallbackDebitor.TabIndex = 691;
            this.TbxFallbackDebitor.Tag = "Generalt - Navn";
            this.TbxFallbackDebitor.ValueChanged += new System.EventHandler(this.TbxFallbackDebitor_ValueChanged);
            this.TbxFallbackDebitor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxFallbackDebitor_KeyDown);
            // 
            // TbxFallbackLineItemNo
            // 
            this.TbxFallbackLineItemNo.Location = new System.Drawing.Point(542, 38);
            this.TbxFallbackLineItemNo.MaxLength = 100;
            this.TbxFallbackLineItemNo.Name = "TbxFallbackLineItemNo";
            this.TbxFallbackLineItemNo.Size = new System.Drawing.Size(163, 21);
            this.TbxFallbackLineItemNo.TabIndex = 690;
            this.TbxFallbackLineItemNo.Tag = "Generalt - Navn";
            this.TbxFallbackLineItemNo.ValueChanged += new System.EventHandler(this.TbxFallbackLineItemNo_ValueChanged);
            this.TbxFallbackLineItemNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxFallbackLineItemNo_KeyDown);
            // 
            // CbFallbackLineTypes
            // 
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            appearance67.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbFallbackLineTypes.DisplayLayout.Appearance = appearance67;
            this.CbFallbackLineTypes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbFallbackLineTypes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.CbFallbackLineTypes.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbFallbackLineTypes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.CbFallbackLineTypes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbFallbackLineTypes.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
            this.CbFallbackLineTypes.DisplayLayout.MaxColScrollRegions = 1;
            this.CbFallbackLineTypes.DisplayLayout.MaxRowScrollRegions = 1;
            appearance68.BackColor = System.Drawing.SystemColors.Window;
            appearance68.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbFallbackLineTypes.DisplayLayout.Override.ActiveCellAppearance = appearance68;
            appearance69.BackColor = System.Drawing.SystemColors.Highlight;
            appearance69.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbFallbackLineTypes.DisplayLayout.Override.ActiveRowAppearance = appearance69;
            this.CbFallbackLineTypes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbFallbackLineTypes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            this.CbFallbackLineTypes.DisplayLayout.Override.CardAreaAppearance = appearance15;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbFallbackLineTypes.DisplayLayout.Override.CellAppearance = appearance16;
            this.CbFallbackLineTypes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbFallbackLineTypes.DisplayLayout.Override.CellPadding = 0;
            appearance70.BackColor = System.Drawing.SystemColors.Control;
            appearance70.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance70.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance70.BorderColor = System.Drawing.SystemColors.Window;
            this.CbFallbackLineTypes.DisplayLayout.Override.GroupByRowAppearance = appearance70;
            appearance8.TextHAlignAsString = "Left";
            this.CbFallbackLineTypes.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.CbFallbackLineTypes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbFallbackLineTypes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            this.CbFallbackLineTypes.DisplayLayout.Override.RowAppearance = appearance7;
            this.CbFallbackLineTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance71.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbFallbackLineTypes.DisplayLayout.Override.TemplateAddRowAppearance = appearance71;
            this.CbFallbackLineTypes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbFallbackLineTypes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbFallbackLineTypes.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbFallbackLineTypes.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbFallbackLineTypes.Location = new System.Drawing.Point(476, 38);
            this.CbFallbackLineTypes.Name = "CbFallbackLineTypes";
            this.CbFallbackLineTypes.Size = new System.Drawing.Size(60, 22);
            this.CbFallbackLineTypes.TabIndex = 689;
            this.CbFallbackLineTypes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbFallbackLineTypes_InitializeLayout);
            this.CbFallbackLineTypes.AfterCloseUp += new System.EventHandler(this.CbFallbackLineTypes_AfterCloseUp);
            this.CbFallbackLineTypes.ValueChanged += new System.EventHandler(this.CbFallbackLineTypes_ValueChanged);
            // 
            // ultraLabel4
            // 
            appearance72.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance72;
            this.ultraLabel4.Location = new System.Drawing.Point(405, 39);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(72, 22);
            this.ultraLabel4.TabIndex = 688;
            this.ultraLabel4.Text = "Linje type";
            // 
            // BtnSaveSettings
            // 
            appearance28.StyleResourceName = "btn_yellow_120_40";
            this.BtnSaveSettings.Appearance = appearance28;
            this.BtnSaveSettings.Location = new System.Drawing.Point(655, 97);
            this.BtnSaveSettings.Name = "BtnSaveSettings";
            this.BtnSaveSettings.Padding = new System.Drawing.Size(3, 0);
            this.BtnSaveSettings.ShowOutline = false;
            this.BtnSaveSettings.Size = new System.Drawing.Size(120, 40);
            this.BtnSaveSettings.TabIndex = 687;
            this.BtnSaveSettings.Text = "Gem opsætning";
            this.BtnSaveSettings.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSaveSettings.Click += new System.EventHandler(this.BtnSaveSettings_Click);
            // 
            // BtnCreate
            // 
            appearance29.StyleResourceName = "btn_green_120_40";
            this.BtnCreate.Appearance = appearance29;
            this.BtnCreate.Enabled = false;
            this.BtnCreate.Location = new System.Drawing.Point(987, 71);
            this.BtnCreate.Name = "BtnCreate";
            this.BtnCreate.Padding = new System.Drawing.Size(3, 0);
            this.BtnCreate.ShowOutline = false;
            this.BtnCreate.Size = new System.Drawing.Size(120, 40);
            this.BtnCreate.TabIndex = 686;
            this.BtnCreate.Text = "Opret faktura";
            this.BtnCreate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCreate.Click += new System.EventHandler(this.BtnCreate_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(965, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 679;
            this.pictureBox1.TabStop = false;
            // 
            // BtnShowLines
            // 
            appearance30.StyleResourceName = "btn_blue_120_40";
            this.BtnShowLines.Appearance = appearance30;
            this.BtnShowLines.Enabled = false;
            this.BtnShowLines.Location = new System.Drawing.Point(825, 97);
            this.BtnShowLines.Name = "BtnShowLines";
            this.BtnShowLines.Padding = new System.Drawing.Size(3, 0);
            this.BtnShowLines.ShowOutline = false;
            this.BtnShowLines.Size = new System.Drawing.Size(120, 40);
            this.BtnShowLines.TabIndex = 100;
            this.BtnShowLines.Text = "Vis linjer";
            this.BtnShowLines.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnShowLines.Click += new System.EventHandler(this.BtnShowLines_Click);
            // 
            // ultraPanel1
            // 
            appearance31.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel1.Appearance = appearance31;
            this.ultraPanel1.Location = new System.Drawing.Point(965, 46);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(2, 95);
            this.ultraPanel1.TabIndex = 682;
            // 
            // BtnShowFile
            // 
            appearance32.StyleResourceName = "btn_blue_120_40";
            this.BtnShowFile.Appearance = appearance32;
            this.BtnShowFile.Location = new System.Drawing.Point(825, 46);
            this.BtnShowFile.Name = "BtnShowFile";
            this.BtnShowFile.Padding = new System.Drawing.Size(3, 0);
            this.BtnShowFile.ShowOutline = false;
            this.BtnShowFile.Size = new System.Drawing.Size(120, 40);
            this.BtnShowFile.TabIndex = 90;
            this.BtnShowFile.Text = "Vis filen";
            this.BtnShowFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnShowFile.Click += new System.EventHandler(this.BtnShowFile_Click);
            // 
            // ultraPanel4
            // 
            appearance33.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel4.Appearance = appearance33;
            this.ultraPanel4.Location = new System.Drawing.Point(802, 46);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(2, 95);
            this.ultraPanel4.TabIndex = 681;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(802, 22);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 680;
            this.pictureBox9.TabStop = false;
            // 
            // ultraPanel3
            // 
            appearance34.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel3.Appearance = appearance34;
            this.ultraPanel3.Location = new System.Drawing.Point(6, 46);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(2, 95);
            this.ultraPanel3.TabIndex = 672;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(6, 22);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 671;
            this.pictureBox6.TabStop = false;
            // 
            // CbImportProfile
            // 
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            appearance73.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbImportProfile.DisplayLayout.Appearance = appearance73;
            this.CbImportProfile.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbImportProfile.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.CbImportProfile.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbImportProfile.DisplayLayout.GroupByBox.BandLabelAppearance = appearance35;
            this.CbImportProfile.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance36.BackColor2 = System.Drawing.SystemColors.Control;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbImportProfile.DisplayLayout.GroupByBox.PromptAppearance = appearance36;
            this.CbImportProfile.DisplayLayout.MaxColScrollRegions = 1;
            this.CbImportProfile.DisplayLayout.MaxRowScrollRegions = 1;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbImportProfile.DisplayLayout.Override.ActiveCellAppearance = appearance37;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbImportProfile.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.CbImportProfile.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbImportProfile.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            this.CbImportProfile.DisplayLayout.Override.CardAreaAppearance = appearance39;
            appearance40.BorderColor = System.Drawing.Color.Silver;
            appearance40.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbImportProfile.DisplayLayout.Override.CellAppearance = appearance40;
            this.CbImportProfile.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbImportProfile.DisplayLayout.Override.CellPadding = 0;
            appearance41.BackColor = System.Drawing.SystemColors.Control;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.CbImportProfile.DisplayLayout.Override.GroupByRowAppearance = appearance41;
            appearance42.TextHAlignAsString = "Left";
            this.CbImportProfile.DisplayLayout.Override.HeaderAppearance = appearance42;
            this.CbImportProfile.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbImportProfile.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.BorderColor = System.Drawing.Color.Silver;
            this.CbImportProfile.DisplayLayout.Override.RowAppearance = appearance43;
            this.CbImportProfile.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance44.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbImportProfile.DisplayLayout.Override.TemplateAddRowAppearance = appearance44;
            this.CbImportProfile.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbImportProfile.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbImportProfile.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbImportProfile.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbImportProfile.Location = new System.Drawing.Point(131, 38);
            this.CbImportProfile.Name = "CbImportProfile";
            this.CbImportProfile.Size = new System.Drawing.Size(254, 22);
            this.CbImportProfile.TabIndex = 10;
            this.CbImportProfile.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbImportProfile_InitializeLayout);
            this.CbImportProfile.ValueChanged += new System.EventHandler(this.CbImportProfile_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(38, 70);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel1.TabIndex = 649;
            this.ultraLabel1.Text = "Fil til import";
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(131, 66);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(227, 21);
            this.tbFileName.TabIndex = 20;
            this.tbFileName.ValueChanged += new System.EventHandler(this.tbFileName_ValueChanged);
            // 
            // BtnLocateFile
            // 
            appearance74.Image = resources.GetObject("appearance57.Image");
            appearance74.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance74.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.BtnLocateFile.Appearance = appearance74;
            this.BtnLocateFile.Location = new System.Drawing.Point(364, 65);
            this.BtnLocateFile.Name = "BtnLocateFile";
            this.BtnLocateFile.ShowOutline = false;
            this.BtnLocateFile.Size = new System.Drawing.Size(21, 21);
            this.BtnLocateFile.TabIndex = 30;
            this.BtnLocateFile.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.BtnLocateFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnLocateFile.Click += new System.EventHandler(this.BtnLocateFile_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(38, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Import profil";
            // 
            // ImportSalesOrder_Fill_Panel
            // 
            // 
            // ImportSalesOrder_Fill_Panel.ClientArea
            // 
            this.ImportSalesOrder_Fill_Panel.ClientArea.Controls.Add(this.tcPriceUpdate);
            this.ImportSalesOrder_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ImportSalesOrder_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImportSalesOrder_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.ImportSalesOrder_Fill_Panel.Name = "ImportSalesOrder_Fill_Panel";
            this.ImportSalesOrder_Fill_Panel.Size = new System.Drawing.Size(1468, 624);
            this.ImportSalesOrder_Fill_Panel.TabIndex = 0;
            // 
            // tcPriceUpdate
            // 
            this.tcPriceUpdate.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcPriceUpdate.Controls.Add(this.ultraTabPageControl1);
            this.tcPriceUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPriceUpdate.Location = new System.Drawing.Point(0, 0);
            this.tcPriceUpdate.Name = "tcPriceUpdate";
            this.tcPriceUpdate.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcPriceUpdate.Size = new System.Drawing.Size(1468, 624);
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
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1464, 598);
            // 
            // _ImportSalesOrder_Toolbars_Dock_Area_Left
            // 
            this._ImportSalesOrder_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportSalesOrder_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportSalesOrder_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ImportSalesOrder_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportSalesOrder_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._ImportSalesOrder_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._ImportSalesOrder_Toolbars_Dock_Area_Left.Name = "_ImportSalesOrder_Toolbars_Dock_Area_Left";
            this._ImportSalesOrder_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 624);
            this._ImportSalesOrder_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _ImportSalesOrder_Toolbars_Dock_Area_Right
            // 
            this._ImportSalesOrder_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportSalesOrder_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportSalesOrder_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ImportSalesOrder_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportSalesOrder_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._ImportSalesOrder_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1476, 55);
            this._ImportSalesOrder_Toolbars_Dock_Area_Right.Name = "_ImportSalesOrder_Toolbars_Dock_Area_Right";
            this._ImportSalesOrder_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 624);
            this._ImportSalesOrder_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ImportSalesOrder_Toolbars_Dock_Area_Top
            // 
            this._ImportSalesOrder_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportSalesOrder_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportSalesOrder_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ImportSalesOrder_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportSalesOrder_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ImportSalesOrder_Toolbars_Dock_Area_Top.Name = "_ImportSalesOrder_Toolbars_Dock_Area_Top";
            this._ImportSalesOrder_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1484, 55);
            this._ImportSalesOrder_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ImportSalesOrder_Toolbars_Dock_Area_Bottom
            // 
            this._ImportSalesOrder_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportSalesOrder_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportSalesOrder_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ImportSalesOrder_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportSalesOrder_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._ImportSalesOrder_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 679);
            this._ImportSalesOrder_Toolbars_Dock_Area_Bottom.Name = "_ImportSalesOrder_Toolbars_Dock_Area_Bottom";
            this._ImportSalesOrder_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1484, 8);
            this._ImportSalesOrder_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ImportSalesOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1484, 687);
            this.Controls.Add(this.ImportSalesOrder_Fill_Panel);
            this.Controls.Add(this._ImportSalesOrder_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ImportSalesOrder_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ImportSalesOrder_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ImportSalesOrder_Toolbars_Dock_Area_Top);
            this.Name = "ImportSalesOrder";
            this.Text = "Vareimport (Leverandør)";
            this.Load += new System.EventHandler(this.ImportSalesOrder_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImportSalesOrder_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridFileList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbPaymentTerms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RbDatePosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxDateOnText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFallbackStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDebitorColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFallbackDebitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFallbackLineItemNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbFallbackLineTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbImportProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).EndInit();
            this.ImportSalesOrder_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ImportSalesOrder_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcPriceUpdate)).EndInit();
            this.tcPriceUpdate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
