/*
 * Builds the column layout of the sales-lines grid (GridLines) from sales_settings,
 * developer_settings and LicenseUtils flags. Every column of band 0 is first hidden and moved to
 * the far right, then a fixed sequence of columns is revealed and numbered through the running
 * counter ifield_no, while last_line_col is left holding the key of the last tab-enabled entry
 * column. After captions and grid overrides are applied, a byte snapshot of this layout is
 * compared with the layout the grid shows after ultragrid.sel_displaylayout. If their visible
 * columns differ, the stored layout is deleted and rebuilt. Decimal formatting and value lists are
 * bound last.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Parameters;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Nullable = Infragistics.Win.UltraWinGrid.Nullable;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;
namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        /// <summary>
        /// Writes to the form fields last_line_col and df_grid_display_lines. Most column lookups
        /// below use the key directly with no Exists check, so band 0 must already hold those bound
        /// columns, including the optional ones such as LevAntal, Lokation and Dim, when this runs.
        /// Only the unbound helper columns are created here when they are missing.
        /// </summary>
        private void SalesLinesInitializeLayout()
        {
            // ObjUltraGridLayout is the same object as GridLines.DisplayLayout, so settings made
            // through either reference change the same live layout.
            UltraGridLayout ObjUltraGridLayout = GridLines.DisplayLayout;
            // Running visible position. Each shown column increments it before taking its
            // position, so the first column gets position 1 and optional columns that are switched
            // off leave no gap in the numbering.
            int ifield_no = 0;
            // Hides the grid caption, shows row selectors and makes Tab move from cell to cell
            // instead of leaving the grid.
            GridLines.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            GridLines.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            GridLines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            GridLines.DisplayLayout.TabNavigation = TabNavigation.NextCell;
            // Only the first band is configured; any child bands keep their own settings.
            UltraGridBand oInvoiceLinesBand = ObjUltraGridLayout.Bands[0];

            // Parking range for hidden columns. The pre-increment gives them 1001, 1002, and so
            // on, far above any position ifield_no reaches below. For example, a band of 40
            // columns gets 1001 to 1040 before any column is revealed.
            int li_hidden = 1000;
            // Resets every bound column to hidden, unsortable and kept out of the column chooser,
            // so only the explicit blocks below decide what is visible. Columns added later with
            // Columns.Add are not reached by this loop.
            for (int i = 0; i <= oInvoiceLinesBand.Columns.Count - 1; i++)
            {
                oInvoiceLinesBand.Columns[i].Hidden = true;
                GridFilter.@default = oInvoiceLinesBand.Columns[i];
                oInvoiceLinesBand.Columns[i].SortIndicator = SortIndicator.Disabled;
                oInvoiceLinesBand.Columns[i].Header.VisiblePosition = ++li_hidden;
                oInvoiceLinesBand.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // Baseline minimum width for every bound column. BatchNoText and SerieNrText raise
                // theirs to 50 further down.
                oInvoiceLinesBand.Columns[i].MinWidth = 20;
            }

            // LeveringsDato is always shown and always takes position 1.
            ifield_no = ifield_no + 1;

            oInvoiceLinesBand.Columns["LeveringsDato"].Width = 85;
            oInvoiceLinesBand.Columns["LeveringsDato"].Header.VisiblePosition = ifield_no;
            oInvoiceLinesBand.Columns["LeveringsDato"].Hidden = false;
            oInvoiceLinesBand.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            // Date editing without a calendar drop-down.
            oInvoiceLinesBand.Columns["LeveringsDato"].Style = ColumnStyle.DateWithoutDropDown;
            oInvoiceLinesBand.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
            // Tab stop follows the setting. The last_line_col assignment below is always
            // overwritten at VareNr, which sets it unconditionally.
            oInvoiceLinesBand.Columns["LeveringsDato"].TabStop = sales_settings.linedate_field_tab;
            oInvoiceLinesBand.Columns["LeveringsDato"].CellActivation = Activation.AllowEdit;
            if (sales_settings.linedate_field_tab)
                last_line_col = oInvoiceLinesBand.Columns["LeveringsDato"].Key;

            ifield_no = ifield_no + 1;

            // The same developer_settings flag that later adds the two work-hours columns also
            // widens this column from 60 to 100.
            if (developer_settings.CustomerSettingLormebexGenerelt)
                oInvoiceLinesBand.Columns["LinieType"].Width = 100;
            else
                oInvoiceLinesBand.Columns["LinieType"].Width = 60;
            oInvoiceLinesBand.Columns["LinieType"].Header.VisiblePosition = ifield_no;
            oInvoiceLinesBand.Columns["LinieType"].Hidden = false;
            oInvoiceLinesBand.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            // An empty cell is stored as an empty string and shown as a single space.
            oInvoiceLinesBand.Columns["LinieType"].Nullable = Nullable.EmptyString; oInvoiceLinesBand.Columns["LinieType"].NullText = " ";
            oInvoiceLinesBand.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
            // Drop-down list style restricts entry to list items. The list itself
            // ("ValueListType") is bound near the end of the method.
            oInvoiceLinesBand.Columns["LinieType"].Style = ColumnStyle.DropDownList;
            oInvoiceLinesBand.Columns["LinieType"].TabStop = sales_settings.linetype_field_tab;
            oInvoiceLinesBand.Columns["LinieType"].CellActivation = Activation.AllowEdit;
            if (sales_settings.linetype_field_tab)
                last_line_col = oInvoiceLinesBand.Columns["LinieType"].Key;

            ifield_no = ifield_no + 1;

            // VareNr is always visible and always a tab stop.
            oInvoiceLinesBand.Columns["VareNr"].Width = 120;
            oInvoiceLinesBand.Columns["VareNr"].Header.VisiblePosition = ifield_no;
            oInvoiceLinesBand.Columns["VareNr"].Hidden = false;
            oInvoiceLinesBand.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            oInvoiceLinesBand.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            oInvoiceLinesBand.Columns["VareNr"].CellActivation = Activation.AllowEdit;
            oInvoiceLinesBand.Columns["VareNr"].TabStop = true;
            // Unconditional, so last_line_col is at least "VareNr". Each later column whose tab
            // setting is on overwrites it, leaving the rightmost such column.
            last_line_col = oInvoiceLinesBand.Columns["VareNr"].Key;

            ifield_no = ifield_no + 1;

            oInvoiceLinesBand.Columns["Betegnelse"].Width = 210;
            oInvoiceLinesBand.Columns["Betegnelse"].Header.VisiblePosition = ifield_no;
            oInvoiceLinesBand.Columns["Betegnelse"].Hidden = false;
            oInvoiceLinesBand.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            oInvoiceLinesBand.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            // FormattedText display style. The cell tooltip set below shows the text on hover.
            oInvoiceLinesBand.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            oInvoiceLinesBand.Columns["Betegnelse"].CellActivation = Activation.AllowEdit;
            oInvoiceLinesBand.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;
            oInvoiceLinesBand.Columns["Betegnelse"].TabStop = sales_settings.description_field_tab;
            oInvoiceLinesBand.Columns["Betegnelse"].TipStyleCell = TipStyle.Show;
            if (sales_settings.description_field_tab)
                last_line_col = oInvoiceLinesBand.Columns["Betegnelse"].Key;

            ifield_no = ifield_no + 1;

            // Antal is always visible and right-aligned like the other numeric columns. Its
            // decimal format is applied near the end of the method.
            oInvoiceLinesBand.Columns["Antal"].Width = 100;
            oInvoiceLinesBand.Columns["Antal"].Header.VisiblePosition = ifield_no;
            oInvoiceLinesBand.Columns["Antal"].Hidden = false;
            oInvoiceLinesBand.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            oInvoiceLinesBand.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            oInvoiceLinesBand.Columns["Antal"].CellActivation = Activation.AllowEdit;
            oInvoiceLinesBand.Columns["Antal"].TabStop = sales_settings.quantity_field_tab;
            if (sales_settings.quantity_field_tab)
                last_line_col = oInvoiceLinesBand.Columns["Antal"].Key;

            // Each optional block below works the same way. When its flag is off, the column stays
            // hidden at its parked 1000+ position and ifield_no is not incremented, so the
            // following column takes the next free slot.
            if (sales_settings.delivery_now_field == true)
            {
                ifield_no = ifield_no + 1;

                oInvoiceLinesBand.Columns["LevAntal"].Width = 100;
                oInvoiceLinesBand.Columns["LevAntal"].Header.VisiblePosition = ifield_no;
                oInvoiceLinesBand.Columns["LevAntal"].Hidden = false;
                oInvoiceLinesBand.Columns["LevAntal"].SortIndicator = SortIndicator.Disabled;
                oInvoiceLinesBand.Columns["LevAntal"].CellActivation = Activation.AllowEdit;
                oInvoiceLinesBand.Columns["LevAntal"].TabStop = sales_settings.delivery_now_field_tab;
                if (sales_settings.delivery_now_field_tab)
                    last_line_col = oInvoiceLinesBand.Columns["LevAntal"].Key;
            }

            if (sales_settings.location_field == true)
            {
                ifield_no = ifield_no + 1;

                oInvoiceLinesBand.Columns["Lokation"].Width = 80;
                oInvoiceLinesBand.Columns["Lokation"].Header.VisiblePosition = ifield_no;
                oInvoiceLinesBand.Columns["Lokation"].Hidden = false;
                oInvoiceLinesBand.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
                // Location value list. It is bound again at the end of the method under the same
                // condition.
                oInvoiceLinesBand.Columns["Lokation"].ValueList = cb_inven_locations;
                oInvoiceLinesBand.Columns["Lokation"].Nullable = Nullable.EmptyString; oInvoiceLinesBand.Columns["Lokation"].NullText = " ";
                oInvoiceLinesBand.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;
                oInvoiceLinesBand.Columns["Lokation"].TabStop = sales_settings.location_field_tab;
                oInvoiceLinesBand.Columns["Lokation"].CellActivation = Activation.AllowEdit;
                if (sales_settings.location_field_tab)
                    last_line_col = oInvoiceLinesBand.Columns["Lokation"].Key;
            }

            // Needs both the user setting and the license flag. The same pair guards the cbDim
            // rebinding at the end.
            if (sales_settings.dimensions_field && LicenseUtils.Dimensions)
            {
                ifield_no = ifield_no + 1;

                oInvoiceLinesBand.Columns["Dim"].Width = 80;
                oInvoiceLinesBand.Columns["Dim"].Header.VisiblePosition = ifield_no;
                oInvoiceLinesBand.Columns["Dim"].Hidden = false;
                oInvoiceLinesBand.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                oInvoiceLinesBand.Columns["Dim"].ValueList = cbDim;
                oInvoiceLinesBand.Columns["Dim"].Nullable = Nullable.EmptyString; oInvoiceLinesBand.Columns["Dim"].NullText = " ";
                oInvoiceLinesBand.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                oInvoiceLinesBand.Columns["Dim"].TabStop = sales_settings.dimensions_field_tab;
                oInvoiceLinesBand.Columns["Dim"].CellActivation = Activation.AllowEdit;
                if (sales_settings.dimensions_field_tab)
                    last_line_col = oInvoiceLinesBand.Columns["Dim"].Key;
            }

            if (sales_settings.cost_price == true)
            {
                ifield_no = ifield_no + 1;

                // Cost price column. Its caption uses GlobalVar.ActiveStdValuta rather than the
                // order's _valuta_label.
                oInvoiceLinesBand.Columns["VareKøbsPris"].Width = 100;
                oInvoiceLinesBand.Columns["VareKøbsPris"].Header.VisiblePosition = ifield_no;
                oInvoiceLinesBand.Columns["VareKøbsPris"].Hidden = false;
                oInvoiceLinesBand.Columns["VareKøbsPris"].TabStop = sales_settings.cost_price_tab;
                oInvoiceLinesBand.Columns["VareKøbsPris"].CellActivation = Activation.AllowEdit;
                oInvoiceLinesBand.Columns["VareKøbsPris"].SortIndicator = SortIndicator.Disabled;
                if (sales_settings.cost_price_tab)
                    last_line_col = oInvoiceLinesBand.Columns["VareKøbsPris"].Key;
            }

            if (sales_settings.list_price == true)
            {
                ifield_no = ifield_no + 1;

                oInvoiceLinesBand.Columns["list_price"].Width = 100;
                oInvoiceLinesBand.Columns["list_price"].Header.VisiblePosition = ifield_no;
                oInvoiceLinesBand.Columns["list_price"].Hidden = false;
                oInvoiceLinesBand.Columns["list_price"].SortIndicator = SortIndicator.Disabled;
                oInvoiceLinesBand.Columns["list_price"].TabStop = sales_settings.list_price_tab;
                oInvoiceLinesBand.Columns["list_price"].CellActivation = Activation.AllowEdit;
                if (sales_settings.list_price_tab)
                    last_line_col = oInvoiceLinesBand.Columns["list_price"].Key;
            }

            // Avance needs both the setting and the license. Its allowed range below is -100 to
            // 100000.
            if (sales_settings.avance == true && LicenseUtils.Avance == true)
            {
                ifield_no = ifield_no + 1;

                oInvoiceLinesBand.Columns["Avance"].Width = 100;
                oInvoiceLinesBand.Columns["Avance"].Header.VisiblePosition = ifield_no;
                oInvoiceLinesBand.Columns["Avance"].Hidden = false;
                oInvoiceLinesBand.Columns["Avance"].SortIndicator = SortIndicator.Disabled;
                oInvoiceLinesBand.Columns["Avance"].TabStop = sales_settings.avance_tab;
                oInvoiceLinesBand.Columns["Avance"].CellActivation = Activation.AllowEdit;
                oInvoiceLinesBand.Columns["Avance"].MinValue = -100;
                oInvoiceLinesBand.Columns["Avance"].MaxValue = 100000;
                if (sales_settings.avance_tab)
                    last_line_col = oInvoiceLinesBand.Columns["Avance"].Key;
            }

            // Exactly one of Pris and Pris_VAT is shown, chosen by line_price_with_VAT. Both share
            // price_field_tab for tab stop and for last_line_col.
            if (line_price_with_VAT == false)
            {
                ifield_no = ifield_no + 1;

                // Pris is the editable unit price column for the non-VAT mode.
                oInvoiceLinesBand.Columns["Pris"].Width = 100;
                oInvoiceLinesBand.Columns["Pris"].Header.VisiblePosition = ifield_no;
                oInvoiceLinesBand.Columns["Pris"].Hidden = false;
                oInvoiceLinesBand.Columns["Pris"].TabStop = sales_settings.price_field_tab;
                oInvoiceLinesBand.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
                oInvoiceLinesBand.Columns["Pris"].CellActivation = Activation.AllowEdit;
                oInvoiceLinesBand.Columns["Pris"].MinValue = 0;
                oInvoiceLinesBand.Columns["Pris"].MinValue = 0;
                if (sales_settings.price_field_tab)
                    last_line_col = oInvoiceLinesBand.Columns["Pris"].Key;
            }

            if (line_price_with_VAT)
            {
                ifield_no = ifield_no + 1;

                // Pris_VAT may not be a bound column, so it is created on demand before being
                // configured.
                if (!oInvoiceLinesBand.Columns.Exists("Pris_VAT"))
                    oInvoiceLinesBand.Columns.Add("Pris_VAT");

                oInvoiceLinesBand.Columns["Pris_VAT"].Width = 100;
                oInvoiceLinesBand.Columns["Pris_VAT"].Header.VisiblePosition = ifield_no;
                oInvoiceLinesBand.Columns["Pris_VAT"].Hidden = false;
                oInvoiceLinesBand.Columns["Pris_VAT"].TabStop = sales_settings.price_field_tab;
                oInvoiceLinesBand.Columns["Pris_VAT"].SortIndicator = SortIndicator.Disabled;
                oInvoiceLinesBand.Columns["Pris_VAT"].CellActivation = Activation.AllowEdit;
                // Negative prices are rejected in this mode as well.
                oInvoiceLinesBand.Columns["Pris_VAT"].MinValue = 0;
                if (sales_settings.price_field_tab)
                    last_line_col = oInvoiceLinesBand.Columns["Pris_VAT"].Key;
            }

            // RabatPct is always visible. Its range is -100.00 to 100.00 as decimal values.
            ifield_no = ifield_no + 1;

            oInvoiceLinesBand.Columns["RabatPct"].Width = 100;
            oInvoiceLinesBand.Columns["RabatPct"].Header.VisiblePosition = ifield_no;
            oInvoiceLinesBand.Columns["RabatPct"].Hidden = false;
            oInvoiceLinesBand.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
            oInvoiceLinesBand.Columns["RabatPct"].TabStop = sales_settings.discount_field_tab;
            oInvoiceLinesBand.Columns["RabatPct"].CellActivation = Activation.AllowEdit;
            oInvoiceLinesBand.Columns["RabatPct"].MinValue = -100.00m;
            oInvoiceLinesBand.Columns["RabatPct"].MaxValue = 100.00m;
            if (sales_settings.discount_field_tab)
                last_line_col = oInvoiceLinesBand.Columns["RabatPct"].Key;

            // Adds two columns in sequence: an editable percentage limited to 0 to 100, then
            // calculated_work_hours. The second column is never a tab stop, so it never becomes
            // last_line_col.
            if (developer_settings.CustomerSettingLormebexGenerelt && sales_settings.line_column_est_work_hours_pct)
            {
                ifield_no = ifield_no + 1;

                oInvoiceLinesBand.Columns["calculated_work_hours_pct"].Width = 100;
                oInvoiceLinesBand.Columns["calculated_work_hours_pct"].Header.VisiblePosition = ifield_no;
                oInvoiceLinesBand.Columns["calculated_work_hours_pct"].Hidden = false;
                oInvoiceLinesBand.Columns["calculated_work_hours_pct"].SortIndicator = SortIndicator.Disabled;
                oInvoiceLinesBand.Columns["calculated_work_hours_pct"].TabStop = sales_settings.line_column_est_work_hours_pct_tab;
                oInvoiceLinesBand.Columns["calculated_work_hours_pct"].CellActivation = Activation.AllowEdit;
                oInvoiceLinesBand.Columns["calculated_work_hours_pct"].MinValue = 0;
                oInvoiceLinesBand.Columns["calculated_work_hours_pct"].MaxValue = 100;
                if (sales_settings.line_column_est_work_hours_pct_tab)
                    last_line_col = oInvoiceLinesBand.Columns["calculated_work_hours_pct"].Key;

                ifield_no = ifield_no + 1;

                // calculated_work_hours is created on demand and typed as decimal so it can take
                // numeric values and formatting.
                if (!oInvoiceLinesBand.Columns.Exists("calculated_work_hours"))
                    oInvoiceLinesBand.Columns.Add("calculated_work_hours");

                oInvoiceLinesBand.Columns["calculated_work_hours"].Width = 75;
                oInvoiceLinesBand.Columns["calculated_work_hours"].Header.VisiblePosition = ifield_no;
                oInvoiceLinesBand.Columns["calculated_work_hours"].Hidden = false;
                oInvoiceLinesBand.Columns["calculated_work_hours"].TabStop = false;
                oInvoiceLinesBand.Columns["calculated_work_hours"].SortIndicator = SortIndicator.Disabled;
                oInvoiceLinesBand.Columns["calculated_work_hours"].CellActivation = Activation.AllowEdit;
                oInvoiceLinesBand.Columns["calculated_work_hours"].MinValue = 0;
                oInvoiceLinesBand.Columns["calculated_work_hours"].DataType = typeof(System.Decimal);
            }

            // Ensures calculated_work_hours exists in band 0 whether or not the block above ran.
            if (!oInvoiceLinesBand.Columns.Exists("calculated_work_hours"))
                oInvoiceLinesBand.Columns.Add("calculated_work_hours");

            // The line total column, Ialt or Ialt_VAT depending on the same VAT flag as the price,
            // is ActivateOnly and never a tab stop. The cell can be focused but not edited, and it
            // never sets last_line_col.
            if (line_price_with_VAT == false)
            {
                ifield_no = ifield_no + 1;

                oInvoiceLinesBand.Columns["Ialt"].Width = 100;
                oInvoiceLinesBand.Columns["Ialt"].Header.VisiblePosition = ifield_no;
                oInvoiceLinesBand.Columns["Ialt"].Hidden = false;
                oInvoiceLinesBand.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
                oInvoiceLinesBand.Columns["Ialt"].CellActivation = Activation.ActivateOnly;
                oInvoiceLinesBand.Columns["Ialt"].TabStop = false;
            }

            if (line_price_with_VAT)
            {
                ifield_no = ifield_no + 1;

                // Ialt_VAT is created on demand, like Pris_VAT.
                if (!oInvoiceLinesBand.Columns.Exists("Ialt_VAT"))
                    oInvoiceLinesBand.Columns.Add("Ialt_VAT");

                oInvoiceLinesBand.Columns["Ialt_VAT"].Width = 100;
                oInvoiceLinesBand.Columns["Ialt_VAT"].Header.VisiblePosition = ifield_no;
                oInvoiceLinesBand.Columns["Ialt_VAT"].Hidden = false;
                oInvoiceLinesBand.Columns["Ialt_VAT"].TabStop = false;
                oInvoiceLinesBand.Columns["Ialt_VAT"].CellActivation = Activation.ActivateOnly;
                oInvoiceLinesBand.Columns["Ialt_VAT"].SortIndicator = SortIndicator.Disabled;
            }

            if (sales_settings.line_column_tax_code)
            {
                ifield_no = ifield_no + 1;

                oInvoiceLinesBand.Columns["tax_code"].Width = 100;
                oInvoiceLinesBand.Columns["tax_code"].Header.VisiblePosition = ifield_no;
                oInvoiceLinesBand.Columns["tax_code"].Hidden = false;
                oInvoiceLinesBand.Columns["tax_code"].CellAppearance.TextHAlign = HAlign.Left;
                // Takes its list from the layout's "VL_TaxCode" entry, which this method does not
                // create.
                oInvoiceLinesBand.Columns["tax_code"].ValueList = ObjUltraGridLayout.ValueLists["VL_TaxCode"];
                oInvoiceLinesBand.Columns["tax_code"].Nullable = Nullable.EmptyString; oInvoiceLinesBand.Columns["tax_code"].NullText = " ";
                oInvoiceLinesBand.Columns["tax_code"].SortIndicator = SortIndicator.Disabled;
                oInvoiceLinesBand.Columns["tax_code"].Style = ColumnStyle.DropDownList;
                oInvoiceLinesBand.Columns["tax_code"].TabStop = sales_settings.line_column_tax_code_tab;
                oInvoiceLinesBand.Columns["tax_code"].CellActivation = Activation.AllowEdit;
                if (sales_settings.line_column_tax_code_tab)
                    last_line_col = oInvoiceLinesBand.Columns["tax_code"].Key;
            }

            // Unit column, shown only when line_column_unit is set. Its tab stop follows the
            // matching _tab setting.
            if (sales_settings.line_column_unit == true)
            {
                ifield_no = ifield_no + 1;

                oInvoiceLinesBand.Columns["Enhed"].Width = 70;
                oInvoiceLinesBand.Columns["Enhed"].Header.VisiblePosition = ifield_no;
                oInvoiceLinesBand.Columns["Enhed"].Hidden = false;
                oInvoiceLinesBand.Columns["Enhed"].TabStop = sales_settings.line_column_unit_tab;
                oInvoiceLinesBand.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
                oInvoiceLinesBand.Columns["Enhed"].CellAppearance.TextVAlign = VAlign.Middle;
                oInvoiceLinesBand.Columns["Enhed"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                oInvoiceLinesBand.Columns["Enhed"].CellActivation = Activation.AllowEdit;
                if (sales_settings.line_column_unit_tab)
                    last_line_col = oInvoiceLinesBand.Columns["Enhed"].Key;
            }

            // Internal note column, shown only when line_column_note is set.
            if (sales_settings.line_column_note == true)
            {
                ifield_no = ifield_no + 1;

                oInvoiceLinesBand.Columns["note"].Width = 150;
                oInvoiceLinesBand.Columns["note"].Header.VisiblePosition = ifield_no;
                oInvoiceLinesBand.Columns["note"].Hidden = false;
                oInvoiceLinesBand.Columns["note"].TabStop = sales_settings.line_column_note_tab;
                oInvoiceLinesBand.Columns["note"].CellAppearance.TextHAlign = HAlign.Left;
                oInvoiceLinesBand.Columns["note"].CellAppearance.TextVAlign = VAlign.Middle;
                oInvoiceLinesBand.Columns["note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                oInvoiceLinesBand.Columns["note"].CellActivation = Activation.AllowEdit;
                if (sales_settings.line_column_note_tab)
                    last_line_col = oInvoiceLinesBand.Columns["note"].Key;
            }

            // NotatText is always shown. It is read-only (NoEdit), never a tab stop and kept out
            // of the column chooser.
            ifield_no = ifield_no + 1;

            if (!oInvoiceLinesBand.Columns.Exists("NotatText"))
                oInvoiceLinesBand.Columns.Add("NotatText");

            oInvoiceLinesBand.Columns["NotatText"].Style = ColumnStyle.Default;
            oInvoiceLinesBand.Columns["NotatText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            oInvoiceLinesBand.Columns["NotatText"].DataType = typeof(string);
            oInvoiceLinesBand.Columns["NotatText"].Hidden = false;
            oInvoiceLinesBand.Columns["NotatText"].Header.VisiblePosition = ifield_no;
            oInvoiceLinesBand.Columns["NotatText"].Width = 50;
            oInvoiceLinesBand.Columns["NotatText"].CellAppearance.TextHAlign = HAlign.Center;
            oInvoiceLinesBand.Columns["NotatText"].CellActivation = Activation.NoEdit;
            oInvoiceLinesBand.Columns["NotatText"].TabStop = false;
            oInvoiceLinesBand.Columns["NotatText"].SortIndicator = SortIndicator.Disabled;
            oInvoiceLinesBand.Columns["NotatText"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            // The batch and serial columns need the license flag and then each needs its own
            // setting. Both are ActivateOnly, so even when their tab setting is on, they do not
            // update last_line_col.
            if (LicenseUtils.BatchSerie == true)
            {
                if (sales_settings.line_column_batch_no)
                {
                    ifield_no = ifield_no + 1;

                    if (!oInvoiceLinesBand.Columns.Exists("BatchNoText"))
                        oInvoiceLinesBand.Columns.Add("BatchNoText");

                    oInvoiceLinesBand.Columns["BatchNoText"].Style = ColumnStyle.Default;
                    oInvoiceLinesBand.Columns["BatchNoText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                    oInvoiceLinesBand.Columns["BatchNoText"].DataType = typeof(string);
                    oInvoiceLinesBand.Columns["BatchNoText"].Hidden = false;
                    oInvoiceLinesBand.Columns["BatchNoText"].Header.VisiblePosition = ifield_no;
                    oInvoiceLinesBand.Columns["BatchNoText"].Width = 50;
                    oInvoiceLinesBand.Columns["BatchNoText"].CellAppearance.TextHAlign = HAlign.Center;
                    oInvoiceLinesBand.Columns["BatchNoText"].CellActivation = Activation.ActivateOnly;
                    oInvoiceLinesBand.Columns["BatchNoText"].TabStop = sales_settings.line_column_batch_no_tab;
                    oInvoiceLinesBand.Columns["BatchNoText"].SortIndicator = SortIndicator.Disabled;
                    oInvoiceLinesBand.Columns["BatchNoText"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                    // Raises the minimum width above the 20 set in the reset loop.
                    oInvoiceLinesBand.Columns["BatchNoText"].MinWidth = 50;
                }

                if (sales_settings.line_column_serie_no)
                {
                    ifield_no = ifield_no + 1;

                    if (!oInvoiceLinesBand.Columns.Exists("SerieNrText"))
                        oInvoiceLinesBand.Columns.Add("SerieNrText");

                    oInvoiceLinesBand.Columns["SerieNrText"].Style = ColumnStyle.Default;
                    oInvoiceLinesBand.Columns["SerieNrText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                    oInvoiceLinesBand.Columns["SerieNrText"].DataType = typeof(string);
                    oInvoiceLinesBand.Columns["SerieNrText"].Hidden = false;
                    oInvoiceLinesBand.Columns["SerieNrText"].Header.VisiblePosition = ifield_no;
                    oInvoiceLinesBand.Columns["SerieNrText"].Width = 50;
                    oInvoiceLinesBand.Columns["SerieNrText"].CellAppearance.TextHAlign = HAlign.Center;
                    oInvoiceLinesBand.Columns["SerieNrText"].CellActivation = Activation.ActivateOnly;
                    oInvoiceLinesBand.Columns["SerieNrText"].TabStop = sales_settings.line_column_serie_no_tab;
                    oInvoiceLinesBand.Columns["SerieNrText"].SortIndicator = SortIndicator.Disabled;
                    oInvoiceLinesBand.Columns["SerieNrText"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                    oInvoiceLinesBand.Columns["SerieNrText"].MinWidth = 50;
                }
            }

            // The three button columns always follow every data column, in the order RemarkButton,
            // DeleteButton, DragButton. Each is created on demand and excluded from the column
            // chooser.
            ifield_no = ifield_no + 1;

            if (!oInvoiceLinesBand.Columns.Exists("RemarkButton"))
                oInvoiceLinesBand.Columns.Add("RemarkButton");

            // Button style with the popup_remark image. The cell is ActivateOnly and never a tab
            // stop.
            oInvoiceLinesBand.Columns["RemarkButton"].Style = ColumnStyle.Button;
            oInvoiceLinesBand.Columns["RemarkButton"].Hidden = false;
            oInvoiceLinesBand.Columns["RemarkButton"].Header.VisiblePosition = ifield_no;
            oInvoiceLinesBand.Columns["RemarkButton"].Width = 20;
            oInvoiceLinesBand.Columns["RemarkButton"].CellActivation = Activation.ActivateOnly;
            oInvoiceLinesBand.Columns["RemarkButton"].TabStop = false;
            oInvoiceLinesBand.Columns["RemarkButton"].MinWidth = 20;
            oInvoiceLinesBand.Columns["RemarkButton"].SortIndicator = SortIndicator.Disabled;
            oInvoiceLinesBand.Columns["RemarkButton"].CellAppearance.Image = Landaro.Shared_forms.Properties.Resources.popup_remark;
            oInvoiceLinesBand.Columns["RemarkButton"].CellButtonAppearance.ImageBackground = Landaro.Shared_forms.Properties.Resources.popup_remark;
            oInvoiceLinesBand.Columns["RemarkButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            ifield_no = ifield_no + 1;

            if (!oInvoiceLinesBand.Columns.Exists("DeleteButton"))
                oInvoiceLinesBand.Columns.Add("DeleteButton");

            // Button column showing the Delete_16bit image.
            oInvoiceLinesBand.Columns["DeleteButton"].Style = ColumnStyle.Button;
            oInvoiceLinesBand.Columns["DeleteButton"].Hidden = false;
            oInvoiceLinesBand.Columns["DeleteButton"].Header.VisiblePosition = ifield_no;
            oInvoiceLinesBand.Columns["DeleteButton"].Width = 20;
            oInvoiceLinesBand.Columns["DeleteButton"].CellActivation = Activation.ActivateOnly;
            oInvoiceLinesBand.Columns["DeleteButton"].TabStop = false;
            oInvoiceLinesBand.Columns["DeleteButton"].MinWidth = 20;
            oInvoiceLinesBand.Columns["DeleteButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            oInvoiceLinesBand.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            oInvoiceLinesBand.Columns["DeleteButton"].CellAppearance.Image = Landaro.Shared_forms.Properties.Resources.Delete_16bit;
            oInvoiceLinesBand.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Landaro.Shared_forms.Properties.Resources.Delete_16bit;
            oInvoiceLinesBand.Columns["DeleteButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            ifield_no = ifield_no + 1;

            if (!oInvoiceLinesBand.Columns.Exists("DragButton"))
                oInvoiceLinesBand.Columns.Add("DragButton");

            oInvoiceLinesBand.Columns["DragButton"].Width = 20;
            oInvoiceLinesBand.Columns["DragButton"].Hidden = false;
            // The drag column's cells are Activation.Disabled and show the move_blue_16bit image.
            oInvoiceLinesBand.Columns["DragButton"].CellClickAction = CellClickAction.EditAndSelectText;
            oInvoiceLinesBand.Columns["DragButton"].CellAppearance.Image = Landaro.Shared_forms.Properties.Resources.move_blue_16bit;
            oInvoiceLinesBand.Columns["DragButton"].TabStop = false;
            oInvoiceLinesBand.Columns["DragButton"].CellActivation = Activation.Disabled;
            oInvoiceLinesBand.Columns["DragButton"].Header.VisiblePosition = ifield_no;
            oInvoiceLinesBand.Columns["DragButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            oInvoiceLinesBand.Columns["DragButton"].CellButtonAppearance.ImageBackground = Landaro.Shared_forms.Properties.Resources.Delete_16bit;
            oInvoiceLinesBand.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            oInvoiceLinesBand.Columns["DragButton"].MinWidth = 20;
            oInvoiceLinesBand.Columns["DragButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            // LinieNr takes the next position but stays hidden. It is the only column given an
            // ascending sort indicator, while every other column has sorting disabled.
            ifield_no = ifield_no + 1;

            oInvoiceLinesBand.Columns["LinieNr"].Width = 100;
            oInvoiceLinesBand.Columns["LinieNr"].Header.VisiblePosition = ifield_no;
            oInvoiceLinesBand.Columns["LinieNr"].Hidden = true;
            oInvoiceLinesBand.Columns["LinieNr"].TabStop = false;
            oInvoiceLinesBand.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            oInvoiceLinesBand.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            oInvoiceLinesBand.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;

            // Captions are set even for columns that stayed hidden, using direct key lookups.
            // Price and total captions include _valuta_label, while cost and list prices use
            // GlobalVar.ActiveStdValuta.
            oInvoiceLinesBand.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            oInvoiceLinesBand.Columns["LinieType"].Header.Caption = "Linietype";
            oInvoiceLinesBand.Columns["VareNr"].Header.Caption = "Nummer";
            oInvoiceLinesBand.Columns["Betegnelse"].Header.Caption = "Tekst";
            oInvoiceLinesBand.Columns["Antal"].Header.Caption = "Antal";
            oInvoiceLinesBand.Columns["LevAntal"].Header.Caption = "Lever nu";
            oInvoiceLinesBand.Columns["Lokation"].Header.Caption = "Lagersted";
            oInvoiceLinesBand.Columns["Dim"].Header.Caption = "Dim";
            oInvoiceLinesBand.Columns["VareKøbsPris"].Header.Caption = "Kostpris (" + GlobalVar.ActiveStdValuta + ")";
            oInvoiceLinesBand.Columns["list_price"].Header.Caption = "Listepris (" + GlobalVar.ActiveStdValuta + ")";
            oInvoiceLinesBand.Columns["Avance"].Header.Caption = "Avance %";
            oInvoiceLinesBand.Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
            oInvoiceLinesBand.Columns["RabatPct"].Header.Caption = "Rabat %";
            oInvoiceLinesBand.Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
            oInvoiceLinesBand.Columns["tax_code"].Header.Caption = "Momskode";
            oInvoiceLinesBand.Columns["Enhed"].Header.Caption = "Enhed";
            oInvoiceLinesBand.Columns["note"].Header.Caption = "Intern note";
            oInvoiceLinesBand.Columns["LinieNr"].Header.Caption = "LinieNr";

            // The work-hours captions are guarded by Exists because those columns may have been
            // added by this method.
            if (developer_settings.CustomerSettingLormebexGenerelt)
            {
                if (oInvoiceLinesBand.Columns.Exists("calculated_work_hours_pct"))
                    oInvoiceLinesBand.Columns["calculated_work_hours_pct"].Header.Caption = "P-Andel";
                if (oInvoiceLinesBand.Columns.Exists("calculated_work_hours"))
                    oInvoiceLinesBand.Columns["calculated_work_hours"].Header.Caption = "P-Timer";
            }
            // Exists guards cover the columns that this method may have created with Columns.Add.
            if (oInvoiceLinesBand.Columns.Exists("Pris_VAT"))
                oInvoiceLinesBand.Columns["Pris_VAT"].Header.Caption = "Pris (" + _valuta_label + ")";
            if (oInvoiceLinesBand.Columns.Exists("Ialt_VAT"))
                oInvoiceLinesBand.Columns["Ialt_VAT"].Header.Caption = "I alt (" + _valuta_label + ")";
            if (oInvoiceLinesBand.Columns.Exists("NotatText"))
                oInvoiceLinesBand.Columns["NotatText"].Header.Caption = "Notat";
            if (oInvoiceLinesBand.Columns.Exists("BatchNoText"))
                oInvoiceLinesBand.Columns["BatchNoText"].Header.Caption = "Batch";
            if (oInvoiceLinesBand.Columns.Exists("SerieNrText"))
                oInvoiceLinesBand.Columns["SerieNrText"].Header.Caption = "Serie";
            if (oInvoiceLinesBand.Columns.Exists("RemarkButton"))
                oInvoiceLinesBand.Columns["RemarkButton"].Header.Caption = "";
            if (oInvoiceLinesBand.Columns.Exists("DeleteButton"))
                oInvoiceLinesBand.Columns["DeleteButton"].Header.Caption = "";
            if (oInvoiceLinesBand.Columns.Exists("DragButton"))
                oInvoiceLinesBand.Columns["DragButton"].Header.Caption = "";

            // Single row selection with cell-select clicking. The helper call below passes
            // CellSelect again along with the remaining grid overrides.
            ObjUltraGridLayout.Override.SelectTypeRow = SelectType.Single;
            ObjUltraGridLayout.Override.CellClickAction = CellClickAction.CellSelect;

            // Shared grid settings, including extending the last column to fill the width,
            // list-index row numbers and movable rows.
            ultragrid.set_grid_override_settings(this.GridLines,
                            respect_right_left: true,
                            enable_hand_cursor: true,
                            automate_editing: false,
                            grid_sortable: true,
                            max_row_height: 0,
                            auto_fit_style: AutoFitStyle.ExtendLastColumn,
                            cell_click_action: CellClickAction.CellSelect,
                            select_type: null,
                            row_selector_number_style: RowSelectorNumberStyle.ListIndex,
                            max_rows: 0,
                            allow_rows_to_move: true,
                            number_color_style: GridNumberColorStyle.Positive_Negative,
                            max_group_bys: null);

            // Rows are deleted without the grid's confirmation prompt.
            GridLines.DisplayLayout.ShowDeleteRowsPrompt = false;

            // Snapshot of the layout as built above, taken before ultragrid.sel_displaylayout runs
            // for this _form_type. The code below treats the grid's live DisplayLayout after that
            // call as the on-screen layout to compare against.
            df_grid_display_lines = ultragrid.get_displaylayout(GridLines);
            ultragrid.sel_displaylayout(GridLines, _form_type);

            // The snapshot bytes are loaded with all property categories into a separate
            // UltraGridLayout, so its Hidden flags can be read without touching the grid.
            UltraGridLayout ObjNewLayout = new UltraGridLayout();
            MemoryStream stream = new MemoryStream(df_grid_display_lines);
            ObjNewLayout.Load(stream, PropertyCategories.All);

            // Collects the visible columns of every band in the snapshot, skipping duplicates.
            List<Infragistics.Win.UltraWinGrid.UltraGridColumn> listDisplayed = new List<Infragistics.Win.UltraWinGrid.UltraGridColumn>();
            foreach (UltraGridBand band in ObjNewLayout.Bands)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in band.Columns)
                {
                    if (!column.Hidden)
                    {
                        if (!listDisplayed.Contains(column))
                        {
                            listDisplayed.Add(column);
                        }
                    }
                }
            }

            // The same collection for the live grid layout.
            UltraGridLayout ObjScreenLayout = GridLines.DisplayLayout;
            List<Infragistics.Win.UltraWinGrid.UltraGridColumn> listScreen = new List<Infragistics.Win.UltraWinGrid.UltraGridColumn>();
            foreach (UltraGridBand band in ObjScreenLayout.Bands)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in band.Columns)
                {
                    if (!column.Hidden)
                    {
                        if (!listScreen.Contains(column))
                        {
                            listScreen.Add(column);
                        }
                    }
                }
            }

            // Keys visible in both layouts are removed from both lists, leaving only the columns
            // visible in just one of them. For example, a snapshot with VareNr, Antal and Pris
            // visible and a screen with VareNr, Antal and note visible leaves Pris and note.
            var listFilter = (from l in listDisplayed select l.Key).Intersect(from m in listScreen select m.Key).ToList();
            if (listFilter.Count() != 0)
            {
                foreach (var entity in listFilter)
                {
                    Infragistics.Win.UltraWinGrid.UltraGridColumn listDisplayedMatches = listDisplayed.Where(k => k.Key == entity).FirstOrDefault();
                    Infragistics.Win.UltraWinGrid.UltraGridColumn listScreenMatches = listScreen.Where(k => k.Key == entity).FirstOrDefault();

                    if (listDisplayedMatches != null && listScreenMatches != null)
                    {
                        listDisplayed.Remove(listDisplayedMatches);
                        listScreen.Remove(listScreenMatches);
                    }
                }
            }

            // Any leftover column means the stored layout no longer matches the columns these
            // settings show. The stored layout for this grid name and _form_type is deleted, the
            // method runs again from the start, and then upd_displaylayout is called with an empty
            // byte array.
            if (listDisplayed.Count != 0 || listScreen.Count != 0)
            {
                ultragrid.del_displaylayout(this.GridLines.Name.ToString(), _form_type);

                SalesLinesInitializeLayout();

                ultragrid.upd_displaylayout(new byte[] { }, GridLines, _form_type, true);
            }

            // Numeric formatting via GridValues.amount_decimal_column. The two total columns pass
            // true and all others pass false. The lookups without Exists rely on those columns
            // being bound even when hidden.
            GridValues.amount_decimal_column(oInvoiceLinesBand.Columns["Antal"], false);
            GridValues.amount_decimal_column(oInvoiceLinesBand.Columns["LevAntal"], false);
            GridValues.amount_decimal_column(oInvoiceLinesBand.Columns["VareKøbsPris"], false);
            GridValues.amount_decimal_column(oInvoiceLinesBand.Columns["list_price"], false);
            GridValues.amount_decimal_column(oInvoiceLinesBand.Columns["Avance"], false);
            GridValues.amount_decimal_column(oInvoiceLinesBand.Columns["Pris"], false);
            if (oInvoiceLinesBand.Columns.Exists("Pris_VAT"))
                GridValues.amount_decimal_column(oInvoiceLinesBand.Columns["Pris_VAT"], false);

            GridValues.amount_decimal_column(oInvoiceLinesBand.Columns["RabatPct"], false);
            GridValues.amount_decimal_column(oInvoiceLinesBand.Columns["Ialt"], true);
            if (oInvoiceLinesBand.Columns.Exists("Ialt_VAT"))
                GridValues.amount_decimal_column(oInvoiceLinesBand.Columns["Ialt_VAT"], true);

            GridValues.amount_decimal_column(oInvoiceLinesBand.Columns["calculated_work_hours_pct"], false);
            if (oInvoiceLinesBand.Columns.Exists("calculated_work_hours"))
                GridValues.amount_decimal_column(oInvoiceLinesBand.Columns["calculated_work_hours"], false);

            ValueList ObjValueList = new ValueList();
            // Ensures a "ValueListType" list exists. A newly added list has no items, so the count
            // check below refills it.
            if (!ObjUltraGridLayout.ValueLists.Exists("ValueListType"))
                ObjUltraGridLayout.ValueLists.Add("ValueListType");

            if (ObjUltraGridLayout.ValueLists.Exists("ValueListType"))
            {
                // Any item count other than four causes the list to be removed and recreated with
                // data values 0 to 3. A list that already has exactly four items is kept
                // unchanged.
                if (ObjUltraGridLayout.ValueLists["ValueListType"].ValueListItems.Count != 4)
                {
                    ObjUltraGridLayout.ValueLists["ValueListType"].ValueListItems.Clear();
                    ObjUltraGridLayout.ValueLists.Remove(ObjUltraGridLayout.ValueLists.IndexOf("ValueListType"));

                    var ObjValueListType = ObjUltraGridLayout.ValueLists.Add("ValueListType");
                    ObjValueListType.ValueListItems.Add(0, "Tekst");
                    ObjValueListType.ValueListItems.Add(1, "Vare");
                    ObjValueListType.ValueListItems.Add(2, "Finans");
                    ObjValueListType.ValueListItems.Add(3, "Stykliste");
                }
            }

            // Binds the line-type list to LinieType after the stored-layout step. The column is
            // first set to null before the list is reassigned.
            if (ObjUltraGridLayout.ValueLists.Exists("ValueListType"))
            {
                oInvoiceLinesBand.Columns["LinieType"].ValueList = null;
                oInvoiceLinesBand.Columns["LinieType"].ValueList = ObjUltraGridLayout.ValueLists["ValueListType"];
            }

            // With auto-complete on, VareNr becomes a drop-down over CbProductsOnLines that
            // suggests matches while typing. With it off, only the value list is cleared and the
            // column's Style is left as it was.
            if (sales_settings.sales_product_lines_auto_complete)
            {
                oInvoiceLinesBand.Columns["VareNr"].Style = ColumnStyle.DropDown;
                oInvoiceLinesBand.Columns["VareNr"].ValueList = CbProductsOnLines;
                oInvoiceLinesBand.Columns["VareNr"].AutoCompleteMode = AutoCompleteMode.Suggest;
            }
            else
            {
                oInvoiceLinesBand.Columns["VareNr"].ValueList = null;
            }

            // The location and dimension lists are reapplied after the stored-layout step, under
            // the same conditions as their column blocks above.
            if (sales_settings.location_field == true)
                oInvoiceLinesBand.Columns["Lokation"].ValueList = cb_inven_locations;

            if (sales_settings.dimensions_field && LicenseUtils.Dimensions)
                oInvoiceLinesBand.Columns["Dim"].ValueList = cbDim;
        }
    }
}
