// Classes that the parts' using directives name (using static, aliases) and no file held.
// The pieces use no member of them.
namespace Landaro.DAL
{
    public static class api_functions { }
    public static class db_application_users_func { }
    public static class db_globale_func { }
}

namespace Landaro.DAL.EntityHelper.Users
{
    public class User { }
}

namespace Landaro.DAL.LinqCreatedSql
{
    public class DB_LANDARODataContext { }
}
