/*
 * Sums one cash register's point-of-sale payments for a day and lists each payment it counts.
 * BuildPaymentDetailList loads the day's receipt rows and then the pay types. For each pay type
 * and each receipt, it fetches that receipt's pay lines and matches each line against the pay
 * type. Lines that match, and lines of no known type on the first pay type's pass, feed the six
 * totals returned through the ref parameters and add one tuple to the returned list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;

namespace Landaro.Dallelix.Classes
{
    public class DailyCashStatements_old
    {
        /// <summary>
        /// Build PaymentDetailList
        /// </summary>
        public static List<Tuple<DateTime, string, decimal, bool>> BuildPaymentDetailList(
            DateTime ThisDate, int CashRegister, db_conn conn,
            ref decimal _turnOver, ref decimal _turnOverRounded, ref decimal _turnOverSaleCash,
            ref decimal _turnOverOut, ref decimal _turnOverIn, ref decimal _turnOverCardOther)
        {
            // Receipt rows for the given register in the window from ThisDate to one day later.
            DataTable result_posKart = db_pos_func.GetPosKartForToday(ThisDate, ThisDate.AddDays(1), CashRegister, conn.da);
            List<Tuple<DateTime, string, decimal, bool>> paymentDetailList = new List<Tuple<DateTime, string, decimal, bool>>();

            // All six totals are zeroed before any check. A day without rows therefore returns an
            // empty list with zero totals instead of the caller's old values.
            _turnOver = 0;
            _turnOverRounded = 0;
            _turnOverSaleCash = 0;
            _turnOverOut = 0;
            _turnOverIn = 0;
            _turnOverCardOther = 0;

            if (result_posKart.Rows.Count > 0)
            {
                string tmpPayType = "";
                string tmpKasPayType = "";
                bool payWithCash = false;

                // Get alle PayTypes
                DataTable result_payTypes = db_pos_func.GetPosPayTypesOptal(conn.da);
                // Every pay type is paired with every pay line of every row. One entry is added
                // per pay line, and the totals grow once per pay line.
                foreach (DataRow rpt in result_payTypes.Rows)
                {
                    foreach (DataRow rpk in result_posKart.Rows)
                    {
                        string kartId = rpk["Id"].ToString();
                        // Pay lines are fetched inside the pay type loop, so this query runs once
                        // per receipt per pay type.
                        DataTable result_payLines = DBPosFunc.GetPosPayLineForId(kartId);
                        foreach (DataRow rpl in result_payLines.Rows)
                        {
                            decimal tmpIndloesningRounded = 0.00M;
                            // The flag comes from the pay type, not the line, and TryParse leaves
                            // it false when IsCountType does not parse as a bool.
                            bool.TryParse(Convert.ToString(rpt["IsCountType"]), out payWithCash);

                            tmpKasPayType = rpt["PayType"].ToString();
                            tmpPayType = rpl["PayType"].ToString();

                            decimal tmpByttePenge = 0;
                            // The receipt's change is read for every pay line, so it is subtracted
                            // once for each matched pay line of that receipt.
                            decimal.TryParse(Convert.ToString(rpk["ByttePenge"]), out tmpByttePenge);

                            // Kundens rest for kontant købt varer. Hvis den er forskellig fra 0, skal den beregnes.
                            decimal tmpAmountTotal = 0.00M;
                            decimal.TryParse(rpk["AmountTotal"].ToString(), out tmpAmountTotal);

                            int tmpBonSalesType = 0;
                            int.TryParse(rpk["BonSalesType"].ToString(), out tmpBonSalesType);

                            // tmpIndloesning er indløsning i kassen.
                            decimal tmpIndloesning = 0;
                            decimal.TryParse(Convert.ToString(rpl["Amount"]), out tmpIndloesning);

                            // Runded
                            decimal tmpIndloesning_rounded = 0;
                            decimal.TryParse(Convert.ToString(rpl["AmountRounded"]), out tmpIndloesning_rounded);

                            if (tmpKasPayType == tmpPayType)
                            {
                                _turnOver += tmpIndloesning;
                                // The rounding amount is added negated: an AmountRounded of 0.25
                                // lowers _turnOverRounded by 0.25.
                                _turnOverRounded = _turnOverRounded + (tmpIndloesning_rounded * -1);
                                _turnOver -= tmpByttePenge;

                                // Indløsning i kassen skal justeres et den faktiske betaling.
                                tmpIndloesningRounded = (tmpIndloesning - tmpByttePenge);

                                // Type 0 counts as a cash sale. Type 1 moves the receipt's
                                // AmountTotal, not the line amount, into _turnOverOut when
                                // negative or _turnOverIn when positive, so -30 adds -30 to
                                // _turnOverOut. Zero and other types add nothing here.
                                if (tmpBonSalesType == 0)
                                {
                                    _turnOverSaleCash += tmpIndloesning;
                                    _turnOverSaleCash -= tmpByttePenge;
                                }
                                else if (tmpBonSalesType == 1)
                                {
                                    if (tmpAmountTotal < 0.00M)
                                        _turnOverOut += tmpAmountTotal;
                                    else if (tmpAmountTotal > 0.00M)
                                        _turnOverIn += tmpAmountTotal;
                                }
                            }
                            else if (rpt == result_payTypes.Rows[0] && !DailyCashStatements.MatchesAnyPayType(result_payTypes, tmpPayType))
                            {
                                // A pay line whose type is no counted pay type is never marked as
                                // cash, and is taken once, on the first pay type's pass.
                                payWithCash = false;
                                _turnOverRounded = _turnOverRounded + (tmpIndloesning_rounded * -1);
                                // Here the line amount goes only to _turnOverCardOther, and
                                // _turnOver loses just the change.
                                _turnOver -= tmpByttePenge;
                                _turnOverCardOther += tmpIndloesning;

                                // Indløsning i kassen skal justeres et den faktiske betaling.
                                tmpIndloesningRounded = (tmpIndloesning - tmpByttePenge);
                            }
                            else
                                continue;

                            // Beskriv betalings data thing i Liste.
                            Tuple <DateTime, string, decimal, bool> tmpPaymentDetail = new Tuple<DateTime, string, decimal, bool>(
                                ThisDate, tmpPayType, tmpIndloesningRounded, payWithCash);
                            // Each entry carries ThisDate rather than a time from the receipt,
                            // plus the line's own pay type, the amount net of change and the cash
                            // flag.
                            paymentDetailList.Add(tmpPaymentDetail);
                        }
                    }
                }
            }

            // The list is empty when there are no receipts or no pay types.
            return paymentDetailList;
        }
    }
}
