/*
 * Three payment sources, 0 to 2, each with a Description.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    public enum PosPaidFrom
    {
        [Description("Dallelix")]
        Shop = 0,

        [Description("Salgsfaktura")]
        SalesInvoice = 1,
        [Description("Normal")]
        Normal = 2
    }
}
