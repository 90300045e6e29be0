/*
 * Sends e-mails queued as database rows through the MailBee SMTP component, using one configured
 * SMTP server at a time. The constructor sets up a Windows event log source and, if that works and
 * it is asked to, builds the mailer. Run moves held mails back to waiting, then for each server
 * pulls a batch of waiting or deferred rows, rebuilds the mailer and installs that server. It
 * loads each row's stored MIME bytes as a job tagged with the row id and sends the jobs. The
 * mailer's sent and not-sent events read the tag back to update the row's status and write event
 * log entries, while Delete separately purges rows in the deleted status.
 */
using System;
using System.IO;
using System.Threading;
using MailBee;
using MailBee.SmtpMail;
using MailBee.Security;
using MailBee.Mime;
using Landaro.Utilities;
using System.Data;
using Landaro.DAL;


namespace Landaro.MailService
{
	//===========================================================================================================
    public partial class QueueRunner
	{
        /// <summary>
        /// Breadcrumb trail that the constructor appends step markers to, so the error log written
        /// by its outer catch shows how far setup got.
        /// </summary>
        public string Errmsg = "";
		/// <summary>
		/// Replaced by every InitMailer call, so handlers and Run always work on the newest
		/// instance.
		/// </summary>
		private MailBee.SmtpMail.Smtp _mailer;
		/// <summary>
		/// Only assigned through EventLogger; the event handlers write IOException messages to it
		/// only when it has been set.
		/// </summary>
		private System.Diagnostics.EventLog _eventLog;
		/// <summary>
		/// Created by the constructor; left null when event log setup fails, so every use outside
		/// InitMailer checks for null.
		/// </summary>
		private System.Diagnostics.EventLog _eventLogService;
		/// <summary>
		/// True only when the event source exists or was created and the service log object was
		/// configured without throwing.
		/// </summary>
		public bool ok_event_log;
		/// <summary>
		/// Makes OnMessageSent log an IOException to _eventLog at most once for the lifetime of
		/// this instance.
		/// </summary>
		private bool _deleteExceptionAlreadyLogged;
		private bool _moveExceptionAlreadyLogged;
		/// <summary>
		/// Same once-only guard for IOExceptions raised in OnMessageNotSent.
		/// </summary>
		private bool _notSentExceptionAlreadyLogged;
        /// <summary>
        /// Set by Run to true only when the count of servers that had mail equals the size of the
        /// current server list.
        /// </summary>
        private bool last_in_loop_smtpservers;


        //===========================================================================================================
        public QueueRunner(bool initMailer)
        {
            Errmsg = "1";
            try
            {
                try
                {
                    Errmsg += "2";
                    // Checking and creating an event source normally needs administrative rights,
                    // so a plain user account lands in the catch below.
                    if (!System.Diagnostics.EventLog.SourceExists("LandaroMailServiceSentLog"))
                    {
                        System.Diagnostics.EventLog.CreateEventSource("LandaroMailServiceSentLog", "LandaroMailService");
                    }

                    Errmsg += "3";
                    _eventLogService = new System.Diagnostics.EventLog();
                    _eventLogService.Source = "LandaroMailServiceSentLog";
                    _eventLogService.Log = "LandaroMailService";
                    Errmsg += "4";
                    ok_event_log = true;
                }
                catch
                {
                    // Any failure here is swallowed and only recorded as a flag, so construction
                    // itself does not throw.
                    Errmsg += "5";
                    ok_event_log = false;
                }

                if (ok_event_log)
                {
                    Errmsg += "6 - _ok_event_log:" + ok_event_log.ToString();

                    // InitMailer writes to _eventLogService, which is non-null only on this
                    // branch.
                    if (initMailer)
                    {
                        InitMailer();
                    }

                    Errmsg += "7 - _ok_event_log:" + ok_event_log.ToString();
                }
                else
                if (!ok_event_log)
                {
                    // Appends a hint telling the user to run the program as administrator, because
                    // the event log step failed.
                    Errmsg += "8 - Højreklik på Landaro Business+ icon, og vælg (Kør som administrator)";
                }
            }
            catch (Exception ex)
            {
                // The time text has slashes and spaces turned into underscores and colons removed
                // before it is passed to the logger.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "QueueRunner.cs QueueRunner (#FULL)", ex, "Errmsg: " + Errmsg);
            }
        }

        //===========================================================================================================
        public MailBee.SmtpMail.Smtp Mailer
		{
			get { return _mailer; }
		}

        //===========================================================================================================
        public System.Diagnostics.EventLog EventLogger
		{
			get { return _eventLog; }
			set { _eventLog = value; }
		}

        //===========================================================================================================
        public System.Diagnostics.EventLog EventLogService
        {
            get { return _eventLogService; }
            set { _eventLogService = value; }
        }

        //===========================================================================================================
        private void OnSendingMessage(object sender, SmtpSendingMessageEventArgs e)
		{
            // Checked for every message, so switching the global service flag off asks the sending
            // mailer to stop its remaining jobs.
            if (!GlobalVar.use_landaro_mail_service) { ((MailBee.SmtpMail.Smtp)sender).StopJobs(); } //! SMTP ISSUE 1
		}

		//===========================================================================================================
		private void OnMessageSent(object sender, SmtpMessageSentEventArgs e)
		{
			try
			{
                // Each event opens its own connection instead of sharing Run's connection.
                using (db_conn conn = new db_conn())
                {
                    // SmtpServers[0] is the single server Run installs for the current batch;
                    // event id 200 marks sent entries.
                    if (_eventLogService != null) _eventLogService.WriteEntry("SMTP: " + _mailer.SmtpServers[0].Name + "Mail (" + e.MailMessage.Subject + ") er sendt til: " + e.MailMessage.To.ToString(), System.Diagnostics.EventLogEntryType.Warning, 200);

                    int email_id = 0;
                    // The tag is the row id that Run passed to AddJob; if it does not parse,
                    // email_id stays 0.
                    Int32.TryParse(e.Tag, out email_id);
                    string senttext_size_limit = "SMTP: " + _mailer.SmtpServers[0].Name + System.Environment.NewLine + "Mail (" + e.MailMessage.Subject + ") er sendt til: " + e.MailMessage.To.ToString();
                    // Stores status code 4 together with the server, subject and recipients text
                    // on the row.
                    db_mailservice_func.change_email_status(email_id, 4, senttext_size_limit, false, conn.da, conn.cn);
                }
			}
			catch(IOException ioEx)
			{
				// Only the first IOException is written; later ones are dropped silently.
				if (!_deleteExceptionAlreadyLogged && _eventLog != null)
				{
					_eventLog.WriteEntry(ioEx.Message, System.Diagnostics.EventLogEntryType.Error);
					_deleteExceptionAlreadyLogged = true;
				}
			}
			catch (Exception ex)
			{
				Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "QueueRunner.cs OnMessageSent (#FULL)", ex, "");
			}
		}

		//===========================================================================================================
		private void OnMessageNotSent(object sender, SmtpMessageNotSentEventArgs e)
		{
			try
			{
                using (db_conn conn = new db_conn())
                {
                    // Event id 300 marks failures, and the entry includes the failure reason's
                    // message.
                    if (_eventLogService != null) _eventLogService.WriteEntry("SMTP: " + _mailer.SmtpServers[0].Name + "Mail (" + e.MailMessage.Subject + ") er IKKE sendt til: " + e.MailMessage.To.ToString() + " - " + e.Reason.Message, System.Diagnostics.EventLogEntryType.Error, 300);

                    int email_id = 0;
                    // Tag parsing mirrors OnMessageSent, so an unparsable tag updates row id 0.
                    Int32.TryParse(e.Tag, out email_id);
                    string notsenttext = "SMTP: " + _mailer.SmtpServers[0].Name + System.Environment.NewLine + "Mail (" + e.MailMessage.Subject + ") er IKKE sendt til: " + e.MailMessage.To.ToString() + System.Environment.NewLine + e.Reason.Message;
                    // The row is marked as bad, so it is not picked up again by the next run.
                    db_mailservice_func.change_email_status(email_id, (int)mail_service_enums.mail_queue_status.bad, notsenttext, false, conn.da, conn.cn);
                }
			}
			catch(IOException ioEx)
			{
				if (!_notSentExceptionAlreadyLogged && _eventLog != null)
				{
					_eventLog.WriteEntry(ioEx.Message, System.Diagnostics.EventLogEntryType.Error);
					_notSentExceptionAlreadyLogged = true;
				}
			}
			catch (Exception ex)
			{
				Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "QueueRunner.cs OnMessageNotSent (#FULL)", ex, "");
			}
		}

		//===========================================================================================================
		private void InitMailer()
		{
            try
            {
                // Set your valid Server License Key, which you got after the purchase. 
                MailBee.SmtpMail.Smtp.LicenseKey = "YOUR_MAILBEE_LICENSE_KEY";

                // A new instance per call means jobs and servers from an earlier mailer are not
                // carried over; handlers are attached again below.
                _mailer = new MailBee.SmtpMail.Smtp();
                // Logging on/off, log path and thread count all come from the current settings
                // object, which Run replaces before calling here.
                _mailer.Log.Enabled = mail_service_functions.mail_service.Logging_use;

                if (!string.IsNullOrEmpty(mail_service_functions.mail_service.log_full_path))
                {
                    _mailer.Log.Filename = mail_service_functions.mail_service.log_full_path;
                }

                // Clears the log after the file name is set, so the clear applies to the
                // configured log file.
                _mailer.Log.Clear();
                _mailer.Log.Format = LogFormatOptions.Html;
                _mailer.MaxThreadCount = mail_service_functions.mail_service.MaxThreadCount;

                //Event methods
                _mailer.SendingMessage += new SmtpSendingMessageEventHandler(OnSendingMessage);
                // Sent and not-sent handlers are what write each row's final status back to the
                // database.
                _mailer.MessageSent += new SmtpMessageSentEventHandler(OnMessageSent);
                _mailer.MessageNotSent += new SmtpMessageNotSentEventHandler(OnMessageNotSent);

                // Event id 999 marks startup; if the service log is null this throws and is caught
                // below after the mailer is already built.
                _eventLogService.WriteEntry("Service er startet, og klar!", System.Diagnostics.EventLogEntryType.Information, 999);
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "QueueRunner.cs InitMailer (#FULL)", ex, "");
            }

        }

        //===========================================================================================================
        private void RunBatch()
        {
            // Sends every pending job with the current server; Run calls this at the end of each
            // server's batch and when pending jobs exceed 4096.
            _mailer.SendJobs();
            // Reapplies the log path from settings after each send; unlike InitMailer, an empty
            // path is assigned here too.
            _mailer.Log.Filename = mail_service_functions.mail_service.log_full_path;
        }

        //===========================================================================================================
        /// <summary>
        /// Removes the mails marked as deleted ("Slettet") from the queue before a run.
        /// </summary>
        public void Delete()
        {
            // The deleted status is the only one this method acts on.
            using (db_conn conn = new db_conn("QueueRunner **Delete()**", false))
            {
                // Nothing is deleted when the connection check fails.
                if (DB_ToolBox.check_database_connection(conn))
                    db_mailservice_func.delete_email_on_status((int)mail_service_enums.mail_queue_status.deleted, conn.da, conn.cn);
            }
        }

        //===========================================================================================================
        public void Run()
        {
            // Any exception anywhere in the run is logged by the single catch at the end, which
            // also stops the remaining servers.
            try
            {
                using (db_conn conn = new db_conn("QueueRunner **Run()**", false))
                {
                    // When the database cannot be reached, the whole run does nothing.
                    if (DB_ToolBox.check_database_connection(conn))
                    {
                        //! NYT 018 26-02-23 - from hold back to waiting - MAIN DB !
                        db_mailservice_func.change_email_status_on_status(2, 0, "Automatisk flyttet fra 'På hold' til 'Venter'", false, conn.da, conn.cn);

                        // Servers are only visited when ready_to_send reports true for this
                        // connection.
                        if (db_mailservice_func.ready_to_send(conn.da))
                        {
                            // Reset at the start of each run so a previous run's value does not
                            // carry over.
                            last_in_loop_smtpservers = false;
                            int smtp_loops = 0;
                            // The enumeration keeps using the list from the settings object
                            // present when the loop started, even though the settings are replaced
                            // inside it.
                            foreach (smtp_settings smtp_temp in mail_service_functions.mail_service.smtp_list)
                            {
                                // Re-checked per server, so turning the flag off skips the servers
                                // not yet visited.
                                if (GlobalVar.use_landaro_mail_service)
                                {
                                // Fetches up to MaxSendPerSessionCount rows in Waiting or Deferred
                                // status for this server; with a limit of 100 and two servers, one
                                // run handles at most 200 rows.
                                DataTable emails = db_mailservice_func.get_top_emails_on_user_and_upd_status(new int[] { (int)mail_service_functions.Email_Status.Waiting, (int)mail_service_functions.Email_Status.Deferred }, 1, smtp_temp.MaxSendPerSessionCount, conn.da);
                                if (emails.Rows.Count != 0)
                                {
                                    // A fresh mailer is built for every server that has mail, so
                                    // jobs and servers left from the previous server are not
                                    // carried over. The event handlers are attached again on the
                                    // new instance.
                                    //Restart mail_service (vigtigt bliver siddende på det forkerte mailservice.xml):
                                    mail_service_functions.mail_service = new mail_service_settings();
                                    // Rebuilt only for servers that actually have mail.
                                    InitMailer();

                                    // Counts servers that had mail, not servers visited.
                                    smtp_loops++;

                                    // Compares against the freshly loaded settings' list, so with
                                    // three servers the flag becomes true only if all three had
                                    // mail.
                                    if (mail_service_functions.mail_service.smtp_list.Count == smtp_loops)
                                    {
                                        last_in_loop_smtpservers = true;
                                    }

                                    // Init smtp server
                                    MailBee.SmtpMail.SmtpServer smtpr = new MailBee.SmtpMail.SmtpServer();

                                    //! NYT !!! Alle disse settings før den med dataadapter runden, da de ikke skal overskrives hver gang.
                                    smtpr.Name = smtp_temp.Name;
                                    // Every server property is copied from the settings entry onto
                                    // a new SmtpServer before it joins the mailer.
                                    smtpr.Port = smtp_temp.Port;
                                    smtpr.Timeout = smtp_temp.Timeout;
                                    smtpr.Pipelining = smtp_temp.Pipelining;
                                    // The auth, SSL and protocol values are stored as combo-box
                                    // indexes and mapped to enum values here.
                                    smtpr.AuthMethods = mail_service_functions.Get_AuthMethod_EnumValueByComboIndex(smtp_temp.AuthMethods_index);
                                    smtpr.AuthOptions = mail_service_functions.get_AuthOptions_EnumValueByComboIndex(smtp_temp.AuthOptions_index);
                                    smtpr.AccountName = smtp_temp.AccountName;
                                    smtpr.Password = smtp_temp.Password;
                                    smtpr.SslMode = mail_service_functions.Get_SslMode_EnumValueByComboIndex(smtp_temp.SslMode_index);
                                    smtpr.SslProtocol = mail_service_functions.get_SslProtocol_EnumValueByComboIndex(smtp_temp.SslProtocol_index);
                                    smtpr.Priority = smtp_temp.Priority;
                                    smtpr.AllowRefusedRecipients = smtp_temp.AllowRefusedRecipients;
                                    smtpr.IgnoreLoginFailure = smtp_temp.IgnoreLoginFailure;

                                    // Sets or clears only the chunking bit, leaving any other
                                    // SmtpOptions bits unchanged.
                                    if (smtp_temp.DisableChunking) { smtpr.SmtpOptions |= MailBee.SmtpMail.ExtendedSmtpOptions.DisableChunking; }
                                    else { smtpr.SmtpOptions &= ~MailBee.SmtpMail.ExtendedSmtpOptions.DisableChunking; }

                                    smtpr.AuthPopBeforeSmtp = smtp_temp.AuthPopBeforeSmtp;
                                    smtpr.MaxConnectionCount = smtp_temp.MaxConnectionCount;
                                    smtpr.MaxSendPerSessionCount = smtp_temp.MaxSendPerSessionCount;
                                    smtpr.PauseInterval = smtp_temp.PauseInterval;

                                    //! Fjern sidste smtp først!
                                    if (_mailer.SmtpServers.Count == 1)
                                    {
                                        // Keeps at most one server in the list, so SmtpServers[0]
                                        // in the event handlers names the server in use; event id
                                        // 101 records the removal.
                                        if (_eventLogService != null) _eventLogService.WriteEntry("Fjerner SMTP: " + _mailer.SmtpServers[0].Name, System.Diagnostics.EventLogEntryType.Warning, 101);
                                        _mailer.SmtpServers.RemoveAt(0);
                                    }

                                    // Event id 100 records which server this batch is sent with.
                                    _mailer.SmtpServers.Add(smtpr);
                                        if (_eventLogService != null) _eventLogService.WriteEntry("Sender med SMTP: " + smtpr.Name, System.Diagnostics.EventLogEntryType.Information, 100);

                                        // Rows from the fetch are re-read one by one by id before
                                        // anything is sent.
                                        foreach (DataRow temp in emails.Rows)
                                        {
                                            int id = 0;
                                            // Rows whose id is missing or not a positive number
                                            // are skipped.
                                            Int32.TryParse(temp["id"].ToString(), out id);

                                            if (id > 0)
                                            {
                                                // An empty result, for example a row removed since
                                                // the fetch, is skipped.
                                                DataTable email_arr_tmp = db_mailservice_func.get_all_emails_on_id(id, conn.da);
                                                if (email_arr_tmp.Rows.Count != 0)
                                                {
                                                    DataRow email_arr = email_arr_tmp.Rows[0];

                                                    int status = 0;
                                                    // An unparsable status becomes 0 and is skipped by
                                                    // the check below.
                                                    Int32.TryParse(email_arr["status"].ToString(), out status);

                                                    // Only rows whose current status is Processing are
                                                    // sent; any other status leaves the row untouched by
                                                    // this loop.
                                                    if (status == (int)mail_service_functions.Email_Status.Processing)
                                                    {
                                                        //Modtag parametre:
                                                        string mail_file_path = email_arr["mail_file"].ToString();

                                                        // Rows whose mail_file is not a byte array, such as
                                                        // a database null, are skipped without a status
                                                        // change here.
                                                        if (!(email_arr["mail_file"] is System.Byte[])) { continue; }

                                                        // Rows without message data are skipped above, so
                                                        // this cast does not throw.
                                                        byte[] data_blob_bytes = (System.Byte[])email_arr["mail_file"];

                                                        MailBee.Mime.MailMessage my_mail_bee_message = new MailBee.Mime.MailMessage();
                                                        // The stored bytes are parsed as a complete MIME
                                                        // message, headers included.
                                                        my_mail_bee_message.LoadMessage(data_blob_bytes);

                                                        //Check om valid Email:
                                                        // If you want to set final recipients manually (without explicit indicating in MIME message headers),
                                                        // set "to" parameter of SmtpServer.AddJob method.
                                                        string from_email = smtp_temp.AccountName;
                                                        // The server account name is used as sender when it
                                                        // is a valid address; otherwise the configured
                                                        // FromEmail is used.
                                                        if (!tools.IsValidEmail(from_email))
                                                        {
                                                            from_email = mail_service_functions.mail_service.FromEmail;
                                                        }

                                                        // The row id is the job tag read back by
                                                        // OnMessageSent and OnMessageNotSent; the null
                                                        // recipient list leaves recipients to the message
                                                        // headers.
                                                        _mailer.AddJob(email_arr["id"].ToString(), my_mail_bee_message, from_email, (EmailAddressCollection)null);

                                                    //Send ikke flere end 4096 pr. gang, da det så fejler:
                                                    if (_mailer.JobsPending.Count > 4096)
                                                        {
                                                            // With 5000 rows, the job that pushes the pending
                                                            // count past 4096 triggers a send mid-loop, and the
                                                            // rest go with the final check after the loop.
                                                            RunBatch();
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Sends whatever is still pending for this server before
                                        // the loop moves to the next one.
                                        if (_mailer.JobsPending.Count > 0)
                                        {
                                            RunBatch();
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Uses the same flattened-time logging as the other catches, tagged with this
                // method's name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "QueueRunner.cs Run (#FULL)", ex, "");
            }
        }

        //===========================================================================================================
        private void AssertFolder(string folderPath)
        {
            if (!Directory.Exists(folderPath))
            {
                // The message quotes the missing path so it shows up in the exception text.
                throw new DirectoryNotFoundException("\"" + folderPath + "\" folder does not exist");
            }
		}

        //===========================================================================================================
        public void AssertPickupFolder()
        {
        }

        //===========================================================================================================
        public void AssertBadFolder()
        {
        }

        //===========================================================================================================
        public void AssertLogsFolder()
        {
        }

        //===========================================================================================================
        public bool RootDirectoryExists()
        {
            return true;
        }

        //===========================================================================================================
        public string GetDefaultRootFolder()
        {
            // The default queue folder sits in a LandaroQueueFiles subfolder of the application's
            // base directory.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LandaroQueueFiles");
        }

        //===========================================================================================================
        public void SetRootFolderIfNotSet()
        {
        }

        //===========================================================================================================
        public void CreateDirectoryStructure()
        {
        }
    }
}
