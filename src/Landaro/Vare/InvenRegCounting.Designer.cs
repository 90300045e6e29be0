namespace Landaro.Vare
{
    partial class InvenRegCounting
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvenRegCounting));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_InvenRegCalculate_settings = new Infragistics.Win.Misc.UltraGroupBox();
            this.buValgAllLocations = new Infragistics.Win.Misc.UltraButton();
            this.progressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbcLokationer = new System.Windows.Forms.CheckedListBox();
            this.cb_run_sales_order = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_run_work_order = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_auto_F5 = new System.Windows.Forms.Label();
            this.cb_run_project_order = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.InvenRegCalculate_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcInvenJourName = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.buRun = new Infragistics.Win.Misc.UltraButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_run_null = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_InvenRegCalculate_settings)).BeginInit();
            this.gb_InvenRegCalculate_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_sales_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_work_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_project_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.InvenRegCalculate_Fill_Panel.ClientArea.SuspendLayout();
            this.InvenRegCalculate_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcInvenJourName)).BeginInit();
            this.tcInvenJourName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_null)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gb_InvenRegCalculate_settings);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(477, 504);
            // 
            // gb_InvenRegCalculate_settings
            // 
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label1);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.cb_run_null);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.buRun);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.buValgAllLocations);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.progressBar1);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.ultraGroupBox1);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.cb_run_sales_order);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label4);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.label2);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.cb_run_work_order);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.lbl_auto_F5);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.cb_run_project_order);
            this.gb_InvenRegCalculate_settings.Controls.Add(this.ultraPictureBox1);
            this.gb_InvenRegCalculate_settings.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gb_InvenRegCalculate_settings.HeaderAppearance = appearance1;
            this.gb_InvenRegCalculate_settings.Location = new System.Drawing.Point(0, 0);
            this.gb_InvenRegCalculate_settings.Name = "gb_InvenRegCalculate_settings";
            this.gb_InvenRegCalculate_settings.Size = new System.Drawing.Size(477, 504);
            this.gb_InvenRegCalculate_settings.TabIndex = 559;
            this.gb_InvenRegCalculate_settings.Text = "Lageroptælling (Udvælgelse pr. lagersted)";
            // 
            // buValgAllLocations
            // 
            appearance2.StyleLibraryName = "LandaroStyle";
            appearance2.StyleResourceName = "btn_blue_120_40";
            this.buValgAllLocations.Appearance = appearance2;
            this.buValgAllLocations.Location = new System.Drawing.Point(314, 223);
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
            this.progressBar1.Location = new System.Drawing.Point(13, 344);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(443, 21);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 735;
            this.progressBar1.Text = "[Formatted]";
            // 
            // ultraGroupBox1
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox1.Appearance = appearance3;
            this.ultraGroupBox1.ContentPadding.Bottom = 3;
            this.ultraGroupBox1.ContentPadding.Left = 3;
            this.ultraGroupBox1.ContentPadding.Right = 3;
            this.ultraGroupBox1.ContentPadding.Top = 3;
            this.ultraGroupBox1.Controls.Add(this.lbcLokationer);
            this.ultraGroupBox1.Location = new System.Drawing.Point(5, 22);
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
            this.lbcLokationer.Location = new System.Drawing.Point(9, 17);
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
            // cb_run_sales_order
            // 
            this.cb_run_sales_order.AutoSize = true;
            this.cb_run_sales_order.Enabled = false;
            this.cb_run_sales_order.Location = new System.Drawing.Point(192, 232);
            this.cb_run_sales_order.Name = "cb_run_sales_order";
            this.cb_run_sales_order.Size = new System.Drawing.Size(14, 13);
            this.cb_run_sales_order.TabIndex = 50;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(92, 232);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 631;
            this.label4.Text = "Medtag salgsordre";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(82, 251);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 657;
            this.label2.Text = "Medtag arbejdsordre";
            // 
            // cb_run_work_order
            // 
            this.cb_run_work_order.AutoSize = true;
            this.cb_run_work_order.Enabled = false;
            this.cb_run_work_order.Location = new System.Drawing.Point(192, 251);
            this.cb_run_work_order.Name = "cb_run_work_order";
            this.cb_run_work_order.Size = new System.Drawing.Size(14, 13);
            this.cb_run_work_order.TabIndex = 70;
            // 
            // lbl_auto_F5
            // 
            this.lbl_auto_F5.AutoSize = true;
            this.lbl_auto_F5.Location = new System.Drawing.Point(84, 270);
            this.lbl_auto_F5.Name = "lbl_auto_F5";
            this.lbl_auto_F5.Size = new System.Drawing.Size(102, 13);
            this.lbl_auto_F5.TabIndex = 659;
            this.lbl_auto_F5.Text = "Medtag projektordre";
            // 
            // cb_run_project_order
            // 
            this.cb_run_project_order.AutoSize = true;
            this.cb_run_project_order.Enabled = false;
            this.cb_run_project_order.Location = new System.Drawing.Point(192, 270);
            this.cb_run_project_order.Name = "cb_run_project_order";
            this.cb_run_project_order.Size = new System.Drawing.Size(14, 13);
            this.cb_run_project_order.TabIndex = 80;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
            this.ultraPictureBox1.Location = new System.Drawing.Point(35, 233);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(12, 12);
            this.ultraPictureBox1.TabIndex = 660;
            this.ultraPictureBox1.Visible = false;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Top
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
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
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 585);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Bottom";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(497, 8);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Left
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Left";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 530);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Right
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(489, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Right";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 530);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // InvenRegCalculate_Fill_Panel
            // 
            this.InvenRegCalculate_Fill_Panel.ClientArea.Controls.Add(this.tcInvenJourName);
            this.InvenRegCalculate_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.InvenRegCalculate_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvenRegCalculate_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.InvenRegCalculate_Fill_Panel.Name = "InvenRegCalculate_Fill_Panel";
            this.InvenRegCalculate_Fill_Panel.Size = new System.Drawing.Size(481, 530);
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
            this.tcInvenJourName.Size = new System.Drawing.Size(481, 530);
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
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(477, 504);
            // 
            // buRun
            // 
            appearance4.StyleLibraryName = "LandaroStyle";
            appearance4.StyleResourceName = "btn_blue_120_40";
            this.buRun.Appearance = appearance4;
            this.buRun.Location = new System.Drawing.Point(314, 283);
            this.buRun.Name = "buRun";
            this.buRun.Padding = new System.Drawing.Size(3, 0);
            this.buRun.ShowOutline = false;
            this.buRun.Size = new System.Drawing.Size(120, 40);
            this.buRun.TabIndex = 738;
            this.buRun.Text = "Kør udvælgelse";
            this.buRun.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buRun.Click += new System.EventHandler(this.buRun_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(79, 310);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 740;
            this.label1.Text = "Medtag beholdning 0";
            // 
            // cb_run_null
            // 
            this.cb_run_null.AutoSize = true;
            this.cb_run_null.Enabled = false;
            this.cb_run_null.Location = new System.Drawing.Point(192, 310);
            this.cb_run_null.Name = "cb_run_null";
            this.cb_run_null.Size = new System.Drawing.Size(14, 13);
            this.cb_run_null.TabIndex = 739;
            // 
            // InvenRegCounting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 593);
            this.Controls.Add(this.InvenRegCalculate_Fill_Panel);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Top);
            this.Name = "InvenRegCounting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Optælling pr. lagersted";
            this.Load += new System.EventHandler(this.InvenRegCalculate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InvenRegCalculate_KeyDown);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_InvenRegCalculate_settings)).EndInit();
            this.gb_InvenRegCalculate_settings.ResumeLayout(false);
            this.gb_InvenRegCalculate_settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_sales_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_work_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_project_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.InvenRegCalculate_Fill_Panel.ClientArea.ResumeLayout(false);
            this.InvenRegCalculate_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcInvenJourName)).EndInit();
            this.tcInvenJourName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_null)).EndInit();
            this.ResumeLayout(false);

        }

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
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_work_order;
        private System.Windows.Forms.Label lbl_auto_F5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_project_order;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.CheckedListBox lbcLokationer;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar progressBar1;
        private Infragistics.Win.Misc.UltraButton buValgAllLocations;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_null;
        private Infragistics.Win.Misc.UltraButton buRun;
    }
}
