/*
 * Drives the grids and buttons of a form that prepares intrastat statistics or EU VAT (moms)
 * reporting: EU VAT rows are coloured by sign and direction, an export folder is chosen, and file
 * creation is started. In intrastat mode, double-clicking an invoice row toggles its selection,
 * copies that state onto every matching line in the shared intra_statistics_list, and recomputes
 * the import and export totals from the selected lines. It then flags incomplete selected lines.
 * The _run_function field decides whether any toggling is allowed. The item-lines grid flips
 * single rows through a check indicator.
 */
using Landaro.Utilities;
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using static Landaro.Utilities.Enities.intra_statistics_class;
using Landaro.Functions;
using Landaro.DAL;

namespace Landaro.Vare
{
    public partial class IntrastatOld : Form
    {
        /// <summary>
        /// Colours each EU VAT row as the grid initializes it. Each of the three amount cells turns
        /// yellow when negative and white otherwise. For example, -250.00 gives yellow, while 0
        /// gives white because the test is strictly less than zero.
        /// </summary>
        private void grid_eu_moms_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            decimal eu_moms_item_amount = 0.00m;
            decimal eu_moms_tri_amount = 0.00m;
            decimal eu_moms_serv_amount = 0.00m;

            #region Item
            eu_moms_item_amount = 0.00m;
            // A null cell keeps the 0 set above, and a failed TryParse also writes 0, so both
            // cases are styled white.
            if (e.Row.Cells["amount_item"].Value != null)
                decimal.TryParse(e.Row.Cells["amount_item"].Value.ToString(), out eu_moms_item_amount);

            if (eu_moms_item_amount < 0.00m)
                e.Row.Cells["amount_item"].Appearance.StyleResourceName = "Rainbow 15 Yellow";
            else
                e.Row.Cells["amount_item"].Appearance.StyleResourceName = "Rainbow 01 White";
            #endregion Item
            #region Triangle
            eu_moms_tri_amount = 0.00m;
            if (e.Row.Cells["amount_triangle"].Value != null)
                decimal.TryParse(e.Row.Cells["amount_triangle"].Value.ToString(), out eu_moms_tri_amount);

            if (eu_moms_tri_amount < 0.00m)
                e.Row.Cells["amount_triangle"].Appearance.StyleResourceName = "Rainbow 15 Yellow";
            else
                e.Row.Cells["amount_triangle"].Appearance.StyleResourceName = "Rainbow 01 White";
            #endregion Triangle
            #region Service
            eu_moms_serv_amount = 0.00m;
            if (e.Row.Cells["amount_service"].Value != null)
                decimal.TryParse(e.Row.Cells["amount_service"].Value.ToString(), out eu_moms_serv_amount);

            if (eu_moms_serv_amount < 0.00m)
                e.Row.Cells["amount_service"].Appearance.StyleResourceName = "Rainbow 15 Yellow";
            else
                e.Row.Cells["amount_service"].Appearance.StyleResourceName = "Rainbow 01 White";
            #endregion Service

            #region intern_ref
            // The match ignores case through ToLower, so "Import" is orange and "EXPORT" is blue;
            // any other text leaves the cell's current style unchanged.
            if (e.Row.Cells["intern_ref"].Value.ToString().ToLower() == "import")
                e.Row.Cells["intern_ref"].Appearance.StyleResourceName = "Rainbow 17 Orange";
            else
                if (e.Row.Cells["intern_ref"].Value.ToString().ToLower() == "export")
                e.Row.Cells["intern_ref"].Appearance.StyleResourceName = "Rainbow 08 Blue";
            #endregion intern_ref
        }
        /// <summary>
        /// Opens the folder picker at the path already in the text box. The using block disposes
        /// the dialog, and Cancel leaves the text untouched.
        /// </summary>
        private void buOutPutDir_eu_moms_Click(object sender, EventArgs e){
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
            dialog.Description = "Angiv sti og navn på export fil";
            dialog.SelectedPath = tbOutPutDir_eu_moms.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Appends a backslash so the stored path always ends with a directory separator.
                tbOutPutDir_eu_moms.Text = dialog.SelectedPath + @"\";
            }
            }
        }
        /// <summary>
        /// Starts file creation only when there are EU VAT records. The form is disabled during the
        /// call, which blocks user input until create_eu_dk_file returns.
        /// </summary>
        private void bu_ok_eu_moms_Click(object sender, EventArgs e){
            if (eu_moms_record_02_list_grid.Count() > 0)
            {
                this.Enabled = false;
                create_eu_dk_file(eu_moms_record_02_list_grid);
                this.Enabled = true;
            }
        }
        private void grid_eu_moms_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e){
            // Hands the column-chooser event to the shared helper, passing both grids, the form
            // name and df_grid_eu_moms_display.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_eu_moms_display, grid_eu_moms, this.Name, e, df_grid_eu_moms_display);
        }
        /// <summary>
        /// Toggles a whole invoice in intrastat mode, or shows a refusal in EU VAT mode. The
        /// invoice number from the active row's Faktura cell selects every intra_statistics line
        /// whose annex_no equals it. The totals are then rebuilt from all selected lines, and a
        /// validation pass shows the error labels if a selected line is incomplete.
        /// </summary>
        private void grid_data_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (_run_function == run_intrastat_or_eu_tax.intrastat)
            {
                l_lines_with_error_1.Visible = false;
                l_lines_with_error_2.Visible = false;
                if (grid_data.ActiveRow != null)
                {
                    if (grid_item_lines.Rows.Count > 0)
                    {
                        bool invoice_selected = false;
                        // Starts as true, so a null cell counts as selected and the double-click
                        // deselects it. A non-null value that fails to parse makes TryParse write
                        // false, and that row gets selected instead.
                        bool is_invoice_line_selected = true;
                        if (grid_data.ActiveRow.Cells["InvoiceSelected"].Value != null)
                            bool.TryParse(grid_data.ActiveRow.Cells["InvoiceSelected"].Value.ToString(), out is_invoice_line_selected);
                        if (is_invoice_line_selected)
                        {
                            invoice_selected = false;
                            int invoice_no = 0;
                            if (grid_data.ActiveRow.Cells["Faktura"].Value != null)
                                int.TryParse(grid_data.ActiveRow.Cells["Faktura"].Value.ToString(), out invoice_no);
                            grid_data.ActiveRow.Cells["InvoiceSelected"].Value = invoice_selected;
                            if (intra_statistics_list.Count() > 0)
                            {
                                decimal amount_line_import = 0.00m;
                                decimal amount_line_export = 0.00m;
                                tb_total_export.Text = amount_line_export.ToString(GlobalVar.use_decimals_format_default);
                                tb_total_import.Text = amount_line_export.ToString(GlobalVar.use_decimals_format_default);
                                decimal total_line_export = 0.00m;
                                decimal total_line_import = 0.00m;
                                // Unbinds the grid while the list is changed, then rebinds it
                                // after the loop so it shows the new selection and amounts.
                                grid_item_lines.DataSource = null;
                                foreach (intra_statistics line in intra_statistics_list)
                                {
                                    if (line.annex_no == invoice_no)
                                    {
                                        // Deselects the matched lines and zeroes their
                                        // amount_line. The reselect branch restores it from
                                        // amount_line_before.
                                        line.InvoiceSelected = invoice_selected;
                                        line.amount_line = amount_line_export;
                                    }
                                    // Sums only selected lines: movement_type 0 adds to import, 1
                                    // adds to export, and other types are ignored. For example,
                                    // selected lines (0, 100), (1, 40) and (0, 25) give import 125
                                    // and export 40.
                                    if (line.InvoiceSelected == true)
                                    {
                                        amount_line_import = 0.00m;
                                        // A null amount, or one whose text does not parse,
                                        // contributes 0 to its total.
                                        if (line.amount_line != null)
                                            decimal.TryParse(line.amount_line.ToString(), out amount_line_import);
                                        if (line.movement_type == 0)
                                            total_line_import = total_line_import + amount_line_import;
                                        else
                                        if (line.movement_type == 1)
                                            total_line_export = total_line_export + amount_line_import;
                                    }
                                }
                                tb_total_export.Text = total_line_export.ToString(GlobalVar.use_decimals_format_default);
                                tb_total_import.Text = total_line_import.ToString(GlobalVar.use_decimals_format_default);
                                grid_item_lines.DataSource = intra_statistics_list;
                            }
                            // Commits pending edits in the data grid to its bound source after the
                            // cell value change.
                            grid_data.UpdateData();
                        }
                        else
                            if (!is_invoice_line_selected)
                        {
                            // Reselection mirrors the branch above, but it marks the matched lines
                            // selected and puts back their saved amount_line_before.
                            invoice_selected = true;
                            int invoice_no = 0;
                            if (grid_data.ActiveRow.Cells["Faktura"].Value != null)
                                int.TryParse(grid_data.ActiveRow.Cells["Faktura"].Value.ToString(), out invoice_no);
                            grid_data.ActiveRow.Cells["InvoiceSelected"].Value = invoice_selected;
                            if (intra_statistics_list.Count() > 0)
                            {
                                decimal amount_line_import = 0.00m;
                                decimal amount_line_export = 0.00m;
                                tb_total_export.Text = amount_line_export.ToString(GlobalVar.use_decimals_format_default);
                                tb_total_import.Text = amount_line_export.ToString(GlobalVar.use_decimals_format_default);
                                decimal total_line_export = 0.00m;
                                decimal total_line_import = 0.00m;
                                grid_item_lines.DataSource = null;
                                foreach (intra_statistics line in intra_statistics_list)
                                {
                                    if (line.annex_no == invoice_no)
                                    {
                                        line.InvoiceSelected = invoice_selected;
                                        line.amount_line = line.amount_line_before;
                                    }
                                    if (line.InvoiceSelected == true)
                                    {
                                        amount_line_import = 0.00m;
                                        if (line.amount_line != null)
                                            decimal.TryParse(line.amount_line.ToString(), out amount_line_import);
                                        if (line.movement_type == 0)
                                            total_line_import = total_line_import + amount_line_import;
                                        else
                                        if (line.movement_type == 1)
                                            total_line_export = total_line_export + amount_line_import;
                                    }
                                }
                                tb_total_export.Text = total_line_export.ToString(GlobalVar.use_decimals_format_default);
                                tb_total_import.Text = total_line_import.ToString(GlobalVar.use_decimals_format_default);
                                grid_item_lines.DataSource = intra_statistics_list;
                            }
                            grid_data.UpdateData();
                        }

                        // Checks the selected lines and stops at the first incomplete one. A line
                        // is incomplete if its tariff heading is "---", its weight is 0 or its
                        // item unit is empty. The labels are hidden first, so they show only the
                        // result of this pass.
                        if (intra_statistics_list.Count() > 0)
                        {
                            l_lines_with_error_1.Visible = false;
                            l_lines_with_error_2.Visible = false;
                            bool _error = false;
                            foreach (intra_statistics line in intra_statistics_list)
                            {
                                bool _is_checked = false;
                                // A null InvoiceSelected leaves _is_checked false, so that line is
                                // skipped.
                                if (line.InvoiceSelected != null)
                                    bool.TryParse(line.InvoiceSelected.ToString(), out _is_checked);

                                if (_is_checked)
                                {
                                    if (line.tariff_heading_no == "---")
                                        _error = true;

                                    if (!_error)
                                        if (line.weight == 0)
                                        _error = true;
                                    if (!_error)
                                        if (line.item_unit == "")
                                        _error = true;

                                    if (!_error)
                                        if (line.item_unit == "")
                                        _error = true;
                                }
                                // The first error found ends the scan, because one hit is enough
                                // to show the labels.
                                if (_error)
                                    break;
                            }

                            if (_error)
                            {
                                l_lines_with_error_1.Visible = true;
                                l_lines_with_error_2.Visible = true;
                            }
                        }
                    }
                }
            }
            else
            {
                // In EU VAT mode every line must be reported, so this message appears and nothing
                // is toggled.
                MessageBoxLandaroUtil.Show("Information!", "EU moms rapportering tillader ikke at fravælge nogle linjer",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void grid_item_lines_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Toggles an item line only when the mouse-up lands on a check indicator tied to a cell,
        /// and only while the grid has an active row with an index other than -1. Clicks elsewhere
        /// in the row do nothing.
        /// </summary>
        private void grid_item_lines_MouseUp(object sender, MouseEventArgs e)
        {
            if (grid_item_lines.ActiveRow != null)
                if (grid_item_lines.ActiveRow.Index != -1)
                {
                    UltraGrid ex_ugrid = (UltraGrid)sender;
                    Infragistics.Win.UIElement element = ex_ugrid.DisplayLayout.UIElement.LastElementEntered;
                    if (element is Infragistics.Win.CheckIndicatorUIElement)
                    {
                        UltraGridCell cell = element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
                        if (cell != null)
                        {
                            // Flips the row's selection and styling, then redraws the grid so the
                            // new appearance shows at once.
                            DoubleClickRow(grid_item_lines.ActiveRow);
                            grid_item_lines.Refresh();
                        }
                    }
                }
        }

        /// <summary>
        /// Flips the InvoiceSelected value of one grid row and restyles that cell. The row's intra
        /// statistics colours are applied first, and the result is always true.
        /// </summary>
        bool DoubleClickRow(UltraGridRow _thisRow)
        {
            bool _ok = true;

            // Display Style For Intra Statistics 
            SetIntraStatLineColors(_thisRow);

            // The test reads "the value is false", so an unselected row becomes selected and a
            // selected one becomes unselected.
            if (!(bool)_thisRow.Cells["InvoiceSelected"].Value == true)
            {
                _thisRow.Cells["InvoiceSelected"].Value = true;
                // Clears any explicit colours, such as the black-on-white set by the deselect
                // branch, before the green style resource is applied.
                _thisRow.Cells["InvoiceSelected"].Appearance.ResetBackColor();
                _thisRow.Cells["InvoiceSelected"].Appearance.ResetForeColor();
                _thisRow.Cells["InvoiceSelected"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                _thisRow.Refresh();
            }
            else
            {
                _thisRow.Cells["InvoiceSelected"].Value = false;
                _thisRow.Cells["InvoiceSelected"].Appearance.ResetBackColor();
                _thisRow.Cells["InvoiceSelected"].Appearance.ResetForeColor();
                // Removes the green style and sets explicit black text on a white background,
                // which marks the cell as unselected.
                _thisRow.Cells["InvoiceSelected"].Appearance.StyleResourceName = null;
                _thisRow.Cells["InvoiceSelected"].Appearance.ForeColor = System.Drawing.Color.Black;
                _thisRow.Cells["InvoiceSelected"].Appearance.BackColor = System.Drawing.Color.White;
                _thisRow.Refresh();
            }

            return _ok;
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, not during
        /// finalization, and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
