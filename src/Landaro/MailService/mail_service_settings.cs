/*
 * Builds the mail service configuration in one constructor call: defaults first, then the first
 * row of the service settings table, then one smtp_settings object per row of the SMTP table.
 * After that it fixes a log folder under the application's base directory and a date-patterned log
 * file path. Every column is read as text and parsed with TryParse, so bad or missing values
 * become 0 or false rather than errors. Any exception during loading is logged, and the object
 * keeps whatever values it had reached. smtp_settings is a plain holder that this constructor
 * fills.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Landaro.Utilities;
using Landaro.DAL;


namespace Landaro.MailService
{
    public class mail_service_settings
    {
        int _id;
        int _Company;
        bool _Logging_use;
        int _MaxThreadCount;
        string _FromEmail;
        int _TimerPrompt;
        List<smtp_settings> _smtp_list;
        string _log_path;
        string _log_fil_pattern;
        string _log_full_path;


        /// <summary>
        /// Runs the database reads and directory creation each time an instance is made, so
        /// creating one has side effects and costs a connection.
        /// </summary>
        public mail_service_settings()
        {
            _MaxThreadCount = 1;
            _FromEmail = "";
            _TimerPrompt = 50000;
            _smtp_list = new List<smtp_settings>();

            _log_path = "";
            _log_fil_pattern = "";
            _log_full_path = "";

            // Anything thrown inside, such as a missing column, is logged below and swallowed. The
            // caller then gets an object that is only partly filled.
            try
            {
                using (db_conn conn = new db_conn())
                {
                    DataTable dt = db_mailservice_func.get_mailservice_settings(conn.da);
                    DataTable dt_smtp = db_mailservice_func.get_all_smtp(conn.da);

                    // Only the first settings row is used. With no rows, the SMTP list is not
                    // loaded either and the defaults stay, but the log paths below are still set.
                    if (dt.Rows.Count != 0)
                    {
                        int i = 0;
                        // TryParse writes 0 into its out value on failure, so an unparsable id
                        // becomes 0.
                        int.TryParse(dt.Rows[0]["id"].ToString(), out i);
                        _id = i;

                        int j = 0;
                        int.TryParse(dt.Rows[0]["Company"].ToString(), out j);
                        _Company = j;

                        bool b = false;
                        bool.TryParse(dt.Rows[0]["Logging_use"].ToString(), out b);
                        _Logging_use = b;

                        int k = 0;
                        int.TryParse(dt.Rows[0]["MaxThreadCount"].ToString(), out k);
                        // This overwrites the default of 1, so an empty or non-numeric column
                        // yields 0 threads, not 1.
                        _MaxThreadCount = k;

                        _FromEmail = (dt.Rows[0]["FromEmail"].ToString());

                        int l = 0;
                        int.TryParse(dt.Rows[0]["TimerPrompt"].ToString(), out l);
                        // Values below 5000 are raised to 5000. For example, 1200 becomes 5000,
                        // while 60000 is kept.
                        if (l < 5000)
                        {
                            _TimerPrompt = 5000;
                        }
                        else
                        {
                            _TimerPrompt = l;
                        }


                        // SMTP entries keep the row order the query returns; Priority is only
                        // copied here, not used for sorting.
                        foreach (DataRow dr in dt_smtp.Rows)
                        {
                            smtp_settings smtp1 = new smtp_settings();

                            int sm_i = 0;
                            int.TryParse(dr["id"].ToString(), out sm_i);
                            smtp1.id = sm_i;

                            int sm_j = 0;
                            int.TryParse(dr["Company"].ToString(), out sm_j);
                            smtp1.Company = sm_j;

                            smtp1.Name = dr["Name"].ToString();

                            int sm_k = 0;
                            int.TryParse(dr["Port"].ToString(), out sm_k);
                            smtp1.Port = sm_k;

                            int sm_l = 0;
                            int.TryParse(dr["Timeout"].ToString(), out sm_l);
                            smtp1.Timeout = sm_l;

                            bool sm_b = false;
                            bool.TryParse(dr["Pipelining"].ToString(), out sm_b);
                            smtp1.Pipelining = sm_b;

                            int sm_m = 0;
                            int.TryParse(dr["AuthMethods_index"].ToString(), out sm_m);
                            smtp1.AuthMethods_index = sm_m;

                            int sm_n = 0;
                            int.TryParse(dr["AuthOptions_index"].ToString(), out sm_n);
                            smtp1.AuthOptions_index = sm_n;

                            smtp1.AccountName = dr["AccountName"].ToString();

                            smtp1.Password = dr["Password"].ToString();

                            int sm_o = 0;
                            int.TryParse(dr["SslProtocol_index"].ToString(), out sm_o);
                            smtp1.SslProtocol_index = sm_o;

                            int sm_t = 0;
                            int.TryParse(dr["SslMode_index"].ToString(), out sm_t);
                            smtp1.SslMode_index = sm_t;

                            int sm_p = 0;
                            int.TryParse(dr["Priority"].ToString(), out sm_p);
                            smtp1.Priority = sm_p;

                            bool sm_b2 = false;
                            bool.TryParse(dr["AllowRefusedRecipients"].ToString(), out sm_b2);
                            smtp1.AllowRefusedRecipients = sm_b2;

                            bool sm_b3 = false;
                            bool.TryParse(dr["IgnoreLoginFailure"].ToString(), out sm_b3);
                            smtp1.IgnoreLoginFailure = sm_b3;

                            bool sm_b4 = false;
                            bool.TryParse(dr["DisableChunking"].ToString(), out sm_b4);
                            smtp1.DisableChunking = sm_b4;

                            bool sm_b5 = false;
                            bool.TryParse(dr["AuthPopBeforeSmtp"].ToString(), out sm_b5);
                            smtp1.AuthPopBeforeSmtp = sm_b5;

                            int sm_q = 0;
                            int.TryParse(dr["MaxConnectionCount"].ToString(), out sm_q);
                            smtp1.MaxConnectionCount = sm_q;

                            int sm_r = 0;
                            int.TryParse(dr["MaxSendPerSessionCount"].ToString(), out sm_r);
                            smtp1.MaxSendPerSessionCount = sm_r;

                            int sm_s = 0;
                            int.TryParse(dr["PauseInterval"].ToString(), out sm_s);
                            smtp1.PauseInterval = sm_s;

                            _smtp_list.Add(smtp1);
                        }
                    }

                    // CreateDirectory does nothing when the folder already exists, so repeated
                    // construction is harmless to the folder.
                    _log_path = AppDomain.CurrentDomain.BaseDirectory + "log\\MailService\\";
                    System.IO.Directory.CreateDirectory(_log_path);

                    // The braces mark a date placeholder that LoggingConfig.GetActualLogFilepath
                    // resolves together with the folder.
                    _log_fil_pattern = "{yyyy-MM-dd}.txt";
                    _log_full_path = LoggingConfig.GetActualLogFilepath(_log_fil_pattern, _log_path);
                }
            }
            catch (Exception ex)
            {
                // The timestamp text depends on the current culture. Slashes and spaces become
                // underscores and colons are removed, so it can serve in a file name.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ControlPanel.cs mail_service_settings (#build settings)", ex, "");
            }
        }

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Company
        {
            get { return _Company; }
            set { _Company = value; }
        }

        public bool Logging_use
        {
            get { return _Logging_use; }
            set { _Logging_use = value; }
        }

        public int MaxThreadCount
        {
            get { return _MaxThreadCount; }
            set { _MaxThreadCount = value; }
        }

        public string FromEmail
        {
            get { return _FromEmail; }
            set { _FromEmail = value; }
        }

        public int TimerPrompt
        {
            get { return _TimerPrompt; }
            set { _TimerPrompt = value; }
        }


        /// <summary>
        /// The getter hands out the list itself, so callers adding or removing entries change this
        /// object's list.
        /// </summary>
        public List<smtp_settings> smtp_list
        {
            get { return _smtp_list; }
            set { _smtp_list = value; }
        }


        public string log_path
        {
            get { return _log_path; }
            set { _log_path = value; }
        }
        public string log_fil_pattern
        {
            get { return _log_fil_pattern; }
            set { _log_fil_pattern = value; }
        }
        public string log_full_path
        {
            get { return _log_full_path; }
            set { _log_full_path = value; }
        }

    }





    /// <summary>
    /// One SMTP server's options as copied from a database row. The _index fields hold the raw
    /// integers stored in the table, with no mapping applied here.
    /// </summary>
    public class smtp_settings
    {
        public int id { get; set; }

        public int Company { get; set; }

        public string Name { get; set; }

        public int Port { get; set; }

        public int Timeout { get; set; }

        public Boolean Pipelining { get; set; }

        public int AuthMethods_index { get; set; }

        public int AuthOptions_index { get; set; }

        public string AccountName { get; set; }

        public string Password { get; set; }

        public int SslMode_index { get; set; }

        public int SslProtocol_index { get; set; }

        public int Priority { get; set; }

        public bool AllowRefusedRecipients { get; set; }

        public bool IgnoreLoginFailure { get; set; }

        public bool DisableChunking { get; set; }

        public bool AuthPopBeforeSmtp { get; set; }

        public int MaxConnectionCount { get; set; }

        public int MaxSendPerSessionCount { get; set; }

        public int PauseInterval { get; set; }


    }
}
