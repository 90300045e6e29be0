/*
 * Loads one inventory journal header row from the database into an object, and defines a plain
 * line record for the same journal. The header's constructor opens a db_conn and asks
 * db_inven_journal_func.get_inven_journal_name_by_id for the row with the given id. It then copies
 * each column into a backing field, parsing numbers, flags and the date from their string form.
 * Nothing writes back to the database: the setters only change the in-memory copy.
 * InventoryJournal_Line has no loading code and is filled member by member by whoever builds it.
 */
using System;
using System.Data;
using Landaro.Utilities;

namespace Landaro.DAL.InventoryJournal_ClassLibrary
{
    public class InventoryJournal_Header
    {
        /// <summary>
        /// Stays 0 unless a row is found, because set_settings assigns it only inside the row
        /// check, so a header built for an unknown id reports id 0 rather than the requested id.
        /// </summary>
        private int _id = 0;
        private int _Company = 0;
        private string _JourName = "";
        private string _UserName = "";
        private bool _InUse = false;
        private bool _Standing = true;
        private bool _Keep = false;
        /// <summary>
        /// With no initializer this starts as DateTime.MinValue, and it stays there when no row is
        /// found or the stored value does not parse.
        /// </summary>
        private DateTime _LastBookedDate;
        private bool _Auto_F5 = false;
        private int _annex_no_current = 0;
        private int _annex_no_min = 0;
        private int _annex_no_max = 0;
        private string _unique_guid_tmp = "";
        private bool _data_In = false;
        //
        public InventoryJournal_Header(int Journal_id)
        {
            // Load the account
            set_settings(Journal_id);
        }//public InventoryJournal_Header(int Journal_id)
        //
        private void set_settings(int Journal_id)
        {
            // The connection lives only for the load; the object keeps no link to the database
            // once the constructor returns.
            using (db_conn db = new db_conn())
            {
                DataTable dt = db_inven_journal_func.get_inven_journal_name_by_id(db.da, Journal_id);
                // With no matching row every field keeps its initial value, so the header looks
                // like an empty journal with id 0.
                if (dt.Rows.Count != 0)
                {
                    _id = Journal_id;
                    // Convert.ToString turns a database NULL into an empty string, and TryParse
                    // then writes the type's default through the out argument, so a NULL column
                    // gives 0 or false here whatever the field's initializer was.
                    int.TryParse(Convert.ToString(dt.Rows[0]["Company"]), out _Company);
                    _JourName = Convert.ToString(dt.Rows[0]["JourName"]);
                    _UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                    // bool.TryParse accepts only the words true or false in any letter case; a bit
                    // column read as a Boolean prints as True and parses, while a stored 1 or 0
                    // would give false.
                    bool.TryParse(Convert.ToString(dt.Rows[0]["InUse"]), out _InUse);
                    bool.TryParse(Convert.ToString(dt.Rows[0]["Keep"]), out _Keep);
                    // The string is parsed with the current culture, so it reads back the format
                    // that Convert.ToString produced on the same machine.
                    DateTime.TryParse(Convert.ToString(dt.Rows[0]["LastBookedDate"]), out _LastBookedDate);
                    bool.TryParse(Convert.ToString(dt.Rows[0]["Auto_F5"]), out _Auto_F5);
                    int.TryParse(Convert.ToString(dt.Rows[0]["annex_no_current"]), out _annex_no_current);
                    int.TryParse(Convert.ToString(dt.Rows[0]["annex_no_min"]), out _annex_no_min);
                    int.TryParse(Convert.ToString(dt.Rows[0]["annex_no_max"]), out _annex_no_max);
                    _unique_guid_tmp = Convert.ToString(dt.Rows[0]["unique_guid_tmp"]);
                    bool.TryParse(Convert.ToString(dt.Rows[0]["data_In"]), out _data_In);
                }//if(dt.Rows.Count != 0)
            }//using (db_conn db = new db_conn())
        }//private void set_settings(int Journal_id)
        //
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }//public int id
        //
        public int Company
        {
            get { return _Company; }
            set { _Company = value; }
        }//public int Company
         //
        public string JourName
        {
            get { return _JourName; }
            set { _JourName = value; }
        }//public string JourName
         //
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }//public string UserName
         //
        public bool InUse
        {
            get { return _InUse; }
            set { _InUse = value; }
        }//public bool InUse
         //
        public bool Keep
        {
            get { return _Keep; }
            set { _Keep = value; }
        }//public bool Keep
         //
        public DateTime LastBookedDate
        {
            get { return _LastBookedDate; }
            set { _LastBookedDate = value; }
        }//public DateTime LastBookedDate
         //
        public bool Auto_F5
        {
            get { return _Auto_F5; }
            set { _Auto_F5 = value; }
        }//public bool Auto_F5
         //
        public int annex_no_current
        {
            get { return _annex_no_current; }
            set { _annex_no_current = value; }
        }//public int annex_no_current
         //
        public int annex_min
        {
            // annex_min and annex_max map to the _annex_no_min and _annex_no_max fields, which
            // carry the longer names.
            get { return _annex_no_min; }
            set { _annex_no_min = value; }
        }//public int annex_min
         //
        public int annex_max
        {
            get { return _annex_no_max; }
            set { _annex_no_max = value; }
        }//public int annex_max
         //
        public string unique_guid_tmp
        {
            get { return _unique_guid_tmp; }
            set { _unique_guid_tmp = value; }
        }//public string unique_guid_tmp
         //
        public bool data_In
        {
            get { return _data_In; }
            set { _data_In = value; }
        }//public bool data_In
    }//public class InventoryJournal_Header
    //
    // InventoryJournal_Line
    public class InventoryJournal_Line
    {
        /// <summary>
        /// Every member is an auto-property with no initializer, so strings start null and numbers
        /// start 0 until the builder assigns them, and nothing here ties inven_jour_id to a
        /// header's id.
        /// </summary>
        public int id { get; set; }
        public int Company { get; set; }
        public int inven_jour_id { get; set; }
        public int line_number { get; set; }
        public DateTime dato { get; set; }
        public int line_type { get; set; }
        public int annex_no { get; set; }
        public string item_number { get; set; }
        public string posting_text { get; set; }
        public decimal quantity { get; set; }
        public int location_id { get; set; }
        public decimal amount { get; set; }
        public string currency { get; set; }
        public decimal exchange_rate { get; set; }
        public string vat_code { get; set; }
        public decimal vat_amount { get; set; }
        public decimal amount_total { get; set; }
        public int location_to_id { get; set; }
        public int force_location { get; set; }
    }//public class InventoryJournal_Line
}//namespace Landaro.DAL.InventoryJournal_ClassLibrary
