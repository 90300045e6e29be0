/*
 * Declares a nested data type for one period row, reached as
 * finance_period_class.finance_period_data. The four amount fields are nullable so a missing
 * amount stays distinct from zero, while status_type and is_closed are plain ints with no range
 * enforced.
 */
using System;

namespace Landaro.Utilities.Enities
{
    public class finance_period_class
    {
        public class finance_period_data
        {
            public int id { get; set; }
            public int Company { get; set; }
            public int month { get; set; }
            public DateTime start_date { get; set; }
            public DateTime end_date { get; set; }
            public string year_text { get; set; }
            public int year_start { get; set; }
            public int year_end { get; set; }
            public decimal? amount_primo { get; set; }
            public decimal? amount_ultimo { get; set; }
            public decimal? amount_primo_VAL { get; set; }
            public decimal? amount_ultimo_VAL { get; set; }
            public int status_type { get; set; }
            public int is_closed { get; set; }
        }
    }
}
