/*
 * Sets up a dialog form that holds the working state for intrastat and EU moms reporting: data
 * tables, typed record lists, output folder paths and the grids, date editors, check boxes and
 * buttons that show them. The constructor builds the controls first, and the Load handler then
 * fills in defaults, so Load relies on those controls already existing. On load both output
 * folders get fixed paths, all four check boxes are checked, the four total fields show zero in
 * the shared default decimal format, and the date range covers the whole previous calendar month.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.WebServices;
using Landaro.Parameters;
using Landaro.Parameters.Enities;
using Landaro.DAL;
using ToolLib;
using GlobalCacheAll;
using SplashScreen;

using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace Landaro.Functions.prompt
{
	public partial class intra_statistics_prompt : Form
	{
		#region Init / Global variables

		private System.Drawing.Image _image_false;
		private System.Drawing.Image _image_true;

        public CWaitFormSmall _runWaitForm;

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel intra_statistics_prompt_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Bottom;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_total_import;
        private System.Windows.Forms.Label label22;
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
        private Infragistics.Win.Misc.UltraButton bu_ok;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cb_to_date;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cb_from_date;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_import_køb;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_export_salg;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_data;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tab_intra_statistics;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_item_lines;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraButton buOutPutDir;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOutPutDir;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_total_export;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_import_eu_køb;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_export_eu_salg;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_total_export_eu_moms;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private Infragistics.Win.Misc.UltraButton buOutPutDir_eu_moms;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOutPutDir_eu_moms;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_total_import_eu_moms;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.Misc.UltraButton bu_ok_eu_moms;
        private System.Windows.Forms.Label label13;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_eu_moms;

		/// <summary>
		/// Every DataTable is created empty when the form is constructed, so each starts as an
		/// empty table rather than null.
		/// </summary>
		private DataTable _dt_company_info = new DataTable();
		private DataTable _dt_sales_intra_statistics = new DataTable();
		private DataTable _dt_purch_intra_statistics = new DataTable();
		private DataTable _dt_intra_statistics = new DataTable();
		private DataTable _dt_intra_statistics_lines = new DataTable();
        private DataTable _dt_invoice_lines = new DataTable();
        private DataTable _dt_invoice_lines_inven_transactions = new DataTable();
        private DataTable _dt_item_no = new DataTable();
        /// <summary>
        /// Two separate lists of intra_statistics entries, both empty at construction.
        /// </summary>
        List<intra_statistics_class.intra_statistics> intra_statistics_list = new List<intra_statistics_class.intra_statistics>();
        List<intra_statistics_class.intra_statistics> intra_statistics_list_check = new List<intra_statistics_class.intra_statistics>();

        /// <summary>
        /// Record 02 entries are kept in two lists of the same type, plus a third list of the
        /// grid-shaped variant.
        /// </summary>
        List<intra_statistics_class.eu_moms_record_02> eu_moms_record_02_list = new List<intra_statistics_class.eu_moms_record_02>();
        List<intra_statistics_class.eu_moms_record_02> eu_moms_record_02_list_check = new List<intra_statistics_class.eu_moms_record_02>();
        List<intra_statistics_class.eu_moms_record_02_grid> eu_moms_record_02_list_grid = new List<intra_statistics_class.eu_moms_record_02_grid>();

        /// <summary>
        /// Record 00 has a single list, while records 02 and 10 each have one list for export and
        /// one for import, so the two directions never share a list.
        /// </summary>
        List<create_class_record_00_eu_moms> create_Class_Record_00_Eu_Moms_list = new List<create_class_record_00_eu_moms>();
        List<create_class_record_02_eu_moms> create_Class_Record_02_Eu_Moms_list_export = new List<create_class_record_02_eu_moms>();
        List<create_class_record_02_eu_moms> create_Class_Record_02_Eu_Moms_list_import = new List<create_class_record_02_eu_moms>();
        List<create_class_record_10_eu_moms> create_Class_Record_10_Eu_Moms_list_export = new List<create_class_record_10_eu_moms>();
        List<create_class_record_10_eu_moms> create_Class_Record_10_Eu_Moms_list_import = new List<create_class_record_10_eu_moms>();

        /// <summary>
        /// All four byte arrays start as zero-length arrays rather than null.
        /// </summary>
        private byte[] grid_display = new byte[] { };
        private byte[] df_grid_display = new byte[] { };

        private byte[] grid_display_line = new byte[] { };
        private byte[] df_grid_display_line = new byte[] { };

        private string _company_cvr_no = "";
        private string _fileName = "";
        private string _periode = "";

        private System.ComponentModel.IContainer components = null;

        #endregion Init / Global variables

        #region Constructor ...

        public intra_statistics_prompt()
		{
			// Creates and lays out every control; it must run before the Load handler, which
			// writes into those controls.
			InitializeComponent();
		}

        #endregion Constructor ...

        #region Load, resize and closing

        private void intra_statistics_prompt_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's own key events fire before those of the focused
            // control, so keyboard handling at form level works whichever editor has focus.
            this.KeyPreview = true;

            // Verbatim strings keep the backslashes literal, and each default path ends with a
            // backslash.
            tbOutPutDir.Text = @"C:\Landaro\Intrastat\";
            tbOutPutDir_eu_moms.Text = @"C:\Landaro\Moms\";
            // All four export and import check boxes start checked, one pair for the intrastat tab
            // and one pair for the EU moms tab.
            cb_export_salg.CheckState = CheckState.Checked;
            cb_export_eu_salg.CheckState = CheckState.Checked;
            cb_import_køb.CheckState = CheckState.Checked;
            cb_import_eu_køb.CheckState = CheckState.Checked;

            // One zero value is formatted with GlobalVar.use_decimals_format_default, so all four
            // totals start at zero in the same decimal format.
            decimal decimal_value = 0.00m;
            tb_total_export.Text = decimal_value.ToString(GlobalVar.use_decimals_format_default);
            tb_total_import.Text = decimal_value.ToString(GlobalVar.use_decimals_format_default);
            tb_total_export_eu_moms.Text = decimal_value.ToString(GlobalVar.use_decimals_format_default);
            tb_total_import_eu_moms.Text = decimal_value.ToString(GlobalVar.use_decimals_format_default);

            // The default range is the previous full month, and January needs its own branch
            // because DateTime.Now.Month - 1 would be 0, which the DateTime constructor rejects
            // with an ArgumentOutOfRangeException.
            if (DateTime.Now.Month == 1)
            {
                // In January the range starts on 1 December of the previous year, and the year
                // passed to GetEndDateOfMonth is also reduced by one, so the end date falls in
                // that same December and not in December of the current year.
                cb_from_date.DateTime = new DateTime(DateTime.Now.Year -1, 12, 1);
                cb_to_date.DateTime = DatesClass.GetEndDateOfMonth(cb_from_date.DateTime.Month, DateTime.Now.Year-1);
            }
            else
            {
                // For any other month the start is the 1st of the month before, in the current
                // year; for example, in March the from date is 1 February, and GetEndDateOfMonth
                // is called with month 2 and the current year to get the last day of February.
                cb_from_date.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month - 1, 1);
                cb_to_date.DateTime = DatesClass.GetEndDateOfMonth(cb_from_date.DateTime.Month, DateTime.Now.Year);
            }
        } // intra_statistics_prompt_Load

        #endregion Load, resize and closing
    }
}
