/*
 * Plain data holder pairing a company Guid with two boolean switches and a work-order status
 * filter string, all freely readable and settable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Landaro.Utilities.EF
{
    public class companysettings
    {
        public int id { get; set; }
        public System.Guid company_id { get; set; }
        public bool show_workorder_nr { get; set; }
        public bool show_user_cause { get; set; }
        public string workorder_status_filter {  get; set; }

        /// <summary>
        /// Sets nothing, so both flags start false and the filter string starts null until
        /// assigned.
        /// </summary>
        public companysettings() { }
    }
}
