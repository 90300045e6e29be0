/*
 * Turns each row of a DataTable of sales lines into a sales_line_class.sales_line_data object,
 * copying every column by name into the property of the same name. Both public methods run the
 * same LINQ projection, so they give equal results for the same table. Missing values read as
 * DBNull become a default instead: zero for numbers, false for InColli and DateTime.Today for
 * dates. Text columns keep null. The class holds no state, so the methods can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Landaro.Utilities.Enities;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        #region..sales_lin_class
        /// <summary>
        /// Reads the table lazily through a LINQ query expression. No row is touched until the
        /// caller enumerates the result, and each enumeration reads the table again and builds
        /// fresh objects. Rows added, removed or edited before enumeration are therefore reflected
        /// in the output. An empty table yields an empty sequence, not null. Because of the
        /// deferred read, column errors only surface at the loop that enumerates the result and not
        /// at this call, so callers that need the data fixed at a point in time should materialise
        /// it, for example with ToList.
        /// </summary>
        public IEnumerable<sales_line_class.sales_line_data> convert_to_sales_line_data(DataTable dt) 
        {
            // dt.AsEnumerable() comes from System.Data.DataSetExtensions and throws
            // ArgumentNullException for a null table. Each row maps to exactly one output object
            // with no filtering or ordering, so output order follows the table's Rows order. Every
            // column named below must exist in the table. Field<T> throws ArgumentException for an
            // unknown column name, so a query that omits one column breaks the whole enumeration.
            return from row in dt.AsEnumerable()
                   select new sales_line_class.sales_line_data
                   {
                       // Field<T> unboxes the stored value to the exact type requested, so the
                       // column's DataType must match. For example, LinieNr and the other short?
                       // fields need Int16 columns, identification_id needs Int64, and the Antal
                       // and Pris family need Decimal. An Int32 column read as short? throws
                       // InvalidCastException rather than converting. DBNull maps to null and then
                       // to the ?? default, so a row with Antal = DBNull gives Antal = 0.00m,
                       // while VareNr = DBNull gives VareNr = null. Callers cannot tell a stored
                       // zero from a missing value.
                       id = row.Field<int?>("id") ?? 0,
                       Company = row.Field<int?>("Company") ?? 0,
                       BilagsType = row.Field<int?>("BilagsType") ?? 0,
                       BilagsNr = row.Field<int?>("BilagsNr") ?? 0,
                       LinieNr = row.Field<short?>("LinieNr") ?? 0,
                       LinieType = row.Field<short?>("LinieType") ?? 0,
                       VareNr = row.Field<string>("VareNr"),
                       Betegnelse = row.Field<string>("Betegnelse"),
                       Antal = row.Field<decimal?>("Antal") ?? 0.00m,
                       Enhed = row.Field<string>("Enhed"),
                       RabatPct = row.Field<decimal?>("RabatPct") ?? 0.00m,
                       Pris = row.Field<decimal?>("Pris") ?? 0.00m,
                       Ialt = row.Field<decimal?>("Ialt") ?? 0.00m,
                       VareMomsKode = row.Field<int?>("VareMomsKode") ?? 0,
                       VareGruppe = row.Field<int?>("VareGruppe") ?? 0,
                       VareKøbsPris = row.Field<decimal?>("VareKøbsPris") ?? 0.00m,
                       VareSalgsFinansNr = row.Field<string>("VareSalgsFinansNr"),
                       VareForbrugFinansNr = row.Field<string>("VareForbrugFinansNr"),
                       LagerFinansNr = row.Field<string>("LagerFinansNr"),
                       LeveringsDato = row.Field<DateTime?>("LeveringsDato") ?? DateTime.Today,
                       VægtPrEnhed = row.Field<decimal?>("VægtPrEnhed") ?? 0.00m,
                       LagerKode = row.Field<int?>("LagerKode") ?? 0,
                       Lokation = row.Field<string>("Lokation"),
                       IntrastatLøbeNr = row.Field<decimal?>("IntrastatLøbeNr") ?? 0.00m,
                       TransaktionsArt = row.Field<string>("TransaktionsArt"),
                       TransportMåde = row.Field<string>("TransportMåde"),
                       Lager = row.Field<string>("Lager"),
                       BatchNr = row.Field<string>("BatchNr"),
                       SnBnKode = row.Field<short?>("SnBnKode") ?? 0,
                       MomsPct = row.Field<decimal?>("MomsPct") ?? 0.00m,
                       Moms = row.Field<decimal?>("Moms") ?? 0.00m,
                       AfgiftPrEnhed = row.Field<decimal?>("AfgiftPrEnhed") ?? 0.00m,
                       EkspNr = row.Field<string>("EkspNr"),
                       StrTab = row.Field<short?>("StrTab") ?? 0,
                       StrKod = row.Field<short?>("StrKod") ?? 0,
                       Varetype = row.Field<short?>("Varetype") ?? 0,
                       HovedVareNr = row.Field<string>("HovedVareNr"),
                       OrdreAntal = row.Field<decimal?>("OrdreAntal") ?? 0.00m,
                       LevAntal = row.Field<decimal?>("LevAntal") ?? 0.00m,
                       RestAntal = row.Field<decimal?>("RestAntal") ?? 0.00m,
                       InColli = row.Field<bool?>("InColli") ?? false,
                       FakAntal = row.Field<decimal?>("FakAntal") ?? 0.00m,
                       FlgseddelAntal = row.Field<decimal?>("FlgseddelAntal") ?? 0.00m,
                       LevAntal_tmp = row.Field<decimal?>("LevAntal_tmp") ?? 0.00m,
                       FakHvd_id = row.Field<int?>("FakHvd_id") ?? 0,
                       avance = row.Field<decimal?>("avance") ?? 0.00m,
                       list_price = row.Field<decimal?>("list_price") ?? 0.00m,
                       PrisRV = row.Field<decimal?>("PrisRV") ?? 0.00m,
                       IaltRV = row.Field<decimal?>("IaltRV") ?? 0.00m,
                       MomsRV = row.Field<decimal?>("MomsRV") ?? 0.00m,
                       note = row.Field<string>("note"),
                       came_from = row.Field<string>("came_from"),
                       c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                       c_by = row.Field<int?>("c_by") ?? 0,
                       m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                       m_by = row.Field<int?>("m_by") ?? 0,
                       AfgiftPrEnhedRV = row.Field<decimal?>("AfgiftPrEnhedRV") ?? 0.00m,
                       AfgiftPrLine = row.Field<decimal?>("AfgiftPrLine") ?? 0.00m,
                       AfgiftPrLineRV = row.Field<decimal?>("AfgiftPrLineRV") ?? 0.00m,
                       line_type_more = row.Field<short?>("line_type_more") ?? 0,
                       identification_id = row.Field<Int64?>("identification_id") ?? 0,
                       line_action = row.Field<int?>("line_action") ?? 0,
                       time_entry_id = row.Field<int?>("time_entry_id") ?? 0,
                       Dim = row.Field<string>("Dim"),
                       serial_number = row.Field<string>("serial_number"),
                       batch_number = row.Field<string>("batch_number")
                   };
        }

        /// <summary>
        /// return sales line data, convert from DataTable.
        /// </summary>
        /// <param name="dt">The DataTable</param>
        /// <returns>IEnumerable[sales_line_class.sales_line_data]</returns>
        public IEnumerable<sales_line_class.sales_line_data> convert_to_sales_line_data_two(DataTable dt)
        {
            // Uses the same projection as convert_to_sales_line_data, with the same lazy
            // evaluation, null-table exception and column-type requirements. A change to the
            // mapping in one method is not picked up by the other, so the two stay equal only if
            // both are edited together.
            return from row in dt.AsEnumerable()
                   select new sales_line_class.sales_line_data
                   {
                       // The date fallbacks call DateTime.Today separately for each row at
                       // enumeration time, not once per call. A null LeveringsDato, c_date or
                       // m_date therefore takes the local date on which the sequence is read. If
                       // enumeration spans midnight, rows in the same result can get different
                       // dates. An enumeration repeated the next day also gives different dates
                       // for the same stored nulls.
                       id = row.Field<int?>("id") ?? 0,
                       Company = row.Field<int?>("Company") ?? 0,
                       BilagsType = row.Field<int?>("BilagsType") ?? 0,
                       BilagsNr = row.Field<int?>("BilagsNr") ?? 0,
                       LinieNr = row.Field<short?>("LinieNr") ?? 0,
                       LinieType = row.Field<short?>("LinieType") ?? 0,
                       VareNr = row.Field<string>("VareNr"),
                       Betegnelse = row.Field<string>("Betegnelse"),
                       Antal = row.Field<decimal?>("Antal") ?? 0.00m,
                       Enhed = row.Field<string>("Enhed"),
                       RabatPct = row.Field<decimal?>("RabatPct") ?? 0.00m,
                       Pris = row.Field<decimal?>("Pris") ?? 0.00m,
                       Ialt = row.Field<decimal?>("Ialt") ?? 0.00m,
                       VareMomsKode = row.Field<int?>("VareMomsKode") ?? 0,
                       VareGruppe = row.Field<int?>("VareGruppe") ?? 0,
                       VareKøbsPris = row.Field<decimal?>("VareKøbsPris") ?? 0.00m,
                       VareSalgsFinansNr = row.Field<string>("VareSalgsFinansNr"),
                       VareForbrugFinansNr = row.Field<string>("VareForbrugFinansNr"),
                       LagerFinansNr = row.Field<string>("LagerFinansNr"),
                       LeveringsDato = row.Field<DateTime?>("LeveringsDato") ?? DateTime.Today,
                       VægtPrEnhed = row.Field<decimal?>("VægtPrEnhed") ?? 0.00m,
                       LagerKode = row.Field<int?>("LagerKode") ?? 0,
                       Lokation = row.Field<string>("Lokation"),
                       IntrastatLøbeNr = row.Field<decimal?>("IntrastatLøbeNr") ?? 0.00m,
                       TransaktionsArt = row.Field<string>("TransaktionsArt"),
                       TransportMåde = row.Field<string>("TransportMåde"),
                       Lager = row.Field<string>("Lager"),
                       BatchNr = row.Field<string>("BatchNr"),
                       SnBnKode = row.Field<short?>("SnBnKode") ?? 0,
                       MomsPct = row.Field<decimal?>("MomsPct") ?? 0.00m,
                       Moms = row.Field<decimal?>("Moms") ?? 0.00m,
                       AfgiftPrEnhed = row.Field<decimal?>("AfgiftPrEnhed") ?? 0.00m,
                       EkspNr = row.Field<string>("EkspNr"),
                       StrTab = row.Field<short?>("StrTab") ?? 0,
                       StrKod = row.Field<short?>("StrKod") ?? 0,
                       Varetype = row.Field<short?>("Varetype") ?? 0,
                       HovedVareNr = row.Field<string>("HovedVareNr"),
                       OrdreAntal = row.Field<decimal?>("OrdreAntal") ?? 0.00m,
                       LevAntal = row.Field<decimal?>("LevAntal") ?? 0.00m,
                       RestAntal = row.Field<decimal?>("RestAntal") ?? 0.00m,
                       InColli = row.Field<bool?>("InColli") ?? false,
                       FakAntal = row.Field<decimal?>("FakAntal") ?? 0.00m,
                       FlgseddelAntal = row.Field<decimal?>("FlgseddelAntal") ?? 0.00m,
                       LevAntal_tmp = row.Field<decimal?>("LevAntal_tmp") ?? 0.00m,
                       FakHvd_id = row.Field<int?>("FakHvd_id") ?? 0,
                       avance = row.Field<decimal?>("avance") ?? 0.00m,
                       list_price = row.Field<decimal?>("list_price") ?? 0.00m,
                       PrisRV = row.Field<decimal?>("PrisRV") ?? 0.00m,
                       IaltRV = row.Field<decimal?>("IaltRV") ?? 0.00m,
                       MomsRV = row.Field<decimal?>("MomsRV") ?? 0.00m,
                       note = row.Field<string>("note"),
                       came_from = row.Field<string>("came_from"),
                       c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                       c_by = row.Field<int?>("c_by") ?? 0,
                       m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                       m_by = row.Field<int?>("m_by") ?? 0,
                       AfgiftPrEnhedRV = row.Field<decimal?>("AfgiftPrEnhedRV") ?? 0.00m,
                       AfgiftPrLine = row.Field<decimal?>("AfgiftPrLine") ?? 0.00m,
                       AfgiftPrLineRV = row.Field<decimal?>("AfgiftPrLineRV") ?? 0.00m,
                       line_type_more = row.Field<short?>("line_type_more") ?? 0,
                       identification_id = row.Field<Int64?>("identification_id") ?? 0,
                       line_action = row.Field<int?>("line_action") ?? 0,
                       time_entry_id = row.Field<int?>("time_entry_id") ?? 0,
                       Dim = row.Field<string>("Dim"),
                       serial_number = row.Field<string>("serial_number"),
                       batch_number = row.Field<string>("batch_number")
                   };
        }
        #endregion
    }
}
