/*
 * Defines plain data shapes for a work order report: order lines, invoices, employee time entries
 * in raw and grouped form, and ids used to look lines up. The outer class has no members of its
 * own and only groups the nested types. None of the types contains logic, so every total,
 * percentage and text label is stored exactly as assigned, and nothing keeps related fields in
 * step.
 */
using System;

namespace Landaro.Utilities.Enities
{
    public class ReportWorkOrderDetails
    {
        /// <summary>
        /// Non-nullable decimals such as Antal, Kostpris and Ialt read as 0 when never set, so a
        /// missing amount cannot be told apart from a real zero, whereas the nullable cost and
        /// margin fields stay null.
        /// </summary>
        public class WoLines
        {
            public int WorkOrderNo { get; set; }
            public int ParentWorkOrderNo { get; set; }
            public string WorkOrderCaseNo { get; set; }
            public string WorkOrderCaseTitle { get; set; }
            public int Level { get; set; }
            public int Id { get; set; }
            public int wo_head_id { get; set; }
            public int Company { get; set; }
            public int BilagsType { get; set; }
            public int BilagsNr { get; set; }
            public short LinieNr { get; set; }
            /// <summary>
            /// LinieType and LinieTypeTxt are set separately, and so are Varetype and VaretypeTxt;
            /// the class does not derive the text from the number.
            /// </summary>
            public short? LinieType { get; set; }
            public string LinieTypeTxt { get; set; }
            public string VareNr { get; set; }
            public string Betegnelse { get; set; }
            public decimal Antal { get; set; }
            public decimal RabatPct { get; set; }
            public decimal Kostpris { get; set; }
            /// <summary>
            /// KostprisIalt and Ialt are stored values and are not computed here from Antal,
            /// Kostpris, Pris and RabatPct, so whoever fills a line must keep them consistent.
            /// </summary>
            public decimal KostprisIalt { get; set; }
            public decimal Pris { get; set; }
            public decimal Ialt { get; set; }
            public DateTime? LeveringsDato { get; set; }
            public short? Varetype { get; set; }
            public string VaretypeTxt { get; set; }
            public int? ProductSubType { get; set; }
            public int? PurchaseOrderNo { get; set; }
            public decimal? calculated_work_hours_pct { get; set; }
            public decimal? ServiceCost { get; set; }
            public decimal? MaterialCost { get; set; }

            //Dækningsbidrag i kr.
            public decimal? CoverageMargin { get; set; }

            //Dækningsgrad i procent
            public decimal? CoverageRate { get; set; }
        }

        /// <summary>
        /// Every field except id is nullable, so an invoice row may carry only its id and leave
        /// amounts, number and date as null.
        /// </summary>
        public class WoInvoice
        {
            public int id { get; set; }
            public int? Company { get; set; }
            public int? BilagsNr { get; set; }
            public decimal? invSubtotal { get; set; }
            public decimal? invIalt { get; set; }
            public decimal? intMoms { get; set; }
            public int? invBilagNr { get; set; }
            public DateTime? invDate { get; set; }
            public int? invoice_type { get; set; }
            public string invoice_typeTxt { get; set; }
        }


        public class WoEmployeeWorkHours
        {
            public int Id { get; set; }
            public int? Company { get; set; }
            public int? employee_id { get; set; }
            public string employee_name { get; set; }
            public int? work_order_id { get; set; }
            public DateTime? start_datetime { get; set; }
            public decimal? quantity { get; set; }
            public decimal? quantityReal { get; set; }
            /// <summary>
            /// quantityTimespan is a string kept beside the decimal quantity and quantityReal; no
            /// conversion between them happens here.
            /// </summary>
            public string quantityTimespan { get; set; }
            public int? time_entry_types_id { get; set; }
            public string time_entry_types_name { get; set; }
            public decimal time_entry_types_cost_price { get; set; }
        }

        /// <summary>
        /// Unlike the raw entry, this shape has no Id, Company or quantityTimespan and adds
        /// time_entry_types_cost_price_total, a stored value that nothing here ties to quantity or
        /// to the unit cost price.
        /// </summary>
        public class WoEmployeeWorkHoursGrouped
        {
            public int? employee_id { get; set; }
            public string employee_name { get; set; }
            public int? work_order_id { get; set; }
            public DateTime? start_datetime { get; set; }
            public decimal? quantity { get; set; }
            public decimal? quantityReal { get; set; }
            public int? time_entry_types_id { get; set; }
            public string time_entry_types_name { get; set; }
            public decimal time_entry_types_cost_price { get; set; }
            public decimal time_entry_types_cost_price_total { get; set; }
        }


        /// <summary>
        /// WoLinesId holds the line Id, or a work order's header Id with its document type and
        /// number (Type, No) from which its lines are read.
        /// </summary>
        public class WoLinesId
        {
            public int Id { get; set; }
            public int Type { get; set; }
            public int No { get; set; }
        }
    }
}
