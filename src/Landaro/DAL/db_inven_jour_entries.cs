/*
 * Reads and deletes inventory journal lines of the active company in table InvenJourEntries, using
 * an adapter and connection that the caller supplies. Each query method clears the parameters and
 * rewrites the text of the adapter's existing SelectCommand, so the adapter must already carry a
 * SelectCommand, and whatever query it held before is lost. The class keeps no state of its own,
 * and disposing it releases nothing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_inven_jour_entries : IDisposable
    {
        public DataTable get_inven_jour_entries_by_id(SqlDataAdapter da, int _inven_jour_id)
        {
            DataTable dt = new DataTable("InvenJourEntries");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Returns the lines of one journal for GlobalVar.ActiveId, ordered by line_number; an
            // unknown journal id gives an empty table.
            da.SelectCommand.CommandText = "SELECT * FROM InvenJourEntries WHERE Company = " + GlobalVar.ActiveId.ToString()
                                         + " AND inven_jour_id=" + _inven_jour_id + "  ORDER BY line_number";
            da.Fill(dt);

            return dt;
        }

        public bool delete_inventory_journal_lines(int id, SqlDataAdapter da, SqlConnection cn)
        {
            bool status = false;

            string sql = "DELETE FROM InvenJourEntries WHERE Company = " + GlobalVar.ActiveId + " And inven_jour_id = " + id;

            // The adapter's DeleteCommand is replaced by a new command on cn, and cn must be open
            // for ExecuteNonQuery to run. Any failure is caught here and reported only as false.
            // The result is true even when no line matched the id.
            da.DeleteCommand = cn.CreateCommand();
            da.DeleteCommand.CommandText = sql;
            try
            {
                da.DeleteCommand.ExecuteNonQuery();
                status = true;
            }
            catch { status = false; }

            return status;
        }

        /// <summary>
        /// Builds the same query as get_inven_jour_entries_by_id with one more condition,
        /// line_type=2, and the same ordering.
        /// </summary>
        public DataTable is_counting_inventory_journal_lines(SqlDataAdapter da, int _inven_jour_id)
        {
            DataTable dt = new DataTable("InvenJourEntries");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM InvenJourEntries WHERE Company = " + GlobalVar.ActiveId.ToString()
                                         + " AND inven_jour_id=" + _inven_jour_id + " AND line_type=2  ORDER BY line_number"; // Optælling
            da.Fill(dt);

            return dt;
        }

        //---------------------

        public void Dispose() { Dispose(true); }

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
}
