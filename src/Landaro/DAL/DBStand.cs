/*
 * Queries the Stande table for the company in GlobalVar.ActiveId, through a SqlDataAdapter that
 * the constructor gets from DB_ToolBox.Open_DBConnection. GetStande returns all of that company's
 * rows, while StandFindes fills a table for one StandNummer and reports whether any row came back.
 * Both methods reuse the adapter's single SelectCommand, so calls on one instance run one after
 * another. Dispose disposes the adapter and closes the connection.
 */
using System;
using System.Windows;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class DBStand : IDisposable
    {
        SqlConnection cn;
        SqlDataAdapter da;
        String defaultSQL = "SELECT * FROM Stande";
        Landaro.Utilities.LogFile objWLF = new Landaro.Utilities.LogFile(AppDomain.CurrentDomain.BaseDirectory);
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();

        public DBStand()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBStand.cs DBStand");
        }
        public System.Data.DataTable GetStande()
        {
            System.Data.DataTable table = new System.Data.DataTable("Stande");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Stande  WHERE Company = " + GlobalVar.ActiveId.ToString();
            da.Fill(table);
            return table;
        }

        public Boolean StandFindes(int standnr)
        {
            // Starts as false, so an empty result returns false, while a query error throws before
            // the flag is returned.
            Boolean findes = false;
            System.Data.DataTable table = new System.Data.DataTable("Stande");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // No parameter is bound here; standnr is an int, so its decimal digits go straight
            // into the text, for example 12 gives "StandNummer = 12".
            da.SelectCommand.CommandText = "SELECT * FROM Stande  WHERE Company = " + GlobalVar.ActiveId.ToString()+" AND StandNummer = "+standnr.ToString();
            da.Fill(table);
            if (table.Rows.Count > 0)
            {
                findes = true;
            }
            return findes;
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

        ~DBStand()
        {
            Dispose(false);
        } 
    }
}
