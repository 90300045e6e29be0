/*
 * Sets layout, appearance and event handlers for this form's tabs, editors, grid and side menu.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Shared_forms;

public partial class Work_order_2024 : Form
{
    /// <summary>
    /// Local appearance, tab and menu objects are created first, then attached below.
    /// </summary>
    private void InitializeComponentPart9()
    {
        Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
        Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
        Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
        Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
        Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
        Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
        Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
        Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
        // tbNettoAfvProcent
        //
        tbNettoAfvProcent.PromptChar = ' ';
        tbNettoAfvProcent.Size = new Size(90, 23);
        tbNettoAfvProcent.TabIndex = 1047;
        tbNettoAfvProcent.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        //
        // label84
        //
        label84.AutoSize = true;
        label84.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label84.ForeColor = Color.Magenta;
        label84.Location = new Point(491, 93);
        label84.Name = "label84";
        label84.Size = new Size(95, 17);
        label84.TabIndex = 1046;
        label84.Text = "Afvigelse salg";
        //
        // tbNettoAfvigelse
        //
        appearance84.BackColor = Color.White;
        appearance84.ForeColor = Color.Magenta;
        appearance84.ForeColorDisabled = Color.Magenta;
        tbNettoAfvigelse.Appearance = appearance84;
        tbNettoAfvigelse.BackColor = Color.White;
        tbNettoAfvigelse.Enabled = false;
        tbNettoAfvigelse.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        tbNettoAfvigelse.Location = new Point(494, 123);
        tbNettoAfvigelse.MaskInput = "{double:-9.2}";
        tbNettoAfvigelse.Name = "tbNettoAfvigelse";
        tbNettoAfvigelse.Nullable = true;
        tbNettoAfvigelse.NullText = "0";
        tbNettoAfvigelse.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        tbNettoAfvigelse.PromptChar = ' ';
        tbNettoAfvigelse.Size = new Size(145, 23);
        tbNettoAfvigelse.TabIndex = 1045;
        tbNettoAfvigelse.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        //
        // label83
        //
        label83.AutoSize = true;
        label83.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label83.ForeColor = Color.FromArgb(0, 132, 200);
        label83.Location = new Point(332, 93);
        label83.Name = "label83";
        label83.Size = new Size(102, 17);
        label83.TabIndex = 1044;
        label83.Text = "Realiseret salg";
        //
        // label82
        //
        label82.AutoSize = true;
        label82.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label82.ForeColor = Color.DarkGreen;
        label82.Location = new Point(173, 93);
        label82.Name = "label82";
        label82.Size = new Size(83, 17);
        label82.TabIndex = 1043;
        label82.Text = "Budget salg";
        //
        // tb_invYdelseBudget
        //
        appearance8.BackColor = Color.White;
        appearance8.ForeColor = Color.DarkGreen;
        appearance8.ForeColorDisabled = Color.DarkGreen;
        tb_invYdelseBudget.Appearance = appearance8;
        tb_invYdelseBudget.BackColor = Color.White;
        tb_invYdelseBudget.Enabled = false;
        tb_invYdelseBudget.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        tb_invYdelseBudget.Location = new Point(176, 213);
        tb_invYdelseBudget.MaskInput = "{double:-9.2}";
        tb_invYdelseBudget.Name = "tb_invYdelseBudget";
        tb_invYdelseBudget.Nullable = true;
        tb_invYdelseBudget.NullText = "0";
        tb_invYdelseBudget.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        tb_invYdelseBudget.PromptChar = ' ';
        tb_invYdelseBudget.Size = new Size(145, 23);
        tb_invYdelseBudget.TabIndex = 1041;
        tb_invYdelseBudget.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        //
        // tbNettoBudget
        //
        appearance81.BackColor = Color.White;
        appearance81.ForeColor = Color.DarkGreen;
        appearance81.ForeColorDisabled = Color.DarkGreen;
        tbNettoBudget.Appearance = appearance81;
        tbNettoBudget.BackColor = Color.White;
        tbNettoBudget.Enabled = false;
        tbNettoBudget.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        tbNettoBudget.Location = new Point(176, 123);
        tbNettoBudget.MaskInput = "{double:-9.2}";
        tbNettoBudget.Name = "tbNettoBudget";
        tbNettoBudget.Nullable = true;
        tbNettoBudget.NullText = "0";
        tbNettoBudget.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        tbNettoBudget.PromptChar = ' ';
        tbNettoBudget.Size = new Size(145, 23);
        tbNettoBudget.TabIndex = 1039;
        tbNettoBudget.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        //
        // label79
        //
        label79.AutoSize = true;
        label79.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label79.Location = new Point(7, 123);
        label79.Name = "label79";
        label79.Size = new Size(133, 17);
        label79.TabIndex = 1038;
        label79.Text = "Kontraktsum (Total)";
        //
        // tb_invVareBudget
        //
        appearance80.BackColor = Color.White;
        appearance80.ForeColor = Color.DarkGreen;
        appearance80.ForeColorDisabled = Color.DarkGreen;
        tb_invVareBudget.Appearance = appearance80;
        tb_invVareBudget.BackColor = Color.White;
        tb_invVareBudget.Enabled = false;
        tb_invVareBudget.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        tb_invVareBudget.Location = new Point(176, 176);
        tb_invVareBudget.MaskInput = "{double:-9.2}";
        tb_invVareBudget.Name = "tb_invVareBudget";
        tb_invVareBudget.Nullable = true;
        tb_invVareBudget.NullText = "0";
        tb_invVareBudget.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        tb_invVareBudget.PromptChar = ' ';
        tb_invVareBudget.Size = new Size(145, 23);
        tb_invVareBudget.TabIndex = 1037;
        tb_invVareBudget.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        //
        // tbNettoRealiseret
        //
        appearance82.BackColor = Color.White;
        appearance82.ForeColor = Color.FromArgb(0, 132, 200);
        appearance82.ForeColorDisabled = Color.FromArgb(0, 132, 200);
        tbNettoRealiseret.Appearance = appearance82;
        tbNettoRealiseret.BackColor = Color.White;
        tbNettoRealiseret.Enabled = false;
        tbNettoRealiseret.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        tbNettoRealiseret.Location = new Point(335, 123);
        tbNettoRealiseret.MaskInput = "{double:-9.2}";
        tbNettoRealiseret.Name = "tbNettoRealiseret";
        tbNettoRealiseret.Nullable = true;
        tbNettoRealiseret.NullText = "0";
        tbNettoRealiseret.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        tbNettoRealiseret.PromptChar = ' ';
        tbNettoRealiseret.Size = new Size(145, 23);
        tbNettoRealiseret.TabIndex = 1035;
        tbNettoRealiseret.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        //
        // ultraTabPageControl4
        //
        ultraTabPageControl4.Controls.Add(GbServiceSurcharge);
        ultraTabPageControl4.Controls.Add(GbProductSurcharge);
        ultraTabPageControl4.Controls.Add(GbProfit);
        ultraTabPageControl4.Enabled = false;
        ultraTabPageControl4.Location = new Point(-10000, -10000);
        ultraTabPageControl4.Name = "ultraTabPageControl4";
        ultraTabPageControl4.Size = new Size(1538, 711);

        // GbServiceSurcharge
        //
        GbServiceSurcharge.Controls.Add(label108);
        GbServiceSurcharge.Controls.Add(TbxServiceSurchargePct);
        GbServiceSurcharge.Controls.Add(BtnServiceSurchargeText);
        GbServiceSurcharge.Controls.Add(TbxServiceSurchargeText);
        GbServiceSurcharge.Controls.Add(label109);
        GbServiceSurcharge.Controls.Add(label110);
        GbServiceSurcharge.Controls.Add(TbxServiceSurchargeProduct);
        GbServiceSurcharge.Location = new Point(251, 149);
        GbServiceSurcharge.Name = "GbServiceSurcharge";
        GbServiceSurcharge.Size = new Size(240, 140);
        GbServiceSurcharge.TabIndex = 5035;
        GbServiceSurcharge.Text = "Ydelses tillæg";
        //
        // label108
        //
        label108.AutoSize = true;
        label108.Location = new Point(9, 103);
        label108.Name = "label108";
        label108.Size = new Size(44, 13);
        label108.TabIndex = 667;
        label108.Text = "Procent";
        //
        // TbxServiceSurchargePct
        //
        TbxServiceSurchargePct.Location = new Point(76, 99);
        TbxServiceSurchargePct.MaskInput = "{double:4.2}";
        TbxServiceSurchargePct.MaxValue = 999m;
        TbxServiceSurchargePct.MinValue = -100m;
        TbxServiceSurchargePct.Name = "TbxServiceSurchargePct";
        TbxServiceSurchargePct.Nullable = true;
        TbxServiceSurchargePct.NullText = "0";
        TbxServiceSurchargePct.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
        TbxServiceSurchargePct.PromptChar = ' ';
        TbxServiceSurchargePct.ReadOnly = true;
        TbxServiceSurchargePct.Size = new Size(77, 21);
        TbxServiceSurchargePct.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
        TbxServiceSurchargePct.TabIndex = 666;
        TbxServiceSurchargePct.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        //
        // BtnServiceSurchargeText
        //
        appearance89.Image = Properties.Resources.popup_dialog;
        appearance89.ImageHAlign = Infragistics.Win.HAlign.Center;
        BtnServiceSurchargeText.Appearance = appearance89;
        BtnServiceSurchargeText.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
        BtnServiceSurchargeText.Enabled = false;
        BtnServiceSurchargeText.Location = new Point(209, 64);
        BtnServiceSurchargeText.Margin = new Padding(0);
        BtnServiceSurchargeText.Name = "BtnServiceSurchargeText";
        BtnServiceSurchargeText.Size = new Size(25, 21);
        BtnServiceSurchargeText.TabIndex = 665;
        BtnServiceSurchargeText.Click += BtnServiceSurchargeText_Click;
        //
        // TbxServiceSurchargeText
        //
        TbxServiceSurchargeText.Location = new Point(12, 64);
        TbxServiceSurchargeText.MaxLength = 100;
        TbxServiceSurchargeText.Name = "TbxServiceSurchargeText";
        TbxServiceSurchargeText.ReadOnly = true;
        TbxServiceSurchargeText.Size = new Size(184, 21);
        TbxServiceSurchargeText.TabIndex = 664;
        //
        // label109
        //
        label109.AutoSize = true;
        label109.Location = new Point(9, 48);
        label109.Name = "label109";
        label109.Size = new Size(33, 13);
        label109.TabIndex = 663;
        label109.Text = "Navn";
        //
        // label110
        //
        label110.AutoSize = true;
        label110.Location = new Point(6, 22);
        label110.Name = "label110";
        label110.Size = new Size(87, 13);
        label110.TabIndex = 662;
        label110.Text = "Varenr. (F5=Søg)";
        //
        // TbxServiceSurchargeProduct
        //
        TbxServiceSurchargeProduct.Location = new Point(99, 18);
        TbxServiceSurchargeProduct.Name = "TbxServiceSurchargeProduct";
        TbxServiceSurchargeProduct.ReadOnly = true;
        TbxServiceSurchargeProduct.Size = new Size(135, 21);
        TbxServiceSurchargeProduct.TabIndex = 661;
        TbxServiceSurchargeProduct.KeyDown += TbxServiceSurchargeProduct_KeyDown;

        //
        // GbProductSurcharge
        //
        GbProductSurcharge.Controls.Add(label106);
        GbProductSurcharge.Controls.Add(TbxProductSurchargePct);
        GbProductSurcharge.Controls.Add(BtnProductSurchargeText);
        GbProductSurcharge.Controls.Add(TbxProductSurchargeText);
        GbProductSurcharge.Controls.Add(label107);
        GbProductSurcharge.Controls.Add(label105);
        GbProductSurcharge.Controls.Add(TbxProductSurchargeProduct);
        GbProductSurcharge.Location = new Point(251, 3);
        GbProductSurcharge.Name = "GbProductSurcharge";
        GbProductSurcharge.Size = new Size(240, 140);
        GbProductSurcharge.TabIndex = 5034;
        GbProductSurcharge.Text = "Vare tillæg";
        //
        // label106
        //
        label106.AutoSize = true;
        label106.Location = new Point(9, 105);
        label106.Name = "label106";
        label106.Size = new Size(44, 13);
        label106.TabIndex = 660;
        label106.Text = "Procent";
        //
        // TbxProductSurchargePct
        //
        TbxProductSurchargePct.Location = new Point(76, 101);
        TbxProductSurchargePct.MaskInput = "{double:4.2}";
        TbxProductSurchargePct.MaxValue = 999m;
        TbxProductSurchargePct.MinValue = -100m;
        TbxProductSurchargePct.Name = "TbxProductSurchargePct";
        TbxProductSurchargePct.Nullable = true;
        TbxProductSurchargePct.NullText = "0";
        TbxProductSurchargePct.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
        TbxProductSurchargePct.PromptChar = ' ';
        TbxProductSurchargePct.ReadOnly = true;
        TbxProductSurchargePct.Size = new Size(77, 21);
        TbxProductSurchargePct.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
        TbxProductSurchargePct.TabIndex = 659;
        TbxProductSurchargePct.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        //
        // BtnProductSurchargeText
        //
        appearance92.Image = Properties.Resources.popup_dialog;
        appearance92.ImageHAlign = Infragistics.Win.HAlign.Center;
        BtnProductSurchargeText.Appearance = appearance92;
        BtnProductSurchargeText.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
        BtnProductSurchargeText.Enabled = false;
        BtnProductSurchargeText.Location = new Point(209, 71);
        BtnProductSurchargeText.Margin = new Padding(0);
        BtnProductSurchargeText.Name = "BtnProductSurchargeText";
        BtnProductSurchargeText.Size = new Size(25, 21);
        BtnProductSurchargeText.TabIndex = 658;
        BtnProductSurchargeText.Click += BtnProductSurchargeText_Click;
        //
        // TbxProductSurchargeText
        //
        TbxProductSurchargeText.Location = new Point(12, 71);
        TbxProductSurchargeText.MaxLength = 100;
        TbxProductSurchargeText.Name = "TbxProductSurchargeText";
        TbxProductSurchargeText.ReadOnly = true;
        TbxProductSurchargeText.Size = new Size(184, 21);
        TbxProductSurchargeText.TabIndex = 657;
        //
        // label107
        //
        label107.AutoSize = true;
        label107.Location = new Point(9, 55);
        label107.Name = "label107";
        label107.Size = new Size(33, 13);
        label107.TabIndex = 656;
        label107.Text = "Navn";
        //
        // label105
        //
        label105.AutoSize = true;
        label105.Location = new Point(6, 29);
        label105.Name = "label105";
        label105.Size = new Size(87, 13);
        label105.TabIndex = 653;
        label105.Text = "Varenr. (F5=Søg)";
        //
        // TbxProductSurchargeProduct
        //
        TbxProductSurchargeProduct.Location = new Point(99, 25);
        TbxProductSurchargeProduct.Name = "TbxProductSurchargeProduct";
        TbxProductSurchargeProduct.ReadOnly = true;
        TbxProductSurchargeProduct.Size = new Size(135, 21);
        TbxProductSurchargeProduct.TabIndex = 652;
        TbxProductSurchargeProduct.KeyDown += TbxProductSurchargeProduct_KeyDown;

        //
        // GbProfit
        //
        GbProfit.Controls.Add(BrnReCalcLineProfit);
        GbProfit.Controls.Add(TbxCalcLineProfitBOM);
        GbProfit.Controls.Add(TbxCalcLineProfitCollection);
        GbProfit.Controls.Add(TbxCalcLineProfitServices);
        GbProfit.Controls.Add(label64);
        GbProfit.Controls.Add(RdoCalcLineProfitPriceType);
        GbProfit.Controls.Add(TbxCalcLineProfitProduct);
        GbProfit.Controls.Add(CbxUseCalcLineProfit);
        GbProfit.Controls.Add(CbxCalcLineProfitProduct);
        GbProfit.Controls.Add(CbxCalcLineProfitServices);
        GbProfit.Controls.Add(CbxCalcLineProfitCollection);
        GbProfit.Controls.Add(CbxCalcLineProfitBOM);
        GbProfit.Location = new Point(5, 3);
        GbProfit.Name = "GbProfit";
        GbProfit.Size = new Size(240, 286);
        GbProfit.TabIndex = 5033;
        GbProfit.Text = "Linje avance";
        //
        // BrnReCalcLineProfit
        //
        appearance91.Image = Properties.Resources.change;
        BrnReCalcLineProfit.Appearance = appearance91;
        BrnReCalcLineProfit.Location = new Point(72, 229);
        BrnReCalcLineProfit.Name = "BrnReCalcLineProfit";
        BrnReCalcLineProfit.Size = new Size(91, 35);
        BrnReCalcLineProfit.TabIndex = 1092;
        BrnReCalcLineProfit.Text = "Genberegn";
        BrnReCalcLineProfit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        BrnReCalcLineProfit.Click += BrnReCalcLineProfit_Click;
        //
        // TbxCalcLineProfitBOM
        //
        TbxCalcLineProfitBOM.Location = new Point(95, 179);
        TbxCalcLineProfitBOM.MaskInput = "{double:4.2}";
        TbxCalcLineProfitBOM.MaxValue = 999m;
        TbxCalcLineProfitBOM.MinValue = -100m;
        TbxCalcLineProfitBOM.Name = "TbxCalcLineProfitBOM";
        TbxCalcLineProfitBOM.Nullable = true;
        TbxCalcLineProfitBOM.NullText = "0";
        TbxCalcLineProfitBOM.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
        TbxCalcLineProfitBOM.PromptChar = ' ';
        TbxCalcLineProfitBOM.ReadOnly = true;
        TbxCalcLineProfitBOM.Size = new Size(77, 21);
        TbxCalcLineProfitBOM.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
        TbxCalcLineProfitBOM.TabIndex = 60;
        TbxCalcLineProfitBOM.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        //
        // TbxCalcLineProfitCollection
        //
        TbxCalcLineProfitCollection.Location = new Point(95, 152);
        TbxCalcLineProfitCollection.MaskInput = "{double:4.2}";
        TbxCalcLineProfitCollection.MaxValue = 999m;
        TbxCalcLineProfitCollection.MinValue = -100m;
        TbxCalcLineProfitCollection.Name = "TbxCalcLineProfitCollection";
        TbxCalcLineProfitCollection.Nullable = true;
        TbxCalcLineProfitCollection.NullText = "0";
        TbxCalcLineProfitCollection.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
        TbxCalcLineProfitCollection.PromptChar = ' ';
        TbxCalcLineProfitCollection.ReadOnly = true;
        TbxCalcLineProfitCollection.Size = new Size(77, 21);
        TbxCalcLineProfitCollection.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
        TbxCalcLineProfitCollection.TabIndex = 50;
        TbxCalcLineProfitCollection.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        //
        // TbxCalcLineProfitServices
        //
        TbxCalcLineProfitServices.Location = new Point(95, 125);
        TbxCalcLineProfitServices.MaskInput = "{double:4.2}";
        TbxCalcLineProfitServices.MaxValue = 999m;
        TbxCalcLineProfitServices.MinValue = -100m;
        TbxCalcLineProfitServices.Name = "TbxCalcLineProfitServices";
        TbxCalcLineProfitServices.Nullable = true;
        TbxCalcLineProfitServices.NullText = "0";
        TbxCalcLineProfitServices.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
        TbxCalcLineProfitServices.PromptChar = ' ';
        TbxCalcLineProfitServices.ReadOnly = true;
        TbxCalcLineProfitServices.Size = new Size(77, 21);
        TbxCalcLineProfitServices.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
        TbxCalcLineProfitServices.TabIndex = 40;
        TbxCalcLineProfitServices.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        //
        // label64
        //
        label64.AutoSize = true;
        label64.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
        label64.Location = new Point(6, 77);
        label64.Name = "label64";
        label64.Size = new Size(67, 15);
        label64.TabIndex = 1036;
        label64.Text = "Varetyper";
        //
        // RdoCalcLineProfitPriceType
        //
        RdoCalcLineProfitPriceType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
        RdoCalcLineProfitPriceType.Enabled = false;
        valueListItem1.CheckState = CheckState.Checked;
        valueListItem1.DataValue = "cost_price";
        valueListItem1.DisplayText = "Kostpris";
        valueListItem2.DataValue = "list_price";
        valueListItem2.DisplayText = "Listepris";
        RdoCalcLineProfitPriceType.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem1, valueListItem2 });
        RdoCalcLineProfitPriceType.ItemSpacingHorizontal = 40;
        RdoCalcLineProfitPriceType.Location = new Point(6, 53);
        RdoCalcLineProfitPriceType.Name = "RdoCalcLineProfitPriceType";
        RdoCalcLineProfitPriceType.Size = new Size(166, 15);
        RdoCalcLineProfitPriceType.TabIndex = 20;
        //
        // TbxCalcLineProfitProduct
        //
        appearance79.BackColor = Color.White;
        TbxCalcLineProfitProduct.Appearance = appearance79;
        TbxCalcLineProfitProduct.BackColor = Color.White;
        TbxCalcLineProfitProduct.Location = new Point(95, 98);
        TbxCalcLineProfitProduct.MaskInput = "{double:4.2}";
        TbxCalcLineProfitProduct.MaxValue = 999m;
        TbxCalcLineProfitProduct.MinValue = -100m;
        TbxCalcLineProfitProduct.Name = "TbxCalcLineProfitProduct";
        TbxCalcLineProfitProduct.Nullable = true;
        TbxCalcLineProfitProduct.NullText = "0";
        TbxCalcLineProfitProduct.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
        TbxCalcLineProfitProduct.PromptChar = ' ';
        TbxCalcLineProfitProduct.ReadOnly = true;
        TbxCalcLineProfitProduct.Size = new Size(77, 21);
        TbxCalcLineProfitProduct.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
        TbxCalcLineProfitProduct.TabIndex = 30;
        TbxCalcLineProfitProduct.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        //
        // CbxUseCalcLineProfit
        //
        CbxUseCalcLineProfit.CheckAlign = ContentAlignment.MiddleRight;
        CbxUseCalcLineProfit.Enabled = false;
        CbxUseCalcLineProfit.Location = new Point(6, 25);
        CbxUseCalcLineProfit.Name = "CbxUseCalcLineProfit";
        CbxUseCalcLineProfit.Size = new Size(166, 20);
        CbxUseCalcLineProfit.TabIndex = 10;
        CbxUseCalcLineProfit.Text = "Brug avance opsætning";
        CbxUseCalcLineProfit.CheckedChanged += CbxUseCalcLineProfit_CheckedChanged;
        //
        // CbxCalcLineProfitProduct
        //
        CbxCalcLineProfitProduct.Location = new Point(9, 99);
        CbxCalcLineProfitProduct.Name = "CbxCalcLineProfitProduct";
        CbxCalcLineProfitProduct.Size = new Size(75, 20);
        CbxCalcLineProfitProduct.TabIndex = 1093;
        CbxCalcLineProfitProduct.Text = "Vare";
        //
        // CbxCalcLineProfitServices
        //
        CbxCalcLineProfitServices.Location = new Point(9, 126);
        CbxCalcLineProfitServices.Name = "CbxCalcLineProfitServices";
        CbxCalcLineProfitServices.Size = new Size(75, 20);
        CbxCalcLineProfitServices.TabIndex = 1094;
        CbxCalcLineProfitServices.Text = "Ydelser";
        //
        // CbxCalcLineProfitCollection
        //
        CbxCalcLineProfitCollection.Location = new Point(9, 153);
        CbxCalcLineProfitCollection.Name = "CbxCalcLineProfitCollection";
        CbxCalcLineProfitCollection.Size = new Size(75, 20);
        CbxCalcLineProfitCollection.TabIndex = 1095;
        CbxCalcLineProfitCollection.Text = "Samleliste";
        //
        // CbxCalcLineProfitBOM
        //
        CbxCalcLineProfitBOM.Location = new Point(9, 180);
        CbxCalcLineProfitBOM.Name = "CbxCalcLineProfitBOM";
        CbxCalcLineProfitBOM.Size = new Size(75, 20);
        CbxCalcLineProfitBOM.TabIndex = 1096;
        CbxCalcLineProfitBOM.Text = "Stykliste";

        ultraTabPageControl8.Controls.Add(GridEmployeeHours);
        ultraTabPageControl8.Enabled = false;
        ultraTabPageControl8.Location = new Point(-10000, -10000);
        ultraTabPageControl8.Name = "ultraTabPageControl8";
        ultraTabPageControl8.Size = new Size(1538, 711);
        //
        // GridEmployeeHours
        //
        GridEmployeeHours.AllowDrop = true;
        GridEmployeeHours.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
        GridEmployeeHours.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        GridEmployeeHours.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        GridEmployeeHours.DisplayLayout.DefaultSelectedBackColor = Color.Empty;
        GridEmployeeHours.DisplayLayout.DefaultSelectedForeColor = Color.Empty;
        GridEmployeeHours.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.ExtendRowSelector;
        GridEmployeeHours.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        GridEmployeeHours.DisplayLayout.GroupByBox.Hidden = true;
        GridEmployeeHours.DisplayLayout.MaxColScrollRegions = 1;
        GridEmployeeHours.DisplayLayout.MaxRowScrollRegions = 1;
        GridEmployeeHours.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
        GridEmployeeHours.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
        GridEmployeeHours.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
        GridEmployeeHours.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
        GridEmployeeHours.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
        GridEmployeeHours.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
        GridEmployeeHours.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
        GridEmployeeHours.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
        GridEmployeeHours.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
        appearance93.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        GridEmployeeHours.DisplayLayout.Override.CellAppearance = appearance93;
        GridEmployeeHours.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        GridEmployeeHours.DisplayLayout.Override.CellPadding = 0;
        GridEmployeeHours.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
        appearance94.TextHAlignAsString = "Left";
        GridEmployeeHours.DisplayLayout.Override.HeaderAppearance = appearance94;
        GridEmployeeHours.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        GridEmployeeHours.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
        GridEmployeeHours.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
        GridEmployeeHours.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
        GridEmployeeHours.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
        GridEmployeeHours.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
        GridEmployeeHours.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
        GridEmployeeHours.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
        GridEmployeeHours.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        GridEmployeeHours.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
        GridEmployeeHours.Dock = DockStyle.Fill;
        GridEmployeeHours.Location = new Point(0, 0);
        GridEmployeeHours.Name = "GridEmployeeHours";
        GridEmployeeHours.Size = new Size(1538, 711);
        GridEmployeeHours.TabIndex = 23;
        GridEmployeeHours.TabStop = false;
        GridEmployeeHours.InitializeLayout += GridEmployeeHours_InitializeLayout;
        GridEmployeeHours.InitializeRow += GridEmployeeHours_InitializeRow;
        //
        // Work_order_2024_Fill_Panel.ClientArea
        //
        Work_order_2024_Fill_Panel.ClientArea.Controls.Add(mcTab);
        Work_order_2024_Fill_Panel.ClientArea.Controls.Add(local_menu_splitter);
        Work_order_2024_Fill_Panel.ClientArea.Controls.Add(ultraPanel1);
        Work_order_2024_Fill_Panel.Cursor = Cursors.Default;
        Work_order_2024_Fill_Panel.Dock = DockStyle.Fill;
        Work_order_2024_Fill_Panel.Location = new Point(8, 55);
        Work_order_2024_Fill_Panel.Name = "Work_order_2024_Fill_Panel";
        Work_order_2024_Fill_Panel.Size = new Size(1750, 737);
        Work_order_2024_Fill_Panel.TabIndex = 0;
        //
        // mcTab
        //
        mcTab.Controls.Add(ultraTabSharedControlsPage1);
        mcTab.Controls.Add(ultraTabPageControl1);
        mcTab.Controls.Add(ultraTabPageControl2);
        mcTab.Controls.Add(ultraTabPageControl10);
        mcTab.Controls.Add(ultraTabPageControl12);
        mcTab.Controls.Add(ultraTabPageControl4);
        mcTab.Controls.Add(ultraTabPageControl8);
        mcTab.Dock = DockStyle.Fill;
        mcTab.Location = new Point(0, 0);
        mcTab.Name = "mcTab";
        mcTab.SharedControlsPage = ultraTabSharedControlsPage1;
        mcTab.Size = new Size(1542, 737);
        mcTab.TabIndex = 26;
        ultraTab1.TabPage = ultraTabPageControl1;
        ultraTab1.Text = "Liste";
        ultraTab2.TabPage = ultraTabPageControl2;
        ultraTab2.Text = "Bilag ( Opgave )";
        ultraTab4.TabPage = ultraTabPageControl10;
        ultraTab4.Text = "Noter ( Opgave )";
        ultraTab5.Key = "Overviews";
        ultraTab5.TabPage = ultraTabPageControl12;
        ultraTab5.Text = "Oversigt ( Opgave )";
        ultraTab3.Key = "WoSettings";
        ultraTab3.TabPage = ultraTabPageControl4;
        ultraTab3.Text = "Opsætning ( Opgave )";
        ultraTab6.Key = "Employeehours";
        ultraTab6.TabPage = ultraTabPageControl8;
        ultraTab6.Text = "Medarbejdertimer";
        mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { ultraTab1, ultraTab2, ultraTab4, ultraTab5, ultraTab3, ultraTab6 });
        mcTab.TabStop = false;
        mcTab.SelectedTabChanging += McTab_SelectedTabChanging;
        //
        // ultraTabSharedControlsPage1
        //
        ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
        ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
        ultraTabSharedControlsPage1.Size = new Size(1538, 711);
        //
        // local_menu_splitter
        //
        local_menu_splitter.BackColor = SystemColors.Control;
        local_menu_splitter.ButtonExtent = 100;
        local_menu_splitter.Dock = DockStyle.Right;
        local_menu_splitter.Location = new Point(1542, 0);
        local_menu_splitter.Name = "local_menu_splitter";
        local_menu_splitter.RestoreExtent = 200;
        local_menu_splitter.Size = new Size(8, 737);
        local_menu_splitter.TabIndex = 28;
        //
        // ultraPanel1.ClientArea
        //
        ultraPanel1.ClientArea.Controls.Add(local_menu);
        ultraPanel1.Dock = DockStyle.Right;
        ultraPanel1.Location = new Point(1550, 0);
        ultraPanel1.Name = "ultraPanel1";
        ultraPanel1.Size = new Size(200, 737);
        ultraPanel1.TabIndex = 27;
        //
        // local_menu
        //
        local_menu.Dock = DockStyle.Fill;
        ultraExplorerBarItem1.Key = "product_groups";
        ultraExplorerBarItem1.Text = "Varegrupper";
        ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] { ultraExplorerBarItem1 });
        ultraExplorerBarGroup1.Text = "Udskrifter";
        ultraExplorerBarItem2.Key = "list_to_excel";
        ultraExplorerBarItem2.Text = "Liste til Excel";
        ultraExplorerBarItem3.Key = "lines_to_excel";
        ultraExplorerBarItem3.Text = "Linjer til Excel";
        ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] { ultraExplorerBarItem2, ultraExplorerBarItem3 });
        ultraExplorerBarGroup2.Text = "Eksporter data";
        ultraExplorerBarItem4.Key = "upd_line_prices";
        ultraExplorerBarItem4.Text = "Linje priser";
        ultraExplorerBarGroup3.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] { ultraExplorerBarItem4 });
        ultraExplorerBarGroup3.Key = "UpdateLines";
        ultraExplorerBarGroup3.Text = "Opdatere linjer";
        local_menu.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] { ultraExplorerBarGroup1, ultraExplorerBarGroup2, ultraExplorerBarGroup3 });
        local_menu.Location = new Point(0, 0);
        local_menu.Name = "local_menu";
        local_menu.Size = new Size(200, 737);
        local_menu.StyleLibraryName = "ExploreSubMenu";
        local_menu.TabIndex = 0;
        local_menu.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
        local_menu.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Outlook2013;
        local_menu.ItemClick += Local_menu_ItemClick;
        //
        // DesktopAlert_header
        //
        DesktopAlert_header.AnimationSpeed = Infragistics.Win.Misc.AnimationSpeed.Slow;
        DesktopAlert_header.AnimationStyleAutoClose = Infragistics.Win.Misc.AnimationStyle.Slide;
        DesktopAlert_header.AnimationStyleShow = Infragistics.Win.Misc.AnimationStyle.Slide;
        appearance86.BackColor = Color.Yellow;
        DesktopAlert_header.Appearance = appearance86;
        DesktopAlert_header.AutoClose = Infragistics.Win.DefaultableBoolean.False;
        DesktopAlert_header.DropDownButtonVisible = Infragistics.Win.DefaultableBoolean.True;
        DesktopAlert_header.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.OffsetWindows;
        DesktopAlert_header.Style = Infragistics.Win.Misc.DesktopAlertStyle.Visual;
        DesktopAlert_header.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        //
        // _Work_order_2024_Toolbars_Dock_Area_Top
        //
        _Work_order_2024_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
        _Work_order_2024_Toolbars_Dock_Area_Top.BackColor = Color.FromArgb(191, 219, 255);
        _Work_order_2024_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        _Work_order_2024_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
        _Work_order_2024_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
        _Work_order_2024_Toolbars_Dock_Area_Top.Name = "_Work_order_2024_Toolbars_Dock_Area_Top";
        _Work_order_2024_Toolbars_Dock_Area_Top.Size = new Size(1766, 55);
        _Work_order_2024_Toolbars_Dock_Area_Top.ToolbarsManager = ultraToolbarsManager1;
        //
        // ultraToolbarsManager1
        //
        ultraToolbarsManager1.DesignerFlags = 1;
        ultraToolbarsManager1.DockWithinContainer = this;
        ultraToolbarsManager1.DockWithinContainerBaseType = typeof(Form);
        ultraToolbarsManager1.MdiMergeable = false;
        ultraToolbarsManager1.Office2007UICompatibility = false;
        ultraToolbarsManager1.Ribbon.Visible = true;
        ultraToolbarsManager1.BeforeShortcutKeyProcessed += UltraToolbarsManager1_BeforeShortcutKeyProcessed;
        ultraToolbarsManager1.ToolClick += UltraToolbarsManager1_ToolClick;
        //
        // _Work_order_2024_Toolbars_Dock_Area_Bottom
        //
        _Work_order_2024_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
        _Work_order_2024_Toolbars_Dock_Area_Bottom.BackColor = Color.FromArgb(191, 219, 255);
        _Work_order_2024_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        _Work_order_2024_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
        _Work_order_2024_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
        _Work_order_2024_Toolbars_Dock_Area_Bottom.Location = new Point(0, 792);
        _Work_order_2024_Toolbars_Dock_Area_Bottom.Name = "_Work_order_2024_Toolbars_Dock_Area_Bottom";
        _Work_order_2024_Toolbars_Dock_Area_Bottom.Size = new Size(1766, 8);
        _Work_order_2024_Toolbars_Dock_Area_Bottom.ToolbarsManager = ultraToolbarsManager1;
        //
        // _Work_order_2024_Toolbars_Dock_Area_Left
        //
        _Work_order_2024_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
        _Work_order_2024_Toolbars_Dock_Area_Left.BackColor = Color.FromArgb(191, 219, 255);
        _Work_order_2024_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        _Work_order_2024_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
        _Work_order_2024_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
        _Work_order_2024_Toolbars_Dock_Area_Left.Location = new Point(0, 55);
        _Work_order_2024_Toolbars_Dock_Area_Left.Name = "_Work_order_2024_Toolbars_Dock_Area_Left";
    }
}
