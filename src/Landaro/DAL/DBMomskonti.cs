/*
 * Reads KONTMOMS and TaxMore rows for the company in GlobalVar.ActiveId through one SqlDataAdapter
 * opened by the constructor. Each query method clears the adapter's parameters, replaces its
 * command text and fills a new table, so calls reuse one command object in turn. Exceptions from
 * Fill reach the caller. Disposing releases the adapter and closes the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.DAL
{
    public class DBMomskonti : IDisposable
    {
        private SqlConnection cn;
        private SqlDataAdapter da;
        /// <summary>
        /// Starting command text; every query method overwrites it before filling.
        /// </summary>
        private string defaultSQL = "SELECT * FROM KONTMOMS";
        public DBMomskonti()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBMomskonti.cs DBMomskonti");
        }
        public DataTable GetVMomskonti()
        {
            DataTable dt = new DataTable("KONTMOMS");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KONTMOMS WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " ORDER BY Nr";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// The company id and nr are written into the SQL text as numbers, while Valuta goes as a
        /// parameter. A null valuta is sent as an empty string, so it matches rows whose Valuta is
        /// empty, not rows where it is NULL.
        /// </summary>
        public DataTable GetMoms(int nr, string valuta)
        {
            DataTable dt = new DataTable("KONTMOMS");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KONTMOMS WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND  Nr= " + nr.ToString() + " AND Valuta = @Valuta";
            da.SelectCommand.Parameters.Add("@Valuta", SqlDbType.VarChar).Value = valuta ?? "";
            da.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Same Valuta handling as GetMoms, returning every Nr in the active company.
        /// </summary>
        public DataTable GetMomsFromValuta(string valuta)
        {
            DataTable dt = new DataTable("KONTMOMS");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KONTMOMS WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND Valuta = @Valuta";
            da.SelectCommand.Parameters.Add("@Valuta", SqlDbType.VarChar).Value = valuta ?? "";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetTaxOther()
        {
            DataTable dt = new DataTable("TaxMore");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM TaxMore WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId.ToString() ?? "";
            da.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Only an explicit Dispose closes cn; the finalizer path does nothing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null)
                    da.Dispose();
                cn.Close();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~DBMomskonti()
        {
            Dispose(false);
        }
    }
}
