/*
 * Groups three plain data shapes, nested in a container with no members of its own: account lines
 * with amount, VAT and currency figures, product stock and cost figures, and an account entry
 * paired with an offset entry. All members are auto-properties without initializers, so strings
 * start null and numbers at zero.
 */
namespace Landaro.Utilities
{
    public class PostingAnnex
    {
        public class CollectionFinancialItems
        {
            public string AccountNo { get; set; }
            public decimal Balance { get; set; }
            public decimal Amount { get; set; }
            public decimal VAT { get; set; }
            public decimal CurencyAmount { get; set; }
            public decimal CurencyVAT { get; set; }
            public string Text { get; set; }
            public string Dimension { get; set; }
            public int TaxCode { get; set; }
        }

        public class CollectionProductItems
        {
            public string ProductNo { get; set; }
            public decimal Inventory { get; set; }
            public decimal AvailableInventory { get; set; }
            public decimal CostPrice { get; set; }
            /// <summary>
            /// Lets one object carry both the previous and the current cost price, since nothing
            /// here computes either.
            /// </summary>
            public decimal OldCostPrice { get; set; }
        }


        public class CollectionVATItems
        {
            public string AccountNo { get; set; }
            public decimal AmountVAL { get; set; }
            public decimal AmountRV { get; set; }
            public int TaxCode { get; set; }

            /// <summary>
            /// Mirrors the four fields above, so one object holds both sides of a pair, and either
            /// side stays at null or zero until it is set.
            /// </summary>
            public string OffsetAccountNo { get; set; }
            public decimal OffsetAmountVAL { get; set; }
            public decimal OffsetAmountRV { get; set; }
            public int OffsetTaxCode { get; set; }
        }

    }
}
