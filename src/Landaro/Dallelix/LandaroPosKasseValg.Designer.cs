namespace Landaro.Dallelix
{
	partial class LandaroPosKasseValg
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandaroPosKasseValg));
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            this.ultraTouchProvider1 = new Infragistics.Win.Touch.UltraTouchProvider(this.components);
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.LandaroPosKasseValg_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.gridKasser = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PanelBund = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new System.Windows.Forms.Button();
            this.buEnter = new System.Windows.Forms.Button();
            this.PanelTop = new Infragistics.Win.Misc.UltraPanel();
            this.tbKasseNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.LandaroPosKasseValg_Fill_Panel.ClientArea.SuspendLayout();
            this.LandaroPosKasseValg_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKasser)).BeginInit();
            this.PanelBund.ClientArea.SuspendLayout();
            this.PanelBund.SuspendLayout();
            this.PanelTop.ClientArea.SuspendLayout();
            this.PanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbKasseNo)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTouchProvider1
            // 
            this.ultraTouchProvider1.ContainingControl = this;
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // LandaroPosKasseValg_Fill_Panel
            // 
            // 
            // LandaroPosKasseValg_Fill_Panel.ClientArea
            // 
            this.LandaroPosKasseValg_Fill_Panel.ClientArea.Controls.Add(this.gridKasser);
            this.LandaroPosKasseValg_Fill_Panel.ClientArea.Controls.Add(this.PanelBund);
            this.LandaroPosKasseValg_Fill_Panel.ClientArea.Controls.Add(this.PanelTop);
            this.LandaroPosKasseValg_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LandaroPosKasseValg_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LandaroPosKasseValg_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.LandaroPosKasseValg_Fill_Panel.Name = "LandaroPosKasseValg_Fill_Panel";
            this.LandaroPosKasseValg_Fill_Panel.Size = new System.Drawing.Size(498, 509);
            this.LandaroPosKasseValg_Fill_Panel.TabIndex = 0;
            // 
            // gridKasser
            // 
            this.gridKasser.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridKasser.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridKasser.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridKasser.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridKasser.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            this.gridKasser.DisplayLayout.GroupByBox.Hidden = true;
            this.gridKasser.DisplayLayout.MaxColScrollRegions = 1;
            this.gridKasser.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridKasser.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridKasser.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridKasser.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridKasser.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridKasser.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridKasser.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridKasser.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridKasser.DisplayLayout.Override.CellPadding = 0;
            this.gridKasser.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.gridKasser.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridKasser.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridKasser.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridKasser.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridKasser.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridKasser.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridKasser.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridKasser.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridKasser.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridKasser.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridKasser.DisplayLayout.UseFixedHeaders = true;
            this.gridKasser.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridKasser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKasser.Location = new System.Drawing.Point(0, 70);
            this.gridKasser.Name = "gridKasser";
            this.gridKasser.Size = new System.Drawing.Size(498, 350);
            this.gridKasser.TabIndex = 591;
            this.gridKasser.Text = "ultraGrid1";
            this.gridKasser.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridKasser_InitializeLayout);
            this.gridKasser.AfterRowActivate += new System.EventHandler(this.gridKasser_AfterRowActivate);
            this.gridKasser.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridKasser_DoubleClickRow);
            // 
            // PanelBund
            // 
            // 
            // PanelBund.ClientArea
            // 
            this.PanelBund.ClientArea.Controls.Add(this.buCancel);
            this.PanelBund.ClientArea.Controls.Add(this.buEnter);
            this.PanelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBund.Location = new System.Drawing.Point(0, 420);
            this.PanelBund.Name = "PanelBund";
            this.PanelBund.Size = new System.Drawing.Size(498, 89);
            this.PanelBund.TabIndex = 589;
            // 
            // buCancel
            // 
            this.buCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buCancel.BackColor = System.Drawing.Color.LightGray;
            this.buCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buCancel.BackgroundImage")));
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buCancel.FlatAppearance.BorderSize = 0;
            this.buCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buCancel.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buCancel.Location = new System.Drawing.Point(130, 16);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new System.Drawing.Size(110, 55);
            this.buCancel.TabIndex = 58;
            this.buCancel.TabStop = false;
            this.buCancel.Text = "Fortryd";
            this.buCancel.UseMnemonic = false;
            this.buCancel.UseVisualStyleBackColor = false;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buEnter
            // 
            this.buEnter.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buEnter.BackColor = System.Drawing.Color.LightGray;
            this.buEnter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buEnter.BackgroundImage")));
            this.buEnter.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buEnter.FlatAppearance.BorderSize = 0;
            this.buEnter.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buEnter.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buEnter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buEnter.Location = new System.Drawing.Point(246, 16);
            this.buEnter.Name = "buEnter";
            this.buEnter.Size = new System.Drawing.Size(110, 55);
            this.buEnter.TabIndex = 56;
            this.buEnter.TabStop = false;
            this.buEnter.Text = "Enter";
            this.buEnter.UseMnemonic = false;
            this.buEnter.UseVisualStyleBackColor = false;
            this.buEnter.Click += new System.EventHandler(this.buEnter_Click);
            // 
            // PanelTop
            // 
            // 
            // PanelTop.ClientArea
            // 
            this.PanelTop.ClientArea.Controls.Add(this.tbKasseNo);
            this.PanelTop.ClientArea.Controls.Add(this.label3);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Location = new System.Drawing.Point(0, 0);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(498, 70);
            this.PanelTop.TabIndex = 590;
            // 
            // tbKasseNo
            // 
            appearance47.TextHAlignAsString = "Center";
            this.tbKasseNo.Appearance = appearance47;
            this.tbKasseNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbKasseNo.Location = new System.Drawing.Point(223, 15);
            this.tbKasseNo.Name = "tbKasseNo";
            this.tbKasseNo.Size = new System.Drawing.Size(246, 39);
            this.tbKasseNo.TabIndex = 55;
            this.tbKasseNo.TabStop = false;
            this.tbKasseNo.UseAppStyling = false;
            this.tbKasseNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbKasseNo_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(17, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 20);
            this.label3.TabIndex = 57;
            this.label3.Text = "Tast kasse nr. og tryk enter";
            // 
            // _LandaroPosKasseValg_UltraFormManager_Dock_Area_Left
            // 
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.Name = "_LandaroPosKasseValg_UltraFormManager_Dock_Area_Left";
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 509);
            // 
            // _LandaroPosKasseValg_UltraFormManager_Dock_Area_Right
            // 
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(506, 32);
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.Name = "_LandaroPosKasseValg_UltraFormManager_Dock_Area_Right";
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 509);
            // 
            // _LandaroPosKasseValg_UltraFormManager_Dock_Area_Top
            // 
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.Name = "_LandaroPosKasseValg_UltraFormManager_Dock_Area_Top";
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(514, 32);
            // 
            // _LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom
            // 
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 541);
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.Name = "_LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom";
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(514, 8);
            // 
            // LandaroPosKasseValg
            // 
            this.AcceptButton = this.buEnter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(514, 549);
            this.Controls.Add(this.LandaroPosKasseValg_Fill_Panel);
            this.Controls.Add(this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LandaroPosKasseValg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vælg kasse";
            this.Load += new System.EventHandler(this.LandaroPosKasseValg_Load);
            this.Shown += new System.EventHandler(this.LandaroPosKasseValg_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LandaroPosKasseValg_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.LandaroPosKasseValg_Fill_Panel.ClientArea.ResumeLayout(false);
            this.LandaroPosKasseValg_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridKasser)).EndInit();
            this.PanelBund.ClientArea.ResumeLayout(false);
            this.PanelBund.ResumeLayout(false);
            this.PanelTop.ClientArea.ResumeLayout(false);
            this.PanelTop.ClientArea.PerformLayout();
            this.PanelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbKasseNo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Touch.UltraTouchProvider ultraTouchProvider1;
		private Infragistics.Win.Misc.UltraPanel LandaroPosKasseValg_Fill_Panel;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _LandaroPosKasseValg_UltraFormManager_Dock_Area_Left;
		private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _LandaroPosKasseValg_UltraFormManager_Dock_Area_Right;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _LandaroPosKasseValg_UltraFormManager_Dock_Area_Top;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom;
        private System.Windows.Forms.Label label3;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbKasseNo;
        private System.Windows.Forms.Button buEnter;
        private System.Windows.Forms.Button buCancel;
        private Infragistics.Win.Misc.UltraPanel PanelTop;
        private Infragistics.Win.Misc.UltraPanel PanelBund;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridKasser;
	}
}
