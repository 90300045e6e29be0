/*
 * Two modes, Gross = 0 and Net = 1, with Danish Description texts.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    public enum GrossNet
    {
        [Description("Brutto")]
        Gross = 0,

        [Description("Netto")]
        Net = 1
    }
}
