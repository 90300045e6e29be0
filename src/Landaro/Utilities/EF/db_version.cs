/*
 * Holds one version row, both as a whole string and as four nullable short parts, with flags for
 * an update that has run or is running.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class db_version
    {
        public string version { get; set; }
        public DateTime? last_update { get; set; }
        /// <summary>
        /// The four short parts are stored apart from the version string, and nothing here keeps
        /// the two in step.
        /// </summary>
        public short? version_col_1 { get; set; }
        public short? version_col_2 { get; set; }
        public short? version_col_3 { get; set; }
        public short? version_col_4 { get; set; }
        public string version_update_from { get; set; }
        public string version_db { get; set; }
        public bool? app_update_has_run { get; set; }
        public bool? app_update_is_running { get; set; }
        public string latest_landaro_version { get; set; }
    }
}
