using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using System.ComponentModel;
using Landaro.DAL;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Newtonsoft.Json.Linq;
using Application = System.Windows.Forms.Application;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponentPart10()
        {

            //Instance created for resources
            global::System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(Landaro.Shared_forms.Work_order_2024));
            _Work_order_2024_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 737);
            this._Work_order_2024_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            this._Work_order_2024_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Work_order_2024_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb((int)((byte)191), (int)((byte)219), (int)((byte)255));
            this._Work_order_2024_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Work_order_2024_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Work_order_2024_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Work_order_2024_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1758, 55);
            this._Work_order_2024_Toolbars_Dock_Area_Right.Name = "_Work_order_2024_Toolbars_Dock_Area_Right";
            this._Work_order_2024_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 737);
            this._Work_order_2024_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // context_menu_employees
            // 
            this.context_menu_employees.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.context_menu_employees.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btn_employee_work_time });
            this.context_menu_employees.Name = "context_menu_employees";
            this.context_menu_employees.ShowImageMargin = false;
            this.context_menu_employees.Size = new System.Drawing.Size(215, 26);

            // 
            // btn_employee_work_time
            // 
            this.btn_employee_work_time.Name = "btn_employee_work_time";
            this.btn_employee_work_time.Size = new System.Drawing.Size(214, 22);
            this.btn_employee_work_time.Text = "Arbejdstider for medarbejderne";
            this.btn_employee_work_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;


            // 
            // ToolTipManager
            // 
            ToolTipManager.ContainingControl = this;

            // 
            // TimerGridRefresh
            // 
            TimerGridRefresh.Tick += new System.EventHandler(TimerGridRefresh_Tick);
            // 
            // Work_order_2024
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1766, 800);
            this.Pline_mini_project_browser = new System.Windows.Forms.Panel();
            this.Pline_mini_project_browser.Name = "Pline_mini_project_browser";
            this.Pline_mini_project_browser.Visible = false;
            this.Controls.Add(this.Pline_mini_project_browser);
            this.Controls.Add(this.Work_order_2024_Fill_Panel);
            this.Controls.Add(this._Work_order_2024_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Work_order_2024_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Work_order_2024_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Work_order_2024_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Work_order_2024";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Work_order_2024";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Work_order_2024_FormClosing);
            this.Load += new System.EventHandler(this.Work_order_2024_Load);
            this.Shown += new System.EventHandler(this.Work_order_2024_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Work_order_2024_KeyDown);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.PnlInfo.ClientArea.ResumeLayout(false);
            this.PnlInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbWoHeader)).EndInit();
            this.GbWoHeader.ResumeLayout(false);
            this.PnlScrollWoHeader.ClientArea.ResumeLayout(false);
            this.PnlScrollWoHeader.ClientArea.PerformLayout();
            this.PnlScrollWoHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxDocFolderPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbTimeEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato_info)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_planned_end_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_planned_start_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrisKode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCaseNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_wo_status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbProductsOnLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_SalesPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lv_employees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_responsible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjektNummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKundeRef_fp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_departments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_locations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_planned_end_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_planned_start_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_opg_title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa5)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbAndreOpgaver)).EndInit();
            this.gbAndreOpgaver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAndreOpgaver)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfo)).EndInit();
            this.gbDebinfo.ResumeLayout(false);
            this.gbDebinfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakMobil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_BookBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxProForma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakLand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOprettetDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEanFinKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKundeRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatblb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPDFMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLockedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEankontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOrdreReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBilagsNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFakKundeNr)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbContact)).EndInit();
            this.GbContact.ResumeLayout(false);
            this.GbContact.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxContactEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxContactMobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxContactPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxContactAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxContactName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfoLev)).EndInit();
            this.gbDebinfoLev.ResumeLayout(false);
            this.gbDebinfoLev.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_delivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevLand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevVAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevMobil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevTlf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevKundeNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevNavn)).EndInit();
            this.ultraTabPageControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoices)).EndInit();
            this.context_realiseret_fak.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_list)).EndInit();
            this.context_menu_list.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridLines)).EndInit();
            this.context_menu_lines.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcThisBilag)).EndInit();
            this.tcThisBilag.ResumeLayout(false);
            this.pLinjer02.ClientArea.ResumeLayout(false);
            this.pLinjer02.ClientArea.PerformLayout();
            this.pLinjer02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsPligtigBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrLinje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrEnhed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeVareType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeKostPris)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalBelobInklMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeRabatBelob)).EndInit();
            this.pBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).EndInit();
            this.gbTotaler.ResumeLayout(false);
            this.gbTotaler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrFaktura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmountIsInvoiced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotalRest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalRest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsRest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigtRest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPct)).EndInit();
            this.ultraTabPageControl10.ResumeLayout(false);
            this.ultraTabPageControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_notes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_full_text)).EndInit();
            this.ultraTabPageControl12.ResumeLayout(false);

            ((System.ComponentModel.ISupportInitialize)(this.GbOverviewWorkHours)).EndInit();
            this.GbOverviewWorkHours.ResumeLayout(false);
            this.GbOverviewWorkHours.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxHoursTotalSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxHoursSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTotalCompletedHoursPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCompletedHoursPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxRemainingHours02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxHoursExtraAdded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxRemainingHours01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxHoursEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxHoursCalculated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxHoursEstimated)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.GbOverviewOffer)).EndInit();
            this.GbOverviewOffer.ResumeLayout(false);
            this.GbOverviewOffer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_fixed_price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_material_price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_ydelser_price)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.GbOverviewWorkOrder)).EndInit();
            this.GbOverviewWorkOrder.ResumeLayout(false);
            this.GbOverviewWorkOrder.PerformLayout();

            this.ultraPanel7.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            this.ultraPanel6.ResumeLayout(false);
            this.ultraPanel5.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_invFinansDG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invVareDG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invYdelseDG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoDG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invFinansDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invYdelseDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invVareDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invFinansCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invYdelseCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invVareCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invFinansAfvigelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invYdelseAfvigelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invVareAfvigelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invFinansSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invYdelseSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invVareSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invFinansAfvProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invFinansBudget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invVareAfvProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invYdelseAfvProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor6)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoAfvProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoAfvigelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invYdelseBudget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoBudget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invVareBudget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoRealiseret)).EndInit();

            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbServiceSurcharge)).EndInit();
            this.GbServiceSurcharge.ResumeLayout(false);
            this.GbServiceSurcharge.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.TbxServiceSurchargePct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxServiceSurchargeText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxServiceSurchargeProduct)).EndInit();


            ((System.ComponentModel.ISupportInitialize)(this.GbProductSurcharge)).EndInit();
            this.GbProductSurcharge.ResumeLayout(false);
            this.GbProductSurcharge.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.TbxProductSurchargePct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxProductSurchargeText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxProductSurchargeProduct)).EndInit();


            ((System.ComponentModel.ISupportInitialize)(this.GbProfit)).EndInit();
            this.GbProfit.ResumeLayout(false);
            this.GbProfit.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.TbxCalcLineProfitBOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCalcLineProfitCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCalcLineProfitServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoCalcLineProfitPriceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCalcLineProfitProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxUseCalcLineProfit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxCalcLineProfitProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxCalcLineProfitServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxCalcLineProfitCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxCalcLineProfitBOM)).EndInit();

            this.ultraTabPageControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridEmployeeHours)).EndInit();

            Work_order_2024_Fill_Panel.ClientArea.ResumeLayout(false);
            Work_order_2024_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert_header)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();

            this.context_menu_employees.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
