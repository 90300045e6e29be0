namespace Landaro.Parameters
{
    /// <summary>
    /// The document scan / e-invoice providers that company_settings.doc_scan_provider lists,
    /// comma separated, by these names.
    /// </summary>
    public enum eLogisticComplementersList
    {
        IDSolution,
    }
}
