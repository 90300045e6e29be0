namespace Landaro.Functions
{
    /// <summary>
    /// Named by a using static line of the import file functions.
    /// </summary>
    public static class FE_Functions
    {
    }
}
