/*
 * Sets up and drives the sales-line grid gridVarelinjer on this form. When the layout is
 * initialized, every column is hidden, and then a fixed, ordered set of columns is shown with
 * captions, widths, number formats and read-only cells. Which price and total columns appear
 * depends on _showThisBilagType. As each row is initialized, its computed VaretypeStr text is
 * filled from Varetype, and the row is coloured by the sign of line_DB_amount. The cost-price
 * combo and the type checkbox update _costPriceFrom and _checkVareType, then reload through
 * GetData(_showThisType).
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Windows.Forms;

using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using System.Data.SqlClient;

namespace Landaro.Functions
{
	public partial class Sales_overview : Form
	{
		/// <summary>
		/// Builds the column layout for the sales lines. Only the columns configured explicitly
		/// below end up visible, in the order given by the running position counter.
		/// </summary>
		private void gridVarelinjer_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			var layout = e.Layout;
			ValueList vl;
			// The Exists check stops a repeated InitializeLayout on the same layout from adding
			// the LinieType value list a second time.
			if (!layout.ValueLists.Exists("ValueListType"))
			{
				vl = layout.ValueLists.Add("ValueListType");
				vl.ValueListItems.Add(0, "Tekst");
				vl.ValueListItems.Add(1, "Vare");
				vl.ValueListItems.Add(2, "Finans");
			}

			// Each visible column increments position before taking it, so the first shown column
			// (LinieType) gets VisiblePosition 1, VareNr gets 2, and so on.
			int position = 0;

			gridVarelinjer.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
			gridVarelinjer.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
			gridVarelinjer.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
			gridVarelinjer.DisplayLayout.TabNavigation = TabNavigation.NextCell;

			var band = layout.Bands[0];
			// Hiding every column first means any data column not named below, including the
			// unused one of Pris/PrisRV and Ialt/IaltRV, stays invisible.
			for (int c = 0; c <= band.Columns.Count - 1; c++)
			{
				band.Columns[c].Hidden = true;
				GridFilter.@default = band.Columns[c];
				band.Columns[c].SortIndicator = SortIndicator.Disabled;
			}

			#region Zero position

			position++;
			band.Columns["LinieType"].Header.Caption = "Linietype";
			band.Columns["LinieType"].Width = 60;
			band.Columns["LinieType"].Header.VisiblePosition = position;
			band.Columns["LinieType"].Hidden = false;
			band.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
			// The value list turns the stored codes 0, 1 and 2 into the texts Tekst, Vare and
			// Finans. Because the cell is disabled, the drop-down only displays the text and the
			// user cannot pick from it.
			band.Columns["LinieType"].ValueList = layout.ValueLists["ValueListType"];
			// A null LinieType is treated as an empty string and drawn as a single space, so the
			// cell looks blank instead of showing a null marker.
			band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			band.Columns["LinieType"].NullText = " ";
			band.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
			band.Columns["LinieType"].Style = ColumnStyle.DropDownList;
			band.Columns["LinieType"].CellActivation = Activation.Disabled;

			position++;
			band.Columns["VareNr"].Header.Caption = "Nummer";
			band.Columns["VareNr"].Width = 100;
			band.Columns["VareNr"].Header.VisiblePosition = position;
			band.Columns["VareNr"].Hidden = false;
			band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
			// Clearing ValueList makes the item number display as its raw value, even if a list
			// was attached to this column earlier.
			band.Columns["VareNr"].ValueList = null;
			band.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
			band.Columns["VareNr"].CellActivation = Activation.Disabled;

			position++;
			band.Columns["Betegnelse"].Header.Caption = "Betegnelse";
			band.Columns["Betegnelse"].Width = 150;
			band.Columns["Betegnelse"].Header.VisiblePosition = position;
			band.Columns["Betegnelse"].Hidden = false;
			band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
			band.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
			band.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;
			band.Columns["Betegnelse"].CellActivation = Activation.Disabled;

			position++;
			band.Columns["Antal"].Header.Caption = "Antal";
			band.Columns["Antal"].Width = 50;
			band.Columns["Antal"].Header.VisiblePosition = position;
			band.Columns["Antal"].Hidden = false;
			band.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
			// The format "#,##0.00" gives group separators and two decimals, so 1234.5 is shown as
			// 1,234.50, with the separators taken from the current culture.
			band.Columns["Antal"].Format = "#,##0.00";
			band.Columns["Antal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
			band.Columns["Antal"].CellActivation = Activation.Disabled;

			// Bilag type 4 shows PrisRV, and every other type shows Pris. Both branches take the
			// same position, so the order of the later columns is the same either way.
			if (_showThisBilagType == 4)
			{
				position++;
				band.Columns["PrisRV"].Header.Caption = "Pris";
				band.Columns["PrisRV"].Width = 70;
				band.Columns["PrisRV"].Header.VisiblePosition = position;
				band.Columns["PrisRV"].Hidden = false;
				band.Columns["PrisRV"].CellAppearance.TextHAlign = HAlign.Right;
				band.Columns["PrisRV"].Format = "#,##0.00";
				band.Columns["PrisRV"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["PrisRV"].SortIndicator = SortIndicator.Disabled;
				band.Columns["PrisRV"].CellActivation = Activation.Disabled;
			}
			else
			{
				position++;
				band.Columns["Pris"].Header.Caption = "Pris";
				band.Columns["Pris"].Width = 70;
				band.Columns["Pris"].Header.VisiblePosition = position;
				band.Columns["Pris"].Hidden = false;
				band.Columns["Pris"].CellAppearance.TextHAlign = HAlign.Right;
				band.Columns["Pris"].Format = "#,##0.00";
				band.Columns["Pris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
				band.Columns["Pris"].CellActivation = Activation.Disabled;
			}


			position++;
			band.Columns["VareKøbsPris"].Header.Caption = "Kost";
			band.Columns["VareKøbsPris"].Width = 70;
			band.Columns["VareKøbsPris"].Header.VisiblePosition = position;
			band.Columns["VareKøbsPris"].Hidden = false;
			band.Columns["VareKøbsPris"].CellAppearance.TextHAlign = HAlign.Right;
			band.Columns["VareKøbsPris"].Format = "#,##0.00";
			band.Columns["VareKøbsPris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["VareKøbsPris"].SortIndicator = SortIndicator.Disabled;
			band.Columns["VareKøbsPris"].CellActivation = Activation.Disabled;

			position++;
			band.Columns["RabatPct"].Header.Caption = "Rabat %";
			band.Columns["RabatPct"].Width = 70;
			band.Columns["RabatPct"].Header.VisiblePosition = position;
			band.Columns["RabatPct"].Hidden = false;
			band.Columns["RabatPct"].CellAppearance.TextHAlign = HAlign.Right;
			band.Columns["RabatPct"].Format = "#,##0.00";
			band.Columns["RabatPct"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
			band.Columns["RabatPct"].CellActivation = Activation.Disabled;

			// This choice between IaltRV and Ialt tests the same condition as the price choice
			// above, so the two tests must be changed together to keep price and total consistent.
			if (_showThisBilagType == 4)
			{
				position++;
				band.Columns["IaltRV"].Header.Caption = "I alt";
				band.Columns["IaltRV"].Width = 90;
				band.Columns["IaltRV"].Header.VisiblePosition = position;
				band.Columns["IaltRV"].Hidden = false;
				// With TabNavigation set to NextCell, TabStop false makes the Tab key skip this
				// total cell.
				band.Columns["IaltRV"].TabStop = false;
				band.Columns["IaltRV"].CellAppearance.TextHAlign = HAlign.Right;
				band.Columns["IaltRV"].Format = "#,##0.00";
				band.Columns["IaltRV"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["IaltRV"].CellActivation = Activation.Disabled;
				band.Columns["IaltRV"].SortIndicator = SortIndicator.Disabled;
			}
			else
			{
				position++;
				band.Columns["Ialt"].Header.Caption = "I alt";
				band.Columns["Ialt"].Width = 90;
				band.Columns["Ialt"].Header.VisiblePosition = position;
				band.Columns["Ialt"].Hidden = false;
				band.Columns["Ialt"].TabStop = false;
				band.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
				band.Columns["Ialt"].Format = "#,##0.00";
				band.Columns["Ialt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["Ialt"].CellActivation = Activation.Disabled;
				band.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
			}

            // The cost total, DB and DG columns follow the same read-only, right-aligned,
            // two-decimal pattern. InitializeRow later reads line_DB_amount from this group to
            // colour the row.
            position++;
            band.Columns["line_cost_amount"].Header.Caption = "I alt kost";
            band.Columns["line_cost_amount"].Width = 90;
            band.Columns["line_cost_amount"].Header.VisiblePosition = position;
            band.Columns["line_cost_amount"].Hidden = false;
            band.Columns["line_cost_amount"].TabStop = false;
            band.Columns["line_cost_amount"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["line_cost_amount"].Format = "#,##0.00";
            band.Columns["line_cost_amount"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["line_cost_amount"].CellActivation = Activation.Disabled;
            band.Columns["line_cost_amount"].SortIndicator = SortIndicator.Disabled;

			position++;
			band.Columns["line_DB_amount"].Header.Caption = "DB";
			band.Columns["line_DB_amount"].Width = 90;
			band.Columns["line_DB_amount"].Header.VisiblePosition = position;
			band.Columns["line_DB_amount"].Hidden = false;
			band.Columns["line_DB_amount"].TabStop = false;
			band.Columns["line_DB_amount"].CellAppearance.TextHAlign = HAlign.Right;
			band.Columns["line_DB_amount"].Format = "#,##0.00";
			band.Columns["line_DB_amount"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["line_DB_amount"].CellActivation = Activation.Disabled;
			band.Columns["line_DB_amount"].SortIndicator = SortIndicator.Disabled;

			position++;
			band.Columns["line_DG_amount"].Header.Caption = "DG";
			band.Columns["line_DG_amount"].Width = 90;
			band.Columns["line_DG_amount"].Header.VisiblePosition = position;
			band.Columns["line_DG_amount"].Hidden = false;
			band.Columns["line_DG_amount"].TabStop = false;
			band.Columns["line_DG_amount"].CellAppearance.TextHAlign = HAlign.Right;
			band.Columns["line_DG_amount"].Format = "#,##0.00";
			band.Columns["line_DG_amount"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["line_DG_amount"].CellActivation = Activation.Disabled;
			band.Columns["line_DG_amount"].SortIndicator = SortIndicator.Disabled;

			position++;
			// VaretypeStr is an unbound string column, added only if the data source does not
			// already supply it. Its values are written row by row in
			// gridVarelinjer_InitializeRow.
			if(!band.Columns.Exists("VaretypeStr")) band.Columns.Add("VaretypeStr");
			band.Columns["VaretypeStr"].Style = ColumnStyle.Default;
			band.Columns["VaretypeStr"].CellDisplayStyle = CellDisplayStyle.PlainText;
			band.Columns["VaretypeStr"].DataType = typeof(string);
			band.Columns["VaretypeStr"].Hidden = false;
			band.Columns["VaretypeStr"].Header.VisiblePosition = position;
			band.Columns["VaretypeStr"].Header.Caption = "V.Type";
			band.Columns["VaretypeStr"].Width = 60;
			band.Columns["VaretypeStr"].CellAppearance.TextHAlign = HAlign.Left;
			band.Columns["VaretypeStr"].CellActivation = Activation.Disabled;

			position++;
			// LinieNr still takes a position but stays hidden. It is the only column given an
			// ascending sort indicator, so the lines are ordered by line number without the column
			// being shown.
			band.Columns["LinieNr"].Header.Caption = "LinieNr";
			band.Columns["LinieNr"].Width = 120;
			band.Columns["LinieNr"].Header.VisiblePosition = position;
			band.Columns["LinieNr"].Hidden = true; //Altid skjult
			band.Columns["LinieNr"].TabStop = false;
			band.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
			band.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;
			band.Columns["LinieNr"].CellActivation = Activation.Disabled;

			#endregion


			#region Altid


			// Single-row selection combined with the RowSelect click action means a click anywhere
			// in a row selects just that whole row.
			layout.Override.SelectTypeRow = SelectType.Single;
			layout.Override.CellClickAction = CellClickAction.RowSelect;

            // The shared grid settings helper is called after all the column setup above, with the
            // filter row, summary area and no-edit options switched on.
            ultragrid.set_grid_override_settings(gridVarelinjer, filter_row: true, area_sum: true, no_edit: true);
			#endregion
		}



        /// <summary>
        /// Runs when the cost-price combo closes. It reloads data only if the selection actually
        /// changed. SelectedIndex is cast straight to CostPriceFrom, so the order of the combo
        /// items must match the enum values.
        /// </summary>
        private void cbCostPriceFrom_AfterCloseUp(object sender, EventArgs e)
        {
            if (cbCostPriceFrom.SelectedIndex == (int)_costPriceFrom)
            {
                return;
            }
            _costPriceFrom = (CostPriceFrom)cbCostPriceFrom.SelectedIndex;
            // Switching to CurrentCostPrice while type checking is on also turns type checking
            // off, both in the flag and in the checkbox.
            if (_costPriceFrom == CostPriceFrom.CurrentCostPrice && _checkVareType)
            {
                _checkVareType = false;
                // The CheckedChanged handler is detached while the checkbox is cleared, because
                // otherwise that handler would call GetData and the data would load twice.
                cbCheckVareTyper.CheckedChanged -= new EventHandler(cbCheckVareTyper_CheckedChanged);
                cbCheckVareTyper.CheckState = System.Windows.Forms.CheckState.Unchecked;
                cbCheckVareTyper.CheckedChanged += new EventHandler(cbCheckVareTyper_CheckedChanged);
            }
            GetData(_showThisType);
        }

		/// <summary>
		/// Runs for each row as it is initialized. Each of its two try blocks can fail on its own,
		/// leaving that part of the row unchanged.
		/// </summary>
		private void gridVarelinjer_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			#region Type
			try
			{
				short varetype = 0;
				// If TryParse fails, varetype is 0, so "abc" shows Vare, "1" shows Ydelse and "7"
				// shows Anden. A null Varetype throws on ToString, which is caught, and
				// VaretypeStr is then left unset.
				short.TryParse(e.Row.Cells["Varetype"].Value.ToString(), out varetype);
				switch (varetype)
				{
					case 0:
						e.Row.Cells["VaretypeStr"].Value = "Vare";
						break;
					case 1:
						e.Row.Cells["VaretypeStr"].Value = "Ydelse";
						break;
					default:
						e.Row.Cells["VaretypeStr"].Value = "Anden";
						break;
				}
			}
			catch { }
			#endregion Type
			try
			{
				// The direct decimal cast throws on DBNull or any non-decimal value, and the empty
				// catch leaves the row with its default style. A value of 12.50 gives the white
				// style, while 0 or -3 gives the red styles.
				if ((decimal)e.Row.Cells["line_DB_amount"].Value > 0.00m)
				{
					e.Row.Appearance.StyleResourceName = "Rainbow 01 White";
					e.Row.Cells["line_DB_amount"].Appearance.StyleResourceName = "Rainbow 01 White";
					e.Row.Cells["line_DG_amount"].Appearance.StyleResourceName = "Rainbow 01 White";
				}
				else if ((decimal)e.Row.Cells["line_DB_amount"].Value <= 0)
				{
					e.Row.Appearance.StyleResourceName = "Rainbow 02 Light Red";
					e.Row.Cells["line_DB_amount"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
					e.Row.Cells["line_DG_amount"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
				}
			}
			catch { }
		}

        /// <summary>
        /// Copies the checkbox state into _checkVareType and reloads the lines with the current
        /// type.
        /// </summary>
        private void cbCheckVareTyper_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCheckVareTyper.Checked)
                _checkVareType = true;
            else
            {
                _checkVareType = false;
            }
            GetData(_showThisType);
        }

        /// <summary>
        /// The overview list's layout is rebuilt entirely by
        /// grid_overview_list_reset_displaylayout.
        /// </summary>
        private void grid_overview_list_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            grid_overview_list_reset_displaylayout();
        }
	}
}
