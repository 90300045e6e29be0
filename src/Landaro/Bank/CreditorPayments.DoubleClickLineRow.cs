/*
 * Handles a double-click on a creditor posting row in the payments form. It opens a
 * CreditorMakePayment dialog to set up or edit that row's payment, then writes the result back
 * into the posting grid and the active gridDebitor row. It also adjusts the running per-creditor
 * sum and the form-wide total. Bank details for a new payment come from the purchase record found
 * by BilagsNr, falling back to the active gridDebitor row; a re-edit takes them from the row's own
 * stored cells. Class fields such as _BankOcrLinje, _FIK_ID and _totalCreditorPayment are shared
 * form state that this method resets and rewrites, and every handled row ends with the creditor
 * binding source and dataset being committed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Functions;
using Landaro.GemDocuments;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;


namespace Landaro.Bank
{
    public partial class CreditorPayments : Form
    {
        #region private bool DoubleClickLineRow
        /// <summary>
        /// Returns _isOk, which is set true and never reassigned, so every path that doesn't throw
        /// returns true. It branches on MakeThisCreditorLine. An unmarked row gets a fresh dialog.
        /// A marked row with an ErrorText reopens the dialog. A marked row without one asks whether
        /// to edit it or unmark it.
        /// </summary>
        private bool DoubleClickLineRow(UltraGridRow _thisRow)
        {
            // Disabled on every call and not re-enabled anywhere in this method, even when the row
            // is skipped because it has no payment type.
            this.buDanKladde.Enabled = false;

            bool _isOk = true;

            // Sum
            decimal _thisSum = 0.00M;
            // Running sum shown in tbCreditorPayAll. TryParse writes 0 on failure, so an empty or
            // non-numeric box starts the sum at 0. Each handled branch writes the adjusted sum
            // back to the box.
            Decimal.TryParse(tbCreditorPayAll.Value.ToString(), out _thisSum);

            // checked for Type
            int _betForm = 0;
            int.TryParse(_thisRow.Cells["Betalingsform"].Value.ToString(), out _betForm);

            // er allerede markeret til faktura?
            bool _isHighLighted = false;
            // Read from gridPoster's active row rather than _thisRow, as are Kurs, KreBilagsNr,
            // BilagsNr and ErrorText below. When this is true and the previous amount is nonzero,
            // each branch first removes that amount from both totals before adding a new one, so
            // the row isn't counted twice.
            bool.TryParse(gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value.ToString(), out _isHighLighted);
            decimal _ssumToRest = 0.00M;
            // PayBelobVAL is the amount already chosen for payment. The marked-row branches keep
            // it and prefill their dialog with it, while the unmarked branch replaces it with the
            // negated open amount.
            Decimal.TryParse(_thisRow.Cells["PayBelobVAL"].Value.ToString(), out _ssumToRest);

            decimal _ssumToRestRV = 0.00M;
            Decimal.TryParse(_thisRow.Cells["PayBelobRV"].Value.ToString(), out _ssumToRestRV);

            DateTime _thisDate = DateTime.Today;
            // On failure TryParse writes DateTime.MinValue, not the Today initializer. The dialog
            // date is clamped to today later, so a blank due date still opens on today.
            DateTime.TryParse(_thisRow.Cells["Forfaldsdato"].Value.ToString(), out _thisDate);

            decimal _exchangeRate = 100m;
            // Kurs is a rate per 100 units: an amount is multiplied by Kurs/100 before it goes
            // into _totalCreditorPayment. A failed parse leaves 0, and 0 falls back to 100, which
            // the totals treat as no conversion. This also keeps the division by the rate further
            // down from dividing by zero.
            Decimal.TryParse(gridPoster.ActiveRow.Cells["Kurs"].Value.ToString(), out _exchangeRate);
            if (_exchangeRate == 0M)
                _exchangeRate = 100m;


            // A Betalingsform of zero, or one that doesn't parse, means no payment type is set.
            // Then nothing below runs, including the commit at the end.
            if (_betForm > 0)
            {

                // three ways for make a Purch, first window pop up with this
                bool _thisLineState = false;
                // MakeThisCreditorLine marks a row already set up for payment. False opens a new
                // payment; true re-edits or unmarks the row.
                bool.TryParse(_thisRow.Cells["MakeThisCreditorLine"].Value.ToString(), out _thisLineState);

                if (!_thisLineState)
                {
                    // Not STATE


                    string _reskont = tbTextToReceiver.Text != "" ? tbTextToReceiver.Text : (gridDebitor.ActiveRow != null ? gridDebitor.ActiveRow.Cells["VortNr"].Value.ToString() : "");
                    // _reskont prefers tbTextToReceiver, then the active creditor's VortNr, then
                    // empty. Together with this voucher number it builds the dialog's payment
                    // text.
                    string _kBilagNr = gridPoster.ActiveRow.Cells["KreBilagsNr"].Value.ToString();

                    /***********************************************************/
                    // get the payment
                    /***********************************************************/
                    _ssumToRest = 0.00M;
                    // In this branch the amount to pay starts from the open BelobVAL, negated so a
                    // negative open posting becomes a positive payment (-1000 becomes 1000). This
                    // replaced value, not PayBelobVAL, is what the highlighted-row adjustments
                    // further down subtract.
                    Decimal.TryParse(_thisRow.Cells["BelobVAL"].Value.ToString(), out _ssumToRest);
                    _ssumToRest *= -1;
                    /***********************************************************/
                    // get the payment
                    /***********************************************************/
                    _ssumToRestRV = 0.00M;
                    Decimal.TryParse(_thisRow.Cells["BelobRV"].Value.ToString(), out _ssumToRestRV);
                    _ssumToRestRV *= -1;

                    /***********************************************************/
                    // get the payment
                    /***********************************************************/
                    decimal _ssumToRestOTRV = 0.00M;
                    // UdlignetBelobRV is negated and, when Kurs isn't 100, multiplied by 100 and
                    // divided by Kurs, so it is in the same unit as BelobVAL. With Kurs 745 and
                    // UdlignetBelobRV -745 it becomes 100. That amount is deducted from the
                    // dialog's suggested payment.
                    Decimal.TryParse(_thisRow.Cells["UdlignetBelobRV"].Value.ToString(), out _ssumToRestOTRV);
                    _ssumToRestOTRV *= -1;
                    if (_exchangeRate != 100m) _ssumToRestOTRV = _ssumToRestOTRV * 100m / _exchangeRate;


                    /***********************************************************/
                    // make some stuff
                    /***********************************************************/
                    int _purchBilagsNr = 0;
                    int.TryParse(gridPoster.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _purchBilagsNr);

                    // Overwrites the due date read from _thisRow with the one on the active row. A
                    // failed parse gives DateTime.MinValue, which the clamp before the dialog
                    // turns into today.
                    DateTime.TryParse(gridPoster.ActiveRow.Cells["Forfaldsdato"].Value.ToString(), out _thisDate);

                    /***********************************************************/
                    // get data from purch
                    /***********************************************************/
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

                    // GetPurchTable looks up the purchase by voucher number. A null result drops
                    // to the creditor-row fallback further down.
                    DataRow purchRow = this.GetPurchTable(_purchBilagsNr);
                    if (purchRow != null) // keep the payment info direct on the tran
                    {
                        _BankOcrLinje = false;
                        bool.TryParse(purchRow["BankOcrLinje"].ToString(), out _BankOcrLinje);

                        _BankOcrArtId = 0;
                        int.TryParse(purchRow["BankOcrArtId"].ToString(), out _BankOcrArtId);

                        string _makeFik = "";
                        // Formats FIK_ID by BankOcrArtId. Kinds 0 and 3 force exactly 16
                        // characters and kind 1 exactly 15: longer values keep their leading
                        // characters, and shorter ones are left-padded with zeros ("12345" becomes
                        // "0000000000012345" at 16). Kind 2 and any unlisted kind give an empty
                        // string.
                        switch (_BankOcrArtId)
                        {
                            case 0: // OCR
                                _makeFik = (purchRow["FIK_ID"].ToString().Length > 16 ? purchRow["FIK_ID"].ToString().Substring(0, 16) : purchRow["FIK_ID"].ToString().PadLeft(16, '0'));
                                break;
                            case 1: // NORDEA KT
                                _makeFik = (purchRow["FIK_ID"].ToString().Length > 15 ? purchRow["FIK_ID"].ToString().Substring(0, 15) : purchRow["FIK_ID"].ToString().PadLeft(15, '0'));
                                break;
                            case 2: // Nordea FI
                                _makeFik = "";
                                break;
                            case 3: // OCR DEFAULT 16 NUMBER
                                _makeFik = (purchRow["FIK_ID"].ToString().Length > 16 ? purchRow["FIK_ID"].ToString().Substring(0, 16) : purchRow["FIK_ID"].ToString().PadLeft(16, '0'));
                                break;
                        }
                        _FIK_ID = _makeFik;
                        _KreBilagsNr = purchRow["KreBilagsNr"].ToString();
                        _BankCreditorNoOCR = purchRow["BankCreditorNoOCR"].ToString();
                        _BankRegNr = purchRow["BankRegNr"].ToString();
                        _BankKontoNr = purchRow["BankKontoNr"].ToString();
                        _BankIBAN = purchRow["BankIBAN"].ToString();
                        _BankSWITFT = purchRow["BankSWITFT"].ToString();
                        _BankNavn = purchRow["BankNavn"].ToString();

                        // test if its empty (purchase payment info)
                        bool _isEmpty = false;
                        // The purchase details count as empty when an OCR-line payment lacks
                        // BankCreditorNoOCR, or when a plain bank payment lacks BankKontoNr.
                        if (_BankOcrLinje)
                        {
                            if (_BankCreditorNoOCR == "")
                                _isEmpty = true;
                        }
                        else if (!_BankOcrLinje)
                        {
                            if (_BankKontoNr == "")
                                _isEmpty = true;
                        }

                        if (_isEmpty)
                        {
                            // Falls back to the active creditor row. The purchase's BankOcrLinje
                            // and the formatted _FIK_ID are kept, while the kind, account and bank
                            // fields are replaced and _KreBilagsNr is cleared.
                            if (gridDebitor.ActiveRow != null)
                            {
                                _BankOcrArtId = 0;
                                int.TryParse(gridDebitor.ActiveRow.Cells["BankOcrArtId"].Value.ToString(), out _BankOcrArtId);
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
                                // With no creditor row, everything except _FIK_ID is cleared, so a
                                // FIK formatted from the purchase row still reaches the dialog.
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
                    else // use debitor data
                    {
                        // No purchase row: the details come only from the active creditor row,
                        // with _FIK_ID left empty.
                        if (gridDebitor.ActiveRow != null)
                        {
                            _BankOcrLinje = false;
                            bool.TryParse(gridDebitor.ActiveRow.Cells["BankOcrLinje"].Value.ToString(), out _BankOcrLinje);
                            _BankOcrArtId = 0;
                            int.TryParse(gridDebitor.ActiveRow.Cells["BankOcrArtId"].Value.ToString(), out _BankOcrArtId);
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


                    CreditorMakePayment _newLine = new CreditorMakePayment();
                    // The suggested amount is the open amount minus the converted settled part.
                    // BelobVAL -1000 and the 100 from the conversion example above give 900.
                    _newLine.tbCreditorPayBelob.Value = _ssumToRest - _ssumToRestOTRV;


                    // The payment-type combo is bound to a table built from the enum type of
                    // _betalingsForm. It uses that table's Description and ID columns and
                    // preselects the row's Betalingsform.
                    DataTable _tableBetalingsform = SystemEnums.EnumToDataTable(_betalingsForm.GetType());
                    _newLine.cbBetalingsform.DataSource = _tableBetalingsform;
                    _newLine.cbBetalingsform.DisplayMember = "Description";
                    _newLine.cbBetalingsform.ValueMember = "ID";
                    _newLine.cbBetalingsform.Value = _betForm;

                    // Take _reskont ABC and voucher 17. With cbBilagInText checked this gives ABC
                    // B:17, and unchecked it gives ABC. With no _reskont it gives B:17, or an
                    // empty string when unchecked.
                    _newLine.tbCreditorPayText.Value = (_reskont != "" ? (cbBilagInText.Checked ? _reskont + " B:" + _kBilagNr : _reskont) : (cbBilagInText.Checked ? "B:" + _kBilagNr : ""));
                    _newLine.cbDanOCRLinje.CheckState = _BankOcrLinje ? CheckState.Checked : CheckState.Unchecked;
                    _newLine.cbIndbetalArt.Value = _BankOcrArtId;
                    _newLine.tbFIK_ID.Text = _FIK_ID;
                    _newLine.tbCreditorNoOCR.Text = _BankCreditorNoOCR;
                    _newLine.tbBankkonto.Text = _BankKontoNr;
                    _newLine.tbBankIBAN.Text = _BankIBAN;
                    _newLine.tbBankNavn.Text = _BankNavn;
                    _newLine.tbBankRegNr.Text = _BankRegNr;
                    _newLine.tbBankSWITFT.Text = _BankSWITFT;

                    // The payment date never opens before today: a past or unparsed due date opens
                    // as today.
                    _newLine.dtpPaymentDate.Value = _thisDate < DateTime.Today ? DateTime.Today : _thisDate;

                    if (_newLine.ShowDialog() == DialogResult.OK)
                    {
                       
                        decimal _ssum = 0.00M;
                        // The confirmed amount; a non-numeric value parses to 0.
                        Decimal.TryParse(_newLine.tbCreditorPayBelob.Value.ToString(), out _ssum);

                        // The row is marked and styled green on OK even if
                        // CheckThisCreditorPayment rejects it further down. Only
                        // MakeCreditorLineIsOk records the validation result.
                        _thisRow.Cells["MakeThisCreditorLine"].Value = true;
                        _thisRow.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "Rainbow 12 Green";
                        _thisRow.Cells["PayBelobVAL"].Appearance.StyleResourceName = "Rainbow 12 Green";

                        int _makeBetalForm = 0;
                        int.TryParse(_newLine.cbBetalingsform.Value.ToString(),out _makeBetalForm);

                        _BankOcrArtId = 0;
                        int.TryParse(_newLine.cbIndbetalArt.Value.ToString(), out _BankOcrArtId);
                        string _newLineFIK = "";
                        // Only payment form 3 keeps a FIK; the dialog's FIK_ID is formatted with
                        // the same length rules as above. For every other form _newLineFIK stays
                        // empty, so the row's FIK_ID cell is cleared.
                        if (_makeBetalForm == 3)
                        {
                            string _makeFik = "";
                            switch (_BankOcrArtId)
                            {
                                case 0: // OCR
                                    _makeFik = (_newLine.tbFIK_ID.Text.Length > 16 ? _newLine.tbFIK_ID.Text.Substring(0, 16) : _newLine.tbFIK_ID.Text.PadLeft(16, '0'));
                                    break;
                                case 1: // NORDEA KT
                                    _makeFik = (_newLine.tbFIK_ID.Text.Length > 15 ? _newLine.tbFIK_ID.Text.Substring(0, 15) : _newLine.tbFIK_ID.Text.PadLeft(15, '0'));
                                    break;
                                case 2: // Nordea FI
                                    _makeFik = "";
                                    break;
                                case 3: // OCR DEFAULT 16 NUMBER
                                    _makeFik = (_newLine.tbFIK_ID.Text.Length > 16 ? _newLine.tbFIK_ID.Text.Substring(0, 16) : _newLine.tbFIK_ID.Text.PadLeft(16, '0'));
                                    break;
                            }
                            _newLineFIK = _makeFik;
                        }



                        // All dialog values are written into _thisRow first, so
                        // CheckThisCreditorPayment, which receives this row, sees the edited
                        // details.
                        _thisRow.Cells["Betalingsform"].Value = _newLine.cbBetalingsform.Value;
                        _thisRow.Cells["PayBelobVAL"].Value = _ssum;
                        _thisRow.Cells["PayText"].Value = _newLine.tbCreditorPayText.Value;
                        _thisRow.Cells["PayDate"].Value = _newLine.dtpPaymentDate.Value;
                        _thisRow.Cells["BankOcrLinje"].Value = _newLine.cbDanOCRLinje.Checked ? true : false;
                        _thisRow.Cells["BankOcrArtId"].Value = _newLine.cbIndbetalArt.Value;
                        _thisRow.Cells["FIK_ID"].Value = _newLineFIK;
                        _thisRow.Cells["BankCreditorNoOCR"].Value = _newLine.tbCreditorNoOCR.Text;
                        _thisRow.Cells["BankKontoNr"].Value = _newLine.tbBankkonto.Text;
                        _thisRow.Cells["BankIBAN"].Value = _newLine.tbBankIBAN.Text;
                        _thisRow.Cells["BankNavn"].Value = _newLine.tbBankNavn.Text;
                        _thisRow.Cells["BankRegNr"].Value = _newLine.tbBankRegNr.Text;
                        _thisRow.Cells["BankSWITFT"].Value = _newLine.tbBankSWITFT.Text;

                        // Account and bank fields, but not the OCR fields, are copied back onto
                        // the active creditor row, where the fallback paths above read them for
                        // later payments.
                        if (gridDebitor.ActiveRow != null)
                        {
                            gridDebitor.ActiveRow.Cells["BankRegNr"].Value = _newLine.tbBankRegNr.Text;
                            gridDebitor.ActiveRow.Cells["BankKontoNr"].Value = _newLine.tbBankkonto.Text;
                            gridDebitor.ActiveRow.Cells["BankIBAN"].Value = _newLine.tbBankIBAN.Text;
                            gridDebitor.ActiveRow.Cells["BankNavn"].Value = _newLine.tbBankNavn.Text;
                            gridDebitor.ActiveRow.Cells["BankSWITFT"].Value = _newLine.tbBankSWITFT.Text;
                        }


                        // Totals are adjusted by removing the old amount, then adding the new one.
                        // With Kurs 745, a previous amount of 200 and a new amount of 300 on a
                        // highlighted row, _thisSum goes down 200 and up 300.
                        // _totalCreditorPayment goes down 1490 and up 2235. A rejected row only
                        // has the previous amount removed.
                        if (CheckThisCreditorPayment(_thisRow))
                        {

                            _thisRow.Cells["MakeCreditorLineIsOk"].Value = true;

                            if (_isHighLighted && _ssumToRest != 0.00M)
                            {
                                _thisSum -= _ssumToRest;
                                _totalCreditorPayment -= _exchangeRate == 100M ? _ssumToRest : _ssumToRest * (_exchangeRate / 100M);
                            }

                            _thisSum += _ssum;
                            _totalCreditorPayment += _exchangeRate == 100M ? _ssum : _ssum * (_exchangeRate / 100M);
                        }
                        else
                        {
                            _thisRow.Cells["MakeCreditorLineIsOk"].Value = false;
                            if (_isHighLighted && _ssumToRest != 0.00M)
                            {
                                _thisSum -= _ssumToRest;
                                _totalCreditorPayment -= _exchangeRate == 100M ? _ssumToRest : _ssumToRest * (_exchangeRate / 100M);
                            }
                        }

                         

                        // Refresh redraws the row with its new styles; the two boxes then show the
                        // updated sums.
                        _thisRow.Refresh();
                        tbCreditorPayAll.Value = _thisSum;
                        tbPaymentAllCreditors.Value = _totalCreditorPayment;

                    }
                    else
                    {
                        // Cancel removes the previous amount from the totals. The active row is
                        // then unmarked, reset to black on white and zeroed, so it no longer
                        // counts toward either total.
                        if (_isHighLighted && _ssumToRest != 0.00M)
                        {
                            _thisSum -= _ssumToRest;
                            _totalCreditorPayment -= _exchangeRate == 100M ? _ssumToRest : _ssumToRest * (_exchangeRate / 100M);
                        }

                        gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = false;
                        gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = false;
                        gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.ForeColor = Color.Black;
                        gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.BackColor = Color.White;
                        gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.ForeColor = Color.Black;
                        gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.BackColor = Color.White;
                        gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = 0.00M;
                        gridPoster.ActiveRow.Cells["ErrorText"].Value = "";
                    }
                    // The dialog is disposed on both outcomes, after its values have been read.
                    _newLine.Dispose();


                }
                else if (_thisLineState)
                {
                    // already STATE

                    string _errorText = gridPoster.ActiveRow.Cells["ErrorText"].Value.ToString();

                    // A marked row with an ErrorText failed an earlier check. It reopens the
                    // dialog at once with the row's own stored details and shows the error.
                    if (_errorText != "")
                    {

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

                        string _makeFik = "";
                        // FIK formatting here uses the same lengths as for purchase rows, but only
                        // to prefill the dialog. On OK the raw dialog text is written to FIK_ID
                        // without reformatting.
                        switch (_BankOcrArtId)
                        {
                            case 0: // OCR
                                _makeFik = (_thisRow.Cells["FIK_ID"].Value.ToString().Length > 16 ? _thisRow.Cells["FIK_ID"].Value.ToString().Substring(0, 16) : _thisRow.Cells["FIK_ID"].Value.ToString().PadLeft(16, '0'));
                                break;
                            case 1: // NORDEA KT
                                _makeFik = (_thisRow.Cells["FIK_ID"].Value.ToString().Length > 15 ? _thisRow.Cells["FIK_ID"].Value.ToString().Substring(0, 15) : _thisRow.Cells["FIK_ID"].Value.ToString().PadLeft(15, '0'));
                                break;
                            case 2: // Nordea FI
                                _makeFik = "";
                                break;
                            case 3: // OCR Deafult 16 numbers
                                _makeFik = (_thisRow.Cells["FIK_ID"].Value.ToString().Length > 16 ? _thisRow.Cells["FIK_ID"].Value.ToString().Substring(0, 16) : _thisRow.Cells["FIK_ID"].Value.ToString().PadLeft(16, '0'));
                                break;
                        }
                        _FIK_ID = _makeFik;
                        _KreBilagsNr = _thisRow.Cells["PayText"].Value.ToString();
                        _BankCreditorNoOCR = _thisRow.Cells["BankCreditorNoOCR"].Value.ToString();
                        _BankRegNr = _thisRow.Cells["BankRegNr"].Value.ToString();
                        _BankKontoNr = _thisRow.Cells["BankKontoNr"].Value.ToString();
                        _BankIBAN = _thisRow.Cells["BankIBAN"].Value.ToString();
                        _BankSWITFT = _thisRow.Cells["BankSWITFT"].Value.ToString();
                        _BankNavn = _thisRow.Cells["BankNavn"].Value.ToString();

                        CreditorMakePayment _reLine = new CreditorMakePayment();

                        // _ssumToRest still holds PayBelobVAL here. The dialog shows the amount
                        // chosen before, and that same amount is removed from the totals further
                        // down.
                        _reLine.tbCreditorPayBelob.Value = _ssumToRest;


                        DataTable _tableBetalingsform = SystemEnums.EnumToDataTable(_betalingsForm.GetType());
                        _reLine.cbBetalingsform.DataSource = _tableBetalingsform;
                        _reLine.cbBetalingsform.DisplayMember = "Description";
                        _reLine.cbBetalingsform.ValueMember = "ID";
                        _reLine.cbBetalingsform.Value = _betForm;

                        _reLine.tbCreditorPayText.Value = gridPoster.ActiveRow.Cells["PayText"].Value.ToString();
                        _reLine.cbDanOCRLinje.CheckState = _BankOcrLinje ? CheckState.Checked : CheckState.Unchecked;
                        _reLine.cbIndbetalArt.Value = _BankOcrArtId;
                        _reLine.tbFIK_ID.Text = _FIK_ID;
                        _reLine.tbCreditorNoOCR.Text = _BankCreditorNoOCR;
                        _reLine.tbBankkonto.Text = _BankKontoNr;
                        _reLine.tbBankIBAN.Text = _BankIBAN;
                        _reLine.tbBankNavn.Text = _BankNavn;
                        _reLine.tbBankRegNr.Text = _BankRegNr;
                        _reLine.tbBankSWITFT.Text = _BankSWITFT;
                        _reLine.tbErrorText.Text = _errorText;

                        _reLine.dtpPaymentDate.Value = _thisDate < DateTime.Today ? DateTime.Today : _thisDate;

                        if (_reLine.ShowDialog() == DialogResult.OK)
                        {

                            decimal _ssum = 0.00M;
                            Decimal.TryParse(_reLine.tbCreditorPayBelob.Value.ToString(), out _ssum);

                            _thisRow.Cells["MakeThisCreditorLine"].Value = true;
                            _thisRow.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "Rainbow 12 Green";
                            _thisRow.Cells["PayBelobVAL"].Appearance.StyleResourceName = "Rainbow 12 Green";

                            _thisRow.Cells["Betalingsform"].Value = _reLine.cbBetalingsform.Value;
                            _thisRow.Cells["PayBelobVAL"].Value = _ssum;
                            _thisRow.Cells["PayText"].Value = _reLine.tbCreditorPayText.Value;
                            _thisRow.Cells["PayDate"].Value = _reLine.dtpPaymentDate.Value;
                            _thisRow.Cells["BankOcrLinje"].Value = _reLine.cbDanOCRLinje.Checked ? true : false;
                            _thisRow.Cells["BankOcrArtId"].Value = _reLine.cbIndbetalArt.Value;
                            _thisRow.Cells["FIK_ID"].Value = _reLine.tbFIK_ID.Text;
                            _thisRow.Cells["BankCreditorNoOCR"].Value = _reLine.tbCreditorNoOCR.Text;
                            _thisRow.Cells["BankKontoNr"].Value = _reLine.tbBankkonto.Text;
                            _thisRow.Cells["BankIBAN"].Value = _reLine.tbBankIBAN.Text;
                            _thisRow.Cells["BankNavn"].Value = _reLine.tbBankNavn.Text;
                            _thisRow.Cells["BankRegNr"].Value = _reLine.tbBankRegNr.Text;
                            _thisRow.Cells["BankSWITFT"].Value = _reLine.tbBankSWITFT.Text;
                            // ErrorText is cleared before CheckThisCreditorPayment runs on the
                            // active row.
                            _thisRow.Cells["ErrorText"].Value = "";

                            if (gridDebitor.ActiveRow != null)
                            {
                                gridDebitor.ActiveRow.Cells["BankRegNr"].Value = _reLine.tbBankRegNr.Text;
                                gridDebitor.ActiveRow.Cells["BankKontoNr"].Value = _reLine.tbBankkonto.Text;
                                gridDebitor.ActiveRow.Cells["BankIBAN"].Value = _reLine.tbBankIBAN.Text;
                                gridDebitor.ActiveRow.Cells["BankNavn"].Value = _reLine.tbBankNavn.Text;
                                gridDebitor.ActiveRow.Cells["BankSWITFT"].Value = _reLine.tbBankSWITFT.Text;
                            }

                            // This checks gridPoster's active row, where the unmarked branch
                            // passed _thisRow. The totals follow the same remove-then-add rule.
                            if (CheckThisCreditorPayment(gridPoster.ActiveRow))
                            {
                                _thisRow.Cells["MakeCreditorLineIsOk"].Value = true;

                                if (_isHighLighted && _ssumToRest != 0.00M)
                                {
                                    _thisSum -= _ssumToRest;
                                    _totalCreditorPayment -= _exchangeRate == 100M ? _ssumToRest : _ssumToRest * (_exchangeRate / 100M);
                                }

                                _thisSum += _ssum;
                                _totalCreditorPayment += _exchangeRate == 100M ? _ssum : _ssum * (_exchangeRate / 100M);
                            }
                            else
                            {
                                _thisRow.Cells["MakeCreditorLineIsOk"].Value = false;

                                if (_isHighLighted && _ssumToRest != 0.00M)
                                {
                                    _thisSum -= _ssumToRest;
                                    _totalCreditorPayment -= _exchangeRate == 100M ? _ssumToRest : _ssumToRest * (_exchangeRate / 100M);
                                }
                            }
                        }
                        else
                        {
                            // Cancel here also unmarks the row, clears its amount and error, and
                            // removes the previous amount from the totals.
                            _thisRow.Cells["MakeCreditorLineIsOk"].Value = false;

                            if (_isHighLighted && _ssumToRest != 0.00M)
                            {
                                _thisSum -= _ssumToRest;
                                _totalCreditorPayment -= _exchangeRate == 100M ? _ssumToRest : _ssumToRest * (_exchangeRate / 100M);
                            }

                            _thisRow.Cells["MakeThisCreditorLine"].Value = false;
                            _thisRow.Cells["MakeThisCreditorLine"].Appearance.ForeColor = Color.Black;
                            _thisRow.Cells["MakeThisCreditorLine"].Appearance.BackColor = Color.White;
                            _thisRow.Cells["PayBelobVAL"].Appearance.ForeColor = Color.Black;
                            _thisRow.Cells["PayBelobVAL"].Appearance.BackColor = Color.White;
                            _thisRow.Cells["PayBelobVAL"].Value = 0.00M;
                            _thisRow.Cells["ErrorText"].Value = "";
                        }
                        _reLine.Dispose();

                        // Refreshes the active row and shows both totals again after either dialog
                        // outcome.
                        gridPoster.ActiveRow.Refresh();
                        tbCreditorPayAll.Value = _thisSum;
                        tbPaymentAllCreditors.Value = _totalCreditorPayment;

                    }
                    else
                    {
                        // A marked row without ErrorText: Yes reopens the dialog with the stored
                        // details, and No unmarks the row.
                        if (MessageBox.Show("Linjen er markeret til betaling, og godkendt.\n\nVil du rette i den?\n\nJa=rette.\nNej=Afmarkering.", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {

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
                            int.TryParse(gridPoster.ActiveRow.Cells["BankOcrArtId"].Value.ToString(), out _BankOcrArtId);

                            // FIK_ID is taken as stored, without the length formatting used in the
                            // other branches. _errorText is empty on this path, so the dialog's
                            // error box opens blank.
                            _FIK_ID = gridPoster.ActiveRow.Cells["FIK_ID"].Value.ToString();
                            _KreBilagsNr = gridPoster.ActiveRow.Cells["PayText"].Value.ToString();
                            _BankCreditorNoOCR = gridPoster.ActiveRow.Cells["BankCreditorNoOCR"].Value.ToString();
                            _BankRegNr = gridPoster.ActiveRow.Cells["BankRegNr"].Value.ToString();
                            _BankKontoNr = gridPoster.ActiveRow.Cells["BankKontoNr"].Value.ToString();
                            _BankIBAN = gridPoster.ActiveRow.Cells["BankIBAN"].Value.ToString();
                            _BankSWITFT = gridPoster.ActiveRow.Cells["BankSWITFT"].Value.ToString();
                            _BankNavn = gridPoster.ActiveRow.Cells["BankNavn"].Value.ToString();

                            CreditorMakePayment _reLine = new CreditorMakePayment();

                            // As in the error branch, this is the stored PayBelobVAL, so an
                            // unchanged OK removes and re-adds the same amount.
                            _reLine.tbCreditorPayBelob.Value = _ssumToRest;


                            DataTable _tableBetalingsform = SystemEnums.EnumToDataTable(_betalingsForm.GetType());
                            _reLine.cbBetalingsform.DataSource = _tableBetalingsform;
                            _reLine.cbBetalingsform.DisplayMember = "Description";
                            _reLine.cbBetalingsform.ValueMember = "ID";
                            _reLine.cbBetalingsform.Value = _betForm;

                            _reLine.tbCreditorPayText.Value = gridPoster.ActiveRow.Cells["PayText"].Value.ToString();
                            _reLine.cbDanOCRLinje.CheckState = _BankOcrLinje ? CheckState.Checked : CheckState.Unchecked;
                            _reLine.cbIndbetalArt.Value = _BankOcrArtId;
                            _reLine.tbFIK_ID.Text = _FIK_ID;
                            _reLine.tbCreditorNoOCR.Text = _BankCreditorNoOCR;
                            _reLine.tbBankkonto.Text = _BankKontoNr;
                            _reLine.tbBankIBAN.Text = _BankIBAN;
                            _reLine.tbBankNavn.Text = _BankNavn;
                            _reLine.tbBankRegNr.Text = _BankRegNr;
                            _reLine.tbBankSWITFT.Text = _BankSWITFT;
                            _reLine.tbErrorText.Text = _errorText;

                            _reLine.dtpPaymentDate.Value = _thisDate < DateTime.Today ? DateTime.Today : _thisDate;

                            if (_reLine.ShowDialog() == DialogResult.OK)
                            {

                                decimal _ssum = 0.00M;
                                Decimal.TryParse(_reLine.tbCreditorPayBelob.Value.ToString(), out _ssum);

                                _thisRow.Cells["MakeThisCreditorLine"].Value = true;
                                _thisRow.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "Rainbow 12 Green";
                                _thisRow.Cells["PayBelobVAL"].Appearance.StyleResourceName = "Rainbow 12 Green";

                                _thisRow.Cells["Betalingsform"].Value = _reLine.cbBetalingsform.Value;
                                _thisRow.Cells["PayBelobVAL"].Value = _ssum;
                                _thisRow.Cells["PayText"].Value = _reLine.tbCreditorPayText.Value;
                                _thisRow.Cells["PayDate"].Value = _reLine.dtpPaymentDate.Value;
                                _thisRow.Cells["BankOcrLinje"].Value = _reLine.cbDanOCRLinje.Checked ? true : false;
                                _thisRow.Cells["BankOcrArtId"].Value = _reLine.cbIndbetalArt.Value;
                                _thisRow.Cells["FIK_ID"].Value = _reLine.tbFIK_ID.Text;
                                _thisRow.Cells["BankCreditorNoOCR"].Value = _reLine.tbCreditorNoOCR.Text;
                                _thisRow.Cells["BankKontoNr"].Value = _reLine.tbBankkonto.Text;
                                _thisRow.Cells["BankIBAN"].Value = _reLine.tbBankIBAN.Text;
                                _thisRow.Cells["BankNavn"].Value = _reLine.tbBankNavn.Text;
                                _thisRow.Cells["BankRegNr"].Value = _reLine.tbBankRegNr.Text;
                                _thisRow.Cells["BankSWITFT"].Value = _reLine.tbBankSWITFT.Text;
                                _thisRow.Cells["ErrorText"].Value = "";

                                if (gridDebitor.ActiveRow != null)
                                {
                                    gridDebitor.ActiveRow.Cells["BankRegNr"].Value = _reLine.tbBankRegNr.Text;
                                    gridDebitor.ActiveRow.Cells["BankKontoNr"].Value = _reLine.tbBankkonto.Text;
                                    gridDebitor.ActiveRow.Cells["BankIBAN"].Value = _reLine.tbBankIBAN.Text;
                                    gridDebitor.ActiveRow.Cells["BankNavn"].Value = _reLine.tbBankNavn.Text;
                                    gridDebitor.ActiveRow.Cells["BankSWITFT"].Value = _reLine.tbBankSWITFT.Text;
                                }
                                if (CheckThisCreditorPayment(gridPoster.ActiveRow))
                                {
                                    _thisRow.Cells["MakeCreditorLineIsOk"].Value = true;

                                    if (_isHighLighted && _ssumToRest != 0.00M)
                                    {
                                        _thisSum -= _ssumToRest;
                                        _totalCreditorPayment -= _exchangeRate == 100M ? _ssumToRest : _ssumToRest * (_exchangeRate / 100M);
                                    }

                                    _thisSum += _ssum;
                                    _totalCreditorPayment += _exchangeRate == 100M ? _ssum : _ssum * (_exchangeRate / 100M);
                                }
                                else
                                {
                                    _thisRow.Cells["MakeCreditorLineIsOk"].Value = false;
                                    if (_isHighLighted && _ssumToRest != 0.00M)
                                    {
                                        _thisSum -= _ssumToRest;
                                        _totalCreditorPayment -= _exchangeRate == 100M ? _ssumToRest : _ssumToRest * (_exchangeRate / 100M);
                                    }
                                }
                            }
                            else
                            {
                                if (_isHighLighted && _ssumToRest != 0.00M)
                                {
                                    _thisSum -= _ssumToRest;
                                    _totalCreditorPayment -= _exchangeRate == 100M ? _ssumToRest : _ssumToRest * (_exchangeRate / 100M);
                                }
                                _thisRow.Cells["MakeCreditorLineIsOk"].Value = false;
                                _thisRow.Cells["MakeThisCreditorLine"].Value = false;
                                _thisRow.Cells["MakeThisCreditorLine"].Appearance.ForeColor = Color.Black;
                                _thisRow.Cells["MakeThisCreditorLine"].Appearance.BackColor = Color.White;
                                _thisRow.Cells["PayBelobVAL"].Appearance.ForeColor = Color.Black;
                                _thisRow.Cells["PayBelobVAL"].Appearance.BackColor = Color.White;
                                _thisRow.Cells["PayBelobVAL"].Value = 0.00M;
                                _thisRow.Cells["ErrorText"].Value = "";
                            }
                            _reLine.Dispose();

                            gridPoster.ActiveRow.Refresh();
                            tbCreditorPayAll.Value = _thisSum;
                            tbPaymentAllCreditors.Value = _totalCreditorPayment;


                        }
                        else // no
                        {

                            // No removes the previous amount from both totals, but only when the
                            // row was highlighted with a nonzero amount. Then every payment cell
                            // and flag on the row is reset.
                            if (_isHighLighted && _ssumToRest != 0.00M)
                            {
                                _thisSum -= _ssumToRest;
                                _totalCreditorPayment -= _exchangeRate == 100M ? _ssumToRest : _ssumToRest * (_exchangeRate / 100M);

                                tbCreditorPayAll.Value = _thisSum;
                                tbPaymentAllCreditors.Value = _totalCreditorPayment;

                            }

                            _thisRow.Cells["MakeThisCreditorLine"].Value = false;
                            _thisRow.Cells["MakeThisCreditorLine"].Appearance.ForeColor = Color.Black;
                            _thisRow.Cells["MakeThisCreditorLine"].Appearance.BackColor = Color.White;
                            _thisRow.Cells["PayBelobVAL"].Appearance.ForeColor = Color.Black;
                            _thisRow.Cells["PayBelobVAL"].Appearance.BackColor = Color.White;
                            _thisRow.Cells["PayBelobVAL"].Value = 0.00M;
                            _thisRow.Cells["ErrorText"].Value = "";
                            _thisRow.Cells["MakeCreditorLineIsOk"].Value = false;

                            _thisRow.Refresh();
                            tbCreditorPayAll.Value = _thisSum;
                            tbPaymentAllCreditors.Value = _totalCreditorPayment;
                        }
                    }
                } // END ALL

                // Reached after every handled row. It moves gridDebitor's active row to the
                // previous row and ends any pending edit on _bsCreditor. AcceptChanges then marks
                // every row in _dsCreditor unchanged, so the edits made above no longer show as
                // pending changes in the dataset.
                this.gridDebitor.PerformAction(UltraGridAction.PrevRow);
                _bsCreditor.EndEdit();

                _dsCreditor.AcceptChanges();



            }
            return _isOk;
        }
        #endregion
    }
}
