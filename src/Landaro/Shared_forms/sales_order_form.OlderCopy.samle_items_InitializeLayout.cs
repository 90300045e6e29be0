/*
 * Configures the sales-line grid samle_items each time its layout is initialised. It registers a
 * line-type value list, hides every column of the first band, then reveals and styles a fixed
 * sequence of columns; some appear only when a sales setting, a license flag, formType or the VAT
 * price mode allows them. A running counter gives each shown column the next visible position, so
 * the left-to-right order on screen follows the order of the code blocks. While walking the
 * columns it overwrites the form field last_line_col with each tab-enabled column, so the last one
 * wins. It then applies selection and click overrides, calls the ultragrid helpers for override
 * settings and this form's display layout, and passes the numeric columns to
 * GridValues.amount_decimal_column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Z.BulkOperations;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Infragistics.Win.UltraWinEditors;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        private void samle_items_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The band and value lists are reached through e.Layout, while caption, row selector
            // and tab settings below are written through samle_items.DisplayLayout.
            UltraGridLayout layout_local = e.Layout;

            // Add new ValueLists collection
            if (!layout_local.ValueLists.Exists("ValueListType"))
            {
                // Create new collection and get reference
                ValueList valueList_local = layout_local.ValueLists.Add("ValueListType");
                // Item data values 0, 1 and 2 are what a LinieType cell stores; the text beside
                // each is what the drop-down shows. A row whose LinieType is 1 therefore displays
                // "Vare". The Exists guard above means the list is built only on the first
                // initialisation, and later runs reuse it unchanged.
                valueList_local.ValueListItems.Add(0, "Tekst");
                valueList_local.ValueListItems.Add(1, "Vare");
                valueList_local.ValueListItems.Add(2, "Finans");
            }

            // Each shown column increments this counter before taking it as its VisiblePosition,
            // so the first positioned column, LeveringsDato, gets 1. With formType not 1, every
            // optional setting and license off, no VAT mode and no batch license, the positions
            // run LeveringsDato 1, LinieType 2, VareNr 3, Betegnelse 4, Antal 5, Pris 6, RabatPct
            // 7, Ialt 8, NotatText 9, LinieNr 10.
            int rowNum = 0;

            samle_items.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            samle_items.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;


            samle_items.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;


            // With NextCell, Tab moves cell by cell, and each column's TabStop below decides
            // whether Tab lands on it; most TabStop values come straight from sales_settings
            // flags.
            samle_items.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            // Only band 0 is configured; any child band keeps its default layout.
            UltraGridBand rowsband_local = layout_local.Bands[0];

            // Hide all columns
            for (int i = 0; i <= rowsband_local.Columns.Count - 1; i++)
            {
                // Every column starts hidden with sorting disabled, so only the columns this
                // method sets to Hidden = false are shown. The loop runs before DeleteButton and
                // DragButton are added below, so on a first run those two are not touched by it.
                rowsband_local.Columns[i].Hidden = true;
                rowsband_local.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            // Show the used columns
            // Delete button
            if (!rowsband_local.Columns.Exists("DeleteButton"))
            {
                // The column is added to the band, not taken from the data source, and Exists
                // keeps a repeat initialisation from adding a second copy.
                Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_local = rowsband_local.Columns.Add("DeleteButton");

                ugc_local.Width = 20;
                ugc_local.Header.Caption = "";
                ugc_local.CellAppearance.Image = Shared_forms.Properties.Resources.Delete_16bit;
                ugc_local.CellButtonAppearance.ImageBackground = Shared_forms.Properties.Resources.Delete_16bit;
                // Button style with the delete image shown in the cell; ActivateOnly lets the cell
                // be activated and clicked without entering edit mode, and TabStop false keeps Tab
                // from stopping on it.
                ugc_local.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                ugc_local.TabStop = false;
                ugc_local.SortIndicator = SortIndicator.Disabled;
                ugc_local.CellActivation = Activation.ActivateOnly;

            }

            if (!rowsband_local.Columns.Exists("DragButton"))
            {
                Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_local = rowsband_local.Columns.Add("DragButton");

                ugc_local.Width = 20;
                ugc_local.Header.Caption = "";
                // Clicking this cell selects the whole row instead of activating the cell, and
                // Activation.Disabled keeps the cell from taking focus or edits.
                ugc_local.CellClickAction = CellClickAction.RowSelect;
                ugc_local.CellAppearance.Image = Shared_forms.Properties.Resources.move_blue_16bit;
                ugc_local.TabStop = false;
                ugc_local.SortIndicator = SortIndicator.Disabled;
                ugc_local.CellActivation = Activation.Disabled;
            }


            // Leveringsdato
            rowNum = rowNum + 1;
            rowsband_local.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            rowsband_local.Columns["LeveringsDato"].Width = 85;
            // LeveringsDato is the first column to receive a position from rowNum; DeleteButton
            // and DragButton are never given a VisiblePosition in this method.
            rowsband_local.Columns["LeveringsDato"].Header.VisiblePosition = rowNum;
            rowsband_local.Columns["LeveringsDato"].Hidden = false;
            rowsband_local.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            // DateWithoutDropDown edits the date by typing, with no calendar drop-down; MinWidth
            // 80 and MaxWidth 85 limit how far the user can resize the column.
            rowsband_local.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithoutDropDown;
            rowsband_local.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
            // When linedate_field_tab is false, Tab skips this column even though it stays
            // editable by mouse.
            rowsband_local.Columns["LeveringsDato"].TabStop = sales_settings.linedate_field_tab;
            rowsband_local.Columns["LeveringsDato"].CellActivation = Activation.AllowEdit;
            rowsband_local.Columns["LeveringsDato"].MinWidth = 80;
            rowsband_local.Columns["LeveringsDato"].MaxWidth = 85;

            if (sales_settings.linedate_field_tab == true)
            {
                // last_line_col is overwritten by every later tab-enabled column, so it ends
                // holding the last tab-enabled column in code order, which is also the rightmost
                // because positions follow code order.
                last_line_col = "LeveringsDato";
            }

            // Linietype
            rowNum = rowNum + 1;
            rowsband_local.Columns["LinieType"].Header.Caption = "Linietype";
            rowsband_local.Columns["LinieType"].Width = 60;
            rowsband_local.Columns["LinieType"].Header.VisiblePosition = rowNum;
            rowsband_local.Columns["LinieType"].Hidden = false;
            rowsband_local.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            // Binds the three-item list registered at the top, so the cell stores 0, 1 or 2 and
            // shows the matching text.
            rowsband_local.Columns["LinieType"].ValueList = layout_local.ValueLists["ValueListType"];
            // An empty value is treated as an empty string and drawn as a single space, so a line
            // with no type shows a blank cell rather than a null marker.
            rowsband_local.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            rowsband_local.Columns["LinieType"].NullText = " ";
            rowsband_local.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
            // DropDownList restricts input to the value list items; free text cannot be typed.
            rowsband_local.Columns["LinieType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            rowsband_local.Columns["LinieType"].TabStop = sales_settings.linetype_field_tab;
            rowsband_local.Columns["LinieType"].MinWidth = 55;
            rowsband_local.Columns["LinieType"].MaxWidth = 60;



            if (sales_settings.linetype_field_tab == true)
            {
                last_line_col = "LinieType";
            }



            // nummer
            rowNum = rowNum + 1;
            rowsband_local.Columns["VareNr"].Header.Caption = "Nummer";
            rowsband_local.Columns["VareNr"].Width = 120;
            rowsband_local.Columns["VareNr"].Header.VisiblePosition = rowNum;
            rowsband_local.Columns["VareNr"].Hidden = false;
            rowsband_local.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            // Clearing ValueList makes VareNr a plain text cell even if an earlier run or other
            // code attached a list to it.
            rowsband_local.Columns["VareNr"].ValueList = null;
            rowsband_local.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            rowsband_local.Columns["VareNr"].CellActivation = Activation.AllowEdit;
            rowsband_local.Columns["VareNr"].MinWidth = 100;
            rowsband_local.Columns["VareNr"].MaxWidth = 150;
            // Assigned with no tab flag check, so from here on last_line_col is at least VareNr.
            // If no later tab flag is set and formType is not 1, VareNr remains the final value.
            last_line_col = "VareNr";


            // Betegnelse
            rowNum = rowNum + 1;
            rowsband_local.Columns["Betegnelse"].Header.Caption = "Tekst";
            rowsband_local.Columns["Betegnelse"].Width = 210;
            rowsband_local.Columns["Betegnelse"].Header.VisiblePosition = rowNum;
            rowsband_local.Columns["Betegnelse"].Hidden = false;
            rowsband_local.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            rowsband_local.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            // FormattedText display lets the cell render formatted text markup instead of showing
            // raw characters; TipStyle.Show below shows a tooltip with the cell text, which helps
            // when long text overflows the 180 to 250 pixel width.
            rowsband_local.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            rowsband_local.Columns["Betegnelse"].CellActivation = Activation.AllowEdit;
            rowsband_local.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;
            rowsband_local.Columns["Betegnelse"].TabStop = sales_settings.description_field_tab;
            rowsband_local.Columns["Betegnelse"].TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            rowsband_local.Columns["Betegnelse"].MinWidth = 180;
            rowsband_local.Columns["Betegnelse"].MaxWidth = 250;
            if (sales_settings.description_field_tab == true)
            {
                // Example: with description_field_tab true, quantity_field_tab false, formType 0,
                // price_field_tab true and discount_field_tab false (optional columns off),
                // last_line_col passes VareNr, then Betegnelse, then ends as Pris.
                last_line_col = "Betegnelse";
            }


            // Antal
            rowNum = rowNum + 1;
            rowsband_local.Columns["Antal"].Header.Caption = "Antal";
            rowsband_local.Columns["Antal"].Width = 100;
            rowsband_local.Columns["Antal"].Header.VisiblePosition = rowNum;
            rowsband_local.Columns["Antal"].Hidden = false;
            rowsband_local.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            rowsband_local.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            rowsband_local.Columns["Antal"].CellActivation = Activation.AllowEdit;

            rowsband_local.Columns["Antal"].TabStop = sales_settings.quantity_field_tab;

            rowsband_local.Columns["Antal"].MinWidth = 100;
            // MinWidth and MaxWidth are both 100, which pins the column at 100 pixels.
            rowsband_local.Columns["Antal"].MaxWidth = 100;


            if (sales_settings.quantity_field_tab == true)
            {
                last_line_col = "Antal";
            }



            // LevAntal is shown only when formType is 1; otherwise it stays hidden from the loop
            // above but is still passed to amount_decimal_column at the end.
            if (formType == 1)
            {
                rowNum = rowNum + 1;
                // Lever antal
                rowsband_local.Columns["LevAntal"].Header.Caption = "Lever nu";
                rowsband_local.Columns["LevAntal"].Width = 100;
                rowsband_local.Columns["LevAntal"].Header.VisiblePosition = rowNum;
                rowsband_local.Columns["LevAntal"].Hidden = false;
                rowsband_local.Columns["LevAntal"].SortIndicator = SortIndicator.Disabled;
                rowsband_local.Columns["LevAntal"].CellActivation = Activation.AllowEdit;

                rowsband_local.Columns["LevAntal"].MinWidth = 100;
                rowsband_local.Columns["LevAntal"].MaxWidth = 100;

                // Unlike the other columns, LevAntal becomes last_line_col with no tab flag check,
                // so whenever it is shown it is the Tab target unless a later tab-enabled column
                // replaces it.
                last_line_col = "LevAntal";
            }



            // Location
            if (sales_settings.location_field == true)
            {
                // Optional columns only consume a position when shown, so turning a setting off
                // shifts every later column one place to the left.
                rowNum = rowNum + 1;

                rowsband_local.Columns["Lokation"].Header.Caption = "Lagersted";
                rowsband_local.Columns["Lokation"].Width = 80;
                rowsband_local.Columns["Lokation"].Header.VisiblePosition = rowNum;
                rowsband_local.Columns["Lokation"].Hidden = false;
                rowsband_local.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;

                // The cell's drop-down entries come from the form's cb_inven_locations list; an
                // empty value is shown as a blank space.
                rowsband_local.Columns["Lokation"].ValueList = cb_inven_locations;

                rowsband_local.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                rowsband_local.Columns["Lokation"].NullText = " ";

                rowsband_local.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;
                rowsband_local.Columns["Lokation"].TabStop = sales_settings.location_field_tab;
                rowsband_local.Columns["Lokation"].CellActivation = Activation.AllowEdit;

                rowsband_local.Columns["Lokation"].MinWidth = 70;
                rowsband_local.Columns["Lokation"].MaxWidth = 90;

                if (sales_settings.location_field_tab == true)
                {
                    last_line_col = "Lokation";
                }
            }

            // Dimension
            if (sales_settings.dimensions_field == true && LicenseUtils.Dimensions == true)
            {
                // Dimensions need both the sales setting and the license flag; if either is false
                // the column stays hidden and takes no position.
                rowNum = rowNum + 1;

                rowsband_local.Columns["Dim"].Header.Caption = "Dim";
                rowsband_local.Columns["Dim"].Width = 80;
                rowsband_local.Columns["Dim"].Header.VisiblePosition = rowNum;
                rowsband_local.Columns["Dim"].Hidden = false;
                rowsband_local.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;

                // Like Lokation, Dim takes its entries from a form-level list, here cbDim, and
                // shows a blank space for an empty value.
                rowsband_local.Columns["Dim"].ValueList = cbDim;

                rowsband_local.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                rowsband_local.Columns["Dim"].NullText = " ";

                rowsband_local.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                rowsband_local.Columns["Dim"].TabStop = sales_settings.dimensions_field_tab;
                rowsband_local.Columns["Dim"].CellActivation = Activation.AllowEdit;
                rowsband_local.Columns["Dim"].MinWidth = 70;
                rowsband_local.Columns["Dim"].MaxWidth = 90;


                if (sales_settings.dimensions_field_tab == true)
                {
                    last_line_col = "Dim";
                }
            }

            // Vare kost pris
            if (sales_settings.cost_price == true)
            {
                rowNum = rowNum + 1;

                // Cost price and list price captions use the standard currency from
                // GlobalVar.ActiveStdValuta, while Pris and Ialt use _valuta_label; if
                // ActiveStdValuta is X, the caption reads "Kostpris (X)".
                rowsband_local.Columns["VareKøbsPris"].Header.Caption = "Kostpris (" + GlobalVar.ActiveStdValuta+")";
                rowsband_local.Columns["VareKøbsPris"].Width = 100;
                rowsband_local.Columns["VareKøbsPris"].Header.VisiblePosition = rowNum;
                rowsband_local.Columns["VareKøbsPris"].Hidden = false;

                rowsband_local.Columns["VareKøbsPris"].TabStop = sales_settings.cost_price_tab;
                rowsband_local.Columns["VareKøbsPris"].CellActivation = Activation.AllowEdit;
                rowsband_local.Columns["VareKøbsPris"].SortIndicator = SortIndicator.Disabled;
                rowsband_local.Columns["VareKøbsPris"].MinWidth = 80;
                rowsband_local.Columns["VareKøbsPris"].MaxWidth = 100;

                if (sales_settings.cost_price_tab == true)
                {
                    last_line_col = "VareKøbsPris";
                }
            }

            // Listepris
            if (sales_settings.list_price == true)
            {
                rowNum = rowNum + 1;

                // Shown only when list_price is enabled; it is formatted by amount_decimal_column
                // at the end either way.
                rowsband_local.Columns["list_price"].Header.Caption = "Listepris (" + GlobalVar.ActiveStdValuta + ")";
                rowsband_local.Columns["list_price"].Width = 100;
                rowsband_local.Columns["list_price"].Header.VisiblePosition = rowNum;
                rowsband_local.Columns["list_price"].Hidden = false;
                rowsband_local.Columns["list_price"].SortIndicator = SortIndicator.Disabled;

                rowsband_local.Columns["list_price"].TabStop = sales_settings.list_price_tab;
                rowsband_local.Columns["list_price"].CellActivation = Activation.AllowEdit;

                rowsband_local.Columns["list_price"].MinWidth = 80;
                rowsband_local.Columns["list_price"].MaxWidth = 100;

                if (sales_settings.list_price_tab == true)
                {
                    last_line_col = "list_price";
                }
            }


            // Avance
            if (sales_settings.avance == true && LicenseUtils.Avance == true)
            {
                // Avance, like Dim, needs both the sales setting and a license flag before it is
                // shown.
                rowNum = rowNum + 1;
                rowsband_local.Columns["Avance"].Header.Caption = "Avance %";

                rowsband_local.Columns["Avance"].Width = 100;
                rowsband_local.Columns["Avance"].Header.VisiblePosition = rowNum;
                rowsband_local.Columns["Avance"].Hidden = false;
                rowsband_local.Columns["Avance"].SortIndicator = SortIndicator.Disabled;

                rowsband_local.Columns["Avance"].TabStop = sales_settings.avance_tab;
                rowsband_local.Columns["Avance"].CellActivation = Activation.AllowEdit;

                rowsband_local.Columns["Avance"].MinWidth = 80;
                rowsband_local.Columns["Avance"].MaxWidth = 100;


                if (sales_settings.avance_tab == true)
                {

                    last_line_col = "Avance";

                }

            }



            // Pris
            rowNum = rowNum + 1;

            // The Pris position is taken before this test, so Pris and Pris_VAT use the same slot
            // and only the branch that runs shows a price column.
            if (line_price_with_VAT == false)
            {
                rowsband_local.Columns["Pris"].Header.Caption = "Pris (" + _valuta_label+")";
                rowsband_local.Columns["Pris"].Width = 100;
                rowsband_local.Columns["Pris"].Header.VisiblePosition = rowNum;
                rowsband_local.Columns["Pris"].Hidden = false;

                // Both price columns share price_field_tab, so the same setting controls Tab for
                // whichever one is shown.
                rowsband_local.Columns["Pris"].TabStop = sales_settings.price_field_tab;
                rowsband_local.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
                rowsband_local.Columns["Pris"].CellActivation = Activation.AllowEdit;

                rowsband_local.Columns["Pris"].MinWidth = 80;
                rowsband_local.Columns["Pris"].MaxWidth = 100;

                if (sales_settings.price_field_tab == true)
                {
                    last_line_col = "Pris";
                }
            }

            // In VAT mode the original Pris column stays hidden from the initial loop and Pris_VAT
            // is shown in its place with the same caption, width and tab rules.
            if (line_price_with_VAT == true)
            {
                // Add throws if Pris_VAT already exists, so it is only added when missing.
                if (!rowsband_local.Columns.Exists("Pris_VAT"))
                {
                    // Pris_VAT is added to the band rather than taken from the data source.
                    rowsband_local.Columns.Add("Pris_VAT");
                }

                // The caption is identical to the Pris caption, so the user sees no label
                // difference between the two modes.
                rowsband_local.Columns["Pris_VAT"].Header.Caption = "Pris (" + _valuta_label + ")";
                rowsband_local.Columns["Pris_VAT"].Width = 100;
                rowsband_local.Columns["Pris_VAT"].Header.VisiblePosition = rowNum;
                rowsband_local.Columns["Pris_VAT"].Hidden = false;

                rowsband_local.Columns["Pris_VAT"].TabStop = sales_settings.price_field_tab;
                rowsband_local.Columns["Pris_VAT"].SortIndicator = SortIndicator.Disabled;
                rowsband_local.Columns["Pris_VAT"].CellActivation = Activation.AllowEdit;

                rowsband_local.Columns["Pris_VAT"].MinWidth = 80;
                rowsband_local.Columns["Pris_VAT"].MaxWidth = 100;

                if (sales_settings.price_field_tab == true)
                {
                    last_line_col = "Pris_VAT";
                }
            }


            // Rabat
            rowNum = rowNum + 1;

            // The discount column is always shown and always takes a position, between the price
            // column and the total column.
            rowsband_local.Columns["RabatPct"].Header.Caption = "Rabat %";
            rowsband_local.Columns["RabatPct"].Width = 100;
            rowsband_local.Columns["RabatPct"].Header.VisiblePosition = rowNum;
            rowsband_local.Columns["RabatPct"].Hidden = false;
            rowsband_local.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;

            rowsband_local.Columns["RabatPct"].TabStop = sales_settings.discount_field_tab;
            rowsband_local.Columns["RabatPct"].CellActivation = Activation.AllowEdit;

            rowsband_local.Columns["RabatPct"].MinWidth = 80;
            rowsband_local.Columns["RabatPct"].MaxWidth = 100;


            if (sales_settings.discount_field_tab == true)
            {
                // RabatPct is the last column in this method that can become last_line_col before
                // the optional unit and note columns; the totals after it never do.
                last_line_col = "RabatPct";
            }

            // Ialt
            if (line_price_with_VAT == false)
            {
                // Unlike Pris, the Ialt position is taken inside each branch; both branches
                // increment once, so the numbering matches either way.
                rowNum = rowNum + 1;

                rowsband_local.Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
                rowsband_local.Columns["Ialt"].Width = 100;
                rowsband_local.Columns["Ialt"].Header.VisiblePosition = rowNum;
                rowsband_local.Columns["Ialt"].Hidden = false;
                rowsband_local.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;

                // ActivateOnly lets the total be activated and selected without being edited, and
                // TabStop false keeps Tab off it, which is also why no total column can become
                // last_line_col.
                rowsband_local.Columns["Ialt"].CellActivation = Activation.ActivateOnly;
                rowsband_local.Columns["Ialt"].TabStop = false;

                rowsband_local.Columns["Ialt"].MinWidth = 80;
                rowsband_local.Columns["Ialt"].MaxWidth = 100;

            }
            if (line_price_with_VAT == true)
            {
                // This branch mirrors the Pris_VAT one: the net total stays hidden and a VAT total
                // column takes its place.
                rowNum = rowNum + 1;

                // Same rule as Pris_VAT: Ialt_VAT is only added when missing from the band.
                if (!rowsband_local.Columns.Exists("Ialt_VAT"))
                {
                    // Ialt_VAT is added to the band rather than taken from the data source, and is
                    // read-only like Ialt.
                    rowsband_local.Columns.Add("Ialt_VAT");
                }

                rowsband_local.Columns["Ialt_VAT"].Header.Caption = "I alt (" + _valuta_label + ")";
                rowsband_local.Columns["Ialt_VAT"].Width = 100;
                rowsband_local.Columns["Ialt_VAT"].Header.VisiblePosition = rowNum;
                rowsband_local.Columns["Ialt_VAT"].Hidden = false;
                rowsband_local.Columns["Ialt_VAT"].TabStop = false;

                rowsband_local.Columns["Ialt_VAT"].CellActivation = Activation.ActivateOnly;
                rowsband_local.Columns["Ialt_VAT"].SortIndicator = SortIndicator.Disabled;
                rowsband_local.Columns["Ialt_VAT"].MinWidth = 80;
                rowsband_local.Columns["Ialt_VAT"].MaxWidth = 100;
            }

            // enhed
            if (sales_settings.line_column_unit == true)
            {
                // Enhed is only shown when line_column_unit is on; it uses the same FormattedText
                // display and vertical centring as Betegnelse.
                rowNum = rowNum + 1;
                rowsband_local.Columns["Enhed"].Header.Caption = "Enhed";
                rowsband_local.Columns["Enhed"].Width = 70;
                rowsband_local.Columns["Enhed"].Header.VisiblePosition = rowNum;
                rowsband_local.Columns["Enhed"].Hidden = false;
                rowsband_local.Columns["Enhed"].TabStop = sales_settings.line_column_unit_tab;

                rowsband_local.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
                rowsband_local.Columns["Enhed"].CellAppearance.TextVAlign = VAlign.Middle;
                rowsband_local.Columns["Enhed"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                rowsband_local.Columns["Enhed"].CellActivation = Activation.AllowEdit;
                rowsband_local.Columns["Enhed"].MinWidth = 70;
                rowsband_local.Columns["Enhed"].MaxWidth = 80;

                if (sales_settings.line_column_unit_tab == true)
                {
                    last_line_col = "Enhed";
                }
            }


            // Note
            if (sales_settings.line_column_note == true)
            {
                // The internal note column is optional; it is the widest optional column, 100 to
                // 170 pixels.
                rowNum = rowNum + 1;
                rowsband_local.Columns["note"].Header.Caption = "Intern note";
                rowsband_local.Columns["note"].Width = 150;
                rowsband_local.Columns["note"].Header.VisiblePosition = rowNum;
                rowsband_local.Columns["note"].Hidden = false;
                rowsband_local.Columns["note"].TabStop = sales_settings.line_column_note_tab;

                rowsband_local.Columns["note"].CellAppearance.TextHAlign = HAlign.Left;
                rowsband_local.Columns["note"].CellAppearance.TextVAlign = VAlign.Middle;
                rowsband_local.Columns["note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                rowsband_local.Columns["note"].CellActivation = Activation.AllowEdit;
                rowsband_local.Columns["note"].MinWidth = 100;
                rowsband_local.Columns["note"].MaxWidth = 170;

                if (sales_settings.line_column_note_tab == true)
                {
                    last_line_col = "note";
                }
            }




            // NotatText is only added when missing, so a second run of this handler on the same
            // band keeps the existing column.
            rowNum = rowNum + 1;

            // Notat tekst
            if (!rowsband_local.Columns.Exists("NotatText"))
            {
                // NotatText is added to the band rather than taken from the data source.
                rowsband_local.Columns.Add("NotatText");
            }

            // Style, display and DataType are reset on every run, so the column always shows plain
            // string text even if it was changed before.
            rowsband_local.Columns["NotatText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            rowsband_local.Columns["NotatText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            rowsband_local.Columns["NotatText"].DataType = typeof(string);

            rowsband_local.Columns["NotatText"].Hidden = false;
            rowsband_local.Columns["NotatText"].Header.VisiblePosition = rowNum;
            rowsband_local.Columns["NotatText"].Header.Caption = "Notat";
            rowsband_local.Columns["NotatText"].Width = 50;
            rowsband_local.Columns["NotatText"].CellAppearance.TextHAlign = HAlign.Center;
            // NoEdit plus TabStop false makes NotatText display-only; MinWidth and MaxWidth both
            // 50 pin it at 50 pixels.
            rowsband_local.Columns["NotatText"].CellActivation = Activation.NoEdit;
            rowsband_local.Columns["NotatText"].TabStop = false;
            rowsband_local.Columns["NotatText"].SortIndicator = SortIndicator.Disabled;
            rowsband_local.Columns["NotatText"].MinWidth = 50;
            rowsband_local.Columns["NotatText"].MaxWidth = 50;



            // Vare serie

            if (LicenseUtils.BatchSerie == true)
            {
                // The batch and serial number columns each take a position only under the
                // BatchSerie license, so without it LinieNr follows NotatText directly.
                rowNum = rowNum + 1;

                if (!rowsband_local.Columns.Exists("BatchNoText"))
                {
                    // BatchNoText and SerieNrText are added to the band the same way as NotatText
                    // and share its fixed 50-pixel, centred, read-only setup.
                    rowsband_local.Columns.Add("BatchNoText");
                }

                rowsband_local.Columns["BatchNoText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                rowsband_local.Columns["BatchNoText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                rowsband_local.Columns["BatchNoText"].DataType = typeof(string);

                rowsband_local.Columns["BatchNoText"].Hidden = false;
                rowsband_local.Columns["BatchNoText"].Header.VisiblePosition = rowNum;
                // The header is a single letter to fit the fixed 50-pixel width.
                rowsband_local.Columns["BatchNoText"].Header.Caption = "B";
                rowsband_local.Columns["BatchNoText"].Width = 50;
                rowsband_local.Columns["BatchNoText"].CellAppearance.TextHAlign = HAlign.Center;
                rowsband_local.Columns["BatchNoText"].CellActivation = Activation.NoEdit;
                rowsband_local.Columns["BatchNoText"].TabStop = false;
                rowsband_local.Columns["BatchNoText"].SortIndicator = SortIndicator.Disabled;
                rowsband_local.Columns["BatchNoText"].MinWidth = 50;
                rowsband_local.Columns["BatchNoText"].MaxWidth = 50;



                // A second increment in the same branch gives SerieNrText the position right after
                // BatchNoText.
                rowNum = rowNum + 1;

                if (!rowsband_local.Columns.Exists("SerieNrText"))
                {
                    rowsband_local.Columns.Add("SerieNrText");
                }

                rowsband_local.Columns["SerieNrText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                rowsband_local.Columns["SerieNrText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                rowsband_local.Columns["SerieNrText"].DataType = typeof(string);

                rowsband_local.Columns["SerieNrText"].Hidden = false;
                rowsband_local.Columns["SerieNrText"].Header.VisiblePosition = rowNum;
                // SerieNrText has the same settings as BatchNoText; only the key and the
                // one-letter caption differ.
                rowsband_local.Columns["SerieNrText"].Header.Caption = "S";
                rowsband_local.Columns["SerieNrText"].Width = 50;
                rowsband_local.Columns["SerieNrText"].CellAppearance.TextHAlign = HAlign.Center;
                rowsband_local.Columns["SerieNrText"].CellActivation = Activation.NoEdit;
                rowsband_local.Columns["SerieNrText"].TabStop = false;
                rowsband_local.Columns["SerieNrText"].SortIndicator = SortIndicator.Disabled;
                rowsband_local.Columns["SerieNrText"].MinWidth = 50;
                rowsband_local.Columns["SerieNrText"].MaxWidth = 50;


            }



            // Settings for delete column
            rowsband_local.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            // MinWidth and MaxWidth of 20 pin the delete column at 20 pixels; DragButton only gets
            // a minimum, so it can be widened. These two columns exist here because they were
            // added earlier in this method if missing.
            rowsband_local.Columns["DeleteButton"].MinWidth = 20;
            rowsband_local.Columns["DeleteButton"].MaxWidth = 20;

            rowsband_local.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            rowsband_local.Columns["DragButton"].MinWidth = 20;


            // Linienr
            rowNum = rowNum + 1;
            // LinieNr takes a position even though it is hidden, so it sits after every shown
            // column.
            rowsband_local.Columns["LinieNr"].Header.Caption = "LinieNr";
            rowsband_local.Columns["LinieNr"].Width = 100;
            rowsband_local.Columns["LinieNr"].Header.VisiblePosition = rowNum;
            rowsband_local.Columns["LinieNr"].Hidden = true;
            rowsband_local.Columns["LinieNr"].TabStop = false;
            rowsband_local.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            rowsband_local.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // Every other column has sorting disabled, but Ascending here sorts the band by this
            // hidden line number, keeping rows in LinieNr order.
            rowsband_local.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;




            // Override the layout settings for this ultra-grid.
            layout_local.Override.SelectTypeRow = SelectType.Single;

            // Single row selection and EditAndSelectText are set on the layout first; the helper
            // call below also receives EditAndSelectText.
            layout_local.Override.CellClickAction = CellClickAction.EditAndSelectText;


            // Called after all column setup; the arguments ask for header checkboxes with
            // synchronisation, row selection without cell selection, and ExtendLastColumn
            // auto-fit.
            ultragrid.set_grid_override_settings(this.samle_items, headerCheckBoxVisibility_: true, headerCheckBoxSynchronization_: true, selectTypeRow_: true, selectTypeCell_: false, autoFitStyle_: Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, cellClickAction_: Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);

            // df_grid_display is fetched before sel_displaylayout runs with this form's Name, so
            // it reflects the grid as configured above; keep this order if either call is moved.
            this.df_grid_display = ultragrid.get_displaylayout(this.samle_items);
            // The form's Name is passed as the key for this call, so each form using this grid
            // code can have its own layout.
            ultragrid.sel_displaylayout(this.samle_items, this.Name);


            // These columns are looked up without an Exists check, so they must be present in the
            // band even when hidden; LevAntal is passed even when formType is not 1.
            GridValues.amount_decimal_column(rowsband_local.Columns["Antal"], false);
            GridValues.amount_decimal_column(rowsband_local.Columns["LevAntal"], false);

            GridValues.amount_decimal_column(rowsband_local.Columns["VareKøbsPris"], false);
            GridValues.amount_decimal_column(rowsband_local.Columns["list_price"], false);
            GridValues.amount_decimal_column(rowsband_local.Columns["Avance"], false);
            // Pris is formatted even in VAT mode, where it stays hidden.
            GridValues.amount_decimal_column(rowsband_local.Columns["Pris"], false);
            // Pris_VAT and Ialt_VAT are checked with Exists first because this method adds them
            // only in VAT mode.
            if (rowsband_local.Columns.Exists("Pris_VAT"))
            {
                GridValues.amount_decimal_column(rowsband_local.Columns["Pris_VAT"], false);
            }

            GridValues.amount_decimal_column(rowsband_local.Columns["RabatPct"], false);


            // The totals are the only columns passed true as the second argument; every input
            // column above is passed false.
            GridValues.amount_decimal_column(rowsband_local.Columns["Ialt"], true);
            if (rowsband_local.Columns.Exists("Ialt_VAT"))
            {
                GridValues.amount_decimal_column(rowsband_local.Columns["Ialt_VAT"], true);
            }
        }
    }
}
