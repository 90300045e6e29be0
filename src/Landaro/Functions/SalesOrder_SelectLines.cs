/*
 * Shows a grid of order lines in a modal dialog and lets the user tick lines through an
 * is_selected checkbox column. The grid and kurs_label are public, so the rows and the text in two
 * column headers are set from outside the form. When the grid's layout initializes, every bound
 * column is hidden and a fixed set is shown in order, with only the checkbox editable. Load, the
 * CellChange handler and the mark-all and unmark-all buttons keep a count of ticked rows in
 * _antalLinjerMarked and a running Ialt sum in _subTotal, and rewrite the label text. Ok and
 * Cancel both commit pending grid edits, set DialogResult and close, and the public grid still
 * holds the ticked rows afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Functions.Properties;
using Infragistics.Win.UltraWinGrid;
using LandaroSystemDev;

namespace Landaro.Functions
{
	/// <summary>
	/// Dialog form whose state is the grid's is_selected values plus the two counters below, which
	/// the event handlers keep in step with those values.
	/// </summary>
	public class SalesOrder_SelectLines : System.Windows.Forms.Form
	{
		#region  Windows Form Designer generated code 

		/// <summary>
		/// Builds the controls first; the layout helper is given this.Controls, which
		/// InitializeComponent fills, so the two calls must stay in this order.
		/// </summary>
		public SalesOrder_SelectLines() : base()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();
			StyleLayout.InitializeControlsLayout(this.Controls);
            

		}

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// Only the designer's component container is disposed here, together with what the
			// base Form disposes; the grid and buttons go with the form's Controls collection.
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		private Infragistics.Win.Misc.UltraPanel pTop;
		private Infragistics.Win.Misc.UltraPanel pBund;
		private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _SalesOrder_SelectLines_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SalesOrder_SelectLines_UltraFormManager_Dock_Area_Right;

        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SalesOrder_SelectLines_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SalesOrder_SelectLines_UltraFormManager_Dock_Area_Bottom;

        private Infragistics.Win.Misc.UltraButton buUnmarkAllFrom;
        private Infragistics.Win.Misc.UltraButton buMarkAllFrom;
        /// <summary>
        /// Public so code outside the form can bind rows to it before showing the dialog and read
        /// the ticked rows back after it closes.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid grid_list_lines;
        public System.Windows.Forms.Label lFakturaLinjer;
        public string kurs_label = "";
        /// <summary>
        /// Sum of the Ialt cells of ticked rows; rows whose Ialt can't be parsed add 0.
        /// </summary>
        private decimal _subTotal = 0.00M;
        /// <summary>
        /// Number of ticked rows, shown in lFakturaLinjer after every change to it.
        /// </summary>
        Int32 _antalLinjerMarked = 0;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraButton buCancel;

        /// <summary>
        /// Counts the rows that arrive already ticked and writes a definite true or false back into
        /// each is_selected cell. It relies on the grid already holding rows with an is_selected
        /// column, which the InitializeLayout handler adds as an unbound column when the data lacks
        /// it.
        /// </summary>
        private void SalesOrder_SelectLines_Load(object sender, EventArgs e)
		{
            // Restarting the count makes the label match the grid even if the form is loaded after
            // the counter was changed.
            _antalLinjerMarked = 0;
            foreach (UltraGridRow dr in this.grid_list_lines.Rows)
            {
                Boolean isSelected = false;
                // Convert.ToString turns null and DBNull into an empty string, which TryParse
                // rejects, so an unset cell counts as not ticked; a stored true becomes "True",
                // which parses to true.
                Boolean.TryParse(Convert.ToString(dr.GetCellValue("is_selected")), out isSelected);
                if (isSelected)
                {
                    _antalLinjerMarked++;
                    decimal ialt = 0.00M;
                    // Parsing goes through the cell's text and the current culture; if it fails,
                    // ialt stays 0 and the sum is unchanged.
                    decimal.TryParse(Convert.ToString(dr.Cells["Ialt"].Value), out ialt);
                    _subTotal = _subTotal + ialt;
                }
                // Writing the parsed value back replaces null or DBNull with false, so later
                // handlers that call ToString on the value always find a bool there.
                dr.Cells["is_selected"].Value = isSelected;
                // Commits the written value to the row's underlying data.
                dr.Update();
            }
            // Example: three of five rows arrive ticked, so the label reads "Antal linjer
            // (markeret): 3".
            lFakturaLinjer.Text = "Antal linjer (markeret): " + _antalLinjerMarked.ToString();
        }

        /// <summary>
        /// Runs when the grid builds its layout for bound data. It hides every column, then shows
        /// ten named columns in fixed positions, with only the checkbox editable. Each named column
        /// other than is_selected must exist in the data, because the band's Columns indexer is
        /// used on it without an Exists check.
        /// </summary>
        private void grid_list_lines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			Infragistics.Win.UltraWinGrid.UltraGridLayout l = e.Layout;

			// adding a new value list with some items
			if (!l.ValueLists.Exists("ValueListType"))
			{
				// The Exists check above keeps a repeated layout initialization from adding a
				// second list under the same key; the list maps stored 0 to "Tekst" and 1 to
				// "Vare" in the LinieType column.
				Infragistics.Win.ValueList obj = l.ValueLists.Add("ValueListType");

				obj.ValueListItems.Add(0, "Tekst");
				obj.ValueListItems.Add(1, "Vare");
			}

			// Each block below adds 1 before use, giving positions 1 to 10: is_selected 1,
			// LeveringsDato 2, LinieType 3, VareNr 4, Betegnelse 5, Antal 6, Pris 7, RabatPct 8,
			// Ialt 9 and LinieNr 10.
			int colOrder = 0;

			grid_list_lines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			grid_list_lines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			grid_list_lines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			grid_list_lines.DisplayLayout.TabNavigation = TabNavigation.NextCell;

			Infragistics.Win.UltraWinGrid.UltraGridBand band = l.Bands[0];

			// Every column starts hidden and unsortable, so only the columns configured below are
			// shown and any other bound field stays out of view.
			for (int i = 0; i <= band.Columns.Count - 1; i++)
			{

				band.Columns[i].Hidden = true;
				Utilities.GridFilter.@default = band.Columns[i];
				band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
				Utilities.GridValues.amount_decimal_column(band.Columns[i], false);
			}


			colOrder += 1;
			// Added as an unbound column when the data has no such field, so Load and the handlers
			// can always read and write is_selected.
			if (!band.Columns.Exists("is_selected"))
				band.Columns.Add("is_selected");

			band.Columns["is_selected"].Header.Caption = "#";
			band.Columns["is_selected"].Width = 50;
			band.Columns["is_selected"].Header.VisiblePosition = colOrder;
			band.Columns["is_selected"].Hidden = false;
			band.Columns["is_selected"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			band.Columns["is_selected"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			band.Columns["is_selected"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			// This is the only visible column left editable; every other shown column is set to
			// Activation.Disabled, so a user edit in the grid can only come from this checkbox.
			band.Columns["is_selected"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

			colOrder += 1;
			band.Columns["LeveringsDato"].Header.Caption = "LinjeDato";
			band.Columns["LeveringsDato"].Width = 90;
			band.Columns["LeveringsDato"].Header.VisiblePosition = colOrder;
			band.Columns["LeveringsDato"].Hidden = false;
			band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			band.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
			band.Columns["LeveringsDato"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["LeveringsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

			colOrder += 1;
			band.Columns["LinieType"].Header.Caption = "Linietype";
			band.Columns["LinieType"].Width = 70;
			band.Columns["LinieType"].Header.VisiblePosition = colOrder;
			band.Columns["LinieType"].Hidden = false;
			band.Columns["LinieType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			// Uses the value list created above, so this column shows "Tekst" or "Vare" instead of
			// the stored 0 or 1.
			band.Columns["LinieType"].ValueList = l.ValueLists["ValueListType"];
			// Empty cells are treated as an empty string and shown as a single space instead of a
			// null marker.
			band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			band.Columns["LinieType"].NullText = " ";
			band.Columns["LinieType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["LinieType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

			colOrder += 1;
			band.Columns["VareNr"].Header.Caption = "Nummer";
			band.Columns["VareNr"].Width = 130;
			band.Columns["VareNr"].Header.VisiblePosition = colOrder;
			band.Columns["VareNr"].Hidden = false;
			band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			band.Columns["VareNr"].ValueList = null;
			band.Columns["VareNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["VareNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

			colOrder += 1;
			band.Columns["Betegnelse"].Header.Caption = "Tekst";
			band.Columns["Betegnelse"].Width = 200;
			band.Columns["Betegnelse"].Header.VisiblePosition = colOrder;
			band.Columns["Betegnelse"].Hidden = false;
			band.Columns["Betegnelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			band.Columns["Betegnelse"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
			band.Columns["Betegnelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
			band.Columns["Betegnelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

			colOrder += 1;
			band.Columns["Antal"].Header.Caption = "Antal";
			band.Columns["Antal"].Width = 80;
			band.Columns["Antal"].Header.VisiblePosition = colOrder;
			band.Columns["Antal"].Hidden = false;
			band.Columns["Antal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			band.Columns["Antal"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
			band.Columns["Antal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["Antal"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

			colOrder += 1;
			// Example: with kurs_label set to "EUR", the header reads "Pris (EUR)".
			band.Columns["Pris"].Header.Caption = "Pris (" + kurs_label + ")";
			band.Columns["Pris"].Width = 90;
			band.Columns["Pris"].Header.VisiblePosition = colOrder;
			band.Columns["Pris"].Hidden = false;
			band.Columns["Pris"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			band.Columns["Pris"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
			band.Columns["Pris"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["Pris"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

			colOrder += 1;
			band.Columns["RabatPct"].Header.Caption = "Rabat %";
			band.Columns["RabatPct"].Width = 80;
			band.Columns["RabatPct"].Header.VisiblePosition = colOrder;
			band.Columns["RabatPct"].Hidden = false;
			band.Columns["RabatPct"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			band.Columns["RabatPct"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
			band.Columns["RabatPct"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["RabatPct"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

			colOrder += 1;
			band.Columns["Ialt"].Header.Caption = "I alt (" + kurs_label + ")";
			band.Columns["Ialt"].Width = 100;
			band.Columns["Ialt"].Header.VisiblePosition = colOrder;
			band.Columns["Ialt"].Hidden = false;
			// Tab navigation passes over this disabled total column.
			band.Columns["Ialt"].TabStop = false;
			band.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			band.Columns["Ialt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
			band.Columns["Ialt"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["Ialt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            colOrder += 1;
            band.Columns["LinieNr"].Header.Caption = "LinieNr";
            band.Columns["LinieNr"].Width = 120;
            band.Columns["LinieNr"].Header.VisiblePosition = colOrder;
            // Kept hidden but still configured, because its sort order below decides the row
            // order.
            band.Columns["LinieNr"].Hidden = true;
            band.Columns["LinieNr"].TabStop = false;
            band.Columns["LinieNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["LinieNr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            // Sorts the rows ascending by line number even though the column isn't shown; the loop
            // above disabled sorting on all the other columns.
            band.Columns["LinieNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            
            // One row can be selected at a time; row selection is separate from the is_selected
            // checkbox that the counters follow.
            l.Override.SelectTypeRow = SelectType.Single;
            ultragrid.set_grid_override_settings(grid_list_lines, true, true, true, false, null, Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect);
        }

        private void grid_list_lines_InitializeLayout_WO(object sender, InitializeLayoutEventArgs e)
        {

            Infragistics.Win.UltraWinGrid.UltraGridLayout l = e.Layout;

            // adding a new value list with some items
            if (!l.ValueLists.Exists("ValueListType"))
            {
                Infragistics.Win.ValueList obj = l.ValueLists.Add("ValueListType");

                obj.ValueListItems.Add(0, "Tekst");
                obj.ValueListItems.Add(1, "Vare");
            }

            int colOrder = 0;

            grid_list_lines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            grid_list_lines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_list_lines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            grid_list_lines.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = l.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {

                band.Columns[i].Hidden = true;
                Utilities.GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                Utilities.GridValues.amount_decimal_column(band.Columns[i], false);
            }


            colOrder += 1;

            band.Columns["is_selected"].Header.Caption = "#";
            band.Columns["is_selected"].Width = 50;
            band.Columns["is_selected"].Header.VisiblePosition = colOrder;
            band.Columns["is_selected"].Hidden = false;
            band.Columns["is_selected"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["is_selected"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            band.Columns["is_selected"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["is_selected"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            colOrder += 1;
            band.Columns["LeveringsDato"].Header.Caption = "LinjeDato";
            band.Columns["LeveringsDato"].Width = 90;
            band.Columns["LeveringsDato"].Header.VisiblePosition = colOrder;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            band.Columns["LeveringsDato"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["LeveringsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            colOrder += 1;
            band.Columns["LinieType"].Header.Caption = "Linietype";
            band.Columns["LinieType"].Width = 70;
            band.Columns["LinieType"].Header.VisiblePosition = colOrder;
            band.Columns["LinieType"].Hidden = false;
            band.Columns["LinieType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["LinieType"].ValueList = l.ValueLists["ValueListType"];
            band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LinieType"].NullText = " ";
            band.Columns["LinieType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["LinieType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            colOrder += 1;
            band.Columns["VareNr"].Header.Caption = "Nummer";
            band.Columns["VareNr"].Width = 130;
            band.Columns["VareNr"].Header.VisiblePosition = colOrder;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["VareNr"].ValueList = null;
            band.Columns["VareNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["VareNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            colOrder += 1;
            band.Columns["Betegnelse"].Header.Caption = "Tekst";
            band.Columns["Betegnelse"].Width = 200;
            band.Columns["Betegnelse"].Header.VisiblePosition = colOrder;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Betegnelse"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            band.Columns["Betegnelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            band.Columns["Betegnelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            colOrder += 1;
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 80;
            band.Columns["Antal"].Header.VisiblePosition = colOrder;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Antal"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            band.Columns["Antal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["Antal"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            colOrder += 1;
            band.Columns["Pris"].Header.Caption = "Pris (" + kurs_label + ")";
            band.Columns["Pris"].Width = 90;
            band.Columns["Pris"].Header.VisiblePosition = colOrder;
            band.Columns["Pris"].Hidden = false;
            band.Columns["Pris"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Pris"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            band.Columns["Pris"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["Pris"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            colOrder += 1;
            band.Columns["RabatPct"].Header.Caption = "Rabat %";
            band.Columns["RabatPct"].Width = 80;
            band.Columns["RabatPct"].Header.VisiblePosition = colOrder;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["RabatPct"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            band.Columns["RabatPct"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["RabatPct"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            colOrder += 1;
            band.Columns["Ialt"].Header.Caption = "I alt (" + kurs_label + ")";
            band.Columns["Ialt"].Width = 100;
            band.Columns["Ialt"].Header.VisiblePosition = colOrder;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].TabStop = false;
            band.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Ialt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            band.Columns["Ialt"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["Ialt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            colOrder += 1;
            band.Columns["LinieNr"].Header.Caption = "LinieNr";
            band.Columns["LinieNr"].Width = 120;
            band.Columns["LinieNr"].Header.VisiblePosition = colOrder;
            band.Columns["LinieNr"].Hidden = true;
            band.Columns["LinieNr"].TabStop = false;
            band.Columns["LinieNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["LinieNr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            band.Columns["LinieNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            l.Override.SelectTypeRow = SelectType.Single;
            ultragrid.set_grid_override_settings(grid_list_lines, true, true, true, false, null, Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect);
        }


        /// <summary>
        /// Keeps the count and sum in step when the user toggles the checkbox on the active row.
        /// Ticking adds 1 and the row's Ialt, and unticking takes them away, so the totals depend
        /// on each toggle being seen once.
        /// </summary>
        private void grid_list_lines_CellChange(object sender, CellEventArgs e)
        {
            // Commits the pending edit so the cell's Value holds the new check state; before this
            // call, Value still holds the state from before the click.
            this.grid_list_lines.UpdateData();

            // Without an active row there is no cell to read, and the totals stay as they are.
            if (this.grid_list_lines.ActiveRow != null)
            {
                Boolean isSelected = false;
                Boolean.TryParse(this.grid_list_lines.ActiveRow.Cells["is_selected"].Value.ToString(), out isSelected);
                if (isSelected)
                {
                    // Example: the count is 2 and the user ticks a row with Ialt 150, so the count
                    // becomes 3 and _subTotal grows by 150.
                    _antalLinjerMarked++;
                    decimal ialt = 0.00M;
                    decimal.TryParse(this.grid_list_lines.ActiveRow.Cells["Ialt"].Value.ToString(), out ialt);
                    _subTotal = _subTotal + ialt;
                    lFakturaLinjer.Text = "Antal linjer (markeret): " + _antalLinjerMarked.ToString();
                }
                else if (isSelected == false)
                {
                    // Unticking reverses the same step: the count drops by 1 and the row's Ialt is
                    // subtracted.
                    _antalLinjerMarked--;
                    decimal ialt = 0.00M;
                    decimal.TryParse(this.grid_list_lines.ActiveRow.Cells["Ialt"].Value.ToString(), out ialt);
                    _subTotal = _subTotal - ialt;
                    lFakturaLinjer.Text = "Antal linjer (markeret): " + _antalLinjerMarked.ToString();
                }
            }
        }



        /// <summary>
        /// Ticks every row in the grid and rebuilds both totals from zero, so they don't depend on
        /// earlier toggles.
        /// </summary>
        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {
            _antalLinjerMarked = 0;
            _subTotal = 0.00M;
            foreach (UltraGridRow dr in this.grid_list_lines.Rows)
            {
                Boolean isSelected = false;
                Boolean.TryParse(dr.GetCellValue("is_selected").ToString(), out isSelected);
                // Every row is counted, whatever its earlier state, because every row ends up
                // ticked; five rows give "Antal linjer (markeret): 5".
                _antalLinjerMarked++;
                decimal ialt = 0.00M;
                decimal.TryParse(dr.Cells["Ialt"].Value.ToString(), out ialt);
                _subTotal = _subTotal + ialt;
                // Only rows that are still unticked are written, so rows that are already ticked
                // are not rewritten.
                if (isSelected == false)
                {
                    dr.Cells["is_selected"].Value = true;
                    // Commits the new value at once, so the grid's data matches the checkbox while
                    // the loop continues.
                    this.grid_list_lines.UpdateData();
                }
            }
            lFakturaLinjer.Text = "Antal linjer (markeret): " + _antalLinjerMarked.ToString();
        }

        /// <summary>
        /// Clears every tick and resets both totals to zero, so the label shows a count of 0 once
        /// the loop ends.
        /// </summary>
        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {
            _antalLinjerMarked = 0;
            _subTotal = 0.00M;
            foreach (UltraGridRow dr in this.grid_list_lines.Rows)
            {
                Boolean isSelected = false;
                Boolean.TryParse(dr.GetCellValue("is_selected").ToString(), out isSelected);
                if (isSelected)
                {
                    // Only ticked rows are written, and each change is committed straight away, as
                    // in the mark-all handler.
                    dr.Cells["is_selected"].Value = false;
                    this.grid_list_lines.UpdateData();
                }
            }
            lFakturaLinjer.Text = "Antal linjer (markeret): " + _antalLinjerMarked.ToString();
        }

        /// <summary>
        /// Closes the dialog with an OK result for the code that showed it.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            // Commits any checkbox edit that is still pending, so the grid's data holds the final
            // ticks when the dialog returns.
            grid_list_lines.UpdateData();
            Close();
        }

        /// <summary>
        /// Closes with a Cancel result; the designer also gives this button DialogResult.Cancel.
        /// </summary>
        private void buCancel_Click(object sender, EventArgs e)
        {
            // Pending edits are committed here as well, so the grid holds the same ticks after
            // Cancel as after Ok; only the result differs.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            grid_list_lines.UpdateData();
            Close();
        }


        #endregion
        #region  Infragistics Windows Form Designer generated code 
        /// <summary>
        /// Creates and places the controls and wires the Load, InitializeLayout, CellChange and
        /// button Click handlers. The grid is added to Controls first and the panels and dock areas
        /// after it; WinForms lays out docked controls from the last added to the first, so the
        /// Fill-docked grid takes the space the panels and dock areas leave.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrder_SelectLines));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.pTop = new Infragistics.Win.Misc.UltraPanel();
			this.lFakturaLinjer = new System.Windows.Forms.Label();
			this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
			this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
			this.pBund = new Infragistics.Win.Misc.UltraPanel();
			this.grid_list_lines = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this.buOk = new Infragistics.Win.Misc.UltraButton();
			this.buCancel = new Infragistics.Win.Misc.UltraButton();
			this.pTop.ClientArea.SuspendLayout();
			this.pTop.SuspendLayout();
			this.pBund.ClientArea.SuspendLayout();
			this.pBund.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_list_lines)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// pTop.ClientArea
			// 
			this.pTop.ClientArea.Controls.Add(this.lFakturaLinjer);
			this.pTop.ClientArea.Controls.Add(this.buUnmarkAllFrom);
			this.pTop.ClientArea.Controls.Add(this.buMarkAllFrom);
			this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pTop.Location = new System.Drawing.Point(8, 32);
			this.pTop.Name = "pTop";
			this.pTop.Size = new System.Drawing.Size(944, 58);
			this.pTop.TabIndex = 0;
			// 
			// lFakturaLinjer
			// 
			this.lFakturaLinjer.AutoSize = true;
			this.lFakturaLinjer.BackColor = System.Drawing.Color.Transparent;
			this.lFakturaLinjer.Location = new System.Drawing.Point(78, 33);
			this.lFakturaLinjer.Name = "lFakturaLinjer";
			this.lFakturaLinjer.Size = new System.Drawing.Size(111, 13);
			this.lFakturaLinjer.TabIndex = 667;
			this.lFakturaLinjer.Text = "Antal linjer (markeret): ";
			// 
			// buUnmarkAllFrom
			// 
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			this.buUnmarkAllFrom.Appearance = appearance1;
			this.buUnmarkAllFrom.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buUnmarkAllFrom.Location = new System.Drawing.Point(42, 25);
			this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
			this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
			this.buUnmarkAllFrom.ShowOutline = false;
			this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
			this.buUnmarkAllFrom.TabIndex = 665;
			this.buUnmarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);
			// 
			// buMarkAllFrom
			// 
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			this.buMarkAllFrom.Appearance = appearance2;
			this.buMarkAllFrom.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buMarkAllFrom.Location = new System.Drawing.Point(6, 25);
			this.buMarkAllFrom.Name = "buMarkAllFrom";
			this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
			this.buMarkAllFrom.ShowOutline = false;
			this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
			this.buMarkAllFrom.TabIndex = 664;
			this.buMarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);
			// 
			// pBund.ClientArea
			// 
			this.pBund.ClientArea.Controls.Add(this.buOk);
			this.pBund.ClientArea.Controls.Add(this.buCancel);
			this.pBund.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pBund.Location = new System.Drawing.Point(8, 463);
			this.pBund.Name = "pBund";
			this.pBund.Size = new System.Drawing.Size(944, 79);
			this.pBund.TabIndex = 1;
			// 
			// grid_list_lines
			// 
			this.grid_list_lines.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.grid_list_lines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
			this.grid_list_lines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.grid_list_lines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
			this.grid_list_lines.DisplayLayout.GroupByBox.Hidden = true;
			this.grid_list_lines.DisplayLayout.MaxColScrollRegions = 1;
			this.grid_list_lines.DisplayLayout.MaxRowScrollRegions = 1;
			this.grid_list_lines.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.grid_list_lines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_list_lines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_list_lines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grid_list_lines.DisplayLayout.Override.CellPadding = 0;
			this.grid_list_lines.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.None;
			this.grid_list_lines.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.grid_list_lines.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
			this.grid_list_lines.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
			this.grid_list_lines.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			this.grid_list_lines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grid_list_lines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.grid_list_lines.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.grid_list_lines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.grid_list_lines.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grid_list_lines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grid_list_lines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grid_list_lines.DisplayLayout.UseFixedHeaders = true;
			this.grid_list_lines.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.grid_list_lines.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid_list_lines.Location = new System.Drawing.Point(8, 90);
			this.grid_list_lines.Name = "grid_list_lines";
			this.grid_list_lines.Size = new System.Drawing.Size(944, 373);
			this.grid_list_lines.TabIndex = 656;
			this.grid_list_lines.Text = "ultraGrid2";
			this.grid_list_lines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_list_lines_InitializeLayout);
			this.grid_list_lines.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_list_lines_CellChange);
			// 
			// ultraFormManager1
			// 
			this.ultraFormManager1.Form = this;
			// 
			// _SalesOrder_SelectLines_UltraFormManager_Dock_Area_Left
			// 
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Left.Name = "_SalesOrder_SelectLines_UltraFormManager_Dock_Area_Left";
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 510);
			// 
			// _SalesOrder_SelectLines_UltraFormManager_Dock_Area_Right
			// 
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(952, 32);
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Right.Name = "_SalesOrder_SelectLines_UltraFormManager_Dock_Area_Right";
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 510);
			// 
			// _SalesOrder_SelectLines_UltraFormManager_Dock_Area_Top
			// 
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Top.Name = "_SalesOrder_SelectLines_UltraFormManager_Dock_Area_Top";
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(960, 32);
			// 
			// _SalesOrder_SelectLines_UltraFormManager_Dock_Area_Bottom
			// 
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 542);
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Bottom.Name = "_SalesOrder_SelectLines_UltraFormManager_Dock_Area_Bottom";
			this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(960, 8);
			// 
			// buOk
			// 
			this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance3.Image = global::Landaro.Functions.Properties.Resources.book;
			this.buOk.Appearance = appearance3;
			this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buOk.Location = new System.Drawing.Point(327, 20);
			this.buOk.Name = "buOk";
			this.buOk.Padding = new System.Drawing.Size(3, 0);
			this.buOk.ShowOutline = false;
			this.buOk.Size = new System.Drawing.Size(120, 40);
			this.buOk.TabIndex = 636;
			this.buOk.Text = "Ok";
			this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buOk.Click += new System.EventHandler(this.buOk_Click);
			// 
			// buCancel
			// 
			this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			this.buCancel.Appearance = appearance4;
			this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buCancel.Location = new System.Drawing.Point(472, 20);
			this.buCancel.Name = "buCancel";
			this.buCancel.Padding = new System.Drawing.Size(3, 0);
			this.buCancel.ShowOutline = false;
			this.buCancel.Size = new System.Drawing.Size(120, 40);
			this.buCancel.TabIndex = 637;
			this.buCancel.Text = "Fortryd (F7)";
			this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
			// 
			// SalesOrder_SelectLines
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(960, 550);
			this.Controls.Add(this.grid_list_lines);
			this.Controls.Add(this.pBund);
			this.Controls.Add(this.pTop);
			this.Controls.Add(this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Left);
			this.Controls.Add(this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Right);
			this.Controls.Add(this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Top);
			this.Controls.Add(this._SalesOrder_SelectLines_UltraFormManager_Dock_Area_Bottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SalesOrder_SelectLines";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Marker linjer til linje label udskrivning";
			this.Load += new System.EventHandler(this.SalesOrder_SelectLines_Load);
			this.pTop.ClientArea.ResumeLayout(false);
			this.pTop.ClientArea.PerformLayout();
			this.pTop.ResumeLayout(false);
			this.pBund.ClientArea.ResumeLayout(false);
			this.pBund.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_list_lines)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion
    }
}
