namespace GlobalFormLib
{
    // Named by the work order's using static lines; no member of them is called.
    public static class GL_CustomerMyCompany_Functions
    {
    }

    public static class GL_InventoryFunctions
    {
    }

    public static class GL_ItemFunctions
    {
    }
}
