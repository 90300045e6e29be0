/*
 * Declares one nested log row type holding a date, the time as a string, a text, a file name and a
 * direction text.
 */
using System;

namespace Landaro.Utilities.Enities
{
    public class log_class
    {
        public class log_class_data_type_1
        {
            public DateTime Line_date{ get; set; }
            public string Line_time{ get; set; }
            public string Line_text { get; set; }
            public string Line_file_name { get; set; }
            public string Line_file_locked_direction { get; set; }
        }
    }
}
