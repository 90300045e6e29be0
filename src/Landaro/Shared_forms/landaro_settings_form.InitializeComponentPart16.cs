using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class landaro_settings_form : System.Windows.Forms.Form
    {
        /// <summary>
        /// The form's main layout: the module pages in mcTab and their sub-tabs, the explorer bar
        /// on the left that switches them, the toolbar and the form itself.
        /// </summary>
        private void InitializeComponentPart16()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(landaro_settings_form));
            // 
            // tabSales
            // 
            this.tabSales.Controls.Add(this.ultraTabPageControl30);
            this.tabSales.Controls.Add(this.ultraTabPageControl26);
            this.tabSales.Controls.Add(this.ultraTabPageControl34);
            this.tabSales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSales.Location = new System.Drawing.Point(0, 0);
            this.tabSales.Name = "tabSales";
            this.tabSales.SharedControlsPage = this.ultraTabSharedControlsPage8;
            this.tabSales.Size = new System.Drawing.Size(781, 705);
            UltraTab tabSales_sales_generelt = new UltraTab("sales_generelt", null);
            tabSales_sales_generelt.TabPage = this.ultraTabPageControl13;
            tabSales_sales_generelt.Text = "Generelt";
            this.ultraTabPageControl13.Name = "ultraTabPageControl13";
            UltraTab tabSales_sales_debitor = new UltraTab("sales_debitor", null);
            tabSales_sales_debitor.TabPage = this.ultraTabPageControl21;
            tabSales_sales_debitor.Text = "Debitor";
            this.ultraTabPageControl21.Name = "ultraTabPageControl21";
            UltraTab tabSales_sales_abb = new UltraTab("sales_abb", null);
            tabSales_sales_abb.TabPage = this.ultraTabPageControl23;
            tabSales_sales_abb.Text = "Abonnement";
            this.ultraTabPageControl23.Name = "ultraTabPageControl23";
            UltraTab tabSales_sales_orderflow = new UltraTab("sales_orderflow", null);
            tabSales_sales_orderflow.TabPage = this.ultraTabPageControl30;
            tabSales_sales_orderflow.Text = "Ordreflow";
            this.ultraTabPageControl30.Name = "ultraTabPageControl30";
            UltraTab tabSales_sales_labels = new UltraTab("sales_labels", null);
            tabSales_sales_labels.TabPage = this.ultraTabPageControl26;
            tabSales_sales_labels.Text = "Oversættelser";
            this.ultraTabPageControl26.Name = "ultraTabPageControl26";
            UltraTab tabSales_Shipment = new UltraTab("Shipment", null);
            tabSales_Shipment.TabPage = this.ultraTabPageControl34;
            tabSales_Shipment.Text = "Forsendelse";
            this.ultraTabPageControl34.Name = "ultraTabPageControl34";
            this.tabSales.Tabs.AddRange(new UltraTab[] { tabSales_sales_generelt, tabSales_sales_debitor, tabSales_sales_abb, tabSales_sales_orderflow, tabSales_sales_labels, tabSales_Shipment });
            this.tabSales.TabStop = false;
            this.ultraTabSharedControlsPage7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage7.Name = "ultraTabSharedControlsPage7";
            this.ultraTabSharedControlsPage8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage8.Name = "ultraTabSharedControlsPage8";
            // 
            // tabBay
            // 
            this.ultraTabPageControl4.Controls.Add(this.tabBay);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(781, 705);
            this.tabBay.Controls.Add(this.ultraTabSharedControlsPage9);
            this.tabBay.Controls.Add(this.ultraTabPageControl14);
            this.tabBay.Controls.Add(this.ultraTabPageControl31);
            this.tabBay.Controls.Add(this.ultraTabSharedControlsPage10);
            this.tabBay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBay.Location = new System.Drawing.Point(0, 0);
            this.tabBay.Name = "tabBay";
            this.tabBay.SharedControlsPage = this.ultraTabSharedControlsPage10;
            this.tabBay.Size = new System.Drawing.Size(781, 705);
            UltraTab tabBay_bay_generelt = new UltraTab("bay_generelt", null);
            tabBay_bay_generelt.TabPage = this.ultraTabPageControl14;
            tabBay_bay_generelt.Text = "Generelt";
            this.ultraTabPageControl14.Name = "ultraTabPageControl14";
            UltraTab tabBay_bay_orderflow = new UltraTab("bay_orderflow", null);
            tabBay_bay_orderflow.TabPage = this.ultraTabPageControl31;
            tabBay_bay_orderflow.Text = "Ordreflow";
            this.ultraTabPageControl31.Name = "ultraTabPageControl31";
            this.tabBay.Tabs.AddRange(new UltraTab[] { tabBay_bay_generelt, tabBay_bay_orderflow });
            this.tabBay.TabStop = false;
            this.ultraTabSharedControlsPage9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage9.Name = "ultraTabSharedControlsPage9";
            this.ultraTabSharedControlsPage10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage10.Name = "ultraTabSharedControlsPage10";
            // 
            // tabLager
            // 
            this.ultraTabPageControl5.Controls.Add(this.tabLager);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(781, 705);
            this.tabLager.Controls.Add(this.ultraTabSharedControlsPage11);
            this.tabLager.Controls.Add(this.ultraTabPageControl15);
            this.tabLager.Controls.Add(this.ultraTabSharedControlsPage12);
            this.tabLager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabLager.Location = new System.Drawing.Point(0, 0);
            this.tabLager.Name = "tabLager";
            this.tabLager.SharedControlsPage = this.ultraTabSharedControlsPage12;
            this.tabLager.Size = new System.Drawing.Size(781, 705);
            UltraTab tabLager_lager_generelt = new UltraTab("lager_generelt", null);
            tabLager_lager_generelt.TabPage = this.ultraTabPageControl15;
            tabLager_lager_generelt.Text = "Generelt";
            this.ultraTabPageControl15.Name = "ultraTabPageControl15";
            this.tabLager.Tabs.AddRange(new UltraTab[] { tabLager_lager_generelt });
            this.tabLager.TabStop = false;
            this.ultraTabSharedControlsPage11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage11.Name = "ultraTabSharedControlsPage11";
            this.ultraTabSharedControlsPage12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage12.Name = "ultraTabSharedControlsPage12";
            // 
            // tabWorkorder
            // 
            this.ultraTabPageControl6.Controls.Add(this.tabWorkorder);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(781, 705);
            this.tabWorkorder.Controls.Add(this.ultraTabSharedControlsPage13);
            this.tabWorkorder.Controls.Add(this.ultraTabPageControl16);
            this.tabWorkorder.Controls.Add(this.ultraTabPageControl29);
            this.tabWorkorder.Controls.Add(this.ultraTabPageControl35);
            this.tabWorkorder.Controls.Add(this.ultraTabPageControl32);
            this.tabWorkorder.Controls.Add(this.ultraTabPageControl27);
            this.tabWorkorder.Controls.Add(this.ultraTabSharedControlsPage14);
            this.tabWorkorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWorkorder.Location = new System.Drawing.Point(0, 0);
            this.tabWorkorder.Name = "tabWorkorder";
            this.tabWorkorder.SharedControlsPage = this.ultraTabSharedControlsPage14;
            this.tabWorkorder.Size = new System.Drawing.Size(781, 705);
            UltraTab tabWorkorder_workorder_generelt = new UltraTab("workorder_generelt", null);
            tabWorkorder_workorder_generelt.TabPage = this.ultraTabPageControl16;
            tabWorkorder_workorder_generelt.Text = "Generelt";
            this.ultraTabPageControl16.Name = "ultraTabPageControl16";
            UltraTab tabWorkorder_workorder_employee = new UltraTab("workorder_employee", null);
            tabWorkorder_workorder_employee.TabPage = this.ultraTabPageControl29;
            tabWorkorder_workorder_employee.Text = "Medarbejdere";
            this.ultraTabPageControl29.Name = "ultraTabPageControl29";
            UltraTab tabWorkorder_workorder_invoice = new UltraTab("workorder_invoice", null);
            tabWorkorder_workorder_invoice.TabPage = this.ultraTabPageControl35;
            tabWorkorder_workorder_invoice.Text = "Til faktura";
            this.ultraTabPageControl35.Name = "ultraTabPageControl35";
            UltraTab tabWorkorder_workorder_orderflow = new UltraTab("workorder_orderflow", null);
            tabWorkorder_workorder_orderflow.TabPage = this.ultraTabPageControl32;
            tabWorkorder_workorder_orderflow.Text = "Ordreflow";
            this.ultraTabPageControl32.Name = "ultraTabPageControl32";
            UltraTab tabWorkorder_workorder_labels = new UltraTab("workorder_labels", null);
            tabWorkorder_workorder_labels.TabPage = this.ultraTabPageControl27;
            tabWorkorder_workorder_labels.Text = "Oversættelser";
            this.ultraTabPageControl27.Name = "ultraTabPageControl27";
            this.tabWorkorder.Tabs.AddRange(new UltraTab[] { tabWorkorder_workorder_generelt, tabWorkorder_workorder_employee, tabWorkorder_workorder_invoice, tabWorkorder_workorder_orderflow, tabWorkorder_workorder_labels });
            this.tabWorkorder.TabStop = false;
            this.ultraTabSharedControlsPage13.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage13.Name = "ultraTabSharedControlsPage13";
            this.ultraTabSharedControlsPage14.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage14.Name = "ultraTabSharedControlsPage14";
            // 
            // tabDallelix
            // 
            this.ultraTabPageControl8.Controls.Add(this.tabDallelix);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(781, 705);
            this.tabDallelix.Controls.Add(this.ultraTabSharedControlsPage17);
            this.tabDallelix.Controls.Add(this.ultraTabPageControl18);
            this.tabDallelix.Controls.Add(this.ultraTabSharedControlsPage18);
            this.tabDallelix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDallelix.Location = new System.Drawing.Point(0, 0);
            this.tabDallelix.Name = "tabDallelix";
            this.tabDallelix.SharedControlsPage = this.ultraTabSharedControlsPage18;
            this.tabDallelix.Size = new System.Drawing.Size(781, 705);
            UltraTab tabDallelix_dallelix_generelt = new UltraTab("dallelix_generelt", null);
            tabDallelix_dallelix_generelt.TabPage = this.ultraTabPageControl18;
            tabDallelix_dallelix_generelt.Text = "Generelt";
            this.ultraTabPageControl18.Name = "ultraTabPageControl18";
            this.tabDallelix.Tabs.AddRange(new UltraTab[] { tabDallelix_dallelix_generelt });
            this.tabDallelix.TabStop = false;
            this.ultraTabSharedControlsPage17.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage17.Name = "ultraTabSharedControlsPage17";
            this.ultraTabSharedControlsPage18.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage18.Name = "ultraTabSharedControlsPage18";
            // 
            // tabCRM
            // 
            this.ultraTabPageControl12.Controls.Add(this.tabCRM);
            this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(781, 705);
            this.tabCRM.Controls.Add(this.ultraTabSharedControlsPage19);
            this.tabCRM.Controls.Add(this.ultraTabPageControl19);
            this.tabCRM.Controls.Add(this.ultraTabPageControl20);
            this.tabCRM.Controls.Add(this.ultraTabSharedControlsPage20);
            this.tabCRM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCRM.Location = new System.Drawing.Point(0, 0);
            this.tabCRM.Name = "tabCRM";
            this.tabCRM.SharedControlsPage = this.ultraTabSharedControlsPage20;
            this.tabCRM.Size = new System.Drawing.Size(781, 705);
            UltraTab tabCRM_crm_generelt = new UltraTab("crm_generelt", null);
            tabCRM_crm_generelt.TabPage = this.ultraTabPageControl19;
            tabCRM_crm_generelt.Text = "Generelt";
            this.ultraTabPageControl19.Name = "ultraTabPageControl19";
            UltraTab tabCRM_crm_mails = new UltraTab("crm_mails", null);
            tabCRM_crm_mails.TabPage = this.ultraTabPageControl20;
            tabCRM_crm_mails.Text = "E-Mail";
            this.ultraTabPageControl20.Name = "ultraTabPageControl20";
            this.tabCRM.Tabs.AddRange(new UltraTab[] { tabCRM_crm_generelt, tabCRM_crm_mails });
            this.tabCRM.TabStop = false;
            this.ultraTabSharedControlsPage19.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage19.Name = "ultraTabSharedControlsPage19";
            this.ultraTabSharedControlsPage20.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage20.Name = "ultraTabSharedControlsPage20";
            // 
            // tabMPS
            // 
            this.ultraTabPageControl24.Controls.Add(this.tabMPS);
            this.ultraTabPageControl24.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl24.Name = "ultraTabPageControl24";
            this.ultraTabPageControl24.Size = new System.Drawing.Size(781, 705);
            this.tabMPS.Controls.Add(this.ultraTabSharedControlsPage21);
            this.tabMPS.Controls.Add(this.ultraTabPageControl25);
            this.tabMPS.Controls.Add(this.ultraTabPageControl33);
            this.tabMPS.Controls.Add(this.ultraTabSharedControlsPage22);
            this.tabMPS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMPS.Location = new System.Drawing.Point(0, 0);
            this.tabMPS.Name = "tabMPS";
            this.tabMPS.SharedControlsPage = this.ultraTabSharedControlsPage22;
            this.tabMPS.Size = new System.Drawing.Size(781, 705);
            UltraTab tabMPS_mps_generelt = new UltraTab("mps_generelt", null);
            tabMPS_mps_generelt.TabPage = this.ultraTabPageControl25;
            tabMPS_mps_generelt.Text = "Generelt";
            this.ultraTabPageControl25.Name = "ultraTabPageControl25";
            UltraTab tabMPS_mps_orderflow = new UltraTab("mps_orderflow", null);
            tabMPS_mps_orderflow.TabPage = this.ultraTabPageControl33;
            tabMPS_mps_orderflow.Text = "Ordreflow";
            this.ultraTabPageControl33.Name = "ultraTabPageControl33";
            this.tabMPS.Tabs.AddRange(new UltraTab[] { tabMPS_mps_generelt, tabMPS_mps_orderflow });
            this.tabMPS.TabStop = false;
            this.ultraTabSharedControlsPage21.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage21.Name = "ultraTabSharedControlsPage21";
            this.ultraTabSharedControlsPage22.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage22.Name = "ultraTabSharedControlsPage22";
            // 
            // tabGenerelt
            // 
            this.ultraTabPageControl2.Controls.Add(this.tabGenerelt);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(781, 705);
            this.tabGenerelt.Controls.Add(this.ultraTabSharedControlsPage3);
            this.tabGenerelt.Controls.Add(this.ultraTabPageControl9);
            this.tabGenerelt.Controls.Add(this.ultraTabPageControl11);
            this.tabGenerelt.Controls.Add(this.ultraTabPageControl7);
            this.tabGenerelt.Controls.Add(this.ultraTabSharedControlsPage4);
            this.tabGenerelt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabGenerelt.Location = new System.Drawing.Point(0, 0);
            this.tabGenerelt.Name = "tabGenerelt";
            this.tabGenerelt.SharedControlsPage = this.ultraTabSharedControlsPage4;
            this.tabGenerelt.Size = new System.Drawing.Size(781, 705);
            UltraTab tabGenerelt_all_generelt = new UltraTab("all_generelt", null);
            tabGenerelt_all_generelt.TabPage = this.ultraTabPageControl9;
            tabGenerelt_all_generelt.Text = "Generelt";
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            UltraTab tabGenerelt_all_documents = new UltraTab("all_documents", null);
            tabGenerelt_all_documents.TabPage = this.ultraTabPageControl11;
            tabGenerelt_all_documents.Text = "Dokumenter";
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            UltraTab tabGenerelt_all_background = new UltraTab("all_background", null);
            tabGenerelt_all_background.TabPage = this.ultraTabPageControl7;
            tabGenerelt_all_background.Text = "Baggrundsjob";
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.tabGenerelt.Tabs.AddRange(new UltraTab[] { tabGenerelt_all_generelt, tabGenerelt_all_documents, tabGenerelt_all_background });
            this.tabGenerelt.TabStop = false;
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage4.Name = "ultraTabSharedControlsPage4";
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl3);
            this.mcTab.Controls.Add(this.ultraTabPageControl4);
            this.mcTab.Controls.Add(this.ultraTabPageControl5);
            this.mcTab.Controls.Add(this.ultraTabPageControl6);
            this.mcTab.Controls.Add(this.ultraTabPageControl8);
            this.mcTab.Controls.Add(this.ultraTabPageControl12);
            this.mcTab.Controls.Add(this.ultraTabPageControl24);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage2);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(196, 0);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.mcTab.Size = new System.Drawing.Size(1146, 808);
            this.mcTab.TabIndex = 10;
            UltraTab mcTab_modul_finance = new UltraTab("modul_finance", null);
            mcTab_modul_finance.TabPage = this.ultraTabPageControl1;
            mcTab_modul_finance.Text = "Finans";
            UltraTab mcTab_modul_sales = new UltraTab("modul_sales", null);
            mcTab_modul_sales.TabPage = this.ultraTabPageControl3;
            mcTab_modul_sales.Text = "Salg";
            UltraTab mcTab_modul_bay = new UltraTab("modul_bay", null);
            mcTab_modul_bay.TabPage = this.ultraTabPageControl4;
            mcTab_modul_bay.Text = "Køb";
            UltraTab mcTab_modul_lager = new UltraTab("modul_lager", null);
            mcTab_modul_lager.TabPage = this.ultraTabPageControl5;
            mcTab_modul_lager.Text = "Lager";
            UltraTab mcTab_modul_workorder = new UltraTab("modul_workorder", null);
            mcTab_modul_workorder.TabPage = this.ultraTabPageControl6;
            mcTab_modul_workorder.Text = "Arbejdsordre";
            UltraTab mcTab_modul_dallelix = new UltraTab("modul_dallelix", null);
            mcTab_modul_dallelix.TabPage = this.ultraTabPageControl8;
            mcTab_modul_dallelix.Text = "Kassesystem";
            UltraTab mcTab_modul_crm = new UltraTab("modul_crm", null);
            mcTab_modul_crm.TabPage = this.ultraTabPageControl12;
            mcTab_modul_crm.Text = "CRM";
            UltraTab mcTab_modul_mps = new UltraTab("modul_mps", null);
            mcTab_modul_mps.TabPage = this.ultraTabPageControl24;
            mcTab_modul_mps.Text = "Produktionsstyring";
            UltraTab mcTab_modul_generelt = new UltraTab("modul_generelt", null);
            mcTab_modul_generelt.TabPage = this.ultraTabPageControl2;
            mcTab_modul_generelt.Text = "Generelt";
            this.mcTab.Tabs.AddRange(new UltraTab[] { mcTab_modul_finance, mcTab_modul_sales, mcTab_modul_bay, mcTab_modul_lager, mcTab_modul_workorder, mcTab_modul_dallelix, mcTab_modul_crm, mcTab_modul_mps, mcTab_modul_generelt });
            this.mcTab.TabStop = false;
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            // 
            // ultraExplorerBarLeft: one group a module, one item a sub-tab of its page
            // 
            UltraExplorerBarGroup group_modul_finance = new UltraExplorerBarGroup();
            group_modul_finance.Key = "modul_finance";
            group_modul_finance.Text = "Finans";
            UltraExplorerBarItem item_finance_generelt = new UltraExplorerBarItem();
            item_finance_generelt.Key = "finance_generelt";
            item_finance_generelt.Text = "Generelt";
            group_modul_finance.Items.AddRange(new UltraExplorerBarItem[] { item_finance_generelt });
            UltraExplorerBarGroup group_modul_sales = new UltraExplorerBarGroup();
            group_modul_sales.Key = "modul_sales";
            group_modul_sales.Text = "Salg";
            UltraExplorerBarItem item_sales_generelt = new UltraExplorerBarItem();
            item_sales_generelt.Key = "sales_generelt";
            item_sales_generelt.Text = "Generelt";
            UltraExplorerBarItem item_sales_debitor = new UltraExplorerBarItem();
            item_sales_debitor.Key = "sales_debitor";
            item_sales_debitor.Text = "Debitor";
            UltraExplorerBarItem item_sales_abb = new UltraExplorerBarItem();
            item_sales_abb.Key = "sales_abb";
            item_sales_abb.Text = "Abonnement";
            UltraExplorerBarItem item_sales_orderflow = new UltraExplorerBarItem();
            item_sales_orderflow.Key = "sales_orderflow";
            item_sales_orderflow.Text = "Ordreflow";
            UltraExplorerBarItem item_sales_labels = new UltraExplorerBarItem();
            item_sales_labels.Key = "sales_labels";
            item_sales_labels.Text = "Oversættelser";
            UltraExplorerBarItem item_Shipment = new UltraExplorerBarItem();
            item_Shipment.Key = "Shipment";
            item_Shipment.Text = "Forsendelse";
            group_modul_sales.Items.AddRange(new UltraExplorerBarItem[] { item_sales_generelt, item_sales_debitor, item_sales_abb, item_sales_orderflow, item_sales_labels, item_Shipment });
            UltraExplorerBarGroup group_modul_bay = new UltraExplorerBarGroup();
            group_modul_bay.Key = "modul_bay";
            group_modul_bay.Text = "Køb";
            UltraExplorerBarItem item_bay_generelt = new UltraExplorerBarItem();
            item_bay_generelt.Key = "bay_generelt";
            item_bay_generelt.Text = "Generelt";
            UltraExplorerBarItem item_bay_orderflow = new UltraExplorerBarItem();
            item_bay_orderflow.Key = "bay_orderflow";
            item_bay_orderflow.Text = "Ordreflow";
            group_modul_bay.Items.AddRange(new UltraExplorerBarItem[] { item_bay_generelt, item_bay_orderflow });
            UltraExplorerBarGroup group_modul_lager = new UltraExplorerBarGroup();
            group_modul_lager.Key = "modul_lager";
            group_modul_lager.Text = "Lager";
            UltraExplorerBarItem item_lager_generelt = new UltraExplorerBarItem();
            item_lager_generelt.Key = "lager_generelt";
            item_lager_generelt.Text = "Generelt";
            group_modul_lager.Items.AddRange(new UltraExplorerBarItem[] { item_lager_generelt });
            UltraExplorerBarGroup group_modul_workorder = new UltraExplorerBarGroup();
            group_modul_workorder.Key = "modul_workorder";
            group_modul_workorder.Text = "Arbejdsordre";
            UltraExplorerBarItem item_workorder_generelt = new UltraExplorerBarItem();
            item_workorder_generelt.Key = "workorder_generelt";
            item_workorder_generelt.Text = "Generelt";
            UltraExplorerBarItem item_workorder_employee = new UltraExplorerBarItem();
            item_workorder_employee.Key = "workorder_employee";
            item_workorder_employee.Text = "Medarbejdere";
            UltraExplorerBarItem item_workorder_invoice = new UltraExplorerBarItem();
            item_workorder_invoice.Key = "workorder_invoice";
            item_workorder_invoice.Text = "Til faktura";
            UltraExplorerBarItem item_workorder_orderflow = new UltraExplorerBarItem();
            item_workorder_orderflow.Key = "workorder_orderflow";
            item_workorder_orderflow.Text = "Ordreflow";
            UltraExplorerBarItem item_workorder_labels = new UltraExplorerBarItem();
            item_workorder_labels.Key = "workorder_labels";
            item_workorder_labels.Text = "Oversættelser";
            group_modul_workorder.Items.AddRange(new UltraExplorerBarItem[] { item_workorder_generelt, item_workorder_employee, item_workorder_invoice, item_workorder_orderflow, item_workorder_labels });
            UltraExplorerBarGroup group_modul_dallelix = new UltraExplorerBarGroup();
            group_modul_dallelix.Key = "modul_dallelix";
            group_modul_dallelix.Text = "Kassesystem";
            UltraExplorerBarItem item_dallelix_generelt = new UltraExplorerBarItem();
            item_dallelix_generelt.Key = "dallelix_generelt";
            item_dallelix_generelt.Text = "Generelt";
            group_modul_dallelix.Items.AddRange(new UltraExplorerBarItem[] { item_dallelix_generelt });
            UltraExplorerBarGroup group_modul_crm = new UltraExplorerBarGroup();
            group_modul_crm.Key = "modul_crm";
            group_modul_crm.Text = "CRM";
            UltraExplorerBarItem item_crm_generelt = new UltraExplorerBarItem();
            item_crm_generelt.Key = "crm_generelt";
            item_crm_generelt.Text = "Generelt";
            UltraExplorerBarItem item_crm_mails = new UltraExplorerBarItem();
            item_crm_mails.Key = "crm_mails";
            item_crm_mails.Text = "E-Mail";
            group_modul_crm.Items.AddRange(new UltraExplorerBarItem[] { item_crm_generelt, item_crm_mails });
            UltraExplorerBarGroup group_modul_mps = new UltraExplorerBarGroup();
            group_modul_mps.Key = "modul_mps";
            group_modul_mps.Text = "Produktionsstyring";
            UltraExplorerBarItem item_mps_generelt = new UltraExplorerBarItem();
            item_mps_generelt.Key = "mps_generelt";
            item_mps_generelt.Text = "Generelt";
            UltraExplorerBarItem item_mps_orderflow = new UltraExplorerBarItem();
            item_mps_orderflow.Key = "mps_orderflow";
            item_mps_orderflow.Text = "Ordreflow";
            group_modul_mps.Items.AddRange(new UltraExplorerBarItem[] { item_mps_generelt, item_mps_orderflow });
            UltraExplorerBarGroup group_modul_generelt = new UltraExplorerBarGroup();
            group_modul_generelt.Key = "modul_generelt";
            group_modul_generelt.Text = "Generelt";
            UltraExplorerBarItem item_all_generelt = new UltraExplorerBarItem();
            item_all_generelt.Key = "all_generelt";
            item_all_generelt.Text = "Generelt";
            UltraExplorerBarItem item_all_documents = new UltraExplorerBarItem();
            item_all_documents.Key = "all_documents";
            item_all_documents.Text = "Dokumenter";
            UltraExplorerBarItem item_all_background = new UltraExplorerBarItem();
            item_all_background.Key = "all_background";
            item_all_background.Text = "Baggrundsjob";
            group_modul_generelt.Items.AddRange(new UltraExplorerBarItem[] { item_all_generelt, item_all_documents, item_all_background });
            UltraExplorerBarGroup group_modul_project = new UltraExplorerBarGroup();
            group_modul_project.Key = "modul_project";
            group_modul_project.Text = "Projekt";
            group_modul_project.Visible = false;
            UltraExplorerBarItem item_project_generelt = new UltraExplorerBarItem();
            item_project_generelt.Key = "project_generelt";
            item_project_generelt.Text = "Generelt";
            group_modul_project.Items.AddRange(new UltraExplorerBarItem[] { item_project_generelt });
            this.ultraExplorerBarLeft.Groups.AddRange(new UltraExplorerBarGroup[] { group_modul_finance, group_modul_sales, group_modul_bay, group_modul_lager, group_modul_workorder, group_modul_dallelix, group_modul_crm, group_modul_mps, group_modul_generelt, group_modul_project });
            this.ultraExplorerBarLeft.Location = new System.Drawing.Point(29, 0);
            this.ultraExplorerBarLeft.Name = "ultraExplorerBarLeft";
            this.ultraExplorerBarLeft.Size = new System.Drawing.Size(167, 808);
            this.ultraExplorerBarLeft.TabIndex = 1;
            this.ultraExplorerBarLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.OutlookExplorerBarModified;
            this.ultraExplorerBarLeft.GroupClick += new Infragistics.Win.UltraWinExplorerBar.GroupClickEventHandler(this.ultraExplorerBarLeft_GroupClick);
            this.ultraExplorerBarLeft.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBarLeft_ItemClick);
            // 
            // panelLeft
            // 
            this.panelLeft.ClientArea.Controls.Add(this.ultraExplorerBarLeft);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(196, 808);
            this.panelLeft.TabIndex = 9;
            // 
            // landaro_settings_form_Fill_Panel
            // 
            this.landaro_settings_form_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.landaro_settings_form_Fill_Panel.ClientArea.Controls.Add(this.panelLeft);
            this.landaro_settings_form_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.landaro_settings_form_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.landaro_settings_form_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.landaro_settings_form_Fill_Panel.Name = "landaro_settings_form_Fill_Panel";
            this.landaro_settings_form_Fill_Panel.Size = new System.Drawing.Size(1342, 808);
            this.landaro_settings_form_Fill_Panel.TabIndex = 8;
            // 
            // ultraToolbarsManager1 and its dock areas
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            this._mailservice_settings_form_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mailservice_settings_form_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._mailservice_settings_form_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._mailservice_settings_form_Toolbars_Dock_Area_Left.Name = "_mailservice_settings_form_Toolbars_Dock_Area_Left";
            this._mailservice_settings_form_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 808);
            this._mailservice_settings_form_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            this._mailservice_settings_form_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mailservice_settings_form_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._mailservice_settings_form_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1350, 55);
            this._mailservice_settings_form_Toolbars_Dock_Area_Right.Name = "_mailservice_settings_form_Toolbars_Dock_Area_Right";
            this._mailservice_settings_form_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 808);
            this._mailservice_settings_form_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            this._mailservice_settings_form_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mailservice_settings_form_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._mailservice_settings_form_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 863);
            this._mailservice_settings_form_Toolbars_Dock_Area_Bottom.Name = "_mailservice_settings_form_Toolbars_Dock_Area_Bottom";
            this._mailservice_settings_form_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1358, 8);
            this._mailservice_settings_form_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            this._mailservice_settings_form_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mailservice_settings_form_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._mailservice_settings_form_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._mailservice_settings_form_Toolbars_Dock_Area_Top.Name = "_mailservice_settings_form_Toolbars_Dock_Area_Top";
            this._mailservice_settings_form_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1358, 55);
            this._mailservice_settings_form_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            this.ToolTips.ContainingControl = this;
            // 
            // landaro_settings_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1358, 871);
            this.Controls.Add(this.landaro_settings_form_Fill_Panel);
            this.Controls.Add(this._mailservice_settings_form_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._mailservice_settings_form_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._mailservice_settings_form_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._mailservice_settings_form_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "landaro_settings_form";
            this.Text = "Indstillinger";
            this.Load += new System.EventHandler(this.landaro_settings_form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.landaro_settings_form_KeyDown);
        }
    }
}
