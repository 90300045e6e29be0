/*
 * Holds a Company, a PrisKode, its Beskrivelse and an optional InklMoms flag.
 */
namespace Landaro.Utilities.EF
{
    public class VareSalgPrisKode
    {
        public int Company { get; set; }
        public string PrisKode { get; set; }
        public string Beskrivelse { get; set; }
        public bool? InklMoms { get; set; }
    }
}
