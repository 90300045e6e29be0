/*
 * Handles an edit to one cell of the sales-line grid by recomputing the matching in-memory sales
 * line and copying it back to the grid's data table. The handler acts only when exactly one line
 * sits in _line_list. That line, _line_list[0], is treated as the row being edited, and
 * _head_list[0] supplies header values such as MomsPct, Dim, Kurs and FakKundeNr. Each column key
 * has its own branch, and most branches split again on the line type read from the row's LinieType
 * cell. A branch that changes the line recalculates it with order_calculate, writes it over the
 * table row at the binding source's current position with this handler detached, and calls
 * Line.Refresh. Rejected input gets a message box, a Shift+Tab keystroke and the old value put
 * back in the cell.
 */
#nullable disable
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;

namespace Landaro.Shared_forms;

public partial class sales_order_form : Form
{
	/// <summary>
	/// Runs on every AfterCellUpdate of GridLines. e.Cell only chooses the branch through its
	/// column key. The new values are read from _current_cell or from ActiveRow cells, so those
	/// must refer to the edited cell and row when the event fires. Several fields are left set for
	/// later code: _FakturaLineTypes_before and _FakturaLineTypes_now,
	/// _assemble_product_salesprice_method, _product, _dt_account, _row_index, _change_vare and the
	/// batch and serial code fields.
	/// </summary>
	private void GridLines_AfterCellUpdate(object sender, CellEventArgs e)
	{
		// Quantity given to a newly picked product and forced onto comment lines when their
		// quantity is edited.
		int default_quantity = 1;
		// Both fields are reset on every call, so a value left by an earlier edit never carries
		// into this one. Only the product path of the VareNr branch can set the method to
		// something other than none.
		_assemble_product_salesprice_method = assemble_product_salesprice_method.none;
		_FakturaLineTypes_before = SalesLineTypes.product;
		// Nothing happens unless a cell is active and exactly one line is held. With zero or
		// several lines the edit stays in the grid alone and the list is not touched.
		if (GridLines.ActiveCell != null && _line_list.Count == 1)
		{
			// The stored type comes from the held line and the new type from the cell text through
			// the enum descriptions. A difference between the two means the LinieType cell now
			// shows a different type from the one the held line has.
			_FakturaLineTypes_before = (SalesLineTypes)_line_list[0].LinieType.Value;
			_FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
			// Lower-casing the key lets the case labels match column keys written with any
			// capitalisation, so a column keyed VareNr reaches the varenr case.
			string column_key = e.Cell.Column.Key.ToLower();
			switch (column_key)
			{
			case "linietype":
				// Picking the same type again leaves the line exactly as it is.
				if (_FakturaLineTypes_before == _FakturaLineTypes_now)
				{
					break;
				}
				// Each type change rebuilds the line through change_product_to_list for the new
				// type and stores the result back in slot 0. A type other than comment, product or
				// account changes nothing.
				if (_FakturaLineTypes_now == SalesLineTypes.comment)
				{
					_line_list[0] = change_product_to_list(_line_list[0], SalesLineTypes.comment);
					// The row index is looked up in the table from the binding source's current
					// row. update_datatable_from_sales_line_list then writes the line over that
					// row rather than at a fixed position, so sorting or filtering in the grid
					// does not send the values to the wrong row.
					DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
					_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
					// The handler is detached during the write so that any AfterCellUpdate raised
					// while the table is filled does not run this method again. It is attached
					// again straight after. The same detach, write and reattach sequence surrounds
					// every write-back further down.
					GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
					list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
					GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
					// For a comment line the focus moves to the Betegnelse cell when the line is
					// new (id 0) or when its Betegnelse is empty, so the user can type the comment
					// text at once.
					if (_line_list[0].id == 0 || (_line_list[0].id != 0 && _line_list[0].Betegnelse == ""))
					{
						GridFunction.active_row_select_cell(GridLines, null, "Betegnelse");
					}
					Line.Refresh();
				}
				else if (_FakturaLineTypes_now == SalesLineTypes.product)
				{
					// Switching to product or account rebuilds and writes the line the same way,
					// but the focus stays where it is.
					_line_list[0] = change_product_to_list(_line_list[0], SalesLineTypes.product);
					DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
					_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
					GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
					list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
					GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
					Line.Refresh();
				}
				else if (_FakturaLineTypes_now == SalesLineTypes.account)
				{
					_line_list[0] = change_product_to_list(_line_list[0], SalesLineTypes.account);
					DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
					_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
					GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
					list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
					GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
					Line.Refresh();
				}
				break;
			case "varenr":
				// Only product and account lines react to a new VareNr. On a comment line the
				// typed number is left in the cell and the list is not changed.
				if (_FakturaLineTypes_now == SalesLineTypes.product)
				{
					string item_no = GridLines.ActiveRow.Cells["VareNr"].Text;
					// The branch stops on an empty number or on one equal to the line's current
					// VareNr. Re-entering the same number therefore does not reload the product or
					// overwrite fields the user has edited.
					if (!(item_no != "") || !(item_no != _line_list[0].VareNr))
					{
						break;
					}
					// One connection, named after the form, serves the product read, the price
					// lookup and the avance and discount lookups below. It is disposed when the
					// branch ends.
					using (db_conn dbc = new db_conn(base.Name))
					{
						// A product found through GetStaticProductByNo is loaded by its own
						// VareNr, with false as the activity flag. Otherwise the typed number is
						// loaded with _product_active_if_not_active. The table that comes back is
						// kept in the _product field.
						var static_product = ProductTools.GetStaticProductByNo(item_no, _product_active_if_not_active, "(#GridLines_AfterCellUpdate)");
						_product = ((static_product != null) ? db_products_func.get_product_by_no(static_product.VareNr, false, dbc.da, dbc.cn) : db_products_func.get_product_by_no(item_no, _product_active_if_not_active, dbc.da, dbc.cn));
						// With no matching row nothing more happens. The held line keeps its old
						// VareNr while the cell still shows the typed number.
						if (_product.Rows.Count > 0)
						{
							// The number stored on the product row wins over the typed text.
							// Whatever differs between them, the line gets the product's own
							// VareNr.
							if (item_no != _product.Rows[0]["VareNr"].ToString())
							{
								item_no = _product.Rows[0]["VareNr"].ToString();
							}
							string product_name = _product.Rows[0]["Navn"].ToString();
							// bool.TryParse leaves show_popup false when VisPopupBem is empty or
							// is not a boolean text. Such products still reach
							// ShowLineRemarkPopup, but with the flag off.
							bool.TryParse(Convert.ToString(_product.Rows[0]["VisPopupBem"]), out bool show_popup);
							string popup_remark = Convert.ToString(_product.Rows[0]["PopupBem"]);
							ShowLineRemarkPopup(item_no, product_name, popup_remark, show_popup);
							// _change_vare marks that a line that is already saved and has an item
							// is getting another item. This method only ever sets it to true.
							if (_line_list[0].id != 0 && !string.IsNullOrEmpty(_line_list[0].VareNr))
							{
								_change_vare = true;
							}
							_line_list[0].VareNr = item_no;
							// Product defaults are copied when the line has no Betegnelse yet or
							// when the item is being changed. A new line that already has a typed
							// Betegnelse skips this block, but it still gets the codes, prices and
							// totals set further down.
							if (_line_list[0].Betegnelse == "" || _change_vare)
							{
								int location = -1;
								// int.TryParse writes 0 on failure, so an empty or non-numeric
								// Lokation falls back to inventory_settings.default_location, just
								// as zero or a negative number does.
								int.TryParse(_product.Rows[0]["Lokation"].ToString(), out location);
								if (location <= 0)
								{
									location = inventory_settings.default_location;
								}
								// DBNull becomes 0.00 and any other value is unboxed as decimal.
								// The StdKost and StdKostDiscount columns must therefore hold
								// decimal values for the casts to work.
								decimal cost_price = ((_product.Rows[0]["StdKost"] != DBNull.Value) ? ((decimal)_product.Rows[0]["StdKost"]) : 0.00m);
								decimal list_price = ((_product.Rows[0]["StdKostDiscount"] != DBNull.Value) ? ((decimal)_product.Rows[0]["StdKostDiscount"]) : 0.00m);
								// Each guard of this form is always true for a new item, and true
								// for a changed item only when the matching sales_settings flag is
								// on. For example, with _change_vare true and quantity_field_upd
								// false, Antal keeps its old value while Betegnelse may still be
								// replaced.
								if (!_change_vare || (_change_vare && sales_settings.quantity_field_upd))
								{
									_line_list[0].Antal = default_quantity;
								}
								if (!_change_vare || (_change_vare && sales_settings.delivery_now_field_upd))
								{
									_line_list[0].LevAntal = default_quantity;
								}
								if (!_change_vare || (_change_vare && sales_settings.location_field_upd))
								{
									_line_list[0].Lokation = location.ToString();
								}
								if (!_change_vare || (_change_vare && sales_settings.description_field_upd))
								{
									_line_list[0].Betegnelse = _product.Rows[0]["Navn"].ToString();
								}
								// remark takes the popup text even for a changed item, because no
								// setting guards this assignment.
								_line_list[0].remark = popup_remark;
								// When CustomerSettingLormebexGenerelt is on, a product percentage
								// that is zero, negative or unparsable falls back to
								// sales_settings.calculated_work_hours_pct.
								if (developer_settings.CustomerSettingLormebexGenerelt)
								{
									decimal.TryParse(Convert.ToString(_product.Rows[0]["calculated_work_hours_pct"]), out decimal work_hours_pct);
									if (work_hours_pct <= decimal.Zero)
									{
										work_hours_pct = sales_settings.calculated_work_hours_pct;
									}
									_line_list[0].calculated_work_hours_pct = work_hours_pct;
								}
								// If description_field_upd kept the old text but that text is
								// empty, the product name is still filled in, so a changed line is
								// not left with a blank Betegnelse here.
								if (_change_vare && _line_list[0].Betegnelse == "")
								{
									_line_list[0].Betegnelse = _product.Rows[0]["Navn"].ToString();
								}
								if (!_change_vare || (_change_vare && sales_settings.cost_price_upd))
								{
									_line_list[0].VareKøbsPris = cost_price;
								}
								if (!_change_vare || (_change_vare && sales_settings.line_column_unit_upd))
								{
									_line_list[0].Enhed = _product.Rows[0]["Enhedsalg"].ToString();
								}
								if (!_change_vare || (_change_vare && sales_settings.list_price_upd))
								{
									_line_list[0].list_price = list_price;
								}
							}
							// From here on every found product is handled, whatever the block
							// above did. These TryParse calls write 0 on failure, so a bad column
							// gives 0 rather than the -1 starting values. For example, an
							// unparsable Salgsmomskode becomes code 0.
							int item_group = 0;
							int.TryParse(_product.Rows[0]["Gruppe"].ToString(), out item_group);
							short item_type = -1;
							short.TryParse(_product.Rows[0]["VareType"].ToString(), out item_type);
							decimal excise_tax = 0.00m;
							decimal.TryParse(_product.Rows[0]["excise_tax"].ToString(), out excise_tax);
							// The rb_no_excise_tax radio button replaces the product's excise_tax
							// with zero.
							if (rb_no_excise_tax.Checked)
							{
								excise_tax = 0.00m;
							}
							int vat_code = -1;
							int.TryParse(_product.Rows[0]["Salgsmomskode"].ToString(), out vat_code);
							int stock_code = 0;
							int.TryParse(_product.Rows[0]["Lagerkode"].ToString(), out stock_code);
							_line_list[0].LagerKode = stock_code;
							_line_list[0].VareMomsKode = vat_code;
							_line_list[0].Varetype = item_type;
							_line_list[0].AfgiftPrEnhedRV = excise_tax;
							_line_list[0].VareGruppe = item_group;
							// Codes 0 and 1 both take the header's MomsPct, and any other code
							// gets 0. For example, VareMomsKode 2 gives MomsPct 0.00.
							if (_line_list[0].VareMomsKode == 0)
							{
								_line_list[0].MomsPct = _head_list[0].MomsPct;
							}
							else if (_line_list[0].VareMomsKode == 1)
							{
								_line_list[0].MomsPct = _head_list[0].MomsPct;
							}
							else
							{
								_line_list[0].MomsPct = 0.00m;
							}
							_assemble_product_salesprice_method = assemble_product_salesprice_method.none;
							decimal price_rv = 0.00m;
							decimal price = 0.00m;
							// Only VareType 4 reads the assembly price method from
							// inventory_settings and records the item as HovedVareNr. Every other
							// type uses none.
							if (item_type == 4)
							{
								_assemble_product_salesprice_method = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
								_line_list[0].HovedVareNr = item_no;
							}
							else
							{
								_assemble_product_salesprice_method = assemble_product_salesprice_method.none;
							}
							// Under cost_list no price is looked up and both prices stay zero.
							// Otherwise GetPriceItem returns the price and, through the out
							// argument, price_rv. It uses the header's DebPrisKode, the currency
							// fields, the line's MomsPct, the product rows and
							// GlobalVar.round_decimals_to.
							if (_assemble_product_salesprice_method != assemble_product_salesprice_method.cost_list)
							{
								decimal item_price = GlobalFunctionsFunc.GetPriceItem(item_no, _head_list[0].DebPrisKode, _valuta_kurs, _valuta_label, _line_list[0].MomsPct.Value, out price_rv, _product, GlobalVar.round_decimals_to, dbc.da);
								decimal.TryParse(item_price.ToString(), out price);
							}
							else
							{
								price_rv = 0.00m;
								price = 0.00m;
							}
							// A negative value in either price zeroes both, so the lookup never
							// starts the line with a negative price.
							if (price_rv < decimal.Zero || price < decimal.Zero)
							{
								price_rv = 0.00m;
								price = 0.00m;
							}
							// The looked-up prices go onto the line unless an existing item is
							// being changed with price_field_upd off. Either way they stay in
							// price and price_rv for the avance step below.
							if (!_change_vare || (_change_vare && sales_settings.price_field_upd))
							{
								_line_list[0].Pris = price;
								_line_list[0].PrisRV = price_rv;
							}
							_line_list[0].Dim = _head_list[0].Dim;
							// Kurs is parsed from its text form. If it cannot be parsed,
							// exchange_rate is 0, and a discount price below then gives PrisRV 0.
							decimal.TryParse(Convert.ToString(_head_list[0].Kurs), out decimal exchange_rate);
							decimal line_avance = 0.00m;
							// Items using cost_list skip the customer avance and discount lookups,
							// so line_avance stays 0 for them.
							if (_assemble_product_salesprice_method != assemble_product_salesprice_method.cost_list)
							{
								if (LicenseUtils.Avance)
								{
									// GetFromAvance fills line_avance for this item, the invoice
									// customer FakKundeNr, the current Antal and the currency
									// label. The two tests that follow come to this: a nonzero
									// result replaces the stored avance, and a zero result leaves
									// it alone.
									ItemCustAvance.GetFromAvance(_line_list[0].VareNr, _head_list[0].FakKundeNr, _line_list[0].Antal.Value, _valuta_label, ref line_avance, dbc);
									if (_line_list[0].avance == 0m && line_avance != 0.00m)
									{
										_line_list[0].avance = line_avance;
									}
									else if (_line_list[0].avance != 0m && line_avance != 0.00m)
									{
										if (line_avance != _line_list[0].avance)
										{
											_line_list[0].avance = line_avance;
										}
									}
								}
								if (LicenseUtils.PriceDiscount)
								{
									decimal discount_price = 0.00m;
									decimal discount_amount = 0.00m;
									decimal discount_pct = 0.00m;
									ItemCustDiscount.GetFromDiscount(_line_list[0].VareNr, _head_list[0].FakKundeNr, _line_list[0].Antal.Value, _valuta_label, ref discount_price, ref discount_amount, ref discount_pct, dbc.da);
									// A discount amount is taken off Pris only when Pris is
									// positive, and PrisRV is not touched. For example, Pris 100
									// with amount 15 gives Pris 85.
									if (discount_amount != 0.00m)
									{
										if (_line_list[0].Pris > 0m)
										{
											_line_list[0].Pris = _line_list[0].Pris - discount_amount;
										}
									}
									// A discount price replaces Pris, and PrisRV becomes the
									// discount price times Kurs / 100. With a discount price of
									// 200 and Kurs 745, PrisRV is 200 × 7.45 = 1490.
									if (discount_price != 0.00m)
									{
										_line_list[0].Pris = discount_price;
										_line_list[0].PrisRV = discount_price * (exchange_rate / 100m);
										// Avance is the markup of PrisRV over the chosen base, in
										// percent: PrisRV 150 on VareKøbsPris 100 gives (1.5 − 1)
										// × 100 = 50. Without a positive base the avance is set to
										// 100. A cal_avance_from value other than cost_price or
										// list_price leaves line_avance as it was. The same
										// formula and fallback recur in every branch below.
										if (sales_settings.cal_avance_from == "cost_price")
										{
											if (_line_list[0].VareKøbsPris > 0m)
											{
												line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
											}
											else
											{
												line_avance = 100.00m;
											}
										}
										else if (sales_settings.cal_avance_from == "list_price")
										{
											if (_line_list[0].list_price > 0m)
											{
												line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
											}
											else
											{
												line_avance = 100.00m;
											}
										}
									}
									// A discount percentage from the lookup is used only when the
									// line has no RabatPct yet. An existing RabatPct is kept.
									if (_line_list[0].RabatPct == 0m && discount_pct != 0.00m)
									{
										_line_list[0].RabatPct = discount_pct;
									}
								}
							}
							// When the lookups gave no avance, it is computed from the line's
							// current PrisRV and the chosen base.
							if (line_avance == 0.00m)
							{
								if (sales_settings.cal_avance_from == "cost_price")
								{
									if (_line_list[0].VareKøbsPris > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
								else if (sales_settings.cal_avance_from == "list_price")
								{
									if (_line_list[0].list_price > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
							}
							else if (line_avance != 0.00m)
							{
								// A nonzero avance drives the price instead. CalcNewPriceAvance
								// gets the avance and the base price, but only when that base is
								// positive, and returns price and price_rv through ref. If neither
								// base applies, the values from GetPriceItem stay in price and
								// price_rv.
								if (sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0m)
								{
									GlobalFunctionsFunc.CalcNewPriceAvance(ref line_avance, 0.00m, _line_list[0].VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref price, ref price_rv);
								}
								else if (sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0m)
								{
									GlobalFunctionsFunc.CalcNewPriceAvance(ref line_avance, 0.00m, _line_list[0].list_price.Value, _valuta_kurs_decimal, _valuta_label, ref price, ref price_rv);
								}
								// A zero resulting price sets the avance to -100. Pris and PrisRV
								// are then taken from price and price_rv, and this write has no
								// price_field_upd guard.
								if (price == 0.00m)
								{
									line_avance = -100.00m;
								}
								_line_list[0].Pris = price;
								_line_list[0].PrisRV = price_rv;
							}
							// line_avance is stored whichever path set it. It is still 0 when
							// cal_avance_from matched neither base and no lookup gave a value.
							_line_list[0].avance = line_avance;
							// With the BatchSerie license the codes come from BatchKode and
							// SerieNrKode. BatchNr holds the batch code as text, SnBnKode holds
							// the serial code, and the two form fields keep both as
							// LagerBatch_SerieNrkoder values. Without the license everything is 0
							// or Nej.
							if (LicenseUtils.BatchSerie)
							{
								_item_batch_no_code = LagerBatch_SerieNrkoder.Nej;
								_item_batch_no_code = LagerBatch_SerieNrkoder.Nej;
								short batch_code = 0;
								short.TryParse(_product.Rows[0]["BatchKode"].ToString(), out batch_code);
								_line_list[0].BatchNr = batch_code.ToString();
								_item_batch_no_code = (LagerBatch_SerieNrkoder)batch_code;
								_item_serie_no_code = LagerBatch_SerieNrkoder.Nej;
								_item_serie_no_code = LagerBatch_SerieNrkoder.Nej;
								short serial_code = 0;
								short.TryParse(_product.Rows[0]["SerieNrKode"].ToString(), out serial_code);
								_line_list[0].SnBnKode = serial_code;
								_item_serie_no_code = (LagerBatch_SerieNrkoder)serial_code;
							}
							else
							{
								_item_batch_no_code = LagerBatch_SerieNrkoder.Nej;
								_item_batch_no_code = LagerBatch_SerieNrkoder.Nej;
								short no_code = 0;
								_line_list[0].BatchNr = no_code.ToString();
								_item_serie_no_code = LagerBatch_SerieNrkoder.Nej;
								_item_serie_no_code = LagerBatch_SerieNrkoder.Nej;
								_line_list[0].SnBnKode = no_code;
							}
							// Weights are the per-unit values times Antal, and an unparsable
							// quantity or weight counts as 0. For example, Antal 4 and
							// VaegtPrEnhed 2.5 give a NetWeight of 10.
							decimal.TryParse(Convert.ToString(_line_list[0].Antal), out decimal quantity);
							decimal.TryParse(Convert.ToString(_product.Rows[0]["VaegtPrEnhed"]), out decimal net_weight_per_unit);
							decimal.TryParse(Convert.ToString(_product.Rows[0]["GrossWeightPerUnit"]), out decimal gross_weight_per_unit);
							_line_list[0].NetWeight = quantity * net_weight_per_unit;
							_line_list[0].GrossWeight = quantity * gross_weight_per_unit;
							// The three calculations run after every line field is set and before
							// the write-back, so the table row receives the recalculated totals.
							order_calculate.calc_sales_line_total(_line_list[0]);
							order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
							order_calculate.calc_sales_line_vat_total(_line_list[0], true);
							DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
							_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
							GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
							list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
							GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
							Line.Refresh();
						}
					}
				}
				else if (_FakturaLineTypes_now == SalesLineTypes.account)
				{
					// Account lines use the VareNr cell as an account number, with the same empty
					// and unchanged checks as products.
					string account_no = GridLines.ActiveRow.Cells["VareNr"].Text;
					if (!(account_no != "") || !(account_no != _line_list[0].VareNr))
					{
						break;
					}
					// _dt_account works as a cache for one account. It is reused when its first
					// row already has this KontoNr. It is read again with GetFinansData when it is
					// null, empty or holds another account.
					if (_dt_account != null)
					{
						if (_dt_account.Rows.Count > 0)
						{
							if (_dt_account.Rows[0]["KontoNr"].ToString() != account_no)
							{
								_dt_account = GetFinansData(account_no);
							}
						}
						else
						{
							_dt_account = GetFinansData(account_no);
						}
					}
					else
					{
						_dt_account = GetFinansData(account_no);
					}
					// Anything other than exactly one account row, whether none or several, ends
					// the branch without touching the line.
					if (_dt_account.Rows.Count != 1)
					{
						break;
					}
					// As with products, the KontoNr stored on the row replaces the typed text.
					if (account_no != _dt_account.Rows[0]["KontoNr"].ToString())
					{
						account_no = _dt_account.Rows[0]["KontoNr"].ToString();
					}
					// Unlike the product path, any saved line (id not 0) counts as a change here,
					// even one without a VareNr.
					if (_line_list[0].id != 0)
					{
						_change_vare = true;
					}
					_line_list[0].VareNr = account_no;
					// Betegnelse takes the account's Beskrivelse, and location, unit, cost price
					// and list price are cleared. Each assignment follows the same rule as the
					// product fields: always for a new item, and for a changed item only when its
					// flag is on.
					if (_line_list[0].Betegnelse == "" || _change_vare)
					{
						if (!_change_vare || (_change_vare && sales_settings.description_field_upd))
						{
							_line_list[0].Betegnelse = _dt_account.Rows[0]["Beskrivelse"].ToString();
						}
						if (!_change_vare || (_change_vare && sales_settings.location_field_upd))
						{
							_line_list[0].Lokation = "";
						}
						if (!_change_vare || (_change_vare && sales_settings.line_column_unit_upd))
						{
							_line_list[0].Enhed = "";
						}
						if (!_change_vare || (_change_vare && sales_settings.cost_price_upd))
						{
							_line_list[0].VareKøbsPris = 0.00m;
						}
						if (!_change_vare || (_change_vare && sales_settings.list_price_upd))
						{
							_line_list[0].list_price = 0.00m;
						}
					}
					short item_type = 0;
					decimal excise_tax = 0.00m;
					int vat_code = 2;
					int.TryParse(Convert.ToString(_dt_account.Rows[0]["tax_code"]), out int tax_code_id);
					var tax_code_data = GlobalFunctionsFunc.GetTaxCodeData(tax_code_id, true, false);
					// The VAT code comes from the account's tax code data: vat_type 2 gives code
					// 0, vat_type 1 gives code 1 and anything else gives code 2. Without tax code
					// data the code stays 2, which makes MomsPct 0 below.
					if (tax_code_data != null)
					{
						int.TryParse(Convert.ToString(tax_code_data.vat_type), out vat_code);
						if (tax_code_data.vat_type == 2)
						{
							vat_code = 0;
						}
						else if (tax_code_data.vat_type == 1)
						{
							vat_code = 1;
						}
						else
						{
							vat_code = 2;
						}
					}
					int stock_code = 0;
					_line_list[0].LagerKode = stock_code;
					_line_list[0].VareMomsKode = vat_code;
					_line_list[0].Varetype = item_type;
					_line_list[0].AfgiftPrEnhedRV = excise_tax;
					_line_list[0].Dim = _head_list[0].Dim;
					if (_line_list[0].VareMomsKode == 0)
					{
						_line_list[0].MomsPct = _head_list[0].MomsPct;
					}
					else if (_line_list[0].VareMomsKode == 1)
					{
						_line_list[0].MomsPct = _head_list[0].MomsPct;
					}
					else
					{
						_line_list[0].MomsPct = 0.00m;
					}
					// An account line gets no looked-up price. Both prices are zero and reach the
					// line under the same new-or-price_field_upd rule.
					_assemble_product_salesprice_method = assemble_product_salesprice_method.none;
					decimal price_rv = 0.00m;
					decimal price = 0.00m;
					_assemble_product_salesprice_method = assemble_product_salesprice_method.none;
					price_rv = 0.00m;
					price = 0.00m;
					if (!_change_vare || (_change_vare && sales_settings.price_field_upd))
					{
						_line_list[0].Pris = price;
						_line_list[0].PrisRV = price_rv;
					}
					decimal line_avance = 0.00m;
					// Avance and RabatPct are cleared on every account change, with no setting
					// guard. The avance is then computed from the current PrisRV and base. With
					// PrisRV 0 and a kept cost price of 50 it is (0 − 1) × 100 = −100, and with a
					// cleared base it falls back to 100.
					_line_list[0].avance = line_avance;
					decimal discount_pct = 0.00m;
					_line_list[0].RabatPct = discount_pct;
					if (line_avance == 0.00m)
					{
						if (sales_settings.cal_avance_from == "cost_price")
						{
							if (_line_list[0].VareKøbsPris > 0m)
							{
								line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
							}
							else
							{
								line_avance = 100.00m;
							}
						}
						else if (sales_settings.cal_avance_from == "list_price")
						{
							if (_line_list[0].list_price > 0m)
							{
								line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
							}
							else
							{
								line_avance = 100.00m;
							}
						}
					}
					_line_list[0].avance = line_avance;
					// Accounts get BatchNr "0" and SnBnKode 0 whether or not the BatchSerie
					// license is on.
					if (LicenseUtils.BatchSerie)
					{
						_item_batch_no_code = LagerBatch_SerieNrkoder.Nej;
						_item_batch_no_code = LagerBatch_SerieNrkoder.Nej;
						short batch_code = 0;
						_line_list[0].BatchNr = "0";
						_item_batch_no_code = (LagerBatch_SerieNrkoder)batch_code;
						_item_serie_no_code = LagerBatch_SerieNrkoder.Nej;
						_item_serie_no_code = LagerBatch_SerieNrkoder.Nej;
						short serial_code = 0;
						_line_list[0].SnBnKode = serial_code;
						_item_serie_no_code = (LagerBatch_SerieNrkoder)serial_code;
					}
					else
					{
						_item_batch_no_code = LagerBatch_SerieNrkoder.Nej;
						_item_batch_no_code = LagerBatch_SerieNrkoder.Nej;
						_line_list[0].BatchNr = "0";
						_item_serie_no_code = LagerBatch_SerieNrkoder.Nej;
						_item_serie_no_code = LagerBatch_SerieNrkoder.Nej;
						short serial_code = 0;
						_line_list[0].SnBnKode = serial_code;
					}
					order_calculate.calc_sales_line_total(_line_list[0]);
					order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
					order_calculate.calc_sales_line_vat_total(_line_list[0], true);
					DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
					_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
					GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
					list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
					GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
					Line.Refresh();
				}
				break;
			case "antal":
				// The quantity case and the price-related cases below act only when the active row
				// reports changed data. They read the entered value from _current_cell and parse
				// its text, so unparsable input counts as 0.
				if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged && _line_list.Count == 1)
				{
					decimal new_quantity = 0.00m;
					decimal.TryParse(_current_cell.Value.ToString(), out new_quantity);
					decimal old_quantity = 0.00m;
					decimal.TryParse(_line_list[0].Antal.ToString(), out old_quantity);
					decimal delivered_quantity = 0.00m;
					decimal.TryParse(_line_list[0].FlgseddelAntal.ToString(), out delivered_quantity);
					bool quantity_ok = true;
					// Once something has been delivered (FlgseddelAntal above 0), the quantity may
					// not become negative or drop below the delivered amount. With 3 delivered, 2
					// and −1 are rejected and 5 passes. Each rejection shows a message, sends
					// Shift+Tab and puts the old quantity back into _current_cell.
					if (delivered_quantity > 0.00m)
					{
						if (new_quantity < 0.00m)
						{
							if (new_quantity < delivered_quantity)
							{
								quantity_ok = false;
								LandaroMessageBox.Show("Antal kan ikke ændre < leveret!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								SendKeys.Send("+{TAB}");
								_current_cell.Value = old_quantity;
							}
						}
						else if (new_quantity > 0.00m && new_quantity < delivered_quantity)
						{
							quantity_ok = false;
							LandaroMessageBox.Show("Antal kan ikke ændre < leveret!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							SendKeys.Send("+{TAB}");
							_current_cell.Value = old_quantity;
						}
					}
					if (!quantity_ok)
					{
						break;
					}
					// Zero is never accepted: it falls through to the message at the end of this
					// case, and the old quantity is restored. A value equal to the stored Antal
					// ends the case without any work.
					if (new_quantity != 0.00m)
					{
						if (new_quantity == _line_list[0].Antal)
						{
							break;
						}
						// A comment line's quantities are set back to 1 in the list only. This
						// branch does not write the table or call Line.Refresh.
						if (_FakturaLineTypes_now == SalesLineTypes.comment)
						{
							_line_list[0].Antal = default_quantity;
							_line_list[0].LevAntal = default_quantity;
						}
						else if (_FakturaLineTypes_now == SalesLineTypes.product)
						{
							// LevAntal becomes the quantity still open after deliveries: Antal 10
							// with FlgseddelAntal 4 gives LevAntal 6.
							_line_list[0].Antal = new_quantity;
							_line_list[0].LevAntal = new_quantity - _line_list[0].FlgseddelAntal;
							using (db_conn dbc = new db_conn(base.Name))
							{
								// The avance and discount lookups are repeated for the new
								// quantity under the same rules as when an item is picked. The
								// differences are that a discount amount here also triggers an
								// avance computed from the current PrisRV, and a discount price
								// does not.
								decimal line_avance = 0.00m;
								decimal.TryParse(Convert.ToString(_head_list[0].Kurs), out decimal exchange_rate);
								if (_assemble_product_salesprice_method != assemble_product_salesprice_method.cost_list)
								{
									if (LicenseUtils.Avance)
									{
										ItemCustAvance.GetFromAvance(_line_list[0].VareNr, _head_list[0].FakKundeNr, _line_list[0].Antal.Value, _valuta_label, ref line_avance, dbc);
										if (_line_list[0].avance == 0m && line_avance != 0.00m)
										{
											_line_list[0].avance = line_avance;
										}
										else if (_line_list[0].avance != 0m && line_avance != 0.00m)
										{
											if (line_avance != _line_list[0].avance)
											{
												_line_list[0].avance = line_avance;
											}
										}
									}
									if (LicenseUtils.PriceDiscount)
									{
										decimal discount_price = 0.00m;
										decimal discount_amount = 0.00m;
										decimal discount_pct = 0.00m;
										ItemCustDiscount.GetFromDiscount(_line_list[0].VareNr, _head_list[0].FakKundeNr, _line_list[0].Antal.Value, _valuta_label, ref discount_price, ref discount_amount, ref discount_pct, dbc.da);
										if (discount_amount != 0.00m)
										{
											if (_line_list[0].Pris > 0m)
											{
												_line_list[0].Pris = _line_list[0].Pris - discount_amount;
												if (sales_settings.cal_avance_from == "cost_price")
												{
													if (_line_list[0].VareKøbsPris > 0m)
													{
														line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
													}
													else
													{
														line_avance = 100.00m;
													}
												}
												else if (sales_settings.cal_avance_from == "list_price")
												{
													if (_line_list[0].list_price > 0m)
													{
														line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
													}
													else
													{
														line_avance = 100.00m;
													}
												}
											}
										}
										if (discount_price != 0.00m)
										{
											_line_list[0].Pris = discount_price;
											_line_list[0].PrisRV = discount_price * (exchange_rate / 100m);
										}
										if (_line_list[0].RabatPct == 0m && discount_pct != 0.00m)
										{
											_line_list[0].RabatPct = discount_pct;
										}
									}
								}
								// A zero avance is computed from PrisRV, and a nonzero one
								// rebuilds the price through CalcNewPriceAvance. Here the new
								// prices start at zero, so when the chosen base is not positive,
								// Pris and PrisRV become 0 and the avance becomes -100.
								if (line_avance == 0.00m)
								{
									if (sales_settings.cal_avance_from == "cost_price")
									{
										if (_line_list[0].VareKøbsPris > 0m)
										{
											line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
										}
										else
										{
											line_avance = 100.00m;
										}
									}
									else if (sales_settings.cal_avance_from == "list_price")
									{
										if (_line_list[0].list_price > 0m)
										{
											line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
										}
										else
										{
											line_avance = 100.00m;
										}
									}
								}
								else if (line_avance != 0.00m)
								{
									decimal new_price_rv = 0.00m;
									decimal new_price = 0.00m;
									if (sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0m)
									{
										GlobalFunctionsFunc.CalcNewPriceAvance(ref line_avance, 0.00m, _line_list[0].VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref new_price, ref new_price_rv);
									}
									else if (sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0m)
									{
										GlobalFunctionsFunc.CalcNewPriceAvance(ref line_avance, 0.00m, _line_list[0].list_price.Value, _valuta_kurs_decimal, _valuta_label, ref new_price, ref new_price_rv);
									}
									if (new_price == 0.00m)
									{
										line_avance = -100.00m;
									}
									_line_list[0].Pris = new_price;
									_line_list[0].PrisRV = new_price_rv;
								}
								_line_list[0].avance = line_avance;
								// The product is read again to get per-unit weights for the new
								// quantity. Row 0 is taken as the line's item; with no row the
								// weights are taken as 0.
								_product = db_products_func.get_product_by_no(_line_list[0].VareNr, _product_active_if_not_active, dbc.da, dbc.cn);
								decimal.TryParse(Convert.ToString(_line_list[0].Antal), out decimal quantity);
								decimal.TryParse(_product.Rows.Count > 0 ? Convert.ToString(_product.Rows[0]["VaegtPrEnhed"]) : "", out decimal net_weight_per_unit);
								decimal.TryParse(_product.Rows.Count > 0 ? Convert.ToString(_product.Rows[0]["GrossWeightPerUnit"]) : "", out decimal gross_weight_per_unit);
								_line_list[0].NetWeight = quantity * net_weight_per_unit;
								_line_list[0].GrossWeight = quantity * gross_weight_per_unit;
								order_calculate.calc_sales_line_total(_line_list[0]);
								order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
								order_calculate.calc_sales_line_vat_total(_line_list[0], true);
								DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
								_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
								GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
								list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
								GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
								Line.Refresh();
							}
						}
						else if (_FakturaLineTypes_now == SalesLineTypes.account)
						{
							// An account line makes no lookups. It recomputes its avance from the
							// existing PrisRV and base, then takes the new quantity and the open
							// quantity.
							decimal line_avance = 0.00m;
							if (line_avance == 0.00m)
							{
								if (sales_settings.cal_avance_from == "cost_price")
								{
									if (_line_list[0].VareKøbsPris > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
								else if (sales_settings.cal_avance_from == "list_price")
								{
									if (_line_list[0].list_price > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
							}
							_line_list[0].avance = line_avance;
							_line_list[0].Antal = new_quantity;
							_line_list[0].LevAntal = new_quantity - _line_list[0].FlgseddelAntal;
							order_calculate.calc_sales_line_total(_line_list[0]);
							order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
							order_calculate.calc_sales_line_vat_total(_line_list[0], true);
							DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
							_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
							GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
							list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
							GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
							Line.Refresh();
						}
						break;
					}
					LandaroMessageBox.Show("Antal skal være > 0.00 eller < 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					SendKeys.Send("+{TAB}");
					_current_cell.Value = old_quantity;
				}
				break;
			case "levantal":
				if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged && _line_list.Count == 1)
				{
					decimal old_delivery = 0.00m;
					decimal.TryParse(_line_list[0].LevAntal.ToString(), out old_delivery);
					decimal new_delivery = 0.00m;
					decimal.TryParse(_current_cell.Value.ToString(), out new_delivery);
					decimal quantity = 0.00m;
					decimal.TryParse(_line_list[0].Antal.ToString(), out quantity);
					decimal invoiced_quantity = 0.00m;
					decimal.TryParse(_line_list[0].FakAntal.ToString(), out invoiced_quantity);
					decimal delivered_quantity = 0.00m;
					decimal.TryParse(_line_list[0].FlgseddelAntal.ToString(), out delivered_quantity);
					// This case only validates: an accepted value is not copied into LevAntal of
					// the list or the table here. A zero delivery is not checked, and account
					// lines pass every check.
					if (new_delivery > 0.00m)
					{
						if (new_delivery == _line_list[0].LevAntal)
						{
							break;
						}
						// For comment and product lines, a positive delivery may exceed neither
						// Antal nor the quantity still open. With Antal 10 and 4 delivered, 11 and
						// 7 are rejected and 6 passes. A rejected value is replaced by
						// old_delivery.
						if (_FakturaLineTypes_now == SalesLineTypes.comment)
						{
							if (new_delivery > quantity)
							{
								LandaroMessageBox.Show("Lever nu antal må ikke være > antal!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								SendKeys.Send("+{TAB}");
								_current_cell.Value = old_delivery;
							}
							else if (new_delivery > quantity - delivered_quantity)
							{
								LandaroMessageBox.Show("Lever nu antal må ikke være > restordre antal!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								SendKeys.Send("+{TAB}");
								_current_cell.Value = old_delivery;
							}
						}
						else if (_FakturaLineTypes_now == SalesLineTypes.product)
						{
							if (new_delivery > quantity)
							{
								LandaroMessageBox.Show("Lever nu antal må ikke være > antal!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								SendKeys.Send("+{TAB}");
								_current_cell.Value = old_delivery;
							}
							else if (new_delivery > quantity - delivered_quantity)
							{
								LandaroMessageBox.Show("Lever nu antal må ikke være > restordre antal!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								SendKeys.Send("+{TAB}");
								_current_cell.Value = old_delivery;
							}
						}
					}
					else if (new_delivery < 0.00m)
					{
						if (new_delivery == _line_list[0].LevAntal)
						{
							break;
						}
						if (_FakturaLineTypes_now == SalesLineTypes.comment)
						{
							// On a comment line a return passes when its size is at most invoiced
							// plus delivered. For example −5 with 2 invoiced and 3 delivered
							// passes.
							if (new_delivery * -1m <= invoiced_quantity + delivered_quantity)
							{
								break;
							}
							LandaroMessageBox.Show("Der kan ikke retuneres mere end der er leveret!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							SendKeys.Send("+{TAB}");
							_current_cell.Value = old_delivery;
						}
						else if (_FakturaLineTypes_now == SalesLineTypes.product)
						{
							// On a product line with a positive Antal, a return larger than the
							// delivered amount is rejected, for example −5 with 3 delivered. When
							// nothing has been delivered, any return is rejected.
							if (quantity > 0.00m && new_delivery * -1m > delivered_quantity && delivered_quantity > 0.00m)
							{
								LandaroMessageBox.Show("Der kan ikke retuneres mere end der er leveret!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								SendKeys.Send("+{TAB}");
								_current_cell.Value = old_delivery;
							}
							else if (quantity > 0.00m && delivered_quantity == 0.00m)
							{
								LandaroMessageBox.Show("Der kan ikke retuneres mere end der er leveret!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								SendKeys.Send("+{TAB}");
								_current_cell.Value = old_delivery;
							}
							else if (quantity < 0.00m && new_delivery * -1m != quantity)
							{
								LandaroMessageBox.Show("Der kan ikke del retuneres linje! Antal og Lever nu skal være ens!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								SendKeys.Send("+{TAB}");
								_current_cell.Value = old_delivery;
							}
						}
					}
				}
				break;
			case "pris":
				// Negative input is clamped to zero before the comparison. Typing −5 on a line
				// priced 0 therefore changes nothing, and on any other line it sets the price to
				// 0.
				if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged && _line_list.Count == 1)
				{
					decimal new_price = 0.00m;
					decimal.TryParse(_current_cell.Value.ToString(), out new_price);
					if (new_price < decimal.Zero)
					{
						new_price = 0.00m;
					}
					if (new_price == _line_list[0].Pris)
					{
						break;
					}
					// A comment line keeps Pris at 0 in the list, and nothing is written to the
					// table.
					if (_FakturaLineTypes_now == SalesLineTypes.comment)
					{
						_line_list[0].Pris = 0.00m;
					}
					else if (_FakturaLineTypes_now == SalesLineTypes.product)
					{
						if (new_price >= 0.00m)
						{
							// A zero price is still accepted, after an information message.
							if (new_price == 0.00m)
							{
								LandaroMessageBox.Show("Pris er = 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
							_line_list[0].Pris = new_price;
							// For a positive price, calc_sales_line_price_RV derives PrisRV using
							// the header. A zero price copies 0 into PrisRV.
							if (_line_list[0].Pris > 0m)
							{
								order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
							}
							else
							{
								_line_list[0].PrisRV = _line_list[0].Pris;
							}
							// A typed price is never checked against the avance lookups. The
							// avance is always computed from the new PrisRV, so the price drives
							// the avance here and not the other way round.
							decimal line_avance = 0.00m;
							if (line_avance == 0.00m)
							{
								if (sales_settings.cal_avance_from == "cost_price")
								{
									if (_line_list[0].VareKøbsPris > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
								else if (sales_settings.cal_avance_from == "list_price")
								{
									if (_line_list[0].list_price > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
							}
							_line_list[0].avance = line_avance;
							order_calculate.calc_sales_line_total(_line_list[0]);
							order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
							order_calculate.calc_sales_line_vat_total(_line_list[0], true);
							DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
							_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
							GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
							list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
							GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
							Line.Refresh();
						}
						else
						{
							LandaroMessageBox.Show("Pris skal være >= 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
							GridLines.ActiveCell.Value = _line_list[0].Pris;
							GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
							SendKeys.Send("+{TAB}");
						}
					}
					else if (_FakturaLineTypes_now == SalesLineTypes.account)
					{
						// Account lines follow the same price rules as product lines: zero allowed
						// with a message, PrisRV derived or copied, then the avance recomputed and
						// the totals written back.
						if (new_price >= 0.00m)
						{
							if (new_price == 0.00m)
							{
								LandaroMessageBox.Show("Pris er = 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
							_line_list[0].Pris = new_price;
							if (_line_list[0].Pris > 0m)
							{
								order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
							}
							else
							{
								_line_list[0].PrisRV = _line_list[0].Pris;
							}
							decimal line_avance = 0.00m;
							if (line_avance == 0.00m)
							{
								if (sales_settings.cal_avance_from == "cost_price")
								{
									if (_line_list[0].VareKøbsPris > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
								else if (sales_settings.cal_avance_from == "list_price")
								{
									if (_line_list[0].list_price > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
							}
							_line_list[0].avance = line_avance;
							order_calculate.calc_sales_line_total(_line_list[0]);
							order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
							order_calculate.calc_sales_line_vat_total(_line_list[0], true);
							DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
							_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
							GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
							list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
							GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
							Line.Refresh();
						}
						else
						{
							LandaroMessageBox.Show("Pris skal være >= 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
							GridLines.ActiveCell.Value = _line_list[0].Pris;
							GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
							SendKeys.Send("+{TAB}");
						}
					}
				}
				break;
			case "pris_vat":
				// The cell value is read as price_incl_vat. cal_VAT receives it, the line's
				// MomsPct and true, and its result is treated as the new Pris. From there the
				// steps match the pris case, except that a negative result is not clamped first.
				if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged && _line_list.Count == 1 && GridLines.ActiveCell != null && (_line_list[0].id > 0 || GridLines.ActiveCell.Column.Key.ToLower() == "pris_vat"))
				{
					decimal price_incl_vat = 0.00m;
					decimal.TryParse(_current_cell.Value.ToString(), out price_incl_vat);
					decimal vat_pct = 0.00m;
					decimal.TryParse(_line_list[0].MomsPct.ToString(), out vat_pct);
					decimal new_price = 0.00m;
					new_price = cal_VAT(price_incl_vat, vat_pct, true);
					// Because the derived price is compared with Pris, re-entering an amount that
					// maps to the current price does nothing.
					if (new_price == _line_list[0].Pris)
					{
						break;
					}
					if (_FakturaLineTypes_now == SalesLineTypes.comment)
					{
						_line_list[0].Pris = 0.00m;
					}
					else if (_FakturaLineTypes_now == SalesLineTypes.product)
					{
						if (new_price >= 0.00m)
						{
							if (new_price == 0.00m)
							{
								LandaroMessageBox.Show("Pris er = 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
							_line_list[0].Pris = new_price;
							if (_line_list[0].Pris > 0m)
							{
								order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
							}
							else
							{
								_line_list[0].PrisRV = _line_list[0].Pris;
							}
							decimal line_avance = 0.00m;
							if (line_avance == 0.00m)
							{
								if (sales_settings.cal_avance_from == "cost_price")
								{
									if (_line_list[0].VareKøbsPris > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
								else if (sales_settings.cal_avance_from == "list_price")
								{
									if (_line_list[0].list_price > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
							}
							_line_list[0].avance = line_avance;
							order_calculate.calc_sales_line_total(_line_list[0]);
							order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
							order_calculate.calc_sales_line_vat_total(_line_list[0], true);
							DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
							_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
							GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
							list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
							GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
							Line.Refresh();
						}
						else
						{
							// A negative derived price is refused. The active cell gets the stored
							// Pris back while the handler is detached, so the restore does not run
							// this case again, and Shift+Tab is sent.
							LandaroMessageBox.Show("Pris skal være >= 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
							GridLines.ActiveCell.Value = _line_list[0].Pris;
							GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
							SendKeys.Send("+{TAB}");
						}
					}
					else if (_FakturaLineTypes_now == SalesLineTypes.account)
					{
						if (new_price >= 0.00m)
						{
							if (new_price == 0.00m)
							{
								LandaroMessageBox.Show("Pris er = 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
							_line_list[0].Pris = new_price;
							if (_line_list[0].Pris > 0m)
							{
								order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
							}
							else
							{
								_line_list[0].PrisRV = _line_list[0].Pris;
							}
							decimal line_avance = 0.00m;
							if (line_avance == 0.00m)
							{
								if (sales_settings.cal_avance_from == "cost_price")
								{
									if (_line_list[0].VareKøbsPris > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
								else if (sales_settings.cal_avance_from == "list_price")
								{
									if (_line_list[0].list_price > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
							}
							_line_list[0].avance = line_avance;
							order_calculate.calc_sales_line_total(_line_list[0]);
							order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
							order_calculate.calc_sales_line_vat_total(_line_list[0], true);
							DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
							_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
							GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
							list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
							GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
							Line.Refresh();
						}
						else
						{
							LandaroMessageBox.Show("Pris skal være >= 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
							GridLines.ActiveCell.Value = _line_list[0].Pris;
							GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
							SendKeys.Send("+{TAB}");
						}
					}
				}
				break;
			case "rabatpct":
				// A new discount only updates RabatPct and recomputes the avance from the
				// unchanged PrisRV and base. The totals are then recalculated and written back,
				// and a comment line has its RabatPct forced to 0.
				if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged && _line_list.Count == 1)
				{
					decimal new_discount = 0.00m;
					decimal.TryParse(_current_cell.Value.ToString(), out new_discount);
					// An unchanged value ends the case. The same test in the avance, cost price
					// and list price cases stops re-entering the same value from recomputing
					// anything.
					if (new_discount == _line_list[0].RabatPct)
					{
						break;
					}
					if (_FakturaLineTypes_now == SalesLineTypes.comment)
					{
						_line_list[0].RabatPct = 0.00m;
					}
					else if (_FakturaLineTypes_now == SalesLineTypes.product)
					{
						_line_list[0].RabatPct = new_discount;
						using (new db_conn(base.Name))
						{
							decimal line_avance = 0.00m;
							if (line_avance == 0.00m)
							{
								if (sales_settings.cal_avance_from == "cost_price")
								{
									if (_line_list[0].VareKøbsPris > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
								else if (sales_settings.cal_avance_from == "list_price")
								{
									if (_line_list[0].list_price > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
							}
							_line_list[0].avance = line_avance;
							order_calculate.calc_sales_line_total(_line_list[0]);
							order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
							order_calculate.calc_sales_line_vat_total(_line_list[0], true);
							DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
							_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
							GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
							list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
							GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
							Line.Refresh();
						}
					}
					else if (_FakturaLineTypes_now == SalesLineTypes.account)
					{
						_line_list[0].RabatPct = new_discount;
						decimal line_avance = 0.00m;
						if (line_avance == 0.00m)
						{
							if (sales_settings.cal_avance_from == "cost_price")
							{
								if (_line_list[0].VareKøbsPris > 0m)
								{
									line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
								}
								else
								{
									line_avance = 100.00m;
								}
							}
							else if (sales_settings.cal_avance_from == "list_price")
							{
								if (_line_list[0].list_price > 0m)
								{
									line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
								}
								else
								{
									line_avance = 100.00m;
								}
							}
						}
						_line_list[0].avance = line_avance;
						order_calculate.calc_sales_line_total(_line_list[0]);
						order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
						order_calculate.calc_sales_line_vat_total(_line_list[0], true);
						DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
						_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
						GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
						list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
						GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
						Line.Refresh();
					}
				}
				break;
			case "avance":
				if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged && _line_list.Count == 1)
				{
					// Here a typed avance changes the price, unlike the columns above, where a
					// price change changes the avance.
					decimal new_avance = 0.00m;
					decimal.TryParse(_current_cell.Value.ToString(), out new_avance);
					if (new_avance == _line_list[0].avance)
					{
						break;
					}
					// On a comment line this edit only sets VareKøbsPris to 0, and the typed
					// avance is not stored.
					if (_FakturaLineTypes_now == SalesLineTypes.comment)
					{
						_line_list[0].VareKøbsPris = 0.00m;
					}
					else if (_FakturaLineTypes_now == SalesLineTypes.product)
					{
						_line_list[0].avance = new_avance;
						using (new db_conn(base.Name))
						{
							decimal line_avance = new_avance;
							// On a product line, a zero avance still rebuilds the price from the
							// base through CalcNewPriceAvance, with no check that the base is
							// positive. A nonzero avance does the same only for a positive base.
							// Without one, the prices become 0 and the avance becomes -100.
							if (line_avance == 0.00m)
							{
								decimal new_price_rv = 0.00m;
								decimal new_price = 0.00m;
								if (sales_settings.cal_avance_from == "cost_price")
								{
									GlobalFunctionsFunc.CalcNewPriceAvance(ref line_avance, 0.00m, _line_list[0].VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref new_price, ref new_price_rv);
									_line_list[0].Pris = new_price;
									_line_list[0].PrisRV = new_price_rv;
								}
								else if (sales_settings.cal_avance_from == "list_price")
								{
									GlobalFunctionsFunc.CalcNewPriceAvance(ref line_avance, 0.00m, _line_list[0].list_price.Value, _valuta_kurs_decimal, _valuta_label, ref new_price, ref new_price_rv);
									_line_list[0].Pris = new_price;
									_line_list[0].PrisRV = new_price_rv;
								}
							}
							else if (line_avance != 0.00m)
							{
								decimal new_price_rv = 0.00m;
								decimal new_price = 0.00m;
								if (sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0m)
								{
									GlobalFunctionsFunc.CalcNewPriceAvance(ref line_avance, 0.00m, _line_list[0].VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref new_price, ref new_price_rv);
								}
								else if (sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0m)
								{
									GlobalFunctionsFunc.CalcNewPriceAvance(ref line_avance, 0.00m, _line_list[0].list_price.Value, _valuta_kurs_decimal, _valuta_label, ref new_price, ref new_price_rv);
								}
								if (new_price == 0.00m)
								{
									line_avance = -100.00m;
								}
								_line_list[0].Pris = new_price;
								_line_list[0].PrisRV = new_price_rv;
							}
							_line_list[0].avance = line_avance;
							order_calculate.calc_sales_line_total(_line_list[0]);
							order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
							order_calculate.calc_sales_line_vat_total(_line_list[0], true);
							DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
							_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
							GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
							list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
							GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
							Line.Refresh();
						}
					}
					else if (_FakturaLineTypes_now == SalesLineTypes.account)
					{
						_line_list[0].avance = new_avance;
						decimal line_avance = new_avance;
						// Unlike a product line, a zero avance on an account line is recomputed
						// from the current PrisRV and base instead of setting the price. A nonzero
						// avance rebuilds the price as for products.
						if (line_avance == 0.00m)
						{
							if (sales_settings.cal_avance_from == "cost_price")
							{
								if (_line_list[0].VareKøbsPris > 0m)
								{
									line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
								}
								else
								{
									line_avance = 100.00m;
								}
							}
							else if (sales_settings.cal_avance_from == "list_price")
							{
								if (_line_list[0].list_price > 0m)
								{
									line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
								}
								else
								{
									line_avance = 100.00m;
								}
							}
						}
						else if (line_avance != 0.00m)
						{
							decimal new_price_rv = 0.00m;
							decimal new_price = 0.00m;
							if (sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0m)
							{
								GlobalFunctionsFunc.CalcNewPriceAvance(ref line_avance, 0.00m, _line_list[0].VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref new_price, ref new_price_rv);
							}
							else if (sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0m)
							{
								GlobalFunctionsFunc.CalcNewPriceAvance(ref line_avance, 0.00m, _line_list[0].list_price.Value, _valuta_kurs_decimal, _valuta_label, ref new_price, ref new_price_rv);
							}
							if (new_price == 0.00m)
							{
								line_avance = -100.00m;
							}
							_line_list[0].Pris = new_price;
							_line_list[0].PrisRV = new_price_rv;
						}
						_line_list[0].avance = line_avance;
						order_calculate.calc_sales_line_total(_line_list[0]);
						order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
						order_calculate.calc_sales_line_vat_total(_line_list[0], true);
						DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
						_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
						GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
						list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
						GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
						Line.Refresh();
					}
				}
				break;
			case "varekøbspris":
				// A new cost price leaves the price alone and moves the avance only when
				// cal_avance_from is cost_price. PrisRV 120 with a new cost of 80 gives (1.5 − 1)
				// × 100 = 50. Comment lines are forced to 0.
				if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged && _line_list.Count == 1)
				{
					decimal new_cost_price = 0.00m;
					decimal.TryParse(_current_cell.Value.ToString(), out new_cost_price);
					if (new_cost_price == _line_list[0].VareKøbsPris)
					{
						break;
					}
					if (_FakturaLineTypes_now == SalesLineTypes.comment)
					{
						_line_list[0].VareKøbsPris = 0.00m;
					}
					else if (_FakturaLineTypes_now == SalesLineTypes.product)
					{
						_line_list[0].VareKøbsPris = new_cost_price;
						using (new db_conn(base.Name))
						{
							decimal line_avance = 0.00m;
							if (line_avance == 0.00m)
							{
								if (sales_settings.cal_avance_from == "cost_price")
								{
									if (_line_list[0].VareKøbsPris > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
								else if (sales_settings.cal_avance_from == "list_price")
								{
									if (_line_list[0].list_price > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
							}
							_line_list[0].avance = line_avance;
							order_calculate.calc_sales_line_total(_line_list[0]);
							order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
							order_calculate.calc_sales_line_vat_total(_line_list[0], true);
							DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
							_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
							GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
							list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
							GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
							Line.Refresh();
						}
					}
					else if (_FakturaLineTypes_now == SalesLineTypes.account)
					{
						_line_list[0].VareKøbsPris = new_cost_price;
						decimal line_avance = 0.00m;
						if (line_avance == 0.00m)
						{
							if (sales_settings.cal_avance_from == "cost_price")
							{
								if (_line_list[0].VareKøbsPris > 0m)
								{
									line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
								}
								else
								{
									line_avance = 100.00m;
								}
							}
							else if (sales_settings.cal_avance_from == "list_price")
							{
								if (_line_list[0].list_price > 0m)
								{
									line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
								}
								else
								{
									line_avance = 100.00m;
								}
							}
						}
						_line_list[0].avance = line_avance;
						order_calculate.calc_sales_line_total(_line_list[0]);
						order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
						order_calculate.calc_sales_line_vat_total(_line_list[0], true);
						DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
						_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
						GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
						list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
						GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
						Line.Refresh();
					}
				}
				break;
			// This works like the cost price case, with list_price as the value set. The avance
			// moves only when cal_avance_from is list_price, and comment lines are forced to 0.
			case "list_price":
				if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged && _line_list.Count == 1)
				{
					decimal new_list_price = 0.00m;
					decimal.TryParse(_current_cell.Value.ToString(), out new_list_price);
					if (new_list_price == _line_list[0].list_price)
					{
						break;
					}
					if (_FakturaLineTypes_now == SalesLineTypes.comment)
					{
						_line_list[0].list_price = 0.00m;
					}
					else if (_FakturaLineTypes_now == SalesLineTypes.product)
					{
						_line_list[0].list_price = new_list_price;
						using (new db_conn(base.Name))
						{
							decimal line_avance = 0.00m;
							if (line_avance == 0.00m)
							{
								if (sales_settings.cal_avance_from == "cost_price")
								{
									if (_line_list[0].VareKøbsPris > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
								else if (sales_settings.cal_avance_from == "list_price")
								{
									if (_line_list[0].list_price > 0m)
									{
										line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
									}
									else
									{
										line_avance = 100.00m;
									}
								}
							}
							_line_list[0].avance = line_avance;
							order_calculate.calc_sales_line_total(_line_list[0]);
							order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
							order_calculate.calc_sales_line_vat_total(_line_list[0], true);
							DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
							_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
							GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
							list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
							GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
							Line.Refresh();
						}
					}
					else if (_FakturaLineTypes_now == SalesLineTypes.account)
					{
						_line_list[0].list_price = new_list_price;
						decimal line_avance = 0.00m;
						if (line_avance == 0.00m)
						{
							if (sales_settings.cal_avance_from == "cost_price")
							{
								if (_line_list[0].VareKøbsPris > 0m)
								{
									line_avance = (_line_list[0].PrisRV.Value / _line_list[0].VareKøbsPris.Value - 1m) * 100m;
								}
								else
								{
									line_avance = 100.00m;
								}
							}
							else if (sales_settings.cal_avance_from == "list_price")
							{
								if (_line_list[0].list_price > 0m)
								{
									line_avance = (_line_list[0].PrisRV.Value / _line_list[0].list_price.Value - 1m) * 100m;
								}
								else
								{
									line_avance = 100.00m;
								}
							}
						}
						_line_list[0].avance = line_avance;
						order_calculate.calc_sales_line_total(_line_list[0]);
						order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);
						order_calculate.calc_sales_line_vat_total(_line_list[0], true);
						DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
						_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
						GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
						list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index);
						GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
						Line.Refresh();
					}
				}
				break;
			case "betegnelse":
				// The text goes into the held line only. The table is not rewritten and no totals
				// are recalculated.
				if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged && _line_list.Count == 1)
				{
					_line_list[0].Betegnelse = GridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
				}
				break;
			case "leveringsdato":
				if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged && _line_list.Count == 1)
				{
					// A null value gives today's date. A value that DateTime.TryParse cannot read,
					// including DBNull, whose text is empty, gives DateTime.MinValue, because
					// TryParse overwrites the starting value when it fails.
					DateTime delivery_date = new DateTime(2000, 1, 1);
					if (GridLines.ActiveRow.Cells["LeveringsDato"].Value != null)
					{
						DateTime.TryParse(GridLines.ActiveRow.Cells["LeveringsDato"].Value.ToString(), out delivery_date);
					}
					else
					{
						delivery_date = DateTime.Today;
					}
					_line_list[0].LeveringsDato = delivery_date;
				}
				break;
			}
		}
	}
}
