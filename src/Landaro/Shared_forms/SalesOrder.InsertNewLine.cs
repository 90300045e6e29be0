/*
 * Adds a new sales line to the order's line table and focuses it in the grid, and separately
 * resets a line data object to default values. InsertNewLine does work only when the form is not
 * in archive mode, the not-detail-invoice option is unchecked, an order row is active and exactly
 * one head is loaded. It numbers the line after the grid's last row and fills defaults from that
 * head, the sales and work order settings and the current user. It then picks a delivery date
 * through a chain of settings, adds the row to the table and puts the grid's last row into edit
 * mode on a cell chosen by settings. new_product_to_list writes zero, empty or today values into
 * every field of the line it is given.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using GridAction = Infragistics.Win.UltraWinGrid.UltraGridAction;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        private void InsertNewLine()
        {
            if (!is_archive)
            {
                bool is_not_invoice;
                // Checked.ToString() always yields "True" or "False", so this parse always
                // succeeds and is_not_invoice simply equals the radio button's state.
                bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out is_not_invoice);

                if (!is_not_invoice)
                {
                    // Holds the head's delivery date despite its name; the year 2000 acts as the
                    // "no date" marker, so a head with a null LeveringsDato keeps 2000-01-01 and
                    // the later head-date branches fall back to today.
                    DateTime year2000 = new DateTime(2000, 1, 1);

                    if (_head_list != null && _head_list.Count > 0)
                    {
                        year2000 = (_head_list[0].LeveringsDato.HasValue) ? _head_list[0].LeveringsDato.Value : new DateTime(2000, 1, 1);
                    }


                    // Runs before the active-row and head checks, so it happens even when no new
                    // line ends up being added.
                    RemoveTmpLine(true);

                    if (GridOrders.ActiveRow != null)
                    {
                        // Only _head_list[0] is used below, so several heads, or none, add no
                        // line. A null _head_list adds no line either.
                        if (_head_list != null && _head_list.Count == 1)
                        {
                            // Marks all current rows of the line dataset as unchanged, so edits
                            // made so far no longer count as pending and the row added below is in
                            // the Added state.
                            _ds_lines.AcceptChanges();

                            int line_no;
                            DataRow rowLines;

                            line_no = 0;
                            // The number comes from the grid's last row, not from the highest
                            // LinieNr: a last row numbered 7 gives 8, an unparsable value leaves
                            // line at 0 and gives 1, and an empty grid gives 0.
                            if (GridLines.Rows.Count > 0)
                            {
                                int line;
                                int.TryParse(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out line);
                                line_no = line + 1;
                            }
                            else
                            {
                                line_no = 0;
                            }

                            reset_line_totales_bottom();
                            rowLines = _ds_lines.Tables[_line_table_name].NewRow();

                            // Called before the explicit assignments, so every column set below
                            // overrides whatever this fills in.
                            NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], rowLines);
                            rowLines["Company"] = GlobalVar.ActiveId;
                            rowLines["BilagsType"] = 4;
                            rowLines["BilagsNr"] = _head_list[0].BilagsNr;
                            rowLines["LinieNr"] = line_no;
                            rowLines["LinieType"] = Landaro.Parameters.sales_settings.sales_default_linetype;
                            rowLines["Antal"] = 1.00m;
                            rowLines["LevAntal"] = 1.00m;
                            rowLines["came_from"] = "";
                            rowLines["c_date"] = DateTime.Now;
                            rowLines["c_by"] = GlobalVar._CurrentUserId;
                            rowLines["m_date"] = DateTime.Now;
                            rowLines["m_by"] = GlobalVar._CurrentUserId;

                            //fakhid
                            rowLines["FakHvd_id"] = _head_list[0].id;
                            rowLines["TransaktionsArt"] = "F";
                            rowLines["BatchNr"] = "0";
                            rowLines["SnBnKode"] = 0;

                            rowLines["serial_number"] = "";
                            rowLines["batch_number"] = "";
                            // Each new line gets its own fresh group id and no parent group, so it
                            // does not start inside any existing group.
                            rowLines["group_id"] = Guid.NewGuid();
                            rowLines["group_parent_id"] = DBNull.Value;
                            rowLines["hidden"] = false;


                            // Delivery date rules: with earlier rows and the line-over setting on,
                            // a set previous date is copied; otherwise, with the head setting on
                            // and a head date set, the head date is used; in all remaining cases
                            // today is used. Example: previous line without a date, head setting
                            // on, head date null, so today.
                            if (GridLines.Rows.Count >= 1)
                            {
                                DateTime prev_delivery;
                                // A missing or unparsable date on the previous line falls back
                                // to the year 2000 and is treated as unset.
                                if (!DateTime.TryParse(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LeveringsDato"].Value.ToString(), out prev_delivery)) prev_delivery = new DateTime(2000, 1, 1);

                                if (Landaro.Parameters.workorder_settings.set_new_line_date_from_line_over)
                                {
                                    if (prev_delivery.Year != 2000)
                                    {
                                        // Date drops the time part so the copied value matches the
                                        // date-only values used in the other branches.
                                        rowLines["LeveringsDato"] = prev_delivery.Date;
                                    }
                                    else
                                    {
                                        if (Landaro.Parameters.workorder_settings.set_new_line_date_from_head)
                                        {
                                            // Only reached when the previous line has no usable
                                            // date, so the head-date setting still applies as a
                                            // second choice.
                                            rowLines["LeveringsDato"] = year2000.Year != 2000 ? year2000 : DateTime.Now.Date;
                                        }
                                        else
                                        {
                                            rowLines["LeveringsDato"] = DateTime.Now.Date;
                                        }

                                    }
                                }
                                else
                                {
                                    // Same head-or-today choice as when the line-over setting is
                                    // on but the previous line has no date.
                                    if (Landaro.Parameters.workorder_settings.set_new_line_date_from_head)
                                    {
                                        rowLines["LeveringsDato"] = year2000.Year != 2000 ? year2000 : DateTime.Now.Date;
                                    }
                                    else
                                    {
                                        rowLines["LeveringsDato"] = DateTime.Now.Date;
                                    }
                                }
                            }
                            else
                            {
                                // With no rows in the grid there is no previous line, so only the
                                // head-date setting matters.
                                if (Landaro.Parameters.workorder_settings.set_new_line_date_from_head)
                                {
                                    rowLines["LeveringsDato"] = year2000.Year != 2000 ? year2000 : DateTime.Now.Date;
                                }
                                else
                                {

                                    rowLines["LeveringsDato"] = DateTime.Now.Date;
                                }
                            }



                            // The tax code is copied from the head, and the work-hours percentage
                            // comes from the global sales settings.
                            rowLines["tax_code"] = _head_list[0].tax_code;
                            rowLines["calculated_work_hours_pct"] = Landaro.Parameters.sales_settings.calculated_work_hours_pct;
                            _ds_lines.Tables[_line_table_name].Rows.Add(rowLines);



                            // The grid is checked again after the add, and whatever row is then
                            // last gets activated and selected.
                            if (GridLines.Rows.Count > 0)
                            {
                                Infragistics.Win.UltraWinGrid.UltraGridRow Gulline = GridLines.Rows.Last();
                                Gulline.Activate();
                                Gulline.Selected = true;

                                if (Gulline != null)
                                {
                                    // The first setting that is on decides the focused cell:
                                    // delivery date, then line type, then item number by default;
                                    // with both settings on, the date cell wins.
                                    if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                    {
                                        Gulline.Cells["LeveringsDato"].Activate();
                                        Gulline.Cells["LeveringsDato"].Selected = true;
                                    }
                                    else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                    {
                                        Gulline.Cells["LinieType"].Activate();
                                        Gulline.Cells["LinieType"].Selected = true;
                                    }
                                    else
                                    {
                                        Gulline.Cells["VareNr"].Activate();
                                        Gulline.Cells["VareNr"].Selected = true;
                                    }
                                }
                                // Puts the active cell chosen above into edit mode, so typing
                                // starts in that field at once.
                                GridLines.PerformAction(GridAction.EnterEditMode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes a default into every field of the given line and adds it to no collection here;
        /// numbers become zero, texts empty and dates today at midnight.
        /// </summary>
        private void new_product_to_list(Landaro.Utilities.Enities.sales_line_class.sales_line_data _sales_Line)
        {
            _sales_Line.id = 0;
            _sales_Line.Company = 0;
            _sales_Line.BilagsType = 0;
            _sales_Line.BilagsNr = 0;
            _sales_Line.LinieNr = 0;
            _sales_Line.LinieType = 0;
            _sales_Line.VareNr = "";
            _sales_Line.Betegnelse = "";
            _sales_Line.Antal = 0.00m;
            _sales_Line.Enhed = "";
            _sales_Line.RabatPct = 0.00m;
            _sales_Line.Pris = 0.00m;
            _sales_Line.Ialt = 0.00m;
            _sales_Line.VareMomsKode = 0;
            _sales_Line.VareGruppe = 0;
            _sales_Line.VareKøbsPris = 0.00m;
            _sales_Line.VareSalgsFinansNr = "";
            _sales_Line.VareForbrugFinansNr = "";
            _sales_Line.LagerFinansNr = "";
            _sales_Line.LeveringsDato = DateTime.Today;
            _sales_Line.VægtPrEnhed = 0.00m;
            _sales_Line.LagerKode = 0;
            _sales_Line.Lokation = "";
            _sales_Line.IntrastatLøbeNr = 0m;
            _sales_Line.TransaktionsArt = "";
            _sales_Line.TransportMåde = "";
            _sales_Line.Lager = "";
            // BatchNr is the string "0", as in InsertNewLine, rather than an empty string like the
            // other text fields.
            _sales_Line.BatchNr = "0";
            _sales_Line.SnBnKode = 0;
            _sales_Line.MomsPct = 0.00m;
            _sales_Line.Moms = 0.00m;
            _sales_Line.AfgiftPrEnhed = 0.00m;
            _sales_Line.EkspNr = "";
            _sales_Line.StrTab = 0;
            _sales_Line.StrKod = 0;
            _sales_Line.Varetype = 0;
            _sales_Line.HovedVareNr = "";
            _sales_Line.OrdreAntal = 0.00m;
            _sales_Line.LevAntal = 0.00m;
            _sales_Line.RestAntal = 0.00m;
            _sales_Line.InColli = false;
            _sales_Line.FakAntal = 0.00m;
            _sales_Line.FlgseddelAntal = 0.00m;
            _sales_Line.LevAntal_tmp = 0.00m;
            _sales_Line.FakHvd_id = 0;
            _sales_Line.avance = 0.00m;
            _sales_Line.list_price = 0.00m;
            _sales_Line.PrisRV = 0.00m;
            _sales_Line.IaltRV = 0.00m;
            _sales_Line.MomsRV = 0.00m;
            _sales_Line.note = "";
            _sales_Line.came_from = "";
            _sales_Line.c_date = DateTime.Today;
            _sales_Line.c_by = 1;
            _sales_Line.m_date = DateTime.Today;
            _sales_Line.m_by = 0;
            _sales_Line.AfgiftPrEnhedRV = 0.00m;
            _sales_Line.AfgiftPrLine = 0.00m;
            _sales_Line.AfgiftPrLineRV = 0.00m;
            _sales_Line.line_type_more = 0;
            _sales_Line.identification_id = 0;
            _sales_Line.line_action = 0;
            _sales_Line.time_entry_id = 0;
            _sales_Line.Dim = "";
            _sales_Line.serial_number = "";
            _sales_Line.batch_number = "";
            _sales_Line.remark = "";
            _sales_Line.NetWeight = 0.00m;
            _sales_Line.GrossWeight = 0.00m;
            _sales_Line.tax_code = 0;
            // This is the only field taken from settings; it uses the same work-hours percentage
            // that InsertNewLine puts on a new grid row.
            _sales_Line.calculated_work_hours_pct = Landaro.Parameters.sales_settings.calculated_work_hours_pct;
        }
    }
}
