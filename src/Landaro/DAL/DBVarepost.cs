/*
 * Reads rows and per-item quantity totals from the Varepost table for the company held in
 * GlobalVar.ActiveId. DBVarepost owns one connection and adapter from DB_ToolBox.Open_DBConnection
 * and rewrites the adapter's shared SelectCommand for each query. DBVarepostFunc opens a fresh
 * instance per call inside a using block. The two wrappers handle errors differently: one returns
 * an empty table, the other rethrows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class DBVarepost : IDisposable
    {
        SqlConnection cn;
        SqlDataAdapter da;
        string defaultSQL = "SELECT * FROM Varepost ";

        #region Open/close connection
        public DBVarepost()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBVarepost.cs DBVarepost");
        }
        #endregion

        #region Get data
        public DataTable GetVarepostTable()
        {
            DataTable dt = new DataTable("Varepost");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Only rows with ID exactly -1 match, so the result carries the table's columns and at
            // most those rows. Company is passed as GlobalVar.ActiveId without conversion, unlike
            // the string form used below.
            da.SelectCommand.CommandText = "SELECT * FROM Varepost WHERE Company = @Company AND ID = -1 ORDER BY id";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);

            da.Fill(dt);
            return dt;
        }

        public DataTable GetVarePostAfTilGang(string _vareNo)
        {
            DataTable dt = new DataTable("VareBeholdning");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Sums Antal per LinieType: '0' goes into Afgang and '1' into Tilgang, and any other
            // type counts in neither. For lines (0, 2), (0, 3) and (1, 10), the single result row
            // holds Afgang 5 and Tilgang 10. An item with no rows yields an empty table, not
            // zeros.
            da.SelectCommand.CommandText = "SELECT VareNr, SUM(CASE WHEN LinieType='0' THEN Antal ELSE 0 END) AS 'Afgang', SUM(CASE WHEN LinieType='1' THEN Antal ELSE 0 END) AS 'Tilgang' " +
                                           "FROM Varepost " + 
                                           "WHERE Company=@Company AND VareNr=@VareNr " +
                                           "GROUP BY VareNr";
            da.SelectCommand.Parameters.AddWithValue("@Company", Convert.ToString(GlobalVar.ActiveId));
            da.SelectCommand.Parameters.AddWithValue("@VareNr", _vareNo ?? "");

            da.Fill(dt);
            return dt;
        }
        #endregion

        #region Close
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
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DBVarepost()
        {
            Dispose(false);
        }
        #endregion

    }

    public class DBVarepostFunc
    {
        public static DataTable GetVarepostTable()
        {
            DataTable dt = new DataTable();
            using (DBVarepost dbCtrl = new DBVarepost())
            {
                try
                {
                    dt = dbCtrl.GetVarepostTable();
                }
                catch (Exception ex)
                {
                    // The exception is swallowed without being logged or rethrown, so the caller
                    // receives the empty untitled table.
                    string exMsg = ex.Message;
                }
            }
            return dt;
        }

        public static DataTable GetVarePostAfTilGang(string _vareNo)
        {
            DataTable dt = new DataTable();
            using (DBVarepost dbCtrl = new DBVarepost())
            {
                try
                {
                    dt = dbCtrl.GetVarePostAfTilGang(_vareNo);
                }
                catch (Exception ex)
                {
                    string exMsg = ex.Message;
                    // Rethrowing with throw keeps the original stack trace. The using block still
                    // disposes the instance as the exception leaves, and the caller must handle
                    // the failure.
                    throw;
                }
            }
            return dt;
        }
    }

    
}
