using System;
using System.Data;

namespace Landaro.DAL
{
    /// <summary>
    /// Static wrappers around DBOIOConf; each call opens and disposes its own instance, and
    /// failures are swallowed rather than passed to the caller.
    /// </summary>
    public class DBOIOonfFunc
    {
        public static DataTable GetOIOConfig()
        {
            // Starts as an empty table so the caller gets an empty table, never null, when the
            // read throws.
            DataTable dt = new DataTable();
            using (DBOIOConf objOIO = new DBOIOConf())
            {
                try
                {
                    dt = objOIO.GetOIOConfig();
                }
                catch (Exception ex)
                {
                    string mess = ex.Message;
                }
            }
            return dt;
        }
        public static void CreateOIOConfig()
        {
            using (DBOIOConf objOIO = new DBOIOConf())
            {
                try
                {
                    objOIO.CreateOIOConfig();
                }
                catch (Exception ex)
                {
                    string mess = ex.Message;
                }
            }
        }
        public static bool SaveOIOConfig(DataRow drow)
        {
            // Stays false if the save throws, so false covers both a refused save and an
            // exception.
            bool result = false;
            using (DBOIOConf objOIO = new DBOIOConf())
            {
                try
                {
                    result = objOIO.SaveOIOConfig(drow);
                }
                catch (Exception ex)
                {
                    string mess = ex.Message;
                }
            }
            return result;
        }
    }
}
