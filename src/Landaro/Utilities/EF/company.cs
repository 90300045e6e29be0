/*
 * Holds a company row with an int id, a company Guid, an api_key Guid and a name.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class company
    {
        public int id { get; set; }
        public Guid company_id { get; set; }
        public Guid api_key { get; set; }
        public string name { get; set; }
    }
}
