/*
 * Record for one project status from the API. Unlike most records here, is_custom is a bool and
 * modified a nullable DateTime, so their JSON values must convert to those types.
 */
using System;

namespace Landaro.ThirdParty.Apacta
{
    public class get_status_list
    {
        public string id { get; set; }
        public string created_by_id { get; set; }
        public string project_status_type_id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string identifier { get; set; }
        public bool is_custom { get; set; }
        public string deleted { get; set; }
        public string created { get; set; }
        public DateTime? modified { get; set; }
    }

}
