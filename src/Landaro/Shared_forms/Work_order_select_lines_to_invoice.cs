/*
 * Shows work order lines in a grid with a check box per line, lets the user tick which lines go on
 * the invoice, and keeps a running count and sum of the ticked lines' Ialt amounts in two labels.
 * The caller fills the public grid and sets kurs_label before the form loads: the layout setup
 * reads kurs_label for the price headers, and Load totals the lines that are already ticked. After
 * that, a single cell edit moves the two running fields by one line, while the mark-all and
 * unmark-all buttons rebuild them from scratch. OK and Cancel both commit pending grid edits
 * before closing, so the caller reads the final check states from the grid and decides by
 * DialogResult.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using System.Resources;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using System.Data.SqlClient;
using Z.BulkOperations;
using Landaro.DAL;
using ToolLib;
using System.Drawing.Imaging;
using GlobalFormLib;
using LicensLib;
using DataTable = System.Data.DataTable;

namespace Landaro.Shared_forms
{
    public partial class Work_order_select_lines_to_invoice : Form
    {
        /// <summary>
        /// Number of ticked lines. Load sets it, each cell edit moves it by one, and the mark and
        /// unmark buttons reset and rebuild it.
        /// </summary>
        int _antalLinjerMarked = 0;
        public string kurs_label = "";
        /// <summary>
        /// Sum of the Ialt values of the ticked lines. It is kept in step with _antalLinjerMarked
        /// and formatted into lFakturaTotaler.
        /// </summary>
        decimal _subTotal = 0;

        public Work_order_select_lines_to_invoice()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the controls it is given already exist.
            StyleLayout.InitializeControlsLayout(this.Controls);
        }
        private void Work_order_select_lines_to_invoice_Load(object sender, EventArgs e)
        {
            // Counts and sums the lines that arrive already ticked, so the labels match the data
            // bound before the form is shown. A value that is not a valid boolean or decimal
            // parses as false or 0, so such a row is either not counted or adds nothing. Example:
            // ticked rows with Ialt 100.50 and 49.50 give a count of 2 and a total of 150.00.
            _antalLinjerMarked = 0;

            foreach (UltraGridRow row in grid_list_lines.Rows)
            {
                Boolean is_selected = false;
                Boolean.TryParse(row.GetCellValue("is_selected").ToString(), out is_selected);
                if (is_selected)
                {
                    _antalLinjerMarked++;
                    decimal lValgtLinjeTotal = 0;
                    decimal.TryParse(row.Cells["Ialt"].Value.ToString(), out lValgtLinjeTotal);
                    _subTotal += lValgtLinjeTotal;
                }
            }
            // The format groups thousands and keeps two decimals, so 1234.5 shows as 1,234.50
            // under a culture that uses comma grouping and a point for decimals.
            lFakturaTotaler.Text = "Faktura total (markeret): " + _subTotal.ToString("#,##0.00");
            lFakturaLinjer.Text = "Antal linjer (markeret): " + _antalLinjerMarked.ToString();
        }

        private void Work_order_select_lines_to_invoice_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview on, so these keys arrive here even while the grid has focus.
            // F6 or Return acts as OK and F7 as Cancel. The code clicks the buttons so that their
            // commit-and-close steps run.
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                buOk.PerformClick();
            }
            else if (e.KeyCode == Keys.F7)
            {
                buCancel.PerformClick();
            }
        }

        private void grid_list_lines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout grid_layout = e.Layout;

            // The value list is keyed by name, and this check keeps a repeated layout pass from
            // adding it a second time. It maps a stored LinieType of 0 to Tekst and 1 to Vare.
            if (!grid_layout.ValueLists.Exists("ValueListType"))
            {
                var dislayleLayout_grid_valuelist = grid_layout.ValueLists.Add("ValueListType");

                dislayleLayout_grid_valuelist.ValueListItems.Add(0, "Tekst");
                dislayleLayout_grid_valuelist.ValueListItems.Add(1, "Vare");
            }

            Int32 visiblePositionColumn = 0;

            grid_list_lines.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            grid_list_lines.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_list_lines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            grid_list_lines.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            var band = grid_layout.Bands[0];

            // Every column starts hidden, with filtering and an ascending sort indicator. The
            // blocks below then show only the named columns and give each a visible position, so
            // any other column in the data stays hidden until it gets a block of its own.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true; //skal vises her ud for.

                GridFilter.SetColumnEdit(band.Columns[i]); //Giver mulighed for filter.
                band.Columns[i].SortIndicator = SortIndicator.Ascending; //sortere ascending

                GridValues.SetColumnEdit_decimal_amount(band.Columns[i], false);
            }
            // Visible positions then run from 1 for is_selected to 9 for Ialt. Each block uses the
            // current value and then adds one.
            visiblePositionColumn++; //sadler synligt visiblePositionColumn til 1 her

            //Valgt
            band.Columns["is_selected"].Header.Caption = "#";
            band.Columns["is_selected"].Width = 50;
            band.Columns["is_selected"].Header.VisiblePosition = visiblePositionColumn;
            band.Columns["is_selected"].Hidden = false;
            band.Columns["is_selected"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["is_selected"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            band.Columns["is_selected"].SortIndicator = SortIndicator.Ascending;
            // is_selected is the only column given AllowEdit, while the other shown columns are
            // ActivateOnly. The check box is therefore the one cell the user can change, which is
            // what the CellChange handler relies on.
            band.Columns["is_selected"].CellActivation = Activation.AllowEdit;
            visiblePositionColumn++; //Her bliver visiblePositionColumn til 2.

            //Fakturaliniedato
            band.Columns["LeveringsDato"].Header.Caption = "LinjeDato";
            band.Columns["LeveringsDato"].Width = 90;
            band.Columns["LeveringsDato"].Header.VisiblePosition = visiblePositionColumn;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            band.Columns["LeveringsDato"].SortIndicator = SortIndicator.Ascending;
            band.Columns["LeveringsDato"].CellActivation = Activation.ActivateOnly;
            visiblePositionColumn++; //Her bliver visiblePositionColumn til 3.

            //Linietype
            band.Columns["LinieType"].Header.Caption = "Linietype";
            band.Columns["LinieType"].Width = 70;
            band.Columns["LinieType"].Header.VisiblePosition = visiblePositionColumn;
            band.Columns["LinieType"].Hidden = false;
            band.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            // Shows the stored type code through the value list, so 0 appears as Tekst and 1 as
            // Vare. An empty value is treated as an empty string and shown as a space.
            band.Columns["LinieType"].ValueList = grid_layout.ValueLists["ValueListType"];
            band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LinieType"].NullText = " ";
            band.Columns["LinieType"].SortIndicator = SortIndicator.Ascending;
            band.Columns["LinieType"].CellActivation = Activation.ActivateOnly;
            visiblePositionColumn++; //Her bliver visiblePositionColumn til 4.

            //VareNr
            band.Columns["VareNr"].Header.Caption = "Nummer";
            band.Columns["VareNr"].Width = 130;
            band.Columns["VareNr"].Header.VisiblePosition = visiblePositionColumn;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["VareNr"].ValueList = null;
            band.Columns["VareNr"].SortIndicator = SortIndicator.Ascending;
            band.Columns["VareNr"].CellActivation = Activation.ActivateOnly;
            visiblePositionColumn++; //Her bliver visiblePositionColumn til 5.

            //Betegnelse
            band.Columns["Betegnelse"].Header.Caption = "Tekst";
            band.Columns["Betegnelse"].Width = 200;
            band.Columns["Betegnelse"].Header.VisiblePosition = visiblePositionColumn;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            band.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["Betegnelse"].CellActivation = Activation.ActivateOnly;
            visiblePositionColumn++; //Her bliver visiblePositionColumn til 6.

            //Antal
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 80;
            band.Columns["Antal"].Header.VisiblePosition = visiblePositionColumn;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Antal"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["Antal"].SortIndicator = SortIndicator.Ascending;
            band.Columns["Antal"].CellActivation = Activation.ActivateOnly;
            visiblePositionColumn++; //Her bliver visiblePositionColumn til 7.

            // Pris
            band.Columns["Pris"].Header.Caption = "Pris (" + kurs_label + ")";
            band.Columns["Pris"].Width = 90;
            band.Columns["Pris"].Header.VisiblePosition = visiblePositionColumn;
            band.Columns["Pris"].Hidden = false;
            band.Columns["Pris"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Pris"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["Pris"].SortIndicator = SortIndicator.Ascending;
            band.Columns["Pris"].CellActivation = Activation.ActivateOnly;
            visiblePositionColumn++; //Her bliver visiblePositionColumn til 8.

            //Rabat%
            band.Columns["RabatPct"].Header.Caption = "Rabat %";
            band.Columns["RabatPct"].Width = 80;
            band.Columns["RabatPct"].Header.VisiblePosition = visiblePositionColumn;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["RabatPct"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["RabatPct"].SortIndicator = SortIndicator.Ascending;
            band.Columns["RabatPct"].CellActivation = Activation.ActivateOnly;
            visiblePositionColumn++; //Her bliver visiblePositionColumn til 9.

            //Ialt
            band.Columns["Ialt"].Header.Caption = "I alt (" + kurs_label + ")";
            band.Columns["Ialt"].Width = 100;
            band.Columns["Ialt"].Header.VisiblePosition = visiblePositionColumn;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].TabStop = false;
            band.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Ialt"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["Ialt"].SortIndicator = SortIndicator.Ascending;
            band.Columns["Ialt"].CellActivation = Activation.ActivateOnly;
            visiblePositionColumn++; //Her bliver visiblePositionColumn til 10.

            //LinieNr
            band.Columns["LinieNr"].Header.Caption = "LinieNr";
            band.Columns["LinieNr"].Width = 120;
            band.Columns["LinieNr"].Header.VisiblePosition = visiblePositionColumn;
            // LinieNr is configured but stays hidden. It gets a descending sort indicator in place
            // of the ascending one set in the loop.
            band.Columns["LinieNr"].Hidden = true;
            band.Columns["LinieNr"].TabStop = false;
            band.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["LinieNr"].SortIndicator = SortIndicator.Descending;

            grid_layout.Override.SelectTypeRow = SelectType.Single;

            ultragrid.set_grid_override_settings(grid_list_lines, true, true, true, false);
        }

        /// <summary>
        /// Adjusts the running count and total by the active row alone instead of scanning the
        /// whole grid again. UpdateData runs first so that the is_selected value read below is the
        /// new state of the edited check box. A tick adds one line and its Ialt; any other state
        /// subtracts them. Example: with 2 lines totalling 150.00, unticking a 49.50 line gives 1
        /// line and 100.50.
        /// </summary>
        private void grid_list_lines_CellChange(object sender, CellEventArgs e)
        {
            //Opdaterer griden efter ændringer
            grid_list_lines.UpdateData();

            // Without an active row there is no edited line to count, so the totals stay as they
            // are.
            if (grid_list_lines.ActiveRow == null) return;
            Boolean is_selected = false;
            Boolean.TryParse(grid_list_lines.ActiveRow.Cells["is_selected"].Value.ToString(), out is_selected);
            if (is_selected)
            {
                _antalLinjerMarked++;
                decimal lValgtLinjeTotal = 0;
                decimal.TryParse(grid_list_lines.ActiveRow.Cells["Ialt"].Value.ToString(), out lValgtLinjeTotal);
                _subTotal += lValgtLinjeTotal;

                lFakturaTotaler.Text = "Faktura total (markeret): " + _subTotal.ToString("#,##0.00") + " " + kurs_label;
                lFakturaLinjer.Text = "Antal linjer (markeret): " + _antalLinjerMarked.ToString();
            }
            else if (!is_selected)
            {
                _antalLinjerMarked--;
                decimal lValgtLinjeTotal = 0;
                decimal.TryParse(grid_list_lines.ActiveRow.Cells["Ialt"].Value.ToString(), out lValgtLinjeTotal);
                _subTotal -= lValgtLinjeTotal;

                lFakturaTotaler.Text = "Faktura total (markeret): " + _subTotal.ToString("#,##0.00") + " " + kurs_label;
                lFakturaLinjer.Text = "Antal linjer (markeret): " + _antalLinjerMarked.ToString();
            }
        }

        /// <summary>
        /// Resets both running fields, then counts and sums every row whether it was ticked before
        /// or not. It ticks the unticked rows and commits each change. Example: rows with Ialt 10,
        /// 20 and 30, where only the first is ticked, give 3 lines and 60.00.
        /// </summary>
        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {
            _antalLinjerMarked = 0;
            _subTotal = 0;

            foreach (UltraGridRow row in grid_list_lines.Rows)
            {
                Boolean is_selected = false;
                Boolean.TryParse(row.GetCellValue("is_selected").ToString(), out is_selected);

                _antalLinjerMarked++;
                decimal lValgtLinjeTotal = 0;
                decimal.TryParse(row.Cells["Ialt"].Value.ToString(), out lValgtLinjeTotal);
                _subTotal += lValgtLinjeTotal;

                if (!is_selected)
                {

                    row.Cells["is_selected"].Value = true;
                    grid_list_lines.UpdateData();
                }
            }
            lFakturaTotaler.Text = "Faktura total (markeret): " + _subTotal.ToString("#,##0.00") + " " + kurs_label;
            lFakturaLinjer.Text = "Antal linjer (markeret): " + _antalLinjerMarked.ToString();
        }

        /// <summary>
        /// Every ticked row is unticked and committed, so the totals are left at zero without
        /// summing anything.
        /// </summary>
        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {
            _antalLinjerMarked = 0;
            _subTotal = 0;

            foreach (UltraGridRow row in grid_list_lines.Rows)
            {
                Boolean is_selected = false;
                Boolean.TryParse(row.GetCellValue("is_selected").ToString(), out is_selected);
                if (is_selected)
                {
                    row.Cells["is_selected"].Value = false;
                    grid_list_lines.UpdateData();
                }
            }
            lFakturaTotaler.Text = "Faktura total (markeret): " + _subTotal.ToString("#,##0.00") + " " + kurs_label;
            lFakturaLinjer.Text = "Antal linjer (markeret): " + _antalLinjerMarked.ToString();
        }

        /// <summary>
        /// Commits any pending cell edit before closing, so the caller sees the final is_selected
        /// values in the bound rows. The caller tells OK from Cancel by DialogResult.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            grid_list_lines.UpdateData();
            this.Close();
        }

        /// <summary>
        /// Also commits pending edits, so the grid data matches what was on screen even when the
        /// user cancels.
        /// </summary>
        private void buCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            grid_list_lines.UpdateData();
            this.Close();
        }
    }
}
