namespace Landaro.DAL
{
    /// <summary>
    /// The system journal functions under the name part of the code uses (db_system_kladde_func).
    /// The calls without an adapter open their own db_conn for the one call.
    /// </summary>
    public class DBSysKladdeFunc : db_system_kladde_func
    {
        public static System.Data.DataTable GetSysKladde() { using (db_conn c = new db_conn("DBSysKladdeFunc.GetSysKladde")) return GetSysKladde(c.da); }

        public static System.Data.DataTable DeleteSysKladde() { using (db_conn c = new db_conn("DBSysKladdeFunc.DeleteSysKladde")) return DeleteSysKladde(c.da); }

        public static bool SysKladdeInBlance() { using (db_conn c = new db_conn("DBSysKladdeFunc.SysKladdeInBlance")) return SysKladdeInBlance(c.da); }

        public static string ReturnSysKladdeInBlance() { using (db_conn c = new db_conn("DBSysKladdeFunc.ReturnSysKladdeInBlance")) return ReturnSysKladdeInBlance(c.da); }

        public static System.Data.DataTable GetSysKladdeSales() { using (db_conn c = new db_conn("DBSysKladdeFunc.GetSysKladdeSales")) return GetSysKladdeSales(c.da); }

        public static System.Data.DataTable DeleteSysKladdeSales() { using (db_conn c = new db_conn("DBSysKladdeFunc.DeleteSysKladdeSales")) return DeleteSysKladdeSales(c.da); }

        public static bool SysKladdeInBlanceSales() { using (db_conn c = new db_conn("DBSysKladdeFunc.SysKladdeInBlanceSales")) return SysKladdeInBlanceSales(c.da); }
    }
}
