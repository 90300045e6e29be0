/*
 * Automatically settles the open debtor or creditor posts of the account in _KontoNummer, and also
 * handles the grid tooltip and form disposal. The button handler runs three matching strategies in
 * a fixed order. The first settles whole dates whose posts net to zero, the second pairs posts
 * with opposite equal amounts, and the third settles runs from the end of the list whose running
 * sum reaches zero. Each strategy reloads the open posts, shows its own wait form and passes each
 * matched group to a do_ method. That method draws one TransAkt number for the group, inserts one
 * row per post through _dtUdligninger_2, and closes each post whose insert returned an id.
 * _UdligningsType picks the debtor or creditor data source throughout, and errors are caught per
 * strategy and gathered in _autoUdlignFejl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using Landaro.DAL;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using Infragistics.Shared;
using Infragistics.Win;

using Landaro.Utilities;
using ToolLib;
using Infragistics.Win.UltraWinToolTip;
using SplashScreen;

namespace Landaro.Functions
{
    public partial class Udligninger_2 : Form
    {
        /// <summary>
        /// Set to true by the catch block of any of the three auto strategies and reset only by
        /// ultraButton1_Click, which reads it after all three have run to choose the final message.
        /// </summary>
        private bool _autoUdlignFejl = false;

        /// <summary>
        /// Pairs each positive open post with a negative post of exactly the opposite BelobRV, in
        /// two passes. The first pass accepts only a partner on the same date. The second pass,
        /// over what is left, prefers the earliest partner dated on or after the positive post and
        /// falls back to the earliest partner on any date. Example: +500 on the 3rd finds nothing
        /// on the 3rd in pass one; in pass two it takes a -500 from the 5th before one from the
        /// 1st.
        /// </summary>
        void auto_udlign_basic(int method_no)
        {
            // The connection is used only for its data adapter in the open-post queries, and the
            // using block disposes it after the wait form is closed.
            using (db_conn conn = new db_conn())
            {
                bool fejl = false;
                // The wait form is stored in the shared _runWaitForm field, so each strategy
                // creates and disposes its own instance, and the strategies must not overlap.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                _runWaitForm.settext1("Auto udligning.. [ Metode " + method_no + ". ]..", 10);

                try
                {
                    // If _UdligningsType is neither Debitor nor Kreditor, this empty table stays
                    // in place and both passes find nothing to do.
                    DataTable dtPosts = new DataTable();

                    if (_UdligningsType == UdligningsPostType.Debitor)
                        dtPosts = db_debitorpost_func.get_debitor_posts_open(_KontoNummer, false, conn.da);

                    if (_UdligningsType == UdligningsPostType.Kreditor)
                        dtPosts = db_creditorpost_func.get_creditor_post_open(_KontoNummer, false, conn.da);

                    // The snapshot is safe to iterate while rows are removed, because a positive
                    // row is removed only on its own iteration and every matched partner is
                    // negative, so it is never in this array.
                    DataRow[] drs_pos = dtPosts.Select("BelobRV > 0", "Dato");

                    // The progress total counts all loaded rows, negative ones included, so the
                    // counter usually stops below the total.
                    int rows_no = dtPosts.Rows.Count;

                    int row_cnt = 0;
                    foreach (DataRow dr_pos in drs_pos)
                    {
                        _runWaitForm.settext1("Auto udligning (Metode " + method_no + ".) [ " + row_cnt++ + "/" + rows_no + " poster ]..");

                        int dr_pos_id = 0;
                        // The TryParse results are ignored, so a value that fails to parse leaves
                        // 0, DateTime.MinValue or 0.00 and the filters below simply find no match.
                        int.TryParse(dr_pos["id"].ToString(), out dr_pos_id);

                        DateTime dr_pos_dato = DateTime.MinValue;
                        DateTime.TryParse(dr_pos["Dato"].ToString(), out dr_pos_dato);

                        decimal dr_pos_belob = 0.00M;
                        decimal.TryParse(dr_pos["BelobRV"].ToString(), out dr_pos_belob);

                        // DataTable.Select needs a dot as decimal point and #M/d/yyyy# date
                        // literals, so the comma from the current culture and any dash separator
                        // are replaced. Example: 1250,50 becomes BelobRV = -1250.50.
                        DataRow[] drs_neg = dtPosts.Select("BelobRV = " + (dr_pos_belob * -1).ToString().Replace(",", ".") + " AND Dato = #" + dr_pos_dato.ToString("M/d/yyyy").Replace("-", "/") + "#", "Dato");

                        int dr_neg_id = 0;
                        decimal dr_neg_belob = 0.00M;

                        // With several candidates only the first is used, and the others stay
                        // available for later positive posts.
                        if (drs_neg.Count().Equals(0) == false)
                        {
                            DataRow dr_neg = drs_neg[0];

                            int.TryParse(dr_neg["id"].ToString(), out dr_neg_id);
                            decimal.TryParse(dr_neg["BelobRV"].ToString(), out dr_neg_belob);

                            // The rows are looked up again by id so that exactly these rows, the
                            // ones passed to do_udlign_basic, are the ones removed from dtPosts.
                            DataRow dr_pos_2 = dtPosts.Select("id = " + dr_pos_id).First();
                            DataRow dr_neg_2 = dtPosts.Select("id = " + dr_neg_id).First();

                            do_udlign_basic(dr_pos_2, dr_neg_2, dr_pos_belob, dr_neg_belob);

                            // Removing both rows keeps them from being matched again later in this
                            // pass or in the second pass.
                            dtPosts.Rows.Remove(dr_pos_2);
                            dtPosts.Rows.Remove(dr_neg_2);
                        }
                    }

                    //Udligner på beløb:
                    drs_pos = dtPosts.Select("BelobRV > 0", "Dato");

                    // The second pass starts from the rows the first pass left, so a pair on the
                    // same date is never settled twice.
                    rows_no = dtPosts.Rows.Count;

                    row_cnt = 0;
                    foreach (DataRow dr_pos in drs_pos)
                    {
                        _runWaitForm.settext1("Auto udligning (Metode " + method_no + ".) [ " + row_cnt++ + "/" + rows_no + " poster ]..");

                        int dr_pos_id = 0;
                        int.TryParse(dr_pos["id"].ToString(), out dr_pos_id);

                        DateTime dr_pos_dato = DateTime.MinValue;
                        DateTime.TryParse(dr_pos["Dato"].ToString(), out dr_pos_dato);

                        decimal dr_pos_belob = 0.00M;
                        decimal.TryParse(dr_pos["BelobRV"].ToString(), out dr_pos_belob);

                        // The >= date filter together with the Dato sort makes the first hit the
                        // earliest partner on or after the positive post's date.
                        DataRow[] drs_neg = dtPosts.Select("BelobRV = " + (dr_pos_belob * -1).ToString().Replace(",", ".") + " AND Dato >= #" + dr_pos_dato.ToString("M/d/yyyy").Replace("-", "/") + "#", "Dato");

                        // The fallback drops the date condition, so the earliest opposite amount
                        // on any date is taken, including one dated before the positive post.
                        if (drs_neg.Count().Equals(0))
                            drs_neg = dtPosts.Select("BelobRV = " + (dr_pos_belob * -1).ToString().Replace(",", "."), "Dato");

                        int dr_neg_id = 0;
                        decimal dr_neg_belob = 0.00M;

                        if (drs_neg.Count().Equals(0) == false)
                        {
                            DataRow dr_neg = drs_neg[0];

                            int.TryParse(dr_neg["id"].ToString(), out dr_neg_id);
                            decimal.TryParse(dr_neg["BelobRV"].ToString(), out dr_neg_belob);

                            DataRow dr_pos_2 = dtPosts.Select("id = " + dr_pos_id).First();
                            DataRow dr_neg_2 = dtPosts.Select("id = " + dr_neg_id).First();

                            do_udlign_basic(dr_pos_2, dr_neg_2, dr_pos_belob, dr_neg_belob);

                            dtPosts.Rows.Remove(dr_pos_2);
                            dtPosts.Rows.Remove(dr_neg_2);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The timestamp has its slashes and spaces turned into underscores and its
                    // colons removed before it is passed as the log entry name. The exception is
                    // swallowed after logging so the next strategy still runs.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2.cs auto_udlign (#auto_udlign)", ex, "");
                    fejl = true;
                    _autoUdlignFejl = true;
                }

                // The wait form is closed on both success and failure because these steps sit
                // after the catch block instead of inside the try.
                _runWaitForm.settext1((fejl ? "Fejl.. [ Metode " : "Succesfuldt.. [ Metode ") + method_no + ". ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Settles one positive and one negative post as a single TransAkt. It does nothing unless
        /// the two amounts sum to exactly zero, so a pair that doesn't cancel is silently skipped.
        /// Both posts are settled for their full BelobRV.
        /// </summary>
        void do_udlign_basic(DataRow dr_positiv, DataRow dr_negativ, decimal positiv_amount, decimal negativ_amount)
        {
            if (positiv_amount + negativ_amount != 0.00M)
                return;

            // A single TransAkt number is drawn before the loop so both settlement rows share it
            // and form one settlement.
            _newTransAktId = GlobalFunctions.Get_Next_TransAkt();

            foreach (DataRow dr in new DataRow[] { dr_positiv, dr_negativ })
            {
                UdlignPost post = new UdlignPost();
                post.company = GlobalVar.ActiveId;
                post.postType = (int)_UdligningsType;
                post.kontoNr = dr["KontoNr"].ToString();
                post.transAkt = _newTransAktId;
                // The settlement row is stamped with the current time, not the post's own date.
                post.dato = DateTime.Now;
                // Direct casts require the BelobRV and BelobVAL columns to be decimal. A DBNull
                // here throws, and the caller's catch block handles it.
                post.belobrv = (decimal)dr["BelobRV"];
                post.belobval = (decimal)dr["BelobVAL"];
                post.ophaevet = false;
                // PostRef holds the id of the post being settled, and it is later narrowed to int
                // for the close call, which would overflow on ids beyond int range.
                post.postRef = System.Convert.ToInt64(dr["id"].ToString());

                DataRow udligRow = _dtUdligninger_2.NewRow();

                udligRow["Company"] = post.company;
                udligRow["PostType"] = post.postType;

                udligRow["KontoNr"] = post.kontoNr;
                udligRow["TransAkt"] = post.transAkt;
                udligRow["Dato"] = post.dato;

                udligRow["BelobRV"] = post.belobrv;
                udligRow["BelobVAL"] = post.belobval;

                udligRow["Ophaevet"] = post.ophaevet;
                udligRow["PostRef"] = post.postRef;
                _dtUdligninger_2.Rows.Add(udligRow);
                // The new row is always at index Rows.Count - 1, and DoInsert below is handed that
                // index.
                _dtUdligninger_2.AcceptChanges();

                int posId = DbFunctionsAll.DoInsert(_dtUdligninger_2, _dtUdligninger_2.Rows.Count - 1, 1, true);

                // If the insert returns no positive id, the row stays in _dtUdligninger_2 without
                // an Id and the original post is not closed.
                if (posId > 0)
                {
                    // Writing the database id back and accepting again keeps the in-memory row in
                    // step with the inserted record.
                    _dtUdligninger_2.Rows[_dtUdligninger_2.Rows.Count - 1]["Id"] = posId;
                    _dtUdligninger_2.AcceptChanges();

                    if (_UdligningsType == UdligningsPostType.Debitor)
                        DBUdlignFunc.CloseOpenDebPostByUdligning(System.Convert.ToInt32(post.postRef.ToString()), true, post.belobrv);
                    else if (_UdligningsType == UdligningsPostType.Kreditor)
                        DBUdlignFunc.CloseOpenKrePostByUdligning(System.Convert.ToInt32(post.postRef.ToString()), true, post.belobrv);
                }
            }
        }

        /// <summary>
        /// Settles whole dates: it takes the date of the first remaining row and asks the database
        /// for the sum of that date's posts. If the sum is zero and the local table holds a
        /// non-zero post on that date, every post on that date is settled together. All local rows
        /// of that date are then removed, whether or not they were settled. Example: +200, -150 and
        /// -50 on one date sum to 0 and are settled as one TransAkt.
        /// </summary>
        void auto_udlign_sum_date(int method_no)
        {
            using (db_conn conn = new db_conn())
            {
                bool fejl = false;
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                _runWaitForm.settext1("Auto udligning.. [ Metode " + method_no + ". ]..", 10);

                try
                {
                    DataTable dtPosts = new DataTable();

                    // When _UdligningsType matches neither branch the table stays empty and the
                    // loop body never finds rows.
                    if (_UdligningsType == UdligningsPostType.Debitor)
                        dtPosts = db_debitorpost_func.get_debitor_posts_open(_KontoNummer, false, conn.da);

                    if (_UdligningsType == UdligningsPostType.Kreditor)
                        dtPosts = db_creditorpost_func.get_creditor_post_open(_KontoNummer, false, conn.da);

                    // The outer loop index is not used inside the body, and the loop runs at most
                    // once per loaded row. Each pass removes at least the row at index 0, because
                    // that row's date equals dtFirstPost, so the Count check below ends the work
                    // early.
                    int rows_no = dtPosts.Rows.Count;

                    int row_cnt = 0;
                    for (int i = dtPosts.Rows.Count - 1; i >= 0; i--)
                    {
                        _runWaitForm.settext1("Auto udligning (Metode " + method_no + ".) [ " + row_cnt++ + "/" + rows_no + " poster ]..");

                        // Rows[0] is simply the first row in the order the query returned, not
                        // necessarily the earliest date.
                        if (dtPosts.Rows.Count > 0)
                        {
                            DateTime dtFirstPost = DateTime.MinValue;
                            DateTime.TryParse(dtPosts.Rows[0]["Dato"].ToString(), out dtFirstPost);

                            decimal? dtFirstPost_sum = null;

                            // dtFirstPost_sum stays null when neither type matches, and null ==
                            // 0.00M is false, so nothing is settled in that case.
                            if (_UdligningsType == UdligningsPostType.Debitor)
                                dtFirstPost_sum = db_debitorpost_func.get_debitor_posts_sum_on_date(_KontoNummer, dtFirstPost, false, conn.da);
                            if (_UdligningsType == UdligningsPostType.Kreditor)
                                dtFirstPost_sum = DBKreditorpostFunc.GetKrePoster_sum_on_date(_KontoNummer, dtFirstPost, false);

                            // The date literal uses the same invariant formatting as the filters
                            // in auto_udlign_basic. Rows whose BelobRV is zero are not counted.
                            DataRow[] drPostsFirstDate = dtPosts.Select("Dato = #" + dtFirstPost.ToString("M/d/yyyy").Replace("-", "/") + "# AND BelobRV <> 0");
                            int countPostsFirstDate = drPostsFirstDate.Count();

                            // The zero test uses the database sum, not the local rows, so it
                            // covers all posts on that date as the sum query defines them.
                            if (drPostsFirstDate.Count() > 0 && dtFirstPost_sum == 0.00M)
                                do_udlign_sum_date(_KontoNummer, dtFirstPost);

                            // Iterating backwards lets rows be removed by index without skipping
                            // the row that moves into the freed position.
                            for (int j = dtPosts.Rows.Count - 1; j >= 0; j--)
                            {
                                DataRow dtPost = dtPosts.Rows[j];

                                DateTime dtPostDate = DateTime.MinValue;
                                DateTime.TryParse(dtPost["Dato"].ToString(), out dtPostDate);

                                if (dtPostDate == dtFirstPost)
                                    dtPosts.Rows.Remove(dtPost);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2.cs auto_udlign_sum_date (#auto_udlign)", ex, "");
                    fejl = true;
                    _autoUdlignFejl = true;
                }

                _runWaitForm.settext1((fejl ? "Fejl.. [ Metode " : "Succesfuldt.. [ Metode ") + method_no + ". ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// The _KontoNummer parameter hides the form field of the same name, so the account passed
        /// in is the one queried. Posts on _date are reloaded from the database and each is settled
        /// for its full BelobRV under one shared TransAkt.
        /// </summary>
        void do_udlign_sum_date(string _KontoNummer, DateTime _date)
        {
            using (db_conn conn = new db_conn())
            {
                // The TransAkt number is drawn even when the query returns no rows, in which case
                // it is simply left unused.
                _newTransAktId = GlobalFunctions.Get_Next_TransAkt();

                DataTable _posts = new DataTable();

                // The debtor query goes through the connection's data adapter, while the creditor
                // query is called without it.
                if (_UdligningsType == UdligningsPostType.Debitor)
                    _posts = db_debitorpost_func.get_debitor_posts_on_date(_KontoNummer, _date, false, conn.da);
                if (_UdligningsType == UdligningsPostType.Kreditor)
                    _posts = DBKreditorpostFunc.GetKrePoster_on_date(_KontoNummer, _date, false);

                // Each post goes through the same insert-then-close steps as in do_udlign_basic,
                // with the row appended at the end of _dtUdligninger_2 and closed only when
                // DoInsert returns a positive id.
                foreach (DataRow dr in _posts.Rows)
                {
                    UdlignPost post = new UdlignPost();
                    post.company = GlobalVar.ActiveId;
                    post.postType = (int)_UdligningsType;
                    post.kontoNr = dr["KontoNr"].ToString();
                    post.transAkt = _newTransAktId;
                    post.dato = DateTime.Now;
                    post.belobrv = (decimal)dr["BelobRV"];
                    post.belobval = (decimal)dr["BelobVAL"];
                    post.ophaevet = false;
                    post.postRef = System.Convert.ToInt64(dr["id"].ToString());

                    DataRow udligRow = _dtUdligninger_2.NewRow();

                    udligRow["Company"] = post.company;
                    udligRow["PostType"] = post.postType;

                    udligRow["KontoNr"] = post.kontoNr;
                    udligRow["TransAkt"] = post.transAkt;
                    udligRow["Dato"] = post.dato;

                    udligRow["BelobRV"] = post.belobrv;
                    udligRow["BelobVAL"] = post.belobval;

                    udligRow["Ophaevet"] = post.ophaevet;
                    udligRow["PostRef"] = post.postRef;
                    _dtUdligninger_2.Rows.Add(udligRow);
                    _dtUdligninger_2.AcceptChanges();

                    int posId = DbFunctionsAll.DoInsert(_dtUdligninger_2, _dtUdligninger_2.Rows.Count - 1, 1, true);

                    if (posId > 0)
                    {
                        _dtUdligninger_2.Rows[_dtUdligninger_2.Rows.Count - 1]["Id"] = posId;
                        _dtUdligninger_2.AcceptChanges();

                        // The boolean returned by the close call is captured, but nothing follows
                        // from either result.
                        if (_UdligningsType == UdligningsPostType.Debitor)
                        {
                            bool success_rep = DBUdlignFunc.CloseOpenDebPostByUdligning(System.Convert.ToInt32(post.postRef.ToString()), true, post.belobrv);
                            if (success_rep == true)
                            {
                            }
                        }
                        else if (_UdligningsType == UdligningsPostType.Kreditor)
                        {
                            bool success_rep = DBUdlignFunc.CloseOpenKrePostByUdligning(System.Convert.ToInt32(post.postRef.ToString()), true, post.belobrv);
                            if (success_rep == true)
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the open posts from the last row to the first, keeping a running BelobRV sum and
        /// collecting each non-zero post with a parsed id. Whenever the sum returns to exactly zero
        /// with at least two posts collected, those posts are settled as one group. Example:
        /// walking -300, +100, +200 gives running sums -300, -200 and 0, so all three are settled
        /// together. Posts after the last zero point stay open.
        /// </summary>
        void auto_udlign_last_forward_till_null(int method_no)
        {
            using (db_conn conn = new db_conn())
            {
                bool fejl = false;
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                _runWaitForm.settext1("Auto udligning.. [ Metode " + method_no + ". ]..", 10);

                try
                {
                    DataTable dtPosts = new DataTable();

                    if (_UdligningsType == UdligningsPostType.Debitor)
                        dtPosts = db_debitorpost_func.get_debitor_posts_open(_KontoNummer, false, conn.da);
                    if (_UdligningsType == UdligningsPostType.Kreditor)
                        dtPosts = db_creditorpost_func.get_creditor_post_open(_KontoNummer, false, conn.da);

                    // rest_amount is never reset explicitly, because a group is settled only when
                    // it is already 0.00.
                    decimal rest_amount = 0.00M;

                    // Each tuple holds the id, BelobRV and BelobVAL, which is everything
                    // do_udlign_last_forward_till_null needs, so it never goes back to the table.
                    List<Tuple<int, decimal, decimal>> _ids = new List<Tuple<int, decimal, decimal>>();

                    int count = 0;
                    int rows_no = dtPosts.Rows.Count;

                    int row_cnt = 0;
                    // Rows are only read here, never removed, so the reverse loop visits every
                    // loaded row once.
                    for (int i = dtPosts.Rows.Count - 1; i >= 0; i--)
                    {
                        _runWaitForm.settext1("Auto udligning (Metode " + method_no + ".) [ " + row_cnt++ + "/" + rows_no + " poster ]..");

                        decimal _BelobRV = 0.00M;
                        // The amount counts toward rest_amount even when the id fails to parse,
                        // but only rows with a non-zero id enter _ids.
                        decimal.TryParse(dtPosts.Rows[i]["BelobRV"].ToString(), out _BelobRV);

                        rest_amount += _BelobRV;

                        int _Id = 0;
                        int.TryParse(dtPosts.Rows[i]["id"].ToString(), out _Id);

                        if (_Id != 0)
                        {
                            decimal _BelobRV2 = 0.00M;
                            decimal.TryParse(dtPosts.Rows[i]["BelobRV"].ToString(), out _BelobRV2);

                            decimal _BelobVAL2 = 0.00M;
                            decimal.TryParse(dtPosts.Rows[i]["BelobVAL"].ToString(), out _BelobVAL2);

                            // Zero-amount posts are left out because they don't change the sum and
                            // would only inflate count.
                            if (_BelobRV2 != 0.00M)
                            {
                                _ids.Add(Tuple.Create(_Id, _BelobRV2, _BelobVAL2));

                                count += 1;
                            }
                        }

                        // The count of at least two keeps a zero reached with fewer collected
                        // posts from triggering a settlement, and the collected list then carries
                        // on into the next group.
                        if (rest_amount == 0.00M && !(count < 2))
                        {
                            _runWaitForm.settext1("Udfør udligning (Metode " + method_no + ".) [ Antal poster: " + _ids.Count() + " ]..");

                            do_udlign_last_forward_till_null(_KontoNummer, _ids);

                            // The list and count are cleared so the next group starts empty, while
                            // rest_amount is already zero at this point.
                            _ids.Clear();

                            count = 0;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2.cs auto_udlign_last_forward_till_null (#auto_udlign)", ex, "");
                    fejl = true;
                    _autoUdlignFejl = true;
                }

                _runWaitForm.settext1((fejl ? "Fejl.. [ Metode " : "Succesfuldt.. [ Metode ") + method_no + ". ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Settles all posts in _list as one TransAkt, taking the amounts from the tuples and the
        /// account number from the parameter instead of from each row.
        /// </summary>
        void do_udlign_last_forward_till_null(string _KontoNummer, List<Tuple<int, decimal, decimal>> _list)
        {
            // One TransAkt number is shared by every post in the group, so the group is recorded
            // as a single settlement.
            _newTransAktId = GlobalFunctions.Get_Next_TransAkt();

            foreach (Tuple<int, decimal, decimal> _item in _list)
            {
                UdlignPost post = new UdlignPost();
                post.company = GlobalVar.ActiveId;
                post.postType = (int)_UdligningsType;
                post.kontoNr = _KontoNummer;
                post.transAkt = _newTransAktId;
                post.dato = DateTime.Now;
                post.belobrv = (decimal)_item.Item2;
                post.belobval = (decimal)_item.Item3;
                post.ophaevet = false;
                // Item1 is the post id collected in auto_udlign_last_forward_till_null, and it
                // becomes PostRef for the close call below.
                post.postRef = (long)_item.Item1;

                DataRow udligRow = _dtUdligninger_2.NewRow();

                udligRow["Company"] = post.company;
                udligRow["PostType"] = post.postType;

                udligRow["KontoNr"] = post.kontoNr;
                udligRow["TransAkt"] = post.transAkt;
                udligRow["Dato"] = post.dato;

                udligRow["BelobRV"] = post.belobrv;
                udligRow["BelobVAL"] = post.belobval;

                udligRow["Ophaevet"] = post.ophaevet;
                udligRow["PostRef"] = post.postRef;
                _dtUdligninger_2.Rows.Add(udligRow);
                _dtUdligninger_2.AcceptChanges();

                // As in the other do_ methods, the post is closed only when this insert returns a
                // positive id.
                int posId = DbFunctionsAll.DoInsert(_dtUdligninger_2, _dtUdligninger_2.Rows.Count - 1, 1, true);

                if (posId > 0)
                {
                    _dtUdligninger_2.Rows[_dtUdligninger_2.Rows.Count - 1]["Id"] = posId;
                    _dtUdligninger_2.AcceptChanges();

                    if (_UdligningsType == UdligningsPostType.Debitor)
                    {
                        bool success_rep = DBUdlignFunc.CloseOpenDebPostByUdligning(System.Convert.ToInt32(post.postRef.ToString()), true, post.belobrv);
                        if (success_rep == true)
                        {
                        }
                    }
                    else if (_UdligningsType == UdligningsPostType.Kreditor)
                    {
                        bool success_rep = DBUdlignFunc.CloseOpenKrePostByUdligning(System.Convert.ToInt32(post.postRef.ToString()), true, post.belobrv);
                        if (success_rep == true)
                        {
                        }
                    }
                }
            }
        }

        void auto_udlign_leftover()
        {
        }

        /// <summary>
        /// Runs the three strategies in the order 1, 2, 3. Each one reloads the open posts, so a
        /// post settled by an earlier strategy is excluded from later ones only through the
        /// database state.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // The flag is reset first so the message at the end reflects only this run.
            _autoUdlignFejl = false;
            auto_udlign_sum_date(1);
            auto_udlign_basic(2);
            auto_udlign_last_forward_till_null(3);

            // After the strategies finish, the settlement state is reset and the grid is reloaded
            // to show all posts, including those just settled.
            NulstilUdligninger_2();

            // Enum.Parse with "all" requires list_status to have a member of exactly that name,
            // and the radio button is set to the same value so the view and the filter agree.
            post_status = (list_status)Enum.Parse(typeof(list_status), "all");
            rbShowOpenAll.Value = "all";
            GetData(0, post_status);

            // Each strategy catches its own errors, so this single message is the only place a
            // failure reaches the user.
            if (_autoUdlignFejl)
                MessageBox.Show("Der opstod en fejl under auto udligning. Ikke alle poster er udlignet.", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show("Udligninger udført!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region Enumerators

        #endregion

        /// <summary>
        /// Shows a hint about partial settlement only while the pointer is over a cell of the
        /// UdlignBelobVAL column, and hides the tooltip for every other element. The tooltip is
        /// hidden first so a hint from a previous element never lingers.
        /// </summary>
        private void gridUdligninger_2_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            ToolTip.HideToolTip();

            // The cell is found through GetAncestor because the element under the pointer may be a
            // child of the cell, such as its text.
            if (e.Element.GetAncestor(typeof(CellUIElement)) != null)
            {
                currentCell = (CellUIElement)e.Element.GetAncestor(typeof(CellUIElement));

                if (currentCell != null)
                {
                    // Columns are matched by their key, so renaming the key in the grid layout
                    // would stop the hint from appearing.
                    if (currentCell.Column.Key == "UdlignBelobVAL")
                    {
                        infoRow = new UltraToolTipInfo(
                        "Dobbeltklik cellen \"Udlign VAL.\" for at lave en deludligning.",
                        ToolTipImage.Info,
                        "Deludligning",
                        DefaultableBoolean.True);

                        // The hint appears after a 5000 ms delay, and it is attached to the whole
                        // grid, not to the single cell.
                        ToolTip.InitialDelay = 5000;
                        ToolTip.SetUltraToolTip(gridUdligninger_2, infoRow);

                        ToolTip.ShowToolTip(gridUdligninger_2);
                    }
                    else ToolTip.HideToolTip();
                }
                else ToolTip.HideToolTip();
            }
            else ToolTip.HideToolTip();
        }

        /// <summary>
        /// Leaving any grid element hides the tooltip, which pairs with the enter handler that
        /// shows it again only for the target column.
        /// </summary>
        private void gridUdligninger_2_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            ToolTip.HideToolTip();
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then always defers to the
        /// base Form for its own cleanup.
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
