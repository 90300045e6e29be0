namespace Landaro.Utilities
{
    /// <summary>
    /// Line type of an inventory transaction: 0 for stock coming in (a positive quantity), 1 for stock going out.
    /// </summary>
    public enum Line_type
    {
        Purchase = 0,
        Sale = 1,
    }
}
