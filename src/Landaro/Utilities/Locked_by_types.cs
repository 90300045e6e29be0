namespace Landaro.Utilities
{
    /// <summary>
    /// Who holds the lock of a draft order (the LockedBy column holds the number as text, or the
    /// user name when a user has it open).
    /// </summary>
    public enum Locked_by_types
    {
        AutoBook = 0,
    }
}
