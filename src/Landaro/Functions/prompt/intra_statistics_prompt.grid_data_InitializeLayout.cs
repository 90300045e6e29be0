/*
 * Sets up and fills an Infragistics grid of intrastat rows on a form. The layout handler hides
 * every column and then shows a fixed set in a fixed order, adding two columns not taken from the
 * data: a status image and an intrastat total. It then applies shared grid settings, keeps that
 * layout as the default and loads the layout saved for this form. The Shown handler captures the
 * current layouts of both grids, and the column chooser handlers pass them on with the defaults.
 * For each row, the row handler colours the record type, sums the matching intra_statistics lines
 * by document number and movement type, and writes the total and a status image.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Linq.SqlClient;
using System.Linq;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using static Landaro.Utilities.Enities.intra_statistics_class;

namespace Landaro.Functions.prompt
{
    public partial class intra_statistics_prompt : Form
    {
        /// <summary>
        /// Runs when the grid's layout is initialized. Hiding every column first means only the
        /// columns set up below are shown. The counter makes each shown column's position one
        /// higher than the one before, so the status image is at 1 and the intrastat column is
        /// last.
        /// </summary>
        private void grid_data_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = grid_data.DisplayLayout.Bands[0];

            // Hide all columns
            int visible_position = 0;
            // Goes through every column in the band at this point, including unbound columns that
            // an earlier layout pass added, so those are hidden and then shown again below.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            // Is Active
            visible_position = visible_position + 1;
            // The Exists check stops a second add of the same key when the layout is initialized
            // again, for example after the data is bound again.
            if (!band.Columns.Exists("is_active_image")) band.Columns.Add("is_active_image");
            band.Columns["is_active_image"].Width = 40;
            band.Columns["is_active_image"].Header.Caption = "#";
            band.Columns["is_active_image"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            // A Bitmap data type lets this column hold the image objects that
            // grid_data_InitializeRow puts into its cells.
            band.Columns["is_active_image"].DataType = typeof(System.Drawing.Bitmap);
            band.Columns["is_active_image"].Hidden = false;
            band.Columns["is_active_image"].Header.VisiblePosition = visible_position;
            band.Columns["is_active_image"].CellAppearance.ImageHAlign = HAlign.Center;
            // Disabled activation keeps users from selecting or editing the status cells. Only
            // code sets their values.
            band.Columns["is_active_image"].CellActivation = Activation.Disabled;

            // Country
            visible_position = visible_position + 1;
            // This column and the others reached by name up to IaltRV must come from the bound
            // data. Only the two added columns are guarded with Exists.
            band.Columns["Land"].Header.Caption = "Land";
            band.Columns["Land"].Width = 75;
            band.Columns["Land"].MinWidth = 75;
            // Only the country column gets these filter settings: no clear button, and the
            // operator shown with the operand.
            band.Columns["Land"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            band.Columns["Land"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            band.Columns["Land"].Header.VisiblePosition = visible_position;
            band.Columns["Land"].Hidden = false;
            band.Columns["Land"].CellAppearance.TextHAlign = HAlign.Left;
            
            // Date
            visible_position = visible_position + 1;
            band.Columns["Dato"].Header.Caption = "Dato";
            band.Columns["Dato"].Width = 100;
            band.Columns["Dato"].Header.VisiblePosition = visible_position;
            band.Columns["Dato"].Hidden = false;
            band.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Dato"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText; ;

            // Faktura
            visible_position = visible_position + 1;
            band.Columns["Faktura"].Header.Caption = "Bilags nr.";
            band.Columns["Faktura"].Width = 80;
            band.Columns["Faktura"].Header.VisiblePosition = visible_position;
            band.Columns["Faktura"].Hidden = false;
            band.Columns["Faktura"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Faktura"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText; ;

            // Item type
            visible_position = visible_position + 1;
            band.Columns["record_type"].Header.Caption = "Type";
            band.Columns["record_type"].Width = 50;
            band.Columns["record_type"].Header.VisiblePosition = visible_position;
            band.Columns["record_type"].Hidden = false;
            band.Columns["record_type"].CellAppearance.TextHAlign = HAlign.Center;

            // EU reg. no.
            visible_position = visible_position + 1;
            // No caption is set here, so the header keeps the caption it already has.
            band.Columns["CVR"].Width = 100;
            band.Columns["CVR"].Header.VisiblePosition = visible_position;
            band.Columns["CVR"].Hidden = false;
            band.Columns["CVR"].CellAppearance.TextHAlign = HAlign.Left;

            // Konto
            visible_position = visible_position + 1;
            band.Columns["Kundenummer"].Header.Caption = "Konto";
            band.Columns["Kundenummer"].Width = 100;
            band.Columns["Kundenummer"].Header.VisiblePosition = visible_position;
            band.Columns["Kundenummer"].Hidden = false;
            band.Columns["Kundenummer"].CellAppearance.TextHAlign = HAlign.Left;

            // Navn
            visible_position = visible_position + 1;
            band.Columns["Kundenavn"].Header.Caption = "Navn";
            band.Columns["Kundenavn"].Width = 150;
            band.Columns["Kundenavn"].Header.VisiblePosition = visible_position;
            band.Columns["Kundenavn"].Hidden = false;
            band.Columns["Kundenavn"].CellAppearance.TextHAlign = HAlign.Left;
  
            // Valuta
            visible_position = visible_position + 1;
            band.Columns["Valuta"].Header.Caption = "Valuta";
            band.Columns["Valuta"].Width = 100;
            band.Columns["Valuta"].Header.VisiblePosition = visible_position;
            band.Columns["Valuta"].Hidden = false;
            band.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Left;

            // Kurs
            visible_position = visible_position + 1;
            band.Columns["Kurs"].Header.Caption = "Kurs";
            band.Columns["Kurs"].Width = 100;
            band.Columns["Kurs"].Header.VisiblePosition = visible_position;
            band.Columns["Kurs"].Hidden = false;
            band.Columns["Kurs"].CellAppearance.TextHAlign = HAlign.Right;
            // Each amount and rate column below goes through the same helper, with the same flag,
            // after its own width and alignment are set.
            GridValues.amount_decimal_column(band.Columns["Kurs"], true);

            // MomsPct
            visible_position = visible_position + 1;
            band.Columns["MomsPct"].Header.Caption = "Moms%";
            band.Columns["MomsPct"].Width = 70;
            band.Columns["MomsPct"].Header.VisiblePosition = visible_position;
            band.Columns["MomsPct"].Hidden = false;
            band.Columns["MomsPct"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["MomsPct"], true);
 
            // Subtotal
            visible_position = visible_position + 1;
            band.Columns["Subtotal"].Header.Caption = "Netto";
            band.Columns["Subtotal"].Width = 100;
            band.Columns["Subtotal"].Header.VisiblePosition = visible_position;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["Subtotal"], true);

            // SubtotalRV
            visible_position = visible_position + 1;
            // The standard currency is read each time the layout is initialized. Captions built
            // from it only change when the layout runs again.
            band.Columns["SubtotalRV"].Header.Caption = "Netto (" + GlobalVar.ActiveStdValuta + ")";
            band.Columns["SubtotalRV"].Width = 100;
            band.Columns["SubtotalRV"].Header.VisiblePosition = visible_position;
            band.Columns["SubtotalRV"].Hidden = false;
            band.Columns["SubtotalRV"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["SubtotalRV"], true);

            // Momspligtigt
            visible_position = visible_position + 1;
            band.Columns["Momspligtigt"].Header.Caption = "Momspligtigt";
            band.Columns["Momspligtigt"].Width = 100;
            band.Columns["Momspligtigt"].Header.VisiblePosition = visible_position;
            band.Columns["Momspligtigt"].Hidden = false;
            band.Columns["Momspligtigt"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["Momspligtigt"], true);

            // MomspligtigtRV
            visible_position = visible_position + 1;
            band.Columns["MomspligtigtRV"].Header.Caption = "Momspligtigt (" + GlobalVar.ActiveStdValuta + ")";
            band.Columns["MomspligtigtRV"].Width = 100;
            band.Columns["MomspligtigtRV"].Header.VisiblePosition = visible_position;
            band.Columns["MomspligtigtRV"].Hidden = false;
            band.Columns["MomspligtigtRV"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["MomspligtigtRV"], true);

            // Moms
            visible_position = visible_position + 1;
            band.Columns["Moms"].Header.Caption = "Moms";
            band.Columns["Moms"].Width = 100;
            band.Columns["Moms"].Header.VisiblePosition = visible_position;
            band.Columns["Moms"].Hidden = false;
            band.Columns["Moms"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["Moms"], true);

            // MomsRV
            visible_position = visible_position + 1;
            band.Columns["MomsRV"].Header.Caption = "Moms (" + GlobalVar.ActiveStdValuta + ")";
            band.Columns["MomsRV"].Width = 100;
            band.Columns["MomsRV"].Header.VisiblePosition = visible_position;
            band.Columns["MomsRV"].Hidden = false;
            band.Columns["MomsRV"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["MomsRV"], true);

            // Ialt
            visible_position = visible_position + 1;
            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["Ialt"].Width = 100;
            band.Columns["Ialt"].Header.VisiblePosition = visible_position;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["Ialt"], true);

            // IaltRV
            visible_position = visible_position + 1;
            band.Columns["IaltRV"].Header.Caption = "I alt (" + GlobalVar.ActiveStdValuta + ")";
            band.Columns["IaltRV"].Width = 100;
            band.Columns["IaltRV"].Header.VisiblePosition = visible_position;
            band.Columns["IaltRV"].Hidden = false;
            band.Columns["IaltRV"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["IaltRV"], true);

            #region "intrastat_netto"
            // Intrastat
            visible_position = visible_position + 1;

            // This column is not in the data. grid_data_InitializeRow fills it for each row.
            if (!band.Columns.Exists("intrastat_netto"))
                band.Columns.Add("intrastat_netto");

            band.Columns["intrastat_netto"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["intrastat_netto"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            // A decimal type matches the values the row handler writes: a total rounded to four
            // places, or 0.00m.
            band.Columns["intrastat_netto"].DataType = typeof(decimal);
            band.Columns["intrastat_netto"].Hidden = false;
            band.Columns["intrastat_netto"].Header.VisiblePosition = visible_position;
            band.Columns["intrastat_netto"].Header.Caption = "Intrastat (" + GlobalVar.ActiveStdValuta + ")";
            band.Columns["intrastat_netto"].Width = 100;
            band.Columns["intrastat_netto"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["intrastat_netto"], true);
            band.Columns["intrastat_netto"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            // Disabled like the status column, because the value is computed, not entered.
            band.Columns["intrastat_netto"].CellActivation = Activation.Disabled;
            #endregion 

            // The order matters. Shared settings are applied first, then the layout is stored in
            // df_grid_display as the default, and then the layout saved for this form name is
            // loaded. Because the default is taken before the load, it is the layout built in code
            // and not the user's saved layout.
            ultragrid.set_grid_override_settings(grid_data, true, true, true, true);

            // Save layout as default            
            df_grid_display = ultragrid.get_displaylayout(grid_data);

            // Load grid display settings
            ultragrid.sel_displaylayout(grid_data, this.Name);
        }

        /// <summary>
        /// BeforeColumnChooserDisplayed - is to change caption of "Show columns dialog".
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e"></param>
        private void grid_data_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Passes the layout captured when the form was shown, the default kept during layout
            // setup, and the form name as the key for saved settings.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, grid_data, this.Name, e, df_grid_display);
        }

        /// <summary>
        /// Captures the current layouts of both grids once the form is visible. These are the
        /// values the column chooser handlers receive as grid_display and grid_display_line.
        /// </summary>
        private void intra_statistics_prompt_Shown(object sender, EventArgs e)
        {
            grid_display = ultragrid.get_displaylayout(grid_data);
            grid_display_line = ultragrid.get_displaylayout(grid_item_lines);
        }

        /// <summary>
        /// Runs for each row as it is initialized. It colours the type cell and, for rows with a
        /// positive document number, fills the intrastat total and the status image from
        /// intra_statistics_list.
        /// </summary>
        private void grid_data_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Stays -1 when the type is neither "import" nor "export" (case is ignored). The
            // filter below then only takes lines whose movement_type equals -1. Import maps to 0
            // and export to 1.
            int _record_type = -1;

            // Record type
            if (e.Row.Cells["record_type"].Value.ToString().ToLower() == "import")
            {
                e.Row.Cells["record_type"].Appearance.StyleResourceName = "Rainbow 17 Orange";

                _record_type = 0;
            }
            else if (e.Row.Cells["record_type"].Value.ToString().ToLower() == "export")
            {
                e.Row.Cells["record_type"].Appearance.StyleResourceName = "Rainbow 08 Blue";

                _record_type = 1;
            }

            // Rows where Faktura is empty, not numeric, zero or negative skip everything below.
            // Their status image and intrastat cells are not set. For "1042" the number is 1042.
            // For "A12", TryParse fails and sets the number to 0, so the row is skipped.
            if (e.Row.Cells["Faktura"].Value != null)
            {
                string _for_this_annex_no = e.Row.Cells["Faktura"].Value.ToString();
                Int32 _for_this_annex_no_int = -1;

                if (_for_this_annex_no != "")
                    Int32.TryParse(_for_this_annex_no, out _for_this_annex_no_int);

                if (_for_this_annex_no_int > 0)
                {
                    intra_statistics_list_check = new List<intra_statistics>();
                    // Takes the lines whose annex number and movement type both match this row,
                    // ordered by line_no. The result is stored in the form field
                    // intra_statistics_list_check, so after a grid pass it holds the matches of
                    // the last row initialized.
                    intra_statistics_list_check = intra_statistics_list.
                        Where(x => x.annex_no == _for_this_annex_no_int && x.movement_type == _record_type).OrderBy(x => x.line_no).ToList();

                    if (intra_statistics_list_check.Count() > 0)
                    {
                        decimal _total = 0.00m;

                        foreach (intra_statistics line in intra_statistics_list_check)
                        {
                            // Every matching line must have amount_line set. Reading Value on a
                            // null nullable throws InvalidOperationException.
                            _total += line.amount_line.Value;
                        }
                        // Rounds to four decimals, with halves going away from zero: 12.34565
                        // becomes 12.3457 and -12.34565 becomes -12.3457. The test below uses the
                        // total before rounding.
                        e.Row.Cells["intrastat_netto"].Value = Math.Round(_total, 4, MidpointRounding.AwayFromZero);

                        // A non-zero total gives _image_false on light green. A total of exactly
                        // zero gives _image_true on light red. For example, lines of 100.00 and
                        // -100.00 sum to 0, so the row gets the red style.
                        if (_total != 0)
                        {
                            e.Row.Cells["is_active_image"].Value = _image_false;
                            e.Row.Cells["is_active_image"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                        }
                        else
                        {
                            e.Row.Cells["is_active_image"].Value = _image_true;
                            e.Row.Cells["is_active_image"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
                        }
                    }
                    else
                    {
                        // With no matching lines, the row is treated like a zero total: the same
                        // image and red style, with 0.00m shown as the intrastat amount.
                        e.Row.Cells["is_active_image"].Value = _image_true;
                        e.Row.Cells["is_active_image"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
                        e.Row.Cells["intrastat_netto"].Value = 0.00m;
                    }
                }
            }
        }

        /// <summary>
        /// Same as the main grid's handler, but for the item lines grid. It uses that grid's layout
        /// captured when the form was shown and its own default.
        /// </summary>
        private void grid_item_lines_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_line, grid_item_lines, this.Name, e, df_grid_display_line);
        }
    }
}
