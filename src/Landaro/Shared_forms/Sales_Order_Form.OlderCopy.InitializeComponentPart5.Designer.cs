using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        private void InitializeComponentPart5()
        {
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();

            this.tbLinjeSubtotal.Location = new System.Drawing.Point(128, 8);
            this.tbLinjeSubtotal.Name = "tbLinjeSubtotal";
            this.tbLinjeSubtotal.Size = new System.Drawing.Size(101, 17);
            this.tbLinjeSubtotal.TabIndex = 50;
            this.tbLinjeSubtotal.TabStop = false;
            this.tbLinjeSubtotal.Text = "0.00";
            this.tbLinjeSubtotal.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeSubtotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;

            appearance4.FontData.BoldAsString = "False";
            appearance4.FontData.ItalicAsString = "True";
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            appearance4.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsProcent.Appearance = appearance4;
            this.tbLinjeMomsProcent.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbLinjeMomsProcent.Enabled = false;
            this.tbLinjeMomsProcent.Location = new System.Drawing.Point(807, 8);
            this.tbLinjeMomsProcent.Name = "tbLinjeMomsProcent";
            this.tbLinjeMomsProcent.Size = new System.Drawing.Size(45, 17);
            this.tbLinjeMomsProcent.TabIndex = 33;
            this.tbLinjeMomsProcent.TabStop = false;
            this.tbLinjeMomsProcent.Text = "0.00";
            this.tbLinjeMomsProcent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsProcent.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;

            appearance2.FontData.BoldAsString = "False";
            appearance2.FontData.ItalicAsString = "True";
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            appearance2.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbAfgiftPrLinje.Appearance = appearance2;
            this.tbAfgiftPrLinje.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbAfgiftPrLinje.Enabled = false;
            this.tbAfgiftPrLinje.Location = new System.Drawing.Point(489, 8);
            this.tbAfgiftPrLinje.Name = "tbAfgiftPrLinje";
            this.tbAfgiftPrLinje.Size = new System.Drawing.Size(73, 17);
            this.tbAfgiftPrLinje.TabIndex = 47;
            this.tbAfgiftPrLinje.TabStop = false;
            this.tbAfgiftPrLinje.Text = "0.00";

            appearance19.FontData.BoldAsString = "False";
            appearance19.FontData.ItalicAsString = "True";
            appearance19.ForeColorDisabled = System.Drawing.Color.Black;
            appearance19.TextHAlignAsString = "Right";
            appearance19.TextVAlignAsString = "Middle";
            appearance19.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsBelob.Appearance = appearance19;
            this.tbLinjeMomsBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbLinjeMomsBelob.Enabled = false;
            this.tbLinjeMomsBelob.Location = new System.Drawing.Point(904, 8);
            this.tbLinjeMomsBelob.Name = "tbLinjeMomsBelob";
            this.tbLinjeMomsBelob.Size = new System.Drawing.Size(114, 17);
            this.tbLinjeMomsBelob.TabIndex = 34;
            this.tbLinjeMomsBelob.TabStop = false;
            this.tbLinjeMomsBelob.Text = "0.00";
            this.tbLinjeMomsBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;

            appearance18.FontData.BoldAsString = "False";
            appearance18.FontData.ItalicAsString = "True";
            appearance18.ForeColorDisabled = System.Drawing.Color.Black;
            appearance18.TextHAlignAsString = "Right";
            appearance18.TextVAlignAsString = "Middle";
            appearance18.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbAfgiftPrEnhed.Appearance = appearance18;
            this.tbAfgiftPrEnhed.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbAfgiftPrEnhed.Enabled = false;
            this.tbAfgiftPrEnhed.Location = new System.Drawing.Point(420, 8);
            this.tbAfgiftPrEnhed.Name = "tbAfgiftPrEnhed";
            this.tbAfgiftPrEnhed.Size = new System.Drawing.Size(54, 17);
            this.tbAfgiftPrEnhed.TabIndex = 46;
            this.tbAfgiftPrEnhed.TabStop = false;
            this.tbAfgiftPrEnhed.Text = "0.00";

            appearance21.FontData.BoldAsString = "False";
            appearance21.FontData.ItalicAsString = "True";
            appearance21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance21.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance21.TextHAlignAsString = "Right";
            appearance21.TextVAlignAsString = "Middle";
            appearance21.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeTotalBelobInklMoms.Appearance = appearance21;
            this.tbLinjeTotalBelobInklMoms.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbLinjeTotalBelobInklMoms.Enabled = false;
            this.tbLinjeTotalBelobInklMoms.Location = new System.Drawing.Point(1092, 8);
            this.tbLinjeTotalBelobInklMoms.Name = "tbLinjeTotalBelobInklMoms";
            this.tbLinjeTotalBelobInklMoms.Size = new System.Drawing.Size(114, 17);
            this.tbLinjeTotalBelobInklMoms.TabIndex = 35;
            this.tbLinjeTotalBelobInklMoms.TabStop = false;
            this.tbLinjeTotalBelobInklMoms.Text = "0.00";
            this.tbLinjeTotalBelobInklMoms.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeTotalBelobInklMoms.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;

            appearance27.FontData.BoldAsString = "False";
            appearance27.FontData.ItalicAsString = "True";
            appearance27.ForeColorDisabled = System.Drawing.Color.Black;
            appearance27.TextHAlignAsString = "Right";
            appearance27.TextVAlignAsString = "Middle";
            appearance27.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeRabatBelob.Appearance = appearance27;
            this.tbLinjeRabatBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbLinjeRabatBelob.Enabled = false;
            this.tbLinjeRabatBelob.Location = new System.Drawing.Point(307, 8);
            this.tbLinjeRabatBelob.Name = "tbLinjeRabatBelob";
            this.tbLinjeRabatBelob.Size = new System.Drawing.Size(67, 17);
            this.tbLinjeRabatBelob.TabIndex = 29;
            this.tbLinjeRabatBelob.TabStop = false;
            this.tbLinjeRabatBelob.Text = "0.00";
            // 
            // lTotalFakInklMomsFirstLine
            // 
            this.lTotalFakInklMomsFirstLine.AutoSize = true;
            this.lTotalFakInklMomsFirstLine.Location = new System.Drawing.Point(13, 9);
            this.lTotalFakInklMomsFirstLine.Name = "lTotalFakInklMomsFirstLine";
            this.lTotalFakInklMomsFirstLine.Size = new System.Drawing.Size(70, 14);
            this.lTotalFakInklMomsFirstLine.TabIndex = 5037;
            this.lTotalFakInklMomsFirstLine.Text = "Valuta (XXX)";
            // 
            // ultraLabel68
            // 
            this.ultraLabel68.AutoSize = true;
            this.ultraLabel68.Location = new System.Drawing.Point(755, 9);
            this.ultraLabel68.Name = "ultraLabel68";
            this.ultraLabel68.Size = new System.Drawing.Size(48, 14);
            this.ultraLabel68.TabIndex = 5041;
            this.ultraLabel68.Text = "Moms %";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.PnlDescriptionDetail);
            this.ultraTabPageControl3.Enabled = false;
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1476, 676);
            // 
            // PnlDescriptionDetail
            // 
            // 
            // PnlDescriptionDetail.ClientArea
            // 
            this.PnlDescriptionDetail.ClientArea.Controls.Add(this.GbDescriptions);
            this.PnlDescriptionDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlDescriptionDetail.Location = new System.Drawing.Point(0, 0);
            this.PnlDescriptionDetail.Name = "PnlDescriptionDetail";
            this.PnlDescriptionDetail.Size = new System.Drawing.Size(1476, 676);
            this.PnlDescriptionDetail.TabIndex = 0;
            // 
            // GbDescriptions
            // 
            this.GbDescriptions.Controls.Add(this.ultraLabel35);
            this.GbDescriptions.Controls.Add(this.ultraLabel34);
            this.GbDescriptions.Controls.Add(this.ultraLabel33);
            this.GbDescriptions.Controls.Add(this.ultraLabel3);
            this.GbDescriptions.Controls.Add(this.ultraLabel1);
            this.GbDescriptions.Controls.Add(this.ultraLabel2);
            this.GbDescriptions.Controls.Add(this.TbxWoDescription);
            this.GbDescriptions.Controls.Add(this.TbxWoInternalText);
            this.GbDescriptions.Controls.Add(this.TbxWoSolution);
            this.GbDescriptions.Location = new System.Drawing.Point(0, 0);
            this.GbDescriptions.Name = "GbDescriptions";
            this.GbDescriptions.Size = new System.Drawing.Size(924, 229);
            this.GbDescriptions.TabIndex = 5032;
            this.GbDescriptions.Text = "Beskrivelser";
            // 
            // ultraLabel35
            // 
            this.ultraLabel35.AutoSize = true;
            this.ultraLabel35.Location = new System.Drawing.Point(12, 21);
            this.ultraLabel35.Name = "ultraLabel35";
            this.ultraLabel35.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel35.TabIndex = 5034;
            this.ultraLabel35.Text = "Beskrivelse";
            // 
            // ultraLabel34
            // 
            this.ultraLabel34.AutoSize = true;
            this.ultraLabel34.Location = new System.Drawing.Point(316, 21);
            this.ultraLabel34.Name = "ultraLabel34";
            this.ultraLabel34.Size = new System.Drawing.Size(60, 14);
            this.ultraLabel34.TabIndex = 5033;
            this.ultraLabel34.Text = "Intern tekst";
            // 
            // ultraLabel33
            // 
            this.ultraLabel33.AutoSize = true;
            this.ultraLabel33.Location = new System.Drawing.Point(621, 21);
            this.ultraLabel33.Name = "ultraLabel33";
            this.ultraLabel33.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel33.TabIndex = 5032;
            this.ultraLabel33.Text = "Løsning";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(794, 21);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(116, 14);
            this.ultraLabel3.TabIndex = 5030;
            this.ultraLabel3.Text = "Ctrl+F for faste tekster";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(186, 21);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(116, 14);
            this.ultraLabel1.TabIndex = 5027;
            this.ultraLabel1.Text = "Ctrl+F for faste tekster";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(494, 21);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(116, 14);
            this.ultraLabel2.TabIndex = 5028;
            this.ultraLabel2.Text = "Ctrl+F for faste tekster";
            // 
            // TbxWoDescription
            // 
            appearance29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.TbxWoDescription.Appearance = appearance29;
            this.TbxWoDescription.Location = new System.Drawing.Point(9, 36);
            this.TbxWoDescription.Name = "TbxWoDescription";
            this.TbxWoDescription.Size = new System.Drawing.Size(296, 182);
            this.TbxWoDescription.TabIndex = 10;
            this.TbxWoDescription.Value = "";
            this.TbxWoDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOpgBeskrivelse_KeyDown);
            //
            // TbxWoInternalText
            // 
            appearance7.ForeColor = System.Drawing.Color.Red;
            this.TbxWoInternalText.Appearance = appearance7;
            this.TbxWoInternalText.Location = new System.Drawing.Point(313, 36);
            this.TbxWoInternalText.Name = "TbxWoInternalText";
            this.TbxWoInternalText.Size = new System.Drawing.Size(296, 182);
            this.TbxWoInternalText.TabIndex = 20;
            this.TbxWoInternalText.Value = "";
            this.TbxWoInternalText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOpgInternTxt_KeyDown);
            // 
            // TbxWoSolution
            // 
            appearance3.ForeColor = System.Drawing.Color.Green;
            this.TbxWoSolution.Appearance = appearance3;
            this.TbxWoSolution.Location = new System.Drawing.Point(617, 36);
            this.TbxWoSolution.Name = "TbxWoSolution";
            this.TbxWoSolution.Size = new System.Drawing.Size(296, 182);
            this.TbxWoSolution.TabIndex = 30;
            this.TbxWoSolution.Value = "";
            this.TbxWoSolution.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOpgLoesning_KeyDown);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl4.Controls.Add(this.Head);
            this.ultraTabPageControl4.Controls.Add(this.samle_items);
            this.ultraTabPageControl4.Enabled = false;
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1476, 676);
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.GbEmailadr);
            this.ultraPanel1.ClientArea.Controls.Add(this.GbDebinfoLev);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1476, 442);
            this.ultraPanel1.TabIndex = 700;
            // 
            // GbEmailadr
            // 

            this.GbEmailadr.Controls.Add(this.ultraLabel51);
            this.GbEmailadr.Controls.Add(this.ultraLabel50);
            this.GbEmailadr.Controls.Add(this.ultraLabel49);
            this.GbEmailadr.Controls.Add(this.tbx_email_s_book);
            this.GbEmailadr.Controls.Add(this.ultraLabel48);
            this.GbEmailadr.Controls.Add(this.ultraLabel47);
            this.GbEmailadr.Controls.Add(this.tbx_email_s_delivery_note);
            this.GbEmailadr.Controls.Add(this.ultraLabel46);
            this.GbEmailadr.Controls.Add(this.tbx_email_s_order);
            this.GbEmailadr.Controls.Add(this.tbx_email_s_offer);
            this.GbEmailadr.Controls.Add(this.tbx_email_s_default);
            this.GbEmailadr.Location = new System.Drawing.Point(650, 3);
            this.GbEmailadr.Name = "GbEmailadr";
            this.GbEmailadr.Size = new System.Drawing.Size(372, 196);
            this.GbEmailadr.TabIndex = 655;
            this.GbEmailadr.Text = "Send til Email-adresser.";
            // 
            // ultraLabel51
            // 
            this.ultraLabel51.AutoSize = true;
            this.ultraLabel51.Location = new System.Drawing.Point(8, 29);
            this.ultraLabel51.Name = "ultraLabel51";
            this.ultraLabel51.Size = new System.Drawing.Size(50, 14);
            this.ultraLabel51.TabIndex = 5042;
            this.ultraLabel51.Text = "Standard";
            // 
            // ultraLabel50
            // 
            this.ultraLabel50.AutoSize = true;
            this.ultraLabel50.Location = new System.Drawing.Point(103, 49);
            this.ultraLabel50.Name = "ultraLabel50";
            this.ultraLabel50.Size = new System.Drawing.Size(204, 14);
            this.ultraLabel50.TabIndex = 5041;
            this.ultraLabel50.Text = "Bliver sendt til hvis email ikke er udfyldt.";
            // 
            // ultraLabel49
            // 
            this.ultraLabel49.AutoSize = true;
            this.ultraLabel49.Location = new System.Drawing.Point(8, 82);
            this.ultraLabel49.Name = "ultraLabel49";
            this.ultraLabel49.Size = new System.Drawing.Size(35, 14);
            this.ultraLabel49.TabIndex = 5040;
            this.ultraLabel49.Text = "Tilbud";
            // 
            // tbx_email_s_book
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_book.Appearance = appearance5;
            this.tbx_email_s_book.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_book.Location = new System.Drawing.Point(106, 159);
            this.tbx_email_s_book.MaxLength = 100;
            this.tbx_email_s_book.Name = "tbx_email_s_book";
            this.tbx_email_s_book.ReadOnly = true;
            this.tbx_email_s_book.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_s_book.TabIndex = 686;
            this.tbx_email_s_book.Tag = "Generalt - Navn";
            // 
            // ultraLabel48
            // 
            this.ultraLabel48.AutoSize = true;
            this.ultraLabel48.Location = new System.Drawing.Point(8, 109);
            this.ultraLabel48.Name = "ultraLabel48";
            this.ultraLabel48.Size = new System.Drawing.Size(33, 14);
            this.ultraLabel48.TabIndex = 5039;
            this.ultraLabel48.Text = "Ordre";
            // 
            // ultraLabel47
            // 
            this.ultraLabel47.AutoSize = true;
            this.ultraLabel47.Location = new System.Drawing.Point(8, 136);
            this.ultraLabel47.Name = "ultraLabel47";
            this.ultraLabel47.Size = new System.Drawing.Size(66, 14);
            this.ultraLabel47.TabIndex = 5038;
            this.ultraLabel47.Text = "Følgeseddel";
            // 
            // tbx_email_s_delivery_note
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_delivery_note.Appearance = appearance6;
            this.tbx_email_s_delivery_note.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_delivery_note.Location = new System.Drawing.Point(106, 132);
            this.tbx_email_s_delivery_note.MaxLength = 100;
            this.tbx_email_s_delivery_note.Name = "tbx_email_s_delivery_note";
            this.tbx_email_s_delivery_note.ReadOnly = true;
            this.tbx_email_s_delivery_note.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_s_delivery_note.TabIndex = 684;
            this.tbx_email_s_delivery_note.Tag = "Generalt - Navn";
            // 
            // ultraLabel46
            // 
            this.ultraLabel46.AutoSize = true;
            this.ultraLabel46.Location = new System.Drawing.Point(8, 163);
            this.ultraLabel46.Name = "ultraLabel46";
            this.ultraLabel46.Size = new System.Drawing.Size(38, 14);
            this.ultraLabel46.TabIndex = 5037;
            this.ultraLabel46.Text = "Bogfør";

            appearance26.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_order.Appearance = appearance26;
            this.tbx_email_s_order.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_order.Location = new System.Drawing.Point(106, 105);
            this.tbx_email_s_order.MaxLength = 100;
            this.tbx_email_s_order.Name = "tbx_email_s_order";
            this.tbx_email_s_order.ReadOnly = true;
            this.tbx_email_s_order.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_s_order.TabIndex = 682;
            this.tbx_email_s_order.Tag = "Generalt - Navn";

            appearance25.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_offer.Appearance = appearance25;
            this.tbx_email_s_offer.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_offer.Location = new System.Drawing.Point(106, 78);
            this.tbx_email_s_offer.MaxLength = 100;
            this.tbx_email_s_offer.Name = "tbx_email_s_offer";
            this.tbx_email_s_offer.ReadOnly = true;
            this.tbx_email_s_offer.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_s_offer.TabIndex = 680;
            this.tbx_email_s_offer.Tag = "Generalt - Navn";

            appearance37.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_default.Appearance = appearance37;
            this.tbx_email_s_default.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_default.Location = new System.Drawing.Point(106, 25);
            this.tbx_email_s_default.MaxLength = 100;
            this.tbx_email_s_default.Name = "tbx_email_s_default";
            this.tbx_email_s_default.ReadOnly = true;
            this.tbx_email_s_default.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_s_default.TabIndex = 678;
            this.tbx_email_s_default.Tag = "Generalt - Navn";
            // 
            // GbDebinfoLev
            // 
            this.GbDebinfoLev.Controls.Add(this.ultraLabel55);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel54);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel63);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel53);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel65);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel52);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel61);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel60);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel62);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel59);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel66);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel58);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel67);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel57);
            this.GbDebinfoLev.Controls.Add(this.cb_LevLand);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel56);
            this.GbDebinfoLev.Controls.Add(this.tb_LevCVRNr);
            this.GbDebinfoLev.Controls.Add(this.tb_CVRNr);
            this.GbDebinfoLev.Controls.Add(this.Tbx_LevEmail);
            this.GbDebinfoLev.Controls.Add(this.Tbx_LevMobil);
            this.GbDebinfoLev.Controls.Add(this.Tbx_LevTlf);
            this.GbDebinfoLev.Controls.Add(this.Tbx_LevKundeNr);
            this.GbDebinfoLev.Controls.Add(this.cb_delivery);
            this.GbDebinfoLev.Controls.Add(this.cb_vat_code);
            this.GbDebinfoLev.Controls.Add(this.cb_order_processing);
            this.GbDebinfoLev.Controls.Add(this.tbOpgInfoToThisInvoiceTxt);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel42);
            this.GbDebinfoLev.Controls.Add(this.tbLevBy);
            this.GbDebinfoLev.Controls.Add(this.tbLevPostNr);
            this.GbDebinfoLev.Controls.Add(this.tbLevAdr2);
            this.GbDebinfoLev.Controls.Add(this.tbLevAdr1);
            this.GbDebinfoLev.Controls.Add(this.tbLevAtt);
            this.GbDebinfoLev.Controls.Add(this.tbLevNavn);
            this.GbDebinfoLev.Controls.Add(this.ultraLabel64);
            this.GbDebinfoLev.Location = new System.Drawing.Point(3, 3);
            this.GbDebinfoLev.Name = "GbDebinfoLev";
            this.GbDebinfoLev.Size = new System.Drawing.Size(641, 352);
            this.GbDebinfoLev.TabIndex = 566;
            this.GbDebinfoLev.Text = "Leveringskunde indstillinger";
            // 
            // ultraLabel55
            // 
            this.ultraLabel55.AutoSize = true;
            this.ultraLabel55.Location = new System.Drawing.Point(321, 236);
            this.ultraLabel55.Name = "ultraLabel55";
            this.ultraLabel55.Size = new System.Drawing.Size(60, 14);
            this.ultraLabel55.TabIndex = 5046;
            this.ultraLabel55.Text = "Momskode";
            // 
            // ultraLabel54
            // 
            this.ultraLabel54.AutoSize = true;
            this.ultraLabel54.Location = new System.Drawing.Point(321, 264);
            this.ultraLabel54.Name = "ultraLabel54";
            this.ultraLabel54.Size = new System.Drawing.Size(82, 14);
            this.ultraLabel54.TabIndex = 5045;
            this.ultraLabel54.Text = "Leveringsmåde";
            // 
            // ultraLabel63
            // 
            this.ultraLabel63.AutoSize = true;
            this.ultraLabel63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel63.Location = new System.Drawing.Point(306, 27);
            this.ultraLabel63.Name = "ultraLabel63";
            this.ultraLabel63.Size = new System.Drawing.Size(154, 14);
            this.ultraLabel63.TabIndex = 5054;
            this.ultraLabel63.Text = "Faktura besked (Popup vises)";
            // 
            // ultraLabel53
            // 
            this.ultraLabel53.AutoSize = true;
            this.ultraLabel53.Location = new System.Drawing.Point(321, 291);
            this.ultraLabel53.Name = "ultraLabel53";
            this.ultraLabel53.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel53.TabIndex = 5044;
            this.ultraLabel53.Text = "CVR-Nr";
            // 
            // ultraLabel65
            // 
            this.ultraLabel65.AutoSize = true;
            this.ultraLabel65.Location = new System.Drawing.Point(6, 101);
            this.ultraLabel65.Name = "ultraLabel65";
            this.ultraLabel65.Size = new System.Drawing.Size(21, 14);
            this.ultraLabel65.TabIndex = 5056;
            this.ultraLabel65.Text = "Att.";
            // 
            // ultraLabel52
            // 
            this.ultraLabel52.AutoSize = true;
            this.ultraLabel52.Location = new System.Drawing.Point(321, 318);
            this.ultraLabel52.Name = "ultraLabel52";
            this.ultraLabel52.Size = new System.Drawing.Size(76, 14);
            this.ultraLabel52.TabIndex = 5043;
            this.ultraLabel52.Text = "Ordre process";
            this.ultraLabel52.Visible = false;
            // 
            // ultraLabel61
            // 
            this.ultraLabel61.AutoSize = true;
            this.ultraLabel61.Location = new System.Drawing.Point(5, 182);
            this.ultraLabel61.Name = "ultraLabel61";
            this.ultraLabel61.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel61.TabIndex = 5052;
            this.ultraLabel61.Text = "Postnr./by";
            // 
            // ultraLabel60
            // 
            this.ultraLabel60.AutoSize = true;
            this.ultraLabel60.Location = new System.Drawing.Point(5, 209);
            this.ultraLabel60.Name = "ultraLabel60";
            this.ultraLabel60.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel60.TabIndex = 5051;
            this.ultraLabel60.Text = "Telefon";
            // 
            // ultraLabel62
            // 
            this.ultraLabel62.AutoSize = true;
            this.ultraLabel62.Location = new System.Drawing.Point(5, 155);
            this.ultraLabel62.Name = "ultraLabel62";
            this.ultraLabel62.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel62.TabIndex = 5053;
            this.ultraLabel62.Text = "Adresse 2";
            // 
            // ultraLabel59
            // 
            this.ultraLabel59.AutoSize = true;
            this.ultraLabel59.Location = new System.Drawing.Point(5, 236);
            this.ultraLabel59.Name = "ultraLabel59";
            this.ultraLabel59.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel59.TabIndex = 5050;
            this.ultraLabel59.Text = "Mobil";
            // 
            // ultraLabel66
            // 
            this.ultraLabel66.AutoSize = true;
            this.ultraLabel66.Location = new System.Drawing.Point(6, 74);
            this.ultraLabel66.Name = "ultraLabel66";
            this.ultraLabel66.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel66.TabIndex = 5057;
            this.ultraLabel66.Text = "Navn";
            // 
            // ultraLabel58
            // 
            this.ultraLabel58.AutoSize = true;
            this.ultraLabel58.Location = new System.Drawing.Point(5, 263);
            this.ultraLabel58.Name = "ultraLabel58";
            this.ultraLabel58.Size = new System.Drawing.Size(33, 14);
            this.ultraLabel58.TabIndex = 5049;
            this.ultraLabel58.Text = "Email";
            // 
            // ultraLabel67
            // 
            this.ultraLabel67.AutoSize = true;
            this.ultraLabel67.Location = new System.Drawing.Point(5, 48);
            this.ultraLabel67.Name = "ultraLabel67";
            this.ultraLabel67.Size = new System.Drawing.Size(56, 14);
            this.ultraLabel67.TabIndex = 5058;
            this.ultraLabel67.Text = "DebitorNr.";
            // 
            // ultraLabel57
            // 
            this.ultraLabel57.AutoSize = true;
            this.ultraLabel57.Location = new System.Drawing.Point(5, 290);
            this.ultraLabel57.Name = "ultraLabel57";
            this.ultraLabel57.Size = new System.Drawing.Size(29, 14);
            this.ultraLabel57.TabIndex = 5048;
            this.ultraLabel57.Text = "Land";
            // 
            // cb_LevLand
            // 
            this.cb_LevLand.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            appearance8.ForeColor = System.Drawing.Color.Black;
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_LevLand.Appearance = appearance8;
            this.cb_LevLand.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cb_LevLand.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_LevLand.DisplayLayout.Appearance = appearance30;
            this.cb_LevLand.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_LevLand.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance34.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_LevLand.DisplayLayout.GroupByBox.Appearance = appearance34;
            appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_LevLand.DisplayLayout.GroupByBox.BandLabelAppearance = appearance36;
            this.cb_LevLand.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_LevLand.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.cb_LevLand.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_LevLand.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_LevLand.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance11.BackColor = System.Drawing.SystemColors.Highlight;
            appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_LevLand.DisplayLayout.Override.ActiveRowAppearance = appearance11;
            this.cb_LevLand.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_LevLand.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            this.cb_LevLand.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_LevLand.DisplayLayout.Override.CellAppearance = appearance9;
            this.cb_LevLand.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_LevLand.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_LevLand.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance22.TextHAlignAsString = "Left";
            this.cb_LevLand.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.cb_LevLand.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_LevLand.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.cb_LevLand.DisplayLayout.Override.RowAppearance = appearance14;
            this.cb_LevLand.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_LevLand.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
            this.cb_LevLand.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_LevLand.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_LevLand.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_LevLand.LimitToList = true;
            this.cb_LevLand.Location = new System.Drawing.Point(67, 286);
            this.cb_LevLand.Name = "cb_LevLand";
            this.cb_LevLand.ReadOnly = true;
            this.cb_LevLand.Size = new System.Drawing.Size(220, 22);
            this.cb_LevLand.TabIndex = 714;
            this.cb_LevLand.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_LevLand_InitializeLayout);
            // 
            // ultraLabel56
            // 
            this.ultraLabel56.AutoSize = true;
            this.ultraLabel56.Location = new System.Drawing.Point(6, 318);
            this.ultraLabel56.Name = "ultraLabel56";
            this.ultraLabel56.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel56.TabIndex = 5047;
            this.ultraLabel56.Text = "CVR-Nr";
            // 
            // tb_LevCVRNr
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            this.tb_LevCVRNr.Appearance = appearance23;
            this.tb_LevCVRNr.BackColor = System.Drawing.Color.White;
            this.tb_LevCVRNr.Location = new System.Drawing.Point(67, 314);
            this.tb_LevCVRNr.Name = "tb_LevCVRNr";
            this.tb_LevCVRNr.ReadOnly = true;
            this.tb_LevCVRNr.Size = new System.Drawing.Size(220, 21);
            this.tb_LevCVRNr.TabIndex = 101;

            appearance20.BackColor = System.Drawing.Color.White;
            this.tb_CVRNr.Appearance = appearance20;
            this.tb_CVRNr.BackColor = System.Drawing.Color.White;
            this.tb_CVRNr.Location = new System.Drawing.Point(410, 287);
            this.tb_CVRNr.Name = "tb_CVRNr";
            this.tb_CVRNr.ReadOnly = true;
            this.tb_CVRNr.Size = new System.Drawing.Size(162, 21);
            this.tb_CVRNr.TabIndex = 151;
            // 
            // Tbx_LevEmail
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            this.Tbx_LevEmail.Appearance = appearance28;
            this.Tbx_LevEmail.BackColor = System.Drawing.Color.White;
            this.Tbx_LevEmail.Location = new System.Drawing.Point(67, 259);
            this.Tbx_LevEmail.Name = "Tbx_LevEmail";
            this.Tbx_LevEmail.ReadOnly = true;
            this.Tbx_LevEmail.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevEmail.TabIndex = 100;
            // 
            // Tbx_LevMobil
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.Tbx_LevMobil.Appearance = appearance1;
            this.Tbx_LevMobil.BackColor = System.Drawing.Color.White;
            this.Tbx_LevMobil.Location = new System.Drawing.Point(67, 232);
            this.Tbx_LevMobil.Name = "Tbx_LevMobil";
            this.Tbx_LevMobil.ReadOnly = true;
            this.Tbx_LevMobil.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevMobil.TabIndex = 90;
            // 
            // Tbx_LevTlf
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            this.Tbx_LevTlf.Appearance = appearance15;
            this.Tbx_LevTlf.BackColor = System.Drawing.Color.White;
            this.Tbx_LevTlf.Location = new System.Drawing.Point(67, 205);
            this.Tbx_LevTlf.Name = "Tbx_LevTlf";
            this.Tbx_LevTlf.ReadOnly = true;
            this.Tbx_LevTlf.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevTlf.TabIndex = 80;
            // 
            // Tbx_LevKundeNr
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            this.Tbx_LevKundeNr.Appearance = appearance24;
            this.Tbx_LevKundeNr.BackColor = System.Drawing.Color.White;
            this.Tbx_LevKundeNr.Location = new System.Drawing.Point(67, 44);
            this.Tbx_LevKundeNr.Name = "Tbx_LevKundeNr";
            this.Tbx_LevKundeNr.ReadOnly = true;
            this.Tbx_LevKundeNr.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevKundeNr.TabIndex = 10;
            // 
            // cb_delivery
            // 
            this.cb_delivery.AllowNull = Infragistics.Win.DefaultableBoolean.True;
        }
    }
}
