/*
 * Loads the inventory registration calculation settings of the active company through the caller's
 * adapter, whose SelectCommand text and parameters are overwritten.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_inven_reg_calculate_settings : IDisposable
    {
        public DataTable get_inven_reg_calculate_settings(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("InvenRegCalculate_settings");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // TOP 1 limits the result to at most one row, and a company without settings gets an
            // empty table.
            da.SelectCommand.CommandText = "SELECT TOP 1 * FROM InvenRegCalculate_settings WHERE Company = " + GlobalVar.ActiveId.ToString() + " ORDER BY Company";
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
