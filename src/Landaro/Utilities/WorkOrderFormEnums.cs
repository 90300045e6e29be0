// Enums and constants that the work order form (Shared_forms.work_order_2021) names and no file held, written from its
// callers; the numbers are the ones the other work-order screens compare with.

namespace Landaro.Utilities
{
    /// <summary>
    /// sales_settings.sort_linjes_from_wo: how the lines of an invoice made from a work order are sorted.
    /// </summary>
    public static class SortLineFromWo
    {
        public const int None = 0;
        public const int LineDate = 1;
        public const int Startlinetext_productservice = 2;
        public const int Startlinetext_serviceproduct = 3;
    }

    /// <summary>
    /// line_module of a serial/batch number: 4 stays with the purchase line it came from, 0 is an invoice line.
    /// </summary>
    public enum ModuleName
    {
        INVOICE_LINE = 0,
        PURCHASE_LINE = 4,
    }

    /// <summary>
    /// The _from_module of create_inven_transactions_from_order_lines (0 an order line).
    /// </summary>
    public static class DebCredMode
    {
        public const int Debitor = 0;
    }

    /// <summary>
    /// The product's sales VAT code (Salgsmomskode): 0 VAT added, 1 VAT found from the customer, 2 no VAT.
    /// </summary>
    public enum MomsArt
    {
        MomsPligtig = 0,
        MomsFri = 1,
    }

    /// <summary>
    /// As MomsArt, for the line's sales VAT code.
    /// </summary>
    public enum VatItemTyper
    {
        Momspligtig = 0,
        ikkeMomspligtig = 1,
    }

    /// <summary>
    /// line_action of a work order line sent on.
    /// </summary>
    public enum line_export_action
    {
        add = 0,
    }

    /// <summary>
    /// line_type of a stock transaction made from a work order line.
    /// </summary>
    public enum change_from_linetype
    {
        Original = 0,
        Changed_from_tmp = 1,
    }

    /// <summary>
    /// line_action of a work order line inserted from a prompt.
    /// </summary>
    public enum Pop_up_Line_Action
    {
        None_insert = 0,
    }

    /// <summary>
    /// line_module of a serial/batch number moved to a work order line (as SalesLineTypesSub.OrderEntry_WorkOrder).
    /// </summary>
    public enum FakturaMenu
    {
        WorkOrder = 9,
    }

    /// <summary>
    /// line_status of the stock transactions a work order's lines made, removed with the order
    /// (Inven_trans_line_status.OrderedWorkSalesLine).
    /// </summary>
    public enum Enums_status_type
    {
        work_order_to_order_inven = 7,
    }

    public static class GlobalEnums
    {
        /// <summary>
        /// The module of a report (RepReportType).
        /// </summary>
        public enum report_module
        {
            Arbejdsordrer = 4,
        }
    }
}

namespace Landaro.Utilities.EF.Enums
{
    public static class EnumsFunc
    {
        /// <summary>
        /// VareType of a product (LagerVareTyper).
        /// </summary>
        public enum ItemType
        {
            Stykliste = 5,
            Aconto = 11,
        }
    }
}
