/*
 * Works out the discounts that apply to one item for one debitor and returns them through the
 * caller's ref price, line-amount and percent values. GetFromDiscount reads the item and debitor
 * rows and turns their ids and group numbers into a chain of SELECTs joined with UNION. It then
 * walks the sorted result rows and applies a percent, fixed-price or line-amount discount when the
 * quantity and date window match. Both GetFromDiscountGroupOnly overloads combine only the
 * item-group-by-debitor discounts and apply them with an exact quantity match. The overload that
 * also has _restAntal handles quantities larger than the row's quantity and reports the quantity
 * left over.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using GlobalFormLib;
using Landaro.Utilities;
using Landaro.DAL;
using GlobalCacheAll;

namespace Landaro.Functions
{
    /// <summary>
    /// Find debitor discount on item
    /// </summary>
    public class ItemCustDiscount
    {
        /// <summary>
        /// Reads the discount rows through the supplied adapter and changes the three ref values in
        /// place. _procent and _belob are added to, so the caller must seed them (normally 0),
        /// while _pris is overwritten only when a fixed-price row applies. Rows qualify when the
        /// line quantity is at least the row's Qty and the current time is inside the row's date
        /// window. Rows are read in the ORDER BY order, and the loop stops after the first
        /// processed row whose SearchAgain is not true.
        /// </summary>
        public static void GetFromDiscount(string _vareNr, string _debitorNr, decimal _antalLinje, string _valuta, ref decimal _pris, ref decimal _belob, ref decimal _procent, SqlDataAdapter da)
        {
            // Set this to true to get a message box with the elapsed time after each step; while
            // it is false every timing block below is skipped.
            bool lf_RunTimeTest = false;
            // The stopwatch is stopped and restarted but never reset, so each message shows the
            // total time since the first Start, not the time for that step alone.
            Stopwatch RunTimeClock = new Stopwatch();
            if (lf_RunTimeTest)
            {
                // start runtime.
                RunTimeClock.Start();                
            }

            TimeSpan elapsed;
            string elapsedTime;

            string strSql = "";

            // These tables only get a value to start with; the data-access calls below replace
            // each of them.
            DataTable _dtDiscount = new DataTable();
            DataTable _dtVaren = new DataTable();
            DataTable _dtDebitor = new DataTable();

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (Start) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            // The true argument and the adapter go straight to the product lookup; only row 0 of
            // the result is read below.
            _dtVaren = db_products_func.get_product_by_product_no(_vareNr, true, da);

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (_dtVaren) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            _dtDebitor = db_debitor_func.get_debitor_by_debitor_no(_debitorNr, da);

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (_dtDebitor) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }


            // -1 means "not found" and makes the matching SELECT be left out. The Parm names hold
            // the item and debitor ids and their DiscountGroupId, and the Disc names hold their
            // Gruppe value.
            int _itemRelationIdParm = -1;
            int _accountIdParm = -1;
            int _itemRelationGrpIdParm = -1;
            int _accountRelationGrpIdParm = -1;
            int _itemRelationIdDisc = -1;
            int _accountRelationIdDisc = -1;
            // With no item or debitor row, the matching variables stay -1 and every combination
            // that needs them is skipped.
            if (_dtVaren.Rows.Count != 0)
            {
                // If TryParse fails, for example on a DBNull value that turns into an empty
                // string, it sets the value to 0 and not -1, so a 0 id still passes the >= 0 tests
                // below.
                int.TryParse(_dtVaren.Rows[0]["id"].ToString(), out _itemRelationIdParm);
                int.TryParse(_dtVaren.Rows[0]["DiscountGroupId"].ToString(), out _itemRelationGrpIdParm);
                int.TryParse(_dtVaren.Rows[0]["Gruppe"].ToString(), out _itemRelationIdDisc);                
            }
            if (_dtDebitor.Rows.Count != 0)
            {
                int.TryParse(_dtDebitor.Rows[0]["id"].ToString(), out _accountIdParm);
                int.TryParse(_dtDebitor.Rows[0]["DiscountGroupId"].ToString(), out _accountRelationGrpIdParm);
                int.TryParse(_dtDebitor.Rows[0]["Gruppe"].ToString(), out _accountRelationIdDisc);                
            }

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (using DBVareCustDiscount) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 1) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            // Each block below adds one item-side and account-side pairing when both of its ids
            // are known. Every piece ends in " UNION " so that the next piece, or the closing one
            // at the end, completes the statement.
            if (_itemRelationIdParm >= 0 && _accountIdParm >= 0)
            {
                // UNION, unlike UNION ALL, removes identical rows, so the same discount row found
                // through two pairings is returned only once.
                strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.Item, _itemRelationIdParm, DiscountCode.Debitor, _accountIdParm) + " UNION ";
            }


            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 2) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            if (_itemRelationIdParm >= 0 && _accountRelationGrpIdParm >= 0)
            {
                strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.Item, _itemRelationIdParm, DiscountCode.DebitorGrp, _accountRelationGrpIdParm) + " UNION ";
            }


            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 2) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            // The item's Gruppe value is paired with the debitor's Gruppe value through
            // DiscountCode.DebitorDisc on the account side.
            if (_itemRelationIdParm >= 0 && _accountRelationIdDisc >= 0)
            {
                strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.Item, _itemRelationIdParm, DiscountCode.DebitorDisc, _accountRelationIdDisc) + " UNION ";
            }


            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 3) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            // Only the item id is checked here; the account-side value passed is the debitor's
            // DiscountGroupId even when it is -1.
            if (_itemRelationIdParm >= 0)
            {
                strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.Item, _itemRelationIdParm, DiscountCode.DebitorCust, _accountRelationGrpIdParm) + " UNION ";
            }

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 4) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            // The next four blocks repeat the same account-side pairings for the item's
            // DiscountGroupId, using DiscountCode.ItemGrp.
            if (_itemRelationGrpIdParm >= 0 && _accountIdParm >= 0)
            {
                strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.ItemGrp, _itemRelationGrpIdParm, DiscountCode.Debitor, _accountIdParm) + " UNION ";
            }

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 5) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            if (_itemRelationGrpIdParm >= 0 && _accountRelationGrpIdParm >= 0)
            {
                strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.ItemGrp, _itemRelationGrpIdParm, DiscountCode.DebitorGrp, _accountRelationGrpIdParm) + " UNION ";
            }

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 5) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            if (_itemRelationGrpIdParm >= 0 && _accountRelationIdDisc >= 0)
            {
                strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.ItemGrp, _itemRelationGrpIdParm, DiscountCode.DebitorDisc, _accountRelationIdDisc) + " UNION ";
            }

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 6) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            if (_itemRelationGrpIdParm >= 0)
            {
                strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.ItemGrp, _itemRelationGrpIdParm, DiscountCode.DebitorCust, _accountRelationGrpIdParm) + " UNION ";
            }

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 5) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            // The next four blocks use the item's Gruppe value with DiscountCode.DebitorDisc as
            // the item-side code.
            if (_itemRelationIdDisc >= 0 && _accountIdParm >= 0)
            {
                strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.DebitorDisc, _itemRelationIdDisc, DiscountCode.Debitor, _accountIdParm) + " UNION ";
            }

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 5) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            if (_itemRelationIdDisc >= 0 && _accountRelationGrpIdParm >= 0)
            {
                strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.DebitorDisc, _itemRelationIdDisc, DiscountCode.DebitorGrp, _accountRelationGrpIdParm) + " UNION ";
            }

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 5) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            if (_itemRelationIdDisc >= 0 && _accountRelationIdDisc >= 0)
            {
                strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.DebitorDisc, _itemRelationIdDisc, DiscountCode.DebitorDisc, _accountRelationIdDisc) + " UNION ";
            }

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 5) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            if (_itemRelationIdDisc >= 0)
            {
                strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.DebitorDisc, _itemRelationIdDisc, DiscountCode.DebitorCust, _accountRelationIdDisc) + " UNION ";
            }

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 7) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            // The DiscountCode.DebitorCust item-side pairings pass the item id without checking
            // it, so they are added even when no item row was found and the id is -1.
            if (_accountIdParm >= 0)
            {
                strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.DebitorCust, _itemRelationIdParm, DiscountCode.Debitor, _accountIdParm) + " UNION ";
            }

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 8) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            if (_accountRelationGrpIdParm >= 0)
            {
                strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.DebitorCust, _itemRelationIdParm, DiscountCode.DebitorGrp, _accountRelationGrpIdParm) + " UNION ";
            }

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 8) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            if (_accountRelationIdDisc >= 0)
            {
                strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.DebitorCust, _itemRelationIdParm, DiscountCode.DebitorDisc, _accountRelationIdDisc) + " UNION ";
            }

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 9) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            // This closing piece is added without any condition and without a trailing " UNION ",
            // so the chain of SELECTs always ends in a complete query.
            strSql += Landaro.DAL.db_price_discount_func.GetVareCustDiscount_str(DiscountCode.DebitorCust, _itemRelationIdParm, DiscountCode.DebitorCust, _accountIdParm);

            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (GetVareCustDiscount 10) " + elapsedTime);
                // start runtime.
                RunTimeClock.Start();                                
            }

            // The ORDER BY applies to the whole UNION. The row order, and so which discount the
            // loop below reaches first, depends on the numeric ItemCode and AccountCode values and
            // not on the order the SELECTs were appended.
            if (!string.IsNullOrEmpty(strSql))
                strSql = strSql + "ORDER BY ItemCode ASC, ItemRelation ASC, AccountCode ASC, AccountRelation ASC, DiscType ASC, Qty ASC, Id ASC";

            // Runs the built statement through the supplied adapter and returns the rows into a
            // table named "VareCustDiscount".
            _dtDiscount = Landaro.DAL.db_price_discount_func.GetVareCustDiscount(strSql, "VareCustDiscount", da);

            // rowCounter, lastSearchSim and the two codes describe the last row that was
            // processed. Rows skipped by the duplicate test further down never change them.
            int rowCounter = 0;
            bool addRows = false;
            DiscountCode itemDiscountCode = DiscountCode.Item;    // holds last
            DiscountCode accountdiscountcode = DiscountCode.Debitor;      // holds last


            // Starting at true, together with rowCounter being 0, makes sure the first row is
            // always processed.
            bool lastSearchSim = true;
            addRows = true;


            // Each row's text fields are parsed one by one. Any value that fails to parse becomes
            // 0, false or DateTime.MinValue, because TryParse overwrites the starting value on
            // failure.
            foreach (DataRow discRow in _dtDiscount.Rows)
            {
                DiscountType startdisc = DiscountType.Procent;

                int discType = -1;
                // A DiscType that cannot be parsed becomes 0, not -1, and is cast to whichever
                // DiscountType has the value 0. A value matching none of the three types is
                // processed but changes no ref value.
                int.TryParse(discRow["DiscType"].ToString(), out discType);

                startdisc = (DiscountType)discType;

                DiscountCode rowitemdiscountcode = DiscountCode.Item;
                int itemCodeId = -1;
                int.TryParse(discRow["ItemCode"].ToString(), out itemCodeId);
                // The numeric ItemCode is cast straight to DiscountCode without a range check, so
                // the comparison below works on the raw stored number.
                rowitemdiscountcode = (DiscountCode)itemCodeId;

                bool searchAgain = false;
                DiscountCode rowaccountdiscountcode = DiscountCode.Debitor;
                int accountCodeId = -1;
                int.TryParse(discRow["AccountCode"].ToString(), out accountCodeId);
                rowaccountdiscountcode = (DiscountCode)accountCodeId;

                /*
                 * I tilfælde af at søgningen skal dobbeltsøges, så optræder dobbelt
                 * søgning = true på første linje af søgningen (første og sidste i tilfældet
                 * af SQL streger) 
                 */
                bool.TryParse(discRow["SearchAgain"].ToString(), out searchAgain);

                // SearchSimilar on a processed row decides whether the next row with the same
                // ItemCode and AccountCode pair is processed or skipped.
                bool searchSimilar = false;
                bool.TryParse(discRow["SearchSimilar"].ToString(), out searchSimilar);

                decimal qty = 0.0M;
                // A Qty that cannot be parsed becomes 0, and with a non-negative line quantity the
                // >= test below then always passes.
                decimal.TryParse(discRow["Qty"].ToString(), out qty);

                DateTime fromDateCheck;
                // When FromDate cannot be parsed, TryParse leaves DateTime.MinValue, which is the
                // 1.1.1 value that the next check replaces.
                DateTime.TryParse(discRow["FromDate"].ToString(), out fromDateCheck);

                // If 1.1.1 it has to change to 2001.1.1
                if (fromDateCheck == new DateTime(1, 1, 1))
                {
                    fromDateCheck = new DateTime(2001, 1, 1);
                }

                DateTime toDateCheck;
                DateTime.TryParse(discRow["ToDate"].ToString(), out toDateCheck);

                // if 1.1.1 it has to change to 2999.1.1
                if (toDateCheck == new DateTime(1, 1, 1))
                {
                    toDateCheck = new DateTime(2999, 1, 1);
                }

                // DateTime.Now includes the time of day, so the window checks compare the current
                // moment against the stored dates.
                DateTime today = DateTime.Now;

                // A row is skipped when it is not the first row, the last processed row had
                // SearchSimilar false, and both codes match that row. For example, rows A and B
                // with the same codes: A with SearchAgain true and SearchSimilar false is
                // processed, B is skipped, and a following row C with other codes is processed.
                if (rowCounter > 0 && !lastSearchSim && rowitemdiscountcode == itemDiscountCode && rowaccountdiscountcode == accountdiscountcode)
                {
                    addRows = false;
                }
                else
                {
                    addRows = true;
                }

                // The counter goes up for skipped rows too; it only needs to tell the first row
                // from the rest.
                rowCounter += 1;

                if (addRows)
                {
                    // Percent and line-amount rates are added on top of what the ref values
                    // already hold, while a fixed price replaces _pris. With rates 5 and 3 on two
                    // processed percent rows, _procent grows by 8.
                    if (startdisc == DiscountType.Procent)
                    {
                        // The row's Qty works as a minimum: a row with Qty 10 applies to a line of
                        // 10 or more, for example 12, but not to 9.
                        if (_antalLinje >= qty && today >= fromDateCheck && today <= toDateCheck)
                        {
                            decimal disc = 0.0M;
                            decimal.TryParse(discRow["Rate"].ToString(), out disc);

                            // A Rate that cannot be parsed adds 0.
                            _procent = _procent + disc;
                        }
                    }
                    else if (startdisc == DiscountType.FixedPrice)
                    {
                        if (_antalLinje >= qty && today >= fromDateCheck && today <= toDateCheck)
                        {
                            decimal disc = 0.0M;
                            decimal.TryParse(discRow["Rate"].ToString(), out disc);

                            // When more than one fixed-price row applies, the last one processed
                            // decides _pris.
                            _pris = disc;
                        }
                    }
                    else if (startdisc == DiscountType.LinieBelob)
                    {
                        if (_antalLinje >= qty && today >= fromDateCheck && today <= toDateCheck)
                        {
                            decimal disc = 0.0M;
                            decimal.TryParse(discRow["Rate"].ToString(), out disc);

                            _belob = _belob + disc;
                        }
                    }

                    /*
                     * we break out of the foreach, because the search only should be done once!
                     * Dobbelt søgning: anden gang, hvor searchAgain = false, så stopper søgningen.
                     */
                    if (!searchAgain)
                        break;


                }  // Closing addRows

                // Only processed rows become the reference for the duplicate test on the next row;
                // a skipped row leaves the previous reference in place.
                if (addRows)
                {
                    lastSearchSim = searchSimilar;
                    itemDiscountCode = DiscountCode.Item;
                    itemDiscountCode = rowitemdiscountcode;
                    accountdiscountcode = DiscountCode.Debitor;
                    accountdiscountcode = rowaccountdiscountcode;
                }

            }  // closing foreach
        
            // A row that passes the duplicate test but fails the quantity or date check still
            // reaches the break when its SearchAgain is false, so the loop can end without
            // changing any ref value.
            if (lf_RunTimeTest)
            {
                // Stop runtime
                RunTimeClock.Stop();
                elapsed = RunTimeClock.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    elapsed.Hours, elapsed.Minutes,
                    elapsed.Seconds, elapsed.Milliseconds / 10);

                MessageBox.Show("RunTime (Before return) " + elapsedTime);                
                // start runtime.
                RunTimeClock.Start();
            }
        }


        /// <summary>
        /// Applies only the discounts between the item group and the debitor, reading them on its
        /// own connection. Unlike GetFromDiscount, a row applies only when the line quantity equals
        /// the row's Qty exactly, for example 10 against 10 but not 12 against 10. The ref values
        /// are changed in the same way: percent and line amount are added, and price is replaced.
        /// </summary>
        public static void GetFromDiscountGroupOnly(string _vareNr, string _debitorNr, decimal _antalLinje, string _valuta, int _itemRelationGrpIdParm,
            ref decimal _pris, ref decimal _belob, ref decimal _procent)
        {
            // The db_conn is created here and disposed when the using block ends; its adapter is
            // used only for the debitor lookup.
            using (db_conn dbc = new db_conn())
            {
                DataTable dtDisc = new DataTable();
                DataTable dtVarenMask = new DataTable();
                DataTable _dtVaren = new DataTable();
                DataTable _dtDebitor = new DataTable();

                // Only the debitor is looked up; _dtVaren is never filled, so it keeps the empty
                // table created above.
                _dtDebitor = db_debitor_func.get_debitor_by_debitor_no(_debitorNr, dbc.da);

                int _itemRelationIdParm = -1;
                int _accountRelationIdParm = -1;
                int _itemRelationGrpIdParm1 = -1;
                int _accountRelationGrpIdParm = -1;
                // With _dtVaren empty, the else branch runs: the group id comes from the
                // _itemRelationGrpIdParm argument and _itemRelationIdParm stays -1.
                if (_dtVaren.Rows.Count != 0)
                {
                    int.TryParse(_dtVaren.Rows[0]["id"].ToString(), out _itemRelationIdParm);
                    int.TryParse(_dtVaren.Rows[0]["DiscountGroupId"].ToString(), out _itemRelationGrpIdParm1);
                }
                else
                {
                    _itemRelationGrpIdParm1 = _itemRelationGrpIdParm;
                }

                if (_dtDebitor.Rows.Count != 0)
                {
                    int.TryParse(_dtDebitor.Rows[0]["id"].ToString(), out _accountRelationIdParm);
                    int.TryParse(_dtDebitor.Rows[0]["DiscountGroupId"].ToString(), out _accountRelationGrpIdParm);
                }

                // This query is only used for its columns. Clear on the next line removes the rows
                // but keeps the columns, so the group rows can be combined into a table with the
                // same layout.
                dtDisc = Landaro.DAL.DBVareCustDiscountFunc.GetVareCustDiscount(DiscountCode.Item, _itemRelationIdParm, DiscountCode.Debitor, _accountRelationIdParm);
                dtDisc.Clear();

                // Both the item group and the debitor id must be known; otherwise dtDisc stays
                // empty and the loop below does nothing.
                if (_itemRelationGrpIdParm1 >= 0 && _accountRelationIdParm >= 0)
                {
                    dtVarenMask = Landaro.DAL.DBVareCustDiscountFunc.GetVareCustDiscount(DiscountCode.ItemGrp, _itemRelationGrpIdParm1, DiscountCode.Debitor, _accountRelationIdParm);
                    if (dtVarenMask.Rows.Count > 0)
                    {
                        // Only the item-group-by-debitor rows reach the loop, and they are
                        // combined into dtDisc only when the lookup returned at least one row.
                        DbFunctionsAll.DataTableMergeRows(dtVarenMask, dtDisc);
                    }
                }

                dtDisc.AcceptChanges();

                // Sorting here with the same columns as GetFromDiscount's ORDER BY gives both
                // methods the same order of precedence. ToTable makes a new table in that order,
                // which the loop then walks.
                DataView sortedView = new DataView(dtDisc);
                sortedView.Sort = "ItemCode ASC, ItemRelation ASC, AccountCode ASC, AccountRelation ASC, DiscType ASC, Qty ASC, Id ASC";
                // create a new table from the view.
                dtDisc = sortedView.ToTable();

                dtDisc.AcceptChanges();

                // The duplicate test and the SearchAgain stop work the same way as in
                // GetFromDiscount.
                int rowCounter = 0;
                bool addRows = false;
                DiscountCode itemDiscountCode = DiscountCode.Item;    // holds last
                DiscountCode accountdiscountcode = DiscountCode.Debitor;      // holds last

                bool lastSearchSim = true;
                addRows = true;

                // Parsing falls back to 0, false or DateTime.MinValue here as well, so a missing
                // Qty becomes 0 and only matches a line quantity of exactly 0.
                foreach (DataRow varRow in dtDisc.Rows)
                {
                    DiscountType startdisc = DiscountType.Procent;

                    int discType = -1;
                    int.TryParse(varRow["DiscType"].ToString(), out discType);

                    startdisc = (DiscountType)discType;

                    DiscountCode rowitemdiscountcode = DiscountCode.Item;
                    
                    int itemCodeId = -1;
                    int.TryParse(varRow["ItemCode"].ToString(), out itemCodeId);
                    rowitemdiscountcode = (DiscountCode)itemCodeId;

                    bool searchAgain = false;
                    DiscountCode rowaccountdiscountcode = DiscountCode.Debitor;
                    int accountCodeId = -1;
                    int.TryParse(varRow["AccountCode"].ToString(), out accountCodeId);
                    rowaccountdiscountcode = (DiscountCode)accountCodeId;

                    /*
                     * I tilfælde af at søgningen skal dobbeltsøges, så optræder dobbelt
                     * søgning = true på første linje af søgningen (første og sidste i tilfældet
                     * af SQL streger) 
                     */
                    bool.TryParse(varRow["SearchAgain"].ToString(), out searchAgain);

                    bool searchSimilar = false;

                    bool.TryParse(varRow["SearchSimilar"].ToString(), out searchSimilar);


                    decimal qty = 0.0M;
                    decimal.TryParse(varRow["Qty"].ToString(), out qty);

                    DateTime fromDateCheck;
                    DateTime.TryParse(varRow["FromDate"].ToString(), out fromDateCheck);

                    // If 1.1.1 it has to change to 2001.1.1
                    if (fromDateCheck == new DateTime(1, 1, 1))
                    {
                        fromDateCheck = new DateTime(2001, 1, 1);
                    }

                    DateTime toDateCheck;
                    DateTime.TryParse(varRow["ToDate"].ToString(), out toDateCheck);

                    // if 1.1.1 it has to change to 2999.1.1
                    if (toDateCheck == new DateTime(1, 1, 1))
                    {
                        toDateCheck = new DateTime(2999, 1, 1);
                    }

                    DateTime today = DateTime.Now;

                    if (rowCounter > 0 && !lastSearchSim && rowitemdiscountcode == itemDiscountCode && rowaccountdiscountcode == accountdiscountcode)
                    {
                        addRows = false;
                    }
                    else
                    {
                        addRows = true;
                    }

                    rowCounter += 1;

                    if (addRows)
                    {
                        if (startdisc == DiscountType.Procent)
                        {
                            // An exact match is required, so a row with Qty 5 does not apply to a
                            // line of 6.
                            if (_antalLinje == qty && today >= fromDateCheck && today <= toDateCheck)
                            {
                                decimal disc = 0.0M;
                                decimal.TryParse(varRow["Rate"].ToString(), out disc);
                                _procent = _procent + disc;

                            }
                        }
                        else if (startdisc == DiscountType.FixedPrice)
                        {
                            if (_antalLinje == qty && today >= fromDateCheck && today <= toDateCheck)
                            {
                                decimal disc = 0.0M;
                                decimal.TryParse(varRow["Rate"].ToString(), out disc);
                                _pris = disc;
                            }
                        }
                        else if (startdisc == DiscountType.LinieBelob)
                        {
                            if (_antalLinje == qty && today >= fromDateCheck && today <= toDateCheck)
                            {
                                decimal disc = 0.0M;
                                decimal.TryParse(varRow["Rate"].ToString(), out disc);
                                _belob = _belob + disc;
                            }
                        }

                        /*
                         * we break out of the foreach, because the search only should be done once!
                         * Dobbelt søgning: anden gang, hvor searchAgain = false, så stopper søgningen.
                         */
                        if (!searchAgain)
                            break;

                    }  // Closing addRows

                    if (addRows)
                    {
                        lastSearchSim = searchSimilar;
                        itemDiscountCode = DiscountCode.Item;
                        itemDiscountCode = rowitemdiscountcode;
                        accountdiscountcode = DiscountCode.Debitor;
                        accountdiscountcode = rowaccountdiscountcode;
                    }
                }  // closing foreach
            }
        }

        /// <summary>
        /// Works like the overload without _restAntal, but also applies a row when the line
        /// quantity is larger than the row's Qty and reports a leftover quantity through
        /// _restAntal. _restAntal is set back to 0 for every processed row, so after the loop it
        /// holds the value from the last processed row.
        /// </summary>
        public static void GetFromDiscountGroupOnly(string _vareNr, string _debitorNr, decimal _antalLinje, string _valuta, int _itemRelationGrpIdParm, ref decimal _pris, ref decimal _belob,
            ref decimal _procent, ref decimal _restAntal)
        {
            using (db_conn dbc = new db_conn())
            {
                DataTable dtDisc = new DataTable();
                DataTable dtVarenMask = new DataTable();
                DataTable _dtVaren = new DataTable();
                DataTable _dtDebitor = new DataTable();

                // As in the other overload, only the debitor is looked up and the item group comes
                // from the argument.
                _dtDebitor= db_debitor_func.get_debitor_by_debitor_no(_debitorNr, dbc.da);

                int _itemRelationIdParm = -1;
                int _accountRelationIdParm = -1;
                int _itemRelationGrpIdParm1 = -1;
                int _accountRelationGrpIdParm = -1;
                // _dtVaren is the empty table created above, so the group id passed in is always
                // the one used.
                if (_dtVaren.Rows.Count != 0)
                {
                    int.TryParse(_dtVaren.Rows[0]["id"].ToString(), out _itemRelationIdParm);
                    int.TryParse(_dtVaren.Rows[0]["DiscountGroupId"].ToString(), out _itemRelationGrpIdParm1);
                }
                else
                {
                    _itemRelationGrpIdParm1 = _itemRelationGrpIdParm;
                }

                if (_dtDebitor.Rows.Count != 0)
                {
                    int.TryParse(_dtDebitor.Rows[0]["id"].ToString(), out _accountRelationIdParm);
                    int.TryParse(_dtDebitor.Rows[0]["DiscountGroupId"].ToString(), out _accountRelationGrpIdParm);
                }
                // Fetched only for its columns, which the Clear below keeps while it removes the
                // rows.
                dtDisc = Landaro.DAL.DBVareCustDiscountFunc.GetVareCustDiscount(DiscountCode.Item, _itemRelationIdParm, DiscountCode.Debitor, _accountRelationIdParm);
                dtDisc.Clear();
                // Only the item-group-by-debitor discounts are read, and only when both the group
                // and the debitor id are known.
                if (_itemRelationGrpIdParm1 >= 0 && _accountRelationIdParm >= 0)
                {
                    dtVarenMask = Landaro.DAL.DBVareCustDiscountFunc.GetVareCustDiscount(DiscountCode.ItemGrp, _itemRelationGrpIdParm1, DiscountCode.Debitor, _accountRelationIdParm);
                    if (dtVarenMask.Rows.Count > 0)
                    {
                        DbFunctionsAll.DataTableMergeRows(dtVarenMask, dtDisc);
                    }
                }

                dtDisc.AcceptChanges();

                DataView sortedView = new DataView(dtDisc);
                sortedView.Sort = "ItemCode ASC, ItemRelation ASC, AccountCode ASC, AccountRelation ASC, DiscType ASC, Qty ASC, Id ASC";
                // create a new table from the view.
                dtDisc = sortedView.ToTable();

                dtDisc.AcceptChanges();

                int rowCounter = 0;
                bool addRows = false;
                DiscountCode itemDiscountCode = DiscountCode.Item;    // holds last
                DiscountCode accountdiscountcode = DiscountCode.Debitor;      // holds last

                bool lastSearchSim = true;
                addRows = true;

                foreach (DataRow varRow in dtDisc.Rows)
                {
                    DiscountType startdisc = DiscountType.Procent;

                    int discType = -1;
                    int.TryParse(varRow["DiscType"].ToString(), out discType);

                    startdisc = (DiscountType)discType;

                    DiscountCode rowitemdiscountcode = DiscountCode.Item;
                    int itemCodeId = -1;
                    int.TryParse(varRow["ItemCode"].ToString(), out itemCodeId);
                    rowitemdiscountcode = (DiscountCode)itemCodeId;

                    bool searchAgain = false;
                    DiscountCode rowaccountdiscountcode = DiscountCode.Debitor;
                    int accountCodeId = -1;
                    int.TryParse(varRow["AccountCode"].ToString(), out accountCodeId);
                    rowaccountdiscountcode = (DiscountCode)accountCodeId;

                    /*
                     * I tilfælde af at søgningen skal dobbeltsøges, så optræder dobbelt
                     * søgning = true på første linje af søgningen (første og sidste i tilfældet
                     * af SQL streger) 
                     */
                    bool.TryParse(varRow["SearchAgain"].ToString(), out searchAgain);

                    bool searchSimilar = false;
                    bool.TryParse(varRow["SearchSimilar"].ToString(), out searchSimilar);

                    decimal qty = 0.0M;
                    decimal.TryParse(varRow["Qty"].ToString(), out qty);

                    DateTime fromDateCheck;
                    DateTime.TryParse(varRow["FromDate"].ToString(), out fromDateCheck);

                    // If 1.1.1 it has to change to 2001.1.1
                    if (fromDateCheck == new DateTime(1, 1, 1))
                    {
                        fromDateCheck = new DateTime(2001, 1, 1);
                    }

                    DateTime toDateCheck;
                    DateTime.TryParse(varRow["ToDate"].ToString(), out toDateCheck);

                    // if 1.1.1 it has to change to 2999.1.1
                    if (toDateCheck == new DateTime(1, 1, 1))
                    {
                        toDateCheck = new DateTime(2999, 1, 1);
                    }

                    DateTime today = DateTime.Now;

                    if (rowCounter > 0 && !lastSearchSim && rowitemdiscountcode == itemDiscountCode && rowaccountdiscountcode == accountdiscountcode)
                    {
                        addRows = false;
                    }
                    else
                    {
                        addRows = true;
                    }

                    rowCounter += 1;

                    if (addRows)
                    {
                        // The reset happens before the type checks, so a processed row that
                        // matches no branch leaves _restAntal at 0.
                        _restAntal = 0.00M;

                        if (startdisc == DiscountType.Procent)
                        {
                            // The three branches are tried in order: an exact quantity match, a
                            // line quantity that is a multiple of Qty, and then any larger line
                            // quantity. Each branch also needs the current time to be inside the
                            // date window.
                            if (_antalLinje == qty && today >= fromDateCheck && today <= toDateCheck)
                            {
                                decimal disc = 0.0M;
                                decimal.TryParse(varRow["Rate"].ToString(), out disc);
                                _procent = _procent + disc;
                            }
                            else if (_antalLinje > qty && qty != 0 && (_antalLinje % qty == 0) && today >= fromDateCheck && today <= toDateCheck)
                            {
                                // The qty != 0 test comes before the % test and stops a division
                                // by zero, which would throw with decimal values.
                                decimal disc = 0.0M;
                                decimal.TryParse(varRow["Rate"].ToString(), out disc);
                                _procent = _procent + disc;
                                // Only one Qty is taken off, even when the line is several times
                                // larger: a line of 8 with Qty 4 gives _restAntal 4, not 0.
                                _restAntal = _antalLinje - qty;
                            }
                            else if (_antalLinje > qty && today >= fromDateCheck && today <= toDateCheck)
                            {
                                decimal disc = 0.0M;
                                decimal.TryParse(varRow["Rate"].ToString(), out disc);
                                _procent = _procent + disc;
                                // For example, a line of 10 with Qty 4 is not a multiple (10 % 4
                                // is 2), so this branch adds the rate and sets _restAntal to 6.
                                // With Qty 0, the multiple branch is skipped and _restAntal
                                // becomes the whole line quantity.
                                _restAntal = _antalLinje - qty;
                            }
                        }
                        else if (startdisc == DiscountType.FixedPrice)
                        {
                            if (_antalLinje == qty && today >= fromDateCheck && today <= toDateCheck)
                            {
                                decimal disc = 0.0M;
                                decimal.TryParse(varRow["Rate"].ToString(), out disc);
                                _pris = disc;
                            }
                            else if (_antalLinje > qty && qty != 0 && (_antalLinje % qty == 0) && today >= fromDateCheck && today <= toDateCheck)
                            {
                                decimal disc = 0.0M;
                                decimal.TryParse(varRow["Rate"].ToString(), out disc);
                                // In the fixed-price case, a line that is a multiple of Qty gets
                                // the price but leaves _restAntal at 0, unlike the percent and
                                // line-amount cases.
                                _pris = disc;
                            }
                            else if (_antalLinje > qty && today >= fromDateCheck && today <= toDateCheck)
                            {
                                decimal disc = 0.0M;
                                decimal.TryParse(varRow["Rate"].ToString(), out disc);
                                _pris = disc;
                                // A fixed-price row on a line that is not a multiple of Qty sets
                                // the price and reports the quantity above Qty, for example 7 with
                                // Qty 3 gives 4.
                                _restAntal = _antalLinje - qty;
                            }
                        }
                        else if (startdisc == DiscountType.LinieBelob)
                        {
                            if (_antalLinje == qty && today >= fromDateCheck && today <= toDateCheck)
                            {
                                decimal disc = 0.0M;
                                decimal.TryParse(varRow["Rate"].ToString(), out disc);
                                _belob = _belob + disc;
                            }
                            else if (_antalLinje > qty && qty != 0 && (_antalLinje % qty == 0) && today >= fromDateCheck && today <= toDateCheck)
                            {
                                decimal disc = 0.0M;
                                decimal.TryParse(varRow["Rate"].ToString(), out disc);
                                _belob = _belob + disc;
                                // The line-amount rate is added once per row, whatever the size of
                                // the line; the multiple case and the larger case give the same
                                // _belob and _restAntal.
                                _restAntal = _antalLinje - qty;
                            }
                            else if (_antalLinje > qty && today >= fromDateCheck && today <= toDateCheck)
                            {
                                decimal disc = 0.0M;
                                decimal.TryParse(varRow["Rate"].ToString(), out disc);
                                _belob = _belob + disc;
                                _restAntal = _antalLinje - qty;
                            }
                        }

                        /*
                         * we break out of the foreach, because the search only should be done once!
                         * Dobbelt søgning: anden gang, hvor searchAgain = false, så stopper søgningen.
                         */
                        if (!searchAgain)
                            break;

                    }

                    // As in the other methods, only processed rows become the reference for the
                    // duplicate test, so after a skipped row the next row is still compared with
                    // the last processed row.
                    if (addRows)
                    {
                        lastSearchSim = searchSimilar;
                        itemDiscountCode = DiscountCode.Item;
                        itemDiscountCode = rowitemdiscountcode;
                        accountdiscountcode = DiscountCode.Debitor;
                        accountdiscountcode = rowaccountdiscountcode;
                    }
                }
            }
        }


    }
}
