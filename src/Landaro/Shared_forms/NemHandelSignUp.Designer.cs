namespace Landaro.Shared_forms
{
    partial class NemHandelSignUp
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NemHandelSignUp));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.NemHandelSignUp_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.gbLicensStamData = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraFormattedTextEditor3 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.BtnNemHandelRequest = new Infragistics.Win.Misc.UltraButton();
            this.TbxEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxPhoneNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxContact = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxGlnNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxVatNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxCompanyName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LblEmail = new System.Windows.Forms.Label();
            this.LblPhoneNo = new System.Windows.Forms.Label();
            this.LblContact = new System.Windows.Forms.Label();
            this.LblGlnNo = new System.Windows.Forms.Label();
            this.LblVatNo = new System.Windows.Forms.Label();
            this.LblCompanyName = new System.Windows.Forms.Label();
            this.panelTopLicensHolder = new Infragistics.Win.Misc.UltraPanel();
            this.ultraFormattedTextEditor2 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.ultraFormattedTextEditor1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.NemHandelLogo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lbl_website_lnk = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.NemHandelSignUp_Fill_Panel.ClientArea.SuspendLayout();
            this.NemHandelSignUp_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbLicensStamData)).BeginInit();
            this.gbLicensStamData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPhoneNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGlnNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxVatNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCompanyName)).BeginInit();
            this.panelTopLicensHolder.ClientArea.SuspendLayout();
            this.panelTopLicensHolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // NemHandelSignUp_Fill_Panel
            // 
            this.NemHandelSignUp_Fill_Panel.ClientArea.Controls.Add(this.gbLicensStamData);
            this.NemHandelSignUp_Fill_Panel.ClientArea.Controls.Add(this.panelTopLicensHolder);
            this.NemHandelSignUp_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.NemHandelSignUp_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NemHandelSignUp_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.NemHandelSignUp_Fill_Panel.Name = "NemHandelSignUp_Fill_Panel";
            this.NemHandelSignUp_Fill_Panel.Size = new System.Drawing.Size(399, 601);
            this.NemHandelSignUp_Fill_Panel.TabIndex = 0;
            // 
            // gbLicensStamData
            // 
            this.gbLicensStamData.Controls.Add(this.ultraFormattedTextEditor3);
            this.gbLicensStamData.Controls.Add(this.BtnNemHandelRequest);
            this.gbLicensStamData.Controls.Add(this.TbxEmail);
            this.gbLicensStamData.Controls.Add(this.TbxPhoneNo);
            this.gbLicensStamData.Controls.Add(this.TbxContact);
            this.gbLicensStamData.Controls.Add(this.TbxGlnNo);
            this.gbLicensStamData.Controls.Add(this.TbxVatNo);
            this.gbLicensStamData.Controls.Add(this.TbxCompanyName);
            this.gbLicensStamData.Controls.Add(this.LblEmail);
            this.gbLicensStamData.Controls.Add(this.LblPhoneNo);
            this.gbLicensStamData.Controls.Add(this.LblContact);
            this.gbLicensStamData.Controls.Add(this.LblGlnNo);
            this.gbLicensStamData.Controls.Add(this.LblVatNo);
            this.gbLicensStamData.Controls.Add(this.LblCompanyName);
            this.gbLicensStamData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLicensStamData.Location = new System.Drawing.Point(0, 283);
            this.gbLicensStamData.Name = "gbLicensStamData";
            this.gbLicensStamData.Size = new System.Drawing.Size(399, 318);
            this.gbLicensStamData.TabIndex = 558;
            this.gbLicensStamData.Text = "Tilmelding af e-faktura via Nemhandel";
            // 
            // ultraFormattedTextEditor3
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.FontData.SizeInPoints = 9F;
            this.ultraFormattedTextEditor3.Appearance = appearance1;
            this.ultraFormattedTextEditor3.AutoSize = true;
            this.ultraFormattedTextEditor3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraFormattedTextEditor3.Location = new System.Drawing.Point(3, 16);
            this.ultraFormattedTextEditor3.Name = "ultraFormattedTextEditor3";
            this.ultraFormattedTextEditor3.Padding = new System.Drawing.Size(10, 5);
            this.ultraFormattedTextEditor3.Size = new System.Drawing.Size(393, 55);
            this.ultraFormattedTextEditor3.TabIndex = 178;
            this.ultraFormattedTextEditor3.Value = "Udfyld og send  nedstående formular. Derefter vil i blive kontaktet af en af vores medarbejder der vil hjælpe med at i bliver registreret hos NemHandel.";
            // 
            // BtnNemHandelRequest
            // 
            this.BtnNemHandelRequest.Location = new System.Drawing.Point(97, 273);
            this.BtnNemHandelRequest.Name = "BtnNemHandelRequest";
            this.BtnNemHandelRequest.Size = new System.Drawing.Size(283, 30);
            this.BtnNemHandelRequest.TabIndex = 177;
            this.BtnNemHandelRequest.Text = "Send tilmeldning";
            this.BtnNemHandelRequest.Click += new System.EventHandler(this.BtnNemHandelRequest_Click);
            // 
            // TbxEmail
            // 
            this.TbxEmail.Location = new System.Drawing.Point(97, 233);
            this.TbxEmail.MaxLength = 40;
            this.TbxEmail.Name = "TbxEmail";
            this.TbxEmail.ReadOnly = true;
            this.TbxEmail.Size = new System.Drawing.Size(283, 21);
            this.TbxEmail.TabIndex = 60;
            // 
            // TbxPhoneNo
            // 
            this.TbxPhoneNo.Location = new System.Drawing.Point(97, 206);
            this.TbxPhoneNo.MaxLength = 40;
            this.TbxPhoneNo.Name = "TbxPhoneNo";
            this.TbxPhoneNo.ReadOnly = true;
            this.TbxPhoneNo.Size = new System.Drawing.Size(283, 21);
            this.TbxPhoneNo.TabIndex = 50;
            // 
            // TbxContact
            // 
            this.TbxContact.Location = new System.Drawing.Point(97, 179);
            this.TbxContact.MaxLength = 40;
            this.TbxContact.Name = "TbxContact";
            this.TbxContact.ReadOnly = true;
            this.TbxContact.Size = new System.Drawing.Size(283, 21);
            this.TbxContact.TabIndex = 40;
            // 
            // TbxGlnNo
            // 
            this.TbxGlnNo.Location = new System.Drawing.Point(97, 152);
            this.TbxGlnNo.MaxLength = 40;
            this.TbxGlnNo.Name = "TbxGlnNo";
            this.TbxGlnNo.ReadOnly = true;
            this.TbxGlnNo.Size = new System.Drawing.Size(283, 21);
            this.TbxGlnNo.TabIndex = 30;
            // 
            // TbxVatNo
            // 
            this.TbxVatNo.Location = new System.Drawing.Point(97, 125);
            this.TbxVatNo.MaxLength = 40;
            this.TbxVatNo.Name = "TbxVatNo";
            this.TbxVatNo.ReadOnly = true;
            this.TbxVatNo.Size = new System.Drawing.Size(283, 21);
            this.TbxVatNo.TabIndex = 20;
            // 
            // TbxCompanyName
            // 
            this.TbxCompanyName.Location = new System.Drawing.Point(97, 98);
            this.TbxCompanyName.MaxLength = 40;
            this.TbxCompanyName.Name = "TbxCompanyName";
            this.TbxCompanyName.ReadOnly = true;
            this.TbxCompanyName.Size = new System.Drawing.Size(283, 21);
            this.TbxCompanyName.TabIndex = 10;
            // 
            // LblEmail
            // 
            this.LblEmail.AutoSize = true;
            this.LblEmail.Location = new System.Drawing.Point(12, 237);
            this.LblEmail.Name = "LblEmail";
            this.LblEmail.Size = new System.Drawing.Size(32, 13);
            this.LblEmail.TabIndex = 50;
            this.LblEmail.Text = "Email";
            // 
            // LblPhoneNo
            // 
            this.LblPhoneNo.AutoSize = true;
            this.LblPhoneNo.Location = new System.Drawing.Point(12, 210);
            this.LblPhoneNo.Name = "LblPhoneNo";
            this.LblPhoneNo.Size = new System.Drawing.Size(58, 13);
            this.LblPhoneNo.TabIndex = 48;
            this.LblPhoneNo.Text = "Telefon nr.";
            // 
            // LblContact
            // 
            this.LblContact.AutoSize = true;
            this.LblContact.Location = new System.Drawing.Point(12, 183);
            this.LblContact.Name = "LblContact";
            this.LblContact.Size = new System.Drawing.Size(76, 13);
            this.LblContact.TabIndex = 46;
            this.LblContact.Text = "Kontaktperson";
            // 
            // LblGlnNo
            // 
            this.LblGlnNo.AutoSize = true;
            this.LblGlnNo.Location = new System.Drawing.Point(12, 156);
            this.LblGlnNo.Name = "LblGlnNo";
            this.LblGlnNo.Size = new System.Drawing.Size(69, 13);
            this.LblGlnNo.TabIndex = 44;
            this.LblGlnNo.Text = "GLN-nummer";
            // 
            // LblVatNo
            // 
            this.LblVatNo.AutoSize = true;
            this.LblVatNo.Location = new System.Drawing.Point(12, 129);
            this.LblVatNo.Name = "LblVatNo";
            this.LblVatNo.Size = new System.Drawing.Size(69, 13);
            this.LblVatNo.TabIndex = 42;
            this.LblVatNo.Text = "CVR-nummer";
            // 
            // LblCompanyName
            // 
            this.LblCompanyName.AutoSize = true;
            this.LblCompanyName.Location = new System.Drawing.Point(12, 102);
            this.LblCompanyName.Name = "LblCompanyName";
            this.LblCompanyName.Size = new System.Drawing.Size(56, 13);
            this.LblCompanyName.TabIndex = 40;
            this.LblCompanyName.Text = "Firmanavn";
            // 
            // panelTopLicensHolder
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.panelTopLicensHolder.Appearance = appearance2;
            this.panelTopLicensHolder.ClientArea.Controls.Add(this.lbl_website_lnk);
            this.panelTopLicensHolder.ClientArea.Controls.Add(this.ultraFormattedTextEditor2);
            this.panelTopLicensHolder.ClientArea.Controls.Add(this.ultraFormattedTextEditor1);
            this.panelTopLicensHolder.ClientArea.Controls.Add(this.NemHandelLogo);
            this.panelTopLicensHolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopLicensHolder.Location = new System.Drawing.Point(0, 0);
            this.panelTopLicensHolder.Name = "panelTopLicensHolder";
            this.panelTopLicensHolder.Size = new System.Drawing.Size(399, 283);
            this.panelTopLicensHolder.TabIndex = 0;
            // 
            // ultraFormattedTextEditor2
            // 
            appearance3.FontData.SizeInPoints = 9F;
            this.ultraFormattedTextEditor2.Appearance = appearance3;
            this.ultraFormattedTextEditor2.AutoSize = true;
            this.ultraFormattedTextEditor2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraFormattedTextEditor2.Location = new System.Drawing.Point(0, 162);
            this.ultraFormattedTextEditor2.Name = "ultraFormattedTextEditor2";
            this.ultraFormattedTextEditor2.Padding = new System.Drawing.Size(10, 5);
            this.ultraFormattedTextEditor2.Size = new System.Drawing.Size(399, 69);
            this.ultraFormattedTextEditor2.TabIndex = 1;
            this.ultraFormattedTextEditor2.Value = resources.GetString("ultraFormattedTextEditor2.Value");
            // 
            // ultraFormattedTextEditor1
            // 
            appearance4.FontData.SizeInPoints = 9F;
            this.ultraFormattedTextEditor1.Appearance = appearance4;
            this.ultraFormattedTextEditor1.AutoSize = true;
            this.ultraFormattedTextEditor1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraFormattedTextEditor1.Location = new System.Drawing.Point(0, 79);
            this.ultraFormattedTextEditor1.Name = "ultraFormattedTextEditor1";
            this.ultraFormattedTextEditor1.Padding = new System.Drawing.Size(10, 5);
            this.ultraFormattedTextEditor1.Size = new System.Drawing.Size(399, 83);
            this.ultraFormattedTextEditor1.TabIndex = 0;
            this.ultraFormattedTextEditor1.Value = resources.GetString("ultraFormattedTextEditor1.Value");
            this.ultraFormattedTextEditor1.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ultraFormattedTextEditor1_LinkClicked);
            // 
            // NemHandelLogo
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.NemHandelLogo.Appearance = appearance5;
            this.NemHandelLogo.BorderShadowColor = System.Drawing.Color.Empty;
            this.NemHandelLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.NemHandelLogo.Image = resources.GetObject("NemHandelLogo.Image");
            this.NemHandelLogo.Location = new System.Drawing.Point(0, 0);
            this.NemHandelLogo.Name = "NemHandelLogo";
            this.NemHandelLogo.Size = new System.Drawing.Size(399, 79);
            this.NemHandelLogo.TabIndex = 2;
            // 
            // lbl_website_lnk
            // 
            this.lbl_website_lnk.AutoSize = true;
            this.lbl_website_lnk.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_website_lnk.Location = new System.Drawing.Point(0, 231);
            this.lbl_website_lnk.Name = "lbl_website_lnk";
            this.lbl_website_lnk.Padding = new System.Drawing.Size(10, 5);
            this.lbl_website_lnk.Size = new System.Drawing.Size(399, 24);
            this.lbl_website_lnk.TabIndex = 4;
            this.lbl_website_lnk.TabStop = true;
            this.lbl_website_lnk.Value = "Læs mere på NemHandel.dk";
            // 
            // NemHandelSignUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 601);
            this.Controls.Add(this.NemHandelSignUp_Fill_Panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NemHandelSignUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NemHandel";
            this.Load += new System.EventHandler(this.NemHandelSignUp_Load);
            this.Shown += new System.EventHandler(this.NemHandelSignUp_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NemHandelSignUp_KeyDown);
            this.NemHandelSignUp_Fill_Panel.ClientArea.ResumeLayout(false);
            this.NemHandelSignUp_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbLicensStamData)).EndInit();
            this.gbLicensStamData.ResumeLayout(false);
            this.gbLicensStamData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPhoneNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGlnNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxVatNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCompanyName)).EndInit();
            this.panelTopLicensHolder.ClientArea.ResumeLayout(false);
            this.panelTopLicensHolder.ClientArea.PerformLayout();
            this.panelTopLicensHolder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraPanel NemHandelSignUp_Fill_Panel;
        private Infragistics.Win.Misc.UltraGroupBox gbLicensStamData;
        private Infragistics.Win.Misc.UltraPanel panelTopLicensHolder;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ultraFormattedTextEditor1;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ultraFormattedTextEditor2;
        private System.Windows.Forms.Label LblEmail;
        private System.Windows.Forms.Label LblPhoneNo;
        private System.Windows.Forms.Label LblContact;
        private System.Windows.Forms.Label LblGlnNo;
        private System.Windows.Forms.Label LblVatNo;
        private System.Windows.Forms.Label LblCompanyName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxCompanyName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxEmail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxPhoneNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxContact;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxGlnNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxVatNo;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ultraFormattedTextEditor3;
        private Infragistics.Win.Misc.UltraButton BtnNemHandelRequest;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox NemHandelLogo;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lbl_website_lnk;
    }
}
