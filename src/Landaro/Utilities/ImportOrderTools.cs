namespace Landaro.Utilities
{
    // Order import helpers, imported with "using static".
    public static class ImportOrderTools
    {
    }
}
