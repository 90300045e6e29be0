/*
 * Handles clicks in grid_lines: clicking a row other than the last calls remove_tmp_row, and a
 * button cell makes its row active and selected, routing the DeleteButton column to
 * DeleteKey_Pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.DAL;
using System.Linq;
using Landaro.Shared_forms.Properties;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
namespace Landaro.Shared_forms
{
	public partial class work_order : Form
	{
		private void gridFakLin_InitializeRow_empty(System.Object sender, InitializeRowEventArgs e)
		{
		}


		private void gridFakLin_ClickCell(System.Object sender, ClickCellEventArgs e)
		{
			// Only rows before the last pass; with 5 rows, index 3 gives 4 < 5, but index 4 gives
			// 5 < 5, which is false.
			if (e.Cell.Row.Index + 1 < grid_lines.Rows.Count)
			{
				remove_tmp_row();
			}
		}
		private void gridFakLin_ClickCellButton(System.Object sender, CellEventArgs e)
		{
			if (e.Cell.Row.Index >= 0)
			{
				// Activating and selecting come first, so the clicked row is current before
				// DeleteKey_Pressed runs.
				grid_lines.Rows[e.Cell.Row.Index].Activate();
				grid_lines.ActiveRow.Selected = true;
				if (e.Cell.Column.Key == "DeleteButton")
				{
					DeleteKey_Pressed();
				}
			}
		}
	}

}
