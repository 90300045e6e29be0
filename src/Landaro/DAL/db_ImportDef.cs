/*
 * Writes an XML settings string into the CustomSettings column of one ImportDef row, identified by
 * the active company and a profile id. The caller supplies an already-open connection. Only
 * SqlException is caught here; it is logged through Log_files.Error_log_email and the method
 * returns false. The IDisposable members have empty bodies, which lets the class be used in a
 * using block.
 */
using System;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no fields. Dispose and the finalizer have empty bodies.
    /// </summary>
    public class db_ImportDef : IDisposable
    {

        /// <summary>
        /// # Constructor
        /// </summary>
        public db_ImportDef() { /* THE CONSTRUCTOR */ }




        /// <summary>
        /// UpdateImportDef_CustomSettings
        /// </summary>
        /// <param name="Xml_string"></param>
        /// <param name="ImportProfil_Id"></param>
        /// <param name="cn"></param>
        /// <returns></returns>
        public bool UpdateImportDef_CustomSettings(string Xml_string, int ImportProfil_Id, SqlConnection cn)
        {
            // value bool
            bool returnValue = false;

            // The WHERE clause limits the update to the active company, so a profile id that
            // belongs to another company matches no row.
            string sql =
                         " UPDATE [ImportDef] " +
                         " SET " +
                         "[CustomSettings] = @Xml_string " +
                         "WHERE[Company] = @Company AND [Id] = @ImportProfil_Id";


            // Create SQL command
            SqlCommand cmd = new SqlCommand(sql, cn);

            // The SQL text refers to @Xml_string and binds its value through this parameter.
            SqlParameter param_xml_string = cmd.Parameters.Add("@xml_string", System.Data.SqlDbType.NVarChar);
            param_xml_string.Direction = System.Data.ParameterDirection.Input;
            param_xml_string.Value = Xml_string;

            SqlParameter param_Company = cmd.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            param_Company.Direction = System.Data.ParameterDirection.Input;
            // The company is always taken from GlobalVar.ActiveId, not from the caller.
            param_Company.Value = GlobalVar.ActiveId;

            SqlParameter param_import_definition_id = cmd.Parameters.Add("@ImportProfil_Id", System.Data.SqlDbType.Int);
            param_import_definition_id.Direction = System.Data.ParameterDirection.Input;
            param_import_definition_id.Value = ImportProfil_Id;



            // Try catch
            try
            {
                // The connection must already be open, because the method never opens it.
                cmd.Connection = cn;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException exs)
            {
                // The log key is the current time with "/" and spaces changed to "_" and ":"
                // removed. For example, "4:05:06 PM" becomes "40506_PM".
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_ImportDef.cs UpdateImportDef_CustomSettings() (#FULL)", exs, "");
                return false;
            }

        }







        /// <summary>
        /// C#.NET IDisposable interface
        /// C#.NET IDisposable Implementation
        /// </summary>
        /// <see cref="http://msdn.microsoft.com/en-us/library/b1yfkh5e(v=vs.100).aspx"/>
        /// <see cref="http://msdn.microsoft.com/en-us/library/ms244737%28v=vs.85%29.aspx"/>        
        /// <see cref="http://msdn.microsoft.com/en-us/library/System.IDisposable.aspx"/>
        protected void Dispose(bool disposing)
        {
        }//## Dispose




        /// <summary>
        /// Has an empty body, so a using block around this class releases nothing.
        /// </summary>
        public void Dispose()
        {
        }//## Dispose


        /// <summary>
        /// Destructor
        /// </summary>
        ~db_ImportDef() { Dispose(false); }






    }//## 
}
