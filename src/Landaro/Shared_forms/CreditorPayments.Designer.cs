namespace Landaro.Shared_forms
{
    partial class CreditorPayments
    {
        #region Windows Form Designer generated code


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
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
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditorPayments));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.AbbCharging_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gridPoster = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mark_lines_pay_together = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.delete_together_payment = new System.Windows.Forms.ToolStripMenuItem();
            this.gridDebitor = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelBund = new Infragistics.Win.Misc.UltraPanel();
            this.lValuta = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbSaldoTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label13 = new System.Windows.Forms.Label();
            this.tbSaldo120 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.tbSaldo91 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.tbSaldo61 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.tbSaldo31 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.tbSaldo30 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.tbCreditorPayAll = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.buDanKladde = new Infragistics.Win.Misc.UltraButton();
            this.POS = new Infragistics.Win.Misc.UltraButton();
            this.cbBilagInText = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbTextToReceiver = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbPayFromKonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbFinansNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbFinansKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label18 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbPayFromRegno = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.buOutPutDir = new Infragistics.Win.Misc.UltraButton();
            this.tbOutPutDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbPrisFilDecimal = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbPrisFilTegnAdskiller = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbPrisFilTegnsat = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbBankFormat = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbBetalingsform = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbPaymentAllCreditors = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.buSaveOpsat = new Infragistics.Win.Misc.UltraButton();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._CreditorPayments_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._CreditorPayments_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._CreditorPayments_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.PnlTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.Lbl_total_std_valuta = new Infragistics.Win.Misc.UltraLabel();
            this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.buUnmarkAllFrom02 = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom02 = new Infragistics.Win.Misc.UltraButton();
            this.AbbCharging_Fill_Panel.ClientArea.SuspendLayout();
            this.AbbCharging_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPoster)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDebitor)).BeginInit();
            this.panelBund.ClientArea.SuspendLayout();
            this.panelBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo91)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreditorPayAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagInText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextToReceiver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPayFromKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPayFromRegno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOutPutDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrisFilDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrisFilTegnAdskiller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrisFilTegnsat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBankFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetalingsform)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPaymentAllCreditors)).BeginInit();
            this.ultraPanel4.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.PnlTop.ClientArea.SuspendLayout();
            this.PnlTop.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AbbCharging_Fill_Panel.ClientArea
            // 
            this.AbbCharging_Fill_Panel.ClientArea.Controls.Add(this.panel4);
            this.AbbCharging_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AbbCharging_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AbbCharging_Fill_Panel.Location = new System.Drawing.Point(8, 221);
            this.AbbCharging_Fill_Panel.Name = "AbbCharging_Fill_Panel";
            this.AbbCharging_Fill_Panel.Size = new System.Drawing.Size(1369, 471);
            this.AbbCharging_Fill_Panel.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.gridPoster);
            this.panel4.Controls.Add(this.ultraPanel1);
            this.panel4.Controls.Add(this.gridDebitor);
            this.panel4.Controls.Add(this.panelBund);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1369, 471);
            this.panel4.TabIndex = 623;
            // 
            // gridPoster
            // 
            this.gridPoster.ContextMenuStrip = this.contextMenuStrip1;
            this.gridPoster.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridPoster.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridPoster.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridPoster.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridPoster.DisplayLayout.GroupByBox.Hidden = true;
            this.gridPoster.DisplayLayout.MaxColScrollRegions = 1;
            this.gridPoster.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridPoster.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridPoster.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridPoster.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridPoster.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridPoster.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridPoster.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridPoster.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridPoster.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            this.gridPoster.DisplayLayout.Override.CellPadding = 0;
            this.gridPoster.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridPoster.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridPoster.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridPoster.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridPoster.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridPoster.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.gridPoster.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridPoster.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.gridPoster.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridPoster.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridPoster.DisplayLayout.UseFixedHeaders = true;
            this.gridPoster.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridPoster.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridPoster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPoster.Location = new System.Drawing.Point(0, 278);
            this.gridPoster.Name = "gridPoster";
            this.gridPoster.Size = new System.Drawing.Size(1367, 137);
            this.gridPoster.TabIndex = 623;
            this.gridPoster.Text = "ultraGrid1";
            this.gridPoster.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridPoster_InitializeLayout);
            this.gridPoster.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridPoster_InitializeRow);
            this.gridPoster.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gridPoster_ClickCell);
            this.gridPoster.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridPoster_DoubleClickRow);
            this.gridPoster.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridPoster_BeforeColumnChooserDisplayed);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mark_lines_pay_together,
            this.toolStripSeparator1,
            this.delete_together_payment});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(259, 54);
            // 
            // mark_lines_pay_together
            // 
            this.mark_lines_pay_together.Name = "mark_lines_pay_together";
            this.mark_lines_pay_together.Size = new System.Drawing.Size(258, 22);
            this.mark_lines_pay_together.Text = "Samle betalinger (Markerede linjer)";
            this.mark_lines_pay_together.Click += new System.EventHandler(this.mark_lines_pay_together_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(255, 6);
            // 
            // delete_together_payment
            // 
            this.delete_together_payment.Name = "delete_together_payment";
            this.delete_together_payment.Size = new System.Drawing.Size(258, 22);
            this.delete_together_payment.Text = "Fjern denne samle betalinger";
            this.delete_together_payment.Click += new System.EventHandler(this.delete_together_payment_Click);
            // 
            // gridDebitor
            // 
            this.gridDebitor.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridDebitor.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridDebitor.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridDebitor.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridDebitor.DisplayLayout.GroupByBox.Hidden = true;
            this.gridDebitor.DisplayLayout.MaxColScrollRegions = 1;
            this.gridDebitor.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridDebitor.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridDebitor.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridDebitor.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridDebitor.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridDebitor.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridDebitor.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridDebitor.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridDebitor.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            this.gridDebitor.DisplayLayout.Override.CellPadding = 0;
            this.gridDebitor.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridDebitor.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridDebitor.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridDebitor.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridDebitor.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.gridDebitor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridDebitor.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.gridDebitor.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridDebitor.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridDebitor.DisplayLayout.UseFixedHeaders = true;
            this.gridDebitor.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridDebitor.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridDebitor.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridDebitor.Location = new System.Drawing.Point(0, 0);
            this.gridDebitor.Name = "gridDebitor";
            this.gridDebitor.Size = new System.Drawing.Size(1367, 242);
            this.gridDebitor.TabIndex = 548;
            this.gridDebitor.Text = "ultraGrid1";
            this.gridDebitor.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridDebitor_InitializeLayout);
            this.gridDebitor.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridDebitor_InitializeRow);
            this.gridDebitor.AfterRowActivate += new System.EventHandler(this.gridDebitor_AfterRowActivate);
            this.gridDebitor.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridDebitor_DoubleClickRow);
            this.gridDebitor.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridDebitor_BeforeColumnChooserDisplayed);
            this.gridDebitor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridDebitor_MouseUp);
            // 
            // panelBund.ClientArea
            // 
            this.panelBund.ClientArea.Controls.Add(this.lValuta);
            this.panelBund.ClientArea.Controls.Add(this.label16);
            this.panelBund.ClientArea.Controls.Add(this.label14);
            this.panelBund.ClientArea.Controls.Add(this.tbSaldoTotal);
            this.panelBund.ClientArea.Controls.Add(this.label13);
            this.panelBund.ClientArea.Controls.Add(this.tbSaldo120);
            this.panelBund.ClientArea.Controls.Add(this.label12);
            this.panelBund.ClientArea.Controls.Add(this.tbSaldo91);
            this.panelBund.ClientArea.Controls.Add(this.label11);
            this.panelBund.ClientArea.Controls.Add(this.tbSaldo61);
            this.panelBund.ClientArea.Controls.Add(this.label10);
            this.panelBund.ClientArea.Controls.Add(this.tbSaldo31);
            this.panelBund.ClientArea.Controls.Add(this.label9);
            this.panelBund.ClientArea.Controls.Add(this.tbSaldo30);
            this.panelBund.ClientArea.Controls.Add(this.label6);
            this.panelBund.ClientArea.Controls.Add(this.tbCreditorPayAll);
            this.panelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBund.Location = new System.Drawing.Point(0, 415);
            this.panelBund.Name = "panelBund";
            this.panelBund.Size = new System.Drawing.Size(1367, 54);
            this.panelBund.TabIndex = 624;
            // 
            // lValuta
            // 
            this.lValuta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lValuta.AutoSize = true;
            this.lValuta.Location = new System.Drawing.Point(1218, 32);
            this.lValuta.Name = "lValuta";
            this.lValuta.Size = new System.Drawing.Size(27, 13);
            this.lValuta.TabIndex = 644;
            this.lValuta.Text = "VAL";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(525, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(13, 13);
            this.label16.TabIndex = 643;
            this.label16.Text = "=";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(541, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 13);
            this.label14.TabIndex = 642;
            this.label14.Text = "Forfalden Saldo i alt";
            // 
            // tbSaldoTotal
            // 
            appearance61.BackColor = System.Drawing.Color.White;
            appearance61.ForeColor = System.Drawing.Color.DarkGreen;
            appearance61.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldoTotal.Appearance = appearance61;
            this.tbSaldoTotal.BackColor = System.Drawing.Color.White;
            this.tbSaldoTotal.Location = new System.Drawing.Point(544, 28);
            this.tbSaldoTotal.MaskInput = "n,nnn,nnn.nn";
            this.tbSaldoTotal.Name = "tbSaldoTotal";
            this.tbSaldoTotal.Nullable = true;
            this.tbSaldoTotal.NullText = "0";
            this.tbSaldoTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbSaldoTotal.PromptChar = ' ';
            this.tbSaldoTotal.Size = new System.Drawing.Size(98, 21);
            this.tbSaldoTotal.TabIndex = 641;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(418, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(91, 13);
            this.label13.TabIndex = 640;
            this.label13.Text = "Saldo > 120 dage";
            // 
            // tbSaldo120
            // 
            appearance64.BackColor = System.Drawing.Color.White;
            appearance64.ForeColor = System.Drawing.Color.DarkGreen;
            appearance64.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldo120.Appearance = appearance64;
            this.tbSaldo120.BackColor = System.Drawing.Color.White;
            this.tbSaldo120.Location = new System.Drawing.Point(421, 28);
            this.tbSaldo120.MaskInput = "n,nnn,nnn.nn";
            this.tbSaldo120.Name = "tbSaldo120";
            this.tbSaldo120.Nullable = true;
            this.tbSaldo120.NullText = "0";
            this.tbSaldo120.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbSaldo120.PromptChar = ' ';
            this.tbSaldo120.Size = new System.Drawing.Size(98, 21);
            this.tbSaldo120.TabIndex = 639;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(314, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(97, 13);
            this.label12.TabIndex = 638;
            this.label12.Text = "Saldo 91-120 dage";
            // 
            // tbSaldo91
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.ForeColor = System.Drawing.Color.DarkGreen;
            appearance13.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldo91.Appearance = appearance13;
            this.tbSaldo91.BackColor = System.Drawing.Color.White;
            this.tbSaldo91.Location = new System.Drawing.Point(317, 28);
            this.tbSaldo91.MaskInput = "n,nnn,nnn.nn";
            this.tbSaldo91.Name = "tbSaldo91";
            this.tbSaldo91.Nullable = true;
            this.tbSaldo91.NullText = "0";
            this.tbSaldo91.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbSaldo91.PromptChar = ' ';
            this.tbSaldo91.Size = new System.Drawing.Size(98, 21);
            this.tbSaldo91.TabIndex = 637;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(210, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(91, 13);
            this.label11.TabIndex = 636;
            this.label11.Text = "Saldo 61-90 dage";
            // 
            // tbSaldo61
            // 
            appearance67.BackColor = System.Drawing.Color.White;
            appearance67.ForeColor = System.Drawing.Color.DarkGreen;
            appearance67.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldo61.Appearance = appearance67;
            this.tbSaldo61.BackColor = System.Drawing.Color.White;
            this.tbSaldo61.Location = new System.Drawing.Point(213, 28);
            this.tbSaldo61.MaskInput = "n,nnn,nnn.nn";
            this.tbSaldo61.Name = "tbSaldo61";
            this.tbSaldo61.Nullable = true;
            this.tbSaldo61.NullText = "0";
            this.tbSaldo61.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbSaldo61.PromptChar = ' ';
            this.tbSaldo61.Size = new System.Drawing.Size(98, 21);
            this.tbSaldo61.TabIndex = 635;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(106, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 13);
            this.label10.TabIndex = 634;
            this.label10.Text = "Saldo 31-60 dage";
            // 
            // tbSaldo31
            // 
            appearance70.BackColor = System.Drawing.Color.White;
            appearance70.ForeColor = System.Drawing.Color.DarkGreen;
            appearance70.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldo31.Appearance = appearance70;
            this.tbSaldo31.BackColor = System.Drawing.Color.White;
            this.tbSaldo31.Location = new System.Drawing.Point(109, 28);
            this.tbSaldo31.MaskInput = "n,nnn,nnn.nn";
            this.tbSaldo31.Name = "tbSaldo31";
            this.tbSaldo31.Nullable = true;
            this.tbSaldo31.NullText = "0";
            this.tbSaldo31.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbSaldo31.PromptChar = ' ';
            this.tbSaldo31.Size = new System.Drawing.Size(98, 21);
            this.tbSaldo31.TabIndex = 633;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 13);
            this.label9.TabIndex = 632;
            this.label9.Text = "Saldo 1-30 dage";
            // 
            // tbSaldo30
            // 
            appearance73.BackColor = System.Drawing.Color.White;
            appearance73.ForeColor = System.Drawing.Color.DarkGreen;
            appearance73.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldo30.Appearance = appearance73;
            this.tbSaldo30.BackColor = System.Drawing.Color.White;
            this.tbSaldo30.Location = new System.Drawing.Point(5, 28);
            this.tbSaldo30.MaskInput = "n,nnn,nnn.nn";
            this.tbSaldo30.Name = "tbSaldo30";
            this.tbSaldo30.Nullable = true;
            this.tbSaldo30.NullText = "0";
            this.tbSaldo30.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbSaldo30.PromptChar = ' ';
            this.tbSaldo30.Size = new System.Drawing.Size(98, 21);
            this.tbSaldo30.TabIndex = 631;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(1248, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 13);
            this.label6.TabIndex = 630;
            this.label6.Text = "Betaling denne kreditor";
            // 
            // tbCreditorPayAll
            // 
            this.tbCreditorPayAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance76.BackColor = System.Drawing.Color.White;
            appearance76.ForeColor = System.Drawing.Color.DarkGreen;
            appearance76.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbCreditorPayAll.Appearance = appearance76;
            this.tbCreditorPayAll.BackColor = System.Drawing.Color.White;
            this.tbCreditorPayAll.Location = new System.Drawing.Point(1251, 28);
            this.tbCreditorPayAll.MaskInput = "n,nnn,nnn.nn";
            this.tbCreditorPayAll.Name = "tbCreditorPayAll";
            this.tbCreditorPayAll.Nullable = true;
            this.tbCreditorPayAll.NullText = "0";
            this.tbCreditorPayAll.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbCreditorPayAll.PromptChar = ' ';
            this.tbCreditorPayAll.Size = new System.Drawing.Size(111, 21);
            this.tbCreditorPayAll.TabIndex = 629;
            // 
            // buDanKladde
            // 
            appearance77.StyleResourceName = "btn_yellow_120_40";
            this.buDanKladde.Appearance = appearance77;
            this.buDanKladde.Enabled = false;
            this.buDanKladde.Location = new System.Drawing.Point(773, 56);
            this.buDanKladde.Name = "buDanKladde";
            this.buDanKladde.Padding = new System.Drawing.Size(3, 0);
            this.buDanKladde.ShowOutline = false;
            this.buDanKladde.Size = new System.Drawing.Size(120, 40);
            this.buDanKladde.TabIndex = 692;
            this.buDanKladde.Text = "Dan kladde";
            this.buDanKladde.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buDanKladde.Click += new System.EventHandler(this.buDanKladde_Click);
            // 
            // POS
            // 
            appearance30.StyleResourceName = "btn_green_120_40";
            this.POS.Appearance = appearance30;
            this.POS.Location = new System.Drawing.Point(773, 7);
            this.POS.Name = "POS";
            this.POS.Padding = new System.Drawing.Size(3, 0);
            this.POS.ShowOutline = false;
            this.POS.Size = new System.Drawing.Size(120, 40);
            this.POS.TabIndex = 691;
            this.POS.Text = "Dan bankfil";
            this.POS.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.POS.Click += new System.EventHandler(this.buBeregn_Click);
            // 
            // cbBilagInText
            // 
            appearance34.TextVAlignAsString = "Bottom";
            this.cbBilagInText.Appearance = appearance34;
            this.cbBilagInText.AutoSize = true;
            this.cbBilagInText.Location = new System.Drawing.Point(230, 123);
            this.cbBilagInText.Name = "cbBilagInText";
            this.cbBilagInText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbBilagInText.Size = new System.Drawing.Size(95, 17);
            this.cbBilagInText.TabIndex = 40;
            this.cbBilagInText.Text = "Bilagsnr i tekst";
            // 
            // tbTextToReceiver
            // 
            this.tbTextToReceiver.AccessibleDescription = "";
            this.tbTextToReceiver.AccessibleName = "";
            this.tbTextToReceiver.Location = new System.Drawing.Point(37, 119);
            this.tbTextToReceiver.MaxLength = 10;
            this.tbTextToReceiver.Name = "tbTextToReceiver";
            this.tbTextToReceiver.Size = new System.Drawing.Size(187, 21);
            this.tbTextToReceiver.TabIndex = 30;
            // 
            // tbPayFromKonto
            // 
            this.tbPayFromKonto.AccessibleDescription = "";
            this.tbPayFromKonto.AccessibleName = "";
            this.tbPayFromKonto.Location = new System.Drawing.Point(461, 119);
            this.tbPayFromKonto.MaxLength = 10;
            this.tbPayFromKonto.Name = "tbPayFromKonto";
            this.tbPayFromKonto.Size = new System.Drawing.Size(120, 21);
            this.tbPayFromKonto.TabIndex = 80;
            // 
            // cbFinansNavn
            // 
            this.cbFinansNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbFinansNavn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFinansNavn.DisplayLayout.Appearance = appearance35;
            this.cbFinansNavn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFinansNavn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansNavn.DisplayLayout.GroupByBox.Appearance = appearance36;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance37;
            this.cbFinansNavn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance38.BackColor2 = System.Drawing.SystemColors.Control;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance38;
            this.cbFinansNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFinansNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFinansNavn.DisplayLayout.Override.ActiveCellAppearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Highlight;
            appearance40.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFinansNavn.DisplayLayout.Override.ActiveRowAppearance = appearance40;
            this.cbFinansNavn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbFinansNavn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            this.cbFinansNavn.DisplayLayout.Override.CardAreaAppearance = appearance41;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            appearance42.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFinansNavn.DisplayLayout.Override.CellAppearance = appearance42;
            this.cbFinansNavn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbFinansNavn.DisplayLayout.Override.CellPadding = 0;
            appearance44.BackColor = System.Drawing.SystemColors.Control;
            appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance44.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance44.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansNavn.DisplayLayout.Override.GroupByRowAppearance = appearance44;
            appearance45.TextHAlignAsString = "Left";
            this.cbFinansNavn.DisplayLayout.Override.HeaderAppearance = appearance45;
            this.cbFinansNavn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFinansNavn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.BorderColor = System.Drawing.Color.Silver;
            this.cbFinansNavn.DisplayLayout.Override.RowAppearance = appearance46;
            this.cbFinansNavn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFinansNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance43;
            this.cbFinansNavn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFinansNavn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFinansNavn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFinansNavn.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbFinansNavn.Location = new System.Drawing.Point(462, 27);
            this.cbFinansNavn.Name = "cbFinansNavn";
            this.cbFinansNavn.Size = new System.Drawing.Size(185, 22);
            this.cbFinansNavn.TabIndex = 60;
            ultraToolTipInfo1.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo1.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.cbFinansNavn, ultraToolTipInfo1);
            this.cbFinansNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            // 
            // cbFinansKonto
            // 
            this.cbFinansKonto.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbFinansKonto.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFinansKonto.DisplayLayout.Appearance = appearance48;
            this.cbFinansKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFinansKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance49.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansKonto.DisplayLayout.GroupByBox.Appearance = appearance49;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance50;
            this.cbFinansKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance51.BackColor2 = System.Drawing.SystemColors.Control;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance51;
            this.cbFinansKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFinansKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFinansKonto.DisplayLayout.Override.ActiveCellAppearance = appearance52;
            appearance53.BackColor = System.Drawing.SystemColors.Highlight;
            appearance53.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFinansKonto.DisplayLayout.Override.ActiveRowAppearance = appearance53;
            this.cbFinansKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbFinansKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            this.cbFinansKonto.DisplayLayout.Override.CardAreaAppearance = appearance54;
            appearance55.BorderColor = System.Drawing.Color.Silver;
            appearance55.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFinansKonto.DisplayLayout.Override.CellAppearance = appearance55;
            this.cbFinansKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbFinansKonto.DisplayLayout.Override.CellPadding = 0;
            appearance56.BackColor = System.Drawing.SystemColors.Control;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansKonto.DisplayLayout.Override.GroupByRowAppearance = appearance56;
            appearance57.TextHAlignAsString = "Left";
            this.cbFinansKonto.DisplayLayout.Override.HeaderAppearance = appearance57;
            this.cbFinansKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFinansKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.BorderColor = System.Drawing.Color.Silver;
            this.cbFinansKonto.DisplayLayout.Override.RowAppearance = appearance58;
            this.cbFinansKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance47.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFinansKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance47;
            this.cbFinansKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFinansKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFinansKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFinansKonto.Location = new System.Drawing.Point(356, 27);
            this.cbFinansKonto.Name = "cbFinansKonto";
            this.cbFinansKonto.Size = new System.Drawing.Size(100, 22);
            this.cbFinansKonto.TabIndex = 50;
            ultraToolTipInfo2.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo2.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.cbFinansKonto, ultraToolTipInfo2);
            this.cbFinansKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(1042, 6);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(102, 13);
            this.label18.TabIndex = 679;
            this.label18.Text = "Kolonne adskiller i fil";
            this.label18.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(1042, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 13);
            this.label8.TabIndex = 678;
            this.label8.Text = "Tegnsæt i fil";
            this.label8.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1044, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 13);
            this.label4.TabIndex = 677;
            this.label4.Text = "Decimal adskiller i fil";
            this.label4.Visible = false;
            // 
            // tbPayFromRegno
            // 
            this.tbPayFromRegno.Location = new System.Drawing.Point(356, 119);
            this.tbPayFromRegno.MaskInput = "nnnn";
            this.tbPayFromRegno.MaxValue = 9999;
            this.tbPayFromRegno.MinValue = 0;
            this.tbPayFromRegno.Name = "tbPayFromRegno";
            this.tbPayFromRegno.Nullable = true;
            this.tbPayFromRegno.NullText = "0";
            this.tbPayFromRegno.PromptChar = ' ';
            this.tbPayFromRegno.Size = new System.Drawing.Size(99, 21);
            this.tbPayFromRegno.TabIndex = 70;
            this.tbPayFromRegno.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // buOutPutDir
            // 
            appearance79.Image = ((object)(resources.GetObject("appearance79.Image")));
            appearance79.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance79.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.buOutPutDir.Appearance = appearance79;
            this.buOutPutDir.Location = new System.Drawing.Point(295, 73);
            this.buOutPutDir.Name = "buOutPutDir";
            this.buOutPutDir.Padding = new System.Drawing.Size(3, 0);
            this.buOutPutDir.ShowOutline = false;
            this.buOutPutDir.Size = new System.Drawing.Size(25, 25);
            this.buOutPutDir.TabIndex = 671;
            this.buOutPutDir.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOutPutDir.Click += new System.EventHandler(this.buOutPutDir_Click);
            // 
            // tbOutPutDir
            // 
            this.tbOutPutDir.Location = new System.Drawing.Point(37, 74);
            this.tbOutPutDir.Name = "tbOutPutDir";
            this.tbOutPutDir.ReadOnly = true;
            this.tbOutPutDir.Size = new System.Drawing.Size(252, 21);
            this.tbOutPutDir.TabIndex = 20;
            // 
            // cbPrisFilDecimal
            // 
            valueListItem1.DataValue = ",";
            valueListItem1.DisplayText = "(\",\") Komma";
            valueListItem2.DataValue = ".";
            valueListItem2.DisplayText = "(\".\") Punktum";
            this.cbPrisFilDecimal.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cbPrisFilDecimal.Location = new System.Drawing.Point(1047, 112);
            this.cbPrisFilDecimal.Name = "cbPrisFilDecimal";
            this.cbPrisFilDecimal.Size = new System.Drawing.Size(46, 21);
            this.cbPrisFilDecimal.TabIndex = 659;
            this.cbPrisFilDecimal.Visible = false;
            // 
            // cbPrisFilTegnAdskiller
            // 
            this.cbPrisFilTegnAdskiller.Location = new System.Drawing.Point(1045, 22);
            this.cbPrisFilTegnAdskiller.Name = "cbPrisFilTegnAdskiller";
            this.cbPrisFilTegnAdskiller.Size = new System.Drawing.Size(48, 21);
            this.cbPrisFilTegnAdskiller.TabIndex = 656;
            this.cbPrisFilTegnAdskiller.Visible = false;
            // 
            // cbPrisFilTegnsat
            // 
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbPrisFilTegnsat.DisplayLayout.Appearance = appearance14;
            this.cbPrisFilTegnsat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbPrisFilTegnsat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisFilTegnsat.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisFilTegnsat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.cbPrisFilTegnsat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisFilTegnsat.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.cbPrisFilTegnsat.DisplayLayout.MaxColScrollRegions = 1;
            this.cbPrisFilTegnsat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrisFilTegnsat.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbPrisFilTegnsat.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.cbPrisFilTegnsat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbPrisFilTegnsat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.cbPrisFilTegnsat.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbPrisFilTegnsat.DisplayLayout.Override.CellAppearance = appearance21;
            this.cbPrisFilTegnsat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbPrisFilTegnsat.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisFilTegnsat.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.cbPrisFilTegnsat.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.cbPrisFilTegnsat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbPrisFilTegnsat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.cbPrisFilTegnsat.DisplayLayout.Override.RowAppearance = appearance24;
            this.cbPrisFilTegnsat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbPrisFilTegnsat.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.cbPrisFilTegnsat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbPrisFilTegnsat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbPrisFilTegnsat.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbPrisFilTegnsat.Location = new System.Drawing.Point(1045, 69);
            this.cbPrisFilTegnsat.Name = "cbPrisFilTegnsat";
            this.cbPrisFilTegnsat.Size = new System.Drawing.Size(100, 22);
            this.cbPrisFilTegnsat.TabIndex = 655;
            this.cbPrisFilTegnsat.Visible = false;
            // 
            // cbBankFormat
            // 
            this.cbBankFormat.AutoSize = false;
            this.cbBankFormat.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBankFormat.DisplayLayout.Appearance = appearance26;
            this.cbBankFormat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBankFormat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBankFormat.DisplayLayout.GroupByBox.Appearance = appearance27;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBankFormat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.cbBankFormat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.BackColor2 = System.Drawing.SystemColors.Control;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBankFormat.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
            this.cbBankFormat.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBankFormat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBankFormat.DisplayLayout.Override.ActiveCellAppearance = appearance32;
            appearance63.BackColor = System.Drawing.SystemColors.Highlight;
            appearance63.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBankFormat.DisplayLayout.Override.ActiveRowAppearance = appearance63;
            this.cbBankFormat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbBankFormat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            this.cbBankFormat.DisplayLayout.Override.CardAreaAppearance = appearance59;
            appearance60.BorderColor = System.Drawing.Color.Silver;
            appearance60.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBankFormat.DisplayLayout.Override.CellAppearance = appearance60;
            this.cbBankFormat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbBankFormat.DisplayLayout.Override.CellPadding = 0;
            appearance62.BackColor = System.Drawing.SystemColors.Control;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBankFormat.DisplayLayout.Override.GroupByRowAppearance = appearance62;
            appearance66.TextHAlignAsString = "Left";
            this.cbBankFormat.DisplayLayout.Override.HeaderAppearance = appearance66;
            this.cbBankFormat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBankFormat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance68.BackColor = System.Drawing.SystemColors.Window;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            this.cbBankFormat.DisplayLayout.Override.RowAppearance = appearance68;
            this.cbBankFormat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance69.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBankFormat.DisplayLayout.Override.TemplateAddRowAppearance = appearance69;
            this.cbBankFormat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBankFormat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBankFormat.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBankFormat.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbBankFormat.Location = new System.Drawing.Point(37, 27);
            this.cbBankFormat.Name = "cbBankFormat";
            this.cbBankFormat.Size = new System.Drawing.Size(252, 23);
            this.cbBankFormat.TabIndex = 10;
            this.cbBankFormat.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbBankFormat_InitializeLayout);
            // 
            // cbBetalingsform
            // 
            appearance71.BackColor = System.Drawing.Color.White;
            appearance71.BackColorDisabled = System.Drawing.Color.White;
            appearance71.ForeColor = System.Drawing.Color.Black;
            appearance71.ForeColorDisabled = System.Drawing.Color.Black;
            appearance71.TextHAlignAsString = "Left";
            this.cbBetalingsform.Appearance = appearance71;
            this.cbBetalingsform.AutoSize = false;
            this.cbBetalingsform.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance72.BackColor = System.Drawing.SystemColors.Window;
            appearance72.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBetalingsform.DisplayLayout.Appearance = appearance72;
            this.cbBetalingsform.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBetalingsform.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance74.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance74.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance74.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance74.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetalingsform.DisplayLayout.GroupByBox.Appearance = appearance74;
            appearance75.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetalingsform.DisplayLayout.GroupByBox.BandLabelAppearance = appearance75;
            this.cbBetalingsform.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance78.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance78.BackColor2 = System.Drawing.SystemColors.Control;
            appearance78.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance78.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetalingsform.DisplayLayout.GroupByBox.PromptAppearance = appearance78;
            this.cbBetalingsform.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBetalingsform.DisplayLayout.MaxRowScrollRegions = 1;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBetalingsform.DisplayLayout.Override.ActiveCellAppearance = appearance31;
            appearance80.BackColor = System.Drawing.SystemColors.Highlight;
            appearance80.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBetalingsform.DisplayLayout.Override.ActiveRowAppearance = appearance80;
            this.cbBetalingsform.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbBetalingsform.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance81.BackColor = System.Drawing.SystemColors.Window;
            this.cbBetalingsform.DisplayLayout.Override.CardAreaAppearance = appearance81;
            appearance82.BorderColor = System.Drawing.Color.Silver;
            appearance82.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBetalingsform.DisplayLayout.Override.CellAppearance = appearance82;
            this.cbBetalingsform.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbBetalingsform.DisplayLayout.Override.CellPadding = 0;
            appearance83.BackColor = System.Drawing.SystemColors.Control;
            appearance83.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance83.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance83.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance83.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetalingsform.DisplayLayout.Override.GroupByRowAppearance = appearance83;
            appearance84.TextHAlignAsString = "Left";
            this.cbBetalingsform.DisplayLayout.Override.HeaderAppearance = appearance84;
            this.cbBetalingsform.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBetalingsform.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance85.BackColor = System.Drawing.SystemColors.Window;
            appearance85.BorderColor = System.Drawing.Color.Silver;
            this.cbBetalingsform.DisplayLayout.Override.RowAppearance = appearance85;
            this.cbBetalingsform.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance86.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBetalingsform.DisplayLayout.Override.TemplateAddRowAppearance = appearance86;
            this.cbBetalingsform.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBetalingsform.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBetalingsform.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBetalingsform.Location = new System.Drawing.Point(1047, 143);
            this.cbBetalingsform.Name = "cbBetalingsform";
            this.cbBetalingsform.Size = new System.Drawing.Size(33, 10);
            this.cbBetalingsform.TabIndex = 651;
            this.cbBetalingsform.Visible = false;
            // 
            // tbPaymentAllCreditors
            // 
            this.tbPaymentAllCreditors.Location = new System.Drawing.Point(773, 126);
            this.tbPaymentAllCreditors.MaskInput = "n,nnn,nnn.nn";
            this.tbPaymentAllCreditors.Name = "tbPaymentAllCreditors";
            this.tbPaymentAllCreditors.Nullable = true;
            this.tbPaymentAllCreditors.NullText = "0";
            this.tbPaymentAllCreditors.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbPaymentAllCreditors.PromptChar = ' ';
            this.tbPaymentAllCreditors.ReadOnly = true;
            this.tbPaymentAllCreditors.Size = new System.Drawing.Size(120, 21);
            this.tbPaymentAllCreditors.TabIndex = 120;
            this.tbPaymentAllCreditors.Enter += new System.EventHandler(this.tbx_enter);
            // 
            // ultraPanel4
            // 
            appearance87.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel4.Appearance = appearance87;
            this.ultraPanel4.Location = new System.Drawing.Point(747, 30);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(2, 123);
            this.ultraPanel4.TabIndex = 638;
            // 
            // ultraPanel3
            // 
            appearance88.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel3.Appearance = appearance88;
            this.ultraPanel3.Location = new System.Drawing.Point(11, 30);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(2, 123);
            this.ultraPanel3.TabIndex = 637;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(11, 6);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 616;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(747, 6);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 618;
            this.pictureBox9.TabStop = false;
            // 
            // buSaveOpsat
            // 
            appearance91.StyleResourceName = "btn_blue_120_40";
            this.buSaveOpsat.Appearance = appearance91;
            this.buSaveOpsat.Location = new System.Drawing.Point(597, 109);
            this.buSaveOpsat.Name = "buSaveOpsat";
            this.buSaveOpsat.Padding = new System.Drawing.Size(3, 0);
            this.buSaveOpsat.ShowOutline = false;
            this.buSaveOpsat.Size = new System.Drawing.Size(120, 40);
            this.buSaveOpsat.TabIndex = 690;
            this.buSaveOpsat.Text = "Gem opsætning";
            this.buSaveOpsat.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buSaveOpsat.Click += new System.EventHandler(this.buSaveOpsat_Click);
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _CreditorPayments_UltraFormManager_Dock_Area_Left
            // 
            this._CreditorPayments_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CreditorPayments_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._CreditorPayments_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._CreditorPayments_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CreditorPayments_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._CreditorPayments_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._CreditorPayments_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._CreditorPayments_UltraFormManager_Dock_Area_Left.Name = "_CreditorPayments_UltraFormManager_Dock_Area_Left";
            this._CreditorPayments_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 660);
            // 
            // _CreditorPayments_UltraFormManager_Dock_Area_Right
            // 
            this._CreditorPayments_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CreditorPayments_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._CreditorPayments_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._CreditorPayments_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CreditorPayments_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._CreditorPayments_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._CreditorPayments_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1377, 32);
            this._CreditorPayments_UltraFormManager_Dock_Area_Right.Name = "_CreditorPayments_UltraFormManager_Dock_Area_Right";
            this._CreditorPayments_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 660);
            // 
            // _CreditorPayments_UltraFormManager_Dock_Area_Top
            // 
            this._CreditorPayments_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CreditorPayments_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._CreditorPayments_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._CreditorPayments_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CreditorPayments_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._CreditorPayments_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CreditorPayments_UltraFormManager_Dock_Area_Top.Name = "_CreditorPayments_UltraFormManager_Dock_Area_Top";
            this._CreditorPayments_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1385, 32);
            // 
            // _CreditorPayments_UltraFormManager_Dock_Area_Bottom
            // 
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.Name = "_CreditorPayments_UltraFormManager_Dock_Area_Bottom";
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1385, 8);
            // 
            // PnlTop.ClientArea
            // 
            this.PnlTop.ClientArea.Controls.Add(this.buUnmarkAllFrom);
            this.PnlTop.ClientArea.Controls.Add(this.buMarkAllFrom);
            this.PnlTop.ClientArea.Controls.Add(this.buDanKladde);
            this.PnlTop.ClientArea.Controls.Add(this.pictureBox6);
            this.PnlTop.ClientArea.Controls.Add(this.POS);
            this.PnlTop.ClientArea.Controls.Add(this.buSaveOpsat);
            this.PnlTop.ClientArea.Controls.Add(this.cbBilagInText);
            this.PnlTop.ClientArea.Controls.Add(this.pictureBox9);
            this.PnlTop.ClientArea.Controls.Add(this.ultraPanel3);
            this.PnlTop.ClientArea.Controls.Add(this.tbTextToReceiver);
            this.PnlTop.ClientArea.Controls.Add(this.ultraPanel4);
            this.PnlTop.ClientArea.Controls.Add(this.tbPayFromKonto);
            this.PnlTop.ClientArea.Controls.Add(this.tbPaymentAllCreditors);
            this.PnlTop.ClientArea.Controls.Add(this.cbFinansNavn);
            this.PnlTop.ClientArea.Controls.Add(this.cbBetalingsform);
            this.PnlTop.ClientArea.Controls.Add(this.cbFinansKonto);
            this.PnlTop.ClientArea.Controls.Add(this.cbBankFormat);
            this.PnlTop.ClientArea.Controls.Add(this.label18);
            this.PnlTop.ClientArea.Controls.Add(this.label8);
            this.PnlTop.ClientArea.Controls.Add(this.cbPrisFilTegnsat);
            this.PnlTop.ClientArea.Controls.Add(this.label4);
            this.PnlTop.ClientArea.Controls.Add(this.cbPrisFilTegnAdskiller);
            this.PnlTop.ClientArea.Controls.Add(this.cbPrisFilDecimal);
            this.PnlTop.ClientArea.Controls.Add(this.tbOutPutDir);
            this.PnlTop.ClientArea.Controls.Add(this.tbPayFromRegno);
            this.PnlTop.ClientArea.Controls.Add(this.buOutPutDir);
            this.PnlTop.ClientArea.Controls.Add(this.ultraLabel1);
            this.PnlTop.ClientArea.Controls.Add(this.ultraLabel2);
            this.PnlTop.ClientArea.Controls.Add(this.ultraLabel3);
            this.PnlTop.ClientArea.Controls.Add(this.ultraLabel4);
            this.PnlTop.ClientArea.Controls.Add(this.ultraLabel5);
            this.PnlTop.ClientArea.Controls.Add(this.ultraLabel6);
            this.PnlTop.ClientArea.Controls.Add(this.ultraLabel7);
            this.PnlTop.ClientArea.Controls.Add(this.Lbl_total_std_valuta);
            this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTop.Location = new System.Drawing.Point(8, 32);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(1369, 189);
            this.PnlTop.TabIndex = 693;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(37, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(76, 14);
            this.ultraLabel1.TabIndex = 693;
            this.ultraLabel1.Text = "Til bankformat";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(37, 59);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(76, 14);
            this.ultraLabel2.TabIndex = 694;
            this.ultraLabel2.Text = "Output mappe";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(37, 104);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(94, 14);
            this.ultraLabel3.TabIndex = 695;
            this.ultraLabel3.Text = "Tekst til modtager";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(356, 12);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(66, 14);
            this.ultraLabel4.TabIndex = 696;
            this.ultraLabel4.Text = "Finanskonto";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(356, 51);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(253, 14);
            this.ultraLabel5.TabIndex = 697;
            this.ultraLabel5.Text = "Finans modkonto i kassekladde ( F5 - Søg konto )";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(356, 104);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(107, 14);
            this.ultraLabel6.TabIndex = 698;
            this.ultraLabel6.Text = "Regnr. (max.4 ciffer)";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(461, 104);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(122, 14);
            this.ultraLabel7.TabIndex = 699;
            this.ultraLabel7.Text = "Kontonr. (max.10 ciffer)";
            // 
            // Lbl_total_std_valuta
            // 
            this.Lbl_total_std_valuta.AutoSize = true;
            this.Lbl_total_std_valuta.Location = new System.Drawing.Point(772, 111);
            this.Lbl_total_std_valuta.Name = "Lbl_total_std_valuta";
            this.Lbl_total_std_valuta.Size = new System.Drawing.Size(147, 14);
            this.Lbl_total_std_valuta.TabIndex = 702;
            this.Lbl_total_std_valuta.Text = "Betalinger i alt (STD. Valuta)";
            // 
            // buUnmarkAllFrom
            // 
            appearance90.Image = ((object)(resources.GetObject("appearance25.Image")));
            this.buUnmarkAllFrom.Appearance = appearance90;
            this.buUnmarkAllFrom.Location = new System.Drawing.Point(47, 158);
            this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom.ShowOutline = false;
            this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom.TabIndex = 704;
            this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            appearance89.Image = ((object)(resources.GetObject("appearance26.Image")));
            this.buMarkAllFrom.Appearance = appearance89;
            this.buMarkAllFrom.Location = new System.Drawing.Point(11, 158);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 703;
            this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.buUnmarkAllFrom02);
            this.ultraPanel1.ClientArea.Controls.Add(this.buMarkAllFrom02);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 242);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1367, 36);
            this.ultraPanel1.TabIndex = 625;
            this.ultraPanel1.Visible = false;
            // 
            // buUnmarkAllFrom02
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buUnmarkAllFrom02.Appearance = appearance2;
            this.buUnmarkAllFrom02.Location = new System.Drawing.Point(46, 4);
            this.buUnmarkAllFrom02.Name = "buUnmarkAllFrom02";
            this.buUnmarkAllFrom02.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom02.ShowOutline = false;
            this.buUnmarkAllFrom02.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom02.TabIndex = 706;
            this.buUnmarkAllFrom02.Click += new System.EventHandler(this.buUnmarkAllFrom02_Click);
            // 
            // buMarkAllFrom02
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buMarkAllFrom02.Appearance = appearance1;
            this.buMarkAllFrom02.Location = new System.Drawing.Point(10, 4);
            this.buMarkAllFrom02.Name = "buMarkAllFrom02";
            this.buMarkAllFrom02.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom02.ShowOutline = false;
            this.buMarkAllFrom02.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom02.TabIndex = 705;
            this.buMarkAllFrom02.Click += new System.EventHandler(this.buMarkAllFrom02_Click);
            // 
            // CreditorPayments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1385, 700);
            this.Controls.Add(this.AbbCharging_Fill_Panel);
            this.Controls.Add(this.PnlTop);
            this.Controls.Add(this._CreditorPayments_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._CreditorPayments_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._CreditorPayments_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._CreditorPayments_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CreditorPayments";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kreditor betalinger";
            this.Load += new System.EventHandler(this.CreditorPayments_Load);
            this.Shown += new System.EventHandler(this.CreditorPayments_Shown);
            this.AbbCharging_Fill_Panel.ClientArea.ResumeLayout(false);
            this.AbbCharging_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPoster)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDebitor)).EndInit();
            this.panelBund.ClientArea.ResumeLayout(false);
            this.panelBund.ClientArea.PerformLayout();
            this.panelBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo91)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreditorPayAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagInText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextToReceiver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPayFromKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPayFromRegno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOutPutDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrisFilDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrisFilTegnAdskiller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrisFilTegnsat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBankFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetalingsform)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPaymentAllCreditors)).EndInit();
            this.ultraPanel4.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.PnlTop.ClientArea.ResumeLayout(false);
            this.PnlTop.ClientArea.PerformLayout();
            this.PnlTop.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
