/*
 * Entity class for rows of the error_log table exposed through LICENSE_KEYS_Entities; every column
 * except id may be null, including error_datetime and the user and accounting ids.
 */
using System;

namespace LicensLib
{
    public class error_log
    {
        public int id { get; set; }
        public string version { get; set; }
        public string licens_name { get; set; }
        public string licens_key { get; set; }
        public string computer { get; set; }
        public string user_name { get; set; }
        public Nullable<int> user_id { get; set; }
        public string accounting_name { get; set; }
        public Nullable<int> accounting_id { get; set; }
        public string database_name { get; set; }
        public string text { get; set; }
        public string error_location { get; set; }
        public string error_message { get; set; }
        public Nullable<System.DateTime> error_datetime { get; set; }

    }
}
