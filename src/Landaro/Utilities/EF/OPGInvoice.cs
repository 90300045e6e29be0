/*
 * Stores one invoice row as plain auto-properties where every member except id is nullable:
 * amounts are decimal?, numbers int? and dates DateTime?. hvd_id is a bare int? with no navigation
 * property, so reaching a related header needs a separate lookup.
 */
using Landaro.Utilities.EF;
using System;

namespace Landaro.Utilities.EF
{
    public class OPGInvoice
    {
        public int id { get; set; }
        public Nullable<int> Company { get; set; }
        /// <summary>
        /// BilagsNr is int? here but int in OPGHVD, so assigning from this class to OPGHVD needs
        /// .Value or GetValueOrDefault().
        /// </summary>
        public Nullable<int> BilagsNr { get; set; }
        public Nullable<int> hvd_id { get; set; }
        public Nullable<decimal> invSubtotal { get; set; }
        public Nullable<decimal> invIalt { get; set; }
        public Nullable<decimal> intMoms { get; set; }
        public Nullable<int> invBilagNr { get; set; }
        public Nullable<System.DateTime> invDate { get; set; }
        public Nullable<System.DateTime> invForfald { get; set; }
        public Nullable<int> invoice_type { get; set; }
        public Nullable<decimal> invVareCost { get; set; }
        public Nullable<decimal> invYdelseCost { get; set; }
        public Nullable<decimal> invFinansCost { get; set; }
        public Nullable<decimal> invVareSales { get; set; }
        public Nullable<decimal> invYdelseSales { get; set; }
        public Nullable<decimal> invFinansSales { get; set; }
    }
}
