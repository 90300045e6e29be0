namespace Landaro.Functions
{
    // Named by the work order's using static lines; no member of them is called.
    public static class JobPadFunc
    {
    }

    public static class WOCalculation
    {
    }
}
