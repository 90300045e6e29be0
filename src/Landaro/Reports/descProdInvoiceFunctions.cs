namespace Landaro.Reports
{
    /// <summary>
    /// State shared with the product description work of the invoice print: running_desc is set while it may run.
    /// </summary>
    public static class descProdInvoiceFunctions
    {
        public static bool running_desc;
    }
}
