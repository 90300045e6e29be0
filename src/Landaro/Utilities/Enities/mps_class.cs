/*
 * Declares plain property-bag types, nested in mps_class, for MPS header rows, MPS lines,
 * temporary MPS lines, pick-list rows and VareSamle rows. None of them holds logic, so nothing
 * here checks their values or links them to each other. mps_line and mps_line_tmp match member for
 * member, and so do mps_inven_pick_list and VareSamle. mps_inven_pick_list_more and
 * mps_sales_pick_list extend the same pick-list core with extra fields, and two nested classes
 * derive from pick-list types with empty bodies.
 */
using System;

namespace Landaro.Utilities.Enities
{
    /// <summary>
    /// Has no members of its own and only groups the nested types, so callers name them as
    /// mps_class.mps_table, mps_class.mps_line and so on.
    /// </summary>
    public class mps_class
    {
        /// <summary>
        /// Both derived classes add nothing to their base, so an instance works anywhere the base
        /// pick-list type is expected and carries exactly its properties.
        /// </summary>
        public class mps_sales_pick_list_class : mps_sales_pick_list { }
        public class mps_inven_pick_list_more_class : mps_inven_pick_list_more { }
        /// <summary>
        /// Only id, Company, annex_no and mps_date are non-nullable; when they are left unset they
        /// hold 0 and DateTime.MinValue rather than null, and every other member can be null.
        /// </summary>
        public class mps_table
        {
            public int id { get; set; }
            public Int32 Company { get; set; }
            public Int32 annex_no { get; set; }
            /// <summary>
            /// As a bool? this has three states, so true, false and null must each be handled by
            /// readers.
            /// </summary>
            public bool? locked { get; set; }
            public string locked_by { get; set; }
            public DateTime mps_date { get; set; }
            public int? mps_status { get; set; }
            public DateTime? mps_plan_start_data { get; set; }
            public string mps_desc { get; set; }
            public string item_number { get; set; }
            public string item_name { get; set; }
            public decimal? quantity { get; set; }
            public decimal? quantity_finish { get; set; }
            public decimal? quantity_done { get; set; }
            public decimal? cost_price { get; set; }
            public int? location_id { get; set; }
            public string Dim { get; set; }
            public int? department { get; set; }
            public int? hvd_id { get; set; }
            /// <summary>
            /// hvd_id and hvd_id_tmp are separate nullable values, and nothing in the type keeps
            /// them equal or related.
            /// </summary>
            public int? hvd_id_tmp { get; set; }
            public int? created_from { get; set; }
            public int? ordre_nr { get; set; }
            public string batch_number { get; set; }
            public Int64? identification_id { get; set; }
            public Int64? trans_akt { get; set; }
            public DateTime? c_date { get; set; }
            public Int32? c_by { get; set; }
            public DateTime? m_date { get; set; }
            public Int32? m_by { get; set; }
            public string serial_number { get; set; }

        }

        /// <summary>
        /// Has the same property names and types as mps_line_tmp, only in a different order, so a
        /// copy by property name between the two covers every member.
        /// </summary>
        public class mps_line
        {
            public Int32 Company { get; set; }
            public Int32 id { get; set; }
            public Int32? hvd_id { get; set; }
            public int? line_no { get; set; }
            public int? line_type { get; set; }
            public string item_number { get; set; }
            public string item_name { get; set; }
            public int? item_type { get; set; }
            public int? item_group { get; set; }
            public int? location_id { get; set; }
            public decimal? quantity { get; set; }
            public decimal? quantity_one { get; set; }
            public decimal? quantity_used { get; set; }
            public decimal? quantity_finish { get; set; }
            public decimal? quantity_done { get; set; }
            public decimal? cost_price { get; set; }
            public string Dim { get; set; }
            public string serial_number { get; set; }
            public string batch_number { get; set; }
            public Int64? identification_id { get; set; }
            public Int64? trans_akt { get; set; }
            public DateTime? c_date { get; set; }
            public Int32? c_by { get; set; }
            public DateTime? m_date { get; set; }
            public Int32? m_by { get; set; }

        }

        public class mps_line_tmp
        {
            public int id { get; set; }
            public Int32 Company { get; set; }
            public int? hvd_id { get; set; }
            public int? line_no { get; set; }
            public int? line_type { get; set; }
            public string item_number { get; set; }
            public string item_name { get; set; }
            public int? item_type { get; set; }
            public int? item_group { get; set; }
            public int? location_id { get; set; }
            public decimal? quantity { get; set; }
            public decimal? quantity_one { get; set; }
            public decimal? quantity_used { get; set; }
            public decimal? quantity_finish { get; set; }
            public decimal? quantity_done { get; set; }
            public decimal? cost_price { get; set; }
            public string Dim { get; set; }
            public string serial_number { get; set; }
            public string batch_number { get; set; }
            public Int64? identification_id { get; set; }
            public Int64? trans_akt { get; set; }
            public DateTime? c_date { get; set; }
            public Int32? c_by { get; set; }
            public DateTime? m_date { get; set; }
            public Int32? m_by { get; set; }

        }

        /// <summary>
        /// Uses a lowercase id where mps_inven_pick_list uses Id, so case-sensitive mapping by name
        /// treats them as different properties.
        /// </summary>
        public class mps_inven_pick_list_more
        {
            public int id { get; set; }
            public Int32 Company { get; set; }
            public string SamleVareNr { get; set; }
            public string SamleVareNr_more { get; set; }
            public string VareNr { get; set; }            
            public string Navn { get; set; }
            public decimal? Antal { get; set; }
            public decimal? StdKost { get; set; }
            public string Enhed { get; set; }
            /// <summary>
            /// Int16? limits the line number to -32768 to 32767.
            /// </summary>
            public Int16? LinieNr { get; set; }
            public decimal? StdSalg { get; set; }
            public string Navn_prefix { get; set; }
            /// <summary>
            /// An int? rather than a bool, so any integer or null can be stored here.
            /// </summary>
            public int? is_item_from_group { get; set; }
        }

        /// <summary>
        /// Identical in property names and types to VareSamle, so rows can be copied between the
        /// two by name.
        /// </summary>
        public class mps_inven_pick_list
        {
            public int Id { get; set; }
            public Int32 Company { get; set; }
            public string SamleVareNr { get; set; }
            public string VareNr { get; set; }
            public string Navn { get; set; }
            public decimal? Antal { get; set; }
            public decimal? StdKost { get; set; }
            public string Enhed { get; set; }
            public Int16? LinieNr { get; set; }
            public decimal? StdSalg { get; set; }
        }

        /// <summary>
        /// Adds VareNr_org, hvd_id, line_id and settings to the shared pick-list core; unlike
        /// mps_inven_pick_list, its key is a lowercase id.
        /// </summary>
        public class mps_sales_pick_list
        {
            public int id { get; set; }
            public Int32 Company { get; set; }
            public string SamleVareNr { get; set; }
            public string VareNr { get; set; }
            public string Navn { get; set; }
            public decimal? Antal { get; set; }
            public decimal? StdKost { get; set; }
            public string Enhed { get; set; }
            public Int16? LinieNr { get; set; }
            public decimal? StdSalg { get; set; }
            public string VareNr_org { get; set; }
            public Int32? hvd_id { get; set; }
            public Int32? line_id { get; set; }
            public string settings { get; set; }
        }

        /// <summary>
        /// Same property set as mps_inven_pick_list, with Id spelled with a capital I.
        /// </summary>
        public class VareSamle
        {
            public int Id { get; set; }
            public Int32 Company { get; set; }
            public string SamleVareNr { get; set; }
            public string VareNr { get; set; }
            public string Navn { get; set; }
            public decimal? Antal { get; set; }
            public decimal? StdKost { get; set; }
            public string Enhed { get; set; }
            public Int16? LinieNr { get; set; }
            public decimal? StdSalg { get; set; }
        }
    }
}
