/*
 * Finishes building the form by adding its five tabs (one hidden), wiring events, and ending
 * initialization and suspended layout.
 */
namespace Landaro.Shared_forms
{
    partial class PurchaseOrder
    {
        private void InitializeComponentPart6()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseOrder));
            // 
            // mcTab
            // 
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Bilag";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "Email-adr";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Generelt";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "VisIkkeDenne";
            ultraTab4.Visible = false;
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab5,
            ultraTab3,
            ultraTab4});
            this.mcTab.TabStop = false;
            this.mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mcTab_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1460, 685);
            // 
            // local_menu_splitter
            // 
            this.local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.local_menu_splitter.ButtonExtent = 100;
            this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_splitter.Location = new System.Drawing.Point(1472, 55);
            this.local_menu_splitter.Name = "local_menu_splitter";
            this.local_menu_splitter.RestoreExtent = 200;
            this.local_menu_splitter.Size = new System.Drawing.Size(4, 754);
            this.local_menu_splitter.TabIndex = 30;
            this.local_menu_splitter.CollapsedChanged += new System.EventHandler(this.local_menu_splitter_CollapsedChanging);
            this.local_menu_splitter.MouseEnter += new System.EventHandler(this.local_menu_splitter_MouseEnter);
            this.local_menu_splitter.MouseLeave += new System.EventHandler(this.local_menu_splitter_MouseLeave);
            // 
            // ToolTipManager
            // 
            this.ToolTipManager.ContainingControl = this;
            // 
            // TimerGridRefresh
            // 
            this.TimerGridRefresh.Tick += new System.EventHandler(this.TimerGridRefresh_Tick);
            // 
            // DragNDropField
            // 
            this.DragNDropField.AllowDrop = true;
            this.DragNDropField.BackColor = System.Drawing.Color.White;
            this.DragNDropField.BackColorInternal = System.Drawing.Color.White;
            this.DragNDropField.BorderShadowColor = System.Drawing.Color.Empty;
            this.DragNDropField.Dock = System.Windows.Forms.DockStyle.Right;
            this.DragNDropField.Image = ((object)(resources.GetObject("DragNDropField.Image")));
            this.DragNDropField.Location = new System.Drawing.Point(1342, 0);
            this.DragNDropField.Name = "DragNDropField";
            this.DragNDropField.Padding = new System.Drawing.Size(5, 5);
            this.DragNDropField.Size = new System.Drawing.Size(118, 201);
            this.DragNDropField.TabIndex = 5093;
            this.DragNDropField.DragDrop += new System.Windows.Forms.DragEventHandler(this.DragNDropField_DragDrop);
            this.DragNDropField.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragNDropField_DragEnter);
            // 
            // PurchaseOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1684, 817);
            this.Controls.Add(this.PurchaseOrder_Dev_Fill_Panel);
            this.Controls.Add(this.local_menu_splitter);
            this.Controls.Add(this.local_menu_pnl);
            this.Controls.Add(this._OpgaveListe_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._OpgaveListe_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._OpgaveListe_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._OpgaveListe_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PurchaseOrder";
            this.Text = "PurchaseOrder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PurchaseOrder_FormClosing);
            this.Load += new System.EventHandler(this.PurchaseOrder_Load);
            this.Shown += new System.EventHandler(this.PurchaseOrder_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PurchaseOrder_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridOrders)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.pLinjerAll.ClientArea.ResumeLayout(false);
            this.pLinjerAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridLines)).EndInit();
            this.context_menu_lines.ResumeLayout(false);
            this.pLinjer.ResumeLayout(false);
            this.pLinjer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalBelobInklMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsPligtigBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeRabatBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeFaktureret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeLeveret)).EndInit();
            this.PnlTopbar.ClientArea.ResumeLayout(false);
            this.PnlTopbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfo)).EndInit();
            this.gbDebinfo.ResumeLayout(false);
            this.gbDebinfo.PerformLayout();
            this.PnlTopBarScroll.ClientArea.ResumeLayout(false);
            this.PnlTopBarScroll.ClientArea.PerformLayout();
            this.PnlTopBarScroll.ResumeLayout(false);
            this.PnlTopBarScroll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFakKundeNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbProductsOnLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbWorkOrderId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakLand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_added_from)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPDFMail_tmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOrdreStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValutaInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_use_total_check)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_total_check_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDanOCRLinje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBilagsnr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEksterntBilagsNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFIK_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_scan_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxRequisitionNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKundeRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreditorNoOCR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndbetalArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankRegNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankkonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOrdreReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_BookBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrisKode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankSWITFT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankIBAN)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_emailadr)).EndInit();
            this.gb_emailadr.ResumeLayout(false);
            this.gb_emailadr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_delivery_note)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_requisition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_request)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_default)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbPage2)).EndInit();
            this.gbPage2.ResumeLayout(false);
            this.gbPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_ship_to_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_order_processing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevNavn)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfoLev)).EndInit();
            this.gbDebinfoLev.ResumeLayout(false);
            this.gbDebinfoLev.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEanFinKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatblb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEankontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo4)).EndInit();
            this.local_menu_pnl.ClientArea.ResumeLayout(false);
            this.local_menu_pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert_header)).EndInit();
            this.pBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).EndInit();
            this.gbTotaler.ResumeLayout(false);
            this.gbTotaler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRound)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).EndInit();
            this.PurchaseOrder_Dev_Fill_Panel.ClientArea.ResumeLayout(false);
            this.PurchaseOrder_Dev_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
