/*
 * Records for time entries and for their types, rates, intervals, unit types and value types,
 * shaped for JSON deserialization. A get_time_entries nests one get_time_entry_type. A
 * get_time_entry_types_values_rates nests a list of get_time_entry_rates and one
 * get_time_entry_value_types. Most fields, including ids, times, timestamps and money amounts, are
 * kept as strings, so callers must parse them before use.
 */
using System.Collections.Generic;

namespace Landaro.ThirdParty.Apacta
{
    public class get_time_entries
    {
        public string id { get; set; }
        public string created_by_id { get; set; }
        public string modified_by_id { get; set; }
        public string user_id { get; set; }
        public string form_id { get; set; }
        public string project_id { get; set; }
        public string time_entry_type_id { get; set; }
        /// <summary>
        /// Start and end are kept as raw strings; callers parse them as needed.
        /// </summary>
        public string from_time { get; set; }
        public string to_time { get; set; }
        /// <summary>
        /// Stored as int, unlike the string time fields beside it.
        /// </summary>
        public int sum { get; set; }
        public bool is_all_day { get; set; }
        public string created { get; set; }
        public string modified { get; set; }
        public string deleted { get; set; }
        /// <summary>
        /// Nested type record; it stays null when the reply omits it.
        /// </summary>
        public get_time_entry_type time_entry_type { get; set; }
    }

    public class get_time_entry_type
    {
        public string id { get; set; }
        public string created_by_id { get; set; }
        public string modified_by_id { get; set; }
        public string company_id { get; set; }
        public string time_entry_interval_id { get; set; }
        public string time_entry_value_type_id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Parsed as bool here, while get_time_entry_types_values_rates keeps the same two fields
        /// as strings.
        /// </summary>
        public bool is_exclusive { get; set; }
        public bool is_absence { get; set; }
        public string created { get; set; }
        public string modified { get; set; }
        public string deleted { get; set; }
    }

    public class get_time_entry_types_values_rates
    {
        public string id { get; set; }
        public string created_by_id { get; set; }
        public string modified_by_id { get; set; }
        public string company_id { get; set; }
        public string time_entry_interval_id { get; set; }
        public string time_entry_value_type_id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Kept as strings here, not as bools as in get_time_entry_type, so the raw JSON text is
        /// preserved.
        /// </summary>
        public string is_exclusive { get; set; }
        public string is_absence { get; set; }
        public string created { get; set; }
        public string modified { get; set; }
        public string deleted { get; set; }
        /// <summary>
        /// Rates attached to this type; null when the reply carries no time_entry_rates.
        /// </summary>
        public List<get_time_entry_rates> time_entry_rates { get; set; }
        /// <summary>
        /// Describes the unit and identifier of this type's values.
        /// </summary>
        public get_time_entry_value_types time_entry_value_type { get; set; }
    }

    public class get_time_entry_rates
    {
        public string id { get; set; }
        public string created_by_id { get; set; }
        public string modified_by_id { get; set; }
        public string company_id { get; set; }
        public string time_entry_type_id { get; set; }
        public string currency_id { get; set; }
        /// <summary>
        /// Both amounts are strings and must be parsed before any arithmetic.
        /// </summary>
        public string amount { get; set; }
        public string selling_amount { get; set; }
        public string created { get; set; }
        public string modified { get; set; }
        public string deleted { get; set; }

    }
    /// <summary>
    /// Element of the time_entry_types list; the same fields as get_time_entry_type.
    /// </summary>
    public class get_time_entry_types : get_time_entry_type
    {
    }

    /// <summary>
    /// Plain id and name pair for a time entry interval.
    /// </summary>
    public class get_time_entry_intervals
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Plain id and name pair for a unit type.
    /// </summary>
    public class get_time_entry_unit_types
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Value type of a time entry type: identifier names it, type is its unit.
    /// </summary>
    public class get_time_entry_value_types
    {
        public string id { get; set; }
        public string name { get; set; }
        public string identifier { get; set; }
        public string type { get; set; }
    }
}
