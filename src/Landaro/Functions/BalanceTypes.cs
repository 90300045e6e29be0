namespace Landaro.Functions
{
    /// <summary>
    /// The balance reports that PromptPrint_balance offers; the value is the row index in its list.
    /// </summary>
    public enum BalanceTypes
    {
        Bank = 0
    }
}
