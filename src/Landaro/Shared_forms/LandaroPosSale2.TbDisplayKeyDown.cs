/*
 * Handles the Enter key in the sale display field. Text carrying an "actionbutton_" marker goes to
 * one handler per action, and any other text is submitted through EnterButton. The pay-out, pay-in
 * and gift-card handlers show a LandaroPosPayOut dialog, build a sale line through successive
 * EnterButton calls and then queue F3 and F8. The park and selection handlers copy the PosKart
 * header and PosLine rows of _dsPos into separate tables and insert them, and parking can also
 * bring back a parked receipt. Several handlers end with the same reset sequence: delete the
 * single PosKart row, assign a new _guidId, call MakeNewBon, zero both totals, call
 * ResetMedarbejderLogin and clear the display.
 */
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Landaro.Shared_forms
{
    public partial class LandaroPosSale2 : Form
    {

        /// <summary>
        /// Only Return is acted on. Every other key passes through this handler untouched.
        /// </summary>
        private void tbDisplay_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                // The marker may appear anywhere in the text. Any characters typed before it are
                // dropped when the action string is cut out below.
                if (tbDisplay.Text.Contains("actionbutton_"))
                {

                    // Get The Indexed Button_String
                    var actionButtonString = tbDisplay.Text.Substring(tbDisplay.Text.IndexOf("actionbutton_"), tbDisplay.Text.Length - tbDisplay.Text.IndexOf("actionbutton_"));
                    // The Substring length equals the remaining length, so the action string runs
                    // from the marker to the end of the text. For example, "12actionbutton_clear"
                    // gives "actionbutton_clear". An action string with extra trailing text
                    // matches no case and falls to default.
                    switch (actionButtonString)
                    {
                        // [actionbutton_clearall]
                        case "actionbutton_clearall":
                            TbDisplayKeyDown_clearall();
                            break;

                        // [actionbutton_clear]
                        case "actionbutton_clear":
                            TbDisplayKeyDown_clear();
                            break;

                        // [actionbutton_payout]
                        case "actionbutton_payout":
                            TbDisplayKeyDown_payout(e);
                            break;

                        // [actionbutton_payment]
                        case "actionbutton_payment":
                            TbDisplayKeyDown_payment(e);
                            break;

                        // [actionbutton_parkbon]
                        case "actionbutton_parkbon":
                            TbDisplayKeyDown_parkbon();
                            break;

                        // [actionbutton_printlastbon]
                        case "actionbutton_printlastbon":
                            TbDisplayKeyDown_printlastbon();
                            break;

                        // [actionbutton_giftcard]
                        case "actionbutton_giftcard":
                            TbDisplayKeyDown_giftcard(e);
                            break;

                        // [actionbutton_productselectionout]
                        case "actionbutton_productselectionout":
                            TbDisplayKeyDown_productselectionout();
                            break;

                        // [actionbutton_productselectionin]
                        case "actionbutton_productselectionin":
                            TbDisplayKeyDown_productselectionin();
                            break;

                        // [actionbutton_search]
                        case "actionbutton_search":
                            // Search is the only action that receives the action string as well as
                            // the key event.
                            TbDisplayKeyDown_search(actionButtonString, e);
                            break;

                        // [actionbutton_return]
                        case "actionbutton_return":
                            TbDisplayKeyDown_return();
                            break;

                        // [actionbutton_invoice]
                        case "actionbutton_invoice":
                            TbDisplayKeyDown_invoice();
                            break;

                        // Unknown action strings clear the display without any message.
                        default:
                            tbDisplay.Text = "";
                            break;
                    }
                }
                else
                {
                    // For plain input, the key press is suppressed so the Return character does
                    // not reach the text box, and then EnterButton processes the typed value.
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    EnterButton();
                }

            }
        }

        #region "#.EXTRACTED.#.(tbDisplay_KeyDown)"

        /// <summary>
        /// actionbutton_clearall
        /// </summary>
        private void TbDisplayKeyDown_clearall()
        {
            // _fieldFocus is set to 500 here, as in the other reset sequences, before the receipt
            // is rebuilt.
            _fieldFocus = 500;
            // Deletion happens only when there is exactly one header row. With no header row, the
            // employee login is still reset and the display still cleared.
            if (_dsPos.Tables["PosKart"].Rows.Count == 1)
            {
                // Slet Bonnen
                using (var conn = new db_conn(this.Name))
                {
                    // The Id of the single header row is what DeletePosBon receives. _guidId is
                    // replaced with a new Guid before MakeNewBon runs with the connection's data
                    // adapter.
                    Functions.GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                    _guidId = System.Guid.NewGuid();

                    MakeNewBon(conn.da); // Nyt_Bon
                    // Both total fields are zeroed explicitly after the rebuild.
                    tbTotalBelob.Value = 0.00M;
                    tbTotalBelobSalg.Value = 0.00M;
                }
            }

            ResetMedarbejderLogin();
            tbDisplay.Text = "";
        }

        /// <summary>
        /// actionbutton_clear
        /// </summary>
        private void TbDisplayKeyDown_clear()
        {
            // Only the display is cleared here. _dsPos and the grid are not touched.
            _fieldFocus = 500;
            tbDisplay.Text = "";
        }

        /// <summary>
        /// actionbutton_payout
        /// </summary>
        private void TbDisplayKeyDown_payout(KeyEventArgs e)
        {   // Payse Penge ud af Kassen
            // Any exception is caught and handed to Log_files.Error_log_email. Nothing is shown to
            // the cashier from this catch.
            try
            {
                // The action text is removed before any branch runs, so each branch starts with an
                // empty display.
                tbDisplay.Text = "";
                // There are three outcomes. An empty grid with a configured PaymentOutItemNo opens
                // the dialog. Lines in the grid with a configured item number give the mixed-sale
                // warning. An empty item number gives the setup message whatever the grid holds.
                if ((GridItems.Rows.Count == 0) & _PosSettings.PaymentOutItemNo != "")
                {
                    decimal Amount = 0.00M;
                    var Cause = "";
                    // The id is reset first, so a cancelled dialog leaves it at 0.
                    _pay_in_or_out_id = 0;
                    // Going by the order in the trailing comment, constructor argument 1 selects
                    // pay-out. The labels and title are then overwritten here for pay-out wording.
                    LandaroPosPayOut landaroPosPayOut = new LandaroPosPayOut(1); // ( PayOut,PayIn,GaveKort )
                    landaroPosPayOut.Lbl_Amount.Text = "Beløb udbetaling";
                    landaroPosPayOut.LblCause.Text = "Udbetalings årsag";
                    landaroPosPayOut.Text = "Udbetaling fra kassen!";
                    var R = landaroPosPayOut.ShowDialog();
                    if (R == DialogResult.OK)
                    {
                        // TryParse leaves Amount at 0 when the dialog value is not a valid
                        // decimal.
                        decimal.TryParse(landaroPosPayOut.tbPayOutAmount.Value.ToString(), out Amount);
                        Cause = landaroPosPayOut.cbPayOutType.Text;
                        // The selected cause's Value becomes _pay_in_or_out_id, and TryParse
                        // leaves it at 0 if that Value is not an integer. _pay_in_or_out is set to
                        // true only after OK.
                        int.TryParse(Convert.ToString(landaroPosPayOut.cbPayOutType.Value), out _pay_in_or_out_id);
                        _pay_in_or_out = true;

                        // Each value is assigned just before the EnterButton call that follows it,
                        // so reordering these pairs changes which value is submitted at which
                        // step. For example, a pay-out of 200 with cause X submits
                        // PaymentOutItemNo, then quantity -1, then description X, then price 200.
                        tbDisplay.Text = _PosSettings.PaymentOutItemNo;
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        EnterButton();
                        // Only pay-out sets the quantity to -1. Pay-in and gift card leave tbAntal
                        // as it is and use one EnterButton call fewer.
                        tbAntal.Value = -1;
                        EnterButton();
                        tbBeskrivelse.Text = Cause;
                        EnterButton();
                        tbPris.Value = Amount;
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        EnterButton();
                        // send_key only queues the keys, and they are delivered to the focused
                        // control after this handler returns. F3 is skipped when _DirectSaleF3 is
                        // true, but F8 is always sent.
                        if ((_DirectSaleF3 == false))
                        {
                            GridFunction.send_key(this, Keys.F3);
                        }

                        GridFunction.send_key(this, Keys.F8);

                    }
                    else
                    {
                        // Cancelling the dialog discards the whole current receipt, not just the
                        // pay-out attempt.
                        _fieldFocus = 500;
                        if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                        {
                            // Slet Bonnen
                            using (var conn = new db_conn(this.Name))
                            {
                                Functions.GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                                _guidId = System.Guid.NewGuid();
                                MakeNewBon(conn.da); // Nyt_Bon
                                tbTotalBelob.Value = 0.00M;
                                tbTotalBelobSalg.Value = 0.00M;
                            }
                        }

                        ResetMedarbejderLogin();
                        tbDisplay.Text = "";
                    }

                    // The dialog is disposed after its values have been copied into locals and
                    // fields.
                    landaroPosPayOut.Dispose();
                }
                else if (GridItems.Rows.Count > 0 & _PosSettings.PaymentOutItemNo != "")
                {
                    // Der må ikke være tekst i grid
                    _ = LandaroMessageBox.Show($"Udbetaling må ikke foretages sammen med andre salgslinjer.{Environment.NewLine}Slet alt, og prøv igen.", "Advarsel: Ulovlig udbetaling fra kasse", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    _ = LandaroMessageBox.Show($"Udbetaling fra kassen, mangler opsætning.\n- Opsætning gøres i Dallelix/Opsætning/Dallelix/Udbetalings varenummer.{Environment.NewLine}Luk kasse ned og foretag opsætning.", "Advarsel: Udbetaling fra kasse", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                // The timestamp string has slashes and spaces turned into underscores and colons
                // removed before it goes to the log call.
                Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString()).Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs TbDisplayKeyDown_payout (#FULL)", ex);
            }
        }

        /// <summary>
        /// actionbutton_payment
        /// </summary>
        private void TbDisplayKeyDown_payment(KeyEventArgs e)
        {   // Indsætte penge i Kassen
            // errStep records how far the method got, and the catch appends it to the log entry.
            // For example, errStep 3 means the dialog closed but its values had not yet been read.
            int errStep = 0;
            try
            {
                errStep = 0;
                tbDisplay.Text = "";
                if ((GridItems.Rows.Count == 0) & _PosSettings.PaymentInItemNo != "")
                {
                    errStep = 1;
                    decimal Amount = 0.00M;
                    var Cause = "";
                    _pay_in_or_out_id = 0; // ( PayOut, PayIn, Gavekort )
                    errStep = 2;
                    // Argument 0 selects pay-in. Unlike pay-out, no quantity of -1 is entered.
                    LandaroPosPayOut landaroPos = new LandaroPosPayOut(0);
                    landaroPos.Text = "Indbetaling til kassen!";
                    landaroPos.Lbl_Amount.Text = "Beløb indbetaling";
                    landaroPos.LblCause.Text = "Indbetalings årsag";
                    var R = landaroPos.ShowDialog();
                    errStep = 3;
                    if (R == DialogResult.OK)
                    {
                        errStep = 4;
                        // Convert.ToString turns a null Value into an empty string, which TryParse
                        // rejects, leaving Amount at 0.
                        decimal.TryParse(Convert.ToString(landaroPos.tbPayOutAmount.Value), out Amount);
                        Cause = landaroPos.cbPayOutType.Text;
                        errStep = 5;
                        int.TryParse(Convert.ToString(landaroPos.cbPayOutType.Value), out _pay_in_or_out_id);
                        errStep = 6;
                        _pay_in_or_out = true;
                        // _TestRun only adds a confirmation message. The line is built the same
                        // way either way.
                        if (_TestRun)
                        {
                            _ = LandaroMessageBox.Show("Indbetaling af penge fra kassen. Varenr.: " + _PosSettings.PaymentInItemNo + " Beløb: " + Amount);
                        }

                        tbDisplay.Text = _PosSettings.PaymentInItemNo;
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        EnterButton();
                        tbBeskrivelse.Text = Cause;
                        EnterButton();
                        tbPris.Value = Amount;
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        EnterButton();
                        errStep = 7;
                        // The keys are queued the same way as in the pay-out handler.
                        if (_DirectSaleF3 == false)
                        {
                            GridFunction.send_key(this, Keys.F3);
                        }

                        GridFunction.send_key(this, Keys.F8);
                        errStep = 8;
                    }
                    else
                    {
                        // As with pay-out, cancelling discards the current receipt and resets the
                        // login.
                        _fieldFocus = 500;
                        if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                        {
                            // Slet Bonnen
                            using (var conn = new db_conn(this.Name))
                            {
                                Functions.GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                                _guidId = System.Guid.NewGuid();
                                MakeNewBon(conn.da); // Nyt_Bon
                                tbTotalBelob.Value = 0.00M;
                                tbTotalBelobSalg.Value = 0.00M;
                            }
                        }

                        ResetMedarbejderLogin();
                        tbDisplay.Text = "";
                    }

                    // The dialog is disposed after both branches, once its values are no longer
                    // needed.
                    landaroPos.Dispose();
                }
                else if (GridItems.Rows.Count > 0 & _PosSettings.PaymentInItemNo != "")
                {
                    _ = LandaroMessageBox.Show($"Indbetaling må ikke foretages sammen med andre salgslinjer.{Environment.NewLine}Slet alt, og prøv igen.", "Advarsel: Ulovlig indbetaling til kasse.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    _ = LandaroMessageBox.Show($"Indbetaling fra kassen, mangler opsætning.\n- Opsætning gøres i Dallelix/Opsætning/Dallelix/Indbetalings varenummer.{Environment.NewLine}Luk kasse ned og foretag opsætning.", "Advarsel: Indbetaling til kasse.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Unlike the pay-out log call, this one passes the errStep value as an extra
                // argument.
                Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString()).Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs TbDisplayKeyDown_payment (#FULL)", ex, $"errorStep: {errStep}");
            }
        }

        /// <summary>
        /// actionbutton_parkbon
        /// </summary>
        private void TbDisplayKeyDown_parkbon()
        {
            // One connection is opened for the whole method. Its data adapter is used by
            // MakeNewBon, by the parked-receipt lookup and by MakeNewParkBon.
            using (var conn = new db_conn(this.Name))
            {

                if (_TestRun)
                {
                    _ = LandaroMessageBox.Show("Parkering af bon");
                }

                // The action works as a toggle. With lines on the current receipt it parks them.
                // With no lines it offers to retrieve a receipt parked for EmployeeIdPOS.
                if (_dsPos.Tables["PosLine"].Rows.Count > 0)
                {
                    // Parker Bonnen   
                    var UserName = "";
                    _dtPosKartPark.Rows.Clear();
                    // Copy gives a separate table with the same schema and rows. Renaming it and
                    // changing its BonDate therefore leave the live PosKart table in _dsPos
                    // unchanged.
                    _dtPosKartPark = _dsPos.Tables["PosKart"].Copy();
                    _dtPosKartPark.TableName = "PosKartPark";
                    // Only row 0 is stamped. Rows[0] requires the copied header table to hold at
                    // least one row here.
                    _dtPosKartPark.Rows[0]["BonDate"] = DateTime.Now; // ( Field Is DateTime ).
                    // UserName is taken from the header so the confirmation can name the user
                    // under whom the receipt is parked.
                    UserName = _dtPosKartPark.Rows[0]["UserName"].ToString();
                    _dtPosKartPark.AcceptChanges();
                    // DoInsert gets the whole header table here, whereas the lines below are
                    // passed one row index at a time.
                    ToolLib.DbFunctionsAll.DoInsert(_dtPosKartPark);

                    _dtPosLinesPark.Rows.Clear();
                    _dtPosLinesPark = _dsPos.Tables["PosLine"].Copy();
                    _dtPosLinesPark.TableName = "PosLinePark";
                    _dtPosLinesPark.AcceptChanges();
                    // This loop inserts each copied line by its index, from 0 to the last row.
                    for (int i = 0; i <= _dtPosLinesPark.Rows.Count - 1; i++)
                        ToolLib.DbFunctionsAll.DoInsert(_dtPosLinesPark, i);

                    tbDisplay.Text = "";

                    _ = LandaroMessageBox.Show($"Den aktuelle bon/salg er parkeret under bruger: ( {UserName} )\n\nKan hentes igen, ved at lukke på med samme bruger,\nog trykke på denne knap.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Slet Aktuel Bon
                    _fieldFocus = 500;
                    // Once the copies have been inserted, the live receipt is discarded with the
                    // same sequence as clear-all.
                    if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                    {
                        Functions.GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                        _guidId = System.Guid.NewGuid();
                        MakeNewBon(conn.da); // Nyt_Bon
                        tbTotalBelob.Value = 0.00M;
                        tbTotalBelobSalg.Value = 0.00M;
                    }

                    ResetMedarbejderLogin();
                    tbDisplay.Text = "";
                }
                else
                {
                    // The lookup passes EmployeeIdPOS as text. An empty result leads to the
                    // "nothing parked" message.
                    DataTable dtTemp = db_pos_func.GetPosKartParkForUserId(EmployeeIdPOS.ToString(), conn.da);

                    if (dtTemp.Rows.Count > 0)
                    {
                        // Hent En bon
                        tbDisplay.Text = "";

                        if (_TestRun)
                        {
                            _ = LandaroMessageBox.Show("Hent parkeret bon/salg. Her kommer et list billede.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        var PosKartId = "";
                        // SelectBon fills PosKartId by reference. An empty PosKartId afterwards
                        // skips the retrieval entirely.
                        SelectBon(ref PosKartId, dtTemp);
                        if (PosKartId != "")
                        {
                            if (_TestRun)
                            {
                                _ = LandaroMessageBox.Show($"Valgt bon: ({PosKartId})", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            // Marker og indsæt først SLET alt aktuel bon, og nulstil
                            if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                            {
                                Functions.GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                                // Guid.TryParse sets _guidId to Guid.Empty when PosKartId is not a
                                // valid Guid, so the preceding assignment gives the same result in
                                // that case.
                                _guidId = System.Guid.Empty;
                                _ = Guid.TryParse(PosKartId, out _guidId);
                                // After MakeNewParkBon, AmountTotal of header row 0 is read for
                                // the sales total field. It falls back to 0 if it does not parse
                                // as a decimal.
                                MakeNewParkBon(PosKartId,conn.da);
                                var PosAmountTotal = 0.00M;
                                _ = decimal.TryParse(_dsPos.Tables["PosKart"].Rows[0]["AmountTotal"].ToString(), out PosAmountTotal);
                                // BonDate is cleared and AcceptChanges marks the rows Unchanged.
                                // Header row 0 and each PosLine row are then passed to DoInsert.
                                _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DBNull.Value;
                                _dsPos.EndInit();
                                _dsPos.AcceptChanges();

                                ToolLib.DbFunctionsAll.DoInsert(_dsPos.Tables["PosKart"], 0);
                                for (int i = 0; i <= _dsPos.Tables["PosLine"].Rows.Count - 1; i++)
                                {
                                    ToolLib.DbFunctionsAll.DoInsert(_dsPos.Tables["PosLine"], i);
                                }

                                tbTotalBelob.Value = 0.00M;
                                // tbTotalBelob is zeroed while tbTotalBelobSalg takes the parked
                                // total. For example, a parked AmountTotal of 349.50 shows 349.50
                                // in tbTotalBelobSalg.
                                tbTotalBelobSalg.Value = PosAmountTotal;

                                // The parked copy is removed by its id only after the inserts
                                // above have run.
                                Functions.GlobalFunctionsFunc.DeletePosBonPark(PosKartId);
                            }
                            else
                            {
                                // These are the same retrieval steps as above, for when there is
                                // no current receipt to delete.
                                _guidId = System.Guid.Empty;
                                _ = Guid.TryParse(PosKartId, out _guidId);
                                MakeNewParkBon(PosKartId, conn.da); // Nyt_Bon
                                var TotalAmount = 0.00M;
                                _ = decimal.TryParse(_dsPos.Tables["PosKart"].Rows[0]["AmountTotal"].ToString(), out TotalAmount);

                                _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DBNull.Value;
                                _dsPos.EndInit();
                                _dsPos.AcceptChanges();


                                ToolLib.DbFunctionsAll.DoInsert(_dsPos.Tables["PosKart"], 0);
                                for (int i = 0; i <= _dsPos.Tables["PosLine"].Rows.Count - 1; i++)
                                {
                                    ToolLib.DbFunctionsAll.DoInsert(_dsPos.Tables["PosLine"], i);
                                }

                                tbTotalBelob.Value = 0.00M;
                                tbTotalBelobSalg.Value = TotalAmount;

                                Functions.GlobalFunctionsFunc.DeletePosBonPark(PosKartId);
                            }
                        }
                    }
                    else
                    {
                        // Der findes ingen parkerede aktuel bon.
                        tbDisplay.Text = "";
                        _ = LandaroMessageBox.Show("- Der findes ingen parkerede bon/salg.\neller\n- Parkering af bon/salg, skal indeholde liner.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// actionbutton_printlastbon
        /// </summary>
        private void TbDisplayKeyDown_printlastbon()
        {
            // Printing needs exactly one row in _dtPosKartSidsteSalgPrint. Any other count shows
            // lMedarbejderFindesIkke and clears the display without printing.
            if (_dtPosKartSidsteSalgPrint.Rows.Count == 1)
            {
                // Udskriv sidste bon

                using (var conn = new db_conn(this.Name))
                {
                    // Bon_Id
                    var PosKartId = _dtPosKartSidsteSalgPrint.Rows[0]["Id"].ToString();
                    // Report_Name
                    var ReportName = "PosReceipt";
                    // Sprog dk/da
                    var Language = "dk";
                    // The report details are looked up by report name with language "dk". Their
                    // printer is then replaced with _defaultBonPrinter.
                    var reportDetailData = ReportDetail.GetReportDetail(null, ReportName, null, null, null, "dk");
                    reportDetailData.RaportDefaultPrinter = _defaultBonPrinter;
                    // The receipt is printed from the Id of that single row. A false result shows
                    // the message, and the display is cleared in both outcomes.
                    if (ReportsPOS.print_pos_receipt(reportDetailData, PosKartId, "", Language, conn.da))
                    {
                        tbDisplay.Text = "";
                    }
                    else
                    {
                        // Fejl ved udskrivning
                        tbDisplay.Text = "";
                        _ = LandaroMessageBox.Show("Udskrivning af sidste bon er kun mulig lige efter sidste salg.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                // Ingen medarbejder er logget på
                lMedarbejderFindesIkke.Visible = true;
                tbDisplay.Text = "";
            }
        }

        /// <summary>
        /// actionbutton_giftcard
        /// </summary>
        private void TbDisplayKeyDown_giftcard(KeyEventArgs e)
        {   // Oprette Gavekort
            // As in the cash handlers, the action text is cleared before any check.
            tbDisplay.Text = "";
            // This is the same three-way check as pay-out and pay-in, made against
            // GiftCardsItemNo.
            if ((GridItems.Rows.Count == 0) & _PosSettings.GiftCardsItemNo != "")
            {
                decimal Amount = 0.00M;
                var Cause = "";

                // Argument 2 selects gift card. Unlike the cash handlers, _pay_in_or_out and its
                // id are not touched here.
                LandaroPosPayOut landaroPosPayOut = new LandaroPosPayOut(2); // ( PayOut,PayIn,GaveKort )
                landaroPosPayOut.Lbl_Amount.Text = "Beløb indbetaling";
                landaroPosPayOut.LblCause.Text = "Indbetalings årsag";
                landaroPosPayOut.Text = "Gavekort!";
                var R = landaroPosPayOut.ShowDialog();

                // The values are read as soon as the dialog closes, whatever its result, so the
                // dialog can be disposed before R is checked. They are used only on OK.
                decimal.TryParse(landaroPosPayOut.tbPayOutAmount.Value.ToString(), out Amount);
                Cause = landaroPosPayOut.cbPayOutType.Text;
                landaroPosPayOut.Dispose();

                if (R == DialogResult.OK)
                {

                    if (_TestRun)
                    {
                        _ = LandaroMessageBox.Show($"Opret et Gavekort Varenr.: {_PosSettings.GiftCardsItemNo} Beløb: {Amount}");
                    }

                    // _giftCard is set before the item number is entered, so it is already true
                    // when EnterButton processes the gift-card line.
                    _giftCard = true;
                    tbDisplay.Text = _PosSettings.GiftCardsItemNo;
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    EnterButton();
                    tbBeskrivelse.Text = Cause;
                    EnterButton();
                    tbPris.Value = Amount;
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    EnterButton();
                    // F3 and F8 are queued the same way as in the pay-out handler.
                    if (_DirectSaleF3 == false)
                    {
                        GridFunction.send_key(this, Keys.F3);
                    }

                    GridFunction.send_key(this, Keys.F8);
                }
                else
                {
                    // A cancelled dialog clears _giftCard and discards the current receipt.
                    _giftCard = false;
                    _fieldFocus = 500;
                    if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                    {
                        // Slet Bonnen
                        using (var conn = new db_conn(this.Name))
                        {
                            Functions.GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                            _guidId = System.Guid.NewGuid();
                            MakeNewBon(conn.da); // Nyt_Bon
                            tbTotalBelob.Value = 0.00M;
                            tbTotalBelobSalg.Value = 0.00M;
                        }
                    }

                    ResetMedarbejderLogin();
                    tbDisplay.Text = "";
                }
            }
            else
            {
                tbDisplay.Text = "";
                _giftCard = false;
                // This branch is reached when the grid has lines or GiftCardsItemNo is empty. An
                // empty item number gives the setup message even when lines are present.
                if (GridItems.Rows.Count > 0 & _PosSettings.GiftCardsItemNo != "")
                {
                    // Der må ikke være tekst i grid
                    _ = LandaroMessageBox.Show($"Gavekort må ikke oprettes sammen med andre salgslinjer.{Environment.NewLine}Slet alt, og prøv igen.", "Advarsel: Ulovligt gavekort fra kasse.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Der mangler opsætning af gavekort
                    _ = LandaroMessageBox.Show($"Gavekort fra kassen, mangler opsætning.\n- Opsætning gøres i Dallelix/Opsætning/Dallelix/Gavekort varenummer.{Environment.NewLine}Luk kasse ned og foretag opsætning.", "Advarsel: Gavekort fra kasse.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// actionbutton_productselectionout
        /// </summary>
        private void TbDisplayKeyDown_productselectionout()
        {
            // Udvalg
            var CommitteeNo = -1;
            if (_TestRun)
            {
                _ = LandaroMessageBox.Show("Parkering af bon");
            }

            // A selection needs at least one line on the current receipt. Otherwise the cashier is
            // asked to enter the items first.
            if (_dsPos.Tables["PosLine"].Rows.Count > 0)
            {
                var CommitteeSuccess = false;
                // Hent data til udvalget

                var BonId = _dsPos.Tables["PosKart"].Rows[0]["Id"].ToString();

                // AddressesForm opens for _debitorToFak. If it is cancelled, CommitteeSuccess
                // stays false and the method reaches the discard branch below, so cancelling
                // throws away the current receipt.
                AddressesForm AForm = new AddressesForm(_debitorToFak, "debitor", -1);
                if (AForm.ShowDialog() == DialogResult.OK)
                {
                    // OK without an active row shows an error and also ends in the discard branch.
                    if (AForm.GridAddresses.ActiveRow != null)
                    {
                        // Save Values
                        using (var conn = new db_conn(this.Name))
                        {
                            // The address is fetched by the selected row's addresse_id. Any result
                            // other than exactly one row leaves CommitteeSuccess false.
                            var dt = db_addresses_func.get_addresse_by_id(AForm.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);

                            try
                            {
                                if (dt.Rows.Count == 1)
                                {
                                    // CommitteeNo is drawn from the number series before the row
                                    // is built. It is reused for the printed report and the final
                                    // message.
                                    CommitteeNo = BookingFuncs.NummerSerie_Next_No("Udvalg", "Dallelix");

                                    // The returned table serves as the schema for a new row that
                                    // records the receipt Id, the date, the debtor, the address
                                    // fields, the employee and the register.
                                    var dtCommittee = DBPosFunc.GetPosCustomerCommitteeById();
                                    var dr = dtCommittee.NewRow();
                                    dr["Company"] = GlobalVar.ActiveId;
                                    dr["BonId"] = BonId;
                                    dr["CommitteeNo"] = CommitteeNo;
                                    dr["CommitteeDate"] = DateTime.Today;
                                    dr["DebitorNr"] = _debitorToFak;
                                    dr["Name"] = dt.Rows[0]["name"].ToString();
                                    dr["Adresse1"] = dt.Rows[0]["addr_1"].ToString();
                                    dr["Adresse2"] = dt.Rows[0]["addr_2"].ToString();
                                    dr["PostNr"] = dt.Rows[0]["zipcode"].ToString();
                                    dr["Bynavn"] = dt.Rows[0]["city"].ToString();
                                    dr["Telefon"] = dt.Rows[0]["phone"].ToString();
                                    dr["UserPosId"] = EmployeeIdPOS;
                                    dr["KasseNo"] = CashRegister;
                                    dr["addresse_id"] = dt.Rows[0]["addresse_id"];

                                    dtCommittee.Rows.Add(dr);
                                    dtCommittee.AcceptChanges();
                                    // An exception from building or inserting the committee row,
                                    // or a failed insert, is shown by the catch below, and the
                                    // live receipt is kept.
                                    if (ToolLib.DbFunctionsAll.DoInsert(dtCommittee, 0, 1, true) == 0)
                                        throw new Exception("Udvalget kunne ikke gemmes.");
                                    CommitteeSuccess = true;
                                }
                                else
                                {
                                    CommitteeSuccess = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Unlike a cancelled dialog or a missing address, which both
                                // discard the receipt below, this path returns before any discard.
                                CommitteeSuccess = false;
                                _ = LandaroMessageBox.Show("Udvalg kunne ikke oprettes: " + ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                AForm.Dispose();
                                tbDisplay.Text = "";
                                return;
                            }
                        }
                    }
                    else
                    {
                        _ = LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen.", "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CommitteeSuccess = false;
                    }
                }

                // AForm is disposed here on every path that did not return from the catch.
                AForm.Dispose();

                if (CommitteeSuccess)
                {
                    using (var conn = new db_conn(this.Name))
                    {
                        // BonDate is set to today on the live header, and the copy then gets the
                        // current time instead. Only the copy therefore carries a time of day.
                        _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DateTime.Today;
                        _dsPos.AcceptChanges();

                        _dtPosKartPark.Rows.Clear();
                        _dtPosKartPark = _dsPos.Tables["PosKart"].Copy();
                        // This follows the same copy-and-insert pattern as parking, but the tables
                        // are named PosKartCommittee and PosLineCommittee.
                        _dtPosKartPark.TableName = "PosKartCommittee";
                        _dtPosKartPark.Rows[0]["BonDate"] = DateTime.Now; //( Field Is DateTime ).
                        _ = _dtPosKartPark.Rows[0]["UserName"].ToString();
                        _dtPosKartPark.AcceptChanges();
                        ToolLib.DbFunctionsAll.DoInsert(_dtPosKartPark);

                        _dtPosLinesPark.Rows.Clear();
                        _dtPosLinesPark = _dsPos.Tables["PosLine"].Copy();
                        _dtPosLinesPark.TableName = "PosLineCommittee";
                        _dtPosLinesPark.AcceptChanges();
                        for (int i = 0; i <= _dtPosLinesPark.Rows.Count - 1; i++)
                            ToolLib.DbFunctionsAll.DoInsert(_dtPosLinesPark, i);

                        tbDisplay.Text = "";

                        var BonId2 = _dsPos.Tables["PosKart"].Rows[0]["Id"].ToString();
                        // Report_Name
                        var ReportName = "PosCommittee";
                        // Sprog
                        var Language = "dk";

                        var reportDetailData = ReportDetail.GetReportDetail(null, ReportName, null, null, null, "dk");
                        reportDetailData.RaportDefaultPrinter = _defaultBonPrinter;
                        // The report receives the receipt Id and CommitteeNo. The message text is
                        // the same either way, and only its title shows whether printing
                        // succeeded.
                        if (ReportsPOS.print_pos_committee(reportDetailData, BonId2, "", Language, CommitteeNo.ToString(), conn.da))
                        {
                            _ = LandaroMessageBox.Show($"Der er oprettet en udvalgsbon til kunde med nummer: ( {CommitteeNo} )", "Udvalg er oprettet/printet", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            _ = LandaroMessageBox.Show($"Der er oprettet en udvalgsbon til kunde med nummer: ( {CommitteeNo} )", "Udvalg er oprettet", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Slet Aktuel Bon
                        _fieldFocus = 500;
                        // After printing, the live receipt is discarded and rebuilt as in
                        // clear-all.
                        if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                        {
                            Functions.GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                            _guidId = System.Guid.NewGuid();
                            MakeNewBon(conn.da); // Nyt_Bon
                            tbTotalBelob.Value = 0.00M;
                            tbTotalBelobSalg.Value = 0.00M;
                        }

                        ResetMedarbejderLogin();
                        tbDisplay.Text = "";
                    }
                }
                else
                {
                    // Slet Aktuel Bon
                    _fieldFocus = 500;
                    // This branch is reached on a cancelled dialog, a missing active row, or an
                    // address lookup that did not return exactly one row.
                    if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                    {
                        using (var conn = new db_conn(this.Name))
                        {
                            Functions.GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                            _guidId = System.Guid.NewGuid();
                            MakeNewBon(conn.da); // Nyt_Bon
                            tbTotalBelob.Value = 0.00M;
                            tbTotalBelobSalg.Value = 0.00M;
                        }
                    }

                    ResetMedarbejderLogin();
                    tbDisplay.Text = "";
                }
            }
            else
            {
                // With no lines, only the display is cleared, and the receipt and its header are
                // kept.
                tbDisplay.Text = "";
                _ = LandaroMessageBox.Show($"Tast de vare ind som kunden skal have i udvalg.", "Vare i udvalg", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
