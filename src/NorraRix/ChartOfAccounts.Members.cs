using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Functions;

namespace NorraRix
{
    public partial class ChartOfAccounts : Form
    {
        // Row index held while an edit is open, so cancel can return to it (-1: none).
        int _rowBeforeCancel = -1;
        DataTable _dt_tax_code = new DataTable();
        DataTable _dt_vat_code = new DataTable();
        DataTable dt_budget = new DataTable();
        // The selected period of the account balances and the last budget row's date.
        DateTime period_from_month;
        DateTime period_to_month;
        DateTime last_row_date;
        // Grid layouts: the user's (grid_display_*) and the form's defaults (df_grid_display_*).
        Byte[] grid_display_konti = new Byte[] { };
        Byte[] df_grid_display_konti = new Byte[] { };
        Byte[] grid_display_poster = new Byte[] { };
        Byte[] df_grid_display_poster = new Byte[] { };

        public ChartOfAccounts()
        {
            InitializeComponent();
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        private void ChartOfAccounts_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;
            GetData(0);
        }

        private void ChartOfAccounts_Shown(object sender, EventArgs e)
        {
            gridKonti.Focus();
        }

        private void ChartOfAccounts_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts _shortcuts = new shortcuts();
            _shortcuts.name = this.Name;
            _shortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(_shortcuts);
        }

        /// <summary>
        /// Keeps the form's default layout of the accounts grid, then applies the one saved under
        /// this form's name.
        /// </summary>
        private void gridKonti_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            df_grid_display_konti = ultragrid.get_displaylayout(gridKonti);
            ultragrid.sel_displaylayout(gridKonti, this.Name);
        }
    }
}
