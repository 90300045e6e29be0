namespace NorraRix
{
    /// <summary>
    /// Database functions for the tax options and rates of the journals.
    /// </summary>
    public static class TaxOptionsAndRatesFuncDB
    {
    }
}
