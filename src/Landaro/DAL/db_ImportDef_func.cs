/*
 * A static entry point that wraps db_ImportDef in a using block and forwards the update to it. It
 * adds a catch for exceptions other than SqlException, logs them by email, and reduces every
 * failure to a false return.
 */
using System;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no state. The static method is the only member that does any work.
    /// </summary>
    public class db_ImportDef_func
    {

        /// <summary>
        /// # Constructor
        /// </summary>
        public db_ImportDef_func() { /* THE CONSTRUCTOR */ }


        /// <summary>
        /// UpdateImportDef_CustomSettings
        /// </summary>
        /// <param name="Xml_string"></param>
        /// <param name="ImportProfil_Id"></param>
        /// <param name="cn"></param>
        /// <returns></returns>
        public static bool UpdateImportDef_CustomSettings(string Xml_string, int ImportProfil_Id, SqlConnection cn)
        {
            // value bool
            bool returnValue = false;

            // Using				
            using (db_ImportDef mydal = new db_ImportDef())
            {
                // TryCatch
                try
                {
                    // A SqlException is already caught inside the call and returns false. Any
                    // other exception lands in the catch below.
                    returnValue = mydal.UpdateImportDef_CustomSettings(Xml_string, ImportProfil_Id, cn);
                }
                catch (Exception exs)
                {
                    // After this log entry returnValue keeps its initial false.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_ImportDef_func.cs UpdateImportDef_CustomSettings (#DBCall)", exs, "");
                }
            }
            // False is returned both when no update could be made and when an exception was
            // caught. A statement that updates zero rows still returns true.
            return returnValue;
        }//## UpdateImportDef_CustomSettings



    }//##
}
