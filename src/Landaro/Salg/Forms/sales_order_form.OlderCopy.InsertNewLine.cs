/*
 * Adds a product line to the order's lines table, blanks a line-data object, clears fields when a
 * line changes type, recomputes the head totals, and converts prices into and out of VAT.
 * InsertNewLine reads _head_list, GridLines, _ds_lines and the workorder_settings and
 * sales_settings flags, adds one DataRow, and then puts the grid's last row into edit mode.
 * calc_head_totals rebuilds _head_list and _line_list_calc from the head and line tables, passes
 * them to BookingFuncs.calc_head_totals, and shows the results from _head_list[0] in the bottom
 * text boxes. InsertNewLine uses that same _head_list and only acts when it holds exactly one
 * head.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Functions.Contracts;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities.Enities;
using System.Windows.Forms.VisualStyles;
using Landaro.EDI;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Keys = System.Windows.Forms.Keys;
using Landaro.Functions;
using ToolLib;
using System.Net.Mail;
using Landaro.Mailservice;
using Landaro.MailService;
using MenuToolLib;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        #region Line procedures - insert, new, change line

        /// <summary>
        /// Adds one blank product line to the current order and focuses the cell chosen by the
        /// sales settings. It does nothing when the order is archived, when grid_sales_order_list
        /// has no active row, or when _head_list does not hold exactly one head.
        /// </summary>
        private void InsertNewLine()
        {
            // The whole body, including RemoveTmpLine, is skipped for archived orders.
            if (is_archive == false)
            {
                //get last one if head dae is set
                DateTime head_order_date = new DateTime(2000, 1, 1);
                // The head delivery date starts at the 2000-01-01 marker and stays there when the
                // head has none, so the year checks below fall back to today. This line needs at
                // least one entry in _head_list, else the marker stays.
                if (_head_list != null && _head_list.Count > 0) head_order_date = _head_list[0].LeveringsDato.HasValue ? _head_list[0].LeveringsDato.Value : new DateTime(2000, 1, 1);

                // Runs before the active-row and head-count checks, so it runs even when no line
                // ends up being added.
                RemoveTmpLine(true);
                if (grid_sales_order_list.ActiveRow != null)
                {
                    // Zero heads or several heads mean no line is added.
                    if (_head_list.Count == 1)
                    {
                        // DataSet.AcceptChanges marks every pending edit in _ds_lines as unchanged
                        // and drops rows already marked deleted, before the new row is added.
                        _ds_lines.AcceptChanges();
                        // CreatedFrom is nullable, so a null value fails the "> -1" test the same
                        // way a negative one does, and both fall back to 1 before the cast to
                        // WorkOrdreCreatedFrom.
                        WorkOrdreCreatedFrom w_type = (WorkOrdreCreatedFrom)(_head_list[0].CreatedFrom > -1 ? _head_list[0].CreatedFrom.Value : 1);
                        int line_nr = 0;

                        // The new LinieNr is the grid's last row's LinieNr plus one, taken by
                        // position and not by the highest number. For example, a last row of 7
                        // gives 8. An unparsable value leaves dummy at 0 and gives 1, and an empty
                        // grid gives 0.
                        if (GridLines.Rows.Count > 0)
                        {
                            int.TryParse(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out int dummy);
                            line_nr = dummy + 1;
                        }
                        else line_nr = 0;

                        reset_line_totales_bottom();

                        DataRow dRow = _ds_lines.Tables[_line_table_name].NewRow();
                        // InitNewRecord runs before the assignments below, so any value it puts in
                        // these columns is overwritten by them.
                        NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], dRow);

                        dRow["Company"] = GlobalVar.ActiveId;
                        dRow["BilagsType"] = 4;
                        dRow["BilagsNr"] = _head_list[0].BilagsNr;
                        dRow["LinieNr"] = line_nr;
                        dRow["LinieType"] = (int)FakturaLineTypes.Product;
                        dRow["Antal"] = 1.00m;                                // set default to 1
                        dRow["LevAntal"] = 1.00m;                             // set default to 1
                        dRow["came_from"] = "";
                        // Creation and modification stamps start out identical: same moment, same
                        // current user.
                        dRow["c_date"] = DateTime.Now;
                        dRow["c_by"] = GlobalVar._CurrentUserId;
                        dRow["m_date"] = DateTime.Now;
                        dRow["m_by"] = GlobalVar._CurrentUserId;

                        dRow["FakHvd_id"] = _head_list[0].id;        // kræves ellers kan rækken ikke slettes igen i sql
                        dRow["TransaktionsArt"] = "F";
                        dRow["BatchNr"] = "0";
                        dRow["SnBnKode"] = (int)0;

                        dRow["serial_number"] = "";
                        dRow["batch_number"] = "";

                        // The delivery date has up to three sources, tried in this order: the row
                        // above (when set_new_line_date_from_line_over is on), the head date (when
                        // set_new_line_date_from_head is on and the head has a real date), and
                        // today. The year-2000 marker stands for "no date" at each step.
                        if (GridLines.Rows.Count >= 1)
                        {
                            // ok only if not a new pr.line
                            DateTime cc = new DateTime(2000, 1, 1);
                            // DateTime.TryParse sets cc to its default value when it fails, so the
                            // marker is put back. An empty or unparsable cell therefore counts as
                            // "no date" and is never copied.
                            if (!DateTime.TryParse(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LeveringsDato"].Value.ToString(), out cc)) cc = new DateTime(2000, 1, 1);
                            if (workorder_settings.set_new_line_date_from_line_over == true)
                            {
                                // Only the date part of the row above is copied, so any time of
                                // day is dropped.
                                if (cc.Year != 2000) dRow["LeveringsDato"] = cc.Date;
                                else
                                {
                                    // The head date is used as it stands here, time included, and
                                    // today's date is used when the head still holds the marker.
                                    if (workorder_settings.set_new_line_date_from_head == true) dRow["LeveringsDato"] = head_order_date.Year != 2000 ? head_order_date : DateTime.Now.Date;
                                    else dRow["LeveringsDato"] = DateTime.Now.Date;
                                }
                            }
                            else
                            {
                                // With copying from the row above turned off, the row above is
                                // ignored even when it has a valid date.
                                if (workorder_settings.set_new_line_date_from_head == true) dRow["LeveringsDato"] = head_order_date.Year != 2000 ? head_order_date : DateTime.Now.Date;
                                else dRow["LeveringsDato"] = DateTime.Now.Date;
                            }
                        }
                        else
                        {
                            // ok in case of first line
                            if (workorder_settings.set_new_line_date_from_head == true) dRow["LeveringsDato"] = head_order_date.Year != 2000 ? head_order_date : DateTime.Now.Date;
                            else dRow["LeveringsDato"] = DateTime.Now.Date;
                        }

                        // The focus steps below work on the grid's last row after this Add.
                        _ds_lines.Tables[_line_table_name].Rows.Add(dRow);

                        int row_count = GridLines.Rows.Count;
                        // The count check keeps LastOrDefault from returning null for an empty
                        // grid, so Activate has a row to act on.
                        if (row_count > 0)
                        {
                            UltraGridRow row1 = GridLines.Rows.LastOrDefault();
                            row1.Activate();
                            row1.Selected = true;
                            if (row1 != null)
                            {
                                // Cell choice: LeveringsDato when linedate_field_tab is on,
                                // otherwise LinieType when linetype_field_tab is on, otherwise
                                // VareNr.
                                if (sales_settings.linedate_field_tab == true)
                                {
                                    row1.Cells["LeveringsDato"].Activate();
                                    row1.Cells["LeveringsDato"].Selected = true;
                                }
                                else
                                {
                                    if (sales_settings.linetype_field_tab == true)
                                    {
                                        row1.Cells["LinieType"].Activate();
                                        row1.Cells["LinieType"].Selected = true;
                                    }
                                    else
                                    {
                                        row1.Cells["VareNr"].Activate();
                                        row1.Cells["VareNr"].Selected = true;
                                    }
                                }
                            }
                            // Puts the activated cell into edit mode so typing goes straight into
                            // it.
                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes a default into each listed field of the passed object and returns nothing.
        /// Numbers become 0, strings become empty, InColli becomes false, and LeveringsDato, c_date
        /// and m_date become today's date with no time part. BatchNr is the string "0", c_by is 1,
        /// and m_by is 0.
        /// </summary>
        private void new_product_to_list(sales_line_class.sales_line_data _sales_Line)
        {
            _sales_Line.id = 0;
            _sales_Line.Company = 0;
            _sales_Line.BilagsType = 0;
            _sales_Line.BilagsNr = 0;
            _sales_Line.LinieNr = 0;
            _sales_Line.LinieType = 0;
            _sales_Line.VareNr = "";
            _sales_Line.Betegnelse = "";
            _sales_Line.Antal = 0;
            _sales_Line.Enhed = "";
            _sales_Line.RabatPct = 0;
            _sales_Line.Pris = 0;
            _sales_Line.Ialt = 0;
            _sales_Line.VareMomsKode = 0;
            _sales_Line.VareGruppe = 0;
            _sales_Line.VareKøbsPris = 0;
            _sales_Line.VareSalgsFinansNr = "";
            _sales_Line.VareForbrugFinansNr = "";
            _sales_Line.LagerFinansNr = "";
            _sales_Line.LeveringsDato = DateTime.Today;
            _sales_Line.VægtPrEnhed = 0;
            _sales_Line.LagerKode = 0;
            _sales_Line.Lokation = "";
            _sales_Line.IntrastatLøbeNr = 0;
            _sales_Line.TransaktionsArt = "";
            _sales_Line.TransportMåde = "";
            _sales_Line.Lager = "";
            _sales_Line.BatchNr = "0";
            _sales_Line.SnBnKode = 0;
            _sales_Line.MomsPct = 0;
            _sales_Line.Moms = 0;
            _sales_Line.AfgiftPrEnhed = 0;
            _sales_Line.EkspNr = "";
            _sales_Line.StrTab = 0;
            _sales_Line.StrKod = 0;
            _sales_Line.Varetype = 0;
            _sales_Line.HovedVareNr = "";
            _sales_Line.OrdreAntal = 0;
            _sales_Line.LevAntal = 0;
            _sales_Line.RestAntal = 0;
            _sales_Line.InColli = false;
            _sales_Line.FakAntal = 0;
            _sales_Line.FlgseddelAntal = 0;
            _sales_Line.LevAntal_tmp = 0;
            _sales_Line.FakHvd_id = 0;
            _sales_Line.avance = 0;
            _sales_Line.list_price = 0;
            _sales_Line.PrisRV = 0;
            _sales_Line.IaltRV = 0;
            _sales_Line.MomsRV = 0;
            _sales_Line.note = "";
            _sales_Line.came_from = "";
            _sales_Line.c_date = DateTime.Today;
            _sales_Line.c_by = 1;
            _sales_Line.m_date = DateTime.Today;
            _sales_Line.m_by = 0;
            _sales_Line.AfgiftPrEnhedRV = 0;
            _sales_Line.AfgiftPrLine = 0;
            _sales_Line.AfgiftPrLineRV = 0;
            _sales_Line.line_type_more = 0;
            _sales_Line.identification_id = 0;
            _sales_Line.line_action = 0;
            _sales_Line.time_entry_id = 0;
            _sales_Line.Dim = "";
            _sales_Line.serial_number = "";
            _sales_Line.batch_number = "";
            _sales_Line.remark = "";
        }

        /// <summary>
        /// Clears a line's fields for its new line type and returns the same object it was given.
        /// Any type other than ERROR, Product or Description returns it untouched. No branch
        /// changes id, Company, BilagsType, BilagsNr, LinieNr, LeveringsDato, TransaktionsArt,
        /// FakHvd_id, came_from or the c_ and m_ stamps, so the line stays tied to its order and
        /// position.
        /// </summary>
        private sales_line_class.sales_line_data change_product_to_list(sales_line_class.sales_line_data _sales_Line, FakturaLineTypes _FakturaLineTypes)
        {
            // ERROR clears every type-dependent field, Betegnelse included, with no regard to the
            // settings flags. It still resets Antal and LevAntal to 1.00.
            if (_FakturaLineTypes == FakturaLineTypes.ERROR)
            {
                _sales_Line.LinieType = (short)FakturaLineTypes.ERROR;
                _sales_Line.VareNr = "";
                _sales_Line.Betegnelse = "";
                _sales_Line.Antal = 1.00m;
                _sales_Line.Enhed = "";
                _sales_Line.RabatPct = 0;
                _sales_Line.Pris = 0;
                _sales_Line.Ialt = 0;
                _sales_Line.VareMomsKode = 0;
                _sales_Line.VareGruppe = 0;
                _sales_Line.VareKøbsPris = 0;
                _sales_Line.VareSalgsFinansNr = "";
                _sales_Line.VareForbrugFinansNr = "";
                _sales_Line.LagerFinansNr = "";
                _sales_Line.VægtPrEnhed = 0;
                _sales_Line.LagerKode = 0;
                _sales_Line.Lokation = "";
                _sales_Line.IntrastatLøbeNr = 0;
                _sales_Line.TransportMåde = "";
                _sales_Line.Lager = "";
                _sales_Line.BatchNr = "0";
                _sales_Line.SnBnKode = 0;
                _sales_Line.MomsPct = 0;
                _sales_Line.Moms = 0;
                _sales_Line.AfgiftPrEnhed = 0;
                _sales_Line.EkspNr = "";
                _sales_Line.StrTab = 0;
                _sales_Line.StrKod = 0;
                _sales_Line.Varetype = 0;
                _sales_Line.HovedVareNr = "";
                _sales_Line.OrdreAntal = 0;
                _sales_Line.LevAntal = 1.00m;
                _sales_Line.RestAntal = 0;
                _sales_Line.InColli = false;
                _sales_Line.FakAntal = 0;
                _sales_Line.FlgseddelAntal = 0;
                _sales_Line.LevAntal_tmp = 0;
                _sales_Line.avance = 0;
                _sales_Line.list_price = 0;
                _sales_Line.PrisRV = 0;
                _sales_Line.IaltRV = 0;
                _sales_Line.MomsRV = 0;
                _sales_Line.note = "";
                _sales_Line.AfgiftPrEnhedRV = 0;
                _sales_Line.AfgiftPrLine = 0;
                _sales_Line.AfgiftPrLineRV = 0;
                _sales_Line.line_type_more = 0;
                _sales_Line.identification_id = 0;
                _sales_Line.line_action = 0;
                _sales_Line.time_entry_id = 0;
                _sales_Line.Dim = "";
                _sales_Line.serial_number = "";
                _sales_Line.batch_number = "";
                _sales_Line.remark = "";
            }
            else if (_FakturaLineTypes == FakturaLineTypes.Product)
            {
                // In the Product branch, the fields behind a sales_settings *_upd flag are cleared
                // only when that flag is on, and otherwise keep their old values. For example,
                // with price_field_upd off, Pris, Ialt, PrisRV and IaltRV survive the change,
                // while MomsRV is still zeroed further down.
                _sales_Line.LinieType = (short)FakturaLineTypes.Product;
                _sales_Line.VareNr = "";
                if (sales_settings.description_field_upd == true) _sales_Line.Betegnelse = "";
                if (sales_settings.quantity_field_upd == true) _sales_Line.Antal = 1.00m;
                if (sales_settings.line_column_unit_upd == true) _sales_Line.Enhed = "";
                _sales_Line.RabatPct = 0;
                if (sales_settings.price_field_upd == true)
                {
                    _sales_Line.Pris = 0;
                    _sales_Line.Ialt = 0;
                    _sales_Line.PrisRV = 0;
                    _sales_Line.IaltRV = 0;
                }
                _sales_Line.VareMomsKode = 0;
                _sales_Line.VareGruppe = 0;
                if (sales_settings.cost_price_upd == true) _sales_Line.VareKøbsPris = 0;
                _sales_Line.VareSalgsFinansNr = "";
                _sales_Line.VareForbrugFinansNr = "";
                _sales_Line.LagerFinansNr = "";
                _sales_Line.VægtPrEnhed = 0;
                _sales_Line.LagerKode = 0;
                if (sales_settings.location_field_upd == true) _sales_Line.Lokation = "";
                _sales_Line.IntrastatLøbeNr = 0;
                _sales_Line.TransportMåde = "";
                _sales_Line.Lager = "";
                _sales_Line.BatchNr = "0";
                _sales_Line.SnBnKode = 0;
                _sales_Line.MomsPct = 0;
                _sales_Line.Moms = 0;
                _sales_Line.AfgiftPrEnhed = 0;
                _sales_Line.EkspNr = "";
                _sales_Line.StrTab = 0;
                _sales_Line.StrKod = 0;
                _sales_Line.Varetype = 0;
                _sales_Line.HovedVareNr = "";
                _sales_Line.OrdreAntal = 0;
                // LevAntal is reset to 1.00 and not to 0, matching the default InsertNewLine gives
                // a new row.
                if (sales_settings.delivery_now_field_upd == true) _sales_Line.LevAntal = 1.00m;
                _sales_Line.RestAntal = 0;
                _sales_Line.InColli = false;
                _sales_Line.FakAntal = 0;
                _sales_Line.FlgseddelAntal = 0;
                _sales_Line.LevAntal_tmp = 0;
                _sales_Line.avance = 0;
                if (sales_settings.list_price_upd == true) _sales_Line.list_price = 0;
                _sales_Line.MomsRV = 0;
                _sales_Line.note = "";
                _sales_Line.AfgiftPrEnhedRV = 0;
                _sales_Line.AfgiftPrLine = 0;
                _sales_Line.AfgiftPrLineRV = 0;
                _sales_Line.line_type_more = 0;
                _sales_Line.identification_id = 0;
                _sales_Line.line_action = 0;
                _sales_Line.time_entry_id = 0;
                _sales_Line.Dim = "";
                _sales_Line.serial_number = "";
                _sales_Line.batch_number = "";
                _sales_Line.remark = "";
            }
            else if (_FakturaLineTypes == FakturaLineTypes.Description)
            {
                // The Description branch performs the same steps as the Product branch, and only
                // the LinieType it writes differs.
                _sales_Line.LinieType = (short)FakturaLineTypes.Description;
                _sales_Line.VareNr = "";
                if (sales_settings.description_field_upd == true) _sales_Line.Betegnelse = "";
                if (sales_settings.quantity_field_upd == true) _sales_Line.Antal = 1.00m;
                if (sales_settings.line_column_unit_upd == true) _sales_Line.Enhed = "";
                _sales_Line.RabatPct = 0;
                if (sales_settings.price_field_upd == true)
                {
                    _sales_Line.Pris = 0;
                    _sales_Line.Ialt = 0;
                    _sales_Line.PrisRV = 0;
                    _sales_Line.IaltRV = 0;
                }
                _sales_Line.VareMomsKode = 0;
                _sales_Line.VareGruppe = 0;
                if (sales_settings.cost_price_upd == true) _sales_Line.VareKøbsPris = 0;
                _sales_Line.VareSalgsFinansNr = "";
                _sales_Line.VareForbrugFinansNr = "";
                _sales_Line.LagerFinansNr = "";
                _sales_Line.VægtPrEnhed = 0;
                _sales_Line.LagerKode = 0;
                if (sales_settings.location_field_upd == true) _sales_Line.Lokation = "";
                _sales_Line.IntrastatLøbeNr = 0;
                _sales_Line.TransportMåde = "";
                _sales_Line.Lager = "";
                _sales_Line.BatchNr = "0";
                _sales_Line.SnBnKode = 0;
                _sales_Line.MomsPct = 0;
                _sales_Line.Moms = 0;
                _sales_Line.AfgiftPrEnhed = 0;
                _sales_Line.EkspNr = "";
                _sales_Line.StrTab = 0;
                _sales_Line.StrKod = 0;
                _sales_Line.Varetype = 0;
                _sales_Line.HovedVareNr = "";
                _sales_Line.OrdreAntal = 0;
                if (sales_settings.delivery_now_field_upd == true) _sales_Line.LevAntal = 1.00m;
                _sales_Line.RestAntal = 0;
                _sales_Line.InColli = false;
                _sales_Line.FakAntal = 0;
                _sales_Line.FlgseddelAntal = 0;
                _sales_Line.LevAntal_tmp = 0;
                _sales_Line.avance = 0;
                if (sales_settings.list_price_upd == true) _sales_Line.list_price = 0;
                _sales_Line.MomsRV = 0;
                _sales_Line.note = "";
                _sales_Line.AfgiftPrEnhedRV = 0;
                _sales_Line.AfgiftPrLine = 0;
                _sales_Line.AfgiftPrLineRV = 0;
                _sales_Line.line_type_more = 0;
                _sales_Line.identification_id = 0;
                _sales_Line.line_action = 0;
                _sales_Line.time_entry_id = 0;
                _sales_Line.Dim = "";
                _sales_Line.serial_number = "";
                _sales_Line.batch_number = "";
                _sales_Line.remark = "";
            }

            // The returned reference is the argument itself.
            return _sales_Line;
        }

        #endregion
        #region Totals calculation

        /// <summary>
        /// Recomputes the order's totals and shows them in the bottom text boxes. Both lists are
        /// rebuilt from the datasets first, so the totals reflect the grid's current edits. The
        /// connection cn is only passed on to BookingFuncs.calc_head_totals.
        /// </summary>
        private void calc_head_totals(SqlConnection cn)
        {
            decimal Subtotal = 0;            // Varer
            decimal excise_tax = 0;            // Afgift pr. faktura
            decimal Momspligtigt = 0;
            decimal Rabatblb = 0;
            decimal Moms = 0;
            decimal Ialt = 0;
            bool ok = false;

            // This replaces the shared _head_list, and InsertNewLine later reads the head date and
            // head count from this rebuilt list.
            _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

            _line_list_calc = null;
            _line_list_calc = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);

            if (_line_list_calc != null && _head_list != null)
            {
                ok = true;

                // BookingFuncs.calc_head_totals receives the head table as well as the lists. The
                // values are read back from _head_list[0] after the call, whatever ok comes back
                // as.
                if (ok == true) ok = BookingFuncs.calc_head_totals(cn, _head_list, _line_list_calc, _ds_head.Tables[_head_table_name]);

                Subtotal = _head_list[0].Subtotal.Value;
                excise_tax = _head_list[0].excise_tax_hvd.Value;
                Momspligtigt = _head_list[0].Momspligtigt.Value;
                // Zero stored with a scale of 2, meaning 0.00. It stays 0.00 when the discount
                // test below fails.
                Rabatblb = new decimal(0, 0, 0, false, 2);
                Moms = _head_list[0].Moms.Value;
                Ialt = _head_list[0].Ialt.Value;

                // The discount amount is Subtotal divided by 100, times the percentage, rounded to
                // 2 places with midpoints away from zero. For example, 1250.00 at 10 gives 125.00,
                // and 99.99 at 7.5 gives 7.49925, which rounds to 7.50. A zero subtotal or a
                // missing or non-positive percentage leaves 0.00.
                if (_head_list[0].BundRabatPct != null && _head_list[0].BundRabatPct.Value > 0 && Subtotal != 0)
                {
                    decimal rabat_pris = (Subtotal / 100) * _head_list[0].BundRabatPct.Value;
                    Rabatblb = Math.Round((decimal)rabat_pris, 2, MidpointRounding.AwayFromZero);
                }

                // The amounts are only displayed with GlobalVar.use_decimals_format_default.
                // Rabatblb is shown but is not written back into the head.
                tbAfgiftPrFaktura.Text = excise_tax.ToString(GlobalVar.use_decimals_format_default);
                tbSubtotal.Text = Subtotal.ToString(GlobalVar.use_decimals_format_default);
                tbMomspligtigt.Text = Momspligtigt.ToString(GlobalVar.use_decimals_format_default);
                tbMoms.Text = Moms.ToString(GlobalVar.use_decimals_format_default);
                tbTotal.Text = Ialt.ToString(GlobalVar.use_decimals_format_default);
                tbRabatblb.Text = Rabatblb.ToString(GlobalVar.use_decimals_format_default);
            }
        }

        /// <summary>
        /// Converts a price between excluding and including VAT, with vat given as a percentage,
        /// and rounds the result to 2 places with midpoints away from zero. reverse true removes
        /// VAT and false adds it.
        /// </summary>
        private decimal cal_VAT(decimal price, decimal vat, bool reverse)
        {
            decimal ret_val = new decimal(0, 0, 0, false, 2);

            // Removing VAT computes price*100/(100+vat). For example, 125 at 25 gives 12500/125,
            // which is 100.00, and 10 at 25 gives 8.00. A vat of -100 makes the divisor zero, and
            // decimal division then throws DivideByZeroException.
            if (reverse == true) ret_val = Math.Round((decimal)(price * 100) / (100 + vat), 2, MidpointRounding.AwayFromZero);
            else ret_val = Math.Round((decimal)price * ((100 + vat) / 100), 2, MidpointRounding.AwayFromZero);

            return ret_val;

        }

        #endregion


    }
}
