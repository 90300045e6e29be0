/*
 * Plain in-memory holder for version information, with no mapping attributes. Every property is
 * backed by a private field whose initializer gives it a non-null default, so a new instance
 * starts with empty strings, zeros and false flags, and with the construction day as last_update.
 */
using System;

namespace Landaro.Utilities.Enities
{
    public class db_version_record
    {
        private string _version = "";
        /// <summary>
        /// DateTime.Today already has a zero time of day, so the extra .Date leaves the value
        /// unchanged; the date is fixed when the instance is built.
        /// </summary>
        private DateTime _last_update = DateTime.Today.Date;
        private int _version_col_1 = 0;
        private int _version_col_2 = 0;
        private int _version_col_3 = 0;
        private int _version_col_4 = 0;
        private string _version_update_from = "";
        private string _version_db = "";
        private bool _app_update_has_run = false;
        private bool _app_update_is_running = false;
        public string version { get { return _version; } set { _version = value; } }
        public DateTime last_update { get { return _last_update; } set { _last_update = value; } }
        public int version_col_1 { get { return _version_col_1; } set { _version_col_1 = value; } }
        public int version_col_2 { get { return _version_col_2; } set { _version_col_2 = value; } }
        public int version_col_3 { get { return _version_col_3; } set { _version_col_3 = value; } }
        public int version_col_4 { get { return _version_col_4; } set { _version_col_4 = value; } }
        public string version_update_from { get { return _version_update_from; } set { _version_update_from = value; } }
        public string version_db { get { return _version_db; } set { _version_db = value; } }
        public bool app_update_has_run { get { return _app_update_has_run; } set { _app_update_has_run = value; } }
        public bool app_update_is_running { get { return _app_update_is_running; } set { _app_update_is_running = value; } }

    }
}
