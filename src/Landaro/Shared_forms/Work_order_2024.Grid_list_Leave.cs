/*
 * When the grid loses focus, its active row, if any, is activated again and marked as selected.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        private void Grid_list_Leave(object sender, EventArgs e)
        {
            // An empty or unfocused grid has no active row, so nothing happens.
            if (Grid_list.ActiveRow != null)
            {
                Grid_list.ActiveRow.Activate();
                Grid_list.ActiveRow.Selected = true;
            }
        }
    }
}
