/*
 * Provides an Intrastat screen with three grids: GridOverview shows invoice rows from a DataTable,
 * and GridLines and GridIntrastatLines are both bound to one shared list of intra_statistics_2022
 * entries. On load it sets the date range to the whole previous month and checks both the sale and
 * the purchase boxes. It also builds an empty invoice table, so the overview grid gets its columns
 * without any rows. GridOverview_InitializeLayout hides every column, then shows and orders a
 * fixed set of them and records a default layout before the layout stored under the form name is
 * applied. When the form is shown, the current layouts are captured for the column chooser, or the
 * form closes if _cancel_form is set. Releasing the mouse over the selection column of the
 * overview passes the active row to ClickedOverviewRow and repaints the grid.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Utilities.Enities;

using _print_label_type_class = Landaro.Utilities.SystemEnums.print_label_type_class;
using GemBox.Spreadsheet;


namespace Landaro.Vare
{
    public partial class Intrastat : System.Windows.Forms.Form
    {
        #region Controls

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel Intrastat_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_total_import;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraButton bu_search;
        private Infragistics.Win.Misc.UltraButton bu_export_excel;
        private System.Windows.Forms.PictureBox pictureBox4;
        private Infragistics.Win.Misc.UltraButton bu_ok;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cb_to_date;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cb_from_date;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxImportPurchase;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxExportSale;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridOverview;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridLines;
        private Infragistics.Win.Misc.UltraButton buOutPutDir;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOutPutDir;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_total_export;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.Misc.UltraLabel l_lines_with_error_2;
        private Infragistics.Win.Misc.UltraLabel l_lines_with_error_1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel LblExportList;
        private Infragistics.Win.Misc.UltraPanel PnlTopBanner01;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridIntrastatLines;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxGroupIntrastatLines;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel3;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Variable

        #region DataTable

        /// <summary>
        /// Each table starts out empty and is replaced, not filled, when a query result is assigned
        /// to the field, as in Intrastat_Load.
        /// </summary>
        private System.Data.DataTable _dt_purch_intra_statistics = new System.Data.DataTable();
        private System.Data.DataTable _dt_intra_statistics = new System.Data.DataTable(); //<=> Overview
        private System.Data.DataTable _dt_intra_statistics_delivery = new System.Data.DataTable();
        private System.Data.DataTable _dt_intra_statistics_lines = new System.Data.DataTable();
        private System.Data.DataTable _dt_invoice_lines = new System.Data.DataTable();
        private System.Data.DataTable _dt_invoice_lines_inven_transactions = new System.Data.DataTable();
        private System.Data.DataTable _dt_item_no = new System.Data.DataTable();

        #endregion

        /// <summary>
        /// One list instance is bound to both GridLines and GridIntrastatLines in Intrastat_Load,
        /// so the two grids show the same entries.
        /// </summary>
        private List<intra_statistics_class.intra_statistics_2022> intra_statistics_list = new List<intra_statistics_class.intra_statistics_2022>();
        private List<intra_statistics_class.intra_statistics_2022> intra_statistics_list_check = new List<intra_statistics_class.intra_statistics_2022>();

        private System.Drawing.Image _image_false;
        private System.Drawing.Image _image_true;

        /// <summary>
        /// Collects messages as Landaro.Functions.MsgList entries; it starts empty for each form
        /// instance.
        /// </summary>
        private List<Landaro.Functions.MsgList> ErrorMsgList = new List<Landaro.Functions.MsgList>();

        #endregion

        /// <summary>
        /// Public, so a caller can reach the small wait form held here.
        /// </summary>
        public Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;

        /// <summary>
        /// The display fields hold layout snapshots as bytes from ultragrid.get_displaylayout; each
        /// pair is the layout when the form is shown and the default layout set in code, and both
        /// are passed to GridColumnChooser.BeforeColumnChooserDisplayed.
        /// </summary>
        private byte[] GridOverview_display = new byte[0];
        private byte[] df_GridOverview_display = new byte[0];
        private byte[] GridLines_display = new byte[0];
        private byte[] df_GridLines_display = new byte[0];
        private byte[] GridIntrastatLines_display = new byte[0];
        private byte[] df_GridIntrastatLines_display = new byte[0];
        private string _company_cvr_no = "";
        private string _fileName = "";
        private string _periode = "";

        /// <summary>
        /// Read in Intrastat_Shown; when true, the form clears its title and closes instead of
        /// capturing grid layouts.
        /// </summary>
        private bool _cancel_form = false;


        public Intrastat()
        {
            // InitializeComponent must run first, because StyleLayout walks the Controls
            // collection that it fills.
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);
        }

        private void Intrastat_Load(System.Object sender, System.EventArgs e)
        {
            // Lets the form receive key events before the focused control does.
            KeyPreview = true;

            // Both total boxes start at zero, formatted with the default decimal format, until
            // totals are calculated.
            decimal one = (decimal)0.00;
            tb_total_export.Text = one.ToString(Landaro.Utilities.GlobalVar.use_decimals_format_default);
            tb_total_import.Text = one.ToString(Landaro.Utilities.GlobalVar.use_decimals_format_default);

            // The range always covers the previous full month. In month 1 that is month 12 of the
            // previous year, so both the month and the year roll back. In month 5, for example,
            // the range runs from day 1 of month 4 to the end of month 4 of the same year.
            if (DateTime.Now.Month == 1)
            {
                cb_from_date.DateTime = new DateTime(DateTime.Now.Year - 1, 12, 1);
                cb_to_date.DateTime = ToolLib.DatesClass.GetEndDateOfMonth(cb_from_date.DateTime.Month, DateTime.Now.Year - 1);
            }
            else
            {
                cb_from_date.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month - 1, 1);
                cb_to_date.DateTime = ToolLib.DatesClass.GetEndDateOfMonth(cb_from_date.DateTime.Month, DateTime.Now.Year);
            }



            // The using block disposes the connection once the query returns.
            using (db_conn conn = new db_conn())
            {
                // The query runs for today only, and its rows are then cleared. The table keeps
                // its column schema with no rows, so the named-column lookups in
                // GridOverview_InitializeLayout find their columns before any search has run.
                _dt_intra_statistics = db_intra_statistics_func.get_all_sales_invoice_period(DateTime.Today, DateTime.Today, conn.da);
                _dt_intra_statistics.Clear();


            }


            // Clearing both data sources first makes the grids bind again to the new objects,
            // instead of keeping a binding to whatever they held before.
            GridLines.DataSource = null;
            GridOverview.DataSource = null;




            GridOverview.DataSource = _dt_intra_statistics;
            // Both line grids share intra_statistics_list, which is still empty at this point.
            GridLines.DataSource = intra_statistics_list;

            GridIntrastatLines.DataSource = intra_statistics_list;

            // The OK button starts disabled.
            bu_ok.Enabled = false;


            mcTab.Tabs[1].Visible = true;

            // Default folder for output files. The text box and its browse button stay enabled, so
            // the user can pick another folder.
            tbOutPutDir.Text = "C:\\Landaro\\Intrastat\\";
            tbOutPutDir.Enabled = true;

            CbxExportSale.Enabled = true;
            CbxImportPurchase.Enabled = true;

            // Sales export and purchase import are both selected by default.
            CbxExportSale.CheckState = CheckState.Checked;
            CbxImportPurchase.CheckState = CheckState.Checked;

            buOutPutDir.Enabled = true;
            // The error labels stay hidden until they are needed.
            l_lines_with_error_1.Visible = false;
            l_lines_with_error_2.Visible = false;


        }


        private void Intrastat_Shown(System.Object sender, System.EventArgs e)
        {
            // Title is blanked before Close so the form's caption is empty while it closes.
            if (_cancel_form)
            {
                Text = "";
                this.Close();
            }
            else
            {
                // Taken after load and layout initialisation have finished, so these snapshots
                // reflect the layout the user actually sees; they are handed to the column
                // chooser.
                GridOverview_display = ultragrid.get_displaylayout(GridOverview);
                GridLines_display = ultragrid.get_displaylayout(GridLines);

                // The window title comes from the description of the Intrastat value of
                // run_intrastat_or_eu_tax.
                Text = SystemEnums.GetDescription(run_intrastat_or_eu_tax.Intrastat);
            }
        }


        private void GridOverview_InitializeLayout(System.Object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Only band 0 is configured; the overview has a single flat band.
            UltraGridBand Overview = GridOverview.DisplayLayout.Bands[0];

            // key_pos is increased before each visible column is placed, so visible positions run
            // 1, 2, 3 and so on in the order of the code below.
            int key_pos = 0;

            // Every column is hidden and given the standard filter first, so only columns that are
            // explicitly unhidden below appear. Any extra column the query returns stays hidden.
            for (int i = 0; i <= Overview.Columns.Count - 1; i++)
            {
                Overview.Columns[i].Hidden = true;

                GridFilter.set_grid_standard_filter(Overview.Columns[i]);
            }

            key_pos += 1;

            // The unbound image column is added only if it is absent, so running this handler
            // again, for example after a rebind, does not add it twice.
            if (!Overview.Columns.Exists("is_active_image")) Overview.Columns.Add("is_active_image");
            Overview.Columns["is_active_image"].Header.Caption = "#";
            Overview.Columns["is_active_image"].Width = 40;
            Overview.Columns["is_active_image"].Style = ColumnStyle.Image;
            Overview.Columns["is_active_image"].DataType = typeof(Bitmap);
            Overview.Columns["is_active_image"].Hidden = false;
            Overview.Columns["is_active_image"].Header.VisiblePosition = key_pos;
            Overview.Columns["is_active_image"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            // Disabled cells cannot be entered or edited; the image column only displays a
            // picture.
            Overview.Columns["is_active_image"].CellActivation = Activation.Disabled;

            key_pos += 1;

            // The "=>" column is the selection column that GridOverview_MouseUp reacts to.
            Overview.Columns["InvoiceSelected"].Header.Caption = "=>";
            Overview.Columns["InvoiceSelected"].Width = 60;
            Overview.Columns["InvoiceSelected"].MinWidth = 60;

            // The filter clear button and operator for this column are hidden.
            Overview.Columns["InvoiceSelected"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            Overview.Columns["InvoiceSelected"].FilterOperatorLocation = FilterOperatorLocation.Hidden;


            Overview.Columns["InvoiceSelected"].Header.VisiblePosition = key_pos;
            Overview.Columns["InvoiceSelected"].Hidden = false;
            Overview.Columns["InvoiceSelected"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            Overview.Columns["InvoiceSelected"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // The cell is disabled, so it cannot be edited in place; selection is handled by
            // GridOverview_MouseUp, which checks for this column's key.
            Overview.Columns["InvoiceSelected"].CellActivation = Activation.Disabled;

            key_pos += 1;
            Overview.Columns["Land"].Header.Caption = "Land";
            Overview.Columns["Land"].Width = 75;
            Overview.Columns["Land"].MinWidth = 75;

            Overview.Columns["Land"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            Overview.Columns["Land"].FilterOperatorLocation = FilterOperatorLocation.Hidden;

            Overview.Columns["Land"].Header.VisiblePosition = key_pos;
            Overview.Columns["Land"].Hidden = false;
            Overview.Columns["Land"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            key_pos += 1;
            Overview.Columns["Dato"].Header.Caption = "Dato";
            Overview.Columns["Dato"].Width = 100;
            Overview.Columns["Dato"].Header.VisiblePosition = key_pos;
            Overview.Columns["Dato"].Hidden = false;
            Overview.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Overview.Columns["Dato"].CellDisplayStyle = CellDisplayStyle.PlainText;
            key_pos += 1;

            Overview.Columns["Faktura"].Header.Caption = "Bilags nr.";
            Overview.Columns["Faktura"].Width = 80;
            Overview.Columns["Faktura"].Header.VisiblePosition = key_pos;
            Overview.Columns["Faktura"].Hidden = false;
            Overview.Columns["Faktura"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            Overview.Columns["Faktura"].CellDisplayStyle = CellDisplayStyle.PlainText;

            key_pos += 1;
            Overview.Columns["record_type"].Header.Caption = "Type";
            Overview.Columns["record_type"].Width = 50;
            Overview.Columns["record_type"].Header.VisiblePosition = key_pos;
            Overview.Columns["record_type"].Hidden = false;
            Overview.Columns["record_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            key_pos += 1;

            // No caption is set here, so the header shows the column key as its text.
            Overview.Columns["CVR"].Width = 100;
            Overview.Columns["CVR"].Header.VisiblePosition = key_pos;
            Overview.Columns["CVR"].Hidden = false;
            Overview.Columns["CVR"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            key_pos += 1;
            Overview.Columns["Kundenummer"].Header.Caption = "Konto";
            Overview.Columns["Kundenummer"].Width = 100;
            Overview.Columns["Kundenummer"].Header.VisiblePosition = key_pos;
            Overview.Columns["Kundenummer"].Hidden = false;
            Overview.Columns["Kundenummer"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            key_pos += 1;
            Overview.Columns["Kundenavn"].Header.Caption = "Navn";
            Overview.Columns["Kundenavn"].Width = 150;
            Overview.Columns["Kundenavn"].Header.VisiblePosition = key_pos;
            Overview.Columns["Kundenavn"].Hidden = false;
            Overview.Columns["Kundenavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            key_pos += 1;
            Overview.Columns["Valuta"].Header.Caption = "Valuta";
            Overview.Columns["Valuta"].Width = 100;
            Overview.Columns["Valuta"].Header.VisiblePosition = key_pos;
            Overview.Columns["Valuta"].Hidden = false;
            Overview.Columns["Valuta"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            key_pos += 1;
            Overview.Columns["Kurs"].Header.Caption = "Kurs";
            Overview.Columns["Kurs"].Width = 100;
            Overview.Columns["Kurs"].Header.VisiblePosition = key_pos;
            Overview.Columns["Kurs"].Hidden = false;
            Overview.Columns["Kurs"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            key_pos += 1;
            Overview.Columns["MomsPct"].Header.Caption = "Moms%";
            Overview.Columns["MomsPct"].Width = 70;
            Overview.Columns["MomsPct"].Header.VisiblePosition = key_pos;
            Overview.Columns["MomsPct"].Hidden = false;
            Overview.Columns["MomsPct"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            key_pos += 1;

            Overview.Columns["Subtotal"].Header.Caption = "Netto";
            Overview.Columns["Subtotal"].Width = 100;
            Overview.Columns["Subtotal"].Header.VisiblePosition = key_pos;
            Overview.Columns["Subtotal"].Hidden = false;
            Overview.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            key_pos += 1;

            // The columns marked RV get the active standard currency in their caption; with
            // ActiveStdValuta "DKK", for example, this header reads "Netto (DKK)".
            Overview.Columns["SubtotalRV"].Header.Caption = "Netto" + " (" + GlobalVar.ActiveStdValuta + ")";
            Overview.Columns["SubtotalRV"].Width = 100;
            Overview.Columns["SubtotalRV"].Header.VisiblePosition = key_pos;
            Overview.Columns["SubtotalRV"].Hidden = false;
            Overview.Columns["SubtotalRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            key_pos += 1;


            Overview.Columns["Momspligtigt"].Header.Caption = "Momspligtigt";
            Overview.Columns["Momspligtigt"].Width = 100;
            Overview.Columns["Momspligtigt"].Header.VisiblePosition = key_pos;
            Overview.Columns["Momspligtigt"].Hidden = false;
            Overview.Columns["Momspligtigt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            key_pos += 1;

            Overview.Columns["MomspligtigtRV"].Header.Caption = "Momspligtigt" + " (" + GlobalVar.ActiveStdValuta + ")";
            Overview.Columns["MomspligtigtRV"].Width = 100;
            Overview.Columns["MomspligtigtRV"].Header.VisiblePosition = key_pos;
            Overview.Columns["MomspligtigtRV"].Hidden = false;
            Overview.Columns["MomspligtigtRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            key_pos += 1;

            Overview.Columns["Moms"].Header.Caption = "Moms";
            Overview.Columns["Moms"].Width = 100;
            Overview.Columns["Moms"].Header.VisiblePosition = key_pos;
            Overview.Columns["Moms"].Hidden = false;
            Overview.Columns["Moms"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            key_pos += 1;

            Overview.Columns["MomsRV"].Header.Caption = "Moms" + " (" + GlobalVar.ActiveStdValuta + ")";
            Overview.Columns["MomsRV"].Width = 100;
            Overview.Columns["MomsRV"].Header.VisiblePosition = key_pos;
            Overview.Columns["MomsRV"].Hidden = false;
            Overview.Columns["MomsRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            key_pos += 1;

            Overview.Columns["Ialt"].Header.Caption = "I alt";
            Overview.Columns["Ialt"].Width = 100;
            Overview.Columns["Ialt"].Header.VisiblePosition = key_pos;
            Overview.Columns["Ialt"].Hidden = false;
            Overview.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            key_pos += 1;

            Overview.Columns["IaltRV"].Header.Caption = "I alt" + " (" + GlobalVar.ActiveStdValuta + ")";
            Overview.Columns["IaltRV"].Width = 100;
            Overview.Columns["IaltRV"].Header.VisiblePosition = key_pos;
            Overview.Columns["IaltRV"].Hidden = false;
            Overview.Columns["IaltRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            key_pos += 1;

            // intrastat_netto is an unbound decimal column added here and guarded by Exists in the
            // same way as the image column.
            if (!Overview.Columns.Exists("intrastat_netto")) Overview.Columns.Add("intrastat_netto");
            Overview.Columns["intrastat_netto"].Style = ColumnStyle.Default;
            Overview.Columns["intrastat_netto"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            Overview.Columns["intrastat_netto"].DataType = typeof(decimal);
            Overview.Columns["intrastat_netto"].Hidden = false;

            Overview.Columns["intrastat_netto"].Header.VisiblePosition = key_pos;
            Overview.Columns["intrastat_netto"].Header.Caption = "Intrastat" + " (" + GlobalVar.ActiveStdValuta + ")";

            Overview.Columns["intrastat_netto"].Width = 100;
            Overview.Columns["intrastat_netto"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // This replaces the FormattedText display style set a few lines above, so the cell
            // shows plain text.
            Overview.Columns["intrastat_netto"].CellDisplayStyle = CellDisplayStyle.PlainText;
            Overview.Columns["intrastat_netto"].CellActivation = Activation.Disabled;


            // Fixed headers, InitializeRow handling and a record count are switched on for the
            // grid.
            ultragrid.set_grid_override_settings(GridOverview, fixedheader: true, InitializeRow: true, recordcount: true);
            // The default snapshot is taken before sel_displaylayout is called with the form name.
            // df_GridOverview_display therefore holds the layout built by the code above, while
            // the call may replace what is shown.
            df_GridOverview_display = ultragrid.get_displaylayout(GridOverview);
            ultragrid.sel_displaylayout(GridOverview, this.Name);

            // The decimal formats are applied after the stored layout call, to the rate, VAT
            // percentage and every amount column, using price decimals.
            GridValues.amount_decimal_column(Overview.Columns["Kurs"], PriceDecimals: true);
            GridValues.amount_decimal_column(Overview.Columns["MomsPct"], PriceDecimals: true);

            GridValues.amount_decimal_column(Overview.Columns["Subtotal"], PriceDecimals: true);
            GridValues.amount_decimal_column(Overview.Columns["SubtotalRV"], PriceDecimals: true);
           

            GridValues.amount_decimal_column(Overview.Columns["Momspligtigt"], PriceDecimals: true);
            GridValues.amount_decimal_column(Overview.Columns["MomspligtigtRV"], PriceDecimals: true);

            GridValues.amount_decimal_column(Overview.Columns["Moms"], PriceDecimals: true);
            GridValues.amount_decimal_column(Overview.Columns["MomsRV"], PriceDecimals: true);

            GridValues.amount_decimal_column(Overview.Columns["Ialt"], PriceDecimals: true);
            GridValues.amount_decimal_column(Overview.Columns["IaltRV"], PriceDecimals: true);
            GridValues.amount_decimal_column(Overview.Columns["intrastat_netto"], PriceDecimals: true);
        }

        /// <summary>
        /// Called for each row as the grid initialises it; the styling is passed to
        /// SetRowCellColor.
        /// </summary>
        private void GridOverview_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            SetRowCellColor(e.Row);
        }

        private void GridOverview_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Nothing happens unless there is an active row and its index is not -1.
            if (GridOverview.ActiveRow != null)
            {
                if (GridOverview.ActiveRow.Index != -1)
                {

                    UltraGrid this_sender = (UltraGrid)sender;

                    // LastElementEntered is the UI element under the pointer when the button is
                    // released. GetContext returns the cell containing it, or null when it is
                    // outside any cell.
                    Infragistics.Win.UIElement ui_element = this_sender.DisplayLayout.UIElement.LastElementEntered;
                    UltraGridCell t_Cell = ui_element.GetContext(typeof(UltraGridCell)) as UltraGridCell;

                    // A click counts if it lands on a check indicator or on an InvoiceSelected
                    // cell. The inner null test means a check indicator outside any cell still
                    // does nothing.
                    if (ui_element is Infragistics.Win.CheckIndicatorUIElement || (t_Cell != null && t_Cell.Column.Key == "InvoiceSelected"))
                    {
                        if (t_Cell != null)
                        {
                            // The active row is handed on, not the row of the clicked cell; the
                            // two match only when the click also activated that row.
                            ClickedOverviewRow(this.GridOverview.ActiveRow);
                            // Refresh repaints the grid so changes made for the clicked row become
                            // visible.
                            this.GridOverview.Refresh();
                        }
                    }
                }
            }
        }

        private void GridOverview_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            // The chooser receives the layout captured in Intrastat_Shown, the default layout from
            // GridOverview_InitializeLayout and the form name.
            GridColumnChooser.BeforeColumnChooserDisplayed(GridOverview_display, GridOverview, this.Name, e, df_GridOverview_display);
        }




    }
}
