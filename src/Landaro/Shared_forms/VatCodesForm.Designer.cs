namespace Landaro.Shared_forms
{
    partial class VatCodesForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tc_vat_code = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.GridVatCodes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.TbxVatShortCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxVatText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.CbVatType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.CbVatGeographic = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.CbVatProductService = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.TbxVatRate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tb_vat_free_rate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.CbVat_AccountNo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbVat_AccountName = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbVat_OffsetAccountNo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbVat_OffsetAccountName = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbInReport = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.CbOffsetInReport = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.CbRubricInReport = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.CbStandardDkAccount = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.buSave = new Infragistics.Win.Misc.UltraButton();
            Infragistics.Win.UltraWinTabControl.UltraTab tabList = this.tc_vat_code.Tabs.Add("list", "Momskoder");
            Infragistics.Win.UltraWinTabControl.UltraTab tabDetail = this.tc_vat_code.Tabs.Add("detail", "Momskode");
            // 
            // tc_vat_code
            // 
            this.tc_vat_code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_vat_code.Name = "tc_vat_code";
            this.tc_vat_code.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tc_vat_code_SelectedTabChanged);
            // 
            // GridVatCodes
            // 
            this.GridVatCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridVatCodes.Name = "GridVatCodes";
            tabList.TabPage.Controls.Add(this.GridVatCodes);
            // 
            // detail controls, one row each
            // 
            System.Windows.Forms.Control[] detail = new System.Windows.Forms.Control[] { this.TbxVatShortCode, this.TbxVatText, this.CbVatType, this.CbVatGeographic, this.CbVatProductService, this.TbxVatRate, this.tb_vat_free_rate, this.CbVat_AccountNo, this.CbVat_AccountName, this.CbVat_OffsetAccountNo, this.CbVat_OffsetAccountName, this.CbInReport, this.CbOffsetInReport, this.CbRubricInReport, this.CbStandardDkAccount };
            string[] captions = new string[] { "Kode", "Tekst", "Momstype", "Geografi", "Vare/ydelse", "Sats %", "Momsfri %", "Momskonto", "Momskonto navn", "Modkonto", "Modkonto navn", "Momsangivelse", "Modpost momsangivelse", "Rubrik", "Standardkode" };
            for (int i = 0; i < detail.Length; i++)
            {
                Infragistics.Win.Misc.UltraLabel label = new Infragistics.Win.Misc.UltraLabel();
                label.Text = captions[i];
                label.SetBounds(12, 12 + i * 28, 150, 22);
                detail[i].SetBounds(170, 10 + i * 28, 250, 22);
                tabDetail.TabPage.Controls.Add(label);
                tabDetail.TabPage.Controls.Add(detail[i]);
            }
            this.CbVatType.Name = "CbVatType";
            this.CbVatType.Items.Add(0, "Ukendt");
            this.CbVatType.Items.Add(1, "Salgsmoms");
            this.CbVatType.Items.Add(2, "Købsmoms");
            this.CbVatType.ValueChanged += new System.EventHandler(this.CbVatProductService_ValueChanged);
            this.CbVatGeographic.Name = "CbVatGeographic";
            this.CbVatGeographic.Items.Add(0, "Indland");
            this.CbVatGeographic.Items.Add(1, "EU");
            this.CbVatGeographic.Items.Add(2, "Eksport");
            this.CbVatGeographic.ValueChanged += new System.EventHandler(this.CbVatProductService_ValueChanged);
            this.CbVatProductService.Name = "CbVatProductService";
            this.CbVatProductService.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbVatProductService_InitializeLayout);
            this.CbVatProductService.ValueChanged += new System.EventHandler(this.CbVatProductService_ValueChanged);
            this.TbxVatRate.Name = "TbxVatRate";
            this.TbxVatRate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.TbxVatRate.ValueChanged += new System.EventHandler(this.TbxVatRate_ValueChanged);
            this.tb_vat_free_rate.Name = "tb_vat_free_rate";
            this.tb_vat_free_rate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.CbStandardDkAccount.Name = "CbStandardDkAccount";
            this.CbStandardDkAccount.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbStandardDkAccount_InitializeLayout);
            this.CbStandardDkAccount.ValueChanged += new System.EventHandler(this.CbStandardDkAccount_ValueChanged);
            // 
            // buSave
            // 
            this.buSave.Text = "Gem";
            this.buSave.SetBounds(170, 12 + detail.Length * 28, 100, 26);
            this.buSave.Click += new System.EventHandler(this.buSave_Click);
            tabDetail.TabPage.Controls.Add(this.buSave);
            // 
            // VatCodesForm
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.tc_vat_code);
            this.Name = "VatCodesForm";
            this.Text = "Momskoder";
            this.Load += new System.EventHandler(this.VatCodesForm_Load);
        }

        private Infragistics.Win.UltraWinTabControl.UltraTabControl tc_vat_code;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridVatCodes;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxVatShortCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxVatText;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbVatType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbVatGeographic;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbVatProductService;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxVatRate;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_vat_free_rate;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbVat_AccountNo;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbVat_AccountName;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbVat_OffsetAccountNo;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbVat_OffsetAccountName;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbInReport;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbOffsetInReport;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbRubricInReport;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbStandardDkAccount;
        private Infragistics.Win.Misc.UltraButton buSave;
    }
}
