/*
 * Configures the order-line grid `samle_items` each time it raises InitializeLayout. It first
 * hides every bound column. It then turns on a fixed sequence of columns one by one, giving each
 * the next value of a running position counter. Several columns appear only when a sales setting,
 * a license flag, `formType` or `line_price_with_VAT` allows them. While it goes, it records in
 * the form field `last_line_col` the last shown column that is a tab stop. It finishes by applying
 * shared grid overrides, capturing and selecting a display layout, and setting decimal formatting
 * on the amount columns.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DAL;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Parameters;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System.Data.Sql;
using System.Data.SqlClient;
using Landaro.ThirdParty;

namespace Landaro.Shared_forms {
    public partial class SalesOrder : Form {
        #region online_order
        private void samle_items_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            UltraGridLayout layout = e.Layout;
            // Running visible-position counter, incremented before each column is placed, so the
            // first placed column gets position 1. With every optional flag off, `formType` not 1
            // and `line_price_with_VAT` false, the positions are LeveringsDato 1, LinieType 2,
            // VareNr 3, Betegnelse 4, Antal 5, Pris 6, RabatPct 7, Ialt 8, NotatText 9 and LinieNr
            // 10.
            int col_lv_pos = 0;
            // InitializeLayout can fire more than once for the same layout, so the value list is
            // created only when it is missing; adding a second list with the same key would
            // conflict. The list maps stored integer line types 0, 1 and 2 to display text for the
            // LinieType column.
            if (!layout.ValueLists.Exists("ValueListType")) {
                ValueList type_vl = layout.ValueLists.Add("ValueListType");
                type_vl.ValueListItems.Add(0, "Tekst");
                type_vl.ValueListItems.Add(1, "Vare");
                type_vl.ValueListItems.Add(2, "Finans");
            }

            // Grid-wide presentation: no caption bar, row selectors shown with a transparent
            // header, and Tab moves focus out of the grid to the next control instead of walking
            // through the grid's cells.
            samle_items.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            samle_items.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            samle_items.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            samle_items.DisplayLayout.TabNavigation = TabNavigation.NextControl;

            // Every bound column in band 0 starts hidden with sorting disabled, so only the
            // columns switched back on below are shown; any new data column stays invisible unless
            // a block is added for it.
            Infragistics.Win.UltraWinGrid.UltraGridBand band_find = e.Layout.Bands[0];
            for (int i = 0; i <= band_find.Columns.Count - 1; i++) {
                band_find.Columns[i].Hidden = true;
                band_find.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            // Unbound button column, added only once. NoEdit and no tab stop keep it out of
            // keyboard navigation and editing while its cells still render as buttons with the
            // image.
            if (!band_find.Columns.Exists("DeleteButton")) {
                UltraGridColumn col_delete = band_find.Columns.Add("DeleteButton");
                col_delete.Width = 20;
                col_delete.Header.Caption = "";
                col_delete.CellAppearance.Image = Landaro.Shared_forms.Properties.Resources.Delete_16bit;
                col_delete.CellButtonAppearance.ImageBackground = Landaro.Shared_forms.Properties.Resources.Delete_16bit;
                col_delete.Style = ColumnStyle.Button;
                col_delete.TabStop = false;
                col_delete.SortIndicator = SortIndicator.Disabled;
                col_delete.CellActivation = Activation.NoEdit;
            }
            // Unbound column showing an image. Clicking a cell selects the whole row instead of
            // entering the cell. Unlike the delete column it is AllowEdit, and like it, it gets no
            // visible position here.
            if (!band_find.Columns.Exists("DragButton")) {
                UltraGridColumn col_drag = band_find.Columns.Add("DragButton");
                col_drag.Width = 20;
                col_drag.Header.Caption = "";
                col_drag.CellClickAction = CellClickAction.RowSelect;
                col_drag.CellAppearance.Image = Landaro.Shared_forms.Properties.Resources.move_blue_16bit;
                col_drag.TabStop = false;
                col_drag.SortIndicator = SortIndicator.Disabled;
                col_drag.CellActivation = Activation.AllowEdit;
            }


            // Each block below follows the same pattern: bump the position, set caption and width
            // limits, unhide, then take the tab-stop flag from `sales_settings`. If the column is
            // a tab stop, it overwrites `last_line_col`, so after the last block the field names
            // the rightmost shown tab-stop column.
            col_lv_pos++;
            band_find.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band_find.Columns["LeveringsDato"].Width = 85;
            band_find.Columns["LeveringsDato"].Header.VisiblePosition = col_lv_pos;
            band_find.Columns["LeveringsDato"].Hidden = false;
            band_find.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band_find.Columns["LeveringsDato"].Style = ColumnStyle.DateTime;
            band_find.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
            band_find.Columns["LeveringsDato"].TabStop = sales_settings.linedate_field_tab;
            // ActivateOnly lets the cell take focus and show its value but blocks editing directly
            // in the grid.
            band_find.Columns["LeveringsDato"].CellActivation = Activation.ActivateOnly;
            band_find.Columns["LeveringsDato"].MinWidth = 80;
            band_find.Columns["LeveringsDato"].MaxWidth = 85;
            if(sales_settings.linedate_field_tab) {
                last_line_col = "LeveringsDato";
            }

            col_lv_pos++;
            band_find.Columns["LinieType"].Header.Caption = "Linietype";
            band_find.Columns["LinieType"].Width = 60;
            band_find.Columns["LinieType"].Header.VisiblePosition = col_lv_pos;
            band_find.Columns["LinieType"].Hidden = false;
            band_find.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            // DropDownValidate together with the shared value list limits entry to the three
            // listed types. EmptyString makes a cleared cell store an empty string rather than
            // DBNull, and NullText shows it as a blank.
            band_find.Columns["LinieType"].ValueList = layout.ValueLists["ValueListType"];
            band_find.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band_find.Columns["LinieType"].NullText = " ";
            band_find.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
            band_find.Columns["LinieType"].Style = ColumnStyle.DropDownValidate;
            band_find.Columns["LinieType"].TabStop = sales_settings.linetype_field_tab;
            band_find.Columns["LinieType"].MinWidth = 55;
            band_find.Columns["LinieType"].MaxWidth = 60;
            if(sales_settings.linetype_field_tab) {
                last_line_col = "LinieType";
            }

            // VareNr sets `last_line_col` unconditionally and takes no tab-stop setting. It is
            // therefore the fallback value whenever none of the later columns is a tab stop.
            col_lv_pos++;
            band_find.Columns["VareNr"].Header.Caption = "Nummer";
            band_find.Columns["VareNr"].Width = 120;
            band_find.Columns["VareNr"].Header.VisiblePosition = col_lv_pos;
            band_find.Columns["VareNr"].Hidden = false;
            band_find.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            // Explicitly clears any value list so the number is shown as entered rather than
            // mapped to list text.
            band_find.Columns["VareNr"].ValueList = null;
            band_find.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            band_find.Columns["VareNr"].CellActivation = Activation.ActivateOnly;
            band_find.Columns["VareNr"].MinWidth = 100;
            band_find.Columns["VareNr"].MaxWidth = 150;
            last_line_col = "VareNr";

            col_lv_pos++;
            band_find.Columns["Betegnelse"].Header.Caption = "Tekst";
            band_find.Columns["Betegnelse"].Width = 210;
            band_find.Columns["Betegnelse"].Header.VisiblePosition = col_lv_pos;
            band_find.Columns["Betegnelse"].Hidden = false;
            band_find.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band_find.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Top;
            // FormattedText display with top alignment lets the cell show formatted markup aligned
            // to the top of tall rows. The cell tip shows the full text when it is cut off by the
            // 180 to 250 pixel width limits.
            band_find.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band_find.Columns["Betegnelse"].CellActivation = Activation.ActivateOnly;
            band_find.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;
            band_find.Columns["Betegnelse"].TabStop = sales_settings.description_field_tab;
            band_find.Columns["Betegnelse"].TipStyleCell = TipStyle.Show;
            band_find.Columns["Betegnelse"].MinWidth = 180;
            band_find.Columns["Betegnelse"].MaxWidth = 250;
            if(sales_settings.description_field_tab) {
                last_line_col = "Betegnelse";
            }


            col_lv_pos++;
            // Antal is always shown. Min and max width are both 100, so it cannot be resized.
            band_find.Columns["Antal"].Header.Caption = "Antal";
            band_find.Columns["Antal"].Width = 100;
            band_find.Columns["Antal"].Header.VisiblePosition = col_lv_pos;
            band_find.Columns["Antal"].Hidden = false;
            band_find.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            band_find.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            band_find.Columns["Antal"].CellActivation = Activation.ActivateOnly;
            band_find.Columns["Antal"].TabStop = sales_settings.quantity_field_tab;
            band_find.Columns["Antal"].MinWidth = 100;
            band_find.Columns["Antal"].MaxWidth = 100;
            if(sales_settings.quantity_field_tab) {
                last_line_col = "Antal";
            }

            // LevAntal is shown only when `formType` is 1. In that case it also always becomes
            // `last_line_col`, with no tab-stop setting consulted, although later tab-stop columns
            // can still overwrite it.
            if(formType == 1) {
                col_lv_pos++;
                band_find.Columns["LevAntal"].Header.Caption = "Lever nu";
                band_find.Columns["LevAntal"].Width = 100;
                band_find.Columns["LevAntal"].Header.VisiblePosition = col_lv_pos;
                band_find.Columns["LevAntal"].Hidden = false;
                band_find.Columns["LevAntal"].SortIndicator = SortIndicator.Disabled;
                band_find.Columns["LevAntal"].CellActivation = Activation.ActivateOnly;
                band_find.Columns["LevAntal"].MinWidth = 100;
                band_find.Columns["LevAntal"].MaxWidth = 100;

                last_line_col = "LevAntal";
            }


            // Optional column controlled by `location_field`. It uses the form's
            // `cb_inven_locations` list for display. SetDBNullValue makes a cleared cell store
            // DBNull, unlike LinieType, which stores an empty string.
            if(sales_settings.location_field) {
                col_lv_pos++;
                band_find.Columns["Lokation"].Header.Caption = "Lagersted";
                band_find.Columns["Lokation"].Width = 80;
                band_find.Columns["Lokation"].Header.VisiblePosition = col_lv_pos;
                band_find.Columns["Lokation"].Hidden = false;
                band_find.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
                band_find.Columns["Lokation"].ValueList = cb_inven_locations;
                band_find.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.SetDBNullValue;
                band_find.Columns["Lokation"].NullText = " ";
                band_find.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;
                band_find.Columns["Lokation"].TabStop = sales_settings.location_field_tab;
                band_find.Columns["Lokation"].CellActivation = Activation.ActivateOnly;
                band_find.Columns["Lokation"].MinWidth = 70;
                band_find.Columns["Lokation"].MaxWidth = 90;
                if(sales_settings.location_field_tab) {
                    last_line_col = "Lokation";
                }
            }

            // Needs both the user setting and the Dimensions license flag. If either is false the
            // column stays hidden from the first loop and takes no position.
            if (sales_settings.dimensions_field && LicenseUtils.Dimensions) {
                col_lv_pos++;
                band_find.Columns["Dim"].Header.Caption = "Dim";
                band_find.Columns["Dim"].Width = 80;
                band_find.Columns["Dim"].Header.VisiblePosition = col_lv_pos;
                band_find.Columns["Dim"].Hidden = false;
                band_find.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                band_find.Columns["Dim"].ValueList = cbDim;
                band_find.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.SetDBNullValue;
                band_find.Columns["Dim"].NullText = " ";
                band_find.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                band_find.Columns["Dim"].TabStop = sales_settings.dimensions_field_tab;
                band_find.Columns["Dim"].CellActivation = Activation.ActivateOnly;
                band_find.Columns["Dim"].MinWidth = 70;
                band_find.Columns["Dim"].MaxWidth = 90;
                if (sales_settings.dimensions_field_tab) {
                    last_line_col = "Dim";
                }
            }

            if(sales_settings.cost_price) {
                col_lv_pos++;
                band_find.Columns["VareKøbsPris"].Header.Caption = "Kostpris (" + GlobalVar.ActiveStdValuta + ")";
                band_find.Columns["VareKøbsPris"].Width = 100;
                band_find.Columns["VareKøbsPris"].Header.VisiblePosition = col_lv_pos;
                band_find.Columns["VareKøbsPris"].Hidden = false;
                band_find.Columns["VareKøbsPris"].TabStop = sales_settings.cost_price_tab;
                band_find.Columns["VareKøbsPris"].CellActivation = Activation.ActivateOnly;
                band_find.Columns["VareKøbsPris"].SortIndicator = SortIndicator.Disabled;
                band_find.Columns["VareKøbsPris"].MinWidth = 80;
                band_find.Columns["VareKøbsPris"].MaxWidth = 100;
                if (sales_settings.cost_price_tab) {
                    last_line_col = "VareKøbsPris";
                }
            }

            if(sales_settings.list_price) {
                col_lv_pos++;
                band_find.Columns["list_price"].Header.Caption = "Listepris (" + GlobalVar.ActiveStdValuta + ")";
                band_find.Columns["list_price"].Width = 100;
                band_find.Columns["list_price"].Header.VisiblePosition = col_lv_pos;
                band_find.Columns["list_price"].Hidden = false;
                band_find.Columns["list_price"].SortIndicator = SortIndicator.Disabled;
                band_find.Columns["list_price"].TabStop = sales_settings.list_price_tab;
                band_find.Columns["list_price"].CellActivation = Activation.ActivateOnly;
                band_find.Columns["list_price"].MinWidth = 80;
                band_find.Columns["list_price"].MaxWidth = 100;
                if (sales_settings.list_price_tab) {
                    last_line_col = "list_price";
                }
            }

            // Gated by both the setting and the Avance license. MaxWidth is set after the tab-stop
            // check, which has no effect on the result.
            if(sales_settings.avance && LicenseUtils.Avance) {
                col_lv_pos++;
                band_find.Columns["Avance"].Header.Caption = "Avance %";
                band_find.Columns["Avance"].Width = 100;
                band_find.Columns["Avance"].Header.VisiblePosition = col_lv_pos;
                band_find.Columns["Avance"].Hidden = false;
                band_find.Columns["Avance"].SortIndicator = SortIndicator.Disabled;
                band_find.Columns["Avance"].TabStop = sales_settings.avance_tab;
                band_find.Columns["Avance"].CellActivation = Activation.ActivateOnly;
                band_find.Columns["Avance"].MinWidth = 80;
                if (sales_settings.avance_tab) {
                    last_line_col = "Avance";
                }
                band_find.Columns["Avance"].MaxWidth = 100;
            }

            // Exactly one of Pris and Pris_VAT is shown, chosen by `line_price_with_VAT`. Both use
            // the same caption, width and tab-stop setting, so the user sees one price column in
            // the same position either way.
            if(!line_price_with_VAT) {
                col_lv_pos++;
                band_find.Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
                band_find.Columns["Pris"].Width = 100;
                band_find.Columns["Pris"].Header.VisiblePosition = col_lv_pos;
                band_find.Columns["Pris"].Hidden = false;
                band_find.Columns["Pris"].TabStop = sales_settings.price_field_tab;
                band_find.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
                band_find.Columns["Pris"].CellActivation = Activation.ActivateOnly;
                band_find.Columns["Pris"].MinWidth = 80;
                band_find.Columns["Pris"].MaxWidth = 100;
                if (sales_settings.price_field_tab) {
                    last_line_col = "Pris";
                }
            }

            if(line_price_with_VAT) {
                col_lv_pos++;
                // Pris_VAT is added as an unbound column when missing, so it exists only on grids
                // where the VAT variant was requested. The formatting at the end therefore checks
                // that it exists before using it.
                if (!band_find.Columns.Exists("Pris_VAT")) { band_find.Columns.Add("Pris_VAT"); }
                band_find.Columns["Pris_VAT"].Header.Caption = "Pris (" + _valuta_label + ")";
                band_find.Columns["Pris_VAT"].Width = 100;
                band_find.Columns["Pris_VAT"].Header.VisiblePosition = col_lv_pos;
                band_find.Columns["Pris_VAT"].Hidden = false;
                band_find.Columns["Pris_VAT"].TabStop = sales_settings.price_field_tab;
                band_find.Columns["Pris_VAT"].SortIndicator = SortIndicator.Disabled;
                band_find.Columns["Pris_VAT"].CellActivation = Activation.ActivateOnly;
                band_find.Columns["Pris_VAT"].MinWidth = 80;
                band_find.Columns["Pris_VAT"].MaxWidth = 100;
                if (sales_settings.price_field_tab) {
                    last_line_col = "Pris_VAT";
                }
            }

            // RabatPct is always shown and always follows whichever price column was placed.
            col_lv_pos++;
            band_find.Columns["RabatPct"].Header.Caption = "Rabat %";
            band_find.Columns["RabatPct"].Width = 100;
            band_find.Columns["RabatPct"].Header.VisiblePosition = col_lv_pos;
            band_find.Columns["RabatPct"].Hidden = false;
            band_find.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
            band_find.Columns["RabatPct"].TabStop = sales_settings.discount_field_tab;
            band_find.Columns["RabatPct"].CellActivation = Activation.ActivateOnly;
            band_find.Columns["RabatPct"].MinWidth = 80;
            band_find.Columns["RabatPct"].MaxWidth = 100;
            if(sales_settings.discount_field_tab) {
                last_line_col = "RabatPct";
            }

            // The line total column is never a tab stop and is NoEdit, so it cannot be focused by
            // Tab or edited. Like the price, it switches between Ialt and Ialt_VAT on
            // `line_price_with_VAT`.
            if(!line_price_with_VAT) {
                col_lv_pos++;
                band_find.Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
                band_find.Columns["Ialt"].Width = 100;
                band_find.Columns["Ialt"].Header.VisiblePosition = col_lv_pos;
                band_find.Columns["Ialt"].Hidden = false;
                band_find.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
                band_find.Columns["Ialt"].CellActivation = Activation.NoEdit;
                band_find.Columns["Ialt"].TabStop = false;
                band_find.Columns["Ialt"].MinWidth = 80;
                band_find.Columns["Ialt"].MaxWidth = 100;
            }

            if(line_price_with_VAT) {
                col_lv_pos++;
                // Created on demand like Pris_VAT, so a grid where `line_price_with_VAT` was never
                // true has no such column.
                if (!band_find.Columns.Exists("Ialt_VAT")) { band_find.Columns.Add("Ialt_VAT"); }
                band_find.Columns["Ialt_VAT"].Header.Caption = "I alt (" + _valuta_label + ")";
                band_find.Columns["Ialt_VAT"].Width = 100;
                band_find.Columns["Ialt_VAT"].Header.VisiblePosition = col_lv_pos;
                band_find.Columns["Ialt_VAT"].Hidden = false;
                band_find.Columns["Ialt_VAT"].TabStop = false;
                band_find.Columns["Ialt_VAT"].CellActivation = Activation.NoEdit;
                band_find.Columns["Ialt_VAT"].SortIndicator = SortIndicator.Disabled;
                band_find.Columns["Ialt_VAT"].MinWidth = 80;
                band_find.Columns["Ialt_VAT"].MaxWidth = 100;
            }

            // Optional columns Enhed and note follow the totals and use top-aligned formatted text
            // like Betegnelse.
            if(sales_settings.line_column_unit) {
                col_lv_pos++;
                band_find.Columns["Enhed"].Header.Caption = "Enhed";
                band_find.Columns["Enhed"].Width = 70;
                band_find.Columns["Enhed"].Header.VisiblePosition = col_lv_pos;
                band_find.Columns["Enhed"].Hidden = false;
                band_find.Columns["Enhed"].TabStop = sales_settings.line_column_unit_tab;
                band_find.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
                band_find.Columns["Enhed"].CellAppearance.TextVAlign = VAlign.Top;
                band_find.Columns["Enhed"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band_find.Columns["Enhed"].CellActivation = Activation.ActivateOnly;
                band_find.Columns["Enhed"].MinWidth = 70;
                band_find.Columns["Enhed"].MaxWidth = 80;
                if (sales_settings.line_column_unit_tab) {
                    last_line_col = "Enhed";
                }
            }

            if(sales_settings.line_column_note) {
                col_lv_pos++;
                band_find.Columns["note"].Header.Caption = "Intern note";
                band_find.Columns["note"].Width = 150;
                band_find.Columns["note"].Header.VisiblePosition = col_lv_pos;
                band_find.Columns["note"].Hidden = false;
                band_find.Columns["note"].TabStop = sales_settings.line_column_note_tab;
                band_find.Columns["note"].CellAppearance.TextHAlign = HAlign.Left;
                band_find.Columns["note"].CellAppearance.TextVAlign = VAlign.Top;
                band_find.Columns["note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band_find.Columns["note"].CellActivation = Activation.ActivateOnly;
                band_find.Columns["note"].MinWidth = 100;
                band_find.Columns["note"].MaxWidth = 170;
                if (sales_settings.line_column_note_tab) {
                    last_line_col = "note";
                }
            }

            col_lv_pos++;
            // NotatText is an unbound, always-shown string column and is added once. Unlike most
            // line columns it is AllowEdit but never a tab stop, so it never becomes
            // `last_line_col`.
            if (!band_find.Columns.Exists("NotatText")) { band_find.Columns.Add("NotatText"); }
            band_find.Columns["NotatText"].Style = ColumnStyle.Edit;
            band_find.Columns["NotatText"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band_find.Columns["NotatText"].DataType = typeof(String);
            band_find.Columns["NotatText"].Hidden = false;
            band_find.Columns["NotatText"].Header.VisiblePosition = col_lv_pos;
            band_find.Columns["NotatText"].Header.Caption = "Notat";
            band_find.Columns["NotatText"].Width = 50;
            band_find.Columns["NotatText"].CellAppearance.TextHAlign = HAlign.Center;
            band_find.Columns["NotatText"].CellActivation = Activation.AllowEdit;
            band_find.Columns["NotatText"].TabStop = false;
            band_find.Columns["NotatText"].SortIndicator = SortIndicator.Disabled;
            band_find.Columns["NotatText"].MinWidth = 50;
            band_find.Columns["NotatText"].MaxWidth = 50;

            // The BatchSerie license adds two unbound string columns, BatchNoText and SerieNrText,
            // each at its own position. Without the license they are never created.
            if (LicenseUtils.BatchSerie) {
                col_lv_pos++;
                if (!band_find.Columns.Exists("BatchNoText")) { band_find.Columns.Add("BatchNoText"); }
                band_find.Columns["BatchNoText"].Style = ColumnStyle.Edit;
                band_find.Columns["BatchNoText"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band_find.Columns["BatchNoText"].DataType = typeof(String);
                band_find.Columns["BatchNoText"].Hidden = false;
                band_find.Columns["BatchNoText"].Header.VisiblePosition = col_lv_pos;
                band_find.Columns["BatchNoText"].Header.Caption = "B";
                band_find.Columns["BatchNoText"].Width = 50;
                band_find.Columns["BatchNoText"].CellAppearance.TextHAlign = HAlign.Center;
                band_find.Columns["BatchNoText"].CellActivation = Activation.AllowEdit;
                band_find.Columns["BatchNoText"].TabStop = false;
                band_find.Columns["BatchNoText"].SortIndicator = SortIndicator.Disabled;
                band_find.Columns["BatchNoText"].MinWidth = 50;
                band_find.Columns["BatchNoText"].MaxWidth = 50;

                col_lv_pos++;
                if (!band_find.Columns.Exists("SerieNrText")) { band_find.Columns.Add("SerieNrText"); }
                band_find.Columns["SerieNrText"].Style = ColumnStyle.Edit;
                band_find.Columns["SerieNrText"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band_find.Columns["SerieNrText"].DataType = typeof(String);
                band_find.Columns["SerieNrText"].Hidden = false;
                band_find.Columns["SerieNrText"].Header.VisiblePosition = col_lv_pos;
                band_find.Columns["SerieNrText"].Header.Caption = "S";
                band_find.Columns["SerieNrText"].Width = 50;
                band_find.Columns["SerieNrText"].CellAppearance.TextHAlign = HAlign.Center;
                band_find.Columns["SerieNrText"].CellActivation = Activation.AllowEdit;
                band_find.Columns["SerieNrText"].TabStop = false;
                band_find.Columns["SerieNrText"].SortIndicator = SortIndicator.Disabled;
                band_find.Columns["SerieNrText"].MinWidth = 50;
                band_find.Columns["SerieNrText"].MaxWidth = 50;
            }

            // Fixes the button column widths. The max width is pinned only for DeleteButton;
            // DragButton gets a minimum only, so the autofit below may widen it.
            band_find.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band_find.Columns["DeleteButton"].MinWidth = 20;
            band_find.Columns["DeleteButton"].MaxWidth = 20;


            band_find.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            band_find.Columns["DragButton"].MinWidth = 20;


            // LinieNr gets the last position but stays hidden. Its Ascending sort indicator still
            // orders rows by line number, which keeps display order tied to line numbers even
            // though sorting is disabled on every visible column.
            col_lv_pos++;
            band_find.Columns["LinieNr"].Header.Caption = "LinieNr";
            band_find.Columns["LinieNr"].Width = 100;
            band_find.Columns["LinieNr"].Header.VisiblePosition = col_lv_pos;
            band_find.Columns["LinieNr"].Hidden = true;
            band_find.Columns["LinieNr"].TabStop = false;
            band_find.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            band_find.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band_find.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;

            // Extended selection allows several rows to be selected at once, with clicks selecting
            // whole rows.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // Shared grid overrides, including ResizeAllColumns autofit, are applied after all
            // columns are set up, so they work on the final visibility and width limits defined
            // above.
            ultragrid.set_grid_override_settings(samle_items, true, true, true, false, AutoFitStyle.ResizeAllColumns, CellClickAction.RowSelect);
            // The layout is captured into `df_grid_display` before `sel_displaylayout` is called
            // with the form's Name. The stored copy therefore reflects the configuration built in
            // this method, not whatever that later call changes.
            df_grid_display = Landaro.Functions.ultragrid.get_displaylayout(samle_items);
            Landaro.Functions.ultragrid.sel_displaylayout(samle_items, Name);

            // Decimal formatting is applied to these bound columns whether or not they are shown,
            // and the indexer is used without an existence check, so the data source must supply
            // each of them. The second argument is true only for the line totals, Ialt and
            // Ialt_VAT.
            GridValues.amount_decimal_column(band_find.Columns["Antal"], false);
            GridValues.amount_decimal_column(band_find.Columns["LevAntal"], false);
            GridValues.amount_decimal_column(band_find.Columns["VareKøbsPris"], false);
            GridValues.amount_decimal_column(band_find.Columns["list_price"], false);
            GridValues.amount_decimal_column(band_find.Columns["Avance"], false);
            GridValues.amount_decimal_column(band_find.Columns["Pris"], false);
            // Pris_VAT and Ialt_VAT exist only if they were added above, so they are checked first
            // to avoid looking up a missing key.
            if (band_find.Columns.Exists("Pris_VAT")) {
                GridValues.amount_decimal_column(band_find.Columns["Pris_VAT"], false);
            }
            GridValues.amount_decimal_column(band_find.Columns["RabatPct"], false);
            GridValues.amount_decimal_column(band_find.Columns["Ialt"], true);
            if (band_find.Columns.Exists("Ialt_VAT")) {
                GridValues.amount_decimal_column(band_find.Columns["Ialt_VAT"], true);
            }
        }
        #endregion
    }
}
