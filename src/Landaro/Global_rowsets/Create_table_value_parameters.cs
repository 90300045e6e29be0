namespace Landaro.Global_rowsets
{
    /// <summary>
    /// Table-valued parameter builders that the customer card imports statically (no member of it is called yet).
    /// </summary>
    public static class Create_table_value_parameters
    {
    }
}
