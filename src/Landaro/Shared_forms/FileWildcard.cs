using System.Text.RegularExpressions;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// A file-name pattern with * (any run of characters) and ? (one character), matched without
    /// regard to case against the whole name.
    /// </summary>
    public class FileWildcard
    {
        private readonly Regex _regex;

        public FileWildcard(string pattern)
        {
            string rx = "^" + Regex.Escape((pattern ?? "").Trim()).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            _regex = new Regex(rx, RegexOptions.IgnoreCase);
        }

        public bool IsMatch(string text)
        {
            return _regex.IsMatch(text ?? "");
        }
    }
}
