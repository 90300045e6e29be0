namespace Landaro.Shared_forms
{
    partial class LandaroSearchInWorkOrder
    {
        	private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridFaq;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_Toolbars_Dock_Area_Right;
		private Infragistics.Win.Misc.UltraPanel LandaroFAQ_Fill_Panel;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        Infragistics.Win.Misc.UltraPanel pnTop;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFaqSearch;
        private System.Windows.Forms.Label label38;
        private Infragistics.Win.Misc.UltraPanel pBund;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOpgBeskrivelse;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOpgLoesning;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOpgInternTxt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraButton uBuSearch;
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandaroSearchInWorkOrder));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridFaq = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Udligninger_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Udligninger_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Udligninger_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Udligninger_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.LandaroFAQ_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.pBund = new Infragistics.Win.Misc.UltraPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbOpgBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbOpgLoesning = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbOpgInternTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pnTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbFaqSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label38 = new System.Windows.Forms.Label();
            this.uBuSearch = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFaq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.LandaroFAQ_Fill_Panel.ClientArea.SuspendLayout();
            this.LandaroFAQ_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
            this.pBund.ClientArea.SuspendLayout();
            this.pBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgBeskrivelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgLoesning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgInternTxt)).BeginInit();
            this.pnTop.ClientArea.SuspendLayout();
            this.pnTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFaqSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridFaq);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1084, 399);
            // 
            // gridFaq
            // 
            this.gridFaq.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridFaq.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFaq.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridFaq.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFaq.DisplayLayout.GroupByBox.Hidden = true;
            this.gridFaq.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFaq.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridFaq.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridFaq.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridFaq.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridFaq.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridFaq.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridFaq.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridFaq.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridFaq.DisplayLayout.Override.CellPadding = 0;
            this.gridFaq.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridFaq.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridFaq.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridFaq.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridFaq.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridFaq.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFaq.DisplayLayout.UseFixedHeaders = true;
            this.gridFaq.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridFaq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFaq.Location = new System.Drawing.Point(0, 0);
            this.gridFaq.Name = "gridFaq";
            this.gridFaq.Size = new System.Drawing.Size(1084, 399);
            this.gridFaq.TabIndex = 1;
            this.gridFaq.Text = "ultraGrid1";
            this.gridFaq.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFaq_InitializeLayout);
            this.gridFaq.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridFaq_InitializeRow);
            this.gridFaq.AfterRowActivate += new System.EventHandler(this.gridFaq_AfterRowActivate);
            this.gridFaq.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridFaq_DoubleClickRow);
            this.gridFaq.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridFaq_BeforeColumnChooserDisplayed);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1084, 399);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            // 
            // _Udligninger_Toolbars_Dock_Area_Top
            // 
            this._Udligninger_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Udligninger_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Udligninger_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Udligninger_Toolbars_Dock_Area_Top.Name = "_Udligninger_Toolbars_Dock_Area_Top";
            this._Udligninger_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1100, 55);
            this._Udligninger_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Udligninger_Toolbars_Dock_Area_Bottom
            // 
            this._Udligninger_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Udligninger_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Udligninger_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Udligninger_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._Udligninger_Toolbars_Dock_Area_Bottom.Name = "_Udligninger_Toolbars_Dock_Area_Bottom";
            this._Udligninger_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1100, 8);
            this._Udligninger_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Udligninger_Toolbars_Dock_Area_Left
            // 
            this._Udligninger_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Udligninger_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Udligninger_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Udligninger_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Udligninger_Toolbars_Dock_Area_Left.Name = "_Udligninger_Toolbars_Dock_Area_Left";
            this._Udligninger_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 637);
            this._Udligninger_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Udligninger_Toolbars_Dock_Area_Right
            // 
            this._Udligninger_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Udligninger_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Udligninger_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Udligninger_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1092, 55);
            this._Udligninger_Toolbars_Dock_Area_Right.Name = "_Udligninger_Toolbars_Dock_Area_Right";
            this._Udligninger_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 637);
            this._Udligninger_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // LandaroFAQ_Fill_Panel
            // 
            // 
            // LandaroFAQ_Fill_Panel.ClientArea
            // 
            this.LandaroFAQ_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.LandaroFAQ_Fill_Panel.ClientArea.Controls.Add(this.pBund);
            this.LandaroFAQ_Fill_Panel.ClientArea.Controls.Add(this.pnTop);
            this.LandaroFAQ_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LandaroFAQ_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LandaroFAQ_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.LandaroFAQ_Fill_Panel.Name = "LandaroFAQ_Fill_Panel";
            this.LandaroFAQ_Fill_Panel.Size = new System.Drawing.Size(1084, 637);
            this.LandaroFAQ_Fill_Panel.TabIndex = 8;
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl3);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(0, 79);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Size = new System.Drawing.Size(1084, 399);
            this.mcTab.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
            this.mcTab.TabIndex = 3;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Oversigt";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Editer";
            ultraTab2.Visible = false;
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1084, 399);
            // 
            // pBund
            // 
            // 
            // pBund.ClientArea
            // 
            this.pBund.ClientArea.Controls.Add(this.label3);
            this.pBund.ClientArea.Controls.Add(this.label2);
            this.pBund.ClientArea.Controls.Add(this.label1);
            this.pBund.ClientArea.Controls.Add(this.tbOpgBeskrivelse);
            this.pBund.ClientArea.Controls.Add(this.tbOpgLoesning);
            this.pBund.ClientArea.Controls.Add(this.tbOpgInternTxt);
            this.pBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBund.Location = new System.Drawing.Point(0, 478);
            this.pBund.Name = "pBund";
            this.pBund.Size = new System.Drawing.Size(1084, 159);
            this.pBund.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(657, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Opgave Interntekst";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(333, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Opgave løsning";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Opgave beskrivelse";
            // 
            // tbOpgBeskrivelse
            // 
            this.tbOpgBeskrivelse.AcceptsReturn = true;
            this.tbOpgBeskrivelse.AccessibleDescription = "";
            this.tbOpgBeskrivelse.AccessibleName = "";
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance1.TextHAlignAsString = "Left";
            this.tbOpgBeskrivelse.Appearance = appearance1;
            this.tbOpgBeskrivelse.BackColor = System.Drawing.Color.White;
            this.tbOpgBeskrivelse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOpgBeskrivelse.Location = new System.Drawing.Point(11, 22);
            this.tbOpgBeskrivelse.Multiline = true;
            this.tbOpgBeskrivelse.Name = "tbOpgBeskrivelse";
            this.tbOpgBeskrivelse.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOpgBeskrivelse.Size = new System.Drawing.Size(314, 131);
            this.tbOpgBeskrivelse.TabIndex = 23;
            // 
            // tbOpgLoesning
            // 
            this.tbOpgLoesning.AcceptsReturn = true;
            this.tbOpgLoesning.AccessibleDescription = "";
            this.tbOpgLoesning.AccessibleName = "";
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Green;
            appearance2.TextHAlignAsString = "Left";
            this.tbOpgLoesning.Appearance = appearance2;
            this.tbOpgLoesning.BackColor = System.Drawing.Color.White;
            this.tbOpgLoesning.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOpgLoesning.Location = new System.Drawing.Point(336, 22);
            this.tbOpgLoesning.Multiline = true;
            this.tbOpgLoesning.Name = "tbOpgLoesning";
            this.tbOpgLoesning.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOpgLoesning.Size = new System.Drawing.Size(314, 131);
            this.tbOpgLoesning.TabIndex = 22;
            // 
            // tbOpgInternTxt
            // 
            this.tbOpgInternTxt.AcceptsReturn = true;
            this.tbOpgInternTxt.AccessibleDescription = "";
            this.tbOpgInternTxt.AccessibleName = "";
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.Red;
            appearance3.TextHAlignAsString = "Left";
            this.tbOpgInternTxt.Appearance = appearance3;
            this.tbOpgInternTxt.BackColor = System.Drawing.Color.White;
            this.tbOpgInternTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOpgInternTxt.Location = new System.Drawing.Point(660, 22);
            this.tbOpgInternTxt.Multiline = true;
            this.tbOpgInternTxt.Name = "tbOpgInternTxt";
            this.tbOpgInternTxt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOpgInternTxt.Size = new System.Drawing.Size(314, 131);
            this.tbOpgInternTxt.TabIndex = 21;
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
            this.pnTop.Size = new System.Drawing.Size(1084, 79);
            this.pnTop.TabIndex = 2;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.tbFaqSearch);
            this.ultraGroupBox1.Controls.Add(this.label38);
            this.ultraGroupBox1.Controls.Add(this.uBuSearch);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1084, 79);
            this.ultraGroupBox1.TabIndex = 564;
            this.ultraGroupBox1.Text = "Udvidet Søgning";
            // 
            // tbFaqSearch
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColor2 = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.Black;
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            appearance4.TextHAlignAsString = "Left";
            this.tbFaqSearch.Appearance = appearance4;
            this.tbFaqSearch.BackColor = System.Drawing.Color.White;
            this.tbFaqSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFaqSearch.Location = new System.Drawing.Point(81, 33);
            this.tbFaqSearch.Name = "tbFaqSearch";
            this.tbFaqSearch.Size = new System.Drawing.Size(793, 31);
            this.tbFaqSearch.TabIndex = 73;
            this.tbFaqSearch.TabStop = false;
            this.tbFaqSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbFaqSearch_KeyDown);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(20, 40);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(53, 13);
            this.label38.TabIndex = 0;
            this.label38.Text = "Søg efter:";
            // 
            // uBuSearch
            // 
            appearance5.StyleResourceName = "btn_blue_120_40";
            this.uBuSearch.Appearance = appearance5;
            this.uBuSearch.Location = new System.Drawing.Point(885, 27);
            this.uBuSearch.Name = "uBuSearch";
            this.uBuSearch.Padding = new System.Drawing.Size(3, 0);
            this.uBuSearch.ShowOutline = false;
            this.uBuSearch.Size = new System.Drawing.Size(120, 40);
            this.uBuSearch.TabIndex = 692;
            this.uBuSearch.Text = "Søg";
            this.uBuSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.uBuSearch.Click += new System.EventHandler(this.uBuSearch_Click);
            // 
            // LandaroSearchInWorkOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.LandaroFAQ_Fill_Panel);
            this.Controls.Add(this._Udligninger_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Udligninger_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Udligninger_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Udligninger_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LandaroSearchMore";
            this.Text = "Udvidet opgave søgning";
            this.Load += new System.EventHandler(this.LandaroSearchMore_Load);
            this.Shown += new System.EventHandler(this.LandaroSearchMore_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LandaroSearchMore_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFaq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.LandaroFAQ_Fill_Panel.ClientArea.ResumeLayout(false);
            this.LandaroFAQ_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.pBund.ClientArea.ResumeLayout(false);
            this.pBund.ClientArea.PerformLayout();
            this.pBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgBeskrivelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgLoesning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgInternTxt)).EndInit();
            this.pnTop.ClientArea.ResumeLayout(false);
            this.pnTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFaqSearch)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
