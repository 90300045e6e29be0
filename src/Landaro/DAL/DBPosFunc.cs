/*
 * Static wrappers that give callers one-call access to point-of-sale data. Each opens a DBPos in a
 * using block, calls the DBPos method of the same name and returns its result, so the DBPos is
 * disposed before the value goes back. Most wrappers catch any exception, pass it to
 * Log_files.Error_log_email with a timestamp and the method name, and return their start value, an
 * empty DataTable or an empty string. Bilag_Next_No, the GetPosBonPayData overloads and the delete
 * let exceptions through, and the three overloads taking a SqlDataAdapter forward to db_pos_func
 * instead of opening a DBPos. LockOnLockKasse is the only instance method: it runs its own
 * parameterised update through the instance's clsConnectSqlServer and logs failures to a LogFile
 * in the application base directory.
 */
using Landaro.Utilities;
using Landaro.Utilities.Database;
using System;
using System.Data;
using System.Data.SqlClient;


namespace Landaro.DAL
{
    /// <summary>
    /// Summary description for DBPosFunc.
    /// </summary>
    public class DBPosFunc
    {
        /// <summary>
        /// Error log rooted at the application's base directory. Only LockOnLockKasse writes to it;
        /// the static wrappers cannot reach instance fields and use Log_files.Error_log_email
        /// instead.
        /// </summary>
        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Connection helper owned by each DBPosFunc instance. LockOnLockKasse opens it with
        /// connect() and closes it with disConnect() in its finally block, so each call opens and
        /// closes it once.
        /// </summary>
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();

        // get finans konti til postering af modposter
        public static string GetPayTypeFinansKonto(string _payType)
        {
            // The empty string is both the start value and the result after a caught error, so an
            // empty result from DBPos cannot be told apart from a failure by the return value
            // alone.
            string _a = "";
            // This DBPos instance is in a using block, like the other wrappers in this
            // class, so it is disposed here.
            using (DBPos db = new DBPos())
            {
                try
                {
                    _a = db.GetPayTypeFinansKonto(_payType);
                }
                catch (Exception err)
                {
                    // Set again in the catch so the failure result is the empty string whatever _a
                    // held before the call.
                    _a = "";
                    // The second argument is a timestamp from DateTime.Now in the current
                    // culture's format, with '/' and ' ' turned into '_' and ':' removed; for
                    // example a time part 10:15:30 becomes 101530. The third argument names the
                    // source for the log, and every wrapper below builds its call the same way.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPayTypeFinansKonto (#DBPos)", err, "");
                }
            }

            return _a;
        }


        /// <summary>
        /// Sets or clears the Locked flag on one till of the active company. Returns true once the
        /// update runs without error, even when no row matched the till number; on any exception it
        /// writes the message and the SQL text to the error file and returns false.
        /// </summary>
        public bool LockOnLockKasse(bool _Locked, int _KasseNo)
        {
            // The command is built on sqlCon before connect() is called, so the connection is
            // assigned again below, after connect().
            SqlCommand _cmd = new SqlCommand("Update PosKasseKart SET Locked=@Locked WHERE Company=@Company AND KasseNo=@KasseNo ", sqlconnect.sqlCon);

            // Parameters are added by name, so the order they are added in need not match the
            // order of the @ placeholders in the SQL text.
            SqlParameter _parKasseNo = _cmd.Parameters.Add("@KasseNo", SqlDbType.Int);
            _parKasseNo.Direction = ParameterDirection.Input;
            _parKasseNo.Value = _KasseNo;

            // SqlDbType.Bit stores the bool as 1 for true and 0 for false in the Locked column.
            SqlParameter _parLocked = _cmd.Parameters.Add("@Locked", SqlDbType.Bit);
            _parLocked.Direction = ParameterDirection.Input;
            _parLocked.Value = _Locked;

            SqlParameter _Company = _cmd.Parameters.Add("@Company", SqlDbType.Int);
            _Company.Direction = ParameterDirection.Input;
            // The company is always taken from GlobalVar.ActiveId, so a caller can only lock tills
            // of the active company.
            _Company.Value = GlobalVar.ActiveId;

            try
            {
                sqlconnect.connect();
                // Reassigned after connect() so the command uses the connection that connect()
                // opened.
                _cmd.Connection = sqlconnect.sqlCon;
                // Runs the update on the connection that connect() opened. Any exception from
                // connect() or from the update, such as a SqlException or a timeout, goes to the
                // catch below.
                _cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception _err)
            {
                // Two separate entries: the message first, then the SQL text. The text holds only
                // the @ placeholders, not the parameter values, so the log does not show which
                // till or company was involved.
                objWLF.WriteToErrorFile("LockOnLockKasse: " + _err.Message);
                objWLF.WriteToErrorFile(_cmd.CommandText);
                return false;
            }
            finally
            {
                // Runs on both success and failure, so the connection is closed and the command
                // disposed whatever the outcome.
                sqlconnect.disConnect();
                // Disposing a SqlCommand does not close its connection, which is why disConnect is
                // called separately before it.
                _cmd.Dispose();
            }
        }




        /// <summary>
        /// Next voucher number for the named voucher series. Exceptions are not caught here and
        /// pass to the caller.
        /// </summary>
        public static int Bilag_Next_No(string _bilagName)
        {
            // The start value 0 is overwritten whenever the call succeeds. Nothing is caught, so 0
            // reaches the caller only if DBPos itself returns 0.
            int _a = 0;
            using (DBPos db = new DBPos())
            {
                // With no catch, a failure here leaves the method as an exception, so this method
                // never hands back a default voucher number in place of a real one.
                _a = db.Bilag_Next_No(_bilagName);
            }
            return _a;
        }

        /// <summary>
        /// The Get wrappers below share one pattern: open a DBPos, call the method of the same name
        /// and dispose it. On an exception they log and email the error and return an empty
        /// DataTable, so callers see "no rows" rather than a failure.
        /// </summary>
        public static DataTable GetPosCounted(DateTime _thisDateFrom, DateTime _thisDateTo, int _kasseNo)
        {
            // Fallback result. If DBPos throws, the caller gets this table with no rows and no
            // columns, so code that reads a column by name must handle that case.
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    // The two dates and the till number are passed on unchanged, so this wrapper
                    // adds no check of the range or the till.
                    dt = db.GetPosCounted(_thisDateFrom, _thisDateTo, _kasseNo);
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs (_thisDateFrom, _thisDateTo, _kasseNo) (#DBPos)", err, ""); }
            }
            return dt;
        }

        // The forms that hold their own connection call these with its adapter.
        public static DataTable GetPosKasseKartOne(int _kasseNo, SqlDataAdapter da) => db_pos_func.GetPosKasseKartOne(_kasseNo, da);
        /// <summary>
        /// These expression-bodied forwarders open no DBPos and have no try/catch. They run on the
        /// caller's adapter, and so on its connection, and any exception from db_pos_func reaches
        /// the caller.
        /// </summary>
        public static DataTable GetPosKasseKartAll(SqlDataAdapter da) => db_pos_func.GetPosKasseKartAll(da);
        public static DataTable GetPosKartForId(string _id, SqlDataAdapter da) => db_pos_func.GetPosKartForId(_id, da);

        public static DataTable GetPosPayInOutCausesAll()
        {
            // Unlike the other fallbacks, this table is named PosPayInOutCauses, so a caught error
            // still yields a table with that name. On success the table from DBPos replaces it,
            // name and all.
            DataTable dt = new DataTable("PosPayInOutCauses");
            using (DBPos db = new DBPos())
            {
                try
                {
                    dt = db.GetPosPayInOutCausesAll();
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosPayInOutCausesAll (#DBPos)", err, ""); }
            }
            return dt;
        }

        /// <summary>
        /// Overload without an adapter: it opens and disposes its own DBPos, unlike the adapter
        /// version above, which works on the caller's connection.
        /// </summary>
        public static DataTable GetPosKasseKartOne(int _kasseNo)
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    dt = db.GetPosKasseKartOne(_kasseNo);
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosKasseKartOne (#DBPos)", err, ""); }

            }
            return dt;
        }

        /// <summary>
        /// All tills come back through the same catch pattern, so a database error looks to the
        /// caller like a company with no tills.
        /// </summary>
        public static DataTable GetPosKasseKartAll()
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    dt = db.GetPosKasseKartAll();
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosKasseKartAll (#DBPos)", err, ""); }
            }
            return dt;
        }

        /// <summary>
        /// This wrapper and the two below have the same shape. They differ only in which DBPos
        /// method they call, so any filtering of pay types is done in DBPos, not here.
        /// </summary>
        public static DataTable GetPosPayTypesIsActive()
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    dt = db.GetPosPayTypesIsActive();
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosPayTypesIsActive (#DBPos)", err, ""); }
            }
            return dt;
        }

        public static DataTable GetPosPayTypes()
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    dt = db.GetPosPayTypes();
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosPayTypes (#DBPos)", err, ""); }
            }
            return dt;
        }

        public static DataTable GetPosPayTypesCardAuto()
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    dt = db.GetPosPayTypesCardAuto();
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosPayTypesCardAuto (#DBPos)", err, ""); }
            }
            return dt;
        }

        // Get todays PosKasse and calc total amount in the different PayTypes
        public static DataTable GetPosKartForToday(DateTime _thisDate, DateTime _toDate, int _bonSalesType)
        {
            // Both dates and the sales type are passed through as given, so this wrapper does not
            // fix the period to today; the caller sets it.
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    dt = db.GetPosKartForToday(_thisDate, _toDate, _bonSalesType);
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosKartForToday (#DBPos)", err, ""); }
            }
            return dt;
        }

        // get all kolonner i PosKart for en bestemt Id
        public static DataTable GetPosKartForId(string _id)
        {
            // Receipt ids are passed as strings here, while the gift card and committee lookups
            // below take int ids, so the caller must pick the overload that matches the id type.
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    dt = db.GetPosKartForId(_id);
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosKartForId (#DBPos)", err, ""); }
            }
            return dt;
        }

        public static DataTable GetPosGiftCardById(int _id)
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    // On a caught error the caller gets an empty table, the same result it would
                    // see for a gift card id that returns no rows.
                    dt = db.GetPosGiftCardById(_id);
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosGiftCardById (#DBPos)", err, ""); }
            }
            return dt;
        }

        /// <summary>
        /// Overloaded: this version filters by id, and the parameterless one below calls DBPos
        /// without an id.
        /// </summary>
        public static DataTable GetPosCustomerCommitteeById(int _id)
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    dt = db.GetPosCustomerCommitteeById(_id);
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosCustomerCommitteeById (#DBPos)", err, ""); }
            }
            return dt;
        }

        public static DataTable GetPosCustomerCommitteeById()
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    // Called with no argument, so the choice between the two overloads is made by
                    // argument count alone.
                    dt = db.GetPosCustomerCommitteeById();
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosCustomerCommitteeById (#DBPos)", err, ""); }
            }
            return dt;
        }

        // get all kolonner i PosKart for en bestemt Id
        public static DataTable GetPosKartCommitteeForId(string _id)
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    // The committee lookups for receipt header and lines each take the same string
                    // id. Each opens its own DBPos, so fetching both parts takes two separate
                    // calls.
                    dt = db.GetPosKartCommitteeForId(_id);
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosKartCommitteeForId (#DBPos)", err, ""); }
            }
            return dt;
        }

        // get all kolonner i PosLine for en bestemt Id
        public static DataTable GetPosLineCommitteeForId(string _id)
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    dt = db.GetPosLineCommitteeForId(_id);
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosLineCommitteeForId (#DBPos)", err, ""); }
            }
            return dt;
        }

        public static DataTable GetPosKartParkForUserId(string _userId)
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    // Parked receipts are looked up by user id here and by receipt id below. A
                    // caught error returns an empty table, so to the caller it looks like nothing
                    // is parked.
                    dt = db.GetPosKartParkForUserId(_userId);
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosKartParkForUserId (#DBPos)", err, ""); }
            }
            return dt;
        }

        public static DataTable GetPosKartParkForId(string _id)
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    dt = db.GetPosKartParkForId(_id);
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosKartParkForId (#DBPos)", err, ""); }
            }
            return dt;
        }

        // get all kolonner i PosKart
        public static DataTable GetPosKartAll()
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    // Returns every row DBPos gives for PosKart. This wrapper adds no filter or
                    // limit.
                    dt = db.GetPosKartAll();
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosKartAll (#DBPos)", err, ""); }
            }
            return dt;
        }


        public static DataTable GetPosSettings()
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    // Settings come through the same catch pattern. After a caught error the table
                    // has no columns, so code that reads a setting by column name must check for
                    // that first.
                    dt = db.GetPosSettings();
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosSettings (#DBPos)", err, ""); }
            }
            return dt;
        }

        // get all kolonner i PosLinie til en bestemt id
        public static DataTable GetPosLineForId(string _id)
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    // The id is passed as a string unchanged, and this wrapper makes no empty or
                    // null check before calling DBPos.
                    dt = db.GetPosLineForId(_id);
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosLineForId (#DBPos)", err, ""); }
            }
            return dt;
        }

        // get all kolonner i PosLinePark til en bestemt id
        public static DataTable GetPosLineParkForId(string _id)
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    // Mirrors GetPosLineForId but reads the parked lines, so a parked receipt's
                    // header and its lines come from two separate calls.
                    dt = db.GetPosLineParkForId(_id);
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosLineParkForId (#DBPos)", err, ""); }
            }
            return dt;
        }

        // get all kolonner i PosLine
        public static DataTable GetPosLineAll()
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    dt = db.GetPosLineAll();
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosLineAll (#DBPos)", err, ""); }
            }
            return dt;
        }


        // get all kolonner i PosPayLine til en bestemt id
        public static DataTable GetPosPayLineForId(string _id)
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    // Pay lines for one receipt. The sibling below calls a different DBPos method
                    // with the same id, so any difference between the two results comes from
                    // DBPos.
                    dt = db.GetPosPayLineForId(_id);
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosPayLineForId (#DBPos)", err, ""); }
            }
            return dt;
        }

        //UdenAfrundning
        public static DataTable GetPosPayLineForIdUdenAfrundning(string _id)
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    // Same catch-and-empty-table pattern as GetPosPayLineForId. Only the DBPos
                    // method called differs.
                    dt = db.GetPosPayLineForIdUdenAfrundning(_id);
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosPayLineForIdUdenAfrundning (#DBPos)", err, ""); }
            }
            return dt;
        }

        public static DataTable GetPosPayLineAll()
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    dt = db.GetPosPayLineAll();
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosPayLineAll (#DBPos)", err, ""); }
            }
            return dt;
        }

        /// <summary>
        /// _inOrOut is passed on as given; this wrapper does no range check on it.
        /// </summary>
        public static DataTable GetPosPayInOutCauses(int _inOrOut)
        {
            DataTable dt = new DataTable();
            using (DBPos db = new DBPos())
            {
                try
                {
                    dt = db.GetPosPayInOutCauses(_inOrOut);
                }
                catch (Exception err)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBPosFunc.cs GetPosPayInOutCauses (#DBPos)", err, ""); }
            }
            return dt;
        }


        /// <summary>
        /// The GetPosBonPayData overloads and the delete below have no try/catch. Unlike the other
        /// wrappers, exceptions reach the caller.
        /// </summary>
        public static DataTable GetPosBonPayData(string _posKartId)
        {
            // Overwritten on success. On failure the exception leaves the method, so this initial
            // empty table is never what the caller receives.
            DataTable _retDT = new DataTable();
            using (DBPos db = new DBPos())
            {
                _retDT = db.GetPosBonPayData(_posKartId);
            }
            return _retDT;
        }
        /// <summary>
        /// Adds a DKEXEFileTypes value that is passed straight to DBPos. The wrapper does not
        /// branch on it.
        /// </summary>
        public static DataTable GetPosBonPayData(string _posKartId, DKEXEFileTypes _DKEXEType)
        {
            DataTable _retDT = new DataTable();
            using (DBPos db = new DBPos())
            {
                _retDT = db.GetPosBonPayData(_posKartId, _DKEXEType);
            }

            return _retDT;
        }
        /// <summary>
        /// Two string arguments, an id and then the receipt id. Swapping them still compiles
        /// because both are strings, so callers must keep the order.
        /// </summary>
        public static DataTable GetPosBonPayData(string _Id, string _posKartId)
        {
            DataTable _retDT = new DataTable();
            using (DBPos db = new DBPos())
            {
                _retDT = db.GetPosBonPayData(_Id, _posKartId);
            }
            return _retDT;
        }
        /// <summary>
        /// Goes through DBPos to delete pay data for a receipt, yet returns a DataTable whatever
        /// DBPos gives back.
        /// </summary>
        public static DataTable delete_PosBonPayData_by_pos_kart_id(string _posKartId)
        {
            DataTable _retDT = new DataTable();
            using (DBPos db = new DBPos())
            {
                // No catch here: a failed delete reaches the caller as an exception, so it cannot
                // be mistaken for a delete that returned an empty table.
                _retDT = db.delete_PosBonPayData_by_pos_kart_id(_posKartId);
            }
            return _retDT;
        }





    }
}
