namespace Landaro.Shared_forms
{
    partial class PosTurnover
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
            Infragistics.Win.Appearance appearanceTurnOverIn = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceTurnOverOut = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceTurnOver = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceEkspeditioner = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceOk = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PosTurnover));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.PosTurnover_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.paFillGrid = new Infragistics.Win.Misc.UltraPanel();
            this.gridPosKart = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.paTop = new Infragistics.Win.Misc.UltraPanel();
            this.tbTurnOverIn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.tbTurnOverOut = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTurnOver = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbEkspeditioner = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._PosTurnover_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._PosTurnover_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._PosTurnover_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._PosTurnover_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.ultraTouchProvider1 = new Infragistics.Win.Touch.UltraTouchProvider(this.components);
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.PosTurnover_Fill_Panel.ClientArea.SuspendLayout();
            this.PosTurnover_Fill_Panel.SuspendLayout();
            this.paFillGrid.ClientArea.SuspendLayout();
            this.paFillGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPosKart)).BeginInit();
            this.paTop.ClientArea.SuspendLayout();
            this.paTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTurnOverIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTurnOverOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTurnOver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEkspeditioner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // PosTurnover_Fill_Panel
            // 
            this.PosTurnover_Fill_Panel.ClientArea.Controls.Add(this.paFillGrid);
            this.PosTurnover_Fill_Panel.ClientArea.Controls.Add(this.paTop);
            this.PosTurnover_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.PosTurnover_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PosTurnover_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.PosTurnover_Fill_Panel.Name = "PosTurnover_Fill_Panel";
            this.PosTurnover_Fill_Panel.Size = new System.Drawing.Size(524, 610);
            this.PosTurnover_Fill_Panel.TabIndex = 0;
            // 
            // paFillGrid
            // 
            this.paFillGrid.ClientArea.Controls.Add(this.gridPosKart);
            this.paFillGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paFillGrid.Location = new System.Drawing.Point(0, 281);
            this.paFillGrid.Name = "paFillGrid";
            this.paFillGrid.Size = new System.Drawing.Size(524, 329);
            this.paFillGrid.TabIndex = 10;
            // 
            // gridPosKart
            // 
            this.gridPosKart.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridPosKart.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridPosKart.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridPosKart.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridPosKart.DisplayLayout.GroupByBox.Hidden = true;
            this.gridPosKart.DisplayLayout.MaxColScrollRegions = 1;
            this.gridPosKart.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridPosKart.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridPosKart.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridPosKart.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridPosKart.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridPosKart.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridPosKart.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridPosKart.DisplayLayout.Override.CellPadding = 0;
            this.gridPosKart.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridPosKart.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridPosKart.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridPosKart.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gridPosKart.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridPosKart.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridPosKart.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridPosKart.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridPosKart.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridPosKart.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridPosKart.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridPosKart.DisplayLayout.UseFixedHeaders = true;
            this.gridPosKart.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridPosKart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPosKart.Location = new System.Drawing.Point(0, 0);
            this.gridPosKart.Name = "gridPosKart";
            this.gridPosKart.Size = new System.Drawing.Size(524, 329);
            this.gridPosKart.TabIndex = 7;
            this.gridPosKart.Text = "ultraGrid1";
            this.gridPosKart.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridPosKart_InitializeLayout);
            // 
            // paTop
            // 
            this.paTop.ClientArea.Controls.Add(this.buOk);
            this.paTop.ClientArea.Controls.Add(this.tbTurnOverIn);
            this.paTop.ClientArea.Controls.Add(this.ultraLabel3);
            this.paTop.ClientArea.Controls.Add(this.ultraLabel4);
            this.paTop.ClientArea.Controls.Add(this.tbTurnOverOut);
            this.paTop.ClientArea.Controls.Add(this.tbTurnOver);
            this.paTop.ClientArea.Controls.Add(this.ultraLabel2);
            this.paTop.ClientArea.Controls.Add(this.ultraLabel1);
            this.paTop.ClientArea.Controls.Add(this.tbEkspeditioner);
            this.paTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.paTop.Location = new System.Drawing.Point(0, 0);
            this.paTop.Name = "paTop";
            this.paTop.Size = new System.Drawing.Size(524, 281);
            this.paTop.TabIndex = 9;
            // 
            // tbTurnOverIn
            // 
            appearanceTurnOverIn.BackColor = System.Drawing.Color.White;
            appearanceTurnOverIn.TextHAlignAsString = "Right";
            this.tbTurnOverIn.Appearance = appearanceTurnOverIn;
            this.tbTurnOverIn.BackColor = System.Drawing.Color.White;
            this.tbTurnOverIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTurnOverIn.Location = new System.Drawing.Point(22, 133);
            this.tbTurnOverIn.Name = "tbTurnOverIn";
            this.tbTurnOverIn.ReadOnly = true;
            this.tbTurnOverIn.Size = new System.Drawing.Size(236, 41);
            this.tbTurnOverIn.TabIndex = 607;
            this.tbTurnOverIn.TabStop = false;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(264, 93);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(165, 34);
            this.ultraLabel3.TabIndex = 610;
            this.ultraLabel3.Text = "Udbetalinger";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(22, 93);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(169, 34);
            this.ultraLabel4.TabIndex = 608;
            this.ultraLabel4.Text = "Indbetalinger";
            // 
            // tbTurnOverOut
            // 
            appearanceTurnOverOut.BackColor = System.Drawing.Color.White;
            appearanceTurnOverOut.TextHAlignAsString = "Right";
            this.tbTurnOverOut.Appearance = appearanceTurnOverOut;
            this.tbTurnOverOut.BackColor = System.Drawing.Color.White;
            this.tbTurnOverOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTurnOverOut.Location = new System.Drawing.Point(264, 133);
            this.tbTurnOverOut.Name = "tbTurnOverOut";
            this.tbTurnOverOut.ReadOnly = true;
            this.tbTurnOverOut.Size = new System.Drawing.Size(236, 41);
            this.tbTurnOverOut.TabIndex = 609;
            this.tbTurnOverOut.TabStop = false;
            // 
            // tbTurnOver
            // 
            appearanceTurnOver.BackColor = System.Drawing.Color.White;
            appearanceTurnOver.TextHAlignAsString = "Right";
            this.tbTurnOver.Appearance = appearanceTurnOver;
            this.tbTurnOver.BackColor = System.Drawing.Color.White;
            this.tbTurnOver.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTurnOver.Location = new System.Drawing.Point(22, 46);
            this.tbTurnOver.Name = "tbTurnOver";
            this.tbTurnOver.ReadOnly = true;
            this.tbTurnOver.Size = new System.Drawing.Size(236, 41);
            this.tbTurnOver.TabIndex = 3;
            this.tbTurnOver.TabStop = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(264, 6);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(176, 34);
            this.ultraLabel2.TabIndex = 8;
            this.ultraLabel2.Text = "Ekspeditioner";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(22, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(162, 34);
            this.ultraLabel1.TabIndex = 5;
            this.ultraLabel1.Text = "Dagens salg";
            // 
            // tbEkspeditioner
            // 
            appearanceEkspeditioner.BackColor = System.Drawing.Color.White;
            appearanceEkspeditioner.TextHAlignAsString = "Right";
            this.tbEkspeditioner.Appearance = appearanceEkspeditioner;
            this.tbEkspeditioner.BackColor = System.Drawing.Color.White;
            this.tbEkspeditioner.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEkspeditioner.Location = new System.Drawing.Point(264, 46);
            this.tbEkspeditioner.Name = "tbEkspeditioner";
            this.tbEkspeditioner.ReadOnly = true;
            this.tbEkspeditioner.Size = new System.Drawing.Size(236, 41);
            this.tbEkspeditioner.TabIndex = 7;
            this.tbEkspeditioner.TabStop = false;
            // 
            // _PosTurnover_UltraFormManager_Dock_Area_Left
            // 
            this._PosTurnover_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PosTurnover_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._PosTurnover_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._PosTurnover_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PosTurnover_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._PosTurnover_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._PosTurnover_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._PosTurnover_UltraFormManager_Dock_Area_Left.Name = "_PosTurnover_UltraFormManager_Dock_Area_Left";
            this._PosTurnover_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 610);
            // 
            // _PosTurnover_UltraFormManager_Dock_Area_Right
            // 
            this._PosTurnover_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PosTurnover_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._PosTurnover_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._PosTurnover_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PosTurnover_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._PosTurnover_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._PosTurnover_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(532, 32);
            this._PosTurnover_UltraFormManager_Dock_Area_Right.Name = "_PosTurnover_UltraFormManager_Dock_Area_Right";
            this._PosTurnover_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 610);
            // 
            // _PosTurnover_UltraFormManager_Dock_Area_Top
            // 
            this._PosTurnover_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PosTurnover_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._PosTurnover_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._PosTurnover_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PosTurnover_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._PosTurnover_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._PosTurnover_UltraFormManager_Dock_Area_Top.Name = "_PosTurnover_UltraFormManager_Dock_Area_Top";
            this._PosTurnover_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(540, 32);
            // 
            // _PosTurnover_UltraFormManager_Dock_Area_Bottom
            // 
            this._PosTurnover_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PosTurnover_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._PosTurnover_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._PosTurnover_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PosTurnover_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._PosTurnover_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._PosTurnover_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 642);
            this._PosTurnover_UltraFormManager_Dock_Area_Bottom.Name = "_PosTurnover_UltraFormManager_Dock_Area_Bottom";
            this._PosTurnover_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(540, 8);
            // 
            // ultraTouchProvider1
            // 
            this.ultraTouchProvider1.ContainingControl = this;
            // 
            // buOk
            // 
            appearanceOk.BackColor = System.Drawing.Color.Transparent;
            appearanceOk.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearanceOk.BorderColor = System.Drawing.Color.Transparent;
            appearanceOk.BorderColor2 = System.Drawing.Color.Transparent;
            appearanceOk.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearanceOk.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            this.buOk.Appearance = appearanceOk;
            this.buOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buOk.Location = new System.Drawing.Point(189, 194);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(5, 5);
            this.buOk.Size = new System.Drawing.Size(140, 70);
            this.buOk.TabIndex = 611;
            this.buOk.TabStop = false;
            this.buOk.Text = "OK ( ESC / ENTER )";
            this.buOk.UseAppStyling = false;
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // PosTurnover
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 650);
            this.Controls.Add(this.PosTurnover_Fill_Panel);
            this.Controls.Add(this._PosTurnover_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._PosTurnover_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._PosTurnover_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._PosTurnover_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PosTurnover";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dagens salg";
            this.Load += new System.EventHandler(this.PosTurnover_Load);
            this.Shown += new System.EventHandler(this.PosTurnover_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PosTurnover_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.PosTurnover_Fill_Panel.ClientArea.ResumeLayout(false);
            this.PosTurnover_Fill_Panel.ResumeLayout(false);
            this.paFillGrid.ClientArea.ResumeLayout(false);
            this.paFillGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPosKart)).EndInit();
            this.paTop.ClientArea.ResumeLayout(false);
            this.paTop.ClientArea.PerformLayout();
            this.paTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbTurnOverIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTurnOverOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTurnOver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEkspeditioner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel PosTurnover_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _PosTurnover_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _PosTurnover_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _PosTurnover_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _PosTurnover_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTurnOver;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEkspeditioner;
        private Infragistics.Win.Touch.UltraTouchProvider ultraTouchProvider1;
        private Infragistics.Win.Misc.UltraPanel paFillGrid;
        private Infragistics.Win.Misc.UltraPanel paTop;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridPosKart;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTurnOverIn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTurnOverOut;
        private Infragistics.Win.Misc.UltraButton buOk;
    }
}
