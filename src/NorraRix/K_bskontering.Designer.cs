namespace NorraRix
{
    partial class Købskontering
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridKøbskontering = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbKobsKontering = new Infragistics.Win.Misc.UltraGroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eLagerNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.eVareForbrugsNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.eVareSalgsNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lLagerKonto = new Infragistics.Win.Misc.UltraLabel();
            this.eLagerKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lVareForbrugsKonto = new Infragistics.Win.Misc.UltraLabel();
            this.eVareForbrugsKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lVareSalgsKonto = new Infragistics.Win.Misc.UltraLabel();
            this.eVareSalgsKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label7 = new System.Windows.Forms.Label();
            this.eTilKreditorGruppe = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.eFraKreditorGruppe = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.eTilVareGruppe = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.eFraVareGruppe = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Varekartotek_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tcKobsKontering = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKøbskontering)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbKobsKontering)).BeginInit();
            this.gbKobsKontering.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLagerNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eVareForbrugsNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eVareSalgsNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLagerKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eVareForbrugsKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eVareSalgsKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eTilKreditorGruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eFraKreditorGruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eTilVareGruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eFraVareGruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcKobsKontering)).BeginInit();
            this.tcKobsKontering.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gridKøbskontering);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(619, 381);
            // 
            // gridKøbskontering
            // 
            this.gridKøbskontering.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridKøbskontering.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridKøbskontering.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridKøbskontering.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridKøbskontering.DisplayLayout.GroupByBox.Hidden = true;
            this.gridKøbskontering.DisplayLayout.MaxColScrollRegions = 1;
            this.gridKøbskontering.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridKøbskontering.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridKøbskontering.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridKøbskontering.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridKøbskontering.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridKøbskontering.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridKøbskontering.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridKøbskontering.DisplayLayout.Override.CellPadding = 0;
            this.gridKøbskontering.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridKøbskontering.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridKøbskontering.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridKøbskontering.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gridKøbskontering.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridKøbskontering.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridKøbskontering.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridKøbskontering.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridKøbskontering.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridKøbskontering.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridKøbskontering.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridKøbskontering.DisplayLayout.UseFixedHeaders = true;
            this.gridKøbskontering.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKøbskontering.Location = new System.Drawing.Point(0, 0);
            this.gridKøbskontering.Name = "gridKøbskontering";
            this.gridKøbskontering.Size = new System.Drawing.Size(619, 381);
            this.gridKøbskontering.TabIndex = 6;
            this.gridKøbskontering.Text = "ultraGrid1";
            this.gridKøbskontering.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridKøbskontering_InitializeLayout);
            this.gridKøbskontering.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridKobskontering_InitializeRow);
            this.gridKøbskontering.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridKøbskontering_DoubleClickRow);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gbKobsKontering);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(619, 381);
            // 
            // gbKobsKontering
            // 
            this.gbKobsKontering.Controls.Add(this.label8);
            this.gbKobsKontering.Controls.Add(this.tbId);
            this.gbKobsKontering.Controls.Add(this.eLagerNavn);
            this.gbKobsKontering.Controls.Add(this.eVareForbrugsNavn);
            this.gbKobsKontering.Controls.Add(this.eVareSalgsNavn);
            this.gbKobsKontering.Controls.Add(this.lLagerKonto);
            this.gbKobsKontering.Controls.Add(this.eLagerKonto);
            this.gbKobsKontering.Controls.Add(this.lVareForbrugsKonto);
            this.gbKobsKontering.Controls.Add(this.eVareForbrugsKonto);
            this.gbKobsKontering.Controls.Add(this.lVareSalgsKonto);
            this.gbKobsKontering.Controls.Add(this.eVareSalgsKonto);
            this.gbKobsKontering.Controls.Add(this.label7);
            this.gbKobsKontering.Controls.Add(this.eTilKreditorGruppe);
            this.gbKobsKontering.Controls.Add(this.label6);
            this.gbKobsKontering.Controls.Add(this.eFraKreditorGruppe);
            this.gbKobsKontering.Controls.Add(this.label3);
            this.gbKobsKontering.Controls.Add(this.eTilVareGruppe);
            this.gbKobsKontering.Controls.Add(this.label2);
            this.gbKobsKontering.Controls.Add(this.eFraVareGruppe);
            this.gbKobsKontering.Controls.Add(this.label5);
            this.gbKobsKontering.Controls.Add(this.label4);
            this.gbKobsKontering.Controls.Add(this.label1);
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbKobsKontering.HeaderAppearance = appearance1;
            this.gbKobsKontering.Location = new System.Drawing.Point(5, 8);
            this.gbKobsKontering.Name = "gbKobsKontering";
            this.gbKobsKontering.Size = new System.Drawing.Size(527, 263);
            this.gbKobsKontering.TabIndex = 558;
            this.gbKobsKontering.Text = "Stamdata";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 13);
            this.label8.TabIndex = 115;
            this.label8.Text = "Id";
            // 
            // tbId
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance2.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance2.TextHAlignAsString = "Right";
            this.tbId.Appearance = appearance2;
            this.tbId.BackColor = System.Drawing.Color.White;
            this.tbId.Enabled = false;
            this.tbId.Location = new System.Drawing.Point(152, 22);
            this.tbId.Name = "tbId";
            this.tbId.ReadOnly = true;
            this.tbId.Size = new System.Drawing.Size(80, 21);
            this.tbId.TabIndex = 114;
            // 
            // eLagerNavn
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.eLagerNavn.Appearance = appearance3;
            this.eLagerNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.eLagerNavn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.eLagerNavn.DisplayLayout.Appearance = appearance4;
            this.eLagerNavn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.eLagerNavn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.eLagerNavn.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eLagerNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.eLagerNavn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eLagerNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.eLagerNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.eLagerNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.eLagerNavn.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.eLagerNavn.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.eLagerNavn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.eLagerNavn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.eLagerNavn.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.eLagerNavn.DisplayLayout.Override.CellAppearance = appearance11;
            this.eLagerNavn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.eLagerNavn.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.eLagerNavn.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.TextHAlignAsString = "Left";
            this.eLagerNavn.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.eLagerNavn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.eLagerNavn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.eLagerNavn.DisplayLayout.Override.RowAppearance = appearance14;
            this.eLagerNavn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.eLagerNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.eLagerNavn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.eLagerNavn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.eLagerNavn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.eLagerNavn.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.eLagerNavn.Location = new System.Drawing.Point(259, 221);
            this.eLagerNavn.Name = "eLagerNavn";
            this.eLagerNavn.ReadOnly = true;
            this.eLagerNavn.Size = new System.Drawing.Size(245, 22);
            this.eLagerNavn.TabIndex = 113;
            ultraToolTipInfo1.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo1.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.eLagerNavn, ultraToolTipInfo1);
            this.eLagerNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            // 
            // eVareForbrugsNavn
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.eVareForbrugsNavn.Appearance = appearance16;
            this.eVareForbrugsNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.eVareForbrugsNavn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.eVareForbrugsNavn.DisplayLayout.Appearance = appearance17;
            this.eVareForbrugsNavn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.eVareForbrugsNavn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.eVareForbrugsNavn.DisplayLayout.GroupByBox.Appearance = appearance18;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eVareForbrugsNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance19;
            this.eVareForbrugsNavn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance20.BackColor2 = System.Drawing.SystemColors.Control;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eVareForbrugsNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance20;
            this.eVareForbrugsNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.eVareForbrugsNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.eVareForbrugsNavn.DisplayLayout.Override.ActiveCellAppearance = appearance21;
            appearance22.BackColor = System.Drawing.SystemColors.Highlight;
            appearance22.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.eVareForbrugsNavn.DisplayLayout.Override.ActiveRowAppearance = appearance22;
            this.eVareForbrugsNavn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.eVareForbrugsNavn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            this.eVareForbrugsNavn.DisplayLayout.Override.CardAreaAppearance = appearance23;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.eVareForbrugsNavn.DisplayLayout.Override.CellAppearance = appearance24;
            this.eVareForbrugsNavn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.eVareForbrugsNavn.DisplayLayout.Override.CellPadding = 0;
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            this.eVareForbrugsNavn.DisplayLayout.Override.GroupByRowAppearance = appearance25;
            appearance26.TextHAlignAsString = "Left";
            this.eVareForbrugsNavn.DisplayLayout.Override.HeaderAppearance = appearance26;
            this.eVareForbrugsNavn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.eVareForbrugsNavn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            this.eVareForbrugsNavn.DisplayLayout.Override.RowAppearance = appearance27;
            this.eVareForbrugsNavn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLight;
            this.eVareForbrugsNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance28;
            this.eVareForbrugsNavn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.eVareForbrugsNavn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.eVareForbrugsNavn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.eVareForbrugsNavn.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.eVareForbrugsNavn.Location = new System.Drawing.Point(259, 192);
            this.eVareForbrugsNavn.Name = "eVareForbrugsNavn";
            this.eVareForbrugsNavn.ReadOnly = true;
            this.eVareForbrugsNavn.Size = new System.Drawing.Size(245, 22);
            this.eVareForbrugsNavn.TabIndex = 112;
            ultraToolTipInfo2.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo2.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.eVareForbrugsNavn, ultraToolTipInfo2);
            this.eVareForbrugsNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            // 
            // eVareSalgsNavn
            // 
            appearance29.BackColor = System.Drawing.Color.White;
            this.eVareSalgsNavn.Appearance = appearance29;
            this.eVareSalgsNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.eVareSalgsNavn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.eVareSalgsNavn.DisplayLayout.Appearance = appearance30;
            this.eVareSalgsNavn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.eVareSalgsNavn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance31.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance31.BorderColor = System.Drawing.SystemColors.Window;
            this.eVareSalgsNavn.DisplayLayout.GroupByBox.Appearance = appearance31;
            appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eVareSalgsNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance32;
            this.eVareSalgsNavn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance33.BackColor2 = System.Drawing.SystemColors.Control;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance33.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eVareSalgsNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance33;
            this.eVareSalgsNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.eVareSalgsNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.ForeColor = System.Drawing.SystemColors.ControlText;
            this.eVareSalgsNavn.DisplayLayout.Override.ActiveCellAppearance = appearance34;
            appearance35.BackColor = System.Drawing.SystemColors.Highlight;
            appearance35.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.eVareSalgsNavn.DisplayLayout.Override.ActiveRowAppearance = appearance35;
            this.eVareSalgsNavn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.eVareSalgsNavn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            this.eVareSalgsNavn.DisplayLayout.Override.CardAreaAppearance = appearance36;
            appearance37.BorderColor = System.Drawing.Color.Silver;
            appearance37.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.eVareSalgsNavn.DisplayLayout.Override.CellAppearance = appearance37;
            this.eVareSalgsNavn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.eVareSalgsNavn.DisplayLayout.Override.CellPadding = 0;
            appearance38.BackColor = System.Drawing.SystemColors.Control;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.eVareSalgsNavn.DisplayLayout.Override.GroupByRowAppearance = appearance38;
            appearance39.TextHAlignAsString = "Left";
            this.eVareSalgsNavn.DisplayLayout.Override.HeaderAppearance = appearance39;
            this.eVareSalgsNavn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.eVareSalgsNavn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.BorderColor = System.Drawing.Color.Silver;
            this.eVareSalgsNavn.DisplayLayout.Override.RowAppearance = appearance40;
            this.eVareSalgsNavn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLight;
            this.eVareSalgsNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance41;
            this.eVareSalgsNavn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.eVareSalgsNavn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.eVareSalgsNavn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.eVareSalgsNavn.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.eVareSalgsNavn.Location = new System.Drawing.Point(259, 163);
            this.eVareSalgsNavn.Name = "eVareSalgsNavn";
            this.eVareSalgsNavn.ReadOnly = true;
            this.eVareSalgsNavn.Size = new System.Drawing.Size(245, 22);
            this.eVareSalgsNavn.TabIndex = 111;
            ultraToolTipInfo3.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo3.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.eVareSalgsNavn, ultraToolTipInfo3);
            this.eVareSalgsNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            // 
            // lLagerKonto
            // 
            this.lLagerKonto.Location = new System.Drawing.Point(259, 225);
            this.lLagerKonto.Name = "lLagerKonto";
            this.lLagerKonto.Size = new System.Drawing.Size(243, 23);
            this.lLagerKonto.TabIndex = 36;
            // 
            // eLagerKonto
            // 
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.eLagerKonto.DisplayLayout.Appearance = appearance42;
            this.eLagerKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.eLagerKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance43.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.eLagerKonto.DisplayLayout.GroupByBox.Appearance = appearance43;
            appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eLagerKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance44;
            this.eLagerKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance45.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance45.BackColor2 = System.Drawing.SystemColors.Control;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eLagerKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance45;
            this.eLagerKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.eLagerKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.ForeColor = System.Drawing.SystemColors.ControlText;
            this.eLagerKonto.DisplayLayout.Override.ActiveCellAppearance = appearance46;
            appearance47.BackColor = System.Drawing.SystemColors.Highlight;
            appearance47.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.eLagerKonto.DisplayLayout.Override.ActiveRowAppearance = appearance47;
            this.eLagerKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.eLagerKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            this.eLagerKonto.DisplayLayout.Override.CardAreaAppearance = appearance48;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            appearance49.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.eLagerKonto.DisplayLayout.Override.CellAppearance = appearance49;
            this.eLagerKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.eLagerKonto.DisplayLayout.Override.CellPadding = 0;
            appearance50.BackColor = System.Drawing.SystemColors.Control;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.eLagerKonto.DisplayLayout.Override.GroupByRowAppearance = appearance50;
            appearance51.TextHAlignAsString = "Left";
            this.eLagerKonto.DisplayLayout.Override.HeaderAppearance = appearance51;
            this.eLagerKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.eLagerKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.BorderColor = System.Drawing.Color.Silver;
            this.eLagerKonto.DisplayLayout.Override.RowAppearance = appearance52;
            this.eLagerKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance53.BackColor = System.Drawing.SystemColors.ControlLight;
            this.eLagerKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance53;
            this.eLagerKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.eLagerKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.eLagerKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.eLagerKonto.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.eLagerKonto.Location = new System.Drawing.Point(152, 221);
            this.eLagerKonto.Name = "eLagerKonto";
            this.eLagerKonto.Size = new System.Drawing.Size(99, 22);
            this.eLagerKonto.TabIndex = 70;
            ultraToolTipInfo4.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo4.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.eLagerKonto, ultraToolTipInfo4);
            this.eLagerKonto.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_InitializeLayout);
            this.eLagerKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            // 
            // lVareForbrugsKonto
            // 
            this.lVareForbrugsKonto.Location = new System.Drawing.Point(259, 196);
            this.lVareForbrugsKonto.Name = "lVareForbrugsKonto";
            this.lVareForbrugsKonto.Size = new System.Drawing.Size(243, 23);
            this.lVareForbrugsKonto.TabIndex = 34;
            // 
            // eVareForbrugsKonto
            // 
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            appearance54.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.eVareForbrugsKonto.DisplayLayout.Appearance = appearance54;
            this.eVareForbrugsKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.eVareForbrugsKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance55.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance55.BorderColor = System.Drawing.SystemColors.Window;
            this.eVareForbrugsKonto.DisplayLayout.GroupByBox.Appearance = appearance55;
            appearance56.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eVareForbrugsKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance56;
            this.eVareForbrugsKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance57.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance57.BackColor2 = System.Drawing.SystemColors.Control;
            appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance57.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eVareForbrugsKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance57;
            this.eVareForbrugsKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.eVareForbrugsKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.ForeColor = System.Drawing.SystemColors.ControlText;
            this.eVareForbrugsKonto.DisplayLayout.Override.ActiveCellAppearance = appearance58;
            appearance59.BackColor = System.Drawing.SystemColors.Highlight;
            appearance59.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.eVareForbrugsKonto.DisplayLayout.Override.ActiveRowAppearance = appearance59;
            this.eVareForbrugsKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.eVareForbrugsKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance60.BackColor = System.Drawing.SystemColors.Window;
            this.eVareForbrugsKonto.DisplayLayout.Override.CardAreaAppearance = appearance60;
            appearance61.BorderColor = System.Drawing.Color.Silver;
            appearance61.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.eVareForbrugsKonto.DisplayLayout.Override.CellAppearance = appearance61;
            this.eVareForbrugsKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.eVareForbrugsKonto.DisplayLayout.Override.CellPadding = 0;
            appearance62.BackColor = System.Drawing.SystemColors.Control;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            this.eVareForbrugsKonto.DisplayLayout.Override.GroupByRowAppearance = appearance62;
            appearance63.TextHAlignAsString = "Left";
            this.eVareForbrugsKonto.DisplayLayout.Override.HeaderAppearance = appearance63;
            this.eVareForbrugsKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.eVareForbrugsKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance64.BackColor = System.Drawing.SystemColors.Window;
            appearance64.BorderColor = System.Drawing.Color.Silver;
            this.eVareForbrugsKonto.DisplayLayout.Override.RowAppearance = appearance64;
            this.eVareForbrugsKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance65.BackColor = System.Drawing.SystemColors.ControlLight;
            this.eVareForbrugsKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance65;
            this.eVareForbrugsKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.eVareForbrugsKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.eVareForbrugsKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.eVareForbrugsKonto.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.eVareForbrugsKonto.Location = new System.Drawing.Point(152, 192);
            this.eVareForbrugsKonto.Name = "eVareForbrugsKonto";
            this.eVareForbrugsKonto.Size = new System.Drawing.Size(99, 22);
            this.eVareForbrugsKonto.TabIndex = 60;
            ultraToolTipInfo5.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo5.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.eVareForbrugsKonto, ultraToolTipInfo5);
            this.eVareForbrugsKonto.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_InitializeLayout);
            this.eVareForbrugsKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            // 
            // lVareSalgsKonto
            // 
            this.lVareSalgsKonto.Location = new System.Drawing.Point(259, 167);
            this.lVareSalgsKonto.Name = "lVareSalgsKonto";
            this.lVareSalgsKonto.Size = new System.Drawing.Size(243, 23);
            this.lVareSalgsKonto.TabIndex = 32;
            // 
            // eVareSalgsKonto
            // 
            appearance66.BackColor = System.Drawing.SystemColors.Window;
            appearance66.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.eVareSalgsKonto.DisplayLayout.Appearance = appearance66;
            this.eVareSalgsKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.eVareSalgsKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance67.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance67.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance67.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance67.BorderColor = System.Drawing.SystemColors.Window;
            this.eVareSalgsKonto.DisplayLayout.GroupByBox.Appearance = appearance67;
            appearance68.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eVareSalgsKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance68;
            this.eVareSalgsKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance69.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance69.BackColor2 = System.Drawing.SystemColors.Control;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance69.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eVareSalgsKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance69;
            this.eVareSalgsKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.eVareSalgsKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance70.BackColor = System.Drawing.SystemColors.Window;
            appearance70.ForeColor = System.Drawing.SystemColors.ControlText;
            this.eVareSalgsKonto.DisplayLayout.Override.ActiveCellAppearance = appearance70;
            appearance71.BackColor = System.Drawing.SystemColors.Highlight;
            appearance71.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.eVareSalgsKonto.DisplayLayout.Override.ActiveRowAppearance = appearance71;
            this.eVareSalgsKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.eVareSalgsKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance72.BackColor = System.Drawing.SystemColors.Window;
            this.eVareSalgsKonto.DisplayLayout.Override.CardAreaAppearance = appearance72;
            appearance73.BorderColor = System.Drawing.Color.Silver;
            appearance73.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.eVareSalgsKonto.DisplayLayout.Override.CellAppearance = appearance73;
            this.eVareSalgsKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.eVareSalgsKonto.DisplayLayout.Override.CellPadding = 0;
            appearance74.BackColor = System.Drawing.SystemColors.Control;
            appearance74.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance74.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance74.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance74.BorderColor = System.Drawing.SystemColors.Window;
            this.eVareSalgsKonto.DisplayLayout.Override.GroupByRowAppearance = appearance74;
            appearance75.TextHAlignAsString = "Left";
            this.eVareSalgsKonto.DisplayLayout.Override.HeaderAppearance = appearance75;
            this.eVareSalgsKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.eVareSalgsKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance76.BackColor = System.Drawing.SystemColors.Window;
            appearance76.BorderColor = System.Drawing.Color.Silver;
            this.eVareSalgsKonto.DisplayLayout.Override.RowAppearance = appearance76;
            this.eVareSalgsKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance77.BackColor = System.Drawing.SystemColors.ControlLight;
            this.eVareSalgsKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance77;
            this.eVareSalgsKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.eVareSalgsKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.eVareSalgsKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.eVareSalgsKonto.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.eVareSalgsKonto.Location = new System.Drawing.Point(152, 163);
            this.eVareSalgsKonto.Name = "eVareSalgsKonto";
            this.eVareSalgsKonto.Size = new System.Drawing.Size(99, 22);
            this.eVareSalgsKonto.TabIndex = 50;
            ultraToolTipInfo6.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo6.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.eVareSalgsKonto, ultraToolTipInfo6);
            this.eVareSalgsKonto.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_InitializeLayout);
            this.eVareSalgsKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 228);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "Konto til varelager:";
            // 
            // eTilKreditorGruppe
            // 
            this.eTilKreditorGruppe.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.eTilKreditorGruppe.Location = new System.Drawing.Point(152, 130);
            this.eTilKreditorGruppe.Name = "eTilKreditorGruppe";
            this.eTilKreditorGruppe.Size = new System.Drawing.Size(350, 21);
            this.eTilKreditorGruppe.TabIndex = 40;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 134);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Til kreditorgruppe:";
            // 
            // eFraKreditorGruppe
            // 
            this.eFraKreditorGruppe.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.eFraKreditorGruppe.Location = new System.Drawing.Point(152, 103);
            this.eFraKreditorGruppe.Name = "eFraKreditorGruppe";
            this.eFraKreditorGruppe.Size = new System.Drawing.Size(350, 21);
            this.eFraKreditorGruppe.TabIndex = 30;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Fra kreditorgruppe:";
            // 
            // eTilVareGruppe
            // 
            this.eTilVareGruppe.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.eTilVareGruppe.Location = new System.Drawing.Point(152, 76);
            this.eTilVareGruppe.Name = "eTilVareGruppe";
            this.eTilVareGruppe.Size = new System.Drawing.Size(350, 21);
            this.eTilVareGruppe.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Til varegruppe:";
            // 
            // eFraVareGruppe
            // 
            this.eFraVareGruppe.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.eFraVareGruppe.Location = new System.Drawing.Point(152, 49);
            this.eFraVareGruppe.Name = "eFraVareGruppe";
            this.eFraVareGruppe.Size = new System.Drawing.Size(350, 21);
            this.eFraVareGruppe.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 201);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Konto til lagerregulering:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 169);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Konto til varekøb:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Fra varegruppe:";
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _Varekartotek_Toolbars_Dock_Area_Top
            // 
            this._Varekartotek_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Varekartotek_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Varekartotek_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Varekartotek_Toolbars_Dock_Area_Top.Name = "_Varekartotek_Toolbars_Dock_Area_Top";
            this._Varekartotek_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(639, 55);
            this._Varekartotek_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Varekartotek_Toolbars_Dock_Area_Bottom
            // 
            this._Varekartotek_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Varekartotek_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 462);
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Name = "_Varekartotek_Toolbars_Dock_Area_Bottom";
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(639, 8);
            this._Varekartotek_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Varekartotek_Toolbars_Dock_Area_Left
            // 
            this._Varekartotek_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Varekartotek_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Varekartotek_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Varekartotek_Toolbars_Dock_Area_Left.Name = "_Varekartotek_Toolbars_Dock_Area_Left";
            this._Varekartotek_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 407);
            this._Varekartotek_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Varekartotek_Toolbars_Dock_Area_Right
            // 
            this._Varekartotek_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Varekartotek_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Varekartotek_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(631, 55);
            this._Varekartotek_Toolbars_Dock_Area_Right.Name = "_Varekartotek_Toolbars_Dock_Area_Right";
            this._Varekartotek_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 407);
            this._Varekartotek_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // tcKobsKontering
            // 
            this.tcKobsKontering.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcKobsKontering.Controls.Add(this.ultraTabPageControl4);
            this.tcKobsKontering.Controls.Add(this.ultraTabPageControl6);
            this.tcKobsKontering.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcKobsKontering.Location = new System.Drawing.Point(8, 55);
            this.tcKobsKontering.Name = "tcKobsKontering";
            this.tcKobsKontering.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcKobsKontering.Size = new System.Drawing.Size(623, 407);
            this.tcKobsKontering.TabIndex = 15;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Generelt";
            this.tcKobsKontering.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(619, 381);
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // Købskontering
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 470);
            this.Controls.Add(this.tcKobsKontering);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Top);
            this.Name = "Købskontering";
            this.Text = "Købskontering";
            this.Load += new System.EventHandler(this.Købskontering_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Købskontering_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridKøbskontering)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbKobsKontering)).EndInit();
            this.gbKobsKontering.ResumeLayout(false);
            this.gbKobsKontering.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLagerNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eVareForbrugsNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eVareSalgsNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLagerKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eVareForbrugsKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eVareSalgsKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eTilKreditorGruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eFraKreditorGruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eTilVareGruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eFraVareGruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcKobsKontering)).EndInit();
            this.tcKobsKontering.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridKøbskontering;
        private Infragistics.Win.Misc.UltraGroupBox gbKobsKontering;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eFraVareGruppe;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eTilKreditorGruppe;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eFraKreditorGruppe;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eTilVareGruppe;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.Misc.UltraLabel lVareSalgsKonto;
        private Infragistics.Win.UltraWinGrid.UltraCombo eVareSalgsKonto;
        private Infragistics.Win.Misc.UltraLabel lLagerKonto;
        private Infragistics.Win.UltraWinGrid.UltraCombo eLagerKonto;
        private Infragistics.Win.Misc.UltraLabel lVareForbrugsKonto;
        private Infragistics.Win.UltraWinGrid.UltraCombo eVareForbrugsKonto;
        private Infragistics.Win.UltraWinGrid.UltraCombo eLagerNavn;
        private Infragistics.Win.UltraWinGrid.UltraCombo eVareForbrugsNavn;
        private Infragistics.Win.UltraWinGrid.UltraCombo eVareSalgsNavn;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbId;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcKobsKontering;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;
    }
}
