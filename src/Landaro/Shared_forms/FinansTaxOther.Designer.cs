namespace Landaro.Shared_forms
{
    partial class FinansTaxOther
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab20 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinansTaxOther));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridTaxOrher = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbTaxOrher = new Infragistics.Win.Misc.UltraGroupBox();
            this.Cb_InReport = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cbNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.cbKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.FinansTaxOther_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcTaxOther = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxOrher)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTaxOrher)).BeginInit();
            this.gbTaxOrher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_InReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBeskrivelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.FinansTaxOther_Fill_Panel.ClientArea.SuspendLayout();
            this.FinansTaxOther_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcTaxOther)).BeginInit();
            this.tcTaxOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridTaxOrher);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(539, 331);
            // 
            // gridTaxOrher
            // 
            this.gridTaxOrher.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridTaxOrher.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridTaxOrher.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridTaxOrher.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridTaxOrher.DisplayLayout.GroupByBox.Hidden = true;
            this.gridTaxOrher.DisplayLayout.MaxColScrollRegions = 1;
            this.gridTaxOrher.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridTaxOrher.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridTaxOrher.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridTaxOrher.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridTaxOrher.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridTaxOrher.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridTaxOrher.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridTaxOrher.DisplayLayout.Override.CellPadding = 0;
            this.gridTaxOrher.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.gridTaxOrher.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridTaxOrher.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridTaxOrher.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridTaxOrher.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridTaxOrher.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridTaxOrher.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridTaxOrher.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridTaxOrher.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridTaxOrher.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridTaxOrher.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridTaxOrher.DisplayLayout.UseFixedHeaders = true;
            this.gridTaxOrher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTaxOrher.Location = new System.Drawing.Point(0, 0);
            this.gridTaxOrher.Name = "gridTaxOrher";
            this.gridTaxOrher.Size = new System.Drawing.Size(539, 331);
            this.gridTaxOrher.TabIndex = 7;
            this.gridTaxOrher.Text = "ultraGrid1";
            this.gridTaxOrher.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridTaxOrher_InitializeLayout);
            this.gridTaxOrher.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridTaxOrher_DoubleClickRow);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gbTaxOrher);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(539, 331);
            // 
            // gbTaxOrher
            // 
            this.gbTaxOrher.Controls.Add(this.Cb_InReport);
            this.gbTaxOrher.Controls.Add(this.label11);
            this.gbTaxOrher.Controls.Add(this.label9);
            this.gbTaxOrher.Controls.Add(this.tbBeskrivelse);
            this.gbTaxOrher.Controls.Add(this.ultraLabel1);
            this.gbTaxOrher.Controls.Add(this.cbNavn);
            this.gbTaxOrher.Controls.Add(this.ultraLabel4);
            this.gbTaxOrher.Controls.Add(this.cbKonto);
            this.gbTaxOrher.Dock = System.Windows.Forms.DockStyle.Top;
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbTaxOrher.HeaderAppearance = appearance2;
            this.gbTaxOrher.Location = new System.Drawing.Point(0, 0);
            this.gbTaxOrher.Name = "gbTaxOrher";
            this.gbTaxOrher.Size = new System.Drawing.Size(539, 205);
            this.gbTaxOrher.TabIndex = 559;
            this.gbTaxOrher.Text = "Afgiftskonto";
            // 
            // Cb_InReport
            // 
            this.Cb_InReport.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance1.BackColor = System.Drawing.Color.White;
            this.Cb_InReport.Appearance = appearance1;
            this.Cb_InReport.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.Cb_InReport.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.Cb_InReport.DisplayLayout.Appearance = appearance7;
            this.Cb_InReport.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Cb_InReport.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.Cb_InReport.DisplayLayout.GroupByBox.Appearance = appearance8;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Cb_InReport.DisplayLayout.GroupByBox.BandLabelAppearance = appearance9;
            this.Cb_InReport.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Cb_InReport.DisplayLayout.GroupByBox.PromptAppearance = appearance10;
            this.Cb_InReport.DisplayLayout.MaxColScrollRegions = 1;
            this.Cb_InReport.DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Cb_InReport.DisplayLayout.Override.ActiveCellAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Cb_InReport.DisplayLayout.Override.ActiveRowAppearance = appearance12;
            this.Cb_InReport.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Cb_InReport.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.Cb_InReport.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.Cb_InReport.DisplayLayout.Override.CellAppearance = appearance15;
            this.Cb_InReport.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.Cb_InReport.DisplayLayout.Override.CellPadding = 0;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.Cb_InReport.DisplayLayout.Override.GroupByRowAppearance = appearance16;
            appearance17.TextHAlignAsString = "Left";
            this.Cb_InReport.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.Cb_InReport.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Cb_InReport.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this.Cb_InReport.DisplayLayout.Override.RowAppearance = appearance18;
            this.Cb_InReport.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Cb_InReport.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
            this.Cb_InReport.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.Cb_InReport.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Cb_InReport.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.Cb_InReport.LimitToList = true;
            this.Cb_InReport.Location = new System.Drawing.Point(121, 113);
            this.Cb_InReport.Name = "Cb_InReport";
            this.Cb_InReport.ReadOnly = true;
            this.Cb_InReport.Size = new System.Drawing.Size(388, 22);
            this.Cb_InReport.TabIndex = 40;
            this.Cb_InReport.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Cb_InReport_InitializeLayout);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(21, 117);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 13);
            this.label11.TabIndex = 1051;
            this.label11.Text = "Momsrapporten ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(118, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(176, 13);
            this.label9.TabIndex = 639;
            this.label9.Text = "Finans afgiftkonto ( F5 - Søg konto )";
            // 
            // tbBeskrivelse
            // 
            appearance27.BackColor = System.Drawing.Color.White;
            this.tbBeskrivelse.Appearance = appearance27;
            this.tbBeskrivelse.BackColor = System.Drawing.Color.White;
            this.tbBeskrivelse.Location = new System.Drawing.Point(121, 86);
            this.tbBeskrivelse.Name = "tbBeskrivelse";
            this.tbBeskrivelse.ReadOnly = true;
            this.tbBeskrivelse.Size = new System.Drawing.Size(388, 21);
            this.tbBeskrivelse.TabIndex = 30;
            // 
            // ultraLabel1
            // 
            appearance28.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance28;
            this.ultraLabel1.Location = new System.Drawing.Point(21, 85);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(94, 22);
            this.ultraLabel1.TabIndex = 64;
            this.ultraLabel1.Text = "Beskrivelse";
            // 
            // cbNavn
            // 
            appearance29.BackColor = System.Drawing.Color.White;
            this.cbNavn.Appearance = appearance29;
            this.cbNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbNavn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbNavn.DisplayLayout.Appearance = appearance38;
            this.cbNavn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbNavn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.cbNavn.DisplayLayout.GroupByBox.Appearance = appearance39;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
            this.cbNavn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            this.cbNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.cbNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbNavn.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbNavn.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            this.cbNavn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbNavn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            this.cbNavn.DisplayLayout.Override.CardAreaAppearance = appearance45;
            appearance46.BorderColor = System.Drawing.Color.Silver;
            appearance46.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbNavn.DisplayLayout.Override.CellAppearance = appearance46;
            this.cbNavn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbNavn.DisplayLayout.Override.CellPadding = 0;
            appearance47.BackColor = System.Drawing.SystemColors.Control;
            appearance47.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance47.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance47.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance47.BorderColor = System.Drawing.SystemColors.Window;
            this.cbNavn.DisplayLayout.Override.GroupByRowAppearance = appearance47;
            appearance48.TextHAlignAsString = "Left";
            this.cbNavn.DisplayLayout.Override.HeaderAppearance = appearance48;
            this.cbNavn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbNavn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            this.cbNavn.DisplayLayout.Override.RowAppearance = appearance49;
            this.cbNavn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance50.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance50;
            this.cbNavn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbNavn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbNavn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbNavn.Location = new System.Drawing.Point(255, 58);
            this.cbNavn.Name = "cbNavn";
            this.cbNavn.ReadOnly = true;
            this.cbNavn.Size = new System.Drawing.Size(254, 22);
            this.cbNavn.TabIndex = 20;
            this.cbNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            // 
            // ultraLabel4
            // 
            appearance51.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance51;
            this.ultraLabel4.Location = new System.Drawing.Point(21, 58);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(94, 22);
            this.ultraLabel4.TabIndex = 62;
            this.ultraLabel4.Text = "Afgiftskonto";
            // 
            // cbKonto
            // 
            appearance52.BackColor = System.Drawing.Color.White;
            this.cbKonto.Appearance = appearance52;
            this.cbKonto.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbKonto.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbKonto.DisplayLayout.Appearance = appearance61;
            this.cbKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance62.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            this.cbKonto.DisplayLayout.GroupByBox.Appearance = appearance62;
            appearance63.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance63;
            this.cbKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance64.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance64.BackColor2 = System.Drawing.SystemColors.Control;
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance64;
            this.cbKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbKonto.DisplayLayout.Override.ActiveCellAppearance = appearance65;
            appearance66.BackColor = System.Drawing.SystemColors.Highlight;
            appearance66.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbKonto.DisplayLayout.Override.ActiveRowAppearance = appearance66;
            this.cbKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance68.BackColor = System.Drawing.SystemColors.Window;
            this.cbKonto.DisplayLayout.Override.CardAreaAppearance = appearance68;
            appearance69.BorderColor = System.Drawing.Color.Silver;
            appearance69.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbKonto.DisplayLayout.Override.CellAppearance = appearance69;
            this.cbKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbKonto.DisplayLayout.Override.CellPadding = 0;
            appearance70.BackColor = System.Drawing.SystemColors.Control;
            appearance70.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance70.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance70.BorderColor = System.Drawing.SystemColors.Window;
            this.cbKonto.DisplayLayout.Override.GroupByRowAppearance = appearance70;
            appearance71.TextHAlignAsString = "Left";
            this.cbKonto.DisplayLayout.Override.HeaderAppearance = appearance71;
            this.cbKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance72.BackColor = System.Drawing.SystemColors.Window;
            appearance72.BorderColor = System.Drawing.Color.Silver;
            this.cbKonto.DisplayLayout.Override.RowAppearance = appearance72;
            this.cbKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance73.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance73;
            this.cbKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbKonto.Location = new System.Drawing.Point(121, 58);
            this.cbKonto.Name = "cbKonto";
            this.cbKonto.ReadOnly = true;
            this.cbKonto.Size = new System.Drawing.Size(128, 22);
            this.cbKonto.TabIndex = 10;
            this.cbKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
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
            // _Toolbars_Dock_Area_Top
            // 
            this._Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Toolbars_Dock_Area_Top.Name = "_Toolbars_Dock_Area_Top";
            this._Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(559, 55);
            this._Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Toolbars_Dock_Area_Bottom
            // 
            this._Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 412);
            this._Toolbars_Dock_Area_Bottom.Name = "_Toolbars_Dock_Area_Bottom";
            this._Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(559, 8);
            this._Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Toolbars_Dock_Area_Left
            // 
            this._Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Toolbars_Dock_Area_Left.Name = "_Toolbars_Dock_Area_Left";
            this._Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 357);
            this._Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Toolbars_Dock_Area_Right
            // 
            this._Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(551, 55);
            this._Toolbars_Dock_Area_Right.Name = "_Toolbars_Dock_Area_Right";
            this._Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 357);
            this._Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // FinansTaxOther_Fill_Panel
            // 
            // 
            // FinansTaxOther_Fill_Panel.ClientArea
            // 
            this.FinansTaxOther_Fill_Panel.ClientArea.Controls.Add(this.tcTaxOther);
            this.FinansTaxOther_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FinansTaxOther_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FinansTaxOther_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.FinansTaxOther_Fill_Panel.Name = "FinansTaxOther_Fill_Panel";
            this.FinansTaxOther_Fill_Panel.Size = new System.Drawing.Size(543, 357);
            this.FinansTaxOther_Fill_Panel.TabIndex = 8;
            // 
            // tcTaxOther
            // 
            this.tcTaxOther.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcTaxOther.Controls.Add(this.ultraTabPageControl1);
            this.tcTaxOther.Controls.Add(this.ultraTabPageControl2);
            this.tcTaxOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcTaxOther.Location = new System.Drawing.Point(0, 0);
            this.tcTaxOther.Margin = new System.Windows.Forms.Padding(4);
            this.tcTaxOther.Name = "tcTaxOther";
            this.tcTaxOther.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcTaxOther.Size = new System.Drawing.Size(543, 357);
            this.tcTaxOther.TabIndex = 16;
            ultraTab13.TabPage = this.ultraTabPageControl1;
            ultraTab13.Text = "Liste";
            ultraTab20.TabPage = this.ultraTabPageControl2;
            ultraTab20.Text = "Generelt";
            this.tcTaxOther.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab13,
            ultraTab20});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(539, 331);
            // 
            // FinansTaxOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 420);
            this.Controls.Add(this.FinansTaxOther_Fill_Panel);
            this.Controls.Add(this._Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FinansTaxOther";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FinansTaxOther";
            this.Load += new System.EventHandler(this.FinansTaxOther_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FinansTaxOther_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxOrher)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTaxOrher)).EndInit();
            this.gbTaxOrher.ResumeLayout(false);
            this.gbTaxOrher.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_InReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBeskrivelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.FinansTaxOther_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FinansTaxOther_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcTaxOther)).EndInit();
            this.tcTaxOther.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Landaro.Utilities.TaxCodeInRepport _TaxCodeInRepport;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel FinansTaxOther_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcTaxOther;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridTaxOrher;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gbTaxOrher;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBeskrivelse;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbNavn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbKonto;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinGrid.UltraCombo Cb_InReport;
        private System.Windows.Forms.Label label11;
    }
}
