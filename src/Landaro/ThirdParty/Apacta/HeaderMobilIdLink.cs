/*
 * Plain data holders for linking work orders to mobile-app records. The struct pairs a numeric
 * employee id with its mobile-side id string. The class carries an order header, a form line and
 * the ids of both sides.
 */
using System;

namespace Landaro.ThirdParty.Apacta
{
    public struct WO_employees
    {
        public WO_employees(int intValue, string strValue)
        {
            employee_id = intValue;
            employee_mobil_id = strValue;
        }

        public int employee_id { get; private set; }
        public string employee_mobil_id { get; private set; }
    }


    public class HeaderMobilIdLink
    {
        public get_ordre_header OrderDetail { get; set; }
        public get_ordre_line FormDetail { get; set; }

        /// <summary>
        /// String ids default to empty and numeric ids default to zero, so an unset link reads as
        /// blank rather than null.
        /// </summary>
        public string Type { get; set; } = "";

        public int WoId { get; set; } = 0;

        public int WoNo { get; set; } = 0;
        public string WoLineMobilId { get; set; } = "";
        public string WoHeaderMobilId { get; set; } = "";
    }

    public class Enums
    {

    }
}
