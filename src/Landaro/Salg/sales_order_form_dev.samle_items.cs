/*
 * Sets up two Infragistics grids when their layouts initialize: the sales line grid samle_items
 * and the cb_land list. For samle_items, every bound column in band 0 is first hidden, the unbound
 * button and text columns are added if missing, and then a fixed sequence of blocks reveals and
 * places chosen columns using a running position counter. Which blocks run depends on
 * sales_settings flags, LicenseUtils modules, formType and line_price_with_VAT. While placing
 * columns the handler updates the shared field last_line_col, and at the end it stores the
 * code-built layout in df_grid_display before applying the user's saved layout. The bound columns
 * addressed by name must exist in the data source's band 0 before these handlers run.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Produktion;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Utilities;
using Landaro.EDI;

namespace Landaro.Salg {
    public partial class sales_order_form_dev {

        // INIT  GRID 'samle_items'
        private void samle_items_InitializeLayout(object sender, InitializeLayoutEventArgs e) {

            // The event's layout supplies the value lists, band 0 and the row-selection and click
            // overrides used below. Grid-wide display settings such as caption and tab navigation
            // are set through samle_items.DisplayLayout instead.
            UltraGridLayout layout = e.Layout;

            // Add the value lists
            ValueList type_valueList;
            // Guarded by Exists because InitializeLayout can fire again for the same layout;
            // adding a value list with a key already present would clash.
            if (!layout.ValueLists.Exists("ValueListType")) {
                // The integer keys 0, 1 and 2 are the values stored in the line type cells. The
                // texts are only what the user sees in the drop-down.
                type_valueList = layout.ValueLists.Add("ValueListType");
                type_valueList.ValueListItems.Add(0, "Tekst");
                type_valueList.ValueListItems.Add(1, "Vare");
                type_valueList.ValueListItems.Add(2, "Finans");
            }
            // End of Value lists

            int x = 0;
            // x is the running visible position. Each shown column increments it before assigning
            // VisiblePosition, so skipped optional blocks leave no gaps. With every optional flag
            // and module off, no VAT prices and a form type other than Levering, the order is
            // LeveringsDato 1, LinieType 2, VareNr 3, Betegnelse 4, Antal 5, Pris 6, RabatPct 7,
            // Ialt 8, NotatText 9 and LinieNr 10.
            samle_items.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            samle_items.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            samle_items.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            samle_items.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            // The grid has 1 band(s), which may contain column(s)...and if not, creates column(s), nessecary to...
            UltraGridBand band0 = layout.Bands[0];
            // Every bound column starts hidden with sorting off, so only the columns configured
            // below appear; any new data column stays invisible until it gets its own block.
            for (int i = 0; i <= band0.Columns.Count - 1; i++) {
                // The loop covers only the columns existing at this moment, including unbound ones
                // left by an earlier pass. Columns added further down are not touched by it.
                band0.Columns[i].Hidden = true;
                band0.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            // The button columns are unbound and added only once, so a repeated layout pass does
            // not add them twice.
            if (!band0.Columns.Exists("DeleteButton")) {
                // The button style draws the delete image in each row. ActivateOnly lets the cell
                // take focus so its button can be clicked without entering text editing, and the
                // TabStop setting keeps keyboard tabbing past it.
                var deleteBtnCol = band0.Columns.Add("DeleteButton");
                deleteBtnCol.Width = 20;
                deleteBtnCol.Header.Caption = "";
                deleteBtnCol.CellAppearance.Image = Properties.Resources.Delete_16bit;
                deleteBtnCol.CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;
                deleteBtnCol.Style = ColumnStyle.Button;
                deleteBtnCol.TabStop = false;
                deleteBtnCol.SortIndicator = SortIndicator.Disabled;
                deleteBtnCol.CellActivation = Activation.ActivateOnly;
            }
            if (!band0.Columns.Exists("DragButton")) {
                var dragBtnCol = band0.Columns.Add("DragButton");
                dragBtnCol.Width = 20;
                dragBtnCol.Header.Caption = "";
                dragBtnCol.CellClickAction = CellClickAction.RowSelect;
                dragBtnCol.CellAppearance.Image = Properties.Resources.move_blue_16bit;
                dragBtnCol.TabStop = false;
                dragBtnCol.SortIndicator = SortIndicator.Disabled;
                // Disabled activation keeps the drag cell from entering edit mode; clicking the
                // column selects the whole row (RowSelect) so it can act as a drag handle.
                dragBtnCol.CellActivation = Activation.Disabled;
            }

            // Levering date
            x++;
            // DateWithoutDropDown gives a date editor with no calendar drop-down. Width, MinWidth
            // and MaxWidth hold the column between 80 and 85 pixels, so the user can barely resize
            // it.
            band0.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band0.Columns["LeveringsDato"].Width = 85;
            band0.Columns["LeveringsDato"].Header.VisiblePosition = x;
            band0.Columns["LeveringsDato"].Hidden = false;
            band0.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band0.Columns["LeveringsDato"].Style = ColumnStyle.DateWithoutDropDown;
            band0.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
            // The tab setting only decides whether Tab lands here. CellActivation stays AllowEdit
            // either way, so the date remains editable by clicking.
            band0.Columns["LeveringsDato"].TabStop = sales_settings.linedate_field_tab;
            band0.Columns["LeveringsDato"].CellActivation = Activation.AllowEdit;
            band0.Columns["LeveringsDato"].MinWidth = 80;
            band0.Columns["LeveringsDato"].MaxWidth = 85;
            // last_line_col tracks the last tab-stop column in visible order. Each block may
            // overwrite it, so the final value is the rightmost shown column with TabStop on; the
            // blocks must stay in visible order for that to hold.
            if (sales_settings.linedate_field_tab) last_line_col = "LeveringsDato";

            // Line type
            x++;
            // Line type is always shown and always placed second, right after the delivery date.
            band0.Columns["LinieType"].Header.Caption = "Linietype";
            band0.Columns["LinieType"].Width = 60;
            band0.Columns["LinieType"].Header.VisiblePosition = x;
            band0.Columns["LinieType"].Hidden = false;
            band0.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            // The line type column depends on "ValueListType" having been added above; the
            // drop-down list shows the texts for the stored values 0, 1 and 2.
            band0.Columns["LinieType"].ValueList = layout.ValueLists["ValueListType"];
            // An empty cell is stored as an empty string and shown as a single space rather than
            // blank text.
            band0.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band0.Columns["LinieType"].NullText = " ";
            band0.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
            // DropDownList style restricts entry to the items of the attached value list, so the
            // cell can only hold one of the keys 0, 1 or 2 or the empty value.
            band0.Columns["LinieType"].Style = ColumnStyle.DropDownList;
            band0.Columns["LinieType"].TabStop = sales_settings.linetype_field_tab;
            band0.Columns["LinieType"].MinWidth = 55;
            band0.Columns["LinieType"].MaxWidth = 60;
            if (sales_settings.linetype_field_tab) last_line_col = "LinieType";

            // Item no.
            x++;
            // The item number column is always shown and gets no TabStop assignment here, so its
            // tab behaviour is whatever the column already has.
            band0.Columns["VareNr"].Header.Caption = "Nummer";
            band0.Columns["VareNr"].Width = 120;
            band0.Columns["VareNr"].Header.VisiblePosition = x;
            band0.Columns["VareNr"].Hidden = false;
            band0.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            // Setting ValueList to null removes any list attached to this column, so the cell
            // behaves as plain text.
            band0.Columns["VareNr"].ValueList = null;
            band0.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["VareNr"].CellActivation = Activation.AllowEdit;
            band0.Columns["VareNr"].MinWidth = 100;
            band0.Columns["VareNr"].MaxWidth = 150;
            // Set without a condition because the item number column has no tab setting; it is the
            // fallback last column when none of the later ones are tab stops.
            last_line_col = "VareNr";

            // Item description
            x++;
            band0.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            band0.Columns["Betegnelse"].Width = 210;
            band0.Columns["Betegnelse"].Header.VisiblePosition = x;
            band0.Columns["Betegnelse"].Hidden = false;
            band0.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            // FormattedText display lets the cell render formatted text rather than raw
            // characters.
            band0.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band0.Columns["Betegnelse"].CellActivation = Activation.AllowEdit;
            band0.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["Betegnelse"].TabStop = sales_settings.description_field_tab;
            // Cell tips are switched on for the description, which helps when text is cut off by
            // the 180 to 250 pixel width.
            band0.Columns["Betegnelse"].TipStyleCell = TipStyle.Show;
            band0.Columns["Betegnelse"].MinWidth = 180;
            band0.Columns["Betegnelse"].MaxWidth = 250;
            if (sales_settings.description_field_tab) last_line_col = "Betegnelse";

            // Item quantity
            x++;
            band0.Columns["Antal"].Header.Caption = "Antal";
            band0.Columns["Antal"].Width = 100;
            band0.Columns["Antal"].Header.VisiblePosition = x;
            band0.Columns["Antal"].Hidden = false;
            band0.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["Antal"].CellActivation = Activation.AllowEdit;
            band0.Columns["Antal"].TabStop = sales_settings.quantity_field_tab;
            // GridValues.amount_decimal_column is called with false for editable amount columns
            // and with true only for the read-only totals below.
            GridValues.amount_decimal_column(band0.Columns["Antal"], false);
            // MinWidth and MaxWidth are both 100, which fixes the quantity column at its set
            // width. The same pinning is used for LevAntal.
            band0.Columns["Antal"].MinWidth = 100;
            band0.Columns["Antal"].MaxWidth = 100;
            if (sales_settings.quantity_field_tab) last_line_col = "Antal";

            // Quantity delivered - Only display if 'Levering'
            if (this.formType == (int)GlobalEnum.SalesDocType.Levering) {
                // The delivery quantity column takes the slot right after Antal only on delivery
                // documents. It has no TabStop line of its own.
                x++;
                band0.Columns["LevAntal"].Header.Caption = "Lever nu";
                band0.Columns["LevAntal"].Width = 100;
                band0.Columns["LevAntal"].Header.VisiblePosition = x;
                band0.Columns["LevAntal"].Hidden = false;
                band0.Columns["LevAntal"].SortIndicator = SortIndicator.Disabled;
                band0.Columns["LevAntal"].CellActivation = Activation.AllowEdit;
                GridValues.amount_decimal_column(band0.Columns["LevAntal"], false);
                band0.Columns["LevAntal"].MinWidth = 100;
                band0.Columns["LevAntal"].MaxWidth = 100;
                // Unlike the other blocks, this one sets last_line_col without checking a tab
                // setting. On a Levering form it becomes the last column unless a later shown
                // column with its tab flag on overrides it.
                last_line_col = "LevAntal";
            }

            // Location (Lagersted)
            if (sales_settings.location_field) {
                // The location column appears only when the location_field setting is on.
                // Otherwise the next shown column takes this position number.
                x++;
                band0.Columns["Lokation"].Header.Caption = "Lagersted";
                band0.Columns["Lokation"].Width = 80;
                band0.Columns["Lokation"].Header.VisiblePosition = x;
                band0.Columns["Lokation"].Hidden = false;
                band0.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
                // cb_inven_locations and cbDim serve as the value lists for these cells, so they
                // must be filled before rows are edited for codes to show as names.
                band0.Columns["Lokation"].ValueList = cb_inven_locations;
                // The location cell follows the same empty-string and single-space rule as the
                // line type cell.
                band0.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band0.Columns["Lokation"].NullText = " ";
                band0.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;
                band0.Columns["Lokation"].TabStop = sales_settings.location_field_tab;
                band0.Columns["Lokation"].CellActivation = Activation.AllowEdit;
                band0.Columns["Lokation"].MinWidth = 70;
                band0.Columns["Lokation"].MaxWidth = 90;
                if (sales_settings.location_field_tab) last_line_col = "Lokation";
            }

            // Dimension
            if (sales_settings.dimensions_field && LicenseUtils.ModDim) {
                // Dimensions need both the setting and the ModDim license module. If either is
                // false, Dim stays hidden from the initial loop.
                x++;
                band0.Columns["Dim"].Header.Caption = "Dim";
                band0.Columns["Dim"].Width = 80;
                band0.Columns["Dim"].Header.VisiblePosition = x;
                band0.Columns["Dim"].Hidden = false;
                band0.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                // cbDim is attached directly as the value list, so the dimension cells show the
                // entries of that control for their stored values.
                band0.Columns["Dim"].ValueList = cbDim;
                band0.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band0.Columns["Dim"].NullText = " ";
                band0.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                band0.Columns["Dim"].TabStop = sales_settings.dimensions_field_tab;
                band0.Columns["Dim"].MinWidth = 70;
                band0.Columns["Dim"].MaxWidth = 90;
                if (sales_settings.dimensions_field_tab) last_line_col = "Dim";
            }

            // Cost price
            if (sales_settings.cost_price) {
                // Cost price is shown only when the cost_price setting is on. It is editable and
                // formatted as an editable amount.
                x++;
                // Cost and list price captions use the standard currency, while price and total
                // below use _valuta_label.
                band0.Columns["VareKøbsPris"].Header.Caption = "Kostpris (" + GlobalVar.ActiveStdValuta + ")";
                band0.Columns["VareKøbsPris"].Width = 100;
                band0.Columns["VareKøbsPris"].Header.VisiblePosition = x;
                band0.Columns["VareKøbsPris"].Hidden = false;
                band0.Columns["VareKøbsPris"].TabStop = sales_settings.cost_price_tab;
                band0.Columns["VareKøbsPris"].CellActivation = Activation.AllowEdit;
                band0.Columns["VareKøbsPris"].SortIndicator = SortIndicator.Disabled;
                GridValues.amount_decimal_column(band0.Columns["VareKøbsPris"], false);
                band0.Columns["VareKøbsPris"].MinWidth = 80;
                band0.Columns["VareKøbsPris"].MaxWidth = 100;
                if (sales_settings.cost_price_tab) last_line_col = "VareKøbsPris";
            }
            // LIST PRICE
            if (sales_settings.list_price) {
                // List price is configured like cost price, with its own show and tab flags and
                // the same 80 to 100 pixel range.
                x++;
                band0.Columns["list_price"].Header.Caption = "Listepris (" + GlobalVar.ActiveStdValuta + ")";
                band0.Columns["list_price"].Width = 100;
                band0.Columns["list_price"].Header.VisiblePosition = x;
                band0.Columns["list_price"].Hidden = false;
                band0.Columns["list_price"].SortIndicator = SortIndicator.Disabled;
                band0.Columns["list_price"].TabStop = sales_settings.list_price_tab;
                band0.Columns["list_price"].CellActivation = Activation.AllowEdit;
                GridValues.amount_decimal_column(band0.Columns["list_price"], false);
                band0.Columns["list_price"].MinWidth = 80;
                band0.Columns["list_price"].MaxWidth = 100;
                if (sales_settings.list_price_tab) last_line_col = "list_price";
            }

            // Avance
            if (sales_settings.avance && LicenseUtils.ModAvance) {
                // The markup column needs both the avance setting and the ModAvance license
                // module, like Dim.
                x++;
                band0.Columns["Avance"].Header.Caption = "Avance %";
                band0.Columns["Avance"].Width = 100;
                band0.Columns["Avance"].Header.VisiblePosition = x;
                band0.Columns["Avance"].Hidden = false;
                band0.Columns["Avance"].SortIndicator = SortIndicator.Disabled;
                band0.Columns["Avance"].TabStop = sales_settings.avance_tab;
                band0.Columns["Avance"].CellActivation = Activation.AllowEdit;
                GridValues.amount_decimal_column(band0.Columns["Avance"], false);
                band0.Columns["Avance"].MinWidth = 80;
                band0.Columns["Avance"].MaxWidth = 100;
                if (sales_settings.avance_tab) last_line_col = "Avance";
            }

            // Item price
            if (!this.line_price_with_VAT) {
                // Exactly one of the two price blocks runs, because their conditions are opposite
                // tests of line_price_with_VAT. Both consume the same slot from x and share
                // price_field_tab.
                x++;
                band0.Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
                band0.Columns["Pris"].Width = 100;
                band0.Columns["Pris"].Header.VisiblePosition = x;
                band0.Columns["Pris"].Hidden = false;
                band0.Columns["Pris"].TabStop = sales_settings.price_field_tab;
                band0.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
                band0.Columns["Pris"].CellActivation = Activation.AllowEdit;
                GridValues.amount_decimal_column(band0.Columns["Pris"], false);
                band0.Columns["Pris"].MinWidth = 80;
                band0.Columns["Pris"].MaxWidth = 100;
                if (sales_settings.price_field_tab) last_line_col = "Pris";
            }
            // In VAT mode the bound Pris column stays hidden from the initial loop. The unbound
            // Pris_VAT column is shown in its place.
            if (this.line_price_with_VAT) {
                x++;
                // Pris_VAT and Ialt_VAT are added only when missing, like the button columns, so a
                // repeated layout pass does not add them twice.
                if (!band0.Columns.Exists("Pris_VAT")) band0.Columns.Add("Pris_VAT");
                // The caption matches the Pris column exactly, so the header reads the same in
                // both modes. Only the column name differs.
                band0.Columns["Pris_VAT"].Header.Caption = "Pris (" + _valuta_label + ")";
                band0.Columns["Pris_VAT"].Width = 100;
                band0.Columns["Pris_VAT"].Header.VisiblePosition = x;
                band0.Columns["Pris_VAT"].Hidden = false;
                band0.Columns["Pris_VAT"].TabStop = sales_settings.price_field_tab;
                band0.Columns["Pris_VAT"].SortIndicator = SortIndicator.Disabled;
                band0.Columns["Pris_VAT"].CellActivation = Activation.AllowEdit;
                GridValues.amount_decimal_column(band0.Columns["Pris_VAT"], false);
                band0.Columns["Pris_VAT"].MinWidth = 80;
                band0.Columns["Pris_VAT"].MaxWidth = 100;
                if (sales_settings.price_field_tab) last_line_col = "Pris_VAT";
            }

            // Discount
            x++;
            // Discount is always shown and placed right after whichever price column is active.
            band0.Columns["RabatPct"].Header.Caption = "Rabat %";
            band0.Columns["RabatPct"].Width = 100;
            band0.Columns["RabatPct"].Header.VisiblePosition = x;
            band0.Columns["RabatPct"].Hidden = false;
            band0.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["RabatPct"].TabStop = sales_settings.discount_field_tab;
            band0.Columns["RabatPct"].CellActivation = Activation.AllowEdit;
            GridValues.amount_decimal_column(band0.Columns["RabatPct"], false);
            band0.Columns["RabatPct"].MinWidth = 80;
            band0.Columns["RabatPct"].MaxWidth = 100;
            if (sales_settings.discount_field_tab) last_line_col = "RabatPct";

            // Like the price pair, exactly one total block runs, and both take the same position
            // right after RabatPct.
            if (!this.line_price_with_VAT) {
                x++;
                band0.Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
                band0.Columns["Ialt"].Width = 100;
                band0.Columns["Ialt"].Header.VisiblePosition = x;
                band0.Columns["Ialt"].Hidden = false;
                band0.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
                // The total is ActivateOnly and no tab stop: it can be focused and copied but not
                // edited, and it never sets last_line_col.
                band0.Columns["Ialt"].CellActivation = Activation.ActivateOnly;
                band0.Columns["Ialt"].TabStop = false;
                GridValues.amount_decimal_column(band0.Columns["Ialt"], true);
                band0.Columns["Ialt"].MinWidth = 80;
                band0.Columns["Ialt"].MaxWidth = 100;
            }
            // In VAT mode the unbound Ialt_VAT column replaces Ialt with the same caption, and it
            // is read-only in the same way.
            if (this.line_price_with_VAT) {
                x++;
                if (!band0.Columns.Exists("Ialt_VAT")) band0.Columns.Add("Ialt_VAT");
                band0.Columns["Ialt_VAT"].Header.Caption = "I alt (" + _valuta_label + ")";
                band0.Columns["Ialt_VAT"].Width = 100;
                band0.Columns["Ialt_VAT"].Header.VisiblePosition = x;
                band0.Columns["Ialt_VAT"].Hidden = false;
                band0.Columns["Ialt_VAT"].TabStop = false;
                band0.Columns["Ialt_VAT"].CellActivation = Activation.ActivateOnly;
                band0.Columns["Ialt_VAT"].SortIndicator = SortIndicator.Disabled;
                GridValues.amount_decimal_column(band0.Columns["Ialt_VAT"], true);
                band0.Columns["Ialt_VAT"].MinWidth = 80;
                band0.Columns["Ialt_VAT"].MaxWidth = 100;
            }

            // Line unit
            if (sales_settings.line_column_unit) {
                // The unit column appears only with line_column_unit. It uses formatted text
                // display like the description.
                x++;
                band0.Columns["Enhed"].Header.Caption = "Enhed";
                band0.Columns["Enhed"].Width = 70;
                band0.Columns["Enhed"].Header.VisiblePosition = x;
                band0.Columns["Enhed"].Hidden = false;
                band0.Columns["Enhed"].TabStop = sales_settings.line_column_unit_tab;
                band0.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
                band0.Columns["Enhed"].CellAppearance.TextVAlign = VAlign.Middle;
                band0.Columns["Enhed"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band0.Columns["Enhed"].CellActivation = Activation.AllowEdit;
                band0.Columns["Enhed"].MinWidth = 70;
                band0.Columns["Enhed"].MaxWidth = 80;
                if (sales_settings.line_column_unit_tab) last_line_col = "Enhed";
            }

            // Internal note
            if (sales_settings.line_column_note) {
                // The internal note column appears only with line_column_note. It can stretch to
                // 170 pixels, wider than most columns here.
                x++;
                band0.Columns["note"].Header.Caption = "Intern note";
                band0.Columns["note"].Width = 150;
                band0.Columns["note"].Header.VisiblePosition = x;
                band0.Columns["note"].Hidden = false;
                band0.Columns["note"].TabStop = sales_settings.line_column_note_tab;
                band0.Columns["note"].CellAppearance.TextHAlign = HAlign.Left;
                band0.Columns["note"].CellAppearance.TextVAlign = VAlign.Middle;
                band0.Columns["note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band0.Columns["note"].CellActivation = Activation.AllowEdit;
                band0.Columns["note"].MinWidth = 100;
                band0.Columns["note"].MaxWidth = 170;
                if (sales_settings.line_column_note_tab) last_line_col = "note";
            }

            // elements for Text
            x++;
            // NotatText, BatchNoText and SerieNrText are unbound string columns added here, so
            // their cell text has to be filled in by code elsewhere rather than from the data
            // source.
            if (!band0.Columns.Exists("NotatText")) band0.Columns.Add("NotatText");
            // The note indicator column uses the default style and plain text display. It is fixed
            // at 50 pixels.
            band0.Columns["NotatText"].Style = ColumnStyle.Default;
            band0.Columns["NotatText"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band0.Columns["NotatText"].DataType = typeof(string);
            band0.Columns["NotatText"].Hidden = false;
            band0.Columns["NotatText"].Header.VisiblePosition = x;
            band0.Columns["NotatText"].Header.Caption = "Notat";
            band0.Columns["NotatText"].Width = 50;
            band0.Columns["NotatText"].CellAppearance.TextHAlign = HAlign.Center;
            // NoEdit lets the cell be shown but not changed, and with TabStop off the keyboard
            // never lands here.
            band0.Columns["NotatText"].CellActivation = Activation.NoEdit;
            band0.Columns["NotatText"].TabStop = false;
            band0.Columns["NotatText"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["NotatText"].MinWidth = 50;
            band0.Columns["NotatText"].MaxWidth = 50;

            // BatchNoText ANS + SerieNrText
            if (LicenseUtils.ModBatchSerie) {
                // With the ModBatchSerie module on, BatchNoText and SerieNrText take two
                // consecutive positions after NotatText. With it off, LinieNr follows NotatText
                // directly, for example at 10 instead of 12 in the default case.
                x++;    // BatchNoText ANS
                if (!band0.Columns.Exists("BatchNoText")) band0.Columns.Add("BatchNoText");
                band0.Columns["BatchNoText"].Style = ColumnStyle.Default;
                band0.Columns["BatchNoText"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band0.Columns["BatchNoText"].DataType = typeof(string);
                band0.Columns["BatchNoText"].Hidden = false;
                band0.Columns["BatchNoText"].Header.VisiblePosition = x;
                band0.Columns["BatchNoText"].Header.Caption = "B";
                band0.Columns["BatchNoText"].Width = 50;
                band0.Columns["BatchNoText"].CellAppearance.TextHAlign = HAlign.Center;
                band0.Columns["BatchNoText"].CellActivation = Activation.NoEdit;
                band0.Columns["BatchNoText"].TabStop = false;
                band0.Columns["BatchNoText"].SortIndicator = SortIndicator.Disabled;
                band0.Columns["BatchNoText"].MinWidth = 50;
                band0.Columns["BatchNoText"].MaxWidth = 50;
                // SerieNrText mirrors BatchNoText exactly apart from its name and its caption "S".
                x++;    // SerieNrText
                if (!band0.Columns.Exists("SerieNrText")) band0.Columns.Add("SerieNrText");
                band0.Columns["SerieNrText"].Style = ColumnStyle.Default;
                band0.Columns["SerieNrText"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band0.Columns["SerieNrText"].DataType = typeof(string);
                band0.Columns["SerieNrText"].Hidden = false;
                band0.Columns["SerieNrText"].Header.VisiblePosition = x;
                band0.Columns["SerieNrText"].Header.Caption = "S";
                band0.Columns["SerieNrText"].Width = 50;
                band0.Columns["SerieNrText"].CellAppearance.TextHAlign = HAlign.Center;
                band0.Columns["SerieNrText"].CellActivation = Activation.NoEdit;
                band0.Columns["SerieNrText"].TabStop = false;
                band0.Columns["SerieNrText"].SortIndicator = SortIndicator.Disabled;
                band0.Columns["SerieNrText"].MinWidth = 50;
                band0.Columns["SerieNrText"].MaxWidth = 50;
            }

            // Button columns
            band0.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            // The button columns are looked up by name here even when they were not added in this
            // pass, so they must exist from an earlier pass or the blocks above. They get no
            // VisiblePosition from x, so their place is not set by the counter.
            band0.Columns["DeleteButton"].MinWidth = 20;
            band0.Columns["DeleteButton"].MaxWidth = 20;
            band0.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            // DragButton gets a minimum width but, unlike DeleteButton, no maximum.
            band0.Columns["DragButton"].MinWidth = 20;

            // elements for LinieNr
            x++; band0.Columns["LinieNr"].Header.Caption = "LinieNr";
            // LinieNr receives a position from x but is hidden. It is used for ordering rather
            // than display.
            band0.Columns["LinieNr"].Width = 100;
            band0.Columns["LinieNr"].Header.VisiblePosition = x;
            band0.Columns["LinieNr"].Hidden = true;
            band0.Columns["LinieNr"].TabStop = false;
            band0.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // LinieNr is the only column here with an active sort indicator, so rows appear in
            // ascending line number order. Every other column has sorting disabled, so the user
            // cannot re-sort by clicking those headers.
            band0.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;

            // Setting Overides for the data grid
            layout.Override.SelectTypeRow = SelectType.Single;
            // Clicking a cell enters edit mode with its text selected, except where a column sets
            // its own click action, as DragButton does. After this, the override helper receives
            // the same click action with ExtendLastColumn as the autofit style. df_grid_display is
            // then captured before the saved layout is applied, so it holds the code-built layout;
            // capturing it afterwards would store the user's layout instead.
            layout.Override.CellClickAction = CellClickAction.EditAndSelectText;

            //Add override 
            ultragrid.set_grid_override_settings(this.samle_items, true, true, true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);

            //***** Setting standard state for the grid (for reset and as start state)
            df_grid_display = ultragrid.get_displaylayout(samle_items);
            // The user's saved layout for this form is applied last and can override positions and
            // widths set above.
            ultragrid.sel_displaylayout(samle_items, this.Name);
        }

        // INIT  GRID 'cb_land'
        private void cb_land_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        // The cb_land handler follows the same pattern on a smaller scale: it hides every column
        // in band 0 and then shows only Name, captioned "Land", at position 1. Clicking a cell
        // selects its whole row.
        int x = 0;
        cb_land.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
        cb_land.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
        cb_land.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

        // The grid has 1 band(s), which may contain column(s)...and if not, creates column(s), nessecary to...
        var band4 = e.Layout.Bands[0];
        // Unlike samle_items, this loop only hides columns and leaves their sort indicators
        // unchanged. It adds no unbound columns.
        for (int i = 0; i <= band4.Columns.Count - 1; i++)
        {
        band4.Columns[i].Hidden = true;
        }

        // elements for Name
        x++; band4.Columns["Name"].Header.Caption = "Land";
        // Name is the only column made visible. If the data source has no column with that name,
        // the lookup here has nothing to configure.
        band4.Columns["Name"].Width = 180;
        band4.Columns["Name"].Header.VisiblePosition = x;
        band4.Columns["Name"].Hidden = false;
        band4.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

        // Setting Overides for the data grid
        e.Layout.Override.SelectTypeRow = SelectType.Single;
        // Clicking selects the whole row, as suits a picker list.
        e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        } // The initialize layout event end here 
    }  // Inden aktivering af denne procedure sættes grid variablerne !!!!
}
