/*
 * Entity for a Dimensioner row: a Company-scoped string Value with an optional Sortering number.
 */
namespace Landaro.Utilities.EF
{
    using System;
    
    public partial class Dimensioner
    {
        public int id { get; set; }
        public int Company { get; set; }
        public string Value { get; set; }
        public Nullable<int> Sortering { get; set; }
    }
}
