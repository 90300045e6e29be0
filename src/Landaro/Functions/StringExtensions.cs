/*
 * Extension predicates test one string against a list of substrings or prefixes, with LINQ
 * stopping at the first entry that settles the answer.
 */
using System.Collections.Generic;
using System.Linq;

namespace Landaro.Functions
{
    public static class StringExtensions
    {
            public static bool ContainsAll(this string haystack, IEnumerable<string> filterList)
            {
                // An empty list yields true.
                return filterList.All(haystack.Contains);
            }

            public static bool ContainsAny(this string haystack, IEnumerable<string> filterList)
            {
                // An empty list yields false here and in StartsWithAny.
                return filterList.Any(haystack.Contains);
            }

            public static bool StartsWithAny(this string haystack, IEnumerable<string> filterList)
            {
                return filterList.Any(haystack.StartsWith);
            }
    }
}
