// Stand-in for the EWS Managed API (Microsoft.Exchange.WebServices; no registry serves it and no Exchange server
// can be had). An EmailMessage keeps recipients, subject, body and file attachments; SendAndSaveCopy sends it with
// MailKit over SMTP, signing in with the service's WebCredentials. The SMTP server is taken from the appSettings
// "EwsSmtpHost" / "EwsSmtpPort" (default: the service Url's host, port 587 with STARTTLS when offered).
// Saving a draft, loading and deleting act on the message itself: there is no mailbox.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using MailKit.Security;
using MimeKit;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum ExchangeVersion
    {
        Exchange2007_SP1,
        Exchange2010,
        Exchange2010_SP1,
        Exchange2010_SP2,
        Exchange2013,
        Exchange2013_SP1
    }

    public enum BodyType
    {
        HTML,
        Text
    }

    public enum DeleteMode
    {
        HardDelete,
        SoftDelete,
        MoveToDeletedItems
    }

    public enum BasePropertySet
    {
        IdOnly,
        FirstClassProperties
    }

    public abstract class ExchangeCredentials
    {
    }

    public class WebCredentials : ExchangeCredentials
    {
        public WebCredentials(string username, string password)
        {
            UserName = username;
            Password = password;
        }

        public WebCredentials(string username, string password, string domain) : this(username, password)
        {
            Domain = domain;
        }

        public string UserName { get; }

        public string Password { get; }

        public string Domain { get; }
    }

    public class ExchangeService
    {
        public ExchangeService() : this(ExchangeVersion.Exchange2013_SP1) { }

        public ExchangeService(ExchangeVersion requestedServerVersion)
        {
            RequestedServerVersion = requestedServerVersion;
        }

        public ExchangeVersion RequestedServerVersion { get; }

        public ExchangeCredentials Credentials { get; set; }

        public Uri Url { get; set; }

        public bool UseDefaultCredentials { get; set; }

        public int Timeout { get; set; } = 100000;

        /// <summary>Sends a message over SMTP with the service's credentials.</summary>
        internal void Send(MimeMessage message)
        {
            string host = ConfigurationManager.AppSettings["EwsSmtpHost"];
            if (string.IsNullOrEmpty(host)) host = Url?.Host;
            if (string.IsNullOrEmpty(host)) throw new InvalidOperationException("The service has no Url and no EwsSmtpHost setting.");
            int port = int.TryParse(ConfigurationManager.AppSettings["EwsSmtpPort"], out int p) && p > 0 ? p : 587;
            var web = Credentials as WebCredentials;
            if (message.From.Count == 0 && web != null && !string.IsNullOrEmpty(web.UserName) && MailboxAddress.TryParse(web.UserName, out MailboxAddress me))
                message.From.Add(me);
            using (var client = new MailKit.Net.Smtp.SmtpClient { Timeout = Timeout })
            {
                client.Connect(host, port, port == 465 ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTlsWhenAvailable);
                // UseDefaultCredentials, which in the EWS Managed API signs in as the current
                // Windows user, here only turns off SMTP sign-in. The Domain of WebCredentials is
                // never sent, and sign-in happens only when the server offers authentication.
                if (!UseDefaultCredentials && web != null && !string.IsNullOrEmpty(web.UserName)
                    && client.Capabilities.HasFlag(MailKit.Net.Smtp.SmtpCapabilities.Authentication))
                    client.Authenticate(web.UserName, web.Password ?? "");
                client.Send(message);
                client.Disconnect(true);
            }
        }
    }

    public class PropertyDefinitionBase
    {
        internal PropertyDefinitionBase(string name) { Name = name; }

        public string Name { get; }
    }

    public class PropertyDefinition : PropertyDefinitionBase
    {
        internal PropertyDefinition(string name) : base(name) { }
    }

    public class PropertySet : List<PropertyDefinitionBase>
    {
        public PropertySet(BasePropertySet basePropertySet, params PropertyDefinitionBase[] additionalProperties)
        {
            BasePropertySet = basePropertySet;
            AddRange(additionalProperties ?? new PropertyDefinitionBase[0]);
        }

        public BasePropertySet BasePropertySet { get; }
    }

    public static class ItemSchema
    {
        public static readonly PropertyDefinition MimeContent = new PropertyDefinition("MimeContent");
        public static readonly PropertyDefinition Subject = new PropertyDefinition("Subject");
        public static readonly PropertyDefinition Body = new PropertyDefinition("Body");
    }

    public static class EmailMessageSchema
    {
        public static readonly PropertyDefinition ReceivedBy = new PropertyDefinition("ReceivedBy");
        public static readonly PropertyDefinition From = new PropertyDefinition("From");
        public static readonly PropertyDefinition ToRecipients = new PropertyDefinition("ToRecipients");
    }

    public class EmailAddress
    {
        public EmailAddress() { }

        public EmailAddress(string smtpAddress) { Address = smtpAddress; }

        public EmailAddress(string name, string smtpAddress)
        {
            Name = name;
            Address = smtpAddress;
        }

        public string Name { get; set; } = "";

        public string Address { get; set; } = "";

        internal MailboxAddress ToMailbox() { return new MailboxAddress(Name ?? "", Address ?? ""); }

        public override string ToString() { return string.IsNullOrEmpty(Name) ? Address : Name + " <" + Address + ">"; }
    }

    public class EmailAddressCollection : IEnumerable<EmailAddress>
    {
        private readonly List<EmailAddress> _items = new List<EmailAddress>();

        public int Count => _items.Count;

        public EmailAddress this[int index] => _items[index];

        public EmailAddress Add(string smtpAddress)
        {
            // A "Name <address>" string is split into its name and address, whereas the EWS
            // Managed API keeps the given string whole as the address.
            var a = MailboxAddress.TryParse(smtpAddress ?? "", out MailboxAddress mb) ? new EmailAddress(mb.Name ?? "", mb.Address) : new EmailAddress(smtpAddress);
            _items.Add(a);
            return a;
        }

        public void Add(EmailAddress address) { _items.Add(address); }

        public void Clear() { _items.Clear(); }

        public IEnumerator<EmailAddress> GetEnumerator() { return _items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class MessageBody
    {
        public MessageBody() { }

        public MessageBody(BodyType bodyType, string text)
        {
            BodyType = bodyType;
            Text = text;
        }

        public BodyType BodyType { get; set; } = BodyType.HTML;

        public string Text { get; set; } = "";

        public override string ToString() { return Text; }
    }

    public class MimeContent
    {
        public MimeContent() { }

        public MimeContent(string characterSet, byte[] content)
        {
            CharacterSet = characterSet;
            Content = content;
        }

        public string CharacterSet { get; set; }

        public byte[] Content { get; set; }
    }

    public abstract class Attachment
    {
        public string Name { get; set; } = "";

        public string ContentType { get; set; } = "application/octet-stream";

        /// <summary>Loads the attachment's content; it is already held here.</summary>
        public void Load() { }
    }

    public class FileAttachment : Attachment
    {
        public byte[] Content { get; internal set; } = new byte[0];

        public string FileName { get; internal set; }
    }

    public class AttachmentCollection : IEnumerable<Attachment>
    {
        private readonly List<Attachment> _items = new List<Attachment>();

        public int Count => _items.Count;

        public Attachment this[int index] => _items[index];

        /// <summary>Attaches a file under a name; its content is read now.</summary>
        public FileAttachment AddFileAttachment(string name, string fileName)
        {
            var a = new FileAttachment { Name = name, FileName = fileName, Content = File.ReadAllBytes(fileName), ContentType = MimeTypes.GetMimeType(name ?? fileName) };
            _items.Add(a);
            return a;
        }

        public FileAttachment AddFileAttachment(string name, byte[] content)
        {
            var a = new FileAttachment { Name = name, Content = content ?? new byte[0], ContentType = MimeTypes.GetMimeType(name ?? "") };
            _items.Add(a);
            return a;
        }

        public void RemoveAt(int index) { _items.RemoveAt(index); }

        public void Clear() { _items.Clear(); }

        public IEnumerator<Attachment> GetEnumerator() { return _items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class EmailMessage
    {
        public EmailMessage(ExchangeService service)
        {
            Service = service ?? throw new ArgumentNullException(nameof(service));
        }

        public ExchangeService Service { get; }

        public EmailAddress From { get; set; }

        public EmailAddressCollection ToRecipients { get; } = new EmailAddressCollection();

        public EmailAddressCollection CcRecipients { get; } = new EmailAddressCollection();

        public EmailAddressCollection BccRecipients { get; } = new EmailAddressCollection();

        public string Subject { get; set; } = "";

        public MessageBody Body { get; set; } = new MessageBody();

        public AttachmentCollection Attachments { get; } = new AttachmentCollection();

        public bool HasAttachments => Attachments.Count > 0;

        /// <summary>The message as MIME; setting it and calling Save reads subject, body, addresses and attachments from it.</summary>
        public MimeContent MimeContent { get; set; }

        public bool IsDeleted { get; private set; }

        /// <summary>Takes the fields from MimeContent when set (there is no Drafts folder to save to).</summary>
        public void Save()
        {
            // Unlike the EWS Managed API, which creates the item on the server and gives it an Id,
            // nothing is stored here. Without MimeContent, Save does nothing. With it, the parsed
            // To and Cc entries are added to any recipients already present, and Bcc is not read.
            if (MimeContent?.Content == null) return;
            MimeMessage m;
            using (var ms = new MemoryStream(MimeContent.Content))
                m = MimeMessage.Load(ms);
            Subject = m.Subject ?? "";
            Body = m.HtmlBody != null ? new MessageBody(BodyType.HTML, m.HtmlBody) : new MessageBody(BodyType.Text, m.TextBody ?? "");
            From = m.From.Mailboxes.Select(x => new EmailAddress(x.Name ?? "", x.Address)).FirstOrDefault();
            foreach (MailboxAddress x in m.To.Mailboxes) ToRecipients.Add(new EmailAddress(x.Name ?? "", x.Address));
            foreach (MailboxAddress x in m.Cc.Mailboxes) CcRecipients.Add(new EmailAddress(x.Name ?? "", x.Address));
            foreach (MimePart part in m.Attachments.OfType<MimePart>())
            {
                using (var ms = new MemoryStream())
                {
                    part.Content?.DecodeTo(ms);
                    Attachments.AddFileAttachment(part.FileName ?? "", ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Both Load overloads do nothing, and the PropertySet given is ignored. In the EWS Managed
        /// API, they fetch the item's properties from the server.
        /// </summary>
        public void Load() { }

        public void Load(PropertySet propertySet) { }

        /// <summary>
        /// Only IsDeleted is set, a property the EWS Managed API's EmailMessage does not have. The
        /// mode is ignored and no request is made, whereas the library deletes, soft-deletes or
        /// moves the item as the mode says.
        /// </summary>
        public void Delete(DeleteMode deleteMode) { IsDeleted = true; }

        /// <summary>Sends the message (the copy in Sent Items has no mailbox to go to here).</summary>
        public void SendAndSaveCopy()
        {
            Service.Send(ToMime());
        }

        public void Send()
        {
            Service.Send(ToMime());
        }

        internal MimeMessage ToMime()
        {
            var m = new MimeMessage();
            if (From != null && !string.IsNullOrEmpty(From.Address)) m.From.Add(From.ToMailbox());
            m.To.AddRange(ToRecipients.Select(a => a.ToMailbox()));
            m.Cc.AddRange(CcRecipients.Select(a => a.ToMailbox()));
            m.Bcc.AddRange(BccRecipients.Select(a => a.ToMailbox()));
            m.Subject = Subject ?? "";
            var body = new BodyBuilder();
            if (Body?.BodyType == BodyType.Text) body.TextBody = Body.Text; else body.HtmlBody = Body?.Text ?? "";
            foreach (FileAttachment a in Attachments.OfType<FileAttachment>())
                body.Attachments.Add(a.Name, a.Content, ContentType.Parse(a.ContentType));
            m.Body = body.ToMessageBody();
            return m;
        }
    }
}
