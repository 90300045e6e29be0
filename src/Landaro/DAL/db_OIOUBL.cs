/*
 * Reads the oio_import_settings and OIOUBL tables for the active company through a caller-supplied
 * SqlDataAdapter by reusing its SelectCommand. Each method clears the command's parameters, sets a
 * text query filtered on Utilities.GlobalVar.ActiveId, and fills a fresh DataTable named after the
 * table. The Dispose members do nothing.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.DAL
{
    #region db_OIOUBL
    public class db_OIOUBL : IDisposable
    {
        public db_OIOUBL() { }

        public DataTable select_all_oio_import_settings(SqlDataAdapter da)
        {
            DataTable dt_doc_out = new DataTable("oio_import_settings");
            // This drops parameters left on the shared adapter by an earlier call, because this
            // query binds none.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM oio_import_settings WHERE Company=" + Utilities.GlobalVar.ActiveId.ToString();
            da.Fill(dt_doc_out);
            return dt_doc_out;
        }

        public DataTable get_OIOUBL_config(SqlDataAdapter da)
        {
            DataTable dt_doc_out = new DataTable("OIOUBL");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OIOUBL WHERE Company = " + Utilities.GlobalVar.ActiveId.ToString();
            da.Fill(dt_doc_out);
            return dt_doc_out;
        }

        #region IDisposable
        protected void Dispose(bool disposing) { }
        public void Dispose() { }
        ~db_OIOUBL() { Dispose(false); }
        #endregion
    }
    #endregion
}
