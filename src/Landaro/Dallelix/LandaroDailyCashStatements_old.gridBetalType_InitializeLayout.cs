/*
 * Configures and colours the payment-type grid, loads one day's cash-register figures into shared
 * fields, tables and text boxes, and drives the touch keypad and the counting arithmetic. GetData
 * zeroes the turnover totals, reads the register card, counted, withdrawal and sales data, and
 * resets every payment-type row. It then has BuildPaymentDetailList fill PaymentDetailList and the
 * ref totals, and UpdatePayTypeList folds that list back into _dtBetalType before the totals are
 * written to text boxes. EnterButton reads _dtPosKasseKart, which GetData sets, so GetData must
 * run first when finance is in use. Every calculation method builds an expression string for
 * ultraCalculator1, presses "=", and rounds the display value to two decimals away from zero.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities.EF;
using LandaroDailyCashStatements;
using Landaro.Dallelix.Classes;
using Landaro.DAL.PosSalesFunc;
using Landaro.Partners.Classes;

namespace Landaro.Dallelix
{
    public partial class LandaroDailyCashStatements_old : Form
    {
        //GRID BETALTYPE
        private void gridBetalType_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // colOrder is incremented before each column is placed, so Id gets visible position 1,
            // Dato 2 and so on down to RoundTo at 13.
            int colOrder = 0;
            gridBetalType.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // FormattedText is the grid-wide default; the flag columns below switch back to
            // PlainText one by one.
            gridBetalType.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            UltraGridBand band = e.Layout.Bands[0];

            // Every column of band 0 is hidden first, so only the columns named below become
            // visible; any other column in the data source stays hidden.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            colOrder++;
            // Each block below repeats one pattern: caption, width, position from colOrder,
            // unhide, no sort indicator, alignment and activation. Each named column must exist in
            // band 0, because looking up a missing key throws.
            band.Columns["Id"].Header.Caption = "Id";
            band.Columns["Id"].Width = 50;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].Header.VisiblePosition = colOrder;
            // With the sort indicator disabled, the header shows no sort arrow for this column.
            band.Columns["Id"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Id"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Id"].CellActivation = Activation.NoEdit;
            colOrder++;

            band.Columns["Dato"].Header.Caption = "Dato";
            band.Columns["Dato"].Width = 100;
            band.Columns["Dato"].Header.VisiblePosition = colOrder;
            band.Columns["Dato"].Hidden = false;
            band.Columns["Dato"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Dato"].CellActivation = Activation.NoEdit;
            colOrder++;

            band.Columns["PayType"].Header.Caption = "Type";
            band.Columns["PayType"].Width = 150;
            band.Columns["PayType"].Header.VisiblePosition = colOrder;
            band.Columns["PayType"].Hidden = false;
            band.Columns["PayType"].SortIndicator = SortIndicator.Disabled;
            band.Columns["PayType"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["PayType"].CellActivation = Activation.NoEdit;
            colOrder++;

            band.Columns["Amount"].Header.Caption = "Beløb";
            band.Columns["Amount"].Width = 150;
            band.Columns["Amount"].Header.VisiblePosition = colOrder;
            band.Columns["Amount"].Hidden = false;
            band.Columns["Amount"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Amount"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Amount"].CellActivation = Activation.NoEdit;
            colOrder++;

            band.Columns["AmountRounded"].Header.Caption = "Afrunding";
            band.Columns["AmountRounded"].Width = 100;
            band.Columns["AmountRounded"].Header.VisiblePosition = colOrder;
            band.Columns["AmountRounded"].Hidden = false;
            band.Columns["AmountRounded"].SortIndicator = SortIndicator.Disabled;
            band.Columns["AmountRounded"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["AmountRounded"].CellActivation = Activation.NoEdit;
            colOrder++;

            band.Columns["Checked"].Header.Caption = "Done";
            band.Columns["Checked"].Width = 75;
            band.Columns["Checked"].Header.VisiblePosition = colOrder;
            // PlainText overrides the grid-wide FormattedText for this column only.
            band.Columns["Checked"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["Checked"].Hidden = false;
            band.Columns["Checked"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Checked"].CellAppearance.TextHAlign = HAlign.Left;
            // Checked is the only column set to AllowEdit; every other column configured here is
            // NoEdit.
            band.Columns["Checked"].CellActivation = Activation.AllowEdit;
            colOrder++;

            band.Columns["FinansKonto"].Header.Caption = "Konto";
            band.Columns["FinansKonto"].Width = 120;
            band.Columns["FinansKonto"].Header.VisiblePosition = colOrder;
            band.Columns["FinansKonto"].Hidden = false;
            band.Columns["FinansKonto"].SortIndicator = SortIndicator.Disabled;
            band.Columns["FinansKonto"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["FinansKonto"].CellActivation = Activation.NoEdit;
            colOrder++;

            band.Columns["IsBetalingsKort"].Header.Caption = "BK";
            band.Columns["IsBetalingsKort"].Width = 50;
            band.Columns["IsBetalingsKort"].Header.VisiblePosition = colOrder;
            band.Columns["IsBetalingsKort"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["IsBetalingsKort"].Hidden = false;
            band.Columns["IsBetalingsKort"].SortIndicator = SortIndicator.Disabled;
            band.Columns["IsBetalingsKort"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["IsBetalingsKort"].CellActivation = Activation.NoEdit;
            colOrder++;

            band.Columns["IsCountType"].Header.Caption = "CO";
            band.Columns["IsCountType"].Width = 50;
            band.Columns["IsCountType"].Header.VisiblePosition = colOrder;
            band.Columns["IsCountType"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["IsCountType"].Hidden = false;
            band.Columns["IsCountType"].SortIndicator = SortIndicator.Disabled;
            band.Columns["IsCountType"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["IsCountType"].CellActivation = Activation.NoEdit;
            colOrder++;

            band.Columns["IsAutomaticCard"].Header.Caption = "AU";
            band.Columns["IsAutomaticCard"].Width = 50;
            band.Columns["IsAutomaticCard"].Header.VisiblePosition = colOrder;
            band.Columns["IsAutomaticCard"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["IsAutomaticCard"].Hidden = false;
            band.Columns["IsAutomaticCard"].SortIndicator = SortIndicator.Disabled;
            band.Columns["IsAutomaticCard"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["IsAutomaticCard"].CellActivation = Activation.NoEdit;
            colOrder++;

            band.Columns["AutomaticToPayType"].Header.Caption = "Auto til";
            band.Columns["AutomaticToPayType"].Width = 150;
            band.Columns["AutomaticToPayType"].Header.VisiblePosition = colOrder;
            band.Columns["AutomaticToPayType"].Hidden = false;
            band.Columns["AutomaticToPayType"].SortIndicator = SortIndicator.Disabled;
            band.Columns["AutomaticToPayType"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["AutomaticToPayType"].CellActivation = Activation.NoEdit;
            colOrder++;

            band.Columns["IsRoundingType"].Header.Caption = "RT";
            band.Columns["IsRoundingType"].Width = 50;
            band.Columns["IsRoundingType"].Header.VisiblePosition = colOrder;
            band.Columns["IsRoundingType"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["IsRoundingType"].Hidden = false;
            band.Columns["IsRoundingType"].SortIndicator = SortIndicator.Disabled;
            band.Columns["IsRoundingType"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["IsRoundingType"].CellActivation = Activation.NoEdit;
            colOrder++;

            band.Columns["RoundTo"].Header.Caption = "Afrund til";
            band.Columns["RoundTo"].Width = 100;
            band.Columns["RoundTo"].Header.VisiblePosition = colOrder;
            band.Columns["RoundTo"].Hidden = false;
            band.Columns["RoundTo"].SortIndicator = SortIndicator.Disabled;
            band.Columns["RoundTo"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["RoundTo"].CellActivation = Activation.NoEdit;

            // Single selection plus RowSelect on click means a click highlights exactly one whole
            // row instead of entering a cell.
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // This call runs after all column settings, so whatever it applies comes on top of the
            // layout above.
            ultragrid.set_grid_override_settings(this.gridBetalType, true, true, true);
        }

        private void gridBetalType_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // InitializeRow fires for each row as it is created or refreshed, so colours follow
            // the current cell values.
            SetRowColors(e);
        }

        private void SetRowColors(Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // The checks run in order: IsCountType wins whatever the amounts are, then a positive
            // Amount or AmountRounded, otherwise the status 1 style. For example, IsCountType
            // false, Amount 0 and AmountRounded 0.25 takes the second branch, while negative or
            // zero amounts fall to the last one. A DBNull in these cells makes the conversion
            // throw, so they must be filled.
            if (Convert.ToBoolean(e.Row.Cells["IsCountType"].Value))
            {
                // The whole row gets the light variant, while the PayType and Checked cells get
                // the stronger style on top of it.
                e.Row.Appearance.StyleResourceName = "GridStatus 3 Light";
                e.Row.Cells["PayType"].Appearance.StyleResourceName = "GridStatus 3";
                e.Row.Cells["Checked"].Appearance.StyleResourceName = "GridStatus 3";
            }
            else if (Convert.ToDecimal(e.Row.Cells["Amount"].Value) > 0 || Convert.ToDecimal(e.Row.Cells["AmountRounded"].Value) > 0)
            {
                e.Row.Appearance.StyleResourceName = "GridStatus 5 Light";
                e.Row.Cells["PayType"].Appearance.StyleResourceName = "GridStatus 4";
                e.Row.Cells["Checked"].Appearance.StyleResourceName = "GridStatus 4";
            }
            else
            {
                e.Row.Appearance.StyleResourceName = "GridStatus 1";
                e.Row.Cells["PayType"].Appearance.StyleResourceName = "GridStatus 1";
                e.Row.Cells["Checked"].Appearance.StyleResourceName = "GridStatus 1";
            }
        }

        /// <summary>
        /// For each payment-type row it gathers the PaymentDetailList entries whose Item2 equals
        /// the row's PayType. It sets Dato to the first match's Item1 and Amount to the sum of
        /// their Item3. Rows without a match keep their values, which GetData has just reset to the
        /// date and 0.00. For example, entries (Cash, 100, false), (Card, 50, true) and (Cash, 20,
        /// false) give the Cash row 120 and the Card row 50.
        /// </summary>
        private void UpdatePayTypeList()
        {
            decimal turnOverCardOther_Total;
            decimal amount;
            foreach (DataRow row in _dtBetalType.Rows)
            {
                string payType = row["PayType"].ToString();
                List<Tuple<DateTime, string, decimal, bool>> payTypeContains = PaymentDetailList.Where(w => w.Item2 == payType).ToList();
                if (payTypeContains.Count > 0)
                {
                    row["Dato"] = payTypeContains.FirstOrDefault().Item1;

                    amount = payTypeContains.Sum(emp =>
                    {
                        if (emp.Item2 == payType)
                            return emp.Item3;
                        else
                            return 0;
                    });
                    row["Amount"] = amount;
                }
            }
            // The total adds Item3 only for entries whose Item4 is false; with the entries above
            // it is 120, since the Card entry is skipped.
            turnOverCardOther_Total = PaymentDetailList.Sum(emp =>
            {
                if (!emp.Item4)
                    return emp.Item3;
                else
                    return 0;
            });
            // This overwrites _turnOverCardOther_Total, so it must run after
            // BuildPaymentDetailList, which fills the separate _turnOverCardOther.
            _turnOverCardOther_Total = turnOverCardOther_Total;
            
            // AcceptChanges marks the edited rows as unchanged, so these computed values are not
            // left as pending modifications in the table.
            _dtBetalType.AcceptChanges();
        }

        private void GetData()
        {
            DateTime fromdate, todate;
            decimal? SumInt;
            using (db_conn conn = new db_conn())
            {
                _CoinCountString = "";
                // The register card for CashRegister is kept in a field; later code reads its
                // first row, so the query must return a row whenever finance is used.
                _dtPosKasseKart = db_pos_func.GetPosKasseKartOne(CashRegister, conn.da);
                // The opening balance comes from _morgenBeholdning unless both _financeUsedBit and
                // _BookedForced are true; only then is it summed from finance postings.
                if (!_financeUsedBit)
                {
                    _beholdningMorgen = _morgenBeholdning;
                }
                else if (_financeUsedBit)
                {
                    if (_BookedForced)
                    {
                        using (LandaroFinanceEntities db = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                        {
                            string Account = Convert.ToString(_dtPosKasseKart.Rows[0]["FinansKontoBehold"]);
                            // The sum covers postings for the active company on the
                            // FinansKontoBehold account with BilagsNr above zero, dated on or
                            // before _forThisDate, so that day's own postings count.
                            SumInt = db.Finansposter.Where(w => w.Company == GlobalVar.ActiveId && w.KontoNr == Account && w.BilagsNr > 0 && w.Dato <= _forThisDate).Sum(s => s.BelobRV);
                            // When no posting matches, the nullable sum is null, Convert.ToString
                            // gives an empty string, TryParse fails, and _beholdningMorgen ends up
                            // 0.
                            decimal.TryParse(Convert.ToString(SumInt), out _beholdningMorgen);
                        }
                    }
                    else if (!_BookedForced)
                    {                        
                        _beholdningMorgen = _morgenBeholdning;
                    }
                }

                // All totals are zeroed because _turnOverAll is added to with += below and the
                // others are filled by ref; without this a second call would build on the previous
                // day's figures.
                _turnOver = 0;
                _turnOverRounded = 0;
                _turnOverCardBank = 0;
                _turnOverCardOther = 0;
                _turnOverCardOther_Total = 0;
                _turnOverAll = 0;
                _turnOverIn = 0;
                _turnOverOut = 0;
                _turnOverSaleCash = 0;
                fromdate = _forThisDate;
                // The window is the one day starting at _forThisDate.
                todate = _forThisDate.AddDays(1);
                _dtPosCounted = db_pos_func.GetPosCounted(fromdate, todate, CashRegister, conn.da);
                _dtWithdraws = db_pos_func.GetPosDailyWithdraws(_forThisDate, CashRegister, conn.da);

                //Uddannes grid med Udbetalinger
                WithDrawDetailList = new List<Tuple<DateTime, string, decimal, int>>();
                // One withdrawal entry is added for every payment-type row, with amount 0 when
                // that type has no withdrawal. A FinansKonto value that is not an integer becomes
                // 0. When several withdrawals match, only the first one's Amount is used.
                foreach (DataRow row in _dtBetalType.Rows)
                {
                    string PayType = Convert.ToString(row["PayType"]);
                    int.TryParse(Convert.ToString(row["FinansKonto"]), out int finansKonto);

                    List<DataRow> WithDrawDetailMatch = _dtWithdraws.AsEnumerable().Where(w => w.Field<string>("PayType") == PayType).ToList();
                    decimal amount = 0;
                    if (WithDrawDetailMatch.Count() > 0)
                        amount = WithDrawDetailMatch.Select(p => p.Field<decimal>("Amount")).FirstOrDefault();
                    WithDrawDetailList.Add(new Tuple<DateTime, string, decimal, int>(_forThisDate, PayType, amount, finansKonto));
                }
                // Clearing DataSource before assigning the new list makes the grid rebind to the
                // fresh list.
                GridWithdrawsDetail.DataSource = null;
                GridWithdrawsDetail.DataSource = WithDrawDetailList;

                // The day's sales table is read before the connection is disposed; the loop below
                // works only on the in-memory DataTable.
                _dtPosKartAll = db_pos_func.GetPosKartForToday(fromdate, todate, conn.da);
            }
            int BonSalesType;//Bruges til kun at medtage salg 
            // Only rows whose BonSalesType is 0 add to _turnOverAll, and a value that does not
            // parse also leaves 0 and is counted. For example, types 0, 1 and an empty value count
            // the first and third rows. The cast requires AmountTotal to hold a non-null decimal.
            if (_dtPosKartAll.Rows.Count > 0)
            {
                foreach (DataRow row in _dtPosKartAll.Rows)
                {
                    BonSalesType = 0;
                    int.TryParse(row["BonSalesType"].ToString(), out BonSalesType);
                    if (BonSalesType == 0)
                    {
                        _turnOverAll += (decimal)row["AmountTotal"];
                    }

                }
            }

            // The GridPaymentDetail InitializeRow handler is detached while every payment-type row
            // is reset and is attached again afterwards. The rows get the date as a short date
            // string and an Amount of 0.00.
            GridPaymentDetail.InitializeRow -= new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridPaymentDetail_InitializeRow);
            foreach (DataRow row in _dtBetalType.Rows)
            {
                row["Dato"] = _forThisDate.ToShortDateString();
                row["Amount"] = 0.00m;
            }
            GridPaymentDetail.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridPaymentDetail_InitializeRow);
            _dtBetalType.AcceptChanges();

            // BuildPaymentDetailList returns the new detail list and fills six totals through ref.
            // UpdatePayTypeList must follow it because it reads PaymentDetailList and computes
            // _turnOverCardOther_Total from it.
            PaymentDetailList = new List<Tuple<DateTime, string, decimal, bool>>();
            using (db_conn conn = new db_conn())
            {
                PaymentDetailList = Classes.DailyCashStatements_old.BuildPaymentDetailList(_forThisDate, CashRegister, conn, ref _turnOver, ref _turnOverRounded, ref _turnOverSaleCash, ref _turnOverOut, ref _turnOverIn, ref _turnOverCardOther);
                UpdatePayTypeList();
            }

            //Lægger data ind i labels m.fl.
            tbMorgenBeholdning.Value = _beholdningMorgen.ToString("#,##0.00");
            // "#,##0.00" gives grouping and two decimals in the current culture; for example,
            // 1234.5 shows as 1,234.50 under en-US.
            tbOptaelDagSalg.Value = _turnOver.ToString("#,##0.00");
            tbSalgKontDD.Value = _turnOverSaleCash.ToString("#,##0.00");
            tbOptaelOreAfrund.Value = _turnOverRounded.ToString("#,##0.00");

            tbTurnOverIn.Value = _turnOverIn.ToString("#,##0.00");
            tbTurnOverOut.Value = _turnOverOut.ToString("#,##0.00");
            // This box shows _turnOverCardOther_Total from UpdatePayTypeList, not the
            // _turnOverCardOther filled by BuildPaymentDetailList.
            tbOptaelDagSalgAndre.Value = _turnOverCardOther_Total.ToString("#,##0.00");
            tbDagsSalgVare.Value = _turnOverAll.ToString("#,##0.00");
        }

        private void touchKeyNumbersWhite_UserKeyPressedTal(object sender, TouchKeyBoard.KeyboardEventArgsNumbers e)
        {
            // Keys containing "actionbutton_" are commands; any other key text is typed into
            // tbDisplay.
            if (e.KeyboardKeyPressed.Contains("actionbutton_"))
            {
                // Substring takes as many characters as the index of "{", so the command name
                // comes out whole only when the key text starts with the prefix. For example,
                // "actionbutton_clear{...}" yields "actionbutton_clear". Text without "{" makes
                // the length -1, and Substring throws.
                string keypressed = e.KeyboardKeyPressed.Substring(e.KeyboardKeyPressed.IndexOf("actionbutton_"), e.KeyboardKeyPressed.IndexOf("{"));

                // Only "actionbutton_clear" is handled; any other command text does nothing.
                switch (keypressed)
                {
                    case "actionbutton_clear":
                        tbDisplay.Text = "";
                        break;
                };
            }
            else
            {
                tbDisplay.Focus();
                // tbDisplay is focused first so the keystrokes reach it. SendWait waits until they
                // are processed, and characters such as "{", "+" or "^" are read as SendKeys codes
                // rather than as literal text.
                SendKeys.SendWait(e.KeyboardKeyPressed);
            }
        }

        private void EnterButton()
        {
            // The login panel's visibility decides the mode: while it shows, Enter checks an
            // employee number; otherwise Enter commits the keypad text to the counting field that
            // has focus.
            if (GbEmployeeLogin.Visible)
            {
                if (_fieldFocusName == "tbMedarbejderNo")
                {
                    if (tbDisplay.Text != "")
                    {
                        lMedarbejderFindesIkke.Visible = false;
                        _medarbejderName = "";
                        _medarbejderId = -1;

                        // Text that is not a number leaves _medarbejderId at 0 rather than -1
                        // before the lookup.
                        int.TryParse(tbDisplay.Text, out _medarbejderId);
                        _dtMedarbejderOne = DBMedarbejderFunc.GetPosMedarbejder(_medarbejderId);
                        // Login succeeds only when exactly one employee row comes back; zero or
                        // several rows take the error path.
                        if (_dtMedarbejderOne.Rows.Count == 1)
                        {
                            DateTime forThisDate = new DateTime(2000, 01, 01);
                            DateTime.TryParse(cbDatoForStatement.Value.ToString(), out forThisDate);
                            DateTime fromdate = forThisDate;
                            DateTime todate = forThisDate.AddDays(1);
                            DataTable _dtPosCountedAfterThisDate = new DataTable();
                            DataTable _dtPosCountedLatest = new DataTable();
                            DateTime _DateTimeForSeneste = new DateTime(2000, 01, 01);
                            decimal _BeholdningKasseDagenFor;
                            using (db_conn conn = new db_conn())
                            {
                                // The _dtPosCounted field is refreshed for the chosen date, using
                                // the same one-day window as GetData.
                                _dtPosCounted = db_pos_func.GetPosCounted(fromdate, todate, CashRegister, conn.da);
                                _dtPosCountedAfterThisDate = db_pos_func.GetPosCountedAfterThisDate(fromdate, CashRegister, conn.da);

                                _dtPosCountedLatest = db_pos_func.GetPosCountedLatest(CashRegister, conn.da);
                                if (_dtPosCountedLatest.Rows.Count > 0)
                                {
                                    DateTime.TryParse(_dtPosCountedLatest.Rows[0]["CountDate"].ToString(), out _DateTimeForSeneste);
                                }
                            }

                            _BeholdningKasseDagenFor = 0;
                            if (_financeUsedBit)
                            {
                                using (db_conn conn = new db_conn())
                                {
                                    // This reads the first row of _dtPosKasseKart, so the register
                                    // card must already be loaded, as GetData does.
                                    _BeholdningKasseDagenFor = db_finance_poster_func.GetKontoSaldo(_dtPosKasseKart.Rows[0]["FinansKontoBehold"].ToString(), Convert.ToDateTime(GlobalVar.FromYear), forThisDate, true, conn.da);
                                }
                            }


                            // The employee number is typed into tbMedarbejderNo through SendKeys
                            // after focusing it, and the field's text is then selected.
                            tbMedarbejderNo.Focus();
                            SendKeys.Send(tbDisplay.Text);
                            tbMedarbejderNo.SelectAll();
                            _medarbejderName = _dtMedarbejderOne.Rows[0]["PosUserName"].ToString();
                            // DateTime.Parse throws if the date combo's value cannot be read as a
                            // date, so a valid date must be selected before login.
                            lMedarbejderLoggedIn.Text = "Medarbejder: (" + _medarbejderId.ToString() + ") " + _medarbejderName + ", Dato:" + DateTime.Parse(cbDatoForStatement.Value.ToString()).ToShortDateString();
                        }
                        else
                        {
                            // On failure the id is set back to -1 and the name cleared, and the
                            // not-found label and "not logged in" text are shown, so no earlier
                            // login stays active.
                            LandaroMessageBox.Show("Det indtastede medarbejder nummer findes ikke!" + Environment.NewLine +
                                                "Fejl i medarbejdernummer", "Advarsel: Medarbejder findes ikke!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            tbMedarbejderNo.Text = "";
                            tbDisplay.Focus();
                            tbDisplay.SelectAll();
                            _medarbejderName = "";
                            _medarbejderId = -1;
                            lMedarbejderFindesIkke.Visible = true;
                            lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind";
                        }
                    }
                    else
                    {
                        // Pressing Enter with an empty display only clears the number field and
                        // hides the not-found label.
                        tbMedarbejderNo.Text = "";
                        tbDisplay.Focus();
                        tbDisplay.SelectAll();
                        lMedarbejderFindesIkke.Visible = false;
                    }

                }
            }
            else if (!GbEmployeeLogin.Visible)
            {
                // Only direct children of the panel's client area are searched, and the first
                // UltraNumericEditor whose Name equals _fieldFocusName gets the keypad text plus
                // Enter. If no editor matches, nothing happens and tbDisplay keeps its text.
                foreach (Control c in this.PnlCounting.ClientArea.Controls)
                {
                    if (c is UltraNumericEditor)
                    {
                        if (c.Name == _fieldFocusName)
                        {

                            c.Focus();
                            SendKeys.Send(tbDisplay.Text);
                            SendKeys.Send("{Enter}");
                            tbDisplay.Text = "";
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The first result is the counted amount minus opening balance and day sales. For example,
        /// 1000 + 500 - 1480 gives 20, stored as -20. The second result is the counted amount minus
        /// the bank deposit; for example, 1480 - 1000 stores 480.
        /// </summary>
        private void CalculateAfterIndtastOptael()
        {
            string test = ";";
            ultraCalculator1.Clear();
            ultraCalculator1.ParseString(tbMorgenBeholdning.Value.ToString() + "+" + tbOptaelDagSalg.Value.ToString() + "-" + tbBelobOptael.Value.ToString());
            ultraCalculator1.PushButton("=");
            // Rounding to two places away from zero turns 0.125 into 0.13.
            test = (Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero)).ToString();
            tbOptaelBelobDiff.Value = Convert.ToDouble(test) * -1;
            ultraCalculator1.Clear();
            ultraCalculator1.ParseString(tbBelobOptael.Value.ToString() + "-" + tbIndsaetBank.Value.ToString());
            ultraCalculator1.PushButton("=");
            test = (Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero)).ToString();
            tbAftenBeholdning.Value = Convert.ToDouble(test);
            ultraCalculator1.Clear();
        }

        /// <summary>
        /// Adds the Value of every UltraNumericEditor in the panel whose Name ends with "Belob",
        /// rounding the running sum to two decimals after each step. For example, 100.50 and 20.25
        /// give 120.75. With no such editors the total is 0.
        /// </summary>
        private void CalculateTotal()
        {
            string test = "";
            double sum = 0;
            foreach (Control c in this.PnlCounting.ClientArea.Controls)
            {
                if (c is UltraNumericEditor)
                {
                    if (c.Name.EndsWith("Belob"))
                    {
                        ultraCalculator1.Clear();
                        // Each step parses the editor value and the running sum as one "a+b"
                        // expression, so the calculator is cleared before and after to keep steps
                        // apart.
                        ultraCalculator1.ParseString(((UltraNumericEditor)c).Value.ToString() + "+" + sum.ToString());
                        ultraCalculator1.PushButton("=");
                        test = (Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero)).ToString();
                        sum = Convert.ToDouble(test);
                        ultraCalculator1.Clear();
                    }
                }

            }
            tbBelobOptael.Value = sum;
        }

        /// <summary>
        /// _with is appended directly to the source value, so it must start with an operator. For
        /// example, a source of 12 and _with "*0.5" parse as "12*0.5", and _to becomes 6.
        /// </summary>
        private void CalculateAntal(UltraNumericEditor _from, UltraNumericEditor _to, string _with)
        {
            try
            {
                ultraCalculator1.Clear();
                ultraCalculator1.ParseString(_from.Value.ToString() + _with);
                ultraCalculator1.PushButton("=");
                string test = (Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero)).ToString();
                _to.Value = Convert.ToDouble(test);
                ultraCalculator1.Clear();
            }
            catch
            {

            }


        }

    }
}
