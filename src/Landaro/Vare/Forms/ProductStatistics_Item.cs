/*
 * Holds one product statistics row as plain settable properties, with no logic or validation.
 */
using System;

namespace Landaro.Vare.Forms
{
    public class ProductStatistics_Item
    {
        public int Position { get; set; }

        public string Description { get; set; }

        public string Action { get; set; }

        public string Status { get; set; }

        public decimal Quantity { get; set; }
        
        public decimal CostAmount { get; set; }
        
        /// <summary>
        /// Leaves the string properties null and Position, Quantity and CostAmount zero until they
        /// are assigned.
        /// </summary>
        public ProductStatistics_Item() {}
    }
}
