namespace Landaro.Utilities
{
    /// <summary>A customer ledger posting: the same fields as a supplier posting (KreditorPost).</summary>
    public class DebitorPost : KreditorPost
    {
    }
}
