namespace Landaro.Functions
{
    partial class Udligninger_2 : System.Windows.Forms.Form
    {
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTip;
        private Infragistics.Win.Misc.UltraPanel Udligninger_2_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_2_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_2_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_2_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_2_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraButton buCancelLine;
        private Infragistics.Win.Misc.UltraButton buSaveLine;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_rest_on_diff;
        private System.ComponentModel.Container components;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eNavn;
        private Infragistics.Win.Misc.UltraGroupBox gbFirmaInfo;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridUdligninger_2;
        private System.Windows.Forms.Label lHelp;
        private System.Windows.Forms.Label lNavnDebitorKreditor;
        private Infragistics.Win.Misc.UltraLabel lUdligningBelob;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.Misc.UltraPanel pnTop;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbShowOpenAll;
        private Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate rowEditTemplateUdligning;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBelobTilUdligningRV;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBelobTilUdligningVAL;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLineCount;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbUdlignBelobVAL;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Udligninger_2));
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridUdligninger_2 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbFirmaInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.eAdresse2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eAdresse1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.rowEditTemplateUdligning = new Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate();
            this.buCancelLine = new Infragistics.Win.Misc.UltraButton();
            this.buSaveLine = new Infragistics.Win.Misc.UltraButton();
            this.lUdligningBelob = new Infragistics.Win.Misc.UltraLabel();
            this.tbUdlignBelobVAL = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.Udligninger_2_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.pnTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cb_rest_on_diff = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.lNavnDebitorKreditor = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lHelp = new System.Windows.Forms.Label();
            this.rbShowOpenAll = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.tbLineCount = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.tbBelobTilUdligningVAL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbBelobTilUdligningRV = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this._Udligninger_2_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Udligninger_2_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Udligninger_2_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Udligninger_2_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ToolTip = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUdligninger_2)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbFirmaInfo)).BeginInit();
            this.gbFirmaInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNavn)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateUdligning)).BeginInit();
            this.rowEditTemplateUdligning.SuspendLayout();
            this.Udligninger_2_Fill_Panel.ClientArea.SuspendLayout();
            this.Udligninger_2_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
            this.pnTop.ClientArea.SuspendLayout();
            this.pnTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_rest_on_diff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbShowOpenAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLineCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBelobTilUdligningVAL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBelobTilUdligningRV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridUdligninger_2);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1080, 480);
            // 
            // gridUdligninger_2
            // 
            this.gridUdligninger_2.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridUdligninger_2.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridUdligninger_2.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridUdligninger_2.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridUdligninger_2.DisplayLayout.GroupByBox.Hidden = true;
            this.gridUdligninger_2.DisplayLayout.MaxColScrollRegions = 1;
            this.gridUdligninger_2.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridUdligninger_2.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridUdligninger_2.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridUdligninger_2.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridUdligninger_2.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridUdligninger_2.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridUdligninger_2.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridUdligninger_2.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridUdligninger_2.DisplayLayout.Override.CellPadding = 0;
            this.gridUdligninger_2.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridUdligninger_2.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridUdligninger_2.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridUdligninger_2.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridUdligninger_2.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridUdligninger_2.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridUdligninger_2.DisplayLayout.UseFixedHeaders = true;
            this.gridUdligninger_2.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridUdligninger_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUdligninger_2.Location = new System.Drawing.Point(0, 0);
            this.gridUdligninger_2.Name = "gridUdligninger_2";
            this.gridUdligninger_2.Size = new System.Drawing.Size(1080, 480);
            this.gridUdligninger_2.TabIndex = 1;
            this.gridUdligninger_2.Text = "ultraGrid1";
            this.gridUdligninger_2.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridUdligninger_2_InitializeLayout);
            this.gridUdligninger_2.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridUdligninger_2_InitializeRow);
            this.gridUdligninger_2.AfterRowActivate += new System.EventHandler(this.gridUdligninger_2_AfterRowActivate);
            this.gridUdligninger_2.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.gridUdligninger_2_DoubleClickCell);
            this.gridUdligninger_2.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridUdligninger_2_DoubleClickRow);
            this.gridUdligninger_2.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.gridUdligninger_2_MouseEnterElement);
            this.gridUdligninger_2.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.gridUdligninger_2_MouseLeaveElement);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gbFirmaInfo);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1080, 480);
            // 
            // gbFirmaInfo
            // 
            this.gbFirmaInfo.Controls.Add(this.eAdresse2);
            this.gbFirmaInfo.Controls.Add(this.eAdresse1);
            this.gbFirmaInfo.Controls.Add(this.eNavn);
            this.gbFirmaInfo.Controls.Add(this.label3);
            this.gbFirmaInfo.Controls.Add(this.label2);
            this.gbFirmaInfo.Controls.Add(this.label1);
            this.gbFirmaInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbFirmaInfo.HeaderAppearance = appearance1;
            this.gbFirmaInfo.Location = new System.Drawing.Point(0, 0);
            this.gbFirmaInfo.Name = "gbFirmaInfo";
            this.gbFirmaInfo.Size = new System.Drawing.Size(1080, 480);
            this.gbFirmaInfo.TabIndex = 564;
            this.gbFirmaInfo.Text = "Postoplysninger";
            // 
            // eAdresse2
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColor2 = System.Drawing.Color.White;
            appearance8.ForeColor = System.Drawing.Color.Black;
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            appearance8.TextHAlignAsString = "Left";
            this.eAdresse2.Appearance = appearance8;
            this.eAdresse2.BackColor = System.Drawing.Color.White;
            this.eAdresse2.Location = new System.Drawing.Point(104, 89);
            this.eAdresse2.Name = "eAdresse2";
            this.eAdresse2.ReadOnly = true;
            this.eAdresse2.Size = new System.Drawing.Size(362, 21);
            this.eAdresse2.TabIndex = 75;
            // 
            // eAdresse1
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            appearance2.TextHAlignAsString = "Left";
            this.eAdresse1.Appearance = appearance2;
            this.eAdresse1.BackColor = System.Drawing.Color.White;
            this.eAdresse1.Location = new System.Drawing.Point(104, 62);
            this.eAdresse1.Name = "eAdresse1";
            this.eAdresse1.ReadOnly = true;
            this.eAdresse1.Size = new System.Drawing.Size(362, 21);
            this.eAdresse1.TabIndex = 74;
            // 
            // eNavn
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.Black;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            appearance3.TextHAlignAsString = "Left";
            this.eNavn.Appearance = appearance3;
            this.eNavn.BackColor = System.Drawing.Color.White;
            this.eNavn.Location = new System.Drawing.Point(104, 35);
            this.eNavn.Name = "eNavn";
            this.eNavn.ReadOnly = true;
            this.eNavn.Size = new System.Drawing.Size(362, 21);
            this.eNavn.TabIndex = 73;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(36, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Adresse 2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Adresse 1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Navn";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.rowEditTemplateUdligning);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1080, 480);
            // 
            // rowEditTemplateUdligning
            // 
            appearance13.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.rowEditTemplateUdligning.Appearance = appearance13;
            this.rowEditTemplateUdligning.AutoScroll = true;
            this.rowEditTemplateUdligning.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.rowEditTemplateUdligning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rowEditTemplateUdligning.Controls.Add(this.buCancelLine);
            this.rowEditTemplateUdligning.Controls.Add(this.buSaveLine);
            this.rowEditTemplateUdligning.Controls.Add(this.lUdligningBelob);
            this.rowEditTemplateUdligning.Controls.Add(this.tbUdlignBelobVAL);
            this.rowEditTemplateUdligning.DialogSettings.AcceptButton = this.buSaveLine;
            this.rowEditTemplateUdligning.DialogSettings.CancelButton = this.buCancelLine;
            this.rowEditTemplateUdligning.DialogSettings.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.rowEditTemplateUdligning.DialogSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("rowEditTemplateUdligning.DialogSettings.Icon")));
            this.rowEditTemplateUdligning.Location = new System.Drawing.Point(20, 15);
            this.rowEditTemplateUdligning.Name = "rowEditTemplateUdligning";
            this.rowEditTemplateUdligning.Size = new System.Drawing.Size(207, 113);
            this.rowEditTemplateUdligning.TabIndex = 640;
            this.rowEditTemplateUdligning.Visible = false;
            // 
            // buCancelLine
            // 
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            this.buCancelLine.Appearance = appearance6;
            this.buCancelLine.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.buCancelLine.Location = new System.Drawing.Point(103, 67);
            this.buCancelLine.Name = "buCancelLine";
            this.buCancelLine.Padding = new System.Drawing.Size(3, 0);
            this.buCancelLine.ShowOutline = false;
            this.buCancelLine.Size = new System.Drawing.Size(80, 30);
            this.buCancelLine.TabIndex = 13;
            this.buCancelLine.Text = "&Fortryd";
            this.buCancelLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancelLine.Click += new System.EventHandler(this.buCancelLine_Click);
            // 
            // buSaveLine
            // 
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
            this.buSaveLine.Appearance = appearance7;
            this.buSaveLine.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.buSaveLine.Location = new System.Drawing.Point(17, 67);
            this.buSaveLine.Name = "buSaveLine";
            this.buSaveLine.Padding = new System.Drawing.Size(3, 0);
            this.buSaveLine.ShowOutline = false;
            this.buSaveLine.Size = new System.Drawing.Size(80, 30);
            this.buSaveLine.TabIndex = 12;
            this.buSaveLine.Text = "&Gem";
            this.buSaveLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buSaveLine.Click += new System.EventHandler(this.buSaveLine_Click);
            // 
            // lUdligningBelob
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.lUdligningBelob.Appearance = appearance18;
            this.lUdligningBelob.AutoSize = true;
            this.lUdligningBelob.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lUdligningBelob.Location = new System.Drawing.Point(41, 9);
            this.lUdligningBelob.Name = "lUdligningBelob";
            this.lUdligningBelob.Size = new System.Drawing.Size(88, 14);
            this.lUdligningBelob.TabIndex = 11;
            this.lUdligningBelob.Tag = "Udligningsbeløb";
            this.lUdligningBelob.Text = "Udligningsbeløb:";
            this.lUdligningBelob.UseAppStyling = false;
            // 
            // tbUdlignBelobVAL
            // 
            appearance44.BackColor = System.Drawing.Color.White;
            appearance44.BackColor2 = System.Drawing.Color.White;
            appearance44.BackColorDisabled = System.Drawing.Color.White;
            appearance44.BackColorDisabled2 = System.Drawing.Color.White;
            appearance44.TextHAlignAsString = "Center";
            this.tbUdlignBelobVAL.Appearance = appearance44;
            this.tbUdlignBelobVAL.BackColor = System.Drawing.Color.White;
            this.tbUdlignBelobVAL.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbUdlignBelobVAL.ColumnKey = "UdlignBelobVAL";
            this.tbUdlignBelobVAL.Location = new System.Drawing.Point(41, 29);
            this.tbUdlignBelobVAL.Name = "tbUdlignBelobVAL";
            this.tbUdlignBelobVAL.Size = new System.Drawing.Size(123, 23);
            this.tbUdlignBelobVAL.TabIndex = 4;
            this.tbUdlignBelobVAL.Text = "Band or column does not exist.";
            // 
            // Udligninger_2_Fill_Panel
            // 
            // 
            // Udligninger_2_Fill_Panel.ClientArea
            // 
            this.Udligninger_2_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.Udligninger_2_Fill_Panel.ClientArea.Controls.Add(this.pnTop);
            this.Udligninger_2_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Udligninger_2_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Udligninger_2_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.Udligninger_2_Fill_Panel.Name = "Udligninger_2_Fill_Panel";
            this.Udligninger_2_Fill_Panel.Size = new System.Drawing.Size(1084, 637);
            this.Udligninger_2_Fill_Panel.TabIndex = 0;
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);
            this.mcTab.Controls.Add(this.ultraTabPageControl3);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(0, 131);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Size = new System.Drawing.Size(1084, 506);
            this.mcTab.TabIndex = 1;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Oversigt";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            ultraTab2.Visible = false;
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Editer";
            ultraTab3.Visible = false;
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1080, 480);
            // 
            // pnTop
            // 
            // 
            // pnTop.ClientArea
            // 
            this.pnTop.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Location = new System.Drawing.Point(0, 0);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(1084, 131);
            this.pnTop.TabIndex = 0;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.label14);
            this.ultraGroupBox1.Controls.Add(this.cb_rest_on_diff);
            this.ultraGroupBox1.Controls.Add(this.ultraButton1);
            this.ultraGroupBox1.Controls.Add(this.lNavnDebitorKreditor);
            this.ultraGroupBox1.Controls.Add(this.label6);
            this.ultraGroupBox1.Controls.Add(this.label5);
            this.ultraGroupBox1.Controls.Add(this.lHelp);
            this.ultraGroupBox1.Controls.Add(this.rbShowOpenAll);
            this.ultraGroupBox1.Controls.Add(this.tbLineCount);
            this.ultraGroupBox1.Controls.Add(this.label4);
            this.ultraGroupBox1.Controls.Add(this.tbBelobTilUdligningVAL);
            this.ultraGroupBox1.Controls.Add(this.tbBelobTilUdligningRV);
            this.ultraGroupBox1.Controls.Add(this.label37);
            this.ultraGroupBox1.Controls.Add(this.label38);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance33.FontData.SizeInPoints = 10F;
            appearance33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox1.HeaderAppearance = appearance33;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1084, 131);
            this.ultraGroupBox1.TabIndex = 564;
            this.ultraGroupBox1.Text = "Udligning af poster";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(36, 103);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(157, 13);
            this.label14.TabIndex = 675;
            this.label14.Text = "Udlign rest på afrundningskonto";
            // 
            // cb_rest_on_diff
            // 
            this.cb_rest_on_diff.Location = new System.Drawing.Point(204, 101);
            this.cb_rest_on_diff.Name = "cb_rest_on_diff";
            this.cb_rest_on_diff.Size = new System.Drawing.Size(17, 20);
            this.cb_rest_on_diff.TabIndex = 674;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(804, 42);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(152, 23);
            this.ultraButton1.TabIndex = 629;
            this.ultraButton1.Text = "Auto udligning";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // lNavnDebitorKreditor
            // 
            this.lNavnDebitorKreditor.AutoSize = true;
            this.lNavnDebitorKreditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lNavnDebitorKreditor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.lNavnDebitorKreditor.Location = new System.Drawing.Point(388, 94);
            this.lNavnDebitorKreditor.Name = "lNavnDebitorKreditor";
            this.lNavnDebitorKreditor.Size = new System.Drawing.Size(67, 17);
            this.lNavnDebitorKreditor.TabIndex = 628;
            this.lNavnDebitorKreditor.Text = "Udligning";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Green;
            this.label6.Location = new System.Drawing.Point(388, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(115, 13);
            this.label6.TabIndex = 627;
            this.label6.Text = "Hjælpetips til udligning:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Green;
            this.label5.Location = new System.Drawing.Point(388, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(222, 13);
            this.label5.TabIndex = 626;
            this.label5.Text = "Deludligning: dobbeltklik cellen \"Udlign VAL.\"";
            // 
            // lHelp
            // 
            this.lHelp.AutoSize = true;
            this.lHelp.ForeColor = System.Drawing.Color.Green;
            this.lHelp.Location = new System.Drawing.Point(388, 36);
            this.lHelp.Name = "lHelp";
            this.lHelp.Size = new System.Drawing.Size(315, 13);
            this.lHelp.TabIndex = 625;
            this.lHelp.Text = "Markere/Afmarkere: Tast mellemrumstast eller dobbeltklik en linje!";
            // 
            // rbShowOpenAll
            // 
            this.rbShowOpenAll.Location = new System.Drawing.Point(236, 28);
            this.rbShowOpenAll.Name = "rbShowOpenAll";
            this.rbShowOpenAll.Size = new System.Drawing.Size(126, 83);
            this.rbShowOpenAll.TabIndex = 624;
            this.rbShowOpenAll.TabStop = false;
            valueListItem1.DataValue = "all";
            valueListItem1.DisplayText = "Vis alle poster";
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = "open";
            valueListItem2.DisplayText = "Vis åbne poster";
            valueListItem3.DataValue = "closed";
            valueListItem3.DisplayText = "Vis lukkede poster";
            this.rbShowOpenAll.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.rbShowOpenAll.ItemSpacingVertical = 5;
            this.rbShowOpenAll.ValueChanged += new System.EventHandler(this.rbShowOpenAll_ValueChanged);
            // 
            // tbLineCount
            // 
            appearance38.BackColor = System.Drawing.Color.White;
            appearance38.BackColor2 = System.Drawing.Color.White;
            appearance38.ForeColor = System.Drawing.Color.Black;
            appearance38.ForeColorDisabled = System.Drawing.Color.Black;
            appearance38.TextHAlignAsString = "Center";
            this.tbLineCount.Appearance = appearance38;
            this.tbLineCount.BackColor = System.Drawing.Color.White;
            this.tbLineCount.Location = new System.Drawing.Point(141, 74);
            this.tbLineCount.Name = "tbLineCount";
            this.tbLineCount.ReadOnly = true;
            this.tbLineCount.Size = new System.Drawing.Size(80, 21);
            this.tbLineCount.TabIndex = 623;
            this.tbLineCount.TabStop = false;
            this.tbLineCount.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(36, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 13);
            this.label4.TabIndex = 622;
            this.label4.Text = "Antal linjer markeret";
            // 
            // tbBelobTilUdligningVAL
            // 
            appearance40.BackColor = System.Drawing.Color.White;
            appearance40.BackColor2 = System.Drawing.Color.White;
            appearance40.ForeColor = System.Drawing.Color.Black;
            appearance40.ForeColorDisabled = System.Drawing.Color.Black;
            appearance40.TextHAlignAsString = "Right";
            this.tbBelobTilUdligningVAL.Appearance = appearance40;
            this.tbBelobTilUdligningVAL.BackColor = System.Drawing.Color.White;
            this.tbBelobTilUdligningVAL.Location = new System.Drawing.Point(104, 51);
            this.tbBelobTilUdligningVAL.Name = "tbBelobTilUdligningVAL";
            this.tbBelobTilUdligningVAL.ReadOnly = true;
            this.tbBelobTilUdligningVAL.Size = new System.Drawing.Size(117, 21);
            this.tbBelobTilUdligningVAL.TabIndex = 74;
            this.tbBelobTilUdligningVAL.TabStop = false;
            // 
            // tbBelobTilUdligningRV
            // 
            appearance43.BackColor = System.Drawing.Color.White;
            appearance43.BackColor2 = System.Drawing.Color.White;
            appearance43.ForeColor = System.Drawing.Color.Black;
            appearance43.ForeColorDisabled = System.Drawing.Color.Black;
            appearance43.TextHAlignAsString = "Right";
            this.tbBelobTilUdligningRV.Appearance = appearance43;
            this.tbBelobTilUdligningRV.BackColor = System.Drawing.Color.White;
            this.tbBelobTilUdligningRV.Location = new System.Drawing.Point(104, 28);
            this.tbBelobTilUdligningRV.Name = "tbBelobTilUdligningRV";
            this.tbBelobTilUdligningRV.ReadOnly = true;
            this.tbBelobTilUdligningRV.Size = new System.Drawing.Size(117, 21);
            this.tbBelobTilUdligningRV.TabIndex = 73;
            this.tbBelobTilUdligningRV.TabStop = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(36, 55);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(57, 13);
            this.label37.TabIndex = 2;
            this.label37.Text = "Beløb VAL";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(36, 32);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(52, 13);
            this.label38.TabIndex = 0;
            this.label38.Text = "Beløb RV";
            // 
            // _Udligninger_2_Toolbars_Dock_Area_Left
            // 
            this._Udligninger_2_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_2_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Udligninger_2_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Udligninger_2_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_2_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Udligninger_2_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Udligninger_2_Toolbars_Dock_Area_Left.Name = "_Udligninger_2_Toolbars_Dock_Area_Left";
            this._Udligninger_2_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 637);
            this._Udligninger_2_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbon1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbon1");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            new Infragistics.Win.UltraWinToolbars.ButtonTool("udforudligning"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("ophaevudligning"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("ophaevudligning_all"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("refresh"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("selectandexitform"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("backtokladde"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("exitform")});
            ribbon1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] { ribbonGroup1 });
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] { ribbon1 });
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("udforudligning");
            buttonTool1.SharedPropsInternal.Caption = "Udfør udligning";
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ophaevudligning");
            buttonTool2.SharedPropsInternal.Caption = "Ophæv udligning";
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ophaevudligning_all");
            buttonTool3.SharedPropsInternal.Caption = "Ophæv alle udligninger";
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("refresh");
            buttonTool4.SharedPropsInternal.Caption = "Opdater";
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("selectandexitform");
            buttonTool5.SharedPropsInternal.Caption = "Vælg og luk";
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("backtokladde");
            buttonTool6.SharedPropsInternal.Caption = "Tilbage til kladde";
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exitform");
            buttonTool7.SharedPropsInternal.Caption = "Luk";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _Udligninger_2_Toolbars_Dock_Area_Right
            // 
            this._Udligninger_2_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_2_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Udligninger_2_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Udligninger_2_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_2_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Udligninger_2_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1092, 55);
            this._Udligninger_2_Toolbars_Dock_Area_Right.Name = "_Udligninger_2_Toolbars_Dock_Area_Right";
            this._Udligninger_2_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 637);
            this._Udligninger_2_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Udligninger_2_Toolbars_Dock_Area_Top
            // 
            this._Udligninger_2_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_2_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Udligninger_2_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Udligninger_2_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_2_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Udligninger_2_Toolbars_Dock_Area_Top.Name = "_Udligninger_2_Toolbars_Dock_Area_Top";
            this._Udligninger_2_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1100, 55);
            this._Udligninger_2_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Udligninger_2_Toolbars_Dock_Area_Bottom
            // 
            this._Udligninger_2_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_2_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Udligninger_2_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Udligninger_2_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_2_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Udligninger_2_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._Udligninger_2_Toolbars_Dock_Area_Bottom.Name = "_Udligninger_2_Toolbars_Dock_Area_Bottom";
            this._Udligninger_2_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1100, 8);
            this._Udligninger_2_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ToolTip
            // 
            this.ToolTip.ContainingControl = this;
            // 
            // Udligninger_2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.Udligninger_2_Fill_Panel);
            this.Controls.Add(this._Udligninger_2_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Udligninger_2_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Udligninger_2_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Udligninger_2_Toolbars_Dock_Area_Top);
            this.Name = "Udligninger_2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Udligninger_2";
            this.Load += new System.EventHandler(this.Udligninger_2_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Udligninger_2_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUdligninger_2)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbFirmaInfo)).EndInit();
            this.gbFirmaInfo.ResumeLayout(false);
            this.gbFirmaInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNavn)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateUdligning)).EndInit();
            this.rowEditTemplateUdligning.ResumeLayout(false);
            this.rowEditTemplateUdligning.PerformLayout();
            this.Udligninger_2_Fill_Panel.ClientArea.ResumeLayout(false);
            this.Udligninger_2_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.pnTop.ClientArea.ResumeLayout(false);
            this.pnTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_rest_on_diff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbShowOpenAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLineCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBelobTilUdligningVAL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBelobTilUdligningRV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
