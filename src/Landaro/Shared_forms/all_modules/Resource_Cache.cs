using System.Collections.Generic;
using GlobalCacheAll;
using LanguageAll;

namespace Landaro.Shared_forms.all_modules
{
    /// <summary>
    /// The screens' texts by key in the active language, read once from the language file; a key
    /// the file does not hold shows the given Danish text.
    /// </summary>
    public static class Resource_Cache
    {
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public static string Local_text(string key, string default_text)
        {
            string text;
            if (!texts.TryGetValue(key, out text))
            {
                text = LanguageFile.GetLanguageLabel(key, GlobalCache.Instance.LanguagePriFix);
                texts[key] = text;
            }
            return string.IsNullOrEmpty(text) ? default_text : text;
        }
    }
}
