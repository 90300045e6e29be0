/*
 * Holds one row as auto-properties with no logic; id is a plain int, while user_id, process and
 * company are nullable ints.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class AppUsers_conn
    {
        public int id { get; set; }
        /// <summary>
        /// BrugerID = BrugerID fra Brugeroversigten
        /// </summary>
        public int? user_id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Maskinnavn
        /// </summary>
        public string machine_name { get; set; }
        public int? process { get; set; }
        /// <summary>
        /// c_date and m_date are both nullable, so a row may have neither stamp set.
        /// </summary>
        public DateTime? c_date { get; set; }
        public DateTime? m_date { get; set; }
        public bool? run_bg_tasks { get; set; }
        public int? company { get; set; }
    }
}
