/*
 * Resets a sales line record when its line type is switched to product, master or action, and
 * returns the record with its item-specific data cleared. The product path clears every field it
 * touches without conditions. The master and action paths check flags on sales_settings to decide
 * whether description, quantity, unit, prices, cost price, location, delivery quantity and list
 * price are wiped or kept. Every path copies calculated_work_hours_pct from sales_settings, so
 * those settings must be loaded before the call, and any other line type leaves the record
 * untouched.
 */
using Landaro.Parameters;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.sales_line_class;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines : Form
    {

        /// <summary>
        /// Sets fields on _sales_Line and returns it, so callers should use the returned value.
        /// LinieType is only overwritten inside a matching branch, so a SalesLineTypes value other
        /// than the three handled ones returns the line exactly as received, still carrying its
        /// previous type.
        /// </summary>
        private sales_line_data change_product_to_list(sales_line_data _sales_Line, SalesLineTypes _FakturaLineTypes)
        {
            // Products get a full reset: no assignment in this branch is conditional, so any text,
            // price or quantity entered under the previous line type is lost.
            if (_FakturaLineTypes == SalesLineTypes.products)
            {
                _sales_Line.LinieType = (int)SalesLineTypes.products;
                _sales_Line.VareNr = "";
                _sales_Line.Betegnelse = "";
                // Quantity starts at one rather than zero. LevAntal below is also set to 1 while
                // OrdreAntal, RestAntal and FakAntal go to 0, so the blank line counts as one unit
                // delivered now.
                _sales_Line.Antal = 1.00M;
                _sales_Line.Enhed = "";
                _sales_Line.RabatPct = 0.00M;
                _sales_Line.Pris = 0.00M;
                _sales_Line.Ialt = 0.00M;
                _sales_Line.VareMomsKode = 0;
                _sales_Line.VareGruppe = 0;
                _sales_Line.VareKøbsPris = 0.00M;
                _sales_Line.VareSalgsFinansNr = "";
                _sales_Line.VareForbrugFinansNr = "";
                _sales_Line.LagerFinansNr = "";
                _sales_Line.VægtPrEnhed = 0.00M;
                _sales_Line.LagerKode = 0;
                _sales_Line.Lokation = "";
                _sales_Line.IntrastatLøbeNr = 0;
                _sales_Line.TransportMåde = "";
                _sales_Line.Lager = "";
                // BatchNr is set to the string "0", not to an empty string, in every branch,
                // unlike batch_number further down, which is cleared to empty.
                _sales_Line.BatchNr = "0";
                _sales_Line.SnBnKode = 0;
                _sales_Line.MomsPct = 0.00M;
                _sales_Line.Moms = 0.00M;
                _sales_Line.AfgiftPrEnhed = 0.00M;
                _sales_Line.EkspNr = "";
                _sales_Line.StrTab = 0;
                _sales_Line.StrKod = 0;
                _sales_Line.Varetype = 0;
                _sales_Line.HovedVareNr = "";
                _sales_Line.OrdreAntal = 0.00M;
                _sales_Line.LevAntal = 1.00M;
                _sales_Line.RestAntal = 0.00M;
                _sales_Line.InColli = false;
                _sales_Line.FakAntal = 0.00M;
                _sales_Line.FlgseddelAntal = 0.00M;
                _sales_Line.LevAntal_tmp = 0.00M;
                _sales_Line.avance = 0.00M;
                _sales_Line.list_price = 0.00M;
                // In this branch the RV price and total columns are always zeroed, whereas the
                // master and action branches zero them only when price_field_upd is set.
                _sales_Line.PrisRV = 0.00M;
                _sales_Line.IaltRV = 0.00M;
                _sales_Line.MomsRV = 0.00M;
                _sales_Line.note = "";
                _sales_Line.AfgiftPrEnhedRV = 0.00M;
                _sales_Line.AfgiftPrLine = 0.00M;
                _sales_Line.AfgiftPrLineRV = 0.00M;
                _sales_Line.line_type_more = 0;
                _sales_Line.identification_id = 0;
                _sales_Line.line_action = 0;
                _sales_Line.time_entry_id = 0;
                _sales_Line.Dim = "";
                _sales_Line.serial_number = "";
                _sales_Line.batch_number = "";
                _sales_Line.remark = "";
                _sales_Line.NetWeight = 0.00M;
                _sales_Line.GrossWeight = 0.00M;
                _sales_Line.tax_code = 0;
                // The work-hours percentage is not cleared but reloaded from the current sales
                // settings, so the reset line takes the configured value.
                _sales_Line.calculated_work_hours_pct = sales_settings.calculated_work_hours_pct;
            }
            else if (_FakturaLineTypes == SalesLineTypes.masters)
            {
                // Master and action lines share one reset, which differs from the product reset in
                // that fields guarded by a sales_settings flag are kept when the flag is false.
                // Example: with price_field_upd false, a line with Pris 100 and Ialt 100 switched
                // here keeps both values, while RabatPct, MomsPct and Moms still drop to 0.
                _sales_Line.LinieType = (int)SalesLineTypes.masters;

                _sales_Line.VareNr = "";
                // Description, quantity and unit each have their own flag, so any of them can be
                // kept independently of the others.
                if (sales_settings.description_field_upd) _sales_Line.Betegnelse = "";
                if (sales_settings.quantity_field_upd) _sales_Line.Antal = 1.00M;
                if (sales_settings.line_column_unit_upd) _sales_Line.Enhed = "";
                _sales_Line.RabatPct = 0.00M;
                // Pris, Ialt, PrisRV and IaltRV all depend on the single price_field_upd flag, so
                // they are cleared or kept together.
                if (sales_settings.price_field_upd) _sales_Line.Pris = 0.00M;
                if (sales_settings.price_field_upd) _sales_Line.Ialt = 0.00M;
                if (sales_settings.price_field_upd) _sales_Line.PrisRV = 0.00M;
                if (sales_settings.price_field_upd) _sales_Line.IaltRV = 0.00M;
                _sales_Line.VareMomsKode = 0;
                _sales_Line.VareGruppe = 0;
                // Cost price and, further down, list price have separate flags from the sales
                // price, so a kept price can sit beside a cleared cost price or the other way
                // round.
                if (sales_settings.cost_price_upd) _sales_Line.VareKøbsPris = 0.00M;
                _sales_Line.VareSalgsFinansNr = "";
                _sales_Line.VareForbrugFinansNr = "";
                _sales_Line.LagerFinansNr = "";
                _sales_Line.VægtPrEnhed = 0.00M;
                _sales_Line.LagerKode = 0;
                if (sales_settings.location_field_upd) _sales_Line.Lokation = "";
                _sales_Line.IntrastatLøbeNr = 0;
                _sales_Line.TransportMåde = "";
                _sales_Line.Lager = "";
                _sales_Line.BatchNr = "0";
                _sales_Line.SnBnKode = 0;
                _sales_Line.MomsPct = 0.00M;
                _sales_Line.Moms = 0.00M;
                _sales_Line.AfgiftPrEnhed = 0.00M;
                _sales_Line.EkspNr = "";
                _sales_Line.StrTab = 0;
                _sales_Line.StrKod = 0;
                _sales_Line.Varetype = 0;
                _sales_Line.HovedVareNr = "";
                _sales_Line.OrdreAntal = 0.00M;
                // LevAntal is reset to 1 only when delivery_now_field_upd is set. Otherwise the
                // previous delivered quantity survives, even though OrdreAntal, RestAntal and
                // FakAntal around it are zeroed.
                if (sales_settings.delivery_now_field_upd) _sales_Line.LevAntal = 1.00M;
                _sales_Line.RestAntal = 0.00M;
                _sales_Line.InColli = false;
                _sales_Line.FakAntal = 0.00M;
                _sales_Line.FlgseddelAntal = 0.00M;
                _sales_Line.LevAntal_tmp = 0.00M;
                _sales_Line.avance = 0.00M;
                if (sales_settings.list_price_upd) _sales_Line.list_price = 0.00M;
                // MomsRV is always zeroed here, even when the price flag has kept the RV price
                // columns.
                _sales_Line.MomsRV = 0.00M;
                _sales_Line.note = "";
                _sales_Line.AfgiftPrEnhedRV = 0.00M;
                _sales_Line.AfgiftPrLine = 0.00M;
                _sales_Line.AfgiftPrLineRV = 0.00M;
                _sales_Line.line_type_more = 0;
                _sales_Line.identification_id = 0;
                _sales_Line.line_action = 0;
                _sales_Line.time_entry_id = 0;
                _sales_Line.Dim = "";
                _sales_Line.serial_number = "";
                _sales_Line.batch_number = "";
                _sales_Line.remark = "";
                _sales_Line.NetWeight = 0.00M;
                _sales_Line.GrossWeight = 0.00M;
                _sales_Line.tax_code = 0;
                _sales_Line.calculated_work_hours_pct = sales_settings.calculated_work_hours_pct;
            }
            else if (_FakturaLineTypes == SalesLineTypes.actions)
            {
                // Same steps as the master branch apart from the LinieType value, so an edit to
                // one of these two branches has to be repeated in the other to keep the two types
                // behaving alike.
                _sales_Line.LinieType = (int)SalesLineTypes.actions;
                _sales_Line.VareNr = "";
                if (sales_settings.description_field_upd) _sales_Line.Betegnelse = "";
                if (sales_settings.quantity_field_upd) _sales_Line.Antal = 1.00M;
                if (sales_settings.line_column_unit_upd) _sales_Line.Enhed = "";
                _sales_Line.RabatPct = 0.00M;
                if (sales_settings.price_field_upd) _sales_Line.Pris = 0.00M;
                if (sales_settings.price_field_upd) _sales_Line.Ialt = 0.00M;
                if (sales_settings.price_field_upd) _sales_Line.PrisRV = 0.00M;
                if (sales_settings.price_field_upd) _sales_Line.IaltRV = 0.00M;
                _sales_Line.VareMomsKode = 0;
                _sales_Line.VareGruppe = 0;
                if (sales_settings.cost_price_upd) _sales_Line.VareKøbsPris = 0.00M;
                _sales_Line.VareSalgsFinansNr = "";
                _sales_Line.VareForbrugFinansNr = "";
                _sales_Line.LagerFinansNr = "";
                _sales_Line.VægtPrEnhed = 0.00M;
                _sales_Line.LagerKode = 0;
                if (sales_settings.location_field_upd) _sales_Line.Lokation = "";
                _sales_Line.IntrastatLøbeNr = 0;
                _sales_Line.TransportMåde = "";
                _sales_Line.Lager = "";
                _sales_Line.BatchNr = "0";
                _sales_Line.SnBnKode = 0;
                _sales_Line.MomsPct = 0.00M;
                _sales_Line.Moms = 0.00M;
                _sales_Line.AfgiftPrEnhed = 0.00M;
                _sales_Line.EkspNr = "";
                _sales_Line.StrTab = 0;
                _sales_Line.StrKod = 0;
                _sales_Line.Varetype = 0;
                _sales_Line.HovedVareNr = "";
                _sales_Line.OrdreAntal = 0.00M;
                if (sales_settings.delivery_now_field_upd) _sales_Line.LevAntal = 1.00M;
                _sales_Line.RestAntal = 0.00M;
                _sales_Line.InColli = false;
                _sales_Line.FakAntal = 0.00M;
                _sales_Line.FlgseddelAntal = 0.00M;
                _sales_Line.LevAntal_tmp = 0.00M;
                _sales_Line.avance = 0.00M;
                if (sales_settings.list_price_upd) _sales_Line.list_price = 0.00M;
                _sales_Line.MomsRV = 0.00M;
                _sales_Line.note = "";
                _sales_Line.AfgiftPrEnhedRV = 0.00M;
                _sales_Line.AfgiftPrLine = 0.00M;
                _sales_Line.AfgiftPrLineRV = 0.00M;
                _sales_Line.line_type_more = 0;
                _sales_Line.identification_id = 0;
                _sales_Line.line_action = 0;
                _sales_Line.time_entry_id = 0;
                _sales_Line.Dim = "";
                _sales_Line.serial_number = "";
                _sales_Line.batch_number = "";
                _sales_Line.remark = "";
                _sales_Line.NetWeight = 0.00M;
                _sales_Line.GrossWeight = 0.00M;
                _sales_Line.tax_code = 0;
                _sales_Line.calculated_work_hours_pct = sales_settings.calculated_work_hours_pct;
            }


            // Reached for every type; for an unhandled SalesLineTypes value none of the
            // assignments above has run.
            return _sales_Line;
        }
    }
}
