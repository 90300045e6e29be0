/*
 * Reads product sales price data for the active company into DataTables through an adapter the
 * caller supplies. Each get method clears the adapter's SelectCommand parameters and sets its text
 * to plain SQL filtered by GlobalVar.ActiveId. It binds any product, price code and currency
 * values as NVarChar parameters, sending null as an empty string, and fills a new named table. The
 * adapter and its SelectCommand must exist beforehand, and the class keeps no state of its own.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_price_code : IDisposable
    {
        public db_price_code()
        {
        }

        #region VareSalgPrisKode

        #region get

        /// <summary>
        /// Returns every VareSalgPrisKode row of the active company sorted by PrisKode; a null
        /// SelectCommand makes the first statement throw NullReferenceException.
        /// </summary>
        public DataTable get_product_sales_price_groups(SqlDataAdapter da)
        {
            DataTable dtb = new DataTable("VareSalgPrisKode");

            // Clearing is needed because the same adapter is reused between calls, and parameters
            // left from an earlier query would otherwise stay attached.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM VareSalgPrisKode " +
                "WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "ORDER BY PrisKode";

            da.Fill(dtb);

            return dtb;
        }

        #endregion
        #endregion

        #region VarePrisSalg

        #region get

        public DataTable get_product_sales_price(string product_no, SqlDataAdapter da)
        {
            DataTable dtb = new DataTable("VarePrisSalg");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM VarePrisSalg " +
                "WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND VareNr = @VareNr " +
                "ORDER BY PrisKode";
            da.SelectCommand.Parameters.Add("@VareNr", SqlDbType.NVarChar).Value = product_no ?? "";

            da.Fill(dtb);

            return dtb;
        }

        /// <summary>
        /// Narrows the VarePrisSalg query to one product, price code and currency together; an
        /// empty table means no row matched all three.
        /// </summary>
        public DataTable get_product_sales_price_code(string product_no, string price_code, string currency, SqlDataAdapter da)
        {
            DataTable dtb = new DataTable("VarePrisSalg");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM VarePrisSalg " +
                "WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND VareNr = @VareNr AND PrisKode = @PrisKode AND Valuta = @Valuta " +
                "ORDER BY PrisKode";
            da.SelectCommand.Parameters.Add("@VareNr", SqlDbType.NVarChar).Value = product_no ?? "";
            da.SelectCommand.Parameters.Add("@PrisKode", SqlDbType.NVarChar).Value = price_code ?? "";
            da.SelectCommand.Parameters.Add("@Valuta", SqlDbType.NVarChar).Value = currency ?? "";

            da.Fill(dtb);

            return dtb;
        }

        #endregion
        #endregion

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// When Dispose passes true, the outer test fails and nothing runs; the class holds no
        /// fields, so there is nothing to release.
        /// </summary>
        protected void  Dispose(bool disposing)
        {
            if (!disposing)
            {
                if (disposing)
                {
                }
                disposing = true;
            }
        }

        #endregion
    }
}
