namespace Landaro
{
    partial class LandaroGlobalSearch
    {
        private void InitializeComponent()
        {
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
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandaroGlobalSearch));
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridFinance = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridSale = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gbTotalerSales = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbSubtotalSales = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTotalSales = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.tbMomsSales = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.tbMomsPctSales = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.tbMomspligtigtSales = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label15 = new System.Windows.Forms.Label();
            this.tbFragtSales = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.tbBundRabatPctSales = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridPurchase = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gbTotaler = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbSubtotalPurchase = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTotalPurchase = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.tbMomsPurchase = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMomsPctPurchase = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.tbMomspligtigtPurchase = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.tbFragtPurchase = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.tbBundRabatPctPurchase = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridWorkOrder = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pBund = new Infragistics.Win.Misc.UltraPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbOpgBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbOpgLoesning = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbOpgInternTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.LandaroGlobalSearch_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.BtnSearch = new Infragistics.Win.Misc.UltraButton();
            this.TbxSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridFinance)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbTotalerSales)).BeginInit();
            this.gbTotalerSales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotalSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPctSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigtSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragtSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPctSales)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).BeginInit();
            this.gbTotaler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotalPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPctPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigtPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragtPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPctPurchase)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridWorkOrder)).BeginInit();
            this.pBund.ClientArea.SuspendLayout();
            this.pBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgBeskrivelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgLoesning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgInternTxt)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridDocs)).BeginInit();
            this.LandaroGlobalSearch_Fill_Panel.ClientArea.SuspendLayout();
            this.LandaroGlobalSearch_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.GridFinance);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1096, 595);
            // 
            // GridFinance
            // 
            this.GridFinance.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridFinance.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFinance.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridFinance.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFinance.DisplayLayout.GroupByBox.Hidden = true;
            this.GridFinance.DisplayLayout.MaxColScrollRegions = 1;
            this.GridFinance.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridFinance.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridFinance.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridFinance.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridFinance.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.GridFinance.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridFinance.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridFinance.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.GridFinance.DisplayLayout.Override.CellPadding = 0;
            this.GridFinance.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            this.GridFinance.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridFinance.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridFinance.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridFinance.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridFinance.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridFinance.DisplayLayout.UseFixedHeaders = true;
            this.GridFinance.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridFinance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridFinance.Location = new System.Drawing.Point(0, 0);
            this.GridFinance.Name = "GridFinance";
            this.GridFinance.Size = new System.Drawing.Size(1096, 595);
            this.GridFinance.TabIndex = 2;
            this.GridFinance.Text = "ultraGrid1";
            this.GridFinance.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFinance_InitializeLayout);
            this.GridFinance.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridFinance_InitializeRow);
            this.GridFinance.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridFinance_BeforeColumnChooserDisplayed);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.GridSale);
            this.ultraTabPageControl1.Controls.Add(this.gbTotalerSales);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1096, 595);
            // 
            // GridSale
            // 
            this.GridSale.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridSale.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridSale.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridSale.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridSale.DisplayLayout.GroupByBox.Hidden = true;
            this.GridSale.DisplayLayout.MaxColScrollRegions = 1;
            this.GridSale.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridSale.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridSale.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridSale.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridSale.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.GridSale.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridSale.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridSale.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.GridSale.DisplayLayout.Override.CellPadding = 0;
            this.GridSale.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            this.GridSale.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridSale.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridSale.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridSale.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridSale.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridSale.DisplayLayout.UseFixedHeaders = true;
            this.GridSale.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridSale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSale.Location = new System.Drawing.Point(0, 0);
            this.GridSale.Name = "GridSale";
            this.GridSale.Size = new System.Drawing.Size(1096, 521);
            this.GridSale.TabIndex = 1;
            this.GridSale.Text = "ultraGrid1";
            this.GridSale.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridSale_InitializeLayout);
            this.GridSale.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridSale_InitializeRow);
            this.GridSale.AfterRowActivate += new System.EventHandler(this.GridSale_AfterRowActivate);
            this.GridSale.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridSale_DoubleClickRow);
            this.GridSale.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridSale_BeforeColumnChooserDisplayed);
            // 
            // gbTotalerSales
            // 
            appearance5.BackColor = System.Drawing.Color.LightGray;
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbTotalerSales.Appearance = appearance5;
            this.gbTotalerSales.Controls.Add(this.tbSubtotalSales);
            this.gbTotalerSales.Controls.Add(this.tbTotalSales);
            this.gbTotalerSales.Controls.Add(this.label7);
            this.gbTotalerSales.Controls.Add(this.tbMomsSales);
            this.gbTotalerSales.Controls.Add(this.label12);
            this.gbTotalerSales.Controls.Add(this.tbMomsPctSales);
            this.gbTotalerSales.Controls.Add(this.label14);
            this.gbTotalerSales.Controls.Add(this.tbMomspligtigtSales);
            this.gbTotalerSales.Controls.Add(this.label15);
            this.gbTotalerSales.Controls.Add(this.tbFragtSales);
            this.gbTotalerSales.Controls.Add(this.label17);
            this.gbTotalerSales.Controls.Add(this.tbBundRabatPctSales);
            this.gbTotalerSales.Controls.Add(this.label36);
            this.gbTotalerSales.Controls.Add(this.label37);
            this.gbTotalerSales.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbTotalerSales.Location = new System.Drawing.Point(0, 521);
            this.gbTotalerSales.Name = "gbTotalerSales";
            this.gbTotalerSales.Size = new System.Drawing.Size(1096, 74);
            this.gbTotalerSales.TabIndex = 567;
            this.gbTotalerSales.Text = "Totaler";
            // 
            // tbSubtotalSales
            // 
            this.tbSubtotalSales.AcceptsReturn = true;
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.White;
            appearance6.FontData.BoldAsString = "False";
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            appearance6.TextHAlignAsString = "Right";
            this.tbSubtotalSales.Appearance = appearance6;
            this.tbSubtotalSales.BackColor = System.Drawing.Color.White;
            this.tbSubtotalSales.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbSubtotalSales.Enabled = false;
            this.tbSubtotalSales.Location = new System.Drawing.Point(15, 41);
            this.tbSubtotalSales.Name = "tbSubtotalSales";
            this.tbSubtotalSales.Size = new System.Drawing.Size(128, 19);
            this.tbSubtotalSales.TabIndex = 15;
            this.tbSubtotalSales.TabStop = false;
            this.tbSubtotalSales.Text = "0.00";
            // 
            // tbTotalSales
            // 
            this.tbTotalSales.AcceptsReturn = true;
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.FontData.BoldAsString = "True";
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            appearance7.TextHAlignAsString = "Right";
            this.tbTotalSales.Appearance = appearance7;
            this.tbTotalSales.BackColor = System.Drawing.Color.White;
            this.tbTotalSales.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbTotalSales.Enabled = false;
            this.tbTotalSales.Location = new System.Drawing.Point(787, 41);
            this.tbTotalSales.Name = "tbTotalSales";
            this.tbTotalSales.Size = new System.Drawing.Size(141, 19);
            this.tbTotalSales.TabIndex = 21;
            this.tbTotalSales.TabStop = false;
            this.tbTotalSales.Text = "0.00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(12, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Nettobeløb";
            // 
            // tbMomsSales
            // 
            this.tbMomsSales.AcceptsReturn = true;
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            appearance8.FontData.BoldAsString = "False";
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            appearance8.TextHAlignAsString = "Right";
            this.tbMomsSales.Appearance = appearance8;
            this.tbMomsSales.BackColor = System.Drawing.Color.White;
            this.tbMomsSales.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMomsSales.Enabled = false;
            this.tbMomsSales.Location = new System.Drawing.Point(622, 41);
            this.tbMomsSales.Name = "tbMomsSales";
            this.tbMomsSales.Size = new System.Drawing.Size(114, 19);
            this.tbMomsSales.TabIndex = 20;
            this.tbMomsSales.TabStop = false;
            this.tbMomsSales.Text = "0.00";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(388, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Momspligtig beløb";
            // 
            // tbMomsPctSales
            // 
            this.tbMomsPctSales.AcceptsReturn = true;
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColorDisabled = System.Drawing.Color.White;
            appearance9.FontData.BoldAsString = "False";
            appearance9.ForeColorDisabled = System.Drawing.Color.Black;
            appearance9.TextHAlignAsString = "Right";
            this.tbMomsPctSales.Appearance = appearance9;
            this.tbMomsPctSales.BackColor = System.Drawing.Color.White;
            this.tbMomsPctSales.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMomsPctSales.Enabled = false;
            this.tbMomsPctSales.Location = new System.Drawing.Point(538, 41);
            this.tbMomsPctSales.Name = "tbMomsPctSales";
            this.tbMomsPctSales.Size = new System.Drawing.Size(78, 19);
            this.tbMomsPctSales.TabIndex = 19;
            this.tbMomsPctSales.TabStop = false;
            this.tbMomsPctSales.Text = "0.00";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(535, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Moms %";
            // 
            // tbMomspligtigtSales
            // 
            this.tbMomspligtigtSales.AcceptsReturn = true;
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            appearance10.FontData.BoldAsString = "False";
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            appearance10.TextHAlignAsString = "Right";
            this.tbMomspligtigtSales.Appearance = appearance10;
            this.tbMomspligtigtSales.BackColor = System.Drawing.Color.White;
            this.tbMomspligtigtSales.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMomspligtigtSales.Enabled = false;
            this.tbMomspligtigtSales.Location = new System.Drawing.Point(391, 41);
            this.tbMomspligtigtSales.Name = "tbMomspligtigtSales";
            this.tbMomspligtigtSales.Size = new System.Drawing.Size(141, 19);
            this.tbMomspligtigtSales.TabIndex = 18;
            this.tbMomspligtigtSales.TabStop = false;
            this.tbMomspligtigtSales.Text = "0.00";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(619, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Momsbeløb";
            // 
            // tbFragtSales
            // 
            this.tbFragtSales.AcceptsReturn = true;
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColorDisabled = System.Drawing.Color.White;
            appearance11.FontData.BoldAsString = "False";
            appearance11.ForeColorDisabled = System.Drawing.Color.Black;
            appearance11.TextHAlignAsString = "Right";
            this.tbFragtSales.Appearance = appearance11;
            this.tbFragtSales.BackColor = System.Drawing.Color.White;
            this.tbFragtSales.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbFragtSales.Enabled = false;
            this.tbFragtSales.Location = new System.Drawing.Point(263, 41);
            this.tbFragtSales.Name = "tbFragtSales";
            this.tbFragtSales.Size = new System.Drawing.Size(105, 19);
            this.tbFragtSales.TabIndex = 17;
            this.tbFragtSales.TabStop = false;
            this.tbFragtSales.Text = "0.00";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(784, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 13);
            this.label17.TabIndex = 10;
            this.label17.Text = "Totalbeløb";
            // 
            // tbBundRabatPctSales
            // 
            this.tbBundRabatPctSales.AcceptsReturn = true;
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColorDisabled = System.Drawing.Color.White;
            appearance12.FontData.BoldAsString = "False";
            appearance12.ForeColorDisabled = System.Drawing.Color.Black;
            appearance12.TextHAlignAsString = "Right";
            this.tbBundRabatPctSales.Appearance = appearance12;
            this.tbBundRabatPctSales.BackColor = System.Drawing.Color.White;
            this.tbBundRabatPctSales.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbBundRabatPctSales.Location = new System.Drawing.Point(171, 41);
            this.tbBundRabatPctSales.Name = "tbBundRabatPctSales";
            this.tbBundRabatPctSales.Size = new System.Drawing.Size(86, 19);
            this.tbBundRabatPctSales.TabIndex = 16;
            this.tbBundRabatPctSales.TabStop = false;
            this.tbBundRabatPctSales.Text = "0.00";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Location = new System.Drawing.Point(168, 25);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(60, 13);
            this.label36.TabIndex = 12;
            this.label36.Text = "Slutrabat %";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Location = new System.Drawing.Point(260, 25);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(76, 13);
            this.label37.TabIndex = 14;
            this.label37.Text = "Gebyr u/moms";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.GridPurchase);
            this.ultraTabPageControl2.Controls.Add(this.gbTotaler);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1096, 595);
            // 
            // GridPurchase
            // 
            this.GridPurchase.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridPurchase.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridPurchase.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridPurchase.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridPurchase.DisplayLayout.GroupByBox.Hidden = true;
            this.GridPurchase.DisplayLayout.MaxColScrollRegions = 1;
            this.GridPurchase.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridPurchase.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridPurchase.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridPurchase.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridPurchase.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.GridPurchase.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridPurchase.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridPurchase.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.GridPurchase.DisplayLayout.Override.CellPadding = 0;
            this.GridPurchase.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.GridPurchase.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            this.GridPurchase.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridPurchase.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridPurchase.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridPurchase.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridPurchase.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridPurchase.DisplayLayout.UseFixedHeaders = true;
            this.GridPurchase.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridPurchase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPurchase.Location = new System.Drawing.Point(0, 0);
            this.GridPurchase.Name = "GridPurchase";
            this.GridPurchase.Size = new System.Drawing.Size(1096, 521);
            this.GridPurchase.TabIndex = 2;
            this.GridPurchase.Text = "ultraGrid1";
            this.GridPurchase.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridPurchase_InitializeLayout);
            this.GridPurchase.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridPurchase_InitializeRow);
            this.GridPurchase.AfterRowActivate += new System.EventHandler(this.GridPurchase_AfterRowActivate);
            this.GridPurchase.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridPurchase_DoubleClickRow);
            this.GridPurchase.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridPurchase_BeforeColumnChooserDisplayed);
            // 
            // gbTotaler
            // 
            appearance14.BackColor = System.Drawing.Color.LightGray;
            appearance14.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbTotaler.Appearance = appearance14;
            this.gbTotaler.Controls.Add(this.tbSubtotalPurchase);
            this.gbTotaler.Controls.Add(this.tbTotalPurchase);
            this.gbTotaler.Controls.Add(this.label1);
            this.gbTotaler.Controls.Add(this.tbMomsPurchase);
            this.gbTotaler.Controls.Add(this.label2);
            this.gbTotaler.Controls.Add(this.tbMomsPctPurchase);
            this.gbTotaler.Controls.Add(this.label3);
            this.gbTotaler.Controls.Add(this.tbMomspligtigtPurchase);
            this.gbTotaler.Controls.Add(this.label4);
            this.gbTotaler.Controls.Add(this.tbFragtPurchase);
            this.gbTotaler.Controls.Add(this.label5);
            this.gbTotaler.Controls.Add(this.tbBundRabatPctPurchase);
            this.gbTotaler.Controls.Add(this.label6);
            this.gbTotaler.Controls.Add(this.label8);
            this.gbTotaler.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbTotaler.Location = new System.Drawing.Point(0, 521);
            this.gbTotaler.Name = "gbTotaler";
            this.gbTotaler.Size = new System.Drawing.Size(1096, 74);
            this.gbTotaler.TabIndex = 568;
            this.gbTotaler.Text = "Totaler";
            // 
            // tbSubtotalPurchase
            // 
            this.tbSubtotalPurchase.AcceptsReturn = true;
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColorDisabled = System.Drawing.Color.White;
            appearance15.FontData.BoldAsString = "False";
            appearance15.ForeColorDisabled = System.Drawing.Color.Black;
            appearance15.TextHAlignAsString = "Right";
            this.tbSubtotalPurchase.Appearance = appearance15;
            this.tbSubtotalPurchase.BackColor = System.Drawing.Color.White;
            this.tbSubtotalPurchase.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbSubtotalPurchase.Enabled = false;
            this.tbSubtotalPurchase.Location = new System.Drawing.Point(15, 41);
            this.tbSubtotalPurchase.Name = "tbSubtotalPurchase";
            this.tbSubtotalPurchase.Size = new System.Drawing.Size(128, 19);
            this.tbSubtotalPurchase.TabIndex = 15;
            this.tbSubtotalPurchase.TabStop = false;
            this.tbSubtotalPurchase.Text = "0.00";
            // 
            // tbTotalPurchase
            // 
            this.tbTotalPurchase.AcceptsReturn = true;
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColorDisabled = System.Drawing.Color.White;
            appearance16.FontData.BoldAsString = "True";
            appearance16.ForeColorDisabled = System.Drawing.Color.Black;
            appearance16.TextHAlignAsString = "Right";
            this.tbTotalPurchase.Appearance = appearance16;
            this.tbTotalPurchase.BackColor = System.Drawing.Color.White;
            this.tbTotalPurchase.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbTotalPurchase.Enabled = false;
            this.tbTotalPurchase.Location = new System.Drawing.Point(787, 41);
            this.tbTotalPurchase.Name = "tbTotalPurchase";
            this.tbTotalPurchase.Size = new System.Drawing.Size(141, 19);
            this.tbTotalPurchase.TabIndex = 21;
            this.tbTotalPurchase.TabStop = false;
            this.tbTotalPurchase.Text = "0.00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Nettobeløb";
            // 
            // tbMomsPurchase
            // 
            this.tbMomsPurchase.AcceptsReturn = true;
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BackColorDisabled = System.Drawing.Color.White;
            appearance17.FontData.BoldAsString = "False";
            appearance17.ForeColorDisabled = System.Drawing.Color.Black;
            appearance17.TextHAlignAsString = "Right";
            this.tbMomsPurchase.Appearance = appearance17;
            this.tbMomsPurchase.BackColor = System.Drawing.Color.White;
            this.tbMomsPurchase.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMomsPurchase.Enabled = false;
            this.tbMomsPurchase.Location = new System.Drawing.Point(622, 41);
            this.tbMomsPurchase.Name = "tbMomsPurchase";
            this.tbMomsPurchase.Size = new System.Drawing.Size(114, 19);
            this.tbMomsPurchase.TabIndex = 20;
            this.tbMomsPurchase.TabStop = false;
            this.tbMomsPurchase.Text = "0.00";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(388, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Momspligtig beløb";
            // 
            // tbMomsPctPurchase
            // 
            this.tbMomsPctPurchase.AcceptsReturn = true;
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.BackColorDisabled = System.Drawing.Color.White;
            appearance18.FontData.BoldAsString = "False";
            appearance18.ForeColorDisabled = System.Drawing.Color.Black;
            appearance18.TextHAlignAsString = "Right";
            this.tbMomsPctPurchase.Appearance = appearance18;
            this.tbMomsPctPurchase.BackColor = System.Drawing.Color.White;
            this.tbMomsPctPurchase.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMomsPctPurchase.Enabled = false;
            this.tbMomsPctPurchase.Location = new System.Drawing.Point(538, 41);
            this.tbMomsPctPurchase.Name = "tbMomsPctPurchase";
            this.tbMomsPctPurchase.Size = new System.Drawing.Size(78, 19);
            this.tbMomsPctPurchase.TabIndex = 19;
            this.tbMomsPctPurchase.TabStop = false;
            this.tbMomsPctPurchase.Text = "0.00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(535, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Moms %";
            // 
            // tbMomspligtigtPurchase
            // 
            this.tbMomspligtigtPurchase.AcceptsReturn = true;
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.BackColorDisabled = System.Drawing.Color.White;
            appearance19.FontData.BoldAsString = "False";
            appearance19.ForeColorDisabled = System.Drawing.Color.Black;
            appearance19.TextHAlignAsString = "Right";
            this.tbMomspligtigtPurchase.Appearance = appearance19;
            this.tbMomspligtigtPurchase.BackColor = System.Drawing.Color.White;
            this.tbMomspligtigtPurchase.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMomspligtigtPurchase.Enabled = false;
            this.tbMomspligtigtPurchase.Location = new System.Drawing.Point(391, 41);
            this.tbMomspligtigtPurchase.Name = "tbMomspligtigtPurchase";
            this.tbMomspligtigtPurchase.Size = new System.Drawing.Size(141, 19);
            this.tbMomspligtigtPurchase.TabIndex = 18;
            this.tbMomspligtigtPurchase.TabStop = false;
            this.tbMomspligtigtPurchase.Text = "0.00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(619, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Momsbeløb";
            // 
            // tbFragtPurchase
            // 
            this.tbFragtPurchase.AcceptsReturn = true;
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.BackColorDisabled = System.Drawing.Color.White;
            appearance20.FontData.BoldAsString = "False";
            appearance20.ForeColorDisabled = System.Drawing.Color.Black;
            appearance20.TextHAlignAsString = "Right";
            this.tbFragtPurchase.Appearance = appearance20;
            this.tbFragtPurchase.BackColor = System.Drawing.Color.White;
            this.tbFragtPurchase.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbFragtPurchase.Enabled = false;
            this.tbFragtPurchase.Location = new System.Drawing.Point(263, 41);
            this.tbFragtPurchase.Name = "tbFragtPurchase";
            this.tbFragtPurchase.Size = new System.Drawing.Size(105, 19);
            this.tbFragtPurchase.TabIndex = 17;
            this.tbFragtPurchase.TabStop = false;
            this.tbFragtPurchase.Text = "0.00";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(784, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Totalbeløb";
            // 
            // tbBundRabatPctPurchase
            // 
            this.tbBundRabatPctPurchase.AcceptsReturn = true;
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.BackColorDisabled = System.Drawing.Color.White;
            appearance21.FontData.BoldAsString = "False";
            appearance21.ForeColorDisabled = System.Drawing.Color.Black;
            appearance21.TextHAlignAsString = "Right";
            this.tbBundRabatPctPurchase.Appearance = appearance21;
            this.tbBundRabatPctPurchase.BackColor = System.Drawing.Color.White;
            this.tbBundRabatPctPurchase.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbBundRabatPctPurchase.Location = new System.Drawing.Point(171, 41);
            this.tbBundRabatPctPurchase.Name = "tbBundRabatPctPurchase";
            this.tbBundRabatPctPurchase.Size = new System.Drawing.Size(86, 19);
            this.tbBundRabatPctPurchase.TabIndex = 16;
            this.tbBundRabatPctPurchase.TabStop = false;
            this.tbBundRabatPctPurchase.Text = "0.00";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(168, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Slutrabat %";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(260, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Gebyr u/moms";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.GridWorkOrder);
            this.ultraTabPageControl5.Controls.Add(this.pBund);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(1096, 595);
            // 
            // GridWorkOrder
            // 
            this.GridWorkOrder.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridWorkOrder.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridWorkOrder.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridWorkOrder.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridWorkOrder.DisplayLayout.GroupByBox.Hidden = true;
            this.GridWorkOrder.DisplayLayout.MaxColScrollRegions = 1;
            this.GridWorkOrder.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridWorkOrder.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridWorkOrder.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridWorkOrder.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridWorkOrder.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.GridWorkOrder.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridWorkOrder.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridWorkOrder.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.GridWorkOrder.DisplayLayout.Override.CellPadding = 0;
            this.GridWorkOrder.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            this.GridWorkOrder.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridWorkOrder.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridWorkOrder.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridWorkOrder.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridWorkOrder.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridWorkOrder.DisplayLayout.UseFixedHeaders = true;
            this.GridWorkOrder.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridWorkOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridWorkOrder.Location = new System.Drawing.Point(0, 0);
            this.GridWorkOrder.Name = "GridWorkOrder";
            this.GridWorkOrder.Size = new System.Drawing.Size(1096, 436);
            this.GridWorkOrder.TabIndex = 6;
            this.GridWorkOrder.Text = "ultraGrid1";
            this.GridWorkOrder.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridWorkOrder_InitializeLayout);
            this.GridWorkOrder.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridWorkOrder_InitializeRow);
            this.GridWorkOrder.AfterRowActivate += new System.EventHandler(this.GridWorkOrder_AfterRowActivate);
            this.GridWorkOrder.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridWorkOrder_DoubleClickRow);
            this.GridWorkOrder.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridWorkOrder_BeforeColumnChooserDisplayed);
            // 
            // pBund
            // 
            // 
            // pBund.ClientArea
            // 
            this.pBund.ClientArea.Controls.Add(this.label9);
            this.pBund.ClientArea.Controls.Add(this.label10);
            this.pBund.ClientArea.Controls.Add(this.label11);
            this.pBund.ClientArea.Controls.Add(this.tbOpgBeskrivelse);
            this.pBund.ClientArea.Controls.Add(this.tbOpgLoesning);
            this.pBund.ClientArea.Controls.Add(this.tbOpgInternTxt);
            this.pBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBund.Location = new System.Drawing.Point(0, 436);
            this.pBund.Name = "pBund";
            this.pBund.Size = new System.Drawing.Size(1096, 159);
            this.pBund.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(657, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(98, 13);
            this.label9.TabIndex = 26;
            this.label9.Text = "Opgave Interntekst";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(333, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(81, 13);
            this.label10.TabIndex = 25;
            this.label10.Text = "Opgave løsning";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(101, 13);
            this.label11.TabIndex = 24;
            this.label11.Text = "Opgave beskrivelse";
            // 
            // tbOpgBeskrivelse
            // 
            this.tbOpgBeskrivelse.AccessibleDescription = "";
            this.tbOpgBeskrivelse.AccessibleName = "";
            this.tbOpgBeskrivelse.AcceptsReturn = true;
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance22.TextHAlignAsString = "Left";
            this.tbOpgBeskrivelse.Appearance = appearance22;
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
            this.tbOpgLoesning.AccessibleDescription = "";
            this.tbOpgLoesning.AccessibleName = "";
            this.tbOpgLoesning.AcceptsReturn = true;
            appearance23.BackColor = System.Drawing.Color.White;
            appearance23.ForeColor = System.Drawing.Color.Green;
            appearance23.TextHAlignAsString = "Left";
            this.tbOpgLoesning.Appearance = appearance23;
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
            this.tbOpgInternTxt.AccessibleDescription = "";
            this.tbOpgInternTxt.AccessibleName = "";
            this.tbOpgInternTxt.AcceptsReturn = true;
            appearance25.BackColor = System.Drawing.Color.White;
            appearance25.ForeColor = System.Drawing.Color.Red;
            appearance25.TextHAlignAsString = "Left";
            this.tbOpgInternTxt.Appearance = appearance25;
            this.tbOpgInternTxt.BackColor = System.Drawing.Color.White;
            this.tbOpgInternTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOpgInternTxt.Location = new System.Drawing.Point(660, 22);
            this.tbOpgInternTxt.Multiline = true;
            this.tbOpgInternTxt.Name = "tbOpgInternTxt";
            this.tbOpgInternTxt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOpgInternTxt.Size = new System.Drawing.Size(314, 131);
            this.tbOpgInternTxt.TabIndex = 21;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.GridDocs);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1096, 595);
            // 
            // GridDocs
            // 
            this.GridDocs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridDocs.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridDocs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridDocs.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridDocs.DisplayLayout.GroupByBox.Hidden = true;
            this.GridDocs.DisplayLayout.MaxColScrollRegions = 1;
            this.GridDocs.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridDocs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridDocs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridDocs.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridDocs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.GridDocs.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridDocs.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridDocs.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.GridDocs.DisplayLayout.Override.CellPadding = 0;
            this.GridDocs.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            this.GridDocs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridDocs.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridDocs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridDocs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridDocs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridDocs.DisplayLayout.UseFixedHeaders = true;
            this.GridDocs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridDocs.Location = new System.Drawing.Point(0, 0);
            this.GridDocs.Name = "GridDocs";
            this.GridDocs.Size = new System.Drawing.Size(1096, 595);
            this.GridDocs.TabIndex = 2;
            this.GridDocs.Text = "ultraGrid1";
            this.GridDocs.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridDocs_InitializeLayout);
            this.GridDocs.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridDocs_InitializeRow);
            this.GridDocs.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridDocs_DoubleClickRow);
            this.GridDocs.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridDocs_BeforeColumnChooserDisplayed);
            // 
            // LandaroGlobalSearch_Fill_Panel
            // 
            // 
            // LandaroGlobalSearch_Fill_Panel.ClientArea
            // 
            this.LandaroGlobalSearch_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.LandaroGlobalSearch_Fill_Panel.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.LandaroGlobalSearch_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LandaroGlobalSearch_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LandaroGlobalSearch_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.LandaroGlobalSearch_Fill_Panel.Name = "LandaroGlobalSearch_Fill_Panel";
            this.LandaroGlobalSearch_Fill_Panel.Size = new System.Drawing.Size(1100, 700);
            this.LandaroGlobalSearch_Fill_Panel.TabIndex = 8;
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl3);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);
            this.mcTab.Controls.Add(this.ultraTabPageControl4);
            this.mcTab.Controls.Add(this.ultraTabPageControl5);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(0, 79);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Size = new System.Drawing.Size(1100, 621);
            this.mcTab.TabIndex = 3;
            ultraTab5.Key = "finances";
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "Finans";
            ultraTab1.Key = "sales";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Salg";
            ultraTab2.Key = "purchases";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Køb";
            ultraTab3.Key = "work_orders";
            ultraTab3.TabPage = this.ultraTabPageControl5;
            ultraTab3.Text = "Arbejdsordre";
            ultraTab4.Key = "doc_records";
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "Dokument historik";
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab5,
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1096, 595);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.BtnSearch);
            this.ultraGroupBox1.Controls.Add(this.TbxSearch);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1100, 79);
            this.ultraGroupBox1.TabIndex = 565;
            this.ultraGroupBox1.Text = "Udvidet Søgning";
            // 
            // BtnSearch
            // 
            appearance24.StyleResourceName = "btn_blue_120_40";
            this.BtnSearch.Appearance = appearance24;
            this.BtnSearch.Location = new System.Drawing.Point(880, 27);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Padding = new System.Drawing.Size(3, 0);
            this.BtnSearch.ShowOutline = false;
            this.BtnSearch.Size = new System.Drawing.Size(120, 40);
            this.BtnSearch.TabIndex = 553;
            this.BtnSearch.Text = "Søg";
            this.BtnSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // TbxSearch
            // 
            appearance26.BackColor = System.Drawing.Color.White;
            appearance26.BackColor2 = System.Drawing.Color.White;
            appearance26.ForeColor = System.Drawing.Color.Black;
            appearance26.ForeColorDisabled = System.Drawing.Color.Black;
            appearance26.TextHAlignAsString = "Left";
            this.TbxSearch.Appearance = appearance26;
            this.TbxSearch.BackColor = System.Drawing.Color.White;
            this.TbxSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxSearch.Location = new System.Drawing.Point(12, 32);
            this.TbxSearch.Name = "TbxSearch";
            this.TbxSearch.Size = new System.Drawing.Size(862, 31);
            this.TbxSearch.TabIndex = 73;
            this.TbxSearch.TabStop = false;
            this.TbxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxSearch_KeyDown);
            // 
            // LandaroGlobalSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.LandaroGlobalSearch_Fill_Panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LandaroGlobalSearch";
            this.Text = "Udvidet opgave søgning";
            this.Load += new System.EventHandler(this.LandaroGlobalSearch_Load);
            this.Shown += new System.EventHandler(this.LandaroGlobalSearch_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LandaroGlobalSearch_KeyDown);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridFinance)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbTotalerSales)).EndInit();
            this.gbTotalerSales.ResumeLayout(false);
            this.gbTotalerSales.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotalSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPctSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigtSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragtSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPctSales)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).EndInit();
            this.gbTotaler.ResumeLayout(false);
            this.gbTotaler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotalPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPctPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigtPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragtPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPctPurchase)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridWorkOrder)).EndInit();
            this.pBund.ClientArea.ResumeLayout(false);
            this.pBund.ClientArea.PerformLayout();
            this.pBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgBeskrivelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgLoesning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgInternTxt)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridDocs)).EndInit();
            this.LandaroGlobalSearch_Fill_Panel.ClientArea.ResumeLayout(false);
            this.LandaroGlobalSearch_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxSearch)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
