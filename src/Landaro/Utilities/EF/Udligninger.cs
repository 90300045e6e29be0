/*
 * Holds one record with Company, PostType, KontoNr, a TransAkt number, a date and two decimal
 * amounts; IsDiffPost, OffsetRef and CreditNodeId are nullable, and UdligningRef is read-only, so
 * change it by setting TransAkt.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class Udligninger
    {
        public long Id { get; set; }
        public int Company { get; set; }
        public int PostType { get; set; }
        public string KontoNr { get; set; }
        public long TransAkt { get; set; }
        public DateTime Dato { get; set; }
        public decimal BelobRV { get; set; }
        public decimal BelobVAL { get; set; }
        public bool Ophaevet { get; set; }
        public long PostRef { get; set; }
        public bool? IsDiffPost { get; set; }
        public int? OffsetRef { get; set; }
        public int? CreditNodeId { get; set; }
        /// <summary>The settlement that the row belongs to: its TransAkt.</summary>
        public long UdligningRef { get { return TransAkt; } }
    }
}
