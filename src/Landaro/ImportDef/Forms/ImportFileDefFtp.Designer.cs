namespace Landaro.ImportDef.Forms
{
    partial class ImportFileDefFtp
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
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportFileDefFtp));
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridImportDef = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbAutoImport = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbxAutoOppositeSign = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxAutoUseAutoImport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbAutoJournals = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.TbxAutoFileStartsWith = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.GbFtp = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbFtpProtocolType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxFtpServerFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxFtpPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxFtpUsername = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxFtpServerAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.CbxFtpUseFtpImport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.GbMasterData = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbFallbackNo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.LblFallbackNo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.BtnLocalFolder = new Infragistics.Win.Misc.UltraButton();
            this.cbFileType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.LblLocalFolder = new Infragistics.Win.Misc.UltraLabel();
            this.cbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.TbxLocalFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lKasse = new Infragistics.Win.Misc.UltraLabel();
            this.tbText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ImportFileDefFtp_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcVareGruppe = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._ImportFileDefFtp_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ImportFileDefFtp_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ImportFileDefFtp_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ImportFileDefFtp_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.folder_select = new System.Windows.Forms.FolderBrowserDialog();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridImportDef)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbAutoImport)).BeginInit();
            this.GbAutoImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAutoOppositeSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAutoUseAutoImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbAutoJournals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxAutoFileStartsWith)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbFtp)).BeginInit();
            this.GbFtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbFtpProtocolType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFtpServerFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFtpPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFtpUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFtpServerAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxFtpUseFtpImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbMasterData)).BeginInit();
            this.GbMasterData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbFallbackNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFileType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLocalFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).BeginInit();
            this.ImportFileDefFtp_Fill_Panel.ClientArea.SuspendLayout();
            this.ImportFileDefFtp_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcVareGruppe)).BeginInit();
            this.tcVareGruppe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gridImportDef);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1047, 538);
            // 
            // gridImportDef
            // 
            this.gridImportDef.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridImportDef.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridImportDef.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridImportDef.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridImportDef.DisplayLayout.GroupByBox.Hidden = true;
            this.gridImportDef.DisplayLayout.MaxColScrollRegions = 1;
            this.gridImportDef.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridImportDef.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridImportDef.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridImportDef.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridImportDef.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridImportDef.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridImportDef.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridImportDef.DisplayLayout.Override.CellPadding = 0;
            this.gridImportDef.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridImportDef.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridImportDef.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridImportDef.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gridImportDef.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridImportDef.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridImportDef.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridImportDef.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridImportDef.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridImportDef.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridImportDef.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridImportDef.DisplayLayout.UseFixedHeaders = true;
            this.gridImportDef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridImportDef.Location = new System.Drawing.Point(0, 0);
            this.gridImportDef.Name = "gridImportDef";
            this.gridImportDef.Size = new System.Drawing.Size(1047, 538);
            this.gridImportDef.TabIndex = 6;
            this.gridImportDef.Text = "ultraGrid1";
            this.gridImportDef.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridImportDef_InitializeLayout);
            this.gridImportDef.AfterRowActivate += new System.EventHandler(this.gridImportDef_AfterRowActivate);
            this.gridImportDef.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridImportDef_DoubleClickRow);
            this.gridImportDef.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridImportDef_KeyDown);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.GbAutoImport);
            this.ultraTabPageControl4.Controls.Add(this.GbFtp);
            this.ultraTabPageControl4.Controls.Add(this.GbMasterData);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1047, 538);
            // 
            // GbAutoImport
            // 
            this.GbAutoImport.Controls.Add(this.CbxAutoOppositeSign);
            this.GbAutoImport.Controls.Add(this.CbxAutoUseAutoImport);
            this.GbAutoImport.Controls.Add(this.CbAutoJournals);
            this.GbAutoImport.Controls.Add(this.label5);
            this.GbAutoImport.Controls.Add(this.TbxAutoFileStartsWith);
            this.GbAutoImport.Controls.Add(this.label4);
            this.GbAutoImport.Location = new System.Drawing.Point(419, 199);
            this.GbAutoImport.Name = "GbAutoImport";
            this.GbAutoImport.Size = new System.Drawing.Size(413, 136);
            this.GbAutoImport.TabIndex = 667;
            this.GbAutoImport.Text = "Automatisk import af filerne";
            // 
            // CbxAutoOppositeSign
            // 
            this.CbxAutoOppositeSign.AutoSize = true;
            this.CbxAutoOppositeSign.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxAutoOppositeSign.Enabled = false;
            this.CbxAutoOppositeSign.Location = new System.Drawing.Point(9, 107);
            this.CbxAutoOppositeSign.Name = "CbxAutoOppositeSign";
            this.CbxAutoOppositeSign.Size = new System.Drawing.Size(159, 17);
            this.CbxAutoOppositeSign.TabIndex = 677;
            this.CbxAutoOppositeSign.Text = "Sæt antal til modsat fortegn";
            // 
            // CbxAutoUseAutoImport
            // 
            this.CbxAutoUseAutoImport.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxAutoUseAutoImport.Enabled = false;
            this.CbxAutoUseAutoImport.Location = new System.Drawing.Point(9, 25);
            this.CbxAutoUseAutoImport.Name = "CbxAutoUseAutoImport";
            this.CbxAutoUseAutoImport.Size = new System.Drawing.Size(123, 20);
            this.CbxAutoUseAutoImport.TabIndex = 675;
            this.CbxAutoUseAutoImport.Text = "Brug auto import";
            // 
            // CbAutoJournals
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbAutoJournals.DisplayLayout.Appearance = appearance1;
            this.CbAutoJournals.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbAutoJournals.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.CbAutoJournals.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbAutoJournals.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.CbAutoJournals.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbAutoJournals.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.CbAutoJournals.DisplayLayout.MaxColScrollRegions = 1;
            this.CbAutoJournals.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbAutoJournals.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbAutoJournals.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.CbAutoJournals.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.CbAutoJournals.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.CbAutoJournals.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbAutoJournals.DisplayLayout.Override.CellAppearance = appearance8;
            this.CbAutoJournals.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbAutoJournals.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.CbAutoJournals.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.CbAutoJournals.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.CbAutoJournals.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbAutoJournals.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.CbAutoJournals.DisplayLayout.Override.RowAppearance = appearance11;
            this.CbAutoJournals.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbAutoJournals.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.CbAutoJournals.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbAutoJournals.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbAutoJournals.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbAutoJournals.Location = new System.Drawing.Point(118, 78);
            this.CbAutoJournals.Name = "CbAutoJournals";
            this.CbAutoJournals.ReadOnly = true;
            this.CbAutoJournals.Size = new System.Drawing.Size(277, 22);
            this.CbAutoJournals.TabIndex = 670;
            this.CbAutoJournals.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbAutoJournals_InitializeLayout);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 82);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 671;
            this.label5.Text = "Lagerkladde";
            // 
            // TbxAutoFileStartsWith
            // 
            this.TbxAutoFileStartsWith.Location = new System.Drawing.Point(118, 51);
            this.TbxAutoFileStartsWith.Name = "TbxAutoFileStartsWith";
            this.TbxAutoFileStartsWith.ReadOnly = true;
            this.TbxAutoFileStartsWith.Size = new System.Drawing.Size(277, 21);
            this.TbxAutoFileStartsWith.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Filnavn starter med";
            // 
            // GbFtp
            // 
            this.GbFtp.Controls.Add(this.CbFtpProtocolType);
            this.GbFtp.Controls.Add(this.ultraLabel8);
            this.GbFtp.Controls.Add(this.TbxFtpServerFolder);
            this.GbFtp.Controls.Add(this.TbxFtpPassword);
            this.GbFtp.Controls.Add(this.TbxFtpUsername);
            this.GbFtp.Controls.Add(this.TbxFtpServerAddress);
            this.GbFtp.Controls.Add(this.ultraLabel3);
            this.GbFtp.Controls.Add(this.ultraLabel6);
            this.GbFtp.Controls.Add(this.ultraLabel5);
            this.GbFtp.Controls.Add(this.ultraLabel7);
            this.GbFtp.Controls.Add(this.ultraLabel4);
            this.GbFtp.Controls.Add(this.CbxFtpUseFtpImport);
            this.GbFtp.Location = new System.Drawing.Point(419, 0);
            this.GbFtp.Name = "GbFtp";
            this.GbFtp.Size = new System.Drawing.Size(413, 193);
            this.GbFtp.TabIndex = 666;
            this.GbFtp.Text = "Ftp opsætning";
            // 
            // CbFtpProtocolType
            // 
            valueListItem1.DataValue = "FTP";
            valueListItem1.DisplayText = "FTP";
            valueListItem2.DataValue = "SFTP";
            valueListItem2.DisplayText = "SFTP";
            this.CbFtpProtocolType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.CbFtpProtocolType.LimitToList = true;
            this.CbFtpProtocolType.Location = new System.Drawing.Point(118, 49);
            this.CbFtpProtocolType.Name = "CbFtpProtocolType";
            this.CbFtpProtocolType.ReadOnly = true;
            this.CbFtpProtocolType.Size = new System.Drawing.Size(84, 21);
            this.CbFtpProtocolType.TabIndex = 672;
            // 
            // ultraLabel8
            // 
            appearance13.TextVAlignAsString = "Middle";
            this.ultraLabel8.Appearance = appearance13;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(9, 53);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel8.TabIndex = 673;
            this.ultraLabel8.Text = "Protocol type";
            // 
            // TbxFtpServerFolder
            // 
            this.TbxFtpServerFolder.Location = new System.Drawing.Point(118, 157);
            this.TbxFtpServerFolder.Name = "TbxFtpServerFolder";
            this.TbxFtpServerFolder.ReadOnly = true;
            this.TbxFtpServerFolder.Size = new System.Drawing.Size(277, 21);
            this.TbxFtpServerFolder.TabIndex = 670;
            // 
            // TbxFtpPassword
            // 
            this.TbxFtpPassword.Location = new System.Drawing.Point(118, 130);
            this.TbxFtpPassword.Name = "TbxFtpPassword";
            this.TbxFtpPassword.ReadOnly = true;
            this.TbxFtpPassword.Size = new System.Drawing.Size(277, 21);
            this.TbxFtpPassword.TabIndex = 669;
            // 
            // TbxFtpUsername
            // 
            this.TbxFtpUsername.Location = new System.Drawing.Point(118, 103);
            this.TbxFtpUsername.Name = "TbxFtpUsername";
            this.TbxFtpUsername.ReadOnly = true;
            this.TbxFtpUsername.Size = new System.Drawing.Size(277, 21);
            this.TbxFtpUsername.TabIndex = 668;
            // 
            // TbxFtpServerAddress
            // 
            this.TbxFtpServerAddress.Location = new System.Drawing.Point(118, 76);
            this.TbxFtpServerAddress.Name = "TbxFtpServerAddress";
            this.TbxFtpServerAddress.ReadOnly = true;
            this.TbxFtpServerAddress.Size = new System.Drawing.Size(277, 21);
            this.TbxFtpServerAddress.TabIndex = 667;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(9, 27);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(102, 14);
            this.ultraLabel3.TabIndex = 48;
            this.ultraLabel3.Text = "Brug ftp forbindelse";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(9, 161);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel6.TabIndex = 51;
            this.ultraLabel6.Text = "Folder på ftp.";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(9, 134);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(54, 14);
            this.ultraLabel5.TabIndex = 50;
            this.ultraLabel5.Text = "Password";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(9, 107);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel7.TabIndex = 52;
            this.ultraLabel7.Text = "Brugernavn";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(9, 80);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel4.TabIndex = 49;
            this.ultraLabel4.Text = "Adresse";
            // 
            // CbxFtpUseFtpImport
            // 
            this.CbxFtpUseFtpImport.AutoSize = true;
            this.CbxFtpUseFtpImport.Enabled = false;
            this.CbxFtpUseFtpImport.Location = new System.Drawing.Point(118, 28);
            this.CbxFtpUseFtpImport.Name = "CbxFtpUseFtpImport";
            this.CbxFtpUseFtpImport.Size = new System.Drawing.Size(14, 13);
            this.CbxFtpUseFtpImport.TabIndex = 47;
            // 
            // GbMasterData
            // 
            this.GbMasterData.Controls.Add(this.CbFallbackNo);
            this.GbMasterData.Controls.Add(this.LblFallbackNo);
            this.GbMasterData.Controls.Add(this.ultraLabel2);
            this.GbMasterData.Controls.Add(this.BtnLocalFolder);
            this.GbMasterData.Controls.Add(this.cbFileType);
            this.GbMasterData.Controls.Add(this.ultraLabel1);
            this.GbMasterData.Controls.Add(this.LblLocalFolder);
            this.GbMasterData.Controls.Add(this.cbType);
            this.GbMasterData.Controls.Add(this.TbxLocalFolder);
            this.GbMasterData.Controls.Add(this.lKasse);
            this.GbMasterData.Controls.Add(this.tbText);
            this.GbMasterData.Controls.Add(this.tbNavn);
            this.GbMasterData.Controls.Add(this.tbId);
            this.GbMasterData.Controls.Add(this.label1);
            this.GbMasterData.Controls.Add(this.label2);
            this.GbMasterData.Location = new System.Drawing.Point(0, 0);
            this.GbMasterData.Name = "GbMasterData";
            this.GbMasterData.Size = new System.Drawing.Size(413, 335);
            this.GbMasterData.TabIndex = 558;
            this.GbMasterData.Text = "Indstillinger";
            // 
            // CbFallbackNo
            // 
            this.CbFallbackNo.Location = new System.Drawing.Point(120, 285);
            this.CbFallbackNo.Name = "CbFallbackNo";
            this.CbFallbackNo.ReadOnly = true;
            this.CbFallbackNo.Size = new System.Drawing.Size(277, 21);
            this.CbFallbackNo.TabIndex = 80;
            this.CbFallbackNo.Visible = false;
            this.CbFallbackNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbFallbackNo_KeyDown);
            // 
            // LblFallbackNo
            // 
            appearance14.TextVAlignAsString = "Middle";
            this.LblFallbackNo.Appearance = appearance14;
            this.LblFallbackNo.AutoSize = true;
            this.LblFallbackNo.Location = new System.Drawing.Point(9, 288);
            this.LblFallbackNo.Name = "LblFallbackNo";
            this.LblFallbackNo.Size = new System.Drawing.Size(63, 14);
            this.LblFallbackNo.TabIndex = 676;
            this.LblFallbackNo.Text = "Fallback nr.";
            this.LblFallbackNo.Visible = false;
            // 
            // ultraLabel2
            // 
            appearance15.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance15;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(9, 136);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(79, 14);
            this.ultraLabel2.TabIndex = 60;
            this.ultraLabel2.Text = "Bemærkninger";
            // 
            // BtnLocalFolder
            // 
            appearance16.Image = resources.GetObject("appearance16.Image");
            appearance16.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance16.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.BtnLocalFolder.Appearance = appearance16;
            this.BtnLocalFolder.Location = new System.Drawing.Point(376, 257);
            this.BtnLocalFolder.Name = "BtnLocalFolder";
            this.BtnLocalFolder.ShowOutline = false;
            this.BtnLocalFolder.Size = new System.Drawing.Size(21, 21);
            this.BtnLocalFolder.TabIndex = 70;
            this.BtnLocalFolder.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.BtnLocalFolder.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnLocalFolder.Click += new System.EventHandler(this.BtnAutoLocalFolder_Click);
            // 
            // cbFileType
            // 
            this.cbFileType.LimitToList = true;
            this.cbFileType.Location = new System.Drawing.Point(120, 106);
            this.cbFileType.Name = "cbFileType";
            this.cbFileType.ReadOnly = true;
            this.cbFileType.Size = new System.Drawing.Size(277, 21);
            this.cbFileType.TabIndex = 40;
            // 
            // ultraLabel1
            // 
            appearance17.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance17;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(9, 110);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel1.TabIndex = 58;
            this.ultraLabel1.Text = "Fil type";
            // 
            // LblLocalFolder
            // 
            this.LblLocalFolder.AutoSize = true;
            this.LblLocalFolder.Location = new System.Drawing.Point(9, 262);
            this.LblLocalFolder.Name = "LblLocalFolder";
            this.LblLocalFolder.Size = new System.Drawing.Size(63, 14);
            this.LblLocalFolder.TabIndex = 672;
            this.LblLocalFolder.Text = "Lokal folder";
            // 
            // cbType
            // 
            this.cbType.LimitToList = true;
            this.cbType.Location = new System.Drawing.Point(120, 79);
            this.cbType.Name = "cbType";
            this.cbType.ReadOnly = true;
            this.cbType.Size = new System.Drawing.Size(277, 21);
            this.cbType.TabIndex = 30;
            // 
            // TbxLocalFolder
            // 
            this.TbxLocalFolder.Location = new System.Drawing.Point(120, 258);
            this.TbxLocalFolder.Name = "TbxLocalFolder";
            this.TbxLocalFolder.ReadOnly = true;
            this.TbxLocalFolder.Size = new System.Drawing.Size(250, 21);
            this.TbxLocalFolder.TabIndex = 60;
            // 
            // lKasse
            // 
            appearance18.TextVAlignAsString = "Middle";
            this.lKasse.Appearance = appearance18;
            this.lKasse.AutoSize = true;
            this.lKasse.Location = new System.Drawing.Point(9, 83);
            this.lKasse.Name = "lKasse";
            this.lKasse.Size = new System.Drawing.Size(61, 14);
            this.lKasse.TabIndex = 56;
            this.lKasse.Text = "Import type";
            // 
            // tbText
            // 
            this.tbText.Location = new System.Drawing.Point(120, 133);
            this.tbText.Multiline = true;
            this.tbText.Name = "tbText";
            this.tbText.ReadOnly = true;
            this.tbText.Size = new System.Drawing.Size(277, 119);
            this.tbText.TabIndex = 50;
            // 
            // tbNavn
            // 
            this.tbNavn.Location = new System.Drawing.Point(120, 52);
            this.tbNavn.Name = "tbNavn";
            this.tbNavn.ReadOnly = true;
            this.tbNavn.Size = new System.Drawing.Size(277, 21);
            this.tbNavn.TabIndex = 20;
            // 
            // tbId
            // 
            this.tbId.Location = new System.Drawing.Point(120, 25);
            this.tbId.Name = "tbId";
            this.tbId.ReadOnly = true;
            this.tbId.Size = new System.Drawing.Size(75, 21);
            this.tbId.TabIndex = 10;
            this.tbId.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Id";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Navn";
            // 
            // ImportFileDefFtp_Fill_Panel
            // 
            this.ImportFileDefFtp_Fill_Panel.ClientArea.Controls.Add(this.tcVareGruppe);
            this.ImportFileDefFtp_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ImportFileDefFtp_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImportFileDefFtp_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.ImportFileDefFtp_Fill_Panel.Name = "ImportFileDefFtp_Fill_Panel";
            this.ImportFileDefFtp_Fill_Panel.Size = new System.Drawing.Size(1051, 564);
            this.ImportFileDefFtp_Fill_Panel.TabIndex = 0;
            // 
            // tcVareGruppe
            // 
            this.tcVareGruppe.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcVareGruppe.Controls.Add(this.ultraTabPageControl4);
            this.tcVareGruppe.Controls.Add(this.ultraTabPageControl6);
            this.tcVareGruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcVareGruppe.Location = new System.Drawing.Point(0, 0);
            this.tcVareGruppe.Name = "tcVareGruppe";
            this.tcVareGruppe.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcVareGruppe.Size = new System.Drawing.Size(1051, 564);
            this.tcVareGruppe.TabIndex = 14;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Indstillinger";
            this.tcVareGruppe.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1047, 538);
            // 
            // _ImportFileDefFtp_Toolbars_Dock_Area_Left
            // 
            this._ImportFileDefFtp_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportFileDefFtp_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportFileDefFtp_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ImportFileDefFtp_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportFileDefFtp_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._ImportFileDefFtp_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._ImportFileDefFtp_Toolbars_Dock_Area_Left.Name = "_ImportFileDefFtp_Toolbars_Dock_Area_Left";
            this._ImportFileDefFtp_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 564);
            this._ImportFileDefFtp_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _ImportFileDefFtp_Toolbars_Dock_Area_Right
            // 
            this._ImportFileDefFtp_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportFileDefFtp_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportFileDefFtp_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ImportFileDefFtp_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportFileDefFtp_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._ImportFileDefFtp_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1059, 55);
            this._ImportFileDefFtp_Toolbars_Dock_Area_Right.Name = "_ImportFileDefFtp_Toolbars_Dock_Area_Right";
            this._ImportFileDefFtp_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 564);
            this._ImportFileDefFtp_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ImportFileDefFtp_Toolbars_Dock_Area_Top
            // 
            this._ImportFileDefFtp_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportFileDefFtp_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportFileDefFtp_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ImportFileDefFtp_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportFileDefFtp_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ImportFileDefFtp_Toolbars_Dock_Area_Top.Name = "_ImportFileDefFtp_Toolbars_Dock_Area_Top";
            this._ImportFileDefFtp_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1067, 55);
            this._ImportFileDefFtp_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ImportFileDefFtp_Toolbars_Dock_Area_Bottom
            // 
            this._ImportFileDefFtp_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportFileDefFtp_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportFileDefFtp_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ImportFileDefFtp_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportFileDefFtp_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._ImportFileDefFtp_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 619);
            this._ImportFileDefFtp_Toolbars_Dock_Area_Bottom.Name = "_ImportFileDefFtp_Toolbars_Dock_Area_Bottom";
            this._ImportFileDefFtp_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1067, 8);
            this._ImportFileDefFtp_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // ImportFileDefFtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1067, 627);
            this.Controls.Add(this.ImportFileDefFtp_Fill_Panel);
            this.Controls.Add(this._ImportFileDefFtp_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ImportFileDefFtp_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ImportFileDefFtp_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ImportFileDefFtp_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImportFileDefFtp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ImportFileDefFtp";
            this.Load += new System.EventHandler(this.ImportFileDefFtp_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImportFileDefFtp_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridImportDef)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbAutoImport)).EndInit();
            this.GbAutoImport.ResumeLayout(false);
            this.GbAutoImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAutoOppositeSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAutoUseAutoImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbAutoJournals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxAutoFileStartsWith)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbFtp)).EndInit();
            this.GbFtp.ResumeLayout(false);
            this.GbFtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbFtpProtocolType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFtpServerFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFtpPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFtpUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFtpServerAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxFtpUseFtpImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbMasterData)).EndInit();
            this.GbMasterData.ResumeLayout(false);
            this.GbMasterData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbFallbackNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFileType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLocalFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).EndInit();
            this.ImportFileDefFtp_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ImportFileDefFtp_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcVareGruppe)).EndInit();
            this.tcVareGruppe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel ImportFileDefFtp_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileDefFtp_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileDefFtp_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileDefFtp_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileDefFtp_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcVareGruppe;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraGroupBox GbMasterData;
        private Infragistics.Win.Misc.UltraLabel lKasse;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbText;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridImportDef;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbFileType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxFtpUseFtpImport;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private System.Windows.Forms.FolderBrowserDialog folder_select;
        private Infragistics.Win.Misc.UltraGroupBox GbFtp;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxFtpServerFolder;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxFtpPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxFtpUsername;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxFtpServerAddress;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbFtpProtocolType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraGroupBox GbAutoImport;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxAutoFileStartsWith;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbAutoJournals;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraButton BtnLocalFolder;
        private Infragistics.Win.Misc.UltraLabel LblLocalFolder;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxLocalFolder;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxAutoUseAutoImport;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxAutoOppositeSign;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbFallbackNo;
        public Infragistics.Win.Misc.UltraLabel LblFallbackNo;
    }
}
