namespace Landaro.Salg
{
    partial class SamleFakPrompt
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
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Text");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Total");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("OrdreStatus");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SamleFakPrompt));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_2_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cb_main_invoice = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ugb_ordrestatus = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_ordrestatus = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_ordrestatus_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_data_invoices = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_head_invoices = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_data_main_invoice = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_head_main_invoice = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_data_debitor = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_head_debitor = new Infragistics.Win.Misc.UltraLabel();
            this.ugb_invoices = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_invoices = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_invoices_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_debitor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_Debitor = new System.Windows.Forms.Label();
            this.lbl_main_invoice = new System.Windows.Forms.Label();
            this.Btn_submit = new Infragistics.Win.Misc.UltraButton();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_2_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_2_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_main_invoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_ordrestatus)).BeginInit();
            this.ugb_ordrestatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_ordrestatus)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_ordrestatus_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_invoices)).BeginInit();
            this.ugb_invoices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_invoices)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoices_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_debitor)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_2_Fill_Panel
            // 
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.cb_main_invoice);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ugb_ordrestatus);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.lbl_data_invoices);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.lbl_head_invoices);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.lbl_data_main_invoice);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.lbl_head_main_invoice);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.lbl_data_debitor);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.lbl_head_debitor);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ugb_invoices);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.cb_debitor);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.lbl_Debitor);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.lbl_main_invoice);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.Btn_submit);
            this.FakPrompt_2_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_2_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_2_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_2_Fill_Panel.Name = "FakPrompt_2_Fill_Panel";
            this.FakPrompt_2_Fill_Panel.Size = new System.Drawing.Size(788, 409);
            this.FakPrompt_2_Fill_Panel.TabIndex = 0;
            // 
            // cb_main_invoice
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.cb_main_invoice.Appearance = appearance1;
            this.cb_main_invoice.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_main_invoice.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_main_invoice.DisplayLayout.Appearance = appearance2;
            this.cb_main_invoice.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_main_invoice.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_main_invoice.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_main_invoice.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.cb_main_invoice.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_main_invoice.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.cb_main_invoice.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_main_invoice.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_main_invoice.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_main_invoice.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.cb_main_invoice.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_main_invoice.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.cb_main_invoice.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_main_invoice.DisplayLayout.Override.CellAppearance = appearance9;
            this.cb_main_invoice.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_main_invoice.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_main_invoice.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.cb_main_invoice.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.cb_main_invoice.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_main_invoice.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.cb_main_invoice.DisplayLayout.Override.RowAppearance = appearance12;
            this.cb_main_invoice.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_main_invoice.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.cb_main_invoice.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_main_invoice.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_main_invoice.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_main_invoice.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_main_invoice.Location = new System.Drawing.Point(106, 54);
            this.cb_main_invoice.Name = "cb_main_invoice";
            this.cb_main_invoice.Size = new System.Drawing.Size(135, 22);
            this.cb_main_invoice.TabIndex = 653;
            this.cb_main_invoice.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_main_invoice_InitializeLayout);
            this.cb_main_invoice.ValueChanged += new System.EventHandler(this.cb_main_invoice_ValueChanged);
            // 
            // ugb_ordrestatus
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.ugb_ordrestatus.Appearance = appearance14;
            this.ugb_ordrestatus.ContentPadding.Bottom = 3;
            this.ugb_ordrestatus.ContentPadding.Left = 3;
            this.ugb_ordrestatus.ContentPadding.Right = 3;
            this.ugb_ordrestatus.ContentPadding.Top = 3;
            this.ugb_ordrestatus.Controls.Add(this.lv_ordrestatus);
            this.ugb_ordrestatus.Controls.Add(this.ultraPanel2);
            this.ugb_ordrestatus.Enabled = false;
            this.ugb_ordrestatus.Location = new System.Drawing.Point(19, 86);
            this.ugb_ordrestatus.Name = "ugb_ordrestatus";
            this.ugb_ordrestatus.Size = new System.Drawing.Size(222, 177);
            this.ugb_ordrestatus.TabIndex = 646;
            this.ugb_ordrestatus.Text = "Ordre status";
            // 
            // lv_ordrestatus
            // 
            this.lv_ordrestatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ordrestatus.Location = new System.Drawing.Point(6, 39);
            appearance15.Image = global::Landaro.Salg.Properties.Resources._blank;
            this.lv_ordrestatus.MainColumn.ItemAppearance = appearance15;
            this.lv_ordrestatus.Name = "lv_ordrestatus";
            this.lv_ordrestatus.Size = new System.Drawing.Size(210, 132);
            this.lv_ordrestatus.TabIndex = 647;
            this.lv_ordrestatus.Text = "ultraListView1";
            this.lv_ordrestatus.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lv_ordrestatus.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_ordrestatus.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_ordrestatus_ItemCheckStateChanged);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.cb_ordrestatus_all);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(210, 20);
            this.ultraPanel2.TabIndex = 648;
            // 
            // cb_ordrestatus_all
            // 
            this.cb_ordrestatus_all.Location = new System.Drawing.Point(2, 2);
            this.cb_ordrestatus_all.Name = "cb_ordrestatus_all";
            this.cb_ordrestatus_all.Size = new System.Drawing.Size(120, 15);
            this.cb_ordrestatus_all.TabIndex = 644;
            this.cb_ordrestatus_all.Text = "Alle";
            this.cb_ordrestatus_all.CheckedChanged += new System.EventHandler(this.cb_ordrestatus_all_CheckedChanged);
            // 
            // lbl_data_invoices
            // 
            this.lbl_data_invoices.Location = new System.Drawing.Point(496, 311);
            this.lbl_data_invoices.Name = "lbl_data_invoices";
            this.lbl_data_invoices.Size = new System.Drawing.Size(215, 34);
            this.lbl_data_invoices.TabIndex = 651;
            this.lbl_data_invoices.Text = "text";
            // 
            // lbl_head_invoices
            // 
            this.lbl_head_invoices.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_head_invoices.Location = new System.Drawing.Point(496, 290);
            this.lbl_head_invoices.Name = "lbl_head_invoices";
            this.lbl_head_invoices.Size = new System.Drawing.Size(215, 23);
            this.lbl_head_invoices.TabIndex = 650;
            this.lbl_head_invoices.Text = "Tilgængelig faktura:";
            // 
            // lbl_data_main_invoice
            // 
            this.lbl_data_main_invoice.Location = new System.Drawing.Point(255, 311);
            this.lbl_data_main_invoice.Name = "lbl_data_main_invoice";
            this.lbl_data_main_invoice.Size = new System.Drawing.Size(215, 34);
            this.lbl_data_main_invoice.TabIndex = 649;
            this.lbl_data_main_invoice.Text = "text";
            // 
            // lbl_head_main_invoice
            // 
            this.lbl_head_main_invoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_head_main_invoice.Location = new System.Drawing.Point(255, 290);
            this.lbl_head_main_invoice.Name = "lbl_head_main_invoice";
            this.lbl_head_main_invoice.Size = new System.Drawing.Size(215, 23);
            this.lbl_head_main_invoice.TabIndex = 648;
            this.lbl_head_main_invoice.Text = "Primær bilag:";
            // 
            // lbl_data_debitor
            // 
            this.lbl_data_debitor.Location = new System.Drawing.Point(19, 311);
            this.lbl_data_debitor.Name = "lbl_data_debitor";
            this.lbl_data_debitor.Size = new System.Drawing.Size(215, 34);
            this.lbl_data_debitor.TabIndex = 647;
            this.lbl_data_debitor.Text = "text";
            // 
            // lbl_head_debitor
            // 
            this.lbl_head_debitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_head_debitor.Location = new System.Drawing.Point(19, 290);
            this.lbl_head_debitor.Name = "lbl_head_debitor";
            this.lbl_head_debitor.Size = new System.Drawing.Size(215, 23);
            this.lbl_head_debitor.TabIndex = 646;
            this.lbl_head_debitor.Text = "Debitor:";
            // 
            // ugb_invoices
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.ugb_invoices.Appearance = appearance16;
            this.ugb_invoices.ContentPadding.Bottom = 3;
            this.ugb_invoices.ContentPadding.Left = 3;
            this.ugb_invoices.ContentPadding.Right = 3;
            this.ugb_invoices.ContentPadding.Top = 3;
            this.ugb_invoices.Controls.Add(this.lv_invoices);
            this.ugb_invoices.Controls.Add(this.ultraPanel1);
            this.ugb_invoices.Enabled = false;
            this.ugb_invoices.Location = new System.Drawing.Point(255, 18);
            this.ugb_invoices.Name = "ugb_invoices";
            this.ugb_invoices.Size = new System.Drawing.Size(520, 245);
            this.ugb_invoices.TabIndex = 643;
            this.ugb_invoices.Text = "Tilgængelig faktura";
            // 
            // lv_invoices
            // 
            this.lv_invoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_invoices.Location = new System.Drawing.Point(6, 39);
            appearance17.Image = global::Landaro.Salg.Properties.Resources._blank;
            this.lv_invoices.MainColumn.ItemAppearance = appearance17;
            this.lv_invoices.MainColumn.Text = "Bilagsnr.";
            this.lv_invoices.MainColumn.VisiblePositionInDetailsView = 0;
            this.lv_invoices.MainColumn.Width = 100;
            this.lv_invoices.Name = "lv_invoices";
            this.lv_invoices.Size = new System.Drawing.Size(508, 200);
            ultraListViewSubItemColumn1.Key = "Text";
            ultraListViewSubItemColumn1.Text = "Ordre tekst";
            ultraListViewSubItemColumn1.VisiblePositionInDetailsView = 1;
            ultraListViewSubItemColumn1.Width = 195;
            ultraListViewSubItemColumn2.Key = "Total";
            ultraListViewSubItemColumn2.Text = "I alt";
            ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 2;
            ultraListViewSubItemColumn2.Width = 80;
            ultraListViewSubItemColumn3.Key = "OrdreStatus";
            ultraListViewSubItemColumn3.Text = "Status";
            ultraListViewSubItemColumn3.VisiblePositionInDetailsView = 3;
            ultraListViewSubItemColumn3.Width = 80;
            ultraListViewSubItemColumn4.Width = 50;
            this.lv_invoices.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4});
            this.lv_invoices.TabIndex = 646;
            this.lv_invoices.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_invoices.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_invoices.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_invoices_ItemCheckStateChanged);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_invoices_all);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(508, 20);
            this.ultraPanel1.TabIndex = 645;
            // 
            // cb_invoices_all
            // 
            this.cb_invoices_all.Checked = true;
            this.cb_invoices_all.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_invoices_all.Location = new System.Drawing.Point(2, 2);
            this.cb_invoices_all.Name = "cb_invoices_all";
            this.cb_invoices_all.Size = new System.Drawing.Size(57, 15);
            this.cb_invoices_all.TabIndex = 644;
            this.cb_invoices_all.Text = "Alle";
            this.cb_invoices_all.CheckedChanged += new System.EventHandler(this.cb_all_CheckedChanged);
            // 
            // cb_debitor
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.BackColorDisabled = System.Drawing.Color.White;
            appearance18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance18.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance18.TextHAlignAsString = "Center";
            this.cb_debitor.Appearance = appearance18;
            this.cb_debitor.BackColor = System.Drawing.Color.White;
            this.cb_debitor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_debitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_debitor.LimitToList = true;
            this.cb_debitor.Location = new System.Drawing.Point(106, 20);
            this.cb_debitor.Name = "cb_debitor";
            this.cb_debitor.Size = new System.Drawing.Size(135, 21);
            this.cb_debitor.SyncWithCurrencyManager = true;
            this.cb_debitor.TabIndex = 1;
            this.cb_debitor.ValueChanged += new System.EventHandler(this.cb_debitor_ValueChanged);
            // 
            // lbl_Debitor
            // 
            this.lbl_Debitor.AutoSize = true;
            this.lbl_Debitor.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Debitor.Location = new System.Drawing.Point(16, 23);
            this.lbl_Debitor.Name = "lbl_Debitor";
            this.lbl_Debitor.Size = new System.Drawing.Size(41, 13);
            this.lbl_Debitor.TabIndex = 63;
            this.lbl_Debitor.Text = "Debitor";
            // 
            // lbl_main_invoice
            // 
            this.lbl_main_invoice.AutoSize = true;
            this.lbl_main_invoice.BackColor = System.Drawing.Color.Transparent;
            this.lbl_main_invoice.Location = new System.Drawing.Point(16, 54);
            this.lbl_main_invoice.Name = "lbl_main_invoice";
            this.lbl_main_invoice.Size = new System.Drawing.Size(71, 13);
            this.lbl_main_invoice.TabIndex = 61;
            this.lbl_main_invoice.Text = "Primære bilag";
            // 
            // Btn_submit
            // 
            appearance19.Image = global::Landaro.Salg.Properties.Resources.book;
            this.Btn_submit.Appearance = appearance19;
            this.Btn_submit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_submit.Enabled = false;
            this.Btn_submit.Location = new System.Drawing.Point(493, 351);
            this.Btn_submit.Name = "Btn_submit";
            this.Btn_submit.Padding = new System.Drawing.Size(10, 0);
            this.Btn_submit.ShowOutline = false;
            this.Btn_submit.Size = new System.Drawing.Size(222, 40);
            this.Btn_submit.TabIndex = 644;
            this.Btn_submit.Text = "Udfør samlefaktura";
            this.Btn_submit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn_submit.Click += new System.EventHandler(this.Btn_submit_Click);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Left
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Left";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 409);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(796, 32);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 409);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Top
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Top";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(804, 32);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 441);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(804, 8);
            // 
            // SamleFakPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 449);
            this.Controls.Add(this.FakPrompt_2_Fill_Panel);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SamleFakPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Samlefaktura";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SamleFakPrompt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_2_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_2_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_2_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_main_invoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_ordrestatus)).EndInit();
            this.ugb_ordrestatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_ordrestatus)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_ordrestatus_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_invoices)).EndInit();
            this.ugb_invoices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_invoices)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoices_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_debitor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_2_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Bottom;
        private System.Windows.Forms.Label lbl_main_invoice;
        private System.Windows.Forms.Label lbl_Debitor;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_debitor;
        private Infragistics.Win.Misc.UltraGroupBox ugb_invoices;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_invoices_all;
        private Infragistics.Win.Misc.UltraButton Btn_submit;
        private Infragistics.Win.Misc.UltraLabel lbl_data_main_invoice;
        private Infragistics.Win.Misc.UltraLabel lbl_head_main_invoice;
        private Infragistics.Win.Misc.UltraLabel lbl_data_debitor;
        private Infragistics.Win.Misc.UltraLabel lbl_head_debitor;
        private Infragistics.Win.Misc.UltraLabel lbl_data_invoices;
        private Infragistics.Win.Misc.UltraLabel lbl_head_invoices;
        private Infragistics.Win.Misc.UltraGroupBox ugb_ordrestatus;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_ordrestatus_all;
        private Infragistics.Win.UltraWinListView.UltraListView lv_invoices;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinListView.UltraListView lv_ordrestatus;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_main_invoice;
    }
}
