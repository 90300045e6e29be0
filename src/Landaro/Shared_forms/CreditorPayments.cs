/*
 * Handles clicks in the posting grid's MakeThisCreditorLine column: it marks a creditor line for
 * payment, lets the user correct a marked line, or unmarks it, and keeps two running totals in
 * step. A click on an unmarked line negates the line's outstanding amounts and fills pay amounts,
 * text, date and bank data into the row. The line is then either accepted directly when
 * CheckThisCreditorPayment passes, or handed to a CreditorMakePayment dialog for the user to
 * complete. A click on a marked line reopens that dialog with the row's own values: at once if the
 * row has error text, otherwise after a Yes/No question where No unmarks it. The VAL total lives
 * only in tbCreditorPayAll and is read back at the start of each click, while the RV total is the
 * _totalCreditorPayment field and is shown in tbPaymentAllCreditors; every click ends by leaving
 * edit mode, ending the binding source edit and accepting the data set's changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using LicensLib;
using BusinessLogic;
using Landaro.BusinessLogic;
using Parameters;
using Microsoft.Extensions.Configuration;
using GlobalCacheAll;
using GlobalFormLib;
using Landaro.Reports;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    public partial class CreditorPayments : Form
    {
        /// <summary>
        /// Every value is read from gridPoster.ActiveRow, not from e.Cell.Row, so the handler
        /// relies on the clicked row being the active one; with no active row the first cell read
        /// throws a NullReferenceException.
        /// </summary>
        private void gridPoster_ClickCell(object sender, ClickCellEventArgs e)
        {
            // This is disabled on every click in any column, before any branch is chosen, and
            // nothing in this handler turns it back on.
            buDanKladde.Enabled = false;

            // The VAL total round-trips through the text box: it is parsed here, adjusted below
            // and written back. If the box does not parse, TryParse leaves 0 and the total
            // restarts from zero.
            decimal dCreditorPayAll = 0.00m;
            decimal.TryParse(tbCreditorPayAll.Value.ToString(), out dCreditorPayAll);
            string sBetalingForm1 = gridPoster.ActiveRow.Cells["Betalingsform"].Text;
            
            bool bLineWasFlaggedToPay = false;
            // This is captured before any cell changes, so it tells whether the row's old amount
            // is already counted in the totals and must be taken out before a new amount goes in.
            bool.TryParse(gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value.ToString(), out bLineWasFlaggedToPay);

            #region ### CellVal
            // The starting values are the row's current pay amounts. The correction branches use
            // them as the old amounts, while the marking branch overwrites them with the open
            // balance.
            decimal cellValVal = 0.00m;
            decimal.TryParse(gridPoster.ActiveRow.Cells["PayBelobVAL"].Value.ToString(), out cellValVal);

            decimal cellValRV = 0.00m;
            decimal.TryParse(gridPoster.ActiveRow.Cells["PayBelobRV"].Value.ToString(), out cellValRV);

            int iBetalingsform = 0;
            // A failed parse gives 0, and 0 makes the handler skip all payment work and go
            // straight to the commit steps at the end.
            int.TryParse(gridPoster.ActiveRow.Cells["Betalingsform"].Value.ToString(), out iBetalingsform);

            DateTime dFallDato = DateTime.Today;
            // On a failed parse TryParse sets dFallDato to DateTime.MinValue, not today. Every use
            // below moves dates before today to today, so the result is still today.
            DateTime.TryParse(gridPoster.ActiveRow.Cells["Forfaldsdato"].Value.ToString(), out dFallDato);

            decimal dKurs = 100.00m;
            // TryParse writes 0 on failure, which overwrites the 100 default, so the zero check
            // restores it. 100 means no conversion; otherwise the rate acts as a percentage, for
            // example 200 at Kurs 745 gives 200 * 7.45 = 1490 in RV.
            decimal.TryParse(gridPoster.ActiveRow.Cells["Kurs"].Value.ToString(), out dKurs);
            if (dKurs == 0.0000m)
            {
                dKurs = 100.00m;
            }
            #endregion


            // Only the MakeThisCreditorLine column, on a line whose payment form is above 0, does
            // anything here; a click in any other column only runs the commit steps at the end.
            if (iBetalingsform > 0 && e.Cell.Column.Key == "MakeThisCreditorLine")
            {
                bool bCompain = false;
                // False, or a value that does not parse, is treated as not yet marked and takes
                // the marking path; true takes the correction path.
                bool.TryParse(e.Cell.Value.ToString(), out bCompain);
                if (!bCompain)
                {
                    #region ### Fill in grid
                    // The receiver text comes from tbTextToReceiver if it is filled, else from
                    // VortNr of the active gridDebitor row, else it is empty.
                    string sTextToReceiver = tbTextToReceiver.Text != "" ? tbTextToReceiver.Text : gridDebitor.ActiveRow != null ? gridDebitor.ActiveRow.Cells["VortNr"].Value.ToString() : "";
                    string sKreBilagsNr = gridPoster.ActiveRow.Cells["KreBilagsNr"].Value.ToString();
                    
                    #region ### CellVal
                    cellValVal = 0.00m;
                    decimal.TryParse(gridPoster.ActiveRow.Cells["BelobVAL"].Value.ToString(), out cellValVal);
                    // x - 2x is -x, so this flips the sign: a BelobVAL of -500 becomes 500 to pay.
                    // The same is done to the RV amount and to both settled amounts.
                    cellValVal = cellValVal - (cellValVal * 2);

                    cellValRV = 0.00m;
                    decimal.TryParse(gridPoster.ActiveRow.Cells["BelobRV"].Value.ToString(), out cellValRV);
                    cellValRV = cellValRV - (cellValRV * 2);


                    // The settled amounts are subtracted later, so only the unsettled part is
                    // paid: BelobVAL -500 with UdlignetAmountVAL -200 gives 500 - 200 = 300.
                    decimal cellUdlignetAmountVAL = 0.00m;
                    decimal.TryParse(gridPoster.ActiveRow.Cells["UdlignetAmountVAL"].Value.ToString(), out cellUdlignetAmountVAL);
                    cellUdlignetAmountVAL = cellUdlignetAmountVAL - (cellUdlignetAmountVAL * 2);

                    decimal cellUdlignetAmountRV = 0.00m;
                    decimal.TryParse(gridPoster.ActiveRow.Cells["UdlignetAmountRV"].Value.ToString(), out cellUdlignetAmountRV);
                    cellUdlignetAmountRV = cellUdlignetAmountRV - (cellUdlignetAmountRV * 2);
                    #endregion


                    int iBilagsNr = 0;
                    // BilagsNr selects the purchase row; a missing or unparsable number becomes 0
                    // and is passed on as it is.
                    int.TryParse(gridPoster.ActiveRow.Cells["BilagsNr"].Value.ToString(), out iBilagsNr);


                    // The bank fields belong to the form, not to this call, so they are cleared
                    // first. Otherwise a path that fills nothing would keep the data of an earlier
                    // row.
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

                    #region ### Creditor bank data
                    // Hent bankoplysninger fra bilaget; Posteringer - Grid1 - Udsnitsskærmen

                    DataRow dtrRow = GetPurchTable(iBilagsNr);

                    // Bank data comes first from the purchase row. If that is incomplete or
                    // missing, the active gridDebitor row is used, and with no such row everything
                    // stays blank.
                    if (dtrRow != null)
                    {
                        #region ### Kreditor bankdata
                        _BankOcrLinje = false;
                        // A value that does not parse as a bool counts as no OCR line.
                        bool.TryParse(dtrRow["BankOcrLinje"].ToString(), out _BankOcrLinje);

                        _BankOcrArtId = 0;
                        int.TryParse(dtrRow["BankOcrArtId"].ToString(), out _BankOcrArtId);

                        _FIK_ID = dtrRow["FIK_ID"].ToString();
                        _KreBilagsNr = dtrRow["KreBilagsNr"].ToString();
                        _BankCreditorNoOCR = dtrRow["BankCreditorNoOCR"].ToString();
                        _BankRegNr = dtrRow["BankRegNr"].ToString();
                        _BankKontoNr = dtrRow["BankKontoNr"].ToString();
                        _BankIBAN = dtrRow["BankIBAN"].ToString();
                        _BankSWITFT = dtrRow["BankSWITFT"].ToString();
                        _BankNavn = dtrRow["BankNavn"].ToString();
                        #endregion

                        // The purchase row counts as incomplete when it is an OCR line without
                        // BankCreditorNoOCR, or a non-OCR line without BankKontoNr. Its data is
                        // then replaced as a whole, not merged field by field.
                        bool bfaultOn = false;

                        if (_BankOcrLinje)
                        {
                            if (_BankCreditorNoOCR == "")
                            {
                                bfaultOn = true;
                            }
                        }
                        else if (!_BankOcrLinje && _BankKontoNr == "")
                        {
                            bfaultOn = true;
                        }

                        if (bfaultOn)
                        {
                            #region ### Bankoplysninger grid
                            // The gridDebitor data is taken as it stands, without the completeness
                            // check applied to the purchase row.
                            if (gridDebitor.ActiveRow != null)
                            {
                                _BankOcrLinje = false;
                                bool.TryParse(gridDebitor.ActiveRow.Cells["BankOcrLinje"].Value.ToString(), out _BankOcrLinje);

                                _BankOcrArtId = 0;
                                int.TryParse(gridDebitor.ActiveRow.Cells["BankOcrArtId"].Value.ToString(), out _BankOcrArtId);
                                
                                // FIK_ID and KreBilagsNr are not taken from gridDebitor and stay
                                // empty.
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
                            #endregion
                        }
                    }



                    else if (gridDebitor.ActiveRow != null)
                    {
                        // This is the same gridDebitor copy as the fallback above, used when
                        // GetPurchTable returns no row.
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
                    #endregion


                    // The row is marked and filled before the check, so CheckThisCreditorPayment,
                    // which gets the row, sees the new amounts and bank data.
                    gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = true;
                    gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "GridStatus 3";

                    gridPoster.ActiveRow.Cells["PayBelobRV"].Appearance.StyleResourceName = "GridStatus 3";
                    // The pay amount is the open balance: the negated amount minus the negated
                    // settled amount.
                    gridPoster.ActiveRow.Cells["PayBelobRV"].Value = cellValRV - cellUdlignetAmountRV;

                    gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.StyleResourceName = "GridStatus 3";
                    gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = cellValVal - cellUdlignetAmountVAL;

                    // Examples with sKreBilagsNr 123: text Faktura with cbBilagInText checked
                    // gives Faktura B:123, and unchecked gives Faktura. No text with the box
                    // checked gives B:123, and unchecked gives an empty text.
                    gridPoster.ActiveRow.Cells["PayText"].Value = sTextToReceiver != "" ? cbBilagInText.Checked ? sTextToReceiver + " B:" + sKreBilagsNr : sTextToReceiver : cbBilagInText.Checked ? "B:" + sKreBilagsNr : "";
                    // A due date already past is moved to today, so PayDate is never earlier than
                    // today.
                    gridPoster.ActiveRow.Cells["PayDate"].Value = dFallDato < DateTime.Today ? DateTime.Today : dFallDato;


                    // The chosen bank data is copied into the row so the check reads it from
                    // there.
                    gridPoster.ActiveRow.Cells["BankOcrLinje"].Value = _BankOcrLinje;
                    gridPoster.ActiveRow.Cells["BankOcrArtId"].Value = _BankOcrArtId;
                    gridPoster.ActiveRow.Cells["FIK_ID"].Value = _FIK_ID;
                    gridPoster.ActiveRow.Cells["BankCreditorNoOCR"].Value = _BankCreditorNoOCR;
                    gridPoster.ActiveRow.Cells["BankKontoNr"].Value = _BankKontoNr;
                    gridPoster.ActiveRow.Cells["BankIBAN"].Value = _BankIBAN;
                    gridPoster.ActiveRow.Cells["BankNavn"].Value = _BankNavn;
                    gridPoster.ActiveRow.Cells["BankRegNr"].Value = _BankRegNr;
                    gridPoster.ActiveRow.Cells["BankSWITFT"].Value = _BankSWITFT;
                    #endregion


                    // When the filled row passes the check, the line is accepted without a dialog;
                    // otherwise the dialog lets the user complete or change it.
                    if (CheckThisCreditorPayment(gridPoster.ActiveRow))
                    {
                        // MakeCreditorLineIsOk set to true marks the line's amounts as counted in
                        // the totals, which is what bLineWasFlaggedToPay reads on the next click.
                        gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = true;
                        
                        // Adds the open balance to both totals, the VAL part to the text-box total
                        // and the RV part to the field.
                        dCreditorPayAll = dCreditorPayAll + cellValVal - cellUdlignetAmountVAL;
                        _totalCreditorPayment += cellValRV - cellUdlignetAmountRV;
                    }
                    else
                    {
                        #region ### CreditorMakePayment
                        // Each dialog is a new modal instance, prefilled from the values gathered
                        // above.
                        CreditorMakePayment crp = new CreditorMakePayment();
                        crp.tbCreditorPayBelob.Value = cellValVal - cellUdlignetAmountVAL;
                        // The payment form list is built from the enum type of _betalingsForm,
                        // with ID as the value member, so the row's integer Betalingsform selects
                        // its entry.
                        DataTable dtBetalingsForm = SystemEnums.EnumToDataTable(_betalingsForm.GetType());
                        crp.cbBetalingsform.DataSource = dtBetalingsForm;
                        crp.cbBetalingsform.DisplayMember = "Description";
                        crp.cbBetalingsform.ValueMember = "ID";
                        crp.cbBetalingsform.Value = iBetalingsform;
                        // Unlike PayText in the grid, the dialog text always carries B: and the
                        // voucher number, whatever cbBilagInText says.
                        crp.tbCreditorPayText.Value = sTextToReceiver != "" ? sTextToReceiver + " B:" + sKreBilagsNr : "B:" + sKreBilagsNr;
                        crp.cbDanOCRLinje.CheckState = _BankOcrLinje == false ? CheckState.Unchecked : CheckState.Checked;
                        crp.cbIndbetalArt.Value = _BankOcrArtId;
                        crp.tbFIK_ID.Text = _FIK_ID;
                        crp.tbCreditorNoOCR.Text = _BankCreditorNoOCR;
                        crp.tbBankkonto.Text = _BankKontoNr;
                        crp.tbBankIBAN.Text = _BankIBAN;
                        crp.tbBankNavn.Text = _BankNavn;
                        crp.tbBankRegNr.Text = _BankRegNr;
                        crp.tbBankSWITFT.Text = _BankSWITFT;
                        // ErrorText is passed on as it stands in the row. The row's ErrorText is
                        // cleared once the dialog returns, whichever button was used.
                        crp.tbErrorText.Text = gridPoster.ActiveRow.Cells["ErrorText"].Value.ToString();
                        crp.dtpPaymentDate.Value = dFallDato < DateTime.Today ? DateTime.Today : dFallDato;


                        // OK writes every dialog value into the row and rechecks it. Any other
                        // result unmarks the line and zeroes both pay amounts.
                        if (crp.ShowDialog() == DialogResult.OK)
                        {
                            decimal dCellVal = 0.00m;
                            // A dialog amount that does not parse becomes 0.
                            decimal.TryParse(crp.tbCreditorPayBelob.Value.ToString(), out dCellVal);

                            gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = true;
                            gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "GridStatus 3";

                            gridPoster.ActiveRow.Cells["PayBelobRV"].Appearance.StyleResourceName = "GridStatus 3";
                            // RV takes the dialog amount converted at Kurs, the same amount the
                            // all-creditor total takes. VAL takes it unconverted.
                            gridPoster.ActiveRow.Cells["PayBelobRV"].Value = dKurs == 100.0000m ? dCellVal : dCellVal * (dKurs / 100);

                            gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.StyleResourceName = "GridStatus 3";
                            gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = dCellVal;

                            gridPoster.ActiveRow.Cells["BankOcrLinje"].Value = crp.cbDanOCRLinje.Checked ? true : false;
                            gridPoster.ActiveRow.Cells["Betalingsform"].Value = crp.cbBetalingsform.Value;
                            gridPoster.ActiveRow.Cells["PayText"].Value = crp.tbCreditorPayText.Value;
                            gridPoster.ActiveRow.Cells["PayDate"].Value = crp.dtpPaymentDate.Value;
                            gridPoster.ActiveRow.Cells["BankOcrArtId"].Value = crp.cbIndbetalArt.Value;
                            gridPoster.ActiveRow.Cells["FIK_ID"].Value = crp.tbFIK_ID.Text;
                            gridPoster.ActiveRow.Cells["BankCreditorNoOCR"].Value = crp.tbCreditorNoOCR.Text;
                            gridPoster.ActiveRow.Cells["BankKontoNr"].Value = crp.tbBankkonto.Text;
                            gridPoster.ActiveRow.Cells["BankIBAN"].Value = crp.tbBankIBAN.Text;
                            gridPoster.ActiveRow.Cells["BankNavn"].Value = crp.tbBankNavn.Text;
                            gridPoster.ActiveRow.Cells["BankRegNr"].Value = crp.tbBankRegNr.Text;
                            gridPoster.ActiveRow.Cells["BankSWITFT"].Value = crp.tbBankSWITFT.Text;
                            // The old message is cleared before the recheck.
                            gridPoster.ActiveRow.Cells["ErrorText"].Value = "";

                            if (CheckThisCreditorPayment(gridPoster.ActiveRow))
                            {
                                gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = true;

                                // Backs out the amount counted before this click, but only if the
                                // line was flagged at the start and that amount is not zero. In
                                // this branch cellValVal and cellValRV hold the negated open
                                // amounts set above.
                                if (bLineWasFlaggedToPay && cellValVal != 0.00m)
                                {
                                    dCreditorPayAll -= cellValVal;
                                    _totalCreditorPayment = _totalCreditorPayment - cellValRV;
                                }

                                // Then the dialog amount is added: VAL as entered, and RV
                                // converted at Kurs, as in the row.
                                dCreditorPayAll += dCellVal;
                                _totalCreditorPayment = _totalCreditorPayment + (dKurs == 100.0000m ? dCellVal : dCellVal * (dKurs / 100));
                            }
                            else
                            {
                                // A line that still fails the check stays marked with its amounts,
                                // but it is flagged not OK and its amount stays out of the totals.
                                gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = false;

                                if (bLineWasFlaggedToPay && cellValVal != 0.00m)
                                {
                                    dCreditorPayAll -= cellValVal;
                                    _totalCreditorPayment = _totalCreditorPayment - cellValRV;
                                }
                            }
                        }
                        else
                        {
                            // Cancel takes the old amount out of the totals and returns the row to
                            // unmarked, black on white, with zero amounts.
                            if (bLineWasFlaggedToPay && cellValVal != 0.00m)
                            {
                                dCreditorPayAll -= cellValVal;
                                _totalCreditorPayment = _totalCreditorPayment - cellValRV;
                            }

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
                            gridPoster.ActiveRow.Cells["ErrorText"].Value = "";
                        }

                        // A form shown with ShowDialog is not disposed when it closes, so it is
                        // disposed here once its values have been read.
                        crp.Dispose();
                        #endregion
                    }

                    // Refresh redraws the row, and then both totals are pushed to their text
                    // boxes.
                    gridPoster.ActiveRow.Refresh();
                    tbCreditorPayAll.Value = dCreditorPayAll;
                    tbPaymentAllCreditors.Value = _totalCreditorPayment;
                }
                else
                {
                    #region ### Rettelsen
                    if (bCompain)
                    {
                        // The line is already marked, so this path corrects it.
                        string sWarningText = gridPoster.ActiveRow.Cells["ErrorText"].Value.ToString();

                        // With an ErrorText the dialog opens at once; without one the user is
                        // first asked whether to correct the line or unmark it.
                        if (sWarningText != "")
                        {
                            // The fields are cleared and then refilled from the row itself, since
                            // a marked row already holds its own payment data.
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

                            #region ### _Banko.. osv
                            _BankOcrLinje = false;
                            bool.TryParse(gridPoster.ActiveRow.Cells["BankOcrLinje"].Value.ToString(), out _BankOcrLinje);

                            _BankOcrArtId = 0;
                            int.TryParse(gridPoster.ActiveRow.Cells["BankOcrArtId"].Value.ToString(), out _BankOcrArtId);

                            _FIK_ID = gridPoster.ActiveRow.Cells["FIK_ID"].Value.ToString();

                            // _KreBilagsNr is filled from the PayText cell here.
                            _KreBilagsNr = gridPoster.ActiveRow.Cells["PayText"].Value.ToString();
                            _BankCreditorNoOCR = gridPoster.ActiveRow.Cells["BankCreditorNoOCR"].Value.ToString();
                            _BankRegNr = gridPoster.ActiveRow.Cells["BankRegNr"].Value.ToString();
                            _BankKontoNr = gridPoster.ActiveRow.Cells["BankKontoNr"].Value.ToString();
                            _BankIBAN = gridPoster.ActiveRow.Cells["BankIBAN"].Value.ToString();
                            _BankSWITFT = gridPoster.ActiveRow.Cells["BankSWITFT"].Value.ToString();
                            _BankNavn = gridPoster.ActiveRow.Cells["BankNavn"].Value.ToString();
                            #endregion


                            #region ### CreditorMakePayment
                            CreditorMakePayment crp = new CreditorMakePayment();
                            // Here cellValVal is still the current PayBelobVAL, so the dialog
                            // opens at the amount already set for payment.
                            crp.tbCreditorPayBelob.Value = cellValVal;
                            DataTable dtBetalingsForm = SystemEnums.EnumToDataTable(_betalingsForm.GetType());
                            crp.cbBetalingsform.DataSource = dtBetalingsForm;
                            crp.cbBetalingsform.DisplayMember = "Description";
                            crp.cbBetalingsform.ValueMember = "ID";
                            crp.cbBetalingsform.Value = iBetalingsform;
                            // The text comes from PayText unchanged, not rebuilt from
                            // tbTextToReceiver.
                            crp.tbCreditorPayText.Value = gridPoster.ActiveRow.Cells["PayText"].Value.ToString();
                            crp.cbDanOCRLinje.CheckState = _BankOcrLinje == false ? CheckState.Unchecked : CheckState.Checked;
                            crp.cbIndbetalArt.Value = _BankOcrArtId;
                            crp.tbFIK_ID.Text = _FIK_ID;
                            crp.tbCreditorNoOCR.Text = _BankCreditorNoOCR;
                            crp.tbBankkonto.Text = _BankKontoNr;
                            crp.tbBankIBAN.Text = _BankIBAN;
                            crp.tbBankNavn.Text = _BankNavn;
                            crp.tbBankRegNr.Text = _BankRegNr;
                            crp.tbBankSWITFT.Text = _BankSWITFT;
                            crp.tbErrorText.Text = sWarningText;
                            crp.dtpPaymentDate.Value = dFallDato < DateTime.Today ? DateTime.Today : dFallDato;


                            // OK writes back and rechecks; anything else unmarks the line.
                            if (crp.ShowDialog() == DialogResult.OK)
                            {
                                decimal dCellVal = 0.00m;
                                decimal.TryParse(crp.tbCreditorPayBelob.Value.ToString(), out dCellVal);

                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = true;
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "GridStatus 3";

                                gridPoster.ActiveRow.Cells["PayBelobRV"].Appearance.StyleResourceName = "GridStatus 3";
                                // On correction VAL takes the new amount from the dialog. RV
                                // takes it converted at Kurs.
                                gridPoster.ActiveRow.Cells["PayBelobRV"].Value = dKurs == 100.0000m ? dCellVal : dCellVal * (dKurs / 100);

                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.StyleResourceName = "GridStatus 3";
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = dCellVal;

                                gridPoster.ActiveRow.Cells["Betalingsform"].Value = crp.cbBetalingsform.Value;
                                gridPoster.ActiveRow.Cells["PayBelobRV"].Value = dKurs == 100.0000m ? dCellVal : dCellVal * (dKurs / 100);
                                gridPoster.ActiveRow.Cells["PayText"].Value = crp.tbCreditorPayText.Value;
                                gridPoster.ActiveRow.Cells["PayDate"].Value = crp.dtpPaymentDate.Value;

                                gridPoster.ActiveRow.Cells["BankOcrLinje"].Value = crp.cbDanOCRLinje.Checked ? true : false;
                                gridPoster.ActiveRow.Cells["BankOcrArtId"].Value = crp.cbIndbetalArt.Value;
                                gridPoster.ActiveRow.Cells["FIK_ID"].Value = crp.tbFIK_ID.Text;
                                gridPoster.ActiveRow.Cells["BankCreditorNoOCR"].Value = crp.tbCreditorNoOCR.Text;
                                gridPoster.ActiveRow.Cells["BankKontoNr"].Value = crp.tbBankkonto.Text;
                                gridPoster.ActiveRow.Cells["BankIBAN"].Value = crp.tbBankIBAN.Text;
                                gridPoster.ActiveRow.Cells["BankNavn"].Value = crp.tbBankNavn.Text;
                                gridPoster.ActiveRow.Cells["BankRegNr"].Value = crp.tbBankRegNr.Text;
                                gridPoster.ActiveRow.Cells["BankSWITFT"].Value = crp.tbBankSWITFT.Text;

                                gridPoster.ActiveRow.Cells["ErrorText"].Value = "";

                                // The recheck decides whether the corrected amount is counted in
                                // the totals.
                                if (CheckThisCreditorPayment(gridPoster.ActiveRow))
                                {
                                    gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = true;

                                    // Backs out the old amount: VAL as it stood, and RV recomputed
                                    // from it at Kurs rather than read from PayBelobRV. At Kurs
                                    // 745 an old 200 takes 1490 off.
                                    if (bLineWasFlaggedToPay && cellValVal != 0.00m)
                                    {
                                        dCreditorPayAll -= cellValVal;
                                        _totalCreditorPayment -= dKurs == 100.0000m ? cellValVal : cellValVal * (dKurs / 100);
                                    }

                                    dCreditorPayAll += dCellVal;
                                    _totalCreditorPayment += dKurs == 100.0000m ? dCellVal : dCellVal * (dKurs / 100);
                                }
                                else
                                {
                                    // A failing line keeps its new values but is flagged not OK,
                                    // and the totals hold no amount for it.
                                    gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = false;

                                    if (bLineWasFlaggedToPay && cellValVal != 0.00m)
                                    {
                                        dCreditorPayAll -= cellValVal;
                                        _totalCreditorPayment -= dKurs == 100.0000m ? cellValVal : cellValVal * (dKurs / 100);
                                    }
                                }
                            }
                            else
                            {
                                gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = false;

                                // Cancel here subtracts cellValRV, the PayBelobRV read at the
                                // start, rather than a value converted at Kurs.
                                if (bLineWasFlaggedToPay && cellValVal != 0.00m)
                                {
                                    dCreditorPayAll -= cellValVal;
                                    _totalCreditorPayment -= cellValRV;
                                }

                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = false;
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.ForeColor = Color.Black;
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.BackColor = Color.White;
                                gridPoster.ActiveRow.Cells["PayBelobRV"].Appearance.ForeColor = Color.Black;
                                gridPoster.ActiveRow.Cells["PayBelobRV"].Appearance.BackColor = Color.White;
                                gridPoster.ActiveRow.Cells["PayBelobRV"].Value = 0.00m;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.ForeColor = Color.Black;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.BackColor = Color.White;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = 0.00m;
                                gridPoster.ActiveRow.Cells["ErrorText"].Value = "";
                            }
                            #endregion

                            // Dispose, refresh and the totals are done inside this branch, because
                            // the question branch below does its own.
                            crp.Dispose();
                            gridPoster.ActiveRow.Refresh();
                            tbCreditorPayAll.Value = dCreditorPayAll;
                            tbPaymentAllCreditors.Value = _totalCreditorPayment;
                        }
                        #region
                        else
                        {
                            // Yes opens the correction dialog; No unmarks the line at once.
                            if (LandaroMessageBox.Show("Linjen er markeret til betaling, og godkendt.\n\nVil du rette i den?\n\nJa=rette.\nNej=Afmarkering.",
                                                "www.landaro.dk",
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                #region ### Rette i linjen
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


                                #region ### BankOcrLin..osv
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
                                #endregion


                                #region ### CreditorMakePayment
                                CreditorMakePayment crp = new CreditorMakePayment();
                                // The dialog is prefilled as in the error-text case above, with
                                // the row's current amount and text.
                                crp.tbCreditorPayBelob.Value = cellValVal;
                                DataTable dtBetalingsForm = SystemEnums.EnumToDataTable(_betalingsForm.GetType());
                                crp.cbBetalingsform.DataSource = dtBetalingsForm;
                                crp.cbBetalingsform.DisplayMember = "Description";
                                crp.cbBetalingsform.ValueMember = "ID";
                                crp.cbBetalingsform.Value = iBetalingsform;
                                crp.tbCreditorPayText.Value = gridPoster.ActiveRow.Cells["PayText"].Value.ToString();
                                crp.cbDanOCRLinje.CheckState = _BankOcrLinje == false ? CheckState.Unchecked : CheckState.Checked;
                                crp.cbIndbetalArt.Value = _BankOcrArtId;
                                crp.tbFIK_ID.Text = _FIK_ID;
                                crp.tbCreditorNoOCR.Text = _BankCreditorNoOCR;
                                crp.tbBankkonto.Text = _BankKontoNr;
                                crp.tbBankIBAN.Text = _BankIBAN;
                                crp.tbBankNavn.Text = _BankNavn;
                                crp.tbBankRegNr.Text = _BankRegNr;
                                crp.tbBankSWITFT.Text = _BankSWITFT;
                                crp.tbErrorText.Text = sWarningText;
                                crp.dtpPaymentDate.Value = dFallDato < DateTime.Today ? DateTime.Today : dFallDato;


                                if (crp.ShowDialog() == DialogResult.OK)
                                {
                                    decimal dCellVal = 0.00m;
                                    decimal.TryParse(crp.tbCreditorPayBelob.Value.ToString(), out dCellVal);

                                    gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = true;
                                    gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "GridStatus 3";

                                    gridPoster.ActiveRow.Cells["PayBelobRV"].Appearance.StyleResourceName = "GridStatus 3";
                                    // RV keeps its old value and VAL takes the dialog amount.
                                    gridPoster.ActiveRow.Cells["PayBelobRV"].Value = cellValRV;

                                    gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.StyleResourceName = "GridStatus 3";
                                    gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = dCellVal;

                                    gridPoster.ActiveRow.Cells["Betalingsform"].Value = crp.cbBetalingsform.Value;
                                    gridPoster.ActiveRow.Cells["PayText"].Value = crp.tbCreditorPayText.Value;
                                    gridPoster.ActiveRow.Cells["PayDate"].Value = crp.dtpPaymentDate.Value;

                                    gridPoster.ActiveRow.Cells["BankOcrLinje"].Value = crp.cbDanOCRLinje.Checked ? true : false;
                                    gridPoster.ActiveRow.Cells["BankOcrArtId"].Value = crp.cbIndbetalArt.Value;
                                    gridPoster.ActiveRow.Cells["FIK_ID"].Value = crp.tbFIK_ID.Text;
                                    gridPoster.ActiveRow.Cells["BankCreditorNoOCR"].Value = crp.tbCreditorNoOCR.Text;
                                    gridPoster.ActiveRow.Cells["BankKontoNr"].Value = crp.tbBankkonto.Text;
                                    gridPoster.ActiveRow.Cells["BankIBAN"].Value = crp.tbBankIBAN.Text;
                                    gridPoster.ActiveRow.Cells["BankNavn"].Value = crp.tbBankNavn.Text;
                                    gridPoster.ActiveRow.Cells["BankRegNr"].Value = crp.tbBankRegNr.Text;
                                    gridPoster.ActiveRow.Cells["BankSWITFT"].Value = crp.tbBankSWITFT.Text;

                                    gridPoster.ActiveRow.Cells["ErrorText"].Value = "";

                                    if (CheckThisCreditorPayment(gridPoster.ActiveRow))
                                    {
                                        gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = true;

                                        // The totals are adjusted the same way as in the
                                        // error-text correction.
                                        if (bLineWasFlaggedToPay && cellValVal != 0.00m)
                                        {
                                            dCreditorPayAll -= cellValVal;
                                            _totalCreditorPayment -= dKurs == 100.0000m ? cellValVal : cellValVal * (dKurs / 100);
                                        }
                                        dCreditorPayAll += dCellVal;
                                        _totalCreditorPayment += dKurs == 100.0000m ? dCellVal : dCellVal * (dKurs / 100);
                                    }
                                    else
                                    {
                                        gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = false;

                                        if (bLineWasFlaggedToPay && cellValVal != 0.00m)
                                        {
                                            dCreditorPayAll -= cellValVal;
                                            _totalCreditorPayment -= dKurs == 100.0000m ? cellValVal : cellValVal * (dKurs / 100);
                                        }
                                    }
                                }
                                else
                                {
                                    // Cancel in the dialog unmarks the line just as No would.
                                    if (bLineWasFlaggedToPay && cellValVal != 0.00m)
                                    {
                                        dCreditorPayAll -= cellValVal;
                                        _totalCreditorPayment -= cellValRV;
                                    }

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
                                    gridPoster.ActiveRow.Cells["ErrorText"].Value = "";
                                }

                                #endregion

                                crp.Dispose();
                                gridPoster.ActiveRow.Refresh();
                                tbCreditorPayAll.Value = dCreditorPayAll;
                                tbPaymentAllCreditors.Value = _totalCreditorPayment;
                                #endregion
                            }
                            else
                            {
                                // On No, the old amount leaves the totals only if it was counted
                                // and is not zero; the row is then reset to unmarked.
                                if (bLineWasFlaggedToPay && cellValVal != 0.00m)
                                {
                                    dCreditorPayAll -= cellValVal;
                                    _totalCreditorPayment -= cellValRV;
                                    tbCreditorPayAll.Value = dCreditorPayAll;
                                    tbPaymentAllCreditors.Value = _totalCreditorPayment;
                                }

                                // The reset runs whether or not anything was backed out of the
                                // totals.
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Value = false;
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.ForeColor = Color.Black;
                                gridPoster.ActiveRow.Cells["MakeThisCreditorLine"].Appearance.BackColor = Color.White;
                                gridPoster.ActiveRow.Cells["PayBelobRV"].Appearance.ForeColor = Color.Black;
                                gridPoster.ActiveRow.Cells["PayBelobRV"].Appearance.BackColor = Color.White;
                                gridPoster.ActiveRow.Cells["PayBelobRV"].Value = 0.00m;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.ForeColor = Color.Black;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Appearance.BackColor = Color.White;
                                gridPoster.ActiveRow.Cells["PayBelobVAL"].Value = 0.00m;
                                gridPoster.ActiveRow.Cells["ErrorText"].Value = "";

                                gridPoster.ActiveRow.Cells["MakeCreditorLineIsOk"].Value = false;
                                gridPoster.ActiveRow.Refresh();
                                tbCreditorPayAll.Value = dCreditorPayAll;
                                tbPaymentAllCreditors.Value = _totalCreditorPayment;
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
            }
            // This runs after every click in any column. Leaving edit mode commits the grid cell,
            // and EndEdit pushes pending edits into the binding source's data.
            gridPoster.PerformAction(UltraGridAction.ExitEditMode);
            _bsCreditorPoster.EndEdit();
            // AcceptChanges marks every row of _dsCreditor as unchanged, so the edits above no
            // longer show as modified in the data set's change tracking.
            _dsCreditor.AcceptChanges();
        }
    }
}
