/*
 * Updates one in-memory sales line after each committed cell edit in the order-line grid, then
 * copies that line back into the bound DataTable row. The grid's current row is mirrored by the
 * single element of _line_list, and the order head is read from _head_list[0]. The key of the
 * edited column picks a branch. That branch validates the new value and, when the number changes,
 * fetches item or account data. It then recomputes price, markup, discount, weights and totals and
 * writes the line back. Form fields such as _product, _dt_account, _change_vare, _row_index, the
 * batch and serial codes and the assembly price method keep their values from one call to the
 * next.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.SqlClient;

namespace Landaro.Salg.Forms
{
    ///Appl_component_description [Salgs ordre]
    public partial class sales_order_form : Form
    {
		/// <summary>
		/// Handles the grid's AfterCellUpdate event, so it runs after the grid has accepted a new
		/// value. e.Cell gives the column that changed. The new value is read either from the
		/// active row's cells or from _current_cell, which this method reads but never sets.
		/// Nothing happens unless a cell is active and exactly one line is loaded.
		/// </summary>
		private void GridLines_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Combined with unary plus further down, this sets quantity and delivery quantity to
			// exactly 1 for a newly chosen item or for a text line.
			int _number_one = 1;

			// Resets to the standard price method on every edit. A value left over from an earlier
			// item must not carry into this one; only a new item lookup, or a quantity edit using
			// the line's own item type, may set it otherwise.
			_assemble_product_salesprice_method = Landaro.Utilities.assemble_product_salesprice_method.standard;

			// This default stays in place only when the guard below fails. Inside the guard it is
			// replaced by the type the stored line had before this edit.
			_FakturaLineTypes_before = Landaro.Utilities.FakturaLineTypes.Vare;

			// Every branch works on _line_list[0]. An empty list, or a list holding several lines,
			// therefore turns the edit into a no-op, and this check keeps each [0] access below in
			// range.
			if(GridLines.ActiveCell != null && _line_list.Count == 1)
			{
				// The stored line still holds the type from before the edit, while the grid cell
				// already shows the new choice. The linietype branch compares the two to detect a
				// real change.
				_FakturaLineTypes_before = (Landaro.Utilities.FakturaLineTypes)_line_list[0].LinieType;

				// The cell shows the enum's description text rather than its numeric value, so the
				// text is mapped back through the description lookup.
				_FakturaLineTypes_now = Landaro.Utilities.SystemEnums.GetEnumFromDescription<Landaro.Utilities.FakturaLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);

				// The key is lower-cased before matching, so every case label must be written in
				// lower case, including "varekøbspris" with its 'ø'.
				switch(e.Cell.Column.Key.ToLower())
				{
					case "linietype":
						#region
						// Choosing the type the line already has does nothing. Only a different
						// type rebuilds the line.
						if(_FakturaLineTypes_before != _FakturaLineTypes_now)
						{
							// change_product_to_list rebuilds the line for the new type. Its
							// return value replaces the list entry rather than the entry being
							// edited in place.
							if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Tekst)
							{
								_line_list[0] = change_product_to_list(_line_list[0], Landaro.Utilities.FakturaLineTypes.Tekst);

								// The binding source's current row is looked up in the table, so
								// the write below lands on the same DataRow the grid is showing.
								// The index is kept in the shared _row_index field.
								DataRow row = ((DataRowView)_bs_lines.Current).Row;
								_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

								// The handler is detached for the write-back and re-attached right
								// after it. This keeps the table update from calling back into
								// this method part-way through. Every write-back in this method
								// follows the same detach, write, re-attach order. Leaving out the
								// += would stop all later edits from being handled.
								GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

								// update_datatable_from_sales_line_list copies the list's line
								// into the table row at _row_index.
								if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
								{
								}

								GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

								// For a new line (id 0), or a saved line whose description is
								// empty, focus moves to the Betegnelse cell so the text can be
								// typed straight away.
								if(_line_list[0].id == 0 || (_line_list[0].id != 0 && _line_list[0].Betegnelse == ""))
								{
									Landaro.Utilities.GridFunction.active_row_select_cell(GridLines, null, "Betegnelse");
								}

								Line.Refresh();
							}
							else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Vare)
							{
								// Same rebuild for an item line. Focus stays where it is.
								_line_list[0] = change_product_to_list(_line_list[0], Landaro.Utilities.FakturaLineTypes.Vare);

								DataRow row = ((DataRowView)_bs_lines.Current).Row;
								_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

								GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

								if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
								{
								}

								GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

								Line.Refresh();
							}
							else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Finans)
							{
								// Same rebuild for a finance line. Any other target type matches
								// none of the three branches and leaves the line as it was.
								_line_list[0] = change_product_to_list(_line_list[0], Landaro.Utilities.FakturaLineTypes.Finans);

								DataRow row = ((DataRowView)_bs_lines.Current).Row;
								_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

								GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

								if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
								{
								}

								GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

								Line.Refresh();
							}
						}
						#endregion
						break;

					// The number column is read differently by line type. Item lines look up the
					// product table, finance lines look up accounts further down, and text lines
					// ignore the number.
					case "varenr":
						#region
						if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Vare)
						{
							// The number is read from the cell's display text, not from its Value.
							string _vareNr = GridLines.ActiveRow.Cells["VareNr"].Text;

							// An empty number, or the number the line already holds, ends the
							// branch without any lookup. Retyping the same number therefore keeps
							// every manual change on the line.
							if(_vareNr != "")
							{
								if(_vareNr != _line_list[0].VareNr)
								{
									// One connection serves every database call in this branch,
									// including the price, markup, discount and pick-list calls.
									// It is disposed when the using block ends.
									using(Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
									{
										// _product works as a one-row cache of the last item
										// looked up. The database is queried only when the cache
										// is null, empty, or holds a different number. Example:
										// entering 1001 on two lines in a row fetches once, while
										// entering 1001 and then 1002 fetches twice.
										if(_product != null)
										{
											if(_product.Rows.Count > 0)
											{
												if(_product.Rows[0]["VareNr"].ToString() != _vareNr)
												{
													_product = Landaro.DAL.db_products_func.get_product_by_no(_vareNr, _product_active_if_not_active, conn.da, conn.cn);
												}
											}
											else
											{
												_product = Landaro.DAL.db_products_func.get_product_by_no(_vareNr, _product_active_if_not_active, conn.da, conn.cn);
											}
										}
										else
										{
											_product = Landaro.DAL.db_products_func.get_product_by_no(_vareNr, _product_active_if_not_active, conn.da, conn.cn);
										}

										// An unknown number returns no rows. The branch then ends
										// with the line and the grid left as the user edited them.
										if(_product.Rows.Count > 0)
										{
											// The line stores the number as written in the product
											// row, so from here on the row's form of the number is
											// used rather than the typed text.
											if(_vareNr != _product.Rows[0]["VareNr"].ToString())
												_vareNr = _product.Rows[0]["VareNr"].ToString();

											// The item name is read once here for the remark
											// popup. The description assignment below reads the
											// same column again.
											string _betegnelse2 = _product.Rows[0]["Navn"].ToString();

											bool _vis_popup_bem = false;
											// When VisPopupBem cannot be parsed as a bool, the
											// flag stays false. ShowLineRemarkPopup receives the
											// remark together with that flag.
											bool.TryParse(System.Convert.ToString(_product.Rows[0]["VisPopupBem"]), out _vis_popup_bem);

											string _popup_bem = System.Convert.ToString(_product.Rows[0]["PopupBem"]);

											ShowLineRemarkPopup(_vareNr, _betegnelse2, _popup_bem, _vis_popup_bem);

											// _change_vare marks that the item on a saved line,
											// which already had an item number, is being replaced.
											// This method only ever sets the flag to true and
											// never clears it, so once set it stays in effect for
											// later edits handled here. The "upd" settings below
											// then decide which fields the new item may overwrite.
											if(_line_list[0].id != 0 && !string.IsNullOrEmpty(_line_list[0].VareNr))
												_change_vare = true;

											// The number is stored before the block below, so the
											// markup and price-book lookups further down already
											// use the new item.
											_line_list[0].VareNr = _vareNr;

											// Item data is copied only when the line has no
											// description yet or the item is being replaced. A
											// line that already has a description typed in keeps
											// its quantities, prices and texts.
											if(_line_list[0].Betegnelse == "" || _change_vare)
											{
												// int.TryParse overwrites the -1 with 0 when parsing
												// fails, so both unparsable text and a stored zero
												// or negative value end up at the default location.
												int _location = -1;

												int.TryParse(_product.Rows[0]["Lokation"].ToString(), out _location);

												if(_location <= 0) //ikke et tal
													_location = Landaro.Parameters.inventory_settings.default_location;

												// A null cost column is read as 0. The list-price
												// discount column below is handled the same way.
												decimal _std_price = 0.00M;

												if(_product.Rows[0]["StdKost"] != DBNull.Value)
													_std_price = (decimal)_product.Rows[0]["StdKost"];

                                                // The value read here is later stored as the line's
                                                // list_price, taken from StdKostDiscount.
                                                decimal _list_price_discount = 0.00M;

                                                if (_product.Rows[0]["StdKostDiscount"] != DBNull.Value)
                                                    _list_price_discount = (decimal)_product.Rows[0]["StdKostDiscount"];

                                                // Each guarded field follows the same rule. It is
                                                // always set for a first item, and on replacement
                                                // only if its own setting allows it. Example: with
                                                // quantity_field_upd off, replacing the item on a
                                                // saved line of 5 keeps Antal at 5, while a first
                                                // choice sets it to 1.
                                                if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.quantity_field_upd))
                                                    _line_list[0].Antal = +_number_one;

                                                // Delivery-now quantity is set independently of
                                                // Antal, under its own setting.
                                                if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.delivery_now_field_upd))
                                                    _line_list[0].LevAntal = +_number_one;


                                                // The location is stored as text from the parsed
                                                // number or the default chosen above.
                                                if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.location_field_upd))
                                                    _line_list[0].Lokation = _location.ToString();

                                                // The description follows the item name unless a
                                                // replacement is blocked by description_field_upd.
                                                if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.description_field_upd))
                                                    _line_list[0].Betegnelse = _product.Rows[0]["Navn"].ToString();

                                                // The remark is replaced without a setting check,
                                                // even when the item is being replaced.
                                                _line_list[0].remark = _popup_bem;

                                                // On a replacement with description_field_upd off,
                                                // an empty description would stay empty, so it is
                                                // filled from the item name anyway.
                                                if (_change_vare)
                                                {
                                                    if (_line_list[0].Betegnelse == "")
                                                        _line_list[0].Betegnelse = _product.Rows[0]["Navn"].ToString();
                                                }

                                                // The cost price comes from the StdKost column, with
                                                // 0 when that column is null.
                                                if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.cost_price_upd))
                                                    _line_list[0].VareKøbsPris = _std_price;

                                                // The unit is taken from the Enhedsalg column.
                                                if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.line_column_unit_upd))
													_line_list[0].Enhed = _product.Rows[0]["Enhedsalg"].ToString();

                                                // The list price is set under its own setting, from
                                                // StdKostDiscount.
                                                if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.list_price_upd))
                                                    _line_list[0].list_price = _list_price_discount;
                                            }

											// These values are copied for every found item,
											// whether or not the block above ran. Group, VAT code,
											// item type, stock code and excise tax therefore
											// always follow the new item.
											int _novar_prodgrp = 0;
											int.TryParse(_product.Rows[0]["Gruppe"].ToString(), out _novar_prodgrp);

											// short.TryParse overwrites the -1 with 0 when parsing
											// fails, so an unparsable VareType reaches the
											// item-type cast below as 0.
											short _novar_varetype = -1;
											short.TryParse(_product.Rows[0]["VareType"].ToString(), out _novar_varetype);

											// Excise per unit defaults to 0 when the column is
											// empty or not numeric.
											decimal _excise_tax_pr_unit = 0.00M;
											decimal.TryParse(_product.Rows[0]["excise_tax"].ToString(), out _excise_tax_pr_unit);

											// The form's no-excise option zeroes the per-unit
											// excise for this line, whatever the item says.
											if(rb_no_excise_tax.Checked)
												_excise_tax_pr_unit = 0.00M;

											// As with the item type, a failed parse stores 0 here,
											// not -1, and 0 takes the head's VAT percentage below.
											int _novar_salgsmomskode = -1;
											int.TryParse(_product.Rows[0]["Salgsmomskode"].ToString(), out _novar_salgsmomskode);

											// The stock code defaults to 0 when unparsable.
											int _novar_lagerkode = 0;
											int.TryParse(_product.Rows[0]["Lagerkode"].ToString(), out _novar_lagerkode);

											_line_list[0].LagerKode = _novar_lagerkode;
											_line_list[0].VareMomsKode = _novar_salgsmomskode;
											_line_list[0].Varetype = _novar_varetype;
											_line_list[0].AfgiftPrEnhedRV = _excise_tax_pr_unit;
											_line_list[0].VareGruppe = _novar_prodgrp;

											if(_line_list[0].VareMomsKode == 0)
											{
												_line_list[0].MomsPct = _head_list[0].MomsPct;
											}
											else if(_line_list[0].VareMomsKode == 1)
											{
												_line_list[0].MomsPct = _head_list[0].MomsPct;
											}
											else
											{
												_line_list[0].MomsPct = 0.00M;
											}
											//--VarPrisSalg-----
											_assemble_product_salesprice_method = Landaro.Utilities.assemble_product_salesprice_method.standard;

											decimal _pris = 0.00M; // kunde valuta
											decimal _prisrv = 0.00M; // DKK valuta

											// The parsed VareType is reused both to choose the
											// price method here and for the production check
											// further down.
											Landaro.Utilities.LagerVareTyper _novar_vare_type = (Landaro.Utilities.LagerVareTyper)_novar_varetype;

											// Only assembled items read the price method from
											// inventory settings. They also record their own
											// number as the line's main item number.
											if(_novar_vare_type == Landaro.Utilities.LagerVareTyper.Læg_delvarer_sammen)
											{
												_assemble_product_salesprice_method = (Landaro.Utilities.assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;

												_line_list[0].HovedVareNr = _vareNr;
											}
											else
											{
												_assemble_product_salesprice_method = Landaro.Utilities.assemble_product_salesprice_method.standard;
											}

											// With the is_zero method no price lookup runs and
											// both prices stay 0. Any other method asks
											// GetPriceItem using the customer's price code, the
											// exchange rate, the line's VAT percentage and the
											// cached product rows.
											if(_assemble_product_salesprice_method != Landaro.Utilities.assemble_product_salesprice_method.is_zero)
											{
												// GetPriceItem returns one price and hands back the
												// other through the out parameter _prisrv.
												decimal _calc_price = Landaro.Functions.GlobalFunctionsFunc.GetPriceItem(_vareNr, _head_list[0].DebPrisKode, _valuta_kurs, _valuta_label, (decimal)_line_list[0].MomsPct, out _prisrv, _product, Landaro.Utilities.GlobalVar.round_decimals_to, conn.da);

												decimal.TryParse(_calc_price.ToString(), out _pris);
											}
											else
											{
												_prisrv = 0.00M;
												_pris = 0.00M;
											}

											// Price is written only for a first item, or on a
											// replacement when price_field_upd allows it. Later
											// steps may still overwrite it.
											if(!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.price_field_upd))
											{
												_line_list[0].Pris = _pris;
												_line_list[0].PrisRV = _prisrv;
											}

											// The line's dimension always follows the order head.
											_line_list[0].Dim = _head_list[0].Dim;
																						
											// The head rate is converted through its string form.
											// A null or unparsable rate leaves 0, which makes a
											// price-book price below give a PrisRV of 0.
											decimal _order_valuta_kurs = 0.00M;
											decimal.TryParse(System.Convert.ToString(_head_list[0].Kurs), out _order_valuta_kurs);

											// _product_avance carries the markup from the customer
											// lookups into the price decision further down.
											decimal _product_avance = 0M;

											// The markup and price-book lookups run only when a
											// price is calculated at all. With is_zero both are
											// skipped.
											if(_assemble_product_salesprice_method != Landaro.Utilities.assemble_product_salesprice_method.is_zero)
											{
												if(Landaro.Utilities.LicenseUtils.ModAvance)
												{
													// GetFromAvance fills _product_avance by ref for
													// this item, customer and quantity. Together, the
													// two branches below copy any non-zero result into
													// the line, while a result of 0 leaves the line's
													// markup untouched.
													Landaro.Functions.ItemCustAvance.GetFromAvance(_line_list[0].VareNr, System.Convert.ToString(_head_list[0].FakKundeNr), (decimal)_line_list[0].Antal, _valuta_label, ref _product_avance, conn.cn, conn.da);

													if(_line_list[0].avance == 0M && _product_avance != 0M)
													{
														_line_list[0].avance = _product_avance;
													}
													else if(_line_list[0].avance != 0M && _product_avance != 0M)
													{
														if(_product_avance != _line_list[0].avance)
															_line_list[0].avance = _product_avance;
													}
												}

												// The price-book lookup only runs when that module
												// is licensed.
												if(Landaro.Utilities.LicenseUtils.ModPriceBook)
												{
													// GetFromDiscount returns three values by ref. As
													// used below, these are an amount subtracted from
													// the price, a fixed price that replaces it, and a
													// percentage used as the line discount.
													decimal discount_pris = 0M;
													decimal discount_price = 0M;
													decimal discount_pct = 0M;

													Landaro.Functions.ItemCustDiscount.GetFromDiscount(_line_list[0].VareNr, System.Convert.ToString(_head_list[0].FakKundeNr), (decimal)_line_list[0].Antal, _valuta_label, ref discount_pris, ref discount_price, ref discount_pct, conn.da);

													//std_disc
													if(discount_price != 0M && _line_list[0].Pris > 0)
													{
														_line_list[0].Pris = _line_list[0].Pris - (decimal)discount_price;
													}
                                                        
													//std_price2
													if(discount_pris != 0M)
													{
														_line_list[0].Pris = discount_pris;
														_line_list[0].PrisRV = discount_pris * (_order_valuta_kurs / 100);
														
														// cal_avance_from picks the base for the markup,
														// either cost price or list price. The markup is
														// (PrisRV / base - 1) * 100, so 125 over a base of
														// 100 gives 25. A base of 0 stores 999999.99 instead
														// of dividing, and any other setting leaves the
														// markup unchanged.
														if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
														{
															if(_line_list[0].VareKøbsPris > 0)
																_product_avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1) * 100;
															else
																_product_avance = 999999.99M;
														}
														else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
														{
															if(_line_list[0].list_price > 0)
																_product_avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1) * 100;
															else
																_product_avance = 999999.99M;
														}
													}

													// A discount percentage already on the line wins.
													// The price-book percentage only fills in a zero.
													if(_line_list[0].RabatPct == 0 && discount_pct != 0M)
													{
														_line_list[0].RabatPct = discount_pct;
													}
												}
											}

											// Markup and price are linked in both directions. With
											// no markup from the lookups, the markup is derived
											// from the current prices. With a non-zero markup, the
											// price is derived from the markup instead.
											if(_product_avance == 0M)
											{
												// Same formula and 999999.99 fallback as in the
												// price-book step.
												if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
												{
													if(_line_list[0].VareKøbsPris > 0)
														_product_avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1) * 100;
													else
														_product_avance = 999999.99M;
												}
												else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
												{
													if(_line_list[0].list_price > 0)
														_product_avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1) * 100;
													else
														_product_avance = 999999.99M;
												}
											}
											else if(_product_avance != 0M)
											{
												// CalcNewPriceAvance works from the markup and the
												// chosen base and returns prices through _pris and
												// _prisrv. When the setting matches neither option,
												// or the base is 0, the call is skipped and _pris
												// and _prisrv still hold the GetPriceItem values.
												if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0)
												{
													//rounding avance
													decimal _rouund_price = 0M;

													// _rouund_price is passed as 0 in every call in this
													// method.
													Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref _product_avance, _rouund_price, (decimal)_line_list[0].VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref _pris, ref _prisrv);
												}
												else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0)
												{
													//rounding avance
													decimal _rouund_price = 0M;

													// Same call, with the list price as the base.
													Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref _product_avance, _rouund_price, (decimal)_line_list[0].list_price, _valuta_kurs_decimal, _valuta_label, ref _pris, ref _prisrv);
												}

												// A zero result price also clears the markup, so a
												// price of 0 is stored with a markup of 0.
												if(_pris == 0M)
													_product_avance = 0M;

												// Pris and PrisRV are overwritten here without the
												// price_field_upd check. A non-zero markup therefore
												// decides the final price over the price-book steps
												// above.
												_line_list[0].Pris = _pris;
												_line_list[0].PrisRV = _prisrv;
											}

											// Whichever path ran, its markup is stored on the line
											// here.
											_line_list[0].avance = _product_avance;

											// _own_production stays 0 when the column is null or
											// unparsable, and that keeps the production dialogs
											// below closed.
											int _own_production = 0;

											if(_product.Rows[0]["own_production"] != DBNull.Value)
												int.TryParse(_product.Rows[0]["own_production"].ToString(), out _own_production);

											// The production dialogs appear only when the
											// production module is licensed, and only for
											// bill-of-material items marked as own production. Two
											// settings switch on a category chooser and a
											// part-list prompt, and both can run one after the
											// other.
											if(Landaro.Utilities.LicenseUtils.ModProduktion_2)
											{
												//mps_show_choice_form
												if(_novar_vare_type == Landaro.Utilities.LagerVareTyper.Stykliste)
												{
													if(_own_production == 1)
													{
														if(Landaro.Parameters.mps_settings.own_production_category_popup)
														{
															// An empty category number is passed on when the
															// entrie column is null.
															string entryNrCategory = "";

															if(_product.Rows[0]["entrie"] != DBNull.Value)
																entryNrCategory = _product.Rows[0]["entrie"].ToString();

															Landaro.Utilities.table_entries.Item_Entrie _item_entrie = new Landaro.Utilities.table_entries.Item_Entrie();

															// A production_variant of 0 in the returned category
															// skips the chooser.
															_item_entrie = Landaro.Utilities.table_entries.item_entrie.get_entrie(entryNrCategory);

															if(_item_entrie.production_variant != 0)
															{
																// The lines are recalculated and written to the grid
																// before the chooser opens, so the dialog works from
																// current figures.
																bool item_is_calc = Landaro.Functions.module_functions.calc_sales_lines(_head_list, _line_list, Landaro.Utilities.GlobalVar.round_decimals_to, true, true);

																DataRow row_calc = ((DataRowView)_bs_lines.Current).Row;
																_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row_calc);

																GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

																if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
																{
																}

																GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

																Line.Refresh();

																// UpdateData commits pending grid changes to the
																// bound data before the modal dialog takes over.
																GridLines.UpdateData();

																decimal calcule_item_costprice = 0M;
																decimal calcule_item_sales_price = 0M;

																decimal new_costprice = 0M;
																decimal new_sales_price = 0M;

																string new_item_name = "";

																bool data_after_calc = false;

																Landaro.Functions.mps_category_choose _form_item_choose;
																// The chooser receives the variant settings, the
																// item name and number, and the order and line ids.
																// It is shown modally.
																_form_item_choose = new Landaro.Functions.mps_category_choose(Landaro.Utilities.variant_type.product, _item_entrie.production_variant, _product.Rows[0]["Navn"].ToString(), _item_entrie.production_variant_item_name, _line_list[0].VareNr, _head_list[0].id, _line_list[0].id);
																_form_item_choose.ShowDialog();

																// Only an OK result is processed. Cancelling leaves
																// data_after_calc false, so neither the stored pick
																// list nor the line's prices change.
																if(_form_item_choose.DialogResult == DialogResult.OK)
																{
																	data_after_calc = false;

																	foreach(Landaro.Utilities.Enities.mps_class.mps_sales_pick_list_class mpsLine in _form_item_choose._mps_Sales_Pick_List_List)
																	{
																		// A pick-list line counts as changed when its item
																		// number differs from the one it started with. The
																		// first difference ends the scan.
																		if(mpsLine.VareNr != mpsLine.VareNr_org) //every change here
																		{
																			data_after_calc = true;
																			break;
																		}
																	}

																	// _has_data_when_opened decides what an unchanged
																	// list means. If stored lines existed, they are
																	// deleted for this order and line. If nothing was
																	// stored, an unchanged list writes nothing.
																	if(_form_item_choose._has_data_when_opened)
																	{
																		if(data_after_calc)
																		{
																			// Every update and insert runs inside one tracked
																			// transaction. The transaction is committed only if
																			// every line succeeds.
																			Landaro.Functions.DBTransactionTracking.StartTracking();

																			bool item_ok = true;

																			// Lines with an id are updated and lines with id 0
																			// are inserted. The first failure stops the loop.
																			foreach(Landaro.Utilities.Enities.mps_class.mps_sales_pick_list_class mpsLine in _form_item_choose._mps_Sales_Pick_List_List)
																			{
																				if(mpsLine.id != 0) //update
																				{
																					if(!Landaro.DAL.db_mps_func.update_mps_sales_pick_list(mpsLine))
																					{
																						item_ok = false;
																						break;
																					}
																				}
																				else //create
																				{
																					if(!Landaro.DAL.db_mps_func.create_mps_sales_pick_list(mpsLine))
																					{
																						item_ok = false;
																						break;
																					}
																				}
																			}

																			if(item_ok)
																				Landaro.Functions.DBTransactionTracking.CommitTransAction();
																			else
																			{
																				// A failure rolls back the whole transaction and
																				// shows a message.
																				Landaro.Functions.DBTransactionTracking.RollBackTracking();

																				Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Fejl gemme stykliste i database", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
																			}

																			// Cost, sales price and the chosen variant name are
																			// read from the dialog after the save, and the name
																			// becomes the line's description.
																			calcule_item_costprice = _form_item_choose._cost_price_after_calc;
																			calcule_item_sales_price = _form_item_choose._sales_price_after_calc;

																			new_item_name = _form_item_choose.lValgtVariants.Text;

																			_line_list[0].Betegnelse = new_item_name;
																		}
																		else
																		{
																			// The delete is keyed by order id and line id and
																			// uses this branch's data adapter.
																			if(!Landaro.DAL.db_mps_func.delete_mps_sales_pick_list(_head_list[0].id, _line_list[0].id, conn.da))
																				Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Fejl ved sletning af mps salgslinje stykliste!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
																		}
																	}
																	else
																	{
																		// Same save sequence for the case where nothing was
																		// stored when the dialog opened.
																		if(data_after_calc)
																		{
																			Landaro.Functions.DBTransactionTracking.StartTracking();

																			bool item_ok = true;

																			foreach(Landaro.Utilities.Enities.mps_class.mps_sales_pick_list_class mpsLine in _form_item_choose._mps_Sales_Pick_List_List)
																			{
																				if(mpsLine.id != 0) //update
																				{
																					if(!Landaro.DAL.db_mps_func.update_mps_sales_pick_list(mpsLine))
																					{
																						item_ok = false;
																						break;
																					}
																				}
																				else //create
																				{
																					if(!Landaro.DAL.db_mps_func.create_mps_sales_pick_list(mpsLine))
																					{
																						item_ok = false;
																						break;
																					}
																				}
																			}

																			if(item_ok)
																				Landaro.Functions.DBTransactionTracking.CommitTransAction();
																			else
																			{
																				Landaro.Functions.DBTransactionTracking.RollBackTracking();

																				Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Fejl gemme stykliste i database", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
																			}

																			calcule_item_costprice = _form_item_choose._cost_price_after_calc;
																			calcule_item_sales_price = _form_item_choose._sales_price_after_calc;

																			new_item_name = _form_item_choose.lValgtVariants.Text;

																			_line_list[0].Betegnelse = new_item_name;
																		}
																	}
																}

																// The dialog is disposed only after all its
																// properties have been read.
																_form_item_choose.Dispose();

																bool need_recalc = false;

																// Only a changed list can alter prices. Cost and
																// sales price are compared with the dialog's
																// calculated values, each difference is copied, and
																// any copy triggers a second recalculation.
																if(data_after_calc)
																{
																	//there was a change in the list but was it standard
																	decimal _new_now = 0.0M;

																	// The nullable values are read through their string
																	// form. A null value counts as 0 in the comparison.
																	if(_line_list[0].VareKøbsPris != null)
																		decimal.TryParse(_line_list[0].VareKøbsPris.ToString(), out _new_now);

																	if(_new_now != calcule_item_costprice)
																	{
																		_line_list[0].VareKøbsPris = calcule_item_costprice;
																		need_recalc = true;
																	}

																	decimal _new_sale_now = 0.0M;

																	if(_line_list[0].Pris != null)
																		decimal.TryParse(_line_list[0].Pris.ToString(), out _new_sale_now);

																	if(_new_sale_now != calcule_item_sales_price)
																	{
																		_line_list[0].Pris = calcule_item_sales_price;
																		need_recalc = true;
																	}
																}

																if(need_recalc)
																	item_is_calc = Landaro.Functions.module_functions.calc_sales_lines(_head_list, _line_list, Landaro.Utilities.GlobalVar.round_decimals_to, true, true);

																// This second write-back runs whether or not
																// anything changed, so the grid shows the line as it
																// stands after the chooser.
																GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

																if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
																{
																}

																GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

																Line.Refresh();

																GridLines.UpdateData();
															}
														}

														// The part-list prompt asks first, and only Yes
														// opens the pick-list form.
														if(Landaro.Parameters.mps_settings.own_production_part_popup)
														{
															if(Landaro.Utilities.MessageBoxLandaroUtil.Show("Egenproduktion", "Varenummer " + _vareNr + " er sat som egenproduktion med variabel stykliste!\n\nVil du ændre stykliste indhold nu?"
																, MessageBoxButtons.YesNo
																, MessageBoxIcon.Question) == DialogResult.Yes)
															{
																// The form receives the item number and order id,
																// with 0 as its third argument.
																Landaro.Produktion.mps_sales_pick_list_form form_mps = new Landaro.Produktion.mps_sales_pick_list_form(_line_list[0].VareNr, _head_list[0].id, 0);

																// With OK, the edited list is copied into
																// _mps_salesline_pick_list only when the form
																// reports a change. An unchanged list shows a notice
																// and leaves an empty list.
																if(form_mps.ShowDialog() == DialogResult.OK)
																{
																	if(form_mps._list_is_changed)
																	{
																		_mps_salesline_pick_list = new List<Landaro.Utilities.Enities.mps_class.mps_sales_pick_list_class>(form_mps._mps_Sales_Pick_List_List);
																	}
																	else if(!form_mps._list_is_changed)
																	{
																		Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Styklisten er IKKE ændret i forhold til standard\n\nVariabel stykliste gemme ikke!"
																			, MessageBoxButtons.OK
																			, MessageBoxIcon.Asterisk);

																		_mps_salesline_pick_list = new List<Landaro.Utilities.Enities.mps_class.mps_sales_pick_list_class>();
																	}
																}
																else// dialog esc
																{
																	// On cancel the list is still scanned for changed
																	// item numbers. If any changed, the user decides
																	// whether to keep the list or empty it. With no
																	// changes, _mps_salesline_pick_list keeps its
																	// earlier contents.
																	bool mpsIsChange = false;

																	foreach(Landaro.Utilities.Enities.mps_class.mps_sales_pick_list_class mpsLine in form_mps._mps_Sales_Pick_List_List)
																	{
																		if(mpsLine.VareNr != mpsLine.VareNr_org) //every change here
																			mpsIsChange = true;
																	}

																	if(mpsIsChange)
																	{
																		if(Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Stykliste er ændret i forhold til standard\n\nVil du gemme denne ændring?"
																			, MessageBoxButtons.YesNo
																			, MessageBoxIcon.Question) == DialogResult.Yes)
																		{
																			_mps_salesline_pick_list = new List<Landaro.Utilities.Enities.mps_class.mps_sales_pick_list_class>(form_mps._mps_Sales_Pick_List_List);
																		}
																		else
																		{
																			_mps_salesline_pick_list = new List<Landaro.Utilities.Enities.mps_class.mps_sales_pick_list_class>();
																		}
																	}
																}

																// The pick-list form is disposed after its list has
																// been copied.
																form_mps.Dispose();
															}
														}
													}
												}
											}
											//-----------------

											if(Landaro.Utilities.LicenseUtils.ModBatchSerie)
											{
												_item_batch_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;
												_item_batch_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;

												short batchKode = 0;

												// An unparsable BatchKode gives 0, which is stored
												// on the line as the text "0".
												short.TryParse(_product.Rows[0]["BatchKode"].ToString(), out batchKode);

												_line_list[0].BatchNr = batchKode.ToString();

												_item_batch_no_code = (Landaro.Utilities.LagerBatch_SerieNrkoder)batchKode;

												_item_serie_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;
												_item_serie_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;

												short serieKode = 0;

												// The serial code is parsed the same way, and an
												// unparsable value gives 0.
												short.TryParse(_product.Rows[0]["SerieNrKode"].ToString(), out serieKode);

												_line_list[0].SnBnKode = serieKode;

												_item_serie_no_code = (Landaro.Utilities.LagerBatch_SerieNrkoder)serieKode;
											}
											else
											{
												_item_batch_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;
												_item_batch_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;

												short batchKode = 0;

												_line_list[0].BatchNr = batchKode.ToString();

												_item_serie_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;
												_item_serie_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;

												short serieKode = 0;

												_line_list[0].SnBnKode = serieKode;
											}

											// Weights scale the per-unit values by the quantity.
											// Example: Antal 3 at 2.5 per unit gives a net weight
											// of 7.5. A null or unparsable column counts as 0.
											decimal field_antal_decimal = 0.00M;
											decimal field_weihgt_decimal = 0.00M;
											decimal field_gross_weihgt_decimal = 0.00M;

											// Antal is read after the guarded quantity assignment
											// above, so a replacement with quantity_field_upd off
											// uses the old quantity.
											decimal.TryParse(System.Convert.ToString(_line_list[0].Antal), out field_antal_decimal);

											decimal.TryParse(System.Convert.ToString(_product.Rows[0]["VaegtPrEnhed"]), out field_weihgt_decimal);
											decimal.TryParse(System.Convert.ToString(_product.Rows[0]["GrossWeightPerUnit"]), out field_gross_weihgt_decimal);

											// Gross weight is computed the same way from
											// GrossWeightPerUnit.
											_line_list[0].NetWeight = field_antal_decimal * field_weihgt_decimal;
											_line_list[0].GrossWeight = field_antal_decimal * field_gross_weihgt_decimal;

											//pris_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);

											//excise_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);

											//moms_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

											//---------------------------------
											DataRow row = ((DataRowView)_bs_lines.Current).Row;
											// Every branch recomputes the totals above in the same
											// order: line total, then excise using the head, then
											// VAT. The row index is then looked up again because
											// the current row may have moved during the dialogs.
											_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

											GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

											if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
											{
											}

											GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

											Line.Refresh();
										}
										else
										{
										}
									}
								}
								else
								{
								}
							}
							else
							{
							}
						}
						else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Finans)
						{
							#region
							// On a finance line, the number typed into the item-number cell is
							// treated as an account number.
							string _vareNr = GridLines.ActiveRow.Cells["VareNr"].Text;

							if(_vareNr != "")
							{
								if(_vareNr != _line_list[0].VareNr)
								{
									// _dt_account caches the last account lookup in the same way
									// _product caches the last item.
									if(_dt_account != null)
									{
										if(_dt_account.Rows.Count > 0)
										{
											if(_dt_account.Rows[0]["KontoNr"].ToString() != _vareNr)
											{
												_dt_account = GetFinansData(_vareNr);
											}
										}
										else
										{
											_dt_account = GetFinansData(_vareNr);
										}
									}
									else
									{
										_dt_account = GetFinansData(_vareNr);
									}

									// Only an exact single match is used. No match or several rows
									// leave the line as edited.
									if(_dt_account.Rows.Count == 1)//find account
									{
										// The line stores the account number as written in the
										// account row.
										if(_vareNr != _dt_account.Rows[0]["KontoNr"].ToString())
											_vareNr = _dt_account.Rows[0]["KontoNr"].ToString();

										// Unlike item lines, any saved finance line counts as a
										// replacement, even if it had no number before.
										if(_line_list[0].id != 0)
											_change_vare = true;

										_line_list[0].VareNr = _vareNr;

										// An account carries no stock data, so location, unit,
										// cost price and list price are cleared. Each is guarded
										// by the same upd settings used for items.
										if(_line_list[0].Betegnelse == "" || _change_vare)
										{
											if(!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.description_field_upd))
												_line_list[0].Betegnelse = _dt_account.Rows[0]["Beskrivelse"].ToString();

                                            if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.location_field_upd))
                                                _line_list[0].Lokation = "";

                                            if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.line_column_unit_upd))
                                                _line_list[0].Enhed = "";


                                            if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.cost_price_upd))
                                                _line_list[0].VareKøbsPris = 0.00M;

                                            if (!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.list_price_upd))
                                                _line_list[0].list_price = 0.00M;
                                        }

										// Item type, excise and stock code are always 0 on finance
										// lines.
										short _novar_varetype = 0;

										decimal _excise_tax_pr_unit = 0.00M;

										int _novar_moms_type = 2;

										int _tax_code = 0;

										// The account's tax_code is read through its string form,
										// and an unparsable or null value gives 0.
										int.TryParse(System.Convert.ToString(_dt_account.Rows[0]["tax_code"]), out _tax_code);

										// Tax code data is fetched for that code. When the result
										// is null, the default above stays.
										Landaro.Utilities.Enities.tax_code_class.tax_code_data _tax_code_data = Landaro.Functions.GlobalFunctionsFunc.GetTaxCodeData(_tax_code, true, false);//tax0,notall0

										if(_tax_code_data != null)
										{
											int.TryParse(System.Convert.ToString(_tax_code_data.vat_type), out _novar_moms_type);

											// The final code comes from this chain. vat_type 2
											// gives code 0, vat_type 1 gives 1, and anything else
											// gives 2. Example: vat_type 2 gives code 0 and the
											// head's VAT percentage, while vat_type 3 gives code 2
											// and 0 percent.
											if(_tax_code_data.vat_type == 2) //no_vat
												_novar_moms_type = 0; //salgsmomskode = 0
											else if(_tax_code_data.vat_type == 1) //salgsmomskode = 1
												_novar_moms_type = 1; //salgsmomskode = 1
											else
												_novar_moms_type = 2; //salgsmomskode = 2
										}

										int _novar_lagerkode = 0;

										_line_list[0].LagerKode = _novar_lagerkode;
										_line_list[0].VareMomsKode = _novar_moms_type;
										_line_list[0].Varetype = _novar_varetype;
										_line_list[0].AfgiftPrEnhedRV = _excise_tax_pr_unit;
										// The dimension follows the order head, as on item lines.
										_line_list[0].Dim = _head_list[0].Dim;

										if(_line_list[0].VareMomsKode == 0)
										{
											_line_list[0].MomsPct = _head_list[0].MomsPct;
										}
										else if(_line_list[0].VareMomsKode == 1)
										{
											_line_list[0].MomsPct = _head_list[0].MomsPct;
										}
										else
										{
											_line_list[0].MomsPct = 0.00M;
										}

										//--VarPrisSalg-----
										_assemble_product_salesprice_method = Landaro.Utilities.assemble_product_salesprice_method.standard;

										decimal _pris = 0.00M; // kunde valuta
										decimal _prisrv = 0.00M; // DKK valuta

										// Finance lines start at price 0. On a replacement with
										// price_field_upd off, the old price stays.
										if(!_change_vare || (_change_vare && Landaro.Parameters.sales_settings.price_field_upd))
										{
											_line_list[0].Pris = _pris;
											_line_list[0].PrisRV = _prisrv;
										}

										// Markup and discount are cleared first, and then the
										// markup is recalculated. With cost_price as the base and
										// the cost price cleared above, that gives 999999.99.
										decimal _product_avance = 0.00M;
										_line_list[0].avance = _product_avance;

										//--RabatPct---------
										decimal _discount_pct = 0M;
										_line_list[0].RabatPct = _discount_pct;

										if(_product_avance == 0.00M)
										{
											if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
											{
												if(_line_list[0].VareKøbsPris > 0)
													_product_avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1) * 100;
												else
													_product_avance = 999999.99M;
											}
											else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
											{
												if(_line_list[0].list_price > 0)
													_product_avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1) * 100;
												else
													_product_avance = 999999.99M;
											}
										}

										_line_list[0].avance = _product_avance;

										if(Landaro.Utilities.LicenseUtils.ModBatchSerie)
										{
											_item_batch_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;
											_item_batch_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;

                                            short batchKode = 0;

                                            // BatchNr is the text "0" whether or not the module is
                                            // licensed.
                                            _line_list[0].BatchNr = "0";

                                            _item_batch_no_code = (Landaro.Utilities.LagerBatch_SerieNrkoder)batchKode;

                                            _item_serie_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;
                                            _item_serie_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;

                                            short serieKode = 0;

                                            _line_list[0].SnBnKode = serieKode;

                                            _item_serie_no_code = (Landaro.Utilities.LagerBatch_SerieNrkoder)serieKode;
										}
										else
										{
											_item_batch_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;
											_item_batch_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;

											_line_list[0].BatchNr = "0";

											_item_serie_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;
											_item_serie_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;

											short serieKode = 0;

											_line_list[0].SnBnKode = serieKode;
										}

										//pris_discount_calc
										Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);

										//excise_discount_calc
										Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);

										//moms_discount_calc
										Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

										//----------------------
										DataRow row = ((DataRowView)_bs_lines.Current).Row;
										// Totals are recomputed in the usual order, then the line
										// is written back to the current row.
										_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

										GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

										if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
										{

										}

										GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

										Line.Refresh();
									}
									else
									{

									}
								}
								else
								{

								}
							}
							else
							{
							}
							#endregion
						}
						#endregion
						break;

					case "antal":
						#region
						// Quantity edits are checked against the amount already on delivery notes
						// (FlgseddelAntal) before anything is stored.
						if(GridLines.ActiveRow != null)
						{
							if(GridLines.ActiveRow.DataChanged == true && _line_list.Count == 1)
							{
								decimal active_cell_value = 0.00M;

								// A value that does not parse counts as 0 and is refused further
								// down.
								decimal.TryParse(_current_cell.Value.ToString(), out active_cell_value);

								decimal field_quantity_db = 0.00M;

								decimal.TryParse(_line_list[0].Antal.ToString(), out field_quantity_db);

								decimal field_delivery_quantity_db = 0.00M;

								decimal.TryParse(_line_list[0].FlgseddelAntal.ToString(), out field_delivery_quantity_db);

								bool valid = true;

								// Once something has been delivered, any negative entry is below
								// the delivered amount and is refused, and so is a positive entry
								// below it. Example: with 3 delivered, 2 is refused and the cell
								// returns to the stored quantity, while 5 is accepted.
								if(field_delivery_quantity_db > 0)
								{
									if(active_cell_value < 0)//opret_faq
									{
										if(active_cell_value < field_delivery_quantity_db)
										{
											valid = false;

											Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Antal kan ikke ændre < leveret!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

											// Shift+Tab sends focus back to the previous cell. The
											// cell is then given the stored quantity again.
											SendKeys.Send("+{TAB}");
											_current_cell.Value = field_quantity_db;
										}
									}
									else if(active_cell_value > 0) //retur faq
									{
										if(active_cell_value < field_delivery_quantity_db)
										{
											valid = false;

											Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Antal kan ikke ændre < leveret!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

											SendKeys.Send("+{TAB}");
											_current_cell.Value = field_quantity_db;
										}
									}
								}

								if(valid)
								{
									// Zero is refused in the else branch at the end. An unchanged
									// value skips all recalculation.
									if(active_cell_value != 0)
									{
										if(active_cell_value != _line_list[0].Antal)
										{
											// A text line ignores the typed value and keeps
											// quantity and delivery at 1.
											if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Tekst)
											{
												_line_list[0].Antal = +_number_one;
												_line_list[0].LevAntal = +_number_one;
											}
											else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Vare)
											{
												// Delivery now is the new quantity minus what is
												// already on delivery notes. Example: Antal 10 with
												// 4 delivered gives 6.
												_line_list[0].Antal = active_cell_value;

												_line_list[0].LevAntal = active_cell_value - _line_list[0].FlgseddelAntal;

												using(Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
												{
													decimal prodAvance = 0.00M;
													// A local rate read from the head is used for the
													// price-book conversion, while the markup-to-price
													// call below uses the form's _valuta_kurs_decimal.
													decimal _valuta_kurs = 0.00M;

													decimal.TryParse(System.Convert.ToString(_head_list[0].Kurs), out _valuta_kurs);

													// Only assembled items change the price method here.
													// Other items keep the standard value set when the
													// method starts.
													if((Landaro.Utilities.LagerVareTyper)_line_list[0].Varetype == Landaro.Utilities.LagerVareTyper.Læg_delvarer_sammen)
														_assemble_product_salesprice_method = (Landaro.Utilities.assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;

													// Markup and price book are looked up again because
													// both calls take the new quantity.
													if(_assemble_product_salesprice_method != Landaro.Utilities.assemble_product_salesprice_method.is_zero)
													{
														if(Landaro.Utilities.LicenseUtils.ModAvance)
														{
															Landaro.Functions.ItemCustAvance.GetFromAvance(_line_list[0].VareNr, System.Convert.ToString(_head_list[0].FakKundeNr), (decimal)_line_list[0].Antal, _valuta_label, ref prodAvance, conn.cn, conn.da);

															if(_line_list[0].avance == 0.00M && prodAvance != 0M)
															{
																_line_list[0].avance = prodAvance;
															}
															else if(_line_list[0].avance != 0.00M && prodAvance != 0M)
															{
																if(prodAvance != _line_list[0].avance)
																{
																	_line_list[0].avance = prodAvance;
																}
															}
														}

														if(Landaro.Utilities.LicenseUtils.ModPriceBook)
														{
															decimal discount_pris = 0M;
															decimal discount_price = 0M;
															decimal discount_pct = 0M;

															Landaro.Functions.ItemCustDiscount.GetFromDiscount(_line_list[0].VareNr, System.Convert.ToString(_head_list[0].FakKundeNr), (decimal)_line_list[0].Antal, _valuta_label, ref discount_pris, ref discount_price, ref discount_pct, conn.da);

															// A subtracted amount also recomputes the markup at
															// once, from the line's PrisRV and the chosen base.
															if(discount_price != 0M && _line_list[0].Pris > 0)
															{
																_line_list[0].Pris = (decimal)_line_list[0].Pris - discount_price;

																if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
																{
																	if(_line_list[0].VareKøbsPris > 0)
																		prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1) * 100;
																	else
																		prodAvance = 999999.99M;
																}
																else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
																{
																	if(_line_list[0].list_price > 0)
																		prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1) * 100;
																	else
																		prodAvance = 999999.99M;
																}
															}

															if(discount_pris != 0M)
															{
																_line_list[0].Pris = discount_pris;
																// The fixed price is converted with the head rate
																// divided by 100, as at item selection.
																_line_list[0].PrisRV = discount_pris * (_valuta_kurs / 100);
															}

															// An existing discount percentage on the line is
															// kept, and a zero is filled from the price book.
															if(_line_list[0].RabatPct == 0 && discount_pct != 0M)
															{
																_line_list[0].RabatPct = discount_pct;
															}
														}
													}

													// As at item selection, a zero markup is derived
													// from the prices and a non-zero markup drives the
													// price.
													if(prodAvance == 0M)
													{
														if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
														{
															if(_line_list[0].VareKøbsPris > 0)
																prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1) * 100;
															else
																prodAvance = 999999.99M;
														}
														else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
														{
															if(_line_list[0].list_price > 0)
																prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1) * 100;
															else
																prodAvance = 999999.99M;
														}
													}
													else if(prodAvance != 0M)
													{
														// These start at 0, so if CalcNewPriceAvance is
														// skipped both prices become 0 and the markup is
														// cleared as well.
														decimal _pris = 0M;
														decimal _prisrv = 0M;

														if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0)
														{
															//rounding avance
															decimal _rouund_price = 0M;

															Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref prodAvance, _rouund_price, (decimal)_line_list[0].VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref _pris, ref _prisrv);
														}
														else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0)
														{
															//rounding avance
															decimal _rouund_price = 0M;

															Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref prodAvance, _rouund_price, (decimal)_line_list[0].list_price, _valuta_kurs_decimal, _valuta_label, ref _pris, ref _prisrv);
														}

														if(_pris == 0M)
															prodAvance = 0M;

														// Price and PrisRV are set from the markup
														// calculation without any setting check.
														_line_list[0].Pris = _pris;
														_line_list[0].PrisRV = _prisrv;
													}

													_line_list[0].avance = prodAvance;

													// The item is reloaded so the weights use the
													// current item data. When no row is found, the
													// weights per unit stay 0.
													_product = Landaro.DAL.db_products_func.get_product_by_no(_line_list[0].VareNr, _product_active_if_not_active, conn.da, conn.cn);

													decimal field_antal_decimal = 0.00M;
													decimal field_weihgt_decimal = 0.00M;
													decimal field_gross_weihgt_decimal = 0.00M;

													decimal.TryParse(System.Convert.ToString(_line_list[0].Antal), out field_antal_decimal);

													// The null and row checks keep the weights at 0 when
													// the reloaded item is not found.
													if(_product != null && _product.Rows.Count > 0)
													{
														decimal.TryParse(System.Convert.ToString(_product.Rows[0]["VaegtPrEnhed"]), out field_weihgt_decimal);
														decimal.TryParse(System.Convert.ToString(_product.Rows[0]["GrossWeightPerUnit"]), out field_gross_weihgt_decimal);
													}

													_line_list[0].NetWeight = field_antal_decimal * field_weihgt_decimal;
													_line_list[0].GrossWeight = field_antal_decimal * field_gross_weihgt_decimal;

													//pris_discount_calc
													Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);

													//excise_discount_calc
													Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);

													//moms_discount_calc
													Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

													DataRow row = ((DataRowView)_bs_lines.Current).Row;
													_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

													GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

													if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
													{
													}

													GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

													Line.Refresh();
												}
											}
											else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Finans) //ok
											{
												// On a finance line the markup is computed from the
												// current prices before the quantity is stored. With
												// no matching base setting, it is stored as 0.
												decimal _calc_avance = 0.00M;

												if(_calc_avance == 0M)
												{
													if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
													{
														if(_line_list[0].VareKøbsPris > 0)
															_calc_avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1) * 100;
														else
															_calc_avance = 999999.99M;
													}
													else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
													{
														if(_line_list[0].list_price > 0)
															_calc_avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1) * 100;
														else
															_calc_avance = 999999.99M;
													}
												}

												_line_list[0].avance = _calc_avance;

												_line_list[0].Antal = active_cell_value;

												// Same delivery-now rule as for items: quantity
												// minus the amount on delivery notes.
												_line_list[0].LevAntal = active_cell_value - _line_list[0].FlgseddelAntal;

												//pris_discount_calc
												Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);

												//excise_discount_calc
												Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);

												//moms_discount_calc
												Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

												DataRow row = ((DataRowView)_bs_lines.Current).Row;
												_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

												GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

												if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
												{
												}

												GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

												Line.Refresh();
											}
										}
									}
									else
									{
										// A zero or unparsable quantity is refused, and the cell
										// is restored to the stored quantity.
										Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Antal skal være > 0.00 eller < 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

										SendKeys.Send("+{TAB}");
										_current_cell.Value = field_quantity_db;
									}
								}
							}
						}
						#endregion
						break;

					case "levantal":
						#region
						if(GridLines.ActiveRow != null)
						{
							// This branch only checks the entered value and resets the cell on a
							// violation. It assigns nothing to _line_list[0].
							if(GridLines.ActiveRow.DataChanged == true && _line_list.Count == 1)
							{
								decimal field_db_delivery_quantity = 0.00M;

								decimal.TryParse(_line_list[0].LevAntal.ToString(), out field_db_delivery_quantity);

								decimal field_active_cell_value = 0.00M;

								decimal.TryParse(_current_cell.Value.ToString(), out field_active_cell_value);

								//find_min_max_check
								decimal field_db_quantity = 0.00M;

								decimal.TryParse(_line_list[0].Antal.ToString(), out field_db_quantity);

								decimal field_db_delivery_remainder_quantity = 0.00M;

								// FakAntal and FlgseddelAntal take part in the return checks
								// below.
								decimal.TryParse(_line_list[0].FakAntal.ToString(), out field_db_delivery_remainder_quantity);

								decimal field_db_delivery_debit_quantity = 0.00M;

								decimal.TryParse(_line_list[0].FlgseddelAntal.ToString(), out field_db_delivery_debit_quantity);

								//delivery_now opret_faq
								if(field_active_cell_value > 0)
								{
									if(field_active_cell_value != _line_list[0].LevAntal)
									{
										if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Tekst || _FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Vare)
										{
											// Positive values have two upper limits: the ordered
											// quantity, and what remains after delivery notes.
											// Example: Antal 10 with 4 on delivery notes; 12 gives
											// the first warning, 7 the second, and 6 passes.
											if(field_active_cell_value > field_db_quantity)
											{
												Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel!", "Lever nu antal må ikke være > antal!", MessageBoxButtons.OK, MessageBoxIcon.Error);
												SendKeys.Send("+{TAB}");
												_current_cell.Value = field_db_delivery_quantity;
											}
											else if(field_active_cell_value > (field_db_quantity - field_db_delivery_debit_quantity))
											{
												Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel!", "Lever nu antal må ikke være > restordre antal!", MessageBoxButtons.OK, MessageBoxIcon.Error);
												SendKeys.Send("+{TAB}");
												_current_cell.Value = field_db_delivery_quantity;
											}
										}
									}
								}

								//delivery_now retur to faq
								if(field_active_cell_value < 0)
								{
									if(field_active_cell_value != _line_list[0].LevAntal)
									{
										if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Tekst)
										{
											// For text lines, the return amount made positive must
											// not be smaller than delivered plus FakAntal.
											// Example: with 2 delivered and 1 in FakAntal,
											// entering -2 warns because 2 is less than 3.
											if(field_active_cell_value * -1 < field_db_delivery_debit_quantity + field_db_delivery_remainder_quantity)
											{
												Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel!", "Der kan ikke retuneres mere end der er leveret!", MessageBoxButtons.OK, MessageBoxIcon.Error);
												SendKeys.Send("+{TAB}");
												_current_cell.Value = field_db_delivery_quantity;
											}
										}
										else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Vare)
										{
											// On a positive order, an item line cannot return more
											// than has been delivered, and cannot return anything
											// when nothing has been delivered. On a negative
											// order, delivery now must equal the full quantity, so
											// Antal -5 accepts only -5.
											if(field_db_quantity > 0 && field_active_cell_value * -1 > field_db_delivery_debit_quantity && field_db_delivery_debit_quantity > 0)
											{
												Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel!", "Der kan ikke retuneres mere end der er leveret!", MessageBoxButtons.OK, MessageBoxIcon.Error);
												SendKeys.Send("+{TAB}");
												_current_cell.Value = field_db_delivery_quantity;
											}
											else if(field_db_quantity > 0 && field_db_delivery_debit_quantity == 0)
											{
												Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel!", "Der kan ikke retuneres mere end der er leveret!", MessageBoxButtons.OK, MessageBoxIcon.Error);
												SendKeys.Send("+{TAB}");
												_current_cell.Value = field_db_delivery_quantity;
											}
											else if(field_db_quantity < 0 && field_active_cell_value != field_db_quantity)
											{
												Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel!", "Der kan ikke del retuneres linje! Antal og Lever nu skal være ens!", MessageBoxButtons.OK, MessageBoxIcon.Error);
												SendKeys.Send("+{TAB}");
												_current_cell.Value = field_db_delivery_quantity;
											}
										}
									}
								}
							}
						}
						#endregion
						break;

					case "pris":
						#region
						if(GridLines.ActiveRow != null)
						{
							if(GridLines.ActiveRow.DataChanged == true && _line_list.Count == 1)
							{
								decimal _active_value = 0.00M;
								decimal.TryParse(_current_cell.Value.ToString(), out _active_value);

								// An unchanged price skips everything below.
								if(_active_value != _line_list[0].Pris)
								{
									if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Tekst)
									{
										// Text lines always keep a price of 0.
										_line_list[0].Pris = 0.00M;
									}
									else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Vare || _FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Finans)
									{
										// A zero price shows a notice but is still stored, while a
										// negative price is refused in the else branch.
										if(_active_value >= 0.00M)
										{
											if(_active_value == 0)
												Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Pris er = 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

											_line_list[0].Pris = _active_value;

											// Only a positive price is converted with the head
											// data. A zero price copies 0 into PrisRV.
											if(_line_list[0].Pris > 0)
												Landaro.Utilities.order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
											else
												_line_list[0].PrisRV = _line_list[0].Pris;

											// prodAvance starts at 0, so the markup is always
											// recomputed from the new price here.
											decimal prodAvance = 0.00M;

											if(prodAvance == 0M)
											{
												if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
												{
													if(_line_list[0].VareKøbsPris > 0)
														prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1) * 100;
													else
														prodAvance = 999999.99M;
												}
												else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
												{
													if(_line_list[0].list_price > 0)
														prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1) * 100;
													else
														prodAvance = 999999.99M;
												}
											}

											_line_list[0].avance = prodAvance;

											//pris_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);

											//excise_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);

											//moms_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

											DataRow row = ((DataRowView)_bs_lines.Current).Row;
											_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

											GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

											if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
											{
											}

											GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

											Line.Refresh();
										}
										else
										{
											Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Pris skal være >= 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

											// The cell is restored with the handler detached, so
											// the restore does not come back into this method as a
											// new edit.
											GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);
											GridLines.ActiveCell.Value = _line_list[0].Pris;
											GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

											// Shift+Tab moves focus back after the restore, as in
											// the quantity checks.
											SendKeys.Send("+{TAB}");
										}
									}
								}
							}
						}
						#endregion
						break;

					case "pris_vat":
						#region
						if(GridLines.ActiveRow != null)
						{
							// The ActiveCell check is needed because the active cell's key is read
							// on the next line.
							if(GridLines.ActiveRow.DataChanged == true && _line_list.Count == 1 && GridLines.ActiveCell != null)
							{
								// The branch runs for saved lines, or when the active cell is this
								// column.
								if(_line_list[0].id > 0 || GridLines.ActiveCell.Column.Key.ToLower() == "pris_vat")// only_on_columncharge
								{
									decimal _active_value = 0.00M;
									decimal _moms_pct = 0.00M;

									decimal.TryParse(_current_cell.Value.ToString(), out _active_value);
									decimal.TryParse(_line_list[0].MomsPct.ToString(), out _moms_pct);

									decimal _calc_pris_vat = 0;

									// cal_VAT converts the entered amount with the line's VAT
									// percentage, and the result is compared with Pris and stored
									// as Pris.
									_calc_pris_vat = cal_VAT(_active_value, _moms_pct, true);

									if(_calc_pris_vat != _line_list[0].Pris)
									{
										if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Tekst)
										{
											_line_list[0].Pris = 0.00M;
										}
										else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Vare || _FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Finans)
                                        {
											// Same acceptance rules as the price column, applied
											// to the converted value.
											if(_calc_pris_vat >= 0.00M)
											{
												if(_calc_pris_vat == 0)
													Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Pris er = 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

												_line_list[0].Pris = _calc_pris_vat;

												if(_line_list[0].Pris > 0)
													Landaro.Utilities.order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[0]);
												else
													_line_list[0].PrisRV = _line_list[0].Pris;

												decimal prodAvance = 0.00M;

												if(prodAvance == 0M)
												{
													if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
													{
														if(_line_list[0].VareKøbsPris > 0)
															prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1) * 100;
														else
															prodAvance = 999999.99M;
													}
													else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
													{
														if(_line_list[0].list_price > 0)
															prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1) * 100;
														else
															prodAvance = 999999.99M;
													}
												}

												_line_list[0].avance = prodAvance;

												//pris_discount_calc
												Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);

												//excise_discount_calc
												Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);

												//moms_discount_calc
												Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

												DataRow row = ((DataRowView)_bs_lines.Current).Row;
												_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

												GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

												if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
												{
												}

												GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

												Line.Refresh();
											}
											else
											{
												Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Pris skal være >= 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

												GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);
												// The cell is reset to the stored Pris value, with
												// the handler detached during the change.
												GridLines.ActiveCell.Value = _line_list[0].Pris;
												GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

												SendKeys.Send("+{TAB}");
											}
										}
									}
								}
							}
						}
						#endregion
						break;

					case "rabatpct":
						#region
						if(GridLines.ActiveRow != null)
						{
							if(GridLines.ActiveRow.DataChanged == true && _line_list.Count == 1)
							{
								decimal _active_value = 0.00M;
								decimal.TryParse(_current_cell.Value.ToString(), out _active_value);

                                if(_active_value != _line_list[0].RabatPct)
								{
									// Text lines always keep a discount of 0.
									if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Tekst)
									{
										_line_list[0].RabatPct = 0.00M;
									}
									else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Vare)
									{
										// The new percentage is stored before the totals are
										// recomputed, so the line total reads it. The markup
										// itself is recomputed from the unchanged prices.
										_line_list[0].RabatPct = _active_value;

										using(Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
										{
											decimal prodAvance = 0.00M;

											if(prodAvance == 0M)
											{
												if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
												{
													if(_line_list[0].VareKøbsPris > 0)
														prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1) * 100;
													else
														prodAvance = 999999.99M;
												}
												else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
												{
													if(_line_list[0].list_price > 0)
														prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1) * 100;
													else
														prodAvance = 999999.99M;
												}
											}

											_line_list[0].avance = prodAvance;

											//pris_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);

											//excise_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);

											//moms_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

											DataRow row = ((DataRowView)_bs_lines.Current).Row;
											_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

											GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

											if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
											{
											}

											GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

											Line.Refresh();
										}
									}
									else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Finans) //ok
									{
										// Finance lines follow the same steps without opening a
										// connection.
										_line_list[0].RabatPct = _active_value;

										decimal prodAvance = 0.00M;

										if(prodAvance == 0M)
										{
											if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
											{
												if(_line_list[0].VareKøbsPris > 0)
													prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1) * 100;
												else
													prodAvance = 999999.99M;
											}
											else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
											{
												if(_line_list[0].list_price > 0)
													prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1) * 100;
												else
													prodAvance = 999999.99M;
											}
										}

										_line_list[0].avance = prodAvance;

										//pris_discount_calc
										Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);

										//excise_discount_calc
										Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);

										//moms_discount_calc
										Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

										DataRow row = ((DataRowView)_bs_lines.Current).Row;
										_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

										GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

										if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
										{
										}

										GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

										Line.Refresh();
									}
								}
							}
						}
						#endregion
						break;

					case "avance":
						#region
						if(GridLines.ActiveRow != null)
						{
							if(GridLines.ActiveRow.DataChanged == true && _line_list.Count == 1)
							{
								decimal _active_value = 0.00M;
								decimal.TryParse(_current_cell.Value.ToString(), out _active_value);

								// Entering the markup the line already holds changes nothing.
								if(_active_value != _line_list[0].avance)
								{
									// For a text line, this edit clears the cost price, not the
									// markup.
									if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Tekst)
									{
										_line_list[0].VareKøbsPris = 0.00M;
									}
									else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Vare)
									{
										_line_list[0].avance = _active_value;

										using(Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
										{
											// An entered markup drives the price. With 0,
											// CalcNewPriceAvance runs even when the base is 0, and
											// the prices are replaced only if cal_avance_from
											// matches one of the two options. A non-zero markup
											// needs a positive base.
											decimal calc_product_avance = _active_value;

											if(calc_product_avance == 0M)
											{
												decimal _calc_new_pris = 0.00M;
												decimal _calc_new_prisrv = 0.00M;

												if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
												{
													decimal _rouund_price = 0M;

													Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref calc_product_avance, _rouund_price, (decimal)_line_list[0].VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref _calc_new_pris, ref _calc_new_prisrv);

													_line_list[0].Pris = _calc_new_pris;
													_line_list[0].PrisRV = _calc_new_prisrv;
												}
												else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
												{
													decimal _rouund_price = 0M;

													Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref calc_product_avance, _rouund_price, (decimal)_line_list[0].list_price, _valuta_kurs_decimal, _valuta_label, ref _calc_new_pris, ref _calc_new_prisrv);

													_line_list[0].Pris = _calc_new_pris;
													_line_list[0].PrisRV = _calc_new_prisrv;
												}
											}
											else if(calc_product_avance != 0M)
											{
												decimal _calc_new_pris = 0.00M;
												decimal _calc_new_prisrv = 0.00M;
												
												if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0)
												{
													//rounding avance
													decimal _rouund_price = 0M;

													Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref calc_product_avance, _rouund_price, (decimal)_line_list[0].VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref _calc_new_pris, ref _calc_new_prisrv);
												}
												else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0)
												{
													//rounding avance
													decimal _rouund_price = 0M;

													Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref calc_product_avance, _rouund_price, (decimal)_line_list[0].list_price, _valuta_kurs_decimal, _valuta_label, ref _calc_new_pris, ref _calc_new_prisrv);
												}

												// When no price could be produced, because the
												// setting matched neither option or the base was 0,
												// both price and markup end up at 0.
												if(_calc_new_pris == 0M)
													calc_product_avance = 0M;

												_line_list[0].Pris = _calc_new_pris;
												_line_list[0].PrisRV = _calc_new_prisrv;
											}

											// The markup stored is the one returned from
											// CalcNewPriceAvance by ref, which may differ from the
											// typed value.
											_line_list[0].avance = calc_product_avance;

											//pris_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);

											//excise_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);

											//moms_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

											DataRow row = ((DataRowView)_bs_lines.Current).Row;
											_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

											GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

											if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
											{
											}

											GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

											Line.Refresh();
										}
									}
									else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Finans) //ok
									{
										_line_list[0].avance = _active_value;

										decimal calc_product_avance = _active_value;

										// On a finance line, an entered 0 is replaced by a markup
										// derived from the current prices, and the prices are left
										// as they are.
										if(calc_product_avance == 0M)
										{
											if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
											{
												if(_line_list[0].VareKøbsPris > 0)
													calc_product_avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1) * 100;
												else
													calc_product_avance = 999999.99M;
											}
											else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
											{
												if(_line_list[0].list_price > 0)
													calc_product_avance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1) * 100;
												else
													calc_product_avance = 999999.99M;
											}
										}
										else if(calc_product_avance != 0M)
										{
											// A non-zero markup on a finance line drives the price
											// in the same way as on item lines.
											decimal _calc_new_pris = 0.00M;
											decimal _calc_new_prisrv = 0.00M;

											if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && _line_list[0].VareKøbsPris > 0)
											{
												//rounding avance
												decimal _rouund_price = 0M;

												Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref calc_product_avance, _rouund_price, (decimal)_line_list[0].VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref _calc_new_pris, ref _calc_new_prisrv);
											}
											else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && _line_list[0].list_price > 0)
											{
												//rounding avance
												decimal _rouund_price = 0M;

												Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref calc_product_avance, _rouund_price, (decimal)_line_list[0].list_price, _valuta_kurs_decimal, _valuta_label, ref _calc_new_pris, ref _calc_new_prisrv);
											}

											if(_calc_new_pris == 0M)
												calc_product_avance = 0M;

											_line_list[0].Pris = _calc_new_pris;
											_line_list[0].PrisRV = _calc_new_prisrv;
										}

										_line_list[0].avance = calc_product_avance;

										//pris_discount_calc
										Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);

										//excise_discount_calc
										Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);

										//moms_discount_calc
										Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

										DataRow row = ((DataRowView)_bs_lines.Current).Row;
										_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

										GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

										if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
										{
										}

										GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

										Line.Refresh();
									}
								}
							}
						}
						#endregion
						break;

					case "varekøbspris":
						#region varekøbspris
						if(GridLines.ActiveRow != null)
						{
							if(GridLines.ActiveRow.DataChanged == true && _line_list.Count == 1)
							{
								decimal _active_value = 0.00M;
								decimal.TryParse(_current_cell.Value.ToString(), out _active_value);

								// A cost-price edit changes the markup, not the price. Example:
								// PrisRV 100 with a new cost of 80 gives (100/80 - 1) * 100 = 25,
								// when the base is cost_price.
								if(_active_value != _line_list[0].VareKøbsPris)
								{
									// Text lines always keep a cost price of 0.
									if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Tekst)
									{
										_line_list[0].VareKøbsPris = 0.00M;
									}
									else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Vare)
									{
										_line_list[0].VareKøbsPris = _active_value;

										using(Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
										{
											decimal prodAvance = 0.00M;

											if(prodAvance == 0M)
											{
												if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
												{
													if(_line_list[0].VareKøbsPris > 0)
														prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1) * 100;
													else
														prodAvance = 999999.99M;
												}
												else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
												{
													if(_line_list[0].list_price > 0)
														prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1) * 100;
													else
														prodAvance = 999999.99M;
												}
											}

											_line_list[0].avance = prodAvance;

											//pris_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);

											//excise_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);

											//moms_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

											DataRow row = ((DataRowView)_bs_lines.Current).Row;
											_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

											GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

											if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
											{
											}

											GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

											Line.Refresh();
										}
									}
									else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Finans) //ok
									{
										// Finance lines follow the same recomputation without
										// opening a connection.
										_line_list[0].VareKøbsPris = _active_value;

										decimal prodAvance = 0.00M;

										if(prodAvance == 0M)
										{
											if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
											{
												if(_line_list[0].VareKøbsPris > 0)
													prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1) * 100;
												else
													prodAvance = 999999.99M;
											}
											else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
											{
												if(_line_list[0].list_price > 0)
													prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1) * 100;
												else
													prodAvance = 999999.99M;
											}
										}

										_line_list[0].avance = prodAvance;

										//pris_discount_calc
										Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);

										//excise_discount_calc
										Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);

										//moms_discount_calc
										Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

										DataRow row = ((DataRowView)_bs_lines.Current).Row;
										_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

										GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

										if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
										{
										}

										GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

										Line.Refresh();
									}
								}
							}
						}
						#endregion
						break;

					case "list_price":
						#region list_price
						if(GridLines.ActiveRow != null)
						{
							if(GridLines.ActiveRow.DataChanged == true && _line_list.Count == 1)
							{
								decimal _active_value = 0.00M;
								decimal.TryParse(_current_cell.Value.ToString(), out _active_value);

								// A list-price edit affects the markup only when cal_avance_from
								// is list_price. Example: PrisRV 90 over a list price of 120 gives
								// -25.
								if(_active_value != _line_list[0].list_price)
								{
									// Text lines always keep a list price of 0.
									if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Tekst)
									{
										_line_list[0].list_price = 0.00M;
									}
									else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Vare)
									{
										_line_list[0].list_price = _active_value;

										using(Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
										{
											decimal prodAvance = 0.00M;

											if(prodAvance == 0M)
											{
												if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
												{
													if(_line_list[0].VareKøbsPris > 0)
														prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1) * 100;
													else
														prodAvance = 999999.99M;
												}
												else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
												{
													if(_line_list[0].list_price > 0)
														prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1) * 100;
													else
														prodAvance = 999999.99M;
												}
											}

											_line_list[0].avance = prodAvance;

											//pris_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);

											//excise_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);

											//moms_discount_calc
											Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

											DataRow row = ((DataRowView)_bs_lines.Current).Row;
											_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

											GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

											if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
											{
											}

											GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

											Line.Refresh();
										}
									}
									else if(_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Finans) //ok
									{
										// Finance lines follow the same recomputation without
										// opening a connection.
										_line_list[0].list_price = _active_value;

										decimal prodAvance = 0.00M;

										if(prodAvance == 0M)
										{
											if(Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
											{
												if(_line_list[0].VareKøbsPris > 0)
													prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].VareKøbsPris - 1) * 100;
												else
													prodAvance = 999999.99M;
											}
											else if(Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
											{
												if(_line_list[0].list_price > 0)
													prodAvance = ((decimal)_line_list[0].PrisRV / (decimal)_line_list[0].list_price - 1) * 100;
												else
													prodAvance = 999999.99M;
											}
										}

										_line_list[0].avance = prodAvance;

										//pris_discount_calc
										Landaro.Utilities.order_calculate.calc_sales_line_total(_line_list[0]);

										//excise_discount_calc
										Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[0]);

										//moms_discount_calc
										Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_line_list[0], true);

										DataRow row = ((DataRowView)_bs_lines.Current).Row;
										_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

										GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

										if(Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
										{
										}

										GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

										Line.Refresh();
									}
								}
							}
						}
						#endregion
						break;

					case "betegnelse":
						#region
						if(GridLines.ActiveRow != null)
						{
							if(GridLines.ActiveRow.DataChanged == true && _line_list.Count == 1)
							{
								// Only the in-memory line is updated. There is no write-back,
								// because the grid already shows the typed text.
								_line_list[0].Betegnelse = GridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
							}
						}
						#endregion
						break;

					case "leveringsdato":
						#region
						if(GridLines.ActiveRow != null)
						{
							if(GridLines.ActiveRow.DataChanged == true && _line_list.Count == 1)
							{
								// DateTime.TryParse sets DateTime.MinValue when parsing fails, so
								// this initial value is never the one stored.
								DateTime _deliveryDate = new DateTime(2000, 1, 1);

								// An empty cell gives today's date, and an unparsable value gives
								// DateTime.MinValue.
								if(GridLines.ActiveRow.Cells["LeveringsDato"].Value != null)
									DateTime.TryParse(GridLines.ActiveRow.Cells["LeveringsDato"].Value.ToString(), out _deliveryDate);
								else
									_deliveryDate = DateTime.Today;

								_line_list[0].LeveringsDato = _deliveryDate;
							}
						}
						#endregion
						break;

					// Edits to any other column are ignored here.
					default:
						break;
				}
			}
		}
	}
}
