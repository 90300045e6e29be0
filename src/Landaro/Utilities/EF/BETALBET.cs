/*
 * Holds one numbered row of text with day counts and a percentage; apart from id, Company and Nr,
 * the int and decimal fields are nullable.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class BETALBET
    {
        public int id { get; set; }
        public int Company { get; set; }
        public int Nr { get; set; }
        public string Tekst { get; set; }
        /// <summary>
        /// The identifier contains ø, so any mapping by name must keep that exact spelling.
        /// </summary>
        public int? Løbende { get; set; }
        public int? Dage { get; set; }
        public decimal? RabatPct { get; set; }
        public int? RespitDage { get; set; }
        public int? LbRespit { get; set; }
        public bool? ImmediatePayment { get; set; }
        /// <summary>
        /// api_id is a non-nullable Guid, so it always holds a value.
        /// </summary>
        public Guid api_id { get; set; }
    }
}
