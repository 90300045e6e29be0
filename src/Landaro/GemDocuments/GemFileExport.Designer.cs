namespace Landaro.GemDocuments
{
    partial class GemFileExport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GemFileExport));
            Infragistics.Win.Appearance appearance35_1 = new Infragistics.Win.Appearance();
            
           
            Infragistics.Win.UltraWinTabControl.UltraTab ut1 = new Infragistics.Win.UltraWinTabControl.UltraTab();

            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.gridOutputFile = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.cbDecimalAdskiller = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.rbColumnNamesLineOne = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.rbKolonneTegn = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cbCsvType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbCodePage = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.buMakeOutPut = new Infragistics.Win.Misc.UltraButton();
            this.label5 = new System.Windows.Forms.Label();
            this.tbOutPutFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.buOutPutDir = new Infragistics.Win.Misc.UltraButton();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._MainForm_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._MainForm_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._MainForm_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._MainForm_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.GemFileExport_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcBD = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.ultraPanel4.ClientArea.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOutputFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDecimalAdskiller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbColumnNamesLineOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbKolonneTegn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCsvType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCodePage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOutPutFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.GemFileExport_Fill_Panel.ClientArea.SuspendLayout();
            this.GemFileExport_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcBD)).BeginInit();
            this.tcBD.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox4);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(674, 490);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraPanel4);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance17.FontData.SizeInPoints = 10F;
            appearance17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox2.HeaderAppearance = appearance17;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 224);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(674, 266);
            this.ultraGroupBox2.TabIndex = 562;
            this.ultraGroupBox2.Text = "OUTPUT FILE";
            // 
            // ultraPanel4
            // 
            // 
            // ultraPanel4.ClientArea
            // 
            this.ultraPanel4.ClientArea.Controls.Add(this.gridOutputFile);
            this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel4.Location = new System.Drawing.Point(3, 19);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(668, 244);
            this.ultraPanel4.TabIndex = 9;
            // 
            // gridOutputFile
            // 
            this.gridOutputFile.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridOutputFile.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridOutputFile.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridOutputFile.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridOutputFile.DisplayLayout.GroupByBox.Hidden = true;
            this.gridOutputFile.DisplayLayout.MaxColScrollRegions = 1;
            this.gridOutputFile.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridOutputFile.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridOutputFile.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridOutputFile.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridOutputFile.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridOutputFile.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridOutputFile.DisplayLayout.Override.CellPadding = 0;
            this.gridOutputFile.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridOutputFile.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridOutputFile.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridOutputFile.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridOutputFile.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridOutputFile.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridOutputFile.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridOutputFile.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridOutputFile.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridOutputFile.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.None;
            this.gridOutputFile.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridOutputFile.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridOutputFile.DisplayLayout.UseFixedHeaders = true;
            this.gridOutputFile.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridOutputFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOutputFile.Location = new System.Drawing.Point(0, 0);
            this.gridOutputFile.Name = "gridOutputFile";
            this.gridOutputFile.Size = new System.Drawing.Size(668, 244);
            this.gridOutputFile.TabIndex = 8;
            this.gridOutputFile.Text = "gridOutPut";
            this.gridOutputFile.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridOutputFile_InitializeLayout);
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.ultraPanel3);
            this.ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            appearance33.FontData.SizeInPoints = 10F;
            appearance33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox4.HeaderAppearance = appearance33;
            this.ultraGroupBox4.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(674, 224);
            this.ultraGroupBox4.TabIndex = 561;
            this.ultraGroupBox4.Text = "CSV Fil export";
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel14);
            this.ultraPanel3.ClientArea.Controls.Add(this.cbDecimalAdskiller);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel13);
            this.ultraPanel3.ClientArea.Controls.Add(this.rbColumnNamesLineOne);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel8);
            this.ultraPanel3.ClientArea.Controls.Add(this.rbKolonneTegn);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel7);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel3.ClientArea.Controls.Add(this.cbCsvType);
            this.ultraPanel3.ClientArea.Controls.Add(this.cbCodePage);
            this.ultraPanel3.ClientArea.Controls.Add(this.buMakeOutPut);
            this.ultraPanel3.ClientArea.Controls.Add(this.label5);
            this.ultraPanel3.ClientArea.Controls.Add(this.tbOutPutFile);
            this.ultraPanel3.ClientArea.Controls.Add(this.buOutPutDir);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(3, 19);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(668, 202);
            this.ultraPanel3.TabIndex = 8;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(381, 60);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(107, 14);
            this.ultraLabel14.TabIndex = 685;
            this.ultraLabel14.Text = "Decimal adskiller i fil";
            // 
            // cbDecimalAdskiller
            // 
            valueListItem3.DataValue = ",";
            valueListItem3.DisplayText = "(\",\") Komma";
            valueListItem4.DataValue = ".";
            valueListItem4.DisplayText = "(\".\") Punktum";
            this.cbDecimalAdskiller.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.cbDecimalAdskiller.Location = new System.Drawing.Point(494, 56);
            this.cbDecimalAdskiller.Name = "cbDecimalAdskiller";
            this.cbDecimalAdskiller.Size = new System.Drawing.Size(113, 21);
            this.cbDecimalAdskiller.TabIndex = 684;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(163, 115);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(160, 14);
            this.ultraLabel13.TabIndex = 683;
            this.ultraLabel13.Text = "Linje 1 i filen er kolonnenavne?";
            // 
            // rbColumnNamesLineOne
            // 
            this.rbColumnNamesLineOne.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbColumnNamesLineOne.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "Ja";
            valueListItem1.DisplayText = "Ja";
            valueListItem2.DataValue = "Nej";
            valueListItem2.DisplayText = "Nej";
            this.rbColumnNamesLineOne.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.rbColumnNamesLineOne.Location = new System.Drawing.Point(369, 115);
            this.rbColumnNamesLineOne.Name = "rbColumnNamesLineOne";
            this.rbColumnNamesLineOne.Size = new System.Drawing.Size(77, 15);
            this.rbColumnNamesLineOne.TabIndex = 682;
            this.rbColumnNamesLineOne.Text = "Ja";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(163, 135);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(151, 14);
            this.ultraLabel8.TabIndex = 680;
            this.ultraLabel8.Text = "Sæt altid \" pr. kolonne i filen?";
            // 
            // rbKolonneTegn
            // 
            this.rbKolonneTegn.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbKolonneTegn.CheckedIndex = 0;
            valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem5.DataValue = "Ja";
            valueListItem5.DisplayText = "Ja";
            valueListItem6.DataValue = "Nej";
            valueListItem6.DisplayText = "Nej";
            this.rbKolonneTegn.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.rbKolonneTegn.Location = new System.Drawing.Point(369, 136);
            this.rbKolonneTegn.Name = "rbKolonneTegn";
            this.rbKolonneTegn.Size = new System.Drawing.Size(77, 15);
            this.rbKolonneTegn.TabIndex = 679;
            this.rbKolonneTegn.Text = "Ja";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(50, 60);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(107, 14);
            this.ultraLabel7.TabIndex = 678;
            this.ultraLabel7.Text = "Kolonne adskiller i fil";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(50, 87);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(66, 14);
            this.ultraLabel2.TabIndex = 677;
            this.ultraLabel2.Text = "Tegnsæt i fil";
            // 
            // cbCsvType
            // 
            this.cbCsvType.Location = new System.Drawing.Point(163, 56);
            this.cbCsvType.Name = "cbCsvType";
            this.cbCsvType.Size = new System.Drawing.Size(202, 21);
            this.cbCsvType.TabIndex = 676;
            // 
            // cbCodePage
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbCodePage.DisplayLayout.Appearance = appearance1;
            this.cbCodePage.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbCodePage.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance34.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.cbCodePage.DisplayLayout.GroupByBox.Appearance = appearance34;
            appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbCodePage.DisplayLayout.GroupByBox.BandLabelAppearance = appearance35;
            this.cbCodePage.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance36.BackColor2 = System.Drawing.SystemColors.Control;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbCodePage.DisplayLayout.GroupByBox.PromptAppearance = appearance36;
            this.cbCodePage.DisplayLayout.MaxColScrollRegions = 1;
            this.cbCodePage.DisplayLayout.MaxRowScrollRegions = 1;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbCodePage.DisplayLayout.Override.ActiveCellAppearance = appearance37;
            appearance38.BackColor = System.Drawing.SystemColors.Highlight;
            appearance38.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbCodePage.DisplayLayout.Override.ActiveRowAppearance = appearance38;
            this.cbCodePage.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbCodePage.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            this.cbCodePage.DisplayLayout.Override.CardAreaAppearance = appearance39;
            appearance40.BorderColor = System.Drawing.Color.Silver;
            appearance40.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbCodePage.DisplayLayout.Override.CellAppearance = appearance40;
            this.cbCodePage.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbCodePage.DisplayLayout.Override.CellPadding = 0;
            appearance41.BackColor = System.Drawing.SystemColors.Control;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.cbCodePage.DisplayLayout.Override.GroupByRowAppearance = appearance41;
            appearance42.TextHAlignAsString = "Left";
            this.cbCodePage.DisplayLayout.Override.HeaderAppearance = appearance42;
            this.cbCodePage.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbCodePage.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.BorderColor = System.Drawing.Color.Silver;
            this.cbCodePage.DisplayLayout.Override.RowAppearance = appearance43;
            this.cbCodePage.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance44.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbCodePage.DisplayLayout.Override.TemplateAddRowAppearance = appearance44;
            this.cbCodePage.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbCodePage.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbCodePage.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbCodePage.Location = new System.Drawing.Point(163, 83);
            this.cbCodePage.Name = "cbCodePage";
            this.cbCodePage.Size = new System.Drawing.Size(202, 22);
            this.cbCodePage.TabIndex = 675;
            // 
            // buMakeOutPut
            // 
            appearance45.Image = resources.GetObject("appearance14.Image");
            appearance45.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance14.ImageBackground")));
            this.buMakeOutPut.Appearance = appearance45;
            this.buMakeOutPut.ButtonStyle = Infragistics.Win.UIElementButtonStyle.SystemVisualStyle;
            this.buMakeOutPut.Location = new System.Drawing.Point(517, 115);
            this.buMakeOutPut.Name = "buMakeOutPut";
            this.buMakeOutPut.Padding = new System.Drawing.Size(3, 0);
            this.buMakeOutPut.ShowOutline = false;
            this.buMakeOutPut.Size = new System.Drawing.Size(90, 35);
            this.buMakeOutPut.TabIndex = 674;
            this.buMakeOutPut.Text = "Dan fil";
            this.buMakeOutPut.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMakeOutPut.Click += new System.EventHandler(this.buMakeOutPut_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(47, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 670;
            this.label5.Text = "Output fil";
            // 
            // tbOutPutFile
            // 
            appearance46.BackColor = System.Drawing.Color.White;
            this.tbOutPutFile.Appearance = appearance46;
            this.tbOutPutFile.BackColor = System.Drawing.Color.White;
            this.tbOutPutFile.Location = new System.Drawing.Point(163, 22);
            this.tbOutPutFile.Name = "tbOutPutFile";
            this.tbOutPutFile.Size = new System.Drawing.Size(358, 21);
            this.tbOutPutFile.TabIndex = 669;
            // 
            // buOutPutDir
            // 
            appearance47.Image = resources.GetObject("appearance16.Image");
            appearance47.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance16.ImageBackground")));
            this.buOutPutDir.Appearance = appearance47;
            this.buOutPutDir.ButtonStyle = Infragistics.Win.UIElementButtonStyle.SystemVisualStyle;
            this.buOutPutDir.Location = new System.Drawing.Point(527, 22);
            this.buOutPutDir.Name = "buOutPutDir";
            this.buOutPutDir.Padding = new System.Drawing.Size(3, 0);
            this.buOutPutDir.ShowOutline = false;
            this.buOutPutDir.Size = new System.Drawing.Size(30, 27);
            this.buOutPutDir.TabIndex = 668;
            this.buOutPutDir.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOutPutDir.Click += new System.EventHandler(this.buOutPutDir_Click);
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            this._MainForm_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainForm_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MainForm_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._MainForm_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._MainForm_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._MainForm_UltraFormManager_Dock_Area_Top.Name = "_MainForm_UltraFormManager_Dock_Area_Top";
            this._MainForm_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(694, 32);
            this._MainForm_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainForm_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MainForm_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._MainForm_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._MainForm_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._MainForm_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 548);
            this._MainForm_UltraFormManager_Dock_Area_Bottom.Name = "_MainForm_UltraFormManager_Dock_Area_Bottom";
            this._MainForm_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(694, 8);
            this._MainForm_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainForm_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MainForm_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._MainForm_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._MainForm_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._MainForm_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._MainForm_UltraFormManager_Dock_Area_Left.Name = "_MainForm_UltraFormManager_Dock_Area_Left";
            this._MainForm_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 516);
            this._MainForm_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainForm_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MainForm_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._MainForm_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._MainForm_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._MainForm_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(686, 32);
            this._MainForm_UltraFormManager_Dock_Area_Right.Name = "_MainForm_UltraFormManager_Dock_Area_Right";
            this._MainForm_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 516);
            // 
            // GemFileExport_Fill_Panel
            // 
            // 
            // GemFileExport_Fill_Panel.ClientArea
            // 
            this.GemFileExport_Fill_Panel.ClientArea.Controls.Add(this.tcBD);
            this.GemFileExport_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.GemFileExport_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GemFileExport_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.GemFileExport_Fill_Panel.Name = "GemFileExport_Fill_Panel";
            this.GemFileExport_Fill_Panel.Size = new System.Drawing.Size(678, 516);
            this.GemFileExport_Fill_Panel.TabIndex = 8;
            // 
            // tcBD
            // 
            appearance35_1.BackColor = System.Drawing.Color.White;
            appearance35_1.TextHAlignAsString = "Right";
            this.tcBD.Appearance = appearance35_1;
            this.tcBD.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcBD.Controls.Add(this.ultraTabPageControl2);
            this.tcBD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcBD.Location = new System.Drawing.Point(0, 0);
            this.tcBD.Name = "tcBD";
            this.tcBD.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcBD.Size = new System.Drawing.Size(678, 516);
            this.tcBD.TabIndex = 674;
            ut1.TabPage = this.ultraTabPageControl2;
            ut1.Text = "Generelt";
            this.tcBD.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ut1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(674, 490);
            // 
            // GemFileExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 556);
            this.Controls.Add(this.GemFileExport_Fill_Panel);
            this.Controls.Add(this._MainForm_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._MainForm_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._MainForm_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._MainForm_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GemFileExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GemFileExport";
            this.Load += new System.EventHandler(this.GemFileExport_Load);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOutputFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbDecimalAdskiller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbColumnNamesLineOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbKolonneTegn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCsvType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCodePage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOutPutFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.GemFileExport_Fill_Panel.ClientArea.ResumeLayout(false);
            this.GemFileExport_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcBD)).EndInit();
            this.tcBD.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _MainForm_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _MainForm_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _MainForm_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _MainForm_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.Misc.UltraPanel GemFileExport_Fill_Panel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcBD;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridOutputFile;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbDecimalAdskiller;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbColumnNamesLineOne;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbKolonneTegn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbCsvType;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbCodePage;
        private Infragistics.Win.Misc.UltraButton buMakeOutPut;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOutPutFile;
        private Infragistics.Win.Misc.UltraButton buOutPutDir;
    }
}
