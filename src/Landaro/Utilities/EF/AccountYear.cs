/*
 * Holds date bounds per Company as auto-properties; all four dates and ClosedYear are nullable, so
 * any of them may be unset.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class AccountYear
    {
        public int Company { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? BookDateStart { get; set; }
        public DateTime? BookDateEnd { get; set; }
        public bool? ClosedYear { get; set; }
    }
}
