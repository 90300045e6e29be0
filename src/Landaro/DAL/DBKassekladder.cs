/*
 * Reads cash-journal data for the active company into DataTables through one SqlDataAdapter that
 * the constructor gets from DB_ToolBox.Open_DBConnection. Every query method reuses that adapter's
 * SelectCommand: it clears the parameters, sets new command text and fills a fresh named
 * DataTable. Because of this, calls that overlap on one instance would overwrite each other's
 * command. Open journals come from KasseKladder. Booked journal headers come from KasseKladderBogf
 * and their lines from KasseKladdeBogf, matched by unique_guid. Dispose releases the adapter and
 * closes the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    #region DBKassekladder
    /// <summary>
    /// Owns cn and da for its whole lifetime, so it should be disposed, for example in a using
    /// block, to release the adapter and close the connection.
    /// </summary>
    public class DBKassekladder : IDisposable
    {
        #region Member Variables
        /// <summary>
        /// SqlConnection
        /// </summary>
        private SqlConnection cn;

        /// <summary>
        /// SqlDataAdapter.
        /// </summary>
        private SqlDataAdapter da;

        /// <summary>
        /// Only handed to the constructor's setup call; each query method replaces the command text
        /// before it fills a table.
        /// </summary>
        private String defaultSQL = "SELECT * FROM KasseKladder";
        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// Konstruktor til klassen DBKassekladder.
        /// </summary>
        public DBKassekladder()
        {
            // cn and da are passed by ref so the helper can assign them; every method below
            // dereferences da.SelectCommand and depends on this call having set it. The last
            // argument names this file and class.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBKassekladder.cs DBKassekladder");
        }

        /// <summary>
        /// Dispose Method.
        /// </summary>
        protected void Dispose(Boolean disposing)
        {
            // When the finalizer calls this, disposing is false and nothing is released, since the
            // adapter and connection may already have been finalized themselves.
            if(disposing)
            {
                if(da!=null)
                    da.Dispose();

                cn.Close();
            }
        }

        /// <summary>
        /// Public Implementation of Dispose Pattern.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After an explicit release the finalizer has nothing left to do, so it is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructor.
        /// </summary> 
        ~DBKassekladder()
        {
            Dispose(false);
        }
        #endregion

        public DataTable GetKladder()
        {
            DataTable dtKladder = new DataTable("KasseKladder");
            // The adapter's command is shared by all methods, so parameters left by an earlier
            // call, such as @unique_guid, must be removed before the new text runs.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KasseKladder WHERE Company='" + GlobalVar.ActiveId + "' ORDER BY InUse, Id";
            da.Fill(dtKladder);
            return dtKladder;
        }

        public DataTable GetKladde_Hvd(int kladde_id)
        {
            DataTable dtKladder = new DataTable("KasseKladder");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Gives the rows with this Id in the active company, or an empty table when none
            // match.
            da.SelectCommand.CommandText = "SELECT * FROM KasseKladder WHERE Company='" + GlobalVar.ActiveId + "' AND Id = '" + kladde_id + "' ORDER BY InUse, Id";
            da.Fill(dtKladder);
            return dtKladder;
        }

        public DataTable get_booked_ledger_journal()
        {
            DataTable dtKladder = new DataTable("KasseKladderBogf");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KasseKladderBogf WHERE Company='" + GlobalVar.ActiveId + "' ORDER BY kladdeId DESC, cdate DESC";
            da.Fill(dtKladder);
            return dtKladder;
        }

        public DataTable get_booked_ledger_journal_lines(int id, string unique_guid)
        {
            DataTable dtKladder = new DataTable("KasseKladdeBogf");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KasseKladdeBogf WHERE Company='" + GlobalVar.ActiveId + "' AND unique_guid = @unique_guid ORDER BY BilagsNr, Dato";
            // A null guid is sent as an empty string, so it matches only lines whose unique_guid
            // is empty.
            da.SelectCommand.Parameters.AddWithValue("@unique_guid", (object)unique_guid ?? string.Empty);
            da.Fill(dtKladder);
            return dtKladder;
        }

        public DataTable get_booked_ledger_journal_lines(string unique_guid)
        {
            return get_booked_ledger_journal_lines(0, unique_guid);
        }

        /// <summary>
        /// Booked journals created in the period, newest first.
        /// </summary>
        public DataTable get_booked_ledger_journal_in_period(DateTime StartDate, DateTime EndDate)
        {
            DataTable dtKladder = new DataTable("KasseKladderBogf");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Both bounds are inclusive; if cdate holds a time of day, an EndDate at midnight
            // leaves out rows from later on that same day.
            da.SelectCommand.CommandText = "SELECT * FROM KasseKladderBogf WHERE Company = @Company AND cdate >= @StartDate AND cdate <= @EndDate ORDER BY kladdeId DESC, cdate DESC";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@StartDate", StartDate);
            da.SelectCommand.Parameters.AddWithValue("@EndDate", EndDate);
            da.Fill(dtKladder);
            return dtKladder;
        }

        public DataTable get_booked_ledger_journal_header(string unique_guid)
        {
            DataTable dtKladder = new DataTable("KasseKladderBogf");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KasseKladderBogf WHERE Company = @Company AND unique_guid = @unique_guid";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@unique_guid", (object)unique_guid ?? string.Empty);
            da.Fill(dtKladder);
            return dtKladder;
        }

    }
    #endregion
}
