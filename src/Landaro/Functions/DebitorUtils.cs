namespace Landaro.Functions
{
    /// <summary>
    /// Customer values shared by the till screens.
    /// </summary>
    public static class DebitorUtils
    {
        /// <summary>
        /// The item number given to ItemCustDiscount.GetFromDiscountGroupOnly: none, as the item's
        /// discount group alone decides the customer's discount.
        /// </summary>
        public const string DebitorGetEntryDiscountGroupCode = "";
    }
}
