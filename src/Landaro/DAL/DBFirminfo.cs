/*
 * Reads and creates FIRMINFO rows for the active company and offers them through static helpers.
 * DBFirminfo gets its connection and data adapter in its constructor. Each DBFirminfoFunc helper
 * creates one DBFirminfo in a using block, runs one query or insert, and lets Dispose close the
 * connection. The read helpers all call GetFirmInfo, which filters on GlobalVar.ActiveId. They
 * fall back to a fixed default when the result is not exactly one row or the column can't be cast,
 * since exceptions are caught rather than passed on.
 */
using System.Data.SqlClient;
using System.Data;
using System;
using Landaro.Utilities.Database;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class DBFirminfo : IDisposable
    {

        /// <summary>
        /// Set by reference in the constructor; every query and insert below relies on both.
        /// </summary>
        private SqlConnection cn;
        private SqlDataAdapter da;

        private string defaultSQL = "SELECT * FROM FIRMINFO";

        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        private clsConnectSqlServer sqlconnect = new clsConnectSqlServer();

        public DBFirminfo()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBFirminfo.cs DBFirminfo");
        }

        public DataTable GetFirmInfo()
        {
            DataTable dt = new DataTable("FIRMINFO");
            // The select command is reused across calls, so old parameters are cleared first;
            // without this a second call on the same instance would add @Company twice and fail.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM FIRMINFO WHERE Company = @Company";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Inserts one row with currency fixed to DKK and standard VAT code 0. Returns true on
        /// success, or false on any exception, and disposes the command either way.
        /// </summary>
        public bool OpretFirmInfo(int id, string name)
        {
            SqlCommand myCommand = new SqlCommand("Insert Into firminfo (Company,Navn, Valuta, StdMomsKode)  VALUES(@Company,@Navn,@Valuta,@Moms)  ", cn);

            SqlParameter param = myCommand.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = id;

            SqlParameter param2 = myCommand.Parameters.Add("@Navn", SqlDbType.VarChar);
            param2.Direction = ParameterDirection.Input;
            param2.Value = name;

            SqlParameter param3 = myCommand.Parameters.Add("@Valuta", SqlDbType.VarChar);
            param3.Direction = ParameterDirection.Input;
            param3.Value = "DKK";

            SqlParameter param4 = myCommand.Parameters.Add("@Moms", SqlDbType.Int);
            param4.Direction = ParameterDirection.Input;
            param4.Value = 0;

            try
            {
                myCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                string err = e.Message;
                return false;
            }
            finally
            {
                myCommand.Dispose();
            }
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Free other state (managed objects).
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

        /// <summary>
        /// Dispose(false) releases nothing, so cn and da are closed only through Dispose or a using
        /// block.
        /// </summary>
        ~DBFirminfo()
        {
            Dispose(false);
        }


    }

    public class DBFirminfoFunc
    {
        public static DataTable GetFirmInfo()
        {
            DataTable dt = new DataTable();
            using (DBFirminfo db = new DBFirminfo())
            {
                try
                {
                    dt = db.GetFirmInfo();
                }
                catch (Exception e)
                {
                    string err = e.Message;
                }
            }
            return (dt);
        }

        /// <summary>
        /// Returns -1 unless exactly one row comes back. A DBNull or non-int StdMomsKode makes the
        /// cast throw, which is caught and also leaves -1; for example, zero rows or two rows both
        /// give -1.
        /// </summary>
        public static int GetFirmInfoStdMomsKode(int AId)
        {
            int id = -1;
            DataTable dt = GetFirmInfo();
            if (dt.Rows.Count == 1)
            {
                try
                {
                    id = (int)dt.Rows[0]["StdMomsKode"];
                }
                catch (Exception e)
                {
                    string err = e.Message;
                }
            }
            return (id);
        }

        /// <summary>
        /// Same pattern as above, with an empty string as the fallback for a missing row or an
        /// unreadable Valuta.
        /// </summary>
        public static string GetFirmInfoStdValuta(int AId)
        {
            string id = "";
            DataTable dt = GetFirmInfo();
            if (dt.Rows.Count == 1)
            {
                try
                {
                    id = (string)dt.Rows[0]["Valuta"];
                }
                catch (Exception e)
                {
                    string err = e.Message;
                }
            }
            return (id);
        }

        public static bool OpretFirmInfo(int id, string name)
        {
            bool res = false;
            using (DBFirminfo db = new DBFirminfo())
            {
                try
                {
                    res = db.OpretFirmInfo(id,name);
                }
                catch (Exception e)
                {
                    string err = e.Message;
                }
            }
            return (res);
        }


        public static System.Drawing.Color GetFirmInfoColor(int AId)
        {
            // Kept when there is not exactly one row, the stored color is 0, or the column can't
            // be cast to int.
            System.Drawing.Color color = System.Drawing.Color.FromArgb(0, 200, 255);

            System.Data.DataTable dt = GetFirmInfo();
            if (dt.Rows.Count == 1)
            {
                try
                {
                    // FromArgb(int) reads the value as 32-bit ARGB with alpha in the high byte,
                    // e.g. -16776961 (0xFF0000FF) gives opaque blue.
                    if ((int)dt.Rows[0]["color"] != 0)
                        color = System.Drawing.Color.FromArgb((int)dt.Rows[0]["color"]);
                }
                catch (Exception e)
                {
                    string err = e.Message;
                }
            }
            return (color);
        }

    }
}
