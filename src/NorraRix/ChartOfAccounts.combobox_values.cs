/*
 * Finds the accounts-grid row whose KontoNr cell text equals a given account number, then scrolls
 * it into view and makes it the only selected row; also declares a two-string value/display pair.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using Landaro.Library;
using Landaro.Library.Collections;
using Landaro.Reports;
using Landaro.Library.TableInfo;
using Landaro.Library.Provider;
using Landaro.Library.Provider.Cacher;
using Landaro.GemDocuments;
using System.Data.SqlClient;


namespace NorraRix
{
    public partial class ChartOfAccounts : System.Windows.Forms.Form
    {
        public class combobox_values
        {
            public string ValueMember { get; set; }
            public string DisplayMember { get; set; }
        }
        // The accounts grid.
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1 { get { return gridKonti; } }
        /// <summary>
        /// When no row matches, nothing changes and the current selection is left as it was.
        /// </summary>
        public void Active_Records(string _finans_no)
        {

            // String == is exact and case-sensitive, so "0100" will not match "100".
            bool act = ultraGrid1.Rows.ToList().Exists(r => r.Cells["KontoNr"].Value.ToString() == _finans_no);
            if (act == true)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow ug = ultraGrid1.Rows.Find(r => r.Cells["KontoNr"].Value.ToString() == _finans_no);
                // Clearing first leaves the found row as the only selected one.
                ultraGrid1.Selected.Rows.Clear();
                ultraGrid1.ActiveRowScrollRegion.ScrollRowIntoView(ug);
                ug.Selected = true;
            }
        }
    }

}
