/*
 * Entity for a Departments row: a required id and Company, a name, and nullable creation and
 * modification dates and user ids that this class never fills in itself.
 */
namespace Landaro.Utilities.EF
{
    using System;
    
    public partial class Departments
    {
        public int id { get; set; }
        public int Company { get; set; }
        public string name { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
        public Nullable<int> m_by { get; set; }
    }
}
