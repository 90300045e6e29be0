namespace Landaro.Functions
{
    /// <summary>
    /// Writing helpers that the customer card names by the alias Write (no member of it is called yet).
    /// </summary>
    public static class Write
    {
    }
}
