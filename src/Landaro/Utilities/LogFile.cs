using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Landaro.Utilities
{
    /// <summary>
    /// Denne class kan bruges til at lave en fil lokalt som er tom eller inderholder data der er blevet smidt oi fra databasen
    /// </summary>
    public class LogFile
    {
        /// <summary>
        /// Set by the constructor; each LogFile writes to its own folder.
        /// </summary>
        private string StartupPath;

        #region constructorLogFile
        public LogFile(string Path)
        {
            StartupPath = Path;
        }
        #endregion constructorLogFile

        #region WriteProcessLog
        /// <summary>
        /// Appends a time-stamped line to ProcessLog.txt under StartupPath. On failure it writes to
        /// ErrorLog.txt, which can throw again, because WriteToErrorFile has no catch.
        /// </summary>
        public void WriteProcessLog(string message)
        {
            try
            {
                using (TextWriter twAppLog = new StreamWriter(StartupPath + "\\ProcessLog.txt", true))
                {
                    twAppLog.WriteLine(System.DateTime.Now + ": " + message);
                    twAppLog.Flush();
                    twAppLog.Close();
                    twAppLog.Dispose();
                }
            }
            catch (Exception ex)
            {
                WriteToErrorFile("WriteProcessLog; " + ex.Message + ";; " + message);
            }
        }
        /// <summary>
        /// Bruges som logfile for import. Funktionen skriver automatisk tidspunktet foran den tekst der bliver sendt med.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="file_name"></param>
        /// <param name="path"></param>
        public static void WriteProcessLog(string message, string file_name, string path) // denne bruges af import. file_name = en eller anden import fil, path let nok lig med usapp.###
        {
            /* Get folder name */
            int pos = path.LastIndexOf("\\");
            // The folder is whatever comes before the last backslash in path. A path with no
            // backslash gives -1 here and Substring throws outside the try.
            string getDir = path.Substring(0, pos) + "\\";

            try
            {
                // The trailing backslash makes Directory point at getDir itself, so this creates
                // the folder if it is missing.
                System.IO.FileInfo fi = new System.IO.FileInfo(getDir + "\\");
                fi.Directory.Create();

                TextWriter twAppLog;
                twAppLog = new StreamWriter(getDir + "\\" + file_name, true);
                // Invariant format like "2025-03-24|14:05:09:123|" so lines sort by time whatever
                // the machine culture.
                twAppLog.WriteLine(System.DateTime.Now.ToString("yyyy-MM-dd|HH:mm:ss:fff|", CultureInfo.InvariantCulture) + ": " + message);
                twAppLog.Flush();
                twAppLog.Close();
                twAppLog.Dispose();

            }
            catch (Exception ex)
            {
                WriteToErrorFile("WriteProcessLog; " + ex.Message + ";; " + message, getDir);
            }
        }

        /// <summary>
        /// Appends the message as given, with no timestamp, to ImportError.txt.
        /// </summary>
        public void WriteImportError(string message)
        {
            try
            {
                TextWriter twAppLog;
                twAppLog = new StreamWriter(StartupPath + "\\ImportError.txt", true);
                twAppLog.WriteLine(message);
                twAppLog.Flush();
                twAppLog.Close();
                twAppLog.Dispose();
            }
            catch (Exception ex)
            {
                WriteToErrorFile("WriteImportError; " + ex.Message + ";; " + message);
            }
        }
        #endregion WriteProcessLog

        #region WriteToErrorFile
        /// <summary>
        /// Bruges til import. Funktionen genererer log filen som bruges til import. Det er den samme som for WriteProcessLog. Lavet pga WriteProcessLog ændres.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="path"></param>
        public static void WriteToErrorFile(string message, string path)
        {
            // Creates the error sub-folder under path before appending a time-stamped line to
            // error\ErrorLog.txt. Any failure here propagates to the caller.
            System.IO.FileInfo fi = new System.IO.FileInfo(path + "\\error\\");
            fi.Directory.Create();

            TextWriter twAppLog;
            twAppLog = new StreamWriter(path + "\\error\\ErrorLog.txt", true);
            twAppLog.WriteLine(System.DateTime.Now + ": " + message);
            twAppLog.Flush();
            twAppLog.Close();
            twAppLog.Dispose();
        }
        /// <summary>
        /// Writes to StartupPath, so it needs a LogFile constructed first; any failure propagates.
        /// </summary>
        public void WriteToErrorFile(string message)
        {
            TextWriter twAppLog;
            twAppLog = new StreamWriter(StartupPath + "\\ErrorLog.txt", true);
            twAppLog.WriteLine(System.DateTime.Now + ": " + message);
            twAppLog.Flush();
            twAppLog.Close();
            twAppLog.Dispose();
        }        
        #endregion WriteToErrorFile  

        #region WriteToMissingItem
        /// <summary>
        /// Denne her bruges til fejlfinding. Den smider alle der mangler i import til c:\temp\ usappre_....\MisItemLog.txt
        /// </summary>
        /// <param name="message"></param>
        /// <param name="path"></param>
        public void WriteToMissingItem(string message, string path)
        {
            /* Get folder name */
            int pos = path.LastIndexOf("\\");
            // Writes next to the file named by path; the doubled backslash in the final name is
            // accepted by Windows.
            string getDir = path.Substring(0, pos) + "\\";

            TextWriter twAppLog;
            twAppLog = new StreamWriter(getDir + "\\MisItemLog.txt", true);
            twAppLog.WriteLine(message);
            twAppLog.Flush();
            twAppLog.Close();
            twAppLog.Dispose();
        }
        // Check if MisItemLog.txtt is in the folder.       
        public static bool IsMissingItemFileHere(string path)
        {
            bool _fileExists = false;

            // Looks in the same folder that WriteToMissingItem writes to, so the two must be given
            // the same path.
            int pos = path.LastIndexOf("\\");
            string getDir = path.Substring(0, pos) + "\\";
            if (File.Exists(getDir + "\\MisItemLog.txt"))
            {                
                _fileExists = true;
            }
            else
            {
                _fileExists = false;
            }

            return _fileExists;
        }

        /// <summary>
        /// Denne her bruges til fejlfinding. Den smider alle der mangler i import til c:\temp\ usappre_....\MovItemLog.txt
        /// </summary>
        /// <param name="message"></param>
        /// <param name="path"></param>
        public void WriteToMissingItemMove(string message, string path)
        {
            /* Get folder name */
            int pos = path.LastIndexOf("\\");
            string getDir = path.Substring(0, pos) + "\\";

            TextWriter twAppLog;
            twAppLog = new StreamWriter(getDir + "\\MovItemLog.txt", true);
            twAppLog.WriteLine(message);
            twAppLog.Flush();
            twAppLog.Close();
            twAppLog.Dispose();
        }
        // Check if movItemLog.txtt is in the folder.       
        public static bool IsMissingItemMoveFileHere(string path)
        {
            bool _fileExists = false;

            int pos = path.LastIndexOf("\\");
            string getDir = path.Substring(0, pos) + "\\";
            if (File.Exists(getDir + "\\MovItemLog.txt"))
            {
                _fileExists = true;
            }
            else
            {
                _fileExists = false;
            }

            return _fileExists;
        }

        /// <summary>
        /// Denne her bruges til fejlfinding. Den smider alle der mangler i import til c:\temp\ usappre_....\PickItemLog.txt
        /// </summary>
        /// <param name="message"></param>
        /// <param name="path"></param>
        public void WriteToMissingItemPick(string message, string path)
        {
            /* Get folder name */
            int pos = path.LastIndexOf("\\");
            string getDir = path.Substring(0, pos) + "\\";

            TextWriter twAppLog;
            twAppLog = new StreamWriter(getDir + "\\PickItemLog.txt", true);
            twAppLog.WriteLine(message);
            twAppLog.Flush();
            twAppLog.Close();
            twAppLog.Dispose();
        }
        // Check if PickItemLog.txt is in the folder.       
        public static bool IsMissingItemPickFileHere(string path)
        {
            bool _fileExists = false;

            int pos = path.LastIndexOf("\\");
            string getDir = path.Substring(0, pos) + "\\";
            if (File.Exists(getDir + "\\PickItemLog.txt"))
            {
                _fileExists = true;
            }
            else
            {
                _fileExists = false;
            }

            return _fileExists;
        }
        #endregion WriteToMissingItem


    }
}
