namespace Landaro.Functions
{
    partial class AcceptGDPR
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcceptGDPR));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.Databehandleraftale = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.pnl_btn = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.cb_doublecheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.Databehandleraftale)).BeginInit();
            this.Fill_Panel.ClientArea.SuspendLayout();
            this.Fill_Panel.SuspendLayout();
            this.pnl_btn.ClientArea.SuspendLayout();
            this.pnl_btn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_doublecheck)).BeginInit();
            this.SuspendLayout();
            // 
            // Databehandleraftale
            // 
            this.Databehandleraftale.Form = this;
            // 
            // Fill_Panel
            // 
            // 
            // Fill_Panel.ClientArea
            // 
            this.Fill_Panel.ClientArea.Controls.Add(this.Tbx);
            this.Fill_Panel.ClientArea.Controls.Add(this.pnl_btn);
            this.Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.Fill_Panel.Name = "Fill_Panel";
            this.Fill_Panel.Size = new System.Drawing.Size(584, 460);
            this.Fill_Panel.TabIndex = 0;
            // 
            // Tbx
            // 
            this.Tbx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tbx.Location = new System.Drawing.Point(0, 0);
            this.Tbx.Name = "Tbx";
            this.Tbx.Size = new System.Drawing.Size(584, 367);
            this.Tbx.TabIndex = 18;
            this.Tbx.Value = resources.GetString("Tbx.Value");
            // 
            // pnl_btn
            // 
            // 
            // pnl_btn.ClientArea
            // 
            this.pnl_btn.ClientArea.Controls.Add(this.buCancel);
            this.pnl_btn.ClientArea.Controls.Add(this.cb_doublecheck);
            this.pnl_btn.ClientArea.Controls.Add(this.buOk);
            this.pnl_btn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_btn.Location = new System.Drawing.Point(0, 367);
            this.pnl_btn.Name = "pnl_btn";
            this.pnl_btn.Size = new System.Drawing.Size(584, 93);
            this.pnl_btn.TabIndex = 17;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance3.Image = resources.GetObject("appearance3.Image");
            this.buCancel.Appearance = appearance3;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buCancel.Location = new System.Drawing.Point(303, 39);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 641;
            this.buCancel.Text = "Nej (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cb_doublecheck
            // 
            this.cb_doublecheck.AutoSize = true;
            this.cb_doublecheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_doublecheck.Location = new System.Drawing.Point(75, 11);
            this.cb_doublecheck.Name = "cb_doublecheck";
            this.cb_doublecheck.Size = new System.Drawing.Size(440, 17);
            this.cb_doublecheck.TabIndex = 640;
            this.cb_doublecheck.Text = "For at kunne  bruge LANDARO Business+ skal du acceptere vores Databehandleraftale.";
            this.cb_doublecheck.CheckedChanged += new System.EventHandler(this.cb_doublecheck_CheckedChanged);
            // 
            // buOk
            // 
            this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance4.Image = resources.GetObject("appearance4.Image");
            this.buOk.Appearance = appearance4;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buOk.Enabled = false;
            this.buOk.Location = new System.Drawing.Point(163, 39);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 639;
            this.buOk.Text = "Ja (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _VaelgRegnskab_UltraFormManager_Dock_Area_Left
            // 
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.FormManager = this.Databehandleraftale;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.Name = "_VaelgRegnskab_UltraFormManager_Dock_Area_Left";
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 460);
            // 
            // _VaelgRegnskab_UltraFormManager_Dock_Area_Right
            // 
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.FormManager = this.Databehandleraftale;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(592, 32);
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.Name = "_VaelgRegnskab_UltraFormManager_Dock_Area_Right";
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 460);
            // 
            // _VaelgRegnskab_UltraFormManager_Dock_Area_Top
            // 
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.FormManager = this.Databehandleraftale;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.Name = "_VaelgRegnskab_UltraFormManager_Dock_Area_Top";
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(600, 32);
            // 
            // _VaelgRegnskab_UltraFormManager_Dock_Area_Bottom
            // 
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.FormManager = this.Databehandleraftale;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 492);
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.Name = "_VaelgRegnskab_UltraFormManager_Dock_Area_Bottom";
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(600, 8);
            // 
            // AcceptGDPR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.Fill_Panel);
            this.Controls.Add(this._VaelgRegnskab_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._VaelgRegnskab_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._VaelgRegnskab_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AcceptGDPR";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Databehandleraftale";
            this.Load += new System.EventHandler(this.AcceptGDPR_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Databehandleraftale)).EndInit();
            this.Fill_Panel.ClientArea.ResumeLayout(false);
            this.Fill_Panel.ResumeLayout(false);
            this.pnl_btn.ClientArea.ResumeLayout(false);
            this.pnl_btn.ClientArea.PerformLayout();
            this.pnl_btn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_doublecheck)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinForm.UltraFormManager Databehandleraftale;
        private Infragistics.Win.Misc.UltraPanel Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _VaelgRegnskab_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _VaelgRegnskab_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _VaelgRegnskab_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _VaelgRegnskab_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraPanel pnl_btn;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor Tbx;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_doublecheck;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraButton buCancel;
    }
}
