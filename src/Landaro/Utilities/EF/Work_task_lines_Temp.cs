/*
 * Holds one work task line as settable properties; only Id is non-nullable, so every other field
 * may be null, including the bool? flags, where null is a third state. No logic ties fields
 * together, so deleted and deleted_date, or start_datetime and end_datetime, are set
 * independently.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class Work_task_lines_Temp
    {
        public int Id { get; set; }
        public int? Company { get; set; }
        public int? employee_id { get; set; }
        public int? work_order_id { get; set; }
        public int? work_task_id { get; set; }
        public int? line_no { get; set; }
        public int? line_type { get; set; }
        public int? line_invoiceType { get; set; }
        public string product_no { get; set; }
        public int? price_code { get; set; }
        public DateTime? start_datetime { get; set; }
        public DateTime? end_datetime { get; set; }
        public string description { get; set; }
        public string descriptionMore { get; set; }
        /// <summary>
        /// quantity and quantityReal are separate decimal? values and quantityTimespan is a string;
        /// nothing here converts between them.
        /// </summary>
        public decimal? quantity { get; set; }
        public decimal? quantityReal { get; set; }
        public string quantityTimespan { get; set; }
        public decimal? sales_price { get; set; }
        public decimal? cost_price { get; set; }
        public bool? registered { get; set; }
        public bool? invoiced { get; set; }
        public bool? postThisNow { get; set; }
        public bool? postedByUser { get; set; }
        public int? postedByUserId { get; set; }
        public int? KladdeId { get; set; }
        public int? art_id { get; set; }
        public int? hvd_id { get; set; }
        public bool? end_work_order_by_book { get; set; }
        public string internal_note { get; set; }
        public int? hvd_company { get; set; }
        public bool? QuickStartRunning { get; set; }
        public string mobil_id { get; set; }
        public int? time_entry_types_id { get; set; }
        /// <summary>
        /// clocking_id and session_id are strings here, while workhours and worksessions in this
        /// namespace use Guid for fields of the same names, so comparing them needs a conversion
        /// such as Guid.TryParse.
        /// </summary>
        public string clocking_id { get; set; }
        public string session_id { get; set; }
        public bool? deleted { get; set; }
        public DateTime? deleted_date { get; set; }
        public Guid? link_id { get; set; }
    }
}
