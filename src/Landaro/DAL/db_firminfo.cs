/*
 * Reads and writes company records in the FIRMINFO and Companies tables through a SqlDataAdapter
 * that the caller supplies. Each call clears and rewrites the adapter's SelectCommand or
 * InsertCommand. db_firminfo holds the raw queries and lets exceptions propagate. db_firminfo_func
 * wraps each call in a using block and a try/catch that logs the failure and returns a fallback
 * value. Its typed getters fetch the active company's FIRMINFO row through GetFirmInfo and read a
 * column only when exactly one row came back.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace Landaro.DAL
{
    /// <summary>
    /// Keeps no fields. Implementing IDisposable is what lets db_firminfo_func create it in using
    /// blocks.
    /// </summary>
    public class db_firminfo : IDisposable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public db_firminfo()
        {
        }

        /// <summary>
        /// Use to retrieve information about CompanyNo (For Sql-Server (MSDE))
        /// </summary>
        /// <param name="da">SQLDataAdapter</param>
        /// <returns>DataTable</returns>
        public DataTable GetFirmInfo(SqlDataAdapter da)
        {
            DataTable results = new DataTable("FIRMINFO");
            // The adapter is passed in and reused across calls, so parameters left from an earlier
            // query are removed first; otherwise they would be sent along with this query.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM FIRMINFO WHERE Company=@Company";
            // The company comes from the global active id rather than from an argument, so every
            // caller of GetFirmInfo gets the same company's row.
            da.SelectCommand.Parameters.AddWithValue("@Company", Landaro.Utilities.GlobalVar.ActiveId.ToString());
            // Fill builds the columns from the result set; a company with no FIRMINFO row yields a
            // table with zero rows.
            da.Fill(results);
            return results;
        }

        /// <summary>
        /// Use to retrieve ALL information about CompanyNumbers (For Sql-Server (MSDE))
        /// </summary>
        public DataTable get_all_firmInfo (SqlDataAdapter da)
        {
            DataTable results = new DataTable("FIRMINFO");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM FIRMINFO ORDER BY Company";
            da.Fill(results);
            return results;
        }

        /// <summary>
        /// Use to create CompanyNumber in FIRMINFO, Used by: db_firminfo_func.cs (For Sql-Server (MSDE))
        /// </summary>
        public bool OpretFirmInfo(int id, string name, SqlDataAdapter da)
        {
            DataTable results = new DataTable("FIRMINFO");
            // Valuta and StdMomsKode are not taken from the caller: a new company always starts
            // with currency "DKK" and tax code 0.
            string SqlSentence = "INSERT INTO FIRMINFO (Company, Navn, Valuta, StdMomsKode) VALUES(@Company, @Navn, @Valuta, @Moms)";
            // Requires the caller to have set da.InsertCommand; if it is null this throws
            // NullReferenceException, which the wrapper catches.
            da.InsertCommand.Parameters.Clear();
            da.InsertCommand.CommandType = CommandType.Text;
            da.InsertCommand.CommandText = SqlSentence;
            System.Data.SqlClient.SqlParameter spReturn;
            spReturn = da.InsertCommand.Parameters.Add("@Company", SqlDbType.Int);
            spReturn.Direction = ParameterDirection.Input;
            spReturn.Value = id;

            SqlParameter spReturn1;
            spReturn1 = da.InsertCommand.Parameters.Add("@Navn", SqlDbType.VarChar);
            spReturn1.Direction = ParameterDirection.Input;
            spReturn1.Value = name;

            SqlParameter spReturn2;
            spReturn2 = da.InsertCommand.Parameters.Add("@Valuta", SqlDbType.VarChar);
            spReturn2.Direction = ParameterDirection.Input;
            spReturn2.Value = "DKK";

            SqlParameter spReturn3;
            spReturn3 = da.InsertCommand.Parameters.Add("@Moms", SqlDbType.Int);
            spReturn3.Direction = ParameterDirection.Input;
            spReturn3.Value = 0;

            // Update runs InsertCommand once for each row in the Added state, so this single blank
            // row triggers exactly one INSERT. The row's contents do not matter, because every
            // parameter carries a fixed Value instead of a source column.
            results.Rows.Add(results.NewRow());
            da.Update(results); //Dette gør at den indsætter i db

            // True whenever Update returns; a failed insert throws instead, so false only comes
            // from the wrapper.
            return true;
        }

        /// <summary>
        /// Use to retrieve all CompanyNumbers from Companies.mdf (For Sql-Server (MSDE))
        /// </summary>
        public DataTable get_all_companies(SqlDataAdapter da)
        {
            DataTable results = new DataTable("Companies");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Companies ";
            da.Fill(results);
            return results;
        }


        /// <summary>
        /// Looks up a company's name in Companies by id. Returns the NAME column of the first
        /// matching row, or an empty string when none matches.
        /// </summary>
        public string get_company_name(int company, SqlDataAdapter da)
        {
            DataTable results = new DataTable("Companies");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Companies WHERE id = @id";
            // Bound as a typed Int parameter, so the id is compared as a number.
            da.SelectCommand.Parameters.Add("@id", SqlDbType.Int).Value = company;
            da.Fill(results);
            if (results.Rows.Count != 0) return results.Rows[0]["NAME"].ToString();
            return "";
        }


        /// <summary>
        /// The adapter given to each method is not disposed here; it stays owned by the caller.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                if (disposing)
                {}
                disposing = true;
            }
        }
    }

    /// <summary>
    /// Static entry points over db_firminfo that turn exceptions into a logged error plus a
    /// fallback. Callers get false, an empty table, an empty name, -1 or a default color instead of
    /// an exception.
    /// </summary>
    public class db_firminfo_func
    {
        /// <summary>
        /// Use to create a CompanyNumber via the class dbFirminfo.cs -> OpretFirmInfo  (For Sql-Server (MSDE))
        /// </summary>
        public static bool OpretFirmInfo(int id, string name, System.Data.SqlClient.SqlDataAdapter da)
        {
            // Starts as false and stays false if the insert throws.
            bool ok = false;
            using (db_firminfo _firmInfo = new db_firminfo())
            {
                try
                {
                    ok = _firmInfo.OpretFirmInfo(id, name, da);
                }
                catch (Exception ex)
                {
                    // The log id is the current time with "/" and spaces turned into "_" and ":"
                    // removed, so a time part 10:15:30 becomes 101530.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_firminfo_func.cs OpretFirmInfo(id, name, da) (#db_firminfo_func)", ex, "");
                }
            }
            return ok;
        }

        /// <summary>
        /// Use this function to retrieve information about CompanyNo (For Sql-Server (MSDE))
        /// </summary>
        public static System.Data.DataTable GetFirmInfo(System.Data.SqlClient.SqlDataAdapter da)
        {
            // The fallback table has no columns and no rows, so callers must check Rows.Count
            // before indexing.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (db_firminfo _firmInfo = new db_firminfo())
            {
                try
                {
                    dt = _firmInfo.GetFirmInfo(da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_firminfo_func.cs GetFirmInfo(da) (#db_firminfo_func)", ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Use to retrieve ALL information about CompanyNumbers (For Sql-Server (MSDE))
        /// </summary>
        public static System.Data.DataTable get_all_firmInfo(System.Data.SqlClient.SqlDataAdapter da)
        {
            // Same fallback as GetFirmInfo: an empty table with no columns when the query fails.
            System.Data.DataTable dt = new System.Data.DataTable();
            using (db_firminfo _firmInfo = new db_firminfo())
            {
                try
                {
                    dt = _firmInfo.get_all_firmInfo(da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_firminfo_func.cs get_all_firmInfo(da) (#db_firminfo_func)", ex, "");
                }
            }
            return dt;
        }


        /// <summary>
        /// Reads the active company's StdMomsKode. Returns -1 when the lookup yields zero rows or
        /// several rows, or when the value cannot be cast.
        /// </summary>
        public static int GetFirmInfoStdMomsKode(int AId, System.Data.SqlClient.SqlDataAdapter da)
        {
            int r = -1;
            System.Data.DataTable dt = GetFirmInfo(da);
            if (dt.Rows.Count == 1)
            {
                try
                {
                    // A DBNull or non-int value makes the unboxing cast throw; the error is logged
                    // and r keeps -1.
                    r = (int)dt.Rows[0]["StdMomsKode"];
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_firminfo_func.cs GetFirmInfoStdMomsKode(AId, da) (#db_firminfo_func)", ex, "");
                }
            }
            return r;
        }

        /// <summary>
        /// Reads the active company's Valuta. Returns an empty string for zero or several rows, a
        /// failed lookup, or a DBNull value, which the cast rejects.
        /// </summary>
        public static string GetFirmInfoStdValuta(int AId, System.Data.SqlClient.SqlDataAdapter da)
        {
            string r = "";
            System.Data.DataTable dt = GetFirmInfo(da);
            if (dt.Rows.Count == 1)
            {
                try
                {
                    r = (string)dt.Rows[0]["Valuta"];
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_firminfo_func.cs GetFirmInfoStdValuta(AId, da) (#db_firminfo_func)", ex, "");
                }
            }
            return r;
        }

        public static System.Drawing.Color GetFirmInfoColor(int AId, System.Data.SqlClient.SqlDataAdapter da)
        {
            // Fully opaque default of red 0, green 200, blue 255. It is kept when there is not
            // exactly one row, when the stored value is 0, or when reading fails.
            System.Drawing.Color c = System.Drawing.Color.FromArgb(0, 200, 255);
            System.Data.DataTable dt = GetFirmInfo(da);
            if (dt.Rows.Count == 1)
            {
                try
                {
                    // The stored int is read as packed ARGB. For example, -16776961 (0xFF0000FF)
                    // gives opaque blue, while 255 gives blue with alpha 0, which is fully
                    // transparent.
                    if ((int)dt.Rows[0]["color"] != 0) c = System.Drawing.Color.FromArgb((int)dt.Rows[0]["color"]);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_firminfo_func.cs GetFirmInfoColor(Aid, da) (#db_firminfo_func)", ex, "");
                }
            }
            return c;
        }

        /// <summary>
        /// Use to retrieve all CompanyNumbers from Companies.mdf (For Sql-Server (MSDE))
        /// </summary>
        public static System.Data.DataTable get_all_companies(SqlDataAdapter da)
        {
            // An empty table with no columns is returned if the Companies query throws.
            DataTable dt = new DataTable();
            using (db_firminfo _firmInfo = new db_firminfo())
            {
                try
                {
                    dt = _firmInfo.get_all_companies(da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_firminfo_func.cs get_all_companies(da) (#get_all_companies)", ex, "");
                }
            }
            return dt;
        }


        /// <summary>
        /// Returns an empty string both when no company matches and when the query fails, so
        /// callers cannot tell the two apart.
        /// </summary>
        public static string get_company_name(int company, System.Data.SqlClient.SqlDataAdapter da)
        {
            string name = "";
            using (db_firminfo _firmInfo = new db_firminfo())
            {
                try
                {
                    name = _firmInfo.get_company_name(company, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_firminfo_func.cs get_company (#get_company)", ex, "");
                }
            }
            return name;
        }
    }
}
