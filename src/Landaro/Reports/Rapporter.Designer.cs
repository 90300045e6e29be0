namespace Landaro.Reports
{
    partial class Rapporter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Rapporter));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Opret");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Ret");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Gem");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Slet");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.Grid_Reports = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GBox_Rapport = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbOtherLayoutPDF = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.buRaportDefaultPrinter = new Infragistics.Win.Misc.UltraButton();
            this.tbRaportDefaultPrinter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label15 = new System.Windows.Forms.Label();
            this.cbUseOnListe = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Tbx_ReportNameListe = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.Lbl_Overwrite = new Infragistics.Win.Misc.UltraLabel();
            this.Btn_Overwrite = new Infragistics.Win.Misc.UltraButton();
            this.Ddl_ReportInUse = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.Tbx_NumCopies = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Ddl_DocType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.Ddl_ReportGroup = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.Tbx_ReportName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Bilagsudskrifter_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Bilagsudskrifter_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Bilagsudskrifter_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Bilagsudskrifter_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.Udskriftsbilag_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.Tap_Rapporter = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.CbWindowsDefaultPrinter = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Reports)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GBox_Rapport)).BeginInit();
            this.GBox_Rapport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOtherLayoutPDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRaportDefaultPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseOnListe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_ReportNameListe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ddl_ReportInUse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_NumCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ddl_DocType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ddl_ReportGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_ReportName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.Udskriftsbilag_Fill_Panel.ClientArea.SuspendLayout();
            this.Udskriftsbilag_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tap_Rapporter)).BeginInit();
            this.Tap_Rapporter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbWindowsDefaultPrinter)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.Grid_Reports);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(887, 427);
            // 
            // Grid_Reports
            // 
            this.Grid_Reports.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.Grid_Reports.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_Reports.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_Reports.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_Reports.DisplayLayout.GroupByBox.Hidden = true;
            this.Grid_Reports.DisplayLayout.MaxColScrollRegions = 1;
            this.Grid_Reports.DisplayLayout.MaxRowScrollRegions = 1;
            this.Grid_Reports.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_Reports.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Grid_Reports.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Grid_Reports.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.Grid_Reports.DisplayLayout.Override.CellPadding = 0;
            this.Grid_Reports.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.Grid_Reports.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.Grid_Reports.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.Grid_Reports.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.Grid_Reports.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Grid_Reports.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.Grid_Reports.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.Grid_Reports.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_Reports.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.Grid_Reports.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.Grid_Reports.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Grid_Reports.DisplayLayout.UseFixedHeaders = true;
            this.Grid_Reports.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.Grid_Reports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_Reports.Location = new System.Drawing.Point(0, 0);
            this.Grid_Reports.Name = "Grid_Reports";
            this.Grid_Reports.Size = new System.Drawing.Size(887, 427);
            this.Grid_Reports.TabIndex = 6;
            this.Grid_Reports.Text = "ultraGrid1";
            this.Grid_Reports.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFakLin_InitializeLayout);
            this.Grid_Reports.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridBetalbet_InitializeRow);
            this.Grid_Reports.AfterRowActivate += new System.EventHandler(this.gridReports_AfterRowActivate);
            this.Grid_Reports.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridBetalbet_DoubleClickRow);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.GBox_Rapport);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(887, 427);
            // 
            // GBox_Rapport
            // 
            this.GBox_Rapport.Controls.Add(this.CbWindowsDefaultPrinter);
            this.GBox_Rapport.Controls.Add(this.cbOtherLayoutPDF);
            this.GBox_Rapport.Controls.Add(this.buRaportDefaultPrinter);
            this.GBox_Rapport.Controls.Add(this.tbRaportDefaultPrinter);
            this.GBox_Rapport.Controls.Add(this.label15);
            this.GBox_Rapport.Controls.Add(this.cbUseOnListe);
            this.GBox_Rapport.Controls.Add(this.Tbx_ReportNameListe);
            this.GBox_Rapport.Controls.Add(this.label6);
            this.GBox_Rapport.Controls.Add(this.Lbl_Overwrite);
            this.GBox_Rapport.Controls.Add(this.Btn_Overwrite);
            this.GBox_Rapport.Controls.Add(this.Ddl_ReportInUse);
            this.GBox_Rapport.Controls.Add(this.label1);
            this.GBox_Rapport.Controls.Add(this.Tbx_NumCopies);
            this.GBox_Rapport.Controls.Add(this.Ddl_DocType);
            this.GBox_Rapport.Controls.Add(this.Ddl_ReportGroup);
            this.GBox_Rapport.Controls.Add(this.Tbx_ReportName);
            this.GBox_Rapport.Controls.Add(this.label2);
            this.GBox_Rapport.Controls.Add(this.label5);
            this.GBox_Rapport.Controls.Add(this.label4);
            this.GBox_Rapport.Controls.Add(this.label3);
            this.GBox_Rapport.Location = new System.Drawing.Point(7, 12);
            this.GBox_Rapport.Name = "GBox_Rapport";
            this.GBox_Rapport.Size = new System.Drawing.Size(445, 360);
            this.GBox_Rapport.TabIndex = 32;
            this.GBox_Rapport.Text = "Rapport indstillinger";
            // 
            // cbOtherLayoutPDF
            // 
            this.cbOtherLayoutPDF.Enabled = false;
            this.cbOtherLayoutPDF.Location = new System.Drawing.Point(125, 211);
            this.cbOtherLayoutPDF.Name = "cbOtherLayoutPDF";
            this.cbOtherLayoutPDF.Size = new System.Drawing.Size(155, 20);
            this.cbOtherLayoutPDF.TabIndex = 659;
            this.cbOtherLayoutPDF.Text = "Specielt layout til PDF";
            // 
            // buRaportDefaultPrinter
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            this.buRaportDefaultPrinter.Appearance = appearance1;
            this.buRaportDefaultPrinter.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)17;
            this.buRaportDefaultPrinter.Enabled = false;
            this.buRaportDefaultPrinter.Location = new System.Drawing.Point(403, 234);
            this.buRaportDefaultPrinter.Name = "buRaportDefaultPrinter";
            this.buRaportDefaultPrinter.Padding = new System.Drawing.Size(3, 0);
            this.buRaportDefaultPrinter.ShowOutline = false;
            this.buRaportDefaultPrinter.Size = new System.Drawing.Size(30, 27);
            this.buRaportDefaultPrinter.TabIndex = 658;
            this.buRaportDefaultPrinter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buRaportDefaultPrinter.Click += new System.EventHandler(this.buRaportDefaultPrinter_Click);
            // 
            // tbRaportDefaultPrinter
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbRaportDefaultPrinter.Appearance = appearance2;
            this.tbRaportDefaultPrinter.BackColor = System.Drawing.Color.White;
            this.tbRaportDefaultPrinter.Enabled = false;
            this.tbRaportDefaultPrinter.Location = new System.Drawing.Point(125, 237);
            this.tbRaportDefaultPrinter.Name = "tbRaportDefaultPrinter";
            this.tbRaportDefaultPrinter.ReadOnly = true;
            this.tbRaportDefaultPrinter.Size = new System.Drawing.Size(272, 21);
            this.tbRaportDefaultPrinter.TabIndex = 656;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 241);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(73, 13);
            this.label15.TabIndex = 657;
            this.label15.Text = "Default printer";
            // 
            // cbUseOnListe
            // 
            this.cbUseOnListe.Enabled = false;
            this.cbUseOnListe.Location = new System.Drawing.Point(125, 185);
            this.cbUseOnListe.Name = "cbUseOnListe";
            this.cbUseOnListe.Size = new System.Drawing.Size(155, 20);
            this.cbUseOnListe.TabIndex = 63;
            this.cbUseOnListe.Text = "Vis/Brug på liste udskrift";
            // 
            // Tbx_ReportNameListe
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.Tbx_ReportNameListe.Appearance = appearance3;
            this.Tbx_ReportNameListe.BackColor = System.Drawing.Color.White;
            this.Tbx_ReportNameListe.Location = new System.Drawing.Point(125, 158);
            this.Tbx_ReportNameListe.Name = "Tbx_ReportNameListe";
            this.Tbx_ReportNameListe.ReadOnly = true;
            this.Tbx_ReportNameListe.Size = new System.Drawing.Size(199, 21);
            this.Tbx_ReportNameListe.TabIndex = 62;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(6, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 13);
            this.label6.TabIndex = 61;
            this.label6.Text = "Navn multi print liste";
            // 
            // Lbl_Overwrite
            // 
            this.Lbl_Overwrite.Location = new System.Drawing.Point(13, 300);
            this.Lbl_Overwrite.Name = "Lbl_Overwrite";
            this.Lbl_Overwrite.Size = new System.Drawing.Size(315, 15);
            this.Lbl_Overwrite.TabIndex = 57;
            this.Lbl_Overwrite.Text = "Overskriv denne rapport med den orginale Landaro rapport";
            // 
            // Btn_Overwrite
            // 
            this.Btn_Overwrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Overwrite.Enabled = false;
            this.Btn_Overwrite.Location = new System.Drawing.Point(10, 321);
            this.Btn_Overwrite.Name = "Btn_Overwrite";
            this.Btn_Overwrite.Size = new System.Drawing.Size(318, 23);
            this.Btn_Overwrite.TabIndex = 60;
            this.Btn_Overwrite.TabStop = false;
            this.Btn_Overwrite.Text = "Overskriv";
            this.Btn_Overwrite.Click += new System.EventHandler(this.Ubtn_Overwrite_Click);
            // 
            // Ddl_ReportInUse
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.Ddl_ReportInUse.Appearance = appearance4;
            this.Ddl_ReportInUse.BackColor = System.Drawing.Color.White;
            this.Ddl_ReportInUse.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.Ddl_ReportInUse.Location = new System.Drawing.Point(125, 49);
            this.Ddl_ReportInUse.Name = "Ddl_ReportInUse";
            this.Ddl_ReportInUse.ReadOnly = true;
            this.Ddl_ReportInUse.Size = new System.Drawing.Size(199, 21);
            this.Ddl_ReportInUse.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(6, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 54;
            this.label1.Text = "Rapport i brug";
            // 
            // Tbx_NumCopies
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.Tbx_NumCopies.Appearance = appearance5;
            this.Tbx_NumCopies.BackColor = System.Drawing.Color.White;
            this.Tbx_NumCopies.Location = new System.Drawing.Point(125, 131);
            this.Tbx_NumCopies.Name = "Tbx_NumCopies";
            this.Tbx_NumCopies.ReadOnly = true;
            this.Tbx_NumCopies.Size = new System.Drawing.Size(90, 21);
            this.Tbx_NumCopies.TabIndex = 50;
            // 
            // Ddl_DocType
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.Ddl_DocType.Appearance = appearance6;
            this.Ddl_DocType.BackColor = System.Drawing.Color.White;
            this.Ddl_DocType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.Ddl_DocType.Location = new System.Drawing.Point(125, 104);
            this.Ddl_DocType.Name = "Ddl_DocType";
            this.Ddl_DocType.ReadOnly = true;
            this.Ddl_DocType.Size = new System.Drawing.Size(199, 21);
            this.Ddl_DocType.TabIndex = 40;
            // 
            // Ddl_ReportGroup
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.Ddl_ReportGroup.Appearance = appearance7;
            this.Ddl_ReportGroup.BackColor = System.Drawing.Color.White;
            this.Ddl_ReportGroup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.Ddl_ReportGroup.Location = new System.Drawing.Point(125, 76);
            this.Ddl_ReportGroup.Name = "Ddl_ReportGroup";
            this.Ddl_ReportGroup.ReadOnly = true;
            this.Ddl_ReportGroup.Size = new System.Drawing.Size(199, 21);
            this.Ddl_ReportGroup.TabIndex = 30;
            // 
            // Tbx_ReportName
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.Tbx_ReportName.Appearance = appearance8;
            this.Tbx_ReportName.BackColor = System.Drawing.Color.White;
            this.Tbx_ReportName.Location = new System.Drawing.Point(125, 23);
            this.Tbx_ReportName.Name = "Tbx_ReportName";
            this.Tbx_ReportName.ReadOnly = true;
            this.Tbx_ReportName.Size = new System.Drawing.Size(199, 21);
            this.Tbx_ReportName.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(6, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Navn";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(6, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 31;
            this.label5.Text = "Gruppe";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(6, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "Antal kopier";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(6, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Bilagstype";
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            buttonTool1.SharedPropsInternal.Caption = "Opret";
            buttonTool2.SharedPropsInternal.Caption = "Ret";
            buttonTool3.SharedPropsInternal.Caption = "Gem";
            buttonTool4.SharedPropsInternal.Caption = "Slet";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _Bilagsudskrifter_Toolbars_Dock_Area_Top
            // 
            this._Bilagsudskrifter_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Bilagsudskrifter_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Bilagsudskrifter_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Bilagsudskrifter_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Bilagsudskrifter_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Bilagsudskrifter_Toolbars_Dock_Area_Top.Name = "_Bilagsudskrifter_Toolbars_Dock_Area_Top";
            this._Bilagsudskrifter_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(907, 55);
            this._Bilagsudskrifter_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Bilagsudskrifter_Toolbars_Dock_Area_Bottom
            // 
            this._Bilagsudskrifter_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Bilagsudskrifter_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Bilagsudskrifter_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Bilagsudskrifter_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Bilagsudskrifter_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Bilagsudskrifter_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 508);
            this._Bilagsudskrifter_Toolbars_Dock_Area_Bottom.Name = "_Bilagsudskrifter_Toolbars_Dock_Area_Bottom";
            this._Bilagsudskrifter_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(907, 8);
            this._Bilagsudskrifter_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Bilagsudskrifter_Toolbars_Dock_Area_Left
            // 
            this._Bilagsudskrifter_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Bilagsudskrifter_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Bilagsudskrifter_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Bilagsudskrifter_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Bilagsudskrifter_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Bilagsudskrifter_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Bilagsudskrifter_Toolbars_Dock_Area_Left.Name = "_Bilagsudskrifter_Toolbars_Dock_Area_Left";
            this._Bilagsudskrifter_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 453);
            this._Bilagsudskrifter_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Bilagsudskrifter_Toolbars_Dock_Area_Right
            // 
            this._Bilagsudskrifter_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Bilagsudskrifter_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Bilagsudskrifter_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Bilagsudskrifter_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Bilagsudskrifter_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Bilagsudskrifter_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(899, 55);
            this._Bilagsudskrifter_Toolbars_Dock_Area_Right.Name = "_Bilagsudskrifter_Toolbars_Dock_Area_Right";
            this._Bilagsudskrifter_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 453);
            this._Bilagsudskrifter_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // Udskriftsbilag_Fill_Panel
            // 
            // 
            // Udskriftsbilag_Fill_Panel.ClientArea
            // 
            this.Udskriftsbilag_Fill_Panel.ClientArea.Controls.Add(this.Tap_Rapporter);
            this.Udskriftsbilag_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Udskriftsbilag_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Udskriftsbilag_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.Udskriftsbilag_Fill_Panel.Name = "Udskriftsbilag_Fill_Panel";
            this.Udskriftsbilag_Fill_Panel.Size = new System.Drawing.Size(891, 453);
            this.Udskriftsbilag_Fill_Panel.TabIndex = 8;
            // 
            // Tap_Rapporter
            // 
            this.Tap_Rapporter.Controls.Add(this.ultraTabSharedControlsPage1);
            this.Tap_Rapporter.Controls.Add(this.ultraTabPageControl1);
            this.Tap_Rapporter.Controls.Add(this.ultraTabPageControl2);
            this.Tap_Rapporter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tap_Rapporter.Location = new System.Drawing.Point(0, 0);
            this.Tap_Rapporter.Name = "Tap_Rapporter";
            this.Tap_Rapporter.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.Tap_Rapporter.Size = new System.Drawing.Size(891, 453);
            this.Tap_Rapporter.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Oversigt";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            ultraTab2.Visible = false;
            this.Tap_Rapporter.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(887, 427);
            // 
            // CbWindowsDefaultPrinter
            // 
            this.CbWindowsDefaultPrinter.Enabled = false;
            this.CbWindowsDefaultPrinter.Location = new System.Drawing.Point(125, 264);
            this.CbWindowsDefaultPrinter.Name = "CbWindowsDefaultPrinter";
            this.CbWindowsDefaultPrinter.Size = new System.Drawing.Size(155, 20);
            this.CbWindowsDefaultPrinter.TabIndex = 660;
            this.CbWindowsDefaultPrinter.Text = "Windows standard printer";
            this.CbWindowsDefaultPrinter.CheckedChanged += new System.EventHandler(this.CbWindowsDefaultPrinter_CheckedChanged);
            // 
            // Rapporter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 516);
            this.Controls.Add(this.Udskriftsbilag_Fill_Panel);
            this.Controls.Add(this._Bilagsudskrifter_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Bilagsudskrifter_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Bilagsudskrifter_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Bilagsudskrifter_Toolbars_Dock_Area_Top);
            this.Name = "Rapporter";
            this.Text = "Bilagsudskrifter";
            this.Load += new System.EventHandler(this.Report_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Udskriftsbilag_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Reports)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GBox_Rapport)).EndInit();
            this.GBox_Rapport.ResumeLayout(false);
            this.GBox_Rapport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOtherLayoutPDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRaportDefaultPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseOnListe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_ReportNameListe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ddl_ReportInUse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_NumCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ddl_DocType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ddl_ReportGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_ReportName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.Udskriftsbilag_Fill_Panel.ClientArea.ResumeLayout(false);
            this.Udskriftsbilag_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tap_Rapporter)).EndInit();
            this.Tap_Rapporter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbWindowsDefaultPrinter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Bilagsudskrifter_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Bilagsudskrifter_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Bilagsudskrifter_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Bilagsudskrifter_Toolbars_Dock_Area_Right;
        private Infragistics.Win.Misc.UltraPanel Udskriftsbilag_Fill_Panel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl Tap_Rapporter;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid Grid_Reports;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraGroupBox GBox_Rapport;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_ReportName;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor Ddl_ReportGroup;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor Ddl_DocType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_NumCopies;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor Ddl_ReportInUse;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton Btn_Overwrite;
        private Infragistics.Win.Misc.UltraLabel Lbl_Overwrite;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_ReportNameListe;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUseOnListe;
        private Infragistics.Win.Misc.UltraButton buRaportDefaultPrinter;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRaportDefaultPrinter;
        private System.Windows.Forms.Label label15;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbOtherLayoutPDF;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbWindowsDefaultPrinter;
    }
}
