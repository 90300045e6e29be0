/*
 * Holds a company row with an int id, a name and an optional Guid.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class Companies
    {
        public int id { get; set; }
        public string NAME { get; set; }
        public Guid? guid { get; set; }
    }
}
