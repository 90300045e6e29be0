namespace GlobalFormLib
{
    partial class SelectYear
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectYear));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.SelectFromToDates_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._SelectToDate_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectToDate_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectToDate_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.SelectFromToDates_Fill_Panel.ClientArea.SuspendLayout();
            this.SelectFromToDates_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // SelectFromToDates_Fill_Panel
            // 
            // 
            // SelectFromToDates_Fill_Panel.ClientArea
            // 
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.cbYear);
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.SelectFromToDates_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SelectFromToDates_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectFromToDates_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.SelectFromToDates_Fill_Panel.Name = "SelectFromToDates_Fill_Panel";
            this.SelectFromToDates_Fill_Panel.Size = new System.Drawing.Size(347, 165);
            this.SelectFromToDates_Fill_Panel.TabIndex = 0;
            // 
            // cbYear
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Blue;
            appearance1.ForeColorDisabled = System.Drawing.Color.Blue;
            appearance1.TextHAlignAsString = "Center";
            this.cbYear.Appearance = appearance1;
            this.cbYear.BackColor = System.Drawing.Color.White;
            this.cbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbYear.LimitToList = true;
            this.cbYear.Location = new System.Drawing.Point(103, 46);
            this.cbYear.Name = "cbYear";
            this.cbYear.Size = new System.Drawing.Size(146, 41);
            this.cbYear.SyncWithCurrencyManager = true;
            this.cbYear.TabIndex = 91;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(103, 19);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(127, 21);
            this.ultraLabel1.TabIndex = 62;
            this.ultraLabel1.Text = "Tast / Vælg år";
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _SelectToDate_UltraFormManager_Dock_Area_Left
            // 
            this._SelectToDate_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectToDate_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectToDate_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._SelectToDate_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectToDate_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._SelectToDate_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SelectToDate_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._SelectToDate_UltraFormManager_Dock_Area_Left.Name = "_SelectToDate_UltraFormManager_Dock_Area_Left";
            this._SelectToDate_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 165);
            // 
            // _SelectToDate_UltraFormManager_Dock_Area_Right
            // 
            this._SelectToDate_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectToDate_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectToDate_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._SelectToDate_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectToDate_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._SelectToDate_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SelectToDate_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(355, 32);
            this._SelectToDate_UltraFormManager_Dock_Area_Right.Name = "_SelectToDate_UltraFormManager_Dock_Area_Right";
            this._SelectToDate_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 165);
            // 
            // _SelectToDate_UltraFormManager_Dock_Area_Top
            // 
            this._SelectToDate_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectToDate_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectToDate_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._SelectToDate_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectToDate_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._SelectToDate_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SelectToDate_UltraFormManager_Dock_Area_Top.Name = "_SelectToDate_UltraFormManager_Dock_Area_Top";
            this._SelectToDate_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(363, 32);
            // 
            // _SelectToDate_UltraFormManager_Dock_Area_Bottom
            // 
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 197);
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.Name = "_SelectToDate_UltraFormManager_Dock_Area_Bottom";
            this._SelectToDate_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(363, 8);
            // 
            // buCancel
            // 
            appearance4.Image = resources.GetObject("appearance4.Image");
            this.buCancel.Appearance = appearance4;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(185, 106);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 639;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buOk
            // 
            appearance5.Image = resources.GetObject("appearance5.Image");
            this.buOk.Appearance = appearance5;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(49, 106);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 638;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buLogin_Click);
            // 
            // SelectYear
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(363, 205);
            this.Controls.Add(this.SelectFromToDates_Fill_Panel);
            this.Controls.Add(this._SelectToDate_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._SelectToDate_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._SelectToDate_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._SelectToDate_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SelectYear";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vælg år";
            this.KeyPreview = true;
            this.Load += new System.EventHandler(this.SelectYear_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectYear_KeyDown);
            this.SelectFromToDates_Fill_Panel.ClientArea.ResumeLayout(false);
            this.SelectFromToDates_Fill_Panel.ClientArea.PerformLayout();
            this.SelectFromToDates_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel SelectFromToDates_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectToDate_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectToDate_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectToDate_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectToDate_UltraFormManager_Dock_Area_Bottom;
        public Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbYear;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
    }
}
