/*
 * Loads one work order header for the active company from a new entity context, makes it the
 * form's current record and can rebind the lines grid to its lines. An id of zero makes the method
 * take the id from the active row of grid_list. The header, its currency, its rate and wo_hvd_id
 * are kept in form-level state. Errors are logged with the last error_step reached and are not
 * rethrown.
 */
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;

using System.Linq.Expressions;
using Landaro.BusinessLogic;

using System.Data.Entity.Core.Objects;


namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        #region GET CURRENT WO
        private void get_current_wo(int wo_head_id, bool bind_to_controls)
        {
            string error_step = "error_step: 1";
            try
            {
                // Zero means use the selection: the Id cell of grid_list's active row is parsed,
                // and a non-numeric value leaves wo_head_id at zero.
                if (wo_head_id == 0)
                {
                    object @object = grid_list.ActiveRow.Cells["Id"].Value;
                    int.TryParse(Convert.ToString(@object), out wo_head_id);
                }

                error_step = "error_step: 2";

                error_step = "error_step: 3";

                // Each call replaces WorkOrdersContext with a new context. The query matches both
                // the id and GlobalVar.ActiveId, so a header of another company gives null and
                // nothing below runs.
                WorkOrdersContext = new RaldaNiasEntities(EF_Tools.ChangeConnStr("RaldaNiasEntities"));
                CurrentWo_TmpHeader = WorkOrdersContext.OPGHVD_TMP.Where(wo => wo.Id == wo_head_id && wo.Company == GlobalVar.ActiveId).FirstOrDefault();

                if (CurrentWo_TmpHeader != null)
                {
                    RemoveNullValues();
                    CustomerCurrency = CurrentWo_TmpHeader.Valuta;
                    // If Kurs does not parse, TryParse sets CustomerCurrencyRate to zero.
                    Decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.Kurs), out CustomerCurrencyRate);

                    error_step = "error_step: 4";
                    // The price handlers are detached while the header binding source is
                    // reassigned, so updating these controls does not run them; they are attached
                    // again right after.
                    this.tb_material_price.ValueChanged -= new System.EventHandler(this.tb_material_price_ValueChanged);
                    this.tb_ydelser_price.ValueChanged -= new System.EventHandler(this.tb_ydelser_price_ValueChanged);

                    error_step = "error_step: 5";
                    bs_CurrentWo_Header.DataSource = CurrentWo_TmpHeader;

                    error_step = "error_step: 6";
                    this.tb_material_price.ValueChanged += new System.EventHandler(this.tb_material_price_ValueChanged);
                    this.tb_ydelser_price.ValueChanged += new System.EventHandler(this.tb_ydelser_price_ValueChanged);

                    error_step = "error_step: 7";
                    wo_head_id = CurrentWo_TmpHeader.Id;
                    wo_hvd_id = CurrentWo_TmpHeader.Id;

                    error_step = "error_step: 8";
                    if (bind_to_controls)
                    {
                        // The grid and line binding source are emptied first so that no rows from
                        // the previous work order remain.
                        grid_lines.DataSource = null;
                        bs_CurrentWo_Lines.DataSource = null;
                        bs_CurrentWo_Lines.Clear();

                        var lines = CurrentWo_TmpHeader.WoLineTmp;

                        if (lines.Count != 0)
                        {
                            // Lines are filtered by company again, as the navigation collection is
                            // not filtered.
                            var lines_list = lines.Where(wol => wol.Company == GlobalVar.ActiveId).ToList();
                            bs_CurrentWo_Lines.DataSource = lines_list;
                        }
                        else
                        {
                            // With no lines, a typed empty list taken from a fresh header gives
                            // the grid an empty source of line rows.
                            OPGHVD_TMP newWo = new OPGHVD_TMP();
                            List<OPGLIN_TMP> lines_list = newWo.WoLineTmp.ToList();
                            bs_CurrentWo_Lines.DataSource = lines_list;
                        }

                        grid_lines.SetDataBinding(bs_CurrentWo_Lines, "");
                    }

                    error_step = "error_step: 9";
                }

            }
            catch (Exception ex)
            {
                // The exception is swallowed; the log carries a timestamp, error_step, the id and
                // the flag.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs get_current_wo (#FULL)", ex, get_error_detail(error_step + Environment.NewLine + "wo_head_id: " + wo_head_id + Environment.NewLine + "bind_to_controls: " + bind_to_controls.ToString()));
            }
        }
        #endregion
    }
}
