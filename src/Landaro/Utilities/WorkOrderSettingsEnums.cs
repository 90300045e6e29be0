namespace Landaro.Utilities
{
    /// <summary>
    /// Report type of a report list (get_report_multi_reports): 4 the work order reports.
    /// </summary>
    public enum RepReportType
    {
        ARORDRE = 4,
    }

    /// <summary>
    /// sales_settings.sort_linjes_from_wo: how the lines of an invoice made from a work order are sorted.
    /// </summary>
    public enum SortOrderLines
    {
        NoSorting = 0,
        Date = 1,
        ProdukServiceMessage = 2,
        ServiceProductMessage = 3,
    }

    /// <summary>
    /// The table a row is inserted into by DbFunctionsAll.DoInsert, passed as its first field number.
    /// </summary>
    public enum TableId
    {
        DocumentsLines = 0,
    }

    /// <summary>
    /// vat_code of a work order line: 0 VAT is added to the amount, 1 the amount includes VAT, 2 no VAT.
    /// </summary>
    public enum VatCode
    {
        Udgående = 0,
        Indgående = 1,
        NULmoms = 2,
    }
}
