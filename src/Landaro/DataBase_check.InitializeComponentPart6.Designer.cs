using System;
using System.Drawing;

using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Landaro.DAL;
using GlobalCacheAll;
using BCrypt.Net;
using Newtonsoft.Json;

namespace Landaro
{
    public partial class DataBase_check : System.Windows.Forms.Form
    { 
        private void InitializeComponentPart6()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataBase_check));
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            // 
            // bu_change_vat_on_debitor
            // 
            this.bu_change_vat_on_debitor.Name = "bu_change_vat_on_debitor";
            this.bu_change_vat_on_debitor.Size = new System.Drawing.Size(60, 29);
            this.bu_change_vat_on_debitor.TabIndex = 10;
            this.bu_change_vat_on_debitor.Text = "KØR";
            this.bu_change_vat_on_debitor.Click += new System.EventHandler(this.bu_change_vat_on_debitor_Click);
            // 
            // ultraGroupBox24
            // 
            this.ultraGroupBox24.Controls.Add(this.Lbl_vat_to_purch_id);
            this.ultraGroupBox24.Controls.Add(this.Lbl_vat_from_purch_id);
            this.ultraGroupBox24.Controls.Add(this.ultraLabel47);
            this.ultraGroupBox24.Controls.Add(this.tb_text_return);
            this.ultraGroupBox24.Controls.Add(this.tb_check_this_text);
            this.ultraGroupBox24.Controls.Add(this.progress_bar_purch);
            this.ultraGroupBox24.Controls.Add(this.label3);
            this.ultraGroupBox24.Controls.Add(this.cb_vat_to_purch);
            this.ultraGroupBox24.Controls.Add(this.cb_vat_from_purch);
            this.ultraGroupBox24.Controls.Add(this.label4);
            this.ultraGroupBox24.Controls.Add(this.ultraLabel40);
            this.ultraGroupBox24.Controls.Add(this.bu_change_vat_on_kreditor);
            this.ultraGroupBox24.Location = new System.Drawing.Point(5, 206);
            this.ultraGroupBox24.Name = "ultraGroupBox24";
            this.ultraGroupBox24.Size = new System.Drawing.Size(324, 161);
            this.ultraGroupBox24.TabIndex = 24;
            this.ultraGroupBox24.Text = "Kreditor momskode";
            // 
            // Lbl_vat_to_purch_id
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.Lbl_vat_to_purch_id.Appearance = appearance1;
            this.Lbl_vat_to_purch_id.AutoSize = true;
            this.Lbl_vat_to_purch_id.Location = new System.Drawing.Point(286, 73);
            this.Lbl_vat_to_purch_id.Name = "Lbl_vat_to_purch_id";
            this.Lbl_vat_to_purch_id.Size = new System.Drawing.Size(10, 14);
            this.Lbl_vat_to_purch_id.TabIndex = 742;
            this.Lbl_vat_to_purch_id.Text = "_";
            // 
            // Lbl_vat_from_purch_id
            // 
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.Lbl_vat_from_purch_id.Appearance = appearance2;
            this.Lbl_vat_from_purch_id.AutoSize = true;
            this.Lbl_vat_from_purch_id.Location = new System.Drawing.Point(286, 47);
            this.Lbl_vat_from_purch_id.Name = "Lbl_vat_from_purch_id";
            this.Lbl_vat_from_purch_id.Size = new System.Drawing.Size(10, 14);
            this.Lbl_vat_from_purch_id.TabIndex = 741;
            this.Lbl_vat_from_purch_id.Text = "_";
            // 
            // ultraLabel47
            // 
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel47.Appearance = appearance3;
            this.ultraLabel47.AutoSize = true;
            this.ultraLabel47.Location = new System.Drawing.Point(286, 23);
            this.ultraLabel47.Name = "ultraLabel47";
            this.ultraLabel47.Size = new System.Drawing.Size(15, 14);
            this.ultraLabel47.TabIndex = 740;
            this.ultraLabel47.Text = "ID";
            // 
            // tb_text_return
            // 
            this.tb_text_return.Location = new System.Drawing.Point(125, 132);
            this.tb_text_return.Name = "tb_text_return";
            this.tb_text_return.Size = new System.Drawing.Size(76, 21);
            this.tb_text_return.TabIndex = 739;
            this.tb_text_return.Visible = false;
            // 
            // tb_check_this_text
            // 
            this.tb_check_this_text.Location = new System.Drawing.Point(12, 132);
            this.tb_check_this_text.Name = "tb_check_this_text";
            this.tb_check_this_text.Size = new System.Drawing.Size(76, 21);
            this.tb_check_this_text.TabIndex = 738;
            this.tb_check_this_text.Visible = false;
            // 
            // progress_bar_purch
            // 
            this.progress_bar_purch.Location = new System.Drawing.Point(12, 98);
            this.progress_bar_purch.Name = "progress_bar_purch";
            this.progress_bar_purch.Size = new System.Drawing.Size(300, 21);
            this.progress_bar_purch.Step = 1;
            this.progress_bar_purch.TabIndex = 737;
            this.progress_bar_purch.Text = "[Formatted]";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 13);
            this.label3.TabIndex = 234;
            this.label3.Text = "Til";
            // 
            // cb_vat_to_purch
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.cb_vat_to_purch.Appearance = appearance4;
            this.cb_vat_to_purch.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cb_vat_to_purch.Location = new System.Drawing.Point(37, 70);
            this.cb_vat_to_purch.Name = "cb_vat_to_purch";
            this.cb_vat_to_purch.Size = new System.Drawing.Size(236, 21);
            this.cb_vat_to_purch.TabIndex = 233;
            this.cb_vat_to_purch.Tag = "Generalt - Indbetalingsmåde";
            this.cb_vat_to_purch.ValueChanged += new System.EventHandler(this.cb_vat_to_purch_ValueChanged);
            // 
            // cb_vat_from_purch
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.cb_vat_from_purch.Appearance = appearance5;
            this.cb_vat_from_purch.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cb_vat_from_purch.Location = new System.Drawing.Point(37, 43);
            this.cb_vat_from_purch.Name = "cb_vat_from_purch";
            this.cb_vat_from_purch.Size = new System.Drawing.Size(236, 21);
            this.cb_vat_from_purch.TabIndex = 232;
            this.cb_vat_from_purch.Tag = "Generalt - Indbetalingsmåde";
            this.cb_vat_from_purch.ValueChanged += new System.EventHandler(this.cb_vat_from_purch_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 13);
            this.label4.TabIndex = 231;
            this.label4.Text = "Fra";
            // 
            // ultraLabel40
            // 
            appearance6.TextVAlignAsString = "Middle";
            this.ultraLabel40.Appearance = appearance6;
            this.ultraLabel40.AutoSize = true;
            this.ultraLabel40.Location = new System.Drawing.Point(6, 23);
            this.ultraLabel40.Name = "ultraLabel40";
            this.ultraLabel40.Size = new System.Drawing.Size(195, 14);
            this.ultraLabel40.TabIndex = 9;
            this.ultraLabel40.Text = "Sætte ny momskode på alle kreditorer";
            // 
            // bu_change_vat_on_kreditor
            // 
            this.bu_change_vat_on_kreditor.Location = new System.Drawing.Point(252, 125);
            this.bu_change_vat_on_kreditor.Name = "bu_change_vat_on_kreditor";
            this.bu_change_vat_on_kreditor.Size = new System.Drawing.Size(60, 29);
            this.bu_change_vat_on_kreditor.TabIndex = 10;
            this.bu_change_vat_on_kreditor.Text = "KØR";
            this.bu_change_vat_on_kreditor.Click += new System.EventHandler(this.bu_change_vat_on_kreditor_Click);
            // 
            // ultraTabPageControl13
            // 
            this.ultraTabPageControl13.Controls.Add(this.ultraGroupBox30);
            this.ultraTabPageControl13.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl13.Name = "ultraTabPageControl13";
            this.ultraTabPageControl13.Size = new System.Drawing.Size(1699, 879);
            // 
            // ultraGroupBox30
            // 
            this.ultraGroupBox30.Controls.Add(this.CbxDevSettings00021);
            this.ultraGroupBox30.Controls.Add(this.CbxDevSettings00020);
            this.ultraGroupBox30.Controls.Add(this.CbxCustomerSettings00007);
            this.ultraGroupBox30.Controls.Add(this.CbxCustomerSettings00006);
            this.ultraGroupBox30.Controls.Add(this.CbxCustomerSettings00005);
            this.ultraGroupBox30.Controls.Add(this.CbxCustomerSettings00004);
            this.ultraGroupBox30.Controls.Add(this.CbxDevSettings00016);
            this.ultraGroupBox30.Controls.Add(this.cb_wo_LineImport);
            this.ultraGroupBox30.Controls.Add(this.CbxDevSettings00015);
            this.ultraGroupBox30.Controls.Add(this.CbxDevSettings00013);
            this.ultraGroupBox30.Controls.Add(this.CbxDevSettings00012);
            this.ultraGroupBox30.Controls.Add(this.cb_wo_LineBreak_DescriptionLine);
            this.ultraGroupBox30.Controls.Add(this.CbxDevSettings05);
            this.ultraGroupBox30.Controls.Add(this.CbxCustomerSettings00003);
            this.ultraGroupBox30.Controls.Add(this.CbxCustomerSettings01);
            this.ultraGroupBox30.Controls.Add(this.ultraButton30);
            this.ultraGroupBox30.Location = new System.Drawing.Point(5, 3);
            this.ultraGroupBox30.Name = "ultraGroupBox30";
            this.ultraGroupBox30.Size = new System.Drawing.Size(869, 422);
            this.ultraGroupBox30.TabIndex = 19;
            this.ultraGroupBox30.Text = "Developer settings";
            // 
            // CbxDevSettings00021
            // 
            this.CbxDevSettings00021.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxDevSettings00021.Location = new System.Drawing.Point(6, 120);
            this.CbxDevSettings00021.Name = "CbxDevSettings00021";
            this.CbxDevSettings00021.Size = new System.Drawing.Size(320, 40);
            this.CbxDevSettings00021.TabIndex = 732;
            this.CbxDevSettings00021.Text = "Vi alle mulighederne på momskode i opsætning til moms rapporten";
            // 
            // CbxDevSettings00020
            // 
            this.CbxDevSettings00020.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxDevSettings00020.Location = new System.Drawing.Point(6, 168);
            this.CbxDevSettings00020.Name = "CbxDevSettings00020";
            this.CbxDevSettings00020.Size = new System.Drawing.Size(320, 38);
            this.CbxDevSettings00020.TabIndex = 731;
            this.CbxDevSettings00020.Text = "(Solvang Maskinfabrik) Salgsordre Bogføring der ikke tager højde for moms på linjer.";
            // 
            // CbxCustomerSettings00007
            // 
            this.CbxCustomerSettings00007.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxCustomerSettings00007.Location = new System.Drawing.Point(358, 313);
            this.CbxCustomerSettings00007.Name = "CbxCustomerSettings00007";
            this.CbxCustomerSettings00007.Size = new System.Drawing.Size(460, 20);
            this.CbxCustomerSettings00007.TabIndex = 730;
            this.CbxCustomerSettings00007.Text = "Lindmark Tømrer Dokumenter i folder";
            // 
            // CbxCustomerSettings00006
            // 
            this.CbxCustomerSettings00006.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxCustomerSettings00006.Location = new System.Drawing.Point(358, 287);
            this.CbxCustomerSettings00006.Name = "CbxCustomerSettings00006";
            this.CbxCustomerSettings00006.Size = new System.Drawing.Size(460, 20);
            this.CbxCustomerSettings00006.TabIndex = 729;
            this.CbxCustomerSettings00006.Text = "Lindmark Tømrer: Sagsnr på AO";
            // 
            // CbxCustomerSettings00005
            // 
            this.CbxCustomerSettings00005.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxCustomerSettings00005.Location = new System.Drawing.Point(358, 221);
            this.CbxCustomerSettings00005.Name = "CbxCustomerSettings00005";
            this.CbxCustomerSettings00005.Size = new System.Drawing.Size(460, 20);
            this.CbxCustomerSettings00005.TabIndex = 728;
            this.CbxCustomerSettings00005.Text = "Kystbod";
            // 
            // CbxCustomerSettings00004
            // 
            this.CbxCustomerSettings00004.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxCustomerSettings00004.Location = new System.Drawing.Point(358, 261);
            this.CbxCustomerSettings00004.Name = "CbxCustomerSettings00004";
            this.CbxCustomerSettings00004.Size = new System.Drawing.Size(460, 20);
            this.CbxCustomerSettings00004.TabIndex = 727;
            this.CbxCustomerSettings00004.Text = "Lindmark Tømrer Styklistelinjer, Arbejdsordrelinjer, P-Andel";
            // 
            // CbxDevSettings00016
            // 
            this.CbxDevSettings00016.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxDevSettings00016.Location = new System.Drawing.Point(6, 100);
            this.CbxDevSettings00016.Name = "CbxDevSettings00016";
            this.CbxDevSettings00016.Size = new System.Drawing.Size(320, 20);
            this.CbxDevSettings00016.TabIndex = 725;
            this.CbxDevSettings00016.Text = "Ny Avanceform og beregning";
            // 
            // cb_wo_LineImport
            // 
            this.cb_wo_LineImport.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_wo_LineImport.Location = new System.Drawing.Point(358, 100);
            this.cb_wo_LineImport.Name = "cb_wo_LineImport";
            this.cb_wo_LineImport.Size = new System.Drawing.Size(460, 20);
            this.cb_wo_LineImport.TabIndex = 724;
            this.cb_wo_LineImport.Text = "Import af linjer til Møbelhuset Eksempel";
            // 
            // CbxDevSettings00015
            // 
            this.CbxDevSettings00015.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxDevSettings00015.Location = new System.Drawing.Point(6, 80);
            this.CbxDevSettings00015.Name = "CbxDevSettings00015";
            this.CbxDevSettings00015.Size = new System.Drawing.Size(320, 20);
            this.CbxDevSettings00015.TabIndex = 723;
            this.CbxDevSettings00015.Text = "Brug den gamle Intrastat";
            // 
            // CbxDevSettings00013
            // 
            this.CbxDevSettings00013.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxDevSettings00013.Location = new System.Drawing.Point(6, 60);
            this.CbxDevSettings00013.Name = "CbxDevSettings00013";
            this.CbxDevSettings00013.Size = new System.Drawing.Size(320, 20);
            this.CbxDevSettings00013.TabIndex = 721;
            this.CbxDevSettings00013.Text = "Gem Vare tbl lokalt som CSV fil.";
            // 
            // CbxDevSettings00012
            // 
            this.CbxDevSettings00012.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxDevSettings00012.Location = new System.Drawing.Point(6, 40);
            this.CbxDevSettings00012.Name = "CbxDevSettings00012";
            this.CbxDevSettings00012.Size = new System.Drawing.Size(320, 20);
            this.CbxDevSettings00012.TabIndex = 720;
            this.CbxDevSettings00012.Text = "Åbne købsordre fra Arbejdsordre linjer";
            // 
            // cb_wo_LineBreak_DescriptionLine
            // 
            this.cb_wo_LineBreak_DescriptionLine.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_wo_LineBreak_DescriptionLine.Location = new System.Drawing.Point(358, 80);
            this.cb_wo_LineBreak_DescriptionLine.Name = "cb_wo_LineBreak_DescriptionLine";
            this.cb_wo_LineBreak_DescriptionLine.Size = new System.Drawing.Size(460, 20);
            this.cb_wo_LineBreak_DescriptionLine.TabIndex = 719;
            this.cb_wo_LineBreak_DescriptionLine.Text = "Linjeskift på beskrivelselinje ved overførsel mellem AO -> SO (Aktiv regnskab)";
            // 
            // CbxDevSettings05
            // 
            this.CbxDevSettings05.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxDevSettings05.Location = new System.Drawing.Point(6, 20);
            this.CbxDevSettings05.Name = "CbxDevSettings05";
            this.CbxDevSettings05.Size = new System.Drawing.Size(320, 20);
            this.CbxDevSettings05.TabIndex = 718;
            this.CbxDevSettings05.Text = "Under Arbejdsordre";
            // 
            // CbxCustomerSettings00003
            // 
            this.CbxCustomerSettings00003.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxCustomerSettings00003.Location = new System.Drawing.Point(358, 40);
            this.CbxCustomerSettings00003.Name = "CbxCustomerSettings00003";
            this.CbxCustomerSettings00003.Size = new System.Drawing.Size(460, 20);
            this.CbxCustomerSettings00003.TabIndex = 710;
            this.CbxCustomerSettings00003.Text = "Hans Eksempel: Shipmondo";
            // 
            // CbxCustomerSettings01
            // 
            this.CbxCustomerSettings01.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxCustomerSettings01.Location = new System.Drawing.Point(358, 20);
            this.CbxCustomerSettings01.Name = "CbxCustomerSettings01";
            this.CbxCustomerSettings01.Size = new System.Drawing.Size(460, 20);
            this.CbxCustomerSettings01.TabIndex = 709;
            this.CbxCustomerSettings01.Text = "Fjordlink Data: Service linjer med saglspris 0.00";
            // 
            // ultraButton30
            // 
            this.ultraButton30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButton30.Location = new System.Drawing.Point(762, 387);
            this.ultraButton30.Name = "ultraButton30";
            this.ultraButton30.Size = new System.Drawing.Size(101, 29);
            this.ultraButton30.TabIndex = 706;
            this.ultraButton30.Text = "Gem settings";
            this.ultraButton30.Click += new System.EventHandler(this.ultraButton30_Click);
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.ultraGroupBox21);
            this.ultraTabPageControl9.Controls.Add(this.ultraGroupBox20);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(1699, 879);
            // 
            // ultraGroupBox21
            // 
            this.ultraGroupBox21.Controls.Add(this.ultraButton23);
            this.ultraGroupBox21.Controls.Add(this.ultraLabel37);
            this.ultraGroupBox21.Location = new System.Drawing.Point(5, 92);
            this.ultraGroupBox21.Name = "ultraGroupBox21";
            this.ultraGroupBox21.Size = new System.Drawing.Size(400, 83);
            this.ultraGroupBox21.TabIndex = 17;
            this.ultraGroupBox21.Text = "Landaro medarbejder på Arbejdsordre";
            // 
            // ultraButton23
            // 
            this.ultraButton23.Location = new System.Drawing.Point(318, 47);
            this.ultraButton23.Name = "ultraButton23";
            this.ultraButton23.Size = new System.Drawing.Size(60, 29);
            this.ultraButton23.TabIndex = 10;
            this.ultraButton23.Text = "KØR";
            this.ultraButton23.Click += new System.EventHandler(this.ultraButton23_Click);
            // 
            // ultraLabel37
            // 
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabel37.Appearance = appearance7;
            this.ultraLabel37.Location = new System.Drawing.Point(6, 15);
            this.ultraLabel37.Name = "ultraLabel37";
            this.ultraLabel37.Size = new System.Drawing.Size(372, 45);
            this.ultraLabel37.TabIndex = 9;
            this.ultraLabel37.Text = "Ændre at medarbejder på arbejdsordre fra at være linket på bilagsnr til linket på id. ";
            // 
            // ultraGroupBox20
            // 
            this.ultraGroupBox20.Controls.Add(this.ultraButton22);
            this.ultraGroupBox20.Controls.Add(this.ultraLabel36);
            this.ultraGroupBox20.Location = new System.Drawing.Point(5, 3);
            this.ultraGroupBox20.Name = "ultraGroupBox20";
            this.ultraGroupBox20.Size = new System.Drawing.Size(400, 83);
            this.ultraGroupBox20.TabIndex = 16;
            this.ultraGroupBox20.Text = "Landaro brugere";
            // 
            // ultraButton22
            // 
            this.ultraButton22.Location = new System.Drawing.Point(318, 47);
            this.ultraButton22.Name = "ultraButton22";
            this.ultraButton22.Size = new System.Drawing.Size(60, 29);
            this.ultraButton22.TabIndex = 10;
            this.ultraButton22.Text = "KØR";
            this.ultraButton22.Click += new System.EventHandler(this.ultraButton22_Click);
            // 
            // ultraLabel36
            // 
            appearance8.TextVAlignAsString = "Middle";
            this.ultraLabel36.Appearance = appearance8;
            this.ultraLabel36.Location = new System.Drawing.Point(6, 15);
            this.ultraLabel36.Name = "ultraLabel36";
            this.ultraLabel36.Size = new System.Drawing.Size(372, 45);
            this.ultraLabel36.TabIndex = 9;
            this.ultraLabel36.Text = "Flyt linket mellem medarbejder og bruger så brugeren er valg på medarbejderen";
            // 
            // ultraTabPageControl12
            // 
            this.ultraTabPageControl12.Controls.Add(this.ultraGroupBox28);
            this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(1699, 879);
            // 
            // ultraGroupBox28
            // 
            this.ultraGroupBox28.Controls.Add(this.ultraButton42);
            this.ultraGroupBox28.Controls.Add(this.LblDeleteEmailDone);
            this.ultraGroupBox28.Controls.Add(this.ultraButton28);
            this.ultraGroupBox28.Controls.Add(this.ultraLabel45);
            this.ultraGroupBox28.Location = new System.Drawing.Point(5, 3);
            this.ultraGroupBox28.Name = "ultraGroupBox28";
            this.ultraGroupBox28.Size = new System.Drawing.Size(400, 83);
            this.ultraGroupBox28.TabIndex = 18;
            this.ultraGroupBox28.Text = "Slet mails";
            // 
            // ultraButton42
            // 
            this.ultraButton42.Location = new System.Drawing.Point(136, 48);
            this.ultraButton42.Name = "ultraButton42";
            this.ultraButton42.Size = new System.Drawing.Size(118, 29);
            this.ultraButton42.TabIndex = 12;
            this.ultraButton42.Text = "Slet med z-entity";
            this.ultraButton42.Click += new System.EventHandler(this.ultraButton42_Click);
            // 
            // LblDeleteEmailDone
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.ForeColor = System.Drawing.Color.Green;
            appearance9.TextVAlignAsString = "Middle";
            this.LblDeleteEmailDone.Appearance = appearance9;
            this.LblDeleteEmailDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDeleteEmailDone.Location = new System.Drawing.Point(6, 47);
            this.LblDeleteEmailDone.Name = "LblDeleteEmailDone";
            this.LblDeleteEmailDone.Size = new System.Drawing.Size(248, 26);
            this.LblDeleteEmailDone.TabIndex = 11;
            this.LblDeleteEmailDone.Text = "DONE";
            this.LblDeleteEmailDone.Visible = false;
            // 
            // ultraButton28
            // 
            this.ultraButton28.Location = new System.Drawing.Point(260, 48);
            this.ultraButton28.Name = "ultraButton28";
            this.ultraButton28.Size = new System.Drawing.Size(118, 29);
            this.ultraButton28.TabIndex = 10;
            this.ultraButton28.Text = "Slet med EF6";
            this.ultraButton28.Click += new System.EventHandler(this.ultraButton28_Click);
            // 
            // ultraLabel45
            // 
            appearance10.TextVAlignAsString = "Middle";
            this.ultraLabel45.Appearance = appearance10;
            this.ultraLabel45.Location = new System.Drawing.Point(6, 22);
            this.ultraLabel45.Name = "ultraLabel45";
            this.ultraLabel45.Size = new System.Drawing.Size(372, 26);
            this.ultraLabel45.TabIndex = 9;
            this.ultraLabel45.Text = "Slet mailfiler i mails med status sendt der er ældre end 3 måneder";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox3);
            this.ultraTabPageControl3.Controls.Add(this.btn_check_udligninger);
            this.ultraTabPageControl3.Controls.Add(this.btn_check_udligninger_02);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1699, 879);
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.ultraGroupBox5);
            this.ultraGroupBox3.Controls.Add(this.gb_salgsposter);
            this.ultraGroupBox3.Controls.Add(this.gb_kassekladde);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 627);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(1699, 252);
            this.ultraGroupBox3.TabIndex = 18;
            this.ultraGroupBox3.Text = "Typer";
            // 
            // ultraGroupBox5
            // 
            this.ultraGroupBox5.Controls.Add(this.btn_check_all_kobsbilag);
            this.ultraGroupBox5.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox5.Controls.Add(this.tbx_kobsbilags_nr);
            this.ultraGroupBox5.Controls.Add(this.btn_check_kobsbilag);
            this.ultraGroupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox5.Location = new System.Drawing.Point(203, 16);
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            this.ultraGroupBox5.Size = new System.Drawing.Size(1288, 233);
            this.ultraGroupBox5.TabIndex = 21;
            this.ultraGroupBox5.Text = "ultraGroupBox5";
            // 
            // btn_check_all_kobsbilag
            // 
            this.btn_check_all_kobsbilag.Location = new System.Drawing.Point(23, 99);
            this.btn_check_all_kobsbilag.Name = "btn_check_all_kobsbilag";
            this.btn_check_all_kobsbilag.Size = new System.Drawing.Size(131, 23);
            this.btn_check_all_kobsbilag.TabIndex = 15;
            this.btn_check_all_kobsbilag.Text = "Alle Købsbilag";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(22, 26);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(86, 21);
            this.ultraLabel7.TabIndex = 14;
            this.ultraLabel7.Text = "Salgsbilags nr:";
            // 
            // tbx_kobsbilags_nr
            // 
            this.tbx_kobsbilags_nr.Location = new System.Drawing.Point(115, 22);
            this.tbx_kobsbilags_nr.Name = "tbx_kobsbilags_nr";
            this.tbx_kobsbilags_nr.Size = new System.Drawing.Size(54, 21);
            this.tbx_kobsbilags_nr.TabIndex = 13;
            // 
            // btn_check_kobsbilag
            // 
            this.btn_check_kobsbilag.Location = new System.Drawing.Point(22, 55);
            this.btn_check_kobsbilag.Name = "btn_check_kobsbilag";
            this.btn_check_kobsbilag.Size = new System.Drawing.Size(132, 23);
            this.btn_check_kobsbilag.TabIndex = 1;
            this.btn_check_kobsbilag.Text = "Købsbilag";
            this.btn_check_kobsbilag.Click += new System.EventHandler(this.btn_check_kobsfaktura_Click);
            // 
            // gb_salgsposter
            // 
            this.gb_salgsposter.Controls.Add(this.btn_check_all_salgsfaktura);
            this.gb_salgsposter.Controls.Add(this.ultraLabel5);
            this.gb_salgsposter.Controls.Add(this.btn_check_salgsbilag);
            this.gb_salgsposter.Controls.Add(this.tbx_salgsbilags_nr);
            this.gb_salgsposter.Dock = System.Windows.Forms.DockStyle.Left;
            this.gb_salgsposter.Location = new System.Drawing.Point(3, 16);
            this.gb_salgsposter.Name = "gb_salgsposter";
            this.gb_salgsposter.Size = new System.Drawing.Size(200, 233);
            this.gb_salgsposter.TabIndex = 20;
            this.gb_salgsposter.Text = "Salgsposter";
            // 
            // btn_check_all_salgsfaktura
            // 
            this.btn_check_all_salgsfaktura.Location = new System.Drawing.Point(19, 99);
            this.btn_check_all_salgsfaktura.Name = "btn_check_all_salgsfaktura";
            this.btn_check_all_salgsfaktura.Size = new System.Drawing.Size(131, 23);
            this.btn_check_all_salgsfaktura.TabIndex = 13;
            this.btn_check_all_salgsfaktura.Text = "Alle Salgsbilag";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(19, 26);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(86, 21);
            this.ultraLabel5.TabIndex = 12;
            this.ultraLabel5.Text = "Salgsbilags nr:";
            // 
            // btn_check_salgsbilag
            // 
            this.btn_check_salgsbilag.Location = new System.Drawing.Point(19, 55);
            this.btn_check_salgsbilag.Name = "btn_check_salgsbilag";
            this.btn_check_salgsbilag.Size = new System.Drawing.Size(131, 23);
            this.btn_check_salgsbilag.TabIndex = 0;
            this.btn_check_salgsbilag.Text = "Salgsbilag";
            this.btn_check_salgsbilag.Click += new System.EventHandler(this.btn_check_salgsfaktura_Click);
            // 
            // tbx_salgsbilags_nr
            // 
            this.tbx_salgsbilags_nr.Location = new System.Drawing.Point(112, 22);
            this.tbx_salgsbilags_nr.Name = "tbx_salgsbilags_nr";
            this.tbx_salgsbilags_nr.Size = new System.Drawing.Size(54, 21);
            this.tbx_salgsbilags_nr.TabIndex = 11;
            // 
            // gb_kassekladde
            // 
            this.gb_kassekladde.Controls.Add(this.ultraLabel3);
            this.gb_kassekladde.Controls.Add(this.btn_bogfor_kassekladder);
            this.gb_kassekladde.Controls.Add(this.tbx_Kassekladde_id);
            this.gb_kassekladde.Controls.Add(this.btn_check_kassekladde01);
            this.gb_kassekladde.Controls.Add(this.btn_bogfor_alle_kassekladder);
            this.gb_kassekladde.Controls.Add(this.btn_check_kassekladder);
            this.gb_kassekladde.Controls.Add(this.btn_check_kassekladde02);
            this.gb_kassekladde.Dock = System.Windows.Forms.DockStyle.Right;
            this.gb_kassekladde.Location = new System.Drawing.Point(1491, 16);
            this.gb_kassekladde.Name = "gb_kassekladde";
            this.gb_kassekladde.Size = new System.Drawing.Size(205, 233);
            this.gb_kassekladde.TabIndex = 19;
            this.gb_kassekladde.Text = "Kassekladde";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(16, 34);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(87, 21);
            this.ultraLabel3.TabIndex = 5;
            this.ultraLabel3.Text = "Kassekladde id:";
            // 
            // btn_bogfor_kassekladder
            // 
            this.btn_bogfor_kassekladder.Location = new System.Drawing.Point(32, 148);
            this.btn_bogfor_kassekladder.Name = "btn_bogfor_kassekladder";
            this.btn_bogfor_kassekladder.Size = new System.Drawing.Size(132, 23);
            this.btn_bogfor_kassekladder.TabIndex = 10;
            this.btn_bogfor_kassekladder.Text = "genBogfør kassekladde";
            this.btn_bogfor_kassekladder.Visible = false;
            this.btn_bogfor_kassekladder.Click += new System.EventHandler(this.btn_bogfor_kassekladder_Click);
            // 
            // tbx_Kassekladde_id
            // 
            this.tbx_Kassekladde_id.Location = new System.Drawing.Point(109, 36);
            this.tbx_Kassekladde_id.Name = "tbx_Kassekladde_id";
            this.tbx_Kassekladde_id.Size = new System.Drawing.Size(55, 21);
            this.tbx_Kassekladde_id.TabIndex = 4;
            // 
            // btn_check_kassekladde01
            // 
            this.btn_check_kassekladde01.Location = new System.Drawing.Point(32, 61);
            this.btn_check_kassekladde01.Name = "btn_check_kassekladde01";
            this.btn_check_kassekladde01.Size = new System.Drawing.Size(132, 23);
            this.btn_check_kassekladde01.TabIndex = 3;
            this.btn_check_kassekladde01.Text = "Kassekladde check 01";
            this.btn_check_kassekladde01.Click += new System.EventHandler(this.btn_check_kassekladde_Click);
            // 
            // btn_bogfor_alle_kassekladder
            // 
            this.btn_bogfor_alle_kassekladder.Location = new System.Drawing.Point(32, 177);
            this.btn_bogfor_alle_kassekladder.Name = "btn_bogfor_alle_kassekladder";
            this.btn_bogfor_alle_kassekladder.Size = new System.Drawing.Size(132, 23);
            this.btn_bogfor_alle_kassekladder.TabIndex = 9;
            this.btn_bogfor_alle_kassekladder.Text = "genBogfør alle Kassekladder";
            this.btn_bogfor_alle_kassekladder.Visible = false;
            this.btn_bogfor_alle_kassekladder.Click += new System.EventHandler(this.btn_bogfor_alle_kassekladder_Click);
            // 
            // btn_check_kassekladder
            // 
            this.btn_check_kassekladder.Location = new System.Drawing.Point(32, 119);
            this.btn_check_kassekladder.Name = "btn_check_kassekladder";
            this.btn_check_kassekladder.Size = new System.Drawing.Size(132, 23);
            this.btn_check_kassekladder.TabIndex = 2;
            this.btn_check_kassekladder.Text = "Alle Kassekladder";
            this.btn_check_kassekladder.Click += new System.EventHandler(this.btn_check_kassekladder_Click);
            // 
            // btn_check_kassekladde02
            // 
            this.btn_check_kassekladde02.Location = new System.Drawing.Point(32, 90);
            this.btn_check_kassekladde02.Name = "btn_check_kassekladde02";
            this.btn_check_kassekladde02.Size = new System.Drawing.Size(132, 23);
            this.btn_check_kassekladde02.TabIndex = 8;
            this.btn_check_kassekladde02.Text = "Kassekladde check 02";
            this.btn_check_kassekladde02.Click += new System.EventHandler(this.btn_check_kassekladde02_Click);
            // 
            // btn_check_udligninger
            // 
            this.btn_check_udligninger.Location = new System.Drawing.Point(512, 140);
            this.btn_check_udligninger.Name = "btn_check_udligninger";
            this.btn_check_udligninger.Size = new System.Drawing.Size(172, 23);
            this.btn_check_udligninger.TabIndex = 6;
            this.btn_check_udligninger.Text = "Udligner -> krepost/debpost";
            this.btn_check_udligninger.Click += new System.EventHandler(this.btn_check_udligninger_Click);
            // 
            // btn_check_udligninger_02
            // 
            this.btn_check_udligninger_02.Location = new System.Drawing.Point(512, 169);
            this.btn_check_udligninger_02.Name = "btn_check_udligninger_02";
            this.btn_check_udligninger_02.Size = new System.Drawing.Size(172, 23);
            this.btn_check_udligninger_02.TabIndex = 7;
            this.btn_check_udligninger_02.Text = "krepost/debpost -> udligner ";
            this.btn_check_udligninger_02.Click += new System.EventHandler(this.btn_check_udligninger_02_Click);
            // 
            // ultraTabPageControl14
            // 
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox55);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox54);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox53);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox44);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox43);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox42);
            this.ultraTabPageControl14.Controls.Add(this.ultraLabel64);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox41);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox40);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox39);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox38);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox37);
            this.ultraTabPageControl14.Controls.Add(this.CbCopyCompanyFromCompany);
            this.ultraTabPageControl14.Controls.Add(this.label10);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox36);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox35);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox34);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox33);
            this.ultraTabPageControl14.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl14.Name = "ultraTabPageControl14";
            this.ultraTabPageControl14.Size = new System.Drawing.Size(1699, 879);
            // 
            // ultraGroupBox55
            // 
            this.ultraGroupBox55.Controls.Add(this.BtnChangeOffsets);
            this.ultraGroupBox55.Controls.Add(this.ultraLabel83);
            this.ultraGroupBox55.Location = new System.Drawing.Point(411, 491);
            this.ultraGroupBox55.Name = "ultraGroupBox55";
            this.ultraGroupBox55.Size = new System.Drawing.Size(471, 59);
            this.ultraGroupBox55.TabIndex = 26;
            this.ultraGroupBox55.Text = "Udligninger";
            // 
            // BtnChangeOffsets
            // 
            this.BtnChangeOffsets.Location = new System.Drawing.Point(398, 16);
            this.BtnChangeOffsets.Name = "BtnChangeOffsets";
            this.BtnChangeOffsets.Size = new System.Drawing.Size(60, 29);
            this.BtnChangeOffsets.TabIndex = 10;
            this.BtnChangeOffsets.Text = "KØR";
            this.BtnChangeOffsets.Click += new System.EventHandler(this.BtnChangeOffsets_Click);
            // 
            // ultraLabel83
            // 
            appearance11.TextVAlignAsString = "Middle";
            this.ultraLabel83.Appearance = appearance11;
            this.ultraLabel83.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel83.Name = "ultraLabel83";
            this.ultraLabel83.Size = new System.Drawing.Size(379, 23);
            this.ultraLabel83.TabIndex = 9;
            this.ultraLabel83.Text = "Link udligninger sammen med posterne (deb(Kre)";
            // 
            // ultraGroupBox54
            // 
            this.ultraGroupBox54.Controls.Add(this.BtnChangeJobTypes);
            this.ultraGroupBox54.Controls.Add(this.ultraLabel82);
            this.ultraGroupBox54.Location = new System.Drawing.Point(924, 554);
            this.ultraGroupBox54.Name = "ultraGroupBox54";
            this.ultraGroupBox54.Size = new System.Drawing.Size(471, 59);
            this.ultraGroupBox54.TabIndex = 22;
            this.ultraGroupBox54.Text = "Jobtype";
            this.ultraGroupBox54.Visible = false;
            // 
            // BtnChangeJobTypes
            // 
            this.BtnChangeJobTypes.Location = new System.Drawing.Point(398, 16);
            this.BtnChangeJobTypes.Name = "BtnChangeJobTypes";
            this.BtnChangeJobTypes.Size = new System.Drawing.Size(60, 29);
            this.BtnChangeJobTypes.TabIndex = 10;
            this.BtnChangeJobTypes.Text = "KØR";
            this.BtnChangeJobTypes.Click += new System.EventHandler(this.BtnChangeJobTypes_Click);
            // 
            // ultraLabel82
            // 
            appearance12.TextVAlignAsString = "Middle";
            this.ultraLabel82.Appearance = appearance12;
            this.ultraLabel82.Enabled = false;
            this.ultraLabel82.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel82.Name = "ultraLabel82";
            this.ultraLabel82.Size = new System.Drawing.Size(386, 23);
            this.ultraLabel82.TabIndex = 9;
            this.ultraLabel82.Text = "Mangler at lave kørsler til Jobtyper, Afdelinger, Dimensioner og udligninger til kre-/debposter";
            // 
            // ultraGroupBox53
            // 
            this.ultraGroupBox53.Controls.Add(this.ultraLabel81);
            this.ultraGroupBox53.Controls.Add(this.tbFileName);
            this.ultraGroupBox53.Controls.Add(this.buLoadFileName);
            this.ultraGroupBox53.Controls.Add(this.BtnChangeAccount);
            this.ultraGroupBox53.Controls.Add(this.ultraLabel80);
            this.ultraGroupBox53.Location = new System.Drawing.Point(907, 9);
            this.ultraGroupBox53.Name = "ultraGroupBox53";
            this.ultraGroupBox53.Size = new System.Drawing.Size(471, 184);
            this.ultraGroupBox53.TabIndex = 751;
            this.ultraGroupBox53.Text = "Finansposter";
            // 
            // ultraLabel81
            // 
            this.ultraLabel81.AutoSize = true;
            this.ultraLabel81.Location = new System.Drawing.Point(6, 52);
            this.ultraLabel81.Name = "ultraLabel81";
            this.ultraLabel81.Size = new System.Drawing.Size(154, 14);
            this.ultraLabel81.TabIndex = 652;
            this.ultraLabel81.Text = "Fil  med liste (Konti , Ny konti)";
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(166, 48);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(256, 21);
            this.tbFileName.TabIndex = 650;
            // 
            // buLoadFileName
            // 
            appearance13.Image = resources.GetObject("appearance103.Image");
            appearance13.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance103.ImageBackground")));
            this.buLoadFileName.Appearance = appearance13;
            this.buLoadFileName.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaToolbarButton;
            this.buLoadFileName.Location = new System.Drawing.Point(428, 44);
            this.buLoadFileName.Name = "buLoadFileName";
            this.buLoadFileName.Padding = new System.Drawing.Size(3, 0);
            this.buLoadFileName.ShowOutline = false;
            this.buLoadFileName.Size = new System.Drawing.Size(30, 27);
            this.buLoadFileName.TabIndex = 651;
            this.buLoadFileName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buLoadFileName.Click += new System.EventHandler(this.buLoadFileName_Click);
            // 
            // BtnChangeAccount
            // 
            this.BtnChangeAccount.Location = new System.Drawing.Point(405, 122);
            this.BtnChangeAccount.Name = "BtnChangeAccount";
            this.BtnChangeAccount.Size = new System.Drawing.Size(60, 29);
            this.BtnChangeAccount.TabIndex = 10;
            this.BtnChangeAccount.Text = "KØR";
            this.BtnChangeAccount.Click += new System.EventHandler(this.BtnChangeAccount_Click);
            // 
            // ultraLabel80
            // 
            appearance14.TextVAlignAsString = "Middle";
            this.ultraLabel80.Appearance = appearance14;
            this.ultraLabel80.Location = new System.Drawing.Point(9, 19);
            this.ultraLabel80.Name = "ultraLabel80";
            this.ultraLabel80.Size = new System.Drawing.Size(362, 23);
            this.ultraLabel80.TabIndex = 9;
            this.ultraLabel80.Text = "Ændre kontonummer ud fra en Til/Fra Liste";
            // 
            // ultraGroupBox44
            // 
            this.ultraGroupBox44.Controls.Add(this.BtnChangeProductPosition);
            this.ultraGroupBox44.Controls.Add(this.ultraLabel67);
            this.ultraGroupBox44.Location = new System.Drawing.Point(411, 426);
            this.ultraGroupBox44.Name = "ultraGroupBox44";
            this.ultraGroupBox44.Size = new System.Drawing.Size(471, 59);
            this.ultraGroupBox44.TabIndex = 25;
            this.ultraGroupBox44.Text = "Vare Lokation";
        }
    }
}
