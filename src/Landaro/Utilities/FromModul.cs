/*
 * Five source modules, 0 to 4, each with a Description.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    public enum FromModul
    {
        [Description("Salgsordre")]
        SalesOrder = 0,

        [Description("Købsordre")]
        PurchaseOrder = 1,

        [Description("Arbejdsordre")]
        WorkOrder = 2,
        /// <summary>
        /// eDebitor is an alias of SalesOrder (0), so ToString may return either name; it has no
        /// Description of its own.
        /// </summary>
        eDebitor = SalesOrder,
        [Description("from_purch_invoice")] from_purch_invoice = 3,
        [Description("Poster")] Poster = 4,
    }
}
