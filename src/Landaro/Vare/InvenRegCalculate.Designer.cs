namespace Landaro.Vare
{
    partial class InvenRegCalculate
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement3 = new Infragistics.Shared.DateTimeIncrement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvenRegCalculate));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_InvenRegCalculate_settings = new Infragistics.Win.Misc.UltraGroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cb_metode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.cb_delete_proposal = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_run_to_default_location = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.buValgAllLocations = new Infragistics.Win.Misc.UltraButton();
            this.progressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbcLokationer = new System.Windows.Forms.CheckedListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_item_no_to = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_item_no_from = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.dt_last_run_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dt_run_to_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dt_run_from_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cb_run_sales_order = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_minimize_proposal = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cb_run_work_order = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_auto_F5 = new System.Windows.Forms.Label();
            this.cb_run_project_order = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_run_purch_order = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.InvenRegCalculate_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcInvenJourName = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_InvenRegCalculate_settings)).BeginInit();
            this.gb_InvenRegCalculate_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_metode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_delete_proposal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_to_default_location)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_item_no_to)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_item_no_from)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_last_run_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_run_to_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_run_from_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_sales_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_minimize_proposal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_work_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_project_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_purch_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.InvenRegCalculate_Fill_Panel.ClientArea.SuspendLayout();
            this.InvenRegCalculate_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcInvenJourName)).BeginInit();
            this.tcInvenJourName.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gb_InvenRegCalculate_settings);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(477, 713);
            // 
            // gb_InvenRegCalculate_settings
            // 
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label14);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.cb_metode);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label12);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.cb_delete_proposal);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.cb_run_to_default_location);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label11);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.buValgAllLocations);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.progressBar1);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.ultraGroupBox1);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label10);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label8);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label6);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label5);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label3);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.tb_item_no_to);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label9);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.tb_item_no_from);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label7);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.dt_last_run_date);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.dt_run_to_date);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.dt_run_from_date);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.cb_run_sales_order);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.cb_minimize_proposal);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label4);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label1);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label2);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label13);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.cb_run_work_order);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.lbl_auto_F5);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.cb_run_project_order);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.cb_run_purch_order);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.ultraPictureBox1);
            this.gb_InvenRegCalculate_settings.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_InvenRegCalculate_settings.HeaderAppearance = appearance1;
            this.gb_InvenRegCalculate_settings.Location = new System.Drawing.Point(0, 0);
            this.gb_InvenRegCalculate_settings.Name = "gb_InvenRegCalculate_settings";
            this.gb_InvenRegCalculate_settings.Size = new System.Drawing.Size(477, 713);
            this.gb_InvenRegCalculate_settings.TabIndex = 559;
            this.gb_InvenRegCalculate_settings.Text = "Lagerdisponering (Behovsberegning)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(24, 47);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(43, 13);
            this.label14.TabIndex = 743;
            this.label14.Text = "Metode";
            // 
            // cb_metode
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.cb_metode.Appearance = appearance2;
            this.cb_metode.BackColor = System.Drawing.Color.White;
            this.cb_metode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_metode.Location = new System.Drawing.Point(96, 43);
            this.cb_metode.Name = "cb_metode";
            this.cb_metode.ReadOnly = true;
            this.cb_metode.Size = new System.Drawing.Size(276, 21);
            this.cb_metode.TabIndex = 742;
            this.cb_metode.Tag = "Generalt - Momskode";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(296, 533);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(78, 13);
            this.label12.TabIndex = 741;
            this.label12.Text = "Slet tidl. forslag";
            // 
            // cb_delete_proposal
            // 
            this.cb_delete_proposal.AutoSize = true;
            this.cb_delete_proposal.Enabled = false;
            this.cb_delete_proposal.Location = new System.Drawing.Point(380, 533);
            this.cb_delete_proposal.Name = "cb_delete_proposal";
            this.cb_delete_proposal.Size = new System.Drawing.Size(14, 13);
            this.cb_delete_proposal.TabIndex = 740;
            // 
            // cb_run_to_default_location
            // 
            this.cb_run_to_default_location.AutoSize = true;
            this.cb_run_to_default_location.Cursor = System.Windows.Forms.Cursors.Default;
            this.cb_run_to_default_location.Enabled = false;
            this.cb_run_to_default_location.Location = new System.Drawing.Point(380, 441);
            this.cb_run_to_default_location.Name = "cb_run_to_default_location";
            this.cb_run_to_default_location.Size = new System.Drawing.Size(14, 13);
            this.cb_run_to_default_location.TabIndex = 738;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Cursor = System.Windows.Forms.Cursors.No;
            this.label11.Location = new System.Drawing.Point(246, 441);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(128, 13);
            this.label11.TabIndex = 739;
            this.label11.Text = "Indkøb altid til hovedlager";
            // 
            // buValgAllLocations
            // 
            appearance3.StyleLibraryName = "LandaroStyle";
            appearance3.StyleResourceName = "btn_blue_120_40";
            this.buValgAllLocations.Appearance = appearance3;
            this.buValgAllLocations.Location = new System.Drawing.Point(315, 366);
            this.buValgAllLocations.Name = "buValgAllLocations";
            this.buValgAllLocations.Padding = new System.Drawing.Size(3, 0);
            this.buValgAllLocations.ShowOutline = false;
            this.buValgAllLocations.Size = new System.Drawing.Size(120, 40);
            this.buValgAllLocations.TabIndex = 737;
            this.buValgAllLocations.Text = "Vælg alle lokationer";
            this.buValgAllLocations.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buValgAllLocations.Click += new System.EventHandler(this.buValgAllLocations_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(16, 570);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(443, 21);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 735;
            this.progressBar1.Text = "[Formatted]";
            // 
            // ultraGroupBox1
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox1.Appearance = appearance4;
            this.ultraGroupBox1.ContentPadding.Bottom = 3;
            this.ultraGroupBox1.ContentPadding.Left = 3;
            this.ultraGroupBox1.ContentPadding.Right = 3;
            this.ultraGroupBox1.ContentPadding.Top = 3;
            this.ultraGroupBox1.Controls.Add(this.lbcLokationer);
            this.ultraGroupBox1.Location = new System.Drawing.Point(6, 165);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(465, 195);
            this.ultraGroupBox1.TabIndex = 685;
            this.ultraGroupBox1.Text = "Lokationer";
            // 
            // lbcLokationer
            // 
            this.lbcLokationer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbcLokationer.CheckOnClick = true;
            this.lbcLokationer.ColumnWidth = 120;
            this.lbcLokationer.HorizontalScrollbar = true;
            this.lbcLokationer.Location = new System.Drawing.Point(6, 19);
            this.lbcLokationer.Margin = new System.Windows.Forms.Padding(5);
            this.lbcLokationer.MultiColumn = true;
            this.lbcLokationer.Name = "lbcLokationer";
            this.lbcLokationer.ScrollAlwaysVisible = true;
            this.lbcLokationer.Size = new System.Drawing.Size(445, 167);
            this.lbcLokationer.TabIndex = 10;
            this.lbcLokationer.TabStop = false;
            this.lbcLokationer.ThreeDCheckBoxes = true;
            this.lbcLokationer.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lbcLokationer_ItemCheck);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(26, 517);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(124, 13);
            this.label10.TabIndex = 684;
            this.label10.Text = "Sidste behovsberegning!";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(234, 73);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(18, 13);
            this.label8.TabIndex = 683;
            this.label8.Text = "Til";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(93, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 13);
            this.label6.TabIndex = 682;
            this.label6.Text = "Fra";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 13);
            this.label5.TabIndex = 681;
            this.label5.Text = "Dato";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(234, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 680;
            this.label3.Text = "F5=Søg";
            this.label3.Visible = false;
            // 
            // tb_item_no_to
            // 
            this.tb_item_no_to.Location = new System.Drawing.Point(237, 116);
            this.tb_item_no_to.Name = "tb_item_no_to";
            this.tb_item_no_to.Size = new System.Drawing.Size(135, 21);
            this.tb_item_no_to.TabIndex = 678;
            this.tb_item_no_to.Visible = false;
            this.tb_item_no_to.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_item_no_to_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(93, 140);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 13);
            this.label9.TabIndex = 677;
            this.label9.Text = "F5=Søg";
            this.label9.Visible = false;
            // 
            // tb_item_no_from
            // 
            this.tb_item_no_from.Location = new System.Drawing.Point(96, 116);
            this.tb_item_no_from.Name = "tb_item_no_from";
            this.tb_item_no_from.Size = new System.Drawing.Size(135, 21);
            this.tb_item_no_from.TabIndex = 675;
            this.tb_item_no_from.Visible = false;
            this.tb_item_no_from.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_item_no_from_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(24, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 676;
            this.label7.Text = "Varenummer";
            this.label7.Visible = false;
            // 
            // dt_last_run_date
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.TextHAlignAsString = "Center";
            this.dt_last_run_date.Appearance = appearance5;
            this.dt_last_run_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dt_last_run_date.BackColor = System.Drawing.Color.White;
            this.dt_last_run_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dt_last_run_date.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dt_last_run_date.Enabled = false;
            this.dt_last_run_date.Location = new System.Drawing.Point(29, 533);
            this.dt_last_run_date.MaskInput = "{date} {time}";
            this.dt_last_run_date.Name = "dt_last_run_date";
            this.dt_last_run_date.NullText = "00-00-0000";
            this.dt_last_run_date.ReadOnly = true;
            this.dt_last_run_date.Size = new System.Drawing.Size(135, 21);
            dateTimeIncrement1.Days = 1;
            this.dt_last_run_date.SpinIncrement = dateTimeIncrement1;
            this.dt_last_run_date.TabIndex = 674;
            this.dt_last_run_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dt_last_run_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // dt_run_to_date
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.TextHAlignAsString = "Center";
            this.dt_run_to_date.Appearance = appearance6;
            this.dt_run_to_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dt_run_to_date.BackColor = System.Drawing.Color.White;
            this.dt_run_to_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dt_run_to_date.Location = new System.Drawing.Point(237, 89);
            this.dt_run_to_date.MaskInput = "{date}";
            this.dt_run_to_date.Name = "dt_run_to_date";
            this.dt_run_to_date.NullText = "00-00-0000";
            this.dt_run_to_date.Size = new System.Drawing.Size(135, 21);
            dateTimeIncrement2.Days = 1;
            this.dt_run_to_date.SpinIncrement = dateTimeIncrement2;
            this.dt_run_to_date.TabIndex = 673;
            this.dt_run_to_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dt_run_to_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // dt_run_from_date
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.TextHAlignAsString = "Center";
            this.dt_run_from_date.Appearance = appearance7;
            this.dt_run_from_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dt_run_from_date.BackColor = System.Drawing.Color.White;
            this.dt_run_from_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dt_run_from_date.Location = new System.Drawing.Point(96, 89);
            this.dt_run_from_date.MaskInput = "{date}";
            this.dt_run_from_date.Name = "dt_run_from_date";
            this.dt_run_from_date.NullText = "00-00-0000";
            this.dt_run_from_date.Size = new System.Drawing.Size(135, 21);
            dateTimeIncrement3.Days = 1;
            this.dt_run_from_date.SpinIncrement = dateTimeIncrement3;
            this.dt_run_from_date.TabIndex = 672;
            this.dt_run_from_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dt_run_from_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // cb_run_sales_order
            // 
            this.cb_run_sales_order.AutoSize = true;
            this.cb_run_sales_order.Enabled = false;
            this.cb_run_sales_order.Location = new System.Drawing.Point(193, 375);
            this.cb_run_sales_order.Name = "cb_run_sales_order";
            this.cb_run_sales_order.Size = new System.Drawing.Size(14, 13);
            this.cb_run_sales_order.TabIndex = 50;
            // 
            // cb_minimize_proposal
            // 
            this.cb_minimize_proposal.AutoSize = true;
            this.cb_minimize_proposal.Cursor = System.Windows.Forms.Cursors.Default;
            this.cb_minimize_proposal.Enabled = false;
            this.cb_minimize_proposal.Location = new System.Drawing.Point(380, 422);
            this.cb_minimize_proposal.Name = "cb_minimize_proposal";
            this.cb_minimize_proposal.Size = new System.Drawing.Size(14, 13);
            this.cb_minimize_proposal.TabIndex = 670;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(93, 375);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 631;
            this.label4.Text = "Medtag salgsordre";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(94, 441);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 655;
            this.label1.Text = "Medtag købsordre";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(83, 394);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 657;
            this.label2.Text = "Medtag arbejdsordre";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Cursor = System.Windows.Forms.Cursors.No;
            this.label13.Location = new System.Drawing.Point(271, 422);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(103, 13);
            this.label13.TabIndex = 671;
            this.label13.Text = "Minimer antal forslag";
            // 
            // cb_run_work_order
            // 
            this.cb_run_work_order.AutoSize = true;
            this.cb_run_work_order.Enabled = false;
            this.cb_run_work_order.Location = new System.Drawing.Point(193, 394);
            this.cb_run_work_order.Name = "cb_run_work_order";
            this.cb_run_work_order.Size = new System.Drawing.Size(14, 13);
            this.cb_run_work_order.TabIndex = 70;
            // 
            // lbl_auto_F5
            // 
            this.lbl_auto_F5.AutoSize = true;
            this.lbl_auto_F5.Location = new System.Drawing.Point(85, 413);
            this.lbl_auto_F5.Name = "lbl_auto_F5";
            this.lbl_auto_F5.Size = new System.Drawing.Size(102, 13);
            this.lbl_auto_F5.TabIndex = 659;
            this.lbl_auto_F5.Text = "Medtag projektordre";
            // 
            // cb_run_project_order
            // 
            this.cb_run_project_order.AutoSize = true;
            this.cb_run_project_order.Enabled = false;
            this.cb_run_project_order.Location = new System.Drawing.Point(193, 413);
            this.cb_run_project_order.Name = "cb_run_project_order";
            this.cb_run_project_order.Size = new System.Drawing.Size(14, 13);
            this.cb_run_project_order.TabIndex = 80;
            // 
            // cb_run_purch_order
            // 
            this.cb_run_purch_order.AutoSize = true;
            this.cb_run_purch_order.Enabled = false;
            this.cb_run_purch_order.Location = new System.Drawing.Point(193, 441);
            this.cb_run_purch_order.Name = "cb_run_purch_order";
            this.cb_run_purch_order.Size = new System.Drawing.Size(14, 13);
            this.cb_run_purch_order.TabIndex = 60;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(35, 366);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(12, 12);
            this.ultraPictureBox1.TabIndex = 660;
            this.ultraPictureBox1.Visible = false;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Top
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Top";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(497, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Bottom
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 794);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Bottom";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(497, 8);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Left
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Left";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 739);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Right
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(489, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Right";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 739);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // InvenRegCalculate_Fill_Panel
            // 
            this.InvenRegCalculate_Fill_Panel.ClientArea.Controls.Add(this.tcInvenJourName);
            this.InvenRegCalculate_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.InvenRegCalculate_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvenRegCalculate_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.InvenRegCalculate_Fill_Panel.Name = "InvenRegCalculate_Fill_Panel";
            this.InvenRegCalculate_Fill_Panel.Size = new System.Drawing.Size(481, 739);
            this.InvenRegCalculate_Fill_Panel.TabIndex = 8;
            // 
            // tcInvenJourName
            // 
            this.tcInvenJourName.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcInvenJourName.Controls.Add(this.ultraTabPageControl2);
            this.tcInvenJourName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcInvenJourName.Location = new System.Drawing.Point(0, 0);
            this.tcInvenJourName.Name = "tcInvenJourName";
            this.tcInvenJourName.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcInvenJourName.Size = new System.Drawing.Size(481, 739);
            this.tcInvenJourName.TabIndex = 16;
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "Generelt";
            this.tcInvenJourName.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(477, 713);
            // 
            // InvenRegCalculate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 802);
            this.Controls.Add(this.InvenRegCalculate_Fill_Panel);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Top);
            this.Name = "InvenRegCalculate";
            this.Text = "InvenRegCalculate";
            this.Load += new System.EventHandler(this.InvenRegCalculate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InvenRegCalculate_KeyDown);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_InvenRegCalculate_settings)).EndInit();
            this.gb_InvenRegCalculate_settings.ResumeLayout(false);
            this.gb_InvenRegCalculate_settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_metode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_delete_proposal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_to_default_location)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_item_no_to)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_item_no_from)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_last_run_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_run_to_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_run_from_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_sales_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_minimize_proposal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_work_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_project_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_purch_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.InvenRegCalculate_Fill_Panel.ClientArea.ResumeLayout(false);
            this.InvenRegCalculate_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcInvenJourName)).EndInit();
            this.tcInvenJourName.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel InvenRegCalculate_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcInvenJourName;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gb_InvenRegCalculate_settings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_sales_order;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_minimize_proposal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_work_order;
        private System.Windows.Forms.Label lbl_auto_F5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_project_order;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_purch_order;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dt_last_run_date;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dt_run_to_date;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dt_run_from_date;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_item_no_to;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_item_no_from;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label13;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.CheckedListBox lbcLokationer;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar progressBar1;
        private Infragistics.Win.Misc.UltraButton buValgAllLocations;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_to_default_location;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_delete_proposal;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_metode;
    }
}
