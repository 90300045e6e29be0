using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Documents;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using static Landaro.Utilities.Enities.SalesOrderEnities;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.Enities.debitors_class;
using Landaro.Utilities.Enities.other_class;
using Landaro.Utilities.Enities.products_class;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities.EF;
using ToolLib;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Landaro.Shared_forms
{
	public partial class SalesOrder : Form
	{
		private void MainListData(bool SelectRow = false, int _selectSpecifikRow = -1)
		{
			DateTime startDate = new DateTime();
			DateTime endDate = new DateTime();
			bool check_dates = false;
			DateTime endDateNext = endDate.AddDays(1);

			SalesOrderBindingSource = new() { DataSource = null };
			SalesOrderList = new();
			SalesOrderList = Utilities.Enities.SalesOrderEnities.BuildSalesOrder_HeaderList(check_dates, this.IsArchive, startDate, endDateNext);

			if (_BilagsNr <= 0 && !String.IsNullOrEmpty(_debitor_no))
			{
				if (_OrdreStatus_id >= 0)
				{
					if (_crm_info != null)
					{
						if (_crm_info.crm_contacts_id > 0)
						{
							if (_crm_info.crm_activitys_id > 0)
							{
								if (_crm_info.sales_tmp_bilagsnr > 0)
								{
									SalesOrderList = SalesOrderList.Where(w => w.FakKundeNr == _debitor_no && w.hvd_id == _crm_info.crm_contacts_id && w.hvd_id_tmp == _crm_info.crm_activitys_id && w.BilagsNr == _crm_info.sales_tmp_bilagsnr && !(w.OrdreStatus_id > _OrdreStatus_id)).ToList();
								}
								else
								{
									SalesOrderList = SalesOrderList.Where(w => w.FakKundeNr == _debitor_no && w.hvd_id == _crm_info.crm_contacts_id && w.hvd_id_tmp == _crm_info.crm_activitys_id && !(w.OrdreStatus_id > _OrdreStatus_id)).ToList();
								}
							}
							else
							{
								SalesOrderList = SalesOrderList.Where(w => w.FakKundeNr == _debitor_no && w.hvd_id == _crm_info.crm_contacts_id && !(w.OrdreStatus_id > _OrdreStatus_id)).ToList();
							}
						}
						else
						{
							SalesOrderList = SalesOrderList.Where(w => w.FakKundeNr == _debitor_no && !(w.OrdreStatus_id > _OrdreStatus_id)).ToList();
						}
					}
					else
					{
						SalesOrderList = SalesOrderList.Where(w => w.FakKundeNr == _debitor_no && !(w.OrdreStatus_id > _OrdreStatus_id)).ToList();
					}
				}
				else
				{
					SalesOrderList = SalesOrderList.Where(w => w.FakKundeNr == _debitor_no).ToList();
				}

				SalesOrderList = SalesOrderList.OrderByDescending(ob => ob.BilagsDato).ThenBy(tb => tb.BilagsNr).ToList();
			}
			else if (_BilagsNr > 0)
			{
				// Opened for one voucher number: the list holds that order only.
				SalesOrderList = SalesOrderList.Where(w => w.BilagsNr == _BilagsNr).ToList();
			}

			SalesOrderList = SalesOrderList.OrderByDescending(ob => ob.BilagsDato).ThenBy(tb => tb.BilagsNr).ToList();

			using (LandaroStdDirectoriesEntities work_context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
			{
				var WorkOrderLinkIDResult = work_context.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.link_id != null && w.link_id != Guid.Empty).Select(s => s.link_id ?? new Guid()).Distinct();
				WorkOrderLinkIDList = WorkOrderLinkIDResult.ToList().Distinct().ToList();
			}

			SalesOrderBindingSource.DataSource = SalesOrderList;

			GridOrders.SetDataBinding(SalesOrderBindingSource, "");
			binding_head_table_list();
			
			MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);

			if (SelectRow)
			{
				try
				{
					GridOrders.Selected.Rows.Clear();
					GridOrders.ActiveRow = null;

					if (_selectSpecifikRow >= 0 && GridOrders.Rows.Count > 0)
					{
						if (_selectSpecifikRow < GridOrders.Rows.Count - 1)
						{
							GridOrders.Rows[_selectSpecifikRow].Activate();
							GridOrders.Rows[_selectSpecifikRow].Selected = true;
						}
						else
						{
							GridFunction.select_last_row(GridOrders, null);
						}
					}
					else if (GridOrders.Rows.Count > 0)
					{
						GridOrders.Rows[0].Activate();
						GridOrders.Rows[0].Selected = true;
					}
				}
				catch (Exception av)
				{
					Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs GetData (#ActivateRow)", av, "");
				}
			}
		}

		private void GetDataDetails(int _hvd_id, db_conn conn, bool UpdateTotals = true)
		{
			try
			{
				_bs_head = new();
				_ds_head = new();
				_dt_head = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(_hvd_id, conn.da);
				_head_list = null;
				_head_list = list_converter.make_sales_head_data_list_from_table(_dt_head);
				Head.DataSource = null;

				if (_head_list.Count > 0)
				{
					if (_help_grids_visible)
					{
						Head.Visible = true;
					}

					Head.DataSource = _head_list;
				}
				else
				{
					if (_help_grids_visible)
					{
						Head.Visible = true;
					}
				}

				_ds_head.Tables.Add(_dt_head);
				_ds_head.AcceptChanges();
				_bs_head.DataSource = _ds_head;
				_bs_head.DataMember = _head_table_name;
				binding_head_table();

				DataTable _dt_debitor;
				int additional_vat_tax_code_default = finance_settings.default_sales_vat;
				line_price_with_VAT = false;

				if (_head_list != null && _head_list.Count > 0)
				{
					_dt_debitor = db_debitor_func.get_debitor_by_debitor_no(_head_list[0].FakKundeNr, conn.da);

					if (_dt_debitor.Rows.Count > 0)
					{
						Boolean.TryParse(_dt_debitor.Rows[0]["InclMoms"].ToString(), out line_price_with_VAT);
					}

					if (Int32.TryParse(Convert.ToString(_head_list[0].tax_code), out int head_tax_code)) { additional_vat_tax_code_default = head_tax_code; }
					OrgDocFolderPath = _head_list[0].doc_folder_path;
				}
				
				_bs_lines = new();
				_ds_lines = new();
				GridLines.DataSource = null;
				_dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_hvd_id, conn.da);

				if (_hvd_id == 0)
				{
					_dt_lines.Rows.Clear();
				}

				bool AdditionalNetGrossWeightsUpdateNeeded = false;

				foreach (DataRow dr in _dt_lines.Rows)
				{
					if (dr["NetWeight"] == null || dr["NetWeight"] == DBNull.Value || dr["GrossWeight"] == null || dr["GrossWeight"] == DBNull.Value)
					{
						AdditionalNetGrossWeightsUpdateNeeded = true;
						if (dr["NetWeight"] == null || dr["NetWeight"] == DBNull.Value) dr["NetWeight"] = 0.00m;
						if (dr["GrossWeight"] == null || dr["GrossWeight"] == DBNull.Value) dr["GrossWeight"] = 0.00m;

						if (!String.IsNullOrEmpty(Convert.ToString(dr["VareNr"])))
						{
							_product = db_products_func.get_product_by_no(Convert.ToString(dr["VareNr"]), false, conn.da, conn.cn);

							if (_product.Rows.Count > 0)
							{
								decimal antal = 0.00m; decimal VaegtPrEnhed = 0.00m; decimal GrossWeightPerUnit = 0.00m;

								Decimal.TryParse(Convert.ToString(dr["Antal"]), out antal);
								Decimal.TryParse(Convert.ToString(_product.Rows[0]["VaegtPrEnhed"]), out VaegtPrEnhed);
								Decimal.TryParse(Convert.ToString(_product.Rows[0]["GrossWeightPerUnit"]), out GrossWeightPerUnit);

								dr["NetWeight"] = antal * VaegtPrEnhed;
								dr["GrossWeight"] = antal * GrossWeightPerUnit;
							}
						}
					}

					Int32 TaxCodeId = 0;
					string line_tax_code = Convert.ToString(dr["tax_code"]);
					Int32.TryParse(line_tax_code, out TaxCodeId);

					if (String.IsNullOrEmpty(line_tax_code) || TaxCodeId <= 0)
					{
						AdditionalNetGrossWeightsUpdateNeeded = true;
						dr["tax_code"] = additional_vat_tax_code_default;
					}

					if (AdditionalNetGrossWeightsUpdateNeeded)
					{
						ToolLib.DbFunctionsAll.DoUpdate_DataRow(dr, 1, true, "id", conn.cn);
					}
				}

				if (AdditionalNetGrossWeightsUpdateNeeded)
				{
					_dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_hvd_id, conn.da);

					if (_hvd_id == 0)
					{
						_dt_lines.Rows.Clear();
					}
				}

				// A Stykliste line's own lines (hidden) are Rediger stykliste's, read by it from the draft: the screen holds the Stykliste line alone.
				foreach (DataRow dr in _dt_lines.Select("hidden = true")) _dt_lines.Rows.Remove(dr);
				_ds_lines.Tables.Add(_dt_lines);
				_ds_lines.AcceptChanges();
				_bs_lines.DataSource = _ds_lines;
				_bs_lines.DataMember = _line_table_name;
				GridLines.SetDataBinding(_bs_lines, "");
				GridLines.Refresh();

				if (UpdateTotals)
				{
					calc_head_totals(conn.cn, true);
				}

				try
				{
					if (GridOrders.ActiveRow != null)
					{
						string doc_folder_path = BuildFolderPath();
						bool LinkedRecordFile_exist = false;
						Int32 LinkedRecordFileCount = 0;
						Int32 DocFolderFileCount = 0;

						if (generally_settings.doc_folder_so_active)
						{
							DocFolderFileCount = Document_tools.CountFilesInDirectory(doc_folder_path);
						}

						LinkedRecordFile_exist = db_documents_func.document_exist(GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), 1, 1, GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), conn.da, ref LinkedRecordFileCount);

						Int32 TotalDocCount = LinkedRecordFileCount + DocFolderFileCount;

						if (TotalDocCount > 0) { LinkedRecordFile_exist = true; }

						RibbonMenu.Documents(ultraToolbarsManager1, "documents", LinkedRecordFile_exist, TotalDocCount, _image_documents_exits, _image_documents);
					}
				}
				catch
				{
				}
			}
			catch (Exception avx)
			{
				LandaroMessageBox.Show(avx.Message);
			}
		}
	}
}
