using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Library.Collections
{
    /// <summary>
    /// List helpers over a grid's rows.
    /// </summary>
    public static class RowsCollectionExtensions
    {
        public static List<UltraGridRow> ToList(this RowsCollection rows)
        {
            return Enumerable.ToList(rows);
        }

        /// <summary>
        /// The first row that matches, or null.
        /// </summary>
        public static UltraGridRow Find(this RowsCollection rows, Func<UltraGridRow, bool> match)
        {
            return rows.FirstOrDefault(match);
        }
    }
}
