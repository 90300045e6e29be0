using System;
using System.IO;

namespace com.landaro.diagnostics
{
    public enum LogType { Info, Warning, Error }

    /// <summary>
    /// Appends time-stamped lines to one log file in the Log folder beside the program.
    /// </summary>
    public class Log
    {
        private readonly string fileName;

        public Log(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// A new file name for the given prefix, e.g. OIO_20240131_142501.log, in the Log folder.
        /// </summary>
        public static string GetNewFileName(string prefix)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            return Path.Combine(folder, prefix + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log");
        }

        public void Write(LogType type, string message)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                File.AppendAllText(fileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + type + ": " + message + Environment.NewLine);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }
}
