/*
 * Reads import definitions from the ImportDef table for the active company. The constructor has
 * DB_ToolBox.Open_DBConnection open a connection and a data adapter seeded with a default SELECT.
 * Each query method then clears the adapter's SelectCommand parameters and overwrites its text
 * with a query built by concatenating the company id and the lookup value. It then fills a fresh
 * table named "ImportDef". An ORDER BY is appended only when the sort text passes IsSafeSortBy.
 * All queries reuse the one adapter, so an instance serves one call at a time and must be disposed
 * to release the adapter and close the connection.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Landaro.DAL
{
    /// <summary>
    /// Dispose() releases the adapter and closes the connection. The finalizer calls
    /// Dispose(false), which releases neither, so callers should wrap instances in using.
    /// </summary>
    public class DBImportDef : System.IDisposable
    {
        // Sql connetion
        System.Data.SqlClient.SqlConnection cn = null;
        // Sql data adapter
        System.Data.SqlClient.SqlDataAdapter da = null;
        // Standard SELECT til åbning af data adapter
        string defaultSQL = @"SELECT * FROM AbbKart";

        #region Konstruktionsfunktion
        /// <summary>
        /// Konstruktionsfunktion
        /// </summary>
        public DBImportDef()
        {
            // Åben connection, data adapter og kommando
            DB_ToolBox.Open_DBConnection(defaultSQL, ref this.cn, ref this.da, "DBImportDef.cs DBImportDef");
        }
        #endregion Konstruktionsfunktion

        // Tillad kun kolonnenavne, punktum, kommaer, klammer og mellemrum i sortering
        private static bool IsSafeSortBy(String sort_by)
        {
            // \w takes letters (also æ, ø, å), digits and underscore, so "Name DESC, [id]" matches
            // while "Name(1)" fails on the parentheses. An empty string fails because + needs at
            // least one character.
            return System.Text.RegularExpressions.Regex.IsMatch(sort_by, @"^[\w\s,\.\[\]]+$");
        }

        #region Hent relevante importdefinitioner
        /// <summary>
        /// Returns rows of the active company whose ImportType equals _type; for example, company 3
        /// and type 2 give WHERE Company = 3 AND ImportType= 2.
        /// </summary>
        public DataTable GetImportDefByType(int _type, String sort_by)
        {
            String sql = "SELECT * " +
                "FROM ImportDef " +
                "WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId + " AND ImportType= " + _type + " ";
            // A sort text that fails the pattern is dropped silently, and the rows come back in
            // the server's order with no error raised.
            if (!String.IsNullOrEmpty(sort_by) && IsSafeSortBy(sort_by))
                sql = sql + "ORDER BY " + sort_by + " ";

            DataTable dt = new DataTable("ImportDef");

            // Seed SelectCommand
            da.SelectCommand.Parameters.Clear();
            // Parameters are cleared first because the adapter is shared across calls; the new
            // text carries no parameters of its own.
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            // Tilpas datatable'en
            da.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Runs the same query as GetImportDefByType, taking the enum and sending its integer value
        /// as ImportType.
        /// </summary>
        public DataTable get_import_def_by_type(Landaro.Utilities.ImportDefType _type, String sort_by)
        {
            String sql = "SELECT * " +
            "FROM ImportDef " +
            "WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId + " AND ImportType= " + (int)_type + " ";

            if (!String.IsNullOrEmpty(sort_by) && IsSafeSortBy(sort_by))
                sql = sql + "ORDER BY " + sort_by + " ";

            DataTable dt = new DataTable("ImportDef");

            // Seed SelectCommand
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            // Tilpas datatable'en
            da.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Filters by id inside the active company, so an id that belongs to another company yields
        /// an empty table rather than its row.
        /// </summary>
        public DataTable GetImportDefBy_id(int id, String sort_by)
        {
            String sql = "SELECT * " +
                "FROM ImportDef " +
                "WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId + " AND id= " + id + " ";
            if (!String.IsNullOrEmpty(sort_by) && IsSafeSortBy(sort_by))
                sql = sql + "ORDER BY " + sort_by + " ";

            DataTable dt = new DataTable("ImportDef");

            // Seed SelectCommand
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            // Tilpas datatable'en
            da.Fill(dt);
            return dt;
        }
        #endregion Hent relevante importdefinitioner

        #region Protected Member Methods

        #region Protected Function - Dispose(bool disposing)
        /// <summary>
        /// Ryd op..
        /// </summary>
        /// <param name="disposing">True or False</param>
        protected void Dispose(bool disposing)
        {			// Hvis der gerne må frigøres...	
            // Only the explicit Dispose path frees the adapter and closes the connection; from the
            // finalizer nothing is touched.
            if (disposing)
            {// Frigiv adapter
                if (da != null) da.Dispose();
                // Luk connection
                cn.Close();
            }
        }
        #endregion

        #endregion

        #region Interface IDisposable - void Dispose()
        /// <summary>
        /// Frigør alle ressourcer. 
        /// </summary>
        public void Dispose()
        {
            // Frigør ressourcer
            Dispose(true);
            // Fjern opsamling
            GC.SuppressFinalize(this);
        }
        #endregion Interface IDisposable

        #region Destruktionsfunktion
        /// <summary>
        /// Destruktionsfunktion
        /// </summary>
        ~DBImportDef()
        {
            // Frigiv ressourcer
            Dispose(false);
        }
        #endregion Destruktionsfunktion

    }

}
