/*
 * Looks up KONTBUY rows for the active company, either all of them or only those whose inclusive
 * From/To group ranges contain given group numbers. The constructor opens the shared connection
 * and adapter with a default query. Each method then rewrites the adapter's SelectCommand and
 * fills a new DataTable, and Dispose closes the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class DBKøbskontering : IDisposable
    {
        private SqlConnection cn;
        private SqlDataAdapter da;

        private string defaultSQL = "SELECT * FROM KONTBUY ";

        #region Dataservices Dispose and constructors
        #region constructors

        public DBKøbskontering()
        {
            // Assigns cn and da through the ref arguments, and every method below depends on
            // da.SelectCommand existing afterwards.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBKøbskontering.cs DBKøbskontering");
        }

        #endregion

        #endregion

        #region returns all

        public DataTable GetKøbskonteringer()
        {
            //Create a Table
            DataTable table = new DataTable("KONTBUY");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Sorting by the lower bound FraVareGruppe lists the ranges in ascending order.
            da.SelectCommand.CommandText =
                "SELECT * FROM KONTBUY WHERE " +
                "Company = " + GlobalVar.ActiveId.ToString() + " ORDER BY FraVareGruppe";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetKøbskonteringskonti(int Varegruppe, int Kregruppe)
        {
            //Create a Table
            DataTable table = new DataTable("KONTBUY");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // A row matches only when both values fall inside its inclusive ranges. For example,
            // Varegruppe 25 and Kregruppe 3 match a row with FraVareGruppe 20, TilVareGruppe 29,
            // FraKreditorGruppe 1 and TilKreditorGruppe 5, but not a row whose
            // FraVareGruppe–TilVareGruppe range is 30–39. Overlapping rows all come back, in no
            // set order.
            da.SelectCommand.CommandText =
                "SELECT * FROM KONTBUY WHERE " +
                "Company = " + GlobalVar.ActiveId.ToString() + 
                " AND ((" + Varegruppe.ToString() + " >= FraVareGruppe) AND " +
                "(" + Varegruppe.ToString() + " <= TilVareGruppe) "+
                "AND ("+ Kregruppe.ToString() +" >= FraKreditorGruppe) AND " +
                "("+Kregruppe.ToString()+" <= TilKreditorGruppe )) ";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable CheckKøbskonteringskontiVare(int Varegruppe)
        {
            //Create a Table
            DataTable table = new DataTable("KONTBUY");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Checks only the FraVareGruppe–TilVareGruppe range, so any row covering Varegruppe
            // matches whatever its FraKreditorGruppe–TilKreditorGruppe range is. An empty table
            // means no row covers the value.
            da.SelectCommand.CommandText =
                "SELECT * FROM KONTBUY WHERE " +
                "Company = " + GlobalVar.ActiveId.ToString() +
                " AND ((" + Varegruppe.ToString() + " >= FraVareGruppe) AND " +
                "(" + Varegruppe.ToString() + " <= TilVareGruppe)) ";

            //Fill the table
            da.Fill(table);

            return table;
        }
        #endregion
        #region IDispose lag

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The adapter is disposed only when it was assigned, and the connection is closed
                // rather than disposed. When disposing is false, nothing is done.
                if (da != null)
                    da.Dispose();

                cn.Close();
            }
        }

        #region IDisposable Members

        // Implement IDisposable
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // Stops the finalizer from running later once Dispose has been called explicitly.
            GC.SuppressFinalize(this);
        }

        #endregion
        // Destructor
        ~DBKøbskontering()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(false);
        }
        #endregion
    }
}
