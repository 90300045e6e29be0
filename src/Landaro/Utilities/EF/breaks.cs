/*
 * Holds one row with a start and an end time, Guid links to a clocking, a company and an employee,
 * and a seen flag. Only session_id is nullable.
 */
using System;

namespace Landaro.Utilities.EF
{
    // Pauser
    public class breaks
    {
        public int id { get; set; }
        public Guid break_id { get; set; }
        public Guid clocking_id { get; set; }
        public Guid company_id { get; set; }
        public Guid employee_id { get; set; }
        public DateTime start_time { get; set; }
        public DateTime end_time { get; set; }
        public bool seen { get; set; }
        public Guid? session_id { get; set; }
        
    }
}
