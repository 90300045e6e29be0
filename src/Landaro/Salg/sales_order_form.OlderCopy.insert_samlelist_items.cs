/*
 * Expands an assembled item on a sales line into its component lines, shows those components, and
 * handles the line-level totals and text popups of the order form. The expansion reads the
 * component rows of the main item and loads each product. It builds a priced sales_line_data per
 * component, with avance, discounts and totals, and collects them in _line_list_samle_list. With
 * grid events off, each component is then added to the lines table, gets an inventory booking if
 * it is a stock item, is written to the database and is bound to the samle_items grid. The smaller
 * helpers filter the cached accounting table, drop pending grid edits, edit long text in a popup,
 * and fill the bottom total fields from the first entry of _line_list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using LandaroSplashScreen;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Utilities.Enities;
using LandaroMenuLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using ToolLib;
using Landaro.Utilities.Controls.Filters;
using Landaro.Controls;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;

namespace Landaro.Salg
{
	public partial class sales_order_form : Form
	{
		// --------------------------------------
		private void insert_samlelist_items(sales_head_data _this_head,
			sales_line_data _this_line,
			Landaro.Utilities.assemble_product_salesprice_method _assemble_product_salesprice_method,
			SqlConnection cn, 
			SqlDataAdapter da)
		{
			// Fallback component quantity, used when either the component's per-unit quantity or
			// the parent line's quantity is not positive.
			int qty = 1;
			// The field is replaced on every call, so it only holds the components of the latest
			// expansion, which later becomes the samle_items data source.
			_line_list_samle_list = new List<sales_line_data>();

			sales_line_data sale_items_line = new sales_line_data();

			short LinieNr = 0;
			// Expansion only happens when the line names a main item; otherwise neither the tables
			// nor the samle_items grid are touched.
			if (_this_line.HovedVareNr != "")
			{
				DataTable dtProduct = new DataTable();
				// Each returned row is one component of the assembly, giving its item number in
				// VareNr and its quantity per parent unit in Antal.
				dtProduct = DAL.db_assemble_product_func.get_assemble_by_item_no(_this_line.HovedVareNr, da);
				LinieNr = _this_line.LinieNr;
				foreach (DataRow dr in dtProduct.Rows)
				{
					string VareNr = dr["VareNr"].ToString();
					_product = DAL.db_products_func.get_product_by_no(VareNr, _product_active_if_not_active, da, cn);
					// A component whose product lookup returns no rows is skipped and uses no line
					// number.
					if (_product.Rows.Count > 0)
					{
						sale_items_line = new sales_line_data();
						// Runs before the specific fields are assigned, so anything it sets on the
						// line can be overwritten by the assignments below.
						new_product_to_list(sale_items_line);
						sale_items_line.VareNr = VareNr;
						sale_items_line.LeveringsDato = _this_line.LeveringsDato;
						sale_items_line.LinieType = _this_line.LinieType;
						LinieNr++;
						sale_items_line.LinieNr = LinieNr;
						decimal QtyPr = new decimal(0);
						decimal.TryParse(dr["Antal"].ToString(), out QtyPr);
						// Example: parent Antal 3 and component Antal 2 give 6; a component Antal
						// of 0 or unparsable text gives 1 whatever the parent quantity.
						if (QtyPr > new decimal(0.0) && _this_line.Antal > new decimal(0.0))
							sale_items_line.Antal = _this_line.Antal * QtyPr;
						else
							sale_items_line.Antal = qty;
						// Delivered quantity starts equal to the ordered quantity, while the
						// invoiced quantity is set to zero below.
						sale_items_line.LevAntal = sale_items_line.Antal;
						int Location = -1;
						// A failed TryParse leaves 0, so a missing, zero or negative location
						// falls back to the default inventory location.
						int.TryParse(_product.Rows[0]["Lokation"].ToString(), out Location);
						if (!(Location > 0))
						{
							Location = Landaro.Parameters.inventory_settings.default_location;
						}
						// Null cost columns become zero; non-null values are cast directly, so
						// these columns must hold decimals.
						decimal StdKost = (!(_product.Rows[0]["StdKost"] != DBNull.Value)) ? 0m : ((decimal)_product.Rows[0]["StdKost"]);
						decimal StdKostDiscount = (!(_product.Rows[0]["StdKostDiscount"] != DBNull.Value)) ? 0m : ((decimal)_product.Rows[0]["StdKostDiscount"]);
						int VareGruppe = 0;
						int.TryParse(_product.Rows[0]["Gruppe"].ToString(), out VareGruppe);

						sale_items_line.VareGruppe = VareGruppe;
						sale_items_line.FakAntal = 0m;
						sale_items_line.Lokation = Location.ToString();
						sale_items_line.Betegnelse = _product.Rows[0]["Navn"].ToString();
						sale_items_line.Enhed = _product.Rows[0]["Enhedsalg"].ToString();
						sale_items_line.VareKøbsPris = StdKost;
						sale_items_line.list_price = StdKostDiscount;
						short Varetype = -1;
						short.TryParse(_product.Rows[0]["VareType"].ToString(), out Varetype);
						decimal excise_tax = 0m;
						decimal.TryParse(_product.Rows[0]["excise_tax"].ToString(), out excise_tax);
						// The form's no-excise-tax option zeroes the per-unit tax for every
						// component.
						if (rb_no_excise_tax.Checked)
							excise_tax = 0m;
						int VatCode = -1;
						int.TryParse(_product.Rows[0]["Salgsmomskode"].ToString(), out VatCode);
						int InventoryCode = 0;
						int.TryParse(_product.Rows[0]["Lagerkode"].ToString(), out InventoryCode);

						sale_items_line.LagerKode = InventoryCode;
						sale_items_line.VareMomsKode = VatCode;
						sale_items_line.Varetype = Varetype;
						sale_items_line.AfgiftPrEnhedRV = excise_tax;
						sale_items_line.RabatPct = 0m;
						// VAT codes 0 and 1 both take the head's VAT percent; any other code,
						// including -1 from a failed parse, gives 0%.
						if (sale_items_line.VareMomsKode == 0)
						{
							sale_items_line.MomsPct = _this_head.MomsPct;
						}
						else if (sale_items_line.VareMomsKode == 1)
						{
							sale_items_line.MomsPct = _this_head.MomsPct;
						}
						else
						{
							sale_items_line.MomsPct = 0m;
						}

						_assemble_product_salesprice_method = Landaro.Utilities.assemble_product_salesprice_method.None;

						decimal NewPrisRV = 0m;
						decimal NewPris = 0m;

						if (_assemble_product_salesprice_method != Landaro.Utilities.assemble_product_salesprice_method.Total)
						{
							// The price returned by GetPriceItem goes through its string form into
							// NewPris, so a parse failure leaves 0; NewPrisRV comes back through
							// the out parameter.
							decimal.TryParse(Landaro.Functions.GlobalFunctionsFunc.GetPriceItem(VareNr, _this_head.DebPrisKode, _valuta_kurs, _valuta_label, sale_items_line.MomsPct.Value, out NewPrisRV, _product, Utilities.GlobalVar.round_decimals_to, da).ToString(), out NewPris);
						}
						else
						{
							NewPrisRV = 0m;
							NewPris = 0m;
						}

						// Components get an empty main item number, so passing a component line
						// back into this method would not expand it again.
						sale_items_line.HovedVareNr = "";
						sale_items_line.Pris = NewPris;
						sale_items_line.PrisRV = NewPrisRV;
						decimal avance = 0m;
						if (_assemble_product_salesprice_method != Landaro.Utilities.assemble_product_salesprice_method.Total)
						{
							if (Landaro.Utilities.LicenseUtils.ModAvance)
							{
								// The customer-specific avance lookup fills the local avance; the
								// two branches below together copy it onto the line whenever it is
								// nonzero.
								Landaro.Functions.ItemCustAvance.GetFromAvance(sale_items_line.VareNr, _this_head.FakKundeNr, sale_items_line.Antal.Value, _valuta_label, ref avance, cn, da);
								if (sale_items_line.avance == 0m && avance != 0m)
								{
									sale_items_line.avance = avance;
								}
								else if (sale_items_line.avance != 0m && avance != 0m && avance != sale_items_line.avance)
								{
									sale_items_line.avance = avance;
								}
							}
							if (Landaro.Utilities.LicenseUtils.ModPriceBook)
							{
								decimal lprice = 0m;
								decimal disc = 0m;
								decimal discpct = 0m;
								// A discount amount is subtracted from a positive price first,
								// then a nonzero price-book price replaces the price outright, so
								// lprice wins over disc. RabatPct was set to 0 above, so any
								// nonzero discpct is taken.
								Landaro.Functions.ItemCustDiscount.GetFromDiscount(sale_items_line.VareNr, _this_head.FakKundeNr, sale_items_line.Antal.Value, _valuta_label, ref lprice, ref disc, ref discpct, da);
								if (disc != 0m && sale_items_line.Pris > 0m)
								{
									sale_items_line.Pris = sale_items_line.Pris - disc;
								}
								if (lprice != 0m)
								{
									sale_items_line.Pris = lprice;
								}
								if (sale_items_line.RabatPct == 0m && discpct != 0m)
								{
									sale_items_line.RabatPct = discpct;
								}
							}
						}
						// With no avance found, it is derived from the RV price. Example: PrisRV
						// 150 on a cost of 100 gives (150/100 - 1) * 100 = 50. A base of zero or
						// less gives 100, and any other setting value leaves avance at 0.
						if (avance == 0m)
						{
							if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
							{
								if (sale_items_line.VareKøbsPris > 0m)
								{
									avance = (sale_items_line.PrisRV.Value / sale_items_line.VareKøbsPris.Value - 1m) * 100m;
								}
								else
								{
									avance = 100.00m;
								}
							}
							else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
							{
								if (sale_items_line.list_price > 0m)
								{
									avance = (sale_items_line.PrisRV.Value / sale_items_line.list_price.Value - 1m) * 100m;
								}
								else
								{
									avance = 100.00m;
								}
							}
						}
						else if (avance != 0m)
						{
							// A known avance recalculates the prices from the cost or list price,
							// with PrisKobValuta passed as 0. If the chosen base is not positive,
							// NewPris keeps its earlier value.
							if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && sale_items_line.VareKøbsPris > 0m)
							{
								decimal PrisKobValuta = 0m;
								Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref avance, PrisKobValuta, sale_items_line.VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref NewPris, ref NewPrisRV);
							}
							else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && sale_items_line.list_price > 0m)
							{
								decimal PrisKobValuta = 0m;
								Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref avance, PrisKobValuta, sale_items_line.list_price.Value, _valuta_kurs_decimal, _valuta_label, ref NewPris, ref NewPrisRV);
							}
							// A zero resulting price clears the avance, so the line carries no
							// margin on a zero price.
							if (NewPris == 0m)
								avance = 0m;
							sale_items_line.Pris = NewPris;
							sale_items_line.PrisRV = NewPrisRV;
						}
						sale_items_line.avance = avance;

						// Line total, excise total and VAT total are computed in this order, once
						// all price fields on the line are final.
						Landaro.Utilities.order_calculate.calc_sales_line_total(sale_items_line);
						Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_this_head, sale_items_line);
						Landaro.Utilities.order_calculate.calc_sales_line_vat_total(sale_items_line, true);

						_line_list_samle_list.Add(sale_items_line);
					}
				}

				// Events are suspended while rows are added to the bound table, so grid handlers
				// do not fire for each insert; they are re-enabled after the loop.
				GridEventManager eventMgr = gridLines.EventManager;
				if (eventMgr.AllEventsEnabled)
				{
					eventMgr.AllEventsEnabled = false;
				}
				if (_line_list_samle_list.Count > 0)
				{
					for (int i = 0; i <= _line_list_samle_list.Count() - 1; i++)
					{
						// The new row takes the table's schema, and InitNewRecord fills its
						// defaults before the specific values are set.
						DataRow line_newrow = _ds_lines.Tables[_line_table_name].NewRow();
						Landaro.Utilities.NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], line_newrow);
						// The list item and the DataRow get the same header fields: document type
						// 4, the head's number and id, line type 1, transaction type "F" and the
						// current user and time stamps. _head_list must have a first entry.
						_line_list_samle_list[i].Company = Landaro.Utilities.GlobalVar.ActiveId;
						_line_list_samle_list[i].BilagsType = 4;
						_line_list_samle_list[i].BilagsNr = _head_list[0].BilagsNr;
						_line_list_samle_list[i].LinieType = 1;
						_line_list_samle_list[i].came_from = "";
						_line_list_samle_list[i].c_date = DateTime.Now;
						_line_list_samle_list[i].c_by = Landaro.Utilities.GlobalVar._CurrentUserId;
						_line_list_samle_list[i].m_date = DateTime.Now;
						_line_list_samle_list[i].m_by = Landaro.Utilities.GlobalVar._CurrentUserId;
						_line_list_samle_list[i].FakHvd_id = _head_list[0].id;
						_line_list_samle_list[i].TransaktionsArt = "F";

						line_newrow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
						line_newrow["BilagsType"] = 4;
						line_newrow["BilagsNr"] = _head_list[0].BilagsNr;
						line_newrow["LinieNr"] = _line_list_samle_list[i].LinieNr;
						line_newrow["LinieType"] = 1;
						line_newrow["Antal"] = 1.00m;
						line_newrow["LevAntal"] = 1.00m;
						line_newrow["came_from"] = "";
						line_newrow["c_date"] = DateTime.Now;
						line_newrow["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
						line_newrow["m_date"] = DateTime.Now;
						line_newrow["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
						line_newrow["FakHvd_id"] = _head_list[0].id;
						line_newrow["TransaktionsArt"] = "F";
						// The delivery date falls back from the parent line to the head and then
						// to today's date.
						line_newrow["LeveringsDato"] = (_this_line.LeveringsDato == null) ? ((_head_list[0].LeveringsDato == null) ? DateTime.Now.Date : _head_list[0].LeveringsDato) : _this_line.LeveringsDato;
						_ds_lines.Tables[_line_table_name].Rows.Add(line_newrow);

						// The index is taken right after the add. AcceptChanges marks the row
						// unchanged before every field of the list item is copied into the row at
						// that index.
						_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(line_newrow);
						_ds_lines.Tables[_line_table_name].AcceptChanges();
						Landaro.Utilities.list_converter.set_datatable_from_sales_line_list(_line_list_samle_list[i], _ds_lines, _line_table_name, _row_index);

						// LagerKode must have a value for this cast. _FakturaLineTypes_now is set
						// to Normal just before the check, so only the inventory code decides
						// whether stock and serial-number items get a transaction.
						Utilities.Lagerkoder inv_type = (Landaro.Utilities.Lagerkoder)_line_list_samle_list[i].LagerKode.Value;
						_FakturaLineTypes_now = Landaro.Utilities.FakturaLineTypes.Normal;
						_identification_id = 0L;
						if (_FakturaLineTypes_now == Landaro.Utilities.FakturaLineTypes.Normal && (inv_type == Landaro.Utilities.Lagerkoder.Lager || inv_type == Landaro.Utilities.Lagerkoder.Serienummer))
						{
							_identification_id = 0L;
							_dt_inven_transact = new DataTable();
							_dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);
							// _identification_id goes in as 0 and is passed by reference, so the
							// booking can return an id that is stored on the row below; items
							// without a booking keep 0.
							if (Landaro.BusinessLogic.BookingFuncs.inven_transactions_from_order_lines_TA(line_newrow, _dt_inven_transact, true, this_order_processing, _this_head.BundRabatPct.Value, ref _identification_id, _this_head.FakKundeNr, _this_head.FakKundeNavn, 0, _this_head.Valuta, _this_head.Kurs.Value, 0, da, cn))
							{
							}
						}
						_ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
						_ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
						// The changes are accepted again before the row at _row_index is passed to
						// DoInsert_WOC with the open connection.
						_ds_lines.Tables[_line_table_name].AcceptChanges();
						DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, cn);
					}
				}

				if (!eventMgr.AllEventsEnabled)
				{
					eventMgr.AllEventsEnabled = true;
				}
				// The visibility of samle_items follows the help-grid setting, and clearing
				// DataSource first makes the grid bind to the new list object.
				if (_help_grids_visible)
					samle_items.Visible = true;
				else
					samle_items.Visible = false;

				samle_items.DataSource = null;
				samle_items.DataSource = _line_list_samle_list;
			}
		}
		// --------------------------------------
		private DataTable GetFinansData(string _kontoNr)
		{
			DataTable AccountingTable = new DataTable("temp");

			try
			{
				// Single quotes are doubled to escape them in the Select filter, and a null number
				// is treated as empty. No match or any exception returns an empty table named
				// "temp"; a match returns a copy named "Finanskonti".
				DataRow[] filteredRows = _dt_accounting.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'");

				if (filteredRows.Count() > 0)
				{
					AccountingTable = new DataTable("Finanskonti");
					AccountingTable = filteredRows.CopyToDataTable();

					AccountingTable.TableName = "Finanskonti";
				}
			}
			catch
			{
			}
			return AccountingTable;
		}
		// --------------------------------------
		private void remove_tmp_row(bool WithRejectChanges)
		{
			// Nothing happens on an empty grid. Otherwise uncommitted cell edits in the active row
			// are dropped, the binding source edit is ended, pending table changes are optionally
			// rejected, and the last row is activated.
			if (gridLines.Rows.Count > 0)
			{
				if (gridLines.ActiveRow != null)
				{ if (gridLines.ActiveRow.DataChanged)
					gridLines.ActiveRow.CancelUpdate(); }
				_bs_lines.EndEdit();
				if (WithRejectChanges)
					_ds_lines.Tables[_line_table_name].RejectChanges();
				gridLines.PerformAction(UltraGridAction.LastRowInGrid);
				
			}
		}
		// --------------------------------------
		private string longtext_dialog_popup(string _column_name)
		{
			// The original cell text is returned unless the user confirms with OK; an active row
			// is required, and the dialog is disposed because ShowDialog does not dispose it on
			// close.
			string returnValue = gridLines.ActiveRow.Cells[_column_name].Text;
			Landaro.Functions.NotatForm zoomInDial = new Landaro.Functions.NotatForm(Utilities.fixed_texts.this_report_msg);
			zoomInDial.tbNotat.Text = gridLines.ActiveRow.Cells[_column_name].Text;
			zoomInDial.tbNotat.Select(0, 0);
			DialogResult result = zoomInDial.ShowDialog();
			if (result == DialogResult.OK)
				returnValue = zoomInDial.tbNotat.Text;
			zoomInDial.Dispose();

			return returnValue;
		}
		// --------------------------------------
		private string line_note_dialog_popup()
		{
			string returnValue = "";
			Landaro.Functions.NotatForm zoomInDial = new Landaro.Functions.NotatForm();
			// On OK the edited note is written straight into the active row's note cell; the
			// returned string is not set from the dialog.
			zoomInDial.tbNotat.Text = gridLines.ActiveRow.Cells["note"].Value.ToString();
			zoomInDial.tbNotat.Select(0, 0);
			DialogResult result = zoomInDial.ShowDialog();
			if (result == DialogResult.OK)
			{
				gridLines.ActiveRow.Cells["note"].Value = zoomInDial.tbNotat.Text;
			}
			zoomInDial.Dispose();

			return returnValue;
		}
		// --------------------------------------
		private void reset_line_totales_bottom()
		{
			decimal dbl_text = 0m;
			// "{0:F2}" has no effect on an already formatted string, so the zero shown comes from
			// "#,##0.00" or the configured quantity format.
			tbAfgiftPrEnhed.Text = string.Format("{0:F2}", dbl_text.ToString("#,##0.00"));
			tbAfgiftPrLinje.Text = string.Format("{0:F2}", dbl_text.ToString("#,##0.00"));
			tbLinjeSubtotal.Text = string.Format("{0:F2}", dbl_text.ToString("#,##0.00"));
			tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", dbl_text.ToString("#,##0.00"));
			tbLinjeMomsBelob.Text = string.Format("{0:F2}", dbl_text.ToString("#,##0.00"));
			tbLinjeMomsProcent.Text = string.Format("{0:F2}", dbl_text.ToString("#,##0.00"));
			tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", dbl_text.ToString("#,##0.00"));
			tbLinjeRabatBelob.Text = string.Format("{0:F2}", dbl_text.ToString("#,##0.00"));
			tbLinjeTotalLevAntal.Text = string.Format("{0:F2}", dbl_text.ToString(Utilities.GlobalVar.use_decimals_format));
			tbLinjeTotalFakAntal.Text = string.Format("{0:F2}", dbl_text.ToString(Utilities.GlobalVar.use_decimals_format));
		}
		// --------------------------------------
		private void calculate_line_totales_bottom()
		{
			decimal RabatBelob = 0m;
			// Only the first entry of _line_list is used, so it must exist. Example: Antal 2, Pris
			// 50 and RabatPct 10 give 2 * 50 / 100 * 10 = 10 discount.
			if (_line_list[0].RabatPct > 0m && _line_list[0].Pris != 0m)
			{
				RabatBelob = _line_list[0].Antal.Value * _line_list[0].Pris.Value / 100m * _line_list[0].RabatPct.Value;
			}
			// The subtotal adds the discount back onto Ialt, showing the amount before discount:
			// Ialt 90 with discount 10 shows 100.
			tbLinjeSubtotal.Text = string.Format("{0:F2}", (_line_list[0].Ialt.Value + RabatBelob).ToString("#,##0.00"));
			tbAfgiftPrEnhed.Text = string.Format("{0:F2}", (_line_list[0].AfgiftPrEnhed.Value).ToString("#,##0.00"));
			tbAfgiftPrLinje.Text = string.Format("{0:F2}", (_line_list[0].AfgiftPrLine.Value).ToString("#,##0.00"));
			// The VAT-liable amount is Ialt plus the line's excise, and the total including VAT
			// adds Moms to that.
			tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", (_line_list[0].Ialt.Value + _line_list[0].AfgiftPrLine.Value).ToString("#,##0.00"));
			tbLinjeMomsProcent.Text = string.Format("{0:F2}", (_line_list[0].MomsPct.Value).ToString("#,##0.00"));
			tbLinjeMomsBelob.Text = string.Format("{0:F2}", (_line_list[0].Moms.Value).ToString("#,##0.00"));
			tbLinjeRabatBelob.Text = string.Format("{0:F2}", (RabatBelob).ToString("#,##0.00"));
			tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (_line_list[0].Ialt.Value + _line_list[0].AfgiftPrLine.Value + _line_list[0].Moms.Value).ToString("#,##0.00"));
			// The delivered total shown comes from FlgseddelAntal, not LevAntal.
			tbLinjeTotalLevAntal.Text = string.Format("{0:F2}", (_line_list[0].FlgseddelAntal.Value).ToString(Utilities.GlobalVar.use_decimals_format));
			tbLinjeTotalFakAntal.Text = string.Format("{0:F2}", (_line_list[0].FakAntal.Value).ToString(Utilities.GlobalVar.use_decimals_format));
		}
	}
}
