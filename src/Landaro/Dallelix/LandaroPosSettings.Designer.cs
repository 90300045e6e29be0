namespace Landaro.Dallelix
{
    partial class LandaroPosSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandaroPosSettings));
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbPosSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbGiftCardsItemNo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.cbSalesPriceCheckOut = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbMaxSalesPrice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label26 = new System.Windows.Forms.Label();
            this.cbQuantityCheckOut = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbQuantityMax = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label27 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cbPayOutItemNo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cbPayInItemNo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lVersion = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.gbRabatStyring = new Infragistics.Win.Misc.UltraGroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cbAlarmWhenLineDiscount = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbAllowEndDiscountWhen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbAllowLineDiscount = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbMaxLineDiscountProcent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.cbAllowEndDiscount = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbMaxEndDiscountProcent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.cbRunPosTestEnvironment = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbItemPriceInclVat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbAllowSalesPriceZero = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pbBonText = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.tbTextBon3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbTextBon2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.buStiTilDkEXE = new Infragistics.Win.Misc.UltraButton();
            this.tbDKEXEDirectory = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label15 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tbBetalTypeTextKnap2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbBetalTypeKnap2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbBetalTypeTextKnap1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pbPayType = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.cbBetalTypeKnap1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.cbPosCardIntegration = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.tbId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTextBon1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._AbbTypes_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.LandaroPosSettings_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcPosSettings = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbPosSettings)).BeginInit();
            this.gbPosSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbGiftCardsItemNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSalesPriceCheckOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxSalesPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbQuantityCheckOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantityMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPayOutItemNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPayInItemNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbRabatStyring)).BeginInit();
            this.gbRabatStyring.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAlarmWhenLineDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowEndDiscountWhen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowLineDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxLineDiscountProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowEndDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxEndDiscountProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunPosTestEnvironment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbItemPriceInclVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowSalesPriceZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextBon3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextBon2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDKEXEDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBetalTypeTextKnap2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetalTypeKnap2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBetalTypeTextKnap1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetalTypeKnap1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPosCardIntegration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextBon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.LandaroPosSettings_Fill_Panel.ClientArea.SuspendLayout();
            this.LandaroPosSettings_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcPosSettings)).BeginInit();
            this.tcPosSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gbPosSettings);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1004, 679);
            // 
            // gbPosSettings
            // 
            this.gbPosSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderDoubleSolid;
            this.gbPosSettings.Controls.Add(this.cbGiftCardsItemNo);
            this.gbPosSettings.Controls.Add(this.label28);
            this.gbPosSettings.Controls.Add(this.label29);
            this.gbPosSettings.Controls.Add(this.label25);
            this.gbPosSettings.Controls.Add(this.cbSalesPriceCheckOut);
            this.gbPosSettings.Controls.Add(this.tbMaxSalesPrice);
            this.gbPosSettings.Controls.Add(this.label26);
            this.gbPosSettings.Controls.Add(this.cbQuantityCheckOut);
            this.gbPosSettings.Controls.Add(this.tbQuantityMax);
            this.gbPosSettings.Controls.Add(this.label27);
            this.gbPosSettings.Controls.Add(this.label24);
            this.gbPosSettings.Controls.Add(this.cbPayOutItemNo);
            this.gbPosSettings.Controls.Add(this.label22);
            this.gbPosSettings.Controls.Add(this.label23);
            this.gbPosSettings.Controls.Add(this.cbPayInItemNo);
            this.gbPosSettings.Controls.Add(this.label20);
            this.gbPosSettings.Controls.Add(this.label21);
            this.gbPosSettings.Controls.Add(this.lVersion);
            this.gbPosSettings.Controls.Add(this.label12);
            this.gbPosSettings.Controls.Add(this.gbRabatStyring);
            this.gbPosSettings.Controls.Add(this.cbRunPosTestEnvironment);
            this.gbPosSettings.Controls.Add(this.cbItemPriceInclVat);
            this.gbPosSettings.Controls.Add(this.cbAllowSalesPriceZero);
            this.gbPosSettings.Controls.Add(this.label7);
            this.gbPosSettings.Controls.Add(this.label9);
            this.gbPosSettings.Controls.Add(this.label6);
            this.gbPosSettings.Controls.Add(this.pbBonText);
            this.gbPosSettings.Controls.Add(this.tbTextBon3);
            this.gbPosSettings.Controls.Add(this.label4);
            this.gbPosSettings.Controls.Add(this.label3);
            this.gbPosSettings.Controls.Add(this.tbTextBon2);
            this.gbPosSettings.Controls.Add(this.label2);
            this.gbPosSettings.Controls.Add(this.buStiTilDkEXE);
            this.gbPosSettings.Controls.Add(this.tbDKEXEDirectory);
            this.gbPosSettings.Controls.Add(this.label15);
            this.gbPosSettings.Controls.Add(this.label1);
            this.gbPosSettings.Controls.Add(this.label17);
            this.gbPosSettings.Controls.Add(this.label18);
            this.gbPosSettings.Controls.Add(this.label16);
            this.gbPosSettings.Controls.Add(this.tbBetalTypeTextKnap2);
            this.gbPosSettings.Controls.Add(this.cbBetalTypeKnap2);
            this.gbPosSettings.Controls.Add(this.tbBetalTypeTextKnap1);
            this.gbPosSettings.Controls.Add(this.pbPayType);
            this.gbPosSettings.Controls.Add(this.cbBetalTypeKnap1);
            this.gbPosSettings.Controls.Add(this.label14);
            this.gbPosSettings.Controls.Add(this.cbPosCardIntegration);
            this.gbPosSettings.Controls.Add(this.label5);
            this.gbPosSettings.Controls.Add(this.tbId);
            this.gbPosSettings.Controls.Add(this.tbTextBon1);
            this.gbPosSettings.Controls.Add(this.label8);
            this.gbPosSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPosSettings.Location = new System.Drawing.Point(0, 0);
            this.gbPosSettings.Name = "gbPosSettings";
            this.gbPosSettings.Size = new System.Drawing.Size(1004, 679);
            this.gbPosSettings.TabIndex = 1000;
            this.gbPosSettings.Text = "Opsætning af Landaro dallelix";
            // 
            // cbGiftCardsItemNo
            // 
            this.cbGiftCardsItemNo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbGiftCardsItemNo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbGiftCardsItemNo.DisplayLayout.Appearance = appearance1;
            this.cbGiftCardsItemNo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbGiftCardsItemNo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cbGiftCardsItemNo.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbGiftCardsItemNo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.cbGiftCardsItemNo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbGiftCardsItemNo.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.cbGiftCardsItemNo.DisplayLayout.MaxColScrollRegions = 1;
            this.cbGiftCardsItemNo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbGiftCardsItemNo.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbGiftCardsItemNo.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cbGiftCardsItemNo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbGiftCardsItemNo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.cbGiftCardsItemNo.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbGiftCardsItemNo.DisplayLayout.Override.CellAppearance = appearance8;
            this.cbGiftCardsItemNo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbGiftCardsItemNo.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cbGiftCardsItemNo.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.cbGiftCardsItemNo.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.cbGiftCardsItemNo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbGiftCardsItemNo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.cbGiftCardsItemNo.DisplayLayout.Override.RowAppearance = appearance11;
            this.cbGiftCardsItemNo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbGiftCardsItemNo.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.cbGiftCardsItemNo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbGiftCardsItemNo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbGiftCardsItemNo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbGiftCardsItemNo.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbGiftCardsItemNo.Location = new System.Drawing.Point(777, 378);
            this.cbGiftCardsItemNo.Name = "cbGiftCardsItemNo";
            this.cbGiftCardsItemNo.ReadOnly = true;
            this.cbGiftCardsItemNo.Size = new System.Drawing.Size(132, 22);
            this.cbGiftCardsItemNo.TabIndex = 230;
            this.cbGiftCardsItemNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbGiftCardsItemNo_KeyDown);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(773, 362);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(118, 13);
            this.label28.TabIndex = 703;
            this.label28.Text = "Gavekort (F5-Søg vare)";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(640, 383);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(87, 13);
            this.label29.TabIndex = 702;
            this.label29.Text = "Gavekort varenr.";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(640, 547);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(206, 13);
            this.label25.TabIndex = 700;
            this.label25.Text = "0,00 i Max. salgspris = Ingen begrænsning";
            // 
            // cbSalesPriceCheckOut
            // 
            this.cbSalesPriceCheckOut.Enabled = false;
            this.cbSalesPriceCheckOut.Location = new System.Drawing.Point(642, 524);
            this.cbSalesPriceCheckOut.Name = "cbSalesPriceCheckOut";
            this.cbSalesPriceCheckOut.Size = new System.Drawing.Size(145, 20);
            this.cbSalesPriceCheckOut.TabIndex = 260;
            this.cbSalesPriceCheckOut.Text = "Tjek for Max. salgspris?";
            // 
            // tbMaxSalesPrice
            // 
            this.tbMaxSalesPrice.BackColor = System.Drawing.Color.White;
            this.tbMaxSalesPrice.Location = new System.Drawing.Point(808, 523);
            this.tbMaxSalesPrice.MaskInput = "{double:8.2}";
            this.tbMaxSalesPrice.MinValue = 0D;
            this.tbMaxSalesPrice.Name = "tbMaxSalesPrice";
            this.tbMaxSalesPrice.Nullable = true;
            this.tbMaxSalesPrice.NullText = "0";
            this.tbMaxSalesPrice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbMaxSalesPrice.PromptChar = ' ';
            this.tbMaxSalesPrice.ReadOnly = true;
            this.tbMaxSalesPrice.Size = new System.Drawing.Size(100, 21);
            this.tbMaxSalesPrice.TabIndex = 270;
            this.tbMaxSalesPrice.UseAppStyling = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(639, 478);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(189, 13);
            this.label26.TabIndex = 696;
            this.label26.Text = "0,00 i Max. antal = Ingen begrænsning";
            // 
            // cbQuantityCheckOut
            // 
            this.cbQuantityCheckOut.Enabled = false;
            this.cbQuantityCheckOut.Location = new System.Drawing.Point(641, 455);
            this.cbQuantityCheckOut.Name = "cbQuantityCheckOut";
            this.cbQuantityCheckOut.Size = new System.Drawing.Size(145, 20);
            this.cbQuantityCheckOut.TabIndex = 240;
            this.cbQuantityCheckOut.Text = "Tjek for Max. antal?";
            this.cbQuantityCheckOut.CheckStateChanged += new System.EventHandler(this.cbQuantityCheckOut_CheckStateChanged);
            // 
            // tbQuantityMax
            // 
            this.tbQuantityMax.BackColor = System.Drawing.Color.White;
            this.tbQuantityMax.Location = new System.Drawing.Point(807, 454);
            this.tbQuantityMax.MaskInput = "{double:8.2}";
            this.tbQuantityMax.MinValue = 0D;
            this.tbQuantityMax.Name = "tbQuantityMax";
            this.tbQuantityMax.Nullable = true;
            this.tbQuantityMax.NullText = "0";
            this.tbQuantityMax.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbQuantityMax.PromptChar = ' ';
            this.tbQuantityMax.ReadOnly = true;
            this.tbQuantityMax.Size = new System.Drawing.Size(100, 21);
            this.tbQuantityMax.TabIndex = 250;
            this.tbQuantityMax.UseAppStyling = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(791, 438);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(116, 13);
            this.label27.TabIndex = 694;
            this.label27.Text = "Max. antal pr. salgslinje";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(784, 507);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(124, 13);
            this.label24.TabIndex = 691;
            this.label24.Text = "Max. salgspris pr. varenr.";
            // 
            // cbPayOutItemNo
            // 
            this.cbPayOutItemNo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbPayOutItemNo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbPayOutItemNo.DisplayLayout.Appearance = appearance13;
            this.cbPayOutItemNo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbPayOutItemNo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPayOutItemNo.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPayOutItemNo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.cbPayOutItemNo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPayOutItemNo.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.cbPayOutItemNo.DisplayLayout.MaxColScrollRegions = 1;
            this.cbPayOutItemNo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPayOutItemNo.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbPayOutItemNo.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.cbPayOutItemNo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbPayOutItemNo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.cbPayOutItemNo.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbPayOutItemNo.DisplayLayout.Override.CellAppearance = appearance20;
            this.cbPayOutItemNo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbPayOutItemNo.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPayOutItemNo.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.cbPayOutItemNo.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.cbPayOutItemNo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbPayOutItemNo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.cbPayOutItemNo.DisplayLayout.Override.RowAppearance = appearance23;
            this.cbPayOutItemNo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbPayOutItemNo.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.cbPayOutItemNo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbPayOutItemNo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbPayOutItemNo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbPayOutItemNo.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbPayOutItemNo.Location = new System.Drawing.Point(777, 337);
            this.cbPayOutItemNo.Name = "cbPayOutItemNo";
            this.cbPayOutItemNo.ReadOnly = true;
            this.cbPayOutItemNo.Size = new System.Drawing.Size(132, 22);
            this.cbPayOutItemNo.TabIndex = 220;
            this.cbPayOutItemNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbPayOutItemNo_KeyDown);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(773, 321);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(125, 13);
            this.label22.TabIndex = 690;
            this.label22.Text = "Udbetaling (F5-Søg vare)";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(640, 342);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(99, 13);
            this.label23.TabIndex = 689;
            this.label23.Text = "Udbetalings varenr.";
            // 
            // cbPayInItemNo
            // 
            this.cbPayInItemNo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbPayInItemNo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbPayInItemNo.DisplayLayout.Appearance = appearance25;
            this.cbPayInItemNo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbPayInItemNo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPayInItemNo.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPayInItemNo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.cbPayInItemNo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPayInItemNo.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.cbPayInItemNo.DisplayLayout.MaxColScrollRegions = 1;
            this.cbPayInItemNo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPayInItemNo.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbPayInItemNo.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.cbPayInItemNo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbPayInItemNo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.cbPayInItemNo.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbPayInItemNo.DisplayLayout.Override.CellAppearance = appearance32;
            this.cbPayInItemNo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbPayInItemNo.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPayInItemNo.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance34.TextHAlignAsString = "Left";
            this.cbPayInItemNo.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.cbPayInItemNo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbPayInItemNo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.cbPayInItemNo.DisplayLayout.Override.RowAppearance = appearance35;
            this.cbPayInItemNo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbPayInItemNo.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.cbPayInItemNo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbPayInItemNo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbPayInItemNo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbPayInItemNo.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbPayInItemNo.Location = new System.Drawing.Point(777, 296);
            this.cbPayInItemNo.Name = "cbPayInItemNo";
            this.cbPayInItemNo.ReadOnly = true;
            this.cbPayInItemNo.Size = new System.Drawing.Size(132, 22);
            this.cbPayInItemNo.TabIndex = 210;
            this.cbPayInItemNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbPayInItemNo_KeyDown);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(773, 280);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(126, 13);
            this.label20.TabIndex = 687;
            this.label20.Text = "Indbetaling (F5-Søg vare)";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(640, 301);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(100, 13);
            this.label21.TabIndex = 686;
            this.label21.Text = "Indbetalings varenr.";
            // 
            // lVersion
            // 
            this.lVersion.AutoSize = true;
            this.lVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lVersion.Location = new System.Drawing.Point(14, 28);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(190, 26);
            this.lVersion.TabIndex = 684;
            this.lVersion.Text = "Landaro POS Version";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 300);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(36, 13);
            this.label12.TabIndex = 683;
            this.label12.Text = "Rabat";
            // 
            // gbRabatStyring
            // 
            this.gbRabatStyring.Controls.Add(this.label19);
            this.gbRabatStyring.Controls.Add(this.label13);
            this.gbRabatStyring.Controls.Add(this.cbAlarmWhenLineDiscount);
            this.gbRabatStyring.Controls.Add(this.cbAllowEndDiscountWhen);
            this.gbRabatStyring.Controls.Add(this.cbAllowLineDiscount);
            this.gbRabatStyring.Controls.Add(this.tbMaxLineDiscountProcent);
            this.gbRabatStyring.Controls.Add(this.label10);
            this.gbRabatStyring.Controls.Add(this.cbAllowEndDiscount);
            this.gbRabatStyring.Controls.Add(this.tbMaxEndDiscountProcent);
            this.gbRabatStyring.Controls.Add(this.label11);
            this.gbRabatStyring.Location = new System.Drawing.Point(81, 297);
            this.gbRabatStyring.Name = "gbRabatStyring";
            this.gbRabatStyring.Size = new System.Drawing.Size(323, 231);
            this.gbRabatStyring.TabIndex = 682;
            this.gbRabatStyring.Text = "Styring af Rabater";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(20, 134);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(219, 13);
            this.label19.TabIndex = 637;
            this.label19.Text = "0,00 i Max. linjerabat % = Ingen begrænsning";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(20, 64);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(217, 13);
            this.label13.TabIndex = 636;
            this.label13.Text = "0,00 i Max. slutrabat % = Ingen begrænsning";
            // 
            // cbAlarmWhenLineDiscount
            // 
            this.cbAlarmWhenLineDiscount.Enabled = false;
            this.cbAlarmWhenLineDiscount.Location = new System.Drawing.Point(22, 200);
            this.cbAlarmWhenLineDiscount.Name = "cbAlarmWhenLineDiscount";
            this.cbAlarmWhenLineDiscount.Size = new System.Drawing.Size(285, 20);
            this.cbAlarmWhenLineDiscount.TabIndex = 140;
            this.cbAlarmWhenLineDiscount.Text = "Vis alarm ved slutrabat samtidig med linjerabat?";
            // 
            // cbAllowEndDiscountWhen
            // 
            this.cbAllowEndDiscountWhen.Enabled = false;
            this.cbAllowEndDiscountWhen.Location = new System.Drawing.Point(22, 174);
            this.cbAllowEndDiscountWhen.Name = "cbAllowEndDiscountWhen";
            this.cbAllowEndDiscountWhen.Size = new System.Drawing.Size(285, 20);
            this.cbAllowEndDiscountWhen.TabIndex = 130;
            this.cbAllowEndDiscountWhen.Text = "Tillad at give slutrabat samtidig med linjerabat?";
            // 
            // cbAllowLineDiscount
            // 
            this.cbAllowLineDiscount.Enabled = false;
            this.cbAllowLineDiscount.Location = new System.Drawing.Point(22, 114);
            this.cbAllowLineDiscount.Name = "cbAllowLineDiscount";
            this.cbAllowLineDiscount.Size = new System.Drawing.Size(145, 20);
            this.cbAllowLineDiscount.TabIndex = 110;
            this.cbAllowLineDiscount.Text = "Tillad at give linjerabat?";
            this.cbAllowLineDiscount.CheckedValueChanged += new System.EventHandler(this.cbAllowLineDiscount_CheckedValueChanged);
            // 
            // tbMaxLineDiscountProcent
            // 
            this.tbMaxLineDiscountProcent.BackColor = System.Drawing.Color.White;
            this.tbMaxLineDiscountProcent.Location = new System.Drawing.Point(208, 113);
            this.tbMaxLineDiscountProcent.MaskInput = "{double:-8.2}";
            this.tbMaxLineDiscountProcent.MaxValue = 100D;
            this.tbMaxLineDiscountProcent.MinValue = 0D;
            this.tbMaxLineDiscountProcent.Name = "tbMaxLineDiscountProcent";
            this.tbMaxLineDiscountProcent.Nullable = true;
            this.tbMaxLineDiscountProcent.NullText = "0";
            this.tbMaxLineDiscountProcent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbMaxLineDiscountProcent.PromptChar = ' ';
            this.tbMaxLineDiscountProcent.ReadOnly = true;
            this.tbMaxLineDiscountProcent.Size = new System.Drawing.Size(100, 21);
            this.tbMaxLineDiscountProcent.TabIndex = 120;
            this.tbMaxLineDiscountProcent.UseAppStyling = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(208, 95);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 13);
            this.label10.TabIndex = 632;
            this.label10.Text = "Max. linjerabat i %";
            // 
            // cbAllowEndDiscount
            // 
            this.cbAllowEndDiscount.Enabled = false;
            this.cbAllowEndDiscount.Location = new System.Drawing.Point(22, 44);
            this.cbAllowEndDiscount.Name = "cbAllowEndDiscount";
            this.cbAllowEndDiscount.Size = new System.Drawing.Size(145, 20);
            this.cbAllowEndDiscount.TabIndex = 90;
            this.cbAllowEndDiscount.Text = "Tillad at give slutrabat?";
            this.cbAllowEndDiscount.CheckStateChanged += new System.EventHandler(this.cbAllowEndDiscount_CheckStateChanged);
            // 
            // tbMaxEndDiscountProcent
            // 
            this.tbMaxEndDiscountProcent.BackColor = System.Drawing.Color.White;
            this.tbMaxEndDiscountProcent.Location = new System.Drawing.Point(208, 43);
            this.tbMaxEndDiscountProcent.MaskInput = "{double:-8.2}";
            this.tbMaxEndDiscountProcent.MaxValue = 100D;
            this.tbMaxEndDiscountProcent.MinValue = 0D;
            this.tbMaxEndDiscountProcent.Name = "tbMaxEndDiscountProcent";
            this.tbMaxEndDiscountProcent.Nullable = true;
            this.tbMaxEndDiscountProcent.NullText = "0";
            this.tbMaxEndDiscountProcent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbMaxEndDiscountProcent.PromptChar = ' ';
            this.tbMaxEndDiscountProcent.ReadOnly = true;
            this.tbMaxEndDiscountProcent.Size = new System.Drawing.Size(100, 21);
            this.tbMaxEndDiscountProcent.TabIndex = 100;
            this.tbMaxEndDiscountProcent.UseAppStyling = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(208, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 13);
            this.label11.TabIndex = 626;
            this.label11.Text = "Max. slutrabat i %";
            // 
            // cbRunPosTestEnvironment
            // 
            this.cbRunPosTestEnvironment.Enabled = false;
            this.cbRunPosTestEnvironment.Location = new System.Drawing.Point(176, 73);
            this.cbRunPosTestEnvironment.Name = "cbRunPosTestEnvironment";
            this.cbRunPosTestEnvironment.Size = new System.Drawing.Size(193, 20);
            this.cbRunPosTestEnvironment.TabIndex = 20;
            this.cbRunPosTestEnvironment.Text = "Kør Landaro POS/Dallelix i test mode?";
            // 
            // cbItemPriceInclVat
            // 
            this.cbItemPriceInclVat.Enabled = false;
            this.cbItemPriceInclVat.Location = new System.Drawing.Point(642, 208);
            this.cbItemPriceInclVat.Name = "cbItemPriceInclVat";
            this.cbItemPriceInclVat.Size = new System.Drawing.Size(293, 20);
            this.cbItemPriceInclVat.TabIndex = 190;
            this.cbItemPriceInclVat.Text = "Er standard varepriser inkl. moms på varekartotek?";
            // 
            // cbAllowSalesPriceZero
            // 
            this.cbAllowSalesPriceZero.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbAllowSalesPriceZero.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbAllowSalesPriceZero.DisplayLayout.Appearance = appearance37;
            this.cbAllowSalesPriceZero.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbAllowSalesPriceZero.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.cbAllowSalesPriceZero.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbAllowSalesPriceZero.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.cbAllowSalesPriceZero.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbAllowSalesPriceZero.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            this.cbAllowSalesPriceZero.DisplayLayout.MaxColScrollRegions = 1;
            this.cbAllowSalesPriceZero.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbAllowSalesPriceZero.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbAllowSalesPriceZero.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.cbAllowSalesPriceZero.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbAllowSalesPriceZero.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            this.cbAllowSalesPriceZero.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbAllowSalesPriceZero.DisplayLayout.Override.CellAppearance = appearance44;
            this.cbAllowSalesPriceZero.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbAllowSalesPriceZero.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.cbAllowSalesPriceZero.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            appearance46.TextHAlignAsString = "Left";
            this.cbAllowSalesPriceZero.DisplayLayout.Override.HeaderAppearance = appearance46;
            this.cbAllowSalesPriceZero.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbAllowSalesPriceZero.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            this.cbAllowSalesPriceZero.DisplayLayout.Override.RowAppearance = appearance47;
            this.cbAllowSalesPriceZero.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbAllowSalesPriceZero.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
            this.cbAllowSalesPriceZero.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbAllowSalesPriceZero.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbAllowSalesPriceZero.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbAllowSalesPriceZero.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbAllowSalesPriceZero.Location = new System.Drawing.Point(776, 255);
            this.cbAllowSalesPriceZero.Name = "cbAllowSalesPriceZero";
            this.cbAllowSalesPriceZero.ReadOnly = true;
            this.cbAllowSalesPriceZero.Size = new System.Drawing.Size(132, 22);
            this.cbAllowSalesPriceZero.TabIndex = 200;
            this.cbAllowSalesPriceZero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbAllowSalesPriceZero_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(773, 239);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(143, 13);
            this.label7.TabIndex = 676;
            this.label7.Text = "0,00 i salgspris (F5-Søg vare)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(640, 260);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(130, 13);
            this.label9.TabIndex = 675;
            this.label9.Text = "Tillad 0,00 salgpris varenr.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(78, 204);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(291, 13);
            this.label6.TabIndex = 673;
            this.label6.Text = "Formatering af tekstlinjer skal tilpasses gennem rapportlayout";
            // 
            // pbBonText
            // 
            this.pbBonText.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbBonText.Image = resources.GetObject("pbBonText.Image");
            this.pbBonText.Location = new System.Drawing.Point(411, 132);
            this.pbBonText.Name = "pbBonText";
            this.pbBonText.Size = new System.Drawing.Size(188, 63);
            this.pbBonText.TabIndex = 672;
            // 
            // tbTextBon3
            // 
            this.tbTextBon3.BackColor = System.Drawing.Color.White;
            this.tbTextBon3.Location = new System.Drawing.Point(81, 180);
            this.tbTextBon3.MaxLength = 35;
            this.tbTextBon3.Name = "tbTextBon3";
            this.tbTextBon3.ReadOnly = true;
            this.tbTextBon3.Size = new System.Drawing.Size(324, 21);
            this.tbTextBon3.TabIndex = 50;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 184);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 671;
            this.label4.Text = "Tekstlinje 3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(235, 13);
            this.label3.TabIndex = 669;
            this.label3.Text = "Tekstlinjer nederst på bon (max. 35 tegn pr. linje)";
            // 
            // tbTextBon2
            // 
            this.tbTextBon2.BackColor = System.Drawing.Color.White;
            this.tbTextBon2.Location = new System.Drawing.Point(81, 153);
            this.tbTextBon2.MaxLength = 35;
            this.tbTextBon2.Name = "tbTextBon2";
            this.tbTextBon2.ReadOnly = true;
            this.tbTextBon2.Size = new System.Drawing.Size(324, 21);
            this.tbTextBon2.TabIndex = 40;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 157);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 668;
            this.label2.Text = "Tekstlinje 2";
            // 
            // buStiTilDkEXE
            // 
            appearance49.Image = resources.GetObject("appearance49.Image");
            appearance49.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance49.ImageBackground")));
            this.buStiTilDkEXE.Appearance = appearance49;
            this.buStiTilDkEXE.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.buStiTilDkEXE.Enabled = false;
            this.buStiTilDkEXE.Location = new System.Drawing.Point(374, 250);
            this.buStiTilDkEXE.Name = "buStiTilDkEXE";
            this.buStiTilDkEXE.Padding = new System.Drawing.Size(3, 0);
            this.buStiTilDkEXE.ShowOutline = false;
            this.buStiTilDkEXE.Size = new System.Drawing.Size(30, 27);
            this.buStiTilDkEXE.TabIndex = 80;
            this.buStiTilDkEXE.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buStiTilDkEXE.Click += new System.EventHandler(this.buStiTilDkEXE_Click);
            // 
            // tbDKEXEDirectory
            // 
            this.tbDKEXEDirectory.BackColor = System.Drawing.Color.White;
            this.tbDKEXEDirectory.Location = new System.Drawing.Point(81, 256);
            this.tbDKEXEDirectory.Name = "tbDKEXEDirectory";
            this.tbDKEXEDirectory.ReadOnly = true;
            this.tbDKEXEDirectory.Size = new System.Drawing.Size(287, 21);
            this.tbDKEXEDirectory.TabIndex = 70;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(17, 260);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 13);
            this.label15.TabIndex = 665;
            this.label15.Text = "DKEXE sti";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(639, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(178, 13);
            this.label1.TabIndex = 663;
            this.label1.Text = "Genvejs knapper på betalingsbillede";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(639, 182);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(131, 13);
            this.label17.TabIndex = 662;
            this.label17.Text = "Tekst knap 2 (max 4 tegn)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(639, 155);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(106, 13);
            this.label18.TabIndex = 661;
            this.label18.Text = "Betalingstype knap 2";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(639, 128);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(131, 13);
            this.label16.TabIndex = 660;
            this.label16.Text = "Tekst knap 1 (max 4 tegn)";
            // 
            // tbBetalTypeTextKnap2
            // 
            this.tbBetalTypeTextKnap2.BackColor = System.Drawing.Color.White;
            this.tbBetalTypeTextKnap2.Location = new System.Drawing.Point(776, 178);
            this.tbBetalTypeTextKnap2.MaxLength = 4;
            this.tbBetalTypeTextKnap2.Name = "tbBetalTypeTextKnap2";
            this.tbBetalTypeTextKnap2.ReadOnly = true;
            this.tbBetalTypeTextKnap2.Size = new System.Drawing.Size(104, 21);
            this.tbBetalTypeTextKnap2.TabIndex = 180;
            // 
            // cbBetalTypeKnap2
            // 
            this.cbBetalTypeKnap2.BackColor = System.Drawing.Color.White;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Ekstern";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Intern";
            this.cbBetalTypeKnap2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cbBetalTypeKnap2.LimitToList = true;
            this.cbBetalTypeKnap2.Location = new System.Drawing.Point(776, 151);
            this.cbBetalTypeKnap2.Name = "cbBetalTypeKnap2";
            this.cbBetalTypeKnap2.ReadOnly = true;
            this.cbBetalTypeKnap2.Size = new System.Drawing.Size(104, 21);
            this.cbBetalTypeKnap2.TabIndex = 170;
            // 
            // tbBetalTypeTextKnap1
            // 
            this.tbBetalTypeTextKnap1.BackColor = System.Drawing.Color.White;
            this.tbBetalTypeTextKnap1.Location = new System.Drawing.Point(776, 124);
            this.tbBetalTypeTextKnap1.MaxLength = 4;
            this.tbBetalTypeTextKnap1.Name = "tbBetalTypeTextKnap1";
            this.tbBetalTypeTextKnap1.ReadOnly = true;
            this.tbBetalTypeTextKnap1.Size = new System.Drawing.Size(104, 21);
            this.tbBetalTypeTextKnap1.TabIndex = 160;
            // 
            // pbPayType
            // 
            this.pbPayType.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbPayType.Image = resources.GetObject("pbPayType.Image");
            this.pbPayType.Location = new System.Drawing.Point(886, 94);
            this.pbPayType.Name = "pbPayType";
            this.pbPayType.Size = new System.Drawing.Size(104, 108);
            this.pbPayType.TabIndex = 656;
            // 
            // cbBetalTypeKnap1
            // 
            this.cbBetalTypeKnap1.BackColor = System.Drawing.Color.White;
            valueListItem3.DataValue = ((short)(0));
            valueListItem3.DisplayText = "Ekstern";
            valueListItem4.DataValue = ((short)(1));
            valueListItem4.DisplayText = "Intern";
            this.cbBetalTypeKnap1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.cbBetalTypeKnap1.LimitToList = true;
            this.cbBetalTypeKnap1.Location = new System.Drawing.Point(776, 97);
            this.cbBetalTypeKnap1.Name = "cbBetalTypeKnap1";
            this.cbBetalTypeKnap1.ReadOnly = true;
            this.cbBetalTypeKnap1.Size = new System.Drawing.Size(104, 21);
            this.cbBetalTypeKnap1.TabIndex = 150;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(639, 101);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(106, 13);
            this.label14.TabIndex = 650;
            this.label14.Text = "Betalingstype knap 1";
            // 
            // cbPosCardIntegration
            // 
            this.cbPosCardIntegration.Enabled = false;
            this.cbPosCardIntegration.Location = new System.Drawing.Point(81, 235);
            this.cbPosCardIntegration.Name = "cbPosCardIntegration";
            this.cbPosCardIntegration.Size = new System.Drawing.Size(208, 20);
            this.cbPosCardIntegration.TabIndex = 60;
            this.cbPosCardIntegration.Text = "Automatisk betalingskort integration";
            this.cbPosCardIntegration.CheckStateChanged += new System.EventHandler(this.cbCardAutoIntegration_CheckStateChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 13);
            this.label5.TabIndex = 586;
            this.label5.Text = "Id";
            // 
            // tbId
            // 
            this.tbId.BackColor = System.Drawing.Color.White;
            this.tbId.Location = new System.Drawing.Point(81, 72);
            this.tbId.Name = "tbId";
            this.tbId.ReadOnly = true;
            this.tbId.Size = new System.Drawing.Size(89, 21);
            this.tbId.TabIndex = 10;
            // 
            // tbTextBon1
            // 
            this.tbTextBon1.BackColor = System.Drawing.Color.White;
            this.tbTextBon1.Location = new System.Drawing.Point(81, 126);
            this.tbTextBon1.MaxLength = 35;
            this.tbTextBon1.Name = "tbTextBon1";
            this.tbTextBon1.ReadOnly = true;
            this.tbTextBon1.Size = new System.Drawing.Size(324, 21);
            this.tbTextBon1.TabIndex = 30;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 130);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 13);
            this.label8.TabIndex = 587;
            this.label8.Text = "Tekstlinje 1";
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
            // _AbbTypes_Toolbars_Dock_Area_Top
            // 
            this._AbbTypes_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._AbbTypes_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AbbTypes_Toolbars_Dock_Area_Top.Name = "_AbbTypes_Toolbars_Dock_Area_Top";
            this._AbbTypes_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1024, 55);
            this._AbbTypes_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Bottom
            // 
            this._AbbTypes_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 760);
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Name = "_AbbTypes_Toolbars_Dock_Area_Bottom";
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1024, 8);
            this._AbbTypes_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Left
            // 
            this._AbbTypes_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._AbbTypes_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._AbbTypes_Toolbars_Dock_Area_Left.Name = "_AbbTypes_Toolbars_Dock_Area_Left";
            this._AbbTypes_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 705);
            this._AbbTypes_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Right
            // 
            this._AbbTypes_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._AbbTypes_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1016, 55);
            this._AbbTypes_Toolbars_Dock_Area_Right.Name = "_AbbTypes_Toolbars_Dock_Area_Right";
            this._AbbTypes_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 705);
            this._AbbTypes_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // LandaroPosSettings_Fill_Panel
            // 
            // 
            // LandaroPosSettings_Fill_Panel.ClientArea
            // 
            this.LandaroPosSettings_Fill_Panel.ClientArea.Controls.Add(this.tcPosSettings);
            this.LandaroPosSettings_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LandaroPosSettings_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LandaroPosSettings_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.LandaroPosSettings_Fill_Panel.Name = "LandaroPosSettings_Fill_Panel";
            this.LandaroPosSettings_Fill_Panel.Size = new System.Drawing.Size(1008, 705);
            this.LandaroPosSettings_Fill_Panel.TabIndex = 8;
            // 
            // tcPosSettings
            // 
            this.tcPosSettings.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcPosSettings.Controls.Add(this.ultraTabPageControl2);
            this.tcPosSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPosSettings.Location = new System.Drawing.Point(0, 0);
            this.tcPosSettings.Margin = new System.Windows.Forms.Padding(4);
            this.tcPosSettings.Name = "tcPosSettings";
            this.tcPosSettings.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcPosSettings.Size = new System.Drawing.Size(1008, 705);
            this.tcPosSettings.TabIndex = 1000;
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "Dallelix opsætning";
            this.tcPosSettings.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.tcPosSettings.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1004, 679);
            // 
            // LandaroPosSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.LandaroPosSettings_Fill_Panel);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Top);
            this.Name = "LandaroPosSettings";
            this.Text = "LandaroPosSettings";
            this.Load += new System.EventHandler(this.LandaroPosSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LandaroPosSettings_KeyDown);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbPosSettings)).EndInit();
            this.gbPosSettings.ResumeLayout(false);
            this.gbPosSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbGiftCardsItemNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSalesPriceCheckOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxSalesPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbQuantityCheckOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantityMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPayOutItemNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPayInItemNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbRabatStyring)).EndInit();
            this.gbRabatStyring.ResumeLayout(false);
            this.gbRabatStyring.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAlarmWhenLineDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowEndDiscountWhen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowLineDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxLineDiscountProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowEndDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxEndDiscountProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunPosTestEnvironment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbItemPriceInclVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowSalesPriceZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextBon3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextBon2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDKEXEDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBetalTypeTextKnap2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetalTypeKnap2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBetalTypeTextKnap1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetalTypeKnap1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPosCardIntegration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextBon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.LandaroPosSettings_Fill_Panel.ClientArea.ResumeLayout(false);
            this.LandaroPosSettings_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcPosSettings)).EndInit();
            this.tcPosSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel LandaroPosSettings_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcPosSettings;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gbPosSettings;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbBetalTypeKnap1;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPosCardIntegration;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbId;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTextBon1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBetalTypeTextKnap2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbBetalTypeKnap2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBetalTypeTextKnap1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbPayType;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton buStiTilDkEXE;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDKEXEDirectory;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbBonText;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTextBon3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTextBon2;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbAllowSalesPriceZero;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRunPosTestEnvironment;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbItemPriceInclVat;
        private Infragistics.Win.Misc.UltraGroupBox gbRabatStyring;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAlarmWhenLineDiscount;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAllowEndDiscountWhen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAllowLineDiscount;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMaxLineDiscountProcent;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAllowEndDiscount;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMaxEndDiscountProcent;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lVersion;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbPayOutItemNo;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbPayInItemNo;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbQuantityCheckOut;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbQuantityMax;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSalesPriceCheckOut;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMaxSalesPrice;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbGiftCardsItemNo;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
    }
}
