/*
 * Holds one customer row. It has no int id, only the customer_id and company_id Guids.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class customers
    {
        public Guid customer_id { get; set; }
        public Guid company_id { get; set; }
        public string customer_no { get; set; }
        public string customer_name { get; set; }
    }
}
