/*
 * Handles three actions on the sales order line grid: looking up a product or account number for
 * the active line, deleting a line together with its dependent stock, batch/serial and production
 * data, and scrolling a row into the middle of the view. ShowActiveCellValueList loads lookup data
 * behind a small wait form, caching it in GlobalVar or in the form's accounting table, and then
 * writes the chosen number into the VareNr cell. DeleteKey_Pressed asks for confirmation and
 * refuses lines with movement. It then deletes the database row through the bound line table and,
 * under license flags, restores or removes batch/serial records and pick list rows keyed on the
 * first entries of _head_list and _line_list. Finally it removes inventory transactions, reselects
 * a row and recalculates the header totals, with every database step sharing one db_conn.
 * ScrollRowToMiddle stands apart and only moves the scroll region's first row.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Salg;

public partial class sales_order_form_dev : Form
{
	/// <summary>
	/// Opens a product or account lookup for a VareNr or Betegnelse cell, depending on the row's
	/// LinieType, and stores a confirmed choice in VareNr; for Lokation, LinieType and Dim it only
	/// leaves edit mode. Nothing happens without both an active row and an active cell.
	/// </summary>
	private void ShowActiveCellValueList()
	{
		// eanAlt stays empty unless a lookup returns OK, so VareNr is only overwritten on a
		// confirmed selection.
		string eanAlt = "";
		if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
		{
			UltraGridCell activeCell = gridLines.ActiveCell;
			if (activeCell.Column.Key == "VareNr" || activeCell.Column.Key == "Betegnelse")
			{
				if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
				{
					_runWaitForm = new SplashScreen.CWaitFormSmall();
					_runWaitForm.Show();
					_runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
					_runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
					// The product list is fetched once and kept in GlobalVar; later calls skip the
					// database while the VARE table is present in the shared DataSet.
					if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
					{
						GlobalVar._dsStaticVare = new DataSet();
						GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(default(active_status));
						GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
						GlobalVar._dsStaticVare.AcceptChanges();
					}
					_runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
					_runWaitForm.CloseWaitForm(200);
					_runWaitForm.Dispose();
					DialogResult isProductFormOk = DialogResult.None;
					// The current VareNr text seeds the search, and the dialog outcome comes back
					// through the ref argument.
					string sel_Productnr = F5_search.search_of_products(gridLines.ActiveRow.Cells["VareNr"].Text, ref isProductFormOk, base.Name);
					if (isProductFormOk == DialogResult.OK)
					{
						eanAlt = sel_Productnr;
					}
					if (eanAlt != "")
					{
						// VareNr is activated before the value is written, so the result lands
						// there even when the lookup started from Betegnelse.
						gridLines.ActiveRow.Cells["VareNr"].Activate();
						gridLines.ActiveRow.Cells["VareNr"].Value = eanAlt;
					}
				}
				else if (gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
				{
					// Accounts are loaded only when the table is empty and not named FinansKonti;
					// otherwise the already loaded table is searched as it is.
					if (_dt_accounting.TableName != "FinansKonti" && _dt_accounting.Rows.Count == 0)
					{
						_runWaitForm = new SplashScreen.CWaitFormSmall();
						_runWaitForm.Show();
						_runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
						_runWaitForm.settext1("Indlæser.. [ Finanskonti ]..", 500);
						if (_dt_accounting.Rows.Count == 0)
						{
							_dt_accounting = DBFinansKontiFunc.GetAllFianskonti();
						}
						_runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
						_runWaitForm.CloseWaitForm(200);
						_runWaitForm.Dispose();
					}
					DialogResult isBilagsProductFormOk = DialogResult.None;
					// The search starts with empty text, and an empty result is ignored even when
					// OK was pressed.
					string sel_BilagsProductnr = F5_search.search_of_accounts(_dt_accounting, "", ref isBilagsProductFormOk, "KontoNr");
					if (isBilagsProductFormOk == DialogResult.OK && sel_BilagsProductnr != "")
					{
						eanAlt = sel_BilagsProductnr;
					}
					if (eanAlt != "")
					{
						gridLines.ActiveRow.Cells["VareNr"].Activate();
						gridLines.ActiveRow.Cells["VareNr"].Value = eanAlt;
					}
				}
			}
			else if (activeCell.Column.Key == "Lokation" || activeCell.Column.Key == "LinieType" || activeCell.Column.Key == "Dim")
			{
				gridLines.PerformAction(UltraGridAction.ExitEditMode);
			}
		}
	}

	/// <summary>
	/// Deletes sel_row, or the active row when sel_row is null, after an optional prompt; passing
	/// false for _show_MessageBox deletes without asking. Exceptions are logged and mailed rather
	/// than rethrown, so database steps already done stay done if a later step fails.
	/// </summary>
	private void DeleteKey_Pressed(bool _show_MessageBox, UltraGridRow sel_row)
	{
		if (sel_row == null && gridLines.ActiveRow != null)
		{
			sel_row = gridLines.ActiveRow;
		}
		if (sel_row == null)
		{
			return;
		}
		DialogResult dialogResult = DialogResult.No;
		// Only Yes proceeds; No, Cancel or closing the box leaves the line untouched.
		dialogResult = ((!_show_MessageBox) ? DialogResult.Yes : MessageBoxLandaroUtil.Show("Slet!", "Er du sikker?\nSlet linje : [ " + sel_row.Cells["Betegnelse"].Value.ToString() + " ]", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));
		if (dialogResult != DialogResult.Yes)
		{
			return;
		}
		using db_conn dbcon = new db_conn(base.Name);
		try
		{
			// The line summary boxes are reset to zero before any check, so they read zero even if
			// the delete is refused below; the quantity boxes use GlobalVar.use_decimals_format.
			decimal txt_Format_Value = 0.00m;
			tbLinjeSubtotal.Text = $"{txt_Format_Value.ToString("#,##0.00"):F2}";
			tbAfgiftPrEnhed.Text = $"{txt_Format_Value.ToString("#,##0.00"):F2}";
			tbAfgiftPrLinje.Text = $"{txt_Format_Value.ToString("#,##0.00"):F2}";
			tbLinjeMomsPligtigBelob.Text = $"{txt_Format_Value.ToString("#,##0.00"):F2}";
			tbLinjeMomsProcent.Text = $"{txt_Format_Value.ToString("#,##0.00"):F2}";
			tbLinjeMomsBelob.Text = $"{txt_Format_Value.ToString("#,##0.00"):F2}";
			tbLinjeRabatBelob.Text = $"{txt_Format_Value.ToString("#,##0.00"):F2}";
			tbLinjeTotalBelobInklMoms.Text = $"{txt_Format_Value.ToString("#,##0.00"):F2}";
			tbLinjeTotalLevAntal.Text = $"{txt_Format_Value.ToString(GlobalVar.use_decimals_format):F2}";
			tbLinjeTotalFakAntal.Text = $"{txt_Format_Value.ToString(GlobalVar.use_decimals_format):F2}";
			// The data row comes from the binding source's current position, not from sel_row; its
			// index in the line table is what DoDelete_WOC is given.
			DataRow dr = ((DataRowView)_bs_lines.Current).Row;
			int row_index1 = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
			// ListIndex is saved before the grid row is removed so that a neighbouring row can be
			// reselected afterwards.
			int selectedrow_index = sel_row.ListIndex;
			// A missing or non-numeric identification_id leaves ident_id at 0, which skips the
			// inventory transaction cleanup further down.
			long.TryParse(sel_row.Cells["identification_id"].Value.ToString(), out var ident_id);
			string tmp_vareNr = "";
			tmp_vareNr = sel_row.Cells["VareNr"].Value.ToString();
			decimal FakAntal = 0.00m;
			if (sel_row.Cells["FakAntal"].Value != null)
			{
				decimal.TryParse(sel_row.Cells["FakAntal"].Value.ToString(), out FakAntal);
			}
			decimal Antal = 0.00m;
			if (sel_row.Cells["Antal"].Value != null)
			{
				decimal.TryParse(sel_row.Cells["Antal"].Value.ToString(), out Antal);
			}
			// A line counts as having movement when FakAntal is non-zero and differs from Antal:
			// Antal 5 with FakAntal 2 is refused, while FakAntal 0, or FakAntal 5 with Antal 5,
			// proceeds.
			if (FakAntal != default(decimal) && Antal != FakAntal)
			{
				MessageBoxLandaroUtil.Show("Advarsel", "Linje med bevægelse kan ikke slettes!. Leveret/Faktureret antal [ " + FakAntal.ToString(GlobalVar.use_decimals_format) + " ]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			gridLines.Refresh();
			// Any result other than 1 stops here silently, before any batch, serial, production or
			// inventory cleanup.
			int succes_delete = DbFunctionsAll.DoDelete_WOC(_ds_lines.Tables[_line_table_name], row_index1, "id", dbcon.cn);
			if (succes_delete != 1)
			{
				return;
			}
			try
			{
				// Batch/serial cleanup needs the ModBatchSerie license, a first line with a VareNr
				// and an id, and Varer mode; it works on _head_list[0] and _line_list[0]. Failures
				// inside are logged and the delete goes on.
				if (_line_list != null && LicenseUtils.ModBatchSerie && !(_line_list[0].VareNr == "") && _line_list[0].id != 0)
				{
					LagerVareTyper sel_LagerVareType = default(LagerVareTyper);
					sel_LagerVareType = (LagerVareTyper)_line_list[0].Varetype.Value;
					if (_FakturaLineTypes_now == FakturaLineTypes.Varer)
					{
						int sales_head_id = 0;
						int sales_line_id = 0;
						sales_head_id = _head_list[0].id;
						sales_line_id = _line_list[0].id;
						DataTable varer_batch_list2 = new DataTable();
						varer_batch_list2 = db_batch_serie_func.get_SalesLine_batch_TMP(sales_line_id, dbcon.da);
						DataTable varer_serie_list;
						if (varer_batch_list2.Rows.Count > 0)
						{
							foreach (DataRow R in varer_batch_list2.Rows)
							{
								int inven_serie_no_id = -1;
								if (R["inven_serie_no_id"] != DBNull.Value)
								{
									int.TryParse(R["inven_serie_no_id"].ToString(), out inven_serie_no_id);
								}
								if (inven_serie_no_id <= 0)
								{
									continue;
								}
								bool radi_it_op = false;
								DataTable invser = new DataTable();
								invser = db_batch_serie_func.get_inven_serie_no(inven_serie_no_id, dbcon.da);
								if (invser.Rows.Count != 1)
								{
									continue;
								}
								int rest_value_purch_id = 0;
								int rest_value_sales_id = 0;
								if (invser.Rows[0]["purch_id"] != DBNull.Value)
								{
									int.TryParse(invser.Rows[0]["purch_id"].ToString(), out rest_value_purch_id);
								}
								if (invser.Rows[0]["sales_id"] != DBNull.Value)
								{
									int.TryParse(invser.Rows[0]["sales_id"].ToString(), out rest_value_sales_id);
								}
								if (rest_value_sales_id > 0 && rest_value_purch_id > 0 && rest_value_sales_id == sales_line_id && rest_value_purch_id == sales_head_id)
								{
									radi_it_op = true;
								}
								if (radi_it_op)
								{
									DbFunctionsAll.DoDelete_WOC(invser, 0, "id", dbcon.cn);
								}
								else if (!radi_it_op)
								{
									decimal inven_serie_no_rest_quantity = 0.00m;
									decimal inven_serie_no_sales_quantity = 0.00m;
									if (invser.Rows[0]["rest_quantity"] != DBNull.Value)
									{
										decimal.TryParse(invser.Rows[0]["rest_quantity"].ToString(), out inven_serie_no_rest_quantity);
									}
									if (invser.Rows[0]["sales_quantity"] != DBNull.Value)
									{
										decimal.TryParse(invser.Rows[0]["sales_quantity"].ToString(), out inven_serie_no_sales_quantity);
									}
									// The line's Antal moves from sales_quantity back to
									// rest_quantity: rest 3, sold 7 and Antal 2 become rest 5,
									// sold 5.
									invser.Rows[0]["rest_quantity"] = inven_serie_no_rest_quantity + _line_list[0].Antal;
									invser.Rows[0]["sales_quantity"] = inven_serie_no_sales_quantity - _line_list[0].Antal;
									invser.AcceptChanges();
									DbFunctionsAll.DoUpdate_WOC(invser, 0, 1, _start_dbfunc_DoUpdate_WOC: true, "id", dbcon.cn);
								}
							}
							// After every allocation has been handled, the line's temporary batch
							// rows are removed in one call.
							db_batch_serie_func.delete_SalesLine_batch_TMP_id(sales_line_id, dbcon.da);
						}
						varer_serie_list = new DataTable();
						varer_serie_list = db_batch_serie_func.get_SalesLine_serie_TMP(sales_line_id, dbcon.da);
						if (varer_serie_list.Rows.Count > 0)
						{
							foreach (DataRow R2 in varer_serie_list.Rows)
							{
								int inven_serie_no_id2 = -1;
								if (R2["inven_serie_no_id"] != DBNull.Value)
								{
									int.TryParse(R2["inven_serie_no_id"].ToString(), out inven_serie_no_id2);
								}
								if (inven_serie_no_id2 <= 0)
								{
									continue;
								}
								bool radi_it_op2 = false;
								DataTable invser2 = new DataTable();
								invser2 = db_batch_serie_func.get_inven_serie_no(inven_serie_no_id2, dbcon.da);
								if (invser2.Rows.Count != 1)
								{
									continue;
								}
								int rest_value_purch_id2 = 0;
								int rest_value_sales_id2 = 0;
								if (invser2.Rows[0]["purch_id"] != DBNull.Value)
								{
									int.TryParse(invser2.Rows[0]["purch_id"].ToString(), out rest_value_purch_id2);
								}
								if (invser2.Rows[0]["sales_id"] != DBNull.Value)
								{
									int.TryParse(invser2.Rows[0]["sales_id"].ToString(), out rest_value_sales_id2);
								}
								if (rest_value_sales_id2 > 0 && rest_value_purch_id2 > 0 && rest_value_sales_id2 == sales_line_id && rest_value_purch_id2 == sales_head_id)
								{
									radi_it_op2 = true;
								}
								if (radi_it_op2)
								{
									DbFunctionsAll.DoDelete_WOC(invser2, 0, "id", dbcon.cn);
								}
								else if (!radi_it_op2)
								{
									decimal inven_serie_no_rest_quantity2 = 0.00m;
									decimal inven_serie_no_sales_quantity2 = 0.00m;
									if (invser2.Rows[0]["rest_quantity"] != DBNull.Value)
									{
										decimal.TryParse(invser2.Rows[0]["rest_quantity"].ToString(), out inven_serie_no_rest_quantity2);
									}
									if (invser2.Rows[0]["sales_quantity"] != DBNull.Value)
									{
										decimal.TryParse(invser2.Rows[0]["sales_quantity"].ToString(), out inven_serie_no_sales_quantity2);
									}
									// Serial records are set to one unit in stock and none sold,
									// whatever values were read just above.
									invser2.Rows[0]["rest_quantity"] = 1.00m;
									invser2.Rows[0]["sales_quantity"] = 0.00m;
									invser2.AcceptChanges();
									DbFunctionsAll.DoUpdate_WOC(invser2, 0, 1, _start_dbfunc_DoUpdate_WOC: true, "id", dbcon.cn);
								}
							}
							db_batch_serie_func.delete_SalesLine_serie_TMP_id(sales_line_id, dbcon.da);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// The time stamp has its slashes and spaces replaced and its colons removed before
				// being passed to the error log.
				Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_")
					.Replace(":", ""), "Fejl ved sletning/oprydning i batch/serie nummer på salgsordre " + _line_list[0].BilagsNr + " linje id: " + _line_list[0].id, ex, "");
			}
			// With ModProduktion_2, pick list rows for the head and first line are deleted only if
			// any exist; a delete that returns false is shown in a message box, while an exception
			// is only logged.
			if (LicenseUtils.ModProduktion_2)
			{
				try
				{
					DataTable mps_stykliste_table = new DataTable();
					mps_stykliste_table = db_mps_func.get_mps_sales_pick_list(_head_list[0].id, _line_list[0].id, dbcon.da);
					if (mps_stykliste_table.Rows.Count > 0 && !db_mps_func.delete_mps_sales_pick_list(_head_list[0].id, _line_list[0].id, dbcon.da))
					{
						MessageBoxLandaroUtil.Show("Information", "Fejl ved sletning af mps salgslinje stykliste!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				catch (Exception ex2)
				{
					Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_")
						.Replace(":", ""), "Fejl ved sletning/oprydning i mps stykliste på salgsordre " + _line_list[0].BilagsNr + " linje id: " + _line_list[0].id, ex2, "");
				}
			}
			// Transactions tied to the line's identification_id are removed, then the stock sums
			// for the saved VareNr are recomputed from the transactions that remain.
			if (ident_id > 0)
			{
				DataTable dt_inven_transactions_ret = db_inven_transactions_func.delete_inven_transactions_by_identification_id(ident_id, dbcon.da);
				dt_inven_transactions_ret.Clear();
				GlobalFunctions.inven_sum_update_from_inven_transactions(tmp_vareNr, dbcon.da, dbcon.cn);
			}
			// The grid row is removed only after the database work; AcceptChanges then marks the
			// removal as accepted in the local DataSet.
			sel_row.Delete(displayPromptMsg: false);
			_ds_lines.AcceptChanges();
			if (gridLines.Rows.Count > 0)
			{
				// Focus moves to the row above the deleted one, or to the first row if index 0 was
				// deleted: deleting index 3 selects index 2.
				if (selectedrow_index > 0)
				{
					gridLines.Rows[selectedrow_index - 1].Activate();
					gridLines.Rows[selectedrow_index - 1].Selected = true;
				}
				else
				{
					gridLines.Rows[0].Activate();
					gridLines.Rows[0].Selected = true;
				}
				sel_row = gridLines.ActiveRow;
				if (sel_row != null)
				{
					UltraGridRow row = sel_row;
					row.Activate();
					row.Selected = true;
					if (row != null)
					{
						// The cell that gets focus follows sales_settings in this order:
						// LeveringsDato, then LinieType, then VareNr; PrevCellByTab then steps one
						// cell back from it.
						if (sales_settings.linedate_field_tab)
						{
							row.Cells["LeveringsDato"].Activate();
							row.Cells["LeveringsDato"].Selected = true;
						}
						else if (sales_settings.linetype_field_tab)
						{
							row.Cells["LinieType"].Activate();
							row.Cells["LinieType"].Selected = true;
						}
						else
						{
							row.Cells["VareNr"].Activate();
							row.Cells["VareNr"].Selected = true;
						}
					}
					gridLines.PerformAction(UltraGridAction.PrevCellByTab);
				}
				else
				{
					// With no active row after reselection, the last grid row is used instead.
					UltraGridRow row2 = gridLines.Rows.Last();
					row2.Activate();
					row2.Selected = true;
					if (row2 != null)
					{
						if (sales_settings.linedate_field_tab)
						{
							row2.Cells["LeveringsDato"].Activate();
							row2.Cells["LeveringsDato"].Selected = true;
						}
						else if (sales_settings.linetype_field_tab)
						{
							row2.Cells["LinieType"].Activate();
							row2.Cells["LinieType"].Selected = true;
						}
						else
						{
							row2.Cells["VareNr"].Activate();
							row2.Cells["VareNr"].Selected = true;
						}
					}
					gridLines.PerformAction(UltraGridAction.PrevCellByTab);
				}
			}
			else
			{
				// When no lines remain, a new empty line is inserted and an Enter key press is
				// queued to the active window.
				InsertNewRowIntoGrid();
				gridLines.PerformAction(UltraGridAction.PrevCellByTab);
				SendKeys.Send("{ENTER}");
			}
			// Header totals are recalculated on the shared connection once the line is gone and no
			// exception has occurred.
			calc_head_totals(dbcon.cn);
		}
		catch (Exception ex3)
		{
			Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_")
				.Replace(":", ""), "sales_order_form_dev.cs DeleteKey_Pressed(#Delete)", ex3, "");
		}
	}

	/// <summary>
	/// Sets the scroll region's first row to the row lying about half a visible page above row, so
	/// that row appears mid-view. It returns early while the grid has no layout element or row
	/// region.
	/// </summary>
	private void ScrollRowToMiddle(UltraGridRow row)
	{
		UltraGrid grid = (UltraGrid)row.Band.Layout.Grid;
		UIElement gridElement = grid.DisplayLayout.UIElement;
		if (gridElement == null)
		{
			return;
		}
		UIElement rowRegionIntersectionUIElement = gridElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));
		if (rowRegionIntersectionUIElement == null)
		{
			return;
		}
		// This is the count of rows that fit, assuming each has this row's height: a 400 px region
		// with 20 px rows gives 20, so the loop walks back up to 10 siblings, hidden ones
		// included, and stops moving once the first sibling is reached.
		int num = rowRegionIntersectionUIElement.Rect.Height / row.Height;
		UltraGridRow newFirstRow = row;
		for (int i = 0; i < num / 2; i++)
		{
			if (newFirstRow.HasPrevSibling(onlyVisibleRows: false, moveToFirstSibling: true))
			{
				newFirstRow = newFirstRow.GetSibling(SiblingRow.Previous, onlyVisibleRows: false, moveToLastSibling: true);
			}
		}
		grid.ActiveRowScrollRegion.FirstRow = newFirstRow;
	}
}
