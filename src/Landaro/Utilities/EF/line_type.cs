namespace Landaro.Utilities.EF
{
    /// <summary>
    /// line_type of InvenJourEntries: a line of a stock journal made from a count (as
    /// Inven_jour_entries_line_action.Counting).
    /// </summary>
    public enum line_type
    {
        InvenJournal = 2,
    }
}
