/*
 * Event handlers for a grid listing an employee's time entry types, bound to the
 * `_MedarbTimeEntryTypes` list. `InitializeLayout` hides every column, then shows and orders a
 * fixed set, adding unbound Type, Name and delete-button columns. `InitializeRow` fills Type and
 * Name from `_TimeEntryTypes` and decides which cells may be edited. `AfterCellUpdate` and
 * `MouseUp` copy edits into the bound item and persist it through `SaveMedarbTimeEntryTypes`, and
 * `ClickCellButton` removes the record through Entity Framework. `AfterCellActivate` stores the
 * active cell in `CurrentCell`, which `KeyDown` later reads to decide on product auto-complete.
 */
using Landaro.Shared_forms.Properties;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms.all_modules {
	public partial class Medarbejdere : Form {

		#region Time Entry Types

		// Tidsregistrerings typer
		private void GridTimeEntryTypes_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) {

			// Incremented before each shown column, so Type gets position 1, Name 2, product_no 3,
			// line_text 4, sale_price 5, cost_price 6, list_price 7, is_default 8 and DeleteButton
			// 9.
			int VisiblePos = 0;
			Infragistics.Win.UltraWinGrid.UltraGridBand BandPrices = GridTimeEntryTypes.DisplayLayout.Bands[0];
			int columncount = BandPrices.Columns.Count;
			// Every column starts hidden, unfilterable, unsortable, excluded from the column
			// chooser and editable. Positions are handed out in reverse: with 12 columns the first
			// gets 11 and the last 0. The shown columns below then overwrite their positions, and
			// `InitializeRow` narrows editing per cell.
			for (int i = 0; i <= BandPrices.Columns.Count - 1; i++) {
				BandPrices.Columns[i].Hidden = true;
				GridFilter.disable_row_filter(BandPrices.Columns[i]);
				BandPrices.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
				BandPrices.Columns[i].Header.VisiblePosition = --columncount;
				BandPrices.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
				BandPrices.Columns[i].MinWidth = 20;
				BandPrices.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
			}
			// ##################
			// Sidste visableposition
			// ##################
			VisiblePos++;
			// Type and Name are unbound columns whose text comes from `InitializeRow`. The
			// `Exists` check keeps a repeated layout pass from adding them twice.
			if (!BandPrices.Columns.Exists("TimeEntryTypes_Type")) {
				BandPrices.Columns.Add("TimeEntryTypes_Type");
			}
			BandPrices.Columns["TimeEntryTypes_Type"].Header.Caption = "Type";
			BandPrices.Columns["TimeEntryTypes_Type"].Width = 80;
			BandPrices.Columns["TimeEntryTypes_Type"].Header.VisiblePosition = VisiblePos;
			BandPrices.Columns["TimeEntryTypes_Type"].Hidden = false;
			BandPrices.Columns["TimeEntryTypes_Type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			// ##################
			// Sidste visableposition
			// ##################
			VisiblePos++;
			if (!BandPrices.Columns.Exists("TimeEntryTypes_Name")) {
				BandPrices.Columns.Add("TimeEntryTypes_Name");
			}
			BandPrices.Columns["TimeEntryTypes_Name"].Header.Caption = "Navn";
			BandPrices.Columns["TimeEntryTypes_Name"].Width = 150;
			BandPrices.Columns["TimeEntryTypes_Name"].Header.VisiblePosition = VisiblePos;
			BandPrices.Columns["TimeEntryTypes_Name"].Hidden = false;
			BandPrices.Columns["TimeEntryTypes_Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			// ##################
			// Sidste visableposition
			// ##################
			VisiblePos++;
			// Unlike Type and Name, these columns are indexed without an `Exists` check, so the
			// bound data must supply product_no, line_text, the three prices and is_default.
			BandPrices.Columns["product_no"].Header.Caption = "Varenr.";
			BandPrices.Columns["product_no"].Width = 80;
			BandPrices.Columns["product_no"].Header.VisiblePosition = VisiblePos;
			BandPrices.Columns["product_no"].Hidden = false;
			BandPrices.Columns["product_no"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			// ##################
			// Sidste visableposition
			// ##################
			VisiblePos++;
			BandPrices.Columns["line_text"].Header.Caption = "Linje tekst";
			BandPrices.Columns["line_text"].Width = 250;
			BandPrices.Columns["line_text"].Header.VisiblePosition = VisiblePos;
			BandPrices.Columns["line_text"].Hidden = false;
			BandPrices.Columns["line_text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			// ##################
			// Sidste visableposition
			// ##################
			VisiblePos++;
			BandPrices.Columns["sale_price"].Header.Caption = "Salgspris.";
			BandPrices.Columns["sale_price"].Width = 100;
			BandPrices.Columns["sale_price"].MaxWidth = 100;
			BandPrices.Columns["sale_price"].Header.VisiblePosition = VisiblePos;
			BandPrices.Columns["sale_price"].Hidden = false;
			BandPrices.Columns["sale_price"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			// The number format and the two-decimal helper are applied together to each price
			// column, so sale, cost and list prices display the same way.
			BandPrices.Columns["sale_price"].FormatInfo = tools.NumberFormat();
			GridValues.amount_2_decimal_column(BandPrices.Columns["sale_price"]);
			// ##################
			// Sidste visableposition
			// ##################
			VisiblePos++;
			BandPrices.Columns["cost_price"].Header.Caption = "Kostpris";
			BandPrices.Columns["cost_price"].Width = 100;
			BandPrices.Columns["cost_price"].MaxWidth = 100;
			BandPrices.Columns["cost_price"].Header.VisiblePosition = VisiblePos;
			BandPrices.Columns["cost_price"].Hidden = false;
			BandPrices.Columns["cost_price"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			BandPrices.Columns["cost_price"].FormatInfo = tools.NumberFormat();
			GridValues.amount_2_decimal_column(BandPrices.Columns["cost_price"]);
			// ##################
			// Sidste visableposition
			// ##################
			VisiblePos++;
			BandPrices.Columns["list_price"].Header.Caption = "Listepris";
			BandPrices.Columns["list_price"].Width = 100;
			BandPrices.Columns["list_price"].MaxWidth = 100;
			BandPrices.Columns["list_price"].Header.VisiblePosition = VisiblePos;
			BandPrices.Columns["list_price"].Hidden = false;
			BandPrices.Columns["list_price"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			BandPrices.Columns["list_price"].FormatInfo = tools.NumberFormat();
			GridValues.amount_2_decimal_column(BandPrices.Columns["list_price"]);
			// ##################
			// Sidste visableposition
			// ##################
			VisiblePos++;
			// Shown as a checkbox. The rule that only one row is the default is kept in `MouseUp`,
			// not through cell editing.
			BandPrices.Columns["is_default"].Header.Caption = "Standard";
			BandPrices.Columns["is_default"].Width = 100;
			BandPrices.Columns["is_default"].MaxWidth = 100;
			BandPrices.Columns["is_default"].Header.VisiblePosition = VisiblePos;
			BandPrices.Columns["is_default"].Hidden = false;
			BandPrices.Columns["is_default"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			BandPrices.Columns["is_default"].FormatInfo = tools.NumberFormat();
			// ##################
			// Sidste visableposition
			// ##################
			VisiblePos++;
			// Unbound button column. `ActivateOnly` lets the button be clicked without its text
			// being edited, and `ClickCellButton` handles the click.
			if (!BandPrices.Columns.Exists("DeleteButton")) {
				BandPrices.Columns.Add("DeleteButton");
			}
			BandPrices.Columns["DeleteButton"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			BandPrices.Columns["DeleteButton"].Hidden = false;
			BandPrices.Columns["DeleteButton"].Header.VisiblePosition = VisiblePos;
			BandPrices.Columns["DeleteButton"].Header.Caption = "";
			BandPrices.Columns["DeleteButton"].Width = 20;
			BandPrices.Columns["DeleteButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			BandPrices.Columns["DeleteButton"].TabStop = false;
			BandPrices.Columns["DeleteButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			BandPrices.Columns["DeleteButton"].MinWidth = 20;
			BandPrices.Columns["DeleteButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
			BandPrices.Columns["DeleteButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			BandPrices.Columns["DeleteButton"].CellAppearance.Image = Properties.Resources.Delete_16bit;
			BandPrices.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;
			BandPrices.Columns["DeleteButton"].AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			// ##################
			// ##################
			// ##################
			Functions.ultragrid.set_grid_override_settings(GridTimeEntryTypes, true, true, false, false, 0,
				Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns,
				Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect,
				null,
				Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.ListIndex, 0, true, GridNumberColorStyle.ColorZeroValues);

			// product_no is turned into a dropdown backed by `CbProductsOnLines` after the grid
			// overrides are applied. Auto-complete is switched off here because `KeyDown` drives
			// its own product assistant instead.
			BandPrices.Columns["product_no"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
			BandPrices.Columns["product_no"].ValueList = CbProductsOnLines;
			BandPrices.Columns["product_no"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
		}

		private void GridTimeEntryTypes_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e) {
			Infragistics.Win.UltraWinGrid.UltraGridRow row = e.Row;
			// Runs only on a row's first initialization, so a reinitialization does not redo the
			// lookup or reset cell activation.
			if (!e.ReInitialize) {
				// A missing or non-numeric id parses as 0. The lookup then normally finds no type
				// and the row is left untouched.
				Int32.TryParse(Convert.ToString(row.Cells["time_entry_types_id"].Value), out int TimeEntryTypesId);
				TimeEntryTypes TimeEntryTypes_Medarb = _TimeEntryTypes.Where(w => w.id == TimeEntryTypesId).FirstOrDefault();
				if (TimeEntryTypes_Medarb != null) {
					try {
						if (e.Row.Cells.Exists("TimeEntryTypes_Name")) {
							e.Row.Cells["TimeEntryTypes_Name"].Value = TimeEntryTypes_Medarb.name;
						}
						if (e.Row.Cells.Exists("TimeEntryTypes_Type")) {
							// `entry_type` is nullable. `.Value` throws on null, which lands in
							// the catch below: the error is logged and Type stays empty, while the
							// activation block still runs.
							TimeEntryType_Type TimeEntryType = (TimeEntryType_Type)TimeEntryTypes_Medarb.entry_type.Value;
							e.Row.Cells["TimeEntryTypes_Type"].Value = TimeEntryType.GetDescription();
						}
					}
					catch (Exception ex) {
						Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Medarbejdere.cs GridTimeEntryTypes_InitializeRow (#TimeEntryTypes_Type)", ex, "");
					}
					try {
						// Name and Type can be selected but not typed into. The key columns are
						// locked, product and line text are editable, and the three prices start
						// read-only.
						row.Cells["TimeEntryTypes_Name"].Activation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
						row.Cells["TimeEntryTypes_Type"].Activation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
						row.Cells["id"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
						row.Cells["company"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
						row.Cells["employee_id"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
						row.Cells["time_entry_types_id"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
						row.Cells["product_no"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
						row.Cells["line_text"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
						row.Cells["list_price"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
						row.Cells["cost_price"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
						row.Cells["sale_price"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

						// Only this entry type unlocks list, cost and sale price. For every other
						// type the prices stay read-only.
						if (TimeEntryTypes_Medarb.entry_type == 2) { // Stk.
							row.Cells["list_price"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
							row.Cells["cost_price"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
							row.Cells["sale_price"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
						}
					}
					catch (Exception ex) {
						Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Medarbejdere.cs GridTimeEntryTypes_InitializeRow (#CellStatus)", ex, "");
					}
					// Commits the Name and Type values just written into the row.
					row.Update();
				}
			}
		}
		/// <summary>
		/// `CurrentCell` is shared form state that `KeyDown` reads. Entering a product_no cell that
		/// has a value reloads the product search list and rebinds it to the products combo.
		/// </summary>
		private void GridTimeEntryTypes_AfterCellActivate(object sender, EventArgs e) {
			CurrentCell = null;
			if (GridTimeEntryTypes.ActiveCell != null) {
				CurrentCell = GridTimeEntryTypes.ActiveCell;
			}
			if (CurrentCell.Value != null && CurrentCell.Column.Key == "product_no") {
				Product_LineSearch.ProductSearchList = Landaro.Functions.Search.LineSearch.ProductLineSearch();
				Landaro.Functions.Search.LineSearch.BindingComboDataColumns("products", Product_LineSearch);
			}
		}

		/// <summary>
		/// `Handled` starts as true, so every key is consumed unless a branch resets it to false to
		/// pass the key to the cell editor.
		/// </summary>
		private void GridTimeEntryTypes_KeyDown(object sender, KeyEventArgs e) {
			string Message = "";
			try {
				e.Handled = true;
				switch (e.KeyCode) {
					// With an active row these keys are swallowed. Without one they fall through
					// to the auto-complete check at the end.
					case Keys.F3:
					case Keys.Escape:
						if (GridTimeEntryTypes.ActiveRow != null) {
							return;
						}
						break;
					case Keys.Return:
					case Keys.Tab:
						// Return and Tab step to the next cell, or to the previous one when Shift
						// is held, instead of leaving the grid.
						if ((GridTimeEntryTypes.ActiveRow != null || GridTimeEntryTypes.ActiveRow != null)) {
							if ((GridTimeEntryTypes.ActiveCell != null)) {
								if (e.Modifiers == Keys.Shift) {
									GridFunction.select_previous_cell(GridTimeEntryTypes);
								} else {
									GridFunction.select_next_cell(GridTimeEntryTypes);
								}
							}
							return;
						}
						break;
					case Keys.Left:
					case Keys.Right:
						if ((GridTimeEntryTypes.ActiveRow != null)) {
							if (GridTimeEntryTypes.ActiveCell == null) {
								// A row without an active cell gets focus on its LeveringsDato
								// cell, so the band must have a column with that key.
								GridFunction.select_cell(GridTimeEntryTypes, GridTimeEntryTypes.ActiveRow.Cells["LeveringsDato"], false);
								return;
							}
							if ((GridTimeEntryTypes.ActiveCell != null)) {
								// Disabled and DropDownList cells have no caret to move, so the
								// arrows jump straight to the neighbouring cell.
								if (GridTimeEntryTypes.ActiveCell.Activation == Infragistics.Win.UltraWinGrid.Activation.Disabled ||
									GridTimeEntryTypes.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList) {

									switch (e.KeyCode) {
										case Keys.Left:
											GridFunction.select_previous_cell(GridTimeEntryTypes);
											break;
										case Keys.Right:
											GridFunction.select_next_cell(GridTimeEntryTypes);
											break;
										default:
											e.Handled = false;
											break;
									}
									return;
								}
								// Padding is counted so that a caret at the edge of the real text
								// counts as first or last. For text "  ab " (length 5)
								// LeadingSpaces is 2 and EndingSpaces is 1. A SelStart of 2 sets
								// `on_first_char`, and a SelStart of 4 sets `on_last_char`.
								int LeadingSpaces = GridTimeEntryTypes.ActiveCell.Text.Length - GridTimeEntryTypes.ActiveCell.Text.TrimStart(' ').Length;
								int EndingSpaces = GridTimeEntryTypes.ActiveCell.Text.Length - GridTimeEntryTypes.ActiveCell.Text.TrimEnd(' ').Length;
								bool Selected_all = false, on_first_char = false, on_last_char = false;
								if (GridTimeEntryTypes.ActiveCell.SelLength == GridTimeEntryTypes.ActiveCell.Text.Length && !string.IsNullOrEmpty(GridTimeEntryTypes.ActiveCell.Text)) {
									Selected_all = true;
								} if (GridTimeEntryTypes.ActiveCell.SelStart == 0 || GridTimeEntryTypes.ActiveCell.SelStart == LeadingSpaces) {
									on_first_char = true;
								} if (GridTimeEntryTypes.ActiveCell.SelStart == GridTimeEntryTypes.ActiveCell.Text.Length || GridTimeEntryTypes.ActiveCell.SelStart == GridTimeEntryTypes.ActiveCell.Text.Length - EndingSpaces) {
									on_last_char = true;
								}
								switch (e.KeyCode) {
									case Keys.Left:
										// With everything selected, Left collapses the selection
										// to the start. At the first character it moves to the
										// previous cell. Otherwise the caret is moved one step by
										// hand, because the key stays handled.
										if (Selected_all) {
											GridTimeEntryTypes.ActiveCell.SelStart = 0;
											GridTimeEntryTypes.ActiveCell.SelLength = 0;
										} else if (on_first_char) {
											GridFunction.select_previous_cell(GridTimeEntryTypes);
										} else {
											GridTimeEntryTypes.ActiveCell.SelStart = GridTimeEntryTypes.ActiveCell.SelStart - 1;
										}
										return;
									case Keys.Right:
										// With everything selected, Right puts the caret at the
										// end. At the last character it moves to the next cell.
										// Otherwise `Handled` is reset so the editor moves the
										// caret itself.
										if (Selected_all) {
											GridTimeEntryTypes.ActiveCell.SelStart = GridTimeEntryTypes.ActiveCell.Text.Length;
										} else if (on_last_char) {
											GridFunction.select_next_cell(GridTimeEntryTypes);
										} else {
											e.Handled = false;
										}
										return;
									default:
										e.Handled = false;
										break;
								}
								return;
							}
							e.Handled = false;
							return;
						}
						break;
					case Keys.Up:
					case Keys.Down:
						if (GridTimeEntryTypes.ActiveRow != null) {
							if (GridTimeEntryTypes.ActiveCell != null) {
								if (GridTimeEntryTypes.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList || GridTimeEntryTypes.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown) {
									// While a dropdown list is open, Up and Down are left to the
									// list so the user can pick an entry.
									if (GridTimeEntryTypes.ActiveCell?.DroppedDown == true) {
										e.Handled = false;
										return;
									}
								}
								switch (e.KeyCode) {
									case Keys.Up:
										// Up and Down keep the same column key, so the cursor
										// moves vertically within one column.
										GridFunction.previous_row_select_cell(GridTimeEntryTypes, KeyColumn: GridTimeEntryTypes.ActiveCell.Column.Key);
										return;
									case Keys.Down:
										GridFunction.next_row_select_cell(GridTimeEntryTypes, KeyColumn: GridTimeEntryTypes.ActiveCell.Column.Key);
										return;
								}
							}
							return;
						}
						break;
				}
				// Reached only by keys that break out of the switch. This covers unlisted keys and
				// listed keys when there is no active row. Product auto-complete fires only in a
				// product_no cell, only when the setting is on and only when Tab, Enter or Return
				// was not just pressed.
				if (CurrentCell != null && CurrentCell.Column.Key == "product_no" && Parameters.creditor_settings.buy_product_lines_auto_complete && !TabEnterReturn_pressed) {
					Product_assistant.TextChanged();
				}
			}
			catch (Exception ex) {
				Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs GridLines_KeyDown(#FULL)", ex, "e.KeyCode: " + e.KeyCode.ToString() + Environment.NewLine + "message: " + Message);
			}
		}

		/// <summary>
		/// The edited item is the binding's current entry of `_MedarbTimeEntryTypes`, and each
		/// handled column is copied onto it and saved at once. Columns not listed, such as
		/// is_default, are not saved here.
		/// </summary>
		private void GridTimeEntryTypes_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e) {
			MedarbTimeEntryTypes item = (MedarbTimeEntryTypes)GridTimeEntryTypes.BindingContext[_MedarbTimeEntryTypes].Current;
			switch (e.Cell.Column.Key.ToLower()) {
				case "product_no":
					item.product_no = e.Cell.Value.ToString();
					SaveMedarbTimeEntryTypes(item);
					break;
				case "line_text":
					item.line_text = e.Cell.Value.ToString();
					SaveMedarbTimeEntryTypes(item);
					break;
				case "list_price":
					// A price that fails to parse is saved as 0. For example, a cell holding "abc"
					// stores 0 in the item.
					Decimal.TryParse(e.Cell.Value.ToString(), out decimal list_amount);
					item.list_price = list_amount;
					SaveMedarbTimeEntryTypes(item);
					break;
				case "cost_price":
					Decimal.TryParse(e.Cell.Value.ToString(), out decimal cost_amount);
					item.cost_price = cost_amount;
					SaveMedarbTimeEntryTypes(item);
					break;
				case "sale_price":
					Decimal.TryParse(e.Cell.Value.ToString(), out decimal sale_amount);
					item.sale_price = sale_amount;
					SaveMedarbTimeEntryTypes(item);
					break;
				default:
					break;
			}
			// Commits the edited cell back to the row after the save.
			e.Cell.Row.Update();
		}

		private void GridTimeEntryTypes_MouseUp(object sender, MouseEventArgs e) {
			// Index -1 rules out rows that are not data rows, so only a real item is cast and
			// changed.
			if (GridTimeEntryTypes.ActiveRow != null && GridTimeEntryTypes.ActiveRow.Index != -1) {
				Infragistics.Win.UltraWinGrid.UltraGridRow row = GridTimeEntryTypes.ActiveRow;
				MedarbTimeEntryTypes item = (MedarbTimeEntryTypes)GridTimeEntryTypes.BindingContext[_MedarbTimeEntryTypes].Current;

				// A click on a checkbox inside a cell of a row that is not already the default
				// makes it the sole default. Every item is first cleared and saved, then the
				// current one is set and saved. Clicking the existing default changes nothing, so
				// one default remains.
				if (!item.is_default.GetValueOrDefault()) {
					Infragistics.Win.UIElement LastElement = ((Infragistics.Win.UltraWinGrid.UltraGrid)sender).DisplayLayout.UIElement.LastElementEntered;
					if (LastElement is Infragistics.Win.CheckIndicatorUIElement && LastElement.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) is Infragistics.Win.UltraWinGrid.UltraGridCell) {
						foreach (MedarbTimeEntryTypes setEntry in _MedarbTimeEntryTypes) {
							setEntry.is_default = false;
							SaveMedarbTimeEntryTypes(setEntry);
						}
						item.is_default = true;
						SaveMedarbTimeEntryTypes(item);
					}
				}
				// Mirrors the stored state into the grid: is_default is cleared on every data row
				// and then set on the active row, so the checkboxes match the saved items.
				if (item.is_default.GetValueOrDefault()) {
					foreach (Infragistics.Win.UltraWinGrid.UltraGridRow sibling in GridTimeEntryTypes.DisplayLayout.Bands[0].GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow)) {
						sibling.Cells["is_default"].Value = false;
					}
					row.Cells["is_default"].Value = true;
				}
				GridTimeEntryTypes.Refresh();
			}
		}

		private void GridTimeEntryTypes_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e) {
			// The row is selected and activated first so that the binding's `Current` item is the
			// clicked row, which the delete below relies on.
			if (e.Cell.Row.Index >= 0) {
				GridTimeEntryTypes.Rows[e.Cell.Row.Index].Selected = true;
				GridTimeEntryTypes.Rows[e.Cell.Row.Index].Activated = true;
				if (e.Cell.Column.Key == "DeleteButton") {
					// A fresh context is opened on the connection string from `ChangeConnStr`. The
					// record is fetched by the id of the current bound item, removed and saved,
					// and only then is the grid row deleted with `Delete(false)`, which shows no
					// confirmation prompt.
					using (LandaroStdDirectoriesEntities ent = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"))) {
						var ListItem = (MedarbTimeEntryTypes)GridTimeEntryTypes.BindingContext[_MedarbTimeEntryTypes].Current;
						MedarbTimeEntryTypes delItem = (from w in ent.MedarbTimeEntryTypes where w.id.Equals(ListItem.id) select w).FirstOrDefault();
						ent.MedarbTimeEntryTypes.Remove(delItem);
						ent.SaveChanges();
						GridTimeEntryTypes.ActiveRow.Delete(false);
						GridTimeEntryTypes.Refresh();
					}
				}
			}
		}

		#endregion
	}
}
