/*
 * Reads and deletes the active company's inventory proposal rows in table InvenProposal. Every
 * method runs its SQL through the caller's adapter SelectCommand and Fill, overwriting the
 * command's text and parameters, so each call replaces the previous query. The read methods narrow
 * the rows by two flags: is_used_proposal 0 for rows not yet used, and also use_proposal 1 for
 * rows marked to be created, optionally for one primary_vendor. The two delete methods remove
 * either every row of the company or only the used ones.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_inven_proposal : IDisposable
    {
        public DataTable get_inven_proposal(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("InvenProposal");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Returns every proposal row of the company, sorted so that rows of the same vendor
            // and item sit together, then by date_ and location_id.
            da.SelectCommand.CommandText = "SELECT * FROM InvenProposal WHERE Company=" + GlobalVar.ActiveId.ToString() +
                                           " ORDER BY primary_vendor, item_number, date_, location_id";
            da.Fill(dt);

            return dt;
        }

        public DataTable get_inven_proposal_not_used(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("InvenProposal");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Same ordering as get_inven_proposal, but keeps only rows with is_used_proposal 0.
            da.SelectCommand.CommandText = "SELECT * FROM InvenProposal WHERE Company=" + GlobalVar.ActiveId.ToString() +
                                           " AND is_used_proposal=0" +
                                           " ORDER BY primary_vendor, item_number, date_, location_id";
            da.Fill(dt);

            return dt;
        }

        public DataTable get_inven_proposal_marked_to_create(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("InvenProposal");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Keeps only rows with use_proposal 1 that are still unused, grouped by
            // primary_vendor. The order of rows within one vendor is left to the server.
            da.SelectCommand.CommandText = "SELECT * FROM InvenProposal WHERE Company=" + GlobalVar.ActiveId.ToString() +
                                           " AND use_proposal=1 AND is_used_proposal=0" +
                                           " ORDER BY primary_vendor";
            da.Fill(dt);

            return dt;
        }

        public DataTable get_inven_proposal_marked_to_create_by_creditor(string _creditor_no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("InvenProposal");
            da.SelectCommand.Parameters.Clear();
            // A null creditor number is sent as an empty string, so it matches rows whose
            // primary_vendor is empty rather than every vendor.
            da.SelectCommand.Parameters.AddWithValue("@creditor_no", _creditor_no ?? "");
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM InvenProposal WHERE Company=" + GlobalVar.ActiveId.ToString() +
                                           " AND primary_vendor=@creditor_no AND use_proposal=1 AND is_used_proposal=0" +
                                           " ORDER BY primary_vendor";
            da.Fill(dt);

            return dt;
        }

        public DataTable delete_inven_proposal(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("InvenProposal");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The DELETE is executed by Fill through the SelectCommand. It removes every proposal
            // row of the company, used or not, and the returned table holds no rows.
            da.SelectCommand.CommandText = "DELETE FROM InvenProposal WHERE Company=" + GlobalVar.ActiveId.ToString() ?? "";
            da.Fill(dt);

            return dt;
        }

        public DataTable delete_inven_proposal_is_used(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("InvenProposal");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Removes only rows already flagged is_used_proposal 1 and leaves pending proposals in
            // place.
            da.SelectCommand.CommandText = "DELETE FROM InvenProposal WHERE Company=" + GlobalVar.ActiveId.ToString()
                                          + " AND is_used_proposal=1 ";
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
