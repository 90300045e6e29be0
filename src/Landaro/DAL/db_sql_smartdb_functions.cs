namespace Landaro.DAL
{
    /* SQL functions of the smart database
     * (named by an alias in DataBase_check; no member is called yet)
     * *************/
    public static class db_sql_smartdb_functions
    {
    }
}
