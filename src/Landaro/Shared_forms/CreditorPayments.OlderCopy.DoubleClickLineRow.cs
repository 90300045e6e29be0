/*
 * Turns a double-click on a supplier invoice line into an edit of its payment: it reads the line's
 * amounts, exchange rate and due date, gathers bank details from the line, the purchase record or
 * the active supplier row, and prefills a CreditorMakePayment dialog. The dialog's result is
 * written back to the line and, for bank fields, to the supplier row, and CheckThisCreditorPayment
 * decides whether the line counts. The running totals in tbCreditorPayAll (line currency) and
 * _totalCreditorPayment (local currency) are adjusted by taking the line's old amounts out and
 * putting new ones in. The shared _Bank* fields and _FIK_ID carry values from the gathering step
 * to the dialog prefill, so each path that opens the dialog clears them first. Grid edits are
 * committed and accepted at the end of every path that passes the payment method check.
 */
using Landaro;
using Landaro.DAL;
using Landaro.EDI;
using Landaro.EDI.PaymentNodes;
using Landaro.EDI.StreamWriters;
using Landaro.Forms;
using Landaro.Forms.Admin;
using Landaro.Forms.Admin.LicensInstance;
using Landaro.Forms.Vejledning;
using Landaro.Functions;
using Landaro.ImportDef;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.ThirdParty;
using Landaro.ThirdParty.WiseErp;
using Landaro.Utilities;
using GemBox.Spreadsheet;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Util;

using Newtonsoft.Json;

using System;
using System.Data;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class CreditorPayments : Form
    {
        /// <summary>
        /// Handles a double-click on a supplier invoice line. Lines whose payment method is 0 or
        /// cannot be parsed are left untouched. Otherwise one of three paths opens the payment
        /// dialog: an unmarked line, a marked line with an error text, or a marked and approved
        /// line the user chooses to edit. The running totals in tbCreditorPayAll and
        /// _totalCreditorPayment must count a line only while MakeCreditorLineIsOk is true. ok is
        /// never changed here, so the method always returns true.
        /// </summary>
        private bool DoubleClickLineRow(Infragistics.Win.UltraWinGrid.UltraGridRow _thisRow)
        {

            // buDanKladde is disabled on every double-click and is not enabled again in this
            // method.
            buDanKladde.Enabled = false;

            bool ok = true;

            Decimal totalPaymentAmt = 0.00m;
            // The line-currency running total is kept in the tbCreditorPayAll control rather than
            // in a field, so it is read back from the control's value here; an unparsable value
            // starts the arithmetic from 0.
            Decimal.TryParse(tbCreditorPayAll.Value.ToString(), out totalPaymentAmt);

            int paymentMethodId = 0;
            // Any value up to 0, including a negative one, fails the payment method check below
            // just as an unparsable value does.
            int.TryParse(_thisRow.Cells["Betalingsform"].Value.ToString(), out paymentMethodId);

            // false is also the result when MakeCreditorLineIsOk cannot be parsed, so such a line
            // is treated as not yet counted and nothing is subtracted from the totals.
            bool _thisRowWasClicked = false;
            // The earlier state is read from the active row of gridPoster, not from _thisRow. It
            // decides whether the line's old amounts are still included in the totals.
            bool.TryParse(gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value.ToString(), out _thisRowWasClicked);

            Decimal payValBelob = 0.00m;
            // PayBelobVAL is the amount currently entered on the line; the marked-line paths
            // subtract it from the line-currency total when the line had been counted.
            Decimal.TryParse(_thisRow.Cells["PayBelobVAL"].Value.ToString(), out payValBelob);

            Decimal payRVBelob = 0.00m;
            // PayBelobRV is the same entered amount in local currency and is what gets subtracted
            // from _totalCreditorPayment, so the two totals move together.
            Decimal.TryParse(_thisRow.Cells["PayBelobRV"].Value.ToString(), out payRVBelob);

            // A failed parse sets payDato to DateTime.MinValue, not today. The clamp before the
            // dialog opens turns that into today.
            DateTime payDato = DateTime.Today;
            DateTime.TryParse(_thisRow.Cells["Forfaldsdato"].Value.ToString(), out payDato);

            // Kurs defaults to 100, meaning the same currency. A failed parse leaves 0, and line
            // 74 resets that to 100 so the conversion never yields 0.
            decimal Kurs = 100.00m;
            // The rate comes from the active gridPoster row, not from _thisRow, and is applied to
            // every amount converted in this method.
            decimal.TryParse(gridPoster.ActiveRow.Cells["Kurs"].Value.ToString(), out Kurs);
            // Replacing 0 with 100 also keeps the division by Kurs in the settled-amount
            // conversion from dividing by zero.
            if (Kurs == 0.00m) Kurs = 100.00m;

            // Everything that reads or writes the line, including the commit of grid edits at the
            // end, sits inside this check.
            if (paymentMethodId > 0)
            {
                bool marketForPayment = false;
                // A value that is not a boolean text counts as unmarked and sends the line down
                // the path that builds a fresh payment.
                bool.TryParse(_thisRow.Cells["MakeThisCreditorLine"].Value.ToString(), out marketForPayment);

                // The unmarked path proposes a new payment from the open amount, the settled
                // amount and bank details gathered from the purchase record or the supplier row.
                if (!marketForPayment)
                {

                    // With the text box empty and no active supplier row the receiver text starts
                    // empty, and only the voucher suffix below can fill it.
                    string textToReceiver = tbTextToReceiver.Text != "" ? tbTextToReceiver.Text : (gridDebitor.ActiveRow != null ? gridDebitor.ActiveRow.Cells["VortNr"].Value.ToString() : "");

                    // vort_nr holds KreBilagsNr of the active gridPoster row; it is used only for
                    // the " B:" suffix of the receiver text.
                    string vort_nr = gridPoster.ActiveRow.Cells["KreBilagsNr"].Value.ToString();

                    // Open lines hold the amount with a negative sign, and the payment is entered
                    // as a positive value. Example: a BelobVAL of -1000 prefills 1000.
                    payValBelob = 0.00m;
                    Decimal.TryParse(_thisRow.Cells["BelobVAL"].Value.ToString(), out payValBelob);
                    // From here payValBelob holds the flipped open amount instead of PayBelobVAL,
                    // and this is the value the later total subtractions on this path use.
                    payValBelob = payValBelob * -1;

                    payRVBelob = 0.00m;
                    Decimal.TryParse(_thisRow.Cells["BelobRV"].Value.ToString(), out payRVBelob);
                    // payRVBelob likewise now holds the flipped BelobRV, the local-currency
                    // counterpart used when _totalCreditorPayment is reduced on this path.
                    payRVBelob = payRVBelob * -1;

                    // The already-settled amount is flipped the same way and subtracted in the
                    // dialog prefill. Example: stored values of -1000 and -200 give 1000 - 200 =
                    // 800.
                    Decimal UdlignetAmount = 0.00m;
                    Decimal.TryParse(_thisRow.Cells["UdlignetAmountRV"].Value.ToString(), out UdlignetAmount);
                    UdlignetAmount = UdlignetAmount * -1;
                    // The settled amount is in local currency, so for a foreign line it is brought
                    // into line currency by multiplying by 100 and dividing by Kurs. Example: 745
                    // settled at Kurs 745 gives 745 × 100 / 745 = 100.
                    if (Kurs != 100.00m) UdlignetAmount = UdlignetAmount * 100.00m / Kurs;

                    int _BilagsNr = 0;
                    // BilagsNr is the key for the purchase lookup; a value that does not parse
                    // passes 0 to GetPurchTable.
                    int.TryParse(gridPoster.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _BilagsNr);
                    // The due date is read again from the active row of gridPoster, overriding the
                    // value taken from _thisRow.
                    DateTime.TryParse(gridPoster.ActiveRow.Cells["Forfaldsdato"].Value.ToString(), out payDato);

                    // These fields are cleared first so that no values from a previously handled
                    // line carry into this dialog.
                    _BankOcrLinje = false;
                    _BankOcrArtId = 0;
                    _FIK_ID = "";
                    _KreBilagsNr = "";
                    _BankCreditorNoOCR = "";
                    _BankRegNr = "";
                    _BankKontoNr = "";
                    _BankIBAN = "";
                    _BankSWITFT = "";
                    _BankNavn = "";
                    // When no purchase record exists for the voucher number, bank data comes only
                    // from the supplier row, or stays empty when no supplier row is active.
                    DataRow purchDr = GetPurchTable(_BilagsNr);
                    // A found purchase record is the first source of bank data; its values are
                    // kept unless they fail the completeness test below.
                    if (purchDr != null)
                    {
                        _BankOcrLinje = false;
                        // Parsing straight into the field means a non-boolean value leaves
                        // _BankOcrLinje false.
                        bool.TryParse(purchDr["BankOcrLinje"].ToString(), out _BankOcrLinje);
                        _BankOcrArtId = 0;
                        // A non-numeric BankOcrArtId gives kind 0, which takes the 16-character
                        // normalisation.
                        int.TryParse(purchDr["BankOcrArtId"].ToString(), out _BankOcrArtId);
                        string _FIK_IDt = "";
                        // The payment ID is normalised by kind. Kinds 0 and 3 use 16 characters,
                        // kind 1 uses 15, and kind 2 has no ID. Longer values are cut and shorter
                        // ones are left-padded with zeros. Example: "12345" with kind 1 becomes
                        // "000000000012345". Any other kind leaves the value empty.
                        switch (_BankOcrArtId)
                        {
                            case 0:
                                _FIK_IDt = (purchDr["FIK_ID"].ToString().Length > 16 ? purchDr["FIK_ID"].ToString().Substring(0, 16) : purchDr["FIK_ID"].ToString().PadLeft(16, '0'));
                                break;
                            case 1:
                                _FIK_IDt = (purchDr["FIK_ID"].ToString().Length > 15 ? purchDr["FIK_ID"].ToString().Substring(0, 15) : purchDr["FIK_ID"].ToString().PadLeft(15, '0'));
                                break;
                            case 2:
                                _FIK_IDt = "";
                                break;
                            case 3:
                                _FIK_IDt = (purchDr["FIK_ID"].ToString().Length > 16 ? purchDr["FIK_ID"].ToString().Substring(0, 16) : purchDr["FIK_ID"].ToString().PadLeft(16, '0'));
                                break;
                        }
                        // For kind 2 or an unknown kind this stores an empty payment ID.
                        _FIK_ID = (_FIK_IDt);
                        // The purchase values are copied as strings; a database null becomes an
                        // empty string, which the completeness test below treats as missing.
                        _KreBilagsNr = purchDr["KreBilagsNr"].ToString();
                        _BankCreditorNoOCR = purchDr["BankCreditorNoOCR"].ToString();
                        _BankRegNr = purchDr["BankRegNr"].ToString();
                        _BankKontoNr = purchDr["BankKontoNr"].ToString();
                        _BankIBAN = purchDr["BankIBAN"].ToString();
                        _BankSWITFT = purchDr["BankSWITFT"].ToString();
                        _BankNavn = purchDr["BankNavn"].ToString();
                        // Bank data counts as missing when an OCR line has no creditor number, or
                        // when a non-OCR line lacks either the account number or the SWIFT code.
                        bool bankisEmpty = false;
                        if (_BankOcrLinje)
                        {
                            if (_BankCreditorNoOCR == "")
                            {
                                bankisEmpty = true;
                            }
                        }
                        else if (!_BankOcrLinje)
                        {
                            if (_BankKontoNr == "" || _BankSWITFT == "")
                            {
                                bankisEmpty = true;
                            }
                        }
                        // Only when the test finds data missing is the supplier row consulted;
                        // complete purchase data is kept as it is.
                        if (bankisEmpty)
                        {
                            // The supplier row fills in the bank fields when the purchase record
                            // has none. _BankOcrLinje and _FIK_ID keep the values taken from the
                            // purchase record.
                            if (gridDebitor.ActiveRow != null)
                            {
                                // The payment kind is replaced by the supplier's kind, so the kind
                                // shown in the dialog can differ from the kind the payment ID was
                                // padded for.
                                _BankOcrArtId = 0;
                                int.TryParse(gridDebitor.ActiveRow.Cells["BankOcrArtId"].Value.ToString(), out _BankOcrArtId);

                                // The purchase record's voucher number is dropped whenever the
                                // supplier row supplies the bank data.
                                _KreBilagsNr = "";
                                // These six supplier fields replace the purchase values together,
                                // including any that were present, so the dialog does not mix the
                                // two sources for them.
                                _BankCreditorNoOCR = gridDebitor.ActiveRow.Cells["BankCreditorNoOCR"].Value.ToString();
                                _BankRegNr = gridDebitor.ActiveRow.Cells["BankRegNr"].Value.ToString();
                                _BankKontoNr = gridDebitor.ActiveRow.Cells["BankKontoNr"].Value.ToString();
                                _BankIBAN = gridDebitor.ActiveRow.Cells["BankIBAN"].Value.ToString();
                                _BankSWITFT = gridDebitor.ActiveRow.Cells["BankSWITFT"].Value.ToString();
                                _BankNavn = gridDebitor.ActiveRow.Cells["BankNavn"].Value.ToString();

                            }
                            else
                            {
                                // With no supplier row to fall back on, the purchase bank values
                                // are discarded and the fields emptied; _FIK_ID is not reset here
                                // and keeps the normalised purchase value.
                                _BankOcrLinje = false;
                                _BankOcrArtId = 0;
                                _KreBilagsNr = "";
                                _BankCreditorNoOCR = "";
                                _BankRegNr = "";
                                _BankKontoNr = "";
                                _BankIBAN = "";
                                _BankSWITFT = "";
                                _BankNavn = "";
                            }
                        }
                    }
                    else
                    {
                        // Without a purchase record the supplier row alone supplies bank data,
                        // including the OCR flag.
                        if (gridDebitor.ActiveRow != null)
                        {
                            _BankOcrLinje = false;
                            bool.TryParse(gridDebitor.ActiveRow.Cells["BankOcrLinje"].Value.ToString(), out _BankOcrLinje);
                            _BankOcrArtId = 0;
                            int.TryParse(gridDebitor.ActiveRow.Cells["BankOcrArtId"].Value.ToString(), out _BankOcrArtId);
                            // No payment ID is read from the supplier row, so _FIK_ID is emptied
                            // and the dialog opens without one.
                            _FIK_ID = "";
                            _KreBilagsNr = "";
                            _BankCreditorNoOCR = gridDebitor.ActiveRow.Cells["BankCreditorNoOCR"].Value.ToString();
                            _BankRegNr = gridDebitor.ActiveRow.Cells["BankRegNr"].Value.ToString();
                            _BankKontoNr = gridDebitor.ActiveRow.Cells["BankKontoNr"].Value.ToString();
                            _BankIBAN = gridDebitor.ActiveRow.Cells["BankIBAN"].Value.ToString();
                            _BankSWITFT = gridDebitor.ActiveRow.Cells["BankSWITFT"].Value.ToString();
                            _BankNavn = gridDebitor.ActiveRow.Cells["BankNavn"].Value.ToString();
                        }
                        else
                        {
                            // Neither source is available, so the dialog opens with every bank
                            // field empty.
                            _BankOcrLinje = false;
                            _BankOcrArtId = 0;
                            _FIK_ID = "";
                            _KreBilagsNr = "";
                            _BankCreditorNoOCR = "";
                            _BankRegNr = "";
                            _BankKontoNr = "";
                            _BankIBAN = "";
                            _BankSWITFT = "";
                            _BankNavn = "";
                        }
                    }

                    // A new dialog instance is created for each double-click and disposed once its
                    // values have been copied.
                    CreditorMakePayment frm = new CreditorMakePayment();

                    // Deducting the converted settled amount means a partly settled invoice
                    // proposes only the remainder.
                    frm.tbCreditorPayBelob.Value = payValBelob - UdlignetAmount;
                    // The payment method list is built from the enum type of _betalingsForm, with
                    // ID as the stored value and Description as the shown text.
                    DataTable BetalingsForm_dt = SystemEnums.EnumToDataTable(_betalingsForm.GetType());
                    // The enum-derived table supplies the choices; the line's current method is
                    // preselected below.
                    frm.cbBetalingsform.DataSource = BetalingsForm_dt;
                    frm.cbBetalingsform.DisplayMember = "Description";
                    frm.cbBetalingsform.ValueMember = "ID";
                    // The value is set after ValueMember so that paymentMethodId is matched
                    // against the ID column.
                    frm.cbBetalingsform.Value = paymentMethodId;

                    // The receiver text falls back to the supplier's VortNr when the text box is
                    // empty, and " B:" plus the voucher number is appended when cbBilagInText is
                    // checked. Example: "Inv" with voucher 42 gives "Inv B:42". An empty text
                    // gives "B:42".
                    frm.tbCreditorPayText.Value = (textToReceiver != ""
                        ? (cbBilagInText.Checked ? textToReceiver + " B:" + vort_nr : textToReceiver)
                        : (cbBilagInText.Checked ? "B:" + vort_nr : ""));
                    // The remaining dialog controls are filled from the fields gathered above;
                    // amount, method and receiver text are already set.
                    frm.cbDanOCRLinje.CheckState = _BankOcrLinje ? CheckState.Checked : CheckState.Unchecked;
                    frm.cbIndbetalArt.Value = _BankOcrArtId;
                    frm.tbFIK_ID.Text = _FIK_ID;
                    frm.tbCreditorNoOCR.Text = _BankCreditorNoOCR;
                    frm.tbBankkonto.Text = _BankKontoNr;
                    frm.tbBankIBAN.Text = _BankIBAN;
                    frm.tbBankNavn.Text = _BankNavn;
                    frm.tbBankRegNr.Text = _BankRegNr;
                    frm.tbBankSWITFT.Text = _BankSWITFT;

                    // A due date in the past is moved to today, so the dialog never proposes a
                    // payment date before the current day.
                    frm.dtpPaymentDate.Value = payDato < DateTime.Today ? DateTime.Today : payDato;
                    // The dialog is modal; any result other than OK, including closing it, takes
                    // the cancel branch that unmarks the line.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        Decimal newDecimalval = 0.00m;
                        // The amount is in line currency; an empty or non-numeric entry becomes 0,
                        // which is still written to the line.
                        Decimal.TryParse(frm.tbCreditorPayBelob.Value.ToString(), out newDecimalval);
                        // Kurs is a rate per 100 units of the line currency, so local amount =
                        // foreign amount × Kurs / 100. Example: 200 at Kurs 745 gives 200 × 7.45 =
                        // 1490 in PayBelobRV. At 100 the value is copied unchanged.
                        Decimal payBelob = (Kurs == 100.00m ? newDecimalval : newDecimalval * (Kurs / 100.00m));

                        // Marking happens before CheckThisCreditorPayment runs, so a line that
                        // fails the check stays marked with MakeCreditorLineIsOk false and a later
                        // double-click leads to the marked-line paths.
                        _thisRow.Cells["MakeThisCreditorLine"].Value = true;
                        // The reset removes the explicit black-on-white colours the cancel paths
                        // assign, before the style resource name is set.
                        _thisRow.Cells["MakeThisCreditorLine"].Appearance.ResetForeColor();
                        _thisRow.Cells["MakeThisCreditorLine"].Appearance.ResetBackColor();
                        _thisRow.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "GridStatus 3";


                        int paymentMethodV = 0;
                        // The method chosen in the dialog may differ from paymentMethodId, and it
                        // decides the payment ID handling below.
                        int.TryParse(frm.cbBetalingsform.Value.ToString(), out paymentMethodV);

                        _BankOcrArtId = 0;
                        // The kind is read back from the dialog, replacing the value gathered for
                        // the prefill.
                        int.TryParse(frm.cbIndbetalArt.Value.ToString(), out _BankOcrArtId);
                        string _FIK_IDtemp = "";
                        // The ID is normalised only for payment method 3. For every other method
                        // an empty string is written to FIK_ID.
                        if (paymentMethodV == 3)
                        {
                            switch (_BankOcrArtId)
                            {
                                case 0:
                                    // Example: kind 0 with "987" gives thirteen zeros followed by
                                    // 987, sixteen characters in all.
                                    _FIK_IDtemp = (frm.tbFIK_ID.Text.Length > 16 ? frm.tbFIK_ID.Text.Substring(0, 16) : frm.tbFIK_ID.Text.PadLeft(16, '0'));
                                    break;
                                case 1:
                                    _FIK_IDtemp = (frm.tbFIK_ID.Text.Length > 15 ? frm.tbFIK_ID.Text.Substring(0, 15) : frm.tbFIK_ID.Text.PadLeft(15, '0'));
                                    break;
                                case 2:
                                    _FIK_IDtemp = "";
                                    break;
                                case 3:
                                    _FIK_IDtemp = (frm.tbFIK_ID.Text.Length > 16 ? frm.tbFIK_ID.Text.Substring(0, 16) : frm.tbFIK_ID.Text.PadLeft(16, '0'));
                                    break;
                            }
                        }

                        // The line is overwritten with the dialog values, so anything the user
                        // changed there replaces the prefill.
                        _thisRow.Cells["Betalingsform"].Value = frm.cbBetalingsform.Value;
                        _thisRow.Cells["PayBelobRV"].Appearance.StyleResourceName = "GridStatus 3";
                        // PayBelobRV gets the converted local amount and PayBelobVAL the entered
                        // amount; these two cells are what later double-clicks read as the old
                        // amounts.
                        _thisRow.Cells["PayBelobRV"].Value = payBelob;
                        _thisRow.Cells["PayBelobVAL"].Appearance.StyleResourceName = "GridStatus 3";
                        _thisRow.Cells["PayBelobVAL"].Value = newDecimalval;
                        _thisRow.Cells["PayText"].Value = frm.tbCreditorPayText.Value;
                        _thisRow.Cells["PayDate"].Value = frm.dtpPaymentDate.Value;

                        // The checkbox is stored as a bool, which the marked-line paths parse back
                        // with bool.TryParse.
                        _thisRow.Cells["BankOcrLinje"].Value = frm.cbDanOCRLinje.Checked ? true : false;
                        _thisRow.Cells["BankOcrArtId"].Value = frm.cbIndbetalArt.Value;
                        // The text typed into tbFIK_ID is not written directly on this path; only
                        // the value worked out above is stored.
                        _thisRow.Cells["FIK_ID"].Value = (_FIK_IDtemp);
                        _thisRow.Cells["BankCreditorNoOCR"].Value = frm.tbCreditorNoOCR.Text;
                        _thisRow.Cells["BankKontoNr"].Value = frm.tbBankkonto.Text;
                        _thisRow.Cells["BankIBAN"].Value = frm.tbBankIBAN.Text;
                        _thisRow.Cells["BankNavn"].Value = frm.tbBankNavn.Text;
                        _thisRow.Cells["BankRegNr"].Value = frm.tbBankRegNr.Text;
                        _thisRow.Cells["BankSWITFT"].Value = frm.tbBankSWITFT.Text;

                        // The edited bank details are also written back to the supplier row, so
                        // the next line for this supplier is prefilled with them. The OCR creditor
                        // number is not copied back.
                        if (gridDebitor.ActiveRow != null)
                        {
                            // Only these five fields are copied back; the OCR flag, the payment
                            // kind and the payment ID on the supplier row stay as they were.
                            gridDebitor.ActiveRow.Cells["BankRegNr"].Value = frm.tbBankRegNr.Text;
                            gridDebitor.ActiveRow.Cells["BankKontoNr"].Value = frm.tbBankkonto.Text;
                            gridDebitor.ActiveRow.Cells["BankIBAN"].Value = frm.tbBankIBAN.Text;
                            gridDebitor.ActiveRow.Cells["BankNavn"].Value = frm.tbBankNavn.Text;
                            gridDebitor.ActiveRow.Cells["BankSWITFT"].Value = frm.tbBankSWITFT.Text;
                        }
                        // The check receives _thisRow after all dialog values are in its cells;
                        // its result alone decides whether the new amounts join the totals.
                        if (CheckThisCreditorPayment(_thisRow))
                        {
                            // This flag is what the next double-click reads as _thisRowWasClicked,
                            // so it must match whether the line's amounts are in the totals.
                            _thisRow.Cells["MakeCreditorLineIsOk"].Value = true;
                            // If the line was already counted, its old amounts are taken out of
                            // both totals before the new ones go in. Example: a total of 5000 with
                            // an old line amount of 1000 and a new one of 800 gives 5000 - 1000 +
                            // 800 = 4800. Without the subtraction the line would be counted twice.
                            if (_thisRowWasClicked && payValBelob != Decimal.Zero)
                            {
                                totalPaymentAmt -= payValBelob;
                                _totalCreditorPayment -= payRVBelob;
                            }
                            // New amounts go into their own currencies: the entered amount to the
                            // line-currency total and the converted amount to the local total.
                            totalPaymentAmt += newDecimalval;
                            _totalCreditorPayment += payBelob;
                        }
                        else
                        {
                            // If the check fails, the old amounts still leave the totals but the
                            // new ones are not added, so a failing line never counts toward the
                            // totals.
                            _thisRow.Cells["MakeCreditorLineIsOk"].Value = false;
                            if (_thisRowWasClicked && payValBelob != Decimal.Zero)
                            {
                                totalPaymentAmt -= payValBelob;
                                _totalCreditorPayment -= payRVBelob;
                            }
                        }
                        // Refresh redraws the row with its new values and styles; both totals are
                        // then shown whether or not the check passed.
                        _thisRow.Refresh();
                        tbCreditorPayAll.Value = totalPaymentAmt;
                        // tbPaymentAllCreditors displays the local-currency total kept in the
                        // _totalCreditorPayment field.
                        tbPaymentAllCreditors.Value = _totalCreditorPayment;
                    }
                    else
                    {
                        // On cancel the old amounts are removed from the totals and the line is
                        // unmarked with its amounts set to 0, so the totals and the line state
                        // stay consistent.
                        if (_thisRowWasClicked && payValBelob != Decimal.Zero)
                        {
                            totalPaymentAmt -= payValBelob;
                            _totalCreditorPayment -= payRVBelob;
                        }
                        // On this cancel the reset is applied to the active gridPoster row, while
                        // the confirmed path above writes to _thisRow.
                        gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = false;
                        gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = false;
                        gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.ForeColor = Color.Black;
                        gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.BackColor = Color.White;

                        gridPoster.ActiveRow.Cells["PayBelobRV"].Appearance.ForeColor = Color.Black;
                        gridPoster.ActiveRow.Cells["PayBelobRV"].Appearance.BackColor = Color.White;
                        gridPoster.ActiveRow.Cells["PayBelobRV"].Value = 0.00m;
                        gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.ForeColor = Color.Black;
                        gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.BackColor = Color.White;
                        gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = 0.00m;
                        // With MakeThisCreditorLine now false, the next double-click on this line
                        // takes the unmarked path again.
                        gridPoster.ActiveRow.Cells["ErrorText"].Value = "";
                    }
                    // The dialog is disposed only after all of its values have been copied to the
                    // row.
                    frm.Dispose();
                }
                else if (marketForPayment)
                {
                    // A marked line with an error text reopens the dialog using the values saved
                    // on the row, and shows the error text for correction.
                    string _ErrorText = gridPoster.ActiveRow.Cells["ErrorText"].Value.ToString();
                    // An empty error text sends a marked line to the approval question instead.
                    if (_ErrorText != "")
                    {
                        // The fields are cleared and then refilled from the cells of _thisRow,
                        // because on this path the line's own saved values are the source.
                        _BankOcrLinje = false;
                        _BankOcrArtId = 0;
                        _FIK_ID = "";
                        _KreBilagsNr = "";
                        _BankCreditorNoOCR = "";
                        _BankRegNr = "";
                        _BankKontoNr = "";
                        _BankIBAN = "";
                        _BankSWITFT = "";
                        _BankNavn = "";
                        _BankOcrLinje = false;
                        bool.TryParse(_thisRow.Cells["BankOcrLinje"].Value.ToString(), out _BankOcrLinje);

                        _BankOcrArtId = 0;
                        int.TryParse(_thisRow.Cells["BankOcrArtId"].Value.ToString(), out _BankOcrArtId);
                        string _FIK_IDtemp = "";
                        // The stored ID is renormalised by its kind before it is shown; an unknown
                        // kind leaves the shown ID empty.
                        switch (_BankOcrArtId)
                        {
                            case 0:
                                _FIK_IDtemp = (_thisRow.Cells["FIK_ID"].Value.ToString().Length > 16 ? _thisRow.Cells["FIK_ID"].Value.ToString().Substring(0, 16) : _thisRow.Cells["FIK_ID"].Value.ToString().PadLeft(16, '0'));
                                break;
                            case 1:
                                _FIK_IDtemp = (_thisRow.Cells["FIK_ID"].Value.ToString().Length > 15 ? _thisRow.Cells["FIK_ID"].Value.ToString().Substring(0, 15) : _thisRow.Cells["FIK_ID"].Value.ToString().PadLeft(15, '0'));
                                break;
                            case 2:
                                _FIK_IDtemp = "";
                                break;
                            case 3:
                                _FIK_IDtemp = (_thisRow.Cells["FIK_ID"].Value.ToString().Length > 16 ? _thisRow.Cells["FIK_ID"].Value.ToString().Substring(0, 16) : _thisRow.Cells["FIK_ID"].Value.ToString().PadLeft(16, '0'));
                                break;
                        }
                        _FIK_ID = _FIK_IDtemp;
                        // _KreBilagsNr is taken from PayText here, not from the purchase record.
                        _KreBilagsNr = _thisRow.Cells["PayText"].Value.ToString();
                        // The bank cells of the line are used as saved, with no fallback to the
                        // purchase record or the supplier row.
                        _BankCreditorNoOCR = _thisRow.Cells["BankCreditorNoOCR"].Value.ToString();
                        _BankRegNr = _thisRow.Cells["BankRegNr"].Value.ToString();
                        _BankKontoNr = _thisRow.Cells["BankKontoNr"].Value.ToString();
                        _BankIBAN = _thisRow.Cells["BankIBAN"].Value.ToString();
                        _BankSWITFT = _thisRow.Cells["BankSWITFT"].Value.ToString();
                        _BankNavn = _thisRow.Cells["BankNavn"].Value.ToString();

                        // A fresh dialog is built for the correction and disposed after both
                        // outcomes have been handled.
                        CreditorMakePayment frm = new CreditorMakePayment();

                        // The prefill is the PayBelobVAL already stored on the row, without sign
                        // flipping or deduction of the settled amount.
                        frm.tbCreditorPayBelob.Value = payValBelob;
                        DataTable BetalingsForm_dt = SystemEnums.EnumToDataTable(_betalingsForm.GetType());
                        frm.cbBetalingsform.DataSource = BetalingsForm_dt;
                        frm.cbBetalingsform.DisplayMember = "Description";
                        frm.cbBetalingsform.ValueMember = "ID";
                        // The preselected method is the one stored on the line, as read at the
                        // start.
                        frm.cbBetalingsform.Value = paymentMethodId;
                        // The receiver text is the saved PayText of the active row, used without
                        // rebuilding the " B:" suffix.
                        frm.tbCreditorPayText.Value = gridPoster.ActiveRow.Cells["PayText"].Value.ToString();
                        frm.cbDanOCRLinje.CheckState = _BankOcrLinje ? CheckState.Checked : CheckState.Unchecked;
                        frm.cbIndbetalArt.Value = _BankOcrArtId;
                        frm.tbFIK_ID.Text = _FIK_ID;
                        frm.tbCreditorNoOCR.Text = _BankCreditorNoOCR;
                        frm.tbBankkonto.Text = _BankKontoNr;
                        frm.tbBankIBAN.Text = _BankIBAN;
                        frm.tbBankNavn.Text = _BankNavn;
                        frm.tbBankRegNr.Text = _BankRegNr;
                        frm.tbBankSWITFT.Text = _BankSWITFT;
                        // tbErrorText shows the stored error so the user can see what to correct.
                        frm.tbErrorText.Text = _ErrorText;
                        // The proposal is based on Forfaldsdato of _thisRow, not on the PayDate
                        // saved by an earlier dialog.
                        frm.dtpPaymentDate.Value = payDato < DateTime.Today ? DateTime.Today : payDato;
                        // OK writes the corrected values back; any other result unmarks the line.
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            Decimal payBelobtemp = 0.00m;
                            // An entry that does not parse becomes 0 and is written to the line as
                            // the payment.
                            Decimal.TryParse(frm.tbCreditorPayBelob.Value.ToString(), out payBelobtemp);

                            // Same conversion as on the first path. Example: 50 at Kurs 1000 gives
                            // 50 × 10 = 500 in local currency.
                            Decimal payBelobRVtempert = (Kurs == 100.00m ? payBelobtemp : payBelobtemp * (Kurs / 100.00m));

                            // The line stays marked after a correction; only the check below
                            // decides whether it counts.
                            _thisRow.Cells["MakeThisCreditorLine"].Value = true;
                            _thisRow.Cells["MakeThisCreditorLine"].Appearance.ResetForeColor();
                            _thisRow.Cells["MakeThisCreditorLine"].Appearance.ResetBackColor();
                            _thisRow.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "GridStatus 3";

                            _thisRow.Cells["PayBelobRV"].Appearance.StyleResourceName = "GridStatus 3";
                            _thisRow.Cells["PayBelobRV"].Value = payBelobRVtempert;
                            _thisRow.Cells["PayBelobVAL"].Appearance.StyleResourceName = "GridStatus 3";
                            _thisRow.Cells["PayBelobVAL"].Value = payBelobtemp;
                            _thisRow.Cells["Betalingsform"].Value = frm.cbBetalingsform.Value;
                            _thisRow.Cells["PayText"].Value = frm.tbCreditorPayText.Value;
                            _thisRow.Cells["PayDate"].Value = frm.dtpPaymentDate.Value;
                            _thisRow.Cells["BankOcrLinje"].Value = frm.cbDanOCRLinje.Checked ? true : false;
                            _thisRow.Cells["BankOcrArtId"].Value = frm.cbIndbetalArt.Value;
                            // Unlike the first path, FIK_ID is stored as typed, without
                            // normalisation and without the payment method 3 condition.
                            _thisRow.Cells["FIK_ID"].Value = frm.tbFIK_ID.Text;
                            _thisRow.Cells["BankCreditorNoOCR"].Value = frm.tbCreditorNoOCR.Text;
                            _thisRow.Cells["BankKontoNr"].Value = frm.tbBankkonto.Text;
                            _thisRow.Cells["BankIBAN"].Value = frm.tbBankIBAN.Text;
                            _thisRow.Cells["BankNavn"].Value = frm.tbBankNavn.Text;
                            _thisRow.Cells["BankRegNr"].Value = frm.tbBankRegNr.Text;
                            _thisRow.Cells["BankSWITFT"].Value = frm.tbBankSWITFT.Text;
                            // A confirmed edit clears the error text. Whether the line counts
                            // again depends only on CheckThisCreditorPayment.
                            _thisRow.Cells["ErrorText"].Value = "";
                            if (gridDebitor.ActiveRow != null)
                            {
                                // Corrected bank data is copied back to the supplier row, the same
                                // five fields as on the first path.
                                gridDebitor.ActiveRow.Cells["BankRegNr"].Value = frm.tbBankRegNr.Text;
                                gridDebitor.ActiveRow.Cells["BankKontoNr"].Value = frm.tbBankkonto.Text;
                                gridDebitor.ActiveRow.Cells["BankIBAN"].Value = frm.tbBankIBAN.Text;
                                gridDebitor.ActiveRow.Cells["BankNavn"].Value = frm.tbBankNavn.Text;
                                gridDebitor.ActiveRow.Cells["BankSWITFT"].Value = frm.tbBankSWITFT.Text;
                            }
                            // The check runs on the active gridPoster row, the same row the
                            // earlier counted state was read from.
                            if (CheckThisCreditorPayment(gridPoster.ActiveRow))
                            {
                                _thisRow.Cells["MakeCreditorLineIsOk"].Value = true;
                                // Here payValBelob still holds PayBelobVAL from the line, so the
                                // amount removed is the one that was counted. Example: old 1000,
                                // new 1200 and a total of 3000 give 3000 - 1000 + 1200 = 3200.
                                if (_thisRowWasClicked && payValBelob != Decimal.Zero)
                                {
                                    totalPaymentAmt -= payValBelob;
                                    _totalCreditorPayment -= payRVBelob;
                                }
                                totalPaymentAmt += payBelobtemp;
                                _totalCreditorPayment += payBelobRVtempert;
                            }
                            else
                            {
                                // A failing correction takes the old amounts out and leaves the
                                // new ones uncounted, with the flag set to false to match.
                                _thisRow.Cells["MakeCreditorLineIsOk"].Value = false;
                                if (_thisRowWasClicked && payValBelob != Decimal.Zero)
                                {
                                    totalPaymentAmt -= payValBelob;
                                    _totalCreditorPayment -= payRVBelob;
                                }
                            }
                        }
                        else
                        {
                            // Cancelling this dialog unmarks the line and sets its amounts to 0,
                            // so the old amounts must leave the totals.
                            _thisRow.Cells["MakeCreditorLineIsOk"].Value = false;
                            if (_thisRowWasClicked && payValBelob != Decimal.Zero)
                            {
                                totalPaymentAmt -= payValBelob;
                                _totalCreditorPayment -= payRVBelob;
                            }
                            _thisRow.Cells["MakeThisCreditorLine"].Value = false;
                            _thisRow.Cells["MakeThisCreditorLine"].Appearance.ForeColor = Color.Black;
                            _thisRow.Cells["MakeThisCreditorLine"].Appearance.BackColor = Color.White;
                            // Clearing the style resource name returns the cell to its default
                            // look.
                            _thisRow.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "";

                            _thisRow.Cells["PayBelobRV"].Appearance.ForeColor = Color.Black;
                            _thisRow.Cells["PayBelobRV"].Appearance.BackColor = Color.White;
                            _thisRow.Cells["PayBelobRV"].Value = 0.00m;
                            _thisRow.Cells["PayBelobVAL"].Appearance.ForeColor = Color.Black;
                            _thisRow.Cells["PayBelobVAL"].Appearance.BackColor = Color.White;
                            _thisRow.Cells["PayBelobVAL"].Value = 0.00m;
                            // ErrorText is cleared, and since the line is unmarked a later
                            // double-click starts over from the open amounts.
                            _thisRow.Cells["ErrorText"].Value = "";
                        }
                        // All dialog values have been read by now, so the dialog is disposed
                        // before the grid and totals are refreshed.
                        frm.Dispose();
                        gridPoster.ActiveRow.Refresh();
                        // Both totals are written back whether the dialog was confirmed or
                        // cancelled.
                        tbCreditorPayAll.Value = totalPaymentAmt;
                        tbPaymentAllCreditors.Value = _totalCreditorPayment;
                    }
                    else
                    {
                        // An approved line without errors asks first. Yes opens the dialog for
                        // editing, and No unmarks the line.
                        if (LandaroMessageBox.Show("Linjen er markeret til betaling, og godkendt.\n\n" +
                            "Vil du rette i den?\n\n" +
                            "Ja=rette.\n" +
                            "Nej=Afmarkering.", "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Yes clears the shared fields and reloads them from the active
                            // gridPoster row before the dialog opens.
                            _BankOcrLinje = false;
                            _BankOcrArtId = 0;
                            _FIK_ID = "";
                            _KreBilagsNr = "";
                            _BankCreditorNoOCR = "";
                            _BankRegNr = "";
                            _BankKontoNr = "";
                            _BankIBAN = "";
                            _BankSWITFT = "";
                            _BankNavn = "";

                            _BankOcrLinje = false;
                            bool.TryParse(gridPoster.ActiveRow.Cells["BankOcrLinje"].Value.ToString(), out _BankOcrLinje);

                            _BankOcrArtId = 0;
                            // A kind that does not parse gives 0.
                            int.TryParse(gridPoster.ActiveRow.Cells["BankOcrArtId"].Value.ToString(), out _BankOcrArtId);
                            // The payment ID is passed to the dialog as stored on the row, without
                            // the length normalisation used on the other paths.
                            _FIK_ID = gridPoster.ActiveRow.Cells["FIK_ID"].Value.ToString();
                            _KreBilagsNr = gridPoster.ActiveRow.Cells["PayText"].Value.ToString();
                            _BankCreditorNoOCR = gridPoster.ActiveRow.Cells["BankCreditorNoOCR"].Value.ToString();
                            _BankRegNr = gridPoster.ActiveRow.Cells["BankRegNr"].Value.ToString();
                            _BankKontoNr = gridPoster.ActiveRow.Cells["BankKontoNr"].Value.ToString();
                            _BankIBAN = gridPoster.ActiveRow.Cells["BankIBAN"].Value.ToString();
                            _BankSWITFT = gridPoster.ActiveRow.Cells["BankSWITFT"].Value.ToString();
                            _BankNavn = gridPoster.ActiveRow.Cells["BankNavn"].Value.ToString();

                            // The dialog is prefilled with the stored amount and bank data so an
                            // approved payment can be changed.
                            CreditorMakePayment frm = new CreditorMakePayment();

                            // payValBelob is the stored PayBelobVAL, the approved amount, not the
                            // open amount used on the unmarked path.
                            frm.tbCreditorPayBelob.Value = payValBelob;
                            DataTable BetalingsForm_dt = SystemEnums.EnumToDataTable(_betalingsForm.GetType());
                            frm.cbBetalingsform.DataSource = BetalingsForm_dt;
                            frm.cbBetalingsform.DisplayMember = "Description";
                            frm.cbBetalingsform.ValueMember = "ID";
                            frm.cbBetalingsform.Value = paymentMethodId;
                            frm.tbCreditorPayText.Value = gridPoster.ActiveRow.Cells["PayText"].Value.ToString();
                            frm.cbDanOCRLinje.CheckState = _BankOcrLinje ? CheckState.Checked : CheckState.Unchecked;
                            frm.cbIndbetalArt.Value = _BankOcrArtId;
                            frm.tbFIK_ID.Text = _FIK_ID;
                            frm.tbCreditorNoOCR.Text = _BankCreditorNoOCR;
                            frm.tbBankkonto.Text = _BankKontoNr;
                            frm.tbBankIBAN.Text = _BankIBAN;
                            frm.tbBankNavn.Text = _BankNavn;
                            frm.tbBankRegNr.Text = _BankRegNr;
                            frm.tbBankSWITFT.Text = _BankSWITFT;
                            // _ErrorText is empty on this path, so the error box opens blank.
                            frm.tbErrorText.Text = _ErrorText;
                            frm.dtpPaymentDate.Value = payDato < DateTime.Today ? DateTime.Today : payDato;

                            // OK replaces the approved values; any other result unmarks the line,
                            // the same outcome as answering No.
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                Decimal payBelobTemp = 0.00m;
                                Decimal.TryParse(frm.tbCreditorPayBelob.Value.ToString(), out payBelobTemp);

                                // Converted with the same rate rule. Example: 300 at Kurs 100 is
                                // copied unchanged as 300.
                                Decimal payBelobRVtemp = (Kurs == 100.00m ? payBelobTemp : payBelobTemp * (Kurs / 100.00m));

                                // The row is marked and restyled before its cells take the edited
                                // values.
                                _thisRow.Cells["MakeThisCreditorLine"].Value = true;
                                _thisRow.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "GridStatus 3";
                                _thisRow.Cells["PayBelobRV"].Appearance.StyleResourceName = "GridStatus 3";
                                _thisRow.Cells["PayBelobRV"].Value = payBelobRVtemp;
                                _thisRow.Cells["PayBelobVAL"].Appearance.StyleResourceName = "GridStatus 3";
                                _thisRow.Cells["PayBelobVAL"].Value = payBelobTemp;
                                _thisRow.Cells["Betalingsform"].Value = frm.cbBetalingsform.Value;
                                _thisRow.Cells["PayText"].Value = frm.tbCreditorPayText.Value;
                                _thisRow.Cells["PayDate"].Value = frm.dtpPaymentDate.Value;
                                _thisRow.Cells["BankOcrLinje"].Value = frm.cbDanOCRLinje.Checked ? true : false;
                                _thisRow.Cells["BankOcrArtId"].Value = frm.cbIndbetalArt.Value;
                                // FIK_ID is stored as typed in the dialog, as on the error-text
                                // path.
                                _thisRow.Cells["FIK_ID"].Value = frm.tbFIK_ID.Text;
                                _thisRow.Cells["BankCreditorNoOCR"].Value = frm.tbCreditorNoOCR.Text;
                                _thisRow.Cells["BankKontoNr"].Value = frm.tbBankkonto.Text;
                                _thisRow.Cells["BankIBAN"].Value = frm.tbBankIBAN.Text;
                                _thisRow.Cells["BankNavn"].Value = frm.tbBankNavn.Text;
                                _thisRow.Cells["BankRegNr"].Value = frm.tbBankRegNr.Text;
                                _thisRow.Cells["BankSWITFT"].Value = frm.tbBankSWITFT.Text;
                                // ErrorText is cleared whether or not the check below passes.
                                _thisRow.Cells["ErrorText"].Value = "";
                                if (gridDebitor.ActiveRow != null)
                                {
                                    gridDebitor.ActiveRow.Cells["BankRegNr"].Value = frm.tbBankRegNr.Text;
                                    gridDebitor.ActiveRow.Cells["BankKontoNr"].Value = frm.tbBankkonto.Text;
                                    gridDebitor.ActiveRow.Cells["BankIBAN"].Value = frm.tbBankIBAN.Text;
                                    gridDebitor.ActiveRow.Cells["BankNavn"].Value = frm.tbBankNavn.Text;
                                    gridDebitor.ActiveRow.Cells["BankSWITFT"].Value = frm.tbBankSWITFT.Text;
                                }
                                // The check again uses the active gridPoster row rather than
                                // _thisRow.
                                if (CheckThisCreditorPayment(gridPoster.ActiveRow))
                                {
                                    _thisRow.Cells["MakeCreditorLineIsOk"].Value = true;
                                    // When the approved line was counted, its old amount comes out
                                    // before the edited one goes in. Example: old 500, new 650 and
                                    // a total of 2000 give 2000 - 500 + 650 = 2150.
                                    if (_thisRowWasClicked && payValBelob != Decimal.Zero)
                                    {
                                        totalPaymentAmt -= payValBelob;
                                        _totalCreditorPayment -= payRVBelob;
                                    }
                                    totalPaymentAmt += payBelobTemp;
                                    _totalCreditorPayment += payBelobRVtemp;
                                }
                                else
                                {
                                    // The flag is set to false so the next double-click does not
                                    // subtract amounts that were never added.
                                    _thisRow.Cells["MakeCreditorLineIsOk"].Value = false;
                                    if (_thisRowWasClicked && payValBelob != Decimal.Zero)
                                    {
                                        totalPaymentAmt -= payValBelob;
                                        _totalCreditorPayment -= payRVBelob;
                                    }
                                }
                            }
                            else
                            {
                                // Cancelling an approved edit drops the line from the totals, the
                                // same as answering No.
                                if (_thisRowWasClicked && payValBelob != Decimal.Zero)
                                {
                                    totalPaymentAmt -= payValBelob;
                                    _totalCreditorPayment -= payRVBelob;
                                }
                                // The reset below leaves the line unmarked with zero amounts and
                                // no error text.
                                _thisRow.Cells["MakeCreditorLineIsOk"].Value = false;
                                _thisRow.Cells["MakeThisCreditorLine"].Value = false;
                                _thisRow.Cells["MakeThisCreditorLine"].Appearance.ForeColor = Color.Black;
                                _thisRow.Cells["MakeThisCreditorLine"].Appearance.BackColor = Color.White;

                                _thisRow.Cells["PayBelobRV"].Appearance.ForeColor = Color.Black;
                                _thisRow.Cells["PayBelobRV"].Appearance.BackColor = Color.White;
                                _thisRow.Cells["PayBelobRV"].Value = 0.00m;
                                _thisRow.Cells["PayBelobVAL"].Appearance.ForeColor = Color.Black;
                                _thisRow.Cells["PayBelobVAL"].Appearance.BackColor = Color.White;
                                _thisRow.Cells["PayBelobVAL"].Value = 0.00m;
                                _thisRow.Cells["ErrorText"].Value = "";
                            }
                            // Disposal, refresh and the total update happen once after either
                            // dialog outcome.
                            frm.Dispose();
                            gridPoster.ActiveRow.Refresh();
                            tbCreditorPayAll.Value = totalPaymentAmt;
                            tbPaymentAllCreditors.Value = _totalCreditorPayment;
                        }
                        else
                        {
                            // Choosing No removes the line from the totals only if it was counted,
                            // then resets the line to unmarked with zero amounts.
                            if (_thisRowWasClicked && payValBelob != Decimal.Zero)
                            {
                                totalPaymentAmt -= payValBelob;
                                _totalCreditorPayment -= payRVBelob;

                                // The text boxes are updated right after the subtraction and set
                                // again at the end of this branch.
                                tbCreditorPayAll.Value = totalPaymentAmt;
                                tbPaymentAllCreditors.Value = _totalCreditorPayment;
                            }
                            // No resets the same cells as a cancelled dialog, leaving the line
                            // unmarked with zero amounts.
                            _thisRow.Cells["MakeThisCreditorLine"].Value = false;
                            _thisRow.Cells["MakeThisCreditorLine"].Appearance.ForeColor = Color.Black;
                            _thisRow.Cells["MakeThisCreditorLine"].Appearance.BackColor = Color.White;

                            _thisRow.Cells["PayBelobRV"].Appearance.ForeColor = Color.Black;
                            _thisRow.Cells["PayBelobRV"].Appearance.BackColor = Color.White;
                            _thisRow.Cells["PayBelobRV"].Value = 0.00m;
                            _thisRow.Cells["PayBelobVAL"].Appearance.ForeColor = Color.Black;
                            _thisRow.Cells["PayBelobVAL"].Appearance.BackColor = Color.White;
                            _thisRow.Cells["PayBelobVAL"].Value = 0.00m;
                            _thisRow.Cells["ErrorText"].Value = "";
                            // MakeCreditorLineIsOk is set last, after the amounts are zeroed, so
                            // the line no longer counts as included.
                            _thisRow.Cells["MakeCreditorLineIsOk"].Value = false;


                            // Refresh shows the unmarked state; the totals are then written
                            // whether or not anything was subtracted.
                            _thisRow.Refresh();
                            tbCreditorPayAll.Value = totalPaymentAmt;
                            tbPaymentAllCreditors.Value = _totalCreditorPayment;
                        }
                    }
                }
                // Pending grid edits are committed to the binding source before AcceptChanges.
                // AcceptChanges then marks every row in _dsCreditor as unchanged, so these edits
                // are not seen as pending changes afterwards.
                gridDebitor.PerformAction(UltraGridAction.ExitEditMode);
                _bsCreditor.EndEdit();
                _dsCreditor.AcceptChanges();
            }

            return ok;
        }
    }
}
