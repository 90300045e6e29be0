namespace Landaro.Shared_forms
{
    partial class Work_order_select_lines_to_invoice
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Work_order_select_lines_to_invoice));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.pTop = new Infragistics.Win.Misc.UltraPanel();
            this.lFakturaLinjer = new System.Windows.Forms.Label();
            this.lFakturaTotaler = new System.Windows.Forms.Label();
            this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.pBund = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.grid_list_lines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.pTop.ClientArea.SuspendLayout();
            this.pTop.SuspendLayout();
            this.pBund.ClientArea.SuspendLayout();
            this.pBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_list_lines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // pTop
            // 
            this.pTop.ClientArea.Controls.Add(this.lFakturaLinjer);
            this.pTop.ClientArea.Controls.Add(this.lFakturaTotaler);
            this.pTop.ClientArea.Controls.Add(this.buUnmarkAllFrom);
            this.pTop.ClientArea.Controls.Add(this.buMarkAllFrom);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(8, 32);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(960, 58);
            this.pTop.TabIndex = 0;
            // 
            // lFakturaLinjer
            // 
            this.lFakturaLinjer.AutoSize = true;
            this.lFakturaLinjer.BackColor = System.Drawing.Color.Transparent;
            this.lFakturaLinjer.Location = new System.Drawing.Point(78, 25);
            this.lFakturaLinjer.Name = "lFakturaLinjer";
            this.lFakturaLinjer.Size = new System.Drawing.Size(111, 13);
            this.lFakturaLinjer.TabIndex = 667;
            this.lFakturaLinjer.Text = "Antal linjer (markeret): ";
            // 
            // lFakturaTotaler
            // 
            this.lFakturaTotaler.AutoSize = true;
            this.lFakturaTotaler.BackColor = System.Drawing.Color.Transparent;
            this.lFakturaTotaler.Location = new System.Drawing.Point(78, 39);
            this.lFakturaTotaler.Name = "lFakturaTotaler";
            this.lFakturaTotaler.Size = new System.Drawing.Size(122, 13);
            this.lFakturaTotaler.TabIndex = 666;
            this.lFakturaTotaler.Text = "Faktura total (markeret): ";
            // 
            // buUnmarkAllFrom
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.buUnmarkAllFrom.Appearance = appearance1;
            this.buUnmarkAllFrom.Location = new System.Drawing.Point(42, 25);
            this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom.ShowOutline = false;
            this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom.TabIndex = 665;
            this.buUnmarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.buMarkAllFrom.Appearance = appearance2;
            this.buMarkAllFrom.Location = new System.Drawing.Point(6, 25);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 664;
            this.buMarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);
            // 
            // pBund
            // 
            this.pBund.ClientArea.Controls.Add(this.buCancel);
            this.pBund.ClientArea.Controls.Add(this.buOk);
            this.pBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBund.Location = new System.Drawing.Point(8, 502);
            this.pBund.Name = "pBund";
            this.pBund.Size = new System.Drawing.Size(960, 79);
            this.pBund.TabIndex = 1;
            // 
            // buCancel
            // 
            appearance3.Image = resources.GetObject("appearance3.Image");
            this.buCancel.Appearance = appearance3;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(472, 20);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(100, 40);
            this.buCancel.TabIndex = 635;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buOk
            // 
            appearance4.Image = resources.GetObject("appearance4.Image");
            this.buOk.Appearance = appearance4;
            this.buOk.Location = new System.Drawing.Point(357, 20);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(100, 40);
            this.buOk.TabIndex = 634;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // grid_list_lines
            // 
            this.grid_list_lines.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_list_lines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_list_lines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_list_lines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_list_lines.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_list_lines.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_list_lines.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_list_lines.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_list_lines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_list_lines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_list_lines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grid_list_lines.DisplayLayout.Override.CellPadding = 0;
            this.grid_list_lines.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_list_lines.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_list_lines.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.grid_list_lines.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_list_lines.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_list_lines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_list_lines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_list_lines.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_list_lines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_list_lines.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_list_lines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_list_lines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_list_lines.DisplayLayout.UseFixedHeaders = true;
            this.grid_list_lines.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_list_lines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_list_lines.Location = new System.Drawing.Point(8, 90);
            this.grid_list_lines.Name = "grid_list_lines";
            this.grid_list_lines.Size = new System.Drawing.Size(960, 412);
            this.grid_list_lines.TabIndex = 656;
            this.grid_list_lines.Text = "ultraGrid2";
            this.grid_list_lines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_list_lines_InitializeLayout);
            this.grid_list_lines.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_list_lines_CellChange);
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Left
            // 
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Left.Name = "_Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Left";
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 549);
            // 
            // _Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Right
            // 
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(968, 32);
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Right.Name = "_Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Right";
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 549);
            // 
            // _Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Top
            // 
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Top.Name = "_Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Top";
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(976, 32);
            // 
            // _Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Bottom
            // 
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 581);
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Bottom.Name = "_Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Bottom";
            this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(976, 8);
            // 
            // Work_order_select_lines_to_invoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 589);
            this.Controls.Add(this.grid_list_lines);
            this.Controls.Add(this.pBund);
            this.Controls.Add(this.pTop);
            this.Controls.Add(this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Work_order_select_lines_to_invoice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Marker linjer til faktura";
            this.Load += new System.EventHandler(this.Work_order_select_lines_to_invoice_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Work_order_select_lines_to_invoice_KeyDown);
            this.pTop.ClientArea.ResumeLayout(false);
            this.pTop.ClientArea.PerformLayout();
            this.pTop.ResumeLayout(false);
            this.pBund.ClientArea.ResumeLayout(false);
            this.pBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_list_lines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraPanel pTop;
        private Infragistics.Win.Misc.UltraPanel pBund;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Work_order_select_lines_to_invoice_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton buUnmarkAllFrom;
        private Infragistics.Win.Misc.UltraButton buMarkAllFrom;
        public Infragistics.Win.UltraWinGrid.UltraGrid grid_list_lines;
        public System.Windows.Forms.Label lFakturaTotaler;
        public System.Windows.Forms.Label lFakturaLinjer;
    }
}
