namespace Landaro.Vare
{
    partial class inven_pick_list_more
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(inven_pick_list_more));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridSamlevare_more = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gbSamlevare = new Infragistics.Win.Misc.UltraGroupBox();
            this.rb_Is_item_group = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.label58 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.tb_vare_navn_part = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_vare_nummer_part = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_vare_navn_main = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_vare_nummer_main = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tc_lines = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSamlevare_more)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSamlevare)).BeginInit();
            this.gbSamlevare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rb_Is_item_group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vare_navn_part)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vare_nummer_part)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vare_navn_main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vare_nummer_main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tc_lines)).BeginInit();
            this.tc_lines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridSamlevare_more);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1074, 425);
            // 
            // gridSamlevare_more
            // 
            this.gridSamlevare_more.AllowDrop = true;
            this.gridSamlevare_more.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridSamlevare_more.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridSamlevare_more.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridSamlevare_more.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridSamlevare_more.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridSamlevare_more.DisplayLayout.GroupByBox.Hidden = true;
            this.gridSamlevare_more.DisplayLayout.MaxColScrollRegions = 1;
            this.gridSamlevare_more.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridSamlevare_more.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridSamlevare_more.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridSamlevare_more.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridSamlevare_more.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridSamlevare_more.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridSamlevare_more.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridSamlevare_more.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridSamlevare_more.DisplayLayout.Override.CellPadding = 0;
            this.gridSamlevare_more.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.gridSamlevare_more.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridSamlevare_more.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridSamlevare_more.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridSamlevare_more.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridSamlevare_more.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridSamlevare_more.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridSamlevare_more.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridSamlevare_more.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridSamlevare_more.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridSamlevare_more.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridSamlevare_more.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridSamlevare_more.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSamlevare_more.Location = new System.Drawing.Point(0, 0);
            this.gridSamlevare_more.Name = "gridSamlevare_more";
            this.gridSamlevare_more.Size = new System.Drawing.Size(1074, 425);
            this.gridSamlevare_more.TabIndex = 8;
            this.gridSamlevare_more.Text = "gridSamlevare_more";
            this.gridSamlevare_more.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridSamlevare_more_InitializeLayout);
            this.gridSamlevare_more.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridSamlevare_more_AfterRowUpdate);
            this.gridSamlevare_more.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridSamlevare_more_BeforeRowActivate);
            this.gridSamlevare_more.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.gridSamlevare_more_BeforeRowUpdate);
            this.gridSamlevare_more.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridSamlevare_more_ClickCellButton);
            this.gridSamlevare_more.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.gridSamlevare_more_BeforeCellDeactivate);
            this.gridSamlevare_more.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.gridSamlevare_more_SelectionDrag);
            this.gridSamlevare_more.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridSamlevare_more_DoubleClickRow);
            this.gridSamlevare_more.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridSamlevare_more_DragDrop);
            this.gridSamlevare_more.DragOver += new System.Windows.Forms.DragEventHandler(this.gridSamlevare_more_DragOver);
            this.gridSamlevare_more.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridSamlevare_more_KeyDown);
            this.gridSamlevare_more.Leave += new System.EventHandler(this.gridSamlevare_more_Leave);
            this.gridSamlevare_more.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridSamlevare_more_MouseClick);
            this.gridSamlevare_more.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridSamlevare_more_MouseDown);
            // 
            // gbSamlevare
            // 
            this.gbSamlevare.Controls.Add(this.rb_Is_item_group);
            this.gbSamlevare.Controls.Add(this.label58);
            this.gbSamlevare.Controls.Add(this.label1);
            this.gbSamlevare.Controls.Add(this.label51);
            this.gbSamlevare.Controls.Add(this.tb_vare_navn_part);
            this.gbSamlevare.Controls.Add(this.tb_vare_nummer_part);
            this.gbSamlevare.Controls.Add(this.tb_vare_navn_main);
            this.gbSamlevare.Controls.Add(this.tb_vare_nummer_main);
            this.gbSamlevare.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSamlevare.Location = new System.Drawing.Point(0, 0);
            this.gbSamlevare.Name = "gbSamlevare";
            this.gbSamlevare.Size = new System.Drawing.Size(1084, 126);
            this.gbSamlevare.TabIndex = 9;
            this.gbSamlevare.Text = "Hovedvarenummer oplysninger";
            // 
            // rb_Is_item_group
            // 
            this.rb_Is_item_group.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "Ja";
            valueListItem2.DataValue = 0;
            valueListItem2.DisplayText = "Nej";
            this.rb_Is_item_group.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.rb_Is_item_group.Location = new System.Drawing.Point(363, 83);
            this.rb_Is_item_group.Name = "rb_Is_item_group";
            this.rb_Is_item_group.Size = new System.Drawing.Size(77, 15);
            this.rb_Is_item_group.TabIndex = 680;
            this.rb_Is_item_group.ValueChanged += new System.EventHandler(this.rb_Is_item_group_ValueChanged);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(11, 83);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(347, 13);
            this.label58.TabIndex = 679;
            this.label58.Text = "Varegruppe liste (variabel stykliste hentes med alle vare i en varegruppe)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(548, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 56;
            this.label1.Text = "Part";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(11, 34);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(30, 13);
            this.label51.TabIndex = 55;
            this.label51.Text = "Main";
            // 
            // tb_vare_navn_part
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.tb_vare_navn_part.Appearance = appearance1;
            this.tb_vare_navn_part.BackColor = System.Drawing.Color.White;
            this.tb_vare_navn_part.Location = new System.Drawing.Point(706, 30);
            this.tb_vare_navn_part.MaxLength = 20;
            this.tb_vare_navn_part.Name = "tb_vare_navn_part";
            this.tb_vare_navn_part.ReadOnly = true;
            this.tb_vare_navn_part.Size = new System.Drawing.Size(350, 21);
            this.tb_vare_navn_part.TabIndex = 24;
            this.tb_vare_navn_part.TabStop = false;
            // 
            // tb_vare_nummer_part
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.tb_vare_nummer_part.Appearance = appearance2;
            this.tb_vare_nummer_part.BackColor = System.Drawing.Color.White;
            this.tb_vare_nummer_part.Location = new System.Drawing.Point(580, 30);
            this.tb_vare_nummer_part.MaxLength = 20;
            this.tb_vare_nummer_part.Name = "tb_vare_nummer_part";
            this.tb_vare_nummer_part.ReadOnly = true;
            this.tb_vare_nummer_part.Size = new System.Drawing.Size(120, 21);
            this.tb_vare_nummer_part.TabIndex = 23;
            this.tb_vare_nummer_part.TabStop = false;
            // 
            // tb_vare_navn_main
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.tb_vare_navn_main.Appearance = appearance3;
            this.tb_vare_navn_main.BackColor = System.Drawing.Color.White;
            this.tb_vare_navn_main.Location = new System.Drawing.Point(173, 30);
            this.tb_vare_navn_main.MaxLength = 20;
            this.tb_vare_navn_main.Name = "tb_vare_navn_main";
            this.tb_vare_navn_main.ReadOnly = true;
            this.tb_vare_navn_main.Size = new System.Drawing.Size(350, 21);
            this.tb_vare_navn_main.TabIndex = 22;
            this.tb_vare_navn_main.TabStop = false;
            // 
            // tb_vare_nummer_main
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.tb_vare_nummer_main.Appearance = appearance4;
            this.tb_vare_nummer_main.BackColor = System.Drawing.Color.White;
            this.tb_vare_nummer_main.Location = new System.Drawing.Point(47, 30);
            this.tb_vare_nummer_main.MaxLength = 20;
            this.tb_vare_nummer_main.Name = "tb_vare_nummer_main";
            this.tb_vare_nummer_main.ReadOnly = true;
            this.tb_vare_nummer_main.Size = new System.Drawing.Size(120, 21);
            this.tb_vare_nummer_main.TabIndex = 21;
            this.tb_vare_nummer_main.TabStop = false;
            // 
            // tc_lines
            // 
            this.tc_lines.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tc_lines.Controls.Add(this.ultraTabPageControl1);
            this.tc_lines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_lines.Location = new System.Drawing.Point(3, 16);
            this.tc_lines.Name = "tc_lines";
            this.tc_lines.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tc_lines.Size = new System.Drawing.Size(1078, 451);
            this.tc_lines.TabIndex = 561;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            this.tc_lines.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.tc_lines.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(637, 353);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1074, 425);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.tc_lines);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 126);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1084, 470);
            this.ultraGroupBox1.TabIndex = 560;
            this.ultraGroupBox1.Text = "Salg (Egenproduktion stykliste)";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 596);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(1084, 65);
            this.ultraGroupBox2.TabIndex = 561;
            // 
            // inven_pick_list_more
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 661);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.gbSamlevare);
            this.Controls.Add(this.ultraGroupBox2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "inven_pick_list_more";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Variabel stykliste opbygning";
            this.Load += new System.EventHandler(this.inven_pick_list_more_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSamlevare_more)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSamlevare)).EndInit();
            this.gbSamlevare.ResumeLayout(false);
            this.gbSamlevare.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rb_Is_item_group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vare_navn_part)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vare_nummer_part)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vare_navn_main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vare_nummer_main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tc_lines)).EndInit();
            this.tc_lines.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox gbSamlevare;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tc_lines;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridSamlevare_more;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_vare_navn_main;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_vare_nummer_main;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_vare_navn_part;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_vare_nummer_part;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label51;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rb_Is_item_group;
        private System.Windows.Forms.Label label58;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
    }
}
