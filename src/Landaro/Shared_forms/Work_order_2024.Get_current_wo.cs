/*
 * Turns any sequence of objects into a DataTable through reflection, and loads the active
 * company's temporary work-order header and lines into the form. Get_current_wo takes the header
 * id from a pending BilagsNr search, or else from the grid's active row. It then opens a new
 * context and reads the OPGHVD_TMP header and its OPGLIN_TMP lines. It sets shared form fields
 * such as CurrentWo_TmpHeader, CurrentWo_TmpLines, the currency values and wo_hvd_id, and can also
 * rebind the lines grid. Both methods log exceptions instead of throwing them.
 */
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Report_classes;
using Landaro.Utilities.Struktur30;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Z.BulkOperations;

namespace Landaro.Shared_forms
{
	public partial class Work_order_2024 : Form
	{

		/// <summary>
		/// Columns come from the runtime type of the first element, and every row is filled through
		/// those same PropertyInfo objects. Null or empty input returns a table with no columns.
		/// </summary>
		public System.Data.DataTable LINQToDataTable<T>(IEnumerable<T> varlist)
		{
			DataTable dtReturn = new DataTable();

			try
			{

				// column names 
				PropertyInfo[] oProps = null;

				if (varlist == null) return dtReturn;

				foreach (T rec in varlist)
				{
					// Use reflection to get property names, to create table, Only first time, others will follow 
					if (oProps == null)
					{
						oProps = ((Type)rec.GetType()).GetProperties();
						foreach (PropertyInfo pi in oProps)
						{
							Type colType = pi.PropertyType;

							// Nullable types are unwrapped to their base type, so an int? property
							// becomes an int column.
							if ((colType.IsGenericType) && (colType.GetGenericTypeDefinition() == typeof(Nullable<>)))
							{
								colType = colType.GetGenericArguments()[0];
							}

							dtReturn.Columns.Add(new DataColumn(pi.Name, colType));
						}
					}

					DataRow dr = dtReturn.NewRow();

					foreach (PropertyInfo pi in oProps)
					{
						// Null property values are stored as DBNull.Value, which is how a DataRow
						// marks a missing value.
						dr[pi.Name] = pi.GetValue(rec, null) == null ? DBNull.Value : pi.GetValue
						(rec, null);
					}

					dtReturn.Rows.Add(dr);
				}

			}
			catch (Exception ex)
			{
				// On an exception the rows added so far are still returned.
				Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs LINQToDataTable (#FULL)", ex, Get_error_detail(""));
			}

			return dtReturn;
		}

		/// <summary>
		/// Get Current wo_head data from OPGHVD_TMP and OPGLIN_TMP
		/// </summary>
		/// <param name="wo_head_id">The Id on THE current wo_header</param>
		private void Get_current_wo(int wo_head_id, bool bind_to_controls)
		{
			// Holds the last step reached, so the error log shows how far the load got.
			string u_debug = "error_step: 1";
			try
			{
				// A pending BilagsNr search overrides the id that was passed in when it finds a
				// match. It is reset to 0 whether or not it matches, so it is used only once.
				if (find_WO_no > 0)
				{ // find WO from BilagsNr in the list
					WorkOrder_HeaderList wo_find = wo_HeaderList.FirstOrDefault(w => w.BilagsNr == find_WO_no);
					if (wo_find != null)
					{
						wo_head_id = wo_find.Id;
						GridFunction.select_row_from_id_MultiBands(Grid_list, wo_find.Id);
					}
					find_WO_no = 0;
				}

				// Falls back to the Id cell of the grid's active row. If that value does not
				// parse, the id stays 0.
				if (wo_head_id == 0)
				{
					if (Grid_list.ActiveRow != null)
					{
						int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["Id"].Value), out wo_head_id);
					}
				}

				u_debug = "error_step: 2";

				u_debug = "error_step: 3";

				#region TMPN_OPGHVD CreditOrder fanes herfra

				// A new context on each call means the header and lines are read fresh from the
				// database.
				WorkOrdersContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"));

				CurrentWo_TmpHeader = WorkOrdersContext.OPGHVD_TMP.Where(wo => wo.Id == wo_head_id && wo.Company == GlobalVar.ActiveId).FirstOrDefault();

				if (CurrentWo_TmpHeader != null)
				{
					#region Fill the status

					// A ParentId of 0 fills the status list one way, and any other value fills it
					// the other way.
					if (CurrentWo_TmpHeader.ParentId == 0)
					{
						FillComboBoxWoStatus(false);
					}
					else
					{
						FillComboBoxWoStatus(true);
					}

					#endregion

					CurrentWo_TmpLines = WorkOrdersContext.OPGLIN_TMP.Where(w => w.wo_head_id == wo_head_id && w.Company == GlobalVar.ActiveId).ToList();

					RemoveNullValues();

					CustomerCurrency = CurrentWo_TmpHeader.Valuta;
					// If Kurs does not parse, CustomerCurrencyRate becomes 0.
					decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.Kurs), out CustomerCurrencyRate);

					u_debug = "error_step: 4";

					// The handlers are detached so that binding the header does not fire them, and
					// they are reattached right after.
					tb_material_price.ValueChanged -= Tb_material_price_ValueChanged;
					tb_ydelser_price.ValueChanged -= Tb_ydelser_price_ValueChanged;
					Cb_wo_status.ValueChanged -= Cb_wo_status_ValueChanged;

					u_debug = "error_step: 5";

					bs_CurrentWo_Header.DataSource = CurrentWo_TmpHeader;

					u_debug = "error_step: 6";

					Cb_wo_status.ValueChanged += Cb_wo_status_ValueChanged;
					tb_material_price.ValueChanged += Tb_material_price_ValueChanged;
					tb_ydelser_price.ValueChanged += Tb_ydelser_price_ValueChanged;

					u_debug = "error_step: 7";

					wo_head_id = CurrentWo_TmpHeader.Id;

					wo_hvd_id = CurrentWo_TmpHeader.Id;   // The Id in table OPGHVD_TMP

					u_debug = "error_step: 8";

					if (bind_to_controls)
					{
						// Clears the grid and its binding source before rebinding, so no lines
						// from the previous work order remain.
						GridLines.DataSource = null;
						bs_CurrentWo_Lines.DataSource = null;
						bs_CurrentWo_Lines.Clear();

						if (CurrentWo_TmpLines.Count != 0)
						{
							var templist2 = CurrentWo_TmpLines.Where(wol => wol.Company == GlobalVar.ActiveId).ToList();

							bs_CurrentWo_Lines.DataSource = templist2;
						}
						else
						{
							// An empty typed list still gives the grid the OPGLIN_TMP columns to
							// bind to.
							List<OPGLIN_TMP> wolin = new List<OPGLIN_TMP>();
							bs_CurrentWo_Lines.DataSource = wolin;
						}

						UltraGridLayout layout_tmp = GridLines.DisplayLayout;
						if (layout_tmp.ValueLists.Exists("ValueListType"))
						{
							int idx_ddl_tmp = layout_tmp.ValueLists.IndexOf("ValueListType");
							layout_tmp.ValueLists.Remove(idx_ddl_tmp);
						}

						GridLines.SetDataBinding(bs_CurrentWo_Lines, "");
					}

					u_debug = "error_step: 9";
				}
				else
				{
					// When no header matches the id and company, the list view is reloaded and the
					// current fields are left unchanged.
					Get_wo_listview(true);
				}
				#endregion
			}
			catch (Exception ex)
			{
				Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs get_current_wo (#FULL)", ex,
					Get_error_detail(u_debug + Environment.NewLine + "wo_head_id: " + wo_head_id.ToString() + Environment.NewLine + "bind_to_controls: " + bind_to_controls.ToString())
					);

			}
		}


	}
}
