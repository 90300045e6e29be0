namespace NorraRix
{
    /// <summary>
    /// The finance journal start screen: lists the journals, creates a new one or opens the one
    /// picked (KladdeOpretVaelg).
    /// </summary>
    public class SelectJournalEntry : KladdeOpretVaelg
    {
    }
}
