/*
 * Both methods add one extra line for a financial account number to the current sales order's
 * lines and save it. Each first sets _priceRV from _priceVAL, converting with _valuta_kurs_decimal
 * when the form's currency differs from the standard currency. The first reads header values from
 * the active row of GridOrders, finds the account through DBFinansKontiFunc, derives the VAT mode
 * and rate from the account's Momskode text and saves through DoInsertUpdateCancel. The second
 * takes the header as a parameter, resolves the account from InMemoryLists with a fallback
 * account, builds a sales_line_data, runs the order_calculate steps and inserts the row over the
 * given connection while GridLines events are off. Any exception in either method makes it return
 * false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using ToolLib;

namespace Landaro.Shared_forms
{
	public partial class sales_order_form : Form
	{
		/// <summary>
		/// Returns false when _vareNr is null or empty, when the account lookup returns no rows, or
		/// when any step throws. The _priceRV argument is always replaced before use.
		/// </summary>
		private bool delete_Insert_one_line_invoice_diff_line(string _vareNr, decimal _antal, decimal _priceVAL, decimal _priceRV)
		{
			bool a = false;
			// Worked example: a foreign price of 12.345 at a rate of 7.46 gives 92.0937, stored as
			// 92.09. Rounding uses two decimals, with midpoints going away from zero.
			if (_valuta_label != GlobalVar.ActiveStdValuta)
			{
				_priceRV = Math.Round(_priceVAL * _valuta_kurs_decimal, 2, MidpointRounding.AwayFromZero);
			}
			else
			{
				_priceRV = _priceVAL;
			}
			try
			{
				if (!string.IsNullOrEmpty(_vareNr))
				{
					DataTable a2 = new DataTable();
					// Only the first returned row is used, for both Momskode and Beskrivelse.
					a2 = DBFinansKontiFunc.GetFinanskonto(_vareNr);
					if (a2.Rows.Count != 0)
					{
						int result = 0;
						// These header values come from GridOrders.ActiveRow, so an order row must
						// be active; if ActiveRow is null, the access throws and the catch returns
						// false. int.TryParse writes 0 on failure, so result6 ends up 0 rather
						// than -1 when its cell does not parse.
						int.TryParse(((object)GridOrders.ActiveRow.Cells["Id"].Value).ToString(), out result);
						DateTime now = DateTime.Now;
						int result2 = 0;
						int.TryParse(((object)GridOrders.ActiveRow.Cells["BilagsNr"].Value).ToString(), out result2);
						int result3 = 0;
						int.TryParse(((object)GridOrders.ActiveRow.Cells["BilagsType"].Value).ToString(), out result3);
						((object)GridOrders.ActiveRow.Cells["DebPrisKode"].Value).ToString();
						((object)GridOrders.ActiveRow.Cells["FakKundeNr"].Value).ToString();
						decimal result4 = decimal.Zero;
						decimal.TryParse(((object)GridOrders.ActiveRow.Cells["MomsPct"].Value).ToString(), out result4);
						int result5 = 0;
						int.TryParse(((object)GridOrders.ActiveRow.Cells["MomsKode"].Value).ToString(), out result5);
						int result6 = -1;
						int.TryParse(((object)GridOrders.ActiveRow.Cells["FakKundeGruppe"].Value).ToString(), out result6);
						int num = 0;
						// The new LinieNr is one more than the LinieNr of the last grid row, for
						// example 7 gives 8. An empty grid gives 0.
						if (((DisposableObjectCollectionBase)GridLines.Rows).Count > 0)
						{
							int result7 = 0;
							int.TryParse(((object)GridLines.Rows[((DisposableObjectCollectionBase)GridLines.Rows).Count - 1].Cells["LinieNr"].Value).ToString(), out result7);
							num = result7 + 1;
						}
						else
						{
							num = 0;
						}
						decimal num2 = decimal.Zero;
						int num3 = 0;
						// The VAT mode is matched on lower-cased text. Text containing
						// "(salgsmoms)" gives mode 0 at the header rate, and "(købsmoms)" gives
						// mode 1 at the header rate. Any other text containing "moms" gives mode 2
						// at rate 0, and text without "moms" gives mode 2 with num2 left at zero.
						string text = a2.Rows[0]["Momskode"].ToString();
						if (text.ToLower().Contains("moms"))
						{
							if (text.ToLower().Contains("(salgsmoms)"))
							{
								num3 = 0;
								num2 = result4;
							}
							else if (text.ToLower().Contains("(købsmoms)"))
							{
								num3 = 1;
								num2 = result4;
							}
							else
							{
								num3 = 2;
								num2 = decimal.Zero;
							}
						}
						else
						{
							num3 = 2;
						}
						int result8 = 0;
						int result9 = 0;
						decimal d = 0.00m;
						decimal d2 = 0.00m;
						int result10 = 0;
						decimal avance = 0.00m;
						decimal ialt = 0.00m;
						// The two out values of CalcTotalLine feed CalcVatAmountSalesItem and are
						// stored in the ialt and ialtRV columns. The discount argument passed here
						// is zero.
						GlobalFunctionsFunc.CalcTotalLine(_antal, _priceVAL, _priceRV, decimal.Zero, out avance, out ialt);
						decimal moms = 0.00m;
						decimal momsRV = 0.00m;
						decimal VareKobPrisRV = 0.00m;
						decimal VareKobsPris = 0.00m;
						GlobalFunctionsFunc.CalcVatAmountSalesItem(avance, ialt, 0.00m, 0.00m, num3, num2, out moms, out momsRV, out VareKobPrisRV, out VareKobsPris);
						decimal num4 = decimal.Zero;
						decimal num5 = default(decimal);
						// The margin is (PrisRV / base − 1) × 100, where the base is the cost
						// price or the list price depending on sales_settings.cal_avance_from, and
						// only a base above zero is used. For example, 125 over 100 gives 25;
						// otherwise the margin stays 0.
						if (num4 == decimal.Zero)
						{
							if (sales_settings.cal_avance_from == "cost_price" && d > decimal.Zero)
							{
								if (d > decimal.Zero)
								{
									num5 = (_priceRV / d - 1m) * 100m;
								}
								else
								{
									num5 = 100.00m;
								}
							}
							else if (sales_settings.cal_avance_from == "list_price" && d2 > decimal.Zero)
							{
								if (d2 > decimal.Zero)
								{
									num5 = (_priceRV / d2 - 1m) * 100m;
								}
								else
								{
									num5 = 100.00m;
								}
							}
							num4 = num5;
						}
						// InitRecord fills the new row's defaults before the explicit columns
						// below overwrite them. FakHvd_id ties the line to the header Id read from
						// the grid.
						DataRow dataRow = _ds_lines.Tables[_line_table_name].NewRow();
						DbFunctionsAll.InitRecord(_ds_lines.Tables[_line_table_name], dataRow);
						dataRow["Company"] = GlobalVar.ActiveId;
						dataRow["BilagsType"] = result3;
						dataRow["BilagsNr"] = result2;
						dataRow["LinieNr"] = num;
						dataRow["LinieType"] = 2;
						dataRow["LeveringsDato"] = now;
						dataRow["VareNr"] = _vareNr;
						dataRow["Betegnelse"] = a2.Rows[0]["Beskrivelse"].ToString();
						dataRow["VareMomsKode"] = num3;
						dataRow["VareGruppe"] = result8;
						dataRow["LagerKode"] = result9;
						dataRow["Varetype"] = result10;
						string text2 = "";
						string text3 = "";
						string text4 = "";
						dataRow["VareSalgsFinansNr"] = text2;
						dataRow["VareForbrugFinansNr"] = text3;
						dataRow["LagerFinansNr"] = text4;
						dataRow["Antal"] = _antal;
						dataRow["LevAntal"] = _antal;
						dataRow["Pris"] = _priceVAL;
						dataRow["PrisRV"] = _priceRV;
						dataRow["list_price"] = d2;
						dataRow["VareKøbsPris"] = d;
						dataRow["Avance"] = num4;
						dataRow["RabatPct"] = 0.00m;
						dataRow["ialt"] = avance;
						dataRow["ialtRV"] = ialt;
						dataRow["Moms"] = moms;
						dataRow["MomsRV"] = momsRV;
						dataRow["MomsPct"] = num2;
						dataRow["Enhed"] = "";
						dataRow["VægtPrEnhed"] = decimal.Zero;
						dataRow["Lokation"] = "";
						dataRow["TransaktionsArt"] = "F";
						dataRow["TransportMåde"] = "";
						dataRow["Lager"] = "";
						dataRow["BatchNr"] = 0;
						dataRow["SnBnKode"] = 0;
						dataRow["IntrastatLøbeNr"] = 0;
						dataRow["AfgiftPrEnhed"] = decimal.Zero;
						dataRow["AfgiftPrEnhedRV"] = decimal.Zero;
						dataRow["AfgiftPrLine"] = decimal.Zero;
						dataRow["AfgiftPrLineRV"] = decimal.Zero;
						dataRow["EkspNr"] = "";
						dataRow["StrTab"] = 0;
						dataRow["StrKod"] = 0;
						dataRow["HovedVareNr"] = "";
						dataRow["FakHvd_id"] = result;
						dataRow["came_from"] = "";
						dataRow["c_date"] = DateTime.Now;
						dataRow["c_by"] = GlobalVar._CurrentUserId;
						dataRow["m_date"] = DateTime.Now;
						dataRow["m_by"] = GlobalVar._CurrentUserId;
						dataRow["line_type_more"] = 1;
						// The row is added to the table before the save, so a failure inside
						// DoInsertUpdateCancel leaves it in the table while the method returns
						// false. The save is keyed on "Id" and writes to the database because
						// saveToDb is true.
						_ds_lines.Tables[_line_table_name].Rows.Add(dataRow);
						_bs_lines.Position = _ds_lines.Tables[_line_table_name].Rows.Count;
						DbFunctionsAll.DoInsertUpdateCancel("save", _bs_lines, _ds_lines, _line_table_name, 1, saveToDb: true, "Id");
						GridLines.Refresh();
						a = true;
					}
					else
					{
						a = false;
					}
				}
			}
			catch
			{
				a = false;
			}
			return a;
		}

		/// <summary>
		/// Builds at most one line from _this_head and account _vareNr and keeps it in
		/// _line_list_samle_list. It then writes the line into _ds_lines and inserts it through cn,
		/// using da for inventory transaction lookups. The _priceRV and
		/// _assemble_product_salesprice_method arguments are overwritten, and the result is true
		/// whenever _vareNr is not "" and nothing throws.
		/// </summary>
		private bool Insert_one_line_invoice_diff_line(sales_head_class.sales_head_data _this_head, string _vareNr, decimal _antal, decimal _priceVAL, decimal _priceRV, assemble_product_salesprice_method _assemble_product_salesprice_method, SqlConnection cn, SqlDataAdapter da)
		{
			bool a = false;
			// Records whether this call switched GridLines events off, so that the catch restores
			// them only in that case.
			bool eventsDisabledHere = false;
			try
			{
				if (_valuta_label != GlobalVar.ActiveStdValuta)
				{
					_priceRV = Math.Round(_priceVAL * _valuta_kurs_decimal, 2, MidpointRounding.AwayFromZero);
				}
				else
				{
					_priceRV = _priceVAL;
				}
				// The list is replaced on each call, so it holds only this call's line when it is
				// bound to samle_items at the end.
				_line_list_samle_list = new List<sales_line_class.sales_line_data>();
				sales_line_class.sales_line_data newLine = new sales_line_class.sales_line_data();
				short lineNo = 0;
				if (_vareNr != "")
				{
					int AccountNo;
					// The line number starts from the LinieNr of the last GridLines row and is
					// incremented below, so GridLines is expected to hold at least one row.
					short.TryParse(((object)GridLines.Rows[((DisposableObjectCollectionBase)GridLines.Rows).Count - 1].Cells["LinieNr"].Value).ToString(), out lineNo);
					string vareNr = _vareNr;
					// A non-numeric _vareNr parses to 0. When no account matches, the Fejlkonto
					// number from FixedAccounts is tried. If that also fails, no line is built,
					// but the method still returns true with an empty list.
					int.TryParse(_vareNr, out AccountNo);
					FinansKonti account = InMemoryLists.FinancialAccounts().Where(w => w.account_no == AccountNo).FirstOrDefault();
					if (account == null)
					{
						int.TryParse(InMemoryLists.FixedAccounts().Fejlkonto, out AccountNo);
						account = InMemoryLists.FinancialAccounts().Where(w => w.account_no == AccountNo).FirstOrDefault();
					}
					if (account != null)
					{
						// The first entry of _line_list must exist; a mismatch with _vareNr sets
						// _change_vare.
						if (_line_list[0].VareNr != _vareNr)
						{
							_change_vare = true;
						}
						newLine = new sales_line_class.sales_line_data();
						// new_product_to_list runs before the fields below are assigned, so any of
						// those fields it sets are overwritten.
						new_product_to_list(newLine);
						newLine.Company = GlobalVar.ActiveId;
						newLine.BilagsType = _this_head.BilagsType;
						newLine.BilagsNr = _this_head.BilagsNr;
						newLine.VareNr = vareNr;
						bool notDetailInvoice;
						// When the header's is_not_detail_invoice converts to "true", its
						// not_detail_line_date is used as the delivery date; otherwise the current
						// time is used.
						bool.TryParse(Convert.ToString(_head_list[0].is_not_detail_invoice), out notDetailInvoice);
						if (notDetailInvoice)
						{
							newLine.LeveringsDato = _head_list[0].not_detail_line_date;
						}
						else
						{
							newLine.LeveringsDato = DateTime.Now;
						}
						newLine.LinieType = 2;
						newLine.Betegnelse = account.Beskrivelse;
						lineNo++;
						newLine.LinieNr = lineNo;
						short vareType = 0;
						decimal afgiftPrEnhedRV = 0.00m;
						int lagerKode = 0;
						newLine.LagerKode = lagerKode;
						newLine.VareMomsKode = 0;
						newLine.Varetype = vareType;
						newLine.AfgiftPrEnhedRV = afgiftPrEnhedRV;
						int _tax_code;
						// A tax_code of 0 uses the header rate, because VareMomsKode was just set
						// to 0. Otherwise the VAT code is looked up: a vat_rate above 0 gives the
						// header rate and any other rate gives 0. An unknown code leaves MomsPct
						// untouched.
						int.TryParse(Convert.ToString(account.tax_code), out _tax_code);
						if (_tax_code == 0)
						{
							if (newLine.VareMomsKode == 0 || newLine.VareMomsKode == 1)
							{
								newLine.MomsPct = _this_head.MomsPct;
							}
							else
							{
								newLine.MomsPct = 0.00m;
							}
						}
						else
						{
							tax_code taxCode = InMemoryLists.VatCodes().Where(tc => tc.id == _tax_code).FirstOrDefault();
							if (taxCode != null)
							{
								if (taxCode.vat_rate > 0m)
								{
									newLine.MomsPct = _this_head.MomsPct;
								}
								else
								{
									newLine.MomsPct = 0.00m;
								}
							}
						}
						_assemble_product_salesprice_method = default(assemble_product_salesprice_method);
						string salgsFinansNr = "";
						string forbrugFinansNr = "";
						string lagerFinansNr = "";
						newLine.VareSalgsFinansNr = salgsFinansNr;
						newLine.VareForbrugFinansNr = forbrugFinansNr;
						newLine.LagerFinansNr = lagerFinansNr;
						_assemble_product_salesprice_method = default(assemble_product_salesprice_method);
						// These two assignments update the first entry of _line_list, not the new
						// line.
						_line_list[0].Pris = _priceVAL;
						_line_list[0].PrisRV = _priceRV;
						decimal avance = 0.00m;
						newLine.avance = avance;
						decimal rabatPct = 0.00m;
						newLine.RabatPct = rabatPct;
						newLine.VareKøbsPris = 0.00m;
						newLine.list_price = 0.00m;
						// cal_avance_from picks the cost price or the list price as the base. A
						// base above 0 gives (PrisRV / base − 1) × 100, for example 150 over 120
						// gives 25, and a base of 0 gives 100. Any other setting keeps 0.
						if (avance == 0.00m)
						{
							if (sales_settings.cal_avance_from == "cost_price")
							{
								if (newLine.VareKøbsPris > 0.00m)
								{
									avance = (newLine.PrisRV.Value / newLine.VareKøbsPris.Value - 1m) * 100m;
								}
								else
								{
									avance = 100.00m;
								}
							}
							else if (sales_settings.cal_avance_from == "list_price")
							{
								if (newLine.list_price > 0.00m)
								{
									avance = (newLine.PrisRV.Value / newLine.list_price.Value - 1m) * 100m;
								}
								else
								{
									avance = 100.00m;
								}
							}
						}
						newLine.avance = avance;
						newLine.Antal = _antal;
						newLine.LevAntal = _antal;
						newLine.Pris = _priceVAL;
						newLine.PrisRV = _priceRV;
						newLine.RabatPct = 0.00m;
						newLine.Enhed = "";
						newLine.VægtPrEnhed = 0.00m;
						newLine.Lokation = "";
						newLine.TransaktionsArt = "F";
						newLine.TransportMåde = "";
						newLine.Lager = "";
						newLine.BatchNr = "";
						newLine.SnBnKode = 0;
						newLine.IntrastatLøbeNr = 0.00m;
						newLine.AfgiftPrEnhed = 0.00m;
						newLine.AfgiftPrEnhedRV = 0.00m;
						newLine.AfgiftPrLine = 0.00m;
						newLine.AfgiftPrLineRV = 0.00m;
						newLine.EkspNr = "";
						newLine.StrTab = 0;
						newLine.StrKod = 0;
						newLine.HovedVareNr = "";
						newLine.FakHvd_id = _head_list[0].id;
						newLine.came_from = "";
						newLine.c_date = DateTime.Now;
						newLine.c_by = GlobalVar._CurrentUserId;
						newLine.m_date = DateTime.Now;
						newLine.m_by = GlobalVar._CurrentUserId;
						newLine.line_type_more = 1;
						// These calculations run after every field is set and in this order: RV
						// price, line total, excise total, then VAT total.
						order_calculate.calc_sales_line_price_RV(_this_head, newLine);
						order_calculate.calc_sales_line_total(newLine);
						order_calculate.calc_sales_line_excise_total(_this_head, newLine);
						order_calculate.calc_sales_line_vat_total(newLine, true);
						_line_list_samle_list.Add(newLine);
					}
					// Events are switched off only when they were all enabled, and they are
					// switched back on after the inserts.
					GridEventManager eventManager = GridLines.EventManager;
					if (eventManager.AllEventsEnabled)
					{
						eventManager.AllEventsEnabled = false;
						eventsDisabledHere = true;
					}
					if (_line_list_samle_list.Count > 0)
					{
						for (int i = 0; i < _line_list_samle_list.Count; i++)
						{
							// For each collected line, the header fields are overridden, with
							// BilagsType fixed to 4. The row is added and accepted, and then
							// set_datatable_from_sales_line_list copies the line's values into
							// that row by _row_index.
							DataRow dataRow = _ds_lines.Tables[_line_table_name].NewRow();
							NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], dataRow);
							sales_line_class.sales_line_data line = _line_list_samle_list[i];
							line.Company = GlobalVar.ActiveId;
							line.BilagsType = 4;
							line.BilagsNr = _head_list[0].BilagsNr;
							line.LinieType = 2;
							line.came_from = "";
							line.c_date = DateTime.Now;
							line.c_by = GlobalVar._CurrentUserId;
							line.m_date = DateTime.Now;
							line.m_by = GlobalVar._CurrentUserId;
							line.FakHvd_id = _head_list[0].id;
							line.TransaktionsArt = "F";
							_ds_lines.Tables[_line_table_name].Rows.Add(dataRow);
							_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dataRow);
							_ds_lines.Tables[_line_table_name].AcceptChanges();
							list_converter.set_datatable_from_sales_line_list<sales_line_class.sales_line_data>(line, _ds_lines, _line_table_name, _row_index);
							// Inventory transactions are created only for stock codes Lagerfoert
							// or Serienummer. The ref argument can change _identification_id, and
							// that value is written to the row below.
							Lagerkoder lagerkode = (Lagerkoder)line.LagerKode.Value;
							_FakturaLineTypes_now = SalesLineTypes.Vare;
							_identification_id = 0L;
							if (_FakturaLineTypes_now == SalesLineTypes.Vare)
							{
								if (lagerkode == Lagerkoder.Lagerfoert || lagerkode == Lagerkoder.Serienummer)
								{
									_identification_id = 0L;
									_dt_inven_transact = new DataTable();
									_dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);
									int orderStatusId;
									int.TryParse(Convert.ToString(_this_head.OrdreStatus_id), out orderStatusId);
									InventoryFunctions.inven_transactions_from_order_lines_TA(dataRow, _dt_inven_transact, true, this_order_processing, null, orderStatusId, _this_head.BundRabatPct.Value, ref _identification_id, _this_head.FakKundeNr, _this_head.FakKundeNavn, 0, _this_head.Valuta, _this_head.Kurs.Value, 0, da, cn);
								}
							}
							// After the changes are accepted, DoInsert_WOC inserts the row at
							// _row_index through the shared connection cn.
							_ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
							_ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
							_ds_lines.Tables[_line_table_name].AcceptChanges();
							DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, cn);
						}
					}
					if (!eventManager.AllEventsEnabled)
					{
						eventManager.AllEventsEnabled = true;
					}
					// DataSource is cleared before the new list is assigned, so the grid binds to
					// the list built in this call.
					samle_items.Visible = _help_grids_visible;
					samle_items.DataSource = null;
					samle_items.DataSource = _line_list_samle_list;
					a = true;
				}
				else
				{
					a = false;
				}
			}
			catch
			{
				// Only events this call disabled are re-enabled; the method then returns false.
				if (eventsDisabledHere)
				{
					GridLines.EventManager.AllEventsEnabled = true;
				}
				a = false;
			}
			return a;
		}
	}
}
