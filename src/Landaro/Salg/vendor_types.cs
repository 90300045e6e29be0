namespace Landaro.Salg
{
    /// <summary>
    /// The owner types of an address row (Addresses.type), as the address lookups take them.
    /// </summary>
    public static class vendor_types
    {
        public const string debitor = "debitor";
    }
}
