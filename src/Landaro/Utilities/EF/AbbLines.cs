/*
 * Holds one line as auto-properties with no logic. It repeats the AbbNr, Company and DebitorNr
 * fields of AbbKart. Antal, Pris, Rabat and Ialt sit side by side, but none of them is derived
 * from another here, so each is set on its own.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class AbbLines
    {
        public int Id { get; set; }
        public int AbbNr { get; set; }
        public int AbbType { get; set; }
        public int Company { get; set; }
        public string DebitorNr { get; set; }
        public string Tekst { get; set; }
        public string Beskrivelse { get; set; }
        public decimal Antal { get; set; }
        public decimal Pris { get; set; }
        public decimal Rabat { get; set; }
        public decimal Ialt { get; set; }
        /// <summary>
        /// Oprettet is a non-nullable DateTime, unlike Rettet, so a line that was never stamped
        /// holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Oprettet { get; set; }
        public DateTime? Rettet { get; set; }
        public string OprettetAf { get; set; }
        public string RettetAf { get; set; }
        public DateTime? StartDato { get; set; }
        /// <summary>
        /// Interval, Betaling, Dag, DagNum and Maaned are non-nullable shorts, so an unset line
        /// reads 0 in each.
        /// </summary>
        public short Interval { get; set; }
        public short Betaling { get; set; }
        public short Dag { get; set; }
        public short DagNum { get; set; }
        public short Maaned { get; set; }
        public DateTime? SidsteFaktura { get; set; }
        public DateTime? NextFaktura { get; set; }
        public DateTime? SlutDato { get; set; }
        public decimal Saldo { get; set; }
        public string VareNr { get; set; }
        /// <summary>
        /// These four flags are nullable bools, so null is a third state that readers must handle
        /// apart from false.
        /// </summary>
        public bool? PriceFromVare { get; set; }
        public bool? PrintTextLine { get; set; }
        public bool? PrintTypeText { get; set; }
        public bool? PrintPeriodText { get; set; }
        public decimal? CostPrice { get; set; }
        public string period_direction { get; set; }
        public int? line_no { get; set; }
        public string invoice_history { get; set; }
        public string Note { get; set; }
    }
}
