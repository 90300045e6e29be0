/*
 * Thin front over the lookups in LanguageFile: it passes a label key and a language prefix
 * through, can capitalise one label, and turns the array from GetLangMessageBox into a single
 * message string.
 */
namespace LanguageAll
{
    public class GetLang
    {
        public static string GetLangLab(string LabelTxt, string LangPriFix, int upperFirstLetter = 0)
        {
            string textReturn=string.Empty;
            textReturn = LanguageFile.GetLanguageLabel(LabelTxt, LangPriFix);
            // Only the value 1 capitalises; any other number leaves the text as read.
            if (upperFirstLetter == 1)
            {
                textReturn = ToolLib.ToolCase.FirstCharToUpper(textReturn);
            }

            return textReturn;
        }
        public static string[] GetLangMessageBox(string LabelTxt, string LangPriFix)
        {
            string[] langReturn = LanguageFile.GetLanguageLabelMore(LabelTxt, LangPriFix);
            return langReturn;
        }
        public static string[] GetLangLabAll(string LangPriFix)
        {
            string[] langReturn = LanguageFile.GetLanguageLabelAll(LangPriFix);
            return langReturn;
        }


        public static string MakeLangMessageBox(string[] TxtToBox)
        {
            string textRetun = string.Empty;
            if (TxtToBox.Length > 0)
            {
                // Length 2 means one match plus the trailing empty entry from the split, so the
                // lone value is returned; length 1 (no match, just "") returns empty.
                if (TxtToBox.Length == 2)
                {
                    textRetun = TxtToBox[0];
                }
                else if (TxtToBox.Length > 2)
                {
                    // Example: ["A","B",""] becomes "A\nB\n"; empty entries are skipped but each
                    // kept one ends in a newline.
                    foreach (string s in TxtToBox)
                    {
                        if (s != "")
                        {
                            textRetun = textRetun + s + "\n";
                        }
                    }
                }
            }
            return textRetun;
        }
    }
}
