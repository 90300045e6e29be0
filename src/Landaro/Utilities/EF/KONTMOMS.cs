/*
 * Plain property bag for one record, with no logic of its own.
 */
namespace Landaro.Utilities.EF
{
	public class KONTMOMS
	{
		public int Company { get; set; }
		public string Valuta { get; set; }
		public int Nr { get; set; }
		public string Tekst { get; set; }
		/// <summary>
		/// Nullable, so a record may have no percentage at all.
		/// </summary>
		public decimal? MomsPct { get; set; }
		public string IndgåendeFinansNr { get; set; }
		public string UdgåendeFinansNr { get; set; }
	}
}
