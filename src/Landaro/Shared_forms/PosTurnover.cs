/*
 * Shows a read-only summary of today's point-of-sale activity. On load it asks
 * DBPosFunc.GetPosKartForToday for two result sets covering today, one with flag 0 and one with
 * flag 1. The first set's AmountTotal values are summed and its rows counted, and the same set is
 * bound to the grid. The second set's amounts are split into a positive and a negative total. The
 * grid's layout handler hides every column and then shows four named ones, and Return, End or
 * Escape closes the form through the OK button.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.Utilities;

namespace Landaro.Shared_forms
{
    public partial class PosTurnover : Form
    {
        /// <summary>
        /// The totals are built with += in Load and nothing resets them, so they start at zero only
        /// because each form instance loads once.
        /// </summary>
        private DataTable _dtPosKart = new DataTable();
        private decimal _turnOver = 0m;
        private DataTable _dtPosKartInOrOut = new DataTable();
        private decimal _turnOverIn = 0m;
        private decimal _turnOverOut = 0m;

        public PosTurnover()
        {
            InitializeComponent();
        }

        private void PosTurnover_Load(object sender, EventArgs e)
        {
            // Lets the form's KeyDown see keys before the focused control does, so the close keys
            // work wherever focus is.
            KeyPreview = true;

            DateTime fromDate = DateTime.Today;
            // This is a one-day window from today's midnight to the next midnight.
            DateTime toDate = DateTime.Today.AddDays(1);

            _dtPosKart = DBPosFunc.GetPosKartForToday(fromDate, toDate, 0);
            _dtPosKartInOrOut = DBPosFunc.GetPosKartForToday(fromDate, toDate, 1);

            if (_dtPosKart.Rows.Count > 0)
            {
                foreach (DataRow row in _dtPosKart.Rows)
                {
                    // This is a direct cast, so every AmountTotal in this set must hold a decimal;
                    // DBNull or another numeric type throws InvalidCastException.
                    _turnOver += (decimal)row["AmountTotal"];
                }
            }

            if (_dtPosKartInOrOut.Rows.Count > 0)
            {
                foreach (DataRow row in _dtPosKartInOrOut.Rows)
                {
                    decimal amountTotal = 0.00m;
                    // If TryParse fails, amountTotal is 0, so that row counts as neither in nor
                    // out. Example: amounts 200, -50, 0 and an unparseable value give in = 200.00
                    // and out = -50.00.
                    decimal.TryParse(row["AmountTotal"].ToString(), out amountTotal);

                    if (amountTotal < 0.00m)
                    {
                        _turnOverOut += amountTotal;
                    }
                    else if (amountTotal > 0.00m)
                    {
                        _turnOverIn += amountTotal;
                    }
                }
            }

            tbTurnOver.Text = _turnOver.ToString("#,##0.00");              
            // This counts the flag-0 rows, the same rows that were summed into _turnOver.
            tbEkspeditioner.Text = _dtPosKart.Rows.Count.ToString();

            tbTurnOverIn.Text = _turnOverIn.ToString("#,##0.00");
            // This total stays negative, so it is displayed with a minus sign, for example -50.00.
            tbTurnOverOut.Text = _turnOverOut.ToString("#,##0.00");

            gridPosKart.DataSource = _dtPosKart;
            // Clears the selection and active row that binding can set, so no row starts
            // highlighted.
            gridPosKart.Selected.Rows.Clear();
            gridPosKart.ActiveRow = null;  

        }

        private void buOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PosTurnover_Shown(object sender, EventArgs e)
        {
            // Runs after Load and puts the date into the title in the short date format of the
            // current culture.
            this.Text = "Dagens salg " +  DateTime.Today.ToShortDateString();
        }

        private void gridPosKart_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // i gives the four shown columns the visible positions 1 to 4, in the order they are
            // set below.
            int i = 0;
            gridPosKart.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridPosKart.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            gridPosKart.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;

            // Hide all columns
            var band = e.Layout.Bands[0];
            // Every column is hidden and gets the shared filter setup first, so only the columns
            // made visible again below appear.
            for (var j = 0; j <= band.Columns.Count - 1; j++)
            {
                band.Columns[j].Hidden = true;
                GridFilter.SetFilter(band.Columns[j]);
            }

            // BonNo
            i++;
            band.Columns["BonNo"].Header.Caption = "#Bon";
            band.Columns["BonNo"].Width = 100;
            band.Columns["BonNo"].Header.VisiblePosition = i;
            band.Columns["BonNo"].Hidden = false;
            band.Columns["BonNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["BonNo"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            // UserName
            i++;
            band.Columns["UserName"].Header.Caption = "Medarb.";
            band.Columns["UserName"].Width = 180;
            band.Columns["UserName"].Header.VisiblePosition = i;
            band.Columns["UserName"].Hidden = false;
            band.Columns["UserName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // PengeModtaget
            i++;
            band.Columns["PengeModtaget"].Header.Caption = "Modtaget";
            band.Columns["PengeModtaget"].Width = 150;
            band.Columns["PengeModtaget"].Header.VisiblePosition = i;
            band.Columns["PengeModtaget"].Hidden = false;
            band.Columns["PengeModtaget"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["PengeModtaget"].Format = "#,##0.00";

            // ByttePenge
            i++;
            band.Columns["ByttePenge"].Header.Caption = "Byttepenge";
            band.Columns["ByttePenge"].Width = 150;
            band.Columns["ByttePenge"].Header.VisiblePosition = i;
            band.Columns["ByttePenge"].Hidden = false;
            band.Columns["ByttePenge"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["ByttePenge"].Format = "#,##0.00";

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // This replaces the designer's EditAndSelectText, so a click selects the whole row
            // instead of editing a cell.
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(gridPosKart, true, true);
        }

        private void PosTurnover_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.End || e.KeyValue == (int)Keys.Escape)
            {
                // All three keys go through buOk_Click, so they close the form the same way the
                // button does.
                buOk.PerformClick();
            }
        }

    }
}
