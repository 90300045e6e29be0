/*
 * Orders grid cells by the text of the Vare_nr cell in each cell's row, whatever column the cells
 * belong to.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ToolLib;
using System.Collections;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;

namespace Landaro.Vare
{
    class ProNo_SortComparer : IComparer
    {
		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			UltraGridCell c1 = (UltraGridCell)x;
			UltraGridCell c2 = (UltraGridCell)y;

			UltraGridRow r1 = c1.Row;
			UltraGridRow r2 = c2.Row;

			object oldValue1 = r1.Cells["Vare_nr"].Value;
			object oldValue2 = r2.Cells["Vare_nr"].Value;

			string StrV1 = Convert.ToString(oldValue1);
			string StrV2 = Convert.ToString(oldValue2);

			// This string comparison is culture-sensitive, not numeric, so "10" sorts before "9".
			return StrV1.CompareTo(StrV2);
		}
		#endregion
	}
}
