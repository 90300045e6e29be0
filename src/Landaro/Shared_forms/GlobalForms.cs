namespace Landaro.Shared_forms
{
    // Named by the work order's using static line; no member of it is called.
    public static class GlobalForms
    {
    }
}
