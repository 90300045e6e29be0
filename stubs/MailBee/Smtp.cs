// Stand-in for MailBee.NET's SMTP part (no registry serves it): an Smtp object holding servers, a log and a job
// queue; messages are sent with MailKit to the SMTP server(s) the program configures (host, port, SSL mode,
// account), raising the sending/sent/not-sent events per job. The licence key is kept as given and unlocks nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Threading;
using MailBee.Mime;
using MailBee.Security;
using MailKit.Security;
using MimeKit;

namespace MailBee
{
    /// <summary>Settings for every MailBee component.</summary>
    public static class Global
    {
        public static string LicenseKey { get; set; }
    }

    [Flags]
    public enum AuthenticationMethods
    {
        None = 0,
        Regular = 1,
        SaslLogin = 2,
        SaslPlain = 4,
        SaslCramMD5 = 8,
        SaslNtlm = 16,
        SaslGssApi = 32,
        WindowsNtlm = 64,
        SaslOAuth2 = 128,
        Anonymous = 256,
        SaslAny = SaslLogin | SaslPlain | SaslCramMD5 | SaslNtlm | SaslGssApi | SaslOAuth2,
        Auto = SaslAny | Regular
    }

    [Flags]
    public enum AuthenticationOptions
    {
        None = 0,
        Cancel = 1,
        Plain = 2,
        NtlmGssApi = 4,
        Exchange = 8,
        MD5 = 16,
        EncryptedPassword = 32
    }

    public enum LogFormatOptions
    {
        PlainText,
        Html
    }

    /// <summary>A log the components write their steps to, when enabled and given a file.</summary>
    public class Logger
    {
        private readonly object _lock = new object();

        public bool Enabled { get; set; }

        public string Filename { get; set; } = "";

        public LogFormatOptions Format { get; set; } = LogFormatOptions.PlainText;

        public void Clear()
        {
            lock (_lock)
            {
                if (!string.IsNullOrEmpty(Filename) && File.Exists(Filename))
                    File.Delete(Filename);
            }
        }

        public void WriteLine(string text)
        {
            if (!Enabled || string.IsNullOrEmpty(Filename)) return;
            string line = "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "] " + text;
            if (Format == LogFormatOptions.Html) line = WebUtility.HtmlEncode(line) + "<br>";
            lock (_lock)
            {
                File.AppendAllText(Filename, line + Environment.NewLine);
            }
        }
    }
}

namespace MailBee.Security
{
    public enum SslStartupMode
    {
        Manual = 0,
        OnConnect = 1,
        UseStartTlsIfSupported = 2,
        UseStartTls = 3,
        PlainText = Manual,
        Implicit = OnConnect,
        Explicit = UseStartTls,
        StartTls = UseStartTlsIfSupported
    }

    public enum SecurityProtocol
    {
        Auto = 0,
        Ssl2 = 1,
        Ssl3 = 2,
        Tls1 = 3,
        Tls11 = 4,
        Tls12 = 5
    }
}

namespace MailBee.SmtpMail
{
    [Flags]
    public enum ExtendedSmtpOptions
    {
        None = 0,
        Dsn = 1,
        Eightbitmime = 2,
        Size = 4,
        Bdat = 8,
        DisableChunking = 16
    }

    public class SmtpServer
    {
        public SmtpServer() { }

        public SmtpServer(string name) { Name = name; }

        public SmtpServer(string name, string accountName, string password)
        {
            Name = name;
            AccountName = accountName;
            Password = password;
            if (!string.IsNullOrEmpty(accountName)) AuthMethods = AuthenticationMethods.Auto;
        }

        public string Name { get; set; } = "";

        /// <summary>0 means the usual port for the SSL mode (465 for SSL on connect, else 25).</summary>
        public int Port { get; set; }

        public string AccountName { get; set; } = "";

        public string Password { get; set; } = "";

        public AuthenticationMethods AuthMethods { get; set; } = AuthenticationMethods.None;

        /// <summary>
        /// Nothing in this stub reads AuthOptions, Pipelining, AllowRefusedRecipients, SmtpOptions,
        /// AuthPopBeforeSmtp or MaxConnectionCount: they are only kept, while MailBee.NET acts on
        /// each of them when it connects and sends.
        /// </summary>
        public AuthenticationOptions AuthOptions { get; set; } = AuthenticationOptions.None;

        public SslStartupMode SslMode { get; set; } = SslStartupMode.Manual;

        public SecurityProtocol SslProtocol { get; set; } = SecurityProtocol.Auto;

        /// <summary>Milliseconds a network step may take.</summary>
        public int Timeout { get; set; } = 100000;

        public bool Pipelining { get; set; } = true;

        /// <summary>Lower is tried first.</summary>
        public int Priority { get; set; }

        public bool AllowRefusedRecipients { get; set; }

        public bool IgnoreLoginFailure { get; set; }

        public ExtendedSmtpOptions SmtpOptions { get; set; } = ExtendedSmtpOptions.None;

        public bool AuthPopBeforeSmtp { get; set; }

        public int MaxConnectionCount { get; set; } = 1;

        /// <summary>Messages sent over one connection before it is renewed; 0 means no limit.</summary>
        public int MaxSendPerSessionCount { get; set; }

        /// <summary>Milliseconds to wait between two messages.</summary>
        public int PauseInterval { get; set; }

        public override string ToString() { return Name + ":" + Port; }
    }

    public class SmtpServerCollection : List<SmtpServer>
    {
    }

    /// <summary>A message queued with AddJob.</summary>
    public class SendMailJob
    {
        internal SendMailJob(string tag, MailMessage message, string senderEmail, EmailAddressCollection recipients)
        {
            Tag = tag;
            Message = message;
            SenderEmail = senderEmail;
            Recipients = recipients;
        }

        public string Tag { get; }

        public MailMessage Message { get; }

        public string SenderEmail { get; }

        public EmailAddressCollection Recipients { get; }
    }

    public class SendMailJobCollection : List<SendMailJob>
    {
    }

    public class SmtpSendingMessageEventArgs : EventArgs
    {
        internal SmtpSendingMessageEventArgs(SendMailJob job) { MailMessage = job.Message; Tag = job.Tag; }

        public MailMessage MailMessage { get; }

        public string Tag { get; }
    }

    public class SmtpMessageSentEventArgs : EventArgs
    {
        internal SmtpMessageSentEventArgs(SendMailJob job, SmtpServer server) { MailMessage = job.Message; Tag = job.Tag; Server = server; }

        public MailMessage MailMessage { get; }

        public string Tag { get; }

        public SmtpServer Server { get; }
    }

    public class SmtpMessageNotSentEventArgs : EventArgs
    {
        internal SmtpMessageNotSentEventArgs(SendMailJob job, Exception reason) { MailMessage = job.Message; Tag = job.Tag; Reason = reason; }

        public MailMessage MailMessage { get; }

        public string Tag { get; }

        public Exception Reason { get; }
    }

    public delegate void SmtpSendingMessageEventHandler(object sender, SmtpSendingMessageEventArgs e);

    public delegate void SmtpMessageSentEventHandler(object sender, SmtpMessageSentEventArgs e);

    public delegate void SmtpMessageNotSentEventHandler(object sender, SmtpMessageNotSentEventArgs e);

    public class Smtp : IDisposable
    {
        private volatile bool _stop;
        private volatile bool _busy;
        private MailKit.Net.Smtp.SmtpClient _current;

        public static string LicenseKey { get; set; }

        public SmtpServerCollection SmtpServers { get; } = new SmtpServerCollection();

        public Logger Log { get; } = new Logger();

        /// <summary>
        /// In this stub MaxThreadCount is kept but never read: SendJobs sends the jobs one at a
        /// time on the calling thread over a single connection, while MailBee.NET can spread them
        /// over up to that many threads.
        /// </summary>
        public int MaxThreadCount { get; set; } = 1;

        /// <summary>The message Send sends.</summary>
        public MailMessage Message { get; set; } = new MailMessage();

        public SendMailJobCollection JobsPending { get; } = new SendMailJobCollection();

        public SendMailJobCollection JobsSuccessful { get; } = new SendMailJobCollection();

        public SendMailJobCollection JobsFailed { get; } = new SendMailJobCollection();

        public event SmtpSendingMessageEventHandler SendingMessage;

        public event SmtpMessageSentEventHandler MessageSent;

        public event SmtpMessageNotSentEventHandler MessageNotSent;

        /// <summary>Queues a message; recipients null means the message's To, Cc and Bcc.</summary>
        public void AddJob(string tag, MailMessage message, string senderEmail, EmailAddressCollection recipients)
        {
            JobsPending.Add(new SendMailJob(tag, message, senderEmail, recipients));
        }

        /// <summary>True while Send or SendJobs is running.</summary>
        public bool IsBusy => _busy;

        /// <summary>Stops sending at once: no further job is started and the open connection is dropped.</summary>
        public void Abort()
        {
            _stop = true;
            try { _current?.Disconnect(false); } catch { }
        }

        /// <summary>Stops SendJobs before its next message; the rest stay pending.</summary>
        public void StopJobs()
        {
            _stop = true;
        }

        /// <summary>Sends the pending jobs one after another through the first server that takes the
        /// connection; each job ends in MessageSent or MessageNotSent.</summary>
        public bool SendJobs()
        {
            _stop = false;
            _busy = true;
            SmtpServer server = null;
            MailKit.Net.Smtp.SmtpClient client = null;
            int sentOnConnection = 0;
            bool allSent = true;
            try
            {
                while (JobsPending.Count > 0 && !_stop)
                {
                    SendMailJob job = JobsPending[0];
                    SendingMessage?.Invoke(this, new SmtpSendingMessageEventArgs(job));
                    if (_stop) break;
                    JobsPending.RemoveAt(0);
                    try
                    {
                        if (client != null && server.MaxSendPerSessionCount > 0 && sentOnConnection >= server.MaxSendPerSessionCount)
                        {
                            Close(client);
                            client = null;
                        }
                        if (client == null)
                        {
                            client = ConnectAny(out server);
                            _current = client;
                            sentOnConnection = 0;
                        }
                        if (sentOnConnection > 0 && server.PauseInterval > 0)
                            Thread.Sleep(server.PauseInterval);
                        Transmit(client, job.Message, job.SenderEmail, job.Recipients);
                        sentOnConnection++;
                        JobsSuccessful.Add(job);
                        Log.WriteLine("Sent job " + job.Tag + " via " + server.Name);
                        MessageSent?.Invoke(this, new SmtpMessageSentEventArgs(job, server));
                    }
                    catch (Exception ex)
                    {
                        allSent = false;
                        JobsFailed.Add(job);
                        Log.WriteLine("Job " + job.Tag + " not sent: " + ex.Message);
                        if (client != null && !client.IsConnected) client = null;
                        MessageNotSent?.Invoke(this, new SmtpMessageNotSentEventArgs(job, ex));
                    }
                }
            }
            finally
            {
                if (client != null) Close(client);
                _current = null;
                _busy = false;
            }
            return allSent && JobsPending.Count == 0;
        }

        /// <summary>Sends Message now through the first server that takes the connection.</summary>
        public bool Send()
        {
            return Send(null, (EmailAddressCollection)null);
        }

        public bool Send(string senderEmail, string recipientEmails)
        {
            return Send(senderEmail, string.IsNullOrEmpty(recipientEmails) ? null : new EmailAddressCollection(recipientEmails));
        }

        public bool Send(string senderEmail, EmailAddressCollection recipients)
        {
            _busy = true;
            try
            {
                MailKit.Net.Smtp.SmtpClient client = ConnectAny(out SmtpServer server);
                _current = client;
                try
                {
                    Transmit(client, Message, senderEmail, recipients);
                    Log.WriteLine("Sent message via " + server.Name);
                    return true;
                }
                finally
                {
                    Close(client);
                }
            }
            finally
            {
                _current = null;
                _busy = false;
            }
        }

        private MailKit.Net.Smtp.SmtpClient ConnectAny(out SmtpServer used)
        {
            if (SmtpServers.Count == 0)
                throw new InvalidOperationException("No SMTP server is set.");
            Exception last = null;
            foreach (SmtpServer s in SmtpServers.OrderBy(x => x.Priority))
            {
                try
                {
                    used = s;
                    return Connect(s);
                }
                catch (Exception ex)
                {
                    last = ex;
                    Log.WriteLine("Cannot connect to " + s.Name + ": " + ex.Message);
                }
            }
            throw last;
        }

        private MailKit.Net.Smtp.SmtpClient Connect(SmtpServer s)
        {
            var client = new MailKit.Net.Smtp.SmtpClient { Timeout = s.Timeout > 0 ? s.Timeout : 100000 };
            // Only Tls1, Tls11 and Tls12 change the client here: Auto, Ssl2 and Ssl3 leave
            // MailKit's default protocols in place, so choosing Ssl2 or Ssl3 does not limit the
            // connection to that protocol as MailBee.NET would.
            switch (s.SslProtocol)
            {
                case SecurityProtocol.Tls1: client.SslProtocols = SslProtocols.Tls; break;
                case SecurityProtocol.Tls11: client.SslProtocols = SslProtocols.Tls11; break;
                case SecurityProtocol.Tls12: client.SslProtocols = SslProtocols.Tls12; break;
            }
            SecureSocketOptions ssl;
            switch (s.SslMode)
            {
                case SslStartupMode.OnConnect: ssl = SecureSocketOptions.SslOnConnect; break;
                case SslStartupMode.UseStartTls: ssl = SecureSocketOptions.StartTls; break;
                case SslStartupMode.UseStartTlsIfSupported: ssl = SecureSocketOptions.StartTlsWhenAvailable; break;
                default: ssl = SecureSocketOptions.None; break;
            }
            int port = s.Port > 0 ? s.Port : (ssl == SecureSocketOptions.SslOnConnect ? 465 : 25);
            Log.WriteLine("Connecting to " + s.Name + ":" + port);
            client.Connect(ConnectSocket(s.Name, port, client.Timeout), s.Name, port, ssl);
            try
            {
                if (!string.IsNullOrEmpty(s.AccountName) && s.AuthMethods != AuthenticationMethods.None && s.AuthMethods != AuthenticationMethods.Anonymous
                    && client.Capabilities.HasFlag(MailKit.Net.Smtp.SmtpCapabilities.Authentication))
                {
                    RestrictMechanisms(client, s.AuthMethods);
                    try
                    {
                        client.Authenticate(s.AccountName, s.Password ?? "");
                    }
                    catch (MailKit.Security.AuthenticationException) when (s.IgnoreLoginFailure)
                    {
                        Log.WriteLine("Login to " + s.Name + " failed; going on without it.");
                    }
                }
            }
            catch
            {
                Close(client);
                throw;
            }
            return client;
        }

        /// <summary>Opens the connection within the timeout by a connect that waits on the socket itself (Mono's
        /// runtime can leave the completion of an asynchronous connect, which MailKit's own connect uses, waiting).</summary>
        private static Socket ConnectSocket(string host, int port, int timeout)
        {
            Exception last = new SocketException((int)SocketError.HostNotFound);
            foreach (IPAddress address in Dns.GetHostAddresses(host))
            {
                var socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp) { Blocking = false };
                try
                {
                    try { socket.Connect(address, port); }
                    catch (SocketException ex) when (ex.SocketErrorCode == SocketError.WouldBlock || ex.SocketErrorCode == SocketError.InProgress) { }
                    if (!socket.Poll(timeout * 1000, SelectMode.SelectWrite))
                        throw new TimeoutException();
                    // A refused connection also polls as writable: its error says so.
                    int error = (int)socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Error);
                    if (error != 0)
                        throw new SocketException(error);
                    socket.Blocking = true;
                    return socket;
                }
                catch (Exception ex)
                {
                    socket.Dispose();
                    last = ex;
                }
            }
            throw last;
        }

        /// <summary>Leaves only the SASL mechanisms the settings allow.</summary>
        private static void RestrictMechanisms(MailKit.Net.Smtp.SmtpClient client, AuthenticationMethods methods)
        {
            var allowed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if ((methods & (AuthenticationMethods.SaslLogin | AuthenticationMethods.Regular)) != 0) allowed.Add("LOGIN");
            if ((methods & AuthenticationMethods.SaslPlain) != 0) allowed.Add("PLAIN");
            if ((methods & AuthenticationMethods.SaslCramMD5) != 0) allowed.Add("CRAM-MD5");
            if ((methods & (AuthenticationMethods.SaslNtlm | AuthenticationMethods.WindowsNtlm)) != 0) allowed.Add("NTLM");
            if ((methods & AuthenticationMethods.SaslGssApi) != 0) allowed.Add("GSSAPI");
            if ((methods & AuthenticationMethods.SaslOAuth2) != 0) allowed.Add("XOAUTH2");
            foreach (string mech in client.AuthenticationMechanisms.ToList())
                if (!allowed.Contains(mech)) client.AuthenticationMechanisms.Remove(mech);
        }

        private static void Transmit(MailKit.Net.Smtp.SmtpClient client, MailMessage message, string senderEmail, EmailAddressCollection recipients)
        {
            MimeMessage mime = message.ToMime();
            MailboxAddress sender = !string.IsNullOrEmpty(senderEmail) ? MailboxAddress.Parse(senderEmail) : mime.From.Mailboxes.FirstOrDefault();
            if (sender == null) throw new InvalidOperationException("The message has no sender.");
            IEnumerable<MailboxAddress> to = recipients != null && recipients.Count > 0
                ? recipients.Select(r => new MailboxAddress(r.DisplayName ?? "", r.Email))
                : mime.To.Mailboxes.Concat(mime.Cc.Mailboxes).Concat(mime.Bcc.Mailboxes);
            var list = to.ToList();
            if (list.Count == 0) throw new InvalidOperationException("The message has no recipients.");
            client.Send(mime, sender, list);
        }

        private static void Close(MailKit.Net.Smtp.SmtpClient client)
        {
            try
            {
                if (client.IsConnected) client.Disconnect(true);
            }
            catch
            {
            }
            client.Dispose();
        }

        /// <summary>
        /// An empty body in this stub, unlike MailBee.NET's Smtp, which releases its resources on
        /// Dispose; here Send and SendJobs close their own connections before they return.
        /// </summary>
        public void Dispose() { }
    }
}
