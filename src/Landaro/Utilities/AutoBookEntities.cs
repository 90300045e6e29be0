/*
 * Holds three order-booking settings shapes as public nested classes inside an otherwise empty
 * outer class, one each for purchase orders, sales orders and work orders. Each is a plain
 * property bag with auto-properties and no logic, so nothing here validates, links or computes
 * values, and a new instance starts with 0, false or null in every member.
 */
using System.Collections.Generic;

namespace Landaro.Utilities {
    public class AutoBookEntities {
        /// <summary>
        /// The constructor does nothing because the outer class only serves as a container; the
        /// nested types are created directly, for example as AutoBookEntities.BookSalesOrderList.
        /// </summary>
        public AutoBookEntities()
        {
        }


        public class BookPurchaseOrderList
        {
            public int Id { get; set; }
            public bool Print { get; set; }
            public int PrintOutput { get; set; }
        }
        public class BookSalesOrderList
        {
            public int Id { get; set; }
            public int PrintOutput { get; set; }
            public int PrintCopies { get; set; }
            public int EmailOutput { get; set; }
            public string Printer { get; set; }
            public string ReportLanguage { get; set; }
            public int InvoiceMethod { get; set; }
            public string NumberSerieName { get; set; }
            public bool AllowOioOrEmail { get; set; }
            /// <summary>
            /// This property has no initializer, so it is null until a caller assigns a list, and
            /// code that adds paths must create the list first.
            /// </summary>
            public System.Collections.Generic.List<string> SelectedDocumentIdOrPath { get; set; }
            public bool OutPut2PrintOioPDF { get; set; }
        }
        public class BookWorkOrderList
        {
            public int Id { get; set; }
            public int WorkOrderNo { get; set; }
            public bool CreateZeroLineInvoice { get; set; }
            public bool AddDescriptionLine { get; set; }
            public string DescriptionLineContent { get; set; }
            public WorkOrderInvoiceAmountType WorkOrderInvoiceAmountType { get; set; }
            /// <summary>
            /// Like the other list properties here, this starts as null rather than as an empty
            /// list.
            /// </summary>
            public System.Collections.Generic.List<int> MarkedLineIds { get; set; }
            /// <summary>
            /// The four AmountToInvoice_ properties are independent values; nothing ties them
            /// together or checks them against WorkOrderInvoiceAmountType.
            /// </summary>
            public decimal AmountToInvoice_Amount { get; set; }
            public string AmountToInvoice_ItemNo { get; set; }
            public WorkOrderInvoiceLineType AmountToInvoice_ItemType { get; set; }
            public string AmountToInvoice_Description { get; set; }
            public bool AssemblyLines { get; set; }
            public bool AssemblyServiceLines { get; set; }
            public string ServiceDescription { get; set; }
            public WorkOrderInvoiceType InvoiceType { get; set; }
            public string InfoToThisInvoice { get; set; }
            public int InvoiceStatus { get; set; }
            public bool AttachDocuments { get; set; }
            public bool SendWoToArchive { get; set; }
            public System.Collections.Generic.List<string> SelectedDocumentIdOrPath { get; set; }
        }

    }
}
