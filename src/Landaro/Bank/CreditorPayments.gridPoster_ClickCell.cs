/*
 * Handles a click on a cell of gridPoster and switches a posting line in or out of the creditor
 * payment run. A click in the MakeThisCreditorLine column on a line whose Betalingsform ID is
 * above zero does one of two things. An unmarked line is marked and filled with amount, text, date
 * and bank details from the purchase record or the active gridDebitor row. A marked line is
 * reopened in a modal CreditorMakePayment dialog, or its mark is removed. After each change
 * CheckThisCreditorPayment decides whether MakeCreditorLineIsOk is set, and only lines that pass
 * add their amount to the running totals in tbCreditorPayAll and the field _totalCreditorPayment.
 * Every click ends by leaving grid edit mode and committing the binding source and dataset.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

// Added Namespaces 

using _gsf = Landaro.Functions.GeneralFunctions;
using _vg = Landaro.Utilities.Variables.Variables_Global;
using _vgInt = Landaro.Utilities.Variables.Variables_Global_International;
using _gfrm = Landaro.Functions.GeneralFormFunctions;
using _gsys = Landaro.Functions.GeneralFormFunctions.SystemFunctions;
using _glog = Landaro.Functions.GeneralFormFunctions.LogFunctions;
using _somrm = Landaro.Functions.GeneralFormFunctions.StandardToolBar;
using _dalCred = Landaro.DataAccess.Classes_from_DB.Creditor;
using _blCred = Landaro.BusinessLogic.Payments.Creditor;
using _dalP = Landaro.DataAccess.Classes_from_DB.Purchase;
using _blP = Landaro.BusinessLogic.Bookkeeping.Purchase;

using _mobj = Landaro.BusinessLogic.Payments.Creditor.UseCreditorMessageObjects.MakeMessage;
using _skrm = Landaro.BusinessLogic.Common.Mk_nProgram.ImportCreditorOpenPosts;

using _enum = Landaro.Utilities.SystemEnums;



namespace Landaro.Bank
{
    public partial class CreditorPayments : Form
    {
        /// <summary>
        /// Runs on each cell click in gridPoster. All reads and writes go through
        /// gridPoster.ActiveRow, so the row of the clicked cell is expected to be the active row;
        /// e.Cell is used only for its column key and its value.
        /// </summary>
        private void gridPoster_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // Disabled on every click, whichever branch runs below; nothing in this handler
            // enables it again.
            buDanKladde.Enabled = false;
            // _payBelob starts from the total already shown in tbCreditorPayAll. The adjustments
            // below are made on top of that running sum and written back at the end. A value that
            // doesn't parse gives 0.
            decimal _payBelob = 0;
            decimal.TryParse(tbCreditorPayAll.Value.ToString(), out _payBelob);

            // Display text of Betalingsform; the numeric test further down uses the cell's Value
            // instead.
            string _bankCreditorPaymentForm = gridPoster.ActiveRow.Cells["Betalingsform"].Text;
            // _lineMade records whether the line was accepted before this click. Together with a
            // nonzero _oldPayBelob it decides whether the old amount is taken out of the totals
            // before a new one is added.
            bool _lineMade = false;
            bool.TryParse(gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value.ToString(), out _lineMade);
            

            // The amount previously set for payment on this line. The edit and unmark branches
            // remove this amount from the totals.
            decimal _oldPayBelob = 0;
            decimal.TryParse(gridPoster.ActiveRow.Cells["PayBelobVAL"].Value.ToString(), out _oldPayBelob);

            // A form ID of 0, which is also the result when the cell doesn't parse, skips all
            // processing below except the final commit.
            int _bankCreditorPaymentFormID = 0;
            int.TryParse(gridPoster.ActiveRow.Cells["Betalingsform"].Value.ToString(), out _bankCreditorPaymentFormID);

            DateTime _PosttDate = System.DateTime.Today;
            // On a failed parse TryParse sets _PosttDate to DateTime.MinValue, overriding the
            // Today default. The later clamp to today still turns that into today's date.
            DateTime.TryParse(gridPoster.ActiveRow.Cells["Forfaldsdato"].Value.ToString(), out _PosttDate);

            // A rate of 100 means no conversion. Any other rate scales amounts by rate / 100 when
            // they go into _totalCreditorPayment.
            decimal _creditorTransferValueInForeignCurrencyRate = 100.00m;
            decimal.TryParse(gridPoster.ActiveRow.Cells["Kurs"].Value.ToString(), out _creditorTransferValueInForeignCurrencyRate);
            // A failed parse on the line above leaves the rate at 0, not at the 100 default, so
            // 100 is restored here. Without this step the division in the unmarked branch would
            // divide by zero.
            if (_creditorTransferValueInForeignCurrencyRate == 0.00m) _creditorTransferValueInForeignCurrencyRate = 100.00m;

            // Only lines with a payment form set are changed; all other clicks fall straight
            // through to the commit at the end.
            if (_bankCreditorPaymentFormID > 0)
            {
                // Clicks in any other column of the line change nothing except the final commit.
                if (e.Cell.Column.Key == "MakeThisCreditorLine")
                {
                    bool _ChakedForPaytoMySelf = false;
                    // The clicked cell's current value picks the branch. False marks the line for
                    // payment. True either edits the existing payment or removes the mark.
                    bool.TryParse(e.Cell.Value.ToString(), out _ChakedForPaytoMySelf);
                    if (!_ChakedForPaytoMySelf)
                    {
                        // The text to the receiver falls back to the creditor's VortNr when the
                        // text box is empty, and is empty when gridDebitor has no active row.
                        string _payText = (tbTextToReceiver.Text != "") ? tbTextToReceiver.Text : (gridDebitor.ActiveRow != null ? gridDebitor.ActiveRow.Cells["VortNr"].Value.ToString() : "");
                        // The creditor's invoice number, appended to payment texts as "B:"
                        // followed by this number.
                        string _creditorInvoiceNo = gridPoster.ActiveRow.Cells["KreBilagsNr"].Value.ToString();

                        // From here on _oldPayBelob holds the line's BelobVAL with its sign
                        // flipped, not the PayBelobVAL read earlier, and the subtractions in this
                        // branch use this value. A posting of -1000.00 gives 1000.00.
                        _oldPayBelob = 0;
                        decimal.TryParse(gridPoster.ActiveRow.Cells["BelobVAL"].Value.ToString(), out _oldPayBelob);
                        _oldPayBelob *= -1;
                        decimal _oldPayBelobAmount = 0;
                        // UdlignetBelobRV is negated the same way and, for a rate other than 100,
                        // divided back by rate / 100. For example -745.50 at rate 745.50 becomes
                        // 745.50 * 100 / 745.50 = 100.00, which is then taken off the open amount.
                        decimal.TryParse(gridPoster.ActiveRow.Cells["UdlignetBelobRV"].Value.ToString(), out _oldPayBelobAmount);
                        _oldPayBelobAmount *= -1;
                        if (_creditorTransferValueInForeignCurrencyRate != 100.00m) _oldPayBelobAmount = _oldPayBelobAmount * 100.00m / _creditorTransferValueInForeignCurrencyRate;
                        int _purchPostID = 0;
                        // BilagsNr selects the purchase record below; 0 if the cell doesn't parse.
                        int.TryParse(gridPoster.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _purchPostID);

                        // These are class fields, not locals. Every path below assigns all ten,
                        // and the values they end with are what the grid row and the dialog
                        // receive.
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

                        // GetPurchTable gives the purchase row for the voucher or null. With null,
                        // the bank details come from the active gridDebitor row instead.
                        DataRow _drPurchTable = GetPurchTable(_purchPostID);
                        if (_drPurchTable != null)
                        {
                            _BankOcrLinje = false;
                            // A value that doesn't parse as a boolean leaves _BankOcrLinje false,
                            // so the line is then treated as a plain account transfer.
                            bool.TryParse(_drPurchTable["BankOcrLinje"].ToString(), out _BankOcrLinje);
                            _BankOcrArtId = 0;
                            int.TryParse(_drPurchTable["BankOcrArtId"].ToString(), out _BankOcrArtId);
                            _FIK_ID = _drPurchTable["FIK_ID"].ToString();
                            _KreBilagsNr = _drPurchTable["KreBilagsNr"].ToString();
                            _BankCreditorNoOCR = _drPurchTable["BankCreditorNoOCR"].ToString();
                            _BankRegNr = _drPurchTable["BankRegNr"].ToString();
                            _BankKontoNr = _drPurchTable["BankKontoNr"].ToString();
                            _BankIBAN = _drPurchTable["BankIBAN"].ToString();
                            _BankSWITFT = _drPurchTable["BankSWITFT"].ToString();
                            _BankNavn = _drPurchTable["BankNavn"].ToString();
                            // _tomt flags a purchase row that lacks the detail its payment type
                            // needs. An OCR line needs BankCreditorNoOCR, and a plain transfer
                            // needs BankKontoNr. Either gap replaces all bank fields with the
                            // creditor's.
                            bool _tomt = false;
                            if (_BankOcrLinje)
                            {
                                if (_BankCreditorNoOCR == "")
                                {
                                    _tomt = true;
                                }
                            }
                            else if (!_BankOcrLinje)
                            {
                                if (_BankKontoNr == "")
                                {
                                    _tomt = true;
                                }
                            }
                            if (_tomt)
                            {
                                // The fallback takes every bank field from the active creditor row
                                // but leaves FIK_ID and KreBilagsNr empty, since those are read
                                // only from the purchase row. With no active creditor row all
                                // fields are blanked.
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
                        }
                        else
                        {
                            // No purchase row was found, so the same fallback applies: the active
                            // gridDebitor row, or blank values without one.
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

                        // The line is marked and coloured green before validation, so it already
                        // shows as selected while the dialog may be open.
                        gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = true;
                        gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "Rainbow 12 Green";
                        gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.StyleResourceName = "Rainbow 12 Green";
                        // The amount to pay is the open amount minus what is already settled.
                        // BelobVAL -1000.00 and UdlignetBelobRV -300.00 at rate 100 give 1000.00 -
                        // 300.00 = 700.00.
                        gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = _oldPayBelob - _oldPayBelobAmount;
                        // With _payText "12345" and invoice "778", cbBilagInText checked gives
                        // "12345 B:778" and unchecked gives "12345". With an empty _payText the
                        // result is "B:778" or an empty string.
                        gridPoster.ActiveRow.Cells["PayText"].Value = _payText != "" ? (cbBilagInText.Checked ? _payText + " B:" + _creditorInvoiceNo : _payText) : (cbBilagInText.Checked ? "B:" + _creditorInvoiceNo : "");
                        // A due date in the past is moved to today, so the payment date written
                        // here is never earlier than today.
                        gridPoster.ActiveRow.Cells["PayDate"].Value = (_PosttDate < System.DateTime.Today)?System.DateTime.Today : _PosttDate;
                        // The chosen bank details are copied into the row before
                        // CheckThisCreditorPayment reads the row.
                        gridPoster.ActiveRow.Cells["BankOcrLinje"].Value = _BankOcrLinje;
                        gridPoster.ActiveRow.Cells["BankOcrArtId"].Value = _BankOcrArtId;
                        gridPoster.ActiveRow.Cells["FIK_ID"].Value = _FIK_ID;
                        gridPoster.ActiveRow.Cells["BankCreditorNoOCR"].Value = _BankCreditorNoOCR;
                        gridPoster.ActiveRow.Cells["BankKontoNr"].Value = _BankKontoNr;
                        gridPoster.ActiveRow.Cells["BankIBAN"].Value = _BankIBAN;
                        gridPoster.ActiveRow.Cells["BankNavn"].Value = _BankNavn;
                        gridPoster.ActiveRow.Cells["BankRegNr"].Value = _BankRegNr;
                        gridPoster.ActiveRow.Cells["BankSWITFT"].Value = _BankSWITFT;

                        // A row that passes CheckThisCreditorPayment is accepted without a dialog,
                        // and its amount is added to both totals.
                        if (CheckThisCreditorPayment(gridPoster.ActiveRow))
                        {
                            gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = true;
                            _payBelob += _oldPayBelob - _oldPayBelobAmount;
                            // _totalCreditorPayment receives the amount times rate / 100. For
                            // example 700.00 at rate 745.50 adds 5218.50, while at rate 100 it
                            // adds 700.00 unchanged.
                            _totalCreditorPayment += _creditorTransferValueInForeignCurrencyRate == 100.0m?((_oldPayBelob - _oldPayBelobAmount)):((_oldPayBelob - _oldPayBelobAmount) * (_creditorTransferValueInForeignCurrencyRate / 100.0m));
                        }
                        else
                        {
                            // A row that fails the check is completed by the user in a modal
                            // CreditorMakePayment form, prefilled with the values worked out
                            // above.
                            CreditorMakePayment frmCreditorMakePayment = new CreditorMakePayment();
                            frmCreditorMakePayment.tbCreditorPayBelob.Value = _oldPayBelob - _oldPayBelobAmount;
                            // The payment form choices are built from the enum type of
                            // _betalingsForm, shown by Description and bound by ID. Setting Value
                            // to the row's Betalingsform ID preselects the matching entry.
                            DataTable _dt = _enum.EnumToDataTable(_betalingsForm.GetType());

                            frmCreditorMakePayment.cbBetalingsform.DataSource = _dt;
                            frmCreditorMakePayment.cbBetalingsform.DisplayMember = "Description";
                            frmCreditorMakePayment.cbBetalingsform.ValueMember = "ID";
                            frmCreditorMakePayment.cbBetalingsform.Value = _bankCreditorPaymentFormID;
                            // Unlike the grid's PayText, the dialog's text always carries the "
                            // B:" invoice suffix, whatever cbBilagInText says.
                            frmCreditorMakePayment.tbCreditorPayText.Value = _payText != "" ? _payText + " B:" + _creditorInvoiceNo : "B:" + _creditorInvoiceNo;
                            frmCreditorMakePayment.cbDanOCRLinje.CheckState = (_BankOcrLinje ? CheckState.Checked : CheckState.Unchecked);
                            frmCreditorMakePayment.cbIndbetalArt.Value = _BankOcrArtId;
                            frmCreditorMakePayment.tbFIK_ID.Text = _FIK_ID;
                            frmCreditorMakePayment.tbCreditorNoOCR.Text = _BankCreditorNoOCR;
                            frmCreditorMakePayment.tbBankkonto.Text = _BankKontoNr;
                            frmCreditorMakePayment.tbBankIBAN.Text = _BankIBAN;
                            frmCreditorMakePayment.tbBankNavn.Text = _BankNavn;
                            frmCreditorMakePayment.tbBankRegNr.Text = _BankRegNr;
                            frmCreditorMakePayment.tbBankSWITFT.Text = _BankSWITFT;
                            // The row's current ErrorText is shown in the dialog so the user can
                            // see why the line was not accepted.
                            frmCreditorMakePayment.tbErrorText.Text = gridPoster.ActiveRow.Cells["ErrorText"].Value.ToString();
                            frmCreditorMakePayment.dtpPaymentDate.Value = (_PosttDate < System.DateTime.Today) ? System.DateTime.Today : _PosttDate;


                            // On OK every dialog value is written back to the row, ErrorText is
                            // cleared, and the row is checked again. The totals then move by the
                            // difference between the old and new amounts.
                            if (frmCreditorMakePayment.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                decimal _newCreditorPayBelob = 0;
                                // A dialog amount that doesn't parse becomes 0.
                                decimal.TryParse(frmCreditorMakePayment.tbCreditorPayBelob.Value.ToString(), out _newCreditorPayBelob);

                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = true;
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "Rainbow 12 Green";
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.StyleResourceName = "Rainbow 12 Green";

                                // The user may change the payment form and bank details in the
                                // dialog, so these overwrite what was filled in from the purchase
                                // or creditor row.
                                gridPoster.ActiveRow.Cells["BankOcrLinje"].Value = (frmCreditorMakePayment.cbDanOCRLinje.Checked ? true : false);
                                gridPoster.ActiveRow.Cells["Betalingsform"].Value = frmCreditorMakePayment.cbBetalingsform.Value;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = _newCreditorPayBelob;
                                gridPoster.ActiveRow.Cells["PayText"].Value = frmCreditorMakePayment.tbCreditorPayText.Value;
                                gridPoster.ActiveRow.Cells["PayDate"].Value = frmCreditorMakePayment.dtpPaymentDate.Value;
                                gridPoster.ActiveRow.Cells["BankOcrArtId"].Value = frmCreditorMakePayment.cbIndbetalArt.Value;
                                gridPoster.ActiveRow.Cells["FIK_ID"].Value = frmCreditorMakePayment.tbFIK_ID.Text;
                                gridPoster.ActiveRow.Cells["BankCreditorNoOCR"].Value = frmCreditorMakePayment.tbCreditorNoOCR.Text;
                                gridPoster.ActiveRow.Cells["BankKontoNr"].Value = frmCreditorMakePayment.tbBankkonto.Text;
                                gridPoster.ActiveRow.Cells["BankIBAN"].Value = frmCreditorMakePayment.tbBankIBAN.Text;
                                gridPoster.ActiveRow.Cells["BankNavn"].Value = frmCreditorMakePayment.tbBankNavn.Text;
                                gridPoster.ActiveRow.Cells["BankRegNr"].Value = frmCreditorMakePayment.tbBankRegNr.Text;
                                gridPoster.ActiveRow.Cells["BankSWITFT"].Value = frmCreditorMakePayment.tbBankSWITFT.Text;
                                // Cleared before the row is checked again, so an earlier message
                                // is not kept after the user has changed the values.
                                gridPoster.ActiveRow.Cells["ErrorText"].Value = "";

                                if (CheckThisCreditorPayment(gridPoster.ActiveRow))
                                {
                                    gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = true;
                                    // The old amount is removed only when the line was already
                                    // accepted with a nonzero amount. For example, old 700.00
                                    // replaced by 650.00 changes _payBelob by -700.00 + 650.00 =
                                    // -50.00.
                                    if (_lineMade && _oldPayBelob != 0.00m)
                                    {
                                        _payBelob -= _oldPayBelob;
                                        _totalCreditorPayment -= _creditorTransferValueInForeignCurrencyRate == 100.0m ? (_oldPayBelob) : (_oldPayBelob * (_creditorTransferValueInForeignCurrencyRate / 100.0m));
                                    }
                                    _payBelob += _newCreditorPayBelob;
                                    _totalCreditorPayment += _creditorTransferValueInForeignCurrencyRate == 100.0m ? (_newCreditorPayBelob) : (_newCreditorPayBelob * (_creditorTransferValueInForeignCurrencyRate / 100.0m));
                                }
                                else
                                {
                                    gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = false;
                                    if (_lineMade && _oldPayBelob != 0.00m)
                                    {
                                        _payBelob -= _oldPayBelob;
                                        _totalCreditorPayment -= _creditorTransferValueInForeignCurrencyRate == 100.0m ? (_oldPayBelob) : (_oldPayBelob * (_creditorTransferValueInForeignCurrencyRate / 100.0m));
                                    }
                                }
                            }
                            else
                            {
                                // Cancelling unmarks the line. Any amount counted before is taken
                                // out, the amount is set to zero, and both cells go back to black
                                // on white.
                                if (_lineMade && _oldPayBelob != 0.00m)
                                {
                                    _payBelob -= _oldPayBelob;
                                    _totalCreditorPayment -= _creditorTransferValueInForeignCurrencyRate == 100.0m ? (_oldPayBelob) : (_oldPayBelob * (_creditorTransferValueInForeignCurrencyRate / 100.0m));
                                }
                                gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = false;
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = false;
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.ForeColor = System.Drawing.Color.Black;
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.BackColor = System.Drawing.Color.White;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.ForeColor = System.Drawing.Color.Black;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.BackColor = System.Drawing.Color.White;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = 0.00m;
                                gridPoster.ActiveRow.Cells["ErrorText"].Value = "";
                            }
                            // A form shown with ShowDialog is not disposed when it closes, so it
                            // is disposed here after its values have been read.
                            frmCreditorMakePayment.Dispose();
                        }
                        // Refreshes the row display after the value and appearance changes above.
                        gridPoster.ActiveRow.Refresh();

                        // Both totals go back to their boxes. The next click reads
                        // tbCreditorPayAll again as its starting value.
                        tbCreditorPayAll.Value = _payBelob;
                        tbPaymentAllCreditors.Value = _totalCreditorPayment;
                    }
                    else if (_ChakedForPaytoMySelf)
                    {
                        // For a line that is already marked, a nonempty ErrorText opens the edit
                        // dialog at once. An empty one first asks whether to edit or unmark.
                        string _errorText = gridPoster.ActiveRow.Cells["ErrorText"].Value.ToString();
                        if (_errorText != "")
                        {
                            // Here the dialog is filled from the row's own current values, not
                            // from the purchase record or gridDebitor. _KreBilagsNr receives the
                            // row's PayText.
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
                            _FIK_ID = gridPoster.ActiveRow.Cells["FIK_ID"].Value.ToString();
                            _KreBilagsNr = gridPoster.ActiveRow.Cells["PayText"].Value.ToString();
                            _BankCreditorNoOCR = gridPoster.ActiveRow.Cells["BankCreditorNoOCR"].Value.ToString();
                            _BankRegNr = gridPoster.ActiveRow.Cells["BankRegNr"].Value.ToString();
                            _BankKontoNr = gridPoster.ActiveRow.Cells["BankKontoNr"].Value.ToString();
                            _BankIBAN = gridPoster.ActiveRow.Cells["BankIBAN"].Value.ToString();
                            _BankSWITFT = gridPoster.ActiveRow.Cells["BankSWITFT"].Value.ToString();
                            _BankNavn = gridPoster.ActiveRow.Cells["BankNavn"].Value.ToString();
                            CreditorMakePayment frmCreditorMakePayment = new CreditorMakePayment();
                            // The dialog starts from the amount already in PayBelobVAL. In this
                            // branch _oldPayBelob is still that value, read at the top.
                            frmCreditorMakePayment.tbCreditorPayBelob.Value = _oldPayBelob;
                            DataTable _dt = _enum.EnumToDataTable(_betalingsForm.GetType());

                            frmCreditorMakePayment.cbBetalingsform.DataSource = _dt;
                            frmCreditorMakePayment.cbBetalingsform.DisplayMember = "Description";
                            frmCreditorMakePayment.cbBetalingsform.ValueMember = "ID";
                            frmCreditorMakePayment.cbBetalingsform.Value = _bankCreditorPaymentFormID;
                            // The existing PayText is passed unchanged; no invoice suffix is added
                            // here.
                            frmCreditorMakePayment.tbCreditorPayText.Value = gridPoster.ActiveRow.Cells["PayText"].Value.ToString();
                            frmCreditorMakePayment.cbDanOCRLinje.CheckState = (_BankOcrLinje ? CheckState.Checked : CheckState.Unchecked);
                            frmCreditorMakePayment.cbIndbetalArt.Value = _BankOcrArtId;
                            frmCreditorMakePayment.tbFIK_ID.Text = _FIK_ID;
                            frmCreditorMakePayment.tbCreditorNoOCR.Text = _BankCreditorNoOCR;
                            frmCreditorMakePayment.tbBankkonto.Text = _BankKontoNr;
                            frmCreditorMakePayment.tbBankIBAN.Text = _BankIBAN;
                            frmCreditorMakePayment.tbBankNavn.Text = _BankNavn;
                            frmCreditorMakePayment.tbBankRegNr.Text = _BankRegNr;
                            frmCreditorMakePayment.tbBankSWITFT.Text = _BankSWITFT;
                            frmCreditorMakePayment.tbErrorText.Text = _errorText;
                            frmCreditorMakePayment.dtpPaymentDate.Value = (_PosttDate < System.DateTime.Today) ? System.DateTime.Today : _PosttDate;


                            // Same write-back and total adjustment as in the marking branch. The
                            // old amount subtracted here is the earlier PayBelobVAL.
                            if (frmCreditorMakePayment.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                decimal _newCreditorPayBelob = 0;
                                decimal.TryParse(frmCreditorMakePayment.tbCreditorPayBelob.Value.ToString(), out _newCreditorPayBelob);

                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = true;
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "Rainbow 12 Green";
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.StyleResourceName = "Rainbow 12 Green";
                                gridPoster.ActiveRow.Cells["Betalingsform"].Value = frmCreditorMakePayment.cbBetalingsform.Value;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = _newCreditorPayBelob;
                                gridPoster.ActiveRow.Cells["PayText"].Value = frmCreditorMakePayment.tbCreditorPayText.Value;
                                gridPoster.ActiveRow.Cells["PayDate"].Value = frmCreditorMakePayment.dtpPaymentDate.Value;
                                gridPoster.ActiveRow.Cells["BankOcrLinje"].Value = (frmCreditorMakePayment.cbDanOCRLinje.Checked ? true : false);
                                gridPoster.ActiveRow.Cells["BankOcrArtId"].Value = frmCreditorMakePayment.cbIndbetalArt.Value;
                                gridPoster.ActiveRow.Cells["FIK_ID"].Value = frmCreditorMakePayment.tbFIK_ID.Text;
                                gridPoster.ActiveRow.Cells["BankCreditorNoOCR"].Value = frmCreditorMakePayment.tbCreditorNoOCR.Text;
                                gridPoster.ActiveRow.Cells["BankKontoNr"].Value = frmCreditorMakePayment.tbBankkonto.Text;
                                gridPoster.ActiveRow.Cells["BankIBAN"].Value = frmCreditorMakePayment.tbBankIBAN.Text;
                                gridPoster.ActiveRow.Cells["BankNavn"].Value = frmCreditorMakePayment.tbBankNavn.Text;
                                gridPoster.ActiveRow.Cells["BankRegNr"].Value = frmCreditorMakePayment.tbBankRegNr.Text;
                                gridPoster.ActiveRow.Cells["BankSWITFT"].Value = frmCreditorMakePayment.tbBankSWITFT.Text;
                                gridPoster.ActiveRow.Cells["ErrorText"].Value = "";

                                // Only a line that passes the check adds the new amount to the
                                // totals. A line that fails stays marked but not accepted.
                                if (CheckThisCreditorPayment(gridPoster.ActiveRow))
                                {
                                    gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = true;
                                    if (_lineMade && _oldPayBelob != 0.00m)
                                    {
                                        _payBelob -= _oldPayBelob;
                                        _totalCreditorPayment -= _creditorTransferValueInForeignCurrencyRate == 100.0m ? (_oldPayBelob) : (_oldPayBelob * (_creditorTransferValueInForeignCurrencyRate / 100.0m));
                                    }
                                    _payBelob += _newCreditorPayBelob;
                                    _totalCreditorPayment += _creditorTransferValueInForeignCurrencyRate == 100.0m ? (_newCreditorPayBelob) : (_newCreditorPayBelob * (_creditorTransferValueInForeignCurrencyRate / 100.0m));
                                }
                                else
                                {
                                    gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = false;
                                    if (_lineMade && _oldPayBelob != 0.00m)
                                    {
                                        _payBelob -= _oldPayBelob;
                                        _totalCreditorPayment -= _creditorTransferValueInForeignCurrencyRate == 100.0m ? (_oldPayBelob) : (_oldPayBelob * (_creditorTransferValueInForeignCurrencyRate / 100.0m));
                                    }
                                }
                            }
                            else
                            {
                                // Cancelling the edit unmarks the line and removes its counted
                                // amount, as when the marking dialog is cancelled.
                                gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = false;
                                if (_lineMade && _oldPayBelob != 0.00m)
                                {
                                    _payBelob -= _oldPayBelob;
                                    _totalCreditorPayment -= _creditorTransferValueInForeignCurrencyRate == 100.0m ? (_oldPayBelob) : (_oldPayBelob * (_creditorTransferValueInForeignCurrencyRate / 100.0m));
                                }
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = false;
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.ForeColor = System.Drawing.Color.Black;
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.BackColor = System.Drawing.Color.White;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.ForeColor = System.Drawing.Color.Black;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.BackColor = System.Drawing.Color.White;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = 0.00m;
                                gridPoster.ActiveRow.Cells["ErrorText"].Value = "";
                            }
                            // The dialog is disposed after its values are read, then the row is
                            // redrawn and both totals are written back.
                            frmCreditorMakePayment.Dispose();
                            gridPoster.ActiveRow.Refresh();

                            tbCreditorPayAll.Value = _payBelob;
                            tbPaymentAllCreditors.Value = _totalCreditorPayment;
                        }
                        else
                        {
                            // Asks whether to edit the accepted line (Yes) or remove its mark
                            // (No).
                            if (MessageBox.Show("Linjen er markeret til betaling, og godkendt." + "\n\n" + "Vil du rette i den?" + "\n\n" + "Ja=rette." + "\n" + "Nej=Afmarkering.", "www.vendor-site.example",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // The Yes path repeats the edit steps used when ErrorText is
                                // present, with _errorText empty here.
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
                                _FIK_ID = gridPoster.ActiveRow.Cells["FIK_ID"].Value.ToString();
                                _KreBilagsNr = gridPoster.ActiveRow.Cells["PayText"].Value.ToString();
                                _BankCreditorNoOCR = gridPoster.ActiveRow.Cells["BankCreditorNoOCR"].Value.ToString();
                                _BankRegNr = gridPoster.ActiveRow.Cells["BankRegNr"].Value.ToString();
                                _BankKontoNr = gridPoster.ActiveRow.Cells["BankKontoNr"].Value.ToString();
                                _BankIBAN = gridPoster.ActiveRow.Cells["BankIBAN"].Value.ToString();
                                _BankSWITFT = gridPoster.ActiveRow.Cells["BankSWITFT"].Value.ToString();
                                _BankNavn = gridPoster.ActiveRow.Cells["BankNavn"].Value.ToString();
                                CreditorMakePayment frmCreditorMakePayment = new CreditorMakePayment();
                                // The dialog opens with the accepted amount and the row's stored
                                // payment text, bank details and payment form.
                                frmCreditorMakePayment.tbCreditorPayBelob.Value = _oldPayBelob;
                                DataTable _dt = _enum.EnumToDataTable(_betalingsForm.GetType());

                                frmCreditorMakePayment.cbBetalingsform.DataSource = _dt;
                                frmCreditorMakePayment.cbBetalingsform.DisplayMember = "Description";
                                frmCreditorMakePayment.cbBetalingsform.ValueMember = "ID";
                                frmCreditorMakePayment.cbBetalingsform.Value = _bankCreditorPaymentFormID;
                                frmCreditorMakePayment.tbCreditorPayText.Value = gridPoster.ActiveRow.Cells["PayText"].Value.ToString();
                                frmCreditorMakePayment.cbDanOCRLinje.CheckState = (_BankOcrLinje ? CheckState.Checked : CheckState.Unchecked);
                                frmCreditorMakePayment.cbIndbetalArt.Value = _BankOcrArtId;
                                frmCreditorMakePayment.tbFIK_ID.Text = _FIK_ID;
                                frmCreditorMakePayment.tbCreditorNoOCR.Text = _BankCreditorNoOCR;
                                frmCreditorMakePayment.tbBankkonto.Text = _BankKontoNr;
                                frmCreditorMakePayment.tbBankIBAN.Text = _BankIBAN;
                                frmCreditorMakePayment.tbBankNavn.Text = _BankNavn;
                                frmCreditorMakePayment.tbBankRegNr.Text = _BankRegNr;
                                frmCreditorMakePayment.tbBankSWITFT.Text = _BankSWITFT;
                                frmCreditorMakePayment.tbErrorText.Text = _errorText;
                                frmCreditorMakePayment.dtpPaymentDate.Value = (_PosttDate < System.DateTime.Today) ? System.DateTime.Today : _PosttDate;


                                // OK writes the dialog values back and checks the row again.
                                // Cancel unmarks the line and zeroes its amount.
                                if (frmCreditorMakePayment.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    decimal _newCreditorPayBelob = 0;
                                    decimal.TryParse(frmCreditorMakePayment.tbCreditorPayBelob.Value.ToString(), out _newCreditorPayBelob);
                                    gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = true;
                                    gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "Rainbow 12 Green";
                                    gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.StyleResourceName = "Rainbow 12 Green";

                                    gridPoster.ActiveRow.Cells["Betalingsform"].Value = frmCreditorMakePayment.cbBetalingsform.Value;
                                    gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = _newCreditorPayBelob;
                                    gridPoster.ActiveRow.Cells["PayText"].Value = frmCreditorMakePayment.tbCreditorPayText.Value;
                                    gridPoster.ActiveRow.Cells["PayDate"].Value = frmCreditorMakePayment.dtpPaymentDate.Value;
                                    gridPoster.ActiveRow.Cells["BankOcrLinje"].Value = (frmCreditorMakePayment.cbDanOCRLinje.Checked ? true : false);
                                    gridPoster.ActiveRow.Cells["BankOcrArtId"].Value = frmCreditorMakePayment.cbIndbetalArt.Value;
                                    gridPoster.ActiveRow.Cells["FIK_ID"].Value = frmCreditorMakePayment.tbFIK_ID.Text;
                                    gridPoster.ActiveRow.Cells["BankCreditorNoOCR"].Value = frmCreditorMakePayment.tbCreditorNoOCR.Text;
                                    gridPoster.ActiveRow.Cells["BankKontoNr"].Value = frmCreditorMakePayment.tbBankkonto.Text;
                                    gridPoster.ActiveRow.Cells["BankIBAN"].Value = frmCreditorMakePayment.tbBankIBAN.Text;
                                    gridPoster.ActiveRow.Cells["BankNavn"].Value = frmCreditorMakePayment.tbBankNavn.Text;
                                    gridPoster.ActiveRow.Cells["BankRegNr"].Value = frmCreditorMakePayment.tbBankRegNr.Text;
                                    gridPoster.ActiveRow.Cells["BankSWITFT"].Value = frmCreditorMakePayment.tbBankSWITFT.Text;
                                    gridPoster.ActiveRow.Cells["ErrorText"].Value = "";

                                    // The old amount comes out and the new one goes in only when
                                    // the check passes. When it fails, only the old amount is
                                    // removed.
                                    if (CheckThisCreditorPayment(gridPoster.ActiveRow))
                                    {
                                        gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = true;
                                        if (_lineMade && _oldPayBelob != 0.00m)
                                        {
                                            _payBelob -= _oldPayBelob;
                                            _totalCreditorPayment -= _creditorTransferValueInForeignCurrencyRate == 100.0m ? (_oldPayBelob) : (_oldPayBelob * (_creditorTransferValueInForeignCurrencyRate / 100.0m));
                                        }
                                        _payBelob += _newCreditorPayBelob;
                                        _totalCreditorPayment += _creditorTransferValueInForeignCurrencyRate == 100.0m ? (_newCreditorPayBelob) : (_newCreditorPayBelob * (_creditorTransferValueInForeignCurrencyRate / 100.0m));
                                    }
                                    else
                                    {
                                        gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = false;
                                        if (_lineMade && _oldPayBelob != 0.00m)
                                        {
                                            _payBelob -= _oldPayBelob;
                                            _totalCreditorPayment -= _creditorTransferValueInForeignCurrencyRate == 100.0m ? (_oldPayBelob) : (_oldPayBelob * (_creditorTransferValueInForeignCurrencyRate / 100.0m));
                                        }
                                    }
                                }
                                else
                                {
                                    // The counted amount is removed before the mark is cleared, so
                                    // the totals match the row's zero amount.
                                    if (_lineMade && _oldPayBelob != 0.00m)
                                    {
                                        _payBelob -= _oldPayBelob;
                                        _totalCreditorPayment -= _creditorTransferValueInForeignCurrencyRate == 100.0m ? (_oldPayBelob) : (_oldPayBelob * (_creditorTransferValueInForeignCurrencyRate / 100.0m));
                                    }
                                    gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = false;
                                    gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = false;
                                    gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.ForeColor = System.Drawing.Color.Black;
                                    gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.BackColor = System.Drawing.Color.White;
                                    gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.ForeColor = System.Drawing.Color.Black;
                                    gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.BackColor = System.Drawing.Color.White;
                                    gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = 0.00m;
                                    gridPoster.ActiveRow.Cells["ErrorText"].Value = "";
                                }
                                frmCreditorMakePayment.Dispose();
                                gridPoster.ActiveRow.Refresh();

                                tbCreditorPayAll.Value = _payBelob;
                                tbPaymentAllCreditors.Value = _totalCreditorPayment;
                            }
                            else //Hvis der ikke skal rettes i indbetalingen, slettes markeringen og evt beløb.
                            {
                                // The counted amount is removed only if the line was accepted with
                                // a nonzero amount. The boxes are updated here and again after the
                                // reset below, with the same values.
                                if (_lineMade && _oldPayBelob != 0.00m)
                                {
                                    _payBelob -= _oldPayBelob;
                                    _totalCreditorPayment -= _creditorTransferValueInForeignCurrencyRate == 100.0m ? (_oldPayBelob) : (_oldPayBelob * (_creditorTransferValueInForeignCurrencyRate / 100.0m));
                                    tbCreditorPayAll.Value = _payBelob;
                                    tbPaymentAllCreditors.Value = _totalCreditorPayment;
                                }
                                // The line ends unmarked and not accepted, with a zero amount, no
                                // error text and default colours.
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = false;
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.ForeColor = System.Drawing.Color.Black;
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.BackColor = System.Drawing.Color.White;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.ForeColor = System.Drawing.Color.Black;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.BackColor = System.Drawing.Color.White;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = 0.00m;
                                gridPoster.ActiveRow.Cells["ErrorText"].Value = "";
                                gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = false;
                                gridPoster.ActiveRow.Refresh();

                                tbCreditorPayAll.Value = _payBelob;
                                tbPaymentAllCreditors.Value = _totalCreditorPayment;
                            }
                        }
                    }
                }
            }
            // Runs after every click, whether or not a branch above changed the row. The grid
            // leaves edit mode, EndEdit pushes pending edits through _bsCreditorPoster, and
            // AcceptChanges marks every row in _dsCreditor as unchanged, so these edits no longer
            // show as pending changes in that dataset.
            gridPoster.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            _bsCreditorPoster.EndEdit();
            _dsCreditor.AcceptChanges();
        }
    }
}
