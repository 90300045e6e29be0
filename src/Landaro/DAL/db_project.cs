/*
 * Runs three queries against project tables for the company in GlobalVar.ActiveId, using the
 * caller's adapter: invoices for one Hvd_id, ProjHVD_TMP rows for one BilagsNr, and a yes/no check
 * for a ProjHVD_TMP id. Each method clears the adapter's parameters and replaces its command text
 * before filling. The integer arguments are written into the SQL text directly.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_project : IDisposable
    {
        public db_project()
        {
        }

        public DataTable get_proj_invoice_by_HvdId(int _projHvd_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("ProjInvoice");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // ORDER BY invDate DESC puts the newest invoice in row 0.
            da.SelectCommand.CommandText = "SELECT * FROM ProjInvoice WHERE Company = " + GlobalVar.ActiveId.ToString() +
                                            " AND Hvd_id = " + _projHvd_id + " ORDER BY invDate DESC";

            da.Fill(dt);

            return dt;

        } // END get_proj_invoice_by_HvdId()

        
        public DataTable get_proj_Hvd_by_annex_no(int annex_no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("ProjHVD_TMP");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM ProjHVD_TMP WHERE Company = " + GlobalVar.ActiveId.ToString()
                                           + " AND BilagsNr = " + annex_no;

            da.Fill(dt);

            return dt;

        } // END get_proj_Hvd_by_annex_no()

        
        public bool get_proj_Tmp_exist(int id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("ProjHVD_TMP");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Matches the id column, not Hvd_id; the method returns true when at least one row
            // comes back and false when none does.
            da.SelectCommand.CommandText = "SELECT * FROM ProjHVD_TMP WHERE Company = " + GlobalVar.ActiveId.ToString()
                                           + " AND id = " + id;

            da.Fill(dt);

            if (dt.Rows.Count == 0)
                return false;
            else
                return true;

        } // END get_proj_Tmp_exist()



        
        /// <summary>
        /// Both Dispose overloads have empty bodies, so the adapter and its connection remain the
        /// caller's to close.
        /// </summary>
        protected void Dispose(bool disposing)
        {
        }

        
        public void Dispose()
        {
        }


        ~db_project()
        {
            Dispose(false);


        } // END destructor

    }
}
