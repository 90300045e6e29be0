namespace Landaro.Utilities
{
    /// <summary>
    /// Texts of the screens are written in Danish, the program's own language. No other language
    /// ships, so a text is shown as it is written.
    /// </summary>
    public static class Translation
    {
        public static string Translate(string text)
        {
            return text;
        }
    }
}
