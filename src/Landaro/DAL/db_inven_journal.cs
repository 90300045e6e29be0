/*
 * Reads and changes InvenJourName rows for the company held in GlobalVar.ActiveId, through an
 * SqlDataAdapter and SqlConnection owned by the caller. The two reads overwrite the adapter's
 * SelectCommand text and clear its parameters, so the adapter keeps the last query afterwards. The
 * update and delete replace the adapter's UpdateCommand or DeleteCommand with a new command from
 * the connection, execute it at once, and report the outcome as a bool instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_inven_journal : IDisposable
    {
        /// <summary>
        /// Returns every journal name of the active company sorted by JourName, or an empty table
        /// when there are none.
        /// </summary>
        public DataTable get_all_inven_journal_name(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("InvenJourName");
            // Parameters left by an earlier query on the shared adapter are cleared; this query
            // puts the company id into the text and needs none.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM InvenJourName WHERE Company = " + GlobalVar.ActiveId.ToString() + " ORDER BY JourName";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Same query narrowed to one id; an unknown id yields an empty table rather than an error.
        /// </summary>
        public DataTable get_inven_journal_name_by_id(SqlDataAdapter da, int _id)
        {
            DataTable dt = new DataTable("InvenJourName");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM InvenJourName WHERE Company=" + GlobalVar.ActiveId.ToString() + " AND id="+_id+" ORDER BY JourName";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Sets annex_no_current on journal id within the active company. True only means the
        /// statement ran: an id that matches no row still returns true, since zero affected rows
        /// raises no exception.
        /// </summary>
        public bool upd_annex_no_current(int id, int annex_no_current, SqlDataAdapter da, SqlConnection cn)
        {
            bool ok = false;

            string SQL = "UPDATE InvenJourName SET annex_no_current = @annex_no_current Where company = @Company AND  id = @id ";
            SqlParameter param;
            // The command comes from cn, so cn must be open before ExecuteNonQuery runs; a closed
            // connection ends in the catch below and returns false.
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = SQL;

            param = da.UpdateCommand.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = GlobalVar.ActiveId;

            param = da.UpdateCommand.Parameters.Add("@id", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = id;

            param = da.UpdateCommand.Parameters.Add("@annex_no_current", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = annex_no_current;

            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                ok = true;
            }
            catch
            {
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Deletes journal id of the active company, with the same true-on-zero-rows and
        /// false-on-any-exception results as upd_annex_no_current.
        /// </summary>
        public bool delete_inventory_journal(int id, SqlDataAdapter da, SqlConnection cn)
        {
            bool ok = false;
            string SQL = "DELETE FROM InvenJourName WHERE Company = " + GlobalVar.ActiveId + " And Id = " + id;
            da.DeleteCommand = cn.CreateCommand();
            da.DeleteCommand.CommandText = SQL;
            try
            {
                da.DeleteCommand.ExecuteNonQuery();
                ok = true;
            }
            catch
            {
                ok = false;
            }
            return ok;
        }

        public void Dispose() {
            // Dispose(true) hvis denne klasse sletter unmanaged ressourcer.
            Dispose(true);
        }
        protected void Dispose(bool disposing) {
            if (!disposing) {
                if (disposing) { }
                disposing = true;
            }
        }
    }
}
