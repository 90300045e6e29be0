namespace Landaro.Utilities
{
    /// <summary>
    /// A product's VAT code (the numbers of Momskoder): 1 sales VAT, 2 purchase VAT.
    /// </summary>
    public enum vat_item_code
    {
        Sale = 1,
        Buy = 2,
    }
}
