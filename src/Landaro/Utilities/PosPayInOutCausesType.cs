/*
 * Two cause types: payments = 0 and payouts = 1, with Danish Descriptions.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    public enum PosPayInOutCausesType
    {
        [Description("Indbetalinger")]
        payments = 0,

        [Description("Udbetalinger")]
        payouts = 1
    }
}
