namespace NorraRix
{
    partial class FinansCloseYear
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
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinansCloseYear));
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridFinansPrimoUltimoBalance = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridFinansUltimoBalance = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.rowEditTemplateLine = new Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.buStyklisteDelete = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.buCancelLine = new Infragistics.Win.Misc.UltraButton();
            this.buSaveLine = new Infragistics.Win.Misc.UltraButton();
            this.tbBelobResultat = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbKontoNummer = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.tbKontoText = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.FinansCloseYear_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcFinansPerioder = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.TopPanel = new Infragistics.Win.Misc.UltraPanel();
            this.gbNewYear = new Infragistics.Win.Misc.UltraGroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbAkkumuleret = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbClosedYear = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dtmPrimoDateAfter = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lAdvarselAarFor = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbResultatKonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbNextYearPeriode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbLastYearResult = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbThisYearResult = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbSidsteYearPerioder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.tbRunText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dtmUltimoDateBefore = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtmPrimoDateBefore = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtmUltimoDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtmPrimoDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbUltimoPeriode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.cbPrimoMetode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.cbPrimoPeriode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label6 = new System.Windows.Forms.Label();
            this._FinansCloseYear_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansCloseYear_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansCloseYear_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFinansPrimoUltimoBalance)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFinansUltimoBalance)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateLine)).BeginInit();
            this.rowEditTemplateLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.FinansCloseYear_Fill_Panel.ClientArea.SuspendLayout();
            this.FinansCloseYear_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcFinansPerioder)).BeginInit();
            this.tcFinansPerioder.SuspendLayout();
            this.TopPanel.ClientArea.SuspendLayout();
            this.TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbNewYear)).BeginInit();
            this.gbNewYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAkkumuleret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClosedYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmPrimoDateAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultatKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextYearPeriode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastYearResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbThisYearResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSidsteYearPerioder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRunText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmUltimoDateBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmPrimoDateBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmUltimoDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmPrimoDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUltimoPeriode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrimoMetode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrimoPeriode)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridFinansPrimoUltimoBalance);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1098, 502);
            // 
            // gridFinansPrimoUltimoBalance
            // 
            this.gridFinansPrimoUltimoBalance.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.GroupByBox.Hidden = true;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.CellPadding = 0;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.WithEmptyRow;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridFinansPrimoUltimoBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFinansPrimoUltimoBalance.Location = new System.Drawing.Point(0, 0);
            this.gridFinansPrimoUltimoBalance.Name = "gridFinansPrimoUltimoBalance";
            this.gridFinansPrimoUltimoBalance.Size = new System.Drawing.Size(1098, 502);
            this.gridFinansPrimoUltimoBalance.TabIndex = 7;
            this.gridFinansPrimoUltimoBalance.TabStop = false;
            this.gridFinansPrimoUltimoBalance.Text = "ultraGrid1";
            this.gridFinansPrimoUltimoBalance.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFinansPrimoUltimoBalance_InitializeLayout);
            this.gridFinansPrimoUltimoBalance.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridFinansPrimoUltimoBalance_InitializeRow);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gridFinansUltimoBalance);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1098, 502);
            // 
            // gridFinansUltimoBalance
            // 
            this.gridFinansUltimoBalance.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridFinansUltimoBalance.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansUltimoBalance.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridFinansUltimoBalance.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridFinansUltimoBalance.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFinansUltimoBalance.DisplayLayout.GroupByBox.Hidden = true;
            this.gridFinansUltimoBalance.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFinansUltimoBalance.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridFinansUltimoBalance.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridFinansUltimoBalance.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridFinansUltimoBalance.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridFinansUltimoBalance.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansUltimoBalance.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansUltimoBalance.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFinansUltimoBalance.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFinansUltimoBalance.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridFinansUltimoBalance.DisplayLayout.Override.CellPadding = 0;
            this.gridFinansUltimoBalance.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.WithEmptyRow;
            this.gridFinansUltimoBalance.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridFinansUltimoBalance.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridFinansUltimoBalance.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridFinansUltimoBalance.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            this.gridFinansUltimoBalance.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridFinansUltimoBalance.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridFinansUltimoBalance.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridFinansUltimoBalance.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansUltimoBalance.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridFinansUltimoBalance.DisplayLayout.Override.TemplateAddRowAppearance = appearance7;
            this.gridFinansUltimoBalance.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridFinansUltimoBalance.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFinansUltimoBalance.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridFinansUltimoBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFinansUltimoBalance.Location = new System.Drawing.Point(0, 0);
            this.gridFinansUltimoBalance.Name = "gridFinansUltimoBalance";
            this.gridFinansUltimoBalance.Size = new System.Drawing.Size(1098, 502);
            this.gridFinansUltimoBalance.TabIndex = 8;
            this.gridFinansUltimoBalance.TabStop = false;
            this.gridFinansUltimoBalance.Text = "ultraGrid1";
            this.gridFinansUltimoBalance.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFinansUltimoBalance_InitializeLayout);
            this.gridFinansUltimoBalance.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridFinansUltimoBalance_InitializeRow);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.rowEditTemplateLine);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1098, 502);
            // 
            // rowEditTemplateLine
            // 
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditTemplateLine.Appearance = appearance8;
            this.rowEditTemplateLine.AutoScroll = true;
            this.rowEditTemplateLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditTemplateLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel3);
            this.rowEditTemplateLine.Controls.Add(this.buStyklisteDelete);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel4);
            this.rowEditTemplateLine.Controls.Add(this.buCancelLine);
            this.rowEditTemplateLine.Controls.Add(this.buSaveLine);
            this.rowEditTemplateLine.Controls.Add(this.tbBelobResultat);
            this.rowEditTemplateLine.Controls.Add(this.tbKontoNummer);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel6);
            this.rowEditTemplateLine.Controls.Add(this.tbKontoText);
            this.rowEditTemplateLine.DialogSettings.AcceptButton = this.buSaveLine;
            this.rowEditTemplateLine.DialogSettings.CancelButton = this.buCancelLine;
            this.rowEditTemplateLine.DialogSettings.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.rowEditTemplateLine.DialogSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("rowEditTemplateLine.DialogSettings.Icon")));
            this.rowEditTemplateLine.Location = new System.Drawing.Point(5, 3);
            this.rowEditTemplateLine.Name = "rowEditTemplateLine";
            this.rowEditTemplateLine.Size = new System.Drawing.Size(557, 100);
            this.rowEditTemplateLine.TabIndex = 641;
            this.rowEditTemplateLine.Visible = false;
            // 
            // ultraLabel3
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance9;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(415, 3);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(60, 14);
            this.ultraLabel3.TabIndex = 11;
            this.ultraLabel3.Tag = "Åbningstal:";
            this.ultraLabel3.Text = "Åbningstal:";
            this.ultraLabel3.UseAppStyling = false;
            // 
            // buStyklisteDelete
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.buStyklisteDelete.Appearance = appearance2;
            this.buStyklisteDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003;
            this.buStyklisteDelete.Location = new System.Drawing.Point(447, 60);
            this.buStyklisteDelete.Name = "buStyklisteDelete";
            this.buStyklisteDelete.Padding = new System.Drawing.Size(3, 0);
            this.buStyklisteDelete.ShowOutline = false;
            this.buStyklisteDelete.Size = new System.Drawing.Size(80, 30);
            this.buStyklisteDelete.TabIndex = 7;
            this.buStyklisteDelete.Text = "&Slet";
            this.buStyklisteDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buStyklisteDelete.Visible = false;
            // 
            // ultraLabel4
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance11;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel4.TabIndex = 8;
            this.ultraLabel4.Tag = "Kontonummer:";
            this.ultraLabel4.Text = "Kontonummer:";
            this.ultraLabel4.UseAppStyling = false;
            // 
            // buCancelLine
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance6.Image")));
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            this.buCancelLine.Appearance = appearance4;
            this.buCancelLine.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003;
            this.buCancelLine.Location = new System.Drawing.Point(263, 60);
            this.buCancelLine.Name = "buCancelLine";
            this.buCancelLine.Padding = new System.Drawing.Size(3, 0);
            this.buCancelLine.ShowOutline = false;
            this.buCancelLine.Size = new System.Drawing.Size(80, 30);
            this.buCancelLine.TabIndex = 6;
            this.buCancelLine.Text = "&Fortryd";
            this.buCancelLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancelLine.Click += new System.EventHandler(this.buCancelLine_Click);
            // 
            // buSaveLine
            // 
            appearance6.Image = ((object)(resources.GetObject("appearance7.Image")));
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
            this.buSaveLine.Appearance = appearance6;
            this.buSaveLine.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003;
            this.buSaveLine.Location = new System.Drawing.Point(177, 60);
            this.buSaveLine.Name = "buSaveLine";
            this.buSaveLine.Padding = new System.Drawing.Size(3, 0);
            this.buSaveLine.ShowOutline = false;
            this.buSaveLine.Size = new System.Drawing.Size(80, 30);
            this.buSaveLine.TabIndex = 5;
            this.buSaveLine.Text = "&Gem";
            this.buSaveLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buSaveLine.Click += new System.EventHandler(this.buSaveLine_Click);
            // 
            // tbBelobResultat
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.BackColorDisabled2 = System.Drawing.Color.White;
            appearance1.TextHAlignAsString = "Center";
            this.tbBelobResultat.Appearance = appearance1;
            this.tbBelobResultat.BackColor = System.Drawing.Color.White;
            this.tbBelobResultat.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbBelobResultat.ColumnKey = "BelobResultat";
            this.tbBelobResultat.Location = new System.Drawing.Point(415, 23);
            this.tbBelobResultat.Name = "tbBelobResultat";
            this.tbBelobResultat.Size = new System.Drawing.Size(123, 23);
            this.tbBelobResultat.TabIndex = 4;
            this.tbBelobResultat.Text = "Band or column does not exist.";
            // 
            // tbKontoNummer
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.BackColorDisabled2 = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Left";
            this.tbKontoNummer.Appearance = appearance3;
            this.tbKontoNummer.BackColor = System.Drawing.Color.White;
            this.tbKontoNummer.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbKontoNummer.ColumnKey = "KontoNr";
            this.tbKontoNummer.Location = new System.Drawing.Point(3, 23);
            this.tbKontoNummer.Name = "tbKontoNummer";
            this.tbKontoNummer.Size = new System.Drawing.Size(123, 23);
            this.tbKontoNummer.TabIndex = 1;
            this.tbKontoNummer.Text = "Band or column does not exist.";
            // 
            // ultraLabel6
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel6.Appearance = appearance5;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel6.Location = new System.Drawing.Point(132, 3);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel6.TabIndex = 4;
            this.ultraLabel6.Tag = "Kontonavn:";
            this.ultraLabel6.Text = "Kontonavn:";
            this.ultraLabel6.UseAppStyling = false;
            // 
            // tbKontoText
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColor2 = System.Drawing.Color.White;
            appearance15.BackColorDisabled = System.Drawing.Color.White;
            appearance15.BackColorDisabled2 = System.Drawing.Color.White;
            appearance15.TextHAlignAsString = "Left";
            this.tbKontoText.Appearance = appearance15;
            this.tbKontoText.BackColor = System.Drawing.Color.White;
            this.tbKontoText.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbKontoText.ColumnKey = "KontoText";
            this.tbKontoText.Location = new System.Drawing.Point(132, 23);
            this.tbKontoText.Name = "tbKontoText";
            this.tbKontoText.Size = new System.Drawing.Size(277, 23);
            this.tbKontoText.TabIndex = 2;
            this.tbKontoText.TabStop = false;
            this.tbKontoText.Text = "Band or column does not exist.";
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
            // FinansCloseYear_Fill_Panel
            // 
            // 
            // FinansCloseYear_Fill_Panel.ClientArea
            // 
            this.FinansCloseYear_Fill_Panel.ClientArea.Controls.Add(this.tcFinansPerioder);
            this.FinansCloseYear_Fill_Panel.ClientArea.Controls.Add(this.TopPanel);
            this.FinansCloseYear_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FinansCloseYear_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FinansCloseYear_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.FinansCloseYear_Fill_Panel.Name = "FinansCloseYear_Fill_Panel";
            this.FinansCloseYear_Fill_Panel.Size = new System.Drawing.Size(1102, 714);
            this.FinansCloseYear_Fill_Panel.TabIndex = 0;
            // 
            // tcFinansPerioder
            // 
            this.tcFinansPerioder.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcFinansPerioder.Controls.Add(this.ultraTabPageControl1);
            this.tcFinansPerioder.Controls.Add(this.ultraTabPageControl2);
            this.tcFinansPerioder.Controls.Add(this.ultraTabPageControl3);
            this.tcFinansPerioder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcFinansPerioder.Location = new System.Drawing.Point(0, 186);
            this.tcFinansPerioder.Name = "tcFinansPerioder";
            this.tcFinansPerioder.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcFinansPerioder.Size = new System.Drawing.Size(1102, 528);
            this.tcFinansPerioder.TabIndex = 15;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste ( Primo-Poster )";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Liste ( Ultimo-Poster )";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Editer";
            ultraTab3.Visible = false;
            this.tcFinansPerioder.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.tcFinansPerioder.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1098, 502);
            // 
            // TopPanel
            // 
            this.TopPanel.ClientArea.Controls.Add(this.gbNewYear);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(1102, 186);
            this.TopPanel.TabIndex = 1;
            // 
            // gbNewYear
            // 
            this.gbNewYear.Controls.Add(this.label11);
            this.gbNewYear.Controls.Add(this.cbAkkumuleret);
            this.gbNewYear.Controls.Add(this.cbClosedYear);
            this.gbNewYear.Controls.Add(this.dtmPrimoDateAfter);
            this.gbNewYear.Controls.Add(this.lAdvarselAarFor);
            this.gbNewYear.Controls.Add(this.label10);
            this.gbNewYear.Controls.Add(this.tbResultatKonto);
            this.gbNewYear.Controls.Add(this.tbNextYearPeriode);
            this.gbNewYear.Controls.Add(this.label4);
            this.gbNewYear.Controls.Add(this.label3);
            this.gbNewYear.Controls.Add(this.label9);
            this.gbNewYear.Controls.Add(this.tbLastYearResult);
            this.gbNewYear.Controls.Add(this.tbThisYearResult);
            this.gbNewYear.Controls.Add(this.cbSidsteYearPerioder);
            this.gbNewYear.Controls.Add(this.label8);
            this.gbNewYear.Controls.Add(this.tbRunText);
            this.gbNewYear.Controls.Add(this.label7);
            this.gbNewYear.Controls.Add(this.label5);
            this.gbNewYear.Controls.Add(this.dtmUltimoDateBefore);
            this.gbNewYear.Controls.Add(this.dtmPrimoDateBefore);
            this.gbNewYear.Controls.Add(this.dtmUltimoDate);
            this.gbNewYear.Controls.Add(this.dtmPrimoDate);
            this.gbNewYear.Controls.Add(this.cbUltimoPeriode);
            this.gbNewYear.Controls.Add(this.label2);
            this.gbNewYear.Controls.Add(this.cbPrimoMetode);
            this.gbNewYear.Controls.Add(this.label1);
            this.gbNewYear.Controls.Add(this.cbPrimoPeriode);
            this.gbNewYear.Controls.Add(this.label6);
            this.gbNewYear.Location = new System.Drawing.Point(0, 0);
            this.gbNewYear.Name = "gbNewYear";
            this.gbNewYear.Size = new System.Drawing.Size(810, 186);
            this.gbNewYear.TabIndex = 560;
            this.gbNewYear.Text = "Finansperiode Primo / Ultimo";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label11.Location = new System.Drawing.Point(21, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(172, 20);
            this.label11.TabIndex = 681;
            this.label11.Text = "Gamle Årsafslutning";
            // 
            // cbAkkumuleret
            // 
            this.cbAkkumuleret.Checked = true;
            this.cbAkkumuleret.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAkkumuleret.Location = new System.Drawing.Point(133, 72);
            this.cbAkkumuleret.Name = "cbAkkumuleret";
            this.cbAkkumuleret.Size = new System.Drawing.Size(172, 15);
            this.cbAkkumuleret.TabIndex = 680;
            this.cbAkkumuleret.Text = "Årets resultat akkumuleres";
            this.cbAkkumuleret.Visible = false;
            // 
            // cbClosedYear
            // 
            this.cbClosedYear.Enabled = false;
            this.cbClosedYear.Location = new System.Drawing.Point(714, 123);
            this.cbClosedYear.Name = "cbClosedYear";
            this.cbClosedYear.Size = new System.Drawing.Size(80, 15);
            this.cbClosedYear.TabIndex = 100;
            this.cbClosedYear.Text = "Afsluttet";
            // 
            // dtmPrimoDateAfter
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColorDisabled = System.Drawing.Color.White;
            appearance16.ForeColor = System.Drawing.Color.Black;
            appearance16.ForeColorDisabled = System.Drawing.Color.Black;
            this.dtmPrimoDateAfter.Appearance = appearance16;
            this.dtmPrimoDateAfter.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.First;
            this.dtmPrimoDateAfter.BackColor = System.Drawing.Color.White;
            this.dtmPrimoDateAfter.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmPrimoDateAfter.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dtmPrimoDateAfter.Location = new System.Drawing.Point(569, 127);
            this.dtmPrimoDateAfter.Name = "dtmPrimoDateAfter";
            this.dtmPrimoDateAfter.NullText = "00-00-0000";
            this.dtmPrimoDateAfter.ReadOnly = true;
            this.dtmPrimoDateAfter.Size = new System.Drawing.Size(80, 21);
            this.dtmPrimoDateAfter.TabIndex = 60;
            this.dtmPrimoDateAfter.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.ToNextSpecialItem;
            this.dtmPrimoDateAfter.TabStop = false;
            this.dtmPrimoDateAfter.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmPrimoDateAfter.Visible = false;
            // 
            // lAdvarselAarFor
            // 
            this.lAdvarselAarFor.AutoSize = true;
            this.lAdvarselAarFor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAdvarselAarFor.ForeColor = System.Drawing.Color.Red;
            this.lAdvarselAarFor.Location = new System.Drawing.Point(46, 118);
            this.lAdvarselAarFor.Name = "lAdvarselAarFor";
            this.lAdvarselAarFor.Size = new System.Drawing.Size(530, 20);
            this.lAdvarselAarFor.TabIndex = 679;
            this.lAdvarselAarFor.Text = "OBS: Advarsel: Regnskabsåret før skal afsluttes før dette år kan afsluttes!";
            this.lAdvarselAarFor.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(598, 101);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(109, 13);
            this.label10.TabIndex = 678;
            this.label10.Text = "Konto til Årets resultat";
            // 
            // tbResultatKonto
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            appearance25.TextHAlignAsString = "Center";
            this.tbResultatKonto.Appearance = appearance25;
            this.tbResultatKonto.BackColor = System.Drawing.Color.White;
            this.tbResultatKonto.Location = new System.Drawing.Point(713, 100);
            this.tbResultatKonto.Name = "tbResultatKonto";
            this.tbResultatKonto.ReadOnly = true;
            this.tbResultatKonto.Size = new System.Drawing.Size(81, 21);
            this.tbResultatKonto.TabIndex = 90;
            this.tbResultatKonto.TabStop = false;
            // 
            // tbNextYearPeriode
            // 
            appearance21.TextHAlignAsString = "Center";
            this.tbNextYearPeriode.Appearance = appearance21;
            this.tbNextYearPeriode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbNextYearPeriode.Location = new System.Drawing.Point(440, 72);
            this.tbNextYearPeriode.Name = "tbNextYearPeriode";
            this.tbNextYearPeriode.Size = new System.Drawing.Size(105, 21);
            this.tbNextYearPeriode.TabIndex = 30;
            this.tbNextYearPeriode.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(665, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 675;
            this.label4.Text = "(Primo)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(665, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 674;
            this.label3.Text = "(Ultimo)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(710, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 13);
            this.label9.TabIndex = 673;
            this.label9.Text = "Årets resultat";
            // 
            // tbLastYearResult
            // 
            appearance24.TextHAlignAsString = "Right";
            this.tbLastYearResult.Appearance = appearance24;
            this.tbLastYearResult.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbLastYearResult.Location = new System.Drawing.Point(713, 73);
            this.tbLastYearResult.Name = "tbLastYearResult";
            this.tbLastYearResult.Size = new System.Drawing.Size(81, 21);
            this.tbLastYearResult.TabIndex = 80;
            this.tbLastYearResult.TabStop = false;
            // 
            // tbThisYearResult
            // 
            appearance26.TextHAlignAsString = "Right";
            this.tbThisYearResult.Appearance = appearance26;
            this.tbThisYearResult.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbThisYearResult.Location = new System.Drawing.Point(713, 45);
            this.tbThisYearResult.Name = "tbThisYearResult";
            this.tbThisYearResult.Size = new System.Drawing.Size(81, 21);
            this.tbThisYearResult.TabIndex = 70;
            this.tbThisYearResult.TabStop = false;
            // 
            // cbSidsteYearPerioder
            // 
            appearance13.FontData.SizeInPoints = 12F;
            this.cbSidsteYearPerioder.Appearance = appearance13;
            this.cbSidsteYearPerioder.Location = new System.Drawing.Point(440, 148);
            this.cbSidsteYearPerioder.Name = "cbSidsteYearPerioder";
            this.cbSidsteYearPerioder.Size = new System.Drawing.Size(313, 20);
            this.cbSidsteYearPerioder.TabIndex = 120;
            this.cbSidsteYearPerioder.Text = "Spær sidste års perioder for bogføring?";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(66, 145);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(182, 20);
            this.label8.TabIndex = 669;
            this.label8.Text = "3) Skriv START, Tryk Kør";
            // 
            // tbRunText
            // 
            appearance10.TextHAlignAsString = "Center";
            this.tbRunText.Appearance = appearance10;
            this.tbRunText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbRunText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRunText.Location = new System.Drawing.Point(270, 144);
            this.tbRunText.Name = "tbRunText";
            this.tbRunText.Size = new System.Drawing.Size(164, 28);
            this.tbRunText.TabIndex = 110;
            this.tbRunText.TextChanged += new System.EventHandler(this.tbRunText_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(131, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 667;
            this.label7.Text = "År før valgt";
            this.label7.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(566, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 666;
            this.label5.Text = "Valgt År";
            // 
            // dtmUltimoDateBefore
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColorDisabled = System.Drawing.Color.White;
            appearance14.ForeColor = System.Drawing.Color.Black;
            appearance14.ForeColorDisabled = System.Drawing.Color.Black;
            this.dtmUltimoDateBefore.Appearance = appearance14;
            this.dtmUltimoDateBefore.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.First;
            this.dtmUltimoDateBefore.BackColor = System.Drawing.Color.White;
            this.dtmUltimoDateBefore.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmUltimoDateBefore.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dtmUltimoDateBefore.Location = new System.Drawing.Point(219, 96);
            this.dtmUltimoDateBefore.Name = "dtmUltimoDateBefore";
            this.dtmUltimoDateBefore.NullText = "00-00-0000";
            this.dtmUltimoDateBefore.ReadOnly = true;
            this.dtmUltimoDateBefore.Size = new System.Drawing.Size(80, 21);
            this.dtmUltimoDateBefore.TabIndex = 665;
            this.dtmUltimoDateBefore.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.ToNextSpecialItem;
            this.dtmUltimoDateBefore.TabStop = false;
            this.dtmUltimoDateBefore.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmUltimoDateBefore.Visible = false;
            // 
            // dtmPrimoDateBefore
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColorDisabled = System.Drawing.Color.White;
            appearance12.ForeColor = System.Drawing.Color.Black;
            appearance12.ForeColorDisabled = System.Drawing.Color.Black;
            this.dtmPrimoDateBefore.Appearance = appearance12;
            this.dtmPrimoDateBefore.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.First;
            this.dtmPrimoDateBefore.BackColor = System.Drawing.Color.White;
            this.dtmPrimoDateBefore.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmPrimoDateBefore.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dtmPrimoDateBefore.Location = new System.Drawing.Point(133, 96);
            this.dtmPrimoDateBefore.Name = "dtmPrimoDateBefore";
            this.dtmPrimoDateBefore.NullText = "00-00-0000";
            this.dtmPrimoDateBefore.ReadOnly = true;
            this.dtmPrimoDateBefore.Size = new System.Drawing.Size(80, 21);
            this.dtmPrimoDateBefore.TabIndex = 664;
            this.dtmPrimoDateBefore.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.ToNextSpecialItem;
            this.dtmPrimoDateBefore.TabStop = false;
            this.dtmPrimoDateBefore.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmPrimoDateBefore.Visible = false;
            // 
            // dtmUltimoDate
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BackColorDisabled = System.Drawing.Color.White;
            appearance17.ForeColor = System.Drawing.Color.Black;
            appearance17.ForeColorDisabled = System.Drawing.Color.Black;
            this.dtmUltimoDate.Appearance = appearance17;
            this.dtmUltimoDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.First;
            this.dtmUltimoDate.BackColor = System.Drawing.Color.White;
            this.dtmUltimoDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmUltimoDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dtmUltimoDate.Location = new System.Drawing.Point(569, 73);
            this.dtmUltimoDate.Name = "dtmUltimoDate";
            this.dtmUltimoDate.NullText = "00-00-0000";
            this.dtmUltimoDate.ReadOnly = true;
            this.dtmUltimoDate.Size = new System.Drawing.Size(80, 21);
            this.dtmUltimoDate.TabIndex = 50;
            this.dtmUltimoDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.ToNextSpecialItem;
            this.dtmUltimoDate.TabStop = false;
            this.dtmUltimoDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // dtmPrimoDate
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.BackColorDisabled = System.Drawing.Color.White;
            appearance18.ForeColor = System.Drawing.Color.Black;
            appearance18.ForeColorDisabled = System.Drawing.Color.Black;
            this.dtmPrimoDate.Appearance = appearance18;
            this.dtmPrimoDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.First;
            this.dtmPrimoDate.BackColor = System.Drawing.Color.White;
            this.dtmPrimoDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmPrimoDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dtmPrimoDate.Location = new System.Drawing.Point(569, 46);
            this.dtmPrimoDate.Name = "dtmPrimoDate";
            this.dtmPrimoDate.NullText = "00-00-0000";
            this.dtmPrimoDate.ReadOnly = true;
            this.dtmPrimoDate.Size = new System.Drawing.Size(80, 21);
            this.dtmPrimoDate.TabIndex = 40;
            this.dtmPrimoDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.ToNextSpecialItem;
            this.dtmPrimoDate.TabStop = false;
            this.dtmPrimoDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // cbUltimoPeriode
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.TextHAlignAsString = "Center";
            this.cbUltimoPeriode.Appearance = appearance19;
            this.cbUltimoPeriode.BackColor = System.Drawing.Color.White;
            this.cbUltimoPeriode.LimitToList = true;
            this.cbUltimoPeriode.Location = new System.Drawing.Point(6, 96);
            this.cbUltimoPeriode.Name = "cbUltimoPeriode";
            this.cbUltimoPeriode.ReadOnly = true;
            this.cbUltimoPeriode.Size = new System.Drawing.Size(123, 21);
            this.cbUltimoPeriode.TabIndex = 635;
            this.cbUltimoPeriode.TabStop = false;
            this.cbUltimoPeriode.Visible = false;
            this.cbUltimoPeriode.SelectionChanged += new System.EventHandler(this.cbUltimoPeriode_SelectionChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(334, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 634;
            this.label2.Text = "Næste regnskabsår";
            // 
            // cbPrimoMetode
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.TextHAlignAsString = "Center";
            this.cbPrimoMetode.Appearance = appearance20;
            this.cbPrimoMetode.BackColor = System.Drawing.Color.White;
            this.cbPrimoMetode.LimitToList = true;
            this.cbPrimoMetode.Location = new System.Drawing.Point(118, 45);
            this.cbPrimoMetode.Name = "cbPrimoMetode";
            this.cbPrimoMetode.Size = new System.Drawing.Size(172, 21);
            this.cbPrimoMetode.TabIndex = 10;
            this.cbPrimoMetode.SelectionChangeCommitted += new System.EventHandler(this.cbPrimoMetode_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(22, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 15);
            this.label1.TabIndex = 632;
            this.label1.Text = "1) Vælg Metode";
            // 
            // cbPrimoPeriode
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.TextHAlignAsString = "Center";
            this.cbPrimoPeriode.Appearance = appearance22;
            this.cbPrimoPeriode.BackColor = System.Drawing.Color.White;
            this.cbPrimoPeriode.LimitToList = true;
            this.cbPrimoPeriode.Location = new System.Drawing.Point(440, 45);
            this.cbPrimoPeriode.Name = "cbPrimoPeriode";
            this.cbPrimoPeriode.Size = new System.Drawing.Size(123, 21);
            this.cbPrimoPeriode.TabIndex = 20;
            this.cbPrimoPeriode.SelectionChangeCommitted += new System.EventHandler(this.cbPrimoPeriode_SelectionChangeCommitted);
            this.cbPrimoPeriode.SelectionChanged += new System.EventHandler(this.cbPrimoPeriode_SelectionChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(299, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(139, 15);
            this.label6.TabIndex = 630;
            this.label6.Text = "2) Vælg Periode (Primo)";
            // 
            // _FinansCloseYear_Toolbars_Dock_Area_Left
            // 
            this._FinansCloseYear_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCloseYear_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansCloseYear_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FinansCloseYear_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCloseYear_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FinansCloseYear_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._FinansCloseYear_Toolbars_Dock_Area_Left.Name = "_FinansCloseYear_Toolbars_Dock_Area_Left";
            this._FinansCloseYear_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 714);
            this._FinansCloseYear_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansCloseYear_Toolbars_Dock_Area_Right
            // 
            this._FinansCloseYear_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCloseYear_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansCloseYear_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FinansCloseYear_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCloseYear_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FinansCloseYear_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1110, 55);
            this._FinansCloseYear_Toolbars_Dock_Area_Right.Name = "_FinansCloseYear_Toolbars_Dock_Area_Right";
            this._FinansCloseYear_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 714);
            this._FinansCloseYear_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansCloseYear_Toolbars_Dock_Area_Bottom
            // 
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 769);
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.Name = "_FinansCloseYear_Toolbars_Dock_Area_Bottom";
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1118, 8);
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansCloseYear_Toolbars_Dock_Area_Top
            // 
            this._FinansCloseYear_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCloseYear_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansCloseYear_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FinansCloseYear_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCloseYear_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FinansCloseYear_Toolbars_Dock_Area_Top.Name = "_FinansCloseYear_Toolbars_Dock_Area_Top";
            this._FinansCloseYear_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1118, 55);
            this._FinansCloseYear_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // FinansCloseYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1118, 777);
            this.Controls.Add(this.FinansCloseYear_Fill_Panel);
            this.Controls.Add(this._FinansCloseYear_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FinansCloseYear_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FinansCloseYear_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FinansCloseYear_Toolbars_Dock_Area_Top);
            this.Name = "FinansCloseYear";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Finans afslut regnskabsår (Dan Primoposter)";
            this.Load += new System.EventHandler(this.FinansCloseYear_Load);
            this.Shown += new System.EventHandler(this.FinansCloseYear_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FinansCloseYear_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFinansPrimoUltimoBalance)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFinansUltimoBalance)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateLine)).EndInit();
            this.rowEditTemplateLine.ResumeLayout(false);
            this.rowEditTemplateLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.FinansCloseYear_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FinansCloseYear_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcFinansPerioder)).EndInit();
            this.tcFinansPerioder.ResumeLayout(false);
            this.TopPanel.ClientArea.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbNewYear)).EndInit();
            this.gbNewYear.ResumeLayout(false);
            this.gbNewYear.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAkkumuleret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClosedYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmPrimoDateAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultatKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextYearPeriode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastYearResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbThisYearResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSidsteYearPerioder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRunText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmUltimoDateBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmPrimoDateBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmUltimoDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmPrimoDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUltimoPeriode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrimoMetode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrimoPeriode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Infragistics.Win.Misc.UltraPanel FinansCloseYear_Fill_Panel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcFinansPerioder;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridFinansPrimoUltimoBalance;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridFinansUltimoBalance;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate rowEditTemplateLine;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraButton buStyklisteDelete;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraButton buCancelLine;
        private Infragistics.Win.Misc.UltraButton buSaveLine;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbBelobResultat;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbKontoNummer;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbKontoText;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel TopPanel;
        private Infragistics.Win.Misc.UltraGroupBox gbNewYear;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbUltimoPeriode;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbPrimoMetode;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbPrimoPeriode;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtmUltimoDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtmPrimoDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtmUltimoDateBefore;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtmPrimoDateBefore;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRunText;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSidsteYearPerioder;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLastYearResult;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbThisYearResult;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbNextYearPeriode;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbResultatKonto;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCloseYear_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCloseYear_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCloseYear_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCloseYear_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.Label lAdvarselAarFor;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtmPrimoDateAfter;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbClosedYear;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAkkumuleret;
        private System.Windows.Forms.Label label11;
    }
}
