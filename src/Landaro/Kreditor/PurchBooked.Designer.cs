using System.Linq;

namespace Landaro.Kreditor
{
    partial class PurchBooked
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The controls of the screen: the list of booked purchase documents, the chosen document's header and lines,
        /// the totals and the local menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gridBookedBuy = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbStamdata = new Infragistics.Win.Misc.UltraGroupBox();
            this._BookedBuy_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BookedBuy_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BookedBuy_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BookedBuy_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.eIalt = new System.Windows.Forms.TextBox();
            this.eMoms = new System.Windows.Forms.TextBox();
            this.eMomsPct = new System.Windows.Forms.TextBox();
            this.eMomspligtigt = new System.Windows.Forms.TextBox();
            this.eFragt = new System.Windows.Forms.TextBox();
            this.eBunRabatPct = new System.Windows.Forms.TextBox();
            this.eSubtotal = new System.Windows.Forms.TextBox();
            this.gridVarelinjer = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btn_find_invoice_error = new Infragistics.Win.Misc.UltraButton();
            this.btn_find_invoice_error_all = new Infragistics.Win.Misc.UltraButton();
            this.buInvoiceToPurch = new Infragistics.Win.Misc.UltraButton();
            this.buOpenToPurch = new Infragistics.Win.Misc.UltraButton();
            this.ultraGridPrintDocument1 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
            this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.local_menu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.tbFakLand = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label47 = new System.Windows.Forms.Label();
            this.tbFakBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbFakKundeNr = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cbDim = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lDim = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.tbValutaInvoice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_added_from = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label40 = new System.Windows.Forms.Label();
            this.tbEksterntBilagsNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label50 = new System.Windows.Forms.Label();
            this.tbAlfa1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label45 = new System.Windows.Forms.Label();
            this.cbOrdreStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label43 = new System.Windows.Forms.Label();
            this.tbKundeRef = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label41 = new System.Windows.Forms.Label();
            this.tbPDFMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbPrisKode = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label25 = new System.Windows.Forms.Label();
            this.tbOrdreReference = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label22 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.cbLevDato = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.label23 = new System.Windows.Forms.Label();
            this.tbBilagsnr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbForfald = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cbBilagsDato = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cbBetaling = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tbRound = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_ship_to_id = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label35 = new System.Windows.Forms.Label();
            this.tbLevBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // ultraToolbarsManager1
            //
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            this._BookedBuy_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BookedBuy_Toolbars_Dock_Area_Left.Name = "_BookedBuy_Toolbars_Dock_Area_Left";
            this._BookedBuy_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            this._BookedBuy_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BookedBuy_Toolbars_Dock_Area_Right.Name = "_BookedBuy_Toolbars_Dock_Area_Right";
            this._BookedBuy_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            this._BookedBuy_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BookedBuy_Toolbars_Dock_Area_Bottom.Name = "_BookedBuy_Toolbars_Dock_Area_Bottom";
            this._BookedBuy_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            this._BookedBuy_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BookedBuy_Toolbars_Dock_Area_Top.Name = "_BookedBuy_Toolbars_Dock_Area_Top";
            this._BookedBuy_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            //
            // local menu
            //
            this.local_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.local_menu.Name = "local_menu";
            this.local_menu.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.local_menu_ItemClick);
            this.ultraPanel1.ClientArea.Controls.Add(this.local_menu);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Width = 200;
            this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Left;
            this.local_menu_splitter.Name = "local_menu_splitter";
            this.local_menu_splitter.Collapsed = true;
            //
            // gridBookedBuy
            //
            this.gridBookedBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBookedBuy.Name = "gridBookedBuy";
            this.gridBookedBuy.AfterRowActivate += new System.EventHandler(this.gridBookedBuy_AfterRowActivate);
            this.gridBookedBuy.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridBookedBuy_DoubleClickRow);
            this.gridBookedBuy.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridBookedBuy_InitializeLayout);
            this.gridBookedBuy.InitializePrint += new Infragistics.Win.UltraWinGrid.InitializePrintEventHandler(this.gridBookedBuy_InitializePrint);
            this.gridBookedBuy.InitializePrintPreview += new Infragistics.Win.UltraWinGrid.InitializePrintPreviewEventHandler(this.gridBookedBuy_InitializePrintPreview);
            this.gridBookedBuy.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridBookedBuy_InitializeRow);
            this.gridBookedBuy.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.BeforeColumnChooserDisplayed);
            this.gridBookedBuy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridBookedBuy_KeyDown);
            this.ultraGridPrintDocument1.Grid = this.gridBookedBuy;
            this.ultraPrintPreviewDialog1.Document = this.ultraGridPrintDocument1;
            this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
            //
            // the buttons of the list (shown to the master user only)
            //
            this.btn_find_invoice_error.Location = new System.Drawing.Point(4, 4);
            this.btn_find_invoice_error.Name = "btn_find_invoice_error";
            this.btn_find_invoice_error.Size = new System.Drawing.Size(150, 24);
            this.btn_find_invoice_error.Text = "Find fejl i bilag";
            this.btn_find_invoice_error.Visible = false;
            this.btn_find_invoice_error.Click += new System.EventHandler(this.btn_find_invoice_error_Click);
            this.btn_find_invoice_error_all.Location = new System.Drawing.Point(160, 4);
            this.btn_find_invoice_error_all.Name = "btn_find_invoice_error_all";
            this.btn_find_invoice_error_all.Size = new System.Drawing.Size(150, 24);
            this.btn_find_invoice_error_all.Text = "Find fejl i periode";
            this.btn_find_invoice_error_all.Visible = false;
            this.btn_find_invoice_error_all.Click += new System.EventHandler(this.btn_find_invoice_error_all_Click);
            this.buInvoiceToPurch.Location = new System.Drawing.Point(316, 4);
            this.buInvoiceToPurch.Name = "buInvoiceToPurch";
            this.buInvoiceToPurch.Size = new System.Drawing.Size(150, 24);
            this.buInvoiceToPurch.Text = "Bogførte bilag til indkøb";
            this.buInvoiceToPurch.Visible = false;
            this.buInvoiceToPurch.Click += new System.EventHandler(this.ultraButton1_Click);
            this.buOpenToPurch.Location = new System.Drawing.Point(472, 4);
            this.buOpenToPurch.Name = "buOpenToPurch";
            this.buOpenToPurch.Size = new System.Drawing.Size(150, 24);
            this.buOpenToPurch.Text = "Åbne bilag til indkøb";
            this.buOpenToPurch.Visible = false;
            this.buOpenToPurch.Click += new System.EventHandler(this.buOpenToPurch_Click);
            this.tabPage4.Controls.Add(this.gridBookedBuy);
            this.tabPage4.Controls.Add(this.btn_find_invoice_error);
            this.tabPage4.Controls.Add(this.btn_find_invoice_error_all);
            this.tabPage4.Controls.Add(this.buInvoiceToPurch);
            this.tabPage4.Controls.Add(this.buOpenToPurch);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Bilag";
            //
            // gbStamdata: the chosen document's header
            //
            this.tbFakLand.Location = new System.Drawing.Point(10, 20);
            this.tbFakLand.Name = "tbFakLand";
            this.tbFakLand.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbFakLand);
            this.label47.Location = new System.Drawing.Point(10, 46);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label47);
            this.tbFakBy.Location = new System.Drawing.Point(10, 72);
            this.tbFakBy.Name = "tbFakBy";
            this.tbFakBy.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbFakBy);
            this.tbFakPostNr.Location = new System.Drawing.Point(10, 98);
            this.tbFakPostNr.Name = "tbFakPostNr";
            this.tbFakPostNr.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbFakPostNr);
            this.tbFakAdr2.Location = new System.Drawing.Point(10, 124);
            this.tbFakAdr2.Name = "tbFakAdr2";
            this.tbFakAdr2.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbFakAdr2);
            this.tbFakAdr1.Location = new System.Drawing.Point(10, 150);
            this.tbFakAdr1.Name = "tbFakAdr1";
            this.tbFakAdr1.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbFakAdr1);
            this.tbFakAtt.Location = new System.Drawing.Point(10, 176);
            this.tbFakAtt.Name = "tbFakAtt";
            this.tbFakAtt.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbFakAtt);
            this.tbFakNavn.Location = new System.Drawing.Point(10, 202);
            this.tbFakNavn.Name = "tbFakNavn";
            this.tbFakNavn.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbFakNavn);
            this.cbFakKundeNr.Location = new System.Drawing.Point(10, 228);
            this.cbFakKundeNr.Name = "cbFakKundeNr";
            this.cbFakKundeNr.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.cbFakKundeNr);
            this.label16.Location = new System.Drawing.Point(10, 254);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label16);
            this.label17.Location = new System.Drawing.Point(10, 280);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label17);
            this.label18.Location = new System.Drawing.Point(10, 306);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label18);
            this.label19.Location = new System.Drawing.Point(10, 332);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label19);
            this.label20.Location = new System.Drawing.Point(10, 358);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label20);
            this.label21.Location = new System.Drawing.Point(160, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label21);
            this.cbDim.Location = new System.Drawing.Point(160, 46);
            this.cbDim.Name = "cbDim";
            this.cbDim.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.cbDim);
            this.lDim.Location = new System.Drawing.Point(160, 72);
            this.lDim.Name = "lDim";
            this.lDim.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.lDim);
            this.label57.Location = new System.Drawing.Point(160, 98);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label57);
            this.label52.Location = new System.Drawing.Point(160, 124);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label52);
            this.label51.Location = new System.Drawing.Point(160, 150);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label51);
            this.tbValutaInvoice.Location = new System.Drawing.Point(160, 176);
            this.tbValutaInvoice.Name = "tbValutaInvoice";
            this.tbValutaInvoice.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbValutaInvoice);
            this.tb_added_from.Location = new System.Drawing.Point(160, 202);
            this.tb_added_from.Name = "tb_added_from";
            this.tb_added_from.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tb_added_from);
            this.label40.Location = new System.Drawing.Point(160, 228);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label40);
            this.tbEksterntBilagsNr.Location = new System.Drawing.Point(160, 254);
            this.tbEksterntBilagsNr.Name = "tbEksterntBilagsNr";
            this.tbEksterntBilagsNr.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbEksterntBilagsNr);
            this.label50.Location = new System.Drawing.Point(160, 280);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label50);
            this.tbAlfa1.Location = new System.Drawing.Point(160, 306);
            this.tbAlfa1.Name = "tbAlfa1";
            this.tbAlfa1.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbAlfa1);
            this.label45.Location = new System.Drawing.Point(160, 332);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label45);
            this.cbOrdreStatus.Location = new System.Drawing.Point(160, 358);
            this.cbOrdreStatus.Name = "cbOrdreStatus";
            this.cbOrdreStatus.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.cbOrdreStatus);
            this.label43.Location = new System.Drawing.Point(310, 20);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label43);
            this.tbKundeRef.Location = new System.Drawing.Point(310, 46);
            this.tbKundeRef.Name = "tbKundeRef";
            this.tbKundeRef.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbKundeRef);
            this.label41.Location = new System.Drawing.Point(310, 72);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label41);
            this.tbPDFMail.Location = new System.Drawing.Point(310, 98);
            this.tbPDFMail.Name = "tbPDFMail";
            this.tbPDFMail.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbPDFMail);
            this.cbPrisKode.Location = new System.Drawing.Point(310, 124);
            this.cbPrisKode.Name = "cbPrisKode";
            this.cbPrisKode.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.cbPrisKode);
            this.label25.Location = new System.Drawing.Point(310, 150);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label25);
            this.tbOrdreReference.Location = new System.Drawing.Point(310, 176);
            this.tbOrdreReference.Name = "tbOrdreReference";
            this.tbOrdreReference.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbOrdreReference);
            this.label22.Location = new System.Drawing.Point(310, 202);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label22);
            this.label38.Location = new System.Drawing.Point(310, 228);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label38);
            this.cbLevDato.Location = new System.Drawing.Point(310, 254);
            this.cbLevDato.Name = "cbLevDato";
            this.cbLevDato.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.cbLevDato);
            this.label23.Location = new System.Drawing.Point(310, 280);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label23);
            this.tbBilagsnr.Location = new System.Drawing.Point(310, 306);
            this.tbBilagsnr.Name = "tbBilagsnr";
            this.tbBilagsnr.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbBilagsnr);
            this.cbForfald.Location = new System.Drawing.Point(310, 332);
            this.cbForfald.Name = "cbForfald";
            this.cbForfald.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.cbForfald);
            this.cbBilagsDato.Location = new System.Drawing.Point(310, 358);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.cbBilagsDato);
            this.cbBetaling.Location = new System.Drawing.Point(460, 20);
            this.cbBetaling.Name = "cbBetaling";
            this.cbBetaling.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.cbBetaling);
            this.label24.Location = new System.Drawing.Point(460, 46);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label24);
            this.label26.Location = new System.Drawing.Point(460, 72);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label26);
            this.label27.Location = new System.Drawing.Point(460, 98);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label27);
            this.label28.Location = new System.Drawing.Point(460, 124);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label28);
            this.tbRound.Location = new System.Drawing.Point(460, 150);
            this.tbRound.Name = "tbRound";
            this.tbRound.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbRound);
            this.tbx_ship_to_id.Location = new System.Drawing.Point(460, 176);
            this.tbx_ship_to_id.Name = "tbx_ship_to_id";
            this.tbx_ship_to_id.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbx_ship_to_id);
            this.label35.Location = new System.Drawing.Point(460, 202);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label35);
            this.tbLevBy.Location = new System.Drawing.Point(460, 228);
            this.tbLevBy.Name = "tbLevBy";
            this.tbLevBy.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbLevBy);
            this.tbLevPostNr.Location = new System.Drawing.Point(460, 254);
            this.tbLevPostNr.Name = "tbLevPostNr";
            this.tbLevPostNr.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbLevPostNr);
            this.tbLevAdr2.Location = new System.Drawing.Point(460, 280);
            this.tbLevAdr2.Name = "tbLevAdr2";
            this.tbLevAdr2.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbLevAdr2);
            this.tbLevAdr1.Location = new System.Drawing.Point(460, 306);
            this.tbLevAdr1.Name = "tbLevAdr1";
            this.tbLevAdr1.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbLevAdr1);
            this.tbLevAtt.Location = new System.Drawing.Point(460, 332);
            this.tbLevAtt.Name = "tbLevAtt";
            this.tbLevAtt.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbLevAtt);
            this.tbLevNavn.Location = new System.Drawing.Point(460, 358);
            this.tbLevNavn.Name = "tbLevNavn";
            this.tbLevNavn.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.tbLevNavn);
            this.label1.Location = new System.Drawing.Point(610, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label1);
            this.label2.Location = new System.Drawing.Point(610, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label2);
            this.label3.Location = new System.Drawing.Point(610, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label3);
            this.label4.Location = new System.Drawing.Point(610, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label4);
            this.label5.Location = new System.Drawing.Point(610, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label5);
            this.label32.Location = new System.Drawing.Point(610, 150);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(140, 22);
            this.gbStamdata.Controls.Add(this.label32);
            this.gbStamdata.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbStamdata.Height = 394;
            this.gbStamdata.Name = "gbStamdata";
            //
            // ultraGroupBox1: the totals
            //
            this.label9.Location = new System.Drawing.Point(10, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 16);
            this.eSubtotal.Location = new System.Drawing.Point(10, 34);
            this.eSubtotal.Name = "eSubtotal";
            this.eSubtotal.ReadOnly = true;
            this.eSubtotal.Size = new System.Drawing.Size(110, 20);
            this.ultraGroupBox1.Controls.Add(this.label9);
            this.ultraGroupBox1.Controls.Add(this.eSubtotal);
            this.label10.Location = new System.Drawing.Point(130, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 16);
            this.eBunRabatPct.Location = new System.Drawing.Point(130, 34);
            this.eBunRabatPct.Name = "eBunRabatPct";
            this.eBunRabatPct.ReadOnly = true;
            this.eBunRabatPct.Size = new System.Drawing.Size(110, 20);
            this.ultraGroupBox1.Controls.Add(this.label10);
            this.ultraGroupBox1.Controls.Add(this.eBunRabatPct);
            this.label11.Location = new System.Drawing.Point(250, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 16);
            this.eFragt.Location = new System.Drawing.Point(250, 34);
            this.eFragt.Name = "eFragt";
            this.eFragt.ReadOnly = true;
            this.eFragt.Size = new System.Drawing.Size(110, 20);
            this.ultraGroupBox1.Controls.Add(this.label11);
            this.ultraGroupBox1.Controls.Add(this.eFragt);
            this.label12.Location = new System.Drawing.Point(370, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 16);
            this.eMomspligtigt.Location = new System.Drawing.Point(370, 34);
            this.eMomspligtigt.Name = "eMomspligtigt";
            this.eMomspligtigt.ReadOnly = true;
            this.eMomspligtigt.Size = new System.Drawing.Size(110, 20);
            this.ultraGroupBox1.Controls.Add(this.label12);
            this.ultraGroupBox1.Controls.Add(this.eMomspligtigt);
            this.label13.Location = new System.Drawing.Point(490, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 16);
            this.eMomsPct.Location = new System.Drawing.Point(490, 34);
            this.eMomsPct.Name = "eMomsPct";
            this.eMomsPct.ReadOnly = true;
            this.eMomsPct.Size = new System.Drawing.Size(110, 20);
            this.ultraGroupBox1.Controls.Add(this.label13);
            this.ultraGroupBox1.Controls.Add(this.eMomsPct);
            this.label14.Location = new System.Drawing.Point(610, 16);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 16);
            this.eMoms.Location = new System.Drawing.Point(610, 34);
            this.eMoms.Name = "eMoms";
            this.eMoms.ReadOnly = true;
            this.eMoms.Size = new System.Drawing.Size(110, 20);
            this.ultraGroupBox1.Controls.Add(this.label14);
            this.ultraGroupBox1.Controls.Add(this.eMoms);
            this.label15.Location = new System.Drawing.Point(730, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(110, 16);
            this.eIalt.Location = new System.Drawing.Point(730, 34);
            this.eIalt.Name = "eIalt";
            this.eIalt.ReadOnly = true;
            this.eIalt.Size = new System.Drawing.Size(110, 20);
            this.ultraGroupBox1.Controls.Add(this.label15);
            this.ultraGroupBox1.Controls.Add(this.eIalt);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Height = 64;
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            //
            // gridVarelinjer: the chosen document's lines
            //
            this.gridVarelinjer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVarelinjer.Name = "gridVarelinjer";
            this.gridVarelinjer.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridVarelinjer_InitializeLayout);
            this.gridVarelinjer.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.BeforeColumnChooserDisplayed);
            this.tabPage1.Controls.Add(this.gridVarelinjer);
            this.tabPage1.Controls.Add(this.ultraGroupBox1);
            this.tabPage1.Controls.Add(this.gbStamdata);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Detaljer";
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            //
            // PurchBooked
            //
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.local_menu_splitter);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this._BookedBuy_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BookedBuy_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BookedBuy_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BookedBuy_Toolbars_Dock_Area_Top);
            this.Name = "BookedBuy";
            this.Text = "Bogførte købsbilag";
            this.Load += new System.EventHandler(this.BookedBuy_Load);
            this.Shown += new System.EventHandler(this.BookedBuy_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BookedBuy_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion

        #region Util metoder

        #region initialize grid

        /// <summary>
        /// handles the initialize layout event of the gridBookedBuy control.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void gridBookedBuy_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) { gridBookedBuy_reset_displaylayout(); }

        /// <summary>
        ///     Resets the display layout.
        /// </summary>
        private void gridBookedBuy_reset_displaylayout()
        {
            int i = 0;
            Infragistics.Win.UltraWinGrid.UltraGridBand band0 = gridBookedBuy.DisplayLayout.Bands[0];
            var hidden_fields =
                new[]
                {
                    "FakKundeAdr1",
                    "FakKundeBy",
                    "BilagsDato",
                    "BilagsNr",
                    "FakKundeNr",
                    "Alfa1",
                    "FakKundeNavn",
                    "LeveringsDato",
                    "LockedBy",
                    "FakKundePostNr",
                    "OrdreStatus",
                    "FakUdlaest",
                    "Moms",
                    "Subtotal",
                    "Ialt",
                    "OrdreReference",
                    "KundeReference",
                    "PDFEmail",
                    "KreBilagsNr"
                };

            // set all fields hidden by default
            for(int j = 0; j <= band0.Columns.Count - 1; j++)
            {
                band0.Columns[j].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band0.Columns[j];

                //disabled by default
                band0.Columns[j].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.Yes;

                // hidden but selectable
                if(hidden_fields.Any(band0.Columns[j].Key.Equals)) band0.Columns[j].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.No;
            } //for

            i++;
            band0.Columns["OrdreStatus"].Header.Caption = "Status";
            band0.Columns["OrdreStatus"].Width = 120;
            band0.Columns["OrdreStatus"].MinWidth = 120;
            band0.Columns["OrdreStatus"].MaxWidth = 120;
            band0.Columns["OrdreStatus"].Header.VisiblePosition = i;
            band0.Columns["OrdreStatus"].Hidden = true;
            band0.Columns["OrdreStatus"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["BilagsNr"].Header.Caption = "BilagNr."; 
            band0.Columns["BilagsNr"].Width = 50;
            band0.Columns["BilagsNr"].MinWidth = 50;
            band0.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            band0.Columns["BilagsNr"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            band0.Columns["BilagsNr"].Header.VisiblePosition = i;
            band0.Columns["BilagsNr"].Hidden = false;
            band0.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            band0.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            band0.Columns["BilagsDato"].Width = 75;
            band0.Columns["BilagsDato"].Header.VisiblePosition = i;
            band0.Columns["BilagsDato"].Hidden = false;
            band0.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            band0.Columns["FakKundeNr"].Header.Caption = "KreditorNr."; 
            band0.Columns["FakKundeNr"].Width = 75;
            band0.Columns["FakKundeNr"].Header.VisiblePosition = i;
            band0.Columns["FakKundeNr"].Hidden = false;
            band0.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["KreBilagsNr"].Header.Caption = "KreditorBilagsNr";
            band0.Columns["KreBilagsNr"].Width = 100;
            band0.Columns["KreBilagsNr"].MinWidth = 100;
            band0.Columns["KreBilagsNr"].Header.VisiblePosition = i;
            band0.Columns["KreBilagsNr"].Hidden = false;
            band0.Columns["KreBilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            band0.Columns["FakKundeNavn"].Header.Caption = "KreditorNavn";
            band0.Columns["FakKundeNavn"].Width = 150;
            band0.Columns["FakKundeNavn"].Header.VisiblePosition = i;
            band0.Columns["FakKundeNavn"].Hidden = false;
            band0.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["FakKundeAdr1"].Header.Caption = "KreditorAdresse";
            band0.Columns["FakKundeAdr1"].Width = 150;
            band0.Columns["FakKundeAdr1"].Header.VisiblePosition = i;
            band0.Columns["FakKundeAdr1"].Hidden = false;
            band0.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["FakKundePostNr"].Header.Caption = "KreditorPostNr.";
            band0.Columns["FakKundePostNr"].Width = 60;
            band0.Columns["FakKundePostNr"].Header.VisiblePosition = i;
            band0.Columns["FakKundePostNr"].Hidden = false;
            band0.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            band0.Columns["FakKundeBy"].Header.Caption = "KreditorBy";
            band0.Columns["FakKundeBy"].Width = 150;
            band0.Columns["FakKundeBy"].Header.VisiblePosition = i;
            band0.Columns["FakKundeBy"].Hidden = false;
            band0.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["Subtotal"].Header.Caption = "Subtotal";
            band0.Columns["Subtotal"].Width = 100;
            band0.Columns["Subtotal"].Header.VisiblePosition = i;
            band0.Columns["Subtotal"].Hidden = false;
            band0.Columns["Subtotal"].FormatInfo = Utilities.tools.NumberFormat();
            Landaro.Utilities.GridValues.amount_decimal_column_purch(band0.Columns["Subtotal"]);

            i++;
            band0.Columns["Moms"].Header.Caption = "Moms";
            band0.Columns["Moms"].Width = 100;
            band0.Columns["Moms"].Header.VisiblePosition = i;
            band0.Columns["Moms"].Hidden = false;
            band0.Columns["Moms"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band0.Columns["Moms"].FormatInfo = Utilities.tools.NumberFormat();
            Landaro.Utilities.GridValues.amount_decimal_column_purch(band0.Columns["Moms"]);

            i++;
            band0.Columns["Ialt"].Header.Caption = "I alt";
            band0.Columns["Ialt"].Width = 100;
            band0.Columns["Ialt"].Header.VisiblePosition = i;
            band0.Columns["Ialt"].Hidden = false;
            band0.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band0.Columns["Ialt"].FormatInfo = Utilities.tools.NumberFormat();
            Landaro.Utilities.GridValues.amount_decimal_column_purch(band0.Columns["Ialt"]);

            band0.Columns["PDFEMail"].Header.Caption = "Afsender email";
            band0.Columns["OrdreReference"].Header.Caption = "Vores ref.";
            band0.Columns["KundeReference"].Header.Caption = "KreditorRef.";
            band0.Columns["KundeReference"].Width = 100;
            band0.Columns["KundeReference"].MinWidth = 100;
            band0.Columns["KundeReference"].Hidden = true;
            band0.Columns["KundeReference"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band0.Columns["LeveringsDato"].Width = 75;
            band0.Columns["LeveringsDato"].Header.VisiblePosition = i;
            band0.Columns["LeveringsDato"].Hidden = true;
            band0.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            band0.Columns["Alfa1"].Header.Caption = "Ordretekst";
            band0.Columns["Alfa1"].Width = 150;
            band0.Columns["Alfa1"].Header.VisiblePosition = i;
            band0.Columns["Alfa1"].Hidden = true;
            band0.Columns["Alfa1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            if(!band0.Columns.Exists("diff"))
                band0.Columns.Add("diff");
            band0.Columns["diff"].Header.Caption = "Total check diff";
            band0.Columns["diff"].Width = 100;
            band0.Columns["diff"].Header.VisiblePosition = i;
            band0.Columns["diff"].Hidden = true;
            band0.Columns["diff"].FormatInfo = Utilities.tools.NumberFormat();
            Landaro.Utilities.GridValues.amount_decimal_column_purch(band0.Columns["diff"]);

            // set grid display settings
            Landaro.Functions.ultragrid.set_grid_override_settings(gridBookedBuy);

            // store default display settings
            df_grid_display = Landaro.Functions.ultragrid.get_displaylayout(gridBookedBuy);

            // get saved design
            Landaro.Functions.ultragrid.sel_displaylayout(gridBookedBuy, Name);
        } //gridBookedBuy_reset_displaylayout

        #endregion

        #endregion

    } //routine
} //namespace
