/*
 * Lays out the work order form's disabled budget, realized and deviation figures, the settings tab
 * with surcharge and line-profit boxes, and the five-tab control docked into the fill panel.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using System;
using Landaro.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using static Landaro.Functions.JobPadFunc;
using Infragistics.Win;
using System.Data.SqlClient;
using Infragistics.Win.Misc;
using LicensLib;
using Shared.Utilities;
using GlobalMsgLib.ListLib;
using Landaro.Databrowser;
using Landaro.Globals;
using static Landaro.Functions.WOCalculation;
using Infragistics.Win.Layout;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each percentage editor's MinValue array sets the decimal sign bit (-2147483648), giving
        /// -100, and MaxValue gives 999. The settings tab page starts disabled.
        /// </summary>
        private void InitializeComponentPart8()
        {
            /// <summary>
            /// tb_invVareSales
            /// </summary>
            this.tb_invVareSales.Name = "tb_invVareSales";
            this.tb_invVareSales.Nullable = true;
            this.tb_invVareSales.NullText = "0";
            this.tb_invVareSales.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invVareSales.PromptChar = ' ';
            this.tb_invVareSales.Size = new System.Drawing.Size(145, 23);
            this.tb_invVareSales.TabIndex = 1065;
            this.tb_invVareSales.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;

            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            appearance28.BackColor = System.Drawing.Color.White;
            appearance28.ForeColor = System.Drawing.Color.Magenta;
            appearance28.ForeColorDisabled = System.Drawing.Color.Magenta;
            tb_invFinansAfvProcent.Appearance = appearance28;
            tb_invFinansAfvProcent.BackColor = System.Drawing.Color.White;
            tb_invFinansAfvProcent.Enabled = false;
            tb_invFinansAfvProcent.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            tb_invFinansAfvProcent.Location = new System.Drawing.Point(645, 250);
            tb_invFinansAfvProcent.MaskInput = "{double:-3.2}";
            tb_invFinansAfvProcent.Name = "tb_invFinansAfvProcent";
            tb_invFinansAfvProcent.Nullable = true;
            tb_invFinansAfvProcent.NullText = "0";
            tb_invFinansAfvProcent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tb_invFinansAfvProcent.PromptChar = ' ';
            tb_invFinansAfvProcent.Size = new System.Drawing.Size(90, 23);
            tb_invFinansAfvProcent.TabIndex = 1064;
            tb_invFinansAfvProcent.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;

            label80.AutoSize = true;
            label80.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            label80.Location = new System.Drawing.Point(7, 250);
            label80.Name = "label80";
            label80.Size = new System.Drawing.Size(143, 17);
            label80.TabIndex = 1063;
            label80.Text = "Kontraktsum (Finans)";

            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            appearance27.BackColor = System.Drawing.Color.White;
            appearance27.ForeColor = System.Drawing.Color.DarkGreen;
            appearance27.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tb_invFinansBudget.Appearance = appearance27;
            tb_invFinansBudget.BackColor = System.Drawing.Color.White;
            tb_invFinansBudget.Enabled = false;
            tb_invFinansBudget.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            tb_invFinansBudget.Location = new System.Drawing.Point(176, 250);
            tb_invFinansBudget.MaskInput = "{double:-9.2}";
            tb_invFinansBudget.Name = "tb_invFinansBudget";
            tb_invFinansBudget.Nullable = true;
            tb_invFinansBudget.NullText = "0";
            tb_invFinansBudget.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tb_invFinansBudget.PromptChar = ' ';
            tb_invFinansBudget.Size = new System.Drawing.Size(145, 23);
            tb_invFinansBudget.TabIndex = 1062;
            tb_invFinansBudget.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;

            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            appearance26.BackColor = System.Drawing.Color.White;
            appearance26.ForeColor = System.Drawing.Color.Magenta;
            appearance26.ForeColorDisabled = System.Drawing.Color.Magenta;
            tb_invVareAfvProcent.Appearance = appearance26;
            tb_invVareAfvProcent.BackColor = System.Drawing.Color.White;
            tb_invVareAfvProcent.Enabled = false;
            tb_invVareAfvProcent.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            tb_invVareAfvProcent.Location = new System.Drawing.Point(645, 176);
            tb_invVareAfvProcent.MaskInput = "{double:-3.2}";
            tb_invVareAfvProcent.Name = "tb_invVareAfvProcent";
            tb_invVareAfvProcent.Nullable = true;
            tb_invVareAfvProcent.NullText = "0";
            tb_invVareAfvProcent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tb_invVareAfvProcent.PromptChar = ' ';
            tb_invVareAfvProcent.Size = new System.Drawing.Size(90, 23);
            tb_invVareAfvProcent.TabIndex = 1057;
            tb_invVareAfvProcent.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;

            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            appearance25.BackColor = System.Drawing.Color.White;
            appearance25.ForeColor = System.Drawing.Color.Magenta;
            appearance25.ForeColorDisabled = System.Drawing.Color.Magenta;
            tb_invYdelseAfvProcent.Appearance = appearance25;
            tb_invYdelseAfvProcent.BackColor = System.Drawing.Color.White;
            tb_invYdelseAfvProcent.Enabled = false;
            tb_invYdelseAfvProcent.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            tb_invYdelseAfvProcent.Location = new System.Drawing.Point(645, 213);
            tb_invYdelseAfvProcent.MaskInput = "{double:-3.2}";
            tb_invYdelseAfvProcent.Name = "tb_invYdelseAfvProcent";
            tb_invYdelseAfvProcent.Nullable = true;
            tb_invYdelseAfvProcent.NullText = "0";
            tb_invYdelseAfvProcent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tb_invYdelseAfvProcent.PromptChar = ' ';
            tb_invYdelseAfvProcent.Size = new System.Drawing.Size(90, 23);
            tb_invYdelseAfvProcent.TabIndex = 1056;
            tb_invYdelseAfvProcent.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;

            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            appearance24.BackColor = System.Drawing.Color.White;
            appearance24.ForeColor = System.Drawing.Color.Magenta;
            appearance24.ForeColorDisabled = System.Drawing.Color.Magenta;
            ultraNumericEditor6.Appearance = appearance24;
            ultraNumericEditor6.BackColor = System.Drawing.Color.White;
            ultraNumericEditor6.Enabled = false;
            ultraNumericEditor6.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            ultraNumericEditor6.Location = new System.Drawing.Point(645, 312);
            ultraNumericEditor6.MaskInput = "{double:-3.2}";
            ultraNumericEditor6.Name = "ultraNumericEditor6";
            ultraNumericEditor6.Nullable = true;
            ultraNumericEditor6.NullText = "0";
            ultraNumericEditor6.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            ultraNumericEditor6.PromptChar = ' ';
            ultraNumericEditor6.Size = new System.Drawing.Size(90, 23);
            ultraNumericEditor6.TabIndex = 1055;
            ultraNumericEditor6.TabNavigation =
                Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;
            ultraNumericEditor6.Visible = false;

            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            appearance23.BackColor = System.Drawing.Color.White;
            appearance23.ForeColor = System.Drawing.Color.DarkGreen;
            appearance23.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            ultraNumericEditor3.Appearance = appearance23;
            ultraNumericEditor3.BackColor = System.Drawing.Color.White;
            ultraNumericEditor3.Enabled = false;
            ultraNumericEditor3.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            ultraNumericEditor3.Location = new System.Drawing.Point(176, 312);
            ultraNumericEditor3.MaskInput = "{double:-9.2}";
            ultraNumericEditor3.Name = "ultraNumericEditor3";
            ultraNumericEditor3.Nullable = true;
            ultraNumericEditor3.NullText = "0";
            ultraNumericEditor3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            ultraNumericEditor3.PromptChar = ' ';
            ultraNumericEditor3.Size = new System.Drawing.Size(145, 23);
            ultraNumericEditor3.TabIndex = 1052;
            ultraNumericEditor3.TabNavigation =
                Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;
            ultraNumericEditor3.Visible = false;

            label77.AutoSize = true;
            label77.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            label77.Location = new System.Drawing.Point(7, 313);
            label77.Name = "label77";
            label77.Size = new System.Drawing.Size(112, 17);
            label77.TabIndex = 1051;
            label77.Text = "Dækningsbidrag";
            label77.Visible = false;

            label87.AutoSize = true;
            label87.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            label87.Location = new System.Drawing.Point(7, 213);
            label87.Name = "label87";
            label87.Size = new System.Drawing.Size(149, 17);
            label87.TabIndex = 1050;
            label87.Text = "Kontraktsum (Ydelser)";

            label86.AutoSize = true;
            label86.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            label86.Location = new System.Drawing.Point(7, 176);
            label86.Name = "label86";
            label86.Size = new System.Drawing.Size(159, 17);
            label86.TabIndex = 1049;
            label86.Text = "Kontraktsum (Materiale)";

            label85.AutoSize = true;
            label85.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            label85.ForeColor = System.Drawing.Color.Magenta;
            label85.Location = new System.Drawing.Point(642, 93);
            label85.Name = "label85";
            label85.Size = new System.Drawing.Size(48, 17);
            label85.TabIndex = 1048;
            label85.Text = "Afv. %";

            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.ForeColor = System.Drawing.Color.Magenta;
            appearance22.ForeColorDisabled = System.Drawing.Color.Magenta;
            tbNettoAfvProcent.Appearance = appearance22;
            tbNettoAfvProcent.BackColor = System.Drawing.Color.White;
            tbNettoAfvProcent.Enabled = false;
            tbNettoAfvProcent.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            tbNettoAfvProcent.Location = new System.Drawing.Point(645, 123);
            tbNettoAfvProcent.MaskInput = "{double:-3.2}";
            tbNettoAfvProcent.Name = "tbNettoAfvProcent";
            tbNettoAfvProcent.Nullable = true;
            tbNettoAfvProcent.NullText = "0";
            tbNettoAfvProcent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tbNettoAfvProcent.PromptChar = ' ';
            tbNettoAfvProcent.Size = new System.Drawing.Size(90, 23);
            tbNettoAfvProcent.TabIndex = 1047;
            tbNettoAfvProcent.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;

            label84.AutoSize = true;
            label84.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            label84.ForeColor = System.Drawing.Color.Magenta;
            label84.Location = new System.Drawing.Point(491, 93);
            label84.Name = "label84";
            label84.Size = new System.Drawing.Size(95, 17);
            label84.TabIndex = 1046;
            label84.Text = "Afvigelse salg";

            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.ForeColor = System.Drawing.Color.Magenta;
            appearance21.ForeColorDisabled = System.Drawing.Color.Magenta;
            tbNettoAfvigelse.Appearance = appearance21;
            tbNettoAfvigelse.BackColor = System.Drawing.Color.White;
            tbNettoAfvigelse.Enabled = false;
            tbNettoAfvigelse.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            tbNettoAfvigelse.Location = new System.Drawing.Point(494, 123);
            tbNettoAfvigelse.MaskInput = "{double:-9.2}";
            tbNettoAfvigelse.Name = "tbNettoAfvigelse";
            tbNettoAfvigelse.Nullable = true;
            tbNettoAfvigelse.NullText = "0";
            tbNettoAfvigelse.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tbNettoAfvigelse.PromptChar = ' ';
            tbNettoAfvigelse.Size = new System.Drawing.Size(145, 23);
            tbNettoAfvigelse.TabIndex = 1045;
            tbNettoAfvigelse.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;

            label83.AutoSize = true;
            label83.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            label83.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            label83.Location = new System.Drawing.Point(332, 93);
            label83.Name = "label83";
            label83.Size = new System.Drawing.Size(102, 17);
            label83.TabIndex = 1044;
            label83.Text = "Realiseret salg";

            label82.AutoSize = true;
            label82.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            label82.ForeColor = System.Drawing.Color.DarkGreen;
            label82.Location = new System.Drawing.Point(173, 93);
            label82.Name = "label82";
            label82.Size = new System.Drawing.Size(83, 17);
            label82.TabIndex = 1043;
            label82.Text = "Budget salg";

            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.ForeColor = System.Drawing.Color.DarkGreen;
            appearance20.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tb_invYdelseBudget.Appearance = appearance20;
            tb_invYdelseBudget.BackColor = System.Drawing.Color.White;
            tb_invYdelseBudget.Enabled = false;
            tb_invYdelseBudget.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            tb_invYdelseBudget.Location = new System.Drawing.Point(176, 213);
            tb_invYdelseBudget.MaskInput = "{double:-9.2}";
            tb_invYdelseBudget.Name = "tb_invYdelseBudget";
            tb_invYdelseBudget.Nullable = true;
            tb_invYdelseBudget.NullText = "0";
            tb_invYdelseBudget.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tb_invYdelseBudget.PromptChar = ' ';
            tb_invYdelseBudget.Size = new System.Drawing.Size(145, 23);
            tb_invYdelseBudget.TabIndex = 1041;
            tb_invYdelseBudget.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;

            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.ForeColor = System.Drawing.Color.DarkGreen;
            appearance19.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tbNettoBudget.Appearance = appearance19;
            tbNettoBudget.BackColor = System.Drawing.Color.White;
            tbNettoBudget.Enabled = false;
            tbNettoBudget.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            tbNettoBudget.Location = new System.Drawing.Point(176, 123);
            tbNettoBudget.MaskInput = "{double:-9.2}";
            tbNettoBudget.Name = "tbNettoBudget";
            tbNettoBudget.Nullable = true;
            tbNettoBudget.NullText = "0";
            tbNettoBudget.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tbNettoBudget.PromptChar = ' ';
            tbNettoBudget.Size = new System.Drawing.Size(145, 23);
            tbNettoBudget.TabIndex = 1039;
            tbNettoBudget.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;

            label79.AutoSize = true;
            label79.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            label79.Location = new System.Drawing.Point(7, 123);
            label79.Name = "label79";
            label79.Size = new System.Drawing.Size(133, 17);
            label79.TabIndex = 1038;
            label79.Text = "Kontraktsum (Total)";

            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.ForeColor = System.Drawing.Color.DarkGreen;
            appearance18.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tb_invVareBudget.Appearance = appearance18;
            tb_invVareBudget.BackColor = System.Drawing.Color.White;
            tb_invVareBudget.Enabled = false;
            tb_invVareBudget.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            tb_invVareBudget.Location = new System.Drawing.Point(176, 176);
            tb_invVareBudget.MaskInput = "{double:-9.2}";
            tb_invVareBudget.Name = "tb_invVareBudget";
            tb_invVareBudget.Nullable = true;
            tb_invVareBudget.NullText = "0";
            tb_invVareBudget.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tb_invVareBudget.PromptChar = ' ';
            tb_invVareBudget.Size = new System.Drawing.Size(145, 23);
            tb_invVareBudget.TabIndex = 1037;
            tb_invVareBudget.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;

            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            appearance17.ForeColorDisabled = System.Drawing.Color.FromArgb(0, 132, 200);
            tbNettoRealiseret.Appearance = appearance17;
            tbNettoRealiseret.BackColor = System.Drawing.Color.White;
            tbNettoRealiseret.Enabled = false;
            tbNettoRealiseret.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0))
            );
            tbNettoRealiseret.Location = new System.Drawing.Point(335, 123);
            tbNettoRealiseret.MaskInput = "{double:-9.2}";
            tbNettoRealiseret.Name = "tbNettoRealiseret";
            tbNettoRealiseret.Nullable = true;
            tbNettoRealiseret.NullText = "0";
            tbNettoRealiseret.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tbNettoRealiseret.PromptChar = ' ';
            tbNettoRealiseret.Size = new System.Drawing.Size(145, 23);
            tbNettoRealiseret.TabIndex = 1035;
            tbNettoRealiseret.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;

            /// <summary>
            /// ultraTabPageControl4
            /// </summary>
            this.ultraTabPageControl4.Controls.Add(this.GbServiceSurcharge);
            this.ultraTabPageControl4.Controls.Add(this.GbProductSurcharge);
            this.ultraTabPageControl4.Controls.Add(this.GbProfit);
            this.ultraTabPageControl4.Enabled = false;
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1538, 711);

            /// GbServiceSurcharge
            this.GbServiceSurcharge.Controls.Add(this.label108);
            this.GbServiceSurcharge.Controls.Add(this.TbxServiceSurchargePct);
            this.GbServiceSurcharge.Controls.Add(this.BtnServiceSurchargeText);
            this.GbServiceSurcharge.Controls.Add(this.TbxServiceSurchargeText);
            this.GbServiceSurcharge.Controls.Add(this.label109);
            this.GbServiceSurcharge.Controls.Add(this.label110);
            this.GbServiceSurcharge.Controls.Add(this.TbxServiceSurchargeProduct);
            this.GbServiceSurcharge.Location = new System.Drawing.Point(251, 149);
            this.GbServiceSurcharge.Name = "GbServiceSurcharge";
            this.GbServiceSurcharge.Size = new System.Drawing.Size(240, 140);
            this.GbServiceSurcharge.TabIndex = 5035;
            this.GbServiceSurcharge.Text = "Ydelses tillæg";
            // label108
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(9, 103);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(44, 13);
            this.label108.TabIndex = 667;
            this.label108.Text = "Procent";
            // TbxServiceSurchargePct
            this.TbxServiceSurchargePct.Location = new System.Drawing.Point(76, 99);
            this.TbxServiceSurchargePct.MaskInput = "{double:4.2}";
            this.TbxServiceSurchargePct.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.TbxServiceSurchargePct.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.TbxServiceSurchargePct.Name = "TbxServiceSurchargePct";
            this.TbxServiceSurchargePct.Nullable = true;
            this.TbxServiceSurchargePct.NullText = "0";
            this.TbxServiceSurchargePct.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxServiceSurchargePct.PromptChar = ' ';
            this.TbxServiceSurchargePct.ReadOnly = true;
            this.TbxServiceSurchargePct.Size = new System.Drawing.Size(77, 21);
            this.TbxServiceSurchargePct.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.TbxServiceSurchargePct.TabIndex = 666;
            this.TbxServiceSurchargePct.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;
            // BtnServiceSurchargeText
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            appearance16.Image = global::Landaro.Shared_forms.Properties.Resources.popup_dialog;
            appearance16.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.BtnServiceSurchargeText.Appearance = appearance16;
            this.BtnServiceSurchargeText.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.BtnServiceSurchargeText.Enabled = false;
            this.BtnServiceSurchargeText.Location = new System.Drawing.Point(209, 64);
            this.BtnServiceSurchargeText.Margin = new System.Windows.Forms.Padding(0);
            this.BtnServiceSurchargeText.Name = "BtnServiceSurchargeText";
            this.BtnServiceSurchargeText.Size = new System.Drawing.Size(25, 21);
            this.BtnServiceSurchargeText.TabIndex = 665;
            this.BtnServiceSurchargeText.Click += new System.EventHandler(this.BtnServiceSurchargeText_Click);
            // TbxServiceSurchargeText
            this.TbxServiceSurchargeText.Location = new System.Drawing.Point(12, 64);
            this.TbxServiceSurchargeText.MaxLength = 100;
            this.TbxServiceSurchargeText.Name = "TbxServiceSurchargeText";
            this.TbxServiceSurchargeText.ReadOnly = true;
            this.TbxServiceSurchargeText.Size = new System.Drawing.Size(184, 21);
            this.TbxServiceSurchargeText.TabIndex = 664;
            // label109
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(9, 48);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(33, 13);
            this.label109.TabIndex = 663;
            this.label109.Text = "Navn";
            // label110
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(6, 22);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(87, 13);
            this.label110.TabIndex = 662;
            this.label110.Text = "Varenr. (F5=Søg)";
            // TbxServiceSurchargeProduct
            this.TbxServiceSurchargeProduct.Location = new System.Drawing.Point(99, 18);
            this.TbxServiceSurchargeProduct.Name = "TbxServiceSurchargeProduct";
            this.TbxServiceSurchargeProduct.ReadOnly = true;
            this.TbxServiceSurchargeProduct.Size = new System.Drawing.Size(135, 21);
            this.TbxServiceSurchargeProduct.TabIndex = 661;
            this.TbxServiceSurchargeProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxServiceSurchargeProduct_KeyDown);
            // GbProductSurcharge
            this.GbProductSurcharge.Controls.Add(this.label106);
            this.GbProductSurcharge.Controls.Add(this.TbxProductSurchargePct);
            this.GbProductSurcharge.Controls.Add(this.BtnProductSurchargeText);
            this.GbProductSurcharge.Controls.Add(this.TbxProductSurchargeText);
            this.GbProductSurcharge.Controls.Add(this.label107);
            this.GbProductSurcharge.Controls.Add(this.label105);
            this.GbProductSurcharge.Controls.Add(this.TbxProductSurchargeProduct);
            this.GbProductSurcharge.Location = new System.Drawing.Point(251, 3);
            this.GbProductSurcharge.Name = "GbProductSurcharge";
            this.GbProductSurcharge.Size = new System.Drawing.Size(240, 140);
            this.GbProductSurcharge.TabIndex = 5034;
            this.GbProductSurcharge.Text = "Vare tillæg";
            // label106
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(9, 105);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(44, 13);
            this.label106.TabIndex = 660;
            this.label106.Text = "Procent";
            // TbxProductSurchargePct
            this.TbxProductSurchargePct.Location = new System.Drawing.Point(76, 101);
            this.TbxProductSurchargePct.MaskInput = "{double:4.2}";
            this.TbxProductSurchargePct.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.TbxProductSurchargePct.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.TbxProductSurchargePct.Name = "TbxProductSurchargePct";
            this.TbxProductSurchargePct.Nullable = true;
            this.TbxProductSurchargePct.NullText = "0";
            this.TbxProductSurchargePct.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxProductSurchargePct.PromptChar = ' ';
            this.TbxProductSurchargePct.ReadOnly = true;
            this.TbxProductSurchargePct.Size = new System.Drawing.Size(77, 21);
            this.TbxProductSurchargePct.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.TbxProductSurchargePct.TabIndex = 659;
            this.TbxProductSurchargePct.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;
            // BtnProductSurchargeText
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            appearance15.Image = global::Landaro.Shared_forms.Properties.Resources.popup_dialog;
            appearance15.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.BtnProductSurchargeText.Appearance = appearance15;
            this.BtnProductSurchargeText.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.BtnProductSurchargeText.Enabled = false;
            this.BtnProductSurchargeText.Location = new System.Drawing.Point(209, 71);
            this.BtnProductSurchargeText.Margin = new System.Windows.Forms.Padding(0);
            this.BtnProductSurchargeText.Name = "BtnProductSurchargeText";
            this.BtnProductSurchargeText.Size = new System.Drawing.Size(25, 21);
            this.BtnProductSurchargeText.TabIndex = 658;
            this.BtnProductSurchargeText.Click += new System.EventHandler(this.BtnProductSurchargeText_Click);
            // TbxProductSurchargeText
            this.TbxProductSurchargeText.Location = new System.Drawing.Point(12, 71);
            this.TbxProductSurchargeText.MaxLength = 100;
            this.TbxProductSurchargeText.Name = "TbxProductSurchargeText";
            this.TbxProductSurchargeText.ReadOnly = true;
            this.TbxProductSurchargeText.Size = new System.Drawing.Size(184, 21);
            this.TbxProductSurchargeText.TabIndex = 657;
            // label107
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(9, 55);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(33, 13);
            this.label107.TabIndex = 656;
            this.label107.Text = "Navn";
            // label105
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(6, 29);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(87, 13);
            this.label105.TabIndex = 653;
            this.label105.Text = "Varenr. (F5=Søg)";
            // TbxProductSurchargeProduct
            this.TbxProductSurchargeProduct.Location = new System.Drawing.Point(99, 25);
            this.TbxProductSurchargeProduct.Name = "TbxProductSurchargeProduct";
            this.TbxProductSurchargeProduct.ReadOnly = true;
            this.TbxProductSurchargeProduct.Size = new System.Drawing.Size(135, 21);
            this.TbxProductSurchargeProduct.TabIndex = 652;
            this.TbxProductSurchargeProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxProductSurchargeProduct_KeyDown);
            // GbProfit
            this.GbProfit.Controls.Add(this.BrnReCalcLineProfit);
            this.GbProfit.Controls.Add(this.TbxCalcLineProfitBOM);
            this.GbProfit.Controls.Add(this.TbxCalcLineProfitCollection);
            this.GbProfit.Controls.Add(this.TbxCalcLineProfitServices);
            this.GbProfit.Controls.Add(this.label64);
            this.GbProfit.Controls.Add(this.RdoCalcLineProfitPriceType);
            this.GbProfit.Controls.Add(this.TbxCalcLineProfitProduct);
            this.GbProfit.Controls.Add(this.CbxUseCalcLineProfit);
            this.GbProfit.Controls.Add(this.CbxCalcLineProfitProduct);
            this.GbProfit.Controls.Add(this.CbxCalcLineProfitServices);
            this.GbProfit.Controls.Add(this.CbxCalcLineProfitCollection);
            this.GbProfit.Controls.Add(this.CbxCalcLineProfitBOM);
            this.GbProfit.Location = new System.Drawing.Point(5, 3);
            this.GbProfit.Name = "GbProfit";
            this.GbProfit.Size = new System.Drawing.Size(240, 286);
            this.GbProfit.TabIndex = 5033;
            this.GbProfit.Text = "Linje avance";
            // BrnReCalcLineProfit
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            appearance14.Image = global::Landaro.Shared_forms.Properties.Resources.change;
            this.BrnReCalcLineProfit.Appearance = appearance14;
            this.BrnReCalcLineProfit.Location = new System.Drawing.Point(72, 229);
            this.BrnReCalcLineProfit.Name = "BrnReCalcLineProfit";
            this.BrnReCalcLineProfit.Size = new System.Drawing.Size(91, 35);
            this.BrnReCalcLineProfit.TabIndex = 1092;
            this.BrnReCalcLineProfit.Text = "Genberegn";
            this.BrnReCalcLineProfit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BrnReCalcLineProfit.Click += new System.EventHandler(this.BrnReCalcLineProfit_Click);
            // TbxCalcLineProfitBOM
            this.TbxCalcLineProfitBOM.Location = new System.Drawing.Point(95, 179);
            this.TbxCalcLineProfitBOM.MaskInput = "{double:4.2}";
            this.TbxCalcLineProfitBOM.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.TbxCalcLineProfitBOM.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.TbxCalcLineProfitBOM.Name = "TbxCalcLineProfitBOM";
            this.TbxCalcLineProfitBOM.Nullable = true;
            this.TbxCalcLineProfitBOM.NullText = "0";
            this.TbxCalcLineProfitBOM.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxCalcLineProfitBOM.PromptChar = ' ';
            this.TbxCalcLineProfitBOM.ReadOnly = true;
            this.TbxCalcLineProfitBOM.Size = new System.Drawing.Size(77, 21);
            this.TbxCalcLineProfitBOM.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.TbxCalcLineProfitBOM.TabIndex = 60;
            this.TbxCalcLineProfitBOM.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;
            // TbxCalcLineProfitCollection
            this.TbxCalcLineProfitCollection.Location = new System.Drawing.Point(95, 152);
            this.TbxCalcLineProfitCollection.MaskInput = "{double:4.2}";
            this.TbxCalcLineProfitCollection.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.TbxCalcLineProfitCollection.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.TbxCalcLineProfitCollection.Name = "TbxCalcLineProfitCollection";
            this.TbxCalcLineProfitCollection.Nullable = true;
            this.TbxCalcLineProfitCollection.NullText = "0";
            this.TbxCalcLineProfitCollection.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxCalcLineProfitCollection.PromptChar = ' ';
            this.TbxCalcLineProfitCollection.ReadOnly = true;
            this.TbxCalcLineProfitCollection.Size = new System.Drawing.Size(77, 21);
            this.TbxCalcLineProfitCollection.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.TbxCalcLineProfitCollection.TabIndex = 50;
            this.TbxCalcLineProfitCollection.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;
            // TbxCalcLineProfitServices
            this.TbxCalcLineProfitServices.Location = new System.Drawing.Point(95, 125);
            this.TbxCalcLineProfitServices.MaskInput = "{double:4.2}";
            this.TbxCalcLineProfitServices.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.TbxCalcLineProfitServices.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.TbxCalcLineProfitServices.Name = "TbxCalcLineProfitServices";
            this.TbxCalcLineProfitServices.Nullable = true;
            this.TbxCalcLineProfitServices.NullText = "0";
            this.TbxCalcLineProfitServices.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxCalcLineProfitServices.PromptChar = ' ';
            this.TbxCalcLineProfitServices.ReadOnly = true;
            this.TbxCalcLineProfitServices.Size = new System.Drawing.Size(77, 21);
            this.TbxCalcLineProfitServices.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.TbxCalcLineProfitServices.TabIndex = 40;
            this.TbxCalcLineProfitServices.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;
            // label64
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.Location = new System.Drawing.Point(6, 77);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(67, 15);
            this.label64.TabIndex = 1036;
            this.label64.Text = "Varetyper";
            // RdoCalcLineProfitPriceType
            this.RdoCalcLineProfitPriceType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.RdoCalcLineProfitPriceType.Enabled = false;
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "cost_price";
            valueListItem1.DisplayText = "Kostpris";
            valueListItem2.DataValue = "list_price";
            valueListItem2.DisplayText = "Listepris";
            this.RdoCalcLineProfitPriceType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.RdoCalcLineProfitPriceType.ItemSpacingHorizontal = 40;
            this.RdoCalcLineProfitPriceType.Location = new System.Drawing.Point(6, 53);
            this.RdoCalcLineProfitPriceType.Name = "RdoCalcLineProfitPriceType";
            this.RdoCalcLineProfitPriceType.Size = new System.Drawing.Size(166, 15);
            this.RdoCalcLineProfitPriceType.TabIndex = 20;
            // TbxCalcLineProfitProduct
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            appearance13.BackColor = System.Drawing.Color.White;
            this.TbxCalcLineProfitProduct.Appearance = appearance13;
            this.TbxCalcLineProfitProduct.BackColor = System.Drawing.Color.White;
            this.TbxCalcLineProfitProduct.Location = new System.Drawing.Point(95, 98);
            this.TbxCalcLineProfitProduct.MaskInput = "{double:4.2}";
            this.TbxCalcLineProfitProduct.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.TbxCalcLineProfitProduct.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.TbxCalcLineProfitProduct.Name = "TbxCalcLineProfitProduct";
            this.TbxCalcLineProfitProduct.Nullable = true;
            this.TbxCalcLineProfitProduct.NullText = "0";
            this.TbxCalcLineProfitProduct.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxCalcLineProfitProduct.PromptChar = ' ';
            this.TbxCalcLineProfitProduct.ReadOnly = true;
            this.TbxCalcLineProfitProduct.Size = new System.Drawing.Size(77, 21);
            this.TbxCalcLineProfitProduct.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.TbxCalcLineProfitProduct.TabIndex = 30;
            this.TbxCalcLineProfitProduct.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControlOnLastPosition;
            // CbxUseCalcLineProfit
            this.CbxUseCalcLineProfit.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxUseCalcLineProfit.Enabled = false;
            this.CbxUseCalcLineProfit.Location = new System.Drawing.Point(6, 25);
            this.CbxUseCalcLineProfit.Name = "CbxUseCalcLineProfit";
            this.CbxUseCalcLineProfit.Size = new System.Drawing.Size(166, 20);
            this.CbxUseCalcLineProfit.TabIndex = 10;
            this.CbxUseCalcLineProfit.Text = "Brug avance opsætning";
            this.CbxUseCalcLineProfit.CheckedChanged += new System.EventHandler(this.CbxUseCalcLineProfit_CheckedChanged);
            // CbxCalcLineProfitProduct
            this.CbxCalcLineProfitProduct.Location = new System.Drawing.Point(9, 99);
            this.CbxCalcLineProfitProduct.Name = "CbxCalcLineProfitProduct";
            this.CbxCalcLineProfitProduct.Size = new System.Drawing.Size(75, 20);
            this.CbxCalcLineProfitProduct.TabIndex = 1093;
            this.CbxCalcLineProfitProduct.Text = "Vare";
            // CbxCalcLineProfitServices
            this.CbxCalcLineProfitServices.Location = new System.Drawing.Point(9, 126);
            this.CbxCalcLineProfitServices.Name = "CbxCalcLineProfitServices";
            this.CbxCalcLineProfitServices.Size = new System.Drawing.Size(75, 20);
            this.CbxCalcLineProfitServices.TabIndex = 1094;
            this.CbxCalcLineProfitServices.Text = "Ydelser";
            // CbxCalcLineProfitCollection
            this.CbxCalcLineProfitCollection.Location = new System.Drawing.Point(9, 153);
            this.CbxCalcLineProfitCollection.Name = "CbxCalcLineProfitCollection";
            this.CbxCalcLineProfitCollection.Size = new System.Drawing.Size(75, 20);
            this.CbxCalcLineProfitCollection.TabIndex = 1095;
            this.CbxCalcLineProfitCollection.Text = "Samleliste";
            // CbxCalcLineProfitBOM
            this.CbxCalcLineProfitBOM.Location = new System.Drawing.Point(9, 180);
            this.CbxCalcLineProfitBOM.Name = "CbxCalcLineProfitBOM";
            this.CbxCalcLineProfitBOM.Size = new System.Drawing.Size(75, 20);
            this.CbxCalcLineProfitBOM.TabIndex = 1096;
            this.CbxCalcLineProfitBOM.Text = "Stykliste";
            /// <summary>
            /// Work_order_2021_Fill_Panel.ClientArea
            /// </summary>
            this.Work_order_2021_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.Work_order_2021_Fill_Panel.ClientArea.Controls.Add(this.local_menu_splitter);
            this.Work_order_2021_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel1);
            this.Work_order_2021_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Work_order_2021_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Work_order_2021_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.Work_order_2021_Fill_Panel.Name = "Work_order_2021_Fill_Panel";
            this.Work_order_2021_Fill_Panel.Size = new System.Drawing.Size(1750, 737);
            this.Work_order_2021_Fill_Panel.TabIndex = 0;
            /// <summary>
            /// mcTab
            /// </summary>
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);
            this.mcTab.Controls.Add(this.ultraTabPageControl10);
            this.mcTab.Controls.Add(this.ultraTabPageControl12);
            this.mcTab.Controls.Add(this.ultraTabPageControl4);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(0, 0);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Size = new System.Drawing.Size(1542, 737);
            this.mcTab.TabIndex = 26;
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Bilag ( Opgave )";
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab3.TabPage = this.ultraTabPageControl10;
            ultraTab3.Text = "Noter ( Opgave )";
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab4.TabPage = this.ultraTabPageControl12;
            ultraTab4.Text = "Oversigt ( Opgave )";
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "Opsætning ( Opgave )";
            ultraTab5.Key = "WoSettings";
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.mcTab.TabStop = false;
            this.mcTab.SelectedTabChanging += this.McTab_SelectedTabChanging;
            // ultraTabSharedControlsPage1
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1538, 711);
            /// <summary>
            /// local_menu_splitter
            /// </summary>
            this.local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.local_menu_splitter.ButtonExtent = 100;
            this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_splitter.Location = new System.Drawing.Point(1542, 0);
            this.local_menu_splitter.Name = "local_menu_splitter";
        }
    }
}
