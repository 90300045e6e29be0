namespace GlobalFormLib
{
    partial class SelectSearchFromGridForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSearchFromGridForm));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.SelectFromGridForm_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.gridValgFrom = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tbSearchText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.searchtext_method = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.SelectFromGridForm_Fill_Panel.ClientArea.SuspendLayout();
            this.SelectFromGridForm_Fill_Panel.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridValgFrom)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSearchText)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // SelectFromGridForm_Fill_Panel
            // 
            this.SelectFromGridForm_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel3);
            this.SelectFromGridForm_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel2);
            this.SelectFromGridForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SelectFromGridForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectFromGridForm_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.SelectFromGridForm_Fill_Panel.Name = "SelectFromGridForm_Fill_Panel";
            this.SelectFromGridForm_Fill_Panel.Size = new System.Drawing.Size(546, 477);
            this.SelectFromGridForm_Fill_Panel.TabIndex = 0;
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.gridValgFrom);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 72);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(546, 405);
            this.ultraPanel3.TabIndex = 2;
            // 
            // gridValgFrom
            // 
            this.gridValgFrom.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridValgFrom.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridValgFrom.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridValgFrom.DisplayLayout.GroupByBox.Hidden = true;
            this.gridValgFrom.DisplayLayout.MaxColScrollRegions = 1;
            this.gridValgFrom.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridValgFrom.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridValgFrom.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridValgFrom.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridValgFrom.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridValgFrom.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridValgFrom.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.gridValgFrom.DisplayLayout.Override.CellPadding = 0;
            this.gridValgFrom.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridValgFrom.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridValgFrom.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridValgFrom.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridValgFrom.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridValgFrom.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.gridValgFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.gridValgFrom.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridValgFrom.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridValgFrom.DisplayLayout.UseFixedHeaders = true;
            this.gridValgFrom.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridValgFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridValgFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridValgFrom.Location = new System.Drawing.Point(0, 0);
            this.gridValgFrom.Name = "gridValgFrom";
            this.gridValgFrom.Size = new System.Drawing.Size(546, 405);
            this.gridValgFrom.TabIndex = 549;
            this.gridValgFrom.Text = "ultraGrid1";
            this.gridValgFrom.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridValgFrom_InitializeLayout);
            this.gridValgFrom.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridValgFrom_DoubleClickRow);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbSearchText);
            this.ultraPanel2.ClientArea.Controls.Add(this.searchtext_method);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(546, 72);
            this.ultraPanel2.TabIndex = 1;
            // 
            // ultraLabel2
            // 
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(8, 43);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(538, 22);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Dobbeltklik eller tryk enter på det ønsket valg fra listen.";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(8, 13);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(43, 17);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Søg:";
            // 
            // tbSearchText
            // 
            this.tbSearchText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSearchText.Location = new System.Drawing.Point(57, 6);
            this.tbSearchText.Name = "tbSearchText";
            this.tbSearchText.Size = new System.Drawing.Size(271, 31);
            this.tbSearchText.TabIndex = 1;
            this.tbSearchText.TextChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // searchtext_method
            // 
            this.searchtext_method.Items.Add((short)0, "Starter med søgetekst");
            this.searchtext_method.Items.Add((short)1, "Indeholder søgetekst");
            this.searchtext_method.CheckedIndex = 0;
            this.searchtext_method.Location = new System.Drawing.Point(340, 13);
            this.searchtext_method.Name = "searchtext_method";
            this.searchtext_method.Size = new System.Drawing.Size(200, 20);
            this.searchtext_method.TabIndex = 5;
            this.searchtext_method.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Left
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Left";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 477);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Right
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(554, 32);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Right";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 477);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Top
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Top";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(562, 32);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Bottom
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 509);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Bottom";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(562, 8);
            // 
            // SelectSearchFromGridForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 517);
            this.Controls.Add(this.SelectFromGridForm_Fill_Panel);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectSearchFromGridForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vælg fra listen";
            this.Load += new System.EventHandler(this.SelectFromGridForm_Load);
            this.Shown += new System.EventHandler(this.SelectFromGridForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectFromGridForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.SelectFromGridForm_Fill_Panel.ClientArea.ResumeLayout(false);
            this.SelectFromGridForm_Fill_Panel.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridValgFrom)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbSearchText)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel SelectFromGridForm_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        public Infragistics.Win.UltraWinGrid.UltraGrid gridValgFrom;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbSearchText;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet searchtext_method;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    }
}
