/*
 * Static wrappers that each open a DBMedarbejder in a using block, call its query of the same name
 * and hand back the DataTable, so the query object is disposed after every call. Failure handling
 * differs by method: GetMedarbejdere() and GetMedarbejder(int) rethrow, while the other wrappers
 * swallow the exception and return the empty table they started with. GetMedarbejdere(status)
 * chooses between these wrappers and filters the result in memory. LockOnMedarbKladde is the one
 * instance method: it runs its own UPDATE through the instance's sqlconnect and writes failures to
 * the instance log file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.DAL
{

    public class DBMedarbejderFunc
    {
        /// <summary>
        /// Log file in the application base directory. Only LockOnMedarbKladde writes to it, and
        /// the static methods can't reach an instance field, so they do not log.
        /// </summary>
        Landaro.Utilities.LogFile objWLF = new Landaro.Utilities.LogFile(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Connection holder for LockOnMedarbKladde, which connects it and disconnects it in
        /// finally on each call; the static wrappers go through DBMedarbejder instead.
        /// </summary>
        Landaro.Utilities.Database.clsConnectSqlServer sqlconnect = new Landaro.Utilities.Database.clsConnectSqlServer();
        Landaro.Utilities.clsSingleQuote objSQ = new Landaro.Utilities.clsSingleQuote();

        #region Medarbejder
        /// <summary>
        /// Returns the unfiltered DBMedarbejder.GetMedarbejdere result; GetMedarbejdere(status)
        /// builds its inactive and fall-through results on this one.
        /// </summary>
        public static DataTable GetMedarbejdere()
        {
            DataTable dt = new DataTable();
            using (DBMedarbejder dbMedarbejder = new DBMedarbejder())
            {
                try
                {
                    // Any exception is passed on to the caller, so a failed query is not mistaken
                    // for one that matched no employees.
                    dt = dbMedarbejder.GetMedarbejdere();
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                    // A bare throw rethrows the same exception with its original stack trace,
                    // after the using block has disposed dbMedarbejder.
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// The employees of the active company by status: active, inactive, or all (both).
        /// </summary>
        public static DataTable GetMedarbejdere(Landaro.Utilities.active_status status)
        {
            // The active case goes to its own query, which swallows errors and can return an empty
            // table; the other cases use GetMedarbejdere(), which rethrows.
            if (status == Landaro.Utilities.active_status.active)
                return GetActiveMedarbejdere();
            // Any status other than active or inactive, such as the all value, falls through and
            // returns this full table untouched.
            DataTable dt = GetMedarbejdere();
            // The filter needs an IsActive column. Without one, an inactive request gets every row
            // back rather than an empty table.
            if (status == Landaro.Utilities.active_status.inactive && dt.Columns.Contains("IsActive"))
            {
                // Row filter on current rows with no sort. For rows with IsActive true, false,
                // false the view holds the two false rows, and ToTable copies them into a new
                // table with the same columns.
                DataView dv = new DataView(dt, "IsActive = false", "", DataViewRowState.CurrentRows);
                dt = dv.ToTable();
            }
            return dt;
        }

        /// <summary>
        /// Wraps DBMedarbejder.GetActiveMedarbejdere. On an exception the using block still
        /// disposes the query object, and the method returns the empty table from its first line.
        /// </summary>
        public static DataTable GetActiveMedarbejdere()
        {
            DataTable dt = new DataTable();
            using (DBMedarbejder dbMedarbejder = new DBMedarbejder())
            {
                try
                {
                    dt = dbMedarbejder.GetActiveMedarbejdere();
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Lookup by id. Like GetMedarbejdere(), it rethrows, so callers see database failures.
        /// </summary>
        public static DataTable GetMedarbejder(int _medarbejderId)
        {
            DataTable dt = new DataTable();
            using (DBMedarbejder dbMedarbejder = new DBMedarbejder())
            {
                try
                {
                    dt = dbMedarbejder.GetMedarbejder(_medarbejderId);
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// Lookup by user name. Unlike the id overload, failures are swallowed here and the empty
        /// table created first is returned.
        /// </summary>
        public static DataTable GetMedarbejder(string _medarbejderUserName)
        {
            DataTable dt = new DataTable();
            using (DBMedarbejder dbMedarbejder = new DBMedarbejder())
            {
                try
                {
                    dt = dbMedarbejder.GetMedarbejder(_medarbejderUserName);
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                }
            }
            return dt;
        }
        /// <summary>
        /// Both GetMedarbejderePriser overloads and all the static wrappers below follow the same
        /// swallow-and-return-empty pattern as GetActiveMedarbejdere.
        /// </summary>
        public static DataTable GetMedarbejderePriser()
        {

            DataTable dt = new DataTable();
            using (DBMedarbejder dbMedarbejder = new DBMedarbejder())
            {
                try
                {
                    dt = dbMedarbejder.GetMedarbejderePriser();
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                }
            }
            return dt;
        }
        /// <summary>
        /// Per-id variant of the list above; _medarbejderId is passed straight through.
        /// </summary>
        public static DataTable GetMedarbejderePriser(int _medarbejderId)
        {
            DataTable dt = new DataTable();
            using (DBMedarbejder dbMedarbejder = new DBMedarbejder())
            {
                try
                {
                    dt = dbMedarbejder.GetMedarbejderePriser(_medarbejderId);
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Passes _medarbejderId to DBMedarbejder.GetPosMedarbejder; an exception yields an empty
        /// table with no columns.
        /// </summary>
        public static DataTable GetPosMedarbejder(int _medarbejderId)
        {
            DataTable dt = new DataTable();
            using (DBMedarbejder dbMedarbejder = new DBMedarbejder())
            {
                try
                {
                    dt = dbMedarbejder.GetPosMedarbejder(_medarbejderId);
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                }
            }
            return dt;
        }

        #endregion
        #region Medarbejderkladde
        /// <summary>
        /// Overload with no filter argument; the _kladdeId variant follows.
        /// </summary>
        public static DataTable GetMedarbKladder()
        {
            DataTable dt = new DataTable();
            using (DBMedarbejder dbMedarbejder = new DBMedarbejder())
            {
                try
                {
                    dt = dbMedarbejder.GetMedarbKladder();
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                }
            }
            return dt;
        }
        public static DataTable GetMedarbKladder(int _kladdeId)
        {
            DataTable dt = new DataTable();
            using (DBMedarbejder dbMedarbejder = new DBMedarbejder())
            {
                try
                {
                    dt = dbMedarbejder.GetMedarbKladder(_kladdeId);
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                }
            }
            return dt;
        }
        /// <summary>
        /// Sets InUse and UserName on the MedarbKladde row with Id = _KladdeId in the active
        /// company, and returns true when at least one row changed. Callers must create an
        /// instance, because the method uses the instance's sqlconnect and log file.
        /// </summary>
        public Boolean LockOnMedarbKladde(bool _InUse, int _KladdeId, string _userName)
        {
            // The command is bound to sqlCon before connect() runs, which is why its Connection is
            // set again inside the try.
            SqlCommand cmd = new SqlCommand(
                      "Update MedarbKladde "
                      + "SET InUse=@InUse, UserName=@UserName "
                      + "WHERE Company=@Company "
                      + "AND Id=@Id "
                      , sqlconnect.sqlCon);

            SqlParameter _Id = cmd.Parameters.Add("@Id", SqlDbType.Int);
            _Id.Direction = ParameterDirection.Input;
            _Id.Value = _KladdeId;

            SqlParameter _inuse = cmd.Parameters.Add("@InUse", SqlDbType.Bit);
            _inuse.Direction = ParameterDirection.Input;
            _inuse.Value = _InUse;

            // Company comes from GlobalVar.ActiveId at call time, so a row with the same Id under
            // another company is never touched.
            SqlParameter _company = cmd.Parameters.Add("@Company", SqlDbType.Int);
            _company.Direction = ParameterDirection.Input;
            _company.Value = Landaro.Utilities.GlobalVar.ActiveId;

            // No size is given, so ADO.NET takes the VarChar length from the _userName value.
            SqlParameter _userNNAme = cmd.Parameters.Add("@UserName", SqlDbType.VarChar);
            _userNNAme.Direction = ParameterDirection.Input;
            _userNNAme.Value = _userName;

            try
            {
                sqlconnect.connect();
                // Rebinding after connect() makes the command run on whatever connection object
                // sqlCon holds once connected.
                cmd.Connection = sqlconnect.sqlCon;
                // Zero matched rows returns false.
                int rows = cmd.ExecuteNonQuery();
                return rows > 0;

            }
            catch (Exception e)
            {
                // The log gets the message and the SQL text, which shows parameter names but not
                // their values. The false return that follows looks the same as an Id that matched
                // no row.
                objWLF.WriteToErrorFile("LockOnMedArbKladde: " + e.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return false;
            }
            finally
            {
                // Runs after either return, so the connection is closed and the command disposed
                // on success, on no match and on error alike.
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }
        #endregion
        #region MedarbInternType
        /// <summary>
        /// Wraps the unfiltered MedarbInternType query; the active-only and by-id variants follow.
        /// </summary>
        public static DataTable GetMedarbInternTypeAll()
        {
            DataTable dt = new DataTable();
            using (DBMedarbejder dbMedarbejder = new DBMedarbejder())
            {
                try
                {
                    dt = dbMedarbejder.GetMedarbInternTypeAll();
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                }
            }
            return dt;
        }
        public static DataTable GetMedarbInternTypeActive()
        {
            DataTable dt = new DataTable();
            using (DBMedarbejder dbMedarbejder = new DBMedarbejder())
            {
                try
                {
                    dt = dbMedarbejder.GetMedarbInternTypeActive();
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                }
            }
            return dt;
        }
        public static DataTable GetMedarbInternTypeById(int _Id)
        {
            DataTable dt = new DataTable();
            using (DBMedarbejder dbMedarbejder = new DBMedarbejder())
            {
                try
                {
                    dt = dbMedarbejder.GetMedarbInternTypeById(_Id);
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                }
            }
            return dt;
        }
        /// <summary>
        /// Hands the date range and the id list to DBMedarbejder unchanged. The list is not checked
        /// here, so a null or empty list is left to that method.
        /// </summary>
        public static DataTable get_MedarbInternType_joinby_Work_task_lines_Temp(DateTime Date_Start, DateTime Date_End, List<int> list_employees_ids)
        {
            DataTable dt = new DataTable();
            using (DBMedarbejder dbMedarbejder = new DBMedarbejder())
            {
                try
                {
                    dt = dbMedarbejder.get_MedarbInternType_joinby_Work_task_lines_Temp(Date_Start, Date_End, list_employees_ids);
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                }
            }
            return dt;
        }
        #endregion
    }

}
