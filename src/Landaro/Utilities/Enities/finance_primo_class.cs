/*
 * Declares a nested data type for one primo row, reached as
 * finance_primo_class.finance_primo_data. It holds an account's amounts for a period both as plain
 * values and as _VAL values, with valuta and kurs stored beside them. No conversion happens here,
 * so the _VAL amounts and the plain amounts are set separately.
 */
using System;

namespace Landaro.Utilities.Enities
{
    public class finance_primo_class
    {
        public class finance_primo_data
        {
            public int id { get; set; }
            public int finance_period_id { get; set; }
            public int Company { get; set; }
            public string account_no { get; set; }
            public DateTime start_date { get; set; }
            public DateTime end_date { get; set; }
            public decimal? amount { get; set; }
            public decimal? amount_primo { get; set; }
            public decimal? amount_ultimo { get; set; }
            public string text { get; set; }
            public string account_text { get; set; }
            public int? type { get; set; }
            public int? account_type { get; set; }
            public DateTime? created_date { get; set; }
            public DateTime? modified_date { get; set; }
            /// <summary>
            /// Unlike the int is_closed on finance_period_data, this one is nullable, so copying
            /// between the two needs a default for null.
            /// </summary>
            public int? is_closed { get; set; }
            public int? primo_run_type { get; set; }
            public decimal? amount_VAL { get; set; }
            public decimal? amount_primo_VAL { get; set; }
            public decimal? amount_ultimo_VAL { get; set; }
            public string valuta { get; set; }            
            public int? finans_post_id { get; set; }
            public long? TransAkt { get; set; }
            public decimal? kurs { get; set; }
        }       
    }
}
