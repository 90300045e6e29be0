namespace Landaro.Utilities
{
    /// <summary>
    /// ConvertDataType's safe conversions called on the value itself.
    /// </summary>
    public static class SafeConvertExtensions
    {
        public static decimal SafeConvertDecimal(this object val) => ConvertDataType.SafeConvertDecimal(val);
        public static int SafeConvertInt(this object val) => ConvertDataType.SafeConvertInt(val);
        public static string SafeConvertString(this object val) => ConvertDataType.SafeConvertString(val);
    }
}
