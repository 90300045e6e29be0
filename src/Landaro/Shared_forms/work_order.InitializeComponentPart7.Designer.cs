using System;
using System.Drawing;
using Landaro.Shared_forms.Properties;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGanttView;
using Infragistics.Win.UltraWinGauge;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinMaskedEdit;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.EDI;

namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {

        #region Windows Form Designer generated code

        private void InitializeComponentPart7()
        {
            Infragistics.Win.Appearance appearance237 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance238 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance239 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance240 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance241 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance242 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance243 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance244 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance245 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance246 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance247 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance248 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance249 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance250 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance251 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance252 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance253 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance254 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance255 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance256 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance257 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance258 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance259 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance260 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance261 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance262 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance263 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance264 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance265 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance266 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance267 = new Infragistics.Win.Appearance();
            ultraGroupBox4.Controls.Add(this.tb_invVareDG);
            ultraGroupBox4.Controls.Add(this.tb_invYdelseDG);
            ultraGroupBox4.Controls.Add(this.ultraNumericEditor18);
            ultraGroupBox4.Controls.Add(this.label89);
            ultraGroupBox4.Controls.Add(this.tbNettoDG);
            ultraGroupBox4.Controls.Add(this.ultraNumericEditor8);
            ultraGroupBox4.Controls.Add(this.tb_invFinansDB);
            ultraGroupBox4.Controls.Add(this.tb_invYdelseDB);
            ultraGroupBox4.Controls.Add(this.tb_invVareDB);
            ultraGroupBox4.Controls.Add(this.label88);
            ultraGroupBox4.Controls.Add(this.tbNettoDB);
            ultraGroupBox4.Controls.Add(this.ultraNumericEditor1);
            ultraGroupBox4.Controls.Add(this.tb_invFinansCost);
            ultraGroupBox4.Controls.Add(this.tb_invYdelseCost);
            ultraGroupBox4.Controls.Add(this.tb_invVareCost);
            ultraGroupBox4.Controls.Add(this.label81);
            ultraGroupBox4.Controls.Add(this.tbNettoCost);
            ultraGroupBox4.Controls.Add(this.ultraNumericEditor11);
            ultraGroupBox4.Controls.Add(this.tb_invFinansAfvigelse);
            ultraGroupBox4.Controls.Add(this.tb_invYdelseAfvigelse);
            ultraGroupBox4.Controls.Add(this.tb_invVareAfvigelse);
            ultraGroupBox4.Controls.Add(this.ultraNumericEditor10);
            ultraGroupBox4.Controls.Add(this.tb_invFinansSales);
            ultraGroupBox4.Controls.Add(this.tb_invYdelseSales);
            ultraGroupBox4.Controls.Add(this.tb_invVareSales);
            ultraGroupBox4.Controls.Add(this.tb_invFinansAfvProcent);
            ultraGroupBox4.Controls.Add(this.label80);
            ultraGroupBox4.Controls.Add(this.tb_invFinansBudget);
            ultraGroupBox4.Controls.Add(this.tb_invVareAfvProcent);
            ultraGroupBox4.Controls.Add(this.tb_invYdelseAfvProcent);
            ultraGroupBox4.Controls.Add(this.ultraNumericEditor6);
            ultraGroupBox4.Controls.Add(this.ultraNumericEditor3);
            ultraGroupBox4.Controls.Add(this.label77);
            ultraGroupBox4.Controls.Add(this.label87);
            ultraGroupBox4.Controls.Add(this.label86);
            ultraGroupBox4.Controls.Add(this.label85);
            ultraGroupBox4.Controls.Add(this.tbNettoAfvProcent);
            ultraGroupBox4.Controls.Add(this.label84);
            ultraGroupBox4.Controls.Add(this.tbNettoAfvigelse);
            ultraGroupBox4.Controls.Add(this.label83);
            ultraGroupBox4.Controls.Add(this.label82);
            ultraGroupBox4.Controls.Add(this.tb_invYdelseBudget);
            ultraGroupBox4.Controls.Add(this.tbNettoBudget);
            ultraGroupBox4.Controls.Add(this.label79);
            ultraGroupBox4.Controls.Add(this.tb_invVareBudget);
            ultraGroupBox4.Controls.Add(this.tbNettoRealiseret);
            ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraGroupBox4.Location = new System.Drawing.Point(0, 0);
            ultraGroupBox4.Name = "ultraGroupBox4";
            ultraGroupBox4.Size = new System.Drawing.Size(1435, 711);
            ultraGroupBox4.TabIndex = 567;
            ultraGroupBox4.Text = "Oversigt Opgave";
            //
            // ultraPanel7
            //
            appearance237.BackColor = System.Drawing.Color.Black;
            this.ultraPanel7.Appearance = appearance237;
            this.ultraPanel7.Location = new System.Drawing.Point(1175, 94);
            this.ultraPanel7.Name = "ultraPanel7";
            this.ultraPanel7.Size = new System.Drawing.Size(2, 178);
            this.ultraPanel7.TabIndex = 1105;
            //
            // ultraPanel3
            //
            appearance238.BackColor = System.Drawing.Color.Black;
            this.ultraPanel3.Appearance = appearance238;
            this.ultraPanel3.Location = new System.Drawing.Point(741, 94);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(2, 178);
            this.ultraPanel3.TabIndex = 1104;
            //
            // ultraPanel6
            //
            appearance239.BackColor = System.Drawing.Color.Black;
            this.ultraPanel6.Appearance = appearance239;
            this.ultraPanel6.Location = new System.Drawing.Point(168, 94);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(2, 178);
            this.ultraPanel6.TabIndex = 1102;
            //
            // ultraPanel5
            //
            appearance240.BackColor = System.Drawing.Color.Black;
            this.ultraPanel5.Appearance = appearance240;
            this.ultraPanel5.Location = new System.Drawing.Point(910, 113);
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel5.Size = new System.Drawing.Size(2, 159);
            this.ultraPanel5.TabIndex = 1101;
            //
            // ultraPanel2
            //
            appearance241.BackColor = System.Drawing.Color.Black;
            this.ultraPanel2.Appearance = appearance241;
            this.ultraPanel2.Location = new System.Drawing.Point(486, 113);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(2, 159);
            this.ultraPanel2.TabIndex = 1099;
            //
            // ultraPanel4
            //
            appearance242.BackColor = System.Drawing.Color.Black;
            this.ultraPanel4.Appearance = appearance242;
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
            this.label95.Size = new System.Drawing.Size(167, 13);
            this.label95.TabIndex = 1097;
            this.label95.Text = "( Realiseret salg - Realiseret kost )";
            //
            // label94
            //
            this.label94.AutoSize = true;
            this.label94.ForeColor = System.Drawing.Color.Magenta;
            this.label94.Location = new System.Drawing.Point(533, 274);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(153, 13);
            this.label94.TabIndex = 1096;
            this.label94.Text = "( Budget salg - Realiseret salg )";
            //
            // label93
            //
            this.label93.AutoSize = true;
            this.label93.ForeColor = System.Drawing.Color.Magenta;
            this.label93.Location = new System.Drawing.Point(952, 76);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(167, 13);
            this.label93.TabIndex = 1095;
            this.label93.Text = "( Realiseret salg - Realiseret kost )";
            //
            // label92
            //
            this.label92.AutoSize = true;
            this.label92.ForeColor = System.Drawing.Color.Magenta;
            this.label92.Location = new System.Drawing.Point(533, 77);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(153, 13);
            this.label92.TabIndex = 1094;
            this.label92.Text = "( Budget salg - Realiseret salg )";
            //
            // label91
            //
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(107, 52);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(368, 13);
            this.label91.TabIndex = 1093;
            this.label91.Text = "( Budgettal skal indtastes på fanen [-Bilag (Opgave)-] [-Faktura oplysninger-] )";
            //
            // label90
            //
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(107, 39);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(493, 13);
            this.label90.TabIndex = 1092;
            this.label90.Text = "Hvis der er ændret i budgettal efter opgaven er indlæst, kan denne funktion gener" +
    "egne nedstående tal.";
            //
            // buGenberegn
            //
            appearance243.Image = global::Landaro.Shared_forms.Properties.Resources.change;
            this.buGenberegn.Appearance = appearance243;
            this.buGenberegn.Location = new System.Drawing.Point(10, 33);
            this.buGenberegn.Name = "buGenberegn";
            this.buGenberegn.Size = new System.Drawing.Size(91, 35);
            this.buGenberegn.TabIndex = 1091;
            this.buGenberegn.Text = "Genberegn";
            this.buGenberegn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buGenberegn.Click += new System.EventHandler(this.buGenberegn_Click);
            //
            // tb_invFinansDG
            //
            appearance244.BackColor = System.Drawing.Color.White;
            appearance244.ForeColor = System.Drawing.Color.Magenta;
            appearance244.ForeColorDisabled = System.Drawing.Color.Magenta;
            this.tb_invFinansDG.Appearance = appearance244;
            this.tb_invFinansDG.BackColor = System.Drawing.Color.White;
            this.tb_invFinansDG.Enabled = false;
            this.tb_invFinansDG.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invFinansDG.Location = new System.Drawing.Point(1079, 239);
            this.tb_invFinansDG.MaskInput = "{double:-3.2}";
            this.tb_invFinansDG.Name = "tb_invFinansDG";
            this.tb_invFinansDG.Nullable = true;
            this.tb_invFinansDG.NullText = "0";
            this.tb_invFinansDG.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invFinansDG.PromptChar = ' ';
            this.tb_invFinansDG.Size = new System.Drawing.Size(90, 31);
            this.tb_invFinansDG.TabIndex = 1090;
            this.tb_invFinansDG.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // tb_invVareDG
            //
            appearance245.BackColor = System.Drawing.Color.White;
            appearance245.ForeColor = System.Drawing.Color.Magenta;
            appearance245.ForeColorDisabled = System.Drawing.Color.Magenta;
            this.tb_invVareDG.Appearance = appearance245;
            this.tb_invVareDG.BackColor = System.Drawing.Color.White;
            this.tb_invVareDG.Enabled = false;
            this.tb_invVareDG.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invVareDG.Location = new System.Drawing.Point(1079, 165);
            this.tb_invVareDG.MaskInput = "{double:-3.2}";
            this.tb_invVareDG.Name = "tb_invVareDG";
            this.tb_invVareDG.Nullable = true;
            this.tb_invVareDG.NullText = "0";
            this.tb_invVareDG.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invVareDG.PromptChar = ' ';
            this.tb_invVareDG.Size = new System.Drawing.Size(90, 31);
            this.tb_invVareDG.TabIndex = 1089;
            this.tb_invVareDG.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // tb_invYdelseDG
            //
            appearance246.BackColor = System.Drawing.Color.White;
            appearance246.ForeColor = System.Drawing.Color.Magenta;
            appearance246.ForeColorDisabled = System.Drawing.Color.Magenta;
            this.tb_invYdelseDG.Appearance = appearance246;
            this.tb_invYdelseDG.BackColor = System.Drawing.Color.White;
            this.tb_invYdelseDG.Enabled = false;
            this.tb_invYdelseDG.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invYdelseDG.Location = new System.Drawing.Point(1079, 202);
            this.tb_invYdelseDG.MaskInput = "{double:-3.2}";
            this.tb_invYdelseDG.Name = "tb_invYdelseDG";
            this.tb_invYdelseDG.Nullable = true;
            this.tb_invYdelseDG.NullText = "0";
            this.tb_invYdelseDG.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invYdelseDG.PromptChar = ' ';
            this.tb_invYdelseDG.Size = new System.Drawing.Size(90, 31);
            this.tb_invYdelseDG.TabIndex = 1088;
            this.tb_invYdelseDG.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // ultraNumericEditor18
            //
            appearance247.BackColor = System.Drawing.Color.White;
            appearance247.ForeColor = System.Drawing.Color.Magenta;
            appearance247.ForeColorDisabled = System.Drawing.Color.Magenta;
            this.ultraNumericEditor18.Appearance = appearance247;
            this.ultraNumericEditor18.BackColor = System.Drawing.Color.White;
            this.ultraNumericEditor18.Enabled = false;
            this.ultraNumericEditor18.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraNumericEditor18.Location = new System.Drawing.Point(1079, 302);
            this.ultraNumericEditor18.MaskInput = "{double:-3.2}";
            this.ultraNumericEditor18.Name = "ultraNumericEditor18";
            this.ultraNumericEditor18.Nullable = true;
            this.ultraNumericEditor18.NullText = "0";
            this.ultraNumericEditor18.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditor18.PromptChar = ' ';
            this.ultraNumericEditor18.Size = new System.Drawing.Size(90, 31);
            this.ultraNumericEditor18.TabIndex = 1087;
            this.ultraNumericEditor18.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.ultraNumericEditor18.Visible = false;
            //
            // label89
            //
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label89.ForeColor = System.Drawing.Color.Magenta;
            this.label89.Location = new System.Drawing.Point(1076, 93);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(49, 17);
            this.label89.TabIndex = 1086;
            this.label89.Text = "DG. %";
            //
            // tbNettoDG
            //
            appearance248.BackColor = System.Drawing.Color.White;
            appearance248.ForeColor = System.Drawing.Color.Magenta;
            appearance248.ForeColorDisabled = System.Drawing.Color.Magenta;
            this.tbNettoDG.Appearance = appearance248;
            this.tbNettoDG.BackColor = System.Drawing.Color.White;
            this.tbNettoDG.Enabled = false;
            this.tbNettoDG.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNettoDG.Location = new System.Drawing.Point(1079, 112);
            this.tbNettoDG.MaskInput = "{double:-3.2}";
            this.tbNettoDG.Name = "tbNettoDG";
            this.tbNettoDG.Nullable = true;
            this.tbNettoDG.NullText = "0";
            this.tbNettoDG.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbNettoDG.PromptChar = ' ';
            this.tbNettoDG.Size = new System.Drawing.Size(90, 31);
            this.tbNettoDG.TabIndex = 1085;
            this.tbNettoDG.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // ultraNumericEditor8
            //
            appearance249.BackColor = System.Drawing.Color.White;
            appearance249.ForeColor = System.Drawing.Color.Magenta;
            appearance249.ForeColorDisabled = System.Drawing.Color.Magenta;
            this.ultraNumericEditor8.Appearance = appearance249;
            this.ultraNumericEditor8.BackColor = System.Drawing.Color.White;
            this.ultraNumericEditor8.Enabled = false;
            this.ultraNumericEditor8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraNumericEditor8.Location = new System.Drawing.Point(918, 302);
            this.ultraNumericEditor8.MaskInput = "{double:-9.2}";
            this.ultraNumericEditor8.Name = "ultraNumericEditor8";
            this.ultraNumericEditor8.Nullable = true;
            this.ultraNumericEditor8.NullText = "0";
            this.ultraNumericEditor8.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditor8.PromptChar = ' ';
            this.ultraNumericEditor8.Size = new System.Drawing.Size(155, 31);
            this.ultraNumericEditor8.TabIndex = 1084;
            this.ultraNumericEditor8.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.ultraNumericEditor8.Visible = false;
            //
            // tb_invFinansDB
            //
            appearance250.BackColor = System.Drawing.Color.White;
            appearance250.ForeColor = System.Drawing.Color.Magenta;
            appearance250.ForeColorDisabled = System.Drawing.Color.Magenta;
            this.tb_invFinansDB.Appearance = appearance250;
            this.tb_invFinansDB.BackColor = System.Drawing.Color.White;
            this.tb_invFinansDB.Enabled = false;
            this.tb_invFinansDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invFinansDB.Location = new System.Drawing.Point(918, 239);
            this.tb_invFinansDB.MaskInput = "{double:-9.2}";
            this.tb_invFinansDB.Name = "tb_invFinansDB";
            this.tb_invFinansDB.Nullable = true;
            this.tb_invFinansDB.NullText = "0";
            this.tb_invFinansDB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invFinansDB.PromptChar = ' ';
            this.tb_invFinansDB.Size = new System.Drawing.Size(155, 31);
            this.tb_invFinansDB.TabIndex = 1083;
            this.tb_invFinansDB.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // tb_invYdelseDB
            //
            appearance251.BackColor = System.Drawing.Color.White;
            appearance251.ForeColor = System.Drawing.Color.Magenta;
            appearance251.ForeColorDisabled = System.Drawing.Color.Magenta;
            this.tb_invYdelseDB.Appearance = appearance251;
            this.tb_invYdelseDB.BackColor = System.Drawing.Color.White;
            this.tb_invYdelseDB.Enabled = false;
            this.tb_invYdelseDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invYdelseDB.Location = new System.Drawing.Point(918, 202);
            this.tb_invYdelseDB.MaskInput = "{double:-9.2}";
            this.tb_invYdelseDB.Name = "tb_invYdelseDB";
            this.tb_invYdelseDB.Nullable = true;
            this.tb_invYdelseDB.NullText = "0";
            this.tb_invYdelseDB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invYdelseDB.PromptChar = ' ';
            this.tb_invYdelseDB.Size = new System.Drawing.Size(155, 31);
            this.tb_invYdelseDB.TabIndex = 1082;
            this.tb_invYdelseDB.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // tb_invVareDB
            //
            appearance252.BackColor = System.Drawing.Color.White;
            appearance252.ForeColor = System.Drawing.Color.Magenta;
            appearance252.ForeColorDisabled = System.Drawing.Color.Magenta;
            this.tb_invVareDB.Appearance = appearance252;
            this.tb_invVareDB.BackColor = System.Drawing.Color.White;
            this.tb_invVareDB.Enabled = false;
            this.tb_invVareDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invVareDB.Location = new System.Drawing.Point(918, 165);
            this.tb_invVareDB.MaskInput = "{double:-9.2}";
            this.tb_invVareDB.Name = "tb_invVareDB";
            this.tb_invVareDB.Nullable = true;
            this.tb_invVareDB.NullText = "0";
            this.tb_invVareDB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invVareDB.PromptChar = ' ';
            this.tb_invVareDB.Size = new System.Drawing.Size(155, 31);
            this.tb_invVareDB.TabIndex = 1081;
            this.tb_invVareDB.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // label88
            //
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label88.ForeColor = System.Drawing.Color.Magenta;
            this.label88.Location = new System.Drawing.Point(915, 92);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(112, 17);
            this.label88.TabIndex = 1080;
            this.label88.Text = "Dækningsbidrag";
            //
            // tbNettoDB
            //
            appearance253.BackColor = System.Drawing.Color.White;
            appearance253.ForeColor = System.Drawing.Color.Magenta;
            appearance253.ForeColorDisabled = System.Drawing.Color.Magenta;
            this.tbNettoDB.Appearance = appearance253;
            this.tbNettoDB.BackColor = System.Drawing.Color.White;
            this.tbNettoDB.Enabled = false;
            this.tbNettoDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNettoDB.Location = new System.Drawing.Point(918, 112);
            this.tbNettoDB.MaskInput = "{double:-9.2}";
            this.tbNettoDB.Name = "tbNettoDB";
            this.tbNettoDB.Nullable = true;
            this.tbNettoDB.NullText = "0";
            this.tbNettoDB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbNettoDB.PromptChar = ' ';
            this.tbNettoDB.Size = new System.Drawing.Size(155, 31);
            this.tbNettoDB.TabIndex = 1079;
            this.tbNettoDB.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // ultraNumericEditor1
            //
            appearance254.BackColor = System.Drawing.Color.White;
            appearance254.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance254.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraNumericEditor1.Appearance = appearance254;
            this.ultraNumericEditor1.BackColor = System.Drawing.Color.White;
            this.ultraNumericEditor1.Enabled = false;
            this.ultraNumericEditor1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraNumericEditor1.Location = new System.Drawing.Point(749, 302);
            this.ultraNumericEditor1.MaskInput = "{double:-9.2}";
            this.ultraNumericEditor1.Name = "ultraNumericEditor1";
            this.ultraNumericEditor1.Nullable = true;
            this.ultraNumericEditor1.NullText = "0";
            this.ultraNumericEditor1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditor1.PromptChar = ' ';
            this.ultraNumericEditor1.Size = new System.Drawing.Size(155, 31);
            this.ultraNumericEditor1.TabIndex = 1078;
            this.ultraNumericEditor1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.ultraNumericEditor1.Visible = false;
            //
            // tb_invFinansCost
            //
            appearance255.BackColor = System.Drawing.Color.White;
            appearance255.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance255.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.tb_invFinansCost.Appearance = appearance255;
            this.tb_invFinansCost.BackColor = System.Drawing.Color.White;
            this.tb_invFinansCost.Enabled = false;
            this.tb_invFinansCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invFinansCost.Location = new System.Drawing.Point(749, 240);
            this.tb_invFinansCost.MaskInput = "{double:-9.2}";
            this.tb_invFinansCost.Name = "tb_invFinansCost";
            this.tb_invFinansCost.Nullable = true;
            this.tb_invFinansCost.NullText = "0";
            this.tb_invFinansCost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invFinansCost.PromptChar = ' ';
            this.tb_invFinansCost.Size = new System.Drawing.Size(155, 31);
            this.tb_invFinansCost.TabIndex = 1077;
            this.tb_invFinansCost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // tb_invYdelseCost
            //
            appearance256.BackColor = System.Drawing.Color.White;
            appearance256.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance256.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.tb_invYdelseCost.Appearance = appearance256;
            this.tb_invYdelseCost.BackColor = System.Drawing.Color.White;
            this.tb_invYdelseCost.Enabled = false;
            this.tb_invYdelseCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invYdelseCost.Location = new System.Drawing.Point(749, 203);
            this.tb_invYdelseCost.MaskInput = "{double:-9.2}";
            this.tb_invYdelseCost.Name = "tb_invYdelseCost";
            this.tb_invYdelseCost.Nullable = true;
            this.tb_invYdelseCost.NullText = "0";
            this.tb_invYdelseCost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invYdelseCost.PromptChar = ' ';
            this.tb_invYdelseCost.Size = new System.Drawing.Size(155, 31);
            this.tb_invYdelseCost.TabIndex = 1076;
            this.tb_invYdelseCost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // tb_invVareCost
            //
            appearance257.BackColor = System.Drawing.Color.White;
            appearance257.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance257.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.tb_invVareCost.Appearance = appearance257;
            this.tb_invVareCost.BackColor = System.Drawing.Color.White;
            this.tb_invVareCost.Enabled = false;
            this.tb_invVareCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invVareCost.Location = new System.Drawing.Point(749, 166);
            this.tb_invVareCost.MaskInput = "{double:-9.2}";
            this.tb_invVareCost.Name = "tb_invVareCost";
            this.tb_invVareCost.Nullable = true;
            this.tb_invVareCost.NullText = "0";
            this.tb_invVareCost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invVareCost.PromptChar = ' ';
            this.tb_invVareCost.Size = new System.Drawing.Size(155, 31);
            this.tb_invVareCost.TabIndex = 1075;
            this.tb_invVareCost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // label81
            //
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label81.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label81.Location = new System.Drawing.Point(746, 93);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(102, 17);
            this.label81.TabIndex = 1074;
            this.label81.Text = "Realiseret kost";
            //
            // tbNettoCost
            //
            appearance258.BackColor = System.Drawing.Color.White;
            appearance258.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance258.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.tbNettoCost.Appearance = appearance258;
            this.tbNettoCost.BackColor = System.Drawing.Color.White;
            this.tbNettoCost.Enabled = false;
            this.tbNettoCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNettoCost.Location = new System.Drawing.Point(749, 113);
            this.tbNettoCost.MaskInput = "{double:-9.2}";
            this.tbNettoCost.Name = "tbNettoCost";
            this.tbNettoCost.Nullable = true;
            this.tbNettoCost.NullText = "0";
            this.tbNettoCost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbNettoCost.PromptChar = ' ';
            this.tbNettoCost.Size = new System.Drawing.Size(155, 31);
            this.tbNettoCost.TabIndex = 1073;
            this.tbNettoCost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // ultraNumericEditor11
            //
            appearance259.BackColor = System.Drawing.Color.White;
            appearance259.ForeColor = System.Drawing.Color.Magenta;
            appearance259.ForeColorDisabled = System.Drawing.Color.Magenta;
            this.ultraNumericEditor11.Appearance = appearance259;
            this.ultraNumericEditor11.BackColor = System.Drawing.Color.White;
            this.ultraNumericEditor11.Enabled = false;
            this.ultraNumericEditor11.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraNumericEditor11.Location = new System.Drawing.Point(494, 302);
            this.ultraNumericEditor11.MaskInput = "{double:-9.2}";
            this.ultraNumericEditor11.Name = "ultraNumericEditor11";
            this.ultraNumericEditor11.Nullable = true;
            this.ultraNumericEditor11.NullText = "0";
            this.ultraNumericEditor11.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditor11.PromptChar = ' ';
            this.ultraNumericEditor11.Size = new System.Drawing.Size(145, 31);
            this.ultraNumericEditor11.TabIndex = 1072;
            this.ultraNumericEditor11.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.ultraNumericEditor11.Visible = false;
            //
            // tb_invFinansAfvigelse
            //
            appearance260.BackColor = System.Drawing.Color.White;
            appearance260.ForeColor = System.Drawing.Color.Magenta;
            appearance260.ForeColorDisabled = System.Drawing.Color.Magenta;
            this.tb_invFinansAfvigelse.Appearance = appearance260;
            this.tb_invFinansAfvigelse.BackColor = System.Drawing.Color.White;
            this.tb_invFinansAfvigelse.Enabled = false;
            this.tb_invFinansAfvigelse.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invFinansAfvigelse.Location = new System.Drawing.Point(494, 240);
            this.tb_invFinansAfvigelse.MaskInput = "{double:-9.2}";
            this.tb_invFinansAfvigelse.Name = "tb_invFinansAfvigelse";
            this.tb_invFinansAfvigelse.Nullable = true;
            this.tb_invFinansAfvigelse.NullText = "0";
            this.tb_invFinansAfvigelse.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invFinansAfvigelse.PromptChar = ' ';
            this.tb_invFinansAfvigelse.Size = new System.Drawing.Size(145, 31);
            this.tb_invFinansAfvigelse.TabIndex = 1071;
            this.tb_invFinansAfvigelse.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // tb_invYdelseAfvigelse
            //
            appearance261.BackColor = System.Drawing.Color.White;
            appearance261.ForeColor = System.Drawing.Color.Magenta;
            appearance261.ForeColorDisabled = System.Drawing.Color.Magenta;
            this.tb_invYdelseAfvigelse.Appearance = appearance261;
            this.tb_invYdelseAfvigelse.BackColor = System.Drawing.Color.White;
            this.tb_invYdelseAfvigelse.Enabled = false;
            this.tb_invYdelseAfvigelse.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invYdelseAfvigelse.Location = new System.Drawing.Point(494, 203);
            this.tb_invYdelseAfvigelse.MaskInput = "{double:-9.2}";
            this.tb_invYdelseAfvigelse.Name = "tb_invYdelseAfvigelse";
            this.tb_invYdelseAfvigelse.Nullable = true;
            this.tb_invYdelseAfvigelse.NullText = "0";
            this.tb_invYdelseAfvigelse.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invYdelseAfvigelse.PromptChar = ' ';
            this.tb_invYdelseAfvigelse.Size = new System.Drawing.Size(145, 31);
            this.tb_invYdelseAfvigelse.TabIndex = 1070;
            this.tb_invYdelseAfvigelse.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // tb_invVareAfvigelse
            //
            appearance262.BackColor = System.Drawing.Color.White;
            appearance262.ForeColor = System.Drawing.Color.Magenta;
            appearance262.ForeColorDisabled = System.Drawing.Color.Magenta;
            this.tb_invVareAfvigelse.Appearance = appearance262;
            this.tb_invVareAfvigelse.BackColor = System.Drawing.Color.White;
            this.tb_invVareAfvigelse.Enabled = false;
            this.tb_invVareAfvigelse.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invVareAfvigelse.Location = new System.Drawing.Point(494, 166);
            this.tb_invVareAfvigelse.MaskInput = "{double:-9.2}";
            this.tb_invVareAfvigelse.Name = "tb_invVareAfvigelse";
            this.tb_invVareAfvigelse.Nullable = true;
            this.tb_invVareAfvigelse.NullText = "0";
            this.tb_invVareAfvigelse.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invVareAfvigelse.PromptChar = ' ';
            this.tb_invVareAfvigelse.Size = new System.Drawing.Size(145, 31);
            this.tb_invVareAfvigelse.TabIndex = 1069;
            this.tb_invVareAfvigelse.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // ultraNumericEditor10
            //
            appearance263.BackColor = System.Drawing.Color.White;
            appearance263.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance263.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraNumericEditor10.Appearance = appearance263;
            this.ultraNumericEditor10.BackColor = System.Drawing.Color.White;
            this.ultraNumericEditor10.Enabled = false;
            this.ultraNumericEditor10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraNumericEditor10.Location = new System.Drawing.Point(335, 302);
            this.ultraNumericEditor10.MaskInput = "{double:-9.2}";
            this.ultraNumericEditor10.Name = "ultraNumericEditor10";
            this.ultraNumericEditor10.Nullable = true;
            this.ultraNumericEditor10.NullText = "0";
            this.ultraNumericEditor10.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditor10.PromptChar = ' ';
            this.ultraNumericEditor10.Size = new System.Drawing.Size(145, 31);
            this.ultraNumericEditor10.TabIndex = 1068;
            this.ultraNumericEditor10.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.ultraNumericEditor10.Visible = false;
            //
            // tb_invFinansSales
            //
            appearance264.BackColor = System.Drawing.Color.White;
            appearance264.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance264.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.tb_invFinansSales.Appearance = appearance264;
            this.tb_invFinansSales.BackColor = System.Drawing.Color.White;
            this.tb_invFinansSales.Enabled = false;
            this.tb_invFinansSales.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invFinansSales.Location = new System.Drawing.Point(335, 240);
            this.tb_invFinansSales.MaskInput = "{double:-9.2}";
            this.tb_invFinansSales.Name = "tb_invFinansSales";
            this.tb_invFinansSales.Nullable = true;
            this.tb_invFinansSales.NullText = "0";
            this.tb_invFinansSales.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invFinansSales.PromptChar = ' ';
            this.tb_invFinansSales.Size = new System.Drawing.Size(145, 31);
            this.tb_invFinansSales.TabIndex = 1067;
            this.tb_invFinansSales.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // tb_invYdelseSales
            //
            appearance265.BackColor = System.Drawing.Color.White;
            appearance265.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance265.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.tb_invYdelseSales.Appearance = appearance265;
            this.tb_invYdelseSales.BackColor = System.Drawing.Color.White;
            this.tb_invYdelseSales.Enabled = false;
            this.tb_invYdelseSales.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invYdelseSales.Location = new System.Drawing.Point(335, 203);
            this.tb_invYdelseSales.MaskInput = "{double:-9.2}";
            this.tb_invYdelseSales.Name = "tb_invYdelseSales";
            this.tb_invYdelseSales.Nullable = true;
            this.tb_invYdelseSales.NullText = "0";
            this.tb_invYdelseSales.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invYdelseSales.PromptChar = ' ';
            this.tb_invYdelseSales.Size = new System.Drawing.Size(145, 31);
            this.tb_invYdelseSales.TabIndex = 1066;
            this.tb_invYdelseSales.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // tb_invVareSales
            //
            appearance266.BackColor = System.Drawing.Color.White;
            appearance266.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance266.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.tb_invVareSales.Appearance = appearance266;
            this.tb_invVareSales.BackColor = System.Drawing.Color.White;
            this.tb_invVareSales.Enabled = false;
            this.tb_invVareSales.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invVareSales.Location = new System.Drawing.Point(335, 166);
            this.tb_invVareSales.MaskInput = "{double:-9.2}";
            this.tb_invVareSales.Name = "tb_invVareSales";
            this.tb_invVareSales.Nullable = true;
            this.tb_invVareSales.NullText = "0";
            this.tb_invVareSales.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invVareSales.PromptChar = ' ';
            this.tb_invVareSales.Size = new System.Drawing.Size(145, 31);
            this.tb_invVareSales.TabIndex = 1065;
            this.tb_invVareSales.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // tb_invFinansAfvProcent
            //
            appearance267.BackColor = System.Drawing.Color.White;
            appearance267.ForeColor = System.Drawing.Color.Magenta;
            appearance267.ForeColorDisabled = System.Drawing.Color.Magenta;
            this.tb_invFinansAfvProcent.Appearance = appearance267;
            this.tb_invFinansAfvProcent.BackColor = System.Drawing.Color.White;
            this.tb_invFinansAfvProcent.Enabled = false;
            this.tb_invFinansAfvProcent.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invFinansAfvProcent.Location = new System.Drawing.Point(645, 240);
            this.tb_invFinansAfvProcent.MaskInput = "{double:-3.2}";
            this.tb_invFinansAfvProcent.Name = "tb_invFinansAfvProcent";
            this.tb_invFinansAfvProcent.Nullable = true;
            this.tb_invFinansAfvProcent.NullText = "0";
            this.tb_invFinansAfvProcent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invFinansAfvProcent.PromptChar = ' ';
            this.tb_invFinansAfvProcent.Size = new System.Drawing.Size(90, 31);
            this.tb_invFinansAfvProcent.TabIndex = 1064;
            this.tb_invFinansAfvProcent.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // label80
            //
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.Location = new System.Drawing.Point(7, 250);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(143, 17);
            this.label80.TabIndex = 1063;
            this.label80.Text = "Kontraktsum (Finans)";
        }

        #endregion

    }
}
