/*
 * none = 0 is the default and is described by a single space.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    public enum ProductSubTypes
    {
        [Description(" ")]
        none = 0,

        [Description("Timer")]
        hours = 1,
    }
}
