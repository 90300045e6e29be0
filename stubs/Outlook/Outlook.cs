// Stand-in for the Outlook interop assembly (Microsoft.Office.Interop.Outlook). Outlook is a COM program that can't
// run here: these are plain objects with the members the program calls. A mail item keeps what is set on it;
// Display marks it as shown and opens no window.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0,
        olAppointmentItem = 1,
        olContactItem = 2,
        olTaskItem = 3
    }

    public enum OlImportance
    {
        olImportanceLow = 0,
        olImportanceNormal = 1,
        olImportanceHigh = 2
    }

    public class Application
    {
        /// <summary>Creates a new, unsaved item; only mail items are supported.</summary>
        public object CreateItem(OlItemType ItemType)
        {
            if (ItemType != OlItemType.olMailItem)
                throw new NotSupportedException("Only mail items can be created.");
            return new MailItem();
        }
    }

    public class Inspector
    {
        public bool Active { get; private set; }

        public void Activate() { Active = true; }
    }

    public class Attachment
    {
        internal Attachment(string pathName, string displayName)
        {
            PathName = pathName;
            DisplayName = displayName;
        }

        public string PathName { get; }

        public string DisplayName { get; }

        public string FileName => System.IO.Path.GetFileName(PathName);
    }

    public class Attachments : List<Attachment>
    {
        /// <summary>Attaches a file by path. The file is read when added, as Outlook copies it into the item.</summary>
        public Attachment Add(object Source, object Type, object Position, object DisplayName)
        {
            string path = Convert.ToString(Source);
            if (!System.IO.File.Exists(path))
                throw new System.IO.FileNotFoundException("Cannot add the attachment; the file was not found.", path);
            var att = new Attachment(path, DisplayName is string s ? s : System.IO.Path.GetFileName(path));
            base.Add(att);
            return att;
        }
    }

    public class MailItem
    {
        public string Subject { get; set; } = "";

        public string To { get; set; } = "";

        public string CC { get; set; } = "";

        public string BCC { get; set; } = "";

        public string HTMLBody { get; set; } = "";

        public string Body { get; set; } = "";

        public OlImportance Importance { get; set; } = OlImportance.olImportanceNormal;

        public Attachments Attachments { get; } = new Attachments();

        public Inspector GetInspector { get; } = new Inspector();

        public bool Displayed { get; private set; }

        public void Display(object Modal) { Displayed = true; }
    }
}
