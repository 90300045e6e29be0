using System.Data;
using System;

namespace Landaro.DAL
{
    /// <summary>
    /// Wraps DBSamleVare; a query that throws passes its exception on to the caller.
    /// </summary>
    public class DBSamleVareFunc
    {
        public static DataTable GetAllSamleVare(string varenr)
        {
            // Starts with an empty table; a failed query throws instead of returning it.
            DataTable dt = new DataTable();
            using (DBSamleVare gtps4301 = new DBSamleVare())
            {
                try
                {
                    dt = gtps4301.GetAllSamleVare(varenr);
                }
                catch (Exception ex) {
                    // The exception is passed on, so the caller can tell a failed query
                    // from a kit with no lines.
                    string a = ex.Message;
                    throw;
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
                    throw;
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
                    throw;
                }
            }
            return dt;
        }
    }
}
