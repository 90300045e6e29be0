namespace Landaro.Utilities
{
    /// <summary>
    /// Document types (BilagsType) that a work order number is drawn for from the number series.
    /// </summary>
    public enum NummerSerieType
    {
        Salgsfaktura = 0,
        Salgsordre = 1,
        Tilbud = 2,
        Serviceordre = 3,
        Reklamation = 4,
        Workorder = 5,
    }
}
