namespace Landaro
{
    /// <summary>
    /// Texts of the screens by key, in the language the user has chosen (Language/Language<prefix>.xml).
    /// A key the language file does not hold is shown as the key itself.
    /// </summary>
    public static class TranslationManager
    {
        public static string Translate(string key)
        {
            string text = LanguageAll.GetLang.GetLangLab(key, GlobalCacheAll.GlobalCache.Instance.LanguagePriFix);
            return string.IsNullOrEmpty(text) ? key : text;
        }
    }
}
