/*
 * Holds four plain data shapes for per-item inventory totals, nested inside a container class that
 * has no members of its own. None of them carries logic: every member is an auto-property, set and
 * read by whatever code fills or consumes them. Three shapes use nullable numbers and lowercase
 * snake-case names, while ItemInventorySum uses non-nullable decimals that start at zero. Copying
 * data from the nullable shapes into ItemInventorySum means choosing a number for each null, and
 * copying the id from invensum or invensum_count means narrowing from a 64-bit to a 32-bit
 * integer.
 */
using System;

namespace Landaro.Utilities
{
    /// <summary>
    /// Declares no fields or methods and only scopes the nested types, so callers name them as
    /// InventoryEntities.invensum and so on.
    /// </summary>
    public class InventoryEntities
    {
        /// <summary>
        /// Carries Company, item_number and location_id beside a 64-bit id, and every quantity and
        /// value is nullable, so a missing figure stays distinct from zero.
        /// </summary>
        public class invensum
        {
            /// <summary>
            /// Int64, unlike the int id of product_update_from_sum and ItemInventorySum, so copying
            /// it there needs an explicit cast that wraps or throws, depending on checked context,
            /// for values above 2,147,483,647.
            /// </summary>
            public System.Int64 id { get; set; }
            public int Company { get; set; }
            public string item_number { get; set; }
            public int location_id { get; set; }
            /// <summary>
            /// Nullable decimals use C# lifted operators: if inventory is 10 and reserved is null,
            /// inventory - reserved is null rather than 10, so a caller needing a number has to
            /// apply ?? 0 or GetValueOrDefault first.
            /// </summary>
            public Nullable<decimal> inventory { get; set; }
            public Nullable<decimal> reserved { get; set; }
            public Nullable<decimal> ordered { get; set; }
            public Nullable<decimal> delivered { get; set; }
            public Nullable<decimal> received { get; set; }
            public Nullable<decimal> sales_project_line { get; set; }
            public Nullable<decimal> inventory_value { get; set; }
            public Nullable<decimal> delivered_value { get; set; }
            public Nullable<decimal> received_value { get; set; }
            public Nullable<int> coverage_type { get; set; }
            public Nullable<int> period { get; set; }
            /// <summary>
            /// A test such as inventory &lt; minimum is false whenever either side is null, so an
            /// unset minimum never takes a below-minimum branch and raises no error either.
            /// </summary>
            public Nullable<decimal> minimum { get; set; }
            public Nullable<decimal> maximum { get; set; }
            /// <summary>
            /// Nothing here fills these date and user fields; they stay null until the caller sets
            /// them.
            /// </summary>
            public Nullable<System.DateTime> c_date { get; set; }
            public Nullable<int> c_by { get; set; }
            public Nullable<System.DateTime> m_date { get; set; }
            public Nullable<int> m_by { get; set; }
            public Nullable<decimal> mps_line { get; set; }
            public Nullable<decimal> mps_consumption { get; set; }

            /// <summary>
            /// sales_line sits beside one field per stage name, but the class does not compute it
            /// from them, so whether the total equals the sum of its parts is up to the code that
            /// fills the row.
            /// </summary>
            public Nullable<decimal> sales_line { get; set; }
            public Nullable<decimal> sales_line_created { get; set; }
            public Nullable<decimal> sales_line_offer { get; set; }
            public Nullable<decimal> sales_line_order { get; set; }
            public Nullable<decimal> sales_line_delivery_note { get; set; }
            public Nullable<decimal> sales_line_invoice { get; set; }

            /// <summary>
            /// Like the sales block, purchase_line is stored, not derived from the purchase stage
            /// fields that follow it.
            /// </summary>
            public Nullable<decimal> purchase_line { get; set; }
            public Nullable<decimal> purchase_line_created { get; set; }
            public Nullable<decimal> purchase_line_request { get; set; }
            public Nullable<decimal> purchase_line_requisition { get; set; }
            public Nullable<decimal> purchase_line_delivery_note { get; set; }
            public Nullable<decimal> purchase_line_invoice { get; set; }

            /// <summary>
            /// Only the created and archive stages have their own fields here, fewer than the work
            /// order stages in ItemInventorySum, so the other stages have no field in this shape.
            /// </summary>
            public Nullable<decimal> work_order_line { get; set; }
            public Nullable<decimal> work_order_line_created { get; set; }
            public Nullable<decimal> work_order_line_archive { get; set; }
        }

        /// <summary>
        /// Shares its leading fields with invensum but adds purch_line, sales_work_line, the Navn
        /// through DataChanged members and purchase_order_qty, and has none of invensum's per-stage
        /// sales, purchase or work order fields.
        /// </summary>
        public class invensum_count
        {
            public System.Int64 id { get; set; }
            public int Company { get; set; }
            public string item_number { get; set; }
            public int location_id { get; set; }
            public Nullable<decimal> inventory { get; set; }
            public Nullable<decimal> reserved { get; set; }
            public Nullable<decimal> ordered { get; set; }
            public Nullable<decimal> delivered { get; set; }
            public Nullable<decimal> received { get; set; }
            public Nullable<decimal> sales_line { get; set; }
            public Nullable<decimal> purch_line { get; set; }
            public Nullable<decimal> sales_work_line { get; set; }
            public Nullable<decimal> sales_project_line { get; set; }
            public Nullable<decimal> inventory_value { get; set; }
            public Nullable<decimal> delivered_value { get; set; }
            public Nullable<decimal> received_value { get; set; }
            public Nullable<int> coverage_type { get; set; }
            public Nullable<int> period { get; set; }
            public Nullable<decimal> minimum { get; set; }
            public Nullable<decimal> maximum { get; set; }
            public Nullable<System.DateTime> c_date { get; set; }
            public Nullable<int> c_by { get; set; }
            public Nullable<System.DateTime> m_date { get; set; }
            public Nullable<int> m_by { get; set; }
            /// <summary>
            /// With no initializer, Navn and item_number start as null, so string operations on
            /// them need a null check.
            /// </summary>
            public string Navn { get; set; }
            public Nullable<int> reg_calculate_this_item { get; set; }
            public Nullable<int> VareType { get; set; }
            public Nullable<decimal> Optalt { get; set; }
            public Nullable<decimal> OptaltDiff { get; set; }
            public Nullable<decimal> StdKost { get; set; }
            /// <summary>
            /// A nullable int rather than a bool, so code reading it as a flag has to decide how
            /// null and values other than 0 and 1 count.
            /// </summary>
            public Nullable<int> DataChanged { get; set; }
            public Nullable<decimal> mps_line { get; set; }
            public Nullable<decimal> mps_consumption { get; set; }

            public Nullable<decimal> purchase_order_qty { get; set; }




        }
        /// <summary>
        /// Has no location_id, so one instance cannot keep figures for different locations of the
        /// same item apart, and its id is a 32-bit int.
        /// </summary>
        public class product_update_from_sum
        {
            public int id { get; set; }
            public int Company { get; set; }
            public string item_number { get; set; }
            public Nullable<decimal> inventory { get; set; }
            public Nullable<decimal> reserved { get; set; }
            public Nullable<decimal> ordered { get; set; }
            public Nullable<decimal> delivered { get; set; }
            public Nullable<decimal> received { get; set; }
            public Nullable<decimal> sales_line { get; set; }
            public Nullable<decimal> purch_line { get; set; }
            public Nullable<decimal> sales_work_line { get; set; }
            public Nullable<decimal> sales_project_line { get; set; }
            public Nullable<decimal> inventory_value { get; set; }
            public Nullable<decimal> delivered_value { get; set; }
            public Nullable<decimal> received_value { get; set; }
            public Nullable<int> current_user_id { get; set; }
            public Nullable<decimal> mps_line { get; set; }
            public Nullable<decimal> mps_consumption { get; set; }
            /// <summary>
            /// Stored, not derived: nothing here keeps available_inventory in step with inventory
            /// or reserved after either changes.
            /// </summary>
            public Nullable<decimal> available_inventory { get; set; }
        }



        /// <summary>
        /// Every number is a non-nullable decimal initialised to 0.00m, and ItemNo starts as an
        /// empty string, so a fresh instance can be added into without null checks, but a zero
        /// cannot be told from a figure that was never set.
        /// </summary>
        public class ItemInventorySum
        {
            public int Id { get; set; } = 0;
            public int Company { get; set; } = 0;
            public string ItemNo { get; set; } = "";
            /// <summary>
            /// Kept beside the value fields but not used to compute them, so InventoryInStockValue,
            /// ReservedValue and the other value fields must each be set on their own.
            /// </summary>
            public decimal ItemCostPrice { get; set; } = 0.00m;
            public int LocationId { get; set; } = 0;
            public int CurrentUserId { get; set; } = 0;

            /// <summary>
            /// The 0.00m initializers carry a scale of two: adding 1.5m gives 1.50, and the result
            /// prints as 1.50 where a default decimal field plus 1.5m would print 1.5.
            /// </summary>
            public decimal Inventory { get; set; } = 0.00m;
            public decimal InventoryInStock { get; set; } = 0.00m;
            public decimal InventoryInStockValue { get; set; } = 0.00m;
            public decimal InventoryOutFlow { get; set; } = 0.00m;
            public decimal InventoryInFlow { get; set; } = 0.00m;
            /// <summary>
            /// A plain settable field with no getter logic, so it does not follow later changes to
            /// InventoryInStock, InventoryOutFlow or InventoryInFlow.
            /// </summary>
            public decimal InventoryAvailable { get; set; } = 0.00m;

            public decimal Reserved { get; set; } = 0.00m;
            public decimal ReservedValue { get; set; } = 0.00m;

            public decimal Ordered { get; set; } = 0.00m;
            public decimal OrderedValue { get; set; } = 0.00m;

            public decimal Delivered { get; set; } = 0.00m;
            public decimal DeliveredValue { get; set; } = 0.00m;

            public decimal Received { get; set; } = 0.00m;
            public decimal ReceivedValue { get; set; } = 0.00m;

            /// <summary>
            /// SalesLinesTotal and SalesLinesAvailable are stored beside the stage fields and not
            /// computed from them.
            /// </summary>
            public decimal SalesLinesTotal { get; set; } = 0.00m;
            public decimal SalesLinesAvailable { get; set; } = 0.00m;
            public decimal SalesLinesCreated { get; set; } = 0.00m;
            public decimal SalesLinesOffer { get; set; } = 0.00m;
            public decimal SalesLinesOrder { get; set; } = 0.00m;
            public decimal SalesLinesDeliveryNote { get; set; } = 0.00m;
            public decimal SalesLinesInvoice { get; set; } = 0.00m;

            public decimal PurchaseLinesTotal { get; set; } = 0.00m;
            public decimal PurchaseLinesCreated { get; set; } = 0.00m;
            public decimal PurchaseLinesAvailable { get; set; } = 0.00m;
            public decimal PurchaseLinesRequest { get; set; } = 0.00m;
            public decimal PurchaseLinesRequisition { get; set; } = 0.00m;
            public decimal PurchaseLinesDeliveryNote { get; set; } = 0.00m;
            public decimal PurchaseLinesInvoice { get; set; } = 0.00m;

            public decimal WorkOrderLinesTotal { get; set; } = 0.00m;
            public decimal WorkOrderLinesAvailable { get; set; } = 0.00m;
            public decimal WorkOrderLinesCreated { get; set; } = 0.00m;
            public decimal WorkOrderLinesPlanned { get; set; } = 0.00m;
            public decimal WorkOrderLinesInProgress { get; set; } = 0.00m;
            public decimal WorkOrderLinesAwaiting { get; set; } = 0.00m;
            public decimal WorkOrderLinesPostponed { get; set; } = 0.00m;
            public decimal WorkOrderLinesDone { get; set; } = 0.00m;
            public decimal WorkOrderLinesArchive { get; set; } = 0.00m;

            /// <summary>
            /// The Mps and MpsLines blocks use the same stage names but are separate fields, so
            /// filling one block leaves the other at zero.
            /// </summary>
            public decimal MpsTotal { get; set; } = 0.00m;
            public decimal MpsAvailable { get; set; } = 0.00m;
            public decimal MpsCreated { get; set; } = 0.00m;
            public decimal MpsPlanning { get; set; } = 0.00m;
            public decimal MpsPreCalculation { get; set; } = 0.00m;
            public decimal MpsInProduction { get; set; } = 0.00m;
            public decimal MpsCompleted { get; set; } = 0.00m;
            public decimal MpsPostCalculation { get; set; } = 0.00m;

            public decimal MpsLinesTotal { get; set; } = 0.00m;
            public decimal MpsLinesAvailable { get; set; } = 0.00m;
            public decimal MpsLinesCreated { get; set; } = 0.00m;
            public decimal MpsLinesPlanning { get; set; } = 0.00m;
            public decimal MpsLinesPreCalculation { get; set; } = 0.00m;
            public decimal MpsLinesInProduction { get; set; } = 0.00m;
            public decimal MpsLinesCompleted { get; set; } = 0.00m;
            public decimal MpsLinesPostCalculation { get; set; } = 0.00m;

        }

    }
}
