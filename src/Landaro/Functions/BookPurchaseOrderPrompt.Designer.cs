namespace Landaro.Functions
{
    partial class BookPurchaseOrderPrompt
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookPurchaseOrderPrompt));
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tbMoms = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbMomspligtig = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbGebyr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbSlutrabat = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbNetto = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxRoundingAmount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxInvoiceTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxInvoiceSum = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbEksterntBilagsNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.cb_PrintFak = new System.Windows.Forms.CheckBox();
            this.cbForfald = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbBilagsDato = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbBetaling = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.cbBilagsType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.PnlTblLeft = new Infragistics.Win.Misc.UltraPanel();
            this.GbPrintOpt = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.GbPrintOptPnl = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cbNummerSerieName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.GbInvoiceOpt = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.GbInvoiceOptPnl = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cb_report = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNextFakNumber = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.PnlTblRight = new Infragistics.Win.Misc.UltraPanel();
            this.PnlTblBottom = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGebyr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSlutrabat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxRoundingAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxInvoiceTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxInvoiceSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEksterntBilagsNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).BeginInit();
            this.PnlTblLeft.ClientArea.SuspendLayout();
            this.PnlTblLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbPrintOpt)).BeginInit();
            this.GbPrintOpt.SuspendLayout();
            this.GbPrintOptPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbNummerSerieName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbInvoiceOpt)).BeginInit();
            this.GbInvoiceOpt.SuspendLayout();
            this.GbInvoiceOptPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_report)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextFakNumber)).BeginInit();
            this.PnlTblRight.ClientArea.SuspendLayout();
            this.PnlTblRight.SuspendLayout();
            this.PnlTblBottom.ClientArea.SuspendLayout();
            this.PnlTblBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(5, 188);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(52, 13);
            this.label16.TabIndex = 1076;
            this.label16.Text = "Afrunding";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(5, 161);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(93, 13);
            this.label14.TabIndex = 1075;
            this.label14.Text = "Lev. Fakturabeløb";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(5, 123);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(69, 13);
            this.label15.TabIndex = 1074;
            this.label15.Text = "Fakturabeløb";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(5, 96);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 13);
            this.label12.TabIndex = 1073;
            this.label12.Text = "Moms";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(5, 69);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 13);
            this.label11.TabIndex = 1072;
            this.label11.Text = "Momspligtig";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(79, 154);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(76, 13);
            this.label20.TabIndex = 1071;
            this.label20.Text = "Gebyr u/moms";
            this.label20.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(5, 41);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 13);
            this.label19.TabIndex = 1070;
            this.label19.Text = "Slutrabat %";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(5, 14);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 13);
            this.label18.TabIndex = 1069;
            this.label18.Text = "Nettobeløb";
            // 
            // tbMoms
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbMoms.Appearance = appearance1;
            this.tbMoms.BackColor = System.Drawing.Color.White;
            this.tbMoms.Enabled = false;
            this.tbMoms.Location = new System.Drawing.Point(130, 92);
            this.tbMoms.MaskInput = "{double:-9.2}";
            this.tbMoms.Name = "tbMoms";
            this.tbMoms.Nullable = true;
            this.tbMoms.NullText = "0";
            this.tbMoms.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbMoms.PromptChar = ' ';
            this.tbMoms.Size = new System.Drawing.Size(135, 21);
            this.tbMoms.TabIndex = 50;
            this.tbMoms.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbMoms.TabStop = false;
            // 
            // tbMomspligtig
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbMomspligtig.Appearance = appearance2;
            this.tbMomspligtig.BackColor = System.Drawing.Color.White;
            this.tbMomspligtig.Enabled = false;
            this.tbMomspligtig.Location = new System.Drawing.Point(130, 65);
            this.tbMomspligtig.MaskInput = "{double:-9.2}";
            this.tbMomspligtig.Name = "tbMomspligtig";
            this.tbMomspligtig.Nullable = true;
            this.tbMomspligtig.NullText = "0";
            this.tbMomspligtig.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbMomspligtig.PromptChar = ' ';
            this.tbMomspligtig.Size = new System.Drawing.Size(135, 21);
            this.tbMomspligtig.TabIndex = 40;
            this.tbMomspligtig.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbMomspligtig.TabStop = false;
            // 
            // tbGebyr
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbGebyr.Appearance = appearance3;
            this.tbGebyr.BackColor = System.Drawing.Color.White;
            this.tbGebyr.Enabled = false;
            this.tbGebyr.Location = new System.Drawing.Point(155, 150);
            this.tbGebyr.MaskInput = "{double:-9.2}";
            this.tbGebyr.Name = "tbGebyr";
            this.tbGebyr.Nullable = true;
            this.tbGebyr.NullText = "0";
            this.tbGebyr.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbGebyr.PromptChar = ' ';
            this.tbGebyr.Size = new System.Drawing.Size(16, 21);
            this.tbGebyr.TabIndex = 30;
            this.tbGebyr.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbGebyr.TabStop = false;
            this.tbGebyr.Visible = false;
            // 
            // tbSlutrabat
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbSlutrabat.Appearance = appearance4;
            this.tbSlutrabat.BackColor = System.Drawing.Color.White;
            this.tbSlutrabat.Enabled = false;
            this.tbSlutrabat.Location = new System.Drawing.Point(130, 37);
            this.tbSlutrabat.MaskInput = "{double:-9.2}";
            this.tbSlutrabat.Name = "tbSlutrabat";
            this.tbSlutrabat.Nullable = true;
            this.tbSlutrabat.NullText = "0";
            this.tbSlutrabat.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbSlutrabat.PromptChar = ' ';
            this.tbSlutrabat.Size = new System.Drawing.Size(135, 21);
            this.tbSlutrabat.TabIndex = 20;
            this.tbSlutrabat.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbSlutrabat.TabStop = false;
            // 
            // tbNetto
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbNetto.Appearance = appearance5;
            this.tbNetto.BackColor = System.Drawing.Color.White;
            this.tbNetto.Enabled = false;
            this.tbNetto.Location = new System.Drawing.Point(130, 10);
            this.tbNetto.MaskInput = "{double:-9.2}";
            this.tbNetto.Name = "tbNetto";
            this.tbNetto.Nullable = true;
            this.tbNetto.NullText = "0";
            this.tbNetto.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbNetto.PromptChar = ' ';
            this.tbNetto.Size = new System.Drawing.Size(135, 21);
            this.tbNetto.TabIndex = 10;
            this.tbNetto.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbNetto.TabStop = false;
            // 
            // TbxRoundingAmount
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.TbxRoundingAmount.Appearance = appearance6;
            this.TbxRoundingAmount.BackColor = System.Drawing.Color.White;
            this.TbxRoundingAmount.Enabled = false;
            this.TbxRoundingAmount.Location = new System.Drawing.Point(130, 184);
            this.TbxRoundingAmount.MaskInput = "{double:-9.2}";
            this.TbxRoundingAmount.Name = "TbxRoundingAmount";
            this.TbxRoundingAmount.Nullable = true;
            this.TbxRoundingAmount.NullText = "0";
            this.TbxRoundingAmount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxRoundingAmount.PromptChar = ' ';
            this.TbxRoundingAmount.Size = new System.Drawing.Size(135, 21);
            this.TbxRoundingAmount.TabIndex = 80;
            this.TbxRoundingAmount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.TbxRoundingAmount.TabStop = false;
            // 
            // TbxInvoiceTotal
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.TbxInvoiceTotal.Appearance = appearance7;
            this.TbxInvoiceTotal.BackColor = System.Drawing.Color.White;
            this.TbxInvoiceTotal.Location = new System.Drawing.Point(130, 157);
            this.TbxInvoiceTotal.MaskInput = "{double:-9.2}";
            this.TbxInvoiceTotal.Name = "TbxInvoiceTotal";
            this.TbxInvoiceTotal.Nullable = true;
            this.TbxInvoiceTotal.NullText = "0";
            this.TbxInvoiceTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxInvoiceTotal.PromptChar = ' ';
            this.TbxInvoiceTotal.Size = new System.Drawing.Size(135, 21);
            this.TbxInvoiceTotal.TabIndex = 70;
            this.TbxInvoiceTotal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.TbxInvoiceTotal.Leave += new System.EventHandler(this.tbLevFakturaTotal_Leave);
            // 
            // TbxInvoiceSum
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            this.TbxInvoiceSum.Appearance = appearance8;
            this.TbxInvoiceSum.BackColor = System.Drawing.Color.White;
            this.TbxInvoiceSum.Enabled = false;
            this.TbxInvoiceSum.Location = new System.Drawing.Point(130, 119);
            this.TbxInvoiceSum.MaskInput = "{double:-9.2}";
            this.TbxInvoiceSum.Name = "TbxInvoiceSum";
            this.TbxInvoiceSum.Nullable = true;
            this.TbxInvoiceSum.NullText = "0";
            this.TbxInvoiceSum.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxInvoiceSum.PromptChar = ' ';
            this.TbxInvoiceSum.Size = new System.Drawing.Size(135, 21);
            this.TbxInvoiceSum.TabIndex = 60;
            this.TbxInvoiceSum.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.TbxInvoiceSum.TabStop = false;
            // 
            // tbEksterntBilagsNr
            // 
            this.tbEksterntBilagsNr.Location = new System.Drawing.Point(130, 91);
            this.tbEksterntBilagsNr.Name = "tbEksterntBilagsNr";
            this.tbEksterntBilagsNr.Size = new System.Drawing.Size(135, 21);
            this.tbEksterntBilagsNr.TabIndex = 50;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(5, 95);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 13);
            this.label7.TabIndex = 1051;
            this.label7.Text = "Ekst. faktura nr.";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.BackColor = System.Drawing.Color.Transparent;
            this.label46.Location = new System.Drawing.Point(5, 122);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(82, 13);
            this.label46.TabIndex = 1049;
            this.label46.Text = "Udskriv faktura:";
            // 
            // cb_PrintFak
            // 
            this.cb_PrintFak.AutoSize = true;
            this.cb_PrintFak.Location = new System.Drawing.Point(130, 121);
            this.cb_PrintFak.Name = "cb_PrintFak";
            this.cb_PrintFak.Size = new System.Drawing.Size(15, 14);
            this.cb_PrintFak.TabIndex = 60;
            this.cb_PrintFak.UseVisualStyleBackColor = true;
            // 
            // cbForfald
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.cbForfald.Appearance = appearance9;
            this.cbForfald.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cbForfald.BackColor = System.Drawing.Color.White;
            this.cbForfald.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cbForfald.Location = new System.Drawing.Point(130, 64);
            this.cbForfald.Name = "cbForfald";
            this.cbForfald.NullText = "00-00-0000";
            this.cbForfald.Size = new System.Drawing.Size(135, 21);
            dateTimeIncrement1.Days = 1;
            this.cbForfald.SpinIncrement = dateTimeIncrement1;
            this.cbForfald.TabIndex = 40;
            this.cbForfald.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.cbForfald.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cbForfald.Click += new System.EventHandler(this.DateTime_on_Enter);
            this.cbForfald.Enter += new System.EventHandler(this.DateTime_on_Enter);
            this.cbForfald.Leave += new System.EventHandler(this.Fill_rest_date);
            this.cbForfald.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FakPrompt_PreviewKeyDown);
            // 
            // cbBilagsDato
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            this.cbBilagsDato.Appearance = appearance10;
            this.cbBilagsDato.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cbBilagsDato.BackColor = System.Drawing.Color.White;
            this.cbBilagsDato.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cbBilagsDato.Location = new System.Drawing.Point(130, 10);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.NullText = "00-00-0000";
            this.cbBilagsDato.Size = new System.Drawing.Size(135, 21);
            dateTimeIncrement2.Days = 1;
            this.cbBilagsDato.SpinIncrement = dateTimeIncrement2;
            this.cbBilagsDato.TabIndex = 20;
            this.cbBilagsDato.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.cbBilagsDato.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cbBilagsDato.Click += new System.EventHandler(this.DateTime_on_Enter);
            this.cbBilagsDato.Enter += new System.EventHandler(this.DateTime_on_Enter);
            this.cbBilagsDato.Leave += new System.EventHandler(this.Fill_rest_date);
            this.cbBilagsDato.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FakPrompt_PreviewKeyDown);
            // 
            // cbBetaling
            // 
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBetaling.DisplayLayout.Appearance = appearance11;
            this.cbBetaling.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBetaling.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.GroupByBox.Appearance = appearance12;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.cbBetaling.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            this.cbBetaling.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBetaling.DisplayLayout.MaxRowScrollRegions = 1;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBetaling.DisplayLayout.Override.ActiveCellAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Highlight;
            appearance16.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBetaling.DisplayLayout.Override.ActiveRowAppearance = appearance16;
            this.cbBetaling.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbBetaling.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBetaling.DisplayLayout.Override.CellAppearance = appearance18;
            this.cbBetaling.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBetaling.DisplayLayout.Override.CellPadding = 0;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.GroupByRowAppearance = appearance19;
            appearance20.TextHAlignAsString = "Left";
            this.cbBetaling.DisplayLayout.Override.HeaderAppearance = appearance20;
            this.cbBetaling.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBetaling.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            this.cbBetaling.DisplayLayout.Override.RowAppearance = appearance21;
            this.cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBetaling.DisplayLayout.Override.TemplateAddRowAppearance = appearance22;
            this.cbBetaling.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBetaling.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBetaling.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBetaling.Location = new System.Drawing.Point(130, 37);
            this.cbBetaling.Name = "cbBetaling";
            this.cbBetaling.Size = new System.Drawing.Size(135, 22);
            this.cbBetaling.TabIndex = 30;
            this.cbBetaling.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbBetaling_InitializeLayout);
            this.cbBetaling.AfterCloseUp += new System.EventHandler(this.cal_dueDate);
            this.cbBetaling.ValueChanged += new System.EventHandler(this.cal_dueDate);
            this.cbBetaling.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FakPrompt_PreviewKeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(5, 42);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 639;
            this.label13.Text = "Betaling";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(5, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 637;
            this.label2.Text = "Forfaldsdato";
            // 
            // buCancel
            // 
            this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance23.Image = resources.GetObject("appearance23.Image");
            this.buCancel.Appearance = appearance23;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(325, 7);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 120;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance24.Image = resources.GetObject("appearance24.Image");
            this.buOk.Appearance = appearance24;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(140, 7);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 110;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cbBilagsType
            // 
            this.cbBilagsType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbBilagsType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Alt";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Følgeseddel";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Lever nu";
            this.cbBilagsType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cbBilagsType.LimitToList = true;
            this.cbBilagsType.Location = new System.Drawing.Point(49, 150);
            this.cbBilagsType.Name = "cbBilagsType";
            this.cbBilagsType.Size = new System.Drawing.Size(19, 21);
            this.cbBilagsType.SyncWithCurrencyManager = true;
            this.cbBilagsType.TabIndex = 10;
            this.cbBilagsType.Visible = false;
            this.cbBilagsType.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FakPrompt_PreviewKeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(6, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 63;
            this.label1.Text = "Metode";
            this.label1.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(5, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 61;
            this.label10.Text = "Bilagsdato";
            // 
            // PnlTblLeft
            // 
            // 
            // PnlTblLeft.ClientArea
            // 
            this.PnlTblLeft.ClientArea.Controls.Add(this.GbPrintOpt);
            this.PnlTblLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlTblLeft.Location = new System.Drawing.Point(0, 0);
            this.PnlTblLeft.Name = "PnlTblLeft";
            this.PnlTblLeft.Size = new System.Drawing.Size(290, 240);
            this.PnlTblLeft.TabIndex = 5;
            // 
            // GbPrintOpt
            // 
            this.GbPrintOpt.Controls.Add(this.GbPrintOptPnl);
            this.GbPrintOpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbPrintOpt.ExpandedSize = new System.Drawing.Size(290, 240);
            this.GbPrintOpt.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.GbPrintOpt.Location = new System.Drawing.Point(0, 0);
            this.GbPrintOpt.Name = "GbPrintOpt";
            this.GbPrintOpt.Size = new System.Drawing.Size(290, 240);
            this.GbPrintOpt.TabIndex = 10;
            this.GbPrintOpt.Text = "Faktura";
            // 
            // GbPrintOptPnl
            // 
            this.GbPrintOptPnl.Controls.Add(this.label16);
            this.GbPrintOptPnl.Controls.Add(this.label14);
            this.GbPrintOptPnl.Controls.Add(this.label10);
            this.GbPrintOptPnl.Controls.Add(this.TbxRoundingAmount);
            this.GbPrintOptPnl.Controls.Add(this.TbxInvoiceTotal);
            this.GbPrintOptPnl.Controls.Add(this.label2);
            this.GbPrintOptPnl.Controls.Add(this.tbEksterntBilagsNr);
            this.GbPrintOptPnl.Controls.Add(this.label13);
            this.GbPrintOptPnl.Controls.Add(this.label7);
            this.GbPrintOptPnl.Controls.Add(this.cbBetaling);
            this.GbPrintOptPnl.Controls.Add(this.label46);
            this.GbPrintOptPnl.Controls.Add(this.cb_PrintFak);
            this.GbPrintOptPnl.Controls.Add(this.cbForfald);
            this.GbPrintOptPnl.Controls.Add(this.cbBilagsDato);
            this.GbPrintOptPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbPrintOptPnl.Location = new System.Drawing.Point(3, 16);
            this.GbPrintOptPnl.Name = "GbPrintOptPnl";
            this.GbPrintOptPnl.Size = new System.Drawing.Size(284, 221);
            this.GbPrintOptPnl.TabIndex = 0;
            // 
            // cbNummerSerieName
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            this.cbNummerSerieName.Appearance = appearance25;
            this.cbNummerSerieName.BackColor = System.Drawing.Color.White;
            this.cbNummerSerieName.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem4.DataValue = ((short)(0));
            valueListItem4.DisplayText = "Ekstern";
            valueListItem5.DataValue = ((short)(1));
            valueListItem5.DisplayText = "Intern";
            this.cbNummerSerieName.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.cbNummerSerieName.LimitToList = true;
            this.cbNummerSerieName.Location = new System.Drawing.Point(212, 181);
            this.cbNummerSerieName.Name = "cbNummerSerieName";
            this.cbNummerSerieName.Size = new System.Drawing.Size(18, 21);
            this.cbNummerSerieName.TabIndex = 1077;
            this.cbNummerSerieName.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(138, 185);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 1078;
            this.label6.Text = "Nummerserie";
            this.label6.Visible = false;
            // 
            // GbInvoiceOpt
            // 
            this.GbInvoiceOpt.Controls.Add(this.GbInvoiceOptPnl);
            this.GbInvoiceOpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbInvoiceOpt.ExpandedSize = new System.Drawing.Size(290, 240);
            this.GbInvoiceOpt.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.GbInvoiceOpt.Location = new System.Drawing.Point(0, 0);
            this.GbInvoiceOpt.Name = "GbInvoiceOpt";
            this.GbInvoiceOpt.Size = new System.Drawing.Size(290, 240);
            this.GbInvoiceOpt.TabIndex = 20;
            this.GbInvoiceOpt.Text = "Beløb";
            // 
            // GbInvoiceOptPnl
            // 
            this.GbInvoiceOptPnl.Controls.Add(this.cb_report);
            this.GbInvoiceOptPnl.Controls.Add(this.cbNummerSerieName);
            this.GbInvoiceOptPnl.Controls.Add(this.label1);
            this.GbInvoiceOptPnl.Controls.Add(this.label6);
            this.GbInvoiceOptPnl.Controls.Add(this.label5);
            this.GbInvoiceOptPnl.Controls.Add(this.label3);
            this.GbInvoiceOptPnl.Controls.Add(this.cbBilagsType);
            this.GbInvoiceOptPnl.Controls.Add(this.tbNextFakNumber);
            this.GbInvoiceOptPnl.Controls.Add(this.tbNetto);
            this.GbInvoiceOptPnl.Controls.Add(this.label15);
            this.GbInvoiceOptPnl.Controls.Add(this.label12);
            this.GbInvoiceOptPnl.Controls.Add(this.label11);
            this.GbInvoiceOptPnl.Controls.Add(this.label20);
            this.GbInvoiceOptPnl.Controls.Add(this.label19);
            this.GbInvoiceOptPnl.Controls.Add(this.TbxInvoiceSum);
            this.GbInvoiceOptPnl.Controls.Add(this.label18);
            this.GbInvoiceOptPnl.Controls.Add(this.tbSlutrabat);
            this.GbInvoiceOptPnl.Controls.Add(this.tbMoms);
            this.GbInvoiceOptPnl.Controls.Add(this.tbGebyr);
            this.GbInvoiceOptPnl.Controls.Add(this.tbMomspligtig);
            this.GbInvoiceOptPnl.Controls.Add(this.label4);
            this.GbInvoiceOptPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbInvoiceOptPnl.Location = new System.Drawing.Point(3, 16);
            this.GbInvoiceOptPnl.Name = "GbInvoiceOptPnl";
            this.GbInvoiceOptPnl.Size = new System.Drawing.Size(284, 221);
            this.GbInvoiceOptPnl.TabIndex = 0;
            // 
            // cb_report
            // 
            appearance26.BackColor = System.Drawing.Color.White;
            appearance26.BackColorDisabled = System.Drawing.Color.White;
            this.cb_report.Appearance = appearance26;
            this.cb_report.BackColor = System.Drawing.Color.White;
            this.cb_report.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_report.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem6.DataValue = ((short)(0));
            valueListItem6.DisplayText = "Alt";
            valueListItem7.DataValue = ((short)(1));
            valueListItem7.DisplayText = "Følgeseddel";
            valueListItem8.DataValue = ((short)(2));
            valueListItem8.DisplayText = "Lever nu";
            this.cb_report.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7,
            valueListItem8});
            this.cb_report.LimitToList = true;
            this.cb_report.Location = new System.Drawing.Point(261, 150);
            this.cb_report.Name = "cb_report";
            this.cb_report.Size = new System.Drawing.Size(18, 21);
            this.cb_report.SyncWithCurrencyManager = true;
            this.cb_report.TabIndex = 1075;
            this.cb_report.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(178, 154);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 1079;
            this.label5.Text = "Rapportlayout";
            this.label5.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label3.Location = new System.Drawing.Point(6, 189);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 1077;
            this.label3.Text = "Tast faktura nr.";
            this.label3.Visible = false;
            // 
            // tbNextFakNumber
            // 
            this.tbNextFakNumber.Enabled = false;
            this.tbNextFakNumber.Location = new System.Drawing.Point(91, 181);
            this.tbNextFakNumber.MaskInput = "nnnnnnnnn";
            this.tbNextFakNumber.MinValue = 0;
            this.tbNextFakNumber.Name = "tbNextFakNumber";
            this.tbNextFakNumber.NullText = "0";
            this.tbNextFakNumber.PromptChar = ' ';
            this.tbNextFakNumber.Size = new System.Drawing.Size(36, 21);
            this.tbNextFakNumber.TabIndex = 1076;
            this.tbNextFakNumber.Visible = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label4.Location = new System.Drawing.Point(6, 177);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 1078;
            this.label4.Text = "NB.: Nr. \"0\" så tages næste nr. automatisk";
            this.label4.Visible = false;
            // 
            // PnlTblRight
            // 
            // 
            // PnlTblRight.ClientArea
            // 
            this.PnlTblRight.ClientArea.Controls.Add(this.GbInvoiceOpt);
            this.PnlTblRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.PnlTblRight.Location = new System.Drawing.Point(294, 0);
            this.PnlTblRight.Name = "PnlTblRight";
            this.PnlTblRight.Size = new System.Drawing.Size(290, 240);
            this.PnlTblRight.TabIndex = 6;
            // 
            // PnlTblBottom
            // 
            // 
            // PnlTblBottom.ClientArea
            // 
            this.PnlTblBottom.ClientArea.Controls.Add(this.buCancel);
            this.PnlTblBottom.ClientArea.Controls.Add(this.buOk);
            this.PnlTblBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlTblBottom.Location = new System.Drawing.Point(0, 240);
            this.PnlTblBottom.Name = "PnlTblBottom";
            this.PnlTblBottom.Size = new System.Drawing.Size(584, 54);
            this.PnlTblBottom.TabIndex = 7;
            // 
            // BookPurchaseOrderPrompt
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(584, 294);
            this.Controls.Add(this.PnlTblLeft);
            this.Controls.Add(this.PnlTblRight);
            this.Controls.Add(this.PnlTblBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BookPurchaseOrderPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FakPrompt";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FakPrompt_3_FormClosing);
            this.Load += new System.EventHandler(this.FakPrompt_Load);
            this.Shown += new System.EventHandler(this.FakPrompt_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FakPrompt_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FakPrompt_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGebyr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSlutrabat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxRoundingAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxInvoiceTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxInvoiceSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEksterntBilagsNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).EndInit();
            this.PnlTblLeft.ClientArea.ResumeLayout(false);
            this.PnlTblLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbPrintOpt)).EndInit();
            this.GbPrintOpt.ResumeLayout(false);
            this.GbPrintOptPnl.ResumeLayout(false);
            this.GbPrintOptPnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbNummerSerieName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbInvoiceOpt)).EndInit();
            this.GbInvoiceOpt.ResumeLayout(false);
            this.GbInvoiceOptPnl.ResumeLayout(false);
            this.GbInvoiceOptPnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_report)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextFakNumber)).EndInit();
            this.PnlTblRight.ClientArea.ResumeLayout(false);
            this.PnlTblRight.ResumeLayout(false);
            this.PnlTblBottom.ClientArea.ResumeLayout(false);
            this.PnlTblBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private System.Windows.Forms.Label label2;
        public Infragistics.Win.UltraWinGrid.UltraCombo cbBetaling;
        private System.Windows.Forms.Label label13;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbBilagsType;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbBilagsDato;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbForfald;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.CheckBox cb_PrintFak;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbEksterntBilagsNr;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSlutrabat;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbNetto;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxRoundingAmount;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxInvoiceTotal;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxInvoiceSum;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMomspligtig;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbGebyr;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMoms;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private Infragistics.Win.Misc.UltraPanel PnlTblLeft;
        private Infragistics.Win.Misc.UltraExpandableGroupBox GbInvoiceOpt;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel GbInvoiceOptPnl;
        private Infragistics.Win.Misc.UltraPanel PnlTblRight;
        private Infragistics.Win.Misc.UltraExpandableGroupBox GbPrintOpt;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel GbPrintOptPnl;
        private Infragistics.Win.Misc.UltraPanel PnlTblBottom;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbNummerSerieName;
        private System.Windows.Forms.Label label6;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_report;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbNextFakNumber;
    }
}
