namespace Landaro.Dallelix
{
    partial class NorroNixTypes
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridBetalType = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbBetalingsTyper = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbMergeType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.rbIsActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.rbIsRoundingType = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbIsRoundingTypeTo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbIsAutomaticCard = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.rbIsCountType = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.rbIsAutomaticCard = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbFinansModNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbFinansNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbFinansKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbFinansModKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.rbIsBetalingsKort = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.tbFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this._AbbTypes_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._AbbTypes_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.NorroNixTypes_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcKasser = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBetalType)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBetalingsTyper)).BeginInit();
            this.gbBetalingsTyper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbMergeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIsRoundingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIsRoundingTypeTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsAutomaticCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIsCountType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIsAutomaticCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansModNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansModKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIsBetalingsKort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.NorroNixTypes_Fill_Panel.ClientArea.SuspendLayout();
            this.NorroNixTypes_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcKasser)).BeginInit();
            this.tcKasser.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridBetalType);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(430, 386);
            // 
            // gridBetalType
            // 
            this.gridBetalType.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridBetalType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridBetalType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridBetalType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridBetalType.DisplayLayout.GroupByBox.Hidden = true;
            appearance1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance1.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.gridBetalType.DisplayLayout.GroupByBox.PromptAppearance = appearance1;
            this.gridBetalType.DisplayLayout.MaxColScrollRegions = 1;
            this.gridBetalType.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridBetalType.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridBetalType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridBetalType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridBetalType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridBetalType.DisplayLayout.Override.CellPadding = 0;
            this.gridBetalType.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridBetalType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridBetalType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridBetalType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridBetalType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridBetalType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridBetalType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBetalType.Location = new System.Drawing.Point(0, 0);
            this.gridBetalType.Name = "gridBetalType";
            this.gridBetalType.Size = new System.Drawing.Size(430, 386);
            this.gridBetalType.TabIndex = 1;
            this.gridBetalType.Text = "ultraGrid1";
            this.gridBetalType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridBetalType_InitializeLayout);
            this.gridBetalType.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridBetalType_DoubleClickRow);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gbBetalingsTyper);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(430, 386);
            // 
            // gbBetalingsTyper
            // 
            this.gbBetalingsTyper.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
            this.gbBetalingsTyper.Controls.Add(this.cbMergeType);
            this.gbBetalingsTyper.Controls.Add(this.label7);
            this.gbBetalingsTyper.Controls.Add(this.rbIsActive);
            this.gbBetalingsTyper.Controls.Add(this.rbIsRoundingType);
            this.gbBetalingsTyper.Controls.Add(this.tbIsRoundingTypeTo);
            this.gbBetalingsTyper.Controls.Add(this.label3);
            this.gbBetalingsTyper.Controls.Add(this.label1);
            this.gbBetalingsTyper.Controls.Add(this.cbIsAutomaticCard);
            this.gbBetalingsTyper.Controls.Add(this.rbIsCountType);
            this.gbBetalingsTyper.Controls.Add(this.rbIsAutomaticCard);
            this.gbBetalingsTyper.Controls.Add(this.cbFinansModNavn);
            this.gbBetalingsTyper.Controls.Add(this.cbFinansNavn);
            this.gbBetalingsTyper.Controls.Add(this.cbFinansKonto);
            this.gbBetalingsTyper.Controls.Add(this.cbFinansModKonto);
            this.gbBetalingsTyper.Controls.Add(this.rbIsBetalingsKort);
            this.gbBetalingsTyper.Controls.Add(this.label6);
            this.gbBetalingsTyper.Controls.Add(this.label4);
            this.gbBetalingsTyper.Controls.Add(this.label2);
            this.gbBetalingsTyper.Controls.Add(this.label5);
            this.gbBetalingsTyper.Controls.Add(this.tbId);
            this.gbBetalingsTyper.Controls.Add(this.tbText);
            this.gbBetalingsTyper.Controls.Add(this.label8);
            this.gbBetalingsTyper.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbBetalingsTyper.HeaderAppearance = appearance2;
            this.gbBetalingsTyper.Location = new System.Drawing.Point(0, 0);
            this.gbBetalingsTyper.Name = "gbBetalingsTyper";
            this.gbBetalingsTyper.Size = new System.Drawing.Size(430, 386);
            this.gbBetalingsTyper.TabIndex = 558;
            this.gbBetalingsTyper.Text = "Betalingstype";
            // 
            // cbMergeType
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.cbMergeType.Appearance = appearance3;
            this.cbMergeType.BackColor = System.Drawing.Color.White;
            this.cbMergeType.Location = new System.Drawing.Point(90, 181);
            this.cbMergeType.Name = "cbMergeType";
            this.cbMergeType.ReadOnly = true;
            this.cbMergeType.Size = new System.Drawing.Size(144, 21);
            this.cbMergeType.TabIndex = 633;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 185);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 632;
            this.label7.Text = "Sammenlæg";
            // 
            // rbIsActive
            // 
            this.rbIsActive.Enabled = false;
            this.rbIsActive.Location = new System.Drawing.Point(15, 77);
            this.rbIsActive.Name = "rbIsActive";
            this.rbIsActive.Size = new System.Drawing.Size(57, 20);
            this.rbIsActive.TabIndex = 630;
            this.rbIsActive.Text = "Aktiv";
            // 
            // rbIsRoundingType
            // 
            this.rbIsRoundingType.Enabled = false;
            this.rbIsRoundingType.Location = new System.Drawing.Point(90, 155);
            this.rbIsRoundingType.Name = "rbIsRoundingType";
            this.rbIsRoundingType.Size = new System.Drawing.Size(152, 20);
            this.rbIsRoundingType.TabIndex = 628;
            this.rbIsRoundingType.Text = "Afrundning af denne type";
            this.rbIsRoundingType.CheckedChanged += new System.EventHandler(this.rbIsRoundingType_CheckedChanged);
            // 
            // tbIsRoundingTypeTo
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.tbIsRoundingTypeTo.Appearance = appearance4;
            this.tbIsRoundingTypeTo.BackColor = System.Drawing.Color.White;
            this.tbIsRoundingTypeTo.Enabled = false;
            this.tbIsRoundingTypeTo.Location = new System.Drawing.Point(270, 154);
            this.tbIsRoundingTypeTo.MaskInput = "{double:-8.2}";
            this.tbIsRoundingTypeTo.MaxValue = 100D;
            this.tbIsRoundingTypeTo.MinValue = 0D;
            this.tbIsRoundingTypeTo.Name = "tbIsRoundingTypeTo";
            this.tbIsRoundingTypeTo.Nullable = true;
            this.tbIsRoundingTypeTo.NullText = "0";
            this.tbIsRoundingTypeTo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbIsRoundingTypeTo.PromptChar = ' ';
            this.tbIsRoundingTypeTo.ReadOnly = true;
            this.tbIsRoundingTypeTo.Size = new System.Drawing.Size(100, 21);
            this.tbIsRoundingTypeTo.TabIndex = 45;
            this.tbIsRoundingTypeTo.UseAppStyling = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(267, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 627;
            this.label3.Text = "Bestemmes fra type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(270, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 626;
            this.label1.Text = "Afrundning til";
            // 
            // cbIsAutomaticCard
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.cbIsAutomaticCard.Appearance = appearance5;
            this.cbIsAutomaticCard.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbIsAutomaticCard.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbIsAutomaticCard.DisplayLayout.Appearance = appearance6;
            this.cbIsAutomaticCard.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbIsAutomaticCard.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.cbIsAutomaticCard.DisplayLayout.GroupByBox.Appearance = appearance7;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbIsAutomaticCard.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
            this.cbIsAutomaticCard.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbIsAutomaticCard.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
            this.cbIsAutomaticCard.DisplayLayout.MaxColScrollRegions = 1;
            this.cbIsAutomaticCard.DisplayLayout.MaxRowScrollRegions = 1;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbIsAutomaticCard.DisplayLayout.Override.ActiveCellAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Highlight;
            appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbIsAutomaticCard.DisplayLayout.Override.ActiveRowAppearance = appearance11;
            this.cbIsAutomaticCard.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbIsAutomaticCard.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            this.cbIsAutomaticCard.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbIsAutomaticCard.DisplayLayout.Override.CellAppearance = appearance13;
            this.cbIsAutomaticCard.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbIsAutomaticCard.DisplayLayout.Override.CellPadding = 0;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.cbIsAutomaticCard.DisplayLayout.Override.GroupByRowAppearance = appearance14;
            appearance15.TextHAlignAsString = "Left";
            this.cbIsAutomaticCard.DisplayLayout.Override.HeaderAppearance = appearance15;
            this.cbIsAutomaticCard.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbIsAutomaticCard.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            this.cbIsAutomaticCard.DisplayLayout.Override.RowAppearance = appearance16;
            this.cbIsAutomaticCard.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbIsAutomaticCard.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            this.cbIsAutomaticCard.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbIsAutomaticCard.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbIsAutomaticCard.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbIsAutomaticCard.Enabled = false;
            this.cbIsAutomaticCard.Location = new System.Drawing.Point(270, 101);
            this.cbIsAutomaticCard.Name = "cbIsAutomaticCard";
            this.cbIsAutomaticCard.ReadOnly = true;
            this.cbIsAutomaticCard.Size = new System.Drawing.Size(100, 22);
            this.cbIsAutomaticCard.TabIndex = 25;
            this.cbIsAutomaticCard.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbIsAutomaticCard_InitializeLayout);
            // 
            // rbIsCountType
            // 
            this.rbIsCountType.Enabled = false;
            this.rbIsCountType.Location = new System.Drawing.Point(90, 129);
            this.rbIsCountType.Name = "rbIsCountType";
            this.rbIsCountType.Size = new System.Drawing.Size(152, 20);
            this.rbIsCountType.TabIndex = 30;
            this.rbIsCountType.Text = "Skal optælling foretages";
            // 
            // rbIsAutomaticCard
            // 
            this.rbIsAutomaticCard.Enabled = false;
            this.rbIsAutomaticCard.Location = new System.Drawing.Point(90, 103);
            this.rbIsAutomaticCard.Name = "rbIsAutomaticCard";
            this.rbIsAutomaticCard.Size = new System.Drawing.Size(174, 20);
            this.rbIsAutomaticCard.TabIndex = 20;
            this.rbIsAutomaticCard.Text = "Automatisk betalingskort type";
            this.rbIsAutomaticCard.CheckedChanged += new System.EventHandler(this.rbIsAutomaticCard_CheckedChanged);
            // 
            // cbFinansModNavn
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            this.cbFinansModNavn.Appearance = appearance18;
            this.cbFinansModNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbFinansModNavn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFinansModNavn.DisplayLayout.Appearance = appearance19;
            this.cbFinansModNavn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFinansModNavn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance20.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansModNavn.DisplayLayout.GroupByBox.Appearance = appearance20;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansModNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance21;
            this.cbFinansModNavn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance22.BackColor2 = System.Drawing.SystemColors.Control;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansModNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance22;
            this.cbFinansModNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFinansModNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFinansModNavn.DisplayLayout.Override.ActiveCellAppearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Highlight;
            appearance24.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFinansModNavn.DisplayLayout.Override.ActiveRowAppearance = appearance24;
            this.cbFinansModNavn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFinansModNavn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            this.cbFinansModNavn.DisplayLayout.Override.CardAreaAppearance = appearance25;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            appearance26.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFinansModNavn.DisplayLayout.Override.CellAppearance = appearance26;
            this.cbFinansModNavn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbFinansModNavn.DisplayLayout.Override.CellPadding = 0;
            appearance27.BackColor = System.Drawing.SystemColors.Control;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansModNavn.DisplayLayout.Override.GroupByRowAppearance = appearance27;
            appearance28.TextHAlignAsString = "Left";
            this.cbFinansModNavn.DisplayLayout.Override.HeaderAppearance = appearance28;
            this.cbFinansModNavn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFinansModNavn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            this.cbFinansModNavn.DisplayLayout.Override.RowAppearance = appearance29;
            this.cbFinansModNavn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFinansModNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance30;
            this.cbFinansModNavn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFinansModNavn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFinansModNavn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFinansModNavn.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbFinansModNavn.Location = new System.Drawing.Point(196, 268);
            this.cbFinansModNavn.Name = "cbFinansModNavn";
            this.cbFinansModNavn.ReadOnly = true;
            this.cbFinansModNavn.Size = new System.Drawing.Size(204, 22);
            this.cbFinansModNavn.TabIndex = 65;
            ultraToolTipInfo1.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo1.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.cbFinansModNavn, ultraToolTipInfo1);
            this.cbFinansModNavn.Visible = false;
            this.cbFinansModNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            // 
            // cbFinansNavn
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            this.cbFinansNavn.Appearance = appearance31;
            this.cbFinansNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbFinansNavn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFinansNavn.DisplayLayout.Appearance = appearance32;
            this.cbFinansNavn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFinansNavn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansNavn.DisplayLayout.GroupByBox.Appearance = appearance33;
            appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance34;
            this.cbFinansNavn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance35.BackColor2 = System.Drawing.SystemColors.Control;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance35;
            this.cbFinansNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFinansNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFinansNavn.DisplayLayout.Override.ActiveCellAppearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Highlight;
            appearance37.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFinansNavn.DisplayLayout.Override.ActiveRowAppearance = appearance37;
            this.cbFinansNavn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFinansNavn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            this.cbFinansNavn.DisplayLayout.Override.CardAreaAppearance = appearance38;
            appearance39.BorderColor = System.Drawing.Color.Silver;
            appearance39.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFinansNavn.DisplayLayout.Override.CellAppearance = appearance39;
            this.cbFinansNavn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbFinansNavn.DisplayLayout.Override.CellPadding = 0;
            appearance40.BackColor = System.Drawing.SystemColors.Control;
            appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance40.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansNavn.DisplayLayout.Override.GroupByRowAppearance = appearance40;
            appearance41.TextHAlignAsString = "Left";
            this.cbFinansNavn.DisplayLayout.Override.HeaderAppearance = appearance41;
            this.cbFinansNavn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFinansNavn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            this.cbFinansNavn.DisplayLayout.Override.RowAppearance = appearance42;
            this.cbFinansNavn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFinansNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance43;
            this.cbFinansNavn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFinansNavn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFinansNavn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFinansNavn.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbFinansNavn.Location = new System.Drawing.Point(196, 240);
            this.cbFinansNavn.Name = "cbFinansNavn";
            this.cbFinansNavn.ReadOnly = true;
            this.cbFinansNavn.Size = new System.Drawing.Size(204, 22);
            this.cbFinansNavn.TabIndex = 55;
            ultraToolTipInfo2.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo2.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.cbFinansNavn, ultraToolTipInfo2);
            this.cbFinansNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            // 
            // cbFinansKonto
            // 
            appearance44.BackColor = System.Drawing.Color.White;
            this.cbFinansKonto.Appearance = appearance44;
            this.cbFinansKonto.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbFinansKonto.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFinansKonto.DisplayLayout.Appearance = appearance45;
            this.cbFinansKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFinansKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance46.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansKonto.DisplayLayout.GroupByBox.Appearance = appearance46;
            appearance47.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance47;
            this.cbFinansKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance48.BackColor2 = System.Drawing.SystemColors.Control;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance48;
            this.cbFinansKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFinansKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFinansKonto.DisplayLayout.Override.ActiveCellAppearance = appearance49;
            appearance50.BackColor = System.Drawing.SystemColors.Highlight;
            appearance50.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFinansKonto.DisplayLayout.Override.ActiveRowAppearance = appearance50;
            this.cbFinansKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFinansKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            this.cbFinansKonto.DisplayLayout.Override.CardAreaAppearance = appearance51;
            appearance52.BorderColor = System.Drawing.Color.Silver;
            appearance52.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFinansKonto.DisplayLayout.Override.CellAppearance = appearance52;
            this.cbFinansKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbFinansKonto.DisplayLayout.Override.CellPadding = 0;
            appearance53.BackColor = System.Drawing.SystemColors.Control;
            appearance53.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance53.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance53.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansKonto.DisplayLayout.Override.GroupByRowAppearance = appearance53;
            appearance54.TextHAlignAsString = "Left";
            this.cbFinansKonto.DisplayLayout.Override.HeaderAppearance = appearance54;
            this.cbFinansKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFinansKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.BorderColor = System.Drawing.Color.Silver;
            this.cbFinansKonto.DisplayLayout.Override.RowAppearance = appearance55;
            this.cbFinansKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance56.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFinansKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance56;
            this.cbFinansKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFinansKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFinansKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFinansKonto.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbFinansKonto.Location = new System.Drawing.Point(90, 240);
            this.cbFinansKonto.Name = "cbFinansKonto";
            this.cbFinansKonto.ReadOnly = true;
            this.cbFinansKonto.Size = new System.Drawing.Size(100, 22);
            this.cbFinansKonto.TabIndex = 50;
            ultraToolTipInfo3.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo3.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.cbFinansKonto, ultraToolTipInfo3);
            this.cbFinansKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            // 
            // cbFinansModKonto
            // 
            appearance57.BackColor = System.Drawing.Color.White;
            this.cbFinansModKonto.Appearance = appearance57;
            this.cbFinansModKonto.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbFinansModKonto.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFinansModKonto.DisplayLayout.Appearance = appearance58;
            this.cbFinansModKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFinansModKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance59.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance59.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance59.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance59.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansModKonto.DisplayLayout.GroupByBox.Appearance = appearance59;
            appearance60.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansModKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance60;
            this.cbFinansModKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance61.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance61.BackColor2 = System.Drawing.SystemColors.Control;
            appearance61.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance61.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansModKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance61;
            this.cbFinansModKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFinansModKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance62.BackColor = System.Drawing.SystemColors.Window;
            appearance62.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFinansModKonto.DisplayLayout.Override.ActiveCellAppearance = appearance62;
            appearance63.BackColor = System.Drawing.SystemColors.Highlight;
            appearance63.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFinansModKonto.DisplayLayout.Override.ActiveRowAppearance = appearance63;
            this.cbFinansModKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFinansModKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance64.BackColor = System.Drawing.SystemColors.Window;
            this.cbFinansModKonto.DisplayLayout.Override.CardAreaAppearance = appearance64;
            appearance65.BorderColor = System.Drawing.Color.Silver;
            appearance65.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFinansModKonto.DisplayLayout.Override.CellAppearance = appearance65;
            this.cbFinansModKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbFinansModKonto.DisplayLayout.Override.CellPadding = 0;
            appearance66.BackColor = System.Drawing.SystemColors.Control;
            appearance66.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance66.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance66.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance66.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansModKonto.DisplayLayout.Override.GroupByRowAppearance = appearance66;
            appearance67.TextHAlignAsString = "Left";
            this.cbFinansModKonto.DisplayLayout.Override.HeaderAppearance = appearance67;
            this.cbFinansModKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFinansModKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance68.BackColor = System.Drawing.SystemColors.Window;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            this.cbFinansModKonto.DisplayLayout.Override.RowAppearance = appearance68;
            this.cbFinansModKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance69.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFinansModKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance69;
            this.cbFinansModKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFinansModKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFinansModKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFinansModKonto.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbFinansModKonto.Location = new System.Drawing.Point(90, 268);
            this.cbFinansModKonto.Name = "cbFinansModKonto";
            this.cbFinansModKonto.ReadOnly = true;
            this.cbFinansModKonto.Size = new System.Drawing.Size(100, 22);
            this.cbFinansModKonto.TabIndex = 60;
            ultraToolTipInfo4.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo4.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.cbFinansModKonto, ultraToolTipInfo4);
            this.cbFinansModKonto.Visible = false;
            this.cbFinansModKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            // 
            // rbIsBetalingsKort
            // 
            this.rbIsBetalingsKort.Enabled = false;
            this.rbIsBetalingsKort.Location = new System.Drawing.Point(90, 77);
            this.rbIsBetalingsKort.Name = "rbIsBetalingsKort";
            this.rbIsBetalingsKort.Size = new System.Drawing.Size(152, 20);
            this.rbIsBetalingsKort.TabIndex = 10;
            this.rbIsBetalingsKort.Text = "Betalingskort";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 220);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(230, 13);
            this.label6.TabIndex = 620;
            this.label6.Text = "Finans/bogførings opsætning ( F5 - Søg konto )";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 273);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 618;
            this.label4.Text = "Modkonto Nr.";
            this.label4.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 245);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 615;
            this.label2.Text = "Konto Nr.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 13);
            this.label5.TabIndex = 586;
            this.label5.Text = "Id";
            // 
            // tbId
            // 
            appearance70.BackColor = System.Drawing.Color.White;
            appearance70.BackColorDisabled = System.Drawing.Color.White;
            appearance70.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance70.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance70.TextHAlignAsString = "Right";
            this.tbId.Appearance = appearance70;
            this.tbId.BackColor = System.Drawing.Color.White;
            this.tbId.Location = new System.Drawing.Point(90, 23);
            this.tbId.Name = "tbId";
            this.tbId.ReadOnly = true;
            this.tbId.Size = new System.Drawing.Size(61, 21);
            this.tbId.TabIndex = 500;
            // 
            // tbText
            // 
            appearance71.BackColor = System.Drawing.Color.White;
            appearance71.BackColorDisabled = System.Drawing.Color.White;
            appearance71.ForeColor = System.Drawing.Color.Black;
            appearance71.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbText.Appearance = appearance71;
            this.tbText.BackColor = System.Drawing.Color.White;
            this.tbText.Location = new System.Drawing.Point(90, 50);
            this.tbText.MaxLength = 50;
            this.tbText.Name = "tbText";
            this.tbText.ReadOnly = true;
            this.tbText.Size = new System.Drawing.Size(217, 21);
            this.tbText.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 13);
            this.label8.TabIndex = 587;
            this.label8.Text = "Type";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.richTextBox1);
            this.ultraTabPageControl3.Controls.Add(this.ultraButton3);
            this.ultraTabPageControl3.Controls.Add(this.tbFromDate);
            this.ultraTabPageControl3.Controls.Add(this.ultraButton2);
            this.ultraTabPageControl3.Controls.Add(this.ultraTextEditor1);
            this.ultraTabPageControl3.Controls.Add(this.ultraGrid1);
            this.ultraTabPageControl3.Controls.Add(this.ultraButton1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(430, 386);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(17, 94);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(386, 174);
            this.richTextBox1.TabIndex = 641;
            this.richTextBox1.Text = "";
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(116, 49);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(75, 23);
            this.ultraButton3.TabIndex = 640;
            this.ultraButton3.Text = "Læs";
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // tbFromDate
            // 
            appearance72.BackColor = System.Drawing.Color.White;
            this.tbFromDate.Appearance = appearance72;
            this.tbFromDate.BackColor = System.Drawing.Color.White;
            this.tbFromDate.DateTime = new System.DateTime(2013, 11, 2, 0, 0, 0, 0);
            this.tbFromDate.Location = new System.Drawing.Point(21, 21);
            this.tbFromDate.Name = "tbFromDate";
            this.tbFromDate.Size = new System.Drawing.Size(89, 21);
            this.tbFromDate.TabIndex = 639;
            this.tbFromDate.Value = new System.DateTime(2013, 11, 2, 0, 0, 0, 0);
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(116, 20);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(75, 23);
            this.ultraButton2.TabIndex = 638;
            this.ultraButton2.Text = "Køb";
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // ultraTextEditor1
            // 
            appearance73.BackColor = System.Drawing.Color.White;
            appearance73.BackColorDisabled = System.Drawing.Color.White;
            appearance73.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance73.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance73.TextHAlignAsString = "Right";
            this.ultraTextEditor1.Appearance = appearance73;
            this.ultraTextEditor1.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor1.Location = new System.Drawing.Point(335, 61);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.Size = new System.Drawing.Size(89, 21);
            this.ultraTextEditor1.TabIndex = 637;
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.GroupByBox.Hidden = true;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid1.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.Location = new System.Drawing.Point(17, 274);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(386, 88);
            this.ultraGrid1.TabIndex = 636;
            this.ultraGrid1.Text = "ultraGrid1";
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(338, 33);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(75, 23);
            this.ultraButton1.TabIndex = 635;
            this.ultraButton1.Text = "Kør func";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // _AbbTypes_Toolbars_Dock_Area_Top
            // 
            this._AbbTypes_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._AbbTypes_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AbbTypes_Toolbars_Dock_Area_Top.Name = "_AbbTypes_Toolbars_Dock_Area_Top";
            this._AbbTypes_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(450, 55);
            this._AbbTypes_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _AbbTypes_Toolbars_Dock_Area_Bottom
            // 
            this._AbbTypes_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 467);
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Name = "_AbbTypes_Toolbars_Dock_Area_Bottom";
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(450, 8);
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
            this._AbbTypes_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 412);
            this._AbbTypes_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Right
            // 
            this._AbbTypes_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._AbbTypes_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(442, 55);
            this._AbbTypes_Toolbars_Dock_Area_Right.Name = "_AbbTypes_Toolbars_Dock_Area_Right";
            this._AbbTypes_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 412);
            this._AbbTypes_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // NorroNixTypes_Fill_Panel
            // 
            this.NorroNixTypes_Fill_Panel.ClientArea.Controls.Add(this.tcKasser);
            this.NorroNixTypes_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.NorroNixTypes_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NorroNixTypes_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.NorroNixTypes_Fill_Panel.Name = "NorroNixTypes_Fill_Panel";
            this.NorroNixTypes_Fill_Panel.Size = new System.Drawing.Size(434, 412);
            this.NorroNixTypes_Fill_Panel.TabIndex = 8;
            // 
            // tcKasser
            // 
            this.tcKasser.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcKasser.Controls.Add(this.ultraTabPageControl1);
            this.tcKasser.Controls.Add(this.ultraTabPageControl2);
            this.tcKasser.Controls.Add(this.ultraTabPageControl3);
            this.tcKasser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcKasser.Location = new System.Drawing.Point(0, 0);
            this.tcKasser.Margin = new System.Windows.Forms.Padding(4);
            this.tcKasser.Name = "tcKasser";
            this.tcKasser.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcKasser.Size = new System.Drawing.Size(434, 412);
            this.tcKasser.TabIndex = 17;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "DKExeTest";
            this.tcKasser.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(430, 386);
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // NorroNixTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 475);
            this.Controls.Add(this.NorroNixTypes_Fill_Panel);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Top);
            this.Name = "NorroNixTypes";
            this.Text = "Dallelix betalingstyper";
            this.Load += new System.EventHandler(this.NorroNixTypes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NorroNixTypes_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBetalType)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbBetalingsTyper)).EndInit();
            this.gbBetalingsTyper.ResumeLayout(false);
            this.gbBetalingsTyper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbMergeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIsRoundingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIsRoundingTypeTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsAutomaticCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIsCountType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIsAutomaticCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansModNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansModKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIsBetalingsKort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.NorroNixTypes_Fill_Panel.ClientArea.ResumeLayout(false);
            this.NorroNixTypes_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcKasser)).EndInit();
            this.tcKasser.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel NorroNixTypes_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcKasser;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gbBetalingsTyper;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbId;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbText;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor rbIsBetalingsKort;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbFinansModNavn;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbFinansNavn;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbFinansKonto;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbFinansModKonto;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbIsAutomaticCard;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor rbIsCountType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor rbIsAutomaticCard;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbIsRoundingTypeTo;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridBetalType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor rbIsRoundingType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor rbIsActive;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbFromDate;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbMergeType;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;
    }
}
