/*
 * Lays out work-order settings on the form: expandable group boxes docked to the top, each holding
 * labels, masked numeric editors with min/max limits, value lists and checkboxes, with the key and
 * click handlers attached.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using System.Data.OleDb;
using Landaro.Functions;
using Landaro.DAL;
using ToolLib;
using TouchKeyBoard;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using System.Drawing;

namespace Landaro.Shared_forms
{
    public partial class landaro_settings_form : Form
    {
        /// <summary>
        /// Each Appearance and ValueListItem created at the start is filled in and attached to one
        /// specific control further down.
        /// </summary>
        private void InitializeComponentPart10()
        {
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            this.ultraExpandableGroupBoxPanel40.Controls.Add(this.BtnWoProductSurchargeText);
            this.ultraExpandableGroupBoxPanel40.Controls.Add(this.label219);
            this.ultraExpandableGroupBoxPanel40.Controls.Add(this.TbxWoProductSurchargeText);
            this.ultraExpandableGroupBoxPanel40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel40.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel40.Name = "ultraExpandableGroupBoxPanel40";
            this.ultraExpandableGroupBoxPanel40.Size = new System.Drawing.Size(771, 101);
            this.ultraExpandableGroupBoxPanel40.TabIndex = 0;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(381, 14);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(47, 13);
            this.label53.TabIndex = 696;
            this.label53.Text = "(F5-Søg)";
            // 
            // label218
            // 
            this.label218.AutoSize = true;
            this.label218.Location = new System.Drawing.Point(8, 69);
            this.label218.Name = "label218";
            this.label218.Size = new System.Drawing.Size(44, 13);
            this.label218.TabIndex = 660;
            this.label218.Text = "Procent";
            // 
            // label220
            // 
            this.label220.AutoSize = true;
            this.label220.Location = new System.Drawing.Point(8, 14);
            this.label220.Name = "label220";
            this.label220.Size = new System.Drawing.Size(41, 13);
            this.label220.TabIndex = 653;
            this.label220.Text = "Varenr.";
            // 
            // TbxWoProductSurchargePct
            // 
            this.TbxWoProductSurchargePct.Location = new System.Drawing.Point(150, 65);
            this.TbxWoProductSurchargePct.MaskInput = "{double:4.2}";
            this.TbxWoProductSurchargePct.MaxValue = ((object)(999m));
            this.TbxWoProductSurchargePct.MinValue = ((object)(-100m));
            this.TbxWoProductSurchargePct.Name = "TbxWoProductSurchargePct";
            this.TbxWoProductSurchargePct.Nullable = true;
            this.TbxWoProductSurchargePct.NullText = "0";
            this.TbxWoProductSurchargePct.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxWoProductSurchargePct.PromptChar = ' ';
            this.TbxWoProductSurchargePct.Size = new System.Drawing.Size(77, 21);
            this.TbxWoProductSurchargePct.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.TbxWoProductSurchargePct.TabIndex = 659;
            this.TbxWoProductSurchargePct.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // TbxWoProductSurchargeProduct
            // 
            appearance64.BackColor = System.Drawing.Color.White;
            appearance64.BackColorDisabled = System.Drawing.Color.White;
            appearance64.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance64.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance64.TextHAlignAsString = "Right";
            this.TbxWoProductSurchargeProduct.Appearance = appearance64;
            this.TbxWoProductSurchargeProduct.BackColor = System.Drawing.Color.White;
            this.TbxWoProductSurchargeProduct.Location = new System.Drawing.Point(150, 10);
            this.TbxWoProductSurchargeProduct.Name = "TbxWoProductSurchargeProduct";
            this.TbxWoProductSurchargeProduct.Size = new System.Drawing.Size(225, 21);
            this.TbxWoProductSurchargeProduct.TabIndex = 652;
            this.TbxWoProductSurchargeProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxProductSurchargeProduct_KeyDown);
            // 
            // BtnWoProductSurchargeText
            // 
            appearance65.Image = global::Landaro.Shared_forms.Properties.Resources.popup_dialog;
            appearance65.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.BtnWoProductSurchargeText.Appearance = appearance65;
            this.BtnWoProductSurchargeText.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.BtnWoProductSurchargeText.Location = new System.Drawing.Point(384, 38);
            this.BtnWoProductSurchargeText.Margin = new System.Windows.Forms.Padding(0);
            this.BtnWoProductSurchargeText.Name = "BtnWoProductSurchargeText";
            this.BtnWoProductSurchargeText.Size = new System.Drawing.Size(25, 21);
            this.BtnWoProductSurchargeText.TabIndex = 658;
            this.BtnWoProductSurchargeText.Click += new System.EventHandler(this.BtnProductSurchargeText_Click);
            // 
            // label219
            // 
            this.label219.AutoSize = true;
            this.label219.Location = new System.Drawing.Point(8, 42);
            this.label219.Name = "label219";
            this.label219.Size = new System.Drawing.Size(33, 13);
            this.label219.TabIndex = 656;
            this.label219.Text = "Navn";
            // 
            // TbxWoProductSurchargeText
            // 
            appearance68.BackColor = System.Drawing.Color.White;
            this.TbxWoProductSurchargeText.Appearance = appearance68;
            this.TbxWoProductSurchargeText.BackColor = System.Drawing.Color.White;
            this.TbxWoProductSurchargeText.Location = new System.Drawing.Point(150, 38);
            this.TbxWoProductSurchargeText.MaxLength = 100;
            this.TbxWoProductSurchargeText.Name = "TbxWoProductSurchargeText";
            this.TbxWoProductSurchargeText.Size = new System.Drawing.Size(225, 21);
            this.TbxWoProductSurchargeText.TabIndex = 657;
            // 
            // GbServiceSurcharge
            // 
            this.GbServiceSurcharge.Controls.Add(this.ultraExpandableGroupBoxPanel39);
            this.GbServiceSurcharge.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbServiceSurcharge.ExpandedSize = new System.Drawing.Size(777, 123);
            this.GbServiceSurcharge.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.GbServiceSurcharge.Location = new System.Drawing.Point(0, 949);
            this.GbServiceSurcharge.Name = "GbServiceSurcharge";
            this.GbServiceSurcharge.Size = new System.Drawing.Size(777, 123);
            this.GbServiceSurcharge.TabIndex = 755;
            this.GbServiceSurcharge.Text = "Ydelses tillæg";
            // 
            // ultraExpandableGroupBoxPanel39
            // 
            this.ultraExpandableGroupBoxPanel39.Controls.Add(this.label65);
            this.ultraExpandableGroupBoxPanel39.Controls.Add(this.label214);
            this.ultraExpandableGroupBoxPanel39.Controls.Add(this.label217);
            this.ultraExpandableGroupBoxPanel39.Controls.Add(this.TbxWoServiceSurchargePct);
            this.ultraExpandableGroupBoxPanel39.Controls.Add(this.TbxWoServiceSurchargeProduct);
            this.ultraExpandableGroupBoxPanel39.Controls.Add(this.BtnWoServiceSurchargeText);
            this.ultraExpandableGroupBoxPanel39.Controls.Add(this.label216);
            this.ultraExpandableGroupBoxPanel39.Controls.Add(this.TbxWoServiceSurchargeText);
            this.ultraExpandableGroupBoxPanel39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel39.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel39.Name = "ultraExpandableGroupBoxPanel39";
            this.ultraExpandableGroupBoxPanel39.Size = new System.Drawing.Size(771, 101);
            this.ultraExpandableGroupBoxPanel39.TabIndex = 0;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(381, 14);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(47, 13);
            this.label65.TabIndex = 668;
            this.label65.Text = "(F5-Søg)";
            // 
            // label214
            // 
            this.label214.AutoSize = true;
            this.label214.Location = new System.Drawing.Point(8, 68);
            this.label214.Name = "label214";
            this.label214.Size = new System.Drawing.Size(44, 13);
            this.label214.TabIndex = 667;
            this.label214.Text = "Procent";
            // 
            // label217
            // 
            this.label217.AutoSize = true;
            this.label217.Location = new System.Drawing.Point(8, 14);
            this.label217.Name = "label217";
            this.label217.Size = new System.Drawing.Size(87, 13);
            this.label217.TabIndex = 662;
            this.label217.Text = "Varenr. (F5=Søg)";
            // 
            // TbxWoServiceSurchargePct
            // 
            this.TbxWoServiceSurchargePct.Location = new System.Drawing.Point(150, 64);
            this.TbxWoServiceSurchargePct.MaskInput = "{double:4.2}";
            this.TbxWoServiceSurchargePct.MaxValue = ((object)(999m));
            this.TbxWoServiceSurchargePct.MinValue = ((object)(-100m));
            this.TbxWoServiceSurchargePct.Name = "TbxWoServiceSurchargePct";
            this.TbxWoServiceSurchargePct.Nullable = true;
            this.TbxWoServiceSurchargePct.NullText = "0";
            this.TbxWoServiceSurchargePct.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxWoServiceSurchargePct.PromptChar = ' ';
            this.TbxWoServiceSurchargePct.Size = new System.Drawing.Size(77, 21);
            this.TbxWoServiceSurchargePct.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.TbxWoServiceSurchargePct.TabIndex = 666;
            this.TbxWoServiceSurchargePct.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // TbxWoServiceSurchargeProduct
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.BackColorDisabled = System.Drawing.Color.White;
            appearance20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance20.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance20.TextHAlignAsString = "Right";
            this.TbxWoServiceSurchargeProduct.Appearance = appearance20;
            this.TbxWoServiceSurchargeProduct.BackColor = System.Drawing.Color.White;
            this.TbxWoServiceSurchargeProduct.Location = new System.Drawing.Point(150, 10);
            this.TbxWoServiceSurchargeProduct.Name = "TbxWoServiceSurchargeProduct";
            this.TbxWoServiceSurchargeProduct.Size = new System.Drawing.Size(225, 21);
            this.TbxWoServiceSurchargeProduct.TabIndex = 661;
            this.TbxWoServiceSurchargeProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxServiceSurchargeProduct_KeyDown);
            // 
            // BtnWoServiceSurchargeText
            // 
            appearance24.Image = global::Landaro.Shared_forms.Properties.Resources.popup_dialog;
            appearance24.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.BtnWoServiceSurchargeText.Appearance = appearance24;
            this.BtnWoServiceSurchargeText.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.BtnWoServiceSurchargeText.Location = new System.Drawing.Point(384, 37);
            this.BtnWoServiceSurchargeText.Margin = new System.Windows.Forms.Padding(0);
            this.BtnWoServiceSurchargeText.Name = "BtnWoServiceSurchargeText";
            this.BtnWoServiceSurchargeText.Size = new System.Drawing.Size(25, 21);
            this.BtnWoServiceSurchargeText.TabIndex = 665;
            this.BtnWoServiceSurchargeText.Click += new System.EventHandler(this.BtnServiceSurchargeText_Click);
            // 
            // label216
            // 
            this.label216.AutoSize = true;
            this.label216.Location = new System.Drawing.Point(8, 41);
            this.label216.Name = "label216";
            this.label216.Size = new System.Drawing.Size(33, 13);
            this.label216.TabIndex = 663;
            this.label216.Text = "Navn";
            // 
            // TbxWoServiceSurchargeText
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            this.TbxWoServiceSurchargeText.Appearance = appearance23;
            this.TbxWoServiceSurchargeText.BackColor = System.Drawing.Color.White;
            this.TbxWoServiceSurchargeText.Location = new System.Drawing.Point(150, 37);
            this.TbxWoServiceSurchargeText.MaxLength = 100;
            this.TbxWoServiceSurchargeText.Name = "TbxWoServiceSurchargeText";
            this.TbxWoServiceSurchargeText.Size = new System.Drawing.Size(225, 21);
            this.TbxWoServiceSurchargeText.TabIndex = 664;
            // 
            // ultraExpandableGroupBox38
            // 
            this.ultraExpandableGroupBox38.Controls.Add(this.ultraExpandableGroupBoxPanel38);
            this.ultraExpandableGroupBox38.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox38.ExpandedSize = new System.Drawing.Size(777, 456);
            this.ultraExpandableGroupBox38.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox38.Location = new System.Drawing.Point(0, 493);
            this.ultraExpandableGroupBox38.Name = "ultraExpandableGroupBox38";
            this.ultraExpandableGroupBox38.Size = new System.Drawing.Size(777, 456);
            this.ultraExpandableGroupBox38.TabIndex = 754;
            this.ultraExpandableGroupBox38.Text = "Default Start- Stop- dato/tider ved oprettelse";
            // 
            // ultraExpandableGroupBoxPanel38
            // 
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.wo_CalcDeliveryDate);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label18);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label158);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label114);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label103);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label115);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.wo_start_time);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label116);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.wo_end_time);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label117);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label104);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label129);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.wo_duration);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label125);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label105);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label126);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.wo_date_start_calc_type);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label127);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label106);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label128);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label107);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label124);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label108);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label123);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label110);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label122);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label119);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label121);
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.label120);
            this.ultraExpandableGroupBoxPanel38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel38.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel38.Name = "ultraExpandableGroupBoxPanel38";
            this.ultraExpandableGroupBoxPanel38.Size = new System.Drawing.Size(771, 434);
            this.ultraExpandableGroupBoxPanel38.TabIndex = 0;
            // 
            // wo_CalcDeliveryDate
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            this.wo_CalcDeliveryDate.Appearance = appearance19;
            this.wo_CalcDeliveryDate.BackColor = System.Drawing.Color.White;
            this.wo_CalcDeliveryDate.Location = new System.Drawing.Point(222, 107);
            this.wo_CalcDeliveryDate.MaskInput = "nnnnnnnnn";
            this.wo_CalcDeliveryDate.MaxValue = ((object)(365));
            this.wo_CalcDeliveryDate.MinValue = ((object)(1));
            this.wo_CalcDeliveryDate.Name = "wo_CalcDeliveryDate";
            this.wo_CalcDeliveryDate.Nullable = true;
            this.wo_CalcDeliveryDate.NullText = "1";
            this.wo_CalcDeliveryDate.PromptChar = ' ';
            this.wo_CalcDeliveryDate.Size = new System.Drawing.Size(77, 21);
            this.wo_CalcDeliveryDate.TabIndex = 40;
            this.wo_CalcDeliveryDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(14, 111);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(157, 13);
            this.label18.TabIndex = 1075;
            this.label18.Text = "Leveringsdato efter planlagt slut";
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Location = new System.Drawing.Point(301, 111);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(179, 13);
            this.label158.TabIndex = 1076;
            this.label158.Text = "Angiv tid i hele dage (max 365 dage)";
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label114.Location = new System.Drawing.Point(14, 323);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(46, 13);
            this.label114.TabIndex = 1073;
            this.label114.Text = "Type 3";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(14, 30);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(132, 13);
            this.label103.TabIndex = 1037;
            this.label103.Text = "Arbejdstid start {start_time}";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(14, 365);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(249, 13);
            this.label115.TabIndex = 1072;
            this.label115.Text = "- Sluttid => { Beregnes Starttid + angivet varighed. }";
            // 
            // wo_start_time
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            this.wo_start_time.Appearance = appearance18;
            this.wo_start_time.BackColor = System.Drawing.Color.White;
            this.wo_start_time.Location = new System.Drawing.Point(222, 26);
            this.wo_start_time.MaskInput = "nnnnnnnnn";
            this.wo_start_time.MaxValue = ((object)(1000));
            this.wo_start_time.MinValue = ((object)(1));
            this.wo_start_time.Name = "wo_start_time";
            this.wo_start_time.Nullable = true;
            this.wo_start_time.NullText = "1";
            this.wo_start_time.PromptChar = ' ';
            this.wo_start_time.Size = new System.Drawing.Size(77, 21);
            this.wo_start_time.TabIndex = 10;
            this.wo_start_time.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(14, 352);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(189, 13);
            this.label116.TabIndex = 1071;
            this.label116.Text = "- Starttid => { Angivet Arbejdstid start. }";
            // 
            // wo_end_time
            // 
            appearance50.BackColor = System.Drawing.Color.White;
            this.wo_end_time.Appearance = appearance50;
            this.wo_end_time.BackColor = System.Drawing.Color.White;
            this.wo_end_time.Location = new System.Drawing.Point(222, 53);
            this.wo_end_time.MaskInput = "{LOC}nn,nnn,nnn";
            this.wo_end_time.MaxValue = ((object)(1000));
            this.wo_end_time.MinValue = ((object)(1));
            this.wo_end_time.Name = "wo_end_time";
            this.wo_end_time.Nullable = true;
            this.wo_end_time.NullText = "1";
            this.wo_end_time.PromptChar = ' ';
            this.wo_end_time.Size = new System.Drawing.Size(77, 21);
            this.wo_end_time.TabIndex = 20;
            this.wo_end_time.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(14, 339);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(130, 13);
            this.label117.TabIndex = 1070;
            this.label117.Text = "- Startdato { d.d. + 1 dag }";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(14, 57);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(126, 13);
            this.label104.TabIndex = 1039;
            this.label104.Text = "Arbejdstid slut {end_time}";
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(14, 290);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(249, 13);
            this.label129.TabIndex = 1069;
            this.label129.Text = "- Sluttid => { Beregnes Starttid + angivet varighed. }";
            // 
            // wo_duration
            // 
            appearance38.BackColor = System.Drawing.Color.White;
            this.wo_duration.Appearance = appearance38;
            this.wo_duration.BackColor = System.Drawing.Color.White;
            this.wo_duration.Location = new System.Drawing.Point(222, 80);
            this.wo_duration.MaskInput = "nnnnnnnnn";
            this.wo_duration.MaxValue = ((object)(10000));
            this.wo_duration.MinValue = ((object)(1));
            this.wo_duration.Name = "wo_duration";
            this.wo_duration.Nullable = true;
            this.wo_duration.NullText = "1";
            this.wo_duration.PromptChar = ' ';
            this.wo_duration.Size = new System.Drawing.Size(77, 21);
            this.wo_duration.TabIndex = 30;
            this.wo_duration.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label125.Location = new System.Drawing.Point(14, 235);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(46, 13);
            this.label125.TabIndex = 1068;
            this.label125.Text = "Type 2";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(14, 84);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(181, 13);
            this.label105.TabIndex = 1041;
            this.label105.Text = "Arbejdsordre time varighed {duration}";
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(14, 277);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(358, 13);
            this.label126.TabIndex = 1067;
            this.label126.Text = "=> { Aktuelt klokkeslet > XX:30 min, oprundes til næste hele time + 1 time }";
            // 
            // wo_date_start_calc_type
            // 
            valueListItem1.DataValue = ((object)(1));
            valueListItem1.DisplayText = "Type 1";
            valueListItem2.DataValue = ((object)(2));
            valueListItem2.DisplayText = "Type 2";
            valueListItem3.DataValue = ((object)(3));
            valueListItem3.DisplayText = "Type 3";
            this.wo_date_start_calc_type.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.wo_date_start_calc_type.Location = new System.Drawing.Point(222, 134);
            this.wo_date_start_calc_type.Name = "wo_date_start_calc_type";
            this.wo_date_start_calc_type.Size = new System.Drawing.Size(77, 21);
            this.wo_date_start_calc_type.TabIndex = 50;
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(14, 264);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(388, 13);
            this.label127.TabIndex = 1066;
            this.label127.Text = "- Starttid =>  { Aktuelt klokkeslet < XX:30 min, oprundes til næste hele time }, e" +
    "ller";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(14, 138);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(105, 13);
            this.label106.TabIndex = 1042;
            this.label106.Text = "Dato beregningstype";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(14, 251);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(91, 13);
            this.label128.TabIndex = 1065;
            this.label128.Text = "- Startdato { d.d. }";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label107.Location = new System.Drawing.Point(14, 395);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(443, 13);
            this.label107.TabIndex = 1056;
            this.label107.Text = "OBS: Ved Type1/Type2, Hvis Starttid > Arbejdstid slut, så anvendes beregningstype" +
    " Type 3.";
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label124.Location = new System.Drawing.Point(14, 166);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(46, 13);
            this.label124.TabIndex = 1064;
            this.label124.Text = "Type 1";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(301, 30);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(190, 13);
            this.label108.TabIndex = 1057;
            this.label108.Text = "Angiv klokken i hele timer (kl. 7:00 = 7)";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(14, 208);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(249, 13);
            this.label123.TabIndex = 1063;
            this.label123.Text = "- Sluttid => { Beregnes Starttid + angivet varighed. }";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(301, 56);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(202, 13);
            this.label110.TabIndex = 1058;
            this.label110.Text = "Angiv klokken i hele timer (kl. 16:00 = 16)";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(14, 195);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(297, 13);
            this.label122.TabIndex = 1062;
            this.label122.Text = "- Starttid = { Aktuelt klokkeslet, oprundes til næste hele time. }";
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(301, 84);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(190, 13);
            this.label119.TabIndex = 1059;
            this.label119.Text = "Angiv tid i hele timer (max 10.000 timer)";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(14, 182);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(91, 13);
            this.label121.TabIndex = 1061;
            this.label121.Text = "- Startdato { d.d. }";
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(223, 10);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(64, 13);
            this.label120.TabIndex = 1060;
            this.label120.Text = "( hele timer )";
            // 
            // ultraExpandableGroupBox37
            // 
            this.ultraExpandableGroupBox37.Controls.Add(this.ultraExpandableGroupBoxPanel37);
            this.ultraExpandableGroupBox37.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox37.ExpandedSize = new System.Drawing.Size(777, 66);
            this.ultraExpandableGroupBox37.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox37.Location = new System.Drawing.Point(0, 427);
            this.ultraExpandableGroupBox37.Name = "ultraExpandableGroupBox37";
            this.ultraExpandableGroupBox37.Size = new System.Drawing.Size(777, 66);
            this.ultraExpandableGroupBox37.TabIndex = 753;
            this.ultraExpandableGroupBox37.Text = "Service kartotek";
            // 
            // ultraExpandableGroupBoxPanel37
            // 
            this.ultraExpandableGroupBoxPanel37.Controls.Add(this.label161);
            this.ultraExpandableGroupBoxPanel37.Controls.Add(this.cb_wo_startdate_service_back_from_now);
            this.ultraExpandableGroupBoxPanel37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel37.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel37.Name = "ultraExpandableGroupBoxPanel37";
            this.ultraExpandableGroupBoxPanel37.Size = new System.Drawing.Size(771, 44);
            this.ultraExpandableGroupBoxPanel37.TabIndex = 0;
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Location = new System.Drawing.Point(8, 10);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(380, 13);
            this.label161.TabIndex = 1060;
            this.label161.Text = "Må Startdato på Servicekald (Arbejdsordre) blive oprettet med startdato bagud?";
            // 
            // cb_wo_startdate_service_back_from_now
            // 
            this.cb_wo_startdate_service_back_from_now.AutoSize = true;
            this.cb_wo_startdate_service_back_from_now.Location = new System.Drawing.Point(568, 10);
            this.cb_wo_startdate_service_back_from_now.Name = "cb_wo_startdate_service_back_from_now";
            this.cb_wo_startdate_service_back_from_now.Size = new System.Drawing.Size(14, 13);
            this.cb_wo_startdate_service_back_from_now.TabIndex = 1059;
            // 
            // ultraExpandableGroupBox36
            // 
            this.ultraExpandableGroupBox36.Controls.Add(this.ultraExpandableGroupBoxPanel36);
            this.ultraExpandableGroupBox36.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox36.ExpandedSize = new System.Drawing.Size(777, 98);
            this.ultraExpandableGroupBox36.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox36.Location = new System.Drawing.Point(0, 329);
            this.ultraExpandableGroupBox36.Name = "ultraExpandableGroupBox36";
            this.ultraExpandableGroupBox36.Size = new System.Drawing.Size(777, 98);
            this.ultraExpandableGroupBox36.TabIndex = 752;
            this.ultraExpandableGroupBox36.Text = "Notat (Ctrl+N) automatisk popup";
            // 
            // ultraExpandableGroupBoxPanel36
            // 
            this.ultraExpandableGroupBoxPanel36.Controls.Add(this.cb_wo_ctrl_n_pop_up_automatic_other_line);
            this.ultraExpandableGroupBoxPanel36.Controls.Add(this.cb_wo_ctrl_n_pop_up_automatic_text_line);
            this.ultraExpandableGroupBoxPanel36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel36.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel36.Name = "ultraExpandableGroupBoxPanel36";
            this.ultraExpandableGroupBoxPanel36.Size = new System.Drawing.Size(771, 76);
            this.ultraExpandableGroupBoxPanel36.TabIndex = 0;
            // 
            // cb_wo_ctrl_n_pop_up_automatic_other_line
            // 
            this.cb_wo_ctrl_n_pop_up_automatic_other_line.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_wo_ctrl_n_pop_up_automatic_other_line.Location = new System.Drawing.Point(8, 36);
            this.cb_wo_ctrl_n_pop_up_automatic_other_line.Name = "cb_wo_ctrl_n_pop_up_automatic_other_line";
            this.cb_wo_ctrl_n_pop_up_automatic_other_line.Size = new System.Drawing.Size(574, 20);
            this.cb_wo_ctrl_n_pop_up_automatic_other_line.TabIndex = 1061;
            this.cb_wo_ctrl_n_pop_up_automatic_other_line.Text = "Vare og Finans -linjer (Automatisk popup)";
            // 
            // cb_wo_ctrl_n_pop_up_automatic_text_line
            // 
            this.cb_wo_ctrl_n_pop_up_automatic_text_line.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_wo_ctrl_n_pop_up_automatic_text_line.Location = new System.Drawing.Point(8, 10);
            this.cb_wo_ctrl_n_pop_up_automatic_text_line.Name = "cb_wo_ctrl_n_pop_up_automatic_text_line";
            this.cb_wo_ctrl_n_pop_up_automatic_text_line.Size = new System.Drawing.Size(574, 20);
            this.cb_wo_ctrl_n_pop_up_automatic_text_line.TabIndex = 1059;
            this.cb_wo_ctrl_n_pop_up_automatic_text_line.Text = "Tekst -linjer - (Automatisk popup)";
            // 
            // GbProfit
            // 
            this.GbProfit.Controls.Add(this.ultraExpandableGroupBoxPanel35);
            this.GbProfit.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbProfit.ExpandedSize = new System.Drawing.Size(777, 142);
            this.GbProfit.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.GbProfit.Location = new System.Drawing.Point(0, 187);
            this.GbProfit.Name = "GbProfit";
            this.GbProfit.Size = new System.Drawing.Size(777, 142);
            this.GbProfit.TabIndex = 751;
            this.GbProfit.Text = "Linje avance";
            // 
            // ultraExpandableGroupBoxPanel35
            // 
            this.ultraExpandableGroupBoxPanel35.Controls.Add(this.TbxWoCalcLineProfitBOM);
            this.ultraExpandableGroupBoxPanel35.Controls.Add(this.CbxWoUseCalcLineProfit);
            this.ultraExpandableGroupBoxPanel35.Controls.Add(this.TbxWoCalcLineProfitCollection);
            this.ultraExpandableGroupBoxPanel35.Controls.Add(this.TbxWoCalcLineProfitServices);
            this.ultraExpandableGroupBoxPanel35.Controls.Add(this.label215);
            this.ultraExpandableGroupBoxPanel35.Controls.Add(this.RdoWoCalcLineProfitPriceType);
            this.ultraExpandableGroupBoxPanel35.Controls.Add(this.TbxWoCalcLineProfitProduct);
            this.ultraExpandableGroupBoxPanel35.Controls.Add(this.CbxWoCalcLineProfitProduct);
            this.ultraExpandableGroupBoxPanel35.Controls.Add(this.CbxWoCalcLineProfitServices);
            this.ultraExpandableGroupBoxPanel35.Controls.Add(this.CbxWoCalcLineProfitBOM);
            this.ultraExpandableGroupBoxPanel35.Controls.Add(this.CbxWoCalcLineProfitCollection);
            this.ultraExpandableGroupBoxPanel35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel35.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel35.Name = "ultraExpandableGroupBoxPanel35";
            this.ultraExpandableGroupBoxPanel35.Size = new System.Drawing.Size(771, 120);
            this.ultraExpandableGroupBoxPanel35.TabIndex = 0;
            // 
            // TbxWoCalcLineProfitBOM
            // 
            this.TbxWoCalcLineProfitBOM.Location = new System.Drawing.Point(522, 82);
            this.TbxWoCalcLineProfitBOM.MaskInput = "{double:4.2}";
            this.TbxWoCalcLineProfitBOM.MaxValue = ((object)(999m));
            this.TbxWoCalcLineProfitBOM.MinValue = ((object)(0m));
            this.TbxWoCalcLineProfitBOM.Name = "TbxWoCalcLineProfitBOM";
            this.TbxWoCalcLineProfitBOM.Nullable = true;
            this.TbxWoCalcLineProfitBOM.NullText = "0";
            this.TbxWoCalcLineProfitBOM.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxWoCalcLineProfitBOM.PromptChar = ' ';
            this.TbxWoCalcLineProfitBOM.Size = new System.Drawing.Size(60, 21);
            this.TbxWoCalcLineProfitBOM.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.TbxWoCalcLineProfitBOM.TabIndex = 60;
            this.TbxWoCalcLineProfitBOM.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // CbxWoUseCalcLineProfit
            // 
            this.CbxWoUseCalcLineProfit.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxWoUseCalcLineProfit.Location = new System.Drawing.Point(8, 10);
            this.CbxWoUseCalcLineProfit.Name = "CbxWoUseCalcLineProfit";
            this.CbxWoUseCalcLineProfit.Size = new System.Drawing.Size(574, 20);
            this.CbxWoUseCalcLineProfit.TabIndex = 10;
            this.CbxWoUseCalcLineProfit.Text = "Brug avance opsætning";
            // 
            // TbxWoCalcLineProfitCollection
            // 
            this.TbxWoCalcLineProfitCollection.Location = new System.Drawing.Point(221, 82);
            this.TbxWoCalcLineProfitCollection.MaskInput = "{double:4.2}";
            this.TbxWoCalcLineProfitCollection.MaxValue = ((object)(999m));
            this.TbxWoCalcLineProfitCollection.MinValue = ((object)(0m));
            this.TbxWoCalcLineProfitCollection.Name = "TbxWoCalcLineProfitCollection";
            this.TbxWoCalcLineProfitCollection.Nullable = true;
            this.TbxWoCalcLineProfitCollection.NullText = "0";
            this.TbxWoCalcLineProfitCollection.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxWoCalcLineProfitCollection.PromptChar = ' ';
            this.TbxWoCalcLineProfitCollection.Size = new System.Drawing.Size(60, 21);
            this.TbxWoCalcLineProfitCollection.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.TbxWoCalcLineProfitCollection.TabIndex = 50;
            this.TbxWoCalcLineProfitCollection.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // TbxWoCalcLineProfitServices
            // 
            this.TbxWoCalcLineProfitServices.Location = new System.Drawing.Point(370, 82);
            this.TbxWoCalcLineProfitServices.MaskInput = "{double:4.2}";
            this.TbxWoCalcLineProfitServices.MaxValue = ((object)(999m));
            this.TbxWoCalcLineProfitServices.MinValue = ((object)(0m));
            this.TbxWoCalcLineProfitServices.Name = "TbxWoCalcLineProfitServices";
            this.TbxWoCalcLineProfitServices.Nullable = true;
            this.TbxWoCalcLineProfitServices.NullText = "0";
            this.TbxWoCalcLineProfitServices.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxWoCalcLineProfitServices.PromptChar = ' ';
            this.TbxWoCalcLineProfitServices.Size = new System.Drawing.Size(60, 21);
            this.TbxWoCalcLineProfitServices.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.TbxWoCalcLineProfitServices.TabIndex = 40;
            this.TbxWoCalcLineProfitServices.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // label215
            // 
            this.label215.AutoSize = true;
            this.label215.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label215.Location = new System.Drawing.Point(8, 62);
            this.label215.Name = "label215";
            this.label215.Size = new System.Drawing.Size(67, 15);
            this.label215.TabIndex = 1036;
            this.label215.Text = "Varetyper";
            // 
            // RdoWoCalcLineProfitPriceType
            // 
            this.RdoWoCalcLineProfitPriceType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem4.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem4.DataValue = "cost_price";
            valueListItem4.DisplayText = "Kostpris";
            valueListItem5.DataValue = "list_price";
            valueListItem5.DisplayText = "Listepris";
            this.RdoWoCalcLineProfitPriceType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.RdoWoCalcLineProfitPriceType.ItemSpacingHorizontal = 40;
            this.RdoWoCalcLineProfitPriceType.Location = new System.Drawing.Point(8, 38);
            this.RdoWoCalcLineProfitPriceType.Name = "RdoWoCalcLineProfitPriceType";
            this.RdoWoCalcLineProfitPriceType.Size = new System.Drawing.Size(574, 15);
            this.RdoWoCalcLineProfitPriceType.TabIndex = 20;
            // 
            // TbxWoCalcLineProfitProduct
            // 
            this.TbxWoCalcLineProfitProduct.Location = new System.Drawing.Point(57, 82);
            this.TbxWoCalcLineProfitProduct.MaskInput = "{double:4.2}";
            this.TbxWoCalcLineProfitProduct.MaxValue = ((object)(999m));
            this.TbxWoCalcLineProfitProduct.MinValue = ((object)(0m));
            this.TbxWoCalcLineProfitProduct.Name = "TbxWoCalcLineProfitProduct";
            this.TbxWoCalcLineProfitProduct.Nullable = true;
            this.TbxWoCalcLineProfitProduct.NullText = "0";
            this.TbxWoCalcLineProfitProduct.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxWoCalcLineProfitProduct.PromptChar = ' ';
            this.TbxWoCalcLineProfitProduct.Size = new System.Drawing.Size(60, 21);
            this.TbxWoCalcLineProfitProduct.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.TbxWoCalcLineProfitProduct.TabIndex = 30;
            this.TbxWoCalcLineProfitProduct.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // CbxWoCalcLineProfitProduct
            // 
            appearance62.FontData.SizeInPoints = 9F;
            this.CbxWoCalcLineProfitProduct.Appearance = appearance62;
            this.CbxWoCalcLineProfitProduct.AutoSize = true;
            this.CbxWoCalcLineProfitProduct.Location = new System.Drawing.Point(8, 83);
            this.CbxWoCalcLineProfitProduct.Name = "CbxWoCalcLineProfitProduct";
            this.CbxWoCalcLineProfitProduct.Size = new System.Drawing.Size(48, 19);
            this.CbxWoCalcLineProfitProduct.TabIndex = 1043;
            this.CbxWoCalcLineProfitProduct.Text = "Vare";
            // 
            // CbxWoCalcLineProfitServices
            // 
            appearance63.FontData.SizeInPoints = 9F;
            this.CbxWoCalcLineProfitServices.Appearance = appearance63;
            this.CbxWoCalcLineProfitServices.AutoSize = true;
            this.CbxWoCalcLineProfitServices.Location = new System.Drawing.Point(304, 83);
            this.CbxWoCalcLineProfitServices.Name = "CbxWoCalcLineProfitServices";
            this.CbxWoCalcLineProfitServices.Size = new System.Drawing.Size(63, 19);
            this.CbxWoCalcLineProfitServices.TabIndex = 1044;
            this.CbxWoCalcLineProfitServices.Text = "Ydelser";
            // 
            // CbxWoCalcLineProfitBOM
            // 
            appearance57.FontData.SizeInPoints = 9F;
            this.CbxWoCalcLineProfitBOM.Appearance = appearance57;
            this.CbxWoCalcLineProfitBOM.AutoSize = true;
            this.CbxWoCalcLineProfitBOM.Location = new System.Drawing.Point(454, 83);
            this.CbxWoCalcLineProfitBOM.Name = "CbxWoCalcLineProfitBOM";
            this.CbxWoCalcLineProfitBOM.Size = new System.Drawing.Size(68, 19);
            this.CbxWoCalcLineProfitBOM.TabIndex = 1046;
            this.CbxWoCalcLineProfitBOM.Text = "Stykliste";
            // 
            // CbxWoCalcLineProfitCollection
            // 
            appearance56.FontData.SizeInPoints = 9F;
            this.CbxWoCalcLineProfitCollection.Appearance = appearance56;
            this.CbxWoCalcLineProfitCollection.AutoSize = true;
            this.CbxWoCalcLineProfitCollection.Location = new System.Drawing.Point(141, 83);
            this.CbxWoCalcLineProfitCollection.Name = "CbxWoCalcLineProfitCollection";
            this.CbxWoCalcLineProfitCollection.Size = new System.Drawing.Size(79, 19);
            this.CbxWoCalcLineProfitCollection.TabIndex = 1045;
            this.CbxWoCalcLineProfitCollection.Text = "Samleliste";
            // 
            // ultraExpandableGroupBox33
            // 
            this.ultraExpandableGroupBox33.Controls.Add(this.ultraExpandableGroupBoxPanel33);
            this.ultraExpandableGroupBox33.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox33.ExpandedSize = new System.Drawing.Size(777, 187);
            this.ultraExpandableGroupBox33.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox33.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox33.Name = "ultraExpandableGroupBox33";
            this.ultraExpandableGroupBox33.Size = new System.Drawing.Size(777, 187);
            this.ultraExpandableGroupBox33.TabIndex = 749;
            this.ultraExpandableGroupBox33.Text = "Diverse";
            // 
            // ultraExpandableGroupBoxPanel33
            // 
            this.ultraExpandableGroupBoxPanel33.Controls.Add(this.cb_wo_set_clocking_at_create);
            this.ultraExpandableGroupBoxPanel33.Controls.Add(this.CbWoSelectAllEmpoyessOnCreate);
            this.ultraExpandableGroupBoxPanel33.Controls.Add(this.label24);
            this.ultraExpandableGroupBoxPanel33.Controls.Add(this.cb_set_new_line_date_from_head);
            this.ultraExpandableGroupBoxPanel33.Controls.Add(this.cb_calc_distribution_DB_DG_From);
            this.ultraExpandableGroupBoxPanel33.Controls.Add(this.cb_wo_set_mobile_at_create);
            this.ultraExpandableGroupBoxPanel33.Controls.Add(this.cb_wo_set_new_line_date_from_line_over);
            this.ultraExpandableGroupBoxPanel33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel33.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel33.Name = "ultraExpandableGroupBoxPanel33";
            this.ultraExpandableGroupBoxPanel33.Size = new System.Drawing.Size(771, 165);
            this.ultraExpandableGroupBoxPanel33.TabIndex = 0;
            // 
            // cb_wo_set_clocking_at_create
            // 
            this.cb_wo_set_clocking_at_create.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_wo_set_clocking_at_create.Location = new System.Drawing.Point(8, 63);
            this.cb_wo_set_clocking_at_create.Name = "cb_wo_set_clocking_at_create";
            this.cb_wo_set_clocking_at_create.Size = new System.Drawing.Size(574, 20);
            this.cb_wo_set_clocking_at_create.TabIndex = 42;
            this.cb_wo_set_clocking_at_create.Text = "Sæt [Kom og gå - synkronisering] ved oprettelse?";
            // 
            // CbWoSelectAllEmpoyessOnCreate
            // 
            this.CbWoSelectAllEmpoyessOnCreate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbWoSelectAllEmpoyessOnCreate.Location = new System.Drawing.Point(8, 138);
            this.CbWoSelectAllEmpoyessOnCreate.Name = "CbWoSelectAllEmpoyessOnCreate";
            this.CbWoSelectAllEmpoyessOnCreate.Size = new System.Drawing.Size(574, 20);
            this.CbWoSelectAllEmpoyessOnCreate.TabIndex = 41;
            this.CbWoSelectAllEmpoyessOnCreate.Text = "Ved oprettelse af en Arbejdsordre skal alle medarbejder vælges";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 14);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(263, 13);
            this.label24.TabIndex = 6;
            this.label24.Text = "DB/DG fordelings beregning af åbne/realiseret faktura";
            // 
            // cb_set_new_line_date_from_head
            // 
            this.cb_set_new_line_date_from_head.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_set_new_line_date_from_head.Location = new System.Drawing.Point(8, 112);
            this.cb_set_new_line_date_from_head.Name = "cb_set_new_line_date_from_head";
            this.cb_set_new_line_date_from_head.Size = new System.Drawing.Size(574, 20);
            this.cb_set_new_line_date_from_head.TabIndex = 40;
        }
    }
}
