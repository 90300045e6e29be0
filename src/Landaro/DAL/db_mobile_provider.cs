/*
 * Reads and removes the active company's rows in the mobile_locked table for one wo_hvd_id. Both
 * queries run through the caller's SqlDataAdapter select command and replace its text and
 * parameters. db_mobile_provider_func wraps them, logs any exception and returns an empty table in
 * that case.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_mobile_provider : IDisposable
    {
        /// <summary>
        /// Returns the mobile_locked rows matching the active company and _wo_hvd_id.
        /// </summary>
        public DataTable get_mobile_provider_lock_by_hvd_id(SqlDataAdapter da, int _wo_hvd_id)
        {
            DataTable dt = new DataTable("mobile_locked");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM mobile_locked WHERE Company=@Company AND wo_hvd_id=@wo_hvd_id";
            SqlParameter prm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            prm_Company.Value = GlobalVar.ActiveId;
            SqlParameter prm_HvdId = da.SelectCommand.Parameters.Add("@wo_hvd_id", SqlDbType.Int);
            prm_HvdId.Direction = ParameterDirection.Input;
            prm_HvdId.Value = _wo_hvd_id;

            da.Fill(dt);

            return dt;
        }
        /// <summary>
        /// The DELETE is put in the select command and run by Fill. A DELETE returns no result set,
        /// so the returned table stays empty and does not report how many rows were removed.
        /// </summary>
        public DataTable delete_mobile_provider_lock_by_hvd_id(SqlDataAdapter da, int _wo_hvd_id)
        {
            DataTable dt = new DataTable("mobile_locked");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM mobile_locked WHERE Company=@Company AND wo_hvd_id=@wo_hvd_id";
            SqlParameter prm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            prm_Company.Value = GlobalVar.ActiveId;
            SqlParameter prm_HvdId = da.SelectCommand.Parameters.Add("@wo_hvd_id", SqlDbType.Int);
            prm_HvdId.Direction = ParameterDirection.Input;
            prm_HvdId.Value = _wo_hvd_id;

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Holds no resources; Dispose only lets the wrappers use a using block.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                if (disposing)
                {
                }
                disposing = true;
            }
        }
    }
    public class db_mobile_provider_func
    {
        public static DataTable get_mobile_provider_lock_by_hvd_id(SqlDataAdapter da, int _wo_hvd_id)
        {
            DataTable dt = new DataTable();

            using (db_mobile_provider db = new db_mobile_provider())
            {
                try
                {
                    dt = db.get_mobile_provider_lock_by_hvd_id(da, _wo_hvd_id);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mobile_provider_func.cs get_all_abb_types() (#get_all_abb_types)", ex, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns the empty table from the delete, or an empty unnamed table after a logged
        /// exception.
        /// </summary>
        public static DataTable delete_mobile_provider_lock_by_hvd_id(SqlDataAdapter da, int _wo_hvd_id)
        {
            DataTable dt = new DataTable();

            using (db_mobile_provider db = new db_mobile_provider())
            {
                try
                {
                    dt = db.delete_mobile_provider_lock_by_hvd_id(da, _wo_hvd_id);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mobile_provider_func.cs delete_mobile_provider_lock_by_hvd_id() (#delete_mobile_provider_lock_by_hvd_id)", ex, "");
                }
            }

            return dt;
        }
    }
}
