using System;

namespace Landaro.DAL
{
    public class DBStandFunc
    {
        /// <summary>
        /// Returns false when the stand is missing; exceptions from the query are rethrown to the
        /// caller.
        /// </summary>
        public static Boolean StandFindes(int standnr)
        {
            Boolean findes = false;
            using (DBStand gtps4301 = new DBStand())
            {
                try
                {
                    findes = gtps4301.StandFindes(standnr);
                }
                catch (Exception ex)
                {
                    string a = ex.Message;
                    throw;
                }
            }
            return findes;
        }
    }
}
