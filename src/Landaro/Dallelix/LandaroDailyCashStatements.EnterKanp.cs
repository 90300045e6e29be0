/*
 * Runs the employee login and the cash count entry of the daily cash statement form, fed from the
 * on-screen display box tbDisplay. Enter in tbDisplay calls EnterKanp, which works in one of two
 * modes. In login mode it checks an employee number and the chosen statement date against earlier
 * counts and balances. In counting mode it pushes the typed value into the count field named by
 * _fieldFocusName, which the Enter handlers of those fields record. Enter in a coin or note field
 * multiplies the count by its face value into the matching Belob field, sums every Belob field
 * into tbBelobOptael, then works out the difference and the evening balance, so the three
 * calculations must run in that order. All arithmetic goes through the shared ultraCalculator1,
 * which each calculation clears before it parses.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro;
using Landaro.Utilities;
using Landaro.DAL;
using System.Data.OleDb;
using Landaro.Functions;
using Infragistics.Win.UltraWinEditors;
using Landaro.BusinessLogic;
using Infragistics.Win.UltraWinSchedule;
using System.IO.Ports;
using Landaro.Parameters;

namespace Landaro.Dallelix
{
    public partial class LandaroDailyCashStatements : Form
    {
        // Metoder til at loginne med medarbejder nummer!
        private void EnterKanp()
        {
            // Medarbejder nummer feltet i Login funktionen!
            if (this.paMedArbejderLogin.Visible == true)
            {
                // Login input is handled only while the employee number field is the recorded
                // focus field. With any other value, Enter does nothing while the login panel is
                // visible.
                if (_fieldFocusName == "tbMedarbejderNo")
                {
                    if (tbDisplay.Text != "")
                    {
                        // Focus moves to tbMedarbejderNo before the digits are sent, because
                        // SendKeys delivers keystrokes to whichever control has focus.
                        this.tbMedarbejderNo.Focus();
                        SendKeys.Send(tbDisplay.Text);
                        lMedarbejderFindesIkke.Visible = false;
                        _medarbejderName = "";
                        _medarbejderId = -1;
                        // TryParse overwrites the -1 set just above. Text that is not a whole
                        // number leaves _medarbejderId at 0, and that id is still looked up.
                        int.TryParse(tbDisplay.Text, out _medarbejderId);
                        // Hent medarbejder ...
                        _dtMedarbejderOne = DBMedarbejderFunc.GetPosMedarbejder(_medarbejderId);
                        // Only exactly one matching row counts as a valid employee. Zero rows or
                        // several rows take the not-found branch at the end.
                        if (_dtMedarbejderOne.Rows.Count == 1)
                        {
                            // Hent valgt dato ...
                            DateTime dateValgt = new DateTime(2000, 1, 1);
                            // If the picker value cannot be parsed, TryParse sets dateValgt to
                            // DateTime.MinValue, replacing its initial value.
                            DateTime.TryParse(cbDatoForStatement.Value.ToString(), out dateValgt);
                            DateTime dateFrom = dateValgt;
                            // dateFrom to dateTo spans the chosen day up to the same time on the
                            // next day. This is the window used to find a count already made for
                            // that day.
                            DateTime dateTo = dateValgt.AddDays(1);

                            // Tjek om der er udført kasseoptælling ...
                            DataTable dtOptaltCheck = new DataTable();
                            DataTable dtOptaltLatest = new DataTable();
                            DateTime dateCountLatest = new DateTime(2000,1,1);
                            using (var conn = new db_conn())
                            {
                                // All three count queries are filtered by this register's number
                                // and share one connection, which is disposed when the block ends.
                                _dtPosCounted = db_pos_func.GetPosCounted(dateFrom, dateTo, _kasseNummerUsedInt, conn.da);
                                dtOptaltCheck = db_pos_func.GetPosCountedAfterThisDate(dateFrom, _kasseNummerUsedInt, conn.da);
                                dtOptaltLatest = db_pos_func.GetPosCountedLatest(_kasseNummerUsedInt, conn.da);
                                // With no earlier count for this register, dateCountLatest keeps
                                // its initial value, and the gap check below compares against that
                                // value.
                                if (dtOptaltLatest.Rows.Count > 0)
                                    DateTime.TryParse(dtOptaltLatest.Rows[0]["CountDate"].ToString(), out dateCountLatest);
                            }

                            // Hent tilstanden i finance ...
                            decimal dBeholdningFinans = 0;
                            // The finance balance is read only when finance is enabled. Otherwise
                            // it stays 0, and the finance branch below cannot match.
                            if (_financeUsedBit == true)
                            {
                                using (var conn = new db_conn())
                                {
                                    // The account number comes from the first row of
                                    // _dtPosKasseKart, so that table must already hold a row. The
                                    // balance runs from GlobalVar.FromYear up to dateFrom.
                                    dBeholdningFinans = db_finance_poster_func.GetKontoSaldo(_dtPosKasseKart.Rows[0]["FinansKontoBehold"].ToString(), Convert.ToDateTime(GlobalVar.FromYear), dateFrom, true, conn.da);
                                }
                            }

                            //------ Start gennemgang af muligheder ---------
                            // Dato ligger i fremtiden ...
                            if (dateFrom > DateTime.Today)
                            {
                                // A future date is tested first, so it is rejected even when a gap
                                // or an existing count would also apply.
                                MessageBoxLandaro.Show("Advarsel: Ulovlig dato!!", "Kasseoptælling for dato (" + dateFrom.ToShortDateString() + ") må ikke være > d.d.!", "www.kassesystem.example", "Ulovlig dato valgt!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // Every rejecting branch resets the same login state, shows the
                                // not-found label, sets its own status text and queues an Enter to
                                // the focused control.
                                tbMedarbejderNo.Text = "";
                                _loggedIn = false;
                                _medarbejderName = "";
                                _medarbejderId = -1;
                                lMedarbejderFindesIkke.Visible = true;
                                lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind. Ulovlig dato angivet!";
                                SendKeys.Send("{Enter}");
                            }
                            // Huller i kasseoptælling ...
                            else if (dateCountLatest < dateFrom.AddDays(-1) && !(_financeUsedBit == true && dBeholdningFinans < 0) && !(_beholdningMorgen < 0))
                            {
                                // This is an else-if chain, so only the first matching condition
                                // acts. This branch is taken only when both balances are valid,
                                // and answering Yes logs in without reaching the
                                // already-counted or later-count checks.
                                if (MessageBoxLandaro.Show("Information: Dato tjek!", "Sidste Kasseoptælling er d. (" + dateCountLatest.ToShortDateString() + ")!\n\nHvis du udfører Kasseoptælling for d. (" + dateFrom.ToShortDateString() + "), kan det medfører huller i kasseoptællinger!\n\nEr det rigtigt?", "www.kassesystem.example", "Huller i kasseoptællinger!\nDenne meddelse er kun til information, og kan godt være rigtig\nhvis der har været lukket.", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                {
                                    // Yes accepts the gap. For example, if the latest count was
                                    // two days before the chosen date, dateCountLatest is earlier
                                    // than dateFrom minus one day and this prompt appears. A count
                                    // made on the day before does not trigger it.
                                    _loggedIn = true;
                                    tbMedarbejderNo.Text = _medarbejderId.ToString();
                                    _medarbejderName = _dtMedarbejderOne.Rows[0]["PosUserName"].ToString();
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
                            // Allerede udført kasseoptælling ...
                            else if (_dtPosCounted.Rows.Count > 0)
                            {
                                // This branch is reached when there is no gap, or when a balance
                                // is negative. A count already present in the day window blocks a
                                // second count for the same day.
                                MessageBoxLandaro.Show("Advarsel: Ulovlig dato!!", "Kasseoptælling for dato (" + dateFrom.ToShortDateString() + ") er udført!", "www.kassesystem.example", "Ulovlig dato valgt!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                tbMedarbejderNo.Text = "";
                                _loggedIn = false;
                                _medarbejderName = "";
                                _medarbejderId = -1;
                                lMedarbejderFindesIkke.Visible = true;
                                lMedarbejderLoggedIn.Text = "Kasseoptælling for dato (" + dateFrom.ToShortDateString() + ") er udført!";
                                SendKeys.Send("{Enter}");
                            }
                            // Ligger tidligere end senest udført kasseoptælling ...
                            else if (dtOptaltCheck.Rows.Count > 0)
                            {
                                // dtOptaltCheck holds counts made after dateFrom. Counting an
                                // earlier day is refused once counts for later days exist.
                                MessageBoxLandaro.Show("Advarsel: Ulovlig dato!!", "Kasseoptælling for dato (" + dateFrom.ToShortDateString() + ") kan ikke gennemføres!\nDer er udført andre kasseoptællinger efter valgte dato.!", "www.kassesystem.example", "Ulovlig dato valgt!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                tbMedarbejderNo.Text = "";
                                _loggedIn = false;
                                _medarbejderName = "";
                                _medarbejderId = -1;
                                lMedarbejderFindesIkke.Visible = true;
                                lMedarbejderLoggedIn.Text = "Der findes Kasseoptællinger > (" + dateFrom.ToShortDateString() + ")";
                                SendKeys.Send("{Enter}");
                            }
                            // Finance, hent beholdning skal være >= 0 ...
                            else if (_financeUsedBit == true && dBeholdningFinans < 0)
                            {
                                // The message shows the balance with thousands grouping and two
                                // decimals, and names kasseKonto as the account to check.
                                MessageBoxLandaro.Show("Advarsel: Ulovlig beholdning i finans!!", "Beholdning d.d. skal være >= 0\n\n-Fejlfind i bogføring på konto: " + kasseKonto + "!\nnuværende saldo er: " + dBeholdningFinans.ToString("#,##0.00"), "www.kassesystem.example", "Fejl i Startbeholdning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                tbMedarbejderNo.Text = "";
                                _loggedIn = false;
                                _medarbejderName = "";
                                _medarbejderId = -1;
                                lMedarbejderFindesIkke.Visible = true;
                                lMedarbejderLoggedIn.Text = "Kasseoptælling (Aktuel saldo på kassekonto skal være >= 0)!";
                                SendKeys.Send("{Enter}");
                            }
                            // Kasseoptælling beholdning skal være >= 0 ...
                            else if (_beholdningMorgen < 0)
                            {
                                // _beholdningMorgen is a form field set outside this method. A
                                // negative opening balance blocks the count even when the finance
                                // balance is fine.
                                MessageBoxLandaro.Show("Advarsel: Ulovlig startbeholdning!!", "Startbeholdning skal være >= 0\n\n-Fejlfind i bogføring på konto: " + kasseKonto + "!\neller\n-Ret beholdning i kasseopsætning!", "www.kassesystem.example", "Fejl i Startbeholdning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                tbMedarbejderNo.Text = "";
                                _loggedIn = false;
                                _medarbejderName = "";
                                _medarbejderId = -1;
                                lMedarbejderFindesIkke.Visible = true;
                                lMedarbejderLoggedIn.Text = "Kasseoptælling (Startbeholdning skal være >= 0)!";
                                SendKeys.Send("{Enter}");
                            }
                            // Alt er ok ...!
                            else
                            {
                                // This branch is reached only when no check failed. The login
                                // state is set the same way as on a confirmed gap.
                                _loggedIn = true;
                                // Written back as on the gap confirmation, so the Enter below finds the number in the field.
                                tbMedarbejderNo.Text = _medarbejderId.ToString();
                                _medarbejderName = _dtMedarbejderOne.Rows[0]["PosUserName"].ToString();
                                lMedarbejderLoggedIn.Text = "Medarbejder: (" + _medarbejderId.ToString() + ") " + _medarbejderName + ", Dato:" + DateTime.Parse(cbDatoForStatement.Value.ToString()).ToShortDateString();
                                SendKeys.Send("{Enter}");
                            }
                        }
                        else
                        {
                            MessageBoxLandaro.Show("Advarsel: Medarbejder findes ikke!", "Det indtastede medarbejder nummer findes ikke!", "www.kassesystem.example", "Fejl i medarbejdernummer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            tbMedarbejderNo.Text = "";
                            _loggedIn = false;
                            _medarbejderName = "";
                            _medarbejderId = -1;
                            lMedarbejderFindesIkke.Visible = true;
                            lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind";
                            SendKeys.Send("{Enter}");
                        }
                    }
                    else // Output er blank ...!
                    {
                        // With an empty display, Enter is still sent to the employee field, so its
                        // own Enter handling runs without new digits.
                        tbMedarbejderNo.Focus();
                        SendKeys.Send("{Enter}");
                    }
                }
            }

            // Login allerede accepteret og kasseoptællingen kan påbegyndes ...!
            else if (this.paMedArbejderLogin.Visible == false)
            {
                // In counting mode the display value goes to the count editor whose name matches
                // _fieldFocusName. Only direct children of gbBelobOptaelling are searched.
                foreach (Control ctrl in gbBelobOptaelling.Controls)
                {
                    if (ctrl is UltraNumericEditor)
                    {
                        if (ctrl.Name == _fieldFocusName)
                        {
                            ctrl.Focus();
                            // The value and an Enter go to the editor that has just received
                            // focus, so that editor's own KeyDown handler does the calculations
                            // and moves focus on.
                            SendKeys.Send(tbDisplay.Text);
                            SendKeys.Send("{Enter}");
                            // The display is cleared only here, so when no editor matches, its
                            // text stays.
                            tbDisplay.Text = "";
                            break;
                        }
                    }
                }
            }

        }

        // Kald på enkelt værdier ...
        private void CalculateAfterIndtastOptael()
        {
            string sResultat = "";

            // Difference = optalt - (morgen beholdning + dagens salg)
            ultraCalculator1.Clear();
            // The calculator works out morning balance plus day sales minus the counted amount,
            // and the sign is flipped on the next lines, giving counted minus expected. Example:
            // morning 1000, sales 500 and counted 1600 give -100, which is stored as a difference
            // of 100.
            ultraCalculator1.ParseString(tbMorgenBeholdning.Value.ToString() + "+" + tbOptaelDagSalg.Value.ToString() + "-" + tbBelobOptael.Value.ToString());
            ultraCalculator1.PushButton("=");
            // The result is rounded to two decimals with halves away from zero. The trip through a
            // string uses the current culture in both directions.
            sResultat = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
            this.tbOptaelBelobDiff.Value = Convert.ToDouble(sResultat) * -1;

            // Aften beholdning = optalt - indsat i bank
            ultraCalculator1.Clear();
            // Example: counted 1600 with 600 put in the bank leaves an evening balance of 1000.
            ultraCalculator1.ParseString(tbBelobOptael.Value.ToString() + "-" + tbIndsaetBank.Value.ToString());
            ultraCalculator1.PushButton("=");
            sResultat = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
            this.tbAftenBeholdning.Value = Convert.ToDouble(sResultat);
            ultraCalculator1.Clear();
        }

        // Samlet beregning ...
        private void CalculateTotal()
        {
            string sResultat = "";
            double dTotal = 0;
            // Only direct children of gbBelobOptaelling whose names end in Belob are summed. The
            // result field tbBelobOptael does not end that way, so it is never added into its own
            // total.
            foreach (Control ctrl in gbBelobOptaelling.Controls)
            {
                if (ctrl is UltraNumericEditor)
                {
                    if (ctrl.Name.EndsWith("Belob"))
                    {
                        ultraCalculator1.Clear();
                        // Each amount is added to the running total through the calculator and
                        // rounded to two decimals at every step. Example: 60 plus 150,50 gives a
                        // running total of 210,50.
                        ultraCalculator1.ParseString(((UltraNumericEditor)ctrl).Value.ToString() + "+" + dTotal.ToString());
                        ultraCalculator1.PushButton("=");
                        sResultat = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                        dTotal = Convert.ToDouble(sResultat);
                        ultraCalculator1.Clear();
                    }
                }
            }
            this.tbBelobOptael.Value = dTotal;
        }

        // Beregn kun en linie ...
        private void CalculateAntal(UltraNumericEditor _from, UltraNumericEditor _to, string _with)
        {
            // Multiplies the count in _from by the operator and factor in _with and stores the
            // rounded result in _to. For example, 3 with "*20,00" gives 60. Any exception is
            // swallowed, and _to keeps its old value.
            try
            {
                ultraCalculator1.Clear();
                ultraCalculator1.ParseString(_from.Value.ToString() + _with);
                ultraCalculator1.PushButton("=");
                string sResultat = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                _to.Value = Convert.ToDouble(sResultat);
                ultraCalculator1.Clear();
            }
            catch
            {
            }
        }

        // Beregn kun en linie ...
        private bool CalculateAntalCheck(UltraNumericEditor _from, UltraNumericEditor _to, string _with)
        {
            // Does the same multiplication as CalculateAntal but only compares the rounded product
            // with the current value of _to, changing no field. Any exception gives false.
            bool bResult = false;
            try
            {
                ultraCalculator1.Clear();
                ultraCalculator1.ParseString(_from.Value.ToString() + _with);
                ultraCalculator1.PushButton("=");
                string sResultat = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                ultraCalculator1.Clear();
                // Both sides become doubles through strings and are compared exactly. So 60
                // matches 60,00, but a value in _to that differs in the third decimal does not
                // match.
                bResult = Convert.ToDouble(sResultat) == Convert.ToDouble(_to.Value.ToString());
            }
            catch
            {
                bResult = false;
            }

            return bResult;
        }

        #region Login Medarbejdernr.!

        // Login ...
        private void tbDisplay_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // A Return with display text exactly "KnapUsr1" only clears the display and
                    // lets the key through. Any other text, including empty text, suppresses the
                    // key and runs EnterKanp.
                    switch (tbDisplay.Text)
                    {
                        case "KnapUsr1":
                            tbDisplay.Text = "";
                            break;
                        default:
                            // Accept ...
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                            EnterKanp();
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Forlade Kasseoptælling ...

        // Fortryd kasse optælling ...
        private void buFortrydKasseOptaelling_Click(object sender, EventArgs e)
        {
            // The register lock is released, passing false and this register's number, before the
            // form closes. A caller that opened the form with ShowDialog receives Cancel.
            DBPosFunc locker = new DBPosFunc();
            locker.LockOnLockKasse(false, _kasseNummerUsedInt);
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Indbetalings dia.boks!

        // 50 Ore
        private void tbOptael50Ore_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in a count field runs the three calculations in dependency order. The line
            // amount comes first, then the total that reads it, then the difference and evening
            // balance that read the total.
            if (e.KeyCode == Keys.Return)
            {
                // Accept ...
                e.SuppressKeyPress = true;
                // Suppressing the key keeps the Enter from reaching the editor as ordinary input.
                e.Handled = true;

                // The factor text uses a comma as decimal mark and is passed to the calculator
                // exactly as written.
                CalculateAntal(tbOptael50Ore, tbOptael50OreBelob, "*0,50");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                // Focus then moves to the next denomination, with its text selected so the next
                // entry replaces it.
                this.tbOptael1kr.Focus();
                this.tbOptael1kr.SelectAll();
            }
        }

        // 1 Kr
        private void tbOptael1kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Accept ...
                e.SuppressKeyPress = true;
                e.Handled = true;

                // The count times 1 gives the 1 kr amount, and focus then moves on to 2 kr.
                CalculateAntal(tbOptael1kr, tbOptael1krBelob, "*1,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                this.tbOptael2kr.Focus();
                this.tbOptael2kr.SelectAll();
            }
        }

        // 2 Kr
        private void tbOptael2kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Accept ...
                e.SuppressKeyPress = true;
                e.Handled = true;

                // The count times 2 gives the 2 kr amount, and focus then moves on to 5 kr.
                CalculateAntal(tbOptael2kr, tbOptael2krBelob, "*2,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                this.tbOptael5kr.Focus();
                this.tbOptael5kr.SelectAll();
            }
        }

        // 5 kr
        private void tbOptael5kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Accept ...
                e.SuppressKeyPress = true;
                e.Handled = true;

                // The count times 5 gives the 5 kr amount. Example: 4 coins give 20.
                CalculateAntal(tbOptael5kr, tbOptael5krBelob, "*5,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                this.tbOptael10kr.Focus();
                this.tbOptael10kr.SelectAll();
            }
        }

        // 10 kr
        private void tbOptael10kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Accept ...
                e.SuppressKeyPress = true;
                e.Handled = true;

                // The count times 10 gives the 10 kr amount, and focus then moves on to 20 kr.
                CalculateAntal(tbOptael10kr, tbOptael10krBelob, "*10,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                this.tbOptael20kr.Focus();
                this.tbOptael20kr.SelectAll();
            }
        }

        // 20 kr
        private void tbOptael20kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Accept ...
                e.SuppressKeyPress = true;
                e.Handled = true;

                // The count times 20 gives the 20 kr amount, and focus then moves on to 50 kr.
                CalculateAntal(tbOptael20kr, tbOptael20krBelob, "*20,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                this.tbOptael50kr.Focus();
                this.tbOptael50kr.SelectAll();
            }
        }

        // 50 kr
        private void tbOptael50kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Accept ...
                e.SuppressKeyPress = true;
                e.Handled = true;

                // The count times 50 gives the 50 kr amount, and focus then moves on to 100 kr.
                CalculateAntal(tbOptael50kr, tbOptael50krBelob, "*50,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                this.tbOptael100kr.Focus();
                this.tbOptael100kr.SelectAll();
            }
        }

        // 100 kr
        private void tbOptael100kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Accept ...
                e.SuppressKeyPress = true;
                e.Handled = true;

                // The count times 100 gives the 100 kr amount, and focus then moves on to 200 kr.
                CalculateAntal(tbOptael100kr, tbOptael100krBelob, "*100,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                this.tbOptael200kr.Focus();
                this.tbOptael200kr.SelectAll();
            }
        }

        // 200 kr
        private void tbOptael200kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Accept ...

                e.SuppressKeyPress = true;
                e.Handled = true;

                // The count times 200 gives the 200 kr amount, and focus then moves on to 500 kr.
                CalculateAntal(tbOptael200kr, tbOptael200krBelob, "*200,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                this.tbOptael500kr.Focus();
                this.tbOptael500kr.SelectAll();
            }
        }

        // 500 kr
        private void tbOptael500kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Accept ...
                e.SuppressKeyPress = true;
                e.Handled = true;

                // The count times 500 gives the 500 kr amount, and focus then moves on to 1000 kr.
                CalculateAntal(tbOptael500kr, tbOptael500krBelob, "*500,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                this.tbOptael1000kr.Focus();
                this.tbOptael1000kr.SelectAll();
            }
        }

        // 1000 kr
        private void tbOptael1000kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Accept ...
                e.SuppressKeyPress = true;
                e.Handled = true;

                // The count times 1000 gives the 1000 kr amount. Example: 2 notes give 2000.
                CalculateAntal(tbOptael1000kr, tbOptael1000krBelob, "*1000,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();

                // After the last denomination, focus wraps to tbOptael50OreBelob, the 50 øre
                // amount field, not back to the 50 øre count field.
                this.tbOptael50OreBelob.Focus();
                this.tbOptael50OreBelob.SelectAll();
            }
        }

        // Bank indskydelse!
        private void tbIndsaetBank_Enter(object sender, EventArgs e)
        {
            // Recording the name lets EnterKanp send display input to this editor, provided it is
            // found among the controls of gbBelobOptaelling.
            _fieldFocusName = "tbIndsaetBank";
            this.tbIndsaetBank.SelectAll();
        }

        private void tbIndsaetBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Accept ...
                e.SuppressKeyPress = true;
                e.Handled = true;

                // The bank deposit affects only the evening balance, so the line amounts and the
                // total are not recalculated here.
                CalculateAfterIndtastOptael();

                // Focus stays in this field, with its text selected, so a second Enter only
                // recalculates.
                this.tbIndsaetBank.SelectAll();
            }
        }

        // 50 øre ...
        private void tbOptael50Ore_Enter(object sender, EventArgs e)
        {
            // Each count field's Enter handler stores its own name for EnterKanp and selects its
            // text, so a new value replaces the old one.
            _fieldFocusName = "tbOptael50Ore";
            this.tbOptael50Ore.SelectAll();
        }

        // 1 Kr ...
        private void tbOptael1kr_Enter(object sender, EventArgs e)
        {
            // Marks the 1 kr count as the field that receives display input.
            _fieldFocusName = "tbOptael1kr";
            this.tbOptael1kr.SelectAll();
        }

        // 2 Kr ...
        private void tbOptael2kr_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael2kr";
            this.tbOptael2kr.SelectAll();
        }

        // 5 kr ...
        private void tbOptael5kr_Enter(object sender, EventArgs e)
        {
            // Marks the 5 kr count as the field that receives display input.
            _fieldFocusName = "tbOptael5kr";
            this.tbOptael5kr.SelectAll();
        }

        // 10 kr ...
        private void tbOptael10kr_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael10kr";
            this.tbOptael10kr.SelectAll();
        }

        // 20 kr ...
        private void tbOptael20kr_Enter(object sender, EventArgs e)
        {
            // Marks the 20 kr count as the field that receives display input.
            _fieldFocusName = "tbOptael20kr";
            this.tbOptael20kr.SelectAll();
        }

        // 50 kr ...
        private void tbOptael50kr_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael50kr";
            this.tbOptael50kr.SelectAll();
        }

        // 100 kr ...
        private void tbOptael100kr_Enter(object sender, EventArgs e)
        {
            // Marks the 100 kr count as the field that receives display input.
            _fieldFocusName = "tbOptael100kr";
            this.tbOptael100kr.SelectAll();
        }

        // 200 kr ...
        private void tbOptael200kr_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael200kr";
            this.tbOptael200kr.SelectAll();
        }

        // 500 kr ...
        private void tbOptael500kr_Enter(object sender, EventArgs e)
        {
            // Marks the 500 kr count as the field that receives display input.
            _fieldFocusName = "tbOptael500kr";
            this.tbOptael500kr.SelectAll();
        }

        // 1000 kr ...
        private void tbOptael1000kr_Enter(object sender, EventArgs e)
        {
            // Marks the 1000 kr count as the field that receives display input.
            _fieldFocusName = "tbOptael1000kr";
            this.tbOptael1000kr.SelectAll();
        }

        #endregion

    }
}
