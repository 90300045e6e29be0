/*
 * Builds Intrastat statistics or an EU VAT listing for a chosen date range and shows the result in
 * three grids. The search handler resets the shared lists and lets get_data fill them, together
 * with the table _dt_intra_statistics, behind a small wait form. It then binds them and enables
 * the follow-on buttons according to what came back. Binding the table raises the layout event,
 * which arranges the visible columns, and the row event, which colours each invoice row and, in
 * Intrastat mode, totals its selected item lines. The field _run_function picks the mode for every
 * handler here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Templates;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Loader;
using Landaro.DAL;
using System.Security.AccessControl;
using Infragistics.Documents.Excel;
using Landaro.Functions;
using GemBox.Spreadsheet;
using LandaroReports;

namespace Landaro.Vare
{
    #region

    public partial class IntrastatOld : Form
    {
        /// <summary>
        /// Runs one search for the mode held in _run_function. Both branches follow the same steps
        /// and differ only in which checkboxes must be ticked and which button can be enabled
        /// afterwards. All four checkbox states go to get_data in both modes.
        /// </summary>
        private void bu_search_Click(object sender, EventArgs e)
        {
            // Every result-dependent button and both error labels start off. A search that fails,
            // finds nothing or is refused for lack of a choice therefore leaves them disabled and
            // hidden.
            bu_ok.Enabled = false;
            bu_ok_eu_moms.Enabled = false;
            bu_export_excel.Enabled = false;
            l_lines_with_error_1.Visible = false;
            l_lines_with_error_2.Visible = false;

            if (_run_function == run_intrastat_or_eu_tax.Intrastat)
            {
                // At least one Intrastat direction must be ticked. Otherwise only an information
                // message is shown and the grids keep their previous content.
                if (cb_export_salg.Checked || cb_import_køb.Checked)
                {
                    try
                    {
                        // Unbinding first means the grids no longer hold the old lists while those
                        // fields are replaced below.
                        grid_item_lines.DataSource = null;
                        grid_data.DataSource = null;
                        grid_eu_moms.DataSource = null;

                        // Fresh empty lists are assigned before get_data runs, so nothing from an
                        // earlier search survives. The grids bind to these fields only after the
                        // call.
                        intra_statistics_list = new List<intra_statistics_class.intra_statistics>();
                        eu_moms_record_02_list = new List<intra_statistics_class.eu_moms_record_02>();
                        eu_moms_record_02_list_grid = new List<intra_statistics_class.eu_moms_record_02_grid>();


                        // A new wait form is created for each search and disposed on both the
                        // success path and the exception path.
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Søger date...til intrastat [START]", 100);

                        get_data(cb_from_date.DateTime, 
                                 cb_to_date.DateTime, 
                                 cb_import_køb.Checked, 
                                 cb_export_salg.Checked,
                                 cb_import_eu_køb.Checked,
                                 cb_export_eu_salg.Checked,
                                 _runWaitForm);


                        // The table is bound only after get_data has run because binding raises
                        // grid_data_InitializeRow, and SetRowCellColor sums intra_statistics_list
                        // per invoice. Binding before the call would total each invoice against
                        // the empty list assigned above.
                        grid_data.DataSource = _dt_intra_statistics;
                        grid_item_lines.DataSource = intra_statistics_list;
                        grid_eu_moms.DataSource = eu_moms_record_02_list_grid;

                        _runWaitForm.SetLoaderText("Søger data...til intrastat [FÆRDIG]", 100);
                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();

                        // Excel export is offered whenever the header table has rows, whether or
                        // not any item lines were found.
                        if (_dt_intra_statistics.Rows.Count > 0)
                            bu_export_excel.Enabled = true;


                        // Scans the item lines once with a sticky flag. A line counts as faulty
                        // when its tariff heading is "---", its weight is exactly 0 or its unit is
                        // empty, and once set the flag stays true for the rest of the loop.
                        // Example: of three lines, only the second has weight 0, so the flag ends
                        // true and the warning labels appear.
                        if (intra_statistics_list.Count() > 0)
                        {

                            l_lines_with_error_1.Visible = false;
                            l_lines_with_error_2.Visible = false;

                            bool _x_for_error_line = false;

                            foreach (var line in intra_statistics_list)
                            {
                                if (line.tariff_heading_no == "---")
                                    _x_for_error_line = true;

                                if (_x_for_error_line == false)
                                    if (line.weight == 0.00m)
                                        _x_for_error_line = true;

                                if (_x_for_error_line == false)
                                    if (line.item_unit == "")
                                        _x_for_error_line = true;

                                if (_x_for_error_line == false)
                                    if (line.item_unit == "")
                                        _x_for_error_line = true;
                            }

                            // Approval is possible as soon as there are item lines, even when some
                            // are faulty. Faulty lines only reveal the two warning labels.
                            bu_ok.Enabled = true;

                            if(_x_for_error_line == true)
                            {
                                l_lines_with_error_1.Visible = true;
                                l_lines_with_error_2.Visible = true;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any exception from get_data or from binding lands here. The wait form is
                        // closed and the message reported, while the buttons stay disabled from
                        // the top of the method.
                        _runWaitForm.SetLoaderText("Søger data...fejl [FÆRDIG]", 1000);
                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();
                        MessageBoxLandaroUtil.Show("Fejl ved søgning", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                    MessageBoxLandaroUtil.Show("Ingen valg fortaget", "Vælg [Intrastat-eksport ( Salg )] og/eller [Intrastat-import ( Køb )]", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (_run_function == run_intrastat_or_eu_tax.EU_Moms)
            {
                // The EU VAT branch requires one of the EU checkboxes instead of the Intrastat
                // ones.
                if (cb_import_eu_køb.Checked || cb_export_eu_salg.Checked)
                {
                    try
                    {
                        grid_item_lines.DataSource = null;
                        grid_data.DataSource = null;
                        grid_eu_moms.DataSource = null;

                        intra_statistics_list = new List<intra_statistics_class.intra_statistics>();
                        eu_moms_record_02_list = new List<intra_statistics_class.eu_moms_record_02>();
                        eu_moms_record_02_list_grid = new List<intra_statistics_class.eu_moms_record_02_grid>();


                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Søger date...til EU Moms [START]", 100);

                        get_data(cb_from_date.DateTime,
                                 cb_to_date.DateTime,
                                 cb_import_køb.Checked,
                                 cb_export_salg.Checked,
                                 cb_import_eu_køb.Checked,
                                cb_export_eu_salg.Checked,
                                 _runWaitForm);

                        grid_data.DataSource = _dt_intra_statistics;
                        grid_item_lines.DataSource = intra_statistics_list;
                        grid_eu_moms.DataSource = eu_moms_record_02_list_grid;

                        _runWaitForm.SetLoaderText("Søger data...til EU Moms [FÆRDIG]", 100);
                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();

                        if (_dt_intra_statistics.Rows.Count > 0)
                            bu_export_excel.Enabled = true;

                        // The EU VAT approval button depends on the grid list of record 02
                        // entries, not on the Intrastat item lines.
                        if (eu_moms_record_02_list_grid.Count() > 0)
                            bu_ok_eu_moms.Enabled = true;
                    }
                    catch
                    {
                        // On any exception the wait form is closed and disposed, and the buttons
                        // stay disabled from the top of the method.
                        _runWaitForm.SetLoaderText("Søger data...fejl [FÆRDIG]", 1000);
                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();
                    }
                }
                else
                    MessageBoxLandaroUtil.Show("Ingen valg fortaget", "Vælg [EU moms-eksport ( Salg )] og/eller [EU moms-import ( Køb )]", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            
        }

        /// <summary>
        /// Raised when grid_data is bound. Every bound column is first hidden and given the shared
        /// filter setup, then a fixed list is shown in the order the code names them. Every column
        /// referenced by key except is_active_image and intrastat_netto is expected in
        /// _dt_intra_statistics. Those two are added unbound when absent, so SetRowCellColor always
        /// has cells to fill.
        /// </summary>
        private void grid_data_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

            Infragistics.Win.UltraWinGrid.UltraGridBand columns = grid_data.DisplayLayout.Bands[0];

            int i = 0;
            for (i = 0; i <= columns.Columns.Count - 1; i++)
            {
                columns.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.set_ultragrid_filter(columns.Columns[i]);
            }

            // After the loop i equals the column count, so visible positions start above every
            // hidden column and rise by one for each shown column. Example: with 24 bound columns,
            // is_active_image gets position 25, InvoiceSelected 26 and Land 27.
            i++;
            if (!columns.Columns.Exists("is_active_image"))
                columns.Columns.Add("is_active_image");

            // The status column has an empty caption and holds the bitmap set per row.
            // ActivateOnly lets the cell be selected but not edited.
            columns.Columns["is_active_image"].Header.Caption = "";
            columns.Columns["is_active_image"].Width = 40;
            columns.Columns["is_active_image"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            columns.Columns["is_active_image"].DataType = typeof(Bitmap);
            columns.Columns["is_active_image"].Hidden = false;
            columns.Columns["is_active_image"].Header.VisiblePosition = i;
            columns.Columns["is_active_image"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            columns.Columns["is_active_image"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            i++;
            // InvoiceSelected is displayed as plain text rather than as an editor. Like Land
            // below, it has its filter operand beside the operator and no filter clear button.
            columns.Columns["InvoiceSelected"].Header.Caption = "=>";
            columns.Columns["InvoiceSelected"].Width = 60;
            columns.Columns["InvoiceSelected"].MinWidth = 60;
            columns.Columns["InvoiceSelected"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            columns.Columns["InvoiceSelected"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            columns.Columns["InvoiceSelected"].Header.VisiblePosition = i;
            columns.Columns["InvoiceSelected"].Hidden = false;
            columns.Columns["InvoiceSelected"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            columns.Columns["InvoiceSelected"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            columns.Columns["InvoiceSelected"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            i++;
            columns.Columns["Land"].Header.Caption = "Land";
            columns.Columns["Land"].Width = 75;
            columns.Columns["Land"].MinWidth = 75;
            columns.Columns["Land"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            columns.Columns["Land"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            columns.Columns["Land"].Header.VisiblePosition = i;
            columns.Columns["Land"].Hidden = false;
            columns.Columns["Land"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            columns.Columns["Dato"].Header.Caption = "Dato";
            columns.Columns["Dato"].Width = 100;
            columns.Columns["Dato"].Header.VisiblePosition = i;
            columns.Columns["Dato"].Hidden = false;
            columns.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            columns.Columns["Dato"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            i++;
            columns.Columns["Faktura"].Header.Caption = "Bilags nr.";
            columns.Columns["Faktura"].Width = 80;
            columns.Columns["Faktura"].Header.VisiblePosition = i;
            columns.Columns["Faktura"].Hidden = false;
            columns.Columns["Faktura"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            columns.Columns["Faktura"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            i++;
            columns.Columns["record_type"].Header.Caption = "Type";
            columns.Columns["record_type"].Width = 50;
            columns.Columns["record_type"].Header.VisiblePosition = i;
            columns.Columns["record_type"].Hidden = false;
            columns.Columns["record_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            columns.Columns["CVR"].Width = 100;
            columns.Columns["CVR"].Header.VisiblePosition = i;
            columns.Columns["CVR"].Hidden = false;
            columns.Columns["CVR"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            columns.Columns["Kundenummer"].Header.Caption = "Konto";
            columns.Columns["Kundenummer"].Width = 100;
            columns.Columns["Kundenummer"].Header.VisiblePosition = i;
            columns.Columns["Kundenummer"].Hidden = false;
            columns.Columns["Kundenummer"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            columns.Columns["Kundenavn"].Header.Caption = "Navn";
            columns.Columns["Kundenavn"].Width = 150;
            columns.Columns["Kundenavn"].Header.VisiblePosition = i;
            columns.Columns["Kundenavn"].Hidden = false;
            columns.Columns["Kundenavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            columns.Columns["Valuta"].Header.Caption = "Valuta";
            columns.Columns["Valuta"].Width = 100;
            columns.Columns["Valuta"].Header.VisiblePosition = i;
            columns.Columns["Valuta"].Hidden = false;
            columns.Columns["Valuta"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            columns.Columns["Kurs"].Header.Caption = "Kurs";
            columns.Columns["Kurs"].Width = 100;
            columns.Columns["Kurs"].Header.VisiblePosition = i;
            columns.Columns["Kurs"].Hidden = false;
            columns.Columns["Kurs"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            i++;
            columns.Columns["MomsPct"].Header.Caption = "Moms%";
            columns.Columns["MomsPct"].Width = 70;
            columns.Columns["MomsPct"].Header.VisiblePosition = i;
            columns.Columns["MomsPct"].Hidden = false;
            columns.Columns["MomsPct"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            i++;
            columns.Columns["Subtotal"].Header.Caption = "Netto";
            columns.Columns["Subtotal"].Width = 100;
            columns.Columns["Subtotal"].Header.VisiblePosition = i;
            columns.Columns["Subtotal"].Hidden = false;
            columns.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            i++;
            // Columns ending in RV carry amounts in the standard currency, so their captions
            // append GlobalVar.ActiveStdValuta. For example, a value of EUR gives the caption
            // "Netto (EUR)".
            columns.Columns["SubtotalRV"].Header.Caption = "Netto (" + Landaro.Utilities.GlobalVar.ActiveStdValuta + ")";
            columns.Columns["SubtotalRV"].Width = 100;
            columns.Columns["SubtotalRV"].Header.VisiblePosition = i;
            columns.Columns["SubtotalRV"].Hidden = false;
            columns.Columns["SubtotalRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            i++;
            columns.Columns["Momspligtigt"].Header.Caption = "Momspligtigt";
            columns.Columns["Momspligtigt"].Width = 100;
            columns.Columns["Momspligtigt"].Header.VisiblePosition = i;
            columns.Columns["Momspligtigt"].Hidden = false;
            columns.Columns["Momspligtigt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            i++;
            columns.Columns["MomspligtigtRV"].Header.Caption = "Momspligtigt ("  + Landaro.Utilities.GlobalVar.ActiveStdValuta + ")";
            columns.Columns["MomspligtigtRV"].Width = 100;
            columns.Columns["MomspligtigtRV"].Header.VisiblePosition = i;
            columns.Columns["MomspligtigtRV"].Hidden = false;
            columns.Columns["MomspligtigtRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            i++;
            columns.Columns["Moms"].Header.Caption = "Moms";
            columns.Columns["Moms"].Width = 100;
            columns.Columns["Moms"].Header.VisiblePosition = i;
            columns.Columns["Moms"].Hidden = false;
            columns.Columns["Moms"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            i++;
            columns.Columns["MomsRV"].Header.Caption = "Moms (" + Landaro.Utilities.GlobalVar.ActiveStdValuta + ")";
            columns.Columns["MomsRV"].Width = 100;
            columns.Columns["MomsRV"].Header.VisiblePosition = i;
            columns.Columns["MomsRV"].Hidden = false;
            columns.Columns["MomsRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            i++;
            columns.Columns["Ialt"].Header.Caption = "I alt";
            columns.Columns["Ialt"].Width = 100;
            columns.Columns["Ialt"].Header.VisiblePosition = i;
            columns.Columns["Ialt"].Hidden = false;
            columns.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            i++;
            columns.Columns["IaltRV"].Header.Caption = "I alt (" + Landaro.Utilities.GlobalVar.ActiveStdValuta + ")";
            columns.Columns["IaltRV"].Width = 100;
            columns.Columns["IaltRV"].Header.VisiblePosition = i;
            columns.Columns["IaltRV"].Hidden = false;
            columns.Columns["IaltRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            // intrastat_netto is unbound and typed as decimal so the per-invoice total written by
            // SetRowCellColor formats and sorts as a number. It is read-only for the user.
            i++;
            if (!columns.Columns.Exists("intrastat_netto"))
                columns.Columns.Add("intrastat_netto");

            columns.Columns["intrastat_netto"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            columns.Columns["intrastat_netto"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            columns.Columns["intrastat_netto"].DataType = typeof(decimal);
            columns.Columns["intrastat_netto"].Hidden = false;
            columns.Columns["intrastat_netto"].Header.VisiblePosition = i;
            columns.Columns["intrastat_netto"].Header.Caption = "Intrastat (" + Landaro.Utilities.GlobalVar.ActiveStdValuta + ")";
            columns.Columns["intrastat_netto"].Width = 100;
            columns.Columns["intrastat_netto"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            columns.Columns["intrastat_netto"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            columns.Columns["intrastat_netto"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            //sets the standard settings for the grid
            Landaro.Functions.ultragrid.set_grid_override_settings(grid_data, true, true, true, true, null, Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect);


            //get the current/last displaylayout
            df_grid_data_display = Landaro.Functions.ultragrid.get_displaylayout(grid_data);

            //sets the displaylayout, if allready changed for this form/grid
            Landaro.Functions.ultragrid.sel_displaylayout(grid_data, this.Name);


            ////decimal 1000/1000
            Landaro.Utilities.GridValues.amount_decimal_column(columns.Columns["Kurs"], true);
            // MomsPct gets the same amount formatting as the money columns, as does the unbound
            // intrastat_netto column at the end.
            Landaro.Utilities.GridValues.amount_decimal_column(columns.Columns["MomsPct"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(columns.Columns["Subtotal"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(columns.Columns["SubtotalRV"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(columns.Columns["Momspligtigt"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(columns.Columns["MomspligtigtRV"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(columns.Columns["Moms"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(columns.Columns["MomsRV"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(columns.Columns["Ialt"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(columns.Columns["IaltRV"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(columns.Columns["intrastat_netto"], true);


        }

        /// <summary>
        /// Hands the column chooser two layouts of grid_data. grid_data_display was captured in
        /// IntrastatOld_Shown. df_grid_data_display was captured in grid_data_InitializeLayout
        /// after the code-defined settings but before sel_displaylayout applied any layout stored
        /// under this form's name.
        /// </summary>
        private void grid_data_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {

            //fields that allways has to be lock
            //when visible in columnchooser
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_data_display, grid_data, this.Name, e, df_grid_data_display);
        }

        /// <summary>
        /// When _cancel_form is set, the form closes as soon as it is shown. Otherwise the layouts
        /// of all three grids are captured before any search has bound data, and the title is built
        /// from the enum description of the active mode.
        /// </summary>
        private void IntrastatOld_Shown(object sender, EventArgs e)
        {
            if (_cancel_form)
            {
                this.Text = "Finans - ";
                this.Close();
            }
            else
            {
                grid_data_display = Landaro.Functions.ultragrid.get_displaylayout(grid_data);
                grid_item_lines_display = Landaro.Functions.ultragrid.get_displaylayout(grid_item_lines);
                grid_eu_moms_display = Landaro.Functions.ultragrid.get_displaylayout(grid_eu_moms);

                // An unrecognised mode leaves only the fixed prefix as the title, the same text
                // used when the form is cancelled.
                if (_run_function == run_intrastat_or_eu_tax.Intrastat)
                    this.Text = "Finans - " + SystemEnums.GetDescription(run_intrastat_or_eu_tax.Intrastat) + " statistik";
                else if (_run_function == run_intrastat_or_eu_tax.EU_Moms)
                    this.Text = "Finans - " + SystemEnums.GetDescription(run_intrastat_or_eu_tax.EU_Moms) + " angivelse";
                else
                    this.Text = "Finans - ";
            }
        }

        /// <summary>
        /// Raised for each row as the grid binds or refreshes it; all the work is done in
        /// SetRowCellColor.
        /// </summary>
        private void grid_data_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            SetRowCellColor(e.Row);
        }

        /// <summary>
        /// Colours one invoice row and, in Intrastat mode, writes the total of its selected item
        /// lines. The record type decides both the colour of the Type cell and which movement type
        /// is matched. The number in Faktura links the row to intra_statistics_list through
        /// annex_no.
        /// </summary>
        private void SetRowCellColor(Infragistics.Win.UltraWinGrid.UltraGridRow gridRow)
        {
            // Import maps to 0 and export to 1, the movement_type values matched further down. Any
            // other type text keeps -1 and gets no colour on the Type cell.
            int _record_type = -1;

            // The comparison uses the lower-cased text, so "Import" and "IMPORT" both count as
            // import.
            if (gridRow.Cells["record_type"].Value.ToString().ToLower() == "import")
            {
                gridRow.Cells["record_type"].Appearance.StyleResourceName = "Rainbow 17 Orange";
                _record_type = 0;
            }
            else if (gridRow.Cells["record_type"].Value.ToString().ToLower() == "export")
            {
                gridRow.Cells["record_type"].Appearance.StyleResourceName = "Rainbow 08 Blue";
                _record_type = 1;
            }

            // A row with no Faktura value gets only the Type cell colour; its background and the
            // two added cells are left as they are.
            if (gridRow.Cells["Faktura"].Value != null)
            {
                // When Ialt is null the amount stays 0, and when its text is not a number TryParse
                // writes 0. The colour rules below treat both cases as a zero total.
                decimal _kladde_belob = 0.00m;
                if (gridRow.Cells["Ialt"].Value != null)
                    decimal.TryParse(gridRow.Cells["Ialt"].Value.ToString(), out _kladde_belob);

                string _for_this_annex_no = gridRow.Cells["Faktura"].Value.ToString();
                int _for_this_annex_no_int = -1;

                // int.TryParse writes 0 on failure, so "A12" becomes 0, while an empty string
                // keeps -1. Both fail the positive check below and leave the background and the
                // added cells untouched. Example: "1045" gives 1045 and processing continues.
                if (_for_this_annex_no != "")
                    int.TryParse(_for_this_annex_no, out _for_this_annex_no_int);


                if (_for_this_annex_no_int > 0)
                {
                    if (_run_function == run_intrastat_or_eu_tax.Intrastat)
                    {
                        // In Intrastat mode a row turns yellow only for a negative total. A total
                        // of exactly 0 stays white, unlike the EU VAT rule below.
                        if (_kladde_belob < 0.00m)
                            gridRow.Appearance.StyleResourceName = "Rainbow 15 Yellow";
                        else
                            gridRow.Appearance.StyleResourceName = "Rainbow 01 White";

                        intra_statistics_list_check = new List<intra_statistics_class.intra_statistics>();

                        // Only item lines from the same invoice, of the same direction and with
                        // InvoiceSelected true count toward the total. Ordering by line_no does
                        // not change the sum.
                        intra_statistics_list_check = intra_statistics_list.Where(x => x.annex_no == _for_this_annex_no_int
                                                                                        && x.movement_type == _record_type
                                                                                        && x.InvoiceSelected == true).OrderBy(x => x.line_no).ToList();

                        if (intra_statistics_list_check.Count() > 0)
                        {
                            decimal intrastat_netto_this_invoice = 0.00m;

                            foreach (var result in intra_statistics_list_check)
                            {
                                intrastat_netto_this_invoice += result.amount_line.Value;
                            }

                            // Line amounts are added unrounded, and the sum is rounded once to
                            // four decimals with midpoints going away from zero. Example:
                            // 100.12345 + 50.00000 = 150.12345, stored as 150.1235.
                            if (gridRow.Cells.Exists("intrastat_netto"))
                                gridRow.Cells["intrastat_netto"].Value = Decimal.Round(intrastat_netto_this_invoice, 4, MidpointRounding.AwayFromZero);

                            if (gridRow.Cells.Exists("is_active_image"))
                            {
                                // A non-zero total puts _image_false in the status cell with light
                                // green. A total of exactly 0 puts _image_true there with light
                                // red, including selected lines that cancel out, such as 40 and
                                // -40.
                                if (intrastat_netto_this_invoice != 0.00m)
                                {
                                    gridRow.Cells["is_active_image"].Value = _image_false;
                                    gridRow.Cells["is_active_image"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                                }
                                else
                                {
                                    gridRow.Cells["is_active_image"].Value = _image_true;
                                    gridRow.Cells["is_active_image"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
                                }
                            }
                        }
                        else
                        {
                            // When no selected lines match, the row gets the same _image_true and
                            // light red as a zero total, and intrastat_netto is set to 0.
                            if (gridRow.Cells.Exists("is_active_image"))
                            {
                                gridRow.Cells["is_active_image"].Value = _image_true;
                                gridRow.Cells["is_active_image"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
                            }

                            if (gridRow.Cells.Exists("intrastat_netto"))
                                gridRow.Cells["intrastat_netto"].Value = 0.00m;
                        }
                    }
                    else if (_run_function == run_intrastat_or_eu_tax.EU_Moms)
                    {
                        // In EU VAT mode a zero total also turns the row yellow. Example: Ialt 0
                        // shows yellow here but white in Intrastat mode.
                        if (_kladde_belob <= 0.00m)
                            gridRow.Appearance.StyleResourceName = "Rainbow 15 Yellow";
                        else
                            gridRow.Appearance.StyleResourceName = "Rainbow 01 White";

                        // No per-invoice total is computed in this mode. Every EU VAT row with a
                        // positive invoice number gets _image_false with light green and an
                        // intrastat_netto of 0, whatever the item lines hold.
                        if (gridRow.Cells.Exists("is_active_image"))
                        {
                            gridRow.Cells["is_active_image"].Value = _image_false;
                            gridRow.Cells["is_active_image"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                        }

                        if (gridRow.Cells.Exists("intrastat_netto"))
                            gridRow.Cells["intrastat_netto"].Value = 0.00m;
                    }
                }
            }
        }
    }

    #endregion
}
