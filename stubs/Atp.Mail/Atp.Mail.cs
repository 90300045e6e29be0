// Stand-in for the Atp mail library (Atp.Net.Mail; no registry serves it). The program builds a message with
// sender, recipients, subject, bodies and attachments and stores its MIME bytes (ToByteArray) in the mail queue,
// which the queue service later loads and sends; the MIME is built with MimeKit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MimeKit;

namespace Atp.Net.Mail
{
    public class MailAddress
    {
        public MailAddress(string address, string displayName)
        {
            Address = address ?? "";
            DisplayName = displayName ?? "";
        }

        public string Address { get; }

        public string DisplayName { get; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(DisplayName) ? Address : "\"" + DisplayName + "\" <" + Address + ">";
        }
    }

    public class MailAddressCollection : List<MailAddress>
    {
        /// <summary>Adds one or more addresses ("a@b", "Name &lt;a@b&gt;", separated by commas or semicolons).</summary>
        public void Add(string addresses)
        {
            if (string.IsNullOrWhiteSpace(addresses)) return;
            if (InternetAddressList.TryParse(addresses.Replace(';', ','), out InternetAddressList list))
            {
                foreach (MailboxAddress mb in list.Mailboxes)
                    Add(new MailAddress(mb.Address, mb.Name));
            }
            else
            {
                foreach (string part in addresses.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    Add(new MailAddress(part.Trim(), ""));
            }
        }

        public void Add(string address, string displayName)
        {
            Add(new MailAddress(address, displayName));
        }

        public override string ToString()
        {
            return string.Join(", ", this.Select(a => a.ToString()));
        }

        internal IEnumerable<MailboxAddress> ToMailboxes()
        {
            return this.Select(a => new MailboxAddress(a.DisplayName, a.Address));
        }
    }

    public class Attachment
    {
        private byte[] _content = new byte[0];

        public string FileName { get; set; } = "";

        public string ContentType { get; set; } = "";

        public long Length => _content.Length;

        /// <summary>Reads the rest of the stream as the attachment's content; the stream may be closed afterwards.</summary>
        public void LoadContentFromStream(Stream stream, string fileName)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            _content = ms.ToArray();
            FileName = fileName ?? "";
            ContentType = MimeTypes.GetMimeType(FileName);
        }

        public void LoadContentFromFile(string path)
        {
            using (var fs = File.OpenRead(path))
                LoadContentFromStream(fs, Path.GetFileName(path));
        }

        public byte[] GetContent() { return (byte[])_content.Clone(); }
    }

    public class AttachmentCollection : IEnumerable<Attachment>
    {
        private readonly List<Attachment> _items = new List<Attachment>();

        public int Count => _items.Count;

        public Attachment this[int index] => _items[index];

        /// <summary>Attaches a file by path; its content is read now.</summary>
        public void Add(string path)
        {
            var a = new Attachment();
            a.LoadContentFromFile(path);
            _items.Add(a);
        }

        public void Add(Attachment attachment)
        {
            _items.Add(attachment ?? throw new ArgumentNullException(nameof(attachment)));
        }

        public void Remove(Attachment attachment) { _items.Remove(attachment); }

        public void RemoveAt(int index) { _items.RemoveAt(index); }

        public void Clear() { _items.Clear(); }

        public IEnumerator<Attachment> GetEnumerator() { return _items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class MailMessage
    {
        public MailAddressCollection From { get; } = new MailAddressCollection();

        public MailAddressCollection To { get; } = new MailAddressCollection();

        public MailAddressCollection Cc { get; } = new MailAddressCollection();

        public MailAddressCollection Bcc { get; } = new MailAddressCollection();

        public MailAddressCollection ReplyTo { get; } = new MailAddressCollection();

        public string Subject { get; set; } = "";

        public string BodyText { get; set; } = "";

        public string BodyHtml { get; set; } = "";

        public AttachmentCollection Attachments { get; } = new AttachmentCollection();

        /// <summary>The message as MIME (RFC 5322) bytes: text and/or HTML body, then the attachments.</summary>
        public byte[] ToByteArray()
        {
            var m = new MimeMessage();
            m.From.AddRange(From.ToMailboxes());
            m.To.AddRange(To.ToMailboxes());
            m.Cc.AddRange(Cc.ToMailboxes());
            m.Bcc.AddRange(Bcc.ToMailboxes());
            m.ReplyTo.AddRange(ReplyTo.ToMailboxes());
            m.Subject = Subject ?? "";
            m.Date = DateTimeOffset.Now;
            var body = new BodyBuilder
            {
                TextBody = string.IsNullOrEmpty(BodyText) ? null : BodyText,
                HtmlBody = string.IsNullOrEmpty(BodyHtml) ? null : BodyHtml
            };
            foreach (Attachment a in Attachments)
                body.Attachments.Add(a.FileName, a.GetContent(), MimeKit.ContentType.Parse(string.IsNullOrEmpty(a.ContentType) ? "application/octet-stream" : a.ContentType));
            m.Body = body.ToMessageBody();
            using (var ms = new MemoryStream())
            {
                m.WriteTo(ms);
                return ms.ToArray();
            }
        }
    }
}
