/*
 * Builds the cash-statement lines for one cash register and one day, and sums that day's turnover
 * totals into six ref parameters. The day's receipts are loaded once. Then, for each counted pay
 * type, every receipt's pay lines are fetched and compared with that type. Matching lines add to
 * the cash totals, while lines that match no counted type are taken once, on the first type row,
 * as card and other. Each line taken becomes a tuple of the date, the pay line's type, its amount
 * less the receipt's change, and the count flag, with MatchesAnyPayType supplying the no-match
 * test.
 */
using Landaro.DAL;
using System;
using System.Collections.Generic;
using System.Data;

namespace Landaro.Dallelix.Classes
{
    public class DailyCashStatements
    {
        /// <summary>
        /// The six ref totals are reset before anything is read, so values passed in are
        /// overwritten. With no receipts or no pay types, the list comes back empty and every total
        /// is zero.
        /// </summary>
        public static List<Tuple<DateTime, string, decimal, bool>> BuildPaymentDetailList(DateTime ThisDate, int CashRegister, db_conn conn, 
            ref decimal _turnOver, ref decimal _turnOverRounded, ref decimal _turnOverSaleCash, ref decimal _turnOverOut, ref decimal _turnOverIn, 
            ref decimal _turnOverCardOther)
        {
            // The window runs from ThisDate to ThisDate plus one day, so the time of day in
            // ThisDate sets where the window starts.
            DataTable dt = db_pos_func.GetPosKartForToday(ThisDate, ThisDate.AddDays(1), CashRegister, conn.da);

            List<Tuple<DateTime, string, decimal, bool>> rWList = new List<Tuple<DateTime, string, decimal, bool>>();
            _turnOver = new decimal();
            _turnOverRounded = new decimal();
            _turnOverSaleCash = new decimal();
            _turnOverOut = new decimal();
            _turnOverIn = new decimal();
            _turnOverCardOther = new decimal();

            if (dt.Rows.Count > 0)
            {
                string paySubType = "";
                string payType = "";
                bool isCountType = false;
                DataTable dtSubTyper = db_pos_func.GetPosPayTypesOptal(conn.da);

                //laver først subbetalingstyperne der tælles med i kassen
                foreach (DataRow rowSubTyper in dtSubTyper.Rows)
                {
                    foreach (DataRow rowBon in dt.Rows)
                    {
                        string idString = rowBon["Id"].ToString();
                        // Pay lines are fetched again for every pay type, so this runs once per
                        // receipt per type, and this call is not given conn.
                        DataTable payLines = DBPosFunc.GetPosPayLineForId(idString);

                        foreach (DataRow rowPayLines in payLines.Rows)
                        {
                            decimal pLAmount = new decimal(0.00);

                            // A missing or unparsable IsCountType leaves the flag false. Failed
                            // decimal and int TryParse calls below likewise leave their values at
                            // zero.
                            bool.TryParse(Convert.ToString(rowSubTyper["IsCountType"]), out isCountType);
                            payType = rowSubTyper["PayType"].ToString();
                            paySubType = rowPayLines["PayType"].ToString();
                            decimal _byttePenge;
                            _byttePenge = new decimal(0.00);
                            decimal.TryParse(Convert.ToString(rowBon["ByttePenge"]), out _byttePenge);
                            decimal _amountTotal = new decimal(0.00);
                            decimal.TryParse(rowBon["AmountTotal"].ToString(), out _amountTotal);

                            int bonSalesType = 0;
                            int.TryParse(rowBon["BonSalesType"].ToString(), out bonSalesType);
                            decimal pLAmountFromString;
                            pLAmountFromString = new decimal(0.00);
                            decimal.TryParse(Convert.ToString(rowPayLines["Amount"]), out pLAmountFromString);
                            decimal roundedAmountFromString;
                            roundedAmountFromString = new decimal(0.00);
                            decimal.TryParse(Convert.ToString(rowPayLines["AmountRounded"]), out roundedAmountFromString);

                            // A pay line counts as cash only when its own pay type equals the
                            // current counted type's PayType. A pay line that matches no type is
                            // handled once, in the else branch, and adds to the card and other total.
                            if (payType == paySubType)
                            {
                                //de kontante salg til subbetalingerne
                                _turnOver += pLAmountFromString;
                                // AmountRounded is added with its sign flipped, so a line rounded
                                // by 0.25 lowers the rounded total by 0.25.
                                _turnOverRounded += (roundedAmountFromString * -1);
                                // The receipt's change is taken off for each matching pay line.
                                // For example, Amount 200 with ByttePenge 50 adds 150 to turnover
                                // and lists 150.
                                _turnOver -= _byttePenge;
                                pLAmount = pLAmountFromString - _byttePenge;

                                if (bonSalesType == 0)//Normalt
                                {
                                    _turnOverSaleCash += pLAmountFromString;
                                    _turnOverSaleCash -= _byttePenge;
                                }
                                else if (bonSalesType == 1)//veksel
                                {
                                    // For exchange receipts, the receipt's AmountTotal rather than
                                    // the pay line amount is split by sign into money out or money
                                    // in. A zero total adds to neither.
                                    if (_amountTotal < 0.00M)
                                        _turnOverOut += _amountTotal;
                                    else if (_amountTotal > 0.00M)
                                        _turnOverIn += _amountTotal;
                                }
                            }
                            else if (rowSubTyper == dtSubTyper.Rows[0] && !MatchesAnyPayType(dtSubTyper, paySubType))
                            {
                                //vi viser kort den er ikke kontant
                                isCountType = false;
                                // Only the first type row takes this branch, so an unmatched line
                                // is listed once rather than once per type. Its change still
                                // lowers turnover, but its Amount goes to the card and other
                                // total, not to turnover.
                                _turnOverRounded += (roundedAmountFromString * -1);
                                _turnOver -= _byttePenge;
                                _turnOverCardOther += pLAmountFromString;
                                pLAmount = pLAmountFromString - _byttePenge;
                            }
                            else
                                continue;

                            // If two type rows share the same PayType, both match the line, so it
                            // is listed and totalled twice.
                            Tuple<DateTime, string, decimal, bool> rLine = new Tuple<DateTime, string, decimal, bool>(ThisDate, paySubType, pLAmount, isCountType);
                            rWList.Add(rLine);
                        }
                    }
                }
                
            }
            return rWList;
        }

        /// <summary>Whether a pay type is one of the counted pay types (their PayType column).</summary>
        internal static bool MatchesAnyPayType(DataTable dtSubTyper, string paySubType)
        {
            // Uses ordinal string equality, so any difference in case or spacing counts as no
            // match. An empty table returns false.
            foreach (DataRow r in dtSubTyper.Rows)
                if (r["PayType"].ToString() == paySubType)
                    return true;
            return false;
        }
    }
}
