/*
 * Handles a double-click on a poster grid row by passing that row to DoubleClickLineRow, then
 * redrawing the grid afterwards.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using LandaroObject;

namespace Landaro.Bank {
    public partial class CreditorPayments : Form {
        private void gridPoster_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
            DoubleClickLineRow(e.Row);
            this.gridPoster.Refresh();
        }
    }
}
