/*
 * Reads the active company's tax codes from table tax_code, in several orders and selections,
 * through the caller's adapter. Each method clears the SelectCommand's parameters and replaces its
 * text, so the adapter must carry a SelectCommand and loses its previous query. The class holds
 * nothing, and Dispose releases nothing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_tax_code : IDisposable
    {
        public db_tax_code() { }

        public DataTable get_all_tax_code_order_by_id(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("tax_code");

            // Returns the same rows as get_all_tax_code, but sorted by id instead of vat_code_txt.
            string sql = "SELECT * FROM tax_code WHERE Company=" + GlobalVar.ActiveId.ToString() + " ORDER BY id";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            return dt;
        }

        public DataTable get_all_tax_code(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("tax_code");

            // Returns all of the company's codes sorted by vat_code_txt.
            string sql = "SELECT * FROM tax_code WHERE Company=" + GlobalVar.ActiveId.ToString() + " ORDER BY vat_code_txt";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            return dt;
        }

        public DataTable get_all_tax_code_by_vat_type(vat_types _vat_type, SqlDataAdapter da)
        {
            // The enum's numeric value goes into the SQL. For an enum value of 2 the filter
            // becomes vat_type=0 OR vat_type=2, so codes with vat_type 0 are returned for every
            // type.
            int _vat = ((int)_vat_type);

            DataTable dt = new DataTable("tax_code");

            string sql = "SELECT * FROM tax_code WHERE Company=" + GlobalVar.ActiveId.ToString() + " AND (vat_type=0 OR vat_type=" + _vat + ") ORDER BY vat_code_txt";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            return dt;
        }

        public DataTable get_tax_code_by_id(int _id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("tax_code");

            // Returns at most the rows with this id; an unknown id gives an empty table.
            string sql = "SELECT * FROM tax_code WHERE Company="
                        + GlobalVar.ActiveId.ToString()
                        + " AND id=" + _id.ToString() ?? "";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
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
