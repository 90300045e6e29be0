/*
 * Holds one work order with Guid ids, an optional workorder_no, text fields, and both a closed
 * flag and an int status; nothing here keeps closed and status consistent.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class workorders
    {
        public int id { get; set; }
        public Guid workorder_id { get; set; }
        public Guid company_id { get; set; }
        public int? workorder_no { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public string customer_no { get; set; }
        public string customer_name { get; set; }
        public bool closed { get; set; }
        public int status { get; set; }
    }
}
