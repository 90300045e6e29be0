using Landaro.Utilities;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Landaro.DAL
{
    // Åbning af forbindelsen med angivelse af hvor kaldet kommer fra (bruges af data klasserne).
    public partial class DB_ToolBox
    {
        //Åbner databaseforbindelsen og opretter dataadapteren med den efterfølgende SQL streng.
        //camefrom skrives i fejlloggen, og med ShowErrorDialog = false vises ingen fejlbesked;
        //kalderen ser da en forbindelse der ikke er oprettet (da er null).
        public static void Open_DBConnection(String default_sql, ref SqlConnection cn, ref SqlDataAdapter da, string camefrom, bool ShowErrorDialog = true)
        {
            try
            {
                GlobalVar.Open_DBConnection_count += 1;

                cn = new SqlConnection(GlobalVar.ConnectionString);

                cn.Open();

                da = new SqlDataAdapter(default_sql, cn);

                SqlCommandBuilder cb = new SqlCommandBuilder(da);
            }
            catch (Exception ex)
            {
                da = null;
                try
                {
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile("Open_DBConnection (" + camefrom + "): " + ex.Message);
                }
                catch (Exception)
                {
                }

                if (ShowErrorDialog)
                {
                    string mdbMelding = "Der er fejl på forbindelsen til Database.\n\r \n\r(" + ex.Message + ")";

                    MessageBox.Show(mdbMelding, "Database forbindelse", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
