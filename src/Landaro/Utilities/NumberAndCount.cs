namespace Landaro.Utilities
{
    /// <summary>
    /// Holds a number and a count.
    /// </summary>
    public class NumberAndCount
    {
        /// <summary>
        /// Gets or sets the number.
        /// </summary>
        public string Number { get; set; } = "";
        /// <summary>
        /// Gets or sets the count.
        /// </summary>
        public int Count { get; set; } = 0;
    }
}
