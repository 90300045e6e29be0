/*
 * Builds the path of a log file: a relative name is joined to the log folder, then the first
 * {format} pair in the combined path is replaced with the current time formatted by that pattern.
 */
using System;
using System.IO;

namespace Landaro.MailService
{
    [Serializable()]
    public class LoggingConfig
    {
        private bool _enabled;
        private string _filename;

        /// <summary>
        /// Defaults: logging off, and a name that becomes one file per day, such as the current
        /// date in yyyy-MM-dd form followed by .txt.
        /// </summary>
        public LoggingConfig()
        {
            this._enabled = false;
            this._filename = "{yyyy-MM-dd}.txt";
        }

        public bool Enabled
        {
            get { return this._enabled; }
            set { this._enabled = value; }
        }

        public string Filename
        {
            get { return this._filename; }
            set { this._filename = value; }
        }

        public static string GetActualLogFilepath(string filename, string log_path)
        {
            if (!Path.IsPathRooted(filename))
                filename = Path.Combine(log_path, filename);

            // The search runs on the combined path, so only the first brace pair is used. A '{' as
            // the last character, or one with no closing '}', leaves the path unchanged.
            int param_start = filename.IndexOf('{');
            if (param_start < 0 || param_start == filename.Length - 1)
                return filename;

            int param_end = filename.IndexOf('}', param_start + 1);
            if (param_end < 0)
                return filename;

            // For "C:\logs\{yyyy-MM-dd}.txt" the text between the braces, yyyy-MM-dd, is passed to
            // DateTime.Now.ToString. The braces themselves are dropped.
            return filename.Substring(0, param_start) +
                DateTime.Now.ToString(filename.Substring(param_start + 1, param_end - param_start - 1)) +
                filename.Substring(param_end + 1);
        }
    }
}
