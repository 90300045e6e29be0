/*
 * Plain entity with an id, a company value and a group name.
 */
namespace Landaro.Utilities.EF
{
    public class EmployeeGroups
    {
        public int id { get; set; }
        public int company { get; set; }
        public string group_name { get; set; }
    }
}
