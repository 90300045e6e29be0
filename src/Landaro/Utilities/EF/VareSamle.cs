/*
 * Holds one record as plain settable properties with no logic or validation, so callers must do
 * any checks themselves.
 */
namespace Landaro.Utilities.EF
{
    public class VareSamle
    {
		public int Id { get; set; }
		public int Company { get; set; }
		public string SamleVareNr { get; set; }
		public string VareNr { get; set; }
		public string Navn { get; set; }
		/// <summary>
		/// Antal, StdKost, LinieNr and StdSalg are nullable, so null means unset and is distinct
		/// from zero.
		/// </summary>
		public decimal? Antal { get; set; }
		public decimal? StdKost { get; set; }
		public string Enhed { get; set; }
		public short? LinieNr { get; set; }
		public decimal? StdSalg { get; set; }
    }
}
