/*
 * Holds process-wide settings as static members that other classes read directly, such as the
 * connection string used by clsConnectSqlServer and the master-status flag checked by
 * MasterLiginInfo. It also keeps a shared SQL connection and transaction. Nothing here checks or
 * stores values, so callers must assign them before they are used.
 */
namespace Landaro.Utilities
{
    public class GlobalVar
    {
        #region "MasterInfo Legat info"
            public static class MasterInfo
            {
                public static bool MasterStatus;
            }
        #endregion

        private static string _connectionString;
        private static string _VariantSkilleTegn;
        public static int Open_DBConnection_count = 0;
        public static string _posVersionCertifikat = "";
        private static bool _DataRemote;
        private static string _AppName;
        /// <summary>
        /// Created when the type is first used, but neither opened nor closed here.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection sqlTransactiontrackingConnection = new System.Data.SqlClient.SqlConnection();
        public static System.Data.SqlClient.SqlTransaction Transaction;

        public static bool DataRemote { get { return _DataRemote; } set { _DataRemote = value; } }
        public static string AppName { get { return _AppName; } set { _AppName = value; } }

        public static string ConnectionString 
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        public static string VariantSkilleTegn
        {
            get { return _VariantSkilleTegn; }
            set { _VariantSkilleTegn = value; }
        }
    }
}
