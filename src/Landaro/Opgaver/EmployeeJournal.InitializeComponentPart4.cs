/*
 * Builds and lays out the customer, totals and tab pages, plus the splitter and right-hand menu.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace Landaro.Opgaver
{
    public partial class EmployeeJournal : Form
    {
        /// <summary>
        /// Hooks up three events: tab change, menu item click and menu leave.
        /// </summary>
        private void InitializeComponentPart4()
        {
            var appearance357 = new Infragistics.Win.Appearance();
            var appearance358 = new Infragistics.Win.Appearance();
            var appearance359 = new Infragistics.Win.Appearance();
            var appearance360 = new Infragistics.Win.Appearance();
            var appearance361 = new Infragistics.Win.Appearance();
            var appearance362 = new Infragistics.Win.Appearance();
            var appearance363 = new Infragistics.Win.Appearance();
            var appearance364 = new Infragistics.Win.Appearance();
            var appearance365 = new Infragistics.Win.Appearance();
            var appearance366 = new Infragistics.Win.Appearance();
            var appearance367 = new Infragistics.Win.Appearance();
            var appearance368 = new Infragistics.Win.Appearance();
            var appearance369 = new Infragistics.Win.Appearance();
            var appearance370 = new Infragistics.Win.Appearance();
            var appearance371 = new Infragistics.Win.Appearance();
            var appearance372 = new Infragistics.Win.Appearance();
            var appearance373 = new Infragistics.Win.Appearance();
            var appearance374 = new Infragistics.Win.Appearance();
            var appearance375 = new Infragistics.Win.Appearance();
            var appearance376 = new Infragistics.Win.Appearance();
            var appearance377 = new Infragistics.Win.Appearance();
            var appearance378 = new Infragistics.Win.Appearance();
            var appearance379 = new Infragistics.Win.Appearance();
            var appearance380 = new Infragistics.Win.Appearance();
            var appearance381 = new Infragistics.Win.Appearance();
            var appearance382 = new Infragistics.Win.Appearance();
            var appearance383 = new Infragistics.Win.Appearance();
            var appearance384 = new Infragistics.Win.Appearance();
            var appearance385 = new Infragistics.Win.Appearance();
            var appearance386 = new Infragistics.Win.Appearance();
            var appearance387 = new Infragistics.Win.Appearance();
            var appearance388 = new Infragistics.Win.Appearance();
            var appearance389 = new Infragistics.Win.Appearance();
            var appearance390 = new Infragistics.Win.Appearance();
            var appearance391 = new Infragistics.Win.Appearance();
            var appearance392 = new Infragistics.Win.Appearance();
            var appearance393 = new Infragistics.Win.Appearance();
            var appearance394 = new Infragistics.Win.Appearance();
            var appearance395 = new Infragistics.Win.Appearance();
            var appearance396 = new Infragistics.Win.Appearance();
            var appearance397 = new Infragistics.Win.Appearance();
            var appearance398 = new Infragistics.Win.Appearance();
            var appearance399 = new Infragistics.Win.Appearance();
            var appearance400 = new Infragistics.Win.Appearance();
            //
            //TbxPeriodInvoice
            //
            ((System.Windows.Forms.Control)TbxPeriodInvoice).TabIndex = 131;
            TbxPeriodInvoice.UseAppStyling = false;
            //
            //ultraPanel1
            //
            ((System.Windows.Forms.Control)ultraPanel1).Dock = DockStyle.Top;
            ultraPanel1.Location = new Point(0, 0);
            ultraPanel1.Name = "ultraPanel1";
            ultraPanel1.Size = new Size(1108, 13);
            ultraPanel1.TabIndex = 565;
            //
            //ultraTabPageControl2
            //
            ultraTabPageControl2.Controls.Add(tcLinjeInfoType);
            ultraTabPageControl2.Location = new Point(1, 23);
            ultraTabPageControl2.Name = "ultraTabPageControl2";
            ((Infragistics.Win.UltraWinTabControl.UltraTabPageControl)ultraTabPageControl2).Size = new Size(1108, 616);
            //
            //tcLinjeInfoType
            //
            ((System.Windows.Forms.Control)tcLinjeInfoType).Controls.Add(ultraTabSharedControlsPage3);
            ((System.Windows.Forms.Control)tcLinjeInfoType).Controls.Add(ultraTabSharedControlsPage4);
            ((System.Windows.Forms.Control)tcLinjeInfoType).Controls.Add(ultraTabPageControl7);
            ((System.Windows.Forms.Control)tcLinjeInfoType).Controls.Add(ultraTabPageControl8);
            ((System.Windows.Forms.Control)tcLinjeInfoType).Dock = DockStyle.Fill;
            tcLinjeInfoType.Location = new Point(0, 0);
            tcLinjeInfoType.Name = "tcLinjeInfoType";
            tcLinjeInfoType.SharedControlsPage = ultraTabSharedControlsPage4;
            tcLinjeInfoType.Size = new Size(1108, 616);
            tcLinjeInfoType.Style = UltraTabControlStyle.VisualStudio2005;
            tcLinjeInfoType.TabIndex = 566;
            var Tab1 = new UltraTab();
            Tab1.TabPage = ultraTabPageControl7;
            Tab1.Text = "Ressource";
            var Tab2 = new UltraTab();
            Tab2.TabPage = ultraTabPageControl8;
            Tab2.Text = "Vare";
            Tab2.Visible = false;
            tcLinjeInfoType.Tabs.AddRange(new UltraTab[] { Tab1, Tab2 });
            //
            //ultraTabSharedControlsPage3
            //
            ultraTabSharedControlsPage3.Location = new Point(-10000, -10000);
            ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            ultraTabSharedControlsPage3.Size = new Size(871, 491);
            //
            //ultraTabSharedControlsPage4
            //
            ((System.Windows.Forms.Control)ultraTabSharedControlsPage4).Location = new Point(-10000, -10000);
            ultraTabSharedControlsPage4.Name = "ultraTabSharedControlsPage4";
            ((System.Windows.Forms.Control)ultraTabSharedControlsPage4).Size = new Size(1108, 616);
            //
            //ultraTabPageControl3
            //
            ((System.Windows.Forms.Control)ultraTabPageControl3).Controls.Add(GbCustomer);
            ((System.Windows.Forms.Control)ultraTabPageControl3).Location = new Point(-10000, -10000);
            ultraTabPageControl3.Name = "ultraTabPageControl3";
            ((System.Windows.Forms.Control)ultraTabPageControl3).Size = new Size(1108, 616);
            //
            //GbCustomer
            //
            appearance357.BackColor = SystemColors.Window;
            appearance357.BorderColor = SystemColors.InactiveCaption;
            GbCustomer.Appearance = appearance357;
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(GbCustomerTotals);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(tbFakBy);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(tbPeriodeVareAntal);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(tbFakPostNr);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(tbPeriodeVareBelob);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(tbFakAdr2);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(label23);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(tbFakAdr1);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(label24);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(tbFakAtt);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(tbFakNavn);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(cbLinjeFinans);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(cbFakKundeNr);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(label48);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(label49);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(label50);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(label51);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(label52);
            ((System.Windows.Forms.Control)GbCustomer).Controls.Add(label53);
            ((System.Windows.Forms.Control)GbCustomer).Dock = DockStyle.Fill;
            appearance358.FontData.SizeInPoints = 10F;
            appearance358.ForeColor = Color.FromArgb(0, 132, 200);
            GbCustomer.HeaderAppearance = appearance358;
            ((System.Windows.Forms.Control)GbCustomer).Location = new Point(0, 0);
            ((System.Windows.Forms.Control)GbCustomer).Name = "GbCustomer";
            ((System.Windows.Forms.Control)GbCustomer).Size = new Size(1108, 616);
            ((System.Windows.Forms.Control)GbCustomer).TabIndex = 565;
            ((System.Windows.Forms.Control)GbCustomer).Text = "Kunde informationer";
            //
            //GbCustomerTotals
            //
            appearance359.BackColor = Color.LightGray;
            appearance359.BorderColor = Color.FromArgb(0, 132, 200);
            GbCustomerTotals.Appearance = appearance359;
            ((System.Windows.Forms.Control)GbCustomerTotals).Controls.Add(tbSubtotal);
            ((System.Windows.Forms.Control)GbCustomerTotals).Controls.Add(tbTotal);
            ((System.Windows.Forms.Control)GbCustomerTotals).Controls.Add(label1);
            ((System.Windows.Forms.Control)GbCustomerTotals).Controls.Add(tbMoms);
            ((System.Windows.Forms.Control)GbCustomerTotals).Controls.Add(label33);
            ((System.Windows.Forms.Control)GbCustomerTotals).Controls.Add(tbMomsPct);
            ((System.Windows.Forms.Control)GbCustomerTotals).Controls.Add(label34);
            ((System.Windows.Forms.Control)GbCustomerTotals).Controls.Add(tbMomspligtigt);
            ((System.Windows.Forms.Control)GbCustomerTotals).Controls.Add(label35);
            ((System.Windows.Forms.Control)GbCustomerTotals).Controls.Add(tbFragt);
            ((System.Windows.Forms.Control)GbCustomerTotals).Controls.Add(label36);
            ((System.Windows.Forms.Control)GbCustomerTotals).Controls.Add(tbBundRabatPct);
            ((System.Windows.Forms.Control)GbCustomerTotals).Controls.Add(label37);
            ((System.Windows.Forms.Control)GbCustomerTotals).Controls.Add(label38);
            ((System.Windows.Forms.Control)GbCustomerTotals).Dock = DockStyle.Bottom;
            appearance360.FontData.SizeInPoints = 10F;
            appearance360.ForeColor = Color.FromArgb(0, 132, 200);
            GbCustomerTotals.HeaderAppearance = appearance360;
            ((System.Windows.Forms.Control)GbCustomerTotals).Location = new Point(3, 535);
            ((System.Windows.Forms.Control)GbCustomerTotals).Name = "GbCustomerTotals";
            ((System.Windows.Forms.Control)GbCustomerTotals).Size = new Size(1102, 78);
            ((System.Windows.Forms.Control)GbCustomerTotals).TabIndex = 567;
            ((System.Windows.Forms.Control)GbCustomerTotals).Text = "Totaler";
            ((System.Windows.Forms.Control)GbCustomerTotals).Visible = false;
            //
            //tbSubtotal
            //
            appearance361.BackColor = Color.White;
            appearance361.BackColorDisabled = Color.White;
            appearance361.FontData.BoldAsString = "False";
            appearance361.ForeColorDisabled = Color.Black;
            appearance361.TextHAlignAsString = "Right";
            tbSubtotal.Appearance = appearance361;
            tbSubtotal.BackColor = Color.White;
            tbSubtotal.BorderStyle = UIElementBorderStyle.InsetSoft;
            tbSubtotal.Enabled = false;
            tbSubtotal.Location = new Point(15, 35);
            tbSubtotal.Name = "tbSubtotal";
            tbSubtotal.Size = new Size(128, 19);
            tbSubtotal.TabIndex = 15;
            tbSubtotal.TabStop = false;
            tbSubtotal.Text = "0.00";
            //
            //tbTotal
            //
            appearance362.BackColor = Color.White;
            appearance362.BackColorDisabled = Color.White;
            appearance362.FontData.BoldAsString = "True";
            appearance362.ForeColorDisabled = Color.Black;
            appearance362.TextHAlignAsString = "Right";
            tbTotal.Appearance = appearance362;
            tbTotal.BackColor = Color.White;
            tbTotal.BorderStyle = UIElementBorderStyle.InsetSoft;
            tbTotal.Enabled = false;
            tbTotal.Location = new Point(759, 35);
            tbTotal.Name = "tbTotal";
            tbTotal.Size = new Size(141, 19);
            tbTotal.TabIndex = 21;
            tbTotal.TabStop = false;
            tbTotal.Text = "0.00";
            //
            //label1
            //
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.FromArgb(0, 132, 200);
            label1.Location = new Point(12, 19);
            label1.Name = "label1";
            label1.Size = new Size(59, 13);
            label1.TabIndex = 6;
            label1.Text = "Nettobeløb";
            //
            //tbMoms
            //
            appearance363.BackColor = Color.White;
            appearance363.BackColorDisabled = Color.White;
            appearance363.FontData.BoldAsString = "False";
            appearance363.ForeColorDisabled = Color.Black;
            appearance363.TextHAlignAsString = "Right";
            tbMoms.Appearance = appearance363;
            tbMoms.BackColor = Color.White;
            tbMoms.BorderStyle = UIElementBorderStyle.InsetSoft;
            tbMoms.Enabled = false;
            tbMoms.Location = new Point(622, 35);
            tbMoms.Name = "tbMoms";
            tbMoms.Size = new Size(114, 19);
            tbMoms.TabIndex = 20;
            tbMoms.TabStop = false;
            tbMoms.Text = "0.00";
            //
            //label33
            //
            label33.AutoSize = true;
            label33.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label33.ForeColor = Color.FromArgb(0, 132, 200);
            label33.Location = new Point(388, 19);
            label33.Name = "label33";
            label33.Size = new Size(91, 13);
            label33.TabIndex = 7;
            label33.Text = "Momspligtig beløb";
            //
            //tbMomsPct
            //
            appearance364.BackColor = Color.White;
            appearance364.BackColorDisabled = Color.White;
            appearance364.FontData.BoldAsString = "False";
            appearance364.ForeColorDisabled = Color.Black;
            appearance364.TextHAlignAsString = "Right";
            tbMomsPct.Appearance = appearance364;
            tbMomsPct.BackColor = Color.White;
            tbMomsPct.BorderStyle = UIElementBorderStyle.InsetSoft;
            tbMomsPct.Enabled = false;
            tbMomsPct.Location = new Point(538, 35);
            tbMomsPct.Name = "tbMomsPct";
            tbMomsPct.Size = new Size(78, 19);
            tbMomsPct.TabIndex = 19;
            tbMomsPct.TabStop = false;
            tbMomsPct.Text = "0.00";
            //
            //label34
            //
            label34.AutoSize = true;
            label34.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label34.ForeColor = Color.FromArgb(0, 132, 200);
            label34.Location = new Point(535, 19);
            label34.Name = "label34";
            label34.Size = new Size(46, 13);
            label34.TabIndex = 8;
            label34.Text = "Moms %";
            //
            //tbMomspligtigt
            //
            appearance365.BackColor = Color.White;
            appearance365.BackColorDisabled = Color.White;
            appearance365.FontData.BoldAsString = "False";
            appearance365.ForeColorDisabled = Color.Black;
            appearance365.TextHAlignAsString = "Right";
            tbMomspligtigt.Appearance = appearance365;
            tbMomspligtigt.BackColor = Color.White;
            tbMomspligtigt.BorderStyle = UIElementBorderStyle.InsetSoft;
            tbMomspligtigt.Enabled = false;
            tbMomspligtigt.Location = new Point(391, 35);
            tbMomspligtigt.Name = "tbMomspligtigt";
            tbMomspligtigt.Size = new Size(141, 19);
            tbMomspligtigt.TabIndex = 18;
            tbMomspligtigt.TabStop = false;
            tbMomspligtigt.Text = "0.00";
            //
            //label35
            //
            label35.AutoSize = true;
            label35.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label35.ForeColor = Color.FromArgb(0, 132, 200);
            label35.Location = new Point(619, 19);
            label35.Name = "label35";
            label35.Size = new Size(61, 13);
            label35.TabIndex = 9;
            label35.Text = "Momsbeløb";
            //
            //tbFragt
            //
            appearance366.BackColor = Color.White;
            appearance366.BackColorDisabled = Color.White;
            appearance366.FontData.BoldAsString = "False";
            appearance366.ForeColorDisabled = Color.Black;
            appearance366.TextHAlignAsString = "Right";
            tbFragt.Appearance = appearance366;
            tbFragt.BackColor = Color.White;
            tbFragt.BorderStyle = UIElementBorderStyle.InsetSoft;
            tbFragt.Enabled = false;
            tbFragt.Location = new Point(263, 35);
            tbFragt.Name = "tbFragt";
            tbFragt.Size = new Size(105, 19);
            tbFragt.TabIndex = 17;
            tbFragt.TabStop = false;
            tbFragt.Text = "0.00";
            //
            //label36
            //
            label36.AutoSize = true;
            label36.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label36.ForeColor = Color.FromArgb(0, 132, 200);
            label36.Location = new Point(756, 19);
            label36.Name = "label36";
            label36.Size = new Size(57, 13);
            label36.TabIndex = 10;
            label36.Text = "Totalbeløb";
            //
            //tbBundRabatPct
            //
            appearance367.BackColor = Color.White;
            appearance367.BackColorDisabled = Color.White;
            appearance367.FontData.BoldAsString = "False";
            appearance367.ForeColorDisabled = Color.Black;
            appearance367.TextHAlignAsString = "Right";
            tbBundRabatPct.Appearance = appearance367;
            tbBundRabatPct.BackColor = Color.White;
            tbBundRabatPct.BorderStyle = UIElementBorderStyle.InsetSoft;
            tbBundRabatPct.Location = new Point(171, 35);
            tbBundRabatPct.Name = "tbBundRabatPct";
            tbBundRabatPct.Size = new Size(86, 19);
            tbBundRabatPct.TabIndex = 16;
            tbBundRabatPct.TabStop = false;
            tbBundRabatPct.Text = "0.00";
            //
            //label37
            //
            label37.AutoSize = true;
            label37.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label37.ForeColor = Color.FromArgb(0, 132, 200);
            label37.Location = new Point(168, 19);
            label37.Name = "label37";
            label37.Size = new Size(60, 13);
            label37.TabIndex = 12;
            label37.Text = "Slutrabat %";
            //
            //label38
            //
            label38.AutoSize = true;
            label38.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label38.ForeColor = Color.FromArgb(0, 132, 200);
            label38.Location = new Point(260, 19);
            label38.Name = "label38";
            label38.Size = new Size(76, 13);
            label38.TabIndex = 14;
            label38.Text = "Gebyr u/moms";
            //
            //tbFakBy
            //
            appearance368.BackColor = Color.White;
            tbFakBy.Appearance = appearance368;
            tbFakBy.BackColor = Color.White;
            tbFakBy.Location = new Point(145, 164);
            tbFakBy.Name = "tbFakBy";
            tbFakBy.ReadOnly = true;
            tbFakBy.Size = new Size(147, 21);
            tbFakBy.TabIndex = 71;
            //
            //tbPeriodeVareAntal
            //
            appearance369.BackColor = Color.White;
            appearance369.BackColor2 = Color.White;
            appearance369.BackColorDisabled = Color.White;
            appearance369.BackColorDisabled2 = Color.White;
            appearance369.ForeColor = Color.Black;
            appearance369.ForeColorDisabled = Color.Black;
            tbPeriodeVareAntal.Appearance = appearance369;
            tbPeriodeVareAntal.BackColor = Color.White;
            tbPeriodeVareAntal.Enabled = false;
            tbPeriodeVareAntal.Location = new Point(483, 161);
            tbPeriodeVareAntal.MaskInput = "{double:-8.2}";
            tbPeriodeVareAntal.MaxValue = 100000d;
            tbPeriodeVareAntal.MinValue = 0d;
            tbPeriodeVareAntal.Name = "tbPeriodeVareAntal";
            tbPeriodeVareAntal.Nullable = true;
            tbPeriodeVareAntal.NullText = "0";
            tbPeriodeVareAntal.NumericType = NumericType.Double;
            tbPeriodeVareAntal.PromptChar = ' ';
            tbPeriodeVareAntal.Size = new Size(86, 21);
            tbPeriodeVareAntal.TabIndex = 134;
            tbPeriodeVareAntal.UseAppStyling = false;
            tbPeriodeVareAntal.Visible = false;
            //
            //tbFakPostNr
            //
            appearance370.BackColor = Color.White;
            tbFakPostNr.Appearance = appearance370;
            tbFakPostNr.BackColor = Color.White;
            tbFakPostNr.Location = new Point(72, 164);
            tbFakPostNr.Name = "tbFakPostNr";
            tbFakPostNr.ReadOnly = true;
            tbFakPostNr.Size = new Size(67, 21);
            tbFakPostNr.TabIndex = 70;
            //
            //tbPeriodeVareBelob
            //
            appearance371.BackColor = Color.White;
            appearance371.BackColor2 = Color.White;
            appearance371.BackColorDisabled = Color.White;
            appearance371.BackColorDisabled2 = Color.White;
            appearance371.ForeColor = Color.Black;
            appearance371.ForeColorDisabled = Color.Black;
            tbPeriodeVareBelob.Appearance = appearance371;
            tbPeriodeVareBelob.BackColor = Color.White;
            tbPeriodeVareBelob.Enabled = false;
            tbPeriodeVareBelob.Location = new Point(483, 201);
            tbPeriodeVareBelob.MaskInput = "{double:-8.2}";
            tbPeriodeVareBelob.MaxValue = 100000d;
            tbPeriodeVareBelob.MinValue = 0d;
            tbPeriodeVareBelob.Name = "tbPeriodeVareBelob";
            tbPeriodeVareBelob.Nullable = true;
            tbPeriodeVareBelob.NullText = "0";
            tbPeriodeVareBelob.NumericType = NumericType.Double;
            tbPeriodeVareBelob.PromptChar = ' ';
            tbPeriodeVareBelob.Size = new Size(86, 21);
            tbPeriodeVareBelob.TabIndex = 132;
            tbPeriodeVareBelob.UseAppStyling = false;
            tbPeriodeVareBelob.Visible = false;
            //
            //tbFakAdr2
            //
            appearance372.BackColor = Color.White;
            tbFakAdr2.Appearance = appearance372;
            tbFakAdr2.BackColor = Color.White;
            tbFakAdr2.Location = new Point(72, 137);
            tbFakAdr2.Name = "tbFakAdr2";
            tbFakAdr2.ReadOnly = true;
            tbFakAdr2.Size = new Size(220, 21);
            tbFakAdr2.TabIndex = 69;
            //
            //label23
            //
            label23.AutoSize = true;
            label23.Location = new Point(480, 185);
            label23.Name = "label23";
            label23.Size = new Size(77, 13);
            label23.TabIndex = 133;
            label23.Text = "Beløb varesalg";
            label23.Visible = false;
            //
            //tbFakAdr1
            //
            appearance373.BackColor = Color.White;
            tbFakAdr1.Appearance = appearance373;
            tbFakAdr1.BackColor = Color.White;
            tbFakAdr1.Location = new Point(72, 110);
            tbFakAdr1.Name = "tbFakAdr1";
            tbFakAdr1.ReadOnly = true;
            tbFakAdr1.Size = new Size(220, 21);
            tbFakAdr1.TabIndex = 68;
            //
            //label24
            //
            label24.AutoSize = true;
            label24.Location = new Point(480, 145);
            label24.Name = "label24";
            label24.Size = new Size(74, 13);
            label24.TabIndex = 135;
            label24.Text = "Antal varesalg";
            label24.Visible = false;
            //
            //tbFakAtt
            //
            appearance374.BackColor = Color.White;
            tbFakAtt.Appearance = appearance374;
            tbFakAtt.BackColor = Color.White;
            tbFakAtt.Location = new Point(72, 83);
            tbFakAtt.Name = "tbFakAtt";
            tbFakAtt.ReadOnly = true;
            tbFakAtt.Size = new Size(220, 21);
            tbFakAtt.TabIndex = 67;
            //
            //tbFakNavn
            //
            appearance375.BackColor = Color.White;
            tbFakNavn.Appearance = appearance375;
            tbFakNavn.BackColor = Color.White;
            tbFakNavn.Location = new Point(72, 56);
            tbFakNavn.Name = "tbFakNavn";
            tbFakNavn.ReadOnly = true;
            tbFakNavn.Size = new Size(220, 21);
            tbFakNavn.TabIndex = 66;
            //
            //cbLinjeFinans
            //
            appearance376.BackColor = SystemColors.Window;
            appearance376.BorderColor = SystemColors.InactiveCaption;
            cbLinjeFinans.DisplayLayout.Appearance = appearance376;
            cbLinjeFinans.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            cbLinjeFinans.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance377.BackColor = SystemColors.ActiveBorder;
            appearance377.BackColor2 = SystemColors.ControlDark;
            appearance377.BackGradientStyle = GradientStyle.Horizontal;
            appearance377.BorderColor = SystemColors.Window;
            cbLinjeFinans.DisplayLayout.GroupByBox.Appearance = appearance377;
            appearance378.ForeColor = SystemColors.GrayText;
            cbLinjeFinans.DisplayLayout.GroupByBox.BandLabelAppearance = appearance378;
            cbLinjeFinans.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance379.BackColor = SystemColors.ControlLightLight;
            appearance379.BackColor2 = SystemColors.Control;
            appearance379.BackGradientStyle = GradientStyle.Vertical;
            appearance379.ForeColor = SystemColors.GrayText;
            cbLinjeFinans.DisplayLayout.GroupByBox.PromptAppearance = appearance379;
            cbLinjeFinans.DisplayLayout.MaxColScrollRegions = 1;
            cbLinjeFinans.DisplayLayout.MaxRowScrollRegions = 1;
            appearance380.BackColor = SystemColors.Window;
            appearance380.ForeColor = SystemColors.ControlText;
            cbLinjeFinans.DisplayLayout.Override.ActiveCellAppearance = appearance380;
            appearance381.BackColor = SystemColors.Highlight;
            appearance381.ForeColor = SystemColors.HighlightText;
            cbLinjeFinans.DisplayLayout.Override.ActiveRowAppearance = appearance381;
            cbLinjeFinans.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            cbLinjeFinans.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance382.BackColor = SystemColors.Window;
            cbLinjeFinans.DisplayLayout.Override.CardAreaAppearance = appearance382;
            appearance383.BorderColor = Color.Silver;
            appearance383.TextTrimming = TextTrimming.EllipsisCharacter;
            cbLinjeFinans.DisplayLayout.Override.CellAppearance = appearance383;
            cbLinjeFinans.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            cbLinjeFinans.DisplayLayout.Override.CellPadding = 0;
            appearance384.BackColor = SystemColors.Control;
            appearance384.BackColor2 = SystemColors.ControlDark;
            appearance384.BackGradientAlignment = GradientAlignment.Element;
            appearance384.BackGradientStyle = GradientStyle.Vertical;
            appearance384.BorderColor = SystemColors.Window;
            cbLinjeFinans.DisplayLayout.Override.GroupByRowAppearance = appearance384;
            appearance385.TextHAlignAsString = "Left";
            cbLinjeFinans.DisplayLayout.Override.HeaderAppearance = appearance385;
            cbLinjeFinans.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            cbLinjeFinans.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance386.BackColor = SystemColors.Window;
            appearance386.BorderColor = Color.Silver;
            cbLinjeFinans.DisplayLayout.Override.RowAppearance = appearance386;
            cbLinjeFinans.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance387.BackColor = SystemColors.ControlLight;
            cbLinjeFinans.DisplayLayout.Override.TemplateAddRowAppearance = appearance387;
            cbLinjeFinans.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            cbLinjeFinans.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            cbLinjeFinans.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            cbLinjeFinans.LimitToList = true;
            cbLinjeFinans.Location = new Point(922, 137);
            cbLinjeFinans.Name = "cbLinjeFinans";
            cbLinjeFinans.Size = new Size(19, 22);
            cbLinjeFinans.TabIndex = 65;
            cbLinjeFinans.Text = "cbFinansKonto";
            cbLinjeFinans.Visible = false;
            //
            //cbFakKundeNr
            //
            appearance388.BackColor = Color.White;
            appearance388.BackColorDisabled = Color.White;
            appearance388.ForeColor = Color.Black;
            appearance388.ForeColorDisabled = Color.Black;
            cbFakKundeNr.Appearance = appearance388;
            appearance389.BackColor = SystemColors.Window;
            appearance389.BorderColor = SystemColors.InactiveCaption;
            cbFakKundeNr.DisplayLayout.Appearance = appearance389;
            cbFakKundeNr.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            cbFakKundeNr.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance390.BackColor = SystemColors.ActiveBorder;
            appearance390.BackColor2 = SystemColors.ControlDark;
            appearance390.BackGradientStyle = GradientStyle.Horizontal;
            appearance390.BorderColor = SystemColors.Window;
            cbFakKundeNr.DisplayLayout.GroupByBox.Appearance = appearance390;
            appearance391.ForeColor = SystemColors.GrayText;
            cbFakKundeNr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance391;
            cbFakKundeNr.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance392.BackColor = SystemColors.ControlLightLight;
            appearance392.BackColor2 = SystemColors.Control;
            appearance392.BackGradientStyle = GradientStyle.Vertical;
            appearance392.ForeColor = SystemColors.GrayText;
            cbFakKundeNr.DisplayLayout.GroupByBox.PromptAppearance = appearance392;
            cbFakKundeNr.DisplayLayout.MaxColScrollRegions = 1;
            cbFakKundeNr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance393.BackColor = SystemColors.Window;
            appearance393.ForeColor = SystemColors.ControlText;
            cbFakKundeNr.DisplayLayout.Override.ActiveCellAppearance = appearance393;
            appearance394.BackColor = SystemColors.Highlight;
            appearance394.ForeColor = SystemColors.HighlightText;
            cbFakKundeNr.DisplayLayout.Override.ActiveRowAppearance = appearance394;
            cbFakKundeNr.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            cbFakKundeNr.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance395.BackColor = SystemColors.Window;
            cbFakKundeNr.DisplayLayout.Override.CardAreaAppearance = appearance395;
            appearance396.BorderColor = Color.Silver;
            appearance396.TextTrimming = TextTrimming.EllipsisCharacter;
            cbFakKundeNr.DisplayLayout.Override.CellAppearance = appearance396;
            cbFakKundeNr.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            cbFakKundeNr.DisplayLayout.Override.CellPadding = 0;
            appearance397.BackColor = SystemColors.Control;
            appearance397.BackColor2 = SystemColors.ControlDark;
            appearance397.BackGradientAlignment = GradientAlignment.Element;
            appearance397.BackGradientStyle = GradientStyle.Vertical;
            appearance397.BorderColor = SystemColors.Window;
            cbFakKundeNr.DisplayLayout.Override.GroupByRowAppearance = appearance397;
            appearance398.TextHAlignAsString = "Left";
            cbFakKundeNr.DisplayLayout.Override.HeaderAppearance = appearance398;
            cbFakKundeNr.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            cbFakKundeNr.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance399.BackColor = SystemColors.Window;
            appearance399.BorderColor = Color.Silver;
            cbFakKundeNr.DisplayLayout.Override.RowAppearance = appearance399;
            cbFakKundeNr.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance400.BackColor = SystemColors.ControlLight;
            cbFakKundeNr.DisplayLayout.Override.TemplateAddRowAppearance = appearance400;
            cbFakKundeNr.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            cbFakKundeNr.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            cbFakKundeNr.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            cbFakKundeNr.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
            cbFakKundeNr.Location = new Point(72, 28);
            cbFakKundeNr.Name = "cbFakKundeNr";
            cbFakKundeNr.ReadOnly = true;
            cbFakKundeNr.Size = new Size(169, 22);
            cbFakKundeNr.TabIndex = 38;
            //
            //label48
            //
            label48.AutoSize = true;
            label48.Location = new Point(10, 168);
            label48.Name = "label48";
            label48.Size = new Size(56, 13);
            label48.TabIndex = 52;
            label48.Text = "Postnr./by";
            //
            //label49
            //
            label49.AutoSize = true;
            label49.Location = new Point(10, 141);
            label49.Name = "label49";
            label49.Size = new Size(54, 13);
            label49.TabIndex = 51;
            label49.Text = "Adresse 2";
            //
            //label50
            //
            label50.AutoSize = true;
            label50.Location = new Point(10, 114);
            label50.Name = "label50";
            label50.Size = new Size(54, 13);
            label50.TabIndex = 50;
            label50.Text = "Adresse 1";
            //
            //label51
            //
            label51.AutoSize = true;
            label51.Location = new Point(11, 87);
            label51.Name = "label51";
            label51.Size = new Size(23, 13);
            label51.TabIndex = 48;
            label51.Text = "Att.";
            //
            //label52
            //
            label52.AutoSize = true;
            label52.Location = new Point(11, 60);
            label52.Name = "label52";
            label52.Size = new Size(33, 13);
            label52.TabIndex = 47;
            label52.Text = "Navn";
            //
            //label53
            //
            label53.AutoSize = true;
            label53.Location = new Point(11, 33);
            label53.Name = "label53";
            label53.Size = new Size(50, 13);
            label53.TabIndex = 46;
            label53.Text = "Kundenr.";
            //
            //EmployeeJournal_Fill_Panel
            //
            ((System.Windows.Forms.Control)EmployeeJournal_Fill_Panel.ClientArea).Controls.Add(ultraSplitter1);
            ((System.Windows.Forms.Control)EmployeeJournal_Fill_Panel.ClientArea).Controls.Add(mcTab);
            ((System.Windows.Forms.Control)EmployeeJournal_Fill_Panel.ClientArea).Controls.Add(panelRight);
            ((System.Windows.Forms.Control)EmployeeJournal_Fill_Panel.ClientArea).Controls.Add(gridNavigator1);
            ((System.Windows.Forms.Control)EmployeeJournal_Fill_Panel).Cursor = Cursors.Default;
            ((System.Windows.Forms.Control)EmployeeJournal_Fill_Panel).Dock = DockStyle.Fill;
            ((System.Windows.Forms.Control)EmployeeJournal_Fill_Panel).Location = new Point(8, 55);
            ((System.Windows.Forms.Control)EmployeeJournal_Fill_Panel).Name = "EmployeeJournal_Fill_Panel";
            ((System.Windows.Forms.Control)EmployeeJournal_Fill_Panel).Size = new Size(1283, 674);
            ((System.Windows.Forms.Control)EmployeeJournal_Fill_Panel).TabIndex = 0;
            //
            //ultraSplitter1
            //
            ((System.Windows.Forms.Control)ultraSplitter1).BackColor = SystemColors.Control;
            ultraSplitter1.ButtonExtent = 100;
            ((System.Windows.Forms.Control)ultraSplitter1).Dock = DockStyle.Right;
            ((System.Windows.Forms.Control)ultraSplitter1).Location = new Point(1107, 0);
            ((System.Windows.Forms.Control)ultraSplitter1).Name = "ultraSplitter1";
            ultraSplitter1.RestoreExtent = 171;
            ((System.Windows.Forms.Control)ultraSplitter1).Size = new Size(5, 642);
            ((System.Windows.Forms.Control)ultraSplitter1).TabIndex = 20;
            //
            //mcTab
            //
            ((System.Windows.Forms.Control)mcTab).Controls.Add(ultraTabSharedControlsPage1);
            ((System.Windows.Forms.Control)mcTab).Controls.Add(ultraTabPageControl1);
            ((System.Windows.Forms.Control)mcTab).Controls.Add(ultraTabPageControl2);
            ((System.Windows.Forms.Control)mcTab).Controls.Add(ultraTabSharedControlsPage2);
            ((System.Windows.Forms.Control)mcTab).Controls.Add(ultraTabPageControl3);
            ((System.Windows.Forms.Control)mcTab).Dock = DockStyle.Fill;
            ((System.Windows.Forms.Control)mcTab).Location = new Point(0, 0);
            ((System.Windows.Forms.Control)mcTab).Name = "mcTab";
            mcTab.SharedControlsPage = ultraTabSharedControlsPage2;
            ((System.Windows.Forms.Control)mcTab).Size = new Size(1112, 642);
            ((System.Windows.Forms.Control)mcTab).TabIndex = 18;
            var Tab3 = new UltraTab();
            Tab3.TabPage = ultraTabPageControl1;
            Tab3.Text = "Liste";
            var Tab4 = new UltraTab();
            Tab4.TabPage = ultraTabPageControl2;
            Tab4.Text = "Generelt";
            var Tab5 = new UltraTab();
            Tab5.TabPage = ultraTabPageControl3;
            Tab5.Text = "Informationer";
            Tab5.Visible = false;
            mcTab.Tabs.AddRange(new UltraTab[] { Tab3, Tab4, Tab5 });
            mcTab.SelectedTabChanged += mcTab_SelectedTabChanged;
            //
            //ultraTabSharedControlsPage1
            //
            ((System.Windows.Forms.Control)ultraTabSharedControlsPage1).Location = new Point(-10000, -10000);
            ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            ((System.Windows.Forms.Control)ultraTabSharedControlsPage1).Size = new Size(871, 491);
            //
            //ultraTabSharedControlsPage2
            //
            ((System.Windows.Forms.Control)ultraTabSharedControlsPage2).Location = new Point(-10000, -10000);
            ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            ((System.Windows.Forms.Control)ultraTabSharedControlsPage2).Size = new Size(1108, 616);
            //
            //panelRight
            //
            ((System.Windows.Forms.Control)panelRight.ClientArea).Controls.Add(ultraExplorerBarLeft);
            ((System.Windows.Forms.Control)panelRight).Dock = DockStyle.Right;
            ((System.Windows.Forms.Control)panelRight).Location = new Point(1112, 0);
            ((System.Windows.Forms.Control)panelRight).Name = "panelRight";
            ((System.Windows.Forms.Control)panelRight).Size = new Size(171, 642);
            ((System.Windows.Forms.Control)panelRight).TabIndex = 19;
            //
            //ultraExplorerBarLeft
            //
            ((System.Windows.Forms.Control)ultraExplorerBarLeft).Dock = DockStyle.Fill;
            var gruppe = new UltraExplorerBarGroup();
            var btn1 = new UltraExplorerBarItem();
            btn1.Key = "list_to_excel";
            btn1.Text = "List til Excel";
            gruppe.Items.AddRange(new UltraExplorerBarItem[] { btn1 });
            gruppe.Key = "localmenu";
            gruppe.Text = "Lokalmenu";
            ultraExplorerBarLeft.Groups.AddRange(new UltraExplorerBarGroup[] { gruppe });
            ((System.Windows.Forms.Control)ultraExplorerBarLeft).Location = new Point(0, 0);
            ((System.Windows.Forms.Control)ultraExplorerBarLeft).Name = "ultraExplorerBarLeft";
            ((System.Windows.Forms.Control)ultraExplorerBarLeft).Size = new Size(171, 642);
            ultraExplorerBarLeft.StyleLibraryName = "LandaroStyle";
            ultraExplorerBarLeft.StyleSetName = "ExplorerBar_sub";
            ((System.Windows.Forms.Control)ultraExplorerBarLeft).TabIndex = 0;
            ultraExplorerBarLeft.UseOsThemes = DefaultableBoolean.True;
            ultraExplorerBarLeft.ViewStyle = UltraExplorerBarViewStyle.Office2007;
            ultraExplorerBarLeft.ItemClick += ultraExplorerBarLeft_ItemClick;
            ((System.Windows.Forms.Control)ultraExplorerBarLeft).Leave += ultraExplorerBarLeft_Leave;
            //
            //gridNavigator1
            //
            gridNavigator1._TitleColumnName = "description";
            gridNavigator1._Ultragrid = GridList;
            ((System.Windows.Forms.Control)gridNavigator1).Dock = DockStyle.Bottom;
        }
    }
}
