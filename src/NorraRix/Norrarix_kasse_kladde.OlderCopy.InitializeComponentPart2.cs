/*
 * Lays out the docked top group box and the account-number, start, movement and after labels, with
 * hidden buttons and read-only debit, credit and balance boxes.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using GlobalCacheAll;
using ToolLib;
using Landaro.Parameters;

using Landaro.ImportDef;
using Landaro.Reports;
using Landaro.GemDocuments;
using Z.BulkOperations;
using Landaro.DAL;

namespace NorraRix
{
    public partial class Norrarix_kasse_kladde : System.Windows.Forms.Form
    {

        /// <summary>
        /// Each Appearance object below is assigned to exactly one control, so editing one changes
        /// only that control's look.
        /// </summary>
        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            //
            // gb_top
            //
            this.gb_top.Controls.Add(this.lbl_charged);
            this.gb_top.Controls.Add(this.l_Efter4);
            this.gb_top.Controls.Add(this.l_Efter3);
            this.gb_top.Controls.Add(this.l_Efter2);
            this.gb_top.Controls.Add(this.label29);
            this.gb_top.Controls.Add(this.l_Efter1);
            this.gb_top.Controls.Add(this.l_Start9);
            this.gb_top.Controls.Add(this.l_Start8);
            this.gb_top.Controls.Add(this.l_Start7);
            this.gb_top.Controls.Add(this.l_Start6);
            this.gb_top.Controls.Add(this.l_Start5);
            this.gb_top.Controls.Add(this.l_Start4);
            this.gb_top.Controls.Add(this.l_Start3);
            this.gb_top.Controls.Add(this.l_Start2);
            this.gb_top.Controls.Add(this.l_StartSaldi);
            this.gb_top.Controls.Add(this.l_Start1);
            this.gb_top.Controls.Add(this.tbSaldoO9);
            this.gb_top.Controls.Add(this.tbSaldoO8);
            this.gb_top.Controls.Add(this.tbSaldoO7);
            this.gb_top.Controls.Add(this.tbSaldoO6);
            this.gb_top.Controls.Add(this.tbSaldoO5);
            this.gb_top.Controls.Add(this.l_Saldo);
            this.gb_top.Controls.Add(this.l_Konti);
            this.gb_top.Controls.Add(this.tbSaldoO4);
            this.gb_top.Controls.Add(this.tbSaldoO3);
            this.gb_top.Controls.Add(this.tbSaldoO2);
            this.gb_top.Controls.Add(this.tbSaldoO1);
            this.gb_top.Controls.Add(this.l_Efter9);
            this.gb_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_top.Location = new System.Drawing.Point(0, 0);
            this.gb_top.Name = "gb_top";
            this.gb_top.Size = new System.Drawing.Size(1171, 185);
            this.gb_top.TabIndex = 32;
            this.gb_top.Text = "Beholdninger";
            this.gb_top.UseAppStyling = false;
            //
            // ultraButton3
            //
            this.ultraButton3.Location = new System.Drawing.Point(754, 146);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(48, 23);
            this.ultraButton3.TabIndex = 103;
            this.ultraButton3.Text = "Poster";
            this.ultraButton3.Visible = false;
            //
            // ultraButton2
            //
            this.ultraButton2.Location = new System.Drawing.Point(700, 146);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(48, 23);
            this.ultraButton2.TabIndex = 102;
            this.ultraButton2.Text = "Reset";
            this.ultraButton2.Visible = false;
            //
            // ultraButton1
            //
            this.ultraButton1.Location = new System.Drawing.Point(646, 146);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(48, 23);
            this.ultraButton1.TabIndex = 101;
            this.ultraButton1.Text = "Save";
            this.ultraButton1.Visible = false;
            //
            // lbl_error
            //
            appearance49.BackColor = System.Drawing.Color.White;
            appearance49.BackColor2 = System.Drawing.Color.White;
            appearance49.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            appearance49.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance49.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance49.FontData.BoldAsString = "False";
            appearance49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance49.TextVAlignAsString = "Top";
            this.lbl_error.Appearance = appearance49;
            this.lbl_error.BackColor = System.Drawing.Color.White;
            this.lbl_error.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.lbl_error.Location = new System.Drawing.Point(12, 133);
            this.lbl_error.Multiline = true;
            this.lbl_error.Name = "lbl_error";
            this.lbl_error.ReadOnly = true;
            this.lbl_error.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.lbl_error.Size = new System.Drawing.Size(327, 36);
            this.lbl_error.TabIndex = 97;
            this.lbl_error.UseAppStyling = false;
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.Firebrick;
            this.label27.Location = new System.Drawing.Point(643, 8);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(219, 13);
            this.label27.TabIndex = 96;
            this.label27.Text = "Modkonto arbejder med en fast moms type !!!";
            this.label27.Visible = false;
            //
            // l_Bev9
            //
            appearance50.ForeColor = System.Drawing.Color.Black;
            appearance50.ForeColorDisabled = System.Drawing.Color.Black;
            appearance50.TextHAlignAsString = "Right";
            this.l_Bev9.Appearance = appearance50;
            this.l_Bev9.Enabled = false;
            this.l_Bev9.Location = new System.Drawing.Point(783, 86);
            this.l_Bev9.Name = "l_Bev9";
            this.l_Bev9.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev9.Size = new System.Drawing.Size(83, 12);
            this.l_Bev9.TabIndex = 92;
            this.l_Bev9.Text = "Bevægelse";
            this.l_Bev9.UseAppStyling = false;
            this.l_Bev9.Visible = false;
            //
            // l_Bev8
            //
            appearance51.ForeColor = System.Drawing.Color.Black;
            appearance51.ForeColorDisabled = System.Drawing.Color.Black;
            appearance51.TextHAlignAsString = "Right";
            this.l_Bev8.Appearance = appearance51;
            this.l_Bev8.Enabled = false;
            this.l_Bev8.Location = new System.Drawing.Point(693, 86);
            this.l_Bev8.Name = "l_Bev8";
            this.l_Bev8.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev8.Size = new System.Drawing.Size(83, 12);
            this.l_Bev8.TabIndex = 91;
            this.l_Bev8.Text = "Bevægelse";
            this.l_Bev8.UseAppStyling = false;
            this.l_Bev8.Visible = false;
            //
            // l_Bev7
            //
            appearance52.ForeColor = System.Drawing.Color.Black;
            appearance52.ForeColorDisabled = System.Drawing.Color.Black;
            appearance52.TextHAlignAsString = "Right";
            this.l_Bev7.Appearance = appearance52;
            this.l_Bev7.Enabled = false;
            this.l_Bev7.Location = new System.Drawing.Point(601, 86);
            this.l_Bev7.Name = "l_Bev7";
            this.l_Bev7.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev7.Size = new System.Drawing.Size(83, 12);
            this.l_Bev7.TabIndex = 90;
            this.l_Bev7.Text = "Bevægelse";
            this.l_Bev7.UseAppStyling = false;
            this.l_Bev7.Visible = false;
            //
            // l_Bev6
            //
            appearance53.ForeColor = System.Drawing.Color.Black;
            appearance53.ForeColorDisabled = System.Drawing.Color.Black;
            appearance53.TextHAlignAsString = "Right";
            this.l_Bev6.Appearance = appearance53;
            this.l_Bev6.Enabled = false;
            this.l_Bev6.Location = new System.Drawing.Point(511, 86);
            this.l_Bev6.Name = "l_Bev6";
            this.l_Bev6.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev6.Size = new System.Drawing.Size(83, 12);
            this.l_Bev6.TabIndex = 89;
            this.l_Bev6.Text = "Bevægelse";
            this.l_Bev6.UseAppStyling = false;
            this.l_Bev6.Visible = false;
            //
            // l_Bev5
            //
            appearance54.ForeColor = System.Drawing.Color.Black;
            appearance54.ForeColorDisabled = System.Drawing.Color.Black;
            appearance54.TextHAlignAsString = "Right";
            this.l_Bev5.Appearance = appearance54;
            this.l_Bev5.Enabled = false;
            this.l_Bev5.Location = new System.Drawing.Point(420, 86);
            this.l_Bev5.Name = "l_Bev5";
            this.l_Bev5.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev5.Size = new System.Drawing.Size(83, 12);
            this.l_Bev5.TabIndex = 88;
            this.l_Bev5.Text = "Bevægelse";
            this.l_Bev5.UseAppStyling = false;
            this.l_Bev5.Visible = false;
            //
            // l_Bev4
            //
            appearance55.ForeColor = System.Drawing.Color.Black;
            appearance55.ForeColorDisabled = System.Drawing.Color.Black;
            appearance55.TextHAlignAsString = "Right";
            this.l_Bev4.Appearance = appearance55;
            this.l_Bev4.Enabled = false;
            this.l_Bev4.Location = new System.Drawing.Point(329, 86);
            this.l_Bev4.Name = "l_Bev4";
            this.l_Bev4.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev4.Size = new System.Drawing.Size(83, 12);
            this.l_Bev4.TabIndex = 87;
            this.l_Bev4.Text = "Bevægelse";
            this.l_Bev4.UseAppStyling = false;
            this.l_Bev4.Visible = false;
            //
            // l_Bev3
            //
            appearance56.ForeColor = System.Drawing.Color.Black;
            appearance56.ForeColorDisabled = System.Drawing.Color.Black;
            appearance56.TextHAlignAsString = "Right";
            this.l_Bev3.Appearance = appearance56;
            this.l_Bev3.Enabled = false;
            this.l_Bev3.Location = new System.Drawing.Point(238, 86);
            this.l_Bev3.Name = "l_Bev3";
            this.l_Bev3.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev3.Size = new System.Drawing.Size(83, 12);
            this.l_Bev3.TabIndex = 86;
            this.l_Bev3.Text = "Bevægelse";
            this.l_Bev3.UseAppStyling = false;
            this.l_Bev3.Visible = false;
            //
            // l_Bev2
            //
            appearance57.ForeColor = System.Drawing.Color.Black;
            appearance57.ForeColorDisabled = System.Drawing.Color.Black;
            appearance57.TextHAlignAsString = "Right";
            this.l_Bev2.Appearance = appearance57;
            this.l_Bev2.Enabled = false;
            this.l_Bev2.Location = new System.Drawing.Point(146, 86);
            this.l_Bev2.Name = "l_Bev2";
            this.l_Bev2.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev2.Size = new System.Drawing.Size(83, 12);
            this.l_Bev2.TabIndex = 85;
            this.l_Bev2.Text = "Bevægelse";
            this.l_Bev2.UseAppStyling = false;
            this.l_Bev2.Visible = false;
            //
            // l_Bev1
            //
            appearance58.ForeColor = System.Drawing.Color.Black;
            appearance58.ForeColorDisabled = System.Drawing.Color.Black;
            appearance58.TextHAlignAsString = "Right";
            this.l_Bev1.Appearance = appearance58;
            this.l_Bev1.Enabled = false;
            this.l_Bev1.Location = new System.Drawing.Point(55, 87);
            this.l_Bev1.Name = "l_Bev1";
            this.l_Bev1.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev1.Size = new System.Drawing.Size(85, 12);
            this.l_Bev1.TabIndex = 84;
            this.l_Bev1.Text = "Bevægelse";
            this.l_Bev1.UseAppStyling = false;
            this.l_Bev1.Visible = false;
            //
            // lKtoNr9
            //
            appearance59.TextHAlignAsString = "Center";
            this.lKtoNr9.Appearance = appearance59;
            this.lKtoNr9.Enabled = false;
            this.lKtoNr9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr9.Location = new System.Drawing.Point(781, 24);
            this.lKtoNr9.Name = "lKtoNr9";
            this.lKtoNr9.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr9.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr9.TabIndex = 83;
            this.lKtoNr9.Text = "KtoNr";
            this.lKtoNr9.UseAppStyling = false;
            this.lKtoNr9.Visible = false;
            //
            // lKtoNr8
            //
            appearance60.TextHAlignAsString = "Center";
            this.lKtoNr8.Appearance = appearance60;
            this.lKtoNr8.Enabled = false;
            this.lKtoNr8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr8.Location = new System.Drawing.Point(691, 24);
            this.lKtoNr8.Name = "lKtoNr8";
            this.lKtoNr8.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr8.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr8.TabIndex = 82;
            this.lKtoNr8.Text = "KtoNr";
            this.lKtoNr8.UseAppStyling = false;
            this.lKtoNr8.Visible = false;
            //
            // lKtoNr7
            //
            appearance61.TextHAlignAsString = "Center";
            this.lKtoNr7.Appearance = appearance61;
            this.lKtoNr7.Enabled = false;
            this.lKtoNr7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr7.Location = new System.Drawing.Point(599, 24);
            this.lKtoNr7.Name = "lKtoNr7";
            this.lKtoNr7.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr7.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr7.TabIndex = 81;
            this.lKtoNr7.Text = "KtoNr";
            this.lKtoNr7.UseAppStyling = false;
            this.lKtoNr7.Visible = false;
            //
            // lKtoNr6
            //
            appearance62.TextHAlignAsString = "Center";
            this.lKtoNr6.Appearance = appearance62;
            this.lKtoNr6.Enabled = false;
            this.lKtoNr6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr6.Location = new System.Drawing.Point(509, 24);
            this.lKtoNr6.Name = "lKtoNr6";
            this.lKtoNr6.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr6.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr6.TabIndex = 80;
            this.lKtoNr6.Text = "KtoNr";
            this.lKtoNr6.UseAppStyling = false;
            this.lKtoNr6.Visible = false;
            //
            // lKtoNr5
            //
            appearance63.TextHAlignAsString = "Center";
            this.lKtoNr5.Appearance = appearance63;
            this.lKtoNr5.Enabled = false;
            this.lKtoNr5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr5.Location = new System.Drawing.Point(418, 24);
            this.lKtoNr5.Name = "lKtoNr5";
            this.lKtoNr5.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr5.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr5.TabIndex = 79;
            this.lKtoNr5.Text = "KtoNr";
            this.lKtoNr5.UseAppStyling = false;
            this.lKtoNr5.Visible = false;
            //
            // lKtoNr4
            //
            appearance64.TextHAlignAsString = "Center";
            this.lKtoNr4.Appearance = appearance64;
            this.lKtoNr4.Enabled = false;
            this.lKtoNr4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr4.Location = new System.Drawing.Point(327, 24);
            this.lKtoNr4.Name = "lKtoNr4";
            this.lKtoNr4.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr4.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr4.TabIndex = 78;
            this.lKtoNr4.Text = "KtoNr";
            this.lKtoNr4.UseAppStyling = false;
            this.lKtoNr4.Visible = false;
            //
            // lKtoNr3
            //
            appearance65.TextHAlignAsString = "Center";
            this.lKtoNr3.Appearance = appearance65;
            this.lKtoNr3.Enabled = false;
            this.lKtoNr3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr3.Location = new System.Drawing.Point(236, 24);
            this.lKtoNr3.Name = "lKtoNr3";
            this.lKtoNr3.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr3.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr3.TabIndex = 77;
            this.lKtoNr3.Text = "KtoNr";
            this.lKtoNr3.UseAppStyling = false;
            this.lKtoNr3.Visible = false;
            //
            // lKtoNr2
            //
            appearance66.TextHAlignAsString = "Center";
            this.lKtoNr2.Appearance = appearance66;
            this.lKtoNr2.Enabled = false;
            this.lKtoNr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr2.Location = new System.Drawing.Point(144, 24);
            this.lKtoNr2.Name = "lKtoNr2";
            this.lKtoNr2.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr2.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr2.TabIndex = 76;
            this.lKtoNr2.Text = "KtoNr";
            this.lKtoNr2.UseAppStyling = false;
            this.lKtoNr2.Visible = false;
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 24);
            this.label28.Name = "label28";
            this.label28.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label28.Size = new System.Drawing.Size(46, 13);
            this.label28.TabIndex = 75;
            this.label28.Text = "KontoNr";
            //
            // lKtoNr1
            //
            appearance67.TextHAlignAsString = "Center";
            this.lKtoNr1.Appearance = appearance67;
            this.lKtoNr1.Enabled = false;
            this.lKtoNr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr1.Location = new System.Drawing.Point(53, 25);
            this.lKtoNr1.Name = "lKtoNr1";
            this.lKtoNr1.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr1.Size = new System.Drawing.Size(85, 12);
            this.lKtoNr1.TabIndex = 74;
            this.lKtoNr1.Text = "KtoNr";
            this.lKtoNr1.UseAppStyling = false;
            this.lKtoNr1.Visible = false;
            //
            // tbBalanceSaldo
            //
            appearance68.BackColor = System.Drawing.Color.Silver;
            appearance68.BackColorDisabled = System.Drawing.Color.Silver;
            appearance68.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance68.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance68.TextHAlignAsString = "Right";
            this.tbBalanceSaldo.Appearance = appearance68;
            this.tbBalanceSaldo.BackColor = System.Drawing.Color.Silver;
            this.tbBalanceSaldo.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbBalanceSaldo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbBalanceSaldo.Enabled = false;
            this.tbBalanceSaldo.Location = new System.Drawing.Point(546, 150);
            this.tbBalanceSaldo.Name = "tbBalanceSaldo";
            this.tbBalanceSaldo.NullText = "0,00";
            this.tbBalanceSaldo.ReadOnly = true;
            this.tbBalanceSaldo.Size = new System.Drawing.Size(85, 19);
            this.tbBalanceSaldo.TabIndex = 25;
            this.tbBalanceSaldo.TabStop = false;
            this.tbBalanceSaldo.Text = "0,00";
            this.tbBalanceSaldo.UseAppStyling = false;
            this.tbBalanceSaldo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            //
            // lbl_balance
            //
            this.lbl_balance.AutoSize = true;
            this.lbl_balance.Location = new System.Drawing.Point(543, 133);
            this.lbl_balance.Name = "lbl_balance";
            this.lbl_balance.Size = new System.Drawing.Size(49, 13);
            this.lbl_balance.TabIndex = 27;
            this.lbl_balance.Text = "Balance:";
            //
            // l_Efter8
            //
            appearance69.TextHAlignAsString = "Right";
            this.l_Efter8.Appearance = appearance69;
            this.l_Efter8.Enabled = false;
            this.l_Efter8.Location = new System.Drawing.Point(693, 108);
            this.l_Efter8.Name = "l_Efter8";
            this.l_Efter8.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter8.Size = new System.Drawing.Size(83, 12);
            this.l_Efter8.TabIndex = 72;
            this.l_Efter8.Text = "Efter";
            this.l_Efter8.UseAppStyling = false;
            this.l_Efter8.Visible = false;
            //
            // tbKreditSaldo
            //
            appearance70.BackColor = System.Drawing.Color.Silver;
            appearance70.BackColorDisabled = System.Drawing.Color.Silver;
            appearance70.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance70.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance70.TextHAlignAsString = "Right";
            this.tbKreditSaldo.Appearance = appearance70;
            this.tbKreditSaldo.BackColor = System.Drawing.Color.Silver;
            this.tbKreditSaldo.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbKreditSaldo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbKreditSaldo.Enabled = false;
            this.tbKreditSaldo.Location = new System.Drawing.Point(445, 150);
            this.tbKreditSaldo.Name = "tbKreditSaldo";
            this.tbKreditSaldo.NullText = "0,00";
            this.tbKreditSaldo.ReadOnly = true;
            this.tbKreditSaldo.Size = new System.Drawing.Size(85, 19);
            this.tbKreditSaldo.TabIndex = 24;
            this.tbKreditSaldo.TabStop = false;
            this.tbKreditSaldo.Text = "0,00";
            this.tbKreditSaldo.UseAppStyling = false;
            this.tbKreditSaldo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            //
            // l_Efter7
            //
            appearance71.TextHAlignAsString = "Right";
            this.l_Efter7.Appearance = appearance71;
            this.l_Efter7.Enabled = false;
            this.l_Efter7.Location = new System.Drawing.Point(601, 108);
            this.l_Efter7.Name = "l_Efter7";
            this.l_Efter7.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter7.Size = new System.Drawing.Size(83, 12);
            this.l_Efter7.TabIndex = 71;
            this.l_Efter7.Text = "Efter";
            this.l_Efter7.UseAppStyling = false;
            this.l_Efter7.Visible = false;
            //
            // lbl_credited
            //
            this.lbl_credited.AutoSize = true;
            this.lbl_credited.Location = new System.Drawing.Point(442, 133);
            this.lbl_credited.Name = "lbl_credited";
            this.lbl_credited.Size = new System.Drawing.Size(55, 13);
            this.lbl_credited.TabIndex = 28;
            this.lbl_credited.Text = "Krediteret:";
            //
            // l_Efter6
            //
            appearance72.TextHAlignAsString = "Right";
            this.l_Efter6.Appearance = appearance72;
            this.l_Efter6.Enabled = false;
            this.l_Efter6.Location = new System.Drawing.Point(511, 108);
            this.l_Efter6.Name = "l_Efter6";
            this.l_Efter6.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter6.Size = new System.Drawing.Size(83, 12);
            this.l_Efter6.TabIndex = 70;
            this.l_Efter6.Text = "Efter";
            this.l_Efter6.UseAppStyling = false;
            this.l_Efter6.Visible = false;
            //
            // tbDebitSaldo
            //
            appearance73.BackColor = System.Drawing.Color.Silver;
            appearance73.BackColorDisabled = System.Drawing.Color.Silver;
            appearance73.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance73.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance73.TextHAlignAsString = "Right";
            this.tbDebitSaldo.Appearance = appearance73;
            this.tbDebitSaldo.BackColor = System.Drawing.Color.Silver;
            this.tbDebitSaldo.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbDebitSaldo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbDebitSaldo.Enabled = false;
            this.tbDebitSaldo.Location = new System.Drawing.Point(345, 150);
            this.tbDebitSaldo.Name = "tbDebitSaldo";
            this.tbDebitSaldo.NullText = "0,00";
            this.tbDebitSaldo.ReadOnly = true;
            this.tbDebitSaldo.Size = new System.Drawing.Size(85, 19);
            this.tbDebitSaldo.TabIndex = 23;
            this.tbDebitSaldo.TabStop = false;
            this.tbDebitSaldo.Text = "0,00";
            this.tbDebitSaldo.UseAppStyling = false;
            this.tbDebitSaldo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            //
            // l_Efter5
            //
            appearance74.TextHAlignAsString = "Right";
            this.l_Efter5.Appearance = appearance74;
            this.l_Efter5.Enabled = false;
            this.l_Efter5.Location = new System.Drawing.Point(420, 108);
            this.l_Efter5.Name = "l_Efter5";
            this.l_Efter5.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter5.Size = new System.Drawing.Size(83, 12);
            this.l_Efter5.TabIndex = 69;
            this.l_Efter5.Text = "Efter";
            this.l_Efter5.UseAppStyling = false;
            this.l_Efter5.Visible = false;
            //
            // lbl_charged
            //
            this.lbl_charged.AutoSize = true;
            this.lbl_charged.Location = new System.Drawing.Point(345, 133);
            this.lbl_charged.Name = "lbl_charged";
            this.lbl_charged.Size = new System.Drawing.Size(53, 13);
            this.lbl_charged.TabIndex = 29;
            this.lbl_charged.Text = "Debiteret:";
            //
            // l_Efter4
            //
            appearance75.TextHAlignAsString = "Right";
            this.l_Efter4.Appearance = appearance75;
            this.l_Efter4.Enabled = false;
            this.l_Efter4.Location = new System.Drawing.Point(329, 108);
            this.l_Efter4.Name = "l_Efter4";
            this.l_Efter4.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter4.Size = new System.Drawing.Size(83, 12);
            this.l_Efter4.TabIndex = 68;
            this.l_Efter4.Text = "Efter";
            this.l_Efter4.UseAppStyling = false;
            this.l_Efter4.Visible = false;
            //
            // l_Efter3
            //
            appearance76.TextHAlignAsString = "Right";
            this.l_Efter3.Appearance = appearance76;
            this.l_Efter3.Enabled = false;
            this.l_Efter3.Location = new System.Drawing.Point(238, 108);
            this.l_Efter3.Name = "l_Efter3";
            this.l_Efter3.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter3.Size = new System.Drawing.Size(83, 12);
            this.l_Efter3.TabIndex = 67;
            this.l_Efter3.Text = "Efter";
            this.l_Efter3.UseAppStyling = false;
            this.l_Efter3.Visible = false;
            //
            // l_Efter2
            //
            appearance77.TextHAlignAsString = "Right";
            this.l_Efter2.Appearance = appearance77;
            this.l_Efter2.Enabled = false;
            this.l_Efter2.Location = new System.Drawing.Point(146, 108);
            this.l_Efter2.Name = "l_Efter2";
            this.l_Efter2.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter2.Size = new System.Drawing.Size(83, 12);
            this.l_Efter2.TabIndex = 66;
            this.l_Efter2.Text = "Efter";
            this.l_Efter2.UseAppStyling = false;
            this.l_Efter2.Visible = false;
            //
            // label29
            //
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 108);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(29, 13);
            this.label29.TabIndex = 65;
            this.label29.Text = "Efter";
            //
            // l_Efter1
            //
            appearance78.TextHAlignAsString = "Right";
            this.l_Efter1.Appearance = appearance78;
            this.l_Efter1.Enabled = false;
            this.l_Efter1.Location = new System.Drawing.Point(55, 109);
            this.l_Efter1.Name = "l_Efter1";
            this.l_Efter1.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter1.Size = new System.Drawing.Size(85, 12);
            this.l_Efter1.TabIndex = 64;
            this.l_Efter1.Text = "Efter";
            this.l_Efter1.UseAppStyling = false;
            this.l_Efter1.Visible = false;
            //
            // l_Start9
            //
            appearance79.ForeColor = System.Drawing.Color.Black;
            appearance79.ForeColorDisabled = System.Drawing.Color.Black;
            appearance79.TextHAlignAsString = "Right";
            this.l_Start9.Appearance = appearance79;
            this.l_Start9.Enabled = false;
            this.l_Start9.Location = new System.Drawing.Point(783, 67);
            this.l_Start9.Name = "l_Start9";
            this.l_Start9.Padding = new System.Drawing.Size(2, 0);
            this.l_Start9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start9.Size = new System.Drawing.Size(83, 12);
            this.l_Start9.TabIndex = 63;
            this.l_Start9.Text = "Start";
            this.l_Start9.UseAppStyling = false;
            this.l_Start9.Visible = false;
            //
            // l_Start8
            //
            appearance80.ForeColor = System.Drawing.Color.Black;
            appearance80.ForeColorDisabled = System.Drawing.Color.Black;
            appearance80.TextHAlignAsString = "Right";
            this.l_Start8.Appearance = appearance80;
            this.l_Start8.Enabled = false;
            this.l_Start8.Location = new System.Drawing.Point(693, 67);
            this.l_Start8.Name = "l_Start8";
            this.l_Start8.Padding = new System.Drawing.Size(2, 0);
            this.l_Start8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start8.Size = new System.Drawing.Size(83, 12);
            this.l_Start8.TabIndex = 62;
            this.l_Start8.Text = "Start";
            this.l_Start8.UseAppStyling = false;
            this.l_Start8.Visible = false;
            //
            // l_Start7
            //
            appearance81.ForeColor = System.Drawing.Color.Black;
            appearance81.ForeColorDisabled = System.Drawing.Color.Black;
            appearance81.TextHAlignAsString = "Right";
            this.l_Start7.Appearance = appearance81;
            this.l_Start7.Enabled = false;
            this.l_Start7.Location = new System.Drawing.Point(601, 67);
            this.l_Start7.Name = "l_Start7";
            this.l_Start7.Padding = new System.Drawing.Size(2, 0);
            this.l_Start7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start7.Size = new System.Drawing.Size(83, 12);
            this.l_Start7.TabIndex = 61;
            this.l_Start7.Text = "Start";
            this.l_Start7.UseAppStyling = false;
            this.l_Start7.Visible = false;
            //
            // l_Start6
            //
            appearance82.ForeColor = System.Drawing.Color.Black;
            appearance82.ForeColorDisabled = System.Drawing.Color.Black;
            appearance82.TextHAlignAsString = "Right";
            this.l_Start6.Appearance = appearance82;
            this.l_Start6.Enabled = false;
            this.l_Start6.Location = new System.Drawing.Point(511, 67);
            this.l_Start6.Name = "l_Start6";
            this.l_Start6.Padding = new System.Drawing.Size(2, 0);
            this.l_Start6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start6.Size = new System.Drawing.Size(83, 12);
            this.l_Start6.TabIndex = 60;
            this.l_Start6.Text = "Start";
            this.l_Start6.UseAppStyling = false;
            this.l_Start6.Visible = false;
            //
            // l_Start5
            //
            appearance83.ForeColor = System.Drawing.Color.Black;
            appearance83.ForeColorDisabled = System.Drawing.Color.Black;
            appearance83.TextHAlignAsString = "Right";
            this.l_Start5.Appearance = appearance83;
            this.l_Start5.Enabled = false;
            this.l_Start5.Location = new System.Drawing.Point(420, 67);
            this.l_Start5.Name = "l_Start5";
            this.l_Start5.Padding = new System.Drawing.Size(2, 0);
            this.l_Start5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start5.Size = new System.Drawing.Size(83, 12);
            this.l_Start5.TabIndex = 59;
            this.l_Start5.Text = "Start";
            this.l_Start5.UseAppStyling = false;
            this.l_Start5.Visible = false;
            //
            // l_Start4
            //
            appearance84.ForeColor = System.Drawing.Color.Black;
            appearance84.ForeColorDisabled = System.Drawing.Color.Black;
            appearance84.TextHAlignAsString = "Right";
            this.l_Start4.Appearance = appearance84;
            this.l_Start4.Enabled = false;
            this.l_Start4.Location = new System.Drawing.Point(329, 67);
            this.l_Start4.Name = "l_Start4";
            this.l_Start4.Padding = new System.Drawing.Size(2, 0);
            this.l_Start4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start4.Size = new System.Drawing.Size(83, 12);
            this.l_Start4.TabIndex = 58;
            this.l_Start4.Text = "Start";
            this.l_Start4.UseAppStyling = false;
            this.l_Start4.Visible = false;
            //
            // l_Start3
            //
            appearance85.ForeColor = System.Drawing.Color.Black;
            appearance85.ForeColorDisabled = System.Drawing.Color.Black;
            appearance85.TextHAlignAsString = "Right";
            this.l_Start3.Appearance = appearance85;
            this.l_Start3.Enabled = false;
            this.l_Start3.Location = new System.Drawing.Point(238, 67);
            this.l_Start3.Name = "l_Start3";
            this.l_Start3.Padding = new System.Drawing.Size(2, 0);
            this.l_Start3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start3.Size = new System.Drawing.Size(83, 12);
            this.l_Start3.TabIndex = 57;
            this.l_Start3.Text = "Start";
            this.l_Start3.UseAppStyling = false;
            this.l_Start3.Visible = false;
            //
            // l_Start2
            //
            appearance86.ForeColor = System.Drawing.Color.Black;
            appearance86.ForeColorDisabled = System.Drawing.Color.Black;
            appearance86.TextHAlignAsString = "Right";
            this.l_Start2.Appearance = appearance86;
            this.l_Start2.Enabled = false;
            this.l_Start2.Location = new System.Drawing.Point(146, 67);
            this.l_Start2.Name = "l_Start2";
            this.l_Start2.Padding = new System.Drawing.Size(2, 0);
            this.l_Start2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start2.Size = new System.Drawing.Size(83, 12);
            this.l_Start2.TabIndex = 56;
            this.l_Start2.Text = "Start";
            this.l_Start2.UseAppStyling = false;
            this.l_Start2.Visible = false;
            //
            // l_StartSaldi
            //
            this.l_StartSaldi.AutoSize = true;
            this.l_StartSaldi.Location = new System.Drawing.Point(9, 67);
            this.l_StartSaldi.Name = "l_StartSaldi";
            this.l_StartSaldi.Size = new System.Drawing.Size(22, 13);
            this.l_StartSaldi.TabIndex = 55;
            this.l_StartSaldi.Text = "Før";
            this.l_StartSaldi.Visible = false;
            //
            // l_Start1
            //
            appearance87.ForeColor = System.Drawing.Color.Black;
            appearance87.ForeColorDisabled = System.Drawing.Color.Black;
            appearance87.TextHAlignAsString = "Right";
            this.l_Start1.Appearance = appearance87;
            this.l_Start1.Enabled = false;
            this.l_Start1.Location = new System.Drawing.Point(55, 68);
            this.l_Start1.Name = "l_Start1";
            this.l_Start1.Padding = new System.Drawing.Size(2, 0);
            this.l_Start1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start1.Size = new System.Drawing.Size(85, 12);
            this.l_Start1.TabIndex = 54;
            this.l_Start1.Text = "Start";
            this.l_Start1.UseAppStyling = false;
            this.l_Start1.Visible = false;
        }
    }
}
