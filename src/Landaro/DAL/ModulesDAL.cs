/*
 * Loads every row of Module_Items into a DataTable, ordered by Module_Id, ModuleGroup_Id and
 * ModuleItem_Id. All calls share one static clsConnectSqlServer and one static LogFile rooted at
 * the application's base directory. The connection is opened per call and closed in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Landaro.DAL
{
    public class ModulesDAL
    {
        private static Landaro.Utilities.LogFile objWLF = new Landaro.Utilities.LogFile
                (AppDomain.CurrentDomain.BaseDirectory);
        // Create new SQL connection
        private static Landaro.Utilities.Database.clsConnectSqlServer sqlconnect = new Landaro.Utilities.Database.clsConnectSqlServer();

        /// <summary>
        /// Metoden henter alle modulpunkter.
        /// </summary>
        /// <returns></returns>
        public static System.Data.DataTable GetAllModule_Items()
        {
            SqlCommand selectCommand = new SqlCommand();
            string strSQL = @"SELECT * FROM Module_Items ORDER BY Module_Id, ModuleGroup_Id, ModuleItem_Id;";
            SqlDataReader dr = null;
            DataTable dtr = new DataTable();
            try
            {
                //Open SQL Connection
                sqlconnect.connect();
                //Assign connection
                selectCommand.Connection = sqlconnect.sqlCon;
                //Assign Sql Select command
                selectCommand.CommandText = strSQL;
                //Execute
                dr = selectCommand.ExecuteReader();
                // Load reads the reader to its end before the table is returned.
                dtr.Load(dr);
                return dtr;
            }
            catch(Exception ex)
            {
                // On failure the message and the SQL text go to the error file. The table is
                // returned as it stands, empty if the reader was never opened.
                objWLF.WriteToErrorFile("GetCompanyList: " + ex.Message);
                objWLF.WriteToErrorFile(selectCommand.CommandText);
                return dtr;
            }
            finally
            {
                //Close Connection 
                sqlconnect.disConnect();
                //dispose command object
                selectCommand.Dispose();
            }//END  Finally

        }

    }//END Public Class
}
