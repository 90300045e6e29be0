using System;

namespace Landaro.Functions
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Danish day name of the date (mandag ... søndag).
        /// </summary>
        public static string GetDayNameThisDateDanish(DateTime thisDate)
        {
            return ToolLib.DatesClass.GetDayNameThisDateDanish(thisDate);
        }
    }
}
