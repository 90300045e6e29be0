namespace Landaro.Function
{
    partial class Prompt_checklist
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Prompt_checklist));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.pnl_main = new Infragistics.Win.Misc.UltraPanel();
            this.tbl_layout_main = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_buttom = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.pnl_top_left = new Infragistics.Win.Misc.UltraPanel();
            this.ugb_Checklist_prompt = new Infragistics.Win.Misc.UltraGroupBox();
            this.Grid_Checklist_prompt = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnl_debitor_top = new Infragistics.Win.Misc.UltraPanel();
            this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.InvenRegCalculate_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.pnl_main.ClientArea.SuspendLayout();
            this.pnl_main.SuspendLayout();
            this.tbl_layout_main.SuspendLayout();
            this.pnl_buttom.ClientArea.SuspendLayout();
            this.pnl_buttom.SuspendLayout();
            this.pnl_top_left.ClientArea.SuspendLayout();
            this.pnl_top_left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_Checklist_prompt)).BeginInit();
            this.ugb_Checklist_prompt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Checklist_prompt)).BeginInit();
            this.pnl_debitor_top.ClientArea.SuspendLayout();
            this.pnl_debitor_top.SuspendLayout();
            this.InvenRegCalculate_Fill_Panel.ClientArea.SuspendLayout();
            this.InvenRegCalculate_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_main
            // 
            // 
            // pnl_main.ClientArea
            // 
            this.pnl_main.ClientArea.Controls.Add(this.tbl_layout_main);
            this.pnl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_main.Location = new System.Drawing.Point(0, 0);
            this.pnl_main.Name = "pnl_main";
            this.pnl_main.Size = new System.Drawing.Size(645, 450);
            this.pnl_main.TabIndex = 560;
            // 
            // tbl_layout_main
            // 
            this.tbl_layout_main.BackColor = System.Drawing.Color.White;
            this.tbl_layout_main.ColumnCount = 1;
            this.tbl_layout_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_layout_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbl_layout_main.Controls.Add(this.pnl_buttom, 0, 1);
            this.tbl_layout_main.Controls.Add(this.pnl_top_left, 0, 0);
            this.tbl_layout_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_layout_main.Location = new System.Drawing.Point(0, 0);
            this.tbl_layout_main.Name = "tbl_layout_main";
            this.tbl_layout_main.RowCount = 1;
            this.tbl_layout_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_layout_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tbl_layout_main.Size = new System.Drawing.Size(645, 450);
            this.tbl_layout_main.TabIndex = 762;
            // 
            // pnl_buttom
            // 
            // 
            // pnl_buttom.ClientArea
            // 
            this.pnl_buttom.ClientArea.Controls.Add(this.buCancel);
            this.pnl_buttom.ClientArea.Controls.Add(this.buOk);
            this.pnl_buttom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_buttom.Location = new System.Drawing.Point(3, 373);
            this.pnl_buttom.Name = "pnl_buttom";
            this.pnl_buttom.Size = new System.Drawing.Size(639, 74);
            this.pnl_buttom.TabIndex = 2;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.buCancel.Appearance = appearance1;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(415, 17);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 740;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.buOk.Appearance = appearance2;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.Location = new System.Drawing.Point(279, 17);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 739;
            this.buOk.Text = "Ok (F6)";
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // pnl_top_left
            // 
            // 
            // pnl_top_left.ClientArea
            // 
            this.pnl_top_left.ClientArea.Controls.Add(this.ugb_Checklist_prompt);
            this.pnl_top_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_top_left.Location = new System.Drawing.Point(3, 3);
            this.pnl_top_left.Name = "pnl_top_left";
            this.pnl_top_left.Size = new System.Drawing.Size(639, 364);
            this.pnl_top_left.TabIndex = 0;
            // 
            // ugb_Checklist_prompt
            // 
            this.ugb_Checklist_prompt.ContentPadding.Bottom = 3;
            this.ugb_Checklist_prompt.ContentPadding.Left = 3;
            this.ugb_Checklist_prompt.ContentPadding.Right = 3;
            this.ugb_Checklist_prompt.ContentPadding.Top = 3;
            this.ugb_Checklist_prompt.Controls.Add(this.Grid_Checklist_prompt);
            this.ugb_Checklist_prompt.Controls.Add(this.pnl_debitor_top);
            this.ugb_Checklist_prompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugb_Checklist_prompt.Location = new System.Drawing.Point(0, 0);
            this.ugb_Checklist_prompt.Name = "ugb_Checklist_prompt";
            this.ugb_Checklist_prompt.Size = new System.Drawing.Size(639, 364);
            this.ugb_Checklist_prompt.TabIndex = 648;
            this.ugb_Checklist_prompt.Text = "Checklist prompt";
            // 
            // Grid_Checklist_prompt
            // 
            this.Grid_Checklist_prompt.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.Grid_Checklist_prompt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_Checklist_prompt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_Checklist_prompt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_Checklist_prompt.DisplayLayout.GroupByBox.Hidden = true;
            this.Grid_Checklist_prompt.DisplayLayout.MaxColScrollRegions = 1;
            this.Grid_Checklist_prompt.DisplayLayout.MaxRowScrollRegions = 1;
            this.Grid_Checklist_prompt.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.Grid_Checklist_prompt.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_Checklist_prompt.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_Checklist_prompt.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_Checklist_prompt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Grid_Checklist_prompt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Grid_Checklist_prompt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.Grid_Checklist_prompt.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.Grid_Checklist_prompt.DisplayLayout.Override.CellPadding = 0;
            this.Grid_Checklist_prompt.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.Grid_Checklist_prompt.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.Grid_Checklist_prompt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Grid_Checklist_prompt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.Grid_Checklist_prompt.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.DataRowIndex;
            this.Grid_Checklist_prompt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_Checklist_prompt.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.Grid_Checklist_prompt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.Grid_Checklist_prompt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Grid_Checklist_prompt.DisplayLayout.UseFixedHeaders = true;
            this.Grid_Checklist_prompt.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.Grid_Checklist_prompt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.Grid_Checklist_prompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_Checklist_prompt.Location = new System.Drawing.Point(6, 54);
            this.Grid_Checklist_prompt.Name = "Grid_Checklist_prompt";
            this.Grid_Checklist_prompt.Size = new System.Drawing.Size(627, 304);
            this.Grid_Checklist_prompt.TabIndex = 30;
            this.Grid_Checklist_prompt.Text = "ultraGrid1";
            this.Grid_Checklist_prompt.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_Checklist_prompt.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Grid_location_InitializeLayout);
            this.Grid_Checklist_prompt.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.Grid_location_InitializeRow);
            this.Grid_Checklist_prompt.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.Grid_location_DoubleClickRow);
            this.Grid_Checklist_prompt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Grid_location_MouseUp);
            // 
            // pnl_debitor_top
            // 
            // 
            // pnl_debitor_top.ClientArea
            // 
            this.pnl_debitor_top.ClientArea.Controls.Add(this.buUnmarkAllFrom);
            this.pnl_debitor_top.ClientArea.Controls.Add(this.buMarkAllFrom);
            this.pnl_debitor_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_debitor_top.Location = new System.Drawing.Point(6, 19);
            this.pnl_debitor_top.Name = "pnl_debitor_top";
            this.pnl_debitor_top.Size = new System.Drawing.Size(627, 35);
            this.pnl_debitor_top.TabIndex = 31;
            // 
            // buUnmarkAllFrom
            // 
            appearance3.Image = resources.GetObject("appearance3.Image");
            this.buUnmarkAllFrom.Appearance = appearance3;
            this.buUnmarkAllFrom.Location = new System.Drawing.Point(39, 3);
            this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom.ShowOutline = false;
            this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom.TabIndex = 667;
            this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            appearance4.Image = resources.GetObject("appearance4.Image");
            this.buMarkAllFrom.Appearance = appearance4;
            this.buMarkAllFrom.Location = new System.Drawing.Point(3, 3);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 666;
            this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);
            // 
            // InvenRegCalculate_Fill_Panel
            // 
            // 
            // InvenRegCalculate_Fill_Panel.ClientArea
            // 
            this.InvenRegCalculate_Fill_Panel.ClientArea.Controls.Add(this.pnl_main);
            this.InvenRegCalculate_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.InvenRegCalculate_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvenRegCalculate_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.InvenRegCalculate_Fill_Panel.Name = "InvenRegCalculate_Fill_Panel";
            this.InvenRegCalculate_Fill_Panel.Size = new System.Drawing.Size(645, 450);
            this.InvenRegCalculate_Fill_Panel.TabIndex = 8;
            // 
            // Prompt_checklist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 450);
            this.Controls.Add(this.InvenRegCalculate_Fill_Panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Prompt_checklist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Checklist prompt";
            this.Load += new System.EventHandler(this.Prompt_checklist_Load);
            this.Shown += new System.EventHandler(this.Prompt_checklist_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Prompt_checklist_KeyDown);
            this.pnl_main.ClientArea.ResumeLayout(false);
            this.pnl_main.ResumeLayout(false);
            this.tbl_layout_main.ResumeLayout(false);
            this.pnl_buttom.ClientArea.ResumeLayout(false);
            this.pnl_buttom.ResumeLayout(false);
            this.pnl_top_left.ClientArea.ResumeLayout(false);
            this.pnl_top_left.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugb_Checklist_prompt)).EndInit();
            this.ugb_Checklist_prompt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Checklist_prompt)).EndInit();
            this.pnl_debitor_top.ClientArea.ResumeLayout(false);
            this.pnl_debitor_top.ResumeLayout(false);
            this.InvenRegCalculate_Fill_Panel.ClientArea.ResumeLayout(false);
            this.InvenRegCalculate_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraPanel InvenRegCalculate_Fill_Panel;
        private Infragistics.Win.Misc.UltraPanel pnl_main;
        private Infragistics.Win.Misc.UltraGroupBox ugb_Checklist_prompt;
        private Infragistics.Win.UltraWinGrid.UltraGrid Grid_Checklist_prompt;
        private Infragistics.Win.Misc.UltraPanel pnl_debitor_top;
        private Infragistics.Win.Misc.UltraButton buUnmarkAllFrom;
        private Infragistics.Win.Misc.UltraButton buMarkAllFrom;
        private System.Windows.Forms.TableLayoutPanel tbl_layout_main;
        private Infragistics.Win.Misc.UltraPanel pnl_top_left;
        private Infragistics.Win.Misc.UltraPanel pnl_buttom;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
    }
}
