namespace Landaro.Functions
{
  partial class VareCustAvance
  {
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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
      Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Shared.DateTimeIncrement dateTimeIncrement3 = new Infragistics.Shared.DateTimeIncrement();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Shared.DateTimeIncrement dateTimeIncrement4 = new Infragistics.Shared.DateTimeIncrement();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
      Infragistics.Shared.DateTimeIncrement dateTimeIncrement5 = new Infragistics.Shared.DateTimeIncrement();
      Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
      Infragistics.Shared.DateTimeIncrement dateTimeIncrement6 = new Infragistics.Shared.DateTimeIncrement();
      Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
      Infragistics.Shared.DateTimeIncrement dateTimeIncrement7 = new Infragistics.Shared.DateTimeIncrement();
      Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
      Infragistics.Shared.DateTimeIncrement dateTimeIncrement8 = new Infragistics.Shared.DateTimeIncrement();
      Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VareCustAvance));
      this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.gridCustDiscount = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.pBund = new System.Windows.Forms.Panel();
      this.gbTotaler = new Infragistics.Win.Misc.UltraGroupBox();
      this.label16 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.tbDebitorNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.tbVareNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.label9 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.tbTimeEndBund = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.tbTimeStartBund = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.label11 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.tbToDateBund = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.tbFromDateBund = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.label13 = new System.Windows.Forms.Label();
      this.tbQtyBund = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.gbCustDiscount = new Infragistics.Win.Misc.UltraGroupBox();
      this.cbx_AccountRelation_display = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.cbx_ItemRelation_display = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.cbx_AccountRelation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.cbx_ItemRelation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.cbDiscType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cbAccountCode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cbItemCode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cbSearchSimilar = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbSearchAgain = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.label15 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.tbTimeEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.tbTimeStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.label6 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.tbToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.tbFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.label5 = new System.Windows.Forms.Label();
      this.tbRate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.label4 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.tbQty = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.label3 = new System.Windows.Forms.Label();
      this._Varekartotek_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this._Varekartotek_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._Varekartotek_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._Varekartotek_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.tcCustDiscount = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
      this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
      this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
      this.ultraTabPageControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridCustDiscount)).BeginInit();
      this.pBund.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).BeginInit();
      this.gbTotaler.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbDebitorNavn)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbVareNavn)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbTimeEndBund)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbTimeStartBund)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbToDateBund)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbFromDateBund)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbQtyBund)).BeginInit();
      this.ultraTabPageControl3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gbCustDiscount)).BeginInit();
      this.gbCustDiscount.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbx_AccountRelation_display)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbx_ItemRelation_display)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbx_AccountRelation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbx_ItemRelation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbDiscType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbAccountCode)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbItemCode)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbSearchSimilar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbSearchAgain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbTimeEnd)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbTimeStart)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbToDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbFromDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbRate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbQty)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tcCustDiscount)).BeginInit();
      this.tcCustDiscount.SuspendLayout();
      this.SuspendLayout();
      // 
      // ultraTabPageControl1
      // 
      this.ultraTabPageControl1.Controls.Add(this.gridCustDiscount);
      this.ultraTabPageControl1.Controls.Add(this.pBund);
      this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
      this.ultraTabPageControl1.Name = "ultraTabPageControl1";
      this.ultraTabPageControl1.Size = new System.Drawing.Size(1045, 572);
      // 
      // gridCustDiscount
      // 
      this.gridCustDiscount.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
      this.gridCustDiscount.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.gridCustDiscount.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      this.gridCustDiscount.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.gridCustDiscount.DisplayLayout.GroupByBox.Hidden = true;
      this.gridCustDiscount.DisplayLayout.MaxColScrollRegions = 1;
      this.gridCustDiscount.DisplayLayout.MaxRowScrollRegions = 1;
      this.gridCustDiscount.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
      this.gridCustDiscount.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
      this.gridCustDiscount.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
      this.gridCustDiscount.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.gridCustDiscount.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.gridCustDiscount.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
      this.gridCustDiscount.DisplayLayout.Override.CellPadding = 0;
      this.gridCustDiscount.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
      this.gridCustDiscount.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
      this.gridCustDiscount.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
      this.gridCustDiscount.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
      this.gridCustDiscount.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
      this.gridCustDiscount.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.gridCustDiscount.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      this.gridCustDiscount.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
      this.gridCustDiscount.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      this.gridCustDiscount.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
      this.gridCustDiscount.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
      this.gridCustDiscount.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      this.gridCustDiscount.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.gridCustDiscount.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.gridCustDiscount.DisplayLayout.UseFixedHeaders = true;
      this.gridCustDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridCustDiscount.Location = new System.Drawing.Point(0, 0);
      this.gridCustDiscount.Name = "gridCustDiscount";
      this.gridCustDiscount.Size = new System.Drawing.Size(1045, 502);
      this.gridCustDiscount.TabIndex = 6;
      this.gridCustDiscount.Text = "ultraGrid1";
      this.gridCustDiscount.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridCustDiscount_InitializeLayout);
      this.gridCustDiscount.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridCustDiscount_InitializeRow);
      this.gridCustDiscount.AfterRowActivate += new System.EventHandler(this.gridCustDiscount_AfterRowActivate);
      this.gridCustDiscount.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridCustDiscount_DoubleClickRow);
      this.gridCustDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridCustDiscount_KeyDown);
      // 
      // pBund
      // 
      this.pBund.Controls.Add(this.gbTotaler);
      this.pBund.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pBund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.pBund.Location = new System.Drawing.Point(0, 502);
      this.pBund.Name = "pBund";
      this.pBund.Size = new System.Drawing.Size(1045, 70);
      this.pBund.TabIndex = 567;
      // 
      // gbTotaler
      // 
      appearance1.BackColor = System.Drawing.Color.LightGray;
      appearance1.BorderColor = System.Drawing.Color.FromArgb(0, 132, 200);
      this.gbTotaler.Appearance = appearance1;
      this.gbTotaler.Controls.Add(this.label16);
      this.gbTotaler.Controls.Add(this.label14);
      this.gbTotaler.Controls.Add(this.tbDebitorNavn);
      this.gbTotaler.Controls.Add(this.tbVareNavn);
      this.gbTotaler.Controls.Add(this.label9);
      this.gbTotaler.Controls.Add(this.label10);
      this.gbTotaler.Controls.Add(this.tbTimeEndBund);
      this.gbTotaler.Controls.Add(this.tbTimeStartBund);
      this.gbTotaler.Controls.Add(this.label11);
      this.gbTotaler.Controls.Add(this.label12);
      this.gbTotaler.Controls.Add(this.tbToDateBund);
      this.gbTotaler.Controls.Add(this.tbFromDateBund);
      this.gbTotaler.Controls.Add(this.label13);
      this.gbTotaler.Controls.Add(this.tbQtyBund);
      this.gbTotaler.Dock = System.Windows.Forms.DockStyle.Fill;
      appearance2.FontData.SizeInPoints = 10F;
      appearance2.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
      this.gbTotaler.HeaderAppearance = appearance2;
      this.gbTotaler.Location = new System.Drawing.Point(0, 0);
      this.gbTotaler.Name = "gbTotaler";
      this.gbTotaler.Size = new System.Drawing.Size(1045, 70);
      this.gbTotaler.TabIndex = 566;
      this.gbTotaler.Text = "Rabatlinje";
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Location = new System.Drawing.Point(730, 27);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(153, 13);
      this.label16.TabIndex = 158;
      this.label16.Text = "Relation navn (Debitoren)";
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Location = new System.Drawing.Point(424, 26);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(131, 13);
      this.label14.TabIndex = 157;
      this.label14.Text = "Relation navn (Varen)";
      // 
      // tbDebitorNavn
      // 
      appearance3.BackColor = System.Drawing.Color.White;
      appearance3.BackColorDisabled = System.Drawing.Color.White;
      appearance3.ForeColor = System.Drawing.Color.Black;
      appearance3.ForeColorDisabled = System.Drawing.Color.Black;
      this.tbDebitorNavn.Appearance = appearance3;
      this.tbDebitorNavn.BackColor = System.Drawing.Color.White;
      this.tbDebitorNavn.Location = new System.Drawing.Point(733, 43);
      this.tbDebitorNavn.Name = "tbDebitorNavn";
      this.tbDebitorNavn.ReadOnly = true;
      this.tbDebitorNavn.Size = new System.Drawing.Size(300, 21);
      this.tbDebitorNavn.TabIndex = 156;
      // 
      // tbVareNavn
      // 
      appearance4.BackColor = System.Drawing.Color.White;
      appearance4.BackColorDisabled = System.Drawing.Color.White;
      appearance4.ForeColor = System.Drawing.Color.Black;
      appearance4.ForeColorDisabled = System.Drawing.Color.Black;
      this.tbVareNavn.Appearance = appearance4;
      this.tbVareNavn.BackColor = System.Drawing.Color.White;
      this.tbVareNavn.Location = new System.Drawing.Point(427, 43);
      this.tbVareNavn.Name = "tbVareNavn";
      this.tbVareNavn.ReadOnly = true;
      this.tbVareNavn.Size = new System.Drawing.Size(300, 21);
      this.tbVareNavn.TabIndex = 155;
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(200, 27);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(68, 13);
      this.label9.TabIndex = 154;
      this.label9.Text = "Dato (Slut)";
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(106, 27);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(73, 13);
      this.label10.TabIndex = 153;
      this.label10.Text = "Dato (Start)";
      // 
      // tbTimeEndBund
      // 
      appearance5.BackColor = System.Drawing.Color.White;
      this.tbTimeEndBund.Appearance = appearance5;
      this.tbTimeEndBund.AutoFillTime = Infragistics.Win.UltraWinMaskedEdit.AutoFillTime.CurrentTime;
      this.tbTimeEndBund.BackColor = System.Drawing.Color.White;
      this.tbTimeEndBund.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      this.tbTimeEndBund.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
      this.tbTimeEndBund.Enabled = false;
      this.tbTimeEndBund.Location = new System.Drawing.Point(362, 43);
      this.tbTimeEndBund.MaskInput = "{LOC}hh:mm";
      this.tbTimeEndBund.Name = "tbTimeEndBund";
      this.tbTimeEndBund.NullText = "00:00";
      this.tbTimeEndBund.ReadOnly = true;
      this.tbTimeEndBund.Size = new System.Drawing.Size(59, 21);
      dateTimeIncrement1.Minutes = 15;
      this.tbTimeEndBund.SpinIncrement = dateTimeIncrement1;
      this.tbTimeEndBund.TabIndex = 150;
      this.tbTimeEndBund.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
      this.tbTimeEndBund.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      // 
      // tbTimeStartBund
      // 
      appearance6.BackColor = System.Drawing.Color.White;
      this.tbTimeStartBund.Appearance = appearance6;
      this.tbTimeStartBund.AutoFillTime = Infragistics.Win.UltraWinMaskedEdit.AutoFillTime.Midnight;
      this.tbTimeStartBund.BackColor = System.Drawing.Color.White;
      this.tbTimeStartBund.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      this.tbTimeStartBund.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
      this.tbTimeStartBund.Enabled = false;
      this.tbTimeStartBund.Location = new System.Drawing.Point(297, 43);
      this.tbTimeStartBund.MaskInput = "{LOC}hh:mm";
      this.tbTimeStartBund.Name = "tbTimeStartBund";
      this.tbTimeStartBund.NullText = "00:00";
      this.tbTimeStartBund.ReadOnly = true;
      this.tbTimeStartBund.Size = new System.Drawing.Size(59, 21);
      dateTimeIncrement2.Minutes = 15;
      this.tbTimeStartBund.SpinIncrement = dateTimeIncrement2;
      this.tbTimeStartBund.TabIndex = 149;
      this.tbTimeStartBund.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
      this.tbTimeStartBund.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(294, 27);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(52, 13);
      this.label11.TabIndex = 151;
      this.label11.Text = "Start tid";
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(359, 27);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(47, 13);
      this.label12.TabIndex = 152;
      this.label12.Text = "Slut tid";
      // 
      // tbToDateBund
      // 
      appearance7.BackColor = System.Drawing.Color.White;
      appearance7.BackColorDisabled = System.Drawing.Color.White;
      appearance7.ForeColor = System.Drawing.Color.Black;
      appearance7.ForeColorDisabled = System.Drawing.Color.Black;
      this.tbToDateBund.Appearance = appearance7;
      this.tbToDateBund.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
      this.tbToDateBund.BackColor = System.Drawing.Color.White;
      this.tbToDateBund.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      this.tbToDateBund.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
      this.tbToDateBund.Enabled = false;
      this.tbToDateBund.Location = new System.Drawing.Point(203, 43);
      this.tbToDateBund.MaskInput = "{date}";
      this.tbToDateBund.Name = "tbToDateBund";
      this.tbToDateBund.NullText = "00-00-0000";
      this.tbToDateBund.ReadOnly = true;
      this.tbToDateBund.Size = new System.Drawing.Size(88, 21);
      dateTimeIncrement3.Days = 1;
      this.tbToDateBund.SpinIncrement = dateTimeIncrement3;
      this.tbToDateBund.TabIndex = 148;
      this.tbToDateBund.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      // 
      // tbFromDateBund
      // 
      appearance8.BackColor = System.Drawing.Color.White;
      appearance8.BackColorDisabled = System.Drawing.Color.White;
      appearance8.ForeColor = System.Drawing.Color.Black;
      appearance8.ForeColorDisabled = System.Drawing.Color.Black;
      this.tbFromDateBund.Appearance = appearance8;
      this.tbFromDateBund.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
      this.tbFromDateBund.BackColor = System.Drawing.Color.White;
      this.tbFromDateBund.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      this.tbFromDateBund.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
      this.tbFromDateBund.Enabled = false;
      this.tbFromDateBund.Location = new System.Drawing.Point(109, 43);
      this.tbFromDateBund.MaskInput = "{date}";
      this.tbFromDateBund.Name = "tbFromDateBund";
      this.tbFromDateBund.NullText = "00-00-0000";
      this.tbFromDateBund.ReadOnly = true;
      this.tbFromDateBund.Size = new System.Drawing.Size(88, 21);
      dateTimeIncrement4.Days = 1;
      this.tbFromDateBund.SpinIncrement = dateTimeIncrement4;
      this.tbFromDateBund.TabIndex = 147;
      this.tbFromDateBund.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(14, 26);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(61, 13);
      this.label13.TabIndex = 146;
      this.label13.Text = "Ved antal";
      // 
      // tbQtyBund
      // 
      appearance9.BackColor = System.Drawing.Color.White;
      appearance9.BackColor2 = System.Drawing.Color.White;
      appearance9.BackColorDisabled = System.Drawing.Color.White;
      appearance9.BackColorDisabled2 = System.Drawing.Color.White;
      appearance9.ForeColor = System.Drawing.Color.Black;
      appearance9.ForeColorDisabled = System.Drawing.Color.Black;
      this.tbQtyBund.Appearance = appearance9;
      this.tbQtyBund.BackColor = System.Drawing.Color.White;
      this.tbQtyBund.Enabled = false;
      this.tbQtyBund.Location = new System.Drawing.Point(17, 43);
      this.tbQtyBund.MaskInput = "{double:8.2}";
      this.tbQtyBund.MaxValue = 100000D;
      this.tbQtyBund.MinValue = 0D;
      this.tbQtyBund.Name = "tbQtyBund";
      this.tbQtyBund.Nullable = true;
      this.tbQtyBund.NullText = "0";
      this.tbQtyBund.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.tbQtyBund.PromptChar = ' ';
      this.tbQtyBund.ReadOnly = true;
      this.tbQtyBund.Size = new System.Drawing.Size(86, 21);
      this.tbQtyBund.TabIndex = 145;
      this.tbQtyBund.UseAppStyling = false;
      // 
      // ultraTabPageControl3
      // 
      this.ultraTabPageControl3.Controls.Add(this.gbCustDiscount);
      this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabPageControl3.Name = "ultraTabPageControl3";
      this.ultraTabPageControl3.Size = new System.Drawing.Size(1045, 572);
      // 
      // gbCustDiscount
      // 
      this.gbCustDiscount.Controls.Add(this.cbx_AccountRelation_display);
      this.gbCustDiscount.Controls.Add(this.cbx_ItemRelation_display);
      this.gbCustDiscount.Controls.Add(this.cbx_AccountRelation);
      this.gbCustDiscount.Controls.Add(this.cbx_ItemRelation);
      this.gbCustDiscount.Controls.Add(this.cbDiscType);
      this.gbCustDiscount.Controls.Add(this.cbAccountCode);
      this.gbCustDiscount.Controls.Add(this.cbItemCode);
      this.gbCustDiscount.Controls.Add(this.cbSearchSimilar);
      this.gbCustDiscount.Controls.Add(this.cbSearchAgain);
      this.gbCustDiscount.Controls.Add(this.label15);
      this.gbCustDiscount.Controls.Add(this.label8);
      this.gbCustDiscount.Controls.Add(this.tbTimeEnd);
      this.gbCustDiscount.Controls.Add(this.tbTimeStart);
      this.gbCustDiscount.Controls.Add(this.label6);
      this.gbCustDiscount.Controls.Add(this.label7);
      this.gbCustDiscount.Controls.Add(this.tbToDate);
      this.gbCustDiscount.Controls.Add(this.tbFromDate);
      this.gbCustDiscount.Controls.Add(this.label5);
      this.gbCustDiscount.Controls.Add(this.tbRate);
      this.gbCustDiscount.Controls.Add(this.label4);
      this.gbCustDiscount.Controls.Add(this.label2);
      this.gbCustDiscount.Controls.Add(this.label1);
      this.gbCustDiscount.Controls.Add(this.tbQty);
      this.gbCustDiscount.Controls.Add(this.label3);
      this.gbCustDiscount.Dock = System.Windows.Forms.DockStyle.Top;
      appearance10.FontData.SizeInPoints = 10F;
      appearance10.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
      this.gbCustDiscount.HeaderAppearance = appearance10;
      this.gbCustDiscount.Location = new System.Drawing.Point(0, 0);
      this.gbCustDiscount.Name = "gbCustDiscount";
      this.gbCustDiscount.Size = new System.Drawing.Size(1045, 258);
      this.gbCustDiscount.TabIndex = 1000;
      this.gbCustDiscount.Text = "Vare Salgsrabat";
      // 
      // cbx_AccountRelation_display
      // 
      this.cbx_AccountRelation_display.Location = new System.Drawing.Point(131, 106);
      this.cbx_AccountRelation_display.Name = "cbx_AccountRelation_display";
      this.cbx_AccountRelation_display.ReadOnly = true;
      this.cbx_AccountRelation_display.Size = new System.Drawing.Size(130, 21);
      this.cbx_AccountRelation_display.TabIndex = 40;
      ultraToolTipInfo1.ToolTipText = "Tryk F5 for søgefunktion";
      ultraToolTipInfo1.ToolTipTitle = "Søgefunktion";
      this.ToolTips.SetUltraToolTip(this.cbx_AccountRelation_display, ultraToolTipInfo1);
      this.cbx_AccountRelation_display.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbAccountRelation_KeyDown);
      // 
      // cbx_ItemRelation_display
      // 
      this.cbx_ItemRelation_display.Location = new System.Drawing.Point(131, 50);
      this.cbx_ItemRelation_display.Name = "cbx_ItemRelation_display";
      this.cbx_ItemRelation_display.ReadOnly = true;
      this.cbx_ItemRelation_display.Size = new System.Drawing.Size(130, 21);
      this.cbx_ItemRelation_display.TabIndex = 20;
      ultraToolTipInfo2.ToolTipText = "Tryk F5 for søgefunktion";
      ultraToolTipInfo2.ToolTipTitle = "Søgefunktion";
      this.ToolTips.SetUltraToolTip(this.cbx_ItemRelation_display, ultraToolTipInfo2);
      this.cbx_ItemRelation_display.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbItemRelation_KeyDown);
      // 
      // cbx_AccountRelation
      // 
      appearance11.AlphaLevel = ((short)(1));
      this.cbx_AccountRelation.Appearance = appearance11;
      this.cbx_AccountRelation.BackColor = System.Drawing.Color.Transparent;
      this.cbx_AccountRelation.Enabled = false;
      this.cbx_AccountRelation.Location = new System.Drawing.Point(131, 82);
      this.cbx_AccountRelation.Name = "cbx_AccountRelation";
      this.cbx_AccountRelation.ReadOnly = true;
      this.cbx_AccountRelation.Size = new System.Drawing.Size(24, 21);
      this.cbx_AccountRelation.TabIndex = 0;
      this.cbx_AccountRelation.TabStop = false;
      this.cbx_AccountRelation.UseAppStyling = false;
      // 
      // cbx_ItemRelation
      // 
      appearance12.AlphaLevel = ((short)(1));
      this.cbx_ItemRelation.Appearance = appearance12;
      this.cbx_ItemRelation.BackColor = System.Drawing.Color.Transparent;
      this.cbx_ItemRelation.Enabled = false;
      this.cbx_ItemRelation.Location = new System.Drawing.Point(131, 26);
      this.cbx_ItemRelation.Name = "cbx_ItemRelation";
      this.cbx_ItemRelation.ReadOnly = true;
      this.cbx_ItemRelation.Size = new System.Drawing.Size(24, 21);
      this.cbx_ItemRelation.TabIndex = 0;
      this.cbx_ItemRelation.TabStop = false;
      // 
      // cbDiscType
      // 
      appearance13.BackColor = System.Drawing.Color.White;
      this.cbDiscType.Appearance = appearance13;
      this.cbDiscType.BackColor = System.Drawing.Color.White;
      this.cbDiscType.Location = new System.Drawing.Point(26, 162);
      this.cbDiscType.Name = "cbDiscType";
      this.cbDiscType.ReadOnly = true;
      this.cbDiscType.Size = new System.Drawing.Size(99, 21);
      this.cbDiscType.TabIndex = 50;
      ultraToolTipInfo3.ToolTipText = "Tryk F5 for søgefunktion";
      ultraToolTipInfo3.ToolTipTitle = "Søgefunktion";
      this.ToolTips.SetUltraToolTip(this.cbDiscType, ultraToolTipInfo3);
      this.cbDiscType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbDiscType_KeyDown);
      // 
      // cbAccountCode
      // 
      appearance14.BackColor = System.Drawing.Color.White;
      this.cbAccountCode.Appearance = appearance14;
      this.cbAccountCode.BackColor = System.Drawing.Color.White;
      this.cbAccountCode.Location = new System.Drawing.Point(26, 106);
      this.cbAccountCode.Name = "cbAccountCode";
      this.cbAccountCode.ReadOnly = true;
      this.cbAccountCode.Size = new System.Drawing.Size(99, 21);
      this.cbAccountCode.TabIndex = 30;
      ultraToolTipInfo4.ToolTipText = "Tryk F5 for søgefunktion";
      ultraToolTipInfo4.ToolTipTitle = "Søgefunktion";
      this.ToolTips.SetUltraToolTip(this.cbAccountCode, ultraToolTipInfo4);
      this.cbAccountCode.AfterCloseUp += new System.EventHandler(this.cbAccountCode_AfterCloseUp);
      this.cbAccountCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbAccountCode_KeyDown);
      // 
      // cbItemCode
      // 
      appearance15.BackColor = System.Drawing.Color.White;
      this.cbItemCode.Appearance = appearance15;
      this.cbItemCode.BackColor = System.Drawing.Color.White;
      this.cbItemCode.Location = new System.Drawing.Point(26, 50);
      this.cbItemCode.Name = "cbItemCode";
      this.cbItemCode.ReadOnly = true;
      this.cbItemCode.Size = new System.Drawing.Size(99, 21);
      this.cbItemCode.TabIndex = 10;
      ultraToolTipInfo5.ToolTipText = "Tryk F5 for søgefunktion";
      ultraToolTipInfo5.ToolTipTitle = "Søgefunktion";
      this.ToolTips.SetUltraToolTip(this.cbItemCode, ultraToolTipInfo5);
      this.cbItemCode.AfterCloseUp += new System.EventHandler(this.cbItemCode_AfterCloseUp);
      this.cbItemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbItemCode_KeyDown);
      // 
      // cbSearchSimilar
      // 
      this.cbSearchSimilar.AutoSize = true;
      this.cbSearchSimilar.Enabled = false;
      this.cbSearchSimilar.Location = new System.Drawing.Point(471, 210);
      this.cbSearchSimilar.Name = "cbSearchSimilar";
      this.cbSearchSimilar.Size = new System.Drawing.Size(185, 17);
      this.cbSearchSimilar.TabIndex = 130;
      this.cbSearchSimilar.Text = "Søg videre i samme kombination";
      // 
      // cbSearchAgain
      // 
      this.cbSearchAgain.AutoSize = true;
      this.cbSearchAgain.Enabled = false;
      this.cbSearchAgain.Location = new System.Drawing.Point(336, 210);
      this.cbSearchAgain.Name = "cbSearchAgain";
      this.cbSearchAgain.Size = new System.Drawing.Size(75, 17);
      this.cbSearchAgain.TabIndex = 120;
      this.cbSearchAgain.Text = "Søg videre";
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(333, 146);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(57, 13);
      this.label15.TabIndex = 144;
      this.label15.Text = "Dato (Slut)";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(333, 90);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(61, 13);
      this.label8.TabIndex = 143;
      this.label8.Text = "Dato (Start)";
      // 
      // tbTimeEnd
      // 
      appearance16.BackColor = System.Drawing.Color.White;
      this.tbTimeEnd.Appearance = appearance16;
      this.tbTimeEnd.AutoFillTime = Infragistics.Win.UltraWinMaskedEdit.AutoFillTime.CurrentTime;
      this.tbTimeEnd.BackColor = System.Drawing.Color.White;
      this.tbTimeEnd.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      this.tbTimeEnd.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
      this.tbTimeEnd.Location = new System.Drawing.Point(471, 162);
      this.tbTimeEnd.MaskInput = "{LOC}hh:mm";
      this.tbTimeEnd.Name = "tbTimeEnd";
      this.tbTimeEnd.NullText = "00:00";
      this.tbTimeEnd.ReadOnly = true;
      this.tbTimeEnd.Size = new System.Drawing.Size(80, 21);
      this.tbTimeEnd.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
      dateTimeIncrement5.Minutes = 15;
      this.tbTimeEnd.SpinIncrement = dateTimeIncrement5;
      this.tbTimeEnd.TabIndex = 110;
      this.tbTimeEnd.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
      this.tbTimeEnd.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      // 
      // tbTimeStart
      // 
      appearance17.BackColor = System.Drawing.Color.White;
      this.tbTimeStart.Appearance = appearance17;
      this.tbTimeStart.AutoFillTime = Infragistics.Win.UltraWinMaskedEdit.AutoFillTime.Midnight;
      this.tbTimeStart.BackColor = System.Drawing.Color.White;
      this.tbTimeStart.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      this.tbTimeStart.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
      this.tbTimeStart.Location = new System.Drawing.Point(471, 106);
      this.tbTimeStart.MaskInput = "{LOC}hh:mm";
      this.tbTimeStart.Name = "tbTimeStart";
      this.tbTimeStart.NullText = "00:00";
      this.tbTimeStart.ReadOnly = true;
      this.tbTimeStart.Size = new System.Drawing.Size(80, 21);
      this.tbTimeStart.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
      dateTimeIncrement6.Minutes = 15;
      this.tbTimeStart.SpinIncrement = dateTimeIncrement6;
      this.tbTimeStart.TabIndex = 100;
      this.tbTimeStart.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
      this.tbTimeStart.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(468, 90);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(43, 13);
      this.label6.TabIndex = 141;
      this.label6.Text = "Start tid";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(468, 146);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(39, 13);
      this.label7.TabIndex = 142;
      this.label7.Text = "Slut tid";
      // 
      // tbToDate
      // 
      appearance18.BackColor = System.Drawing.Color.White;
      appearance18.BackColorDisabled = System.Drawing.Color.White;
      appearance18.ForeColor = System.Drawing.Color.Black;
      appearance18.ForeColorDisabled = System.Drawing.Color.Black;
      this.tbToDate.Appearance = appearance18;
      this.tbToDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
      this.tbToDate.BackColor = System.Drawing.Color.White;
      this.tbToDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      this.tbToDate.Location = new System.Drawing.Point(336, 162);
      this.tbToDate.MaskInput = "{date}";
      this.tbToDate.Name = "tbToDate";
      this.tbToDate.NullText = "00-00-0000";
      this.tbToDate.ReadOnly = true;
      this.tbToDate.Size = new System.Drawing.Size(120, 21);
      this.tbToDate.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
      dateTimeIncrement7.Days = 1;
      this.tbToDate.SpinIncrement = dateTimeIncrement7;
      this.tbToDate.TabIndex = 90;
      this.tbToDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      // 
      // tbFromDate
      // 
      appearance19.BackColor = System.Drawing.Color.White;
      appearance19.BackColorDisabled = System.Drawing.Color.White;
      appearance19.ForeColor = System.Drawing.Color.Black;
      appearance19.ForeColorDisabled = System.Drawing.Color.Black;
      this.tbFromDate.Appearance = appearance19;
      this.tbFromDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
      this.tbFromDate.BackColor = System.Drawing.Color.White;
      this.tbFromDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      this.tbFromDate.Location = new System.Drawing.Point(336, 106);
      this.tbFromDate.MaskInput = "{date}";
      this.tbFromDate.Name = "tbFromDate";
      this.tbFromDate.NullText = "00-00-0000";
      this.tbFromDate.ReadOnly = true;
      this.tbFromDate.Size = new System.Drawing.Size(120, 21);
      this.tbFromDate.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
      dateTimeIncrement8.Days = 1;
      this.tbFromDate.SpinIncrement = dateTimeIncrement8;
      this.tbFromDate.TabIndex = 80;
      this.tbFromDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(128, 146);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(60, 13);
      this.label5.TabIndex = 136;
      this.label5.Text = "Beløb/Sats";
      // 
      // tbRate
      // 
      appearance20.BackColor = System.Drawing.Color.White;
      appearance20.BackColor2 = System.Drawing.Color.White;
      appearance20.BackColorDisabled = System.Drawing.Color.White;
      appearance20.BackColorDisabled2 = System.Drawing.Color.White;
      appearance20.ForeColor = System.Drawing.Color.Black;
      appearance20.ForeColorDisabled = System.Drawing.Color.Black;
      this.tbRate.Appearance = appearance20;
      this.tbRate.BackColor = System.Drawing.Color.White;
      this.tbRate.Location = new System.Drawing.Point(131, 162);
      this.tbRate.MaskInput = "{double:8.2}";
      this.tbRate.MaxValue = 100000D;
      this.tbRate.MinValue = 0D;
      this.tbRate.Name = "tbRate";
      this.tbRate.Nullable = true;
      this.tbRate.NullText = "0";
      this.tbRate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.tbRate.PromptChar = ' ';
      this.tbRate.ReadOnly = true;
      this.tbRate.Size = new System.Drawing.Size(86, 21);
      this.tbRate.TabIndex = 60;
      this.tbRate.UseAppStyling = false;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(333, 33);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(52, 13);
      this.label4.TabIndex = 134;
      this.label4.Text = "Ved antal";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(23, 146);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(56, 13);
      this.label2.TabIndex = 133;
      this.label2.Text = "Rabattype";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(23, 90);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(72, 13);
      this.label1.TabIndex = 132;
      this.label1.Text = "Kunderelation";
      // 
      // tbQty
      // 
      appearance21.BackColor = System.Drawing.Color.White;
      appearance21.BackColor2 = System.Drawing.Color.White;
      appearance21.BackColorDisabled = System.Drawing.Color.White;
      appearance21.BackColorDisabled2 = System.Drawing.Color.White;
      appearance21.ForeColor = System.Drawing.Color.Black;
      appearance21.ForeColorDisabled = System.Drawing.Color.Black;
      this.tbQty.Appearance = appearance21;
      this.tbQty.BackColor = System.Drawing.Color.White;
      this.tbQty.Location = new System.Drawing.Point(336, 50);
      this.tbQty.MaskInput = "{double:8.2}";
      this.tbQty.MaxValue = 100000D;
      this.tbQty.MinValue = 0D;
      this.tbQty.Name = "tbQty";
      this.tbQty.Nullable = true;
      this.tbQty.NullText = "0";
      this.tbQty.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.tbQty.PromptChar = ' ';
      this.tbQty.ReadOnly = true;
      this.tbQty.Size = new System.Drawing.Size(86, 21);
      this.tbQty.TabIndex = 70;
      this.tbQty.UseAppStyling = false;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(23, 34);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(63, 13);
      this.label3.TabIndex = 23;
      this.label3.Text = "Varerelation";
      // 
      // _Varekartotek_Toolbars_Dock_Area_Top
      // 
      this._Varekartotek_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._Varekartotek_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
      this._Varekartotek_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._Varekartotek_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      this._Varekartotek_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
      this._Varekartotek_Toolbars_Dock_Area_Top.Name = "_Varekartotek_Toolbars_Dock_Area_Top";
      this._Varekartotek_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1065, 55);
      this._Varekartotek_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
      // _Varekartotek_Toolbars_Dock_Area_Bottom
      // 
      this._Varekartotek_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._Varekartotek_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
      this._Varekartotek_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._Varekartotek_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      this._Varekartotek_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
      this._Varekartotek_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 653);
      this._Varekartotek_Toolbars_Dock_Area_Bottom.Name = "_Varekartotek_Toolbars_Dock_Area_Bottom";
      this._Varekartotek_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1065, 8);
      this._Varekartotek_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // _Varekartotek_Toolbars_Dock_Area_Left
      // 
      this._Varekartotek_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._Varekartotek_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
      this._Varekartotek_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this._Varekartotek_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      this._Varekartotek_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
      this._Varekartotek_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
      this._Varekartotek_Toolbars_Dock_Area_Left.Name = "_Varekartotek_Toolbars_Dock_Area_Left";
      this._Varekartotek_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 598);
      this._Varekartotek_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // _Varekartotek_Toolbars_Dock_Area_Right
      // 
      this._Varekartotek_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._Varekartotek_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
      this._Varekartotek_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._Varekartotek_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      this._Varekartotek_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
      this._Varekartotek_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1057, 55);
      this._Varekartotek_Toolbars_Dock_Area_Right.Name = "_Varekartotek_Toolbars_Dock_Area_Right";
      this._Varekartotek_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 598);
      this._Varekartotek_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // tcCustDiscount
      // 
      this.tcCustDiscount.Controls.Add(this.ultraTabSharedControlsPage1);
      this.tcCustDiscount.Controls.Add(this.ultraTabPageControl1);
      this.tcCustDiscount.Controls.Add(this.ultraTabPageControl3);
      this.tcCustDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tcCustDiscount.Location = new System.Drawing.Point(8, 55);
      this.tcCustDiscount.Name = "tcCustDiscount";
      this.tcCustDiscount.SharedControlsPage = this.ultraTabSharedControlsPage1;
      this.tcCustDiscount.Size = new System.Drawing.Size(1049, 598);
      this.tcCustDiscount.TabIndex = 15;
      ultraTab1.TabPage = this.ultraTabPageControl1;
      ultraTab1.Text = "Liste";
      ultraTab2.TabPage = this.ultraTabPageControl3;
      ultraTab2.Text = "Generelt";
      this.tcCustDiscount.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
      // 
      // ultraTabSharedControlsPage1
      // 
      this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
      this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1045, 572);
      // 
      // ToolTips
      // 
      this.ToolTips.ContainingControl = this;
      // 
      // VareCustAvance
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1065, 661);
      this.Controls.Add(this.tcCustDiscount);
      this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Bottom);
      this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Top);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "VareCustAvance";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Vare/Kunde avancer samt kvantums avancer";
      this.Load += new System.EventHandler(this.VareCustAvance_Load);
      this.Shown += new System.EventHandler(this.VareCustAvance_Shown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VareCustAvance_KeyDown);
      this.ultraTabPageControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridCustDiscount)).EndInit();
      this.pBund.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).EndInit();
      this.gbTotaler.ResumeLayout(false);
      this.gbTotaler.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbDebitorNavn)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbVareNavn)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbTimeEndBund)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbTimeStartBund)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbToDateBund)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbFromDateBund)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbQtyBund)).EndInit();
      this.ultraTabPageControl3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gbCustDiscount)).EndInit();
      this.gbCustDiscount.ResumeLayout(false);
      this.gbCustDiscount.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbx_AccountRelation_display)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbx_ItemRelation_display)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbx_AccountRelation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbx_ItemRelation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbDiscType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbAccountCode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbItemCode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbSearchSimilar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbSearchAgain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbTimeEnd)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbTimeStart)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbToDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbFromDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbRate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbQty)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tcCustDiscount)).EndInit();
      this.tcCustDiscount.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
