namespace Landaro.Functions {
    partial class prompt_select_creditor {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Landaro.Functions.prompt_select_creditor));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_2_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.Datetime_to_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.Datetime_from_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ugb_creditor = new Infragistics.Win.Misc.UltraGroupBox();
            this.Grid_creditor = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnl_debitor_top = new Infragistics.Win.Misc.UltraPanel();
            this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_2_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_2_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Datetime_to_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Datetime_from_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_creditor)).BeginInit();
            this.ugb_creditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_creditor)).BeginInit();
            this.pnl_debitor_top.ClientArea.SuspendLayout();
            this.pnl_debitor_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_2_Fill_Panel
            // 
            // 
            // FakPrompt_2_Fill_Panel.ClientArea
            // 
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel3);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.Datetime_to_date);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.Datetime_from_date);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel2);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ugb_creditor);
            this.FakPrompt_2_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_2_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_2_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_2_Fill_Panel.Name = "FakPrompt_2_Fill_Panel";
            this.FakPrompt_2_Fill_Panel.Size = new System.Drawing.Size(861, 556);
            this.FakPrompt_2_Fill_Panel.TabIndex = 0;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buCancel.Appearance = appearance1;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(714, 496);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 50;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buOk
            // 
            this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buOk.Appearance = appearance2;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(576, 496);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 40;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(27, 53);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(100, 15);
            this.ultraLabel3.TabIndex = 657;
            this.ultraLabel3.Text = "Max 12 måneder";
            // 
            // Datetime_to_date
            // 
            this.Datetime_to_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Month;
            this.Datetime_to_date.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.Datetime_to_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Datetime_to_date.FormatString = "";
            this.Datetime_to_date.Location = new System.Drawing.Point(375, 21);
            this.Datetime_to_date.Name = "Datetime_to_date";
            this.Datetime_to_date.NullText = "00-00-0000";
            this.Datetime_to_date.Size = new System.Drawing.Size(118, 28);
            this.Datetime_to_date.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement1.Months = 1;
            this.Datetime_to_date.SpinIncrement = dateTimeIncrement1;
            this.Datetime_to_date.TabIndex = 20;
            this.Datetime_to_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            // 
            // Datetime_from_date
            // 
            this.Datetime_from_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Month;
            this.Datetime_from_date.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.Datetime_from_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Datetime_from_date.FormatString = "";
            this.Datetime_from_date.Location = new System.Drawing.Point(105, 21);
            this.Datetime_from_date.Name = "Datetime_from_date";
            this.Datetime_from_date.NullText = "00-00-0000";
            this.Datetime_from_date.Size = new System.Drawing.Size(118, 28);
            this.Datetime_from_date.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement2.Months = 1;
            this.Datetime_from_date.SpinIncrement = dateTimeIncrement2;
            this.Datetime_from_date.TabIndex = 10;
            this.Datetime_from_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(305, 26);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(64, 21);
            this.ultraLabel2.TabIndex = 654;
            this.ultraLabel2.Text = "Til dato:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(27, 26);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(72, 21);
            this.ultraLabel1.TabIndex = 653;
            this.ultraLabel1.Text = "Fra dato:";
            // 
            // ugb_creditor
            // 
            this.ugb_creditor.ContentPadding.Bottom = 3;
            this.ugb_creditor.ContentPadding.Left = 3;
            this.ugb_creditor.ContentPadding.Right = 3;
            this.ugb_creditor.ContentPadding.Top = 3;
            this.ugb_creditor.Controls.Add(this.Grid_creditor);
            this.ugb_creditor.Controls.Add(this.pnl_debitor_top);
            this.ugb_creditor.Location = new System.Drawing.Point(27, 74);
            this.ugb_creditor.Name = "ugb_creditor";
            this.ugb_creditor.Size = new System.Drawing.Size(813, 413);
            this.ugb_creditor.TabIndex = 647;
            this.ugb_creditor.Text = "Kreditorer der skal med på listen";
            // 
            // Grid_creditor
            // 
            this.Grid_creditor.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.Grid_creditor.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_creditor.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_creditor.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_creditor.DisplayLayout.GroupByBox.Hidden = true;
            this.Grid_creditor.DisplayLayout.MaxColScrollRegions = 1;
            this.Grid_creditor.DisplayLayout.MaxRowScrollRegions = 1;
            this.Grid_creditor.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.Grid_creditor.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_creditor.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_creditor.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_creditor.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Grid_creditor.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Grid_creditor.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.Grid_creditor.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.Grid_creditor.DisplayLayout.Override.CellPadding = 0;
            this.Grid_creditor.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.Grid_creditor.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.Grid_creditor.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Grid_creditor.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.Grid_creditor.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.Grid_creditor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_creditor.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsOnly;
            this.Grid_creditor.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.Grid_creditor.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Grid_creditor.DisplayLayout.UseFixedHeaders = true;
            this.Grid_creditor.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.Grid_creditor.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Vertical;
            this.Grid_creditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_creditor.Location = new System.Drawing.Point(6, 54);
            this.Grid_creditor.Name = "Grid_creditor";
            this.Grid_creditor.Size = new System.Drawing.Size(801, 353);
            this.Grid_creditor.TabIndex = 30;
            this.Grid_creditor.Text = "ultraGrid1";
            this.Grid_creditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_creditor.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Grid_creditor_InitializeLayout);
            this.Grid_creditor.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.Grid_creditor_InitializeRow);
            this.Grid_creditor.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.Grid_creditor_DoubleClickRow);
            this.Grid_creditor.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.Grid_creditor_BeforeColumnChooserDisplayed);
            this.Grid_creditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Grid_creditor_MouseUp);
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
            this.pnl_debitor_top.Size = new System.Drawing.Size(801, 35);
            this.pnl_debitor_top.TabIndex = 31;
            // 
            // buUnmarkAllFrom
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.buUnmarkAllFrom.Appearance = appearance3;
            this.buUnmarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buUnmarkAllFrom.Location = new System.Drawing.Point(39, 3);
            this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom.ShowOutline = false;
            this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom.TabIndex = 667;
            this.buUnmarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.buMarkAllFrom.Appearance = appearance4;
            this.buMarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buMarkAllFrom.Location = new System.Drawing.Point(3, 3);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 666;
            this.buMarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Left
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Left";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 556);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(869, 32);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 556);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Top
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Top";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(877, 32);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 588);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(877, 8);
            // 
            // prompt_select_creditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(877, 596);
            this.Controls.Add(this.FakPrompt_2_Fill_Panel);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "prompt_select_creditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vælg Kreditorer";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SamleFakPrompt_Load);
            this.Shown += new System.EventHandler(this.prompt_select_creditor_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prompt_select_creditor_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_2_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_2_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_2_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Datetime_to_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Datetime_from_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_creditor)).EndInit();
            this.ugb_creditor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_creditor)).EndInit();
            this.pnl_debitor_top.ClientArea.ResumeLayout(false);
            this.pnl_debitor_top.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_2_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraGroupBox ugb_creditor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor Datetime_to_date;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor Datetime_from_date;
        private Infragistics.Win.UltraWinGrid.UltraGrid Grid_creditor;
        private Infragistics.Win.Misc.UltraPanel pnl_debitor_top;
        private Infragistics.Win.Misc.UltraButton buUnmarkAllFrom;
        private Infragistics.Win.Misc.UltraButton buMarkAllFrom;
    }
}
