/*
 * Reacts to an edit in a work-order line grid by rewriting dependent cells of the active row and
 * recalculating the line through BeregnLinje. The lowercased column key picks a branch. A
 * line-type change resets the row to that type's defaults. A product number loads the product and
 * fills in name, unit, costs, price, VAT, excise, customer profit, discount and batch or serial
 * codes. Quantity, price, cost or profit edits lead to a recalculation. Branches pick
 * UseStdLineProfit when a profit percentage applies and Normal otherwise, reading shared form
 * state such as CurrentWo_TmpLine, CurrentWo_TmpHeader, the customer currency and rate, cbPrisKode
 * and Grid_list's active row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Nothing happens when the grid has no active cell. Otherwise column_key is lowered before
        /// matching, so "VareNr" and "varenr" take the same branch, and keys outside the listed
        /// cases leave the row unchanged and skip recalculation.
        /// </summary>
        private void AfterCellUpdate(string column_key)
		{
			// salespriceMethod stays StdCostPrice except for product type 4, which takes the
			// configured inventory method; when that is SalesPriceCollection, the price, excise,
			// profit and discount lookups are all skipped.
			assemble_product_salesprice_method salespriceMethod = assemble_product_salesprice_method.StdCostPrice;
			salespriceMethod = assemble_product_salesprice_method.StdCostPrice;
			if (GridLines.ActiveCell != null)
			{
				// hentetAvance holds the customer profit percentage fetched from ItemCustAvance; a
				// value above zero at the end of a branch is what selects UseStdLineProfit for the
				// final recalculation.
				decimal hentetAvance = Convert.ToDecimal(0.00);
				string ac_key = column_key.ToLower();
				switch (ac_key)
				{
					case "linietype":
						#region LinieType
						// An empty line type clears the row in the else branch below; non-empty
						// text other than the four handled types leaves the cells as they are and
						// returns without recalculating.
						if (GridLines.ActiveRow.Cells["LinieType"].Text != "")
						{
							// Quantity is made editable first, so a row that was a text or finance
							// line regains an editable quantity when switched to another type;
							// those two types disable it again below.
							GridLines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
							GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;
							//Tekstlinie
							if (GridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
							{
								#region 
								// Text lines carry no product or amount: quantity is fixed at 1
								// and locked, tabbing skips the cost, list price and profit cells,
								// and prices and discount are zeroed so the recalculation yields a
								// zero line.
								GridLines.ActiveRow.Cells["VareNr"].Value = string.Empty;
								GridLines.ActiveRow.Cells["Betegnelse"].Value = string.Empty;
								
								GridLines.ActiveRow.Cells["Antal"].Value = Convert.ToDecimal(1);
								GridLines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
								GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
								GridLines.ActiveRow.Cells["VareKøbsPris"].TabStop = DefaultableBoolean.False;
								GridLines.ActiveRow.Cells["list_price"].TabStop = DefaultableBoolean.False;
								GridLines.ActiveRow.Cells["Avance"].TabStop = DefaultableBoolean.False;
								GridLines.ActiveRow.Cells["Pris"].Value = Convert.ToDecimal(0.00);
								GridLines.ActiveRow.Cells["PrisRV"].Value = Convert.ToDecimal(0.00);
								GridLines.ActiveRow.Cells["RabatPct"].Value = Convert.ToDecimal(0.00);
								BeregnLinje(cal_line_approach.Normal, true);
								return;
								#endregion
							}
							//Varelinie
							else if (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
							{
								#region 
								// Product lines keep any product number and name already in the
								// row and only reset quantity to 1 and prices and discount to
								// zero; the real price arrives when the product number is set.
								GridLines.ActiveRow.Cells["Antal"].Value = Convert.ToDecimal(1);
								GridLines.ActiveRow.Cells["Pris"].Value = Convert.ToDecimal(0.00);
								GridLines.ActiveRow.Cells["PrisRV"].Value = Convert.ToDecimal(0.00);
								GridLines.ActiveRow.Cells["RabatPct"].Value = Convert.ToDecimal(0.00);
								BeregnLinje(cal_line_approach.Normal, true);
								return;
								#endregion
							}
							//Finanslinie
							else if (GridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
							{
								#region 
								// Finance lines clear the product and lock quantity at 1 like text
								// lines, but leave the cost, list price and profit cells in the
								// tab order.
								GridLines.ActiveRow.Cells["VareNr"].Value = string.Empty;
								GridLines.ActiveRow.Cells["Betegnelse"].Value = string.Empty;
								GridLines.ActiveRow.Cells["Antal"].Value = Convert.ToDecimal(1);
								GridLines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
								GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
								GridLines.ActiveRow.Cells["Pris"].Value = Convert.ToDecimal(0.00);
								GridLines.ActiveRow.Cells["PrisRV"].Value = Convert.ToDecimal(0.00);
								GridLines.ActiveRow.Cells["RabatPct"].Value = Convert.ToDecimal(0.00);
								BeregnLinje(cal_line_approach.Normal, true);
								return;
								#endregion
							}
							//Ressourcelinie
							else if (GridLines.ActiveRow.Cells["LinieType"].Text == "Ressource")
							{
								#region 
								// Resource lines clear the product and reset the amounts but keep
								// quantity editable.
								GridLines.ActiveRow.Cells["VareNr"].Value = string.Empty;
								GridLines.ActiveRow.Cells["Betegnelse"].Value = string.Empty;
								GridLines.ActiveRow.Cells["Antal"].Value = Convert.ToDecimal(1);
								GridLines.ActiveRow.Cells["Pris"].Value = Convert.ToDecimal(0.00);
								GridLines.ActiveRow.Cells["PrisRV"].Value = Convert.ToDecimal(0.00);
								GridLines.ActiveRow.Cells["RabatPct"].Value = Convert.ToDecimal(0.00);
								BeregnLinje(cal_line_approach.Normal, true);
								return;
								#endregion
							}
						}
						else
						{
							#region
							// With no line type the row returns to a blank state, and the value
							// list on VareNr is removed so the cell no longer offers product
							// choices.
							GridLines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
							GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;
							GridLines.ActiveRow.Cells["VareNr"].Value = string.Empty;
							GridLines.ActiveRow.Cells["Betegnelse"].Value = string.Empty;
							GridLines.ActiveRow.Cells["Antal"].Value = Convert.ToDecimal(1);
							GridLines.ActiveRow.Cells["Pris"].Value = Convert.ToDecimal(0.00);
							GridLines.ActiveRow.Cells["PrisRV"].Value = Convert.ToDecimal(0.00);
							GridLines.ActiveRow.Cells["RabatPct"].Value = Convert.ToDecimal(0.00);
							GridLines.ActiveRow.Cells["VareNr"].ValueList = null;
							BeregnLinje(cal_line_approach.Normal, true);
							return;
							#endregion
						}
						return;
						#endregion
					case "varenr":
						#region VareNr
						// The branch is chosen from CurrentWo_TmpLine.LinieType rather than the
						// grid text; type 0 only clears the name, and types other than 0 and 1 do
						// nothing and skip recalculation.
						if (CurrentWo_TmpLine.LinieType == 0 /*Tekst*/)
						{
							GridLines.ActiveRow.Cells["Betegnelse"].Value = string.Empty;
							return;
						}

						if (CurrentWo_TmpLine.LinieType == 1) /*Vare*/
						{
							#region Linietype er Vare
							// One connection serves the whole product branch and is passed as dbs
							// or dbs.da to the product, price, profit and discount lookups.
							using (db_conn dbs = new db_conn(this.Name))
							{
								string productNo = GridLines.ActiveRow.Cells["VareNr"].Text;
								DataTable tb_varedata = new DataTable();
								// When no product matches, Rows.Count is 0 and the whole branch is
								// skipped, so the row keeps what it held and no recalculation
								// runs.
								tb_varedata = DAL.db_products_func.get_product_by_product_no(productNo, true, dbs.da);
								if (tb_varedata.Rows.Count > 0)
								{
									// The number returned by the lookup can differ from the typed
									// text; the database value is then used for the popup, price,
									// profit and change checks, while the VareNr cell itself is
									// not rewritten here.
									if (productNo != tb_varedata.Rows[0]["VareNr"].ToString())
									{
										productNo = tb_varedata.Rows[0]["VareNr"].ToString();
									}
									string productName = tb_varedata.Rows[0]["Navn"].ToString();
									bool showPopup;
									// TryParse leaves showPopup false for an empty or non-boolean
									// VisPopupBem, so the popup appears only for a stored true.
									bool.TryParse(Convert.ToString(tb_varedata.Rows[0]["VisPopupBem"]), out showPopup);
									string popupRemark = Convert.ToString(tb_varedata.Rows[0]["PopupBem"]);
									if (showPopup)
									{
										ShowLineRemarkPopup(productNo, productName, popupRemark);
									}
									// When _change_vareNr is non-empty and differs from the
									// resolved number, _change_vare is set, which forces the
									// descriptive cells and the price below to be reloaded even
									// when the row already has them.
									if (_change_vareNr != "" && _change_vareNr != productNo)
									{
										_change_vare = true;
									}
									// On a failed parse short.TryParse sets productType to 0, so
									// the -1 start value never survives and a product with an
									// empty or non-numeric VareType is handled as type 0.
									short productType = -1;
									short.TryParse(tb_varedata.Rows[0]["VareType"].ToString(), out productType);
									decimal _sale_excise = Convert.ToDecimal(0.00);
									// _sale_excise is the product's per-unit excise; it feeds only
									// the currency excise total below and is zeroed under
									// SalesPriceCollection.
									decimal.TryParse(tb_varedata.Rows[0]["excise_tax"].ToString(), out _sale_excise);
									try
									{
										// Defaults are filled only into a row whose name is empty
										// or when the product changed, so a hand-edited name, cost
										// or profit survives re-entering the same product number.
										if (GridLines.ActiveRow.Cells["Betegnelse"].Value.ToString() == string.Empty || _change_vare)
										{
											int location = -1;
											// TryParse yields 0 for an empty or non-numeric
											// Lokation, and any value of 0 or below falls back to
											// inventory_settings.default_location.
											int.TryParse(tb_varedata.Rows[0]["Lokation"].ToString(), out location);
											if (location <= 0)
											{
												location = inventory_settings.default_location;
											}
											GridLines.ActiveRow.Cells["Lokation"].Value = location.ToString();
											GridLines.ActiveRow.Cells["Betegnelse"].Value = tb_varedata.Rows[0]["Navn"].ToString();
											GridLines.ActiveRow.Cells["Enhed"].Value = tb_varedata.Rows[0]["Enhedsalg"].ToString();
											// StdKost and StdKostDiscount are unboxed straight to
											// decimal, so the columns must hold decimals, with
											// DBNull turned into 0; an exception anywhere in this
											// block lands in the empty catch and the rest of the
											// product branch still runs.
											decimal stdCost = (tb_varedata.Rows[0]["StdKost"] != DBNull.Value) ? ((decimal)tb_varedata.Rows[0]["StdKost"]) : Convert.ToDecimal(0.00);
											GridLines.ActiveRow.Cells["VareKøbsPris"].Value = stdCost;
											decimal listPrice = (tb_varedata.Rows[0]["StdKostDiscount"] != DBNull.Value) ? ((decimal)tb_varedata.Rows[0]["StdKostDiscount"]) : Convert.ToDecimal(0.00);
											GridLines.ActiveRow.Cells["list_price"].Value = listPrice;

											//Funktion der udregner avance %
											if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                                            {
												//Hvis aktiv udregn standard avance %
												bool line_prfofit_al = false;
												// The header's standard profit applies only when
												// enabled overall and for this product type; types
												// other than 0, 1, 4 and 5, or a type whose flag is
												// off, give a Normal recalculation. This happens
												// before the price is fetched, and the line is
												// recalculated again at the end.
												switch (productType)
												{
													case 0: //Vare
														if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value)
														{
															GridLines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
															line_prfofit_al = true;
														}
														break;
													case 1: //Service
														if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value)
														{
															GridLines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
															line_prfofit_al = true;
														}
														break;
													case 4: //Ydelse i kolli
														if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value)
														{
															GridLines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
															line_prfofit_al = true;
														}
														break;
													case 5: //Produktion (BOM)
														if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
														{
															GridLines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
															line_prfofit_al = true;
														}
														break;
												}
												if (line_prfofit_al)
												{
													BeregnLinje(cal_line_approach.UseStdLineProfit, true);
												}
												else
												{
													BeregnLinje(cal_line_approach.Normal, true);
												}
											}
											else
											{
												BeregnLinje(cal_line_approach.Normal, true);
											}
											// stdCost.ToString already yields thousands separators
											// and two decimals, for example 1234.5 becomes
											// "1,234.50" under an English culture, and the outer
											// Format only inserts that string.
											tbLinjeKostPris.Text = string.Format("{0:F2}", stdCost.ToString("#,##0.00"));
										}
									}
									catch (Exception)
									{

									}
									// The remark cell always takes the product's popup remark,
									// whether or not the popup was shown and even when the
									// defaults block above was skipped.
									GridLines.ActiveRow.Cells["remark"].Value = popupRemark;
									tbLinjeVareType.Text = "";
									// Only types 0 and 1 get a label; every other type, including
									// a stored -1, leaves the text box blank.
									switch (productType)
									{
										case -1:
											break;
										case 0:
											tbLinjeVareType.Text = "Vare";
											break;
										case 1:
											tbLinjeVareType.Text = "Ydelse";
											break;
										default:
											tbLinjeVareType.Text = "";
											break;
									}
									//Udregn priserne
									decimal var_pris_dec = Convert.ToDecimal(0.00);
									// A price already on the row is kept unless it is zero or the
									// product changed; only then are VAT, price, excise, profit
									// and discount looked up again.
									decimal.TryParse(GridLines.ActiveRow.Cells["PrisRV"].Value.ToString(), out var_pris_dec);
									hentetAvance = Convert.ToDecimal(0.00);
									if (var_pris_dec == Convert.ToDecimal(0.00) || _change_vare)
									{
										int var_momskode = -1;
										// Sales VAT codes 0 and 1 both take the percentage typed
										// in tbMomsPct, and any other code gives 0 %; a code that
										// fails to parse becomes 0 and so carries VAT.
										int.TryParse(tb_varedata.Rows[0]["Salgsmomskode"].ToString(), out var_momskode);
										decimal var_momspct = Convert.ToDecimal(0.00);
										decimal.TryParse(tbMomsPct.Text,out var_momspct);
										decimal var_momspct_dec = Convert.ToDecimal(0.00);
										if (var_momskode == 0)
										{
											var_momspct_dec = var_momspct;
										}
										else if (var_momskode == 1)
										{
											var_momspct_dec = var_momspct;
										}
										else
										{
											var_momspct_dec = Convert.ToDecimal(0.00);
										}
										GridLines.ActiveRow.Cells["MomsPct"].Value = var_momspct_dec;
										string priceCode = cbPrisKode.Text;
										decimal priceBaseCurrency = 0.00m;
										decimal price = 0.00m;
										salespriceMethod = assemble_product_salesprice_method.StdCostPrice;
										// Only type 4 reads the configured method; with
										// SalesPriceCollection the line gets zero prices and no
										// excise, profit or discount lookup.
										if (productType == 4)
										{
											salespriceMethod = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
										}
										else
										{
											salespriceMethod = assemble_product_salesprice_method.StdCostPrice;
										}
										if (salespriceMethod != assemble_product_salesprice_method.SalesPriceCollection)
										{
											// Hent pris
											decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(productNo, priceCode, CustomerCurrencyRate, CustomerCurrency, var_momspct_dec, out priceBaseCurrency, tb_varedata, dbs.da).ToString(), out price);
											// A negative value in either price zeroes both, so the
											// line never starts from a negative price; the
											// non-short-circuit | simply evaluates both
											// comparisons.
											if ((priceBaseCurrency < Convert.ToDecimal(0.00)) | (price < Convert.ToDecimal(0.00)))
											{
												priceBaseCurrency = 0.00m;
												price = 0.00m;
											}
											GridLines.ActiveRow.Cells["PrisRV"].Value = priceBaseCurrency;
											GridLines.ActiveRow.Cells["Pris"].Value = price;
										}
										else
										{
											price = Convert.ToDecimal(0.00);
											priceBaseCurrency = Convert.ToDecimal(0.00);
											GridLines.ActiveRow.Cells["PrisRV"].Value = priceBaseCurrency;
											GridLines.ActiveRow.Cells["Pris"].Value = price;
										}

										decimal var_tot_sale_excise = Convert.ToDecimal(0.00);
										decimal var_tot_sale_excise_wt = Convert.ToDecimal(0.00);
										decimal var_tot_sale_excise_vat = Convert.ToDecimal(0.0);										
										
										if (salespriceMethod != assemble_product_salesprice_method.SalesPriceCollection)
										{
											//Totaler af afgiften udregn
											if (CustomerCurrency != GlobalVar.ActiveStdValuta)
											{
												// This total is computed only when the customer's
												// currency differs from GlobalVar.ActiveStdValuta;
												// in the standard currency the three totals stay 0
												// and AfgiftPrEnhed is set to 0.
												decimal quantity = Convert.ToDecimal(0.00);
												decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out quantity);
												// The three ref totals start at 0 and are filled by
												// CalcTotalLine_excise_tax; only var_tot_sale_excise
												// is written to the row.
												GlobalFunctionsFunc.CalcTotalLine_excise_tax(quantity, _sale_excise, CustomerCurrencyRate, 
													CustomerCurrency, ref var_tot_sale_excise, ref var_tot_sale_excise_wt, ref var_tot_sale_excise_vat);
											}
										}

										if (salespriceMethod != assemble_product_salesprice_method.SalesPriceCollection)
										{
											GridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = var_tot_sale_excise;
										}
										else
										{
											_sale_excise = Convert.ToDecimal(0.00);
											var_tot_sale_excise = Convert.ToDecimal(0.00);
											GridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = var_tot_sale_excise;
										}
										if (salespriceMethod != assemble_product_salesprice_method.SalesPriceCollection)
										{
											// The invoice customer and currency come from
											// Grid_list's active row, so a work order must be
											// selected there. Taken together, the two conditions
											// below put any non-zero fetched percentage into
											// Avance, while a fetched 0 leaves the row's profit
											// alone.
											if (LicenseUtils.Avance)
											{
												hentetAvance = Convert.ToDecimal(0.00);
												decimal _Antal = Convert.ToDecimal(0.0000);
												decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _Antal);
												//Avance tjek
												ItemCustAvance.GetFromAvance
													(productNo,
													Grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
													Convert.ToDecimal(_Antal),
													Grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref hentetAvance, dbs);
												decimal var_avance = Convert.ToDecimal(0.00);
												decimal.TryParse(GridLines.ActiveRow.Cells["Avance"].Value.ToString(), out var_avance);
												if ((var_avance == Convert.ToDecimal(0.00)) && (hentetAvance != Convert.ToDecimal(0.00)))
												{
													GridLines.ActiveRow.Cells["Avance"].Value = hentetAvance;
												}
												else if ((var_avance != Convert.ToDecimal(0.00)) && (hentetAvance != Convert.ToDecimal(0.00)) && (hentetAvance != var_avance))
												{
													GridLines.ActiveRow.Cells["Avance"].Value = hentetAvance;
												}
												// MasterStatus turns on diagnostic message boxes
												// that show the fetched values.
												if (GlobalVar.MasterInfo.MasterStatus)
												{
													LandaroMessageBox.Show("Efter avance = Procent:" + hentetAvance.ToString() + "");
												}
											}
											// Efterrabat
											if (LicenseUtils.PriceDiscount)
											{
												// The lookup returns a table price, an amount off
												// and a percentage. The amount comes off PrisRV only
												// when PrisRV is positive, and a table price then
												// overrides that result. Pris is the new PrisRV
												// divided by CustomerCurrencyRate / 100 and rounded
												// to 2 decimals away from zero, so 100 at rate 800
												// gives 12.50; a rate of 0 would throw
												// DivideByZeroException.
												decimal _priceRebate = Convert.ToDecimal(0.00);
												decimal _DiscountAbsAmount = Convert.ToDecimal(0.00);
												decimal _DiscountPctAmount = Convert.ToDecimal(0.00);
												decimal _Antal = Convert.ToDecimal(0.00);
												decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _Antal);
												decimal _Pris = Convert.ToDecimal(0.00);
												decimal.TryParse(GridLines.ActiveRow.Cells["PrisRV"].Value.ToString(), out _Pris);
												decimal _Pris1 = Convert.ToDecimal(0.00);
												decimal.TryParse(GridLines.ActiveRow.Cells["Pris"].Value.ToString(), out _Pris1);
												ItemCustDiscount.GetFromDiscount(
													GridLines.ActiveRow.Cells["VareNr"].Value.ToString(), 
													Grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
													Convert.ToDecimal(_Antal), Grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), 
													ref _priceRebate, ref _DiscountAbsAmount, ref _DiscountPctAmount,dbs.da);
												// Rabat fra Pris
												if ((_DiscountAbsAmount != Convert.ToDecimal(0)) && (_Pris > Convert.ToDecimal(0)))
												{
													decimal _NewPrice = _Pris - _DiscountAbsAmount;
													GridLines.ActiveRow.Cells["PrisRV"].Value = _NewPrice;
													GridLines.ActiveRow.Cells["Pris"].Value = Math.Round(_NewPrice / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
												}
												// Rabat fra tabelpris
												if (_priceRebate != Convert.ToDecimal(0))
												{
													GridLines.ActiveRow.Cells["PrisRV"].Value = _priceRebate;
													GridLines.ActiveRow.Cells["Pris"].Value = Math.Round(_priceRebate / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
												}
												// As with profit, any non-zero percentage from the
												// lookup ends up in RabatPct, and 0 leaves the row's
												// discount as it is.
												decimal _rabpct = Convert.ToDecimal(0.00);
												decimal.TryParse(GridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out _rabpct);
												if ((_rabpct == Convert.ToDecimal(0.00)) && (_DiscountPctAmount != Convert.ToDecimal(0.00)))
												{
													GridLines.ActiveRow.Cells["RabatPct"].Value = _DiscountPctAmount;
												}
												else if ((_rabpct != Convert.ToDecimal(0.00)) && (_DiscountPctAmount != Convert.ToDecimal(0.00)) && (_DiscountPctAmount != _rabpct))
												{
													GridLines.ActiveRow.Cells["RabatPct"].Value = _DiscountPctAmount;
												}
												if (GlobalVar.MasterInfo.MasterStatus)
												{
													LandaroMessageBox.Show("Efterrabat = Pris:" 
														+ _priceRebate.ToString() + " Beløb:" 
														+ _DiscountAbsAmount.ToString() + " Procent:" + _DiscountPctAmount.ToString() + "");
												}
											}
										}
									}



									// UseStdLineProfit is chosen here only when a positive
									// customer profit was fetched; a header standard profit set
									// above does not carry into this call, and a kept price means
									// hentetAvance is 0 and Normal is used.
									if (LicenseUtils.Avance && (hentetAvance > Convert.ToDecimal(0.00)))
									{
										BeregnLinje(cal_line_approach.UseStdLineProfit, true);
									}
									else
									{
										BeregnLinje(cal_line_approach.Normal, true);
									}
									// With the batch/serial licence, BatchKode and SerieNrKode go
									// to the row and, cast to LagerBatch_SerieNrkoder, to
									// _item_batch_no_code and _item_serie_no_code; an unparsable
									// code becomes 0. BatchNr receives the code as text, SnBnKode
									// as a short.
									if (LicenseUtils.BatchSerie)
									{
										_item_batch_no_code = LagerBatch_SerieNrkoder.None;

										_item_batch_no_code = LagerBatch_SerieNrkoder.None;
										short batchCode = 0;
										short.TryParse(tb_varedata.Rows[0]["BatchKode"].ToString(), out batchCode);
										GridLines.ActiveRow.Cells["BatchNr"].Value = batchCode.ToString();
										_item_batch_no_code = (LagerBatch_SerieNrkoder)batchCode;
										_item_serie_no_code = LagerBatch_SerieNrkoder.None;
										_item_serie_no_code = LagerBatch_SerieNrkoder.None;
										short serialCode = 0;
										short.TryParse(tb_varedata.Rows[0]["SerieNrKode"].ToString(), out serialCode);
										GridLines.ActiveRow.Cells["SnBnKode"].Value = serialCode;
										_item_serie_no_code = (LagerBatch_SerieNrkoder)serialCode;
									}
									else
									{
										// Without the licence, both cells get 0 and both form
										// fields are set to None.
										_item_batch_no_code = LagerBatch_SerieNrkoder.None;
										_item_batch_no_code = LagerBatch_SerieNrkoder.None;
										short noBatchCode = 0;
										GridLines.ActiveRow.Cells["BatchNr"].Value = noBatchCode.ToString();
										_item_serie_no_code = LagerBatch_SerieNrkoder.None;
										_item_serie_no_code = LagerBatch_SerieNrkoder.None;
										short noSerialCode = 0;
										GridLines.ActiveRow.Cells["SnBnKode"].Value = noSerialCode;
									}
								}
							}

							#endregion
						}
						break;
						#endregion
					// Only a quantity edit triggers the profit and discount lookups; edits to
					// PrisRV, Pris or RabatPct go straight to the recalculation with hentetAvance
					// at 0, so they always use Normal.
					case "prisrv":
					case "antal":
					case "pris":
					case "rabatpct":
						#region Antal, Pris, PrisRV og RabatPct
						hentetAvance = Convert.ToDecimal(0.00);
						if (ac_key == "Antal".ToLower())
						{
							short lineProductType = -1;
							// The product type is read from the row's Varetype cell, not from the
							// database; a failed parse gives 0, which keeps StdCostPrice.
							short.TryParse(GridLines.ActiveRow.Cells["Varetype"].Value.ToString(), out lineProductType);
							decimal deliveredQty = 0.00m;
							decimal.TryParse(GridLines.ActiveRow.Cells["LevAntal"].Value.ToString(), out deliveredQty);
							decimal newQty = 0.00m;
							decimal.TryParse(Convert.ToString(GridLines.ActiveCell.Value), out newQty);

							// The delivered quantity follows every change of the ordered quantity;
							// the value comes from the active cell, and an unparsable entry sets
							// LevAntal to 0.
							GridLines.ActiveRow.Cells["LevAntal"].Value = newQty;

							salespriceMethod = assemble_product_salesprice_method.StdCostPrice;
							if (lineProductType == 4)
							{
								salespriceMethod = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
							}
							else
							{
								salespriceMethod = assemble_product_salesprice_method.StdCostPrice;
							}

							if (salespriceMethod != assemble_product_salesprice_method.SalesPriceCollection)
							{
								using (db_conn dbs = new db_conn(this.Name))
								{
									// Unlike the product branch, the fetched profit replaces
									// Avance only when the row's Avance is 0, so a profit entered
									// by hand survives quantity changes.
									if (LicenseUtils.Avance)
									{
										hentetAvance = Convert.ToDecimal(0.00);
										decimal _Antal = Convert.ToDecimal(0.00);
										decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _Antal);

										//Avance Tjek
										ItemCustAvance.GetFromAvance(
											GridLines.ActiveRow.Cells["VareNr"].Value.ToString(),
											Grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
											Convert.ToDecimal(_Antal),
											Grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref hentetAvance, dbs);

										decimal var_avance = Convert.ToDecimal(0.00);
										decimal.TryParse(GridLines.ActiveRow.Cells["Avance"].Value.ToString(), out var_avance);

										if ((var_avance == Convert.ToDecimal(0.00)) && (hentetAvance != Convert.ToDecimal(0.00)))
										{
											GridLines.ActiveRow.Cells["Avance"].Value = hentetAvance;
										} 

										if (GlobalVar.MasterInfo.MasterStatus)
										{
											LandaroMessageBox.Show("Efter avance = Procent:" + hentetAvance.ToString() + "");
										}
									}

									//Efterrabat
									if (LicenseUtils.PriceDiscount)
									{
										// The discount lookup matches the product branch but uses
										// the edited quantity, so discounts that depend on
										// quantity follow it.
										decimal _priceRebate = Convert.ToDecimal(0.00);
										decimal _DiscountAbsAmount = Convert.ToDecimal(0.00);
										decimal _DiscountPctAmount = Convert.ToDecimal(0.00);
										decimal _Antal = Convert.ToDecimal(0.00);
										decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _Antal);
										decimal _Pris = Convert.ToDecimal(0.00);
										decimal.TryParse(GridLines.ActiveRow.Cells["PrisRV"].Value.ToString(), out _Pris);
										decimal _Pris1 = Convert.ToDecimal(0.00);
										decimal.TryParse(GridLines.ActiveRow.Cells["Pris"].Value.ToString(), out _Pris1);
										ItemCustDiscount.GetFromDiscount(
											GridLines.ActiveRow.Cells["VareNr"].Value.ToString(),
											Grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
											Convert.ToDecimal(_Antal), 
											Grid_list.ActiveRow.Cells["Valuta"].Value.ToString(),
											ref _priceRebate, ref _DiscountAbsAmount, ref _DiscountPctAmount, dbs.da);
										//Rabat fra Pris
										if ((_DiscountAbsAmount != Convert.ToDecimal(0)) && (_Pris > Convert.ToDecimal(0)))
										{
											// As in the item branch, the absolute discount comes
											// off the agreed price looked up again, so each
											// quantity change subtracts it only once, and Pris is
											// that amount divided by rate/100. For example, 450 at
											// rate 750 gives 60.00.
											string _PriceProductNo = GridLines.ActiveRow.Cells["VareNr"].Value.ToString();
											decimal _PriceVatPct = Convert.ToDecimal(0.00);
											decimal.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["MomsPct"].Value), out _PriceVatPct);
											// The product is read again for this call and
											// GetPriceItem's return value is discarded; only its
											// out value replaces _Pris before the amount is
											// subtracted.
											GlobalFunctionsFunc.GetPriceItem(_PriceProductNo, cbPrisKode.Text, CustomerCurrencyRate, CustomerCurrency, _PriceVatPct, out _Pris, DAL.db_products_func.get_product_by_product_no(_PriceProductNo, true, dbs.da), dbs.da);
											decimal _NewPrice = _Pris - _DiscountAbsAmount;
											GridLines.ActiveRow.Cells["PrisRV"].Value = _NewPrice;
											GridLines.ActiveRow.Cells["Pris"].Value = Math.Round(_NewPrice / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
										}
										//Rabat fra tabelpris
										if (_priceRebate != Convert.ToDecimal(0))
										{
											// A table price overrides the amount result, and the
											// percentage below follows the same rule as in the
											// product branch.
											GridLines.ActiveRow.Cells["PrisRV"].Value = _priceRebate;
											GridLines.ActiveRow.Cells["Pris"].Value = Math.Round(_priceRebate / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
										}
										decimal _rabpct = Convert.ToDecimal(0.00);
										decimal.TryParse(GridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out _rabpct);
										if ((_rabpct == Convert.ToDecimal(0.00)) && (_DiscountPctAmount != Convert.ToDecimal(0.00)))
										{
											GridLines.ActiveRow.Cells["RabatPct"].Value = _DiscountPctAmount;
										}
										else if ((_rabpct != Convert.ToDecimal(0.00)) && (_DiscountPctAmount != Convert.ToDecimal(0.00)) && (_DiscountPctAmount != _rabpct))
										{
											GridLines.ActiveRow.Cells["RabatPct"].Value = _DiscountPctAmount;
										}
										if (GlobalVar.MasterInfo.MasterStatus)
										{
											LandaroMessageBox.Show("Efterrabat = Pris:" + _priceRebate.ToString() + " Beløb:" + _DiscountAbsAmount.ToString() + " Procent:" + _DiscountPctAmount.ToString() + "");
										}
									}
								}
							}
						}
						// A quantity edit with a positive customer profit recalculates with
						// UseStdLineProfit; every other edit in this group uses Normal.
						if (LicenseUtils.Avance && (hentetAvance > Convert.ToDecimal(0.00)))
						{
							BeregnLinje(cal_line_approach.UseStdLineProfit, true);
						}
						else
						{
							BeregnLinje(cal_line_approach.Normal, true); 
						}
						break;
					#endregion
					case "list_price":
					case "varekøbspris":
						#region VareKøbspris
						// Only types 4 and 5 with their header flags select UseStdLineProfit;
						// types 0 to 3, other types, a missing product or a disabled header
						// setting give Normal, and the type 0 and 1 flags used in the product
						// branch are not consulted here.
						if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
						{
							cal_line_approach approach = cal_line_approach.Normal;
							DataTable dt = new DataTable();
							using (db_conn dba = new db_conn(this.Name))
							{
								// The product is looked up by the row's VareNr cell, and the
								// connection closes right after this single query.
								dt = DAL.db_products_func.get_product_by_product_no(Convert.ToString(GridLines.ActiveRow.Cells["VareNr"].Value), true, dba.da);
							}
							if (dt.Rows.Count > 0)
							{
								int varetype;
								// An unparsable VareType parses to 0 and so leads to a Normal
								// recalculation.
								int.TryParse(Convert.ToString(dt.Rows[0]["VareType"]), out varetype);
								switch (varetype)
								{
									case 0:
										break;
									case 1:
										break;
									case 2:
										break;
									case 3:
										break;
									case 4:
										if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value)
										{
											approach = cal_line_approach.UseStdLineProfit;
										}
										break;
									case 5://Produkt
										if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
										{
											approach = cal_line_approach.UseStdLineProfit;
										}
										break;

								}
							}

							BeregnLinje(approach, true);
						}
						else
						{
							BeregnLinje(cal_line_approach.Normal, true);
						}
						#endregion
						break;
					case "avance":
						#region Avance
						// A profit edit always recalculates with UseStdLineProfit, whatever the
						// header settings or product type.
						BeregnLinje(cal_line_approach.UseStdLineProfit, true);
						break;
						#endregion
				}
				
			}
		}
	}


}
