/*
 * Holds one time entry with Guid links and a start_time to end_time pair; both times are
 * non-nullable, so an unset one reads as DateTime.MinValue, while workorder_id and hourtype_id may
 * be null.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class workhours
    {
        public int id { get; set; }
        public Guid clocking_id { get; set; }
        public Guid company_id { get; set; }
        public Guid employee_id { get; set; }
        public Guid cause_id { get; set; }
        public DateTime start_time { get; set; }
        public DateTime end_time { get; set; }
        public bool seen { get; set; }
        public string user_comment { get; set; }
        public Guid? workorder_id { get; set; }
        public byte reg_type { get; set; }
        public Guid? hourtype_id { get; set; }
    }
}
