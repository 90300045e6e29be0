/*
 * Reads rows from the KONTMOMS table for the company in GlobalVar.ActiveId, either all of them or
 * those matched by number and currency. Each method rewrites the SelectCommand of the caller's
 * adapter, clears its parameters first, and fills a new DataTable named after the table. The class
 * holds no connection or other resource of its own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_VAT_accounts : IDisposable
    {

        // ***********************************************************************
        public DataTable get_all_VAT_accounts(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("KONTMOMS");

            // Clearing first drops parameters left by an earlier query on this shared adapter,
            // which would otherwise be sent along with the new command text.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KONTMOMS WHERE Company='" + GlobalVar.ActiveId.ToString() + "'";
            da.Fill(dt);

            return dt;
        } // END get_all_VAT_accounts()


        // ***********************************************************************
        public DataTable get_VAT_account(int nr, string valuta, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("KONTMOMS");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KONTMOMS WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND Nr=" + nr.ToString() + " AND Valuta=@valuta";
            // A null currency is sent as an empty string, so it matches rows whose Valuta is empty
            // and never rows where it is NULL.
            da.SelectCommand.Parameters.AddWithValue("@valuta", valuta ?? "");
            da.Fill(dt);

            return dt;
        } // END get_VAT_account()


        #region dispose
        // dispose database accounting.
        // ***********************************************************************
        protected void Dispose(bool disposing)
        {
        }

        // ***********************************************************************
        public void Dispose()
        {
        }

        // Destructor
        // ***********************************************************************
        ~db_VAT_accounts()
        {
            Dispose(false);

        } // END destructor
        #endregion


    } // END db_VAT_accounts
}
