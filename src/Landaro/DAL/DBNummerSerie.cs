/*
 * Wraps one SQL Server connection and data adapter for drawing, reading and updating numbers kept
 * in the NummerSerie table. The constructor opens both. Every method then reuses the same
 * da.SelectCommand, clearing its parameters and resetting CommandType and CommandText first, so
 * calls on one instance must not overlap. The stored-procedure methods turn any exception into a 0
 * result, while the plain-query readers let exceptions reach the caller. Dispose releases the
 * adapter and closes the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.DAL
{
    public class DBNummerSerie : IDisposable
    {

        /// <summary>
        /// The constructor passes the connection and adapter by reference to the open helper, and
        /// every method afterwards runs through da.SelectCommand.
        /// </summary>
        SqlConnection cn;
        SqlDataAdapter da;
        /// <summary>
        /// This select text goes to the open helper when the adapter is built. Each method replaces
        /// CommandText before running, so this query does not stay active.
        /// </summary>
        string defaultSQL = "SELECT * FROM NummerSerie";

        Landaro.Utilities.LogFile objWLF = new Landaro.Utilities.LogFile(AppDomain.CurrentDomain.BaseDirectory);
        Landaro.Utilities.Database.clsConnectSqlServer sqlconnect = new Landaro.Utilities.Database.clsConnectSqlServer();
        Landaro.Utilities.clsSingleQuote objSQ = new Landaro.Utilities.clsSingleQuote();


        /// <summary>
        /// Must run before any other member is used, since all of them dereference
        /// da.SelectCommand.
        /// </summary>
        public DBNummerSerie()
        {
            // ***************************
            // n Connection to Database and define the scope of Update
            // ***************************
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBNummerSerie.cs DBNummerSerie");
        }

        public long Get_Next_TransAkt()
        { 
            long _nextTransakt = -1;
            try
            {
                // Without this, parameters left by an earlier method on the shared command would
                // also be sent to this procedure.
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Only Direction is set here, because the procedure supplies the value.
                da.SelectCommand.Parameters.Add("@Table1ID", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
                da.SelectCommand.CommandText = "dbo.Get_Next_TransAkt";
                da.SelectCommand.ExecuteNonQuery();
                // A DBNull output makes Convert.ToInt64 throw, and the catch then returns 0.
                _nextTransakt = Convert.ToInt64(da.SelectCommand.Parameters["@Table1ID"].Value);
            }
            catch (Exception ex)
            {
                string Error = ex.Message;
                _nextTransakt = 0;
            }

            return _nextTransakt;
        }

        public long Get_Next_identification_id()
        {
            long _nextTransakt = -1;
            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@Table1ID", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
                da.SelectCommand.CommandText = "dbo.Get_Next_TransAkt_Inven_Trans"; // metode som henter identificationId fra nummerseriné.
                da.SelectCommand.ExecuteNonQuery();
                _nextTransakt = Convert.ToInt64(da.SelectCommand.Parameters["@Table1ID"].Value);
            }
            catch (Exception ex)
            {
                string Error = ex.Message;
                _nextTransakt = 0;
            }

            return _nextTransakt;
        }

        /// <summary>
        /// Draws the next number from the series of the given company for the given name and
        /// module.
        /// </summary>
        public int NummerSerie_Next_No(int _company, string _bilagName, string _modul)
        {
            int retInt = -1;

            try
            {
                // The company, name and module together select the series. The procedure's scalar
                // result is the number handed back.
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.Parameters.Add("@company", System.Data.SqlDbType.Int).Value = _company;
                da.SelectCommand.Parameters.Add("@navn", System.Data.SqlDbType.NVarChar).Value = _bilagName;
                da.SelectCommand.Parameters.Add("@Modul", System.Data.SqlDbType.VarChar).Value = _modul;
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.CommandText = "dbo.NummerSerie_Next_No";
                // ExecuteScalar returns the first column of the first row, and the unboxing cast
                // needs an int. A null, DBNull or bigint result throws, and the catch returns 0.
                // For example, a scalar of 57 is returned as 57.
                retInt = (int)da.SelectCommand.ExecuteScalar();
            }
            catch (Exception ex)
            {
                string Error = ex.Message;
                retInt = 0;
            }
            return retInt;
        }

        /// <summary>
        /// Works like the three-argument overload, but the company is read from
        /// Landaro.Utilities.GlobalVar.ActiveId at call time.
        /// </summary>
        public int NummerSerie_Next_No(string _bilagName, string _modul)
        {
            int retInt = -1;

            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.Parameters.Add("@company", System.Data.SqlDbType.Int).Value = Landaro.Utilities.GlobalVar.ActiveId;
                da.SelectCommand.Parameters.Add("@navn", System.Data.SqlDbType.NVarChar).Value = _bilagName;
                da.SelectCommand.Parameters.Add("@Modul", System.Data.SqlDbType.VarChar).Value = _modul;
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.CommandText = "dbo.NummerSerie_Next_No";
                retInt = (int)da.SelectCommand.ExecuteScalar();
            }
            catch (Exception ex)
            {
                string Error = ex.Message;
                retInt = 0;
            }
            return retInt;
        }

        public int NummerSerie_NotUsed_No(int _company, string _bilagName, string _modul,int thisNo)
        {
            int retInt = -1;
            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.Parameters.Add("@company", System.Data.SqlDbType.Int).Value = _company;
                da.SelectCommand.Parameters.Add("@navn", System.Data.SqlDbType.NVarChar).Value = _bilagName;
                da.SelectCommand.Parameters.Add("@Modul", System.Data.SqlDbType.VarChar).Value = _modul;
                da.SelectCommand.Parameters.Add("@ThisNo", System.Data.SqlDbType.Int).Value = thisNo;
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.CommandText = "dbo.NummerSerie_NotUsed_No";
                retInt = (int)da.SelectCommand.ExecuteScalar();
            }
            catch (Exception ex)
            {
                string Error = ex.Message;
                retInt = 0;
            }
            return retInt;

        }

        /// <summary>
        /// Reads the stored Bilag value with a plain query instead of a procedure. There is no try
        /// here, so database errors propagate to the caller.
        /// </summary>
        public int NummerSerie_Current_No(int _company, string _serienavn, string _modul)
        {
            DataTable dtTable = new DataTable("Bilag");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT Bilag FROM NummerSerie WHERE Company=@Company AND SerieNavn=@SerieNavn  AND Modul=@Modul";
            da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int).Value = _company;
            // Null arguments become empty strings, so the query compares against an empty
            // SerieNavn or Modul.
            da.SelectCommand.Parameters.Add("@SerieNavn", System.Data.SqlDbType.NVarChar).Value = _serienavn ?? "";
            da.SelectCommand.Parameters.Add("@Modul", System.Data.SqlDbType.VarChar).Value = _modul ?? "";
            da.Fill(dtTable);
            int _nextNo = 0;
            // Rows[0] throws IndexOutOfRangeException when no row matches, and with several
            // matches only the first is read. ToString plus TryParse turns DBNull into 0 and a
            // stored 1042 into 1042.
            int.TryParse(dtTable.Rows[0]["Bilag"].ToString(), out _nextNo);
            return _nextNo;
        }


        /// <summary>
        /// Returns every column of the matching rows in a table named Bilag. The table is empty
        /// when nothing matches.
        /// </summary>
        public DataTable GetCurrentNummerSerie(int _company, string _bilagName, string _modul)
        {
            DataTable dt = new DataTable("Bilag");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM NummerSerie WHERE Company=@Company AND SerieNavn=@SerieNavn  AND Modul=@Modul";
            da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int).Value = _company;
            da.SelectCommand.Parameters.Add("@SerieNavn", System.Data.SqlDbType.NVarChar).Value = _bilagName ?? "";
            da.SelectCommand.Parameters.Add("@Modul", System.Data.SqlDbType.VarChar).Value = _modul ?? "";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Lists all series of one module for a company, sorted by SerieNavn.
        /// </summary>
        public DataTable GetNummerSerieByModul(int _company, string _modul)
        {
            DataTable dt = new DataTable("NummerSerie");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM NummerSerie WHERE Company=@Company AND Modul=@Modul ORDER BY SerieNavn";
            da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int).Value = _company;
            da.SelectCommand.Parameters.Add("@Modul", System.Data.SqlDbType.VarChar).Value = _modul ?? "";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Calls dbo.NummerSerie_Upd with the number to store and ignores any scalar it returns.
        /// The method returns -1 when the call completes and 0 when it throws.
        /// </summary>
        public int NummerSerie_Upd(int _company, string _bilagName, int _bilagNo, string _modul)
        {
            int retInt = -1;

            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int).Value = _company;
                da.SelectCommand.Parameters.Add("@Name", System.Data.SqlDbType.NVarChar).Value = _bilagName;
                da.SelectCommand.Parameters.Add("@Bilag", System.Data.SqlDbType.Int).Value = _bilagNo;
                da.SelectCommand.Parameters.Add("@Modul", System.Data.SqlDbType.VarChar).Value = _modul;
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.CommandText = "dbo.NummerSerie_Upd";
                da.SelectCommand.ExecuteScalar();
            }
            catch (Exception ex)
            {
                string Error = ex.Message;
                retInt = 0;
            }
            return retInt;
        }

        #region IDisposable Members
        /// <summary>
        /// Only the disposing path touches da and cn, because those managed objects may already be
        /// finalized when the finalizer calls this with false. cn.Close is called directly, so the
        /// constructor must have assigned cn.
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
            // Stops the finalizer from running after the resources were released explicitly.
            GC.SuppressFinalize(this);
        }
        ~DBNummerSerie()
        {
            Dispose(false);
        }
        #endregion 
    }
}
