namespace Landaro.GemDocuments
{
  partial class GemImportCSV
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

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
    private Infragistics.Win.Misc.UltraPanel GemImportCSV_Fill_Panel;
    private Infragistics.Win.UltraWinGrid.UltraGrid gridFile;
    private Infragistics.Win.Misc.UltraPanel ultraPanel2;
    private System.Windows.Forms.RichTextBox tbFileView;
    private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cbCsvType;
    private Infragistics.Win.Misc.UltraButton buLinjeFil;
    private Infragistics.Win.UltraWinGrid.UltraCombo cbCodePage;
    private Infragistics.Win.Misc.UltraButton buSeperatorFil;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _GemImportCSV_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _GemImportCSV_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _GemImportCSV_Toolbars_Dock_Area_Bottom;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _GemImportCSV_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl tcVareGruppe;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
    private Infragistics.Win.Misc.UltraPanel ultraPanel5;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
    private Infragistics.Win.Misc.UltraGroupBox gbVareGruppe;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
    private Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate rowEditTemplateLine;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;

    private Infragistics.Win.Misc.UltraButton buStyklisteDelete;
    private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    private Infragistics.Win.Misc.UltraButton buCancelLine;
    private Infragistics.Win.Misc.UltraButton buSaveLine;
    private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbToFeltNavn;
    private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbFromFeltNavn;
    private Infragistics.Win.Misc.UltraLabel ultraLabel6;
    private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbDataFromFile;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFileName;
    private Infragistics.Win.Misc.UltraButton buLoadFileName;
    private Infragistics.Win.Misc.UltraLabel ultraLabel7;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel8;
    private Infragistics.Win.UltraWinEditors.UltraOptionSet rbBestemDataType;
    private Infragistics.Win.Misc.UltraLabel ultraLabel9;
    private Infragistics.Win.Misc.UltraLabel ultraLabel10;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbCountLinesFromFile;
    private Infragistics.Win.Misc.UltraButton buShowFile;
    private Infragistics.Win.Misc.UltraLabel ultraLabel11;
    private Infragistics.Win.Misc.UltraButton buGodkendFile;
    private Infragistics.Win.UltraWinGrid.UltraGrid gridFileView;
    private Infragistics.Win.Misc.UltraLabel ultraLabel5;
    private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbFromFeltType;
    private Infragistics.Win.Misc.UltraLabel ultraLabel13;
    private Infragistics.Win.UltraWinEditors.UltraOptionSet rbColumnNamesLineOne;
    private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbDataToColoumn;
    private Infragistics.Win.Misc.UltraLabel ultraLabel14;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cbDecimalAdskiller;
    private Infragistics.Win.Misc.UltraLabel ultraLabel15;
    private Infragistics.Win.Misc.UltraLabel ultraLabel12;
    private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbActionColumn;
    private Infragistics.Win.Misc.UltraLabel ultraLabel16;
    private Infragistics.Win.Misc.UltraButton buActionSetting;
    private Infragistics.Win.Misc.UltraLabel ultraLabel18;
    private Infragistics.Win.Misc.UltraLabel ultraLabel17;
    private Infragistics.Win.Misc.UltraLabel ultraLabel19;
    public Infragistics.Win.UltraWinGrid.UltraCombo cbToDataTable;
    private Infragistics.Win.UltraWinGrid.UltraCombo cb_col_name;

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
      Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GemImportCSV));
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
      Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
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
      Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinTabControl.UltraTab _mainTabControlInfo_Tab0 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab _mainTabControlInfo_Tab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab _mainTabControlInfo_Tab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.gbVareGruppe = new Infragistics.Win.Misc.UltraGroupBox();
      this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
      this.gridFileView = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.tbFileView = new System.Windows.Forms.RichTextBox();
      this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
      this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
      this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
      this.cbDecimalAdskiller = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
      this.rbColumnNamesLineOne = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
      this.buGodkendFile = new Infragistics.Win.Misc.UltraButton();
      this.buShowFile = new Infragistics.Win.Misc.UltraButton();
      this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
      this.tbCountLinesFromFile = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
      this.cbToDataTable = new Infragistics.Win.UltraWinGrid.UltraCombo();
      this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
      this.rbBestemDataType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
      this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.tbFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.buLoadFileName = new Infragistics.Win.Misc.UltraButton();
      this.cbCsvType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.buLinjeFil = new Infragistics.Win.Misc.UltraButton();
      this.cbCodePage = new Infragistics.Win.UltraWinGrid.UltraCombo();
      this.buSeperatorFil = new Infragistics.Win.Misc.UltraButton();
      this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
      this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
      this.gridFile = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
      this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
      this.buActionSetting = new Infragistics.Win.Misc.UltraButton();
      this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.rowEditTemplateLine = new Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate();
      this.cb_col_name = new Infragistics.Win.UltraWinGrid.UltraCombo();
      this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
      this.tbActionColumn = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
      this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
      this.tbDataToColoumn = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
      this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
      this.tbFromFeltType = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      this.buStyklisteDelete = new Infragistics.Win.Misc.UltraButton();
      this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
      this.buCancelLine = new Infragistics.Win.Misc.UltraButton();
      this.buSaveLine = new Infragistics.Win.Misc.UltraButton();
      this.tbToFeltNavn = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
      this.tbFromFeltNavn = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
      this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
      this.tbDataFromFile = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
      this.GemImportCSV_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
      this.tcVareGruppe = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
      this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
      this._GemImportCSV_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this._GemImportCSV_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._GemImportCSV_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._GemImportCSV_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.ultraTabPageControl6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gbVareGruppe)).BeginInit();
      this.gbVareGruppe.SuspendLayout();
      this.ultraPanel2.ClientArea.SuspendLayout();
      this.ultraPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridFileView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
      this.ultraGroupBox1.SuspendLayout();
      this.ultraPanel1.ClientArea.SuspendLayout();
      this.ultraPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbDecimalAdskiller)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rbColumnNamesLineOne)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbCountLinesFromFile)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbToDataTable)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rbBestemDataType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbCsvType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbCodePage)).BeginInit();
      this.ultraTabPageControl4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
      this.ultraGroupBox3.SuspendLayout();
      this.ultraPanel5.ClientArea.SuspendLayout();
      this.ultraPanel5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridFile)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
      this.ultraGroupBox2.SuspendLayout();
      this.ultraTabPageControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateLine)).BeginInit();
      this.rowEditTemplateLine.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cb_col_name)).BeginInit();
      this.GemImportCSV_Fill_Panel.ClientArea.SuspendLayout();
      this.GemImportCSV_Fill_Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tcVareGruppe)).BeginInit();
      this.tcVareGruppe.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraTabPageControl6
      // 
      this.ultraTabPageControl6.Controls.Add(this.gbVareGruppe);
      this.ultraTabPageControl6.Controls.Add(this.ultraGroupBox1);
      this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabPageControl6.Name = "ultraTabPageControl6";
      this.ultraTabPageControl6.Size = new System.Drawing.Size(1004, 679);
      // 
      // gbVareGruppe
      // 
      this.gbVareGruppe.Controls.Add(this.ultraPanel2);
      this.gbVareGruppe.Dock = System.Windows.Forms.DockStyle.Fill;
      appearance1.FontData.SizeInPoints = 10F;
      appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
      this.gbVareGruppe.HeaderAppearance = appearance1;
      this.gbVareGruppe.Location = new System.Drawing.Point(0, 190);
      this.gbVareGruppe.Name = "gbVareGruppe";
      this.gbVareGruppe.Size = new System.Drawing.Size(1004, 489);
      this.gbVareGruppe.TabIndex = 559;
      this.gbVareGruppe.Text = "Fileview";
      // 
      // ultraPanel2
      // 
      // 
      // ultraPanel2.ClientArea
      // 
      this.ultraPanel2.ClientArea.Controls.Add(this.gridFileView);
      this.ultraPanel2.ClientArea.Controls.Add(this.tbFileView);
      this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraPanel2.Location = new System.Drawing.Point(3, 19);
      this.ultraPanel2.Name = "ultraPanel2";
      this.ultraPanel2.Size = new System.Drawing.Size(998, 467);
      this.ultraPanel2.TabIndex = 9;
      // 
      // gridFileView
      // 
      this.gridFileView.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
      this.gridFileView.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.gridFileView.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance2.BorderColor = System.Drawing.SystemColors.Window;
      this.gridFileView.DisplayLayout.GroupByBox.Appearance = appearance2;
      appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
      this.gridFileView.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
      this.gridFileView.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.gridFileView.DisplayLayout.GroupByBox.Hidden = true;
      appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance4.BackColor2 = System.Drawing.SystemColors.Control;
      appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
      this.gridFileView.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
      this.gridFileView.DisplayLayout.MaxColScrollRegions = 1;
      this.gridFileView.DisplayLayout.MaxRowScrollRegions = 1;
      appearance5.BackColor = System.Drawing.SystemColors.Window;
      appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.gridFileView.DisplayLayout.Override.ActiveCellAppearance = appearance5;
      appearance6.BackColor = System.Drawing.SystemColors.Highlight;
      appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.gridFileView.DisplayLayout.Override.ActiveRowAppearance = appearance6;
      this.gridFileView.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
      this.gridFileView.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
      this.gridFileView.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
      this.gridFileView.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.gridFileView.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance7.BackColor = System.Drawing.SystemColors.Window;
      this.gridFileView.DisplayLayout.Override.CardAreaAppearance = appearance7;
      appearance8.BorderColor = System.Drawing.Color.Silver;
      appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.gridFileView.DisplayLayout.Override.CellAppearance = appearance8;
      this.gridFileView.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.gridFileView.DisplayLayout.Override.CellPadding = 0;
      this.gridFileView.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
      this.gridFileView.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
      this.gridFileView.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
      this.gridFileView.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
      appearance9.BackColor = System.Drawing.SystemColors.Control;
      appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance9.BorderColor = System.Drawing.SystemColors.Window;
      this.gridFileView.DisplayLayout.Override.GroupByRowAppearance = appearance9;
      appearance10.TextHAlignAsString = "Left";
      this.gridFileView.DisplayLayout.Override.HeaderAppearance = appearance10;
      this.gridFileView.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.gridFileView.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance11.BackColor = System.Drawing.SystemColors.Window;
      appearance11.BorderColor = System.Drawing.Color.Silver;
      this.gridFileView.DisplayLayout.Override.RowAppearance = appearance11;
      this.gridFileView.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
      this.gridFileView.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      this.gridFileView.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      this.gridFileView.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
      appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
      this.gridFileView.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
      this.gridFileView.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.gridFileView.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.gridFileView.DisplayLayout.UseFixedHeaders = true;
      this.gridFileView.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
      this.gridFileView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridFileView.Location = new System.Drawing.Point(0, 140);
      this.gridFileView.Name = "gridFileView";
      this.gridFileView.Size = new System.Drawing.Size(998, 327);
      this.gridFileView.TabIndex = 8;
      this.gridFileView.Text = "ultraGrid1";
      this.gridFileView.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFileView_InitializeLayout);
      // 
      // tbFileView
      // 
      this.tbFileView.Dock = System.Windows.Forms.DockStyle.Top;
      this.tbFileView.Location = new System.Drawing.Point(0, 0);
      this.tbFileView.Name = "tbFileView";
      this.tbFileView.ReadOnly = true;
      this.tbFileView.Size = new System.Drawing.Size(998, 140);
      this.tbFileView.TabIndex = 5;
      this.tbFileView.Text = "";
      // 
      // ultraGroupBox1
      // 
      this.ultraGroupBox1.Controls.Add(this.ultraPanel1);
      this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
      appearance13.FontData.SizeInPoints = 10F;
      appearance13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
      this.ultraGroupBox1.HeaderAppearance = appearance13;
      this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
      this.ultraGroupBox1.Name = "ultraGroupBox1";
      this.ultraGroupBox1.Size = new System.Drawing.Size(1004, 190);
      this.ultraGroupBox1.TabIndex = 560;
      this.ultraGroupBox1.Text = "CSV Fil læse- og skrive- opsætning";
      // 
      // ultraPanel1
      // 
      // 
      // ultraPanel1.ClientArea
      // 
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel14);
      this.ultraPanel1.ClientArea.Controls.Add(this.cbDecimalAdskiller);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel13);
      this.ultraPanel1.ClientArea.Controls.Add(this.rbColumnNamesLineOne);
      this.ultraPanel1.ClientArea.Controls.Add(this.buGodkendFile);
      this.ultraPanel1.ClientArea.Controls.Add(this.buShowFile);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel11);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel10);
      this.ultraPanel1.ClientArea.Controls.Add(this.tbCountLinesFromFile);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel9);
      this.ultraPanel1.ClientArea.Controls.Add(this.cbToDataTable);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel8);
      this.ultraPanel1.ClientArea.Controls.Add(this.rbBestemDataType);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel7);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
      this.ultraPanel1.ClientArea.Controls.Add(this.tbFileName);
      this.ultraPanel1.ClientArea.Controls.Add(this.buLoadFileName);
      this.ultraPanel1.ClientArea.Controls.Add(this.cbCsvType);
      this.ultraPanel1.ClientArea.Controls.Add(this.buLinjeFil);
      this.ultraPanel1.ClientArea.Controls.Add(this.cbCodePage);
      this.ultraPanel1.ClientArea.Controls.Add(this.buSeperatorFil);
      this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraPanel1.Location = new System.Drawing.Point(3, 19);
      this.ultraPanel1.Name = "ultraPanel1";
      this.ultraPanel1.Size = new System.Drawing.Size(998, 168);
      this.ultraPanel1.TabIndex = 8;
      // 
      // ultraLabel14
      // 
      this.ultraLabel14.AutoSize = true;
      this.ultraLabel14.Location = new System.Drawing.Point(364, 14);
      this.ultraLabel14.Name = "ultraLabel14";
      this.ultraLabel14.Size = new System.Drawing.Size(107, 14);
      this.ultraLabel14.TabIndex = 638;
      this.ultraLabel14.Text = "Decimal adskiller i fil";
      // 
      // cbDecimalAdskiller
      // 
      valueListItem1.DataValue = ",";
      valueListItem1.DisplayText = "(\",\") Komma";
      valueListItem2.DataValue = ".";
      valueListItem2.DisplayText = "(\".\") Punktum";
      this.cbDecimalAdskiller.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
      this.cbDecimalAdskiller.Location = new System.Drawing.Point(495, 10);
      this.cbDecimalAdskiller.Name = "cbDecimalAdskiller";
      this.cbDecimalAdskiller.Size = new System.Drawing.Size(113, 21);
      this.cbDecimalAdskiller.TabIndex = 637;
      // 
      // ultraLabel13
      // 
      this.ultraLabel13.AutoSize = true;
      this.ultraLabel13.Location = new System.Drawing.Point(146, 91);
      this.ultraLabel13.Name = "ultraLabel13";
      this.ultraLabel13.Size = new System.Drawing.Size(160, 14);
      this.ultraLabel13.TabIndex = 636;
      this.ultraLabel13.Text = "Linje 1 i filen er kolonnenavne?";
      // 
      // rbColumnNamesLineOne
      // 
      this.rbColumnNamesLineOne.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      valueListItem3.CheckState = System.Windows.Forms.CheckState.Checked;
      valueListItem3.DataValue = ((object)(true));
      valueListItem3.DisplayText = "Ja";
      valueListItem4.DataValue = ((object)(false));
      valueListItem4.DisplayText = "Nej";
      this.rbColumnNamesLineOne.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
      this.rbColumnNamesLineOne.Location = new System.Drawing.Point(352, 91);
      this.rbColumnNamesLineOne.Name = "rbColumnNamesLineOne";
      this.rbColumnNamesLineOne.Size = new System.Drawing.Size(77, 15);
      this.rbColumnNamesLineOne.TabIndex = 635;
      // 
      // buGodkendFile
      // 
      appearance14.Image = ((object)(resources.GetObject("appearance13.Image")));
      appearance14.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance13.ImageBackground")));
      this.buGodkendFile.Appearance = appearance14;
      this.buGodkendFile.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2008LauncherButton;
      this.buGodkendFile.Enabled = false;
      this.buGodkendFile.Location = new System.Drawing.Point(704, 90);
      this.buGodkendFile.Name = "buGodkendFile";
      this.buGodkendFile.Padding = new System.Drawing.Size(3, 0);
      this.buGodkendFile.ShowOutline = false;
      this.buGodkendFile.Size = new System.Drawing.Size(90, 35);
      this.buGodkendFile.TabIndex = 634;
      this.buGodkendFile.Text = "Godkend";
      this.buGodkendFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.buGodkendFile.Click += new System.EventHandler(this.buGodkendFile_Click);
      // 
      // buShowFile
      // 
      appearance15.Image = ((object)(resources.GetObject("appearance14.Image")));
      appearance15.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance14.ImageBackground")));
      this.buShowFile.Appearance = appearance15;
      this.buShowFile.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2008LauncherButton;
      this.buShowFile.Location = new System.Drawing.Point(608, 90);
      this.buShowFile.Name = "buShowFile";
      this.buShowFile.Padding = new System.Drawing.Size(3, 0);
      this.buShowFile.ShowOutline = false;
      this.buShowFile.Size = new System.Drawing.Size(90, 35);
      this.buShowFile.TabIndex = 633;
      this.buShowFile.Text = "Vis fil";
      this.buShowFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.buShowFile.Click += new System.EventHandler(this.buShowFile_Click);
      // 
      // ultraLabel11
      // 
      this.ultraLabel11.AutoSize = true;
      this.ultraLabel11.Location = new System.Drawing.Point(213, 135);
      this.ultraLabel11.Name = "ultraLabel11";
      this.ultraLabel11.Size = new System.Drawing.Size(129, 14);
      this.ultraLabel11.TabIndex = 632;
      this.ultraLabel11.Text = "til opsætning (MAX. 100)";
      // 
      // ultraLabel10
      // 
      this.ultraLabel10.AutoSize = true;
      this.ultraLabel10.Location = new System.Drawing.Point(15, 135);
      this.ultraLabel10.Name = "ultraLabel10";
      this.ultraLabel10.Size = new System.Drawing.Size(109, 14);
      this.ultraLabel10.TabIndex = 631;
      this.ultraLabel10.Text = "Læs antal linjer fra fil";
      // 
      // tbCountLinesFromFile
      // 
      this.tbCountLinesFromFile.Location = new System.Drawing.Point(146, 131);
      this.tbCountLinesFromFile.MaskInput = "{LOC}nn,nnn,nnn";
      this.tbCountLinesFromFile.MaxValue = 100;
      this.tbCountLinesFromFile.MinValue = 0;
      this.tbCountLinesFromFile.Name = "tbCountLinesFromFile";
      this.tbCountLinesFromFile.NullText = "1";
      this.tbCountLinesFromFile.PromptChar = ' ';
      this.tbCountLinesFromFile.Size = new System.Drawing.Size(61, 21);
      this.tbCountLinesFromFile.TabIndex = 630;
      // 
      // ultraLabel9
      // 
      this.ultraLabel9.AutoSize = true;
      this.ultraLabel9.Location = new System.Drawing.Point(623, 14);
      this.ultraLabel9.Name = "ultraLabel9";
      this.ultraLabel9.Size = new System.Drawing.Size(126, 14);
      this.ultraLabel9.TabIndex = 629;
      this.ultraLabel9.Text = "Kartotek der indlæses til";
      // 
      // cbToDataTable
      // 
      appearance16.BackColor = System.Drawing.SystemColors.Window;
      appearance16.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.cbToDataTable.DisplayLayout.Appearance = appearance16;
      this.cbToDataTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.cbToDataTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance17.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance17.BorderColor = System.Drawing.SystemColors.Window;
      this.cbToDataTable.DisplayLayout.GroupByBox.Appearance = appearance17;
      appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
      this.cbToDataTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance18;
      this.cbToDataTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance19.BackColor2 = System.Drawing.SystemColors.Control;
      appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
      this.cbToDataTable.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
      this.cbToDataTable.DisplayLayout.MaxColScrollRegions = 1;
      this.cbToDataTable.DisplayLayout.MaxRowScrollRegions = 1;
      appearance20.BackColor = System.Drawing.SystemColors.Window;
      appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
      this.cbToDataTable.DisplayLayout.Override.ActiveCellAppearance = appearance20;
      appearance21.BackColor = System.Drawing.SystemColors.Highlight;
      appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cbToDataTable.DisplayLayout.Override.ActiveRowAppearance = appearance21;
      this.cbToDataTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.cbToDataTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance22.BackColor = System.Drawing.SystemColors.Window;
      this.cbToDataTable.DisplayLayout.Override.CardAreaAppearance = appearance22;
      appearance23.BorderColor = System.Drawing.Color.Silver;
      appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.cbToDataTable.DisplayLayout.Override.CellAppearance = appearance23;
      this.cbToDataTable.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.cbToDataTable.DisplayLayout.Override.CellPadding = 0;
      appearance24.BackColor = System.Drawing.SystemColors.Control;
      appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance24.BorderColor = System.Drawing.SystemColors.Window;
      this.cbToDataTable.DisplayLayout.Override.GroupByRowAppearance = appearance24;
      appearance25.TextHAlignAsString = "Left";
      this.cbToDataTable.DisplayLayout.Override.HeaderAppearance = appearance25;
      this.cbToDataTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.cbToDataTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance26.BackColor = System.Drawing.SystemColors.Window;
      appearance26.BorderColor = System.Drawing.Color.Silver;
      this.cbToDataTable.DisplayLayout.Override.RowAppearance = appearance26;
      this.cbToDataTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
      this.cbToDataTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
      this.cbToDataTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.cbToDataTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.cbToDataTable.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.cbToDataTable.Location = new System.Drawing.Point(766, 9);
      this.cbToDataTable.Name = "cbToDataTable";
      this.cbToDataTable.Size = new System.Drawing.Size(202, 22);
      this.cbToDataTable.TabIndex = 628;
      this.cbToDataTable.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbToDataTable_InitializeLayout);
      // 
      // ultraLabel8
      // 
      this.ultraLabel8.AutoSize = true;
      this.ultraLabel8.Location = new System.Drawing.Point(146, 111);
      this.ultraLabel8.Name = "ultraLabel8";
      this.ultraLabel8.Size = new System.Drawing.Size(182, 14);
      this.ultraLabel8.TabIndex = 627;
      this.ultraLabel8.Text = "Prøv af bestemme datatyper i filen?";
      // 
      // rbBestemDataType
      // 
      this.rbBestemDataType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
      valueListItem5.DataValue = ((object)(true));
      valueListItem5.DisplayText = "Ja";
      valueListItem6.DataValue = ((object)(false));
      valueListItem6.DisplayText = "Nej";
      this.rbBestemDataType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
      this.rbBestemDataType.Location = new System.Drawing.Point(352, 111);
      this.rbBestemDataType.Name = "rbBestemDataType";
      this.rbBestemDataType.Size = new System.Drawing.Size(77, 15);
      this.rbBestemDataType.TabIndex = 626;
      // 
      // ultraLabel7
      // 
      this.ultraLabel7.AutoSize = true;
      this.ultraLabel7.Location = new System.Drawing.Point(15, 14);
      this.ultraLabel7.Name = "ultraLabel7";
      this.ultraLabel7.Size = new System.Drawing.Size(107, 14);
      this.ultraLabel7.TabIndex = 625;
      this.ultraLabel7.Text = "Kolonne adskiller i fil";
      // 
      // ultraLabel2
      // 
      this.ultraLabel2.AutoSize = true;
      this.ultraLabel2.Location = new System.Drawing.Point(15, 41);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(66, 14);
      this.ultraLabel2.TabIndex = 624;
      this.ultraLabel2.Text = "Tegnsæt i fil";
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.AutoSize = true;
      this.ultraLabel1.Location = new System.Drawing.Point(15, 69);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(84, 14);
      this.ultraLabel1.TabIndex = 623;
      this.ultraLabel1.Text = "Fil til opsætning";
      // 
      // tbFileName
      // 
      this.tbFileName.Location = new System.Drawing.Point(146, 65);
      this.tbFileName.Name = "tbFileName";
      this.tbFileName.Size = new System.Drawing.Size(283, 21);
      this.tbFileName.TabIndex = 622;
      // 
      // buLoadFileName
      // 
      appearance28.Image = ((object)(resources.GetObject("appearance27.Image")));
      appearance28.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance27.ImageBackground")));
      this.buLoadFileName.Appearance = appearance28;
      this.buLoadFileName.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2008LauncherButton;
      this.buLoadFileName.Location = new System.Drawing.Point(435, 65);
      this.buLoadFileName.Name = "buLoadFileName";
      this.buLoadFileName.Padding = new System.Drawing.Size(3, 0);
      this.buLoadFileName.ShowOutline = false;
      this.buLoadFileName.Size = new System.Drawing.Size(30, 27);
      this.buLoadFileName.TabIndex = 621;
      this.buLoadFileName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.buLoadFileName.Click += new System.EventHandler(this.buLoadFileName_Click);
      // 
      // cbCsvType
      // 
      this.cbCsvType.Location = new System.Drawing.Point(146, 10);
      this.cbCsvType.Name = "cbCsvType";
      this.cbCsvType.Size = new System.Drawing.Size(202, 21);
      this.cbCsvType.TabIndex = 4;
      // 
      // buLinjeFil
      // 
      this.buLinjeFil.Location = new System.Drawing.Point(883, 41);
      this.buLinjeFil.Name = "buLinjeFil";
      this.buLinjeFil.Size = new System.Drawing.Size(85, 19);
      this.buLinjeFil.TabIndex = 2;
      this.buLinjeFil.Text = "LinjeFil";
      this.buLinjeFil.Visible = false;
      this.buLinjeFil.Click += new System.EventHandler(this.buLinjeFil_Click);
      // 
      // cbCodePage
      // 
      appearance29.BackColor = System.Drawing.SystemColors.Window;
      appearance29.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.cbCodePage.DisplayLayout.Appearance = appearance29;
      this.cbCodePage.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.cbCodePage.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance30.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance30.BorderColor = System.Drawing.SystemColors.Window;
      this.cbCodePage.DisplayLayout.GroupByBox.Appearance = appearance30;
      appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
      this.cbCodePage.DisplayLayout.GroupByBox.BandLabelAppearance = appearance31;
      this.cbCodePage.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance32.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance32.BackColor2 = System.Drawing.SystemColors.Control;
      appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
      this.cbCodePage.DisplayLayout.GroupByBox.PromptAppearance = appearance32;
      this.cbCodePage.DisplayLayout.MaxColScrollRegions = 1;
      this.cbCodePage.DisplayLayout.MaxRowScrollRegions = 1;
      appearance33.BackColor = System.Drawing.SystemColors.Window;
      appearance33.ForeColor = System.Drawing.SystemColors.ControlText;
      this.cbCodePage.DisplayLayout.Override.ActiveCellAppearance = appearance33;
      appearance34.BackColor = System.Drawing.SystemColors.Highlight;
      appearance34.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cbCodePage.DisplayLayout.Override.ActiveRowAppearance = appearance34;
      this.cbCodePage.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.cbCodePage.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance35.BackColor = System.Drawing.SystemColors.Window;
      this.cbCodePage.DisplayLayout.Override.CardAreaAppearance = appearance35;
      appearance36.BorderColor = System.Drawing.Color.Silver;
      appearance36.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.cbCodePage.DisplayLayout.Override.CellAppearance = appearance36;
      this.cbCodePage.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.cbCodePage.DisplayLayout.Override.CellPadding = 0;
      appearance37.BackColor = System.Drawing.SystemColors.Control;
      appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance37.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance37.BorderColor = System.Drawing.SystemColors.Window;
      this.cbCodePage.DisplayLayout.Override.GroupByRowAppearance = appearance37;
      appearance38.TextHAlignAsString = "Left";
      this.cbCodePage.DisplayLayout.Override.HeaderAppearance = appearance38;
      this.cbCodePage.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.cbCodePage.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance39.BackColor = System.Drawing.SystemColors.Window;
      appearance39.BorderColor = System.Drawing.Color.Silver;
      this.cbCodePage.DisplayLayout.Override.RowAppearance = appearance39;
      this.cbCodePage.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance40.BackColor = System.Drawing.SystemColors.ControlLight;
      this.cbCodePage.DisplayLayout.Override.TemplateAddRowAppearance = appearance40;
      this.cbCodePage.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.cbCodePage.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.cbCodePage.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.cbCodePage.Location = new System.Drawing.Point(146, 37);
      this.cbCodePage.Name = "cbCodePage";
      this.cbCodePage.Size = new System.Drawing.Size(202, 22);
      this.cbCodePage.TabIndex = 1;
      // 
      // buSeperatorFil
      // 
      this.buSeperatorFil.Location = new System.Drawing.Point(883, 66);
      this.buSeperatorFil.Name = "buSeperatorFil";
      this.buSeperatorFil.Size = new System.Drawing.Size(85, 22);
      this.buSeperatorFil.TabIndex = 0;
      this.buSeperatorFil.Text = "SeperatorFil";
      this.buSeperatorFil.Visible = false;
      this.buSeperatorFil.Click += new System.EventHandler(this.buSeperatorFil_Click);
      // 
      // ultraTabPageControl4
      // 
      this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox3);
      this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox2);
      this.ultraTabPageControl4.Enabled = false;
      this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 23);
      this.ultraTabPageControl4.Name = "ultraTabPageControl4";
      this.ultraTabPageControl4.Size = new System.Drawing.Size(1004, 679);
      // 
      // ultraGroupBox3
      // 
      this.ultraGroupBox3.Controls.Add(this.ultraPanel5);
      this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
      appearance41.FontData.SizeInPoints = 10F;
      appearance41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
      this.ultraGroupBox3.HeaderAppearance = appearance41;
      this.ultraGroupBox3.Location = new System.Drawing.Point(0, 96);
      this.ultraGroupBox3.Name = "ultraGroupBox3";
      this.ultraGroupBox3.Size = new System.Drawing.Size(1004, 583);
      this.ultraGroupBox3.TabIndex = 562;
      this.ultraGroupBox3.Text = "Feltopsætning";
      // 
      // ultraPanel5
      // 
      // 
      // ultraPanel5.ClientArea
      // 
      this.ultraPanel5.ClientArea.Controls.Add(this.gridFile);
      this.ultraPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraPanel5.Location = new System.Drawing.Point(3, 19);
      this.ultraPanel5.Name = "ultraPanel5";
      this.ultraPanel5.Size = new System.Drawing.Size(998, 561);
      this.ultraPanel5.TabIndex = 9;
      // 
      // gridFile
      // 
      this.gridFile.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
      this.gridFile.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.gridFile.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      this.gridFile.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.gridFile.DisplayLayout.GroupByBox.Hidden = true;
      this.gridFile.DisplayLayout.MaxColScrollRegions = 1;
      this.gridFile.DisplayLayout.MaxRowScrollRegions = 1;
      this.gridFile.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
      this.gridFile.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
      this.gridFile.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
      this.gridFile.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
      this.gridFile.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.gridFile.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.gridFile.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.gridFile.DisplayLayout.Override.CellPadding = 0;
      this.gridFile.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
      this.gridFile.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
      this.gridFile.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
      this.gridFile.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
      this.gridFile.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.gridFile.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      this.gridFile.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
      this.gridFile.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      this.gridFile.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
      this.gridFile.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      this.gridFile.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.gridFile.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.gridFile.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
      this.gridFile.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridFile.Location = new System.Drawing.Point(0, 0);
      this.gridFile.Name = "gridFile";
      this.gridFile.Size = new System.Drawing.Size(998, 561);
      this.gridFile.TabIndex = 7;
      this.gridFile.Text = "ultraGrid1";
      this.gridFile.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFile_InitializeLayout);
      this.gridFile.AfterRowActivate += new System.EventHandler(this.gridFile_AfterRowActivate);
      this.gridFile.DoubleClick += new System.EventHandler(this.gridFile_DoubleClick);
      // 
      // ultraGroupBox2
      // 
      this.ultraGroupBox2.Controls.Add(this.ultraLabel19);
      this.ultraGroupBox2.Controls.Add(this.ultraLabel18);
      this.ultraGroupBox2.Controls.Add(this.ultraLabel17);
      this.ultraGroupBox2.Controls.Add(this.ultraLabel16);
      this.ultraGroupBox2.Controls.Add(this.buActionSetting);
      this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
      appearance42.FontData.SizeInPoints = 10F;
      appearance42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
      this.ultraGroupBox2.HeaderAppearance = appearance42;
      this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
      this.ultraGroupBox2.Name = "ultraGroupBox2";
      this.ultraGroupBox2.Size = new System.Drawing.Size(1004, 96);
      this.ultraGroupBox2.TabIndex = 561;
      this.ultraGroupBox2.Text = "Feltopsætning og handlingsaktion";
      // 
      // ultraLabel19
      // 
      this.ultraLabel19.AutoSize = true;
      this.ultraLabel19.Location = new System.Drawing.Point(328, 59);
      this.ultraLabel19.Name = "ultraLabel19";
      this.ultraLabel19.Size = new System.Drawing.Size(305, 14);
      this.ultraLabel19.TabIndex = 639;
      this.ultraLabel19.Text = "(Sæt V i \"Aktion\" den kolonne, som indeholder denne værdi.";
      // 
      // ultraLabel18
      // 
      this.ultraLabel18.AutoSize = true;
      this.ultraLabel18.Location = new System.Drawing.Point(328, 44);
      this.ultraLabel18.Name = "ultraLabel18";
      this.ultraLabel18.Size = new System.Drawing.Size(462, 14);
      this.ultraLabel18.TabIndex = 638;
      this.ultraLabel18.Text = "Værdier i en kolonne, som angiver RETTE/OPRETTE/SLETTE kode fra importfil ved imp" +
          "ort";
      // 
      // ultraLabel17
      // 
      appearance43.FontData.UnderlineAsString = "True";
      this.ultraLabel17.Appearance = appearance43;
      this.ultraLabel17.AutoSize = true;
      this.ultraLabel17.Location = new System.Drawing.Point(328, 28);
      this.ultraLabel17.Name = "ultraLabel17";
      this.ultraLabel17.Size = new System.Drawing.Size(88, 14);
      this.ultraLabel17.TabIndex = 637;
      this.ultraLabel17.Text = "Handlingsaktion:";
      // 
      // ultraLabel16
      // 
      this.ultraLabel16.AutoSize = true;
      this.ultraLabel16.Location = new System.Drawing.Point(19, 44);
      this.ultraLabel16.Name = "ultraLabel16";
      this.ultraLabel16.Size = new System.Drawing.Size(147, 14);
      this.ultraLabel16.TabIndex = 636;
      this.ultraLabel16.Text = "Handlingsaktions opsætning";
      // 
      // buActionSetting
      // 
      appearance44.Image = ((object)(resources.GetObject("appearance43.Image")));
      appearance44.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance43.ImageBackground")));
      this.buActionSetting.Appearance = appearance44;
      this.buActionSetting.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2008LauncherButton;
      this.buActionSetting.Enabled = false;
      this.buActionSetting.Location = new System.Drawing.Point(202, 34);
      this.buActionSetting.Name = "buActionSetting";
      this.buActionSetting.Padding = new System.Drawing.Size(3, 0);
      this.buActionSetting.ShowOutline = false;
      this.buActionSetting.Size = new System.Drawing.Size(90, 35);
      this.buActionSetting.TabIndex = 635;
      this.buActionSetting.Text = "Aktion";
      this.buActionSetting.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.buActionSetting.Click += new System.EventHandler(this.buActionSetting_Click);
      // 
      // ultraTabPageControl1
      // 
      this.ultraTabPageControl1.Controls.Add(this.rowEditTemplateLine);
      this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabPageControl1.Name = "ultraTabPageControl1";
      this.ultraTabPageControl1.Size = new System.Drawing.Size(1004, 679);
      // 
      // rowEditTemplateLine
      // 
      appearance45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.rowEditTemplateLine.Appearance = appearance45;
      this.rowEditTemplateLine.AutoScroll = true;
      this.rowEditTemplateLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.rowEditTemplateLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.rowEditTemplateLine.Controls.Add(this.cb_col_name);
      this.rowEditTemplateLine.Controls.Add(this.ultraLabel12);
      this.rowEditTemplateLine.Controls.Add(this.tbActionColumn);
      this.rowEditTemplateLine.Controls.Add(this.ultraLabel15);
      this.rowEditTemplateLine.Controls.Add(this.tbDataToColoumn);
      this.rowEditTemplateLine.Controls.Add(this.ultraLabel5);
      this.rowEditTemplateLine.Controls.Add(this.tbFromFeltType);
      this.rowEditTemplateLine.Controls.Add(this.ultraLabel3);
      this.rowEditTemplateLine.Controls.Add(this.buStyklisteDelete);
      this.rowEditTemplateLine.Controls.Add(this.ultraLabel4);
      this.rowEditTemplateLine.Controls.Add(this.buCancelLine);
      this.rowEditTemplateLine.Controls.Add(this.buSaveLine);
      this.rowEditTemplateLine.Controls.Add(this.tbToFeltNavn);
      this.rowEditTemplateLine.Controls.Add(this.tbFromFeltNavn);
      this.rowEditTemplateLine.Controls.Add(this.ultraLabel6);
      this.rowEditTemplateLine.Controls.Add(this.tbDataFromFile);
      this.rowEditTemplateLine.DialogSettings.AcceptButton = this.buSaveLine;
      this.rowEditTemplateLine.DialogSettings.CancelButton = this.buCancelLine;
      this.rowEditTemplateLine.DialogSettings.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.rowEditTemplateLine.DialogSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("rowEditTemplateLine.DialogSettings.Icon")));
      this.rowEditTemplateLine.Location = new System.Drawing.Point(5, 3);
      this.rowEditTemplateLine.Name = "rowEditTemplateLine";
      this.rowEditTemplateLine.Size = new System.Drawing.Size(865, 100);
      this.rowEditTemplateLine.TabIndex = 640;
      this.rowEditTemplateLine.Visible = false;
      // 
      // cb_col_name
      // 
      appearance46.BackColor = System.Drawing.Color.White;
      appearance46.BackColorDisabled = System.Drawing.Color.White;
      appearance46.ForeColor = System.Drawing.Color.Black;
      appearance46.ForeColorDisabled = System.Drawing.Color.Black;
      appearance46.TextHAlignAsString = "Left";
      this.cb_col_name.Appearance = appearance46;
      this.cb_col_name.AutoSize = false;
      this.cb_col_name.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance47.BackColor = System.Drawing.SystemColors.Window;
      appearance47.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.cb_col_name.DisplayLayout.Appearance = appearance47;
      this.cb_col_name.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.cb_col_name.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance48.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance48.BorderColor = System.Drawing.SystemColors.Window;
      this.cb_col_name.DisplayLayout.GroupByBox.Appearance = appearance48;
      appearance49.ForeColor = System.Drawing.SystemColors.GrayText;
      this.cb_col_name.DisplayLayout.GroupByBox.BandLabelAppearance = appearance49;
      this.cb_col_name.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance50.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance50.BackColor2 = System.Drawing.SystemColors.Control;
      appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
      this.cb_col_name.DisplayLayout.GroupByBox.PromptAppearance = appearance50;
      this.cb_col_name.DisplayLayout.MaxColScrollRegions = 1;
      this.cb_col_name.DisplayLayout.MaxRowScrollRegions = 1;
      appearance51.BackColor = System.Drawing.SystemColors.Window;
      appearance51.ForeColor = System.Drawing.SystemColors.ControlText;
      this.cb_col_name.DisplayLayout.Override.ActiveCellAppearance = appearance51;
      appearance52.BackColor = System.Drawing.SystemColors.Highlight;
      appearance52.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cb_col_name.DisplayLayout.Override.ActiveRowAppearance = appearance52;
      this.cb_col_name.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.cb_col_name.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance53.BackColor = System.Drawing.SystemColors.Window;
      this.cb_col_name.DisplayLayout.Override.CardAreaAppearance = appearance53;
      appearance54.BorderColor = System.Drawing.Color.Silver;
      appearance54.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.cb_col_name.DisplayLayout.Override.CellAppearance = appearance54;
      this.cb_col_name.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.cb_col_name.DisplayLayout.Override.CellPadding = 0;
      appearance55.BackColor = System.Drawing.SystemColors.Control;
      appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance55.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance55.BorderColor = System.Drawing.SystemColors.Window;
      this.cb_col_name.DisplayLayout.Override.GroupByRowAppearance = appearance55;
      appearance56.TextHAlignAsString = "Left";
      this.cb_col_name.DisplayLayout.Override.HeaderAppearance = appearance56;
      this.cb_col_name.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.cb_col_name.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance57.BackColor = System.Drawing.SystemColors.Window;
      appearance57.BorderColor = System.Drawing.Color.Silver;
      this.cb_col_name.DisplayLayout.Override.RowAppearance = appearance57;
      this.cb_col_name.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance58.BackColor = System.Drawing.SystemColors.ControlLight;
      this.cb_col_name.DisplayLayout.Override.TemplateAddRowAppearance = appearance58;
      this.cb_col_name.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.cb_col_name.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.cb_col_name.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.cb_col_name.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
      this.cb_col_name.Location = new System.Drawing.Point(3, 52);
      this.cb_col_name.Name = "cb_col_name";
      this.cb_col_name.Size = new System.Drawing.Size(123, 23);
      this.cb_col_name.TabIndex = 20;
      this.cb_col_name.UseAppStyling = false;
      this.cb_col_name.Visible = false;
      this.cb_col_name.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_col_name_InitializeLayout);
      this.cb_col_name.ValueChanged += new System.EventHandler(this.cb_col_name_ValueChanged);
      // 
      // ultraLabel12
      // 
      appearance59.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel12.Appearance = appearance59;
      this.ultraLabel12.AutoSize = true;
      this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.ultraLabel12.Location = new System.Drawing.Point(812, 3);
      this.ultraLabel12.Name = "ultraLabel12";
      this.ultraLabel12.Size = new System.Drawing.Size(39, 14);
      this.ultraLabel12.TabIndex = 19;
      this.ultraLabel12.Tag = "Aktion";
      this.ultraLabel12.Text = "Aktion:";
      this.ultraLabel12.UseAppStyling = false;
      // 
      // tbActionColumn
      // 
      appearance60.BackColor = System.Drawing.Color.White;
      appearance60.BackColor2 = System.Drawing.Color.White;
      appearance60.BackColorDisabled = System.Drawing.Color.White;
      appearance60.BackColorDisabled2 = System.Drawing.Color.White;
      appearance60.TextHAlignAsString = "Center";
      this.tbActionColumn.Appearance = appearance60;
      this.tbActionColumn.BackColor = System.Drawing.Color.White;
      this.tbActionColumn.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.tbActionColumn.ColumnKey = "ActionColoumn";
      this.tbActionColumn.Location = new System.Drawing.Point(812, 23);
      this.tbActionColumn.Name = "tbActionColumn";
      this.tbActionColumn.Size = new System.Drawing.Size(43, 23);
      this.tbActionColumn.TabIndex = 18;
      this.tbActionColumn.Text = "Band or column does not exist.";
      // 
      // ultraLabel15
      // 
      appearance61.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel15.Appearance = appearance61;
      this.ultraLabel15.AutoSize = true;
      this.ultraLabel15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.ultraLabel15.Location = new System.Drawing.Point(634, 3);
      this.ultraLabel15.Name = "ultraLabel15";
      this.ultraLabel15.Size = new System.Drawing.Size(41, 14);
      this.ultraLabel15.TabIndex = 17;
      this.ultraLabel15.Tag = "Indlæs";
      this.ultraLabel15.Text = "Indlæs:";
      this.ultraLabel15.UseAppStyling = false;
      // 
      // tbDataToColoumn
      // 
      appearance62.BackColor = System.Drawing.Color.White;
      appearance62.BackColor2 = System.Drawing.Color.White;
      appearance62.BackColorDisabled = System.Drawing.Color.White;
      appearance62.BackColorDisabled2 = System.Drawing.Color.White;
      appearance62.TextHAlignAsString = "Center";
      this.tbDataToColoumn.Appearance = appearance62;
      this.tbDataToColoumn.BackColor = System.Drawing.Color.White;
      this.tbDataToColoumn.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.tbDataToColoumn.ColumnKey = "DataToColoumn";
      this.tbDataToColoumn.Location = new System.Drawing.Point(634, 23);
      this.tbDataToColoumn.Name = "tbDataToColoumn";
      this.tbDataToColoumn.Size = new System.Drawing.Size(43, 23);
      this.tbDataToColoumn.TabIndex = 16;
      this.tbDataToColoumn.Text = "Band or column does not exist.";
      // 
      // ultraLabel5
      // 
      appearance63.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel5.Appearance = appearance63;
      this.ultraLabel5.AutoSize = true;
      this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.ultraLabel5.Location = new System.Drawing.Point(132, 3);
      this.ultraLabel5.Name = "ultraLabel5";
      this.ultraLabel5.Size = new System.Drawing.Size(93, 14);
      this.ultraLabel5.TabIndex = 13;
      this.ultraLabel5.Tag = "Fra Felt datatype";
      this.ultraLabel5.Text = "Fra Felt datatype:";
      this.ultraLabel5.UseAppStyling = false;
      // 
      // tbFromFeltType
      // 
      appearance64.BackColor = System.Drawing.Color.White;
      appearance64.BackColor2 = System.Drawing.Color.White;
      appearance64.BackColorDisabled = System.Drawing.Color.White;
      appearance64.BackColorDisabled2 = System.Drawing.Color.White;
      appearance64.TextHAlignAsString = "Left";
      this.tbFromFeltType.Appearance = appearance64;
      this.tbFromFeltType.BackColor = System.Drawing.Color.White;
      this.tbFromFeltType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.tbFromFeltType.ColumnKey = "FromFeltType";
      this.tbFromFeltType.Location = new System.Drawing.Point(132, 23);
      this.tbFromFeltType.Name = "tbFromFeltType";
      this.tbFromFeltType.Size = new System.Drawing.Size(123, 23);
      this.tbFromFeltType.TabIndex = 12;
      this.tbFromFeltType.Text = "Band or column does not exist.";
      // 
      // ultraLabel3
      // 
      appearance65.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel3.Appearance = appearance65;
      this.ultraLabel3.AutoSize = true;
      this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.ultraLabel3.Location = new System.Drawing.Point(683, 3);
      this.ultraLabel3.Name = "ultraLabel3";
      this.ultraLabel3.Size = new System.Drawing.Size(41, 14);
      this.ultraLabel3.TabIndex = 11;
      this.ultraLabel3.Tag = "Til Felt";
      this.ultraLabel3.Text = "Til Felt:";
      this.ultraLabel3.UseAppStyling = false;
      // 
      // buStyklisteDelete
      // 
      appearance66.Image = ((object)(resources.GetObject("appearance66.Image")));
      appearance66.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance66.ImageBackground")));
      this.buStyklisteDelete.Appearance = appearance66;
      this.buStyklisteDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2008LauncherButton;
      this.buStyklisteDelete.Location = new System.Drawing.Point(775, 60);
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
      appearance67.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel4.Appearance = appearance67;
      this.ultraLabel4.AutoSize = true;
      this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.ultraLabel4.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel4.Size = new System.Drawing.Size(46, 14);
      this.ultraLabel4.TabIndex = 8;
      this.ultraLabel4.Tag = "Fra Felt";
      this.ultraLabel4.Text = "Fra Felt:";
      this.ultraLabel4.UseAppStyling = false;
      // 
      // buCancelLine
      // 
      appearance68.Image = ((object)(resources.GetObject("appearance68.Image")));
      appearance68.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance68.ImageBackground")));
      this.buCancelLine.Appearance = appearance68;
      this.buCancelLine.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2008LauncherButton;
      this.buCancelLine.Location = new System.Drawing.Point(443, 60);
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
      appearance69.Image = ((object)(resources.GetObject("appearance69.Image")));
      appearance69.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance69.ImageBackground")));
      this.buSaveLine.Appearance = appearance69;
      this.buSaveLine.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2008LauncherButton;
      this.buSaveLine.Location = new System.Drawing.Point(357, 60);
      this.buSaveLine.Name = "buSaveLine";
      this.buSaveLine.Padding = new System.Drawing.Size(3, 0);
      this.buSaveLine.ShowOutline = false;
      this.buSaveLine.Size = new System.Drawing.Size(80, 30);
      this.buSaveLine.TabIndex = 5;
      this.buSaveLine.Text = "&Gem";
      this.buSaveLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.buSaveLine.Click += new System.EventHandler(this.buSaveLine_Click);
      // 
      // tbToFeltNavn
      // 
      appearance70.BackColor = System.Drawing.Color.White;
      appearance70.BackColor2 = System.Drawing.Color.White;
      appearance70.BackColorDisabled = System.Drawing.Color.White;
      appearance70.BackColorDisabled2 = System.Drawing.Color.White;
      appearance70.TextHAlignAsString = "Center";
      this.tbToFeltNavn.Appearance = appearance70;
      this.tbToFeltNavn.BackColor = System.Drawing.Color.White;
      this.tbToFeltNavn.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.tbToFeltNavn.ColumnKey = "ToFeltNavn";
      this.tbToFeltNavn.Location = new System.Drawing.Point(683, 23);
      this.tbToFeltNavn.Name = "tbToFeltNavn";
      this.tbToFeltNavn.Size = new System.Drawing.Size(123, 23);
      this.tbToFeltNavn.TabIndex = 4;
      this.tbToFeltNavn.Text = "Band or column does not exist.";
      this.tbToFeltNavn.TextChanged += new System.EventHandler(this.tbToFeltNavn_TextChanged);
      // 
      // tbFromFeltNavn
      // 
      appearance71.BackColor = System.Drawing.Color.White;
      appearance71.BackColor2 = System.Drawing.Color.White;
      appearance71.BackColorDisabled = System.Drawing.Color.White;
      appearance71.BackColorDisabled2 = System.Drawing.Color.White;
      appearance71.TextHAlignAsString = "Left";
      this.tbFromFeltNavn.Appearance = appearance71;
      this.tbFromFeltNavn.BackColor = System.Drawing.Color.White;
      this.tbFromFeltNavn.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.tbFromFeltNavn.ColumnKey = "FromFeltNavn";
      this.tbFromFeltNavn.Location = new System.Drawing.Point(3, 23);
      this.tbFromFeltNavn.Name = "tbFromFeltNavn";
      this.tbFromFeltNavn.Size = new System.Drawing.Size(123, 23);
      this.tbFromFeltNavn.TabIndex = 1;
      this.tbFromFeltNavn.Text = "Band or column does not exist.";
      // 
      // ultraLabel6
      // 
      appearance72.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel6.Appearance = appearance72;
      this.ultraLabel6.AutoSize = true;
      this.ultraLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.ultraLabel6.Location = new System.Drawing.Point(261, 3);
      this.ultraLabel6.Name = "ultraLabel6";
      this.ultraLabel6.Size = new System.Drawing.Size(82, 14);
      this.ultraLabel6.TabIndex = 4;
      this.ultraLabel6.Tag = "Eksempel data";
      this.ultraLabel6.Text = "Eksempel data:";
      this.ultraLabel6.UseAppStyling = false;
      // 
      // tbDataFromFile
      // 
      appearance73.BackColor = System.Drawing.Color.White;
      appearance73.BackColor2 = System.Drawing.Color.White;
      appearance73.BackColorDisabled = System.Drawing.Color.White;
      appearance73.BackColorDisabled2 = System.Drawing.Color.White;
      appearance73.TextHAlignAsString = "Left";
      this.tbDataFromFile.Appearance = appearance73;
      this.tbDataFromFile.BackColor = System.Drawing.Color.White;
      this.tbDataFromFile.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.tbDataFromFile.ColumnKey = "DataFromFile";
      this.tbDataFromFile.Location = new System.Drawing.Point(261, 23);
      this.tbDataFromFile.Name = "tbDataFromFile";
      this.tbDataFromFile.Size = new System.Drawing.Size(367, 23);
      this.tbDataFromFile.TabIndex = 2;
      this.tbDataFromFile.TabStop = false;
      this.tbDataFromFile.Text = "Band or column does not exist.";
      // 
      // GemImportCSV_Fill_Panel
      // 
      // 
      // GemImportCSV_Fill_Panel.ClientArea
      // 
      this.GemImportCSV_Fill_Panel.ClientArea.Controls.Add(this.tcVareGruppe);
      this.GemImportCSV_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
      this.GemImportCSV_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GemImportCSV_Fill_Panel.Location = new System.Drawing.Point(8, 55);
      this.GemImportCSV_Fill_Panel.Name = "GemImportCSV_Fill_Panel";
      this.GemImportCSV_Fill_Panel.Size = new System.Drawing.Size(1008, 705);
      this.GemImportCSV_Fill_Panel.TabIndex = 0;
      // 
      // tcVareGruppe
      // 
      this.tcVareGruppe.Controls.Add(this.ultraTabSharedControlsPage1);
      this.tcVareGruppe.Controls.Add(this.ultraTabPageControl4);
      this.tcVareGruppe.Controls.Add(this.ultraTabPageControl6);
      this.tcVareGruppe.Controls.Add(this.ultraTabPageControl1);
      this.tcVareGruppe.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tcVareGruppe.Location = new System.Drawing.Point(0, 0);
      this.tcVareGruppe.Name = "tcVareGruppe";
      this.tcVareGruppe.SharedControlsPage = this.ultraTabSharedControlsPage1;
      this.tcVareGruppe.Size = new System.Drawing.Size(1008, 705);
      this.tcVareGruppe.TabIndex = 15;
      _mainTabControlInfo_Tab0.TabPage = this.ultraTabPageControl6;
      _mainTabControlInfo_Tab0.Text = "Opsætning";
      _mainTabControlInfo_Tab1.TabPage = this.ultraTabPageControl4;
      _mainTabControlInfo_Tab1.Text = "Opsætning kolonner";
      _mainTabControlInfo_Tab2.TabPage = this.ultraTabPageControl1;
      _mainTabControlInfo_Tab2.Text = "ToPopForm";
      _mainTabControlInfo_Tab2.Visible = false;
      this.tcVareGruppe.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            _mainTabControlInfo_Tab0,
            _mainTabControlInfo_Tab1,
            _mainTabControlInfo_Tab2});
      // 
      // ultraTabSharedControlsPage1
      // 
      this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
      this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1004, 679);
      // 
      // _GemImportCSV_Toolbars_Dock_Area_Left
      // 
      this._GemImportCSV_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._GemImportCSV_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
      this._GemImportCSV_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this._GemImportCSV_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      this._GemImportCSV_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
      this._GemImportCSV_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
      this._GemImportCSV_Toolbars_Dock_Area_Left.Name = "_GemImportCSV_Toolbars_Dock_Area_Left";
      this._GemImportCSV_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 705);
      this._GemImportCSV_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // ultraToolbarsManager1
      // 
      this.ultraToolbarsManager1.DesignerFlags = 1;
      this.ultraToolbarsManager1.DockWithinContainer = this;
      this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
      this.ultraToolbarsManager1.Ribbon.Visible = true;
      this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
      // 
      // _GemImportCSV_Toolbars_Dock_Area_Right
      // 
      this._GemImportCSV_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._GemImportCSV_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
      this._GemImportCSV_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._GemImportCSV_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      this._GemImportCSV_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
      this._GemImportCSV_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1016, 55);
      this._GemImportCSV_Toolbars_Dock_Area_Right.Name = "_GemImportCSV_Toolbars_Dock_Area_Right";
      this._GemImportCSV_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 705);
      this._GemImportCSV_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // _GemImportCSV_Toolbars_Dock_Area_Top
      // 
      this._GemImportCSV_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._GemImportCSV_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
      this._GemImportCSV_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._GemImportCSV_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      this._GemImportCSV_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
      this._GemImportCSV_Toolbars_Dock_Area_Top.Name = "_GemImportCSV_Toolbars_Dock_Area_Top";
      this._GemImportCSV_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1024, 55);
      this._GemImportCSV_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // _GemImportCSV_Toolbars_Dock_Area_Bottom
      // 
      this._GemImportCSV_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._GemImportCSV_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
      this._GemImportCSV_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._GemImportCSV_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      this._GemImportCSV_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
      this._GemImportCSV_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 760);
      this._GemImportCSV_Toolbars_Dock_Area_Bottom.Name = "_GemImportCSV_Toolbars_Dock_Area_Bottom";
      this._GemImportCSV_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1024, 8);
      this._GemImportCSV_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // GemImportCSV
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1024, 768);
      this.Controls.Add(this.GemImportCSV_Fill_Panel);
      this.Controls.Add(this._GemImportCSV_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._GemImportCSV_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._GemImportCSV_Toolbars_Dock_Area_Bottom);
      this.Controls.Add(this._GemImportCSV_Toolbars_Dock_Area_Top);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "GemImportCSV";
      this.Text = "GemImportCSV";
      this.Load += new System.EventHandler(this.GemImportCSV_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GemImportCSV_KeyDown);
      this.ultraTabPageControl6.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gbVareGruppe)).EndInit();
      this.gbVareGruppe.ResumeLayout(false);
      this.ultraPanel2.ClientArea.ResumeLayout(false);
      this.ultraPanel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridFileView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
      this.ultraGroupBox1.ResumeLayout(false);
      this.ultraPanel1.ClientArea.ResumeLayout(false);
      this.ultraPanel1.ClientArea.PerformLayout();
      this.ultraPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.cbDecimalAdskiller)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rbColumnNamesLineOne)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbCountLinesFromFile)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbToDataTable)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rbBestemDataType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbCsvType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbCodePage)).EndInit();
      this.ultraTabPageControl4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
      this.ultraGroupBox3.ResumeLayout(false);
      this.ultraPanel5.ClientArea.ResumeLayout(false);
      this.ultraPanel5.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridFile)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
      this.ultraGroupBox2.ResumeLayout(false);
      this.ultraGroupBox2.PerformLayout();
      this.ultraTabPageControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateLine)).EndInit();
      this.rowEditTemplateLine.ResumeLayout(false);
      this.rowEditTemplateLine.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cb_col_name)).EndInit();
      this.GemImportCSV_Fill_Panel.ClientArea.ResumeLayout(false);
      this.GemImportCSV_Fill_Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.tcVareGruppe)).EndInit();
      this.tcVareGruppe.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
