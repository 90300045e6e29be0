namespace Landaro.Functions
{
    /// <summary>
    /// The shared public functions that screens take in with "using static"; none of them is
    /// called yet.
    /// </summary>
    public static class @public
    {
    }
}
