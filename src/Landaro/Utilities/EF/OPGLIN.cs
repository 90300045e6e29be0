/*
 * Describes one line as a flat set of auto-properties with no behaviour or derived values. Twelve
 * decimal members (Antal, RabatPct, Pris, Ialt, VareKøbsPris, MomsPct, Moms, avance, list_price,
 * PrisRV, IaltRV, MomsRV) are non-nullable and start at 0, while the other decimals are nullable
 * and start at null. wo_head_id is a non-nullable int with no navigation property, so every line
 * holds some header id, 0 until it is set. Nothing computes Ialt or Moms from Antal, Pris or
 * RabatPct; callers must keep them consistent.
 */
using Landaro.Utilities.EF;
using System;

namespace Landaro.Utilities.EF
{
    public class OPGLIN
    {
        public int Id { get; set; }
        public int Company { get; set; }
        public int BilagsType { get; set; }
        public int BilagsNr { get; set; }
        /// <summary>
        /// Non-nullable short, limited to 32767; an int line counter cast here past that wraps
        /// negative, for example (short)32768 stores -32768.
        /// </summary>
        public short LinieNr { get; set; }
        public Nullable<short> LinieType { get; set; }
        public string VareNr { get; set; }
        public string Betegnelse { get; set; }
        /// <summary>
        /// Defaults to 0 rather than null, so an unset line cannot be told apart from one with a
        /// real zero value.
        /// </summary>
        public decimal Antal { get; set; }
        public string Enhed { get; set; }
        public decimal RabatPct { get; set; }
        public decimal Pris { get; set; }
        /// <summary>
        /// Non-nullable decimal here but decimal? in the header classes, so assigning this to a
        /// header's Ialt converts implicitly, while the reverse needs GetValueOrDefault().
        /// </summary>
        public decimal Ialt { get; set; }
        public Nullable<int> VareMomsKode { get; set; }
        public Nullable<int> VareGruppe { get; set; }
        public decimal VareKøbsPris { get; set; }
        public string VareSalgsFinansNr { get; set; }
        public string VareForbrugFinansNr { get; set; }
        public string LagerFinansNr { get; set; }
        public Nullable<System.DateTime> LeveringsDato { get; set; }
        public Nullable<decimal> VægtPrEnhed { get; set; }
        public Nullable<int> LagerKode { get; set; }
        public string Lokation { get; set; }
        public Nullable<decimal> IntrastatLøbeNr { get; set; }
        public string TransaktionsArt { get; set; }
        public string TransportMåde { get; set; }
        public string Lager { get; set; }
        public string BatchNr { get; set; }
        public Nullable<short> SnBnKode { get; set; }
        public decimal MomsPct { get; set; }
        public decimal Moms { get; set; }
        public Nullable<decimal> AfgiftPrEnhed { get; set; }
        public string EkspNr { get; set; }
        public Nullable<short> StrTab { get; set; }
        public Nullable<short> StrKod { get; set; }
        public Nullable<short> Varetype { get; set; }
        public string HovedVareNr { get; set; }
        /// <summary>
        /// Unlike Antal, these three are nullable, so arithmetic with them yields null if any
        /// operand is null: Antal 5m - RestAntal null is null.
        /// </summary>
        public Nullable<decimal> OrdreAntal { get; set; }
        public Nullable<decimal> LevAntal { get; set; }
        public Nullable<decimal> RestAntal { get; set; }
        public Nullable<bool> InColli { get; set; }
        public Nullable<int> OPG_employee_id { get; set; }
        public Nullable<System.DateTime> OPG_start_datetime { get; set; }
        public Nullable<System.DateTime> OPG_end_datetime { get; set; }
        public Nullable<bool> OPG_registered { get; set; }
        public decimal avance { get; set; }
        /// <summary>
        /// Non-nullable here but decimal? on the headers, so copying from a header needs an
        /// explicit fallback for null.
        /// </summary>
        public decimal list_price { get; set; }
        public Nullable<int> art_id { get; set; }
        public string mobil_id { get; set; }
        public string note { get; set; }
        public string came_from { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
        public Nullable<int> m_by { get; set; }
        public Nullable<bool> is_sendt_to_invoice { get; set; }
        public Nullable<decimal> AfgiftPrEnhedRV { get; set; }
        public Nullable<decimal> AfgiftPrLine { get; set; }
        public Nullable<decimal> AfgiftPrLineRV { get; set; }
        /// <summary>
        /// A nullable long, so assigning it to an int needs an explicit cast that can truncate
        /// values above int.MaxValue.
        /// </summary>
        public Nullable<long> identification_id { get; set; }
        public Nullable<int> line_action { get; set; }
        public Nullable<int> time_entry_id { get; set; }
        public string Dim { get; set; }
        /// <summary>
        /// Reads 0 on a new instance, and no constraint in this class stops a line from keeping 0
        /// here.
        /// </summary>
        public int wo_head_id { get; set; }
        public string serial_number { get; set; }
        public string batch_number { get; set; }
        public string remark { get; set; }
        public decimal PrisRV { get; set; }
        public decimal IaltRV { get; set; }
        public decimal MomsRV { get; set; }
        public Nullable<decimal> NetWeight { get; set; }
        public Nullable<decimal> GrossWeight { get; set; }
        public string CameFromNo { get; set; }
        public Nullable<decimal> calculated_work_hours_pct { get; set; }
        public Nullable<short> line_type_more { get; set; }
        public string description { get; set; }
        public Nullable<int> product_sub_type { get; set; }
        /// <summary>
        /// Nullable flag: null, false and true are distinct, so a test for pending updates should
        /// be written as == true.
        /// </summary>
        public Nullable<bool> mobil_needs_upd { get; set; }
    }
}
