using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinProgressBar;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.Salg.Utilities;
using Landaro.EDI;
using Message_box = System.Windows.Forms.MessageBox;
using Microsoft.Win32;
using _SystemException = System.Exception;
using FasterReport = FastReport;
using System.Net.Mail;
using System.Drawing.Printing;
using Landaro.Produktion;
using ToolLib;

namespace Landaro.Salg {
    public partial class sales_order_form : System.Windows.Forms.Form {
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponentPart6() {
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup js = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem jt = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ju = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup jv = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem jw = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup jx = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem jy = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            System.ComponentModel.ComponentResourceManager jz = new System.ComponentModel.ComponentResourceManager(typeof(sales_order_form));
            this.local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.local_menu_splitter.ButtonExtent = 100;
            this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_splitter.Location = new System.Drawing.Point(1434, 0);
            this.local_menu_splitter.Name = "local_menu_splitter";
            this.local_menu_splitter.RestoreExtent = 200;
            this.local_menu_splitter.Size = new System.Drawing.Size(10, 737);
            this.local_menu_splitter.TabIndex = 580;
            this.local_menu_splitter.CollapsedChanging += new System.EventHandler(this.local_menu_splitter_CollapsedChanging);
            // local_menu_pnl
            // local_menu_pnl.ClientArea
            this.local_menu_pnl.ClientArea.Controls.Add(this.local_menu);
            this.local_menu_pnl.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_pnl.Location = new System.Drawing.Point(1444, 0);
            this.local_menu_pnl.Name = "local_menu_pnl";
            this.local_menu_pnl.Size = new System.Drawing.Size(0, 737);
            this.local_menu_pnl.TabIndex = 581;
            // local_menu
            this.local_menu.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.local_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            jt.Key = "list_to_excel";
            jt.Text = "Liste til Excel";
            ju.Key = "lines_to_excel";
            ju.Text = "Linjer til Excel";
            js.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            jt,
            ju});
            js.Text = "Eksporter data";
            jw.Key = "upd_line_prices";
            jw.Text = "Linje priser";
            jw.ToolTipText = "Opdater kostpris, listepris eller saglspris";
            jv.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            jw});
            jv.Key = "upd_lines";
            jv.Text = "Opdatere linjer";
            jy.Key = "copy_order";
            jy.Text = "Kopier ordre";
            jx.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            jy});
            jx.Text = "Kopiering";
            this.local_menu.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            js,
            jv,
            jx});
            this.local_menu.Location = new System.Drawing.Point(0, 0);
            this.local_menu.Name = "local_menu";
            this.local_menu.Size = new System.Drawing.Size(0, 737);
            this.local_menu.StyleLibraryName = "LandaroStyle";
            this.local_menu.StyleSetName = "ExplorerBar_sub";
            this.local_menu.TabIndex = 0;
            this.local_menu.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.local_menu.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.local_menu.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.local_menu_ItemClick);
            // ToolTipManager
            this.ToolTipManager.ContainingControl = this;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1460, 800);
            this.Controls.Add(this.sales_order_form_Fill_Panel);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(jz.GetObject("$this.Icon")));
            this.Name = "sales_order_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "sales_order_form";
            this.Load += new System.EventHandler(this.sales_order_form_Load);
            this.Shown += new System.EventHandler(this.sales_order_form_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sales_order_form_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_sales_order_list)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLines)).EndInit();
            this.context_menu_lines.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Line)).EndInit();
            // ultraPanel1.ClientArea
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_detail_fak)).EndInit();
            this.gb_detail_fak.ResumeLayout(false);
            this.gb_detail_fak.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rb_no_excise_tax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invoice_amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invoice_text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotDetailInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfo)).EndInit();
            this.gbDebinfo.ResumeLayout(false);
            this.gbDebinfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_locations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_land)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeLeveret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeFaktureret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatblb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoice_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValutaInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOrdreStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEanFinKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKundeRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPDFMail_tmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrisKode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEankontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOrdreReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBilagsnr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFakKundeNr)).EndInit();
            this.pLinjer.ResumeLayout(false);
            this.pLinjer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalFakAntal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalLevAntal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrLinje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrEnhed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeRabatBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalBelobInklMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsPligtigBelob)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_emailadr)).EndInit();
            this.gb_emailadr.ResumeLayout(false);
            this.gb_emailadr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_book)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_delivery_note)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_offer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_default)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfoLev)).EndInit();
            this.gbDebinfoLev.ResumeLayout(false);
            this.gbDebinfoLev.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevMobil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevTlf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevKundeNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_delivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.samle_items)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Head)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_order_processing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgInfoToThisInvoiceTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.sales_order_form_Fill_Panel.ClientArea.ResumeLayout(false);
            this.sales_order_form_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).EndInit();
            this.gbTotaler.ResumeLayout(false);
            this.gbTotaler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrFaktura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPct)).EndInit();
            this.local_menu_pnl.ClientArea.ResumeLayout(false);
            this.local_menu_pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
