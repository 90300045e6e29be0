/*
 * Lays out the settings form: each module's tab control sits inside a page of mcTab, and the left
 * explorer bar lists keyed groups and items wired to click and expand handlers; the method then
 * calls EndInit and ResumeLayout on controls configured earlier.
 */
namespace Landaro.Functions
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data.SqlClient;
    using ListViewEmbeddedControls;

    using Infragistics.Win;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinExplorerBar;
    using Landaro.DAL;
    using Landaro.Utilities;
    using Infragistics.Win.UltraWinToolTip;
    using Infragistics.Win.UltraWinEditors;

    public partial class landaro_settings_form : Form
    {
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(landaro_settings_form));

            //
            // ultraTabSharedControlsPage5
            // 
            this.ultraTabSharedControlsPage5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage5.Name = "ultraTabSharedControlsPage5";
            this.ultraTabSharedControlsPage5.Size = new System.Drawing.Size(871, 491);
            this.ultraTabSharedControlsPage6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage6.Name = "ultraTabSharedControlsPage6";
            this.ultraTabSharedControlsPage6.Size = new System.Drawing.Size(1138, 756);

            //
            //this.tabFinance
            // 
            UltraTab tabFinance_tab1 = new UltraTab();
            UltraTab tabFinance_tab2 = new UltraTab();
            tabFinance_tab1.TabPage = this.ultraTabPageControl10;
            tabFinance_tab1.Text = "Generelt";
            tabFinance_tab2.TabPage = this.ultraTabPageControl11;
            tabFinance_tab2.Text = "Bank";
            this.tabFinance.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                                                                                           tabFinance_tab1,
                                                                                           tabFinance_tab2});
            this.tabFinance.TabStop = false;

            // 
            // tabSales
            //
            this.ultraTabSharedControlsPage7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage7.Name = "ultraTabSharedControlsPage7";
            this.ultraTabSharedControlsPage7.Size = new System.Drawing.Size(871, 491);
            this.ultraTabSharedControlsPage8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage8.Name = "ultraTabSharedControlsPage8";
            this.ultraTabSharedControlsPage8.Size = new System.Drawing.Size(1138, 756);

            this.ultraTabPageControl3.Controls.Add(this.tabSales);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1142, 782);

            //
            //this.tabSales
            // 
            this.tabSales.Controls.Add(this.ultraTabSharedControlsPage7);
            this.tabSales.Controls.Add(this.ultraTabPageControl13);
            this.tabSales.Controls.Add(this.ultraTabSharedControlsPage8);
            this.tabSales.Controls.Add(this.ultraTabPageControl21);
            this.tabSales.Controls.Add(this.ultraTabPageControl23);
            this.tabSales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSales.Location = new System.Drawing.Point(0, 0);
            this.tabSales.Name = "tabSales";
            this.tabSales.SharedControlsPage = this.ultraTabSharedControlsPage8;
            this.tabSales.Size = new System.Drawing.Size(1142, 782);
            this.tabSales.TabIndex = 8;
            UltraTab tabSales_tab1 = new UltraTab();
            UltraTab tabSales_tab2 = new UltraTab();
            UltraTab tabSales_tab3 = new UltraTab();
            tabSales_tab1.TabPage = this.ultraTabPageControl13;
            tabSales_tab1.Text = "Generelt";
            tabSales_tab2.TabPage = this.ultraTabPageControl21;
            tabSales_tab2.Text = "Debitor";
            tabSales_tab3.TabPage = this.ultraTabPageControl23;
            tabSales_tab3.Text = "Abonnement";
            this.tabSales.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                                                                                           tabSales_tab1,
                                                                                           tabSales_tab2,
                                                                                           tabSales_tab3});
            this.tabSales.TabStop = false;

            // 
            // tabBay
            //
            this.ultraTabSharedControlsPage9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage9.Name = "ultraTabSharedControlsPage9";
            this.ultraTabSharedControlsPage9.Size = new System.Drawing.Size(871, 491);
            this.ultraTabSharedControlsPage10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage10.Name = "ultraTabSharedControlsPage10";
            this.ultraTabSharedControlsPage10.Size = new System.Drawing.Size(1138, 756);

            this.ultraTabPageControl4.Controls.Add(this.tabBay);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1142, 782);

            // 
            // tabBay
            // 
            this.tabBay.Controls.Add(this.ultraTabSharedControlsPage9);
            this.tabBay.Controls.Add(this.ultraTabPageControl14);
            this.tabBay.Controls.Add(this.ultraTabSharedControlsPage10);
            this.tabBay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBay.Location = new System.Drawing.Point(0, 0);
            this.tabBay.Name = "tabBay";
            this.tabBay.SharedControlsPage = this.ultraTabSharedControlsPage10;
            this.tabBay.Size = new System.Drawing.Size(1142, 782);
            this.tabBay.TabIndex = 9;
            UltraTab tabBay_tab1 = new UltraTab();
            tabBay_tab1.TabPage = this.ultraTabPageControl14;
            tabBay_tab1.Text = "Generelt";
            this.tabBay.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                                                                                           tabBay_tab1});
            this.tabBay.TabStop = false;

            // 
            // tabLager
            // 
            this.ultraTabSharedControlsPage11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage11.Name = "ultraTabSharedControlsPage11";
            this.ultraTabSharedControlsPage11.Size = new System.Drawing.Size(871, 491);
            this.ultraTabSharedControlsPage12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage12.Name = "ultraTabSharedControlsPage12";
            this.ultraTabSharedControlsPage12.Size = new System.Drawing.Size(1138, 756);

            this.ultraTabPageControl5.Controls.Add(this.tabLager);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(1142, 782);

            // 
            // tabLager
            // 
            this.tabLager.Controls.Add(this.ultraTabSharedControlsPage11);
            this.tabLager.Controls.Add(this.ultraTabPageControl15);
            this.tabLager.Controls.Add(this.ultraTabSharedControlsPage12);
            this.tabLager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabLager.Location = new System.Drawing.Point(0, 0);
            this.tabLager.Name = "tabLager";
            this.tabLager.SharedControlsPage = this.ultraTabSharedControlsPage12;
            this.tabLager.Size = new System.Drawing.Size(1142, 782);
            this.tabLager.TabIndex = 10;
            UltraTab tabLager_tab1 = new UltraTab();
            tabLager_tab1.TabPage = this.ultraTabPageControl15;
            tabLager_tab1.Text = "Generelt";
            this.tabLager.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                                                                                           tabLager_tab1});
            this.tabLager.TabStop = false;

            // 
            // tabWorkorder
            // 
            this.ultraTabSharedControlsPage13.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage13.Name = "ultraTabSharedControlsPage13";
            this.ultraTabSharedControlsPage13.Size = new System.Drawing.Size(871, 491);
            this.ultraTabSharedControlsPage14.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage14.Name = "ultraTabSharedControlsPage14";
            this.ultraTabSharedControlsPage14.Size = new System.Drawing.Size(1138, 756);

            this.ultraTabPageControl6.Controls.Add(this.tabWorkorder);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1142, 782);

            // 
            // tabWorkorder
            // 
            this.tabWorkorder.Controls.Add(this.ultraTabSharedControlsPage13);
            this.tabWorkorder.Controls.Add(this.ultraTabPageControl16);
            this.tabWorkorder.Controls.Add(this.ultraTabSharedControlsPage14);
            this.tabWorkorder.Controls.Add(this.ultraTabPageControl22);
            this.tabWorkorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWorkorder.Location = new System.Drawing.Point(0, 0);
            this.tabWorkorder.Name = "tabWorkorder";
            this.tabWorkorder.SharedControlsPage = this.ultraTabSharedControlsPage14;
            this.tabWorkorder.Size = new System.Drawing.Size(1142, 782);
            this.tabWorkorder.TabIndex = 10;
            UltraTab tabWorkorder_tab1 = new UltraTab();
            UltraTab tabWorkorder_tab2 = new UltraTab();
            tabWorkorder_tab1.TabPage = this.ultraTabPageControl16;
            tabWorkorder_tab1.Text = "Generelt";
            tabWorkorder_tab2.TabPage = this.ultraTabPageControl22;
            tabWorkorder_tab2.Text = "Mobile integration";
            this.tabWorkorder.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                                                                                           tabWorkorder_tab1,
                                                                                           tabWorkorder_tab2});
            this.tabWorkorder.TabStop = false;

            // 
            // tabProject
            // 
            this.ultraTabSharedControlsPage15.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage15.Name = "ultraTabSharedControlsPage15";
            this.ultraTabSharedControlsPage15.Size = new System.Drawing.Size(871, 491);
            this.ultraTabSharedControlsPage16.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage16.Name = "ultraTabSharedControlsPage16";
            this.ultraTabSharedControlsPage16.Size = new System.Drawing.Size(1138, 756);

            this.ultraTabPageControl7.Controls.Add(this.tabProject);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(1142, 782);

            // 
            // tabProject
            // 
            this.tabProject.Controls.Add(this.ultraTabSharedControlsPage15);
            this.tabProject.Controls.Add(this.ultraTabPageControl17);
            this.tabProject.Controls.Add(this.ultraTabSharedControlsPage16);
            this.tabProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProject.Location = new System.Drawing.Point(0, 0);
            this.tabProject.Name = "tabProject";
            this.tabProject.SharedControlsPage = this.ultraTabSharedControlsPage16;
            this.tabProject.Size = new System.Drawing.Size(1142, 782);
            this.tabProject.TabIndex = 10;
            UltraTab tabProject_tab1 = new UltraTab();
            tabProject_tab1.TabPage = this.ultraTabPageControl17;
            tabProject_tab1.Text = "Generelt";
            this.tabProject.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                                                                                           tabProject_tab1});
            this.tabProject.TabStop = false;

            // 
            // tabDallelix
            // 
            this.ultraTabSharedControlsPage17.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage17.Name = "ultraTabSharedControlsPage17";
            this.ultraTabSharedControlsPage17.Size = new System.Drawing.Size(871, 491);
            this.ultraTabSharedControlsPage18.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage18.Name = "ultraTabSharedControlsPage18";
            this.ultraTabSharedControlsPage18.Size = new System.Drawing.Size(1138, 756);

            this.ultraTabPageControl8.Controls.Add(this.tabDallelix);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(1142, 782);

            // 
            // tabDallelix
            // 
            this.tabDallelix.Controls.Add(this.ultraTabSharedControlsPage17);
            this.tabDallelix.Controls.Add(this.ultraTabPageControl18);
            this.tabDallelix.Controls.Add(this.ultraTabSharedControlsPage18);
            this.tabDallelix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDallelix.Location = new System.Drawing.Point(0, 0);
            this.tabDallelix.Name = "tabDallelix";
            this.tabDallelix.SharedControlsPage = this.ultraTabSharedControlsPage18;
            this.tabDallelix.Size = new System.Drawing.Size(1142, 782);
            this.tabDallelix.TabIndex = 10;
            UltraTab tabDallelix_tab1 = new UltraTab();
            tabDallelix_tab1.TabPage = this.ultraTabPageControl18;
            tabDallelix_tab1.Text = "Generelt";
            this.tabDallelix.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                                                                                           tabDallelix_tab1});
            this.tabDallelix.TabStop = false;

            // 
            // tabCRM
            // 
            this.ultraTabSharedControlsPage19.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage19.Name = "ultraTabSharedControlsPage19";
            this.ultraTabSharedControlsPage19.Size = new System.Drawing.Size(871, 491);
            this.ultraTabSharedControlsPage20.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage20.Name = "ultraTabSharedControlsPage20";
            this.ultraTabSharedControlsPage20.Size = new System.Drawing.Size(1138, 756);

            this.ultraTabPageControl12.Controls.Add(this.tabCRM);
            this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(1142, 782);

            // 
            // tabCRM
            // 
            this.tabCRM.Controls.Add(this.ultraTabSharedControlsPage19);
            this.tabCRM.Controls.Add(this.ultraTabPageControl19);
            this.tabCRM.Controls.Add(this.ultraTabSharedControlsPage20);
            this.tabCRM.Controls.Add(this.ultraTabPageControl20);
            this.tabCRM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCRM.Location = new System.Drawing.Point(0, 0);
            this.tabCRM.Name = "tabCRM";
            this.tabCRM.SharedControlsPage = this.ultraTabSharedControlsPage20;
            this.tabCRM.Size = new System.Drawing.Size(1142, 782);
            this.tabCRM.TabIndex = 10;
            UltraTab tabCRM_tab1 = new UltraTab();
            UltraTab tabCRM_tab2 = new UltraTab();
            tabCRM_tab1.TabPage = this.ultraTabPageControl19;
            tabCRM_tab1.Text = "Generelt";
            tabCRM_tab2.TabPage = this.ultraTabPageControl20;
            tabCRM_tab2.Text = "E-Mail";
            this.tabCRM.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                                                                                          tabCRM_tab1,
                                                                                          tabCRM_tab2});
            this.tabCRM.TabStop = false;

            // 
            // tabMPS
            // 
            this.ultraTabSharedControlsPage21.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage21.Name = "ultraTabSharedControlsPage21";
            this.ultraTabSharedControlsPage21.Size = new System.Drawing.Size(871, 491);
            this.ultraTabSharedControlsPage22.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage22.Name = "ultraTabSharedControlsPage22";
            this.ultraTabSharedControlsPage22.Size = new System.Drawing.Size(1138, 756);

            this.ultraTabPageControl24.Controls.Add(this.tabMPS);
            this.ultraTabPageControl24.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl24.Name = "ultraTabPageControl24";
            this.ultraTabPageControl24.Size = new System.Drawing.Size(1142, 782);

            // 
            // tabMPS
            // 
            this.tabMPS.Controls.Add(this.ultraTabSharedControlsPage21);
            this.tabMPS.Controls.Add(this.ultraTabPageControl25);
            this.tabMPS.Controls.Add(this.ultraTabSharedControlsPage22);
            this.tabMPS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMPS.Location = new System.Drawing.Point(0, 0);
            this.tabMPS.Name = "tabMPS";
            this.tabMPS.SharedControlsPage = this.ultraTabSharedControlsPage22;
            this.tabMPS.Size = new System.Drawing.Size(1142, 782);
            this.tabMPS.TabIndex = 564;
            UltraTab tabMPS_ultraTabControl1 = new UltraTab();
            tabMPS_ultraTabControl1.TabPage = this.ultraTabPageControl25;
            tabMPS_ultraTabControl1.Text = "Generelt";
            this.tabMPS.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                                                                                          tabMPS_ultraTabControl1});
            this.tabMPS.TabStop = false;

            this.ultraTabSharedControlsPage21.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage21.Name = "ultraTabSharedControlsPage21";
            this.ultraTabSharedControlsPage21.Size = new System.Drawing.Size(871, 491);

            this.ultraTabPageControl25.Controls.Add(this.ultraPanel11);
            this.ultraTabPageControl25.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl25.Name = "ultraTabPageControl25";
            this.ultraTabPageControl25.Size = new System.Drawing.Size(1138, 756);

            // 
            // ultraPanel11.ClientArea
            // 
            this.ultraPanel11.ClientArea.Controls.Add(this.ultraGroupBox51);
            this.ultraPanel11.AutoScroll = true;
            this.ultraPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel11.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel11.Name = "ultraPanel11";
            this.ultraPanel11.Size = new System.Drawing.Size(1138, 756);
            this.ultraPanel11.TabIndex = 563;

            //
            // ultraGroupBox51
            //
            this.ultraGroupBox51.Controls.Add(this.ultraGroupBox52);
            this.ultraGroupBox51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox51.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox51.Name = "ultraGroupBox51";
            this.ultraGroupBox51.Size = new System.Drawing.Size(1138, 756);
            this.ultraGroupBox51.TabIndex = 563;
            this.ultraGroupBox51.Text = "MPS/Generelt";

            // ultraGroupBox52
            // 
            this.ultraGroupBox52.Controls.Add(this.label178);
            this.ultraGroupBox52.Controls.Add(this.label182);
            this.ultraGroupBox52.Controls.Add(this.cb_own_serie_type);
            this.ultraGroupBox52.Controls.Add(this.label181);
            this.ultraGroupBox52.Controls.Add(this.cb_own_batch_type);
            this.ultraGroupBox52.Controls.Add(this.label180);
            this.ultraGroupBox52.Controls.Add(this.cb_create_serie_batch_by_create);
            this.ultraGroupBox52.Controls.Add(this.cb_create_own_serie_batch);
            this.ultraGroupBox52.Location = new System.Drawing.Point(6, 22);
            this.ultraGroupBox52.Name = "ultraGroupBox52";
            this.ultraGroupBox52.Size = new System.Drawing.Size(377, 224);
            this.ultraGroupBox52.TabIndex = 699;
            this.ultraGroupBox52.Text = "MPS opsætning";

            // label182
            // 
            this.label182.AutoSize = true;
            this.label182.Location = new System.Drawing.Point(12, 168);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(69, 13);
            this.label182.TabIndex = 704;
            this.label182.Text = "Serie nr. type";

            // 
            // cb_own_serie_type
            //
            ValueListItem cb_own_serie_type_item1 = new ValueListItem();
            ValueListItem cb_own_serie_type_item2 = new ValueListItem();
            cb_own_serie_type_item1.DataValue = 0;
            cb_own_serie_type_item1.DisplayText = "Starter med søgetekst";
            cb_own_serie_type_item2.DataValue = 1;
            cb_own_serie_type_item2.DisplayText = "Indeholder søgetekst";
            this.cb_own_serie_type.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            cb_own_serie_type_item1,
            cb_own_serie_type_item2});
            this.cb_own_serie_type.Location = new System.Drawing.Point(91, 164);
            this.cb_own_serie_type.Name = "cb_own_serie_type";
            this.cb_own_serie_type.Size = new System.Drawing.Size(234, 21);
            this.cb_own_serie_type.TabIndex = 703;

            // 
            // label181
            // 
            this.label181.AutoSize = true;
            this.label181.Location = new System.Drawing.Point(12, 141);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(73, 13);
            this.label181.TabIndex = 702;
            this.label181.Text = "Batch nr. type";

            // 
            // cb_own_batch_type
            // 
            ValueListItem cb_own_batch_type_item1 = new ValueListItem();
            ValueListItem cb_own_batch_type_item2 = new ValueListItem();
            cb_own_batch_type_item1.DataValue = 0;
            cb_own_batch_type_item1.DisplayText = "Starter med søgetekst";
            cb_own_batch_type_item2.DataValue = 1;
            cb_own_batch_type_item2.DisplayText = "Indeholder søgetekst";
            this.cb_own_batch_type.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            cb_own_batch_type_item1,
            cb_own_batch_type_item2});
            this.cb_own_batch_type.Location = new System.Drawing.Point(91, 137);
            this.cb_own_batch_type.Name = "cb_own_batch_type";
            this.cb_own_batch_type.Size = new System.Drawing.Size(234, 21);
            this.cb_own_batch_type.TabIndex = 701;

            // 
            // label180
            // 
            this.label180.AutoSize = true;
            this.label180.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label180.Location = new System.Drawing.Point(12, 70);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(355, 13);
            this.label180.TabIndex = 699;
            this.label180.Text = "NB: Ved ikke afkrydsning, udtages batch- serie- numre ved igangsætning!";

            // 
            // cb_create_serie_batch_by_create
            // 
            this.cb_create_serie_batch_by_create.Location = new System.Drawing.Point(15, 48);
            this.cb_create_serie_batch_by_create.Name = "cb_create_serie_batch_by_create";
            this.cb_create_serie_batch_by_create.Size = new System.Drawing.Size(332, 20);
            this.cb_create_serie_batch_by_create.TabIndex = 696;
            this.cb_create_serie_batch_by_create.Text = "Opret egne batch- serie- numre ved oprettelse af produktion";

            // 
            // cb_create_own_serie_batch
            // 
            this.cb_create_own_serie_batch.Location = new System.Drawing.Point(15, 22);
            this.cb_create_own_serie_batch.Name = "cb_create_own_serie_batch";
            this.cb_create_own_serie_batch.Size = new System.Drawing.Size(192, 20);
            this.cb_create_own_serie_batch.TabIndex = 695;
            this.cb_create_own_serie_batch.Text = "Opret egne batch- serie- numre";

            this.ultraTabSharedControlsPage22.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage22.Name = "ultraTabSharedControlsPage22";
            this.ultraTabSharedControlsPage22.Size = new System.Drawing.Size(1138, 756);

            this.ultraTabPageControl2.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1142, 782);

            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.tabGenerelt);
            this.ultraPanel1.AutoScroll = true;
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1142, 782);
            this.ultraPanel1.TabIndex = 563;

            // 
            // tabGenerelt
            // 
            this.tabGenerelt.Controls.Add(this.ultraTabSharedControlsPage3);
            this.tabGenerelt.Controls.Add(this.ultraTabPageControl9);
            this.tabGenerelt.Controls.Add(this.ultraTabSharedControlsPage4);
            this.tabGenerelt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabGenerelt.Location = new System.Drawing.Point(0, 0);
            this.tabGenerelt.Name = "tabGenerelt";
            this.tabGenerelt.SharedControlsPage = this.ultraTabSharedControlsPage4;
            this.tabGenerelt.Size = new System.Drawing.Size(1142, 782);
            this.tabGenerelt.TabIndex = 6;
            UltraTab tabGenerelt_tab1 = new UltraTab();
            tabGenerelt_tab1.TabPage = this.ultraTabPageControl9;
            tabGenerelt_tab1.Text = "Generelt";
            this.tabGenerelt.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                                                                                           tabGenerelt_tab1});
            this.tabGenerelt.TabStop = false;

            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(871, 491);
            // 
            // ultraTabSharedControlsPage4
            // 
            this.ultraTabSharedControlsPage4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage4.Name = "ultraTabSharedControlsPage4";
            this.ultraTabSharedControlsPage4.Size = new System.Drawing.Size(1138, 756);
            // 
            // _mailservice_settings_form_Toolbars_Dock_Area_Top
            // 
            this._mailservice_settings_form_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mailservice_settings_form_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._mailservice_settings_form_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._mailservice_settings_form_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._mailservice_settings_form_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._mailservice_settings_form_Toolbars_Dock_Area_Top.Name = "_mailservice_settings_form_Toolbars_Dock_Area_Top";
            this._mailservice_settings_form_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1358, 55);
            this._mailservice_settings_form_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});

            buttonTool1.SharedProps.Caption = "ButtonTool1";
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _mailservice_settings_form_Toolbars_Dock_Area_Bottom
            // 
            this._mailservice_settings_form_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mailservice_settings_form_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._mailservice_settings_form_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._mailservice_settings_form_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._mailservice_settings_form_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._mailservice_settings_form_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 863);
            this._mailservice_settings_form_Toolbars_Dock_Area_Bottom.Name = "_mailservice_settings_form_Toolbars_Dock_Area_Bottom";
            this._mailservice_settings_form_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1358, 8);
            this._mailservice_settings_form_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _mailservice_settings_form_Toolbars_Dock_Area_Left
            // 
            this._mailservice_settings_form_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mailservice_settings_form_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._mailservice_settings_form_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._mailservice_settings_form_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._mailservice_settings_form_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._mailservice_settings_form_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._mailservice_settings_form_Toolbars_Dock_Area_Left.Name = "_mailservice_settings_form_Toolbars_Dock_Area_Left";
            this._mailservice_settings_form_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 808);
            this._mailservice_settings_form_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _mailservice_settings_form_Toolbars_Dock_Area_Right
            // 
            this._mailservice_settings_form_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mailservice_settings_form_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._mailservice_settings_form_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._mailservice_settings_form_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._mailservice_settings_form_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._mailservice_settings_form_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1350, 55);
            this._mailservice_settings_form_Toolbars_Dock_Area_Right.Name = "_mailservice_settings_form_Toolbars_Dock_Area_Right";
            this._mailservice_settings_form_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 808);
            this._mailservice_settings_form_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // landaro_settings_form_Fill_Panel.ClientArea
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
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);    //generelt
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage2);

            this.mcTab.Controls.Add(this.ultraTabPageControl1);    //Finans
            this.mcTab.Controls.Add(this.ultraTabPageControl3);    //Salg
            this.mcTab.Controls.Add(this.ultraTabPageControl4);    //Køb
            this.mcTab.Controls.Add(this.ultraTabPageControl5);    //Lager
            this.mcTab.Controls.Add(this.ultraTabPageControl6);    //arbejdsordre
            this.mcTab.Controls.Add(this.ultraTabPageControl7);    //projekt
            this.mcTab.Controls.Add(this.ultraTabPageControl8);    //Dallelix
            this.mcTab.Controls.Add(this.ultraTabPageControl12);   //CRM
            this.mcTab.Controls.Add(this.ultraTabPageControl24);   //MPS
            
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(196, 0);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.mcTab.Size = new System.Drawing.Size(1146, 808);
            this.mcTab.TabIndex = 10;

            UltraTab tabSettings_1 = new UltraTab();
            UltraTab tabSettings_2 = new UltraTab();
            UltraTab tabSettings_3 = new UltraTab();
            UltraTab tabSettings_4 = new UltraTab();
            UltraTab tabSettings_5 = new UltraTab();
            UltraTab tabSettings_6 = new UltraTab();
            UltraTab tabSettings_7 = new UltraTab();
            UltraTab tabSettings_8 = new UltraTab();
            UltraTab tabSettings_9 = new UltraTab();
            UltraTab tabSettings_12 = new UltraTab();

            tabSettings_1.TabPage = this.ultraTabPageControl1;
            tabSettings_1.Text = "Finans";
            tabSettings_2.TabPage = this.ultraTabPageControl3;
            tabSettings_2.Text = "Salg";
            tabSettings_2.Visible = false;
            tabSettings_3.TabPage = this.ultraTabPageControl4;
            tabSettings_3.Text = "Køb";
            tabSettings_3.Visible = false;
            tabSettings_4.TabPage = this.ultraTabPageControl5;
            tabSettings_4.Text = "Lager";
            tabSettings_4.Visible = false;
            tabSettings_5.TabPage = this.ultraTabPageControl6;
            tabSettings_5.Text = "Arbejdsordre";
            tabSettings_5.Visible = false;
            tabSettings_6.TabPage = this.ultraTabPageControl7;
            tabSettings_6.Text = "Projekt";
            tabSettings_6.Visible = false;
            tabSettings_7.TabPage = this.ultraTabPageControl8;
            tabSettings_7.Text = "Dallelix";
            tabSettings_7.Visible = false;
            tabSettings_8.TabPage = this.ultraTabPageControl12;
            tabSettings_8.Text = "CRM";
            tabSettings_9.TabPage = this.ultraTabPageControl24;
            tabSettings_9.Text = "MPS";
            tabSettings_9.Visible = false;
            tabSettings_12.TabPage = this.ultraTabPageControl2;
            tabSettings_12.Text = "Generelt";            
            tabSettings_12.Visible = false;

            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {tabSettings_1,
                                                                                   tabSettings_2,
                                                                                   tabSettings_3,
                                                                                   tabSettings_4,
                                                                                   tabSettings_5,
                                                                                   tabSettings_6,
                                                                                   tabSettings_7,
                                                                                   tabSettings_8,
                                                                                   tabSettings_9,
                                                                                   tabSettings_12});
            this.mcTab.TabStop = false;
            this.mcTab.UseAppStyling = false;

            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(871, 491);
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1142, 782);
            // 
            // panelLeft.ClientArea
            // 
            this.panelLeft.ClientArea.Controls.Add(this.ultraExplorerBarLeft);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(196, 808);
            this.panelLeft.TabIndex = 9;
            // 
            // ultraExplorerBarLeft
            // 
            this.ultraExplorerBarLeft.Dock = System.Windows.Forms.DockStyle.Right;
            UltraExplorerBarGroup UltraExplorerBarGroup_Modules = new UltraExplorerBarGroup();
            UltraExplorerBarItem UltraExplorerBarItem_Finance_General = new UltraExplorerBarItem();
            UltraExplorerBarItem UltraExplorerBarItem_Finance_Bank = new UltraExplorerBarItem();
            UltraExplorerBarGroup_Modules.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
                UltraExplorerBarItem_Finance_General,
                UltraExplorerBarItem_Finance_Bank});
            UltraExplorerBarItem_Finance_General.Key = "finance_generelt";
            UltraExplorerBarItem_Finance_General.Text = "Generelt";
            UltraExplorerBarItem_Finance_General.ToolTipText = "Opsætning af finansmodul";
            UltraExplorerBarItem_Finance_Bank.Key = "finance_bank";
            UltraExplorerBarItem_Finance_Bank.Text = "Bank";
            UltraExplorerBarGroup_Modules.Key = "modul_finance";
            UltraExplorerBarGroup_Modules.Text = "Finans";

            UltraExplorerBarGroup UltraExplorerBarGroup_Modules_Sales = new UltraExplorerBarGroup();
            UltraExplorerBarItem UltraExplorerBarItem_Sales_General = new UltraExplorerBarItem();
            UltraExplorerBarItem UltraExplorerBarItem_Sales_Debitor = new UltraExplorerBarItem();
            UltraExplorerBarItem UltraExplorerBarItem_Sales_Abonnement = new UltraExplorerBarItem();
            UltraExplorerBarGroup_Modules_Sales.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
                UltraExplorerBarItem_Sales_General,
                UltraExplorerBarItem_Sales_Debitor,
                UltraExplorerBarItem_Sales_Abonnement});
            UltraExplorerBarItem_Sales_General.Key = "sales_generelt";
            UltraExplorerBarItem_Sales_General.Text = "Generelt";
            UltraExplorerBarItem_Sales_Debitor.Key = "sales_debitor";
            UltraExplorerBarItem_Sales_Debitor.Text = "Debitor";
            UltraExplorerBarItem_Sales_Abonnement.Key = "sales_abb";
            UltraExplorerBarItem_Sales_Abonnement.Text = "Abonnement";
            UltraExplorerBarGroup_Modules_Sales.Key = "modul_sales";
            UltraExplorerBarGroup_Modules_Sales.Text = "Salg";

            UltraExplorerBarGroup UltraExplorerBarGroup_Modules_Bay = new UltraExplorerBarGroup();
            UltraExplorerBarItem UltraExplorerBarItem_Bay_General = new UltraExplorerBarItem();
            UltraExplorerBarGroup_Modules_Bay.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
                UltraExplorerBarItem_Bay_General});
            UltraExplorerBarItem_Bay_General.Key = "bay_generelt";
            UltraExplorerBarItem_Bay_General.Text = "Generelt";
            UltraExplorerBarGroup_Modules_Bay.Key = "modul_bay";
            UltraExplorerBarGroup_Modules_Bay.Text = "Køb";

            UltraExplorerBarGroup UltraExplorerBarGroup_Modules_Lager = new UltraExplorerBarGroup();
            UltraExplorerBarItem UltraExplorerBarItem_Lager_General = new UltraExplorerBarItem();
            UltraExplorerBarGroup_Modules_Lager.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
                UltraExplorerBarItem_Lager_General});
            UltraExplorerBarItem_Lager_General.Key = "lager_generelt";
            UltraExplorerBarItem_Lager_General.Text = "Generelt";
            UltraExplorerBarGroup_Modules_Lager.Key = "modul_lager";
            UltraExplorerBarGroup_Modules_Lager.Text = "Lager";

            //Arbejdsordre
            UltraExplorerBarGroup UltraExplorerBarGroup_Modules_Workorder = new UltraExplorerBarGroup();
            UltraExplorerBarItem UltraExplorerBarItem_Workorder_General = new UltraExplorerBarItem();
            UltraExplorerBarItem UltraExplorerBarItem_Workorder_Mobile_Integration = new UltraExplorerBarItem();
            UltraExplorerBarGroup_Modules_Workorder.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
                UltraExplorerBarItem_Workorder_General,
                UltraExplorerBarItem_Workorder_Mobile_Integration});
            UltraExplorerBarItem_Workorder_General.Key = "workorder_generelt";
            UltraExplorerBarItem_Workorder_General.Text = "Generelt";
            UltraExplorerBarItem_Workorder_Mobile_Integration.Key = "workorder_mobile";
            UltraExplorerBarItem_Workorder_Mobile_Integration.Text = "Mobile integration";
            UltraExplorerBarGroup_Modules_Workorder.Key = "modul_workorder";
            UltraExplorerBarGroup_Modules_Workorder.Text = "Arbejdsordre";

            //Projekt
            UltraExplorerBarGroup UltraExplorerBarGroup_Modules_Project = new UltraExplorerBarGroup();
            UltraExplorerBarItem UltraExplorerBarItem_Project_General = new UltraExplorerBarItem();
            UltraExplorerBarGroup_Modules_Project.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
                UltraExplorerBarItem_Project_General});
            UltraExplorerBarItem_Project_General.Key = "project_generelt";
            UltraExplorerBarItem_Project_General.Text = "Generelt";
            UltraExplorerBarGroup_Modules_Project.Key = "modul_project";
            UltraExplorerBarGroup_Modules_Project.Text = "Projekt";
            UltraExplorerBarGroup_Modules_Project.Visible = false;

            //Dallelix
            UltraExplorerBarGroup UltraExplorerBarGroup_Modules_Dallelix = new UltraExplorerBarGroup();
            UltraExplorerBarItem UltraExplorerBarItem__Dallelix_General = new UltraExplorerBarItem();
            UltraExplorerBarGroup_Modules_Dallelix.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
                UltraExplorerBarItem__Dallelix_General});
            UltraExplorerBarItem__Dallelix_General.Key = "dallelix_generelt";
            UltraExplorerBarItem__Dallelix_General.Text = "Generelt";
            UltraExplorerBarGroup_Modules_Dallelix.Key = "modul_dallelix";
            UltraExplorerBarGroup_Modules_Dallelix.Text = "Dallelix";

            //CRM
            UltraExplorerBarGroup UltraExplorerBarGroup_Modules_CRM = new UltraExplorerBarGroup();
            UltraExplorerBarItem UltraExplorerBarItem_CRM_General = new UltraExplorerBarItem();
            UltraExplorerBarItem UltraExplorerBarItem_CRM_EMail = new UltraExplorerBarItem();
            UltraExplorerBarGroup_Modules_CRM.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
                UltraExplorerBarItem_CRM_General,
                UltraExplorerBarItem_CRM_EMail});
            UltraExplorerBarItem_CRM_General.Key = "crm_generelt";
            UltraExplorerBarItem_CRM_General.Text = "Generelt";
            UltraExplorerBarItem_CRM_EMail.Key = "crm_mails";
            UltraExplorerBarItem_CRM_EMail.Text = "E-Mail";
            UltraExplorerBarGroup_Modules_CRM.Key = "modul_crm";
            UltraExplorerBarGroup_Modules_CRM.Text = "CRM";

            //MPS
            UltraExplorerBarGroup UltraExplorerBarGroup_Modules_Mps = new UltraExplorerBarGroup();
            UltraExplorerBarItem UltraExplorerBarItem_Mps_General = new UltraExplorerBarItem();
            UltraExplorerBarGroup_Modules_Mps.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
                UltraExplorerBarItem_Mps_General});
            UltraExplorerBarItem_Mps_General.Key = "mps_generelt";
            UltraExplorerBarItem_Mps_General.Text = "Generelt";
            UltraExplorerBarGroup_Modules_Mps.Key = "modul_mps";
            UltraExplorerBarGroup_Modules_Mps.Text = "MPS";

            //Felles
            UltraExplorerBarGroup UltraExplorerBarGroup_Modules_Felles = new UltraExplorerBarGroup();
            UltraExplorerBarItem UltraExplorerBarItem_Felles_General = new UltraExplorerBarItem();
            UltraExplorerBarGroup_Modules_Felles.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
                UltraExplorerBarItem_Felles_General});
            UltraExplorerBarItem_Felles_General.Key = "all_generelt";
            UltraExplorerBarItem_Felles_General.Text = "Generelt";
            UltraExplorerBarGroup_Modules_Felles.Key = "modul_generelt";
            UltraExplorerBarGroup_Modules_Felles.Text = "Generelt";

            this.ultraExplorerBarLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
                UltraExplorerBarGroup_Modules,
                UltraExplorerBarGroup_Modules_Sales,
                UltraExplorerBarGroup_Modules_Bay,
                UltraExplorerBarGroup_Modules_Lager,
                UltraExplorerBarGroup_Modules_Workorder,
                UltraExplorerBarGroup_Modules_Project,
                UltraExplorerBarGroup_Modules_Dallelix,
                UltraExplorerBarGroup_Modules_CRM,
                UltraExplorerBarGroup_Modules_Mps,
                UltraExplorerBarGroup_Modules_Felles});
                
            
            this.ultraExplorerBarLeft.Location = new System.Drawing.Point(29, 0);
            this.ultraExplorerBarLeft.Name = "ultraExplorerBarLeft";
            this.ultraExplorerBarLeft.Size = new System.Drawing.Size(167, 808);
            this.ultraExplorerBarLeft.StyleLibraryName = "LandaroStyle";
            this.ultraExplorerBarLeft.StyleSetName = "ExplorerBar_sub";
            this.ultraExplorerBarLeft.TabIndex = 1;
            this.ultraExplorerBarLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.OutlookExplorerBarModified;
            this.ultraExplorerBarLeft.GroupClick += new Infragistics.Win.UltraWinExplorerBar.GroupClickEventHandler(this.ultraExplorerBarLeft_GroupClick);
            this.ultraExplorerBarLeft.GroupExpanding += new GroupExpandingEventHandler(this.ultraExplorerBarLeft_GroupExpanding);
            this.ultraExplorerBarLeft.GroupExpanded += new GroupExpandedEventHandler(this.ultraExplorerBarLeft_GroupExpanded);
            this.ultraExplorerBarLeft.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBarLeft_ItemClick);
          
            this.ToolTips.ContainingControl = this;

            // 
            // label178
            //
            this.label178.AutoSize = true;
            this.label178.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label178.Location = new System.Drawing.Point(12, 83);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(239, 13);
            this.label178.TabIndex = 705;
            this.label178.Text = "Kan også udtages manuelt på enkelte produktion";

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
            this.Text = "landaro_settings_form";
            this.Load += new System.EventHandler(this.landaro_settings_form_Load);
            this.KeyDown += new KeyEventHandler(this.landaro_settings_form_KeyDown);
            this.ultraTabPageControl10.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox50)).EndInit();
            this.ultraGroupBox50.ResumeLayout(false);
            this.ultraGroupBox50.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_finance_default_tax_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox17)).EndInit();
            this.ultraGroupBox17.ResumeLayout(false);
            this.ultraGroupBox17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_max_amount_to_round)).EndInit();
            this.ultraTabPageControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox18)).EndInit();
            this.ultraTabPageControl13.ResumeLayout(false);
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox46)).EndInit();
            this.ultraGroupBox46.ResumeLayout(false);
            this.ultraGroupBox46.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_sales_upd_sales_prices_before_book)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_sales_upd_list_prices_before_book)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_sales_upd_cost_prices_before_book)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_sales_auto_upd_line_prices_before_book)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_sales_opt_upd_line_prices_before_book)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox40)).EndInit();
            this.ultraGroupBox40.ResumeLayout(false);
            this.ultraGroupBox40.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_sales_line_splitte_closed_at_startup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_sales_ctrl_n_pop_up_automatic_other_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_sales_ctrl_n_pop_up_automatic_text_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox22)).EndInit();
            this.ultraGroupBox22.ResumeLayout(false);
            this.ultraGroupBox22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_sales_check_for_dimension_by_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox20)).EndInit();
            this.ultraGroupBox20.ResumeLayout(false);
            this.ultraGroupBox20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_sales_invoice_to_outlook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_prompt_invoice_after_done)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_sales_color_field_itemtype_partlist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_sales_book_line_discount_separately)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox16)).EndInit();
            this.ultraGroupBox16.ResumeLayout(false);
            this.ultraGroupBox16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_detail_diff_item_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_detail_print_item_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox10)).EndInit();
            this.ultraGroupBox10.ResumeLayout(false);
            this.ultraGroupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_excise_tax_caculate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_excise_tax_item_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_lines)).EndInit();
            this.gb_lines.ResumeLayout(false);
            this.gb_lines.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_delivery_now_upd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_quantity_upd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_internal_note_upd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_description_upd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_location_upd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_discount_upd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_unit_upd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_price_upd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_list_price_upd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_cost_price_upd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_dimensions_tab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_dimensions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_linetype_tab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_linedate_tab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_price_tab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_discount_tab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_discount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_delivery_now_tab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_delivery_now)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_SO_quantity_tab)).EndInit();
        }
    }
}
