/*
 * Fetches the Dimensioner table through a short-lived DBDimensioner, so the connection is closed
 * when the call ends. If the query throws, the exception is caught and the empty table created
 * first is returned.
 */
using System;
using System.Data;


namespace Landaro.DAL
{
    /// <summary>
    /// Summary description for DBDimensionerFunc.
    /// </summary>
    public class DBDimensionerFunc
    {
        public static DataTable GetDimensioner()
        {
            DataTable dt = new DataTable();

            using (DBDimensioner DB = new DBDimensioner())
            {
                try
                {
                    dt = DB.GetDimensioner();
                }
                catch (Exception ex)
                {
                    string check = ex.Message;
                }
            }
            return dt;
        }
    }
}
