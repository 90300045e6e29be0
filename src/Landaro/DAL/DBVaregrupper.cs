/*
 * Reads item groups from VARGRP, and the rows in the VARE, KONTSALE and KONTBUY tables that refer
 * to a group, all limited to GlobalVar.ActiveId. DBVaregrupper opens its connection and adapter
 * once in the constructor. Every query then clears the adapter's parameters, replaces its command
 * text and fills a new DataTable, so one instance can serve any number of queries in sequence.
 * DBVaregrupperFunc creates and disposes one instance per call, and Dispose disposes the adapter
 * and closes the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using Landaro.Utilities.DatabaseLogin;

namespace Landaro.DAL
{
    public class DBVaregrupper : IDisposable
    {
        /// <summary>
        /// The constructor sets this by ref through DB_ToolBox.Open_DBConnection, and Dispose
        /// closes it.
        /// </summary>
        private SqlConnection cn;
        /// <summary>
        /// Every query method shares this adapter and overwrites its SelectCommand, so calls on one
        /// instance must not overlap.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Only handed to Open_DBConnection; each query method replaces the command text before
        /// filling.
        /// </summary>
        private string defaultSQL = "SELECT * FROM VARGRP";

        public DBVaregrupper()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBVaregrupper.cs DBVaregrupper");
        }

        public DataTable GetVaregruper()
        {
            DataTable dt = new DataTable("VARGRP");
            // Clears parameters that an earlier call left on the shared command, such as the two
            // that GetKONTBUYByGruppeId adds, so they are not sent with this text.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Rows come back ordered by GruppeNr, within the active company only.
            da.SelectCommand.CommandText = "SELECT * FROM VARGRP WHERE Company = " + GlobalVar.ActiveId.ToString() + " ORDER BY GruppeNr ";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetVaregruppeById(Int32 _gruppeId)
        {
            DataTable dt = new DataTable("VARGRP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Returns the rows whose GruppeNr equals the id; an unknown id gives an empty table.
            da.SelectCommand.CommandText = "SELECT * FROM VARGRP WHERE Company=" + GlobalVar.ActiveId +
                                       " AND GruppeNr=" + _gruppeId + " ORDER BY GruppeNr ";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetVareByGruppeId(Int32 _gruppeId)
        {
            DataTable dt = new DataTable("VARE");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Only VareNr is selected, from the VARE table, for rows whose Gruppe column equals
            // the id.
            da.SelectCommand.CommandText = "SELECT VareNr FROM VARE WHERE Company=" + GlobalVar.ActiveId.ToString() +
                                       " AND Gruppe=" + _gruppeId + " ORDER BY VareNr ";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetKONTSALEByGruppeId(Int32 _gruppeId)
        {
            DataTable dt = new DataTable("KONTSALE");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The id is written inside quotes, so group 5 gives FraVareGruppe='5' OR
            // TilVareGruppe='5'. Only the Company column comes back, one row per match.
            da.SelectCommand.CommandText =
                "SELECT Company FROM KONTSALE WHERE Company=" + GlobalVar.ActiveId + " AND (FraVareGruppe='" + _gruppeId + "' OR TilVareGruppe='" + _gruppeId + "')";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetKONTBUYByGruppeId(Int32 _gruppeId)
        {
            DataTable dt = new DataTable("KONTBUY");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The purchase side of GetKONTSALEByGruppeId: a row matches if either end of its
            // item group range equals the group.
            da.SelectCommand.CommandText =
                "SELECT Company FROM KONTBUY WHERE Company=@Company AND (FraVareGruppe=@Gruppe OR TilVareGruppe=@Gruppe)";
            // These parameters are added after the Clear above, so each call starts with exactly
            // these two.
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@Gruppe", _gruppeId);
            da.Fill(dt);
            return dt;
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null) da.Dispose();
                // The connection is closed after the adapter is disposed. When disposing is false,
                // as it is from the finalizer, neither object is touched, because managed objects
                // may already have been finalized.
                cn.Close();
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // SuppressFinalize stops the finalizer from running after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        ~DBVaregrupper()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(false);
        }       
    }

    /// <summary>
    /// Static facade over DBVaregrupper; the group lookups swallow exceptions and return an empty
    /// table on failure, while the item, KONTSALE and KONTBUY reference queries rethrow.
    /// </summary>
    public class DBVaregrupperFunc
    {
        /// <summary>
        /// Callers cannot tell a failed query from a company with no groups, because both return a
        /// table with zero rows.
        /// </summary>
        public static DataTable GetAllVaregrupper()
        {
            DataTable dt = new DataTable();
            using (DBVaregrupper dbVaregrupper = new DBVaregrupper())
            {
                try
                {
                    dt = dbVaregrupper.GetVaregruper();
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return dt;
        }

        public static DataTable GetVaregruppeById(Int32 _gruppeId)
        {
            DataTable dt = new DataTable();
            using (DBVaregrupper dbVaregrupper = new DBVaregrupper())
            {
                try
                {
                    dt = dbVaregrupper.GetVaregruppeById(_gruppeId);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return dt;
        }

        public static DataTable GetVareByGruppeId(Int32 _gruppeId)
        {
            DataTable dt = new DataTable();
            using (DBVaregrupper dbVaregrupper = new DBVaregrupper())
            {
                try
                {
                    dt = dbVaregrupper.GetVareByGruppeId(_gruppeId);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                    // A bare throw keeps the original stack trace, and the using block still
                    // disposes the instance as the exception leaves.
                    throw;
                }
            }
            return dt;
        }

        public static DataTable GetKONTSALEByGruppeId(Int32 _gruppeId)
        {
            DataTable dt = new DataTable();
            using (DBVaregrupper dbVaregrupper = new DBVaregrupper())
            {
                try
                {
                    dt = dbVaregrupper.GetKONTSALEByGruppeId(_gruppeId);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                    throw;
                }
            }
            return dt;
        }

        public static DataTable GetKONTBUYByGruppeId(Int32 _gruppeId)
        {
            DataTable dt = new DataTable();
            using (DBVaregrupper dbVaregrupper = new DBVaregrupper())
            {
                try
                {
                    dt = dbVaregrupper.GetKONTBUYByGruppeId(_gruppeId);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                    throw;
                }
            }
            return dt;
        }
    }
}
