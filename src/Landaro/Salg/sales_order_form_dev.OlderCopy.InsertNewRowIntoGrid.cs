/*
 * Adds new lines to a sales order's line grid, resets line objects when a line's type changes,
 * recomputes the head totals and converts prices with VAT. InsertNewRowIntoGrid builds a DataRow
 * in the shared lines dataset and takes its line number and delivery date from the grid's last
 * row, the head or today. It adds the row, activates the last grid row and enters edit mode.
 * calc_head_totals rebuilds _head_list and _line_list_calc from the head and line tables, passes
 * them to BookingFuncs.calc_head_totals, then shows the head's figures in the total text boxes.
 * The reset helpers change the sales_line_data object passed in, in place.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;

using Globalization = System.Globalization;

using Landaro.Parameters;

using Landaro.Functions;

using Infragistics.Shared;

using System.Linq;
using Infragistics.Win;

using GlobalCacheAll;

using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : System.Windows.Forms.Form
    {
        # region Grid Funcs

        /// <summary>
        /// Adds one blank line to the lines table for the loaded order and opens a grid cell for
        /// editing. It does nothing for an archived order, and it adds nothing unless an order row
        /// is active and exactly one head is loaded.
        /// </summary>
        private void InsertNewRowIntoGrid()
        {
            if (!is_archive)
            {
                // A year of 2000 means "no date" throughout this method. A head without
                // LeveringsDato keeps that marker, so the date rules below skip the head date.
                DateTime levering_date_field = new DateTime(2000, 1, 1);

                // A null or empty head list keeps the year-2000 default.
                if (_head_list != null && _head_list.Count > 0)
                    levering_date_field = _head_list[0].LeveringsDato.HasValue ? _head_list[0].LeveringsDato.Value : new DateTime(2000, 1, 1);

                // Runs before the grid's last row is read for the next line number and the line
                // above's date.
                remove_tmp_row(true);

                // Requiring exactly one head makes _head_list[0] the order the new line belongs
                // to.
                if (grid_sales_order_list.ActiveRow != null && _head_list != null && _head_list.Count == 1)
                {
                    // Marks every existing line row Unchanged. After Rows.Add, the new line is
                    // then the only Added row, and earlier edits no longer show as pending in the
                    // dataset.
                    _ds_lines.AcceptChanges();

                    // A lifted comparison with a null CreatedFrom is false, so a null value falls
                    // back to 1. For example, null gives 1 and 3 gives 3.
                    WorkOrdreCreatedFrom CreatedFrom = (WorkOrdreCreatedFrom)(_head_list[0].CreatedFrom > -1 ? _head_list[0].CreatedFrom.Value : 1);

                    DataRow row_line;

                    int linienr = 0;

                    // The next line number is the last grid row's LinieNr plus one. For example, a
                    // last LinieNr of 7 gives 8, and a value that won't parse gives 0 + 1 = 1. An
                    // empty grid gives 0.
                    if (gridLines.Rows.Count > 0)
                    {
                        int.TryParse(gridLines.Rows[gridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out linienr);
                        linienr++;
                    }
                    else
                    {
                        linienr = 0;
                    }

                    reset_line_totales_bottom();

                    row_line = _ds_lines.Tables[_line_table_name].NewRow();
                    // The assignments below run after InitNewRecord, so they win over anything it
                    // set for the same columns.
                    NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], row_line);

                    row_line["Company"] = GlobalVar.ActiveId;
                    row_line["BilagsType"] = 4;
                    row_line["BilagsNr"] = _head_list[0].BilagsNr;
                    row_line["LinieNr"] = linienr;
                    // A LinieType of 1 is the same value change_product_to_list gives a Tekst
                    // line.
                    row_line["LinieType"] = 1;
                    row_line["Antal"] = 1.00M;
                    row_line["LevAntal"] = 1.00M;
                    row_line["came_from"] = "";
                    row_line["c_date"] = DateTime.Now;
                    row_line["c_by"] = GlobalVar._CurrentUserId;
                    row_line["m_date"] = DateTime.Now;
                    row_line["m_by"] = GlobalVar._CurrentUserId;
                    // FakHvd_id ties the line to the head row's id, and BilagsNr comes from the
                    // same head.
                    row_line["FakHvd_id"] = _head_list[0].id;
                    row_line["TransaktionsArt"] = "F";
                    row_line["BatchNr"] = "0";
                    row_line["SnBnKode"] = 0;
                    row_line["serial_number"] = "";
                    row_line["batch_number"] = "";

                    // Date rule, in order: if copying from the line above is on and that line has
                    // a parsed date outside year 2000, its date is used with the time removed.
                    // Otherwise, if copying from the head is on and the head date is outside year
                    // 2000, the head date is used. Otherwise today is used.
                    if (gridLines.Rows.Count >= 1)
                    {
                        DateTime __testdato = new DateTime(2000, 1, 1);
                        // DateTime.TryParse sets the out value to DateTime.MinValue on failure, so
                        // the year 2000 marker is put back. Without that step, the year 1 value
                        // would pass the "not 2000" test and be copied as a real date.
                        if (!DateTime.TryParse(gridLines.Rows[gridLines.Rows.Count - 1].Cells["LeveringsDato"].Value.ToString(), out __testdato))
                            __testdato = new DateTime(2000, 1, 1);

                        // With copying from the line above on, a line above with no usable date
                        // falls through to the head-or-today rule.
                        if (workorder_settings.set_new_line_date_from_line_over)
                        {
                            // Year 2000 is the marker for "no date": the initial value, which is
                            // restored when TryParse fails. Only
                            // a parsed date whose year is not 2000 is copied from the line above.
                            if (__testdato.Year != 2000)
                                row_line["LeveringsDato"] = __testdato.Date;
                            else
                            {

                                if (workorder_settings.set_new_line_date_from_head)
                                    row_line["LeveringsDato"] =
                                         levering_date_field.Year != 2000 ?
                                            levering_date_field :
                                            DateTime.Now.Date;
                                else
                                    row_line["LeveringsDato"] = DateTime.Now.Date;
                            }
                        }
                        else
                        {
                            // Same head-or-today rule for when copying from the line above is off.
                            // Unlike the copied line date, the head date is stored without
                            // dropping its time part.
                            if (workorder_settings.set_new_line_date_from_head)
                                row_line["LeveringsDato"] =
                                     levering_date_field.Year != 2000 ?
                                        levering_date_field :
                                        DateTime.Now.Date;
                            else
                                row_line["LeveringsDato"] = DateTime.Now.Date;
                        }
                    }
                    else
                    {
                        // An empty grid has no line above, so only the head date or today applies.
                        if (workorder_settings.set_new_line_date_from_head)
                            row_line["LeveringsDato"] =
                                 levering_date_field.Year != 2000 ?
                                    levering_date_field :
                                    DateTime.Now.Date;
                        else
                            row_line["LeveringsDato"] = DateTime.Now.Date;
                    }

                    // The grid's row count below is read only after this add.
                    _ds_lines.Tables[_line_table_name].Rows.Add(row_line);

                    int rows_count = gridLines.Rows.Count;

                    if (rows_count > 0)
                    {
                        // Last() is LINQ over the grid's rows. The last row is activated and
                        // selected so that the focus rules below apply to it.
                        UltraGridRow __mrow = gridLines.Rows.Last();

                        __mrow.Activate();
                        __mrow.Selected = true;

                        if (__mrow != null)
                        {
                            // The first setting that is on wins: the delivery date cell, then the
                            // line type cell, else the item number cell.
                            if (sales_settings.linedate_field_tab)
                            {
                                __mrow.Cells["LeveringsDato"].Activate();
                                __mrow.Cells["LeveringsDato"].Selected = true;
                            }
                            else if (sales_settings.linetype_field_tab)
                            {
                                __mrow.Cells["LinieType"].Activate();
                                __mrow.Cells["LinieType"].Selected = true;
                            }
                            else
                            {
                                __mrow.Cells["VareNr"].Activate();
                                __mrow.Cells["VareNr"].Selected = true;
                            }
                        }

                        // Puts the active cell into edit mode, so typing goes straight into it.
                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                    }

                }
            }
        }
        # endregion

        #region functions
        /// <summary>
        /// Resets every property it assigns on the given object to a zero, empty-string, false or
        /// today default. It changes the caller's instance and returns nothing.
        /// </summary>
        private void new_product_to_list(sales_line_data _sales_Line)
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
            // Both dates here use DateTime.Today, a date with midnight time, while the grid row
            // above stores DateTime.Now for c_date and m_date.
            _sales_Line.LeveringsDato = DateTime.Today;
            _sales_Line.VægtPrEnhed = 0;
            _sales_Line.LagerKode = 0;
            _sales_Line.Lokation = "";
            _sales_Line.IntrastatLøbeNr = 0;
            _sales_Line.TransaktionsArt = "";
            _sales_Line.TransportMåde = "";
            _sales_Line.Lager = "";
            // BatchNr is reset to the string "0", the same value InsertNewRowIntoGrid writes, not
            // to an empty string.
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
            // c_by is reset to 1 while m_by is reset to 0.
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
        }

        /// <summary>
        /// Clears the item-related fields when a line switches type, and returns the same instance
        /// it was given. No branch touches id, Company, BilagsType, BilagsNr, LinieNr,
        /// LeveringsDato, TransaktionsArt, FakHvd_id, came_from or the c_/m_ audit fields, so a
        /// line keeps its place and owner. Any other enum value returns the object unchanged.
        /// </summary>
        private sales_line_data change_product_to_list(sales_line_data _sales_Line, FakturaLineTypes _FakturaLineTypes)
        {
            if (_FakturaLineTypes == FakturaLineTypes.Vare)
            {
                // A Vare line gets LinieType 0. Every field in this branch is reset without
                // conditions, and Antal and LevAntal restart at 1.
                _sales_Line.LinieType = 0;
                _sales_Line.VareNr = "";
                _sales_Line.Betegnelse = "";
                _sales_Line.Antal = 1;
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
                _sales_Line.LevAntal = 1;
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
            }
            else if (_FakturaLineTypes == FakturaLineTypes.Tekst)
            {
                // A Tekst line gets LinieType 1. Fields guarded by a sales_settings flag are
                // cleared only when that flag is on. For example, with description_field_upd off,
                // the Betegnelse already typed is kept when the line becomes text.
                _sales_Line.LinieType = 1;
                _sales_Line.VareNr = "";
                if (sales_settings.description_field_upd) _sales_Line.Betegnelse = "";
                if (sales_settings.quantity_field_upd) _sales_Line.Antal = 1;
                if (sales_settings.line_column_unit_upd) _sales_Line.Enhed = "";
                _sales_Line.RabatPct = 0;
                // One flag covers Pris, Ialt and both RV counterparts, so those four amounts are
                // always cleared or kept together.
                if (sales_settings.price_field_upd)
                {
                    _sales_Line.Pris = 0;
                    _sales_Line.Ialt = 0;
                    _sales_Line.PrisRV = 0;
                    _sales_Line.IaltRV = 0;
                }
                _sales_Line.VareMomsKode = 0;
                _sales_Line.VareGruppe = 0;
                if (sales_settings.cost_price_upd) _sales_Line.VareKøbsPris = 0;
                _sales_Line.VareSalgsFinansNr = "";
                _sales_Line.VareForbrugFinansNr = "";
                _sales_Line.LagerFinansNr = "";
                _sales_Line.VægtPrEnhed = 0;
                _sales_Line.LagerKode = 0;
                if (sales_settings.location_field_upd) _sales_Line.Lokation = "";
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
                // LevAntal is set back to 1 only under its flag, while OrdreAntal, RestAntal and
                // FakAntal are always zeroed.
                if (sales_settings.delivery_now_field_upd) _sales_Line.LevAntal = 1;
                _sales_Line.RestAntal = 0;
                _sales_Line.InColli = false;
                _sales_Line.FakAntal = 0;
                _sales_Line.FlgseddelAntal = 0;
                _sales_Line.LevAntal_tmp = 0;
                _sales_Line.avance = 0;
                // The list price is kept unless list_price_upd is on, while PrisRV and IaltRV
                // depend on the price flag above.
                if (sales_settings.list_price_upd) _sales_Line.list_price = 0;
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
            }
            else if (_FakturaLineTypes == FakturaLineTypes.Kommentar)
            {
                // A Kommentar line gets the same flag-guarded reset as a Tekst line; only its
                // LinieType of 2 differs.
                _sales_Line.LinieType = 2;
                _sales_Line.VareNr = "";
                if (sales_settings.description_field_upd) _sales_Line.Betegnelse = "";
                if (sales_settings.quantity_field_upd) _sales_Line.Antal = 1;
                if (sales_settings.line_column_unit_upd) _sales_Line.Enhed = "";
                _sales_Line.RabatPct = 0;
                if (sales_settings.price_field_upd)
                {
                    _sales_Line.Pris = 0;
                    _sales_Line.Ialt = 0;
                    _sales_Line.PrisRV = 0;
                    _sales_Line.IaltRV = 0;
                }
                _sales_Line.VareMomsKode = 0;
                _sales_Line.VareGruppe = 0;
                if (sales_settings.cost_price_upd) _sales_Line.VareKøbsPris = 0;
                _sales_Line.VareSalgsFinansNr = "";
                _sales_Line.VareForbrugFinansNr = "";
                _sales_Line.LagerFinansNr = "";
                _sales_Line.VægtPrEnhed = 0;
                _sales_Line.LagerKode = 0;
                if (sales_settings.location_field_upd) _sales_Line.Lokation = "";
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
                if (sales_settings.delivery_now_field_upd) _sales_Line.LevAntal = 1;
                _sales_Line.RestAntal = 0;
                _sales_Line.InColli = false;
                _sales_Line.FakAntal = 0;
                _sales_Line.FlgseddelAntal = 0;
                _sales_Line.LevAntal_tmp = 0;
                _sales_Line.avance = 0;
                if (sales_settings.list_price_upd) _sales_Line.list_price = 0;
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
            }

            return _sales_Line;
        }

        /// <summary>
        /// Rebuilds the head and line lists from the current dataset tables on every call, so edits
        /// made in the tables are counted. The totals are computed by the shared booking logic, and
        /// the values shown are read from _head_list[0] once that call returns.
        /// </summary>
        private void calc_head_totals(SqlConnection cn)
        {
            decimal _subtotal = 0.00M;
            decimal _AfgiftPrFaktura = 0.00M;
            decimal _Momspligtigt = 0.00M;
            decimal _Rabatblb = 0.00M;
            decimal _Moms = 0.00M;
            decimal _Total = 0.00M;

            bool _ok = false;

            // Replaces _head_list, the same list InsertNewRowIntoGrid reads for the order number,
            // id and head date.
            _head_list = Landaro.Utilities.list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

            _line_list_calc = null;
            _line_list_calc = Landaro.Utilities.list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);

            if (_line_list_calc != null && _head_list != null)
            {
                _ok = true;

                // The head table is passed along with the lists. The text boxes below show
                // whatever _head_list[0] holds after this call.
                if (_ok) _ok = Landaro.BusinessLogic.BookingFuncs.calc_head_totals(cn, _head_list, _line_list_calc, _ds_head.Tables[_head_table_name]);

                _subtotal = _head_list[0].Subtotal.Value;
                _AfgiftPrFaktura = _head_list[0].excise_tax_hvd.Value;
                _Momspligtigt = _head_list[0].Momspligtigt.Value;
                _Rabatblb = 0.00M;
                _Moms = _head_list[0].Moms.Value;
                _Total = _head_list[0].Ialt.Value;

                // The discount amount is subtotal / 100 × BundRabatPct, rounded to 2 decimals with
                // midpoints away from zero. For example, a subtotal of 10.50 at 5% gives 0.525,
                // which rounds to 0.53. A null or zero percent, or a zero subtotal, leaves 0.00.
                if (_head_list[0].BundRabatPct > 0 && _subtotal != decimal.Zero)
                {
                    _Rabatblb = Math.Round((_subtotal / 100) * _head_list[0].BundRabatPct.Value, 2, MidpointRounding.AwayFromZero);
                }

                // Every total uses the same GlobalVar decimal format string.
                tbAfgiftPrFaktura.Text = _AfgiftPrFaktura.ToString(GlobalVar.use_decimals_format_default);
                tbSubtotal.Text = _subtotal.ToString(GlobalVar.use_decimals_format_default);
                tbMomspligtigt.Text = _Momspligtigt.ToString(GlobalVar.use_decimals_format_default);
                tbMoms.Text = _Moms.ToString(GlobalVar.use_decimals_format_default);
                tbTotal.Text = _Total.ToString(GlobalVar.use_decimals_format_default);
                tbRabatblb.Text = _Rabatblb.ToString(GlobalVar.use_decimals_format_default);
            }
        }

        /// <summary>
        /// With reverse set, it takes VAT out of a gross price: 125 at 25% gives 125 × 100 / 125 =
        /// 100.00. Otherwise it adds VAT: 100 at 25% gives 100 × 1.25 = 125.00. Both results are
        /// rounded to 2 decimals with midpoints away from zero, so 9.99 reversed at 25% is 7.992,
        /// which becomes 7.99. A vat of -100 makes the reverse divisor zero, and decimal division
        /// then throws DivideByZeroException.
        /// </summary>
        private decimal cal_VAT(decimal price, decimal vat, bool reverse)
        {
            decimal value = 0.00M;

            if (reverse)
                value = Math.Round(price * 100 / (100 + vat), 2, MidpointRounding.AwayFromZero);
            else
                value = Math.Round(price * ((100 + vat) / 100), 2, MidpointRounding.AwayFromZero);

            return value;
        }
        #endregion
    }
}
