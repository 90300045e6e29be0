/*
 * Undef = 0 is declared last yet is the default value; 2 is unused.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    public enum PaymentCardType
    {
        [Description("+71")]
        Art71 = 1,

        [Description("+75")]
        Art75 = 3,

        [Description("")]
        Undef = 0
    }
}
