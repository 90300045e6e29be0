namespace Landaro.ThirdParty.Apacta
{
    partial class apacta_test
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cb_status_list = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btn_get_pro_lines = new Infragistics.Win.Misc.UltraButton();
            this.btn_get_status_list = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tbx_id = new System.Windows.Forms.TextBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbx_auth_id = new System.Windows.Forms.TextBox();
            this.utbx_jason = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.btn_get_projects = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.btn_send_contacts = new Infragistics.Win.Misc.UltraButton();
            this.btn_delete_products = new Infragistics.Win.Misc.UltraButton();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btn_delete_employees = new Infragistics.Win.Misc.UltraButton();
            this.btn_get_one_product = new Infragistics.Win.Misc.UltraButton();
            this.btn_send_products = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.btn_send_projects = new Infragistics.Win.Misc.UltraButton();
            this.btn_get_project_lines = new Infragistics.Win.Misc.UltraButton();
            this.btn_delete_debitor = new Infragistics.Win.Misc.UltraButton();
            this.btn_send_users = new Infragistics.Win.Misc.UltraButton();
            this.btn_get_contacttypes = new Infragistics.Win.Misc.UltraButton();
            this.btn_add_employees = new Infragistics.Win.Misc.UltraButton();
            this.btn_get_products = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_get_one_project = new Infragistics.Win.Misc.UltraButton();
            this.btn_get_one_debitor = new Infragistics.Win.Misc.UltraButton();
            this.btn_get_new_workorders = new Infragistics.Win.Misc.UltraButton();
            this.btn_get_contacts = new Infragistics.Win.Misc.UltraButton();
            this.btn_add_debitor = new Infragistics.Win.Misc.UltraButton();
            this.btn_add_products = new Infragistics.Win.Misc.UltraButton();
            this.btn_get_users = new Infragistics.Win.Misc.UltraButton();
            this.btn_test_code = new Infragistics.Win.Misc.UltraButton();
            this.tbx_get_project = new System.Windows.Forms.TextBox();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.btn_get_apikey = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_status_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbx_jason)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.btn_get_apikey);
            this.ultraTabPageControl1.Controls.Add(this.cb_status_list);
            this.ultraTabPageControl1.Controls.Add(this.btn_get_pro_lines);
            this.ultraTabPageControl1.Controls.Add(this.btn_get_status_list);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl1.Controls.Add(this.tbx_id);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl1.Controls.Add(this.tbx_auth_id);
            this.ultraTabPageControl1.Controls.Add(this.utbx_jason);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(725, 833);
            // 
            // cb_status_list
            // 
            this.cb_status_list.Location = new System.Drawing.Point(51, 666);
            this.cb_status_list.Name = "cb_status_list";
            this.cb_status_list.Size = new System.Drawing.Size(144, 21);
            this.cb_status_list.TabIndex = 27;
            // 
            // btn_get_pro_lines
            // 
            this.btn_get_pro_lines.Location = new System.Drawing.Point(133, 106);
            this.btn_get_pro_lines.Name = "btn_get_pro_lines";
            this.btn_get_pro_lines.Size = new System.Drawing.Size(116, 23);
            this.btn_get_pro_lines.TabIndex = 29;
            this.btn_get_pro_lines.Text = "hent sags linjer";
            this.btn_get_pro_lines.Click += new System.EventHandler(this.btn_get_pro_lines_Click);
            // 
            // btn_get_status_list
            // 
            this.btn_get_status_list.Location = new System.Drawing.Point(11, 106);
            this.btn_get_status_list.Name = "btn_get_status_list";
            this.btn_get_status_list.Size = new System.Drawing.Size(116, 23);
            this.btn_get_status_list.TabIndex = 28;
            this.btn_get_status_list.Text = "hent status liste";
            this.btn_get_status_list.Click += new System.EventHandler(this.btn_get_status_list_Click);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(11, 52);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel3.TabIndex = 27;
            this.ultraLabel3.Text = "id:";
            // 
            // tbx_id
            // 
            this.tbx_id.Location = new System.Drawing.Point(11, 75);
            this.tbx_id.Name = "tbx_id";
            this.tbx_id.Size = new System.Drawing.Size(238, 20);
            this.tbx_id.TabIndex = 26;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(11, 3);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel2.TabIndex = 25;
            this.ultraLabel2.Text = "auth id:";
            // 
            // tbx_auth_id
            // 
            this.tbx_auth_id.Location = new System.Drawing.Point(11, 26);
            this.tbx_auth_id.Name = "tbx_auth_id";
            this.tbx_auth_id.Size = new System.Drawing.Size(238, 20);
            this.tbx_auth_id.TabIndex = 24;
            // 
            // utbx_jason
            // 
            this.utbx_jason.Location = new System.Drawing.Point(11, 135);
            this.utbx_jason.Multiline = true;
            this.utbx_jason.Name = "utbx_jason";
            this.utbx_jason.Size = new System.Drawing.Size(647, 507);
            this.utbx_jason.TabIndex = 2;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.btn_get_projects);
            this.ultraTabPageControl2.Controls.Add(this.ultraButton2);
            this.ultraTabPageControl2.Controls.Add(this.btn_send_contacts);
            this.ultraTabPageControl2.Controls.Add(this.btn_delete_products);
            this.ultraTabPageControl2.Controls.Add(this.ultraTextEditor1);
            this.ultraTabPageControl2.Controls.Add(this.btn_delete_employees);
            this.ultraTabPageControl2.Controls.Add(this.btn_get_one_product);
            this.ultraTabPageControl2.Controls.Add(this.btn_send_products);
            this.ultraTabPageControl2.Controls.Add(this.ultraButton1);
            this.ultraTabPageControl2.Controls.Add(this.btn_send_projects);
            this.ultraTabPageControl2.Controls.Add(this.btn_get_project_lines);
            this.ultraTabPageControl2.Controls.Add(this.btn_delete_debitor);
            this.ultraTabPageControl2.Controls.Add(this.btn_send_users);
            this.ultraTabPageControl2.Controls.Add(this.btn_get_contacttypes);
            this.ultraTabPageControl2.Controls.Add(this.btn_add_employees);
            this.ultraTabPageControl2.Controls.Add(this.btn_get_products);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl2.Controls.Add(this.btn_get_one_project);
            this.ultraTabPageControl2.Controls.Add(this.btn_get_one_debitor);
            this.ultraTabPageControl2.Controls.Add(this.btn_get_new_workorders);
            this.ultraTabPageControl2.Controls.Add(this.btn_get_contacts);
            this.ultraTabPageControl2.Controls.Add(this.btn_add_debitor);
            this.ultraTabPageControl2.Controls.Add(this.btn_add_products);
            this.ultraTabPageControl2.Controls.Add(this.btn_get_users);
            this.ultraTabPageControl2.Controls.Add(this.btn_test_code);
            this.ultraTabPageControl2.Controls.Add(this.tbx_get_project);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(725, 833);
            // 
            // btn_get_projects
            // 
            this.btn_get_projects.Location = new System.Drawing.Point(16, 17);
            this.btn_get_projects.Name = "btn_get_projects";
            this.btn_get_projects.Size = new System.Drawing.Size(116, 23);
            this.btn_get_projects.TabIndex = 0;
            this.btn_get_projects.Text = "hent projekter";
            this.btn_get_projects.Click += new System.EventHandler(this.btn_get_projects_Click);
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(382, 793);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(169, 23);
            this.ultraButton2.TabIndex = 25;
            this.ultraButton2.Text = "Get project status";
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // btn_send_contacts
            // 
            this.btn_send_contacts.Location = new System.Drawing.Point(138, 706);
            this.btn_send_contacts.Name = "btn_send_contacts";
            this.btn_send_contacts.Size = new System.Drawing.Size(116, 23);
            this.btn_send_contacts.TabIndex = 7;
            this.btn_send_contacts.Text = "send kontakter";
            this.btn_send_contacts.Click += new System.EventHandler(this.btn_send_contacts_Click);
            // 
            // btn_delete_products
            // 
            this.btn_delete_products.Location = new System.Drawing.Point(207, 764);
            this.btn_delete_products.Name = "btn_delete_products";
            this.btn_delete_products.Size = new System.Drawing.Size(169, 23);
            this.btn_delete_products.TabIndex = 19;
            this.btn_delete_products.Text = "SLET alle produkter i apacta";
            this.btn_delete_products.Click += new System.EventHandler(this.btn_delete_products_Click);
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.Location = new System.Drawing.Point(16, 165);
            this.ultraTextEditor1.Multiline = true;
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.Size = new System.Drawing.Size(647, 507);
            this.ultraTextEditor1.TabIndex = 1;
            // 
            // btn_delete_employees
            // 
            this.btn_delete_employees.Location = new System.Drawing.Point(16, 764);
            this.btn_delete_employees.Name = "btn_delete_employees";
            this.btn_delete_employees.Size = new System.Drawing.Size(185, 23);
            this.btn_delete_employees.TabIndex = 18;
            this.btn_delete_employees.Text = "SLET alle medarbejder i apacta";
            this.btn_delete_employees.Click += new System.EventHandler(this.btn_delete_employees_Click);
            // 
            // btn_get_one_product
            // 
            this.btn_get_one_product.Location = new System.Drawing.Point(382, 46);
            this.btn_get_one_product.Name = "btn_get_one_product";
            this.btn_get_one_product.Size = new System.Drawing.Size(116, 23);
            this.btn_get_one_product.TabIndex = 13;
            this.btn_get_one_product.Text = "hent en vare";
            this.btn_get_one_product.Click += new System.EventHandler(this.btn_get_one_product_Click);
            // 
            // btn_send_products
            // 
            this.btn_send_products.Location = new System.Drawing.Point(382, 706);
            this.btn_send_products.Name = "btn_send_products";
            this.btn_send_products.Size = new System.Drawing.Size(116, 23);
            this.btn_send_products.TabIndex = 6;
            this.btn_send_products.Text = "send vare";
            this.btn_send_products.Click += new System.EventHandler(this.btn_send_products_Click);
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(547, 136);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(116, 23);
            this.ultraButton1.TabIndex = 24;
            this.ultraButton1.Text = "sag filer liste";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // btn_send_projects
            // 
            this.btn_send_projects.Location = new System.Drawing.Point(16, 706);
            this.btn_send_projects.Name = "btn_send_projects";
            this.btn_send_projects.Size = new System.Drawing.Size(116, 23);
            this.btn_send_projects.TabIndex = 8;
            this.btn_send_projects.Text = "send projekter";
            this.btn_send_projects.Click += new System.EventHandler(this.btn_send_projects_Click);
            // 
            // btn_get_project_lines
            // 
            this.btn_get_project_lines.Location = new System.Drawing.Point(547, 46);
            this.btn_get_project_lines.Name = "btn_get_project_lines";
            this.btn_get_project_lines.Size = new System.Drawing.Size(116, 23);
            this.btn_get_project_lines.TabIndex = 12;
            this.btn_get_project_lines.Text = "hent project Lines";
            this.btn_get_project_lines.Click += new System.EventHandler(this.btn_get_project_lines_Click);
            // 
            // btn_delete_debitor
            // 
            this.btn_delete_debitor.Location = new System.Drawing.Point(382, 764);
            this.btn_delete_debitor.Name = "btn_delete_debitor";
            this.btn_delete_debitor.Size = new System.Drawing.Size(169, 23);
            this.btn_delete_debitor.TabIndex = 20;
            this.btn_delete_debitor.Text = "SLET alle debitor i apacta";
            this.btn_delete_debitor.Click += new System.EventHandler(this.btn_delete_debitor_Click);
            // 
            // btn_send_users
            // 
            this.btn_send_users.Location = new System.Drawing.Point(260, 706);
            this.btn_send_users.Name = "btn_send_users";
            this.btn_send_users.Size = new System.Drawing.Size(116, 23);
            this.btn_send_users.TabIndex = 2;
            this.btn_send_users.Text = "send bruger";
            this.btn_send_users.Click += new System.EventHandler(this.btn_send_users_Click);
            // 
            // btn_get_contacttypes
            // 
            this.btn_get_contacttypes.Location = new System.Drawing.Point(547, 17);
            this.btn_get_contacttypes.Name = "btn_get_contacttypes";
            this.btn_get_contacttypes.Size = new System.Drawing.Size(116, 23);
            this.btn_get_contacttypes.TabIndex = 17;
            this.btn_get_contacttypes.Text = "hent kontakter typer";
            this.btn_get_contacttypes.Click += new System.EventHandler(this.btn_get_contacttypes_Click);
            // 
            // btn_add_employees
            // 
            this.btn_add_employees.Location = new System.Drawing.Point(16, 735);
            this.btn_add_employees.Name = "btn_add_employees";
            this.btn_add_employees.Size = new System.Drawing.Size(185, 23);
            this.btn_add_employees.TabIndex = 14;
            this.btn_add_employees.Text = "opret alle medarbejder i apacta";
            this.btn_add_employees.Click += new System.EventHandler(this.btn_add_employees_Click);
            // 
            // btn_get_products
            // 
            this.btn_get_products.Location = new System.Drawing.Point(382, 17);
            this.btn_get_products.Name = "btn_get_products";
            this.btn_get_products.Size = new System.Drawing.Size(116, 23);
            this.btn_get_products.TabIndex = 5;
            this.btn_get_products.Text = "hent vare";
            this.btn_get_products.Click += new System.EventHandler(this.btn_get_products_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(16, 116);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 17);
            this.ultraLabel1.TabIndex = 23;
            this.ultraLabel1.Text = "id:";
            // 
            // btn_get_one_project
            // 
            this.btn_get_one_project.Location = new System.Drawing.Point(16, 46);
            this.btn_get_one_project.Name = "btn_get_one_project";
            this.btn_get_one_project.Size = new System.Drawing.Size(116, 23);
            this.btn_get_one_project.TabIndex = 9;
            this.btn_get_one_project.Text = "hent et projekt";
            this.btn_get_one_project.Click += new System.EventHandler(this.btn_get_one_project_Click);
            // 
            // btn_get_one_debitor
            // 
            this.btn_get_one_debitor.Location = new System.Drawing.Point(138, 46);
            this.btn_get_one_debitor.Name = "btn_get_one_debitor";
            this.btn_get_one_debitor.Size = new System.Drawing.Size(116, 23);
            this.btn_get_one_debitor.TabIndex = 11;
            this.btn_get_one_debitor.Text = "hent en debitor";
            this.btn_get_one_debitor.Click += new System.EventHandler(this.btn_get_one_debitor_Click);
            // 
            // btn_get_new_workorders
            // 
            this.btn_get_new_workorders.Location = new System.Drawing.Point(16, 793);
            this.btn_get_new_workorders.Name = "btn_get_new_workorders";
            this.btn_get_new_workorders.Size = new System.Drawing.Size(185, 23);
            this.btn_get_new_workorders.TabIndex = 21;
            this.btn_get_new_workorders.Text = "Hent nye arbejdsordre fra Apacta";
            this.btn_get_new_workorders.Click += new System.EventHandler(this.btn_get_new_workorders_Click);
            // 
            // btn_get_contacts
            // 
            this.btn_get_contacts.Location = new System.Drawing.Point(138, 17);
            this.btn_get_contacts.Name = "btn_get_contacts";
            this.btn_get_contacts.Size = new System.Drawing.Size(116, 23);
            this.btn_get_contacts.TabIndex = 3;
            this.btn_get_contacts.Text = "hent Debitor";
            this.btn_get_contacts.Click += new System.EventHandler(this.btn_get_contacts_Click);
            // 
            // btn_add_debitor
            // 
            this.btn_add_debitor.Location = new System.Drawing.Point(382, 735);
            this.btn_add_debitor.Name = "btn_add_debitor";
            this.btn_add_debitor.Size = new System.Drawing.Size(169, 23);
            this.btn_add_debitor.TabIndex = 16;
            this.btn_add_debitor.Text = "opret alle debitor i apacta";
            this.btn_add_debitor.Click += new System.EventHandler(this.btn_add_debitor_Click);
            // 
            // btn_add_products
            // 
            this.btn_add_products.Location = new System.Drawing.Point(207, 735);
            this.btn_add_products.Name = "btn_add_products";
            this.btn_add_products.Size = new System.Drawing.Size(169, 23);
            this.btn_add_products.TabIndex = 15;
            this.btn_add_products.Text = "opret alle produkter i apacta";
            this.btn_add_products.Click += new System.EventHandler(this.btn_add_products_Click);
            // 
            // btn_get_users
            // 
            this.btn_get_users.Location = new System.Drawing.Point(260, 17);
            this.btn_get_users.Name = "btn_get_users";
            this.btn_get_users.Size = new System.Drawing.Size(116, 23);
            this.btn_get_users.TabIndex = 4;
            this.btn_get_users.Text = "hent bruger";
            this.btn_get_users.Click += new System.EventHandler(this.btn_get_users_Click);
            // 
            // btn_test_code
            // 
            this.btn_test_code.Location = new System.Drawing.Point(504, 706);
            this.btn_test_code.Name = "btn_test_code";
            this.btn_test_code.Size = new System.Drawing.Size(116, 23);
            this.btn_test_code.TabIndex = 22;
            this.btn_test_code.Text = "test kode";
            this.btn_test_code.Click += new System.EventHandler(this.btn_test_code_Click);
            // 
            // tbx_get_project
            // 
            this.tbx_get_project.Location = new System.Drawing.Point(16, 139);
            this.tbx_get_project.Name = "tbx_get_project";
            this.tbx_get_project.Size = new System.Drawing.Size(238, 20);
            this.tbx_get_project.TabIndex = 10;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(729, 859);
            this.ultraTabControl1.TabIndex = 26;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "tab2";
            ultraTab2.Visible = false;
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(725, 833);
            // 
            // btn_get_apikey
            // 
            this.btn_get_apikey.Location = new System.Drawing.Point(296, 106);
            this.btn_get_apikey.Name = "btn_get_apikey";
            this.btn_get_apikey.Size = new System.Drawing.Size(116, 23);
            this.btn_get_apikey.TabIndex = 30;
            this.btn_get_apikey.Text = "hent API-key";
            this.btn_get_apikey.Click += new System.EventHandler(this.btn_get_apikey_Click);
            // 
            // apacta_test
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 859);
            this.Controls.Add(this.ultraTabControl1);
            this.Name = "apacta_test";
            this.Text = "apacta_test";
            this.Load += new System.EventHandler(this.apacta_test_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_status_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbx_jason)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton btn_get_projects;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.Misc.UltraButton btn_send_users;
        private Infragistics.Win.Misc.UltraButton btn_get_contacts;
        private Infragistics.Win.Misc.UltraButton btn_get_users;
        private Infragistics.Win.Misc.UltraButton btn_get_products;
        private Infragistics.Win.Misc.UltraButton btn_send_products;
        private Infragistics.Win.Misc.UltraButton btn_send_contacts;
        private Infragistics.Win.Misc.UltraButton btn_send_projects;
        private Infragistics.Win.Misc.UltraButton btn_get_one_project;
        private System.Windows.Forms.TextBox tbx_get_project;
        private Infragistics.Win.Misc.UltraButton btn_get_one_debitor;
        private Infragistics.Win.Misc.UltraButton btn_get_project_lines;
        private Infragistics.Win.Misc.UltraButton btn_get_one_product;
        private Infragistics.Win.Misc.UltraButton btn_add_employees;
        private Infragistics.Win.Misc.UltraButton btn_add_products;
        private Infragistics.Win.Misc.UltraButton btn_add_debitor;
        private Infragistics.Win.Misc.UltraButton btn_get_contacttypes;
        private Infragistics.Win.Misc.UltraButton btn_delete_debitor;
        private Infragistics.Win.Misc.UltraButton btn_delete_products;
        private Infragistics.Win.Misc.UltraButton btn_delete_employees;
        private Infragistics.Win.Misc.UltraButton btn_get_new_workorders;
        private Infragistics.Win.Misc.UltraButton btn_test_code;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utbx_jason;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraButton btn_get_status_list;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.TextBox tbx_id;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.TextBox tbx_auth_id;
        private Infragistics.Win.Misc.UltraButton btn_get_pro_lines;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_status_list;
        private Infragistics.Win.Misc.UltraButton btn_get_apikey;
    }
}
