/*
 * Writes Udligning records for journal lines and then closes or reopens the debitor or kreditor
 * posts they point to. Each row of the passed table is routed by its DType column. For a "Debitor"
 * or "Kreditor" row with marked kladde lines, one TransAkt number is drawn. An Udligninger row is
 * inserted for the post linked to the journal line, then one per marked kladde line, each followed
 * by a close-or-open call with a summed BelobRV; last, the marked kladde lines are deleted. The
 * two DoUdligning overloads differ only in how they reach the database: one opens its own db_conn,
 * the other uses a SqlDataAdapter and SqlConnection from the caller; SumUdlignetPostId totals one
 * column of a DataTable.
 */
namespace NorraRix
{
    using Landaro.DAL;
    using Landaro.Functions;
    using Landaro.Utilities;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    public partial class JournalEntry : Form
    {
        /// <summary>
        /// Opret/ophæv udligning post typer
        /// </summary>
        #region DoUdligning

        private bool DoUdligning(DataTable _dtKaldde)
        {
            // The db_conn is disposed when the using block ends, whether the loop finishes or
            // throws. Its adapter conn.da feeds the debitor and creditor lookups, and conn.da with
            // conn.cn feed the final delete of marked kladde lines; the DBUdlignFunc and
            // GlobalFunctions calls take no connection from here.
            using (db_conn conn = new db_conn(this.Name))
            {
                // Becomes true only after every journal row has been handled without an exception,
                // so a true result means the whole table was walked.
                bool isStep = false;
                // -1 stands for "no TransAkt drawn yet" and is also the key used for the first
                // lookup below.
                long transAkt = -1;

                // One try covers the whole loop. An exception on any journal row stops processing
                // at that row, and the rows handled before it are not revisited.
                try
                {
                    // The fetched table is cleared at once, so it serves only as an empty table
                    // with the columns that the new rows below fill; the rows added to it later
                    // are what DoInsert is given.
                    DataTable dtUdlign = DBUdlignFunc.GetUdligningerByTransAktId(transAkt);
                    dtUdlign.Clear();

                    // Each row must carry DType, id and KladdeId. id and KladdeId are unboxed
                    // straight to int, so they must hold Int32 values. A row whose DType is
                    // neither "Debitor" nor "Kreditor" is passed over with nothing written.
                    foreach (DataRow drKladde in _dtKaldde.Rows)
                    {
                        // Resetting per journal row gives each row that has marked kladde lines
                        // its own TransAkt number, shared by every Udligning row written for it.
                        transAkt = -1;
                        // Clearing drops the rows added for the previous journal row. Within one
                        // journal row the rows pile up again, which is why each insert names the
                        // last index, Rows.Count - 1.
                        dtUdlign.Clear();

                        // Only a default; each branch below sets the type it writes before any
                        // record uses it.
                        UdligningsPostType udlPostType = UdligningsPostType.udlignDebitor;
                        
                        if (drKladde["DType"].ToString() == "Debitor")
                        {
                            udlPostType = UdligningsPostType.udlignDebitor;

                            // Fetches the kladde lines marked for this journal line by its id and
                            // KladdeId. If none come back, the whole row is skipped: no TransAkt
                            // is drawn, nothing is inserted and nothing is deleted.
                            DataTable dtKladdePost = DBUdlignFunc.GetUdlignKladdeByLine((int)drKladde["id"], (int)drKladde["KladdeId"]);
                            // The block runs only when marked lines exist. It ends by deleting the
                            // marked kladde lines for this KladdeId and id, after all inserts and
                            // close calls for the row are done.
                            if (dtKladdePost.Rows.Count > 0)
                            {
                                if (transAkt == -1)
                                {
                                    // A number is drawn only once there is something to record, so
                                    // journal rows without marked lines use up no TransAkt.
                                    transAkt = GlobalFunctions.Get_Next_TransAkt();
                                   
                                }

                                // Finds the debitor post tied to the journal line's id. Only the
                                // first returned row is used; any further rows are not read.
                                DataTable dtDebitorPost = db_debitorpost_func.get_debitor_posts_by_udlignings_id((int)drKladde["id"], conn.da);
                                
                                // When no post is found, this record is skipped, but the marked
                                // kladde lines below are still written and closed.
                                if (dtDebitorPost.Rows.Count > 0)
                                {
                                    // The record for the journal line's own post takes KontoNr,
                                    // BelobRV, BelobVAL and id from the found debitor post. It is
                                    // stamped with the current company, the shared TransAkt, the
                                    // current time and Ophaevet false.
                                    UdlignPost udlignRecord = new UdlignPost();
                                    udlignRecord.company = GlobalVar.ActiveId;
                                    udlignRecord.postType = (int)udlPostType;
                                    udlignRecord.kontoNr = dtDebitorPost.Rows[0]["KontoNr"].ToString();
                                    udlignRecord.transAkt = transAkt;
                                    udlignRecord.dato = DateTime.Now;
                                    // BelobRV and BelobVAL are unboxed directly to decimal, so
                                    // those columns must hold non-null decimal values or the cast
                                    // throws into the catch.
                                    udlignRecord.belobrv = (decimal)dtDebitorPost.Rows[0]["BelobRV"];
                                    udlignRecord.belobval = (decimal)dtDebitorPost.Rows[0]["BelobVAL"];
                                    udlignRecord.ophaevet = false;
                                    // The id goes through ToString and Convert.ToInt64, so any
                                    // integer column type ends up as an Int64 PostRef.
                                    udlignRecord.postRef = (Int64)(Convert.ToInt64(dtDebitorPost.Rows[0]["id"].ToString()));

                                    // Indsæt i tabel Udlignings
                                    DataRow dr = dtUdlign.NewRow();
                                    // The UdlignPost fields are copied one to one into the
                                    // Udligninger row, so the DataTable must have each of these
                                    // nine columns.
                                    dr["Company"] = udlignRecord.company;
                                    dr["PostType"] = udlignRecord.postType;
                                    dr["KontoNr"] = udlignRecord.kontoNr;
                                    dr["TransAkt"] = udlignRecord.transAkt;
                                    dr["Dato"] = udlignRecord.dato;
                                    dr["BelobRV"] = udlignRecord.belobrv;
                                    dr["BelobVAL"] = udlignRecord.belobval;
                                    dr["Ophaevet"] = udlignRecord.ophaevet;
                                    dr["PostRef"] = udlignRecord.postRef;
                                    dtUdlign.Rows.Add(dr);
                                    // The row stays in the table after this, so rows added later
                                    // for the same journal row sit after it and the last index
                                    // always names the newest row.
                                    dtUdlign.AcceptChanges();
                                    // A result of 0 or less only skips the close call for this
                                    // post; it neither stops the loop nor changes the method's
                                    // return value.
                                    int result = ToolLib.DbFunctionsAll.DoInsert(dtUdlign, dtUdlign.Rows.Count - 1, 1, true);
                                    decimal udlignBelobRV = 0.00M;
                                    // Reads the same BelobRV again through its string form; if the
                                    // text does not parse, the amount passed on is 0.
                                    decimal.TryParse(dtDebitorPost.Rows[0]["BelobRV"].ToString(), out udlignBelobRV);

                                    if (result > 0)
                                    {
                                        // Passes true with the post's own BelobRV as the amount.
                                        // The returned bool does not change what happens next.
                                        if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(dtDebitorPost.Rows[0]["id"].ToString()), true, (decimal)udlignBelobRV))
                                        {

                                        }

                                    }
                                }

                                //Find Debitor post id*************************************
                                foreach (DataRow drKladdePostId in dtKladdePost.Rows)
                                {
                                    // One Udligning row per marked kladde line. KontoNr and both
                                    // amounts come from the kladde line itself, and PostRefId
                                    // names the debitor post it is matched against.
                                    UdlignPost udlignRecord = new UdlignPost();
                                    udlignRecord.company = GlobalVar.ActiveId;
                                    udlignRecord.postType = (int)udlPostType;
                                    udlignRecord.kontoNr = drKladdePostId["KontoNr"].ToString();
                                    udlignRecord.transAkt = transAkt;
                                    udlignRecord.dato = DateTime.Now;
                                    udlignRecord.belobrv = (decimal)drKladdePostId["BelobRV"];
                                    udlignRecord.belobval = (decimal)drKladdePostId["BelobVAL"];
                                    udlignRecord.ophaevet = false;
                                    // PostRefId is read twice: here as an Int64 for PostRef and
                                    // below through int.TryParse for the post lookup. A value
                                    // outside the int range would give a lookup id of 0 while
                                    // PostRef keeps the full number.
                                    udlignRecord.postRef = (Int64)(Convert.ToInt64(drKladdePostId["PostRefId"].ToString()));

                                    // Indsæt i tabel Udlignings
                                    DataRow dr = dtUdlign.NewRow();
                                    dr["Company"] = udlignRecord.company;
                                    dr["PostType"] = udlignRecord.postType;
                                    dr["KontoNr"] = udlignRecord.kontoNr;
                                    dr["TransAkt"] = udlignRecord.transAkt;
                                    dr["Dato"] = udlignRecord.dato;
                                    dr["BelobRV"] = udlignRecord.belobrv;
                                    dr["BelobVAL"] = udlignRecord.belobval;
                                    dr["Ophaevet"] = udlignRecord.ophaevet;
                                    dr["PostRef"] = udlignRecord.postRef;
                                    dtUdlign.Rows.Add(dr);
                                    dtUdlign.AcceptChanges();
                                    // Inserts the row just appended. Its result, like the one
                                    // above, gates only the close-or-open call further down.
                                    int result = ToolLib.DbFunctionsAll.DoInsert(dtUdlign, dtUdlign.Rows.Count - 1, 1, true);
                                    decimal udlignBelobRV = 0.00M;
                                    // The string round trip yields the line's own BelobRV, which
                                    // is the starting value of the amount passed on.
                                    decimal.TryParse(udlignRecord.belobrv.ToString(), out udlignBelobRV);
                                    int debPostId = 0;
                                    int.TryParse(drKladdePostId["PostRefId"].ToString(), out debPostId);

                                    //Sum Udlignet post ************************
                                    dtDebitorPost = db_debitorpost_func.get_debitor_post_by_id(debPostId, conn.da);
                                    // The post is looked up again by PostRefId to read what is
                                    // already recorded on it. dtDebitorPost is reused for this, so
                                    // the earlier lookup by journal line is no longer available
                                    // past this point.
                                    decimal debPostBelobRV = 0.00M;
                                    // If no post is found under that id, nothing is added and only
                                    // the kladde line's own amount is passed on.
                                    if (dtDebitorPost.Rows.Count > 0)
                                    {
                                        decimal.TryParse(dtDebitorPost.Rows[0]["UdlignetBelobRV"].ToString(), out debPostBelobRV);
                                        // The amount passed on is the total already recorded on
                                        // the post plus this line. Example: UdlignetBelobRV 300.00
                                        // on the post and BelobRV 200.00 on the line give 500.00.
                                        udlignBelobRV = udlignBelobRV + debPostBelobRV;

                                    }

                                    //****************************************

                                    if (result > 0)
                                    {
                                        // ClosePost must hold a non-null bool. Its value goes
                                        // straight through as the second argument, true here and
                                        // false in the else branch; both calls carry the same
                                        // summed amount and post id.
                                        if ((bool)drKladdePostId["ClosePost"])
                                        {
                                            if (DBUdlignFunc.CloseOpenDebPostByUdligning(debPostId, true, (decimal)udlignBelobRV))
                                            {

                                            }

                                        }
                                        else
                                        {
                                            // Same post and summed amount as above, but with
                                            // false; this is the path for marked lines whose
                                            // ClosePost is false.
                                            if (DBUdlignFunc.CloseOpenDebPostByUdligning(debPostId, false, (decimal)udlignBelobRV))
                                            {

                                            }
                                        }
                                    }

                                }
                                //********************************************************

                                db_udlign_func.delete_udligningkladde_marked_from_kladde(long.Parse(drKladde["KladdeId"].ToString()), long.Parse(drKladde["id"].ToString()), conn.da, conn.cn);
                            }
                        }
                        else if (drKladde["DType"].ToString() == "Kreditor")
                        {
                            // The kreditor branch repeats the debitor steps in the same order. It
                            // differs only in the post type, the creditor lookups and the
                            // close-or-open call it uses.
                            udlPostType = UdligningsPostType.udlignKreditor;

                            // An empty result skips this journal row completely, as in the debitor
                            // branch, including the delete of marked kladde lines.
                            DataTable dtKladdePost = DBUdlignFunc.GetUdlignKladdeByLine((int)drKladde["id"], (int)drKladde["KladdeId"]);
                            if (dtKladdePost.Rows.Count > 0)
                            {
                                if (transAkt == -1)
                                {
                                    // Drawn once per journal row and shared by the linked post's
                                    // record and every kladde line record below.
                                    transAkt = GlobalFunctions.Get_Next_TransAkt();

                                }

                                // Unlike the debitor lookup, this call is given no adapter from
                                // conn. Only the first returned row is used.
                                DataTable dtKreditorPost = DBKreditorpostFunc.GetKrePosterUdligningsId((int)drKladde["id"]);
                                // No creditor post means no record for it, but the marked kladde
                                // lines are still processed below.
                                if (dtKreditorPost.Rows.Count > 0)
                                {
                                    // Record for the journal line's own creditor post, with
                                    // KontoNr, amounts and id taken from the first found row.
                                    UdlignPost udlignRecord = new UdlignPost();
                                    udlignRecord.company = GlobalVar.ActiveId;
                                    udlignRecord.postType = (int)udlPostType;
                                    udlignRecord.kontoNr = dtKreditorPost.Rows[0]["KontoNr"].ToString();
                                    udlignRecord.transAkt = transAkt;
                                    udlignRecord.dato = DateTime.Now;
                                    udlignRecord.belobrv = (decimal)dtKreditorPost.Rows[0]["BelobRV"];
                                    udlignRecord.belobval = (decimal)dtKreditorPost.Rows[0]["BelobVAL"];
                                    udlignRecord.ophaevet = false;
                                    udlignRecord.postRef = (Int64)(Convert.ToInt64(dtKreditorPost.Rows[0]["id"].ToString()));

                                    // Indsæt i tabel Udlignings
                                    DataRow dr = dtUdlign.NewRow();
                                    dr["Company"] = udlignRecord.company;
                                    dr["PostType"] = udlignRecord.postType;
                                    dr["KontoNr"] = udlignRecord.kontoNr;
                                    dr["TransAkt"] = udlignRecord.transAkt;
                                    dr["Dato"] = udlignRecord.dato;
                                    dr["BelobRV"] = udlignRecord.belobrv;
                                    dr["BelobVAL"] = udlignRecord.belobval;
                                    dr["Ophaevet"] = udlignRecord.ophaevet;
                                    dr["PostRef"] = udlignRecord.postRef;
                                    dtUdlign.Rows.Add(dr);
                                    dtUdlign.AcceptChanges();
                                    // The index of the row just appended is passed in; rows from
                                    // earlier inserts for this journal row stay in the table
                                    // before it.
                                    int result = ToolLib.DbFunctionsAll.DoInsert(dtUdlign, dtUdlign.Rows.Count - 1, 1, true);
                                    decimal udlignBelobRV = 0.00M;
                                    // Converts the decimal just stored through its string form, so
                                    // the value passed on is this post's BelobRV.
                                    decimal.TryParse(udlignRecord.belobrv.ToString(), out udlignBelobRV);

                                    if (result > 0)
                                    {
                                        // The post is closed with its own BelobRV. The returned
                                        // bool is not used to decide anything further.
                                        if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(dtKreditorPost.Rows[0]["id"].ToString()), true, (decimal)udlignBelobRV))
                                        {

                                        }

                                    }

                                }

                                //Find Kreditor post id*********************************************
                                foreach (DataRow drKladdePostId in dtKladdePost.Rows)
                                {
                                    // One record per marked kladde line, taking KontoNr and
                                    // amounts from the line and PostRef from its PostRefId.
                                    UdlignPost udlignRecord = new UdlignPost();
                                    udlignRecord.company = GlobalVar.ActiveId;
                                    udlignRecord.postType = (int)udlPostType;
                                    udlignRecord.kontoNr = drKladdePostId["KontoNr"].ToString();
                                    udlignRecord.transAkt = transAkt;
                                    udlignRecord.dato = DateTime.Now;
                                    udlignRecord.belobrv = (decimal)drKladdePostId["BelobRV"];
                                    udlignRecord.belobval = (decimal)drKladdePostId["BelobVAL"];
                                    udlignRecord.ophaevet = false;
                                    udlignRecord.postRef = (Int64)(Convert.ToInt64(drKladdePostId["PostRefId"].ToString()));

                                    // Indsæt i tabel Udlignings
                                    DataRow dr = dtUdlign.NewRow();
                                    dr["Company"] = udlignRecord.company;
                                    dr["PostType"] = udlignRecord.postType;
                                    dr["KontoNr"] = udlignRecord.kontoNr;
                                    dr["TransAkt"] = udlignRecord.transAkt;
                                    dr["Dato"] = udlignRecord.dato;
                                    dr["BelobRV"] = udlignRecord.belobrv;
                                    dr["BelobVAL"] = udlignRecord.belobval;
                                    dr["Ophaevet"] = udlignRecord.ophaevet;
                                    dr["PostRef"] = udlignRecord.postRef;
                                    dtUdlign.Rows.Add(dr);
                                    dtUdlign.AcceptChanges();
                                    // Only a positive result leads to the close-or-open call for
                                    // the referenced creditor post.
                                    int result = ToolLib.DbFunctionsAll.DoInsert(dtUdlign, dtUdlign.Rows.Count - 1, 1, true);
                                    decimal udlignBelobRV = 0.00M;
                                    decimal.TryParse(udlignRecord.belobrv.ToString(), out udlignBelobRV);
                                    int kreditPostId = 0;
                                    // If PostRefId does not parse as an int, kreditPostId stays 0
                                    // and that id is what is looked up and passed on.
                                    int.TryParse(drKladdePostId["PostRefId"].ToString(), out kreditPostId);

                                    //Sum Udlignet post ************************
                                    dtKreditorPost = db_creditorpost_func.get_creditor_post_by_id(kreditPostId, conn.da);
                                    // Filled from the creditor post fetched by kreditPostId just
                                    // above, which replaces the earlier dtKreditorPost. Its
                                    // UdlignetBelobRV is what this line's amount is added to.
                                    decimal kreditPostBelobRV = 0.00M;
                                    if (dtKreditorPost.Rows.Count > 0)
                                    {
                                        decimal.TryParse(dtKreditorPost.Rows[0]["UdlignetBelobRV"].ToString(), out kreditPostBelobRV);
                                        // The total passed on is the post's recorded
                                        // UdlignetBelobRV plus this line's BelobRV. Example:
                                        // 120.00 already recorded and 80.00 on the line give
                                        // 200.00.
                                        udlignBelobRV = udlignBelobRV + kreditPostBelobRV;

                                    }
                                    //******************************************************

                                    if (result > 0)
                                    {
                                        // The line's ClosePost flag goes straight through as the
                                        // second argument; both branches pass the same post id and
                                        // summed amount.
                                        if ((bool)drKladdePostId["ClosePost"])
                                        {
                                            if (DBUdlignFunc.CloseOpenKrePostByUdligning(kreditPostId, true, (decimal)udlignBelobRV))
                                            {

                                            }

                                        }
                                        else
                                        {
                                            if (DBUdlignFunc.CloseOpenKrePostByUdligning(kreditPostId, false, (decimal)udlignBelobRV))
                                            {

                                            }

                                        }

                                    }

                                }

                                //***************************************************************


                                db_udlign_func.delete_udligningkladde_marked_from_kladde(long.Parse(drKladde["KladdeId"].ToString()), long.Parse(drKladde["id"].ToString()), conn.da, conn.cn);
                            }
                        }

                    }

                    // Reached only when every row went through without throwing. Inserts that
                    // returned 0 or close calls that returned false still leave this true.
                    isStep = true;

                }
                catch (Exception ex)
                {
                    // Every exception is logged here. The caller learns only false.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "JournalEntry.cs DoUdligning (#DoUdligning)", ex, "");
                    // Any exception from a lookup, cast, parse or database call ends here.
                    isStep = false;

                }

                // Returned from inside the using block, so the connection is disposed after the
                // value is taken.
                return isStep;

            }

        }

        /// <summary>
        /// Opret/ophæv udligning post typer
        /// </summary>
        private bool DoUdligning(DataTable _dtKaldde, SqlDataAdapter da, SqlConnection cn)
        {
            // This overload does the same work as the one above, but every database call goes
            // through the caller's da and cn instead of a connection opened here. The caller
            // therefore controls that connection's lifetime.
            bool _step = false;
            // -1 marks that no TransAkt number has been drawn for the current journal row.
            long transAkt = -1;

            try
            {
                // Asks the adapter for an empty Udligninger table, so no dummy lookup is needed to
                // get the column layout.
                DataTable _dtUdlign = db_get_empty_tables_func.get_empty_table(da, "Udligninger");

                // Same preconditions as above: each row needs DType, id and KladdeId, and id and
                // KladdeId must hold Int32 values.
                foreach (DataRow drKladde in _dtKaldde.Rows)
                {
                    // Reset per journal row, so each row with marked kladde lines gets its own
                    // TransAkt.
                    transAkt = -1;

                    // Empties the work table so that Rows.Count - 1 below names only rows added
                    // for this journal row.
                    _dtUdlign.Clear();

                    UdligningsPostType udlPostType = UdligningsPostType.udlignDebitor;

                    if (drKladde["DType"].ToString() == "Debitor")
                    {
                        udlPostType = UdligningsPostType.udlignDebitor;

                        // Fetched through the caller's adapter. If no marked lines come back, the
                        // row is skipped with no number drawn, no insert and no delete.
                        DataTable dtKladdePost = db_udlign_func.get_udlign_kladde_by_line((int)drKladde["id"], (int)drKladde["KladdeId"], da);

                        if (dtKladdePost.Rows.Count > 0)
                        {
                            if (transAkt == -1)
                            {
                                // The number comes from db_no_serie_func through the same adapter,
                                // so it is drawn on the caller's connection.
                                transAkt = db_no_serie_func.Get_Next_TransAkt(da);

                            }

                            // Finds the debitor post tied to the journal line; only its first row
                            // feeds the record below.
                            DataTable dtDebitorPost = db_debitorpost_func.get_debitor_posts_by_udlignings_id((int)drKladde["id"], da);

                            if (dtDebitorPost.Rows.Count > 0)
                            {
                                // Record for the journal line's own debitor post, stamped with the
                                // active company, shared TransAkt, current time and Ophaevet
                                // false.
                                UdlignPost udlignRecord = new UdlignPost();
                                udlignRecord.company = GlobalVar.ActiveId;
                                udlignRecord.postType = (int)udlPostType;
                                udlignRecord.kontoNr = dtDebitorPost.Rows[0]["KontoNr"].ToString();
                                udlignRecord.transAkt = transAkt;
                                udlignRecord.dato = DateTime.Now;
                                udlignRecord.belobrv = (decimal)dtDebitorPost.Rows[0]["BelobRV"];
                                udlignRecord.belobval = (decimal)dtDebitorPost.Rows[0]["BelobVAL"];
                                udlignRecord.ophaevet = false;
                                udlignRecord.postRef = (Int64)(Convert.ToInt64(dtDebitorPost.Rows[0]["id"].ToString()));

                                // Indsæt i tabel Udlignings
                                DataRow dr = _dtUdlign.NewRow();
                                dr["Company"] = udlignRecord.company;
                                dr["PostType"] = udlignRecord.postType;
                                dr["KontoNr"] = udlignRecord.kontoNr;
                                dr["TransAkt"] = udlignRecord.transAkt;
                                dr["Dato"] = udlignRecord.dato;
                                dr["BelobRV"] = udlignRecord.belobrv;
                                dr["BelobVAL"] = udlignRecord.belobval;
                                dr["Ophaevet"] = udlignRecord.ophaevet;
                                dr["PostRef"] = udlignRecord.postRef;
                                _dtUdlign.Rows.Add(dr);
                                _dtUdlign.AcceptChanges();
                                // DoInsert_WOC takes the caller's SqlConnection, so the insert
                                // runs on the same connection as the lookups and updates in this
                                // method.
                                int result = ToolLib.DbFunctionsAll.DoInsert_WOC(_dtUdlign, _dtUdlign.Rows.Count - 1, 1, true, cn);

                                decimal udlignBelobRV = 0.00M;
                                // If the post's BelobRV text does not parse, 0 is passed as the
                                // amount.
                                decimal.TryParse(dtDebitorPost.Rows[0]["BelobRV"].ToString(), out udlignBelobRV);

                                if (result > 0)
                                {
                                    // Closes the post with true and its own BelobRV, using the
                                    // caller's da and cn; the returned bool is not acted on.
                                    if (db_udlign_func.close_or_open_debitor_record_by_udligning(Convert.ToInt32(dtDebitorPost.Rows[0]["id"].ToString()), true, (decimal)udlignBelobRV, da, cn))
                                    {

                                    }

                                }
                            }

                            //Find Debitor post id*************************************
                            foreach (DataRow drKladdePostId in dtKladdePost.Rows)
                            {
                                // One Udligning record per marked kladde line. PostRefId from the
                                // line identifies the debitor post to close or reopen.
                                UdlignPost udlignRecord = new UdlignPost();
                                udlignRecord.company = GlobalVar.ActiveId;
                                udlignRecord.postType = (int)udlPostType;
                                udlignRecord.kontoNr = drKladdePostId["KontoNr"].ToString();
                                udlignRecord.transAkt = transAkt;
                                udlignRecord.dato = DateTime.Now;
                                udlignRecord.belobrv = (decimal)drKladdePostId["BelobRV"];
                                udlignRecord.belobval = (decimal)drKladdePostId["BelobVAL"];
                                udlignRecord.ophaevet = false;
                                udlignRecord.postRef = (Int64)(Convert.ToInt64(drKladdePostId["PostRefId"].ToString()));

                                // Indsæt i tabel Udlignings
                                DataRow dr = _dtUdlign.NewRow();
                                dr["Company"] = udlignRecord.company;
                                dr["PostType"] = udlignRecord.postType;
                                dr["KontoNr"] = udlignRecord.kontoNr;
                                dr["TransAkt"] = udlignRecord.transAkt;
                                dr["Dato"] = udlignRecord.dato;
                                dr["BelobRV"] = udlignRecord.belobrv;
                                dr["BelobVAL"] = udlignRecord.belobval;
                                dr["Ophaevet"] = udlignRecord.ophaevet;
                                dr["PostRef"] = udlignRecord.postRef;
                                _dtUdlign.Rows.Add(dr);
                                _dtUdlign.AcceptChanges();
                                // Inserts the newest row on the caller's connection. The result
                                // only decides whether the close-or-open call below runs.
                                int result = ToolLib.DbFunctionsAll.DoInsert_WOC(_dtUdlign, _dtUdlign.Rows.Count - 1, 1, true, cn);

                                decimal udlignBelobRV = 0.00M;
                                decimal.TryParse(udlignRecord.belobrv.ToString(), out udlignBelobRV);
                                int debPostId = 0;
                                // A PostRefId that does not parse as an int leaves debPostId at 0
                                // for both the lookup and the close-or-open call.
                                int.TryParse(drKladdePostId["PostRefId"].ToString(), out debPostId);

                                //Sum Udlignet post ************************
                                dtDebitorPost = db_debitorpost_func.get_debitor_post_by_id(debPostId, da);
                                // Holds the UdlignetBelobRV of the post fetched by debPostId just
                                // above, which replaces the earlier dtDebitorPost.
                                decimal debPostBelobRV = 0.00M;
                                if (dtDebitorPost.Rows.Count > 0)
                                {
                                    decimal.TryParse(dtDebitorPost.Rows[0]["UdlignetBelobRV"].ToString(), out debPostBelobRV);
                                    // Example: 450.00 already recorded on the post plus a line
                                    // BelobRV of 50.00 sends 500.00 to the close-or-open call.
                                    udlignBelobRV = udlignBelobRV + debPostBelobRV;

                                }

                                //****************************************

                                if (result > 0)
                                {
                                    // ClosePost must be a non-null bool. It chooses true or false
                                    // for the call, with the same id and summed amount either way.
                                    if ((bool)drKladdePostId["ClosePost"])
                                    {
                                        if (db_udlign_func.close_or_open_debitor_record_by_udligning(debPostId, true, (decimal)udlignBelobRV, da, cn))
                                        {

                                        }

                                    }
                                    else
                                    {
                                        if (db_udlign_func.close_or_open_debitor_record_by_udligning(debPostId, false, (decimal)udlignBelobRV, da, cn))
                                        {

                                        }
                                    }
                                }

                            }
                            //********************************************************

                            db_udlign_func.delete_udligningkladde_marked_from_kladde(long.Parse(drKladde["KladdeId"].ToString()), long.Parse(drKladde["id"].ToString()), da, cn);
                        }
                    }
                    else if (drKladde["DType"].ToString() == "Kreditor")
                    {
                        // The kreditor branch mirrors the debitor branch step for step, using
                        // creditor lookups and the creditor close-or-open call on the caller's da
                        // and cn.
                        udlPostType = UdligningsPostType.udlignKreditor;

                        // An empty result skips this row entirely, including the delete of its
                        // marked kladde lines.
                        DataTable dtKladdePost = db_udlign_func.get_udlign_kladde_by_line((int)drKladde["id"], (int)drKladde["KladdeId"], da);
                        if (dtKladdePost.Rows.Count > 0)
                        {
                            if (transAkt == -1)
                            {
                                // One TransAkt per journal row, drawn on the caller's adapter only
                                // after marked lines are found.
                                transAkt = db_no_serie_func.Get_Next_TransAkt(da);

                            }

                            // Unlike the other overload, this lookup goes through
                            // db_creditorpost_func with the caller's adapter; only the first row
                            // is used.
                            DataTable dtKreditorPost = db_creditorpost_func.get_creditor_posts_by_udlignings_id((int)drKladde["id"], da);
                            if (dtKreditorPost.Rows.Count > 0)
                            {
                                UdlignPost udlignRecord = new UdlignPost();
                                udlignRecord.company = GlobalVar.ActiveId;
                                udlignRecord.postType = (int)udlPostType;
                                udlignRecord.kontoNr = dtKreditorPost.Rows[0]["KontoNr"].ToString();
                                udlignRecord.transAkt = transAkt;
                                udlignRecord.dato = DateTime.Now;
                                udlignRecord.belobrv = (decimal)dtKreditorPost.Rows[0]["BelobRV"];
                                udlignRecord.belobval = (decimal)dtKreditorPost.Rows[0]["BelobVAL"];
                                udlignRecord.ophaevet = false;
                                udlignRecord.postRef = (Int64)(Convert.ToInt64(dtKreditorPost.Rows[0]["id"].ToString()));

                                // Indsæt i tabel Udlignings
                                DataRow dr = _dtUdlign.NewRow();
                                dr["Company"] = udlignRecord.company;
                                dr["PostType"] = udlignRecord.postType;
                                dr["KontoNr"] = udlignRecord.kontoNr;
                                dr["TransAkt"] = udlignRecord.transAkt;
                                dr["Dato"] = udlignRecord.dato;
                                dr["BelobRV"] = udlignRecord.belobrv;
                                dr["BelobVAL"] = udlignRecord.belobval;
                                dr["Ophaevet"] = udlignRecord.ophaevet;
                                dr["PostRef"] = udlignRecord.postRef;
                                _dtUdlign.Rows.Add(dr);
                                _dtUdlign.AcceptChanges();
                                // Written on the caller's connection; only a positive result leads
                                // to closing the linked creditor post.
                                int result = ToolLib.DbFunctionsAll.DoInsert_WOC(_dtUdlign, _dtUdlign.Rows.Count - 1, 1, true, cn);
                                decimal udlignBelobRV = 0.00M;
                                decimal.TryParse(udlignRecord.belobrv.ToString(), out udlignBelobRV);

                                if (result > 0)
                                {
                                    // Closes the linked creditor post with true and its own
                                    // BelobRV; the returned bool does not change the flow.
                                    if (db_udlign_func.close_or_open_creditor_record_by_udligning(Convert.ToInt32(dtKreditorPost.Rows[0]["id"].ToString()), true, (decimal)udlignBelobRV, da, cn))
                                    {

                                    }

                                }

                            }

                            //Find Kreditor post id*********************************************
                            foreach (DataRow drKladdePostId in dtKladdePost.Rows)
                            {
                                // One record per marked kladde line, with amounts and KontoNr from
                                // the line and PostRef from its PostRefId.
                                UdlignPost udlignRecord = new UdlignPost();
                                udlignRecord.company = GlobalVar.ActiveId;
                                udlignRecord.postType = (int)udlPostType;
                                udlignRecord.kontoNr = drKladdePostId["KontoNr"].ToString();
                                udlignRecord.transAkt = transAkt;
                                udlignRecord.dato = DateTime.Now;
                                udlignRecord.belobrv = (decimal)drKladdePostId["BelobRV"];
                                udlignRecord.belobval = (decimal)drKladdePostId["BelobVAL"];
                                udlignRecord.ophaevet = false;
                                udlignRecord.postRef = (Int64)(Convert.ToInt64(drKladdePostId["PostRefId"].ToString()));

                                // Indsæt i tabel Udlignings
                                DataRow dr = _dtUdlign.NewRow();
                                dr["Company"] = udlignRecord.company;
                                dr["PostType"] = udlignRecord.postType;
                                dr["KontoNr"] = udlignRecord.kontoNr;
                                dr["TransAkt"] = udlignRecord.transAkt;
                                dr["Dato"] = udlignRecord.dato;
                                dr["BelobRV"] = udlignRecord.belobrv;
                                dr["BelobVAL"] = udlignRecord.belobval;
                                dr["Ophaevet"] = udlignRecord.ophaevet;
                                dr["PostRef"] = udlignRecord.postRef;
                                _dtUdlign.Rows.Add(dr);
                                _dtUdlign.AcceptChanges();
                                int result = ToolLib.DbFunctionsAll.DoInsert_WOC(_dtUdlign, _dtUdlign.Rows.Count - 1, 1, true, cn);
                                decimal udlignBelobRV = 0.00M;
                                decimal.TryParse(udlignRecord.belobrv.ToString(), out udlignBelobRV);
                                int kreditPostId = 0;
                                int.TryParse(drKladdePostId["PostRefId"].ToString(), out kreditPostId);

                                //Sum Udlignet post ************************
                                dtKreditorPost = db_creditorpost_func.get_creditor_post_by_id(kreditPostId, da);
                                // Filled from the creditor post just fetched by kreditPostId. If
                                // that lookup returns no row, only the line's own amount is passed
                                // on.
                                decimal kreditPostBelobRV = 0.00M;
                                if (dtKreditorPost.Rows.Count > 0)
                                {
                                    decimal.TryParse(dtKreditorPost.Rows[0]["UdlignetBelobRV"].ToString(), out kreditPostBelobRV);
                                    // Example: 75.00 already recorded plus 25.00 on the line gives
                                    // 100.00 for the close-or-open call.
                                    udlignBelobRV = udlignBelobRV + kreditPostBelobRV;

                                }
                                //******************************************************


                                if (result > 0)
                                {
                                    // The ClosePost flag picks true or false for the call; post id
                                    // and summed amount are the same in both branches.
                                    if ((bool)drKladdePostId["ClosePost"])
                                    {
                                        if (db_udlign_func.close_or_open_creditor_record_by_udligning(kreditPostId, true, (decimal)udlignBelobRV, da, cn))
                                        {

                                        }

                                    }
                                    else
                                    {
                                        if (db_udlign_func.close_or_open_creditor_record_by_udligning(kreditPostId, false, (decimal)udlignBelobRV, da, cn))
                                        {

                                        }

                                    }

                                }

                            }

                            //***************************************************************


                            db_udlign_func.delete_udligningkladde_marked_from_kladde(long.Parse(drKladde["KladdeId"].ToString()), long.Parse(drKladde["id"].ToString()), da, cn);

                        }
                    }

                }

                
                // Set only after the loop over all journal rows completes without an exception;
                // zero insert results do not clear it.
                _step = true;

            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast on DBNull, is logged and ends in false.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "JournalEntry.cs DoUdligning (#DoUdligning)", ex, "");
                // The log entry's name is built from the current time with "/", spaces and ":"
                // replaced or removed. The method then reports failure.
                _step = false;

            }

            // False means the loop stopped at some journal row; rows handled before it keep
            // whatever was written for them.
            return _step;

        }

        #endregion

        /// <summary>
        /// Sum fra post 
        /// </summary>
        #region SumUdlignetPostId
        private decimal SumUdlignetPostId(string _collunmName, DataTable _dtSum)
        {
            // Returns 0 whenever the sum cannot be computed or parsed, so callers never get an
            // exception from here.
            decimal retValue = 0.00M;

            try
            {

                // The column name is placed inside the expression text. A missing column, a name
                // that is not a valid expression identifier or a non-numeric column makes Compute
                // throw, and the catch returns 0. The empty filter sums every row.
                object retResult = _dtSum.Compute("Sum(" + _collunmName + ")", "");
                retValue = 0.00M;
                // Example: BelobRV values 100.00 and 50.50 sum to 150.50. With no rows to sum,
                // Compute returns DBNull, which does not parse, so 0 is returned.
                decimal.TryParse(retResult.ToString(), out retValue);


            }
            catch
            {
                // Swallows every exception from Compute and reports 0, so a failed sum cannot be
                // told apart from a true total of zero.
                retValue = 0.00M;

            }

            // The value is always a plain decimal, never null.
            return retValue;

        }
        #endregion
    }
}
