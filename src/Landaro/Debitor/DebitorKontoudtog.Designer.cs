namespace Landaro.Debitor
{
    partial class DebitorKontoudtog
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
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebitorKontoudtog));
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.AbbCharging_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gridPoster = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gridDebitor = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelBund = new Infragistics.Win.Misc.UltraPanel();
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
            this.tbDebitorRenteAll = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.cbOnlySaldo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbNotPDFPrint = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.buGodkend = new System.Windows.Forms.Button();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this._AbbCharging_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.AbbCharging_Fill_Panel.ClientArea.SuspendLayout();
            this.AbbCharging_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPoster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDebitor)).BeginInit();
            this.panelBund.ClientArea.SuspendLayout();
            this.panelBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo91)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebitorRenteAll)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOnlySaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNotPDFPrint)).BeginInit();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // AbbCharging_Fill_Panel
            // 
            this.AbbCharging_Fill_Panel.ClientArea.Controls.Add(this.panel4);
            this.AbbCharging_Fill_Panel.ClientArea.Controls.Add(this.panel3);
            this.AbbCharging_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AbbCharging_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AbbCharging_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.AbbCharging_Fill_Panel.Name = "AbbCharging_Fill_Panel";
            this.AbbCharging_Fill_Panel.Size = new System.Drawing.Size(884, 660);
            this.AbbCharging_Fill_Panel.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.gridPoster);
            this.panel4.Controls.Add(this.gridDebitor);
            this.panel4.Controls.Add(this.panelBund);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 155);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(884, 505);
            this.panel4.TabIndex = 623;
            // 
            // gridPoster
            // 
            this.gridPoster.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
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
            this.gridPoster.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.gridPoster.DisplayLayout.Override.CellPadding = 0;
            this.gridPoster.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndFilterCell;
            this.gridPoster.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnEnterKeyOrLeaveRow;
            this.gridPoster.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridPoster.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridPoster.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridPoster.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.gridPoster.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridPoster.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.gridPoster.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridPoster.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridPoster.DisplayLayout.UseFixedHeaders = true;
            this.gridPoster.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridPoster.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridPoster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPoster.Location = new System.Drawing.Point(0, 234);
            this.gridPoster.Name = "gridPoster";
            this.gridPoster.Size = new System.Drawing.Size(882, 215);
            this.gridPoster.TabIndex = 623;
            this.gridPoster.Text = "ultraGrid1";
            this.gridPoster.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridPoster_InitializeLayout);
            this.gridPoster.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridPoster_InitializeRow);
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
            this.gridDebitor.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.gridDebitor.DisplayLayout.Override.CellPadding = 0;
            this.gridDebitor.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndFilterCell;
            this.gridDebitor.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridDebitor.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridDebitor.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridDebitor.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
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
            this.gridDebitor.Size = new System.Drawing.Size(882, 234);
            this.gridDebitor.TabIndex = 548;
            this.gridDebitor.Text = "ultraGrid1";
            this.gridDebitor.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridDebitor_InitializeLayout);
            this.gridDebitor.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridDebitor_InitializeRow);
            this.gridDebitor.AfterRowActivate += new System.EventHandler(this.gridDebitor_AfterRowActivate);
            this.gridDebitor.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridDebitor_DoubleClickRow);
            // 
            // panelBund
            // 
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
            this.panelBund.ClientArea.Controls.Add(this.tbDebitorRenteAll);
            this.panelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBund.Location = new System.Drawing.Point(0, 449);
            this.panelBund.Name = "panelBund";
            this.panelBund.Size = new System.Drawing.Size(882, 54);
            this.panelBund.TabIndex = 624;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label16.Location = new System.Drawing.Point(525, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(13, 13);
            this.label16.TabIndex = 643;
            this.label16.Text = "=";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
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
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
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
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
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
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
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
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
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
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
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
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label6.Location = new System.Drawing.Point(776, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 13);
            this.label6.TabIndex = 630;
            this.label6.Text = "Renter tilskrives nu";
            // 
            // tbDebitorRenteAll
            // 
            this.tbDebitorRenteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.DarkGreen;
            appearance7.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbDebitorRenteAll.Appearance = appearance7;
            this.tbDebitorRenteAll.BackColor = System.Drawing.Color.White;
            this.tbDebitorRenteAll.Location = new System.Drawing.Point(779, 28);
            this.tbDebitorRenteAll.MaskInput = "{double:-6.2}";
            this.tbDebitorRenteAll.Name = "tbDebitorRenteAll";
            this.tbDebitorRenteAll.Nullable = true;
            this.tbDebitorRenteAll.NullText = "0";
            this.tbDebitorRenteAll.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbDebitorRenteAll.PromptChar = ' ';
            this.tbDebitorRenteAll.Size = new System.Drawing.Size(98, 21);
            this.tbDebitorRenteAll.TabIndex = 629;
            this.tbDebitorRenteAll.UseAppStyling = false;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.buUnmarkAllFrom);
            this.panel3.Controls.Add(this.buMarkAllFrom);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.cbOnlySaldo);
            this.panel3.Controls.Add(this.cbNotPDFPrint);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.ultraPanel3);
            this.panel3.Controls.Add(this.buGodkend);
            this.panel3.Controls.Add(this.pictureBox6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(884, 155);
            this.panel3.TabIndex = 622;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(55, 93);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(328, 13);
            this.label7.TabIndex = 649;
            this.label7.Text = "!Bemærk: Debitorer uden bevægelser/poster vises ikke i denne liste";
            // 
            // cbOnlySaldo
            // 
            this.cbOnlySaldo.AutoSize = true;
            this.cbOnlySaldo.Checked = true;
            this.cbOnlySaldo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOnlySaldo.Location = new System.Drawing.Point(58, 73);
            this.cbOnlySaldo.Name = "cbOnlySaldo";
            this.cbOnlySaldo.Size = new System.Drawing.Size(168, 17);
            this.cbOnlySaldo.TabIndex = 648;
            this.cbOnlySaldo.Text = "Vis kun debitorer med saldo? ";
            this.cbOnlySaldo.CheckedChanged += new System.EventHandler(this.cbOnlySaldo_CheckedChanged);
            // 
            // cbNotPDFPrint
            // 
            this.cbNotPDFPrint.Location = new System.Drawing.Point(149, 39);
            this.cbNotPDFPrint.Name = "cbNotPDFPrint";
            this.cbNotPDFPrint.Size = new System.Drawing.Size(134, 20);
            this.cbNotPDFPrint.TabIndex = 647;
            this.cbNotPDFPrint.Text = "Print hvis PDF fejler?";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Green;
            this.label17.Location = new System.Drawing.Point(262, 131);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(209, 13);
            this.label17.TabIndex = 646;
            this.label17.Text = "Dobbeltklik på debitor, som skal medtages!";
            // 
            // ultraPanel3
            // 
            appearance10.BackColor = System.Drawing.Color.Black;
            this.ultraPanel3.Appearance = appearance10;
            this.ultraPanel3.Location = new System.Drawing.Point(14, 29);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(3, 115);
            this.ultraPanel3.TabIndex = 637;
            this.ultraPanel3.UseAppStyling = false;
            // 
            // buGodkend
            // 
            this.buGodkend.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buGodkend.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buGodkend.BackgroundImage")));
            this.buGodkend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buGodkend.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buGodkend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buGodkend.Location = new System.Drawing.Point(58, 29);
            this.buGodkend.Name = "buGodkend";
            this.buGodkend.Size = new System.Drawing.Size(85, 38);
            this.buGodkend.TabIndex = 110;
            this.buGodkend.TabStop = false;
            this.buGodkend.Text = "Udfør";
            this.buGodkend.UseVisualStyleBackColor = false;
            this.buGodkend.Click += new System.EventHandler(this.buGodkend_Click);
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
            // _AbbCharging_UltraFormManager_Dock_Area_Left
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Name = "_AbbCharging_UltraFormManager_Dock_Area_Left";
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 660);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Right
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(892, 32);
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Name = "_AbbCharging_UltraFormManager_Dock_Area_Right";
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 660);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Top
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Name = "_AbbCharging_UltraFormManager_Dock_Area_Top";
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(900, 32);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Bottom
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Name = "_AbbCharging_UltraFormManager_Dock_Area_Bottom";
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(900, 8);
            // 
            // buUnmarkAllFrom
            // 
            appearance8.Image = resources.GetObject("appearance8.Image");
            appearance8.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance8.ImageBackground")));
            this.buUnmarkAllFrom.Appearance = appearance8;
            this.buUnmarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.buUnmarkAllFrom.Location = new System.Drawing.Point(59, 117);
            this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom.ShowOutline = false;
            this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom.TabIndex = 669;
            this.buUnmarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            appearance9.Image = resources.GetObject("appearance9.Image");
            appearance9.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
            this.buMarkAllFrom.Appearance = appearance9;
            this.buMarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.buMarkAllFrom.Location = new System.Drawing.Point(23, 117);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 668;
            this.buMarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);
            // 
            // DebitorKontoudtog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.AbbCharging_Fill_Panel);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DebitorKontoudtog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Debitor kontoudtog";
            this.Load += new System.EventHandler(this.Rentekørsel_Load);
            this.Shown += new System.EventHandler(this.Rentekørsel_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.AbbCharging_Fill_Panel.ClientArea.ResumeLayout(false);
            this.AbbCharging_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPoster)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.tbDebitorRenteAll)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOnlySaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNotPDFPrint)).EndInit();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel AbbCharging_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Bottom;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridDebitor;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox6;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridPoster;
        private Infragistics.Win.Misc.UltraPanel panelBund;
        private System.Windows.Forms.Button buGodkend;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbDebitorRenteAll;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private System.Windows.Forms.Label label13;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldo120;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldo91;
        private System.Windows.Forms.Label label11;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldo61;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldo31;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldo30;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSaldoTotal;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbNotPDFPrint;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbOnlySaldo;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.Misc.UltraButton buUnmarkAllFrom;
        private Infragistics.Win.Misc.UltraButton buMarkAllFrom;
    }
}
