namespace Landaro.Utilities
{
    /// <summary>
    /// Sales document types as stored in BilagsType; the names are also the number series names.
    /// </summary>
    public enum SalesBilagType
    {
        Salgsordre = 2,
        Salgsfaktura = 4,
    }

    /// <summary>The number series type of the sales series.</summary>
    public enum SalesBilagstype
    {
        Salg,
    }

    /// <summary>Sales document types by which a received document is looked up (FAKHVD_TMP.BilagsType).</summary>
    public static class Unit
    {
        public enum tns { OrderRecived = 2 }
    }

    /// <summary>The sales document type that Sales_overview is opened with (BilagsType, 4 is an invoice).</summary>
    public enum SalesVisitEnum { SalesInvoice = 4 }

    /// <summary>The work order type (OPGHVD.BilagsType) a work order is created with from another module.</summary>
    public enum WorkorderTab { None = 0 }

    /// <summary>The report group (ReportGroup of the report table) a document prints from; sales documents are group 1.</summary>
    public enum OperatingEnvironment { Salg = 1 }

    /// <summary>Line types as the sales order line type list shows them, by name (values as FakturaLineTypes).</summary>
    public enum LandaroLinjeTypeText { Tekst = 0, Vare = 1, Finans = 2 }

    /// <summary>Values of FAKLIN_TMP.line_type_more.</summary>
    public enum SalesLineTypes_more
    {
        PriceRegulationLine = 1,
        Udlaeg = 2,
    }
}
