/*
 * Holds one row with its payload in the string data, named endpoints in import_from and import_to,
 * and nullable progress flags and dates.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class DataImport
    {
        public int id { get; set; }
        public int company { get; set; }
        public string import_to { get; set; }
        public string import_from { get; set; }
        public string description { get; set; }
        public DateTime? c_date { get; set; }
        /// <summary>
        /// data is a plain string, so any structured payload has to be turned into text before it
        /// is stored here.
        /// </summary>
        public string data { get; set; }
        public bool? import_in_progress { get; set; }
        public DateTime? import_date { get; set; }
        public bool? imported { get; set; }
        public Guid api_id { get; set; }
        public string error_text { get; set; }
    }
}
