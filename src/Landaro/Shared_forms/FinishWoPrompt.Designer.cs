namespace Landaro.Shared_forms
{
    partial class FinishWoPrompt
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tekst der bliver vist på ydelseslinjen efter den er samlet", Infragistics.Win.ToolTipImage.Default, "Linje tekst", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tekst der bliver vist på ydelseslinjen efter den er samlet", Infragistics.Win.ToolTipImage.Default, "Linje tekst", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tekst der bliver vist på ydelseslinjen efter den er samlet", Infragistics.Win.ToolTipImage.Default, "Linje tekst", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinishWoPrompt));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.LbxDocuments = new System.Windows.Forms.CheckedListBox();
            this.CbxSoTextLineDesciption = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxAssemblyServiceLines = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxAttachFiles = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.TbxServiceLineText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.CbxZeroLineInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxAssemblyLines = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.LblServiceLineText = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxLineItem = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.RdoInvoiceType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.CbInvoiceStatus = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label13 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.CbTermsOfPayment = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.TbxLineDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label10 = new Infragistics.Win.Misc.UltraLabel();
            this.BtnMarkLines = new Infragistics.Win.Misc.UltraButton();
            this.CbInvoiceDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.LblMarkLines = new Infragistics.Win.Misc.UltraLabel();
            this.LblLineDescription = new Infragistics.Win.Misc.UltraLabel();
            this.LblEnterAmount = new Infragistics.Win.Misc.UltraLabel();
            this.CbInvoiceType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.LblLineItemType = new Infragistics.Win.Misc.UltraLabel();
            this.CbLineItemType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.LblLineAmount = new Infragistics.Win.Misc.UltraLabel();
            this.LblLineItem = new Infragistics.Win.Misc.UltraLabel();
            this.TbxLineAmount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxTagWoNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxTagSolution = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTagInternTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTagDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new Infragistics.Win.Misc.UltraLabel();
            this.label42 = new Infragistics.Win.Misc.UltraLabel();
            this.label7 = new Infragistics.Win.Misc.UltraLabel();
            this.label41 = new Infragistics.Win.Misc.UltraLabel();
            this.label38 = new Infragistics.Win.Misc.UltraLabel();
            this.label39 = new Infragistics.Win.Misc.UltraLabel();
            this.label9 = new Infragistics.Win.Misc.UltraLabel();
            this.label5 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxWoDescription = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.TbxWoInternTxt = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.TbxWoSolution = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.TbxWoLineDescription = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.TbxWoInfoToThisInvoiceTxt = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.cbOpgaveAkiver = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lFakturaTotaler = new Infragistics.Win.Misc.UltraLabel();
            this.cbForfald = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.lFakturaTotalerIsDone = new Infragistics.Win.Misc.UltraLabel();
            this.lLinjerMarkeretAmount = new Infragistics.Win.Misc.UltraLabel();
            this.lCountRowsToInvoice = new Infragistics.Win.Misc.UltraLabel();
            this.lLinjerMarkeret = new Infragistics.Win.Misc.UltraLabel();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.McTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxSoTextLineDesciption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAssemblyServiceLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAttachFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxServiceLineText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxZeroLineInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAssemblyLines)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLineItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoInvoiceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbInvoiceStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbTermsOfPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLineDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbInvoiceDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbInvoiceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbLineItemType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLineAmount)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagWoNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagSolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagInternTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOpgaveAkiver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_Fill_Panel.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.McTab)).BeginInit();
            this.McTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel2);
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(661, 439);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(350, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(311, 439);
            this.ultraPanel2.TabIndex = 1057;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.LbxDocuments);
            this.ultraGroupBox2.Controls.Add(this.CbxSoTextLineDesciption);
            this.ultraGroupBox2.Controls.Add(this.CbxAssemblyServiceLines);
            this.ultraGroupBox2.Controls.Add(this.CbxAttachFiles);
            this.ultraGroupBox2.Controls.Add(this.TbxServiceLineText);
            this.ultraGroupBox2.Controls.Add(this.CbxZeroLineInvoice);
            this.ultraGroupBox2.Controls.Add(this.CbxAssemblyLines);
            this.ultraGroupBox2.Controls.Add(this.LblServiceLineText);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(311, 439);
            this.ultraGroupBox2.TabIndex = 1046;
            this.ultraGroupBox2.Text = "Indstillinger";
            // 
            // LbxDocuments
            // 
            this.LbxDocuments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LbxDocuments.CheckOnClick = true;
            this.LbxDocuments.ColumnWidth = 145;
            this.LbxDocuments.Location = new System.Drawing.Point(30, 74);
            this.LbxDocuments.Margin = new System.Windows.Forms.Padding(5);
            this.LbxDocuments.Name = "LbxDocuments";
            this.LbxDocuments.Size = new System.Drawing.Size(273, 152);
            this.LbxDocuments.TabIndex = 130;
            this.LbxDocuments.TabStop = false;
            this.LbxDocuments.ThreeDCheckBoxes = true;
            this.LbxDocuments.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LbxDocuments_ItemCheck);
            // 
            // CbxSoTextLineDesciption
            // 
            this.CbxSoTextLineDesciption.AutoSize = true;
            this.CbxSoTextLineDesciption.Location = new System.Drawing.Point(30, 26);
            this.CbxSoTextLineDesciption.Name = "CbxSoTextLineDesciption";
            this.CbxSoTextLineDesciption.Size = new System.Drawing.Size(182, 17);
            this.CbxSoTextLineDesciption.TabIndex = 110;
            this.CbxSoTextLineDesciption.Text = "Opret linje med Linjebeskrivelse";
            // 
            // CbxAssemblyServiceLines
            // 
            this.CbxAssemblyServiceLines.AutoSize = true;
            this.CbxAssemblyServiceLines.Location = new System.Drawing.Point(30, 277);
            this.CbxAssemblyServiceLines.Name = "CbxAssemblyServiceLines";
            this.CbxAssemblyServiceLines.Size = new System.Drawing.Size(239, 17);
            this.CbxAssemblyServiceLines.TabIndex = 150;
            this.CbxAssemblyServiceLines.Text = "Samle ydelse linjer med samme salgspris ?";
            this.CbxAssemblyServiceLines.CheckedChanged += new System.EventHandler(this.CbAssemblyServiceLines_CheckedChanged);
            // 
            // CbxAttachFiles
            // 
            this.CbxAttachFiles.AutoSize = true;
            this.CbxAttachFiles.Location = new System.Drawing.Point(30, 49);
            this.CbxAttachFiles.Name = "CbxAttachFiles";
            this.CbxAttachFiles.Size = new System.Drawing.Size(149, 17);
            this.CbxAttachFiles.TabIndex = 120;
            this.CbxAttachFiles.Text = "Overfør vedhæftede filer?";
            this.CbxAttachFiles.CheckedChanged += new System.EventHandler(this.CbxAttachFiles_CheckedChanged);
            // 
            // TbxServiceLineText
            // 
            this.TbxServiceLineText.AcceptsReturn = true;
            this.TbxServiceLineText.AccessibleDescription = "";
            this.TbxServiceLineText.AccessibleName = "";
            this.TbxServiceLineText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxServiceLineText.Location = new System.Drawing.Point(30, 317);
            this.TbxServiceLineText.Multiline = true;
            this.TbxServiceLineText.Name = "TbxServiceLineText";
            this.TbxServiceLineText.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbxServiceLineText.Size = new System.Drawing.Size(273, 53);
            this.TbxServiceLineText.TabIndex = 160;
            ultraToolTipInfo1.ToolTipText = "Tekst der bliver vist på ydelseslinjen efter den er samlet";
            ultraToolTipInfo1.ToolTipTitle = "Linje tekst";
            this.ToolTips.SetUltraToolTip(this.TbxServiceLineText, ultraToolTipInfo1);
            // 
            // CbxZeroLineInvoice
            // 
            this.CbxZeroLineInvoice.AutoSize = true;
            this.CbxZeroLineInvoice.Location = new System.Drawing.Point(30, 388);
            this.CbxZeroLineInvoice.Name = "CbxZeroLineInvoice";
            this.CbxZeroLineInvoice.Size = new System.Drawing.Size(129, 17);
            this.CbxZeroLineInvoice.TabIndex = 170;
            this.CbxZeroLineInvoice.Text = "Overfør NUL faktura?";
            this.CbxZeroLineInvoice.CheckStateChanged += new System.EventHandler(this.CbxZeroLineInvoice_CheckStateChanged);
            // 
            // CbxAssemblyLines
            // 
            this.CbxAssemblyLines.AutoSize = true;
            this.CbxAssemblyLines.Location = new System.Drawing.Point(30, 254);
            this.CbxAssemblyLines.Name = "CbxAssemblyLines";
            this.CbxAssemblyLines.Size = new System.Drawing.Size(161, 17);
            this.CbxAssemblyLines.TabIndex = 140;
            this.CbxAssemblyLines.Text = "Samle ens linjer til en linje ?";
            // 
            // LblServiceLineText
            // 
            this.LblServiceLineText.AutoSize = true;
            this.LblServiceLineText.Location = new System.Drawing.Point(30, 301);
            this.LblServiceLineText.Name = "LblServiceLineText";
            this.LblServiceLineText.Size = new System.Drawing.Size(58, 14);
            this.LblServiceLineText.TabIndex = 1051;
            this.LblServiceLineText.Text = "Linje tekst: ";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(350, 439);
            this.ultraPanel1.TabIndex = 1056;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.TbxLineItem);
            this.ultraGroupBox1.Controls.Add(this.RdoInvoiceType);
            this.ultraGroupBox1.Controls.Add(this.CbInvoiceStatus);
            this.ultraGroupBox1.Controls.Add(this.label13);
            this.ultraGroupBox1.Controls.Add(this.label1);
            this.ultraGroupBox1.Controls.Add(this.CbTermsOfPayment);
            this.ultraGroupBox1.Controls.Add(this.TbxLineDescription);
            this.ultraGroupBox1.Controls.Add(this.label10);
            this.ultraGroupBox1.Controls.Add(this.BtnMarkLines);
            this.ultraGroupBox1.Controls.Add(this.CbInvoiceDate);
            this.ultraGroupBox1.Controls.Add(this.LblMarkLines);
            this.ultraGroupBox1.Controls.Add(this.LblLineDescription);
            this.ultraGroupBox1.Controls.Add(this.LblEnterAmount);
            this.ultraGroupBox1.Controls.Add(this.CbInvoiceType);
            this.ultraGroupBox1.Controls.Add(this.LblLineItemType);
            this.ultraGroupBox1.Controls.Add(this.CbLineItemType);
            this.ultraGroupBox1.Controls.Add(this.LblLineAmount);
            this.ultraGroupBox1.Controls.Add(this.LblLineItem);
            this.ultraGroupBox1.Controls.Add(this.TbxLineAmount);
            this.ultraGroupBox1.Controls.Add(this.label15);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(350, 439);
            this.ultraGroupBox1.TabIndex = 1046;
            this.ultraGroupBox1.Text = "Faktura";
            // 
            // TbxLineItem
            // 
            this.TbxLineItem.AcceptsReturn = true;
            this.TbxLineItem.AccessibleDescription = "";
            this.TbxLineItem.AccessibleName = "";
            this.TbxLineItem.Enabled = false;
            this.TbxLineItem.Location = new System.Drawing.Point(119, 225);
            this.TbxLineItem.Name = "TbxLineItem";
            this.TbxLineItem.ReadOnly = true;
            this.TbxLineItem.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbxLineItem.Size = new System.Drawing.Size(222, 21);
            this.TbxLineItem.TabIndex = 70;
            ultraToolTipInfo2.ToolTipText = "Tekst der bliver vist på ydelseslinjen efter den er samlet";
            ultraToolTipInfo2.ToolTipTitle = "Linje tekst";
            this.ToolTips.SetUltraToolTip(this.TbxLineItem, ultraToolTipInfo2);
            this.TbxLineItem.ValueChanged += new System.EventHandler(this.TbxLineItem_ValueChanged);
            this.TbxLineItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxLineItem_KeyDown);
            // 
            // RdoInvoiceType
            // 
            this.RdoInvoiceType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 2;
            valueListItem1.DisplayText = "Opret faktura og afslut arbejdsordre";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Opret faktura";
            this.RdoInvoiceType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.RdoInvoiceType.ItemSpacingHorizontal = 23;
            this.RdoInvoiceType.Location = new System.Drawing.Point(9, 26);
            this.RdoInvoiceType.Name = "RdoInvoiceType";
            this.RdoInvoiceType.Size = new System.Drawing.Size(322, 15);
            this.RdoInvoiceType.TabIndex = 10;
            this.RdoInvoiceType.ValueChanged += new System.EventHandler(this.RdoInvoiceType_ValueChanged);
            // 
            // CbInvoiceStatus
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Black;
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            this.CbInvoiceStatus.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbInvoiceStatus.DisplayLayout.Appearance = appearance2;
            this.CbInvoiceStatus.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbInvoiceStatus.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.CbInvoiceStatus.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbInvoiceStatus.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.CbInvoiceStatus.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbInvoiceStatus.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.CbInvoiceStatus.DisplayLayout.MaxColScrollRegions = 1;
            this.CbInvoiceStatus.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbInvoiceStatus.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbInvoiceStatus.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.CbInvoiceStatus.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbInvoiceStatus.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.CbInvoiceStatus.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbInvoiceStatus.DisplayLayout.Override.CellAppearance = appearance11;
            this.CbInvoiceStatus.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbInvoiceStatus.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.CbInvoiceStatus.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.TextHAlignAsString = "Left";
            this.CbInvoiceStatus.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.CbInvoiceStatus.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbInvoiceStatus.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.CbInvoiceStatus.DisplayLayout.Override.RowAppearance = appearance14;
            this.CbInvoiceStatus.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbInvoiceStatus.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.CbInvoiceStatus.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbInvoiceStatus.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbInvoiceStatus.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbInvoiceStatus.Location = new System.Drawing.Point(119, 133);
            this.CbInvoiceStatus.Name = "CbInvoiceStatus";
            this.CbInvoiceStatus.Size = new System.Drawing.Size(222, 22);
            this.CbInvoiceStatus.TabIndex = 50;
            this.CbInvoiceStatus.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbInvoiceStatus_InitializeLayout);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 111);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 14);
            this.label13.TabIndex = 639;
            this.label13.Text = "Betaling";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 139);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 14);
            this.label1.TabIndex = 1055;
            this.label1.Text = "Status";
            // 
            // CbTermsOfPayment
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColorDisabled = System.Drawing.Color.White;
            appearance16.ForeColor = System.Drawing.Color.Black;
            appearance16.ForeColorDisabled = System.Drawing.Color.Black;
            this.CbTermsOfPayment.Appearance = appearance16;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbTermsOfPayment.DisplayLayout.Appearance = appearance17;
            this.CbTermsOfPayment.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbTermsOfPayment.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.CbTermsOfPayment.DisplayLayout.GroupByBox.Appearance = appearance18;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbTermsOfPayment.DisplayLayout.GroupByBox.BandLabelAppearance = appearance19;
            this.CbTermsOfPayment.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance20.BackColor2 = System.Drawing.SystemColors.Control;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbTermsOfPayment.DisplayLayout.GroupByBox.PromptAppearance = appearance20;
            this.CbTermsOfPayment.DisplayLayout.MaxColScrollRegions = 1;
            this.CbTermsOfPayment.DisplayLayout.MaxRowScrollRegions = 1;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbTermsOfPayment.DisplayLayout.Override.ActiveCellAppearance = appearance21;
            appearance22.BackColor = System.Drawing.SystemColors.Highlight;
            appearance22.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbTermsOfPayment.DisplayLayout.Override.ActiveRowAppearance = appearance22;
            this.CbTermsOfPayment.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbTermsOfPayment.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            this.CbTermsOfPayment.DisplayLayout.Override.CardAreaAppearance = appearance23;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbTermsOfPayment.DisplayLayout.Override.CellAppearance = appearance24;
            this.CbTermsOfPayment.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbTermsOfPayment.DisplayLayout.Override.CellPadding = 0;
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            this.CbTermsOfPayment.DisplayLayout.Override.GroupByRowAppearance = appearance25;
            appearance26.TextHAlignAsString = "Left";
            this.CbTermsOfPayment.DisplayLayout.Override.HeaderAppearance = appearance26;
            this.CbTermsOfPayment.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbTermsOfPayment.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            this.CbTermsOfPayment.DisplayLayout.Override.RowAppearance = appearance27;
            this.CbTermsOfPayment.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbTermsOfPayment.DisplayLayout.Override.TemplateAddRowAppearance = appearance28;
            this.CbTermsOfPayment.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbTermsOfPayment.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbTermsOfPayment.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbTermsOfPayment.Location = new System.Drawing.Point(119, 105);
            this.CbTermsOfPayment.Name = "CbTermsOfPayment";
            this.CbTermsOfPayment.Size = new System.Drawing.Size(222, 22);
            this.CbTermsOfPayment.TabIndex = 40;
            this.CbTermsOfPayment.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbTermsOfPayment_InitializeLayout);
            this.CbTermsOfPayment.AfterCloseUp += new System.EventHandler(this.CbTermsOfPayment_AfterCloseUp);
            // 
            // TbxLineDescription
            // 
            this.TbxLineDescription.AcceptsReturn = true;
            this.TbxLineDescription.AccessibleDescription = "";
            this.TbxLineDescription.AccessibleName = "";
            this.TbxLineDescription.Enabled = false;
            this.TbxLineDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxLineDescription.Location = new System.Drawing.Point(119, 249);
            this.TbxLineDescription.Multiline = true;
            this.TbxLineDescription.Name = "TbxLineDescription";
            this.TbxLineDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbxLineDescription.Size = new System.Drawing.Size(222, 53);
            this.TbxLineDescription.TabIndex = 80;
            ultraToolTipInfo3.ToolTipText = "Tekst der bliver vist på ydelseslinjen efter den er samlet";
            ultraToolTipInfo3.ToolTipTitle = "Linje tekst";
            this.ToolTips.SetUltraToolTip(this.TbxLineDescription, ultraToolTipInfo3);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 81);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 14);
            this.label10.TabIndex = 61;
            this.label10.Text = "Bilagsdato";
            // 
            // BtnMarkLines
            // 
            this.BtnMarkLines.Enabled = false;
            this.BtnMarkLines.Location = new System.Drawing.Point(79, 378);
            this.BtnMarkLines.Name = "BtnMarkLines";
            this.BtnMarkLines.Padding = new System.Drawing.Size(3, 0);
            this.BtnMarkLines.ShowOutline = false;
            this.BtnMarkLines.Size = new System.Drawing.Size(198, 27);
            this.BtnMarkLines.TabIndex = 100;
            this.BtnMarkLines.Text = "Vælg linjer";
            this.BtnMarkLines.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnMarkLines.Click += new System.EventHandler(this.BtnSelectLines_Click);
            // 
            // CbInvoiceDate
            // 
            appearance29.BackColor = System.Drawing.Color.White;
            appearance29.BackColorDisabled = System.Drawing.Color.White;
            appearance29.ForeColorDisabled = System.Drawing.Color.Black;
            appearance29.TextHAlignAsString = "Center";
            this.CbInvoiceDate.Appearance = appearance29;
            this.CbInvoiceDate.BackColor = System.Drawing.Color.White;
            this.CbInvoiceDate.Location = new System.Drawing.Point(119, 78);
            this.CbInvoiceDate.Name = "CbInvoiceDate";
            this.CbInvoiceDate.NonAutoSizeHeight = 21;
            this.CbInvoiceDate.Size = new System.Drawing.Size(222, 21);
            this.CbInvoiceDate.TabIndex = 30;
            this.CbInvoiceDate.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            this.CbInvoiceDate.AfterCloseUp += new System.EventHandler(this.CbInvoiceDate_AfterCloseUp);
            // 
            // LblMarkLines
            // 
            this.LblMarkLines.AutoSize = true;
            this.LblMarkLines.Enabled = false;
            this.LblMarkLines.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblMarkLines.Location = new System.Drawing.Point(9, 356);
            this.LblMarkLines.Name = "LblMarkLines";
            this.LblMarkLines.Size = new System.Drawing.Size(79, 14);
            this.LblMarkLines.TabIndex = 1044;
            this.LblMarkLines.Text = "Markeret linjer";
            // 
            // LblLineDescription
            // 
            this.LblLineDescription.AutoSize = true;
            this.LblLineDescription.Enabled = false;
            this.LblLineDescription.Location = new System.Drawing.Point(9, 254);
            this.LblLineDescription.Name = "LblLineDescription";
            this.LblLineDescription.Size = new System.Drawing.Size(90, 14);
            this.LblLineDescription.TabIndex = 1040;
            this.LblLineDescription.Text = "Fakturalinje tekst";
            // 
            // LblEnterAmount
            // 
            this.LblEnterAmount.AutoSize = true;
            this.LblEnterAmount.Enabled = false;
            this.LblEnterAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblEnterAmount.Location = new System.Drawing.Point(9, 180);
            this.LblEnterAmount.Name = "LblEnterAmount";
            this.LblEnterAmount.Size = new System.Drawing.Size(76, 14);
            this.LblEnterAmount.TabIndex = 1043;
            this.LblEnterAmount.Text = "Angivet beløb";
            // 
            // CbInvoiceType
            // 
            appearance30.BackColor = System.Drawing.Color.White;
            appearance30.BackColorDisabled = System.Drawing.Color.White;
            appearance30.TextHAlignAsString = "Center";
            this.CbInvoiceType.Appearance = appearance30;
            this.CbInvoiceType.BackColor = System.Drawing.Color.White;
            this.CbInvoiceType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CbInvoiceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CbInvoiceType.LimitToList = true;
            this.CbInvoiceType.Location = new System.Drawing.Point(119, 51);
            this.CbInvoiceType.Name = "CbInvoiceType";
            this.CbInvoiceType.Size = new System.Drawing.Size(222, 21);
            this.CbInvoiceType.SyncWithCurrencyManager = true;
            this.CbInvoiceType.TabIndex = 20;
            this.CbInvoiceType.ValueChanged += new System.EventHandler(this.CbInvoiceType_ValueChanged);
            // 
            // LblLineItemType
            // 
            this.LblLineItemType.AutoSize = true;
            this.LblLineItemType.Enabled = false;
            this.LblLineItemType.Location = new System.Drawing.Point(9, 202);
            this.LblLineItemType.Name = "LblLineItemType";
            this.LblLineItemType.Size = new System.Drawing.Size(77, 14);
            this.LblLineItemType.TabIndex = 1033;
            this.LblLineItemType.Text = "Opret linjetype";
            // 
            // CbLineItemType
            // 
            this.CbLineItemType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CbLineItemType.Enabled = false;
            this.CbLineItemType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CbLineItemType.LimitToList = true;
            this.CbLineItemType.Location = new System.Drawing.Point(119, 198);
            this.CbLineItemType.Name = "CbLineItemType";
            this.CbLineItemType.Size = new System.Drawing.Size(222, 21);
            this.CbLineItemType.SyncWithCurrencyManager = true;
            this.CbLineItemType.TabIndex = 60;
            this.CbLineItemType.ValueChanged += new System.EventHandler(this.CbLineItemType_ValueChanged);
            // 
            // LblLineAmount
            // 
            this.LblLineAmount.AutoSize = true;
            this.LblLineAmount.Enabled = false;
            this.LblLineAmount.Location = new System.Drawing.Point(9, 314);
            this.LblLineAmount.Name = "LblLineAmount";
            this.LblLineAmount.Size = new System.Drawing.Size(91, 14);
            this.LblLineAmount.TabIndex = 1035;
            this.LblLineAmount.Text = "Beløb eks. moms";
            // 
            // LblLineItem
            // 
            this.LblLineItem.AutoSize = true;
            this.LblLineItem.Enabled = false;
            this.LblLineItem.Location = new System.Drawing.Point(9, 229);
            this.LblLineItem.Name = "LblLineItem";
            this.LblLineItem.Size = new System.Drawing.Size(101, 14);
            this.LblLineItem.TabIndex = 1034;
            this.LblLineItem.Text = "Varenr/Konto ( F5 )";
            // 
            // TbxLineAmount
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            this.TbxLineAmount.Appearance = appearance31;
            this.TbxLineAmount.BackColor = System.Drawing.Color.White;
            this.TbxLineAmount.Enabled = false;
            this.TbxLineAmount.Location = new System.Drawing.Point(213, 311);
            this.TbxLineAmount.MaskInput = "{double:9.2}";
            this.TbxLineAmount.Name = "TbxLineAmount";
            this.TbxLineAmount.Nullable = true;
            this.TbxLineAmount.NullText = "0";
            this.TbxLineAmount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxLineAmount.PromptChar = ' ';
            this.TbxLineAmount.Size = new System.Drawing.Size(128, 21);
            this.TbxLineAmount.TabIndex = 90;
            this.TbxLineAmount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 55);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 14);
            this.label15.TabIndex = 1037;
            this.label15.Text = "Faktura type";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox3);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(661, 439);
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.TbxTagWoNo);
            this.ultraGroupBox3.Controls.Add(this.label6);
            this.ultraGroupBox3.Controls.Add(this.TbxTagSolution);
            this.ultraGroupBox3.Controls.Add(this.TbxTagInternTxt);
            this.ultraGroupBox3.Controls.Add(this.TbxTagDescription);
            this.ultraGroupBox3.Controls.Add(this.label8);
            this.ultraGroupBox3.Controls.Add(this.label42);
            this.ultraGroupBox3.Controls.Add(this.label7);
            this.ultraGroupBox3.Controls.Add(this.label41);
            this.ultraGroupBox3.Controls.Add(this.label38);
            this.ultraGroupBox3.Controls.Add(this.label39);
            this.ultraGroupBox3.Controls.Add(this.label9);
            this.ultraGroupBox3.Controls.Add(this.label5);
            this.ultraGroupBox3.Controls.Add(this.TbxWoDescription);
            this.ultraGroupBox3.Controls.Add(this.TbxWoInternTxt);
            this.ultraGroupBox3.Controls.Add(this.TbxWoSolution);
            this.ultraGroupBox3.Controls.Add(this.TbxWoLineDescription);
            this.ultraGroupBox3.Controls.Add(this.TbxWoInfoToThisInvoiceTxt);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(661, 439);
            this.ultraGroupBox3.TabIndex = 1046;
            this.ultraGroupBox3.Text = "Tekster";
            // 
            // TbxTagWoNo
            // 
            appearance32.BackColor = System.Drawing.Color.White;
            this.TbxTagWoNo.Appearance = appearance32;
            this.TbxTagWoNo.BackColor = System.Drawing.Color.White;
            this.TbxTagWoNo.Location = new System.Drawing.Point(342, 375);
            this.TbxTagWoNo.Name = "TbxTagWoNo";
            this.TbxTagWoNo.ReadOnly = true;
            this.TbxTagWoNo.Size = new System.Drawing.Size(99, 21);
            this.TbxTagWoNo.TabIndex = 90;
            this.TbxTagWoNo.TabStop = false;
            this.TbxTagWoNo.Text = "[ArbejdsordreNr]";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 14);
            this.label6.TabIndex = 649;
            this.label6.Text = "Beskrivelse";
            // 
            // TbxTagSolution
            // 
            appearance33.BackColor = System.Drawing.Color.White;
            this.TbxTagSolution.Appearance = appearance33;
            this.TbxTagSolution.BackColor = System.Drawing.Color.White;
            this.TbxTagSolution.Location = new System.Drawing.Point(342, 354);
            this.TbxTagSolution.Name = "TbxTagSolution";
            this.TbxTagSolution.ReadOnly = true;
            this.TbxTagSolution.Size = new System.Drawing.Size(99, 21);
            this.TbxTagSolution.TabIndex = 80;
            this.TbxTagSolution.TabStop = false;
            this.TbxTagSolution.Text = "[Løsning]";
            // 
            // TbxTagInternTxt
            // 
            appearance34.BackColor = System.Drawing.Color.White;
            this.TbxTagInternTxt.Appearance = appearance34;
            this.TbxTagInternTxt.BackColor = System.Drawing.Color.White;
            this.TbxTagInternTxt.Location = new System.Drawing.Point(342, 333);
            this.TbxTagInternTxt.Name = "TbxTagInternTxt";
            this.TbxTagInternTxt.ReadOnly = true;
            this.TbxTagInternTxt.Size = new System.Drawing.Size(99, 21);
            this.TbxTagInternTxt.TabIndex = 70;
            this.TbxTagInternTxt.TabStop = false;
            this.TbxTagInternTxt.Text = "[InternTekst]";
            // 
            // TbxTagDescription
            // 
            appearance35.BackColor = System.Drawing.Color.White;
            this.TbxTagDescription.Appearance = appearance35;
            this.TbxTagDescription.BackColor = System.Drawing.Color.White;
            this.TbxTagDescription.Location = new System.Drawing.Point(342, 312);
            this.TbxTagDescription.Name = "TbxTagDescription";
            this.TbxTagDescription.ReadOnly = true;
            this.TbxTagDescription.Size = new System.Drawing.Size(99, 21);
            this.TbxTagDescription.TabIndex = 60;
            this.TbxTagDescription.TabStop = false;
            this.TbxTagDescription.Text = "[Beskrivelse]";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(329, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 14);
            this.label8.TabIndex = 652;
            this.label8.Text = "Intern tekst";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(447, 358);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(54, 14);
            this.label42.TabIndex = 703;
            this.label42.Text = "= Løsning";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 158);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 14);
            this.label7.TabIndex = 651;
            this.label7.Text = "Løsning";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(447, 379);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(91, 14);
            this.label41.TabIndex = 702;
            this.label41.Text = "= ArbejdsordreNr";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(447, 337);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(70, 14);
            this.label38.TabIndex = 700;
            this.label38.Text = "= Intern tekst";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(447, 316);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(72, 14);
            this.label39.TabIndex = 701;
            this.label39.Text = "= Beskrivelse";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(332, 158);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(154, 14);
            this.label9.TabIndex = 685;
            this.label9.Text = "Faktura besked (Popup vises)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 295);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 14);
            this.label5.TabIndex = 687;
            this.label5.Text = "Linjebeskrivelse";
            // 
            // TbxWoDescription
            // 
            appearance36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.TbxWoDescription.Appearance = appearance36;
            this.TbxWoDescription.Location = new System.Drawing.Point(14, 42);
            this.TbxWoDescription.Name = "TbxWoDescription";
            this.TbxWoDescription.Size = new System.Drawing.Size(312, 110);
            this.TbxWoDescription.TabIndex = 10;
            this.TbxWoDescription.Value = "";
            // 
            // TbxWoInternTxt
            // 
            appearance37.ForeColor = System.Drawing.Color.Red;
            this.TbxWoInternTxt.Appearance = appearance37;
            this.TbxWoInternTxt.Location = new System.Drawing.Point(332, 42);
            this.TbxWoInternTxt.Name = "TbxWoInternTxt";
            this.TbxWoInternTxt.Size = new System.Drawing.Size(312, 110);
            this.TbxWoInternTxt.TabIndex = 20;
            this.TbxWoInternTxt.Value = "";
            // 
            // TbxWoSolution
            // 
            appearance38.ForeColor = System.Drawing.Color.Green;
            this.TbxWoSolution.Appearance = appearance38;
            this.TbxWoSolution.Location = new System.Drawing.Point(14, 174);
            this.TbxWoSolution.Name = "TbxWoSolution";
            this.TbxWoSolution.Size = new System.Drawing.Size(312, 110);
            this.TbxWoSolution.TabIndex = 30;
            this.TbxWoSolution.Value = "";
            // 
            // TbxWoLineDescription
            // 
            this.TbxWoLineDescription.Location = new System.Drawing.Point(14, 311);
            this.TbxWoLineDescription.Name = "TbxWoLineDescription";
            this.TbxWoLineDescription.Size = new System.Drawing.Size(312, 110);
            this.TbxWoLineDescription.TabIndex = 50;
            this.TbxWoLineDescription.Value = "";
            // 
            // TbxWoInfoToThisInvoiceTxt
            // 
            appearance39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.TbxWoInfoToThisInvoiceTxt.Appearance = appearance39;
            this.TbxWoInfoToThisInvoiceTxt.Location = new System.Drawing.Point(332, 174);
            this.TbxWoInfoToThisInvoiceTxt.Name = "TbxWoInfoToThisInvoiceTxt";
            this.TbxWoInfoToThisInvoiceTxt.Size = new System.Drawing.Size(312, 110);
            this.TbxWoInfoToThisInvoiceTxt.TabIndex = 40;
            this.TbxWoInfoToThisInvoiceTxt.Value = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(387, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 16);
            this.label2.TabIndex = 637;
            this.label2.Text = "Forfaldsdato";
            // 
            // cbOpgaveAkiver
            // 
            this.cbOpgaveAkiver.AutoSize = true;
            this.cbOpgaveAkiver.Enabled = false;
            this.cbOpgaveAkiver.Location = new System.Drawing.Point(35, 68);
            this.cbOpgaveAkiver.Name = "cbOpgaveAkiver";
            this.cbOpgaveAkiver.Size = new System.Drawing.Size(204, 17);
            this.cbOpgaveAkiver.TabIndex = 180;
            this.cbOpgaveAkiver.Text = "Arkivering af opgave ved afslutning?";
            // 
            // lFakturaTotaler
            // 
            appearance40.TextVAlignAsString = "Top";
            this.lFakturaTotaler.Appearance = appearance40;
            this.lFakturaTotaler.AutoSize = true;
            this.lFakturaTotaler.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFakturaTotaler.Location = new System.Drawing.Point(388, 30);
            this.lFakturaTotaler.Name = "lFakturaTotaler";
            this.lFakturaTotaler.Size = new System.Drawing.Size(77, 16);
            this.lFakturaTotaler.TabIndex = 655;
            this.lFakturaTotaler.Text = "Faktura total: ";
            // 
            // cbForfald
            // 
            appearance41.BackColor = System.Drawing.Color.White;
            appearance41.BackColorDisabled = System.Drawing.Color.White;
            appearance41.ForeColorDisabled = System.Drawing.Color.Black;
            appearance41.TextHAlignAsString = "Center";
            this.cbForfald.Appearance = appearance41;
            this.cbForfald.BackColor = System.Drawing.Color.White;
            this.cbForfald.Location = new System.Drawing.Point(468, 70);
            this.cbForfald.Name = "cbForfald";
            this.cbForfald.NonAutoSizeHeight = 21;
            this.cbForfald.ReadOnly = true;
            this.cbForfald.Size = new System.Drawing.Size(135, 21);
            this.cbForfald.TabIndex = 190;
            this.cbForfald.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(18, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(172, 16);
            this.label4.TabIndex = 645;
            this.label4.Text = "Opgaveoplysninger handlinger";
            // 
            // lFakturaTotalerIsDone
            // 
            appearance42.TextVAlignAsString = "Top";
            this.lFakturaTotalerIsDone.Appearance = appearance42;
            this.lFakturaTotalerIsDone.AutoSize = true;
            this.lFakturaTotalerIsDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFakturaTotalerIsDone.Location = new System.Drawing.Point(388, 10);
            this.lFakturaTotalerIsDone.Name = "lFakturaTotalerIsDone";
            this.lFakturaTotalerIsDone.Size = new System.Drawing.Size(142, 16);
            this.lFakturaTotalerIsDone.TabIndex = 1038;
            this.lFakturaTotalerIsDone.Text = "Realiseret Faktura beløb: ";
            // 
            // lLinjerMarkeretAmount
            // 
            this.lLinjerMarkeretAmount.AutoSize = true;
            this.lLinjerMarkeretAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLinjerMarkeretAmount.Location = new System.Drawing.Point(18, 30);
            this.lLinjerMarkeretAmount.Name = "lLinjerMarkeretAmount";
            this.lLinjerMarkeretAmount.Size = new System.Drawing.Size(126, 16);
            this.lLinjerMarkeretAmount.TabIndex = 1045;
            this.lLinjerMarkeretAmount.Text = "Beløb markeret = 0,00";
            this.lLinjerMarkeretAmount.Visible = false;
            // 
            // lCountRowsToInvoice
            // 
            appearance43.TextVAlignAsString = "Top";
            this.lCountRowsToInvoice.Appearance = appearance43;
            this.lCountRowsToInvoice.AutoSize = true;
            this.lCountRowsToInvoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCountRowsToInvoice.Location = new System.Drawing.Point(388, 47);
            this.lCountRowsToInvoice.Name = "lCountRowsToInvoice";
            this.lCountRowsToInvoice.Size = new System.Drawing.Size(119, 16);
            this.lCountRowsToInvoice.TabIndex = 1041;
            this.lCountRowsToInvoice.Text = "Antal linjer til faktura:";
            // 
            // lLinjerMarkeret
            // 
            this.lLinjerMarkeret.AutoSize = true;
            this.lLinjerMarkeret.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLinjerMarkeret.Location = new System.Drawing.Point(18, 10);
            this.lLinjerMarkeret.Name = "lLinjerMarkeret";
            this.lLinjerMarkeret.Size = new System.Drawing.Size(108, 16);
            this.lLinjerMarkeret.TabIndex = 1044;
            this.lLinjerMarkeret.Text = "Linjer markeret = 0";
            this.lLinjerMarkeret.Visible = false;
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_Fill_Panel
            // 
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel3);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.McTab);
            this.FakPrompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_Fill_Panel.Name = "FakPrompt_Fill_Panel";
            this.FakPrompt_Fill_Panel.Size = new System.Drawing.Size(665, 626);
            this.FakPrompt_Fill_Panel.TabIndex = 0;
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.lCountRowsToInvoice);
            this.ultraPanel3.ClientArea.Controls.Add(this.label2);
            this.ultraPanel3.ClientArea.Controls.Add(this.label4);
            this.ultraPanel3.ClientArea.Controls.Add(this.lLinjerMarkeretAmount);
            this.ultraPanel3.ClientArea.Controls.Add(this.cbOpgaveAkiver);
            this.ultraPanel3.ClientArea.Controls.Add(this.cbForfald);
            this.ultraPanel3.ClientArea.Controls.Add(this.lLinjerMarkeret);
            this.ultraPanel3.ClientArea.Controls.Add(this.lFakturaTotaler);
            this.ultraPanel3.ClientArea.Controls.Add(this.buOk);
            this.ultraPanel3.ClientArea.Controls.Add(this.buCancel);
            this.ultraPanel3.ClientArea.Controls.Add(this.lFakturaTotalerIsDone);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 465);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(665, 161);
            this.ultraPanel3.TabIndex = 1056;
            // 
            // buOk
            // 
            appearance4.Image = resources.GetObject("appearance4.Image");
            this.buOk.Appearance = appearance4;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(212, 104);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 200;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // buCancel
            // 
            appearance5.Image = resources.GetObject("appearance5.Image");
            this.buCancel.Appearance = appearance5;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(347, 104);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 210;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // McTab
            // 
            this.McTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.McTab.Controls.Add(this.ultraTabPageControl1);
            this.McTab.Controls.Add(this.ultraTabPageControl2);
            this.McTab.Dock = System.Windows.Forms.DockStyle.Top;
            this.McTab.Location = new System.Drawing.Point(0, 0);
            this.McTab.Name = "McTab";
            this.McTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.McTab.Size = new System.Drawing.Size(665, 465);
            this.McTab.TabIndex = 1053;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.Key = "desciption";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Beskrivelser";
            this.McTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.McTab.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(661, 439);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Left
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_UltraFormManager_Dock_Area_Left";
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 626);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(673, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 626);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Top
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_UltraFormManager_Dock_Area_Top";
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(681, 32);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 658);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(681, 8);
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            this.ToolTips.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            // 
            // FinishWoPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 666);
            this.Controls.Add(this.FakPrompt_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FinishWoPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Overfør arbejdsordre til salgsordre";
            this.Activated += new System.EventHandler(this.FinishWoPrompt_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FinishWoPrompt_FormClosing);
            this.Load += new System.EventHandler(this.FinishWoPrompt_Load);
            this.Shown += new System.EventHandler(this.FinishWoPrompt_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FinishWoPrompt_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxSoTextLineDesciption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAssemblyServiceLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAttachFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxServiceLineText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxZeroLineInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAssemblyLines)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLineItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoInvoiceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbInvoiceStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbTermsOfPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLineDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbInvoiceDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbInvoiceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbLineItemType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLineAmount)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagWoNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagSolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagInternTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOpgaveAkiver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_Fill_Panel.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.McTab)).EndInit();
            this.McTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraLabel label10;
        public Infragistics.Win.UltraWinSchedule.UltraCalendarCombo CbInvoiceDate;
        private Infragistics.Win.Misc.UltraLabel label2;
        public Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbForfald;
        public Infragistics.Win.UltraWinGrid.UltraCombo CbTermsOfPayment;
        private Infragistics.Win.Misc.UltraLabel label13;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxAttachFiles;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbOpgaveAkiver;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel label6;
        private Infragistics.Win.Misc.UltraLabel label8;
        private Infragistics.Win.Misc.UltraLabel label7;
        public Infragistics.Win.Misc.UltraLabel lFakturaTotaler;
        private Infragistics.Win.Misc.UltraLabel label9;
        private Infragistics.Win.Misc.UltraLabel LblLineAmount;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxLineAmount;
        private Infragistics.Win.Misc.UltraLabel LblLineItem;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor CbLineItemType;
        private Infragistics.Win.Misc.UltraLabel LblLineItemType;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor CbInvoiceType;
        private Infragistics.Win.Misc.UltraLabel label15;
        public Infragistics.Win.Misc.UltraLabel lFakturaTotalerIsDone;
        private Infragistics.Win.Misc.UltraLabel LblLineDescription;
        public Infragistics.Win.Misc.UltraLabel lCountRowsToInvoice;
        private Infragistics.Win.Misc.UltraButton BtnMarkLines;
        private Infragistics.Win.Misc.UltraLabel lLinjerMarkeret;
        private Infragistics.Win.Misc.UltraLabel lLinjerMarkeretAmount;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl McTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet RdoInvoiceType;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraLabel label5;
        private Infragistics.Win.Misc.UltraLabel LblEnterAmount;
        private Infragistics.Win.Misc.UltraLabel LblMarkLines;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private System.Windows.Forms.CheckedListBox LbxDocuments;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxAssemblyServiceLines;
        private Infragistics.Win.Misc.UltraLabel LblServiceLineText;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxZeroLineInvoice;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxAssemblyLines;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor TbxServiceLineText;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxSoTextLineDesciption;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor TbxLineDescription;
        public Infragistics.Win.UltraWinGrid.UltraCombo CbInvoiceStatus;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagWoNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagSolution;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagInternTxt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagDescription;
        private Infragistics.Win.Misc.UltraLabel label42;
        private Infragistics.Win.Misc.UltraLabel label41;
        private Infragistics.Win.Misc.UltraLabel label38;
        private Infragistics.Win.Misc.UltraLabel label39;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor TbxLineItem;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        public Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor TbxWoDescription;
        public Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor TbxWoInternTxt;
        public Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor TbxWoSolution;
        public Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor TbxWoLineDescription;
        public Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor TbxWoInfoToThisInvoiceTxt;
    }
}
