/*
 * Plain data holders for variant categories, groups, types and values, plus records that tie them
 * together by id. variant_categorie_groups pairs a categorie_id with a group_id,
 * variant_group_values pairs a group_id with a value_id, and variant_categorie_group_values
 * carries all three along with a default flag and an item number. Value ids are long while the
 * other ids are int, and every link field is nullable, so a link record can have a side unset.
 * None of the classes holds logic or checks that the ids refer to existing records.
 */
using System;
using System.Data.Linq;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;


namespace Landaro.Utilities.Enities
{
    // Variants
    public class variants
    {
        public class variant_categories
        {
            public int id { get; set; }
            public int Company { get; set; }
            public int type { get; set; }
            public string categorie_name { get; set; }
            public DateTime? c_date { get; set; }
            public int? c_by { get; set; }
            public DateTime? m_date { get; set; }
            public int? m_by { get; set; }
        }

        /// <summary>
        /// variant_type_id is nullable, so a group may be tied to no type.
        /// </summary>
        public class variant_groups
        {
            public int id { get; set; }
            public int Company { get; set; }
            public int type { get; set; }
            public string group_name { get; set; }
            public int? variant_type_id { get; set; }
            public DateTime? c_date { get; set; }
            public int? c_by { get; set; }
            public DateTime? m_date { get; set; }
            public int? m_by { get; set; }
        }

        /// <summary>
        /// Unlike in categories and groups, Company is nullable here, and type_parrent_id is an
        /// int? that can be left empty.
        /// </summary>
        public class variant_types
        {
            public int id { get; set; }
            public int? Company { get; set; }
            public int type { get; set; }
            public string type_name { get; set; }
            public int? type_parrent_id { get; set; }
            public DateTime? c_date { get; set; }
            public int? c_by { get; set; }
            public DateTime? m_date { get; set; }
            public int? m_by { get; set; }
        }

        public class variant_values
        {
            /// <summary>
            /// The id is long, so the value_id fields in the link classes are long? to hold it.
            /// </summary>
            public long id { get; set; }
            public int? Company { get; set; }
            public int type { get; set; }
            public string variant_value { get; set; }
            public int? position { get; set; }
            public int? variant_type_id { get; set; }
            public DateTime? c_date { get; set; }
            public int? c_by { get; set; }
            public DateTime? m_date { get; set; }
            public int? m_by { get; set; }
        }

        public class variant_categorie_groups
        {
            public int id { get; set; }
            public int? Company { get; set; }
            public int type { get; set; }
            public int? categorie_id { get; set; }
            public int? group_id { get; set; }
            public int? position { get; set; }
            public DateTime? c_date { get; set; }
            public int? c_by { get; set; }
            public DateTime? m_date { get; set; }
            public int? m_by { get; set; }
            public int? variant_type_id { get; set; }
        }

        public class variant_group_values
        {
            public int id { get; set; }
            public int? Company { get; set; }
            public int type { get; set; }
            public int? group_id { get; set; }
            public long? value_id { get; set; }
            public int? position { get; set; }
            public DateTime? c_date { get; set; }
            public int? c_by { get; set; }
            public DateTime? m_date { get; set; }
            public int? m_by { get; set; }
            public int? variant_type_id { get; set; }
        }

        /// <summary>
        /// Repeats the fields of the two link classes above and adds default_value and item_no; its
        /// id is long, like the id of variant_values.
        /// </summary>
        public class variant_categorie_group_values
        {
            public long id { get; set; }
            public int? Company { get; set; }
            public int type { get; set; }
            public int? categorie_id { get; set; }
            public int? group_id { get; set; }
            public long? value_id { get; set; }
            public int? position { get; set; }
            public DateTime? c_date { get; set; }
            public int? c_by { get; set; }
            public DateTime? m_date { get; set; }
            public int? m_by { get; set; }
            public int? variant_type_id { get; set; }
            /// <summary>
            /// Not nullable, so it reads false until set.
            /// </summary>
            public bool default_value { get; set; }
            public string item_no { get; set; }
        }

        /// <summary>
        /// A value's text as edited by the user, held until it is saved.
        /// </summary>
        public class variant_values_edit_tmp
        {
            /// <summary>
            /// Carries only the id and the text, matching the id and variant_value of
            /// variant_values.
            /// </summary>
            public long id { get; set; }
            public string variant_value { get; set; }
        }

    }
}
