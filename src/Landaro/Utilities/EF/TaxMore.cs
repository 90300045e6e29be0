namespace Landaro.Utilities.EF
{
    public partial class TaxMore
    {
        /// <summary>
        /// Maps one row of additional tax accounts; tax_in_report is null for a duty saved without its place in
        /// the VAT report.
        /// </summary>
        public int id { get; set; }
        public int Company { get; set; }
        public string KontoNr { get; set; }
        public string Beskrivelse { get; set; }
        public int? tax_in_report { get; set; }
    }
}
