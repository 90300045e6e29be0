/*
 * Loads the header settings of one ledger journal from the row that
 * DBKassekladderFunc.GetKladde_Hvd returns for its id and holds them as plain read-write
 * properties. The constructor is the only place that reads the database. The setters change only
 * this object, and nothing here writes the values back. Each column is turned into a typed field
 * with TryParse, and some boolean fields keep a default of true unless their column has a value.
 * When no row comes back, every field keeps its initializer and Id stays 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL.LedgerJournal_ClassLibrary
{
    public class LedgerJournal_Header
    {
        /// <summary>
        /// Set only when the journal id returns a row, so 0 marks a header whose row was not found.
        /// </summary>
        private int _id = 0;
        private String _Kladdenavn = "";
        private String _UserName = "";
        private bool _InUse = false;
        /// <summary>
        /// Standing, UdligningerPopup, Auto_F5 and Auto_F5_MKonto start as true, and set_settings
        /// keeps that default when their column is NULL or empty, because such a value turns into
        /// an empty string.
        /// </summary>
        private bool _Standing = true;
        private bool _Keep = false;
        /// <summary>
        /// Stays DateTime.MinValue if no row is found, and set_settings also sets it to MinValue
        /// when the column is NULL or does not parse, because DateTime.TryParse writes MinValue on
        /// failure.
        /// </summary>
        private DateTime _LastBookedDate;
        private bool _UdligningerPopup = true;
        /// <summary>
        /// The stored MType is never kept: set_settings derives this value from MKonto alone.
        /// </summary>
        private String _MType = "";
        private String _MKonto = "";
        private bool _Auto_F5 = true;
        private bool _external_annex_col = false;
        private bool _manual_number_series = false;
        /// <summary>
        /// Read from the row only when LicenseUtils.ModProjekt is true; otherwise it stays false.
        /// </summary>
        private bool _project = false;
        private bool _post_type_col = false;
        /// <summary>
        /// Filled from the annex_no_current, annex_no_min and annex_no_max columns and exposed as
        /// annex_current, annex_min and annex_max; each is 0 when its column is NULL or not a whole
        /// number.
        /// </summary>
        private int _annex_no_current = 0;
        private int _annex_no_min = 0;
        private int _annex_no_max = 0;
        private bool _Auto_F5_MKonto = true;
        private bool _valuta_col = false;
        private bool _dim_col = false;

        //---------------------------------------------------

        public LedgerJournal_Header(int kladde_id)
        {
            // The settings are loaded once, here; no other member reloads them.
            set_settings(kladde_id);
        }

        private void set_settings(int kladde_id)
        {
            // Only the first row of the result is used. Every column read without a licence check
            // must exist in this DataTable, or the DataRow indexer throws ArgumentException and
            // the constructor fails.
            DataTable _dt_tables = DBKassekladderFunc.GetKladde_Hvd(kladde_id);
            if (_dt_tables.Rows.Count != 0)
            {
                _id = kladde_id;
                _Kladdenavn = _dt_tables.Rows[0]["Kladdenavn"].ToString();
                _UserName = _dt_tables.Rows[0]["UserName"].ToString();
                // bool.TryParse accepts only text such as True or False, in any case. A NULL gives
                // an empty string, and a value such as 1 does not parse; in every failing case the
                // out field is set to false.
                bool.TryParse(_dt_tables.Rows[0]["InUse"].ToString(), out _InUse);

                // The empty check keeps the true default for a NULL column, but a non-empty value
                // that does not parse still sets false. For Standing, an empty column therefore
                // gives true, while 1 gives false.
                if (!String.IsNullOrEmpty(_dt_tables.Rows[0]["Standing"].ToString()))
                    bool.TryParse(_dt_tables.Rows[0]["Standing"].ToString(), out _Standing);

                bool.TryParse(_dt_tables.Rows[0]["Keep"].ToString(), out _Keep);
                // The text form of the column is parsed with the current culture's date rules.
                DateTime.TryParse(_dt_tables.Rows[0]["LastBookedDate"].ToString(), out _LastBookedDate);

                if (!String.IsNullOrEmpty(_dt_tables.Rows[0]["UdligningerPopup"].ToString()))
                    bool.TryParse(_dt_tables.Rows[0]["UdligningerPopup"].ToString(), out _UdligningerPopup);

                _MType = _dt_tables.Rows[0]["MType"].ToString();
                _MKonto = _dt_tables.Rows[0]["MKonto"].ToString();

                // A non-empty offset account makes MType Finans, and an empty one makes it empty,
                // overwriting the value read just above.
                if (String.IsNullOrEmpty(_MKonto))
                    _MType = "";
                else _MType = "Finans";

                if (!String.IsNullOrEmpty(_dt_tables.Rows[0]["Auto_F5"].ToString()))
                    bool.TryParse(_dt_tables.Rows[0]["Auto_F5"].ToString(), out _Auto_F5);

                bool.TryParse(_dt_tables.Rows[0]["external_annex_col"].ToString(), out _external_annex_col);
                bool.TryParse(_dt_tables.Rows[0]["manual_number_series"].ToString(), out _manual_number_series);

                // Without the licence flag the project column is not read at all, so _project
                // stays false even when the row holds true.
                if (LicenseUtils.ModProjekt)
                    bool.TryParse(_dt_tables.Rows[0]["project"].ToString(), out _project);

                bool.TryParse(_dt_tables.Rows[0]["post_type_col"].ToString(), out _post_type_col);

                int.TryParse(_dt_tables.Rows[0]["annex_no_current"].ToString(), out _annex_no_current);
                int.TryParse(_dt_tables.Rows[0]["annex_no_min"].ToString(), out _annex_no_min);
                int.TryParse(_dt_tables.Rows[0]["annex_no_max"].ToString(), out _annex_no_max);

                if (!String.IsNullOrEmpty(_dt_tables.Rows[0]["Auto_F5_MKonto"].ToString()))
                    bool.TryParse(_dt_tables.Rows[0]["Auto_F5_MKonto"].ToString(), out _Auto_F5_MKonto);
                // valuta_col and dim_col already default to false, so these empty checks change
                // nothing: an empty column and a value that does not parse both leave false.
                if (!String.IsNullOrEmpty(_dt_tables.Rows[0]["valuta_col"].ToString()))
                    bool.TryParse(_dt_tables.Rows[0]["valuta_col"].ToString(), out _valuta_col);
                if (!String.IsNullOrEmpty(_dt_tables.Rows[0]["dim_col"].ToString()))
                    bool.TryParse(_dt_tables.Rows[0]["dim_col"].ToString(), out _dim_col);
            }
        }

        /// <summary>
        /// Setting Id changes only this number; it does not fetch another journal's settings.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        //---------------------------------------------------
        public String Kladdenavn
        {
            get { return _Kladdenavn; }
            set { _Kladdenavn = value; }
        }
        //---------------------------------------------------
        public String UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        //---------------------------------------------------
        public bool InUse
        {
            get { return _InUse; }
            set { _InUse = value; }
        }
        //---------------------------------------------------
        public bool Standing
        {
            get { return _Standing; }
            set { _Standing = value; }
        }
        //---------------------------------------------------
        public bool Keep
        {
            get { return _Keep; }
            set { _Keep = value; }
        }
        //---------------------------------------------------
        public DateTime LastBookedDate
        {
            get { return _LastBookedDate; }
            set { _LastBookedDate = value; }
        }
        //---------------------------------------------------
        public bool UdligningerPopup
        {
            get { return _UdligningerPopup; }
            set { _UdligningerPopup = value; }
        }
        //---------------------------------------------------
        public String MType
        {
            get { return _MType; }
            set { _MType = value; }
        }
        //---------------------------------------------------
        public String MKonto
        {
            get { return _MKonto; }
            set { _MKonto = value; }
        }
        //---------------------------------------------------
        public bool Auto_F5
        {
            get { return _Auto_F5; }
            set { _Auto_F5 = value; }
        }
        //---------------------------------------------------
        public bool external_annex_col
        {
            get { return _external_annex_col; }
            set { _external_annex_col = value; }
        }
        //---------------------------------------------------
        public bool manual_number_series
        {
            get { return _manual_number_series; }
            set { _manual_number_series = value; }
        }
        //---------------------------------------------------
        public bool project
        {
            get { return _project; }
            set { _project = value; }
        }
        //---------------------------------------------------
        public bool post_type_col
        {
            get { return _post_type_col; }
            set { _post_type_col = value; }
        }
        //---------------------------------------------------
        public int annex_current
        {
            get { return _annex_no_current; }
            set { _annex_no_current = value; }
        }
        //---------------------------------------------------
        public int annex_min
        {
            get { return _annex_no_min; }
            set { _annex_no_min = value; }
        }
        //---------------------------------------------------
        public int annex_max
        {
            get { return _annex_no_max; }
            set { _annex_no_max = value; }
        }
        //---------------------------------------------------
        /// <summary>The journal looks accounts up as they are typed (Auto_F5).</summary>
        public bool account_autocomplete
        {
            // Reads and writes the same field as Auto_F5, so the two properties always show the
            // same value.
            get { return _Auto_F5; }
            set { _Auto_F5 = value; }
        }
        /// <summary>The same for the offset account (Auto_F5_MKonto).</summary>
        public bool offset_account_autocomplete
        {
            // Shares _Auto_F5_MKonto with the Auto_F5_MKonto property below, so setting either one
            // changes both.
            get { return _Auto_F5_MKonto; }
            set { _Auto_F5_MKonto = value; }
        }
        public bool Auto_F5_MKonto
        {
            get { return _Auto_F5_MKonto; }
            set { _Auto_F5_MKonto = value; }
        }
        //---------------------------------------------------
        public bool valuta_col
        {
            get { return _valuta_col; }
            set { _valuta_col = value; }
        }
        //---------------------------------------------------
        public bool dim_col
        {
            get { return _dim_col; }
            set { _dim_col = value; }
        }
        //---------------------------------------------------
        //---------------------------------------------------
    }
}
