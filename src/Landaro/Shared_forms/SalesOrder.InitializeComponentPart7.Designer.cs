namespace Landaro.Shared_forms
{
    using Infragistics.Win.DesktopAlert;
    using Landaro.Shared_forms;
	using Landaro.Controller;
	using Landaro.Utilities;
	using Landaro.Mailservice;
	using Landaro.MailService;
	using Landaro.ThirdParty;
	using Infragistics.Documents.Excel;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Landaro.DAL;
	using Functions;
	using LicensLib;
	using GlobalFormLib;
	using GlobalCacheAll;
	using Landaro.Parameters;
	using Infragistics.Win.UltraWinExplorerBar;
	using Newtonsoft.Json.Linq;



	public partial class SalesOrder : Form
	{
		[DebuggerStepThrough()]
		private void InitializeComponentPart7()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrder));
			Infragistics.Win.UltraWinTabControl.UltraTab UltraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab UltraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab_bilag_describe = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab UltraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup UltraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem UltraExplorerBarItem_list_toexcell = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem item_toexcel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem item_upd_prices = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			UltraExplorerBarGroup item_upd_items = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem UltraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup copy = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem UltraExplorerBarItem10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup reports = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();

            ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            ultraTabSharedControlsPage3.Size = new System.Drawing.Size(1629, 229);
            _SalgsBilagNew_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            _SalgsBilagNew_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            _SalgsBilagNew_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            _SalgsBilagNew_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            _SalgsBilagNew_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            _SalgsBilagNew_Toolbars_Dock_Area_Top.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Top";
            _SalgsBilagNew_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1700, 55);
            _SalgsBilagNew_Toolbars_Dock_Area_Top.ToolbarsManager = ultraToolbarsManager1;
            ultraToolbarsManager1.DesignerFlags = 1;
            ultraToolbarsManager1.DockWithinContainer = this;
            ultraToolbarsManager1.DockWithinContainerBaseType = typeof(Form);
            ultraToolbarsManager1.MdiMergeable = false;
            ultraToolbarsManager1.Office2007UICompatibility = false;
			ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
			ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
			ultraToolbarsManager1.Ribbon.Visible = true;
            ultraToolbarsManager1.BeforeShortcutKeyProcessed += new Infragistics.Win.UltraWinToolbars.BeforeShortcutKeyProcessedEventHandler(ultraToolbarsManager1_BeforeShortcutKeyProcessed);
            ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(ultraToolbarsManager1_ToolClick);
            ultraToolbarsManager1.ToolKeyDown += new Infragistics.Win.UltraWinToolbars.ToolKeyEventHandler(ultraToolbarsManager1_ToolKeyDown);
			//
			//_SalgsBilagNew_Toolbars_Dock_Area_Bottom
			//
			this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 792);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Bottom";
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1700, 8);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            //
            //_SalgsBilagNew_Toolbars_Dock_Area_Left
            //
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Left";
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 737);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            //
            //_SalgsBilagNew_Toolbars_Dock_Area_Right
            //
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1692, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Right";
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 737);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            //
            //SalesOrder_Fill_Panel
            //
            SalesOrder_Fill_Panel.ClientArea.Controls.Add(mcTabMain);
            SalesOrder_Fill_Panel.ClientArea.Controls.Add(PnlTotals);
            SalesOrder_Fill_Panel.ClientArea.Controls.Add(local_menu_splitter);
            SalesOrder_Fill_Panel.ClientArea.Controls.Add(local_menu_pnl);
            SalesOrder_Fill_Panel.Cursor = Cursors.Default;
            SalesOrder_Fill_Panel.Dock = DockStyle.Fill;
            SalesOrder_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            SalesOrder_Fill_Panel.Name = "SalesOrder_Fill_Panel";
            SalesOrder_Fill_Panel.Size = new System.Drawing.Size(1684, 737);
            SalesOrder_Fill_Panel.TabIndex = 9;
            //
            //mcTabMain
            //
            mcTabMain.Controls.Add(ultraTabSharedControlsPage1);
            mcTabMain.Controls.Add(ultraTabPageControl1);
            mcTabMain.Controls.Add(ultraTabPageControl2);
            mcTabMain.Controls.Add(ultraTabPageControl4);
            mcTabMain.Controls.Add(ultraTabPageControl3);
            mcTabMain.Dock = DockStyle.Fill;
            mcTabMain.Location = new Point(0, 0);
            mcTabMain.Name = "mcTabMain";
            mcTabMain.SharedControlsPage = ultraTabSharedControlsPage1;
            mcTabMain.Size = new Size(1480, 702);
            mcTabMain.TabIndex = 582;
            UltraTab2.TabPage = ultraTabPageControl1;
            UltraTab2.Text = "Liste";
            UltraTab3.TabPage = ultraTabPageControl2;
            UltraTab3.Text = "Bilag ( Salg )";
            tab_bilag_describe.TabPage = ultraTabPageControl3;
            tab_bilag_describe.Text = "Beskrivelser";
            UltraTab4.TabPage = ultraTabPageControl4;
            UltraTab4.Text = "Ekstra oplysninger";
            mcTabMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			UltraTab2,
			UltraTab3,
			tab_bilag_describe,
			UltraTab4});
            mcTabMain.TabStop = false;
            //
            //ultraTabSharedControlsPage1
            //
            ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            ultraTabSharedControlsPage1.Size = new Size(1476, 676);
            //
            //local_menu_splitter
            //
            local_menu_splitter.BackColor = SystemColors.Control;
            local_menu_splitter.ButtonExtent = 100;
            local_menu_splitter.Dock = DockStyle.Right;
            local_menu_splitter.Location = new Point(1480, 0);
            local_menu_splitter.Name = "local_menu_splitter";
            local_menu_splitter.RestoreExtent = 200;
            local_menu_splitter.Size = new Size(4, 737);
            local_menu_splitter.TabIndex = 580;
            local_menu_splitter.CollapsedChanging += new EventHandler(local_menu_splitter_CollapsedChanging);
            local_menu_splitter.MouseEnter += new EventHandler(local_menu_splitter_MouseEnter);
            local_menu_splitter.MouseLeave += new EventHandler(local_menu_splitter_MouseLeave);
            //
            //local_menu_pnl
            //
            local_menu_pnl.ClientArea.Controls.Add(local_menu);
            local_menu_pnl.Dock = DockStyle.Right;
            local_menu_pnl.Location = new Point(1484, 0);
            local_menu_pnl.Name = "local_menu_pnl";
            local_menu_pnl.Size = new Size(200, 737);
            local_menu_pnl.TabIndex = 581;
            //
            //local_menu
            //
            local_menu.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            local_menu.Dock = DockStyle.Fill;
            UltraExplorerBarItem_list_toexcell.Key = "list_to_excel";
            UltraExplorerBarItem_list_toexcell.Text = "Liste til Excel";
            item_toexcel.Key = "lines_to_excel";
            item_toexcel.Text = "Linjer til Excel";
            UltraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
			UltraExplorerBarItem_list_toexcell,
			item_toexcel});
            UltraExplorerBarGroup1.Text = "Eksporter data";
            item_upd_prices.Key = "upd_line_prices";
            item_upd_prices.Text = "Linje priser";
            item_upd_prices.ToolTipText = "Opdater kostpris, listepris eller saglspris";
            item_upd_items.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
			item_upd_prices});
            item_upd_items.Key = "upd_lines";
            item_upd_items.Text = "Opdatere linjer";
            UltraExplorerBarItem4.Key = "copy_order";
            UltraExplorerBarItem4.Text = "Kopier ordre";
            copy.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
			UltraExplorerBarItem4});
            copy.Text = "Kopiering";
            UltraExplorerBarItem10.Key = "line_label";
            UltraExplorerBarItem10.Text = "Linje label";
            reports.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
			UltraExplorerBarItem10});
            reports.Text = "Udskrifter";
            local_menu.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
			UltraExplorerBarGroup1,
			item_upd_items,
			copy,
			reports});
            local_menu.Location = new Point(0, 0);
            local_menu.Name = "local_menu";
            local_menu.Size = new Size(200, 737);
            local_menu.StyleLibraryName = "ExploreSubMenu";
            local_menu.TabIndex = 0;
            local_menu.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            local_menu.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.OutlookNavigationPaneMini;
			ToolTipManager.ContainingControl = this;
			local_menu.ItemClick += new ItemClickEventHandler(local_menu_ItemClick);
			this.TimerGridRefresh.Tick += new System.EventHandler(this.TimerGridRefresh_Tick);
            //
            //SalesOrder
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1700, 800);
            this.Controls.Add(SalesOrder_Fill_Panel);
            this.Controls.Add(_SalgsBilagNew_Toolbars_Dock_Area_Left);
            this.Controls.Add(_SalgsBilagNew_Toolbars_Dock_Area_Right);
            this.Controls.Add(_SalgsBilagNew_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(_SalgsBilagNew_Toolbars_Dock_Area_Top);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "SalesOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SalesOrder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SalesOrder_FormClosing);
			this.Load += new System.EventHandler(this.SalesOrder_Load);
            this.Shown += new System.EventHandler(this.SalesOrder_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(SalesOrder_KeyDown);

            this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GridOrders)).EndInit();
            this.context_menu_list.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.TbxSecondWoNo)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.GbDocFolder)).EndInit();
            this.GbDocFolder.ResumeLayout(false);
            this.GbDocFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDocFolderPath)).EndInit();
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
            PnlTotals.ClientArea.ResumeLayout(false);
            PnlTotals.ResumeLayout(false);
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
            SalesOrder_Fill_Panel.ClientArea.ResumeLayout(false);
            SalesOrder_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTabMain)).EndInit();
            mcTabMain.ResumeLayout(false);
            local_menu_pnl.ClientArea.ResumeLayout(false);
            local_menu_pnl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
