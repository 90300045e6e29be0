namespace Landaro.Functions
{
    partial class batch_serie_no_create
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(batch_serie_no_create));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.batch_serie_number_create_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.grid_batch_serie_no = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PanelBund = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.PanelTop = new Infragistics.Win.Misc.UltraPanel();
            this.l_angiv_batch_or_serie_count = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_batch_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.l_angiv_batch_or_serie_max_info = new System.Windows.Forms.Label();
            this.buSave = new Infragistics.Win.Misc.UltraButton();
            this.tb_batch_serie_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_angiv_batch_or_serie = new System.Windows.Forms.Label();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._NorroNixShow_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._NorroNixShow_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._NorroNixShow_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.batch_serie_number_create_Fill_Panel.ClientArea.SuspendLayout();
            this.batch_serie_number_create_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_batch_serie_no)).BeginInit();
            this.PanelBund.ClientArea.SuspendLayout();
            this.PanelBund.SuspendLayout();
            this.PanelTop.ClientArea.SuspendLayout();
            this.PanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_no)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_serie_no)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // batch_serie_number_create_Fill_Panel
            // 
            this.batch_serie_number_create_Fill_Panel.ClientArea.Controls.Add(this.grid_batch_serie_no);
            this.batch_serie_number_create_Fill_Panel.ClientArea.Controls.Add(this.PanelBund);
            this.batch_serie_number_create_Fill_Panel.ClientArea.Controls.Add(this.PanelTop);
            this.batch_serie_number_create_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.batch_serie_number_create_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batch_serie_number_create_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.batch_serie_number_create_Fill_Panel.Name = "batch_serie_number_create_Fill_Panel";
            this.batch_serie_number_create_Fill_Panel.Size = new System.Drawing.Size(778, 550);
            this.batch_serie_number_create_Fill_Panel.TabIndex = 8;
            // 
            // grid_batch_serie_no
            // 
            this.grid_batch_serie_no.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_batch_serie_no.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_batch_serie_no.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_batch_serie_no.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_batch_serie_no.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_batch_serie_no.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_batch_serie_no.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_batch_serie_no.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_batch_serie_no.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_batch_serie_no.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_batch_serie_no.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_batch_serie_no.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_batch_serie_no.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_batch_serie_no.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_batch_serie_no.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grid_batch_serie_no.DisplayLayout.Override.CellPadding = 0;
            this.grid_batch_serie_no.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_batch_serie_no.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_batch_serie_no.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_batch_serie_no.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            appearance1.TextHAlignAsString = "Left";
            this.grid_batch_serie_no.DisplayLayout.Override.HeaderAppearance = appearance1;
            this.grid_batch_serie_no.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grid_batch_serie_no.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_batch_serie_no.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_batch_serie_no.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_batch_serie_no.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_batch_serie_no.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grid_batch_serie_no.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_batch_serie_no.DisplayLayout.UseFixedHeaders = true;
            this.grid_batch_serie_no.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_batch_serie_no.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_batch_serie_no.Location = new System.Drawing.Point(0, 115);
            this.grid_batch_serie_no.Name = "grid_batch_serie_no";
            this.grid_batch_serie_no.Size = new System.Drawing.Size(778, 346);
            this.grid_batch_serie_no.TabIndex = 594;
            this.grid_batch_serie_no.Text = "ultraGrid1";
            this.grid_batch_serie_no.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_batch_serie_no_InitializeLayout);
            // 
            // PanelBund
            // 
            this.PanelBund.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.PanelBund.ClientArea.Controls.Add(this.buCancel);
            this.PanelBund.ClientArea.Controls.Add(this.buOk);
            this.PanelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBund.Location = new System.Drawing.Point(0, 461);
            this.PanelBund.Name = "PanelBund";
            this.PanelBund.Size = new System.Drawing.Size(778, 89);
            this.PanelBund.TabIndex = 592;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.buCancel.Appearance = appearance2;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(392, 21);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 639;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance3.Image = resources.GetObject("appearance3.Image");
            this.buOk.Appearance = appearance3;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(256, 21);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 638;
            this.buOk.Text = "Godkend (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PanelTop
            // 
            this.PanelTop.ClientArea.Controls.Add(this.l_angiv_batch_or_serie_count);
            this.PanelTop.ClientArea.Controls.Add(this.label1);
            this.PanelTop.ClientArea.Controls.Add(this.tb_batch_no);
            this.PanelTop.ClientArea.Controls.Add(this.label2);
            this.PanelTop.ClientArea.Controls.Add(this.l_angiv_batch_or_serie_max_info);
            this.PanelTop.ClientArea.Controls.Add(this.buSave);
            this.PanelTop.ClientArea.Controls.Add(this.tb_batch_serie_no);
            this.PanelTop.ClientArea.Controls.Add(this.l_angiv_batch_or_serie);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Location = new System.Drawing.Point(0, 0);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(778, 115);
            this.PanelTop.TabIndex = 593;
            // 
            // l_angiv_batch_or_serie_count
            // 
            this.l_angiv_batch_or_serie_count.AutoSize = true;
            this.l_angiv_batch_or_serie_count.BackColor = System.Drawing.Color.White;
            this.l_angiv_batch_or_serie_count.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_angiv_batch_or_serie_count.ForeColor = System.Drawing.Color.Blue;
            this.l_angiv_batch_or_serie_count.Location = new System.Drawing.Point(393, 89);
            this.l_angiv_batch_or_serie_count.Name = "l_angiv_batch_or_serie_count";
            this.l_angiv_batch_or_serie_count.Size = new System.Drawing.Size(223, 17);
            this.l_angiv_batch_or_serie_count.TabIndex = 667;
            this.l_angiv_batch_or_serie_count.Text = "** Antal serienumre angivet: # af #";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 17);
            this.label1.TabIndex = 666;
            this.label1.Text = "OBS: (Max. 50 tegn)";
            // 
            // tb_batch_no
            // 
            appearance4.TextHAlignAsString = "Center";
            this.tb_batch_no.Appearance = appearance4;
            this.tb_batch_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_batch_no.Location = new System.Drawing.Point(23, 41);
            this.tb_batch_no.MaxLength = 100;
            this.tb_batch_no.Name = "tb_batch_no";
            this.tb_batch_no.Size = new System.Drawing.Size(304, 28);
            this.tb_batch_no.TabIndex = 664;
            this.tb_batch_no.TabStop = false;
            this.tb_batch_no.UseAppStyling = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(269, 17);
            this.label2.TabIndex = 665;
            this.label2.Text = "Tast batchnummer og tryk gem knap (F3)";
            // 
            // l_angiv_batch_or_serie_max_info
            // 
            this.l_angiv_batch_or_serie_max_info.AutoSize = true;
            this.l_angiv_batch_or_serie_max_info.BackColor = System.Drawing.Color.White;
            this.l_angiv_batch_or_serie_max_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_angiv_batch_or_serie_max_info.Location = new System.Drawing.Point(393, 72);
            this.l_angiv_batch_or_serie_max_info.Name = "l_angiv_batch_or_serie_max_info";
            this.l_angiv_batch_or_serie_max_info.Size = new System.Drawing.Size(144, 17);
            this.l_angiv_batch_or_serie_max_info.TabIndex = 663;
            this.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn)";
            // 
            // buSave
            // 
            appearance5.Image = resources.GetObject("appearance5.Image");
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            this.buSave.Appearance = appearance5;
            this.buSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.buSave.Location = new System.Drawing.Point(706, 42);
            this.buSave.Name = "buSave";
            this.buSave.Padding = new System.Drawing.Size(3, 0);
            this.buSave.ShowOutline = false;
            this.buSave.Size = new System.Drawing.Size(30, 27);
            this.buSave.TabIndex = 662;
            this.buSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buSave.Click += new System.EventHandler(this.buSave_Click);
            // 
            // tb_batch_serie_no
            // 
            appearance6.TextHAlignAsString = "Center";
            this.tb_batch_serie_no.Appearance = appearance6;
            this.tb_batch_serie_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_batch_serie_no.Location = new System.Drawing.Point(396, 41);
            this.tb_batch_serie_no.MaxLength = 100;
            this.tb_batch_serie_no.Name = "tb_batch_serie_no";
            this.tb_batch_serie_no.Size = new System.Drawing.Size(304, 28);
            this.tb_batch_serie_no.TabIndex = 55;
            this.tb_batch_serie_no.TabStop = false;
            this.tb_batch_serie_no.UseAppStyling = false;
            // 
            // l_angiv_batch_or_serie
            // 
            this.l_angiv_batch_or_serie.AutoSize = true;
            this.l_angiv_batch_or_serie.BackColor = System.Drawing.Color.White;
            this.l_angiv_batch_or_serie.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_angiv_batch_or_serie.Location = new System.Drawing.Point(393, 21);
            this.l_angiv_batch_or_serie.Name = "l_angiv_batch_or_serie";
            this.l_angiv_batch_or_serie.Size = new System.Drawing.Size(265, 17);
            this.l_angiv_batch_or_serie.TabIndex = 57;
            this.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _NorroNixShow_UltraFormManager_Dock_Area_Top
            // 
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Top";
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(794, 32);
            // 
            // _NorroNixShow_UltraFormManager_Dock_Area_Bottom
            // 
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 582);
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Bottom";
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(794, 8);
            // 
            // _NorroNixShow_UltraFormManager_Dock_Area_Left
            // 
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Left";
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 550);
            // 
            // _NorroNixShow_UltraFormManager_Dock_Area_Right
            // 
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(786, 32);
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Right";
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 550);
            // 
            // batch_serie_no_create
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 590);
            this.Controls.Add(this.batch_serie_number_create_Fill_Panel);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "batch_serie_no_create";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "batch_serie_number_create";
            this.Load += new System.EventHandler(this.batch_serie_number_create_Load);
            this.Shown += new System.EventHandler(this.batch_serie_number_create_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.batch_serie_number_create_KeyDown);
            this.batch_serie_number_create_Fill_Panel.ClientArea.ResumeLayout(false);
            this.batch_serie_number_create_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_batch_serie_no)).EndInit();
            this.PanelBund.ClientArea.ResumeLayout(false);
            this.PanelBund.ResumeLayout(false);
            this.PanelTop.ClientArea.ResumeLayout(false);
            this.PanelTop.ClientArea.PerformLayout();
            this.PanelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_serie_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraPanel batch_serie_number_create_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraPanel PanelBund;
        private Infragistics.Win.Misc.UltraPanel PanelTop;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_batch_serie_no;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraButton buSave;
        public System.Windows.Forms.Label l_angiv_batch_or_serie;
        public System.Windows.Forms.Label l_angiv_batch_or_serie_max_info;
        public Infragistics.Win.UltraWinGrid.UltraGrid grid_batch_serie_no;
        public System.Windows.Forms.Label label1;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_batch_no;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label l_angiv_batch_or_serie_count;
    }
}
