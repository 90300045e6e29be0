/*
 * Reads creditor groups from KREGRP for the active company through the adapter obtained in the
 * constructor, replacing its select text and parameters on each call. Fill exceptions are not
 * caught here; DBKregrpFunc wraps each call and disposes the instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using ToolLib;

namespace Landaro.DAL
{
    public class DBKregrp:IDisposable
    {
        private SqlConnection cn;
        private SqlDataAdapter da;
        private string defaultSQL = "SELECT * FROM KREGRP";

        public DBKregrp()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBKregrp.cs");
        }

        public DataTable GetKreditorGrupper()
        {
            DataTable Kreditorer = new DataTable("KREGRP");
                // The same SelectCommand is reused on every call, so earlier parameters are
                // cleared first. Otherwise @Company would be declared twice on a second call.
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.CommandText = "SELECT * FROM KREGRP WHERE Company = @Company";
                da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                // Fill opens the connection if it is closed and closes it again afterwards.
                da.Fill(Kreditorer);

                return Kreditorer;
        }

        public DataTable GetKreditorGruppe(int gruppe)
        {
            DataTable Kreditorer = new DataTable("KREGRP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KREGRP WHERE Company = @Company AND GruppeNr = @GruppeNr";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@GruppeNr", gruppe);
            da.Fill(Kreditorer);

            return Kreditorer;
        }

        #region IDisposable Members

        /// <summary>
        /// Only the call from Dispose() disposes da and closes cn; the finalizer's false does
        /// nothing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null)
                    da.Dispose();
                cn.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        ~DBKregrp()
        {
            Dispose(false);
        }
    }
}
