namespace Landaro.Shared_forms
{
    partial class LandaroSearchInPurchase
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandaroSearchInPurchase));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridFaq = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.LandaroFAQ_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.pBund = new Infragistics.Win.Misc.UltraPanel();
            this.gbTotaler = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbSubtotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.tbMoms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.tbMomsPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.tbMomspligtigt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label15 = new System.Windows.Forms.Label();
            this.tbFragt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.tbBundRabatPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.pnTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label1 = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).BeginInit();
            this.gbTotaler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPct)).BeginInit();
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
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1084, 475);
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
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.gridFaq.DisplayLayout.Override.GroupByRowAppearance = appearance1;
            this.gridFaq.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridFaq.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridFaq.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridFaq.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridFaq.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFaq.DisplayLayout.UseFixedHeaders = true;
            this.gridFaq.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridFaq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFaq.Location = new System.Drawing.Point(0, 0);
            this.gridFaq.Name = "gridFaq";
            this.gridFaq.Size = new System.Drawing.Size(1084, 475);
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
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1084, 475);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.Visible = false;
            // 
            // _LandaroSearchMoreKreFak_Toolbars_Dock_Area_Top
            // 
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Top.Name = "_LandaroSearchMoreKreFak_Toolbars_Dock_Area_Top";
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1100, 55);
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LandaroSearchMoreKreFak_Toolbars_Dock_Area_Bottom
            // 
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Bottom.Name = "_LandaroSearchMoreKreFak_Toolbars_Dock_Area_Bottom";
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1100, 8);
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LandaroSearchMoreKreFak_Toolbars_Dock_Area_Left
            // 
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Left.Name = "_LandaroSearchMoreKreFak_Toolbars_Dock_Area_Left";
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 637);
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LandaroSearchMoreKreFak_Toolbars_Dock_Area_Right
            // 
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1092, 55);
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Right.Name = "_LandaroSearchMoreKreFak_Toolbars_Dock_Area_Right";
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 637);
            this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // LandaroFAQ_Fill_Panel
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
            this.mcTab.Location = new System.Drawing.Point(0, 88);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Size = new System.Drawing.Size(1084, 475);
            this.mcTab.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.NotePageFlat;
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
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1084, 475);
            // 
            // pBund
            // 
            this.pBund.ClientArea.Controls.Add(this.gbTotaler);
            this.pBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBund.Location = new System.Drawing.Point(0, 563);
            this.pBund.Name = "pBund";
            this.pBund.Size = new System.Drawing.Size(1084, 74);
            this.pBund.TabIndex = 4;
            // 
            // gbTotaler
            // 
            this.gbTotaler.Controls.Add(this.tbSubtotal);
            this.gbTotaler.Controls.Add(this.tbTotal);
            this.gbTotaler.Controls.Add(this.label7);
            this.gbTotaler.Controls.Add(this.tbMoms);
            this.gbTotaler.Controls.Add(this.label12);
            this.gbTotaler.Controls.Add(this.tbMomsPct);
            this.gbTotaler.Controls.Add(this.label14);
            this.gbTotaler.Controls.Add(this.tbMomspligtigt);
            this.gbTotaler.Controls.Add(this.label15);
            this.gbTotaler.Controls.Add(this.tbFragt);
            this.gbTotaler.Controls.Add(this.label17);
            this.gbTotaler.Controls.Add(this.tbBundRabatPct);
            this.gbTotaler.Controls.Add(this.label36);
            this.gbTotaler.Controls.Add(this.label37);
            this.gbTotaler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTotaler.Location = new System.Drawing.Point(0, 0);
            this.gbTotaler.Name = "gbTotaler";
            this.gbTotaler.Size = new System.Drawing.Size(1084, 74);
            this.gbTotaler.TabIndex = 567;
            this.gbTotaler.Text = "Totaler";
            // 
            // tbSubtotal
            // 
            appearance2.TextHAlignAsString = "Right";
            this.tbSubtotal.Appearance = appearance2;
            this.tbSubtotal.Enabled = false;
            this.tbSubtotal.Location = new System.Drawing.Point(15, 41);
            this.tbSubtotal.Name = "tbSubtotal";
            this.tbSubtotal.Size = new System.Drawing.Size(128, 21);
            this.tbSubtotal.TabIndex = 15;
            this.tbSubtotal.TabStop = false;
            this.tbSubtotal.Text = "0.00";
            // 
            // tbTotal
            // 
            appearance3.TextHAlignAsString = "Right";
            this.tbTotal.Appearance = appearance3;
            this.tbTotal.Enabled = false;
            this.tbTotal.Location = new System.Drawing.Point(787, 41);
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.Size = new System.Drawing.Size(141, 21);
            this.tbTotal.TabIndex = 21;
            this.tbTotal.TabStop = false;
            this.tbTotal.Text = "0.00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label7.Location = new System.Drawing.Point(12, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Nettobeløb";
            // 
            // tbMoms
            // 
            appearance4.TextHAlignAsString = "Right";
            this.tbMoms.Appearance = appearance4;
            this.tbMoms.Enabled = false;
            this.tbMoms.Location = new System.Drawing.Point(622, 41);
            this.tbMoms.Name = "tbMoms";
            this.tbMoms.Size = new System.Drawing.Size(114, 21);
            this.tbMoms.TabIndex = 20;
            this.tbMoms.TabStop = false;
            this.tbMoms.Text = "0.00";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label12.Location = new System.Drawing.Point(388, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Momspligtig beløb";
            // 
            // tbMomsPct
            // 
            appearance5.TextHAlignAsString = "Right";
            this.tbMomsPct.Appearance = appearance5;
            this.tbMomsPct.Enabled = false;
            this.tbMomsPct.Location = new System.Drawing.Point(538, 41);
            this.tbMomsPct.Name = "tbMomsPct";
            this.tbMomsPct.Size = new System.Drawing.Size(78, 21);
            this.tbMomsPct.TabIndex = 19;
            this.tbMomsPct.TabStop = false;
            this.tbMomsPct.Text = "0.00";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label14.Location = new System.Drawing.Point(535, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Moms %";
            // 
            // tbMomspligtigt
            // 
            appearance6.TextHAlignAsString = "Right";
            this.tbMomspligtigt.Appearance = appearance6;
            this.tbMomspligtigt.Enabled = false;
            this.tbMomspligtigt.Location = new System.Drawing.Point(391, 41);
            this.tbMomspligtigt.Name = "tbMomspligtigt";
            this.tbMomspligtigt.Size = new System.Drawing.Size(141, 21);
            this.tbMomspligtigt.TabIndex = 18;
            this.tbMomspligtigt.TabStop = false;
            this.tbMomspligtigt.Text = "0.00";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label15.Location = new System.Drawing.Point(619, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Momsbeløb";
            // 
            // tbFragt
            // 
            appearance7.TextHAlignAsString = "Right";
            this.tbFragt.Appearance = appearance7;
            this.tbFragt.Enabled = false;
            this.tbFragt.Location = new System.Drawing.Point(263, 41);
            this.tbFragt.Name = "tbFragt";
            this.tbFragt.Size = new System.Drawing.Size(105, 21);
            this.tbFragt.TabIndex = 17;
            this.tbFragt.TabStop = false;
            this.tbFragt.Text = "0.00";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label17.Location = new System.Drawing.Point(784, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 13);
            this.label17.TabIndex = 10;
            this.label17.Text = "Totalbeløb";
            // 
            // tbBundRabatPct
            // 
            appearance8.TextHAlignAsString = "Right";
            this.tbBundRabatPct.Appearance = appearance8;
            this.tbBundRabatPct.Location = new System.Drawing.Point(171, 41);
            this.tbBundRabatPct.Name = "tbBundRabatPct";
            this.tbBundRabatPct.Size = new System.Drawing.Size(86, 21);
            this.tbBundRabatPct.TabIndex = 16;
            this.tbBundRabatPct.TabStop = false;
            this.tbBundRabatPct.Text = "0.00";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label36.Location = new System.Drawing.Point(168, 25);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(60, 13);
            this.label36.TabIndex = 12;
            this.label36.Text = "Slutrabat %";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label37.Location = new System.Drawing.Point(260, 25);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(76, 13);
            this.label37.TabIndex = 14;
            this.label37.Text = "Gebyr u/moms";
            // 
            // pnTop
            // 
            this.pnTop.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Location = new System.Drawing.Point(0, 0);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(1084, 88);
            this.pnTop.TabIndex = 2;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.label1);
            this.ultraGroupBox1.Controls.Add(this.tbFaqSearch);
            this.ultraGroupBox1.Controls.Add(this.label38);
            this.ultraGroupBox1.Controls.Add(this.uBuSearch);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1084, 88);
            this.ultraGroupBox1.TabIndex = 564;
            this.ultraGroupBox1.Text = "Udvidet Søgning";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Green;
            this.label1.Location = new System.Drawing.Point(78, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(258, 13);
            this.label1.TabIndex = 553;
            this.label1.Text = "Linjer markeret grønne er IKKE bogførte faktura/ordre";
            // 
            // tbFaqSearch
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColor2 = System.Drawing.Color.White;
            appearance9.ForeColor = System.Drawing.Color.Black;
            appearance9.ForeColorDisabled = System.Drawing.Color.Black;
            appearance9.TextHAlignAsString = "Left";
            this.tbFaqSearch.Appearance = appearance9;
            this.tbFaqSearch.BackColor = System.Drawing.Color.White;
            this.tbFaqSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFaqSearch.Location = new System.Drawing.Point(81, 31);
            this.tbFaqSearch.Name = "tbFaqSearch";
            this.tbFaqSearch.Size = new System.Drawing.Size(793, 31);
            this.tbFaqSearch.TabIndex = 73;
            this.tbFaqSearch.TabStop = false;
            this.tbFaqSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbFaqSearch_KeyDown);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(20, 35);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(53, 13);
            this.label38.TabIndex = 0;
            this.label38.Text = "Søg efter:";
            // 
            // uBuSearch
            // 
            appearance10.StyleResourceName = "btn_blue_120_40";
            this.uBuSearch.Appearance = appearance10;
            this.uBuSearch.Location = new System.Drawing.Point(885, 25);
            this.uBuSearch.Name = "uBuSearch";
            this.uBuSearch.Padding = new System.Drawing.Size(3, 0);
            this.uBuSearch.ShowOutline = false;
            this.uBuSearch.Size = new System.Drawing.Size(120, 40);
            this.uBuSearch.TabIndex = 692;
            this.uBuSearch.Text = "Søg";
            this.uBuSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.uBuSearch.Click += new System.EventHandler(this.uBuSearch_Click);
            // 
            // LandaroSearchInPurchase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.LandaroFAQ_Fill_Panel);
            this.Controls.Add(this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._LandaroSearchMoreKreFak_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LandaroSearchMoreKreFak";
            this.Text = "Udvidet opgave søgning";
            this.Load += new System.EventHandler(this.LandaroFAQ_Load);
            this.Shown += new System.EventHandler(this.LandaroSearchMoreKreFak_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LandaroFAQ_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFaq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.LandaroFAQ_Fill_Panel.ClientArea.ResumeLayout(false);
            this.LandaroFAQ_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.pBund.ClientArea.ResumeLayout(false);
            this.pBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).EndInit();
            this.gbTotaler.ResumeLayout(false);
            this.gbTotaler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPct)).EndInit();
            this.pnTop.ClientArea.ResumeLayout(false);
            this.pnTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFaqSearch)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel LandaroFAQ_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroSearchMoreKreFak_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroSearchMoreKreFak_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroSearchMoreKreFak_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroSearchMoreKreFak_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridFaq;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraPanel pnTop;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFaqSearch;
        private System.Windows.Forms.Label label38;
        private Infragistics.Win.Misc.UltraPanel pBund;
        private Infragistics.Win.Misc.UltraGroupBox gbTotaler;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSubtotal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTotal;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMoms;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomsPct;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomspligtigt;
        private System.Windows.Forms.Label label15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFragt;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBundRabatPct;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton uBuSearch;
    }
}
