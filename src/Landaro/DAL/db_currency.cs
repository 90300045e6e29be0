/*
 * Reads the VALUTA table for the company in GlobalVar.ActiveId: the full list ordered by currency
 * code, the rows for one code, or the single Kurs or max_round_amount value for one code converted
 * to decimal. Every method overwrites the SelectCommand of the caller's adapter and clears its
 * parameters, so an adapter shared between calls carries only the last query. Disposing an
 * instance releases nothing, because the class holds no resources.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_currency : IDisposable
    {
        public db_currency()
        {
        }

        // ***********************************************************************
        public DataTable get_all_currency(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("VALUTA");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM VALUTA WHERE Company = " + GlobalVar.ActiveId.ToString() + " ORDER BY Valuta";
            da.Fill(dt);

            return dt;
        } // END get_all_currency()


        // ***********************************************************************
        public DataTable get_currency_by_code(string currency, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("VALUTA");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM VALUTA WHERE Company='" + GlobalVar.ActiveId.ToString() + "' AND " + " Valuta=@currency";
            // As in the other lookups, a null code becomes an empty string rather than a database
            // NULL.
            da.SelectCommand.Parameters.AddWithValue("@currency", currency ?? "");
            da.Fill(dt);

            return dt;
        } // END get_currency_by_code()


        // ***********************************************************************
        public decimal get_currency_rate(string currency, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("VALUTA");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT Kurs FROM VALUTA WHERE Company='" + GlobalVar.ActiveId.ToString() + "' AND " + " Valuta = @currency";
            da.SelectCommand.Parameters.AddWithValue("@currency", currency ?? "");
            da.Fill(dt);

            // Kept only when no row matches. If a row exists, TryParse overwrites it: a parsable
            // Kurs such as 745.50 gives 745.50, while a NULL or unparsable value gives 0, not 100.
            decimal rate = 100.00m;
            if (dt.Rows.Count != 0)
                Decimal.TryParse(dt.Rows[0]["Kurs"].ToString(), out rate);

            return rate;
        } // END get_currency_rate()


        // ***********************************************************************
        public decimal get_currency_max_round_amount(string currency, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("VALUTA");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT max_round_amount FROM VALUTA WHERE Company='" + GlobalVar.ActiveId.ToString() + "' AND " + " Valuta = @currency";
            da.SelectCommand.Parameters.AddWithValue("@currency", currency ?? "");
            da.Fill(dt);

            // Zero is the result both when no row matches and when the value is NULL or does not
            // parse, because a failed TryParse also sets zero.
            decimal ma = 0.00m;
            if (dt.Rows.Count != 0)
                Decimal.TryParse(dt.Rows[0]["max_round_amount"].ToString(), out ma);

            return ma;
        } // END get_currency_max_round_amount()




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
        ~db_currency()
        {
            Dispose(false);

        } // END destructor
        #endregion


    } // END db_currency
}
