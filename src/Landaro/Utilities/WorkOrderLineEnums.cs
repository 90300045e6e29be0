namespace Landaro.Utilities
{
    /// <summary>
    /// LinieType of a work order line as the order forms compare it: 0 a text line, 1 a product line.
    /// </summary>
    public enum order_line_type
    {
        Text = 0,
        Product = 1,
    }

    /// <summary>
    /// LinieType of OPGLIN/OPGLIN_TMP (the numbers of order_line_type).
    /// </summary>
    public enum opglin_typer
    {
        linie_kommentar = 0,
        linie_vare = 1,
    }

    /// <summary>
    /// LinieType of a work order line read as the module it points to (1 a product line).
    /// </summary>
    public enum WorkorderModuls
    {
        Vare = 1,
    }

    /// <summary>
    /// A product's Varetype (the numbers of LagerVareTyper).
    /// </summary>
    public enum ProductType
    {
        EnkeltProdukt = 0,
        Stykliste = 5,
        Samlevarer = 4,
    }

    /// <summary>
    /// The _fromModule of db_documents_func.document_exist for a document shown from a form.
    /// </summary>
    public enum DocumentOccurence
    {
        View = 1,
    }

    /// <summary>
    /// The _fromSubModule of db_documents_func.document_exist: the overview the document belongs to.
    /// </summary>
    public enum DocumentOverview
    {
        Workorder = 3,
        Arbejdsordre = Workorder,
    }

    /// <summary>
    /// LockedBy of a work order header waiting for background booking ("0": free for the booking).
    /// </summary>
    public enum Opgave_Lock_Status
    {
        Free = 0,
    }

    /// <summary>
    /// Varetype of a work order line (the numbers of LagerVareTyper: 0 a product, 1 a service,
    /// 4 an assembled product); the part lines of an assembly or packet are 6 and 7.
    /// </summary>
    public enum WorkOrderLineTypes
    {
        Product = 0,
        Service = 1,
        Assemble_product = 4,
        VareNrPartAssembly = 6,
        VarenrPartPacket = 7,
    }

    /// <summary>
    /// The kind of line a surcharge is worked out for (the Varetype numbers of WorkOrderLineTypes;
    /// 2, which no product type uses, a material taken from stock).
    /// </summary>
    public enum WOProductLineType
    {
        Product = 0,
        Service = 1,
        MaterialFromInventory = 2,
    }

    /// <summary>
    /// LinieType of a work order line as the invoice sees it: 4 a sub work order (packet) line.
    /// </summary>
    public enum SalesWorkOrderLineTypes
    {
        PakkeVarer = 4,
    }

    /// <summary>
    /// line_module of a serial/batch number taken on a part line of a work order packet.
    /// </summary>
    public enum SalesWorkOrderPackLineTypes
    {
        PackPartLine = 7,
        PackPartService = 8,
    }

    /// <summary>
    /// line_module of a serial/batch number moved to an invoice line.
    /// </summary>
    public enum SalesLineTypesSub
    {
        OrderEntry_WorkOrder = 9,
        Services = 10,
    }

    /// <summary>
    /// The module an invoice is made from (create_invoice_from_module's eFromModule; 4 a work order).
    /// </summary>
    public enum Faktura_linje_type
    {
        From_work_order = 4,
        WorkOrder = From_work_order,
        CashInvoice = 5,
    }

    /// <summary>
    /// The _from_module of create_inven_transactions_from_order_lines: 0 an order line, as a
    /// work order line is booked.
    /// </summary>
    public enum Faktura_linje_cou
    {
        WorkOrderLine = 0,
    }
}
