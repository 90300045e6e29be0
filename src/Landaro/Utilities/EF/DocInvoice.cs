/*
 * Entity for a DocInvoice row linking invoice_id and invoice_no to a byte array in the property
 * base64; nothing here converts those bytes to or from text.
 */
namespace Landaro.Utilities.EF
{
    using System;
    
    public partial class DocInvoice
    {
        public int id { get; set; }
        public Nullable<int> company { get; set; }
        public Nullable<int> invoice_id { get; set; }
        public Nullable<int> invoice_no { get; set; }
        public byte[] base64 { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
    }
}
