/*
 * Acts only as an outer holder for three nested record types keyed by company and item number.
 * invensum carries quantities and values, invensum_count repeats it and adds members such as Navn,
 * VareType, Optalt and StdKost, and product_update_from_sum carries a rowIndex and a current user
 * id. None of them has methods. Most quantities are nullable decimals, so null stays distinct from
 * zero.
 */
using System;

namespace Landaro.Utilities
{
    /// <summary>
    /// inven_sum declares no members of its own, so code names the nested types as
    /// inven_sum.invensum and so on, and an instance of the outer class carries no data.
    /// </summary>
    public class inven_sum
    {
        public class invensum
        {
            /// <summary>
            /// id is Int64 here and in invensum_count but int in product_update_from_sum, so
            /// assigning one to the other needs an explicit cast, which can overflow for ids above
            /// int.MaxValue.
            /// </summary>
            public Int64 id { get; set; }
            public int Company { get; set; }
            public string item_number { get; set; }
            public int location_id { get; set; }
            /// <summary>
            /// The lifted arithmetic operators return null when either side is null. For example,
            /// inventory 10 minus a null reserved gives null, not 10, so sums need ?? 0 wherever a
            /// missing value should count as zero.
            /// </summary>
            public decimal? inventory { get; set; }
            public decimal? reserved { get; set; }
            public decimal? ordered { get; set; }
            public decimal? delivered { get; set; }
            public decimal? received { get; set; }
            public decimal? sales_line { get; set; }
            public decimal? purch_line { get; set; }
            public decimal? sales_work_line { get; set; }
            public decimal? sales_project_line { get; set; }
            public decimal? inventory_value { get; set; }
            public decimal? delivered_value { get; set; }
            public decimal? received_value { get; set; }
            public int? coverage_type { get; set; }
            public int? period { get; set; }
            public decimal? minimum { get; set; }
            public decimal? maximum { get; set; }
            /// <summary>
            /// c_date and m_date are DateTime?, so an unset stamp is null rather than
            /// DateTime.MinValue.
            /// </summary>
            public DateTime? c_date { get; set; }
            public int? c_by { get; set; }
            public DateTime? m_date { get; set; }
            public int? m_by { get; set; }
            public decimal? mps_line { get; set; }
            public decimal? mps_consumption { get; set; }
        }

        public class invensum_count
        {
            /// <summary>
            /// invensum_count repeats every invensum member with the same name and type, so values
            /// can be copied member by member. It does not derive from invensum, so an instance of
            /// one cannot be assigned to the other.
            /// </summary>
            public Int64 id { get; set; }
            public int Company { get; set; }
            public string item_number { get; set; }
            public int location_id { get; set; }
            public decimal? inventory { get; set; }
            public decimal? reserved { get; set; }
            public decimal? ordered { get; set; }
            public decimal? delivered { get; set; }
            public decimal? received { get; set; }
            public decimal? sales_line { get; set; }
            public decimal? purch_line { get; set; }
            public decimal? sales_work_line { get; set; }
            public decimal? sales_project_line { get; set; }
            public decimal? inventory_value { get; set; }
            public decimal? delivered_value { get; set; }
            public decimal? received_value { get; set; }
            public int? coverage_type { get; set; }
            public int? period { get; set; }
            public decimal? minimum { get; set; }
            public decimal? maximum { get; set; }
            public DateTime? c_date { get; set; }
            public int? c_by { get; set; }
            public DateTime? m_date { get; set; }
            public int? m_by { get; set; }
            public string Navn { get; set; }
            public int? reg_calculate_this_item { get; set; }
            public int? VareType { get; set; }
            public decimal? Optalt { get; set; }
            public decimal? OptaltDiff { get; set; }
            public decimal? StdKost { get; set; }
            public int? DataChanged { get; set; }
            public decimal? mps_line { get; set; }
            public decimal? mps_consumption { get; set; }
        }

        public class product_update_from_sum
        {
            /// <summary>
            /// product_update_from_sum has no location_id, coverage_type, period, minimum, maximum
            /// or date stamps. It keeps the quantity and value members and adds rowIndex and
            /// current_user_id.
            /// </summary>
            public int id { get; set; }
            public int Company { get; set; }
            public int rowIndex { get; set; }
            public string item_number { get; set; }
            public decimal? inventory { get; set; }
            public decimal? reserved { get; set; }
            public decimal? ordered { get; set; }
            public decimal? delivered { get; set; }
            public decimal? received { get; set; }
            public decimal? sales_line { get; set; }
            public decimal? purch_line { get; set; }
            public decimal? sales_work_line { get; set; }
            public decimal? sales_project_line { get; set; }
            public decimal? inventory_value { get; set; }
            public decimal? delivered_value { get; set; }
            public decimal? received_value { get; set; }
            public int? current_user_id { get; set; }
            public decimal? mps_line { get; set; }
            public decimal? mps_consumption { get; set; }
        }
    }
}
