using System;
using System.Data.SqlClient;

namespace Landaro.DAL
{
    // Kontrol af en åben forbindelse (bruges ved opstart og af mailkøen før hver runde).
    public partial class DB_ToolBox
    {
        //Sand når forbindelsen svarer på en triviel forespørgsel. En forbindelse der ikke blev
        //oprettet (da eller cn er null) eller som ikke svarer giver falsk; ingen fejlbesked vises.
        public static bool check_database_connection(db_conn conn)
        {
            bool ret = false;
            try
            {
                if (conn != null && conn.cn != null && conn.da != null)
                {
                    using (SqlCommand command = new SqlCommand("SELECT 1", conn.cn))
                    {
                        command.CommandTimeout = 5;
                        object resultObj = command.ExecuteScalar();

                        int result = 0;

                        if (resultObj != null)
                        {
                            Int32.TryParse(resultObj.ToString(), out result);
                        }

                        ret = (result == 1);
                    }
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }
    }
}
