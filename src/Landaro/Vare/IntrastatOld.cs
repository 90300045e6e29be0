/*
 * Sets up a window that runs either the Intrastat or the EU VAT (moms) workflow over a date range,
 * chosen by _run_function before the form loads. On load it shows every total as zero and sets the
 * range to the whole previous calendar month. It then fetches an empty sales-invoice table so the
 * data grid gets its columns, and binds the three grids to table and list fields declared here.
 * Finally it enables only the panels, tabs, folder fields and checkboxes of the chosen workflow
 * and disables the other's.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Dynamic;
using System.Drawing;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Reports;
using Landaro.DAL;
using ToolLib;

namespace Landaro.Vare
{
    public partial class IntrastatOld : Form
    {
        private Image _image_false = null;
        private Image _image_true = null;
        /// <summary>
        /// Public, so code outside the form can reach this wait form.
        /// </summary>
        public Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel Intrastat_EuVat_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Bottom;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pa_intrastat;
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
        private System.Windows.Forms.Panel pa_eu_moms;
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
        private System.Windows.Forms.Label l_intrastat;
        private Infragistics.Win.Misc.UltraLabel l_lines_with_error_2;
        private Infragistics.Win.Misc.UltraLabel l_lines_with_error_1;

        /// <summary>
        /// Load replaces this empty table with the one the invoice query returns, so the data
        /// grid's columns come from that query rather than from this initial instance.
        /// </summary>
        DataTable _dt_purch_intra_statistics = new DataTable();
        DataTable _dt_intra_statistics = new DataTable();
        DataTable _dt_intra_statistics_delivery = new DataTable();
        DataTable _dt_intra_statistics_lines = new DataTable();
        DataTable _dt_invoice_lines = new DataTable();
        DataTable _dt_invoice_lines_inven_transactions = new DataTable();
        DataTable _dt_item_no = new DataTable();
        /// <summary>
        /// Load binds this list to grid_item_lines, so that grid shows whatever objects the list
        /// holds.
        /// </summary>
        List<intra_statistics_class.intra_statistics> intra_statistics_list = new List<intra_statistics_class.intra_statistics>();
        List<intra_statistics_class.intra_statistics> intra_statistics_list_check = new List<intra_statistics_class.intra_statistics>();
        List<intra_statistics_class.eu_moms_record_02> eu_moms_record_02_list = new List<intra_statistics_class.eu_moms_record_02>();
        List<intra_statistics_class.eu_moms_record_02> eu_moms_record_02_list_check = new List<intra_statistics_class.eu_moms_record_02>();
        /// <summary>
        /// Load binds this list to grid_eu_moms.
        /// </summary>
        List<intra_statistics_class.eu_moms_record_02_grid> eu_moms_record_02_list_grid = new List<intra_statistics_class.eu_moms_record_02_grid>();
        List<create_class_record_00_eu_moms> create_Class_Record_00_Eu_Moms_list = new List<create_class_record_00_eu_moms>();
        List<create_class_record_02_eu_moms> create_Class_Record_02_Eu_Moms_list_export = new List<create_class_record_02_eu_moms>();
        List<create_class_record_02_eu_moms> create_Class_Record_02_Eu_Moms_list_import = new List<create_class_record_02_eu_moms>();
        List<create_class_record_10_eu_moms> create_Class_Record_10_Eu_Moms_list_export = new List<create_class_record_10_eu_moms>();
        List<create_class_record_10_eu_moms> create_Class_Record_10_Eu_Moms_list_import = new List<create_class_record_10_eu_moms>();

        /// <summary>
        /// These byte arrays start as empty arrays rather than null.
        /// </summary>
        byte[] grid_data_display = new byte[0];
        byte[] df_grid_data_display = new byte[0];
        byte[] grid_item_lines_display = new byte[0];
        byte[] df_grid_item_lines_display = new byte[0];
        byte[] grid_eu_moms_display = new byte[0];
        byte[] df_grid_eu_moms_display = new byte[0];
        string _company_cvr_no = "";
        string _fileName = "";
        string _periode = "";

        /// <summary>
        /// Load reads this once, so it has to be set before the form is shown. Its default is
        /// Intrastat. A value that is neither Intrastat nor EU_tax leaves every control as the
        /// designer set it.
        /// </summary>
        public Landaro.Utilities.run_intrastat_or_eu_tax _run_function = Landaro.Utilities.run_intrastat_or_eu_tax.Intrastat;
        public bool _cancel_form = false;
        private System.ComponentModel.IContainer components = null;

        public IntrastatOld()
        {
            InitializeComponent();
        }

        private void IntrastatOld_Load(object sender, EventArgs e)
        {

            // With KeyPreview set, the form receives key events before the focused control does.
            this.KeyPreview = true;

            // All four totals show zero in the application's default decimal format, so they have
            // a value before any search runs.
            tb_total_export.Text = (0.00M).ToString(Landaro.Utilities.GlobalVar.use_decimals_format_default);
            tb_total_import.Text = (0.00M).ToString(Landaro.Utilities.GlobalVar.use_decimals_format_default);
            tb_total_export_eu_moms.Text = (0.00M).ToString(Landaro.Utilities.GlobalVar.use_decimals_format_default);
            tb_total_import_eu_moms.Text = (0.00M).ToString(Landaro.Utilities.GlobalVar.use_decimals_format_default);

            // In January the previous month is December of the year before. Month minus one would
            // be 0, which the DateTime constructor rejects.
            if (DateTime.Now.Month == 1)
            {
                // For example, in January the range becomes 1 December of last year through the
                // last day of that December.
                cb_from_date.DateTime = new DateTime(DateTime.Now.Year - 1, 12, 1);
                cb_to_date.DateTime = ToolLib.DatesClass.GetEndDateOfMonth(cb_from_date.DateTime.Month, DateTime.Now.Year - 1);
            }
            else
            {
                // For example, run in March, the range is 1 February through the end of February
                // of the same year.
                cb_from_date.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month - 1, 1);
                // The end date is the last day of the start month, found by
                // ToolLib.DatesClass.GetEndDateOfMonth from the month and year.
                cb_to_date.DateTime = ToolLib.DatesClass.GetEndDateOfMonth(cb_from_date.DateTime.Month, DateTime.Now.Year);
            }
            // The connection object is disposed when the using block ends, right after the one
            // query.
            using (db_conn t = new db_conn())
            {
                // Querying the single day of today only serves to get the result table with its
                // columns.
                _dt_intra_statistics = db_intra_statistics_func.get_all_sales_invoice_period(DateTime.Today, DateTime.Today, t.da);
                // Clear removes any rows today's invoices returned and keeps the columns, so the
                // grid starts empty but with the right layout.
                _dt_intra_statistics.Clear();
            }
            // Setting every grid's source to null first makes each grid drop any earlier binding
            // before it takes the new object below.
            grid_item_lines.DataSource = null;
            grid_data.DataSource = null;
            grid_eu_moms.DataSource = null;

            // grid_data shows the DataTable, and the other two grids show the lists.
            grid_data.DataSource = _dt_intra_statistics;
            grid_item_lines.DataSource = intra_statistics_list;
            grid_eu_moms.DataSource = eu_moms_record_02_list_grid;
         
            // Tab index 1 holds the EU VAT view and tab index 2 the Intrastat view. Tab index 0 is
            // never hidden, so it stays visible in both modes.
            if (_run_function == Landaro.Utilities.run_intrastat_or_eu_tax.Intrastat)
            {
                // bu_ok_eu_moms and bu_ok are disabled in both branches, and nothing in Load
                // enables them again.
                bu_ok_eu_moms.Enabled = false;
                tab_intra_statistics.Tabs[1].Visible = false;
                pa_eu_moms.Enabled = false;

                // The EU VAT folder is cleared and its checkboxes are unchecked, so the inactive
                // workflow keeps no path or selection.
                tbOutPutDir_eu_moms.Text = "";
                tbOutPutDir_eu_moms.Enabled = false;
                cb_export_eu_salg.Enabled = false;
                cb_import_eu_køb.Enabled = false;
                cb_export_eu_salg.CheckState = CheckState.Unchecked;
                cb_import_eu_køb.CheckState = CheckState.Unchecked;
                buOutPutDir_eu_moms.Enabled = false;

                // l_intrastat is shown only in Intrastat mode.
                l_intrastat.Visible = true;

                bu_ok.Enabled = false;
                tab_intra_statistics.Tabs[2].Visible = true;
                pa_intrastat.Enabled = true;

                // The doubled backslashes are C# escapes, so the folder is C:\Landaro\Intrastat\
                // with a trailing separator.
                tbOutPutDir.Text = "C:\\Landaro\\Intrastat\\";
                tbOutPutDir.Enabled = true;
                cb_export_salg.Enabled = true;
                cb_import_køb.Enabled = true;
                // Both Intrastat checkboxes start checked, so export sales and import purchases
                // are both selected by default.
                cb_export_salg.CheckState = CheckState.Checked;
                cb_import_køb.CheckState = CheckState.Checked;
                buOutPutDir.Enabled = true;
                // Both error labels start hidden in either mode.
                l_lines_with_error_1.Visible = false;
                l_lines_with_error_2.Visible = false;
            }
            else if (_run_function == Landaro.Utilities.run_intrastat_or_eu_tax.EU_tax)
            {
                bu_ok_eu_moms.Enabled = false;
                tab_intra_statistics.Tabs[1].Visible = true;
                pa_eu_moms.Enabled = true;

                // Here the default folder is C:\Landaro\Moms\ with a trailing separator.
                tbOutPutDir_eu_moms.Text = "C:\\Landaro\\Moms\\";
                tbOutPutDir_eu_moms.Enabled = true;
                cb_export_eu_salg.Enabled = true;
                cb_import_eu_køb.Enabled = true;
                // Both EU VAT checkboxes start checked, so EU sales and EU purchases are both
                // selected.
                cb_export_eu_salg.CheckState = CheckState.Checked;
                cb_import_eu_køb.CheckState = CheckState.Checked;
                buOutPutDir_eu_moms.Enabled = true;

                l_intrastat.Visible = false;

                bu_ok.Enabled = false;
                tab_intra_statistics.Tabs[2].Visible = false;
                pa_intrastat.Enabled = false;

                // The Intrastat folder text is emptied and its checkboxes are unchecked, so no
                // Intrastat path or selection remains while the form runs in EU VAT mode.
                tbOutPutDir.Text = "";
                tbOutPutDir.Enabled = false;
                cb_export_salg.Enabled = false;
                cb_import_køb.Enabled = false;
                cb_export_salg.CheckState = CheckState.Unchecked;
                cb_import_køb.CheckState = CheckState.Unchecked;
                buOutPutDir.Enabled = false;
                l_lines_with_error_1.Visible = false;
                l_lines_with_error_2.Visible = false;
            }
        }

    }   // End of class

} // End of namespace
