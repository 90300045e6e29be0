/*
 * Looks up product group numbers in the VARGRP table for the active company, either by group name
 * or by group number. The constructor opens a connection and data adapter that stay in fields
 * until Dispose closes them. Each lookup method instead builds its own connection object and
 * disconnects it in its finally block. Errors in the constructor and in the lookups are logged and
 * are not rethrown.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Landaro.Utilities;

namespace Landaro.ImportDef
{
    public class VareImport : IDisposable
    {
        private SqlConnection cn = null;
        private SqlDataAdapter da = null;
        private string defaultSQL = "";

        public VareImport()
        {
            ToolLib.DatabaseAll.DatabaseName = "DBCON";
            try
            {
                // The helper fills cn and da by reference. They are disposed and closed at once
                // and then replaced by a connection built from GlobalVar.ConnectionString.
                Landaro.DAL.DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "VareImport.cs VareImport");
                if (da != null) da.Dispose();
                if (cn != null) cn.Close();

                cn = new SqlConnection(GlobalVar.ConnectionString);
                cn.Open();
                da = new SqlDataAdapter(defaultSQL, cn);
                // Attaching a command builder lets the adapter generate insert, update and delete
                // commands from its select text.
                SqlCommandBuilder prgCmd = new SqlCommandBuilder(da);
            }
            catch (Exception ex)
            {
                // The constructor swallows the exception after logging, so cn and da may be null
                // or unopened afterwards. Dispose tolerates null.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"VareImport.cs VareImport (#editEnabledTrue)", ex, "");
            }
        }

        #region Get int

        /// <summary>
        /// Finder vare gruppe ud fra navn
        /// </summary>
        public int GetVareGruppeIdFromName(String _grpName)
        {
            Landaro.Utilities.Database.clsConnectSqlServer conn = new Utilities.Database.clsConnectSqlServer();
            clsSingleQuote clSingleQuote = new clsSingleQuote();

            // The group name goes in as a parameter, so the query text never contains the raw
            // name.
            SqlCommand cmd = new SqlCommand("SELECT GruppeNr FROM VARGRP WHERE Company=@Company AND Navn=@Navn ", conn.sqlCon);
            cmd.Parameters.AddWithValue("@Company", Landaro.Utilities.GlobalVar.ActiveId);

            SqlParameter grpName = cmd.Parameters.Add("@Navn", SqlDbType.VarChar);
            grpName.Direction = ParameterDirection.Input;
            grpName.Value = _grpName;

            // -1 means no group with that name exists for this company.
            // VareImportFunc.ColumnInConvert treats "-1" as the signal to retry the value as a
            // group number.
            int vareGruppeId = -1;

            try
            {
                conn.connect();
                cmd.Connection = conn.sqlCon;
                SqlDataReader reader = cmd.ExecuteReader();
                // Only the first matching row is read. If two groups share a name, the first one
                // returned wins.
                if ((reader.HasRows))
                {
                    reader.Read();
                    vareGruppeId = reader.GetInt32(reader.GetOrdinal("GruppeNr"));
                }
                return vareGruppeId;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"VareImport.cs GetVareGruppeIdFromName (#vareGruppeId)", ex, "");
                return vareGruppeId;
            }
            finally
            {
                conn.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Finder vare gruppe ud fra Id
        /// </summary>
        public int GetVareGruppeIdFromId(int _grpId)
        {
            Landaro.Utilities.Database.clsConnectSqlServer conn = new Utilities.Database.clsConnectSqlServer();
            clsSingleQuote clSingleQuote = new clsSingleQuote();

            // This acts as an existence check. It returns the given number back when that group
            // exists for the company.
            SqlCommand cmd = new SqlCommand("SELECT GruppeNr FROM VARGRP WHERE Company=@Company AND GruppeNr=@GruppeNr ", conn.sqlCon);
            cmd.Parameters.AddWithValue("@Company", Landaro.Utilities.GlobalVar.ActiveId);

            SqlParameter grpName = cmd.Parameters.Add("@GruppeNr", SqlDbType.Int);
            grpName.Direction = ParameterDirection.Input;
            grpName.Value = _grpId;

            // Not found gives 0 here, unlike -1 in the name lookup. For example, number 7 with no
            // row returns 0.
            int vareGruppeId = 0;

            try
            {
                conn.connect();
                cmd.Connection = conn.sqlCon;
                SqlDataReader reader = cmd.ExecuteReader();
                if ((reader.HasRows))
                {
                    reader.Read();
                    vareGruppeId = reader.GetInt32(reader.GetOrdinal("GruppeNr"));
                }
                return vareGruppeId;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"VareImport.cs GetVareGruppeIdFromId (#vareGruppeId)", ex, "");
                return vareGruppeId;
            }
            finally
            {
                conn.disConnect();
                cmd.Dispose();
            }
        }

        #endregion

        #region Dispose stuff
        /// <summary>
        /// The adapter and connection are released only when disposing is true. The finalizer path
        /// leaves them untouched.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                //disconnect

                if (da != null)
                {
                    da.Dispose();
                }
                if (cn != null) cn.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer is skipped, since there is nothing left for
            // it to do.
            GC.SuppressFinalize(this);
        }

        ~VareImport()
        {
            Dispose(false);
        }
        #endregion
    }
}
