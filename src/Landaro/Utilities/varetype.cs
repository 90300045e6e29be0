namespace Landaro.Utilities
{
    /// <summary>
    /// A product's type as the product table stores it (the numbers of LagerVareTyper).
    /// </summary>
    public enum varetype
    {
        vare = 0,
        ydelse = 1,
        collection = 4,
        sammensat = 5,
    }
}
