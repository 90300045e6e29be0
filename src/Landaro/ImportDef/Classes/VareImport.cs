/*
 * Looks up product group numbers in the VARGRP table for the company in GlobalVar.ActiveId, either
 * by group name or by confirming that a given number exists. The constructor opens a class-level
 * connection and adapter. Each lookup instead opens its own connection through clsConnectSqlServer
 * and closes it in a finally block. Query errors are logged and become a fallback return value
 * rather than being thrown.
 */
using System;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Landaro.DAL;

namespace Landaro.ImportDef.Classes 
{
    #region VareImport
    public class VareImport : IDisposable
    {
        private SqlConnection cn;
        private SqlDataAdapter da;
        private string defaultSQL = "";

        public VareImport()
        {
            ToolLib.DatabaseAll.DatabaseName = "DBCON";

            try
            {
                // The helper fills cn and da through ref. Both are then released and replaced with
                // a connection built from GlobalVar.ConnectionString, so the fields end up holding
                // that newer connection.
                DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "VareImport.cs VareImport");
                if (da != null) da.Dispose();
                if (cn != null) cn.Close();
                cn = new SqlConnection(GlobalVar.ConnectionString);
                cn.Open();
                da = new SqlDataAdapter(defaultSQL, cn);
                SqlCommandBuilder sdeadapterd = new SqlCommandBuilder(da);
            }
            catch (Exception ex)
            {
                // The timestamp argument is DateTime.Now with slashes and spaces turned into
                // underscores and colons removed, so a time of 10:15:30 becomes 101530. Failures
                // here are logged and not rethrown, so the object is still constructed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareImport.cs VareImport (#editEnabledTrue)", ex, "");
            }
        }

        #region GetVareGruppeIdFromName(string _grpName)
        /// <summary>
        /// Returns the GruppeNr of the first row whose Navn matches _grpName within the active
        /// company, or -1 when no row matches or the query fails.
        /// </summary>
        public int GetVareGruppeIdFromName(string _grpName)
        {
            clsConnectSqlServer con = new clsConnectSqlServer();
            clsSingleQuote eks = new clsSingleQuote();

            SqlCommand mySelectCommand = new SqlCommand("SELECT GruppeNr FROM VARGRP WHERE Company=" + GlobalVar.ActiveId.ToString()
                + " AND Navn=@Navn ", con.sqlCon);
            SqlParameter paramValueForClause = mySelectCommand.Parameters.Add("@Navn", SqlDbType.VarChar);
            paramValueForClause.Direction = ParameterDirection.Input;
            paramValueForClause.Value = _grpName;

            int Result = -1;
            try
            {
                con.connect();
                mySelectCommand.Connection = con.sqlCon;
                System.Data.SqlClient.SqlDataReader myReader = mySelectCommand.ExecuteReader();
                // Only the first row is read, so if several groups share a name, the one returned
                // depends on the row order the server sends.
                if (myReader.HasRows)
                {
                    myReader.Read();
                    Result = myReader.GetInt32(myReader.GetOrdinal("GruppeNr"));
                }
                return Result;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareImport.cs GetVareGruppeIdFromName (#vareGruppeId)", ex, "");
                return Result;
            }
            finally
            {
                // Runs after either return, so the per-call connection is closed both on success
                // and after an error is logged.
                con.disConnect();
                mySelectCommand.Dispose();
            }
        }
        #endregion

        #region GetVareGruppeIdFromId(int _grpId)
        /// <summary>
        /// Acts as an existence check: returns _grpId itself when that group number exists for the
        /// active company, or 0 when it is absent or the query fails, unlike the -1 of the name
        /// lookup.
        /// </summary>
        public int GetVareGruppeIdFromId(int _grpId)
        {
            clsConnectSqlServer con = new clsConnectSqlServer();
            clsSingleQuote eks = new clsSingleQuote();

            SqlCommand mySelectCommand = new SqlCommand("SELECT GruppeNr FROM VARGRP WHERE Company=" + GlobalVar.ActiveId.ToString()
                + " AND GruppeNr=@GruppeNr ", con.sqlCon);
            SqlParameter paramValueForClause = mySelectCommand.Parameters.Add("@GruppeNr", SqlDbType.Int);
            paramValueForClause.Direction = ParameterDirection.Input;
            paramValueForClause.Value = _grpId;

            int Result = 0;
            try
            {
                con.connect();
                mySelectCommand.Connection = con.sqlCon;
                System.Data.SqlClient.SqlDataReader myReader = mySelectCommand.ExecuteReader();
                if (myReader.HasRows)
                {
                    myReader.Read();
                    Result = myReader.GetInt32(myReader.GetOrdinal("GruppeNr"));
                }
                return Result;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareImport.cs GetVareGruppeIdFromId (#vareGruppeId)", ex, "");
                return Result;
            }
            finally
            {
                con.disConnect();
                mySelectCommand.Dispose();
            }
        }
        #endregion


        /// <summary>
        /// Only the explicit Dispose path releases the adapter and connection. Called from the
        /// finalizer with false, it touches no managed objects, since they may already have been
        /// finalized.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null) da.Dispose();
                if (cn != null) cn.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Skips the finalizer for an object whose resources were already released.
            GC.SuppressFinalize(this);
        }

        ~VareImport()
        {
            Dispose(false);
        }
    }
    #endregion
}
