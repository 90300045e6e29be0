namespace Landaro.Functions
{
    partial class Dealer_detail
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dealer_detail));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.VaelgRegnskab_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.lbl_email_lnk = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.lbl_website_lnk = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.lbl_phone = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_zip_city = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_adr = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_name = new Infragistics.Win.Misc.UltraLabel();
            this.upb_Logo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.btn_check_for_update = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.VaelgRegnskab_Fill_Panel.ClientArea.SuspendLayout();
            this.VaelgRegnskab_Fill_Panel.SuspendLayout();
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
            this.VaelgRegnskab_Fill_Panel.ClientArea.Controls.Add(this.btn_check_for_update);
            this.VaelgRegnskab_Fill_Panel.ClientArea.Controls.Add(this.lbl_email_lnk);
            this.VaelgRegnskab_Fill_Panel.ClientArea.Controls.Add(this.lbl_website_lnk);
            this.VaelgRegnskab_Fill_Panel.ClientArea.Controls.Add(this.lbl_phone);
            this.VaelgRegnskab_Fill_Panel.ClientArea.Controls.Add(this.lbl_zip_city);
            this.VaelgRegnskab_Fill_Panel.ClientArea.Controls.Add(this.lbl_adr);
            this.VaelgRegnskab_Fill_Panel.ClientArea.Controls.Add(this.lbl_name);
            this.VaelgRegnskab_Fill_Panel.ClientArea.Controls.Add(this.upb_Logo);
            this.VaelgRegnskab_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.VaelgRegnskab_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VaelgRegnskab_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.VaelgRegnskab_Fill_Panel.Name = "VaelgRegnskab_Fill_Panel";
            this.VaelgRegnskab_Fill_Panel.Size = new System.Drawing.Size(365, 288);
            this.VaelgRegnskab_Fill_Panel.TabIndex = 0;
            // 
            // lbl_email_lnk
            // 
            this.lbl_email_lnk.Location = new System.Drawing.Point(188, 244);
            this.lbl_email_lnk.Name = "lbl_email_lnk";
            this.lbl_email_lnk.Size = new System.Drawing.Size(171, 14);
            this.lbl_email_lnk.TabIndex = 15;
            this.lbl_email_lnk.TabStop = true;
            this.lbl_email_lnk.TextSmoothingMode = Infragistics.Win.FormattedLinkLabel.TextSmoothingMode.AntiAlias;
            this.lbl_email_lnk.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.URL;
            this.lbl_email_lnk.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.Never;
            this.lbl_email_lnk.Value = "info@dealer.example";
            // 
            // lbl_website_lnk
            // 
            this.lbl_website_lnk.Location = new System.Drawing.Point(188, 228);
            this.lbl_website_lnk.Name = "lbl_website_lnk";
            this.lbl_website_lnk.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.lbl_website_lnk.Size = new System.Drawing.Size(171, 14);
            this.lbl_website_lnk.TabIndex = 14;
            this.lbl_website_lnk.TabStop = true;
            this.lbl_website_lnk.TextSmoothingMode = Infragistics.Win.FormattedLinkLabel.TextSmoothingMode.AntiAlias;
            this.lbl_website_lnk.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.URL;
            this.lbl_website_lnk.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.Never;
            this.lbl_website_lnk.Value = "http://www.dealer.example";
            // 
            // lbl_phone
            // 
            this.lbl_phone.Location = new System.Drawing.Point(6, 260);
            this.lbl_phone.Name = "lbl_phone";
            this.lbl_phone.Size = new System.Drawing.Size(171, 14);
            this.lbl_phone.TabIndex = 11;
            this.lbl_phone.Text = "ultraLabel1";
            // 
            // lbl_zip_city
            // 
            this.lbl_zip_city.Location = new System.Drawing.Point(6, 244);
            this.lbl_zip_city.Name = "lbl_zip_city";
            this.lbl_zip_city.Size = new System.Drawing.Size(171, 14);
            this.lbl_zip_city.TabIndex = 10;
            this.lbl_zip_city.Text = "ultraLabel1";
            // 
            // lbl_adr
            // 
            this.lbl_adr.Location = new System.Drawing.Point(6, 228);
            this.lbl_adr.Name = "lbl_adr";
            this.lbl_adr.Size = new System.Drawing.Size(171, 14);
            this.lbl_adr.TabIndex = 9;
            this.lbl_adr.Text = "ultraLabel1";
            // 
            // lbl_name
            // 
            appearance1.FontData.BoldAsString = "True";
            this.lbl_name.Appearance = appearance1;
            this.lbl_name.Location = new System.Drawing.Point(6, 212);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(171, 14);
            this.lbl_name.TabIndex = 8;
            this.lbl_name.Text = "ultraLabel1";
            // 
            // upb_Logo
            // 
            this.upb_Logo.BackColor = System.Drawing.Color.White;
            this.upb_Logo.BorderShadowColor = System.Drawing.Color.Empty;
            this.upb_Logo.Location = new System.Drawing.Point(6, 6);
            this.upb_Logo.Name = "upb_Logo";
            this.upb_Logo.Size = new System.Drawing.Size(353, 170);
            this.upb_Logo.TabIndex = 0;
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
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 288);
            // 
            // _VaelgRegnskab_UltraFormManager_Dock_Area_Right
            // 
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(373, 32);
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.Name = "_VaelgRegnskab_UltraFormManager_Dock_Area_Right";
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 288);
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
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(381, 32);
            // 
            // _VaelgRegnskab_UltraFormManager_Dock_Area_Bottom
            // 
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 320);
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.Name = "_VaelgRegnskab_UltraFormManager_Dock_Area_Bottom";
            this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(381, 8);
            // 
            // btn_check_for_update
            // 
            this.btn_check_for_update.Location = new System.Drawing.Point(188, 182);
            this.btn_check_for_update.Name = "btn_check_for_update";
            this.btn_check_for_update.Size = new System.Drawing.Size(105, 23);
            this.btn_check_for_update.TabIndex = 16;
            this.btn_check_for_update.Text = "chek for update";
            this.btn_check_for_update.Visible = false;
            this.btn_check_for_update.Click += new System.EventHandler(this.btn_check_for_update_Click);
            // 
            // Dealer_detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 328);
            this.Controls.Add(this.VaelgRegnskab_Fill_Panel);
            this.Controls.Add(this._VaelgRegnskab_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._VaelgRegnskab_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._VaelgRegnskab_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._VaelgRegnskab_UltraFormManager_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dealer_detail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LANDARO Forhandler";
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.VaelgRegnskab_Fill_Panel.ClientArea.ResumeLayout(false);
            this.VaelgRegnskab_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel VaelgRegnskab_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _VaelgRegnskab_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _VaelgRegnskab_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _VaelgRegnskab_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _VaelgRegnskab_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox upb_Logo;
        private Infragistics.Win.Misc.UltraLabel lbl_name;
        private Infragistics.Win.Misc.UltraLabel lbl_zip_city;
        private Infragistics.Win.Misc.UltraLabel lbl_adr;
        private Infragistics.Win.Misc.UltraLabel lbl_phone;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lbl_website_lnk;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lbl_email_lnk;
        private Infragistics.Win.Misc.UltraButton btn_check_for_update;
    }
}
