/*
 * Five regions whose integer value equals the number in its Description, e.g. Midtjylland = 82
 * with "DK-82".
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    public enum CountryRegion
    {
        [Description("DK-81")]
        Nordjylland = 81,

        [Description("DK-82")]
        Midtjylland = 82,

        [Description("DK-83")]
        Syddanmark = 83,

        [Description("DK-84")]
        Hovedstaden = 84,

        [Description("DK-85")]
        Sjælland = 85,
    }
}
