/*
 * Resets a sales line when its line type changes, recalculates the order head totals and shows
 * them in the form's total boxes, derives a grid row's estimated work hours from its cells, and
 * adds or removes VAT on a price. The methods share form state: sales_settings decides which
 * fields a type change clears, and _head_list is rebuilt from the head table by calc_head_totals.
 * change_product_to_list reads tax_code from _head_list[0]. For the Vare, Finans and Stykliste
 * types, the head list must therefore hold at least one row before that method runs.
 * calc_head_totals can first refresh each grid row's calculated_work_hours through
 * Calc_calculated_work_hours, then sums the filtered lines.
 */
using Landaro.EDI;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.Enities.EDI_class;
using Landaro.Utilities.Enities.file_ref_class;
using static Landaro.Utilities.Enities.sales_head_class;
using Landaro.Utilities.Enities.sales_head_more_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.Enities.sales_line_more_class;
using FastReport;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GemBox.Spreadsheet;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        /// <summary>
        /// Changes the passed line in place and returns that same instance, so the caller can use
        /// either reference. A SalesLineTypes value outside the four cases matches no branch, and
        /// the line comes back unchanged.
        /// </summary>
        private sales_line_data change_product_to_list(sales_line_data _sales_Line, SalesLineTypes _FakturaLineTypes)
        {
            switch (_FakturaLineTypes)
            {
                // A text line is always fully cleared, whatever the settings say, and tax_code
                // is set to 0 rather than taken from the head.
                case SalesLineTypes.Tekst:
                    // LinieType is stored as the numeric value of the line type: 0 Tekst, 1
                    // Vare, 2 Finans, 3 Stykliste. Calc_calculated_work_hours casts it back the
                    // same way.
                    _sales_Line.LinieType = 0;
                    // On a text line every item field is emptied, including the description,
                    // whatever the *_upd settings say.
                    _sales_Line.VareNr = "";
                    _sales_Line.Betegnelse = "";
                    // Antal and LevAntal become 1 while OrdreAntal, RestAntal and FakAntal become
                    // 0, so a cleared line still counts as one delivered unit.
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
                    // BatchNr is reset to the text "0", not to an empty string, in every branch,
                    // while batch_number below is emptied.
                    _sales_Line.BatchNr = "0";
                    _sales_Line.SnBnKode = (short)0;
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
                    _sales_Line.remark = "";
                    _sales_Line.NetWeight = 0;
                    _sales_Line.GrossWeight = 0;
                    _sales_Line.tax_code = 0;
                    // Every branch reloads calculated_work_hours_pct from the settings, but none
                    // assigns calculated_work_hours, so an hours value already on the line stays
                    // until it is recalculated.
                    _sales_Line.calculated_work_hours_pct = sales_settings.calculated_work_hours_pct;
                    break;
                // Vare, Finans and Stykliste branches are identical apart from LinieType. The
                // *_upd settings decide which user-visible fields are cleared, and a field whose
                // flag is false keeps its current value.
                case SalesLineTypes.Vare:
                    // The item number is always cleared, even when the settings keep the
                    // description, price or quantity typed for the old item.
                    _sales_Line.LinieType = 1;
                    _sales_Line.VareNr = "";
                    // With description_field_upd false, a line described "Bolt" keeps "Bolt" after
                    // the switch, although VareNr is empty.
                    if (sales_settings.description_field_upd)
                        _sales_Line.Betegnelse = "";
                    if (sales_settings.quantity_field_upd)
                        _sales_Line.Antal = 1;
                    if (sales_settings.line_column_unit_upd)
                        _sales_Line.Enhed = "";
                    _sales_Line.RabatPct = 0;
                    // The four amount fields share one flag: they are all cleared or all kept.
                    // RabatPct above is cleared either way, so with the flag false a line priced
                    // 100 with 10 % discount keeps Pris 100 and loses the discount.
                    if (sales_settings.price_field_upd)
                    {
                        _sales_Line.Pris = 0;
                        _sales_Line.Ialt = 0;
                        _sales_Line.PrisRV = 0;
                        _sales_Line.IaltRV = 0;
                    }
                    _sales_Line.VareMomsKode = 0;
                    _sales_Line.VareGruppe = 0;
                    // Cost price has its own flag, so it can survive while the sale price is
                    // cleared, or the other way round.
                    if (sales_settings.cost_price_upd)
                        _sales_Line.VareKøbsPris = 0;
                    _sales_Line.VareSalgsFinansNr = "";
                    _sales_Line.VareForbrugFinansNr = "";
                    _sales_Line.LagerFinansNr = "";
                    _sales_Line.VægtPrEnhed = 0;
                    _sales_Line.LagerKode = 0;
                    if (sales_settings.location_field_upd)
                        _sales_Line.Lokation = "";
                    _sales_Line.IntrastatLøbeNr = 0;
                    _sales_Line.TransportMåde = "";
                    _sales_Line.Lager = "";
                    _sales_Line.BatchNr = "0";
                    _sales_Line.SnBnKode = (short)0;
                    _sales_Line.MomsPct = 0;
                    _sales_Line.Moms = 0;
                    _sales_Line.AfgiftPrEnhed = 0;
                    _sales_Line.EkspNr = "";
                    _sales_Line.StrTab = 0;
                    _sales_Line.StrKod = 0;
                    _sales_Line.Varetype = 0;
                    _sales_Line.HovedVareNr = "";
                    _sales_Line.OrdreAntal = 0;
                    // Antal and LevAntal have separate flags. With quantity_field_upd true and
                    // delivery_now_field_upd false, Antal becomes 1 and LevAntal keeps, for
                    // example, 5.
                    if (sales_settings.delivery_now_field_upd)
                        _sales_Line.LevAntal = 1;
                    _sales_Line.RestAntal = 0;
                    _sales_Line.InColli = false;
                    _sales_Line.FakAntal = 0;
                    _sales_Line.FlgseddelAntal = 0;
                    _sales_Line.LevAntal_tmp = 0;
                    _sales_Line.avance = 0;
                    if (sales_settings.list_price_upd)
                        _sales_Line.list_price = 0;
                    // MomsRV is always zeroed, even when price_field_upd is false and PrisRV and
                    // IaltRV keep their values.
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
                    _sales_Line.NetWeight = 0;
                    _sales_Line.GrossWeight = 0;
                    _sales_Line.tax_code = _head_list[0].tax_code ?? 0;
                    _sales_Line.calculated_work_hours_pct = sales_settings.calculated_work_hours_pct;
                    break;
                // Identical to the Vare branch except for LinieType, so any field added to one
                // branch must be added to the other two as well.
                case SalesLineTypes.Finans:
                    _sales_Line.LinieType = 2;
                    _sales_Line.VareNr = "";
                    if (sales_settings.description_field_upd)
                        _sales_Line.Betegnelse = "";
                    if (sales_settings.quantity_field_upd)
                        _sales_Line.Antal = 1;
                    if (sales_settings.line_column_unit_upd)
                        _sales_Line.Enhed = "";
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
                    if (sales_settings.cost_price_upd)
                        _sales_Line.VareKøbsPris = 0;
                    _sales_Line.VareSalgsFinansNr = "";
                    _sales_Line.VareForbrugFinansNr = "";
                    _sales_Line.LagerFinansNr = "";
                    _sales_Line.VægtPrEnhed = 0;
                    _sales_Line.LagerKode = 0;
                    if (sales_settings.location_field_upd)
                        _sales_Line.Lokation = "";
                    _sales_Line.IntrastatLøbeNr = 0;
                    _sales_Line.TransportMåde = "";
                    _sales_Line.Lager = "";
                    _sales_Line.BatchNr = "0";
                    _sales_Line.SnBnKode = (short)0;
                    _sales_Line.MomsPct = 0;
                    _sales_Line.Moms = 0;
                    _sales_Line.AfgiftPrEnhed = 0;
                    _sales_Line.EkspNr = "";
                    _sales_Line.StrTab = 0;
                    _sales_Line.StrKod = 0;
                    _sales_Line.Varetype = 0;
                    _sales_Line.HovedVareNr = "";
                    _sales_Line.OrdreAntal = 0;
                    if (sales_settings.delivery_now_field_upd)
                        _sales_Line.LevAntal = 1;
                    _sales_Line.RestAntal = 0;
                    _sales_Line.InColli = false;
                    _sales_Line.FakAntal = 0;
                    _sales_Line.FlgseddelAntal = 0;
                    _sales_Line.LevAntal_tmp = 0;
                    _sales_Line.avance = 0;
                    if (sales_settings.list_price_upd)
                        _sales_Line.list_price = 0;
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
                    _sales_Line.NetWeight = 0;
                    _sales_Line.GrossWeight = 0;
                    _sales_Line.tax_code = _head_list[0].tax_code ?? 0;
                    _sales_Line.calculated_work_hours_pct = sales_settings.calculated_work_hours_pct;
                    break;
                case SalesLineTypes.BillOfMaterials:
                    // Type 3 is the value the line filter in calc_head_totals tests when it
                    // decides which Stykliste lines count toward the totals.
                    _sales_Line.LinieType = 3;
                    _sales_Line.VareNr = "";
                    if (sales_settings.description_field_upd)
                        _sales_Line.Betegnelse = "";
                    if (sales_settings.quantity_field_upd)
                        _sales_Line.Antal = 1;
                    if (sales_settings.line_column_unit_upd)
                        _sales_Line.Enhed = "";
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
                    if (sales_settings.cost_price_upd)
                        _sales_Line.VareKøbsPris = 0;
                    _sales_Line.VareSalgsFinansNr = "";
                    _sales_Line.VareForbrugFinansNr = "";
                    _sales_Line.LagerFinansNr = "";
                    _sales_Line.VægtPrEnhed = 0;
                    _sales_Line.LagerKode = 0;
                    if (sales_settings.location_field_upd)
                        _sales_Line.Lokation = "";
                    _sales_Line.IntrastatLøbeNr = 0;
                    _sales_Line.TransportMåde = "";
                    _sales_Line.Lager = "";
                    _sales_Line.BatchNr = "0";
                    _sales_Line.SnBnKode = (short)0;
                    _sales_Line.MomsPct = 0;
                    _sales_Line.Moms = 0;
                    _sales_Line.AfgiftPrEnhed = 0;
                    _sales_Line.EkspNr = "";
                    _sales_Line.StrTab = 0;
                    _sales_Line.StrKod = 0;
                    _sales_Line.Varetype = 0;
                    _sales_Line.HovedVareNr = "";
                    _sales_Line.OrdreAntal = 0;
                    if (sales_settings.delivery_now_field_upd)
                        _sales_Line.LevAntal = 1;
                    _sales_Line.RestAntal = 0;
                    _sales_Line.InColli = false;
                    _sales_Line.FakAntal = 0;
                    _sales_Line.FlgseddelAntal = 0;
                    _sales_Line.LevAntal_tmp = 0;
                    _sales_Line.avance = 0;
                    if (sales_settings.list_price_upd)
                        _sales_Line.list_price = 0;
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
                    _sales_Line.NetWeight = 0;
                    _sales_Line.GrossWeight = 0;
                    _sales_Line.tax_code = _head_list[0].tax_code ?? 0;
                    _sales_Line.calculated_work_hours_pct = sales_settings.calculated_work_hours_pct;
                    break;
            }
            // The returned object is the argument itself, not a copy.
            return _sales_Line;
        }

        /// <summary>
        /// Optionally refreshes calculated_work_hours on every grid row, rebuilds the head and line
        /// lists from their tables, lets BookingFuncs compute the totals, and writes them to the
        /// total boxes.
        /// </summary>
        private void calc_head_totals(SqlConnection cn, bool UpdEstimatedWorkHours = false)
        {
            // The work-hours pass runs only when the customer setting and the caller's flag are
            // both true. Otherwise only the totals are recalculated.
            if (developer_settings.CustomerSettingLormebexGenerelt && UpdEstimatedWorkHours)
            {
                // The row-update handlers are detached so that row.Update() in the loop does not
                // run them once per row. They are attached again after EndUpdate.
                GridLines.BeforeRowUpdate -= new CancelableRowEventHandler(GridLines_BeforeRowUpdate);
                GridLines.AfterRowUpdate -= new RowEventHandler(GridLines_AfterRowUpdate);
                // BeginUpdate holds back grid repainting until EndUpdate, so the rows redraw once
                // after all of them have changed.
                GridLines.BeginUpdate();
                if (GridLines.Rows != null)
                {
                    // Only data rows are visited, so group-by rows and other non-data rows are
                    // skipped.
                    foreach (UltraGridRow row in GridLines.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                    {
                        // Calc_calculated_work_hours fills this through ref with the row's
                        // calculated_work_hours_pct.
                        decimal EstimatedWorkHoursPct = 0;
                        decimal pct = Calc_calculated_work_hours(row, ref EstimatedWorkHoursPct);
                        // The hours are stored in the cell as text in the default decimals format,
                        // and row.Update() commits the change to the bound data source.
                        row.Cells["calculated_work_hours"].Value = pct.ToString(GlobalVar.use_decimals_format_default);
                        row.Update();
                    }
                }
                GridLines.EndUpdate();
                GridLines.AfterRowUpdate += new RowEventHandler(GridLines_AfterRowUpdate);
                GridLines.BeforeRowUpdate += new CancelableRowEventHandler(GridLines_BeforeRowUpdate);
            }

            // The totals start at zero, but the text boxes are written only inside the null check
            // below. If either list is null, the boxes keep their previous text.
            decimal Subtotal = 0;
            decimal AfgiftPrFaktura = 0;
            decimal Momspligtigt = 0;
            decimal Moms = 0;
            decimal Total = 0;
            // _head_list is rebuilt from the head table on each call. change_product_to_list later
            // takes tax_code from this list.
            _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
            _line_list_calc = null;
            // A Stykliste line (type 3) counts for its own lines, which the screen leaves out; one with no group (a booked
            // invoice's copy) has them beside it as plain lines and is not counted beside them, as the booking counts it.
            _line_list_calc = list_converter.make_sales_line_data_list_from_table(new DataView(_ds_lines.Tables[_line_table_name], "ISNULL(LinieType, 0) <> 3 OR group_id IS NOT NULL", "", DataViewRowState.CurrentRows).ToTable());
            if (_line_list_calc != null && _head_list != null)
            {
                // The computed totals are read back from _head_list[0], so the head list must have
                // at least one row here.
                BookingFuncs.calc_head_totals(cn, _head_list, _line_list_calc, _ds_head.Tables[_head_table_name]);
                Subtotal = (decimal)_head_list[0].Subtotal;
                AfgiftPrFaktura = (decimal)_head_list[0].excise_tax_hvd;
                Momspligtigt = (decimal)_head_list[0].Momspligtigt;
                Moms = (decimal)_head_list[0].Moms;
                Total = (decimal)_head_list[0].Ialt;
                decimal RabatBLB = 0;
                // The bottom discount is shown only and is not written back. For example, a
                // subtotal of 1234.50 at 5 % gives 12.345 × 5 = 61.725, which rounds away from
                // zero to 61.73.
                if (_head_list[0].BundRabatPct > 0 && Subtotal != 0 && _head_list[0].BundRabatPct != null)
                    RabatBLB = Math.Round((Subtotal / 100) * (decimal)_head_list[0].BundRabatPct, 2, MidpointRounding.AwayFromZero);
                // All six boxes use the same default decimals format as the work-hours cells.
                tbAfgiftPrFaktura.Text = AfgiftPrFaktura.ToString(GlobalVar.use_decimals_format_default);
                tbSubtotal.Text = Subtotal.ToString(GlobalVar.use_decimals_format_default);
                tbMomspligtigt.Text = Momspligtigt.ToString(GlobalVar.use_decimals_format_default);
                tbMoms.Text = Moms.ToString(GlobalVar.use_decimals_format_default);
                tbTotal.Text = Total.ToString(GlobalVar.use_decimals_format_default);
                tbRabatblb.Text = RabatBLB.ToString(GlobalVar.use_decimals_format_default);
            }
        }
        /// <summary>
        /// Gathers a row's type, item number, currency, quantity, price, discount, percentage,
        /// group and head id, and passes them to SalesFunctions.EstimatedWorkHours_FromPct. Any
        /// cell that cannot be parsed is read as zero or the type's default.
        /// </summary>
        private decimal Calc_calculated_work_hours(UltraGridRow row, ref decimal EstimatedWorkHoursPct)
        {
            // LinieType is read from the cell value, not its display text. A value that does not
            // parse becomes 0, which is treated as a text line.
            _ = int.TryParse(Convert.ToString(row.Cells["LinieType"].Value), out int _LinieType);
            SalesLineTypes _FakturaLineTypes = (SalesLineTypes)_LinieType;
            string _VareNr = Convert.ToString(row.Cells["VareNr"].Text);
            // The order's currency label is passed as the pricing currency for every row.
            string _pricingcurrency = _valuta_label;
            // Antal and Pris are parsed from the formatted cell text using the current culture, so
            // the grid display format must be one that culture can parse back.
            var _Antal = decimal.TryParse(Convert.ToString(row.Cells["Antal"].Text), out decimal decimal_)
                ? decimal_
                : decimal.Zero;
            var _Pris = decimal.TryParse(Convert.ToString(row.Cells["Pris"].Text), out decimal decimal_1)
                ? decimal_1
                : decimal.Zero;
            // This writes straight into the caller's ref variable, and a failed parse leaves it at
            // 0.
            _ = decimal.TryParse(Convert.ToString(row.Cells["calculated_work_hours_pct"].Text), out EstimatedWorkHoursPct);
            var _EstimatedWorkHours = decimal.TryParse(Convert.ToString(row.Cells["calculated_work_hours"].Text), out decimal decimal_2)
                ? decimal_2
                : decimal.Zero;
            _ = int.TryParse(Convert.ToString(row.Cells["FakHvd_id"].Value), out int _FakHvd_id);
            _ = Guid.TryParse(Convert.ToString(row.Cells["group_id"].Value), out Guid _group_id);
            // Zero is always passed for hide_pct_at_print from here.
            int hide_pct_at_print = 0;
            // RabatPct is parsed as a decimal, so a fractional discount such as "12.5" keeps its
            // value.
            var _RabatPct = decimal.TryParse(Convert.ToString(row.Cells["RabatPct"].Value), out decimal decimal_3)
                ? decimal_3
                : decimal.Zero;
            // The percentage goes by ref, so whatever value EstimatedWorkHours_FromPct leaves in
            // it reaches the caller. The hours it returns replace the value parsed from the cell.
            _EstimatedWorkHours = SalesFunctions.EstimatedWorkHours_FromPct(_FakturaLineTypes, _VareNr, _pricingcurrency, _Antal, _Pris, _RabatPct, ref EstimatedWorkHoursPct, _EstimatedWorkHours, _FakHvd_id, _group_id, hide_pct_at_print);
            return _EstimatedWorkHours;
        }
        /// <summary>
        /// With reverse true, VAT is removed from a gross price; otherwise it is added to a net
        /// price. Both results are rounded to two decimals, away from zero. A vat of -100 makes the
        /// reverse divisor zero, and decimal division then throws DivideByZeroException.
        /// </summary>
        private decimal cal_VAT(decimal price, decimal vat, bool reverse)
        {
            decimal order_price = 0;
            if (reverse)
            {
                // For example, 9.99 at 25 % gives 999 / 125 = 7.992, which rounds to 7.99.
                order_price = Math.Round(price * 100 / (100 + vat), 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                // For example, 7.99 at 25 % gives 7.99 × 1.25 = 9.9875, which rounds to 9.99, so
                // this round trip returns the starting price.
                order_price = Math.Round(price * ((100 + vat) / 100), 2, MidpointRounding.AwayFromZero);
            }
            return order_price;
        }
    }
}
