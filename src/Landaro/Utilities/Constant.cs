namespace Landaro.Utilities
{
    // Shared constants, imported with "using static".
    public static class Constant
    {
    }
}
