namespace Landaro.Utilities
{
    /// <summary>
    /// Shared static helpers that screens import with "using static"; it holds no members yet,
    /// as no caller uses one.
    /// </summary>
    public static class StaticMethods
    {
    }
}
