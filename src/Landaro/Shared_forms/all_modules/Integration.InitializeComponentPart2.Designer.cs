namespace Landaro.Shared_forms.all_modules
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Landaro.Functions;
    using Landaro.Parameters;

    using ToolLib;
    using GlobalFormLib;
    using Landaro.DAL;
    using Landaro.Utilities.Enums;
    using Landaro.Utilities.Enums.all_modules;
    using Landaro.Utilities;
    using Landaro.Parameters.all_modules;
    using Landaro.DAL.all_modules;
    using Newtonsoft.Json.Linq;
    using Newtonsoft.Json;
    using static Landaro.Functions.@public;
    using static Landaro.Utilities.Enums.all_modules.Integration_EdivaExportEnum;

    public partial class Integration : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Integration));
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance219 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance223 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance214 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance215 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance216 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance217 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab0 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.LvDocScanProvider.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.LvDocScanProvider.Location = new System.Drawing.Point(106, 56);
            appearance133.ImageAlpha = Infragistics.Win.Alpha.Transparent;
            this.LvDocScanProvider.MainColumn.ItemAppearance = appearance133;
            this.LvDocScanProvider.Name = "LvDocScanProvider";
            this.LvDocScanProvider.Size = new System.Drawing.Size(134, 98);
            this.LvDocScanProvider.TabIndex = 668;
            this.LvDocScanProvider.Text = "Udbyder";
            this.LvDocScanProvider.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.LvDocScanProvider.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.LvDocScanProvider.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.LvDocScanProvider.ViewSettingsList.MultiColumn = false;
            this.LvDocScanProvider.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.LvDocScanProvider_ItemCheckStateChanged);
            this.LvDocScanProvider.Click += new System.EventHandler(this.LvDocScanProvider_Click);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.GbPaperflowLogin);
            this.ultraTabPageControl6.Controls.Add(this.GbPaperflowWo);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1157, 775);
            // 
            // GbPaperflowLogin
            // 
            this.GbPaperflowLogin.Controls.Add(this.label54);
            this.GbPaperflowLogin.Controls.Add(this.TbxPaperflowAuthId);
            this.GbPaperflowLogin.Controls.Add(this.label56);
            this.GbPaperflowLogin.Controls.Add(this.BtnPaperflowNewpassword);
            this.GbPaperflowLogin.Controls.Add(this.lbl_password);
            this.GbPaperflowLogin.Controls.Add(this.CbPaperflowOrganization);
            this.GbPaperflowLogin.Controls.Add(this.BtnPaperflowGetAuthId);
            this.GbPaperflowLogin.Controls.Add(this.TbxPaperflowEmail);
            this.GbPaperflowLogin.Controls.Add(this.lbl_email);
            this.GbPaperflowLogin.Controls.Add(this.TbxPaperflowPassword);
            this.GbPaperflowLogin.Location = new System.Drawing.Point(3, 3);
            this.GbPaperflowLogin.Name = "GbPaperflowLogin";
            this.GbPaperflowLogin.Size = new System.Drawing.Size(420, 196);
            this.GbPaperflowLogin.TabIndex = 575;
            this.GbPaperflowLogin.Text = "Login";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(6, 29);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(66, 13);
            this.label54.TabIndex = 666;
            this.label54.Text = "Organisation";
            // 
            // TbxPaperflowAuthId
            // 
            appearance134.BackColor = System.Drawing.Color.White;
            appearance134.BackColor2 = System.Drawing.Color.White;
            appearance134.ForeColor = System.Drawing.Color.Black;
            appearance134.ForeColorDisabled = System.Drawing.Color.Black;
            appearance134.TextHAlignAsString = "Left";
            this.TbxPaperflowAuthId.Appearance = appearance134;
            this.TbxPaperflowAuthId.BackColor = System.Drawing.Color.White;
            this.TbxPaperflowAuthId.Location = new System.Drawing.Point(95, 106);
            this.TbxPaperflowAuthId.Name = "TbxPaperflowAuthId";
            this.TbxPaperflowAuthId.ReadOnly = true;
            this.TbxPaperflowAuthId.Size = new System.Drawing.Size(250, 21);
            this.TbxPaperflowAuthId.TabIndex = 30;
            this.TbxPaperflowAuthId.ValueChanged += new System.EventHandler(this.tbx_doc_scan_auth_id_ValueChanged);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(6, 110);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(40, 13);
            this.label56.TabIndex = 117;
            this.label56.Text = "Auth-id";
            // 
            // BtnPaperflowNewpassword
            // 
            this.BtnPaperflowNewpassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnPaperflowNewpassword.Enabled = false;
            this.BtnPaperflowNewpassword.Location = new System.Drawing.Point(211, 140);
            this.BtnPaperflowNewpassword.Name = "BtnPaperflowNewpassword";
            this.BtnPaperflowNewpassword.Padding = new System.Drawing.Size(3, 0);
            this.BtnPaperflowNewpassword.ShowOutline = false;
            this.BtnPaperflowNewpassword.Size = new System.Drawing.Size(109, 40);
            this.BtnPaperflowNewpassword.TabIndex = 667;
            this.BtnPaperflowNewpassword.Text = "Ændre Password";
            this.BtnPaperflowNewpassword.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnPaperflowNewpassword.Visible = false;
            this.BtnPaperflowNewpassword.Click += new System.EventHandler(this.BtnNewpassword_Click);
            // 
            // lbl_password
            // 
            this.lbl_password.Location = new System.Drawing.Point(6, 83);
            this.lbl_password.Name = "lbl_password";
            this.lbl_password.Size = new System.Drawing.Size(69, 23);
            this.lbl_password.TabIndex = 648;
            this.lbl_password.Text = "Password";
            // 
            // CbPaperflowOrganization
            // 
            appearance99.BackColor = System.Drawing.Color.White;
            appearance99.BackColor2 = System.Drawing.Color.White;
            this.CbPaperflowOrganization.Appearance = appearance99;
            this.CbPaperflowOrganization.BackColor = System.Drawing.Color.White;
            this.CbPaperflowOrganization.Location = new System.Drawing.Point(95, 25);
            this.CbPaperflowOrganization.Name = "CbPaperflowOrganization";
            this.CbPaperflowOrganization.ReadOnly = true;
            this.CbPaperflowOrganization.Size = new System.Drawing.Size(134, 21);
            this.CbPaperflowOrganization.TabIndex = 40;
            // 
            // BtnPaperflowGetAuthId
            // 
            this.BtnPaperflowGetAuthId.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnPaperflowGetAuthId.Enabled = false;
            this.BtnPaperflowGetAuthId.Location = new System.Drawing.Point(94, 140);
            this.BtnPaperflowGetAuthId.Name = "BtnPaperflowGetAuthId";
            this.BtnPaperflowGetAuthId.Padding = new System.Drawing.Size(3, 0);
            this.BtnPaperflowGetAuthId.ShowOutline = false;
            this.BtnPaperflowGetAuthId.Size = new System.Drawing.Size(109, 40);
            this.BtnPaperflowGetAuthId.TabIndex = 635;
            this.BtnPaperflowGetAuthId.Text = "Hent Auth-id";
            this.BtnPaperflowGetAuthId.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnPaperflowGetAuthId.Click += new System.EventHandler(this.BtnGetAuthId_Click);
            // 
            // TbxPaperflowEmail
            // 
            appearance100.BackColor = System.Drawing.Color.White;
            this.TbxPaperflowEmail.Appearance = appearance100;
            this.TbxPaperflowEmail.BackColor = System.Drawing.Color.White;
            this.TbxPaperflowEmail.Location = new System.Drawing.Point(95, 52);
            this.TbxPaperflowEmail.Name = "TbxPaperflowEmail";
            this.TbxPaperflowEmail.ReadOnly = true;
            this.TbxPaperflowEmail.Size = new System.Drawing.Size(134, 21);
            this.TbxPaperflowEmail.TabIndex = 60;
            // 
            // lbl_email
            // 
            this.lbl_email.Location = new System.Drawing.Point(6, 56);
            this.lbl_email.Name = "lbl_email";
            this.lbl_email.Size = new System.Drawing.Size(69, 23);
            this.lbl_email.TabIndex = 647;
            this.lbl_email.Text = "Email";
            // 
            // TbxPaperflowPassword
            // 
            this.TbxPaperflowPassword.Location = new System.Drawing.Point(95, 79);
            this.TbxPaperflowPassword.Name = "TbxPaperflowPassword";
            this.TbxPaperflowPassword.PasswordChar = '*';
            this.TbxPaperflowPassword.Size = new System.Drawing.Size(134, 21);
            this.TbxPaperflowPassword.TabIndex = 70;
            // 
            // GbPaperflowWo
            // 
            this.GbPaperflowWo.Controls.Add(this.ultraLabel7);
            this.GbPaperflowWo.Controls.Add(this.ultraLabel5);
            this.GbPaperflowWo.Controls.Add(this.ultraLabel8);
            this.GbPaperflowWo.Controls.Add(this.TbxPaperflowOrdrerefStartChar);
            this.GbPaperflowWo.Controls.Add(this.ultraLabel9);
            this.GbPaperflowWo.Controls.Add(this.TbxPaperflowOrdrerefSplitChar);
            this.GbPaperflowWo.Location = new System.Drawing.Point(4, 205);
            this.GbPaperflowWo.Name = "GbPaperflowWo";
            this.GbPaperflowWo.Size = new System.Drawing.Size(420, 101);
            this.GbPaperflowWo.TabIndex = 574;
            this.GbPaperflowWo.Text = "Import (Faktura Ordrereferance => Arbejdsordre)";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(14, 19);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(349, 14);
            this.ultraLabel7.TabIndex = 27;
            this.ultraLabel7.Text = "Start og Split tegn bruges til at finde Arbejdsordrenr. på en købsordre";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(14, 35);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(230, 14);
            this.ultraLabel5.TabIndex = 28;
            this.ultraLabel5.Text = "BEMÆRK alle linjer påføres denne referance";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(9, 66);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel8.TabIndex = 25;
            this.ultraLabel8.Text = "Start tegn";
            // 
            // TbxPaperflowOrdrerefStartChar
            // 
            appearance104.BackColor = System.Drawing.Color.White;
            appearance104.BackColor2 = System.Drawing.Color.White;
            this.TbxPaperflowOrdrerefStartChar.Appearance = appearance104;
            this.TbxPaperflowOrdrerefStartChar.BackColor = System.Drawing.Color.White;
            this.TbxPaperflowOrdrerefStartChar.Location = new System.Drawing.Point(68, 62);
            this.TbxPaperflowOrdrerefStartChar.MaxLength = 1;
            this.TbxPaperflowOrdrerefStartChar.Name = "TbxPaperflowOrdrerefStartChar";
            this.TbxPaperflowOrdrerefStartChar.ReadOnly = true;
            this.TbxPaperflowOrdrerefStartChar.Size = new System.Drawing.Size(36, 21);
            this.TbxPaperflowOrdrerefStartChar.TabIndex = 10;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(134, 66);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel9.TabIndex = 23;
            this.ultraLabel9.Text = "Split tegn";
            // 
            // TbxPaperflowOrdrerefSplitChar
            // 
            appearance170.BackColor = System.Drawing.Color.White;
            appearance170.BackColor2 = System.Drawing.Color.White;
            this.TbxPaperflowOrdrerefSplitChar.Appearance = appearance170;
            this.TbxPaperflowOrdrerefSplitChar.BackColor = System.Drawing.Color.White;
            this.TbxPaperflowOrdrerefSplitChar.Location = new System.Drawing.Point(193, 62);
            this.TbxPaperflowOrdrerefSplitChar.MaxLength = 1;
            this.TbxPaperflowOrdrerefSplitChar.Name = "TbxPaperflowOrdrerefSplitChar";
            this.TbxPaperflowOrdrerefSplitChar.ReadOnly = true;
            this.TbxPaperflowOrdrerefSplitChar.Size = new System.Drawing.Size(36, 21);
            this.TbxPaperflowOrdrerefSplitChar.TabIndex = 20;
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.GbEdivaImport);
            this.ultraTabPageControl7.Controls.Add(this.GbEdivaExport);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(1157, 775);
            // 
            // GbEdivaImport
            // 
            this.GbEdivaImport.Controls.Add(this.ultraLabel4);
            this.GbEdivaImport.Controls.Add(this.TbxEdivaAfterLoadedFolder);
            this.GbEdivaImport.Controls.Add(this.BtnEdivaAfterLoadedFolder);
            this.GbEdivaImport.Controls.Add(this.ultraLabel3);
            this.GbEdivaImport.Controls.Add(this.TbxEdivaDocumentFolder);
            this.GbEdivaImport.Controls.Add(this.BtnEdivaDocumentFolder);
            this.GbEdivaImport.Controls.Add(this.lbl_path);
            this.GbEdivaImport.Controls.Add(this.TbxEdivaImportFolder);
            this.GbEdivaImport.Controls.Add(this.BtnEdivaImportFolder);
            this.GbEdivaImport.Location = new System.Drawing.Point(3, 3);
            this.GbEdivaImport.Name = "GbEdivaImport";
            this.GbEdivaImport.Size = new System.Drawing.Size(420, 115);
            this.GbEdivaImport.TabIndex = 572;
            this.GbEdivaImport.Text = "Ediva import";
            // 
            // ultraLabel4
            // 
            appearance223.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance223;
            this.ultraLabel4.Location = new System.Drawing.Point(14, 81);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(90, 21);
            this.ultraLabel4.TabIndex = 29;
            this.ultraLabel4.Text = "Efter indlæst";
            // 
            // TbxEdivaAfterLoadedFolder
            // 
            this.TbxEdivaAfterLoadedFolder.Location = new System.Drawing.Point(110, 81);
            this.TbxEdivaAfterLoadedFolder.Name = "TbxEdivaAfterLoadedFolder";
            this.TbxEdivaAfterLoadedFolder.ReadOnly = true;
            this.TbxEdivaAfterLoadedFolder.Size = new System.Drawing.Size(218, 21);
            this.TbxEdivaAfterLoadedFolder.TabIndex = 30;
            // 
            // BtnEdivaAfterLoadedFolder
            // 
            this.BtnEdivaAfterLoadedFolder.Enabled = false;
            this.BtnEdivaAfterLoadedFolder.Image = ((System.Drawing.Image)(resources.GetObject("BtnEdivaAfterLoadedFolder.Image")));
            this.BtnEdivaAfterLoadedFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnEdivaAfterLoadedFolder.Location = new System.Drawing.Point(334, 79);
            this.BtnEdivaAfterLoadedFolder.Name = "BtnEdivaAfterLoadedFolder";
            this.BtnEdivaAfterLoadedFolder.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.BtnEdivaAfterLoadedFolder.Size = new System.Drawing.Size(75, 25);
            this.BtnEdivaAfterLoadedFolder.TabIndex = 31;
            this.BtnEdivaAfterLoadedFolder.Text = "Browse";
            this.BtnEdivaAfterLoadedFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnEdivaAfterLoadedFolder.UseVisualStyleBackColor = true;
            this.BtnEdivaAfterLoadedFolder.Click += new System.EventHandler(this.btn_doc_scan_after_loaded_folder_Click);
            // 
            // ultraLabel3
            // 
            appearance214.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance214;
            this.ultraLabel3.Location = new System.Drawing.Point(14, 54);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(90, 21);
            this.ultraLabel3.TabIndex = 26;
            this.ultraLabel3.Text = "Dokumenter";
            // 
            // TbxEdivaDocumentFolder
            // 
            this.TbxEdivaDocumentFolder.Location = new System.Drawing.Point(110, 54);
            this.TbxEdivaDocumentFolder.Name = "TbxEdivaDocumentFolder";
            this.TbxEdivaDocumentFolder.ReadOnly = true;
            this.TbxEdivaDocumentFolder.Size = new System.Drawing.Size(218, 21);
            this.TbxEdivaDocumentFolder.TabIndex = 27;
            // 
            // BtnEdivaDocumentFolder
            // 
            this.BtnEdivaDocumentFolder.Enabled = false;
            this.BtnEdivaDocumentFolder.Image = ((System.Drawing.Image)(resources.GetObject("BtnEdivaDocumentFolder.Image")));
            this.BtnEdivaDocumentFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnEdivaDocumentFolder.Location = new System.Drawing.Point(334, 52);
            this.BtnEdivaDocumentFolder.Name = "BtnEdivaDocumentFolder";
            this.BtnEdivaDocumentFolder.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.BtnEdivaDocumentFolder.Size = new System.Drawing.Size(75, 25);
            this.BtnEdivaDocumentFolder.TabIndex = 28;
            this.BtnEdivaDocumentFolder.Text = "Browse";
            this.BtnEdivaDocumentFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnEdivaDocumentFolder.UseVisualStyleBackColor = true;
            this.BtnEdivaDocumentFolder.Click += new System.EventHandler(this.btn_doc_scan_document_folder_Click);
            // 
            // lbl_path
            // 
            appearance219.TextVAlignAsString = "Middle";
            this.lbl_path.Appearance = appearance219;
            this.lbl_path.Location = new System.Drawing.Point(14, 27);
            this.lbl_path.Name = "lbl_path";
            this.lbl_path.Size = new System.Drawing.Size(90, 21);
            this.lbl_path.TabIndex = 23;
            this.lbl_path.Text = "Filer fra Ediva";
            // 
            // TbxEdivaImportFolder
            // 
            this.TbxEdivaImportFolder.Location = new System.Drawing.Point(110, 27);
            this.TbxEdivaImportFolder.Name = "TbxEdivaImportFolder";
            this.TbxEdivaImportFolder.ReadOnly = true;
            this.TbxEdivaImportFolder.Size = new System.Drawing.Size(218, 21);
            this.TbxEdivaImportFolder.TabIndex = 24;
            // 
            // BtnEdivaImportFolder
            // 
            this.BtnEdivaImportFolder.Enabled = false;
            this.BtnEdivaImportFolder.Image = ((System.Drawing.Image)(resources.GetObject("BtnEdivaImportFolder.Image")));
            this.BtnEdivaImportFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnEdivaImportFolder.Location = new System.Drawing.Point(334, 25);
            this.BtnEdivaImportFolder.Name = "BtnEdivaImportFolder";
            this.BtnEdivaImportFolder.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.BtnEdivaImportFolder.Size = new System.Drawing.Size(75, 25);
            this.BtnEdivaImportFolder.TabIndex = 25;
            this.BtnEdivaImportFolder.Text = "Browse";
            this.BtnEdivaImportFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnEdivaImportFolder.UseVisualStyleBackColor = true;
            this.BtnEdivaImportFolder.Click += new System.EventHandler(this.btn_doc_scan_import_folder_Click);
            // 
            // GbEdivaExport
            // 
            this.GbEdivaExport.Controls.Add(this.CbEdivaExportCurrency);
            this.GbEdivaExport.Controls.Add(this.CbEdivaExportVAT);
            this.GbEdivaExport.Controls.Add(this.CbEdivaExportAccounts);
            this.GbEdivaExport.Controls.Add(this.BtnEdivaExport);
            this.GbEdivaExport.Controls.Add(this.CbEdivaExportCreditor);
            this.GbEdivaExport.Controls.Add(this.BtnEdivaExportFolder);
            this.GbEdivaExport.Controls.Add(this.TbxEdivaExportFolder);
            this.GbEdivaExport.Controls.Add(this.ultraLabel2);
            this.GbEdivaExport.Location = new System.Drawing.Point(3, 124);
            this.GbEdivaExport.Name = "GbEdivaExport";
            this.GbEdivaExport.Size = new System.Drawing.Size(420, 105);
            this.GbEdivaExport.TabIndex = 573;
            this.GbEdivaExport.Text = "Ediva eksport";
            // 
            // CbEdivaExportCurrency
            // 
            this.CbEdivaExportCurrency.Enabled = false;
            this.CbEdivaExportCurrency.Location = new System.Drawing.Point(165, 72);
            this.CbEdivaExportCurrency.Name = "CbEdivaExportCurrency";
            this.CbEdivaExportCurrency.Size = new System.Drawing.Size(120, 20);
            this.CbEdivaExportCurrency.TabIndex = 30;
            this.CbEdivaExportCurrency.Text = "Valuta";
            this.CbEdivaExportCurrency.Visible = false;
            // 
            // CbEdivaExportVAT
            // 
            this.CbEdivaExportVAT.Enabled = false;
            this.CbEdivaExportVAT.Location = new System.Drawing.Point(14, 72);
            this.CbEdivaExportVAT.Name = "CbEdivaExportVAT";
            this.CbEdivaExportVAT.Size = new System.Drawing.Size(120, 20);
            this.CbEdivaExportVAT.TabIndex = 29;
            this.CbEdivaExportVAT.Text = "Momskoder";
            this.CbEdivaExportVAT.Visible = false;
            // 
            // CbEdivaExportAccounts
            // 
            this.CbEdivaExportAccounts.Enabled = false;
            this.CbEdivaExportAccounts.Location = new System.Drawing.Point(165, 54);
            this.CbEdivaExportAccounts.Name = "CbEdivaExportAccounts";
            this.CbEdivaExportAccounts.Size = new System.Drawing.Size(120, 20);
            this.CbEdivaExportAccounts.TabIndex = 28;
            this.CbEdivaExportAccounts.Text = "Finans konti";
            // 
            // BtnEdivaExport
            // 
            this.BtnEdivaExport.Enabled = false;
            this.BtnEdivaExport.Location = new System.Drawing.Point(322, 69);
            this.BtnEdivaExport.Name = "BtnEdivaExport";
            this.BtnEdivaExport.Size = new System.Drawing.Size(87, 23);
            this.BtnEdivaExport.TabIndex = 27;
            this.BtnEdivaExport.Text = "Eksport data";
            this.BtnEdivaExport.Click += new System.EventHandler(this.Btn_EdivaExport_Click);
            // 
            // CbEdivaExportCreditor
            // 
            this.CbEdivaExportCreditor.Enabled = false;
            this.CbEdivaExportCreditor.Location = new System.Drawing.Point(14, 54);
            this.CbEdivaExportCreditor.Name = "CbEdivaExportCreditor";
            this.CbEdivaExportCreditor.Size = new System.Drawing.Size(120, 20);
            this.CbEdivaExportCreditor.TabIndex = 26;
            this.CbEdivaExportCreditor.Text = "Kreditor";
            // 
            // BtnEdivaExportFolder
            // 
            this.BtnEdivaExportFolder.Enabled = false;
            this.BtnEdivaExportFolder.Image = ((System.Drawing.Image)(resources.GetObject("BtnEdivaExportFolder.Image")));
            this.BtnEdivaExportFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnEdivaExportFolder.Location = new System.Drawing.Point(334, 25);
            this.BtnEdivaExportFolder.Name = "BtnEdivaExportFolder";
            this.BtnEdivaExportFolder.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.BtnEdivaExportFolder.Size = new System.Drawing.Size(75, 25);
            this.BtnEdivaExportFolder.TabIndex = 25;
            this.BtnEdivaExportFolder.Text = "Browse";
            this.BtnEdivaExportFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnEdivaExportFolder.UseVisualStyleBackColor = true;
            this.BtnEdivaExportFolder.Click += new System.EventHandler(this.btn_doc_scan_export_folder_Click);
            // 
            // TbxEdivaExportFolder
            // 
            this.TbxEdivaExportFolder.Location = new System.Drawing.Point(110, 27);
            this.TbxEdivaExportFolder.Name = "TbxEdivaExportFolder";
            this.TbxEdivaExportFolder.ReadOnly = true;
            this.TbxEdivaExportFolder.Size = new System.Drawing.Size(218, 21);
            this.TbxEdivaExportFolder.TabIndex = 24;
            // 
            // ultraLabel2
            // 
            appearance215.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance215;
            this.ultraLabel2.Location = new System.Drawing.Point(14, 27);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(90, 21);
            this.ultraLabel2.TabIndex = 23;
            this.ultraLabel2.Text = "Filer til Ediva";
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.GbIDSolutionStatusCodes);
            this.ultraTabPageControl10.Controls.Add(this.GbIdSolutionWoNo);
            this.ultraTabPageControl10.Controls.Add(this.GbIdSolutionImport);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(1157, 775);
            // 
            // GbIDSolutionStatusCodes
            // 
            this.GbIDSolutionStatusCodes.Controls.Add(this.ultraLabel20);
            this.GbIDSolutionStatusCodes.Controls.Add(this.TbxIDSolutionStatusGetPurchaseOrder);
            this.GbIDSolutionStatusCodes.Controls.Add(this.ultraLabel21);
            this.GbIDSolutionStatusCodes.Controls.Add(this.TbxIDSolutionStatusAfterGetPurchaseOrder);
            this.GbIDSolutionStatusCodes.Location = new System.Drawing.Point(4, 323);
            this.GbIDSolutionStatusCodes.Name = "GbIDSolutionStatusCodes";
            this.GbIDSolutionStatusCodes.Size = new System.Drawing.Size(380, 101);
            this.GbIDSolutionStatusCodes.TabIndex = 578;
            this.GbIDSolutionStatusCodes.Text = "Status koder";
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.AutoSize = true;
            this.ultraLabel20.Location = new System.Drawing.Point(9, 31);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(192, 14);
            this.ultraLabel20.TabIndex = 25;
            this.ultraLabel20.Text = "Statuskode til at henter købsordre på.";
            // 
            // TbxIDSolutionStatusGetPurchaseOrder
            // 
            appearance216.BackColor = System.Drawing.Color.White;
            appearance216.BackColor2 = System.Drawing.Color.White;
            this.TbxIDSolutionStatusGetPurchaseOrder.Appearance = appearance216;
            this.TbxIDSolutionStatusGetPurchaseOrder.BackColor = System.Drawing.Color.White;
            this.TbxIDSolutionStatusGetPurchaseOrder.Location = new System.Drawing.Point(277, 27);
            this.TbxIDSolutionStatusGetPurchaseOrder.MaxLength = 1;
            this.TbxIDSolutionStatusGetPurchaseOrder.Name = "TbxIDSolutionStatusGetPurchaseOrder";
            this.TbxIDSolutionStatusGetPurchaseOrder.ReadOnly = true;
            this.TbxIDSolutionStatusGetPurchaseOrder.Size = new System.Drawing.Size(67, 21);
            this.TbxIDSolutionStatusGetPurchaseOrder.TabIndex = 10;
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.AutoSize = true;
            this.ultraLabel21.Location = new System.Drawing.Point(9, 58);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(258, 14);
            this.ultraLabel21.TabIndex = 23;
            this.ultraLabel21.Text = "Statuskode der bliver sat efter købsordre er hentet.";
            // 
            // TbxIDSolutionStatusAfterGetPurchaseOrder
            // 
            appearance217.BackColor = System.Drawing.Color.White;
            appearance217.BackColor2 = System.Drawing.Color.White;
            this.TbxIDSolutionStatusAfterGetPurchaseOrder.Appearance = appearance217;
            this.TbxIDSolutionStatusAfterGetPurchaseOrder.BackColor = System.Drawing.Color.White;
            this.TbxIDSolutionStatusAfterGetPurchaseOrder.Location = new System.Drawing.Point(277, 54);
            this.TbxIDSolutionStatusAfterGetPurchaseOrder.MaxLength = 1;
            this.TbxIDSolutionStatusAfterGetPurchaseOrder.Name = "TbxIDSolutionStatusAfterGetPurchaseOrder";
            this.TbxIDSolutionStatusAfterGetPurchaseOrder.ReadOnly = true;
            this.TbxIDSolutionStatusAfterGetPurchaseOrder.Size = new System.Drawing.Size(67, 21);
            this.TbxIDSolutionStatusAfterGetPurchaseOrder.TabIndex = 20;
            // 
            // GbIdSolutionWoNo
            // 
            this.GbIdSolutionWoNo.Controls.Add(this.ultraLabel13);
            this.GbIdSolutionWoNo.Controls.Add(this.ultraLabel14);
            this.GbIdSolutionWoNo.Controls.Add(this.ultraLabel15);
            this.GbIdSolutionWoNo.Controls.Add(this.TbxIDSolutionOrdrerefStartChar);
            this.GbIdSolutionWoNo.Controls.Add(this.ultraLabel16);
            this.GbIdSolutionWoNo.Controls.Add(this.TbxIDSolutionOrdrerefSplitChar);
            this.GbIdSolutionWoNo.Location = new System.Drawing.Point(4, 216);
            this.GbIdSolutionWoNo.Name = "GbIdSolutionWoNo";
            this.GbIdSolutionWoNo.Size = new System.Drawing.Size(380, 101);
            this.GbIdSolutionWoNo.TabIndex = 577;
            this.GbIdSolutionWoNo.Text = "Import (Faktura Ordrereferance => Arbejdsordre)";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(14, 19);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(349, 14);
            this.ultraLabel13.TabIndex = 27;
            this.ultraLabel13.Text = "Start og Split tegn bruges til at finde Arbejdsordrenr. på en købsordre";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(14, 35);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(230, 14);
            this.ultraLabel14.TabIndex = 28;
            this.ultraLabel14.Text = "BEMÆRK alle linjer påføres denne referance";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.Location = new System.Drawing.Point(9, 66);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel15.TabIndex = 25;
            this.ultraLabel15.Text = "Start tegn";
            // 
            // TbxIDSolutionOrdrerefStartChar
            // 
            appearance135.BackColor = System.Drawing.Color.White;
            appearance135.BackColor2 = System.Drawing.Color.White;
            this.TbxIDSolutionOrdrerefStartChar.Appearance = appearance135;
            this.TbxIDSolutionOrdrerefStartChar.BackColor = System.Drawing.Color.White;
            this.TbxIDSolutionOrdrerefStartChar.Location = new System.Drawing.Point(68, 62);
            this.TbxIDSolutionOrdrerefStartChar.MaxLength = 1;
            this.TbxIDSolutionOrdrerefStartChar.Name = "TbxIDSolutionOrdrerefStartChar";
            this.TbxIDSolutionOrdrerefStartChar.ReadOnly = true;
            this.TbxIDSolutionOrdrerefStartChar.Size = new System.Drawing.Size(36, 21);
            this.TbxIDSolutionOrdrerefStartChar.TabIndex = 10;
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.AutoSize = true;
            this.ultraLabel16.Location = new System.Drawing.Point(134, 66);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel16.TabIndex = 23;
            this.ultraLabel16.Text = "Split tegn";
            // 
            // TbxIDSolutionOrdrerefSplitChar
            // 
            appearance136.BackColor = System.Drawing.Color.White;
            appearance136.BackColor2 = System.Drawing.Color.White;
            this.TbxIDSolutionOrdrerefSplitChar.Appearance = appearance136;
            this.TbxIDSolutionOrdrerefSplitChar.BackColor = System.Drawing.Color.White;
            this.TbxIDSolutionOrdrerefSplitChar.Location = new System.Drawing.Point(193, 62);
            this.TbxIDSolutionOrdrerefSplitChar.MaxLength = 1;
            this.TbxIDSolutionOrdrerefSplitChar.Name = "TbxIDSolutionOrdrerefSplitChar";
            this.TbxIDSolutionOrdrerefSplitChar.ReadOnly = true;
            this.TbxIDSolutionOrdrerefSplitChar.Size = new System.Drawing.Size(36, 21);
            this.TbxIDSolutionOrdrerefSplitChar.TabIndex = 20;
            // 
            // GbIdSolutionImport
            // 
            this.GbIdSolutionImport.Controls.Add(this.CbxIdSolutionLineDescription);
            this.GbIdSolutionImport.Controls.Add(this.CbxIdSolutionSendPdf);
            this.GbIdSolutionImport.Controls.Add(this.CbxIdSolutionReceiveInvoice);
            this.GbIdSolutionImport.Controls.Add(this.CbxIdSolutionSendInvoice);
            this.GbIdSolutionImport.Controls.Add(this.TbxIdSolutionApiKey);
            this.GbIdSolutionImport.Controls.Add(this.ultraLabel10);
            this.GbIdSolutionImport.Controls.Add(this.TbxIdSolutionCvr);
            this.GbIdSolutionImport.Controls.Add(this.LblIdSolutionCvr);
            this.GbIdSolutionImport.Controls.Add(this.TbxIdSolutionGLN);
            this.GbIdSolutionImport.Controls.Add(this.LblIdSolutionGLN);
            this.GbIdSolutionImport.Location = new System.Drawing.Point(4, 3);
            this.GbIdSolutionImport.Name = "GbIdSolutionImport";
            this.GbIdSolutionImport.Size = new System.Drawing.Size(380, 207);
            this.GbIdSolutionImport.TabIndex = 576;
            this.GbIdSolutionImport.Text = "Login";
            // 
            // CbxIdSolutionLineDescription
            // 
            this.CbxIdSolutionLineDescription.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxIdSolutionLineDescription.Enabled = false;
            this.CbxIdSolutionLineDescription.Location = new System.Drawing.Point(6, 128);
            this.CbxIdSolutionLineDescription.Name = "CbxIdSolutionLineDescription";
            this.CbxIdSolutionLineDescription.Size = new System.Drawing.Size(280, 20);
            this.CbxIdSolutionLineDescription.TabIndex = 655;
            this.CbxIdSolutionLineDescription.Text = "Linje beskrivelsen hentes fra importeret dokument";
            // 
            // CbxIdSolutionSendPdf
            // 
            this.CbxIdSolutionSendPdf.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxIdSolutionSendPdf.Enabled = false;
            this.CbxIdSolutionSendPdf.Location = new System.Drawing.Point(20, 80);
            this.CbxIdSolutionSendPdf.Name = "CbxIdSolutionSendPdf";
            this.CbxIdSolutionSendPdf.Size = new System.Drawing.Size(266, 20);
            this.CbxIdSolutionSendPdf.TabIndex = 654;
            this.CbxIdSolutionSendPdf.Text = "Medsend PDF faktura i oiofilen";
            // 
            // CbxIdSolutionReceiveInvoice
            // 
            this.CbxIdSolutionReceiveInvoice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxIdSolutionReceiveInvoice.Enabled = false;
            this.CbxIdSolutionReceiveInvoice.Location = new System.Drawing.Point(6, 102);
            this.CbxIdSolutionReceiveInvoice.Name = "CbxIdSolutionReceiveInvoice";
            this.CbxIdSolutionReceiveInvoice.Size = new System.Drawing.Size(280, 20);
            this.CbxIdSolutionReceiveInvoice.TabIndex = 653;
            this.CbxIdSolutionReceiveInvoice.Text = "Aktivere modtag e-faktura via IDSolution";
            // 
            // CbxIdSolutionSendInvoice
            // 
            this.CbxIdSolutionSendInvoice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxIdSolutionSendInvoice.Enabled = false;
            this.CbxIdSolutionSendInvoice.Location = new System.Drawing.Point(6, 59);
            this.CbxIdSolutionSendInvoice.Name = "CbxIdSolutionSendInvoice";
            this.CbxIdSolutionSendInvoice.Size = new System.Drawing.Size(280, 20);
            this.CbxIdSolutionSendInvoice.TabIndex = 652;
            this.CbxIdSolutionSendInvoice.Text = "Aktivere send e-faktura via IDSolution";
            // 
            // TbxIdSolutionApiKey
            // 
            appearance105.BackColor = System.Drawing.Color.White;
            this.TbxIdSolutionApiKey.Appearance = appearance105;
            this.TbxIdSolutionApiKey.BackColor = System.Drawing.Color.White;
            this.TbxIdSolutionApiKey.Location = new System.Drawing.Point(50, 32);
            this.TbxIdSolutionApiKey.Name = "TbxIdSolutionApiKey";
            this.TbxIdSolutionApiKey.ReadOnly = true;
            this.TbxIdSolutionApiKey.Size = new System.Drawing.Size(306, 21);
            this.TbxIdSolutionApiKey.TabIndex = 60;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(6, 36);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(38, 14);
            this.ultraLabel10.TabIndex = 647;
            this.ultraLabel10.Text = "Apikey";
            // 
            // TbxIdSolutionCvr
            // 
            appearance106.BackColor = System.Drawing.Color.White;
            this.TbxIdSolutionCvr.Appearance = appearance106;
            this.TbxIdSolutionCvr.BackColor = System.Drawing.Color.White;
            this.TbxIdSolutionCvr.Location = new System.Drawing.Point(226, 180);
            this.TbxIdSolutionCvr.Name = "TbxIdSolutionCvr";
            this.TbxIdSolutionCvr.ReadOnly = true;
            this.TbxIdSolutionCvr.Size = new System.Drawing.Size(130, 21);
            this.TbxIdSolutionCvr.TabIndex = 650;
            // 
            // LblIdSolutionCvr
            // 
            this.LblIdSolutionCvr.AutoSize = true;
            this.LblIdSolutionCvr.Location = new System.Drawing.Point(192, 183);
            this.LblIdSolutionCvr.Name = "LblIdSolutionCvr";
            this.LblIdSolutionCvr.Size = new System.Drawing.Size(28, 14);
            this.LblIdSolutionCvr.TabIndex = 651;
            this.LblIdSolutionCvr.Text = "CVR";
            // 
            // TbxIdSolutionGLN
            // 
            appearance107.BackColor = System.Drawing.Color.White;
            this.TbxIdSolutionGLN.Appearance = appearance107;
            this.TbxIdSolutionGLN.BackColor = System.Drawing.Color.White;
            this.TbxIdSolutionGLN.Location = new System.Drawing.Point(50, 180);
            this.TbxIdSolutionGLN.Name = "TbxIdSolutionGLN";
            this.TbxIdSolutionGLN.ReadOnly = true;
            this.TbxIdSolutionGLN.Size = new System.Drawing.Size(130, 21);
            this.TbxIdSolutionGLN.TabIndex = 648;
            // 
            // LblIdSolutionGLN
            // 
            this.LblIdSolutionGLN.AutoSize = true;
            this.LblIdSolutionGLN.Location = new System.Drawing.Point(6, 184);
            this.LblIdSolutionGLN.Name = "LblIdSolutionGLN";
            this.LblIdSolutionGLN.Size = new System.Drawing.Size(27, 14);
            this.LblIdSolutionGLN.TabIndex = 649;
            this.LblIdSolutionGLN.Text = "GLN";
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.TcMobil);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1161, 801);
            // 
            // TcMobil
            // 
            this.TcMobil.Controls.Add(this.ultraTabSharedControlsPage2);
            this.TcMobil.Controls.Add(this.ultraTabPageControl3);
            this.TcMobil.Controls.Add(this.ultraTabPageControl4);
            this.TcMobil.Controls.Add(this.ultraTabPageControl5);
            this.TcMobil.Controls.Add(this.ultraTabPageControl9);
            this.TcMobil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TcMobil.Location = new System.Drawing.Point(0, 0);
            this.TcMobil.Name = "TcMobil";
            this.TcMobil.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.TcMobil.Size = new System.Drawing.Size(1161, 801);
            this.TcMobil.TabIndex = 628;
            ultraTab0.Key = "Generelt";
            ultraTab0.TabPage = this.ultraTabPageControl5;
            ultraTab0.Text = "Generelt";
            ultraTab1.Key = "LandaroMobile";
            ultraTab1.TabPage = this.ultraTabPageControl9;
            ultraTab1.Text = "LandaroMobile";
            ultraTab2.Key = "Apacta";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Apacta";
            ultraTab3.Key = "Reeft";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "Reeft";
            this.TcMobil.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab0,
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.TcMobil.TabStop = false;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1157, 775);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.TcDocScan);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1161, 801);
            // 
            // TcDocScan
            // 
            this.TcDocScan.Controls.Add(this.ultraTabSharedControlsPage3);
            this.TcDocScan.Controls.Add(this.ultraTabPageControl6);
            this.TcDocScan.Controls.Add(this.ultraTabPageControl7);
            this.TcDocScan.Controls.Add(this.ultraTabPageControl8);
            this.TcDocScan.Controls.Add(this.ultraTabPageControl10);
            this.TcDocScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TcDocScan.Location = new System.Drawing.Point(0, 0);
            this.TcDocScan.Name = "TcDocScan";
            this.TcDocScan.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.TcDocScan.Size = new System.Drawing.Size(1161, 801);
            this.TcDocScan.TabIndex = 629;
            ultraTab4.Key = "Generelt";
            ultraTab4.TabPage = this.ultraTabPageControl8;
            ultraTab4.Text = "Generelt";
            ultraTab5.Key = "Paperflow";
            ultraTab5.TabPage = this.ultraTabPageControl6;
            ultraTab5.Text = "Paperflow";
            ultraTab6.Key = "Ediva";
            ultraTab6.TabPage = this.ultraTabPageControl7;
            ultraTab6.Text = "Ediva";
            ultraTab7.Key = "IDSolution";
            ultraTab7.TabPage = this.ultraTabPageControl10;
            ultraTab7.Text = "IDSolution";
            this.TcDocScan.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7});
            this.TcDocScan.TabStop = false;
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(1157, 775);
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.GbClocking);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(1161, 801);
            // 
            // GbClocking
            // 
            this.GbClocking.Controls.Add(this.CbxLandaroWorkhourRegistrations);
            this.GbClocking.Controls.Add(this.CbxRaldaNiaRegistrations);
            this.GbClocking.Controls.Add(this.CbxClockingActive);
            this.GbClocking.Controls.Add(this.TbxLandaroClockingApiKey);
            this.GbClocking.Controls.Add(this.ultraLabel17);
            this.GbClocking.Location = new System.Drawing.Point(5, 3);
            this.GbClocking.Name = "GbClocking";
            this.GbClocking.Size = new System.Drawing.Size(380, 161);
            this.GbClocking.TabIndex = 577;
            this.GbClocking.Text = "Login";
            // 
            // CbxLandaroWorkhourRegistrations
            // 
            this.CbxLandaroWorkhourRegistrations.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxLandaroWorkhourRegistrations.Enabled = false;
        }
    }
}
