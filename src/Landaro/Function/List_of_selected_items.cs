namespace Landaro.Function
{
    /// <summary>
    /// Holds only settable auto-properties with no validation, so the string fields stay null until
    /// assigned.
    /// </summary>
    public class List_of_selected_items
    {
        public int Id{ get; set;}
        public int item_type_id{ get; set;}
        public string item_type_name{ get; set;}
        public string No{get;set;}
        public string Debtor_No{get;set;}
        public string Debtor_Name{get;set;}
        public string Title_type{get;set;}
        public string Description{get;set;}
        /// <summary>
        /// Stored as a string, unlike the integer ids above, so no numeric check happens here.
        /// </summary>
        public string Work_task_lines_Temp_id{get;set;}
    }
}
