namespace Landaro.Globals
{
    /// <summary>
    /// The kind of money moved through the till outside a sale, as LandaroPosPayOut is opened
    /// with it (0 pay-in, 1 pay-out, 2 gift card); the value is the Type of PosPayInOutCauses.
    /// </summary>
    public enum EnumPosPayInOut
    {
        PayInVareSpec = 0,
        PayOut = 1,
        PayInAndet = 2
    }
}
