/*
 * Appends text lines to log files with fixed names. The process, import-error and error logs go to
 * one folder given to the constructor, and the missing, move and pick item logs go to the folder
 * of a path passed with each call. Each write opens its file in append mode, writes and closes it,
 * so no file stays open between calls. The Is...FileHere methods check for the same file names
 * that the matching writers use.
 */
using System;
using System.IO;

namespace Landaro.Utilities
{
    public class LogFile
    {
        /// <summary>
        /// Static, so constructing any LogFile changes the folder for every instance.
        /// </summary>
        private static string StartupPath;

        public LogFile(string Path)
        {
            StartupPath = Path;
        }
        public void WriteProcessLog(string message)
        {
            try
            {
                using (TextWriter tsw = new StreamWriter(StartupPath + "\\ProcessLog.txt", true))
                {
                    // Each line is prefixed with DateTime.Now in the current culture's format.
                    tsw.WriteLine(DateTime.Now + ": " + message);
                    tsw.Flush();
                    tsw.Close();
                    tsw.Dispose();
                }
            }
            catch (Exception ex)
            {
                // A failed process-log write is recorded in ErrorLog.txt together with the message
                // that could not be written.
                WriteToErrorFile("WriteProcessLog; " + ex.Message + ";; " + message);
            }
        }
        public void WriteImportError(string message)
        {
            try
            {
                TextWriter tsw = new StreamWriter(StartupPath + "\\ImportError.txt", true);
                // Import errors are written without a timestamp, unlike the process and error
                // logs.
                tsw.WriteLine(message);
                tsw.Flush();
                tsw.Close();
                tsw.Dispose();
            }
            catch (Exception ex)
            {
                // Failures are logged with the WriteImportError label, so in ErrorLog.txt they
                // can be told apart from process-log failures.
                WriteToErrorFile("WriteImportError; " + ex.Message + ";; " + message);
            }
        }
        public void WriteToErrorFile(string message)
        {
            // Has no catch, so if ErrorLog.txt can't be written the exception reaches the caller,
            // including WriteProcessLog and WriteImportError when they fall back here.
            TextWriter tsw = new StreamWriter(StartupPath + "\\ErrorLog.txt", true);
            tsw.WriteLine(DateTime.Now + ": " + message);
            tsw.Flush();
            tsw.Close();
            tsw.Dispose();
        }

        public void WriteToMissingItem(string message, string path)
        {
            int pathStrLgt = path.LastIndexOf(@"\");
            string folderPath = path.Substring(0, pathStrLgt) + @"\";

            TextWriter tsw = new StreamWriter(folderPath + @"\MisItemLog.txt", true);
            tsw.WriteLine(message);
            tsw.Flush();
            tsw.Close();
            tsw.Dispose();
        }

        public static bool IsMissingItemFileHere(string path)
        {
            bool returBool = false;

            int pathStrLgt = path.LastIndexOf(@"\");
            string folderPath = path.Substring(0, pathStrLgt) + @"\";

            // Checks the same folder and file name that WriteToMissingItem writes to.
            if (File.Exists(folderPath + @"\MisItemLog.txt"))
            {
                returBool = true;
            }
            else
            {
                returBool = false;
            }

            return returBool;
        }

        public void WriteToMissingItemMove(string message, string path)
        {
            int pathStrLgt = path.LastIndexOf(@"\");
            string folderPath = path.Substring(0, pathStrLgt) + @"\";

            // Uses the same folder rule as WriteToMissingItem, with its own file for move entries.
            TextWriter tsw = new StreamWriter(folderPath + @"\MovItemLog.txt", true);
            tsw.WriteLine(message);
            tsw.Flush();
            tsw.Close();
            tsw.Dispose();
        }

        public static bool IsMissingItemMoveFileHere(string path)
        {
            bool returBool = false;

            int pathStrLgt = path.LastIndexOf(@"\");
            string folderPath = path.Substring(0, pathStrLgt) + @"\";

            if (File.Exists(folderPath + @"\MovItemLog.txt"))
            {
                returBool = true;
            }
            else
            {
                returBool = false;
            }

            return returBool;
        }

        public void WriteToMissingItemPick(string message, string path)
        {
            int pathStrLgt = path.LastIndexOf(@"\");
            string folderPath = path.Substring(0, pathStrLgt) + @"\";

            // Uses the same folder rule, with its own file for pick entries.
            TextWriter tsw = new StreamWriter(folderPath + @"\PickItemLog.txt", true);
            tsw.WriteLine(message);
            tsw.Flush();
            tsw.Close();
            tsw.Dispose();
        }

        public static bool IsMissingItemPickFileHere(string path)
        {
            bool returBool = false;

            int pathStrLgt = path.LastIndexOf(@"\");
            string folderPath = path.Substring(0, pathStrLgt) + @"\";

            if (File.Exists(folderPath + @"\PickItemLog.txt"))
            {
                returBool = true;
            }
            else
            {
                returBool = false;
            }

            return returBool;
        }

    }
}
