namespace Landaro.Salg.Forms
{
    partial class Sales_journal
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Navn");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Gruppe");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Navn");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sales_journal));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_2_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cb_select_report = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_selected = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ugb_debitor = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_debitor = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_debitor_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugb_ordrestatus = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_deb_groups = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_deb_groups_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Btn_submit = new Infragistics.Win.Misc.UltraButton();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_2_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_2_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_select_report)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_debitor)).BeginInit();
            this.ugb_debitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_debitor)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_debitor_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_ordrestatus)).BeginInit();
            this.ugb_ordrestatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_deb_groups)).BeginInit();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_deb_groups_all)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_2_Fill_Panel
            // 
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.cb_select_report);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel2);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.lbl_selected);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ugb_debitor);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ugb_ordrestatus);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.Btn_submit);
            this.FakPrompt_2_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_2_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_2_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_2_Fill_Panel.Name = "FakPrompt_2_Fill_Panel";
            this.FakPrompt_2_Fill_Panel.Size = new System.Drawing.Size(859, 553);
            this.FakPrompt_2_Fill_Panel.TabIndex = 0;
            // 
            // cb_select_report
            // 
            this.cb_select_report.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "Sales_Journal";
            valueListItem1.DisplayText = "Salgsjounal";
            valueListItem2.DataValue = "Sales_Journal_02";
            valueListItem2.DisplayText = "Salgsjounal (Ydelse Salg/Materiale)";
            valueListItem3.DataValue = "Sales_Journal_03";
            valueListItem3.DisplayText = "Salgsjounal (Grupperet på leveringsadressen)";
            valueListItem4.DataValue = "CustomerGrossMargin";
            valueListItem4.DisplayText = "Debitor DB/DG";
            this.cb_select_report.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.cb_select_report.LimitToList = true;
            this.cb_select_report.Location = new System.Drawing.Point(115, 505);
            this.cb_select_report.Name = "cb_select_report";
            this.cb_select_report.Nullable = false;
            this.cb_select_report.Size = new System.Drawing.Size(293, 21);
            this.cb_select_report.SyncWithCurrencyManager = true;
            this.cb_select_report.TabIndex = 50;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(25, 509);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(82, 23);
            this.ultraLabel2.TabIndex = 665;
            this.ultraLabel2.Text = "Vælg udskrift :";
            // 
            // lbl_selected
            // 
            this.lbl_selected.Location = new System.Drawing.Point(663, 510);
            this.lbl_selected.Name = "lbl_selected";
            this.lbl_selected.Size = new System.Drawing.Size(56, 23);
            this.lbl_selected.TabIndex = 649;
            this.lbl_selected.Text = "0 stk.";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(558, 510);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(108, 23);
            this.ultraLabel1.TabIndex = 648;
            this.ultraLabel1.Text = "Antal valgte debitor:";
            // 
            // ugb_debitor
            // 
            this.ugb_debitor.ContentPadding.Bottom = 3;
            this.ugb_debitor.ContentPadding.Left = 3;
            this.ugb_debitor.ContentPadding.Right = 3;
            this.ugb_debitor.ContentPadding.Top = 3;
            this.ugb_debitor.Controls.Add(this.lv_debitor);
            this.ugb_debitor.Controls.Add(this.ultraPanel1);
            this.ugb_debitor.Location = new System.Drawing.Point(272, 18);
            this.ugb_debitor.Name = "ugb_debitor";
            this.ugb_debitor.Size = new System.Drawing.Size(568, 469);
            this.ugb_debitor.TabIndex = 647;
            this.ugb_debitor.Text = "Debitor der skal med på listen";
            // 
            // lv_debitor
            // 
            this.lv_debitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_debitor.Location = new System.Drawing.Point(6, 39);
            appearance1.Image = global::Landaro.Salg.Properties.Resources._blank;
            this.lv_debitor.MainColumn.ItemAppearance = appearance1;
            this.lv_debitor.MainColumn.Text = "Debitor nr.";
            this.lv_debitor.MainColumn.Width = 100;
            this.lv_debitor.Name = "lv_debitor";
            this.lv_debitor.Size = new System.Drawing.Size(556, 424);
            ultraListViewSubItemColumn1.Key = "Navn";
            ultraListViewSubItemColumn1.Width = 110;
            ultraListViewSubItemColumn2.Key = "Gruppe";
            this.lv_debitor.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2});
            this.lv_debitor.TabIndex = 40;
            this.lv_debitor.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_debitor.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_debitor.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_debitor_ItemCheckStateChanged);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_debitor_all);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(556, 20);
            this.ultraPanel1.TabIndex = 666;
            // 
            // cb_debitor_all
            // 
            this.cb_debitor_all.Location = new System.Drawing.Point(2, 2);
            this.cb_debitor_all.Name = "cb_debitor_all";
            this.cb_debitor_all.Size = new System.Drawing.Size(150, 15);
            this.cb_debitor_all.TabIndex = 30;
            this.cb_debitor_all.Text = "Vælg alle";
            this.cb_debitor_all.CheckedChanged += new System.EventHandler(this.cb_debitor_all_CheckedChanged);
            // 
            // ugb_ordrestatus
            // 
            this.ugb_ordrestatus.ContentPadding.Bottom = 3;
            this.ugb_ordrestatus.ContentPadding.Left = 3;
            this.ugb_ordrestatus.ContentPadding.Right = 3;
            this.ugb_ordrestatus.ContentPadding.Top = 3;
            this.ugb_ordrestatus.Controls.Add(this.lv_deb_groups);
            this.ugb_ordrestatus.Controls.Add(this.ultraPanel3);
            this.ugb_ordrestatus.Location = new System.Drawing.Point(19, 18);
            this.ugb_ordrestatus.Name = "ugb_ordrestatus";
            this.ugb_ordrestatus.Size = new System.Drawing.Size(247, 469);
            this.ugb_ordrestatus.TabIndex = 646;
            this.ugb_ordrestatus.Text = "Vælg ud fra debitorgrupper";
            // 
            // lv_deb_groups
            // 
            this.lv_deb_groups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_deb_groups.Location = new System.Drawing.Point(6, 39);
            appearance2.Image = global::Landaro.Salg.Properties.Resources._blank;
            this.lv_deb_groups.MainColumn.ItemAppearance = appearance2;
            this.lv_deb_groups.MainColumn.Text = "Nr";
            this.lv_deb_groups.MainColumn.Width = 63;
            this.lv_deb_groups.Name = "lv_deb_groups";
            this.lv_deb_groups.Size = new System.Drawing.Size(235, 424);
            ultraListViewSubItemColumn3.Key = "Navn";
            ultraListViewSubItemColumn3.Width = 170;
            this.lv_deb_groups.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn3});
            this.lv_deb_groups.TabIndex = 20;
            this.lv_deb_groups.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_deb_groups.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_deb_groups.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_deb_groups.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_deb_groups_ItemCheckStateChanged);
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.cb_deb_groups_all);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel3.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(235, 20);
            this.ultraPanel3.TabIndex = 665;
            // 
            // cb_deb_groups_all
            // 
            this.cb_deb_groups_all.Location = new System.Drawing.Point(2, 2);
            this.cb_deb_groups_all.Name = "cb_deb_groups_all";
            this.cb_deb_groups_all.Size = new System.Drawing.Size(150, 15);
            this.cb_deb_groups_all.TabIndex = 10;
            this.cb_deb_groups_all.Text = "Vælg alle";
            this.cb_deb_groups_all.CheckedChanged += new System.EventHandler(this.cb_deb_groups_all_CheckedChanged);
            // 
            // Btn_submit
            // 
            appearance3.Image = global::Landaro.Salg.Properties.Resources.book;
            this.Btn_submit.Appearance = appearance3;
            this.Btn_submit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_submit.Enabled = false;
            this.Btn_submit.Location = new System.Drawing.Point(725, 499);
            this.Btn_submit.Name = "Btn_submit";
            this.Btn_submit.Padding = new System.Drawing.Size(10, 0);
            this.Btn_submit.ShowOutline = false;
            this.Btn_submit.Size = new System.Drawing.Size(109, 34);
            this.Btn_submit.TabIndex = 60;
            this.Btn_submit.Text = "Udfør";
            this.Btn_submit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn_submit.Click += new System.EventHandler(this.Btn_submit_Click);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Left
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Left";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 553);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(867, 32);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 553);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Top
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Top";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(875, 32);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 585);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(875, 8);
            // 
            // Sales_journal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 593);
            this.Controls.Add(this.FakPrompt_2_Fill_Panel);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Sales_journal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Salgsjournal";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SamleFakPrompt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_2_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_2_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_2_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_select_report)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_debitor)).EndInit();
            this.ugb_debitor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_debitor)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_debitor_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_ordrestatus)).EndInit();
            this.ugb_ordrestatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_deb_groups)).EndInit();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_deb_groups_all)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_2_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton Btn_submit;
        private Infragistics.Win.Misc.UltraGroupBox ugb_ordrestatus;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_deb_groups_all;
        private Infragistics.Win.Misc.UltraGroupBox ugb_debitor;
        private Infragistics.Win.Misc.UltraLabel lbl_selected;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinListView.UltraListView lv_debitor;
        private Infragistics.Win.UltraWinListView.UltraListView lv_deb_groups;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_debitor_all;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_select_report;
    }
}
