/*
 * Holds one row with short and long text per company Guid; active is a plain bool, but
 * default_cause is nullable.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class causes
    {
        public int id { get; set; }
        public Guid cause_id { get; set; }
        public Guid company_id { get; set; }
        public string cause_short { get; set; }
        public string cause_long { get; set; }
        public bool? default_cause { get; set; }
        public bool active { get; set; }
    }
}
