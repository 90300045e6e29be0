namespace Landaro.Utilities
{
    // Named by the work order's using static lines; no member of them is called.
    public static class LandaroControls
    {
    }

    public static class GridFunctions
    {
    }

    public static class Version_info
    {
    }
}
