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
    }
}
