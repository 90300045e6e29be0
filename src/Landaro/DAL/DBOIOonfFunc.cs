using System;
using System.Data;

namespace Landaro.DAL
{
    /// <summary>
    /// Static wrappers around DBOIOConf; each call opens and disposes its own instance.
    /// Read and create failures are passed to the caller; save failures are reported as false.
    /// </summary>
    public class DBOIOonfFunc
    {
        public static DataTable GetOIOConfig()
        {
            // Starts as an empty table; a failed read is passed on to the caller rather than
            // returned as empty.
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
                    throw;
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
                    throw;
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
