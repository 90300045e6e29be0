namespace Landaro.Functions {
    partial class VaelgRegnskab {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VaelgRegnskab));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.VaelgRegnskab_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.gridRegnskaber = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelBund = new System.Windows.Forms.Panel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buVaelg = new Infragistics.Win.Misc.UltraButton();
            this.panelTop = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.pBoxLogo = new System.Windows.Forms.PictureBox();
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.VaelgRegnskab_Fill_Panel.ClientArea.SuspendLayout();
            this.VaelgRegnskab_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRegnskaber)).BeginInit();
            this.panelBund.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // VaelgRegnskab_Fill_Panel
            // 
            // 
            // VaelgRegnskab_Fill_Panel.ClientArea
            // 
            this.VaelgRegnskab_Fill_Panel.ClientArea.Controls.Add(this.gridRegnskaber);
            this.VaelgRegnskab_Fill_Panel.ClientArea.Controls.Add(this.panelBund);
            this.VaelgRegnskab_Fill_Panel.ClientArea.Controls.Add(this.panelTop);
            this.VaelgRegnskab_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.VaelgRegnskab_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VaelgRegnskab_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.VaelgRegnskab_Fill_Panel.Name = "VaelgRegnskab_Fill_Panel";
            this.VaelgRegnskab_Fill_Panel.Size = new System.Drawing.Size(349, 424);
            this.VaelgRegnskab_Fill_Panel.TabIndex = 0;
            // 
            // gridRegnskaber
            // 
            this.gridRegnskaber.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridRegnskaber.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridRegnskaber.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridRegnskaber.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gridRegnskaber.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.HideRowSelector;
            this.gridRegnskaber.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridRegnskaber.DisplayLayout.GroupByBox.Hidden = true;
            this.gridRegnskaber.DisplayLayout.MaxColScrollRegions = 1;
            this.gridRegnskaber.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridRegnskaber.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridRegnskaber.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridRegnskaber.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridRegnskaber.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridRegnskaber.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridRegnskaber.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridRegnskaber.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridRegnskaber.DisplayLayout.Override.CellPadding = 0;
            this.gridRegnskaber.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndFilterCell;
            this.gridRegnskaber.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridRegnskaber.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridRegnskaber.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance1.TextHAlignAsString = "Left";
            this.gridRegnskaber.DisplayLayout.Override.HeaderAppearance = appearance1;
            this.gridRegnskaber.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridRegnskaber.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridRegnskaber.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridRegnskaber.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridRegnskaber.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridRegnskaber.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridRegnskaber.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridRegnskaber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRegnskaber.Location = new System.Drawing.Point(0, 48);
            this.gridRegnskaber.Name = "gridRegnskaber";
            this.gridRegnskaber.Size = new System.Drawing.Size(349, 309);
            this.gridRegnskaber.TabIndex = 7;
            this.gridRegnskaber.Text = "ultraGrid1";
            this.gridRegnskaber.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridRegnskaber_InitializeLayout);
            this.gridRegnskaber.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridRegnskaber_DoubleClickRow);
            this.gridRegnskaber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridRegnskaber_KeyPress);
            // 
            // panelBund
            // 
            this.panelBund.Controls.Add(this.buCancel);
            this.panelBund.Controls.Add(this.buVaelg);
            this.panelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBund.Location = new System.Drawing.Point(0, 357);
            this.panelBund.Name = "panelBund";
            this.panelBund.Size = new System.Drawing.Size(349, 67);
            this.panelBund.TabIndex = 0;
            // 
            // buCancel
            // 
            appearance2.StyleLibraryName = "LandaroStyle";
            appearance2.StyleResourceName = "btn_yellow_120_40";
            this.buCancel.Appearance = appearance2;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(185, 15);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(145, 38);
            this.buCancel.TabIndex = 648;
            this.buCancel.Text = "Annuller";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buVaelg
            // 
            appearance3.StyleLibraryName = "LandaroStyle";
            appearance3.StyleResourceName = "btn_green_120_40";
            this.buVaelg.Appearance = appearance3;
            this.buVaelg.Location = new System.Drawing.Point(20, 15);
            this.buVaelg.Name = "buVaelg";
            this.buVaelg.Padding = new System.Drawing.Size(3, 0);
            this.buVaelg.ShowOutline = false;
            this.buVaelg.Size = new System.Drawing.Size(145, 38);
            this.buVaelg.TabIndex = 647;
            this.buVaelg.Text = "Vælg";
            this.buVaelg.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buVaelg.Click += new System.EventHandler(this.buVaelg_Click);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.label31);
            this.panelTop.Controls.Add(this.pBoxLogo);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(349, 48);
            this.panelTop.TabIndex = 8;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(8, 15);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(140, 20);
            this.label31.TabIndex = 601;
            this.label31.Text = "Vælg regnskab..";
            // 
            // pBoxLogo
            // 
            this.pBoxLogo.Location = new System.Drawing.Point(317, 6);
            this.pBoxLogo.Name = "pBoxLogo";
            this.pBoxLogo.Size = new System.Drawing.Size(32, 32);
            this.pBoxLogo.TabIndex = 0;
            this.pBoxLogo.TabStop = false;
            // 
            // _VaelgRegnskab_UltraFormManager_Dock_Area_Left
            // 
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.Name = "_VaelgRegnskab_UltraFormManager_Dock_Area_Left";
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 424);
            // 
            // _VaelgRegnskab_UltraFormManager_Dock_Area_Right
            // 
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(357, 32);
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.Name = "_VaelgRegnskab_UltraFormManager_Dock_Area_Right";
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 424);
            // 
            // _VaelgRegnskab_UltraFormManager_Dock_Area_Top
            // 
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.Name = "_VaelgRegnskab_UltraFormManager_Dock_Area_Top";
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(365, 32);
            // 
            // _VaelgRegnskab_UltraFormManager_Dock_Area_Bottom
            // 
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 456);
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.Name = "_VaelgRegnskab_UltraFormManager_Dock_Area_Bottom";
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(365, 8);
            // 
            // VaelgRegnskab
            // 
            this.AcceptButton = this.buVaelg;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(365, 464);
            this.Controls.Add(this.VaelgRegnskab_Fill_Panel);
            this.Controls.Add(this._VaelgRegnskab_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._VaelgRegnskab_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._VaelgRegnskab_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VaelgRegnskab";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LANDARO Regnskaber";
            this.Load += new System.EventHandler(this.VaelgRegnskab_Load);
            this.Shown += new System.EventHandler(this.VaelgRegnskab_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VaelgRegnskab_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.VaelgRegnskab_Fill_Panel.ClientArea.ResumeLayout(false);
            this.VaelgRegnskab_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRegnskaber)).EndInit();
            this.panelBund.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel VaelgRegnskab_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _VaelgRegnskab_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _VaelgRegnskab_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _VaelgRegnskab_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _VaelgRegnskab_UltraFormManager_Dock_Area_Bottom;
        private System.Windows.Forms.Panel panelBund;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridRegnskaber;
        private System.Windows.Forms.Panel panelTop;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buVaelg;
        private System.Windows.Forms.PictureBox pBoxLogo;
        private System.Windows.Forms.Label label31;
    }
}
