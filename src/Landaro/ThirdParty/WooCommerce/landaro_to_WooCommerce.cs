/*
 * Builds a Windows Forms window for sending Landaro master data to WooCommerce, laid out as three
 * tabs: debitors, employees and products. The constructor first runs InitializeComponent, which
 * creates every control, nests them in tab pages and group boxes, and holds off layout until all
 * properties are set. It then hands the finished control tree to StyleLayout for shared styling.
 * Each tab has a bulk-transfer button and a single-record group box that starts disabled and
 * hidden.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Microsoft.CSharp;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace Landaro.ThirdParty.WooCommerce
{
    public class landaro_to_WooCommerce : Form
    {
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox logoLandaro2WooCommerce;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tc_settings;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tc_page_WooCommerce;
        private Infragistics.Win.Misc.UltraGroupBox gb_import_export;
        private Infragistics.Win.Misc.UltraGroupBox gb_debitor_status;
        /// <summary>
        /// A drop-down list with only two items, whose data values are false ("Deaktiverer") and
        /// true ("Aktiverer"), so its selected value is a bool.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_debitor_status;
        private Infragistics.Win.Misc.UltraLabel lbl_debitor_status;
        private Infragistics.Win.Misc.UltraButton btn_debitor_status;
        private Infragistics.Win.Misc.UltraLabel lbl_debitor_no;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_debitor_no;
        private Infragistics.Win.Misc.UltraButton btn_debitor;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tc_page_landaro;
        private Infragistics.Win.Misc.UltraGroupBox gb_landaro_location;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox3;
        private Infragistics.Win.Misc.UltraGroupBox gb_employee_status;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_employee_status;
        private Infragistics.Win.Misc.UltraLabel lbl_employee_status;
        private Infragistics.Win.Misc.UltraButton btn_empolyee_status;
        private Infragistics.Win.Misc.UltraLabel lbl_empolyee_no;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_employee_no;
        private Infragistics.Win.Misc.UltraButton btn_employee;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox4;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox5;
        /// <summary>
        /// Starts with Enabled and Visible both false, so its product number box and delete button
        /// stay unreachable until code sets both to true.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox gb_delete_product;
        private Infragistics.Win.Misc.UltraButton btn_delete_product;
        private Infragistics.Win.Misc.UltraLabel lbl_product_no;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_product_no;
        private Infragistics.Win.Misc.UltraButton btn_products;
        private System.ComponentModel.IContainer components = null;

        public landaro_to_WooCommerce()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because Controls is empty until the designer code
            // has added tc_settings.
            StyleLayout.InitializeControlsLayout(Controls);
        }

        protected override void Dispose(bool disposing)
        {
            // base.Dispose still disposes the child controls when components is null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab captions come from each UltraTab's Text, not from the page names. So
        /// tc_page_WooCommerce shows "Debitor" and tc_page_landaro shows "Medarbejder".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(landaro_to_WooCommerce));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.logoLandaro2WooCommerce = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.tc_settings = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tc_page_WooCommerce = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_import_export = new Infragistics.Win.Misc.UltraGroupBox();
            this.gb_debitor_status = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_debitor_status = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_debitor_status = new Infragistics.Win.Misc.UltraLabel();
            this.btn_debitor_status = new Infragistics.Win.Misc.UltraButton();
            this.lbl_debitor_no = new Infragistics.Win.Misc.UltraLabel();
            this.tbx_debitor_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btn_debitor = new Infragistics.Win.Misc.UltraButton();
            this.tc_page_landaro = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_landaro_location = new Infragistics.Win.Misc.UltraGroupBox();
            this.gb_employee_status = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_employee_status = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_employee_status = new Infragistics.Win.Misc.UltraLabel();
            this.btn_empolyee_status = new Infragistics.Win.Misc.UltraButton();
            this.lbl_empolyee_no = new Infragistics.Win.Misc.UltraLabel();
            this.tbx_employee_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btn_employee = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.gb_delete_product = new Infragistics.Win.Misc.UltraGroupBox();
            this.btn_delete_product = new Infragistics.Win.Misc.UltraButton();
            this.lbl_product_no = new Infragistics.Win.Misc.UltraLabel();
            this.tbx_product_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btn_products = new Infragistics.Win.Misc.UltraButton();
            this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPictureBox3 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPictureBox4 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPictureBox5 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.tc_settings)).BeginInit();
            this.tc_settings.SuspendLayout();
            this.tc_page_WooCommerce.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_import_export)).BeginInit();
            this.gb_import_export.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_debitor_status)).BeginInit();
            this.gb_debitor_status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_debitor_status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_debitor_no)).BeginInit();
            this.tc_page_landaro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_landaro_location)).BeginInit();
            this.gb_landaro_location.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_employee_status)).BeginInit();
            this.gb_employee_status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_employee_status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_employee_no)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_delete_product)).BeginInit();
            this.gb_delete_product.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_product_no)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
            this.ultraPictureBox1.Location = new System.Drawing.Point(319, 15);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox1.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox1.TabIndex = 665;
            // 
            // logoLandaro2WooCommerce
            // 
            this.logoLandaro2WooCommerce.BorderShadowColor = System.Drawing.Color.Empty;
            this.logoLandaro2WooCommerce.Image = resources.GetObject("logoLandaro2WooCommerce.Image");
            this.logoLandaro2WooCommerce.Location = new System.Drawing.Point(281, 15);
            this.logoLandaro2WooCommerce.Name = "logoLandaro2WooCommerce";
            this.logoLandaro2WooCommerce.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.logoLandaro2WooCommerce.Size = new System.Drawing.Size(32, 32);
            this.logoLandaro2WooCommerce.TabIndex = 664;
            // 
            // tc_settings
            // 
            this.tc_settings.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tc_settings.Controls.Add(this.tc_page_WooCommerce);
            this.tc_settings.Controls.Add(this.tc_page_landaro);
            this.tc_settings.Controls.Add(this.ultraTabPageControl1);
            this.tc_settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_settings.Location = new System.Drawing.Point(0, 0);
            this.tc_settings.Name = "tc_settings";
            this.tc_settings.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tc_settings.Size = new System.Drawing.Size(800, 450);
            this.tc_settings.TabIndex = 666;
            ultraTab1.TabPage = this.tc_page_WooCommerce;
            ultraTab1.Text = "Debitor";
            ultraTab2.TabPage = this.tc_page_landaro;
            ultraTab2.Text = "Medarbejder";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Vare";
            this.tc_settings.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(796, 424);
            // 
            // tc_page_WooCommerce
            // 
            this.tc_page_WooCommerce.Controls.Add(this.gb_import_export);
            this.tc_page_WooCommerce.Location = new System.Drawing.Point(-10000, -10000);
            this.tc_page_WooCommerce.Name = "tc_page_WooCommerce";
            this.tc_page_WooCommerce.Size = new System.Drawing.Size(796, 424);
            // 
            // gb_import_export
            // 
            this.gb_import_export.Controls.Add(this.ultraPictureBox1);
            this.gb_import_export.Controls.Add(this.logoLandaro2WooCommerce);
            this.gb_import_export.Controls.Add(this.gb_debitor_status);
            this.gb_import_export.Controls.Add(this.btn_debitor);
            this.gb_import_export.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_import_export.Location = new System.Drawing.Point(0, 0);
            this.gb_import_export.Name = "gb_import_export";
            this.gb_import_export.Size = new System.Drawing.Size(796, 424);
            this.gb_import_export.TabIndex = 4;
            // 
            // gb_debitor_status
            // 
            this.gb_debitor_status.Controls.Add(this.cb_debitor_status);
            this.gb_debitor_status.Controls.Add(this.lbl_debitor_status);
            this.gb_debitor_status.Controls.Add(this.btn_debitor_status);
            this.gb_debitor_status.Controls.Add(this.lbl_debitor_no);
            this.gb_debitor_status.Controls.Add(this.tbx_debitor_no);
            this.gb_debitor_status.Enabled = false;
            this.gb_debitor_status.Location = new System.Drawing.Point(15, 56);
            this.gb_debitor_status.Name = "gb_debitor_status";
            this.gb_debitor_status.Size = new System.Drawing.Size(260, 155);
            this.gb_debitor_status.TabIndex = 5;
            this.gb_debitor_status.Text = "Debitor status";
            this.gb_debitor_status.Visible = false;
            // 
            // cb_debitor_status
            // 
            this.cb_debitor_status.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = false;
            valueListItem1.DisplayText = "Deaktiverer";
            valueListItem2.DataValue = true;
            valueListItem2.DisplayText = "Aktiverer";
            this.cb_debitor_status.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cb_debitor_status.Location = new System.Drawing.Point(106, 56);
            this.cb_debitor_status.Name = "cb_debitor_status";
            this.cb_debitor_status.Size = new System.Drawing.Size(136, 21);
            this.cb_debitor_status.TabIndex = 5;
            // 
            // lbl_debitor_status
            // 
            this.lbl_debitor_status.Location = new System.Drawing.Point(6, 54);
            this.lbl_debitor_status.Name = "lbl_debitor_status";
            this.lbl_debitor_status.Size = new System.Drawing.Size(94, 23);
            this.lbl_debitor_status.TabIndex = 4;
            this.lbl_debitor_status.Text = "Status";
            // 
            // btn_debitor_status
            // 
            this.btn_debitor_status.Location = new System.Drawing.Point(106, 83);
            this.btn_debitor_status.Name = "btn_debitor_status";
            this.btn_debitor_status.Size = new System.Drawing.Size(136, 23);
            this.btn_debitor_status.TabIndex = 2;
            this.btn_debitor_status.Text = "Ændre status";
            // 
            // lbl_debitor_no
            // 
            this.lbl_debitor_no.Location = new System.Drawing.Point(6, 28);
            this.lbl_debitor_no.Name = "lbl_debitor_no";
            this.lbl_debitor_no.Size = new System.Drawing.Size(94, 23);
            this.lbl_debitor_no.TabIndex = 1;
            this.lbl_debitor_no.Text = "Debitor nr.";
            // 
            // tbx_debitor_no
            // 
            this.tbx_debitor_no.Location = new System.Drawing.Point(106, 28);
            this.tbx_debitor_no.Name = "tbx_debitor_no";
            this.tbx_debitor_no.Size = new System.Drawing.Size(136, 21);
            this.tbx_debitor_no.TabIndex = 0;
            // 
            // btn_debitor
            // 
            this.btn_debitor.Location = new System.Drawing.Point(15, 15);
            this.btn_debitor.Name = "btn_debitor";
            this.btn_debitor.Size = new System.Drawing.Size(260, 32);
            this.btn_debitor.TabIndex = 1;
            this.btn_debitor.Text = "Alle LANDARO debitorer -> WooCommerce debitorer";
            // 
            // tc_page_landaro
            // 
            this.tc_page_landaro.Controls.Add(this.gb_landaro_location);
            this.tc_page_landaro.Location = new System.Drawing.Point(-10000, -10000);
            this.tc_page_landaro.Name = "tc_page_landaro";
            this.tc_page_landaro.Size = new System.Drawing.Size(796, 424);
            // 
            // gb_landaro_location
            // 
            this.gb_landaro_location.Controls.Add(this.ultraPictureBox2);
            this.gb_landaro_location.Controls.Add(this.ultraPictureBox3);
            this.gb_landaro_location.Controls.Add(this.gb_employee_status);
            this.gb_landaro_location.Controls.Add(this.btn_employee);
            this.gb_landaro_location.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_landaro_location.Location = new System.Drawing.Point(0, 0);
            this.gb_landaro_location.Name = "gb_landaro_location";
            this.gb_landaro_location.Size = new System.Drawing.Size(796, 424);
            this.gb_landaro_location.TabIndex = 4;
            // 
            // gb_employee_status
            // 
            this.gb_employee_status.Controls.Add(this.cb_employee_status);
            this.gb_employee_status.Controls.Add(this.lbl_employee_status);
            this.gb_employee_status.Controls.Add(this.btn_empolyee_status);
            this.gb_employee_status.Controls.Add(this.lbl_empolyee_no);
            this.gb_employee_status.Controls.Add(this.tbx_employee_no);
            this.gb_employee_status.Enabled = false;
            this.gb_employee_status.Location = new System.Drawing.Point(15, 54);
            this.gb_employee_status.Name = "gb_employee_status";
            this.gb_employee_status.Size = new System.Drawing.Size(260, 124);
            this.gb_employee_status.TabIndex = 4;
            this.gb_employee_status.Text = "Medarbejder status";
            this.gb_employee_status.Visible = false;
            // 
            // cb_employee_status
            // 
            this.cb_employee_status.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.DataValue = false;
            valueListItem3.DisplayText = "Deaktiverer";
            valueListItem4.DataValue = true;
            valueListItem4.DisplayText = "Aktiverer";
            this.cb_employee_status.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.cb_employee_status.Location = new System.Drawing.Point(106, 55);
            this.cb_employee_status.Name = "cb_employee_status";
            this.cb_employee_status.Size = new System.Drawing.Size(136, 21);
            this.cb_employee_status.TabIndex = 7;
            // 
            // lbl_employee_status
            // 
            this.lbl_employee_status.Location = new System.Drawing.Point(6, 53);
            this.lbl_employee_status.Name = "lbl_employee_status";
            this.lbl_employee_status.Size = new System.Drawing.Size(94, 23);
            this.lbl_employee_status.TabIndex = 6;
            this.lbl_employee_status.Text = "Status";
            // 
            // btn_empolyee_status
            // 
            this.btn_empolyee_status.Location = new System.Drawing.Point(106, 82);
            this.btn_empolyee_status.Name = "btn_empolyee_status";
            this.btn_empolyee_status.Size = new System.Drawing.Size(136, 23);
            this.btn_empolyee_status.TabIndex = 2;
            this.btn_empolyee_status.Text = "Ændre status";
            // 
            // lbl_empolyee_no
            // 
            this.lbl_empolyee_no.Location = new System.Drawing.Point(6, 28);
            this.lbl_empolyee_no.Name = "lbl_empolyee_no";
            this.lbl_empolyee_no.Size = new System.Drawing.Size(94, 23);
            this.lbl_empolyee_no.TabIndex = 1;
            this.lbl_empolyee_no.Text = "Medarbejder nr.";
            // 
            // tbx_employee_no
            // 
            this.tbx_employee_no.Location = new System.Drawing.Point(106, 28);
            this.tbx_employee_no.Name = "tbx_employee_no";
            this.tbx_employee_no.Size = new System.Drawing.Size(136, 21);
            this.tbx_employee_no.TabIndex = 0;
            // 
            // btn_employee
            // 
            this.btn_employee.Location = new System.Drawing.Point(15, 15);
            this.btn_employee.Name = "btn_employee";
            this.btn_employee.Size = new System.Drawing.Size(260, 32);
            this.btn_employee.TabIndex = 0;
            this.btn_employee.Text = "Alle LANDARO medarbejder -> WooCommerce medarbejder";
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(796, 424);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraPictureBox4);
            this.ultraGroupBox1.Controls.Add(this.ultraPictureBox5);
            this.ultraGroupBox1.Controls.Add(this.gb_delete_product);
            this.ultraGroupBox1.Controls.Add(this.btn_products);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(796, 424);
            this.ultraGroupBox1.TabIndex = 5;
            // 
            // gb_delete_product
            // 
            this.gb_delete_product.Controls.Add(this.btn_delete_product);
            this.gb_delete_product.Controls.Add(this.lbl_product_no);
            this.gb_delete_product.Controls.Add(this.tbx_product_no);
            this.gb_delete_product.Enabled = false;
            this.gb_delete_product.Location = new System.Drawing.Point(15, 54);
            this.gb_delete_product.Name = "gb_delete_product";
            this.gb_delete_product.Size = new System.Drawing.Size(260, 113);
            this.gb_delete_product.TabIndex = 3;
            this.gb_delete_product.Text = "Slet en vare";
            this.gb_delete_product.Visible = false;
            // 
            // btn_delete_product
            // 
            this.btn_delete_product.Location = new System.Drawing.Point(85, 65);
            this.btn_delete_product.Name = "btn_delete_product";
            this.btn_delete_product.Size = new System.Drawing.Size(157, 23);
            this.btn_delete_product.TabIndex = 2;
            this.btn_delete_product.Text = "Slet vare fra WooCommerce";
            // 
            // lbl_product_no
            // 
            this.lbl_product_no.Location = new System.Drawing.Point(6, 28);
            this.lbl_product_no.Name = "lbl_product_no";
            this.lbl_product_no.Size = new System.Drawing.Size(73, 23);
            this.lbl_product_no.TabIndex = 1;
            this.lbl_product_no.Text = "Vare nr.";
            // 
            // tbx_product_no
            // 
            this.tbx_product_no.Location = new System.Drawing.Point(85, 28);
            this.tbx_product_no.Name = "tbx_product_no";
            this.tbx_product_no.Size = new System.Drawing.Size(157, 21);
            this.tbx_product_no.TabIndex = 0;
            // 
            // btn_products
            // 
            this.btn_products.Location = new System.Drawing.Point(15, 15);
            this.btn_products.Name = "btn_products";
            this.btn_products.Size = new System.Drawing.Size(260, 32);
            this.btn_products.TabIndex = 2;
            this.btn_products.Text = "Alle LANDARO varer -> WooCommerce varer";
            // 
            // ultraPictureBox2
            // 
            this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox2.Image = resources.GetObject("ultraPictureBox2.Image");
            this.ultraPictureBox2.Location = new System.Drawing.Point(319, 15);
            this.ultraPictureBox2.Name = "ultraPictureBox2";
            this.ultraPictureBox2.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox2.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox2.TabIndex = 669;
            // 
            // ultraPictureBox3
            // 
            this.ultraPictureBox3.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox3.Image = resources.GetObject("ultraPictureBox3.Image");
            this.ultraPictureBox3.Location = new System.Drawing.Point(281, 15);
            this.ultraPictureBox3.Name = "ultraPictureBox3";
            this.ultraPictureBox3.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox3.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox3.TabIndex = 668;
            // 
            // ultraPictureBox4
            // 
            this.ultraPictureBox4.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox4.Image = resources.GetObject("ultraPictureBox4.Image");
            this.ultraPictureBox4.Location = new System.Drawing.Point(319, 15);
            this.ultraPictureBox4.Name = "ultraPictureBox4";
            this.ultraPictureBox4.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox4.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox4.TabIndex = 671;
            // 
            // ultraPictureBox5
            // 
            this.ultraPictureBox5.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox5.Image = resources.GetObject("ultraPictureBox5.Image");
            this.ultraPictureBox5.Location = new System.Drawing.Point(281, 15);
            this.ultraPictureBox5.Name = "ultraPictureBox5";
            this.ultraPictureBox5.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox5.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox5.TabIndex = 670;
            // 
            // landaro_to_WooCommerce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tc_settings);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "landaro_to_WooCommerce";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Landaro stamdata til WooCommerce";
            ((System.ComponentModel.ISupportInitialize)(this.tc_settings)).EndInit();
            this.tc_settings.ResumeLayout(false);
            this.tc_page_WooCommerce.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_import_export)).EndInit();
            this.gb_import_export.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_debitor_status)).EndInit();
            this.gb_debitor_status.ResumeLayout(false);
            this.gb_debitor_status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_debitor_status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_debitor_no)).EndInit();
            this.tc_page_landaro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_landaro_location)).EndInit();
            this.gb_landaro_location.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_employee_status)).EndInit();
            this.gb_employee_status.ResumeLayout(false);
            this.gb_employee_status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_employee_status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_employee_no)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_delete_product)).EndInit();
            this.gb_delete_product.ResumeLayout(false);
            this.gb_delete_product.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_product_no)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
