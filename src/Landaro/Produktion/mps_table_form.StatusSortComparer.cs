/*
 * Compares grid cells by the whole-number value in the "annex_no" cell of each cell's row, not by
 * the cell's own value, and declares an empty part of the form class.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
namespace Landaro.Produktion
{
	internal class StatusSortComparer : IComparer
	{

		int IComparer.Compare(object x,object y)
		{
            // Both arguments must be grid cells, or these casts throw.
            UltraGridCell xStatus = (UltraGridCell)x;
            UltraGridCell yStatus = (UltraGridCell)y;
            UltraGridRow row_X = xStatus.Row;
            UltraGridRow row_Y = yStatus.Row;
            object X = row_X.Cells["annex_no"].Value;
            object Y = row_Y.Cells["annex_no"].Value;
            int intX;
            int intY;
            // A failed parse leaves 0, so empty, null or non-numeric values sort as 0: "12"
            // against "abc" compares 12 with 0 and returns a positive result.
            int.TryParse(Convert.ToString(X), out intX);
            int.TryParse(Convert.ToString(Y), out intY);
            return intX.CompareTo(intY);
		}
	}


	public partial class mps_table_form : System.Windows.Forms.Form
	{
		#region Data Members

		#endregion


		#region Utitliy Methods

		#endregion
	}
}
