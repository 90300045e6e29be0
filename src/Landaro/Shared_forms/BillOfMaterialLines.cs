/*
 * Builds the layout of the Infragistics grid that edits bill-of-material lines.
 * SalesLinesInitializeLayout first hides and parks every bound column, then shows a chosen
 * sequence of columns one by one, each at the next visible position. Optional columns depend on
 * sales_settings flags, license flags and the line_price_with_VAT field. Along the way it records
 * in last_line_col the last shown column that takes a tab stop, then sets captions, number formats
 * and the value lists for line type, product number, location and dimension. Both the grid's
 * InitializeLayout event and the form's closing handler call it, so it has to cope with a layout
 * that was already set up once, hence the Exists checks before adding columns.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.ThirdParty;
using Landaro.Functions;
using ultragrid = Landaro.Functions.ultragrid;
using Landaro.EDI;
using Landaro.Parameters;

namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines : Form
    {
        /// <summary>
        /// Runs top to bottom with no early exit; every shown column takes its position from the
        /// shared vp_pos counter, so the order of the blocks below is the on-screen column order.
        /// </summary>
        private void SalesLinesInitializeLayout()
        {
            // Short alias for the grid's display layout, used for the override and value list
            // settings near the end; the column setup goes through bn.
            UltraGridLayout l = this.GridLines.DisplayLayout;

            // Counter for the positions of shown columns; it is raised before each column, so
            // LinieType gets 1, VareNr 2, Betegnelse 3, Antal 4, and each enabled optional column
            // takes the next number.
            int vp_pos = 0;

            this.GridLines.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.GridLines.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.GridLines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            this.GridLines.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            UltraGridBand bn = l.Bands[0];

            // Start for the positions of the columns that stay hidden; the first column in the
            // band gets 1001, the next 1002, and so on. This keeps them all behind the shown
            // columns, which use small numbers.
            int vis_pos = 1000;

            // Resets every bound column before the selective setup: hidden, filter setup through
            // GridFilter.common, no sort indicator, parked position, excluded from the column
            // chooser and at least 20 pixels wide. The blocks below turn chosen columns visible
            // again.
            for (int i = 0; i <= bn.Columns.Count - 1; i++)
            {
                bn.Columns[i].Hidden = true;
                GridFilter.common(bn.Columns[i]);

                bn.Columns[i].SortIndicator = SortIndicator.Disabled;
                bn.Columns[i].Header.VisiblePosition = vis_pos = vis_pos + 1;
                bn.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                bn.Columns[i].MinWidth = 20;
            }

            vp_pos = vp_pos + 1;

            bn.Columns["LinieType"].Width = 80;
            bn.Columns["LinieType"].Header.VisiblePosition = vp_pos;
            bn.Columns["LinieType"].Hidden = false;
            bn.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            // An empty line type is stored as an empty string and drawn as a single space instead
            // of the grid's default null text.
            bn.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            bn.Columns["LinieType"].NullText = " ";
            bn.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
            // Drop-down style only; the item list is attached near the end of the method from the
            // "ValueListType" value list.
            bn.Columns["LinieType"].Style = ColumnStyle.DropDown;
            bn.Columns["LinieType"].TabStop = true;
            bn.Columns["LinieType"].CellActivation = Activation.AllowEdit;

            // Marks LinieType as the last tab column when its tab setting is on, but the VareNr
            // assignment a few lines down always replaces it.
            if (sales_settings.linetype_field_tab) last_line_col = "LinieType";

            vp_pos = vp_pos + 1;

            bn.Columns["VareNr"].Width = 120;
            bn.Columns["VareNr"].Header.VisiblePosition = vp_pos;
            bn.Columns["VareNr"].Hidden = false;
            bn.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            bn.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            bn.Columns["VareNr"].CellActivation = Activation.AllowEdit;
            bn.Columns["VareNr"].TabStop = true;

            // Unconditional, so last_line_col is at least VareNr. Each later column whose tab
            // setting is on overwrites it, and the final value is the rightmost such column.
            last_line_col = "VareNr";

            vp_pos = vp_pos + 1;

            bn.Columns["Betegnelse"].Width = 150;
            bn.Columns["Betegnelse"].Header.VisiblePosition = vp_pos;
            bn.Columns["Betegnelse"].Hidden = false;
            bn.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            bn.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            // FormattedText makes the cell show its text as formatted text rather than plain text.
            bn.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            bn.Columns["Betegnelse"].CellActivation = Activation.AllowEdit;
            bn.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;

            // Whether Tab stops in the description cell comes from the sales settings; when it is
            // off, the column stays visible and editable but is skipped by Tab.
            bn.Columns["Betegnelse"].TabStop = Landaro.Parameters.sales_settings.description_field_tab;
            bn.Columns["Betegnelse"].TipStyleCell = TipStyle.Show;

            if (Landaro.Parameters.sales_settings.description_field_tab) last_line_col = "Betegnelse";

            vp_pos = vp_pos + 1;

            bn.Columns["Antal"].Width = 80;
            bn.Columns["Antal"].Header.VisiblePosition = vp_pos;
            bn.Columns["Antal"].Hidden = false;
            bn.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            bn.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            bn.Columns["Antal"].CellActivation = Activation.AllowEdit;

            bn.Columns["Antal"].TabStop = Landaro.Parameters.sales_settings.quantity_field_tab;

            if (Landaro.Parameters.sales_settings.quantity_field_tab) last_line_col = "Antal";

            // The dimension column is shown only when both the sales setting and the Dimensions
            // license are on; if either is off it stays hidden and takes no position number.
            if (Landaro.Parameters.sales_settings.dimensions_field && LicenseUtils.Dimensions)
            {
                vp_pos = vp_pos + 1;

                bn.Columns["Dim"].Width = 80;
                bn.Columns["Dim"].Header.VisiblePosition = vp_pos;
                bn.Columns["Dim"].Hidden = false;
                bn.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                bn.Columns["Dim"].ValueList = cbDim;
                bn.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                bn.Columns["Dim"].NullText = " ";
                bn.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                bn.Columns["Dim"].TabStop = Landaro.Parameters.sales_settings.dimensions_field_tab;
                bn.Columns["Dim"].CellActivation = Activation.AllowEdit;

                if (Landaro.Parameters.sales_settings.dimensions_field_tab) last_line_col = "Dim";
            }

            // The cost price column is shown only when the cost_price setting is on; its caption,
            // set further down, names GlobalVar.ActiveStdValuta, not the line currency.
            if (Landaro.Parameters.sales_settings.cost_price)
            {
                vp_pos = vp_pos + 1;

                bn.Columns["VareKøbsPris"].Width = 80;
                bn.Columns["VareKøbsPris"].Header.VisiblePosition = vp_pos;
                bn.Columns["VareKøbsPris"].Hidden = false;

                bn.Columns["VareKøbsPris"].TabStop = Landaro.Parameters.sales_settings.cost_price_tab;
                bn.Columns["VareKøbsPris"].CellActivation = Activation.AllowEdit;
                bn.Columns["VareKøbsPris"].SortIndicator = SortIndicator.Disabled;

                if (Landaro.Parameters.sales_settings.cost_price_tab) last_line_col = "VareKøbsPris";
            }

            if (Landaro.Parameters.sales_settings.list_price)
            {
                vp_pos = vp_pos + 1;

                bn.Columns["list_price"].Width = 80;
                bn.Columns["list_price"].Header.VisiblePosition = vp_pos;
                bn.Columns["list_price"].Hidden = false;
                bn.Columns["list_price"].SortIndicator = SortIndicator.Disabled;

                bn.Columns["list_price"].TabStop = Landaro.Parameters.sales_settings.list_price_tab;
                bn.Columns["list_price"].CellActivation = Activation.AllowEdit;

                if (Landaro.Parameters.sales_settings.list_price_tab) last_line_col = "list_price";
            }

            // Avance needs both the setting and the license; input is limited to -100 through
            // 100000.
            if (Landaro.Parameters.sales_settings.avance && LicenseUtils.Avance)
            {
                vp_pos = vp_pos + 1;
                bn.Columns["Avance"].Width = 75;
                bn.Columns["Avance"].Header.VisiblePosition = vp_pos;
                bn.Columns["Avance"].Hidden = false;
                bn.Columns["Avance"].SortIndicator = SortIndicator.Disabled;

                bn.Columns["Avance"].TabStop = Landaro.Parameters.sales_settings.avance_tab;
                bn.Columns["Avance"].CellActivation = Activation.AllowEdit;
                bn.Columns["Avance"].MinValue = -100;
                bn.Columns["Avance"].MaxValue = 100000;

                if (Landaro.Parameters.sales_settings.avance_tab) last_line_col = "Avance";
            }

            // line_price_with_VAT picks exactly one of the two price columns: Pris when false,
            // Pris_VAT when true. Both use the same price_field_tab setting.
            if (line_price_with_VAT == false)
            {
                vp_pos = vp_pos + 1;
                bn.Columns["Pris"].Width = 75;
                bn.Columns["Pris"].Header.VisiblePosition = vp_pos;
                bn.Columns["Pris"].Hidden = false;

                bn.Columns["Pris"].TabStop = Landaro.Parameters.sales_settings.price_field_tab;

                bn.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
                bn.Columns["Pris"].CellActivation = Activation.AllowEdit;
                bn.Columns["Pris"].MinValue = 0;

                bn.Columns["Pris"].MinValue = 0;

                if (Landaro.Parameters.sales_settings.price_field_tab) last_line_col = "Pris";
            }

            if (line_price_with_VAT == true)
            {
                vp_pos = vp_pos + 1;
                // Pris_VAT is added as an unbound column only when it is absent, so a second
                // layout pass reuses the column created on the first.
                if (!bn.Columns.Exists("Pris_VAT")) bn.Columns.Add("Pris_VAT");
                bn.Columns["Pris_VAT"].Width = 75;
                bn.Columns["Pris_VAT"].Header.VisiblePosition = vp_pos;
                bn.Columns["Pris_VAT"].Hidden = false;

                bn.Columns["Pris_VAT"].TabStop = Landaro.Parameters.sales_settings.price_field_tab;

                bn.Columns["Pris_VAT"].SortIndicator = SortIndicator.Disabled;
                bn.Columns["Pris_VAT"].CellActivation = Activation.AllowEdit;
                bn.Columns["Pris_VAT"].MinValue = 0;

                if (Landaro.Parameters.sales_settings.price_field_tab) last_line_col = "Pris_VAT";
            }

            // The two work-hour columns appear only when both the developer customer setting and
            // the sales setting are on; the percentage column accepts 0 through 100.
            if (Landaro.Parameters.developer_settings.CustomerSettingLormebexGenerelt && Landaro.Parameters.sales_settings.line_column_est_work_hours_pct)
            {

                vp_pos = vp_pos + 1;
                bn.Columns["calculated_work_hours_pct"].Width = 75;
                bn.Columns["calculated_work_hours_pct"].Header.VisiblePosition = vp_pos;
                bn.Columns["calculated_work_hours_pct"].Hidden = false;
                bn.Columns["calculated_work_hours_pct"].SortIndicator = SortIndicator.Disabled;

                bn.Columns["calculated_work_hours_pct"].TabStop = Landaro.Parameters.sales_settings.line_column_est_work_hours_pct_tab;
                bn.Columns["calculated_work_hours_pct"].CellActivation = Activation.AllowEdit;
                bn.Columns["calculated_work_hours_pct"].MinValue = 0;
                bn.Columns["calculated_work_hours_pct"].MaxValue = 100;

                if (Landaro.Parameters.sales_settings.line_column_est_work_hours_pct_tab) last_line_col = "calculated_work_hours_pct";

                vp_pos = vp_pos + 1;

                // Added when missing, as for Pris_VAT; its values are typed as decimal, it takes a
                // position but is never a tab stop, so it cannot become last_line_col.
                if (!bn.Columns.Exists("calculated_work_hours")) bn.Columns.Add("calculated_work_hours");

                bn.Columns["calculated_work_hours"].Width = 75;
                bn.Columns["calculated_work_hours"].Header.VisiblePosition = vp_pos;
                bn.Columns["calculated_work_hours"].Hidden = false;

                bn.Columns["calculated_work_hours"].TabStop = false;

                bn.Columns["calculated_work_hours"].SortIndicator = SortIndicator.Disabled;
                bn.Columns["calculated_work_hours"].CellActivation = Activation.AllowEdit;
                bn.Columns["calculated_work_hours"].MinValue = 0;

                bn.Columns["calculated_work_hours"].DataType = typeof(decimal);
            }

            // Makes sure calculated_work_hours exists whether or not the block above ran, so later
            // name lookups for it find a column.
            if (!bn.Columns.Exists("calculated_work_hours")) bn.Columns.Add("calculated_work_hours");

            // The line total is shown in the column that matches the price mode; it can be
            // activated but not edited, and Tab skips it.
            if (line_price_with_VAT == false)
            {
                vp_pos = vp_pos + 1;
                bn.Columns["Ialt"].Width = 100;
                bn.Columns["Ialt"].Header.VisiblePosition = vp_pos;
                bn.Columns["Ialt"].Hidden = false;
                bn.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
                bn.Columns["Ialt"].CellActivation = Activation.ActivateOnly;
                bn.Columns["Ialt"].TabStop = false;
            }

            if (line_price_with_VAT == true)
            {
                vp_pos = vp_pos + 1;
                if (!bn.Columns.Exists("Ialt_VAT")) bn.Columns.Add("Ialt_VAT");
                bn.Columns["Ialt_VAT"].Width = 120;
                bn.Columns["Ialt_VAT"].Header.VisiblePosition = vp_pos;
                bn.Columns["Ialt_VAT"].Hidden = false;
                bn.Columns["Ialt_VAT"].TabStop = false;
                bn.Columns["Ialt_VAT"].CellActivation = Activation.ActivateOnly;
                bn.Columns["Ialt_VAT"].SortIndicator = SortIndicator.Disabled;
            }

            vp_pos = vp_pos + 1;
            // Delete button column after the totals, drawn with the Delete_16bit resource image
            // both as cell image and button background.
            if (!bn.Columns.Exists("DeleteButton")) bn.Columns.Add("DeleteButton");
            bn.Columns["DeleteButton"].Style = ColumnStyle.Button;
            bn.Columns["DeleteButton"].Hidden = false;
            bn.Columns["DeleteButton"].Header.VisiblePosition = vp_pos;
            bn.Columns["DeleteButton"].Width = 20;
            bn.Columns["DeleteButton"].CellActivation = Activation.ActivateOnly;
            bn.Columns["DeleteButton"].TabStop = false;
            bn.Columns["DeleteButton"].MinWidth = 20;
            bn.Columns["DeleteButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            bn.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            bn.Columns["DeleteButton"].CellAppearance.Image = Landaro.Shared_forms.Properties.Resources.Delete_16bit;
            bn.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Landaro.Shared_forms.Properties.Resources.Delete_16bit;
            bn.Columns["DeleteButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            // LinieNr stays hidden but takes the position after the delete button; its ascending
            // sort indicator sorts the rows by line number.
            vp_pos = vp_pos + 1;
            bn.Columns["LinieNr"].Header.VisiblePosition = vp_pos;
            bn.Columns["LinieNr"].Hidden = true;
            bn.Columns["LinieNr"].TabStop = false;
            bn.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            bn.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            bn.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;

            // Captions are set by name whether or not the column is shown, so the bound source has
            // to supply every column named here; only the columns checked with Exists may be
            // missing. Cost and list price show the standard currency, while Pris and Ialt show
            // _valuta_label.
            bn.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            bn.Columns["LinieType"].Header.Caption = "Linietype";
            bn.Columns["VareNr"].Header.Caption = "Nummer";
            bn.Columns["Betegnelse"].Header.Caption = "Tekst";
            bn.Columns["Antal"].Header.Caption = "Antal";
            bn.Columns["LevAntal"].Header.Caption = "Lever nu";
            bn.Columns["Lokation"].Header.Caption = "Lagersted";
            bn.Columns["Dim"].Header.Caption = "Dim";
            bn.Columns["VareKøbsPris"].Header.Caption = "Kostpris (" + GlobalVar.ActiveStdValuta + ")";
            bn.Columns["list_price"].Header.Caption = "Listepris (" + GlobalVar.ActiveStdValuta + ")";
            bn.Columns["Avance"].Header.Caption = "Avance %";
            bn.Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
            bn.Columns["RabatPct"].Header.Caption = "Rabat %";
            bn.Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
            bn.Columns["tax_code"].Header.Caption = "Momskode";
            bn.Columns["Enhed"].Header.Caption = "Enhed";
            bn.Columns["note"].Header.Caption = "Intern note";
            bn.Columns["LinieNr"].Header.Caption = "LinieNr";

            // The work-hour captions are set only under the customer setting and only for columns
            // that exist.
            if (Landaro.Parameters.developer_settings.CustomerSettingLormebexGenerelt)
            {
                if (bn.Columns.Exists("calculated_work_hours_pct")) bn.Columns["calculated_work_hours_pct"].Header.Caption = "P-Andel";
                if (bn.Columns.Exists("calculated_work_hours")) bn.Columns["calculated_work_hours"].Header.Caption = "P-Timer";
            }

            // Captions for unbound or optional columns are guarded by Exists, since these columns
            // exist only in some configurations.
            if (bn.Columns.Exists("Pris_VAT")) bn.Columns["Pris_VAT"].Header.Caption = "Pris (" + _valuta_label + ")";
            if (bn.Columns.Exists("Ialt_VAT")) bn.Columns["Ialt_VAT"].Header.Caption = "I alt (" + _valuta_label + ")";
            if (bn.Columns.Exists("NotatText")) bn.Columns["NotatText"].Header.Caption = "Notat";
            if (bn.Columns.Exists("BatchNoText")) bn.Columns["BatchNoText"].Header.Caption = "Batch";
            if (bn.Columns.Exists("SerieNrText")) bn.Columns["SerieNrText"].Header.Caption = "Serie";
            if (bn.Columns.Exists("RemarkButton")) bn.Columns["RemarkButton"].Header.Caption = "";
            if (bn.Columns.Exists("DeleteButton")) bn.Columns["DeleteButton"].Header.Caption = "";
            if (bn.Columns.Exists("DragButton")) bn.Columns["DragButton"].Header.Caption = "";

            // One row can be selected at a time, and clicking a cell starts editing with its text
            // selected.
            l.Override.SelectTypeRow = SelectType.Single;
            l.Override.CellClickAction = CellClickAction.EditAndSelectText;

            ultragrid.set_grid_override_settings(this.GridLines, true, false, false, true, 0, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText, null,
                RowSelectorNumberStyle.ListIndex, 0, true, GridNumberColorStyle.AlternatingRow);

            this.GridLines.DisplayLayout.ShowDeleteRowsPrompt = false;

            // The layout is read into df_grid_display_lines before sel_displaylayout is called
            // with _form_type, so the stored value comes from the layout as built above.
            this.df_grid_display_lines = ultragrid.get_displaylayout(GridLines);
            ultragrid.sel_displaylayout(GridLines, _form_type);

            // Numeric formatting goes through GridValues.amount_decimal_column; the two total
            // columns pass an extra true argument, and the VAT columns are formatted only if they
            // exist.
            GridValues.amount_decimal_column(bn.Columns["Antal"]);
            GridValues.amount_decimal_column(bn.Columns["LevAntal"]);
            GridValues.amount_decimal_column(bn.Columns["VareKøbsPris"]);
            GridValues.amount_decimal_column(bn.Columns["list_price"]);
            GridValues.amount_decimal_column(bn.Columns["Avance"]);
            GridValues.amount_decimal_column(bn.Columns["Pris"]);
            if (bn.Columns.Exists("Pris_VAT")) GridValues.amount_decimal_column(bn.Columns["Pris_VAT"]);
            GridValues.amount_decimal_column(bn.Columns["RabatPct"]);
            GridValues.amount_decimal_column(bn.Columns["Ialt"], true);
            if (bn.Columns.Exists("Ialt_VAT")) GridValues.amount_decimal_column(bn.Columns["Ialt_VAT"], true);

            // The new ValueList here is only a placeholder that the Add calls below replace.
            ValueList vl = new ValueList();
            if (!l.ValueLists.Exists("ValueListType"))
            {
                vl = l.ValueLists.Add("ValueListType");
            }

            // The type list is torn down and rebuilt whenever it does not hold four items. This
            // block adds two items (Tekst 0, Vare 1), or three when Stykliste 3 is allowed, so a
            // list built here is rebuilt on the next pass and picks up the current AllowBOMlines
            // and customer setting. Example: a fresh list has 0 items, 0 is not 4, and it is
            // rebuilt.
            if (l.ValueLists.Exists("ValueListType") && l.ValueLists["ValueListType"].ValueListItems.Count != 4)
            {
                l.ValueLists["ValueListType"].ValueListItems.Clear();
                l.ValueLists.Remove(l.ValueLists.IndexOf("ValueListType"));
                vl = l.ValueLists.Add("ValueListType");
                vl.ValueListItems.Add(0, "Tekst");
                vl.ValueListItems.Add(1, "Vare");

                // The Stykliste line type with value 3 is offered only when this form allows BOM
                // lines and the developer customer setting is on; value 2 is never added here.
                if (this.AllowBOMlines && Landaro.Parameters.developer_settings.CustomerSettingLormebexGenerelt) vl.ValueListItems.Add(3, "Stykliste");
            }

            if (l.ValueLists.Exists("ValueListType"))
            {
                // The column is cleared before it is pointed at the current list, so it no longer
                // refers to a list that was removed above.
                bn.Columns["LinieType"].ValueList = null;
                bn.Columns["LinieType"].ValueList = l.ValueLists["ValueListType"];
            }

            // With auto-complete on, the product number column suggests entries from
            // CbProductsOnLines and uses DropDownValidate. Otherwise any value list is removed and
            // the cell takes free text.
            if (sales_settings.sales_product_lines_auto_complete)
            {
                bn.Columns["VareNr"].Style = ColumnStyle.DropDownValidate;
                bn.Columns["VareNr"].ValueList = CbProductsOnLines;
                bn.Columns["VareNr"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            }
            else
            {
                bn.Columns["VareNr"].ValueList = null;
            }

            // Location and dimension value lists are attached under the same conditions that
            // control those columns; the Dim list is also set in the block that shows it.
            if (Landaro.Parameters.sales_settings.location_field) bn.Columns["Lokation"].ValueList = cb_inven_locations;
            if (Landaro.Parameters.sales_settings.dimensions_field && LicenseUtils.Dimensions) bn.Columns["Dim"].ValueList = cbDim;
        }

        /// <summary>
        /// Closing the form runs the full layout setup again on the current grid.
        /// </summary>
        private void LineDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            SalesLinesInitializeLayout();
        }

        /// <summary>
        /// The grid raises InitializeLayout when its layout is set up for a data source, and the
        /// whole column configuration is applied at that point.
        /// </summary>
        private void GridLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            this.SalesLinesInitializeLayout();
        }
    }
}
