using System.Data;
using System;

namespace Landaro.DAL
{
    /// <summary>
    /// Wraps DBSamleVare so that callers get a table back even when the query throws.
    /// </summary>
    public class DBSamleVareFunc
    {
        public static DataTable GetAllSamleVare(string varenr)
        {
            // Starts with an empty table, so a failed query returns zero rows instead of null.
            DataTable dt = new DataTable();
            using (DBSamleVare gtps4301 = new DBSamleVare())
            {
                try
                {
                    dt = gtps4301.GetAllSamleVare(varenr);
                }
                catch (Exception ex) {
                    // The exception is swallowed here, and the caller cannot tell a failed query
                    // from a kit with no lines.
                    string a = ex.Message;
                }
            }
            return dt;
        }
        public static DataTable GetSamleVareOnVareNr(string varenr)
        {
            DataTable dt = new DataTable();
            // The using block closes the connection after each call, whether the query succeeded
            // or threw.
            using (DBSamleVare gtps4301 = new DBSamleVare())
            {
                try
                {
                    dt = gtps4301.GetSamleVareOnVareNr(varenr);
                }
                catch (Exception ex)
                {
                    string a = ex.Message;
                }
            }
            return dt;
        }
        public static DataTable GetSamleVareOnVareNr(string varenr, int _regnskab)
        {
            DataTable dt = new DataTable();
            using (DBSamleVare gtps4301 = new DBSamleVare())
            {
                try
                {
                    dt = gtps4301.GetSamleVareOnVareNr(varenr, _regnskab);
                }
                catch (Exception ex)
                {
                    string a = ex.Message;
                }
            }
            return dt;
        }
    }
}
