using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
namespace Landaro.Bank
{
    public partial class CreditorPayments
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditorPayments));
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
            this.paTop = new System.Windows.Forms.Panel();
            this.buDanKladde = new Infragistics.Win.Misc.UltraButton();
            this.buBeregn = new Infragistics.Win.Misc.UltraButton();
            this.cbBilagInText = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.tbTextToReceiver = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbPayFromKonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cbFinansNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbFinansKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label18 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbPayFromRegno = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.buOutPutDir = new Infragistics.Win.Misc.UltraButton();
            this.tbOutPutDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbPrisFilDecimal = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbPrisFilTegnAdskiller = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbPrisFilTegnsat = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBankFormat = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbBetalingsform = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label17 = new System.Windows.Forms.Label();
            this.l_total_std_valuta = new System.Windows.Forms.Label();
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
            this.paTop.SuspendLayout();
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
            this.SuspendLayout();
            // 
            // AbbCharging_Fill_Panel.ClientArea
            // 
            this.AbbCharging_Fill_Panel.ClientArea.Controls.Add(this.panel4);
            this.AbbCharging_Fill_Panel.ClientArea.Controls.Add(this.paTop);
            this.AbbCharging_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AbbCharging_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AbbCharging_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.AbbCharging_Fill_Panel.Name = "AbbCharging_Fill_Panel";
            this.AbbCharging_Fill_Panel.Size = new System.Drawing.Size(1369, 660);
            this.AbbCharging_Fill_Panel.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.gridPoster);
            this.panel4.Controls.Add(this.gridDebitor);
            this.panel4.Controls.Add(this.panelBund);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 175);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1369, 485);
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
            this.gridPoster.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridPoster.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridPoster.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridPoster.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.gridPoster.DisplayLayout.Override.CellPadding = 0;
            this.gridPoster.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridPoster.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnEnterKeyOrLeaveCell;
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
            this.gridPoster.Location = new System.Drawing.Point(0, 242);
            this.gridPoster.Name = "gridPoster";
            this.gridPoster.Size = new System.Drawing.Size(1367, 187);
            this.gridPoster.TabIndex = 623;
            this.gridPoster.Text = "ultraGrid1";
            this.gridPoster.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridPoster_InitializeLayout);
            this.gridPoster.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridPoster_InitializeRow);
            this.gridPoster.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gridPoster_ClickCell);
            this.gridPoster.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridPoster_DoubleClickRow);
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
            this.gridDebitor.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridDebitor.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridDebitor.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridDebitor.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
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
            this.gridDebitor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridDebitor_MouseUp);
            // 
            // panelBund
            // 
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
            this.panelBund.Location = new System.Drawing.Point(0, 429);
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
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.DarkGreen;
            appearance1.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldoTotal.Appearance = appearance1;
            this.tbSaldoTotal.BackColor = System.Drawing.Color.White;
            this.tbSaldoTotal.Location = new System.Drawing.Point(544, 28);
            this.tbSaldoTotal.MaskInput = "{double:-6.2}";
            this.tbSaldoTotal.Name = "tbSaldoTotal";
            this.tbSaldoTotal.Nullable = true;
            this.tbSaldoTotal.NullText = "0";
            this.tbSaldoTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbSaldoTotal.PromptChar = ' ';
            this.tbSaldoTotal.Size = new System.Drawing.Size(98, 21);
            this.tbSaldoTotal.TabIndex = 641;
            this.tbSaldoTotal.UseAppStyling = false;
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
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.DarkGreen;
            appearance2.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldo120.Appearance = appearance2;
            this.tbSaldo120.BackColor = System.Drawing.Color.White;
            this.tbSaldo120.Location = new System.Drawing.Point(421, 28);
            this.tbSaldo120.MaskInput = "{double:-6.2}";
            this.tbSaldo120.Name = "tbSaldo120";
            this.tbSaldo120.Nullable = true;
            this.tbSaldo120.NullText = "0";
            this.tbSaldo120.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbSaldo120.PromptChar = ' ';
            this.tbSaldo120.Size = new System.Drawing.Size(98, 21);
            this.tbSaldo120.TabIndex = 639;
            this.tbSaldo120.UseAppStyling = false;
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
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.DarkGreen;
            appearance3.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldo91.Appearance = appearance3;
            this.tbSaldo91.BackColor = System.Drawing.Color.White;
            this.tbSaldo91.Location = new System.Drawing.Point(317, 28);
            this.tbSaldo91.MaskInput = "{double:-6.2}";
            this.tbSaldo91.Name = "tbSaldo91";
            this.tbSaldo91.Nullable = true;
            this.tbSaldo91.NullText = "0";
            this.tbSaldo91.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbSaldo91.PromptChar = ' ';
            this.tbSaldo91.Size = new System.Drawing.Size(98, 21);
            this.tbSaldo91.TabIndex = 637;
            this.tbSaldo91.UseAppStyling = false;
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
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.DarkGreen;
            appearance4.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldo61.Appearance = appearance4;
            this.tbSaldo61.BackColor = System.Drawing.Color.White;
            this.tbSaldo61.Location = new System.Drawing.Point(213, 28);
            this.tbSaldo61.MaskInput = "{double:-6.2}";
            this.tbSaldo61.Name = "tbSaldo61";
            this.tbSaldo61.Nullable = true;
            this.tbSaldo61.NullText = "0";
            this.tbSaldo61.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbSaldo61.PromptChar = ' ';
            this.tbSaldo61.Size = new System.Drawing.Size(98, 21);
            this.tbSaldo61.TabIndex = 635;
            this.tbSaldo61.UseAppStyling = false;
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
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.ForeColor = System.Drawing.Color.DarkGreen;
            appearance5.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldo31.Appearance = appearance5;
            this.tbSaldo31.BackColor = System.Drawing.Color.White;
            this.tbSaldo31.Location = new System.Drawing.Point(109, 28);
            this.tbSaldo31.MaskInput = "{double:-6.2}";
            this.tbSaldo31.Name = "tbSaldo31";
            this.tbSaldo31.Nullable = true;
            this.tbSaldo31.NullText = "0";
            this.tbSaldo31.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbSaldo31.PromptChar = ' ';
            this.tbSaldo31.Size = new System.Drawing.Size(98, 21);
            this.tbSaldo31.TabIndex = 633;
            this.tbSaldo31.UseAppStyling = false;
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
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.ForeColor = System.Drawing.Color.DarkGreen;
            appearance6.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldo30.Appearance = appearance6;
            this.tbSaldo30.BackColor = System.Drawing.Color.White;
            this.tbSaldo30.Location = new System.Drawing.Point(5, 28);
            this.tbSaldo30.MaskInput = "{double:-6.2}";
            this.tbSaldo30.Name = "tbSaldo30";
            this.tbSaldo30.Nullable = true;
            this.tbSaldo30.NullText = "0";
            this.tbSaldo30.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbSaldo30.PromptChar = ' ';
            this.tbSaldo30.Size = new System.Drawing.Size(98, 21);
            this.tbSaldo30.TabIndex = 631;
            this.tbSaldo30.UseAppStyling = false;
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
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.DarkGreen;
            appearance7.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbCreditorPayAll.Appearance = appearance7;
            this.tbCreditorPayAll.BackColor = System.Drawing.Color.White;
            this.tbCreditorPayAll.Location = new System.Drawing.Point(1251, 28);
            this.tbCreditorPayAll.MaskInput = "{double:-6.2}";
            this.tbCreditorPayAll.Name = "tbCreditorPayAll";
            this.tbCreditorPayAll.Nullable = true;
            this.tbCreditorPayAll.NullText = "0";
            this.tbCreditorPayAll.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbCreditorPayAll.PromptChar = ' ';
            this.tbCreditorPayAll.Size = new System.Drawing.Size(111, 21);
            this.tbCreditorPayAll.TabIndex = 629;
            this.tbCreditorPayAll.UseAppStyling = false;
            // 
            // paTop
            // 
            this.paTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.paTop.Controls.Add(this.buDanKladde);
            this.paTop.Controls.Add(this.buBeregn);
            this.paTop.Controls.Add(this.cbBilagInText);
            this.paTop.Controls.Add(this.label2);
            this.paTop.Controls.Add(this.tbTextToReceiver);
            this.paTop.Controls.Add(this.tbPayFromKonto);
            this.paTop.Controls.Add(this.label19);
            this.paTop.Controls.Add(this.label20);
            this.paTop.Controls.Add(this.cbFinansNavn);
            this.paTop.Controls.Add(this.cbFinansKonto);
            this.paTop.Controls.Add(this.label18);
            this.paTop.Controls.Add(this.label8);
            this.paTop.Controls.Add(this.label4);
            this.paTop.Controls.Add(this.label7);
            this.paTop.Controls.Add(this.label5);
            this.paTop.Controls.Add(this.tbPayFromRegno);
            this.paTop.Controls.Add(this.label3);
            this.paTop.Controls.Add(this.buOutPutDir);
            this.paTop.Controls.Add(this.tbOutPutDir);
            this.paTop.Controls.Add(this.cbPrisFilDecimal);
            this.paTop.Controls.Add(this.cbPrisFilTegnAdskiller);
            this.paTop.Controls.Add(this.cbPrisFilTegnsat);
            this.paTop.Controls.Add(this.label1);
            this.paTop.Controls.Add(this.cbBankFormat);
            this.paTop.Controls.Add(this.cbBetalingsform);
            this.paTop.Controls.Add(this.label17);
            this.paTop.Controls.Add(this.l_total_std_valuta);
            this.paTop.Controls.Add(this.tbPaymentAllCreditors);
            this.paTop.Controls.Add(this.ultraPanel4);
            this.paTop.Controls.Add(this.ultraPanel3);
            this.paTop.Controls.Add(this.pictureBox6);
            this.paTop.Controls.Add(this.pictureBox9);
            this.paTop.Controls.Add(this.buSaveOpsat);
            this.paTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.paTop.Location = new System.Drawing.Point(0, 0);
            this.paTop.Name = "paTop";
            this.paTop.Size = new System.Drawing.Size(1369, 175);
            this.paTop.TabIndex = 622;
            // 
            // buDanKladde
            // 
            appearance8.StyleLibraryName = "LandaroStyle";
            appearance8.StyleResourceName = "btn_yellow_120_40";
            this.buDanKladde.Appearance = appearance8;
            this.buDanKladde.Enabled = false;
            this.buDanKladde.Location = new System.Drawing.Point(776, 55);
            this.buDanKladde.Name = "buDanKladde";
            this.buDanKladde.Padding = new System.Drawing.Size(3, 0);
            this.buDanKladde.ShowOutline = false;
            this.buDanKladde.Size = new System.Drawing.Size(120, 40);
            this.buDanKladde.TabIndex = 692;
            this.buDanKladde.Text = "Dan kladde";
            this.buDanKladde.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buDanKladde.Click += new System.EventHandler(this.buDanKladde_Click);
            // 
            // buBeregn
            // 
            appearance9.StyleLibraryName = "LandaroStyle";
            appearance9.StyleResourceName = "btn_green_120_40";
            this.buBeregn.Appearance = appearance9;
            this.buBeregn.Location = new System.Drawing.Point(776, 6);
            this.buBeregn.Name = "buBeregn";
            this.buBeregn.Padding = new System.Drawing.Size(3, 0);
            this.buBeregn.ShowOutline = false;
            this.buBeregn.Size = new System.Drawing.Size(120, 40);
            this.buBeregn.TabIndex = 691;
            this.buBeregn.Text = "Dan bankfil";
            this.buBeregn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buBeregn.Click += new System.EventHandler(this.buBeregn_Click);
            // 
            // cbBilagInText
            // 
            appearance10.TextVAlignAsString = "Bottom";
            this.cbBilagInText.Appearance = appearance10;
            this.cbBilagInText.AutoSize = true;
            this.cbBilagInText.Location = new System.Drawing.Point(233, 122);
            this.cbBilagInText.Name = "cbBilagInText";
            this.cbBilagInText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbBilagInText.Size = new System.Drawing.Size(95, 17);
            this.cbBilagInText.TabIndex = 40;
            this.cbBilagInText.Text = "Bilagsnr i tekst";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(37, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 689;
            this.label2.Text = "Tekst til modtager";
            // 
            // tbTextToReceiver
            // 
            this.tbTextToReceiver.AccessibleDescription = "";
            this.tbTextToReceiver.AccessibleName = "";
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.ForeColor = System.Drawing.Color.Black;
            appearance11.ForeColorDisabled = System.Drawing.Color.Black;
            appearance11.TextHAlignAsString = "Center";
            this.tbTextToReceiver.Appearance = appearance11;
            this.tbTextToReceiver.BackColor = System.Drawing.Color.White;
            this.tbTextToReceiver.Location = new System.Drawing.Point(40, 118);
            this.tbTextToReceiver.MaxLength = 10;
            this.tbTextToReceiver.Name = "tbTextToReceiver";
            this.tbTextToReceiver.Size = new System.Drawing.Size(187, 21);
            this.tbTextToReceiver.TabIndex = 30;
            // 
            // tbPayFromKonto
            // 
            this.tbPayFromKonto.AccessibleDescription = "";
            this.tbPayFromKonto.AccessibleName = "";
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.ForeColor = System.Drawing.Color.Black;
            appearance12.ForeColorDisabled = System.Drawing.Color.Black;
            appearance12.TextHAlignAsString = "Center";
            this.tbPayFromKonto.Appearance = appearance12;
            this.tbPayFromKonto.BackColor = System.Drawing.Color.White;
            this.tbPayFromKonto.Location = new System.Drawing.Point(464, 118);
            this.tbPayFromKonto.MaxLength = 10;
            this.tbPayFromKonto.Name = "tbPayFromKonto";
            this.tbPayFromKonto.Size = new System.Drawing.Size(120, 21);
            this.tbPayFromKonto.TabIndex = 80;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(356, 51);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(241, 13);
            this.label19.TabIndex = 686;
            this.label19.Text = "Finans modkonto i kassekladde ( F5 - Søg konto )";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(356, 11);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 13);
            this.label20.TabIndex = 685;
            this.label20.Text = "Finanskonto";
            // 
            // cbFinansNavn
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.cbFinansNavn.Appearance = appearance13;
            this.cbFinansNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbFinansNavn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFinansNavn.DisplayLayout.Appearance = appearance14;
            this.cbFinansNavn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFinansNavn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansNavn.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.cbFinansNavn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.cbFinansNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFinansNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFinansNavn.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFinansNavn.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.cbFinansNavn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFinansNavn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.cbFinansNavn.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFinansNavn.DisplayLayout.Override.CellAppearance = appearance21;
            this.cbFinansNavn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbFinansNavn.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansNavn.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.cbFinansNavn.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.cbFinansNavn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFinansNavn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.cbFinansNavn.DisplayLayout.Override.RowAppearance = appearance24;
            this.cbFinansNavn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFinansNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.cbFinansNavn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFinansNavn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFinansNavn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFinansNavn.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbFinansNavn.Location = new System.Drawing.Point(465, 26);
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
            appearance26.BackColor = System.Drawing.Color.White;
            this.cbFinansKonto.Appearance = appearance26;
            this.cbFinansKonto.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbFinansKonto.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFinansKonto.DisplayLayout.Appearance = appearance27;
            this.cbFinansKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFinansKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance28.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance28.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansKonto.DisplayLayout.GroupByBox.Appearance = appearance28;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance29;
            this.cbFinansKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance30.BackColor2 = System.Drawing.SystemColors.Control;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance30;
            this.cbFinansKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFinansKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFinansKonto.DisplayLayout.Override.ActiveCellAppearance = appearance31;
            appearance32.BackColor = System.Drawing.SystemColors.Highlight;
            appearance32.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFinansKonto.DisplayLayout.Override.ActiveRowAppearance = appearance32;
            this.cbFinansKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFinansKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            this.cbFinansKonto.DisplayLayout.Override.CardAreaAppearance = appearance33;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            appearance34.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFinansKonto.DisplayLayout.Override.CellAppearance = appearance34;
            this.cbFinansKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbFinansKonto.DisplayLayout.Override.CellPadding = 0;
            appearance35.BackColor = System.Drawing.SystemColors.Control;
            appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance35.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance35.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansKonto.DisplayLayout.Override.GroupByRowAppearance = appearance35;
            appearance36.TextHAlignAsString = "Left";
            this.cbFinansKonto.DisplayLayout.Override.HeaderAppearance = appearance36;
            this.cbFinansKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFinansKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.Color.Silver;
            this.cbFinansKonto.DisplayLayout.Override.RowAppearance = appearance37;
            this.cbFinansKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFinansKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance38;
            this.cbFinansKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFinansKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFinansKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFinansKonto.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbFinansKonto.Location = new System.Drawing.Point(359, 26);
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
            this.label18.Location = new System.Drawing.Point(1045, 5);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(102, 13);
            this.label18.TabIndex = 679;
            this.label18.Text = "Kolonne adskiller i fil";
            this.label18.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(1045, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 13);
            this.label8.TabIndex = 678;
            this.label8.Text = "Tegnsæt i fil";
            this.label8.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1047, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 13);
            this.label4.TabIndex = 677;
            this.label4.Text = "Decimal adskiller i fil";
            this.label4.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(40, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 676;
            this.label7.Text = "Output mappe";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(356, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 13);
            this.label5.TabIndex = 675;
            this.label5.Text = "Regnr. (max.4 ciffer)";
            // 
            // tbPayFromRegno
            // 
            appearance39.BackColor = System.Drawing.Color.White;
            appearance39.TextHAlignAsString = "Center";
            this.tbPayFromRegno.Appearance = appearance39;
            this.tbPayFromRegno.BackColor = System.Drawing.Color.White;
            this.tbPayFromRegno.Location = new System.Drawing.Point(359, 118);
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
            this.tbPayFromRegno.UseAppStyling = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(461, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 13);
            this.label3.TabIndex = 673;
            this.label3.Text = "Kontonr. (max.10 ciffer)";
            // 
            // buOutPutDir
            // 
            appearance40.Image = ((object)(resources.GetObject("appearance40.Image")));
            appearance40.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance40.ImageBackground")));
            this.buOutPutDir.Appearance = appearance40;
            this.buOutPutDir.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buOutPutDir.Location = new System.Drawing.Point(298, 72);
            this.buOutPutDir.Name = "buOutPutDir";
            this.buOutPutDir.Padding = new System.Drawing.Size(3, 0);
            this.buOutPutDir.ShowOutline = false;
            this.buOutPutDir.Size = new System.Drawing.Size(30, 27);
            this.buOutPutDir.TabIndex = 671;
            this.buOutPutDir.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOutPutDir.Click += new System.EventHandler(this.buOutPutDir_Click);
            // 
            // tbOutPutDir
            // 
            appearance41.BackColor = System.Drawing.Color.White;
            this.tbOutPutDir.Appearance = appearance41;
            this.tbOutPutDir.BackColor = System.Drawing.Color.White;
            this.tbOutPutDir.Location = new System.Drawing.Point(40, 73);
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
            this.cbPrisFilDecimal.Location = new System.Drawing.Point(1050, 111);
            this.cbPrisFilDecimal.Name = "cbPrisFilDecimal";
            this.cbPrisFilDecimal.Size = new System.Drawing.Size(46, 21);
            this.cbPrisFilDecimal.TabIndex = 659;
            this.cbPrisFilDecimal.Visible = false;
            // 
            // cbPrisFilTegnAdskiller
            // 
            this.cbPrisFilTegnAdskiller.Location = new System.Drawing.Point(1048, 21);
            this.cbPrisFilTegnAdskiller.Name = "cbPrisFilTegnAdskiller";
            this.cbPrisFilTegnAdskiller.Size = new System.Drawing.Size(48, 21);
            this.cbPrisFilTegnAdskiller.TabIndex = 656;
            this.cbPrisFilTegnAdskiller.Visible = false;
            // 
            // cbPrisFilTegnsat
            // 
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbPrisFilTegnsat.DisplayLayout.Appearance = appearance42;
            this.cbPrisFilTegnsat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbPrisFilTegnsat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance43.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisFilTegnsat.DisplayLayout.GroupByBox.Appearance = appearance43;
            appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisFilTegnsat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance44;
            this.cbPrisFilTegnsat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance45.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance45.BackColor2 = System.Drawing.SystemColors.Control;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisFilTegnsat.DisplayLayout.GroupByBox.PromptAppearance = appearance45;
            this.cbPrisFilTegnsat.DisplayLayout.MaxColScrollRegions = 1;
            this.cbPrisFilTegnsat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrisFilTegnsat.DisplayLayout.Override.ActiveCellAppearance = appearance46;
            appearance47.BackColor = System.Drawing.SystemColors.Highlight;
            appearance47.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbPrisFilTegnsat.DisplayLayout.Override.ActiveRowAppearance = appearance47;
            this.cbPrisFilTegnsat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbPrisFilTegnsat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            this.cbPrisFilTegnsat.DisplayLayout.Override.CardAreaAppearance = appearance48;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            appearance49.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbPrisFilTegnsat.DisplayLayout.Override.CellAppearance = appearance49;
            this.cbPrisFilTegnsat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbPrisFilTegnsat.DisplayLayout.Override.CellPadding = 0;
            appearance50.BackColor = System.Drawing.SystemColors.Control;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisFilTegnsat.DisplayLayout.Override.GroupByRowAppearance = appearance50;
            appearance51.TextHAlignAsString = "Left";
            this.cbPrisFilTegnsat.DisplayLayout.Override.HeaderAppearance = appearance51;
            this.cbPrisFilTegnsat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbPrisFilTegnsat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.BorderColor = System.Drawing.Color.Silver;
            this.cbPrisFilTegnsat.DisplayLayout.Override.RowAppearance = appearance52;
            this.cbPrisFilTegnsat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance53.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbPrisFilTegnsat.DisplayLayout.Override.TemplateAddRowAppearance = appearance53;
            this.cbPrisFilTegnsat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbPrisFilTegnsat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbPrisFilTegnsat.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbPrisFilTegnsat.Location = new System.Drawing.Point(1048, 68);
            this.cbPrisFilTegnsat.Name = "cbPrisFilTegnsat";
            this.cbPrisFilTegnsat.Size = new System.Drawing.Size(100, 22);
            this.cbPrisFilTegnsat.TabIndex = 655;
            this.cbPrisFilTegnsat.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 653;
            this.label1.Text = "Til bankformat";
            // 
            // cbBankFormat
            // 
            appearance54.BackColor = System.Drawing.Color.White;
            appearance54.BackColorDisabled = System.Drawing.Color.White;
            appearance54.ForeColor = System.Drawing.Color.Black;
            appearance54.ForeColorDisabled = System.Drawing.Color.Black;
            appearance54.TextHAlignAsString = "Left";
            this.cbBankFormat.Appearance = appearance54;
            this.cbBankFormat.AutoSize = false;
            this.cbBankFormat.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBankFormat.DisplayLayout.Appearance = appearance55;
            this.cbBankFormat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBankFormat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance56.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBankFormat.DisplayLayout.GroupByBox.Appearance = appearance56;
            appearance57.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBankFormat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance57;
            this.cbBankFormat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance58.BackColor2 = System.Drawing.SystemColors.Control;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance58.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBankFormat.DisplayLayout.GroupByBox.PromptAppearance = appearance58;
            this.cbBankFormat.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBankFormat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBankFormat.DisplayLayout.Override.ActiveCellAppearance = appearance59;
            appearance60.BackColor = System.Drawing.SystemColors.Highlight;
            appearance60.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBankFormat.DisplayLayout.Override.ActiveRowAppearance = appearance60;
            this.cbBankFormat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbBankFormat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            this.cbBankFormat.DisplayLayout.Override.CardAreaAppearance = appearance61;
            appearance62.BorderColor = System.Drawing.Color.Silver;
            appearance62.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBankFormat.DisplayLayout.Override.CellAppearance = appearance62;
            this.cbBankFormat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBankFormat.DisplayLayout.Override.CellPadding = 0;
            appearance63.BackColor = System.Drawing.SystemColors.Control;
            appearance63.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance63.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance63.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBankFormat.DisplayLayout.Override.GroupByRowAppearance = appearance63;
            appearance64.TextHAlignAsString = "Left";
            this.cbBankFormat.DisplayLayout.Override.HeaderAppearance = appearance64;
            this.cbBankFormat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBankFormat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.BorderColor = System.Drawing.Color.Silver;
            this.cbBankFormat.DisplayLayout.Override.RowAppearance = appearance65;
            this.cbBankFormat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance66.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBankFormat.DisplayLayout.Override.TemplateAddRowAppearance = appearance66;
            this.cbBankFormat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBankFormat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBankFormat.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBankFormat.Location = new System.Drawing.Point(40, 26);
            this.cbBankFormat.Name = "cbBankFormat";
            this.cbBankFormat.Size = new System.Drawing.Size(252, 23);
            this.cbBankFormat.TabIndex = 10;
            this.cbBankFormat.UseAppStyling = false;
            this.cbBankFormat.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbBankFormat_InitializeLayout);
            // 
            // cbBetalingsform
            // 
            appearance67.BackColor = System.Drawing.Color.White;
            appearance67.BackColorDisabled = System.Drawing.Color.White;
            appearance67.ForeColor = System.Drawing.Color.Black;
            appearance67.ForeColorDisabled = System.Drawing.Color.Black;
            appearance67.TextHAlignAsString = "Left";
            this.cbBetalingsform.Appearance = appearance67;
            this.cbBetalingsform.AutoSize = false;
            this.cbBetalingsform.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance68.BackColor = System.Drawing.SystemColors.Window;
            appearance68.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBetalingsform.DisplayLayout.Appearance = appearance68;
            this.cbBetalingsform.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBetalingsform.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance69.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetalingsform.DisplayLayout.GroupByBox.Appearance = appearance69;
            appearance70.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetalingsform.DisplayLayout.GroupByBox.BandLabelAppearance = appearance70;
            this.cbBetalingsform.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance71.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance71.BackColor2 = System.Drawing.SystemColors.Control;
            appearance71.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance71.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetalingsform.DisplayLayout.GroupByBox.PromptAppearance = appearance71;
            this.cbBetalingsform.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBetalingsform.DisplayLayout.MaxRowScrollRegions = 1;
            appearance72.BackColor = System.Drawing.SystemColors.Window;
            appearance72.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBetalingsform.DisplayLayout.Override.ActiveCellAppearance = appearance72;
            appearance73.BackColor = System.Drawing.SystemColors.Highlight;
            appearance73.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBetalingsform.DisplayLayout.Override.ActiveRowAppearance = appearance73;
            this.cbBetalingsform.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbBetalingsform.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance74.BackColor = System.Drawing.SystemColors.Window;
            this.cbBetalingsform.DisplayLayout.Override.CardAreaAppearance = appearance74;
            appearance75.BorderColor = System.Drawing.Color.Silver;
            appearance75.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBetalingsform.DisplayLayout.Override.CellAppearance = appearance75;
            this.cbBetalingsform.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBetalingsform.DisplayLayout.Override.CellPadding = 0;
            appearance76.BackColor = System.Drawing.SystemColors.Control;
            appearance76.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance76.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance76.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance76.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetalingsform.DisplayLayout.Override.GroupByRowAppearance = appearance76;
            appearance77.TextHAlignAsString = "Left";
            this.cbBetalingsform.DisplayLayout.Override.HeaderAppearance = appearance77;
            this.cbBetalingsform.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBetalingsform.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance78.BackColor = System.Drawing.SystemColors.Window;
            appearance78.BorderColor = System.Drawing.Color.Silver;
            this.cbBetalingsform.DisplayLayout.Override.RowAppearance = appearance78;
            this.cbBetalingsform.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance79.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBetalingsform.DisplayLayout.Override.TemplateAddRowAppearance = appearance79;
            this.cbBetalingsform.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBetalingsform.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBetalingsform.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBetalingsform.Location = new System.Drawing.Point(174, 8);
            this.cbBetalingsform.Name = "cbBetalingsform";
            this.cbBetalingsform.Size = new System.Drawing.Size(33, 10);
            this.cbBetalingsform.TabIndex = 651;
            this.cbBetalingsform.UseAppStyling = false;
            this.cbBetalingsform.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Green;
            this.label17.Location = new System.Drawing.Point(40, 157);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(271, 13);
            this.label17.TabIndex = 646;
            this.label17.Text = "Dobbeltklik på kreditor, som skal foretages betalinger på";
            // 
            // l_total_std_valuta
            // 
            this.l_total_std_valuta.AutoSize = true;
            this.l_total_std_valuta.Location = new System.Drawing.Point(773, 109);
            this.l_total_std_valuta.Name = "l_total_std_valuta";
            this.l_total_std_valuta.Size = new System.Drawing.Size(140, 13);
            this.l_total_std_valuta.TabIndex = 645;
            this.l_total_std_valuta.Text = "Betalinger i alt (STD. Valuta)";
            // 
            // tbPaymentAllCreditors
            // 
            appearance80.BackColor = System.Drawing.Color.White;
            appearance80.ForeColor = System.Drawing.Color.DarkGreen;
            appearance80.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbPaymentAllCreditors.Appearance = appearance80;
            this.tbPaymentAllCreditors.BackColor = System.Drawing.Color.White;
            this.tbPaymentAllCreditors.Location = new System.Drawing.Point(776, 125);
            this.tbPaymentAllCreditors.MaskInput = "{double:-6.2}";
            this.tbPaymentAllCreditors.Name = "tbPaymentAllCreditors";
            this.tbPaymentAllCreditors.Nullable = true;
            this.tbPaymentAllCreditors.NullText = "0";
            this.tbPaymentAllCreditors.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPaymentAllCreditors.PromptChar = ' ';
            this.tbPaymentAllCreditors.ReadOnly = true;
            this.tbPaymentAllCreditors.Size = new System.Drawing.Size(120, 21);
            this.tbPaymentAllCreditors.TabIndex = 120;
            this.tbPaymentAllCreditors.UseAppStyling = false;
            this.tbPaymentAllCreditors.Enter += new System.EventHandler(this.tbx_enter);
            // 
            // ultraPanel4
            // 
            appearance81.BackColor = System.Drawing.Color.Black;
            this.ultraPanel4.Appearance = appearance81;
            this.ultraPanel4.Location = new System.Drawing.Point(750, 29);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(3, 123);
            this.ultraPanel4.TabIndex = 638;
            this.ultraPanel4.UseAppStyling = false;
            // 
            // ultraPanel3
            // 
            appearance82.BackColor = System.Drawing.Color.Black;
            this.ultraPanel3.Appearance = appearance82;
            this.ultraPanel3.Location = new System.Drawing.Point(14, 29);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(3, 123);
            this.ultraPanel3.TabIndex = 637;
            this.ultraPanel3.UseAppStyling = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(14, 5);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 616;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(750, 5);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 618;
            this.pictureBox9.TabStop = false;
            // 
            // buSaveOpsat
            // 
            appearance83.StyleLibraryName = "LandaroStyle";
            appearance83.StyleResourceName = "btn_blue_120_40";
            this.buSaveOpsat.Appearance = appearance83;
            this.buSaveOpsat.Location = new System.Drawing.Point(600, 108);
            this.buSaveOpsat.Name = "buSaveOpsat";
            this.buSaveOpsat.Padding = new System.Drawing.Size(3, 0);
            this.buSaveOpsat.ShowOutline = false;
            this.buSaveOpsat.Size = new System.Drawing.Size(120, 40);
            this.buSaveOpsat.TabIndex = 690;
            this.buSaveOpsat.Text = "Gem opsæt";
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
            this._CreditorPayments_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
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
            this._CreditorPayments_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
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
            this._CreditorPayments_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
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
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.Name = "_CreditorPayments_UltraFormManager_Dock_Area_Bottom";
            this._CreditorPayments_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1385, 8);
            // 
            // CreditorPayments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1385, 700);
            this.Controls.Add(this.AbbCharging_Fill_Panel);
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
            this.paTop.ResumeLayout(false);
            this.paTop.PerformLayout();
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
            this.ResumeLayout(false);

        }
        #endregion
    }
}
