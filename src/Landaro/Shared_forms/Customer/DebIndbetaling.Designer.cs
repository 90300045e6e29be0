namespace Landaro.Shared_forms.Customer
{
    partial class DebIndbetaling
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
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
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridIndbetaling = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbDebBetaling = new Infragistics.Win.Misc.UltraGroupBox();
            this.tb_bank_switft = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.tb_bank_iban = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_bank_account = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_bank_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbCreditorNoOCR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbKontoNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbDanOCRLinje = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.cbIndbetalArt = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbDebIndbKladdeId = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label7 = new System.Windows.Forms.Label();
            this.cbDebIndbFinansKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label6 = new System.Windows.Forms.Label();
            this.tbDebIndbMax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbDebIndbFakNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.tbDebIndbDebNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbDebIndbBogfoerText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbDebIndblText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbDebIndbMaade = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DebIndbetaling_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcIndbetaling = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._DebIndbetaling_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._DebIndbetaling_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DebIndbetaling_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DebIndbetaling_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridIndbetaling)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDebBetaling)).BeginInit();
            this.gbDebBetaling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_bank_switft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_bank_iban)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_bank_account)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_bank_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreditorNoOCR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKontoNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDanOCRLinje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndbetalArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDebIndbKladdeId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDebIndbFinansKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebIndbMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebIndbFakNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebIndbDebNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebIndbBogfoerText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebIndblText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebIndbMaade)).BeginInit();
            this.DebIndbetaling_Fill_Panel.ClientArea.SuspendLayout();
            this.DebIndbetaling_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcIndbetaling)).BeginInit();
            this.tcIndbetaling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gridIndbetaling);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(914, 491);
            // 
            // gridIndbetaling
            // 
            this.gridIndbetaling.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridIndbetaling.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridIndbetaling.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridIndbetaling.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridIndbetaling.DisplayLayout.GroupByBox.Hidden = true;
            this.gridIndbetaling.DisplayLayout.MaxColScrollRegions = 1;
            this.gridIndbetaling.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridIndbetaling.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridIndbetaling.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridIndbetaling.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridIndbetaling.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridIndbetaling.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridIndbetaling.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridIndbetaling.DisplayLayout.Override.CellPadding = 0;
            this.gridIndbetaling.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridIndbetaling.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridIndbetaling.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridIndbetaling.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            appearance1.TextHAlignAsString = "Left";
            this.gridIndbetaling.DisplayLayout.Override.HeaderAppearance = appearance1;
            this.gridIndbetaling.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridIndbetaling.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridIndbetaling.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridIndbetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridIndbetaling.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridIndbetaling.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridIndbetaling.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridIndbetaling.DisplayLayout.UseFixedHeaders = true;
            this.gridIndbetaling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridIndbetaling.Location = new System.Drawing.Point(0, 0);
            this.gridIndbetaling.Name = "gridIndbetaling";
            this.gridIndbetaling.Size = new System.Drawing.Size(914, 491);
            this.gridIndbetaling.TabIndex = 6;
            this.gridIndbetaling.Text = "ultraGrid1";
            this.gridIndbetaling.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridIndbetaling_InitializeLayout);
            this.gridIndbetaling.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridIndbetaling_DoubleClickRow);
            this.gridIndbetaling.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridIndbetaling_KeyDown);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gbDebBetaling);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(914, 491);
            // 
            // gbDebBetaling
            // 
            this.gbDebBetaling.Controls.Add(this.tb_bank_switft);
            this.gbDebBetaling.Controls.Add(this.label19);
            this.gbDebBetaling.Controls.Add(this.tb_bank_iban);
            this.gbDebBetaling.Controls.Add(this.tb_bank_account);
            this.gbDebBetaling.Controls.Add(this.tb_bank_name);
            this.gbDebBetaling.Controls.Add(this.label13);
            this.gbDebBetaling.Controls.Add(this.label12);
            this.gbDebBetaling.Controls.Add(this.label11);
            this.gbDebBetaling.Controls.Add(this.label9);
            this.gbDebBetaling.Controls.Add(this.tbCreditorNoOCR);
            this.gbDebBetaling.Controls.Add(this.cbKontoNavn);
            this.gbDebBetaling.Controls.Add(this.cbDanOCRLinje);
            this.gbDebBetaling.Controls.Add(this.label8);
            this.gbDebBetaling.Controls.Add(this.cbIndbetalArt);
            this.gbDebBetaling.Controls.Add(this.cbDebIndbKladdeId);
            this.gbDebBetaling.Controls.Add(this.label7);
            this.gbDebBetaling.Controls.Add(this.cbDebIndbFinansKonto);
            this.gbDebBetaling.Controls.Add(this.label6);
            this.gbDebBetaling.Controls.Add(this.tbDebIndbMax);
            this.gbDebBetaling.Controls.Add(this.label5);
            this.gbDebBetaling.Controls.Add(this.label4);
            this.gbDebBetaling.Controls.Add(this.tbDebIndbFakNr);
            this.gbDebBetaling.Controls.Add(this.label3);
            this.gbDebBetaling.Controls.Add(this.tbDebIndbDebNr);
            this.gbDebBetaling.Controls.Add(this.tbDebIndbBogfoerText);
            this.gbDebBetaling.Controls.Add(this.tbDebIndblText);
            this.gbDebBetaling.Controls.Add(this.tbDebIndbMaade);
            this.gbDebBetaling.Controls.Add(this.label1);
            this.gbDebBetaling.Controls.Add(this.label15);
            this.gbDebBetaling.Controls.Add(this.label2);
            this.gbDebBetaling.Location = new System.Drawing.Point(0, 0);
            this.gbDebBetaling.Name = "gbDebBetaling";
            this.gbDebBetaling.Size = new System.Drawing.Size(746, 267);
            this.gbDebBetaling.TabIndex = 558;
            this.gbDebBetaling.Text = "Indbetalings måde";
            // 
            // tb_bank_switft
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            appearance2.TextHAlignAsString = "Left";
            this.tb_bank_switft.Appearance = appearance2;
            this.tb_bank_switft.BackColor = System.Drawing.Color.White;
            this.tb_bank_switft.Location = new System.Drawing.Point(495, 108);
            this.tb_bank_switft.MaxLength = 50;
            this.tb_bank_switft.Name = "tb_bank_switft";
            this.tb_bank_switft.ReadOnly = true;
            this.tb_bank_switft.Size = new System.Drawing.Size(230, 21);
            this.tb_bank_switft.TabIndex = 65;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(427, 109);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 13);
            this.label19.TabIndex = 636;
            this.label19.Text = "SWITFT";
            // 
            // tb_bank_iban
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.Black;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            appearance3.TextHAlignAsString = "Left";
            this.tb_bank_iban.Appearance = appearance3;
            this.tb_bank_iban.BackColor = System.Drawing.Color.White;
            this.tb_bank_iban.Location = new System.Drawing.Point(495, 81);
            this.tb_bank_iban.MaxLength = 50;
            this.tb_bank_iban.Name = "tb_bank_iban";
            this.tb_bank_iban.ReadOnly = true;
            this.tb_bank_iban.Size = new System.Drawing.Size(230, 21);
            this.tb_bank_iban.TabIndex = 64;
            // 
            // tb_bank_account
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColor2 = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.Black;
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            appearance4.TextHAlignAsString = "Left";
            this.tb_bank_account.Appearance = appearance4;
            this.tb_bank_account.BackColor = System.Drawing.Color.White;
            this.tb_bank_account.Location = new System.Drawing.Point(495, 54);
            this.tb_bank_account.MaxLength = 50;
            this.tb_bank_account.Name = "tb_bank_account";
            this.tb_bank_account.ReadOnly = true;
            this.tb_bank_account.Size = new System.Drawing.Size(230, 21);
            this.tb_bank_account.TabIndex = 63;
            // 
            // tb_bank_name
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColor2 = System.Drawing.Color.White;
            appearance5.ForeColor = System.Drawing.Color.Black;
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            appearance5.TextHAlignAsString = "Left";
            this.tb_bank_name.Appearance = appearance5;
            this.tb_bank_name.BackColor = System.Drawing.Color.White;
            this.tb_bank_name.Location = new System.Drawing.Point(495, 27);
            this.tb_bank_name.MaxLength = 50;
            this.tb_bank_name.Name = "tb_bank_name";
            this.tb_bank_name.ReadOnly = true;
            this.tb_bank_name.Size = new System.Drawing.Size(230, 21);
            this.tb_bank_name.TabIndex = 62;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(427, 82);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 13);
            this.label13.TabIndex = 631;
            this.label13.Text = "IBAN";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(427, 55);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(62, 13);
            this.label12.TabIndex = 630;
            this.label12.Text = "Bank konto";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(427, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 629;
            this.label11.Text = "Bank";
            // 
            // label9
            // 
            this.label9.AccessibleDescription = " ";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(415, 184);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(87, 13);
            this.label9.TabIndex = 78;
            this.label9.Text = "Kreditornr. (OCR)";
            // 
            // tbCreditorNoOCR
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.tbCreditorNoOCR.Appearance = appearance6;
            this.tbCreditorNoOCR.BackColor = System.Drawing.Color.White;
            this.tbCreditorNoOCR.Location = new System.Drawing.Point(418, 203);
            this.tbCreditorNoOCR.Name = "tbCreditorNoOCR";
            this.tbCreditorNoOCR.ReadOnly = true;
            this.tbCreditorNoOCR.Size = new System.Drawing.Size(99, 21);
            this.tbCreditorNoOCR.TabIndex = 120;
            // 
            // cbKontoNavn
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.cbKontoNavn.Appearance = appearance7;
            this.cbKontoNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbKontoNavn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbKontoNavn.DisplayLayout.Appearance = appearance8;
            this.cbKontoNavn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbKontoNavn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cbKontoNavn.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbKontoNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.cbKontoNavn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbKontoNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.cbKontoNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.cbKontoNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbKontoNavn.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Highlight;
            appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbKontoNavn.DisplayLayout.Override.ActiveRowAppearance = appearance13;
            this.cbKontoNavn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbKontoNavn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.cbKontoNavn.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbKontoNavn.DisplayLayout.Override.CellAppearance = appearance15;
            this.cbKontoNavn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbKontoNavn.DisplayLayout.Override.CellPadding = 0;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.cbKontoNavn.DisplayLayout.Override.GroupByRowAppearance = appearance16;
            appearance17.TextHAlignAsString = "Left";
            this.cbKontoNavn.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.cbKontoNavn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbKontoNavn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this.cbKontoNavn.DisplayLayout.Override.RowAppearance = appearance18;
            this.cbKontoNavn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbKontoNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
            this.cbKontoNavn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbKontoNavn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbKontoNavn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbKontoNavn.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbKontoNavn.Location = new System.Drawing.Point(218, 79);
            this.cbKontoNavn.Name = "cbKontoNavn";
            this.cbKontoNavn.ReadOnly = true;
            this.cbKontoNavn.Size = new System.Drawing.Size(194, 22);
            this.cbKontoNavn.TabIndex = 40;
            ultraToolTipInfo1.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo1.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.cbKontoNavn, ultraToolTipInfo1);
            this.cbKontoNavn.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cbKontoNavn_RowSelected);
            this.cbKontoNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            // 
            // cbDanOCRLinje
            // 
            appearance20.TextVAlignAsString = "Bottom";
            this.cbDanOCRLinje.Appearance = appearance20;
            this.cbDanOCRLinje.AutoSize = true;
            this.cbDanOCRLinje.Enabled = false;
            this.cbDanOCRLinje.Location = new System.Drawing.Point(20, 196);
            this.cbDanOCRLinje.Name = "cbDanOCRLinje";
            this.cbDanOCRLinje.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbDanOCRLinje.Size = new System.Drawing.Size(70, 17);
            this.cbDanOCRLinje.TabIndex = 70;
            this.cbDanOCRLinje.Text = "OCR linje";
            this.cbDanOCRLinje.CheckStateChanged += new System.EventHandler(this.cbDanOCRLinje_CheckStateChanged);
            // 
            // label8
            // 
            this.label8.AccessibleDescription = " ";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(109, 184);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 13);
            this.label8.TabIndex = 53;
            this.label8.Text = "Indbetalings art";
            // 
            // cbIndbetalArt
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            this.cbIndbetalArt.Appearance = appearance21;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbIndbetalArt.DisplayLayout.Appearance = appearance22;
            this.cbIndbetalArt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbIndbetalArt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.Appearance = appearance23;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance24;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance25.BackColor2 = System.Drawing.SystemColors.Control;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.PromptAppearance = appearance25;
            this.cbIndbetalArt.DisplayLayout.MaxColScrollRegions = 1;
            this.cbIndbetalArt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbIndbetalArt.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbIndbetalArt.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            this.cbIndbetalArt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbIndbetalArt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            this.cbIndbetalArt.DisplayLayout.Override.CardAreaAppearance = appearance28;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbIndbetalArt.DisplayLayout.Override.CellAppearance = appearance29;
            this.cbIndbetalArt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbIndbetalArt.DisplayLayout.Override.CellPadding = 0;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.cbIndbetalArt.DisplayLayout.Override.GroupByRowAppearance = appearance30;
            appearance31.TextHAlignAsString = "Left";
            this.cbIndbetalArt.DisplayLayout.Override.HeaderAppearance = appearance31;
            this.cbIndbetalArt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbIndbetalArt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            this.cbIndbetalArt.DisplayLayout.Override.RowAppearance = appearance32;
            this.cbIndbetalArt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbIndbetalArt.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            this.cbIndbetalArt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbIndbetalArt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbIndbetalArt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbIndbetalArt.Location = new System.Drawing.Point(111, 202);
            this.cbIndbetalArt.Name = "cbIndbetalArt";
            this.cbIndbetalArt.ReadOnly = true;
            this.cbIndbetalArt.Size = new System.Drawing.Size(87, 22);
            this.cbIndbetalArt.TabIndex = 80;
            this.cbIndbetalArt.AfterCloseUp += new System.EventHandler(this.cbIndbetalArt_AfterCloseUp);
            // 
            // cbDebIndbKladdeId
            // 
            appearance34.BackColor = System.Drawing.Color.White;
            this.cbDebIndbKladdeId.Appearance = appearance34;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDebIndbKladdeId.DisplayLayout.Appearance = appearance35;
            this.cbDebIndbKladdeId.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDebIndbKladdeId.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDebIndbKladdeId.DisplayLayout.GroupByBox.Appearance = appearance36;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDebIndbKladdeId.DisplayLayout.GroupByBox.BandLabelAppearance = appearance37;
            this.cbDebIndbKladdeId.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance38.BackColor2 = System.Drawing.SystemColors.Control;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDebIndbKladdeId.DisplayLayout.GroupByBox.PromptAppearance = appearance38;
            this.cbDebIndbKladdeId.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDebIndbKladdeId.DisplayLayout.MaxRowScrollRegions = 1;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDebIndbKladdeId.DisplayLayout.Override.ActiveCellAppearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Highlight;
            appearance40.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDebIndbKladdeId.DisplayLayout.Override.ActiveRowAppearance = appearance40;
            this.cbDebIndbKladdeId.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbDebIndbKladdeId.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            this.cbDebIndbKladdeId.DisplayLayout.Override.CardAreaAppearance = appearance41;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            appearance42.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDebIndbKladdeId.DisplayLayout.Override.CellAppearance = appearance42;
            this.cbDebIndbKladdeId.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDebIndbKladdeId.DisplayLayout.Override.CellPadding = 0;
            appearance43.BackColor = System.Drawing.SystemColors.Control;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDebIndbKladdeId.DisplayLayout.Override.GroupByRowAppearance = appearance43;
            appearance44.TextHAlignAsString = "Left";
            this.cbDebIndbKladdeId.DisplayLayout.Override.HeaderAppearance = appearance44;
            this.cbDebIndbKladdeId.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDebIndbKladdeId.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            this.cbDebIndbKladdeId.DisplayLayout.Override.RowAppearance = appearance45;
            this.cbDebIndbKladdeId.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDebIndbKladdeId.DisplayLayout.Override.TemplateAddRowAppearance = appearance46;
            this.cbDebIndbKladdeId.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDebIndbKladdeId.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDebIndbKladdeId.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDebIndbKladdeId.Location = new System.Drawing.Point(113, 107);
            this.cbDebIndbKladdeId.Name = "cbDebIndbKladdeId";
            this.cbDebIndbKladdeId.ReadOnly = true;
            this.cbDebIndbKladdeId.Size = new System.Drawing.Size(299, 22);
            this.cbDebIndbKladdeId.TabIndex = 50;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 109);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 49;
            this.label7.Text = "Klassekladde";
            // 
            // cbDebIndbFinansKonto
            // 
            appearance47.BackColor = System.Drawing.Color.White;
            this.cbDebIndbFinansKonto.Appearance = appearance47;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDebIndbFinansKonto.DisplayLayout.Appearance = appearance48;
            this.cbDebIndbFinansKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDebIndbFinansKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance49.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDebIndbFinansKonto.DisplayLayout.GroupByBox.Appearance = appearance49;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDebIndbFinansKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance50;
            this.cbDebIndbFinansKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance51.BackColor2 = System.Drawing.SystemColors.Control;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDebIndbFinansKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance51;
            this.cbDebIndbFinansKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDebIndbFinansKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDebIndbFinansKonto.DisplayLayout.Override.ActiveCellAppearance = appearance52;
            appearance53.BackColor = System.Drawing.SystemColors.Highlight;
            appearance53.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDebIndbFinansKonto.DisplayLayout.Override.ActiveRowAppearance = appearance53;
            this.cbDebIndbFinansKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbDebIndbFinansKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            this.cbDebIndbFinansKonto.DisplayLayout.Override.CardAreaAppearance = appearance54;
            appearance55.BorderColor = System.Drawing.Color.Silver;
            appearance55.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDebIndbFinansKonto.DisplayLayout.Override.CellAppearance = appearance55;
            this.cbDebIndbFinansKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDebIndbFinansKonto.DisplayLayout.Override.CellPadding = 0;
            appearance56.BackColor = System.Drawing.SystemColors.Control;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDebIndbFinansKonto.DisplayLayout.Override.GroupByRowAppearance = appearance56;
            appearance57.TextHAlignAsString = "Left";
            this.cbDebIndbFinansKonto.DisplayLayout.Override.HeaderAppearance = appearance57;
            this.cbDebIndbFinansKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDebIndbFinansKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.BorderColor = System.Drawing.Color.Silver;
            this.cbDebIndbFinansKonto.DisplayLayout.Override.RowAppearance = appearance58;
            this.cbDebIndbFinansKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance59.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDebIndbFinansKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance59;
            this.cbDebIndbFinansKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDebIndbFinansKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDebIndbFinansKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDebIndbFinansKonto.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbDebIndbFinansKonto.Location = new System.Drawing.Point(113, 79);
            this.cbDebIndbFinansKonto.Name = "cbDebIndbFinansKonto";
            this.cbDebIndbFinansKonto.ReadOnly = true;
            this.cbDebIndbFinansKonto.Size = new System.Drawing.Size(99, 22);
            this.cbDebIndbFinansKonto.TabIndex = 30;
            ultraToolTipInfo2.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo2.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.cbDebIndbFinansKonto, ultraToolTipInfo2);
            this.cbDebIndbFinansKonto.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cbDebIndbFinansKonto_RowSelected);
            this.cbDebIndbFinansKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 46;
            this.label6.Text = "Finans konto";
            // 
            // tbDebIndbMax
            // 
            appearance60.BackColor = System.Drawing.Color.White;
            appearance60.BackColorDisabled = System.Drawing.Color.White;
            appearance60.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance60.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance60.TextHAlignAsString = "Center";
            this.tbDebIndbMax.Appearance = appearance60;
            this.tbDebIndbMax.BackColor = System.Drawing.Color.White;
            this.tbDebIndbMax.Enabled = false;
            this.tbDebIndbMax.Location = new System.Drawing.Point(347, 203);
            this.tbDebIndbMax.Name = "tbDebIndbMax";
            this.tbDebIndbMax.ReadOnly = true;
            this.tbDebIndbMax.Size = new System.Drawing.Size(65, 21);
            this.tbDebIndbMax.TabIndex = 110;
            // 
            // label5
            // 
            this.label5.AccessibleDescription = " ";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(344, 184);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 13);
            this.label5.TabIndex = 44;
            this.label5.Text = "Max";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = " ";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(202, 184);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 43;
            this.label4.Text = "Debitor";
            // 
            // tbDebIndbFakNr
            // 
            appearance61.BackColor = System.Drawing.Color.White;
            appearance61.TextHAlignAsString = "Center";
            this.tbDebIndbFakNr.Appearance = appearance61;
            this.tbDebIndbFakNr.BackColor = System.Drawing.Color.White;
            this.tbDebIndbFakNr.Location = new System.Drawing.Point(276, 203);
            this.tbDebIndbFakNr.Name = "tbDebIndbFakNr";
            this.tbDebIndbFakNr.ReadOnly = true;
            this.tbDebIndbFakNr.Size = new System.Drawing.Size(65, 21);
            this.tbDebIndbFakNr.TabIndex = 100;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = " ";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(273, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 41;
            this.label3.Text = "Bilag";
            // 
            // tbDebIndbDebNr
            // 
            appearance62.BackColor = System.Drawing.Color.White;
            appearance62.TextHAlignAsString = "Center";
            this.tbDebIndbDebNr.Appearance = appearance62;
            this.tbDebIndbDebNr.BackColor = System.Drawing.Color.White;
            this.tbDebIndbDebNr.Location = new System.Drawing.Point(205, 203);
            this.tbDebIndbDebNr.Name = "tbDebIndbDebNr";
            this.tbDebIndbDebNr.ReadOnly = true;
            this.tbDebIndbDebNr.Size = new System.Drawing.Size(65, 21);
            this.tbDebIndbDebNr.TabIndex = 90;
            // 
            // tbDebIndbBogfoerText
            // 
            appearance63.BackColor = System.Drawing.Color.White;
            this.tbDebIndbBogfoerText.Appearance = appearance63;
            this.tbDebIndbBogfoerText.BackColor = System.Drawing.Color.White;
            this.tbDebIndbBogfoerText.Location = new System.Drawing.Point(20, 157);
            this.tbDebIndbBogfoerText.Name = "tbDebIndbBogfoerText";
            this.tbDebIndbBogfoerText.ReadOnly = true;
            this.tbDebIndbBogfoerText.Size = new System.Drawing.Size(392, 21);
            this.tbDebIndbBogfoerText.TabIndex = 60;
            // 
            // tbDebIndblText
            // 
            appearance64.BackColor = System.Drawing.Color.White;
            this.tbDebIndblText.Appearance = appearance64;
            this.tbDebIndblText.BackColor = System.Drawing.Color.White;
            this.tbDebIndblText.Location = new System.Drawing.Point(113, 52);
            this.tbDebIndblText.Name = "tbDebIndblText";
            this.tbDebIndblText.ReadOnly = true;
            this.tbDebIndblText.Size = new System.Drawing.Size(299, 21);
            this.tbDebIndblText.TabIndex = 20;
            // 
            // tbDebIndbMaade
            // 
            appearance65.BackColor = System.Drawing.Color.White;
            this.tbDebIndbMaade.Appearance = appearance65;
            this.tbDebIndbMaade.BackColor = System.Drawing.Color.White;
            this.tbDebIndbMaade.Location = new System.Drawing.Point(113, 25);
            this.tbDebIndbMaade.Name = "tbDebIndbMaade";
            this.tbDebIndbMaade.ReadOnly = true;
            this.tbDebIndbMaade.Size = new System.Drawing.Size(99, 21);
            this.tbDebIndbMaade.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = " ";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Indbetalingsmåde";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(16, 138);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 13);
            this.label15.TabIndex = 21;
            this.label15.Text = "Bogføringstekst";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Tekst";
            // 
            // DebIndbetaling_Fill_Panel
            // 
            this.DebIndbetaling_Fill_Panel.ClientArea.Controls.Add(this.tcIndbetaling);
            this.DebIndbetaling_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.DebIndbetaling_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DebIndbetaling_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.DebIndbetaling_Fill_Panel.Name = "DebIndbetaling_Fill_Panel";
            this.DebIndbetaling_Fill_Panel.Size = new System.Drawing.Size(918, 517);
            this.DebIndbetaling_Fill_Panel.TabIndex = 0;
            // 
            // tcIndbetaling
            // 
            this.tcIndbetaling.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcIndbetaling.Controls.Add(this.ultraTabPageControl4);
            this.tcIndbetaling.Controls.Add(this.ultraTabPageControl6);
            this.tcIndbetaling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcIndbetaling.Location = new System.Drawing.Point(0, 0);
            this.tcIndbetaling.Name = "tcIndbetaling";
            this.tcIndbetaling.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcIndbetaling.Size = new System.Drawing.Size(918, 517);
            this.tcIndbetaling.TabIndex = 14;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Indstillinger";
            this.tcIndbetaling.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(914, 491);
            // 
            // _DebIndbetaling_Toolbars_Dock_Area_Left
            // 
            this._DebIndbetaling_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebIndbetaling_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebIndbetaling_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._DebIndbetaling_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebIndbetaling_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._DebIndbetaling_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._DebIndbetaling_Toolbars_Dock_Area_Left.Name = "_DebIndbetaling_Toolbars_Dock_Area_Left";
            this._DebIndbetaling_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 517);
            this._DebIndbetaling_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _DebIndbetaling_Toolbars_Dock_Area_Right
            // 
            this._DebIndbetaling_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebIndbetaling_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebIndbetaling_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._DebIndbetaling_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebIndbetaling_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._DebIndbetaling_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(926, 55);
            this._DebIndbetaling_Toolbars_Dock_Area_Right.Name = "_DebIndbetaling_Toolbars_Dock_Area_Right";
            this._DebIndbetaling_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 517);
            this._DebIndbetaling_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _DebIndbetaling_Toolbars_Dock_Area_Top
            // 
            this._DebIndbetaling_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebIndbetaling_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebIndbetaling_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._DebIndbetaling_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebIndbetaling_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._DebIndbetaling_Toolbars_Dock_Area_Top.Name = "_DebIndbetaling_Toolbars_Dock_Area_Top";
            this._DebIndbetaling_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(934, 55);
            this._DebIndbetaling_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _DebIndbetaling_Toolbars_Dock_Area_Bottom
            // 
            this._DebIndbetaling_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebIndbetaling_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebIndbetaling_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._DebIndbetaling_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebIndbetaling_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._DebIndbetaling_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 572);
            this._DebIndbetaling_Toolbars_Dock_Area_Bottom.Name = "_DebIndbetaling_Toolbars_Dock_Area_Bottom";
            this._DebIndbetaling_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(934, 8);
            this._DebIndbetaling_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // DebIndbetaling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 580);
            this.Controls.Add(this.DebIndbetaling_Fill_Panel);
            this.Controls.Add(this._DebIndbetaling_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._DebIndbetaling_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._DebIndbetaling_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._DebIndbetaling_Toolbars_Dock_Area_Top);
            this.Name = "DebIndbetaling";
            this.Text = "DebIndbetaling";
            this.Load += new System.EventHandler(this.DebIndbetaling_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DebIndbetaling_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridIndbetaling)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbDebBetaling)).EndInit();
            this.gbDebBetaling.ResumeLayout(false);
            this.gbDebBetaling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_bank_switft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_bank_iban)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_bank_account)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_bank_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreditorNoOCR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKontoNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDanOCRLinje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndbetalArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDebIndbKladdeId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDebIndbFinansKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebIndbMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebIndbFakNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebIndbDebNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebIndbBogfoerText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebIndblText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebIndbMaade)).EndInit();
            this.DebIndbetaling_Fill_Panel.ClientArea.ResumeLayout(false);
            this.DebIndbetaling_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcIndbetaling)).EndInit();
            this.tcIndbetaling.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel DebIndbetaling_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebIndbetaling_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebIndbetaling_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebIndbetaling_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebIndbetaling_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcIndbetaling;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraGroupBox gbDebBetaling;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDebIndbMax;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDebIndbFakNr;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDebIndbDebNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDebIndbBogfoerText;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDebIndblText;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDebIndbMaade;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridIndbetaling;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDebIndbKladdeId;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDebIndbFinansKonto;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbIndbetalArt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbDanOCRLinje;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbKontoNavn;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbCreditorNoOCR;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_bank_switft;
        private System.Windows.Forms.Label label19;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_bank_iban;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_bank_account;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_bank_name;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
    }
}
