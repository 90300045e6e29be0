/*
 * Reads, writes and deletes rows of a production plan head table, its line table and a sales pick
 * list. Each read creates a db_mps for one call and disposes it; on an exception it logs the error
 * and returns an empty DataTable. Each write builds a parameterized command on
 * GlobalVar.sqlTransactiontrackingConnection inside GlobalVar.Transaction, so the caller must open
 * that connection and begin the transaction first, then commit or roll back; a SqlException is
 * logged and reported as false. check_closed_bilag_WOC runs apart from that transaction on a
 * connection the caller passes in: it reads a row's lock flag and claims the lock when the row is
 * free.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using System.Windows.Forms;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no state of its own; every method is static and takes its connection, transaction,
    /// active company and current user from GlobalVar.
    /// </summary>
    public class db_mps_func
    {
        /// <summary>
        /// Loads head rows through db_mps.get_mps_table, passing the caller's adapter along. A
        /// failure is logged and an empty table is returned, so callers cannot tell a failed read
        /// from a read that found no rows.
        /// </summary>
        public static DataTable get_mps_table(SqlDataAdapter da)
        {
            // Starting from an empty table means a thrown exception still yields a usable, empty
            // result, never null.
            DataTable dt = new DataTable();
            // The using block disposes the db_mps whether the call returns or throws, and it
            // disposes it after the catch has logged.
            using (db_mps db = new db_mps())
            {
                try
                {
                    dt = db.get_mps_table(da);
                }
                catch (Exception ex)
                {
                    // The second argument is a timestamp text in the current culture's format with
                    // slashes and spaces turned into underscores and colons dropped; a time part
                    // such as 14:07:09 becomes 140709.
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "db_mps_func.cs get_mps_table(da) (#db_call)", ex);
                }
            }
            // Either the db_mps result or the empty table set above.
            return dt;
        }

        /// <summary>
        /// Same as the parameterless overload, but passes _hvd_id on so db_mps can narrow the read
        /// to one head; the error text names this overload for the log.
        /// </summary>
        public static DataTable get_mps_table(int _hvd_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_mps db = new db_mps())
            {
                try
                {
                    dt = db.get_mps_table(_hvd_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "db_mps_func.cs get_mps_table(_hvd_id, da) (#db_call)", ex);
                }
            }
            return dt;
        }

        /// <summary>
        /// Reads through db_mps.get_mps_table_tmp instead of get_mps_table; error handling and the
        /// empty-table fallback match the other readers.
        /// </summary>
        public static DataTable get_mps_table_tmp(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_mps db = new db_mps())
            {
                try
                {
                    dt = db.get_mps_table_tmp(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "db_mps_func.cs get_mps_table_tmp(da) (#db_call)", ex);
                }
            }
            return dt;
        }

        /// <summary>
        /// The _tmp read for one head id; logged and returned as an empty table on failure, like
        /// its siblings.
        /// </summary>
        public static DataTable get_mps_table_tmp(int _hvd_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_mps db = new db_mps())
            {
                try
                {
                    dt = db.get_mps_table_tmp(_hvd_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "db_mps_func.cs get_mps_table_tmp(_hvd_id, da) (#db_call)", ex);
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns false when no row matches the active company and HvdId, or when any exception
        /// occurs. It returns true once a row is found: an empty _closed_byUser then means the
        /// current user has just taken the lock, and a name means that user holds it. The name is
        /// not compared with the current user, so a row the current user locked earlier also comes
        /// back with a name.
        /// </summary>
        public static bool check_closed_bilag_WOC(string TableName, int HvdId, out string _closed_byUser, SqlConnection cn)
        {
            bool b = false;
            // The out value gets a default first so every path, including the catch, leaves it
            // set.
            _closed_byUser = "";

            // Doubling every ']' keeps the name inside the bracketed identifier below; a name a]b
            // becomes [dbo].[a]]b]. A null TableName becomes an empty name.
            string safeTableName = (TableName ?? "").Replace("]", "]]");
            // The Company filter confines both the read and the later UPDATE to the active
            // company's row.
            string sql_fact = "SELECT locked, locked_by FROM [dbo].[" + safeTableName + "] WHERE Company=@Company AND id=@id";
            SqlCommand cm = new SqlCommand(sql_fact, cn);
            SqlParameter p1 = cm.Parameters.Add("@Company", SqlDbType.Int);
            p1.Direction = ParameterDirection.Input;
            // The company id comes from GlobalVar, not from the caller, so the row must belong to
            // the currently active company.
            p1.Value = GlobalVar.ActiveId;
            SqlParameter p2 = cm.Parameters.Add("@id", SqlDbType.Int);
            p2.Direction = ParameterDirection.Input;
            p2.Value = HvdId;

            // The command is disposed at the end of the block, after both the read and any UPDATE
            // or follow-up SELECT have run on it.
            using (cm)
            {
                SqlDataReader dr;
                // The caller-supplied TableName, not the escaped copy, names the in-memory table;
                // it plays no part in the SQL.
                DataTable tab = new DataTable(TableName);
                try
                {
                    cm.Connection = cn;
                    // The reader is read to the end and closed before the command runs again,
                    // because the same connection cannot run another command while a reader is
                    // still open on it.
                    dr = cm.ExecuteReader();
                    tab.Load(dr);
                    dr.Close();
                    dr.Dispose();

                    // With no matching row, b stays false and _closed_byUser stays empty.
                    if (tab.Rows.Count > 0)
                    {
                        bool tmpBool = false;
                        // A bit column reads back as "True" or "False", which TryParse accepts; a
                        // NULL column gives an empty string, which fails to parse and leaves
                        // tmpBool false, so a NULL lock counts as free, matching the ISNULL test
                        // in the UPDATE.
                        bool.TryParse(tab.Rows[0]["locked"].ToString(), out tmpBool);
                        if (tmpBool)
                        {
                            b = true;
                            // Already locked: report the holder and change nothing.
                            _closed_byUser = tab.Rows[0]["locked_by"].ToString();
                        }
                        else if (!tmpBool)
                        {
                            _closed_byUser = "";
                            // The same command object is reused, so @Company and @id stay attached
                            // and the UPDATE targets the row just read; only the two new
                            // parameters are added.
                            string sql2 = "UPDATE [dbo].[" + safeTableName + "] SET [locked]=@Locked, [locked_by]=@LockedBy WHERE Company=@Company AND id=@id AND ISNULL([locked], 0) = 0";
                            cm.CommandText = sql2;
                            SqlParameter p_1 = cm.Parameters.Add("@Locked", SqlDbType.Bit);
                            p_1.Direction = ParameterDirection.Input;
                            p_1.Value = true;
                            SqlParameter p_2 = cm.Parameters.Add("@LockedBy", SqlDbType.VarChar);
                            p_2.Direction = ParameterDirection.Input;
                            // The current user's name from GlobalVar becomes the lock holder,
                            // which later calls return through _closed_byUser.
                            p_2.Value = GlobalVar._CurrentUser;

                            // The UPDATE takes only a free lock; when another user took it
                            // since the read, no row changes and that user's name is returned.
                            if (cm.ExecuteNonQuery() == 0)
                            {
                                // Still carrying @Company and @id, the command now reads back
                                // whoever won the race. Convert.ToString turns a null or DBNull
                                // result into an empty string.
                                cm.CommandText = "SELECT locked_by FROM [dbo].[" + safeTableName + "] WHERE Company=@Company AND id=@id";
                                _closed_byUser = Convert.ToString(cm.ExecuteScalar());
                            }
                            // True in both outcomes; only _closed_byUser tells a won lock (empty)
                            // from a lost race (holder's name). Example: user A reads locked=0,
                            // user B locks first, A's UPDATE changes 0 rows, and A gets true with
                            // B's name.
                            b = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "db_mps_func.cs Check_Closed_Bilag (#_locked)", ex);
                    // Any failure, including a closed connection or a bad table name, is logged
                    // and reported as false.
                    b = false;
                }
            }
            return b;
        }

        /// <summary>
        /// Inserts one head row into the table named by table_name, which is put into the SQL text
        /// as given. Nullable numbers go in as 0, nullable decimals as 0.00m, and a null
        /// batch_number or serial_number as an empty string; trans_akt comes from _t_action_id, not
        /// from the object.
        /// </summary>
        public static bool create_mps_table(mps_class.mps_table mps_table, string table_name, long _t_action_id)
        {
            string sql1 = "INSERT INTO " + table_name + " ([Company], [annex_no], [locked], [locked_by], [mps_date], [mps_status], [mps_plan_start_data], [mps_desc], [item_number], [item_name], [quantity], [quantity_finish], [quantity_done], [cost_price], [location_id], [Dim], [department], [hvd_id], [hvd_id_tmp], [created_from], [ordre_nr], [batch_number], [identification_id], [trans_akt], [c_date], [c_by], [m_date], [m_by], [serial_number]) ";
            string sql2 = "VALUES (@Company, @annex_no, @locked, @locked_by, @mps_date, @mps_status, @mps_plan_start_data, @mps_desc, @item_number, @item_name, @quantity, @quantity_finish, @quantity_done, @cost_price, @location_id, @Dim, @department, @hvd_id, @hvd_id_tmp, @created_from, @ordre_nr, @batch_number, @identification_id, @trans_akt, @c_date, @c_by, @m_date, @m_by, @serial_number)";

            // Passing GlobalVar.Transaction enlists the insert in the caller's transaction, so it
            // becomes permanent only when the caller commits; the connection must already be open
            // with that transaction begun.
            SqlCommand cm = new SqlCommand(sql1 + sql2, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter p1 = cm.Parameters.Add("@id", SqlDbType.Int);
            p1.Direction = ParameterDirection.Input;
            p1.Value = mps_table.id;

            SqlParameter p2 = cm.Parameters.Add("@Company", SqlDbType.Int);
            p2.Direction = ParameterDirection.Input;
            p2.Value = mps_table.Company;

            SqlParameter p3 = cm.Parameters.Add("@annex_no", SqlDbType.Int);
            p3.Direction = ParameterDirection.Input;
            p3.Value = mps_table.annex_no;

            SqlParameter p4 = cm.Parameters.Add("@locked", SqlDbType.Bit);
            p4.Direction = ParameterDirection.Input;
            // locked and locked_by are written as the object holds them, so a new row can be
            // created already locked by a user.
            p4.Value = mps_table.locked;

            SqlParameter p5 = cm.Parameters.Add("@locked_by", SqlDbType.VarChar);
            p5.Direction = ParameterDirection.Input;
            p5.Value = mps_table.locked_by;

            SqlParameter p6 = cm.Parameters.Add("@mps_date", SqlDbType.DateTime);
            p6.Direction = ParameterDirection.Input;
            p6.Value = mps_table.mps_date;

            SqlParameter p7 = cm.Parameters.Add("@mps_status", SqlDbType.Int);
            p7.Direction = ParameterDirection.Input;
            // A missing status is stored as 0 rather than NULL; the other nullable int fields
            // below follow the same rule.
            p7.Value = (mps_table.mps_status.HasValue ? mps_table.mps_status : 0);

            SqlParameter p8 = cm.Parameters.Add("@mps_plan_start_data", SqlDbType.DateTime);
            p8.Direction = ParameterDirection.Input;
            p8.Value = mps_table.mps_plan_start_data;

            SqlParameter p9 = cm.Parameters.Add("@mps_desc", SqlDbType.VarChar);
            p9.Direction = ParameterDirection.Input;
            p9.Value = mps_table.mps_desc;

            SqlParameter p10 = cm.Parameters.Add("@item_number", SqlDbType.VarChar);
            p10.Direction = ParameterDirection.Input;

            p10.Value = mps_table.item_number;

            SqlParameter p11 = cm.Parameters.Add("@item_name", SqlDbType.VarChar);
            p11.Direction = ParameterDirection.Input;
            p11.Value = mps_table.item_name;

            SqlParameter p12 = cm.Parameters.Add("@quantity", SqlDbType.Decimal);
            p12.Direction = ParameterDirection.Input;
            // The decimal quantities and cost_price default to 0.00m when the object has no value.
            p12.Value = (mps_table.quantity.HasValue ? mps_table.quantity : 0.00m);

            SqlParameter p13 = cm.Parameters.Add("@quantity_finish", SqlDbType.Decimal);
            p13.Direction = ParameterDirection.Input;
            p13.Value = (mps_table.quantity_finish.HasValue ? mps_table.quantity_finish : 0.00m);

            SqlParameter p14 = cm.Parameters.Add("@quantity_done", SqlDbType.Decimal);
            p14.Direction = ParameterDirection.Input;
            p14.Value = (mps_table.quantity_done.HasValue ? mps_table.quantity_done : 0.00m);

            SqlParameter p15 = cm.Parameters.Add("@cost_price", SqlDbType.Decimal);
            p15.Direction = ParameterDirection.Input;
            p15.Value = (mps_table.cost_price.HasValue ? mps_table.cost_price : 0.00m);

            SqlParameter p16 = cm.Parameters.Add("@location_id", SqlDbType.Int);
            p16.Direction = ParameterDirection.Input;
            p16.Value = (mps_table.location_id.HasValue ? mps_table.location_id : 0);

            SqlParameter p17 = cm.Parameters.Add("@Dim", SqlDbType.VarChar);
            p17.Direction = ParameterDirection.Input;
            p17.Value = mps_table.Dim;

            SqlParameter p18 = cm.Parameters.Add("@department", SqlDbType.Int);
            p18.Direction = ParameterDirection.Input;
            p18.Value = (mps_table.department.HasValue ? mps_table.department : 0);

            SqlParameter p19 = cm.Parameters.Add("@hvd_id", SqlDbType.Int);
            p19.Direction = ParameterDirection.Input;
            p19.Value = (mps_table.hvd_id.HasValue ? mps_table.hvd_id : 0);

            SqlParameter p20 = cm.Parameters.Add("@hvd_id_tmp", SqlDbType.Int);
            p20.Direction = ParameterDirection.Input;
            p20.Value = (mps_table.hvd_id_tmp.HasValue ? mps_table.hvd_id_tmp : 0);

            SqlParameter p21 = cm.Parameters.Add("@created_from", SqlDbType.Int);
            p21.Direction = ParameterDirection.Input;
            p21.Value = (mps_table.created_from.HasValue ? mps_table.created_from : 0);

            SqlParameter p22 = cm.Parameters.Add("@ordre_nr", SqlDbType.Int);
            p22.Direction = ParameterDirection.Input;
            p22.Value = (mps_table.ordre_nr.HasValue ? mps_table.ordre_nr : 0);

            SqlParameter p23 = cm.Parameters.Add("@batch_number", SqlDbType.NVarChar);
            p23.Direction = ParameterDirection.Input;
            // Here and for serial_number, a null string becomes an empty string before insert.
            p23.Value = (mps_table.batch_number != null ? mps_table.batch_number : "");

            SqlParameter p24 = cm.Parameters.Add("@identification_id", SqlDbType.BigInt);
            p24.Direction = ParameterDirection.Input;
            p24.Value = (mps_table.identification_id.HasValue ? mps_table.identification_id : 0);

            SqlParameter p25 = cm.Parameters.Add("@trans_akt", SqlDbType.BigInt);
            p25.Direction = ParameterDirection.Input;
            // The action id from the argument overrides whatever trans_akt the object carries,
            // tying every row written in one action to the same id.
            p25.Value = _t_action_id;

            SqlParameter p26 = cm.Parameters.Add("@c_date", SqlDbType.DateTime);
            p26.Direction = ParameterDirection.Input;
            p26.Value = mps_table.c_date;

            SqlParameter p27 = cm.Parameters.Add("@c_by", SqlDbType.Int);
            p27.Direction = ParameterDirection.Input;
            p27.Value = (mps_table.c_by.HasValue ? mps_table.c_by : 0);

            SqlParameter p28 = cm.Parameters.Add("@m_date", SqlDbType.DateTime);
            p28.Direction = ParameterDirection.Input;
            p28.Value = mps_table.m_date;

            SqlParameter p29 = cm.Parameters.Add("@m_by", SqlDbType.Int);
            p29.Direction = ParameterDirection.Input;
            p29.Value = (mps_table.m_by.HasValue ? mps_table.m_by : 0);

            SqlParameter p30 = cm.Parameters.Add("@serial_number", SqlDbType.NVarChar);
            p30.Direction = ParameterDirection.Input;
            p30.Value = (mps_table.serial_number != null ? mps_table.serial_number : "");

            try
            {
                // The connection assigned here is the same one given to the constructor.
                cm.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // Only SqlException is caught below; any other exception type thrown by
                // ExecuteNonQuery reaches the caller.
                cm.ExecuteNonQuery();
                return true;
            }
            catch (SqlException ex)
            {
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "db_mps_func.cs create_mps_table() (table_name=" + table_name + ")", ex);
                // false tells the caller to roll back GlobalVar.Transaction; nothing is undone
                // here.
                return false;
            }
        }

        /// <summary>
        /// Overwrites every column of the row whose id matches mps_table.id, in table_name, inside
        /// GlobalVar.Transaction. Since all columns are set, including c_date and c_by, the object
        /// must carry the row's full current values; a field left null is written as 0 or 0.00m,
        /// just as on insert.
        /// </summary>
        public static bool update_mps_table(mps_class.mps_table mps_table, string table_name, long _t_action_id)
        {
            // The WHERE clause matches on id alone, with no Company test, so the id must identify
            // the row across companies.
            string sql = "UPDATE " + table_name + " SET [Company]=@Company, [annex_no]=@annex_no, "
                       + "[locked]=@locked, [locked_by]=@locked_by, [mps_date]=@mps_date, "
                       + "[mps_status]=@mps_status, [mps_plan_start_data]=@mps_plan_start_data, "
                       + "[mps_desc]=@mps_desc, [item_number]=@item_number, [item_name]=@item_name, "
                       + "[quantity]=@quantity, [quantity_finish]=@quantity_finish, [quantity_done]=@quantity_done, "
                       + "[cost_price]=@cost_price, [location_id]=@location_id, [Dim]=@Dim, [department]=@department, "
                       + "[hvd_id]=@hvd_id, [hvd_id_tmp]=@hvd_id_tmp, [created_from]=@created_from, [ordre_nr]=@ordre_nr, "
                       + "[batch_number]=@batch_number, [identification_id]=@identification_id, [trans_akt]=@trans_akt, "
                       + "[c_date]=@c_date, [c_by]=@c_by, [m_date]=@m_date, [m_by]=@m_by, [serial_number]=@serial_number "
                       + "WHERE [id]=@id";

            SqlCommand cm = new SqlCommand(sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter p1 = cm.Parameters.Add("@id", SqlDbType.Int);
            p1.Direction = ParameterDirection.Input;
            p1.Value = mps_table.id;

            SqlParameter p2 = cm.Parameters.Add("@Company", SqlDbType.Int);
            p2.Direction = ParameterDirection.Input;
            p2.Value = mps_table.Company;

            SqlParameter p3 = cm.Parameters.Add("@annex_no", SqlDbType.Int);
            p3.Direction = ParameterDirection.Input;
            p3.Value = mps_table.annex_no;

            SqlParameter p4 = cm.Parameters.Add("@locked", SqlDbType.Bit);
            p4.Direction = ParameterDirection.Input;
            p4.Value = mps_table.locked;

            SqlParameter p5 = cm.Parameters.Add("@locked_by", SqlDbType.VarChar);
            p5.Direction = ParameterDirection.Input;
            p5.Value = mps_table.locked_by;

            SqlParameter p6 = cm.Parameters.Add("@mps_date", SqlDbType.DateTime);
            p6.Direction = ParameterDirection.Input;
            p6.Value = mps_table.mps_date;

            SqlParameter p7 = cm.Parameters.Add("@mps_status", SqlDbType.Int);
            p7.Direction = ParameterDirection.Input;
            p7.Value = (mps_table.mps_status.HasValue ? mps_table.mps_status : 0);

            SqlParameter p8 = cm.Parameters.Add("@mps_plan_start_data", SqlDbType.DateTime);
            p8.Direction = ParameterDirection.Input;
            p8.Value = mps_table.mps_plan_start_data;

            SqlParameter p9 = cm.Parameters.Add("@mps_desc", SqlDbType.VarChar);
            p9.Direction = ParameterDirection.Input;
            p9.Value = mps_table.mps_desc;

            SqlParameter p10 = cm.Parameters.Add("@item_number", SqlDbType.VarChar);
            p10.Direction = ParameterDirection.Input;

            p10.Value = mps_table.item_number;

            SqlParameter p11 = cm.Parameters.Add("@item_name", SqlDbType.VarChar);
            p11.Direction = ParameterDirection.Input;
            p11.Value = mps_table.item_name;

            SqlParameter p12 = cm.Parameters.Add("@quantity", SqlDbType.Decimal);
            p12.Direction = ParameterDirection.Input;
            p12.Value = (mps_table.quantity.HasValue ? mps_table.quantity : 0.00m);

            SqlParameter p13 = cm.Parameters.Add("@quantity_finish", SqlDbType.Decimal);
            p13.Direction = ParameterDirection.Input;
            p13.Value = (mps_table.quantity_finish.HasValue ? mps_table.quantity_finish : 0.00m);

            SqlParameter p14 = cm.Parameters.Add("@quantity_done", SqlDbType.Decimal);
            p14.Direction = ParameterDirection.Input;
            p14.Value = (mps_table.quantity_done.HasValue ? mps_table.quantity_done : 0.00m);

            SqlParameter p15 = cm.Parameters.Add("@cost_price", SqlDbType.Decimal);
            p15.Direction = ParameterDirection.Input;
            p15.Value = (mps_table.cost_price.HasValue ? mps_table.cost_price : 0.00m);

            SqlParameter p16 = cm.Parameters.Add("@location_id", SqlDbType.Int);
            p16.Direction = ParameterDirection.Input;
            p16.Value = (mps_table.location_id.HasValue ? mps_table.location_id : 0);

            SqlParameter p17 = cm.Parameters.Add("@Dim", SqlDbType.VarChar);
            p17.Direction = ParameterDirection.Input;
            p17.Value = mps_table.Dim;

            SqlParameter p18 = cm.Parameters.Add("@department", SqlDbType.Int);
            p18.Direction = ParameterDirection.Input;
            p18.Value = (mps_table.department.HasValue ? mps_table.department : 0);

            SqlParameter p19 = cm.Parameters.Add("@hvd_id", SqlDbType.Int);
            p19.Direction = ParameterDirection.Input;
            p19.Value = (mps_table.hvd_id.HasValue ? mps_table.hvd_id : 0);

            SqlParameter p20 = cm.Parameters.Add("@hvd_id_tmp", SqlDbType.Int);
            p20.Direction = ParameterDirection.Input;
            p20.Value = (mps_table.hvd_id_tmp.HasValue ? mps_table.hvd_id_tmp : 0);

            SqlParameter p21 = cm.Parameters.Add("@created_from", SqlDbType.Int);
            p21.Direction = ParameterDirection.Input;
            p21.Value = (mps_table.created_from.HasValue ? mps_table.created_from : 0);

            SqlParameter p22 = cm.Parameters.Add("@ordre_nr", SqlDbType.Int);
            p22.Direction = ParameterDirection.Input;
            p22.Value = (mps_table.ordre_nr.HasValue ? mps_table.ordre_nr : 0);

            SqlParameter p23 = cm.Parameters.Add("@batch_number", SqlDbType.NVarChar);
            p23.Direction = ParameterDirection.Input;
            // Unlike the insert, batch_number and serial_number are passed as the object holds
            // them, with no empty-string substitution.
            p23.Value = mps_table.batch_number;

            SqlParameter p24 = cm.Parameters.Add("@identification_id", SqlDbType.BigInt);
            p24.Direction = ParameterDirection.Input;
            p24.Value = (mps_table.identification_id.HasValue ? mps_table.identification_id : 0);

            SqlParameter p25 = cm.Parameters.Add("@trans_akt", SqlDbType.BigInt);
            p25.Direction = ParameterDirection.Input;
            // As with the insert, the action id argument replaces the object's own trans_akt.
            p25.Value = _t_action_id;

            SqlParameter p26 = cm.Parameters.Add("@c_date", SqlDbType.DateTime);
            p26.Direction = ParameterDirection.Input;
            p26.Value = mps_table.c_date;

            SqlParameter p27 = cm.Parameters.Add("@c_by", SqlDbType.Int);
            p27.Direction = ParameterDirection.Input;
            p27.Value = (mps_table.c_by.HasValue ? mps_table.c_by : 0);

            SqlParameter p28 = cm.Parameters.Add("@m_date", SqlDbType.DateTime);
            p28.Direction = ParameterDirection.Input;
            p28.Value = mps_table.m_date;

            SqlParameter p29 = cm.Parameters.Add("@m_by", SqlDbType.Int);
            p29.Direction = ParameterDirection.Input;
            p29.Value = (mps_table.m_by.HasValue ? mps_table.m_by : 0);

            SqlParameter p30 = cm.Parameters.Add("@serial_number", SqlDbType.NVarChar);
            p30.Direction = ParameterDirection.Input;
            p30.Value = mps_table.serial_number;

            try
            {
                // Runs in the caller's transaction; true means the statement ran, even if no row
                // had that id.
                cm.Connection = GlobalVar.sqlTransactiontrackingConnection;
                cm.ExecuteNonQuery();
                return true;
            }
            catch (SqlException ex)
            {
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "db_mps_func.cs create_mps_table() (table_name=" + table_name + ")", ex);
                // Logged and returned as false; the caller decides whether to roll back.
                return false;
            }
        }

        /// <summary>
        /// Loads the line rows of head _hvd_id through db_mps; logged and returned as an empty
        /// table on failure.
        /// </summary>
        public static DataTable get_mps_line(int _hvd_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_mps db = new db_mps())
            {
                try
                {
                    dt = db.get_mps_line(_hvd_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "db_mps_func.cs get_mps_line(_hvd_id, da) (#db_call)", ex);
                }
            }
            return dt;
        }

        /// <summary>
        /// The _tmp counterpart of get_mps_line, with the same empty-table fallback.
        /// </summary>
        public static DataTable get_mps_line_tmp(int _hvd_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_mps db = new db_mps())
            {
                try
                {
                    dt = db.get_mps_line_tmp(_hvd_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "db_mps_func.cs get_mps_line_tmp(_hvd_id, da) (#db_call)", ex);
                }
            }
            return dt;
        }

        /// <summary>
        /// Inserts one line row into table_name inside GlobalVar.Transaction. Unlike the head
        /// insert, trans_akt comes from the line object itself, defaulting to 0 when null, and
        /// serial_number and batch_number are passed as they are.
        /// </summary>
        public static bool create_mps_line(mps_class.mps_line mps_line_tmp, string table_name)
        {
            // hvd_id links the line to its head row; delete_mps_line_by_hvd_id later removes lines
            // by that value.
            string sql1 = "INSERT INTO " + table_name + " ([Company], [hvd_id], [line_no], [line_type], [item_number], [item_name], [item_type], [item_group], [location_id], [quantity], [quantity_one], [quantity_used], [quantity_finish], [quantity_done], [cost_price], [Dim], [serial_number], [batch_number], [identification_id], [trans_akt], [c_date], [c_by], [m_date], [m_by]) ";
            string sql2 = "VALUES (@Company, @hvd_id, @line_no, @line_type, @item_number, @item_name, @item_type, @item_group, @location_id, @quantity, @quantity_one, @quantity_used, @quantity_finish, @quantity_done, @cost_price, @Dim, @serial_number, @batch_number, @identification_id, @trans_akt, @c_date, @c_by, @m_date, @m_by)";

            SqlCommand cm = new SqlCommand(sql1 + sql2, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter p1 = cm.Parameters.Add("@id", SqlDbType.Int);
            p1.Direction = ParameterDirection.Input;
            p1.Value = mps_line_tmp.id;

            SqlParameter p2 = cm.Parameters.Add("@Company", SqlDbType.Int);
            p2.Direction = ParameterDirection.Input;
            p2.Value = mps_line_tmp.Company;

            SqlParameter p3 = cm.Parameters.Add("@hvd_id", SqlDbType.Int);
            p3.Direction = ParameterDirection.Input;
            // A missing head id is stored as 0, which links the line to no real head row.
            p3.Value = (mps_line_tmp.hvd_id.HasValue ? mps_line_tmp.hvd_id : 0);

            SqlParameter p4 = cm.Parameters.Add("@line_no", SqlDbType.Int);
            p4.Direction = ParameterDirection.Input;
            p4.Value = (mps_line_tmp.line_no.HasValue ? mps_line_tmp.line_no : 0);

            SqlParameter p5 = cm.Parameters.Add("@line_type", SqlDbType.Int);
            p5.Direction = ParameterDirection.Input;
            p5.Value = (mps_line_tmp.line_type.HasValue ? mps_line_tmp.line_type : 0);

            SqlParameter p6 = cm.Parameters.Add("@item_number", SqlDbType.VarChar);
            p6.Direction = ParameterDirection.Input;
            p6.Value = mps_line_tmp.item_number;

            SqlParameter p7 = cm.Parameters.Add("@item_name", SqlDbType.VarChar);
            p7.Direction = ParameterDirection.Input;
            p7.Value = mps_line_tmp.item_name;

            SqlParameter p8 = cm.Parameters.Add("@item_type", SqlDbType.Int);
            p8.Direction = ParameterDirection.Input;
            p8.Value = (mps_line_tmp.item_type.HasValue ? mps_line_tmp.item_type : 0);

            SqlParameter p9 = cm.Parameters.Add("@item_group", SqlDbType.Int);
            p9.Direction = ParameterDirection.Input;
            p9.Value = (mps_line_tmp.item_group.HasValue ? mps_line_tmp.item_group : 0);

            SqlParameter p10 = cm.Parameters.Add("@location_id", SqlDbType.Int);
            p10.Direction = ParameterDirection.Input;
            p10.Value = (mps_line_tmp.location_id.HasValue ? mps_line_tmp.location_id : 0);

            SqlParameter p11 = cm.Parameters.Add("@quantity", SqlDbType.Decimal);
            p11.Direction = ParameterDirection.Input;
            p11.Value = (mps_line_tmp.quantity.HasValue ? mps_line_tmp.quantity : 0.00m);

            SqlParameter p12 = cm.Parameters.Add("@quantity_one", SqlDbType.Decimal);
            p12.Direction = ParameterDirection.Input;
            p12.Value = (mps_line_tmp.quantity_one.HasValue ? mps_line_tmp.quantity_one : 0.00m);

            SqlParameter p13 = cm.Parameters.Add("@quantity_used", SqlDbType.Decimal);
            p13.Direction = ParameterDirection.Input;
            p13.Value = (mps_line_tmp.quantity_used.HasValue ? mps_line_tmp.quantity_used : 0.00m);

            SqlParameter p14 = cm.Parameters.Add("@quantity_finish", SqlDbType.Decimal);
            p14.Direction = ParameterDirection.Input;
            p14.Value = (mps_line_tmp.quantity_finish.HasValue ? mps_line_tmp.quantity_finish : 0.00m);

            SqlParameter p15 = cm.Parameters.Add("@quantity_done", SqlDbType.Decimal);
            p15.Direction = ParameterDirection.Input;
            p15.Value = (mps_line_tmp.quantity_done.HasValue ? mps_line_tmp.quantity_done : 0.00m);

            SqlParameter p16 = cm.Parameters.Add("@cost_price", SqlDbType.Decimal);
            p16.Direction = ParameterDirection.Input;
            p16.Value = (mps_line_tmp.cost_price.HasValue ? mps_line_tmp.cost_price : 0.00m);

            SqlParameter p17 = cm.Parameters.Add("@Dim", SqlDbType.VarChar);
            p17.Direction = ParameterDirection.Input;
            p17.Value = mps_line_tmp.Dim;

            SqlParameter p18 = cm.Parameters.Add("@serial_number", SqlDbType.NVarChar);
            p18.Direction = ParameterDirection.Input;
            p18.Value = mps_line_tmp.serial_number;

            SqlParameter p19 = cm.Parameters.Add("@batch_number", SqlDbType.NVarChar);
            p19.Direction = ParameterDirection.Input;
            p19.Value = mps_line_tmp.batch_number;

            SqlParameter p20 = cm.Parameters.Add("@identification_id", SqlDbType.BigInt);
            p20.Direction = ParameterDirection.Input;
            p20.Value = (mps_line_tmp.identification_id.HasValue ? mps_line_tmp.identification_id : 0);

            SqlParameter p21 = cm.Parameters.Add("@trans_akt", SqlDbType.BigInt);
            p21.Direction = ParameterDirection.Input;
            // The line's own trans_akt is used here, where head writes take the action id as an
            // argument.
            p21.Value = (mps_line_tmp.trans_akt.HasValue ? mps_line_tmp.trans_akt : 0);

            SqlParameter p22 = cm.Parameters.Add("@c_date", SqlDbType.DateTime);
            p22.Direction = ParameterDirection.Input;
            p22.Value = mps_line_tmp.c_date;

            SqlParameter p23 = cm.Parameters.Add("@c_by", SqlDbType.Int);
            p23.Direction = ParameterDirection.Input;
            p23.Value = (mps_line_tmp.c_by.HasValue ? mps_line_tmp.c_by : 0);

            SqlParameter p24 = cm.Parameters.Add("@m_date", SqlDbType.DateTime);
            p24.Direction = ParameterDirection.Input;
            p24.Value = mps_line_tmp.m_date;

            SqlParameter p25 = cm.Parameters.Add("@m_by", SqlDbType.Int);
            p25.Direction = ParameterDirection.Input;
            p25.Value = (mps_line_tmp.m_by.HasValue ? mps_line_tmp.m_by : 0);

            try
            {
                // Same connection and transaction as set in the constructor; only SqlException is
                // caught.
                cm.Connection = GlobalVar.sqlTransactiontrackingConnection;
                cm.ExecuteNonQuery();
                return true;
            }
            catch (SqlException ex)
            {
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "db_mps_func.cs create_mps_line_tmp() (#create_mps_line_tmp)", ex);
                // false leaves the surrounding transaction open for the caller to roll back.
                return false;
            }
        }

        /// <summary>
        /// Rewrites every column of the line with the matching id in table_name, inside
        /// GlobalVar.Transaction. The WHERE clause tests only id, not Company, and null numeric
        /// fields are written as 0 or 0.00m, so the object must hold the complete current row.
        /// </summary>
        public static bool update_mps_line(mps_class.mps_line mps_line, string table_name)
        {
            string sql = "UPDATE " + table_name + " SET [Company]=@Company, [hvd_id]=@hvd_id, [line_no]=@line_no, [line_type]=@line_type, [item_number]=@item_number, [item_name]=@item_name, [item_type]=@item_type, [item_group]=@item_group, [location_id]=@location_id, [quantity]=@quantity, [quantity_one]=@quantity_one, [quantity_used]=@quantity_used, [quantity_finish]=@quantity_finish, [quantity_done]=@quantity_done, [cost_price]=@cost_price, [Dim]=@Dim, [serial_number]=@serial_number, [batch_number]=@batch_number, [identification_id]=@identification_id, [trans_akt]=@trans_akt, [c_date]=@c_date, [c_by]=@c_by, [m_date]=@m_date, [m_by]=@m_by WHERE [id]=@id";


            // Enlisted in GlobalVar.Transaction like the other writes; nothing here commits.
            SqlCommand cm = new SqlCommand(sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter p1 = cm.Parameters.Add("@id", SqlDbType.Int);
            p1.Direction = ParameterDirection.Input;
            p1.Value = mps_line.id;

            SqlParameter p2 = cm.Parameters.Add("@Company", SqlDbType.Int);
            p2.Direction = ParameterDirection.Input;
            p2.Value = mps_line.Company;

            SqlParameter p3 = cm.Parameters.Add("@hvd_id", SqlDbType.Int);
            p3.Direction = ParameterDirection.Input;
            p3.Value = (mps_line.hvd_id.HasValue ? mps_line.hvd_id : 0);

            SqlParameter p4 = cm.Parameters.Add("@line_no", SqlDbType.Int);
            p4.Direction = ParameterDirection.Input;
            p4.Value = (mps_line.line_no.HasValue ? mps_line.line_no : 0);

            SqlParameter p5 = cm.Parameters.Add("@line_type", SqlDbType.Int);
            p5.Direction = ParameterDirection.Input;
            p5.Value = (mps_line.line_type.HasValue ? mps_line.line_type : 0);

            SqlParameter p6 = cm.Parameters.Add("@item_number", SqlDbType.VarChar);
            p6.Direction = ParameterDirection.Input;
            p6.Value = mps_line.item_number;

            SqlParameter p7 = cm.Parameters.Add("@item_name", SqlDbType.VarChar);
            p7.Direction = ParameterDirection.Input;
            p7.Value = mps_line.item_name;

            SqlParameter p8 = cm.Parameters.Add("@item_type", SqlDbType.Int);
            p8.Direction = ParameterDirection.Input;
            p8.Value = (mps_line.item_type.HasValue ? mps_line.item_type : 0);

            SqlParameter p9 = cm.Parameters.Add("@item_group", SqlDbType.Int);
            p9.Direction = ParameterDirection.Input;
            p9.Value = (mps_line.item_group.HasValue ? mps_line.item_group : 0);

            SqlParameter p10 = cm.Parameters.Add("@location_id", SqlDbType.Int);
            p10.Direction = ParameterDirection.Input;
            p10.Value = (mps_line.location_id.HasValue ? mps_line.location_id : 0);

            SqlParameter p11 = cm.Parameters.Add("@quantity", SqlDbType.Decimal);
            p11.Direction = ParameterDirection.Input;
            p11.Value = (mps_line.quantity.HasValue ? mps_line.quantity : 0.00m);

            SqlParameter p12 = cm.Parameters.Add("@quantity_one", SqlDbType.Decimal);
            p12.Direction = ParameterDirection.Input;
            p12.Value = (mps_line.quantity_one.HasValue ? mps_line.quantity_one : 0.00m);

            SqlParameter p13 = cm.Parameters.Add("@quantity_used", SqlDbType.Decimal);
            p13.Direction = ParameterDirection.Input;
            p13.Value = (mps_line.quantity_used.HasValue ? mps_line.quantity_used : 0.00m);

            SqlParameter p14 = cm.Parameters.Add("@quantity_finish", SqlDbType.Decimal);
            p14.Direction = ParameterDirection.Input;
            p14.Value = (mps_line.quantity_finish.HasValue ? mps_line.quantity_finish : 0.00m);

            SqlParameter p15 = cm.Parameters.Add("@quantity_done", SqlDbType.Decimal);
            p15.Direction = ParameterDirection.Input;
            p15.Value = (mps_line.quantity_done.HasValue ? mps_line.quantity_done : 0.00m);

            SqlParameter p16 = cm.Parameters.Add("@cost_price", SqlDbType.Decimal);
            p16.Direction = ParameterDirection.Input;
            p16.Value = (mps_line.cost_price.HasValue ? mps_line.cost_price : 0.00m);

            SqlParameter p17 = cm.Parameters.Add("@Dim", SqlDbType.VarChar);
            p17.Direction = ParameterDirection.Input;
            p17.Value = mps_line.Dim;

            SqlParameter p18 = cm.Parameters.Add("@serial_number", SqlDbType.NVarChar);
            p18.Direction = ParameterDirection.Input;
            p18.Value = mps_line.serial_number;

            SqlParameter p19 = cm.Parameters.Add("@batch_number", SqlDbType.NVarChar);
            p19.Direction = ParameterDirection.Input;
            p19.Value = mps_line.batch_number;

            SqlParameter p20 = cm.Parameters.Add("@identification_id", SqlDbType.BigInt);
            p20.Direction = ParameterDirection.Input;
            p20.Value = (mps_line.identification_id.HasValue ? mps_line.identification_id : 0);

            SqlParameter p21 = cm.Parameters.Add("@trans_akt", SqlDbType.BigInt);
            p21.Direction = ParameterDirection.Input;
            p21.Value = (mps_line.trans_akt.HasValue ? mps_line.trans_akt : 0);

            SqlParameter p22 = cm.Parameters.Add("@c_date", SqlDbType.DateTime);
            p22.Direction = ParameterDirection.Input;
            p22.Value = mps_line.c_date;

            SqlParameter p23 = cm.Parameters.Add("@c_by", SqlDbType.Int);
            p23.Direction = ParameterDirection.Input;
            p23.Value = (mps_line.c_by.HasValue ? mps_line.c_by : 0);

            SqlParameter p24 = cm.Parameters.Add("@m_date", SqlDbType.DateTime);
            p24.Direction = ParameterDirection.Input;
            p24.Value = mps_line.m_date;

            SqlParameter p25 = cm.Parameters.Add("@m_by", SqlDbType.Int);
            p25.Direction = ParameterDirection.Input;
            p25.Value = (mps_line.m_by.HasValue ? mps_line.m_by : 0);

            // A SqlException is logged with the table name and reported as false; other exceptions
            // propagate.
            try
            {
                cm.Connection = GlobalVar.sqlTransactiontrackingConnection;
                cm.ExecuteNonQuery();
                return true;
            }
            catch (SqlException ex)
            {
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "db_mps_func.cs update_mps_line() (#update_mps_line(" + table_name + "))", ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes the head row with id _id for the active company from _table_name, inside
        /// GlobalVar.Transaction.
        /// </summary>
        public static bool delete_mps_table_by_id(int _id, string _table_name)
        {
            // Company comes from GlobalVar.ActiveId, so an id that belongs to another company
            // matches nothing.
            string sql = "DELETE FROM " + _table_name + " WHERE Company=@Company AND id=@id";
            SqlCommand cm = new SqlCommand(sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter p1 = cm.Parameters.Add("@Company", SqlDbType.Int);
            p1.Direction = ParameterDirection.Input;
            p1.Value = GlobalVar.ActiveId;

            SqlParameter p2 = cm.Parameters.Add("@id", SqlDbType.Int);
            p2.Direction = ParameterDirection.Input;
            p2.Value = _id;

            try
            {
                cm.Connection = GlobalVar.sqlTransactiontrackingConnection;
                cm.ExecuteNonQuery();
                // true means the statement ran without error, not that a row was removed; a
                // missing id also gives true.
                return true;
            }
            catch (SqlException ex)
            {
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "db_mps_func.cs delete_mps_table_by_id() (#delete: " + _table_name + ")", ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes every line whose hvd_id equals the given head id, within the active company,
        /// inside GlobalVar.Transaction; zero matching lines still gives true.
        /// </summary>
        public static bool delete_mps_line_by_hvd_id(int _mps_table_id, string _table_name)
        {
            string sql = "DELETE FROM " + _table_name + " WHERE Company=@Company AND hvd_id = @hvd_id";
            SqlCommand cm = new SqlCommand(sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter p1 = cm.Parameters.Add("@Company", SqlDbType.Int);
            p1.Direction = ParameterDirection.Input;
            p1.Value = GlobalVar.ActiveId;

            SqlParameter p2 = cm.Parameters.Add("@hvd_id", SqlDbType.Int);
            p2.Direction = ParameterDirection.Input;
            p2.Value = _mps_table_id;

            try
            {
                cm.Connection = GlobalVar.sqlTransactiontrackingConnection;
                cm.ExecuteNonQuery();
                return true;
            }
            catch (SqlException ex)
            {
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "db_salgsbilag_func.cs delete_fakhvd_tmp_by_id() (#delete_fakhvd_tmp_by_id)", ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes a head row and then its lines, in that order, both in GlobalVar.Transaction. The
        /// result is true only when every attempted delete succeeded; on false the caller can roll
        /// back the transaction, which also undoes a head delete that had already gone through.
        /// </summary>
        public static bool delete_mps_table_tmp_by_id_after_full_done(int _mps_table_id, string _table_name_head, string _table_name_line)
        {
            bool b = false;
            try
            {
                // Each inner delete logs its own SqlException and returns false, so b carries
                // failures without an exception.
                b = delete_mps_table_by_id(_mps_table_id, _table_name_head);
                if (b)
                {
                    // An empty line table name means the head has no lines to clear; the head
                    // result is then returned alone.
                    if (_table_name_line != "")
                    { 
                        // The head id doubles as the hvd_id of its lines, which links the two
                        // deletes.
                        b = delete_mps_line_by_hvd_id(_mps_table_id, _table_name_line);
                    }
                }
                return b;
            }
            catch (SqlException ex)
            {
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "db_mps_func.cs delete_mps_table_tmp_by_id_after_full_done() (#delete: " + _table_name_head + ")", ex);
                // b still holds the result of the step reached before the failure.
                return b;
            }
        }

        /// <summary>
        /// Reads the pick list of one line, keyed by head id and line id, through db_mps; logged
        /// and returned as an empty table on failure.
        /// </summary>
        public static DataTable get_mps_sales_pick_list(int _hvd_id, int _line_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_mps db = new db_mps())
            {
                try
                {
                    dt = db.get_mps_sales_pick_list(_hvd_id, _line_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "db_mps_func.cs get_mps_sales_pick_list() (#db_call)", ex);
                }
            }
            return dt;
        }

        /// <summary>
        /// Asks db_mps to delete the pick list of one head and line. True means the call returned
        /// without throwing; the returned table is not examined, and any failure is logged and
        /// reported as false.
        /// </summary>
        public static bool delete_mps_sales_pick_list(int _hvd_id, int _line_id, SqlDataAdapter da)
        {
            bool b = false;
            using (db_mps db = new db_mps())
            {
                try
                {
                    DataTable _retDt = db.delete_mps_sales_pick_list(_hvd_id, _line_id, da);

                    // Reached only when the db_mps call returned normally.
                    b = true;
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "db_mps_func.cs delete_mps_sales_pick_list() (#db_call)", ex);
                    b = false;
                }
            }
            return b;
        }

        /// <summary>
        /// Inserts one pick-list row of a sales line, in GlobalVar.Transaction like create_mps_table:
        /// the caller commits or rolls back. Returns false only for a SqlException, after logging it.
        /// </summary>
        public static bool create_mps_sales_pick_list(mps_class.mps_sales_pick_list _item)
        {
            SqlCommand cm = new SqlCommand("INSERT INTO mps_sales_pick_list ([Company], [SamleVareNr], [VareNr], [Navn], [Antal], [StdKost], [Enhed], [LinieNr], [StdSalg], [VareNr_org], [hvd_id], [line_id], [settings]) " +
                "VALUES (@Company, @SamleVareNr, @VareNr, @Navn, @Antal, @StdKost, @Enhed, @LinieNr, @StdSalg, @VareNr_org, @hvd_id, @line_id, @settings)",
                GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            // Parameters are added and set in one step, without the explicit Input direction used
            // elsewhere; Input is the default.
            cm.Parameters.Add("@Company", SqlDbType.Int).Value = _item.Company;
            // Each nullable value becomes DBNull.Value when missing, so absent fields are stored
            // as NULL, not as 0 or "" as in the mps head and line inserts.
            cm.Parameters.Add("@SamleVareNr", SqlDbType.NVarChar).Value = (object)_item.SamleVareNr ?? DBNull.Value;
            cm.Parameters.Add("@VareNr", SqlDbType.NVarChar).Value = (object)_item.VareNr ?? DBNull.Value;
            cm.Parameters.Add("@Navn", SqlDbType.NVarChar).Value = (object)_item.Navn ?? DBNull.Value;
            cm.Parameters.Add("@Antal", SqlDbType.Decimal).Value = (object)_item.Antal ?? DBNull.Value;
            cm.Parameters.Add("@StdKost", SqlDbType.Decimal).Value = (object)_item.StdKost ?? DBNull.Value;
            cm.Parameters.Add("@Enhed", SqlDbType.NVarChar).Value = (object)_item.Enhed ?? DBNull.Value;
            // LinieNr goes in as SmallInt, so its value must fit that range.
            cm.Parameters.Add("@LinieNr", SqlDbType.SmallInt).Value = (object)_item.LinieNr ?? DBNull.Value;
            cm.Parameters.Add("@StdSalg", SqlDbType.Decimal).Value = (object)_item.StdSalg ?? DBNull.Value;
            cm.Parameters.Add("@VareNr_org", SqlDbType.NVarChar).Value = (object)_item.VareNr_org ?? DBNull.Value;
            cm.Parameters.Add("@hvd_id", SqlDbType.Int).Value = (object)_item.hvd_id ?? DBNull.Value;
            cm.Parameters.Add("@line_id", SqlDbType.Int).Value = (object)_item.line_id ?? DBNull.Value;
            cm.Parameters.Add("@settings", SqlDbType.NVarChar).Value = (object)_item.settings ?? DBNull.Value;
            try
            {
                // No connection is assigned here; the command runs on the connection and
                // transaction given to its constructor.
                cm.ExecuteNonQuery();
                return true;
            }
            catch (SqlException ex)
            {
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "db_mps_func.cs create_mps_sales_pick_list()", ex);
                // false leaves the caller to roll back GlobalVar.Transaction.
                return false;
            }
        }
    }
}
