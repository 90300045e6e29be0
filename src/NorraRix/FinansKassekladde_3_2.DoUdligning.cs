/*
 * Settles the open items behind each line of a journal table: for every Debitor or Kreditor line
 * that has udligning kladde rows, it draws a new TransAkt number, writes one Udligninger row for
 * the line's own post and one for each kladde row, then closes or reopens the referenced posts and
 * deletes the kladde rows for that line. Two DoUdligning overloads do the same work. The first
 * opens its own db_conn and partly uses the DBUdlignFunc, DBKreditorpostFunc and GlobalFunctions
 * calls. The second routes every call through an adapter and connection supplied by the caller.
 * SumUdlignetPostId totals one column of a table and returns zero when that fails.
 */
namespace NorraRix
{
    using Landaro.DAL;
    using Landaro.Functions;
    using Landaro.Parameters;
    using Landaro.Utilities;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    
    public partial class FinansKassekladde_3_2 : Form
    {
        /// <summary>
        /// Works through _dtKaldde one row at a time and returns true only when every row is
        /// processed without an exception. Each row must carry "DType", "id" and "KladdeId". Rows
        /// whose DType is neither "Debitor" nor "Kreditor" are skipped without any database work.
        /// Within a handled row the order is fixed: draw the TransAkt number, insert and close the
        /// line's own post, insert and close or reopen each kladde post, and only then delete the
        /// kladde rows.
        /// </summary>
        private bool DoUdligning(DataTable _dtKaldde)
        {
            // The connection is disposed when the method leaves, including after the catch. Only
            // the debitor and creditor post lookups and the kladde delete receive _conn.da or
            // _conn.cn; the other database calls here are made without them.
            using (db_conn _conn = new db_conn(base.Name))
            {
                bool flag = false;
                // -1 marks "no transaction number drawn yet" for the current line.
                long num = -1L;
                try
                {
                    // Only the columns of this table are used: it is fetched for TransAkt -1 and
                    // cleared at once. Each NewRow below relies on it having the Company,
                    // PostType, KontoNr, TransAkt, Dato, BelobRV, BelobVAL, Ophaevet and PostRef
                    // columns.
                    DataTable udligningerByTransAktId = DBUdlignFunc.GetUdligningerByTransAktId((long)num);
                    udligningerByTransAktId.Clear();
                    foreach (DataRow row in _dtKaldde.Rows)
                    {
                        // Resetting here gives each journal line its own TransAkt number, so posts
                        // from different lines are never grouped under one number.
                        num = -1L;
                        // Clearing per line keeps only the current line's rows in the table, which
                        // is what makes Rows.Count - 1 point at the row just added.
                        udligningerByTransAktId.Clear();
                        // Only feeds postType on each Udligninger row; each branch below sets it
                        // again to match DType.
                        UdligningsPostType debitor = UdligningsPostType.Debitor;
                        // The comparison is exact and case-sensitive. A DBNull DType becomes an
                        // empty string and falls through both branches.
                        if (row["DType"].ToString() == "Debitor")
                        {
                            debitor = UdligningsPostType.Debitor;
                            // These are unboxing casts, so "id" and "KladdeId" must hold boxed int
                            // values; a long or DBNull throws and ends the whole run in the catch.
                            DataTable table2 = DBUdlignFunc.GetUdlignKladdeByLine((int)row["id"], (int)row["KladdeId"]);
                            // With no kladde rows for the line, nothing is inserted, closed or
                            // deleted, and no TransAkt number is drawn.
                            if (table2.Rows.Count > 0)
                            {
                                if (num == -1L)
                                {
                                    // Since num was reset above, this always draws a fresh number.
                                    // That number goes on the head post and on every kladde post
                                    // of this line.
                                    num = GlobalFunctions.Get_Next_TransAkt();
                                }
                                // Looks up the debitor post that carries this line's id as its
                                // udligning reference. Only the first returned row is used, even
                                // if several match.
                                DataTable debitor_posts_by_udlignings_id = db_debitorpost_func.get_debitor_posts_by_udlignings_id((int)row["id"], _conn.da);
                                if (debitor_posts_by_udlignings_id.Rows.Count > 0)
                                {
                                    UdlignPost post = new UdlignPost();
                                    post.company = GlobalVar.ActiveId;
                                    post.postType = (int)debitor;
                                    post.kontoNr = debitor_posts_by_udlignings_id.Rows[0]["KontoNr"].ToString();
                                    post.transAkt = (long)num;
                                    post.dato = DateTime.Now;
                                    // BelobRV and BelobVAL are unboxed, so they must be decimal
                                    // columns; DBNull here throws.
                                    post.belobrv = (decimal)debitor_posts_by_udlignings_id.Rows[0]["BelobRV"];
                                    post.belobval = (decimal)debitor_posts_by_udlignings_id.Rows[0]["BelobVAL"];
                                    post.ophaevet = false;
                                    post.postRef = Convert.ToInt64(debitor_posts_by_udlignings_id.Rows[0]["id"].ToString());
                                    // The head post is copied field by field from the UdlignPost
                                    // into a new row. Dato is the current local time, not a date
                                    // taken from the journal line.
                                    DataRow row2 = udligningerByTransAktId.NewRow();
                                    row2["Company"] = post.company;
                                    row2["PostType"] = post.postType;
                                    row2["KontoNr"] = post.kontoNr;
                                    row2["TransAkt"] = post.transAkt;
                                    row2["Dato"] = post.dato;
                                    row2["BelobRV"] = post.belobrv;
                                    row2["BelobVAL"] = post.belobval;
                                    row2["Ophaevet"] = post.ophaevet;
                                    row2["PostRef"] = post.postRef;
                                    udligningerByTransAktId.Rows.Add(row2);
                                    // AcceptChanges marks the new row Unchanged before the insert.
                                    // DoInsert is given the row's position instead.
                                    udligningerByTransAktId.AcceptChanges();
                                    // The index is the last row. For the head post of a line the
                                    // table holds one row, so index 0 is passed; the first kladde
                                    // post then gives index 1, and so on.
                                    int num2 = ToolLib.DbFunctionsAll.DoInsert(udligningerByTransAktId, udligningerByTransAktId.Rows.Count - 1, 1, true);
                                    decimal num3 = new decimal(0, 0, 0, false, 2);
                                    // TryParse overwrites num3 in every case and leaves zero if
                                    // BelobRV cannot be parsed. For example, "1250.00" passes
                                    // 1250.00 to the close call.
                                    decimal.TryParse(debitor_posts_by_udlignings_id.Rows[0]["BelobRV"].ToString(), out num3);
                                    // The post is only touched when the insert reports at least
                                    // one affected row; a zero result leaves the post as it was
                                    // and processing goes on.
                                    if (num2 > 0)
                                    {
                                        // The line's own debitor post is always passed true
                                        // together with its full BelobRV.
                                        if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(debitor_posts_by_udlignings_id.Rows[0]["id"].ToString()), true, num3))
                                        {
                                        }
                                    }
                                }
                                // Each kladde row becomes its own Udligninger row under the same
                                // TransAkt. It refers to the settled post through PostRefId.
                                foreach (DataRow row3 in table2.Rows)
                                {
                                    UdlignPost post2 = new UdlignPost();
                                    post2.company = GlobalVar.ActiveId;
                                    post2.postType = (int)debitor;
                                    post2.kontoNr = row3["KontoNr"].ToString();
                                    post2.transAkt = (long)num;
                                    post2.dato = DateTime.Now;
                                    post2.belobrv = (decimal)row3["BelobRV"];
                                    post2.belobval = (decimal)row3["BelobVAL"];
                                    post2.ophaevet = false;
                                    // Convert.ToInt64 throws on an empty or non-numeric PostRefId,
                                    // which ends the run in the catch.
                                    post2.postRef = Convert.ToInt64(row3["PostRefId"].ToString());
                                    DataRow row4 = udligningerByTransAktId.NewRow();
                                    row4["Company"] = post2.company;
                                    row4["PostType"] = post2.postType;
                                    row4["KontoNr"] = post2.kontoNr;
                                    row4["TransAkt"] = post2.transAkt;
                                    row4["Dato"] = post2.dato;
                                    row4["BelobRV"] = post2.belobrv;
                                    row4["BelobVAL"] = post2.belobval;
                                    row4["Ophaevet"] = post2.ophaevet;
                                    row4["PostRef"] = post2.postRef;
                                    udligningerByTransAktId.Rows.Add(row4);
                                    udligningerByTransAktId.AcceptChanges();
                                    int num4 = ToolLib.DbFunctionsAll.DoInsert(udligningerByTransAktId, udligningerByTransAktId.Rows.Count - 1, 1, true);
                                    decimal num5 = new decimal(0, 0, 0, false, 2);
                                    // Round-trips the amount through its string form in the
                                    // current culture, so num5 starts equal to post2.belobrv.
                                    decimal.TryParse(post2.belobrv.ToString(), out num5);
                                    int num6 = 0;
                                    // The same PostRefId is parsed again as an int for the lookup
                                    // and close calls. A value outside the int range leaves num6
                                    // at 0, although PostRef above was stored as a long.
                                    int.TryParse(row3["PostRefId"].ToString(), out num6);
                                    DataTable debitor_post_by_id = db_debitorpost_func.get_debitor_post_by_id(num6, _conn.da);
                                    decimal d = new decimal(0, 0, 0, false, 2);
                                    if (debitor_post_by_id.Rows.Count > 0)
                                    {
                                        // The amount passed on is this row's amount plus what is
                                        // already settled on the post. For example, BelobRV 300.00
                                        // with UdlignetBelobRV 200.00 gives 500.00. If the post is
                                        // not found, or UdlignetBelobRV does not parse, only this
                                        // row's amount is used.
                                        decimal.TryParse(debitor_post_by_id.Rows[0]["UdlignetBelobRV"].ToString(), out d);
                                        num5 += d;
                                    }
                                    if (num4 > 0)
                                    {
                                        // ClosePost picks the flag passed with the new settled
                                        // total: true when set, false otherwise. It is unboxed, so
                                        // DBNull throws.
                                        if ((bool)row3["ClosePost"])
                                        {
                                            if (DBUdlignFunc.CloseOpenDebPostByUdligning(num6, true, num5))
                                            {
                                            }
                                        }
                                        else if (DBUdlignFunc.CloseOpenDebPostByUdligning(num6, false, num5))
                                        {
                                        }
                                    }
                                }
                                // The kladde rows are removed only after every post of the line
                                // has been written. An exception earlier in the line skips this,
                                // so those kladde rows stay while some Udligninger rows for the
                                // line may already be inserted.
                                db_udlign_func.delete_udligningkladde_marked_from_kladde(long.Parse(row["KladdeId"].ToString()), long.Parse(row["id"].ToString()), _conn.da, _conn.cn);
                            }
                        }
                        else if (row["DType"].ToString() == "Kreditor")
                        {
                            // Mirrors the Debitor branch for creditor posts. Here the line's own
                            // post comes from DBKreditorpostFunc and the close calls go to
                            // CloseOpenKrePostByUdligning.
                            debitor = UdligningsPostType.Kreditor;
                            DataTable table3 = DBUdlignFunc.GetUdlignKladdeByLine((int)row["id"], (int)row["KladdeId"]);
                            if (table3.Rows.Count > 0)
                            {
                                if (num == -1L)
                                {
                                    num = GlobalFunctions.Get_Next_TransAkt();
                                }
                                // Unlike the debitor lookup, this call is given only the line id
                                // and not _conn.da.
                                DataTable krePosterUdligningsId = DBKreditorpostFunc.GetKrePosterUdligningsId((int)row["id"]);
                                if (krePosterUdligningsId.Rows.Count > 0)
                                {
                                    UdlignPost post3 = new UdlignPost();
                                    post3.company = GlobalVar.ActiveId;
                                    post3.postType = (int)debitor;
                                    post3.kontoNr = krePosterUdligningsId.Rows[0]["KontoNr"].ToString();
                                    post3.transAkt = (long)num;
                                    post3.dato = DateTime.Now;
                                    post3.belobrv = (decimal)krePosterUdligningsId.Rows[0]["BelobRV"];
                                    post3.belobval = (decimal)krePosterUdligningsId.Rows[0]["BelobVAL"];
                                    post3.ophaevet = false;
                                    post3.postRef = Convert.ToInt64(krePosterUdligningsId.Rows[0]["id"].ToString());
                                    DataRow row5 = udligningerByTransAktId.NewRow();
                                    row5["Company"] = post3.company;
                                    row5["PostType"] = post3.postType;
                                    row5["KontoNr"] = post3.kontoNr;
                                    row5["TransAkt"] = post3.transAkt;
                                    row5["Dato"] = post3.dato;
                                    row5["BelobRV"] = post3.belobrv;
                                    row5["BelobVAL"] = post3.belobval;
                                    row5["Ophaevet"] = post3.ophaevet;
                                    row5["PostRef"] = post3.postRef;
                                    udligningerByTransAktId.Rows.Add(row5);
                                    udligningerByTransAktId.AcceptChanges();
                                    int num7 = ToolLib.DbFunctionsAll.DoInsert(udligningerByTransAktId, udligningerByTransAktId.Rows.Count - 1, 1, true);
                                    decimal num8 = new decimal(0, 0, 0, false, 2);
                                    // Same round trip as for kladde posts; num8 ends up equal to
                                    // the head post's BelobRV.
                                    decimal.TryParse(post3.belobrv.ToString(), out num8);
                                    if (num7 > 0)
                                    {
                                        // As on the debitor side, the line's own creditor post is
                                        // always passed true with its full amount.
                                        if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(krePosterUdligningsId.Rows[0]["id"].ToString()), true, num8))
                                        {
                                        }
                                    }
                                }
                                // Each kladde row is written and then closed or reopened against
                                // its creditor post, exactly as in the Debitor loop.
                                foreach (DataRow row6 in table3.Rows)
                                {
                                    UdlignPost post4 = new UdlignPost();
                                    post4.company = GlobalVar.ActiveId;
                                    post4.postType = (int)debitor;
                                    post4.kontoNr = row6["KontoNr"].ToString();
                                    post4.transAkt = (long)num;
                                    post4.dato = DateTime.Now;
                                    post4.belobrv = (decimal)row6["BelobRV"];
                                    post4.belobval = (decimal)row6["BelobVAL"];
                                    post4.ophaevet = false;
                                    post4.postRef = Convert.ToInt64(row6["PostRefId"].ToString());
                                    DataRow row7 = udligningerByTransAktId.NewRow();
                                    row7["Company"] = post4.company;
                                    row7["PostType"] = post4.postType;
                                    row7["KontoNr"] = post4.kontoNr;
                                    row7["TransAkt"] = post4.transAkt;
                                    row7["Dato"] = post4.dato;
                                    row7["BelobRV"] = post4.belobrv;
                                    row7["BelobVAL"] = post4.belobval;
                                    row7["Ophaevet"] = post4.ophaevet;
                                    row7["PostRef"] = post4.postRef;
                                    udligningerByTransAktId.Rows.Add(row7);
                                    udligningerByTransAktId.AcceptChanges();
                                    int num9 = ToolLib.DbFunctionsAll.DoInsert(udligningerByTransAktId, udligningerByTransAktId.Rows.Count - 1, 1, true);
                                    decimal num10 = new decimal(0, 0, 0, false, 2);
                                    decimal.TryParse(post4.belobrv.ToString(), out num10);
                                    int num11 = 0;
                                    int.TryParse(row6["PostRefId"].ToString(), out num11);
                                    // Reads the creditor post named by PostRefId so its
                                    // UdlignetBelobRV can be added to this row's amount.
                                    DataTable creditor_post_by_id = db_creditorpost_func.get_creditor_post_by_id(num11, _conn.da);
                                    decimal num13 = new decimal(0, 0, 0, false, 2);
                                    if (creditor_post_by_id.Rows.Count > 0)
                                    {
                                        decimal.TryParse(creditor_post_by_id.Rows[0]["UdlignetBelobRV"].ToString(), out num13);
                                        // For example, 75.50 in this row plus 24.50 already
                                        // settled passes 100.00 on.
                                        num10 += num13;
                                    }
                                    if (num9 > 0)
                                    {
                                        if ((bool)row6["ClosePost"])
                                        {
                                            if (DBUdlignFunc.CloseOpenKrePostByUdligning(num11, true, num10))
                                            {
                                            }
                                        }
                                        else if (DBUdlignFunc.CloseOpenKrePostByUdligning(num11, false, num10))
                                        {
                                        }
                                    }
                                }
                                // Runs once per Kreditor line that had kladde rows, after all its
                                // posts are handled.
                                db_udlign_func.delete_udligningkladde_marked_from_kladde(long.Parse(row["KladdeId"].ToString()), long.Parse(row["id"].ToString()), _conn.da, _conn.cn);
                            }
                        }
                    }
                    // Reached only after every row of _dtKaldde has been handled.
                    flag = true;
                }
                catch (Exception ex)
                {
                    // Any exception stops the loop at the current line, is logged and makes the
                    // method return false. Lines handled before that point are not undone here.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FinansKassekladde_3_2.cs DoUdligning (#DoUdligning)", ex, "");
                    flag = false;
                }
                return flag;
            }
        }

        /// <summary>
        /// Same flow as the other overload, but every lookup, insert, close and delete uses the
        /// given da and cn. It opens and disposes no connection of its own, so the caller owns both
        /// objects and must keep them usable for the whole call.
        /// </summary>
        private bool DoUdligning(DataTable _dtKaldde, SqlDataAdapter da, SqlConnection cn)
        {
            bool flag = false;
            long num = -1L;
            try
            {
                // Takes the Udligninger columns from an empty table fetched through da, not from a
                // TransAkt lookup. It is reused and cleared for each line.
                DataTable table = db_get_empty_tables_func.get_empty_table(da, "Udligninger");
                foreach (DataRow row in _dtKaldde.Rows)
                {
                    num = -1L;
                    // As in the other overload, each line starts with an empty table, so
                    // Rows.Count - 1 always points at the row just added.
                    table.Clear();
                    UdligningsPostType debitor = UdligningsPostType.Debitor;
                    if (row["DType"].ToString() == "Debitor")
                    {
                        debitor = UdligningsPostType.Debitor;
                        // Uses db_udlign_func with the caller's adapter, not DBUdlignFunc.
                        DataTable table2 = db_udlign_func.get_udlign_kladde_by_line((int)row["id"], (int)row["KladdeId"], da);
                        if (table2.Rows.Count > 0)
                        {
                            if (num == -1L)
                            {
                                // The TransAkt number is drawn through the caller's adapter. Since
                                // num is reset for every line, each qualifying line draws one.
                                num = db_no_serie_func.Get_Next_TransAkt(da);
                            }
                            // Only the first matching debitor post is used as the line's own post.
                            DataTable debitor_posts_by_udlignings_id = db_debitorpost_func.get_debitor_posts_by_udlignings_id((int)row["id"], da);
                            if (debitor_posts_by_udlignings_id.Rows.Count > 0)
                            {
                                UdlignPost post = new UdlignPost();
                                post.company = GlobalVar.ActiveId;
                                post.postType = (int)debitor;
                                post.kontoNr = debitor_posts_by_udlignings_id.Rows[0]["KontoNr"].ToString();
                                post.transAkt = (long)num;
                                post.dato = DateTime.Now;
                                post.belobrv = (decimal)debitor_posts_by_udlignings_id.Rows[0]["BelobRV"];
                                post.belobval = (decimal)debitor_posts_by_udlignings_id.Rows[0]["BelobVAL"];
                                post.ophaevet = false;
                                post.postRef = Convert.ToInt64(debitor_posts_by_udlignings_id.Rows[0]["id"].ToString());
                                DataRow row2 = table.NewRow();
                                row2["Company"] = post.company;
                                row2["PostType"] = post.postType;
                                row2["KontoNr"] = post.kontoNr;
                                row2["TransAkt"] = post.transAkt;
                                row2["Dato"] = post.dato;
                                row2["BelobRV"] = post.belobrv;
                                row2["BelobVAL"] = post.belobval;
                                row2["Ophaevet"] = post.ophaevet;
                                row2["PostRef"] = post.postRef;
                                table.Rows.Add(row2);
                                table.AcceptChanges();
                                // DoInsert_WOC takes the caller's connection. The index works as
                                // before: 0 for the head post, then 1, 2 and so on for kladde
                                // rows.
                                int num2 = ToolLib.DbFunctionsAll.DoInsert_WOC(table, table.Rows.Count - 1, 1, true, cn);
                                decimal num3 = new decimal(0, 0, 0, false, 2);
                                // A BelobRV that cannot be parsed leaves num3 at zero.
                                decimal.TryParse(debitor_posts_by_udlignings_id.Rows[0]["BelobRV"].ToString(), out num3);
                                if (num2 > 0)
                                {
                                    // Closes the line's own debitor post with its full amount, but
                                    // only after a reported insert.
                                    if (db_udlign_func.close_or_open_debitor_record_by_udligning(Convert.ToInt32(debitor_posts_by_udlignings_id.Rows[0]["id"].ToString()), true, num3, da, cn))
                                    {
                                    }
                                }
                            }
                            foreach (DataRow row3 in table2.Rows)
                            {
                                UdlignPost post2 = new UdlignPost();
                                post2.company = GlobalVar.ActiveId;
                                post2.postType = (int)debitor;
                                post2.kontoNr = row3["KontoNr"].ToString();
                                post2.transAkt = (long)num;
                                post2.dato = DateTime.Now;
                                post2.belobrv = (decimal)row3["BelobRV"];
                                post2.belobval = (decimal)row3["BelobVAL"];
                                post2.ophaevet = false;
                                post2.postRef = Convert.ToInt64(row3["PostRefId"].ToString());
                                DataRow row4 = table.NewRow();
                                row4["Company"] = post2.company;
                                row4["PostType"] = post2.postType;
                                row4["KontoNr"] = post2.kontoNr;
                                row4["TransAkt"] = post2.transAkt;
                                row4["Dato"] = post2.dato;
                                row4["BelobRV"] = post2.belobrv;
                                row4["BelobVAL"] = post2.belobval;
                                row4["Ophaevet"] = post2.ophaevet;
                                row4["PostRef"] = post2.postRef;
                                table.Rows.Add(row4);
                                table.AcceptChanges();
                                int num4 = ToolLib.DbFunctionsAll.DoInsert_WOC(table, table.Rows.Count - 1, 1, true, cn);
                                decimal num5 = new decimal(0, 0, 0, false, 2);
                                decimal.TryParse(post2.belobrv.ToString(), out num5);
                                int num6 = 0;
                                int.TryParse(row3["PostRefId"].ToString(), out num6);
                                // The settled total passed below is this row's amount plus the
                                // post's UdlignetBelobRV, when the post is found.
                                DataTable debitor_post_by_id = db_debitorpost_func.get_debitor_post_by_id(num6, da);
                                decimal d = new decimal(0, 0, 0, false, 2);
                                if (debitor_post_by_id.Rows.Count > 0)
                                {
                                    decimal.TryParse(debitor_post_by_id.Rows[0]["UdlignetBelobRV"].ToString(), out d);
                                    num5 += d;
                                }
                                if (num4 > 0)
                                {
                                    // true or false from ClosePost is passed through unchanged;
                                    // both calls receive the same total.
                                    if ((bool)row3["ClosePost"])
                                    {
                                        if (db_udlign_func.close_or_open_debitor_record_by_udligning(num6, true, num5, da, cn))
                                        {
                                        }
                                    }
                                    else if (db_udlign_func.close_or_open_debitor_record_by_udligning(num6, false, num5, da, cn))
                                    {
                                    }
                                }
                            }
                            // Deletes the line's kladde rows on the caller's adapter and
                            // connection after all its posts are written.
                            db_udlign_func.delete_udligningkladde_marked_from_kladde(long.Parse(row["KladdeId"].ToString()), long.Parse(row["id"].ToString()), da, cn);
                        }
                    }
                    else if (row["DType"].ToString() == "Kreditor")
                    {
                        // Creditor mirror of the Debitor branch, with every call on da and cn.
                        debitor = UdligningsPostType.Kreditor;
                        DataTable table3 = db_udlign_func.get_udlign_kladde_by_line((int)row["id"], (int)row["KladdeId"], da);
                        if (table3.Rows.Count > 0)
                        {
                            if (num == -1L)
                            {
                                num = db_no_serie_func.Get_Next_TransAkt(da);
                            }
                            // The creditor head post lookup goes through da here, unlike the first
                            // overload's DBKreditorpostFunc call.
                            DataTable creditor_posts_by_udlignings_id = db_creditorpost_func.get_creditor_posts_by_udlignings_id((int)row["id"], da);
                            if (creditor_posts_by_udlignings_id.Rows.Count > 0)
                            {
                                UdlignPost post3 = new UdlignPost();
                                post3.company = GlobalVar.ActiveId;
                                post3.postType = (int)debitor;
                                post3.kontoNr = creditor_posts_by_udlignings_id.Rows[0]["KontoNr"].ToString();
                                post3.transAkt = (long)num;
                                post3.dato = DateTime.Now;
                                post3.belobrv = (decimal)creditor_posts_by_udlignings_id.Rows[0]["BelobRV"];
                                post3.belobval = (decimal)creditor_posts_by_udlignings_id.Rows[0]["BelobVAL"];
                                post3.ophaevet = false;
                                post3.postRef = Convert.ToInt64(creditor_posts_by_udlignings_id.Rows[0]["id"].ToString());
                                DataRow row5 = table.NewRow();
                                row5["Company"] = post3.company;
                                row5["PostType"] = post3.postType;
                                row5["KontoNr"] = post3.kontoNr;
                                row5["TransAkt"] = post3.transAkt;
                                row5["Dato"] = post3.dato;
                                row5["BelobRV"] = post3.belobrv;
                                row5["BelobVAL"] = post3.belobval;
                                row5["Ophaevet"] = post3.ophaevet;
                                row5["PostRef"] = post3.postRef;
                                table.Rows.Add(row5);
                                table.AcceptChanges();
                                int num7 = ToolLib.DbFunctionsAll.DoInsert_WOC(table, table.Rows.Count - 1, 1, true, cn);
                                decimal num8 = new decimal(0, 0, 0, false, 2);
                                decimal.TryParse(post3.belobrv.ToString(), out num8);
                                if (num7 > 0)
                                {
                                    // The line's own creditor post is closed with its full amount
                                    // once its insert reports a row.
                                    if (db_udlign_func.close_or_open_creditor_record_by_udligning(Convert.ToInt32(creditor_posts_by_udlignings_id.Rows[0]["id"].ToString()), true, num8, da, cn))
                                    {
                                    }
                                }
                            }
                            foreach (DataRow row6 in table3.Rows)
                            {
                                UdlignPost post4 = new UdlignPost();
                                post4.company = GlobalVar.ActiveId;
                                post4.postType = (int)debitor;
                                post4.kontoNr = row6["KontoNr"].ToString();
                                post4.transAkt = (long)num;
                                post4.dato = DateTime.Now;
                                post4.belobrv = (decimal)row6["BelobRV"];
                                post4.belobval = (decimal)row6["BelobVAL"];
                                post4.ophaevet = false;
                                post4.postRef = Convert.ToInt64(row6["PostRefId"].ToString());
                                DataRow row7 = table.NewRow();
                                row7["Company"] = post4.company;
                                row7["PostType"] = post4.postType;
                                row7["KontoNr"] = post4.kontoNr;
                                row7["TransAkt"] = post4.transAkt;
                                row7["Dato"] = post4.dato;
                                row7["BelobRV"] = post4.belobrv;
                                row7["BelobVAL"] = post4.belobval;
                                row7["Ophaevet"] = post4.ophaevet;
                                row7["PostRef"] = post4.postRef;
                                table.Rows.Add(row7);
                                table.AcceptChanges();
                                // Inserts the kladde post on the caller's connection, at index
                                // Rows.Count - 1.
                                int num9 = ToolLib.DbFunctionsAll.DoInsert_WOC(table, table.Rows.Count - 1, 1, true, cn);
                                decimal num10 = new decimal(0, 0, 0, false, 2);
                                decimal.TryParse(post4.belobrv.ToString(), out num10);
                                int num11 = 0;
                                int.TryParse(row6["PostRefId"].ToString(), out num11);
                                DataTable creditor_post_by_id = db_creditorpost_func.get_creditor_post_by_id(num11, da);
                                decimal num13 = new decimal(0, 0, 0, false, 2);
                                if (creditor_post_by_id.Rows.Count > 0)
                                {
                                    decimal.TryParse(creditor_post_by_id.Rows[0]["UdlignetBelobRV"].ToString(), out num13);
                                    // For example, 40.00 here with 60.00 already settled passes
                                    // 100.00 to the close call.
                                    num10 += num13;
                                }
                                if (num9 > 0)
                                {
                                    if ((bool)row6["ClosePost"])
                                    {
                                        if (db_udlign_func.close_or_open_creditor_record_by_udligning(num11, true, num10, da, cn))
                                        {
                                        }
                                    }
                                    else if (db_udlign_func.close_or_open_creditor_record_by_udligning(num11, false, num10, da, cn))
                                    {
                                    }
                                }
                            }
                            // Skipped if anything earlier in the line threw, leaving these kladde
                            // rows in place.
                            db_udlign_func.delete_udligningkladde_marked_from_kladde(long.Parse(row["KladdeId"].ToString()), long.Parse(row["id"].ToString()), da, cn);
                        }
                    }
                }
                // true only when every row of _dtKaldde was processed without an exception.
                flag = true;
            }
            catch (Exception ex)
            {
                // Any exception stops processing at the current line, is logged and makes the
                // method return false. This method does not undo earlier lines.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FinansKassekladde_3_2.cs DoUdligning (#DoUdligning)", ex, "");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Returns the sum of one column of _dtSum, or zero when the sum cannot be produced.
        /// </summary>
        private decimal SumUdlignetPostId(string _collunmName, DataTable _dtSum)
        {
            decimal num = new decimal(0, 0, 0, false, 2);
            try
            {
                // The column name is inserted into the expression as is. A name that needs
                // brackets, a missing column or a non-numeric column makes Compute throw and the
                // method returns zero.
                object expression = _dtSum.Compute("Sum(" + _collunmName + ")", "");
                num = new decimal(0, 0, 0, false, 2);
                // An empty table or a column holding only nulls gives DBNull, whose string is
                // empty, so TryParse fails and the result is zero. For 10.50 and 4.25 the result
                // is 14.75, since both ToString and TryParse use the current culture.
                decimal.TryParse(expression.ToString(), out num);
                return num;
            }
            catch
            {
                // Any exception from Compute is swallowed here, so a caller cannot tell a failed
                // sum from a real zero.
                return new decimal(0, 0, 0, false, 2);
            }
        }
	}
}
