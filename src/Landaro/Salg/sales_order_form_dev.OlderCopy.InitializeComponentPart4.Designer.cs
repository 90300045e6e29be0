namespace Landaro.Salg
{
    using System.Drawing;
    using System.Windows.Forms;
    using Landaro.Reports;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinGrid;

    public partial class sales_order_form_dev : System.Windows.Forms.Form
    {
        void InitializeComponentPart4()
        {
            pLinjer.Controls.Add(this.l_LinjeTotalFakAntal);
            pLinjer.Controls.Add(this.tbLinjeTotalFakAntal);
            pLinjer.Controls.Add(this.l_LinjeTotalLevAntal);
            pLinjer.Controls.Add(this.tbLinjeTotalLevAntal);
            pLinjer.Controls.Add(this.label32);
            pLinjer.Controls.Add(this.tbLinjeSubtotal);
            pLinjer.Controls.Add(this.label30);
            pLinjer.Controls.Add(this.tbAfgiftPrLinje);
            pLinjer.Controls.Add(this.tbAfgiftPrEnhed);
            pLinjer.Controls.Add(this.label15);
            pLinjer.Controls.Add(this.lTotalFakInklMomsFirstLine);
            pLinjer.Controls.Add(this.tbLinjeRabatBelob);
            pLinjer.Controls.Add(this.tbLinjeTotalBelobInklMoms);
            pLinjer.Controls.Add(this.label26);
            pLinjer.Controls.Add(this.tbLinjeMomsBelob);
            pLinjer.Controls.Add(this.label27);
            pLinjer.Controls.Add(this.tbLinjeMomsProcent);
            pLinjer.Controls.Add(this.label28);
            pLinjer.Controls.Add(this.tbLinjeMomsPligtigBelob);
            pLinjer.Controls.Add(this.label29);
            pLinjer.Controls.Add(this.lTotalFakInklMomsLine);
            pLinjer.Dock = System.Windows.Forms.DockStyle.Bottom;
            pLinjer.Location = new System.Drawing.Point(0, 621);
            pLinjer.Name = "pLinjer";
            pLinjer.Size = new System.Drawing.Size(1430, 55);
            pLinjer.TabIndex = 572;

            // 
            // l_LinjeTotalFakAntal
            // 
            this.l_LinjeTotalFakAntal.AutoSize = true;
            this.l_LinjeTotalFakAntal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_LinjeTotalFakAntal.Location = new System.Drawing.Point(1041, 31);
            this.l_LinjeTotalFakAntal.Name = "l_LinjeTotalFakAntal";
            this.l_LinjeTotalFakAntal.Size = new System.Drawing.Size(55, 13);
            this.l_LinjeTotalFakAntal.TabIndex = 53;
            this.l_LinjeTotalFakAntal.Text = "Faktureret";
            // 
            // tbLinjeTotalFakAntal
            // 
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColor2 = System.Drawing.Color.White;
            appearance16.BackColorDisabled = System.Drawing.Color.White;
            appearance16.BackColorDisabled2 = System.Drawing.Color.White;
            appearance16.BorderColor = System.Drawing.Color.White;
            appearance16.BorderColor2 = System.Drawing.Color.White;
            appearance16.FontData.BoldAsString = "False";
            appearance16.FontData.ItalicAsString = "True";
            appearance16.ForeColorDisabled = System.Drawing.Color.Black;
            appearance16.TextHAlignAsString = "Right";
            appearance16.TextVAlignAsString = "Middle";
            appearance16.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeTotalFakAntal.Appearance = appearance16;
            this.tbLinjeTotalFakAntal.BackColor = System.Drawing.Color.White;
            this.tbLinjeTotalFakAntal.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeTotalFakAntal.Enabled = false;
            this.tbLinjeTotalFakAntal.Location = new System.Drawing.Point(1102, 29);
            this.tbLinjeTotalFakAntal.Name = "tbLinjeTotalFakAntal";
            this.tbLinjeTotalFakAntal.Size = new System.Drawing.Size(74, 17);
            this.tbLinjeTotalFakAntal.TabIndex = 54;
            this.tbLinjeTotalFakAntal.TabStop = false;
            this.tbLinjeTotalFakAntal.Text = "0.00";
            this.tbLinjeTotalFakAntal.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeTotalFakAntal.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;

            // 
            // l_LinjeTotalLevAntal
            // 
            this.l_LinjeTotalLevAntal.AutoSize = true;
            this.l_LinjeTotalLevAntal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_LinjeTotalLevAntal.Location = new System.Drawing.Point(896, 31);
            this.l_LinjeTotalLevAntal.Name = "l_LinjeTotalLevAntal";
            this.l_LinjeTotalLevAntal.Size = new System.Drawing.Size(43, 13);
            this.l_LinjeTotalLevAntal.TabIndex = 51;
            this.l_LinjeTotalLevAntal.Text = "Leveret";
            // 
            // tbLinjeTotalLevAntal
            // 
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.BackColorDisabled = System.Drawing.Color.White;
            appearance21.FontData.BoldAsString = "False";
            appearance21.FontData.ItalicAsString = "True";
            appearance21.ForeColorDisabled = System.Drawing.Color.Black;
            appearance21.TextHAlignAsString = "Right";
            appearance21.TextVAlignAsString = "Middle";
            appearance21.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeTotalLevAntal.Appearance = appearance21;
            this.tbLinjeTotalLevAntal.BackColor = System.Drawing.Color.White;
            this.tbLinjeTotalLevAntal.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeTotalLevAntal.Enabled = false;
            this.tbLinjeTotalLevAntal.Location = new System.Drawing.Point(945, 30);
            this.tbLinjeTotalLevAntal.Name = "tbLinjeTotalLevAntal";
            this.tbLinjeTotalLevAntal.Size = new System.Drawing.Size(74, 17);
            this.tbLinjeTotalLevAntal.TabIndex = 52;
            this.tbLinjeTotalLevAntal.TabStop = false;
            this.tbLinjeTotalLevAntal.Text = "0.00";
            this.tbLinjeTotalLevAntal.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeTotalLevAntal.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(81, 8);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(33, 13);
            this.label32.TabIndex = 49;
            this.label32.Text = "Netto";
            // 
            // tbLinjeSubtotal
            // 
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.BackColorDisabled = System.Drawing.Color.White;
            appearance22.FontData.BoldAsString = "False";
            appearance22.FontData.ItalicAsString = "True";
            appearance22.ForeColorDisabled = System.Drawing.Color.Black;
            appearance22.TextHAlignAsString = "Right";
            appearance22.TextVAlignAsString = "Middle";
            appearance22.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeSubtotal.Appearance = appearance22;
            this.tbLinjeSubtotal.BackColor = System.Drawing.Color.White;
            this.tbLinjeSubtotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeSubtotal.Enabled = false;
            this.tbLinjeSubtotal.Location = new System.Drawing.Point(120, 7);
            this.tbLinjeSubtotal.Name = "tbLinjeSubtotal";
            this.tbLinjeSubtotal.Size = new System.Drawing.Size(101, 17);
            this.tbLinjeSubtotal.TabIndex = 50;
            this.tbLinjeSubtotal.TabStop = false;
            this.tbLinjeSubtotal.Text = "0.00";
            this.tbLinjeSubtotal.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeSubtotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(480, 7);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(12, 13);
            this.label30.TabIndex = 48;
            this.label30.Text = "/";
            // 
            // tbAfgiftPrLinje
            // 
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            appearance9.BackColorDisabled = System.Drawing.Color.White;
            appearance9.FontData.BoldAsString = "False";
            appearance9.FontData.ItalicAsString = "True";
            appearance9.ForeColorDisabled = System.Drawing.Color.Black;
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextVAlignAsString = "Middle";
            appearance9.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbAfgiftPrLinje.Appearance = appearance9;
            this.tbAfgiftPrLinje.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbAfgiftPrLinje.Enabled = false;
            this.tbAfgiftPrLinje.Location = new System.Drawing.Point(498, 7);
            this.tbAfgiftPrLinje.Name = "tbAfgiftPrLinje";
            this.tbAfgiftPrLinje.Size = new System.Drawing.Size(73, 17);
            this.tbAfgiftPrLinje.TabIndex = 47;
            this.tbAfgiftPrLinje.TabStop = false;
            this.tbAfgiftPrLinje.Text = "0.00";
            // 
            // tbAfgiftPrEnhed
            // 
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.FontData.BoldAsString = "False";
            appearance7.FontData.ItalicAsString = "True";
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            appearance7.TextHAlignAsString = "Right";
            appearance7.TextVAlignAsString = "Middle";
            appearance7.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbAfgiftPrEnhed.Appearance = appearance7;
            this.tbAfgiftPrEnhed.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbAfgiftPrEnhed.Enabled = false;
            this.tbAfgiftPrEnhed.Location = new System.Drawing.Point(429, 7);
            this.tbAfgiftPrEnhed.Name = "tbAfgiftPrEnhed";
            this.tbAfgiftPrEnhed.Size = new System.Drawing.Size(45, 17);
            this.tbAfgiftPrEnhed.TabIndex = 46;
            this.tbAfgiftPrEnhed.TabStop = false;
            this.tbAfgiftPrEnhed.Text = "0.00";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(392, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 13);
            this.label15.TabIndex = 45;
            this.label15.Text = "Afgift";
            // 
            // lTotalFakInklMomsFirstLine
            // 
            this.lTotalFakInklMomsFirstLine.AutoSize = true;
            this.lTotalFakInklMomsFirstLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalFakInklMomsFirstLine.Location = new System.Drawing.Point(5, 8);
            this.lTotalFakInklMomsFirstLine.Name = "lTotalFakInklMomsFirstLine";
            this.lTotalFakInklMomsFirstLine.Size = new System.Drawing.Size(67, 13);
            this.lTotalFakInklMomsFirstLine.TabIndex = 44;
            this.lTotalFakInklMomsFirstLine.Text = "Valuta (XXX)";
            // 
            // tbLinjeRabatBelob
            // 
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            appearance17.BackColorDisabled = System.Drawing.Color.White;
            appearance17.FontData.BoldAsString = "False";
            appearance17.FontData.ItalicAsString = "True";
            appearance17.ForeColorDisabled = System.Drawing.Color.Black;
            appearance17.TextHAlignAsString = "Right";
            appearance17.TextVAlignAsString = "Middle";
            appearance17.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeRabatBelob.Appearance = appearance17;
            this.tbLinjeRabatBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeRabatBelob.Enabled = false;
            this.tbLinjeRabatBelob.Location = new System.Drawing.Point(295, 7);
            this.tbLinjeRabatBelob.Name = "tbLinjeRabatBelob";
            this.tbLinjeRabatBelob.Size = new System.Drawing.Size(67, 17);
            this.tbLinjeRabatBelob.TabIndex = 29;
            this.tbLinjeRabatBelob.TabStop = false;
            this.tbLinjeRabatBelob.Text = "0.00";
            // 
            // tbLinjeTotalBelobInklMoms
            // 
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColorDisabled = System.Drawing.Color.White;
            appearance12.FontData.BoldAsString = "False";
            appearance12.FontData.ItalicAsString = "True";
            appearance12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance12.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance12.TextHAlignAsString = "Right";
            appearance12.TextVAlignAsString = "Middle";
            appearance12.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeTotalBelobInklMoms.Appearance = appearance12;
            this.tbLinjeTotalBelobInklMoms.BackColor = System.Drawing.Color.White;
            this.tbLinjeTotalBelobInklMoms.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeTotalBelobInklMoms.Enabled = false;
            this.tbLinjeTotalBelobInklMoms.Location = new System.Drawing.Point(1062, 6);
            this.tbLinjeTotalBelobInklMoms.Name = "tbLinjeTotalBelobInklMoms";
            this.tbLinjeTotalBelobInklMoms.Size = new System.Drawing.Size(114, 17);
            this.tbLinjeTotalBelobInklMoms.TabIndex = 35;
            this.tbLinjeTotalBelobInklMoms.TabStop = false;
            this.tbLinjeTotalBelobInklMoms.Text = "0.00";
            this.tbLinjeTotalBelobInklMoms.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeTotalBelobInklMoms.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(227, 8);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(62, 13);
            this.label26.TabIndex = 22;
            this.label26.Text = "Rabatbeløb";
            // 
            // tbLinjeMomsBelob
            // 
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColorDisabled = System.Drawing.Color.White;
            appearance14.FontData.BoldAsString = "False";
            appearance14.FontData.ItalicAsString = "True";
            appearance14.ForeColorDisabled = System.Drawing.Color.Black;
            appearance14.TextHAlignAsString = "Right";
            appearance14.TextVAlignAsString = "Middle";
            appearance14.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsBelob.Appearance = appearance14;
            this.tbLinjeMomsBelob.BackColor = System.Drawing.Color.White;
            this.tbLinjeMomsBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeMomsBelob.Enabled = false;
            this.tbLinjeMomsBelob.Location = new System.Drawing.Point(905, 7);
            this.tbLinjeMomsBelob.Name = "tbLinjeMomsBelob";
            this.tbLinjeMomsBelob.Size = new System.Drawing.Size(114, 17);
            this.tbLinjeMomsBelob.TabIndex = 34;
            this.tbLinjeMomsBelob.TabStop = false;
            this.tbLinjeMomsBelob.Text = "0.00";
            this.tbLinjeMomsBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(590, 9);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(62, 13);
            this.label27.TabIndex = 23;
            this.label27.Text = "Momspligtig";
            // 
            // tbLinjeMomsProcent
            // 
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColorDisabled = System.Drawing.Color.White;
            appearance13.FontData.BoldAsString = "False";
            appearance13.FontData.ItalicAsString = "True";
            appearance13.ForeColorDisabled = System.Drawing.Color.Black;
            appearance13.TextHAlignAsString = "Center";
            appearance13.TextVAlignAsString = "Middle";
            appearance13.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsProcent.Appearance = appearance13;
            this.tbLinjeMomsProcent.BackColor = System.Drawing.Color.White;
            this.tbLinjeMomsProcent.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeMomsProcent.Enabled = false;
            this.tbLinjeMomsProcent.Location = new System.Drawing.Point(813, 7);
            this.tbLinjeMomsProcent.Name = "tbLinjeMomsProcent";
            this.tbLinjeMomsProcent.Size = new System.Drawing.Size(45, 17);
            this.tbLinjeMomsProcent.TabIndex = 33;
            this.tbLinjeMomsProcent.TabStop = false;
            this.tbLinjeMomsProcent.Text = "0.00";
            this.tbLinjeMomsProcent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsProcent.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(761, 7);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(46, 13);
            this.label28.TabIndex = 24;
            this.label28.Text = "Moms %";
            // 
            // tbLinjeMomsPligtigBelob
            // 
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColorDisabled = System.Drawing.Color.White;
            appearance15.FontData.BoldAsString = "False";
            appearance15.FontData.ItalicAsString = "True";
            appearance15.ForeColorDisabled = System.Drawing.Color.Black;
            appearance15.TextHAlignAsString = "Right";
            appearance15.TextVAlignAsString = "Middle";
            appearance15.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsPligtigBelob.Appearance = appearance15;
            this.tbLinjeMomsPligtigBelob.BackColor = System.Drawing.Color.White;
            this.tbLinjeMomsPligtigBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeMomsPligtigBelob.Enabled = false;
            this.tbLinjeMomsPligtigBelob.Location = new System.Drawing.Point(658, 6);
            this.tbLinjeMomsPligtigBelob.Name = "tbLinjeMomsPligtigBelob";
            this.tbLinjeMomsPligtigBelob.Size = new System.Drawing.Size(97, 17);
            this.tbLinjeMomsPligtigBelob.TabIndex = 32;
            this.tbLinjeMomsPligtigBelob.TabStop = false;
            this.tbLinjeMomsPligtigBelob.Text = "0.00";
            this.tbLinjeMomsPligtigBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsPligtigBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(864, 8);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(35, 13);
            this.label29.TabIndex = 25;
            this.label29.Text = "Moms";
            // 
            // lTotalFakInklMomsLine
            // 
            this.lTotalFakInklMomsLine.AutoSize = true;
            this.lTotalFakInklMomsLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalFakInklMomsLine.Location = new System.Drawing.Point(1025, 8);
            this.lTotalFakInklMomsLine.Name = "lTotalFakInklMomsLine";
            this.lTotalFakInklMomsLine.Size = new System.Drawing.Size(31, 13);
            this.lTotalFakInklMomsLine.TabIndex = 26;
            this.lTotalFakInklMomsLine.Text = "Total";
            this.ultraTabPageControl3.Controls.Add(this.gb_emailadr);
            this.ultraTabPageControl3.Enabled = false;
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1430, 676);

            // 
            // gb_emailadr
            // 
            this.gb_emailadr.Controls.Add(this.label70);
            this.gb_emailadr.Controls.Add(this.tbx_email_s_book);
            this.gb_emailadr.Controls.Add(this.label69);
            this.gb_emailadr.Controls.Add(this.tbx_email_s_delivery_note);
            this.gb_emailadr.Controls.Add(this.label67);
            this.gb_emailadr.Controls.Add(this.tbx_email_s_order);
            this.gb_emailadr.Controls.Add(this.label68);
            this.gb_emailadr.Controls.Add(this.tbx_email_s_offer);
            this.gb_emailadr.Controls.Add(this.label66);
            this.gb_emailadr.Controls.Add(this.tbx_email_s_default);
            this.gb_emailadr.Controls.Add(this.label65);
            this.gb_emailadr.Location = new System.Drawing.Point(5, 3);
            this.gb_emailadr.Name = "gb_emailadr";
            this.gb_emailadr.Size = new System.Drawing.Size(372, 189);
            this.gb_emailadr.TabIndex = 655;
            this.gb_emailadr.Text = "Send til Email-adresser.";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(103, 49);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(211, 13);
            this.label70.TabIndex = 687;
            this.label70.Text = "Bliver sendt til hvis der email ikke er udfyldt.";
            // 
            // tbx_email_s_book
            // 
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            appearance23.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_book.Appearance = appearance23;
            this.tbx_email_s_book.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_book.Location = new System.Drawing.Point(106, 159);
            this.tbx_email_s_book.MaxLength = 100;
            this.tbx_email_s_book.Name = "tbx_email_s_book";
            this.tbx_email_s_book.ReadOnly = true;
            this.tbx_email_s_book.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_s_book.TabIndex = 686;
            this.tbx_email_s_book.Tag = "Generalt - Navn";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(8, 163);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(38, 13);
            this.label69.TabIndex = 685;
            this.label69.Text = "Bogfør";
            // 
            // tbx_email_s_delivery_note
            // 
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            appearance24.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_delivery_note.Appearance = appearance24;
            this.tbx_email_s_delivery_note.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_delivery_note.Location = new System.Drawing.Point(106, 132);
            this.tbx_email_s_delivery_note.MaxLength = 100;
            this.tbx_email_s_delivery_note.Name = "tbx_email_s_delivery_note";
            this.tbx_email_s_delivery_note.ReadOnly = true;
            this.tbx_email_s_delivery_note.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_s_delivery_note.TabIndex = 684;
            this.tbx_email_s_delivery_note.Tag = "Generalt - Navn";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(8, 136);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(64, 13);
            this.label67.TabIndex = 683;
            this.label67.Text = "Følgeseddel";
            // 
            // tbx_email_s_order
            // 
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            appearance25.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_order.Appearance = appearance25;
            this.tbx_email_s_order.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_order.Location = new System.Drawing.Point(106, 105);
            this.tbx_email_s_order.MaxLength = 100;
            this.tbx_email_s_order.Name = "tbx_email_s_order";
            this.tbx_email_s_order.ReadOnly = true;
            this.tbx_email_s_order.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_s_order.TabIndex = 682;
            this.tbx_email_s_order.Tag = "Generalt - Navn";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(8, 109);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(33, 13);
            this.label68.TabIndex = 681;
            this.label68.Text = "Ordre";
            // 
            // tbx_email_s_offer
            // 
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            appearance26.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_offer.Appearance = appearance26;
            this.tbx_email_s_offer.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_offer.Location = new System.Drawing.Point(106, 78);
            this.tbx_email_s_offer.MaxLength = 100;
            this.tbx_email_s_offer.Name = "tbx_email_s_offer";
            this.tbx_email_s_offer.ReadOnly = true;
            this.tbx_email_s_offer.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_s_offer.TabIndex = 680;
            this.tbx_email_s_offer.Tag = "Generalt - Navn";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(8, 82);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(36, 13);
            this.label66.TabIndex = 679;
            this.label66.Text = "Tilbud";
            // 
            // tbx_email_s_default
            // 
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            appearance27.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_default.Appearance = appearance27;
            this.tbx_email_s_default.BackColor = System.Drawing.Color.White;
            this.tbx_email_s_default.Location = new System.Drawing.Point(106, 25);
            this.tbx_email_s_default.MaxLength = 100;
            this.tbx_email_s_default.Name = "tbx_email_s_default";
            this.tbx_email_s_default.ReadOnly = true;
            this.tbx_email_s_default.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_s_default.TabIndex = 678;
            this.tbx_email_s_default.Tag = "Generalt - Navn";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(8, 29);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(50, 13);
            this.label65.TabIndex = 677;
            this.label65.Text = "Standard";
            this.ultraTabPageControl4.Controls.Add(this.gbDebinfoLev);
            this.ultraTabPageControl4.Enabled = false;
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1430, 676);

            // 
            // gbDebinfoLev
            // 
            this.gbDebinfoLev.Controls.Add(this.Tbx_LevEmail);
            this.gbDebinfoLev.Controls.Add(this.label103);
            this.gbDebinfoLev.Controls.Add(this.Tbx_LevMobil);
            this.gbDebinfoLev.Controls.Add(this.label102);
            this.gbDebinfoLev.Controls.Add(this.Tbx_LevTlf);
            this.gbDebinfoLev.Controls.Add(this.label101);
            this.gbDebinfoLev.Controls.Add(this.Tbx_LevKundeNr);
            this.gbDebinfoLev.Controls.Add(this.label31);
            this.gbDebinfoLev.Controls.Add(this.cb_delivery);
            this.gbDebinfoLev.Controls.Add(this.l_delivery);
            this.gbDebinfoLev.Controls.Add(this.samle_items);
            this.gbDebinfoLev.Controls.Add(this.Head);
            this.gbDebinfoLev.Controls.Add(this.cb_vat_code);
            this.gbDebinfoLev.Controls.Add(this.label63);
            this.gbDebinfoLev.Controls.Add(this.label58);
            this.gbDebinfoLev.Controls.Add(this.cb_order_processing);
            this.gbDebinfoLev.Controls.Add(this.tbAlfa3);
            this.gbDebinfoLev.Controls.Add(this.label37);
            this.gbDebinfoLev.Controls.Add(this.tbAlfa2);
            this.gbDebinfoLev.Controls.Add(this.label36);
            this.gbDebinfoLev.Controls.Add(this.tbOpgInfoToThisInvoiceTxt);
            this.gbDebinfoLev.Controls.Add(this.label14);
            this.gbDebinfoLev.Controls.Add(this.label78);
            this.gbDebinfoLev.Controls.Add(this.tbLevBy);
            this.gbDebinfoLev.Controls.Add(this.tbLevPostNr);
            this.gbDebinfoLev.Controls.Add(this.tbLevAdr2);
            this.gbDebinfoLev.Controls.Add(this.tbLevAdr1);
            this.gbDebinfoLev.Controls.Add(this.tbLevAtt);
            this.gbDebinfoLev.Controls.Add(this.tbLevNavn);
            this.gbDebinfoLev.Controls.Add(this.label18);
            this.gbDebinfoLev.Controls.Add(this.label19);
            this.gbDebinfoLev.Controls.Add(this.label20);
            this.gbDebinfoLev.Controls.Add(this.label22);
            this.gbDebinfoLev.Controls.Add(this.label24);
            this.gbDebinfoLev.Controls.Add(this.eCompany);
            this.gbDebinfoLev.Controls.Add(this.cbLevering);
            this.gbDebinfoLev.Controls.Add(this.label21);
            this.gbDebinfoLev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDebinfoLev.Location = new System.Drawing.Point(0, 0);
            this.gbDebinfoLev.Name = "gbDebinfoLev";
            this.gbDebinfoLev.Size = new System.Drawing.Size(1430, 676);
            this.gbDebinfoLev.TabIndex = 566;
            this.gbDebinfoLev.Text = "Leveringskunde indstillinger";

            // 
            // Tbx_LevEmail
            // 
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            appearance19.BackColor = System.Drawing.Color.White;
            this.Tbx_LevEmail.Appearance = appearance19;
            this.Tbx_LevEmail.BackColor = System.Drawing.Color.White;
            this.Tbx_LevEmail.Location = new System.Drawing.Point(67, 259);
            this.Tbx_LevEmail.Name = "Tbx_LevEmail";
            this.Tbx_LevEmail.ReadOnly = true;
            this.Tbx_LevEmail.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevEmail.TabIndex = 100;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(5, 263);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(32, 13);
            this.label103.TabIndex = 709;
            this.label103.Text = "Email";
            // 
            // Tbx_LevMobil
            // 
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            appearance20.BackColor = System.Drawing.Color.White;
            this.Tbx_LevMobil.Appearance = appearance20;
            this.Tbx_LevMobil.BackColor = System.Drawing.Color.White;
            this.Tbx_LevMobil.Location = new System.Drawing.Point(67, 232);
            this.Tbx_LevMobil.Name = "Tbx_LevMobil";
            this.Tbx_LevMobil.ReadOnly = true;
            this.Tbx_LevMobil.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevMobil.TabIndex = 90;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(5, 236);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(32, 13);
            this.label102.TabIndex = 708;
            this.label102.Text = "Mobil";
            // 
            // Tbx_LevTlf
            // 
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            appearance3.BackColor = System.Drawing.Color.White;
            this.Tbx_LevTlf.Appearance = appearance3;
            this.Tbx_LevTlf.BackColor = System.Drawing.Color.White;
            this.Tbx_LevTlf.Location = new System.Drawing.Point(67, 205);
            this.Tbx_LevTlf.Name = "Tbx_LevTlf";
            this.Tbx_LevTlf.ReadOnly = true;
            this.Tbx_LevTlf.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevTlf.TabIndex = 80;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(5, 209);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(43, 13);
            this.label101.TabIndex = 707;
            this.label101.Text = "Telefon";
            // 
            // Tbx_LevKundeNr
            // 
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.Color.White;
            this.Tbx_LevKundeNr.Appearance = appearance2;
            this.Tbx_LevKundeNr.BackColor = System.Drawing.Color.White;
            this.Tbx_LevKundeNr.Location = new System.Drawing.Point(67, 44);
            this.Tbx_LevKundeNr.Name = "Tbx_LevKundeNr";
            this.Tbx_LevKundeNr.ReadOnly = true;
            this.Tbx_LevKundeNr.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevKundeNr.TabIndex = 10;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(5, 48);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(55, 13);
            this.label31.TabIndex = 704;
            this.label31.Text = "DebitorNr.";
            // 
            // cb_delivery
            // 
            this.cb_delivery.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            appearance47.BackColor = System.Drawing.Color.White;
            this.cb_delivery.Appearance = appearance47;
            this.cb_delivery.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_delivery.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_delivery.DisplayLayout.Appearance = appearance30;
            this.cb_delivery.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_delivery.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            appearance28.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance28.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_delivery.DisplayLayout.GroupByBox.Appearance = appearance28;
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            appearance46.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_delivery.DisplayLayout.GroupByBox.BandLabelAppearance = appearance46;
            this.cb_delivery.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_delivery.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.cb_delivery.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_delivery.DisplayLayout.MaxRowScrollRegions = 1;
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_delivery.DisplayLayout.Override.ActiveCellAppearance = appearance31;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            appearance1.BackColor = System.Drawing.SystemColors.Highlight;
            appearance1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_delivery.DisplayLayout.Override.ActiveRowAppearance = appearance1;
            this.cb_delivery.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_delivery.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.cb_delivery.DisplayLayout.Override.CardAreaAppearance = appearance32;
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            appearance48.BorderColor = System.Drawing.Color.Silver;
            appearance48.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_delivery.DisplayLayout.Override.CellAppearance = appearance48;
            this.cb_delivery.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_delivery.DisplayLayout.Override.CellPadding = 0;
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            appearance29.BackColor = System.Drawing.SystemColors.Control;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_delivery.DisplayLayout.Override.GroupByRowAppearance = appearance29;
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            appearance49.TextHAlignAsString = "Left";
            this.cb_delivery.DisplayLayout.Override.HeaderAppearance = appearance49;
            this.cb_delivery.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_delivery.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            this.cb_delivery.DisplayLayout.Override.RowAppearance = appearance33;
            this.cb_delivery.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            appearance50.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_delivery.DisplayLayout.Override.TemplateAddRowAppearance = appearance50;
            this.cb_delivery.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_delivery.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_delivery.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_delivery.Enabled = false;
            this.cb_delivery.LimitToList = true;
            this.cb_delivery.Location = new System.Drawing.Point(728, 126);
            this.cb_delivery.Name = "cb_delivery";
            this.cb_delivery.ReadOnly = true;
            this.cb_delivery.Size = new System.Drawing.Size(162, 22);
            this.cb_delivery.TabIndex = 150;
            this.cb_delivery.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_delivery_InitializeLayout);
            // 
            // l_delivery
            // 
            this.l_delivery.AutoSize = true;
            this.l_delivery.Location = new System.Drawing.Point(639, 131);
            this.l_delivery.Name = "l_delivery";
            this.l_delivery.Size = new System.Drawing.Size(79, 13);
            this.l_delivery.TabIndex = 701;
            this.l_delivery.Text = "Leveringsmåde";
            // 
            // samle_items
            // 
            this.samle_items.Location = new System.Drawing.Point(8, 462);
            this.samle_items.Name = "samle_items";
            this.samle_items.Size = new System.Drawing.Size(1416, 161);
            this.samle_items.TabIndex = 699;
            this.samle_items.Text = "samle_items";
            this.samle_items.Visible = false;
            this.samle_items.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.samle_items_InitializeLayout);
            // 
            // Head
            // 
            this.Head.Location = new System.Drawing.Point(8, 295);
            this.Head.Name = "Head";
            this.Head.Size = new System.Drawing.Size(1416, 161);
            this.Head.TabIndex = 698;
            this.Head.Text = "Head";
            this.Head.Visible = false;
            this.Head.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Head_InitializeLayout);
            // 
            // cb_vat_code
            // 
            this.cb_vat_code.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            appearance106.BackColor = System.Drawing.Color.White;
            this.cb_vat_code.Appearance = appearance106;
            this.cb_vat_code.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_vat_code.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            appearance56.BackColor = System.Drawing.SystemColors.Window;
            appearance56.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_vat_code.DisplayLayout.Appearance = appearance56;
            this.cb_vat_code.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_vat_code.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            appearance107.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance107.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance107.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance107.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.GroupByBox.Appearance = appearance107;
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            appearance108.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_code.DisplayLayout.GroupByBox.BandLabelAppearance = appearance108;
            this.cb_vat_code.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            appearance109.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance109.BackColor2 = System.Drawing.SystemColors.Control;
            appearance109.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance109.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_code.DisplayLayout.GroupByBox.PromptAppearance = appearance109;
            this.cb_vat_code.DisplayLayout.MaxColScrollRegions = 1;
        }
    }
}
