using System.Collections.Generic;
using System.Data;
using System.Linq;
using static Landaro.Utilities.Enities.landaro_business_class;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        /// <summary>
        /// One LandaroAppUsers per row of an AppUsers table (id, login name, name, role).
        /// </summary>
        public static List<LandaroAppUsers> make_appuser_list_from_table(DataTable dt_table)
        {
            return (from DataRow row in dt_table.AsEnumerable()
                    select new LandaroAppUsers()
                    {
                        Id = row.Field<int?>("Id") ?? default(int),
                        Loginname = row.Field<string>("Loginname"),
                        Name = row.Field<string>("Name"),
                        UserRole = row.Field<string>("UserRole"),
                    }).ToList();
        }
    }
}
