namespace Landaro.ImportDef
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportFileDefFtp));
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.PnlLedger = new Infragistics.Win.Misc.UltraPanel();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.PnlSaleOrdre = new Infragistics.Win.Misc.UltraPanel();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridImportDef = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbVareGruppe = new Infragistics.Win.Misc.UltraGroupBox();
            this.GbFtp = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxServerFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxUsername = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxServerAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_path = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxLocalFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.CbxUseFtpImport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.UtcCustomSettings = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cbFileType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lKasse = new Infragistics.Win.Misc.UltraLabel();
            this.tbText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ImportFileDefFtp_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcVareGruppe = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.gridNavigator1 = new Landaro.Functions.GridNavigator();
            this._ImportFileDefFtp_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ImportFileDefFtp_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ImportFileDefFtp_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ImportFileDefFtp_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.folder_select = new System.Windows.Forms.FolderBrowserDialog();
            this.btn_import_path_browse = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl2.SuspendLayout();
            this.PnlLedger.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.PnlSaleOrdre.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridImportDef)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbVareGruppe)).BeginInit();
            this.gbVareGruppe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbFtp)).BeginInit();
            this.GbFtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxServerFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxServerAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLocalFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxUseFtpImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UtcCustomSettings)).BeginInit();
            this.UtcCustomSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbFileType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).BeginInit();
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
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.PnlLedger);
            this.ultraTabPageControl2.Enabled = false;
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(227, 114);
            // 
            // PnlLedger
            // 
            this.PnlLedger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlLedger.Location = new System.Drawing.Point(0, 0);
            this.PnlLedger.Name = "PnlLedger";
            this.PnlLedger.Size = new System.Drawing.Size(227, 114);
            this.PnlLedger.TabIndex = 0;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.PnlSaleOrdre);
            this.ultraTabPageControl1.Enabled = false;
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(227, 114);
            // 
            // PnlSaleOrdre
            // 
            this.PnlSaleOrdre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlSaleOrdre.Location = new System.Drawing.Point(0, 0);
            this.PnlSaleOrdre.Name = "PnlSaleOrdre";
            this.PnlSaleOrdre.Size = new System.Drawing.Size(227, 114);
            this.PnlSaleOrdre.TabIndex = 0;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gridImportDef);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1047, 506);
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
            this.gridImportDef.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridImportDef.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridImportDef.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridImportDef.DisplayLayout.Override.CellPadding = 0;
            this.gridImportDef.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.gridImportDef.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridImportDef.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridImportDef.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridImportDef.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridImportDef.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridImportDef.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridImportDef.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridImportDef.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridImportDef.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridImportDef.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridImportDef.DisplayLayout.UseFixedHeaders = true;
            this.gridImportDef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridImportDef.Location = new System.Drawing.Point(0, 0);
            this.gridImportDef.Name = "gridImportDef";
            this.gridImportDef.Size = new System.Drawing.Size(1047, 506);
            this.gridImportDef.TabIndex = 6;
            this.gridImportDef.Text = "ultraGrid1";
            this.gridImportDef.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridImportDef_InitializeLayout);
            this.gridImportDef.AfterRowActivate += new System.EventHandler(this.gridImportDef_AfterRowActivate);
            this.gridImportDef.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridImportDef_DoubleClickRow);
            this.gridImportDef.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridImportDef_KeyDown);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gbVareGruppe);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1047, 506);
            // 
            // gbVareGruppe
            // 
            this.gbVareGruppe.Controls.Add(this.GbFtp);
            this.gbVareGruppe.Controls.Add(this.UtcCustomSettings);
            this.gbVareGruppe.Controls.Add(this.ultraLabel2);
            this.gbVareGruppe.Controls.Add(this.cbFileType);
            this.gbVareGruppe.Controls.Add(this.ultraLabel1);
            this.gbVareGruppe.Controls.Add(this.cbType);
            this.gbVareGruppe.Controls.Add(this.lKasse);
            this.gbVareGruppe.Controls.Add(this.tbText);
            this.gbVareGruppe.Controls.Add(this.tbNavn);
            this.gbVareGruppe.Controls.Add(this.tbId);
            this.gbVareGruppe.Controls.Add(this.label1);
            this.gbVareGruppe.Controls.Add(this.label2);
            this.gbVareGruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbVareGruppe.HeaderAppearance = appearance2;
            this.gbVareGruppe.Location = new System.Drawing.Point(0, 0);
            this.gbVareGruppe.Name = "gbVareGruppe";
            this.gbVareGruppe.Size = new System.Drawing.Size(1047, 506);
            this.gbVareGruppe.TabIndex = 558;
            this.gbVareGruppe.Text = "Stamdata";
            // 
            // GbFtp
            // 
            this.GbFtp.Controls.Add(this.btn_import_path_browse);
            this.GbFtp.Controls.Add(this.TbxServerFolder);
            this.GbFtp.Controls.Add(this.TbxPassword);
            this.GbFtp.Controls.Add(this.TbxUsername);
            this.GbFtp.Controls.Add(this.TbxServerAddress);
            this.GbFtp.Controls.Add(this.lbl_path);
            this.GbFtp.Controls.Add(this.ultraLabel3);
            this.GbFtp.Controls.Add(this.TbxLocalFolder);
            this.GbFtp.Controls.Add(this.ultraLabel6);
            this.GbFtp.Controls.Add(this.ultraLabel5);
            this.GbFtp.Controls.Add(this.ultraLabel7);
            this.GbFtp.Controls.Add(this.ultraLabel4);
            this.GbFtp.Controls.Add(this.CbxUseFtpImport);
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.GbFtp.HeaderAppearance = appearance3;
            this.GbFtp.Location = new System.Drawing.Point(420, 22);
            this.GbFtp.Name = "GbFtp";
            this.GbFtp.Size = new System.Drawing.Size(441, 272);
            this.GbFtp.TabIndex = 666;
            this.GbFtp.Text = "Ftp opsætning";
            // 
            // TbxServerFolder
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.TbxServerFolder.Appearance = appearance4;
            this.TbxServerFolder.BackColor = System.Drawing.Color.White;
            this.TbxServerFolder.Location = new System.Drawing.Point(118, 162);
            this.TbxServerFolder.Name = "TbxServerFolder";
            this.TbxServerFolder.ReadOnly = true;
            this.TbxServerFolder.Size = new System.Drawing.Size(299, 21);
            this.TbxServerFolder.TabIndex = 670;
            // 
            // TbxPassword
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.TbxPassword.Appearance = appearance5;
            this.TbxPassword.BackColor = System.Drawing.Color.White;
            this.TbxPassword.Location = new System.Drawing.Point(118, 135);
            this.TbxPassword.Name = "TbxPassword";
            this.TbxPassword.ReadOnly = true;
            this.TbxPassword.Size = new System.Drawing.Size(299, 21);
            this.TbxPassword.TabIndex = 669;
            // 
            // TbxUsername
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.TbxUsername.Appearance = appearance6;
            this.TbxUsername.BackColor = System.Drawing.Color.White;
            this.TbxUsername.Location = new System.Drawing.Point(118, 108);
            this.TbxUsername.Name = "TbxUsername";
            this.TbxUsername.ReadOnly = true;
            this.TbxUsername.Size = new System.Drawing.Size(299, 21);
            this.TbxUsername.TabIndex = 668;
            // 
            // TbxServerAddress
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.TbxServerAddress.Appearance = appearance7;
            this.TbxServerAddress.BackColor = System.Drawing.Color.White;
            this.TbxServerAddress.Location = new System.Drawing.Point(118, 81);
            this.TbxServerAddress.Name = "TbxServerAddress";
            this.TbxServerAddress.ReadOnly = true;
            this.TbxServerAddress.Size = new System.Drawing.Size(299, 21);
            this.TbxServerAddress.TabIndex = 667;
            // 
            // lbl_path
            // 
            this.lbl_path.AutoSize = true;
            this.lbl_path.Location = new System.Drawing.Point(9, 58);
            this.lbl_path.Name = "lbl_path";
            this.lbl_path.Size = new System.Drawing.Size(63, 14);
            this.lbl_path.TabIndex = 23;
            this.lbl_path.Text = "Lokal folder";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(9, 31);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(102, 14);
            this.ultraLabel3.TabIndex = 48;
            this.ultraLabel3.Text = "Brug ftp forbindelse";
            // 
            // TbxLocalFolder
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.TbxLocalFolder.Appearance = appearance8;
            this.TbxLocalFolder.BackColor = System.Drawing.Color.White;
            this.TbxLocalFolder.Location = new System.Drawing.Point(118, 54);
            this.TbxLocalFolder.Name = "TbxLocalFolder";
            this.TbxLocalFolder.ReadOnly = true;
            this.TbxLocalFolder.Size = new System.Drawing.Size(272, 21);
            this.TbxLocalFolder.TabIndex = 24;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(9, 166);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel6.TabIndex = 51;
            this.ultraLabel6.Text = "Folder på ftp.";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(9, 139);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(54, 14);
            this.ultraLabel5.TabIndex = 50;
            this.ultraLabel5.Text = "Password";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(9, 112);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel7.TabIndex = 52;
            this.ultraLabel7.Text = "Brugernavn";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(9, 85);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel4.TabIndex = 49;
            this.ultraLabel4.Text = "Adresse";
            // 
            // CbxUseFtpImport
            // 
            this.CbxUseFtpImport.AutoSize = true;
            this.CbxUseFtpImport.Enabled = false;
            this.CbxUseFtpImport.Location = new System.Drawing.Point(118, 32);
            this.CbxUseFtpImport.Name = "CbxUseFtpImport";
            this.CbxUseFtpImport.Size = new System.Drawing.Size(14, 13);
            this.CbxUseFtpImport.TabIndex = 47;
            // 
            // UtcCustomSettings
            // 
            this.UtcCustomSettings.Controls.Add(this.ultraTabSharedControlsPage2);
            this.UtcCustomSettings.Controls.Add(this.ultraTabPageControl1);
            this.UtcCustomSettings.Controls.Add(this.ultraTabPageControl2);
            this.UtcCustomSettings.Location = new System.Drawing.Point(6, 360);
            this.UtcCustomSettings.Name = "UtcCustomSettings";
            this.UtcCustomSettings.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.UtcCustomSettings.Size = new System.Drawing.Size(231, 140);
            this.UtcCustomSettings.StyleLibraryName = "LandaroStyle";
            this.UtcCustomSettings.StyleSetName = "UTabControl_HideTabs";
            this.UtcCustomSettings.TabIndex = 662;
            ultraTab1.Key = "Ledger";
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "Kassekladde";
            ultraTab1.Visible = false;
            ultraTab2.Key = "SalesOrder";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Salgsordre";
            ultraTab2.Visible = false;
            this.UtcCustomSettings.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.UtcCustomSettings.Visible = false;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(227, 114);
            // 
            // ultraLabel2
            // 
            appearance9.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance9;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(9, 136);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(79, 14);
            this.ultraLabel2.TabIndex = 60;
            this.ultraLabel2.Text = "Bemærkninger";
            // 
            // cbFileType
            // 
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbFileType.Appearance = appearance10;
            this.cbFileType.Enabled = false;
            this.cbFileType.LimitToList = true;
            this.cbFileType.Location = new System.Drawing.Point(130, 106);
            this.cbFileType.Name = "cbFileType";
            this.cbFileType.Size = new System.Drawing.Size(267, 21);
            this.cbFileType.TabIndex = 3;
            // 
            // ultraLabel1
            // 
            appearance11.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance11;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(9, 110);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel1.TabIndex = 58;
            this.ultraLabel1.Text = "Fil type";
            // 
            // cbType
            // 
            appearance12.BackColorDisabled = System.Drawing.Color.White;
            appearance12.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbType.Appearance = appearance12;
            this.cbType.Enabled = false;
            this.cbType.LimitToList = true;
            this.cbType.Location = new System.Drawing.Point(130, 79);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(267, 21);
            this.cbType.TabIndex = 2;
            // 
            // lKasse
            // 
            appearance13.TextVAlignAsString = "Middle";
            this.lKasse.Appearance = appearance13;
            this.lKasse.AutoSize = true;
            this.lKasse.Location = new System.Drawing.Point(9, 83);
            this.lKasse.Name = "lKasse";
            this.lKasse.Size = new System.Drawing.Size(61, 14);
            this.lKasse.TabIndex = 56;
            this.lKasse.Text = "Import type";
            // 
            // tbText
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.tbText.Appearance = appearance14;
            this.tbText.BackColor = System.Drawing.Color.White;
            this.tbText.Location = new System.Drawing.Point(130, 133);
            this.tbText.Multiline = true;
            this.tbText.Name = "tbText";
            this.tbText.ReadOnly = true;
            this.tbText.Size = new System.Drawing.Size(267, 161);
            this.tbText.TabIndex = 5;
            // 
            // tbNavn
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            this.tbNavn.Appearance = appearance15;
            this.tbNavn.BackColor = System.Drawing.Color.White;
            this.tbNavn.Location = new System.Drawing.Point(130, 52);
            this.tbNavn.Name = "tbNavn";
            this.tbNavn.ReadOnly = true;
            this.tbNavn.Size = new System.Drawing.Size(267, 21);
            this.tbNavn.TabIndex = 1;
            // 
            // tbId
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.tbId.Appearance = appearance16;
            this.tbId.BackColor = System.Drawing.Color.White;
            this.tbId.Location = new System.Drawing.Point(130, 25);
            this.tbId.Name = "tbId";
            this.tbId.ReadOnly = true;
            this.tbId.Size = new System.Drawing.Size(65, 21);
            this.tbId.TabIndex = 100;
            this.tbId.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Id";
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
            // ImportFileDefFtp_Fill_Panel
            // 
            // 
            // ImportFileDefFtp_Fill_Panel.ClientArea
            // 
            this.ImportFileDefFtp_Fill_Panel.ClientArea.Controls.Add(this.tcVareGruppe);
            this.ImportFileDefFtp_Fill_Panel.ClientArea.Controls.Add(this.gridNavigator1);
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
            this.tcVareGruppe.Size = new System.Drawing.Size(1051, 532);
            this.tcVareGruppe.TabIndex = 14;
            ultraTab3.TabPage = this.ultraTabPageControl6;
            ultraTab3.Text = "Liste";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Generelt";
            this.tcVareGruppe.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab4});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1047, 506);
            // 
            // gridNavigator1
            // 
            this.gridNavigator1._TitleColumnName = "Name";
            this.gridNavigator1._Ultragrid = this.gridImportDef;
            this.gridNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridNavigator1.Location = new System.Drawing.Point(0, 532);
            this.gridNavigator1.Name = "gridNavigator1";
            this.gridNavigator1.Size = new System.Drawing.Size(1051, 32);
            this.gridNavigator1.TabIndex = 0;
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
            // btn_import_path_browse
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btn_import_path_browse.Appearance = appearance1;
            this.btn_import_path_browse.Location = new System.Drawing.Point(396, 54);
            this.btn_import_path_browse.Name = "btn_import_path_browse";
            this.btn_import_path_browse.ShowOutline = false;
            this.btn_import_path_browse.Size = new System.Drawing.Size(21, 21);
            this.btn_import_path_browse.TabIndex = 671;
            this.btn_import_path_browse.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btn_import_path_browse.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_import_path_browse.Click += new System.EventHandler(this.btn_import_path_browse_Click);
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
            this.ultraTabPageControl2.ResumeLayout(false);
            this.PnlLedger.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.PnlSaleOrdre.ResumeLayout(false);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridImportDef)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbVareGruppe)).EndInit();
            this.gbVareGruppe.ResumeLayout(false);
            this.gbVareGruppe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbFtp)).EndInit();
            this.GbFtp.ResumeLayout(false);
            this.GbFtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxServerFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxServerAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLocalFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxUseFtpImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UtcCustomSettings)).EndInit();
            this.UtcCustomSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbFileType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).EndInit();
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
        private Landaro.Functions.GridNavigator gridNavigator1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcVareGruppe;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraGroupBox gbVareGruppe;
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
        private Infragistics.Win.UltraWinTabControl.UltraTabControl UtcCustomSettings;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraPanel PnlLedger;
        private Infragistics.Win.Misc.UltraPanel PnlSaleOrdre;
        private Infragistics.Win.Misc.UltraLabel lbl_path;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxLocalFolder;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxUseFtpImport;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private System.Windows.Forms.FolderBrowserDialog folder_select;
        private Infragistics.Win.Misc.UltraGroupBox GbFtp;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxServerFolder;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxUsername;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxServerAddress;
        private Infragistics.Win.Misc.UltraButton btn_import_path_browse;
    }
}
