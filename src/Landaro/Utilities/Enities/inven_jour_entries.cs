/*
 * Declares a nested data type for one line of an inven journal, reached as
 * inven_jour_entries.InvenJourEntries, with no logic of its own. Decimal? and Nullable<decimal>
 * name the same type, so quantity and amount behave alike.
 */
using System;

namespace Landaro.Utilities.Enities
{
    public class inven_jour_entries
    {
        public class InvenJourEntries
        {
            public int id { get; set; }
            public int Company { get; set; }
            public int inven_jour_id { get; set; }
            public int line_number { get; set; }
            public DateTime dato { get; set; }
            public int line_type { get; set; }
            public int annex_no { get; set; }
            public string item_number { get; set; }
            public string posting_text { get; set; }
            public Decimal? quantity { get; set; }
            public Nullable<int> location_id { get; set; }
            public Nullable<decimal> amount { get; set; }
            public string currency { get; set; }
            public Nullable<decimal> exchange_rate { get; set; }
            public string vat_code { get; set; }
            public Nullable<decimal> vat_amount { get; set; }
            public Nullable<decimal> amount_total { get; set; }
            public Nullable<int> location_to_id { get; set; }
            /// <summary>
            /// Nullable, so it has three states, and null and false are different values to any
            /// code that tests it.
            /// </summary>
            public Nullable<bool> force_location { get; set; }
        }
    }
}
