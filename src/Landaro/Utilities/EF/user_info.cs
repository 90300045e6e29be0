/*
 * Holds one string field_value tagged with Company, AppUsers_id, form_name and form_field, plus a
 * long id.
 */
namespace Landaro.Utilities.EF
{
    public class user_info
    {
        public long id { get; set; }
        public int Company { get; set; }
        public int AppUsers_id { get; set; }
        public string form_name { get; set; }
        public string form_field { get; set; }
        public string field_value { get; set; }
    }
}
