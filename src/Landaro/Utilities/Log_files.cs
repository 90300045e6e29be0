using System;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Net.Mail;
using GlobalCacheAll;


namespace Landaro.Utilities
{
    public class Log_files
    {
        [ThreadStatic]
        private static bool _reportingLogFileError;

        public static StreamWriter create_log_file(String folder, String filename) { return create_log_file(folder, filename, ""); }
        /// <summary>
        /// Appends to log\&lt;folder&gt;\&lt;filename&gt;.txt under the app path and returns the
        /// open writer, or null if creating it failed. The caller owns the writer and must dispose
        /// it.
        /// </summary>
        public static StreamWriter create_log_file(String folder, String filename, String content)
        {
            StreamWriter sw = null;

            try
            {
                //Folder path
                String path = GlobalCacheAll.GlobalCache.Instance._appPath + "log\\" + folder;

                //init folder if not exist
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                //Path and filename
                String filepath = path + "\\" + filename + ".txt";

                //create file
                sw = new StreamWriter(filepath, true);

                //write content if not empty
                if (!String.IsNullOrEmpty(content))
                    write_line(sw, content);
            }
            catch (Exception err)
            {
                // Failures are reported by email, and that path can fall back to create_log_file
                // again; a failure there is not reported again, so a lasting disk failure makes
                // one email and one more file write.
                if (!_reportingLogFileError)
                {
                    _reportingLogFileError = true;
                    try
                    {
                        Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LogFiles.cs create_log_file (#create_log_file)", err, "");
                    }
                    finally
                    {
                        _reportingLogFileError = false;
                    }
                }
            }

            return sw;
        }

        public static StreamWriter write_line(StreamWriter writer, String content)
        {
            try
            {
                if (writer != null)
                    writer.WriteLine(content);
            }
            catch (Exception err)
            {
                // The timestamp has slashes, spaces and colons stripped or replaced so it can be
                // used as a file name.
                Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LogFiles.cs write_line (#write_line)", err, "");
            }

            return writer;
        }

        public static void Error_log_file(String folder, String filename, System.String from, Exception err, System.String text)
        {
            String content = gen_error_msg(from, err, text);
            StreamWriter writer;
            // Disposing at once flushes and closes the file; the content was already written
            // inside create_log_file.
            using (writer = create_log_file(folder, filename, content))
            { }
        }

        /// <summary>
        /// Writes the error to the log file only; no error mail is sent.
        /// </summary>
        public static void Debug_log_without_fs_error_log_email(String folder, String filename, String from, Exception err, String text = "")
        {
            Error_log_file(folder, filename, from, err, text);
        }

        /// <summary>
        /// Writes an error given as text (e.g. an exception's ToString) to the log file.
        /// </summary>
        public static void ErrorLog(String folder, String filename, String from, String err, String text)
        {
            using (StreamWriter writer = create_log_file(folder, filename, from + Environment.NewLine + err + Environment.NewLine + text))
            { }
        }

        public static void Error_log_email(String folder, String filename, String from, Exception err, String text = "")
        {
            String content = gen_error_msg(from, err, text);
            // The log file is written only when the email fails, and its location text is marked
            // to say the mail was not sent.
            if (!SendErrorMail("send_error@errors.example", Environment.MachineName, "error@support.example", from, content))
                Error_log_file(folder, filename, from + "(error email blev ikke sendt !!! )", err, text);
        }

        /// <summary>
        /// Shows an error to the user in a dialog: the text (when given), the exception message and
        /// where it was raised. Nothing is written to a log file.
        /// </summary>
        public static void DebugErrorDialoge(String text, Exception err)
        {
            String message = String.IsNullOrEmpty(text) ? "" : text + Environment.NewLine + Environment.NewLine;
            if (err != null)
                message += err.Message + Environment.NewLine + Environment.NewLine + err.StackTrace;
            MessageBoxLandaroUtil.Show("Fejl", message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Adds one line to the day's activity log, log\LandaroLog\yyyyMMdd.txt under the
        /// application folder, as "date time;module;form;text".
        /// </summary>
        public static void AddToLandaroLog(MainModuls module, String form_name, String text)
        {
            String line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ";" + module.ToString() + ";" + form_name + ";" + text;
            StreamWriter writer;
            using (writer = create_log_file("LandaroLog", DateTime.Today.ToString("yyyyMMdd"), line))
            { }
        }

        public static bool SendErrorMail(String FromEmail, String FromName, String ToEmail, String Subject, String content, bool IsBodyHtml = false)
        {
            try
            {
                // Set the SMTP server to be used to send the message...
                using (SmtpClient SmtpServer = new SmtpClient(System.Configuration.ConfigurationManager.AppSettings["ErrorMailSmtpHost"] ?? "asmtp.curanet.dk"))
                {
                // The server comes from the settings ErrorMailSmtpHost/ErrorMailSmtpPort; no TLS and a
                // 100 second timeout are fixed here; a hanging server blocks
                // the calling thread for up to that long.
                SmtpServer.Port = int.TryParse(System.Configuration.ConfigurationManager.AppSettings["ErrorMailSmtpPort"], out int port) ? port : 8080;
                SmtpServer.EnableSsl = false;
                SmtpServer.Timeout = 100000;
                SmtpServer.DeliveryMethod = SmtpDeliveryMethod.Network;
                SmtpServer.UseDefaultCredentials = false;
                SmtpServer.Credentials = new NetworkCredential("send_error@errors.example", "SMTP_PASSWORD_PLACEHOLDER");

                // And configure the MailMessage to be sent...
                using (MailMessage msg = new MailMessage())
                {
                // The product version is used as the recipient's display name and is also appended
                // to the subject.
                msg.To.Add(new MailAddress(ToEmail, Application.ProductVersion));
                msg.From = new MailAddress(FromEmail, FromName);
                msg.Subject = Subject + " (" + Application.ProductVersion + ")";
                msg.Body = content;
                msg.IsBodyHtml = IsBodyHtml;

                SmtpServer.Send(msg);
                return true;
                }
                }
            }
            catch
            {
                // Every failure, including a bad address, gives false so the caller falls back to
                // a file.
                return false;
            }
        }

        private static String gen_error_msg(String from, Exception err, String text)
        {
            String content = "Version: " + Application.ProductVersion + Environment.NewLine +
                                "Licens: " + LicenseUtils.LicenseHolder + "(" + LicenseUtils.LicenseKey + ")" + Environment.NewLine +
                                "Maskinenavn: " + Environment.MachineName + Environment.NewLine +
                                "Bruger: " + GlobalVar._CurrentUser + "(" + GlobalVar._CurrentUserId + ")" + Environment.NewLine +
                                "Regnskab id: " + GlobalVar.ActiveCompanyName + "(" + GlobalVar.ActiveId + ")" + Environment.NewLine +
                                "Database: " + GlobalVar.Database + Environment.NewLine + Environment.NewLine +
                                "Ekstra tekst: " + Environment.NewLine + text + Environment.NewLine + Environment.NewLine +
                                "Fejl lokation: " + Environment.NewLine + from + Environment.NewLine + Environment.NewLine;

            // err may be null; in that case only the context header is sent.
            if (err!=null)
                content += "Fejl besked: " + err.Message;

            return content;
        }

    }
}
