namespace Landaro.Function
{
    partial class WorkOrder_realized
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkOrder_realized));
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.MainPnl = new Infragistics.Win.Misc.UltraPanel();
            this.TblLayout = new System.Windows.Forms.TableLayoutPanel();
            this.PnlBottom = new Infragistics.Win.Misc.UltraPanel();
            this.CbOutput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.LblOutput = new Infragistics.Win.Misc.UltraLabel();
            this.BtnRun = new Infragistics.Win.Misc.UltraButton();
            this.MainPnlDim = new Infragistics.Win.Misc.UltraPanel();
            this.GbDim = new Infragistics.Win.Misc.UltraGroupBox();
            this.GridDataDim = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PnlToolbarDim = new Infragistics.Win.Misc.UltraPanel();
            this.BtnUnmarkAllDim = new Infragistics.Win.Misc.UltraButton();
            this.BtnMarkAllDim = new Infragistics.Win.Misc.UltraButton();
            this.MainPnlStatus = new Infragistics.Win.Misc.UltraPanel();
            this.GbStatus = new Infragistics.Win.Misc.UltraGroupBox();
            this.GridDataStatus = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PnlToolbarStatus = new Infragistics.Win.Misc.UltraPanel();
            this.BtnUnmarkAllStatus = new Infragistics.Win.Misc.UltraButton();
            this.BtnMarkAllStatus = new Infragistics.Win.Misc.UltraButton();
            this.CbWithNullDim = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.MainPnl.ClientArea.SuspendLayout();
            this.MainPnl.SuspendLayout();
            this.TblLayout.SuspendLayout();
            this.PnlBottom.ClientArea.SuspendLayout();
            this.PnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbOutput)).BeginInit();
            this.MainPnlDim.ClientArea.SuspendLayout();
            this.MainPnlDim.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbDim)).BeginInit();
            this.GbDim.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridDataDim)).BeginInit();
            this.PnlToolbarDim.ClientArea.SuspendLayout();
            this.PnlToolbarDim.SuspendLayout();
            this.MainPnlStatus.ClientArea.SuspendLayout();
            this.MainPnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbStatus)).BeginInit();
            this.GbStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridDataStatus)).BeginInit();
            this.PnlToolbarStatus.ClientArea.SuspendLayout();
            this.PnlToolbarStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbWithNullDim)).BeginInit();
            this.SuspendLayout();
            // 
            // MainPnl
            // 
            // 
            // MainPnl.ClientArea
            // 
            this.MainPnl.ClientArea.Controls.Add(this.TblLayout);
            this.MainPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPnl.Location = new System.Drawing.Point(0, 0);
            this.MainPnl.Name = "MainPnl";
            this.MainPnl.Size = new System.Drawing.Size(669, 379);
            this.MainPnl.TabIndex = 560;
            // 
            // TblLayout
            // 
            this.TblLayout.BackColor = System.Drawing.Color.White;
            this.TblLayout.ColumnCount = 2;
            this.TblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TblLayout.Controls.Add(this.PnlBottom, 0, 1);
            this.TblLayout.Controls.Add(this.MainPnlDim, 1, 0);
            this.TblLayout.Controls.Add(this.MainPnlStatus, 0, 0);
            this.TblLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TblLayout.Location = new System.Drawing.Point(0, 0);
            this.TblLayout.Name = "TblLayout";
            this.TblLayout.RowCount = 2;
            this.TblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.TblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TblLayout.Size = new System.Drawing.Size(669, 379);
            this.TblLayout.TabIndex = 762;
            // 
            // PnlBottom
            // 
            // 
            // PnlBottom.ClientArea
            // 
            this.PnlBottom.ClientArea.Controls.Add(this.CbOutput);
            this.PnlBottom.ClientArea.Controls.Add(this.LblOutput);
            this.PnlBottom.ClientArea.Controls.Add(this.BtnRun);
            this.TblLayout.SetColumnSpan(this.PnlBottom, 2);
            this.PnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlBottom.Location = new System.Drawing.Point(3, 302);
            this.PnlBottom.Name = "PnlBottom";
            this.PnlBottom.Size = new System.Drawing.Size(663, 74);
            this.PnlBottom.TabIndex = 2;
            // 
            // CbOutput
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            this.CbOutput.Appearance = appearance1;
            this.CbOutput.BackColor = System.Drawing.Color.White;
            this.CbOutput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.CbOutput.LimitToList = true;
            this.CbOutput.Location = new System.Drawing.Point(21, 37);
            this.CbOutput.Name = "CbOutput";
            this.CbOutput.Size = new System.Drawing.Size(153, 21);
            this.CbOutput.SyncWithCurrencyManager = true;
            this.CbOutput.TabIndex = 739;
            this.CbOutput.UseAppStyling = false;
            // 
            // LblOutput
            // 
            this.LblOutput.Location = new System.Drawing.Point(21, 20);
            this.LblOutput.Name = "LblOutput";
            this.LblOutput.Size = new System.Drawing.Size(123, 23);
            this.LblOutput.TabIndex = 740;
            this.LblOutput.Text = "Print til:";
            // 
            // BtnRun
            // 
            this.BtnRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.StyleLibraryName = "LandaroStyle";
            appearance2.StyleResourceName = "btn_blue_120_40";
            this.BtnRun.Appearance = appearance2;
            this.BtnRun.Enabled = false;
            this.BtnRun.Location = new System.Drawing.Point(534, 20);
            this.BtnRun.Name = "BtnRun";
            this.BtnRun.Padding = new System.Drawing.Size(3, 0);
            this.BtnRun.ShowOutline = false;
            this.BtnRun.Size = new System.Drawing.Size(120, 40);
            this.BtnRun.TabIndex = 738;
            this.BtnRun.Text = "Kør";
            this.BtnRun.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnRun.Click += new System.EventHandler(this.buRun_Click);
            // 
            // MainPnlDim
            // 
            // 
            // MainPnlDim.ClientArea
            // 
            this.MainPnlDim.ClientArea.Controls.Add(this.GbDim);
            this.MainPnlDim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPnlDim.Location = new System.Drawing.Point(337, 3);
            this.MainPnlDim.Name = "MainPnlDim";
            this.MainPnlDim.Size = new System.Drawing.Size(329, 293);
            this.MainPnlDim.TabIndex = 1;
            // 
            // GbDim
            // 
            this.GbDim.ContentPadding.Bottom = 3;
            this.GbDim.ContentPadding.Left = 3;
            this.GbDim.ContentPadding.Right = 3;
            this.GbDim.ContentPadding.Top = 3;
            this.GbDim.Controls.Add(this.GridDataDim);
            this.GbDim.Controls.Add(this.PnlToolbarDim);
            this.GbDim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbDim.Location = new System.Drawing.Point(0, 0);
            this.GbDim.Name = "GbDim";
            this.GbDim.Size = new System.Drawing.Size(329, 293);
            this.GbDim.TabIndex = 648;
            // 
            // GridDataDim
            // 
            this.GridDataDim.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridDataDim.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridDataDim.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridDataDim.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridDataDim.DisplayLayout.GroupByBox.Hidden = true;
            this.GridDataDim.DisplayLayout.MaxColScrollRegions = 1;
            this.GridDataDim.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridDataDim.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridDataDim.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridDataDim.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridDataDim.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.GridDataDim.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridDataDim.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridDataDim.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridDataDim.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.GridDataDim.DisplayLayout.Override.CellPadding = 0;
            this.GridDataDim.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.GridDataDim.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridDataDim.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridDataDim.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.GridDataDim.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.GridDataDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridDataDim.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsCellsAndCompatibleUI;
            this.GridDataDim.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridDataDim.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridDataDim.DisplayLayout.UseFixedHeaders = true;
            this.GridDataDim.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridDataDim.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridDataDim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridDataDim.Location = new System.Drawing.Point(6, 41);
            this.GridDataDim.Name = "GridDataDim";
            this.GridDataDim.Size = new System.Drawing.Size(317, 246);
            this.GridDataDim.TabIndex = 30;
            this.GridDataDim.Text = "ultraGrid1";
            this.GridDataDim.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.GridDataDim.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridDataDim_InitializeLayout);
            this.GridDataDim.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridDataDim_InitializeRow);
            this.GridDataDim.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridDataDim_DoubleClickRow);
            this.GridDataDim.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridDataDim_MouseUp);
            // 
            // PnlToolbarDim
            // 
            // 
            // PnlToolbarDim.ClientArea
            // 
            this.PnlToolbarDim.ClientArea.Controls.Add(this.CbWithNullDim);
            this.PnlToolbarDim.ClientArea.Controls.Add(this.BtnUnmarkAllDim);
            this.PnlToolbarDim.ClientArea.Controls.Add(this.BtnMarkAllDim);
            this.PnlToolbarDim.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlToolbarDim.Location = new System.Drawing.Point(6, 6);
            this.PnlToolbarDim.Name = "PnlToolbarDim";
            this.PnlToolbarDim.Size = new System.Drawing.Size(317, 35);
            this.PnlToolbarDim.TabIndex = 31;
            // 
            // BtnUnmarkAllDim
            // 
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            this.BtnUnmarkAllDim.Appearance = appearance8;
            this.BtnUnmarkAllDim.Location = new System.Drawing.Point(39, 3);
            this.BtnUnmarkAllDim.Name = "BtnUnmarkAllDim";
            this.BtnUnmarkAllDim.Padding = new System.Drawing.Size(3, 0);
            this.BtnUnmarkAllDim.ShowOutline = false;
            this.BtnUnmarkAllDim.Size = new System.Drawing.Size(30, 27);
            this.BtnUnmarkAllDim.TabIndex = 667;
            this.BtnUnmarkAllDim.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnUnmarkAllDim.Click += new System.EventHandler(this.BtnUnmarkAllDim_Click);
            // 
            // BtnMarkAllDim
            // 
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            this.BtnMarkAllDim.Appearance = appearance9;
            this.BtnMarkAllDim.Location = new System.Drawing.Point(3, 3);
            this.BtnMarkAllDim.Name = "BtnMarkAllDim";
            this.BtnMarkAllDim.Padding = new System.Drawing.Size(3, 0);
            this.BtnMarkAllDim.ShowOutline = false;
            this.BtnMarkAllDim.Size = new System.Drawing.Size(30, 27);
            this.BtnMarkAllDim.TabIndex = 666;
            this.BtnMarkAllDim.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnMarkAllDim.Click += new System.EventHandler(this.BtnMarkAllDim_Click);
            // 
            // MainPnlStatus
            // 
            // 
            // MainPnlStatus.ClientArea
            // 
            this.MainPnlStatus.ClientArea.Controls.Add(this.GbStatus);
            this.MainPnlStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPnlStatus.Location = new System.Drawing.Point(3, 3);
            this.MainPnlStatus.Name = "MainPnlStatus";
            this.MainPnlStatus.Size = new System.Drawing.Size(328, 293);
            this.MainPnlStatus.TabIndex = 3;
            // 
            // GbStatus
            // 
            this.GbStatus.ContentPadding.Bottom = 3;
            this.GbStatus.ContentPadding.Left = 3;
            this.GbStatus.ContentPadding.Right = 3;
            this.GbStatus.ContentPadding.Top = 3;
            this.GbStatus.Controls.Add(this.GridDataStatus);
            this.GbStatus.Controls.Add(this.PnlToolbarStatus);
            this.GbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbStatus.Location = new System.Drawing.Point(0, 0);
            this.GbStatus.Name = "GbStatus";
            this.GbStatus.Size = new System.Drawing.Size(328, 293);
            this.GbStatus.TabIndex = 649;
            // 
            // GridDataStatus
            // 
            this.GridDataStatus.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.GridDataStatus.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridDataStatus.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridDataStatus.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridDataStatus.DisplayLayout.GroupByBox.Hidden = true;
            this.GridDataStatus.DisplayLayout.MaxColScrollRegions = 1;
            this.GridDataStatus.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridDataStatus.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridDataStatus.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridDataStatus.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridDataStatus.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.GridDataStatus.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridDataStatus.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridDataStatus.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridDataStatus.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.GridDataStatus.DisplayLayout.Override.CellPadding = 0;
            this.GridDataStatus.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.GridDataStatus.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridDataStatus.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridDataStatus.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.GridDataStatus.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.GridDataStatus.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridDataStatus.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsCellsAndCompatibleUI;
            this.GridDataStatus.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridDataStatus.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridDataStatus.DisplayLayout.UseFixedHeaders = true;
            this.GridDataStatus.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridDataStatus.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridDataStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridDataStatus.Location = new System.Drawing.Point(6, 41);
            this.GridDataStatus.Name = "GridDataStatus";
            this.GridDataStatus.Size = new System.Drawing.Size(316, 246);
            this.GridDataStatus.TabIndex = 30;
            this.GridDataStatus.Text = "ultraGrid1";
            this.GridDataStatus.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.GridDataStatus.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridDataStatus_InitializeLayout);
            this.GridDataStatus.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridDataStatus_InitializeRow);
            this.GridDataStatus.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridDataStatus_DoubleClickRow);
            this.GridDataStatus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridDataStatus_MouseUp);
            // 
            // PnlToolbarStatus
            // 
            // 
            // PnlToolbarStatus.ClientArea
            // 
            this.PnlToolbarStatus.ClientArea.Controls.Add(this.BtnUnmarkAllStatus);
            this.PnlToolbarStatus.ClientArea.Controls.Add(this.BtnMarkAllStatus);
            this.PnlToolbarStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlToolbarStatus.Location = new System.Drawing.Point(6, 6);
            this.PnlToolbarStatus.Name = "PnlToolbarStatus";
            this.PnlToolbarStatus.Size = new System.Drawing.Size(316, 35);
            this.PnlToolbarStatus.TabIndex = 31;
            // 
            // BtnUnmarkAllStatus
            // 
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            this.BtnUnmarkAllStatus.Appearance = appearance10;
            this.BtnUnmarkAllStatus.Location = new System.Drawing.Point(39, 3);
            this.BtnUnmarkAllStatus.Name = "BtnUnmarkAllStatus";
            this.BtnUnmarkAllStatus.Padding = new System.Drawing.Size(3, 0);
            this.BtnUnmarkAllStatus.ShowOutline = false;
            this.BtnUnmarkAllStatus.Size = new System.Drawing.Size(30, 27);
            this.BtnUnmarkAllStatus.TabIndex = 667;
            this.BtnUnmarkAllStatus.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnUnmarkAllStatus.Click += new System.EventHandler(this.BtnUnmarkAllStatus_Click);
            // 
            // BtnMarkAllStatus
            // 
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            this.BtnMarkAllStatus.Appearance = appearance11;
            this.BtnMarkAllStatus.Location = new System.Drawing.Point(3, 3);
            this.BtnMarkAllStatus.Name = "BtnMarkAllStatus";
            this.BtnMarkAllStatus.Padding = new System.Drawing.Size(3, 0);
            this.BtnMarkAllStatus.ShowOutline = false;
            this.BtnMarkAllStatus.Size = new System.Drawing.Size(30, 27);
            this.BtnMarkAllStatus.TabIndex = 666;
            this.BtnMarkAllStatus.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnMarkAllStatus.Click += new System.EventHandler(this.BtnMarkAllStatus_Click);
            // 
            // CbWithNullDim
            // 
            this.CbWithNullDim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbWithNullDim.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbWithNullDim.Checked = true;
            this.CbWithNullDim.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CbWithNullDim.Location = new System.Drawing.Point(101, 7);
            this.CbWithNullDim.Name = "CbWithNullDim";
            this.CbWithNullDim.Size = new System.Drawing.Size(209, 20);
            this.CbWithNullDim.TabIndex = 668;
            this.CbWithNullDim.Text = "Medtag arbejdsordre uden dimension";
            this.CbWithNullDim.CheckedChanged += new System.EventHandler(this.CbWithNullDim_CheckedChanged);
            // 
            // WorkOrder_realized
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 379);
            this.Controls.Add(this.MainPnl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WorkOrder_realized";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Medarbejder oversigt";
            this.Load += new System.EventHandler(this.WorkOrder_realized_Load);
            this.Shown += new System.EventHandler(this.WorkOrder_realized_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WorkOrder_realized_KeyDown);
            this.MainPnl.ClientArea.ResumeLayout(false);
            this.MainPnl.ResumeLayout(false);
            this.TblLayout.ResumeLayout(false);
            this.PnlBottom.ClientArea.ResumeLayout(false);
            this.PnlBottom.ClientArea.PerformLayout();
            this.PnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbOutput)).EndInit();
            this.MainPnlDim.ClientArea.ResumeLayout(false);
            this.MainPnlDim.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbDim)).EndInit();
            this.GbDim.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridDataDim)).EndInit();
            this.PnlToolbarDim.ClientArea.ResumeLayout(false);
            this.PnlToolbarDim.ResumeLayout(false);
            this.MainPnlStatus.ClientArea.ResumeLayout(false);
            this.MainPnlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbStatus)).EndInit();
            this.GbStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridDataStatus)).EndInit();
            this.PnlToolbarStatus.ClientArea.ResumeLayout(false);
            this.PnlToolbarStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbWithNullDim)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton BtnRun;
        private Infragistics.Win.Misc.UltraPanel MainPnl;
        private Infragistics.Win.Misc.UltraGroupBox GbDim;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridDataDim;
        private Infragistics.Win.Misc.UltraPanel PnlToolbarDim;
        private Infragistics.Win.Misc.UltraButton BtnUnmarkAllDim;
        private Infragistics.Win.Misc.UltraButton BtnMarkAllDim;
        private System.Windows.Forms.TableLayoutPanel TblLayout;
        private Infragistics.Win.Misc.UltraPanel MainPnlDim;
        private Infragistics.Win.Misc.UltraPanel PnlBottom;
        private Infragistics.Win.Misc.UltraPanel MainPnlStatus;
        private Infragistics.Win.Misc.UltraGroupBox GbStatus;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridDataStatus;
        private Infragistics.Win.Misc.UltraPanel PnlToolbarStatus;
        private Infragistics.Win.Misc.UltraButton BtnUnmarkAllStatus;
        private Infragistics.Win.Misc.UltraButton BtnMarkAllStatus;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor CbOutput;
        private Infragistics.Win.Misc.UltraLabel LblOutput;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbWithNullDim;
    }
}
