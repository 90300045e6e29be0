/*
 * Continues building the settings form's layout in code, setting position, size, tab order and
 * text for the controls of the mail and MPS tabs and linking nested panels to their parents.
 */
using Landaro.Functions;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Text;
using System.Linq.Expressions;
using System.Windows.Forms;
using Landaro.Shared_forms;
using Infragistics.Win.Misc;
using System.Drawing;
using Landaro.DAL;
using Landaro.EDI;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using Landaro.Reports;
using Landaro.Utilities;
using System.Drawing.Printing;
using LicensLib;
using System.Security.Cryptography;
using Infragistics.Shared;
using Landaro.Parameters;
using Button = System.Windows.Forms.Button;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Landaro.Shared_forms
{
    public partial class landaro_settings_form : Form
    {
        /// <summary>
        /// The status radio sets store the short values 0 and 1 with 0 checked, and the SMTP port
        /// only accepts 1 to 65535.
        /// </summary>
        private void InitializeComponentPart13()
        {
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem37 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem38 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem39 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem40 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem41 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem42 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem43 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem44 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(landaro_settings_form));
            this.ultraExpandableGroupBox44.ExpandedSize = new System.Drawing.Size(777, 215);
            this.ultraExpandableGroupBox44.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox44.Location = new System.Drawing.Point(0, 256);
            this.ultraExpandableGroupBox44.Name = "ultraExpandableGroupBox44";
            this.ultraExpandableGroupBox44.Size = new System.Drawing.Size(777, 215);
            this.ultraExpandableGroupBox44.TabIndex = 756;
            this.ultraExpandableGroupBox44.Text = "SMTP server";
            // 
            // ultraExpandableGroupBoxPanel55
            // 
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this.tbPassword);
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this.label11);
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this.tbSmtpPort);
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this.cb_SSL);
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this.tbServerName);
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this.cb_Auth);
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this.label14);
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this.cbDisableChunking);
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this.label15);
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this.label10);
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this.label13);
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this.label12);
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this.tbUserName);
            this.ultraExpandableGroupBoxPanel55.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel55.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel55.Name = "ultraExpandableGroupBoxPanel55";
            this.ultraExpandableGroupBoxPanel55.Size = new System.Drawing.Size(771, 193);
            this.ultraExpandableGroupBoxPanel55.TabIndex = 0;
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(178, 139);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(170, 21);
            this.tbPassword.TabIndex = 122;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 13);
            this.label11.TabIndex = 27;
            this.label11.Text = "Server Name";
            // 
            // tbSmtpPort
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            this.tbSmtpPort.Appearance = appearance12;
            this.tbSmtpPort.BackColor = System.Drawing.Color.White;
            this.tbSmtpPort.Location = new System.Drawing.Point(178, 32);
            this.tbSmtpPort.MaskInput = "nnnnnnnnn";
            this.tbSmtpPort.MaxValue = 65535;
            this.tbSmtpPort.MinValue = 1;
            this.tbSmtpPort.Name = "tbSmtpPort";
            this.tbSmtpPort.Nullable = true;
            this.tbSmtpPort.NullText = "1";
            this.tbSmtpPort.PromptChar = ' ';
            this.tbSmtpPort.Size = new System.Drawing.Size(77, 21);
            this.tbSmtpPort.TabIndex = 1037;
            this.tbSmtpPort.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // cb_SSL
            // 
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "No SSL";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Dedicated SSL port";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Try StartTLS on regular port";
            valueListItem4.DataValue = 3;
            valueListItem4.DisplayText = "Force StartTLS on regular port";
            this.cb_SSL.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.cb_SSL.Location = new System.Drawing.Point(178, 59);
            this.cb_SSL.Name = "cb_SSL";
            this.cb_SSL.Size = new System.Drawing.Size(170, 21);
            this.cb_SSL.TabIndex = 115;
            // 
            // tbServerName
            // 
            this.tbServerName.Location = new System.Drawing.Point(178, 5);
            this.tbServerName.Name = "tbServerName";
            this.tbServerName.Size = new System.Drawing.Size(170, 21);
            this.tbServerName.TabIndex = 117;
            // 
            // cb_Auth
            // 
            valueListItem5.DataValue = 0;
            valueListItem5.DisplayText = "Anonymous";
            valueListItem6.DataValue = 1;
            valueListItem6.DisplayText = "Auto";
            valueListItem7.DataValue = 2;
            valueListItem7.DisplayText = "LOGIN";
            valueListItem8.DataValue = 3;
            valueListItem8.DisplayText = "PLAIN";
            valueListItem9.DataValue = 4;
            valueListItem9.DisplayText = "NTLM";
            valueListItem10.DataValue = 5;
            valueListItem10.DisplayText = "GSSAPI";
            valueListItem11.DataValue = 6;
            valueListItem11.DisplayText = "IWA over NTLM";
            valueListItem12.DataValue = 7;
            valueListItem12.DisplayText = "IWA over GSSAPI";
            this.cb_Auth.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12});
            this.cb_Auth.Location = new System.Drawing.Point(178, 86);
            this.cb_Auth.Name = "cb_Auth";
            this.cb_Auth.Size = new System.Drawing.Size(170, 21);
            this.cb_Auth.TabIndex = 116;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 143);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 13);
            this.label14.TabIndex = 32;
            this.label14.Text = "Password";
            // 
            // cbDisableChunking
            // 
            this.cbDisableChunking.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbDisableChunking.Location = new System.Drawing.Point(8, 167);
            this.cbDisableChunking.Name = "cbDisableChunking";
            this.cbDisableChunking.Size = new System.Drawing.Size(340, 20);
            this.cbDisableChunking.TabIndex = 121;
            this.cbDisableChunking.Text = "Disable CHUNKING (for MS Exchange)";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 116);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 13);
            this.label15.TabIndex = 31;
            this.label15.Text = "User Name";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 34);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(26, 13);
            this.label10.TabIndex = 28;
            this.label10.Text = "Port";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 89);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 13);
            this.label13.TabIndex = 30;
            this.label13.Text = "Authentication";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 62);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 13);
            this.label12.TabIndex = 29;
            this.label12.Text = "SSL Mode";
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(178, 113);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(170, 21);
            this.tbUserName.TabIndex = 119;
            // 
            // ultraExpandableGroupBox43
            // 
            this.ultraExpandableGroupBox43.Controls.Add(this.ultraExpandableGroupBoxPanel54);
            this.ultraExpandableGroupBox43.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox43.ExpandedSize = new System.Drawing.Size(777, 168);
            this.ultraExpandableGroupBox43.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox43.Location = new System.Drawing.Point(0, 88);
            this.ultraExpandableGroupBox43.Name = "ultraExpandableGroupBox43";
            this.ultraExpandableGroupBox43.Size = new System.Drawing.Size(777, 168);
            this.ultraExpandableGroupBox43.TabIndex = 755;
            this.ultraExpandableGroupBox43.Text = "Afsender mail (enkelt mail afsendelse)";
            // 
            // ultraExpandableGroupBoxPanel54
            // 
            this.ultraExpandableGroupBoxPanel54.Controls.Add(this.tb_outlook_parth);
            this.ultraExpandableGroupBoxPanel54.Controls.Add(this.label4);
            this.ultraExpandableGroupBoxPanel54.Controls.Add(this.label138);
            this.ultraExpandableGroupBoxPanel54.Controls.Add(this.label17);
            this.ultraExpandableGroupBoxPanel54.Controls.Add(this.tb_sender_mail_password);
            this.ultraExpandableGroupBoxPanel54.Controls.Add(this.tb_sender_mail_adress);
            this.ultraExpandableGroupBoxPanel54.Controls.Add(this.label43);
            this.ultraExpandableGroupBoxPanel54.Controls.Add(this.cb_mail_type);
            this.ultraExpandableGroupBoxPanel54.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel54.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel54.Name = "ultraExpandableGroupBoxPanel54";
            this.ultraExpandableGroupBoxPanel54.Size = new System.Drawing.Size(771, 146);
            this.ultraExpandableGroupBoxPanel54.TabIndex = 0;
            // 
            // tb_outlook_parth
            // 
            this.tb_outlook_parth.Location = new System.Drawing.Point(178, 114);
            this.tb_outlook_parth.Name = "tb_outlook_parth";
            this.tb_outlook_parth.Size = new System.Drawing.Size(323, 21);
            this.tb_outlook_parth.TabIndex = 124;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 118;
            this.label4.Text = "Mail-type";
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(8, 118);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(123, 13);
            this.label138.TabIndex = 123;
            this.label138.Text = "MS-OUTLOOK Program:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 36);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(110, 13);
            this.label17.TabIndex = 27;
            this.label17.Text = "Afsender mail-adresse";
            // 
            // tb_sender_mail_password
            // 
            this.tb_sender_mail_password.Location = new System.Drawing.Point(178, 59);
            this.tb_sender_mail_password.Name = "tb_sender_mail_password";
            this.tb_sender_mail_password.PasswordChar = '*';
            this.tb_sender_mail_password.Size = new System.Drawing.Size(323, 21);
            this.tb_sender_mail_password.TabIndex = 121;
            // 
            // tb_sender_mail_adress
            // 
            this.tb_sender_mail_adress.Location = new System.Drawing.Point(178, 32);
            this.tb_sender_mail_adress.Name = "tb_sender_mail_adress";
            this.tb_sender_mail_adress.Size = new System.Drawing.Size(323, 21);
            this.tb_sender_mail_adress.TabIndex = 117;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(8, 63);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(97, 13);
            this.label43.TabIndex = 120;
            this.label43.Text = "Afsender password";
            // 
            // cb_mail_type
            // 
            this.cb_mail_type.Location = new System.Drawing.Point(178, 5);
            this.cb_mail_type.Name = "cb_mail_type";
            this.cb_mail_type.Size = new System.Drawing.Size(170, 21);
            this.cb_mail_type.TabIndex = 119;
            // 
            // gb_mailservice_crm
            // 
            this.gb_mailservice_crm.Controls.Add(this.ultraExpandableGroupBoxPanel53);
            this.gb_mailservice_crm.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_mailservice_crm.ExpandedSize = new System.Drawing.Size(777, 88);
            this.gb_mailservice_crm.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.gb_mailservice_crm.Location = new System.Drawing.Point(0, 0);
            this.gb_mailservice_crm.Name = "gb_mailservice_crm";
            this.gb_mailservice_crm.Size = new System.Drawing.Size(777, 88);
            this.gb_mailservice_crm.TabIndex = 754;
            this.gb_mailservice_crm.Text = "Landaro-Mailservice";
            // 
            // ultraExpandableGroupBoxPanel53
            // 
            this.ultraExpandableGroupBoxPanel53.Controls.Add(this.tbPickupFolder);
            this.ultraExpandableGroupBoxPanel53.Controls.Add(this.label3);
            this.ultraExpandableGroupBoxPanel53.Controls.Add(this.tb_mailservice_frommail);
            this.ultraExpandableGroupBoxPanel53.Controls.Add(this.label1);
            this.ultraExpandableGroupBoxPanel53.Controls.Add(this.btnBrowseMailservice);
            this.ultraExpandableGroupBoxPanel53.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel53.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel53.Name = "ultraExpandableGroupBoxPanel53";
            this.ultraExpandableGroupBoxPanel53.Size = new System.Drawing.Size(771, 66);
            this.ultraExpandableGroupBoxPanel53.TabIndex = 0;
            // 
            // tbPickupFolder
            // 
            this.tbPickupFolder.Location = new System.Drawing.Point(178, 8);
            this.tbPickupFolder.Name = "tbPickupFolder";
            this.tbPickupFolder.ReadOnly = true;
            this.tbPickupFolder.Size = new System.Drawing.Size(323, 20);
            this.tbPickupFolder.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Pickup Folder";
            // 
            // tb_mailservice_frommail
            // 
            this.tb_mailservice_frommail.Location = new System.Drawing.Point(178, 34);
            this.tb_mailservice_frommail.MaxLength = 100;
            this.tb_mailservice_frommail.Name = "tb_mailservice_frommail";
            this.tb_mailservice_frommail.Size = new System.Drawing.Size(323, 20);
            this.tb_mailservice_frommail.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Afsender email-adresse";
            // 
            // btnBrowseMailservice
            // 
            this.btnBrowseMailservice.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseMailservice.Image")));
            this.btnBrowseMailservice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowseMailservice.Location = new System.Drawing.Point(512, 5);
            this.btnBrowseMailservice.Name = "btnBrowseMailservice";
            this.btnBrowseMailservice.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnBrowseMailservice.Size = new System.Drawing.Size(75, 25);
            this.btnBrowseMailservice.TabIndex = 11;
            this.btnBrowseMailservice.Text = "Browse";
            this.btnBrowseMailservice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowseMailservice.UseVisualStyleBackColor = true;
            this.btnBrowseMailservice.Click += new System.EventHandler(this.btnBrowseMailservice_Click);
            // 
            // ultraTabPageControl25
            // 
            this.ultraTabPageControl25.Controls.Add(this.PnlMpsGenerelScroll);
            this.ultraTabPageControl25.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl25.Name = "ultraTabPageControl25";
            this.ultraTabPageControl25.Size = new System.Drawing.Size(777, 679);
            // 
            // PnlMpsGenerelScroll
            // 
            this.PnlMpsGenerelScroll.AutoScroll = true;
            // 
            // PnlMpsGenerelScroll.ClientArea
            // 
            this.PnlMpsGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox42);
            this.PnlMpsGenerelScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMpsGenerelScroll.Location = new System.Drawing.Point(0, 0);
            this.PnlMpsGenerelScroll.Name = "PnlMpsGenerelScroll";
            this.PnlMpsGenerelScroll.Size = new System.Drawing.Size(777, 679);
            this.PnlMpsGenerelScroll.TabIndex = 563;
            // 
            // ultraExpandableGroupBox42
            // 
            this.ultraExpandableGroupBox42.Controls.Add(this.ultraExpandableGroupBoxPanel56);
            this.ultraExpandableGroupBox42.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox42.ExpandedSize = new System.Drawing.Size(777, 191);
            this.ultraExpandableGroupBox42.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox42.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox42.Name = "ultraExpandableGroupBox42";
            this.ultraExpandableGroupBox42.Size = new System.Drawing.Size(777, 191);
            this.ultraExpandableGroupBox42.TabIndex = 1068;
            this.ultraExpandableGroupBox42.Text = "MPS opsætning";
            // 
            // ultraExpandableGroupBoxPanel56
            // 
            this.ultraExpandableGroupBoxPanel56.Controls.Add(this.rb_own_production_category_popup);
            this.ultraExpandableGroupBoxPanel56.Controls.Add(this.cb_create_own_serie_batch);
            this.ultraExpandableGroupBoxPanel56.Controls.Add(this.label187);
            this.ultraExpandableGroupBoxPanel56.Controls.Add(this.cb_create_serie_batch_by_create);
            this.ultraExpandableGroupBoxPanel56.Controls.Add(this.rb_own_production_part_popup);
            this.ultraExpandableGroupBoxPanel56.Controls.Add(this.label180);
            this.ultraExpandableGroupBoxPanel56.Controls.Add(this.label186);
            this.ultraExpandableGroupBoxPanel56.Controls.Add(this.cb_own_batch_type);
            this.ultraExpandableGroupBoxPanel56.Controls.Add(this.label178);
            this.ultraExpandableGroupBoxPanel56.Controls.Add(this.label181);
            this.ultraExpandableGroupBoxPanel56.Controls.Add(this.label182);
            this.ultraExpandableGroupBoxPanel56.Controls.Add(this.cb_own_serie_type);
            this.ultraExpandableGroupBoxPanel56.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel56.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel56.Name = "ultraExpandableGroupBoxPanel56";
            this.ultraExpandableGroupBoxPanel56.Size = new System.Drawing.Size(771, 169);
            this.ultraExpandableGroupBoxPanel56.TabIndex = 0;
            // 
            // rb_own_production_category_popup
            // 
            this.rb_own_production_category_popup.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem13.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem13.DataValue = true;
            valueListItem13.DisplayText = "Ja";
            valueListItem14.DataValue = false;
            valueListItem14.DisplayText = "Nej";
            this.rb_own_production_category_popup.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem13,
            valueListItem14});
            this.rb_own_production_category_popup.Location = new System.Drawing.Point(629, 87);
            this.rb_own_production_category_popup.Name = "rb_own_production_category_popup";
            this.rb_own_production_category_popup.Size = new System.Drawing.Size(77, 15);
            this.rb_own_production_category_popup.TabIndex = 1044;
            this.rb_own_production_category_popup.Visible = false;
            // 
            // cb_create_own_serie_batch
            // 
            this.cb_create_own_serie_batch.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_create_own_serie_batch.Location = new System.Drawing.Point(8, 10);
            this.cb_create_own_serie_batch.Name = "cb_create_own_serie_batch";
            this.cb_create_own_serie_batch.Size = new System.Drawing.Size(429, 20);
            this.cb_create_own_serie_batch.TabIndex = 695;
            this.cb_create_own_serie_batch.Text = "Opret egne batch- serie- numre";
            // 
            // label187
            // 
            this.label187.AutoSize = true;
            this.label187.Location = new System.Drawing.Point(473, 71);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(233, 13);
            this.label187.TabIndex = 1043;
            this.label187.Text = "Egen produktion (MPS) Auto popup KATEGORI";
            this.label187.Visible = false;
            // 
            // cb_create_serie_batch_by_create
            // 
            this.cb_create_serie_batch_by_create.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_create_serie_batch_by_create.Location = new System.Drawing.Point(8, 36);
            this.cb_create_serie_batch_by_create.Name = "cb_create_serie_batch_by_create";
            this.cb_create_serie_batch_by_create.Size = new System.Drawing.Size(429, 20);
            this.cb_create_serie_batch_by_create.TabIndex = 696;
            this.cb_create_serie_batch_by_create.Text = "Opret egne batch- serie- numre ved oprettelse af produktion";
            // 
            // rb_own_production_part_popup
            // 
            this.rb_own_production_part_popup.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem15.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem15.DataValue = true;
            valueListItem15.DisplayText = "Ja";
            valueListItem16.DataValue = false;
            valueListItem16.DisplayText = "Nej";
            this.rb_own_production_part_popup.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem15,
            valueListItem16});
            this.rb_own_production_part_popup.Location = new System.Drawing.Point(632, 26);
            this.rb_own_production_part_popup.Name = "rb_own_production_part_popup";
            this.rb_own_production_part_popup.Size = new System.Drawing.Size(77, 15);
            this.rb_own_production_part_popup.TabIndex = 1042;
            this.rb_own_production_part_popup.Visible = false;
            // 
            // label180
            // 
            this.label180.AutoSize = true;
            this.label180.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label180.Location = new System.Drawing.Point(8, 58);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(355, 13);
            this.label180.TabIndex = 699;
            this.label180.Text = "NB: Ved ikke afkrydsning, udtages batch- serie- numre ved igangsætning!";
            // 
            // label186
            // 
            this.label186.AutoSize = true;
            this.label186.Location = new System.Drawing.Point(473, 10);
            this.label186.Name = "label186";
            this.label186.Size = new System.Drawing.Size(236, 13);
            this.label186.TabIndex = 1041;
            this.label186.Text = "Egen produktion (MPS) Auto popup STYKLISTE";
            this.label186.Visible = false;
            // 
            // cb_own_batch_type
            // 
            valueListItem17.DataValue = 0;
            valueListItem17.DisplayText = "Starter med søgetekst";
            valueListItem18.DataValue = 1;
            valueListItem18.DisplayText = "Indeholder søgetekst";
            this.cb_own_batch_type.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem17,
            valueListItem18});
            this.cb_own_batch_type.Location = new System.Drawing.Point(203, 104);
            this.cb_own_batch_type.Name = "cb_own_batch_type";
            this.cb_own_batch_type.Size = new System.Drawing.Size(234, 21);
            this.cb_own_batch_type.TabIndex = 701;
            // 
            // label178
            // 
            this.label178.AutoSize = true;
            this.label178.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label178.Location = new System.Drawing.Point(8, 71);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(239, 13);
            this.label178.TabIndex = 705;
            this.label178.Text = "Kan også udtages manuelt på enkelte produktion";
            // 
            // label181
            // 
            this.label181.AutoSize = true;
            this.label181.Location = new System.Drawing.Point(8, 108);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(73, 13);
            this.label181.TabIndex = 702;
            this.label181.Text = "Batch nr. type";
            // 
            // label182
            // 
            this.label182.AutoSize = true;
            this.label182.Location = new System.Drawing.Point(8, 135);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(69, 13);
            this.label182.TabIndex = 704;
            this.label182.Text = "Serie nr. type";
            // 
            // cb_own_serie_type
            // 
            valueListItem19.DataValue = 0;
            valueListItem19.DisplayText = "Starter med søgetekst";
            valueListItem20.DataValue = 1;
            valueListItem20.DisplayText = "Indeholder søgetekst";
            this.cb_own_serie_type.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem19,
            valueListItem20});
            this.cb_own_serie_type.Location = new System.Drawing.Point(203, 131);
            this.cb_own_serie_type.Name = "cb_own_serie_type";
            this.cb_own_serie_type.Size = new System.Drawing.Size(234, 21);
            this.cb_own_serie_type.TabIndex = 703;
            // 
            // ultraTabPageControl33
            // 
            this.ultraTabPageControl33.Controls.Add(this.PnlMpsOrderflowScroll);
            this.ultraTabPageControl33.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl33.Name = "ultraTabPageControl33";
            this.ultraTabPageControl33.Size = new System.Drawing.Size(777, 679);
            // 
            // PnlMpsOrderflowScroll
            // 
            this.PnlMpsOrderflowScroll.AutoScroll = true;
            // 
            // PnlMpsOrderflowScroll.ClientArea
            // 
            this.PnlMpsOrderflowScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox45);
            this.PnlMpsOrderflowScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMpsOrderflowScroll.Location = new System.Drawing.Point(0, 0);
            this.PnlMpsOrderflowScroll.Name = "PnlMpsOrderflowScroll";
            this.PnlMpsOrderflowScroll.Size = new System.Drawing.Size(777, 679);
            this.PnlMpsOrderflowScroll.TabIndex = 569;
            // 
            // ultraExpandableGroupBox45
            // 
            this.ultraExpandableGroupBox45.Controls.Add(this.ultraExpandableGroupBoxPanel57);
            this.ultraExpandableGroupBox45.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox45.ExpandedSize = new System.Drawing.Size(777, 343);
            this.ultraExpandableGroupBox45.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox45.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox45.Name = "ultraExpandableGroupBox45";
            this.ultraExpandableGroupBox45.Size = new System.Drawing.Size(777, 343);
            this.ultraExpandableGroupBox45.TabIndex = 1068;
            this.ultraExpandableGroupBox45.Text = "Lagerbevægelse ved status";
            // 
            // ultraExpandableGroupBoxPanel57
            // 
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.ultraLabel31);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.ultraLabel30);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.ultraLabel29);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.RdoMpsFlowPlanning);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.RdoMpsFlowLinesCreated);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.ultraLabel23);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.ultraLabel28);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.RdoMpsFlowPreCalculation);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.RdoMpsFlowCreated);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.ultraLabel22);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.ultraLabel18);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.RdoMpsFlowInProduction);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.RdoMpsFlowLinesPostCalculation);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.ultraLabel21);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.ultraLabel24);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.RdoMpsFlowCompleted);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.RdoMpsFlowLinesCompleted);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.ultraLabel20);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.ultraLabel25);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.RdoMpsFlowPostCalculation);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.RdoMpsFlowLinesInProduction);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.ultraLabel19);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.ultraLabel26);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.RdoMpsFlowLinesPlanning);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.RdoMpsFlowLinesPreCalculation);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.ultraLabel27);
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.label228);
            this.ultraExpandableGroupBoxPanel57.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel57.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel57.Name = "ultraExpandableGroupBoxPanel57";
            this.ultraExpandableGroupBoxPanel57.Size = new System.Drawing.Size(771, 321);
            this.ultraExpandableGroupBoxPanel57.TabIndex = 0;
            // 
            // ultraLabel31
            // 
            this.ultraLabel31.AutoSize = true;
            this.ultraLabel31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel31.Location = new System.Drawing.Point(8, 5);
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.Size = new System.Drawing.Size(66, 16);
            this.ultraLabel31.TabIndex = 784;
            this.ultraLabel31.Text = "Produktion";
            // 
            // ultraLabel30
            // 
            this.ultraLabel30.AutoSize = true;
            this.ultraLabel30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel30.Location = new System.Drawing.Point(8, 162);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel30.TabIndex = 783;
            this.ultraLabel30.Text = "Produktionslinjer";
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.AutoSize = true;
            this.ultraLabel29.Location = new System.Drawing.Point(8, 184);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(45, 14);
            this.ultraLabel29.TabIndex = 782;
            this.ultraLabel29.Text = "Oprettet";
            // 
            // RdoMpsFlowPlanning
            // 
            this.RdoMpsFlowPlanning.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem21.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem21.DataValue = ((short)(0));
            valueListItem21.DisplayText = "Intet";
            valueListItem22.DataValue = ((short)(1));
            valueListItem22.DisplayText = "Bestilt";
            this.RdoMpsFlowPlanning.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem21,
            valueListItem22});
            this.RdoMpsFlowPlanning.Location = new System.Drawing.Point(120, 48);
            this.RdoMpsFlowPlanning.Name = "RdoMpsFlowPlanning";
            this.RdoMpsFlowPlanning.Size = new System.Drawing.Size(183, 15);
            this.RdoMpsFlowPlanning.TabIndex = 758;
            // 
            // RdoMpsFlowLinesCreated
            // 
            this.RdoMpsFlowLinesCreated.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem23.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem23.DataValue = ((short)(0));
            valueListItem23.DisplayText = "Intet";
            valueListItem24.DataValue = ((short)(1));
            valueListItem24.DisplayText = "Reserveret";
            this.RdoMpsFlowLinesCreated.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem23,
            valueListItem24});
            this.RdoMpsFlowLinesCreated.Location = new System.Drawing.Point(120, 184);
            this.RdoMpsFlowLinesCreated.Name = "RdoMpsFlowLinesCreated";
            this.RdoMpsFlowLinesCreated.Size = new System.Drawing.Size(183, 15);
            this.RdoMpsFlowLinesCreated.TabIndex = 781;
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.AutoSize = true;
            this.ultraLabel23.Location = new System.Drawing.Point(8, 48);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(67, 14);
            this.ultraLabel23.TabIndex = 759;
            this.ultraLabel23.Text = "Planlægning";
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.AutoSize = true;
            this.ultraLabel28.Location = new System.Drawing.Point(8, 27);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(45, 14);
            this.ultraLabel28.TabIndex = 780;
            this.ultraLabel28.Text = "Oprettet";
            // 
            // RdoMpsFlowPreCalculation
            // 
            this.RdoMpsFlowPreCalculation.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem25.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem25.DataValue = ((short)(0));
            valueListItem25.DisplayText = "Intet";
            valueListItem26.DataValue = ((short)(1));
            valueListItem26.DisplayText = "Bestilt";
            this.RdoMpsFlowPreCalculation.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem25,
            valueListItem26});
            this.RdoMpsFlowPreCalculation.Location = new System.Drawing.Point(120, 69);
            this.RdoMpsFlowPreCalculation.Name = "RdoMpsFlowPreCalculation";
            this.RdoMpsFlowPreCalculation.Size = new System.Drawing.Size(183, 15);
            this.RdoMpsFlowPreCalculation.TabIndex = 760;
            // 
            // RdoMpsFlowCreated
            // 
            this.RdoMpsFlowCreated.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem27.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem27.DataValue = ((short)(0));
            valueListItem27.DisplayText = "Intet";
            valueListItem28.DataValue = ((short)(1));
            valueListItem28.DisplayText = "Bestilt";
            this.RdoMpsFlowCreated.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem27,
            valueListItem28});
            this.RdoMpsFlowCreated.Location = new System.Drawing.Point(120, 27);
            this.RdoMpsFlowCreated.Name = "RdoMpsFlowCreated";
            this.RdoMpsFlowCreated.Size = new System.Drawing.Size(183, 15);
            this.RdoMpsFlowCreated.TabIndex = 779;
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.AutoSize = true;
            this.ultraLabel22.Location = new System.Drawing.Point(8, 69);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(76, 14);
            this.ultraLabel22.TabIndex = 761;
            this.ultraLabel22.Text = "Forkalkulering";
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.AutoSize = true;
            this.ultraLabel18.Location = new System.Drawing.Point(8, 289);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(82, 14);
            this.ultraLabel18.TabIndex = 777;
            this.ultraLabel18.Text = "Efterkalkulering";
            // 
            // RdoMpsFlowInProduction
            // 
            this.RdoMpsFlowInProduction.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem29.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem29.DataValue = ((short)(0));
            valueListItem29.DisplayText = "Intet";
            valueListItem30.DataValue = ((short)(1));
            valueListItem30.DisplayText = "Bestilt";
            this.RdoMpsFlowInProduction.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem29,
            valueListItem30});
            this.RdoMpsFlowInProduction.Location = new System.Drawing.Point(120, 90);
            this.RdoMpsFlowInProduction.Name = "RdoMpsFlowInProduction";
            this.RdoMpsFlowInProduction.Size = new System.Drawing.Size(183, 15);
            this.RdoMpsFlowInProduction.TabIndex = 762;
            // 
            // RdoMpsFlowLinesPostCalculation
            // 
            this.RdoMpsFlowLinesPostCalculation.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem31.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem31.DataValue = ((short)(0));
            valueListItem31.DisplayText = "Intet";
            valueListItem32.DataValue = ((short)(1));
            valueListItem32.DisplayText = "Reserveret";
            this.RdoMpsFlowLinesPostCalculation.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem31,
            valueListItem32});
            this.RdoMpsFlowLinesPostCalculation.Location = new System.Drawing.Point(120, 289);
            this.RdoMpsFlowLinesPostCalculation.Name = "RdoMpsFlowLinesPostCalculation";
            this.RdoMpsFlowLinesPostCalculation.Size = new System.Drawing.Size(183, 15);
            this.RdoMpsFlowLinesPostCalculation.TabIndex = 776;
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.AutoSize = true;
            this.ultraLabel21.Location = new System.Drawing.Point(8, 90);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(73, 14);
            this.ultraLabel21.TabIndex = 763;
            this.ultraLabel21.Text = "Igangsætning";
            // 
            // ultraLabel24
            // 
            this.ultraLabel24.AutoSize = true;
            this.ultraLabel24.Location = new System.Drawing.Point(8, 268);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(80, 14);
            this.ultraLabel24.TabIndex = 775;
            this.ultraLabel24.Text = "Færdigmelding";
            // 
            // RdoMpsFlowCompleted
            // 
            this.RdoMpsFlowCompleted.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem33.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem33.DataValue = ((short)(0));
            valueListItem33.DisplayText = "Intet";
            valueListItem34.DataValue = ((short)(1));
            valueListItem34.DisplayText = "Bestilt";
            this.RdoMpsFlowCompleted.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem33,
            valueListItem34});
            this.RdoMpsFlowCompleted.Location = new System.Drawing.Point(120, 111);
            this.RdoMpsFlowCompleted.Name = "RdoMpsFlowCompleted";
            this.RdoMpsFlowCompleted.Size = new System.Drawing.Size(183, 15);
            this.RdoMpsFlowCompleted.TabIndex = 764;
            // 
            // RdoMpsFlowLinesCompleted
            // 
            this.RdoMpsFlowLinesCompleted.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem35.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem35.DataValue = ((short)(0));
            valueListItem35.DisplayText = "Intet";
            valueListItem36.DataValue = ((short)(1));
            valueListItem36.DisplayText = "Reserveret";
            this.RdoMpsFlowLinesCompleted.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem35,
            valueListItem36});
            this.RdoMpsFlowLinesCompleted.Location = new System.Drawing.Point(120, 268);
            this.RdoMpsFlowLinesCompleted.Name = "RdoMpsFlowLinesCompleted";
            this.RdoMpsFlowLinesCompleted.Size = new System.Drawing.Size(183, 15);
            this.RdoMpsFlowLinesCompleted.TabIndex = 774;
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.AutoSize = true;
            this.ultraLabel20.Location = new System.Drawing.Point(8, 111);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(80, 14);
            this.ultraLabel20.TabIndex = 765;
            this.ultraLabel20.Text = "Færdigmelding";
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.AutoSize = true;
            this.ultraLabel25.Location = new System.Drawing.Point(8, 247);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(73, 14);
            this.ultraLabel25.TabIndex = 773;
            this.ultraLabel25.Text = "Igangsætning";
            // 
            // RdoMpsFlowPostCalculation
            // 
            this.RdoMpsFlowPostCalculation.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem37.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem37.DataValue = ((short)(0));
            valueListItem37.DisplayText = "Intet";
            valueListItem38.DataValue = ((short)(1));
            valueListItem38.DisplayText = "Bestilt";
            this.RdoMpsFlowPostCalculation.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem37,
            valueListItem38});
            this.RdoMpsFlowPostCalculation.Location = new System.Drawing.Point(120, 132);
            this.RdoMpsFlowPostCalculation.Name = "RdoMpsFlowPostCalculation";
            this.RdoMpsFlowPostCalculation.Size = new System.Drawing.Size(183, 15);
            this.RdoMpsFlowPostCalculation.TabIndex = 766;
            // 
            // RdoMpsFlowLinesInProduction
            // 
            this.RdoMpsFlowLinesInProduction.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem39.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem39.DataValue = ((short)(0));
            valueListItem39.DisplayText = "Intet";
            valueListItem40.DataValue = ((short)(1));
            valueListItem40.DisplayText = "Reserveret";
            this.RdoMpsFlowLinesInProduction.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem39,
            valueListItem40});
            this.RdoMpsFlowLinesInProduction.Location = new System.Drawing.Point(120, 247);
            this.RdoMpsFlowLinesInProduction.Name = "RdoMpsFlowLinesInProduction";
            this.RdoMpsFlowLinesInProduction.Size = new System.Drawing.Size(183, 15);
            this.RdoMpsFlowLinesInProduction.TabIndex = 772;
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.AutoSize = true;
            this.ultraLabel19.Location = new System.Drawing.Point(8, 132);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(82, 14);
            this.ultraLabel19.TabIndex = 767;
            this.ultraLabel19.Text = "Efterkalkulering";
            // 
            // ultraLabel26
            // 
            this.ultraLabel26.AutoSize = true;
            this.ultraLabel26.Location = new System.Drawing.Point(8, 226);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(76, 14);
            this.ultraLabel26.TabIndex = 771;
            this.ultraLabel26.Text = "Forkalkulering";
            // 
            // RdoMpsFlowLinesPlanning
            // 
            this.RdoMpsFlowLinesPlanning.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem41.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem41.DataValue = ((short)(0));
            valueListItem41.DisplayText = "Intet";
            valueListItem42.DataValue = ((short)(1));
            valueListItem42.DisplayText = "Reserveret";
            this.RdoMpsFlowLinesPlanning.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem41,
            valueListItem42});
            this.RdoMpsFlowLinesPlanning.Location = new System.Drawing.Point(120, 205);
            this.RdoMpsFlowLinesPlanning.Name = "RdoMpsFlowLinesPlanning";
            this.RdoMpsFlowLinesPlanning.Size = new System.Drawing.Size(183, 15);
            this.RdoMpsFlowLinesPlanning.TabIndex = 768;
            // 
            // RdoMpsFlowLinesPreCalculation
            // 
            this.RdoMpsFlowLinesPreCalculation.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem43.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem43.DataValue = ((short)(0));
            valueListItem43.DisplayText = "Intet";
            valueListItem44.DataValue = ((short)(1));
            valueListItem44.DisplayText = "Reserveret";
            this.RdoMpsFlowLinesPreCalculation.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem43,
            valueListItem44});
            this.RdoMpsFlowLinesPreCalculation.Location = new System.Drawing.Point(120, 226);
            this.RdoMpsFlowLinesPreCalculation.Name = "RdoMpsFlowLinesPreCalculation";
            this.RdoMpsFlowLinesPreCalculation.Size = new System.Drawing.Size(183, 15);
            this.RdoMpsFlowLinesPreCalculation.TabIndex = 770;
            // 
            // ultraLabel27
            // 
            this.ultraLabel27.AutoSize = true;
            this.ultraLabel27.Location = new System.Drawing.Point(8, 205);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(67, 14);
            this.ultraLabel27.TabIndex = 769;
            this.ultraLabel27.Text = "Planlægning";
            // 
            // label228
            // 
            this.label228.AutoSize = true;
            this.label228.Location = new System.Drawing.Point(8, 143);
            this.label228.Name = "label228";
            this.label228.Size = new System.Drawing.Size(295, 13);
            this.label228.TabIndex = 778;
            this.label228.Text = "________________________________________________";
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.PnlGenerelScroll);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(777, 679);
            // 
            // PnlGenerelScroll
            // 
            this.PnlGenerelScroll.AutoScroll = true;
            // 
            // PnlGenerelScroll.ClientArea
            // 
            this.PnlGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox47);
            this.PnlGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox56);
            this.PnlGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox53);
            this.PnlGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox52);
            this.PnlGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox51);
            this.PnlGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox50);
            this.PnlGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox49);
            this.PnlGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox48);
            this.PnlGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox54);
            this.PnlGenerelScroll.ClientArea.Controls.Add(this.gb_f5_search);
            this.PnlGenerelScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlGenerelScroll.Location = new System.Drawing.Point(0, 0);
            this.PnlGenerelScroll.Name = "PnlGenerelScroll";
            this.PnlGenerelScroll.Size = new System.Drawing.Size(777, 679);
            this.PnlGenerelScroll.TabIndex = 563;
            // 
            // ultraExpandableGroupBox47
            // 
            this.ultraExpandableGroupBox47.Controls.Add(this.ultraExpandableGroupBoxPanel59);
            this.ultraExpandableGroupBox47.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox47.Expanded = false;
            this.ultraExpandableGroupBox47.ExpandedSize = new System.Drawing.Size(777, 69);
            this.ultraExpandableGroupBox47.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
        }
    }
}
