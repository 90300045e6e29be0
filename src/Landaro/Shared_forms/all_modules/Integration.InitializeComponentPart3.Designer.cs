using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Shared;
using Landaro.Utilities;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;

namespace Landaro.Shared_forms.all_modules
{
    public partial class Integration : System.Windows.Forms.Form
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Integration));
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            // 
            // CbxLandaroWorkhourRegistrations
            // 
            this.CbxLandaroWorkhourRegistrations.Location = new System.Drawing.Point(9, 104);
            this.CbxLandaroWorkhourRegistrations.Name = "CbxLandaroWorkhourRegistrations";
            this.CbxLandaroWorkhourRegistrations.Size = new System.Drawing.Size(243, 20);
            this.CbxLandaroWorkhourRegistrations.TabIndex = 650;
            this.CbxLandaroWorkhourRegistrations.Text = "Hent registreret arbejdstid (Kom & Gå)";
            // 
            // CbxRaldaNiaRegistrations
            // 
            this.CbxRaldaNiaRegistrations.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxRaldaNiaRegistrations.Enabled = false;
            this.CbxRaldaNiaRegistrations.Location = new System.Drawing.Point(9, 78);
            this.CbxRaldaNiaRegistrations.Name = "CbxRaldaNiaRegistrations";
            this.CbxRaldaNiaRegistrations.Size = new System.Drawing.Size(243, 20);
            this.CbxRaldaNiaRegistrations.TabIndex = 649;
            this.CbxRaldaNiaRegistrations.Text = "Hent registreret tid på arbejdsordre.";
            // 
            // CbxClockingActive
            // 
            this.CbxClockingActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxClockingActive.Enabled = false;
            this.CbxClockingActive.Location = new System.Drawing.Point(9, 21);
            this.CbxClockingActive.Name = "CbxClockingActive";
            this.CbxClockingActive.Size = new System.Drawing.Size(74, 20);
            this.CbxClockingActive.TabIndex = 648;
            this.CbxClockingActive.Text = "Aktiveret";
            // 
            // TbxLandaroClockingApiKey
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            this.TbxLandaroClockingApiKey.Appearance = appearance28;
            this.TbxLandaroClockingApiKey.BackColor = System.Drawing.Color.White;
            this.TbxLandaroClockingApiKey.Location = new System.Drawing.Point(69, 51);
            this.TbxLandaroClockingApiKey.Name = "TbxLandaroClockingApiKey";
            this.TbxLandaroClockingApiKey.ReadOnly = true;
            this.TbxLandaroClockingApiKey.Size = new System.Drawing.Size(290, 21);
            this.TbxLandaroClockingApiKey.TabIndex = 60;
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.Location = new System.Drawing.Point(9, 55);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel17.TabIndex = 647;
            this.ultraLabel17.Text = "API-key";
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Top
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Top";
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1181, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Bottom
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 882);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Bottom";
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1181, 8);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Left
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Left";
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 827);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Right
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1173, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Right";
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 827);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // Integration_Fill_Panel
            // 
            // 
            // Integration_Fill_Panel.ClientArea
            // 
            this.Integration_Fill_Panel.ClientArea.Controls.Add(this.TcMain);
            this.Integration_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Integration_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Integration_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.Integration_Fill_Panel.Name = "Integration_Fill_Panel";
            this.Integration_Fill_Panel.Size = new System.Drawing.Size(1165, 827);
            this.Integration_Fill_Panel.TabIndex = 8;
            // 
            // TcMain
            // 
            this.TcMain.Controls.Add(this.ultraTabSharedControlsPage1);
            this.TcMain.Controls.Add(this.ultraTabPageControl1);
            this.TcMain.Controls.Add(this.ultraTabPageControl2);
            this.TcMain.Controls.Add(this.ultraTabPageControl11);
            this.TcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TcMain.Location = new System.Drawing.Point(0, 0);
            this.TcMain.Name = "TcMain";
            this.TcMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.TcMain.Size = new System.Drawing.Size(1165, 827);
            this.TcMain.TabIndex = 627;
            ultraTab12.TabPage = this.ultraTabPageControl1;
            ultraTab12.Text = "Mobil";
            ultraTab13.TabPage = this.ultraTabPageControl2;
            ultraTab13.Text = "Dokument scanning";
            ultraTab14.TabPage = this.ultraTabPageControl11;
            ultraTab14.Text = "Kom&&Gå";
            this.TcMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab12,
            ultraTab13,
            ultraTab14});
            this.TcMain.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1161, 801);
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // GbArkeMobileWo
            // 
            this.GbArkeMobileWo.Controls.Add(this.BtnArkeMobileUpdWo);
            this.GbArkeMobileWo.Location = new System.Drawing.Point(284, 147);
            this.GbArkeMobileWo.Name = "GbArkeMobileWo";
            this.GbArkeMobileWo.Size = new System.Drawing.Size(274, 66);
            this.GbArkeMobileWo.TabIndex = 592;
            this.GbArkeMobileWo.Text = "Arbejdsordre";
            // 
            // BtnArkeMobileUpdWo
            // 
            this.BtnArkeMobileUpdWo.Enabled = false;
            this.BtnArkeMobileUpdWo.Location = new System.Drawing.Point(19, 25);
            this.BtnArkeMobileUpdWo.Name = "BtnArkeMobileUpdWo";
            this.BtnArkeMobileUpdWo.Size = new System.Drawing.Size(100, 23);
            this.BtnArkeMobileUpdWo.TabIndex = 16;
            this.BtnArkeMobileUpdWo.Text = "Opdater/opret alle";
            this.BtnArkeMobileUpdWo.Click += new System.EventHandler(this.BtnArkeMobileUpdWo_Click);
            // 
            // Integration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1181, 890);
            this.Controls.Add(this.Integration_Fill_Panel);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Integration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Integration";
            this.Load += new System.EventHandler(this.Integration_Load);
            this.Shown += new System.EventHandler(this.Integration_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Integration_KeyDown);
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_mobil_app)).EndInit();
            this.gb_mobil_app.ResumeLayout(false);
            this.gb_mobil_app.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_mobil_app_annex_to_title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_mobil_app_status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_mobil_app_provider)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbArkeMobileProduct)).EndInit();
            this.GbArkeMobileProduct.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbArkeMobileCustomer)).EndInit();
            this.GbArkeMobileCustomer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbArkemobileAuth)).EndInit();
            this.GbArkemobileAuth.ResumeLayout(false);
            this.GbArkemobileAuth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLandaroMobileProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLandaroMobileCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLandaroMobilePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLandaroMobileUsername)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_auth)).EndInit();
            this.gb_apacta_auth.ResumeLayout(false);
            this.gb_apacta_auth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_mobil_app_auth_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_products)).EndInit();
            this.gb_apacta_products.ResumeLayout(false);
            this.gb_apacta_products.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagBeskrivelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProduktSerieNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProduktNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProduktModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagPeriode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagServiceNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_tekst_line)).EndInit();
            this.gb_apacta_tekst_line.ResumeLayout(false);
            this.gb_apacta_tekst_line.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_info_text_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdo_apacta_text_line_position)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_landaro_status)).EndInit();
            this.gb_apacta_landaro_status.ResumeLayout(false);
            this.gb_apacta_landaro_status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_landaro_status_in_progress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_landaro_status_done)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_time_entries)).EndInit();
            this.gb_apacta_time_entries.ResumeLayout(false);
            this.gb_apacta_time_entries.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_time_entries_lines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_period)).EndInit();
            this.gb_apacta_period.ResumeLayout(false);
            this.gb_apacta_period.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_get_days_back)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_auto_get)).EndInit();
            this.gb_apacta_auto_get.ResumeLayout(false);
            this.gb_apacta_auto_get.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_get_on_detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_get_on_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_apacta_status)).EndInit();
            this.gb_apacta_apacta_status.ResumeLayout(false);
            this.gb_apacta_apacta_status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_status_after_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_status_on_add)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_status_after_get)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_debitor_import)).EndInit();
            this.gb_apacta_debitor_import.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_employee_import)).EndInit();
            this.gb_apacta_employee_import.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_product_import)).EndInit();
            this.gb_apacta_product_import.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_reeft_import)).EndInit();
            this.gb_reeft_import.ResumeLayout(false);
            this.gb_reeft_import.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbReeft2LandaroProductDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_wo_reeft_default_debitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_reeft_to_landaro_create_user)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbReeft2LandaroComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_reeft_export)).EndInit();
            this.gb_reeft_export.ResumeLayout(false);
            this.gb_reeft_export.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_wo_reeft_send_status_less_than_or_equal_to)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_wo_reeft_item_non_active)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_wo_reeft_detail_logging_enable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_wo_reeft_logging_enable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_wo_reeft_send_edi_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_wo_reeft_pulje_job_user)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_wo_reeft_pulje_job_user_text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_wo_reeft_edi_line_is_locked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLandaro2ReeftResponsibleWhenOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLandaro2ReeftAlwaysResponsible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLandaro2ReeftUpdateMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLandaro2ReeftUpdate)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbDocScan)).EndInit();
            this.GbDocScan.ResumeLayout(false);
            this.GbDocScan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDocScanDefaultSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDocScanDefaultProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDocScanStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LvDocScanProvider)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbPaperflowLogin)).EndInit();
            this.GbPaperflowLogin.ResumeLayout(false);
            this.GbPaperflowLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPaperflowAuthId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbPaperflowOrganization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPaperflowEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPaperflowPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbPaperflowWo)).EndInit();
            this.GbPaperflowWo.ResumeLayout(false);
            this.GbPaperflowWo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPaperflowOrdrerefStartChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPaperflowOrdrerefSplitChar)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbEdivaImport)).EndInit();
            this.GbEdivaImport.ResumeLayout(false);
            this.GbEdivaImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEdivaAfterLoadedFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEdivaDocumentFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEdivaImportFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbEdivaExport)).EndInit();
            this.GbEdivaExport.ResumeLayout(false);
            this.GbEdivaExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdivaExportCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdivaExportVAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdivaExportAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdivaExportCreditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEdivaExportFolder)).EndInit();
            this.ultraTabPageControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbIDSolutionStatusCodes)).EndInit();
            this.GbIDSolutionStatusCodes.ResumeLayout(false);
            this.GbIDSolutionStatusCodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIDSolutionStatusGetPurchaseOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIDSolutionStatusAfterGetPurchaseOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbIdSolutionWoNo)).EndInit();
            this.GbIdSolutionWoNo.ResumeLayout(false);
            this.GbIdSolutionWoNo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIDSolutionOrdrerefStartChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIDSolutionOrdrerefSplitChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbIdSolutionImport)).EndInit();
            this.GbIdSolutionImport.ResumeLayout(false);
            this.GbIdSolutionImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxIdSolutionLineDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxIdSolutionSendPdf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxIdSolutionReceiveInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxIdSolutionSendInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIdSolutionApiKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIdSolutionCvr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIdSolutionGLN)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TcMobil)).EndInit();
            this.TcMobil.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TcDocScan)).EndInit();
            this.TcDocScan.ResumeLayout(false);
            this.ultraTabPageControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbClocking)).EndInit();
            this.GbClocking.ResumeLayout(false);
            this.GbClocking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxLandaroWorkhourRegistrations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxRaldaNiaRegistrations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxClockingActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLandaroClockingApiKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.Integration_Fill_Panel.ClientArea.ResumeLayout(false);
            this.Integration_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TcMain)).EndInit();
            this.TcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbArkeMobileWo)).EndInit();
            this.GbArkeMobileWo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
