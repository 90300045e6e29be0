namespace Landaro.Shared_forms
{
	partial class sales_order_form
	{
		private void InitializeComponentPart7()
		{
			Infragistics.Win.UltraWinTabControl.UltraTab euw = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab eux = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab euy = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab euz = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup eva = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem evb = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem evc = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup evd = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem eve = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup evf = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem evg = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup evh = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem evi = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			System.ComponentModel.ComponentResourceManager evj = new System.ComponentModel.ComponentResourceManager(typeof(sales_order_form));
			euw.TabPage = this.ultraTabPageControl1;
			euw.Text = "Liste";
			eux.TabPage = this.ultraTabPageControl2;
			eux.Text = "Bilag ( Salg )";
			euy.TabPage = this.ultraTabPageControl3;
			euy.Text = "Beskrivelser";
			euz.TabPage = this.ultraTabPageControl4;
			euz.Text = "Supplerende";
			this.mcTabMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            euw,
            eux,
            euy,
            euz});
			this.mcTabMain.TabStop = false;
			this.mcTabMain.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mcTab_SelectedTabChanged);
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1476, 676);
			this.local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
			this.local_menu_splitter.ButtonExtent = 100;
			this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
			this.local_menu_splitter.Location = new System.Drawing.Point(1480, 0);
			this.local_menu_splitter.Name = "local_menu_splitter";
			this.local_menu_splitter.RestoreExtent = 200;
			this.local_menu_splitter.Size = new System.Drawing.Size(4, 737);
			this.local_menu_splitter.TabIndex = 580;
			this.local_menu_splitter.CollapsedChanging += new System.EventHandler(this.local_menu_splitter_CollapsedChanging);
			this.local_menu_splitter.MouseEnter += new System.EventHandler(this.local_menu_splitter_MouseEnter);
			this.local_menu_splitter.MouseLeave += new System.EventHandler(this.local_menu_splitter_MouseLeave);
			// 
			// local_menu_pnl.ClientArea
			// 
			this.local_menu_pnl.ClientArea.Controls.Add(this.local_menu);
			this.local_menu_pnl.Dock = System.Windows.Forms.DockStyle.Right;
			this.local_menu_pnl.Location = new System.Drawing.Point(1484, 0);
			this.local_menu_pnl.Name = "local_menu_pnl";
			this.local_menu_pnl.Size = new System.Drawing.Size(200, 737);
			this.local_menu_pnl.TabIndex = 581;
			// 
			// local_menu
			// 
			this.local_menu.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
			this.local_menu.Dock = System.Windows.Forms.DockStyle.Fill;
			evb.Key = "list_to_excel";
			evb.Text = "Liste til Excel";
			evc.Key = "lines_to_excel";
			evc.Text = "Linjer til Excel";
			eva.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            evb,
            evc});
			eva.Text = "Eksporter data";
			eve.Key = "upd_line_prices";
			eve.Text = "Linje priser";
			eve.ToolTipText = "Opdater kostpris, listepris eller saglspris";
			evd.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            eve});
			evd.Key = "upd_lines";
			evd.Text = "Opdatere linjer";
			evg.Key = "copy_order";
			evg.Text = "Kopier ordre";
			evf.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            evg});
			evf.Text = "Kopiering";
			evi.Key = "line_label";
			evi.Text = "Linje label";
			evh.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            evi});
			evh.Text = "Udskrifter";
			this.local_menu.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            eva,
            evd,
            evf,
            evh});
			this.local_menu.Location = new System.Drawing.Point(0, 0);
			this.local_menu.Name = "local_menu";
			this.local_menu.Size = new System.Drawing.Size(200, 737);
			this.local_menu.StyleLibraryName = "ExploreSubMenu";
			this.local_menu.TabIndex = 0;
			this.local_menu.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
			this.local_menu.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
			this.local_menu.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.local_menu_ItemClick);
			// 
			// ToolTipManager
			// 
			this.ToolTipManager.ContainingControl = this;
			// 
			// TimerGridRefresh
			// 
			this.TimerGridRefresh.Tick += new System.EventHandler(this.TimerGridRefresh_Tick);
			// 
			// sales_order_form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1700, 800);
			this.Controls.Add(this.sales_order_form_Fill_Panel);
			this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Top);
			this.Icon = ((System.Drawing.Icon)(evj.GetObject("$this.Icon")));
			this.Name = "sales_order_form";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "sales_order_form";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.sales_order_form_FormClosing);
			this.Load += new System.EventHandler(this.sales_order_form_Load);
			this.Shown += new System.EventHandler(this.sales_order_form_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sales_order_form_KeyDown);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GridOrders)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GridLines)).EndInit();
			this.context_menu_lines.ResumeLayout(false);
			this.PnlGenerelDetail.ClientArea.ResumeLayout(false);
			this.PnlGenerelDetail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GbBin)).EndInit();
			this.GbBin.ResumeLayout(false);
			this.GbBin.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbProductsOnLines)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_inven_locations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLinjeLeveret)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLinjeFaktureret)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDim)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPDFMail_tmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbRabatblb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbOrdreStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GbDetailInvoice)).EndInit();
			this.GbDetailInvoice.ResumeLayout(false);
			this.GbDetailInvoice.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tb_invoice_date)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rb_no_excise_tax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tb_invoice_amount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tb_invoice_text)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbNotDetailInvoice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GbDebinfo)).EndInit();
			this.GbDebinfo.ResumeLayout(false);
			this.GbDebinfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Tbx_BookBy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TbxProForma)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbTaskType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAlfa5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbValutaInvoice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAlfa4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_SalesPerson)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_land)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDepartments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_invoice_type)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAlfa3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDimension)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAlfa2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbGruppe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbForfald)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLevDato)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAlfa1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbEanFinKonto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TbCustomerRef)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPrisKode)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbFakKundeNr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbPrintInvoice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbOioInvoice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbEmailInvoice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Line)).EndInit();
			this.PnlLines.ClientArea.ResumeLayout(false);
			this.PnlLines.ClientArea.PerformLayout();
			this.PnlLines.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalFakAntal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalLevAntal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsPligtigBelob)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLinjeSubtotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsProcent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrLinje)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsBelob)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrEnhed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalBelobInklMoms)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLinjeRabatBelob)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.PnlDescriptionDetail.ClientArea.ResumeLayout(false);
			this.PnlDescriptionDetail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GbDescriptions)).EndInit();
			this.GbDescriptions.ResumeLayout(false);
			this.GbDescriptions.PerformLayout();
			this.ultraTabPageControl4.ResumeLayout(false);
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GbEmailadr)).EndInit();
			this.GbEmailadr.ResumeLayout(false);
			this.GbEmailadr.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_book)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_delivery_note)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_order)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_offer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_default)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GbDebinfoLev)).EndInit();
			this.GbDebinfoLev.ResumeLayout(false);
			this.GbDebinfoLev.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cb_LevLand)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tb_LevCVRNr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tb_CVRNr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Tbx_LevEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Tbx_LevMobil)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Tbx_LevTlf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Tbx_LevKundeNr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_delivery)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_vat_code)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_order_processing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbOpgInfoToThisInvoiceTxt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLevBy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLevPostNr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLevAdr2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLevAdr1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLevAtt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLevNavn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Head)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.samle_items)).EndInit();
			this.PnlTotals.ClientArea.ResumeLayout(false);
			this.PnlTotals.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GbTotaler)).EndInit();
			this.GbTotaler.ResumeLayout(false);
			this.GbTotaler.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrFaktura)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSubtotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMoms)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFragt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPct)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DesktopAlert_header)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.sales_order_form_Fill_Panel.ClientArea.ResumeLayout(false);
			this.sales_order_form_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mcTabMain)).EndInit();
			this.mcTabMain.ResumeLayout(false);
			this.local_menu_pnl.ClientArea.ResumeLayout(false);
			this.local_menu_pnl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
