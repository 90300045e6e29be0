/*
 * Event handlers for the journal line grid that keep each line's dependent cells in step as the
 * user moves through and edits it. Each handler first appends its own name to FunctionEntered,
 * then branches on the column key. The leave-cell and leave-row handlers run follow-up updates
 * only when DataChanged is set on the edited cell, and they fill defaults on add rows.
 * gridFinansLinje_AfterCellUpdate reacts to each stored value. Form state links the handlers:
 * popup_udligning is set when DType changes and consumed when an amount cell is entered, and
 * last_row_date and last_row_account_type supply defaults for new lines.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.ImportDef;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using tax_code = Landaro.Utilities.EF.tax_code;

namespace NorraRix
{
	public partial class JournalEntry2023 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs as the user leaves a cell and dispatches on the active column key. Most branches
		/// act only when that cell's DataChanged flag is set, so simply passing through a cell
		/// triggers no recalculation.
		/// </summary>
		private void gridFinansLinje_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			FunctionEntered.Add("gridFinansLinje_BeforeCellDeactivate");
			UltraGridRow row = grid.ActiveRow;
			switch (grid.ActiveCell.Column.Key)
			{
				case "BilagsNr":

					break;
				case "Dato":
					if (row.Cells["Dato"].DataChanged) update_due_date(row);
					break;
				case "DKontoNr":
					if (row.Cells["DKontoNr"].DataChanged)
					{
						update_TAX_code(row.Cells["DKontoNr"], row);
						update_due_date(row);
					}

					break;
				// post_type is rebuilt when it is empty or disagrees with DType: "finance" must go
				// with "Finans" and any other post_type with a non-Finans type. For example, DType
				// "Debitor" with post_type "finance" is rebuilt.
				case "DType":
					string dtype = "";
					if (row.Cells["DType"].Value != null) dtype = row.Cells["DType"].Value.ToString();
					try
					{
						string post_type = "";
						if (row.Cells["post_type"].Value != null) post_type = row.Cells["post_type"].Value.ToString();
						if (String.IsNullOrEmpty(row.Cells["post_type"].Text)
							|| post_type == "finance" && dtype != "Finans" || post_type != "finance" && dtype == "Finans")
						{
							// row_update and row_validate are cleared while update_post_type runs,
							// and the finally block restores both even if it throws. The outer
							// catch then discards the exception, so leaving the cell is never
							// blocked.
							row_update = false;
							row_validate = false;
							try
							{
								update_post_type(row);
							}
							finally
							{
								row_validate = true;
								row_update = true;
							}
						}
					}
					catch
					{
					}
					break;
				// With UseDebitCredit on, a change in any of Belob, BelobDebit or BelobKredit
				// triggers the amount update. Otherwise only Belob is checked.
				case "Belob":
					if (GlobalVar.UseDebitCredit)
					{
						if (row.Cells["Belob"].DataChanged || row.Cells["BelobDebit"].DataChanged || row.Cells["BelobKredit"].DataChanged) line_update(row, upd_line_approach.amount);
					}
					else if (!GlobalVar.UseDebitCredit)
					{
						if (row.Cells["Belob"].DataChanged) line_update(row, upd_line_approach.amount);
					}

					break;
				case "Valuta":
					if (row != null)
					{
						if (row.Cells["Valuta"].DataChanged)
						{
							update_VALUTA_code(row);
							line_update(row, upd_line_approach.amount);
						}
					}
					break;
				case "BelobDebit":
				case "BelobKredit":
					if (GlobalVar.UseDebitCredit)
					{
						if (row.Cells["Belob"].DataChanged || row.Cells["BelobDebit"].DataChanged || row.Cells["BelobKredit"].DataChanged) line_update(row, upd_line_approach.amount);
					}
					else if (!GlobalVar.UseDebitCredit)
					{
						if (row.Cells["Belob"].DataChanged) line_update(row, upd_line_approach.amount);
					}
					break;
				// A Kreditor or Debitor line with no Mkonto gets finance_settings.default_no_vat
				// as its tax_code. The same rule runs again when the row is left.
				case "Mkonto":
					object dt = row.Cells["DType"].Value;
					object mkonto = row.Cells["Mkonto"].Value;
					if ((Convert.ToString(dt) == "Kreditor" || Convert.ToString(dt) == "Debitor")
						   && string.IsNullOrEmpty(Convert.ToString(mkonto)))
					{
						set_cell_value(row.Cells["tax_code"],
							Convert.ToString(finance_settings.default_no_vat), typeof(int));
					}
					break;
				// Unlike the other branches, this one runs whether or not post_type changed,
				// refreshing the tax code and the amount with the "grid" source.
				case "post_type":
					if (row == null) break;

					update_TAX_code(row.Cells["post_type"], row);
					update_amount_on_post_type(row, "grid");

					break;
				default:

					break;
			}

		}

		/// <summary>
		/// When the user enters any column other than Dato or BilagsNr on an add row whose Dato
		/// text does not parse as a date, both Dato and due_date are filled with last_row_date.
		/// This way a new line never goes on without a date.
		/// </summary>
		private void gridFinansLinje_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
		{
			FunctionEntered.Add("gridFinansLinje_BeforeCellActivate");
			if (e.Cell.Column.Key != "Dato" && e.Cell.Column.Key != "BilagsNr")
			{
				string ds = grid.ActiveRow.Cells["Dato"].Text;
				if (grid.ActiveRow.IsAddRow && !DateTime.TryParse(ds, out DateTime dat))
				{
					set_cell_value(grid.ActiveRow.Cells["Dato"], last_row_date.ToString(), typeof(DateTime));
					set_cell_value(grid.ActiveRow.Cells["due_date"], last_row_date.ToString(), typeof(DateTime));
				}

			}
		}

		/// <summary>
		/// Runs before the active row loses focus. It unhides the DeleteButton and DragButton cells
		/// and applies the Kreditor/Debitor default tax_code rule. An add row is then passed to
		/// cancel_update_addrow with "CancelUpdate", while an existing row goes through
		/// validate_row_data; retval is not read afterwards.
		/// </summary>
		private void gridFinansLinje_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			FunctionEntered.Add("gridFinansLinje_BeforeRowDeactivate");

			UltraGridRow Sel_Row = grid.ActiveRow;
			Sel_Row.Cells["DeleteButton"].Hidden = false;
			Sel_Row.Cells["DragButton"].Hidden = false;
			object dt = Sel_Row.Cells["DType"].Value;
			object mkonto = Sel_Row.Cells["Mkonto"].Value;
			if ((Convert.ToString(dt) == "Kreditor" || Convert.ToString(dt) == "Debitor")
				   && string.IsNullOrEmpty(Convert.ToString(mkonto)))
				set_cell_value(Sel_Row.Cells["tax_code"],
					Convert.ToString(finance_settings.default_no_vat), typeof(int));

			UltraGridCell retval = null;
			if (grid.ActiveRow.IsAddRow) cancel_update_addrow("CancelUpdate");
			else validate_row_data(grid.ActiveRow, true, ref retval);
		}

		/// <summary>
		/// Only records the call in FunctionEntered and does not touch the event args.
		/// </summary>
		private void gridFinansLinje_BeforeRowUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{
			FunctionEntered.Add("gridFinansLinje_BeforeRowUpdate");
		}


		/// <summary>
		/// _dtUdligningerThisLine is emptied on every row activation, so entries collected for one
		/// line never carry over to the next. Add rows and template add rows additionally receive
		/// the last row's values and an empty row.
		/// </summary>
		private void gridFinansLinje_BeforeRowActivate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			FunctionEntered.Add("gridFinansLinje_BeforeRowActivate");
			_dtUdligningerThisLine.Clear();

			if (e.Row.IsAddRow || e.Row.IsTemplateAddRow || e.Row.IsUnmodifiedTemplateAddRow)
			{
				set_last_row_values(false, true, false);
				add_empty_row();
			}

		}

		/// <summary>
		/// The db_conn opened here lives for the whole handler and supplies db.da to the open
		/// debitor post count.
		/// </summary>
		private void gridFinansLinje_AfterCellActivate(object sender, System.EventArgs e)
		{
			FunctionEntered.Add("gridFinansLinje_AfterCellActivate");
			using (db_conn db = new db_conn(this.Name))
			{
				// The "udligninger" tool is disabled first and re-enabled only for a Debitor or
				// Kreditor line with a non-empty DKontoNr where either open post count is above
				// zero. Both counts are queried with the same account number, whichever of the two
				// types the line has.
				ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = false;

				string dKonto = "";
				if (grid.ActiveRow.Cells["DKontoNr"].Value != null)
					dKonto = grid.ActiveRow.Cells["DKontoNr"].Value.ToString();

				string sType = "";
				if (grid.ActiveRow.Cells["DType"].Value != null)
					sType = grid.ActiveRow.Cells["DType"].Value.ToString();



				int debitorpost_open_count = 0;
				int kreditorpost_open_count = 0;
				if (!String.IsNullOrEmpty(dKonto))
					if (sType == "Debitor" || sType == "Kreditor")
					{
						debitorpost_open_count = db_debitorpost_func.get_debitor_posts_open_count(dKonto, db.da);
						kreditorpost_open_count = DBKreditorpostFunc.get_open_kreposter_count(dKonto);
						if (debitorpost_open_count > 0 || kreditorpost_open_count > 0)
							ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = true;
					}


				switch (grid.ActiveCell.Column.Key)
				{
					case "Belob":
					case "BelobDebit":
					case "BelobKredit":
						// Index -1 is skipped here along with a null active row.
						if (grid.ActiveRow != null && grid.ActiveRow.Index != -1)
						{
							if (!String.IsNullOrEmpty(dKonto))
								if (sType == "Debitor" || sType == "Kreditor")
								{
									if (debitorpost_open_count > 0 || kreditorpost_open_count > 0)
									{
										ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = true;
										// && binds tighter than ||, so the list is shown either
										// for an add row when UdligningerPopup is on, or whenever
										// popup_udligning is set. The flag is cleared before the
										// list is shown, so one DType change opens it once.
										if (grid.ActiveRow.IsAddRow && kk_settings.UdligningerPopup || popup_udligning)
										{
											popup_udligning = false;
											ShowActiveUdligningList();
										}
									}
								}
						}
						break;
					// An empty DType cell receives last_row_account_type, or "Finans" when that is
					// empty. A null cell value is left untouched.
					case "DType":
						bool set_type = false;
						if (String.IsNullOrEmpty(last_row_account_type) && grid.ActiveCell.Value != null)
							set_type = String.IsNullOrEmpty(grid.ActiveCell.Value.ToString());

						if (set_type) set_cell_value(grid.ActiveCell, "Finans", typeof(string));
						else if (!String.IsNullOrEmpty(last_row_account_type) && grid.ActiveCell.Value != null
							&& String.IsNullOrEmpty(grid.ActiveCell.Value.ToString()))
							set_cell_value(grid.ActiveCell, last_row_account_type, typeof(string));
						else if (grid.ActiveCell.Value != null && String.IsNullOrEmpty(grid.ActiveCell.Value.ToString()))
							set_cell_value(grid.ActiveCell, "Finans", typeof(string));
						break;
					case "DKontoNr":
						// The autocomplete source is chosen from the lower-cased DType text. Any
						// type other than finans, debitor or kreditor leaves the binding as it
						// was.
						if (kk_settings.account_autocomplete)
							switch (grid.ActiveRow.Cells["DType"].Text.ToLower())
							{
								case "finans":
									LineSearch.BindingComboDataColumns("financial", Account_LineSearch);
									break;
								case "debitor":
									LineSearch.BindingComboDataColumns("debitor", Account_LineSearch);
									break;
								case "kreditor":
									LineSearch.BindingComboDataColumns("creditor", Account_LineSearch);
									break;

							}
						if (grid.ActiveCell.Value == null
							   || String.IsNullOrEmpty(grid.ActiveCell.Value.ToString()))
						{
							if (kk_settings.Auto_F5)
								if (
									grid.ActiveCell.Column.Key == "DKontoNr"
									&& String.IsNullOrEmpty(Convert.ToString(grid.ActiveRow.Cells["DKontoNr"].Value)))
									ShowActiveCellValueList();

						}
						break;
					case "Mkonto":
						// The offset-account combo is bound only while it has no rows yet, so the
						// binding happens once rather than on every visit to Mkonto.
						if (kk_settings.offset_account_autocomplete && CbOffsetAccountOnLines.Rows.Count == 0) LineSearch.BindingComboDataColumns("financial", OffsetAccount_LineSearch);
						if (grid.ActiveCell.Value == null
							   || String.IsNullOrEmpty(grid.ActiveCell.Value.ToString()))
						{
							if (kk_settings.Auto_F5_MKonto)
								if (
									grid.ActiveCell.Column.Key == "Mkonto" &&
									String.IsNullOrEmpty(Convert.ToString(grid.ActiveRow.Cells["Mkonto"].Value)))
									ShowActiveCellValueList();
						}
						break;
					case "Tekst":
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Reacts to a value already stored in a cell. Branches that write cells which raise this
		/// same event detach the handler first and reattach it afterwards, which keeps those writes
		/// from re-entering it.
		/// </summary>
		private void gridFinansLinje_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			FunctionEntered.Add("gridFinansLinje_AfterCellUpdate");
			UltraGridRow row = e.Cell.Row;
			UltraGridColumn col = e.Cell.Column;
			switch (col.Key)
			{
				case "BilagsNr":

					break;
				case "DKontoNr":
					string ltxt = "";
					string valuta = GlobalVar.ActiveStdValuta;
					decimal kurs = 100.00M;

					// The account is looked up in the table matching DType, and only the first
					// matching row is used. Text is overwritten only when that row has a non-empty
					// LineText. Only the Finans branch falls back to ActiveStdValuta when Valuta
					// is empty.
					if (row.Cells["DType"].Value.ToString() == "Finans")
					{
						DataView dv = new DataView(_dtFinans);
						// Single quotes are doubled so the account number stays one RowFilter
						// string literal; an entry O'B becomes 'O''B'.
						dv.RowFilter = "(KontoNr = '" + e.Cell.Value.ToString().Replace("'", "''") + "') ";
						if (dv.Count > 0)
						{
							ltxt = dv[0]["LineText"].ToString();
							valuta = dv[0]["Valuta"].ToString();
							if (valuta == "") valuta = GlobalVar.ActiveStdValuta;
						}

					}
					else if (row.Cells["DType"].Value.ToString() == "Debitor")
					{
						DataView dv = new DataView(_dtDebitor);
						dv.RowFilter = "(DebitorNr = '" + e.Cell.Value.ToString().Replace("'", "''") + "') ";
						if (dv.Count > 0)
						{
							valuta = dv[0]["Valuta"].ToString();
							ltxt = dv[0]["LineText"].ToString();
						}
					}
					else if (row.Cells["DType"].Value.ToString() == "Kreditor")
					{
						DataView dv = new DataView(_dtKreditor);
						dv.RowFilter = "(KreditorNr = '" + e.Cell.Value.ToString().Replace("'", "''") + "') ";
						if (dv.Count > 0)
						{
							valuta = dv[0]["Valuta"].ToString();
							ltxt = dv[0]["LineText"].ToString();
						}
					}
					if (!String.IsNullOrEmpty(ltxt)) set_cell_value(row.Cells["Tekst"], ltxt, typeof(string));

					using (db_conn kdb = new db_conn(this.Name))
					{
						// The starting value of 100.00M is always replaced by the rate fetched for
						// valuta. The rate and currency are then written to the row and mirrored
						// into cbValuta and tbKurs.
						kurs = db_currency_func.get_currency_rate(valuta, kdb.da);
					}

					set_cell_value(row.Cells["kurs"], kurs.ToString(), typeof(decimal));
					set_cell_value(row.Cells["Valuta"], valuta, typeof(string));
					cbValuta.Text = valuta;
					tbKurs.Text = kurs.ToString();

					break;
				case "tax_code":
					TaxCodeById tc = new TaxCodeById();
					string posttype = "";
					if (cb_post_type.Value != null) posttype = cb_post_type.Value.ToString();
					// An unparsable or empty tax_code yields tx = 0, which is mapped to
					// finance_settings.default_no_vat before the VAT code list is searched.
					Int32.TryParse(Convert.ToString(row.Cells["tax_code"].Value), out int tx);

					tc.tax_code = 0;
					if (tx == 0)
						tc.tax_code = finance_settings.default_no_vat;
					else tc.tax_code = tx;

					tax_code tax_code = InMemoryLists.VatCodes().Where(tc.Matches).FirstOrDefault();
					// The post type here is read from cb_post_type, not from the row. When it is
					// set to something other than finance, invoice or credit note and the chosen
					// code has a non-zero vat_rate, a message is shown and tax_code is reset to
					// default_no_vat.
					if (!String.IsNullOrEmpty(posttype)
						&& posttype != "finance" && posttype != "invoice" && posttype != "credit note"
						&& tax_code != null && tax_code.vat_rate != 0)
					{
						LandaroMessageBox.Show("Momskode kan kun vælges hvis linjen har posttype Faktura eller Kreditnota!",
							"Momskode", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

						// The reset write would otherwise raise this handler again for tax_code.
						gridFinansLinje.AfterCellUpdate -= gridFinansLinje_AfterCellUpdate;

						set_cell_value(row.Cells["tax_code"], Convert.ToString(finance_settings.default_no_vat), typeof(int));

						gridFinansLinje.AfterCellUpdate += gridFinansLinje_AfterCellUpdate;
					}
					decimal belob_diff = 0;
					decimal belob_net = 0;
					decimal tax_belob = 0;
					if (row.Cells["Belob"].Text != "")
					{
						if (row.Cells["tax_code"].Value != null) CalcTax(ref belob_net, ref belob_diff, ref tax_belob, row);
					}
					else
					{
						if (row.Cells["tax_code"].Value != null) CalcTax(ref belob_net, ref belob_diff, ref tax_belob, row);
					}


					line_update(row, upd_line_approach.VAT_code);
					break;
				// On Debitor lines the proj_hvd_id, art_id and employee_id cells are made
				// read-only, and any other type unlocks them. With UdligningerPopup on, every
				// non-finans type arms popup_udligning for the next amount cell activation.
				case "DType":
					string dtype = "";
					if (row.Cells["DType"].Value != null) dtype = row.Cells["DType"].Value.ToString();
					if (dtype.ToLower() == "debitor")
					{
						row.Cells["proj_hvd_id"].Activation = Activation.NoEdit;
						row.Cells["art_id"].Activation = Activation.NoEdit;
						row.Cells["employee_id"].Activation = Activation.NoEdit;
					}
					else
					{
						row.Cells["proj_hvd_id"].Activation = Activation.AllowEdit;
						row.Cells["art_id"].Activation = Activation.AllowEdit;
						row.Cells["employee_id"].Activation = Activation.AllowEdit;
					}
					if (kk_settings.UdligningerPopup) popup_udligning = dtype.ToLower() != "finans";

					line_update(row, upd_line_approach.account_type);
					break;
				case "MType":
					break;
				// If the Tekst text equals the shortcut of any archive row and Tekst is the active
				// cell, it is replaced. The replacement text comes from the archive's active row,
				// not from the row whose shortcut matched.
				case "Tekst":
					bool exists = false;
					foreach (UltraGridRow _r in cbTextArchiv.Rows)
					{
						foreach (UltraGridCell _c in _r.Cells)
							if (_c.Column.Key == "shortcut")
								if (_c.Text == row.Cells["Tekst"].Text) exists = true;
					}

					if ((row.Cells["Tekst"].IsActiveCell) &&
						cbTextArchiv.ActiveRow != null
						&& exists)
						grid.ActiveCell.Value = cbTextArchiv.ActiveRow.Cells["text"].Value.ToString();
					break;
				case "Belob":
				case "BelobDebit":
				case "BelobKredit":
					// The handler stays detached until the end of this branch, so the writes to
					// the three amount cells do not re-enter it.
					gridFinansLinje.AfterCellUpdate -= new CellEventHandler(gridFinansLinje_AfterCellUpdate);
					decimal belob_minus_moms_diff = 0.00M;
					decimal belob_minus_moms = 0.00M;
					decimal moms_belob = 0.00M;
					decimal belob = 0.00M;
					decimal belobDebit = 0.00M;
					decimal belobKredit = 0.00M;

					if (row != null)
					{
						if (row.Cells["Belob"].Value != null) decimal.TryParse(Convert.ToString(row.Cells["Belob"].Value), out belob);
						if (row.Cells["BelobDebit"].Value != null) decimal.TryParse(row.Cells["BelobDebit"].Text.ToString(), out belobDebit);
						if (row.Cells["BelobKredit"].Value != null) decimal.TryParse(row.Cells["BelobKredit"].Text.ToString(), out belobKredit);

						if (GlobalVar.UseDebitCredit)
						{
							// In debit/credit mode the typed side wins. For example, 250 entered
							// in BelobKredit gives BelobKredit 250, BelobDebit empty and Belob
							// -250, while 250 (or -250) entered in BelobDebit gives BelobDebit 250
							// and Belob 250. A zero sets all three cells to 0.
							if (col.Key == "BelobDebit" && row.Cells["BelobDebit"].IsActiveCell) belob = belobDebit;
							else if (col.Key == "BelobKredit" && row.Cells["BelobKredit"].IsActiveCell) belob = belobKredit;
							if (belob == decimal.Zero)
							{
								row.Cells["BelobKredit"].SetValue(0, false, false);
								row.Cells["BelobDebit"].SetValue(0, false, false);
								set_cell_value(row.Cells["Belob"], "0", typeof(decimal));
							}
							else
							{
								decimal temp_val = Math.Abs(belob);
								if (row != null)
								{
									if ((row.Cells["BelobDebit"].IsActiveCell) &&
										belobDebit != decimal.Zero)
									{
										row.Cells["BelobKredit"].SetValue(DBNull.Value, false, false);
										set_cell_value(row.Cells["BelobDebit"], temp_val.ToString(), typeof(decimal));
										set_cell_value(row.Cells["Belob"], temp_val.ToString(), typeof(decimal));
									}
									else if ((row.Cells["BelobKredit"].IsActiveCell) &&
										(belobKredit != decimal.Zero))
									{
										set_cell_value(row.Cells["BelobKredit"], temp_val.ToString(), typeof(decimal));
										row.Cells["BelobDebit"].SetValue(DBNull.Value, false, false);
										set_cell_value(row.Cells["Belob"], (temp_val * -1).ToString(), typeof(decimal));
									}
								}
							}
						}
						if (row.Cells["tax_code"].Value != null) CalcTax(ref belob_minus_moms, ref belob_minus_moms_diff, ref moms_belob, row);
						update_due_date(row);
					}



					gridFinansLinje.AfterCellUpdate += new CellEventHandler(gridFinansLinje_AfterCellUpdate);
					break;
				// Only an empty-string Mkonto clears MType. A null value or any text sets MType to
				// "Finans".
				case "Mkonto":
					decimal offset_belob_diff = 0;
					decimal offset_belob = 0;
					decimal offset_tax_belob = 0;
					decimal checked_belob = 0;
					if (row.Cells["Belob"].Text != "") tjekBelob(row.Cells["Belob"].Value.ToString(), ref checked_belob);
					if (row.Cells["tax_code"].Value != null) CalcTax(ref offset_belob, ref offset_belob_diff, ref offset_tax_belob, row);
					if (row.Cells["Mkonto"].Value != null && String.IsNullOrEmpty(row.Cells["Mkonto"].Value.ToString()))
						set_cell_value(row.Cells["MType"], "", typeof(string));
					else set_cell_value(row.Cells["MType"], "Finans", typeof(string));
					break;
				// art_id and employee_id are cleared after load_cb_art so that choices made under
				// the previous proj_hvd_id are not kept.
				case "proj_hvd_id":
					load_cb_art(row);
					row.Cells["art_id"].Value = DBNull.Value;
					row.Cells["employee_id"].Value = DBNull.Value;
					break;
				case "post_type":
					if (row == null) break;
					string prev_val = "";
					if (row.Cells["post_type"].Value != null) prev_val = row.Cells["post_type"].Value.ToString();
					// prev_val holds the value just stored. If it is a post type other than
					// finance, invoice or credit note and tax_code is filled, tax_code is reset to
					// default_no_vat without re-entering this handler.
					if (row.Cells["post_type"].Value != null)
					{
						if (prev_val != "" && prev_val != "finance" && prev_val != "invoice" && prev_val != "credit note"
						&& (row.Cells["tax_code"].Value != null)
						&& !String.IsNullOrEmpty(row.Cells["tax_code"].Value.ToString()))
						{
							gridFinansLinje.AfterCellUpdate -= gridFinansLinje_AfterCellUpdate;

							set_cell_value(row.Cells["tax_code"], Convert.ToString(finance_settings.default_no_vat), typeof(int));

							gridFinansLinje.AfterCellUpdate += gridFinansLinje_AfterCellUpdate;
						}
					}

					string new_post_type = "";
					if (row.Cells["post_type"].Value != null) new_post_type = row.Cells["post_type"].Value.ToString();
					line_update(row, upd_line_approach.post_type, "grid");

					// Further work happens only when the value differs from the cell's
					// OriginalValue. A post_type that disagrees with DType is rebuilt, while a
					// consistent one on an existing row is passed to cancel_update_addrow with
					// "Update". Any exception is discarded.
					if (row.Cells["post_type"].Value != null && Convert.ToString(row.Cells["post_type"].OriginalValue) != new_post_type)
					{
						try
						{
							string dtype_grid = "";
							string post_type = "";
							if (row.Cells["DType"] != null) dtype_grid = row.Cells["DType"].Text;
							if (row.Cells["post_type"] != null) post_type = row.Cells["post_type"].Value.ToString();
							if ((post_type == "finance" && dtype_grid != "Finans") ||
								post_type != "finance" && dtype_grid == "Finans")
							{
								update_post_type(row);
							}
							else if (!row.IsAddRow && !row.IsTemplateAddRow && !row.IsUnmodifiedTemplateAddRow)
								cancel_update_addrow("Update");
						}
						catch
						{
						}
					}


					break;
				default:

					break;
			}

		}



	

		/// <summary>
		/// Picks the VAT code whose id is tax_code.
		/// </summary>
		class TaxCodeById
		{
			/// <summary>
			/// Set before Matches is passed to Where. Matches compares each VAT code's id with it.
			/// </summary>
			public int tax_code;
			public bool Matches(tax_code x) { return x.id == tax_code; }
		}
	}
}
