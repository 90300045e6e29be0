namespace Landaro.Utilities.EF.SELECT
{
    // Named by the purchase posting's using static line; no member of it is called.
    public static class SELECTModel
    {
    }
}
