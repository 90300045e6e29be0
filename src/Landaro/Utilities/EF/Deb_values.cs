/*
 * Entity for one Deb_values row: a nullable company, a DebitorNr string, creation and modification
 * stamps, and the strings report_invoice and number_series_invoice.
 */
namespace Landaro.Utilities.EF
{
    using System;
    
    public partial class Deb_values
    {
        public int id { get; set; }
        public Nullable<int> company { get; set; }
        public string DebitorNr { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
        public Nullable<int> m_by { get; set; }
        public string report_invoice { get; set; }
        public string number_series_invoice { get; set; }
    }
}
