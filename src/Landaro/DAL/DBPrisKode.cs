/*
 * Reads sale price codes and item sale prices for a company from VareSalgPrisKode and
 * VarePrisSalg. The constructor gets a connection and a single SqlDataAdapter from DB_ToolBox, and
 * every query method reuses that adapter: it clears the parameters, sets new command text and
 * fills a fresh DataTable. Because the methods share one SelectCommand, an instance serves one
 * call at a time. Dispose disposes the adapter and closes the connection.
 */
using Landaro.Utilities;
using Landaro.Utilities.Database;
using System;
using System.Data;
using System.Data.SqlClient;


namespace Landaro.DAL
{
    /// <summary>
    /// Summary description for DBPrisKode.
    /// </summary>
    public class DBPrisKode : IDisposable
    {
        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        private clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();

        private SqlConnection cn;
        private SqlDataAdapter da;

        private const string defaultSQL = "SELECT * FROM VareSalgPrisKode";

        public DBPrisKode()
        {
            // Sets cn and da through ref, and every query method below depends on da and its
            // SelectCommand being set here.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBPrisKode.cs DBPrisKode");
        }

        public DataTable GetAllVareSalgPrisKode(int company)
        {
            DataTable tabel = new DataTable("VareSalgPrisKode");

            // Clear current SELECT riges
            da.SelectCommand.Parameters.Clear();

            // Clearing comes before the new text because the adapter is shared, and parameters
            // from an earlier query such as @VareNr would otherwise stay on the command.
            da.SelectCommand.CommandType = CommandType.Text;
            // Company is an int and is written into the SQL text, so company 2 gives WHERE Company
            // = 2 ORDER BY PrisKode.
            da.SelectCommand.CommandText = "SELECT * FROM VareSalgPrisKode WHERE Company = " + company + " ORDER BY PrisKode";

            da.Fill(tabel);

            return tabel;
        }


        public DataTable GetAllVarePrisSalg()
        {
            DataTable tabel = new DataTable("VarePrisSalg");

            // Clear current SELECT riges
            da.SelectCommand.Parameters.Clear();

            da.SelectCommand.CommandType = CommandType.Text;
            // Returns the price rows of every item for the active company, sorted by VareNr and
            // then PrisKode, so each item's prices sit together.
            da.SelectCommand.CommandText = "SELECT * FROM VarePrisSalg WHERE Company='" + GlobalVar.ActiveId.ToString() + "' ORDER BY VareNr, PrisKode";

            da.Fill(tabel);

            return tabel;
        }

        public DataTable GetVareSalgPris(string _varenr)
        {
            DataTable tabel = new DataTable("VarePrisSalg");

            // Clear current SELECT riges
            da.SelectCommand.Parameters.Clear();

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM VarePrisSalg WHERE Company = " + GlobalVar.ActiveId.ToString() +
                " AND VareNr = @VareNr ORDER BY PrisKode";
            // A null item number is sent as an empty string, so the query compares VareNr with an
            // empty value instead of running with an unset parameter.
            da.SelectCommand.Parameters.AddWithValue("@VareNr", _varenr ?? string.Empty);

            da.Fill(tabel);

            return tabel;
        }

        /// <summary>
        /// Looks up one item's price for a given price code in a company passed by the caller
        /// rather than the active one.
        /// </summary>
        public DataTable GetVareSalgPris(string _varenr, string _priskode, int company)
        {
            DataTable tabel = new DataTable("VarePrisSalg");

            // Clear current SELECT riges
            da.SelectCommand.Parameters.Clear();

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM VarePrisSalg WHERE Company = " + company + " AND VareNr = @VareNr AND PrisKode = @PrisKode ";
            da.SelectCommand.Parameters.AddWithValue("@VareNr", _varenr ?? string.Empty);
            da.SelectCommand.Parameters.AddWithValue("@PrisKode", _priskode ?? string.Empty);

            da.Fill(tabel);

            return tabel;
        }
        /// <summary>
        /// Does the same lookup as the company overload, but for the active company, and narrows it
        /// further by Valuta; each null argument becomes an empty string.
        /// </summary>
        public DataTable GetVareSalgPris(string _varenr, string _priskode, string _valuta)
        {
            DataTable tabel = new DataTable("VarePrisSalg");

            // Clear current SELECT riges
            da.SelectCommand.Parameters.Clear();

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM VarePrisSalg WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND VareNr = @VareNr AND PrisKode = @PrisKode AND Valuta = @Valuta ";
            da.SelectCommand.Parameters.AddWithValue("@VareNr", _varenr ?? string.Empty);
            da.SelectCommand.Parameters.AddWithValue("@PrisKode", _priskode ?? string.Empty);
            da.SelectCommand.Parameters.AddWithValue("@Valuta", _valuta ?? string.Empty);

            da.Fill(tabel);

            return tabel;
        }


        #region "IDispose"

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null) { da.Dispose(); }
                // Close Connection
                cn.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running after an explicit dispose, since Dispose(true) has
            // already released the adapter and connection.
            GC.SuppressFinalize(this);
        }

        #endregion



        ~DBPrisKode()
        {
            Dispose(false);
        }
    }
}
