/*
 * Holds an id and a DateTime is_changed_date, without mapping attributes.
 */
using System;

namespace Landaro.Utilities.Enities
{
    public class App_globale_values_changed
    {
        public int id { get; set; }
        public DateTime is_changed_date { get; set; }
    }
}
