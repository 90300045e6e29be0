/*
 * Loads one inventory journal's settings by id into an object. The constructor fills in defaults,
 * queries the journal through a db_conn and, when a row comes back, parses each column from its
 * text form into a field. The properties then read or overwrite those fields in memory only, and
 * nothing here writes them back to the database.
 */
using System;
using Landaro.DAL;

namespace Landaro.Vare {
    public class inventory_journal_ {
        private string _JourName;
        private string _UserName;
        private bool _InUse;
        private bool _Keep;
        private DateTime _LastBookedDate;
        private bool _Auto_F5;
        private int _annex_no_current;
        private int _annex_no_min;
        private int _annex_no_max;

        /// <summary>
        /// If no row matches the id, the object keeps the defaults below, with LastBookedDate left
        /// at DateTime.MinValue.
        /// </summary>
        public inventory_journal_(int _id) {
            _JourName = "";
            _UserName = "";
            _InUse = false;
            _Keep = false;
            _Auto_F5 = true;
            _annex_no_current = 0;
            _annex_no_min = 0;
            _annex_no_max = 0;

            // The using block disposes the connection once the row has been read, and the
            // properties only touch fields, so they need no open connection.
            using (db_conn conn = new db_conn()) {
                System.Data.DataTable dt = db_inven_journal_func.get_inven_journal_name_by_id(conn.da, _id);
                // Only the first row is used if the query returns several.
                if (dt.Rows.Count > 0) {
                    _JourName = dt.Rows[0]["JourName"].ToString();
                    _UserName = dt.Rows[0]["UserName"].ToString();
                    // TryParse writes false or zero to its out field when the text does not parse,
                    // so an unreadable column replaces the default rather than keeping it.
                    Boolean.TryParse(dt.Rows[0]["InUse"].ToString(), out _InUse);
                    Boolean.TryParse(dt.Rows[0]["Keep"].ToString(), out _Keep);
                    DateTime.TryParse(dt.Rows[0]["LastBookedDate"].ToString(), out _LastBookedDate);
                    // Only a non-empty Auto_F5 value is parsed, so a blank column keeps the true
                    // default, while unparseable non-empty text still sets it to false.
                    if (!String.IsNullOrEmpty(dt.Rows[0]["Auto_F5"].ToString())) Boolean.TryParse(dt.Rows[0]["Auto_F5"].ToString(), out _Auto_F5);
                    Int32.TryParse(dt.Rows[0]["annex_no_current"].ToString(), out _annex_no_current);
                    Int32.TryParse(dt.Rows[0]["annex_no_min"].ToString(), out _annex_no_min);
                    Int32.TryParse(dt.Rows[0]["annex_no_max"].ToString(), out _annex_no_max);
                }
            }
        }

        public string JourName {
            set { _JourName = value; }
            get { return _JourName; }
        }

        public string UserName {
            set { _UserName = value; }
            get { return _UserName; }
        }

        public Boolean InUse {
            set { _InUse = value; }
            get { return _InUse; }
        }
        public Boolean Keep {
            set { _Keep = value; }
            get { return _Keep; }
        }


        public DateTime LastBookedDate {
            set { _LastBookedDate = value; }
            get { return _LastBookedDate; }
        }

        public Boolean Auto_F5 {
            set { _Auto_F5 = value; }
            get { return _Auto_F5; }
        }

        public int annex_current {
            set { _annex_no_current = value; }
            get { return _annex_no_current; }
        }
        public int annex_min {
            set { _annex_no_min = value; }
            get { return _annex_no_min; }
        }

        public int annex_max {
            set { _annex_no_max = value; }
            get { return _annex_no_max; }
        }
    }
}
