/*
 * Loads sales and purchase invoice headers for a chosen period, turns their item lines into goods
 * lines by matching them with inventory transactions, splits each invoice's net amount into goods
 * and services, and groups those per-invoice records by buyer CVR, both for display and for
 * semicolon-separated files. Control starts in the Load handler, which sets the default period and
 * binds empty sources. bu_search_Click then resets the lists, calls get_data and rebinds both
 * grids, so their InitializeLayout and InitializeRow handlers style the result. The approve button
 * passes the grouped list to create_eu_dk_file, which builds the record 00, 02 and 10 lists and
 * calls create_eu_moms_file_class once for each direction that has lines. The tables, the lists,
 * _company_cvr_no, _periode and the shared wait form are instance fields that these steps read and
 * overwrite in that order, and _run_function must be set before Load for the EU VAT controls to be
 * enabled.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities.Loader;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Functions;
using GlobalCacheAll;
using ToolLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinForm;

namespace Landaro.Vare
{
	/// <summary>
	/// All results of a search are kept in instance fields, and the next search overwrites them.
	/// Data is fetched only in the eu_official_code mode of _run_function. In intrastat mode the
	/// search button only disables the approve and Excel buttons and hides the error labels.
	/// </summary>
	public class Intrastat_EuVat : Form
	{
		#region "Form-variable"

		/// <summary>
		/// Three places assign this field and then close and dispose the form they created: the
		/// search button, the file writer and the Excel export. It therefore refers to whichever
		/// wait form was opened last, and get_data receives it as a parameter rather than reading
		/// the field.
		/// </summary>
		public WaitFormSmall _runWaitForm;

		/// <summary>
		/// With the default intrastat value, get_data skips its whole fetching block and Load
		/// leaves the EU VAT panel and the second tab as the designer set them. A caller sets
		/// eu_official_code before showing the form.
		/// </summary>
		public run_intrastat_or_eu_tax _run_function = run_intrastat_or_eu_tax.intrastat;
		/// <summary>
		/// Read only in the Shown handler. Setting it after the form is shown has no effect.
		/// </summary>
		public bool _cancel_form = false;

		/// <summary>
		/// Filled only when sales headers already exist. Its foreign-currency rows are converted
		/// and then merged into _dt_intra_statistics, so this table is never bound to a grid.
		/// </summary>
		private DataTable _dt_purch_intra_statistics = new DataTable();
		/// <summary>
		/// Bound to grid_data. Load gives it the schema with no rows. Each search replaces it with
		/// the sales result, the purchase result or both merged. Every loop in get_data reads its
		/// header rows from here.
		/// </summary>
		private DataTable _dt_intra_statistics = new DataTable();
		private DataTable _dt_intra_statistics_delivery = new DataTable();
		private DataTable _dt_intra_statistics_lines = new DataTable();
		/// <summary>
		/// Reloaded for every header that qualifies. It holds purchase lines for an "import" header
		/// and sales lines for an "export" header, so its columns differ between the two cases.
		/// Both branches read LinieType, identification_id, LinieNr and VareNr from it.
		/// </summary>
		private DataTable _dt_invoice_lines = new DataTable();
		/// <summary>
		/// Holds the inventory transactions for one posting, looked up by the header's TransAkt.
		/// Invoice lines are matched against its rows, either by identification_id or, for sales
		/// lines without one, by item number and negated quantity.
		/// </summary>
		private DataTable _dt_invoice_lines_inven_transactions = new DataTable();
		/// <summary>
		/// Holds the item card of the current line. Only Rows[0] is read, so if the lookup returns
		/// more than one row, only the first one is used.
		/// </summary>
		private DataTable _dt_item_no = new DataTable();

		/// <summary>
		/// Both images are null until the first search loads them. Load binds a table with no rows,
		/// so InitializeRow has no row to set them on before that.
		/// </summary>
		private Image _image_false;
		private Image _image_true;

		/// <summary>
		/// Designer container for components that need disposal, released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region "Variable-Constractor"

		public class create_class_record_00
		{
			public string Felt1 { get; set; }
			public string Felt2 { get; set; }
			public string Felt3 { get; set; }
			public string Felt4 { get; set; }
		}

		public class create_class_record_01
		{
			public string Felt1 { get; set; }
			public string Felt2 { get; set; }
			public string Felt3 { get; set; }
		}

		public class create_class_record_02
		{
			public string Felt1 { get; set; }
			public string Felt2 { get; set; }
			public string Felt3 { get; set; }
			public string Felt4 { get; set; }
			public string Felt5 { get; set; }
			public string Felt6 { get; set; }
			public string Felt7 { get; set; }
		}

		public class create_class_record_03
		{
			public string Felt1 { get; set; }
			public string Felt2 { get; set; }
			public string Felt3 { get; set; }
			public string Felt4 { get; set; }
			public string Felt5 { get; set; }
			public string Felt6 { get; set; }
			public string Felt7 { get; set; }
			public string Felt8 { get; set; }
			public string Felt9 { get; set; }
			public string Felt10 { get; set; }
			public string Felt11 { get; set; }
			public string Felt12 { get; set; }
			public string Felt13 { get; set; }
		}

		public class create_class_record_10
		{
			public string Felt1 { get; set; }
			public string Felt2 { get; set; }
			public string Felt3 { get; set; }
		}

		/// <summary>
		/// Header line of an output file. create_eu_dk_file sets Felt1 to "0", Felt2 to at most
		/// eight characters of the company CVR and Felt3 to "LISTE". The writer pads the line to
		/// nine columns.
		/// </summary>
		public class create_class_record_00_eu_moms
		{
			public string Felt1 { get; set; }
			public string Felt2 { get; set; }
			public string Felt3 { get; set; }
		}

		/// <summary>
		/// One line per buyer group. The fields are, in order: the type "2", the running line
		/// number, the period date as yyyy-MM-dd, the selling CVR, the country code, the buyer CVR,
		/// and the goods, triangular and service amounts as whole-unit integers written as text.
		/// </summary>
		public class create_class_record_02_eu_moms
		{
			public string Felt1 { get; set; }
			public string Felt2 { get; set; }
			public string Felt3 { get; set; }
			public string Felt4 { get; set; }
			public string Felt5 { get; set; }
			public string Felt6 { get; set; }
			public string Felt7 { get; set; }
			public string Felt8 { get; set; }
			public string Felt9 { get; set; }
		}

		/// <summary>
		/// Trailer line: the type "10", the number of record 02 lines in the same file, and the sum
		/// of their three amount fields.
		/// </summary>
		public class create_class_record_10_eu_moms
		{
			public string Felt1 { get; set; }
			public string Felt2 { get; set; }
			public string Felt3 { get; set; }
		}

		#endregion

		#region "Grid and detail row-variable "

		/// <summary>
		/// Goods lines built by get_data. SetRowCellColor reads them to compute intrastat_netto per
		/// header row, matching on annex_no, movement_type and InvoiceSelected. bu_search_Click
		/// replaces the list before each search.
		/// </summary>
		private List<intra_statistics_class.intra_statistics> intra_statistics_list = new List<intra_statistics_class.intra_statistics>();
		/// <summary>
		/// Scratch result of the per-row filter in SetRowCellColor. It is overwritten for each row,
		/// so it never holds more than one invoice's lines.
		/// </summary>
		private List<intra_statistics_class.intra_statistics> intra_statistics_list_check = new List<intra_statistics_class.intra_statistics>();
		/// <summary>
		/// One record per invoice header, with its goods and services split, in the order of the
		/// rows of _dt_intra_statistics. It is the input to the grouping step at the end of
		/// get_data.
		/// </summary>
		private List<intra_statistics_class.eu_moms_record_02> eu_moms_record_02_list = new List<intra_statistics_class.eu_moms_record_02>();
		private List<intra_statistics_class.eu_moms_record_02> eu_moms_record_02_list_check = new List<intra_statistics_class.eu_moms_record_02>();
		/// <summary>
		/// The buyer groups. This list is the data source of grid_eu_moms and the only input to
		/// create_eu_dk_file, so the approve button writes exactly what the second tab shows.
		/// </summary>
		private List<intra_statistics_class.eu_moms_record_02_grid> eu_moms_record_02_list_grid = new List<intra_statistics_class.eu_moms_record_02_grid>();
		
		/// <summary>
		/// The record lists below are rebuilt from scratch by each call to create_eu_dk_file. This
		/// header list is shared by both output files. The other lists exist once per direction.
		/// </summary>
		private List<create_class_record_00_eu_moms> create_Class_Record_00_Eu_Moms_list = new List<create_class_record_00_eu_moms>();
		private List<create_class_record_02_eu_moms> create_Class_Record_02_Eu_Moms_list_export = new List<create_class_record_02_eu_moms>();
		private List<create_class_record_02_eu_moms> create_Class_Record_02_Eu_Moms_list_import = new List<create_class_record_02_eu_moms>();
		private List<create_class_record_10_eu_moms> create_Class_Record_10_Eu_Moms_list_export = new List<create_class_record_10_eu_moms>();
		private List<create_class_record_10_eu_moms> create_Class_Record_10_Eu_Moms_list_import = new List<create_class_record_10_eu_moms>();

		#endregion

		#region "Grid colors-variable"

		/// <summary>
		/// Captured in the Shown handler after the first binding. It is passed to the column
		/// chooser as the current layout.
		/// </summary>
		private byte[] grid_data_display = new byte[] {};
		/// <summary>
		/// Captured in grid_data_InitializeLayout after the columns are arranged but before the
		/// saved layout is loaded. The column chooser uses it as the default layout.
		/// </summary>
		private byte[] df_grid_data_display = new byte[] {};
		private byte[] grid_item_lines_display = new byte[] {};
		private byte[] df_grid_item_lines_display = new byte[] {};
		/// <summary>
		/// Same pair of current and default layouts, for grid_eu_moms.
		/// </summary>
		private byte[] grid_eu_moms_display = new byte[] {};
		private byte[] df_grid_eu_moms_display = new byte[] {};

		#endregion

		#region "Global and filename-variable"

		/// <summary>
		/// Set by get_data when the company info has a CvrNr. The value goes in full into
		/// selling_cvr of each record and is cut to eight characters in the record 00 header.
		/// </summary>
		private string _company_cvr_no = "";
		/// <summary>
		/// Set only by create_eu_moms_file_class, which clears it on entry and then builds the
		/// first free name in the output folder.
		/// </summary>
		private string _fileName = "";
		/// <summary>
		/// Built by create_eu_dk_file from the from-date before it calls the file writer. The
		/// writer reads it for the file name, so the writer must not run before create_eu_dk_file
		/// has set it.
		/// </summary>
		private string _periode = "";

		#endregion

		#region "Components"

		/// <summary>
		/// The form manager draws the form frame. InitializeComponent attaches the four dock areas
		/// below to it, one for each edge.
		/// </summary>
		private UltraFormManager ultraFormManager1;
		private Infragistics.Win.Misc.UltraPanel Intrastat_EuVat_Fill_Panel;
		private UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Left;
		private UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Right;
		private UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Top;
		private UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Bottom;

		#endregion

		#region "Components-designer variable"

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox1;
		private Infragistics.Win.Misc.UltraButton bu_search;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.Misc.UltraButton bu_export_excel;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// The search passes its DateTime. The totals step in get_data also reads its Value as the
		/// period date written into every record.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cb_to_date;
        private System.Windows.Forms.Label label2;
		/// <summary>
		/// The search passes its DateTime as the start of the period. create_eu_dk_file takes the
		/// year and month of the file period from it.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cb_from_date;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Passed to get_data as the purchase flag, and read again directly in the totals step
        /// there.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_import_eu_køb;
        /// <summary>
        /// Passed to get_data as the sales flag, and read again directly in the totals step there.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_export_eu_salg;
		private System.Windows.Forms.Panel pa_eu_moms;
        private System.Windows.Forms.Label label9;
		/// <summary>
		/// Read-only. It shows the sales sum that get_data computes across every export header of
		/// the search, in the default decimal format.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_total_export_eu_moms;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
		private Infragistics.Win.Misc.UltraButton buOutPutDir_eu_moms;
		/// <summary>
		/// Read-only, so its text changes only through the Load default or the folder dialog. Both
		/// end the path with a backslash, which the file name is appended to.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOutPutDir_eu_moms;
		/// <summary>
		/// Read-only. It shows the purchase sum across every import header of the search.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_total_import_eu_moms;
        private System.Windows.Forms.Label label12;
		/// <summary>
		/// Disabled by the designer and in Load. bu_search_Click enables it only when the search
		/// produced at least one buyer group, or when the search ends in an error.
		/// </summary>
		private Infragistics.Win.Misc.UltraButton bu_ok_eu_moms;
		private Infragistics.Win.Misc.UltraLabel l_lines_with_error_2;
		private Infragistics.Win.Misc.UltraLabel l_lines_with_error_1;
		/// <summary>
		/// Load makes Tabs[1] visible only in EU VAT mode. The Excel export chooses which grid to
		/// save from SelectedTab.Index.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tab_intra_statistics;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		/// <summary>
		/// Bound to _dt_intra_statistics, one row per invoice header.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid grid_data;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		/// <summary>
		/// Bound to the buyer groups. It has two bands: the groups, and below each one its
		/// per-invoice lines.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid grid_eu_moms;

		#endregion

		#region "Form-Constracot"

		/// <summary>
		/// InitializeComponent must run first, because StyleLayout receives the Controls collection
		/// that it fills.
		/// </summary>
		public Intrastat_EuVat()
		{
			InitializeComponent();

            StyleLayout.InitializeControlsLayout(Controls);
		}

		#endregion

		#region "Form-load"

		private void Intrastat_EuVat_Load(object sender, EventArgs e)
		{
			//Tilfoj denne linie for at få fat i clickevent eller Keydown
			KeyPreview = true;

			// new decimal(0, 0, 0, false, 2) is zero with a scale of two decimals, that is 0.00.
			// The whole form uses this constructor as its zero value, both for comparisons and for
			// starting values.
			var wVal = new decimal(0, 0, 0, false, 2);
			tb_total_export_eu_moms.Text = wVal.ToString(GlobalVar.use_decimals_format_default);
			tb_total_import_eu_moms.Text = wVal.ToString(GlobalVar.use_decimals_format_default);

			// The default period is the whole previous calendar month. In January the month before
			// is December of the year before, so that case is built separately. Subtracting one
			// from the month would otherwise give month 0 and throw.
			if (DateTime.Now.Month == 1)
			{
				// For a January run, the from-date becomes the 1st of month 12 of the year before.
				cb_from_date.DateTime = new DateTime(DateTime.Now.Year - 1, 12, 1);
				// GetEndDateOfMonth receives the month of the from-date and the matching year. The
				// to-date is therefore the last day of the same month.
				cb_to_date.DateTime = DatesClass.GetEndDateOfMonth(cb_from_date.DateTime.Month, DateTime.Now.Year - 1);
			}
			else
			{
				// In any other month the previous month of the same year is used. When the current
				// month is 7, for example, the from-date is the 1st of month 6.
				cb_from_date.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month - 1, 1);
				cb_to_date.DateTime = DatesClass.GetEndDateOfMonth(cb_from_date.DateTime.Month, DateTime.Now.Year);
			}

			// The query runs with today as both start and end, and its rows are then cleared. What
			// remains is an empty table that has the full column schema, so the grid can lay out
			// its columns before any search has been made.
			using (var Q = new db_conn())
			{
                _dt_intra_statistics = Landaro.DAL.db_intra_statistics_func.get_all_sales_invoice_period(DateTime.Today, DateTime.Today, Q.da);
                _dt_intra_statistics.Clear();
            }

			// The data sources are cleared first so that binding the new sources makes the grids
			// run InitializeLayout again against the current schema.
			grid_data.DataSource = (null);

			// Unbinding this grid too means both grids are laid out again against the sources
			// bound below.
			grid_eu_moms.DataSource = (null);

			grid_data.DataSource = _dt_intra_statistics;

			// The groups list is empty here. Binding it still gives the grid its two bands, which
			// grid_eu_moms_InitializeLayout addresses as Bands[0] and Bands[1].
			grid_eu_moms.DataSource = eu_moms_record_02_list_grid;

			// The EU VAT controls are enabled only in eu_official_code mode. The approve button
			// stays off until a search has produced at least one grouped buyer row.
			if (_run_function == run_intrastat_or_eu_tax.eu_official_code)
			{
				bu_ok_eu_moms.Enabled = false;

				// Tab 1 holds grid_eu_moms. Outside EU VAT mode its visibility is left as the
				// designer set it.
				tab_intra_statistics.Tabs[1].Visible = true;

				// Enabling the panel makes the total boxes, the folder box and the folder button
				// usable.
				pa_eu_moms.Enabled = true;
				// The folder path must end with a backslash, because the output file name is
				// appended to it by plain string concatenation.
				tbOutPutDir_eu_moms.Text = @"C:\Landaro\Moms\";
				tbOutPutDir_eu_moms.Enabled = true;
				cb_export_eu_salg.Enabled = true;
				cb_import_eu_køb.Enabled = true;
				// Both directions are ticked, so the first search fetches sales and purchases
				// unless the user changes this.
				cb_export_eu_salg.CheckState = CheckState.Checked;
                cb_import_eu_køb.CheckState = CheckState.Checked;
                buOutPutDir_eu_moms.Enabled = true;
                l_lines_with_error_1.Visible = false;
                l_lines_with_error_2.Visible = false;
            }
		}

		/// <summary>
		/// Runs after Load. The layouts captured here therefore reflect the first binding and any
		/// saved layout that InitializeLayout applied.
		/// </summary>
		private void Intrastat_EuVat_Shown(object sender, EventArgs e)
		{
			// A caller can set _cancel_form before the form is shown. The form then closes as soon
			// as it appears, without capturing any layouts.
			if (_cancel_form)
			{
				this.Text = "";
				Close();
			}
			else
			{
				// These layouts are captured after the first binding. The column chooser uses them
				// later as the current layout to compare against.
				grid_data_display = ultragrid.get_displaylayout(grid_data);
				grid_eu_moms_display = ultragrid.get_displaylayout(grid_eu_moms);

				// The title comes from the description of the mode enum. In intrastat mode "
				// statistik" is appended. In EU VAT mode a null description gives an empty title.
				if (_run_function == run_intrastat_or_eu_tax.intrastat)
					this.Text = SystemEnums.GetDescription(run_intrastat_or_eu_tax.intrastat) + " statistik";
				else if (_run_function == run_intrastat_or_eu_tax.eu_official_code)
					this.Text = SystemEnums.GetDescription(run_intrastat_or_eu_tax.eu_official_code) ?? "";
				else
					this.Text = "";
			}
		}

		#endregion

		#region "Get data"

		/// <summary>
		/// This fills _dt_intra_statistics with the invoice headers of the period, builds intrastat
		/// lines from their item lines, and sums goods and services per invoice into
		/// eu_moms_record_02_list. It then groups those records by buyer VAT number into
		/// eu_moms_record_02_list_grid. Nothing happens unless at least one of the two directions
		/// is requested. The caller must reset the lists first, because this method only appends to
		/// them.
		/// </summary>
		private void get_data(DateTime _from_date, DateTime _to_date, bool _import_eu_get_køb, bool _export_eu_get_salg, WaitFormSmall _runWaitForm)
		{
			// If neither purchases nor sales are requested, the method returns without touching
			// the tables or the lists.
			if (_import_eu_get_køb | _export_eu_get_salg)
			{
				// get_data does not rethrow. After the catch below clears the grids,
				// bu_search_Click binds them again right away, to whatever the tables and lists
				// hold at that point.
				try
				{
                    // The two row-status images are loaded on every search. SetRowCellColor reads
                    // them when the rows are bound afterwards.
                    _image_false = ToolCase.GetImagesFromFileSmall("Add.png", GlobalCache.Instance._appPath + "\\MenuImages");
                    // Both images are read by file name from the MenuImages folder under the
                    // application path. _image_false is the one SetRowCellColor shows for a
                    // non-zero intrastat sum.
                    _image_true = ToolCase.GetImagesFromFileSmall("Cancel.png", GlobalCache.Instance._appPath + "\\MenuImages");
                    // The using block disposes the connection object when the block is left,
                    // whether it ends normally or through an exception caught below.
                    using (var Q1 = new db_conn())
					{
						// The form is disabled while the data loads, so the user cannot start a
						// second search or approve half-built lists. Both the normal path and the
						// catch re-enable it.
						this.Enabled = false;

                        // The company CVR number keeps its previous value, empty at first, when
                        // the company info or its CvrNr is missing. The record 00 header and the
                        // selling CVR take this value.
                        if (InMemoryLists.CompanyInfo() != null && InMemoryLists.CompanyInfo().CvrNr != null) _company_cvr_no = InMemoryLists.CompanyInfo().CvrNr;

						_dt_intra_statistics_lines = db_get_empty_tables_func.get_empty_table(Q1.da, "intra_statistics");

						// In intrastat mode this whole block is skipped. get_data then does no
						// more than load the images, read the CVR number and fetch the empty
						// intra_statistics table.
						if (_run_function == run_intrastat_or_eu_tax.eu_official_code)
						{
							#region "Søger til eu moms"

							if (_export_eu_get_salg)
							{
                                _runWaitForm.SetLoaderText("Søger data...til EU Moms [EXPORT]", 100);
								// The sales headers of the period replace the table that was bound
								// before, including the schema-only table from Load.
								_dt_intra_statistics = Landaro.DAL.db_intra_statistics_func.get_all_sales_invoice_period(_from_date, _to_date, Q1.da);
							}
							else
							{
								_dt_intra_statistics = Landaro.DAL.db_intra_statistics_func.get_all_sales_invoice_period(_from_date, _to_date, Q1.da);
								// When sales are not requested, the sales query still runs so that
								// the table keeps its columns. Its rows are then cleared, and
								// purchase rows can be merged into the same schema.
								if (_dt_intra_statistics.Rows.Count > 0) _dt_intra_statistics.Clear();
							}
							// The purchase step is independent of the sales step. With only
							// purchases ticked, the sales rows were cleared above and the else
							// branch below fetches the purchase headers.
							if (_import_eu_get_køb)
							{
                                _runWaitForm.SetLoaderText("Søger data...til EU Moms [IMPORT]", 100);
								// Purchases are merged into the sales table only when sales rows
								// exist. Otherwise the purchase result replaces the table as it is
								// fetched, without the currency conversion below.
								if (_dt_intra_statistics.Rows.Count > 0)
								{
									// Purchase headers are fetched into their own table first, so
									// their foreign-currency amounts can be converted before they
									// join the sales rows.
									_dt_purch_intra_statistics = Landaro.DAL.db_intra_statistics_func.get_all_purch_invoice_period(_from_date, _to_date, Q1.da);
									if (_dt_purch_intra_statistics.Rows.Count > 0)
									{
										// Each purchase header is converted on its own. Rows
										// already in the standard currency pass through unchanged.
										foreach (DataRow row in _dt_purch_intra_statistics.Rows)
										{
											// Both a currency and a rate are required. Rows
											// without them keep their amounts unchanged.
											if ((row["Valuta"] != DBNull.Value) && (row["Kurs"] != DBNull.Value))
											{
												// Once both checks pass, the currency code is
												// compared as text with GlobalVar.ActiveStdValuta.
												string _wValuta = Convert.ToString(row["Valuta"]);
												var _wKurs = new decimal(0, 0, 0, false, 2);
												// If the rate text cannot be parsed, TryParse sets
												// _wKurs to 0. The row then fails the non-zero check
												// below and keeps its original amounts.
												decimal.TryParse(Convert.ToString(row["Kurs"]), out _wKurs);

												// Conversion applies only to rows in a currency
												// other than the standard one and with a non-zero
												// rate. A rate of zero would otherwise turn every
												// amount into zero.
												if ((_wValuta != GlobalVar.ActiveStdValuta) && (_wKurs != new decimal(0, 0, 0, false, 2)))
												{
													// A null Subtotal is written back as 0.00 instead of
													// being left null. After conversion none of the four
													// amount columns of such a row holds DBNull.
													var _wSubtotal = new decimal(0, 0, 0, false, 2);
													if (row["Subtotal"] != DBNull.Value)
													{
														// A Subtotal that cannot be parsed becomes 0 here
														// and is written back as 0.00.
														decimal.TryParse(Convert.ToString(row["Subtotal"]), out _wSubtotal);

														// The purchase rate is quoted per 100 units of the
														// foreign currency. A Subtotal of 1,000.00 at a rate
														// of 745.50 becomes 1,000.00 × 7.455 = 7,455.00 in
														// the standard currency.
														_wSubtotal = _wSubtotal * (_wKurs / (new decimal(100)));

														// The result is rounded to two decimals, with halves
														// going away from zero, so 12.345 becomes 12.35.
														row["Subtotal"] = Math.Round(_wSubtotal, 2, MidpointRounding.AwayFromZero);
													}
													else
														row["Subtotal"] = _wSubtotal;

													// Momspligtigt follows the same steps as Subtotal:
													// parse, scale by rate/100, round to two decimals,
													// and write 0.00 back for null.
													var _wMomspligtigt = new decimal(0, 0, 0, false, 2);
													if (row["Momspligtigt"] != DBNull.Value)
													{
														decimal.TryParse(Convert.ToString(row["Momspligtigt"]), out _wMomspligtigt);

														// Example: Momspligtigt 1,000.00 at rate 745.50
														// gives 1,000.00 × 7.455 = 7,455.00.
														_wMomspligtigt = _wMomspligtigt * (_wKurs / (new decimal(100)));

														row["Momspligtigt"] = Math.Round(_wMomspligtigt, 2, MidpointRounding.AwayFromZero);
													}
													else
														row["Momspligtigt"] = _wMomspligtigt;

													var _wMoms = new decimal(0, 0, 0, false, 2);
													if (row["Moms"] != DBNull.Value)
													{
														decimal.TryParse(Convert.ToString(row["Moms"]), out _wMoms);

														// Example: Moms 250.00 at rate 745.50 gives 250.00 ×
														// 7.455 = 1,863.75. This is already exact to two
														// decimals, so rounding does not change it.
														_wMoms = _wMoms * (_wKurs / (new decimal(100)));

														row["Moms"] = Math.Round(_wMoms, 2, MidpointRounding.AwayFromZero);
													}
													else
														row["Moms"] = _wMoms;

													var _wIalt = new decimal(0, 0, 0, false, 2);
													if (row["Ialt"] != DBNull.Value)
													{
														decimal.TryParse(Convert.ToString(row["Ialt"]), out _wIalt);

														// Example: Ialt 1,250.00 at rate 745.50 gives
														// 9,318.75, which equals the converted Subtotal plus
														// the converted Moms from the examples above.
														_wIalt = _wIalt * (_wKurs / (new decimal(100)));

														row["Ialt"] = Math.Round(_wIalt, 2, MidpointRounding.AwayFromZero);
													}
													else
														row["Ialt"] = _wIalt;

													// Subtotal, Momspligtigt, Moms and Ialt are all
													// converted with the same rate, so the four columns
													// stay consistent with each other in the standard
													// currency.
													row.EndEdit();
												}
											}
										}

										// AcceptChanges is called before the merge, so the
										// converted values go in as the rows' current, unmodified
										// values.
										_dt_purch_intra_statistics.AcceptChanges();

										// After this merge the purchase rows and the sales rows
										// share one table. The loop below tells them apart only by
										// record_type.
										DbFunctionsAll.DataTableMergeRows(_dt_purch_intra_statistics, _dt_intra_statistics);
									}
								}
								else
									_dt_intra_statistics = Landaro.DAL.db_intra_statistics_func.get_all_purch_invoice_period(_from_date, _to_date, Q1.da);
							}

							// All lines and totals below are built only when there is at least one
							// header row. With no rows, both total boxes keep the 0.00 set at
							// load.
							if (_dt_intra_statistics.Rows.Count > 0)
							{
                                // Every header row is walked, both merged purchase rows and sales
                                // rows. The record_type of each row chooses its branch.
                                _runWaitForm.SetLoaderText("Søger data...til intrastat [LINJER]", 500);

								// _wSubtotal ends up as the services amount of the current header.
								// The totals step sets it from SubtotalRV before subtracting
								// goods, so its earlier value does not matter there.
								var _wSubtotal = new decimal(0, 0, 0, false, 2);
								// These two running totals cover every invoice of one search. They
								// are written to the total boxes only after the loop.
								var _wSubtotalTotalExport = new decimal(0, 0, 0, false, 2);
								// Sum of goods plus triangular plus services over every import
								// header, written to tb_total_import_eu_moms after the loop.
								var _wSubtotalTotalImport = new decimal(0, 0, 0, false, 2);
								// Sum of the converted goods amounts matched on the current
								// purchase header.
								var _wAmount = new decimal(0, 0, 0, false, 2);
								// Despite "Total" in its name, this holds the sales goods sum of
								// the current header only. The totals step uses it as amount_item
								// of an export record.
								var _wAmountTotalExport = new decimal(0, 0, 0, false, 2);
								var _wAmountTriangle = new decimal(0, 0, 0, false, 2);
								var _wAmountTriangleTotal = new decimal(0, 0, 0, false, 2);

								// Each header yields at most one record in eu_moms_record_02_list
								// and any number of goods lines in intra_statistics_list.
								foreach (DataRow _dt_fakregroup_row in _dt_intra_statistics.Rows)
								{
									#region "loop til intrastat header"

									// These working values are declared inside the loop, so each
									// header starts with empty text, zero ids and 0.00 amounts.
									// The goods sums declared before the loop are handled
									// separately.
									string _wRecordType = "";

									int _wFakHvdId = 0;
									int _wFaktura = 0;
									int _wLineTypeNo = 0;

									var _wLineType = SalesLineTypes.none;

									string _wItemNr = "";
									string _wItemName = "";
									// Links an invoice line to its inventory transaction. A
									// positive value is matched by id. Zero sends sales lines to
									// the item-and-quantity match.
									long _wIdentificationId = 0;
									// At first this holds the header's posting number, used to
									// load the transactions. The matching loops below reuse it for
									// each transaction's id.
									long _wTransAct = 0;
									int _wLineNo = 0;

									string _wLand = "";
									string _wKundenavn = "";
									string _wKundenummer = "";
									string _wCVR = "";

									var _wSupplerendeEnh = new decimal(0, 0, 0, false, 2);
									string _wTarifnummer = "";
									string _wEnhedKoeb = "";

									decimal _wAmountLine = new decimal(0, 0, 0, false, 2);
									string _wTransactionType = "";
									// The header rate, which the purchase line branch compares
									// with 100.00. Sales lines do not use it.
									decimal _wKurs = new decimal(0, 0, 0, false, 2);

									#region "læser data"

									// A header without record_type is skipped for line building.
									// It still reaches the totals step, but with an empty type it
									// matches neither the import nor the export branch there.
									if (_dt_fakregroup_row["record_type"] != DBNull.Value)
									{
										// The ids go through text into Int64 and Int32. A
										// non-numeric value throws, and the catch at the end of
										// get_data then clears the grids.
										_wTransAct = (_dt_fakregroup_row["TransAkt"] != DBNull.Value ? Convert.ToInt64(Convert.ToString(_dt_fakregroup_row["TransAkt"])) : 0);
										_wFaktura = (_dt_fakregroup_row["Faktura"] != DBNull.Value ? Convert.ToInt32(Convert.ToString(_dt_fakregroup_row["Faktura"])) : 0);
										_wFakHvdId = (_dt_fakregroup_row["id"] != DBNull.Value ? Convert.ToInt32(Convert.ToString(_dt_fakregroup_row["id"])) : 0);
										// The type is lower-cased, so "Import" or "EXPORT" still
										// match the lower-case comparisons used from here on.
										_wRecordType = (_dt_fakregroup_row["record_type"] != DBNull.Value ? Convert.ToString(_dt_fakregroup_row["record_type"]).ToLower() : "");

										// Missing text fields become "---" rather than empty. A
										// missing CVR therefore groups all such invoices under the
										// one buyer key "---".
										_wLand = (_dt_fakregroup_row["Land"] != DBNull.Value ? Convert.ToString(_dt_fakregroup_row["Land"]).ToUpper() : "---");
										// Country codes are upper-cased here. The record 02 lines
										// and the sort by country_code in create_eu_dk_file
										// therefore see a single spelling.
										_wKundenavn = (_dt_fakregroup_row["Kundenavn"] != DBNull.Value ? Convert.ToString(_dt_fakregroup_row["Kundenavn"]).ToUpper() : "---");
										_wKundenummer = (_dt_fakregroup_row["Kundenummer"] != DBNull.Value ? Convert.ToString(_dt_fakregroup_row["Kundenummer"]).ToUpper() : "---");
										// The CVR is upper-cased before it becomes buyer_cvr. The
										// grouping step compares it with ==, so letters in
										// different case do not split one buyer into two groups.
										_wCVR = (_dt_fakregroup_row["CVR"] != DBNull.Value ? Convert.ToString(_dt_fakregroup_row["CVR"]).ToUpper() : "---");

										// The rate is read as a plain decimal, and null becomes
										// 0.00. Only the purchase line branch below uses it.
										_wKurs = (_dt_fakregroup_row["Kurs"] != DBNull.Value ? Convert.ToDecimal(Convert.ToString(_dt_fakregroup_row["Kurs"])) : new decimal(0, 0, 0, false, 2));

										// Lines are looked up only when the transaction id, the
										// invoice number and the header id are all positive and
										// the type is import or export. Any other header still
										// gets a totals record, with zero goods.
										if (_wTransAct > 0 && _wFaktura > 0 && _wFakHvdId > 0 && (_wRecordType == "import" || _wRecordType == "export"))
										{
											// The inventory transactions of the whole posting are
											// loaded once per header. Each invoice line is then
											// matched against them in memory.
											_dt_invoice_lines_inven_transactions = db_inven_transactions_func.get_all_inven_transactions_by_trans_akt(Q1.da, _wTransAct);

											// These per-invoice sums are reset for each header, so
											// the goods amount of one invoice never carries into
											// the next.
											_wAmount = new decimal(0, 0, 0, false, 2);
											_wAmountTriangle = new decimal(0, 0, 0, false, 2);
											_wAmountTriangleTotal = new decimal(0, 0, 0, false, 2);
											_wAmountTotalExport = new decimal(0, 0, 0, false, 2);
											_wSubtotal = new decimal(0, 0, 0, false, 2);

											// The line table depends on the direction: purchase
											// lines by header id for "import", sales lines by
											// header id for "export".
											if (_wRecordType == "import")
												_dt_invoice_lines = db_purchase_func.get_PurchLine_on_head_id(_wFakHvdId, Q1.da);
											else if (_wRecordType == "export")
												_dt_invoice_lines = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(_wFakHvdId, Q1.da);

											// Without inventory transactions, no goods lines are
											// produced. The whole net amount then counts as
											// services in the totals step.
											if (_dt_invoice_lines_inven_transactions.Rows.Count > 0 && _dt_invoice_lines.Rows.Count > 0)
											{
												if (_wRecordType == "import")
												{
													// Each purchase line is tested on its own. Lines
													// that are not items, or are items without a link,
													// produce no goods line and add no goods amount.
													foreach (DataRow _dt_invoice_lines_row in _dt_invoice_lines.Rows)
													{
														// Item lines are the only ones turned into goods. A
														// missing LinieType reads as 0 and is cast to
														// SalesLineTypes as it stands.
														_wLineTypeNo = 0;

														// LinieType goes through text to Int32, so a
														// non-numeric value throws here.
														_wLineTypeNo = (_dt_invoice_lines_row["LinieType"] != DBNull.Value ? Convert.ToInt32(Convert.ToString(_dt_invoice_lines_row["LinieType"])) : 0);
														_wLineType = (SalesLineTypes)_wLineTypeNo;

														// A null identification_id reads as 0, which sends
														// an item line into the unlinked branch further
														// down.
														_wIdentificationId = (_dt_invoice_lines_row["identification_id"] != DBNull.Value ? Convert.ToInt64(Convert.ToString(_dt_invoice_lines_row["identification_id"])) : 0);

														// LinieNr is converted through Int16. A value above
														// 32,767 throws, and the outer catch then clears
														// both grids.
														_wLineNo  = (_dt_invoice_lines_row["LinieNr"] == DBNull.Value ? 0 : Convert.ToInt16(Convert.ToString(_dt_invoice_lines_row["LinieNr"])));

														// A positive identification_id links the invoice
														// line to exactly one inventory transaction by that
														// id.
														if (_wLineType == SalesLineTypes.Item && _wIdentificationId > 0)
														{
															_wItemNr = "";
															// On the purchase side a missing item number becomes
															// "---". This passes the `_wItemNr != ""` check
															// below, which the empty value on the sales side
															// does not.
															_wItemNr = (_dt_invoice_lines_row["VareNr"] != DBNull.Value ? Convert.ToString(_dt_invoice_lines_row["VareNr"]) : "---");
															// Weight, unit and tariff number come from the item
															// card. When the item is not found, the line adds
															// nothing to the goods amount.
															_dt_item_no = db_products_func.get_product_by_no(_wItemNr, true, Q1.da, Q1.cn);

															// Only the first row of the item lookup is read.
															if (_dt_item_no.Rows.Count > 0)
															{
																// A null weight ends as 0.00. Convert.ToString of
																// DBNull gives an empty string, and TryParse then
																// yields zero.
																var _wWeightPerUnit = new decimal(0, 0, 0, false, 2);
																// The weight per unit goes through the purchase
																// decimal format and back, then it is rounded. With
																// two decimals configured, 0.1275 becomes "0.13" and
																// then 0.13.
																decimal.TryParse(Convert.ToString(_dt_item_no.Rows[0]["VaegtPrEnhed"]), out _wWeightPerUnit);
																var _wRoundWeightPerUnit = _wWeightPerUnit.ToString(GlobalVar.use_decimals_format_purch);
																decimal.TryParse(_wRoundWeightPerUnit, out _wWeightPerUnit);
																_wWeightPerUnit = Math.Round(_wWeightPerUnit, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

																// SupplerendeEnheder is parsed the same way: null or
																// text that cannot be parsed gives 0. The value is
																// stored as supplementary_units on each line built
																// from this item.
																decimal.TryParse(Convert.ToString(_dt_item_no.Rows[0]["SupplerendeEnheder"]), out _wSupplerendeEnh);
																_wItemName = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? Convert.ToString(_dt_item_no.Rows[0]["Navn"]) : "---");
																_wEnhedKoeb = (_dt_item_no.Rows[0]["Enhedkøb"] != DBNull.Value ? Convert.ToString(_dt_item_no.Rows[0]["Enhedkøb"]) : "---");
																// The unit of purchase is cut to its first 10
																// characters.
																if (_wEnhedKoeb.Length > 10) _wEnhedKoeb = _wEnhedKoeb.Substring(0, 10);
																_wTarifnummer = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? Convert.ToString(_dt_item_no.Rows[0]["ToldPosition"]) : "---");
																// An empty tariff number becomes "---", the same
																// marker used for a missing one.
																_wTarifnummer = (_wTarifnummer != "" ? _wTarifnummer : "---");

                                                                // Every transaction of the posting is scanned until
                                                                // the first one whose id equals the line's
                                                                // identification_id.
                                                                foreach (DataRow _dt_invoice_lines_inven_transactions_row in _dt_invoice_lines_inven_transactions.Rows)
																{
																	// The reset matters: if parsing fails, _wTransAct
																	// stays 0, which never equals the positive
																	// identification_id required by this branch.
																	_wTransAct = 0;

                                                                    // The transaction id reuses _wTransAct. From here on
                                                                    // it no longer holds the header's transaction
                                                                    // number.
                                                                    Int64.TryParse(Convert.ToString(_dt_invoice_lines_inven_transactions_row["identification_id"]), out _wTransAct);

																	if (_wTransAct == _wIdentificationId)
																	{
																		// Only an item number stored as empty text fails
																		// here. A missing one already became "---" above.
																		if (_wItemNr != "")
																		{
																			#region "beregner og summere tal"

																			// The line amount starts at 0.00, so an Ialt that
																			// cannot be parsed adds nothing to the goods sum.
																			_wAmountLine = new decimal(0, 0, 0, false, 2);
																			// The amount is the invoice line's Ialt in the
																			// invoice currency. Its conversion follows.
																			decimal.TryParse(Convert.ToString(_dt_invoice_lines_row["Ialt"]), out _wAmountLine);

																			// For purchase lines the rate is compared with
																			// 100.00. A rate of exactly 100.00 means no
																			// conversion. Otherwise the amount is scaled by
																			// rate/100, so 200.00 at 745.50 gives 1,491.00. A
																			// rate of 0.00 gives 0.00.
																			if (_wKurs != new decimal(10000, 0, 0, false, 2))
																				_wAmountLine = _wAmountLine * (_wKurs / (new decimal(10000, 0, 0, false, 2)));

																			// Only this matched, converted amount counts as
																			// goods for the invoice. The rest of the net amount
																			// becomes services later.
																			_wAmount = _wAmount + _wAmountLine;

																			decimal _wQuantity = new decimal(0, 0, 0, false, 2);
																			var _wRoundedQuantity = "";

																			// Quantity comes from the inventory transaction, not
																			// from the invoice line, so the goods line has the
																			// quantity actually moved.
																			decimal.TryParse(Convert.ToString(_dt_invoice_lines_inven_transactions_row["quantity"]), out _wQuantity);
																			_wRoundedQuantity = _wQuantity.ToString(GlobalVar.use_decimals_format_purch);
																			decimal.TryParse(_wRoundedQuantity, out _wQuantity);
																			// Quantity is rounded the same way as weight, via
																			// the format string and then Math.Round to
																			// round_decimals_purch_to places.
																			_wQuantity = Math.Round(_wQuantity, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

																			// Total weight for the line. The example in the
																			// existing note shows how quantity and unit weight
																			// combine.
																			decimal _wQuantityWeight = new decimal(0, 0, 0, false, 2);
																			var _wRoundedQuantityWeight = "";
																			// Total weight is the rounded quantity times the
																			// rounded unit weight. For example, 12 × 0.13 gives
																			// 1.56.
																			_wQuantityWeight = _wQuantity * _wWeightPerUnit;
																			_wRoundedQuantityWeight = _wQuantityWeight.ToString(GlobalVar.use_decimals_format_purch);

																			// The weight is rounded to the configured number of
																			// purchase decimals, with halves going away from
																			// zero.
																			_wQuantityWeight = Math.Round(_wQuantityWeight, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

																			// For purchases, a positive quantity gives
																			// transaction type "11" and a negative one gives
																			// "21". A zero quantity leaves the variable as it
																			// was.
																			if (_wQuantity > new decimal(0, 0, 0, false, 2))
																				_wTransactionType = "11";
																			else if (_wQuantity < new decimal(0, 0, 0, false, 2))
																				_wTransactionType = "21";


																			// One goods line for each matched invoice line. All
																			// of its text fields come from the header and from
																			// the item card.
																			intra_statistics_class.intra_statistics _intra_statistics_list_add = new intra_statistics_class.intra_statistics();

																			// Company is the id of the active company, the same
																			// value that appears in the output file name.
																			_intra_statistics_list_add.Company = GlobalVar.ActiveId;
																			// trans_date is cast directly. A null date throws
																			// InvalidCastException, which the catch at the end
																			// of get_data handles.
																			_intra_statistics_list_add.movement_date = (System.DateTime)_dt_invoice_lines_inven_transactions_row["trans_date"];
																			// movement_type 0 marks purchase lines.
																			// SetRowCellColor maps "import" to the same 0 when
																			// it filters lines per invoice.
																			_intra_statistics_list_add.movement_type = 0;
																			// annex_no holds the invoice number. SetRowCellColor
																			// compares it with the Faktura cell of the header
																			// row.
																			_intra_statistics_list_add.annex_no = _wFaktura;
																			_intra_statistics_list_add.before_no = 0;
																			// line_no orders the lines of an invoice when
																			// SetRowCellColor sums them. Its order does not
																			// affect the sum.
																			_intra_statistics_list_add.line_no = _wLineNo;
																			// Convert.ToString turns a null account into an
																			// empty string.
																			_intra_statistics_list_add.account = Convert.ToString(_dt_invoice_lines_inven_transactions_row["account"]);
																			_intra_statistics_list_add.account_name = _wKundenavn;
																			_intra_statistics_list_add.account_cvr = _wCVR;
																			_intra_statistics_list_add.country_code = _wLand;
																			_intra_statistics_list_add.item_number = _wItemNr;
																			_intra_statistics_list_add.item_name = _wItemName;
																			_intra_statistics_list_add.item_unit = _wEnhedKoeb;
																			_intra_statistics_list_add.tariff_heading_no = _wTarifnummer;
																			_intra_statistics_list_add.quantity = _wQuantity;
																			// weight holds the rounded weight per unit. The
																			// rounded total for the line goes into weight_total.
																			_intra_statistics_list_add.weight = _wWeightPerUnit;
																			_intra_statistics_list_add.amount_line = _wAmountLine;
																			// amount_line_before keeps the amount as first
																			// computed, next to amount_line.
																			_intra_statistics_list_add.amount_line_before = _wAmountLine;
																			_intra_statistics_list_add.weight_total = _wQuantityWeight;
																			// The first line with zero quantity in a header
																			// carries the empty string it was declared with.
																			// Later ones repeat the code of the previous line.
																			_intra_statistics_list_add.transaction_type = _wTransactionType;
																			_intra_statistics_list_add.transportation_way = "";
																			_intra_statistics_list_add.supplementary_units = _wSupplerendeEnh;
																			_intra_statistics_list_add.checksum = 0;
																			// InvoiceSelected starts true, so the line counts
																			// toward intrastat_netto in SetRowCellColor.
																			_intra_statistics_list_add.InvoiceSelected = true;

																			intra_statistics_list.Add(_intra_statistics_list_add);

																			#endregion
																		}
																		// Only the first transaction with a matching id is
																		// used for each invoice line, so a line can never be
																		// counted twice.
																		break;
																	}
																}

															}
														}
														else if (_wLineType == SalesLineTypes.Item && _wIdentificationId == 0)
														{
															// An unlinked purchase item line only records its
															// item number. It makes no goods line, and its
															// amount stays in the services part of the invoice.
															_wItemNr = "";
															_wItemNr = (_dt_invoice_lines_row["VareNr"] != DBNull.Value ? Convert.ToString(_dt_invoice_lines_row["VareNr"]) : "---");
														}
													}
												}
                                                else if (_wRecordType.ToLower() == "export")
                                                {
                                                    // Sales lines use IaltRV, which is already in the
                                                    // standard currency, so no rate is applied on this
                                                    // side.
                                                    foreach (DataRow _dt_invoice_lines_row in _dt_invoice_lines.Rows)
													{
														// The sales branch reads the same line fields as the
														// purchase branch, but from the sales line table.
														_wLineTypeNo = 0;

														_wLineTypeNo = (_dt_invoice_lines_row["LinieType"] != DBNull.Value ? Convert.ToInt32(Convert.ToString(_dt_invoice_lines_row["LinieType"])) : 0);
														_wLineType = (SalesLineTypes)_wLineTypeNo;

														_wIdentificationId = (_dt_invoice_lines_row["identification_id"] != DBNull.Value ? Convert.ToInt64(Convert.ToString(_dt_invoice_lines_row["identification_id"])) : 0);

														// As on the purchase side, LinieNr goes through
														// Int16, so values above 32,767 throw.
														_wLineNo = (_dt_invoice_lines_row["LinieNr"] == DBNull.Value ? 0 : Convert.ToInt16(Convert.ToString(_dt_invoice_lines_row["LinieNr"])));

														if (_wLineType == SalesLineTypes.Item && _wIdentificationId > 0)
														{
															_wItemNr = "";
															// On the sales side a missing item number stays
															// empty. The check `_wItemNr != ""` below then skips
															// the line.
															_wItemNr = (_dt_invoice_lines_row["VareNr"] != DBNull.Value ? Convert.ToString(_dt_invoice_lines_row["VareNr"]) : "");
															// The lookup runs even when the item number is
															// empty. Without a matching item no goods line is
															// made.
															_dt_item_no = db_products_func.get_product_by_no(_wItemNr, true, Q1.da, Q1.cn);

															if (_dt_item_no.Rows.Count > 0)
															{
																decimal _wWeightPerUnit = new decimal(0, 0, 0, false, 2);
																string _wRoundWeightPerUnit = "";
																// Here a null unit weight becomes 0.00. A value that
																// cannot be parsed, though, throws inside
																// Convert.ToDecimal.
																_wWeightPerUnit = (_dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value ? Convert.ToDecimal(Convert.ToString(_dt_item_no.Rows[0]["VaegtPrEnhed"])) : new decimal(0, 0, 0, false, 2));
																_wRoundWeightPerUnit = _wWeightPerUnit.ToString(GlobalVar.use_decimals_format_purch);
																decimal.TryParse(Convert.ToString(_wRoundWeightPerUnit), out _wWeightPerUnit);
																_wWeightPerUnit = Math.Round(_wWeightPerUnit, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

																// Unlike the purchase side, SupplerendeEnheder here
																// goes through Convert.ToDecimal. Null gives 0.00,
																// but text that cannot be parsed throws.
																_wSupplerendeEnh = (_dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value ? Convert.ToDecimal(Convert.ToString(_dt_item_no.Rows[0]["SupplerendeEnheder"])) : new decimal(0, 0, 0, false, 2));
																_wItemName = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? Convert.ToString(_dt_item_no.Rows[0]["Navn"]) : "---");
																// Sales lines take their unit from the sales unit
																// field, but they store it in the same variable as
																// purchases.
																_wEnhedKoeb = (_dt_item_no.Rows[0]["Enhedsalg"] != DBNull.Value ? Convert.ToString(_dt_item_no.Rows[0]["Enhedsalg"]) : "---");
																if (_wEnhedKoeb.Length > 10) _wEnhedKoeb = _wEnhedKoeb.Substring(0, 10);
																// An empty tariff number stays empty on the sales
																// side, while the purchase side turns it into "---".
																_wTarifnummer = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? Convert.ToString(_dt_item_no.Rows[0]["ToldPosition"]) : "---");

                                                                foreach (DataRow _dt_invoice_lines_inven_transactions_row in _dt_invoice_lines_inven_transactions.Rows)
																{
																	_wTransAct = 0;

																	// A null transaction id reads as 0 and never matches
																	// the positive identification_id of this branch.
																	_wTransAct = (_dt_invoice_lines_inven_transactions_row["identification_id"] != DBNull.Value ? Convert.ToInt64(Convert.ToString(_dt_invoice_lines_inven_transactions_row["identification_id"])) : 0);

																	if (_wTransAct == _wIdentificationId)
																	{
																		if (_wItemNr != "")
																		{
																			#region "beregner og summere tal"

																			_wAmountLine = new decimal(0, 0, 0, false, 2);
																			// IaltRV that cannot be parsed gives 0.00, so the
																			// line adds nothing to the goods sum but still
																			// produces a goods line.
																			decimal.TryParse(Convert.ToString(_dt_invoice_lines_row["IaltRV"]), out _wAmountLine);
																			// The sales goods amount builds up in
																			// _wAmountTotalExport. This is kept apart from
																			// _wAmount, which is used for purchases.
																			_wAmountTotalExport = _wAmountTotalExport + _wAmountLine;

																			decimal _wQuantity = new decimal(0, 0, 0, false, 2);
																			var _wRoundedQuantity = "";
																			// Quantity comes from the transaction. Null gives
																			// 0.00, and text that cannot be parsed throws.
																			_wQuantity = (_dt_invoice_lines_inven_transactions_row["quantity"] != DBNull.Value ? Convert.ToDecimal(Convert.ToString(_dt_invoice_lines_inven_transactions_row["quantity"])) : new decimal(0, 0, 0, false, 2));
																			_wRoundedQuantity = _wQuantity.ToString(GlobalVar.use_decimals_format_purch);
																			decimal.TryParse(_wRoundedQuantity, out _wQuantity);
																			_wQuantity = Math.Round(_wQuantity, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

																			decimal _wQuantityWeight = new decimal(0, 0, 0, false, 2);
																			var _wRoundedQuantityWeight = "";
																			// Total weight is the rounded quantity times the
																			// rounded unit weight. For example, 4 × 2.50 gives
																			// 10.00.
																			_wQuantityWeight = _wQuantity * _wWeightPerUnit;
																			_wRoundedQuantityWeight = _wQuantityWeight.ToString(GlobalVar.use_decimals_format_purch);
																			_wQuantityWeight = Math.Round(_wQuantityWeight, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

																			// For sales the codes are the reverse of purchases:
																			// a positive quantity gives "21" and a negative one
																			// gives "11".
																			if (_wQuantity > new decimal(0, 0, 0, false, 2))
																				_wTransactionType = "21";
																			else if (_wQuantity < new decimal(0, 0, 0, false, 2))
																				_wTransactionType = "11";

																			intra_statistics_class.intra_statistics _intra_statistics_list_add = new intra_statistics_class.intra_statistics();

																			_intra_statistics_list_add.Company = GlobalVar.ActiveId;
																			_intra_statistics_list_add.movement_date = (System.DateTime)_dt_invoice_lines_inven_transactions_row["trans_date"];
																			// movement_type 1 marks sales lines. This matches
																			// the export value 1 in SetRowCellColor.
																			_intra_statistics_list_add.movement_type = 1;
																			_intra_statistics_list_add.annex_no = _wFaktura;
																			_intra_statistics_list_add.before_no = 0;
																			_intra_statistics_list_add.line_no = _wLineNo;
																			_intra_statistics_list_add.account = Convert.ToString(_dt_invoice_lines_inven_transactions_row["account"]);
																			_intra_statistics_list_add.account_name = _wKundenavn;
																			// Each goods line carries the header's CVR, country
																			// and customer name, so all lines of one invoice
																			// share them.
																			_intra_statistics_list_add.account_cvr = _wCVR;
																			_intra_statistics_list_add.country_code = _wLand;
																			_intra_statistics_list_add.item_number = _wItemNr;
																			_intra_statistics_list_add.item_name = _wItemName;
																			_intra_statistics_list_add.item_unit = _wEnhedKoeb;
																			_intra_statistics_list_add.tariff_heading_no = _wTarifnummer;
																			_intra_statistics_list_add.quantity = _wQuantity;
																			_intra_statistics_list_add.weight = _wWeightPerUnit;
																			_intra_statistics_list_add.amount_line = _wAmountLine;
																			_intra_statistics_list_add.amount_line_before = _wAmountLine;
																			_intra_statistics_list_add.weight_total = _wQuantityWeight;
																			_intra_statistics_list_add.transaction_type = _wTransactionType;
																			_intra_statistics_list_add.transportation_way = "";
																			_intra_statistics_list_add.supplementary_units = _wSupplerendeEnh;
																			_intra_statistics_list_add.checksum = 0;
																			_intra_statistics_list_add.InvoiceSelected = true;
																			// Unlike the unlinked branch further down, this
																			// branch adds the line even when its amount is zero.
																			intra_statistics_list.Add(_intra_statistics_list_add);

																			#endregion
																		}
																		break;
																	}
																}
															}
														}
														else if ((_wLineType == SalesLineTypes.Item) && (_wIdentificationId == 0))
														{
															// Item lines without an identification_id are
															// matched by item number and quantity, not by id.
															_wItemNr = "";
															_wItemNr = (_dt_invoice_lines_row["VareNr"] != DBNull.Value ? Convert.ToString(_dt_invoice_lines_row["VareNr"]) : "");

															decimal _wQuantity = new decimal(0, 0, 0, false, 2);
															// Antal is the invoice line's quantity, compared
															// below with the negated transaction quantity. Null
															// gives 0.00.
															_wQuantity = (_dt_invoice_lines_row["Antal"] != DBNull.Value ? Convert.ToDecimal(Convert.ToString(_dt_invoice_lines_row["Antal"])) : new decimal(0, 0, 0, false, 2));

															_dt_item_no = db_products_func.get_product_by_no(_wItemNr, true, Q1.da, Q1.cn);

															if (_dt_item_no.Rows.Count > 0)
															{
																decimal _wWeightPerUnit = new decimal(0, 0, 0, false, 2);
																// Weight is parsed with TryParse here, so null or
																// text that cannot be parsed gives 0.00 instead of
																// throwing.
																decimal.TryParse(Convert.ToString(_dt_item_no.Rows[0]["VaegtPrEnhed"]),out _wWeightPerUnit);
																var _wRoundWeightPerUnit = _wWeightPerUnit.ToString(GlobalVar.use_decimals_format_purch);
																decimal.TryParse(_wRoundWeightPerUnit, out _wWeightPerUnit);
																_wWeightPerUnit = Math.Round(_wWeightPerUnit, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

																decimal.TryParse(Convert.ToString(_dt_item_no.Rows[0]["SupplerendeEnheder"]), out _wSupplerendeEnh);
																_wItemName = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? Convert.ToString(_dt_item_no.Rows[0]["Navn"]) : "---");
																_wEnhedKoeb = (_dt_item_no.Rows[0]["Enhedsalg"] != DBNull.Value ? Convert.ToString(_dt_item_no.Rows[0]["Enhedsalg"]) : "---");
																if (_wEnhedKoeb.Length > 10) _wEnhedKoeb = _wEnhedKoeb.Substring(0, 10);
																_wTarifnummer = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? Convert.ToString(_dt_item_no.Rows[0]["ToldPosition"]) : "---");

                                                                foreach (DataRow _dt_invoice_lines_inven_transactions_row in _dt_invoice_lines_inven_transactions.Rows)
																{
																	// Item numbers are compared exactly, including case,
																	// with the invoice line's VareNr.
																	string _wItemNrFakTrans = (_dt_invoice_lines_inven_transactions_row["item_number"] != DBNull.Value ? Convert.ToString(_dt_invoice_lines_inven_transactions_row["item_number"]) : "");
																	// A transaction with a null quantity reads as 0.00
																	// and can only match an invoice line with Antal 0.
																	decimal _wQuantityFakTrans = (_dt_invoice_lines_inven_transactions_row["quantity"] != DBNull.Value ? Convert.ToDecimal(Convert.ToString(_dt_invoice_lines_inven_transactions_row["quantity"])) : new decimal(0, 0, 0, false, 2));

																	// The transaction quantity has the opposite sign of
																	// the invoice quantity. It is negated before
																	// comparing, so an invoice Antal of 5 matches a
																	// transaction quantity of -5.
																	if (_wQuantityFakTrans != new decimal(0, 0, 0, false, 2)) _wQuantityFakTrans = _wQuantityFakTrans * -1;

																	// Both the item number and the exact quantity must
																	// agree. Two lines of the same item with the same
																	// quantity will both match the first such
																	// transaction.
																	if ((_wItemNrFakTrans == _wItemNr) && (_wQuantityFakTrans == _wQuantity))
																	{
																		if (_wItemNr != "")
																		{
																			#region "beregner og sume tal"

																			_wAmountLine = new decimal(0, 0, 0, false, 2);
																			// The goods sum takes the matched line's IaltRV. The
																			// unmatched sales lines remain in services.
																			decimal.TryParse(Convert.ToString(_dt_invoice_lines_row["IaltRV"]), out _wAmountLine);
																			_wAmountTotalExport = _wAmountTotalExport + _wAmountLine;

																			_wQuantity = new decimal(0, 0, 0, false, 2);
																			var _wRoundedQuantity = "";
																			// The stored quantity is the transaction's own
																			// value, with its sign unchanged, not the negated
																			// comparison value.
																			_wQuantity = (_dt_invoice_lines_inven_transactions_row["quantity"] != DBNull.Value ? Convert.ToDecimal(Convert.ToString(_dt_invoice_lines_inven_transactions_row["quantity"])) : new decimal(0, 0, 0, false, 2));
																			_wRoundedQuantity = _wQuantity.ToString(GlobalVar.use_decimals_format_purch);
																			decimal.TryParse(_wRoundedQuantity, out _wQuantity);
																			// With quantity -5 and two configured decimals, the
																			// stored quantity is -5.00.
																			_wQuantity = Math.Round(_wQuantity, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

																			decimal _wQuantityWeight = new decimal(0, 0, 0, false, 2);
																			var _wRoundedQuantityWeight = "";
																			_wQuantityWeight = _wQuantity * _wWeightPerUnit;
																			_wRoundedQuantityWeight = _wQuantityWeight.ToString(GlobalVar.use_decimals_format_purch);
																			_wQuantityWeight = Math.Round(_wQuantityWeight, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

																			// A negative stored quantity gives "11" and a
																			// positive one "21", the same rule as the linked
																			// sales branch.
																			if (_wQuantity > new decimal(0, 0, 0, false, 2))
																				_wTransactionType = "21";
																			else if (_wQuantity < new decimal(0, 0, 0, false, 2))
																				_wTransactionType = "11";


																			intra_statistics_class.intra_statistics _intra_statistics_list_add = new intra_statistics_class.intra_statistics();

																			_intra_statistics_list_add.Company = GlobalVar.ActiveId;
																			_intra_statistics_list_add.movement_date = (System.DateTime)_dt_invoice_lines_inven_transactions_row["trans_date"];
																			// movement_type 1 puts these lines, like the linked
																			// sales lines, under export headers in
																			// SetRowCellColor.
																			_intra_statistics_list_add.movement_type = 1;
																			_intra_statistics_list_add.annex_no = _wFaktura;
																			_intra_statistics_list_add.before_no = 0;
																			_intra_statistics_list_add.line_no = _wLineNo;
																			_intra_statistics_list_add.account = Convert.ToString(_dt_invoice_lines_inven_transactions_row["account"]);
																			_intra_statistics_list_add.account_name = _wKundenavn;
																			_intra_statistics_list_add.account_cvr = _wCVR;
																			_intra_statistics_list_add.country_code = _wLand;
																			_intra_statistics_list_add.item_number = _wItemNr;
																			_intra_statistics_list_add.item_name = _wItemName;
																			_intra_statistics_list_add.item_unit = _wEnhedKoeb;
																			_intra_statistics_list_add.tariff_heading_no = _wTarifnummer;
																			_intra_statistics_list_add.quantity = _wQuantity;
																			_intra_statistics_list_add.weight = _wWeightPerUnit;
																			_intra_statistics_list_add.amount_line = _wAmountLine;
																			_intra_statistics_list_add.amount_line_before = _wAmountLine;
																			_intra_statistics_list_add.weight_total = _wQuantityWeight;
																			_intra_statistics_list_add.transaction_type = _wTransactionType;
																			_intra_statistics_list_add.transportation_way = "";
																			_intra_statistics_list_add.supplementary_units = _wSupplerendeEnh;
																			_intra_statistics_list_add.checksum = 0;
																			_intra_statistics_list_add.InvoiceSelected = true;

																			// In this branch a line is listed only if its amount
																			// is non-zero. Its amount still counts toward the
																			// goods total above.
																			if (_wAmountLine != new decimal(0, 0, 0, false, 2))
																			{
																				intra_statistics_list.Add(_intra_statistics_list_add);
																			}
																			#endregion
																		}
																		// The search stops at the first matching
																		// transaction, so each invoice line matches at most
																		// one transaction.
																		break;
																	}
																}
															}
														}
													}
												}
											}
										}
									}
									#endregion
									#region "Beregner totaler"

									// One record is made for each header, before any grouping.
									var _wLoopIntraStatistik = new intra_statistics_class.eu_moms_record_02();

									// The check boxes are read again here, not the method
									// parameters. The totals step therefore follows what is ticked
									// on screen at this moment.
									if (cb_import_eu_køb.Checked || cb_export_eu_salg.Checked)
									{
										// Today is the fallback when the to-date editor has no
										// value.
										DateTime _wDate = DateTime.Today;
										// The period date in every record is the to-date of the
										// search. If that value cannot be read, it is today.
										if (cb_to_date.Value != null) DateTime.TryParse(Convert.ToString(cb_to_date.Value), out _wDate);

										if (_wRecordType == "import")
										{
											// Services are the net amount in the standard currency
											// minus the goods found. With SubtotalRV 10,000.00 and
											// goods 7,500.00, services come to 2,500.00.
											_wSubtotal = (_dt_fakregroup_row["SubtotalRV"] != DBNull.Value ? Convert.ToDecimal(Convert.ToString(_dt_fakregroup_row["SubtotalRV"])) : new decimal(0, 0, 0, false, 2));

											// When no goods were found, the whole SubtotalRV
											// counts as services.
											if (_wAmount != new decimal(0, 0, 0, false, 2))
												_wSubtotal = _wSubtotal - _wAmount;

											// The customer number and name go to the group row
											// shown in band 0. The child lines do not copy them.
											_wLoopIntraStatistik.account_no = _wKundenummer;
											_wLoopIntraStatistik.name = _wKundenavn;
											_wLoopIntraStatistik.amount_item = _wAmount;
											_wLoopIntraStatistik.amount_service = _wSubtotal;
											_wLoopIntraStatistik.amount_triangle = _wAmountTriangle;
											_wLoopIntraStatistik.buyer_cvr = _wCVR;
											_wLoopIntraStatistik.country_code = _wLand;
											// "XI" marks purchases and "XE" marks sales. The
											// grouping step turns these into "import" and
											// "export", and the file step filters on those words.
											_wLoopIntraStatistik.intern_ref = "XI";
											_wLoopIntraStatistik.period_last_date = _wDate;
											// record_type 2 marks the record as a candidate for a
											// record 02 line in the output file.
											_wLoopIntraStatistik.record_type = 2;
											// selling_cvr holds the company CVR in full. Only the
											// record 00 header cuts it to eight characters.
											_wLoopIntraStatistik.selling_cvr = _company_cvr_no;
											// annex_no is shown as "Bilagnr." in band 1, so each
											// child line can be traced back to its invoice.
											_wLoopIntraStatistik.annex_no = _wFaktura;

											eu_moms_record_02_list.Add(_wLoopIntraStatistik);

											// The purchase total shown on screen is goods plus
											// triangular trade plus services. Since services equal
											// SubtotalRV minus goods, the sum equals SubtotalRV.
											_wSubtotalTotalImport = _wSubtotalTotalImport + _wAmount + _wAmountTriangle + _wSubtotal;
										}
										else if (_wRecordType.ToLower() == "export")
										{
											// Example on the sales side: SubtotalRV 5,000.00 and
											// goods 3,200.00 give services 1,800.00.
											_wSubtotal = (_dt_fakregroup_row["SubtotalRV"] != DBNull.Value ? Convert.ToDecimal(Convert.ToString(_dt_fakregroup_row["SubtotalRV"])) : new decimal(0, 0, 0, false, 2));

											if (_wAmountTotalExport != new decimal(0, 0, 0, false, 2))
												_wSubtotal = _wSubtotal - _wAmountTotalExport;

											_wLoopIntraStatistik.account_no = _wKundenummer;
											_wLoopIntraStatistik.name = _wKundenavn;
											// amount_item comes from the sales goods sum of this
											// header, not from the purchase sum _wAmount.
											_wLoopIntraStatistik.amount_item = _wAmountTotalExport;
											_wLoopIntraStatistik.amount_service = _wSubtotal;
											_wLoopIntraStatistik.amount_triangle = _wAmountTriangleTotal;
											_wLoopIntraStatistik.buyer_cvr = _wCVR;
											_wLoopIntraStatistik.country_code = _wLand;
											_wLoopIntraStatistik.intern_ref = "XE";
											_wLoopIntraStatistik.period_last_date = _wDate;
											_wLoopIntraStatistik.record_type = 2;
											_wLoopIntraStatistik.selling_cvr = _company_cvr_no;
											_wLoopIntraStatistik.annex_no = _wFaktura;

											eu_moms_record_02_list.Add(_wLoopIntraStatistik);

											// The sales total is built the same way from the
											// sales-side sums.
											_wSubtotalTotalExport = _wSubtotalTotalExport + _wAmountTotalExport + _wAmountTriangleTotal + _wSubtotal;
										}
									}

									#endregion
									#endregion
								}

								// Records are grouped by buyer_cvr. Each group's amounts are the
								// sums of its records, and the single records are kept as child
								// lines for the second grid band.
								if (eu_moms_record_02_list.Count() > 0)
								{
									// These two holders are reassigned to new objects before each
									// use, so no group or child line is shared between two
									// entries.
									var _wRecord_02_eu_moms = new intra_statistics_class.eu_moms_record_02();
									var _wRecord_02_eu_moms_grid = new intra_statistics_class.eu_moms_record_02_grid();

									// Records are grouped in the order they were built, which is
									// the order of the header rows.
									foreach (intra_statistics_class.eu_moms_record_02 _eu_moms_record_02_item in eu_moms_record_02_list)
									{
										// The first record always starts a new group. Later
										// records join an existing group when they share its
										// buyer_cvr, and start a new group otherwise.
										if (eu_moms_record_02_list_grid.Count() > 0)
										{
											// The flag records whether any existing group matched.
											// The counter gives that group's index in the list.
											bool _wFindBuyer_cvr = false;
											int _wFindBuyer_cvr_no = -1;

											// Groups are only created when no group has the CVR,
											// so at most one group matches here.
											foreach (intra_statistics_class.eu_moms_record_02_grid _eu_moms_record_02_list_grid_item in eu_moms_record_02_list_grid)
											{
												// The loop counter gives the index of the group
												// being looked at, so the matching group can be
												// changed through the list indexer.
												_wFindBuyer_cvr_no++;

												// The match uses buyer_cvr alone. A buyer with both
												// purchases and sales ends up in one group that
												// keeps the type of its first record.
												if (_eu_moms_record_02_list_grid_item.buyer_cvr == _eu_moms_record_02_item.buyer_cvr)
												{
													// A new child record is made for each record, so the
													// group's lines are separate objects from the
													// entries in eu_moms_record_02_list.
													_wRecord_02_eu_moms = new intra_statistics_class.eu_moms_record_02();

													_wRecord_02_eu_moms.amount_item = _eu_moms_record_02_item.amount_item;
													_wRecord_02_eu_moms.amount_service = _eu_moms_record_02_item.amount_service;
													_wRecord_02_eu_moms.amount_triangle = _eu_moms_record_02_item.amount_triangle;
													_wRecord_02_eu_moms.annex_no = _eu_moms_record_02_item.annex_no;
													_wRecord_02_eu_moms.buyer_cvr = _eu_moms_record_02_item.buyer_cvr;
													_wRecord_02_eu_moms.country_code = _eu_moms_record_02_item.country_code;
													// Child lines keep the short codes "XE" or "XI",
													// while the group row holds the words.
													// grid_eu_moms_InitializeRow colours only the words.
													_wRecord_02_eu_moms.intern_ref = _eu_moms_record_02_item.intern_ref;
													_wRecord_02_eu_moms.period_last_date = _eu_moms_record_02_item.period_last_date;
													_wRecord_02_eu_moms.record_type = _eu_moms_record_02_item.record_type;
													_wRecord_02_eu_moms.selling_cvr = _eu_moms_record_02_item.selling_cvr;

													// The list indexer returns the group object itself,
													// because the groups are class instances, so adding
													// here changes the group held in the list.
													eu_moms_record_02_list_grid[_wFindBuyer_cvr_no].eu_moms_record_02_list_lines.Add(_wRecord_02_eu_moms);

													// The group totals are exact decimal sums. Rounding
													// to whole units happens only when the file is
													// written.
													eu_moms_record_02_list_grid[_wFindBuyer_cvr_no].amount_item = eu_moms_record_02_list_grid[_wFindBuyer_cvr_no].amount_item + _eu_moms_record_02_item.amount_item;
													eu_moms_record_02_list_grid[_wFindBuyer_cvr_no].amount_service = eu_moms_record_02_list_grid[_wFindBuyer_cvr_no].amount_service + _eu_moms_record_02_item.amount_service;
													eu_moms_record_02_list_grid[_wFindBuyer_cvr_no].amount_triangle = eu_moms_record_02_list_grid[_wFindBuyer_cvr_no].amount_triangle + _eu_moms_record_02_item.amount_triangle;

													// The loop still runs through the remaining groups,
													// but since CVRs are unique among groups none of
													// them can match.
													_wFindBuyer_cvr = true;
												}
											}

											// When no group has this CVR, a new one is started
											// that holds this record as its only child line.
											if (_wFindBuyer_cvr == false)
											{
												_wRecord_02_eu_moms_grid = new intra_statistics_class.eu_moms_record_02_grid();

												// A new group takes its name, account number and
												// country from its first record. Later records with
												// the same CVR do not change them.
												_wRecord_02_eu_moms_grid.name = _eu_moms_record_02_item.name;
												_wRecord_02_eu_moms_grid.account_no = _eu_moms_record_02_item.account_no;
												_wRecord_02_eu_moms_grid.amount_item = _eu_moms_record_02_item.amount_item;
												_wRecord_02_eu_moms_grid.amount_service = _eu_moms_record_02_item.amount_service;
												_wRecord_02_eu_moms_grid.amount_triangle = _eu_moms_record_02_item.amount_triangle;
												_wRecord_02_eu_moms_grid.buyer_cvr = _eu_moms_record_02_item.buyer_cvr;
												_wRecord_02_eu_moms_grid.country_code = _eu_moms_record_02_item.country_code;
												// The group keeps "export" or "import" in words. Any
												// other code becomes empty, and such a group is
												// written to neither file.
												_wRecord_02_eu_moms_grid.intern_ref = (_eu_moms_record_02_item.intern_ref == "XE" ? "export" : (_eu_moms_record_02_item.intern_ref == "XI" ? "import" : ""));
												_wRecord_02_eu_moms_grid.period_last_date = _eu_moms_record_02_item.period_last_date;
												_wRecord_02_eu_moms_grid.record_type = _eu_moms_record_02_item.record_type;
												_wRecord_02_eu_moms_grid.selling_cvr = _eu_moms_record_02_item.selling_cvr;

												_wRecord_02_eu_moms = new intra_statistics_class.eu_moms_record_02();

												_wRecord_02_eu_moms.amount_item = _eu_moms_record_02_item.amount_item;
												_wRecord_02_eu_moms.amount_service = _eu_moms_record_02_item.amount_service;
												_wRecord_02_eu_moms.amount_triangle = _eu_moms_record_02_item.amount_triangle;
												_wRecord_02_eu_moms.annex_no = _eu_moms_record_02_item.annex_no;
												_wRecord_02_eu_moms.buyer_cvr = _eu_moms_record_02_item.buyer_cvr;
												_wRecord_02_eu_moms.country_code = _eu_moms_record_02_item.country_code;
												_wRecord_02_eu_moms.intern_ref = _eu_moms_record_02_item.intern_ref;
												_wRecord_02_eu_moms.period_last_date = _eu_moms_record_02_item.period_last_date;
												_wRecord_02_eu_moms.record_type = _eu_moms_record_02_item.record_type;
												_wRecord_02_eu_moms.selling_cvr = _eu_moms_record_02_item.selling_cvr;

												// Every group gets its own child list here, so
												// eu_moms_record_02_list_lines is never null for a
												// group built in this method.
												_wRecord_02_eu_moms_grid.eu_moms_record_02_list_lines = new List<intra_statistics_class.eu_moms_record_02>();
												_wRecord_02_eu_moms_grid.eu_moms_record_02_list_lines.Add(_wRecord_02_eu_moms);

												eu_moms_record_02_list_grid.Add(_wRecord_02_eu_moms_grid);
											}

										}
										else
										{
											// The first record always starts the list of groups,
											// built exactly like a new group in the branch above.
											_wRecord_02_eu_moms_grid = new intra_statistics_class.eu_moms_record_02_grid();

											_wRecord_02_eu_moms_grid.name = _eu_moms_record_02_item.name;
											_wRecord_02_eu_moms_grid.account_no = _eu_moms_record_02_item.account_no;
											_wRecord_02_eu_moms_grid.amount_item = _eu_moms_record_02_item.amount_item;
											_wRecord_02_eu_moms_grid.amount_service = _eu_moms_record_02_item.amount_service;
											_wRecord_02_eu_moms_grid.amount_triangle = _eu_moms_record_02_item.amount_triangle;
											_wRecord_02_eu_moms_grid.buyer_cvr = _eu_moms_record_02_item.buyer_cvr;
											_wRecord_02_eu_moms_grid.country_code = _eu_moms_record_02_item.country_code;
											_wRecord_02_eu_moms_grid.intern_ref = (_eu_moms_record_02_item.intern_ref == "XE" ? "export" : (_eu_moms_record_02_item.intern_ref == "XI" ? "import" : ""));
											_wRecord_02_eu_moms_grid.period_last_date = _eu_moms_record_02_item.period_last_date;
											_wRecord_02_eu_moms_grid.record_type = _eu_moms_record_02_item.record_type;
											_wRecord_02_eu_moms_grid.selling_cvr = _eu_moms_record_02_item.selling_cvr;

											_wRecord_02_eu_moms = new intra_statistics_class.eu_moms_record_02();

											_wRecord_02_eu_moms.amount_item = _eu_moms_record_02_item.amount_item;
											_wRecord_02_eu_moms.amount_service = _eu_moms_record_02_item.amount_service;
											_wRecord_02_eu_moms.amount_triangle = _eu_moms_record_02_item.amount_triangle;
											_wRecord_02_eu_moms.annex_no = _eu_moms_record_02_item.annex_no;
											_wRecord_02_eu_moms.buyer_cvr = _eu_moms_record_02_item.buyer_cvr;
											_wRecord_02_eu_moms.country_code = _eu_moms_record_02_item.country_code;
											_wRecord_02_eu_moms.intern_ref = _eu_moms_record_02_item.intern_ref;
											_wRecord_02_eu_moms.period_last_date = _eu_moms_record_02_item.period_last_date;
											_wRecord_02_eu_moms.record_type = _eu_moms_record_02_item.record_type;
											_wRecord_02_eu_moms.selling_cvr = _eu_moms_record_02_item.selling_cvr;

											_wRecord_02_eu_moms_grid.eu_moms_record_02_list_lines = new List<intra_statistics_class.eu_moms_record_02>();
											_wRecord_02_eu_moms_grid.eu_moms_record_02_list_lines.Add(_wRecord_02_eu_moms);

											eu_moms_record_02_list_grid.Add(_wRecord_02_eu_moms_grid);
										}
									}
								}


								// The totals are shown in the default decimal format, after all
								// headers have been processed.
								tb_total_export_eu_moms.Text = _wSubtotalTotalExport.ToString(GlobalVar.use_decimals_format_default);
								tb_total_import_eu_moms.Text = _wSubtotalTotalImport.ToString(GlobalVar.use_decimals_format_default);
							}

							#endregion
						}

						// This line is reached only when no exception was raised. The catch
						// re-enables the form on the other path.
						this.Enabled = true;
					}
				}
				catch (Exception)
				{
					// When loading fails, both grids are unbound and the form is enabled again.
					// Lists that were already partly filled are kept.
					grid_data.DataSource = (null);
					// The lists keep whatever was appended before the failure, and bu_search_Click
					// binds them again right after.
					grid_eu_moms.DataSource = (null);

					this.Enabled = true;
				}
			}
		}

		#endregion

		#region "Seach data"

		/// <summary>
		/// Each search starts from empty lists, because get_data only appends. The buttons are
		/// turned on again only when the new search produces rows.
		/// </summary>
		private void bu_search_Click(object sender, EventArgs e)
		{
			// Approve and Excel stay off until the new data is bound, so the user cannot act on
			// the results of the previous search.
			bu_ok_eu_moms.Enabled = false;
			// Both buttons are disabled here in every mode. In intrastat mode nothing later in
			// this handler enables them again.
			bu_export_excel.Enabled = false;

            l_lines_with_error_1.Visible = false;
            l_lines_with_error_2.Visible = false;

			// In intrastat mode the handler ends here, after resetting the buttons and labels.
			if (_run_function == run_intrastat_or_eu_tax.eu_official_code)
			{
				if (cb_import_eu_køb.Checked || cb_export_eu_salg.Checked)
				{
					try
					{
						// The grids are unbound before the lists are replaced, so they never show
						// an old source while loading.
						grid_data.DataSource = (null);
						grid_eu_moms.DataSource = (null);

						// All three lists are replaced before loading. Grouping into
						// eu_moms_record_02_list_grid depends on that list starting empty.
						intra_statistics_list = new List<intra_statistics_class.intra_statistics>();
						eu_moms_record_02_list = new List<intra_statistics_class.eu_moms_record_02>();
						eu_moms_record_02_list_grid = new List<intra_statistics_class.eu_moms_record_02_grid>();

						// A new wait form is created for each search and stored in the shared
						// field.
						_runWaitForm = new WaitFormSmall();
						_runWaitForm.Show();
						_runWaitForm.SetLoaderText("Søger date...til EU Moms [START]", 100);

						// The check boxes are passed as they are at the time of the click.
						// get_data reads them again in its totals step.
						get_data(cb_from_date.DateTime, cb_to_date.DateTime, cb_import_eu_køb.Checked, cb_export_eu_salg.Checked, _runWaitForm);

						// The grids are rebound only after get_data returns, so InitializeRow
						// colours each row using the finished lists and images.
						grid_data.DataSource = _dt_intra_statistics;
						grid_eu_moms.DataSource = eu_moms_record_02_list_grid;

						_runWaitForm.SetLoaderText("Søger data...til EU Moms [FÆRDIG]", 100);
						_runWaitForm.CloseWaitForm(1000);
						_runWaitForm.Dispose();

						// Excel export needs header rows, and approval needs at least one grouped
						// buyer.
						if (_dt_intra_statistics.Rows.Count > 0) bu_export_excel.Enabled = true;
						if (eu_moms_record_02_list_grid.Count() > 0) bu_ok_eu_moms.Enabled = true;
					}
					catch (Exception)
					{
						// On an error both buttons are turned on, whatever data is present.
						bu_ok_eu_moms.Enabled = true;
						bu_export_excel.Enabled = true;

						// The error path closes and disposes the wait form just like the normal
						// path.
						_runWaitForm.SetLoaderText("Søger data...fejl [FÆRDIG]", 1000);
						_runWaitForm.CloseWaitForm(1000);
						_runWaitForm.Dispose();
					}
				}
				else
					LandaroMessageBox.Show("Ingen valg fortaget", "Vælg [EU moms-eksport ( Salg )] og/eller [EU moms-import ( Køb )]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

			}
		}

		#endregion

        #region "Grid-DrillDown"

        /// <summary>
        /// Every bound column is hidden first, and then only the listed ones are shown, in the
        /// order of _gridColPos. A column missing from the table makes the indexer throw.
        /// </summary>
        private void grid_data_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            #region "Anvender layout"

            // The position counter is increased before each column, so the first visible column
            // gets position 1.
            int _gridColPos = 0;
            var _grid_band_0 = grid_data.DisplayLayout.Bands[0];
            UltraGridColumn _col;

            for (int wCurCol = 0; wCurCol <= (_grid_band_0.Columns.Count - 1); wCurCol++)
            {
                // Columns returned by the query but not handled below stay hidden.
                _grid_band_0.Columns[wCurCol].Hidden = true;
                GridFilter.@default = _grid_band_0.Columns[wCurCol];
            }

            _gridColPos++;
            // is_active_image and intrastat_netto are unbound. They are added only if not already
            // present, and InitializeRow fills them.
            if (!_grid_band_0.Columns.Exists("is_active_image")) _grid_band_0.Columns.Add("is_active_image");
            _col = _grid_band_0.Columns["is_active_image"];
            _col.Header.Caption = "#";
            _col.Width = 40;
            _col.Style = ColumnStyle.Image;
            // With the Image style and the Bitmap type, the cell shows the image that
            // SetRowCellColor puts into it.
            _col.DataType = typeof(Bitmap);
            _col.Hidden = false;
            _col.Header.VisiblePosition = _gridColPos;
            _col.CellAppearance.ImageHAlign = HAlign.Center;
            _col.CellActivation = Activation.NoEdit;

            _gridColPos++;
            // InvoiceSelected must come from the header query. If it is missing, the indexer
            // throws and the layout stops here.
            _col = _grid_band_0.Columns["InvoiceSelected"];
            _col.Header.Caption = "=>";
            _col.Width = 60;
            _col.MinWidth = 60;
            _col.FilterClearButtonVisible = DefaultableBoolean.False;
            _col.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Center;
            _col.CellDisplayStyle = CellDisplayStyle.PlainText;
            _col.CellActivation = Activation.NoEdit;

            _gridColPos++;
            _col = _grid_band_0.Columns["Land"];
            _col.Header.Caption = "Land";
            _col.Width = 75;
            _col.MinWidth = 75;
            _col.FilterClearButtonVisible = DefaultableBoolean.False;
            _col.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Left;

            _gridColPos++;
            _col = _grid_band_0.Columns["Dato"];
            _col.Header.Caption = "Dato";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Left;
            _col.CellDisplayStyle = CellDisplayStyle.FormattedText;

            _gridColPos++;
            _col = _grid_band_0.Columns["Faktura"];
            _col.Header.Caption = "Bilags nr.";
            _col.Width = 80;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;
            _col.CellDisplayStyle = CellDisplayStyle.FormattedText;

            _gridColPos++;
            _col = _grid_band_0.Columns["record_type"];
            _col.Header.Caption = "Type";
            _col.Width = 50;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Center;

            _gridColPos++;
            _col = _grid_band_0.Columns["CVR"];
            // No caption is set for CVR, so the header shows the column name.
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Left;

            _gridColPos++;
            _col = _grid_band_0.Columns["Kundenummer"];
            _col.Header.Caption = "Konto";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Left;

            _gridColPos++;
            _col = _grid_band_0.Columns["Kundenavn"];
            _col.Header.Caption = "Navn";
            _col.Width = 150;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Left;

            _gridColPos++;
            _col = _grid_band_0.Columns["Valuta"];
            _col.Header.Caption = "Valuta";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Left;

            _gridColPos++;
            _col = _grid_band_0.Columns["Kurs"];
            _col.Header.Caption = "Kurs";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;

            _gridColPos++;
            _col = _grid_band_0.Columns["MomsPct"];
            _col.Header.Caption = "Moms%";
            _col.Width = 70;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;

            _gridColPos++;
            _col = _grid_band_0.Columns["Subtotal"];
            _col.Header.Caption = "Netto";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;

            _gridColPos++;
            _col = _grid_band_0.Columns["SubtotalRV"];
            // Columns whose values are in the standard currency show its code in the caption.
            _col.Header.Caption = "Netto (" + GlobalVar.ActiveStdValuta + ")";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;

            _gridColPos++;
            _col = _grid_band_0.Columns["Momspligtigt"];
            _col.Header.Caption = "Momspligtigt";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;

            _gridColPos++;
            _col = _grid_band_0.Columns["MomspligtigtRV"];
            _col.Header.Caption = "Momspligtigt (" + GlobalVar.ActiveStdValuta + ")";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;

            _gridColPos++;
            _col = _grid_band_0.Columns["Moms"];
            _col.Header.Caption = "Moms";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;

            _gridColPos++;
            _col = _grid_band_0.Columns["MomsRV"];
            _col.Header.Caption = "Moms (" + GlobalVar.ActiveStdValuta + ")";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;

            _gridColPos++;
            _col = _grid_band_0.Columns["Ialt"];
            _col.Header.Caption = "I alt";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;

            _gridColPos++;
            _col = _grid_band_0.Columns["IaltRV"];
            _col.Header.Caption = "I alt (" + GlobalVar.ActiveStdValuta + ")";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;

            _gridColPos++;
            if (!_grid_band_0.Columns.Exists("intrastat_netto")) _grid_band_0.Columns.Add("intrastat_netto");
            _col = _grid_band_0.Columns["intrastat_netto"];
            _col.Style = ColumnStyle.Default;
            _col.CellDisplayStyle = CellDisplayStyle.PlainText;
            // The decimal type lets the rounded sum that SetRowCellColor assigns be formatted as
            // an amount.
            _col.DataType = typeof(decimal);
            _col.Hidden = false;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Header.Caption = "Intrastat (" + GlobalVar.ActiveStdValuta + ")";
            _col.Width = 100;
            _col.CellAppearance.TextHAlign = HAlign.Right;
            _col.CellDisplayStyle = CellDisplayStyle.FormattedText;
            _col.CellActivation = Activation.NoEdit;

            #endregion

            #region "Anvender grid settings"

            // Shared grid settings are applied after the column setup, so they act on the finished
            // columns.
            ultragrid.set_grid_override_settings(grid_data, true, true, true, true, null, CellClickAction.EditAndSelectText);

            // The default layout is captured before the saved layout for this form is applied. The
            // column chooser can then offer it as the reset point.
            df_grid_data_display = ultragrid.get_displaylayout(grid_data);
            // The layout saved under this form's name is loaded after the default was captured. It
            // can reorder or hide the columns set up above.
            ultragrid.sel_displaylayout(grid_data, this.Name);

            // Eleven columns get the amount format: the ten bound amount columns and
            // intrastat_netto.
            GridValues.amount_decimal_column(_grid_band_0.Columns["Kurs"], true);
            GridValues.amount_decimal_column(_grid_band_0.Columns["MomsPct"], true);
            GridValues.amount_decimal_column(_grid_band_0.Columns["Subtotal"], true);
            GridValues.amount_decimal_column(_grid_band_0.Columns["SubtotalRV"], true);
            GridValues.amount_decimal_column(_grid_band_0.Columns["Momspligtigt"], true);
            GridValues.amount_decimal_column(_grid_band_0.Columns["MomspligtigtRV"], true);
            GridValues.amount_decimal_column(_grid_band_0.Columns["Moms"], true);
            GridValues.amount_decimal_column(_grid_band_0.Columns["MomsRV"], true);
            GridValues.amount_decimal_column(_grid_band_0.Columns["Ialt"], true);
            GridValues.amount_decimal_column(_grid_band_0.Columns["IaltRV"], true);
            GridValues.amount_decimal_column(_grid_band_0.Columns["intrastat_netto"], true);

            #endregion
        }

        private void grid_data_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // The column chooser receives both the current and the default layout, together with
            // the form name the layouts are saved under.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_data_display, grid_data, this.Name, e, df_grid_data_display);
        }

        #endregion

        #region "Grid colors"

        private void grid_data_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Runs for each row as it is bound or refreshed, so the styles follow the data in the
            // table and in intra_statistics_list.
            SetRowCellColor(e.Row);
        }

        /// <summary>
        /// Each header row gets its style from its type and sign. In intrastat mode it also gets
        /// the sum of its selected intrastat lines.
        /// </summary>
        private void SetRowCellColor(UltraGridRow gridRow)
        {
            // -1 is the value for a type that is neither import nor export.
            var _record_type = -1;

            // Import is matched to movement_type 0 and export to 1. Any other type leaves -1,
            // which matches no line.
            if (gridRow.Cells["record_type"].Value.ToString().ToLower() == "import")
            {
                gridRow.Cells["record_type"].Appearance.StyleResourceName = "GridStatus 4";
                _record_type = 0;
            }
            else if (gridRow.Cells["record_type"].Value.ToString().ToLower() == "export")
            {
                gridRow.Cells["record_type"].Appearance.StyleResourceName = "GridStatus 7";
                _record_type = 1;
            }

            // A DBNull cell is not null, so this check passes. Its text is empty, and the invoice
            // number then stays -1.
            if (gridRow.Cells["Faktura"].Value != null)
            {
                var _wIalt = new decimal(0, 0, 0, false, 2);

                // An Ialt that is null or cannot be parsed counts as 0.00. In EU VAT mode that
                // gives the negative style.
                if (gridRow.Cells["Ialt"].Value != null) decimal.TryParse(gridRow.Cells["Ialt"].Value.ToString(), out _wIalt);

                string _wAnnexNo = gridRow.Cells["Faktura"].Value.ToString();
                var _for_this_annex_no_int = -1;
                // Invoice numbers that are empty or not numeric stay at -1 and fall outside the
                // check for positive numbers, so such rows get no status.
                if (_wAnnexNo != "") int.TryParse(_wAnnexNo, out _for_this_annex_no_int);


                #region "Findes dataloop"

                if (_for_this_annex_no_int > 0)
                {
                    // The two modes style the row in different ways. Only intrastat mode looks at
                    // the goods lines.
                    if (_run_function == run_intrastat_or_eu_tax.intrastat)
                    {
                        // In intrastat mode only a negative Ialt gets the negative style, and zero
                        // counts as normal.
                        if (_wIalt < new decimal(0, 0, 0, false, 2))
                            gridRow.Appearance.StyleResourceName = "GridStatus 4";
                        else
                            gridRow.Appearance.StyleResourceName = "GridStatus 1";

                        #region "Find hvilke linjer der skal vises og alt efter hvad der er valgt"

                        intra_statistics_list_check = new List<intra_statistics_class.intra_statistics>();

                        // Only selected lines of the same invoice and the same direction are
                        // summed, in line order.
                        intra_statistics_list_check = intra_statistics_list.Where(x => x.annex_no == _for_this_annex_no_int && x.movement_type == _record_type && x.InvoiceSelected == true).OrderBy(x => x.line_no).ToList();

                        if (intra_statistics_list_check.Count() > 0)
                        {
                            var _intra_statistics_total = new decimal(0, 0, 0, false, 2);
                            foreach (intra_statistics_class.intra_statistics _intra_statistics_line_item in intra_statistics_list_check)
                            {
                                // amount_line is nullable, and .Value reads its value directly.
                                _intra_statistics_total = _intra_statistics_total + _intra_statistics_line_item.amount_line.Value;
                            }

                            // The intrastat sum is rounded to four decimals, away from zero, for
                            // display.
                            if (gridRow.Cells.Exists("intrastat_netto")) gridRow.Cells["intrastat_netto"].Value = Math.Round(_intra_statistics_total, 4, MidpointRounding.AwayFromZero);

                            if (gridRow.Cells.Exists("is_active_image"))
                            {
                                // A non-zero sum shows _image_false, and a zero sum or no lines
                                // shows _image_true.
                                if (_intra_statistics_total != new decimal(0, 0, 0, false, 2))
                                {
                                    gridRow.Cells["is_active_image"].Value = _image_false;
                                    gridRow.Cells["is_active_image"].Appearance.StyleResourceName = "GridStatus 3 Light";
                                }
                                else
                                {
                                    gridRow.Cells["is_active_image"].Value = _image_true;
                                    gridRow.Cells["is_active_image"].Appearance.StyleResourceName = "GridStatus 2 Light";
                                }
                            }
                        }
                        else
                        {
                            if (gridRow.Cells.Exists("is_active_image"))
                            {
                                gridRow.Cells["is_active_image"].Value = _image_true;
                                gridRow.Cells["is_active_image"].Appearance.StyleResourceName = "GridStatus 2 Light";
                            }

                            // Headers with no matching lines show 0.00 in the intrastat column.
                            if (gridRow.Cells.Exists("intrastat_netto")) gridRow.Cells["intrastat_netto"].Value = new decimal(0, 0, 0, false, 2);
                        }
                        #endregion
                    }
                    else if (_run_function == run_intrastat_or_eu_tax.eu_official_code)
                    {
                        // In EU VAT mode a zero Ialt gets the negative style too, and the
                        // intrastat column is always 0.
                        if (_wIalt <= new decimal(0, 0, 0, false, 2))
                            gridRow.Appearance.StyleResourceName = "GridStatus 4";
                        else
                            gridRow.Appearance.StyleResourceName = "GridStatus 1";

                        // In EU VAT mode every numbered row shows _image_false, whatever its lines
                        // hold.
                        if (gridRow.Cells.Exists("is_active_image"))
                        {
                            gridRow.Cells["is_active_image"].Value = _image_false;
                            gridRow.Cells["is_active_image"].Appearance.StyleResourceName = "GridStatus 3 Light";
                        }

                        if (gridRow.Cells.Exists("intrastat_netto")) gridRow.Cells["intrastat_netto"].Value = new decimal(0, 0, 0, false, 2);
                    }
                }
                #endregion

            }
        }

        private void SetIntraStatLineColors(UltraGridRow gridRow)
        {
            #region "column move_type"

            var _movementtype = 0;
            int.TryParse(gridRow.Cells["movement_type"].Value.ToString(), out _movementtype);

            #endregion

            #region "column InvoiceSelected"

            bool _InvoiceSelected = true;

            if (gridRow.Cells["InvoiceSelected"].Value != null) bool.TryParse(gridRow.Cells["InvoiceSelected"].Value.ToString(), out _InvoiceSelected);

            #endregion

            #region "column amount_line"

            var _wAmount = new decimal(0, 0, 0, false, 2);
            if (gridRow.Cells["amount_line_before"].Value != null) decimal.TryParse(gridRow.Cells["amount_line_before"].Value.ToString(), out _wAmount);

            if (_wAmount < new decimal(0, 0, 0, false, 2)) gridRow.Appearance.StyleResourceName = "GridStatus 4"; else gridRow.Appearance.StyleResourceName = "GridStatus 1";

            #endregion

            #region "Tjekker linje hvis kriterie er oppfyldt"

            if (_InvoiceSelected)
            {
                gridRow.Cells["InvoiceSelected"].Appearance.StyleResourceName = "GridStatus 3 Light";

                #region "tariff_heading_no column"

                bool _wError = false;

                string _wValue = "";
                if (gridRow.Cells["tariff_heading_no"].Value != null) _wValue = gridRow.Cells["tariff_heading_no"].Value.ToString();

                if (_wValue == "" || _wValue == "---")
                {
                    _wError = true;
                    gridRow.Cells["tariff_heading_no"].Appearance.StyleResourceName = "GridStatus 2 Light";
                }

                #endregion

                #region "item_unit column"

                _wValue = "";
                if (gridRow.Cells["item_unit"].Value != null) _wValue = gridRow.Cells["item_unit"].Value.ToString();

                if (_wValue == "")
                {
                    _wError = true;
                    gridRow.Cells["item_unit"].Appearance.StyleResourceName = "GridStatus 2 Light";
                }

                #endregion

                #region "weight column"

                var _weight = new decimal(0, 0, 0, false, 2);
                if (gridRow.Cells["weight"].Value != null) decimal.TryParse(gridRow.Cells["weight"].Value.ToString(), out _weight);

                if (_weight == new decimal(0, 0, 0, false, 2))
                {
                    _wError = true;

                    gridRow.Cells["weight"].Appearance.StyleResourceName = "GridStatus 2 Light";
                }

                #endregion

                if (_wError)
                {
                    gridRow.Cells["item_number"].Appearance.StyleResourceName = "GridStatus 2 Light";
                    gridRow.Cells["annex_no"].Appearance.StyleResourceName = "GridStatus 2 Light";
                }
                else
                {
                    gridRow.Cells["item_number"].Appearance.StyleResourceName = "GridStatus 1";
                    gridRow.Cells["annex_no"].Appearance.StyleResourceName = "GridStatus 1";
                }
            }
            else
            {
                gridRow.Cells["InvoiceSelected"].Appearance.StyleResourceName = "GridStatus 2 Light";

                gridRow.Cells["tariff_heading_no"].Appearance.StyleResourceName = "GridStatus 1";
                gridRow.Cells["item_unit"].Appearance.StyleResourceName = "GridStatus 1";
                gridRow.Cells["weight"].Appearance.StyleResourceName = "GridStatus 1";
                gridRow.Cells["supplementary_units"].Appearance.StyleResourceName = "GridStatus 1";

                gridRow.Cells["item_number"].Appearance.StyleResourceName = "GridStatus 1";
                gridRow.Cells["annex_no"].Appearance.StyleResourceName = "GridStatus 1";
            }
            #endregion

            #region "retning"

            if (_movementtype == 0)
            {
                gridRow.Cells["retning"].Value = "import";
                gridRow.Cells["retning"].Appearance.StyleResourceName = "GridStatus 4";
            }
            else if (_movementtype == 1)
            {
                gridRow.Cells["retning"].Value = "export";
                gridRow.Cells["retning"].Appearance.StyleResourceName = "GridStatus 7";
            }

            #endregion
        }

        #endregion

        #region "Export til euvat"

        /// <summary>
        /// Writes one semicolon-separated file: the record 00 lines, then the record 02 lines, then
        /// the record 10 lines. It returns true when the file is written, or when there are no
        /// record 02 lines to write.
        /// </summary>
        private bool create_eu_moms_file_class(string _type, List<create_class_record_00_eu_moms> _record_00_list, List<create_class_record_02_eu_moms> _record_02_list, List<create_class_record_10_eu_moms> _record_10_list)
		{
			// Becomes true after a full write, and also when there is no record 02 list to write.
			bool _wCreateTxtFile = false;

            string _counterpart_type = "";
			// The name is cleared first, so a failed run does not leave the previous file's name
			// in the field.
			_fileName = "";

			// One semicolon separates each pair of fields. A nine-field line has eight separators.
			string _Semikolon = ";";

            
            // The type selects the file name prefix. An unknown type still writes a file, under
            // "eu_notype_".
            if (_type == "import")
                _counterpart_type = "eu_purchase_";
            else if (_type == "export")
                _counterpart_type = "eu_sale_";
            else
                _counterpart_type = "eu_notype_";


            // The writer opens its own wait form and stores it in the shared field.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Skriver fil...til EU MOMS [START]", 500);

            try
            {
				#region "file-write"

				// A null or empty record 02 list writes nothing and still returns true.
				if (_record_02_list != null)
				{
					if (_record_02_list.Count() > 0)
					{
						// The counter starts at 1. It only goes up when a file of that name
						// already exists.
						int i = 1;
						// The name is folder + prefix + company id + "_" + YYMM period + "_" +
						// counter + ".csv". For company 7 and period 2403, the first sales file
						// would be eu_sale_7_2403_1.csv.
						_fileName = tbOutPutDir_eu_moms.Text + _counterpart_type + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + i.ToString() + ".csv";

						// Example: if eu_sale_7_2403_1.csv and _2.csv exist, the loop stops at
						// _3.csv.
						if (File.Exists(_fileName))
						{
							// The counter goes up until the name is free, so an earlier file for
							// the same period is never overwritten. The second run gives _2.csv.
							while (File.Exists(_fileName))
							{
								i++;
								_fileName = tbOutPutDir_eu_moms.Text + _counterpart_type + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + i.ToString() + ".csv";
							}
						}

						string _writeText = "";
						// The writer opens in append mode. Because the name was checked to be
						// free, each file holds one run only.
						TextWriter _writeFile = new StreamWriter(_fileName, true);

						_writeText = "";
						// Each record 00 in the list gives one line. create_eu_dk_file puts
						// exactly one header in it.
						foreach (create_class_record_00_eu_moms _object in _record_00_list)
						{
							// Record 00 has three fields followed by six empty ones, so that it
							// has nine columns, the same as a record 02 line.
							_writeText = _object.Felt1 + _Semikolon + _object.Felt2 + _Semikolon + _object.Felt3 + _Semikolon + _Semikolon + _Semikolon + _Semikolon + _Semikolon + _Semikolon;

							// The text always holds at least the separators, so it is never empty,
							// and each record gives exactly one line.
							if (_writeText != "") _writeFile.WriteLine(_writeText);
							// Each line is flushed to disk as soon as it is written.
							_writeFile.Flush();
						}

                        _writeText = "";
                        foreach (create_class_record_02_eu_moms _object in _record_02_list)
						{
							// A finished line looks like
							// "2;1;yyyy-MM-dd;SELLER;DE;BUYER;1235;0;99": the record type, the
							// line number, the date, both CVRs, the country and the three amounts.
							_writeText = _object.Felt1 + _Semikolon + _object.Felt2 + _Semikolon + _object.Felt3 + _Semikolon + _object.Felt4 + _Semikolon + _object.Felt5 + _Semikolon + _object.Felt6 + _Semikolon + _object.Felt7 + _Semikolon + _object.Felt8 + _Semikolon + _object.Felt9;

							if (_writeText != "") _writeFile.WriteLine(_writeText);
							_writeFile.Flush();
						}

                        _writeText = "";
                        foreach (create_class_record_10_eu_moms _object in _record_10_list)
						{
							// Record 10 is padded to nine columns in the same way as record 00.
							_writeText = _object.Felt1 + _Semikolon + _object.Felt2 + _Semikolon + _object.Felt3 + _Semikolon + _Semikolon + _Semikolon + _Semikolon + _Semikolon + _Semikolon;

							if (_writeText != "") _writeFile.WriteLine(_writeText);
							_writeFile.Flush();
						}

                        // The writer is closed only on this path. Any exception before this point
                        // goes to the catch below.
                        _writeFile.Close();
						_writeFile.Dispose();

						_wCreateTxtFile = true;
					}
					else
						_wCreateTxtFile = true;
				}
				else
					_wCreateTxtFile = true;
                #endregion
            }
            catch
            {
                // A failed write reports false. create_eu_dk_file reads that to decide whether to
                // show its confirmation.
                _wCreateTxtFile = false;

                _runWaitForm.SetLoaderText("Skriver fil...til EU MOMS [ 'Fejl' ]", 1000);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
            finally
            {
                _runWaitForm.SetLoaderText("Skriver fil...til EU MOMS [OK]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
			return _wCreateTxtFile;
		}

		#endregion

		#region "Export til eu-dk"

		/// <summary>
		/// Builds the record 00 header, one record 02 line per buyer group and one record 10
		/// trailer for each direction. Sales and purchases go to separate files.
		/// </summary>
		private bool create_eu_dk_file(List<intra_statistics_class.eu_moms_record_02_grid> eu_moms_record_02_list_grid_file)
		{
			// Only the catch below sets this to false for good. After the file step it is reported
			// as true.
			bool IsCreated = false;

			var _create_Class_Record_00 = new create_class_record_00_eu_moms();
			var _create_Class_Record_02 = new create_class_record_02_eu_moms();
			var _create_Class_Record_10 = new create_class_record_10_eu_moms();

			// The record lists are replaced, so a second approval never carries lines over from
			// the first.
			create_Class_Record_00_Eu_Moms_list = new List<create_class_record_00_eu_moms>();
			create_Class_Record_02_Eu_Moms_list_export = new List<create_class_record_02_eu_moms>();
			create_Class_Record_02_Eu_Moms_list_import = new List<create_class_record_02_eu_moms>();
			create_Class_Record_10_Eu_Moms_list_export = new List<create_class_record_10_eu_moms>();
			create_Class_Record_10_Eu_Moms_list_import = new List<create_class_record_10_eu_moms>();

			string _wYear = "";
			string _wMonth = "";

			// The period is cleared first. If an error happens before it is rebuilt, it stays
			// empty.
			_periode = "";

			#region "</ Intrastat-fil create/> "
			try
			{
				#region "Year/month"

				// The period is the last two digits of the from-date's year plus the zero-padded
				// month. Year 2024 and month 3 give "2403". It is used only in the file name.
				_wYear = cb_from_date.DateTime.Year.ToString().Substring(2, 2);
				// The month is padded to two digits, so month 3 becomes "03".
				_wMonth = cb_from_date.DateTime.Month.ToString().PadLeft(2, '0');

				_periode = _wYear + _wMonth;

				#endregion

				#region "Sorting export / import"

				// One list per direction. Groups whose intern_ref is neither word appear in
				// neither list.
				var eu_moms_record_02_list_grid_export_file = new List<intra_statistics_class.eu_moms_record_02_grid>();
				var eu_moms_record_02_list_grid_import_file = new List<intra_statistics_class.eu_moms_record_02_grid>();

				// Groups are split by direction and ordered by country code. Line numbers follow
				// that order.
				eu_moms_record_02_list_grid_export_file = eu_moms_record_02_list_grid_file.Where(x => x.intern_ref == "export").OrderBy(x => x.country_code).ToList();
				eu_moms_record_02_list_grid_import_file = eu_moms_record_02_list_grid_file.Where(x => x.intern_ref == "import").OrderBy(x => x.country_code).ToList();

				#endregion

				DateTime _wDate = DateTime.Today;

				#region "Record (00)"

				_create_Class_Record_00 = new create_class_record_00_eu_moms();

				_create_Class_Record_00.Felt1 = "0";
				// Only the first eight characters of the company CVR number go into the header.
				_create_Class_Record_00.Felt2 = (_company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no);
				// The header's third field is the fixed text "LISTE".
				_create_Class_Record_00.Felt3 = "LISTE";

				create_Class_Record_00_Eu_Moms_list.Add(_create_Class_Record_00);

				#endregion

				#region "Record (02)"

				// The amounts are whole-unit integers taken from the rounded group amounts, and
				// they are reset for each group.
				int _wAmount = 0;
				int _wAmountTriangle = 0;
				int _wAmountService = 0;

				// Running sums of the integer amounts, one per direction, written into that
				// direction's record 10.
				int _wAmountTotalExport = 0;
				int _wAmountTotalImport = 0;

				int _wLineNoExport = 0;
				int _wLineNoImport = 0;

				decimal _wAmountTotal_grid_row_item = new decimal(0, 0, 0, false, 2);
				decimal _wAmountTriangleTotal_grid_row_item = new decimal(0, 0, 0, false, 2);
				decimal _wAmountTotalService_grid_row_item = new decimal(0, 0, 0, false, 2);

				// Export groups are handled in country-code order, and their line numbers follow
				// that order.
				foreach (intra_statistics_class.eu_moms_record_02_grid _grid_row in eu_moms_record_02_list_grid_export_file)
				{
					_create_Class_Record_02 = new create_class_record_02_eu_moms();

					_wDate = DateTime.Today;

					DateTime.TryParse(_grid_row.period_last_date.ToString(), out _wDate);
					// Amounts are rounded to whole units, away from zero, so 1,234.50 becomes
					// 1,235 and -0.50 becomes -1.
					_wAmountTotal_grid_row_item = Math.Round(_grid_row.amount_item, MidpointRounding.AwayFromZero);
					_wAmountTriangleTotal_grid_row_item = Math.Round(_grid_row.amount_triangle, MidpointRounding.AwayFromZero);
					_wAmountTotalService_grid_row_item = Math.Round(_grid_row.amount_service, MidpointRounding.AwayFromZero);

					// A zero amount gives 0 without rounding. A non-zero one is cast to int, and
					// an amount outside the int range throws, which the catch below shows.
					_wAmount = 0;
					if (_grid_row.amount_item != new decimal(0, 0, 0, false, 2))
						_wAmount = (int)_wAmountTotal_grid_row_item;
					_wAmountTriangle = 0;
					if (_grid_row.amount_triangle != new decimal(0, 0, 0, false, 2))
						_wAmountTriangle = (int)_wAmountTriangleTotal_grid_row_item;
					_wAmountService = 0;
					if (_grid_row.amount_service != new decimal(0, 0, 0, false, 2))
						_wAmountService = (int)_wAmountTotalService_grid_row_item;

					// Line numbers start at 1 and are counted separately for sales and purchases.
					_wLineNoExport = _wLineNoExport + 1;

					_create_Class_Record_02.Felt1 = "2";
					_create_Class_Record_02.Felt2 = _wLineNoExport.ToString();
					// The period date is written as yyyy-MM-dd, with month and day padded to two
					// digits.
					_create_Class_Record_02.Felt3 = _wDate.Year.ToString() + "-" + (_wDate.Month <= 9 ? "0" + _wDate.Month.ToString() : _wDate.Month.ToString()).ToString() + "-" + (_wDate.Day <= 9 ? "0" + _wDate.Day.ToString() : _wDate.Day.ToString()).ToString();
					// Selling CVR, country code and buyer CVR are copied from the group unchanged.
					_create_Class_Record_02.Felt4 = _grid_row.selling_cvr;
					_create_Class_Record_02.Felt5 = _grid_row.country_code;
					_create_Class_Record_02.Felt6 = _grid_row.buyer_cvr;
					_create_Class_Record_02.Felt7 = _wAmount.ToString();
					// Example: goods 1,234.50, triangular 0.00 and services 99.49 give "1235", "0"
					// and "99".
					_create_Class_Record_02.Felt8 = _wAmountTriangle.ToString();
					_create_Class_Record_02.Felt9 = _wAmountService.ToString();


					create_Class_Record_02_Eu_Moms_list_export.Add(_create_Class_Record_02);

					// The trailer total is the sum of the rounded whole-unit amounts. It therefore
					// equals the sum of the line fields, which the exact decimal total shown on
					// screen need not do.
					_wAmountTotalExport = _wAmountTotalExport + _wAmount + _wAmountTriangle + _wAmountService;
				}


				// The import lines are numbered from 1, separately from export.
				_wLineNoImport = 0;

				// Import groups follow the same steps as export, using their own counter and
				// total.
				foreach (intra_statistics_class.eu_moms_record_02_grid _grid_row in eu_moms_record_02_list_grid_import_file)
				{
					_create_Class_Record_02 = new create_class_record_02_eu_moms();

					_wDate = DateTime.Today;

					DateTime.TryParse(_grid_row.period_last_date.ToString(), out _wDate);
					_wAmount = 0;
					_wAmountTriangle = 0;
					_wAmountService = 0;

					_wAmountTotal_grid_row_item = Math.Round(_grid_row.amount_item, MidpointRounding.AwayFromZero);
					_wAmountTriangleTotal_grid_row_item = Math.Round(_grid_row.amount_triangle, MidpointRounding.AwayFromZero);
					_wAmountTotalService_grid_row_item = Math.Round(_grid_row.amount_service, MidpointRounding.AwayFromZero);

					_wAmount = 0;
					if (_grid_row.amount_item != new decimal(0, 0, 0, false, 2))
						_wAmount = (int)_wAmountTotal_grid_row_item;
					_wAmountTriangle = 0;
					if (_grid_row.amount_triangle != new decimal(0, 0, 0, false, 2))
						_wAmountTriangle = (int)_wAmountTriangleTotal_grid_row_item;
					_wAmountService = 0;
					if (_grid_row.amount_service != new decimal(0, 0, 0, false, 2))
						_wAmountService = (int)_wAmountTotalService_grid_row_item;

					_wLineNoImport = _wLineNoImport + 1;

					_create_Class_Record_02.Felt1 = "2";
					_create_Class_Record_02.Felt2 = _wLineNoImport.ToString();
					_create_Class_Record_02.Felt3 = _wDate.Year.ToString() + "-" + (_wDate.Month <= 9 ? "0" + _wDate.Month.ToString() : _wDate.Month.ToString()).ToString() + "-" + (_wDate.Day <= 9 ? "0" + _wDate.Day.ToString() : _wDate.Day.ToString()).ToString();
					_create_Class_Record_02.Felt4 = _grid_row.selling_cvr;
					_create_Class_Record_02.Felt5 = _grid_row.country_code;
					_create_Class_Record_02.Felt6 = _grid_row.buyer_cvr;
					_create_Class_Record_02.Felt7 = _wAmount.ToString();
					_create_Class_Record_02.Felt8 = _wAmountTriangle.ToString();
					_create_Class_Record_02.Felt9 = _wAmountService.ToString();

					create_Class_Record_02_Eu_Moms_list_import.Add(_create_Class_Record_02);

					// With the example above, this adds 1235 + 0 + 99 = 1334 to the import total.
					_wAmountTotalImport = _wAmountTotalImport + _wAmount + _wAmountTriangle + _wAmountService;
				}

				#endregion

				#region "Record (10)"

				#region "helpler"

				// The count in record 10 is the number of record 02 lines in that direction's
				// file.
				int _wCountExport = create_Class_Record_02_Eu_Moms_list_export.Count();
				// The import count is taken the same way from the import record 02 list.
				int _wCountImport = create_Class_Record_02_Eu_Moms_list_import.Count();

				#endregion

				#region "record (10) export"

				_create_Class_Record_10 = new create_class_record_10_eu_moms();

				// The export trailer is built even when there are no export lines, with count 0
				// and total 0. It is written only if there are lines.
				_create_Class_Record_10.Felt1 = "10";
				_create_Class_Record_10.Felt2 = _wCountExport.ToString();
				_create_Class_Record_10.Felt3 = _wAmountTotalExport.ToString();

				// Each trailer list holds exactly one record.
				create_Class_Record_10_Eu_Moms_list_export.Add(_create_Class_Record_10);

				#endregion
				#region "record (10) import"

				_create_Class_Record_10 = new create_class_record_10_eu_moms();

				// The import trailer has the same layout: "10", the count and the total.
				_create_Class_Record_10.Felt1 = "10";
				_create_Class_Record_10.Felt2 = _wCountImport.ToString();
				_create_Class_Record_10.Felt3 = _wAmountTotalImport.ToString();

				create_Class_Record_10_Eu_Moms_list_import.Add(_create_Class_Record_10);

				#endregion

				#endregion

				// Reached only when every record list was built without an exception.
				IsCreated = true;
			}
			catch (Exception ex)
			{
				// The message shows the full exception text, and the file step below is skipped.
				LandaroMessageBox.Show("Error: " + ex);
				IsCreated = false;
			}
			#endregion

			if (IsCreated)
			{
				// A file is written only for a direction that has lines. Both files share the same
				// record 00 header list.
				if (create_Class_Record_02_Eu_Moms_list_export.Count() > 0)
				{
					IsCreated = false;

					// The export file is written first, then the import file. The header list
					// passed is the same for both.
					if (create_eu_moms_file_class("export", create_Class_Record_00_Eu_Moms_list, create_Class_Record_02_Eu_Moms_list_export, create_Class_Record_10_Eu_Moms_list_export))
						IsCreated = true;
				}

				if (create_Class_Record_02_Eu_Moms_list_import.Count() > 0)
				{
					IsCreated = false;

					if (create_eu_moms_file_class("import", create_Class_Record_00_Eu_Moms_list, create_Class_Record_02_Eu_Moms_list_import, create_Class_Record_10_Eu_Moms_list_import))
						IsCreated = true;
				}

				// The confirmation names the output folder. It appears when the last file
				// attempted was written, or when no file was attempted at all.
				if (IsCreated)
				{
					// The confirmation shows the folder, not the file names.
					LandaroMessageBox.Show("Filen(er) til EU MOMS er dannet!\n\nFiler findes i mappen " + tbOutPutDir_eu_moms.Text, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					IsCreated = true;
				}
				else
				{
					// Either way the method reports true after the file step.
					IsCreated = true;
				}
			}

			return IsCreated;
		}

		#endregion

		#region "Excel export grid"

		private void bu_export_excel_Click(object sender, EventArgs e)
		{
			// The wait form opens before the tab is checked, so it also appears when tab 1 is
			// selected outside EU VAT mode.
			_runWaitForm = new WaitFormSmall();
			_runWaitForm.Show();
			_runWaitForm.SetLoaderText("Eksporter til Excel", 5);

			// Tab 0 exports the invoice grid. Tab 1 exports the grouped EU VAT grid, but only in
			// eu_official_code mode.
			if (tab_intra_statistics.SelectedTab.Index == 0)
			{
				string _wExcelFile = "";

				// Grid_export.excel reports success and returns the chosen path through the ref
				// argument. A false result means nothing was exported.
				if (Grid_export.excel(grid_data, ref _wExcelFile))
				{
					_runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
					// The file opens through the shell, so Excel or whichever program owns the
					// extension must be associated.
					if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes) System.Diagnostics.Process.Start(_wExcelFile);
				}
				else
					_runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 1000);
			}
			else if (tab_intra_statistics.SelectedTab.Index == 1)
			{
				if (_run_function == run_intrastat_or_eu_tax.eu_official_code)
				{
					string _wExcelFile = "";

					if (Grid_export.excel(grid_eu_moms, ref _wExcelFile))
					{
						_runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
						if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes) System.Diagnostics.Process.Start(_wExcelFile);
					}
					else
						_runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 1000);
				}
			}

			// The wait form is closed and disposed on every path through this handler.
			_runWaitForm.CloseWaitForm(1000);
			_runWaitForm.Dispose();
		}

		#endregion

		#region "Grid-eu moms"

		/// <summary>
		/// Band 0 holds the buyer groups, and band 1 holds their child lines from
		/// eu_moms_record_02_list_lines. Filtering is turned off on the child band.
		/// </summary>
		private void grid_eu_moms_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
            #region  "Anvender layout"

            var _grid_band_0 = grid_eu_moms.DisplayLayout.Bands[0];
            // Band 1 comes from each group's child list. If that band is missing, this indexer
            // throws.
            var _grid_band_1 = grid_eu_moms.DisplayLayout.Bands[1];
            UltraGridColumn _col;

            _grid_band_1.Override.AllowRowFiltering = DefaultableBoolean.False;

            int _gridColPos = 0;

            // All columns of both bands are hidden first. Only the ones set below are shown.
            for (int wCurCol = 0; wCurCol <= (_grid_band_0.Columns.Count - 1); wCurCol++)
            {
                _grid_band_0.Columns[wCurCol].Hidden = true;
                GridFilter.@default = _grid_band_0.Columns[wCurCol];
            }
            for (int wCurCol = 0; wCurCol <= (_grid_band_1.Columns.Count - 1); wCurCol++)
            {
                _grid_band_1.Columns[wCurCol].Hidden = true;
                GridFilter.@default = _grid_band_1.Columns[wCurCol];
            }

            // Positions in band 0 start at 1.
            _gridColPos++;
            _col = _grid_band_0.Columns["account_no"];
            _col.Header.Caption = "Konto";
            _col.Width = 100;
            _col.MinWidth = 75;
            _col.FilterClearButtonVisible = DefaultableBoolean.False;
            _col.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Left;

            _gridColPos++;
            _col = _grid_band_0.Columns["name"];
            _col.Header.Caption = "Navn";
            _col.Width = 200;
            _col.MinWidth = 150;
            _col.FilterClearButtonVisible = DefaultableBoolean.False;
            _col.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Left;

            _gridColPos++;
            _col = _grid_band_0.Columns["country_code"];
            _col.Header.Caption = "Land";
            _col.Width = 75;
            _col.MinWidth = 75;
            _col.FilterClearButtonVisible = DefaultableBoolean.False;
            _col.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Left;

            _gridColPos++;
            // Band 0 shows intern_ref in words, import or export.
            _col = _grid_band_0.Columns["intern_ref"];
            _col.Header.Caption = "Type";
            _col.Width = 50;
            _col.MinWidth = 50;
            _col.FilterClearButtonVisible = DefaultableBoolean.False;
            _col.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Left;

            _gridColPos++;
            // The group key is shown as CVR. Each band 0 row has a CVR that no other band 0 row
            // shares.
            _col = _grid_band_0.Columns["buyer_cvr"];
            _col.Header.Caption = "CVR";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Left;
            _col.CellDisplayStyle = CellDisplayStyle.FormattedText;

            _gridColPos++;
            _col = _grid_band_0.Columns["amount_item"];
            _col.Header.Caption = "Varer (" + GlobalVar.ActiveStdValuta + ")";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;

            _gridColPos++;
            _col = _grid_band_0.Columns["amount_triangle"];
            _col.Header.Caption = "Trekantshandel (" + GlobalVar.ActiveStdValuta + ")";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;

            _gridColPos++;
            _col = _grid_band_0.Columns["amount_service"];
            _col.Header.Caption = "Ydelser(" + GlobalVar.ActiveStdValuta + ")";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;

            // The column position starts again from zero, because positions are counted per band.
            _gridColPos = 0;

            _gridColPos++;
            _col = _grid_band_1.Columns["annex_no"];
            _col.Header.Caption = "Bilagnr.";
            _col.Width = 100;
            _col.MinWidth = 75;
            _col.FilterClearButtonVisible = DefaultableBoolean.False;
            _col.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Left;

            _gridColPos++;
            // Band 1 shows the short codes XI or XE that each child line keeps.
            _col = _grid_band_1.Columns["intern_ref"];
            _col.Header.Caption = "Type";
            _col.Width = 50;
            _col.MinWidth = 50;
            _col.FilterClearButtonVisible = DefaultableBoolean.False;
            _col.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Left;

            _gridColPos++;
            _col = _grid_band_1.Columns["country_code"];
            _col.Header.Caption = "Land";
            _col.Width = 75;
            _col.MinWidth = 75;
            _col.FilterClearButtonVisible = DefaultableBoolean.False;
            _col.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Left;

            _gridColPos++;
            _col = _grid_band_1.Columns["buyer_cvr"];
            _col.Header.Caption = "CVR";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Left;
            _col.CellDisplayStyle = CellDisplayStyle.FormattedText;

            _gridColPos++;
            _col = _grid_band_1.Columns["amount_item"];
            _col.Header.Caption = "Varer (" + GlobalVar.ActiveStdValuta + ")";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;
            // Band 1 amounts get the amount format here, inline. Band 0 gets it after the saved
            // layout is loaded.
            GridValues.amount_decimal_column(_col, true);

            _gridColPos++;
            _col = _grid_band_1.Columns["amount_triangle"];
            _col.Header.Caption = "Trekantshandel (" + GlobalVar.ActiveStdValuta + ")";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(_col, true);

            _gridColPos++;
            _col = _grid_band_1.Columns["amount_service"];
            _col.Header.Caption = "Ydelser (" + GlobalVar.ActiveStdValuta + ")";
            _col.Width = 100;
            _col.Header.VisiblePosition = _gridColPos;
            _col.Hidden = false;
            _col.CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(_col, true);

            #endregion

            #region "Anvender grid settings"

            ultragrid.set_grid_override_settings(grid_eu_moms, true, true, true, true, null, CellClickAction.EditAndSelectText);

            // As for grid_data, the default layout is captured before the saved one is applied.
            df_grid_eu_moms_display = ultragrid.get_displaylayout(grid_eu_moms);
            ultragrid.sel_displaylayout(grid_eu_moms, this.Name);

            // Only the three amount columns of band 0 are formatted here.
            GridValues.amount_decimal_column(_grid_band_0.Columns["amount_item"], true);
            GridValues.amount_decimal_column(_grid_band_0.Columns["amount_triangle"], true);
            GridValues.amount_decimal_column(_grid_band_0.Columns["amount_service"], true);

            #endregion
        }

		#endregion

		#region "Grid-eu moms settings"

		/// <summary>
		/// Each of the three amounts is styled on its own, and only negative values get the
		/// negative style. Import and export are coloured like the record type in the invoice grid.
		/// </summary>
		private void grid_eu_moms_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			#region "column amount_item"

			// This handler runs for rows of both bands. Both have cells with these names, so the
			// same rules colour group rows and child lines.
			var _wAmountTotal = new decimal(0, 0, 0, false, 2);
			var _wAmountTriangle = new decimal(0, 0, 0, false, 2);
			var _wAmountService = new decimal(0, 0, 0, false, 2);

			_wAmountTotal = new decimal(0, 0, 0, false, 2);
			// An amount that is null or cannot be parsed counts as 0.00 and gets the normal style.
			if (e.Row.Cells["amount_item"].Value != null) decimal.TryParse(e.Row.Cells["amount_item"].Value.ToString(), out _wAmountTotal);

			_wAmountTriangle = new decimal(0, 0, 0, false, 2);
			if (e.Row.Cells["amount_triangle"].Value != null) decimal.TryParse(e.Row.Cells["amount_triangle"].Value.ToString(), out _wAmountTriangle);

			_wAmountService = new decimal(0, 0, 0, false, 2);
			if (e.Row.Cells["amount_service"].Value != null) decimal.TryParse(e.Row.Cells["amount_service"].Value.ToString(), out _wAmountService);

			if (_wAmountTotal < new decimal(0, 0, 0, false, 2))
				e.Row.Cells["amount_item"].Appearance.StyleResourceName = "GridStatus 4";
			else
				e.Row.Cells["amount_item"].Appearance.StyleResourceName = "GridStatus 1";

			if (_wAmountTriangle < new decimal(0, 0, 0, false, 2))
				e.Row.Cells["amount_triangle"].Appearance.StyleResourceName = "GridStatus 4";
			else
				e.Row.Cells["amount_triangle"].Appearance.StyleResourceName = "GridStatus 1";

			if (_wAmountService < new decimal(0, 0, 0, false, 2))
				e.Row.Cells["amount_service"].Appearance.StyleResourceName = "GridStatus 4";
			else
				e.Row.Cells["amount_service"].Appearance.StyleResourceName = "GridStatus 1";

			#endregion

			#region "finder import eller eksport"

			// Child rows hold "XE" or "XI", which lower-case to "xe" and "xi", so neither branch
			// styles them.
			if (e.Row.Cells["intern_ref"].Value.ToString().ToLower() == "import")
				e.Row.Cells["intern_ref"].Appearance.StyleResourceName = "GridStatus 4";
			else if (e.Row.Cells["intern_ref"].Value.ToString().ToLower() == "export")
				e.Row.Cells["intern_ref"].Appearance.StyleResourceName = "GridStatus 7";

			#endregion
		}

		#endregion

		#region "Output mappe settings"

		private void buOutPutDir_eu_moms_Click(object sender, EventArgs e)
		{
			var _wOpenFolderDialog = new FolderBrowserDialog();

			_wOpenFolderDialog.Description = "Angiv sti og navn på export fil";
			// The dialog opens at the folder currently in the box.
			_wOpenFolderDialog.SelectedPath = tbOutPutDir_eu_moms.Text;

			// The box changes only when the user confirms. Cancelling keeps the old path.
			if (_wOpenFolderDialog.ShowDialog() == DialogResult.OK)
			{
				// A backslash is added because the file name is appended directly to this folder
				// path.
				tbOutPutDir_eu_moms.Text = _wOpenFolderDialog.SelectedPath + @"\";
			}
		}

		#endregion

		#region "Godkende og ække EU filer"

		private void bu_ok_eu_moms_Click(object sender, EventArgs e)
		{
			// Files are built only when at least one buyer group exists. The form is disabled
			// while they are written.
			if (eu_moms_record_02_list_grid.Count() > 0)
			{
				// The form is disabled while create_eu_dk_file runs, so the button cannot be
				// clicked twice.
				this.Enabled = false;

				// create_eu_dk_file shows its own messages, so the bool it returns is not needed
				// here.
				create_eu_dk_file(eu_moms_record_02_list_grid);

				// The form is enabled again when create_eu_dk_file returns. Errors are caught
				// inside that method and do not reach this handler.
				this.Enabled = true;
			}
		}

		#endregion

		#region "Grid og tabcontrol"

		private void grid_eu_moms_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
		{
			// Same call as for grid_data, with this grid's current and default layouts.
			GridColumnChooser.BeforeColumnChooserDisplayed(grid_eu_moms_display, grid_eu_moms, this.Name, e, df_grid_eu_moms_display);
		}

		private void grid_data_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{ 
		}

		#endregion

		#region "Designer"

		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here. Its components are released with it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base call disposes the form's controls, including both grids.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places every control and wires the handlers used above: Load, Shown, the
		/// grid layout, row and column-chooser events, and the three button clicks. It sets the
		/// starting state: the Excel and approve buttons disabled, the error labels hidden, and the
		/// total and folder boxes read-only.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Intrastat_EuVat));
			this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
			this._AbbCharging_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this._AbbCharging_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this._AbbCharging_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this._AbbCharging_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this.Intrastat_EuVat_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pa_eu_moms = new System.Windows.Forms.Panel();
			this.label9 = new System.Windows.Forms.Label();
			this.tb_total_export_eu_moms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.buOutPutDir_eu_moms = new Infragistics.Win.Misc.UltraButton();
			this.tbOutPutDir_eu_moms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tb_total_import_eu_moms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label12 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.bu_search = new Infragistics.Win.Misc.UltraButton();
			this.label8 = new System.Windows.Forms.Label();
			this.bu_export_excel = new Infragistics.Win.Misc.UltraButton();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.label7 = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.l_lines_with_error_2 = new Infragistics.Win.Misc.UltraLabel();
			this.l_lines_with_error_1 = new Infragistics.Win.Misc.UltraLabel();
			this.bu_ok_eu_moms = new Infragistics.Win.Misc.UltraButton();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.label20 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cb_import_eu_køb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cb_export_eu_salg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.label3 = new System.Windows.Forms.Label();
			this.cb_to_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.label2 = new System.Windows.Forms.Label();
			this.cb_from_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.pictureBox9 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.grid_eu_moms = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.grid_data = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.tab_intra_statistics = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
			this.Intrastat_EuVat_Fill_Panel.ClientArea.SuspendLayout();
			this.Intrastat_EuVat_Fill_Panel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.pa_eu_moms.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tb_total_export_eu_moms)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbOutPutDir_eu_moms)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tb_total_import_eu_moms)).BeginInit();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cb_import_eu_køb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_export_eu_salg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_to_date)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_from_date)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_eu_moms)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_data)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tab_intra_statistics)).BeginInit();
			this.tab_intra_statistics.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraFormManager1
			// 
			this.ultraFormManager1.Form = this;
			// 
			// _AbbCharging_UltraFormManager_Dock_Area_Top
			// 
			this._AbbCharging_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._AbbCharging_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this._AbbCharging_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
			this._AbbCharging_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._AbbCharging_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
			this._AbbCharging_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._AbbCharging_UltraFormManager_Dock_Area_Top.Name = "_AbbCharging_UltraFormManager_Dock_Area_Top";
			this._AbbCharging_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1383, 32);
			// 
			// _AbbCharging_UltraFormManager_Dock_Area_Bottom
			// 
			this._AbbCharging_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._AbbCharging_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this._AbbCharging_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
			this._AbbCharging_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._AbbCharging_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
			this._AbbCharging_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
			this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 873);
			this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Name = "_AbbCharging_UltraFormManager_Dock_Area_Bottom";
			this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1383, 8);
			// 
			// _AbbCharging_UltraFormManager_Dock_Area_Left
			// 
			this._AbbCharging_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._AbbCharging_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this._AbbCharging_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
			this._AbbCharging_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._AbbCharging_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
			this._AbbCharging_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
			this._AbbCharging_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
			this._AbbCharging_UltraFormManager_Dock_Area_Left.Name = "_AbbCharging_UltraFormManager_Dock_Area_Left";
			this._AbbCharging_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 841);
			// 
			// _AbbCharging_UltraFormManager_Dock_Area_Right
			// 
			this._AbbCharging_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._AbbCharging_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this._AbbCharging_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
			this._AbbCharging_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._AbbCharging_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
			this._AbbCharging_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
			this._AbbCharging_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1375, 32);
			this._AbbCharging_UltraFormManager_Dock_Area_Right.Name = "_AbbCharging_UltraFormManager_Dock_Area_Right";
			this._AbbCharging_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 841);
			// 
			// Intrastat_EuVat_Fill_Panel
			// 
			this.Intrastat_EuVat_Fill_Panel.ClientArea.Controls.Add(this.tab_intra_statistics);
			this.Intrastat_EuVat_Fill_Panel.ClientArea.Controls.Add(this.panel1);
			this.Intrastat_EuVat_Fill_Panel.ClientArea.Controls.Add(this.panel3);
			this.Intrastat_EuVat_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.Intrastat_EuVat_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Intrastat_EuVat_Fill_Panel.Location = new System.Drawing.Point(8, 32);
			this.Intrastat_EuVat_Fill_Panel.Name = "Intrastat_EuVat_Fill_Panel";
			this.Intrastat_EuVat_Fill_Panel.Size = new System.Drawing.Size(1367, 841);
			this.Intrastat_EuVat_Fill_Panel.TabIndex = 8;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.pa_eu_moms);
			this.panel1.Controls.Add(this.panel5);
			this.panel1.Controls.Add(this.panel6);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 96);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1367, 197);
			this.panel1.TabIndex = 623;
			// 
			// pa_eu_moms
			// 
			this.pa_eu_moms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pa_eu_moms.Controls.Add(this.label9);
			this.pa_eu_moms.Controls.Add(this.tb_total_export_eu_moms);
			this.pa_eu_moms.Controls.Add(this.label10);
			this.pa_eu_moms.Controls.Add(this.label11);
			this.pa_eu_moms.Controls.Add(this.buOutPutDir_eu_moms);
			this.pa_eu_moms.Controls.Add(this.tbOutPutDir_eu_moms);
			this.pa_eu_moms.Controls.Add(this.tb_total_import_eu_moms);
			this.pa_eu_moms.Controls.Add(this.label12);
			this.pa_eu_moms.Location = new System.Drawing.Point(7, 5);
			this.pa_eu_moms.Name = "pa_eu_moms";
			this.pa_eu_moms.Size = new System.Drawing.Size(427, 185);
			this.pa_eu_moms.TabIndex = 622;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(13, 9);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(250, 17);
			this.label9.TabIndex = 682;
			this.label9.Text = "Total sammentællinger EU MOMS";
			// 
			// tb_total_export_eu_moms
			// 
			appearance12.BorderColor = System.Drawing.Color.FromArgb(0, 132, 200);
			appearance12.BorderColor2 = System.Drawing.Color.FromArgb(0, 132, 200);
			appearance12.TextHAlignAsString = "Right";
			this.tb_total_export_eu_moms.Appearance = appearance12;
			this.tb_total_export_eu_moms.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
			this.tb_total_export_eu_moms.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tb_total_export_eu_moms.Location = new System.Drawing.Point(148, 31);
			this.tb_total_export_eu_moms.Name = "tb_total_export_eu_moms";
			this.tb_total_export_eu_moms.ReadOnly = true;
			this.tb_total_export_eu_moms.Size = new System.Drawing.Size(263, 34);
			this.tb_total_export_eu_moms.TabIndex = 681;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
			this.label10.Location = new System.Drawing.Point(13, 36);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(129, 24);
			this.label10.TabIndex = 680;
			this.label10.Text = "Export (salg)";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(14, 132);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(74, 13);
			this.label11.TabIndex = 679;
			this.label11.Text = "Output mappe";
			// 
			// buOutPutDir_eu_moms
			// 
			appearance14.Image = resources.GetObject("appearance14.Image");
			appearance14.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance14.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.buOutPutDir_eu_moms.Appearance = appearance14;
			this.buOutPutDir_eu_moms.Location = new System.Drawing.Point(381, 125);
			this.buOutPutDir_eu_moms.Name = "buOutPutDir_eu_moms";
			this.buOutPutDir_eu_moms.Padding = new System.Drawing.Size(3, 0);
			this.buOutPutDir_eu_moms.ShowOutline = false;
			this.buOutPutDir_eu_moms.Size = new System.Drawing.Size(25, 25);
			this.buOutPutDir_eu_moms.TabIndex = 678;
			this.buOutPutDir_eu_moms.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buOutPutDir_eu_moms.Click += new System.EventHandler(this.buOutPutDir_eu_moms_Click);
			// 
			// tbOutPutDir_eu_moms
			// 
			appearance13.BackColor = System.Drawing.Color.White;
			this.tbOutPutDir_eu_moms.Appearance = appearance13;
			this.tbOutPutDir_eu_moms.BackColor = System.Drawing.Color.White;
			this.tbOutPutDir_eu_moms.Location = new System.Drawing.Point(148, 128);
			this.tbOutPutDir_eu_moms.Name = "tbOutPutDir_eu_moms";
			this.tbOutPutDir_eu_moms.ReadOnly = true;
			this.tbOutPutDir_eu_moms.Size = new System.Drawing.Size(227, 21);
			this.tbOutPutDir_eu_moms.TabIndex = 677;
			// 
			// tb_total_import_eu_moms
			// 
			appearance16.BorderColor = System.Drawing.Color.FromArgb(247, 150, 70);
			appearance16.ForeColor = System.Drawing.Color.Black;
			appearance16.TextHAlignAsString = "Right";
			this.tb_total_import_eu_moms.Appearance = appearance16;
			this.tb_total_import_eu_moms.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
			this.tb_total_import_eu_moms.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tb_total_import_eu_moms.Location = new System.Drawing.Point(148, 71);
			this.tb_total_import_eu_moms.Name = "tb_total_import_eu_moms";
			this.tb_total_import_eu_moms.ReadOnly = true;
			this.tb_total_import_eu_moms.Size = new System.Drawing.Size(263, 34);
			this.tb_total_import_eu_moms.TabIndex = 607;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.ForeColor = System.Drawing.Color.FromArgb(247, 150, 70);
			this.label12.Location = new System.Drawing.Point(13, 76);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(122, 24);
			this.label12.TabIndex = 606;
			this.label12.Text = "Import (køb)";
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.pictureBox1);
			this.panel5.Controls.Add(this.bu_search);
			this.panel5.Controls.Add(this.label8);
			this.panel5.Controls.Add(this.bu_export_excel);
			this.panel5.Controls.Add(this.pictureBox7);
			this.panel5.Controls.Add(this.label7);
			this.panel5.Location = new System.Drawing.Point(440, 4);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(145, 186);
			this.panel5.TabIndex = 618;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(17, 10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(20, 20);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 606;
			this.pictureBox1.TabStop = false;
			// 
			// bu_search
			// 
			appearance15.BackColor = System.Drawing.Color.FromArgb(219, 229, 241);
			appearance15.BackColorDisabled = System.Drawing.Color.FromArgb(224, 224, 224);
			appearance15.Image = resources.GetObject("appearance15.Image");
			this.bu_search.Appearance = appearance15;
			this.bu_search.Location = new System.Drawing.Point(17, 36);
			this.bu_search.Name = "bu_search";
			this.bu_search.Padding = new System.Drawing.Size(15, 0);
			this.bu_search.ShowOutline = false;
			this.bu_search.Size = new System.Drawing.Size(109, 40);
			this.bu_search.TabIndex = 551;
			this.bu_search.Text = "Start";
			this.bu_search.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.bu_search.Click += new System.EventHandler(this.bu_search_Click);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
			this.label8.Location = new System.Drawing.Point(42, 11);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(65, 17);
			this.label8.TabIndex = 569;
			this.label8.Text = "Start søg";
			// 
			// bu_export_excel
			// 
			appearance17.BackColor = System.Drawing.Color.FromArgb(219, 229, 241);
			appearance17.BackColorDisabled = System.Drawing.Color.FromArgb(224, 224, 224);
			appearance17.Image = Properties.Resources.excel;
			this.bu_export_excel.Appearance = appearance17;
			this.bu_export_excel.Enabled = false;
			this.bu_export_excel.Location = new System.Drawing.Point(17, 109);
			this.bu_export_excel.Name = "bu_export_excel";
			this.bu_export_excel.Padding = new System.Drawing.Size(3, 0);
			this.bu_export_excel.ShowOutline = false;
			this.bu_export_excel.Size = new System.Drawing.Size(108, 40);
			this.bu_export_excel.TabIndex = 603;
			this.bu_export_excel.Text = "Excel";
			this.bu_export_excel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.bu_export_excel.Click += new System.EventHandler(this.bu_export_excel_Click);
			// 
			// pictureBox7
			// 
			this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
			this.pictureBox7.Location = new System.Drawing.Point(17, 83);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(20, 20);
			this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox7.TabIndex = 614;
			this.pictureBox7.TabStop = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
			this.label7.Location = new System.Drawing.Point(42, 84);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 17);
			this.label7.TabIndex = 616;
			this.label7.Text = "Eksport";
			// 
			// panel6
			// 
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Controls.Add(this.l_lines_with_error_2);
			this.panel6.Controls.Add(this.l_lines_with_error_1);
			this.panel6.Controls.Add(this.bu_ok_eu_moms);
			this.panel6.Controls.Add(this.pictureBox4);
			this.panel6.Controls.Add(this.label20);
			this.panel6.Location = new System.Drawing.Point(591, 4);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(242, 186);
			this.panel6.TabIndex = 619;
			// 
			// l_lines_with_error_2
			// 
			appearance18.ForeColor = System.Drawing.Color.Red;
			this.l_lines_with_error_2.Appearance = appearance18;
			this.l_lines_with_error_2.AutoSize = true;
			this.l_lines_with_error_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.l_lines_with_error_2.Location = new System.Drawing.Point(3, 165);
			this.l_lines_with_error_2.Name = "l_lines_with_error_2";
			this.l_lines_with_error_2.Size = new System.Drawing.Size(194, 14);
			this.l_lines_with_error_2.TabIndex = 612;
			this.l_lines_with_error_2.Text = "Se fanen [Intrastat-linjer] for yderligere!";
			this.l_lines_with_error_2.Visible = false;
			// 
			// l_lines_with_error_1
			// 
			appearance20.ForeColor = System.Drawing.Color.Red;
			this.l_lines_with_error_1.Appearance = appearance20;
			this.l_lines_with_error_1.AutoSize = true;
			this.l_lines_with_error_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.l_lines_with_error_1.Location = new System.Drawing.Point(3, 150);
			this.l_lines_with_error_1.Name = "l_lines_with_error_1";
			this.l_lines_with_error_1.Size = new System.Drawing.Size(148, 14);
			this.l_lines_with_error_1.TabIndex = 611;
			this.l_lines_with_error_1.Text = "Intrastatlinjer indeholder fejl !!";
			this.l_lines_with_error_1.Visible = false;
			// 
			// bu_ok_eu_moms
			// 
			appearance19.BackColor = System.Drawing.Color.FromArgb(219, 229, 241);
			appearance19.BackColorDisabled = System.Drawing.Color.FromArgb(224, 224, 224);
			appearance19.Image = resources.GetObject("appearance19.Image");
			this.bu_ok_eu_moms.Appearance = appearance19;
			this.bu_ok_eu_moms.Enabled = false;
			this.bu_ok_eu_moms.Location = new System.Drawing.Point(51, 37);
			this.bu_ok_eu_moms.Name = "bu_ok_eu_moms";
			this.bu_ok_eu_moms.Padding = new System.Drawing.Size(15, 0);
			this.bu_ok_eu_moms.ShowOutline = false;
			this.bu_ok_eu_moms.Size = new System.Drawing.Size(109, 40);
			this.bu_ok_eu_moms.TabIndex = 609;
			this.bu_ok_eu_moms.Text = "Godkend";
			this.bu_ok_eu_moms.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.bu_ok_eu_moms.Click += new System.EventHandler(this.bu_ok_eu_moms_Click);
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(22, 10);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(20, 20);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox4.TabIndex = 607;
			this.pictureBox4.TabStop = false;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label20.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
			this.label20.Location = new System.Drawing.Point(48, 11);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(108, 17);
			this.label20.TabIndex = 535;
			this.label20.Text = "Godkend/dan fil";
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.panel2);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1367, 96);
			this.panel3.TabIndex = 624;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.cb_import_eu_køb);
			this.panel2.Controls.Add(this.cb_export_eu_salg);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.cb_to_date);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.cb_from_date);
			this.panel2.Controls.Add(this.pictureBox9);
			this.panel2.Controls.Add(this.pictureBox6);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new System.Drawing.Point(8, 6);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(826, 83);
			this.panel2.TabIndex = 619;
			// 
			// cb_import_eu_køb
			// 
			this.cb_import_eu_køb.AutoSize = true;
			this.cb_import_eu_køb.Location = new System.Drawing.Point(396, 34);
			this.cb_import_eu_køb.Name = "cb_import_eu_køb";
			this.cb_import_eu_køb.Size = new System.Drawing.Size(143, 17);
			this.cb_import_eu_køb.TabIndex = 654;
			this.cb_import_eu_køb.Text = "EU moms-import ( Køb )";
			// 
			// cb_export_eu_salg
			// 
			this.cb_export_eu_salg.AutoSize = true;
			this.cb_export_eu_salg.Location = new System.Drawing.Point(396, 12);
			this.cb_export_eu_salg.Name = "cb_export_eu_salg";
			this.cb_export_eu_salg.Size = new System.Drawing.Size(151, 17);
			this.cb_export_eu_salg.TabIndex = 653;
			this.cb_export_eu_salg.Text = "EU moms-eksport ( Salg )";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
			this.label3.Location = new System.Drawing.Point(38, 36);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(121, 17);
			this.label3.TabIndex = 652;
			this.label3.Text = "Periode - Til dato:";
			// 
			// cb_to_date
			// 
			appearance21.BackColor = System.Drawing.Color.White;
			this.cb_to_date.Appearance = appearance21;
			this.cb_to_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
			this.cb_to_date.BackColor = System.Drawing.Color.White;
			this.cb_to_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
			this.cb_to_date.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.cb_to_date.Location = new System.Drawing.Point(170, 36);
			this.cb_to_date.Name = "cb_to_date";
			this.cb_to_date.NullText = "00-00-0000";
			this.cb_to_date.Size = new System.Drawing.Size(96, 21);
			this.cb_to_date.TabIndex = 621;
			this.cb_to_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.cb_to_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
			this.label2.Location = new System.Drawing.Point(345, 10);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 17);
			this.label2.TabIndex = 620;
			this.label2.Text = "Type:";
			// 
			// cb_from_date
			// 
			appearance22.BackColor = System.Drawing.Color.White;
			this.cb_from_date.Appearance = appearance22;
			this.cb_from_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
			this.cb_from_date.BackColor = System.Drawing.Color.White;
			this.cb_from_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
			this.cb_from_date.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.cb_from_date.Location = new System.Drawing.Point(170, 9);
			this.cb_from_date.Name = "cb_from_date";
			this.cb_from_date.NullText = "00-00-0000";
			this.cb_from_date.Size = new System.Drawing.Size(96, 21);
			this.cb_from_date.TabIndex = 619;
			this.cb_from_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.cb_from_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
			// 
			// pictureBox9
			// 
			this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
			this.pictureBox9.Location = new System.Drawing.Point(319, 10);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new System.Drawing.Size(20, 20);
			this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox9.TabIndex = 618;
			this.pictureBox9.TabStop = false;
			// 
			// pictureBox6
			// 
			this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
			this.pictureBox6.Location = new System.Drawing.Point(12, 10);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(20, 20);
			this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox6.TabIndex = 616;
			this.pictureBox6.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
			this.label1.Location = new System.Drawing.Point(38, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(127, 17);
			this.label1.TabIndex = 614;
			this.label1.Text = "Periode - Fra dato:";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.grid_eu_moms);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(1363, 522);
			// 
			// grid_eu_moms
			// 
			this.grid_eu_moms.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.grid_eu_moms.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_eu_moms.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.grid_eu_moms.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_eu_moms.DisplayLayout.GroupByBox.Hidden = true;
			this.grid_eu_moms.DisplayLayout.MaxColScrollRegions = 1;
			this.grid_eu_moms.DisplayLayout.MaxRowScrollRegions = 1;
			this.grid_eu_moms.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.grid_eu_moms.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grid_eu_moms.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.grid_eu_moms.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.grid_eu_moms.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.grid_eu_moms.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			this.grid_eu_moms.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grid_eu_moms.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
			this.grid_eu_moms.DisplayLayout.Override.CellPadding = 0;
			this.grid_eu_moms.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
			this.grid_eu_moms.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.grid_eu_moms.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grid_eu_moms.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.grid_eu_moms.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
			this.grid_eu_moms.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grid_eu_moms.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
			this.grid_eu_moms.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.grid_eu_moms.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grid_eu_moms.DisplayLayout.UseFixedHeaders = true;
			this.grid_eu_moms.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.grid_eu_moms.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid_eu_moms.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grid_eu_moms.Location = new System.Drawing.Point(0, 0);
			this.grid_eu_moms.Name = "grid_eu_moms";
			this.grid_eu_moms.Size = new System.Drawing.Size(1363, 522);
			this.grid_eu_moms.TabIndex = 627;
			this.grid_eu_moms.Text = "ultraGrid1";
			this.grid_eu_moms.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_eu_moms_InitializeLayout);
			this.grid_eu_moms.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_eu_moms_InitializeRow);
			this.grid_eu_moms.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.grid_eu_moms_BeforeColumnChooserDisplayed);
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.grid_data);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(1363, 522);
			// 
			// grid_data
			// 
			this.grid_data.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.grid_data.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_data.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.grid_data.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_data.DisplayLayout.GroupByBox.Hidden = true;
			this.grid_data.DisplayLayout.MaxColScrollRegions = 1;
			this.grid_data.DisplayLayout.MaxRowScrollRegions = 1;
			this.grid_data.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.grid_data.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grid_data.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.grid_data.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.grid_data.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.grid_data.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			this.grid_data.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grid_data.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
			this.grid_data.DisplayLayout.Override.CellPadding = 0;
			this.grid_data.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
			this.grid_data.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.grid_data.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grid_data.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.grid_data.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
			this.grid_data.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grid_data.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
			this.grid_data.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.grid_data.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grid_data.DisplayLayout.UseFixedHeaders = true;
			this.grid_data.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.grid_data.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid_data.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grid_data.Location = new System.Drawing.Point(0, 0);
			this.grid_data.Name = "grid_data";
			this.grid_data.Size = new System.Drawing.Size(1363, 522);
			this.grid_data.TabIndex = 625;
			this.grid_data.Text = "ultraGrid1";
			this.grid_data.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_data_InitializeLayout);
			this.grid_data.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_data_InitializeRow);
			this.grid_data.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_data_DoubleClickRow);
			this.grid_data.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.grid_data_BeforeColumnChooserDisplayed);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1363, 522);
			// 
			// tab_intra_statistics
			// 
			this.tab_intra_statistics.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tab_intra_statistics.Controls.Add(this.ultraTabPageControl1);
			this.tab_intra_statistics.Controls.Add(this.ultraTabPageControl3);
			this.tab_intra_statistics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab_intra_statistics.Location = new System.Drawing.Point(0, 293);
			this.tab_intra_statistics.Name = "tab_intra_statistics";
			this.tab_intra_statistics.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tab_intra_statistics.Size = new System.Drawing.Size(1367, 548);
			this.tab_intra_statistics.TabIndex = 626;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Liste";
			ultraTab2.TabPage = this.ultraTabPageControl3;
			ultraTab2.Text = "EU-MOMS";
			this.tab_intra_statistics.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			ultraTab1,
			ultraTab2});
			this.tab_intra_statistics.TabStop = false;
			// 
			// Intrastat_EuVat
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1383, 881);
			this.Controls.Add(this.Intrastat_EuVat_Fill_Panel);
			this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Left);
			this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Right);
			this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Top);
			this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Bottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Intrastat_EuVat";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Intrastat_EuVat";
			this.Load += new System.EventHandler(this.Intrastat_EuVat_Load);
			this.Shown += new System.EventHandler(this.Intrastat_EuVat_Shown);
			((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
			this.Intrastat_EuVat_Fill_Panel.ClientArea.ResumeLayout(false);
			this.Intrastat_EuVat_Fill_Panel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.pa_eu_moms.ResumeLayout(false);
			this.pa_eu_moms.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tb_total_export_eu_moms)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbOutPutDir_eu_moms)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tb_total_import_eu_moms)).EndInit();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cb_import_eu_køb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_export_eu_salg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_to_date)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_from_date)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_eu_moms)).EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_data)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tab_intra_statistics)).EndInit();
			this.tab_intra_statistics.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
