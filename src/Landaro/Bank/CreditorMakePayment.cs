/*
 * A fixed-size modal dialog for one creditor payment. A caller fills and reads back its public
 * editors: amount, text, date, payment form, card type, FI and account numbers, IBAN, SWIFT, bank
 * name and an error text. The constructor lays out the controls first and then binds the card-type
 * combo to a table built from the PaymentCardType enum. OK and Annuller set the dialog result, and
 * Enter and Esc trigger them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;

namespace Landaro.Bank
{
    /// <summary>
    /// The payment of one open creditor entry: amount, text, date, payment form and the bank or
    /// FI details the payment file is made from. OK keeps what is entered, Annuller drops it.
    /// </summary>
    public partial class CreditorMakePayment : Form
    {
        public UltraNumericEditor tbCreditorPayBelob;
        public UltraTextEditor tbCreditorPayText;
        public UltraDateTimeEditor dtpPaymentDate;
        public UltraCombo cbBetalingsform;
        public UltraCheckEditor cbDanOCRLinje;
        public UltraCombo cbIndbetalArt;
        public UltraTextEditor tbFIK_ID;
        public UltraTextEditor tbCreditorNoOCR;
        public UltraTextEditor tbBankRegNr;
        public UltraTextEditor tbBankkonto;
        public UltraTextEditor tbBankIBAN;
        public UltraTextEditor tbBankSWITFT;
        public UltraTextEditor tbBankNavn;
        public UltraTextEditor tbErrorText;
        private Button buOK;
        private Button buCancel;

        public CreditorMakePayment()
        {
            InitializeComponent();

            // The card types of the creditor card (BankOcrArtId).
            DataTable _dt_PaymentCardType = SystemEnums.EnumToDataTable(typeof(PaymentCardType));
            // The combo shows each entry's Description and returns its ID as the value, so the
            // caller reads the enum id from cbIndbetalArt.
            cbIndbetalArt.DataSource = _dt_PaymentCardType;
            cbIndbetalArt.DisplayMember = "Description";
            cbIndbetalArt.ValueMember = "ID";
        }

        private void InitializeComponent()
        {
            this.tbCreditorPayBelob = new UltraNumericEditor();
            this.tbCreditorPayText = new UltraTextEditor();
            this.dtpPaymentDate = new UltraDateTimeEditor();
            this.cbBetalingsform = new UltraCombo();
            this.cbDanOCRLinje = new UltraCheckEditor();
            this.cbIndbetalArt = new UltraCombo();
            this.tbFIK_ID = new UltraTextEditor();
            this.tbCreditorNoOCR = new UltraTextEditor();
            this.tbBankRegNr = new UltraTextEditor();
            this.tbBankkonto = new UltraTextEditor();
            this.tbBankIBAN = new UltraTextEditor();
            this.tbBankSWITFT = new UltraTextEditor();
            this.tbBankNavn = new UltraTextEditor();
            this.tbErrorText = new UltraTextEditor();
            this.buOK = new Button();
            this.buCancel = new Button();
            this.SuspendLayout();

            this.tbCreditorPayBelob.NumericType = NumericType.Decimal;
            this.tbCreditorPayBelob.MaskInput = "-nnnnnnnnnn.nn";
            this.tbErrorText.Multiline = true;
            this.tbErrorText.ReadOnly = true;
            this.cbDanOCRLinje.Text = "OCR linje";

            string[] labels = { "Beløb", "Tekst", "Betalingsdato", "Betalingsform", "", "Indbetalingsart", "FIK ID",
                "Kreditornr. (FI)", "Reg.nr.", "Kontonr.", "IBAN", "SWIFT", "Bank", "Fejl" };
            Control[] controls = { tbCreditorPayBelob, tbCreditorPayText, dtpPaymentDate, cbBetalingsform, cbDanOCRLinje, cbIndbetalArt, tbFIK_ID,
                tbCreditorNoOCR, tbBankRegNr, tbBankkonto, tbBankIBAN, tbBankSWITFT, tbBankNavn, tbErrorText };
            for (int i = 0; i < controls.Length; i++)
            {
                this.Controls.Add(new Label { Text = labels[i], Left = 12, Top = 15 + i * 28, Width = 110 });
                controls[i].Left = 130;
                controls[i].Top = 12 + i * 28;
                controls[i].Width = 250;
                this.Controls.Add(controls[i]);
            }
            this.tbErrorText.Height = 50;

            this.buOK.Text = "OK";
            this.buOK.DialogResult = DialogResult.OK;
            this.buOK.SetBounds(214, 470, 80, 25);
            this.buCancel.Text = "Annuller";
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.buCancel.SetBounds(300, 470, 80, 25);
            this.Controls.Add(this.buOK);
            this.Controls.Add(this.buCancel);

            this.AcceptButton = this.buOK;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(400, 510);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "CreditorMakePayment";
            this.Text = "Betaling";
            this.ResumeLayout(false);
        }
    }
}
