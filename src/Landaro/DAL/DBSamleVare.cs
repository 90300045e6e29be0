/*
 * Reads VareSamle rows for one SamleVareNr, filtered by Company and ordered by LinieNr, through
 * the SqlDataAdapter that the constructor gets from DB_ToolBox.Open_DBConnection. Each query
 * method clears the adapter's parameters, replaces its command text, binds @varenr and fills a new
 * named DataTable. Because all methods share that one SelectCommand, calls on an instance must run
 * one after another. Dispose releases the adapter and closes the connection; the finalizer does
 * neither.
 */
using System;
using System.Windows;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class DBSamleVare : IDisposable
    {
        SqlConnection cn;
        SqlDataAdapter da;
        String defaultSQL = "SELECT * FROM VareSamle";
        Landaro.Utilities.LogFile objWLF = new Landaro.Utilities.LogFile(AppDomain.CurrentDomain.BaseDirectory);
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();

        /// <summary>
        /// Relies on Open_DBConnection to set cn and da through the ref arguments, since every
        /// later method uses da.SelectCommand.
        /// </summary>
        public DBSamleVare()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBSamleVare.cs DBSamleVare");
        }
        public DataTable GetAllSamleVare(string varenr)
        {
            DataTable table = new DataTable("VareSamle");
            // Clearing first drops the @varenr bound by an earlier call on this instance, which
            // AddWithValue would otherwise add a second time.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // The inner join keeps only lines whose VareNr exists in Vare for the same Company,
            // and DISTINCT folds the repeats that several matching Vare rows would give.
            String theSQL = "SELECT DISTINCT VareSamle.Id, VareSamle.Company, VareSamle.SamleVareNr, VareSamle.VareNr, VareSamle.Navn, VareSamle.Antal, VareSamle.StdKost, VareSamle.Enhed, VareSamle.StdSalg, VareSamle.LinieNr " +
                "FROM VareSamle INNER JOIN Vare ON VareSamle.VareNr = Vare.VareNr " +
                "WHERE (VareSamle.SamleVareNr = @varenr) AND (VareSamle.Company = "+GlobalVar.ActiveId.ToString()+") AND (Vare.Company = "+GlobalVar.ActiveId.ToString()+") "+
                "ORDER BY VareSamle.LinieNr;";

            da.SelectCommand.CommandText = theSQL;
            // A null varenr is bound as an empty string, so it matches only rows with an empty
            // SamleVareNr.
            da.SelectCommand.Parameters.AddWithValue("@varenr", varenr ?? "");
            da.Fill(table);
            return table;
        }
        public System.Data.DataTable GetSamleVareOnVareNr(string varenr)
        {
            System.Data.DataTable table = new System.Data.DataTable("VareSamle");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM VareSamle WHERE Company='" + GlobalVar.ActiveId.ToString() + "' AND SamleVareNr=@varenr ORDER BY LinieNr ";
            da.SelectCommand.Parameters.AddWithValue("@varenr", varenr ?? "");
            da.Fill(table);
            return table;
        }
        /// <summary>
        /// Runs the same query as the one-argument overload, but Company comes from _regnskab
        /// instead of GlobalVar.ActiveId.
        /// </summary>
        public System.Data.DataTable GetSamleVareOnVareNr(string varenr, int _regnskab)
        {
            System.Data.DataTable table = new System.Data.DataTable("VareSamle");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM VareSamle WHERE Company='" + _regnskab.ToString() + "' AND SamleVareNr=@varenr ORDER BY LinieNr ";
            da.SelectCommand.Parameters.AddWithValue("@varenr", varenr ?? "");
            da.Fill(table);
            return table;
        }
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null)
                    da.Dispose();
                cn.Close();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        ~DBSamleVare()
        {
            Dispose(false);
        } 
    }
}
