namespace Landaro.Opgaver
{
    partial class TimeEntryTypesForm
    {
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeEntryTypesForm));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridTimeEntryTypes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbTimeEntryTypes = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbxInternalType = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_app_user = new System.Windows.Forms.Label();
            this.CbAppId = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.BtnUpdPricesFromProduct = new Infragistics.Win.Misc.UltraButton();
            this.TbxProductNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxLineText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_default_product = new Infragistics.Win.Misc.UltraLabel();
            this.CbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label55 = new System.Windows.Forms.Label();
            this.TbxSalePrice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxCostPrice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxListPrice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.LblListPrice = new System.Windows.Forms.Label();
            this.LblCostPrice = new System.Windows.Forms.Label();
            this.LblSalePrice = new System.Windows.Forms.Label();
            this.TbxDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.CbxIsActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.TbxId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this._AbbTypes_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._AbbTypes_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.TimeEntryTypes_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcTimeEntryTypes = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.cp_employee_color = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.tbColorInt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label29 = new System.Windows.Forms.Label();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTimeEntryTypes)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbTimeEntryTypes)).BeginInit();
            this.GbTimeEntryTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxInternalType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbAppId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxProductNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLineText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxSalePrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCostPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxListPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.TimeEntryTypes_Fill_Panel.ClientArea.SuspendLayout();
            this.TimeEntryTypes_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcTimeEntryTypes)).BeginInit();
            this.tcTimeEntryTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cp_employee_color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorInt)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridTimeEntryTypes);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(536, 712);
            // 
            // gridTimeEntryTypes
            // 
            this.gridTimeEntryTypes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridTimeEntryTypes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridTimeEntryTypes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridTimeEntryTypes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridTimeEntryTypes.DisplayLayout.GroupByBox.Hidden = true;
            this.gridTimeEntryTypes.DisplayLayout.MaxColScrollRegions = 1;
            this.gridTimeEntryTypes.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridTimeEntryTypes.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridTimeEntryTypes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridTimeEntryTypes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridTimeEntryTypes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridTimeEntryTypes.DisplayLayout.Override.CellPadding = 0;
            this.gridTimeEntryTypes.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridTimeEntryTypes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridTimeEntryTypes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridTimeEntryTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridTimeEntryTypes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridTimeEntryTypes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridTimeEntryTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTimeEntryTypes.Location = new System.Drawing.Point(0, 0);
            this.gridTimeEntryTypes.Name = "gridTimeEntryTypes";
            this.gridTimeEntryTypes.Size = new System.Drawing.Size(536, 712);
            this.gridTimeEntryTypes.TabIndex = 1;
            this.gridTimeEntryTypes.Text = "ultraGrid1";
            this.gridTimeEntryTypes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridTimeEntryTypes_InitializeLayout);
            this.gridTimeEntryTypes.AfterRowActivate += new System.EventHandler(this.gridTimeEntryTypes_AfterRowActivate);
            this.gridTimeEntryTypes.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridTimeEntryTypes_DoubleClickRow);
            this.gridTimeEntryTypes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridTimeEntryTypes_KeyDown);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.GbTimeEntryTypes);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(536, 712);
            // 
            // GbTimeEntryTypes
            // 
            this.GbTimeEntryTypes.Controls.Add(this.cp_employee_color);
            this.GbTimeEntryTypes.Controls.Add(this.tbColorInt);
            this.GbTimeEntryTypes.Controls.Add(this.label29);
            this.GbTimeEntryTypes.Controls.Add(this.CbxInternalType);
            this.GbTimeEntryTypes.Controls.Add(this.lbl_app_user);
            this.GbTimeEntryTypes.Controls.Add(this.CbAppId);
            this.GbTimeEntryTypes.Controls.Add(this.BtnUpdPricesFromProduct);
            this.GbTimeEntryTypes.Controls.Add(this.TbxProductNo);
            this.GbTimeEntryTypes.Controls.Add(this.ultraLabel1);
            this.GbTimeEntryTypes.Controls.Add(this.TbxLineText);
            this.GbTimeEntryTypes.Controls.Add(this.label2);
            this.GbTimeEntryTypes.Controls.Add(this.lbl_default_product);
            this.GbTimeEntryTypes.Controls.Add(this.CbType);
            this.GbTimeEntryTypes.Controls.Add(this.label55);
            this.GbTimeEntryTypes.Controls.Add(this.TbxSalePrice);
            this.GbTimeEntryTypes.Controls.Add(this.TbxCostPrice);
            this.GbTimeEntryTypes.Controls.Add(this.TbxListPrice);
            this.GbTimeEntryTypes.Controls.Add(this.LblListPrice);
            this.GbTimeEntryTypes.Controls.Add(this.LblCostPrice);
            this.GbTimeEntryTypes.Controls.Add(this.LblSalePrice);
            this.GbTimeEntryTypes.Controls.Add(this.TbxDescription);
            this.GbTimeEntryTypes.Controls.Add(this.label1);
            this.GbTimeEntryTypes.Controls.Add(this.CbxIsActive);
            this.GbTimeEntryTypes.Controls.Add(this.label5);
            this.GbTimeEntryTypes.Controls.Add(this.TbxId);
            this.GbTimeEntryTypes.Controls.Add(this.TbxName);
            this.GbTimeEntryTypes.Controls.Add(this.label8);
            this.GbTimeEntryTypes.Location = new System.Drawing.Point(0, 0);
            this.GbTimeEntryTypes.Name = "GbTimeEntryTypes";
            this.GbTimeEntryTypes.Size = new System.Drawing.Size(355, 437);
            this.GbTimeEntryTypes.TabIndex = 558;
            this.GbTimeEntryTypes.Text = "Timetyper";
            // 
            // CbxInternalType
            // 
            this.CbxInternalType.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxInternalType.Enabled = false;
            this.CbxInternalType.Location = new System.Drawing.Point(269, 107);
            this.CbxInternalType.Name = "CbxInternalType";
            this.CbxInternalType.Size = new System.Drawing.Size(70, 20);
            this.CbxInternalType.TabIndex = 647;
            this.CbxInternalType.Text = "Intern";
            // 
            // lbl_app_user
            // 
            this.lbl_app_user.AutoSize = true;
            this.lbl_app_user.Location = new System.Drawing.Point(11, 280);
            this.lbl_app_user.Name = "lbl_app_user";
            this.lbl_app_user.Size = new System.Drawing.Size(59, 13);
            this.lbl_app_user.TabIndex = 646;
            this.lbl_app_user.Text = "App bruger";
            this.lbl_app_user.Visible = false;
            // 
            // CbAppId
            // 
            this.CbAppId.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CbAppId.Enabled = false;
            this.CbAppId.Location = new System.Drawing.Point(122, 276);
            this.CbAppId.Name = "CbAppId";
            this.CbAppId.Size = new System.Drawing.Size(217, 21);
            this.CbAppId.TabIndex = 80;
            this.CbAppId.Visible = false;
            this.CbAppId.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.CbAppId_BeforeDropDown);
            this.CbAppId.ValueChanged += new System.EventHandler(this.CbAppId_ValueChanged);
            // 
            // BtnUpdPricesFromProduct
            // 
            this.BtnUpdPricesFromProduct.Location = new System.Drawing.Point(122, 380);
            this.BtnUpdPricesFromProduct.Name = "BtnUpdPricesFromProduct";
            this.BtnUpdPricesFromProduct.Size = new System.Drawing.Size(217, 23);
            this.BtnUpdPricesFromProduct.TabIndex = 120;
            this.BtnUpdPricesFromProduct.Text = "Opdater priser fra vare";
            this.BtnUpdPricesFromProduct.Click += new System.EventHandler(this.BtnUpdPricesFromProduct_Click);
            // 
            // TbxProductNo
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Black;
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            this.TbxProductNo.Appearance = appearance1;
            this.TbxProductNo.Location = new System.Drawing.Point(122, 133);
            this.TbxProductNo.MaxLength = 50;
            this.TbxProductNo.Name = "TbxProductNo";
            this.TbxProductNo.ReadOnly = true;
            this.TbxProductNo.Size = new System.Drawing.Size(133, 21);
            this.TbxProductNo.TabIndex = 50;
            this.TbxProductNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxProductNo_KeyDown);
            // 
            // ultraLabel1
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(261, 137);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(52, 14);
            this.ultraLabel1.TabIndex = 644;
            this.ultraLabel1.Text = "(F5=Søg)";
            // 
            // TbxLineText
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.Black;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            this.TbxLineText.Appearance = appearance3;
            this.TbxLineText.Location = new System.Drawing.Point(122, 160);
            this.TbxLineText.MaxLength = 50;
            this.TbxLineText.Name = "TbxLineText";
            this.TbxLineText.ReadOnly = true;
            this.TbxLineText.Size = new System.Drawing.Size(217, 21);
            this.TbxLineText.TabIndex = 60;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 164);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 643;
            this.label2.Text = "Linje tekst";
            // 
            // lbl_default_product
            // 
            appearance4.TextVAlignAsString = "Middle";
            this.lbl_default_product.Appearance = appearance4;
            this.lbl_default_product.AutoSize = true;
            this.lbl_default_product.Location = new System.Drawing.Point(11, 137);
            this.lbl_default_product.Name = "lbl_default_product";
            this.lbl_default_product.Size = new System.Drawing.Size(41, 14);
            this.lbl_default_product.TabIndex = 641;
            this.lbl_default_product.Text = "Varenr.";
            // 
            // CbType
            // 
            this.CbType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CbType.Location = new System.Drawing.Point(122, 106);
            this.CbType.Name = "CbType";
            this.CbType.ReadOnly = true;
            this.CbType.Size = new System.Drawing.Size(133, 21);
            this.CbType.TabIndex = 40;
            this.CbType.ValueChanged += new System.EventHandler(this.CbType_ValueChanged);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(11, 110);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(31, 13);
            this.label55.TabIndex = 639;
            this.label55.Text = "Type";
            // 
            // TbxSalePrice
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.White;
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            this.TbxSalePrice.Appearance = appearance5;
            this.TbxSalePrice.Location = new System.Drawing.Point(122, 303);
            this.TbxSalePrice.MaskInput = "{double:-9.2}";
            this.TbxSalePrice.Name = "TbxSalePrice";
            this.TbxSalePrice.Nullable = true;
            this.TbxSalePrice.NullText = "0";
            this.TbxSalePrice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxSalePrice.PromptChar = ' ';
            this.TbxSalePrice.ReadOnly = true;
            this.TbxSalePrice.Size = new System.Drawing.Size(133, 21);
            this.TbxSalePrice.TabIndex = 90;
            this.TbxSalePrice.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // TbxCostPrice
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.White;
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            this.TbxCostPrice.Appearance = appearance6;
            this.TbxCostPrice.Location = new System.Drawing.Point(122, 330);
            this.TbxCostPrice.MaskInput = "{double:-9.2}";
            this.TbxCostPrice.Name = "TbxCostPrice";
            this.TbxCostPrice.Nullable = true;
            this.TbxCostPrice.NullText = "0";
            this.TbxCostPrice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxCostPrice.PromptChar = ' ';
            this.TbxCostPrice.ReadOnly = true;
            this.TbxCostPrice.Size = new System.Drawing.Size(133, 21);
            this.TbxCostPrice.TabIndex = 100;
            this.TbxCostPrice.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // TbxListPrice
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            appearance7.TextHAlignAsString = "Right";
            this.TbxListPrice.Appearance = appearance7;
            this.TbxListPrice.Location = new System.Drawing.Point(122, 357);
            this.TbxListPrice.MaskInput = "{double:-9.2}";
            this.TbxListPrice.Name = "TbxListPrice";
            this.TbxListPrice.Nullable = true;
            this.TbxListPrice.NullText = "0";
            this.TbxListPrice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxListPrice.PromptChar = ' ';
            this.TbxListPrice.ReadOnly = true;
            this.TbxListPrice.Size = new System.Drawing.Size(133, 21);
            this.TbxListPrice.TabIndex = 110;
            this.TbxListPrice.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // LblListPrice
            // 
            this.LblListPrice.AutoSize = true;
            this.LblListPrice.Location = new System.Drawing.Point(11, 361);
            this.LblListPrice.Name = "LblListPrice";
            this.LblListPrice.Size = new System.Drawing.Size(45, 13);
            this.LblListPrice.TabIndex = 633;
            this.LblListPrice.Text = "Listepris";
            // 
            // LblCostPrice
            // 
            this.LblCostPrice.AutoSize = true;
            this.LblCostPrice.Location = new System.Drawing.Point(11, 334);
            this.LblCostPrice.Name = "LblCostPrice";
            this.LblCostPrice.Size = new System.Drawing.Size(44, 13);
            this.LblCostPrice.TabIndex = 634;
            this.LblCostPrice.Text = "Kostpris";
            // 
            // LblSalePrice
            // 
            this.LblSalePrice.AutoSize = true;
            this.LblSalePrice.Location = new System.Drawing.Point(11, 307);
            this.LblSalePrice.Name = "LblSalePrice";
            this.LblSalePrice.Size = new System.Drawing.Size(49, 13);
            this.LblSalePrice.TabIndex = 635;
            this.LblSalePrice.Text = "Salgspris";
            // 
            // TbxDescription
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            appearance8.ForeColor = System.Drawing.Color.Black;
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            this.TbxDescription.Appearance = appearance8;
            this.TbxDescription.Location = new System.Drawing.Point(122, 187);
            this.TbxDescription.MaxLength = 50;
            this.TbxDescription.Multiline = true;
            this.TbxDescription.Name = "TbxDescription";
            this.TbxDescription.ReadOnly = true;
            this.TbxDescription.Size = new System.Drawing.Size(217, 83);
            this.TbxDescription.TabIndex = 70;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 188);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 632;
            this.label1.Text = "Beskrivelse";
            // 
            // CbxIsActive
            // 
            this.CbxIsActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxIsActive.Enabled = false;
            this.CbxIsActive.Location = new System.Drawing.Point(269, 23);
            this.CbxIsActive.Name = "CbxIsActive";
            this.CbxIsActive.Size = new System.Drawing.Size(70, 20);
            this.CbxIsActive.TabIndex = 20;
            this.CbxIsActive.Text = "Aktiv";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 13);
            this.label5.TabIndex = 586;
            this.label5.Text = "Id";
            // 
            // TbxId
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColorDisabled = System.Drawing.Color.White;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            appearance9.ForeColorDisabled = System.Drawing.Color.FromArgb(0, 132, 200);
            appearance9.TextHAlignAsString = "Right";
            this.TbxId.Appearance = appearance9;
            this.TbxId.Location = new System.Drawing.Point(122, 23);
            this.TbxId.Name = "TbxId";
            this.TbxId.ReadOnly = true;
            this.TbxId.Size = new System.Drawing.Size(61, 21);
            this.TbxId.TabIndex = 10;
            this.TbxId.TabStop = false;
            // 
            // TbxName
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            appearance10.ForeColor = System.Drawing.Color.Black;
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            this.TbxName.Appearance = appearance10;
            this.TbxName.Location = new System.Drawing.Point(122, 50);
            this.TbxName.MaxLength = 50;
            this.TbxName.Name = "TbxName";
            this.TbxName.ReadOnly = true;
            this.TbxName.Size = new System.Drawing.Size(217, 21);
            this.TbxName.TabIndex = 30;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 587;
            this.label8.Text = "Navn";
            // 
            // _AbbTypes_Toolbars_Dock_Area_Top
            // 
            this._AbbTypes_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._AbbTypes_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._AbbTypes_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AbbTypes_Toolbars_Dock_Area_Top.Name = "_AbbTypes_Toolbars_Dock_Area_Top";
            this._AbbTypes_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(556, 55);
            this._AbbTypes_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.SettingsKey = "TimeEntryTypesForm.ultraToolbarsManager1";
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _AbbTypes_Toolbars_Dock_Area_Bottom
            // 
            this._AbbTypes_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._AbbTypes_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 793);
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Name = "_AbbTypes_Toolbars_Dock_Area_Bottom";
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(556, 8);
            this._AbbTypes_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Left
            // 
            this._AbbTypes_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._AbbTypes_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._AbbTypes_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._AbbTypes_Toolbars_Dock_Area_Left.Name = "_AbbTypes_Toolbars_Dock_Area_Left";
            this._AbbTypes_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 738);
            this._AbbTypes_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Right
            // 
            this._AbbTypes_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._AbbTypes_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._AbbTypes_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(548, 55);
            this._AbbTypes_Toolbars_Dock_Area_Right.Name = "_AbbTypes_Toolbars_Dock_Area_Right";
            this._AbbTypes_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 738);
            this._AbbTypes_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // TimeEntryTypes_Fill_Panel
            // 
            this.TimeEntryTypes_Fill_Panel.ClientArea.Controls.Add(this.tcTimeEntryTypes);
            this.TimeEntryTypes_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeEntryTypes_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.TimeEntryTypes_Fill_Panel.Name = "TimeEntryTypes_Fill_Panel";
            this.TimeEntryTypes_Fill_Panel.Size = new System.Drawing.Size(540, 738);
            this.TimeEntryTypes_Fill_Panel.TabIndex = 8;
            // 
            // tcTimeEntryTypes
            // 
            this.tcTimeEntryTypes.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcTimeEntryTypes.Controls.Add(this.ultraTabPageControl1);
            this.tcTimeEntryTypes.Controls.Add(this.ultraTabPageControl2);
            this.tcTimeEntryTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcTimeEntryTypes.Location = new System.Drawing.Point(0, 0);
            this.tcTimeEntryTypes.Margin = new System.Windows.Forms.Padding(4);
            this.tcTimeEntryTypes.Name = "tcTimeEntryTypes";
            this.tcTimeEntryTypes.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcTimeEntryTypes.Size = new System.Drawing.Size(540, 738);
            this.tcTimeEntryTypes.TabIndex = 19;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Indstillinger";
            this.tcTimeEntryTypes.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(536, 712);
            // 
            // cp_employee_color
            // 
            this.cp_employee_color.Location = new System.Drawing.Point(122, 77);
            this.cp_employee_color.Name = "cp_employee_color";
            this.cp_employee_color.ReadOnly = true;
            this.cp_employee_color.Size = new System.Drawing.Size(217, 21);
            this.cp_employee_color.TabIndex = 648;
            this.cp_employee_color.Text = "Control";
            // 
            // tbColorInt
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColor2 = System.Drawing.Color.White;
            appearance11.ForeColor = System.Drawing.Color.White;
            appearance11.ForeColorDisabled = System.Drawing.Color.White;
            appearance11.TextHAlignAsString = "Left";
            this.tbColorInt.Appearance = appearance11;
            this.tbColorInt.Enabled = false;
            this.tbColorInt.Location = new System.Drawing.Point(224, 77);
            this.tbColorInt.Name = "tbColorInt";
            this.tbColorInt.ReadOnly = true;
            this.tbColorInt.Size = new System.Drawing.Size(10, 21);
            this.tbColorInt.TabIndex = 650;
            this.tbColorInt.TabStop = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(11, 81);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(34, 13);
            this.label29.TabIndex = 649;
            this.label29.Text = "Farve";
            // 
            // TimeEntryTypesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 801);
            this.Controls.Add(this.TimeEntryTypes_Fill_Panel);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TimeEntryTypesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TimeEntryTypes";
            this.Load += new System.EventHandler(this.TimeEntryTypes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TimeEntryTypes_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTimeEntryTypes)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbTimeEntryTypes)).EndInit();
            this.GbTimeEntryTypes.ResumeLayout(false);
            this.GbTimeEntryTypes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxInternalType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbAppId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxProductNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLineText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxSalePrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCostPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxListPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.TimeEntryTypes_Fill_Panel.ClientArea.ResumeLayout(false);
            this.TimeEntryTypes_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcTimeEntryTypes)).EndInit();
            this.tcTimeEntryTypes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cp_employee_color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorInt)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel TimeEntryTypes_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcTimeEntryTypes;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridTimeEntryTypes;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox GbTimeEntryTypes;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxIsActive;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxId;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxName;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxDescription;
        private System.Windows.Forms.Label label1;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxSalePrice;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxCostPrice;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxListPrice;
        private System.Windows.Forms.Label LblListPrice;
        private System.Windows.Forms.Label LblCostPrice;
        private System.Windows.Forms.Label LblSalePrice;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbType;
        private System.Windows.Forms.Label label55;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxLineText;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.Misc.UltraLabel lbl_default_product;
        private Infragistics.Win.Misc.UltraButton BtnUpdPricesFromProduct;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxProductNo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Label lbl_app_user;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbAppId;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxInternalType;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker cp_employee_color;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbColorInt;
        private System.Windows.Forms.Label label29;
    }
}
