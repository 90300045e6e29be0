namespace Landaro.Shared_forms
{
    /// <summary>
    /// The order list's status comparer: rows sort by OrdreStatus_id, as the sales module's.
    /// </summary>
    class StatusSortComparer_so : Landaro.Salg.StatusSortComparer
    {
    }
}
