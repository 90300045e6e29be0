/*
 * Holds one record with nullable int codes and relations, an optional FromDate to ToDate window, a
 * quantity, a rate, a currency and bool? options; only id is non-nullable, so check every other
 * field for null before use.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class VareCustAvance
    {
        public int id { get; set; }
        public int? Company { get; set; }
        public int? ItemCode { get; set; }
        public int? AccountCode { get; set; }
        public int? ItemRelation { get; set; }
        public int? AccountRelation { get; set; }
        public int? AvanceType { get; set; }
        public decimal? Qty { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public decimal? Rate { get; set; }
        public bool? SearchAgain { get; set; }
        public bool? SearchSimilar { get; set; }
        public string Currency { get; set; }
        public int? OrderBy { get; set; }
        public bool? AddValues { get; set; }
    }
}
