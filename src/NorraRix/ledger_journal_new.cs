/*
 * Loads one settings row for the given id through DBKassekladderFunc.GetKladde_Hvd and exposes
 * each column as a read/write property. The constructor does all the loading, so values are fixed
 * at construction until a setter changes them. Fields start with defaults, and these stay in place
 * when no row comes back or a column is skipped.
 */
using System;
using Landaro.Utilities;
using Landaro.DAL;

namespace NorraRix
{
	public class ledger_journal_new
	{
		/// <summary>
		/// Stays DateTime.MinValue when there is no row or the stored text does not parse.
		/// </summary>
		private DateTime _LastBookedDate;
		private string _Kladdenavn = "";
		private string _UserName = "";
		private bool _InUse = false;
		/// <summary>
		/// This and the other fields that start as true keep that default only when their column is
		/// empty.
		/// </summary>
		private bool _Standing = true;
		private bool _Keep = false;
		private bool _UdligningerPopup = true;
		private string _MType = "";
		private string _MKonto = "";
		private bool _Auto_F5 = true;
		private bool _external_annex_col = false;
		private bool _manual_number_series = false;
		private bool _project = false;
		private bool _post_type_col = false;
		private int _annex_no_current = 0;
		private int _annex_no_min = 0;
		private int _annex_no_max = 0;
		private bool _Auto_F5_MKonto = true;

		public ledger_journal_new(int _id)
		{
			set_settings(_id);
		}

		/// <summary>
		/// Reads only the first row. A call that returns no rows leaves every field at its
		/// initializer.
		/// </summary>
		private void set_settings(int _id)
		{
			var settings_dt = DBKassekladderFunc.GetKladde_Hvd(_id);

			if (settings_dt.Rows.Count > 0) {
				_Kladdenavn = settings_dt.Rows[0]["Kladdenavn"].ToString();
				_UserName = settings_dt.Rows[0]["UserName"].ToString();
				// bool.TryParse writes false on any failure, so unguarded flags become false for
				// empty or unrecognized text.
				bool.TryParse(settings_dt.Rows[0]["InUse"].ToString(), out _InUse);
				// The emptiness check keeps the true default for an empty column. Non-empty text
				// that does not parse still writes false, so "" gives true, "yes" gives false and
				// "True" gives true.
				if (!String.IsNullOrEmpty(settings_dt.Rows[0]["Standing"].ToString())) bool.TryParse(settings_dt.Rows[0]["Standing"].ToString(), out _Standing);
				bool.TryParse(settings_dt.Rows[0]["Keep"].ToString(), out _Keep);
				// On parse failure the out value is DateTime.MinValue, matching the field's
				// default.
				DateTime.TryParse(settings_dt.Rows[0]["LastBookedDate"].ToString(), out _LastBookedDate);
				if (!String.IsNullOrEmpty(settings_dt.Rows[0]["UdligningerPopup"].ToString())) bool.TryParse(settings_dt.Rows[0]["UdligningerPopup"].ToString(), out _UdligningerPopup);
				_MType = settings_dt.Rows[0]["MType"].ToString();
				_MKonto = settings_dt.Rows[0]["MKonto"].ToString();
				// Replaces the MType just read, deriving it from MKonto instead: an empty MKonto
				// gives "", while "1000" gives "Finans".
				if (string.IsNullOrEmpty(_MKonto)) _MType = ""; else _MType = "Finans";
				if (!String.IsNullOrEmpty(settings_dt.Rows[0]["Auto_F5"].ToString())) bool.TryParse(settings_dt.Rows[0]["Auto_F5"].ToString(), out _Auto_F5);
				bool.TryParse(settings_dt.Rows[0]["external_annex_col"].ToString(), out _external_annex_col);
				bool.TryParse(settings_dt.Rows[0]["manual_number_series"].ToString(), out _manual_number_series);
				// When LicenseUtils.ModProjekt is false the column is ignored and _project stays
				// false.
				if (LicenseUtils.ModProjekt) bool.TryParse(settings_dt.Rows[0]["project"].ToString(), out _project);
				bool.TryParse(settings_dt.Rows[0]["post_type_col"].ToString(), out _post_type_col);
				// int.TryParse writes 0 on failure, so missing or non-numeric annex values read as
				// 0.
				int.TryParse(settings_dt.Rows[0]["annex_no_current"].ToString(), out _annex_no_current);
				int.TryParse(settings_dt.Rows[0]["annex_no_min"].ToString(), out _annex_no_min);
				int.TryParse(settings_dt.Rows[0]["annex_no_max"].ToString(), out _annex_no_max);
				if (!String.IsNullOrEmpty(settings_dt.Rows[0]["Auto_F5_MKonto"].ToString())) bool.TryParse(settings_dt.Rows[0]["Auto_F5_MKonto"].ToString(), out _Auto_F5_MKonto);
			}
		}

		/// <summary>
		/// The properties change only the in-memory values, and nothing in this class writes them
		/// back.
		/// </summary>
		public string Kladdenavn
		{
			set { this._Kladdenavn = value; }
			get { return _Kladdenavn; }
		}

		public string UserName
		{
			set { this._UserName = value; }
			get { return _UserName; }
		}

		public bool InUse
		{
			set { this._InUse = value; }
			get { return _InUse; }
		}

		public bool Standing
		{
			set { this._Standing = value; }
			get { return _Standing; }
		}

		public bool Keep
		{
			set { this._Keep = value; }
			get { return _Keep; }
		}

		public DateTime LastBookedDate
		{
			set { this._LastBookedDate = value; }
			get { return _LastBookedDate; }
		}

		public bool UdligningerPopup
		{
			set { this._UdligningerPopup = value; }
			get { return _UdligningerPopup; }
		}

		public string MType
		{
			set { this._MType = value; }
			get { return _MType; }
		}

		public string MKonto
		{
			set { this._MKonto = value; }
			get { return _MKonto; }
		}

		public bool Auto_F5
		{
			set { this._Auto_F5 = value; }
			get { return _Auto_F5; }
		}

		public bool external_annex_col
		{
			set { this._external_annex_col = value; }
			get { return _external_annex_col; }
		}

		public bool manual_number_series
		{
			set { this._manual_number_series = value; }
			get { return _manual_number_series; }
		}

		public bool project
		{
			set { this._project = value; }
			get { return _project; }
		}

		public bool post_type_col
		{
			set { this._post_type_col = value; }
			get { return _post_type_col; }
		}

		/// <summary>
		/// annex_current, annex_min and annex_max map to the _annex_no_ fields despite the shorter
		/// names.
		/// </summary>
		public int annex_current
		{
			set { this._annex_no_current = value; }
			get { return _annex_no_current; }
		}

		public int annex_min
		{
			set { this._annex_no_min = value; }
			get { return _annex_no_min; }
		}

		public int annex_max
		{
			set { this._annex_no_max = value; }
			get { return _annex_no_max; }
		}

		public bool Auto_F5_MKonto
		{
			set { this._Auto_F5_MKonto = value; }
			get { return _Auto_F5_MKonto; }
		}
	}
}
