/*
 * Lets a user send master data to Reeft and open its log. Each export button handler reloads
 * work-order settings for the active id and current user, gathers the rows to send, and hands them
 * as DataTables to a landaro_2_reeft method. A message box confirms success only when that method
 * returns true. The employee and product handlers read from the database through one db_conn per
 * click, which is disposed when the handler leaves its using block. The log tab opens a separate
 * view_log window modally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Landaro.ThirdParty.Reeft;
using Landaro.Parameters;

namespace Landaro.ThirdParty.Reeft
{
    /// <summary>
    /// Window with four tabs: customers, employees, products and log. The status and delete group
    /// boxes start disabled and hidden, so each tab offers only its export button or the log
    /// button.
    /// </summary>
    public class landaro_to_reeft : Form
    {
        private UltraPictureBox ultraPictureBox1;
        private UltraPictureBox logoLandaro2Reeft;
        private UltraTabControl tc_settings;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl tc_page_reeft;
        private UltraGroupBox gb_import_export;
        private UltraGroupBox gb_debitor_status;
        /// <summary>
        /// Its two items carry DataValue false and true, so a selected item reads as a bool rather
        /// than as its display text.
        /// </summary>
        private UltraComboEditor cb_debitor_status;
        private UltraLabel lbl_debitor_status;
        private UltraButton btn_debitor_status;
        private UltraLabel lbl_debitor_no;
        private UltraTextEditor tbx_debitor_no;
        private UltraButton btn_debitor;
        private UltraTabPageControl tc_page_landaro;
        private UltraGroupBox gb_landaro_location;
        private UltraPictureBox ultraPictureBox2;
        private UltraPictureBox ultraPictureBox3;
        private UltraGroupBox gb_employee_status;
        private UltraComboEditor cb_employee_status;
        private UltraLabel lbl_employee_status;
        private UltraButton btn_empolyee_status;
        private UltraLabel lbl_empolyee_no;
        private UltraTextEditor tbx_employee_no;
        private UltraButton btn_employee;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraGroupBox ultraGroupBox1;
        private UltraPictureBox ultraPictureBox4;
        private UltraPictureBox ultraPictureBox5;
        private UltraGroupBox gb_delete_product;
        private UltraButton btn_delete_product;
        private UltraLabel lbl_product_no;
        private UltraTextEditor tbx_product_no;
        private UltraButton btn_products;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGroupBox ultraGroupBox2;
        private UltraPictureBox ultraPictureBox6;
        private UltraPictureBox ultraPictureBox7;
        private UltraGroupBox ultraGroupBox3;
        private UltraComboEditor ultraComboEditor1;
        private UltraLabel ultraLabel1;
        private UltraButton ultraButton1;
        private UltraLabel ultraLabel2;
        private UltraTextEditor ultraTextEditor1;
        private UltraButton bu_view_logfiles;
        /// <summary>
        /// Released by Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls and then applies shared styling; StartPosition is Manual, so where
        /// the window appears is left to whoever shows it.
        /// </summary>
        public landaro_to_reeft()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because it styles the controls that call
            // creates.
            StyleLayout.InitializeControlsLayout(Controls);
        }

        /// <summary>
        /// Exports customers taken from the in-memory customer list rather than read from the
        /// database.
        /// </summary>
        private void btn_debitor_Click(object sender, EventArgs e)
        {
            // Settings are fetched on every click, before the export runs, rather than once when
            // the window opens.
            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            using (db_conn conn = new db_conn())
            {
                DataTable dt_all = new DataTable();
                // Only customers whose is_active equals 1 are exported; every other value is left
                // out.
                dt_all = ListConverter.ListConverter_ToDataTable(InMemoryLists.Customers(false).Where(w => w.is_active == 1).ToList(), "Debitor");

                // The filtered customer table is the only data handed over; an empty filter result
                // still reaches the export, since nothing here checks the row count.
                bool status = landaro_2_reeft.debitor_line(true, dt_all);

                // The message appears only when the export returns true; on false this window
                // shows nothing.
                if (status) LandaroMessageBox.Show("\"Alle debitor\" import fil til reeft er dannet!", "Reeft", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
            }
        }

        /// <summary>
        /// Exports employees together with the inventory location and department tables that are
        /// read alongside them.
        /// </summary>
        private void btn_employee_Click(object sender, EventArgs e)
        {

            // Settings are fetched on every click, before the export runs.
            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            using (db_conn conn = new db_conn())
            {
                DataTable dt_employees = new DataTable();
                // All three tables are read through the same connection and passed to the export
                // together.
                dt_employees = db_employees_func.get_all_employees(conn.da);

                DataTable dt_inven_locations = new DataTable();
                dt_inven_locations = db_inven_locations_func.get_all_inven_locations(conn.da);

                DataTable dt_departments = new DataTable();
                dt_departments = db_departments_func.get_all_departments(conn.da);

                // The tables are passed in the order employees, locations, departments; an
                // exception from a read or from the export leaves the handler with no message, and
                // the using block still disposes the connection.
                bool status = landaro_2_reeft.employee_line(true, dt_employees, dt_inven_locations, dt_departments);

                if (status) LandaroMessageBox.Show("\"Alle medarbejder\" import fil til reeft er dannet!", "Reeft", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
            }

        }

        /// <summary>
        /// Exports products; which rows go out depends on wo_reeft_item_non_active in the freshly
        /// loaded settings.
        /// </summary>
        private void btn_products_Click(object sender, EventArgs e)
        {
            // Must run before the flag below is read, or the choice between all and active
            // products would rest on whatever settings were already loaded.
            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            using (db_conn conn = new db_conn())
            {

                DataTable dt_all_products = new DataTable();

                // When the flag is true, inactive products are included; otherwise only active
                // ones are exported.
                if (workorder_settings.wo_reeft_item_non_active)
                    dt_all_products = db_products_func.get_all_products_by_active_status(active_status.all, conn.da);
                else
                    dt_all_products = db_products_func.get_all_products_by_active_status(active_status.active, conn.da);

                // Unlike the customer and employee exports, only the product table is passed, with
                // no leading flag.
                bool status = landaro_2_reeft.product_line(dt_all_products);

                // As in the other handlers, a false result ends the handler silently once the
                // connection is disposed.
                if (status)
                    LandaroMessageBox.Show("\"Alle vare\" import fil til reeft er dannet!", "Reeft", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
            }
        }

        private void bu_view_logfiles_Click(object sender, EventArgs e)
        {
            // Opens the log viewer for "reeft" maximized; ShowDialog blocks this window until the
            // viewer closes.
            view_log win = new view_log("reeft");
            win.Text = "View log Reeft";
            win.StartPosition = FormStartPosition.CenterScreen;
            win.WindowState = FormWindowState.Maximized;
            win.ShowDialog();
            // Disposed explicitly because a form shown with ShowDialog is hidden, not disposed,
            // when the user closes it.
            win.Dispose();
        }

        /// <summary>
        /// Disposes the designer component container only when called with disposing true, then
        /// always lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four tab pages. Each page has a fill-docked group box holding two 32-pixel
        /// images, a 260 by 32 action button at (15,15), and a hidden group box below that button.
        /// Every page except the log page starts at (-10000,-10000). Each BeginInit and
        /// SuspendLayout is paired with an EndInit and ResumeLayout at the end, so layout runs once
        /// after all properties are set. Click handlers are wired only to the three export buttons
        /// and the log button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(landaro_to_reeft));
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            ValueListItem valueListItem3 = new ValueListItem();
            ValueListItem valueListItem4 = new ValueListItem();
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            UltraTab ultraTab3 = new UltraTab();
            UltraTab ultraTab4 = new UltraTab();
            ValueListItem valueListItem5 = new ValueListItem();
            ValueListItem valueListItem6 = new ValueListItem();
            this.tc_page_reeft = new UltraTabPageControl();
            this.gb_import_export = new UltraGroupBox();
            this.ultraPictureBox1 = new UltraPictureBox();
            this.logoLandaro2Reeft = new UltraPictureBox();
            this.gb_debitor_status = new UltraGroupBox();
            this.cb_debitor_status = new UltraComboEditor();
            this.lbl_debitor_status = new UltraLabel();
            this.btn_debitor_status = new UltraButton();
            this.lbl_debitor_no = new UltraLabel();
            this.tbx_debitor_no = new UltraTextEditor();
            this.btn_debitor = new UltraButton();
            this.tc_page_landaro = new UltraTabPageControl();
            this.gb_landaro_location = new UltraGroupBox();
            this.ultraPictureBox2 = new UltraPictureBox();
            this.ultraPictureBox3 = new UltraPictureBox();
            this.gb_employee_status = new UltraGroupBox();
            this.cb_employee_status = new UltraComboEditor();
            this.lbl_employee_status = new UltraLabel();
            this.btn_empolyee_status = new UltraButton();
            this.lbl_empolyee_no = new UltraLabel();
            this.tbx_employee_no = new UltraTextEditor();
            this.btn_employee = new UltraButton();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.ultraPictureBox4 = new UltraPictureBox();
            this.ultraPictureBox5 = new UltraPictureBox();
            this.gb_delete_product = new UltraGroupBox();
            this.btn_delete_product = new UltraButton();
            this.lbl_product_no = new UltraLabel();
            this.tbx_product_no = new UltraTextEditor();
            this.btn_products = new UltraButton();
            this.tc_settings = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.ultraGroupBox2 = new UltraGroupBox();
            this.ultraPictureBox6 = new UltraPictureBox();
            this.ultraPictureBox7 = new UltraPictureBox();
            this.ultraGroupBox3 = new UltraGroupBox();
            this.ultraComboEditor1 = new UltraComboEditor();
            this.ultraLabel1 = new UltraLabel();
            this.ultraButton1 = new UltraButton();
            this.ultraLabel2 = new UltraLabel();
            this.ultraTextEditor1 = new UltraTextEditor();
            this.bu_view_logfiles = new UltraButton();
            this.tc_page_reeft.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.tc_settings)).BeginInit();
            this.tc_settings.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // tc_page_reeft
            // 
            this.tc_page_reeft.Controls.Add(this.gb_import_export);
            this.tc_page_reeft.Location = new System.Drawing.Point(-10000, -10000);
            this.tc_page_reeft.Name = "tc_page_reeft";
            this.tc_page_reeft.Size = new System.Drawing.Size(796, 424);
            // 
            // gb_import_export
            // 
            this.gb_import_export.Controls.Add(this.ultraPictureBox1);
            this.gb_import_export.Controls.Add(this.logoLandaro2Reeft);
            this.gb_import_export.Controls.Add(this.gb_debitor_status);
            this.gb_import_export.Controls.Add(this.btn_debitor);
            this.gb_import_export.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_import_export.Location = new System.Drawing.Point(0, 0);
            this.gb_import_export.Name = "gb_import_export";
            this.gb_import_export.Size = new System.Drawing.Size(796, 424);
            this.gb_import_export.TabIndex = 4;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
            this.ultraPictureBox1.Location = new System.Drawing.Point(319, 15);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.ultraPictureBox1.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox1.TabIndex = 665;
            // 
            // logoLandaro2Reeft
            // 
            this.logoLandaro2Reeft.BorderShadowColor = System.Drawing.Color.Empty;
            this.logoLandaro2Reeft.Image = resources.GetObject("logoLandaro2Reeft.Image");
            this.logoLandaro2Reeft.Location = new System.Drawing.Point(281, 15);
            this.logoLandaro2Reeft.Name = "logoLandaro2Reeft";
            this.logoLandaro2Reeft.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.logoLandaro2Reeft.Size = new System.Drawing.Size(32, 32);
            this.logoLandaro2Reeft.TabIndex = 664;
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
            this.cb_debitor_status.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = false;
            valueListItem1.DisplayText = "Deaktiverer";
            valueListItem2.DataValue = true;
            valueListItem2.DisplayText = "Aktiverer";
            this.cb_debitor_status.Items.AddRange(new ValueListItem[] {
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
            this.btn_debitor.Text = "Alle LANDARO debitorer -> REEFT debitorer";
            this.btn_debitor.Click += new System.EventHandler(this.btn_debitor_Click);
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
            // ultraPictureBox2
            // 
            this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox2.Image = resources.GetObject("ultraPictureBox2.Image");
            this.ultraPictureBox2.Location = new System.Drawing.Point(319, 15);
            this.ultraPictureBox2.Name = "ultraPictureBox2";
            this.ultraPictureBox2.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.ultraPictureBox2.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox2.TabIndex = 669;
            // 
            // ultraPictureBox3
            // 
            this.ultraPictureBox3.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox3.Image = resources.GetObject("ultraPictureBox3.Image");
            this.ultraPictureBox3.Location = new System.Drawing.Point(281, 15);
            this.ultraPictureBox3.Name = "ultraPictureBox3";
            this.ultraPictureBox3.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.ultraPictureBox3.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox3.TabIndex = 668;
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
            this.cb_employee_status.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem3.DataValue = false;
            valueListItem3.DisplayText = "Deaktiverer";
            valueListItem4.DataValue = true;
            valueListItem4.DisplayText = "Aktiverer";
            this.cb_employee_status.Items.AddRange(new ValueListItem[] {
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
            this.btn_employee.Text = "Alle LANDARO medarbejder -> REEFT medarbejder";
            this.btn_employee.Click += new System.EventHandler(this.btn_employee_Click);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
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
            // ultraPictureBox4
            // 
            this.ultraPictureBox4.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox4.Image = resources.GetObject("ultraPictureBox4.Image");
            this.ultraPictureBox4.Location = new System.Drawing.Point(319, 15);
            this.ultraPictureBox4.Name = "ultraPictureBox4";
            this.ultraPictureBox4.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.ultraPictureBox4.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox4.TabIndex = 671;
            // 
            // ultraPictureBox5
            // 
            this.ultraPictureBox5.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox5.Image = resources.GetObject("ultraPictureBox5.Image");
            this.ultraPictureBox5.Location = new System.Drawing.Point(281, 15);
            this.ultraPictureBox5.Name = "ultraPictureBox5";
            this.ultraPictureBox5.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.ultraPictureBox5.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox5.TabIndex = 670;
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
            this.btn_delete_product.Text = "Slet vare fra Reeft";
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
            this.btn_products.Text = "Alle LANDARO varer -> REEFT varer";
            this.btn_products.Click += new System.EventHandler(this.btn_products_Click);
            // 
            // tc_settings
            // 
            this.tc_settings.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tc_settings.Controls.Add(this.tc_page_reeft);
            this.tc_settings.Controls.Add(this.tc_page_landaro);
            this.tc_settings.Controls.Add(this.ultraTabPageControl1);
            this.tc_settings.Controls.Add(this.ultraTabPageControl2);
            this.tc_settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_settings.Location = new System.Drawing.Point(0, 0);
            this.tc_settings.Name = "tc_settings";
            this.tc_settings.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tc_settings.Size = new System.Drawing.Size(800, 450);
            this.tc_settings.TabIndex = 666;
            ultraTab1.TabPage = this.tc_page_reeft;
            ultraTab1.Text = "Debitor";
            ultraTab2.TabPage = this.tc_page_landaro;
            ultraTab2.Text = "Medarbejder";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Vare";
            ultraTab4.TabPage = this.ultraTabPageControl2;
            ultraTab4.Text = "Log";
            this.tc_settings.Tabs.AddRange(new UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(796, 424);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(796, 424);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraPictureBox6);
            this.ultraGroupBox2.Controls.Add(this.ultraPictureBox7);
            this.ultraGroupBox2.Controls.Add(this.ultraGroupBox3);
            this.ultraGroupBox2.Controls.Add(this.bu_view_logfiles);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(796, 424);
            this.ultraGroupBox2.TabIndex = 5;
            // 
            // ultraPictureBox6
            // 
            this.ultraPictureBox6.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox6.Image = resources.GetObject("ultraPictureBox6.Image");
            this.ultraPictureBox6.Location = new System.Drawing.Point(319, 15);
            this.ultraPictureBox6.Name = "ultraPictureBox6";
            this.ultraPictureBox6.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.ultraPictureBox6.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox6.TabIndex = 669;
            // 
            // ultraPictureBox7
            // 
            this.ultraPictureBox7.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox7.Image = resources.GetObject("ultraPictureBox7.Image");
            this.ultraPictureBox7.Location = new System.Drawing.Point(281, 15);
            this.ultraPictureBox7.Name = "ultraPictureBox7";
            this.ultraPictureBox7.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.ultraPictureBox7.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox7.TabIndex = 668;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.ultraComboEditor1);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox3.Controls.Add(this.ultraButton1);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox3.Controls.Add(this.ultraTextEditor1);
            this.ultraGroupBox3.Enabled = false;
            this.ultraGroupBox3.Location = new System.Drawing.Point(15, 54);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(260, 124);
            this.ultraGroupBox3.TabIndex = 4;
            this.ultraGroupBox3.Text = "Medarbejder status";
            this.ultraGroupBox3.Visible = false;
            // 
            // ultraComboEditor1
            // 
            this.ultraComboEditor1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem5.DataValue = false;
            valueListItem5.DisplayText = "Deaktiverer";
            valueListItem6.DataValue = true;
            valueListItem6.DisplayText = "Aktiverer";
            this.ultraComboEditor1.Items.AddRange(new ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.ultraComboEditor1.Location = new System.Drawing.Point(106, 55);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.Size = new System.Drawing.Size(136, 21);
            this.ultraComboEditor1.TabIndex = 7;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(6, 53);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(94, 23);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = "Status";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(106, 82);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(136, 23);
            this.ultraButton1.TabIndex = 2;
            this.ultraButton1.Text = "Ændre status";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(6, 28);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(94, 23);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Medarbejder nr.";
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.Location = new System.Drawing.Point(106, 28);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.Size = new System.Drawing.Size(136, 21);
            this.ultraTextEditor1.TabIndex = 0;
            // 
            // bu_view_logfiles
            // 
            this.bu_view_logfiles.Location = new System.Drawing.Point(15, 15);
            this.bu_view_logfiles.Name = "bu_view_logfiles";
            this.bu_view_logfiles.Size = new System.Drawing.Size(260, 32);
            this.bu_view_logfiles.TabIndex = 0;
            this.bu_view_logfiles.Text = "Vis LANDARO logfiler";
            this.bu_view_logfiles.Click += new System.EventHandler(this.bu_view_logfiles_Click);
            // 
            // landaro_to_reeft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tc_settings);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "landaro_to_reeft";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Landaro stamdata til Reeft";
            this.tc_page_reeft.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.tc_settings)).EndInit();
            this.tc_settings.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
