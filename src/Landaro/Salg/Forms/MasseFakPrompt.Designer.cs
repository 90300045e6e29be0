namespace Landaro.Salg.Forms
{
    partial class MasseFakPrompt
    {
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;

        private Infragistics.Win.Misc.UltraPanel FakPrompt_2_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraGroupBox ugb_invoices;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_invoices_all;
        private Infragistics.Win.Misc.UltraButton Btn_submit;
        private Infragistics.Win.Misc.UltraGroupBox ugb_ordrestatus;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_ordrestatus_all;
        private Infragistics.Win.Misc.UltraGroupBox ugb_debitor;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_debitor_all;
        private Infragistics.Win.Misc.UltraLabel lbl_selected_invoices;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton buRaportDefaultPrinter;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRaportDefaultPrinter;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbPrintTypeOutput;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinListView.UltraListView lv_invoices;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinListView.UltraListView lv_debitor;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinListView.UltraListView lv_ordrestatus;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbBilagsDato;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label LblBilagsType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbBilagsType;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Landaro.Salg.Forms.MasseFakPrompt));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn13 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Navn");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn14 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Debitor nr.");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn15 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Navn");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Ordre tekst");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn17 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_2_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cbBilagsType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.LblBilagsType = new System.Windows.Forms.Label();
            this.cbBilagsDato = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.buRaportDefaultPrinter = new Infragistics.Win.Misc.UltraButton();
            this.tbRaportDefaultPrinter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cbPrintTypeOutput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_selected_invoices = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ugb_debitor = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_debitor = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_debitor_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugb_ordrestatus = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_ordrestatus = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_ordrestatus_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugb_invoices = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_invoices = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_invoices_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Btn_submit = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_2_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_2_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRaportDefaultPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_debitor)).BeginInit();
            this.ugb_debitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_debitor)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_debitor_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_ordrestatus)).BeginInit();
            this.ugb_ordrestatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_ordrestatus)).BeginInit();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_ordrestatus_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_invoices)).BeginInit();
            this.ugb_invoices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_invoices)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoices_all)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_2_Fill_Panel
            // 
            // 
            // FakPrompt_2_Fill_Panel.ClientArea
            // 
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.cbBilagsType);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.LblBilagsType);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.cbBilagsDato);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.label10);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.buRaportDefaultPrinter);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.tbRaportDefaultPrinter);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel3);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.cbPrintTypeOutput);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.lbl_selected_invoices);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ugb_debitor);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ugb_ordrestatus);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ugb_invoices);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.Btn_submit);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel2);
            this.FakPrompt_2_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_2_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_2_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_2_Fill_Panel.Name = "FakPrompt_2_Fill_Panel";
            this.FakPrompt_2_Fill_Panel.Size = new System.Drawing.Size(859, 563);
            this.FakPrompt_2_Fill_Panel.TabIndex = 0;
            // 
            // cbBilagsType
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            this.cbBilagsType.Appearance = appearance1;
            this.cbBilagsType.BackColor = System.Drawing.Color.White;
            this.cbBilagsType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbBilagsType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Alt";
            valueListItem10.DataValue = ((short)(2));
            valueListItem10.DisplayText = "Lever nu";
            this.cbBilagsType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem10});
            this.cbBilagsType.LimitToList = true;
            this.cbBilagsType.Location = new System.Drawing.Point(643, 465);
            this.cbBilagsType.Name = "cbBilagsType";
            this.cbBilagsType.Size = new System.Drawing.Size(135, 21);
            this.cbBilagsType.SyncWithCurrencyManager = true;
            this.cbBilagsType.TabIndex = 30;
            // 
            // LblBilagsType
            // 
            this.LblBilagsType.AutoSize = true;
            this.LblBilagsType.BackColor = System.Drawing.Color.Transparent;
            this.LblBilagsType.Location = new System.Drawing.Point(640, 448);
            this.LblBilagsType.Name = "LblBilagsType";
            this.LblBilagsType.Size = new System.Drawing.Size(43, 13);
            this.LblBilagsType.TabIndex = 666;
            this.LblBilagsType.Text = "Metode";
            // 
            // cbBilagsDato
            // 
            appearance4.TextHAlignAsString = "Center";
            this.cbBilagsDato.Appearance = appearance4;
            this.cbBilagsDato.DateTime = new System.DateTime(2015, 7, 9, 0, 0, 0, 0);
            this.cbBilagsDato.Location = new System.Drawing.Point(470, 465);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.Size = new System.Drawing.Size(135, 21);
            this.cbBilagsDato.TabIndex = 20;
            this.cbBilagsDato.Value = new System.DateTime(2015, 7, 9, 0, 0, 0, 0);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(467, 448);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 63;
            this.label10.Text = "Bilagsdato";
            // 
            // buRaportDefaultPrinter
            // 
            appearance5.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.buRaportDefaultPrinter.Appearance = appearance5;
            this.buRaportDefaultPrinter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.buRaportDefaultPrinter.Location = new System.Drawing.Point(575, 512);
            this.buRaportDefaultPrinter.Name = "buRaportDefaultPrinter";
            this.buRaportDefaultPrinter.Padding = new System.Drawing.Size(3, 0);
            this.buRaportDefaultPrinter.ShowOutline = false;
            this.buRaportDefaultPrinter.Size = new System.Drawing.Size(30, 21);
            this.buRaportDefaultPrinter.TabIndex = 661;
            this.buRaportDefaultPrinter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buRaportDefaultPrinter.Click += new System.EventHandler(this.buRaportDefaultPrinter_Click);
            // 
            // tbRaportDefaultPrinter
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.Black;
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbRaportDefaultPrinter.Appearance = appearance7;
            this.tbRaportDefaultPrinter.BackColor = System.Drawing.Color.White;
            this.tbRaportDefaultPrinter.Location = new System.Drawing.Point(272, 512);
            this.tbRaportDefaultPrinter.Name = "tbRaportDefaultPrinter";
            this.tbRaportDefaultPrinter.ReadOnly = true;
            this.tbRaportDefaultPrinter.Size = new System.Drawing.Size(297, 21);
            this.tbRaportDefaultPrinter.TabIndex = 40;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(272, 495);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(348, 23);
            this.ultraLabel3.TabIndex = 664;
            this.ultraLabel3.Text = "Printer : (hvis ikke udfyldt bliver standard printer for rapporten valgt)";
            // 
            // cbPrintTypeOutput
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            this.cbPrintTypeOutput.Appearance = appearance3;
            this.cbPrintTypeOutput.BackColor = System.Drawing.Color.White;
            this.cbPrintTypeOutput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem2.DataValue = ((short)(0));
            valueListItem2.DisplayText = "Alt";
            valueListItem3.DataValue = ((short)(1));
            valueListItem3.DisplayText = "Følgeseddel";
            valueListItem4.DataValue = ((short)(2));
            valueListItem4.DisplayText = "Lever nu";
            this.cbPrintTypeOutput.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.cbPrintTypeOutput.LimitToList = true;
            this.cbPrintTypeOutput.Location = new System.Drawing.Point(272, 465);
            this.cbPrintTypeOutput.Name = "cbPrintTypeOutput";
            this.cbPrintTypeOutput.Size = new System.Drawing.Size(153, 21);
            this.cbPrintTypeOutput.SyncWithCurrencyManager = true;
            this.cbPrintTypeOutput.TabIndex = 10;
            this.cbPrintTypeOutput.UseAppStyling = false;
            // 
            // lbl_selected_invoices
            // 
            this.lbl_selected_invoices.Location = new System.Drawing.Point(748, 538);
            this.lbl_selected_invoices.Name = "lbl_selected_invoices";
            this.lbl_selected_invoices.Size = new System.Drawing.Size(92, 23);
            this.lbl_selected_invoices.TabIndex = 649;
            this.lbl_selected_invoices.Text = "0 Stk.";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(643, 538);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(108, 23);
            this.ultraLabel1.TabIndex = 648;
            this.ultraLabel1.Text = "Antal valgte faktura:";
            // 
            // ugb_debitor
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.ugb_debitor.Appearance = appearance16;
            this.ugb_debitor.ContentPadding.Bottom = 3;
            this.ugb_debitor.ContentPadding.Left = 3;
            this.ugb_debitor.ContentPadding.Right = 3;
            this.ugb_debitor.ContentPadding.Top = 3;
            this.ugb_debitor.Controls.Add(this.lv_debitor);
            this.ugb_debitor.Controls.Add(this.ultraPanel2);
            this.ugb_debitor.Location = new System.Drawing.Point(19, 201);
            this.ugb_debitor.Name = "ugb_debitor";
            this.ugb_debitor.Size = new System.Drawing.Size(247, 334);
            this.ugb_debitor.TabIndex = 647;
            this.ugb_debitor.Text = "Debitor";
            // 
            // lv_debitor
            // 
            this.lv_debitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_debitor.Location = new System.Drawing.Point(6, 39);
            appearance8.Image = global::Landaro.Salg.Properties.Resources._blank;
            this.lv_debitor.MainColumn.ItemAppearance = appearance8;
            this.lv_debitor.MainColumn.Text = "Debitor nr.";
            this.lv_debitor.MainColumn.Width = 100;
            this.lv_debitor.Name = "lv_debitor";
            this.lv_debitor.Size = new System.Drawing.Size(235, 289);
            ultraListViewSubItemColumn13.Key = "Navn";
            ultraListViewSubItemColumn13.Width = 110;
            this.lv_debitor.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn13});
            this.lv_debitor.TabIndex = 665;
            this.lv_debitor.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_debitor.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_debitor.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_ordrestatus_ItemCheckStateChanged);
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.cb_debitor_all);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(235, 20);
            this.ultraPanel2.TabIndex = 665;
            // 
            // cb_debitor_all
            // 
            this.cb_debitor_all.Checked = true;
            this.cb_debitor_all.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_debitor_all.Location = new System.Drawing.Point(2, 2);
            this.cb_debitor_all.Name = "cb_debitor_all";
            this.cb_debitor_all.Size = new System.Drawing.Size(150, 15);
            this.cb_debitor_all.TabIndex = 644;
            this.cb_debitor_all.Text = "Vælg alle";
            this.cb_debitor_all.CheckedChanged += new System.EventHandler(this.cb_debitor_all_CheckedChanged);
            // 
            // ugb_ordrestatus
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            this.ugb_ordrestatus.Appearance = appearance11;
            this.ugb_ordrestatus.ContentPadding.Bottom = 3;
            this.ugb_ordrestatus.ContentPadding.Left = 3;
            this.ugb_ordrestatus.ContentPadding.Right = 3;
            this.ugb_ordrestatus.ContentPadding.Top = 3;
            this.ugb_ordrestatus.Controls.Add(this.lv_ordrestatus);
            this.ugb_ordrestatus.Controls.Add(this.ultraPanel3);
            this.ugb_ordrestatus.Location = new System.Drawing.Point(19, 18);
            this.ugb_ordrestatus.Name = "ugb_ordrestatus";
            this.ugb_ordrestatus.Size = new System.Drawing.Size(247, 177);
            this.ugb_ordrestatus.TabIndex = 646;
            this.ugb_ordrestatus.Text = "Ordre status";
            // 
            // lv_ordrestatus
            // 
            this.lv_ordrestatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ordrestatus.Location = new System.Drawing.Point(6, 39);
            appearance9.Image = global::Landaro.Salg.Properties.Resources._blank;
            this.lv_ordrestatus.MainColumn.ItemAppearance = appearance9;
            this.lv_ordrestatus.MainColumn.Text = "Status";
            this.lv_ordrestatus.MainColumn.Width = 233;
            this.lv_ordrestatus.Name = "lv_ordrestatus";
            this.lv_ordrestatus.Size = new System.Drawing.Size(235, 132);
            this.lv_ordrestatus.TabIndex = 665;
            this.lv_ordrestatus.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lv_ordrestatus.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_ordrestatus.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_ordrestatus.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_ordrestatus_ItemCheckStateChanged);
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.cb_ordrestatus_all);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel3.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(235, 20);
            this.ultraPanel3.TabIndex = 665;
            // 
            // cb_ordrestatus_all
            // 
            this.cb_ordrestatus_all.Location = new System.Drawing.Point(2, 2);
            this.cb_ordrestatus_all.Name = "cb_ordrestatus_all";
            this.cb_ordrestatus_all.Size = new System.Drawing.Size(150, 15);
            this.cb_ordrestatus_all.TabIndex = 644;
            this.cb_ordrestatus_all.Text = "Vælg alle";
            this.cb_ordrestatus_all.CheckedChanged += new System.EventHandler(this.cb_ordrestatus_all_CheckedChanged);
            // 
            // ugb_invoices
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.ugb_invoices.Appearance = appearance14;
            this.ugb_invoices.ContentPadding.Bottom = 3;
            this.ugb_invoices.ContentPadding.Left = 3;
            this.ugb_invoices.ContentPadding.Right = 3;
            this.ugb_invoices.ContentPadding.Top = 3;
            this.ugb_invoices.Controls.Add(this.lv_invoices);
            this.ugb_invoices.Controls.Add(this.ultraPanel1);
            this.ugb_invoices.Location = new System.Drawing.Point(272, 18);
            this.ugb_invoices.Name = "ugb_invoices";
            this.ugb_invoices.Size = new System.Drawing.Size(568, 424);
            this.ugb_invoices.TabIndex = 643;
            this.ugb_invoices.Text = "Tilgængelig faktura";
            // 
            // lv_invoices
            // 
            this.lv_invoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_invoices.Location = new System.Drawing.Point(6, 39);
            appearance15.Image = global::Landaro.Salg.Properties.Resources._blank;
            this.lv_invoices.MainColumn.ItemAppearance = appearance15;
            this.lv_invoices.MainColumn.Width = 75;
            this.lv_invoices.Name = "lv_invoices";
            this.lv_invoices.Size = new System.Drawing.Size(556, 379);
            ultraListViewSubItemColumn14.Key = "Debitor nr.";
            ultraListViewSubItemColumn14.Width = 100;
            ultraListViewSubItemColumn15.Key = "Navn";
            ultraListViewSubItemColumn15.Width = 100;
            ultraListViewSubItemColumn1.Key = "Ordre tekst";
            ultraListViewSubItemColumn1.Width = 205;
            ultraListViewSubItemColumn17.Width = 50;
            this.lv_invoices.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn14,
            ultraListViewSubItemColumn15,
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn17});
            this.lv_invoices.TabIndex = 665;
            this.lv_invoices.Text = "Tilgængelig faktura";
            this.lv_invoices.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_invoices.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_invoices.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_invoices_ItemCheckStateChanged);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_invoices_all);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(556, 20);
            this.ultraPanel1.TabIndex = 666;
            // 
            // cb_invoices_all
            // 
            this.cb_invoices_all.Checked = true;
            this.cb_invoices_all.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_invoices_all.Location = new System.Drawing.Point(2, 2);
            this.cb_invoices_all.Name = "cb_invoices_all";
            this.cb_invoices_all.Size = new System.Drawing.Size(150, 15);
            this.cb_invoices_all.TabIndex = 644;
            this.cb_invoices_all.Text = "Vælg alle";
            this.cb_invoices_all.CheckedChanged += new System.EventHandler(this.cb_invoices_all_CheckedChanged);
            // 
            // Btn_submit
            // 
            appearance2.Image = global::Landaro.Salg.Properties.Resources.book;
            this.Btn_submit.Appearance = appearance2;
            this.Btn_submit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_submit.Enabled = false;
            this.Btn_submit.Location = new System.Drawing.Point(643, 499);
            this.Btn_submit.Name = "Btn_submit";
            this.Btn_submit.Padding = new System.Drawing.Size(10, 0);
            this.Btn_submit.ShowOutline = false;
            this.Btn_submit.Size = new System.Drawing.Size(197, 34);
            this.Btn_submit.TabIndex = 644;
            this.Btn_submit.Text = "Udfør massefakturering";
            this.Btn_submit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn_submit.Click += new System.EventHandler(this.Btn_submit_Click);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(272, 448);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(123, 23);
            this.ultraLabel2.TabIndex = 663;
            this.ultraLabel2.Text = "Ved udprint, print til :";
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
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 563);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(867, 32);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 563);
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
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(875, 32);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 595);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(875, 8);
            // 
            // MasseFakPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 603);
            this.Controls.Add(this.FakPrompt_2_Fill_Panel);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MasseFakPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " MasseFakurering";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MasseFakPrompt_Load);
            this.Shown += new System.EventHandler(this.MasseFakPrompt_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_2_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_2_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_2_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRaportDefaultPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_debitor)).EndInit();
            this.ugb_debitor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_debitor)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_debitor_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_ordrestatus)).EndInit();
            this.ugb_ordrestatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_ordrestatus)).EndInit();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_ordrestatus_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_invoices)).EndInit();
            this.ugb_invoices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_invoices)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoices_all)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
