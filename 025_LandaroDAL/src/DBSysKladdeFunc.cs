namespace Landaro.DAL
{
    /// <summary>The system journal functions under the name part of the code uses (db_system_kladde_func).</summary>
    public class DBSysKladdeFunc : db_system_kladde_func
    {
    }
}
