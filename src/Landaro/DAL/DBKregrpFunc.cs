/*
 * Static wrappers that create a DBKregrp for a single call, dispose it through using, and turn any
 * exception into an empty DataTable.
 */
using System;
using System.Data;

namespace Landaro.DAL
{
    public class DBKregrpFunc
    {
        public static DataTable GetKreditorGrupper()
        {
            DataTable objDt = new DataTable();
            using (DBKregrp objDBKREGRP = new DBKregrp())
            {
                try
                {
                    objDt = objDBKREGRP.GetKreditorGrupper();
                }
                catch (Exception ex)
                {
                    // The message is only kept in a local, so a failed read reaches the caller as
                    // the empty table created above.
                    string xx = ex.Message;
                }

            }//using


            return objDt;
        }
        public static DataTable GetKreditorGruppe(int gruppe)
        {
            DataTable objDt = new DataTable();
            using (DBKregrp objDBKREGRP = new DBKregrp())
            {
                try
                {
                    objDt = objDBKREGRP.GetKreditorGruppe(gruppe);

                }
                catch (Exception ex)
                {
                    string xx = ex.Message;
                }

            }//using

            return objDt;
        }
    }
}
