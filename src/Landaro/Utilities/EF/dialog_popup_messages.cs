/*
 * Entity for a dialog_popup_messages row in the general-data context: caption, text, footer, a
 * string key, a nullable status and audit stamps. Company is nullable, so a Company == x filter
 * skips rows where it is null.
 */
namespace Landaro.Utilities.EF
{
    using System;
    
    public partial class dialog_popup_messages
    {
        public int id { get; set; }
        public Nullable<int> Company { get; set; }
        public string caption { get; set; }
        public string text { get; set; }
        public string footer { get; set; }
        public string key { get; set; }
        public Nullable<int> status { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
        public Nullable<int> m_by { get; set; }
    }
}
