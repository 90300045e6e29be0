using System;
using System.Net;

namespace Landaro.Utilities
{
    /// <summary>
    /// Turns plain text into the formatted (HTML-like) text that desktop alert windows show:
    /// markup characters are encoded and line breaks become &lt;br/&gt;.
    /// </summary>
    public static class StringHtmlExtensions
    {
        public static string ToHtml(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";

            string encoded = WebUtility.HtmlEncode(text);
            return encoded.Replace("\r\n", "<br/>").Replace("\n", "<br/>").Replace("\r", "<br/>");
        }
    }
}
