/*
 * Deletes temporary invoice data for one invoice header id inside the shared global SQL connection
 * and transaction. The serial-line delete removes only rows belonging to the active company. The
 * cascade method runs four delete helpers in a fixed order and stops at the first one that returns
 * false. A SqlException caught in either method is logged and reported as false.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Landaro.Utilities;


namespace Landaro.DAL
{
    public partial class db_salgsbilag_func
    {
        public static bool delete_FakLine_serie_TMP_by_fakhvd_id(int _fakhvd_id)
        {
            //DELETE rows from FakLine_serie_TMP
            String sSQL = "DELETE FROM FakLine_serie_TMP" +
                           " WHERE Company=@Company" +
                              " AND fak_table_id=@FakHvd_id";

            Boolean success = false;

            // The command is bound to GlobalVar.Transaction, so the connection and transaction
            // must already be open, and the delete only becomes permanent when the caller commits.
            SqlCommand da = new SqlCommand(sSQL, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter paramCompany = da.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            // Filtering on the active company keeps another company's rows with the same header id
            // from being deleted.
            paramCompany.Value = GlobalVar.ActiveId;            

            SqlParameter paramFakHvd_id = da.Parameters.Add("@FakHvd_id", System.Data.SqlDbType.Int);
            paramFakHvd_id.Direction = ParameterDirection.Input;
            paramFakHvd_id.Value = _fakhvd_id;

            try
            {
                da.Connection = GlobalVar.sqlTransactiontrackingConnection;
                da.ExecuteNonQuery();

                success = true;
                return success;
            }
            catch (SqlException se)
            {
                // The timestamp is made filename-friendly: slashes and spaces become underscores
                // and colons are removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs delete_FakLine_serie_TMP_by_fakhvd_id() (#delete_FakLine_serie_TMP_by_fakhvd_id)", se, "");
                success = false;
                return success;
            }
        }



        public static bool delete_fakhvd_tmp_by_id_after_full_booked(int _fakhvd_id)
        {            
            Boolean _success = false;

            try
            {
                // Each step runs only if every earlier step returned true, so a failure leaves the
                // later temporary tables untouched.
                _success = delete_fakhvd_tmp_by_id(_fakhvd_id);
                if (_success)
                {
                    _success = delete_faklin_tmp_by_fakhvd_id(_fakhvd_id);
                }

                if (_success)
                {
                    _success = delete_fakLine_batch_TMP_by_fakhvd_id(_fakhvd_id);
                }

                if (_success)
                {
                    _success = delete_FakLine_serie_TMP_by_fakhvd_id(_fakhvd_id);
                }
                
                return _success;

            }
            catch (SqlException se)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs delete_fakhvd_tmp_by_id_after_full_booked() (#delete_fakhvd_tmp_by_id_after_full_booked)", se, "");
                return _success;
            }
        }
    }
}
