using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Landaro.Utilities;
using SplashScreen;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class Varekartotek_new
    {
        #region Windows Form Designer generated code

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ultraExplorerBarLeft = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.val_vare = new Infragistics.Win.Misc.UltraValidator(this.components);
            this.Tool_tip = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog();
            this.rowEditTemplatePriser = new Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate();
            this.rowEditTemplateStykliste = new Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate();
            this.gridVare_new = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grid_InvenTransactions = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // ultraExplorerBarLeft
            // 
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = this.ultraExplorerBarLeft.Groups.Add("functions", "Funktioner");
            ultraExplorerBarGroup1.Items.Add("pris_rabat", "Prisrabat");
            ultraExplorerBarGroup1.Items.Add("avance", "Avance");
            ultraExplorerBarGroup1.Items.Add("ShowPoster", "Vis poster");
            ultraExplorerBarGroup1.Items.Add("ShowSamleStykListe", "Vis samleliste / stykliste");
            ultraExplorerBarGroup1.Items.Add("EfterberegnBehold", "Efterberegn beholdning");
            ultraExplorerBarGroup1.Items.Add("stock_overview", "Beholdningsoversigt");
            ultraExplorerBarGroup1.Items.Add("EfterbregnKost", "Efterberegn kostpris");
            ultraExplorerBarGroup1.Items.Add("EfterbregnKost_", "Efterberegn kostpris (samleliste)");
            ultraExplorerBarGroup1.Items.Add("Faerdigmeld", "Færdigmeld stykliste");
            ultraExplorerBarGroup1.Items.Add("Udskrivstykliste", "Udskriv stykliste");
            ultraExplorerBarGroup1.Items.Add("Label", "Label");
            ultraExplorerBarGroup1.Items.Add("Label_pris", "Label med pris");
            ultraExplorerBarGroup1.Items.Add("Label_pris_moms", "Label med pris inkl. moms");
            ultraExplorerBarGroup1.Items.Add("List_to_excel", "Varer til Excel");
            ultraExplorerBarGroup1.Items.Add("Posts_to_excel", "Poster til Excel");
            ultraExplorerBarGroup1.Items.Add("show_full", "Vis alle varer");
            ultraExplorerBarGroup1.Items.Add("show_active", "Vis aktive varer");
            ultraExplorerBarGroup1.Items.Add("active_inactive", "Aktiv / inaktiv");
            ultraExplorerBarGroup1.Items.Add("copystykliste", "Kopier stykliste");
            ultraExplorerBarGroup1.Items.Add("copyvare", "Kopier vare");
            ultraExplorerBarGroup1.Items.Add("quantityreporting", "Mængderapportering");
            this.ultraExplorerBarLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraExplorerBarLeft.Name = "ultraExplorerBarLeft";
            this.ultraExplorerBarLeft.Size = new System.Drawing.Size(220, 600);
            this.ultraExplorerBarLeft.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBarLeft_ItemClick);
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.Size = new System.Drawing.Size(6, 600);
            // 
            // mcTab
            // 
            this.mcTab.Tabs.Add("tab_list", "Liste");
            this.mcTab.Tabs.Add("tab_stamdata", "Stamdata");
            this.mcTab.Tabs.Add("tab_salg", "Salgspriser");
            this.mcTab.Tabs.Add("tab_kob", "Køb");
            this.mcTab.Tabs.Add("tab_lager", "Beholdning");
            this.mcTab.Tabs.Add("tab_shop", "Webshop");
            this.mcTab.Tabs.Add("tab_autostykliste", "Autostykliste");
            this.mcTab.Tabs.Add("tab_samlevare", "Samleliste / Stykliste");
            this.mcTab.Tabs.Add("tab_poster", "Poster");
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Name = "mcTab";
            this.mcTab.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(this.tcVare_SelectedTabChanging);
            this.mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tcVare_SelectedTabChanged);
            // 
            // gridVare_new
            // 
            this.gridVare_new.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVare_new.Name = "gridVare_new";
            this.gridVare_new.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridVare_new_InitializeLayout);
            this.gridVare_new.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridVare_new_InitializeRow);
            this.gridVare_new.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridVare_new_DoubleClickRow);
            this.gridVare_new.InitializePrint += new Infragistics.Win.UltraWinGrid.InitializePrintEventHandler(this.gridVare_new_InitializePrint);
            this.gridVare_new.InitializePrintPreview += new Infragistics.Win.UltraWinGrid.InitializePrintPreviewEventHandler(this.gridVare_new_InitializePrintPreview);
            this.gridVare_new.BeforeSortChange += new Infragistics.Win.UltraWinGrid.BeforeSortChangeEventHandler(this.gridVare_new_BeforeSortChange);
            this.gridVare_new.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.gridVare_new_AfterSortChange);
            this.gridVare_new.BeforeRowFilterChanged += new Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventHandler(this.gridVare_new_BeforeRowFilterChanged);
            this.gridVare_new.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(this.gridVare_new_AfterRowFilterChanged);
            this.gridVare_new.AfterRowActivate += new System.EventHandler(this.gridVare_new_AfterRowActivate);
            this.gridVare_new.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gridVare_new_BeforeRowsDeleted);
            this.gridVare_new.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.gridVare_new_DoubleClickCell);
            this.gridVare_new.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridVare_new_KeyDown);
            this.gridVare_new.Leave += new System.EventHandler(this.gridVare_new_Leave);
            this.mcTab.Tabs[0].TabPage.Controls.Add(this.gridVare_new);
            // 
            // grid_InvenTransactions
            // 
            this.grid_InvenTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_InvenTransactions.Name = "grid_InvenTransactions";
            this.grid_InvenTransactions.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_InvenTransactions_InitializeRow);
            this.mcTab.Tabs[8].TabPage.Controls.Add(this.grid_InvenTransactions);
            this.gbStamData = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbStamData
            // 
            this.gbStamData.Name = "gbStamData";
            this.gbStamData.Text = "Stamdata";
            this.lbl_eId = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eId.Location = new System.Drawing.Point(10, 25);
            this.lbl_eId.Size = new System.Drawing.Size(110, 21);
            this.lbl_eId.Text = "Id";
            this.gbStamData.Controls.Add(this.lbl_eId);
            this.eId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eId.Name = "eId";
            this.eId.Location = new System.Drawing.Point(125, 22);
            this.eId.Size = new System.Drawing.Size(160, 21);
            this.gbStamData.Controls.Add(this.eId);
            this.lbl_eVareNr = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eVareNr.Location = new System.Drawing.Point(10, 51);
            this.lbl_eVareNr.Size = new System.Drawing.Size(110, 21);
            this.lbl_eVareNr.Text = "Vare Nr.";
            this.gbStamData.Controls.Add(this.lbl_eVareNr);
            this.eVareNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eVareNr.Name = "eVareNr";
            this.eVareNr.Location = new System.Drawing.Point(125, 48);
            this.eVareNr.Size = new System.Drawing.Size(160, 21);
            this.gbStamData.Controls.Add(this.eVareNr);
            this.lbl_eVarenavn = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eVarenavn.Location = new System.Drawing.Point(10, 77);
            this.lbl_eVarenavn.Size = new System.Drawing.Size(110, 21);
            this.lbl_eVarenavn.Text = "Navn";
            this.gbStamData.Controls.Add(this.lbl_eVarenavn);
            this.eVarenavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eVarenavn.Name = "eVarenavn";
            this.eVarenavn.Location = new System.Drawing.Point(125, 74);
            this.eVarenavn.Size = new System.Drawing.Size(160, 21);
            this.gbStamData.Controls.Add(this.eVarenavn);
            this.lbl_eGruppe = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eGruppe.Location = new System.Drawing.Point(10, 103);
            this.lbl_eGruppe.Size = new System.Drawing.Size(110, 21);
            this.lbl_eGruppe.Text = "Gruppe";
            this.gbStamData.Controls.Add(this.lbl_eGruppe);
            this.eGruppe = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eGruppe.Name = "eGruppe";
            this.eGruppe.Location = new System.Drawing.Point(125, 100);
            this.eGruppe.Size = new System.Drawing.Size(160, 21);
            this.gbStamData.Controls.Add(this.eGruppe);
            this.lbl_eVareType = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eVareType.Location = new System.Drawing.Point(10, 129);
            this.lbl_eVareType.Size = new System.Drawing.Size(110, 21);
            this.lbl_eVareType.Text = "Varetype";
            this.gbStamData.Controls.Add(this.lbl_eVareType);
            this.eVareType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eVareType.Name = "eVareType";
            this.eVareType.Location = new System.Drawing.Point(125, 126);
            this.eVareType.Size = new System.Drawing.Size(160, 21);
            this.gbStamData.Controls.Add(this.eVareType);
            this.lbl_eLokation = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eLokation.Location = new System.Drawing.Point(10, 155);
            this.lbl_eLokation.Size = new System.Drawing.Size(110, 21);
            this.lbl_eLokation.Text = "Lokation";
            this.gbStamData.Controls.Add(this.lbl_eLokation);
            this.eLokation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eLokation.Name = "eLokation";
            this.eLokation.Location = new System.Drawing.Point(125, 152);
            this.eLokation.Size = new System.Drawing.Size(160, 21);
            this.gbStamData.Controls.Add(this.eLokation);
            this.lbl_cb_inven_position = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_cb_inven_position.Location = new System.Drawing.Point(10, 181);
            this.lbl_cb_inven_position.Size = new System.Drawing.Size(110, 21);
            this.lbl_cb_inven_position.Text = "Placering";
            this.gbStamData.Controls.Add(this.lbl_cb_inven_position);
            this.cb_inven_position = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cb_inven_position.Name = "cb_inven_position";
            this.cb_inven_position.Location = new System.Drawing.Point(125, 178);
            this.cb_inven_position.Size = new System.Drawing.Size(160, 21);
            this.gbStamData.Controls.Add(this.cb_inven_position);
            this.lbl_cb_language = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_cb_language.Location = new System.Drawing.Point(10, 207);
            this.lbl_cb_language.Size = new System.Drawing.Size(110, 21);
            this.lbl_cb_language.Text = "Sprog";
            this.gbStamData.Controls.Add(this.lbl_cb_language);
            this.cb_language = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cb_language.Name = "cb_language";
            this.cb_language.Location = new System.Drawing.Point(125, 204);
            this.cb_language.Size = new System.Drawing.Size(160, 21);
            this.gbStamData.Controls.Add(this.cb_language);
            this.lbl_tbx_added_date = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_tbx_added_date.Location = new System.Drawing.Point(10, 233);
            this.lbl_tbx_added_date.Size = new System.Drawing.Size(110, 21);
            this.lbl_tbx_added_date.Text = "Oprettet";
            this.gbStamData.Controls.Add(this.lbl_tbx_added_date);
            this.tbx_added_date = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_added_date.Name = "tbx_added_date";
            this.tbx_added_date.Location = new System.Drawing.Point(125, 230);
            this.tbx_added_date.Size = new System.Drawing.Size(160, 21);
            this.gbStamData.Controls.Add(this.tbx_added_date);
            this.lbl_tbx_last_changed_date = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_tbx_last_changed_date.Location = new System.Drawing.Point(10, 259);
            this.lbl_tbx_last_changed_date.Size = new System.Drawing.Size(110, 21);
            this.lbl_tbx_last_changed_date.Text = "Rettet";
            this.gbStamData.Controls.Add(this.lbl_tbx_last_changed_date);
            this.tbx_last_changed_date = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_last_changed_date.Name = "tbx_last_changed_date";
            this.tbx_last_changed_date.Location = new System.Drawing.Point(125, 256);
            this.tbx_last_changed_date.Size = new System.Drawing.Size(160, 21);
            this.gbStamData.Controls.Add(this.tbx_last_changed_date);
            this.gbStamData.Location = new System.Drawing.Point(8, 8);
            this.gbStamData.Size = new System.Drawing.Size(700, 292);
            this.mcTab.Tabs[1].TabPage.Controls.Add(this.gbStamData);
            this.gbStamDataKøb = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbStamDataKøb
            // 
            this.gbStamDataKøb.Name = "gbStamDataKøb";
            this.gbStamDataKøb.Text = "Kostpris";
            this.lbl_eStdKost_generelt = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eStdKost_generelt.Location = new System.Drawing.Point(10, 25);
            this.lbl_eStdKost_generelt.Size = new System.Drawing.Size(110, 21);
            this.lbl_eStdKost_generelt.Text = "Kostpris";
            this.gbStamDataKøb.Controls.Add(this.lbl_eStdKost_generelt);
            this.eStdKost_generelt = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.eStdKost_generelt.Name = "eStdKost_generelt";
            this.eStdKost_generelt.Location = new System.Drawing.Point(125, 22);
            this.eStdKost_generelt.Size = new System.Drawing.Size(160, 21);
            this.gbStamDataKøb.Controls.Add(this.eStdKost_generelt);
            this.BtnCalcCostPrice = new Infragistics.Win.Misc.UltraButton();
            this.BtnCalcCostPrice.Name = "BtnCalcCostPrice";
            this.BtnCalcCostPrice.Location = new System.Drawing.Point(10, 48);
            this.BtnCalcCostPrice.Size = new System.Drawing.Size(130, 21);
            this.BtnCalcCostPrice.Text = "Beregn";
            this.BtnCalcCostPrice.Click += new System.EventHandler(this.BtnCalcCostPrice_Click);
            this.gbStamDataKøb.Controls.Add(this.BtnCalcCostPrice);
            this.lbl_eStdKostMore_generelt = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eStdKostMore_generelt.Location = new System.Drawing.Point(10, 77);
            this.lbl_eStdKostMore_generelt.Size = new System.Drawing.Size(110, 21);
            this.lbl_eStdKostMore_generelt.Text = "Listepris";
            this.gbStamDataKøb.Controls.Add(this.lbl_eStdKostMore_generelt);
            this.eStdKostMore_generelt = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.eStdKostMore_generelt.Name = "eStdKostMore_generelt";
            this.eStdKostMore_generelt.Location = new System.Drawing.Point(125, 74);
            this.eStdKostMore_generelt.Size = new System.Drawing.Size(160, 21);
            this.gbStamDataKøb.Controls.Add(this.eStdKostMore_generelt);
            this.BtnCalcListPrice = new Infragistics.Win.Misc.UltraButton();
            this.BtnCalcListPrice.Name = "BtnCalcListPrice";
            this.BtnCalcListPrice.Location = new System.Drawing.Point(10, 100);
            this.BtnCalcListPrice.Size = new System.Drawing.Size(130, 21);
            this.BtnCalcListPrice.Text = "Beregn";
            this.BtnCalcListPrice.Click += new System.EventHandler(this.BtnCalcListPrice_Click);
            this.gbStamDataKøb.Controls.Add(this.BtnCalcListPrice);
            this.gbStamDataKøb.Location = new System.Drawing.Point(8, 308);
            this.gbStamDataKøb.Size = new System.Drawing.Size(700, 136);
            this.mcTab.Tabs[1].TabPage.Controls.Add(this.gbStamDataKøb);
            this.gbStamDataSalg = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbStamDataSalg
            // 
            this.gbStamDataSalg.Name = "gbStamDataSalg";
            this.gbStamDataSalg.Text = "Salgspris";
            this.lbl_eStdSalg_generelt = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eStdSalg_generelt.Location = new System.Drawing.Point(10, 25);
            this.lbl_eStdSalg_generelt.Size = new System.Drawing.Size(110, 21);
            this.lbl_eStdSalg_generelt.Text = "Salgspris";
            this.gbStamDataSalg.Controls.Add(this.lbl_eStdSalg_generelt);
            this.eStdSalg_generelt = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.eStdSalg_generelt.Name = "eStdSalg_generelt";
            this.eStdSalg_generelt.Location = new System.Drawing.Point(125, 22);
            this.eStdSalg_generelt.Size = new System.Drawing.Size(160, 21);
            this.gbStamDataSalg.Controls.Add(this.eStdSalg_generelt);
            this.BtnCalcSalesPrice = new Infragistics.Win.Misc.UltraButton();
            this.BtnCalcSalesPrice.Name = "BtnCalcSalesPrice";
            this.BtnCalcSalesPrice.Location = new System.Drawing.Point(10, 48);
            this.BtnCalcSalesPrice.Size = new System.Drawing.Size(130, 21);
            this.BtnCalcSalesPrice.Text = "Beregn";
            this.BtnCalcSalesPrice.Click += new System.EventHandler(this.BtnCalcSalesPrice_Click);
            this.gbStamDataSalg.Controls.Add(this.BtnCalcSalesPrice);
            this.gbStamDataSalg.Location = new System.Drawing.Point(8, 452);
            this.gbStamDataSalg.Size = new System.Drawing.Size(700, 84);
            this.mcTab.Tabs[1].TabPage.Controls.Add(this.gbStamDataSalg);
            this.gbStamDataKontrol = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbStamDataKontrol
            // 
            this.gbStamDataKontrol.Name = "gbStamDataKontrol";
            this.gbStamDataKontrol.Text = "Kontrol";
            this.lbl_eSerieNummer = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eSerieNummer.Location = new System.Drawing.Point(10, 25);
            this.lbl_eSerieNummer.Size = new System.Drawing.Size(110, 21);
            this.lbl_eSerieNummer.Text = "Serienummer";
            this.gbStamDataKontrol.Controls.Add(this.lbl_eSerieNummer);
            this.eSerieNummer = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eSerieNummer.Name = "eSerieNummer";
            this.eSerieNummer.Location = new System.Drawing.Point(125, 22);
            this.eSerieNummer.Size = new System.Drawing.Size(160, 21);
            this.gbStamDataKontrol.Controls.Add(this.eSerieNummer);
            this.lbl_eBatchnummer = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eBatchnummer.Location = new System.Drawing.Point(10, 51);
            this.lbl_eBatchnummer.Size = new System.Drawing.Size(110, 21);
            this.lbl_eBatchnummer.Text = "Batchnummer";
            this.gbStamDataKontrol.Controls.Add(this.lbl_eBatchnummer);
            this.eBatchnummer = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eBatchnummer.Name = "eBatchnummer";
            this.eBatchnummer.Location = new System.Drawing.Point(125, 48);
            this.eBatchnummer.Size = new System.Drawing.Size(160, 21);
            this.gbStamDataKontrol.Controls.Add(this.eBatchnummer);
            this.lbl_eLastBuy = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eLastBuy.Location = new System.Drawing.Point(10, 77);
            this.lbl_eLastBuy.Size = new System.Drawing.Size(110, 21);
            this.lbl_eLastBuy.Text = "Sidste køb";
            this.gbStamDataKontrol.Controls.Add(this.lbl_eLastBuy);
            this.eLastBuy = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.eLastBuy.Name = "eLastBuy";
            this.eLastBuy.Location = new System.Drawing.Point(125, 74);
            this.eLastBuy.Size = new System.Drawing.Size(160, 21);
            this.gbStamDataKontrol.Controls.Add(this.eLastBuy);
            this.lbl_eLastSale = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eLastSale.Location = new System.Drawing.Point(10, 103);
            this.lbl_eLastSale.Size = new System.Drawing.Size(110, 21);
            this.lbl_eLastSale.Text = "Sidste salg";
            this.gbStamDataKontrol.Controls.Add(this.lbl_eLastSale);
            this.eLastSale = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.eLastSale.Name = "eLastSale";
            this.eLastSale.Location = new System.Drawing.Point(125, 100);
            this.eLastSale.Size = new System.Drawing.Size(160, 21);
            this.gbStamDataKontrol.Controls.Add(this.eLastSale);
            this.lbl_eOptaltDen = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eOptaltDen.Location = new System.Drawing.Point(10, 129);
            this.lbl_eOptaltDen.Size = new System.Drawing.Size(110, 21);
            this.lbl_eOptaltDen.Text = "Optalt den";
            this.gbStamDataKontrol.Controls.Add(this.lbl_eOptaltDen);
            this.eOptaltDen = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.eOptaltDen.Name = "eOptaltDen";
            this.eOptaltDen.Location = new System.Drawing.Point(125, 126);
            this.eOptaltDen.Size = new System.Drawing.Size(160, 21);
            this.gbStamDataKontrol.Controls.Add(this.eOptaltDen);
            this.gbStamDataKontrol.Location = new System.Drawing.Point(8, 544);
            this.gbStamDataKontrol.Size = new System.Drawing.Size(700, 162);
            this.mcTab.Tabs[1].TabPage.Controls.Add(this.gbStamDataKontrol);
            this.gbStamDataTold = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbStamDataTold
            // 
            this.gbStamDataTold.Name = "gbStamDataTold";
            this.gbStamDataTold.Text = "Told og statistik";
            this.lbl_CbCountry = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_CbCountry.Location = new System.Drawing.Point(10, 25);
            this.lbl_CbCountry.Size = new System.Drawing.Size(110, 21);
            this.lbl_CbCountry.Text = "Oprindelsesland";
            this.gbStamDataTold.Controls.Add(this.lbl_CbCountry);
            this.CbCountry = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.CbCountry.Name = "CbCountry";
            this.CbCountry.Location = new System.Drawing.Point(125, 22);
            this.CbCountry.Size = new System.Drawing.Size(160, 21);
            this.CbCountry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.eLand_KeyDown);
            this.gbStamDataTold.Controls.Add(this.CbCountry);
            this.lbl_cb_item_statistics = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_cb_item_statistics.Location = new System.Drawing.Point(10, 51);
            this.lbl_cb_item_statistics.Size = new System.Drawing.Size(110, 21);
            this.lbl_cb_item_statistics.Text = "Varestatistik";
            this.gbStamDataTold.Controls.Add(this.lbl_cb_item_statistics);
            this.cb_item_statistics = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cb_item_statistics.Name = "cb_item_statistics";
            this.cb_item_statistics.Location = new System.Drawing.Point(125, 48);
            this.cb_item_statistics.Size = new System.Drawing.Size(160, 21);
            this.gbStamDataTold.Controls.Add(this.cb_item_statistics);
            this.gbStamDataTold.Location = new System.Drawing.Point(8, 714);
            this.gbStamDataTold.Size = new System.Drawing.Size(700, 84);
            this.mcTab.Tabs[1].TabPage.Controls.Add(this.gbStamDataTold);
            this.GbStamDataCategories = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // GbStamDataCategories
            // 
            this.GbStamDataCategories.Name = "GbStamDataCategories";
            this.GbStamDataCategories.Text = "Kategorier";
            this.LvCategories = new Infragistics.Win.UltraWinListView.UltraListView();
            this.LvCategories.Name = "LvCategories";
            this.LvCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbStamDataCategories.Controls.Add(this.LvCategories);
            this.GbStamDataCategories.Location = new System.Drawing.Point(8, 806);
            this.GbStamDataCategories.Size = new System.Drawing.Size(700, 200);
            this.mcTab.Tabs[1].TabPage.Controls.Add(this.GbStamDataCategories);
            this.gbButtons = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbButtons
            // 
            this.gbButtons.Name = "gbButtons";
            this.gbButtons.Text = "Funktioner";
            this.buPrintLabel = new Infragistics.Win.Misc.UltraButton();
            this.buPrintLabel.Name = "buPrintLabel";
            this.buPrintLabel.Location = new System.Drawing.Point(10, 22);
            this.buPrintLabel.Size = new System.Drawing.Size(130, 21);
            this.buPrintLabel.Text = "Label";
            this.gbButtons.Controls.Add(this.buPrintLabel);
            this.buPrintLabel_price = new Infragistics.Win.Misc.UltraButton();
            this.buPrintLabel_price.Name = "buPrintLabel_price";
            this.buPrintLabel_price.Location = new System.Drawing.Point(10, 48);
            this.buPrintLabel_price.Size = new System.Drawing.Size(130, 21);
            this.buPrintLabel_price.Text = "Label med pris";
            this.gbButtons.Controls.Add(this.buPrintLabel_price);
            this.buPrintLabel_not_price = new Infragistics.Win.Misc.UltraButton();
            this.buPrintLabel_not_price.Name = "buPrintLabel_not_price";
            this.buPrintLabel_not_price.Location = new System.Drawing.Point(10, 74);
            this.buPrintLabel_not_price.Size = new System.Drawing.Size(130, 21);
            this.buPrintLabel_not_price.Text = "Label uden pris";
            this.gbButtons.Controls.Add(this.buPrintLabel_not_price);
            this.buCopyVare = new Infragistics.Win.Misc.UltraButton();
            this.buCopyVare.Name = "buCopyVare";
            this.buCopyVare.Location = new System.Drawing.Point(10, 100);
            this.buCopyVare.Size = new System.Drawing.Size(130, 21);
            this.buCopyVare.Text = "Kopier vare";
            this.gbButtons.Controls.Add(this.buCopyVare);
            this.buCalcBeholdning = new Infragistics.Win.Misc.UltraButton();
            this.buCalcBeholdning.Name = "buCalcBeholdning";
            this.buCalcBeholdning.Location = new System.Drawing.Point(10, 126);
            this.buCalcBeholdning.Size = new System.Drawing.Size(130, 21);
            this.buCalcBeholdning.Text = "Beholdning";
            this.buCalcBeholdning.Click += new System.EventHandler(this.buCalcBeholdning_Click);
            this.gbButtons.Controls.Add(this.buCalcBeholdning);
            this.BtnProductStatistics = new Infragistics.Win.Misc.UltraButton();
            this.BtnProductStatistics.Name = "BtnProductStatistics";
            this.BtnProductStatistics.Location = new System.Drawing.Point(10, 152);
            this.BtnProductStatistics.Size = new System.Drawing.Size(130, 21);
            this.BtnProductStatistics.Text = "Varestatistik";
            this.BtnProductStatistics.Click += new System.EventHandler(this.BtnProductStatistics_Click);
            this.gbButtons.Controls.Add(this.BtnProductStatistics);
            this.gbButtons.Location = new System.Drawing.Point(8, 1014);
            this.gbButtons.Size = new System.Drawing.Size(700, 188);
            this.mcTab.Tabs[1].TabPage.Controls.Add(this.gbButtons);
            this.GbExcludes = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // GbExcludes
            // 
            this.GbExcludes.Name = "GbExcludes";
            this.GbExcludes.Text = "Arbejdsordre";
            this.CbxExcludeSurchargeWO = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxExcludeSurchargeWO.Name = "CbxExcludeSurchargeWO";
            this.CbxExcludeSurchargeWO.Location = new System.Drawing.Point(10, 22);
            this.CbxExcludeSurchargeWO.Size = new System.Drawing.Size(200, 21);
            this.CbxExcludeSurchargeWO.Text = "Ingen pristillæg";
            this.GbExcludes.Controls.Add(this.CbxExcludeSurchargeWO);
            this.CbxExcludeCalcLineProfitWO = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxExcludeCalcLineProfitWO.Name = "CbxExcludeCalcLineProfitWO";
            this.CbxExcludeCalcLineProfitWO.Location = new System.Drawing.Point(10, 48);
            this.CbxExcludeCalcLineProfitWO.Size = new System.Drawing.Size(200, 21);
            this.CbxExcludeCalcLineProfitWO.Text = "Ingen linjeavance";
            this.GbExcludes.Controls.Add(this.CbxExcludeCalcLineProfitWO);
            this.GbExcludes.Location = new System.Drawing.Point(8, 1210);
            this.GbExcludes.Size = new System.Drawing.Size(700, 84);
            this.mcTab.Tabs[1].TabPage.Controls.Add(this.GbExcludes);
            this.gbMoreSettings = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbMoreSettings
            // 
            this.gbMoreSettings.Name = "gbMoreSettings";
            this.gbMoreSettings.Text = "Flere indstillinger";
            this.lbl_rb_reg_calculate_this_item = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_rb_reg_calculate_this_item.Location = new System.Drawing.Point(10, 25);
            this.lbl_rb_reg_calculate_this_item.Size = new System.Drawing.Size(110, 21);
            this.lbl_rb_reg_calculate_this_item.Text = "Regulering";
            this.gbMoreSettings.Controls.Add(this.lbl_rb_reg_calculate_this_item);
            this.rb_reg_calculate_this_item = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.rb_reg_calculate_this_item.Name = "rb_reg_calculate_this_item";
            this.rb_reg_calculate_this_item.Location = new System.Drawing.Point(125, 22);
            this.rb_reg_calculate_this_item.Size = new System.Drawing.Size(200, 40);
            this.gbMoreSettings.Controls.Add(this.rb_reg_calculate_this_item);
            this.gbMoreSettings.Location = new System.Drawing.Point(8, 1302);
            this.gbMoreSettings.Size = new System.Drawing.Size(700, 58);
            this.mcTab.Tabs[1].TabPage.Controls.Add(this.gbMoreSettings);
            this.GbWorkingEnvironmentAuthority = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // GbWorkingEnvironmentAuthority
            // 
            this.GbWorkingEnvironmentAuthority.Name = "GbWorkingEnvironmentAuthority";
            this.GbWorkingEnvironmentAuthority.Text = "Arbejdstilsynet";
            this.GbWorkingEnvironmentAuthority.Location = new System.Drawing.Point(8, 1368);
            this.GbWorkingEnvironmentAuthority.Size = new System.Drawing.Size(700, 50);
            this.mcTab.Tabs[1].TabPage.Controls.Add(this.GbWorkingEnvironmentAuthority);
            this.GbBin = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // GbBin
            // 
            this.GbBin.Name = "GbBin";
            this.GbBin.Text = "Placering";
            this.GbBin.Location = new System.Drawing.Point(8, 1426);
            this.GbBin.Size = new System.Drawing.Size(700, 50);
            this.mcTab.Tabs[1].TabPage.Controls.Add(this.GbBin);
            this.gbEksterneSys = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbEksterneSys
            // 
            this.gbEksterneSys.Name = "gbEksterneSys";
            this.gbEksterneSys.Text = "Eksterne systemer";
            this.gbEksterneSys.Location = new System.Drawing.Point(8, 1484);
            this.gbEksterneSys.Size = new System.Drawing.Size(700, 50);
            this.mcTab.Tabs[1].TabPage.Controls.Add(this.gbEksterneSys);
            this.gbLandaroPOS = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbLandaroPOS
            // 
            this.gbLandaroPOS.Name = "gbLandaroPOS";
            this.gbLandaroPOS.Text = "Kasse";
            this.gbLandaroPOS.Location = new System.Drawing.Point(8, 1542);
            this.gbLandaroPOS.Size = new System.Drawing.Size(700, 50);
            this.mcTab.Tabs[1].TabPage.Controls.Add(this.gbLandaroPOS);
            this.gbMPS = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbMPS
            // 
            this.gbMPS.Name = "gbMPS";
            this.gbMPS.Text = "Produktion";
            this.gbMPS.Location = new System.Drawing.Point(8, 1600);
            this.gbMPS.Size = new System.Drawing.Size(700, 50);
            this.mcTab.Tabs[1].TabPage.Controls.Add(this.gbMPS);
            this.gbSalg = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbSalg
            // 
            this.gbSalg.Name = "gbSalg";
            this.gbSalg.Text = "Salg";
            this.lbl_eStdSalg = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eStdSalg.Location = new System.Drawing.Point(10, 25);
            this.lbl_eStdSalg.Size = new System.Drawing.Size(110, 21);
            this.lbl_eStdSalg.Text = "Salgspris";
            this.gbSalg.Controls.Add(this.lbl_eStdSalg);
            this.eStdSalg = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.eStdSalg.Name = "eStdSalg";
            this.eStdSalg.Location = new System.Drawing.Point(125, 22);
            this.eStdSalg.Size = new System.Drawing.Size(160, 21);
            this.gbSalg.Controls.Add(this.eStdSalg);
            this.lbl_eStdAvance = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eStdAvance.Location = new System.Drawing.Point(10, 51);
            this.lbl_eStdAvance.Size = new System.Drawing.Size(110, 21);
            this.lbl_eStdAvance.Text = "Avance";
            this.gbSalg.Controls.Add(this.lbl_eStdAvance);
            this.eStdAvance = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.eStdAvance.Name = "eStdAvance";
            this.eStdAvance.Location = new System.Drawing.Point(125, 48);
            this.eStdAvance.Size = new System.Drawing.Size(160, 21);
            this.gbSalg.Controls.Add(this.eStdAvance);
            this.lbl_eAvanceMetode = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eAvanceMetode.Location = new System.Drawing.Point(10, 77);
            this.lbl_eAvanceMetode.Size = new System.Drawing.Size(110, 21);
            this.lbl_eAvanceMetode.Text = "Avancemetode";
            this.gbSalg.Controls.Add(this.lbl_eAvanceMetode);
            this.eAvanceMetode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eAvanceMetode.Name = "eAvanceMetode";
            this.eAvanceMetode.Location = new System.Drawing.Point(125, 74);
            this.eAvanceMetode.Size = new System.Drawing.Size(160, 21);
            this.gbSalg.Controls.Add(this.eAvanceMetode);
            this.eCalcAvance = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.eCalcAvance.Name = "eCalcAvance";
            this.eCalcAvance.Location = new System.Drawing.Point(10, 100);
            this.eCalcAvance.Size = new System.Drawing.Size(200, 21);
            this.eCalcAvance.Text = "Beregn avance";
            this.eCalcAvance.CheckedChanged += new System.EventHandler(this.eCalcAvance_CheckedChanged);
            this.gbSalg.Controls.Add(this.eCalcAvance);
            this.gbSalg.Location = new System.Drawing.Point(8, 8);
            this.gbSalg.Size = new System.Drawing.Size(700, 136);
            this.mcTab.Tabs[2].TabPage.Controls.Add(this.gbSalg);
            this.gbSalgsPrisGruppe = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbSalgsPrisGruppe
            // 
            this.gbSalgsPrisGruppe.Name = "gbSalgsPrisGruppe";
            this.gbSalgsPrisGruppe.Text = "Salgsprisgrupper";
            this.help_priskoder = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.help_priskoder.Name = "help_priskoder";
            this.help_priskoder.Location = new System.Drawing.Point(10, 22);
            this.help_priskoder.Size = new System.Drawing.Size(20, 21);
            this.gbSalgsPrisGruppe.Controls.Add(this.help_priskoder);
            this.gbSalgsPrisGruppe.Location = new System.Drawing.Point(8, 152);
            this.gbSalgsPrisGruppe.Size = new System.Drawing.Size(700, 58);
            this.mcTab.Tabs[2].TabPage.Controls.Add(this.gbSalgsPrisGruppe);
            this.gb_SalgsPrisGruppe = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gb_SalgsPrisGruppe
            // 
            this.gb_SalgsPrisGruppe.Name = "gb_SalgsPrisGruppe";
            this.gb_SalgsPrisGruppe.Text = "Priskoder";
            this.gridVareSalgPrisKode = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gridVareSalgPrisKode.Name = "gridVareSalgPrisKode";
            this.gridVareSalgPrisKode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_SalgsPrisGruppe.Controls.Add(this.gridVareSalgPrisKode);
            this.gb_SalgsPrisGruppe.Location = new System.Drawing.Point(8, 218);
            this.gb_SalgsPrisGruppe.Size = new System.Drawing.Size(700, 200);
            this.mcTab.Tabs[2].TabPage.Controls.Add(this.gb_SalgsPrisGruppe);
            this.gbRabat = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbRabat
            // 
            this.gbRabat.Name = "gbRabat";
            this.gbRabat.Text = "Rabat";
            this.gbRabat.Location = new System.Drawing.Point(8, 426);
            this.gbRabat.Size = new System.Drawing.Size(700, 50);
            this.mcTab.Tabs[2].TabPage.Controls.Add(this.gbRabat);
            this.gbKøb = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbKøb
            // 
            this.gbKøb.Name = "gbKøb";
            this.gbKøb.Text = "Køb";
            this.lbl_eStdKost = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eStdKost.Location = new System.Drawing.Point(10, 25);
            this.lbl_eStdKost.Size = new System.Drawing.Size(110, 21);
            this.lbl_eStdKost.Text = "Kostpris";
            this.gbKøb.Controls.Add(this.lbl_eStdKost);
            this.eStdKost = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.eStdKost.Name = "eStdKost";
            this.eStdKost.Location = new System.Drawing.Point(125, 22);
            this.eStdKost.Size = new System.Drawing.Size(160, 21);
            this.gbKøb.Controls.Add(this.eStdKost);
            this.gbKøb.Location = new System.Drawing.Point(8, 8);
            this.gbKøb.Size = new System.Drawing.Size(700, 58);
            this.mcTab.Tabs[3].TabPage.Controls.Add(this.gbKøb);
            this.gb_supplier = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gb_supplier
            // 
            this.gb_supplier.Name = "gb_supplier";
            this.gb_supplier.Text = "Leverandør";
            this.lbl_cbKreditorNr = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_cbKreditorNr.Location = new System.Drawing.Point(10, 25);
            this.lbl_cbKreditorNr.Size = new System.Drawing.Size(110, 21);
            this.lbl_cbKreditorNr.Text = "Kreditor Nr.";
            this.gb_supplier.Controls.Add(this.lbl_cbKreditorNr);
            this.cbKreditorNr = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbKreditorNr.Name = "cbKreditorNr";
            this.cbKreditorNr.Location = new System.Drawing.Point(125, 22);
            this.cbKreditorNr.Size = new System.Drawing.Size(160, 21);
            this.gb_supplier.Controls.Add(this.cbKreditorNr);
            this.lbl_eLevNavn = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eLevNavn.Location = new System.Drawing.Point(10, 51);
            this.lbl_eLevNavn.Size = new System.Drawing.Size(110, 21);
            this.lbl_eLevNavn.Text = "Navn";
            this.gb_supplier.Controls.Add(this.lbl_eLevNavn);
            this.eLevNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eLevNavn.Name = "eLevNavn";
            this.eLevNavn.Location = new System.Drawing.Point(125, 48);
            this.eLevNavn.Size = new System.Drawing.Size(160, 21);
            this.gb_supplier.Controls.Add(this.eLevNavn);
            this.lbl_eLevAdr1 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eLevAdr1.Location = new System.Drawing.Point(10, 77);
            this.lbl_eLevAdr1.Size = new System.Drawing.Size(110, 21);
            this.lbl_eLevAdr1.Text = "Adresse";
            this.gb_supplier.Controls.Add(this.lbl_eLevAdr1);
            this.eLevAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eLevAdr1.Name = "eLevAdr1";
            this.eLevAdr1.Location = new System.Drawing.Point(125, 74);
            this.eLevAdr1.Size = new System.Drawing.Size(160, 21);
            this.gb_supplier.Controls.Add(this.eLevAdr1);
            this.lbl_eLevPostNr = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eLevPostNr.Location = new System.Drawing.Point(10, 103);
            this.lbl_eLevPostNr.Size = new System.Drawing.Size(110, 21);
            this.lbl_eLevPostNr.Text = "Postnr.";
            this.gb_supplier.Controls.Add(this.lbl_eLevPostNr);
            this.eLevPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eLevPostNr.Name = "eLevPostNr";
            this.eLevPostNr.Location = new System.Drawing.Point(125, 100);
            this.eLevPostNr.Size = new System.Drawing.Size(160, 21);
            this.gb_supplier.Controls.Add(this.eLevPostNr);
            this.lbl_eLevBy = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eLevBy.Location = new System.Drawing.Point(10, 129);
            this.lbl_eLevBy.Size = new System.Drawing.Size(110, 21);
            this.lbl_eLevBy.Text = "By";
            this.gb_supplier.Controls.Add(this.lbl_eLevBy);
            this.eLevBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eLevBy.Name = "eLevBy";
            this.eLevBy.Location = new System.Drawing.Point(125, 126);
            this.eLevBy.Size = new System.Drawing.Size(160, 21);
            this.gb_supplier.Controls.Add(this.eLevBy);
            this.lbl_eLevKontakt = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eLevKontakt.Location = new System.Drawing.Point(10, 155);
            this.lbl_eLevKontakt.Size = new System.Drawing.Size(110, 21);
            this.lbl_eLevKontakt.Text = "Kontakt";
            this.gb_supplier.Controls.Add(this.lbl_eLevKontakt);
            this.eLevKontakt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eLevKontakt.Name = "eLevKontakt";
            this.eLevKontakt.Location = new System.Drawing.Point(125, 152);
            this.eLevKontakt.Size = new System.Drawing.Size(160, 21);
            this.gb_supplier.Controls.Add(this.eLevKontakt);
            this.lbl_eLevTlf = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_eLevTlf.Location = new System.Drawing.Point(10, 181);
            this.lbl_eLevTlf.Size = new System.Drawing.Size(110, 21);
            this.lbl_eLevTlf.Text = "Telefon";
            this.gb_supplier.Controls.Add(this.lbl_eLevTlf);
            this.eLevTlf = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eLevTlf.Name = "eLevTlf";
            this.eLevTlf.Location = new System.Drawing.Point(125, 178);
            this.eLevTlf.Size = new System.Drawing.Size(160, 21);
            this.gb_supplier.Controls.Add(this.eLevTlf);
            this.gb_supplier.Location = new System.Drawing.Point(8, 74);
            this.gb_supplier.Size = new System.Drawing.Size(700, 214);
            this.mcTab.Tabs[3].TabPage.Controls.Add(this.gb_supplier);
            this.gb_alternative_no = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gb_alternative_no
            // 
            this.gb_alternative_no.Name = "gb_alternative_no";
            this.gb_alternative_no.Text = "Alternative numre";
            this.gb_alternative_no.Location = new System.Drawing.Point(8, 296);
            this.gb_alternative_no.Size = new System.Drawing.Size(700, 50);
            this.mcTab.Tabs[3].TabPage.Controls.Add(this.gb_alternative_no);
            this.gb_inventory = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gb_inventory
            // 
            this.gb_inventory.Name = "gb_inventory";
            this.gb_inventory.Text = "Beholdning";
            this.lbl_TbxInventory = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxInventory.Location = new System.Drawing.Point(10, 25);
            this.lbl_TbxInventory.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxInventory.Text = "Beholdning";
            this.gb_inventory.Controls.Add(this.lbl_TbxInventory);
            this.TbxInventory = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxInventory.Name = "TbxInventory";
            this.TbxInventory.Location = new System.Drawing.Point(125, 22);
            this.TbxInventory.Size = new System.Drawing.Size(160, 21);
            this.TbxInventory.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxInventory);
            this.lbl_TbxInventoryInStock = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxInventoryInStock.Location = new System.Drawing.Point(10, 51);
            this.lbl_TbxInventoryInStock.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxInventoryInStock.Text = "På lager";
            this.gb_inventory.Controls.Add(this.lbl_TbxInventoryInStock);
            this.TbxInventoryInStock = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxInventoryInStock.Name = "TbxInventoryInStock";
            this.TbxInventoryInStock.Location = new System.Drawing.Point(125, 48);
            this.TbxInventoryInStock.Size = new System.Drawing.Size(160, 21);
            this.TbxInventoryInStock.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxInventoryInStock);
            this.lbl_TbxDelivered = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxDelivered.Location = new System.Drawing.Point(10, 77);
            this.lbl_TbxDelivered.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxDelivered.Text = "Leveret";
            this.gb_inventory.Controls.Add(this.lbl_TbxDelivered);
            this.TbxDelivered = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxDelivered.Name = "TbxDelivered";
            this.TbxDelivered.Location = new System.Drawing.Point(125, 74);
            this.TbxDelivered.Size = new System.Drawing.Size(160, 21);
            this.TbxDelivered.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxDelivered);
            this.lbl_TbxReceived = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxReceived.Location = new System.Drawing.Point(10, 103);
            this.lbl_TbxReceived.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxReceived.Text = "Modtaget";
            this.gb_inventory.Controls.Add(this.lbl_TbxReceived);
            this.TbxReceived = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxReceived.Name = "TbxReceived";
            this.TbxReceived.Location = new System.Drawing.Point(125, 100);
            this.TbxReceived.Size = new System.Drawing.Size(160, 21);
            this.TbxReceived.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxReceived);
            this.lbl_TbxReserved = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxReserved.Location = new System.Drawing.Point(10, 129);
            this.lbl_TbxReserved.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxReserved.Text = "Reserveret";
            this.gb_inventory.Controls.Add(this.lbl_TbxReserved);
            this.TbxReserved = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxReserved.Name = "TbxReserved";
            this.TbxReserved.Location = new System.Drawing.Point(125, 126);
            this.TbxReserved.Size = new System.Drawing.Size(160, 21);
            this.TbxReserved.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxReserved);
            this.lbl_TbxOrdered = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxOrdered.Location = new System.Drawing.Point(10, 155);
            this.lbl_TbxOrdered.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxOrdered.Text = "Bestilt";
            this.gb_inventory.Controls.Add(this.lbl_TbxOrdered);
            this.TbxOrdered = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxOrdered.Name = "TbxOrdered";
            this.TbxOrdered.Location = new System.Drawing.Point(125, 152);
            this.TbxOrdered.Size = new System.Drawing.Size(160, 21);
            this.TbxOrdered.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxOrdered);
            this.lbl_InventoryAvailable = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_InventoryAvailable.Location = new System.Drawing.Point(10, 181);
            this.lbl_InventoryAvailable.Size = new System.Drawing.Size(110, 21);
            this.lbl_InventoryAvailable.Text = "Disponibel";
            this.gb_inventory.Controls.Add(this.lbl_InventoryAvailable);
            this.InventoryAvailable = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.InventoryAvailable.Name = "InventoryAvailable";
            this.InventoryAvailable.Location = new System.Drawing.Point(125, 178);
            this.InventoryAvailable.Size = new System.Drawing.Size(160, 21);
            this.InventoryAvailable.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.InventoryAvailable);
            this.lbl_TbxSalesOrderCreated = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxSalesOrderCreated.Location = new System.Drawing.Point(10, 207);
            this.lbl_TbxSalesOrderCreated.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxSalesOrderCreated.Text = "Salg: Oprettet";
            this.gb_inventory.Controls.Add(this.lbl_TbxSalesOrderCreated);
            this.TbxSalesOrderCreated = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxSalesOrderCreated.Name = "TbxSalesOrderCreated";
            this.TbxSalesOrderCreated.Location = new System.Drawing.Point(125, 204);
            this.TbxSalesOrderCreated.Size = new System.Drawing.Size(160, 21);
            this.TbxSalesOrderCreated.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxSalesOrderCreated);
            this.LblSalesCreated = new Infragistics.Win.Misc.UltraLabel();
            this.LblSalesCreated.Name = "LblSalesCreated";
            this.LblSalesCreated.Location = new System.Drawing.Point(325, 204);
            this.LblSalesCreated.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblSalesCreated);
            this.lbl_TbxSalesOrderOffer = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxSalesOrderOffer.Location = new System.Drawing.Point(10, 233);
            this.lbl_TbxSalesOrderOffer.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxSalesOrderOffer.Text = "Salg: Tilbud";
            this.gb_inventory.Controls.Add(this.lbl_TbxSalesOrderOffer);
            this.TbxSalesOrderOffer = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxSalesOrderOffer.Name = "TbxSalesOrderOffer";
            this.TbxSalesOrderOffer.Location = new System.Drawing.Point(125, 230);
            this.TbxSalesOrderOffer.Size = new System.Drawing.Size(160, 21);
            this.TbxSalesOrderOffer.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxSalesOrderOffer);
            this.LblSalesOffer = new Infragistics.Win.Misc.UltraLabel();
            this.LblSalesOffer.Name = "LblSalesOffer";
            this.LblSalesOffer.Location = new System.Drawing.Point(325, 230);
            this.LblSalesOffer.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblSalesOffer);
            this.lbl_TbxSalesOrderOrder = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxSalesOrderOrder.Location = new System.Drawing.Point(10, 259);
            this.lbl_TbxSalesOrderOrder.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxSalesOrderOrder.Text = "Salg: Ordre";
            this.gb_inventory.Controls.Add(this.lbl_TbxSalesOrderOrder);
            this.TbxSalesOrderOrder = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxSalesOrderOrder.Name = "TbxSalesOrderOrder";
            this.TbxSalesOrderOrder.Location = new System.Drawing.Point(125, 256);
            this.TbxSalesOrderOrder.Size = new System.Drawing.Size(160, 21);
            this.TbxSalesOrderOrder.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxSalesOrderOrder);
            this.LblSalesOrder = new Infragistics.Win.Misc.UltraLabel();
            this.LblSalesOrder.Name = "LblSalesOrder";
            this.LblSalesOrder.Location = new System.Drawing.Point(325, 256);
            this.LblSalesOrder.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblSalesOrder);
            this.lbl_TbxSalesOrderDeliveryNote = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxSalesOrderDeliveryNote.Location = new System.Drawing.Point(10, 285);
            this.lbl_TbxSalesOrderDeliveryNote.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxSalesOrderDeliveryNote.Text = "Salg: Følgeseddel";
            this.gb_inventory.Controls.Add(this.lbl_TbxSalesOrderDeliveryNote);
            this.TbxSalesOrderDeliveryNote = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxSalesOrderDeliveryNote.Name = "TbxSalesOrderDeliveryNote";
            this.TbxSalesOrderDeliveryNote.Location = new System.Drawing.Point(125, 282);
            this.TbxSalesOrderDeliveryNote.Size = new System.Drawing.Size(160, 21);
            this.TbxSalesOrderDeliveryNote.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxSalesOrderDeliveryNote);
            this.LblSalesDeliveryNote = new Infragistics.Win.Misc.UltraLabel();
            this.LblSalesDeliveryNote.Name = "LblSalesDeliveryNote";
            this.LblSalesDeliveryNote.Location = new System.Drawing.Point(325, 282);
            this.LblSalesDeliveryNote.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblSalesDeliveryNote);
            this.lbl_TbxSalesOrderInvoice = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxSalesOrderInvoice.Location = new System.Drawing.Point(10, 311);
            this.lbl_TbxSalesOrderInvoice.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxSalesOrderInvoice.Text = "Salg: Faktura";
            this.gb_inventory.Controls.Add(this.lbl_TbxSalesOrderInvoice);
            this.TbxSalesOrderInvoice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxSalesOrderInvoice.Name = "TbxSalesOrderInvoice";
            this.TbxSalesOrderInvoice.Location = new System.Drawing.Point(125, 308);
            this.TbxSalesOrderInvoice.Size = new System.Drawing.Size(160, 21);
            this.TbxSalesOrderInvoice.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxSalesOrderInvoice);
            this.LblSalesInvoice = new Infragistics.Win.Misc.UltraLabel();
            this.LblSalesInvoice.Name = "LblSalesInvoice";
            this.LblSalesInvoice.Location = new System.Drawing.Point(325, 308);
            this.LblSalesInvoice.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblSalesInvoice);
            this.lbl_TbxPurchaseOrderCreated = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxPurchaseOrderCreated.Location = new System.Drawing.Point(10, 337);
            this.lbl_TbxPurchaseOrderCreated.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxPurchaseOrderCreated.Text = "Køb: Oprettet";
            this.gb_inventory.Controls.Add(this.lbl_TbxPurchaseOrderCreated);
            this.TbxPurchaseOrderCreated = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxPurchaseOrderCreated.Name = "TbxPurchaseOrderCreated";
            this.TbxPurchaseOrderCreated.Location = new System.Drawing.Point(125, 334);
            this.TbxPurchaseOrderCreated.Size = new System.Drawing.Size(160, 21);
            this.TbxPurchaseOrderCreated.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxPurchaseOrderCreated);
            this.LblPurchaseCreated = new Infragistics.Win.Misc.UltraLabel();
            this.LblPurchaseCreated.Name = "LblPurchaseCreated";
            this.LblPurchaseCreated.Location = new System.Drawing.Point(325, 334);
            this.LblPurchaseCreated.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblPurchaseCreated);
            this.lbl_TbxPurchaseOrderRequest = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxPurchaseOrderRequest.Location = new System.Drawing.Point(10, 363);
            this.lbl_TbxPurchaseOrderRequest.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxPurchaseOrderRequest.Text = "Køb: Forespørgsel";
            this.gb_inventory.Controls.Add(this.lbl_TbxPurchaseOrderRequest);
            this.TbxPurchaseOrderRequest = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxPurchaseOrderRequest.Name = "TbxPurchaseOrderRequest";
            this.TbxPurchaseOrderRequest.Location = new System.Drawing.Point(125, 360);
            this.TbxPurchaseOrderRequest.Size = new System.Drawing.Size(160, 21);
            this.TbxPurchaseOrderRequest.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxPurchaseOrderRequest);
            this.LblPurchaseRequest = new Infragistics.Win.Misc.UltraLabel();
            this.LblPurchaseRequest.Name = "LblPurchaseRequest";
            this.LblPurchaseRequest.Location = new System.Drawing.Point(325, 360);
            this.LblPurchaseRequest.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblPurchaseRequest);
            this.lbl_TbxPurchaseOrderRequisition = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxPurchaseOrderRequisition.Location = new System.Drawing.Point(10, 389);
            this.lbl_TbxPurchaseOrderRequisition.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxPurchaseOrderRequisition.Text = "Køb: Rekvisition";
            this.gb_inventory.Controls.Add(this.lbl_TbxPurchaseOrderRequisition);
            this.TbxPurchaseOrderRequisition = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxPurchaseOrderRequisition.Name = "TbxPurchaseOrderRequisition";
            this.TbxPurchaseOrderRequisition.Location = new System.Drawing.Point(125, 386);
            this.TbxPurchaseOrderRequisition.Size = new System.Drawing.Size(160, 21);
            this.TbxPurchaseOrderRequisition.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxPurchaseOrderRequisition);
            this.LblPurchaseRequisition = new Infragistics.Win.Misc.UltraLabel();
            this.LblPurchaseRequisition.Name = "LblPurchaseRequisition";
            this.LblPurchaseRequisition.Location = new System.Drawing.Point(325, 386);
            this.LblPurchaseRequisition.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblPurchaseRequisition);
            this.lbl_TbxPurchaseOrderDeliveryNote = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxPurchaseOrderDeliveryNote.Location = new System.Drawing.Point(10, 415);
            this.lbl_TbxPurchaseOrderDeliveryNote.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxPurchaseOrderDeliveryNote.Text = "Køb: Følgeseddel";
            this.gb_inventory.Controls.Add(this.lbl_TbxPurchaseOrderDeliveryNote);
            this.TbxPurchaseOrderDeliveryNote = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxPurchaseOrderDeliveryNote.Name = "TbxPurchaseOrderDeliveryNote";
            this.TbxPurchaseOrderDeliveryNote.Location = new System.Drawing.Point(125, 412);
            this.TbxPurchaseOrderDeliveryNote.Size = new System.Drawing.Size(160, 21);
            this.TbxPurchaseOrderDeliveryNote.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxPurchaseOrderDeliveryNote);
            this.LblPurchaseDeliveryNote = new Infragistics.Win.Misc.UltraLabel();
            this.LblPurchaseDeliveryNote.Name = "LblPurchaseDeliveryNote";
            this.LblPurchaseDeliveryNote.Location = new System.Drawing.Point(325, 412);
            this.LblPurchaseDeliveryNote.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblPurchaseDeliveryNote);
            this.lbl_TbxPurchaseOrderInvoice = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxPurchaseOrderInvoice.Location = new System.Drawing.Point(10, 441);
            this.lbl_TbxPurchaseOrderInvoice.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxPurchaseOrderInvoice.Text = "Køb: Faktura";
            this.gb_inventory.Controls.Add(this.lbl_TbxPurchaseOrderInvoice);
            this.TbxPurchaseOrderInvoice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxPurchaseOrderInvoice.Name = "TbxPurchaseOrderInvoice";
            this.TbxPurchaseOrderInvoice.Location = new System.Drawing.Point(125, 438);
            this.TbxPurchaseOrderInvoice.Size = new System.Drawing.Size(160, 21);
            this.TbxPurchaseOrderInvoice.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxPurchaseOrderInvoice);
            this.LblPurchaseInvoice = new Infragistics.Win.Misc.UltraLabel();
            this.LblPurchaseInvoice.Name = "LblPurchaseInvoice";
            this.LblPurchaseInvoice.Location = new System.Drawing.Point(325, 438);
            this.LblPurchaseInvoice.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblPurchaseInvoice);
            this.lbl_TbxWorkOrderCreated = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxWorkOrderCreated.Location = new System.Drawing.Point(10, 467);
            this.lbl_TbxWorkOrderCreated.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxWorkOrderCreated.Text = "Arbejdsordre: Oprettet";
            this.gb_inventory.Controls.Add(this.lbl_TbxWorkOrderCreated);
            this.TbxWorkOrderCreated = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxWorkOrderCreated.Name = "TbxWorkOrderCreated";
            this.TbxWorkOrderCreated.Location = new System.Drawing.Point(125, 464);
            this.TbxWorkOrderCreated.Size = new System.Drawing.Size(160, 21);
            this.TbxWorkOrderCreated.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxWorkOrderCreated);
            this.LblWorkOrderCreated = new Infragistics.Win.Misc.UltraLabel();
            this.LblWorkOrderCreated.Name = "LblWorkOrderCreated";
            this.LblWorkOrderCreated.Location = new System.Drawing.Point(325, 464);
            this.LblWorkOrderCreated.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblWorkOrderCreated);
            this.lbl_TbxWorkOrderPlanned = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxWorkOrderPlanned.Location = new System.Drawing.Point(10, 493);
            this.lbl_TbxWorkOrderPlanned.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxWorkOrderPlanned.Text = "Arbejdsordre: Planlagt";
            this.gb_inventory.Controls.Add(this.lbl_TbxWorkOrderPlanned);
            this.TbxWorkOrderPlanned = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxWorkOrderPlanned.Name = "TbxWorkOrderPlanned";
            this.TbxWorkOrderPlanned.Location = new System.Drawing.Point(125, 490);
            this.TbxWorkOrderPlanned.Size = new System.Drawing.Size(160, 21);
            this.TbxWorkOrderPlanned.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxWorkOrderPlanned);
            this.LblWorkOrderPlanned = new Infragistics.Win.Misc.UltraLabel();
            this.LblWorkOrderPlanned.Name = "LblWorkOrderPlanned";
            this.LblWorkOrderPlanned.Location = new System.Drawing.Point(325, 490);
            this.LblWorkOrderPlanned.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblWorkOrderPlanned);
            this.lbl_TbxWorkOrderInProgress = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxWorkOrderInProgress.Location = new System.Drawing.Point(10, 519);
            this.lbl_TbxWorkOrderInProgress.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxWorkOrderInProgress.Text = "Arbejdsordre: I gang";
            this.gb_inventory.Controls.Add(this.lbl_TbxWorkOrderInProgress);
            this.TbxWorkOrderInProgress = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxWorkOrderInProgress.Name = "TbxWorkOrderInProgress";
            this.TbxWorkOrderInProgress.Location = new System.Drawing.Point(125, 516);
            this.TbxWorkOrderInProgress.Size = new System.Drawing.Size(160, 21);
            this.TbxWorkOrderInProgress.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxWorkOrderInProgress);
            this.LblWorkOrderInProgress = new Infragistics.Win.Misc.UltraLabel();
            this.LblWorkOrderInProgress.Name = "LblWorkOrderInProgress";
            this.LblWorkOrderInProgress.Location = new System.Drawing.Point(325, 516);
            this.LblWorkOrderInProgress.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblWorkOrderInProgress);
            this.lbl_TbxWorkOrderAwaiting = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxWorkOrderAwaiting.Location = new System.Drawing.Point(10, 545);
            this.lbl_TbxWorkOrderAwaiting.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxWorkOrderAwaiting.Text = "Arbejdsordre: Afventer";
            this.gb_inventory.Controls.Add(this.lbl_TbxWorkOrderAwaiting);
            this.TbxWorkOrderAwaiting = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxWorkOrderAwaiting.Name = "TbxWorkOrderAwaiting";
            this.TbxWorkOrderAwaiting.Location = new System.Drawing.Point(125, 542);
            this.TbxWorkOrderAwaiting.Size = new System.Drawing.Size(160, 21);
            this.TbxWorkOrderAwaiting.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxWorkOrderAwaiting);
            this.LblWorkOrderAwaiting = new Infragistics.Win.Misc.UltraLabel();
            this.LblWorkOrderAwaiting.Name = "LblWorkOrderAwaiting";
            this.LblWorkOrderAwaiting.Location = new System.Drawing.Point(325, 542);
            this.LblWorkOrderAwaiting.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblWorkOrderAwaiting);
            this.lbl_TbxWorkOrderPostponed = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxWorkOrderPostponed.Location = new System.Drawing.Point(10, 571);
            this.lbl_TbxWorkOrderPostponed.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxWorkOrderPostponed.Text = "Arbejdsordre: Udsat";
            this.gb_inventory.Controls.Add(this.lbl_TbxWorkOrderPostponed);
            this.TbxWorkOrderPostponed = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxWorkOrderPostponed.Name = "TbxWorkOrderPostponed";
            this.TbxWorkOrderPostponed.Location = new System.Drawing.Point(125, 568);
            this.TbxWorkOrderPostponed.Size = new System.Drawing.Size(160, 21);
            this.TbxWorkOrderPostponed.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxWorkOrderPostponed);
            this.LblWorkOrderPostponed = new Infragistics.Win.Misc.UltraLabel();
            this.LblWorkOrderPostponed.Name = "LblWorkOrderPostponed";
            this.LblWorkOrderPostponed.Location = new System.Drawing.Point(325, 568);
            this.LblWorkOrderPostponed.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblWorkOrderPostponed);
            this.lbl_TbxWorkOrderDone = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxWorkOrderDone.Location = new System.Drawing.Point(10, 597);
            this.lbl_TbxWorkOrderDone.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxWorkOrderDone.Text = "Arbejdsordre: Udført";
            this.gb_inventory.Controls.Add(this.lbl_TbxWorkOrderDone);
            this.TbxWorkOrderDone = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxWorkOrderDone.Name = "TbxWorkOrderDone";
            this.TbxWorkOrderDone.Location = new System.Drawing.Point(125, 594);
            this.TbxWorkOrderDone.Size = new System.Drawing.Size(160, 21);
            this.TbxWorkOrderDone.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxWorkOrderDone);
            this.LblWorkOrderDone = new Infragistics.Win.Misc.UltraLabel();
            this.LblWorkOrderDone.Name = "LblWorkOrderDone";
            this.LblWorkOrderDone.Location = new System.Drawing.Point(325, 594);
            this.LblWorkOrderDone.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblWorkOrderDone);
            this.lbl_TbxMpsCreated = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxMpsCreated.Location = new System.Drawing.Point(10, 623);
            this.lbl_TbxMpsCreated.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxMpsCreated.Text = "Produktion: Oprettet";
            this.gb_inventory.Controls.Add(this.lbl_TbxMpsCreated);
            this.TbxMpsCreated = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxMpsCreated.Name = "TbxMpsCreated";
            this.TbxMpsCreated.Location = new System.Drawing.Point(125, 620);
            this.TbxMpsCreated.Size = new System.Drawing.Size(160, 21);
            this.TbxMpsCreated.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxMpsCreated);
            this.LblMpsCreated = new Infragistics.Win.Misc.UltraLabel();
            this.LblMpsCreated.Name = "LblMpsCreated";
            this.LblMpsCreated.Location = new System.Drawing.Point(325, 620);
            this.LblMpsCreated.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblMpsCreated);
            this.lbl_TbxMpsPlanning = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxMpsPlanning.Location = new System.Drawing.Point(10, 649);
            this.lbl_TbxMpsPlanning.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxMpsPlanning.Text = "Produktion: Planlægning";
            this.gb_inventory.Controls.Add(this.lbl_TbxMpsPlanning);
            this.TbxMpsPlanning = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxMpsPlanning.Name = "TbxMpsPlanning";
            this.TbxMpsPlanning.Location = new System.Drawing.Point(125, 646);
            this.TbxMpsPlanning.Size = new System.Drawing.Size(160, 21);
            this.TbxMpsPlanning.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxMpsPlanning);
            this.LblMpsPlanning = new Infragistics.Win.Misc.UltraLabel();
            this.LblMpsPlanning.Name = "LblMpsPlanning";
            this.LblMpsPlanning.Location = new System.Drawing.Point(325, 646);
            this.LblMpsPlanning.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblMpsPlanning);
            this.lbl_TbxMpsPreCalculation = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxMpsPreCalculation.Location = new System.Drawing.Point(10, 675);
            this.lbl_TbxMpsPreCalculation.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxMpsPreCalculation.Text = "Produktion: Forkalkulation";
            this.gb_inventory.Controls.Add(this.lbl_TbxMpsPreCalculation);
            this.TbxMpsPreCalculation = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxMpsPreCalculation.Name = "TbxMpsPreCalculation";
            this.TbxMpsPreCalculation.Location = new System.Drawing.Point(125, 672);
            this.TbxMpsPreCalculation.Size = new System.Drawing.Size(160, 21);
            this.TbxMpsPreCalculation.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxMpsPreCalculation);
            this.LblMpsPreCalculation = new Infragistics.Win.Misc.UltraLabel();
            this.LblMpsPreCalculation.Name = "LblMpsPreCalculation";
            this.LblMpsPreCalculation.Location = new System.Drawing.Point(325, 672);
            this.LblMpsPreCalculation.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblMpsPreCalculation);
            this.lbl_TbxMpsInProduction = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxMpsInProduction.Location = new System.Drawing.Point(10, 701);
            this.lbl_TbxMpsInProduction.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxMpsInProduction.Text = "Produktion: I produktion";
            this.gb_inventory.Controls.Add(this.lbl_TbxMpsInProduction);
            this.TbxMpsInProduction = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxMpsInProduction.Name = "TbxMpsInProduction";
            this.TbxMpsInProduction.Location = new System.Drawing.Point(125, 698);
            this.TbxMpsInProduction.Size = new System.Drawing.Size(160, 21);
            this.TbxMpsInProduction.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxMpsInProduction);
            this.LblMpsInProduction = new Infragistics.Win.Misc.UltraLabel();
            this.LblMpsInProduction.Name = "LblMpsInProduction";
            this.LblMpsInProduction.Location = new System.Drawing.Point(325, 698);
            this.LblMpsInProduction.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblMpsInProduction);
            this.lbl_TbxMpsCompleted = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxMpsCompleted.Location = new System.Drawing.Point(10, 727);
            this.lbl_TbxMpsCompleted.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxMpsCompleted.Text = "Produktion: Færdig";
            this.gb_inventory.Controls.Add(this.lbl_TbxMpsCompleted);
            this.TbxMpsCompleted = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxMpsCompleted.Name = "TbxMpsCompleted";
            this.TbxMpsCompleted.Location = new System.Drawing.Point(125, 724);
            this.TbxMpsCompleted.Size = new System.Drawing.Size(160, 21);
            this.TbxMpsCompleted.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxMpsCompleted);
            this.LblMpsCompleted = new Infragistics.Win.Misc.UltraLabel();
            this.LblMpsCompleted.Name = "LblMpsCompleted";
            this.LblMpsCompleted.Location = new System.Drawing.Point(325, 724);
            this.LblMpsCompleted.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblMpsCompleted);
            this.lbl_TbxMpsPostCalculation = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxMpsPostCalculation.Location = new System.Drawing.Point(10, 753);
            this.lbl_TbxMpsPostCalculation.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxMpsPostCalculation.Text = "Produktion: Efterkalkulation";
            this.gb_inventory.Controls.Add(this.lbl_TbxMpsPostCalculation);
            this.TbxMpsPostCalculation = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxMpsPostCalculation.Name = "TbxMpsPostCalculation";
            this.TbxMpsPostCalculation.Location = new System.Drawing.Point(125, 750);
            this.TbxMpsPostCalculation.Size = new System.Drawing.Size(160, 21);
            this.TbxMpsPostCalculation.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxMpsPostCalculation);
            this.LblMpsPostCalculation = new Infragistics.Win.Misc.UltraLabel();
            this.LblMpsPostCalculation.Name = "LblMpsPostCalculation";
            this.LblMpsPostCalculation.Location = new System.Drawing.Point(325, 750);
            this.LblMpsPostCalculation.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblMpsPostCalculation);
            this.lbl_TbxMpsLinesCreated = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxMpsLinesCreated.Location = new System.Drawing.Point(10, 779);
            this.lbl_TbxMpsLinesCreated.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxMpsLinesCreated.Text = "Produktionslinjer: Oprettet";
            this.gb_inventory.Controls.Add(this.lbl_TbxMpsLinesCreated);
            this.TbxMpsLinesCreated = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxMpsLinesCreated.Name = "TbxMpsLinesCreated";
            this.TbxMpsLinesCreated.Location = new System.Drawing.Point(125, 776);
            this.TbxMpsLinesCreated.Size = new System.Drawing.Size(160, 21);
            this.TbxMpsLinesCreated.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxMpsLinesCreated);
            this.LblMpsLinesCreated = new Infragistics.Win.Misc.UltraLabel();
            this.LblMpsLinesCreated.Name = "LblMpsLinesCreated";
            this.LblMpsLinesCreated.Location = new System.Drawing.Point(325, 776);
            this.LblMpsLinesCreated.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblMpsLinesCreated);
            this.lbl_TbxMpsLinesPlanning = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxMpsLinesPlanning.Location = new System.Drawing.Point(10, 805);
            this.lbl_TbxMpsLinesPlanning.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxMpsLinesPlanning.Text = "Produktionslinjer: Planlægning";
            this.gb_inventory.Controls.Add(this.lbl_TbxMpsLinesPlanning);
            this.TbxMpsLinesPlanning = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxMpsLinesPlanning.Name = "TbxMpsLinesPlanning";
            this.TbxMpsLinesPlanning.Location = new System.Drawing.Point(125, 802);
            this.TbxMpsLinesPlanning.Size = new System.Drawing.Size(160, 21);
            this.TbxMpsLinesPlanning.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxMpsLinesPlanning);
            this.LblMpsLinesPlanning = new Infragistics.Win.Misc.UltraLabel();
            this.LblMpsLinesPlanning.Name = "LblMpsLinesPlanning";
            this.LblMpsLinesPlanning.Location = new System.Drawing.Point(325, 802);
            this.LblMpsLinesPlanning.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblMpsLinesPlanning);
            this.lbl_TbxMpsLinesPreCalculation = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxMpsLinesPreCalculation.Location = new System.Drawing.Point(10, 831);
            this.lbl_TbxMpsLinesPreCalculation.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxMpsLinesPreCalculation.Text = "Produktionslinjer: Forkalkulation";
            this.gb_inventory.Controls.Add(this.lbl_TbxMpsLinesPreCalculation);
            this.TbxMpsLinesPreCalculation = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxMpsLinesPreCalculation.Name = "TbxMpsLinesPreCalculation";
            this.TbxMpsLinesPreCalculation.Location = new System.Drawing.Point(125, 828);
            this.TbxMpsLinesPreCalculation.Size = new System.Drawing.Size(160, 21);
            this.TbxMpsLinesPreCalculation.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxMpsLinesPreCalculation);
            this.LblMpsLinesPreCalculation = new Infragistics.Win.Misc.UltraLabel();
            this.LblMpsLinesPreCalculation.Name = "LblMpsLinesPreCalculation";
            this.LblMpsLinesPreCalculation.Location = new System.Drawing.Point(325, 828);
            this.LblMpsLinesPreCalculation.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblMpsLinesPreCalculation);
            this.lbl_TbxMpsLinesInProduction = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxMpsLinesInProduction.Location = new System.Drawing.Point(10, 857);
            this.lbl_TbxMpsLinesInProduction.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxMpsLinesInProduction.Text = "Produktionslinjer: I produktion";
            this.gb_inventory.Controls.Add(this.lbl_TbxMpsLinesInProduction);
            this.TbxMpsLinesInProduction = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxMpsLinesInProduction.Name = "TbxMpsLinesInProduction";
            this.TbxMpsLinesInProduction.Location = new System.Drawing.Point(125, 854);
            this.TbxMpsLinesInProduction.Size = new System.Drawing.Size(160, 21);
            this.TbxMpsLinesInProduction.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxMpsLinesInProduction);
            this.LblMpsLinesInProduction = new Infragistics.Win.Misc.UltraLabel();
            this.LblMpsLinesInProduction.Name = "LblMpsLinesInProduction";
            this.LblMpsLinesInProduction.Location = new System.Drawing.Point(325, 854);
            this.LblMpsLinesInProduction.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblMpsLinesInProduction);
            this.lbl_TbxMpsLinesCompleted = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxMpsLinesCompleted.Location = new System.Drawing.Point(10, 883);
            this.lbl_TbxMpsLinesCompleted.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxMpsLinesCompleted.Text = "Produktionslinjer: Færdig";
            this.gb_inventory.Controls.Add(this.lbl_TbxMpsLinesCompleted);
            this.TbxMpsLinesCompleted = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxMpsLinesCompleted.Name = "TbxMpsLinesCompleted";
            this.TbxMpsLinesCompleted.Location = new System.Drawing.Point(125, 880);
            this.TbxMpsLinesCompleted.Size = new System.Drawing.Size(160, 21);
            this.TbxMpsLinesCompleted.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxMpsLinesCompleted);
            this.LblMpsLinesCompleted = new Infragistics.Win.Misc.UltraLabel();
            this.LblMpsLinesCompleted.Name = "LblMpsLinesCompleted";
            this.LblMpsLinesCompleted.Location = new System.Drawing.Point(325, 880);
            this.LblMpsLinesCompleted.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblMpsLinesCompleted);
            this.lbl_TbxMpsLinesPostCalculation = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_TbxMpsLinesPostCalculation.Location = new System.Drawing.Point(10, 909);
            this.lbl_TbxMpsLinesPostCalculation.Size = new System.Drawing.Size(110, 21);
            this.lbl_TbxMpsLinesPostCalculation.Text = "Produktionslinjer: Efterkalkulation";
            this.gb_inventory.Controls.Add(this.lbl_TbxMpsLinesPostCalculation);
            this.TbxMpsLinesPostCalculation = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxMpsLinesPostCalculation.Name = "TbxMpsLinesPostCalculation";
            this.TbxMpsLinesPostCalculation.Location = new System.Drawing.Point(125, 906);
            this.TbxMpsLinesPostCalculation.Size = new System.Drawing.Size(160, 21);
            this.TbxMpsLinesPostCalculation.ReadOnly = true;
            this.gb_inventory.Controls.Add(this.TbxMpsLinesPostCalculation);
            this.LblMpsLinesPostCalculation = new Infragistics.Win.Misc.UltraLabel();
            this.LblMpsLinesPostCalculation.Name = "LblMpsLinesPostCalculation";
            this.LblMpsLinesPostCalculation.Location = new System.Drawing.Point(325, 906);
            this.LblMpsLinesPostCalculation.Size = new System.Drawing.Size(24, 21);
            this.gb_inventory.Controls.Add(this.LblMpsLinesPostCalculation);
            this.gb_inventory.Location = new System.Drawing.Point(8, 8);
            this.gb_inventory.Size = new System.Drawing.Size(700, 942);
            this.mcTab.Tabs[4].TabPage.Controls.Add(this.gb_inventory);
            this.gb_shop_text = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gb_shop_text
            // 
            this.gb_shop_text.Name = "gb_shop_text";
            this.gb_shop_text.Text = "Webshop";
            this.btn_shop_upload_image = new Infragistics.Win.Misc.UltraButton();
            this.btn_shop_upload_image.Name = "btn_shop_upload_image";
            this.btn_shop_upload_image.Location = new System.Drawing.Point(10, 22);
            this.btn_shop_upload_image.Size = new System.Drawing.Size(130, 21);
            this.btn_shop_upload_image.Text = "Upload billede";
            this.gb_shop_text.Controls.Add(this.btn_shop_upload_image);
            this.gb_shop_text.Location = new System.Drawing.Point(8, 8);
            this.gb_shop_text.Size = new System.Drawing.Size(700, 58);
            this.mcTab.Tabs[5].TabPage.Controls.Add(this.gb_shop_text);
            this.gbVarianterIn = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbVarianterIn
            // 
            this.gbVarianterIn.Name = "gbVarianterIn";
            this.gbVarianterIn.Text = "Varianter";
            this.gbVarianterIn.Location = new System.Drawing.Point(8, 8);
            this.gbVarianterIn.Size = new System.Drawing.Size(700, 50);
            this.mcTab.Tabs[6].TabPage.Controls.Add(this.gbVarianterIn);
            this.gbSamlevare = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbSamlevare
            // 
            this.gbSamlevare.Name = "gbSamlevare";
            this.gbSamlevare.Text = "Samleliste / Stykliste";
            this.bu_var_pick_list = new Infragistics.Win.Misc.UltraButton();
            this.bu_var_pick_list.Name = "bu_var_pick_list";
            this.bu_var_pick_list.Location = new System.Drawing.Point(10, 22);
            this.bu_var_pick_list.Size = new System.Drawing.Size(130, 21);
            this.bu_var_pick_list.Text = "Plukliste";
            this.gbSamlevare.Controls.Add(this.bu_var_pick_list);
            this.l_var_pick_list = new Infragistics.Win.Misc.UltraLabel();
            this.l_var_pick_list.Name = "l_var_pick_list";
            this.l_var_pick_list.Location = new System.Drawing.Point(10, 48);
            this.l_var_pick_list.Size = new System.Drawing.Size(24, 21);
            this.gbSamlevare.Controls.Add(this.l_var_pick_list);
            this.gbSamlevare.Location = new System.Drawing.Point(8, 8);
            this.gbSamlevare.Size = new System.Drawing.Size(700, 84);
            this.mcTab.Tabs[7].TabPage.Controls.Add(this.gbSamlevare);
            this.gbSamlevarelist = new Infragistics.Win.Misc.UltraGroupBox();
            // 
            // gbSamlevarelist
            // 
            this.gbSamlevarelist.Name = "gbSamlevarelist";
            this.gbSamlevarelist.Text = "Komponenter";
            this.gridSamlevare = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gridSamlevare.Name = "gridSamlevare";
            this.gridSamlevare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSamlevarelist.Controls.Add(this.gridSamlevare);
            this.gbSamlevarelist.Location = new System.Drawing.Point(8, 100);
            this.gbSamlevarelist.Size = new System.Drawing.Size(700, 200);
            this.mcTab.Tabs[7].TabPage.Controls.Add(this.gbSamlevarelist);
            this.gridSamleIsNot = new Infragistics.Win.UltraWinGrid.UltraGrid();
            // 
            // gridSamleIsNot
            // 
            this.gridSamleIsNot.Name = "gridSamleIsNot";
            this.gridSamleIsNot.Location = new System.Drawing.Point(8, 308);
            this.gridSamleIsNot.Size = new System.Drawing.Size(700, 200);
            this.mcTab.Tabs[7].TabPage.Controls.Add(this.gridSamleIsNot);
            // 
            // Varekartotek_new
            // 
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.mcTab);
            this.Controls.Add(this.ultraSplitter1);
            this.Controls.Add(this.ultraExplorerBarLeft);
            this.Controls.Add(this.rowEditTemplatePriser);
            this.Controls.Add(this.rowEditTemplateStykliste);
            this.Name = "Varekartotek_new";
            this.Text = "Varekartotek";
            this.val_vare.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.val_vare_Validating);
            this.Load += new System.EventHandler(this.Varekartotek_Load);
            this.Shown += new System.EventHandler(this.Varekartotek_Shown);
            this.ResumeLayout(false);
        }


        private void PrintLabel(string LabelName)
        {
            // label
            switch (LabelName)
            {
                case "Label":
                    string s_printer_name_label = "dk";
                    Landaro.Reports.ReportDetail rep_label = new Landaro.Reports.ReportDetail(null, "VareLabel"
                                                                                , null
                                                                                , null
                                                                                , null
                                                                                , s_printer_name_label
                                                                                );

                    Landaro.Functions.PromptPrint PrintForm = new Landaro.Functions.PromptPrint();
                    List<RepOutputType> blackListRepOutputType = new List<RepOutputType> {
                        RepOutputType.IndlejetWindow, RepOutputType.PowerBI, RepOutputType.ExportExcel
                    };
                    PrintForm.RemoveFromList = blackListRepOutputType;
                    PrintForm.tbNumberOfCopies.Value = rep_label.NumCopies;
                    System.Windows.Forms.DialogResult PrintFormResult = PrintForm.ShowDialog();
                    if (PrintFormResult == System.Windows.Forms.DialogResult.OK)
                    {
                        Landaro.Utilities.GlobalVar.PrintOutputTo = PrintForm.cbPrintTypeOutput.SelectedIndex;
                        Landaro.Utilities.GlobalVar.PrintCopies = (int)PrintForm.tbNumberOfCopies.Value;
                    }
                    else if (PrintFormResult == System.Windows.Forms.DialogResult.Cancel)
                    { Landaro.Utilities.GlobalVar.PrintOutputTo = -1; Landaro.Utilities.GlobalVar.PrintCopies = -1; }
                    else
                    { Landaro.Utilities.GlobalVar.PrintOutputTo = 0; Landaro.Utilities.GlobalVar.PrintCopies = 1; }
                    PrintForm.Dispose();

                    if (Landaro.Utilities.GlobalVar.PrintOutputTo > -1)
                    {
                        // skriv saet til labelprinter
                        Landaro.Reports.ReportsStock rep_vLabel = new Landaro.Reports.ReportsStock(rep_label);
                        if (rep_vLabel.PrintVareLabel(rep_label,
                                                        this.gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString(),
                                                        (int)PrintForm.tbNumberOfCopies.Value,
                                                        s_printer_name_label
                                                        , false
                                                        ))
                        {
                        }
                    }

                    break;
                case "Label_pris":
                    string s_printer_name_label_pris = "dk";
                    Landaro.Reports.ReportDetail rep_label_pris = new Landaro.Reports.ReportDetail(null, "VareLabelMedPris"
                                                                                , null
                                                                                , null
                                                                                , null
                                                                                , s_printer_name_label_pris
                                                                                );

                    Landaro.Functions.PromptPrint PrintForm_pris = new Landaro.Functions.PromptPrint();
                    List<RepOutputType> blackListRepOutputType2 = new List<RepOutputType> {
                        RepOutputType.IndlejetWindow, RepOutputType.PowerBI, RepOutputType.ExportExcel
                    };
                    PrintForm_pris.RemoveFromList = blackListRepOutputType2;
                    PrintForm_pris.tbNumberOfCopies.Value = rep_label_pris.NumCopies;
                    System.Windows.Forms.DialogResult PrintFormResult_pris = PrintForm_pris.ShowDialog();
                    if (PrintFormResult_pris == System.Windows.Forms.DialogResult.OK)
                    {
                        Landaro.Utilities.GlobalVar.PrintOutputTo = PrintForm_pris.cbPrintTypeOutput.SelectedIndex;
                        Landaro.Utilities.GlobalVar.PrintCopies = (int)PrintForm_pris.tbNumberOfCopies.Value;
                    }
                    else if (PrintFormResult_pris == System.Windows.Forms.DialogResult.Cancel)
                    { Landaro.Utilities.GlobalVar.PrintOutputTo = -1; Landaro.Utilities.GlobalVar.PrintCopies = -1; }
                    else
                    { Landaro.Utilities.GlobalVar.PrintOutputTo = 0; Landaro.Utilities.GlobalVar.PrintCopies = 1; }
                    PrintForm_pris.Dispose();

                    if (Landaro.Utilities.GlobalVar.PrintOutputTo > -1)
                    {
                        // skriv saet til labelprinter
                        Landaro.Reports.ReportsStock rep_vLabel_pris = new Landaro.Reports.ReportsStock(rep_label_pris);
                        if (rep_vLabel_pris.PrintVareLabelMedPris(rep_label_pris,
                                                        this.gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString(),
                                                        (int)PrintForm_pris.tbNumberOfCopies.Value,
                                                        s_printer_name_label_pris
                                                        , false
                                                        , false
                                                        ))
                        {
                        }
                    }

                    break;
                case "Label_pris_moms":
                    string s_printer_name_label_pris_moms = "dk";
                    Landaro.Reports.ReportDetail rep_label_pris_moms = new Landaro.Reports.ReportDetail(null, "VareLabelMedPris"
                                                                                , null
                                                                                , null
                                                                                , null
                                                                                , s_printer_name_label_pris_moms
                                                                                );

                    Landaro.Functions.PromptPrint PrintForm_pris_moms = new Landaro.Functions.PromptPrint();
                    List<RepOutputType> blackListRepOutputType3 = new List<RepOutputType> {
                        RepOutputType.IndlejetWindow, RepOutputType.PowerBI, RepOutputType.ExportExcel
                    };
                    PrintForm_pris_moms.RemoveFromList = blackListRepOutputType3;
                    PrintForm_pris_moms.tbNumberOfCopies.Value = rep_label_pris_moms.NumCopies;
                    System.Windows.Forms.DialogResult PrintFormResult_pris_moms = PrintForm_pris_moms.ShowDialog();
                    if (PrintFormResult_pris_moms == System.Windows.Forms.DialogResult.OK)
                    {
                        Landaro.Utilities.GlobalVar.PrintOutputTo = PrintForm_pris_moms.cbPrintTypeOutput.SelectedIndex;
                        Landaro.Utilities.GlobalVar.PrintCopies = (int)PrintForm_pris_moms.tbNumberOfCopies.Value;
                    }
                    else if (PrintFormResult_pris_moms == System.Windows.Forms.DialogResult.Cancel)
                    { Landaro.Utilities.GlobalVar.PrintOutputTo = -1; Landaro.Utilities.GlobalVar.PrintCopies = -1; }
                    else
                    { Landaro.Utilities.GlobalVar.PrintOutputTo = 0; Landaro.Utilities.GlobalVar.PrintCopies = 1; }
                    PrintForm_pris_moms.Dispose();

                    if (Landaro.Utilities.GlobalVar.PrintOutputTo > -1)
                    {
                        // skriv saet til labelprinter
                        Landaro.Reports.ReportsStock rep_vLabel_pris_moms = new Landaro.Reports.ReportsStock(rep_label_pris_moms);
                        if (rep_vLabel_pris_moms.PrintVareLabelMedPris(rep_label_pris_moms,
                                                        this.gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString(),
                                                        (int)PrintForm_pris_moms.tbNumberOfCopies.Value,
                                                        s_printer_name_label_pris_moms
                                                        , false
                                                        , true
                                                        ))
                        {
                        }
                    }

                    break;
            }

        }
        private void BtnProductStatistics_Click(object sender, EventArgs e)
        {
            using (var _dbconn = new Landaro.DAL.db_conn())
            {
                string VareNr = this.gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                dt_InvenTransactions = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_item_no(_dbconn.da, VareNr);

                ProductStatistics _ProductStatistics = new ProductStatistics();

                _ProductStatistics.Text = "Varestatistik";

                _ProductStatistics.dt_FinancialItems = dt_InvenTransactions;
                _ProductStatistics.DtpListStartDate.Value = DateTime.Today.Date.AddYears(-1);
                _ProductStatistics.DtpListSlutDate.Value = DateTime.Today.Date;

                _ProductStatistics.ShowDialog();
                _ProductStatistics.Dispose();
            }
        }

        private void BtnCalcSalesPrice_Click(object sender, EventArgs e)
        {
            decimal eCalcValue = 0.00m;
            string ResultCalcValue = "";

            decimal.TryParse(Convert.ToString(this.eStdSalg_generelt.Value), out eCalcValue);
            Landaro.Functions.Landaro_calculator LandaroCalculatorForm = new Landaro.Functions.Landaro_calculator();
            if (eCalcValue != 0.00m)
            {
                LandaroCalculatorForm.ultraCalculator1.ParseString(eCalcValue.ToString());
            }
            LandaroCalculatorForm.ShowDialog();

            if (LandaroCalculatorForm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                ResultCalcValue = LandaroCalculatorForm.ultraCalculator1.DisplayValue.ToString();
                decimal _ResultCalcValueToSet;
                decimal.TryParse(ResultCalcValue, out _ResultCalcValueToSet);
                eStdSalg_generelt.Value = _ResultCalcValueToSet;
            }
            LandaroCalculatorForm.Dispose();
        }

        private void BtnCalcCostPrice_Click(object sender, EventArgs e)
        {
            decimal eCalcValue = 0.00m;
            string ResultCalcValue = "";

            decimal.TryParse(Convert.ToString(this.eStdKost_generelt.Value), out eCalcValue);
            Landaro.Functions.Landaro_calculator LandaroCalculatorForm = new Landaro.Functions.Landaro_calculator();
            if (eCalcValue != 0.00m)
            {
                LandaroCalculatorForm.ultraCalculator1.ParseString(eCalcValue.ToString());
            }
            LandaroCalculatorForm.ShowDialog();

            if (LandaroCalculatorForm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                ResultCalcValue = LandaroCalculatorForm.ultraCalculator1.DisplayValue.ToString();
                decimal _ResultCalcValueToSet;
                decimal.TryParse(ResultCalcValue, out _ResultCalcValueToSet);
                eStdKost_generelt.Value = _ResultCalcValueToSet;
            }
            LandaroCalculatorForm.Dispose();
        }

        private void BtnCalcListPrice_Click(object sender, EventArgs e)
        {
            decimal eCalcValue = 0.00m;
            string ResultCalcValue = "";

            decimal.TryParse(Convert.ToString(this.eStdKostMore_generelt.Value), out eCalcValue);
            Landaro.Functions.Landaro_calculator LandaroCalculatorForm = new Landaro.Functions.Landaro_calculator();
            if (eCalcValue != 0.00m)
            {
                LandaroCalculatorForm.ultraCalculator1.ParseString(eCalcValue.ToString());
            }
            LandaroCalculatorForm.ShowDialog();

            if (LandaroCalculatorForm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                ResultCalcValue = LandaroCalculatorForm.ultraCalculator1.DisplayValue.ToString();
                decimal _ResultCalcValueToSet;
                decimal.TryParse(ResultCalcValue, out _ResultCalcValueToSet);
                eStdKostMore_generelt.Value = _ResultCalcValueToSet;
            }
            LandaroCalculatorForm.Dispose();
        }
        private void eLand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && this.CbCountry.Focused && !this.CbCountry.ReadOnly)
            {
                GlobalFormLib.SelectSearchFromGridForm_3 Valgform = new GlobalFormLib.SelectSearchFromGridForm_3();

                CWaitFormSmall cWait = new CWaitFormSmall();
                cWait.Show();
                cWait.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                cWait.settext1("Indlæser.. [ Lande ]..");

                if (this._dtCountry.Rows.Count == 0)
                {
                    using (var _dbconn = new Landaro.DAL.db_conn(this.Name))
                    {
                        this._dtCountry = Landaro.DAL.db_addresses_func.get_active_countries(_dbconn.da);
                    } // using db_conn
                }

                cWait.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]");
                cWait.CloseWaitForm();
                cWait.Dispose();

                Valgform._dtValgFra = this._dtCountry;
                Valgform._field1_name = "Name";
                Valgform._field1_title = "Land";
                Valgform._field1_search = true;
                Valgform._field1_width = 150;
                Valgform._field2_name = "Country_ShortName";
                Valgform._field2_title = "Forkortelse";
                Valgform._field2_search = true;
                Valgform._field2_width = 100;
                Valgform.empty_grid = false;

                Valgform.tbx_search_col1.Text = "";
                Valgform.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                Valgform.empty_grid = false;
                Valgform.form_width = 450;
                Valgform.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;
                Valgform.tbSearchText.Focus();

                DialogResult Valgform_result = Valgform.ShowDialog();
                if (Valgform_result == DialogResult.OK)
                { this.CbCountry.Text = Valgform.gridValgFrom.ActiveRow.Cells[1].Value.ToString(); }
                Valgform.Dispose();
            }
        }
        #endregion

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarLeft;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.Misc.UltraValidator val_vare;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager Tool_tip;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        private Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate rowEditTemplatePriser;
        private Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate rowEditTemplateStykliste;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridVare_new;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_InvenTransactions;
        private Infragistics.Win.Misc.UltraGroupBox gbStamData;
        private Infragistics.Win.Misc.UltraLabel lbl_eId;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eId;
        private Infragistics.Win.Misc.UltraLabel lbl_eVareNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eVareNr;
        private Infragistics.Win.Misc.UltraLabel lbl_eVarenavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eVarenavn;
        private Infragistics.Win.Misc.UltraLabel lbl_eGruppe;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eGruppe;
        private Infragistics.Win.Misc.UltraLabel lbl_eVareType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eVareType;
        private Infragistics.Win.Misc.UltraLabel lbl_eLokation;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eLokation;
        private Infragistics.Win.Misc.UltraLabel lbl_cb_inven_position;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_inven_position;
        private Infragistics.Win.Misc.UltraLabel lbl_cb_language;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_language;
        private Infragistics.Win.Misc.UltraLabel lbl_tbx_added_date;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_added_date;
        private Infragistics.Win.Misc.UltraLabel lbl_tbx_last_changed_date;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_last_changed_date;
        private Infragistics.Win.Misc.UltraGroupBox gbStamDataKøb;
        private Infragistics.Win.Misc.UltraLabel lbl_eStdKost_generelt;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor eStdKost_generelt;
        private Infragistics.Win.Misc.UltraButton BtnCalcCostPrice;
        private Infragistics.Win.Misc.UltraLabel lbl_eStdKostMore_generelt;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor eStdKostMore_generelt;
        private Infragistics.Win.Misc.UltraButton BtnCalcListPrice;
        private Infragistics.Win.Misc.UltraGroupBox gbStamDataSalg;
        private Infragistics.Win.Misc.UltraLabel lbl_eStdSalg_generelt;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor eStdSalg_generelt;
        private Infragistics.Win.Misc.UltraButton BtnCalcSalesPrice;
        private Infragistics.Win.Misc.UltraGroupBox gbStamDataKontrol;
        private Infragistics.Win.Misc.UltraLabel lbl_eSerieNummer;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eSerieNummer;
        private Infragistics.Win.Misc.UltraLabel lbl_eBatchnummer;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eBatchnummer;
        private Infragistics.Win.Misc.UltraLabel lbl_eLastBuy;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor eLastBuy;
        private Infragistics.Win.Misc.UltraLabel lbl_eLastSale;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor eLastSale;
        private Infragistics.Win.Misc.UltraLabel lbl_eOptaltDen;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor eOptaltDen;
        private Infragistics.Win.Misc.UltraGroupBox gbStamDataTold;
        private Infragistics.Win.Misc.UltraLabel lbl_CbCountry;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbCountry;
        private Infragistics.Win.Misc.UltraLabel lbl_cb_item_statistics;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_item_statistics;
        private Infragistics.Win.Misc.UltraGroupBox GbStamDataCategories;
        private Infragistics.Win.UltraWinListView.UltraListView LvCategories;
        private Infragistics.Win.Misc.UltraGroupBox gbButtons;
        private Infragistics.Win.Misc.UltraButton buPrintLabel;
        private Infragistics.Win.Misc.UltraButton buPrintLabel_price;
        private Infragistics.Win.Misc.UltraButton buPrintLabel_not_price;
        private Infragistics.Win.Misc.UltraButton buCopyVare;
        private Infragistics.Win.Misc.UltraButton buCalcBeholdning;
        private Infragistics.Win.Misc.UltraButton BtnProductStatistics;
        private Infragistics.Win.Misc.UltraGroupBox GbExcludes;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxExcludeSurchargeWO;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxExcludeCalcLineProfitWO;
        private Infragistics.Win.Misc.UltraGroupBox gbMoreSettings;
        private Infragistics.Win.Misc.UltraLabel lbl_rb_reg_calculate_this_item;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rb_reg_calculate_this_item;
        private Infragistics.Win.Misc.UltraGroupBox GbWorkingEnvironmentAuthority;
        private Infragistics.Win.Misc.UltraGroupBox GbBin;
        private Infragistics.Win.Misc.UltraGroupBox gbEksterneSys;
        private Infragistics.Win.Misc.UltraGroupBox gbLandaroPOS;
        private Infragistics.Win.Misc.UltraGroupBox gbMPS;
        private Infragistics.Win.Misc.UltraGroupBox gbSalg;
        private Infragistics.Win.Misc.UltraLabel lbl_eStdSalg;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor eStdSalg;
        private Infragistics.Win.Misc.UltraLabel lbl_eStdAvance;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor eStdAvance;
        private Infragistics.Win.Misc.UltraLabel lbl_eAvanceMetode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eAvanceMetode;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor eCalcAvance;
        private Infragistics.Win.Misc.UltraGroupBox gbSalgsPrisGruppe;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox help_priskoder;
        private Infragistics.Win.Misc.UltraGroupBox gb_SalgsPrisGruppe;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridVareSalgPrisKode;
        private Infragistics.Win.Misc.UltraGroupBox gbRabat;
        private Infragistics.Win.Misc.UltraGroupBox gbKøb;
        private Infragistics.Win.Misc.UltraLabel lbl_eStdKost;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor eStdKost;
        private Infragistics.Win.Misc.UltraGroupBox gb_supplier;
        private Infragistics.Win.Misc.UltraLabel lbl_cbKreditorNr;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbKreditorNr;
        private Infragistics.Win.Misc.UltraLabel lbl_eLevNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eLevNavn;
        private Infragistics.Win.Misc.UltraLabel lbl_eLevAdr1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eLevAdr1;
        private Infragistics.Win.Misc.UltraLabel lbl_eLevPostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eLevPostNr;
        private Infragistics.Win.Misc.UltraLabel lbl_eLevBy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eLevBy;
        private Infragistics.Win.Misc.UltraLabel lbl_eLevKontakt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eLevKontakt;
        private Infragistics.Win.Misc.UltraLabel lbl_eLevTlf;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eLevTlf;
        private Infragistics.Win.Misc.UltraGroupBox gb_alternative_no;
        private Infragistics.Win.Misc.UltraGroupBox gb_inventory;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxInventory;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxInventory;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxInventoryInStock;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxInventoryInStock;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxDelivered;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxDelivered;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxReceived;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxReceived;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxReserved;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxReserved;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxOrdered;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxOrdered;
        private Infragistics.Win.Misc.UltraLabel lbl_InventoryAvailable;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor InventoryAvailable;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxSalesOrderCreated;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxSalesOrderCreated;
        private Infragistics.Win.Misc.UltraLabel LblSalesCreated;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxSalesOrderOffer;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxSalesOrderOffer;
        private Infragistics.Win.Misc.UltraLabel LblSalesOffer;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxSalesOrderOrder;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxSalesOrderOrder;
        private Infragistics.Win.Misc.UltraLabel LblSalesOrder;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxSalesOrderDeliveryNote;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxSalesOrderDeliveryNote;
        private Infragistics.Win.Misc.UltraLabel LblSalesDeliveryNote;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxSalesOrderInvoice;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxSalesOrderInvoice;
        private Infragistics.Win.Misc.UltraLabel LblSalesInvoice;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxPurchaseOrderCreated;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxPurchaseOrderCreated;
        private Infragistics.Win.Misc.UltraLabel LblPurchaseCreated;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxPurchaseOrderRequest;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxPurchaseOrderRequest;
        private Infragistics.Win.Misc.UltraLabel LblPurchaseRequest;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxPurchaseOrderRequisition;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxPurchaseOrderRequisition;
        private Infragistics.Win.Misc.UltraLabel LblPurchaseRequisition;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxPurchaseOrderDeliveryNote;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxPurchaseOrderDeliveryNote;
        private Infragistics.Win.Misc.UltraLabel LblPurchaseDeliveryNote;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxPurchaseOrderInvoice;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxPurchaseOrderInvoice;
        private Infragistics.Win.Misc.UltraLabel LblPurchaseInvoice;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxWorkOrderCreated;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxWorkOrderCreated;
        private Infragistics.Win.Misc.UltraLabel LblWorkOrderCreated;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxWorkOrderPlanned;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxWorkOrderPlanned;
        private Infragistics.Win.Misc.UltraLabel LblWorkOrderPlanned;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxWorkOrderInProgress;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxWorkOrderInProgress;
        private Infragistics.Win.Misc.UltraLabel LblWorkOrderInProgress;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxWorkOrderAwaiting;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxWorkOrderAwaiting;
        private Infragistics.Win.Misc.UltraLabel LblWorkOrderAwaiting;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxWorkOrderPostponed;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxWorkOrderPostponed;
        private Infragistics.Win.Misc.UltraLabel LblWorkOrderPostponed;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxWorkOrderDone;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxWorkOrderDone;
        private Infragistics.Win.Misc.UltraLabel LblWorkOrderDone;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxMpsCreated;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxMpsCreated;
        private Infragistics.Win.Misc.UltraLabel LblMpsCreated;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxMpsPlanning;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxMpsPlanning;
        private Infragistics.Win.Misc.UltraLabel LblMpsPlanning;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxMpsPreCalculation;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxMpsPreCalculation;
        private Infragistics.Win.Misc.UltraLabel LblMpsPreCalculation;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxMpsInProduction;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxMpsInProduction;
        private Infragistics.Win.Misc.UltraLabel LblMpsInProduction;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxMpsCompleted;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxMpsCompleted;
        private Infragistics.Win.Misc.UltraLabel LblMpsCompleted;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxMpsPostCalculation;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxMpsPostCalculation;
        private Infragistics.Win.Misc.UltraLabel LblMpsPostCalculation;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxMpsLinesCreated;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxMpsLinesCreated;
        private Infragistics.Win.Misc.UltraLabel LblMpsLinesCreated;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxMpsLinesPlanning;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxMpsLinesPlanning;
        private Infragistics.Win.Misc.UltraLabel LblMpsLinesPlanning;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxMpsLinesPreCalculation;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxMpsLinesPreCalculation;
        private Infragistics.Win.Misc.UltraLabel LblMpsLinesPreCalculation;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxMpsLinesInProduction;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxMpsLinesInProduction;
        private Infragistics.Win.Misc.UltraLabel LblMpsLinesInProduction;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxMpsLinesCompleted;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxMpsLinesCompleted;
        private Infragistics.Win.Misc.UltraLabel LblMpsLinesCompleted;
        private Infragistics.Win.Misc.UltraLabel lbl_TbxMpsLinesPostCalculation;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxMpsLinesPostCalculation;
        private Infragistics.Win.Misc.UltraLabel LblMpsLinesPostCalculation;
        private Infragistics.Win.Misc.UltraGroupBox gb_shop_text;
        private Infragistics.Win.Misc.UltraButton btn_shop_upload_image;
        private Infragistics.Win.Misc.UltraGroupBox gbVarianterIn;
        private Infragistics.Win.Misc.UltraGroupBox gbSamlevare;
        private Infragistics.Win.Misc.UltraButton bu_var_pick_list;
        private Infragistics.Win.Misc.UltraLabel l_var_pick_list;
        private Infragistics.Win.Misc.UltraGroupBox gbSamlevarelist;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridSamlevare;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridSamleIsNot;
    }
}
