namespace Landaro.ImportDef
{
    /// <summary>
    /// Import settings shared by the screens that import lines (named by their using static lines;
    /// no member is called yet).
    /// </summary>
    public static class ImportSettings
    {
    }
}
