/*
 * A data class that pairs a 64-bit id, a company and an AppUsers_id with a form name, a form field
 * and its string value.
 */
using System;

namespace Landaro.Utilities.Enities
{
    public class user_info_class
    {
        public class user_info
        {
            public Int64 id { get; set; }
            public Int32 Company { get; set; }
            public Int32 AppUsers_id { get; set; }
            public string form_name { get; set; }
            public string form_field { get; set; }
            public string field_value { get; set; }
        }
    }
}
