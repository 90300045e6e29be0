namespace Landaro.Shared_forms.Sales {
    partial class BookedSales {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab tab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinTabControl.UltraTab tab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookedSales));
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbEditableData = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbxAllowPaidFromPos = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btn_e_faktura = new Infragistics.Win.Misc.UltraButton();
            this.BtnOpenWo = new Infragistics.Win.Misc.UltraButton();
            this.tbPDFMailAdresse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btn_pdf_faktura = new Infragistics.Win.Misc.UltraButton();
            this.label33 = new Infragistics.Win.Misc.UltraLabel();
            this.label34 = new Infragistics.Win.Misc.UltraLabel();
            this.tbEAN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbEankontakt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label18 = new Infragistics.Win.Misc.UltraLabel();
            this.label17 = new Infragistics.Win.Misc.UltraLabel();
            this.CbTaskType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label50 = new Infragistics.Win.Misc.UltraLabel();
            this.tbEanFinKonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label51 = new Infragistics.Win.Misc.UltraLabel();
            this.tbKundeRef = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbDepartments = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_SalesPerson = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblDepartments = new Infragistics.Win.Misc.UltraLabel();
            this.cbPDFDoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label36 = new Infragistics.Win.Misc.UltraLabel();
            this.cbOIODoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.GbInvoiceData = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxSecondWoNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel70 = new Infragistics.Win.Misc.UltraLabel();
            this.tbValutaInvoice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.cb_land = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.cbForfald = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.grid_serie_numbers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.Tbx_BookBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Lbl_BookBy = new Infragistics.Win.Misc.UltraLabel();
            this.TbxProForma = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new Infragistics.Win.Misc.UltraLabel();
            this.tb_batch_number = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_batch_number = new Infragistics.Win.Misc.UltraLabel();
            this.tbAlfa1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label45 = new Infragistics.Win.Misc.UltraLabel();
            this.tbBetaling = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label16 = new Infragistics.Win.Misc.UltraLabel();
            this.eBilagsType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.eBilagsNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eAdresse2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eAdresse1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new Infragistics.Win.Misc.UltraLabel();
            this.label7 = new Infragistics.Win.Misc.UltraLabel();
            this.label6 = new Infragistics.Win.Misc.UltraLabel();
            this.label5 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.eNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eDebitorNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.eBilagsDato = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbDescriptions = new Infragistics.Win.Misc.UltraGroupBox();
            this.label104 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxWoDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label48 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxWoInternalText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label72 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxWoSolution = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridBookedSales = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridVarelinjer = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.TcDetail = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.cb_totals = new Infragistics.Win.Misc.UltraGroupBox();
            this.label15 = new Infragistics.Win.Misc.UltraLabel();
            this.label14 = new Infragistics.Win.Misc.UltraLabel();
            this.label13 = new Infragistics.Win.Misc.UltraLabel();
            this.label12 = new Infragistics.Win.Misc.UltraLabel();
            this.label11 = new Infragistics.Win.Misc.UltraLabel();
            this.label10 = new Infragistics.Win.Misc.UltraLabel();
            this.label9 = new Infragistics.Win.Misc.UltraLabel();
            this.eIalt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eMoms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eMomsPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eMomspligtigt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eFragt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eBunRabatPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eSubtotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._BookedSales_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._BookedSales_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BookedSales_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BookedSales_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraGridPrintDocument1 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
            this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
            this.local_menu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.TcMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbEditableData)).BeginInit();
            this.GbEditableData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAllowPaidFromPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPDFMailAdresse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEankontakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbTaskType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEanFinKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKundeRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_SalesPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPDFDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOIODoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbInvoiceData)).BeginInit();
            this.GbInvoiceData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxSecondWoNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValutaInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_land)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_serie_numbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_BookBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxProForma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBetaling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBilagsType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBilagsNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDebitorNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBilagsDato)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbDescriptions)).BeginInit();
            this.GbDescriptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxWoDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxWoInternalText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxWoSolution)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBookedSales)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVarelinjer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TcDetail)).BeginInit();
            this.TcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_totals)).BeginInit();
            this.cb_totals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eIalt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMomsPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMomspligtigt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eFragt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBunRabatPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TcMain)).BeginInit();
            this.TcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.AutoScroll = true;
            this.ultraTabPageControl3.Controls.Add(this.GbEditableData);
            this.ultraTabPageControl3.Controls.Add(this.GbInvoiceData);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1833, 204);
            // 
            // GbEditableData
            // 
            this.GbEditableData.Controls.Add(this.CbxAllowPaidFromPos);
            this.GbEditableData.Controls.Add(this.btn_e_faktura);
            this.GbEditableData.Controls.Add(this.BtnOpenWo);
            this.GbEditableData.Controls.Add(this.tbPDFMailAdresse);
            this.GbEditableData.Controls.Add(this.btn_pdf_faktura);
            this.GbEditableData.Controls.Add(this.label33);
            this.GbEditableData.Controls.Add(this.label34);
            this.GbEditableData.Controls.Add(this.tbEAN);
            this.GbEditableData.Controls.Add(this.tbEankontakt);
            this.GbEditableData.Controls.Add(this.label18);
            this.GbEditableData.Controls.Add(this.label17);
            this.GbEditableData.Controls.Add(this.CbTaskType);
            this.GbEditableData.Controls.Add(this.label50);
            this.GbEditableData.Controls.Add(this.tbEanFinKonto);
            this.GbEditableData.Controls.Add(this.label51);
            this.GbEditableData.Controls.Add(this.tbKundeRef);
            this.GbEditableData.Controls.Add(this.cbDepartments);
            this.GbEditableData.Controls.Add(this.cb_SalesPerson);
            this.GbEditableData.Controls.Add(this.lblDepartments);
            this.GbEditableData.Controls.Add(this.cbPDFDoc);
            this.GbEditableData.Controls.Add(this.label36);
            this.GbEditableData.Controls.Add(this.cbOIODoc);
            this.GbEditableData.Dock = System.Windows.Forms.DockStyle.Left;
            this.GbEditableData.Location = new System.Drawing.Point(884, 0);
            this.GbEditableData.Name = "GbEditableData";
            this.GbEditableData.Size = new System.Drawing.Size(603, 204);
            this.GbEditableData.TabIndex = 559;
            this.GbEditableData.Text = "Redigerbar data";
            // 
            // CbxAllowPaidFromPos
            // 
            this.CbxAllowPaidFromPos.Enabled = false;
            this.CbxAllowPaidFromPos.Location = new System.Drawing.Point(10, 175);
            this.CbxAllowPaidFromPos.Name = "CbxAllowPaidFromPos";
            this.CbxAllowPaidFromPos.Size = new System.Drawing.Size(321, 20);
            this.CbxAllowPaidFromPos.TabIndex = 5052;
            this.CbxAllowPaidFromPos.Text = "Kan betales fra Dallelix";
            // 
            // btn_e_faktura
            // 
            this.btn_e_faktura.Location = new System.Drawing.Point(337, 109);
            this.btn_e_faktura.Name = "btn_e_faktura";
            this.btn_e_faktura.Size = new System.Drawing.Size(125, 25);
            this.btn_e_faktura.TabIndex = 260;
            this.btn_e_faktura.Text = "Genskab E-Faktura";
            this.btn_e_faktura.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // BtnOpenWo
            // 
            this.BtnOpenWo.Location = new System.Drawing.Point(337, 144);
            this.BtnOpenWo.Name = "BtnOpenWo";
            this.BtnOpenWo.Size = new System.Drawing.Size(125, 25);
            this.BtnOpenWo.TabIndex = 280;
            this.BtnOpenWo.Text = "Gå til Arbejdsordre";
            this.BtnOpenWo.Click += new System.EventHandler(this.BtnOpenWo_Click);
            // 
            // tbPDFMailAdresse
            // 
            this.tbPDFMailAdresse.AccessibleDescription = "";
            this.tbPDFMailAdresse.AccessibleName = "";
            this.tbPDFMailAdresse.Enabled = false;
            this.tbPDFMailAdresse.Location = new System.Drawing.Point(97, 25);
            this.tbPDFMailAdresse.Name = "tbPDFMailAdresse";
            this.tbPDFMailAdresse.ReadOnly = true;
            this.tbPDFMailAdresse.Size = new System.Drawing.Size(234, 21);
            this.tbPDFMailAdresse.TabIndex = 160;
            // 
            // btn_pdf_faktura
            // 
            this.btn_pdf_faktura.Location = new System.Drawing.Point(468, 109);
            this.btn_pdf_faktura.Name = "btn_pdf_faktura";
            this.btn_pdf_faktura.Size = new System.Drawing.Size(125, 25);
            this.btn_pdf_faktura.TabIndex = 270;
            this.btn_pdf_faktura.Text = "Gensend PDF-Faktura";
            this.btn_pdf_faktura.Click += new System.EventHandler(this.btn_pdf_faktura_Click);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 53);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 14);
            this.label33.TabIndex = 634;
            this.label33.Text = "GLN / CVR nr.";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 78);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(81, 14);
            this.label34.TabIndex = 635;
            this.label34.Text = "Ordrereference";
            // 
            // tbEAN
            // 
            this.tbEAN.AccessibleDescription = "";
            this.tbEAN.AccessibleName = "";
            this.tbEAN.Enabled = false;
            this.tbEAN.Location = new System.Drawing.Point(97, 50);
            this.tbEAN.Name = "tbEAN";
            this.tbEAN.ReadOnly = true;
            this.tbEAN.Size = new System.Drawing.Size(234, 21);
            this.tbEAN.TabIndex = 170;
            // 
            // tbEankontakt
            // 
            this.tbEankontakt.AccessibleDescription = "";
            this.tbEankontakt.AccessibleName = "";
            this.tbEankontakt.Enabled = false;
            this.tbEankontakt.Location = new System.Drawing.Point(97, 75);
            this.tbEankontakt.Name = "tbEankontakt";
            this.tbEankontakt.ReadOnly = true;
            this.tbEankontakt.Size = new System.Drawing.Size(234, 21);
            this.tbEankontakt.TabIndex = 180;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(354, 78);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(44, 14);
            this.label18.TabIndex = 5051;
            this.label18.Text = "Jobtype";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 28);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(33, 14);
            this.label17.TabIndex = 640;
            this.label17.Text = "Email";
            // 
            // CbTaskType
            // 
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbTaskType.DisplayLayout.Appearance = appearance34;
            this.CbTaskType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbTaskType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.CbTaskType.DisplayLayout.GroupByBox.Appearance = appearance22;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbTaskType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance23;
            this.CbTaskType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance24.BackColor2 = System.Drawing.SystemColors.Control;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbTaskType.DisplayLayout.GroupByBox.PromptAppearance = appearance24;
            this.CbTaskType.DisplayLayout.MaxColScrollRegions = 1;
            this.CbTaskType.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbTaskType.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance25.BackColor = System.Drawing.SystemColors.Highlight;
            appearance25.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbTaskType.DisplayLayout.Override.ActiveRowAppearance = appearance25;
            this.CbTaskType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbTaskType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            this.CbTaskType.DisplayLayout.Override.CardAreaAppearance = appearance27;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            appearance31.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbTaskType.DisplayLayout.Override.CellAppearance = appearance31;
            this.CbTaskType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.CbTaskType.DisplayLayout.Override.CellPadding = 0;
            appearance29.BackColor = System.Drawing.SystemColors.Control;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            this.CbTaskType.DisplayLayout.Override.GroupByRowAppearance = appearance29;
            appearance30.TextHAlignAsString = "Left";
            this.CbTaskType.DisplayLayout.Override.HeaderAppearance = appearance30;
            this.CbTaskType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbTaskType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            this.CbTaskType.DisplayLayout.Override.RowAppearance = appearance33;
            this.CbTaskType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbTaskType.DisplayLayout.Override.TemplateAddRowAppearance = appearance32;
            this.CbTaskType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbTaskType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbTaskType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbTaskType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbTaskType.Location = new System.Drawing.Point(417, 75);
            this.CbTaskType.Name = "CbTaskType";
            this.CbTaskType.ReadOnly = true;
            this.CbTaskType.Size = new System.Drawing.Size(176, 22);
            this.CbTaskType.TabIndex = 250;
            this.CbTaskType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbTaskType_InitializeLayout);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(10, 103);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(69, 14);
            this.label50.TabIndex = 643;
            this.label50.Text = "Finanskonto:";
            // 
            // tbEanFinKonto
            // 
            this.tbEanFinKonto.Enabled = false;
            this.tbEanFinKonto.Location = new System.Drawing.Point(97, 100);
            this.tbEanFinKonto.MaxLength = 15;
            this.tbEanFinKonto.Name = "tbEanFinKonto";
            this.tbEanFinKonto.ReadOnly = true;
            this.tbEanFinKonto.Size = new System.Drawing.Size(234, 21);
            this.tbEanFinKonto.TabIndex = 190;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(10, 128);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(85, 14);
            this.label51.TabIndex = 645;
            this.label51.Text = "Kundereference";
            // 
            // tbKundeRef
            // 
            this.tbKundeRef.Enabled = false;
            this.tbKundeRef.Location = new System.Drawing.Point(97, 125);
            this.tbKundeRef.MaxLength = 300;
            this.tbKundeRef.Name = "tbKundeRef";
            this.tbKundeRef.ReadOnly = true;
            this.tbKundeRef.Size = new System.Drawing.Size(234, 21);
            this.tbKundeRef.TabIndex = 200;
            // 
            // cbDepartments
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDepartments.DisplayLayout.Appearance = appearance3;
            this.cbDepartments.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDepartments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDepartments.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.cbDepartments.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDepartments.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.cbDepartments.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDepartments.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDepartments.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDepartments.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.cbDepartments.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDepartments.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDepartments.DisplayLayout.Override.CellAppearance = appearance10;
            this.cbDepartments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbDepartments.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.cbDepartments.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.cbDepartments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDepartments.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.cbDepartments.DisplayLayout.Override.RowAppearance = appearance13;
            this.cbDepartments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDepartments.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.cbDepartments.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDepartments.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDepartments.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDepartments.Location = new System.Drawing.Point(417, 50);
            this.cbDepartments.Name = "cbDepartments";
            this.cbDepartments.ReadOnly = true;
            this.cbDepartments.Size = new System.Drawing.Size(176, 22);
            this.cbDepartments.TabIndex = 240;
            this.cbDepartments.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDepartments_InitializeLayout);
            // 
            // cb_SalesPerson
            // 
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_SalesPerson.DisplayLayout.Appearance = appearance63;
            this.cb_SalesPerson.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_SalesPerson.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.Appearance = appearance39;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            this.cb_SalesPerson.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_SalesPerson.DisplayLayout.MaxRowScrollRegions = 1;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_SalesPerson.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_SalesPerson.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            this.cb_SalesPerson.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_SalesPerson.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.Override.CardAreaAppearance = appearance44;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            appearance45.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_SalesPerson.DisplayLayout.Override.CellAppearance = appearance45;
            this.cb_SalesPerson.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_SalesPerson.DisplayLayout.Override.CellPadding = 0;
            appearance46.BackColor = System.Drawing.SystemColors.Control;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.Override.GroupByRowAppearance = appearance46;
            appearance47.TextHAlignAsString = "Left";
            this.cb_SalesPerson.DisplayLayout.Override.HeaderAppearance = appearance47;
            this.cb_SalesPerson.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_SalesPerson.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            this.cb_SalesPerson.DisplayLayout.Override.RowAppearance = appearance48;
            this.cb_SalesPerson.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_SalesPerson.DisplayLayout.Override.TemplateAddRowAppearance = appearance49;
            this.cb_SalesPerson.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_SalesPerson.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_SalesPerson.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_SalesPerson.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_SalesPerson.Location = new System.Drawing.Point(417, 25);
            this.cb_SalesPerson.Name = "cb_SalesPerson";
            this.cb_SalesPerson.ReadOnly = true;
            this.cb_SalesPerson.Size = new System.Drawing.Size(176, 22);
            this.cb_SalesPerson.TabIndex = 230;
            this.cb_SalesPerson.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_SalesPerson_InitializeLayout);
            // 
            // lblDepartments
            // 
            this.lblDepartments.AutoSize = true;
            this.lblDepartments.Location = new System.Drawing.Point(354, 53);
            this.lblDepartments.Name = "lblDepartments";
            this.lblDepartments.Size = new System.Drawing.Size(45, 14);
            this.lblDepartments.TabIndex = 5022;
            this.lblDepartments.Text = "Afdeling";
            // 
            // cbPDFDoc
            // 
            this.cbPDFDoc.Enabled = false;
            this.cbPDFDoc.Location = new System.Drawing.Point(10, 153);
            this.cbPDFDoc.Name = "cbPDFDoc";
            this.cbPDFDoc.Size = new System.Drawing.Size(126, 20);
            this.cbPDFDoc.TabIndex = 210;
            this.cbPDFDoc.Text = "Afsendt som PDF";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(354, 27);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(41, 14);
            this.label36.TabIndex = 5026;
            this.label36.Text = "Sælger";
            // 
            // cbOIODoc
            // 
            this.cbOIODoc.Enabled = false;
            this.cbOIODoc.Location = new System.Drawing.Point(178, 153);
            this.cbOIODoc.Name = "cbOIODoc";
            this.cbOIODoc.Size = new System.Drawing.Size(153, 20);
            this.cbOIODoc.TabIndex = 220;
            this.cbOIODoc.Text = "Afsendt som E-faktura";
            // 
            // GbInvoiceData
            // 
            this.GbInvoiceData.Controls.Add(this.TbxSecondWoNo);
            this.GbInvoiceData.Controls.Add(this.ultraLabel70);
            this.GbInvoiceData.Controls.Add(this.tbValutaInvoice);
            this.GbInvoiceData.Controls.Add(this.ultraLabel29);
            this.GbInvoiceData.Controls.Add(this.cb_land);
            this.GbInvoiceData.Controls.Add(this.ultraLabel14);
            this.GbInvoiceData.Controls.Add(this.cbForfald);
            this.GbInvoiceData.Controls.Add(this.ultraLabel20);
            this.GbInvoiceData.Controls.Add(this.grid_serie_numbers);
            this.GbInvoiceData.Controls.Add(this.Tbx_BookBy);
            this.GbInvoiceData.Controls.Add(this.Lbl_BookBy);
            this.GbInvoiceData.Controls.Add(this.TbxProForma);
            this.GbInvoiceData.Controls.Add(this.label19);
            this.GbInvoiceData.Controls.Add(this.tb_batch_number);
            this.GbInvoiceData.Controls.Add(this.l_batch_number);
            this.GbInvoiceData.Controls.Add(this.tbAlfa1);
            this.GbInvoiceData.Controls.Add(this.label45);
            this.GbInvoiceData.Controls.Add(this.tbBetaling);
            this.GbInvoiceData.Controls.Add(this.label16);
            this.GbInvoiceData.Controls.Add(this.eBilagsType);
            this.GbInvoiceData.Controls.Add(this.eBilagsNr);
            this.GbInvoiceData.Controls.Add(this.eBy);
            this.GbInvoiceData.Controls.Add(this.ePostNr);
            this.GbInvoiceData.Controls.Add(this.eAdresse2);
            this.GbInvoiceData.Controls.Add(this.eAdresse1);
            this.GbInvoiceData.Controls.Add(this.label8);
            this.GbInvoiceData.Controls.Add(this.label7);
            this.GbInvoiceData.Controls.Add(this.label6);
            this.GbInvoiceData.Controls.Add(this.label5);
            this.GbInvoiceData.Controls.Add(this.label4);
            this.GbInvoiceData.Controls.Add(this.label3);
            this.GbInvoiceData.Controls.Add(this.label2);
            this.GbInvoiceData.Controls.Add(this.eNavn);
            this.GbInvoiceData.Controls.Add(this.eDebitorNr);
            this.GbInvoiceData.Controls.Add(this.label1);
            this.GbInvoiceData.Controls.Add(this.eBilagsDato);
            this.GbInvoiceData.Dock = System.Windows.Forms.DockStyle.Left;
            this.GbInvoiceData.Location = new System.Drawing.Point(0, 0);
            this.GbInvoiceData.Name = "GbInvoiceData";
            this.GbInvoiceData.Size = new System.Drawing.Size(884, 204);
            this.GbInvoiceData.TabIndex = 558;
            this.GbInvoiceData.Text = "Faktura";
            // 
            // TbxSecondWoNo
            // 
            this.TbxSecondWoNo.Location = new System.Drawing.Point(547, 106);
            this.TbxSecondWoNo.Name = "TbxSecondWoNo";
            this.TbxSecondWoNo.ReadOnly = true;
            this.TbxSecondWoNo.Size = new System.Drawing.Size(89, 21);
            this.TbxSecondWoNo.TabIndex = 130;
            // 
            // ultraLabel70
            // 
            this.ultraLabel70.AutoSize = true;
            this.ultraLabel70.Location = new System.Drawing.Point(469, 109);
            this.ultraLabel70.Name = "ultraLabel70";
            this.ultraLabel70.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel70.TabIndex = 5098;
            this.ultraLabel70.Text = "Sagsnr.";
            // 
            // tbValutaInvoice
            // 
            this.tbValutaInvoice.Enabled = false;
            this.tbValutaInvoice.Location = new System.Drawing.Point(547, 52);
            this.tbValutaInvoice.Name = "tbValutaInvoice";
            this.tbValutaInvoice.ReadOnly = true;
            this.tbValutaInvoice.Size = new System.Drawing.Size(89, 21);
            this.tbValutaInvoice.TabIndex = 5094;
            this.tbValutaInvoice.TabStop = false;
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.AutoSize = true;
            this.ultraLabel29.Location = new System.Drawing.Point(469, 56);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(36, 14);
            this.ultraLabel29.TabIndex = 5095;
            this.ultraLabel29.Text = "Valuta";
            // 
            // cb_land
            // 
            this.cb_land.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.cb_land.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cb_land.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_land.DisplayLayout.Appearance = appearance55;
            this.cb_land.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_land.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance56.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_land.DisplayLayout.GroupByBox.Appearance = appearance56;
            appearance57.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_land.DisplayLayout.GroupByBox.BandLabelAppearance = appearance57;
            this.cb_land.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance58.BackColor2 = System.Drawing.SystemColors.Control;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance58.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_land.DisplayLayout.GroupByBox.PromptAppearance = appearance58;
            this.cb_land.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_land.DisplayLayout.MaxRowScrollRegions = 1;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_land.DisplayLayout.Override.ActiveCellAppearance = appearance59;
            appearance60.BackColor = System.Drawing.SystemColors.Highlight;
            appearance60.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_land.DisplayLayout.Override.ActiveRowAppearance = appearance60;
            this.cb_land.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_land.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            this.cb_land.DisplayLayout.Override.CardAreaAppearance = appearance65;
            appearance66.BorderColor = System.Drawing.Color.Silver;
            appearance66.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_land.DisplayLayout.Override.CellAppearance = appearance66;
            this.cb_land.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_land.DisplayLayout.Override.CellPadding = 0;
            appearance67.BackColor = System.Drawing.SystemColors.Control;
            appearance67.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance67.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance67.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance67.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_land.DisplayLayout.Override.GroupByRowAppearance = appearance67;
            appearance68.TextHAlignAsString = "Left";
            this.cb_land.DisplayLayout.Override.HeaderAppearance = appearance68;
            this.cb_land.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_land.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance69.BackColor = System.Drawing.SystemColors.Window;
            appearance69.BorderColor = System.Drawing.Color.Silver;
            this.cb_land.DisplayLayout.Override.RowAppearance = appearance69;
            this.cb_land.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance70.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_land.DisplayLayout.Override.TemplateAddRowAppearance = appearance70;
            this.cb_land.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_land.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_land.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_land.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_land.LimitToList = true;
            this.cb_land.Location = new System.Drawing.Point(68, 148);
            this.cb_land.Name = "cb_land";
            this.cb_land.ReadOnly = true;
            this.cb_land.Size = new System.Drawing.Size(220, 24);
            this.cb_land.TabIndex = 5087;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(5, 152);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(29, 14);
            this.ultraLabel14.TabIndex = 5088;
            this.ultraLabel14.Text = "Land";
            // 
            // cbForfald
            // 
            this.cbForfald.Location = new System.Drawing.Point(364, 99);
            this.cbForfald.Name = "cbForfald";
            this.cbForfald.NonAutoSizeHeight = 21;
            this.cbForfald.ReadOnly = true;
            this.cbForfald.Size = new System.Drawing.Size(89, 21);
            this.cbForfald.TabIndex = 5085;
            this.cbForfald.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.AutoSize = true;
            this.ultraLabel20.Location = new System.Drawing.Point(301, 102);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel20.TabIndex = 5086;
            this.ultraLabel20.Text = "Forfalddato";
            // 
            // grid_serie_numbers
            // 
            this.grid_serie_numbers.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_serie_numbers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_serie_numbers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_serie_numbers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_serie_numbers.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_serie_numbers.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_serie_numbers.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_serie_numbers.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grid_serie_numbers.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grid_serie_numbers.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_serie_numbers.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grid_serie_numbers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_serie_numbers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_serie_numbers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_serie_numbers.DisplayLayout.Override.CellPadding = 0;
            this.grid_serie_numbers.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.grid_serie_numbers.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_serie_numbers.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_serie_numbers.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_serie_numbers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_serie_numbers.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_serie_numbers.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_serie_numbers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_serie_numbers.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_serie_numbers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_serie_numbers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_serie_numbers.DisplayLayout.UseFixedHeaders = true;
            this.grid_serie_numbers.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_serie_numbers.Location = new System.Drawing.Point(660, 49);
            this.grid_serie_numbers.Name = "grid_serie_numbers";
            this.grid_serie_numbers.Size = new System.Drawing.Size(215, 146);
            this.grid_serie_numbers.TabIndex = 150;
            this.grid_serie_numbers.Text = "ultraGrid1";
            this.grid_serie_numbers.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_serie_numbers_InitializeLayout);
            // 
            // Tbx_BookBy
            // 
            this.Tbx_BookBy.AccessibleDescription = "";
            this.Tbx_BookBy.AccessibleName = "";
            this.Tbx_BookBy.Location = new System.Drawing.Point(547, 25);
            this.Tbx_BookBy.Name = "Tbx_BookBy";
            this.Tbx_BookBy.ReadOnly = true;
            this.Tbx_BookBy.Size = new System.Drawing.Size(89, 21);
            this.Tbx_BookBy.TabIndex = 130;
            this.Tbx_BookBy.Visible = false;
            // 
            // Lbl_BookBy
            // 
            this.Lbl_BookBy.AutoSize = true;
            this.Lbl_BookBy.Location = new System.Drawing.Point(469, 29);
            this.Lbl_BookBy.Name = "Lbl_BookBy";
            this.Lbl_BookBy.Size = new System.Drawing.Size(53, 14);
            this.Lbl_BookBy.TabIndex = 5062;
            this.Lbl_BookBy.Text = "Bogført af";
            this.Lbl_BookBy.Visible = false;
            // 
            // TbxProForma
            // 
            this.TbxProForma.Location = new System.Drawing.Point(547, 79);
            this.TbxProForma.Name = "TbxProForma";
            this.TbxProForma.ReadOnly = true;
            this.TbxProForma.Size = new System.Drawing.Size(89, 21);
            this.TbxProForma.TabIndex = 120;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(469, 83);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(51, 14);
            this.label19.TabIndex = 5052;
            this.label19.Text = "Proforma";
            // 
            // tb_batch_number
            // 
            this.tb_batch_number.AccessibleDescription = "";
            this.tb_batch_number.AccessibleName = "";
            this.tb_batch_number.Location = new System.Drawing.Point(713, 22);
            this.tb_batch_number.Name = "tb_batch_number";
            this.tb_batch_number.ReadOnly = true;
            this.tb_batch_number.Size = new System.Drawing.Size(162, 21);
            this.tb_batch_number.TabIndex = 140;
            // 
            // l_batch_number
            // 
            this.l_batch_number.AutoSize = true;
            this.l_batch_number.Location = new System.Drawing.Point(657, 25);
            this.l_batch_number.Name = "l_batch_number";
            this.l_batch_number.Size = new System.Drawing.Size(49, 14);
            this.l_batch_number.TabIndex = 5027;
            this.l_batch_number.Text = "Batch nr.";
            // 
            // tbAlfa1
            // 
            this.tbAlfa1.Location = new System.Drawing.Point(68, 174);
            this.tbAlfa1.Name = "tbAlfa1";
            this.tbAlfa1.ReadOnly = true;
            this.tbAlfa1.Size = new System.Drawing.Size(385, 21);
            this.tbAlfa1.TabIndex = 80;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(5, 178);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(57, 14);
            this.label45.TabIndex = 647;
            this.label45.Text = "Ordretekst";
            // 
            // tbBetaling
            // 
            this.tbBetaling.AccessibleDescription = "";
            this.tbBetaling.AccessibleName = "";
            this.tbBetaling.Enabled = false;
            this.tbBetaling.Location = new System.Drawing.Point(364, 49);
            this.tbBetaling.Name = "tbBetaling";
            this.tbBetaling.ReadOnly = true;
            this.tbBetaling.Size = new System.Drawing.Size(89, 21);
            this.tbBetaling.TabIndex = 100;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(301, 53);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(45, 14);
            this.label16.TabIndex = 638;
            this.label16.Text = "Betaling";
            // 
            // eBilagsType
            // 
            this.eBilagsType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.eBilagsType.Location = new System.Drawing.Point(364, 25);
            this.eBilagsType.Name = "eBilagsType";
            this.eBilagsType.ReadOnly = true;
            this.eBilagsType.Size = new System.Drawing.Size(89, 22);
            this.eBilagsType.TabIndex = 90;
            this.eBilagsType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.eBilagsType_InitializeLayout);
            // 
            // eBilagsNr
            // 
            this.eBilagsNr.Location = new System.Drawing.Point(221, 25);
            this.eBilagsNr.Name = "eBilagsNr";
            this.eBilagsNr.ReadOnly = true;
            this.eBilagsNr.Size = new System.Drawing.Size(67, 21);
            this.eBilagsNr.TabIndex = 20;
            // 
            // eBy
            // 
            this.eBy.Location = new System.Drawing.Point(127, 124);
            this.eBy.Name = "eBy";
            this.eBy.ReadOnly = true;
            this.eBy.Size = new System.Drawing.Size(161, 21);
            this.eBy.TabIndex = 70;
            // 
            // ePostNr
            // 
            this.ePostNr.Location = new System.Drawing.Point(68, 124);
            this.ePostNr.Name = "ePostNr";
            this.ePostNr.ReadOnly = true;
            this.ePostNr.Size = new System.Drawing.Size(53, 21);
            this.ePostNr.TabIndex = 60;
            // 
            // eAdresse2
            // 
            this.eAdresse2.Location = new System.Drawing.Point(68, 99);
            this.eAdresse2.Name = "eAdresse2";
            this.eAdresse2.ReadOnly = true;
            this.eAdresse2.Size = new System.Drawing.Size(220, 21);
            this.eAdresse2.TabIndex = 50;
            // 
            // eAdresse1
            // 
            this.eAdresse1.Location = new System.Drawing.Point(68, 74);
            this.eAdresse1.Name = "eAdresse1";
            this.eAdresse1.ReadOnly = true;
            this.eAdresse1.Size = new System.Drawing.Size(220, 21);
            this.eAdresse1.TabIndex = 40;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(301, 78);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 14);
            this.label8.TabIndex = 9;
            this.label8.Text = "Bilagsdato";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(167, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 14);
            this.label7.TabIndex = 8;
            this.label7.Text = "BilagsNr.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(301, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 14);
            this.label6.TabIndex = 7;
            this.label6.Text = "Bilagstype";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 14);
            this.label5.TabIndex = 6;
            this.label5.Text = "PostNr./By";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 14);
            this.label4.TabIndex = 5;
            this.label4.Text = "Adresse 2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "Adresse 1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "Navn";
            // 
            // eNavn
            // 
            this.eNavn.Location = new System.Drawing.Point(68, 49);
            this.eNavn.Name = "eNavn";
            this.eNavn.ReadOnly = true;
            this.eNavn.Size = new System.Drawing.Size(220, 21);
            this.eNavn.TabIndex = 30;
            // 
            // eDebitorNr
            // 
            this.eDebitorNr.Location = new System.Drawing.Point(68, 25);
            this.eDebitorNr.Name = "eDebitorNr";
            this.eDebitorNr.ReadOnly = true;
            this.eDebitorNr.Size = new System.Drawing.Size(95, 21);
            this.eDebitorNr.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Debitor Nr.";
            // 
            // eBilagsDato
            // 
            this.eBilagsDato.Location = new System.Drawing.Point(364, 74);
            this.eBilagsDato.Name = "eBilagsDato";
            this.eBilagsDato.NonAutoSizeHeight = 21;
            this.eBilagsDato.ReadOnly = true;
            this.eBilagsDato.Size = new System.Drawing.Size(89, 21);
            this.eBilagsDato.TabIndex = 110;
            this.eBilagsDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.AutoScroll = true;
            this.ultraTabPageControl2.AutoScrollMargin = new System.Drawing.Size(20, 20);
            this.ultraTabPageControl2.Controls.Add(this.GbDescriptions);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1833, 204);
            // 
            // GbDescriptions
            // 
            this.GbDescriptions.Controls.Add(this.label104);
            this.GbDescriptions.Controls.Add(this.TbxWoDescription);
            this.GbDescriptions.Controls.Add(this.label48);
            this.GbDescriptions.Controls.Add(this.TbxWoInternalText);
            this.GbDescriptions.Controls.Add(this.label72);
            this.GbDescriptions.Controls.Add(this.TbxWoSolution);
            this.GbDescriptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.GbDescriptions.Location = new System.Drawing.Point(0, 0);
            this.GbDescriptions.Name = "GbDescriptions";
            this.GbDescriptions.Size = new System.Drawing.Size(924, 204);
            this.GbDescriptions.TabIndex = 5032;
            this.GbDescriptions.Text = "Beskrivelser";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(12, 22);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(62, 14);
            this.label104.TabIndex = 5031;
            this.label104.Text = "Beskrivelse";
            // 
            // TbxWoDescription
            // 
            this.TbxWoDescription.AcceptsReturn = true;
            this.TbxWoDescription.AccessibleDescription = "";
            this.TbxWoDescription.AccessibleName = "";
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance1.TextHAlignAsString = "Left";
            this.TbxWoDescription.Appearance = appearance1;
            this.TbxWoDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxWoDescription.Location = new System.Drawing.Point(9, 37);
            this.TbxWoDescription.Multiline = true;
            this.TbxWoDescription.Name = "TbxWoDescription";
            this.TbxWoDescription.ReadOnly = true;
            this.TbxWoDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbxWoDescription.ShowOverflowIndicator = true;
            this.TbxWoDescription.Size = new System.Drawing.Size(296, 146);
            this.TbxWoDescription.TabIndex = 5022;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(314, 22);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(60, 14);
            this.label48.TabIndex = 5026;
            this.label48.Text = "Intern tekst";
            // 
            // TbxWoInternalText
            // 
            this.TbxWoInternalText.AcceptsReturn = true;
            this.TbxWoInternalText.AccessibleDescription = "";
            this.TbxWoInternalText.AccessibleName = "";
            appearance17.ForeColor = System.Drawing.Color.Red;
            appearance17.TextHAlignAsString = "Left";
            this.TbxWoInternalText.Appearance = appearance17;
            this.TbxWoInternalText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxWoInternalText.Location = new System.Drawing.Point(311, 37);
            this.TbxWoInternalText.Multiline = true;
            this.TbxWoInternalText.Name = "TbxWoInternalText";
            this.TbxWoInternalText.ReadOnly = true;
            this.TbxWoInternalText.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbxWoInternalText.ShowOverflowIndicator = true;
            this.TbxWoInternalText.Size = new System.Drawing.Size(300, 146);
            this.TbxWoInternalText.TabIndex = 5023;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(621, 22);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(44, 14);
            this.label72.TabIndex = 5029;
            this.label72.Text = "Løsning";
            // 
            // TbxWoSolution
            // 
            this.TbxWoSolution.AcceptsReturn = true;
            this.TbxWoSolution.AccessibleDescription = "";
            this.TbxWoSolution.AccessibleName = "";
            appearance18.ForeColor = System.Drawing.Color.Green;
            appearance18.TextHAlignAsString = "Left";
            this.TbxWoSolution.Appearance = appearance18;
            this.TbxWoSolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxWoSolution.Location = new System.Drawing.Point(617, 37);
            this.TbxWoSolution.Multiline = true;
            this.TbxWoSolution.Name = "TbxWoSolution";
            this.TbxWoSolution.ReadOnly = true;
            this.TbxWoSolution.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbxWoSolution.ShowOverflowIndicator = true;
            this.TbxWoSolution.Size = new System.Drawing.Size(296, 146);
            this.TbxWoSolution.TabIndex = 5025;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridBookedSales);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1837, 693);
            // 
            // gridBookedSales
            // 
            this.gridBookedSales.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridBookedSales.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridBookedSales.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridBookedSales.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridBookedSales.DisplayLayout.GroupByBox.Hidden = true;
            this.gridBookedSales.DisplayLayout.MaxColScrollRegions = 1;
            this.gridBookedSales.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridBookedSales.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridBookedSales.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridBookedSales.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridBookedSales.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridBookedSales.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridBookedSales.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridBookedSales.DisplayLayout.Override.CellPadding = 0;
            this.gridBookedSales.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.gridBookedSales.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridBookedSales.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridBookedSales.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridBookedSales.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridBookedSales.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridBookedSales.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridBookedSales.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridBookedSales.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridBookedSales.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridBookedSales.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridBookedSales.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridBookedSales.DisplayLayout.UseFixedHeaders = true;
            this.gridBookedSales.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridBookedSales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBookedSales.Location = new System.Drawing.Point(0, 0);
            this.gridBookedSales.Name = "gridBookedSales";
            this.gridBookedSales.Size = new System.Drawing.Size(1837, 693);
            this.gridBookedSales.TabIndex = 6;
            this.gridBookedSales.Text = "ultraGrid1";
            this.gridBookedSales.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridBookedSales_InitializeLayout);
            this.gridBookedSales.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridBookedSales_InitializeRow);
            this.gridBookedSales.AfterRowActivate += new System.EventHandler(this.gridBookedSales_AfterRowActivate);
            this.gridBookedSales.InitializePrintPreview += new Infragistics.Win.UltraWinGrid.InitializePrintPreviewEventHandler(this.gridBookedSales_InitializePrintPreview);
            this.gridBookedSales.InitializePrint += new Infragistics.Win.UltraWinGrid.InitializePrintEventHandler(this.gridBookedSales_InitializePrint);
            this.gridBookedSales.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridBookedSales_DoubleClickRow);
            this.gridBookedSales.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.BeforeColumnChooserDisplayed);
            this.gridBookedSales.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridBookedSales_KeyDown);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gridVarelinjer);
            this.ultraTabPageControl4.Controls.Add(this.TcDetail);
            this.ultraTabPageControl4.Controls.Add(this.cb_totals);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1837, 693);
            // 
            // gridVarelinjer
            // 
            this.gridVarelinjer.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridVarelinjer.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridVarelinjer.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridVarelinjer.DisplayLayout.GroupByBox.Hidden = true;
            this.gridVarelinjer.DisplayLayout.MaxColScrollRegions = 1;
            this.gridVarelinjer.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridVarelinjer.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridVarelinjer.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridVarelinjer.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridVarelinjer.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridVarelinjer.DisplayLayout.Override.CellPadding = 0;
            this.gridVarelinjer.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridVarelinjer.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridVarelinjer.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridVarelinjer.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridVarelinjer.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridVarelinjer.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridVarelinjer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVarelinjer.Location = new System.Drawing.Point(0, 230);
            this.gridVarelinjer.Name = "gridVarelinjer";
            this.gridVarelinjer.Size = new System.Drawing.Size(1837, 386);
            this.gridVarelinjer.TabIndex = 560;
            this.gridVarelinjer.Text = "ultraGrid1";
            this.gridVarelinjer.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridVarelinjer_InitializeLayout);
            this.gridVarelinjer.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridVarelinjer_InitializeRow);
            this.gridVarelinjer.AfterRowActivate += new System.EventHandler(this.gridVarelinjer_AfterRowActivate);
            // 
            // TcDetail
            // 
            this.TcDetail.Controls.Add(this.ultraTabSharedControlsPage4);
            this.TcDetail.Controls.Add(this.ultraTabPageControl2);
            this.TcDetail.Controls.Add(this.ultraTabPageControl3);
            this.TcDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.TcDetail.Location = new System.Drawing.Point(0, 0);
            this.TcDetail.Name = "TcDetail";
            this.TcDetail.SharedControlsPage = this.ultraTabSharedControlsPage4;
            this.TcDetail.Size = new System.Drawing.Size(1837, 230);
            this.TcDetail.TabIndex = 37;
            tab4.TabPage = this.ultraTabPageControl3;
            tab4.Text = "Generelt";
            ultraTab5.TabPage = this.ultraTabPageControl2;
            ultraTab5.Text = "Beskrivelser";
            this.TcDetail.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            tab4,
            ultraTab5});
            // 
            // ultraTabSharedControlsPage4
            // 
            this.ultraTabSharedControlsPage4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage4.Name = "ultraTabSharedControlsPage4";
            this.ultraTabSharedControlsPage4.Size = new System.Drawing.Size(1833, 204);
            // 
            // cb_totals
            // 
            this.cb_totals.Controls.Add(this.label15);
            this.cb_totals.Controls.Add(this.label14);
            this.cb_totals.Controls.Add(this.label13);
            this.cb_totals.Controls.Add(this.label12);
            this.cb_totals.Controls.Add(this.label11);
            this.cb_totals.Controls.Add(this.label10);
            this.cb_totals.Controls.Add(this.label9);
            this.cb_totals.Controls.Add(this.eIalt);
            this.cb_totals.Controls.Add(this.eMoms);
            this.cb_totals.Controls.Add(this.eMomsPct);
            this.cb_totals.Controls.Add(this.eMomspligtigt);
            this.cb_totals.Controls.Add(this.eFragt);
            this.cb_totals.Controls.Add(this.eBunRabatPct);
            this.cb_totals.Controls.Add(this.eSubtotal);
            this.cb_totals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cb_totals.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_totals.Location = new System.Drawing.Point(0, 616);
            this.cb_totals.Name = "cb_totals";
            this.cb_totals.Size = new System.Drawing.Size(1837, 77);
            this.cb_totals.TabIndex = 559;
            this.cb_totals.Text = "Totaler";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label15.Location = new System.Drawing.Point(883, 35);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 14);
            this.label15.TabIndex = 13;
            this.label15.Text = "TOTAL";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label14.Location = new System.Drawing.Point(691, 35);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(39, 14);
            this.label14.TabIndex = 12;
            this.label14.Text = "MOMS";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label13.Location = new System.Drawing.Point(535, 35);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(52, 14);
            this.label13.TabIndex = 11;
            this.label13.Text = "MOMS %";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label12.Location = new System.Drawing.Point(419, 35);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 14);
            this.label12.TabIndex = 10;
            this.label12.Text = "MOMSPLIGTIGT";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label11.Location = new System.Drawing.Point(319, 35);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 14);
            this.label11.TabIndex = 9;
            this.label11.Text = "FRAGT";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label10.Location = new System.Drawing.Point(168, 35);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(87, 14);
            this.label10.TabIndex = 8;
            this.label10.Text = "BUNDRABAT %";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label9.Location = new System.Drawing.Point(77, 35);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 14);
            this.label9.TabIndex = 7;
            this.label9.Text = "SUBTOTAL";
            // 
            // eIalt
            // 
            appearance151.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance151.TextHAlignAsString = "Right";
            this.eIalt.Appearance = appearance151;
            this.eIalt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.eIalt.Location = new System.Drawing.Point(737, 51);
            this.eIalt.Name = "eIalt";
            this.eIalt.ReadOnly = true;
            this.eIalt.Size = new System.Drawing.Size(188, 21);
            this.eIalt.TabIndex = 70;
            // 
            // eMoms
            // 
            appearance152.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance152.TextHAlignAsString = "Right";
            this.eMoms.Appearance = appearance152;
            this.eMoms.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.eMoms.Location = new System.Drawing.Point(593, 51);
            this.eMoms.Name = "eMoms";
            this.eMoms.ReadOnly = true;
            this.eMoms.Size = new System.Drawing.Size(138, 21);
            this.eMoms.TabIndex = 60;
            // 
            // eMomsPct
            // 
            appearance153.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance153.TextHAlignAsString = "Right";
            this.eMomsPct.Appearance = appearance153;
            this.eMomsPct.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.eMomsPct.Location = new System.Drawing.Point(514, 51);
            this.eMomsPct.Name = "eMomsPct";
            this.eMomsPct.ReadOnly = true;
            this.eMomsPct.Size = new System.Drawing.Size(72, 21);
            this.eMomsPct.TabIndex = 50;
            // 
            // eMomspligtigt
            // 
            appearance154.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance154.TextHAlignAsString = "Right";
            this.eMomspligtigt.Appearance = appearance154;
            this.eMomspligtigt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.eMomspligtigt.Location = new System.Drawing.Point(368, 51);
            this.eMomspligtigt.Name = "eMomspligtigt";
            this.eMomspligtigt.ReadOnly = true;
            this.eMomspligtigt.Size = new System.Drawing.Size(140, 21);
            this.eMomspligtigt.TabIndex = 40;
            // 
            // eFragt
            // 
            appearance155.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance155.TextHAlignAsString = "Right";
            this.eFragt.Appearance = appearance155;
            this.eFragt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.eFragt.Location = new System.Drawing.Point(262, 51);
            this.eFragt.Name = "eFragt";
            this.eFragt.ReadOnly = true;
            this.eFragt.Size = new System.Drawing.Size(100, 21);
            this.eFragt.TabIndex = 30;
            // 
            // eBunRabatPct
            // 
            appearance156.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance156.TextHAlignAsString = "Right";
            this.eBunRabatPct.Appearance = appearance156;
            this.eBunRabatPct.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.eBunRabatPct.Location = new System.Drawing.Point(156, 51);
            this.eBunRabatPct.Name = "eBunRabatPct";
            this.eBunRabatPct.ReadOnly = true;
            this.eBunRabatPct.Size = new System.Drawing.Size(100, 21);
            this.eBunRabatPct.TabIndex = 20;
            // 
            // eSubtotal
            // 
            appearance157.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance157.TextHAlignAsString = "Right";
            this.eSubtotal.Appearance = appearance157;
            this.eSubtotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.eSubtotal.Location = new System.Drawing.Point(6, 51);
            this.eSubtotal.Name = "eSubtotal";
            this.eSubtotal.ReadOnly = true;
            this.eSubtotal.Size = new System.Drawing.Size(144, 21);
            this.eSubtotal.TabIndex = 10;
            // 
            // _BookedSales_Toolbars_Dock_Area_Top
            // 
            this._BookedSales_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BookedSales_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._BookedSales_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BookedSales_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BookedSales_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BookedSales_Toolbars_Dock_Area_Top.Name = "_BookedSales_Toolbars_Dock_Area_Top";
            this._BookedSales_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1865, 55);
            this._BookedSales_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _BookedSales_Toolbars_Dock_Area_Bottom
            // 
            this._BookedSales_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BookedSales_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._BookedSales_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BookedSales_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BookedSales_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._BookedSales_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 774);
            this._BookedSales_Toolbars_Dock_Area_Bottom.Name = "_BookedSales_Toolbars_Dock_Area_Bottom";
            this._BookedSales_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1865, 8);
            this._BookedSales_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _BookedSales_Toolbars_Dock_Area_Left
            // 
            this._BookedSales_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BookedSales_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._BookedSales_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BookedSales_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BookedSales_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._BookedSales_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._BookedSales_Toolbars_Dock_Area_Left.Name = "_BookedSales_Toolbars_Dock_Area_Left";
            this._BookedSales_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 719);
            this._BookedSales_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _BookedSales_Toolbars_Dock_Area_Right
            // 
            this._BookedSales_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BookedSales_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._BookedSales_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BookedSales_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BookedSales_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._BookedSales_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1857, 55);
            this._BookedSales_Toolbars_Dock_Area_Right.Name = "_BookedSales_Toolbars_Dock_Area_Right";
            this._BookedSales_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 719);
            this._BookedSales_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraGridPrintDocument1
            // 
            this.ultraGridPrintDocument1.Grid = this.gridBookedSales;
            // 
            // ultraPrintPreviewDialog1
            // 
            this.ultraPrintPreviewDialog1.Document = this.ultraGridPrintDocument1;
            this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
            // 
            // local_menu_splitter
            // 
            this.local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.local_menu_splitter.ButtonExtent = 100;
            this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_splitter.Location = new System.Drawing.Point(1849, 55);
            this.local_menu_splitter.Name = "local_menu_splitter";
            this.local_menu_splitter.RestoreExtent = 200;
            this.local_menu_splitter.Size = new System.Drawing.Size(8, 719);
            this.local_menu_splitter.TabIndex = 30;
            // 
            // local_menu
            // 
            this.local_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarItem1.Key = "list_to_excel";
            ultraExplorerBarItem1.Text = "Liste til Excel";
            ultraExplorerBarItem2.Key = "lines_to_excel";
            ultraExplorerBarItem2.Text = "Linjer til Excel";
            ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2});
            ultraExplorerBarGroup2.Text = "Eksporter data";
            ultraExplorerBarItem3.Key = "PrintTransactions";
            ultraExplorerBarItem3.Text = "Transaktioner";
            ultraExplorerBarItem4.Key = "invoice_lines_in_period";
            ultraExplorerBarItem4.Text = "Fakturalinjer i periode";
            ultraExplorerBarGroup3.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem3,
            ultraExplorerBarItem4});
            ultraExplorerBarGroup3.Text = "Udskrifter";
            this.local_menu.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3});
            this.local_menu.Location = new System.Drawing.Point(0, 0);
            this.local_menu.Name = "local_menu";
            this.local_menu.Size = new System.Drawing.Size(0, 719);
            this.local_menu.StyleLibraryName = "ExploreSubMenu";
            this.local_menu.TabIndex = 0;
            this.local_menu.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.local_menu.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.OutlookNavigationPane;
            this.local_menu.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.local_menu_ItemClick);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.local_menu);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraPanel1.Location = new System.Drawing.Point(1857, 55);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(0, 719);
            this.ultraPanel1.TabIndex = 29;
            // 
            // TcMain
            // 
            this.TcMain.Controls.Add(this.ultraTabSharedControlsPage3);
            this.TcMain.Controls.Add(this.ultraTabPageControl4);
            this.TcMain.Controls.Add(this.ultraTabPageControl1);
            this.TcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TcMain.Location = new System.Drawing.Point(8, 55);
            this.TcMain.Name = "TcMain";
            this.TcMain.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.TcMain.Size = new System.Drawing.Size(1841, 719);
            this.TcMain.TabIndex = 36;
            tab3.TabPage = this.ultraTabPageControl1;
            tab3.Text = "Liste";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "Bogført faktura";
            this.TcMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            tab3,
            ultraTab3});
            this.TcMain.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TcMain_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(1837, 693);
            // 
            // BookedSales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1865, 782);
            this.Controls.Add(this.TcMain);
            this.Controls.Add(this.local_menu_splitter);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this._BookedSales_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BookedSales_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BookedSales_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BookedSales_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BookedSales";
            this.Text = "Bogførte salgsbilag";
            this.Load += new System.EventHandler(this.BookedSales_Load);
            this.Shown += new System.EventHandler(this.BookedSales_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BookedSales_KeyDown);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbEditableData)).EndInit();
            this.GbEditableData.ResumeLayout(false);
            this.GbEditableData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAllowPaidFromPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPDFMailAdresse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEankontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbTaskType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEanFinKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKundeRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_SalesPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPDFDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOIODoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbInvoiceData)).EndInit();
            this.GbInvoiceData.ResumeLayout(false);
            this.GbInvoiceData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxSecondWoNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValutaInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_land)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_serie_numbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_BookBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxProForma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBetaling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBilagsType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBilagsNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDebitorNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBilagsDato)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbDescriptions)).EndInit();
            this.GbDescriptions.ResumeLayout(false);
            this.GbDescriptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxWoDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxWoInternalText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxWoSolution)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBookedSales)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridVarelinjer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TcDetail)).EndInit();
            this.TcDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_totals)).EndInit();
            this.cb_totals.ResumeLayout(false);
            this.cb_totals.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eIalt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMomsPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMomspligtigt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eFragt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBunRabatPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TcMain)).EndInit();
            this.TcMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.Container components;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraGroupBox GbEditableData;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxAllowPaidFromPos;
        private Infragistics.Win.Misc.UltraButton btn_e_faktura;
        private Infragistics.Win.Misc.UltraButton BtnOpenWo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPDFMailAdresse;
        private Infragistics.Win.Misc.UltraButton btn_pdf_faktura;
        private Infragistics.Win.Misc.UltraLabel label33;
        private Infragistics.Win.Misc.UltraLabel label34;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEAN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEankontakt;
        private Infragistics.Win.Misc.UltraLabel label18;
        private Infragistics.Win.Misc.UltraLabel label17;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbTaskType;
        private Infragistics.Win.Misc.UltraLabel label50;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEanFinKonto;
        private Infragistics.Win.Misc.UltraLabel label51;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKundeRef;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDepartments;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_SalesPerson;
        private Infragistics.Win.Misc.UltraLabel lblDepartments;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPDFDoc;
        private Infragistics.Win.Misc.UltraLabel label36;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbOIODoc;
        private Infragistics.Win.Misc.UltraGroupBox GbInvoiceData;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxSecondWoNo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel70;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbValutaInvoice;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_land;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbForfald;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_serie_numbers;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_BookBy;
        private Infragistics.Win.Misc.UltraLabel Lbl_BookBy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxProForma;
        private Infragistics.Win.Misc.UltraLabel label19;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_batch_number;
        private Infragistics.Win.Misc.UltraLabel l_batch_number;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa1;
        private Infragistics.Win.Misc.UltraLabel label45;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBetaling;
        private Infragistics.Win.Misc.UltraLabel label16;
        private Infragistics.Win.UltraWinGrid.UltraCombo eBilagsType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBilagsNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse1;
        private Infragistics.Win.Misc.UltraLabel label8;
        private Infragistics.Win.Misc.UltraLabel label7;
        private Infragistics.Win.Misc.UltraLabel label6;
        private Infragistics.Win.Misc.UltraLabel label5;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eDebitorNr;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo eBilagsDato;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox GbDescriptions;
        private Infragistics.Win.Misc.UltraLabel label104;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxWoDescription;
        private Infragistics.Win.Misc.UltraLabel label48;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxWoInternalText;
        private Infragistics.Win.Misc.UltraLabel label72;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxWoSolution;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridBookedSales;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridVarelinjer;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl TcDetail;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage4;
        private Infragistics.Win.Misc.UltraGroupBox cb_totals;
        private Infragistics.Win.Misc.UltraLabel label15;
        private Infragistics.Win.Misc.UltraLabel label14;
        private Infragistics.Win.Misc.UltraLabel label13;
        private Infragistics.Win.Misc.UltraLabel label12;
        private Infragistics.Win.Misc.UltraLabel label11;
        private Infragistics.Win.Misc.UltraLabel label10;
        private Infragistics.Win.Misc.UltraLabel label9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eIalt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eMoms;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eMomsPct;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eMomspligtigt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eFragt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBunRabatPct;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eSubtotal;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BookedSales_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BookedSales_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BookedSales_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BookedSales_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument1;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        private Infragistics.Win.Misc.UltraSplitter local_menu_splitter;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar local_menu;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl TcMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
    }
}
