namespace Landaro
{
    public partial class DataBase_check
    {
        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            this.grid_table_sizes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grid_table_sizes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_table_sizes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grid_table_sizes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_table_sizes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_table_sizes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_table_sizes.Location = new System.Drawing.Point(3, 16);
            this.grid_table_sizes.Name = "grid_table_sizes";
            this.grid_table_sizes.Size = new System.Drawing.Size(1689, 679);
            this.grid_table_sizes.TabIndex = 0;
            this.grid_table_sizes.Text = "ultraGrid1";
            this.grid_table_sizes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_table_sizes_InitializeLayout);
            this.grid_table_sizes.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_table_sizes_InitializeRow);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox2.Controls.Add(this.lbl_1);
            this.ultraGroupBox2.Controls.Add(this.lbl_5);
            this.ultraGroupBox2.Controls.Add(this.lbl_2);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox2.Controls.Add(this.lbl_4);
            this.ultraGroupBox2.Controls.Add(this.lbl_3);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox2.Location = new System.Drawing.Point(3, 695);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(1689, 132);
            this.ultraGroupBox2.TabIndex = 15;
            this.ultraGroupBox2.Text = "Memory Usage";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(6, 25);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(226, 14);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = "Memory_usedby_Sqlserver_MB";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(6, 105);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(226, 14);
            this.ultraLabel8.TabIndex = 14;
            this.ultraLabel8.Text = "process_virtual_memory_low";
            // 
            // lbl_1
            // 
            this.lbl_1.Location = new System.Drawing.Point(241, 25);
            this.lbl_1.Name = "lbl_1";
            this.lbl_1.Size = new System.Drawing.Size(130, 14);
            this.lbl_1.TabIndex = 5;
            this.lbl_1.Text = "text";
            // 
            // lbl_5
            // 
            this.lbl_5.Location = new System.Drawing.Point(241, 105);
            this.lbl_5.Name = "lbl_5";
            this.lbl_5.Size = new System.Drawing.Size(130, 14);
            this.lbl_5.TabIndex = 13;
            this.lbl_5.Text = "text";
            // 
            // lbl_2
            // 
            this.lbl_2.Location = new System.Drawing.Point(241, 45);
            this.lbl_2.Name = "lbl_2";
            this.lbl_2.Size = new System.Drawing.Size(130, 14);
            this.lbl_2.TabIndex = 7;
            this.lbl_2.Text = "text";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(6, 85);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(226, 14);
            this.ultraLabel6.TabIndex = 12;
            this.ultraLabel6.Text = "process_physical_memory_low";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(6, 45);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(226, 14);
            this.ultraLabel2.TabIndex = 8;
            this.ultraLabel2.Text = "Locked_pages_used_Sqlserver_MB";
            // 
            // lbl_4
            // 
            this.lbl_4.Location = new System.Drawing.Point(241, 85);
            this.lbl_4.Name = "lbl_4";
            this.lbl_4.Size = new System.Drawing.Size(130, 14);
            this.lbl_4.TabIndex = 11;
            this.lbl_4.Text = "text";
            // 
            // lbl_3
            // 
            this.lbl_3.Location = new System.Drawing.Point(241, 65);
            this.lbl_3.Name = "lbl_3";
            this.lbl_3.Size = new System.Drawing.Size(130, 14);
            this.lbl_3.TabIndex = 9;
            this.lbl_3.Text = "text";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(6, 65);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(226, 14);
            this.ultraLabel4.TabIndex = 10;
            this.ultraLabel4.Text = "Total_VAS_in_MB";
            // 
            // btn_update
            // 
            this.btn_update.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_update.Location = new System.Drawing.Point(0, 0);
            this.btn_update.Name = "btn_update";
            this.btn_update.Size = new System.Drawing.Size(1695, 23);
            this.btn_update.TabIndex = 2;
            this.btn_update.Text = "update";
            this.btn_update.Click += new System.EventHandler(this.btn_update_Click);
            // 
            // ultraTabPageControl21
            // 
            this.ultraTabPageControl21.Controls.Add(this.ultraGroupBox61);
            this.ultraTabPageControl21.Controls.Add(this.BtnUpdLandaroLog);
            this.ultraTabPageControl21.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl21.Name = "ultraTabPageControl21";
            this.ultraTabPageControl21.Size = new System.Drawing.Size(1695, 853);
            // 
            // ultraGroupBox61
            // 
            this.ultraGroupBox61.Controls.Add(this.GridLandaroLog);
            this.ultraGroupBox61.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox61.Location = new System.Drawing.Point(0, 23);
            this.ultraGroupBox61.Name = "ultraGroupBox61";
            this.ultraGroupBox61.Size = new System.Drawing.Size(1695, 830);
            this.ultraGroupBox61.TabIndex = 6;
            this.ultraGroupBox61.Text = "Log";
            // 
            // GridLandaroLog
            // 
            this.GridLandaroLog.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            this.GridLandaroLog.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLandaroLog.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridLandaroLog.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLandaroLog.DisplayLayout.MaxColScrollRegions = 1;
            this.GridLandaroLog.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridLandaroLog.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridLandaroLog.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridLandaroLog.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridLandaroLog.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.GridLandaroLog.DisplayLayout.Override.CellPadding = 0;
            this.GridLandaroLog.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridLandaroLog.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.GridLandaroLog.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridLandaroLog.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridLandaroLog.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridLandaroLog.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridLandaroLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridLandaroLog.Location = new System.Drawing.Point(3, 16);
            this.GridLandaroLog.Name = "GridLandaroLog";
            this.GridLandaroLog.Size = new System.Drawing.Size(1689, 811);
            this.GridLandaroLog.TabIndex = 0;
            this.GridLandaroLog.Text = "ultraGrid1";
            this.GridLandaroLog.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridLandaroLog_InitializeLayout);
            // 
            // BtnUpdLandaroLog
            // 
            this.BtnUpdLandaroLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.BtnUpdLandaroLog.Location = new System.Drawing.Point(0, 0);
            this.BtnUpdLandaroLog.Name = "BtnUpdLandaroLog";
            this.BtnUpdLandaroLog.Size = new System.Drawing.Size(1695, 23);
            this.BtnUpdLandaroLog.TabIndex = 3;
            this.BtnUpdLandaroLog.Text = "update";
            this.BtnUpdLandaroLog.Click += new System.EventHandler(this.BtnUpdLandaroLog_Click);
            // 
            // ultraTabPageControl22
            // 
            this.ultraTabPageControl22.Controls.Add(this.GridLandaroMemoryLog);
            this.ultraTabPageControl22.Controls.Add(this.PnlTop);
            this.ultraTabPageControl22.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl22.Name = "ultraTabPageControl22";
            this.ultraTabPageControl22.Size = new System.Drawing.Size(1695, 853);
            // 
            // PnlTop.ClientArea
            // 
            this.PnlTop.ClientArea.Controls.Add(this.BtnUpdLandaroMemoryLog);
            this.PnlTop.ClientArea.Controls.Add(this.BtnLogMemoryReset);
            this.PnlTop.ClientArea.Controls.Add(this.CbxDevLogMemory);
            this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTop.Location = new System.Drawing.Point(0, 0);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(1695, 66);
            this.PnlTop.TabIndex = 0;
            // 
            // BtnLogMemoryReset
            // 
            this.BtnLogMemoryReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnLogMemoryReset.Location = new System.Drawing.Point(1632, 7);
            this.BtnLogMemoryReset.Name = "BtnLogMemoryReset";
            this.BtnLogMemoryReset.Size = new System.Drawing.Size(60, 29);
            this.BtnLogMemoryReset.TabIndex = 720;
            this.BtnLogMemoryReset.Text = "Nulstill";
            this.BtnLogMemoryReset.Click += new System.EventHandler(this.BtnLogMemoryReset_Click);
            // 
            // CbxDevLogMemory
            // 
            this.CbxDevLogMemory.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxDevLogMemory.Location = new System.Drawing.Point(4, 12);
            this.CbxDevLogMemory.Name = "CbxDevLogMemory";
            this.CbxDevLogMemory.Size = new System.Drawing.Size(320, 20);
            this.CbxDevLogMemory.TabIndex = 719;
            this.CbxDevLogMemory.Text = "Under Arbejdsordre";
            this.CbxDevLogMemory.CheckedChanged += new System.EventHandler(this.CbxDevLogMemory_CheckedChanged);
            // 
            // ultraTabPageControl23
            // 
            this.ultraTabPageControl23.Controls.Add(this.ultraGroupBox64);
            this.ultraTabPageControl23.Controls.Add(this.ultraGroupBox8);
            this.ultraTabPageControl23.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl23.Name = "ultraTabPageControl23";
            this.ultraTabPageControl23.Size = new System.Drawing.Size(1695, 853);
            // 
            // ultraGroupBox64
            // 
            this.ultraGroupBox64.Controls.Add(this.TbxMemoryFormTracker);
            this.ultraGroupBox64.Controls.Add(this.BtnMemoryFormTracker);
            this.ultraGroupBox64.Location = new System.Drawing.Point(5, 229);
            this.ultraGroupBox64.Name = "ultraGroupBox64";
            this.ultraGroupBox64.Size = new System.Drawing.Size(714, 220);
            this.ultraGroupBox64.TabIndex = 222;
            this.ultraGroupBox64.Text = "FormTracker";
            // 
            // TbxMemoryFormTracker
            // 
            appearance175.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.TbxMemoryFormTracker.Appearance = appearance175;
            this.TbxMemoryFormTracker.Location = new System.Drawing.Point(6, 19);
            this.TbxMemoryFormTracker.Name = "TbxMemoryFormTracker";
            this.TbxMemoryFormTracker.Size = new System.Drawing.Size(700, 150);
            this.TbxMemoryFormTracker.TabIndex = 221;
            this.TbxMemoryFormTracker.Value = "";
            // 
            // BtnMemoryFormTracker
            // 
            this.BtnMemoryFormTracker.Location = new System.Drawing.Point(646, 175);
            this.BtnMemoryFormTracker.Name = "BtnMemoryFormTracker";
            this.BtnMemoryFormTracker.Size = new System.Drawing.Size(60, 29);
            this.BtnMemoryFormTracker.TabIndex = 10;
            this.BtnMemoryFormTracker.Text = "KØR";
            this.BtnMemoryFormTracker.Click += new System.EventHandler(this.BtnMemoryFormTracker_Click);
            // 
            // ultraGroupBox8
            // 
            this.ultraGroupBox8.Controls.Add(this.TbxMemoryOpenForms);
            this.ultraGroupBox8.Controls.Add(this.BtnMemoryOpenForms);
            this.ultraGroupBox8.Location = new System.Drawing.Point(5, 3);
            this.ultraGroupBox8.Name = "ultraGroupBox8";
            this.ultraGroupBox8.Size = new System.Drawing.Size(714, 220);
            this.ultraGroupBox8.TabIndex = 18;
            this.ultraGroupBox8.Text = "OpenForms";
            // 
            // TbxMemoryOpenForms
            // 
            appearance176.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.TbxMemoryOpenForms.Appearance = appearance176;
            this.TbxMemoryOpenForms.Location = new System.Drawing.Point(6, 25);
            this.TbxMemoryOpenForms.Name = "TbxMemoryOpenForms";
            this.TbxMemoryOpenForms.Size = new System.Drawing.Size(700, 150);
            this.TbxMemoryOpenForms.TabIndex = 221;
            this.TbxMemoryOpenForms.Value = "";
            // 
            // BtnMemoryOpenForms
            // 
            this.BtnMemoryOpenForms.Location = new System.Drawing.Point(646, 181);
            this.BtnMemoryOpenForms.Name = "BtnMemoryOpenForms";
            this.BtnMemoryOpenForms.Size = new System.Drawing.Size(60, 29);
            this.BtnMemoryOpenForms.TabIndex = 10;
            this.BtnMemoryOpenForms.Text = "KØR";
            this.BtnMemoryOpenForms.Click += new System.EventHandler(this.BtnMemoryOpenForms_Click);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.TabLog);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1699, 879);
            // 
            // TabLog
            // 
            this.TabLog.Controls.Add(this.ultraTabSharedControlsPage2);
            this.TabLog.Controls.Add(this.ultraTabPageControl20);
            this.TabLog.Controls.Add(this.ultraTabPageControl21);
            this.TabLog.Controls.Add(this.ultraTabPageControl22);
            this.TabLog.Controls.Add(this.ultraTabPageControl23);
            this.TabLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabLog.Location = new System.Drawing.Point(0, 0);
            this.TabLog.Name = "TabLog";
            this.TabLog.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.TabLog.Size = new System.Drawing.Size(1699, 879);
            this.TabLog.TabIndex = 16;
            ultraTab1.TabPage = this.ultraTabPageControl20;
            ultraTab1.Text = "Database";
            ultraTab4.TabPage = this.ultraTabPageControl21;
            ultraTab4.Text = "User Log";
            ultraTab5.TabPage = this.ultraTabPageControl22;
            ultraTab5.Text = "Memory log";
            ultraTab7.TabPage = this.ultraTabPageControl23;
            ultraTab7.Text = "Memory Forms";
            this.TabLog.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab4,
            ultraTab5,
            ultraTab7});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1695, 853);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gb_dubletter);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox4);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1699, 879);
            // 
            // gb_dubletter
            // 
            this.gb_dubletter.Controls.Add(this.grid_dubletter);
            this.gb_dubletter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_dubletter.Location = new System.Drawing.Point(0, 0);
            this.gb_dubletter.Name = "gb_dubletter";
            this.gb_dubletter.Size = new System.Drawing.Size(1699, 753);
            this.gb_dubletter.TabIndex = 6;
            // 
            // grid_dubletter
            // 
            this.grid_dubletter.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            this.grid_dubletter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_dubletter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_dubletter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_dubletter.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_dubletter.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_dubletter.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_dubletter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_dubletter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_dubletter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_dubletter.DisplayLayout.Override.CellPadding = 0;
            this.grid_dubletter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grid_dubletter.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_dubletter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grid_dubletter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_dubletter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_dubletter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_dubletter.Location = new System.Drawing.Point(3, 3);
            this.grid_dubletter.Name = "grid_dubletter";
            this.grid_dubletter.Size = new System.Drawing.Size(1693, 747);
            this.grid_dubletter.TabIndex = 0;
            this.grid_dubletter.Text = "ultraGrid1";
            this.grid_dubletter.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_dubletter_InitializeLayout);
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.btn_Vare);
            this.ultraGroupBox4.Controls.Add(this.btn_kreditor);
            this.ultraGroupBox4.Controls.Add(this.btn_debitor);
            this.ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox4.Location = new System.Drawing.Point(0, 753);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(1699, 126);
            this.ultraGroupBox4.TabIndex = 17;
            this.ultraGroupBox4.Text = "DB tabeller";
            // 
            // btn_Vare
            // 
            this.btn_Vare.Location = new System.Drawing.Point(6, 77);
            this.btn_Vare.Name = "btn_Vare";
            this.btn_Vare.Size = new System.Drawing.Size(132, 23);
            this.btn_Vare.TabIndex = 2;
            this.btn_Vare.Text = "Vare";
            this.btn_Vare.Click += new System.EventHandler(this.btn_Vare_Click);
            // 
            // btn_kreditor
            // 
            this.btn_kreditor.Location = new System.Drawing.Point(6, 48);
            this.btn_kreditor.Name = "btn_kreditor";
            this.btn_kreditor.Size = new System.Drawing.Size(132, 23);
            this.btn_kreditor.TabIndex = 1;
            this.btn_kreditor.Text = "Kreditor";
            this.btn_kreditor.Click += new System.EventHandler(this.btn_kreditor_Click);
            // 
            // btn_debitor
            // 
            this.btn_debitor.Location = new System.Drawing.Point(6, 19);
            this.btn_debitor.Name = "btn_debitor";
            this.btn_debitor.Size = new System.Drawing.Size(132, 23);
            this.btn_debitor.TabIndex = 0;
            this.btn_debitor.Text = "Debitor";
            this.btn_debitor.Click += new System.EventHandler(this.btn_debitor_Click);
            // 
            // ultraTabPageControl19
            // 
            this.ultraTabPageControl19.Controls.Add(this.tableLayoutPanel1);
            this.ultraTabPageControl19.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl19.Name = "ultraTabPageControl19";
            this.ultraTabPageControl19.Size = new System.Drawing.Size(1699, 879);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanel1.Controls.Add(this.GridLagerPost03, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.GridLagerPost02, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.GridLagerPost01, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraPanel10, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1699, 879);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // GridLagerPost03
            // 
            this.GridLagerPost03.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            this.GridLagerPost03.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLagerPost03.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridLagerPost03.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLagerPost03.DisplayLayout.MaxColScrollRegions = 1;
            this.GridLagerPost03.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridLagerPost03.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridLagerPost03.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridLagerPost03.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridLagerPost03.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.GridLagerPost03.DisplayLayout.Override.CellPadding = 0;
            this.GridLagerPost03.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridLagerPost03.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.GridLagerPost03.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridLagerPost03.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridLagerPost03.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridLagerPost03.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridLagerPost03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridLagerPost03.Location = new System.Drawing.Point(1123, 3);
            this.GridLagerPost03.Name = "GridLagerPost03";
            this.GridLagerPost03.Size = new System.Drawing.Size(573, 823);
            this.GridLagerPost03.TabIndex = 27;
            this.GridLagerPost03.Text = "Åbne Debitorposter";
            // 
            // GridLagerPost02
            // 
            this.GridLagerPost02.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            this.GridLagerPost02.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLagerPost02.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridLagerPost02.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLagerPost02.DisplayLayout.MaxColScrollRegions = 1;
            this.GridLagerPost02.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridLagerPost02.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridLagerPost02.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridLagerPost02.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridLagerPost02.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.GridLagerPost02.DisplayLayout.Override.CellPadding = 0;
            this.GridLagerPost02.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridLagerPost02.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.GridLagerPost02.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridLagerPost02.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridLagerPost02.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridLagerPost02.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridLagerPost02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridLagerPost02.Location = new System.Drawing.Point(563, 3);
            this.GridLagerPost02.Name = "GridLagerPost02";
            this.GridLagerPost02.Size = new System.Drawing.Size(554, 823);
            this.GridLagerPost02.TabIndex = 26;
            this.GridLagerPost02.Text = "Åbne Debitorposter";
            // 
            // GridLagerPost01
            // 
            this.GridLagerPost01.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            this.GridLagerPost01.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLagerPost01.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridLagerPost01.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLagerPost01.DisplayLayout.MaxColScrollRegions = 1;
            this.GridLagerPost01.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridLagerPost01.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridLagerPost01.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridLagerPost01.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridLagerPost01.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.GridLagerPost01.DisplayLayout.Override.CellPadding = 0;
            this.GridLagerPost01.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridLagerPost01.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.GridLagerPost01.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridLagerPost01.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridLagerPost01.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridLagerPost01.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridLagerPost01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridLagerPost01.Location = new System.Drawing.Point(3, 3);
            this.GridLagerPost01.Name = "GridLagerPost01";
            this.GridLagerPost01.Size = new System.Drawing.Size(554, 823);
            this.GridLagerPost01.TabIndex = 25;
            this.GridLagerPost01.Text = "Åbne Debitorposter";
            // 
            // ultraPanel10
            // 
            // 
            // ultraPanel10.ClientArea
            // 
            this.ultraPanel10.ClientArea.Controls.Add(this.ultraButton45);
            this.tableLayoutPanel1.SetColumnSpan(this.ultraPanel10, 3);
            this.ultraPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel10.Location = new System.Drawing.Point(3, 832);
            this.ultraPanel10.Name = "ultraPanel10";
            this.ultraPanel10.Size = new System.Drawing.Size(1693, 44);
            this.ultraPanel10.TabIndex = 28;
            // 
            // ultraButton45
            // 
            this.ultraButton45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraButton45.Location = new System.Drawing.Point(0, 0);
            this.ultraButton45.Name = "ultraButton45";
            this.ultraButton45.Size = new System.Drawing.Size(1693, 44);
            this.ultraButton45.TabIndex = 3;
            this.ultraButton45.Text = "update";
            this.ultraButton45.Click += new System.EventHandler(this.ultraButton45_Click);
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.gb_user_setting_grid_layout_top);
            this.ultraTabPageControl10.Controls.Add(this.ultraGroupBox22);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(1699, 879);
            // 
            // gb_user_setting_grid_layout_top
            // 
            this.gb_user_setting_grid_layout_top.Controls.Add(this.ultraExpandableGroupBoxPanel66);
            this.gb_user_setting_grid_layout_top.ExpandedSize = new System.Drawing.Size(735, 450);
            this.gb_user_setting_grid_layout_top.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.gb_user_setting_grid_layout_top.Location = new System.Drawing.Point(5, 92);
            this.gb_user_setting_grid_layout_top.Name = "gb_user_setting_grid_layout_top";
            this.gb_user_setting_grid_layout_top.Size = new System.Drawing.Size(735, 450);
            this.gb_user_setting_grid_layout_top.TabIndex = 1069;
            this.gb_user_setting_grid_layout_top.Text = "Grid layout";
            // 
            // ultraExpandableGroupBoxPanel66
            // 
            this.ultraExpandableGroupBoxPanel66.Controls.Add(this.bu_landaro_grid_layout_delete_all_this_user);
            this.ultraExpandableGroupBoxPanel66.Controls.Add(this.label211);
            this.ultraExpandableGroupBoxPanel66.Controls.Add(this.grid_user_grid_layouts);
            this.ultraExpandableGroupBoxPanel66.Controls.Add(this.cb_users);
            this.ultraExpandableGroupBoxPanel66.Controls.Add(this.label210);
            this.ultraExpandableGroupBoxPanel66.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel66.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel66.Name = "ultraExpandableGroupBoxPanel66";
            this.ultraExpandableGroupBoxPanel66.Size = new System.Drawing.Size(729, 428);
            this.ultraExpandableGroupBoxPanel66.TabIndex = 0;
            // 
            // bu_landaro_grid_layout_delete_all_this_user
            // 
            appearance177.StyleResourceName = "btn_blue_120_40";
            this.bu_landaro_grid_layout_delete_all_this_user.Appearance = appearance177;
            this.bu_landaro_grid_layout_delete_all_this_user.Location = new System.Drawing.Point(520, 10);
            this.bu_landaro_grid_layout_delete_all_this_user.Name = "bu_landaro_grid_layout_delete_all_this_user";
            this.bu_landaro_grid_layout_delete_all_this_user.Padding = new System.Drawing.Size(3, 0);
            this.bu_landaro_grid_layout_delete_all_this_user.ShowOutline = false;
            this.bu_landaro_grid_layout_delete_all_this_user.Size = new System.Drawing.Size(178, 39);
            this.bu_landaro_grid_layout_delete_all_this_user.TabIndex = 1044;
            this.bu_landaro_grid_layout_delete_all_this_user.Text = "Nulstil alle (denne bruger)";
            this.bu_landaro_grid_layout_delete_all_this_user.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_landaro_grid_layout_delete_all_this_user.Click += new System.EventHandler(this.bu_landaro_grid_layout_delete_all_this_user_Click);
            // 
            // label211
            // 
            this.label211.AutoSize = true;
            this.label211.Location = new System.Drawing.Point(11, 32);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(38, 13);
            this.label211.TabIndex = 1043;
            this.label211.Text = "Bruger";
            // 
            // grid_user_grid_layouts
            // 
            this.grid_user_grid_layouts.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            this.grid_user_grid_layouts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_user_grid_layouts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_user_grid_layouts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance178.TextHAlignAsString = "Center";
            this.grid_user_grid_layouts.DisplayLayout.GroupByBox.Appearance = appearance178;
            appearance179.TextHAlignAsString = "Center";
            this.grid_user_grid_layouts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance179;
            this.grid_user_grid_layouts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_user_grid_layouts.DisplayLayout.GroupByBox.Hidden = true;
            appearance180.TextHAlignAsString = "Center";
            this.grid_user_grid_layouts.DisplayLayout.GroupByBox.PromptAppearance = appearance180;
            this.grid_user_grid_layouts.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_user_grid_layouts.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_user_grid_layouts.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_user_grid_layouts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_user_grid_layouts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_user_grid_layouts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_user_grid_layouts.DisplayLayout.Override.CellPadding = 0;
            this.grid_user_grid_layouts.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_user_grid_layouts.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_user_grid_layouts.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_user_grid_layouts.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_user_grid_layouts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grid_user_grid_layouts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_user_grid_layouts.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_user_grid_layouts.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.grid_user_grid_layouts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_user_grid_layouts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_user_grid_layouts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_user_grid_layouts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_user_grid_layouts.DisplayLayout.UseFixedHeaders = true;
            this.grid_user_grid_layouts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_user_grid_layouts.Location = new System.Drawing.Point(8, 55);
            this.grid_user_grid_layouts.Name = "grid_user_grid_layouts";
            this.grid_user_grid_layouts.Size = new System.Drawing.Size(690, 354);
            this.grid_user_grid_layouts.TabIndex = 1044;
            this.grid_user_grid_layouts.Text = "ultraGrid1";
            this.grid_user_grid_layouts.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_user_grid_layouts_InitializeLayout);
            this.grid_user_grid_layouts.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_user_grid_layouts_ClickCellButton);
            // 
            // cb_users
            // 
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Starter med søgetekst";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Indeholder søgetekst";
            this.cb_users.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cb_users.Location = new System.Drawing.Point(55, 28);
            this.cb_users.Name = "cb_users";
            this.cb_users.ReadOnly = true;
            this.cb_users.Size = new System.Drawing.Size(151, 21);
            this.cb_users.TabIndex = 115;
            this.cb_users.ValueChanged += new System.EventHandler(this.cb_users_ValueChanged);
            // 
            // label210
            // 
            this.label210.AutoSize = true;
            this.label210.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label210.Location = new System.Drawing.Point(52, 10);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(174, 13);
            this.label210.TabIndex = 1042;
            this.label210.Text = "Nulstilling gælder kun denne bruger";
            // 
            // ultraGroupBox22
            // 
            this.ultraGroupBox22.Controls.Add(this.ultraButton24);
            this.ultraGroupBox22.Controls.Add(this.ultraLabel38);
            this.ultraGroupBox22.Location = new System.Drawing.Point(5, 3);
            this.ultraGroupBox22.Name = "ultraGroupBox22";
            this.ultraGroupBox22.Size = new System.Drawing.Size(400, 83);
            this.ultraGroupBox22.TabIndex = 17;
            this.ultraGroupBox22.Text = "Grid layout";
            // 
            // ultraButton24
            // 
            this.ultraButton24.Location = new System.Drawing.Point(318, 47);
            this.ultraButton24.Name = "ultraButton24";
            this.ultraButton24.Size = new System.Drawing.Size(60, 29);
            this.ultraButton24.TabIndex = 10;
            this.ultraButton24.Text = "KØR";
            this.ultraButton24.Click += new System.EventHandler(this.ultraButton24_Click);
            // 
            // ultraLabel38
            // 
            appearance181.TextVAlignAsString = "Middle";
            this.ultraLabel38.Appearance = appearance181;
            this.ultraLabel38.Location = new System.Drawing.Point(6, 15);
            this.ultraLabel38.Name = "ultraLabel38";
            this.ultraLabel38.Size = new System.Drawing.Size(372, 45);
            this.ultraLabel38.TabIndex = 9;
            this.ultraLabel38.Text = "Slet alle grid layout på alle regnskaber.";
            // 
            // ultraTabPageControl16
            // 
            this.ultraTabPageControl16.Controls.Add(this.ultraPanel2);
            this.ultraTabPageControl16.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl16.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl16.Name = "ultraTabPageControl16";
            this.ultraTabPageControl16.Size = new System.Drawing.Size(1699, 879);
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraPanel4);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraPanel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.BrnUpdateOffset);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 143);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(1699, 736);
            this.ultraPanel2.TabIndex = 28;
            // 
            // ultraPanel4
            // 
            this.ultraPanel4.AutoScroll = true;
            // 
            // ultraPanel4.ClientArea
            // 
            this.ultraPanel4.ClientArea.Controls.Add(this.GridPostList);
            this.ultraPanel4.ClientArea.Controls.Add(this.GridOffsetList);
            this.ultraPanel4.ClientArea.Controls.Add(this.GridSupplierPosts);
            this.ultraPanel4.ClientArea.Controls.Add(this.GridCustomerPosts);
            this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel4.Location = new System.Drawing.Point(0, 49);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(1699, 687);
            this.ultraPanel4.TabIndex = 28;
            // 
            // GridPostList
            // 
            this.GridPostList.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            this.GridPostList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridPostList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridPostList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridPostList.DisplayLayout.MaxColScrollRegions = 1;
            this.GridPostList.DisplayLayout.MaxRowScrollRegions = 1;
        }
    }
}
