using System;

namespace Landaro.DAL
{
    public class DBStandFunc
    {
        /// <summary>
        /// Returns false both when the stand is missing and when the query throws, because the
        /// exception is swallowed.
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
                }
            }
            return findes;
        }
    }
}
