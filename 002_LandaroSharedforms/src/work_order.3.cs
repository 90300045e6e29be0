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
		private bool _isAllLinesOk;
		private UltraGrid grid_lines;
		private UltraCombo cb_inven_locations;
		private UltraCombo cbDim;

		private string kurs_label;
		private bool _show_noshow_invoiced_lines;

		private string last_line_col;
		private bool is_archive = false;
		private void gridFakLin_InitializeLayout(System.Object sender, InitializeLayoutEventArgs e)
		{
			UltraGridLayout layout = e.Layout;
			// InitializeLayout can run more than once, so the value list is only added when it
			// does not exist yet. Adding it twice under the same key would clash.
			if (((Infragistics.Shared.KeyedSubObjectsCollectionBase)layout.ValueLists).Exists("ValueListType") == false)
			{
				var valueListType = layout.ValueLists.Add("ValueListType");
				// The keys 0 and 1 are the stored LinieType values, and the texts are what the
				// drop-down shows for them.
				valueListType.ValueListItems.Add(0, "Tekst");
				valueListType.ValueListItems.Add(1, "Vare");

			}

			// Running visible position. Each shown column takes the next number, so an optional
			// column that is switched off moves every later column one step left. With note and
			// Dim off, Antal gets 5; with note on, it gets 6.
			int col_num = 0;
			// **** COL SETTINGS ***
			grid_lines.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
			grid_lines.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
			grid_lines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
			grid_lines.DisplayLayout.TabNavigation = TabNavigation.NextCell;
			int x = 0;
			UltraGridBand band = e.Layout.Bands[0];
			// Every bound column is hidden first. Only the columns set up below are shown again,
			// so a new data column stays out of sight until it is configured here.
			for (x = 0; x <= band.Columns.Count - 1; x++)
			{
				band.Columns[x].Hidden = true;
				GridFilter.@default = band.Columns[x];
				band.Columns[x].SortIndicator = SortIndicator.Disabled;
			}
			//Delete - button
			if (band.Columns.Exists("DeleteButton") == false)
			{
				UltraGridColumn DeleteButton_Column = band.Columns.Add("DeleteButton");
				DeleteButton_Column.Width = 20;
				DeleteButton_Column.Header.Caption = "";
				DeleteButton_Column.CellAppearance.Image = Properties.Resources.Delete_16bit;
				DeleteButton_Column.CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;
				DeleteButton_Column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			}
			//Move- button
			if (band.Columns.Exists("DragButton") == false)
			{
				UltraGridColumn DragButton_Column = band.Columns.Add("DragButton");
				DragButton_Column.Width = 20;
				DragButton_Column.Header.Caption = "";
				// Clicking the move column selects the whole row instead of entering the cell.
				DragButton_Column.CellClickAction = CellClickAction.RowSelect;
				DragButton_Column.CellAppearance.Image = Properties.Resources.Move_16bit;
			}
			// Lev.dato
			col_num += 1;
			band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
			band.Columns["LeveringsDato"].Width = 90;
			band.Columns["LeveringsDato"].Header.VisiblePosition = col_num;
			band.Columns["LeveringsDato"].Hidden = false;
			band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			band.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
			band.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
			band.Columns["LeveringsDato"].TabStop = workorder_settings.linedate_field_tab;
			band.Columns["LeveringsDato"].MinWidth = 80;
			band.Columns["LeveringsDato"].MaxWidth = 90;
			band.Columns["LeveringsDato"].CellActivation = Activation.AllowEdit;
			// Linietype
			col_num += 1;
			band.Columns["LinieType"].Header.Caption = "Linietype";
			band.Columns["LinieType"].Width = 80;
			band.Columns["LinieType"].Header.VisiblePosition = col_num;
			band.Columns["LinieType"].Hidden = false;
			band.Columns["LinieType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			// Shows the LinieType value as its text from the value list created above.
			band.Columns["LinieType"].ValueList = layout.ValueLists["ValueListType"];
			band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			band.Columns["LinieType"].NullText = " ";
			band.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
			band.Columns["LinieType"].Style = ColumnStyle.DropDownList;
			band.Columns["LinieType"].TabStop = workorder_settings.linetype_field_tab;
			band.Columns["LinieType"].MinWidth = 80;
			band.Columns["LinieType"].MaxWidth = 80;
			band.Columns["LinieType"].CellActivation = Activation.AllowEdit;
			// Varenr
			col_num += 1;
			band.Columns["VareNr"].Header.Caption = "Nummer";
			band.Columns["VareNr"].Width = 150;
			band.Columns["VareNr"].Header.VisiblePosition = col_num;
			band.Columns["VareNr"].Hidden = false;
			band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			band.Columns["VareNr"].ValueList = null;
			band.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
			band.Columns["VareNr"].MinWidth = 120;
			band.Columns["VareNr"].MaxWidth = 150;
			band.Columns["VareNr"].CellActivation = Activation.AllowEdit;
			// Betegnelse
			col_num += 1;
			band.Columns["Betegnelse"].Header.Caption = "Tekst";
			band.Columns["Betegnelse"].Width = 250;
			band.Columns["Betegnelse"].Header.VisiblePosition = col_num;
			band.Columns["Betegnelse"].Hidden = false;
			band.Columns["Betegnelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			band.Columns["Betegnelse"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
			band.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["Betegnelse"].TabStop = workorder_settings.description_field_tab;
			band.Columns["Betegnelse"].MinWidth = 250;
			band.Columns["Betegnelse"].MaxWidth = 250;
			band.Columns["Betegnelse"].CellActivation = Activation.AllowEdit;

			// The optional columns below depend on the work order settings. Columns that are left
			// out keep the hidden state from the loop above.
			if (workorder_settings.line_column_note == true)
			{
				// note
				col_num += 1;
				band.Columns["note"].Header.Caption = "Intern note";
				band.Columns["note"].Width = 150;
				band.Columns["note"].Header.VisiblePosition = col_num;
				band.Columns["note"].Hidden = false;
				band.Columns["note"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
				band.Columns["note"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
				band.Columns["note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["note"].TabStop = workorder_settings.line_column_note_tab;
				band.Columns["note"].MinWidth = 150;
				band.Columns["note"].MaxWidth = 150;
				band.Columns["note"].CellActivation = Activation.AllowEdit;
			}
			// Antal
			col_num += 1;
			band.Columns["Antal"].Header.Caption = "Antal";
			band.Columns["Antal"].Width = 100;
			band.Columns["Antal"].Header.VisiblePosition = col_num;
			band.Columns["Antal"].Hidden = false;
			band.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
			band.Columns["Antal"].TabStop = workorder_settings.quantity_field_tab;
			band.Columns["Antal"].MinWidth = 100;
			band.Columns["Antal"].MaxWidth = 100;
			band.Columns["Antal"].CellActivation = Activation.AllowEdit;
			// Dimensions
			if (workorder_settings.dimensions_field == true && LicenseUtils.Dimensions == true)
			{
				col_num += 1;
				band.Columns["Dim"].Header.Caption = "Dim";
				band.Columns["Dim"].Width = 90;
				band.Columns["Dim"].Header.VisiblePosition = col_num;
				band.Columns["Dim"].Hidden = false;
				band.Columns["Dim"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
				band.Columns["Dim"].ValueList = cbDim;
				band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
				band.Columns["Dim"].NullText = " ";
				band.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
				band.Columns["Dim"].TabStop = workorder_settings.dimensions_field_tab;
				band.Columns["Dim"].MinWidth = 80;
				band.Columns["Dim"].MaxWidth = 90;
				band.Columns["Dim"].CellActivation = Activation.AllowEdit;
			}
			if (workorder_settings.line_column_unit == true)
			{
				// Enhed
				col_num += 1;
				band.Columns["Enhed"].Header.Caption = "Enhed";
				band.Columns["Enhed"].Width = 100;
				band.Columns["Enhed"].Header.VisiblePosition = col_num;
				band.Columns["Enhed"].Hidden = false;
				band.Columns["Enhed"].TabStop = workorder_settings.line_column_unit_tab;

				band.Columns["Enhed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
				band.Columns["Enhed"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
				band.Columns["Enhed"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["Enhed"].TabStop = workorder_settings.line_column_unit_tab;
				band.Columns["Enhed"].MinWidth = 100;
				band.Columns["Enhed"].MaxWidth = 100;
				band.Columns["Enhed"].CellActivation = Activation.AllowEdit;
			}

			//Lokation
			if (workorder_settings.location_field == true)
			{
				col_num += 1;
				band.Columns["Lokation"].Header.Caption = "Lagersted";
				band.Columns["Lokation"].Width = 100;
				band.Columns["Lokation"].Header.VisiblePosition = col_num;
				band.Columns["Lokation"].Hidden = false;
				band.Columns["Lokation"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
				band.Columns["Lokation"].ValueList = cb_inven_locations;
				band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
				band.Columns["Lokation"].NullText = " ";
				band.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;
				band.Columns["Lokation"].TabStop = workorder_settings.location_field_tab;
				band.Columns["Lokation"].MinWidth = 100;
				band.Columns["Lokation"].MaxWidth = 100;
				band.Columns["Lokation"].CellActivation = Activation.AllowEdit;
			}

			if (workorder_settings.cost_price == true)
			{
				//VareKøbsPris
				col_num += 1;
				band.Columns["VareKøbsPris"].Header.Caption = "Kostpris";
				band.Columns["VareKøbsPris"].Width = 100;
				band.Columns["VareKøbsPris"].Header.VisiblePosition = col_num;
				band.Columns["VareKøbsPris"].Hidden = false;
				band.Columns["VareKøbsPris"].TabStop = workorder_settings.cost_price_tab;
				band.Columns["VareKøbsPris"].SortIndicator = SortIndicator.Disabled;
				band.Columns["VareKøbsPris"].MinWidth = 100;
				band.Columns["VareKøbsPris"].MaxWidth = 100;
				band.Columns["VareKøbsPris"].CellActivation = Activation.AllowEdit;
			}
			if (workorder_settings.list_price == true)
			{
				// list price
				col_num += 1;
				band.Columns["list_price"].Header.Caption = "Listepris";
				band.Columns["list_price"].Width = 100;
				band.Columns["list_price"].Header.VisiblePosition = col_num;
				band.Columns["list_price"].Hidden = false;
				band.Columns["list_price"].SortIndicator = SortIndicator.Disabled;
				band.Columns["list_price"].TabStop = workorder_settings.list_price_tab;
				band.Columns["list_price"].MinWidth = 100;
				band.Columns["list_price"].MaxWidth = 100;
				band.Columns["list_price"].CellActivation = Activation.AllowEdit;
			}

			if (workorder_settings.avance == true)
			{
				//Avance
				col_num += 1;
				band.Columns["Avance"].Header.Caption = "Avance %";
				band.Columns["Avance"].Width = 100;
				band.Columns["Avance"].Header.VisiblePosition = col_num;
				band.Columns["Avance"].Hidden = false;
				band.Columns["Avance"].SortIndicator = SortIndicator.Disabled;
				band.Columns["Avance"].TabStop = workorder_settings.avance_tab;
				band.Columns["Avance"].MinWidth = 100;
				band.Columns["Avance"].MaxWidth = 100;
				band.Columns["Avance"].CellActivation = Activation.AllowEdit;
			}
			// Pris
			col_num += 1;
			// kurs_label must be set before the layout is built, or the header shows an empty
			// currency.
			band.Columns["Pris"].Header.Caption = "Pris (" + kurs_label + ")";
			band.Columns["Pris"].Width = 100;
			band.Columns["Pris"].Header.VisiblePosition = col_num;
			band.Columns["Pris"].Hidden = false;
			band.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
			band.Columns["Pris"].TabStop = workorder_settings.price_field_tab;
			band.Columns["Pris"].MinWidth = 90;
			band.Columns["Pris"].MaxWidth = 100;
			band.Columns["Pris"].CellActivation = Activation.AllowEdit;
			// Rabat
			col_num += 1;
			band.Columns["RabatPct"].Header.Caption = "Rabat %";
			band.Columns["RabatPct"].Width = 80;
			band.Columns["RabatPct"].Header.VisiblePosition = col_num;
			band.Columns["RabatPct"].Hidden = false;
			band.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
			band.Columns["RabatPct"].TabStop = workorder_settings.discount_field_tab;
			band.Columns["RabatPct"].MinWidth = 70;
			band.Columns["RabatPct"].MaxWidth = 80;
			band.Columns["RabatPct"].CellActivation = Activation.AllowEdit;
			// Ialt
			col_num += 1;
			band.Columns["Ialt"].Header.Caption = "I alt (" + kurs_label + ")";
			band.Columns["Ialt"].Width = 120;
			band.Columns["Ialt"].Header.VisiblePosition = col_num;
			band.Columns["Ialt"].Hidden = false;
			// The total is not a tab stop, so tabbing skips it.
			band.Columns["Ialt"].TabStop = false;
			band.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			band.Columns["Ialt"].Format = "#,##0.00";
			band.Columns["Ialt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
			band.Columns["Ialt"].MinWidth = 100;
			band.Columns["Ialt"].MaxWidth = 120;
			// vis Notat hvis der er tekst over en linje
			col_num += 1;
			// NotatText is an unbound display column. It is filled per row in InitializeRow with
			// "N" or "n".
			band.Columns.Add("NotatText");
			band.Columns["NotatText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
			band.Columns["NotatText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
			band.Columns["NotatText"].DataType = typeof(string);
			band.Columns["NotatText"].Hidden = false;
			band.Columns["NotatText"].Header.VisiblePosition = col_num;
			band.Columns["NotatText"].Header.Caption = "Notat";
			band.Columns["NotatText"].Width = 50;
			band.Columns["NotatText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			// The Notat column is disabled, so the user only sees the marker and cannot edit it.
			band.Columns["NotatText"].CellActivation = Activation.Disabled;
			band.Columns["NotatText"].SortIndicator = SortIndicator.Disabled;
			band.Columns["NotatText"].TabStop = false;
			band.Columns["NotatText"].MinWidth = 40;
			band.Columns["NotatText"].MaxWidth = 50;

			band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
			band.Columns["DeleteButton"].TabStop = false;
			band.Columns["DeleteButton"].MinWidth = 20;
			band.Columns["DeleteButton"].MaxWidth = 30;

			band.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
			band.Columns["DragButton"].TabStop = false;
			band.Columns["DragButton"].MinWidth = 20;

			// LinieNr
			col_num += 1;
			band.Columns["LinieNr"].Header.Caption = "LinieNr";
			band.Columns["LinieNr"].Width = 120;
			band.Columns["LinieNr"].Header.VisiblePosition = col_num;
			// LinieNr stays hidden, but its ascending sort keeps the rows in line order.
			band.Columns["LinieNr"].Hidden = true;
			band.Columns["LinieNr"].TabStop = false;
			band.Columns["LinieNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			band.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;
			layout.Override.SelectTypeRow = SelectType.Single;



			// Archived orders are read-only. Update, add and delete are turned off after the
			// shared override settings, so these three values are the ones that count.
			if (is_archive == true)
			{
				//  *** Archive ***
				ultragrid.set_grid_override_settings(grid_lines, true, true, false, true, 0, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText, null, RowSelectorNumberStyle.VisibleIndex, 0, true, GridNumberColorStyle.Gray);
				layout.Override.AllowUpdate = DefaultableBoolean.False;
				layout.Override.AllowAddNew = AllowAddNew.No;
				layout.Override.AllowDelete = DefaultableBoolean.False;

			}

			// The decimal format is applied even to optional columns that are hidden, so they are
			// formatted if they are shown later.
			GridValues.amount_decimal_column(band.Columns["Antal"], false);
			GridValues.amount_decimal_column(band.Columns["VareKøbsPris"], false);
			GridValues.amount_decimal_column(band.Columns["list_price"], false);
			GridValues.amount_decimal_column(band.Columns["Avance"], false);
			GridValues.amount_decimal_column(band.Columns["Pris"], false);
			GridValues.amount_decimal_column(band.Columns["RabatPct"], false);

		}
		private void gridFakLin_InitializeRow_empty(System.Object sender, InitializeRowEventArgs e)
		{
		}
		private void gridFakLin_InitializeRow(System.Object sender, InitializeRowEventArgs e)
		{
			// Recomputed for every row as it is initialised, taking the previous value as input.
			last_line_col = find_last_line_column(last_line_col);
			bool is_line_send = false;

			// If the value does not parse as a bool, is_line_send stays false and the line is
			// treated as not sent.
			bool.TryParse(e.Row.Cells["is_sendt_to_invoice"].Value.ToString(), out is_line_send);

			if (is_line_send == true)
			{
				// A sent line is hidden when _show_noshow_invoiced_lines is true and shown when it
				// is false.
				e.Row.Hidden = _show_noshow_invoiced_lines;
				// ActivateOnly lets a sent line be selected but not edited.
				e.Row.Activation = Activation.ActivateOnly;
				e.Row.Appearance.BackColor = Color.FromArgb(240, 240, 240);
				// The disabled back colour matches the normal one, so a sent line looks the same
				// grey either way.
				e.Row.Appearance.BackColorDisabled = Color.FromArgb(240, 240, 240);
			}


		    // Set to true for every row that is initialised, whatever the row holds.
		    _isAllLinesOk = true;

			// A multi-line description marks the row with "N". The return keeps the "n" below from
			// overwriting it.
			if (tools.IsMultiLine(e.Row.Cells["Betegnelse"].Value.ToString()) == true)
			{
			    e.Row.Cells["NotatText"].Value = "N";
				return;
			}

			e.Row.Cells["NotatText"].Value = "n";
		}


		private void gridFakLin_ClickCell(System.Object sender, ClickCellEventArgs e)
		{
			// The temporary row is only removed when the clicked row is not the last row. A click
			// on the last row leaves it in place.
			if (e.Cell.Row.Index + 1 < grid_lines.Rows.Count)
			{
				remove_tmp_row();
			}
		}
		private void gridFakLin_ClickCellButton(System.Object sender, CellEventArgs e)
		{
			// A negative index means the click was not on a real data row, so nothing is done.
			if (e.Cell.Row.Index >= 0)
			{
				// The clicked row is activated and selected first, so that DeleteKey_Pressed works
				// on this row and not on an earlier active row.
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
