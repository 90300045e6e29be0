/*
 * Settles (offsets) the open customer (Debitor) or supplier (Kreditor) entries of an account
 * automatically, and undoes such settlements. Each auto_udlign_* method reads the account's open
 * entries and looks for a group whose amounts cancel by its own rule: equal date totals, equal and
 * opposite pairs, zero amounts, subset sums or running totals. It passes that group to a
 * do_udlign_* writer, which adds one row per entry to the caller's offset table under a single
 * TransAkt number, inserts it and closes the entry. AutoOffSetLoop runs seven such methods in a
 * fixed order, so each sees only what the earlier ones left open. The removal methods delete
 * offset rows by TransAkt and reopen their entries through ReopenPost, optionally running the loop
 * again, while AutoOffSetRecords pairs opposite amounts inside a date window chosen by strategy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Landaro.DAL;

using SplashScreen;
using Landaro.Utilities;

using ToolLib;

namespace Landaro.Functions
{
    /// <summary>
    /// Holds no instance state; besides their parameters the methods share the static amount_org
    /// field and read the active company from GlobalVar.ActiveId, which every offset row stores in
    /// its Company column.
    /// </summary>
    public static class FinancialOffsetClasses
    {
        /// <summary>
        /// Method 1 takes the date of the first remaining open entry and asks the database for the
        /// account's total on that date. When the total is exactly zero, do_udlign_sum_date offsets
        /// every entry of that date. All local rows of that date are then dropped, so each date is
        /// tried once. Exceptions are logged and swallowed, so AutoOffSetLoop goes on with the next
        /// method.
        /// </summary>
        public static void auto_udlign_sum_date(int method_no, DataTable _dtOffsets, string account_no, CWaitFormSmall _runWaitForm, UdligningsPostType _UdligningsType)
        {
            // The connection's data adapter my.da serves the open-entry query and the Debitor date
            // total; the Kreditor date total is fetched without it.
            using (db_conn my = new db_conn())
            {
                _runWaitForm.settext1("Auto udligning.. [ Metode " + method_no + ". ]..", 10);

                try
                {
                    DataTable dtPosts = new DataTable();
                    // For a type other than Debitor or Kreditor, dtPosts stays a new table without
                    // rows and the count check below skips all work.
                    if (_UdligningsType == UdligningsPostType.Debitor)
                        dtPosts = db_debitorpost_func.get_debitor_posts_open(account_no, false, my.da);
                    else if (_UdligningsType == UdligningsPostType.Kreditor)
                        dtPosts = db_creditorpost_func.get_creditor_post_open(account_no, false, my.da);

                    if (dtPosts.Rows.Count != 0)
                    {
                        // A keeps the starting row count so the progress counter can show how many
                        // rows have been handled.
                        int A = dtPosts.Rows.Count;
                        int I = 0;

                        // The loop works as "while rows remain". Each pass removes at least the
                        // first row, since its parsed date always equals itself. At the end of a
                        // pass k is set to the remaining count, so the decrement leaves Count - 1.
                        // Example: five rows on two dates, three on the first. Pass one removes
                        // three and k becomes 2, then 1; pass two removes two, k becomes 0, then
                        // -1, and the loop ends.
                        for (int k = dtPosts.Rows.Count - 1; k >= 0; k--)
                        {
                            // A minus the remaining count is the number of rows already dropped,
                            // shown against the starting total A.
                            wait_form.set_counter(A - dtPosts.Rows.Count, A, ref _runWaitForm, "Udligning Nr.: " + account_no + " (Metode " + method_no + ".) [ ", " poster ]..");

                            if (dtPosts.Rows.Count != 0)
                            {
                                DateTime UdligningDate = DateTime.MinValue;
                                // A Dato that does not parse leaves DateTime.MinValue, so all rows
                                // whose Dato fails to parse are treated as one date and dropped
                                // together.
                                DateTime.TryParse(dtPosts.Rows[0]["Dato"].ToString(), out UdligningDate);

                                // Diff stays null for any other type, and a null Diff never equals
                                // 0, so nothing is offset then.
                                decimal? Diff = null;
                                if (_UdligningsType == UdligningsPostType.Debitor)
                                    Diff = db_debitorpost_func.get_debitor_posts_sum_on_date(account_no, UdligningDate, false, my.da);
                                else if (_UdligningsType == UdligningsPostType.Kreditor)
                                    Diff = DBKreditorpostFunc.GetKrePoster_sum_on_date(account_no, UdligningDate, false);

                                // In a custom format "/" stands for the current culture's date
                                // separator, so the Replace turns a "-" separator back into "/"
                                // for the #M/d/yyyy# literal that DataTable.Select expects. The
                                // filter finds the local rows of that date with a non-zero amount.
                                DataRow[] CountPos = dtPosts.Select("Dato = #" + UdligningDate.ToString("M/d/yyyy").Replace("-", "/") + "# AND BelobRV <> 0");
                                int CountPos111 = CountPos.Count();
                                // Both tests must hold: at least one non-zero local row on the
                                // date and a database total of exactly 0. Example: entries of 100,
                                // -60 and -40 on one date total 0, so all three are offset under
                                // one TransAkt. Entries of 100 and -60 alone total 40, and nothing
                                // happens.
                                if (CountPos.Count() != 0 && Diff == 0)
                                    do_udlign_sum_date(_dtOffsets, account_no, UdligningDate, _UdligningsType);

                                // Iterating from the end lets rows be removed without shifting the
                                // indices still to be visited. Rows of the date are removed
                                // whether or not they were offset, so a date with a non-zero total
                                // is not tried again.
                                for (int i = dtPosts.Rows.Count - 1; i >= 0; i--)
                                {
                                    DataRow dr = dtPosts.Rows[i];
                                    DateTime UdligningDate1 = DateTime.MinValue;
                                    DateTime.TryParse(dr["Dato"].ToString(), out UdligningDate1);

                                    // If we found one, remove it.
                                    if (UdligningDate1 == UdligningDate)
                                        dtPosts.Rows.Remove(dr);
                                }
                            }

                            k = dtPosts.Rows.Count;
                        }


                    }

                }
                catch (Exception ex)
                {
                    // The label string and a timestamp, with "/", spaces and ":" replaced or
                    // removed, go to the error log; nothing is rethrown, and offsets already
                    // written stay written.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2021.cs auto_udlign_sum_date (#auto_udlign)", ex, "");
                }

            }
        }

        /// <summary>
        /// Offsets every entry the database returns for the account on the given date, not only the
        /// rows the caller saw, and gives every row the same TransAkt. Nothing checks the sum here,
        /// so the caller must call it only when the date totals zero.
        /// </summary>
        private static void do_udlign_sum_date(DataTable _dtOffsets, string account_no, DateTime _date, UdligningsPostType _UdligningsType)
        {
            using (db_conn my = new db_conn())
            {

                // One TransAkt per call groups the written rows, and RemoveOffsetOnTransAkt later
                // deletes them as one unit by this number.
                long retka = GlobalFunctions.Get_Next_TransAkt();

                DataTable dtPosts = new DataTable();
                if (_UdligningsType == UdligningsPostType.Debitor)
                    dtPosts = db_debitorpost_func.get_debitor_posts_on_date(account_no, _date, false, my.da);
                else if (_UdligningsType == UdligningsPostType.Kreditor)
                    dtPosts = DBKreditorpostFunc.GetKrePoster_on_date(account_no, _date, false);

                foreach (DataRow dr in dtPosts.Rows)
                {
                    // The unboxing casts require BelobRV and BelobVAL to hold decimal values. The
                    // offset row's Dato is the current time, not the entry's date, and the entry's
                    // id becomes PostRef.
                    var item = new UdlignPost
                    {
                        company = GlobalVar.ActiveId,
                        postType = (int)_UdligningsType,
                        kontoNr = dr["KontoNr"].ToString(),
                        transAkt = retka,
                        dato = DateTime.Now,
                        belobrv = (decimal)dr["BelobRV"],
                        belobval = (decimal)dr["BelobVAL"],
                        ophaevet = false,
                        postRef = Convert.ToInt64(dr["id"].ToString()),
                    };

                    // The new row is appended, so its index is Rows.Count - 1, which is the index
                    // DoInsert receives. AcceptChanges is called before the insert and again after
                    // the Id is written back.
                    DataRow drUdligning = _dtOffsets.NewRow();
                    drUdligning["Company"] = item.company;
                    drUdligning["PostType"] = item.postType;
                    drUdligning["KontoNr"] = item.kontoNr;
                    drUdligning["TransAkt"] = item.transAkt;
                    drUdligning["Dato"] = item.dato;
                    drUdligning["BelobRV"] = item.belobrv;
                    drUdligning["BelobVAL"] = item.belobval;
                    drUdligning["Ophaevet"] = item.ophaevet;
                    drUdligning["PostRef"] = item.postRef;
                    _dtOffsets.Rows.Add(drUdligning);
                    _dtOffsets.AcceptChanges();

                    int Id1 = DbFunctionsAll.DoInsert(_dtOffsets, _dtOffsets.Rows.Count - 1, 1, true);
                    // Only an Id above 0 is written back, and only then is the entry closed;
                    // otherwise the row stays in _dtOffsets without an Id and the entry stays
                    // open.
                    if (Id1 > 0)
                    {
                        _dtOffsets.Rows[_dtOffsets.Rows.Count - 1]["Id"] = Id1;
                        _dtOffsets.AcceptChanges();

                        if (_UdligningsType == UdligningsPostType.Debitor)
                        {
                            // Passing true with the settled amount closes the entry, while
                            // ReopenPost passes false to reopen. The returned bool is not acted
                            // on, and postRef is narrowed to int through its string form.
                            if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(item.postRef.ToString()), true, item.belobrv)) { }
                        }
                        else if (_UdligningsType == UdligningsPostType.Kreditor)
                        {
                            if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(item.postRef.ToString()), true, item.belobrv)) { }

                        }
                    }
                }
            }

        }

        /// <summary>
        /// Method 2 works in two passes over the open entries. First, each positive entry, oldest
        /// first, is paired with a negative entry of exactly the opposite amount on the same date.
        /// Then each remaining negative entry, oldest first, is paired with a positive entry of the
        /// opposite amount, preferring one dated on or after it. Every pair goes to do_udlign_basic
        /// and leaves the local table.
        /// </summary>
        public static void auto_udlign_basic(int method_no, DataTable _dtOffsets, string account_no, CWaitFormSmall _runWaitForm, UdligningsPostType _UdligningsType)
        {
            using (db_conn my = new db_conn())
            {
                _runWaitForm.settext1("Auto udligning.. [ Metode " + method_no + ". ]..", 10);

                try
                {
                    DataTable dtPosts = new DataTable();
                    if (_UdligningsType == UdligningsPostType.Debitor)
                        dtPosts = db_debitorpost_func.get_debitor_posts_open(account_no, false, my.da);
                    else if (_UdligningsType == UdligningsPostType.Kreditor)
                        dtPosts = db_creditorpost_func.get_creditor_post_open(account_no, false, my.da);

                    if (dtPosts.Rows.Count != 0)
                    {
                        /*                  POSITIV POSTER UDLIGNES MOD EN NEGATIV POST MED SAMME BELOB
                         * positiv beløb poster udlignes mod negativ beløb, hvor de positive beløb listes med den ældste dato øverst !
                         */
                        DataRow[] drPositiv = dtPosts.Select("BelobRV > 0", "Dato");
                        int A = dtPosts.Rows.Count;
                        int I = 0;

                        // foreach evaluates drPositiv once, so reselecting it at the end of the
                        // body does not change which rows this loop visits. Only the current
                        // positive row and its negative partner are removed, so no later row in
                        // the array has left the table.
                        foreach (DataRow drPos in drPositiv)
                        {
                            wait_form.set_counter(I++, drPositiv.Count(), ref _runWaitForm, "Udligning Nr.: " + account_no + " (Metode " + method_no + ".) [ ", " poster ]..");


                            int drPositiv_id = 0;
                            // A non-numeric id leaves 0; the date and amount below fall back the
                            // same way, to DateTime.MinValue and 0.
                            int.TryParse(drPos["id"].ToString(), out drPositiv_id);
                            DateTime drPositiv_date = DateTime.MinValue;
                            DateTime.TryParse(drPos["Dato"].ToString(), out drPositiv_date);
                            decimal drPositiv_BelobRV = 0;
                            decimal.TryParse(drPos["BelobRV"].ToString(), out drPositiv_BelobRV);

                            // decimal.ToString uses the current culture, so the Replace turns a
                            // decimal comma into the point the filter syntax needs. Example: a
                            // BelobRV of 150,50 becomes the term BelobRV = -150.50, combined with
                            // the positive entry's date.
                            DataRow[] drNegativFound = dtPosts.Select("BelobRV = " + (drPositiv_BelobRV * -1).ToString().Replace(",", ".") + " AND Dato = #" + drPositiv_date.ToString("M/d/yyyy").Replace("-", "/") + "#", "Dato");
                            int drNegativ_id = 0;
                            decimal drNegativ_BelobRV = 0;

                            // Only the first match is used; further negatives of the same amount
                            // on that date remain for later positives.
                            if (drNegativFound.Count() != 0)
                            {
                                DataRow drNeg = drNegativFound[0];

                                int.TryParse(drNeg["id"].ToString(), out drNegativ_id);
                                decimal.TryParse(drNeg["BelobRV"].ToString(), out drNegativ_BelobRV);

                                // The rows are looked up again by id so the very table rows can be
                                // removed after offsetting.
                                DataRow dr1 = (dtPosts.Select("id = " + drPositiv_id)).First();
                                DataRow dr2 = (dtPosts.Select("id = " + drNegativ_id)).First();

                                // The amounts cancel by construction, so do_udlign_basic always
                                // writes both rows here.
                                do_udlign_basic(_dtOffsets, dr1, dr2, drPositiv_BelobRV, drNegativ_BelobRV, _UdligningsType);

                                // Removing both keeps them from being matched again, in this pass
                                // or in the negative pass below.
                                dtPosts.Rows.Remove(dr1);
                                dtPosts.Rows.Remove(dr2);
                            }

                            drPositiv = dtPosts.Select("BelobRV > 0", "Dato");
                        }

                        /*                  NEGATIV POSTER UDLIGNES MOD EN POSITIV POST MED SAMME BELOB
                         * Lavet spejlvendt af foregående, men her er det negative beløb, som udlignes mod et positive ( samme beløb ).
                         */
                        DataRow[] drNegativ = dtPosts.Select("BelobRV < 0", "Dato");
                        A = dtPosts.Rows.Count;
                        I = 0;

                        // As in the first pass, foreach keeps the array it started with, and each
                        // iteration removes only its own negative row and one positive partner.
                        foreach (DataRow drNeg in drNegativ)
                        {
                            wait_form.set_counter(I++, drNegativ.Count(), ref _runWaitForm, "Udligning Nr.: " + account_no + " (Metode " + method_no + ".) [ ", " poster ]..");


                            int drNegativ_id = 0;
                            int.TryParse(drNeg["id"].ToString(), out drNegativ_id);
                            DateTime drNegativ_date = DateTime.MinValue;
                            DateTime.TryParse(drNeg["Dato"].ToString(), out drNegativ_date);
                            decimal drNegativ_BelobRV = 0;
                            decimal.TryParse(drNeg["BelobRV"].ToString(), out drNegativ_BelobRV);

                            // Positive counter entries dated on or after the negative are searched
                            // first, oldest first, and any date is accepted only if there are
                            // none. Example: a negative of -200 takes a later 200 before an
                            // earlier one, and takes the earlier 200 only when no later one
                            // exists.
                            DataRow[] drPositivFound = dtPosts.Select("BelobRV = " + (drNegativ_BelobRV * -1).ToString().Replace(",", ".") + " AND Dato >= #" + drNegativ_date.ToString("M/d/yyyy").Replace("-", "/") + "#", "Dato");
                            if (drPositivFound == null || drPositivFound.Count() == 0)
                                drPositivFound = dtPosts.Select("BelobRV = " + (drNegativ_BelobRV * -1).ToString().Replace(",", "."), "Dato");


                            int drPositiv_id = 0;
                            decimal drPositiv_BelobRV = 0;

                            if (drPositivFound.Count() != 0)
                            {
                                DataRow drPos = drPositivFound[0];

                                int.TryParse(drPos["id"].ToString(), out drPositiv_id);
                                decimal.TryParse(drPos["BelobRV"].ToString(), out drPositiv_BelobRV);

                                DataRow dr1 = (dtPosts.Select("id = " + drPositiv_id)).First();
                                DataRow dr2 = (dtPosts.Select("id = " + drNegativ_id)).First();

                                // dr1 is always the positive row and dr2 the negative, so the
                                // positive entry's offset row is written first.
                                do_udlign_basic(_dtOffsets, dr1, dr2, drPositiv_BelobRV, drNegativ_BelobRV, _UdligningsType);

                                dtPosts.Rows.Remove(dr1);
                                dtPosts.Rows.Remove(dr2);
                            }

                            drNegativ = dtPosts.Select("BelobRV < 0", "Dato");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An error in either pass ends both passes and is only logged; pairs already
                    // written stay written.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2021.cs auto_udlign (#auto_udlign)", ex, "");
                }

            }
        }

        /// <summary>
        /// Writes the two offset rows of a pair under one TransAkt and closes both entries, but
        /// only when positive_amount plus negative_amount is exactly 0; otherwise it does nothing
        /// and draws no TransAkt. The amounts written come from the rows' BelobRV and BelobVAL; the
        /// two parameters serve only for the check. AutoOffSetRecords.AutoUdlign calls it too.
        /// </summary>
        internal static void do_udlign_basic(DataTable _dtOffsets, DataRow dr_positiv, DataRow dr_negativ, decimal positiv_amount, decimal negativ_amount, UdligningsPostType _UdligningsType)
        {
            if (positiv_amount + negativ_amount == 0)
            {

                // Drawn only after the check, so rejected pairs consume no TransAkt number.
                long transAktNr = GlobalFunctions.Get_Next_TransAkt();
                /*
                * POSITIVE POST UDLIGNES HER MOD EN NEGATIV POST MED SAMME BELØB !
                */
                var item1 = new UdlignPost
                {
                    company = GlobalVar.ActiveId,
                    postType = (int)_UdligningsType,
                    kontoNr = dr_positiv["KontoNr"].ToString(),
                    transAkt = transAktNr,
                    dato = DateTime.Now,
                    belobrv = (decimal)dr_positiv["BelobRV"],
                    belobval = (decimal)dr_positiv["BelobVAL"],
                    ophaevet = false,
                    postRef = Convert.ToInt64(dr_positiv["id"].ToString()),
                };

                // First row, for the positive entry. Each of the two rows is inserted and closed
                // on its own, so a failed first insert does not stop the second.
                DataRow drUdligning1 = _dtOffsets.NewRow();
                drUdligning1["Company"] = item1.company;
                drUdligning1["PostType"] = item1.postType;
                drUdligning1["KontoNr"] = item1.kontoNr;
                drUdligning1["TransAkt"] = item1.transAkt;
                drUdligning1["Dato"] = item1.dato;
                drUdligning1["BelobRV"] = item1.belobrv;
                drUdligning1["BelobVAL"] = item1.belobval;
                drUdligning1["Ophaevet"] = item1.ophaevet;
                drUdligning1["PostRef"] = item1.postRef;
                _dtOffsets.Rows.Add(drUdligning1);
                _dtOffsets.AcceptChanges();


                // DoInsert gets the index of the row just appended; a result above 0 is the new
                // Id.
                int Id1 = DbFunctionsAll.DoInsert(_dtOffsets, _dtOffsets.Rows.Count - 1, 1, true);
                if (Id1 > 0)
                {
                    _dtOffsets.Rows[_dtOffsets.Rows.Count - 1]["Id"] = Id1;
                    _dtOffsets.AcceptChanges();

                    // A type other than Debitor or Kreditor still gets its offset row inserted,
                    // but no entry is closed.
                    if (_UdligningsType == UdligningsPostType.Debitor)
                    {
                        if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(item1.postRef.ToString()), true, item1.belobrv)) { }
                    }
                    else if (_UdligningsType == UdligningsPostType.Kreditor)
                    {
                        if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(item1.postRef.ToString()), true, item1.belobrv)) { }
                    }


                }

                /*
                * NEGATIVE POST UDLIGNES HER MOD DEN FØRSTE POST, MED SAMME BELØB !
                */                
                var item2 = new UdlignPost
                {
                    company = GlobalVar.ActiveId,
                    postType = (int)_UdligningsType,
                    kontoNr = dr_negativ["KontoNr"].ToString(),
                    transAkt = transAktNr,
                    dato = DateTime.Now,
                    belobrv = (decimal)dr_negativ["BelobRV"],
                    belobval = (decimal)dr_negativ["BelobVAL"],
                    ophaevet = false,
                    postRef = Convert.ToInt64(dr_negativ["id"].ToString()),
                };

                // Second row, for the negative entry, with the same TransAkt so both rows form one
                // offset.
                DataRow drUdligning2 = _dtOffsets.NewRow();
                drUdligning2["Company"] = item2.company;
                drUdligning2["PostType"] = item2.postType;
                drUdligning2["KontoNr"] = item2.kontoNr;
                drUdligning2["TransAkt"] = item2.transAkt;
                drUdligning2["Dato"] = item2.dato;
                drUdligning2["BelobRV"] = item2.belobrv;
                drUdligning2["BelobVAL"] = item2.belobval;
                drUdligning2["Ophaevet"] = item2.ophaevet;
                drUdligning2["PostRef"] = item2.postRef;
                _dtOffsets.Rows.Add(drUdligning2);
                _dtOffsets.AcceptChanges();

                // Same insert, Id write-back and close steps as for the positive row.
                int Id2 = DbFunctionsAll.DoInsert(_dtOffsets, _dtOffsets.Rows.Count - 1, 1, true);
                if (Id2 > 0)
                {
                    _dtOffsets.Rows[_dtOffsets.Rows.Count - 1]["Id"] = Id2;
                    _dtOffsets.AcceptChanges();

                    if (_UdligningsType == UdligningsPostType.Debitor)
                    {
                        if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(item2.postRef.ToString()), true, item2.belobrv)) { }
                    }
                    else if (_UdligningsType == UdligningsPostType.Kreditor)
                    {
                        if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(item2.postRef.ToString()), true, item2.belobrv)) { }
                    }
                }

            }

        }

        /// <summary>
        /// Method 3 loads the open entries in the caller's OrderBy order and copies them into
        /// FullList. It then repeatedly takes the last item and searches the whole list for an
        /// entry whose BelobRV and BelobVAL are both its exact negatives. A found pair is offset at
        /// once without any difference booking. The taken item leaves the list whether or not a
        /// partner was found.
        /// </summary>
        public static void auto_udlign_LookingForCounterEntry(int method_no, DataTable _dtOffsets, string account_no, string OrderBy, CWaitFormSmall _runWaitForm, UdligningsPostType _UdligningsType)
        {
            using (db_conn my = new db_conn())
            {
                _runWaitForm.settext1("Auto udligning.. [ Metode " + method_no + ". ]..", 10);

                try
                {
                    DataTable dtPosts = new DataTable();
                    if (_UdligningsType == UdligningsPostType.Debitor)
                        dtPosts = db_debitorpost_func.get_debitor_posts_open(account_no, false, OrderBy, my.da);
                    else if (_UdligningsType == UdligningsPostType.Kreditor)
                        dtPosts = db_creditorpost_func.get_creditor_post_open(account_no, false, OrderBy, my.da);

                    if (dtPosts.Rows.Count != 0)
                    {
                        int GotThis = 0;
                        // Item1 is the date, Item2 the id, Item3 BelobRV and Item4 BelobVAL.
                        List<Tuple<DateTime, int, decimal, decimal>> FullList = new List<Tuple<DateTime, int, decimal, decimal>>();
                        int ValueCount = 0;
                        foreach (DataRow dr in dtPosts.Rows)
                        {
                            int id = 0;
                            int.TryParse(dr["id"].ToString(), out id);
                            // Rows whose id does not parse to a non-zero number are left out of
                            // the search.
                            if (id != 0)
                            {
                                DateTime TheDate = new DateTime();
                                // A DBNull date becomes an empty string, fails to parse and leaves
                                // DateTime.MinValue.
                                DateTime.TryParse(Convert.ToString(dr["Dato"]), out TheDate);

                                decimal BelobRV = 0;
                                decimal.TryParse(dr["BelobRV"].ToString(), out BelobRV);

                                decimal BelobVAL = 0;
                                decimal.TryParse(dr["BelobVAL"].ToString(), out BelobVAL);

                                FullList.Add(new Tuple<DateTime, int, decimal, decimal>(TheDate, id, BelobRV, BelobVAL));
                                GotThis++;
                            }
                        }

                        decimal SearchFor = 0;
                        int ItemCount = FullList.Count;
                        List<Tuple<DateTime, int, decimal, decimal>> subset = new List<Tuple<DateTime, int, decimal, decimal>>();

                        // Each pass works on the current last item and removes one or two items,
                        // so the loop ends. Example: [100, -50, -100] takes -100 and pairs it with
                        // 100, leaving [-50], which finds no partner and is dropped.
                        for (int i = FullList.Count - 1; i >= 0; i--)
                        {
                            // ItemCount is the starting list size; ValueCount counts passes, not
                            // offset pairs.
                            wait_form.set_counter(ValueCount++, ItemCount, ref _runWaitForm, "Udligning Nr.: " + account_no + " (Metode " + method_no + ".) [ ", " poster ]..");

                            subset.Clear();

                            // The id test keeps an item from matching itself, which matters for
                            // zero amounts: two entries with 0 in both amounts pair with each
                            // other, while a single one does not.
                            Tuple<DateTime, int, decimal, decimal> RunsOnce = FullList.Where(w => w.Item2 != FullList[i].Item2 && w.Item3 * -1 == FullList[i].Item3 && w.Item4 * -1 == FullList[i].Item4).FirstOrDefault();
                            // Copied into subset before removal so the pair can still be written.
                            subset.Add(new Tuple<DateTime, int, decimal, decimal>(FullList[i].Item1, FullList[i].Item2, FullList[i].Item3, FullList[i].Item4));
                            FullList.Remove(FullList[i]);

                            if (RunsOnce != null)
                            {
                                subset.Add(new Tuple<DateTime, int, decimal, decimal>(RunsOnce.Item1, RunsOnce.Item2, RunsOnce.Item3, RunsOnce.Item4));
                                // BookDiff false sends the pair to the branch that writes offset
                                // rows directly.
                                do_udlign_LookingForCounterEntry(_dtOffsets, account_no, subset, _UdligningsType, false, 0);
                                subset.Clear();
                                FullList.Remove(RunsOnce);

                            }
                            // Setting i to the new count lets the loop's decrement land on the new
                            // last index.
                            i = FullList.Count();
                        }



                    }

                }
                catch (Exception ex)
                {
                    // An error stops the remaining pairing and is only logged; pairs already
                    // written stay.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2021.cs auto_udlign_last_forward_till_null (#auto_udlign)", ex, "");
                }

            }
        }

        // BOGFØRING AF EV. AGIO / DISAGIO (KURSDIFF.) NÅR POSTERNE IKKE KAN UDLIGNES TIL 0
        private static void do_udlign_LookingForCounterEntry(DataTable _dtOffsets, string account_no, List<Tuple<DateTime, int, decimal, decimal>> _list, UdligningsPostType _UdligningsType, bool BookDiff, decimal RestAmount)
        {
            // With BookDiff true and a non-zero RestAmount, the rest is first booked as a
            // difference, and the offset rows are written only after that booking commits.
            // Otherwise the rows are written at once. In the first branch nothing at all is
            // written when the rest exceeds 1.00 in absolute value, when no voucher number is
            // drawn, or when the booking fails.
            if (BookDiff && RestAmount != 0)
            {
                using (db_conn my = new db_conn())
                {
                    // Inside this branch BookDiff is already true, so the booking type is always
                    // Udlign here.
                    book_diff_type DiffPosTypeBook = book_diff_type.Debit;
                    if (BookDiff)
                        DiffPosTypeBook = book_diff_type.Udlign;
                    else
                        DiffPosTypeBook = book_diff_type.Debit;
                    
                    // The error account is the fallback ledger account when no collect account is
                    // found for the account's group or number.
                    string ErrorToAccount = db_finance_accounts_func.get_error_account(my.da);
                    string sGlobPosCrLedgerAccount = "";    // Ledger account for exchange difference
                    decimal dRateMulPosFactor = 0.00m;      // Rate in std. currency
                    string ldRoundingAccount = db_finance_accounts_func.get_rounding_account(my.da);
                    bool Book_Diff_As_L1 = false;
                    bool Book_Diff_As_L1_Log = false;
                    // Differences up to this size, of either sign, are booked; larger ones stop
                    // the whole offset.
                    decimal MinCheckDiffAmount = 1.00m;
                    DataTable dt = new DataTable();
                    string debtorName = "";
                    string sGlobPosCurrency = "";
                    int debGroup = -1;
                    // The account's master row supplies the name used in the booking text, the
                    // currency and the group.
                    if (_UdligningsType == UdligningsPostType.Debitor)
                    {
                        dt = db_debitor_func.get_debitor_by_debitor_no(account_no, my.da);
                        if (dt.Rows.Count > 0)
                        {
                            debtorName = dt.Rows[0]["Navn"].ToString();
                            sGlobPosCurrency = dt.Rows[0]["Valuta"].ToString();
                            debGroup = -1;
                            // int.TryParse overwrites the -1 with 0 when Gruppe does not parse. So
                            // -1, and with it the lookup by account number below, remains only
                            // when no master row is found.
                            int.TryParse(dt.Rows[0]["Gruppe"].ToString(),out debGroup);
                        }
                        else
                        {
                            // This text stands in for the name in the booking text, and the empty
                            // currency falls back to the standard currency below.
                            debtorName = "Fejl: Debitor kunne ikke hentes fra kartoteket!";
                            sGlobPosCurrency = "";
                            debGroup = -1;
                        }
                    }
                    else if (_UdligningsType == UdligningsPostType.Kreditor)
                    {
                        dt = DBKreditorFunc.GetKreditorByKreditorNumber(account_no);
                        if (dt.Rows.Count > 0)
                        {
                            debtorName = dt.Rows[0]["Navn"].ToString();
                            sGlobPosCurrency = dt.Rows[0]["Valuta"].ToString();
                            debGroup = -1;
                            int.TryParse(dt.Rows[0]["Gruppe"].ToString(), out debGroup);
                        }
                        else
                        {
                            debtorName = "Fejl: Kreditor kunne ikke hentes fra kartoteket!";
                            sGlobPosCurrency = "";
                            debGroup = -1;
                        }
                    }

                    // An account without a currency is booked in GlobalVar.ActiveStdValuta.
                    if (sGlobPosCurrency == "")
                        sGlobPosCurrency = GlobalVar.ActiveStdValuta;
                    int seqNo = 0;
                    decimal amountDiff = RestAmount;
                    string book_text = "Kursdiff.udl (#:" + account_no + " N:" + debtorName + ")";
                    // new decimal(0, 0, 0, false, 2) is 0.00 with two decimals. ChkResult becomes
                    // the absolute value of the rest; for example, a rest of -0.40 gives 0.40.
                    decimal ChkResult = new decimal(0, 0, 0, false, 2);
                    ChkResult = amountDiff;
                    if (ChkResult < new decimal(0, 0, 0, false, 2))
                        ChkResult = ChkResult * -1;
                    // Example: a rest of 0.40 or -1.00 is booked. A rest of 1.01 is not, and then
                    // neither the difference nor any offset row is written.
                    if (amountDiff != new decimal(0, 0, 0, false, 2) && ChkResult <= MinCheckDiffAmount)
                    {
                        book_exchange_diff_type Art_Diff = book_exchange_diff_type.Debitor;
                        
                        dRateMulPosFactor = db_currency_func.get_currency_rate(sGlobPosCurrency, my.da);
                        if (_UdligningsType == UdligningsPostType.Debitor)
                        {
                            Art_Diff = book_exchange_diff_type.Debitor;
                            book_text = "Diff.udl (D:" + account_no + " N:" + debtorName + ")";
                            // The collect account is looked up by group when one is known and by
                            // account number otherwise; an empty result falls back to the error
                            // account.
                            if (debGroup >= 0)
                                sGlobPosCrLedgerAccount =  db_accounting_func.get_debtor_collect_account(debGroup, my.da);
                            else
                                sGlobPosCrLedgerAccount = db_accounting_func.get_debtor_collect_account(account_no, my.da);

                            if (string.IsNullOrEmpty(sGlobPosCrLedgerAccount))
                            {
                                sGlobPosCrLedgerAccount = ErrorToAccount;
                                Book_Diff_As_L1_Log = true;
                            }
                        }
                        else if (_UdligningsType == UdligningsPostType.Kreditor)
                        {
                            Art_Diff = book_exchange_diff_type.Creditor;
                            book_text = "Diff.udl (K:" + account_no + " N:" + debtorName + ")";
                            if (debGroup >= 0)
                                sGlobPosCrLedgerAccount = db_accounting_func.get_creditor_collect_account(debGroup, my.da);
                            else
                                sGlobPosCrLedgerAccount = db_accounting_func.get_creditor_collect_account(account_no, my.da);

                            if (string.IsNullOrEmpty(sGlobPosCrLedgerAccount))
                                sGlobPosCrLedgerAccount = ErrorToAccount;
                        }


                        // Starts the tracked transaction. diffCommitted records whether it was
                        // committed, so the catch rolls back only a booking that has not been
                        // committed yet.
                        SqlTracking.StartTracking();
                        bool diffCommitted = false;
                        try
                        {
                            string newVLedgerNo = "";
                            // seqNo starts at 0, so a voucher number is always drawn from the
                            // number series.
                            if (seqNo <= 0)
                                seqNo = GlobalFunctions.NummerSerie_Next_No_TA("Bilagsnr", "Finans");

                            // Without a positive voucher number the tracking is rolled back and
                            // nothing is booked or offset.
                            if (seqNo > 0)
                            {
                                // amountDiff and RestAmount carry the same value here; a false
                                // result rolls the booking back and skips the offset.
                                if (GlobalFunctionsFunc.book_exchange_diff(seqNo, amountDiff, RestAmount, Art_Diff, ref newVLedgerNo, account_no, book_text, sGlobPosCurrency, sGlobPosCrLedgerAccount, ldRoundingAccount, DiffPosTypeBook, my.da))
                                {
                                    // The commit comes before the offset rows, so those rows are
                                    // written outside the tracked transaction. An error while
                                    // writing them leaves the booked difference in place and is
                                    // only logged.
                                    SqlTracking.CommitTransAction();
                                    diffCommitted = true;

                                    // Nu kan udligning udføres, efter at kursdifference er bogført !
                                    long retka = 0;
                                    // One TransAkt for all entries of the group, as in the plain
                                    // branch.
                                    retka = GlobalFunctions.Get_Next_TransAkt();

                                    // Each entry gets a full offset row with its own amounts,
                                    // though the group totals RestAmount rather than zero; that
                                    // rest is what was booked above. KontoNr is the account_no
                                    // parameter, not a column of the entry.
                                    foreach (Tuple<DateTime, int, decimal, decimal> tu in _list)
                                    {
                                        var item = new UdlignPost
                                        {
                                            company = GlobalVar.ActiveId,
                                            postType = (int)_UdligningsType,
                                            kontoNr = account_no,
                                            transAkt = retka,
                                            dato = DateTime.Now,
                                            belobrv = tu.Item3,
                                            belobval = tu.Item4,
                                            ophaevet = false,
                                            postRef = tu.Item2,
                                        };

                                        DataRow drUdligning = _dtOffsets.NewRow();
                                        drUdligning["Company"] = item.company;
                                        drUdligning["PostType"] = item.postType;
                                        drUdligning["KontoNr"] = item.kontoNr;
                                        drUdligning["TransAkt"] = item.transAkt;
                                        drUdligning["Dato"] = item.dato;
                                        drUdligning["BelobRV"] = item.belobrv;
                                        drUdligning["BelobVAL"] = item.belobval;
                                        drUdligning["Ophaevet"] = item.ophaevet;
                                        drUdligning["PostRef"] = item.postRef;
                                        _dtOffsets.Rows.Add(drUdligning);
                                        _dtOffsets.AcceptChanges();

                                        int Id1 = DbFunctionsAll.DoInsert(_dtOffsets, _dtOffsets.Rows.Count - 1, 1, true);
                                        if (Id1 > 0)
                                        {
                                            _dtOffsets.Rows[_dtOffsets.Rows.Count - 1]["Id"] = Id1;
                                            _dtOffsets.AcceptChanges();

                                            if (_UdligningsType == UdligningsPostType.Debitor)
                                            {
                                                if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(item.postRef.ToString()), true, item.belobrv)) { }
                                            }
                                            else if (_UdligningsType == UdligningsPostType.Kreditor)
                                            {
                                                if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(item.postRef.ToString()), true, item.belobrv)) { }
                                            }
                                        }

                                    }

                                }
                                else
                                    SqlTracking.RollBackTracking();
                            }
                            else
                                SqlTracking.RollBackTracking();

                        }
                        catch (Exception ex)
                        {
                            // After a commit the transaction is not rolled back, even though the
                            // exception came later.
                            if (!diffCommitted)
                                SqlTracking.RollBackTracking();
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2021.cs do_udlign_LookingForCounterEntry (#auto_udlign)", ex, "");
                        }
                    }


                }


             }
            else
            {
                // Plain branch: one TransAkt and one offset row per tuple, with no check that the
                // tuples cancel, so the callers decide what a valid group is. An empty list still
                // draws a TransAkt and writes nothing.
                long retka = GlobalFunctions.Get_Next_TransAkt();

                // Item2 becomes PostRef and Item3 and Item4 the two amounts, so Item4 must already
                // hold BelobVAL.
                foreach (Tuple<DateTime, int, decimal, decimal>  tu in _list)
                {
                    var item1 = new UdlignPost
                    {
                        company = GlobalVar.ActiveId,
                        postType = (int)_UdligningsType,
                        kontoNr = account_no,
                        transAkt = retka,
                        dato = DateTime.Now,
                        belobrv = tu.Item3,
                        belobval = tu.Item4,
                        ophaevet = false,
                        postRef = tu.Item2,
                    };

                    DataRow drUdligning1 = _dtOffsets.NewRow();
                    drUdligning1["Company"] = item1.company;
                    drUdligning1["PostType"] = item1.postType;
                    drUdligning1["KontoNr"] = item1.kontoNr;
                    drUdligning1["TransAkt"] = item1.transAkt;
                    drUdligning1["Dato"] = item1.dato;
                    drUdligning1["BelobRV"] = item1.belobrv;
                    drUdligning1["BelobVAL"] = item1.belobval;
                    drUdligning1["Ophaevet"] = item1.ophaevet;
                    drUdligning1["PostRef"] = item1.postRef;
                    _dtOffsets.Rows.Add(drUdligning1);
                    _dtOffsets.AcceptChanges();

                    // As in the other writers, the Id is written back and the entry closed only
                    // for an Id above 0.
                    int Id1 = DbFunctionsAll.DoInsert(_dtOffsets, _dtOffsets.Rows.Count - 1, 1, true);
                    if (Id1 > 0)
                    {
                        _dtOffsets.Rows[_dtOffsets.Rows.Count - 1]["Id"] = Id1;
                        _dtOffsets.AcceptChanges();

                        if (_UdligningsType == UdligningsPostType.Debitor)
                        {
                            if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(item1.postRef.ToString()), true, item1.belobrv)) { }
                        }
                        else if (_UdligningsType == UdligningsPostType.Kreditor)
                        {
                            if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(item1.postRef.ToString()), true, item1.belobrv)) { }
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Writes one offset row per tuple under one TransAkt and closes each entry whose row was
        /// inserted, as the plain branch of do_udlign_LookingForCounterEntry does, with no
        /// difference booking and no sum check.
        /// </summary>
        private static void do_udlign_LookingForCounterEntry_org(DataTable _dtOffsets, string account_no, List<Tuple<DateTime, int, decimal, decimal>> _list, UdligningsPostType _UdligningsType)
        {
            long retka = GlobalFunctions.Get_Next_TransAkt();

                    foreach (Tuple<DateTime, int, decimal, decimal> tu in _list)
                    {
                        var item = new UdlignPost
                        {
                            company = GlobalVar.ActiveId,
                            postType = (int)_UdligningsType,
                            kontoNr = account_no,
                            transAkt = retka,
                            dato = DateTime.Now,
                            belobrv = tu.Item3,
                            belobval = tu.Item4,
                            ophaevet = false,
                            postRef = tu.Item2,
                        };
                        
                        DataRow drUdligning = _dtOffsets.NewRow();
                        drUdligning["Company"] = item.company;
                        drUdligning["PostType"] = item.postType;
                        drUdligning["KontoNr"] = item.kontoNr;
                        drUdligning["TransAkt"] = item.transAkt;
                        drUdligning["Dato"] = item.dato;
                        drUdligning["BelobRV"] = item.belobrv;
                        drUdligning["BelobVAL"] = item.belobval;
                        drUdligning["Ophaevet"] = item.ophaevet;
                        drUdligning["PostRef"] = item.postRef;
                        _dtOffsets.Rows.Add(drUdligning);
                        _dtOffsets.AcceptChanges();

                        int Id1 = DbFunctionsAll.DoInsert(_dtOffsets, _dtOffsets.Rows.Count - 1, 1, true);
                        if (Id1 > 0)
                        {
                            _dtOffsets.Rows[_dtOffsets.Rows.Count - 1]["Id"] = Id1;
                            _dtOffsets.AcceptChanges();

                            if (_UdligningsType == UdligningsPostType.Debitor)
                            {
                                if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(item.postRef.ToString()), true, item.belobrv)) { }
                            }
                            else if (_UdligningsType == UdligningsPostType.Kreditor)
                            {
                                if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(item.postRef.ToString()), true, item.belobrv)) { }

                            }
                        }
                    }

        }

        /// <summary>
        /// Method 7 walks the open entries from the last row to the first in the caller's order. It
        /// adds each amount to a running total and collects the entries. Whenever the total reaches
        /// exactly 0 with at least two entries collected, those entries are offset together. With
        /// SkipFirst, the first row visited, which is the last in the order, is left out of both
        /// the total and the group.
        /// </summary>
        public static void auto_udlign_old2New_till_null(int method_no, TypeOfAmount AmountTypeForCheck, DataTable _dtOffsets, bool SkipFirst, string account_no, string OrderBy, CWaitFormSmall _runWaitForm, UdligningsPostType _UdligningsType)
        {
            using (db_conn my = new db_conn())
            {
                _runWaitForm.settext1("Auto udligning.. [ Metode " + method_no + ". ]..", 10);

                try
                {
                    DataTable dtPosts = new DataTable();
                    if (_UdligningsType == UdligningsPostType.Debitor)
                        dtPosts = db_debitorpost_func.get_debitor_posts_open(account_no, false, OrderBy, my.da);
                    else if (_UdligningsType == UdligningsPostType.Kreditor)
                        dtPosts = db_creditorpost_func.get_creditor_post_open(account_no, false, OrderBy, my.da);

                    if (dtPosts.Rows.Count != 0)
                    {
                        decimal TotalSum = 0.00m;
                        // Item1 is the id, Item2 BelobRV and Item3 BelobVAL; AmountTypeForCheck
                        // chooses separately which amount feeds the total.
                        var retlist = new List<Tuple<int, decimal, decimal>>();
                        int SortOut = 0;
                        int ItemCount = dtPosts.Rows.Count;
                        int GotThis = 0;


                        for (int k = dtPosts.Rows.Count - 1; k >= 0; k--)
                        {
                            // SkipFirst is cleared after one use, so only one row is skipped.
                            if (SkipFirst)
                                SkipFirst = false;
                            else
                            {
                                wait_form.set_counter(GotThis++, ItemCount, ref _runWaitForm, "Udligning Nr.: " + account_no + " (Metode " + method_no + ".) [ ", " poster ]..");

                                decimal BelobRV = 0.00m;
                                if (AmountTypeForCheck == TypeOfAmount.BelobRV)
                                    decimal.TryParse(dtPosts.Rows[k]["BelobRV"].ToString(), out BelobRV);
                                else if (AmountTypeForCheck == TypeOfAmount.BelobVAL)
                                    decimal.TryParse(dtPosts.Rows[k]["BelobVAL"].ToString(), out BelobRV);

                                // The total is never reset, because it is exactly 0 whenever a
                                // group is offset, and entries after the last zero stay open.
                                // Example: amounts 100, -40, -60, 25 give totals 100, 60 and 0, so
                                // the first three entries are offset; the total then becomes 25,
                                // and that entry stays open.
                                TotalSum = TotalSum + BelobRV;

                                int ud_id = 0;
                                int.TryParse(dtPosts.Rows[k]["id"].ToString(), out ud_id);
                                // A row with an unparseable id still adds to the total but is not
                                // put in the group.
                                if (ud_id != 0)
                                {
                                    decimal beobRV = 0;
                                    decimal.TryParse(dtPosts.Rows[k]["BelobRV"].ToString(), out beobRV);

                                    decimal beloeVAL = 0;
                                    decimal.TryParse(dtPosts.Rows[k]["BelobVAL"].ToString(), out beloeVAL);

                                    retlist.Add(new Tuple<int, decimal, decimal>(ud_id, beobRV, beloeVAL));
                                    SortOut++;
                                }

                                // A single entry can reach 0 only with a zero amount. Requiring
                                // two keeps such an entry from being offset alone, so it joins the
                                // next group instead.
                                if (TotalSum == 0 && SortOut > 1)
                                {
                                    // de opsamlede poster summerer til 0 og udlignes samlet
                                    _runWaitForm.settext1("Udfør udligning (Metode " + method_no + ".) [ Antal poster: " + retlist.Count + " ]..");
                                    // do_udlign_old2New_till_null writes the group without
                                    // checking its sum.
                                    do_udlign_old2New_till_null(_dtOffsets, account_no, retlist, _UdligningsType);
                                    retlist.Clear();
                                    SortOut = 0;

                                }
                            

                            }

                        }
                    }

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2021.cs auto_udlign_last_forward_till_null (#auto_udlign)", ex, "");
                }

            }
        }

        /// <summary>
        /// Uses the same pattern as the other writers for the (id, BelobRV, BelobVAL) tuples: one
        /// TransAkt for the group and one offset row per entry, with each entry closed when its
        /// insert returns an Id above 0.
        /// </summary>
        private static void do_udlign_old2New_till_null(DataTable _dtOffsets, string account_no, List<Tuple<int, decimal, decimal>> _list, UdligningsPostType _UdligningsType)
        {
            long retka = GlobalFunctions.Get_Next_TransAkt();

            foreach (Tuple<int,decimal,decimal> tu in _list)
                {
                    var item = new UdlignPost
                    {
                        company = GlobalVar.ActiveId,
                        postType = (int)_UdligningsType,
                        kontoNr = account_no,
                        transAkt = retka,
                        dato = DateTime.Now,
                        belobrv = tu.Item2,
                        belobval = tu.Item3,
                        ophaevet = false,
                        postRef = tu.Item1,
                    };
                        
                    DataRow drUdligning = _dtOffsets.NewRow();
                    drUdligning["Company"] = item.company;
                    drUdligning["PostType"] = item.postType;
                    drUdligning["KontoNr"] = item.kontoNr;
                    drUdligning["TransAkt"] = item.transAkt;
                    drUdligning["Dato"] = item.dato;
                    drUdligning["BelobRV"] = item.belobrv;
                    drUdligning["BelobVAL"] = item.belobval;
                    drUdligning["Ophaevet"] = item.ophaevet;
                    drUdligning["PostRef"] = item.postRef;
                    _dtOffsets.Rows.Add(drUdligning);
                    _dtOffsets.AcceptChanges();

                    int Id1 = DbFunctionsAll.DoInsert(_dtOffsets, _dtOffsets.Rows.Count - 1, 1, true);
                    if (Id1 > 0)
                    {
                        _dtOffsets.Rows[_dtOffsets.Rows.Count - 1]["Id"] = Id1;
                        _dtOffsets.AcceptChanges();

                        if (_UdligningsType == UdligningsPostType.Debitor)
                        {
                            if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(item.postRef.ToString()), true, item.belobrv)) { }
                        }
                        else if (_UdligningsType == UdligningsPostType.Kreditor)
                        {
                            if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(item.postRef.ToString()), true, item.belobrv)) { }

                        }
                    }
                }

        }


        /// <summary>
        /// Method 5 takes target entries oldest first: positive entries for Kreditor, negative for
        /// Debitor. For each target it gathers the opposite-signed entries dated on or before it
        /// and no larger than it, and GetCombinations looks for ids whose amounts exactly cancel
        /// the target. The first combination found is offset with the target, and those entries
        /// leave FullList, so they are not candidates for later targets.
        /// </summary>
        public static void auto_udlign_find_sum(int method_no, DataTable _dtOffsets, string account_no, string OrderBy, CWaitFormSmall _runWaitForm, UdligningsPostType _UdligningsType)
        {
            using (db_conn my = new db_conn())
            {
                // Text next on the wait form ..
                _runWaitForm.settext1("Auto udligning.. [ Metode " + method_no + ". ]..", 10);

                try
                {
                    DataTable dtPosts = new DataTable();
                    if (_UdligningsType == UdligningsPostType.Debitor)
                        dtPosts = db_debitorpost_func.get_debitor_posts_open(account_no, false, OrderBy, my.da);
                    else if (_UdligningsType == UdligningsPostType.Kreditor)
                        dtPosts = db_creditorpost_func.get_creditor_post_open(account_no, false, OrderBy, my.da);

                    if (dtPosts.Rows.Count != 0)
                    {
                        int GotThis = 0;
                        // Here Item4 holds UdlignetBelobRV, the amount already settled, not
                        // BelobVAL; GetCombinations uses it to skip partly settled entries.
                        List<Tuple<DateTime, int, decimal, decimal>> FullList = new List<Tuple<DateTime, int, decimal, decimal>>();
                        foreach (DataRow dr in dtPosts.Rows)
                        {
                            int id = 0;
                            int.TryParse(dr["id"].ToString(), out id);
                            if (id != 0)
                            {
                                DateTime TheDate = new DateTime();
                                DateTime.TryParse(Convert.ToString(dr["Dato"]), out TheDate);

                                decimal BelobRV = 0;
                                decimal.TryParse(dr["BelobRV"].ToString(), out BelobRV);

                                decimal UdlignetBelobRV = 0;
                                decimal.TryParse(dr["UdlignetBelobRV"].ToString(), out UdlignetBelobRV);

                                FullList.Add(new Tuple<DateTime, int, decimal, decimal>(TheDate, id, BelobRV, UdlignetBelobRV));
                                GotThis++;
                            }
                        }


                        // ( Ældste Dato først )
                        List<Tuple<DateTime, int, decimal, decimal>> ValueList = new List<Tuple<DateTime, int, decimal, decimal>>();
                        // Targets are strictly positive or negative and candidates are zero or of
                        // the opposite sign, so an entry removed as a candidate is never a later
                        // target; for another type ValueList stays empty.
                        if (_UdligningsType == UdligningsPostType.Kreditor)
                            ValueList = FullList.Where(w => w.Item3 > 0).OrderBy(ob1 => ob1.Item1).ToList<Tuple<DateTime, int, decimal, decimal>>();
                        else if (_UdligningsType == UdligningsPostType.Debitor)
                            ValueList = FullList.Where(w => w.Item3 < 0).OrderBy(ob1 => ob1.Item1).ToList<Tuple<DateTime, int, decimal, decimal>>();

                        decimal SearchFor = 0;
                        int GotThis1 = 0;
                        int ItemCount = ValueList.Count;
                        int q = FullList.Count;

                        var subset = new List<Tuple<DateTime, int, decimal, decimal>>();
                        // ValueList is a snapshot, so removing matched entries from FullList does
                        // not change which targets are iterated.
                        foreach (var item in ValueList)
                        {
                            string LoaderText = "Udligning Nr.: " + account_no + " (Metode " + method_no + ".) [ " + GotThis1++ + " / " + ItemCount + " ]..";
                            _runWaitForm.settext1(LoaderText);

                            decimal amount = item.Item3;


                            var possibleValues = new List<Tuple<DateTime, int, decimal, decimal>>();
                            if (_UdligningsType == UdligningsPostType.Kreditor)
                            {
                                // Kreditor candidates lie between minus the target and 0 and are
                                // dated no later than the target. They are ordered by date, then
                                // by descending id, and this order decides which combination is
                                // found first.
                                possibleValues = FullList
                                 .Where(w => w.Item1 <= item.Item1 && w.Item2 != item.Item2 && w.Item3 <= 0 && w.Item3 >= item.Item3 * -1)
                                 .OrderBy(ob1 => ob1.Item1) // 1. sorting dato
                                 .ThenByDescending(ob2 => ob2.Item2)    // 2. sorting id
                                 .ToList();
                            }
                            else if (_UdligningsType == UdligningsPostType.Debitor)
                            {
                                // Debitor mirror: candidates lie between 0 and minus the negative
                                // target.
                                possibleValues = FullList
                                    .Where(w => w.Item1 <= item.Item1 && w.Item2 != item.Item2 && w.Item3 >= 0 && w.Item3 <= item.Item3 * -1)
                                    .OrderBy(ob1 => ob1.Item1) // 1. sorting dato
                                    .ThenByDescending(ob2 => ob2.Item2)    // 2. sorting id
                                    .ToList();
                            }

                            // amount_org is reset so the first GetCombinations call stores this
                            // target's amount.
                            amount_org = 0.00m;
                            string[] arrTest = null;
                            // GetCombinations is a lazy iterator, so the break after the first
                            // non-empty result stops the search there and no further combinations
                            // are computed.
                            foreach (string s in GetCombinations(possibleValues, amount, "", _runWaitForm, LoaderText, "", _UdligningsType))
                            {
                                if (!string.IsNullOrEmpty(s))
                                {
                                    // The string ends in a comma, so Split yields an empty last
                                    // element, which parses to 0 and is skipped.
                                    arrTest = s.Split(',');
                                    break;
                                }
                            }

                            if (arrTest != null && arrTest.Count() > 0)
                            {
                                subset.Clear();

                                foreach (string st in arrTest)
                                {
                                    int int_id = 0;
                                    int.TryParse(st, out int_id);
                                    if (int_id != 0)
                                    {
                                        var sum_aray_item = FullList.Where(w => w.Item2 == int_id).FirstOrDefault();
                                        if (sum_aray_item != null)
                                            subset.Add(sum_aray_item);
                                    }
                                }

                                // The target is added after its counter entries; without any valid
                                // id subset holds only the target, and the count test stops the
                                // offset.
                                subset.Add(item);

                                if (subset.Count > 1)
                                {
                                    // with_currency_amounts replaces Item4, the settled amount,
                                    // with BelobVAL before the plain branch writes the rows,
                                    // because those rows take Item4 as the currency amount.
                                    do_udlign_LookingForCounterEntry(_dtOffsets, account_no, with_currency_amounts(subset, dtPosts), _UdligningsType, false, 0);

                                    foreach (Tuple<DateTime, int, decimal, decimal> zw in subset)
                                    {
                                        FullList.Remove(zw);
                                    }

                                    // ItemCount shrinks with each offset, so the total in the
                                    // progress text counts down.
                                    ItemCount--;
                                    subset.Clear();
                                }

                            }

                        }


                    }

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2021.cs auto_udlign_last_forward_till_null (#auto_udlign)", ex, "");
                }

            }
        }





        /// <summary>
        /// Searches for subsets of PossibleValueList that cancel amount and yields each as a
        /// comma-ended id string. A candidate qualifies only with no settled amount (Item4 is 0)
        /// and a passing fit test. At a remainder of 0 the ids are yielded; otherwise the search
        /// recurses over the candidates before it, so each subset is met once. Example for
        /// Kreditor, target 300, candidates -100, -200, -50: -100 leaves 200 with nothing before
        /// it; -200 leaves 100, and recursing over [-100] reaches 0, yielding both ids.
        /// </summary>
        public static IEnumerable<string> GetCombinations(List<Tuple<DateTime, int, decimal, decimal>> PossibleValueList, decimal amount, string values, CWaitFormSmall _runWaitForm, string LoaderText, string LoaderDots, UdligningsPostType _UdligningsType)
        {
            // Only a call that finds amount_org at 0.00 stores its amount, so within one search it
            // keeps the top-level target; a zero target leaves it at 0 and the next non-zero call
            // sets it.
            if (amount_org == 0.00m)
                amount_org = amount;

            // amountRemains starts at amount. After a candidate is accepted it holds amount plus
            // that candidate, and the next candidate's fit test compares against that value.
            decimal amountRemains = amount;

            for (int i = 0; i <= PossibleValueList.Count - 1; i++)
            {
                // kun poster uden tidligere udlignet beløb
                if (PossibleValueList[i].Item4 == 0.00m)
                {
                    bool amountRemains_ok = false;

                    // For Kreditor the target is positive and the candidates are zero or negative,
                    // so the test passes for every candidate while the remainder is not negative;
                    // Debitor is the mirror with the signs swapped.
                    if (_UdligningsType == UdligningsPostType.Kreditor)
                        amountRemains_ok = PossibleValueList[i].Item3 <= amountRemains;
                    else if (_UdligningsType == UdligningsPostType.Debitor)
                        amountRemains_ok = PossibleValueList[i].Item3 >= amountRemains;

                    if (amountRemains_ok == true)
                    {
                        // The dots grow by one per accepted candidate and restart after 21, giving
                        // the wait form a moving indicator; each recursion level works on its own
                        // copy of the string.
                        if (LoaderDots.Length > 20)
                            LoaderDots = "";
                        LoaderDots = LoaderDots + ".";
                        _runWaitForm.settext1(LoaderText + LoaderDots);


                        // The remainder is computed from the amount passed to this call, not
                        // carried over from earlier candidates of the same level, so each
                        // candidate starts a separate branch.
                        amountRemains = amount + PossibleValueList[i].Item3;

                        // så tilføjes elementet til listen af poster, hvilken skal udligne !
                        string vals = PossibleValueList[i].Item2 + "," + values;

                        // The decimal comparison is exact: only a group that cancels to 0.00 is
                        // yielded.
                        if (amountRemains == 0.00m)
                        {
                            yield return vals;
                        }
                        else
                        {
                            // continue recursion to add more values
                            var possibleValuesLeft = PossibleValueList
                                .Take(i)
                                .Where(n => _UdligningsType == UdligningsPostType.Debitor ? n.Item3 >= amount : n.Item3 <= amount)
                                .ToList();

                            // The recursion keeps only those candidates before i that pass the
                            // sign test against the current amount; an empty list ends this
                            // branch.
                            if (possibleValuesLeft.Count() > 0)
                                foreach (string s in GetCombinations(possibleValuesLeft, amountRemains, vals, _runWaitForm, LoaderText, LoaderDots, _UdligningsType))
                                {
                                    yield return s;
                                }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Shared static state for GetCombinations and GetCombinations_DateForwards: the callers
        /// reset it to 0.00 before each target, and the first search call then stores that target's
        /// amount.
        /// </summary>
        public static decimal amount_org = 0.00m;

        /// <summary>
        /// Returns a new list in the same order, with Item4 replaced by the BelobVAL of the dtPosts
        /// row with the same id. An id that is not found, or a value that does not parse, gives 0.
        /// Dates, ids and BelobRV are copied unchanged.
        /// </summary>
        private static List<Tuple<DateTime, int, decimal, decimal>> with_currency_amounts(List<Tuple<DateTime, int, decimal, decimal>> _list, DataTable dtPosts)
        {
            var result = new List<Tuple<DateTime, int, decimal, decimal>>();
            foreach (Tuple<DateTime, int, decimal, decimal> tu in _list)
            {
                decimal BelobVAL = 0;
                // The filter uses the integer id directly, so no culture formatting is involved.
                DataRow[] rows = dtPosts.Select("id = " + tu.Item2);
                if (rows.Length > 0)
                    decimal.TryParse(rows[0]["BelobVAL"].ToString(), out BelobVAL);
                result.Add(new Tuple<DateTime, int, decimal, decimal>(tu.Item1, tu.Item2, tu.Item3, BelobVAL));
            }
            return result;
        }

        /// <summary>
        /// Subset search from the last candidate to the first. A candidate not above the remainder
        /// is accepted, the remainder becomes amount plus that candidate, and at 0 the list is
        /// yielded. Otherwise the search recurses over the earlier candidates not above amount.
        /// Accepted candidates are appended to the List argument, which the recursion passes on and
        /// yields, so every result is that one instance.
        /// </summary>
        public static IEnumerable<List<Tuple<DateTime, int, decimal, decimal>>> GetCombinations_adv(List<Tuple<DateTime, int, decimal, decimal>> PossibleValueList, decimal amount, List<Tuple<DateTime, int, decimal, decimal>> List)
        {
            decimal left = amount;

            for (int i = PossibleValueList.Count - 1; i >= 0; i--)
            {
                if (PossibleValueList[i].Item3 <= left)
                {
                    // Example: amount 300 with a candidate of -300 gives 0, so List is yielded
                    // with that candidate in it; a candidate of -100 gives 200, and the recursion
                    // continues over the earlier candidates.
                    left = amount + PossibleValueList[i].Item3;
                    List.Add(PossibleValueList[i]);

                    if (left == 0)
                    {
                        yield return List;
                    }
                    else
                    {
                        // continue recursion to add more values
                        var possibleValuesLeft = PossibleValueList
                            .Take(i)
                            .Where(n => n.Item3 <= amount)
                            .ToList();

                        if (possibleValuesLeft.Count() > 0)
                            foreach (var s in GetCombinations_adv(possibleValuesLeft, left, List))
                            {
                                yield return s;
                            }
                    }


                }

            }
        }


        /// <summary>
        /// Integer subset sum over set. For each element the rest sum - set[i] is taken; at 0 the
        /// values string is yielded, otherwise the search recurses over the earlier elements not
        /// above sum. Example: set [1, 2, 3] with sum 3 yields "1,2," (3 - 2 leaves 1, found among
        /// [1]) and then "3,".
        /// </summary>
        public static IEnumerable<string> GetCombinations_org(int[] set, int sum, string values)
        {
            for (int i = 0; i < set.Length; i++)
            {
                int left = sum - set[i];
                string vals = set[i] + "," + values;
                if (left == 0)
                    yield return vals;
                else
                {
                    int[] possible = set
                        .Take(i)
                        .Where(n => n <= sum)
                        .ToArray();
                    if (possible.Length != 0)
                        foreach (string s in GetCombinations_org(possible, left, vals))
                        {
                            yield return s;
                        }
                }


            }

        }

        /// <summary>
        /// Method 4 offsets together, under one TransAkt and through the plain writer, all open
        /// entries whose BelobRV is exactly 0, oldest first. Their BelobVAL goes into the rows
        /// whatever its value. With no such entries a TransAkt is still drawn and nothing is
        /// written.
        /// </summary>
        public static void auto_udlign_zeros(int method_no, DataTable _dtOffsets, string account_no, string OrderBy, CWaitFormSmall _runWaitForm, UdligningsPostType _UdligningsType)
        {
            using (db_conn my = new db_conn())
            {
                // Text next on the wait form ..
                _runWaitForm.settext1("Auto udligning.. [ Metode " + method_no + ". ]..", 10);

                try
                {
                    DataTable dtPosts = new DataTable();
                    if (_UdligningsType == UdligningsPostType.Debitor)
                        dtPosts = db_debitorpost_func.get_debitor_posts_open(account_no, false, OrderBy, my.da);
                    else if (_UdligningsType == UdligningsPostType.Kreditor)
                        dtPosts = db_creditorpost_func.get_creditor_post_open(account_no, false, OrderBy, my.da);

                    if (dtPosts.Rows.Count != 0)
                    {
                        int GotThis = 0;
                        List <Tuple<DateTime, int, decimal, decimal>> FullList = new List<Tuple<DateTime, int, decimal, decimal>>();
                        foreach (DataRow dr in dtPosts.Rows)
                        {
                            int id = 0;
                            int.TryParse(dr["id"].ToString(), out id);
                            if (id != 0)
                            {
                                DateTime TheDate = new DateTime();
                                DateTime.TryParse(Convert.ToString(dr["Dato"]), out TheDate);

                                decimal BelobRV = 0;
                                decimal.TryParse(dr["BelobRV"].ToString(), out BelobRV);

                                decimal BelobVAL = 0;
                                decimal.TryParse(dr["BelobVAL"].ToString(), out BelobVAL);

                                FullList.Add(new Tuple<DateTime, int, decimal, decimal>(TheDate, id, BelobRV, BelobVAL));
                                GotThis++;
                            }
                        }

                        var ValueList = new List<Tuple<DateTime, int, decimal, decimal>>();
                        // The comparison is exact: 0.00 matches, 0.01 does not.
                        ValueList = FullList.Where(w => w.Item3 == 0).OrderBy(ob1 => ob1.Item1).ToList();


                        decimal SearchFor = 0;
                        int GotThis1 = 0;
                        int ItemCount = FullList.Count;

                        // BookDiff false writes the group without a sum check, and here every
                        // BelobRV in it is 0.
                        do_udlign_LookingForCounterEntry(_dtOffsets, account_no, ValueList, _UdligningsType, false, 0);
                    }

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2021.cs auto_udlign_last_forward_till_null (#auto_udlign)", ex, "");
                }

            }
        }

        /// <summary>
        /// Method 6 differs from method 5 in three ways. A target may be settled by candidates that
        /// leave a rest strictly between -1.00 and 1.00, which is booked as a difference. A target
        /// that finds no group is carried: its amount is added to the next target's amount and it
        /// joins that target's group. GetCombinations_DateForwards picks candidates greedily in
        /// date order instead of searching all subsets.
        /// </summary>
        public static void auto_udlign_find_sum_DateForwards(int method_no, DataTable _dtOffsets, string account_no, string OrderBy, CWaitFormSmall _runWaitForm, UdligningsPostType _UdligningsType)
        {
            using (db_conn my = new db_conn())
            {
                // Text next on the wait form ..
                _runWaitForm.settext1("Auto udligning.. [ Metode " + method_no + ". ]..", 10);

                try
                {
                    DataTable dtPosts = new DataTable();
                    if (_UdligningsType == UdligningsPostType.Debitor)
                        dtPosts = db_debitorpost_func.get_debitor_posts_open(account_no, false, OrderBy, my.da);
                    else if (_UdligningsType == UdligningsPostType.Kreditor)
                        dtPosts = db_creditorpost_func.get_creditor_post_open(account_no, false, OrderBy, my.da);

                    if (dtPosts.Rows.Count != 0)
                    {
                        int GotThis = 0;
                        List<Tuple<DateTime, int, decimal, decimal>> FullList = new List<Tuple<DateTime, int, decimal, decimal>>();
                        foreach (DataRow dr in dtPosts.Rows)
                        {
                            int id = 0;
                            int.TryParse(dr["id"].ToString(), out id);
                            if (id != 0)
                            {
                                DateTime TheDate = new DateTime();
                                DateTime.TryParse(Convert.ToString(dr["Dato"]), out TheDate);

                                decimal BelobRV = 0;
                                decimal.TryParse(dr["BelobRV"].ToString(), out BelobRV);

                                decimal UdlignetBelobRV = 0;
                                decimal.TryParse(dr["UdlignetBelobRV"].ToString(), out UdlignetBelobRV);

                                FullList.Add(new Tuple<DateTime, int, decimal, decimal>(TheDate, id, BelobRV, UdlignetBelobRV));
                                GotThis++;
                            }
                        }


                        // ( Ældste Dato først )
                        List<Tuple<DateTime, int, decimal, decimal>> ValueList = new List<Tuple<DateTime, int, decimal, decimal>>();
                        if (_UdligningsType == UdligningsPostType.Kreditor)
                        {
                            ValueList = FullList.Where(w => w.Item3 > 0).OrderBy(ob1 => ob1.Item1).ToList<Tuple<DateTime, int, decimal, decimal>>();
                        }
                        else if (_UdligningsType == UdligningsPostType.Debitor)
                        {
                            ValueList = FullList.Where(w => w.Item3 < 0).OrderBy(ob1 => ob1.Item1).ToList<Tuple<DateTime, int, decimal, decimal>>();
                        }

                        decimal SearchFor = 0;
                        int GotThis1 = 0;
                        int ItemCount = ValueList.Count;
                        int q = FullList.Count;

                        var subset = new List<Tuple<DateTime, int, decimal, decimal>>();
                        var no_list = new List<Tuple<DateTime, int, decimal, decimal>>();
                        // remain and no_list hold the total and the entries of the targets that
                        // found no group since the last offset.
                        decimal remain = 0.00m;

                        foreach (var item in ValueList)
                        {
                            string LoaderText = "Udligning Nr.: " + account_no + " (Metode " + method_no + ".) [ " + GotThis1++ + " / " + ItemCount + " ]..";
                            _runWaitForm.settext1(LoaderText);

                            // Example for Debitor: a target of -100 without a group leaves remain
                            // at -100, so a next target of -50 searches for positive entries to
                            // cover -150.
                            decimal amount = remain + item.Item3;


                            var possibleValues = new List<Tuple<DateTime, int, decimal, decimal>>();
                            if (_UdligningsType == UdligningsPostType.Kreditor)
                            {
                                // The candidate size limit uses the combined amount, so carried
                                // targets widen the range.
                                possibleValues = FullList
                                 .Where(w => w.Item1 <= item.Item1 && w.Item2 != item.Item2 && w.Item3 <= 0 && w.Item3 >= amount * -1)
                                 .OrderBy(ob1 => ob1.Item1) // 1. sorting dato
                                 .ThenByDescending(ob2 => ob2.Item2)    // 2. sorting id
                                 .ToList();
                            }
                            else if (_UdligningsType == UdligningsPostType.Debitor)
                            {
                                 possibleValues = FullList
                                    .Where(w => w.Item1 <= item.Item1 && w.Item2 != item.Item2 && w.Item3 >= 0 && w.Item3 <= amount * -1)
                                    .OrderBy(ob1 => ob1.Item1) // 1. sorting dato
                                    .ThenByDescending(ob2 => ob2.Item2)    // 2. sorting id
                                    .ToList();
                            }

                            // Reset for each target, as in method 5.
                            amount_org = 0.00m;
                            string[] arrTest = null;
                            decimal AmountRemaining = 0.00m;
                            // AmountRemaining comes back by ref as the rest left by the chosen
                            // candidates. The ids come back as a comma-ended string, which is
                            // empty when no selection ends inside the window.
                            string amountR = GetCombinations_DateForwards(possibleValues, amount, ref AmountRemaining, _runWaitForm, LoaderText, "", _UdligningsType);
                            if (!string.IsNullOrEmpty(amountR))
                                arrTest = amountR.Split(',');

                            if (arrTest != null && arrTest.Count() > 0)
                            {
                                subset.Clear();

                                foreach (string st in arrTest)
                                {
                                    int int_id = 0;
                                    int.TryParse(st, out int_id);
                                    if (int_id != 0)
                                    {
                                        var sum_aray_item = FullList.Where(w => w.Item2 == int_id).FirstOrDefault();
                                        if (sum_aray_item != null)
                                        {
                                            subset.Add(sum_aray_item);
                                        }
                                    }
                                }

                                // The target and any carried targets join the group, whose
                                // combined amount is what the rest was measured against.
                                subset.Add(item);

                                if (no_list.Count != 0)
                                    subset.AddRange(no_list);

                                if (subset.Count > 1)
                                {
                                    // BookDiff true with the returned rest: a rest of 0 goes to
                                    // the plain writer. Any other rest is smaller than 1.00 in
                                    // size, because only such results are returned, so it is
                                    // booked before the rows are written.
                                    do_udlign_LookingForCounterEntry(_dtOffsets, account_no, with_currency_amounts(subset, dtPosts), _UdligningsType, true, AmountRemaining);
                                    foreach (Tuple<DateTime, int, decimal, decimal> zw in subset)
                                    {
                                        FullList.Remove(zw);
                                    }

                                    ItemCount--;
                                    subset.Clear();
                                }

                                // Once a group is written the carry ends and no_list is emptied.
                                remain = 0.00m;
                                no_list.Clear();

                            }
                            else
                            {
                                // der er ikke fundet udligningspost !
                                remain = amount;
                                // The unmatched target stays in FullList and is offset later as
                                // part of the next target's group if that one succeeds.
                                no_list.Add(item);

                            }
                        }


                    }

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2021.cs auto_udlign_last_forward_till_null (#auto_udlign)", ex, "");
                }

            }
        }

        /// <summary>
        /// Greedy single pass over the candidates in their given order. Each candidate without a
        /// settled amount is added when it does not push the remainder past the window. The search
        /// stops with success as soon as the remainder lies strictly between -1.00 and 1.00.
        /// Returns the comma-ended ids, or an empty string when the window is not reached;
        /// amountRemains reports the last remainder either way.
        /// </summary>
        public static string GetCombinations_DateForwards(List<Tuple<DateTime, int, decimal, decimal>> PossibleValueList, decimal amount, ref decimal amountRemains, CWaitFormSmall _runWaitForm, string LoaderText, string LoaderDots, UdligningsPostType _UdligningsType)
        {
            if (amount_org == 0.00m)
                amount_org = amount;

            amountRemains = amount;
            string items = "";
            bool OKOut = false;
            for (int i = 0; i <= PossibleValueList.Count - 1; i++)
            {
                // kun poster uden tidligere udlignet beløb
                if (PossibleValueList[i].Item4 == 0.00m)
                {
                    bool amountRemains_ok = false;

                    if (_UdligningsType == UdligningsPostType.Kreditor)
                    {
                        // Example for Kreditor, 250 with candidates -100, -200 and -149.60: -100
                        // leaves 150. -200 would give -50, beyond -1.00, and is skipped. -149.60
                        // leaves 0.40, inside the window, so the ids of -100 and -149.60 are
                        // returned with 0.40 as the rest.
                        amountRemains_ok = amountRemains + PossibleValueList[i].Item3 > -1.00m;

                        // The remainder is checked before the candidate is applied, so a Kreditor
                        // remainder below 1.00 that has not ended the search, such as a starting
                        // amount under 1.00, stops it without success.
                        if (amountRemains < 1.00m)
                        {
                            break;
                        }

                    }
                    else if (_UdligningsType == UdligningsPostType.Debitor)
                    {

                        // Debitor mirror: the target is negative, candidates are added while the
                        // sum stays below 1.00, and a remainder above 1.00 stops the search.
                        amountRemains_ok = amountRemains + PossibleValueList[i].Item3 < 1.00m;

                        if (amountRemains > 1.00m)
                        {

                            break;
                        }


                    }

                    if (amountRemains_ok == true)

                    {
                        if (LoaderDots.Length > 20)
                            LoaderDots = "";

                        LoaderDots = LoaderDots + ".";
                        _runWaitForm.settext1(LoaderText + LoaderDots);


                        amountRemains = amountRemains + PossibleValueList[i].Item3;

                        // så tilføjes elementet til listen af poster, hvilken skal udligne !
                        items = PossibleValueList[i].Item2 + "," + items;

                        // The window is open, so a rest of exactly 1.00 or -1.00 does not end the
                        // search.
                        if (amountRemains < 1.00m && amountRemains > -1.00m)
                        {
                            OKOut = true;
                            break;
                        }
                    }
                }
            }

            // Candidates added before a failed search are not reported, since items is returned
            // only on success.
            if (OKOut)
                return items;
            else
                return "";

        }

            #region Offsets undone, entries reopened, the automatic loop

        /// <summary>
        /// Runs the automatic offset methods one after the other on the account's open entries;
        /// each method reads the entries that the earlier ones left open. SkipFirst is passed to
        /// the running-total method.
        /// </summary>
        public static void AutoOffSetLoop(DataTable _dtOffsets, string account_no, string OrderBy, CWaitFormSmall _runWaitForm, UdligningsPostType _UdligningsType, bool SkipFirst)
        {
            // PostSide maps every type other than Kreditor to Debitor, so each method below gets
            // one of the two values its branches handle.
            UdligningsPostType type = FinancialOffsetClasses.PostSide(_UdligningsType);
            // The first argument is the method number, used only in the wait-form and progress
            // texts; the order of the calls decides which rule claims an entry first.
            auto_udlign_sum_date(1, _dtOffsets, account_no, _runWaitForm, type);
            auto_udlign_basic(2, _dtOffsets, account_no, _runWaitForm, type);
            auto_udlign_LookingForCounterEntry(3, _dtOffsets, account_no, OrderBy, _runWaitForm, type);
            auto_udlign_zeros(4, _dtOffsets, account_no, OrderBy, _runWaitForm, type);
            auto_udlign_find_sum(5, _dtOffsets, account_no, OrderBy, _runWaitForm, type);
            auto_udlign_find_sum_DateForwards(6, _dtOffsets, account_no, OrderBy, _runWaitForm, type);
            // Only this method takes SkipFirst, and its amount test is given
            // TypeOfAmount.StandardCurrency.
            auto_udlign_old2New_till_null(7, TypeOfAmount.StandardCurrency, _dtOffsets, SkipFirst, account_no, OrderBy, _runWaitForm, type);
        }

        /// <summary>The side of the entries: supplier for Kreditor, else customer.</summary>
        internal static UdligningsPostType PostSide(UdligningsPostType type) { return type == UdligningsPostType.Kreditor ? UdligningsPostType.Kreditor : UdligningsPostType.Debitor; }

        /// <summary>Debpost holds the customer entries, Krepost the supplier entries.</summary>
        private static string PostTable(UdligningsPostType type) { return type == UdligningsPostType.Kreditor ? "Krepost" : "Debpost"; }

        /// <summary>A select with parameters (name, value pairs).</summary>
        private static DataTable SelectTable(string sql, params object[] prms)
        {
            // prms must have an even length, or prms[i + 1] runs past the end. AddWithValue infers
            // each SQL type from the value's CLR type, so the callers' casts to int and long
            // decide the parameter types. Each call opens and disposes its own db_conn.
            DataTable dt = new DataTable();
            using (db_conn conn = new db_conn())
            {
                // Parameters are cleared so only the pairs passed to this call are bound.
                conn.da.SelectCommand.Parameters.Clear();
                conn.da.SelectCommand.CommandType = CommandType.Text;
                conn.da.SelectCommand.CommandText = sql;
                for (int i = 0; i < prms.Length; i += 2) conn.da.SelectCommand.Parameters.AddWithValue((string)prms[i], prms[i + 1]);
                conn.da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Opens the entry; its settled amount becomes what its remaining offset rows settle.
        /// </summary>
        private static void ReopenPost(int post_id, UdligningsPostType type)
        {
            // Sums the BelobRV of the offset rows still pointing at the entry.
            // RemoveOffsetOnTransAkt deletes its rows first, so the sum covers only the offsets
            // that remain. The entry is then reopened with that settled amount by passing false.
            DataTable dt = SelectTable("SELECT SUM(BelobRV) AS Settled FROM Udligninger WHERE Company = @Company AND PostType = @PostType AND PostRef = @PostRef",
                "@Company", GlobalVar.ActiveId, "@PostType", (int)type, "@PostRef", (long)post_id);
            // SQL SUM over no rows yields one row holding NULL, which becomes 0.00 here, so an
            // entry with no offset rows left is reopened as wholly unsettled.
            decimal settled = dt.Rows.Count > 0 && dt.Rows[0]["Settled"] != DBNull.Value ? Convert.ToDecimal(dt.Rows[0]["Settled"]) : 0.00m;
            if (type == UdligningsPostType.Kreditor) DBUdlignFunc.CloseOpenKrePostByUdligning(post_id, false, settled);
            else DBUdlignFunc.CloseOpenDebPostByUdligning(post_id, false, settled);
        }

        /// <summary>
        /// Reopens the account's closed entries that no offset row refers to (Udligninger.PostRef).
        /// </summary>
        public static void OpenClosedPostWithoutAnOffsetPost(string account_no, UdligningsPostType _UdligningsType)
        {
            // The table name from PostTable is the only text joined into the SQL. Company, account
            // and type are parameters, and a null account is sent as an empty string.
            UdligningsPostType type = FinancialOffsetClasses.PostSide(_UdligningsType);
            DataTable dt = SelectTable("SELECT p.id FROM " + PostTable(type) + " p WHERE p.Company = @Company AND p.KontoNr = @KontoNr AND p.Closed = 1" +
                " AND NOT EXISTS (SELECT 1 FROM Udligninger u WHERE u.Company = p.Company AND u.PostType = @PostType AND u.PostRef = p.id)",
                "@Company", GlobalVar.ActiveId, "@KontoNr", account_no ?? "", "@PostType", (int)type);
            // ReopenPost finds no offset rows for these entries, so each one is reopened with a
            // settled amount of 0.00.
            foreach (DataRow row in dt.Rows) ReopenPost(Convert.ToInt32(row["id"]), type);
        }

        /// <summary>
        /// The offsets (TransAkt) of the account that hold an entry that is still open, i.e. that
        /// settled only part of it, but for the offset DebitTransId (-1: none) and the offset rows
        /// on the overdue and rounding accounts.
        /// </summary>
        public static List<long> OpenPartOffsetPost(string account_no, int DebitTransId, string AccountOverdue, string AccountRounding, UdligningsPostType _UdligningsType)
        {
            // Keeps a TransAkt when any of its rows on this account points at an open entry
            // (Closed 0 or NULL). It skips the DebitTransId offset and rows whose KontoNr is the
            // overdue or rounding account. The numbers come back distinct and ascending.
            UdligningsPostType type = FinancialOffsetClasses.PostSide(_UdligningsType);
            DataTable dt = SelectTable("SELECT DISTINCT u.TransAkt FROM Udligninger u JOIN " + PostTable(type) + " p ON p.id = u.PostRef AND p.Company = u.Company" +
                " WHERE u.Company = @Company AND u.PostType = @PostType AND u.KontoNr = @KontoNr AND (p.Closed = 0 OR p.Closed IS NULL)" +
                " AND u.TransAkt <> @DebitTransId AND u.KontoNr <> @Overdue AND u.KontoNr <> @Rounding ORDER BY u.TransAkt",
                "@Company", GlobalVar.ActiveId, "@PostType", (int)type, "@KontoNr", account_no ?? "", "@DebitTransId", (long)DebitTransId,
                "@Overdue", AccountOverdue ?? "", "@Rounding", AccountRounding ?? "");
            return dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["TransAkt"])).ToList();
        }

        /// <summary>
        /// Undoes the offset TransAkt of the account: its offset rows are deleted and the entries
        /// they settled are reopened. The offset DebitTransId and the rows on the overdue and
        /// rounding accounts are left. With reoffset the account is offset again automatically.
        /// </summary>
        public static void RemoveOffsetOnTransAkt(long TransAkt, string account_no, int DebitTransId, string AccountOverdue, string AccountRounding, UdligningsPostType _UdligningsType, bool reoffset)
        {
            // The DebitTransId offset is never undone.
            if (TransAkt == DebitTransId) return;
            UdligningsPostType type = FinancialOffsetClasses.PostSide(_UdligningsType);
            // PostRef and KontoNr are read before the delete so the entries can still be reopened
            // afterwards.
            DataTable dt = SelectTable("SELECT PostRef, KontoNr FROM Udligninger WHERE Company = @Company AND PostType = @PostType AND TransAkt = @TransAkt",
                "@Company", GlobalVar.ActiveId, "@PostType", (int)type, "@TransAkt", TransAkt);
            // An offset with any row on the overdue or rounding account is left untouched as a
            // whole. Convert.ToString of a column value is never null, so null account names, as
            // RemoveOffsets passes them, exclude nothing.
            if (dt.Rows.Cast<DataRow>().Any(r => Convert.ToString(r["KontoNr"]) == AccountOverdue || Convert.ToString(r["KontoNr"]) == AccountRounding)) return;
            // Deleting before reopening makes ReopenPost's sum leave out this offset's rows.
            DBUdlignFunc.del_Udligning_by_TransAkt(TransAkt);
            // Each entry of the deleted offset is reopened with what its other offsets still
            // settle.
            foreach (DataRow row in dt.Rows) ReopenPost(Convert.ToInt32(row["PostRef"]), type);
            // The new loop reads a fresh offset table for the account, orders entries by the
            // table's Dato column and uses a new wait form, with SkipFirst false.
            if (reoffset)
                AutoOffSetLoop(DBUdlignFunc.GetUdligningerByKontoType(account_no, (int)type), account_no, PostTable(type) + ".Dato", new CWaitFormSmall(), type, false);
        }

        /// <summary>
        /// Undoes every offset of the given customer entries (closed entries of the period) and
        /// reopens what they settled; with reoffset the customer is offset again automatically.
        /// </summary>
        public static void RemoveCustomerOffset(List<Landaro.Utilities.EF.Debpost> posts, DateTime _startDate, DateTime _endDate, string account_no, int group_no, CWaitFormSmall _runWaitForm, bool reoffset)
        {
            // Maps each customer entry to its id and undoes its offsets as Debitor entries.
            RemoveOffsets(posts.Select(p => (long)p.id), account_no, UdligningsPostType.Debitor, _runWaitForm, reoffset);
        }

        /// <summary>
        /// As RemoveCustomerOffset, for the given supplier entries.
        /// </summary>
        public static void RemoveSupplierOffset(List<Landaro.Utilities.EF.Krepost> posts, DateTime _startDate, DateTime _endDate, string account_no, int group_no, CWaitFormSmall _runWaitForm, bool reoffset)
        {
            // The same for supplier entries, as Kreditor entries.
            RemoveOffsets(posts.Select(p => (long)p.id), account_no, UdligningsPostType.Kreditor, _runWaitForm, reoffset);
        }

        /// <summary>
        /// For each entry id, undoes every offset (TransAkt) that has a row pointing at it, with no
        /// DebitTransId (-1) and no account exclusions. When reoffset is set, the offset loop runs
        /// once at the end rather than after each undo.
        /// </summary>
        private static void RemoveOffsets(IEnumerable<long> post_ids, string account_no, UdligningsPostType type, CWaitFormSmall _runWaitForm, bool reoffset)
        {
            _runWaitForm.SetLoaderText("Ophæver udligninger (" + account_no + ")");
            // The TransAkt query runs again for each id after the earlier undos, so an offset
            // shared by two entries is found and undone only once; ToList fixes the ids before any
            // change.
            foreach (long post_id in post_ids.ToList())
                foreach (DataRow row in SelectTable("SELECT DISTINCT TransAkt FROM Udligninger WHERE Company = @Company AND PostType = @PostType AND PostRef = @PostRef",
                    "@Company", GlobalVar.ActiveId, "@PostType", (int)type, "@PostRef", post_id).Rows)
                    RemoveOffsetOnTransAkt(Convert.ToInt64(row["TransAkt"]), account_no, -1, null, null, type, false);
            // A single reoffset after all undos, with the same ordering RemoveOffsetOnTransAkt
            // uses.
            if (reoffset)
                AutoOffSetLoop(DBUdlignFunc.GetUdligningerByKontoType(account_no, (int)type), account_no, PostTable(type) + ".Dato", _runWaitForm, type, false);
        }

        #endregion
    }
}

namespace Landaro.Functions
{
    /// <summary>
    /// Automatic offsetting of open entries two by two: an entry and an entry of the opposite
    /// amount of the same account, both dated in the window, paired as the strategy says.
    /// </summary>
    public static class AutoOffSetRecords
    {
        /// <summary>
        /// Matches reads these values; SameAmount, and any value it does not list, passes every
        /// counter entry, so only the amount test applies.
        /// </summary>
        public enum UdlignStrategy
        {
            /// <summary>Same amount, any dates.</summary>
            SameAmount,
            /// <summary>Same amount on the same date.</summary>
            SameDate,
            /// <summary>Same amount, the counter entry at most one month after the entry.</summary>
            DatePlus1MonthSameAmount,
            /// <summary>Same amount, the counter entry at most two months after the entry.</summary>
            DatePlus2MonthsSameAmount,
            /// <summary>Same amount, the counter entry dated from the entry up to its due date.</summary>
            SameAmountAllPostsInDueDate,
            /// <summary>Same amount, the counter entry dated at the latest on the entry's due date.</summary>
            SameAmountAllRecordsInDueDate,
            /// <summary>As SameAmountAllPostsInDueDate, counter entries that a user made.</summary>
            SameAmountAllUserPostsInDueDate,
            /// <summary>Same amount and the same voucher number.</summary>
            ExtendedSameAmount,
        }

        /// <summary>
        /// Offsets the open entries of the account (empty: every account with open entries) dated
        /// from from_date to before to_date; returns the number of pairs offset.
        /// </summary>
        public static int AutoUdlign(string account_no, CWaitFormSmall _runWaitForm, UdligningsPostType _UdligningsType, UdlignStrategy strategy, DateTime from_date, DateTime to_date)
        {
            // As in FinancialOffsetClasses, any type other than Kreditor is treated as Debitor.
            UdligningsPostType type = FinancialOffsetClasses.PostSide(_UdligningsType);
            int count = 0;
            // One connection's adapter serves the account list and every open-entry query;
            // do_udlign_basic does its inserts through DbFunctionsAll.
            using (db_conn conn = new db_conn())
            {
                List<string> accounts = new List<string>();
                // A null or empty account number means every account with open entries on that
                // side.
                if (!string.IsNullOrEmpty(account_no)) accounts.Add(account_no);
                else
                    foreach (DataRow row in (type == UdligningsPostType.Kreditor ? db_creditorpost_func.GetAllCreditorWithOpenPosts(conn.da) : db_debitorpost_func.GetAllDebitorWithOpenPosts(conn.da)).Rows)
                        accounts.Add(Convert.ToString(row["KontoNr"]));

                foreach (string account in accounts)
                {
                    _runWaitForm.SetLoaderText("Auto udligning.. [ " + strategy + " " + account + " ]..");
                    DataTable posts = type == UdligningsPostType.Kreditor ? db_creditorpost_func.get_creditor_post_open(account, false, conn.da) : db_debitorpost_func.get_debitor_posts_open(account, false, conn.da);
                    // Each account's offset rows go into that account's own table, loaded here.
                    DataTable offsets = DBUdlignFunc.GetUdligningerByKontoType(account, (int)type);
                    // The window includes from_date and excludes to_date. A row without a Dato
                    // column or value gets DateTime.MinValue and falls inside only when from_date
                    // is MinValue. Sorting oldest first makes the earliest fitting counter win.
                    List<DataRow> open = posts.Rows.Cast<DataRow>().Where(r => Dato(r, "Dato") >= from_date && Dato(r, "Dato") < to_date).OrderBy(r => Dato(r, "Dato")).ToList();
                    // The positives are copied with ToList, so removing rows from open inside the
                    // loop does not disturb the iteration. Each iteration removes only its own
                    // positive and a negative counter, so no later positive has been used.
                    foreach (DataRow entry in open.Where(r => Convert.ToDecimal(r["BelobRV"]) > 0).ToList())
                    {
                        // Convert.ToDecimal throws on DBNull, so every row needs a BelobRV value,
                        // and no such error is caught in this method.
                        decimal amount = Convert.ToDecimal(entry["BelobRV"]);
                        // Example with DatePlus1MonthSameAmount: an entry of 500 skips a -500
                        // dated before it and takes the earliest -500 dated up to one month after
                        // it.
                        DataRow counter = open.FirstOrDefault(r => Convert.ToDecimal(r["BelobRV"]) == -amount && Matches(strategy, entry, r));
                        if (counter == null) continue;
                        // The two amounts cancel, so do_udlign_basic always writes the pair.
                        FinancialOffsetClasses.do_udlign_basic(offsets, entry, counter, amount, -amount, type);
                        open.Remove(entry);
                        open.Remove(counter);
                        // count includes every pair handed to do_udlign_basic, whether or not its
                        // inserts returned an Id.
                        count++;
                    }
                }
            }
            return count;
        }

        private static DateTime Dato(DataRow row, string column)
        {
            // A missing column or DBNull gives DateTime.MinValue; other values go through
            // Convert.ToDateTime.
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? Convert.ToDateTime(row[column]) : DateTime.MinValue;
        }

        private static bool Matches(UdlignStrategy strategy, DataRow entry, DataRow counter)
        {
            // An entry without Forfaldsdato has MinValue as its due date, so the due-date
            // strategies then accept at most counters whose date is also MinValue.
            DateTime date = Dato(entry, "Dato"), counter_date = Dato(counter, "Dato"), due = Dato(entry, "Forfaldsdato");
            switch (strategy)
            {
                // Compares calendar days only, ignoring the time of day.
                case UdlignStrategy.SameDate: return counter_date.Date == date.Date;
                // Both ends are included, and AddMonths stays within the target month: an entry on
                // the 31st of a month followed by a 30-day month allows counters up to the 30th.
                case UdlignStrategy.DatePlus1MonthSameAmount: return counter_date >= date && counter_date <= date.AddMonths(1);
                case UdlignStrategy.DatePlus2MonthsSameAmount: return counter_date >= date && counter_date <= date.AddMonths(2);
                // The counter must fall between the entry's date and its due date, both included.
                case UdlignStrategy.SameAmountAllPostsInDueDate: return counter_date >= date && counter_date <= due;
                // There is no lower bound: counters dated before the entry also qualify, up to its
                // due date.
                case UdlignStrategy.SameAmountAllRecordsInDueDate: return counter_date <= due;
                // The counter row must have an AppUsers_id column with a non-null value.
                case UdlignStrategy.SameAmountAllUserPostsInDueDate: return counter_date >= date && counter_date <= due && counter.Table.Columns.Contains("AppUsers_id") && counter["AppUsers_id"] != DBNull.Value;
                // Voucher numbers compare as strings, so DBNull on both sides gives two empty
                // strings, which match; a missing BilagsNr column makes the indexer throw.
                case UdlignStrategy.ExtendedSameAmount: return Convert.ToString(counter["BilagsNr"]) == Convert.ToString(entry["BilagsNr"]);
                // Covers SameAmount, for which the amount test alone decides.
                default: return true;
            }
        }
    }
}
