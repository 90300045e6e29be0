namespace Landaro.Functions
{
    public partial class variant_categories_form : System.Windows.Forms.Form
    {
        
        

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(variant_categories_form));
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance161 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance162 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance163 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance164 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance174 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance185 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance186 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance187 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance189 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance194 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance200 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_categories = new Infragistics.Win.Misc.UltraGroupBox();
            this.gb_categories_data = new Infragistics.Win.Misc.UltraGroupBox();
            this.tb_categories_id = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_categories_m_date = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.tb_categories_c_date = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_categories_categorie_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.gb_categorie_values = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbShowAllValues = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.bu_category_group_value_remove = new Infragistics.Win.Misc.UltraButton();
            this.bu_category_group_value_add = new Infragistics.Win.Misc.UltraButton();
            this.grid_categorie_group_values_x_all = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grid_categorie_group_values_x = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.context_menu_defalut = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.set_default = new System.Windows.Forms.ToolStripMenuItem();
            this.gb_categorie_groups = new Infragistics.Win.Misc.UltraGroupBox();
            this.grid_categorie_groups_x = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.grid_groups_all = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bu_category_group_from_catetory = new Infragistics.Win.Misc.UltraButton();
            this.bu_category_group_to_catetory = new Infragistics.Win.Misc.UltraButton();
            this.label22 = new System.Windows.Forms.Label();
            this.grid_categories = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_groups_edit = new Infragistics.Win.Misc.UltraGroupBox();
            this.gb_groups_edit_values = new Infragistics.Win.Misc.UltraGroupBox();
            this.rb_group_edit_show_all_values = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.bu_group_value_remove = new Infragistics.Win.Misc.UltraButton();
            this.bu_group_value_add = new Infragistics.Win.Misc.UltraButton();
            this.grid_groups_edit_values_x = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grid_groups_edit_values = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gb_groups_edit_data = new Infragistics.Win.Misc.UltraGroupBox();
            this.tb_group_edit_m_date = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_group_edit_c_date = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_group_edit_group_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_group_edit_id = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_group_edit_type = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.grid_groups_edit = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox7 = new Infragistics.Win.Misc.UltraGroupBox();
            this.gb_value_edit_this_type = new Infragistics.Win.Misc.UltraGroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_value_edit_type_this = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.gb_value_edit = new Infragistics.Win.Misc.UltraGroupBox();
            this.tb_value_edit_m_date = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_value_edit_c_date = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_value_edit_position = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_value_edit_variant_value = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_value_edit_id = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cb_value_edit_type = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.grid_values_all = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.variant_categories_form_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tc_categories = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.set_item_no = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.reset_item_no = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_categories)).BeginInit();
            this.gb_categories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_categories_data)).BeginInit();
            this.gb_categories_data.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_categories_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_categories_m_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_categories_c_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_categories_categorie_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_categorie_values)).BeginInit();
            this.gb_categorie_values.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_categorie_group_values_x_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_categorie_group_values_x)).BeginInit();
            this.context_menu_defalut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_categorie_groups)).BeginInit();
            this.gb_categorie_groups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_categorie_groups_x)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_groups_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_categories)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_groups_edit)).BeginInit();
            this.gb_groups_edit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_groups_edit_values)).BeginInit();
            this.gb_groups_edit_values.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rb_group_edit_show_all_values)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_groups_edit_values_x)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_groups_edit_values)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_groups_edit_data)).BeginInit();
            this.gb_groups_edit_data.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_group_edit_m_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_group_edit_c_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_group_edit_group_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_group_edit_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_group_edit_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_groups_edit)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
            this.ultraGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_value_edit_this_type)).BeginInit();
            this.gb_value_edit_this_type.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_value_edit_type_this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_value_edit)).BeginInit();
            this.gb_value_edit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value_edit_m_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value_edit_c_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value_edit_position)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value_edit_variant_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value_edit_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_value_edit_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_values_all)).BeginInit();
            this.variant_categories_form_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tc_categories)).BeginInit();
            this.tc_categories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gb_categories);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1123, 764);
            // 
            // gb_categories
            // 
            this.gb_categories.Controls.Add(this.gb_categories_data);
            this.gb_categories.Controls.Add(this.gb_categorie_values);
            this.gb_categories.Controls.Add(this.gb_categorie_groups);
            this.gb_categories.Controls.Add(this.label22);
            this.gb_categories.Controls.Add(this.grid_categories);
            this.gb_categories.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance133.FontData.SizeInPoints = 10F;
            appearance133.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_categories.HeaderAppearance = appearance133;
            this.gb_categories.Location = new System.Drawing.Point(0, 0);
            this.gb_categories.Name = "gb_categories";
            this.gb_categories.Size = new System.Drawing.Size(1123, 764);
            this.gb_categories.TabIndex = 7;
            this.gb_categories.Text = "Kategori oversigt";
            // 
            // gb_categories_data
            // 
            this.gb_categories_data.Controls.Add(this.tb_categories_id);
            this.gb_categories_data.Controls.Add(this.label8);
            this.gb_categories_data.Controls.Add(this.tb_categories_m_date);
            this.gb_categories_data.Controls.Add(this.label9);
            this.gb_categories_data.Controls.Add(this.label21);
            this.gb_categories_data.Controls.Add(this.tb_categories_c_date);
            this.gb_categories_data.Controls.Add(this.label6);
            this.gb_categories_data.Controls.Add(this.tb_categories_categorie_name);
            appearance134.FontData.SizeInPoints = 10F;
            appearance134.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_categories_data.HeaderAppearance = appearance134;
            this.gb_categories_data.Location = new System.Drawing.Point(9, 22);
            this.gb_categories_data.Name = "gb_categories_data";
            this.gb_categories_data.Size = new System.Drawing.Size(366, 108);
            this.gb_categories_data.TabIndex = 628;
            this.gb_categories_data.Text = "Ketegori ( Data )";
            // 
            // tb_categories_id
            // 
            appearance135.BackColor = System.Drawing.Color.White;
            this.tb_categories_id.Appearance = appearance135;
            this.tb_categories_id.BackColor = System.Drawing.Color.White;
            this.tb_categories_id.Location = new System.Drawing.Point(70, 21);
            this.tb_categories_id.MaxLength = 20;
            this.tb_categories_id.Name = "tb_categories_id";
            this.tb_categories_id.ReadOnly = true;
            this.tb_categories_id.Size = new System.Drawing.Size(70, 21);
            this.tb_categories_id.TabIndex = 624;
            this.tb_categories_id.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(18, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "ID";
            // 
            // tb_categories_m_date
            // 
            appearance136.BackColor = System.Drawing.Color.White;
            this.tb_categories_m_date.Appearance = appearance136;
            this.tb_categories_m_date.BackColor = System.Drawing.Color.White;
            this.tb_categories_m_date.Location = new System.Drawing.Point(236, 74);
            this.tb_categories_m_date.MaxLength = 20;
            this.tb_categories_m_date.Name = "tb_categories_m_date";
            this.tb_categories_m_date.ReadOnly = true;
            this.tb_categories_m_date.Size = new System.Drawing.Size(115, 21);
            this.tb_categories_m_date.TabIndex = 627;
            this.tb_categories_m_date.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 51);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(33, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Navn";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 78);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 13);
            this.label21.TabIndex = 618;
            this.label21.Text = "Oprettet;";
            // 
            // tb_categories_c_date
            // 
            appearance137.BackColor = System.Drawing.Color.White;
            this.tb_categories_c_date.Appearance = appearance137;
            this.tb_categories_c_date.BackColor = System.Drawing.Color.White;
            this.tb_categories_c_date.Location = new System.Drawing.Point(70, 75);
            this.tb_categories_c_date.MaxLength = 20;
            this.tb_categories_c_date.Name = "tb_categories_c_date";
            this.tb_categories_c_date.ReadOnly = true;
            this.tb_categories_c_date.Size = new System.Drawing.Size(115, 21);
            this.tb_categories_c_date.TabIndex = 626;
            this.tb_categories_c_date.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(194, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 619;
            this.label6.Text = "Rettet";
            // 
            // tb_categories_categorie_name
            // 
            appearance138.BackColor = System.Drawing.Color.White;
            this.tb_categories_categorie_name.Appearance = appearance138;
            this.tb_categories_categorie_name.BackColor = System.Drawing.Color.White;
            this.tb_categories_categorie_name.Location = new System.Drawing.Point(70, 48);
            this.tb_categories_categorie_name.MaxLength = 20;
            this.tb_categories_categorie_name.Name = "tb_categories_categorie_name";
            this.tb_categories_categorie_name.ReadOnly = true;
            this.tb_categories_categorie_name.Size = new System.Drawing.Size(280, 21);
            this.tb_categories_categorie_name.TabIndex = 625;
            this.tb_categories_categorie_name.TabStop = false;
            // 
            // gb_categorie_values
            // 
            this.gb_categorie_values.Controls.Add(this.cbShowAllValues);
            this.gb_categorie_values.Controls.Add(this.label26);
            this.gb_categorie_values.Controls.Add(this.label25);
            this.gb_categorie_values.Controls.Add(this.bu_category_group_value_remove);
            this.gb_categorie_values.Controls.Add(this.bu_category_group_value_add);
            this.gb_categorie_values.Controls.Add(this.grid_categorie_group_values_x_all);
            this.gb_categorie_values.Controls.Add(this.grid_categorie_group_values_x);
            appearance139.FontData.SizeInPoints = 10F;
            appearance139.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_categorie_values.HeaderAppearance = appearance139;
            this.gb_categorie_values.Location = new System.Drawing.Point(381, 320);
            this.gb_categorie_values.Name = "gb_categorie_values";
            this.gb_categorie_values.Size = new System.Drawing.Size(736, 367);
            this.gb_categorie_values.TabIndex = 9;
            this.gb_categorie_values.Text = "Værdi oversigt / sammenkædning";
            // 
            // cbShowAllValues
            // 
            this.cbShowAllValues.AutoSize = true;
            this.cbShowAllValues.Location = new System.Drawing.Point(200, 20);
            this.cbShowAllValues.Name = "cbShowAllValues";
            this.cbShowAllValues.Size = new System.Drawing.Size(59, 17);
            this.cbShowAllValues.TabIndex = 623;
            this.cbShowAllValues.Text = "Vis alle";
            this.cbShowAllValues.UseVisualStyleBackColor = true;
            this.cbShowAllValues.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 21);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(76, 13);
            this.label26.TabIndex = 622;
            this.label26.Text = "Værdier ( Alle )";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(298, 19);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(135, 13);
            this.label25.TabIndex = 621;
            this.label25.Text = "Værdier ( Valgte til gruppe )";
            // 
            // bu_category_group_value_remove
            // 
            appearance140.Image = global::Landaro.Functions.Properties.Resources.Export_L;
            appearance140.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            this.bu_category_group_value_remove.Appearance = appearance140;
            this.bu_category_group_value_remove.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005ToggleButton;
            this.bu_category_group_value_remove.Location = new System.Drawing.Point(265, 70);
            this.bu_category_group_value_remove.Name = "bu_category_group_value_remove";
            this.bu_category_group_value_remove.Padding = new System.Drawing.Size(3, 0);
            this.bu_category_group_value_remove.ShowOutline = false;
            this.bu_category_group_value_remove.Size = new System.Drawing.Size(30, 27);
            this.bu_category_group_value_remove.TabIndex = 620;
            this.bu_category_group_value_remove.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_category_group_value_remove.Click += new System.EventHandler(this.bu_category_group_value_remove_Click);
            // 
            // bu_category_group_value_add
            // 
            appearance141.Image = global::Landaro.Functions.Properties.Resources.Import_R;
            appearance141.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
            this.bu_category_group_value_add.Appearance = appearance141;
            this.bu_category_group_value_add.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005ToggleButton;
            this.bu_category_group_value_add.Location = new System.Drawing.Point(265, 37);
            this.bu_category_group_value_add.Name = "bu_category_group_value_add";
            this.bu_category_group_value_add.Padding = new System.Drawing.Size(3, 0);
            this.bu_category_group_value_add.ShowOutline = false;
            this.bu_category_group_value_add.Size = new System.Drawing.Size(30, 27);
            this.bu_category_group_value_add.TabIndex = 619;
            this.bu_category_group_value_add.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_category_group_value_add.Click += new System.EventHandler(this.bu_category_group_value_add_Click);
            // 
            // grid_categorie_group_values_x_all
            // 
            this.grid_categorie_group_values_x_all.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_categorie_group_values_x_all.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_categorie_group_values_x_all.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_categorie_group_values_x_all.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_categorie_group_values_x_all.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_categorie_group_values_x_all.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_categorie_group_values_x_all.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_categorie_group_values_x_all.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_categorie_group_values_x_all.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_categorie_group_values_x_all.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_categorie_group_values_x_all.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_categorie_group_values_x_all.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_categorie_group_values_x_all.DisplayLayout.Override.CellPadding = 0;
            this.grid_categorie_group_values_x_all.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.WhenApplied;
            this.grid_categorie_group_values_x_all.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_categorie_group_values_x_all.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_categorie_group_values_x_all.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.grid_categorie_group_values_x_all.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_categorie_group_values_x_all.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_categorie_group_values_x_all.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_categorie_group_values_x_all.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_categorie_group_values_x_all.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_categorie_group_values_x_all.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_categorie_group_values_x_all.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_categorie_group_values_x_all.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_categorie_group_values_x_all.Location = new System.Drawing.Point(9, 37);
            this.grid_categorie_group_values_x_all.Name = "grid_categorie_group_values_x_all";
            this.grid_categorie_group_values_x_all.Size = new System.Drawing.Size(250, 324);
            this.grid_categorie_group_values_x_all.TabIndex = 618;
            this.grid_categorie_group_values_x_all.Text = "ultraGrid3";
            this.grid_categorie_group_values_x_all.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_categorie_group_values_x_all_InitializeLayout);
            this.grid_categorie_group_values_x_all.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_categorie_group_values_x_all_InitializeRow);
            // 
            // grid_categorie_group_values_x
            // 
            this.grid_categorie_group_values_x.AllowDrop = true;
            this.grid_categorie_group_values_x.ContextMenuStrip = this.context_menu_defalut;
            this.grid_categorie_group_values_x.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_categorie_group_values_x.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_categorie_group_values_x.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_categorie_group_values_x.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_categorie_group_values_x.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_categorie_group_values_x.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_categorie_group_values_x.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_categorie_group_values_x.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_categorie_group_values_x.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_categorie_group_values_x.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_categorie_group_values_x.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_categorie_group_values_x.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_categorie_group_values_x.DisplayLayout.Override.CellPadding = 0;
            this.grid_categorie_group_values_x.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.WhenApplied;
            this.grid_categorie_group_values_x.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_categorie_group_values_x.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_categorie_group_values_x.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.grid_categorie_group_values_x.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_categorie_group_values_x.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_categorie_group_values_x.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_categorie_group_values_x.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_categorie_group_values_x.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_categorie_group_values_x.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_categorie_group_values_x.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_categorie_group_values_x.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_categorie_group_values_x.Location = new System.Drawing.Point(301, 35);
            this.grid_categorie_group_values_x.Name = "grid_categorie_group_values_x";
            this.grid_categorie_group_values_x.Size = new System.Drawing.Size(429, 326);
            this.grid_categorie_group_values_x.TabIndex = 7;
            this.grid_categorie_group_values_x.Text = "ultraGrid4";
            this.grid_categorie_group_values_x.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_categorie_group_values_x_InitializeLayout);
            this.grid_categorie_group_values_x.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_categorie_group_values_x_InitializeRow);
            this.grid_categorie_group_values_x.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_categorie_group_values_x_ClickCellButton);
            this.grid_categorie_group_values_x.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.grid_categorie_group_values_x_SelectionDrag);
            this.grid_categorie_group_values_x.DragDrop += new System.Windows.Forms.DragEventHandler(this.grid_categorie_group_values_x_DragDrop);
            this.grid_categorie_group_values_x.DragOver += new System.Windows.Forms.DragEventHandler(this.grid_categorie_group_values_x_DragOver);
            this.grid_categorie_group_values_x.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_categorie_group_values_x_MouseDown);
            // 
            // context_menu_defalut
            // 
            this.context_menu_defalut.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.context_menu_defalut.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.set_default,
            this.toolStripSeparator1,
            this.set_item_no,
            this.reset_item_no});
            this.context_menu_defalut.Name = "contextMenuStrip1";
            this.context_menu_defalut.Size = new System.Drawing.Size(181, 98);
            // 
            // set_default
            // 
            this.set_default.Name = "set_default";
            this.set_default.Size = new System.Drawing.Size(180, 22);
            this.set_default.Text = "Sæt default";
            this.set_default.Click += new System.EventHandler(this.set_default_Click);
            // 
            // gb_categorie_groups
            // 
            this.gb_categorie_groups.Controls.Add(this.grid_categorie_groups_x);
            this.gb_categorie_groups.Controls.Add(this.label24);
            this.gb_categorie_groups.Controls.Add(this.label23);
            this.gb_categorie_groups.Controls.Add(this.grid_groups_all);
            this.gb_categorie_groups.Controls.Add(this.bu_category_group_from_catetory);
            this.gb_categorie_groups.Controls.Add(this.bu_category_group_to_catetory);
            appearance142.FontData.SizeInPoints = 10F;
            appearance142.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_categorie_groups.HeaderAppearance = appearance142;
            this.gb_categorie_groups.Location = new System.Drawing.Point(381, 22);
            this.gb_categorie_groups.Name = "gb_categorie_groups";
            this.gb_categorie_groups.Size = new System.Drawing.Size(736, 292);
            this.gb_categorie_groups.TabIndex = 8;
            this.gb_categorie_groups.Text = "Gruppe oversigt / sammenkædning";
            // 
            // grid_categorie_groups_x
            // 
            this.grid_categorie_groups_x.AllowDrop = true;
            this.grid_categorie_groups_x.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_categorie_groups_x.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_categorie_groups_x.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_categorie_groups_x.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_categorie_groups_x.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_categorie_groups_x.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_categorie_groups_x.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_categorie_groups_x.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_categorie_groups_x.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_categorie_groups_x.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_categorie_groups_x.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_categorie_groups_x.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_categorie_groups_x.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_categorie_groups_x.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_categorie_groups_x.DisplayLayout.Override.CellPadding = 0;
            this.grid_categorie_groups_x.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.WhenApplied;
            this.grid_categorie_groups_x.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_categorie_groups_x.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_categorie_groups_x.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.grid_categorie_groups_x.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_categorie_groups_x.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_categorie_groups_x.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_categorie_groups_x.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_categorie_groups_x.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_categorie_groups_x.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_categorie_groups_x.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_categorie_groups_x.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_categorie_groups_x.Location = new System.Drawing.Point(298, 35);
            this.grid_categorie_groups_x.Name = "grid_categorie_groups_x";
            this.grid_categorie_groups_x.Size = new System.Drawing.Size(432, 251);
            this.grid_categorie_groups_x.TabIndex = 622;
            this.grid_categorie_groups_x.Text = "ultraGrid4";
            this.grid_categorie_groups_x.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_categorie_groups_x_InitializeLayout);
            this.grid_categorie_groups_x.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_categorie_groups_x_InitializeRow);
            this.grid_categorie_groups_x.AfterRowActivate += new System.EventHandler(this.grid_categorie_groups_x_AfterRowActivate);
            this.grid_categorie_groups_x.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_categorie_groups_x_ClickCellButton);
            this.grid_categorie_groups_x.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.grid_categorie_groups_x_SelectionDrag);
            this.grid_categorie_groups_x.DragDrop += new System.Windows.Forms.DragEventHandler(this.grid_categorie_groups_x_DragDrop);
            this.grid_categorie_groups_x.DragOver += new System.Windows.Forms.DragEventHandler(this.grid_categorie_groups_x_DragOver);
            this.grid_categorie_groups_x.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_categorie_groups_x_MouseDown);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 19);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 13);
            this.label24.TabIndex = 621;
            this.label24.Text = "Grupper ( Alle )";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(295, 19);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(141, 13);
            this.label23.TabIndex = 620;
            this.label23.Text = "Grupper ( Valgte til kategori )";
            // 
            // grid_groups_all
            // 
            this.grid_groups_all.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_groups_all.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_groups_all.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_groups_all.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_groups_all.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_groups_all.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_groups_all.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_groups_all.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_groups_all.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_groups_all.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_groups_all.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_groups_all.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_groups_all.DisplayLayout.Override.CellPadding = 0;
            this.grid_groups_all.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.WhenApplied;
            this.grid_groups_all.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_groups_all.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_groups_all.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            appearance143.TextHAlignAsString = "Left";
            this.grid_groups_all.DisplayLayout.Override.HeaderAppearance = appearance143;
            this.grid_groups_all.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_groups_all.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_groups_all.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_groups_all.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_groups_all.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_groups_all.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_groups_all.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_groups_all.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_groups_all.Location = new System.Drawing.Point(6, 35);
            this.grid_groups_all.Name = "grid_groups_all";
            this.grid_groups_all.Size = new System.Drawing.Size(250, 251);
            this.grid_groups_all.TabIndex = 618;
            this.grid_groups_all.Text = "ultraGrid2";
            this.grid_groups_all.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_groups_all_InitializeLayout);
            this.grid_groups_all.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_groups_all_InitializeRow);
            // 
            // bu_category_group_from_catetory
            // 
            appearance144.Image = global::Landaro.Functions.Properties.Resources.Export_L;
            appearance144.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackground")));
            this.bu_category_group_from_catetory.Appearance = appearance144;
            this.bu_category_group_from_catetory.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005ToggleButton;
            this.bu_category_group_from_catetory.Location = new System.Drawing.Point(262, 68);
            this.bu_category_group_from_catetory.Name = "bu_category_group_from_catetory";
            this.bu_category_group_from_catetory.Padding = new System.Drawing.Size(3, 0);
            this.bu_category_group_from_catetory.ShowOutline = false;
            this.bu_category_group_from_catetory.Size = new System.Drawing.Size(30, 27);
            this.bu_category_group_from_catetory.TabIndex = 617;
            this.bu_category_group_from_catetory.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_category_group_from_catetory.Click += new System.EventHandler(this.bu_category_group_from_catetory_Click);
            // 
            // bu_category_group_to_catetory
            // 
            appearance145.Image = global::Landaro.Functions.Properties.Resources.Import_R;
            appearance145.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance11.ImageBackground")));
            this.bu_category_group_to_catetory.Appearance = appearance145;
            this.bu_category_group_to_catetory.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005ToggleButton;
            this.bu_category_group_to_catetory.Location = new System.Drawing.Point(262, 35);
            this.bu_category_group_to_catetory.Name = "bu_category_group_to_catetory";
            this.bu_category_group_to_catetory.Padding = new System.Drawing.Size(3, 0);
            this.bu_category_group_to_catetory.ShowOutline = false;
            this.bu_category_group_to_catetory.Size = new System.Drawing.Size(30, 27);
            this.bu_category_group_to_catetory.TabIndex = 616;
            this.bu_category_group_to_catetory.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_category_group_to_catetory.Click += new System.EventHandler(this.bu_category_group_to_catetory_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 105);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(87, 13);
            this.label22.TabIndex = 622;
            this.label22.Text = "Kategorier ( Alle )";
            // 
            // grid_categories
            // 
            this.grid_categories.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_categories.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_categories.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_categories.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_categories.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_categories.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_categories.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_categories.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_categories.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_categories.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_categories.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_categories.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_categories.DisplayLayout.Override.CellPadding = 0;
            this.grid_categories.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.WhenApplied;
            this.grid_categories.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_categories.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_categories.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.grid_categories.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_categories.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_categories.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_categories.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_categories.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_categories.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_categories.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_categories.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_categories.Location = new System.Drawing.Point(9, 136);
            this.grid_categories.Name = "grid_categories";
            this.grid_categories.Size = new System.Drawing.Size(366, 545);
            this.grid_categories.TabIndex = 7;
            this.grid_categories.Text = "ultraGrid1";
            this.grid_categories.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_categories_InitializeLayout);
            this.grid_categories.AfterRowActivate += new System.EventHandler(this.grid_categories_AfterRowActivate);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gb_groups_edit);
            this.ultraTabPageControl1.Enabled = false;
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1123, 788);
            // 
            // gb_groups_edit
            // 
            this.gb_groups_edit.Controls.Add(this.gb_groups_edit_values);
            this.gb_groups_edit.Controls.Add(this.gb_groups_edit_data);
            this.gb_groups_edit.Controls.Add(this.grid_groups_edit);
            this.gb_groups_edit.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance146.FontData.SizeInPoints = 10F;
            appearance146.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_groups_edit.HeaderAppearance = appearance146;
            this.gb_groups_edit.Location = new System.Drawing.Point(0, 0);
            this.gb_groups_edit.Name = "gb_groups_edit";
            this.gb_groups_edit.Size = new System.Drawing.Size(1123, 788);
            this.gb_groups_edit.TabIndex = 5;
            this.gb_groups_edit.Text = "Gruppe oversigt";
            // 
            // gb_groups_edit_values
            // 
            this.gb_groups_edit_values.Controls.Add(this.rb_group_edit_show_all_values);
            this.gb_groups_edit_values.Controls.Add(this.label5);
            this.gb_groups_edit_values.Controls.Add(this.label7);
            this.gb_groups_edit_values.Controls.Add(this.bu_group_value_remove);
            this.gb_groups_edit_values.Controls.Add(this.bu_group_value_add);
            this.gb_groups_edit_values.Controls.Add(this.grid_groups_edit_values_x);
            this.gb_groups_edit_values.Controls.Add(this.grid_groups_edit_values);
            appearance147.FontData.SizeInPoints = 10F;
            appearance147.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_groups_edit_values.HeaderAppearance = appearance147;
            this.gb_groups_edit_values.Location = new System.Drawing.Point(393, 22);
            this.gb_groups_edit_values.Name = "gb_groups_edit_values";
            this.gb_groups_edit_values.Size = new System.Drawing.Size(684, 671);
            this.gb_groups_edit_values.TabIndex = 626;
            this.gb_groups_edit_values.Text = "Værdi og Grupper ( Sammenkædning )";
            // 
            // rb_group_edit_show_all_values
            // 
            appearance148.TextVAlignAsString = "Bottom";
            this.rb_group_edit_show_all_values.Appearance = appearance148;
            this.rb_group_edit_show_all_values.AutoSize = true;
            this.rb_group_edit_show_all_values.Location = new System.Drawing.Point(220, 20);
            this.rb_group_edit_show_all_values.Name = "rb_group_edit_show_all_values";
            this.rb_group_edit_show_all_values.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rb_group_edit_show_all_values.Size = new System.Drawing.Size(58, 17);
            this.rb_group_edit_show_all_values.TabIndex = 5013;
            this.rb_group_edit_show_all_values.Tag = "Vis alle";
            this.rb_group_edit_show_all_values.Text = "Vis alle";
            this.rb_group_edit_show_all_values.CheckStateChanged += new System.EventHandler(this.rb_group_edit_show_all_values_CheckStateChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 13);
            this.label5.TabIndex = 622;
            this.label5.Text = "Værdier ( Alle )";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(317, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(135, 13);
            this.label7.TabIndex = 621;
            this.label7.Text = "Værdier ( Valgte til gruppe )";
            // 
            // bu_group_value_remove
            // 
            appearance149.Image = global::Landaro.Functions.Properties.Resources.Export_L;
            appearance149.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance15.ImageBackground")));
            this.bu_group_value_remove.Appearance = appearance149;
            this.bu_group_value_remove.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005ToggleButton;
            this.bu_group_value_remove.Location = new System.Drawing.Point(284, 72);
            this.bu_group_value_remove.Name = "bu_group_value_remove";
            this.bu_group_value_remove.Padding = new System.Drawing.Size(3, 0);
            this.bu_group_value_remove.ShowOutline = false;
            this.bu_group_value_remove.Size = new System.Drawing.Size(30, 27);
            this.bu_group_value_remove.TabIndex = 620;
            this.bu_group_value_remove.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_group_value_remove.Click += new System.EventHandler(this.bu_group_value_remove_Click);
            // 
            // bu_group_value_add
            // 
            appearance150.Image = global::Landaro.Functions.Properties.Resources.Import_R;
            appearance150.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance16.ImageBackground")));
            this.bu_group_value_add.Appearance = appearance150;
            this.bu_group_value_add.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005ToggleButton;
            this.bu_group_value_add.Location = new System.Drawing.Point(284, 39);
            this.bu_group_value_add.Name = "bu_group_value_add";
            this.bu_group_value_add.Padding = new System.Drawing.Size(3, 0);
            this.bu_group_value_add.ShowOutline = false;
            this.bu_group_value_add.Size = new System.Drawing.Size(30, 27);
            this.bu_group_value_add.TabIndex = 619;
            this.bu_group_value_add.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_group_value_add.Click += new System.EventHandler(this.bu_group_value_add_Click);
            // 
            // grid_groups_edit_values_x
            // 
            this.grid_groups_edit_values_x.AllowDrop = true;
            this.grid_groups_edit_values_x.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_groups_edit_values_x.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_groups_edit_values_x.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_groups_edit_values_x.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_groups_edit_values_x.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_groups_edit_values_x.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_groups_edit_values_x.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_groups_edit_values_x.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_groups_edit_values_x.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_groups_edit_values_x.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_groups_edit_values_x.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_groups_edit_values_x.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_groups_edit_values_x.DisplayLayout.Override.CellPadding = 0;
            this.grid_groups_edit_values_x.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.WhenApplied;
            this.grid_groups_edit_values_x.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_groups_edit_values_x.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_groups_edit_values_x.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.grid_groups_edit_values_x.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_groups_edit_values_x.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_groups_edit_values_x.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_groups_edit_values_x.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_groups_edit_values_x.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_groups_edit_values_x.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_groups_edit_values_x.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_groups_edit_values_x.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_groups_edit_values_x.Location = new System.Drawing.Point(320, 39);
            this.grid_groups_edit_values_x.Name = "grid_groups_edit_values_x";
            this.grid_groups_edit_values_x.Size = new System.Drawing.Size(358, 619);
            this.grid_groups_edit_values_x.TabIndex = 618;
            this.grid_groups_edit_values_x.Text = "ultraGrid3";
            this.grid_groups_edit_values_x.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_groups_edit_values_x_InitializeLayout);
            this.grid_groups_edit_values_x.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_groups_edit_values_x_InitializeRow);
            this.grid_groups_edit_values_x.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_groups_edit_values_x_ClickCellButton);
            this.grid_groups_edit_values_x.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.grid_groups_edit_values_x_SelectionDrag);
            this.grid_groups_edit_values_x.DragDrop += new System.Windows.Forms.DragEventHandler(this.grid_groups_edit_values_x_DragDrop);
            this.grid_groups_edit_values_x.DragOver += new System.Windows.Forms.DragEventHandler(this.grid_groups_edit_values_x_DragOver);
            this.grid_groups_edit_values_x.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_groups_edit_values_x_MouseDown);
            // 
            // grid_groups_edit_values
            // 
            this.grid_groups_edit_values.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_groups_edit_values.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_groups_edit_values.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_groups_edit_values.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_groups_edit_values.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_groups_edit_values.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_groups_edit_values.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_groups_edit_values.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_groups_edit_values.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_groups_edit_values.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_groups_edit_values.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_groups_edit_values.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_groups_edit_values.DisplayLayout.Override.CellPadding = 0;
            this.grid_groups_edit_values.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.WhenApplied;
            this.grid_groups_edit_values.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_groups_edit_values.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_groups_edit_values.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.grid_groups_edit_values.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_groups_edit_values.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance151.BackColor = System.Drawing.SystemColors.Window;
            appearance151.BorderColor = System.Drawing.Color.Silver;
            this.grid_groups_edit_values.DisplayLayout.Override.RowAppearance = appearance151;
            this.grid_groups_edit_values.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_groups_edit_values.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_groups_edit_values.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_groups_edit_values.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_groups_edit_values.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_groups_edit_values.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_groups_edit_values.Location = new System.Drawing.Point(9, 39);
            this.grid_groups_edit_values.Name = "grid_groups_edit_values";
            this.grid_groups_edit_values.Size = new System.Drawing.Size(269, 619);
            this.grid_groups_edit_values.TabIndex = 7;
            this.grid_groups_edit_values.Text = "ultraGrid4";
            this.grid_groups_edit_values.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_groups_edit_values_InitializeLayout);
            this.grid_groups_edit_values.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_groups_edit_values_InitializeRow);
            // 
            // gb_groups_edit_data
            // 
            this.gb_groups_edit_data.Controls.Add(this.tb_group_edit_m_date);
            this.gb_groups_edit_data.Controls.Add(this.tb_group_edit_c_date);
            this.gb_groups_edit_data.Controls.Add(this.tb_group_edit_group_name);
            this.gb_groups_edit_data.Controls.Add(this.tb_group_edit_id);
            this.gb_groups_edit_data.Controls.Add(this.label1);
            this.gb_groups_edit_data.Controls.Add(this.cb_group_edit_type);
            this.gb_groups_edit_data.Controls.Add(this.label11);
            this.gb_groups_edit_data.Controls.Add(this.label10);
            this.gb_groups_edit_data.Controls.Add(this.label13);
            this.gb_groups_edit_data.Controls.Add(this.label12);
            appearance152.FontData.SizeInPoints = 10F;
            appearance152.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_groups_edit_data.HeaderAppearance = appearance152;
            this.gb_groups_edit_data.Location = new System.Drawing.Point(6, 22);
            this.gb_groups_edit_data.Name = "gb_groups_edit_data";
            this.gb_groups_edit_data.Size = new System.Drawing.Size(381, 137);
            this.gb_groups_edit_data.TabIndex = 625;
            this.gb_groups_edit_data.Text = "Gruppe ( Data )";
            // 
            // tb_group_edit_m_date
            // 
            appearance153.BackColor = System.Drawing.Color.White;
            this.tb_group_edit_m_date.Appearance = appearance153;
            this.tb_group_edit_m_date.BackColor = System.Drawing.Color.White;
            this.tb_group_edit_m_date.Location = new System.Drawing.Point(265, 105);
            this.tb_group_edit_m_date.MaxLength = 20;
            this.tb_group_edit_m_date.Name = "tb_group_edit_m_date";
            this.tb_group_edit_m_date.ReadOnly = true;
            this.tb_group_edit_m_date.Size = new System.Drawing.Size(100, 21);
            this.tb_group_edit_m_date.TabIndex = 637;
            this.tb_group_edit_m_date.TabStop = false;
            // 
            // tb_group_edit_c_date
            // 
            appearance154.BackColor = System.Drawing.Color.White;
            this.tb_group_edit_c_date.Appearance = appearance154;
            this.tb_group_edit_c_date.BackColor = System.Drawing.Color.White;
            this.tb_group_edit_c_date.Location = new System.Drawing.Point(68, 105);
            this.tb_group_edit_c_date.MaxLength = 20;
            this.tb_group_edit_c_date.Name = "tb_group_edit_c_date";
            this.tb_group_edit_c_date.ReadOnly = true;
            this.tb_group_edit_c_date.Size = new System.Drawing.Size(100, 21);
            this.tb_group_edit_c_date.TabIndex = 636;
            this.tb_group_edit_c_date.TabStop = false;
            // 
            // tb_group_edit_group_name
            // 
            appearance155.BackColor = System.Drawing.Color.White;
            this.tb_group_edit_group_name.Appearance = appearance155;
            this.tb_group_edit_group_name.BackColor = System.Drawing.Color.White;
            this.tb_group_edit_group_name.Location = new System.Drawing.Point(69, 50);
            this.tb_group_edit_group_name.MaxLength = 20;
            this.tb_group_edit_group_name.Name = "tb_group_edit_group_name";
            this.tb_group_edit_group_name.ReadOnly = true;
            this.tb_group_edit_group_name.Size = new System.Drawing.Size(296, 21);
            this.tb_group_edit_group_name.TabIndex = 635;
            this.tb_group_edit_group_name.TabStop = false;
            // 
            // tb_group_edit_id
            // 
            appearance156.BackColor = System.Drawing.Color.White;
            this.tb_group_edit_id.Appearance = appearance156;
            this.tb_group_edit_id.BackColor = System.Drawing.Color.White;
            this.tb_group_edit_id.Location = new System.Drawing.Point(68, 23);
            this.tb_group_edit_id.MaxLength = 20;
            this.tb_group_edit_id.Name = "tb_group_edit_id";
            this.tb_group_edit_id.ReadOnly = true;
            this.tb_group_edit_id.Size = new System.Drawing.Size(70, 21);
            this.tb_group_edit_id.TabIndex = 634;
            this.tb_group_edit_id.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 633;
            this.label1.Text = "Type";
            // 
            // cb_group_edit_type
            // 
            appearance157.BackColor = System.Drawing.Color.White;
            appearance157.BackColorDisabled = System.Drawing.Color.White;
            appearance157.ForeColor = System.Drawing.Color.Black;
            appearance157.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_group_edit_type.Appearance = appearance157;
            appearance158.BackColor = System.Drawing.SystemColors.Window;
            appearance158.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_group_edit_type.DisplayLayout.Appearance = appearance158;
            this.cb_group_edit_type.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_group_edit_type.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance159.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance159.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance159.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance159.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_group_edit_type.DisplayLayout.GroupByBox.Appearance = appearance159;
            appearance160.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_group_edit_type.DisplayLayout.GroupByBox.BandLabelAppearance = appearance160;
            this.cb_group_edit_type.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance161.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance161.BackColor2 = System.Drawing.SystemColors.Control;
            appearance161.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance161.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_group_edit_type.DisplayLayout.GroupByBox.PromptAppearance = appearance161;
            this.cb_group_edit_type.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_group_edit_type.DisplayLayout.MaxRowScrollRegions = 1;
            appearance162.BackColor = System.Drawing.SystemColors.Window;
            appearance162.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_group_edit_type.DisplayLayout.Override.ActiveCellAppearance = appearance162;
            appearance163.BackColor = System.Drawing.SystemColors.Highlight;
            appearance163.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_group_edit_type.DisplayLayout.Override.ActiveRowAppearance = appearance163;
            this.cb_group_edit_type.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.cb_group_edit_type.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.cb_group_edit_type.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_group_edit_type.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance164.BackColor = System.Drawing.SystemColors.Window;
            this.cb_group_edit_type.DisplayLayout.Override.CardAreaAppearance = appearance164;
            appearance165.BorderColor = System.Drawing.Color.Silver;
            appearance165.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_group_edit_type.DisplayLayout.Override.CellAppearance = appearance165;
            this.cb_group_edit_type.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_group_edit_type.DisplayLayout.Override.CellPadding = 0;
            this.cb_group_edit_type.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            appearance166.BackColor = System.Drawing.SystemColors.Control;
            appearance166.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance166.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance166.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance166.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_group_edit_type.DisplayLayout.Override.GroupByRowAppearance = appearance166;
            appearance167.TextHAlignAsString = "Left";
            this.cb_group_edit_type.DisplayLayout.Override.HeaderAppearance = appearance167;
            this.cb_group_edit_type.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance168.BackColor = System.Drawing.SystemColors.Window;
            appearance168.BorderColor = System.Drawing.Color.Silver;
            this.cb_group_edit_type.DisplayLayout.Override.RowAppearance = appearance168;
            this.cb_group_edit_type.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance169.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_group_edit_type.DisplayLayout.Override.TemplateAddRowAppearance = appearance169;
            this.cb_group_edit_type.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_group_edit_type.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_group_edit_type.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_group_edit_type.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_group_edit_type.Location = new System.Drawing.Point(68, 77);
            this.cb_group_edit_type.Name = "cb_group_edit_type";
            this.cb_group_edit_type.ReadOnly = true;
            this.cb_group_edit_type.Size = new System.Drawing.Size(100, 22);
            this.cb_group_edit_type.TabIndex = 632;
            this.cb_group_edit_type.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_group_edit_type_InitializeLayout);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 27);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(18, 13);
            this.label11.TabIndex = 624;
            this.label11.Text = "ID";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 54);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(33, 13);
            this.label10.TabIndex = 625;
            this.label10.Text = "Navn";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(223, 109);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(36, 13);
            this.label13.TabIndex = 629;
            this.label13.Text = "Rettet";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(14, 109);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 13);
            this.label12.TabIndex = 628;
            this.label12.Text = "Oprettet;";
            // 
            // grid_groups_edit
            // 
            this.grid_groups_edit.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_groups_edit.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_groups_edit.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_groups_edit.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_groups_edit.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_groups_edit.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_groups_edit.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_groups_edit.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_groups_edit.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_groups_edit.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_groups_edit.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_groups_edit.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_groups_edit.DisplayLayout.Override.CellPadding = 0;
            this.grid_groups_edit.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.WhenApplied;
            this.grid_groups_edit.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_groups_edit.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_groups_edit.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.grid_groups_edit.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_groups_edit.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_groups_edit.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_groups_edit.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_groups_edit.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_groups_edit.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_groups_edit.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_groups_edit.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_groups_edit.Location = new System.Drawing.Point(6, 165);
            this.grid_groups_edit.Name = "grid_groups_edit";
            this.grid_groups_edit.Size = new System.Drawing.Size(381, 515);
            this.grid_groups_edit.TabIndex = 7;
            this.grid_groups_edit.Text = "ultraGrid1";
            this.grid_groups_edit.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_groups_edit_InitializeLayout);
            this.grid_groups_edit.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_groups_edit_InitializeRow);
            this.grid_groups_edit.AfterRowActivate += new System.EventHandler(this.grid_groups_edit_AfterRowActivate);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox7);
            this.ultraTabPageControl2.Enabled = false;
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1123, 788);
            // 
            // ultraGroupBox7
            // 
            this.ultraGroupBox7.Controls.Add(this.gb_value_edit_this_type);
            this.ultraGroupBox7.Controls.Add(this.gb_value_edit);
            this.ultraGroupBox7.Controls.Add(this.label4);
            this.ultraGroupBox7.Controls.Add(this.grid_values_all);
            this.ultraGroupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance170.FontData.SizeInPoints = 10F;
            appearance170.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox7.HeaderAppearance = appearance170;
            this.ultraGroupBox7.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox7.Name = "ultraGroupBox7";
            this.ultraGroupBox7.Size = new System.Drawing.Size(1123, 788);
            this.ultraGroupBox7.TabIndex = 8;
            this.ultraGroupBox7.Text = "Værdi oversigt";
            // 
            // gb_value_edit_this_type
            // 
            this.gb_value_edit_this_type.Controls.Add(this.label3);
            this.gb_value_edit_this_type.Controls.Add(this.cb_value_edit_type_this);
            appearance171.FontData.SizeInPoints = 10F;
            appearance171.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_value_edit_this_type.HeaderAppearance = appearance171;
            this.gb_value_edit_this_type.Location = new System.Drawing.Point(8, 25);
            this.gb_value_edit_this_type.Name = "gb_value_edit_this_type";
            this.gb_value_edit_this_type.Size = new System.Drawing.Size(378, 67);
            this.gb_value_edit_this_type.TabIndex = 631;
            this.gb_value_edit_this_type.Text = "Vedligeholde værdi ( Type )";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(76, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 13);
            this.label3.TabIndex = 631;
            this.label3.Text = "Værdier i denne type";
            // 
            // cb_value_edit_type_this
            // 
            appearance172.BackColor = System.Drawing.Color.White;
            appearance172.BackColorDisabled = System.Drawing.Color.White;
            appearance172.ForeColor = System.Drawing.Color.Black;
            appearance172.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_value_edit_type_this.Appearance = appearance172;
            appearance173.BackColor = System.Drawing.SystemColors.Window;
            appearance173.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_value_edit_type_this.DisplayLayout.Appearance = appearance173;
            this.cb_value_edit_type_this.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_value_edit_type_this.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance174.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance174.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance174.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance174.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_value_edit_type_this.DisplayLayout.GroupByBox.Appearance = appearance174;
            appearance175.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_value_edit_type_this.DisplayLayout.GroupByBox.BandLabelAppearance = appearance175;
            this.cb_value_edit_type_this.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance176.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance176.BackColor2 = System.Drawing.SystemColors.Control;
            appearance176.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance176.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_value_edit_type_this.DisplayLayout.GroupByBox.PromptAppearance = appearance176;
            this.cb_value_edit_type_this.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_value_edit_type_this.DisplayLayout.MaxRowScrollRegions = 1;
            appearance177.BackColor = System.Drawing.SystemColors.Window;
            appearance177.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_value_edit_type_this.DisplayLayout.Override.ActiveCellAppearance = appearance177;
            appearance178.BackColor = System.Drawing.SystemColors.Highlight;
            appearance178.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_value_edit_type_this.DisplayLayout.Override.ActiveRowAppearance = appearance178;
            this.cb_value_edit_type_this.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_value_edit_type_this.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance179.BackColor = System.Drawing.SystemColors.Window;
            this.cb_value_edit_type_this.DisplayLayout.Override.CardAreaAppearance = appearance179;
            appearance180.BorderColor = System.Drawing.Color.Silver;
            appearance180.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_value_edit_type_this.DisplayLayout.Override.CellAppearance = appearance180;
            this.cb_value_edit_type_this.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_value_edit_type_this.DisplayLayout.Override.CellPadding = 0;
            appearance181.BackColor = System.Drawing.SystemColors.Control;
            appearance181.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance181.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance181.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance181.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_value_edit_type_this.DisplayLayout.Override.GroupByRowAppearance = appearance181;
            appearance182.TextHAlignAsString = "Left";
            this.cb_value_edit_type_this.DisplayLayout.Override.HeaderAppearance = appearance182;
            this.cb_value_edit_type_this.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_value_edit_type_this.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance183.BackColor = System.Drawing.SystemColors.Window;
            appearance183.BorderColor = System.Drawing.Color.Silver;
            this.cb_value_edit_type_this.DisplayLayout.Override.RowAppearance = appearance183;
            this.cb_value_edit_type_this.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance184.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_value_edit_type_this.DisplayLayout.Override.TemplateAddRowAppearance = appearance184;
            this.cb_value_edit_type_this.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_value_edit_type_this.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_value_edit_type_this.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_value_edit_type_this.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_value_edit_type_this.Location = new System.Drawing.Point(187, 30);
            this.cb_value_edit_type_this.Name = "cb_value_edit_type_this";
            this.cb_value_edit_type_this.ReadOnly = true;
            this.cb_value_edit_type_this.Size = new System.Drawing.Size(100, 22);
            this.cb_value_edit_type_this.TabIndex = 630;
            this.cb_value_edit_type_this.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_value_edit_type_this_InitializeLayout);
            this.cb_value_edit_type_this.AfterCloseUp += new System.EventHandler(this.cb_value_edit_type_this_AfterCloseUp);
            // 
            // gb_value_edit
            // 
            this.gb_value_edit.Controls.Add(this.tb_value_edit_m_date);
            this.gb_value_edit.Controls.Add(this.tb_value_edit_c_date);
            this.gb_value_edit.Controls.Add(this.tb_value_edit_position);
            this.gb_value_edit.Controls.Add(this.tb_value_edit_variant_value);
            this.gb_value_edit.Controls.Add(this.tb_value_edit_id);
            this.gb_value_edit.Controls.Add(this.label16);
            this.gb_value_edit.Controls.Add(this.label17);
            this.gb_value_edit.Controls.Add(this.label2);
            this.gb_value_edit.Controls.Add(this.label14);
            this.gb_value_edit.Controls.Add(this.cb_value_edit_type);
            this.gb_value_edit.Controls.Add(this.label15);
            this.gb_value_edit.Controls.Add(this.label18);
            appearance185.FontData.SizeInPoints = 10F;
            appearance185.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_value_edit.HeaderAppearance = appearance185;
            this.gb_value_edit.Location = new System.Drawing.Point(392, 25);
            this.gb_value_edit.Name = "gb_value_edit";
            this.gb_value_edit.Size = new System.Drawing.Size(389, 162);
            this.gb_value_edit.TabIndex = 629;
            this.gb_value_edit.Text = "Værdi ( Data )";
            // 
            // tb_value_edit_m_date
            // 
            appearance186.BackColor = System.Drawing.Color.White;
            this.tb_value_edit_m_date.Appearance = appearance186;
            this.tb_value_edit_m_date.BackColor = System.Drawing.Color.White;
            this.tb_value_edit_m_date.Location = new System.Drawing.Point(265, 113);
            this.tb_value_edit_m_date.MaxLength = 20;
            this.tb_value_edit_m_date.Name = "tb_value_edit_m_date";
            this.tb_value_edit_m_date.ReadOnly = true;
            this.tb_value_edit_m_date.Size = new System.Drawing.Size(100, 21);
            this.tb_value_edit_m_date.TabIndex = 634;
            this.tb_value_edit_m_date.TabStop = false;
            // 
            // tb_value_edit_c_date
            // 
            appearance187.BackColor = System.Drawing.Color.White;
            this.tb_value_edit_c_date.Appearance = appearance187;
            this.tb_value_edit_c_date.BackColor = System.Drawing.Color.White;
            this.tb_value_edit_c_date.Location = new System.Drawing.Point(69, 113);
            this.tb_value_edit_c_date.MaxLength = 20;
            this.tb_value_edit_c_date.Name = "tb_value_edit_c_date";
            this.tb_value_edit_c_date.ReadOnly = true;
            this.tb_value_edit_c_date.Size = new System.Drawing.Size(99, 21);
            this.tb_value_edit_c_date.TabIndex = 633;
            this.tb_value_edit_c_date.TabStop = false;
            // 
            // tb_value_edit_position
            // 
            appearance188.BackColor = System.Drawing.Color.White;
            this.tb_value_edit_position.Appearance = appearance188;
            this.tb_value_edit_position.BackColor = System.Drawing.Color.White;
            this.tb_value_edit_position.Location = new System.Drawing.Point(265, 59);
            this.tb_value_edit_position.MaxLength = 20;
            this.tb_value_edit_position.Name = "tb_value_edit_position";
            this.tb_value_edit_position.ReadOnly = true;
            this.tb_value_edit_position.Size = new System.Drawing.Size(100, 21);
            this.tb_value_edit_position.TabIndex = 632;
            this.tb_value_edit_position.TabStop = false;
            this.tb_value_edit_position.Visible = false;
            // 
            // tb_value_edit_variant_value
            // 
            appearance189.BackColor = System.Drawing.Color.White;
            this.tb_value_edit_variant_value.Appearance = appearance189;
            this.tb_value_edit_variant_value.BackColor = System.Drawing.Color.White;
            this.tb_value_edit_variant_value.Location = new System.Drawing.Point(69, 86);
            this.tb_value_edit_variant_value.MaxLength = 20;
            this.tb_value_edit_variant_value.Name = "tb_value_edit_variant_value";
            this.tb_value_edit_variant_value.ReadOnly = true;
            this.tb_value_edit_variant_value.Size = new System.Drawing.Size(296, 21);
            this.tb_value_edit_variant_value.TabIndex = 631;
            this.tb_value_edit_variant_value.TabStop = false;
            // 
            // tb_value_edit_id
            // 
            appearance190.BackColor = System.Drawing.Color.White;
            this.tb_value_edit_id.Appearance = appearance190;
            this.tb_value_edit_id.BackColor = System.Drawing.Color.White;
            this.tb_value_edit_id.Location = new System.Drawing.Point(70, 31);
            this.tb_value_edit_id.MaxLength = 20;
            this.tb_value_edit_id.Name = "tb_value_edit_id";
            this.tb_value_edit_id.ReadOnly = true;
            this.tb_value_edit_id.Size = new System.Drawing.Size(69, 21);
            this.tb_value_edit_id.TabIndex = 630;
            this.tb_value_edit_id.TabStop = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(215, 63);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(44, 13);
            this.label16.TabIndex = 628;
            this.label16.Text = "Position";
            this.label16.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(15, 35);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(18, 13);
            this.label17.TabIndex = 12;
            this.label17.Text = "ID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 627;
            this.label2.Text = "Type";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(215, 117);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(36, 13);
            this.label14.TabIndex = 17;
            this.label14.Text = "Rettet";
            // 
            // cb_value_edit_type
            // 
            appearance191.BackColor = System.Drawing.Color.White;
            appearance191.BackColorDisabled = System.Drawing.Color.White;
            appearance191.ForeColor = System.Drawing.Color.Black;
            appearance191.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_value_edit_type.Appearance = appearance191;
            appearance192.BackColor = System.Drawing.SystemColors.Window;
            appearance192.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_value_edit_type.DisplayLayout.Appearance = appearance192;
            this.cb_value_edit_type.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_value_edit_type.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance193.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance193.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance193.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance193.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_value_edit_type.DisplayLayout.GroupByBox.Appearance = appearance193;
            appearance194.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_value_edit_type.DisplayLayout.GroupByBox.BandLabelAppearance = appearance194;
            this.cb_value_edit_type.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance195.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance195.BackColor2 = System.Drawing.SystemColors.Control;
            appearance195.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance195.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_value_edit_type.DisplayLayout.GroupByBox.PromptAppearance = appearance195;
            this.cb_value_edit_type.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_value_edit_type.DisplayLayout.MaxRowScrollRegions = 1;
            appearance196.BackColor = System.Drawing.SystemColors.Window;
            appearance196.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_value_edit_type.DisplayLayout.Override.ActiveCellAppearance = appearance196;
            appearance197.BackColor = System.Drawing.SystemColors.Highlight;
            appearance197.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_value_edit_type.DisplayLayout.Override.ActiveRowAppearance = appearance197;
            this.cb_value_edit_type.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_value_edit_type.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance198.BackColor = System.Drawing.SystemColors.Window;
            this.cb_value_edit_type.DisplayLayout.Override.CardAreaAppearance = appearance198;
            appearance199.BorderColor = System.Drawing.Color.Silver;
            appearance199.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_value_edit_type.DisplayLayout.Override.CellAppearance = appearance199;
            this.cb_value_edit_type.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_value_edit_type.DisplayLayout.Override.CellPadding = 0;
            appearance200.BackColor = System.Drawing.SystemColors.Control;
            appearance200.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance200.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance200.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance200.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_value_edit_type.DisplayLayout.Override.GroupByRowAppearance = appearance200;
            appearance201.TextHAlignAsString = "Left";
            this.cb_value_edit_type.DisplayLayout.Override.HeaderAppearance = appearance201;
            this.cb_value_edit_type.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_value_edit_type.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance202.BackColor = System.Drawing.SystemColors.Window;
            appearance202.BorderColor = System.Drawing.Color.Silver;
            this.cb_value_edit_type.DisplayLayout.Override.RowAppearance = appearance202;
            this.cb_value_edit_type.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance203.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_value_edit_type.DisplayLayout.Override.TemplateAddRowAppearance = appearance203;
            this.cb_value_edit_type.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_value_edit_type.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_value_edit_type.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_value_edit_type.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cb_value_edit_type.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_value_edit_type.Location = new System.Drawing.Point(70, 58);
            this.cb_value_edit_type.Name = "cb_value_edit_type";
            this.cb_value_edit_type.ReadOnly = true;
            this.cb_value_edit_type.Size = new System.Drawing.Size(100, 22);
            this.cb_value_edit_type.TabIndex = 626;
            this.cb_value_edit_type.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_value_edit_type_InitializeLayout);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 117);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 13);
            this.label15.TabIndex = 16;
            this.label15.Text = "Oprettet;";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 90);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 13);
            this.label18.TabIndex = 20;
            this.label18.Text = "Værdi";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 628;
            this.label4.Text = "Værdier ( Type )";
            // 
            // grid_values_all
            // 
            this.grid_values_all.AllowDrop = true;
            this.grid_values_all.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_values_all.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_values_all.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_values_all.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_values_all.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_values_all.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_values_all.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_values_all.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_values_all.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_values_all.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_values_all.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_values_all.DisplayLayout.Override.CellPadding = 0;
            this.grid_values_all.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.WhenApplied;
            this.grid_values_all.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_values_all.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_values_all.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.grid_values_all.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_values_all.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_values_all.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_values_all.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_values_all.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_values_all.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_values_all.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_values_all.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_values_all.Location = new System.Drawing.Point(8, 111);
            this.grid_values_all.Name = "grid_values_all";
            this.grid_values_all.Size = new System.Drawing.Size(378, 565);
            this.grid_values_all.TabIndex = 7;
            this.grid_values_all.Text = "ultraGrid1";
            this.grid_values_all.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_values_all_InitializeLayout);
            this.grid_values_all.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_values_all_InitializeRow);
            this.grid_values_all.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_values_all_ClickCellButton);
            this.grid_values_all.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.grid_values_all_SelectionDrag);
            this.grid_values_all.DragDrop += new System.Windows.Forms.DragEventHandler(this.grid_values_all_DragDrop);
            this.grid_values_all.DragOver += new System.Windows.Forms.DragEventHandler(this.grid_values_all_DragOver);
            this.grid_values_all.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_values_all_MouseDown);
            // 
            // _VareVarinterOpbygning_Toolbars_Dock_Area_Top
            // 
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.Name = "_VareVarinterOpbygning_Toolbars_Dock_Area_Top";
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1143, 55);
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _VareVarinterOpbygning_Toolbars_Dock_Area_Bottom
            // 
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 869);
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.Name = "_VareVarinterOpbygning_Toolbars_Dock_Area_Bottom";
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1143, 8);
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _VareVarinterOpbygning_Toolbars_Dock_Area_Left
            // 
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 79);
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.Name = "_VareVarinterOpbygning_Toolbars_Dock_Area_Left";
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 790);
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _VareVarinterOpbygning_Toolbars_Dock_Area_Right
            // 
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1135, 79);
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.Name = "_VareVarinterOpbygning_Toolbars_Dock_Area_Right";
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 790);
            this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // variant_categories_form_Fill_Panel
            // 
            this.variant_categories_form_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.variant_categories_form_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.variant_categories_form_Fill_Panel.Location = new System.Drawing.Point(8, 79);
            this.variant_categories_form_Fill_Panel.Name = "variant_categories_form_Fill_Panel";
            this.variant_categories_form_Fill_Panel.Size = new System.Drawing.Size(1127, 790);
            this.variant_categories_form_Fill_Panel.TabIndex = 8;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1123, 764);
            // 
            // tc_categories
            // 
            this.tc_categories.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tc_categories.Controls.Add(this.ultraTabPageControl6);
            this.tc_categories.Controls.Add(this.ultraTabPageControl1);
            this.tc_categories.Controls.Add(this.ultraTabPageControl2);
            this.tc_categories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_categories.Location = new System.Drawing.Point(8, 79);
            this.tc_categories.Name = "tc_categories";
            this.tc_categories.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tc_categories.Size = new System.Drawing.Size(1127, 790);
            this.tc_categories.TabIndex = 24;
            ultraTab5.TabPage = this.ultraTabPageControl6;
            ultraTab5.Text = "Kategorier, Grupper, Værdier ( Vedligeholdelse )";
            ultraTab4.TabPage = this.ultraTabPageControl1;
            ultraTab4.Text = "Grupper og Værdier ( Vedligeholdelse )";
            ultraTab6.TabPage = this.ultraTabPageControl2;
            ultraTab6.Text = "Værdier ( Vedligeholdelse )";
            this.tc_categories.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab5,
            ultraTab4,
            ultraTab6});
            // 
            // set_item_no
            // 
            this.set_item_no.Name = "set_item_no";
            this.set_item_no.Size = new System.Drawing.Size(180, 22);
            this.set_item_no.Text = "Sæt varenummer";
            this.set_item_no.Click += new System.EventHandler(this.set_item_no_Click);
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // reset_item_no
            // 
            this.reset_item_no.Name = "reset_item_no";
            this.reset_item_no.Size = new System.Drawing.Size(180, 22);
            this.reset_item_no.Text = "Reset varenummer";
            this.reset_item_no.Click += new System.EventHandler(this.reset_item_no_Click);
            // 
            // variant_categories_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1143, 877);
            this.Controls.Add(this.tc_categories);
            this.Controls.Add(this.variant_categories_form_Fill_Panel);
            this.Controls.Add(this._VareVarinterOpbygning_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._VareVarinterOpbygning_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._VareVarinterOpbygning_Toolbars_Dock_Area_Top);
            this.Name = "variant_categories_form";
            this.Text = "variant_categories_form";
            this.Load += new System.EventHandler(this.variant_categories_form_Load);
            this.Shown += new System.EventHandler(this.variant_categories_form_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.variant_categories_form_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_categories)).EndInit();
            this.gb_categories.ResumeLayout(false);
            this.gb_categories.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_categories_data)).EndInit();
            this.gb_categories_data.ResumeLayout(false);
            this.gb_categories_data.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_categories_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_categories_m_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_categories_c_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_categories_categorie_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_categorie_values)).EndInit();
            this.gb_categorie_values.ResumeLayout(false);
            this.gb_categorie_values.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_categorie_group_values_x_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_categorie_group_values_x)).EndInit();
            this.context_menu_defalut.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_categorie_groups)).EndInit();
            this.gb_categorie_groups.ResumeLayout(false);
            this.gb_categorie_groups.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_categorie_groups_x)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_groups_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_categories)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_groups_edit)).EndInit();
            this.gb_groups_edit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_groups_edit_values)).EndInit();
            this.gb_groups_edit_values.ResumeLayout(false);
            this.gb_groups_edit_values.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rb_group_edit_show_all_values)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_groups_edit_values_x)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_groups_edit_values)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_groups_edit_data)).EndInit();
            this.gb_groups_edit_data.ResumeLayout(false);
            this.gb_groups_edit_data.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_group_edit_m_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_group_edit_c_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_group_edit_group_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_group_edit_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_group_edit_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_groups_edit)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
            this.ultraGroupBox7.ResumeLayout(false);
            this.ultraGroupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_value_edit_this_type)).EndInit();
            this.gb_value_edit_this_type.ResumeLayout(false);
            this.gb_value_edit_this_type.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_value_edit_type_this)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_value_edit)).EndInit();
            this.gb_value_edit.ResumeLayout(false);
            this.gb_value_edit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value_edit_m_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value_edit_c_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value_edit_position)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value_edit_variant_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value_edit_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_value_edit_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_values_all)).EndInit();
            this.variant_categories_form_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tc_categories)).EndInit();
            this.tc_categories.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
