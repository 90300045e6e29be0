using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.Misc;

using System;
using System.Drawing;
using System.Windows.Forms;


namespace Landaro.Functions
{
    public partial class view_log : System.Windows.Forms.Form
    {
		private void InitializeComponentPart4()
		{
			Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance194 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance200 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab16 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab17 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab18 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab19 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab20 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab21 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab22 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance204 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance205 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab23 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab24 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab25 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab26 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab27 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(view_log));
            this.gridLogFilesDoneImport_detail_all.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridLogFilesDoneImport_detail_all.DisplayLayout.UseFixedHeaders = true;
            this.gridLogFilesDoneImport_detail_all.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridLogFilesDoneImport_detail_all.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLogFilesDoneImport_detail_all.Location = new System.Drawing.Point(0, 0);
            this.gridLogFilesDoneImport_detail_all.Name = "gridLogFilesDoneImport_detail_all";
            this.gridLogFilesDoneImport_detail_all.Size = new System.Drawing.Size(976, 420);
            this.gridLogFilesDoneImport_detail_all.TabIndex = 566;
            this.gridLogFilesDoneImport_detail_all.Text = "ultraGrid1";
            this.gridLogFilesDoneImport_detail_all.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridLogFilesDoneImport_detail_all_InitializeLayout);
            this.gridLogFilesDoneImport_detail_all.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridLogFilesDoneImport_detail_all_InitializeRow);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraLabel17);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel19);
            this.ultraGroupBox2.Controls.Add(this.tb_a2r_i_count_type6);
            this.ultraGroupBox2.Controls.Add(this.tb_a2r_i_count_type5);
            this.ultraGroupBox2.Controls.Add(this.tb_a2r_i_count_type4);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox2.Controls.Add(this.tb_a2r_i_count_type_other);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox2.Controls.Add(this.tb_a2r_i_count_type_total_files);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox2.Controls.Add(this.tb_a2r_i_count_type_total);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel16);
            this.ultraGroupBox2.Controls.Add(this.tb_a2r_i_count_type24);
            this.ultraGroupBox2.Controls.Add(this.tb_a2r_i_count_type10);
            this.ultraGroupBox2.Controls.Add(this.tb_a2r_i_count_type3);
            this.ultraGroupBox2.Controls.Add(this.tb_a2r_i_count_type2);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            appearance190.FontData.SizeInPoints = 10F;
            appearance190.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox2.HeaderAppearance = appearance190;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 420);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(976, 75);
            this.ultraGroupBox2.TabIndex = 567;
            this.ultraGroupBox2.Text = "Informationer";
            // 
            // ultraLabel17
            // 
            appearance191.TextHAlignAsString = "Right";
            this.ultraLabel17.Appearance = appearance191;
            this.ultraLabel17.Location = new System.Drawing.Point(446, 17);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel17.TabIndex = 21;
            this.ultraLabel17.Text = "Type 6";
            // 
            // ultraLabel18
            // 
            appearance192.TextHAlignAsString = "Right";
            this.ultraLabel18.Appearance = appearance192;
            this.ultraLabel18.Location = new System.Drawing.Point(363, 17);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel18.TabIndex = 20;
            this.ultraLabel18.Text = "Type 5";
            // 
            // ultraLabel19
            // 
            appearance193.TextHAlignAsString = "Right";
            this.ultraLabel19.Appearance = appearance193;
            this.ultraLabel19.Location = new System.Drawing.Point(280, 17);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel19.TabIndex = 19;
            this.ultraLabel19.Text = "Type 4";
            // 
            // tb_a2r_i_count_type6
            // 
            this.tb_a2r_i_count_type6.Location = new System.Drawing.Point(446, 37);
            this.tb_a2r_i_count_type6.Name = "tb_a2r_i_count_type6";
            this.tb_a2r_i_count_type6.ReadOnly = true;
            this.tb_a2r_i_count_type6.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_count_type6.TabIndex = 18;
            // 
            // tb_a2r_i_count_type5
            // 
            this.tb_a2r_i_count_type5.Location = new System.Drawing.Point(363, 37);
            this.tb_a2r_i_count_type5.Name = "tb_a2r_i_count_type5";
            this.tb_a2r_i_count_type5.ReadOnly = true;
            this.tb_a2r_i_count_type5.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_count_type5.TabIndex = 17;
            // 
            // tb_a2r_i_count_type4
            // 
            this.tb_a2r_i_count_type4.Location = new System.Drawing.Point(280, 37);
            this.tb_a2r_i_count_type4.Name = "tb_a2r_i_count_type4";
            this.tb_a2r_i_count_type4.ReadOnly = true;
            this.tb_a2r_i_count_type4.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_count_type4.TabIndex = 16;
            // 
            // ultraLabel9
            // 
            appearance194.TextHAlignAsString = "Right";
            this.ultraLabel9.Appearance = appearance194;
            this.ultraLabel9.Location = new System.Drawing.Point(695, 17);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel9.TabIndex = 15;
            this.ultraLabel9.Text = "Type ukendt";
            // 
            // tb_a2r_i_count_type_other
            // 
            this.tb_a2r_i_count_type_other.Location = new System.Drawing.Point(695, 37);
            this.tb_a2r_i_count_type_other.Name = "tb_a2r_i_count_type_other";
            this.tb_a2r_i_count_type_other.ReadOnly = true;
            this.tb_a2r_i_count_type_other.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_count_type_other.TabIndex = 14;
            // 
            // ultraLabel10
            // 
            appearance195.TextHAlignAsString = "Right";
            this.ultraLabel10.Appearance = appearance195;
            this.ultraLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel10.Location = new System.Drawing.Point(893, 17);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel10.TabIndex = 13;
            this.ultraLabel10.Text = "Antal filer";
            // 
            // tb_a2r_i_count_type_total_files
            // 
            this.tb_a2r_i_count_type_total_files.Location = new System.Drawing.Point(893, 37);
            this.tb_a2r_i_count_type_total_files.Name = "tb_a2r_i_count_type_total_files";
            this.tb_a2r_i_count_type_total_files.ReadOnly = true;
            this.tb_a2r_i_count_type_total_files.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_count_type_total_files.TabIndex = 12;
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(6, 41);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(102, 14);
            this.ultraLabel11.TabIndex = 11;
            this.ultraLabel11.Text = "Summering af linjer";
            // 
            // ultraLabel12
            // 
            appearance196.TextHAlignAsString = "Right";
            this.ultraLabel12.Appearance = appearance196;
            this.ultraLabel12.Location = new System.Drawing.Point(120, 17);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel12.TabIndex = 10;
            this.ultraLabel12.Text = "Type 2";
            // 
            // ultraLabel13
            // 
            appearance197.TextHAlignAsString = "Right";
            this.ultraLabel13.Appearance = appearance197;
            this.ultraLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel13.Location = new System.Drawing.Point(778, 17);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel13.TabIndex = 9;
            this.ultraLabel13.Text = "Total";
            // 
            // tb_a2r_i_count_type_total
            // 
            this.tb_a2r_i_count_type_total.Location = new System.Drawing.Point(778, 37);
            this.tb_a2r_i_count_type_total.Name = "tb_a2r_i_count_type_total";
            this.tb_a2r_i_count_type_total.ReadOnly = true;
            this.tb_a2r_i_count_type_total.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_count_type_total.TabIndex = 8;
            // 
            // ultraLabel14
            // 
            appearance198.TextHAlignAsString = "Right";
            this.ultraLabel14.Appearance = appearance198;
            this.ultraLabel14.Location = new System.Drawing.Point(612, 17);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel14.TabIndex = 7;
            this.ultraLabel14.Text = "Type 24";
            // 
            // ultraLabel15
            // 
            appearance199.TextHAlignAsString = "Right";
            this.ultraLabel15.Appearance = appearance199;
            this.ultraLabel15.Location = new System.Drawing.Point(529, 17);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel15.TabIndex = 6;
            this.ultraLabel15.Text = "Type 10";
            // 
            // ultraLabel16
            // 
            appearance200.TextHAlignAsString = "Right";
            this.ultraLabel16.Appearance = appearance200;
            this.ultraLabel16.Location = new System.Drawing.Point(203, 17);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel16.TabIndex = 5;
            this.ultraLabel16.Text = "Type 3";
            // 
            // tb_a2r_i_count_type24
            // 
            this.tb_a2r_i_count_type24.Location = new System.Drawing.Point(612, 37);
            this.tb_a2r_i_count_type24.Name = "tb_a2r_i_count_type24";
            this.tb_a2r_i_count_type24.ReadOnly = true;
            this.tb_a2r_i_count_type24.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_count_type24.TabIndex = 3;
            // 
            // tb_a2r_i_count_type10
            // 
            this.tb_a2r_i_count_type10.Location = new System.Drawing.Point(529, 37);
            this.tb_a2r_i_count_type10.Name = "tb_a2r_i_count_type10";
            this.tb_a2r_i_count_type10.ReadOnly = true;
            this.tb_a2r_i_count_type10.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_count_type10.TabIndex = 2;
            // 
            // tb_a2r_i_count_type3
            // 
            this.tb_a2r_i_count_type3.Location = new System.Drawing.Point(197, 37);
            this.tb_a2r_i_count_type3.Name = "tb_a2r_i_count_type3";
            this.tb_a2r_i_count_type3.ReadOnly = true;
            this.tb_a2r_i_count_type3.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_count_type3.TabIndex = 1;
            // 
            // tb_a2r_i_count_type2
            // 
            this.tb_a2r_i_count_type2.Location = new System.Drawing.Point(114, 37);
            this.tb_a2r_i_count_type2.Name = "tb_a2r_i_count_type2";
            this.tb_a2r_i_count_type2.ReadOnly = true;
            this.tb_a2r_i_count_type2.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_count_type2.TabIndex = 0;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.tc_log_files);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(980, 500);
            // 
            // tc_log_files
            // 
            this.tc_log_files.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tc_log_files.Controls.Add(this.ultraTabPageControl1);
            this.tc_log_files.Controls.Add(this.ultraTabPageControl2);
            this.tc_log_files.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_log_files.Location = new System.Drawing.Point(0, 0);
            this.tc_log_files.Name = "tc_log_files";
            this.tc_log_files.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tc_log_files.Size = new System.Drawing.Size(980, 500);
            this.tc_log_files.TabIndex = 563;
            ultraTab9.TabPage = this.ultraTabPageControl1;
            ultraTab9.Text = "Liste";
            ultraTab10.TabPage = this.ultraTabPageControl2;
            ultraTab10.Text = "Fil info";
            this.tc_log_files.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab9,
            ultraTab10});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(976, 474);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.tc_log_files_export_error);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(980, 500);
            // 
            // tc_log_files_export_error
            // 
            this.tc_log_files_export_error.Controls.Add(this.ultraTabSharedControlsPage3);
            this.tc_log_files_export_error.Controls.Add(this.ultraTabPageControl6);
            this.tc_log_files_export_error.Controls.Add(this.ultraTabPageControl7);
            this.tc_log_files_export_error.Controls.Add(this.ultraTabPageControl19);
            this.tc_log_files_export_error.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_log_files_export_error.Location = new System.Drawing.Point(0, 0);
            this.tc_log_files_export_error.Name = "tc_log_files_export_error";
            this.tc_log_files_export_error.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.tc_log_files_export_error.Size = new System.Drawing.Size(980, 500);
            this.tc_log_files_export_error.TabIndex = 564;
            ultraTab11.TabPage = this.ultraTabPageControl6;
            ultraTab11.Text = "Liste";
            ultraTab12.TabPage = this.ultraTabPageControl7;
            ultraTab12.Text = "Fil info";
            ultraTab13.TabPage = this.ultraTabPageControl19;
            ultraTab13.Text = "Fil info [ All ]";
            this.tc_log_files_export_error.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab11,
            ultraTab12,
            ultraTab13});
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(976, 474);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.tc_log_files_import_error);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(980, 500);
            // 
            // tc_log_files_import_error
            // 
            this.tc_log_files_import_error.Controls.Add(this.ultraTabSharedControlsPage4);
            this.tc_log_files_import_error.Controls.Add(this.ultraTabPageControl8);
            this.tc_log_files_import_error.Controls.Add(this.ultraTabPageControl9);
            this.tc_log_files_import_error.Controls.Add(this.ultraTabPageControl18);
            this.tc_log_files_import_error.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_log_files_import_error.Location = new System.Drawing.Point(0, 0);
            this.tc_log_files_import_error.Name = "tc_log_files_import_error";
            this.tc_log_files_import_error.SharedControlsPage = this.ultraTabSharedControlsPage4;
            this.tc_log_files_import_error.Size = new System.Drawing.Size(980, 500);
            this.tc_log_files_import_error.TabIndex = 564;
            ultraTab14.TabPage = this.ultraTabPageControl8;
            ultraTab14.Text = "Liste";
            ultraTab15.TabPage = this.ultraTabPageControl9;
            ultraTab15.Text = "Fil info";
            ultraTab16.TabPage = this.ultraTabPageControl18;
            ultraTab16.Text = "Fil info [ All ]";
            this.tc_log_files_import_error.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab14,
            ultraTab15,
            ultraTab16});
            // 
            // ultraTabSharedControlsPage4
            // 
            this.ultraTabSharedControlsPage4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage4.Name = "ultraTabSharedControlsPage4";
            this.ultraTabSharedControlsPage4.Size = new System.Drawing.Size(976, 474);
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.tc_log_files_export_done);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(980, 500);
            // 
            // tc_log_files_export_done
            // 
            this.tc_log_files_export_done.Controls.Add(this.ultraTabSharedControlsPage5);
            this.tc_log_files_export_done.Controls.Add(this.ultraTabPageControl12);
            this.tc_log_files_export_done.Controls.Add(this.ultraTabPageControl13);
            this.tc_log_files_export_done.Controls.Add(this.ultraTabPageControl16);
            this.tc_log_files_export_done.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_log_files_export_done.Location = new System.Drawing.Point(0, 0);
            this.tc_log_files_export_done.Name = "tc_log_files_export_done";
            this.tc_log_files_export_done.SharedControlsPage = this.ultraTabSharedControlsPage5;
            this.tc_log_files_export_done.Size = new System.Drawing.Size(980, 500);
            this.tc_log_files_export_done.TabIndex = 565;
            ultraTab17.TabPage = this.ultraTabPageControl12;
            ultraTab17.Text = "Liste";
            ultraTab18.TabPage = this.ultraTabPageControl13;
            ultraTab18.Text = "Fil info";
            ultraTab19.TabPage = this.ultraTabPageControl16;
            ultraTab19.Text = "Fil info [ All ]";
            this.tc_log_files_export_done.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab17,
            ultraTab18,
            ultraTab19});
            // 
            // ultraTabSharedControlsPage5
            // 
            this.ultraTabSharedControlsPage5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage5.Name = "ultraTabSharedControlsPage5";
            this.ultraTabSharedControlsPage5.Size = new System.Drawing.Size(976, 474);
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.tc_log_files_import_done);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(980, 500);
            // 
            // tc_log_files_import_done
            // 
            this.tc_log_files_import_done.Controls.Add(this.ultraTabSharedControlsPage6);
            this.tc_log_files_import_done.Controls.Add(this.ultraTabPageControl14);
            this.tc_log_files_import_done.Controls.Add(this.ultraTabPageControl15);
            this.tc_log_files_import_done.Controls.Add(this.ultraTabPageControl17);
            this.tc_log_files_import_done.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_log_files_import_done.Location = new System.Drawing.Point(0, 0);
            this.tc_log_files_import_done.Name = "tc_log_files_import_done";
            this.tc_log_files_import_done.SharedControlsPage = this.ultraTabSharedControlsPage6;
            this.tc_log_files_import_done.Size = new System.Drawing.Size(980, 500);
            this.tc_log_files_import_done.TabIndex = 565;
            ultraTab20.TabPage = this.ultraTabPageControl14;
            ultraTab20.Text = "Liste";
            ultraTab21.TabPage = this.ultraTabPageControl15;
            ultraTab21.Text = "Fil info";
            ultraTab22.TabPage = this.ultraTabPageControl17;
            ultraTab22.Text = "Fil info [ All ]";
            this.tc_log_files_import_done.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab20,
            ultraTab21,
            ultraTab22});
            // 
            // ultraTabSharedControlsPage6
            // 
            this.ultraTabSharedControlsPage6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage6.Name = "ultraTabSharedControlsPage6";
            this.ultraTabSharedControlsPage6.Size = new System.Drawing.Size(976, 474);
            // 
            // gb_log_files
            // 
            this.gb_log_files.Controls.Add(this.bu_update_data_all);
            this.gb_log_files.Controls.Add(this.bu_update_data);
            this.gb_log_files.Controls.Add(this.ultraLabel45);
            this.gb_log_files.Controls.Add(this.cb_to_date);
            this.gb_log_files.Controls.Add(this.cb_from_date);
            this.gb_log_files.Dock = System.Windows.Forms.DockStyle.Top;
            appearance201.FontData.SizeInPoints = 10F;
            appearance201.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_log_files.HeaderAppearance = appearance201;
            this.gb_log_files.Location = new System.Drawing.Point(0, 0);
            this.gb_log_files.Name = "gb_log_files";
            this.gb_log_files.Size = new System.Drawing.Size(984, 85);
            this.gb_log_files.TabIndex = 564;
            this.gb_log_files.Text = "Landaro2Reeft logfiler";
            // 
            // bu_update_data_all
            // 
            appearance202.StyleLibraryName = "LandaroStyle";
            appearance202.StyleResourceName = "btn_blue_120_40";
            this.bu_update_data_all.Appearance = appearance202;
            this.bu_update_data_all.Location = new System.Drawing.Point(448, 28);
            this.bu_update_data_all.Name = "bu_update_data_all";
            this.bu_update_data_all.Padding = new System.Drawing.Size(3, 0);
            this.bu_update_data_all.ShowOutline = false;
            this.bu_update_data_all.Size = new System.Drawing.Size(120, 40);
            this.bu_update_data_all.TabIndex = 1020;
            this.bu_update_data_all.Text = "Hent alle data";
            this.bu_update_data_all.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_update_data_all.Click += new System.EventHandler(this.bu_update_data_all_Click);
            // 
            // bu_update_data
            // 
            appearance203.StyleLibraryName = "LandaroStyle";
            appearance203.StyleResourceName = "btn_blue_120_40";
            this.bu_update_data.Appearance = appearance203;
            this.bu_update_data.Location = new System.Drawing.Point(302, 28);
            this.bu_update_data.Name = "bu_update_data";
            this.bu_update_data.Padding = new System.Drawing.Size(3, 0);
            this.bu_update_data.ShowOutline = false;
            this.bu_update_data.Size = new System.Drawing.Size(120, 40);
            this.bu_update_data.TabIndex = 1019;
            this.bu_update_data.Text = "Hent/refresh data";
            this.bu_update_data.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_update_data.Click += new System.EventHandler(this.bu_update_data_Click);
            // 
            // ultraLabel45
            // 
            this.ultraLabel45.AutoSize = true;
            this.ultraLabel45.Location = new System.Drawing.Point(6, 41);
            this.ultraLabel45.Name = "ultraLabel45";
            this.ultraLabel45.Size = new System.Drawing.Size(100, 14);
            this.ultraLabel45.TabIndex = 73;
            this.ultraLabel45.Text = "Valgt periode vises";
            // 
            // cb_to_date
            // 
            appearance204.BackColor = System.Drawing.Color.White;
            appearance204.BackColorDisabled = System.Drawing.Color.White;
            appearance204.ForeColorDisabled = System.Drawing.Color.Black;
            appearance204.TextHAlignAsString = "Center";
            this.cb_to_date.Appearance = appearance204;
            this.cb_to_date.BackColor = System.Drawing.Color.White;
            this.cb_to_date.Location = new System.Drawing.Point(208, 38);
            this.cb_to_date.Name = "cb_to_date";
            this.cb_to_date.NonAutoSizeHeight = 21;
            this.cb_to_date.Size = new System.Drawing.Size(88, 21);
            this.cb_to_date.TabIndex = 72;
            this.cb_to_date.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // cb_from_date
            // 
            appearance205.BackColor = System.Drawing.Color.White;
            appearance205.BackColorDisabled = System.Drawing.Color.White;
            appearance205.ForeColorDisabled = System.Drawing.Color.Black;
            appearance205.TextHAlignAsString = "Center";
            this.cb_from_date.Appearance = appearance205;
            this.cb_from_date.BackColor = System.Drawing.Color.White;
            this.cb_from_date.Location = new System.Drawing.Point(114, 38);
            this.cb_from_date.Name = "cb_from_date";
            this.cb_from_date.NonAutoSizeHeight = 21;
            this.cb_from_date.Size = new System.Drawing.Size(88, 21);
            this.cb_from_date.TabIndex = 71;
            this.cb_from_date.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // tc_log_files_all
            // 
            this.tc_log_files_all.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tc_log_files_all.Controls.Add(this.ultraTabPageControl3);
            this.tc_log_files_all.Controls.Add(this.ultraTabPageControl4);
            this.tc_log_files_all.Controls.Add(this.ultraTabPageControl5);
            this.tc_log_files_all.Controls.Add(this.ultraTabPageControl10);
            this.tc_log_files_all.Controls.Add(this.ultraTabPageControl11);
            this.tc_log_files_all.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_log_files_all.Location = new System.Drawing.Point(0, 85);
            this.tc_log_files_all.Name = "tc_log_files_all";
            this.tc_log_files_all.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tc_log_files_all.Size = new System.Drawing.Size(984, 526);
            this.tc_log_files_all.TabIndex = 565;
            ultraTab23.TabPage = this.ultraTabPageControl3;
            ultraTab23.Text = "Drift logfiler";
            ultraTab24.TabPage = this.ultraTabPageControl4;
            ultraTab24.Text = "Export (Reeft2Landaro) error filer";
            ultraTab25.TabPage = this.ultraTabPageControl5;
            ultraTab25.Text = "Import (Landaro2Reeft) error filer";
            ultraTab26.TabPage = this.ultraTabPageControl10;
            ultraTab26.Text = "Export (Reeft2Landaro) done filer";
            ultraTab27.TabPage = this.ultraTabPageControl11;
            ultraTab27.Text = "Import (Landaro2Reeft) done filer";
            this.tc_log_files_all.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab23,
            ultraTab24,
            ultraTab25,
            ultraTab26,
            ultraTab27});
            this.tc_log_files_all.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(980, 500);
            // 
            // view_log
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 611);
            this.Controls.Add(this.tc_log_files_all);
            this.Controls.Add(this.gb_log_files);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "view_log";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "view_log";
            this.Load += new System.EventHandler(this.view_log_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogFiles)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogFilesDetail)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogFilesErrorExport)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogFilesErrorExport_detail)).EndInit();
            this.ultraTabPageControl19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogFilesErrorExport_detail_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_err_count_type6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_err_count_type5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_err_count_type4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_err_count_type_other)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_err_count_type_total_files)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_err_count_type_total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_err_count_type24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_err_count_type10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_err_count_type3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_err_count_type2)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogFilesErrorImport)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogFilesErrorImport_detail)).EndInit();
            this.ultraTabPageControl18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogFilesErrorImport_detail_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_err_count_type6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_err_count_type5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_err_count_type4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_err_count_type_other)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_err_count_type_total_files)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_err_count_type_total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_err_count_type24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_err_count_type10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_err_count_type3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_err_count_type2)).EndInit();
            this.ultraTabPageControl12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogFilesDoneExport)).EndInit();
            this.ultraTabPageControl13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogFilesDoneExport_detail)).EndInit();
            this.ultraTabPageControl16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogFilesDoneExport_detail_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_count_type6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_count_type5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_count_type4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_count_type_other)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_count_type_total_files)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_count_type_total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_count_type24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_count_type10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_count_type3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_r2a_e_count_type2)).EndInit();
            this.ultraTabPageControl14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogFilesDoneImport)).EndInit();
            this.ultraTabPageControl15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogFilesDoneImport_detail)).EndInit();
            this.ultraTabPageControl17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogFilesDoneImport_detail_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_count_type6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_count_type5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_count_type4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_count_type_other)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_count_type_total_files)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_count_type_total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_count_type24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_count_type10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_count_type3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_a2r_i_count_type2)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tc_log_files)).EndInit();
            this.tc_log_files.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tc_log_files_export_error)).EndInit();
            this.tc_log_files_export_error.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tc_log_files_import_error)).EndInit();
            this.tc_log_files_import_error.ResumeLayout(false);
            this.ultraTabPageControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tc_log_files_export_done)).EndInit();
            this.tc_log_files_export_done.ResumeLayout(false);
            this.ultraTabPageControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tc_log_files_import_done)).EndInit();
            this.tc_log_files_import_done.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_log_files)).EndInit();
            this.gb_log_files.ResumeLayout(false);
            this.gb_log_files.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_to_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_from_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tc_log_files_all)).EndInit();
            this.tc_log_files_all.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
