namespace ToolLib
{
    /// <summary>
    /// The months by their calendar number, as DatesClass and its callers cast them ((Month)date.Month).
    /// </summary>
    public enum Month
    {
        January = 1, February, March, April, May, June, July, August, September, October, November, December
    }
}
