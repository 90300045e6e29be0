/*
 * Appends timestamped lines to ProcessLog.txt or ErrorLog.txt in the folder LogFilePath names; a
 * failed process-log write is rerouted to the error log along with the exception message.
 */
using System;
using System.IO;

namespace ToolLib
{
    public static class LogFiles
    {
        /// <summary>
        /// Read on every write, so reassigning it redirects later entries.
        /// </summary>
        public static string LogFilePath = AppDomain.CurrentDomain.BaseDirectory;

        public static void WriteProcessLog(string message)
        {
            try
            {
                TextWriter tw = new StreamWriter(LogFilePath + "\\ProcessLog.txt", true);
                tw.WriteLine(DateTime.Now + ": " + message);
                tw.Flush();
                tw.Close();
                tw.Dispose();
            }
            catch (Exception ex)
            { WriteErrorLog("WriteProcessLog; " + ex.Message + ";; " + message); }
        }
        public static void WriteErrorLog(string message)
        {
            // Exceptions here are not caught and reach the caller.
            TextWriter tw = new StreamWriter(LogFilePath + "\\ErrorLog.txt", true);
            tw.WriteLine(DateTime.Now + ": " + message);
            tw.Flush();
            tw.Close();
            tw.Dispose();
        }
    }
}
