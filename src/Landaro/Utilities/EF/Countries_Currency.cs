/*
 * Holds one currency row; Rate is decimal?, and IsEnable is int? rather than bool, so either may
 * be null.
 */
namespace Landaro.Utilities.EF
{
    public class Countries_Currency
    {
        public int Currency_ID { get; set; }
        public string Currency_ShortName { get; set; }
        public string Name { get; set; }
        public string Symbol { get; set; }
        public decimal? Rate { get; set; }
        public int? IsEnable { get; set; }
    }
}
