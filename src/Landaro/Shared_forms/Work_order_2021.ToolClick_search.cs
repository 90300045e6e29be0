/*
 * Handles the search toolbar action and the local side-menu actions of a tabbed work-order form.
 * Search opens a search dialog over the order list (tab 0) or the open order's lines (tab 1),
 * finds the returned id in the grid, and selects it. If column filters hide that row, it restores
 * the earlier position or rebinds the grid to the full list. The menu handler tidies up first,
 * then dispatches by item key to handlers that print a product-group report, export grids to
 * Excel, refresh line prices from product data, or pull projects from the mobile app. The handlers
 * share the grids, the current order's header and lines, and the _runWaitForm field, which each
 * long action creates, shows and disposes.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty.Apacta;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

using SelectFromToDates = GlobalFormLib.SelectFromToDates;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
namespace Landaro.Shared_forms
{
	public partial class Work_order_2021 : Form
	{
		/// <summary>
		/// Picks the search dialog by selected tab; a search only acts when the dialog returns OK
		/// with a non-empty id string.
		/// </summary>
		private void ToolClick_search()
		{
			if (mcTab.SelectedTab.Index == 0)
			{
				Grid_list.Focus();
				DialogResult resultat = DialogResult.None;
				string text = "";
				// The header list goes to the dialog as a DataTable; the text it returns is later
				// matched against each grid row's id cell.
				text = F5_search.search_of_work_orders(ListConverter.ListConverter_ToDataTable<WorkOrder_HeaderList>(wo_HeaderList), "", ref resultat, "id", false, "", "", false);
				Grid_list.Focus();
				if (resultat == DialogResult.OK && !string.IsNullOrEmpty(text))
				{
					// Any exception from here on is caught and ignored, so a failed lookup leaves
					// the grid in whatever state it had reached.
					try
					{
						bool flag = false;
						int index2 = mcTab.SelectedTab.Index;
						// Remembers the visible index of the row that was active before the
						// search, or -1 if none, so the position can be restored when the found
						// row is hidden.
						int num = -1;
						if (Grid_list.ActiveRow != null)
						{
							num = Grid_list.ActiveRow.VisibleIndex;
						}
						if (index2 != 0)
						{
							mcTab.SelectedTab = mcTab.Tabs[index2];
							mcTab.ActiveTab = mcTab.Tabs[index2];
						}
						UltraGridRow ultraGridRow = null;
						if (Grid_list.Rows != null)
						{
							// Only data rows are enumerated. Each id cell is parsed as an integer
							// and compared as text, so a cell of 42 matches "42". An empty or
							// non-numeric cell parses to 0 and is skipped by the result > 0 test.
							foreach (UltraGridRow ultraGridRow2 in Grid_list.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
							{
								int result;
								int.TryParse(Convert.ToString(ultraGridRow2.Cells["id"]
									.Value), out result);
								if (result > 0 && result.ToString() == text)
								{
									ultraGridRow = ultraGridRow2;
									break;
								}
							}
						}
						if (ultraGridRow != null)
						{
							// A matching row hidden by a column filter cannot be shown selected,
							// so the code falls back to restoring the old position or rebinding.
							if (!ultraGridRow.IsFilteredOut)
							{
								ultraGridRow.Activate();
								Grid_list.ActiveRow.Selected = true;
							}
							else if (ultraGridRow.IsFilteredOut)
							{
								DialogResult dialogResult = DialogResult.No;
								if (flag)
								{
									if (Grid_list.Rows.VisibleRowCount > 0)
									{
										// Offers to clear the filter when the order exists in the
										// data but is hidden from the list.
										dialogResult = LandaroMessageBox.Show("Arbejdsordre [" + text + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
										if (dialogResult == DialogResult.Yes)
										{
											// Setting DataSource to null before rebinding to
											// wo_HeaderList rebuilds the rows from the full list,
											// dropping the filtered view; the id is then looked up
											// again among the new rows.
											Grid_list.DataSource = null;
											Grid_list.SetDataBinding(wo_HeaderList, "");
											ultraGridRow = Grid_list.Rows.FirstOrDefault(delegate(UltraGridRow r)
											{
												object value2 = r.Cells["id"].Value;
												return value2.ToString() == text;
											});
											if (ultraGridRow != null)
											{
												ultraGridRow.Activate();
												Grid_list.ActiveRow.Selected = true;
											}
											else if (Grid_list.Rows.Count > 0)
											{
												Grid_list.Rows[0].Activate();
												Grid_list.Rows[0].Selected = true;
											}
										}
									}
									flag = false;
								}
								// dialogResult is still No here unless the reset prompt was
								// answered Yes, in which case the grid was already rebound above.
								if (dialogResult == DialogResult.No)
								{
									// While some rows are visible, the row at the old visible
									// index is reselected. If no row sits there, the last visible
									// row is taken instead.
									if (Grid_list.Rows.VisibleRowCount > 0)
									{
										UltraGridRow rowAtVisibleIndex = Grid_list.Rows.GetRowAtVisibleIndex(num);
										if (rowAtVisibleIndex != null)
										{
											rowAtVisibleIndex.Activate();
											Grid_list.ActiveRow.Selected = true;
										}
										else
										{
											rowAtVisibleIndex = Grid_list.Rows.GetRowAtVisibleIndex(Grid_list.Rows.VisibleRowCount - 1);
											if (rowAtVisibleIndex != null)
											{
												rowAtVisibleIndex.Activate();
												Grid_list.ActiveRow.Selected = true;
											}
										}
									}
									else
									{
										// When the filter hides every row, the grid is rebound to
										// the full list. The searched row is activated, or else
										// the first row.
										Grid_list.DataSource = null;
										Grid_list.SetDataBinding(wo_HeaderList, "");
										ultraGridRow = Grid_list.Rows.FirstOrDefault(delegate(UltraGridRow r)
										{
											object value = r.Cells["id"].Value;
											return value.ToString() == text;
										});
										if (ultraGridRow != null)
										{
											ultraGridRow.Activate();
											Grid_list.ActiveRow.Selected = true;
										}
										else if (Grid_list.Rows.Count > 0)
										{
											Grid_list.Rows[0].Activate();
											Grid_list.Rows[0].Selected = true;
										}
									}
								}
							}
							// Runs after whichever branch above chose the active row.
							ScrollRowToMiddle(Grid_list.ActiveRow);
						}
						else if (Grid_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
						{
							if (Grid_list.Rows.VisibleRowCount > 0)
							{
								UltraGridRow rowAtVisibleIndex2 = Grid_list.Rows.GetRowAtVisibleIndex(num);
								if (rowAtVisibleIndex2 != null)
								{
									rowAtVisibleIndex2.Activate();
									Grid_list.ActiveRow.Selected = true;
								}
								else
								{
									rowAtVisibleIndex2 = Grid_list.Rows.GetRowAtVisibleIndex(Grid_list.Rows.VisibleRowCount - 1);
									if (rowAtVisibleIndex2 != null)
									{
										rowAtVisibleIndex2.Activate();
										Grid_list.ActiveRow.Selected = true;
									}
								}
							}
							else
							{
								Grid_list.DataSource = null;
								Grid_list.SetDataBinding(wo_HeaderList, "");
								ultraGridRow = Grid_list.Rows.FirstOrDefault(delegate(UltraGridRow r)
								{
									object value4 = r.Cells["id"].Value;
									return value4.ToString() == text;
								});
								if (ultraGridRow != null)
								{
									ultraGridRow.Activate();
									Grid_list.ActiveRow.Selected = true;
								}
								else if (Grid_list.Rows.Count > 0)
								{
									Grid_list.Rows[0].Activate();
									Grid_list.Rows[0].Selected = true;
								}
							}
						}
						else
						{
							// No row was found and no filter is set. The grid is rebound and
							// searched again, falling back to the first row when the id is still
							// absent.
							Grid_list.DataSource = null;
							Grid_list.SetDataBinding(wo_HeaderList, "");
							ultraGridRow = Grid_list.Rows.FirstOrDefault(delegate(UltraGridRow r)
							{
								object value3 = r.Cells["id"].Value;
								return value3.ToString() == text;
							});
							if (ultraGridRow != null)
							{
								ultraGridRow.Activate();
								Grid_list.ActiveRow.Selected = true;
							}
							else if (Grid_list.Rows.Count > 0)
							{
								Grid_list.Rows[0].Activate();
								Grid_list.Rows[0].Selected = true;
							}
						}
					}
					catch
					{
					}
				}
			}
			else if (mcTab.SelectedTab.Index == 1)
			{
				// On the lines tab, a search only selects an existing matching row; it never
				// rebinds the grid or changes filters.
				GridLines.Focus();
				DialogResult resultat2 = DialogResult.None;
				string text2 = "";
				text2 = F5_search.search_of_work_order_tmp_lines(CurrentWo_TmpLines, "", ref resultat2);
				GridLines.Focus();
				if (resultat2 == DialogResult.OK && !string.IsNullOrEmpty(text2))
				{
					try
					{
						UltraGridRow ultraGridRow3 = null;
						if (GridLines.Rows != null)
						{
							foreach (UltraGridRow ultraGridRow4 in GridLines.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
							{
								int result2;
								int.TryParse(Convert.ToString(ultraGridRow4.Cells["id"]
									.Value), out result2);
								// Same integer-then-text match as on the list tab, so non-numeric
								// or zero ids never match.
								if (result2 > 0 && result2.ToString() == text2)
								{
									ultraGridRow3 = ultraGridRow4;
									break;
								}
							}
						}
						if (ultraGridRow3 != null)
						{
							ultraGridRow3.Activate();
							GridLines.ActiveRow.Selected = true;
							ScrollRowToMiddle(GridLines.ActiveRow);
						}
					}
					catch
					{
					}
				}
			}
			else
			{
				// On any other tab, the form switches back to the list tab and unloads the open
				// order, passing this method's name as the caller label.
				mcTab.SelectedTab = mcTab.Tabs[0];
				mcTab.ActiveTab = mcTab.Tabs[0];
				Unload_wo(false, "ToolClick_search");
			}
		}

		private void Local_menu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
		{
			// The collapse and RemoveTmpLine(false) run for every menu click, even for keys the
			// switch does not handle, which then do nothing more.
			local_menu_splitter.Collapsed = true;
			RemoveTmpLine(false);
			switch (e.Item.Key)
			{
			case "product_groups":
				LocalMenu_ProductGroups();
				break;
			case "list_to_excel":
				LocalMenu_ListToExcel();
				break;
			case "lines_to_excel":
				LocalMenu_LinesToExcel();
				break;
			case "upd_line_prices":
				LocalMenu_UpdLinePrices(true);
				break;
			case "apacta_refresh_all":
				LocalMenu_ApactaRefreshAll();
				break;
			case "apacta_refresh_single":
				LocalMenu_ApactaRefreshSingle();
				break;
			case "apacta_refresh_only_new":
				LocalMenu_ApactaRefreshOnlyNew();
				break;
			case "apacta_refresh_advance":
				LocalMenu_ApactaRefreshAdvance();
				break;
			case "reeft_send_one":
				LocalMenu_ReeftSendOne();
				break;
			case "copy_to_another_wo":
				LocalMenu_CopyToAnotherWo();
				break;
			case "mobil_app_to_landaro_all":
				LocalMenu_MobilAppToLandaroAll();
				break;
			case "mobil_app_to_landaro_single":
				LocalMenu_MobilAppToLandaroSingle();
				break;
			case "import_lines":
				LocalMenu_ImportLines();
				break;
			}
		}

		private void LocalMenu_ProductGroups()
		{
			// The date dialog is preset from the start of last month to today, with both extra
			// checkboxes hidden and unchecked.
			SelectFromToDates selectFromToDates = new SelectFromToDates();
			selectFromToDates.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
			selectFromToDates.dtpListSlutDate.DateTime = DateTime.Today;
			selectFromToDates.cb_01.Visible = false;
			selectFromToDates.cb_01.Checked = false;
			selectFromToDates.cb_02.Visible = false;
			selectFromToDates.cb_02.Checked = false;
			selectFromToDates._thisMode = "thismonth";
			// If the fiscal-year start does not parse, the dialog gets today.
			if (!DateTime.TryParse(GlobalVar.FromYear, out var result))
				result = DateTime.Now;
			selectFromToDates.ThisFiscalYear_start = result;
			if (selectFromToDates.ShowDialog() == DialogResult.OK)
			{
				DateTime value = selectFromToDates.dtpListStartDate.DateTime;
				DateTime value2 = selectFromToDates.dtpListSlutDate.DateTime;
				string text = "dk";
				// Loads the report settings for the product-group list in language "dk"; their
				// NumCopies seeds the copies box of the print prompt.
				ReportDetailData reportDetail = Landaro.Reports.ReportDetail.GetReportDetail(null, "ArOrdre_varegrupper_liste", null, null, null, text);
				PromptPrint promptPrint = new PromptPrint();
				// Screen, printer and text-file outputs are removed from the print prompt's
				// choices.
				List<RepOutputType> removeFromList = new List<RepOutputType>
				{
					RepOutputType.Screen,
					RepOutputType.Printer,
					RepOutputType.TextFile
				};
				promptPrint.RemoveFromList = removeFromList;
				promptPrint.tbNumberOfCopies.Value = reportDetail.NumCopies;
				DialogResult dialogResult = promptPrint.ShowDialog();
				// OK stores the chosen output and copies globally. Cancel stores -1, which blocks
				// printing at the check below, and any other result falls back to output 0 with
				// one copy.
				if (dialogResult == DialogResult.OK)
				{
					GlobalVar.PrintOutputTo = promptPrint.cbPrintTypeOutput.SelectedIndex;
					GlobalVar.PrintCopies = (int)promptPrint.tbNumberOfCopies.Value;
				}
				else if (dialogResult == DialogResult.Cancel)
				{
					GlobalVar.PrintOutputTo = -1;
					GlobalVar.PrintCopies = -1;
				}
				else
				{
					GlobalVar.PrintOutputTo = 0;
					GlobalVar.PrintCopies = 1;
				}
				promptPrint.Dispose();
				if (GlobalVar.PrintOutputTo > -1)
				{
					// Prints with the start and end dates taken from the date dialog.
					new Landaro.Reports.ReportsWorkOrder(reportDetail).Print_ArOrdre_varegrupper_liste(reportDetail, 1, "dk", 2, value, value2);
				}
			}
			// The date dialog is disposed whether or not the user confirmed it.
			selectFromToDates.Dispose();
		}

		private void LocalMenu_ListToExcel()
		{
			// The shared wait-form field is replaced on each export and disposed at the end of
			// this method.
			_runWaitForm = new WaitFormSmall();
			_runWaitForm.Show();
			_runWaitForm.SetLoaderText("Eksporter til Excel", 5);
			string fileName = "";
			// On success, Grid_export.excel returns true and sets fileName; Process.Start then
			// opens that file with its associated program.
			if (Grid_export.excel(Grid_list, ref fileName))
			{
				_runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
				if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
				{
					Process.Start(fileName);
				}
			}
			else
			{
				_runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 1000);
			}
			_runWaitForm.CloseWaitForm(1000);
			_runWaitForm.Dispose();
		}

		private void LocalMenu_LinesToExcel()
		{
			// Exports the lines grid only while a list row is active; Index -1 marks a row that is
			// not a real list row.
			if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
			{
				_runWaitForm = new WaitFormSmall();
				_runWaitForm.Show();
				_runWaitForm.SetLoaderText("Eksporter til Excel", 5);
				string fileName = "";
				if (Grid_export.excel(GridLines, ref fileName))
				{
					_runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
					if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
					{
						Process.Start(fileName);
					}
				}
				else
				{
					_runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);
				}
				_runWaitForm.CloseWaitForm(100);
				_runWaitForm.Dispose();
			}
		}

		/// <summary>
		/// keep_focus_on_grid picks which control gets focus afterwards; the menu passes true,
		/// which focuses the list grid.
		/// </summary>
		private void LocalMenu_UpdLinePrices(bool keep_focus_on_grid)
		{
			DialogResult dialogResult = DialogResult.None;
			Grid_list.Focus();
			RemoveTmpLine(false);
			// With no lines, nothing happens at all, including the totals and list refresh at the
			// end.
			if (GridLines.Rows.Count != 0)
			{
				// Sales settings supply the defaults for the dialog. The user's choices go only
				// into these locals, so the settings themselves stay unchanged.
				bool upd_cost_prices_before_book = sales_settings.upd_cost_prices_before_book;
				bool upd_list_prices_before_book = sales_settings.upd_list_prices_before_book;
				bool upd_sales_prices_before_book = sales_settings.upd_sales_prices_before_book;
				using (Prompt_upd_line_prices prompt_upd_line_prices = new Prompt_upd_line_prices())
				{
					prompt_upd_line_prices.cb_cost_price.Checked = upd_cost_prices_before_book;
					prompt_upd_line_prices.cb_list_price.Checked = upd_list_prices_before_book;
					prompt_upd_line_prices.cb_sales_price.Checked = upd_sales_prices_before_book;
					dialogResult = prompt_upd_line_prices.ShowDialog();
					upd_cost_prices_before_book = prompt_upd_line_prices.cb_cost_price.Checked;
					upd_list_prices_before_book = prompt_upd_line_prices.cb_list_price.Checked;
					upd_sales_prices_before_book = prompt_upd_line_prices.cb_sales_price.Checked;
				}
				if (dialogResult == DialogResult.OK)
				{
					_runWaitForm = new WaitFormSmall();
					try {
					_runWaitForm.Show();
					_runWaitForm.SetLoaderText("Opdatere priserne på linjerne");
					// Only lines of type 1 with a product number are updated. Each such line opens
					// its own database connection, which is disposed at the end of that iteration.
					foreach (OPGLIN_TMP item in CurrentWo_TmpLines)
					{
						if (item.LinieType.Value != 1 || string.IsNullOrEmpty(item.VareNr))
						{
							continue;
						}
						using db_conn dB_conn = new db_conn(Name);
						DataTable dataTable = db_products_func.get_product_by_no(item.VareNr, false, dB_conn.da, dB_conn.cn);
						if (dataTable.Rows.Count <= 0)
						{
							continue;
						}
						if (upd_cost_prices_before_book)
						{
							// A price is replaced only when the product's value differs and is
							// nonzero. An unparsable value reads as 0 through TryParse, so the
							// line's price is kept.
							decimal.TryParse(Convert.ToString(dataTable.Rows[0]["StdKost"]), out var result);
							if (item.VareKøbsPris != result && result != 0m)
							{
								item.VareKøbsPris = Math.Round(result, 5, MidpointRounding.AwayFromZero);
							}
						}
						if (upd_list_prices_before_book)
						{
							decimal.TryParse(Convert.ToString(dataTable.Rows[0]["StdKostDiscount"]), out var result2);
							if (item.list_price != result2 && result2 != 0m)
							{
								item.list_price = Math.Round(result2, 5, MidpointRounding.AwayFromZero);
							}
						}
						if (upd_sales_prices_before_book)
						{
							decimal.TryParse(Convert.ToString(dataTable.Rows[0]["StdSalg"]), out var result3);
							if (item.PrisRV != result3 && result3 != 0m)
							{
								item.PrisRV = result3;
								// Pris is PrisRV converted by the customer rate per 100; for
								// example, PrisRV 750 at rate 750 gives 750 / 7.5 = 100.00. A rate
								// of 0 throws, and the finally block still closes the wait form.
								item.Pris = Math.Round(result3 / (CustomerCurrencyRate / 100m), 2, MidpointRounding.AwayFromZero);
							}
						}
						decimal num = 0.00m;
						// When the header has UseCalcLineProfit set, its own price type decides
						// the markup basis; otherwise the sales setting does.
						string cal_avance_from = CurrentWo_TmpHeader.UseCalcLineProfit.Value ? CurrentWo_TmpHeader.CalcLineProfitPriceType : sales_settings.cal_avance_from;
						if (num == 0.00m)
						{
							// Markup is (PrisRV / cost − 1) × 100, so PrisRV 125 on cost 100 gives
							// 25. A zero or negative cost gives 100. A basis other than the two
							// handled leaves 0.
							if (cal_avance_from == "cost_price")
							{
								if (item.VareKøbsPris > 0.00m)
								{
									decimal? vareKøbsPris = item.VareKøbsPris;
									num = item.PrisRV / (vareKøbsPris ?? 0m) - 1m;
									num *= new decimal(100);
								}
								else
								{
									num = 100.00m;
								}
							}
							else if (cal_avance_from == "list_price")
							{
								if (item.list_price > 0.00m)
								{
									decimal? priceRV = item.PrisRV;
									decimal? list_price = item.list_price;
									num = (priceRV ?? 0m) / (list_price ?? 0m) - 1m;
									num *= new decimal(100);
								}
								else
								{
									num = 100.00m;
								}
							}
						}
						// After the markup is rounded to five decimals, line total, excise and VAT
						// are recalculated in that order for each line.
						item.avance = Math.Round(num, 5, MidpointRounding.AwayFromZero);
						order_calculate.calc_workorder_line_total(item);
						order_calculate.calc_workorder_line_excise_total(CurrentWo_TmpHeader, item);
						order_calculate.calc_workorder_vat_total(item, true);
					}
					// Changes are saved once, after all lines are processed.
					SaveWorkOrderContext();
					_runWaitForm.SetLoaderText("Priserne på linjerne er opdateret..", 200);
					} finally {
					_runWaitForm.CloseWaitForm(200);
					_runWaitForm.Dispose();
					}
				}
				if (keep_focus_on_grid)
				{
					Grid_list.Focus();
				}
				else
				{
					tbFakNavn.Focus();
				}
				// Header totals and the list refresh run even if the price dialog was cancelled.
				Calc_and_upd_header_total("upd_line_prices");
				Refresh_wo_listview("ToolClick_refresh");
			}
		}

		private void LocalMenu_ApactaRefreshAll()
		{
			// Long-running pull; the wait form is passed into the fetch call and closed after the
			// list refresh.
			_runWaitForm = new WaitFormSmall();
			_runWaitForm.Show();
			_runWaitForm.SetLoaderText("Opdater.. [ Apacta ]..", 200);
			bool succeeded = true;
			try
			{
				// Fetches only when the mobile app is enabled and the provider setting equals the
				// code's provider key, ignoring case. Otherwise nothing is fetched and the success
				// text is still shown.
				if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider) && company_settings.mobil_app_provider.ToLower() == "apacta")
				{
					runs.get_apacta_projects(_runWaitForm, false, null, false, false, false, company_settings.mobil_app_get_days_back);
				}
			}
			catch (Exception ex)
			{
				// Errors are logged, and the wait form reports the failure afterwards.
				Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs local_menu_ItemClick (#apacta_refresh_all)", ex, "");
				// Marks failure so the wait form shows the error text instead of success.
				succeeded = false;
			}
			// The list is refreshed whether or not the fetch failed.
			Refresh_wo_listview("localmenu apacta_refresh_all");
			_runWaitForm.SetLoaderText(succeeded ? "Opdater.. Succesfuldt..  [ 'ok' ]" : "Opdater.. [ 'Fejl' ]", 200);
			_runWaitForm.CloseWaitForm(200);
			_runWaitForm.Dispose();
		}

		private void LocalMenu_ApactaRefreshSingle()
		{
			// Requires an active real list row; without one, no wait form is shown.
			if (Grid_list.ActiveRow == null || Grid_list.ActiveRow.Index == -1)
			{
				return;
			}
			_runWaitForm = new WaitFormSmall();
			_runWaitForm.Show();
			// The active row's BilagsNr is used only in the wait text and the popup.
			string bilagsNr = Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value);
			_runWaitForm.SetLoaderText("Opdater " + bilagsNr + " [ Apacta ]..", 200);
			bool succeeded = true;
			try
			{
				if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider) && company_settings.mobil_app_provider.ToLower() == "apacta")
				{
					// Fetches just the current order, by its mobil_id, and only when the form's
					// sync checkbox is ticked. Otherwise a popup explains that the order is not
					// set to sync, and the success text still follows.
					if (checkbox_sync_to_mobil.Checked)
					{
						runs.get_apacta_projects(_runWaitForm, false, CurrentWo_TmpHeader.mobil_id, true, false, false, company_settings.mobil_app_get_days_back);
					}
					else
					{
						MessageBoxLandaro_popup.Show(DesktopAlert_header, "Mobil App synkronisering", "Arbejdsordre er ikke sat til at skulle synkronisere med mobil App.", "Arbejdsordre: " + bilagsNr, "Arbejdsordre", new Size(300, 200));
					}
				}
			}
			catch (Exception ex)
			{
				Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs local_menu_ItemClick (#apacta_refresh_single)", ex, "");
				succeeded = false;
			}
			Refresh_wo_listview("localmenu apacta_refresh_single");
			_runWaitForm.SetLoaderText(succeeded ? "Opdater.. Succesfuldt..  [ 'ok' ]" : "Opdater.. [ 'Fejl' ]", 200);
			_runWaitForm.CloseWaitForm(200);
			_runWaitForm.Dispose();
		}
	}
}
