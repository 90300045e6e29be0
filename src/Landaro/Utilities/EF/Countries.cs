/*
 * Holds one country row. Language_ShortName and Currency_ShortName are plain strings that share
 * their names with fields in Countries_Language and Countries_Currency.
 */
namespace Landaro.Utilities.EF
{
    public class Countries
    {
        public int Country_ID { get; set; }
        public string Country_ShortName { get; set; }
        public string Name { get; set; }
        public string OrgName { get; set; }
        public string Language_ShortName { get; set; }
        public string Currency_ShortName { get; set; }
        public bool? IsEnable { get; set; }
        public string ContinentName { get; set; }
        public bool? is_eu_member { get; set; }
    }
}
