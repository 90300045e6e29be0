/*
 * Sorts grid cells by the integer in each row's StatusSort cell rather than by the cells' own
 * values.
 */
using System;
using System.Collections;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms;

internal class StatusSortComparer_wo_overview : IComparer
{
	int IComparer.Compare(object x, object y)
	{
		UltraGridCell incomingCell = (UltraGridCell)x;
		UltraGridCell incomingCell2 = (UltraGridCell)y;
		UltraGridRow row = incomingCell.Row;
		UltraGridRow row2 = incomingCell2.Row;
		object value = row.Cells["StatusSort"].Value;
		object value2 = row2.Cells["StatusSort"].Value;
		// A null or non-integer value fails to parse and leaves zero, so such rows sort as rank
		// zero.
		int.TryParse(Convert.ToString(value), out int result);
		int.TryParse(Convert.ToString(value2), out var result2);
		return result.CompareTo(result2);
	}
}
