using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbContactName;

        /// <summary>
        /// Lays out the totals box, the line and order total fields and the notes grid.
        /// </summary>
        private void InitializeComponentPart6()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab20 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab21 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab18 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            //
            // ultraSplitter1
            //
            this.ultraSplitter1.BackColor = System.Drawing.Color.White;
            this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraSplitter1.Location = new System.Drawing.Point(0, 600);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 44;
            this.ultraSplitter1.Size = new System.Drawing.Size(1538, 7);
            this.ultraSplitter1.TabIndex = 569;
            //
            // tcThisBilag
            //
            this.tcThisBilag.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tcThisBilag.Controls.Add(this.ultraTabPageControl5);
            this.tcThisBilag.Controls.Add(this.ultraTabPageControl6);
            this.tcThisBilag.Controls.Add(this.ultraTabPageControl3);
            this.tcThisBilag.Controls.Add(this.ultraTabPageControl9);
            this.tcThisBilag.Controls.Add(this.ultraTabPageControl7);
            this.tcThisBilag.Controls.Add(this.ultraTabPageControl11);
            this.tcThisBilag.Dock = System.Windows.Forms.DockStyle.Top;
            this.tcThisBilag.Location = new System.Drawing.Point(0, 0);
            this.tcThisBilag.Name = "tcThisBilag";
            this.tcThisBilag.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tcThisBilag.Size = new System.Drawing.Size(1538, 254);
            this.tcThisBilag.TabIndex = 564;
            this.tcThisBilag.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab20,
            ultraTab21,
            ultraTab14,
            ultraTab15,
            ultraTab18});
            this.tcThisBilag.TabStop = false;
            //
            // ultraTabSharedControlsPage2
            //
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1534, 228);
            //
            // pLinjer02.ClientArea
            //
            this.pLinjer02.ClientArea.Controls.Add(this.label99);
            this.pLinjer02.ClientArea.Controls.Add(this.label32);
            this.pLinjer02.ClientArea.Controls.Add(this.label96);
            this.pLinjer02.ClientArea.Controls.Add(this.label30);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeSubtotal);
            this.pLinjer02.ClientArea.Controls.Add(this.label29);
            this.pLinjer02.ClientArea.Controls.Add(this.label97);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeMomsPligtigBelob);
            this.pLinjer02.ClientArea.Controls.Add(this.tbAfgiftPrLinje);
            this.pLinjer02.ClientArea.Controls.Add(this.label28);
            this.pLinjer02.ClientArea.Controls.Add(this.tbAfgiftPrEnhed);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeMomsProcent);
            this.pLinjer02.ClientArea.Controls.Add(this.label98);
            this.pLinjer02.ClientArea.Controls.Add(this.label27);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeVareType);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeMomsBelob);
            this.pLinjer02.ClientArea.Controls.Add(this.label60);
            this.pLinjer02.ClientArea.Controls.Add(this.label26);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeKostPris);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeTotalBelobInklMoms);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeRabatBelob);
            this.pLinjer02.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pLinjer02.Location = new System.Drawing.Point(0, 607);
            this.pLinjer02.Name = "pLinjer02";
            this.pLinjer02.Size = new System.Drawing.Size(1538, 44);
            this.pLinjer02.TabIndex = 570;
            //
            // label99
            //
            this.label99.AutoSize = true;
            this.label99.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label99.Location = new System.Drawing.Point(745, 3);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(47, 13);
            this.label99.TabIndex = 591;
            this.label99.Text = "Afgift ialt";
            //
            // label32
            //
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label32.Location = new System.Drawing.Point(5, 3);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 13);
            this.label32.TabIndex = 581;
            this.label32.Text = "Kostpris linje";
            //
            // label96
            //
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label96.Location = new System.Drawing.Point(463, 3);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(33, 13);
            this.label96.TabIndex = 589;
            this.label96.Text = "Netto";
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label30.Location = new System.Drawing.Point(1082, 3);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(78, 13);
            this.label30.TabIndex = 575;
            this.label30.Text = "Totalbeløb linje";
            this.tbLinjeSubtotal.Appearance = appearance32;
            this.tbLinjeSubtotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbLinjeSubtotal.Location = new System.Drawing.Point(466, 19);
            this.tbLinjeSubtotal.Name = "tbLinjeSubtotal";
            this.tbLinjeSubtotal.ReadOnly = true;
            this.tbLinjeSubtotal.Size = new System.Drawing.Size(101, 19);
            this.tbLinjeSubtotal.TabIndex = 590;
            this.tbLinjeSubtotal.TabStop = false;
            this.tbLinjeSubtotal.Text = "0.00";
            this.tbLinjeSubtotal.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeSubtotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            //
            // label29
            //
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label29.Location = new System.Drawing.Point(986, 3);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(61, 13);
            this.label29.TabIndex = 574;
            this.label29.Text = "Momsbeløb";
            //
            // label97
            //
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label97.Location = new System.Drawing.Point(730, 19);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(12, 13);
            this.label97.TabIndex = 588;
            this.label97.Text = "/";
            this.tbLinjeMomsPligtigBelob.Appearance = appearance31;
            this.tbLinjeMomsPligtigBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbLinjeMomsPligtigBelob.Location = new System.Drawing.Point(827, 19);
            this.tbLinjeMomsPligtigBelob.Name = "tbLinjeMomsPligtigBelob";
            this.tbLinjeMomsPligtigBelob.ReadOnly = true;
            this.tbLinjeMomsPligtigBelob.Size = new System.Drawing.Size(90, 19);
            this.tbLinjeMomsPligtigBelob.TabIndex = 577;
            this.tbLinjeMomsPligtigBelob.TabStop = false;
            this.tbLinjeMomsPligtigBelob.Text = "0.00";
            this.tbLinjeMomsPligtigBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsPligtigBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.tbAfgiftPrLinje.Appearance = appearance29;
            this.tbAfgiftPrLinje.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbAfgiftPrLinje.Location = new System.Drawing.Point(748, 19);
            this.tbAfgiftPrLinje.Name = "tbAfgiftPrLinje";
            this.tbAfgiftPrLinje.ReadOnly = true;
            this.tbAfgiftPrLinje.Size = new System.Drawing.Size(73, 19);
            this.tbAfgiftPrLinje.TabIndex = 587;
            this.tbAfgiftPrLinje.TabStop = false;
            this.tbAfgiftPrLinje.Text = "0.00";
            this.tbAfgiftPrLinje.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label28.Location = new System.Drawing.Point(920, 3);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(46, 13);
            this.label28.TabIndex = 573;
            this.label28.Text = "Moms %";
            this.tbAfgiftPrEnhed.Appearance = appearance33;
            this.tbAfgiftPrEnhed.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbAfgiftPrEnhed.Location = new System.Drawing.Point(679, 19);
            this.tbAfgiftPrEnhed.Name = "tbAfgiftPrEnhed";
            this.tbAfgiftPrEnhed.ReadOnly = true;
            this.tbAfgiftPrEnhed.Size = new System.Drawing.Size(45, 19);
            this.tbAfgiftPrEnhed.TabIndex = 586;
            this.tbAfgiftPrEnhed.TabStop = false;
            this.tbAfgiftPrEnhed.Text = "0.00";
            this.tbAfgiftPrEnhed.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbAfgiftPrEnhed.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsProcent.Appearance = appearance51;
            this.tbLinjeMomsProcent.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbLinjeMomsProcent.Location = new System.Drawing.Point(923, 19);
            this.tbLinjeMomsProcent.Name = "tbLinjeMomsProcent";
            this.tbLinjeMomsProcent.ReadOnly = true;
            this.tbLinjeMomsProcent.Size = new System.Drawing.Size(60, 19);
            this.tbLinjeMomsProcent.TabIndex = 578;
            this.tbLinjeMomsProcent.TabStop = false;
            this.tbLinjeMomsProcent.Text = "0.00";
            this.tbLinjeMomsProcent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsProcent.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            //
            // label98
            //
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label98.Location = new System.Drawing.Point(696, 3);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(31, 13);
            this.label98.TabIndex = 585;
            this.label98.Text = "Afgift";
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label27.Location = new System.Drawing.Point(824, 3);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(62, 13);
            this.label27.TabIndex = 572;
            this.label27.Text = "Momspligtig";
            this.tbLinjeVareType.Appearance = appearance35;
            this.tbLinjeVareType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeVareType.Location = new System.Drawing.Point(118, 19);
            this.tbLinjeVareType.Name = "tbLinjeVareType";
            this.tbLinjeVareType.ReadOnly = true;
            this.tbLinjeVareType.Size = new System.Drawing.Size(80, 17);
            this.tbLinjeVareType.TabIndex = 584;
            this.tbLinjeVareType.TabStop = false;
            this.tbLinjeVareType.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeVareType.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsBelob.Appearance = appearance36;
            this.tbLinjeMomsBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbLinjeMomsBelob.Location = new System.Drawing.Point(989, 19);
            this.tbLinjeMomsBelob.Name = "tbLinjeMomsBelob";
            this.tbLinjeMomsBelob.ReadOnly = true;
            this.tbLinjeMomsBelob.Size = new System.Drawing.Size(90, 19);
            this.tbLinjeMomsBelob.TabIndex = 579;
            this.tbLinjeMomsBelob.TabStop = false;
            this.tbLinjeMomsBelob.Text = "0.00";
            this.tbLinjeMomsBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            //
            // label60
            //
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label60.Location = new System.Drawing.Point(101, 3);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(49, 13);
            this.label60.TabIndex = 583;
            this.label60.Text = "Varetype";
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label26.Location = new System.Drawing.Point(570, 3);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(62, 13);
            this.label26.TabIndex = 571;
            this.label26.Text = "Rabatbeløb";
            this.tbLinjeKostPris.Appearance = appearance34;
            this.tbLinjeKostPris.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbLinjeKostPris.Location = new System.Drawing.Point(7, 19);
            this.tbLinjeKostPris.Name = "tbLinjeKostPris";
            this.tbLinjeKostPris.ReadOnly = true;
            this.tbLinjeKostPris.Size = new System.Drawing.Size(79, 19);
            this.tbLinjeKostPris.TabIndex = 582;
            this.tbLinjeKostPris.TabStop = false;
            this.tbLinjeKostPris.Text = "0.00";
            this.tbLinjeKostPris.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeKostPris.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeTotalBelobInklMoms.Appearance = appearance43;
            this.tbLinjeTotalBelobInklMoms.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbLinjeTotalBelobInklMoms.Location = new System.Drawing.Point(1085, 19);
            this.tbLinjeTotalBelobInklMoms.Name = "tbLinjeTotalBelobInklMoms";
            this.tbLinjeTotalBelobInklMoms.ReadOnly = true;
            this.tbLinjeTotalBelobInklMoms.Size = new System.Drawing.Size(110, 19);
            this.tbLinjeTotalBelobInklMoms.TabIndex = 580;
            this.tbLinjeTotalBelobInklMoms.TabStop = false;
            this.tbLinjeTotalBelobInklMoms.Text = "0.00";
            this.tbLinjeTotalBelobInklMoms.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeTotalBelobInklMoms.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeRabatBelob.Appearance = appearance48;
            this.tbLinjeRabatBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbLinjeRabatBelob.Location = new System.Drawing.Point(573, 19);
            this.tbLinjeRabatBelob.Name = "tbLinjeRabatBelob";
            this.tbLinjeRabatBelob.ReadOnly = true;
            this.tbLinjeRabatBelob.Size = new System.Drawing.Size(100, 19);
            this.tbLinjeRabatBelob.TabIndex = 576;
            this.tbLinjeRabatBelob.TabStop = false;
            this.tbLinjeRabatBelob.Text = "0.00";
            this.tbLinjeRabatBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeRabatBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            //
            // pBund
            //
            this.pBund.Controls.Add(this.gbTotaler);
            this.pBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.pBund.Location = new System.Drawing.Point(0, 651);
            this.pBund.Name = "pBund";
            this.pBund.Size = new System.Drawing.Size(1538, 60);
            this.pBund.TabIndex = 566;
            //
            // gbTotaler
            //
            this.gbTotaler.Controls.Add(this.tbAfgiftPrFaktura);
            this.gbTotaler.Controls.Add(this.label70);
            this.gbTotaler.Controls.Add(this.label73);
            this.gbTotaler.Controls.Add(this.label40);
            this.gbTotaler.Controls.Add(this.tbAmountIsInvoiced);
            this.gbTotaler.Controls.Add(this.label71);
            this.gbTotaler.Controls.Add(this.tbSubtotalRest);
            this.gbTotaler.Controls.Add(this.label69);
            this.gbTotaler.Controls.Add(this.tbTotalRest);
            this.gbTotaler.Controls.Add(this.tbMomsRest);
            this.gbTotaler.Controls.Add(this.label66);
            this.gbTotaler.Controls.Add(this.tbMomspligtigtRest);
            this.gbTotaler.Controls.Add(this.label67);
            this.gbTotaler.Controls.Add(this.label68);
            this.gbTotaler.Controls.Add(this.tbSubtotal);
            this.gbTotaler.Controls.Add(this.tbTotal);
            this.gbTotaler.Controls.Add(this.label7);
            this.gbTotaler.Controls.Add(this.tbMoms);
            this.gbTotaler.Controls.Add(this.label12);
            this.gbTotaler.Controls.Add(this.tbMomsPct);
            this.gbTotaler.Controls.Add(this.label14);
            this.gbTotaler.Controls.Add(this.tbMomspligtigt);
            this.gbTotaler.Controls.Add(this.label15);
            this.gbTotaler.Controls.Add(this.tbFragt);
            this.gbTotaler.Controls.Add(this.label17);
            this.gbTotaler.Controls.Add(this.tbBundRabatPct);
            this.gbTotaler.Controls.Add(this.label36);
            this.gbTotaler.Controls.Add(this.label37);
            this.gbTotaler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTotaler.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.gbTotaler.Location = new System.Drawing.Point(0, 0);
            this.gbTotaler.Name = "gbTotaler";
            this.gbTotaler.Size = new System.Drawing.Size(1538, 60);
            this.gbTotaler.TabIndex = 566;
            this.tbAfgiftPrFaktura.Appearance = appearance7;
            this.tbAfgiftPrFaktura.Location = new System.Drawing.Point(171, 27);
            this.tbAfgiftPrFaktura.Name = "tbAfgiftPrFaktura";
            this.tbAfgiftPrFaktura.ReadOnly = true;
            this.tbAfgiftPrFaktura.Size = new System.Drawing.Size(86, 21);
            this.tbAfgiftPrFaktura.TabIndex = 65;
            this.tbAfgiftPrFaktura.TabStop = false;
            this.tbAfgiftPrFaktura.Text = "0.00";
            //
            // label70
            //
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label70.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label70.Location = new System.Drawing.Point(168, 11);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(31, 13);
            this.label70.TabIndex = 64;
            this.label70.Text = "Afgift";
            //
            // label73
            //
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label73.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label73.Location = new System.Drawing.Point(272, 11);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(83, 13);
            this.label73.TabIndex = 63;
            this.label73.Text = "Netto Realiseret";
            //
            // label40
            //
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label40.ForeColor = System.Drawing.Color.Green;
            this.label40.Location = new System.Drawing.Point(390, 11);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(13, 13);
            this.label40.TabIndex = 62;
            this.label40.Text = "[-";
            this.tbAmountIsInvoiced.Appearance = appearance25;
            this.tbAmountIsInvoiced.Location = new System.Drawing.Point(275, 27);
            this.tbAmountIsInvoiced.Name = "tbAmountIsInvoiced";
            this.tbAmountIsInvoiced.ReadOnly = true;
            this.tbAmountIsInvoiced.Size = new System.Drawing.Size(110, 21);
            this.tbAmountIsInvoiced.TabIndex = 61;
            this.tbAmountIsInvoiced.TabStop = false;
            this.tbAmountIsInvoiced.Text = "0.00";
            //
            // label71
            //
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label71.ForeColor = System.Drawing.Color.Green;
            this.label71.Location = new System.Drawing.Point(809, 11);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(13, 13);
            this.label71.TabIndex = 60;
            this.label71.Text = "-]";
            this.tbSubtotalRest.Appearance = appearance19;
            this.tbSubtotalRest.Location = new System.Drawing.Point(405, 27);
            this.tbSubtotalRest.Name = "tbSubtotalRest";
            this.tbSubtotalRest.ReadOnly = true;
            this.tbSubtotalRest.Size = new System.Drawing.Size(90, 21);
            this.tbSubtotalRest.TabIndex = 59;
            this.tbSubtotalRest.TabStop = false;
            this.tbSubtotalRest.Text = "0.00";
            //
            // label69
            //
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label69.ForeColor = System.Drawing.Color.Green;
            this.label69.Location = new System.Drawing.Point(401, 11);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(77, 13);
            this.label69.TabIndex = 58;
            this.label69.Text = "Subtotal (Rest)";
            this.tbTotalRest.Appearance = appearance11;
            this.tbTotalRest.Location = new System.Drawing.Point(693, 27);
            this.tbTotalRest.Name = "tbTotalRest";
            this.tbTotalRest.ReadOnly = true;
            this.tbTotalRest.Size = new System.Drawing.Size(110, 21);
            this.tbTotalRest.TabIndex = 57;
            this.tbTotalRest.TabStop = false;
            this.tbTotalRest.Text = "0.00";
            this.tbMomsRest.Appearance = appearance46;
            this.tbMomsRest.Location = new System.Drawing.Point(597, 27);
            this.tbMomsRest.Name = "tbMomsRest";
            this.tbMomsRest.ReadOnly = true;
            this.tbMomsRest.Size = new System.Drawing.Size(90, 21);
            this.tbMomsRest.TabIndex = 56;
            this.tbMomsRest.TabStop = false;
            this.tbMomsRest.Text = "0.00";
            //
            // label66
            //
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label66.ForeColor = System.Drawing.Color.Green;
            this.label66.Location = new System.Drawing.Point(498, 11);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(93, 13);
            this.label66.TabIndex = 52;
            this.label66.Text = "Momspligtig (Rest)";
            this.tbMomspligtigtRest.Appearance = appearance45;
            this.tbMomspligtigtRest.Location = new System.Drawing.Point(501, 27);
            this.tbMomspligtigtRest.Name = "tbMomspligtigtRest";
            this.tbMomspligtigtRest.ReadOnly = true;
            this.tbMomspligtigtRest.Size = new System.Drawing.Size(90, 21);
            this.tbMomspligtigtRest.TabIndex = 55;
            this.tbMomspligtigtRest.TabStop = false;
            this.tbMomspligtigtRest.Text = "0.00";
            //
            // label67
            //
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label67.ForeColor = System.Drawing.Color.Green;
            this.label67.Location = new System.Drawing.Point(594, 11);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(66, 13);
            this.label67.TabIndex = 53;
            this.label67.Text = "Moms (Rest)";
            //
            // label68
            //
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label68.ForeColor = System.Drawing.Color.Green;
            this.label68.Location = new System.Drawing.Point(690, 11);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(55, 13);
            this.label68.TabIndex = 54;
            this.label68.Text = "I alt (Rest)";
            this.tbSubtotal.Appearance = appearance14;
            this.tbSubtotal.Location = new System.Drawing.Point(9, 27);
            this.tbSubtotal.Name = "tbSubtotal";
            this.tbSubtotal.ReadOnly = true;
            this.tbSubtotal.Size = new System.Drawing.Size(90, 21);
            this.tbSubtotal.TabIndex = 45;
            this.tbSubtotal.TabStop = false;
            this.tbSubtotal.Text = "0.00";
            this.tbTotal.Appearance = appearance15;
            this.tbTotal.Location = new System.Drawing.Point(1086, 27);
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.ReadOnly = true;
            this.tbTotal.Size = new System.Drawing.Size(110, 21);
            this.tbTotal.TabIndex = 51;
            this.tbTotal.TabStop = false;
            this.tbTotal.Text = "0.00";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label7.Location = new System.Drawing.Point(5, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 38;
            this.label7.Text = "Subtotal";
            this.tbMoms.Appearance = appearance12;
            this.tbMoms.Location = new System.Drawing.Point(990, 27);
            this.tbMoms.Name = "tbMoms";
            this.tbMoms.ReadOnly = true;
            this.tbMoms.Size = new System.Drawing.Size(90, 21);
            this.tbMoms.TabIndex = 50;
            this.tbMoms.TabStop = false;
            this.tbMoms.Text = "0.00";
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label12.Location = new System.Drawing.Point(826, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(62, 13);
            this.label12.TabIndex = 39;
            this.label12.Text = "Momspligtig";
            this.tbMomsPct.Appearance = appearance23;
            this.tbMomsPct.Location = new System.Drawing.Point(924, 27);
            this.tbMomsPct.Name = "tbMomsPct";
            this.tbMomsPct.ReadOnly = true;
            this.tbMomsPct.Size = new System.Drawing.Size(60, 21);
            this.tbMomsPct.TabIndex = 49;
            this.tbMomsPct.TabStop = false;
            this.tbMomsPct.Text = "0.00";
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label14.Location = new System.Drawing.Point(921, 11);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 40;
            this.label14.Text = "Moms %";
            this.tbMomspligtigt.Appearance = appearance13;
            this.tbMomspligtigt.Location = new System.Drawing.Point(828, 27);
            this.tbMomspligtigt.Name = "tbMomspligtigt";
            this.tbMomspligtigt.ReadOnly = true;
            this.tbMomspligtigt.Size = new System.Drawing.Size(90, 21);
            this.tbMomspligtigt.TabIndex = 48;
            this.tbMomspligtigt.TabStop = false;
            this.tbMomspligtigt.Text = "0.00";
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label15.Location = new System.Drawing.Point(987, 11);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 13);
            this.label15.TabIndex = 41;
            this.label15.Text = "Moms";
            this.tbFragt.Appearance = appearance24;
            this.tbFragt.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbFragt.Location = new System.Drawing.Point(1174, 5);
            this.tbFragt.Name = "tbFragt";
            this.tbFragt.ReadOnly = true;
            this.tbFragt.Size = new System.Drawing.Size(13, 19);
            this.tbFragt.TabIndex = 47;
            this.tbFragt.Text = "0.00";
            this.tbFragt.Visible = false;
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        }

        /// <summary>
        /// Lays out the budget and result fields of the order overview, the recalculate button and the contact combo.
        /// </summary>
        private void InitializeComponentPart7()
        {
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.ultraPanel7);
            this.ultraGroupBox4.Controls.Add(this.ultraPanel3);
            this.ultraGroupBox4.Controls.Add(this.ultraPanel6);
            this.ultraGroupBox4.Controls.Add(this.ultraPanel5);
            this.ultraGroupBox4.Controls.Add(this.ultraPanel2);
            this.ultraGroupBox4.Controls.Add(this.ultraPanel4);
            this.ultraGroupBox4.Controls.Add(this.label95);
            this.ultraGroupBox4.Controls.Add(this.label94);
            this.ultraGroupBox4.Controls.Add(this.label93);
            this.ultraGroupBox4.Controls.Add(this.label92);
            this.ultraGroupBox4.Controls.Add(this.label91);
            this.ultraGroupBox4.Controls.Add(this.label90);
            this.ultraGroupBox4.Controls.Add(this.buGenberegn);
            this.ultraGroupBox4.Controls.Add(this.tb_invFinansDG);
            this.ultraGroupBox4.Controls.Add(this.tb_invVareDG);
            this.ultraGroupBox4.Controls.Add(this.tb_invYdelseDG);
            this.ultraGroupBox4.Controls.Add(this.ultraNumericEditor18);
            this.ultraGroupBox4.Controls.Add(this.label89);
            this.ultraGroupBox4.Controls.Add(this.tbNettoDG);
            this.ultraGroupBox4.Controls.Add(this.ultraNumericEditor8);
            this.ultraGroupBox4.Controls.Add(this.tb_invFinansDB);
            this.ultraGroupBox4.Controls.Add(this.tb_invYdelseDB);
            this.ultraGroupBox4.Controls.Add(this.tb_invVareDB);
            this.ultraGroupBox4.Controls.Add(this.label88);
            this.ultraGroupBox4.Controls.Add(this.tbNettoDB);
            this.ultraGroupBox4.Controls.Add(this.ultraNumericEditor1);
            this.ultraGroupBox4.Controls.Add(this.tb_invFinansCost);
            this.ultraGroupBox4.Controls.Add(this.tb_invYdelseCost);
            this.ultraGroupBox4.Controls.Add(this.tb_invVareCost);
            this.ultraGroupBox4.Controls.Add(this.label81);
            this.ultraGroupBox4.Controls.Add(this.tbNettoCost);
            this.ultraGroupBox4.Controls.Add(this.ultraNumericEditor11);
            this.ultraGroupBox4.Controls.Add(this.tb_invFinansAfvigelse);
            this.ultraGroupBox4.Controls.Add(this.tb_invYdelseAfvigelse);
            this.ultraGroupBox4.Controls.Add(this.tb_invVareAfvigelse);
            this.ultraGroupBox4.Controls.Add(this.ultraNumericEditor10);
            this.ultraGroupBox4.Controls.Add(this.tb_invFinansSales);
            this.ultraGroupBox4.Controls.Add(this.tb_invYdelseSales);
            this.ultraGroupBox4.Controls.Add(this.tb_invVareSales);
            this.ultraGroupBox4.Controls.Add(this.tb_invFinansAfvProcent);
            this.ultraGroupBox4.Controls.Add(this.label80);
            this.ultraGroupBox4.Controls.Add(this.tb_invFinansBudget);
            this.ultraGroupBox4.Controls.Add(this.tb_invVareAfvProcent);
            this.ultraGroupBox4.Controls.Add(this.tb_invYdelseAfvProcent);
            this.ultraGroupBox4.Controls.Add(this.ultraNumericEditor6);
            this.ultraGroupBox4.Controls.Add(this.ultraNumericEditor3);
            this.ultraGroupBox4.Controls.Add(this.label77);
            this.ultraGroupBox4.Controls.Add(this.label87);
            this.ultraGroupBox4.Controls.Add(this.label86);
            this.ultraGroupBox4.Controls.Add(this.label85);
            this.ultraGroupBox4.Controls.Add(this.tbNettoAfvProcent);
            this.ultraGroupBox4.Controls.Add(this.label84);
            this.ultraGroupBox4.Controls.Add(this.tbNettoAfvigelse);
            this.ultraGroupBox4.Controls.Add(this.label83);
            this.ultraGroupBox4.Controls.Add(this.label82);
            this.ultraGroupBox4.Controls.Add(this.tb_invYdelseBudget);
            this.ultraGroupBox4.Controls.Add(this.tbNettoBudget);
            this.ultraGroupBox4.Controls.Add(this.label79);
            this.ultraGroupBox4.Controls.Add(this.tb_invVareBudget);
            this.ultraGroupBox4.Controls.Add(this.tbNettoRealiseret);
            this.ultraGroupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox4.Location = new System.Drawing.Point(307, 3);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(1210, 357);
            this.ultraGroupBox4.TabIndex = 567;
            this.ultraGroupBox4.Text = "Arbejdsordre";
            this.ultraTabPageControl12.Controls.Add(this.ultraGroupBox4);
            // 
            // cbContactName
            // 
            this.cbContactName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbContactName.Name = "cbContactName";
            this.Controls.Add(this.cbContactName);
            //
            // label17
            //
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label17.Location = new System.Drawing.Point(1083, 11);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 13);
            this.label17.TabIndex = 42;
            this.label17.Text = "I alt";
            //
            // tbBundRabatPct
            //
            this.tbBundRabatPct.Appearance.TextHAlignAsString = "Right";
            this.tbBundRabatPct.Location = new System.Drawing.Point(105, 27);
            this.tbBundRabatPct.Name = "tbBundRabatPct";
            this.tbBundRabatPct.ReadOnly = true;
            this.tbBundRabatPct.Size = new System.Drawing.Size(60, 21);
            this.tbBundRabatPct.TabIndex = 46;
            this.tbBundRabatPct.TabStop = false;
            this.tbBundRabatPct.Text = "0.00";
            //
            // label36
            //
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label36.Location = new System.Drawing.Point(102, 11);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(60, 13);
            this.label36.TabIndex = 43;
            this.label36.Text = "Slutrabat %";
            //
            // label37
            //
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label37.Location = new System.Drawing.Point(1153, 11);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(15, 13);
            this.label37.TabIndex = 44;
            this.label37.Text = "G";
            this.label37.Visible = false;
            //
            // ultraTabPageControl10
            //
            this.ultraTabPageControl10.Controls.Add(this.grid_notes);
            this.ultraTabPageControl10.Controls.Add(this.tbx_full_text);
            this.ultraTabPageControl10.Enabled = false;
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(1538, 711);
            //
            // grid_notes
            //
            this.grid_notes.AllowDrop = true;
            this.grid_notes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_notes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_notes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_notes.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_notes.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_notes.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.HideRowSelector;
            this.grid_notes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_notes.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_notes.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_notes.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_notes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnTop;
            this.grid_notes.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_notes.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.grid_notes.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_notes.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_notes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_notes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_notes.DisplayLayout.Override.CellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grid_notes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_notes.DisplayLayout.Override.CellPadding = 0;
            this.grid_notes.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_notes.DisplayLayout.Override.HeaderAppearance.TextHAlignAsString = "Left";
            this.grid_notes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_notes.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.grid_notes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_notes.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grid_notes.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_notes.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_notes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_notes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grid_notes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_notes.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_notes.Location = new System.Drawing.Point(0, 0);
            this.grid_notes.Name = "grid_notes";
            this.grid_notes.Size = new System.Drawing.Size(1538, 613);
            this.grid_notes.TabIndex = 22;
            this.grid_notes.TabStop = false;
            this.grid_notes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Grid_notes_InitializeLayout);
            this.grid_notes.AfterRowActivate += new System.EventHandler(this.Grid_notes_AfterRowActivate);
            this.grid_notes.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.Grid_notes_AfterRowUpdate);
            this.grid_notes.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.Grid_notes_BeforeRowActivate);
            this.grid_notes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_notes_KeyDown);
            //
            // tbx_full_text
            //
            this.tbx_full_text.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbx_full_text.Location = new System.Drawing.Point(0, 613);
            this.tbx_full_text.Multiline = true;
            this.tbx_full_text.Name = "tbx_full_text";
            this.tbx_full_text.ReadOnly = true;
            this.tbx_full_text.Size = new System.Drawing.Size(1538, 98);
            this.tbx_full_text.TabIndex = 119;
            this.tbx_full_text.Tag = "Generalt - Kassekladde linje tekst";
            this.ultraTabPageControl12.Enabled = false;
            this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(1538, 711);
            //
            // ultraPanel7
            //
            this.ultraPanel7.Appearance.BackColor = System.Drawing.Color.Black;
            this.ultraPanel7.Location = new System.Drawing.Point(1175, 94);
            this.ultraPanel7.Name = "ultraPanel7";
            this.ultraPanel7.Size = new System.Drawing.Size(2, 178);
            this.ultraPanel7.TabIndex = 1105;
            //
            // ultraPanel3
            //
            this.ultraPanel3.Appearance.BackColor = System.Drawing.Color.Black;
            this.ultraPanel3.Location = new System.Drawing.Point(741, 94);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(2, 178);
            this.ultraPanel3.TabIndex = 1104;
            //
            // ultraPanel6
            //
            this.ultraPanel6.Appearance.BackColor = System.Drawing.Color.Black;
            this.ultraPanel6.Location = new System.Drawing.Point(168, 94);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(2, 178);
            this.ultraPanel6.TabIndex = 1102;
            //
            // ultraPanel5
            //
            this.ultraPanel5.Appearance.BackColor = System.Drawing.Color.Black;
            this.ultraPanel5.Location = new System.Drawing.Point(910, 113);
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel5.Size = new System.Drawing.Size(2, 159);
            this.ultraPanel5.TabIndex = 1101;
            //
            // ultraPanel2
            //
            this.ultraPanel2.Appearance.BackColor = System.Drawing.Color.Black;
            this.ultraPanel2.Location = new System.Drawing.Point(486, 113);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(2, 159);
            this.ultraPanel2.TabIndex = 1099;
            //
            // ultraPanel4
            //
            this.ultraPanel4.Appearance.BackColor = System.Drawing.Color.Black;
            this.ultraPanel4.Location = new System.Drawing.Point(327, 112);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(2, 159);
            this.ultraPanel4.TabIndex = 1098;
            //
            // label95
            //
            this.label95.AutoSize = true;
            this.label95.ForeColor = System.Drawing.Color.Magenta;
            this.label95.Location = new System.Drawing.Point(958, 274);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(194, 15);
            this.label95.TabIndex = 1097;
            this.label95.Text = "( Realiseret salg - Realiseret kost )";
            //
            // label94
            //
            this.label94.AutoSize = true;
            this.label94.ForeColor = System.Drawing.Color.Magenta;
            this.label94.Location = new System.Drawing.Point(533, 274);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(178, 15);
            this.label94.TabIndex = 1096;
            this.label94.Text = "( Budget salg - Realiseret salg )";
            //
            // label93
            //
            this.label93.AutoSize = true;
            this.label93.ForeColor = System.Drawing.Color.Magenta;
            this.label93.Location = new System.Drawing.Point(952, 76);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(194, 15);
            this.label93.TabIndex = 1095;
            this.label93.Text = "( Realiseret salg - Realiseret kost )";
            //
            // label92
            //
            this.label92.AutoSize = true;
            this.label92.ForeColor = System.Drawing.Color.Magenta;
            this.label92.Location = new System.Drawing.Point(533, 77);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(178, 15);
            this.label92.TabIndex = 1094;
            this.label92.Text = "( Budget salg - Realiseret salg )";
            //
            // label91
            //
            this.label91.AutoSize = true;
            this.label91.BackColor = System.Drawing.Color.Transparent;
            this.label91.Location = new System.Drawing.Point(107, 52);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(423, 15);
            this.label91.TabIndex = 1093;
            this.label91.Text = "( Budgettal skal indtastes på fanen [-Bilag (Opgave)-] [-Faktura oplysninger-] )" +
            "";
            //
            // label90
            //
            this.label90.AutoSize = true;
            this.label90.BackColor = System.Drawing.Color.Transparent;
            this.label90.Location = new System.Drawing.Point(107, 39);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(561, 15);
            this.label90.TabIndex = 1092;
            this.label90.Text = "Hvis der er ændret i budgettal efter opgaven er indlæst, kan denne funktion gener" +
            "egne nedstående tal.";
            //
            // buGenberegn
            //
            this.buGenberegn.Appearance.Image = global::Landaro.Shared_forms.Properties.Resources.change;
            this.buGenberegn.Location = new System.Drawing.Point(10, 33);
            this.buGenberegn.Name = "buGenberegn";
            this.buGenberegn.Size = new System.Drawing.Size(91, 35);
            this.buGenberegn.TabIndex = 1091;
            this.buGenberegn.Text = "Genberegn";
            this.buGenberegn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buGenberegn.Click += new System.EventHandler(this.BuGenberegn_Click);
        }

    }
}
