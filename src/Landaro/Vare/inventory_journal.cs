/*
 * Loads one inventory journal record by id from the database into private fields when constructed,
 * then exposes each field through a plain get/set property. The setters change only the in-memory
 * values.
 */
using System;
using Landaro.DAL;
using System.Data;

 




namespace Landaro.Vare
{
    public class inventory_journal
    {
        #region Fields
        string _JourName;
        string _UserName;
        bool _InUse;
        bool _Keep;
        DateTime _LastBookedDate;

        bool    _Auto_F5;
        int     _annex_no_current;
        int     _annex_no_min;
        int     _annex_no_max;
        
        #endregion

        /// <summary>
        /// Opens a db_conn inside a using block so it is disposed once the single lookup finishes.
        /// If no row matches the id, every field keeps its default below.
        /// </summary>
        public inventory_journal(int _id)
        {
            // Initializing fields
            _JourName = "";
            _UserName = "";
            _InUse = false;
            _Keep = false;
            // Auto_F5 defaults to true and stays true when the column is empty or no row is found.
            _Auto_F5 = true;
            _annex_no_current = 0;
            _annex_no_min = 0;
            _annex_no_max = 0;

            using (db_conn cn = new db_conn())
            {
                DataTable dt = db_inven_journal_func.get_inven_journal_name_by_id(cn.da, _id);
                // Only the first returned row is read, and any further rows are ignored.
                if (dt.Rows.Count != 0)
                {
                    _JourName = dt.Rows[0]["JourName"].ToString();
                    _UserName = dt.Rows[0]["UserName"].ToString();
                    // A failed TryParse writes false, 0 or DateTime.MinValue into its field rather
                    // than keeping the initial value set above.
                    bool.TryParse(dt.Rows[0]["InUse"].ToString(), out _InUse);
                    bool.TryParse(dt.Rows[0]["Keep"].ToString(), out _Keep);
                    // _LastBookedDate has no explicit initial value, so it is DateTime.MinValue
                    // when no row matches or the text does not parse.
                    DateTime.TryParse(dt.Rows[0]["LastBookedDate"].ToString(), out _LastBookedDate);
                    // The empty check keeps the true default for a blank column, but unparsable
                    // text such as "x" still sets Auto_F5 to false.
                    if (!String.IsNullOrEmpty(dt.Rows[0]["Auto_F5"].ToString())) bool.TryParse(dt.Rows[0]["Auto_F5"].ToString(), out _Auto_F5);
                    Int32.TryParse(dt.Rows[0]["annex_no_current"].ToString(), out _annex_no_current);
                    Int32.TryParse(dt.Rows[0]["annex_no_min"].ToString(), out _annex_no_min);
                    Int32.TryParse(dt.Rows[0]["annex_no_max"].ToString(), out _annex_no_max);
                }
            }

        }

        public string JourName
        {
            set { _JourName = value; }
            get { return _JourName; }
        }

        public string UserName
        {
            set { _UserName = value; }
            get { return _UserName; }
        }
        public bool InUse
        {
            set { _InUse = value; }
            get { return _InUse; }
        }
        public bool Keep
        {
            set { _Keep = value; }
            get { return _Keep; }
        }
        public DateTime LastBookedDate
        {
            set { _LastBookedDate = value; }
            get { return _LastBookedDate; }
        }
        public bool Auto_F5
        {
            set { _Auto_F5 = value; }
            get { return _Auto_F5; }
        }

        public int annex_current
        {
            set { _annex_no_current = value; }
            get { return _annex_no_current; }
        }

        public int annex_min
        {
            set { _annex_no_min = value; }
            get { return _annex_no_min; }
        }

        public int annex_max
        {
            set { _annex_no_max = value; }
            get { return _annex_no_max; }
        }
    }
}
