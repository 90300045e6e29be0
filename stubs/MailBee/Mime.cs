// Stand-in for MailBee.NET's MIME part (no registry serves it): a mail message with sender, recipients, subject,
// plain/HTML body and attachments, built and parsed as MIME with MimeKit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MimeKit;

namespace MailBee.Mime
{
    public enum MailTransferEncoding
    {
        None = 0,
        Raw7Bit,
        Raw8Bit,
        QuotedPrintable,
        Base64,
        Uue
    }

    public enum NewAttachmentOptions
    {
        None = 0,
        Inline = 1
    }

    public class HeaderCollection : Dictionary<string, string>
    {
    }

    public class EmailAddress
    {
        public EmailAddress() { }

        public EmailAddress(string email) { Email = email; }

        public EmailAddress(string email, string displayName)
        {
            Email = email;
            DisplayName = displayName;
        }

        public string Email { get; set; } = "";

        public string DisplayName { get; set; } = "";

        public bool IsEmpty => string.IsNullOrEmpty(Email);

        /// <summary>Reads "name &lt;a@b&gt;" or a bare address.</summary>
        public static EmailAddress Parse(string text)
        {
            if (MailboxAddress.TryParse(text ?? "", out MailboxAddress mb))
                return new EmailAddress(mb.Address, mb.Name ?? "");
            return new EmailAddress((text ?? "").Trim());
        }

        internal MailboxAddress ToMailbox()
        {
            return new MailboxAddress(DisplayName ?? "", Email ?? "");
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(DisplayName) ? Email : "\"" + DisplayName + "\" <" + Email + ">";
        }
    }

    public class EmailAddressCollection : List<EmailAddress>
    {
        public EmailAddressCollection() { }

        public EmailAddressCollection(string addresses) { Add(addresses); }

        /// <summary>Adds one or more addresses, separated by commas or semicolons.</summary>
        public void Add(string addresses)
        {
            if (string.IsNullOrWhiteSpace(addresses)) return;
            if (InternetAddressList.TryParse(addresses.Replace(';', ','), out InternetAddressList list))
            {
                foreach (MailboxAddress mb in list.Mailboxes)
                    Add(new EmailAddress(mb.Address, mb.Name ?? ""));
            }
            else
            {
                foreach (string part in addresses.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    Add(new EmailAddress(part.Trim()));
            }
        }

        public void Add(string email, string displayName)
        {
            Add(new EmailAddress(email, displayName));
        }

        public string AsString => ToString();

        public override string ToString()
        {
            return string.Join(", ", this.Select(a => a.ToString()));
        }
    }

    public class Attachment
    {
        internal Attachment(byte[] data, string filename, string contentType, string contentId, bool inline)
        {
            Data = data;
            Filename = filename;
            Name = filename;
            ContentType = string.IsNullOrEmpty(contentType) ? MimeTypes.GetMimeType(filename ?? "") : contentType;
            ContentID = contentId ?? "";
            IsInline = inline;
        }

        public string Filename { get; }

        public string Name { get; }

        public string ContentType { get; }

        public string ContentID { get; }

        public bool IsInline { get; }

        internal byte[] Data { get; }

        public int Size => Data.Length;

        public byte[] GetData() { return (byte[])Data.Clone(); }

        public bool Save(string filename, bool overwrite)
        {
            if (!overwrite && File.Exists(filename)) return false;
            File.WriteAllBytes(filename, Data);
            return true;
        }
    }

    public class AttachmentCollection : IEnumerable<Attachment>
    {
        private readonly List<Attachment> _items = new List<Attachment>();

        public int Count => _items.Count;

        public Attachment this[int index] => _items[index];

        /// <summary>Attaches a file; its content is read now.</summary>
        public void Add(string filename)
        {
            _items.Add(new Attachment(File.ReadAllBytes(filename), Path.GetFileName(filename), null, null, false));
        }

        public void Add(string filename, string targetFilename)
        {
            _items.Add(new Attachment(File.ReadAllBytes(filename), string.IsNullOrEmpty(targetFilename) ? Path.GetFileName(filename) : targetFilename, null, null, false));
        }

        /// <summary>Attaches the rest of a stream under a file name; the stream is read now.</summary>
        public void Add(Stream stream, string targetFilename, string contentID, string contentType, HeaderCollection customHeaders, NewAttachmentOptions options, MailTransferEncoding mailEncoding)
        {
            // In this stub customHeaders and mailEncoding are ignored and only the Inline flag of
            // options is read, unlike MailBee.NET, which adds those headers to the new part and
            // encodes it with the transfer encoding asked for.
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            _items.Add(new Attachment(ms.ToArray(), targetFilename, contentType, contentID, (options & NewAttachmentOptions.Inline) != 0));
        }

        public void Add(Attachment attachment) { _items.Add(attachment); }

        public void RemoveAt(int index) { _items.RemoveAt(index); }

        public void Clear() { _items.Clear(); }

        public IEnumerator<Attachment> GetEnumerator() { return _items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class MailMessage
    {
        public EmailAddress From { get; set; } = new EmailAddress();

        public EmailAddressCollection To { get; set; } = new EmailAddressCollection();

        public EmailAddressCollection Cc { get; set; } = new EmailAddressCollection();

        public EmailAddressCollection Bcc { get; set; } = new EmailAddressCollection();

        public EmailAddressCollection ReplyTo { get; set; } = new EmailAddressCollection();

        public string Subject { get; set; } = "";

        public string BodyHtmlText { get; set; } = "";

        public string BodyPlainText { get; set; } = "";

        public AttachmentCollection Attachments { get; } = new AttachmentCollection();

        public DateTime Date { get; set; } = DateTime.MinValue;

        public string MessageID { get; private set; } = "";

        /// <summary>Reads a whole MIME message (as GetMessageRawData writes it) into this message.</summary>
        public bool LoadMessage(byte[] data)
        {
            using (var ms = new MemoryStream(data))
                return LoadMessage(ms);
        }

        public bool LoadMessage(Stream stream)
        {
            FromMime(MimeMessage.Load(stream));
            return true;
        }

        public bool LoadMessage(string filename)
        {
            using (var fs = File.OpenRead(filename))
                return LoadMessage(fs);
        }

        /// <summary>The message as MIME bytes.</summary>
        public byte[] GetMessageRawData()
        {
            using (var ms = new MemoryStream())
            {
                ToMime().WriteTo(ms);
                return ms.ToArray();
            }
        }

        public bool SaveMessage(string filename)
        {
            File.WriteAllBytes(filename, GetMessageRawData());
            return true;
        }

        /// <summary>Builds the MimeKit message: text and/or HTML body, then the attachments.</summary>
        public MimeMessage ToMime()
        {
            var m = new MimeMessage();
            if (!From.IsEmpty) m.From.Add(From.ToMailbox());
            foreach (EmailAddress a in To) m.To.Add(a.ToMailbox());
            foreach (EmailAddress a in Cc) m.Cc.Add(a.ToMailbox());
            foreach (EmailAddress a in Bcc) m.Bcc.Add(a.ToMailbox());
            foreach (EmailAddress a in ReplyTo) m.ReplyTo.Add(a.ToMailbox());
            m.Subject = Subject ?? "";
            m.Date = Date == DateTime.MinValue ? DateTimeOffset.Now : new DateTimeOffset(Date);
            if (!string.IsNullOrEmpty(MessageID)) m.MessageId = MessageID;
            var body = new BodyBuilder
            {
                TextBody = string.IsNullOrEmpty(BodyPlainText) ? null : BodyPlainText,
                HtmlBody = string.IsNullOrEmpty(BodyHtmlText) ? null : BodyHtmlText
            };
            foreach (Attachment a in Attachments)
            {
                MimeEntity e = a.IsInline ? body.LinkedResources.Add(a.Filename, a.Data, ContentType.Parse(a.ContentType)) : body.Attachments.Add(a.Filename, a.Data, ContentType.Parse(a.ContentType));
                if (!string.IsNullOrEmpty(a.ContentID)) e.ContentId = a.ContentID;
            }
            m.Body = body.ToMessageBody();
            return m;
        }

        internal void FromMime(MimeMessage m)
        {
            From = m.From.Mailboxes.Select(mb => new EmailAddress(mb.Address, mb.Name ?? "")).FirstOrDefault() ?? new EmailAddress();
            To = Collect(m.To);
            Cc = Collect(m.Cc);
            Bcc = Collect(m.Bcc);
            ReplyTo = Collect(m.ReplyTo);
            Subject = m.Subject ?? "";
            BodyPlainText = m.TextBody ?? "";
            BodyHtmlText = m.HtmlBody ?? "";
            Date = m.Date.LocalDateTime;
            MessageID = m.MessageId ?? "";
            Attachments.Clear();
            foreach (MimePart part in m.BodyParts.OfType<MimePart>().Where(p => p.IsAttachment || p.ContentId != null && !(p is TextPart)))
            {
                using (var ms = new MemoryStream())
                {
                    part.Content?.DecodeTo(ms);
                    Attachments.Add(new Attachment(ms.ToArray(), part.FileName ?? part.ContentType.Name ?? "", part.ContentType.MimeType, part.ContentId, !part.IsAttachment));
                }
            }
        }

        private static EmailAddressCollection Collect(InternetAddressList list)
        {
            var c = new EmailAddressCollection();
            foreach (MailboxAddress mb in list.Mailboxes)
                c.Add(new EmailAddress(mb.Address, mb.Name ?? ""));
            return c;
        }
    }
}
