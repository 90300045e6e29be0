namespace Landaro.DAL
{
    /// <summary>The sales document functions under the name part of the code uses (db_salgsbilag_func).</summary>
    public class DBSalgsbilagFunc : db_salgsbilag_func
    {
    }
}
