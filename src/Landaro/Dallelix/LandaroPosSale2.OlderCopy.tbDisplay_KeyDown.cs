/*
 * Runs the special-button commands of the sale screen when Return is pressed in the display box:
 * the lower-cased display text names the action, and any other text goes to EnterKanp as normal
 * input. Most actions first check paMedArbejderLogin; while that panel is visible the action is
 * refused with the not-found label or a must-log-in message. The open receipt lives in _dsPos as a
 * PosKart header table and a PosLine table, with _guidId holding its id. Many branches end with
 * the same clear sequence: delete the stored receipt, take a new Guid, call MakeNewBon, zero both
 * totals, reset login and empty the display. Pay-in, pay-out and gift cards fill the entry fields
 * and step through EnterKanp, then queue F3/F8 keystrokes; parking and customer selections copy
 * the tables into Park or Committee tables with DoInsert and later load them back.
 */
using System;
using System.Windows.Forms;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.BusinessLogic;
using Landaro.Functions;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using ToolLib;

namespace Landaro.Dallelix
{
    public partial class LandaroPosSale2 : Form
    {
        #region TbDisplay_KeyDown

        //** SPECIAL KNAP (START)
        private void tbDisplay_KeyDown(object sender, KeyEventArgs e)
        {
            #region Skanning(tjek)

            // Only Return is acted on; every other key leaves the event unhandled, so ordinary
            // typing in the display box goes on as usual.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                #region Knap

                // The display text, lower-cased, acts as the command, so "ClearAll" and "CLEARALL"
                // reach the same case. Button words such as knapusr1 or knapusrmore3 choose a
                // special action. Any other text, for example a scanned item number, goes to the
                // default branch.
                switch (tbDisplay.Text.ToLower())
                {
                    #region "clearall"
                    //# Ryd alt salg med F1
                    case "clearall":

                        //# Søg efter varer
                        _fieldFocus = (int)FocusToField.Todo;
                        // While paMedArbejderLogin is visible, the messages in the other cases
                        // show that no employee is logged in. The clear runs only while the panel
                        // is hidden; otherwise only the not-found label is shown and the text is
                        // dropped.
                        if (!paMedArbejderLogin.Visible)
                        {
                            //# Ryd alt op og start nu med tom salg: Ryd alt i grid - Vise pos data på skærm - Luk suspendate box
                            //# Slet alt
                            if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                            {
                                // The connection is opened only for the delete-and-rebuild. Its
                                // data adapter is passed to MakeNewBon, and the using block
                                // disposes the connection when the new receipt exists.
                                using (var db = new db_conn(Name))
                                {

                                    // With exactly one header row, that row's Id names the stored
                                    // receipt to delete. The Id is read before MakeNewBon is
                                    // called, because afterwards the header describes the new
                                    // receipt. With zero rows nothing is deleted, but the login
                                    // reset below still runs.
                                    GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                                    // The new Guid is stored in _guidId before MakeNewBon is
                                    // called, so the rebuild happens after the receipt identifier
                                    // has changed.
                                    _guidId = Guid.NewGuid();
                                    MakeNewBon(db.da);

                                    // Both total boxes go back to 0.00 to match the empty receipt.
                                    // Without this, the previous sale's sum would stay on screen.
                                    tbTotalBelob.Value = 0.00M;
                                    tbTotalBelobSalg.Value = 0.00M;

                                }


                            }

                            // ResetMedarbejderLogin runs whether or not a header row existed, so
                            // clearing a sale always logs the employee out of the sale screen as
                            // well.
                            ResetMedarbejderLogin();
                            tbDisplay.Text = "";

                        }
                        else if (paMedArbejderLogin.Visible)
                        {
                            //# Søg efter nummer
                            lMedarbejderFindesIkke.Visible = true;
                            // The command word is removed so it does not stay in the display box
                            // and get re-read on the next Return.
                            tbDisplay.Text = "";
                        }
                        break;

                    #endregion

                    #region "knapusr1"
                    //# Udbetaling
                    case "knapusr1":  //Udbetaling

                        // Pay-out from the till. It is allowed only when no login panel is shown,
                        // a pay-out item number is configured and the sale grid has no lines.
                        if (!paMedArbejderLogin.Visible)
                        {

                            //# Kun hvis der er en værdi i opsætning
                            tbDisplay.Text = "";
                            // An empty PaymentOutItemNo counts as not set up. Lines already in the
                            // grid also block the pay-out, so a pay-out is always a receipt of its
                            // own. When this test fails, the else part further down tells the two
                            // reasons apart.
                            if (_PosSettings.PaymentOutItemNo != "" && uGridItems.Rows.Count == 0)
                            {

                                decimal payOutAmount = 0;
                                string payOutText = "";
                                // The type id is reset before the dialog. int.TryParse below also
                                // writes 0 when the combo value is not a number, so a blank type
                                // ends as 0.
                                _pay_in_or_out_id = 0;

                                // The constructor argument selects the dialog mode. This case
                                // passes 1, pay-in passes 0 and gift cards pass 2; the withdrawal
                                // case reuses 1 with a different caption.
                                var aForm = new LandaroPosPayOut(1); //# 1 = Udbetaling
                                aForm.Text = "Udbetaling fra kassen!";
                                var dr = aForm.ShowDialog();

                                // The amount, text and type are read after ShowDialog returns but
                                // before Dispose, and they are read even on Cancel. TryParse
                                // leaves payOutAmount at 0 when the editor's value is not a
                                // decimal, for example when it is blank.
                                Decimal.TryParse(aForm.tbPayOutAmount.Value.ToString(), out payOutAmount);
                                payOutText = aForm.cbPayOutType.Text;
                                int.TryParse(aForm.cbPayOutType.Value.ToString(), out _pay_in_or_out_id);
                                aForm.Dispose();

                                // Only OK books the pay-out. Any other result goes to the clear
                                // below, so a cancelled pay-out also discards the open receipt
                                // header.
                                if (dr == DialogResult.OK)
                                {

                                    // The pay-in/out flag is set before the lines are entered.
                                    // Nothing in this handler clears it again, so it stays true
                                    // after the handler returns.
                                    _pay_in_or_out = true;

                                    // The test-run notice shows the item number and amount before
                                    // booking. It changes no state, so skipping it makes no
                                    // difference to the receipt.
                                    if (_TestRun == true) MessageBox.Show("Udbetaling af penge fra kassen! Varenr.: " + _PosSettings.PaymentOutItemNo + " Beløb: " + payOutAmount);
                                    // The configured item number is put in the display as if it
                                    // had been typed. The fields are then filled one at a time,
                                    // each just before an EnterKanp call: item, quantity,
                                    // description, price. The order of assignments and calls has
                                    // to stay in step.
                                    tbDisplay.Text = _PosSettings.PaymentOutItemNo; //Udbetaling af penge fra kassen
                                    // SuppressKeyPress and Handled stop this Return from also
                                    // reaching the text box as a normal keystroke once the command
                                    // has been turned into item input.
                                    e.SuppressKeyPress = true;
                                    e.Handled = true;

                                    //# Vare (alm) er vel knappeindtastning
                                    EnterKanp();

                                    //# Antal hardcodet til -1
                                    tbAntal.Value = -1;  //Udbetaling af penge fra kassen
                                    // Quantity is set to -1 before this step, so the pay-out line
                                    // counts against the till. Pay-in and gift cards skip this
                                    // step and use one EnterKanp call fewer: three steps instead
                                    // of four.
                                    EnterKanp();

                                    //# beskrivelse
                                    tbBeskrivelse.Text = payOutText;
                                    // The description comes from the text of the dialog's type
                                    // combo, so the receipt line shows the chosen pay-out reason.
                                    EnterKanp();

                                    //# Beløb i pris
                                    tbPris.Value = payOutAmount;
                                    // The price is the dialog amount as entered, for example 200.
                                    // The negative effect comes only from the -1 quantity set
                                    // earlier.
                                    e.SuppressKeyPress = true;
                                    e.Handled = true;
                                    //# av pris
                                    EnterKanp();

                                    //# Goto betaling
                                    if (!_DirectSaleF3)
                                    {
                                        // SendKeys queues F3 (payment) unless _DirectSaleF3 is
                                        // set, and then F8 (save), to the active window. The
                                        // queued keys are processed after this handler returns, so
                                        // the line entry above is finished before payment and save
                                        // start.
                                        SendKeys.Send("{F3}"); //# Goto betaling lokal
                                    }

                                    //# Gem /hvis der er nok opdatering af salgslinie & hoved
                                    SendKeys.Send("{F8}"); //# Gem /hvis der er nok opdatering af salgslinie & hoved

                                    //# Slut
                                }
                                else
                                {
                                    //# Søg efter varer
                                    _fieldFocus = (int)FocusToField.Todo;
                                    // This is the same clear as clearall, run when the dialog was
                                    // cancelled. Inside this branch the outer test has already
                                    // found the login panel hidden, so the clear path is the one
                                    // taken.
                                    if (!paMedArbejderLogin.Visible)
                                    {
                                        //# Ryd alt op og start nu med tom salg: Ryd alt i grid - Vise pos data på skærm - Luk suspendate box
                                        //# Slet alt
                                        if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                                        {
                                            using (var db = new db_conn(Name))
                                            {

                                                // The stored header of the open receipt is deleted
                                                // even though the grid was empty, so the cancelled
                                                // pay-out starts the next sale with a new Guid.
                                                GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                                                _guidId = Guid.NewGuid();
                                                MakeNewBon(db.da);

                                                tbTotalBelob.Value = 0.00M;
                                                tbTotalBelobSalg.Value = 0.00M;

                                            }

                                        }

                                        ResetMedarbejderLogin();
                                        tbDisplay.Text = "";

                                    }
                                    else if (paMedArbejderLogin.Visible)
                                    {
                                        //# Søg efter nummer
                                        lMedarbejderFindesIkke.Visible = true;
                                        tbDisplay.Text = "";
                                    }
                                }

                            }
                            else
                            {
                                // This tells the two reasons the guard failed apart: a configured
                                // item number with lines present gives the mixed-sale warning, and
                                // any other case gives the missing-setup warning.
                                if (_PosSettings.PaymentOutItemNo != "" && uGridItems.Rows.Count > 0)
                                {
                                    MessageBoxLandaro.Show("Advarsel: Ulovlig udbetaling fra kasse!", "Udbetaling må ikke foretages sammen med andre salgslinjer!", "www.landaro.dk", "Slet alt, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBoxLandaro.Show("Advarsel: Udbetaling fra kasse!", "Udbetaling fra kassen, mangler opsætning!\n- Opsætning gøres i Dallelix/Tilpasning/Butiks opsætning/Udbetalings varenummer!", "www.landaro.dk", "Luk kasse ned og foretag opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }

                        }
                        else if (paMedArbejderLogin.Visible)
                        {
                            //# Søg efter nummer
                            lMedarbejderFindesIkke.Visible = true;
                            tbDisplay.Text = "";
                            // With the login panel visible the pay-out is refused. The not-found
                            // label is shown and a warning says an employee must be logged in
                            // first.
                            MessageBoxLandaro.Show("Advarsel: Udbetaling fra kasse!", "Medarbejder skal være lukket ind, for at lave Udbetaling fra kassen!", "www.landaro.dk", "Luk ind og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                        break;
                    #endregion

                    #region "knapusr2"
                    //# Indbetaling
                    case "knapusr2":  //1Indbetalingskappen

                        // Pay-in to the till. It uses the same guard, dialog and entry sequence as
                        // pay-out, but with PaymentInItemNo and dialog mode 0.
                        if (!paMedArbejderLogin.Visible)
                        {
                            //# Kun hvis der er en værdi i opsætning

                            #region Code

                            tbDisplay.Text = "";
                            // Pay-in needs its own configured item number and an empty grid. Lines
                            // in the grid or a blank setting lead to the warnings in the else
                            // part.
                            if (_PosSettings.PaymentInItemNo != "" && uGridItems.Rows.Count == 0)
                            {
                                // The test-run notice appears before the dialog opens and does not
                                // stop the pay-in; the dialog still follows.
                                if (_TestRun == true) MessageBox.Show("Indbetaling af penge til kassen!\nKommer i kommende version af Landaro!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                var payInAmount = 0.00M;
                                var payOutText = "";
                                // The type id is reset for this run. The value read from the
                                // dialog's combo below overwrites it, and 0 remains when that
                                // value is not a number.
                                _pay_in_or_out_id = 0;

                                var aForm = new LandaroPosPayOut(0); //# 0 = Indbetaling

                                aForm.Text = "Indbetaling til kassen!";
                                var dr = aForm.ShowDialog();

                                // The amount is read even on Cancel and is only used on OK. A
                                // blank or non-numeric amount parses to 0.00.
                                decimal.TryParse(aForm.tbPayOutAmount.Value.ToString(), out payInAmount);
                                payOutText = aForm.cbPayOutType.Text;
                                int.TryParse(aForm.cbPayOutType.Value.ToString(), out _pay_in_or_out_id);
                                aForm.Dispose();

                                if (dr == DialogResult.OK)
                                {

                                    // The flag is set the same way as for pay-out, so both kinds
                                    // of till movement share one marker.
                                    _pay_in_or_out = true;

                                    if (_TestRun == true) MessageBox.Show("Indbetaling af penge fra kassen! Varenr.: " + _PosSettings.PaymentInItemNo + " Beløb: " + payInAmount);
                                    // The pay-in item is entered with three EnterKanp steps: item,
                                    // description, price. There is no quantity step, so the line
                                    // keeps whatever quantity the entry flow uses by default,
                                    // unlike pay-out's fixed -1.
                                    tbDisplay.Text = _PosSettings.PaymentInItemNo; //Indbetaling af penge til kassen
                                    e.SuppressKeyPress = true;
                                    e.Handled = true;

                                    //# Vare (alm) er vel knappeindtastning
                                    EnterKanp();

                                    //# Beskrivelse
                                    tbBeskrivelse.Text = payOutText;
                                    EnterKanp();

                                    //# Beløb i pris
                                    tbPris.Value = payInAmount;
                                    // The suppression flags are set again before the price step.
                                    // They are already true, so the Return stays consumed.
                                    e.SuppressKeyPress = true;
                                    e.Handled = true;

                                    //# av pris
                                    EnterKanp();

                                    //# Goto betaling
                                    if (!_DirectSaleF3)
                                    {
                                        // F3 is skipped when _DirectSaleF3 is set. F8 is queued in
                                        // both cases, so the pay-in is always followed by a save
                                        // keystroke.
                                        SendKeys.Send("{F3}"); //# Goto betaling lokal
                                    }

                                    //# Gem /hvis der er nok opdatering af salgslinie & hoved
                                    SendKeys.Send("{F8}"); //# Gem /hvis der er nok opdatering af salgslinie & hoved

                                    //# Slut
                                }
                                else
                                {
                                    //# Søg efter varer
                                    _fieldFocus = (int)FocusToField.Todo;
                                    // A cancelled pay-in clears the open receipt exactly as
                                    // clearall does: stored header deleted, new Guid, new empty
                                    // receipt, totals zeroed.
                                    if (!paMedArbejderLogin.Visible)
                                    {
                                        //# Ryd alt op og start nu med tom salg: Ryd alt i grid - Vise pos data på skærm - Luk suspendate box
                                        //# Slet alt
                                        if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                                        {
                                            using (var db = new db_conn(Name))
                                            {

                                                GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                                                _guidId = Guid.NewGuid();
                                                MakeNewBon(db.da);

                                                tbTotalBelob.Value = 0.00M;
                                                tbTotalBelobSalg.Value = 0.00M;

                                            }

                                        }

                                        ResetMedarbejderLogin();
                                        tbDisplay.Text = "";

                                    }
                                    else if (paMedArbejderLogin.Visible)
                                    {
                                        //# Søg efter nummer
                                        lMedarbejderFindesIkke.Visible = true;
                                        tbDisplay.Text = "";
                                    }
                                }
                            }
                            else
                            {
                                // As for pay-out, lines in the grid give the mixed-sale warning,
                                // and a blank item number gives the setup warning.
                                if (_PosSettings.PaymentInItemNo != "" && uGridItems.Rows.Count > 0)
                                {
                                    MessageBoxLandaro.Show("Advarsel: Ulovlig indbetaling til kasse!", "Indbetaling må ikke foretages sammen med andre salgslinjer!", "www.landaro.dk", "Slet alt, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBoxLandaro.Show("Advarsel: Indbetaling til kasse!", "Indbetaling fra kassen, mangler opsætning!\n- Opsætning gøres i Dallelix/Tilpasning/Butiks opsætning/Indbetalings varenummer!", "www.landaro.dk", "Luk kasse ned og foretag opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }

                            #endregion
                        }
                        else if (paMedArbejderLogin.Visible)
                        {
                            //# Søg efter nummer
                            lMedarbejderFindesIkke.Visible = true;
                            tbDisplay.Text = "";
                            // Pay-in is refused while the login panel is visible, with the same
                            // not-found label as the other buttons.
                            MessageBoxLandaro.Show("Advarsel: Indbetaling til kasse!", "Medarbejder skal være lukket ind, for at lave indbetaling til kassen!", "www.landaro.dk", "Luk ind og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }


                        break;
                    #endregion



                    #region "knapusr3"
                    //# Parkering
                    case "knapusr3":

                        // Parking toggles on the state of the receipt: a receipt with lines is
                        // parked, and an empty receipt instead retrieves one of this employee's
                        // parked receipts.
                        if (!paMedArbejderLogin.Visible)
                        {

                            // One connection covers both parking and retrieval. Its adapter is
                            // used for the park lookup and for every MakeNewBon call in this case.
                            using (var db = new db_conn(Name))
                            {
                                if (_TestRun == true) MessageBox.Show("Parkering af bon");

                                //# Skal Bon parkeres?
                                if (_dsPos.Tables["PosLine"].Rows.Count > 0)
                                {
                                    //# ja den skal parkeres 
                                    var userName = "";


                                    // The park table is emptied and then replaced by a copy of the
                                    // live header, schema and row included. It is renamed
                                    // PosKartPark before DoInsert. DoInsert receives only the
                                    // table and two indexes, so the name is what sets it apart
                                    // from the live header.
                                    _dtPosKartPark.Rows.Clear();
                                    _dtPosKartPark = _dsPos.Tables["PosKart"].Copy();
                                    _dtPosKartPark.TableName = "PosKartPark";
                                    // The parked copy gets the current time as BonDate; the live
                                    // header is left untouched. The user name is read from the
                                    // copied header for the message shown after parking.
                                    _dtPosKartPark.Rows[0]["BonDate"] = DateTime.Now;
                                    userName = _dtPosKartPark.Rows[0]["UserName"].ToString();
                                    // AcceptChanges marks the copied rows as unchanged before the
                                    // insert, the same pattern used before every DoInsert in this
                                    // handler.
                                    _dtPosKartPark.AcceptChanges();

                                    // The header is inserted from row index 0. The lines follow
                                    // with one DoInsert per index from 0 to Count-1, so three
                                    // lines give three calls.
                                    DbFunctionsAll.DoInsert(_dtPosKartPark, 0, 0, false);

                                    _dtPosLinesPark.Rows.Clear();
                                    // The lines are copied the same way into a table renamed
                                    // PosLinePark, after the old park line table has been emptied.
                                    _dtPosLinesPark = _dsPos.Tables["PosLine"].Copy();
                                    _dtPosLinesPark.TableName = "PosLinePark";
                                    _dtPosLinesPark.AcceptChanges();

                                    for (var i = 0; i <= _dtPosLinesPark.Rows.Count - 1; i++)
                                    {
                                        DbFunctionsAll.DoInsert(_dtPosLinesPark, i, 0, false);
                                    }

                                    tbDisplay.Text = "";
                                    // The message names the user the receipt was parked under.
                                    // Retrieval later looks up parked receipts by the logged-in
                                    // employee id.
                                    MessageBox.Show("Den aktuelle bon/salg er parkeret under bruger: ( " + userName + " )!\n\nKan hentes igen, ved at lukke på med samme bruger,\nog trykke på denne knap!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                                    //# Søg efter varer
                                    _fieldFocus = (int)FocusToField.Todo;

                                    // The live receipt is cleared only after the park inserts have
                                    // run, so the lines are already in the park tables before the
                                    // original is deleted.
                                    if (!paMedArbejderLogin.Visible)
                                    {
                                        //# Ryd alt op og start nu med tom salg: Ryd alt i grid - Vise pos data på skærm - Luk suspendate box
                                        //# Slet alt
                                        if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                                        {

                                            // Unlike the other clears, this one reuses the outer
                                            // connection's adapter instead of opening a new
                                            // connection.
                                            GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                                            _guidId = Guid.NewGuid();
                                            MakeNewBon(db.da);

                                            tbTotalBelob.Value = 0.00M;
                                            tbTotalBelobSalg.Value = 0.00M;

                                        }


                                        ResetMedarbejderLogin();
                                        tbDisplay.Text = "";

                                    }
                                    else if (paMedArbejderLogin.Visible)
                                    {
                                        //# Søg efter nummer
                                        lMedarbejderFindesIkke.Visible = true;
                                        tbDisplay.Text = "";
                                    }


                                }
                                else
                                {
                                    //# Nej den skal ikke parkeres først finder vi ud af, om der ligger noget parkeret (hent)
                                    var dtPosKar = db_pos_func.GetPosKartParkForUserId(_medarbejderId.ToString(), db.da);

                                    // An empty receipt means retrieve. Parked headers for
                                    // _medarbejderId are loaded; with none found, a message says
                                    // that nothing is parked or that parking needs lines.
                                    if (dtPosKar.Rows.Count > 0)
                                    {
                                        tbDisplay.Text = "";
                                        if (
                                            _TestRun ==
                                            true) MessageBox.Show("Hent parkeret bon/salg! Her kommer et list billede!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                        #region Hent parkeret bon

                                        #region Find parkeret bon

                                        var bonToOpen = "";
                                        // SelectBon fills bonToOpen by reference from the parked
                                        // list. If it is left empty, nothing is loaded and the
                                        // current receipt stays as it is.
                                        SelectBon(ref bonToOpen, dtPosKar);

                                        if (bonToOpen != "")
                                        {

                                            if (
                                                _TestRun ==
                                                true) MessageBox.Show("Valgt bon: (" + bonToOpen + ")", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                            #region Bon valgt

                                            // The two branches below differ only in that this one
                                            // first deletes the current stored receipt. That is
                                            // possible only when a header row exists.
                                            if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                                            {
                                                GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());

                                                // _guidId becomes the parked receipt's id.
                                                // Guid.TryParse writes Guid.Empty when the id is not
                                                // a Guid, which is also the value set just before.
                                                _guidId = Guid.Empty;
                                                Guid.TryParse(bonToOpen, out _guidId);

                                                // After this overload runs, the header row's
                                                // AmountTotal is read as the receipt total, so this
                                                // is the call that brings the chosen parked receipt
                                                // into _dsPos.
                                                MakeNewBon(bonToOpen, db.da);

                                                var _totalAmount = 0.00M;
                                                // A missing or non-numeric AmountTotal leaves the
                                                // total at 0.00. For example, 349.50 is parsed and
                                                // later shown as the sale total.
                                                Decimal.TryParse(_dsPos.Tables["PosKart"].Rows[0]["AmountTotal"].ToString(), out _totalAmount);

                                                //# Opdater til ikke park
                                                _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DBNull.Value;
                                                // BonDate is set to DBNull to mark the receipt as no
                                                // longer parked. EndInit and AcceptChanges then
                                                // commit the row in memory before it is written back
                                                // as the live header.
                                                _dsPos.EndInit();
                                                _dsPos.AcceptChanges();

                                                // The retrieved header and then each line are
                                                // inserted into the live tables by row index, in the
                                                // same order as when parking.
                                                DbFunctionsAll.DoInsert(_dsPos.Tables["PosKart"], 0, 0, false);

                                                for (var i = 0; i <= _dsPos.Tables["PosLine"].Rows.Count - 1; i++)
                                                {
                                                    DbFunctionsAll.DoInsert(_dsPos.Tables["PosLine"], i, 0, false);
                                                }

                                                tbTotalBelob.Value = 0.00M;
                                                // The paid amount is reset and the sale total shows
                                                // the retrieved AmountTotal, so the screen matches
                                                // the reopened receipt.
                                                tbTotalBelobSalg.Value = _totalAmount;


                                                // The parked record is deleted only after all live
                                                // inserts have finished. If an insert throws, the
                                                // parked copy stays where it is.
                                                GlobalFunctionsFunc.DeletePosBonPark(bonToOpen);
                                            }
                                            else
                                            {
                                                // With no header row there is no current receipt to
                                                // delete. The retrieval steps are otherwise the same
                                                // as in the branch above.
                                                _guidId = Guid.Empty;
                                                Guid.TryParse(bonToOpen, out _guidId);
                                                MakeNewBon(bonToOpen, db.da);

                                                var _totalAmount = 0.00M;
                                                Decimal.TryParse(_dsPos.Tables["PosKart"].Rows[0]["AmountTotal"].ToString(), out _totalAmount);

                                                //# Opdater til ikke park
                                                _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DBNull.Value;
                                                _dsPos.EndInit();
                                                _dsPos.AcceptChanges();

                                                DbFunctionsAll.DoInsert(_dsPos.Tables["PosKart"], 0, 0, false);

                                                for (var i = 0; i <= _dsPos.Tables["PosLine"].Rows.Count - 1; i++)
                                                {
                                                    DbFunctionsAll.DoInsert(_dsPos.Tables["PosLine"], i, 0, false);
                                                }

                                                tbTotalBelob.Value = 0.00M;
                                                tbTotalBelobSalg.Value = _totalAmount;
                                                // As above, the park entry is removed last, after
                                                // the header and lines are back in the live tables.
                                                GlobalFunctionsFunc.DeletePosBonPark(bonToOpen);
                                            }
                                            #endregion

                                        }

                                        #endregion

                                        #endregion


                                    }
                                    else
                                    {
                                        //# Ingen parkeret bon /Meld fejl
                                        tbDisplay.Text = "";
                                        // The same message covers "nothing parked" and "parking
                                        // needs lines", because an empty receipt with no parked
                                        // entries ends up here.
                                        MessageBox.Show("- Der findes ingen parkerede bon/salg!\neller\n- Parkering af bon/salg, skal indeholde liner!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }

                                }

                            }
                        }
                        else if (paMedArbejderLogin.Visible)
                        {
                            //# Søg efter nummer
                            lMedarbejderFindesIkke.Visible = true;
                            tbDisplay.Text = "";
                            // Parking is refused while the login panel is visible; the message
                            // says an employee must be logged in.
                            MessageBox.Show("Parkering af boner!\n- Medarbejder skal være lukket ind, og salg skal indeholde mindst 1 linje\nfor at bon kan parkeres!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }

                        break;
                    #endregion

                    #region "knapusr4"
                    //# Det sidste salg genoptrykkes
                    case "knapusr4":

                        //# Søg nede i billedet: Ikke hvis der er opdateret med, x / + o.l.

                        if (!paMedArbejderLogin.Visible)
                        {

                            //# Må IKKe fungere når der er data i pos-Kart - Salgskræe

                            tbDisplay.Text = "";

                        }
                        else if (paMedArbejderLogin.Visible)
                        {
                            // The last receipt is reprinted only while the login panel is visible,
                            // and only when _dtPosKartSidsteSalgPrint holds exactly one row. With
                            // the panel hidden, the button just clears the display.
                            if (_dtPosKartSidsteSalgPrint.Rows.Count == 1)

                            {
                                //# Bon genoptrykkes, betaling for nuværende skal mindst komme frem! b_reciept_billag

                                using (var db = new db_conn(Name))
                                {

                                    // The receipt Id comes from the saved last-sale row. The
                                    // report detail is built for the PosReceipt tag with culture
                                    // "dk" and is sent to _defaultBonPrinter.
                                    string id = _dtPosKartSidsteSalgPrint.Rows[0]["Id"].ToString();
                                    string tag = "PosReceipt";
                                    string cul = "dk";
                                    string dia = "";
                                    var aaaa = new report_detail(null, tag, null, null, null, "dk", dia, db.da);
                                    aaaa.report_default_printer = _defaultBonPrinter;

                                    // print_pos_receipt returns success or failure. On failure the
                                    // message says a reprint is possible only right after the last
                                    // sale; the display is cleared either way.
                                    if (report_print.print_pos_receipt(aaaa, id, "", cul, db.da))
                                    {
                                        tbDisplay.Text = "";
                                    }
                                    else
                                    {
                                        tbDisplay.Text = "";
                                        MessageBox.Show("Udskrivning af sidste bon er kun mulig lige efter sidste salg!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                    }
                                }
                            }
                            else
                            {
                                //# Søg efter nummer
                                lMedarbejderFindesIkke.Visible = true;
                                // Without a saved last sale, only the not-found label is shown and
                                // nothing is printed.
                                tbDisplay.Text = "";

                            }
                        }

                        break;
                    #endregion

                    #region "knapusrmore1"
                    //# Gavekort
                    case "knapusrmore1":  //Gavekort

                        // Gift card sale. It uses the same guard pattern as pay-in, but with
                        // GiftCardsItemNo and dialog mode 2; no type id is stored.
                        if (!paMedArbejderLogin.Visible)
                        {
                            //# Kun hvis der er en værdi i opsætning

                            tbDisplay.Text = "";
                            if (_PosSettings.GiftCardsItemNo != "" && uGridItems.Rows.Count == 0)
                            {

                                var payInAmount = 0.00M;
                                string payOutText = "";

                                // In mode 2 the dialog's reason label is relabelled before it
                                // opens. The amount entered becomes the gift card's price.
                                var aForm = new LandaroPosPayOut(2); //# 2 = Gavekort
                                aForm.lAaasagsText.Text = "Indbetalings årsag";
                                aForm.Text = "Gavekort!";
                                var dr = aForm.ShowDialog();

                                decimal.TryParse(aForm.tbPayOutAmount.Value.ToString(), out payInAmount);
                                payOutText = aForm.cbPayOutType.Text;
                                aForm.Dispose();

                                if (dr == DialogResult.OK)
                                {

                                    if (_TestRun == true) MessageBox.Show("Opret et Gavekort Varenr.: " + _PosSettings.GiftCardsItemNo + " Beløb: " + payInAmount);

                                    // _giftCard is set on OK and is set back to false on Cancel
                                    // and on every warning or refusal path in this case.
                                    _giftCard = true;

                                    // The gift card item is entered with three EnterKanp steps:
                                    // item, description, price. Then F3 is queued unless direct
                                    // sale is set, and F8 in both cases.
                                    tbDisplay.Text = _PosSettings.GiftCardsItemNo; //Gavekort
                                    e.SuppressKeyPress = true;
                                    e.Handled = true;
                                    //# Vare (alm) er vel knappeindtastning
                                    EnterKanp();

                                    //# Beskrivelse
                                    tbBeskrivelse.Text = payOutText;
                                    EnterKanp();

                                    //# Beløb i pris
                                    tbPris.Value = payInAmount;
                                    e.SuppressKeyPress = true;
                                    e.Handled = true;

                                    //# av pris
                                    EnterKanp();

                                    //# Goto betaling
                                    if (!_DirectSaleF3)
                                    {
                                        SendKeys.Send("{F3}"); //# Goto betaling lokal
                                    }

                                    //# Gem /hvis der er nok opdatering af salgslinie & hoved
                                    SendKeys.Send("{F8}"); //# Gem /hvis der er nok opdatering af salgslinie & hoved

                                    //# Slut
                                }
                                else
                                {
                                    // A cancelled gift card resets the flag before clearing the
                                    // open receipt, so no gift card state is left over for the
                                    // next sale.
                                    _giftCard = false;

                                    //# Søg efter varer
                                    _fieldFocus = (int)FocusToField.Todo;
                                    if (!paMedArbejderLogin.Visible)
                                    {
                                        //# Ryd alt op og start nu med tom salg: Ryd alt i grid - Vise pos data på skærm - Luk suspendate box
                                        //# Slet alt
                                        if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                                        {
                                            using (var db = new db_conn(Name))
                                            {

                                                GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                                                _guidId = Guid.NewGuid();
                                                MakeNewBon(db.da);

                                                tbTotalBelob.Value = 0.00M;
                                                tbTotalBelobSalg.Value = 0.00M;

                                            }

                                        }

                                        ResetMedarbejderLogin();
                                        tbDisplay.Text = "";

                                    }
                                    else if (paMedArbejderLogin.Visible)
                                    {
                                        //# Søg efter nummer
                                        lMedarbejderFindesIkke.Visible = true;
                                        tbDisplay.Text = "";
                                    }

                                }

                            }
                            else
                            {
                                tbDisplay.Text = "";
                                // The flag is reset before the warnings, so a blocked attempt
                                // never leaves _giftCard true.
                                _giftCard = false;
                                if (_PosSettings.GiftCardsItemNo != "" && uGridItems.Rows.Count > 0)
                                {
                                    MessageBoxLandaro.Show("Advarsel: Ulovligt gavekort fra kasse!", "Gavekort må ikke oprettes sammen med andre salgslinjer!", "www.landaro.dk", "Slet alt, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBoxLandaro.Show("Advarsel: Gavekort fra kasse!", "Gavekort fra kassen, mangler opsætning!\n- Opsætning gøres i Dallelix/Tilpasning/Butiks opsætning/Gavekort varenummer!", "www.landaro.dk", "Luk kasse ned og foretag opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }

                        }
                        else if (paMedArbejderLogin.Visible)
                        {
                            // Refusal while logged out also resets the gift card flag.
                            _giftCard = false;
                            //# Søg efter nummer
                            lMedarbejderFindesIkke.Visible = true;
                            tbDisplay.Text = "";
                            MessageBoxLandaro.Show("Advarsel: Oprettelse af gavekort!", "Medarbejder skal være lukket ind, for at oprette Gavekort fra kassen!", "www.landaro.dk", "Luk ind og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }

                        break;
                    #endregion

                    // Three button words share one body. It only clears the display and shows the
                    // not-in-use notice; with the login panel visible the not-found label is shown
                    // as well.
                    case "knapusrmore2":
                    case "knapusrmore5":
                    case "knapusrmore6":
                        if (!paMedArbejderLogin.Visible)
                        {
                            tbDisplay.Text = "";
                            MessageBoxLandaro.Show("Information:!", "Denne knap/funktion er ikke i brug!", "www.landaro.dk", "Ingen yderligere information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (paMedArbejderLogin.Visible)
                        {
                            //# Søg efter nummer
                            lMedarbejderFindesIkke.Visible = true;
                            tbDisplay.Text = "";
                            MessageBoxLandaro.Show("Information:!", "Denne knap/funktion er ikke i brug!", "www.landaro.dk", "Ingen yderligere information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                        break;


                    #region "knapusrmore7"
                    //# Hævning (Dankort/Kontant)
                    case "knapusrmore7":

                        // Cash withdrawal. It reuses the pay-out item check and dialog mode 1, but
                        // instead of entering lines it runs the external RunDKEXE step for the
                        // amount.
                        if (!paMedArbejderLogin.Visible)
                        {
                            //# Kun hvis der er en værdi i opsætning
                            tbDisplay.Text = "";
                            // Like pay-out, withdrawal needs PaymentOutItemNo set and an empty
                            // grid. Otherwise the same two warnings are shown.
                            if (_PosSettings.PaymentOutItemNo != "" && uGridItems.Rows.Count == 0)
                            {

                                decimal payOutAmount = 0;
                                string payOutText = "";
                                _pay_in_or_out_id = 0;

                                var aForm = new LandaroPosPayOut(1); //# 1 = Udbetaling
                                aForm.Text = "Dankort/Hævning fra kassen!";
                                var dr = aForm.ShowDialog();

                                Decimal.TryParse(aForm.tbPayOutAmount.Value.ToString(), out payOutAmount);
                                payOutText = aForm.cbPayOutType.Text;
                                int.TryParse(aForm.cbPayOutType.Value.ToString(), out _pay_in_or_out_id);
                                aForm.Dispose();

                                if (dr == DialogResult.OK)
                                {
                                    // Only an amount above 0.00 goes on. Zero, which is also what
                                    // a blank amount parses to, or a negative amount gives a
                                    // warning and then the clear.
                                    if (payOutAmount > 0.00M)
                                    {
                                        _pay_in_or_out = true;
                                        // _outNoBookOk starts as false and becomes true only when
                                        // a single result row has been handled and its code is not
                                        // 8.
                                        var _outNoBookOk = false;
                                        var _outNoBook = payOutAmount;

                                        // Any stored pay data under the fixed key out_no_book is
                                        // deleted before the run. The same key is passed to
                                        // HandleReturnCode below.
                                        var dtDelete = DBPosFunc.delete_PosBonPayData_by_pos_kart_id("out_no_book"); //# Slet fra posbonpay Hvis der er noget med id for pos_kart = "out_no_book"
                                        //# Kald dkexe og afskub kassen
                                        if (DkExeFunc.RunDKEXE(_outNoBook))
                                        {
                                            // The external run's result is read back from its XML
                                            // into a table, and exactly one row is required to
                                            // read a return code.
                                            var _dt_retur_dkexe = DkExeFunc.ReadDkExeXml();

                                            if (_dt_retur_dkexe.Rows.Count == 1)
                                            {
                                                //# Læs og Handle på i0 xml'en som er læst ind i en datatabel her
                                                if (DKEXEHandle.HandleReturnCode(_dt_retur_dkexe, "out_no_book"))
                                                {
                                                    //# Alt ok, hvis den returnerer true.
                                                    //# Det vil sige at alle funktioner i DK-Exe programmet er kørt

                                                    var i_ReturnCode = 0;

                                                    // A code that is not a number parses to 0. Code 8
                                                    // keeps _outNoBookOk false; any other value, such as
                                                    // 9, 10 or 0, sets it true.
                                                    int.TryParse(_dt_retur_dkexe.Rows[0]["ReturnCode"].ToString(), out i_ReturnCode);

                                                    //# Check om værdien i filen fra: DkExe er korrekt, tag imod ! 
                                                    if (i_ReturnCode == 8) //#8:Kassen er lukket #Følgende er mulige #8:Kassen er lukket #9:Kasseskuffen er lukket #10:Brugeren har trykket Kontanter/til kasserer
                                                    {
                                                        //# Afsendelse kasse/DK-Exe er kørt, men kassen er lukket
                                                    }
                                                    else
                                                    {
                                                        _outNoBookOk = true;
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                //# Intet svar fra DK-Exe programmet
                                                _outNoBookOk = false;
                                                // No single result row leaves this handler at once.
                                                // The receipt and display are left as they are, and
                                                // the buKeyLeft click at the end of this case is
                                                // skipped.
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // A failed RunDKEXE call does not return early; the
                                            // clear and the button move below still run.
                                            _outNoBookOk = false;
                                        }

                                        #region Opdater listen og t

                                        // The receipt is cleared whether or not the external run
                                        // succeeded, so each withdrawal attempt ends with a new
                                        // empty receipt.
                                        _fieldFocus = (int)FocusToField.Todo;

                                        if (!paMedArbejderLogin.Visible)
                                        {
                                            //# Ryd alt op og start nu med tom salg: Ryd alt i grid - Vise pos data på skærm - Luk suspendate box

                                            //# Slet alt
                                            if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                                            {
                                                using (var db = new db_conn(Name))
                                                {

                                                    GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                                                    _guidId = Guid.NewGuid();
                                                    MakeNewBon(db.da);

                                                    tbTotalBelob.Value = 0.00M;
                                                    tbTotalBelobSalg.Value = 0.00M;
                                                }

                                            }

                                            ResetMedarbejderLogin();
                                            tbDisplay.Text = "";
                                        }
                                        else if (paMedArbejderLogin.Visible)
                                        {
                                            //# Søg efter nummer
                                            lMedarbejderFindesIkke.Visible = true;
                                            tbDisplay.Text = "";
                                        }

                                        #endregion
                                    }
                                    else
                                    {
                                        // A non-positive amount is warned about and then cleared
                                        // like a cancelled dialog.
                                        MessageBoxLandaro.Show("Advarsel: Ulovlig udbetaling fra kasse!", "Udbetaling må skal være > 0!", "www.landaro.dk", "Slet alt, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                        //# Søg efter varer
                                        _fieldFocus = (int)FocusToField.Todo;
                                        if (!paMedArbejderLogin.Visible)
                                        {
                                            //# Ryd alt op og start nu med tom salg: Ryd alt i grid - Vise pos data på skærm - Luk suspendate box
                                            //# Slet alt
                                            if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                                            {
                                                using (var db = new db_conn(Name))
                                                {

                                                    GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                                                    _guidId = Guid.NewGuid();
                                                    MakeNewBon(db.da);

                                                    tbTotalBelob.Value = 0.00M;
                                                    tbTotalBelobSalg.Value = 0.00M;

                                                }

                                            }

                                            ResetMedarbejderLogin();
                                            tbDisplay.Text = "";

                                        }
                                        else if (paMedArbejderLogin.Visible)
                                        {
                                            //# Søg efter nummer
                                            lMedarbejderFindesIkke.Visible = true;
                                            tbDisplay.Text = "";
                                        }

                                        //# Slut
                                    }
                                }
                                else
                                {
                                    //# Søg efter varer
                                    _fieldFocus = (int)FocusToField.Todo;
                                    if (!paMedArbejderLogin.Visible)
                                    {
                                        //# Ryd alt op og start nu med tom salg: Ryd alt i grid - Vise pos data på skærm - Luk suspendate box
                                        //# Slet alt
                                        if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                                        {
                                            using (var db = new db_conn(Name))
                                            {

                                                GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                                                _guidId = Guid.NewGuid();
                                                MakeNewBon(db.da);

                                                tbTotalBelob.Value = 0.00M;
                                                tbTotalBelobSalg.Value = 0.00M;

                                            }

                                        }

                                        ResetMedarbejderLogin();
                                        tbDisplay.Text = "";

                                    }
                                    else if (paMedArbejderLogin.Visible)
                                    {
                                        //# Søg efter nummer
                                        lMedarbejderFindesIkke.Visible = true;
                                        tbDisplay.Text = "";
                                    }
                                }
                            }
                            else
                            {
                                if (_PosSettings.PaymentOutItemNo != "" && uGridItems.Rows.Count > 0)
                                {
                                    MessageBoxLandaro.Show("Advarsel: Ulovlig udbetaling fra kasse!", "Udbetaling må ikke foretages sammen med andre salgslinjer!", "www.landaro.dk", "Slet alt, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBoxLandaro.Show("Advarsel: Udbetaling fra kasse!", "Udbetaling fra kassen, mangler opsætning!\n- Opsætning gøres i Dallelix/Tilpasning/Butiks opsætning/Udbetalings varenummer!", "www.landaro.dk", "Luk kasse ned og foretag opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }

                        }
                        else if (paMedArbejderLogin.Visible)
                        {
                            //# Søg efter nummer
                            lMedarbejderFindesIkke.Visible = true;
                            tbDisplay.Text = "";
                            MessageBoxLandaro.Show("Advarsel: Udbetaling fra kasse!", "Medarbejder skal være lukket ind, for at lave Udbetaling fra kassen!", "www.landaro.dk", "Luk ind og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }

                        // This runs after every path of the withdrawal case except the early
                        // return on a missing DK-Exe reply, and moves the F1–F4 function buttons
                        // back to the left side.
                        buKeyLeft.PerformClick();  //Flyt alle F1-F4 funktions knapper til venstre side
                        break;
                    #endregion

                    #region "knapusrmore3"
                    //# Udvalg/leveringer
                    case "knapusrmore3":

                        // Puts the entered lines aside as a selection for a customer: a numbered
                        // selection record is created, the receipt is copied to Committee tables,
                        // a slip is printed and the receipt is cleared.
                        if (!paMedArbejderLogin.Visible)
                        {

                            // -1 means no selection number has been drawn yet. It is replaced only
                            // when exactly one address row is found.
                            var debitorToFak_tmp = -1;

                            if (_TestRun == true) MessageBox.Show("Parkering af bon");

                            //# Skal Bon parkeres?
                            if (_dsPos.Tables["PosLine"].Rows.Count > 0)
                            {
                                //# ja den skal ikke parkeres men debitoren skal parkeres !!
                                var _AddressesForm_result_ok = false;
                                // The live receipt's Id is read before the customer dialog opens
                                // and is stored as BonId on the selection record.
                                var _bonId = _dsPos.Tables["PosKart"].Rows[0]["Id"].ToString();

                                // The address dialog searches debitors, starting from the current
                                // _debitorToFak. Its selected grid row decides which address is
                                // used.
                                var aForm = new AddressesForm(_debitorToFak, "debitor", -1); //Søg på debitorer

                                var dr = aForm.ShowDialog();
                                if (dr == DialogResult.OK)
                                {
                                    // OK with no active row shows an address error and leaves the
                                    // result false, which leads to the clear below.
                                    if (aForm.gridDebitor.ActiveRow != null)
                                    {
                                        using (var db = new db_conn(Name))
                                        {
                                            // The selected row's addresse_id is looked up again.
                                            // Anything other than exactly one match leaves the
                                            // result false and clears the receipt.
                                            var dk = db_addresses_func.get_addresse_by_id(aForm.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", db.da);

                                            try
                                            {
                                                if (dk.Rows.Count == 1)
                                                {
                                                    #region Indsæt data til udvalg

                                                    //# Find næste udvalg nr
                                                    debitorToFak_tmp = BookingFuncs.NummerSerie_Next_No("PosUdvalg", "Salg");

                                                    //# Indsæt data til udvalg
                                                    var dtPosUdvalg = DBPosFunc.GetPosCustomerCommitteeById(0);
                                                    // The table fetched for id 0 supplies the columns
                                                    // for the new row. DoInsert is called with index 0,
                                                    // so the new row has to be that table's first row.
                                                    var dr2 = dtPosUdvalg.NewRow();

                                                    dr2["Company"] = GlobalVar.ActiveId;
                                                    dr2["BonId"] = _bonId;
                                                    dr2["CommitteeNo"] = debitorToFak_tmp;
                                                    dr2["CommitteeDate"] = DateTime.Today;
                                                    // DebitorNr takes _debitorToFak, the value passed
                                                    // into the dialog, while the name, address and
                                                    // addresse_id come from the looked-up row.
                                                    dr2["DebitorNr"] = _debitorToFak;
                                                    dr2["Name"] = dk.Rows[0]["name"].ToString();
                                                    dr2["Adresse1"] = dk.Rows[0]["addr_1"].ToString();
                                                    dr2["Adresse2"] = dk.Rows[0]["addr_2"].ToString();
                                                    dr2["PostNr"] = dk.Rows[0]["zipcode"].ToString();
                                                    dr2["Bynavn"] = dk.Rows[0]["city"].ToString();
                                                    dr2["Telefon"] = dk.Rows[0]["phone"].ToString();
                                                    dr2["UserPosId"] = _medarbejderId;
                                                    dr2["KasseNo"] = _kasseNummerUsedInt;
                                                    dr2["addresse_id"] = dk.Rows[0]["addresse_id"];

                                                    dtPosUdvalg.Rows.Add(dr2);
                                                    dtPosUdvalg.AcceptChanges();
                                                    // Unlike the other inserts in this handler, this
                                                    // call passes 1 and true as its last two arguments.
                                                    DbFunctionsAll.DoInsert(dtPosUdvalg, 0, 1, true);


                                                    #endregion

                                                    _AddressesForm_result_ok = true;
                                                }
                                                else
                                                {
                                                    _AddressesForm_result_ok = false;
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // Any exception while drawing the number or storing
                                                // the row is shown, and the live receipt is kept.
                                                _AddressesForm_result_ok = false;
                                                MessageBoxLandaro.Show("Fejl!", "Udvalg kunne ikke oprettes: " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                // The dialog is disposed here because the return
                                                // below skips the Dispose that follows the dialog
                                                // block.
                                                aForm.Dispose();
                                                tbDisplay.Text = "";
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An OK with no chosen row gives a delivery address error,
                                        // and the receipt is then cleared by the failure branch.
                                        MessageBoxLandaro.Show("Fejl!", "Leveringsadresse fejl. Prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        _AddressesForm_result_ok = false;
                                    }
                                }

                                // The dialog is disposed on every path that reaches this point,
                                // whether it was OK or Cancel.
                                aForm.Dispose();

                                // Without a successful insert, the else branch below clears the
                                // receipt. Cancelling the customer dialog therefore discards
                                // the entered lines without storing them.
                                if (_AddressesForm_result_ok)
                                {
                                    using (var db = new db_conn(Name))
                                    {

                                        var userName = "";
                                        // The live header gets today's date and is committed. The
                                        // Committee copy made next overwrites BonDate with the
                                        // current time.
                                        _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DateTime.Today;  //# Til udvalg så sættes datoen nu som horisont
                                        _dsPos.AcceptChanges();

                                        #region CursorPosKart

                                        _dtPosKartPark.Rows.Clear();
                                        // As with parking, the header copy is renamed
                                        // PosKartCommittee so that DoInsert writes it to the
                                        // selection tables.
                                        _dtPosKartPark = _dsPos.Tables["PosKart"].Copy();
                                        _dtPosKartPark.TableName = "PosKartCommittee";
                                        _dtPosKartPark.Rows[0]["BonDate"] = DateTime.Now;
                                        userName = _dtPosKartPark.Rows[0]["UserName"].ToString();
                                        _dtPosKartPark.AcceptChanges();

                                        DbFunctionsAll.DoInsert(_dtPosKartPark, 0, 0, false);

                                        #endregion

                                        #region CursorPosLine

                                        _dtPosLinesPark.Rows.Clear();
                                        // The lines are copied into a table renamed
                                        // PosLineCommittee and inserted one per row index.
                                        _dtPosLinesPark = _dsPos.Tables["PosLine"].Copy();
                                        _dtPosLinesPark.TableName = "PosLineCommittee";
                                        _dtPosLinesPark.AcceptChanges();

                                        for (var i = 0; i <= _dtPosLinesPark.Rows.Count - 1; i++)
                                        {
                                            DbFunctionsAll.DoInsert(_dtPosLinesPark, i, 0, false);
                                        }

                                        tbDisplay.Text = "";

                                        #endregion

                                        #region PosCommittee

                                        // The selection slip is printed for the receipt Id with
                                        // the drawn selection number as an extra argument.
                                        var id = _dsPos.Tables["PosKart"].Rows[0]["Id"].ToString();
                                        string tag = "PosCommittee";
                                        string cul = "dk";
                                        string dia = "";
                                        var aaaa = new report_detail(null, tag, null, null, null, "dk", dia, db.da);
                                        aaaa.report_default_printer = _defaultBonPrinter;

                                        // Whether or not printing succeeds, the selection already
                                        // exists. Only the message title says whether it was also
                                        // printed.
                                        if (report_print.print_pos_committee(aaaa, id, "", cul, debitorToFak_tmp.ToString(), db.da))
                                        {
                                            MessageBoxLandaro.Show("Udvalg er oprette/printet!", "Der er oprettet en udvalgsbon til kunde med nummer: ( " + debitorToFak_tmp + " )!", "www.landaro.dk", "Udvalg!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else
                                        {
                                            MessageBoxLandaro.Show("Udvalg er oprette!", "Der er oprettet en udvalgsbon til kunde med nummer: ( " + debitorToFak_tmp + " )!", "www.landaro.dk", "Udvalg!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }


                                        #endregion

                                        #region Opdater listen og t

                                        //# Søg efter varer
                                        _fieldFocus = (int)FocusToField.Todo;

                                        // After the selection is stored, the receipt is cleared
                                        // using the same connection's adapter, ready for the next
                                        // sale.
                                        if (!paMedArbejderLogin.Visible)
                                        {
                                            //# Ryd alt op og start nu med tom salg: Ryd alt i grid - Vise pos data på skærm - Luk suspendate box
                                            //# Slet alt
                                            if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                                            {

                                                GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                                                _guidId = Guid.NewGuid();
                                                MakeNewBon(db.da);

                                                tbTotalBelob.Value = 0.00M;
                                                tbTotalBelobSalg.Value = 0.00M;

                                            }

                                            ResetMedarbejderLogin();
                                            tbDisplay.Text = "";

                                        }
                                        else if (paMedArbejderLogin.Visible)
                                        {
                                            //# Søg efter nummer
                                            lMedarbejderFindesIkke.Visible = true;
                                            tbDisplay.Text = "";
                                        }

                                        #endregion
                                    }

                                }
                                else
                                {
                                    //# Søg efter varer
                                    _fieldFocus = (int)FocusToField.Todo;
                                    // A failed or cancelled selection also clears the receipt,
                                    // without storing the lines.
                                    if (!paMedArbejderLogin.Visible)
                                    {
                                        //# Ryd alt op og start nu med tom salg: Ryd alt i grid - Vise pos data på skærm - Luk suspendate box
                                        //# Slet alt
                                        if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                                        {
                                            using (var db = new db_conn(Name))
                                            {

                                                GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                                                _guidId = Guid.NewGuid();
                                                MakeNewBon(db.da);

                                                tbTotalBelob.Value = 0.00M;
                                                tbTotalBelobSalg.Value = 0.00M;

                                            }

                                        }

                                        ResetMedarbejderLogin();
                                        tbDisplay.Text = "";

                                    }
                                    else if (paMedArbejderLogin.Visible)
                                    {
                                        //# Søg efter nummer
                                        lMedarbejderFindesIkke.Visible = true;
                                        tbDisplay.Text = "";
                                    }

                                }


                            }
                            else
                            {
                                //# Intet i bonen endnu
                                tbDisplay.Text = "";
                                // A receipt without lines cannot become a selection; the message
                                // asks for the items to be entered first.
                                MessageBoxLandaro.Show("Vare i udvalg!", "Tast de vare ind som kunde skal have i udvalg!", "www.landaro.dk", "Vare i udvalg!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            }



                        }
                        else if (paMedArbejderLogin.Visible)
                        {
                            //# Søg efter nummer
                            lMedarbejderFindesIkke.Visible = true;
                            tbDisplay.Text = "";
                            MessageBoxLandaro.Show("Vare til udvalg!", "- Medarbejder skal være lukket ind,\nog salg skal indeholde mindst 1 linje, for at vare kan gives i udvalg!", "www.landaro.dk", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }

                        break;
                    #endregion

                    #region "knapusrmore4"
                    //# Udvalg hente varer
                    case "knapusrmore4":

                        // Fetches a stored customer selection back into an empty receipt, the
                        // counterpart of knapusrmore3.
                        if (!paMedArbejderLogin.Visible)
                        {
                            if (_TestRun == true) MessageBox.Show("Parkering af bon");

                            //# Skal Bon parkeres?
                            if (_dsPos.Tables["PosLine"].Rows.Count > 0)
                            {
                                //# Der er linjer i bonen, udvalg skal hentes med en ny bon
                                tbDisplay.Text = "";
                                // A receipt that already has lines is refused, so a selection
                                // always opens into a new receipt.
                                MessageBoxLandaro.Show("Vare i udvalg!", "Vare i udvalg skal hentes med en helt ny bon!", "www.landaro.dk", "Vare i udvalg!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                //# Find ud af, om der ligger noget i udvalg (hent)
                                var dtPosupdv = DBPosFunc.GetPosCustomerCommitteeById();

                                // All stored selections are loaded. With none, the no-items
                                // message is shown and nothing changes.
                                if (dtPosupdv.Rows.Count > 0)
                                {
                                    var bonId = "";
                                    tbDisplay.Text = "";

                                    if (_TestRun == true) MessageBox.Show("Hent vare i udvalg! Her kommer et list billede!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    //# Hent vare i Udvalg!
                                    //# Find vare i udvalg

                                    var debitorFoundString = "";

                                    // The picker shows a copy of the selections and searches on
                                    // number, name, address, postcode and town.
                                    var fooddo = new GlobalFormLib.SelectSearchFromGridForm_2();
                                    fooddo._dtValgFra = dtPosupdv.Copy();
                                    fooddo._field1_name = "CommitteeNo";
                                    fooddo._field1_title = "Nr";
                                    fooddo._field1_search = true;
                                    fooddo._field1_convert = false;
                                    fooddo._field2_name = "Name";
                                    fooddo._field2_title = "Navn";
                                    fooddo._field2_search = true;
                                    fooddo._field2_convert = false;
                                    fooddo._field3_name = "Adresse1";
                                    fooddo._field3_title = "Adresse";
                                    fooddo._field3_search = true;
                                    fooddo._field3_convert = false;
                                    fooddo._field4_name = "PostNr";
                                    fooddo._field4_title = "Postnr.";
                                    fooddo._field4_search = true;
                                    fooddo._field4_convert = false;
                                    fooddo._field5_name = "Bynavn";
                                    fooddo._field5_title = "By";
                                    fooddo._field5_search = true;
                                    fooddo._field5_convert = false;

                                    fooddo.tbSearchText.Focus();
                                    var dr = fooddo.ShowDialog();
                                    if (dr == DialogResult.OK)
                                    {
                                        // BonId is taken from the active row only on OK. Otherwise
                                        // bonId stays empty.
                                        debitorFoundString = fooddo.gridValgFrom.ActiveRow.Cells["BonId"].Value.ToString();

                                    }

                                    if (debitorFoundString != "")
                                    {
                                        bonId = debitorFoundString;
                                    }

                                    fooddo.Dispose();

                                    //# -------------------------

                                    var dtPosKap = DBPosFunc.GetPosKartCommitteeForId(bonId);

                                    // bonId is still empty when the picker was cancelled and is
                                    // passed to the lookup as it is. bonToOpen below checks for
                                    // empty before anything is changed.
                                    if (dtPosKap.Rows.Count > 0)
                                    {
                                        tbDisplay.Text = "";
                                        if (_TestRun == true) MessageBox.Show("Hent parkeret bon/salg! Her kommer et list billede!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                        #region Hent parkeret bon

                                        #region Find parkeret bon

                                        var bonToOpen = bonId;

                                        if (bonToOpen != "")
                                        {

                                            if (_TestRun == true) MessageBox.Show("Valgt bon: (" + bonToOpen + ")", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                            #region Bon valgt

                                            // As with parked receipts, this branch deletes the
                                            // current stored receipt first. The else branch has no
                                            // header to delete.
                                            if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                                            {
                                                GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());

                                                _guidId = Guid.Empty;
                                                // _guidId takes the selection's receipt id; a value
                                                // that is not a Guid leaves Guid.Empty.
                                                Guid.TryParse(bonToOpen, out _guidId);

                                                // MakeNewBonCommittee takes only the id. Afterwards
                                                // the header's AmountTotal is read as the retrieved
                                                // total.
                                                MakeNewBonCommittee(bonToOpen);

                                                var _totalAmount = 0.00M;
                                                Decimal.TryParse(_dsPos.Tables["PosKart"].Rows[0]["AmountTotal"].ToString(), out _totalAmount);

                                                //# Opdater til ikke park
                                                _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DBNull.Value;
                                                // BonDate is cleared and the data committed before
                                                // the header and lines are inserted back as the live
                                                // receipt.
                                                _dsPos.EndInit();
                                                _dsPos.AcceptChanges();

                                                DbFunctionsAll.DoInsert(_dsPos.Tables["PosKart"], 0, 0, false);

                                                for (var i = 0; i <= _dsPos.Tables["PosLine"].Rows.Count - 1; i++)
                                                {
                                                    DbFunctionsAll.DoInsert(_dsPos.Tables["PosLine"], i, 0, false);
                                                }

                                                tbTotalBelob.Value = 0.00M;
                                                // The sale total shows the selection's AmountTotal,
                                                // and the paid amount starts at 0.00.
                                                tbTotalBelobSalg.Value = _totalAmount;


                                                // The selection record is deleted only after the
                                                // live inserts, so if an insert fails the selection
                                                // stays stored.
                                                GlobalFunctionsFunc.DeletePosBonCommittee(bonToOpen);
                                            }
                                            else
                                            {
                                                _guidId = Guid.Empty;
                                                Guid.TryParse(bonToOpen, out _guidId);
                                                MakeNewBonCommittee(bonToOpen);

                                                var _totalAmount = 0.00M;
                                                Decimal.TryParse(_dsPos.Tables["PosKart"].Rows[0]["AmountTotal"].ToString(), out _totalAmount);

                                                //# Opdater til ikke park
                                                _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DBNull.Value;
                                                _dsPos.EndInit();
                                                _dsPos.AcceptChanges();

                                                DbFunctionsAll.DoInsert(_dsPos.Tables["PosKart"], 0, 0, false);

                                                for (var i = 0; i <= _dsPos.Tables["PosLine"].Rows.Count - 1; i++)
                                                {
                                                    DbFunctionsAll.DoInsert(_dsPos.Tables["PosLine"], i, 0, false);
                                                }

                                                tbTotalBelob.Value = 0.00M;
                                                tbTotalBelobSalg.Value = _totalAmount;
                                                GlobalFunctionsFunc.DeletePosBonCommittee(bonToOpen);
                                            }
                                            #endregion

                                        }

                                        #endregion

                                        #endregion


                                    }
                                    else
                                    {
                                        //# Ingen parkeret bon /Meld fejl
                                        tbDisplay.Text = "";
                                        // This message appears when the chosen id matched no
                                        // selection receipt. The same text is used when no
                                        // selections exist at all.
                                        MessageBox.Show("- Der findes ingen vare i udvalg!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                    }


                                    //# -------------------------

                                }
                                else
                                {
                                    //# Ingen parkeret bon /Meld fejl
                                    tbDisplay.Text = "";
                                    MessageBox.Show("- Der findes ingen vare i udvalg!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                }

                            }



                        }
                        else if (paMedArbejderLogin.Visible)
                        {
                            //# Søg efter nummer
                            lMedarbejderFindesIkke.Visible = true;
                            tbDisplay.Text = "";
                            // Fetching a selection is refused while the login panel is visible.
                            MessageBoxLandaro.Show("Vare fra udvalg!", "- Medarbejder skal være lukket ind,\nog salg skal indeholde mindst 1 linje, for at vare kan gives i udvalg!", "www.landaro.dk", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }


                        break;
                    #endregion


                    // Any other text, such as an item number, quantity or function-key text, is
                    // handed to EnterKanp. The Return is consumed so it is not also typed into the
                    // box.
                    default:
                        //F1, F2, F3, F4 og Ændr Kasse (F9) uanset om det er gyldigt
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        EnterKanp();

                        break;
                }

                #endregion

            }

            #endregion

        }
        //** SPECIAL KNAP (SLUT)
        #endregion
    }
}
