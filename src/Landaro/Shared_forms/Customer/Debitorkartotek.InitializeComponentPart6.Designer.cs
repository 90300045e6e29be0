namespace Landaro.Shared_forms.Customer
{
    public partial class Debitorkartotek : System.Windows.Forms.Form
    {
        private void InitializeComponentPart6()
        {
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup erb = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem erc = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem erd = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ere = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem erf = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem erg = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem erh = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem eri = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem erj = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem erk = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem erl = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem erm = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ern = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ero = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem erp = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem erq = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();

            // 
            // Local_menu_splitter
            // 
            this.Local_menu_splitter.Location = new System.Drawing.Point(1636, 0);
            this.Local_menu_splitter.Name = "Local_menu_splitter";
            this.Local_menu_splitter.RestoreExtent = 200;
            this.Local_menu_splitter.Size = new System.Drawing.Size(10, 973);
            this.Local_menu_splitter.TabIndex = 19;
            // 
            // panelRight
            // 
            this.panelRight.ClientArea.Controls.Add(this.ultraExplorerBarLeft);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(1646, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(200, 973);
            this.panelRight.TabIndex = 18;
            // 
            // ultraExplorerBarLeft
            // 
            this.ultraExplorerBarLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            erb.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            erc,
            erd,
            ere,
            erf,
            erg,
            erh,
            eri,
            erj,
            erk,
            erl,
            erm});
            erb.Key = "localmenu";
            erb.Text = "Lokalmenu";
            ern.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ero,
            erp,
            erq});
            ern.Text = "Debitorkartotek";
            this.ultraExplorerBarLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            erb,
            ern});
            this.ultraExplorerBarLeft.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBarLeft.Name = "ultraExplorerBarLeft";
            this.ultraExplorerBarLeft.Size = new System.Drawing.Size(200, 973);
            this.ultraExplorerBarLeft.StyleLibraryName = "ExploreSubMenu";
            this.ultraExplorerBarLeft.TabIndex = 0;
            this.ultraExplorerBarLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.ultraExplorerBarLeft.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBarLeft_ItemClick);
            this.ultraExplorerBarLeft.Leave += new System.EventHandler(this.ultraExplorerBarLeft_Leave);
            // 
            // erc
            // 
            erc.Settings.SeparatorStyle = Infragistics.Win.UltraWinExplorerBar.SeparatorStyle.Visible;
            erc.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.NoLink;
            erc.Text = "New Item";
            // 
            // erd
            // 
            erd.Key = "Kontoudtog";
            erd.Text = "Kontoudtog";
            erd.Visible = false;
            // 
            // ere
            // 
            ere.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.NoLink;
            ere.Text = "New Item";
            ere.Visible = false;
            // 
            // erf
            // 
            erf.Key = "pris_rabat";
            erf.Text = "Pris Rabat (debitor)";
            // 
            // erg
            // 
            erg.Key = "avance";
            erg.Text = "Avance (Debitor)";
            // 
            // erh
            // 
            erh.Settings.SeparatorStyle = Infragistics.Win.UltraWinExplorerBar.SeparatorStyle.Visible;
            erh.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.NoLink;
            erh.Text = "New Item";
            // 
            // eri
            // 
            eri.Key = "Adresses";
            eri.Text = "Vis Adresser";
            eri.ToolTipText = "Oprettet/vedligeholde kontakter til denne debitor";
            // 
            // erj
            // 
            erj.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.NoLink;
            erj.Text = "New Item";
            // 
            // erk
            // 
            erk.Key = "show_workorders_closed";
            erk.Text = "Vis lukkede Arb.ordre";
            // 
            // erl
            // 
            erl.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.NoLink;
            erl.Text = "New Item";
            // 
            // erm
            // 
            erm.Key = "merge_debitor";
            erm.Text = "Sammenlæg debitor";
            // 
            // ero
            // 
            ero.Key = "show_full";
            ero.Text = "Vis alle debitor";
            // 
            // erp
            // 
            erp.Key = "show_active";
            erp.Text = "Vis aktive debitor";
            // 
            // erq
            // 
            erq.Key = "active_inactive";
            erq.Text = "Debitor aktiv/inaktiv";

            //
            // val_debitor
            //
            val_debitor.Validating += new Infragistics.Win.Misc.ValidatingHandler(val_debitor_Validating);
            
            // 
            // DebitorKartotek
            // 
            this.ToolTip_short_cut.ContainingControl = this;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1862, 1036);
            this.Controls.Add(this.MedlemsKartotek_Fill_Panel);
            this.Controls.Add(this._Debitorkartotek_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Debitorkartotek_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Debitorkartotek_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Debitorkartotek_Toolbars_Dock_Area_Top);
            this.KeyPreview = true;
            this.Name = "Debitorkartotek";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Debitorkartotek";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Debitorkartotek_FormClosing);
            this.Load += new System.EventHandler(this.DebitorKartotek_Load);
            this.Shown += new System.EventHandler(this.Debitorkartotek_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DebitorKartotek_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDebitor)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.PnlGenerel.ClientArea.ResumeLayout(false);
            this.PnlGenerel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Gb_DebitorStamdata)).EndInit();
            this.Gb_DebitorStamdata.ResumeLayout(false);
            this.Gb_DebitorStamdata.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eDebitorNr02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMobil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eKontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eHjemmeside)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eTelefon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBynavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eCVRNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDebitorNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSpærret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_subscriptions)).EndInit();
            this.gb_subscriptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_abb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gb_DebitorSettings)).EndInit();
            this.Gb_DebitorSettings.ResumeLayout(false);
            this.Gb_DebitorSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbTimeEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBetalingskode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_SalesPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAvanceGruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePrintFak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFastRabatProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRabatGruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndbetaling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSalgPrisKode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSidstebevægelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eValuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eGruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePDFFak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEFak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxBudget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbForfaldenSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_service)).EndInit();
            this.gb_service.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_service)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbBin)).EndInit();
            this.GbBin.ResumeLayout(false);
            this.GbBin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eUdskrivKontoUdtog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eFakturereTil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCiffercheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBSNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_order_processing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMomskode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eRykkerkode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eRentesats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eKreditMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_workorder)).EndInit();
            this.gb_workorder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_workorders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbEInvoice)).EndInit();
            this.GbEInvoice.ResumeLayout(false);
            this.GbEInvoice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eEANNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEANKontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEanFinKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKundeRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbButtons)).EndInit();
            this.GbButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbTexts)).EndInit();
            this.GbTexts.ResumeLayout(false);
            this.GbTexts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eLineText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePopupNotat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_invoice)).EndInit();
            this.gb_invoice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_invoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_emailadr)).EndInit();
            this.gb_emailadr.ResumeLayout(false);
            this.gb_emailadr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_book)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_delivery_note)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_offer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_default)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPoster)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbTags)).EndInit();
            this.GbTags.ResumeLayout(false);
            this.GbTags.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gb_Documents)).EndInit();
            this.Gb_Documents.ResumeLayout(false);
            this.Gb_Documents.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_DocFolderName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbPayment)).EndInit();
            this.GbPayment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbxSupplierPaymentService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbEksterneSys)).EndInit();
            this.gbEksterneSys.ResumeLayout(false);
            this.gbEksterneSys.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbShow_in_webshop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_deleviry)).EndInit();
            this.gb_deleviry.ResumeLayout(false);
            this.gb_deleviry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_delivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_invoice_settings)).EndInit();
            this.gb_invoice_settings.ResumeLayout(false);
            this.gb_invoice_settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoice_report)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoice_serie_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMoreSettings)).EndInit();
            this.gbMoreSettings.ResumeLayout(false);
            this.gbMoreSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbIs_use_for_template)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIs_active)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_line_typing)).EndInit();
            this.gb_line_typing.ResumeLayout(false);
            this.gb_line_typing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eInclMoms)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_notes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_full_text)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            this.PnlTexts.ClientArea.ResumeLayout(false);
            this.PnlTexts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Gb10Texts)).EndInit();
            this.Gb10Texts.ResumeLayout(false);
            this.TblTexts.ResumeLayout(false);
            this.PnlText09.ClientArea.ResumeLayout(false);
            this.PnlText09.ClientArea.PerformLayout();
            this.PnlText09.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxText09)).EndInit();
            this.PnlText08.ClientArea.ResumeLayout(false);
            this.PnlText08.ClientArea.PerformLayout();
            this.PnlText08.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxText08)).EndInit();
            this.PnlText07.ClientArea.ResumeLayout(false);
            this.PnlText07.ClientArea.PerformLayout();
            this.PnlText07.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxText07)).EndInit();
            this.PnlText06.ClientArea.ResumeLayout(false);
            this.PnlText06.ClientArea.PerformLayout();
            this.PnlText06.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxText06)).EndInit();
            this.PnlText05.ClientArea.ResumeLayout(false);
            this.PnlText05.ClientArea.PerformLayout();
            this.PnlText05.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxText05)).EndInit();
            this.PnlText04.ClientArea.ResumeLayout(false);
            this.PnlText04.ClientArea.PerformLayout();
            this.PnlText04.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxText04)).EndInit();
            this.PnlText03.ClientArea.ResumeLayout(false);
            this.PnlText03.ClientArea.PerformLayout();
            this.PnlText03.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxText03)).EndInit();
            this.PnlText02.ClientArea.ResumeLayout(false);
            this.PnlText02.ClientArea.PerformLayout();
            this.PnlText02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxText02)).EndInit();
            this.PnlText00.ClientArea.ResumeLayout(false);
            this.PnlText00.ClientArea.PerformLayout();
            this.PnlText00.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxText00)).EndInit();
            this.PnlText01.ClientArea.ResumeLayout(false);
            this.PnlText01.ClientArea.PerformLayout();
            this.PnlText01.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxText01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.MedlemsKartotek_Fill_Panel.ClientArea.ResumeLayout(false);
            this.MedlemsKartotek_Fill_Panel.ResumeLayout(false);
            this.panelRight.ClientArea.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.val_debitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
