namespace Landaro.ImportDef
{
    /// <summary>
    /// Named by a using static line of the inventory count; it holds nothing that the code calls.
    /// </summary>
    public static class Class1
    {
    }
}
