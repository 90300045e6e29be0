namespace Landaro.Shared_forms
{
    /// <summary>
    /// Values shared by the order forms.
    /// </summary>
    public static class Globals
    {
        /// <summary>A line type or price that is not set yet.</summary>
        public const int PriceNulvalue = -1;
    }
}
