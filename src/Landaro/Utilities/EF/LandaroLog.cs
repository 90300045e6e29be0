/*
 * Holds one log row. date, company and userid are non-nullable, so each row always has a value in
 * them, while module is the only optional number.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class LandaroLog
    {
        public int id { get; set; }
        public DateTime date { get; set; }
        public int company { get; set; }
        public int userid { get; set; }
        public string username { get; set; }
        public int? module { get; set; }
        public string form { get; set; }
        public string description { get; set; }
        public string version { get; set; }
        public string machine { get; set; }
    }
}
