/*
 * Static wrappers over db_pos that turn point-of-sale queries into DataTables, with the caller's
 * SqlDataAdapter passed in every time. Most methods open a db_pos in a using block, forward their
 * arguments to the db_pos method of the same or a similar name, and return its table. If that call
 * throws, they log the error and return an empty table, so a caller sees no rows rather than an
 * exception. GetPosKartParkForId and GetPosLineParkForId let exceptions through.
 * GetPosDailyWithdraws skips db_pos and rewrites the passed adapter's SelectCommand itself, which
 * leaves that command changed for the adapter's next user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_pos_func
    {
        /// <summary>
        /// This will give you a list from an specified date and to a specified date
        /// </summary>
        /// <param name="_thisDate">Date from - 01/01/2016</param>
        /// <param name="_toDate">Date to - 01/01/2016</param>
        /// <returns>a datatable</returns>
        public static DataTable GetPosKartForToday(DateTime _thisDate, DateTime _toDate, SqlDataAdapter da)
        {
            // Starts as an empty, non-null table, so a failed query still hands the caller
            // something it can read without a null check.
            DataTable dt = new DataTable();

            // The try sits inside the using, so db is disposed after the error has been logged,
            // whether or not the query threw.
            using (db_pos db = new db_pos())
            {
                try
                {
                    // The adapter belongs to the caller and goes through unchanged; db_pos runs
                    // its query with it.
                    dt = db.GetPosKartForToday(_thisDate, _toDate, da);
                }

                catch (Exception err)
                {
                    // The second argument is the current time as text, with slashes and spaces
                    // turned into underscores and colons removed, so a time shown as 14:07:09
                    // becomes 140709. Other separators the current culture may use are left as
                    // they are.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_posFunc.cs GetPosKartForToday (#db_pos)", err, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// Get Pos List from a selected datetime from and to and for a special kasse number
        /// </summary>
        /// <param name="_thisDate">Date From DateTime</param>
        /// <param name="_toDate">Date To DateTime</param>
        /// <param name="_KasseNo">Kasse No int32</param>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns>DataTable</returns>
        public static DataTable GetPosKartForToday(DateTime _thisDate, DateTime _toDate, int _KasseNo, SqlDataAdapter da)
        {
            // Same flow as the two-date overload, but the register number goes through to db_pos
            // as well.
            DataTable dt = new DataTable();

            using (db_pos db = new db_pos())
            {
                try
                {
                    // Only the extra _KasseNo argument sets this call apart from the one in the
                    // overload above.
                    dt = db.GetPosKartForToday(_thisDate, _toDate, _KasseNo, da);
                }

                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_posFunc.cs GetPosKartForToday (#db_pos)", err, "");
                }
            }

            return dt;

        }

        /// <summary>
        /// This will give you a list for the selected id
        /// </summary>
        /// <param name="_id">Kasse ID</param>
        /// <returns>a datatable</returns>        
        public static DataTable GetPosKartForId(string _id, SqlDataAdapter da)
        {
            // Empty by default, like the other wrappers, so a thrown exception gives an empty
            // result and not null.
            DataTable dt = new DataTable();

            using (db_pos db = new db_pos())
            {
                try
                {
                    // The id goes through as a string, exactly as the caller gave it.
                    dt = db.GetPosKartForId(_id, da);
                }

                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_posFunc.cs GetPosKartForId(id, da) (#db_pos)", err, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// This will give you a list for the selected user id or all the user ids
        /// </summary>
        /// <param name="_userId">User ID</param>
        /// <returns>a datatable</returns>        
        public static DataTable GetPosKartParkForUserId(string _userId, SqlDataAdapter da)
        {
            // Holds the empty result that is returned if the db_pos call throws.
            DataTable dt = new DataTable();

            using (db_pos db = new db_pos())
            {
                try
                {
                    // The user id goes through as a string, with no check here.
                    dt = db.GetPosKartParkForUserId(_userId, da);
                }

                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosKartParkForUserId (#db_pos)", err, "");
                }
            }

            return dt;
        }
        

        /// <summary>
        /// This will give you a list for the selected id in a pos line
        /// </summary>
        /// <param name="_id">POS ID</param>
        /// <returns>a datatable</returns>      
        public static DataTable GetPosLineForId(string _id, SqlDataAdapter da)
        {
            // Empty fallback table, returned unchanged if the line query throws.
            DataTable dt = new DataTable();

            using (db_pos db = new db_pos())
            {
                try
                {
                    // Line rows for the given id come straight from db_pos.
                    dt = db.GetPosLineForId(_id, da);
                }

                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_posFunc.cs GetPosKartForToday (#db_pos)", err, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// This will give you a list for the selected id in a pos line
        /// </summary>
        /// <param name="_id">POS ID</param>
        /// <returns>a datatable</returns>      
        public static DataTable GetPosLineForIdWithItemGroup(string _id, SqlDataAdapter da)
        {
            // Same pattern as GetPosLineForId, but the db_pos method has a different name.
            DataTable dt = new DataTable();

            using (db_pos db = new db_pos())
            {
                try
                {
                    // Only the db_pos method called here differs from GetPosLineForId.
                    dt = db.GetPosLineForIdWithItemGroup(_id, da);
                }

                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_posFunc.cs GetPosLineForIdWithItemGroup (#db_pos)", err, "");
                }
            }

            return dt;

        }

        /// <summary>
        /// This overload takes no filter; the adapter is all that goes to db_pos.
        /// </summary>
        public static DataTable GetPosCounted(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_pos db = new db_pos())
            {
                try
                {
                    // Any rows or filtering come from db_pos alone, since no arguments are passed.
                    dt = db.GetPosCounted(da);
                }

                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosCounted() (#DBPos)", err, "");
                }
            }

            return dt;


        }

        /// <summary>
        /// This will give you a list for the a selected datetime from and to and for a selected kasse no
        /// </summary>
        /// <param name="_thisDateFrom">Date from - 01/01/2016</param>
        /// <param name="_thisDateTo">Date to - 01/01/2016</param>
        /// <param name="_kasseNo">The kasse number</param>
        /// <returns>a datatable</returns>
        public static DataTable GetPosCounted(DateTime _thisDateFrom, DateTime _thisDateTo, int _kasseNo, SqlDataAdapter da)
        {
            // Same pattern as the parameterless overload, with a date range and a register number
            // added.
            DataTable dt = new DataTable();

            using (db_pos db = new db_pos())
            {
                try
                {
                    // The three filter values go through in the same order that db_pos takes them.
                    dt = db.GetPosCounted(_thisDateFrom, _thisDateTo, _kasseNo, da);
                }

                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosCounted(_thisDateFrom, _thisDateTo, _kasseNo) (#DBPos)", err, "");
                }
            }

            return dt;


        }

        /// <summary>
        /// This will give you a list from a datetime and a specified kasse no
        /// </summary>
        /// <param name="_thisDateFrom">The datetime after the latest posting</param>
        /// <param name="_kasseNo">The kasse number</param>
        /// <returns>a datatable</returns>
        public static DataTable GetPosCountedAfterThisDate(DateTime _thisDateFrom, int _kasseNo, SqlDataAdapter da)
        {
            // Only a start date and a register number go to db_pos, not an end date.
            DataTable dt = new DataTable();

            using (db_pos db = new db_pos())
            {
                try
                {
                    // All filtering against _thisDateFrom happens inside db_pos.
                    dt = db.GetPosCountedAfterThisDate(_thisDateFrom, _kasseNo, da);
                }

                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosCountedAfterThisDate(_thisDateFrom, _kasseNo) (#DBPos)", err, "");
                }
            }

            return dt;


        }

        /// <summary>
        /// This will give you a list for the latest posting and a specified kasse no
        /// </summary>
        /// <param name="_kasseNo">The kasse number</param>
        /// <returns>a datatable</returns>
        public static DataTable GetPosCountedLatest(int _kasseNo, SqlDataAdapter da)
        {
            // Only the register number is passed; db_pos decides what counts as latest.
            DataTable dt = new DataTable();

            using (db_pos db = new db_pos())
            {
                try
                {
                    // The result is whatever db_pos returns, which may be empty.
                    dt = db.GetPosCountedLatest(_kasseNo, da);
                }

                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosCountedLatest(_kasseNo) (#DBPos)", err, "");
                }
            }

            return dt;


        }

        /// <summary>
        /// This will give you a list of pos pay types
        /// </summary>
        /// <returns>a datatable</returns>
        public static DataTable GetPosPayTypesOptal(SqlDataAdapter da)
        {
            // Empty fallback for the pay-type list if the query throws.
            DataTable dt = new DataTable();

            using (db_pos db = new db_pos())
            {
                try
                {
                    dt = db.GetPosPayTypesOptal(da);
                }

                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_pos_func.cs GetPosPayTypesOptal(da) (#db_pos_func)", err, "");
                }
            }

            return dt;

        }

        /// <summary>
        /// Same wrapper pattern as GetPosPayTypesOptal, but it calls a different db_pos method.
        /// </summary>
        public static DataTable GetPosPayTypesIsActive(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_pos db = new db_pos())
            {
                try
                {
                    // Any filtering on active pay types happens inside db_pos.
                    dt = db.GetPosPayTypesIsActive(da);
                }

                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_pos_func.cs GetPosPayTypesIsActive(da) (#db_pos_func)", err, "");
                }
            }

            return dt;

        }

        /// <summary>
        /// Same wrapper pattern, forwarding the id to the db_pos method of the same name.
        /// </summary>
        public static DataTable GetPosPayLineForIdUdenAfrundning(string _id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_pos db = new db_pos())
            {
                try
                {
                    // The id goes through unchanged as a string.
                    dt = db.GetPosPayLineForIdUdenAfrundning(_id, da);
                }

                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_pos_func.cs GetPosPayLineForIdUdenAfrundning (#db_pos_func)", err, "");
                }
            }

            return dt;

        }

        /// <summary>
        /// The snake_case public name forwards to db_pos.GetPosPayLineForId, which has a different
        /// name.
        /// </summary>
        public static DataTable get_pos_pay_line_for_id(string _id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_pos db = new db_pos())
            {
                try
                {
                    // The db_pos method called here has a different name from this wrapper.
                    dt = db.GetPosPayLineForId(_id, da);
                }

                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_pos_func.cs GetPosPayLineForId (#db_pos_func)", err, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// There is no try here, so an exception from db_pos reaches the caller instead of an empty
        /// table.
        /// </summary>
        public static DataTable GetPosKartParkForId(string _id, SqlDataAdapter da)
        {
            // Returning from inside the using still disposes db after the table is obtained and
            // before control leaves the method.
            using (db_pos db = new db_pos()) return db.GetPosKartParkForId(_id, da);
        }
        public static DataTable GetPosLineParkForId(string _id, SqlDataAdapter da)
        {
            // Same as GetPosKartParkForId: no catch, and db is disposed on return or on a throw.
            using (db_pos db = new db_pos()) return db.GetPosLineParkForId(_id, da);
        }

        public static DataTable GetPosKasseKartAll(SqlDataAdapter da)
        {
            // Empty fallback for the full register list if the query throws.
            DataTable dt = new DataTable();

            using (db_pos db = new db_pos())
            {
                try
                {
                    // No arguments go through, only the adapter.
                    dt = db.GetPosKasseKartAll(da);
                }

                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosKasseKartAll (#db_pos_func)", err, "");
                }
            }

            return dt;
        }

        public static DataTable GetPosKasseKartOne(int _kasseNo, SqlDataAdapter da)
        {
            // Empty fallback returned if loading the single register fails.
            DataTable dt = new DataTable();

            using (db_pos db = new db_pos())
            {
                try
                {
                    // The register number goes through to db_pos as an int.
                    dt = db.GetPosKasseKartOne(_kasseNo, da);
                }

                catch (Exception err)
                {
                    // The location label written to the log differs from the labels the other
                    // wrappers in this class use.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_pos.cs GetPosKasseKartOne(da) (#db_pos)", err, "");
                }
            }

            return dt;
        }
            /// <summary>
        /// The day's pay-outs (PosPayInOutCauses type 1) of the register, summed per pay type.
        /// </summary>
        public static DataTable GetPosDailyWithdraws(DateTime _thisDate, int _kasseNo, SqlDataAdapter da)
        {
            // The table gets a name, so it can be told apart if it is later added to a DataSet.
            DataTable dt = new DataTable("PosWithdraws");
            // The adapter is shared with other queries. Clearing first stops parameters left over
            // from an earlier command being sent along with this one.
            da.SelectCommand.Parameters.Clear();
            // Set explicitly because a previous user of the adapter may have left it set to stored
            // procedure.
            da.SelectCommand.CommandType = CommandType.Text;
            // Receipts join their payment lines through the shared Id and their pay-in/out cause
            // through PayInOutCausesId. A receipt with no matching cause is dropped by the inner
            // join. The result has one row per PayType, with Amount as the total of that type's
            // lines.
            da.SelectCommand.CommandText = "SELECT PosPayLine.PayType, SUM(PosPayLine.Amount) AS Amount FROM PosKart " +
                "INNER JOIN PosPayLine ON PosPayLine.Id = PosKart.Id INNER JOIN PosPayInOutCauses ON PosPayInOutCauses.Id = PosKart.PayInOutCausesId " +
                "WHERE PosKart.Company=@Company AND PosKart.KasseNo=@KasseNo AND PosKart.BonDate>=@DateFrom AND PosKart.BonDate<@DateTo AND PosPayInOutCauses.Type=@Type " +
                "GROUP BY PosPayLine.PayType";
            // Limits the rows to the company held in GlobalVar.ActiveId at call time, so the
            // result changes if that value changes between calls.
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@KasseNo", _kasseNo);
            // Only the date part is used, so any time of day passed in is ignored.
            da.SelectCommand.Parameters.AddWithValue("@DateFrom", _thisDate.Date);
            // The window is half-open, from midnight of that day up to but not including the next
            // midnight. A call at 14:30 covers 00:00 of that day through 23:59:59.999, and a
            // receipt stamped exactly at the next midnight falls on the next day.
            da.SelectCommand.Parameters.AddWithValue("@DateTo", _thisDate.Date.AddDays(1));
            // The type is fixed, so rows whose cause has any other type are left out.
            da.SelectCommand.Parameters.AddWithValue("@Type", 1);
            // There is no try/catch here, unlike most wrappers, so a SQL or connection error
            // reaches the caller. Fill opens and closes the connection itself if it was closed.
            da.Fill(dt);
            // Holds one row per pay type that had matching lines, and no rows if none did.
            return dt;
        }
    }
}
