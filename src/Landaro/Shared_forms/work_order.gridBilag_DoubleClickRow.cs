/*
 * Handles a double-click on a grid row. When the active row exists and the main tab is not at
 * index 1, it returns two tab controls to their first tab and loads the record through a
 * connection opened just for this load.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Landaro.DAL;

namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {
        #region Grid ----------------------------

        private void gridBilag_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // A missing active row, or one with index -1, ends the handler with no change.
            if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index != -1)
            {
                // Vælg tab
                if (mcTab.SelectedTab.Index != 1)
                {
                    if (tcThisBilag.SelectedTab.Index != 0)
                    {
                        // Both SelectedTab and ActiveTab are set to the first tab.
                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                    }

                    if (tcOpgaveTekster.SelectedTab.Index != 0)
                    {
                        tcOpgaveTekster.SelectedTab = tcOpgaveTekster.Tabs[0];
                        tcOpgaveTekster.ActiveTab = tcOpgaveTekster.Tabs[0];
                    }

                    // Læs bilagets grundlæggende information ind
                    using (var conn = new db_conn(this.Name))
                    {
                        // IndlaesBilag must finish using conn.da here, because the connection is
                        // disposed when the using block ends.
                        IndlaesBilag(conn.da);
                    }
                }
            }
        }

        #endregion
    }
}
