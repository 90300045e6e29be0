/*
 * Flat transfer records for inventory. InvenSumDto holds totals per item and location, and
 * InvenTransactionsDto holds one transaction row. Most numeric fields are nullable, so a missing
 * value arrives as null rather than zero.
 */
using System;

namespace Landaro.Utilities
{
    public class InventoryDTO
    {

        public class InvenSumDto
        {
            public string item_number { get; set; }
            public int location_id { get; set; }
            /// <summary>
            /// Null here means no value, so sums built from these fields need a fallback such as ??
            /// 0.
            /// </summary>
            public decimal? inventory { get; set; }
            public decimal? sales_line { get; set; }
            public decimal? purch_line { get; set; }
            public decimal? sales_work_line { get; set; }
            public decimal? sales_project_line { get; set; }
            public decimal? inventory_value { get; set; }

            // Nye felter til reserveret/ordret mm.
            public decimal Reserved { get; set; } = 0.00m;
            public decimal Ordered { get; set; } = 0.00m;
            public decimal Delivered { get; set; } = 0.00m;
            public decimal Received { get; set; } = 0.00m;
        }

        public class InvenTransactionsDto
        {
            public long id { get; set; }
            public int Company { get; set; }
            public DateTime trans_date { get; set; }
            public string item_number { get; set; }
            public int? line_status { get; set; }
            public int? annex_no { get; set; }
            public decimal? exchange_rate { get; set; }
            public decimal? quantity { get; set; }
            public bool? closed { get; set; }
            public decimal? cost_price { get; set; }
            public int? line_action { get; set; }

        }
    }
}
