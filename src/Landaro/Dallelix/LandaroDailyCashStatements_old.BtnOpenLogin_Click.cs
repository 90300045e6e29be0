/*
 * Handles the keyboard and value events of a cash-count form, where the operator enters how many
 * of each coin and note were counted, and gates that entry behind an employee login for a chosen
 * date. Each count editor passes its count box, its amount box and a "*factor" string with a comma
 * decimal to CalculateAntal. CalculateTotal and then CalculateAfterIndtastOptael then refresh the
 * totals, in that order. The login button looks up the employee and queries the existing counts,
 * and it reads the cash account balance when finance is used. It then runs date and balance checks
 * before enabling the count fields. A print handler sends the counted statement for the selected
 * date to the default bon printer.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Utilities;
using System;
using System.Data;
using System.Windows.Forms;

namespace Landaro.Dallelix
{
    public partial class LandaroDailyCashStatements_old : Form
    {
        #region EventHandling



        /// <summary>
        /// For the 50 kr editor, Return, Down and Up commit the count and move focus along the
        /// denomination chain. Up goes to 20 kr, while Return and Down go to 100 kr.
        /// </summary>
        private void tbOptael50kr_KeyDown(object sender, KeyEventArgs e)
        {
            // Only these three keys are handled; any other key reaches the editor unchanged for
            // normal typing.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // Marking the key handled and suppressed keeps the Return or arrow from also being
                // passed to the editor as a key press, so only the focus move below takes effect.
                e.SuppressKeyPress = true;
                e.Handled = true;

                // The factor string is "*" plus the face value with a comma as decimal separator,
                // so the 50 kr count is paired with "*50,00" and its amount box. Totals are
                // recalculated afterwards so they include the new row amount.
                CalculateAntal(tbOptael50kr, tbOptael50krBelob, "*50,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                // Up moves back one denomination; Return and Down move forward.
                if (e.KeyCode == Keys.Up)
                {
                    tbOptael20kr.Focus();
                    tbOptael20kr.SelectAll();
                }
                else
                {
                    tbOptael100kr.Focus();
                    tbOptael100kr.SelectAll();
                }
            }
        }
        /// <summary>
        /// Same pattern for 100 kr: Up returns to 50 kr, and Return and Down go on to 200 kr.
        /// </summary>
        private void tbOptael100kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                CalculateAntal(tbOptael100kr, tbOptael100krBelob, "*100,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                if (e.KeyCode == Keys.Up)
                {
                    tbOptael50kr.Focus();
                    tbOptael50kr.SelectAll();
                }
                else
                {
                    tbOptael200kr.Focus();
                    tbOptael200kr.SelectAll();
                }
            }
        }
        /// <summary>
        /// Same pattern for 200 kr: Up goes to 100 kr, and Return and Down go to 500 kr.
        /// </summary>
        private void tbOptael200kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                CalculateAntal(tbOptael200kr, tbOptael200krBelob, "*200,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                if (e.KeyCode == Keys.Up)
                {
                    tbOptael100kr.Focus();
                    tbOptael100kr.SelectAll();
                }
                else
                {
                    tbOptael500kr.Focus();
                    tbOptael500kr.SelectAll();
                }
            }
        }
        /// <summary>
        /// Same pattern for 500 kr: Up goes to 200 kr, and Return and Down go to 1000 kr.
        /// </summary>
        private void tbOptael500kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                CalculateAntal(tbOptael500kr, tbOptael500krBelob, "*500,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                if (e.KeyCode == Keys.Up)
                {
                    tbOptael200kr.Focus();
                    tbOptael200kr.SelectAll();
                }
                else
                {
                    tbOptael1000kr.Focus();
                    tbOptael1000kr.SelectAll();
                }
            }
        }
        /// <summary>
        /// Same pattern for 1000 kr: Up goes to 500 kr, and Return and Down go to the secondary
        /// currency field.
        /// </summary>
        private void tbOptael1000kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                CalculateAntal(tbOptael1000kr, tbOptael1000krBelob, "*1000,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                if (e.KeyCode == Keys.Up)
                {
                    tbOptael500kr.Focus();
                    tbOptael500kr.SelectAll();
                }
                else
                {
                    tbOptaelValuta.Focus();
                    tbOptaelValuta.SelectAll();
                }
            }
        }
        /// <summary>
        /// End of the chain: Return and Down wrap round to the 50 øre field, which is where focus
        /// starts after login, and Up returns to 1000 kr.
        /// </summary>
        private void tbOptaelValuta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                // The factor comes from SecondaryCurrencyRate, with any "." in its text replaced
                // by "," so it matches the comma form of the fixed factors. For example, a rate
                // printed as 7.45 becomes "*7,45".
                CalculateAntal(tbOptaelValuta, tbOptaelValutaBelob, "*" + SecondaryCurrencyRate.ToString().Replace(".", ","));
                CalculateTotal();
                CalculateAfterIndtastOptael();

                if (e.KeyCode == Keys.Up)
                {
                    tbOptael1000kr.Focus();
                    tbOptael1000kr.SelectAll();
                }
                else
                {
                    tbOptael50Ore.Focus();
                    tbOptael50Ore.SelectAll();
                }
            }
        }
        /// <summary>
        /// Shared ValueChanged handler for the count editors. It picks the denomination by the
        /// sender's Name, so an editor whose Name is not listed gets no row amount. The cast throws
        /// InvalidCastException if the handler is wired to a control that is not an
        /// UltraNumericEditor.
        /// </summary>
        private void tbAmount_ValueChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraNumericEditor o = (Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender;
            switch (o.Name)
            {

                case "tbOptael50Ore":
                    CalculateAntal(tbOptael50Ore, tbOptael50OreBelob, "*0,50");
                    break;
                case "tbOptael1kr":
                    CalculateAntal(tbOptael1kr, tbOptael1krBelob, "*1,00");
                    break;
                case "tbOptael2kr":
                    CalculateAntal(tbOptael2kr, tbOptael2krBelob, "*2,00");
                    break;
                case "tbOptael5kr":
                    CalculateAntal(tbOptael5kr, tbOptael5krBelob, "*5,00");
                    break;
                case "tbOptael10kr":
                    CalculateAntal(tbOptael10kr, tbOptael10krBelob, "*10,00");
                    break;
                case "tbOptael20kr":
                    CalculateAntal(tbOptael20kr, tbOptael20krBelob, "*20,00");
                    break;
                case "tbOptael50kr":
                    CalculateAntal(tbOptael50kr, tbOptael50krBelob, "*50,00");
                    break;
                case "tbOptael100kr":
                    CalculateAntal(tbOptael100kr, tbOptael100krBelob, "*100,00");
                    break;
                case "tbOptael200kr":
                    CalculateAntal(tbOptael200kr, tbOptael200krBelob, "*200,00");
                    break;
                case "tbOptael500kr":
                    CalculateAntal(tbOptael500kr, tbOptael500krBelob, "*500,00");
                    break;
                case "tbOptael1000kr":
                    CalculateAntal(tbOptael1000kr, tbOptael1000krBelob, "*1000,00");
                    break;
                case "tbOptaelValuta":
                    CalculateAntal(tbOptaelValuta, tbOptaelValutaBelob, "*" + SecondaryCurrencyRate.ToString().Replace(".", ","));
                    break;
                // Unknown names skip the row amount but still reach the total recalculation below.
                default:
                    break;
            }
            // Totals are recalculated after every value change, whichever row changed.
            CalculateTotal();
            CalculateAfterIndtastOptael();
        }
        /// <summary>
        /// Records which count editor has focus in _fieldFocusName and selects its text, so typing
        /// replaces the old count.
        /// </summary>
        private void tbAmount_Enter(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraNumericEditor o = (Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender;
            _fieldFocusName = o.Name;
            o.SelectAll();
        }
        private void cbDatoForStatement_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Selects the whole date when the date editor gets focus, so typing replaces it.
        /// </summary>
        private void cbDatoForStatement_Enter(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraDateTimeEditor o = (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender;
            o.SelectAll();
        }
        /// <summary>
        /// Logs an employee in for counting on the chosen date. When the not-found label is showing
        /// from an earlier failure, the click only resets the login. Otherwise an empty number just
        /// refocuses the number box. A number is checked against the employee table and then the
        /// date and balance rules, and only a pass enables the count fields.
        /// </summary>
        private void BtnOpenLogin_Click(object sender, EventArgs e)
        {
            if (!lMedarbejderFindesIkke.Visible)
            {
                if (tbMedarbejderNo.Text != "")
                {
                    lMedarbejderFindesIkke.Visible = false;

                    // The previous identity is cleared before the lookup, so a failed lookup
                    // cannot leave an earlier name in place.
                    _medarbejderName = "";
                    _medarbejderId = -1;

                    // If the text is not a number, TryParse sets _medarbejderId to 0 rather than
                    // -1, and the lookup then runs for id 0.
                    Int32.TryParse(tbMedarbejderNo.Text, out _medarbejderId);
                    _dtMedarbejderOne = DBMedarbejderFunc.GetPosMedarbejder(_medarbejderId);

                    // Exactly one matching row is required; zero rows or several rows count as an
                    // unknown employee.
                    if (_dtMedarbejderOne.Rows.Count == 1)
                    {
                        DateTime d1temp = new DateTime(2000, 1, 1);
                        DateTime.TryParse(cbDatoForStatement.Value.ToString(), out d1temp);
                        DateTime thisDate = d1temp;
                        // thisDate and nextDate bound the selected day for the counted query
                        // below.
                        DateTime nextDate = d1temp.AddDays(1);

                        DataTable dtExistingPosCount = new DataTable();
                        DataTable dtExistingPosCountLatest = new DataTable();
                        // This stays at 1 Jan 2000 when the register has no count at all, so a
                        // first count on any later date raises the gap prompt below.
                        DateTime SidsteKasseOpdateringsDato = new DateTime(2000, 1, 1);

                        // The three count queries share one connection and its command.
                        using (db_conn ex = new db_conn())
                        {
                            _dtPosCounted = db_pos_func.GetPosCounted(thisDate, nextDate, CashRegister, ex._sqlCommand);
                            // Any row here means a count already exists after the selected date
                            // for this register.
                            dtExistingPosCount = db_pos_func.GetPosCountedAfterThisDate(thisDate, CashRegister, ex._sqlCommand);
                            dtExistingPosCountLatest = db_pos_func.GetPosCountedLatest(CashRegister, ex._sqlCommand);
                            if (dtExistingPosCountLatest.Rows.Count > 0)
                            {
                                // The date of the last count is read from row 0 of the
                                // latest-count query.
                                DateTime.TryParse(dtExistingPosCountLatest.Rows[0]["CountDate"].ToString(), out SidsteKasseOpdateringsDato);
                            }
                        }

                        decimal kasseSaldoOld = 0.00M;
                        // The account balance is only read when finance is in use. Otherwise it
                        // stays 0, and the negative-balance check cannot fail.
                        if (_financeUsedBit)
                        {
                            using (db_conn ex = new db_conn())
                            {
                                // Reads the balance of the cash account named in
                                // FinansKontoBehold, from the first row of _dtPosKasseKart, from
                                // GlobalVar.FromYear up to the selected date.
                                kasseSaldoOld = db_finance_poster_func.GetKontoSaldo(_dtPosKasseKart.Rows[0]["FinansKontoBehold"].ToString(),
                                Convert.ToDateTime(GlobalVar.FromYear), thisDate, true, ex._sqlCommand);
                            }
                        }
                        
                        // The checks run in a fixed order: future date, gap, later counts,
                        // negative account balance, then negative opening balance. Only the first
                        // failing check shows a message. The gap prompt is shown only when the
                        // later checks would pass, so confirming a gap cannot skip them.
                        if (thisDate > DateTime.Today)
                        {
                            // Counting for a future date is refused before any other check is
                            // made.
                            LandaroMessageBox.Show("Kasseoptælling for dato (" + thisDate.ToShortDateString() + ") må ikke være > d.d.!", "Advarsel: Ulovlig dato!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            // Each refusal clears the number box and the identity, shows the
                            // not-found label and sets a status line. The visible label makes the
                            // next click take the reset branch.
                            tbMedarbejderNo.Text = "";
                            _loggedIn = false;
                            _medarbejderName = "";
                            _medarbejderId = -1;
                            lMedarbejderFindesIkke.Visible = true;
                            lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind. Ulovlig dato angivet!";
                            // Queues an Enter keystroke to whichever control has focus.
                            SendKeys.Send("{Enter}");
                        }
                        else if (SidsteKasseOpdateringsDato < thisDate.AddDays(-1) && dtExistingPosCount.Rows.Count == 0 && !(_financeUsedBit && kasseSaldoOld < 0.00M) && _beholdningMorgen >= 0.00M)
                        {
                            // Gap rule: the last count is more than one day before the selected
                            // date. For example, with the last count on the 10th, counting the
                            // 12th gives 10 < 11, so the prompt shows. Counting the 11th gives 10
                            // < 10, which is false, so no prompt shows. Answering No refuses the
                            // login.
                            DialogResult dR = LandaroMessageBox.Show("Sidste Kasseoptælling er d. (" + SidsteKasseOpdateringsDato.ToShortDateString() + ")!\n\nHvis du udfører Kasseoptælling for d. (" + thisDate.ToShortDateString() + "), kan det medfører huller i kasseoptællinger!\n\nEr det rigtigt?" + Environment.NewLine + "Huller i kasseoptællinger!\nDenne meddelse er kun til information, og kan godt være rigtig\nhvis der har været lukket.", "Information: Dato tjek!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            if (dR == DialogResult.Yes)
                            {
                                _loggedIn = true;
                                // Writes back the parsed id, so an entry such as "007" becomes
                                // "7".
                                tbMedarbejderNo.Text = _medarbejderId.ToString();
                                _medarbejderName = _dtMedarbejderOne.Rows[0]["PosUserName"].ToString();
                                // DateTime.Parse throws if the date value does not parse.
                                lMedarbejderLoggedIn.Text = "Medarbejder: (" + _medarbejderId.ToString() + ") " + _medarbejderName + ", Dato:" + DateTime.Parse(cbDatoForStatement.Value.ToString()).ToShortDateString();
                                SendKeys.Send("{Enter}");
                            }
                            else
                            {
                                tbMedarbejderNo.Text = "";
                                _loggedIn = false;
                                _medarbejderName = "";
                                _medarbejderId = -1;
                                lMedarbejderFindesIkke.Visible = true;
                                lMedarbejderLoggedIn.Text = "Kasseoptælling huller kan forekomme!";
                                SendKeys.Send("{Enter}");
                            }
                        }
                        else if (dtExistingPosCount.Rows.Count > 0)
                        {
                            // Refused because counts already exist after the selected date, so a
                            // new count cannot be placed behind them.
                            LandaroMessageBox.Show("Kasseoptælling for dato (" + thisDate.ToShortDateString() + ") kan ikke gennemføres!\nDer er udført andre kasseoptællinger efter valgte dato.!", "Advarsel: Ulovlig dato!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            tbMedarbejderNo.Text = "";
                            _loggedIn = false;
                            _medarbejderName = "";
                            _medarbejderId = -1;
                            lMedarbejderFindesIkke.Visible = true;
                            lMedarbejderLoggedIn.Text = "Der findes Kasseoptællinger > ("+thisDate.ToShortDateString()+")";
                            SendKeys.Send("{Enter}");
                        }
                        else if (_financeUsedBit && kasseSaldoOld < 0.00M)
                        {
                            // Refused when finance is in use and the cash account balance up to
                            // the selected date is negative; the message shows the balance
                            // formatted as #,##0.00.
                            LandaroMessageBox.Show("Beholdning d.d. skal være >= 0\n\n-Fejlfind i bogføring på konto: " + kasseKonto + "!\nnuværende saldo er: " + kasseSaldoOld.ToString("#,##0.00"), "Advarsel: Ulovlig beholdning i finans!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            tbMedarbejderNo.Text = "";
                            _loggedIn = false;
                            _medarbejderName = "";
                            _medarbejderId = -1;
                            lMedarbejderFindesIkke.Visible = true;
                            lMedarbejderLoggedIn.Text = "Kasseoptælling (Aktuel saldo på kassekonto skal være >= 0)!";
                            SendKeys.Send("{Enter}");
                        }
                        else if (_beholdningMorgen < 0.00M)
                        {
                            // Refused when the opening balance _beholdningMorgen is negative; this
                            // handler only reads that value and never sets it.
                            LandaroMessageBox.Show("Startbeholdning skal være >= 0\n\n-Fejlfind i bogføring på konto: " + kasseKonto + "!\neller\n-Ret beholdning i kasseopsætning!", "Advarsel: Ulovlig startbeholdning!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            tbMedarbejderNo.Text = "";
                            _loggedIn = false;
                            _medarbejderName = "";
                            _medarbejderId = -1;
                            lMedarbejderFindesIkke.Visible = true;
                            lMedarbejderLoggedIn.Text = "Kasseoptælling (Startbeholdning skal være >= 0)!";
                            SendKeys.Send("{Enter}");
                        }
                        else
                        {
                            // All checks passed with no gap, so the employee is logged in without
                            // a prompt.
                            _loggedIn = true;
                            _medarbejderName = _dtMedarbejderOne.Rows[0]["PosUserName"].ToString();
                            lMedarbejderLoggedIn.Text = "Medarbejder: (" + _medarbejderId.ToString() + ") " + _medarbejderName + ", Dato:" + DateTime.Parse(cbDatoForStatement.Value.ToString()).ToShortDateString();
                            SendKeys.Send("{Enter}");
                        }
                    }
                    else
                    {
                        // No single matching employee row was found.
                        LandaroMessageBox.Show("Det indtastede medarbejder nummer findes ikke!" + Environment.NewLine + "Fejl i medarbejdernummer", "Advarsel: Medarbejder findes ikke!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        tbMedarbejderNo.Text = "";
                        _loggedIn = false;
                        _medarbejderName = "";
                        _medarbejderId = -1;
                        lMedarbejderFindesIkke.Visible = true;
                        lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind";
                        SendKeys.Send("{Enter}");
                    }
                }
                else
                {
                    // Empty number: no lookup is made, and _loggedIn keeps whatever value it had
                    // before.
                    tbMedarbejderNo.Focus();
                    SendKeys.Send("{Enter}");
                }

                // Runs after every branch above, so the result of the checks decides here which
                // controls are enabled.
                if (_loggedIn)
                {
                    gbOptaelling.Enabled = true;
                    // The chosen date is stored before GetData runs, and the totals are
                    // recalculated after it.
                    _forThisDate = DateTime.Parse(cbDatoForStatement.Value.ToString());
                    GetData();
                    CalculateAfterIndtastOptael();
                    GbEmployeeLogin.Visible = false;
                    buFortrydKasseOptaelling.Enabled = true;
                    buGodkendKasseOptaelling.Enabled = true;
                    buSkuffeOpKasseOptaelling.Enabled = true;
                    buPrintVareListe.Enabled = true;
                    gbBelobOptaelling.Enabled = true;

                    tbDisplay.Text = "";

                    // Focus starts at 50 øre, the first field of the chain, and _fieldFocusName is
                    // set directly to match.
                    tbOptael50Ore.Focus();
                    tbOptael50Ore.SelectAll();
                    _fieldFocusName = "tbOptael50Ore";
                    tbDisplay.Text = "";
                }
                else
                {
                    // On failure the login is reset and the not-found label is kept visible, so
                    // the next click takes the reset branch.
                    gbOptaelling.Enabled = true;
                    ResetMedarbejderLogin();
                    lMedarbejderFindesIkke.Visible = true;
                    tbDisplay.Text = "";
                }
            }
            else if (lMedarbejderFindesIkke.Visible)
            {
                // Reset-only branch: the employee is not looked up again.
                gbOptaelling.Enabled = true;
                ResetMedarbejderLogin();
                lMedarbejderFindesIkke.Visible = true;
                tbDisplay.Text = "";
            }
        }

        #endregion

        #region [---Dallelix: CashStatement----]

        /// <summary>
        /// Prints the count statement for the selected date to _defaultBonPrinter with one copy and
        /// language code "dk". The payment and withdrawal lists are passed converted to value
        /// tuples.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // DateTime.Parse throws if the date editor holds no parsable value.
            DateTime thisDate = DateTime.Parse(cbDatoForStatement.Value.ToString());

            //Print
            GlobalVar.PrintOutputTo = 1;
            GlobalVar.PrintCopies = 1;
            string langCodeTemp = "dk";

            // The report layout is looked up by the name "PosCount" and the language code set
            // above.
            ReportDetailData repDet = Landaro.Reports.ReportDetail.GetReportDetail(null, "PosCount", null, null, null, langCodeTemp);

            ReportsPOS repP = new ReportsPOS(repDet, false, false);
            if (repP.PrintPosCounted_old("", _defaultBonPrinter, thisDate, CashRegister, repDet, PaymentDetailList.ConvertAll(t => t.ToValueTuple()), WithDrawDetailList.ConvertAll(t => t.ToValueTuple())))
            {
            }
        }
        #endregion [---Dallelix: CashStatement----]

        /// <summary>
        /// The components container is disposed only on an explicit dispose, and then the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
