/*
 * Lists product service kinds, each with a DescriptionAttribute text attached to its value.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    public enum ProductServicesTypes
    {
        [Description(" ")]
        none,

        [Description("Timer")]
        hours,
    }

}
