/*
 * Builds a new List<T> from the arguments passed as a params array.
 */
using System.Collections.Generic;

namespace Landaro.Utilities
{
    public class Lists
    {
        public static List<T> CreateOnTheFlyList<T>(params T[] elements)
        {
            // With no arguments this returns an empty list.
            return new List<T>(elements);
        }
    }
}
