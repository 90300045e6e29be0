/*
 * Converts a single DataRow into a sales line entity or an inventory serial/batch entity by
 * reading every column by name with the DataRow Field extension. Nullable numeric, boolean and
 * date columns fall back to a default when the cell is DBNull: zero, false or today's date. String
 * columns are copied as they are, so DBNull stays null. Neither method catches exceptions, so a
 * missing column or a mismatched column type fails the whole row and the exception reaches the
 * caller.
 */
using Landaro.Utilities.Enities;
using System;
using System.Data;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        /// <summary>
        /// Each column named below must exist in the row's table, or Field throws
        /// ArgumentException. The order of the assignments has no effect on the result.
        /// </summary>
        private Landaro.Utilities.Enities.sales_line_class.sales_line_data to_sales_line_data(DataRow row)
        {
            var item = new Landaro.Utilities.Enities.sales_line_class.sales_line_data();
            // A DBNull id reads as null and becomes 0, and a stored 17 stays 17, so a caller
            // cannot tell a missing id from an id of zero.
            item.id = row.Field<int?>("id") ?? 0;
            item.Company = row.Field<int?>("Company") ?? 0;
            item.BilagsType = row.Field<int?>("BilagsType") ?? 0;
            item.BilagsNr = row.Field<int?>("BilagsNr") ?? 0;
            // Field unboxes without converting, so a short? read needs an Int16 column; an Int32
            // column here throws InvalidCastException instead of narrowing the value.
            item.LinieNr = row.Field<short?>("LinieNr") ?? 0;
            item.LinieType = row.Field<short?>("LinieType") ?? 0;
            // DBNull in a string column gives null, not an empty string, so later code must handle
            // null item numbers and texts.
            item.VareNr = row.Field<string>("VareNr");
            item.Betegnelse = row.Field<string>("Betegnelse");
            // Decimal columns must hold System.Decimal; a double or float column would throw on
            // this unboxing read.
            item.Antal = row.Field<decimal?>("Antal") ?? 0.00m;
            item.Enhed = row.Field<string>("Enhed");
            item.RabatPct = row.Field<decimal?>("RabatPct") ?? 0.00m;
            item.Pris = row.Field<decimal?>("Pris") ?? 0.00m;
            item.Ialt = row.Field<decimal?>("Ialt") ?? 0.00m;
            item.VareMomsKode = row.Field<int?>("VareMomsKode") ?? 0;
            item.VareGruppe = row.Field<int?>("VareGruppe") ?? 0;
            item.VareKøbsPris = row.Field<decimal?>("VareKøbsPris") ?? 0.00m;
            item.VareSalgsFinansNr = row.Field<string>("VareSalgsFinansNr");
            item.VareForbrugFinansNr = row.Field<string>("VareForbrugFinansNr");
            item.LagerFinansNr = row.Field<string>("LagerFinansNr");
            // A DBNull delivery date becomes DateTime.Today as of the conversion, so converting
            // the same row on two different days gives two different dates.
            item.LeveringsDato = row.Field<DateTime?>("LeveringsDato") ?? DateTime.Today;
            item.VægtPrEnhed = row.Field<decimal?>("VægtPrEnhed") ?? 0.00m;
            item.LagerKode = row.Field<int?>("LagerKode") ?? 0;
            item.Lokation = row.Field<string>("Lokation");
            item.IntrastatLøbeNr = row.Field<decimal?>("IntrastatLøbeNr") ?? 0.00m;
            item.TransaktionsArt = row.Field<string>("TransaktionsArt");
            item.TransportMåde = row.Field<string>("TransportMåde");
            item.Lager = row.Field<string>("Lager");
            item.BatchNr = row.Field<string>("BatchNr");
            item.SnBnKode = row.Field<short?>("SnBnKode") ?? 0;
            item.MomsPct = row.Field<decimal?>("MomsPct") ?? 0.00m;
            item.Moms = row.Field<decimal?>("Moms") ?? 0.00m;
            item.AfgiftPrEnhed = row.Field<decimal?>("AfgiftPrEnhed") ?? 0.00m;
            item.EkspNr = row.Field<string>("EkspNr");
            item.StrTab = row.Field<short?>("StrTab") ?? 0;
            item.StrKod = row.Field<short?>("StrKod") ?? 0;
            item.Varetype = row.Field<short?>("Varetype") ?? 0;
            item.HovedVareNr = row.Field<string>("HovedVareNr");
            item.OrdreAntal = row.Field<decimal?>("OrdreAntal") ?? 0.00m;
            item.LevAntal = row.Field<decimal?>("LevAntal") ?? 0.00m;
            item.RestAntal = row.Field<decimal?>("RestAntal") ?? 0.00m;
            // A DBNull InColli reads as false, the same as a stored false.
            item.InColli = row.Field<bool?>("InColli") ?? false;
            item.FakAntal = row.Field<decimal?>("FakAntal") ?? 0.00m;
            item.FlgseddelAntal = row.Field<decimal?>("FlgseddelAntal") ?? 0.00m;
            item.LevAntal_tmp = row.Field<decimal?>("LevAntal_tmp") ?? 0.00m;
            item.FakHvd_id = row.Field<int?>("FakHvd_id") ?? 0;
            item.avance = row.Field<decimal?>("avance") ?? 0.00m;
            item.list_price = row.Field<decimal?>("list_price") ?? 0.00m;
            item.PrisRV = row.Field<decimal?>("PrisRV") ?? 0.00m;
            item.IaltRV = row.Field<decimal?>("IaltRV") ?? 0.00m;
            item.MomsRV = row.Field<decimal?>("MomsRV") ?? 0.00m;
            item.note = row.Field<string>("note");
            item.came_from = row.Field<string>("came_from");
            // The created and modified dates share the today fallback, so an empty audit date
            // looks like an entry made on the day of the read.
            item.c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today;
            item.c_by = row.Field<int?>("c_by") ?? 0;
            item.m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today;
            item.m_by = row.Field<int?>("m_by") ?? 0;
            item.AfgiftPrEnhedRV = row.Field<decimal?>("AfgiftPrEnhedRV") ?? 0.00m;
            item.AfgiftPrLine = row.Field<decimal?>("AfgiftPrLine") ?? 0.00m;
            item.AfgiftPrLineRV = row.Field<decimal?>("AfgiftPrLineRV") ?? 0.00m;
            item.line_type_more = row.Field<short?>("line_type_more") ?? 0;
            // This column is read as long?, so it must be stored as Int64.
            item.identification_id = row.Field<long?>("identification_id") ?? 0;
            item.line_action = row.Field<int?>("line_action") ?? 0;
            item.time_entry_id = row.Field<int?>("time_entry_id") ?? 0;
            item.Dim = row.Field<string>("Dim");
            item.serial_number = row.Field<string>("serial_number");
            item.batch_number = row.Field<string>("batch_number");
            return item;
        }
        //----inven_serie_no--------------------------
        private Landaro.Utilities.Enities.inven_class.inven_serie_no to_inven_serie_no(DataRow row)
        {
            // Same pattern as the sales line mapping: every named column must exist and match its
            // type exactly, and DBNull numbers become 0.
            var item = new Landaro.Utilities.Enities.inven_class.inven_serie_no();
            item.id = row.Field<int?>("id") ?? 0;
            item.Company = row.Field<int?>("Company") ?? 0;
            item.line_module = row.Field<short?>("line_module") ?? 0;
            item.line_type = row.Field<short?>("line_type") ?? 0;
            item.item_no = row.Field<string>("item_no");
            item.batch_no = row.Field<string>("batch_no");
            item.serie_number = row.Field<string>("serie_number");
            item.purch_no = row.Field<int?>("purch_no") ?? 0;
            item.purch_id = row.Field<int?>("purch_id") ?? 0;
            // DBNull purchase, invoice and MPS dates all fall back to today's date, so an unset
            // date cannot be told apart from one recorded today.
            item.purch_date = row.Field<DateTime?>("purch_date") ?? DateTime.Today;
            item.creditor_no = row.Field<string>("creditor_no");
            item.purch_quantity = row.Field<decimal?>("purch_quantity") ?? 0.00m;
            item.rest_quantity = row.Field<decimal?>("rest_quantity") ?? 0.00m;
            item.invoice_no = row.Field<int?>("invoice_no") ?? 0;
            item.invoice_id = row.Field<int?>("invoice_id") ?? 0;
            item.invoice_date = row.Field<DateTime?>("invoice_date") ?? DateTime.Today;
            item.debitor_no = row.Field<string>("debitor_no");
            item.sales_id = row.Field<int?>("sales_id") ?? 0;
            item.sales_quantity = row.Field<decimal?>("sales_quantity") ?? 0.00m;
            // trans_akt is read as long?, so its column must be Int64, unlike the int? reads
            // around it.
            item.trans_akt = row.Field<long?>("trans_akt") ?? 0;
            item.mps_no = row.Field<int?>("mps_no") ?? 0;
            item.mps_id = row.Field<int?>("mps_id") ?? 0;
            item.mps_date = row.Field<DateTime?>("mps_date") ?? DateTime.Today;
            item.mps_quantity = row.Field<decimal?>("mps_quantity") ?? 0.00m;
            return item;
        }
    } 
}
