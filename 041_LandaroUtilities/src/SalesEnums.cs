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

    /// <summary>Values of FAKLIN_TMP.line_type_more.</summary>
    public enum SalesLineTypes_more
    {
        PriceRegulationLine = 1,
        Udlaeg = 2,
    }
}
