/*
 * Holds one session with Guid links and start and end times; unlike in workhours, workorder_id is
 * a non-nullable Guid here, hourtype_id stays nullable, and unset times read as DateTime.MinValue.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class worksessions
    {
        public int id { get; set; }
        public Guid session_id { get; set; }
        public Guid company_id { get; set; }
        public Guid employee_id { get; set; }
        public Guid clocking_id { get; set; }
        public Guid workorder_id { get; set; }
        public DateTime start_time { get; set; }
        public DateTime end_time { get; set; }
        public bool seen { get; set; }
        public Guid? hourtype_id { get; set; }
        public string user_comment { get; set; }
    }
}
