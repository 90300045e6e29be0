namespace Landaro.Functions.prompt
{
    partial class intra_statistics_prompt
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._AbbCharging_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.intra_statistics_prompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.bu_search = new Infragistics.Win.Misc.UltraButton();
            this.bu_export_excel = new Infragistics.Win.Misc.UltraButton();
            this.bu_ok = new Infragistics.Win.Misc.UltraButton();
            this.buOutPutDir = new Infragistics.Win.Misc.UltraButton();
            this.buOutPutDir_eu_moms = new Infragistics.Win.Misc.UltraButton();
            this.bu_ok_eu_moms = new Infragistics.Win.Misc.UltraButton();
            this.tb_total_import = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_total_export = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbOutPutDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_total_export_eu_moms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbOutPutDir_eu_moms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_total_import_eu_moms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cb_from_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cb_to_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cb_export_salg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_import_køb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_export_eu_salg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_import_eu_køb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grid_data = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grid_item_lines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grid_eu_moms = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tab_intra_statistics = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.SuspendLayout();
            //
            // ultraFormManager1
            //
            this.ultraFormManager1.Form = this;
            //
            // _AbbCharging_UltraFormManager_Dock_Area_Left
            //
            this._AbbCharging_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Name = "_AbbCharging_UltraFormManager_Dock_Area_Left";
            //
            // _AbbCharging_UltraFormManager_Dock_Area_Right
            //
            this._AbbCharging_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Name = "_AbbCharging_UltraFormManager_Dock_Area_Right";
            //
            // _AbbCharging_UltraFormManager_Dock_Area_Top
            //
            this._AbbCharging_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Name = "_AbbCharging_UltraFormManager_Dock_Area_Top";
            //
            // _AbbCharging_UltraFormManager_Dock_Area_Bottom
            //
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Name = "_AbbCharging_UltraFormManager_Dock_Area_Bottom";
            //
            // panel2
            //
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cb_from_date);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cb_to_date);
            this.panel2.Controls.Add(this.pictureBox9);
            this.panel2.Controls.Add(this.pictureBox6);
            this.panel2.Controls.Add(this.ultraPictureBox1);
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Size = new System.Drawing.Size(90, 21);
            this.cb_from_date.Location = new System.Drawing.Point(99, 4);
            this.cb_from_date.Name = "cb_from_date";
            this.cb_from_date.Size = new System.Drawing.Size(90, 21);
            this.label2.Location = new System.Drawing.Point(4, 28);
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Size = new System.Drawing.Size(90, 21);
            this.cb_to_date.Location = new System.Drawing.Point(99, 28);
            this.cb_to_date.Name = "cb_to_date";
            this.cb_to_date.Size = new System.Drawing.Size(90, 21);
            this.pictureBox9.Location = new System.Drawing.Point(4, 52);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(90, 21);
            this.pictureBox6.Location = new System.Drawing.Point(99, 52);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(90, 21);
            this.ultraPictureBox1.Location = new System.Drawing.Point(4, 76);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(90, 21);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(195, 150);
            //
            // panel3
            //
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.cb_export_salg);
            this.panel3.Controls.Add(this.cb_import_køb);
            this.panel3.Controls.Add(this.cb_export_eu_salg);
            this.panel3.Controls.Add(this.cb_import_eu_køb);
            this.label3.Location = new System.Drawing.Point(4, 4);
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Size = new System.Drawing.Size(90, 21);
            this.cb_export_salg.Location = new System.Drawing.Point(99, 4);
            this.cb_export_salg.Name = "cb_export_salg";
            this.cb_export_salg.Text = "Salg (eksport)";
            this.cb_export_salg.Size = new System.Drawing.Size(90, 21);
            this.cb_import_køb.Location = new System.Drawing.Point(4, 28);
            this.cb_import_køb.Name = "cb_import_køb";
            this.cb_import_køb.Text = "Køb (import)";
            this.cb_import_køb.Size = new System.Drawing.Size(90, 21);
            this.cb_export_eu_salg.Location = new System.Drawing.Point(99, 28);
            this.cb_export_eu_salg.Name = "cb_export_eu_salg";
            this.cb_export_eu_salg.Text = "EU-salg";
            this.cb_export_eu_salg.Size = new System.Drawing.Size(90, 21);
            this.cb_import_eu_køb.Location = new System.Drawing.Point(4, 52);
            this.cb_import_eu_køb.Name = "cb_import_eu_køb";
            this.cb_import_eu_køb.Text = "EU-køb";
            this.cb_import_eu_køb.Size = new System.Drawing.Size(90, 21);
            this.panel3.Location = new System.Drawing.Point(198, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(195, 150);
            //
            // panel5
            //
            this.panel5.Controls.Add(this.bu_search);
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.bu_export_excel);
            this.panel5.Controls.Add(this.pictureBox7);
            this.panel5.Controls.Add(this.label7);
            this.bu_search.Location = new System.Drawing.Point(4, 4);
            this.bu_search.Name = "bu_search";
            this.bu_search.Text = "Søg";
            this.bu_search.Size = new System.Drawing.Size(90, 21);
            this.pictureBox1.Location = new System.Drawing.Point(99, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(90, 21);
            this.label8.Location = new System.Drawing.Point(4, 28);
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            this.label8.Size = new System.Drawing.Size(90, 21);
            this.bu_export_excel.Location = new System.Drawing.Point(99, 28);
            this.bu_export_excel.Name = "bu_export_excel";
            this.bu_export_excel.Text = "Excel";
            this.bu_export_excel.Size = new System.Drawing.Size(90, 21);
            this.pictureBox7.Location = new System.Drawing.Point(4, 52);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(90, 21);
            this.label7.Location = new System.Drawing.Point(99, 52);
            this.label7.Name = "label7";
            this.label7.AutoSize = true;
            this.label7.Size = new System.Drawing.Size(90, 21);
            this.panel5.Location = new System.Drawing.Point(396, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(195, 150);
            //
            // panel6
            //
            this.panel6.Controls.Add(this.label5);
            this.panel6.Controls.Add(this.tbOutPutDir);
            this.panel6.Controls.Add(this.buOutPutDir);
            this.panel6.Controls.Add(this.bu_ok);
            this.panel6.Controls.Add(this.pictureBox4);
            this.panel6.Controls.Add(this.label20);
            this.label5.Location = new System.Drawing.Point(4, 4);
            this.label5.Name = "label5";
            this.label5.AutoSize = true;
            this.label5.Size = new System.Drawing.Size(90, 21);
            this.tbOutPutDir.Location = new System.Drawing.Point(99, 4);
            this.tbOutPutDir.Name = "tbOutPutDir";
            this.tbOutPutDir.Size = new System.Drawing.Size(90, 21);
            this.buOutPutDir.Location = new System.Drawing.Point(4, 28);
            this.buOutPutDir.Name = "buOutPutDir";
            this.buOutPutDir.Text = "...";
            this.buOutPutDir.Size = new System.Drawing.Size(90, 21);
            this.bu_ok.Location = new System.Drawing.Point(99, 28);
            this.bu_ok.Name = "bu_ok";
            this.bu_ok.Text = "Dan fil";
            this.bu_ok.Size = new System.Drawing.Size(90, 21);
            this.pictureBox4.Location = new System.Drawing.Point(4, 52);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(90, 21);
            this.label20.Location = new System.Drawing.Point(99, 52);
            this.label20.Name = "label20";
            this.label20.AutoSize = true;
            this.label20.Size = new System.Drawing.Size(90, 21);
            this.panel6.Location = new System.Drawing.Point(594, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(195, 150);
            //
            // panel8
            //
            this.panel8.Controls.Add(this.label22);
            this.panel8.Controls.Add(this.tb_total_import);
            this.panel8.Controls.Add(this.label4);
            this.panel8.Controls.Add(this.tb_total_export);
            this.label22.Location = new System.Drawing.Point(4, 4);
            this.label22.Name = "label22";
            this.label22.AutoSize = true;
            this.label22.Size = new System.Drawing.Size(90, 21);
            this.tb_total_import.Location = new System.Drawing.Point(99, 4);
            this.tb_total_import.Name = "tb_total_import";
            this.tb_total_import.Size = new System.Drawing.Size(90, 21);
            this.label4.Location = new System.Drawing.Point(4, 28);
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Size = new System.Drawing.Size(90, 21);
            this.tb_total_export.Location = new System.Drawing.Point(99, 28);
            this.tb_total_export.Name = "tb_total_export";
            this.tb_total_export.Size = new System.Drawing.Size(90, 21);
            this.panel8.Location = new System.Drawing.Point(792, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(195, 150);
            //
            // panel4
            //
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.tb_total_export_eu_moms);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.tbOutPutDir_eu_moms);
            this.panel4.Controls.Add(this.buOutPutDir_eu_moms);
            this.panel4.Controls.Add(this.tb_total_import_eu_moms);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.bu_ok_eu_moms);
            this.panel4.Controls.Add(this.label13);
            this.label9.Location = new System.Drawing.Point(4, 4);
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            this.label9.Size = new System.Drawing.Size(90, 21);
            this.tb_total_export_eu_moms.Location = new System.Drawing.Point(99, 4);
            this.tb_total_export_eu_moms.Name = "tb_total_export_eu_moms";
            this.tb_total_export_eu_moms.Size = new System.Drawing.Size(90, 21);
            this.label10.Location = new System.Drawing.Point(4, 28);
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.Size = new System.Drawing.Size(90, 21);
            this.label11.Location = new System.Drawing.Point(99, 28);
            this.label11.Name = "label11";
            this.label11.AutoSize = true;
            this.label11.Size = new System.Drawing.Size(90, 21);
            this.tbOutPutDir_eu_moms.Location = new System.Drawing.Point(4, 52);
            this.tbOutPutDir_eu_moms.Name = "tbOutPutDir_eu_moms";
            this.tbOutPutDir_eu_moms.Size = new System.Drawing.Size(90, 21);
            this.buOutPutDir_eu_moms.Location = new System.Drawing.Point(99, 52);
            this.buOutPutDir_eu_moms.Name = "buOutPutDir_eu_moms";
            this.buOutPutDir_eu_moms.Text = "...";
            this.buOutPutDir_eu_moms.Size = new System.Drawing.Size(90, 21);
            this.tb_total_import_eu_moms.Location = new System.Drawing.Point(4, 76);
            this.tb_total_import_eu_moms.Name = "tb_total_import_eu_moms";
            this.tb_total_import_eu_moms.Size = new System.Drawing.Size(90, 21);
            this.label12.Location = new System.Drawing.Point(99, 76);
            this.label12.Name = "label12";
            this.label12.AutoSize = true;
            this.label12.Size = new System.Drawing.Size(90, 21);
            this.label6.Location = new System.Drawing.Point(4, 100);
            this.label6.Name = "label6";
            this.label6.AutoSize = true;
            this.label6.Size = new System.Drawing.Size(90, 21);
            this.label14.Location = new System.Drawing.Point(99, 100);
            this.label14.Name = "label14";
            this.label14.AutoSize = true;
            this.label14.Size = new System.Drawing.Size(90, 21);
            this.bu_ok_eu_moms.Location = new System.Drawing.Point(4, 124);
            this.bu_ok_eu_moms.Name = "bu_ok_eu_moms";
            this.bu_ok_eu_moms.Text = "Dan fil";
            this.bu_ok_eu_moms.Size = new System.Drawing.Size(90, 21);
            this.label13.Location = new System.Drawing.Point(99, 124);
            this.label13.Name = "label13";
            this.label13.AutoSize = true;
            this.label13.Size = new System.Drawing.Size(90, 21);
            this.panel4.Location = new System.Drawing.Point(990, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(195, 150);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 150);
            //
            // grid_data
            //
            this.grid_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_data.Name = "grid_data";
            this.grid_data.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_data_InitializeLayout);
            this.grid_data.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_data_InitializeRow);
            this.grid_data.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.grid_data_BeforeColumnChooserDisplayed);
            //
            // ultraTabPageControl1
            //
            this.ultraTabPageControl1.Controls.Add(this.grid_data);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Intrastat";
            //
            // grid_item_lines
            //
            this.grid_item_lines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_item_lines.Name = "grid_item_lines";
            this.grid_item_lines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_item_lines_InitializeLayout);
            this.grid_item_lines.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_item_lines_InitializeRow);
            this.grid_item_lines.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.grid_item_lines_BeforeColumnChooserDisplayed);
            //
            // ultraTabPageControl2
            //
            this.ultraTabPageControl2.Controls.Add(this.grid_item_lines);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Linjer";
            //
            // grid_eu_moms
            //
            this.grid_eu_moms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_eu_moms.Name = "grid_eu_moms";
            this.grid_eu_moms.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_eu_moms_InitializeLayout);
            this.grid_eu_moms.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_eu_moms_InitializeRow);
            //
            // ultraTabPageControl3
            //
            this.ultraTabPageControl3.Controls.Add(this.grid_eu_moms);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "EU-moms";
            //
            // tab_intra_statistics
            //
            this.tab_intra_statistics.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tab_intra_statistics.Controls.Add(this.ultraTabPageControl1);
            this.tab_intra_statistics.Controls.Add(this.ultraTabPageControl2);
            this.tab_intra_statistics.Controls.Add(this.ultraTabPageControl3);
            this.tab_intra_statistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_intra_statistics.Name = "tab_intra_statistics";
            this.tab_intra_statistics.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tab_intra_statistics.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            //
            // intra_statistics_prompt_Fill_Panel
            //
            this.intra_statistics_prompt_Fill_Panel.ClientArea.Controls.Add(this.tab_intra_statistics);
            this.intra_statistics_prompt_Fill_Panel.ClientArea.Controls.Add(this.panel1);
            this.intra_statistics_prompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.intra_statistics_prompt_Fill_Panel.Name = "intra_statistics_prompt_Fill_Panel";
            //
            // button and editor events
            //
            this.bu_search.Click += new System.EventHandler(this.bu_search_Click);
            this.bu_export_excel.Click += new System.EventHandler(this.bu_export_excel_Click);
            this.bu_ok.Click += new System.EventHandler(this.bu_ok_Click);
            this.buOutPutDir.Click += new System.EventHandler(this.buOutPutDir_Click);
            this.buOutPutDir_eu_moms.Click += new System.EventHandler(this.buOutPutDir_eu_moms_Click);
            this.bu_ok_eu_moms.Click += new System.EventHandler(this.bu_ok_eu_moms_Click);
            //
            // intra_statistics_prompt
            //
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.intra_statistics_prompt_Fill_Panel);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Bottom);
            this.Name = "intra_statistics_prompt";
            this.Text = "Intrastat";
            this.Load += new System.EventHandler(this.intra_statistics_prompt_Load);
            this.Shown += new System.EventHandler(this.intra_statistics_prompt_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
