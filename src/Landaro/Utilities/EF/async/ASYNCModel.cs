namespace Landaro.Utilities.EF.async
{
    // Named by the purchase posting's using static line; no member of it is called.
    public static class ASYNCModel
    {
    }
}
