/*
 * Checks that a queued mail reaches an SMTP server. SendsTheQueuedMail saves the global state,
 * queues one mail with a PDF attachment through the send form's queue routine, and points the mail
 * service settings at an SmtpListener on loopback. It then runs the given action and checks the
 * recipients, subject and attachment name that the listener recorded, and finally restores every
 * saved global. The two tests differ only in how the queue is driven: directly by QueueRunner.Run,
 * or by the service's OnStart reached by reflection. SmtpListener serves one connection at a time
 * on a background thread and signals Received after each message body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Landaro.MailService;
using Landaro.Utilities;
using Xunit;

namespace Landaro.Tests
{
    // The mail queue job (QueueRunner.Run) sends a queued mail through the MailBee stand-in to a local SMTP listener.
    [Collection("Database")]
    public class MailQueueTests
    {
        /// <summary>
        /// Run returns only when its pass is done, so no stop action is needed here.
        /// </summary>
        [Fact]
        public void Queue_runner_sends_a_queued_mail_to_the_smtp_server_of_the_settings() =>
            SendsTheQueuedMail(() => new QueueRunner(true).Run(), () => { });

        // The mail service (Landaro Queue) as Windows starts it: its timer's first tick runs the queue.
        [Fact]
        public void Mail_service_sends_a_queued_mail_on_its_first_tick_after_start()
        {
            var service = new MessageQueue();
            // OnStart and OnStop are protected service methods; OnStart takes the start arguments,
            // passed as null below.
            MethodInfo start = typeof(MessageQueue).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo stop = typeof(MessageQueue).GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Instance);
            // Stopped once the mail is sent: a stop aborts a send in progress and leaves the mail "processing".
            SendsTheQueuedMail(() => start.Invoke(service, new object[] { null }), () =>
            {
                // Waits at most 10 seconds for no row at status 1; SpinUntil's result is ignored,
                // so the stop follows even after a timeout.
                SpinWait.SpinUntil(() => Convert.ToInt32(DatabaseTests.Exec("SELECT COUNT(*) FROM MailService_queue WHERE status = 1")) == 0, 10000);
                stop.Invoke(service, null);
            });
        }

        private static void SendsTheQueuedMail(Action run, Action stop)
        {
            // Saved before anything changes, so the finally block can put them back whatever the
            // run throws.
            string savedConn = GlobalVar.ConnectionString;
            int savedCompany = GlobalVar.ActiveId, savedUser = GlobalVar._CurrentUserId;
            bool savedUse = GlobalVar.use_landaro_mail_service;
            mail_service_settings savedSettings = mail_service_functions.mail_service;
            using (var smtp = new SmtpListener())
            {
                try
                {
                    GlobalVar.ConnectionString = DatabaseTests.Conn;
                    GlobalVar.ActiveId = 1;
                    GlobalVar._CurrentUserId = 1;
                    GlobalVar.use_landaro_mail_service = true;

                    // A mail queued as the send form queues it: built by the Atp mail library, its MIME stored in the queue.
                    var attachments = new Atp.Net.Mail.AttachmentCollection();
                    var pdf = new Atp.Net.Mail.Attachment();
                    // The content is only a few ASCII bytes; only the file name is checked in the
                    // received data.
                    pdf.LoadContentFromStream(new MemoryStream(Encoding.ASCII.GetBytes("%PDF-1.4")), "faktura-1001.pdf");
                    attachments.Add(pdf);
                    mail_service_functions.Create_mail_to_queue_from_sendform("kunde@example.test", "faktura@landaro.test", "test",
                        "Faktura 1001", "<p>Hermed faktura 1001.</p>", "bogholder@example.test", "", attachments);

                    // The mail service's settings with one SMTP server: the listener, "No SSL", no login.
                    mail_service_functions.mail_service = new mail_service_settings();
                    // The settings are replaced after the mail is queued, so the run sees exactly
                    // this one server: the listener's port, no SSL, no login.
                    mail_service_functions.mail_service.smtp_list.Add(new smtp_settings
                    {
                        Name = "127.0.0.1", Port = smtp.Port, Timeout = 10000, SslMode_index = 0, AuthMethods_index = 0,
                        AccountName = "faktura@landaro.test", Password = "", MaxConnectionCount = 1, MaxSendPerSessionCount = 10
                    });

                    run();

                    // Received is set after the first message body, so Data is read once at least
                    // one whole message has arrived.
                    Assert.True(smtp.Received.Wait(10000), "no mail reached the SMTP listener");
                    Assert.Contains("<kunde@example.test>", smtp.Recipients);
                    Assert.Contains("<bogholder@example.test>", smtp.Recipients);
                    Assert.Contains("Subject: Faktura 1001", smtp.Data);
                    Assert.Contains("faktura-1001.pdf", smtp.Data);
                }
                finally
                {
                    // Stops the service before the globals are restored, so it does not keep
                    // running with the test's values removed.
                    stop();
                    GlobalVar.ConnectionString = savedConn;
                    GlobalVar.ActiveId = savedCompany;
                    GlobalVar._CurrentUserId = savedUser;
                    GlobalVar.use_landaro_mail_service = savedUse;
                    mail_service_functions.mail_service = savedSettings;
                }
            }
        }
    }

    // A small SMTP server on 127.0.0.1 for the tests: answers one client at a time and records each message.
    internal sealed class SmtpListener : IDisposable
    {
        private readonly TcpListener _listener;
        /// <summary>
        /// Filled on the serving thread across all connections. Data holds only the latest message
        /// body, with dot-stuffing undone.
        /// </summary>
        public readonly List<string> Recipients = new List<string>();
        public string Data = "";
        public readonly ManualResetEventSlim Received = new ManualResetEventSlim();

        /// <summary>
        /// Port 0 lets the system choose a free port, which Port reads back. The listener starts
        /// here, so a client can connect as soon as the constructor returns.
        /// </summary>
        public SmtpListener(int port = 0)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        private void Serve()
        {
            try
            {
                while (true)
                {
                    // The next client is accepted only after this one sends QUIT or closes the
                    // connection.
                    using (TcpClient client = _listener.AcceptTcpClient())
                    using (NetworkStream stream = client.GetStream())
                    {
                        var reader = new StreamReader(stream, Encoding.ASCII);
                        var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                        writer.WriteLine("220 localhost ESMTP");
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                            if (verb == "RCPT") { Recipients.Add(line.Substring(line.IndexOf(':') + 1).Trim()); writer.WriteLine("250 OK"); }
                            else if (verb == "DATA")
                            {
                                writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                                var data = new StringBuilder();
                                // A lone "." ends the body; a line starting with ".." loses its
                                // first dot. CRLF is added back because ReadLine strips it.
                                while ((line = reader.ReadLine()) != null && line != ".")
                                    data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                                Data = data.ToString();
                                writer.WriteLine("250 OK queued");
                                // Set only after Data has been assigned, so a waiter that wakes
                                // sees the message.
                                Received.Set();
                            }
                            else if (verb == "QUIT") { writer.WriteLine("221 Bye"); break; }
                            else writer.WriteLine("250 OK");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        public void Dispose()
        {
            // Stopping the listener makes the pending AcceptTcpClient throw, which Serve catches,
            // ending its thread.
            _listener.Stop();
        }
    }
}
