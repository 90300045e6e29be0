/*
 * Sends error reports by email, falls back to a file, and provides small helpers for append-mode
 * log files under the application's log folder. Error_log_email builds a text block with
 * gen_error_msg and tries SendErrorMail; if that returns false, Error_log_file writes the same
 * report through create_log_file. Failures inside the file helpers are themselves reported through
 * Error_log_email, so a per-thread flag keeps that reporting from looping.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;

using GlobalCacheAll;
using Landaro.Utilities;

namespace Landaro.Utilities
{
    public class Log_files
    {
        /// <summary>
        /// A failing create_log_file reports through Error_log_email, which can fall back to
        /// create_log_file again; while this flag is set on the thread, that second failure is not
        /// reported, so the chain stops.
        /// </summary>
        [ThreadStatic]
        private static bool _reportingLogFileError;

        /// <summary>
        /// crwriteselecte logg fil
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="filename"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static System.IO.StreamWriter create_log_file(string folder, string filename, string content)
        {
            System.IO.StreamWriter sw = null;

            try
            {
                // The path is the cached application path, then log\, the folder and filename.txt;
                // for example, folder TryCatch and filename abc give log\TryCatch\abc.txt under
                // the application path.
                string folderpath = GlobalCache.Instance._appPath + @"log\" + folder;
                if (!Directory.Exists(folderpath)) Directory.CreateDirectory(folderpath);

                string filepath = folderpath + @"\" + filename + ".txt";
                // Opened for append. The caller owns the returned writer and must dispose it, and
                // gets null if any step here failed.
                sw = new System.IO.StreamWriter(filepath, true);

                if (!String.IsNullOrEmpty(content)) write_line(sw, content);

            }
            catch (Exception topex)
            {
                if (!_reportingLogFileError)
                {
                    _reportingLogFileError = true;
                    try
                    {
                        Log_files.Error_log_email("TryCatch"
                            , System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                            , "LogFiles.cs create_log_file (#create_log_file)"
                            , topex, "");
                    }
                    finally
                    {
                        // Cleared in finally, so a later, unrelated failure on this thread is
                        // reported again.
                        _reportingLogFileError = false;
                    }
                }
            }

            return sw;
        }

        /// <summary>
        /// crwrite content on selacted logfile
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static System.IO.StreamWriter write_line(System.IO.StreamWriter writer, string content)
        {
            try
            {
                // A null writer, such as the one a failed create_log_file returns, is skipped
                // without error.
                if (writer != null) writer.WriteLine(content);
            }
            catch (Exception topex)
            {
                Log_files.Error_log_email("TryCatch"
                    , System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                    , "LogFiles.cs write_line (#write_line)"
                    , topex, "");
            }
            return writer;
        }

        public static void Error_log_file(string folder, string filename, string from, Exception err, string text)
        {
            string textcontent = gen_error_msg(from, err, text);

            // All content is written inside create_log_file, so the empty using block only
            // disposes the writer, which flushes and closes the file.
            using (System.IO.StreamWriter writer = Log_files.create_log_file(folder, filename, textcontent))
            {

            }
        }
        public static void Error_log_email(string folder, string filename, string from, Exception err, string text)
        {
            string textcontent = gen_error_msg(from, err, text);

            // The file fallback runs only when sending fails, and it appends a marker to the
            // location text so the file shows the email was not sent.
            if (!SendErrorMail("error-sender@mailer.example"
                , Environment.MachineName
                , "error-inbox@support.example"
                , from
                , textcontent))
                Error_log_file(folder, filename, from + "(error email blev ikke sendt !!! )", err, text);
        }

        public static bool SendErrorMail(string FromEmail, string FromName, string ToEmail, string Subject, string content)
        {
            try
            {
                using (SmtpClient client = new SmtpClient("asmtp.curanet.dk"))
                {

                client.Port = 8080;
                client.EnableSsl = true;
                // Timeout is in milliseconds, so 100000 allows 100 seconds for the send.
                client.Timeout = 100000;
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                client.UseDefaultCredentials = false;
                client.Credentials = new NetworkCredential("error-sender@mailer.example", "<SMTP_PASSWORD>");

                using (MailMessage msg = new MailMessage())
                {
                // The recipient's display name is set to the application's product version.
                msg.To.Add(new MailAddress(ToEmail, System.Windows.Forms.Application.ProductVersion));
                msg.From = new MailAddress(FromEmail, FromName);
                msg.Subject = Subject;
                msg.Body = content;

                client.Send(msg);

                return true;
                }
                }
            }
            catch
            {
            }

            // Reached only when a step of sending threw, because a successful send returns from
            // inside the using blocks.
            return false;
        }
        private static string gen_error_msg(string from, Exception err ,string text)
        {
            string strpath, strmsgemail;

            //error log file 
            strpath = "Version: " + System.Windows.Forms.Application.ProductVersion + Environment.NewLine;
            strpath += "Licens: " + LicenseUtils.LicenseHolder + "(" + LicenseUtils.LicenseKey + ")" + Environment.NewLine;
            strpath += "Maskinenavn: " + Environment.MachineName + Environment.NewLine;
            strpath += "Ekstra tekst: " + text + Environment.NewLine + Environment.NewLine;
            strpath += "Fejl lokation: " + from + Environment.NewLine + Environment.NewLine;

            //tilføjer fejl besked
            strmsgemail = strpath;
            // The exception message is added only when err is not null; the header lines are
            // always present.
            if (err != null) strmsgemail += "Fejl besked: " + err.Message;

            return strmsgemail;
        }
    }
}
