/*
 * Holds a PostNr string, a By string and an optional IsEnable flag; it has no Id property.
 */
namespace Landaro.Utilities.EF
{
    public class ZIP
    {
        public string PostNr { get; set; }
        public string By { get; set; }
        public bool? IsEnable { get; set; }
    }
}
