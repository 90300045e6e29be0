/*
 * Holds one sample of process figures as auto-properties. The sizes, counts, delta and cpu value
 * are plain Int32, so fractions must be rounded or cut before they are stored. company is the only
 * nullable field.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class LandaroLogMemory
    {
        public int id { get; set; }
        public DateTime logged_at { get; set; }
        public Int32 process_id { get; set; }
        public DateTime process_start_time { get; set; }
        public string action_name { get; set; }
        public Int32 private_mb { get; set; }
        public Int32 gc_heap_mb { get; set; }
        public Int32 handle_count { get; set; }
        public Int32 thread_count { get; set; }
        public Int32 mdi_form_count { get; set; }
        /// <summary>
        /// delta_mb is a signed Int32, so it can hold a negative change.
        /// </summary>
        public Int32 delta_mb { get; set; }
        public Int32 cpu_procent { get; set; }
        public string tags { get; set; }
        public int? company { get; set; }
    }

}
