namespace Landaro.Shared_forms
{
    partial class BookSalesOrderPrompt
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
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
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookSalesOrderPrompt));
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            this.BookSalesOrderPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.PnlTblLeft = new Infragistics.Win.Misc.UltraPanel();
            this.GbInvoiceOpt = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.GbInvoiceOptPnl = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.CbxImmediatePayment = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.LblNumberSeriesName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.LblReportLayout = new Infragistics.Win.Misc.UltraLabel();
            this.RdoBookMethod = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.CbNumberSeriesName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.CbDueDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.CbReportLayout = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.CbAnnexDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.CbPayment = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.PnlTblRight = new Infragistics.Win.Misc.UltraPanel();
            this.GbOioInvoiceOpt = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.GbOioInvoiceOptPnl = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.CbxOioInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.GbEmailOpt = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.GbEmailOptPnl = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxSendToEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.CbxEmailInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.RdoEmailOutput = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.GbPrintOpt = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.GbPrintOptPnl = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.LblNumberOfCopies = new Infragistics.Win.Misc.UltraLabel();
            this.TbxNumberOfCopies = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.RdoPrintOutput = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.CbxPrintInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.PnlTblBottom = new Infragistics.Win.Misc.UltraPanel();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.ValidateData = new Infragistics.Win.Misc.UltraValidator(this.components);
            this.LblError = new Infragistics.Win.Misc.UltraLabel();
            this.BookSalesOrderPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.BookSalesOrderPrompt_Fill_Panel.SuspendLayout();
            this.PnlTblLeft.ClientArea.SuspendLayout();
            this.PnlTblLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbInvoiceOpt)).BeginInit();
            this.GbInvoiceOpt.SuspendLayout();
            this.GbInvoiceOptPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxImmediatePayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoBookMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbNumberSeriesName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbReportLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbAnnexDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbPayment)).BeginInit();
            this.PnlTblRight.ClientArea.SuspendLayout();
            this.PnlTblRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbOioInvoiceOpt)).BeginInit();
            this.GbOioInvoiceOpt.SuspendLayout();
            this.GbOioInvoiceOptPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxOioInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbEmailOpt)).BeginInit();
            this.GbEmailOpt.SuspendLayout();
            this.GbEmailOptPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxSendToEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxEmailInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoEmailOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbPrintOpt)).BeginInit();
            this.GbPrintOpt.SuspendLayout();
            this.GbPrintOptPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxNumberOfCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoPrintOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxPrintInvoice)).BeginInit();
            this.PnlTblBottom.ClientArea.SuspendLayout();
            this.PnlTblBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValidateData)).BeginInit();
            this.SuspendLayout();
            // 
            // BookSalesOrderPrompt_Fill_Panel
            // 
            this.BookSalesOrderPrompt_Fill_Panel.ClientArea.Controls.Add(this.PnlTblLeft);
            this.BookSalesOrderPrompt_Fill_Panel.ClientArea.Controls.Add(this.PnlTblRight);
            this.BookSalesOrderPrompt_Fill_Panel.ClientArea.Controls.Add(this.PnlTblBottom);
            this.BookSalesOrderPrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BookSalesOrderPrompt_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.BookSalesOrderPrompt_Fill_Panel.Name = "BookSalesOrderPrompt_Fill_Panel";
            this.BookSalesOrderPrompt_Fill_Panel.Size = new System.Drawing.Size(584, 401);
            this.BookSalesOrderPrompt_Fill_Panel.TabIndex = 0;
            // 
            // PnlTblLeft
            // 
            this.PnlTblLeft.ClientArea.Controls.Add(this.GbInvoiceOpt);
            this.PnlTblLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlTblLeft.Location = new System.Drawing.Point(0, 0);
            this.PnlTblLeft.Name = "PnlTblLeft";
            this.PnlTblLeft.Size = new System.Drawing.Size(290, 347);
            this.PnlTblLeft.TabIndex = 0;
            // 
            // GbInvoiceOpt
            // 
            this.GbInvoiceOpt.Controls.Add(this.GbInvoiceOptPnl);
            this.GbInvoiceOpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbInvoiceOpt.ExpandedSize = new System.Drawing.Size(290, 347);
            this.GbInvoiceOpt.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.GbInvoiceOpt.Location = new System.Drawing.Point(0, 0);
            this.GbInvoiceOpt.Name = "GbInvoiceOpt";
            this.GbInvoiceOpt.Size = new System.Drawing.Size(290, 347);
            this.GbInvoiceOpt.TabIndex = 10;
            this.GbInvoiceOpt.Text = "Faktura";
            // 
            // GbInvoiceOptPnl
            // 
            this.GbInvoiceOptPnl.Controls.Add(this.LblError);
            this.GbInvoiceOptPnl.Controls.Add(this.CbxImmediatePayment);
            this.GbInvoiceOptPnl.Controls.Add(this.ultraLabel6);
            this.GbInvoiceOptPnl.Controls.Add(this.ultraLabel4);
            this.GbInvoiceOptPnl.Controls.Add(this.LblNumberSeriesName);
            this.GbInvoiceOptPnl.Controls.Add(this.ultraLabel2);
            this.GbInvoiceOptPnl.Controls.Add(this.LblReportLayout);
            this.GbInvoiceOptPnl.Controls.Add(this.RdoBookMethod);
            this.GbInvoiceOptPnl.Controls.Add(this.CbNumberSeriesName);
            this.GbInvoiceOptPnl.Controls.Add(this.CbDueDate);
            this.GbInvoiceOptPnl.Controls.Add(this.CbReportLayout);
            this.GbInvoiceOptPnl.Controls.Add(this.CbAnnexDate);
            this.GbInvoiceOptPnl.Controls.Add(this.CbPayment);
            this.GbInvoiceOptPnl.Controls.Add(this.ultraLabel5);
            this.GbInvoiceOptPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbInvoiceOptPnl.Location = new System.Drawing.Point(3, 16);
            this.GbInvoiceOptPnl.Name = "GbInvoiceOptPnl";
            this.GbInvoiceOptPnl.Size = new System.Drawing.Size(284, 328);
            this.GbInvoiceOptPnl.TabIndex = 0;
            // 
            // CbxImmediatePayment
            // 
            this.CbxImmediatePayment.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxImmediatePayment.Location = new System.Drawing.Point(5, 183);
            this.CbxImmediatePayment.Name = "CbxImmediatePayment";
            this.CbxImmediatePayment.Size = new System.Drawing.Size(139, 20);
            this.CbxImmediatePayment.TabIndex = 683;
            this.CbxImmediatePayment.Text = "Straksbetaling";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(5, 10);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel6.TabIndex = 682;
            this.ultraLabel6.Text = "Metode";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(5, 89);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(67, 14);
            this.ultraLabel4.TabIndex = 680;
            this.ultraLabel4.Text = "Forfaldsdato";
            // 
            // LblNumberSeriesName
            // 
            this.LblNumberSeriesName.AutoSize = true;
            this.LblNumberSeriesName.Location = new System.Drawing.Point(5, 133);
            this.LblNumberSeriesName.Name = "LblNumberSeriesName";
            this.LblNumberSeriesName.Size = new System.Drawing.Size(72, 14);
            this.LblNumberSeriesName.TabIndex = 679;
            this.LblNumberSeriesName.Text = "Nummerserie";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(5, 62);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(45, 14);
            this.ultraLabel2.TabIndex = 678;
            this.ultraLabel2.Text = "Betaling";
            // 
            // LblReportLayout
            // 
            this.LblReportLayout.AutoSize = true;
            this.LblReportLayout.Location = new System.Drawing.Point(5, 160);
            this.LblReportLayout.Name = "LblReportLayout";
            this.LblReportLayout.Size = new System.Drawing.Size(75, 14);
            this.LblReportLayout.TabIndex = 677;
            this.LblReportLayout.Text = "Rapportlayout";
            // 
            // RdoBookMethod
            // 
            this.RdoBookMethod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.RdoBookMethod.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 2;
            valueListItem1.DisplayText = "Lever nu";
            valueListItem2.DataValue = 0;
            valueListItem2.DisplayText = "Alt";
            this.RdoBookMethod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.RdoBookMethod.Location = new System.Drawing.Point(130, 10);
            this.RdoBookMethod.MaxColumnWidth = 100;
            this.RdoBookMethod.MinColumnWidth = 80;
            this.RdoBookMethod.Name = "RdoBookMethod";
            this.RdoBookMethod.Size = new System.Drawing.Size(138, 15);
            this.RdoBookMethod.TabIndex = 10;
            this.RdoBookMethod.Text = "Lever nu";
            // 
            // CbNumberSeriesName
            // 
            this.CbNumberSeriesName.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.DataValue = ((short)(0));
            valueListItem3.DisplayText = "Ekstern";
            valueListItem4.DataValue = ((short)(1));
            valueListItem4.DisplayText = "Intern";
            this.CbNumberSeriesName.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.CbNumberSeriesName.LimitToList = true;
            this.CbNumberSeriesName.Location = new System.Drawing.Point(130, 129);
            this.CbNumberSeriesName.Name = "CbNumberSeriesName";
            this.CbNumberSeriesName.Size = new System.Drawing.Size(138, 21);
            this.CbNumberSeriesName.TabIndex = 50;
            this.CbNumberSeriesName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.BookSalesOrderPrompt_PreviewKeyDown);
            // 
            // CbDueDate
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.CbDueDate.Appearance = appearance1;
            this.CbDueDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.CbDueDate.BackColor = System.Drawing.Color.White;
            this.CbDueDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.CbDueDate.Location = new System.Drawing.Point(130, 86);
            this.CbDueDate.Name = "CbDueDate";
            this.CbDueDate.NullText = "00-00-0000";
            this.CbDueDate.Size = new System.Drawing.Size(138, 21);
            dateTimeIncrement1.Days = 1;
            this.CbDueDate.SpinIncrement = dateTimeIncrement1;
            this.CbDueDate.TabIndex = 40;
            this.CbDueDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.CbDueDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.CbDueDate.Click += new System.EventHandler(this.DateTime_on_Enter);
            this.CbDueDate.Enter += new System.EventHandler(this.DateTime_on_Enter);
            this.CbDueDate.Leave += new System.EventHandler(this.Fill_rest_date);
            this.CbDueDate.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.BookSalesOrderPrompt_PreviewKeyDown);
            // 
            // CbReportLayout
            // 
            this.CbReportLayout.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CbReportLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem5.DataValue = ((short)(0));
            valueListItem5.DisplayText = "Alt";
            valueListItem6.DataValue = ((short)(1));
            valueListItem6.DisplayText = "Følgeseddel";
            valueListItem7.DataValue = ((short)(2));
            valueListItem7.DisplayText = "Lever nu";
            this.CbReportLayout.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.CbReportLayout.LimitToList = true;
            this.CbReportLayout.Location = new System.Drawing.Point(130, 156);
            this.CbReportLayout.Name = "CbReportLayout";
            this.CbReportLayout.Size = new System.Drawing.Size(138, 21);
            this.CbReportLayout.SyncWithCurrencyManager = true;
            this.CbReportLayout.TabIndex = 60;
            this.CbReportLayout.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.BookSalesOrderPrompt_PreviewKeyDown);
            // 
            // CbAnnexDate
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.CbAnnexDate.Appearance = appearance2;
            this.CbAnnexDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.CbAnnexDate.BackColor = System.Drawing.Color.White;
            this.CbAnnexDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.CbAnnexDate.Location = new System.Drawing.Point(130, 31);
            this.CbAnnexDate.Name = "CbAnnexDate";
            this.CbAnnexDate.NullText = "00-00-0000";
            this.CbAnnexDate.Size = new System.Drawing.Size(138, 21);
            dateTimeIncrement2.Days = 1;
            this.CbAnnexDate.SpinIncrement = dateTimeIncrement2;
            this.CbAnnexDate.TabIndex = 20;
            this.CbAnnexDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.CbAnnexDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.CbAnnexDate.ValueChanged += new System.EventHandler(this.CbAnnexDate_ValueChanged);
            this.CbAnnexDate.AfterCloseUp += new System.EventHandler(this.CbAnnexDate_AfterCloseUp);
            this.CbAnnexDate.Click += new System.EventHandler(this.DateTime_on_Enter);
            this.CbAnnexDate.Enter += new System.EventHandler(this.DateTime_on_Enter);
            this.CbAnnexDate.Leave += new System.EventHandler(this.Fill_rest_date);
            this.CbAnnexDate.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.BookSalesOrderPrompt_PreviewKeyDown);
            // 
            // CbPayment
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbPayment.DisplayLayout.Appearance = appearance3;
            this.CbPayment.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbPayment.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.CbPayment.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbPayment.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.CbPayment.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbPayment.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.CbPayment.DisplayLayout.MaxColScrollRegions = 1;
            this.CbPayment.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbPayment.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbPayment.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.CbPayment.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.CbPayment.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.CbPayment.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbPayment.DisplayLayout.Override.CellAppearance = appearance10;
            this.CbPayment.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbPayment.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.CbPayment.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.CbPayment.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.CbPayment.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbPayment.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.CbPayment.DisplayLayout.Override.RowAppearance = appearance13;
            this.CbPayment.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbPayment.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.CbPayment.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbPayment.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbPayment.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbPayment.Location = new System.Drawing.Point(130, 58);
            this.CbPayment.Name = "CbPayment";
            this.CbPayment.Size = new System.Drawing.Size(138, 22);
            this.CbPayment.TabIndex = 30;
            this.CbPayment.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbPayment_InitializeLayout);
            this.CbPayment.AfterCloseUp += new System.EventHandler(this.cal_dueDate);
            this.CbPayment.ValueChanged += new System.EventHandler(this.cal_dueDate);
            this.CbPayment.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.BookSalesOrderPrompt_PreviewKeyDown);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(5, 35);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(57, 14);
            this.ultraLabel5.TabIndex = 681;
            this.ultraLabel5.Text = "Bilagsdato";
            // 
            // PnlTblRight
            // 
            this.PnlTblRight.ClientArea.Controls.Add(this.GbOioInvoiceOpt);
            this.PnlTblRight.ClientArea.Controls.Add(this.GbEmailOpt);
            this.PnlTblRight.ClientArea.Controls.Add(this.GbPrintOpt);
            this.PnlTblRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.PnlTblRight.Location = new System.Drawing.Point(294, 0);
            this.PnlTblRight.Name = "PnlTblRight";
            this.PnlTblRight.Size = new System.Drawing.Size(290, 347);
            this.PnlTblRight.TabIndex = 1;
            // 
            // GbOioInvoiceOpt
            // 
            this.GbOioInvoiceOpt.Controls.Add(this.GbOioInvoiceOptPnl);
            this.GbOioInvoiceOpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbOioInvoiceOpt.ExpandedSize = new System.Drawing.Size(290, 80);
            this.GbOioInvoiceOpt.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.GbOioInvoiceOpt.Location = new System.Drawing.Point(0, 267);
            this.GbOioInvoiceOpt.Name = "GbOioInvoiceOpt";
            this.GbOioInvoiceOpt.Size = new System.Drawing.Size(290, 80);
            this.GbOioInvoiceOpt.TabIndex = 40;
            this.GbOioInvoiceOpt.Text = "E-faktura";
            // 
            // GbOioInvoiceOptPnl
            // 
            this.GbOioInvoiceOptPnl.Controls.Add(this.CbxOioInvoice);
            this.GbOioInvoiceOptPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbOioInvoiceOptPnl.Location = new System.Drawing.Point(3, 16);
            this.GbOioInvoiceOptPnl.Name = "GbOioInvoiceOptPnl";
            this.GbOioInvoiceOptPnl.Size = new System.Drawing.Size(284, 61);
            this.GbOioInvoiceOptPnl.TabIndex = 0;
            // 
            // CbxOioInvoice
            // 
            this.CbxOioInvoice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxOioInvoice.Location = new System.Drawing.Point(5, 17);
            this.CbxOioInvoice.Name = "CbxOioInvoice";
            this.CbxOioInvoice.Size = new System.Drawing.Size(225, 17);
            this.CbxOioInvoice.TabIndex = 10;
            this.CbxOioInvoice.Text = "Send som e-faktura";
            // 
            // GbEmailOpt
            // 
            this.GbEmailOpt.Controls.Add(this.GbEmailOptPnl);
            this.GbEmailOpt.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbEmailOpt.ExpandedSize = new System.Drawing.Size(290, 148);
            this.GbEmailOpt.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.GbEmailOpt.Location = new System.Drawing.Point(0, 119);
            this.GbEmailOpt.Name = "GbEmailOpt";
            this.GbEmailOpt.Size = new System.Drawing.Size(290, 148);
            this.GbEmailOpt.TabIndex = 30;
            this.GbEmailOpt.Text = "E-mail";
            // 
            // GbEmailOptPnl
            // 
            this.GbEmailOptPnl.Controls.Add(this.ultraLabel1);
            this.GbEmailOptPnl.Controls.Add(this.TbxSendToEmail);
            this.GbEmailOptPnl.Controls.Add(this.CbxEmailInvoice);
            this.GbEmailOptPnl.Controls.Add(this.RdoEmailOutput);
            this.GbEmailOptPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbEmailOptPnl.Location = new System.Drawing.Point(3, 16);
            this.GbEmailOptPnl.Name = "GbEmailOptPnl";
            this.GbEmailOptPnl.Size = new System.Drawing.Size(284, 129);
            this.GbEmailOptPnl.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(5, 94);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(36, 14);
            this.ultraLabel1.TabIndex = 681;
            this.ultraLabel1.Text = "E-mail";
            // 
            // TbxSendToEmail
            // 
            this.TbxSendToEmail.Location = new System.Drawing.Point(80, 91);
            this.TbxSendToEmail.Name = "TbxSendToEmail";
            this.TbxSendToEmail.Size = new System.Drawing.Size(150, 21);
            this.TbxSendToEmail.TabIndex = 21;
            this.TbxSendToEmail.Leave += new System.EventHandler(this.TbxSendToEmail_Leave);
            this.TbxSendToEmail.Validating += new System.ComponentModel.CancelEventHandler(this.TbxSendToEmail_Validating);
            // 
            // CbxEmailInvoice
            // 
            this.CbxEmailInvoice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxEmailInvoice.Location = new System.Drawing.Point(5, 10);
            this.CbxEmailInvoice.Name = "CbxEmailInvoice";
            this.CbxEmailInvoice.Size = new System.Drawing.Size(225, 17);
            this.CbxEmailInvoice.TabIndex = 10;
            this.CbxEmailInvoice.Text = "Send som E-mail";
            this.CbxEmailInvoice.CheckedChanged += new System.EventHandler(this.CbxEmailInvoice_CheckedChanged);
            // 
            // RdoEmailOutput
            // 
            this.RdoEmailOutput.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.RdoEmailOutput.Enabled = false;
            valueListItem8.DataValue = "ValueListItem0";
            valueListItem9.DataValue = "ValueListItem1";
            this.RdoEmailOutput.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9});
            this.RdoEmailOutput.ItemSpacingVertical = 5;
            this.RdoEmailOutput.Location = new System.Drawing.Point(15, 30);
            this.RdoEmailOutput.MaxColumnWidth = 218;
            this.RdoEmailOutput.MinColumnWidth = 150;
            this.RdoEmailOutput.Name = "RdoEmailOutput";
            this.RdoEmailOutput.Size = new System.Drawing.Size(207, 48);
            this.RdoEmailOutput.TabIndex = 20;
            // 
            // GbPrintOpt
            // 
            this.GbPrintOpt.Controls.Add(this.GbPrintOptPnl);
            this.GbPrintOpt.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbPrintOpt.ExpandedSize = new System.Drawing.Size(290, 119);
            this.GbPrintOpt.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.GbPrintOpt.Location = new System.Drawing.Point(0, 0);
            this.GbPrintOpt.Name = "GbPrintOpt";
            this.GbPrintOpt.Size = new System.Drawing.Size(290, 119);
            this.GbPrintOpt.TabIndex = 20;
            this.GbPrintOpt.Text = "Print";
            // 
            // GbPrintOptPnl
            // 
            this.GbPrintOptPnl.Controls.Add(this.LblNumberOfCopies);
            this.GbPrintOptPnl.Controls.Add(this.TbxNumberOfCopies);
            this.GbPrintOptPnl.Controls.Add(this.RdoPrintOutput);
            this.GbPrintOptPnl.Controls.Add(this.CbxPrintInvoice);
            this.GbPrintOptPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbPrintOptPnl.Location = new System.Drawing.Point(3, 16);
            this.GbPrintOptPnl.Name = "GbPrintOptPnl";
            this.GbPrintOptPnl.Size = new System.Drawing.Size(284, 100);
            this.GbPrintOptPnl.TabIndex = 0;
            // 
            // LblNumberOfCopies
            // 
            this.LblNumberOfCopies.AutoSize = true;
            this.LblNumberOfCopies.Enabled = false;
            this.LblNumberOfCopies.Location = new System.Drawing.Point(5, 65);
            this.LblNumberOfCopies.Name = "LblNumberOfCopies";
            this.LblNumberOfCopies.Size = new System.Drawing.Size(64, 14);
            this.LblNumberOfCopies.TabIndex = 676;
            this.LblNumberOfCopies.Text = "Antal kopier";
            // 
            // TbxNumberOfCopies
            // 
            this.TbxNumberOfCopies.Enabled = false;
            this.TbxNumberOfCopies.Location = new System.Drawing.Point(80, 61);
            this.TbxNumberOfCopies.MinValue = 1;
            this.TbxNumberOfCopies.Name = "TbxNumberOfCopies";
            this.TbxNumberOfCopies.NullText = "1";
            this.TbxNumberOfCopies.PromptChar = ' ';
            this.TbxNumberOfCopies.Size = new System.Drawing.Size(150, 21);
            this.TbxNumberOfCopies.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.TbxNumberOfCopies.SpinIncrement = 1;
            this.TbxNumberOfCopies.TabIndex = 30;
            this.TbxNumberOfCopies.Value = 1;
            // 
            // RdoPrintOutput
            // 
            this.RdoPrintOutput.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.RdoPrintOutput.CheckedIndex = 1;
            this.RdoPrintOutput.Enabled = false;
            valueListItem10.DataValue = 0;
            valueListItem10.DisplayText = "Skærm";
            valueListItem11.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem11.DataValue = 1;
            valueListItem11.DisplayText = "Printer";
            this.RdoPrintOutput.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10,
            valueListItem11});
            this.RdoPrintOutput.ItemSpacingVertical = 5;
            this.RdoPrintOutput.Location = new System.Drawing.Point(15, 30);
            this.RdoPrintOutput.MaxColumnWidth = 218;
            this.RdoPrintOutput.MinColumnWidth = 150;
            this.RdoPrintOutput.Name = "RdoPrintOutput";
            this.RdoPrintOutput.Size = new System.Drawing.Size(215, 19);
            this.RdoPrintOutput.TabIndex = 20;
            this.RdoPrintOutput.Text = "Printer";
            // 
            // CbxPrintInvoice
            // 
            this.CbxPrintInvoice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxPrintInvoice.Location = new System.Drawing.Point(5, 10);
            this.CbxPrintInvoice.Name = "CbxPrintInvoice";
            this.CbxPrintInvoice.Size = new System.Drawing.Size(225, 17);
            this.CbxPrintInvoice.TabIndex = 10;
            this.CbxPrintInvoice.Text = "Print faktura";
            this.CbxPrintInvoice.CheckedChanged += new System.EventHandler(this.CbxPrintInvoice_CheckedChanged);
            // 
            // PnlTblBottom
            // 
            this.PnlTblBottom.ClientArea.Controls.Add(this.buOk);
            this.PnlTblBottom.ClientArea.Controls.Add(this.buCancel);
            this.PnlTblBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlTblBottom.Location = new System.Drawing.Point(0, 347);
            this.PnlTblBottom.Name = "PnlTblBottom";
            this.PnlTblBottom.Size = new System.Drawing.Size(584, 54);
            this.PnlTblBottom.TabIndex = 2;
            // 
            // buOk
            // 
            this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance16.Image = resources.GetObject("appearance16.Image");
            this.buOk.Appearance = appearance16;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(160, 7);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(100, 40);
            this.buOk.TabIndex = 50;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance17.Image = resources.GetObject("appearance17.Image");
            this.buCancel.Appearance = appearance17;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(325, 7);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(100, 40);
            this.buCancel.TabIndex = 60;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ValidateData
            // 
            this.ValidateData.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.ValidateData_Validating);
            // 
            // LblError
            // 
            appearance18.ForeColor = System.Drawing.Color.Maroon;
            appearance18.TextHAlignAsString = "Center";
            appearance18.TextVAlignAsString = "Top";
            this.LblError.Appearance = appearance18;
            this.LblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblError.Location = new System.Drawing.Point(9, 225);
            this.LblError.Name = "LblError";
            this.LblError.Size = new System.Drawing.Size(259, 100);
            this.LblError.TabIndex = 684;
            // 
            // BookSalesOrderPrompt
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(584, 401);
            this.Controls.Add(this.BookSalesOrderPrompt_Fill_Panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BookSalesOrderPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BookSalesOrderPrompt";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BookSalesOrderPrompt_FormClosing);
            this.Load += new System.EventHandler(this.BookSalesOrderPrompt_Load);
            this.Shown += new System.EventHandler(this.BookSalesOrderPrompt_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BookSalesOrderPrompt_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.BookSalesOrderPrompt_PreviewKeyDown);
            this.BookSalesOrderPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.BookSalesOrderPrompt_Fill_Panel.ResumeLayout(false);
            this.PnlTblLeft.ClientArea.ResumeLayout(false);
            this.PnlTblLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbInvoiceOpt)).EndInit();
            this.GbInvoiceOpt.ResumeLayout(false);
            this.GbInvoiceOptPnl.ResumeLayout(false);
            this.GbInvoiceOptPnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxImmediatePayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoBookMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbNumberSeriesName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbReportLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbAnnexDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbPayment)).EndInit();
            this.PnlTblRight.ClientArea.ResumeLayout(false);
            this.PnlTblRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbOioInvoiceOpt)).EndInit();
            this.GbOioInvoiceOpt.ResumeLayout(false);
            this.GbOioInvoiceOptPnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbxOioInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbEmailOpt)).EndInit();
            this.GbEmailOpt.ResumeLayout(false);
            this.GbEmailOptPnl.ResumeLayout(false);
            this.GbEmailOptPnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxSendToEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxEmailInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoEmailOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbPrintOpt)).EndInit();
            this.GbPrintOpt.ResumeLayout(false);
            this.GbPrintOptPnl.ResumeLayout(false);
            this.GbPrintOptPnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxNumberOfCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoPrintOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxPrintInvoice)).EndInit();
            this.PnlTblBottom.ClientArea.ResumeLayout(false);
            this.PnlTblBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ValidateData)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraPanel BookSalesOrderPrompt_Fill_Panel;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        public Infragistics.Win.UltraWinGrid.UltraCombo CbPayment;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor CbNumberSeriesName;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor CbReportLayout;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor CbAnnexDate;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor CbDueDate;
        private Infragistics.Win.Misc.UltraExpandableGroupBox GbInvoiceOpt;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel GbInvoiceOptPnl;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet RdoBookMethod;
        private Infragistics.Win.Misc.UltraExpandableGroupBox GbEmailOpt;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel GbEmailOptPnl;
        private Infragistics.Win.Misc.UltraExpandableGroupBox GbOioInvoiceOpt;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel GbOioInvoiceOptPnl;
        private Infragistics.Win.Misc.UltraExpandableGroupBox GbPrintOpt;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel GbPrintOptPnl;
        private Infragistics.Win.Misc.UltraPanel PnlTblRight;
        private Infragistics.Win.Misc.UltraPanel PnlTblLeft;
        private Infragistics.Win.Misc.UltraPanel PnlTblBottom;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxOioInvoice;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxEmailInvoice;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet RdoPrintOutput;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxPrintInvoice;
        public Infragistics.Win.Misc.UltraLabel LblNumberOfCopies;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxNumberOfCopies;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        public Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel LblNumberSeriesName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel LblReportLayout;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        public Infragistics.Win.Misc.UltraLabel ultraLabel1;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor TbxSendToEmail;
        private Infragistics.Win.Misc.UltraValidator ValidateData;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet RdoEmailOutput;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxImmediatePayment;
        private Infragistics.Win.Misc.UltraLabel LblError;
    }
}
