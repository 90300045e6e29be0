/*
 * Plain data holder for one selected item, with integer ids and text fields for type, number,
 * debtor, title type and description, and no behaviour of its own.
 */
using Landaro.DAL;
using System.Data.SqlClient;

namespace Landaro.Functions
{
    public class List_of_selected_items
    {
        public int Id { get; set; }
        public int item_type_id { get; set; }
        public string item_type_name { get; set; }
        public string No{ get; set; }
        public string Debtor_No{ get; set; }
        public string Debtor_Name{ get; set; }
        public string Title_type{ get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Stored as a string, unlike the integer Id and item_type_id.
        /// </summary>
        public string Work_task_lines_Temp_id{ get; set; }
    }

}
