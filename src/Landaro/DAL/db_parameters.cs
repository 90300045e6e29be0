/*
 * Reads rows of the Parameters table for one ParmName through four overloads. Each overload adds
 * filters by user, and the company comes either from Utilities.GlobalVar.ActiveId or from an
 * explicit argument. Every overload reuses the caller's SqlDataAdapter: it clears the
 * SelectCommand parameters, binds @ParmName (null becomes an empty string), and fills a new
 * DataTable named Parameters. The c_ constants hold column names of the Parameters table.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.DAL
{
    #region Parameters
    public class db_parameters : IDisposable
    {
        public db_parameters() { }

        // Kolonnenavne i Parameters
        public const string c_Company = "Company";
        public const string c_ParmName = "ParmName";
        public const string c_ParmUserId = "ParmUserId";
        public const string c_ParmIniFile = "ParmIniFile";
        public const string c_Is_template = "Is_template";
        public const string c_Template_name = "Template_name";

        /// <summary>
        /// Returns every user's row for the name in the active company, highest ParmUserId first,
        /// so row 0 has the largest user id.
        /// </summary>
        public DataTable get_parameters(SqlDataAdapter da, string _parmName)
        {
            DataTable dt_parameters = new DataTable("Parameters");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Parameters WHERE Company = " + Utilities.GlobalVar.ActiveId.ToString() + " AND ParmName=@ParmName ORDER BY ParmUserId DESC";
            da.SelectCommand.Parameters.AddWithValue("@ParmName", _parmName ?? "");
            da.Fill(dt_parameters);
            return dt_parameters;
        }

        /// <summary>
        /// Restricts to one user in the active company. The user id is compared as a quoted
        /// literal, and no sort order is applied.
        /// </summary>
        public DataTable get_parameters(SqlDataAdapter da, string _parmName, int _userId)
        {
            DataTable dt_parameters = new DataTable("Parameters");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Parameters WHERE Company = " + Utilities.GlobalVar.ActiveId.ToString() + " AND ParmName=@ParmName AND ParmUserId='" + _userId + "'";
            da.SelectCommand.Parameters.AddWithValue("@ParmName", _parmName ?? "");
            da.Fill(dt_parameters);
            return dt_parameters;
        }

        /// <summary>
        /// Works like the previous overload, but the company is passed in instead of read from
        /// GlobalVar.ActiveId.
        /// </summary>
        public DataTable get_parameters(SqlDataAdapter da, string _parmName, int _userId, int _company)
        {
            DataTable dt_parameters = new DataTable("Parameters");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Parameters WHERE Company = " + _company.ToString() + " AND ParmName=@ParmName AND ParmUserId='" + _userId + "'";
            da.SelectCommand.Parameters.AddWithValue("@ParmName", _parmName ?? "");
            da.Fill(dt_parameters);
            return dt_parameters;
        }

        /// <summary>
        /// Returns rows for either of two user ids, sorted by ascending ParmUserId. For example,
        /// _userId 0 and _curent_userId 7 return the user-0 row before the user-7 row when both
        /// exist, and only one row when they are equal.
        /// </summary>
        public DataTable get_parameters(SqlDataAdapter da, string _parmName, int _userId, int _curent_userId, int _company)
        {
            DataTable dt_parameters = new DataTable("Parameters");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Parameters WHERE Company = " + _company.ToString() + " AND ParmName=@ParmName AND (ParmUserId='" + _userId + "' OR ParmUserId='" + _curent_userId.ToString() + "') ORDER BY ParmUserId ASC";
            da.SelectCommand.Parameters.AddWithValue("@ParmName", _parmName ?? "");
            da.Fill(dt_parameters);
            return dt_parameters;
        }

        #region IDisposable
        protected void Dispose(bool disposing) { }
        public void Dispose() { }
        ~db_parameters() { Dispose(false); }
        #endregion
    }
    #endregion
}
